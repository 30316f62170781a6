using System.ComponentModel;

namespace Bridelor.Core.BridelorCreatorTypes.HMIPage
{
    /// <summary>
    /// A page of the project's HMI page list; the project forwards its change notifications.
    /// </summary>
    public class HMIPageItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
