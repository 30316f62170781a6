/*
 * Holds the editable settings of a zone that has an input side and an output side, along with
 * runtime links to live variables and HMI variables. Each setter compares the new value with the
 * stored one and returns early when they are equal. Otherwise it stores the value and raises
 * notifications keyed by BridelorCreatorZoneMemResetProperty, announcing derived names such as
 * VirtualInputFullyQualified together with their source. The fully qualified input and output
 * names are built on each read from VirtualInput, VirtualOutput, ParentSequence and an optional
 * linked ZoneMemSet. Members marked JsonIgnore, including every live and HMI variable, are skipped
 * by Newtonsoft.Json, and IsReference writes a shared object once and refers to it afterwards.
 */
#pragma warning disable 1591

namespace Bridelor.Core
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Linq;

	using Newtonsoft.Json;

	using Bridelor.Core.BridelorCreatorTypes.Zones;

	using Resource = Bridelor.Core.BridelorCreatorTypes.Zones.ZoneResource;

	[JsonObject(IsReference = true)]
	public partial class BridelorCreatorZoneMemReset
		: BridelorCreatorZoneBase, INotifyPropertyChanged
		, IBridelorCreatorZoneIn
		, IBridelorCreatorZoneOut
	{

		/// <summary>
		/// Sets nothing itself: strings and parameter references start null, bools false, numbers 0
		/// and enum-typed modes at their zero value until a deserializer or editor assigns them.
		/// </summary>
		public BridelorCreatorZoneMemReset()
		{
		}

		#region Properties

		#region Properties Inputs

		/// <summary>
		/// Backing field of InputExpression; InputExpressionInternal and Expression read it through
		/// that property, so all three always return the same value.
		/// </summary>
		private string inputExpression;
		private string _virtualOutputInternal;

		private string virtualInput;
		/// <summary>
		/// With ResourceType set, Name and Description are keys looked up as static properties of
		/// ZoneResource, and GroupName and Order place the entry among the input settings of a
		/// property editor.
		/// </summary>
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 30, Name = "VirtualInput_Name", Description = "VirtualInput_Description")]
		public string VirtualInput
		{
			get { return virtualInput; }
			set {
				// Ordinal comparison: a change in letter case alone counts as a change, and null
				// compared with null counts as equal, so reassigning null raises nothing.
				if (String.Equals(virtualInput, value, StringComparison.Ordinal))
					return;
				virtualInput = value;
				// VirtualInputFullyQualified and VariableName are computed from this field, so
				// they are announced first, followed by VirtualInput itself.
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualInputFullyQualified);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VariableName);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualInput);
			}
		}

		private string inputDescription;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 31, Name = "InputDescription_Name", Description = "InputDescription_Description")]
		public string InputDescription
		{
			get { return inputDescription; }
			set {
				if (String.Equals(inputDescription, value, StringComparison.Ordinal))
					return;
				inputDescription = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputDescription);
			}
		}

		private bool virtualInputInverted;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 32, Name = "VirtualInputInverted_Name", Description = "VirtualInputInverted_Description")]
		public bool VirtualInputInverted
		{
			get { return virtualInputInverted; }
			set {
				if (virtualInputInverted == value)
					return;
				virtualInputInverted = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InvertedImageVisibility);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualInputInverted);
			}
		}

		private int virtualInputDelay;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 33, Name = "VirtualInputDelay_Name", Description = "VirtualInputDelay_Description")]
		public int VirtualInputDelay
		{
			get { return virtualInputDelay; }
			set {
				// Any int, negative values included, is stored as given; the only check before
				// storing is equality with the current value.
				if (virtualInputDelay == value)
					return;
				virtualInputDelay = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualInputDelay);
			}
		}

		private BridelorCreatorParameter inputDelayParameter;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 33, Name = "InputDelayParameter_Name", Description = "InputDelayParameter_Description")]
		public BridelorCreatorParameter InputDelayParameter
		{
			get { return inputDelayParameter; }
			set {
				// Static object.Equals: two nulls are equal, one null is unequal, and otherwise
				// the parameter type's own Equals decides, which is reference identity unless that
				// type overrides it.
				if (Equals(inputDelayParameter, value))
					return;
				inputDelayParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputDelayParameter);
			}
		}

		private bool declarationAsHardwareInput;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 34, Name = "DeclarationAsHardwareInput_Name", Description = "DeclarationAsHardwareInput_Description")]
		public bool DeclarationAsHardwareInput
		{
			get { return declarationAsHardwareInput; }
			set {
				if (declarationAsHardwareInput == value)
					return;
				declarationAsHardwareInput = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.DeclarationAsHardwareInput);
			}
		}

		private bool ghostMode;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 35, Name = "GhostMode_Name", Description = "GhostMode_Description")]
		public bool GhostMode
		{
			get { return ghostMode; }
			set {
				if (ghostMode == value)
					return;
				ghostMode = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.GhostMode);
			}
		}

		private int ghostModeDelay;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 36, Name = "GhostModeDelay_Name", Description = "GhostModeDelay_Description")]
		public int GhostModeDelay
		{
			get { return ghostModeDelay; }
			set {
				if (ghostModeDelay == value)
					return;
				ghostModeDelay = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.GhostModeDelay);
			}
		}

		private BridelorCreatorZoneSignalModeIn inputMode;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 37, Name = "InputMode_Name", Description = "InputMode_Description")]
		public BridelorCreatorZoneSignalModeIn InputMode
		{
			get { return inputMode; }
			set {
				if (inputMode == value)
					return;
				inputMode = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputMode);
			}
		}

		private double inputAnalogSetpoint;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 38, Name = "InputAnalogSetpoint_Name", Description = "InputAnalogSetpoint_Description")]
		public double InputAnalogSetpoint
		{
			get { return inputAnalogSetpoint; }
			set {
				// Exact double comparison: 0.0 and -0.0 compare equal, so switching between them
				// is ignored, while NaN never equals itself, so assigning NaN raises the
				// notification on every assignment.
				if (inputAnalogSetpoint == value)
					return;
				inputAnalogSetpoint = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputAnalogSetpoint);
			}
		}

		private BridelorCreatorParameter inputParameter;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 39, Name = "InputParameter_Name", Description = "InputParameter_Description")]
		public BridelorCreatorParameter InputParameter
		{
			get { return inputParameter; }
			set {
				if (Equals(inputParameter, value))
					return;
				inputParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputParameter);
			}
		}

		private BridelorCreatorParameter inputAnalogSetpointParameter;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 40, Name = "InputAnalogSetpointParameter_Name", Description = "InputAnalogSetpointParameter_Description")]
		public BridelorCreatorParameter InputAnalogSetpointParameter
		{
			get { return inputAnalogSetpointParameter; }
			set {
				if (Equals(inputAnalogSetpointParameter, value))
					return;
				inputAnalogSetpointParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputAnalogSetpointParameter);
			}
		}

		private BridelorParameterList inputParameterList;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 41, Name = "InputParameterList_Name", Description = "InputParameterList_Description")]
		public BridelorParameterList InputParameterList
		{
			get { return inputParameterList; }
			set {
				if (Equals(inputParameterList, value))
					return;
				inputParameterList = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputParameterList);
			}
		}

		private bool showInputParameterList;
		/// <summary>
		/// Browsable(false) keeps this flag out of a property grid even though it carries Display
		/// metadata.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 41, Name = "ShowInputParameterList_Name", Description = "ShowInputParameterList_Description")]
		public bool ShowInputParameterList
		{
			get { return showInputParameterList; }
			set {
				if (showInputParameterList == value)
					return;
				showInputParameterList = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.ShowInputParameterList);
			}
		}

		private BridelorCreatorZoneAnalogFunction inputAnalogFunction;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 42, Name = "InputAnalogFunction_Name", Description = "InputAnalogFunction_Description")]
		public BridelorCreatorZoneAnalogFunction InputAnalogFunction
		{
			get { return inputAnalogFunction; }
			set {
				if (inputAnalogFunction == value)
					return;
				inputAnalogFunction = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputAnalogFunction);
			}
		}

		private BridelorCreatorParameter windowPositiveParameter;

		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 43, Name = "WindowPositiveParameter_Name", Description = "WindowPositiveParameter_Description")]
		public BridelorCreatorParameter WindowPositiveParameter
		{
			get { return windowPositiveParameter; }
			set {
				if (Equals(windowPositiveParameter, value))
					return;
				windowPositiveParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.WindowPositiveParameter);
			}
		}

		private BridelorCreatorParameter windowNegativeParameter;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneInput", Order = 44, Name = "WindowNegativeParameter_Name", Description = "WindowNegativeParameter_Description")]
		public BridelorCreatorParameter WindowNegativeParameter
		{
			get { return windowNegativeParameter; }
			set {
				if (Equals(windowNegativeParameter, value))
					return;
				windowNegativeParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.WindowNegativeParameter);
			}
		}

		/// <summary>
		/// InputExpression, InputExpressionInternal and Expression are all JsonIgnore, so
		/// Newtonsoft.Json does not write the input expression and it is null after loading.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public string InputExpression
		{
			// The getter is internal and the setter public; code outside the assembly reads the
			// same value through InputExpressionInternal or Expression.
			internal get { return inputExpression; }
			set {
				if (String.Equals(inputExpression, value, StringComparison.Ordinal))
					return;
				inputExpression = value;
				// InputExpressionInternal and Expression both return this field, so each is
				// announced along with InputExpression.
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputExpressionInternal);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.Expression);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputExpression);
			}
		}

		[Browsable(false)]
		[JsonIgnore]
		public string InputExpressionInternal
		{
			// Public read-only route to the internal InputExpression getter, with no field of its
			// own.
			get { return InputExpression; }
		}

		/// <summary>
		/// Computed on each read and never serialized.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public string VirtualInputFullyQualified
		{
			get {
				// Without a parent sequence the bare VirtualInput is returned. With one, for
				// example NamePlcOpenCompliant "Line1" and VirtualInput "bStart", the result is
				// "GVL_Line1_IOs.bStart". A null VirtualInput then yields "GVL_Line1_IOs." because
				// string concatenation treats null as empty.
				if (ParentSequence == null) { return VirtualInput; }
				else { return "GVL_" + ParentSequence.NamePlcOpenCompliant + "_IOs." + VirtualInput; }
			}
		}

		#endregion Properties Inputs

		#region Properties outputs

		private string virtualOutput;

		/// <summary>
		/// Unlike the input properties, this and the next output properties give Name and
		/// Description as literal text instead of ZoneResource keys.
		/// </summary>
		[Display(Name = "Output", GroupName = "Zone Output", Order = 40, Description = "The name of the output variable of the program block at the PLC code.")]
		public string VirtualOutput
		{
			get { return virtualOutput; }
			set {
				if (String.Equals(virtualOutput, value, StringComparison.Ordinal))
					return;
				virtualOutput = value;
				// The fully qualified output name is announced before VirtualOutput because it is
				// built from this field whenever no linked ZoneMemSet supplies a parent.
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualOutputFullyQualified);
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.VirtualOutput);
			}
		}

		private string outputDescription;

		[Display(Name = "Output Description", GroupName = "Zone Output", Order = 41, Description = "The description of the output variable which will be used as comment at the PLC code for e.g. PLC-Code-IntelliSense.")]
		public string OutputDescription
		{
			get { return outputDescription; }
			set {
				if (String.Equals(outputDescription, value, StringComparison.Ordinal))
					return;
				outputDescription = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputDescription);
			}
		}

		private string outputGroup;

		[Display(Name = "Output Group", GroupName = "Zone Output", Order = 42, Description = "With the group of the zone you can attach more output zones together. All zones in the same group has only one common output.")]
		public string OutputGroup
		{
			get { return outputGroup; }
			set {
				if (String.Equals(outputGroup, value, StringComparison.Ordinal))
					return;
				outputGroup = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputGroup);
			}
		}

		private bool declarationAsHardwareOutput;

		[Display(Name = "Declaration As Hardware Output", GroupName = "Zone Output", Order = 43, Description = "If True then the variable will be declared as Hardware Output (AT %Q*).")]
		public bool DeclarationAsHardwareOutput
		{
			get { return declarationAsHardwareOutput; }
			set {
				if (declarationAsHardwareOutput == value)
					return;
				declarationAsHardwareOutput = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.DeclarationAsHardwareOutput);
			}
		}

		private BridelorCreatorZoneSignalMode outputMode;

		[Display(Name = "Output Mode", GroupName = "Zone Output", Order = 44, Description = "The mode of the output whether the signal is a digital or an analog signal.")]
		public BridelorCreatorZoneSignalMode OutputMode
		{
			get { return outputMode; }
			set {
				if (outputMode == value)
					return;
				outputMode = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputMode);
			}
		}

		private double outputAnalogValue;

		[Display(Name = "Output Analog Value", GroupName = "Zone Output", Order = 45, Description = "The value of the analog output to set.")]
		public double OutputAnalogValue
		{
			get { return outputAnalogValue; }
			set {
				if (outputAnalogValue == value)
					return;
				outputAnalogValue = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputAnalogValue);
			}
		}

		private BridelorCreatorParameter outputAnalogSetpointParameter;

		[Display(Name = "Output Analog Setpoint Parameter", GroupName = "Zone Output", Order = 46, Description = "The setpoint value of the analog output from a Parameter.")]
		public BridelorCreatorParameter OutputAnalogSetpointParameter
		{
			get { return outputAnalogSetpointParameter; }
			set {
				if (Equals(outputAnalogSetpointParameter, value))
					return;
				outputAnalogSetpointParameter = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputAnalogSetpointParameter);
			}
		}

		private BridelorParameterList outputParameterList;

		[Display(Name = "Output Parameter List", GroupName = "Zone Output", Order = 47, Description = "The parameter list of step based output values.")]
		public BridelorParameterList OutputParameterList
		{
			get { return outputParameterList; }
			set {
				if (Equals(outputParameterList, value))
					return;
				outputParameterList = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputParameterList);
			}
		}

		private bool showOutputParameterList;

		/// <summary>
		/// From here on the output properties take Name and Description from ZoneResource keys
		/// under the ZoneOutput group, and this flag is hidden from the property grid like
		/// ShowInputParameterList.
		/// </summary>
		[Browsable(false)]
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneOutput", Order = 47, Name = "ShowOutputParameterList_Name", Description = "ShowOutputParameterList_Description")]
		public bool ShowOutputParameterList
		{
			get { return showOutputParameterList; }
			set {
				if (showOutputParameterList == value)
					return;
				showOutputParameterList = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.ShowOutputParameterList);
			}
		}

		private BridelorCreatorParameter outputDistribution;
		[Display(ResourceType = typeof(Resource), GroupName = "ZoneOutput", Order = 48, Name = "OutputDistribution_Name", Description = "OutputDistribution_Description")]
		public BridelorCreatorParameter OutputDistribution
		{
			get { return outputDistribution; }
			set {
				if (Equals(outputDistribution, value))
					return;
				outputDistribution = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputDistribution);
			}
		}

		private bool outputDistributionStored;

		[Display(ResourceType = typeof(Resource), GroupName = "ZoneOutput", Order = 49, Name = "OutputDistributionStored_Name", Description = "OutputDistributionStored_Description")]
		public bool OutputDistributionStored
		{
			get { return outputDistributionStored; }
			set {
				if (outputDistributionStored == value)
					return;
				outputDistributionStored = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputDistributionStored);
			}
		}

		/// <summary>
		/// Gibt den vollqualifizierte Virtuellen Ausgangs-Variablenname zurück.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public string VirtualOutputFullyQualified
		{
			// A linked ZoneMemSet whose ZoneMemParent is set takes precedence: the name then comes
			// from that parent's VirtualOutput and ParentSequence, and this zone's own
			// VirtualOutput is ignored. Example: a parent output "qLamp" in sequence "Line1" gives
			// "GVL_Line1_IOs.qLamp".
			get {
				if (ZoneMemSet != null && ZoneMemSet.ZoneMemParent != null)
					if (ZoneMemSet.ZoneMemParent.ParentSequence == null) { return ZoneMemSet.ZoneMemParent.VirtualOutput; }
					else { return "GVL_" + ZoneMemSet.ZoneMemParent.ParentSequence.NamePlcOpenCompliant + "_IOs." + ZoneMemSet.ZoneMemParent.VirtualOutput; }
				// Reached only when there is no ZoneMemSet or it has no ZoneMemParent; the zone's
				// own output name is then qualified the same way as VirtualInputFullyQualified.
				if (ParentSequence == null) { return VirtualOutput; }
				else { return "GVL_" + ParentSequence.NamePlcOpenCompliant + "_IOs." + VirtualOutput; }
			}
		}

		#endregion Properties outputs

		/// <summary>
		/// Plain auto-property, so assigning it raises no change notification, even though
		/// VirtualOutputFullyQualified reads it on every get. It has no JsonIgnore, so it is
		/// serialized, and IsReference lets a shared set be written once and then referenced.
		/// </summary>
		[Browsable(false)]
		public BridelorCreatorZoneMemSet ZoneMemSet { get; set; }

		#endregion Properties

		#region online State

		/// <summary>
		/// Live link to a runtime variable. JsonIgnore keeps it out of saved data, so it is null
		/// after loading until assigned again.
		/// </summary>
		private ItemVariable inputVariable;

		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable InputVariable
		{
			get {
				return inputVariable;
			}
			set {
				// Uses the same null-aware object.Equals check as the parameter setters, so
				// assigning null when the field is already null raises nothing.
				if (Equals(inputVariable, value))
					return;
				inputVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.InputVariable);
			}
		}

		/// <summary>
		/// Output-side counterpart of InputVariable, also excluded from serialization and from the
		/// property grid.
		/// </summary>
		private ItemVariable outputVariable;

		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable OutputVariable
		{
			get {
				return outputVariable;
			}
			set {
				if (Equals(outputVariable, value))
					return;
				outputVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.OutputVariable);
			}
		}

		/// <summary>
		/// Drops the live output link by assigning null through the IBridelorCreatorZoneOut member.
		/// </summary>
		public void DeactivateOnlineStateOutput()
		{
			((IBridelorCreatorZoneOut)this).OutputVariable = null;
		}

		/// <summary>
		/// Drops the live input link by assigning null through the IBridelorCreatorZoneIn member.
		/// </summary>
		public void DeactivateOnlineStateInput()
		{
			((IBridelorCreatorZoneIn)this).InputVariable = null;
		}

		#endregion online State

		#region IBridelorCreatorZoneIn

		[Browsable(false)]
		[JsonIgnore]
		public string VariableName
		{
			// The input name seen through IBridelorCreatorZoneIn is always the fully qualified one.
			// It changes whenever VirtualInput or the parent sequence changes.
			get { return VirtualInputFullyQualified; }
		}

		/// <summary>
		/// The IBridelorCreatorZoneIn view of InputExpression; it holds no state of its own.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public string Expression
		{
			get { return InputExpression; }
			set {
				// Compares against the current getter value, which is the stored input expression,
				// using ordinal rules.
				if (String.Equals(Expression, value, StringComparison.Ordinal))
					return;
				// The InputExpression setter already announces InputExpressionInternal, Expression
				// and InputExpression, so a real change made through this setter announces
				// Expression twice.
				InputExpression = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.Expression);
			}
		}

		#endregion IBridelorCreatorZoneIn

		#region IBridelorFolderItem

		/// <summary>
		/// Presents ParentSequence as a folder item; reading it returns that sequence or null.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public IBridelorFolderItem Parent
		{
			get {
				return ParentSequence;
			}
			set {
				// Compares against the current parent with object.Equals, so assigning the same
				// sequence again, or null when there is none, raises nothing.
				if (Equals(Parent, value))
					return;
				// Only a BridelorCreatorSequence is stored and null clears it. Any other folder item
				// leaves ParentSequence as it was, yet Parent is still announced.
				if (value is BridelorCreatorSequence x) { ParentSequence = x; }
				else if (value == null) { ParentSequence = null; }
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.Parent);
			}
		}

		#endregion IBridelorFolderItem

		#region Show IO Variables Tool

		/// <summary>
		/// Public to read, private to write, and excluded from both serialization and the property
		/// grid.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public bool ConfigInvalid { get; private set; }

		#endregion Show IO Variables Tool

		#region BridelorCreatorPortOut

		[JsonIgnore]
		[Browsable(false)]
		public ParameterTwinCatType Type
		{
			// Always LREAL; OutputMode and the other settings do not change it.
			get {
				return ParameterTwinCatType.LREAL;
			}
		}

		#endregion BridelorCreatorPortOut

		#region Hmi Variables
		/// <summary>
		/// Runtime links used for the HMI. Like the online variables they are JsonIgnore and
		/// hidden, so they start null after loading, and each setter announces only its own member.
		/// </summary>
		private ItemVariable hmiZoneAnalogVariable;
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable HmiZoneAnalogVariable
		{
			get { return hmiZoneAnalogVariable; }
			set {
				if (Equals(hmiZoneAnalogVariable, value))
					return;
				hmiZoneAnalogVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.HmiZoneAnalogVariable);
			}
		}

		private ItemVariable hmiZoneSetpointParameterVariable;
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable HmiZoneSetpointParameterVariable
		{
			get { return hmiZoneSetpointParameterVariable; }
			set {
				if (Equals(hmiZoneSetpointParameterVariable, value))
					return;
				hmiZoneSetpointParameterVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.HmiZoneSetpointParameterVariable);
			}
		}

		private ItemVariable hmiZoneInputParameterVariable;
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable HmiZoneInputParameterVariable
		{
			get { return hmiZoneInputParameterVariable; }
			set {
				if (Equals(hmiZoneInputParameterVariable, value))
					return;
				hmiZoneInputParameterVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.HmiZoneInputParameterVariable);
			}
		}

		private ItemVariable hmiZoneWindowPosParameterVariable;
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable HmiZoneWindowPosParameterVariable
		{
			get { return hmiZoneWindowPosParameterVariable; }
			set {
				if (Equals(hmiZoneWindowPosParameterVariable, value))
					return;
				hmiZoneWindowPosParameterVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.HmiZoneWindowPosParameterVariable);
			}
		}

		private ItemVariable hmiZoneWindowNegParameterVariable;
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable HmiZoneWindowNegParameterVariable
		{
			get { return hmiZoneWindowNegParameterVariable; }
			set {
				if (Equals(hmiZoneWindowNegParameterVariable, value))
					return;
				hmiZoneWindowNegParameterVariable = value;
				OnPropertyChanged(BridelorCreatorZoneMemResetProperty.HmiZoneWindowNegParameterVariable);
			}
		}

		#endregion Hmi Variables
	}
}
