/*
 * Models one monitoring entry that ties a TwinCAT variable to HMI texts, comparison parameters and
 * reset settings, and turns it into Structured Text for PLC code generation. Every settable
 * property compares the new value with the stored one and raises PropertyChanged only on a real
 * change. It also re-raises the computed flags and the qualified name that depend on that
 * property. VariableNameFullyQualified places the variable in a global variable list chosen by the
 * runtime type of Parent and by FaultMode. The two To...PlcCode methods join that name, or an
 * input parameter's name, with the Parameter and window parameters according to ParameterMode,
 * reporting missing parameters through GenerateErrorMessage and substituting a Structured Text
 * comment. ToTableRow and GetPdfColumnInfos produce twelve cells and twelve headers in the same
 * order for tabular export.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using static Bridelor.Core.BridelorPlcCodeGenerator302;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Setters in this class share one pattern: compare against the stored value (ordinal for
    /// strings, object.Equals for references), return early when equal, otherwise store and raise
    /// one or more PropertyIds notifications. Bindings therefore see no event for an assignment
    /// that changes nothing.
    /// </summary>
    [Serializable]
    public class BridelorCreatorCMZ : INotifyPropertyChanged, ILanguageItems
    {
        /// <summary>
        /// Raised with this instance as sender by OnPropertyChanged, but with the collection or the
        /// LanguageItem as sender when it comes from the LanguageItems handlers further down, so
        /// subscribers must not assume the sender is the entry itself.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region LanguageItems
        private ObservableCollection<LanguageItem> _LanguageItems;

        /// <summary>Value for the hmi text display language dependent</summary>
        [Browsable(false)]
        public ObservableCollection<LanguageItem> LanguageItems
        {
            get
            {
                return this._LanguageItems;
            }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference
                // comparison: assigning the same instance again raises nothing, while a different
                // instance with identical items does.
                if (object.Equals(this._LanguageItems, value))
                    return;
                // Only the collection created in the constructor has
                // LanguageItems_CollectionChanged attached; a collection assigned here later gets
                // no forwarded add, remove or item notifications from this class.
                this._LanguageItems = value;
                this.OnPropertyChanged(PropertyIds.LanguageItems);
            }
        }
        #endregion

        #region ID
        /// <summary>
        /// The setter makes no uniqueness check and the constructor starts each new instance at 1,
        /// so distinct IDs must be assigned by whoever creates the entries.
        /// </summary>
        private int id;

        /// <summary>ID Number of the CMZ</summary>
        [Description("ID Number of the CMZ")]
        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                if (this.id == value)
                {
                    return;
                }
                this.id = value;
                this.OnPropertyChanged(PropertyIds.ID);
            }
        }
        #endregion

        #region VariableName
        private string variableName;
        /// <summary>
        /// TwinCAT variable name of the CMZ's variable
        /// </summary>
        [Description("TwinCAT fully qualified Variable Name")]
        public string VariableName
        {
            get
            {
                return this.variableName;
            }
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a change and is
                // notified.
                if (string.Equals(this.variableName, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.variableName = value;
                // VariableNameFullyQualified is built from this value, so its notification is
                // raised too, before the one for the property itself.
                this.OnPropertyChanged(PropertyIds.VariableNameFullyQualified);
                this.OnPropertyChanged(PropertyIds.VariableName);
            }
        }
        #endregion

        #region VariableType
        private ParameterTwinCatType type;
        /// <summary>
        /// TwinCAT Variable Type of the Variable
        /// </summary>
        [DisplayName("Variable Type")]
        [DefaultValue(ParameterTwinCatType.BOOL)]
        public ParameterTwinCatType Type
        {
            get
            {
                return this.type;
            }
            set
            {
                if (this.type == value)
                {
                    return;
                }
                // Type feeds IsDigitalModeActive and its negation, so both are re-notified
                // alongside Type.
                this.type = value;
                this.OnPropertyChanged(PropertyIds.IsDigitalModeActive);
                this.OnPropertyChanged(PropertyIds.IsDigitalModeInActive);
                this.OnPropertyChanged(PropertyIds.Type);
            }
        }
        #endregion

        #region ParameterInput
        private BridelorCreatorParameter _ParameterInput;
        /// <summary>
        /// Instance to input parameter that defines the sensor behavior with two distinct sensor values (analog input with parameter calibration as input of the parameter)
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameterInput_Name), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameterInput_Description))]
        public BridelorCreatorParameter ParameterInput
        {
            get
            {
                return this._ParameterInput;
            }
            set
            {
                // object.Equals defers to the parameter type's own Equals, so whether an equal but
                // distinct parameter object counts as a change depends on that type.
                if (object.Equals(this._ParameterInput, value))
                    return;
                this._ParameterInput = value;
                // All four computed flags read ParameterInput, so each is re-notified here. Later
                // changes to the assigned parameter's own TwinCatDataType are not observed by this
                // class and do not refresh IsDigitalModeActive.
                this.OnPropertyChanged(PropertyIds.IsParameterInputActive);
                this.OnPropertyChanged(PropertyIds.IsDigitalModeActive);
                this.OnPropertyChanged(PropertyIds.IsDigitalModeInActive);
                this.OnPropertyChanged(PropertyIds.IsParameterInputNotActive);
                this.OnPropertyChanged(PropertyIds.ParameterInput);
            }
        }
        #endregion

        #region HmiText
        private string _HmiText;

        /// <summary>Value for the hmi text display language independent</summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), GroupName = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CategoryHmiDisplayText), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.HmiText_DisplayName), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.HmiText_Description))]
        public string HmiText
        {
            get
            {
                return this._HmiText;
            }
            set
            {
                if (string.Equals(this._HmiText, value, StringComparison.Ordinal))
                    return;
                this._HmiText = value;
                this.OnPropertyChanged(PropertyIds.HmiText);
            }
        }
        #endregion

        #region Section
        private string _Section;

        /// <summary>
        /// Section carries no display attributes, so a property grid lists it under its own name
        /// without a description.
        /// </summary>
        public string Section
        {
            get
            {
                return this._Section;
            }
            set
            {
                if (string.Equals(this._Section, value, StringComparison.Ordinal))
                    return;
                this._Section = value;
                this.OnPropertyChanged(PropertyIds.Section);
            }
        }
        #endregion

        #region Inverted
        /// <summary>
        /// ToParameterPlcCode and ToParameterInputPlcCode do not read this flag; in this class it
        /// is carried as data and exported as its own table column.
        /// </summary>
        private bool inverted;
        /// <summary>
        /// Sets the value which indicates whether the fault message is active if the input signal is "high" or "low"
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.Inverted_ShortDisplayName), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.Inverted_Description))]
        public bool Inverted
        {
            get
            {
                return this.inverted;
            }
            set
            {
                if (this.inverted == value)
                {
                    return;
                }
                this.inverted = value;
                this.OnPropertyChanged(PropertyIds.Inverted);
            }
        }
        #endregion

        #region DeclarationAsInput
        private bool declarationAsInput;
        /// <summary>
        /// Set this to True if you want to declare this variable as Input in PLC-Code
        /// </summary>
        [DisplayName("HI")]
        [Description("If True then the variable will be declared as Input (AT %Q*)")]
        public bool DeclarationAsInput
        {
            get
            {
                return this.declarationAsInput;
            }
            set
            {
                if (this.declarationAsInput == value)
                {
                    return;
                }
                this.declarationAsInput = value;
                this.OnPropertyChanged(PropertyIds.DeclarationAsInput);
            }
        }
        #endregion

        #region Parameter
        /// <summary>
        /// Supplies the right-hand operand of every comparison the To...PlcCode methods build, and
        /// the centre of the window in window mode. When it is null, GetParameterVariableName
        /// reports an error and returns a placeholder comment instead.
        /// </summary>
        private BridelorCreatorParameter parameter;
        /// <summary>
        /// Instance to parameter that defines the parameter for the selected CMZ
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameter_Name), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameter_Description))]
        public BridelorCreatorParameter Parameter
        {
            get
            {
                return this.parameter;
            }
            set
            {
                if (object.Equals(this.parameter, value))
                    return;
                this.parameter = value;
                // No computed property here reads Parameter, so only its own notification is
                // raised.
                this.OnPropertyChanged(PropertyIds.Parameter);
            }
        }
        #endregion

        #region ParameterMode
        private CmzParameterMode parameterMode;
        /// <summary>
        /// Sets the mode of parameter for <see cref="Parameter"/>
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameterMode_Name), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzParameterMode_Description))]
        public CmzParameterMode ParameterMode
        {
            get
            {
                return this.parameterMode;
            }
            set
            {
                if (this.parameterMode == value)
                {
                    return;
                }
                // ParameterMode alone selects the operator both code builders emit. Window brings
                // in WindowPositiveParameter and WindowNegativeParameter as extra operands, which
                // is why the window flags are re-notified.
                this.parameterMode = value;
                this.OnPropertyChanged(PropertyIds.IsWindowModeActive);
                this.OnPropertyChanged(PropertyIds.IsWindowModeNotActive);
                this.OnPropertyChanged(PropertyIds.ParameterMode);
            }
        }
        #endregion

        #region WindowPositiveParameter
        /// <summary>
        /// In window mode this parameter's name is added to Parameter to form the exclusive upper
        /// bound of the window.
        /// </summary>
        private BridelorCreatorParameter windowPositiveParameter;
        /// <summary>
        /// Instance to parameter that defines the parameter for the selected CMZ in window mode
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzWindowPositiveParameter_Name), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzWindowPositiveParameter_Description))]
        public BridelorCreatorParameter WindowPositiveParameter
        {
            get
            {
                return this.windowPositiveParameter;
            }
            set
            {
                if (object.Equals(this.windowPositiveParameter, value))
                    return;
                this.windowPositiveParameter = value;
                this.OnPropertyChanged(PropertyIds.WindowPositiveParameter);
            }
        }
        #endregion
        #region WindowNegativeParameter
        /// <summary>
        /// In window mode this parameter's name is subtracted from Parameter to form the exclusive
        /// lower bound of the window.
        /// </summary>
        private BridelorCreatorParameter windowNegativeParameter;
        /// <summary>
        /// Instance to parameter that defines the parameter for the selected CMZ in window mode
        /// </summary>
        [Display(ResourceType = typeof(BridelorCreatorTypes.CreatorTypesCommonResource), Name = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzWindowNegativeParameter_Name), Description = nameof(BridelorCreatorTypes.CreatorTypesCommonResource.CmzWindowNegativeParameter_Description))]
        public BridelorCreatorParameter WindowNegativeParameter
        {
            get
            {
                return this.windowNegativeParameter;
            }
            set
            {
                if (object.Equals(this.windowNegativeParameter, value))
                    return;
                this.windowNegativeParameter = value;
                this.OnPropertyChanged(PropertyIds.WindowNegativeParameter);
            }
        }
        #endregion

        #region Expression

        // Expression for the CMZ variable
        private string _Expression;
        public string Expression
        {
            // The getter is internal, so code outside this assembly cannot read Expression
            // directly and has to go through ExpressionInternal.
            internal get
            {
                return this._Expression;
            }
            set
            {
                if (string.Equals(this._Expression, value, StringComparison.Ordinal))
                    return;
                this._Expression = value;
                // ExpressionInternal mirrors this value, so it is notified together with
                // Expression.
                this.OnPropertyChanged(PropertyIds.ExpressionInternal);
                this.OnPropertyChanged(PropertyIds.Expression);
            }
        }

        /// <summary>
        /// Expression for the CMZ variable [This property will be ignored during serialization] makes the same as Expression
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string ExpressionInternal
        {
            // Forwards the getter and has no setter; JsonIgnore keeps the same value from being
            // written a second time under another name.
            get
            {
                return this.Expression;
            }
        }
        #endregion

        #region AutoReset
        /// <summary>
        /// Not read by the code builders in this class; it is exported as the Auto Reset table
        /// column.
        /// </summary>
        private bool autoReset;
        /// <summary>
        /// Sets the value which indicates whether the error should reset automatically or not
        /// </summary>
        [Description("Sets the value which indicates whether the error should reset automatically or not")]
        [DisplayName("Auto Reset")]
        public bool AutoReset
        {
            get
            {
                return this.autoReset;
            }
            set
            {
                if (this.autoReset == value)
                {
                    return;
                }
                this.autoReset = value;
                this.OnPropertyChanged(PropertyIds.AutoReset);
            }
        }
        #endregion

        #region ErrorDelay
        /// <summary>
        /// Any int is accepted, including zero and negative values; no range check is made here.
        /// </summary>
        private int errorDelay;
        /// <summary>
        /// Sets the time in milliseconds for the delay before the error occur
        /// </summary>
        [Description("Sets the time in milliseconds for the delay before the error occur")]
        [DisplayName("Error Delay [ms]")]
        public int ErrorDelay
        {
            get
            {
                return this.errorDelay;
            }
            set
            {
                if (this.errorDelay == value)
                {
                    return;
                }
                this.errorDelay = value;
                this.OnPropertyChanged(PropertyIds.ErrorDelay);
            }
        }
        #endregion

        #region Guid
        private Guid guid;
        /// <summary>
        /// Unique ID
        /// </summary>
        [Browsable(false)]
        public Guid Guid
        {
            get
            {
                // Reading lazily assigns a fresh Guid while the field is still empty, for example
                // on a new instance or after a deserializer wrote Guid.Empty. The first read
                // therefore fixes the identity, and this assignment raises no PropertyChanged.
                if(this.guid == Guid.Empty)
                {
                    this.guid = Guid.NewGuid();
                }
                return this.guid;
            }
            set
            {
                // Assigning Guid.Empty is stored and notified, but the next read replaces it with
                // a newly generated value.
                if (this.guid == value)
                {
                    return;
                }
                this.guid = value;
                this.OnPropertyChanged(PropertyIds.Guid);
            }
        }
        #endregion

        #region IsDigitalModeActive
        /// <summary>
        /// Determines whether the current mode for a digital CMZ is active, i.e. the type is Boolean and the parameter input is not used.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsDigitalModeActive => this.Type == ParameterTwinCatType.BOOL && (this.ParameterInput == null || this.ParameterInput.TwinCatDataType == ParameterTwinCatType.BOOL);
        #endregion

        #region IsDigitalModeInActive
        /// <summary>
        /// Determines whether the current mode for a digital CMZ is NOT active, i.e. the type is NOT Boolean type and / or parameter input is used.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsDigitalModeInActive => !this.IsDigitalModeActive;
        #endregion

        #region IsParameterInputActive
        /// <summary>
        /// Determines whether <see cref="ParameterInput"/> is set.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsParameterInputActive => this.ParameterInput != null;
        #endregion

        #region IsParameterInputNotActive
        /// <summary>
        /// Determines whether <see cref="ParameterInput"/> is NOT set.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsParameterInputNotActive => this.ParameterInput == null;
        #endregion

        #region IsWindowModeActive
        /// <summary>
        /// Determines whether <see cref="ParameterMode"/> is set to window mode.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsWindowModeActive => this.ParameterMode == CmzParameterMode.Window;
        #endregion

        #region IsWindowModeNotActive
        /// <summary>
        /// Determines whether <see cref="ParameterMode"/> is NOT set to window mode.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsWindowModeNotActive => !this.IsWindowModeActive;
        #endregion

        #region Parent
        /// <summary>
        /// Its runtime type selects the GVL prefix in VariableNameFullyQualified and the path
        /// format of the missing-parameter messages.
        /// </summary>
        private IBridelorFolderItem parent;
        /// <summary>
        /// The parent item, that contains <see cref="BridelorCreatorCMZ"/>.
        /// </summary>
        [Browsable(false)]
        public IBridelorFolderItem Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                if (object.Equals(this.parent, value))
                    return;
                this.parent = value;
                // The qualified name depends on the parent's type and name, so it is re-notified
                // on every parent change.
                this.OnPropertyChanged(PropertyIds.VariableNameFullyQualified);
                this.OnPropertyChanged(PropertyIds.Parent);
            }
        }
        #endregion

        #region FaultMode

        /// <summary>
        /// The property carries JsonIgnore, so Newtonsoft does not persist it. After a JSON round
        /// trip it holds the enum's default value, which changes the GVL name computed for entries
        /// under a hardware zone or the plant.
        /// </summary>
        private CmzFaultMode faultMode;

        /// <summary>
        /// Sets the mode of failure <see cref="BridelorCreatorCMZ"/>
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public CmzFaultMode FaultMode
        {
            get
            {
                return this.faultMode;
            }
            set
            {
                if (this.faultMode == value)
                {
                    return;
                }
                this.faultMode = value;
                // FaultMode is part of the GVL name for hardware-zone and plant parents, so the
                // qualified name is re-notified.
                this.OnPropertyChanged(PropertyIds.VariableNameFullyQualified);
                this.OnPropertyChanged(PropertyIds.FaultMode);
            }
        }
        #endregion

        #region VariableNameFullyQualified
        /// <summary>
        /// Returns the name, that can be used in PLC-Code (without white spaces an with brackets where needed)
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string VariableNameFullyQualified
        {
            get
            {
                // Without a parent, the compliant variable name is returned with no GVL prefix.
                if (this.Parent != null)
                {
                    switch (this.Parent)
                    {
                        // Example: a hardware-zone parent whose NamePlcOpenCompliant is Dryer
                        // gives GVL_Dryer_<fault mode name>.<variable>. If FaultMode holds a value
                        // not defined in CmzFaultMode, Enum.GetName returns null and interpolation
                        // leaves that segment empty, giving GVL_Dryer_.<variable>.
                        case BridelorCreatorHwZone bridelorCreatorHwZone:
                            return $"GVL_{this.Parent.NamePlcOpenCompliant}_{Enum.GetName(typeof(CmzFaultMode), this.FaultMode)}.{this.VariableName.ToPlcOpenCompliantString()}";
                        // Plant-level entries use lists keyed only by fault mode, so the parent's
                        // name does not appear in the result.
                        case BridelorCreatorPlant bridelorCreatorPlant:
                            return $"GVL_Global_{Enum.GetName(typeof(CmzFaultMode), this.FaultMode)}.{this.VariableName.ToPlcOpenCompliantString()}";
                        // Sequences and every other parent type use the per-parent list with the
                        // fixed _CMZ suffix, independent of FaultMode. This branch and the default
                        // produce identical text.
                        case BridelorCreatorSequence bridelorCreatorSequence:
                            return $"GVL_{this.Parent.NamePlcOpenCompliant}_CMZ.{this.VariableName.ToPlcOpenCompliantString()}";
                        default:
                            return $"GVL_{this.Parent.NamePlcOpenCompliant}_CMZ.{this.VariableName.ToPlcOpenCompliantString()}";
                    }
                }

                return $"{this.VariableName.ToPlcOpenCompliantString()}";
            }
        }
        #endregion

        #region ToParameterPlcCode
        /// <summary>
        /// Returns the logical statement for a parameter instance (without input parameter). 
        /// Example: #"IN"1.Dryer.CMZ60817 = 21 (* actual value = expected value *)
        /// </summary>
        /// <param name="GvlName">Name of the Parameter's GVL</param>
        /// <returns>The logical statement for TwinCAT</returns>
        public string ToParameterPlcCode(string GvlName)
        {
            // The left operand is this entry's own qualified name. The right operand is
            // Parameter's qualified name, or the placeholder comment when Parameter is null.
            switch (this.ParameterMode)
            {
                // Example: VariableNameFullyQualified GVL_Dryer_CMZ.Temp and a Parameter whose
                // qualified name is P1 give GVL_Dryer_CMZ.Temp > P1.
                case CmzParameterMode.GreaterThan:
                    return this.VariableNameFullyQualified + " > " + GetParameterVariableName(this);
                case CmzParameterMode.LessThan:
                    return this.VariableNameFullyQualified + " < " + GetParameterVariableName(this);
                case CmzParameterMode.Equals:
                    return this.VariableNameFullyQualified + " = " + GetParameterVariableName(this);
                case CmzParameterMode.GreaterEquals:
                    return this.VariableNameFullyQualified + " >= " + GetParameterVariableName(this);
                case CmzParameterMode.LessEquals:
                    return this.VariableNameFullyQualified + " <= " + GetParameterVariableName(this);
                case CmzParameterMode.NotEquals:
                    return this.VariableNameFullyQualified + " <> " + GetParameterVariableName(this);
                // Example with Parameter P, WindowNegativeParameter N and WindowPositiveParameter
                // W: GVL_Dryer_CMZ.Temp > (P - N) AND GVL_Dryer_CMZ.Temp < (P + W). Both bounds
                // are strict, so a value exactly at P - N or P + W is outside the window.
                // Parameter is resolved twice in this branch, so a missing Parameter is reported
                // twice.
                case CmzParameterMode.Window:
                    return $"{this.VariableNameFullyQualified}{" > "}({GetParameterVariableName(this)}{" - "}{GetParameterWindowNegativeVariableName(this)}){" AND "}{this.VariableNameFullyQualified}{" < "}({GetParameterVariableName(this)}{" + "}{GetParameterWindowPositiveVariableName(this)})";
                // None and any undefined enum value yield an empty string without an error
                // message, so callers receive an empty condition in that case.
                case CmzParameterMode.None:
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region ToParameterInputPlcCode
        /// <summary>
        /// Returns the logical statement for a parameterized instance. 
        /// Example: "IN1".Dryer.CMZ60843 > 21 (* sensor value > expected value *)
        /// </summary>
        /// <param name="GvlName">Name of the Parameter's GVL</param>
        /// <param name="parameter">Parameter</param>
        /// <returns>The logical statement for TwinCAT</returns>
        public string ToParameterInputPlcCode(string GvlName, BridelorCreatorParameter parameter)
        {
            // parameter is dereferenced immediately, so a null argument throws
            // NullReferenceException. A BOOL input parameter is returned as the whole condition,
            // ignoring ParameterMode and all comparison parameters, so no missing-parameter
            // message is raised for it.
            if (parameter.TwinCatDataType == ParameterTwinCatType.BOOL)
            {
                return parameter.VariableNameFullyQualified;
            }
            // For non-BOOL inputs, the input parameter replaces this entry's variable as the left
            // operand. The right-hand and window operands are built exactly as in
            // ToParameterPlcCode.
            switch (this.ParameterMode)
            {
                case CmzParameterMode.GreaterThan:
                    return parameter.VariableNameFullyQualified + " > " + GetParameterVariableName(this);
                case CmzParameterMode.LessThan:
                    return parameter.VariableNameFullyQualified + " < " + GetParameterVariableName(this);
                case CmzParameterMode.Equals:
                    return parameter.VariableNameFullyQualified + " = " + GetParameterVariableName(this);
                case CmzParameterMode.GreaterEquals:
                    return parameter.VariableNameFullyQualified + " >= " + GetParameterVariableName(this);
                case CmzParameterMode.LessEquals:
                    return parameter.VariableNameFullyQualified + " <= " + GetParameterVariableName(this);
                case CmzParameterMode.NotEquals:
                    return parameter.VariableNameFullyQualified + " <> " + GetParameterVariableName(this);
                // Same strict window as in ToParameterPlcCode, for example In > (P - N) AND In <
                // (P + W), where In is the input parameter's qualified name.
                case CmzParameterMode.Window:
                    return $"{parameter.VariableNameFullyQualified}{" > "}({GetParameterVariableName(this)}{" - "}{GetParameterWindowNegativeVariableName(this)}){" AND "}{parameter.VariableNameFullyQualified}{" < "}({GetParameterVariableName(this)}{" + "}{GetParameterWindowPositiveVariableName(this)})";
                // As above, no mode means no condition: an empty string is returned and nothing is
                // reported.
                case CmzParameterMode.None:
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region GetParameterVariableName
        /// <summary>
        /// Resolves the right-hand operand shared by both code builders and by both window bounds.
        /// </summary>
        private static string GetParameterVariableName(BridelorCreatorCMZ cmz)
        {
            // The error is only reported; generation continues and the placeholder below is still
            // returned.
            if (cmz.Parameter == null)
            {
                // The reported path depends on the parent: Plant\<variable> for the plant,
                // <zone>\<variable> for a hardware zone, and <zone>\ <sequence>\<variable> for a
                // sequence. A null parent or any other parent type produces no message at all.
                switch (cmz.Parent)
                {
                    case BridelorCreatorPlant bridelorCreatorPlant:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(Parameter)} at CMZ Plant\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorHwZone bridelorCreatorHwZone:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(Parameter)} at CMZ " + bridelorCreatorHwZone.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorSequence bridelorCreatorSequence:
                        // Reads ParentHwZone.Name, so the sequence needs its hardware zone set
                        // when this runs.
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(Parameter)} at CMZ " + bridelorCreatorSequence.ParentHwZone.Name + "\\" + " " + bridelorCreatorSequence.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                }
            }

            // The placeholder is a Structured Text comment, so it ends up in the generated
            // expression where a variable name would stand.
            return cmz.Parameter == null ? "(* no parameter defined *)" : cmz.Parameter.VariableNameFullyQualified;
          
        }
        #endregion

        #region GetParameterWindowPositiveVariableName
        /// <summary>
        /// Same pattern as GetParameterVariableName, applied to the upper-bound offset used only in
        /// window mode.
        /// </summary>
        private static string GetParameterWindowPositiveVariableName(BridelorCreatorCMZ cmz)
        {
            if (cmz.WindowPositiveParameter == null)
            {
                switch (cmz.Parent)
                {
                    case BridelorCreatorPlant bridelorCreatorPlant:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowPositiveParameter)} at CMZ Plant\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorHwZone bridelorCreatorHwZone:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowPositiveParameter)} at CMZ " + bridelorCreatorHwZone.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorSequence bridelorCreatorSequence:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowPositiveParameter)} at CMZ " + bridelorCreatorSequence.ParentHwZone.Name + "\\" + " " + bridelorCreatorSequence.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                }
            }

            // Falls back to the same placeholder comment as the other two resolvers.
            return cmz.WindowPositiveParameter == null ? "(* no parameter defined *)" : cmz.WindowPositiveParameter.VariableNameFullyQualified;

        }
        #endregion

        #region GetParameterWindowNegativeVariableName
        /// <summary>
        /// Same pattern again for the lower-bound offset; its message names WindowNegativeParameter
        /// so the two window errors can be told apart.
        /// </summary>
        private static string GetParameterWindowNegativeVariableName(BridelorCreatorCMZ cmz)
        {
            if (cmz.WindowNegativeParameter == null)
            {
                switch (cmz.Parent)
                {
                    case BridelorCreatorPlant bridelorCreatorPlant:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowNegativeParameter)} at CMZ Plant\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorHwZone bridelorCreatorHwZone:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowNegativeParameter)} at CMZ " + bridelorCreatorHwZone.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                    case BridelorCreatorSequence bridelorCreatorSequence:
                        BridelorPlcCodeGenerator302.GenerateErrorMessage($"Error occurred while PLC code generation: Property {nameof(WindowNegativeParameter)} at CMZ " + bridelorCreatorSequence.ParentHwZone.Name + "\\" + " " + bridelorCreatorSequence.Name + "\\" + cmz.VariableName + " cannot be null", null);
                        break;
                }
            }

            return cmz.WindowNegativeParameter == null ? "(* no parameter defined *)" : cmz.WindowNegativeParameter.VariableNameFullyQualified;

        }
        #endregion

        #region ToString
        /// <summary>
        /// A fresh instance prints as "1 |  | " because the constructor sets ID to 1 and both
        /// strings to empty. A null VariableName or HmiText concatenates as empty.
        /// </summary>
        public override string ToString()
        {
            return this.ID.ToString() + " | " + this.VariableName + " | " + this.HmiText;
        }

        /// <summary>
        /// This property is used to display an error
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public bool ConfigInvalid { get; private set; }
        #endregion


        /// <summary>
        /// Wired only to the collection created in the constructor.
        /// </summary>
        private void LanguageItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The collection, not this entry, is passed as sender. The name is LanguageItems for
            // every kind of collection change.
            this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(LanguageItems)));

            // Removed items are unsubscribed so they stop forwarding their own property changes.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                foreach (LanguageItem entity in e.OldItems)
                    entity.PropertyChanged -= this.EntityPropertyChanged;
            // Only Add subscribes new items. Replace, Move and Reset forward the notification
            // above without changing any item subscription.
            if (e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                return;
            foreach (LanguageItem entity in e.NewItems)
                entity.PropertyChanged += this.EntityPropertyChanged;
        }

        /// <summary>
        /// Any property change on a subscribed LanguageItem is reported as a LanguageItems change
        /// with the item as sender, so a bound list also refreshes on edits inside an item.
        /// </summary>
        private void EntityPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(LanguageItems)));

        /// <summary>
        /// Constructor
        /// </summary>
        public BridelorCreatorCMZ()
        {
            // These setters run while PropertyChanged has no subscribers yet, so the notifications
            // they raise reach nobody.
            this.ID = 1;
            this.VariableName = string.Empty;
            this.HmiText = string.Empty;
            this.Inverted = false;
            // Matches the DefaultValue attribute on Type. Keep both in step, because the property
            // grid compares against DefaultValue to mark a value as changed and to reset it.
            this.Type = ParameterTwinCatType.BOOL;
            // New entries start with an equality comparison, so ToParameterPlcCode builds a
            // condition at once and reports an error while Parameter is still null.
            this.ParameterMode = CmzParameterMode.Equals;
            // For ItemsSource of LISTVIEW
            this.LanguageItems = new ObservableCollection<LanguageItem>();
            // Subscribed only to this initial collection; see the LanguageItems setter.
            this.LanguageItems.CollectionChanged += this.LanguageItems_CollectionChanged;
        }

        #region ToTableRow
        /// <summary>
        /// Cell order must match GetPdfColumnInfos: adding, removing or reordering a value here
        /// needs the same change there.
        /// </summary>
        public object[] ToTableRow()
        {
            // Values are stored as is: enums, bools and ints stay typed, and the three parameter
            // cells hold the parameter objects themselves or null, so formatting is left to
            // whatever renders the table.
            object[] row = new object[]
            {
                this.ID,
                this.VariableName,
                this.Type,
                this.HmiText,
                this.Inverted,
                this.DeclarationAsInput,
                this.Parameter,
                this.ParameterMode,
                this.WindowPositiveParameter,
                this.WindowNegativeParameter,
                this.AutoReset,
                this.ErrorDelay,
            };

            return row;
        }

        /// <summary>
        /// Builds a new list on each call, so callers may modify the returned array without
        /// affecting other calls.
        /// </summary>
        public static ColumnInfo[] GetPdfColumnInfos()
        {
            List<ColumnInfo> columnInfos = new List<ColumnInfo>();

            // ID is a short number, so its column is sized with Auto.
            columnInfos.Add(new ColumnInfo()
            {
                Header = "ID",
                FitMode = FitMode.Auto
            });
            // Fill is used only for the two free-text columns, variable name and HMI display text;
            // every other column uses Auto.
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Variable Name",
                FitMode = FitMode.Fill
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Variable Type",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "HMI Display Text",
                FitMode = FitMode.Fill
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Inverted",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Declared as Input",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Parameter",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Parameter Mode",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Window Positive Parameter",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Window Negative Parameter",
                FitMode = FitMode.Auto
            });
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Auto Reset",
                FitMode = FitMode.Auto
            });

            // Twelfth and last header, matching ErrorDelay as the last cell of ToTableRow.
            columnInfos.Add(new ColumnInfo()
            {
                Header = "Error Delay [ms]",
                FitMode = FitMode.Auto
            });

            // Returns exactly twelve entries, one per cell of ToTableRow.
            return columnInfos.ToArray();
        }

        #endregion

        /// <summary>
        /// Central raise point for every setter. The arguments come as prepared instances from
        /// PropertyIds rather than being created per call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional invoke does nothing when no handler is attached, which is the
            // case throughout the constructor.
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
