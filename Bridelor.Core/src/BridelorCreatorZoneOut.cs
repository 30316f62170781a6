/*
 * Holds the settings of one zone output as observable state. Each settable property compares the
 * incoming value with its backing field and, only when they differ, stores the value and raises
 * PropertyChanged with that property's args, so bound views refresh without redundant events. The
 * Display attributes give each property a resource-keyed label and description, the ZoneOutput
 * group and an order for generated editors, while Browsable(false) keeps some members out of those
 * editors. VirtualOutput normalizes the name it stores, and VirtualOutputFullyQualified builds a
 * GVL_..._IOs qualified name from it and the parent sequence. OutputVariable holds a runtime link
 * that is excluded from JSON and is cleared by DeactivateOnlineStateOutput when the zone returns
 * to offline mode.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using TwinCAT.Ads;

namespace Bridelor.Core
{
    /// <summary>
    /// Represents a virtual output for a zone in a sequence.
    /// </summary>
    [JsonObject(IsReference = true)]
    public partial class BridelorCreatorZoneOut : BridelorCreatorZoneBase, INotifyPropertyChanged, IBridelorCreatorZoneOut
    {
        private string _virtualOutputInternal;
        /// <summary>
        /// Holds the name after the VirtualOutput setter has normalized it, so a name assigned
        /// through that setter contains no dots; the constructor sets nothing, so it stays null
        /// until a non-empty name is assigned.
        /// </summary>
        private string virtualOutput;
        private string outputDescription;
        private string _outputGroup;
        private bool declarationAsHardwareOutput;
        private BridelorCreatorZoneSignalMode outputMode;
        private double _outputAnalogValue;
        private BridelorCreatorParameter _outputAnalogSetpointParameter;
        private BridelorParameterList _outputParameterList;
        private bool showOutputParameterList;
        private BridelorCreatorParameter _outputDistribution;
        private bool _outputDistributionStored;
        /// <summary>
        /// Runtime-only link for the output's value; it is excluded from JSON through its property
        /// and reset to null by DeactivateOnlineStateOutput.
        /// </summary>
        private ItemVariable _outputVariable;

        #region

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BridelorCreatorZoneOut"/> class.
        /// </summary>
        public BridelorCreatorZoneOut()
        {
        }

        #endregion

        #region Exposed properties

        /// <summary>
        /// Gets or sets the virtual output.
        /// </summary>
        [Display(Order = 50
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "VirtualOutput_Name"
          , Description = "VirtualOutput_Description")]
        public string VirtualOutput
        {
            get { return this.virtualOutput; }

            set
            {
                // Compares the incoming raw value with the stored, already normalized name.
                // Assigning "Zone.Heater" again after it was stored as "Zone_Heater" therefore
                // does not match here and raises both notifications again, even though the stored
                // value stays the same.
                if (string.Equals(this.virtualOutput, value, StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }

                // A null or empty value leaves the previous name in place and raises nothing, so
                // the name cannot be cleared through this setter.
                if (value == null || string.IsNullOrEmpty(value))
                {
                    //Ignore - can't set to nothing
                }
                else
                {
                    // Only the dot is normalized; other characters pass through unchanged.
                    if (value.Contains("."))
                    {
                        // Every dot becomes an underscore, so "Line.Zone.Out" is stored as
                        // "Line_Zone_Out" and the name cannot add extra segments to the dotted
                        // path that VirtualOutputFullyQualified builds.
                        this.virtualOutput = value.Replace(".", "_");
  
                        // The derived fully qualified name has no setter of its own, so its change
                        // is announced here whenever the name it is built from changes; both
                        // branches raise the same pair.
                        this.RaisePropertyChanged(PropertyChangedArgs.VirtualOutputFullyQualified);
                        this.RaisePropertyChanged(PropertyChangedArgs.VirtualOutput);
                    }
                    else
                    {
                        this.virtualOutput = value;
    
                        this.RaisePropertyChanged(PropertyChangedArgs.VirtualOutputFullyQualified);
                        this.RaisePropertyChanged(PropertyChangedArgs.VirtualOutput);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the output description.
        /// </summary>
        [Display(Order = 51
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputDescription_Name"
          , Description = "OutputDescription_Description")]
        public string OutputDescription
        {
            get
            {
                return this.outputDescription;
            }
            set
            {
                // Unlike VirtualOutput, this setter stores null and empty descriptions as given
                // and announces them whenever they differ from the current value.
                if (string.Equals(this.outputDescription, value, StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }

                this.outputDescription = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputDescription);
            }
        }

        /// <summary>
        /// Gets or sets the output group.
        /// </summary>
        [Display(Order = 52
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputGroup_Name"
          , Description = "OutputGroup_Description")]
        public string OutputGroup
        {
            get
            {
                return this._outputGroup;
            }
            set
            {
                if (string.Equals(this._outputGroup, value, StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }

                this._outputGroup = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputGroup);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DeclarationAsHardwareOutput"/> is declaration as harware output.
        /// </summary>
        [Display(Order = 53
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "DeclarationAsHardwareOutput_Name"
          , Description = "DeclarationAsHardwareOutput_Description")]
        public bool DeclarationAsHardwareOutput
        {
            get
            {
                return this.declarationAsHardwareOutput;
            }
            set
            {
                if (this.declarationAsHardwareOutput == value)
                {
                    //No change so return
                    return;
                }

                this.declarationAsHardwareOutput = value;
                this.RaisePropertyChanged(PropertyChangedArgs.DeclarationAsHardwareOutput);
            }
        }

        /// <summary>
        /// Gets or sets the output mode.
        /// </summary>
        [Display(Order = 54
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputMode_Name"
          , Description = "OutputMode_Description")]
        public BridelorCreatorZoneSignalMode OutputMode
        {
            get { return this.outputMode; }
            set
            {
                // The enum is compared by value; the empty constructor leaves it at the enum's
                // default (zero) value until it is set.
                if (this.outputMode == value)
                {
                    //No change so return
                    return;
                }

                this.outputMode = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputMode);
            }
        }

        /// <summary>
        /// Gets or sets the output value when the zone is Analog type. 
        /// This should be the percentage value that will be setting the analog actuator.
        /// </summary>
        [Display(Order = 55
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputAnalogValue_Name"
          , Description = "OutputAnalogValue_Description")]
        public double OutputAnalogValue
        {
            get
            {
                return this._outputAnalogValue;
            }
            set
            {
                // This is an exact double comparison; because NaN never equals itself, assigning
                // NaN raises the notification on every set.
                if (this._outputAnalogValue == value)
                {
                    //No change so return
                    return;
                }

                this._outputAnalogValue = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputAnalogValue);
            }
        }

        /// <summary>
        /// Gets or sets the output analog setpoint parameter.
        /// </summary>
        [Display(Order = 56
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputAnalogSetpointParameter_Name"
          , Description = "OutputAnalogSetpointParameter_Description")]
        public BridelorCreatorParameter OutputAnalogSetpointParameter
        {
            get
            {
                return this._outputAnalogSetpointParameter;
            }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the parameter's
                // Equals, so if that type overrides Equals, an equal but distinct instance is
                // ignored and the old reference is kept.
                if (object.Equals(this._outputAnalogSetpointParameter, value))
                {
                    //No change so return
                    return;
                }

                this._outputAnalogSetpointParameter = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputAnalogSetpointParameter);
            }
        }

        /// <summary>
        /// Gets or sets the output parameter list.
        /// </summary>
        [Display(Order = 57
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputParameterList_Name"
          , Description = "OutputParameterList_Description")]
        public BridelorParameterList OutputParameterList
        {
            get { return this._outputParameterList; }
            set
            {
                // The list follows the same equality rule as OutputAnalogSetpointParameter and is
                // replaced only when object.Equals reports a difference; this setter raises
                // nothing for changes made inside the existing list.
                if (object.Equals(this._outputParameterList, value))
                {
                    //No change so return
                    return;
                }

                this._outputParameterList = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputParameterList);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the output parameter list.
        /// </summary>
        [Browsable(false)]
        [Display(Order = 57
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "ShowOutputParameterList_Name"
          , Description = "ShowOutputParameterList_Description")]
        public bool ShowOutputParameterList
        {
            // Browsable(false) keeps this flag out of generated property editors, even though it
            // carries Display metadata with the same order, 57, as OutputParameterList.
            get
            {
                return this.showOutputParameterList;
            }
            set
            {
                if (this.showOutputParameterList == value)
                {
                    //No change so return
                    return;
                }

                this.showOutputParameterList = value;
                this.RaisePropertyChanged(PropertyChangedArgs.ShowOutputParameterList);
            }
        }

        /// <summary>
        /// Gets or sets the output distribution.
        /// </summary>
        [Display(Order = 58
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputDistribution_Name"
          , Description = "OutputDistribution_Description")]
        public BridelorCreatorParameter OutputDistribution
        {
            get
            {
                return this._outputDistribution;
            }
            set
            {
                // This follows the same object.Equals rule as the other parameter properties;
                // OutputDistributionStored is a separate flag and this setter does not change it.
                if (object.Equals(this._outputDistribution, value))
                {
                    //No change so return
                    return;
                }

                this._outputDistribution = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputDistribution);
            }
        }

        /// <summary>
        /// Gets or sets the output distribution setting stored.
        /// </summary>
        [Display(Order = 59
          , ResourceType = typeof(Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource)
          , GroupName = "ZoneOutput"
          , Name = "OutputDistributionStored_Name"
          , Description = "OutputDistributionStored_Description")]
        public bool OutputDistributionStored
        {
            get
            {
                return this._outputDistributionStored;
            }
            set
            {
                if (this._outputDistributionStored == value)
                {
                    //No change so return
                    return;
                }

                this._outputDistributionStored = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputDistributionStored);
            }
        }

        /// <summary>
        /// Gets the fully qualified virtual output name.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public string VirtualOutputFullyQualified
        {
            get
            {
                // Without a parent sequence the bare name is returned, which is null for a new
                // instance whose VirtualOutput was never set.
                if (this.ParentSequence == null)
                    return this.VirtualOutput;

                // Example: a parent sequence whose NamePlcOpenCompliant is "Line1" and a
                // VirtualOutput of "Heater" give "GVL_Line1_IOs.Heater". The value is rebuilt on
                // each read and, because of JsonIgnore, is never serialized.
                return "GVL_" + this.ParentSequence.NamePlcOpenCompliant + "_IOs." + this.VirtualOutput;
            }
        }

        /// <summary>
        /// The variable that handles the value for the output.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable OutputVariable
        {
            get { return this._outputVariable; }
            set
            {
                // This reference-typed link is compared with object.Equals like the parameter
                // properties; because it is JSON-ignored, deserialization does not restore it, and
                // Browsable(false) hides it from editors.
                if (object.Equals(this._outputVariable, value))
                {
                    //No change so return
                    return;
                }

                this._outputVariable = value;
                this.RaisePropertyChanged(PropertyChangedArgs.OutputVariable);
            }
        }
        #endregion

        /// <summary>
        /// The zone will be changing back to offline mode in the sequence.
        /// </summary>
        public void DeactivateOnlineStateOutput()
        {
            // Goes through the property setter rather than the field so that listeners receive an
            // OutputVariable change notification; if the variable is already null, the setter
            // returns early and nothing is raised.
            this.OutputVariable = null;
        }
    }
}
