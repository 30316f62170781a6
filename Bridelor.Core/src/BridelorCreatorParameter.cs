/*
 * Models one configurable parameter: its name, PLC data type, HMI text, limits and display
 * options, driver links and history settings, with change notification for data binding. Setting
 * Name or TwinCatDataType rebuilds VariableName from a prefix chosen by the basic data type plus
 * the PLC-compliant form of the name. Several derived values are computed on each read from the
 * current type, name and parent: the qualified GVL path, the .NET type, path strings and status
 * icons. The parent links are checked in the order plant, hardware zone, sequence, and the first
 * non-null one decides. Changes inside the language items and the history settings object are
 * re-raised as PropertyChanged on this parameter.
 */
using Newtonsoft.Json;
using Bridelor.Core.PlcOpen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using static System.Text.RegularExpressions.Regex;

namespace Bridelor.Core
{
    /// <summary>
    /// Newtonsoft preserves object references for this type, writing one object with an $id and
    /// later occurrences as $ref. Properties marked JsonIgnore, such as the parent links and all
    /// computed values, are not written and must be restored by other means after loading.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorParameter : INotifyPropertyChanged, ILanguageItems
    {
        /// <summary>
        /// The constructor fills this field and attaches the collection-changed handler to that
        /// collection. Its items' PropertyChanged events are then forwarded as a LanguageItems
        /// change.
        /// </summary>
        private ObservableCollection<LanguageItem> languageItems;
        

        [Browsable(false)]
        public ObservableCollection<LanguageItem> LanguageItems
        {
            get { return languageItems; }
            // Only a different collection instance raises a notification. The setter attaches no
            // collection-changed handler to the collection it is given.
            set 
            {
                if (!Equals(this.languageItems, value))
                {
                    languageItems = value;
                    OnPropertyChanged();
                }
            }
        }

        private int number;
        public int Number
        {
            get { return number; }
            set
            {
                if (number != value)
                {
                    number = value;

                    OnPropertyChanged();
                }
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                // The new VariableName is built from the incoming value, not from the name field,
                // before the field is assigned. The prefix comes from the current TwinCatDataType,
                // so the name and type setters produce the same result for the same pair.
                if (!string.Equals(name, value,StringComparison.Ordinal))
                {
                    var basicDataType = BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(TwinCatDataType);
                    var prefix = BridelorDriverHelper.GetDeclarationPrefix(basicDataType);
                    VariableName = prefix + value.ToPlcOpenCompliantString();
                    name = value;

                    // VariableName raises its own notifications from its setter. The two path
                    // properties are computed from Name, so they are raised here.
                    OnPropertyChanged(nameof(FullName));
                    OnPropertyChanged(nameof(FullNameLayerOnly));
                    OnPropertyChanged(nameof(Name));
                }

            }
        }

        /// <summary>
        /// Recomputed on every read from Name and the parent links. Setting a parent does not raise
        /// a change for it.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string FullName => this.ToParameterPathString();

        [JsonIgnore]
        [Browsable(false)]
        public string FullNameLayerOnly => this.ToParameterPathLayerOnlyString();

        private string hmiText;
        [DisplayName("HMI Display Text")]
        [Description("The text which will be shown at the Parameter Area on the HMI")]
        public string HmiText
        {
            get { return hmiText; }
            set
            {
                if (!string.Equals(hmiText, value, StringComparison.Ordinal))
                {

                    hmiText = value;
                    OnPropertyChanged();
                }
            }
        }

        private string variableName;
        public string VariableName
        {
            get { return variableName; }
            // Private, so the name is only changed through Name and TwinCatDataType. Each change
            // also raises VariableNameFullyQualified, because that value wraps this one.
            private set
            {
                if (!string.Equals(variableName,value,StringComparison.Ordinal))
                {
                    variableName = value;
                    OnPropertyChanged(nameof(VariableNameFullyQualified));
                    OnPropertyChanged();
                }

            }
        }

        [JsonIgnore]
        public string VariableNameFullyQualified
        {
            // The plant link wins over the hardware zone, and the zone wins over the sequence. For
            // example, a zone whose NamePlcOpenCompliant is "Z1" and a VariableName of "V" give
            // "GVL_Z1_Parameters.V". With no parent, the bare VariableName is returned.
            get
            {
                if (ParentPlant != null)
                {
                    return "GVL_Global_Parameters." + VariableName;
                }

                if (ParentHwZone != null)
                {
                    return "GVL_" + ParentHwZone.NamePlcOpenCompliant + "_Parameters." + VariableName;
                }

                if (ParentSequence != null)
                {
                    return "GVL_" + ParentSequence.NamePlcOpenCompliant + "_Parameters." + VariableName;
                }

                return VariableName;
            }
        }

        private ItemVariable variable;
        [JsonIgnore]
        [Display(AutoGenerateField = false)]
        public ItemVariable Variable
        {
            get { return variable; }
            set
            {
                // Equals here is the Equals of the ItemVariable type. A change is only raised when
                // that comparison reports a difference.
                if (!Equals(variable, value))
                {
                    variable = value;

                    OnPropertyChanged();
                }
            }
        }

        private BridelorCreatorParameterType type;
        public BridelorCreatorParameterType Type
        {
            get { return type; }
            set
            {
                if (type != value)
                {
                    type = value;

                    OnPropertyChanged();
                }
            }
        }

        private ParameterTwinCatType twinCatDataType;
        [DisplayName("PLC Data Type")]
        public ParameterTwinCatType TwinCatDataType
        {
            get { return twinCatDataType; }
            set
            {
                // The notifications below are raised before VariableName is rebuilt, while it
                // still holds the name built for the old type. The VariableName setter raises
                // again only if the new prefix actually changes the name.
                if (twinCatDataType != value)
                {

                    twinCatDataType = value;

                    OnPropertyChanged(nameof(VariableName));
                    OnPropertyChanged(nameof(VariableNameFullyQualified));
                    OnPropertyChanged(nameof(IsNotNumeric));
                    OnPropertyChanged(nameof(IsTypeNotBool));
                    OnPropertyChanged(nameof(DotNetDataType));
                    OnPropertyChanged(nameof(DotNetDataTypeString));
                    OnPropertyChanged(nameof(TwinCatDataType));

                      // Reads the property after the field was assigned, so the prefix matches the
                      // new type. Name is read from the field as it stands.
                      var basicDataType = BridelorPlcCodeGeneratorHelper.GetBasicItemDataType(TwinCatDataType);
                    var prefix = BridelorDriverHelper.GetDeclarationPrefix(basicDataType);

                    VariableName = prefix + Name.ToPlcOpenCompliantString();
                }
            }
        }

        /// <summary>
        /// The field initializer sets the starting value of 80. The DefaultValue attribute only
        /// describes it and does not set it.
        /// </summary>
        private int plcStringLength=80;
        [Browsable(false)]
        [DisplayName("String Length")]
        [DefaultValue(80)]
        public int PlcStringLength
        {
            get { return plcStringLength; }
            set
            {
                if (plcStringLength != value)
                {
                    plcStringLength = value;

                    OnPropertyChanged();
                }
            }
        }

        private string initialValue;
        [DisplayName("Initial Value")]
        public string InitialValue
        {
            get { return initialValue; }
            set
            {
                if (!string.Equals(initialValue, value, StringComparison.Ordinal))
                {
                    initialValue = value;

                    OnPropertyChanged();
                }
            }
        }

        private string loadedValue;
        /// <summary>
        /// Not serialized, so it is empty after loading until something assigns it.
        /// </summary>
        [JsonIgnore]
        [DisplayName("Loaded Value")]
        public string LoadedValue
        {
            get { return loadedValue; }
            set
            {
                if (!string.Equals(loadedValue, value, StringComparison.Ordinal))
                {
                    loadedValue = value;

                    OnPropertyChanged();
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public bool IsNotNumeric 
        {
            get
            {
                // Returns false for the fourteen types listed here, TIME included. Every other
                // enum value is reported as not numeric, for example BOOL and STRING.
                if (TwinCatDataType == ParameterTwinCatType.BYTE ||
                    TwinCatDataType == ParameterTwinCatType.DINT ||
                    TwinCatDataType == ParameterTwinCatType.INT ||
                    TwinCatDataType == ParameterTwinCatType.WORD ||
                    TwinCatDataType == ParameterTwinCatType.DWORD ||
                    TwinCatDataType == ParameterTwinCatType.LINT ||
                    TwinCatDataType == ParameterTwinCatType.LREAL ||
                    TwinCatDataType == ParameterTwinCatType.REAL ||
                    TwinCatDataType == ParameterTwinCatType.SINT ||
                    TwinCatDataType == ParameterTwinCatType.UDINT ||
                    TwinCatDataType == ParameterTwinCatType.UINT ||
                    TwinCatDataType == ParameterTwinCatType.ULINT ||
                    TwinCatDataType == ParameterTwinCatType.USINT ||
                    TwinCatDataType == ParameterTwinCatType.TIME)
                    return false;

                return true;
            }
        }

        private string unit;

        [DisplayName("Unit")]
        [Description("The shown unit at input on the HMI")]
        public string Unit
        {
            get { return unit; }
            set
            {
                if (!string.Equals(unit,value,StringComparison.Ordinal))
                {
                    unit = value;

                    OnPropertyChanged();
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public bool IsTypeNotBool 
        {
            get
            {
                // Only BOOL yields false. Every other type, STRING included, yields true.
                if (TwinCatDataType == ParameterTwinCatType.BOOL)
                    return false;
                else
                    return true;
            }
        }

        private double? limitMin;

        [Description("The minimum allowed value while entering a new value on the HMI")]
        [DisplayName("LL")]
        public double? LimitMin
        {
            get { return limitMin; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null and a value as different.
                // Clearing an already empty limit raises nothing.
                if (!Nullable.Equals(limitMin, value))
                {
                    limitMin = value;

                    OnPropertyChanged();
                }
            }
        }

        private double? limitMax;
        [Description("The maximum allowed value while entering a new value on the HMI")]
        [DisplayName("LH")]
        public double? LimitMax
        {
            get { return limitMax; }
            set
            {
                if (!Nullable.Equals(limitMax, value))
                {
                    limitMax = value;

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The field starts at -1, and the setter accepts any integer without a range check.
        /// </summary>
        private int decimalDigits=-1;
        [Description("The number of decimal digits of the value when data type is a floating point number")]
        [DisplayName("DD")]
        public int DecimalDigits
        {
            get { return decimalDigits; }
            set
            {
                if (decimalDigits != value)
                {
                    decimalDigits = value;

                    OnPropertyChanged();
                }
            }
        }

        private int decimalPlace=0;
        [Description("The number of shifting decimal place of the value when data type is a floating point number")]
        [DisplayName("DP")]
        public int DecimalPlace
        {
            get { return decimalPlace; }
            set
            {
                if (decimalPlace != value)
                {
                    decimalPlace = value;

                    OnPropertyChanged();
                }
            }
        }

        private string section;
        public string Section
        {
            get { return section; }
            set
            {
                if (!string.Equals(section, value, StringComparison.Ordinal))
                {
                    section = value;

                    // SectionSplittet is derived from Section on each read, so it is raised
                    // whenever Section changes.
                    OnPropertyChanged(nameof(SectionSplittet));
                    OnPropertyChanged(nameof(Section));
                }
            }
        }

        private bool disableInputInAutomatic;
        [Description("Sets the value which indicates the input of this parameter is during automatic mode disabled.")]
        [DisplayName("Disable")]
        public bool DisableInputInAutomatic
        {
            get { return disableInputInAutomatic; }
            set
            {
                if (disableInputInAutomatic != value)
                {
                    disableInputInAutomatic = value;

                    OnPropertyChanged();
                }
            }
        }

        private bool hideInHmi;
        [Description("Sets the value which indicates this parameter will be shown in HMI or not.")]
        [DisplayName("Hide")]
        public bool HideInHmi
        {
            get { return hideInHmi; }
            set
            {
                if (hideInHmi != value)
                {
                    hideInHmi = value;

                    OnPropertyChanged();
                }
            }
        }

        private bool passwordProtected;
        [Description("Sets the value which indicates this parameter is password protected in HMI or not.")]
        [DisplayName("PP")]
        public bool PasswordProtected
        {
            get { return passwordProtected; }
            set
            {
                if (passwordProtected != value)
                {
                    passwordProtected = value;

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The field starts at Switch. The setter accepts any mode whatever the data type.
        /// </summary>
        private VarButtonMode buttonMode = VarButtonMode.Switch;
        [Description("Sets the value which indicates which mode the button will have. This setting is only reasonable when DataType is set to BOOL")]
        [DisplayName("Button Mode")]
        public VarButtonMode ButtonMode
        {
            get { return buttonMode; }
            set
            {
                if (buttonMode != value)
                {
                    buttonMode = value;

                    OnPropertyChanged();
                }
            }
        }

        private bool declarationAsHardwareInput;
        [Description("Sets the value which indicates if the parameter variable will be declared as hardware input (AT %I*)")]
        [DisplayName("DHI")]
        public bool DeclarationAsHardwareInput
        {
            get { return declarationAsHardwareInput; }
            set
            {
                if (declarationAsHardwareInput != value)
                {
                    declarationAsHardwareInput = value;

                    OnPropertyChanged();
                }
            }
        }

        private bool declarationAsHardwareOutput;
        [Description("Sets the value which indicates if the parameter variable will be declared as hardware output (AT %Q*)")]
        [DisplayName("DHQ")]
        public bool DeclarationAsHardwareOutput
        {
            get { return declarationAsHardwareOutput; }
            set
            {
                if (declarationAsHardwareOutput != value)
                {
                    declarationAsHardwareOutput = value;

                    OnPropertyChanged();
                }
            }
        }

        private BridelorCreatorDriverInput driverInput;
        [Description("Sets the driver input to show or set the driver value.")]
        [DisplayName("Driver Input")]
        public BridelorCreatorDriverInput DriverInput
        {
            get { return driverInput; }
            set
            {
                // The Type is forced to Input whenever the value differs, even when the driver
                // input is cleared to null. Setting DriverOutput afterwards switches it to Output,
                // so the last assignment wins.
                if (!Equals(driverInput, value))
                {
                    driverInput = value;

                    OnPropertyChanged(nameof(IsDriverParameterConnected));
                    OnPropertyChanged(nameof(IsDriverParameterConnectedImage));
                    OnPropertyChanged(nameof(DriverInput));

                    this.Type = BridelorCreatorParameterType.Input;
                }
            }
        }

        private BridelorCreatorDriverOutput driverOutput;
        [Description("Sets the driver output to show the driver value.")]
        [DisplayName("Driver Output")]
        public BridelorCreatorDriverOutput DriverOutput
        {
            get { return driverOutput; }
            set
            {
                // Mirrors DriverInput: any change, null included, sets Type to Output.
                if (!Equals(driverOutput, value))
                {
                    driverOutput = value;

                    OnPropertyChanged(nameof(IsDriverParameterConnected));
                    OnPropertyChanged(nameof(IsDriverParameterConnectedImage));
                    OnPropertyChanged(nameof(DriverOutput));

                    this.Type = BridelorCreatorParameterType.Output;
                }
            }
        }

        private BridelorCreatorParameterHistorySettings _historySettings;
        [Display(AutoGenerateField = false)]
        [Browsable(false)]
        public BridelorCreatorParameterHistorySettings HistorySettings
        {
            get
            {
                // The lazily created instance gets its Parent and subscription here. An instance
                // passed to the setter gets them in the setter.
                if (_historySettings == null)
                {
                    _historySettings = new BridelorCreatorParameterHistorySettings();
                    _historySettings.Parent = this;
                    _historySettings.PropertyChanged += HistorySettings_PropertyChanged;
                }
                return _historySettings;
            }
            set
            {
                if (!Equals(_historySettings, value))
                {
                    // The old object is unsubscribed so its later changes stop reaching this
                    // parameter.
                    if (_historySettings != null)
                        _historySettings.PropertyChanged -= HistorySettings_PropertyChanged;
                    _historySettings = value;
                    if (_historySettings != null)
                    {
                        _historySettings.Parent = this;
                        // Removing before adding keeps a single subscription if this object
                        // already had the handler attached.
                        _historySettings.PropertyChanged -= HistorySettings_PropertyChanged;
                        _historySettings.PropertyChanged += HistorySettings_PropertyChanged;
                    }
                    // Setting null leaves the field empty. The next read of the getter then
                    // creates and links a fresh instance.
                    OnPropertyChanged(nameof(IsHistorySet));
                    OnPropertyChanged(nameof(IsHistorySetImage));
                    OnPropertyChanged(nameof(HistorySettings));
                }
            }
        }

        private void HistorySettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The HistorySettings change is raised with the settings object as sender. The two
            // derived flags are raised with this parameter as sender.
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(HistorySettings)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsHistorySet)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsHistorySetImage)));
        }

        private Guid iD;
        [Browsable(false)]
        public Guid ID
        {
            get
            {
                // An empty Guid is replaced with a new one on first read, without a notification.
                // Assigning Guid.Empty makes the next read generate another new ID.
                if (this.iD == Guid.Empty)
                {
                    this.iD = Guid.NewGuid();
                }
                return this.iD;
            }
            set
            {
                if (this.iD != value)
                {
                    this.iD = value;

                    // The driver connection lookup matches on ID, so both connection properties
                    // are raised again.
                    OnPropertyChanged(nameof(IsDriverParameterConnected));
                    OnPropertyChanged(nameof(IsDriverParameterConnectedImage));
                    OnPropertyChanged(nameof(ID));
                }
            }
        }

        [Display(AutoGenerateField = false)]
        public Type DotNetDataType
        {
            get
            {
                // Several PLC types share one .NET type: WORD and UINT give ushort, DWORD and
                // UDINT give uint, and TIME gives int. Any enum value not listed returns null.
                switch (TwinCatDataType)
                {   
                    case ParameterTwinCatType.INT:
                        return typeof(short);
                    case ParameterTwinCatType.DINT:
                        return typeof(int);
                    case ParameterTwinCatType.WORD:
                        return typeof(ushort);
                    case ParameterTwinCatType.DWORD:
                        return typeof(uint);
                    case ParameterTwinCatType.REAL:
                        return typeof(float);
                    case ParameterTwinCatType.LREAL:
                        return typeof(double);
                    case ParameterTwinCatType.SINT:
                        return typeof(sbyte);
                    case ParameterTwinCatType.USINT:
                        return typeof(byte);
                    case ParameterTwinCatType.UINT:
                        return typeof(ushort);
                    case ParameterTwinCatType.UDINT:
                        return typeof(uint);
                    case ParameterTwinCatType.LINT:
                        return typeof(long);
                    case ParameterTwinCatType.ULINT:
                        return typeof(ulong);
                    case ParameterTwinCatType.STRING:
                        return typeof(string);
                    case ParameterTwinCatType.BOOL:
                        return typeof(bool);
                    case ParameterTwinCatType.TIME:
                        return typeof(int);
                    case ParameterTwinCatType.BYTE:
                        return typeof(byte);
                }

                return null;
            }
        }

        [Display(AutoGenerateField = false)]
        public string DotNetDataTypeString
        {
            get
            {
                // Gives the C# keyword for the same mapping as DotNetDataType. The two switches
                // must be changed together.
                switch (TwinCatDataType)
                {
                    case ParameterTwinCatType.INT:
                        return "short";
                    case ParameterTwinCatType.DINT:
                        return "int";
                    case ParameterTwinCatType.WORD:
                        return "ushort";
                    case ParameterTwinCatType.DWORD:
                        return "uint";
                    case ParameterTwinCatType.REAL:
                        return "float";
                    case ParameterTwinCatType.LREAL:
                        return "double";
                    case ParameterTwinCatType.SINT:
                        return "sbyte";
                    case ParameterTwinCatType.USINT:
                        return "byte";
                    case ParameterTwinCatType.UINT:
                        return "ushort";
                    case ParameterTwinCatType.UDINT:
                        return "uint";
                    case ParameterTwinCatType.LINT:
                        return "long";
                    case ParameterTwinCatType.ULINT:
                        return "ulong";
                    case ParameterTwinCatType.STRING:
                        return "string";
                    case ParameterTwinCatType.BOOL:
                        return "bool";
                    case ParameterTwinCatType.TIME:
                        return "int";
                    case ParameterTwinCatType.BYTE:
                        return "byte";
                }

                return null;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public List<string> SectionSplittet
        {
            get
            {
                // Null or empty gives an empty list, not a list with one empty entry.
                if (string.IsNullOrEmpty(this.Section))
                {
                    return new List<string>();
                }

                // A semicolon takes precedence over a pipe. "A; B|C" gives "A" and "B|C", because
                // only the semicolon split is done.
                if (this.Section.Contains(';'))
                {
                    // Empty pieces are kept: "A;;B" gives "A", "", "B". Each piece is trimmed of
                    // surrounding whitespace.
                    string[] words = this.Section.Split(';');
                    var rtn = new List<string>();
                    foreach (var item in words)
                    {
                        rtn.Add(item.Trim());
                    }
                    return rtn;
                }

                if (this.Section.Contains('|'))
                {
                    string[] words = this.Section.Split('|');
                    var rtn = new List<string>();
                    foreach (var item in words)
                    {
                        rtn.Add(item.Trim());
                    }
                    return rtn;
                }

                // With no separator, the section is returned whole and is not trimmed.
                return new List<string>() { this.Section };
            }
        }

        private BridelorCreatorSequence parentSequence;

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorSequence ParentSequence
        {
            get
            {
                return parentSequence;
            }
            // The parent links are plain fields without notification. Values derived from them,
            // such as LayerName, FullName and VariableNameFullyQualified, are not refreshed on
            // binding when a parent is set.
            set => parentSequence = value;
        }

        private BridelorCreatorHwZone parentHwZone;

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorHwZone ParentHwZone
        {
            get
            {
                return parentHwZone;
            }
            set => parentHwZone = value;
        }

        private BridelorCreatorPlant parentPlant;

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorPlant ParentPlant
        {
            get
            {
                return parentPlant;
            }
            set => parentPlant = value;
        }

        [JsonIgnore]
        [Display(AutoGenerateField = false)]
        public bool IsDriverParameterConnected 
            {
            get
            {
                // Only a parameter inside a sequence can report a connection. Otherwise the result
                // is false and the tooltip keeps its previous value.
                if (ParentSequence != null)
                {
                    // First looks for a driver parameter in the sequence whose Parameter has the
                    // same ID. Then it checks the direct driver output, then the direct driver
                    // input, and the first match supplies the tooltip text.
                    var r = ParentSequence.AllDriverParameter.FirstOrDefault(p => p.Parameter != null && p.Parameter.ID == this.ID);
                    if (r != null)
                    {
                        // Reading this property writes the tooltip property, so each read can
                        // raise a PropertyChanged for IsDriverConnectedImageToolTip.
                        IsDriverConnectedImageToolTip = r.ParentDriver.FriendlyName;
                        return true;
                    }

                    if (driverOutput != null)
                    {
                        IsDriverConnectedImageToolTip = driverOutput.ParentDriver.FriendlyName;
                        return true;
                    }

                    if (driverInput != null)
                    {
                        IsDriverConnectedImageToolTip = driverInput.ParentDriver.FriendlyName;
                        return true;
                    }

                    IsDriverConnectedImageToolTip = string.Empty;
                    return false;

                }
                else
                {
                    return false;
                }
            }
        }

        [JsonIgnore]
        [DisplayName("C")]
        public string IsDriverParameterConnectedImage
        {
            get
            {
                // Goes through IsDriverParameterConnected, so reading the image also updates the
                // tooltip. Returns null when the parameter is not connected, so no icon is shown.
                if (IsDriverParameterConnected)
                {
                    return "pack://application:,,,/Pics/driver-layer-16.png";
                }
                return null;
            }
        }

        [JsonIgnore]
        [Display(AutoGenerateField = false)]
        public bool IsHistorySet
        {
            get
            {
                // The HistorySettings getter creates an instance when none exists, so reading this
                // flag can create and link a new settings object.
                if (HistorySettings != null)
                {
                    if (HistorySettings.IsEnabled)
                        return true;
                }

                return false;
            }
        }

        [JsonIgnore]
        [DisplayName("")]
        public string IsHistorySetImage
        {
            get
            {
                // The green icon marks enabled history, and the plain icon is shown otherwise.
                if (this.IsHistorySet)
                {
                    return "pack://application:,,,/Pics/settings-green-16.png";
                }
                else
                {
                    return "pack://application:,,,/Pics/settings-16.png";
                }
            }
        }
        
        private BridelorCreatorParameterLayer layer;
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorParameterLayer Layer
        {
            get { return layer; }
            set
            {
                if (layer != value)
                {
                    layer = value;

                    OnPropertyChanged();
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public string LayerName
        {
            get
            {
                // With only a sequence parent, the result is "Sequence | " followed by its name.
                // With no parent at all, it is "Sequence | " with nothing after it, because
                // concatenating a null gives an empty string.
                if (this.ParentPlant != null)
                    return "Plant";

                else if (this.ParentHwZone != null)
                    return "HwZone | " + this.ParentHwZone.Name;

                else
                    return "Sequence | " + this.ParentSequence?.Name;
            }
        }

        private string isDriverConnectedImageToolTip = string.Empty;
        [JsonIgnore]
        [Browsable(false)]
        public string IsDriverConnectedImageToolTip
        {
            get { return this.isDriverConnectedImageToolTip; }
            set
            {
                // Written from the IsDriverParameterConnected getter. The ordinal comparison keeps
                // repeated reads with an unchanged driver from raising notifications.
                if (!string.Equals(this.isDriverConnectedImageToolTip, value, StringComparison.Ordinal))
                {
                    this.isDriverConnectedImageToolTip = value;

                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Two parameters are equal when Number and Name match, whatever their parent, type or ID.
        /// Parameters with the same number and name in different sequences therefore compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BridelorCreatorParameter)
            {
                var c = (BridelorCreatorParameter)obj;
                return this.Number == c.Number &&
                       this.Name == c.Name;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal objects hash alike. Changing Number or
            // Name while the object is a key in a hash-based set or dictionary leaves it under its
            // old hash.
            return Tuple.Create(Number, Name).GetHashCode();
        }

        #region ----------- Overrides ----------------

        public override string ToString()
        {

            // Uses the display Name of the parent, not its PLC-compliant name. The parent is
            // chosen in the same order as everywhere else in the class.
            if (this.ParentPlant != null)
            {
                return "Plant: " + this.Name;
            }

            if (this.ParentHwZone != null)
            {
                return this.ParentHwZone.Name + ": " + this.Name;
            }

            if (this.ParentSequence != null)
            {
                return this.ParentSequence.Name + ": " + this.Name;
            }

            return Name;
        }

        public string ToParameterPathString()
        {
            if (this.ParentPlant != null)
            {
                return "Plant." + this.Name;
            }

            if (this.ParentHwZone != null)
            {
                return this.ParentHwZone.Name + "." + this.Name;
            }

            // A sequence parameter gives zone.sequence.name. A sequence "S1" in zone "Z1" with
            // name "P" gives "Z1.S1.P", and a missing zone or sequence appears as "<null>", as in
            // "<null>.<null>.P".
            return $"{(this.ParentSequence?.ParentHwZone == null ? "<null>" : this.ParentSequence.ParentHwZone.Name)}.{(this.ParentSequence == null ? "<null>" : this.ParentSequence.Name)}.{this.Name}";
        }

        public string ToParameterPathLayerOnlyString()
        {
            if (this.ParentPlant != null)
            {
                return "Plant." + this.Name;
            }

            if (this.ParentHwZone != null)
            {
                return this.ParentHwZone.Name + "." + this.Name;
            }

            // Same as ToParameterPathString without the zone part: the same example gives "S1.P".
            return $"{(this.ParentSequence == null ? "<null>" : this.ParentSequence.Name)}.{this.Name}";
        }

        public object[] ToTableRow()
        {
            // The fourteen values match the fourteen columns of GetPdfColumnInfos in the same
            // order. Adding or moving a value requires the same change there.
            return new object[] { Number,
                                    Name,
                                    HmiText,
                                    VariableName,
                                    Type,
                                    LimitMin,
                                    LimitMax,
                                    InitialValue,
                                    TwinCatDataType,
                                    Unit,
                                    DecimalDigits,
                                    Section,
                                    DisableInputInAutomatic,
                                    ButtonMode};
        }

        public static ColumnInfo[] GetPdfColumnInfos()
        {
            // Number, both limits, Decimal Digits, the disable flag and Button Mode are sized
            // automatically, and the text columns fill the remaining width.
            return new ColumnInfo[]
            {
                new ColumnInfo(){Header = "Number", FitMode=FitMode.Auto},
                new ColumnInfo(){Header = "Name", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "HMI Display Text", FitMode=FitMode.Fill},

                new ColumnInfo(){Header = "Variable Name", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "Type", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "Limit Min.", FitMode=FitMode.Auto},
                new ColumnInfo(){Header = "Limit Max", FitMode=FitMode.Auto},
                new ColumnInfo(){Header = "Initial Value", FitMode=FitMode.Fill},

                new ColumnInfo(){Header = "PLC Data Type", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "Unit", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "Decimal Digits", FitMode=FitMode.Auto},
                new ColumnInfo(){Header = "Section", FitMode=FitMode.Fill},
                new ColumnInfo(){Header = "Input disabled in Auto.", FitMode=FitMode.Auto},
                new ColumnInfo(){Header = "Button Mode", FitMode=FitMode.Auto},
            };
        }

        [JsonIgnore]
        [Browsable(false)]
        public IEnumerable<VarButtonMode> VarButtonModeSource { get { return Enum.GetValues(typeof(VarButtonMode)).Cast<VarButtonMode>(); } }

        [JsonIgnore]
        [Browsable(false)]
        public IEnumerable<ParameterTwinCatType> ParameterTwinCatTypeSource { get { return Enum.GetValues(typeof(ParameterTwinCatType)).Cast<ParameterTwinCatType>(); } }

        #endregion

        #region NOTIFY LOGIC

        public BridelorCreatorParameter()
        {
            // Assigned through the property, so a PropertyChanged is raised during construction,
            // before any handler can be attached from outside.
            LanguageItems = new ObservableCollection<LanguageItem>();
            LanguageItems.CollectionChanged += LanguageItems_CollectionChanged;

            // The setter links the settings object to this parameter and subscribes, so later
            // changes inside it reach HistorySettings_PropertyChanged.
            HistorySettings = new BridelorCreatorParameterHistorySettings();
            // Reads back the same instance the setter just linked and sets the same Parent again.
            HistorySettings.Parent = this;
        }

        private void LanguageItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            // Raised with the collection as sender, not this parameter. It is raised for every
            // kind of collection change.
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(LanguageItems)));

            // Only Add and Remove change item subscriptions. Replace, Move and Reset leave the
            // subscriptions on the items as they were.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        foreach (LanguageItem item in e.NewItems)
                            item.PropertyChanged += EntityPropertyChanged;

                        break;
                    }
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        foreach (LanguageItem item in e.OldItems)
                            item.PropertyChanged -= EntityPropertyChanged;

                        break;
                    }
            }
        }

        private void EntityPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on a language item is reported as a LanguageItems change, with
            // the item as sender.
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(LanguageItems)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Without an argument, CallerMemberName fills in the calling property's name. Setters that
        /// need other names pass them with nameof.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [JsonIgnore]
        [Browsable(false)]
        public bool DragDropActive
        {
            // A plain auto-property: it raises no notification and is not serialized.
            get;set;
        }

        #endregion
    }
}
