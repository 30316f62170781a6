using System.ComponentModel;
using System.Diagnostics;

namespace Bridelor.Core
{
    public class BridelorCreatorRecipe : INotifyPropertyChanged
    {
        #region Private Fields
        private string _name;
        private BridelorCreatorHwZone _parentHwZone;
        #endregion Private Fields

        #region Public Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Public Events

        #region Public Properties
        [Browsable(false)]
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NamePlcOpenCompliant)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public string NamePlcOpenCompliant
        {
            get
            {
                return Name.ToPlcOpenCompliantString();
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorHwZone ParentHwZone
        {
            get => _parentHwZone;
            set
            {
                if (Equals(_parentHwZone, value))
                {
                    return;
                }

                _parentHwZone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ParentHwZone)));
            }
        }
        #endregion Public Properties

        #region Protected Methods
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Protected Methods
    }
}
