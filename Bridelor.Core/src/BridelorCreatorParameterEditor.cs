/*
 * Keeps the editable list of creator parameters, a list of group names for a parameter grid and a
 * sequence flag, and raises PropertyChanged when a setter stores a new value. Both collection
 * setters are private, so outside code changes the existing collections in place rather than
 * swapping them. GetNextParameterNumber reads Parameters to pick the number for a new entry.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bridelor.Core;
public class BridelorCreatorParameterEditor : INotifyPropertyChanged
{
    private ObservableCollection<BridelorCreatorParameter> _parameters = new ObservableCollection<BridelorCreatorParameter>();
    [Browsable(false)]
    public ObservableCollection<BridelorCreatorParameter> Parameters
    {
        get { return _parameters; }
        private set
        {
            // ObservableCollection does not override Equals, so this only skips reassigning the
            // very same instance.
            if (Equals(_parameters, value)) return;
            _parameters = value;
            OnPropertyChanged();
        }
    }

    private ObservableCollection<string> _parameterGridViewGroups = new ObservableCollection<string>();
    [Browsable(false)]
    public ObservableCollection<string> ParameterGridViewGroups
    {
        get { return _parameterGridViewGroups; }
        private set
        {
            if (Equals(_parameterGridViewGroups, value)) return;
            _parameterGridViewGroups = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Returns the highest Number plus one, so an empty list gives 1 and numbers 2, 7 and 3 give 8;
    /// gaps are not reused, and negative numbers never win because result starts at 0.
    /// </summary>
    public int GetNextParameterNumber()
    {
        int result = 0;
        foreach (var parameter in Parameters)
        {
            if (parameter.Number > result)
            {
                result = parameter.Number;
            }
        }
        return result + 1;
    }

    private bool _isSequenceParameters;
    [Browsable(false)]
    public bool IsSequenceParameters
    {
        get { return _isSequenceParameters; }
        set
        {
            if (_isSequenceParameters == value) return;
            _isSequenceParameters = value;
            OnPropertyChanged();
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name, so setters can call this with no
    /// argument.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
