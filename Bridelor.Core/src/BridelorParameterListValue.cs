/*
 * Holds one entry of a parameter list: a float value with a name and a function, the step it
 * belongs to and up to three parameters. Setters raise an event only when the value really
 * changes. The step and parameter setters move this object's subscription from the old object to
 * the new one. A name change on one of those objects is raised again here under the property that
 * points to it, so bound views of StepName or a parameter refresh. The owning list sets Parent,
 * which decides IsTypeOut.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorParameterListValue : INotifyPropertyChanged
    {
        private BridelorCreatorStepBase _step;
        private BridelorCreatorParameter _parameter;
        private BridelorCreatorParameter _windowPositiveParameter;
        private BridelorCreatorParameter _windowNegativeParameter;
        private string _valueName;
        private float _value;
        private BridelorCreatorZoneAnalogFunction _function;
        private BridelorParameterList _parent;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Read through Step and not stored, so the Step setter raises it; it reads 0 when no step
        /// is set.
        /// </summary>
        [DisplayName("ID")]
        public long StepID
        {
            get
            {
                if (Step != null)
                {
                    return Step.ID;
                }
                return 0;
            }
        }

        /// <summary>
        /// StepName and StepGroupName also read through Step and fall back to an empty string.
        /// </summary>
        [DisplayName("Step Name")]
        public string StepName
        {
            get
            {
                if (Step != null)
                {
                    return Step.Name;
                }
                return string.Empty;
            }
        }

        [DisplayName("Step Group Name")]
        public string StepGroupName
        {
            get
            {
                if (Step != null)
                {
                    return Step.GroupName;
                }
                return string.Empty;
            }
        }

        [DisplayName("Value Name")]
        public string ValueName
        {
            get { return _valueName; }
            set
            {
                if (string.Equals(_valueName, value, StringComparison.Ordinal)) return;
                _valueName = value;
                OnPropertyChanged(nameof(ValueName));
            }
        }

        /// <summary>
        /// Compared with ==, so assigning the same float again raises nothing. A change here makes
        /// the owning list raise AllValues too.
        /// </summary>
        public float Value
        {
            get { return _value; }
            set
            {
                if (_value == value) return;
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Not written to JSON, so after loading it is false until set again.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IgnoreInPlcCodeGeneration { get; set; }

        [DisplayName("Function")]
        public BridelorCreatorZoneAnalogFunction Function
        {
            get { return _function; }
            set
            {
                if (_function == value) return;
                _function = value;
                OnPropertyChanged(nameof(Function));
            }
        }


        /// <summary>
        /// Hidden from property grids; StepID, StepName and StepGroupName show the step instead.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase Step
        {
            get { return _step; }
            set
            {
                if (object.Equals(_step, value)) return;
                // Detaches from the old step before replacing it, so a step that is no longer
                // referenced stops raising StepName here.
                if (_step != null) _step.PropertyChanged -= Step_PropertyChanged;
                _step = value;
                // The three derived step properties change with the step, so each one is raised
                // along with Step.
                OnPropertyChanged(nameof(StepName));
                OnPropertyChanged(nameof(StepID));
                OnPropertyChanged(nameof(StepGroupName));
                OnPropertyChanged(nameof(Step));
                if (_step != null)
                {
                    _step.PropertyChanged += Step_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only a Name change on the step is passed on, as StepName; changes to other step
        /// properties raise nothing here.
        /// </summary>
        void Step_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StepName)));
            }
        }
        /// <summary>
        /// When set, BridelorParameterList.AllValues shows this parameter's name and initial value
        /// instead of Value.
        /// </summary>
        public BridelorCreatorParameter Parameter
        {
            get
            {
                return _parameter;
            }
            set
            {
                if (object.Equals(_parameter, value)) return;
                // Uses the same detach-then-attach order as Step; the two window parameter setters
                // follow it too.
                if (_parameter != null) _parameter.PropertyChanged -= Parameter_PropertyChanged;
                _parameter = value;
                OnPropertyChanged(nameof(Parameter));
                if (_parameter != null)
                {
                    _parameter.PropertyChanged += Parameter_PropertyChanged;
                }
            }
        }
        public BridelorCreatorParameter WindowPositiveParameter
        {
            get
            {
                return _windowPositiveParameter;
            }
            set
            {
                if (object.Equals(_windowPositiveParameter, value)) return;
                if (_windowPositiveParameter != null) _windowPositiveParameter.PropertyChanged -= WindowPositiveParameter_PropertyChanged;
                _windowPositiveParameter = value;
                OnPropertyChanged(nameof(WindowPositiveParameter));
                if (_windowPositiveParameter != null)
                {
                    _windowPositiveParameter.PropertyChanged += WindowPositiveParameter_PropertyChanged;
                }
            }
        }
        public BridelorCreatorParameter WindowNegativeParameter
        {
            get
            {
                return _windowNegativeParameter;
            }
            set
            {
                if (object.Equals(_windowNegativeParameter, value)) return;
                if (_windowNegativeParameter != null) _windowNegativeParameter.PropertyChanged -= WindowNegativeParameter_PropertyChanged;
                _windowNegativeParameter = value;
                OnPropertyChanged(nameof(WindowNegativeParameter));
                if (_windowNegativeParameter != null)
                {
                    _windowNegativeParameter.PropertyChanged += WindowNegativeParameter_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// A parameter's name change is raised as the property holding that parameter, so a view
        /// that shows the parameter by name reads it again.
        /// </summary>
        void Parameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Parameter)));
            }
        }
        void WindowPositiveParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindowPositiveParameter)));
            }
        }
        void WindowNegativeParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Name")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindowNegativeParameter)));
            }
        }


        /// <summary>
        /// Example: StepName Fill with ValueName Level gives "Fill|Level"; with no ValueName it
        /// gives just "Fill", and with no step and no value name an empty string.
        /// </summary>
        public override string ToString()
        {
            if(string.IsNullOrEmpty(ValueName))
            {
                return StepName;
            }
            return StepName + "|" + ValueName;
        }

        /// <summary>
        /// Not serialized. BridelorParameterList sets it when the value is added to or replaced in
        /// its Values. IsTypeOut depends on it, so that is raised as well.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorParameterList Parent
        {
            get { return _parent; }
            set
            {
                if (object.Equals(_parent, value)) return;
                _parent = value;
                OnPropertyChanged(nameof(IsTypeOut));
                OnPropertyChanged(nameof(Parent));
            }
        }



        /// <summary>
        /// Read from the parent's Type on each access; false when no parent is set.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsTypeOut
        {
            get
            {
                if(Parent != null && Parent.Type == BridelorParameterListType.Out)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
