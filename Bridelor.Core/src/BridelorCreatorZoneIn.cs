/*
 * Holds the settings of an input zone and notifies listeners when they change. Every setter
 * compares the new value with the stored one, returns early when they are equal, and otherwise
 * stores it and calls OnPropertyChanged with the matching PropertyChangedArgs key, plus the keys
 * of properties derived from it. Settings meant for editing carry Display attributes with ordering
 * and resource names. The expression, decision-path, parent and online variable properties are
 * marked JsonIgnore, so they are rebuilt at runtime rather than stored. VirtualInput and
 * ParentSequence together produce VirtualInputFullyQualified, which VariableName then exposes.
 * InputVariable is filled when an online connection registers the zone and is cleared again by
 * DeactivateOnlineStateInput.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using Bridelor.Core.BridelorCreatorTypes.Zones;
using TwinCAT.Ads;

namespace Bridelor.Core
{
    /// <summary>
    ///     Class, which contains all data for input zones. Inherits from
    ///     <see cref="BridelorCreatorZoneBase" />.
    /// </summary>
    /// <remarks>For an explanation of the properties, see the class <see cref="BridelorCreatorZoneBase" />.</remarks>
    [JsonObject(IsReference = true)]
    public partial class BridelorCreatorZoneIn : BridelorCreatorZoneBase, INotifyPropertyChanged, IBridelorCreatorZoneIn
    {
        #region Fields

        /// <summary>
        /// Backing field for InputExpression. Its property is JsonIgnore, so the expression is not
        /// stored with the zone.
        /// </summary>
        private string inputExpression;
        /// <summary>
        /// Stores the input name with every dot already replaced by an underscore.
        /// VirtualInputFullyQualified and VariableName are both built from this field.
        /// </summary>
        private string virtualInput;
        private BridelorCreatorParameter inputAnalogSetpointParameter;
        private string inputDescription;
        private bool virtualInputInverted;
        private int virtualInputDelay;
        private BridelorCreatorParameter inputDelayParameter;
        /// <summary>
        /// Backing field for DeclarationAsHardwareInput; the field name is spelled differently from
        /// the property.
        /// </summary>
        private bool declaraionAsHardwareInput;
        private bool ghostMode;
        private int ghostModeDelay;
        /// <summary>
        /// Signal mode of the input, kept separately from the analog function and the setpoint
        /// fields.
        /// </summary>
        private BridelorCreatorZoneSignalModeIn inputMode;
        private double inputAnalogSetpoint;
        private BridelorCreatorParameter inputParameter;
        /// <summary>
        /// Parameter list for the input; whether it is shown is controlled separately by
        /// showInputParameterList.
        /// </summary>
        private BridelorParameterList inputParameterList;
        private bool showInputParameterList;
        private BridelorCreatorZoneAnalogFunction inputAnalogFunction;
        private BridelorCreatorParameter windowPositiveParameter;
        private BridelorCreatorParameter windowNegativeParameter;
        private string virtualInputDecisionPath1;
        private string virtualInputDecisionPath2;
        /// <summary>
        /// Online variable for the zone's input state. It is assigned through InputVariable, for
        /// example by the zone helper's ActivateOnlineStateZoneInput overloads, which also set its
        /// Tag back to this zone.
        /// </summary>
        private ItemVariable inputVariable;
        /// <summary>
        /// The hmi* fields hold online variables for analog and parameter values; each one is
        /// reached only through a JsonIgnore property.
        /// </summary>
        private ItemVariable hmiZoneAnalogVariable;
        private ItemVariable hmiZoneSetpointParameterVariable;
        private ItemVariable hmiZoneInputParameterVariable;
        private ItemVariable hmiZoneWindowPosParameterVariable;
        private ItemVariable hmiZoneWindowNegParameterVariable;

        #endregion

        #region Constructor

        /// <summary>
        ///     Class, which contains all data for input zones. Inherits from
        ///     <see cref="BridelorCreatorZoneBase" />.
        /// </summary>
        /// <remarks>For an explanation of the properties, see the class <see cref="BridelorCreatorZoneBase" />.</remarks>
        public BridelorCreatorZoneIn()
        {
            
        }

        #endregion

        #region public Properties

        #region global properties
        /// <inheritdoc cref="IBridelorCreatorZoneIn.VirtualInput" />
        [Display(Order = 30, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput", Name = "VirtualInput_Name",
                 Description = "VirtualInput_Description")]
        public string VirtualInput
        {
            get => virtualInput;
            set
            {
                // Compares ordinally, so names that differ only in case count as a change.
                if (string.Equals(virtualInput, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                // A null or empty value is ignored without notification, so once a name is set it
                // cannot be cleared through this setter. The value == null test is already covered
                // by IsNullOrEmpty.
                if (value == null || string.IsNullOrEmpty(value))
                {
                    return;
                }

                else
                    if (value.Contains("."))
                {
                    // Every dot becomes an underscore: "Tank.Level" is stored as "Tank_Level".
                    // Because the check above compares against the raw value, setting "Tank.Level"
                    // again while "Tank_Level" is stored reaches this line and raises the
                    // notifications, even though the stored value stays the same.
                    virtualInput = value.Replace(".", "_");
                    // VirtualInputFullyQualified and VariableName are computed from virtualInput,
                    // so listeners bound to them are notified together with VirtualInput itself.
                    OnPropertyChanged(PropertyChangedArgs.VirtualInputFullyQualified);
                    OnPropertyChanged(PropertyChangedArgs.VariableName);
                    OnPropertyChanged(PropertyChangedArgs.VirtualInput);
                }

                else
                {
                    // A name without dots is stored unchanged and raises the same three
                    // notifications as the branch above.
                    virtualInput = value;
                    OnPropertyChanged(PropertyChangedArgs.VirtualInputFullyQualified);
                    OnPropertyChanged(PropertyChangedArgs.VariableName);
                    OnPropertyChanged(PropertyChangedArgs.VirtualInput);
                }

              
            }
        }

        /// <inheritdoc />
        [Display(Order = 31, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputDescription_Name", Description = "InputDescription_Description")]
        public string InputDescription
        {
            get => inputDescription;
            set
            {
                // Unlike VirtualInput, this setter accepts null and empty values and stores them.
                if (string.Equals(inputDescription, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                inputDescription = value;
                OnPropertyChanged(PropertyChangedArgs.InputDescription);
            }
        }
        #endregion

        #region SystemSignals

        /// <inheritdoc />
        [Display(Order = 32, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "VirtualInputInverted_Name", Description = "VirtualInputInverted_Description")]
        public bool VirtualInputInverted
        {
            get => virtualInputInverted;
            set
            {
                if (virtualInputInverted == value)
                {
                    return;
                }

                virtualInputInverted = value;
                // InvertedImageVisibility depends on this flag, so it is notified first, followed
                // by VirtualInputInverted.
                OnPropertyChanged(PropertyChangedArgs.InvertedImageVisibility);
                OnPropertyChanged(PropertyChangedArgs.VirtualInputInverted);
            }
        }

        /// <inheritdoc />
        [Display(Order = 33, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "VirtualInputDelay_Name", Description = "VirtualInputDelay_Description")]
        public int VirtualInputDelay
        {
            get => virtualInputDelay;
            set
            {
                // The int value is stored as given; this setter does not check its range.
                if (virtualInputDelay == value)
                {
                    return;
                }

                virtualInputDelay = value;
                OnPropertyChanged(PropertyChangedArgs.VirtualInputDelay);
            }
        }

        /// <inheritdoc />
        [Display(Order = 33, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputDelayParameter_Name", Description = "InputDelayParameter_Description")]
        public BridelorCreatorParameter InputDelayParameter
        {
            get => inputDelayParameter;
            set
            {
                // The static Equals returns true when both values are null and false when only one
                // is null; otherwise it calls the instance Equals, so a parameter that compares
                // equal does not replace the stored one.
                if (Equals(inputDelayParameter, value))
                {
                    return;
                }

                inputDelayParameter = value;
                OnPropertyChanged(PropertyChangedArgs.InputDelayParameter);
            }
        }

        #endregion

        /// <inheritdoc />
        [Display(Order = 34, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "DeclarationAsHardwareInput_Name", Description = "DeclarationAsHardwareInput_Description")]
        public bool DeclarationAsHardwareInput
        {
            get => declaraionAsHardwareInput;
            set
            {
                // Same early return as the other setters: assigning the current value raises no
                // notification.
                if (declaraionAsHardwareInput == value)
                {
                    return;
                }

                declaraionAsHardwareInput = value;
                OnPropertyChanged(PropertyChangedArgs.DeclarationAsHardwareInput);
            }
        }

        /// <inheritdoc />
        [Display(Order = 35, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput", Name = "GhostMode_Name",
            Description = "GhostMode_Description")]
        public bool GhostMode
        {
            get => ghostMode;
            set
            {
                // Only a real change of the flag raises GhostMode; GhostModeDelay is kept in a
                // separate field and is not touched here.
                if (ghostMode == value)
                {
                    return;
                }

                ghostMode = value;
                OnPropertyChanged(PropertyChangedArgs.GhostMode);
            }
        }

        /// <inheritdoc />
        [Display(Order = 36, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "GhostModeDelay_Name", Description = "GhostModeDelay_Description")]
        public int GhostModeDelay
        {
            get => ghostModeDelay;
            set
            {
                // Like VirtualInputDelay, the delay is stored without any range check.
                if (ghostModeDelay == value)
                {
                    return;
                }

                ghostModeDelay = value;
                OnPropertyChanged(PropertyChangedArgs.GhostModeDelay);
            }
        }



        /// <inheritdoc />
        [Display(Order = 37, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput", Name = "InputMode_Name",
                 Description = "InputMode_Description")]
        public BridelorCreatorZoneSignalModeIn InputMode
        {
            get => inputMode;
            set
            {
                // Enum comparison; any value, including one outside the defined members, is stored
                // if it differs from the current mode.
                if (inputMode == value)
                {
                    return;
                }

                inputMode = value;
                OnPropertyChanged(PropertyChangedArgs.InputMode);
            }
        }

        /// <inheritdoc />
        [Display(Order = 38, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputAnalogSetpoint_Name", Description = "InputAnalogSetpoint_Description")]
        public double InputAnalogSetpoint
        {
            get => inputAnalogSetpoint;
            set
            {
                // Exact double comparison. NaN never equals itself, so assigning NaN always stores
                // the value again and notifies.
                if (inputAnalogSetpoint == value)
                {
                    return;
                }

                inputAnalogSetpoint = value;
                OnPropertyChanged(PropertyChangedArgs.InputAnalogSetpoint);
            }
        }

        /// <inheritdoc />
        [Display(Order = 39, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputParameter_Name", Description = "InputParameter_Description")]
        public BridelorCreatorParameter InputParameter
        {
            get => inputParameter;
            set
            {
                // The static Equals treats two nulls as equal, so clearing an already-empty
                // parameter raises no notification.
                if (Equals(inputParameter, value))
                {
                    return;
                }

                inputParameter = value;
                OnPropertyChanged(PropertyChangedArgs.InputParameter);
            }
        }

        /// <inheritdoc />
        [Display(Order = 40, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputAnalogSetpointParameter_Name", Description = "InputAnalogSetpointParameter_Description")]
        public BridelorCreatorParameter InputAnalogSetpointParameter
        {
            get => inputAnalogSetpointParameter;
            set
            {
                if (Equals(inputAnalogSetpointParameter, value))
                {
                    return;
                }

                inputAnalogSetpointParameter = value;
                OnPropertyChanged(PropertyChangedArgs.InputAnalogSetpointParameter);
            }
        }

        /// <inheritdoc />
        [Display(Order = 41, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputParameterList_Name", Description = "InputParameterList_Description")]
        public BridelorParameterList InputParameterList
        {
            get => inputParameterList;
            set
            {
                // The list reference is compared with Equals; changes made inside the same list
                // instance are not reported by this setter.
                if (Equals(inputParameterList, value))
                {
                    return;
                }

                inputParameterList = value;
                OnPropertyChanged(PropertyChangedArgs.InputParameterList);
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        [Display(Order = 41, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "ShowInputParameterList_Name", Description = "ShowInputParameterList_Description")]
        public bool ShowInputParameterList
        {
            // Browsable(false) hides this flag from property grids, even though it also carries a
            // Display attribute.
            get => showInputParameterList;
            set
            {
                if (showInputParameterList == value)
                {
                    return;
                }

                showInputParameterList = value;
                OnPropertyChanged(PropertyChangedArgs.ShowInputParameterList);
            }
        }

        /// <inheritdoc />
        [Display(Order = 42, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "InputAnalogFunction_Name", Description = "InputAnalogFunction_Description")]
        public BridelorCreatorZoneAnalogFunction InputAnalogFunction
        {
            get => inputAnalogFunction;
            set
            {
                // Enum comparison as with InputMode; only a different function raises
                // InputAnalogFunction.
                if (inputAnalogFunction == value)
                {
                    return;
                }

                inputAnalogFunction = value;
                OnPropertyChanged(PropertyChangedArgs.InputAnalogFunction);
            }
        }

        /// <inheritdoc />
        [Display(Order = 43, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "WindowPositiveParameter_Name", Description = "WindowPositiveParameter_Description")]
        public BridelorCreatorParameter WindowPositiveParameter
        {
            get => windowPositiveParameter;
            set
            {
                // The positive and negative window parameters are separate properties, and each
                // raises only its own notification.
                if (Equals(windowPositiveParameter, value))
                {
                    return;
                }

                windowPositiveParameter = value;
                OnPropertyChanged(PropertyChangedArgs.WindowPositiveParameter);
            }
        }

        /// <inheritdoc />
        [Display(Order = 44, ResourceType = typeof(ZoneResource), GroupName = "ZoneInput",
            Name = "WindowNegativeParameter_Name", Description = "WindowNegativeParameter_Description")]
        public BridelorCreatorParameter WindowNegativeParameter
        {
            get => windowNegativeParameter;
            set
            {
                if (Equals(windowNegativeParameter, value))
                {
                    return;
                }

                windowNegativeParameter = value;
                OnPropertyChanged(PropertyChangedArgs.WindowNegativeParameter);
            }
        }



        #endregion

        #region not serialized properties

        #region IBridelorCreatorZoneIn

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string InputExpression
        {
            // The getter is internal, so code outside the assembly reads the value through
            // InputExpressionInternal or Expression.
            internal get => inputExpression;
            set
            {
                if (string.Equals(inputExpression, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                // InputExpressionInternal and Expression both return this value, so all three
                // names are notified whenever the expression changes.
                inputExpression = value;
                OnPropertyChanged(PropertyChangedArgs.InputExpressionInternal);
                OnPropertyChanged(PropertyChangedArgs.Expression);
                OnPropertyChanged(PropertyChangedArgs.InputExpression);
            }
        }


        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string InputExpressionInternal => InputExpression;

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string VirtualInputFullyQualified => ParentSequence == null
            ? virtualInput.ToPlcOpenCompliantString()
            : $@"GVL_{ParentSequence.NamePlcOpenCompliant}_IOs.{virtualInput.ToPlcOpenCompliantString()}";

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string VirtualInputDecisionPath1
        {
            get => virtualInputDecisionPath1;
            set
            {
                // Like the other JsonIgnore properties, the two decision paths are not saved and
                // must be assigned again after loading.
                if (string.Equals(virtualInputDecisionPath1, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                virtualInputDecisionPath1 = value;
                OnPropertyChanged(PropertyChangedArgs.VirtualInputDecisionPath1);
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string VirtualInputDecisionPath2
        {
            get => virtualInputDecisionPath2;
            set
            {
                if (string.Equals(virtualInputDecisionPath2, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                virtualInputDecisionPath2 = value;
                OnPropertyChanged(PropertyChangedArgs.VirtualInputDecisionPath2);
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable InputVariable
        {
            // Null until an online connection registers the zone.
            get => inputVariable;
            set
            {
                // Assigning the same variable instance again raises no notification.
                if (Equals(inputVariable, value))
                {
                    return;
                }

                inputVariable = value;
                OnPropertyChanged(PropertyChangedArgs.InputVariable);
            }
        }

        /// <inheritdoc />
        public void DeactivateOnlineStateInput()
        {
            // Goes through the setter, so InputVariable is notified only when a variable was
            // actually registered.
            InputVariable = null;
        }

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string VariableName => VirtualInputFullyQualified;

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public string Expression
        {
            // Forwards to InputExpression, so Expression and InputExpression always hold the same
            // value.
            get => InputExpression;
            set
            {
                // Compares against the current InputExpression. When the value differs, the
                // InputExpression setter also passes its own check.
                if (string.Equals(Expression, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                // The InputExpression setter already raises Expression, so with the next line
                // listeners receive the Expression notification twice for each change.
                InputExpression = value;
                OnPropertyChanged(PropertyChangedArgs.Expression);
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        [JsonIgnore]
        public IBridelorFolderItem Parent
        {
            // Parent is a view of ParentSequence typed as a folder item.
            get => ParentSequence;
            set
            {
                // Compares against ParentSequence through Parent; assigning the same sequence
                // raises nothing.
                if (Equals(Parent, value))
                {
                    return;
                }

                // Only a BridelorCreatorSequence becomes the parent. Any other folder item leaves
                // ParentSequence unchanged, yet the Parent notification is still raised.
                if (value is BridelorCreatorSequence sequence)
                {
                    // Assigning a sequence sets ParentSequence, which changes how
                    // VirtualInputFullyQualified builds its GVL_ path.
                    ParentSequence = sequence;
                }
                else if (value == null)
                {
                    // Assigning null detaches the zone; VirtualInputFullyQualified then returns
                    // only the converted input name.
                    ParentSequence = null;
                }

                // Raised for any value that differs from the current parent, including a folder
                // item that is not a sequence and was therefore not stored.
                OnPropertyChanged(PropertyChangedArgs.Parent);
            }
        }

        /// <summary>
        /// The setter is private, so only this class can change the flag. It is not serialized.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool ConfigInvalid { get; private set; }

        /// <summary>
        /// Not serialized; the getter below returns a constant.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ParameterTwinCatType Type
        {
            // Reports LREAL for every input zone, regardless of its analog function or mode.
            get => ParameterTwinCatType.LREAL;
        }

        #endregion

        #region Online Properties

        /// <summary>
        /// Online variable for the analog value; it is not serialized and is hidden from property
        /// grids.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable HmiZoneAnalogVariable
        {
            get => hmiZoneAnalogVariable;
            set
            {
                // Same early return as the other online variables: assigning the same instance
                // raises no notification.
                if(Equals(hmiZoneAnalogVariable, value))
                {
                    return;
                }
                hmiZoneAnalogVariable = value;
                OnPropertyChanged(PropertyChangedArgs.HmiZoneAnalogVariable);
            }
        }

        /// <summary>
        /// Online variable for the setpoint parameter, kept apart from the input parameter below.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable HmiZoneSetpointParameterVariable
        {
            get => hmiZoneSetpointParameterVariable;
            set
            {
                if (Equals(hmiZoneSetpointParameterVariable, value))
                {
                    return;
                }
                hmiZoneSetpointParameterVariable = value;
                OnPropertyChanged(PropertyChangedArgs.HmiZoneSetpointParameterVariable);
            }
        }

        /// <summary>
        /// Online variable for the input parameter.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable HmiZoneInputParameterVariable
        {
            get => hmiZoneInputParameterVariable;
            set
            {
                if (Equals(hmiZoneInputParameterVariable, value))
                {
                    return;
                }
                hmiZoneInputParameterVariable = value;
                OnPropertyChanged(PropertyChangedArgs.HmiZoneInputParameterVariable);
            }
        }


        /// <summary>
        /// Online variable for the positive window parameter.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable HmiZoneWindowPosParameterVariable
        {
            get => hmiZoneWindowPosParameterVariable;
            set
            {
                if (Equals(hmiZoneWindowPosParameterVariable, value))
                {
                    return;
                }
                hmiZoneWindowPosParameterVariable = value;
                OnPropertyChanged(PropertyChangedArgs.HmiZoneWindowPosParameterVariable);
            }
        }


        /// <summary>
        /// Online variable for the negative window parameter. Like the other online variables, it
        /// raises its own notification only when the instance changes.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ItemVariable HmiZoneWindowNegParameterVariable
        {
            get => hmiZoneWindowNegParameterVariable;
            set
            {
                if (Equals(hmiZoneWindowNegParameterVariable, value))
                {
                    return;
                }
                hmiZoneWindowNegParameterVariable = value;
                OnPropertyChanged(PropertyChangedArgs.HmiZoneWindowNegParameterVariable);
            }
        }
        #endregion

        #endregion

        #region public event

        #endregion
    }
}
