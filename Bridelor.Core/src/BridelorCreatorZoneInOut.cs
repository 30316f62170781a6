/*
 * Holds the editable settings of a zone that has both a virtual input and a virtual output, plus
 * runtime links to PLC online variables. Each setter returns early when the new value equals the
 * stored one. Otherwise it stores the value and raises change notifications through Notify,
 * sometimes also for properties computed from that value. The Display attributes sort members into
 * the ZoneInput and ZoneOutput groups with an order number, and JsonIgnore keeps derived names,
 * expressions and online variables out of the serialized form. Fully qualified PLC names are
 * rebuilt on every read from VirtualInput or VirtualOutput together with the ParentSequence set
 * through Parent, so they follow changes to either.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Newtonsoft.Json;

using Bridelor.Core.BridelorCreatorTypes.Zones;

namespace Bridelor.Core
{
	/// <summary>
	///     Zone mit virtueller Eingabe und virtueller Ausgabe.
	/// </summary>
	[JsonObject(IsReference = true)]
	public class BridelorCreatorZoneInOut : BridelorCreatorZoneBase, INotifyPropertyChanged, IBridelorCreatorZoneIn, IBridelorCreatorZoneOut
	{
		#region Class Methods
		#endregion
		#region Properties
		#region Inputs

		#region VirtualInput

		/// <summary>
		/// Stored input name. It starts as null, and once the setter has assigned a non-empty value
		/// it contains no dot, because dots are rewritten to underscores.
		/// </summary>
		private string virtualInput;

		/// <summary>
		///     (string) virtuelle Eingabe für die Zone.
		/// </summary>
		[Display(Order = 30,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "VirtualInput_Name",
		         Description = "VirtualInput_Description")]
		public string VirtualInput
		{
			get => virtualInput;
			set
			{
				// Ordinal comparison against the raw value. If "A_B" is stored and "A.B" is
				// assigned again, this check does not return, so the replace step runs again and
				// all three notifications are raised even though the stored text stays the same.
				if (string.Equals(virtualInput, value, StringComparison.Ordinal))
				{
					return;
				}

				// Null or empty input lands in this empty branch, so the stored name stays as it
				// was and nothing is raised. The name can be replaced through this setter but not
				// set back to null or empty.
				if (value == null || string.IsNullOrEmpty(value))
				{
				}
				else if (value.Contains("."))
				{
					// Every dot becomes an underscore, e.g. "Station.Sensor1" is stored as
					// "Station_Sensor1".
					virtualInput = value.Replace(".", "_");

					// VirtualInputFullyQualified and VariableName are both computed from
					// VirtualInput, so they are announced together with it. Both are raised before
					// VirtualInput itself.
					Notify (PropertyChangedArgs.VirtualInputFullyQualified);
					Notify (PropertyChangedArgs.VariableName);
					Notify (PropertyChangedArgs.VirtualInput);
				}
				else
				{
					// A name without dots is stored as given and raises the same three
					// notifications as the dot branch.
					virtualInput = value;

					Notify (PropertyChangedArgs.VirtualInputFullyQualified);
					Notify (PropertyChangedArgs.VariableName);
					Notify (PropertyChangedArgs.VirtualInput);
				}
			}
		}
		#endregion

		#region InputDescription

		private string inputDescription;

		/// <summary>
		///     hmi anzeige Name der virtuellen Eingabe.
		/// </summary>
		[Display(Order = 31,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputDescription_Name",
		         Description = "InputDescription_Description")]
		public string InputDescription
		{
			get => inputDescription;
			set
			{
				if (string.Equals(inputDescription, value, StringComparison.Ordinal))
				{
					return;
				}

				inputDescription = value;

				Notify (PropertyChangedArgs.InputDescription);
			}
		}
		#endregion

		#region VirtualInputInverted

		/// <summary>
		/// Backing flag for VirtualInputInverted. It defaults to false, so the input starts out not
		/// inverted.
		/// </summary>
		private bool virtualInputInverted;

		/// <summary>
		///     (boolean) Invertierung der virtuellen Eingabe für die Zone.
		/// </summary>
		[Display(Order = 32,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "VirtualInputInverted_Name",
		         Description = "VirtualInputInverted_Description")]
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

				// InvertedImageVisibility is raised alongside the flag, so anything bound to it
				// re-reads whenever the inversion changes.
				Notify (PropertyChangedArgs.InvertedImageVisibility);
				Notify (PropertyChangedArgs.VirtualInputInverted);
			}
		}
		#endregion

		#region VirtualInputDelay

		/// <summary>
		/// Any int, including zero or a negative number, is stored as given; nothing here checks
		/// the range.
		/// </summary>
		private int virtualInputDelay;

		/// <summary>
		///     delaywert der trueverzögerung der Eingabe 
		/// </summary>
		[Display(Order = 33,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "VirtualInputDelay_Name",
		         Description = "VirtualInputDelay_Description")]
		public int VirtualInputDelay
		{
			get => virtualInputDelay;
			set
			{
				if (virtualInputDelay == value)
				{
					return;
				}

				virtualInputDelay = value;

				Notify (PropertyChangedArgs.VirtualInputDelay);
			}
		}
		#endregion

		#region InputDelayParameter

		/// <summary>
		/// InputDelayParameter uses Display Order 33, the same as VirtualInputDelay, and both sit
		/// in the ZoneInput group.
		/// </summary>
		private BridelorCreatorParameter inputDelayParameter;

		/// <summary>
		///     BridelorCreatorParameter . trueverzögerung der Eingabe 
		/// </summary>
		[Display(Order = 33,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputDelayParameter_Name",
		         Description = "InputDelayParameter_Description")]
		public BridelorCreatorParameter InputDelayParameter
		{
			get => inputDelayParameter;
			set
			{
				// object.Equals treats two nulls as equal and otherwise calls the stored
				// parameter's own Equals. Assigning an equal parameter, or null over null,
				// therefore raises nothing.
				if (Equals(inputDelayParameter, value))
				{
					return;
				}

				inputDelayParameter = value;

				Notify (PropertyChangedArgs.InputDelayParameter);
			}
		}
		#endregion

		#region DeclarationAsHardwareInput

		/// <summary>
		/// Backing flag for DeclarationAsHardwareInput; it defaults to false.
		/// </summary>
		private bool declarationAsHardwareInput;

		/// <summary>
		///     (bool) Deklaration der Eingabe als Hardware-Eingabe.
		/// </summary>
		[Display(Order = 34,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "DeclarationAsHardwareInput_Name",
		         Description = "DeclarationAsHardwareInput_Description")]
		public bool DeclarationAsHardwareInput
		{
			get => declarationAsHardwareInput;
			set
			{
				if (declarationAsHardwareInput == value)
				{
					return;
				}

				declarationAsHardwareInput = value;

				Notify (PropertyChangedArgs.DeclarationAsHardwareInput);
			}
		}
		#endregion

		#region GhostMode

		/// <summary>
		/// Backing field of GhostMode. Its name differs from the property, so bindings and searches
		/// should use the property name GhostMode.
		/// </summary>
		private bool zoneInputGhostMode;

		/// <summary>
		///     (bool) Soll das Eingabesignal gesampelt werden.
		/// </summary>
		[Display(Order = 35,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "GhostMode_Name",
		         Description = "GhostMode_Description")]
		public bool GhostMode
		{
			get => zoneInputGhostMode;
			set
			{
				if (zoneInputGhostMode == value)
				{
					return;
				}

				zoneInputGhostMode = value;

				Notify (PropertyChangedArgs.GhostMode);
			}
		}
		#endregion

		#region GhostModeDelay

		/// <summary>
		/// Delay for GhostMode. Like VirtualInputDelay, any int is accepted without a range check.
		/// </summary>
		private int ghostModeDelay;

		/// <summary>
		///     delay Zeit des Samplingn
		/// </summary>
		[Display(Order = 36,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "GhostModeDelay_Name",
		         Description = "GhostModeDelay_Description")]
		public int GhostModeDelay
		{
			get => ghostModeDelay;
			set
			{
				if (ghostModeDelay == value)
				{
					return;
				}

				ghostModeDelay = value;

				Notify (PropertyChangedArgs.GhostModeDelay);
			}
		}

		#endregion

		#region InputMode

		/// <summary>
		/// Backing field of InputMode; it compares with == in the setter, so only a different value
		/// raises InputMode.
		/// </summary>
		private BridelorCreatorZoneSignalModeIn inputMode;

		/// <summary>
		///     (BridelorCreatorZoneSignalModeIn) String Art der hardware Eingabe von der SPS(10 V, 5 V....)
		/// </summary>
		[Display(Order = 37,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputMode_Name",
		         Description = "InputMode_Description")]
		public BridelorCreatorZoneSignalModeIn InputMode
		{
			get => inputMode;
			set
			{
				if (inputMode == value)
				{
					return;
				}

				inputMode = value;

				Notify (PropertyChangedArgs.InputMode);
			}
		}
		#endregion

		#region InputAnalogSetpoint

		/// <summary>
		/// Backing field of InputAnalogSetpoint. As a double it starts at 0.0.
		/// </summary>
		private double inputAnalogSetpoint;

		/// <summary>
		///     (double) Value virtuelle Eingabe für die Zone mit Art analog.
		/// </summary>
		[Display(Order = 38,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputAnalogSetpoint_Name",
		         Description = "InputAnalogSetpoint_Description")]
		public double InputAnalogSetpoint
		{
			get => inputAnalogSetpoint;
			set
			{
				// Exact double comparison. NaN never equals itself, so assigning NaN always stores
				// it again and raises InputAnalogSetpoint. 0.0 and -0.0 compare equal, so
				// switching between them counts as no change.
				if (inputAnalogSetpoint == value)
				{
					return;
				}

				inputAnalogSetpoint = value;

				Notify (PropertyChangedArgs.InputAnalogSetpoint);
			}
		}
		#endregion

		#region InputParameter

		private BridelorCreatorParameter inputParameter;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter der Eingabe.
		/// </summary>
		[Display(Order = 39,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputParameter_Name",
		         Description = "InputParameter_Description")]
		public BridelorCreatorParameter InputParameter
		{
			get => inputParameter;
			set
			{
				// Compared with object.Equals, so a parameter that reports itself equal to the
				// stored one is not stored, and the old instance stays.
				if (Equals(inputParameter, value))
				{
					return;
				}

				inputParameter = value;

				Notify (PropertyChangedArgs.InputParameter);
			}
		}
		#endregion

		#region InputAnalogSetpointParameter

		private BridelorCreatorParameter inputAnalogSetpointParameter;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter virtuelle Eingabe als double Parameter.
		/// </summary>
		[Display(Order = 40,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputAnalogSetpointParameter_Name",
		         Description = "InputAnalogSetpointParameter_Description")]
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

				Notify (PropertyChangedArgs.InputAnalogSetpointParameter);
			}
		}
		#endregion

		#region InputParameterList

		/// <summary>
		/// Backing list of InputParameterList. The setter compares whole list objects, so adding to
		/// or removing from the same list instance raises nothing here.
		/// </summary>
		private BridelorParameterList inputParameterList;

		/// <summary>
		///     (BridelorParameterList) Liste der Parameter zur in der Zone verwendeten Analogen Eingabe
		/// </summary>
		[Display(Order = 41,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputParameterList_Name",
		         Description = "InputParameterList_Description")]
		public BridelorParameterList InputParameterList
		{
			get => inputParameterList;
			set
			{
				if (Equals(inputParameterList, value))
				{
					return;
				}

				inputParameterList = value;

				Notify (PropertyChangedArgs.InputParameterList);
			}
		}
		#endregion

		#region ShowInputParameterList

		/// <summary>
		/// Backing flag for ShowInputParameterList. The property is Browsable(false) but has no
		/// JsonIgnore, so it stays out of property grids that honour Browsable and is still
		/// serialized. It shares Display Order 41 with InputParameterList.
		/// </summary>
		private bool showInputParameterList;

		/// <summary>
		///     (bool) Anzeige des Analog_Input_Parameter im HMI
		/// </summary>
		[Browsable(false)]
		[Display(Order = 41,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "ShowInputParameterList_Name",
		         Description = "ShowInputParameterList_Description")]
		public bool ShowInputParameterList
		{
			get => showInputParameterList;
			set
			{
				if (showInputParameterList == value)
				{
					return;
				}

				showInputParameterList = value;

				Notify (PropertyChangedArgs.ShowInputParameterList);
			}
		}
		#endregion

		#region InputAnalogFunction

		/// <summary>
		/// Backing field of InputAnalogFunction, compared with == in its setter.
		/// </summary>
		private BridelorCreatorZoneAnalogFunction inputAnalogFunction;

		/// <summary>
		///     (BridelorCreatorZoneAnalogFunction) welche Funktion soll das analog eingabe signal mit wert verteln.einheitig,fenster,characklinie
		/// </summary>
		[Display(Order = 42,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "InputAnalogFunction_Name",
		         Description = "InputAnalogFunction_Description")]
		public BridelorCreatorZoneAnalogFunction InputAnalogFunction
		{
			get => inputAnalogFunction;
			set
			{
				if (inputAnalogFunction == value)
				{
					return;
				}

				inputAnalogFunction = value;

				Notify (PropertyChangedArgs.InputAnalogFunction);
			}
		}
		#endregion

		#region WindowPositiveParameter

		/// <summary>
		/// Backing field of WindowPositiveParameter. Its name differs from the property it serves.
		/// </summary>
		private BridelorCreatorParameter analogSetpointWindowPositiveParameter;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter zur oberen Fenstergröße des Codierungsfenster 
		/// </summary>
		[Display(Order = 43,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "WindowPositiveParameter_Name",
		         Description = "WindowPositiveParameter_Description")]
		public BridelorCreatorParameter WindowPositiveParameter
		{
			get => analogSetpointWindowPositiveParameter;
			set
			{
				if (Equals(analogSetpointWindowPositiveParameter, value))
				{
					return;
				}

				analogSetpointWindowPositiveParameter = value;

				Notify (PropertyChangedArgs.WindowPositiveParameter);
			}
		}
		#endregion

		#region WindowNegativeParameter

		/// <summary>
		/// Backing field of WindowNegativeParameter. Its name differs from the property it serves.
		/// </summary>
		private BridelorCreatorParameter analogSetpointWindowNegativeParameter;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter zur untere Fenstergröße des Codierungsfenster 
		/// </summary>
		[Display(Order = 44,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneInput",
		         Name = "WindowNegativeParameter_Name",
		         Description = "WindowNegativeParameter_Description")]
		public BridelorCreatorParameter WindowNegativeParameter
		{
			get => analogSetpointWindowNegativeParameter;
			set
			{
				if (Equals(analogSetpointWindowNegativeParameter, value))
				{
					return;
				}

				analogSetpointWindowNegativeParameter = value;

				Notify (PropertyChangedArgs.WindowNegativeParameter);
			}
		}
		#endregion

		#region InputExpression

		/// <summary>
		/// Expression text for the input. It is not serialized, and its getter is internal, so code
		/// outside the assembly reads it only through InputExpressionInternal or Expression.
		/// </summary>
		private string inputExpression;

		/// <summary>
		///     (string) Expression der Eingabe 
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string InputExpression
		{
			// The internal getter keeps InputExpression readable only inside the assembly, while
			// the setter is public.
			internal get => inputExpression;
			set
			{
				if (string.Equals(inputExpression, value, StringComparison.Ordinal))
				{
					return;
				}

				inputExpression = value;

				// All three names that return this field are raised: InputExpressionInternal and
				// Expression both read InputExpression.
				Notify (PropertyChangedArgs.InputExpressionInternal);
				Notify (PropertyChangedArgs.Expression);
				Notify (PropertyChangedArgs.InputExpression);
			}
		}
		#endregion

		#region InputExpressionInternal

		/// <summary>
		///     Zugriff auf die die Expression als interne property die Interface IBridelorCreatorZoneOut una IBridelorCreatorZoneIn
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string InputExpressionInternal => InputExpression;
		#endregion
		#endregion

		#region Outputs
		#region VirtualOutput

		/// <summary>
		/// Stored output name. Like virtualInput, it starts as null and contains no dot once the
		/// setter has assigned a non-empty value.
		/// </summary>
		private string virtualOutput;

		/// <summary>
		///     (string) virtuelle Ausgabe für die Zone.
		/// </summary>
		[Display(Order = 50,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "VirtualOutput_Name",
		         Description = "VirtualOutput_Description")]
		public string VirtualOutput
		{
			get => virtualOutput;
			set
			{
				if (string.Equals(virtualOutput, value, StringComparison.Ordinal))
				{
					return;
				}

				// Null or empty input is ignored in the same way as in VirtualInput: the field and
				// the notifications stay untouched.
				if (value == null || string.IsNullOrEmpty(value))
				{
				}
				else if (value.Contains("."))
				{
					// Same dot-to-underscore rewrite as the input, e.g. "Out.Lamp" is stored as
					// "Out_Lamp". VariableName is not raised here, because it is computed only
					// from the input name.
					virtualOutput = value.Replace(".", "_");

					Notify (PropertyChangedArgs.VirtualOutputFullyQualified);
					Notify (PropertyChangedArgs.VirtualOutput);
				}
				else
				{
					// A name without dots is stored as given and raises the same two notifications
					// as the dot branch.
					virtualOutput = value;

					Notify (PropertyChangedArgs.VirtualOutputFullyQualified);
					Notify (PropertyChangedArgs.VirtualOutput);
				}
			}
		}

		#endregion

		#region OutputDescription

		private string outputDescription;

		/// <summary>
		///     (string) hmi anzeige Name der virtueller Ausgabe.
		/// </summary>
		[Display(Order = 51,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputDescription_Name",
		         Description = "OutputDescription_Description")]
		public string OutputDescription
		{
			get => outputDescription;
			set
			{
				if (string.Equals(outputDescription, value, StringComparison.Ordinal))
				{
					return;
				}

				outputDescription = value;

				Notify (PropertyChangedArgs.OutputDescription);
			}
		}
		#endregion

		#region OutputGroup

		/// <summary>
		/// Backing field of OutputGroup; any string, including null or empty, is stored as given.
		/// </summary>
		private string outputGroup;

		/// <summary>
		///     (string) Gruppenzugehöirigkeit Ausgabe für verriegelte SPS Ausgabe.
		/// </summary>
		[Display(Order = 52,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputGroup_Name",
		         Description = "OutputGroup_Description")]
		public string OutputGroup
		{
			get => outputGroup;
			set
			{
				if (string.Equals(outputGroup, value, StringComparison.Ordinal))
				{
					return;
				}

				outputGroup = value;

				Notify (PropertyChangedArgs.OutputGroup);
			}
		}
		#endregion

		#region DeclarationAsHardwareOutput

		private bool declarationAsHardwareOutput;

		/// <summary>
		///     (bool) Deklaration der Ausgabe als Hardware-Ausgabe.
		/// </summary>
		[Display(Order = 53,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "DeclarationAsHardwareOutput_Name",
		         Description = "DeclarationAsHardwareOutput_Description")]
		public bool DeclarationAsHardwareOutput
		{
			get => declarationAsHardwareOutput;
			set
			{
				if (declarationAsHardwareOutput == value)
				{
					return;
				}

				declarationAsHardwareOutput = value;

				Notify (PropertyChangedArgs.DeclarationAsHardwareOutput);
			}
		}
		#endregion

		#region OutputMode

		/// <summary>
		/// Backing field of OutputMode. Its type differs from InputMode's
		/// BridelorCreatorZoneSignalModeIn.
		/// </summary>
		private BridelorCreatorZoneSignalMode outputMode;

		/// <summary>
		///     (BridelorCreatorZoneSignalMode) String Art der virtuellen Ausgabe für die Zone 
		/// </summary>
		[Display(Order = 54,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputMode_Name",
		         Description = "OutputMode_Description")]
		public BridelorCreatorZoneSignalMode OutputMode
		{
			get => outputMode;
			set
			{
				if (outputMode == value)
				{
					return;
				}

				outputMode = value;

				Notify (PropertyChangedArgs.OutputMode);
			}
		}
		#endregion

		#region OutputAnalogValue

		private double outputAnalogValue;

		/// <summary>
		///     (double) Value virtuelle Ausgabe für die Zone mit Art analog.
		/// </summary>
		[Display(Order = 55,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputAnalogValue_Name",
		         Description = "OutputAnalogValue_Description")]
		public double OutputAnalogValue
		{
			get => outputAnalogValue;
			set
			{
				// Exact double comparison, with the same NaN and signed-zero behaviour as
				// InputAnalogSetpoint.
				if (outputAnalogValue == value)
				{
					return;
				}

				outputAnalogValue = value;

				Notify (PropertyChangedArgs.OutputAnalogValue);
			}
		}
		#endregion

		#region AnalogOutputParameter

		private BridelorCreatorParameter outputAnalogSetpointParameter;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter zur virtuelle Ausgabe als double Parameter.
		/// </summary>
		[Display(Order = 56,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputAnalogSetpointParameter_Name",
		         Description = "OutputAnalogSetpointParameter_Description")]
		public BridelorCreatorParameter OutputAnalogSetpointParameter
		{
			get => outputAnalogSetpointParameter;
			set
			{
				if (Equals(outputAnalogSetpointParameter, value))
				{
					return;
				}

				outputAnalogSetpointParameter = value;

				Notify (PropertyChangedArgs.OutputAnalogSetpointParameter);
			}
		}
		#endregion

		#region OutputParameterList

		/// <summary>
		/// Backing list of OutputParameterList. Only assigning a different list object raises
		/// OutputParameterList; changes inside the list do not.
		/// </summary>
		private BridelorParameterList outputParameterList;

		/// <summary>
		///     (BridelorParameterList) Liste der Parameter zur in der Zone verwendeten Analogen Ausgabe
		/// </summary>
		[Display(Order = 57,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputParameterList_Name",
		         Description = "OutputParameterList_Description")]
		public BridelorParameterList OutputParameterList
		{
			get => outputParameterList;
			set
			{
				if (Equals(outputParameterList, value))
				{
					return;
				}

				outputParameterList = value;

				Notify (PropertyChangedArgs.OutputParameterList);
			}
		}
		#endregion

		#region ShowOutputParameterList

		/// <summary>
		/// Backing flag for ShowOutputParameterList. The property is Browsable(false) but still
		/// serialized, and it shares Display Order 57 with OutputParameterList.
		/// </summary>
		private bool showOutputParameterList;

		/// <summary>
		///     (bool) Anzeige des Analog_Output_Parameter im HMI
		/// </summary>
		[Browsable(false)]
		[Display(Order = 57,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "ShowOutputParameterList_Name",
		         Description = "ShowOutputParameterList_Description")]
		public bool ShowOutputParameterList
		{
			get => showOutputParameterList;
			set
			{
				if (showOutputParameterList == value)
				{
					return;
				}

				showOutputParameterList = value;

				Notify (PropertyChangedArgs.ShowOutputParameterList);
			}
		}
		#endregion

		#region OutputDistribution

		/// <summary>
		/// Backing field of OutputDistribution, compared with object.Equals like the other
		/// parameter references.
		/// </summary>
		private BridelorCreatorParameter outputDistribution;

		/// <summary>
		///     (BridelorCreatorParameter) Parameter zur Verteilung des ausgabewertes der SPS
		/// </summary>
		[Display(Order = 58,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputDistribution_Name",
		         Description = "OutputDistribution_Description")]
		public BridelorCreatorParameter OutputDistribution
		{
			get => outputDistribution;
			set
			{
				if (Equals(outputDistribution, value))
				{
					return;
				}

				outputDistribution = value;

				Notify (PropertyChangedArgs.OutputDistribution);
			}
		}
		#endregion

		#region OutputDistributionStored

		/// <summary>
		/// Backing flag for OutputDistributionStored; it defaults to false.
		/// </summary>
		private bool outputDistributionStored;

		/// <summary>
		///     (bool) Verteilung des Ausgabewertes gespeichert.
		/// </summary>
		[Display(Order = 59,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "OutputDistributionStored_Name",
		         Description = "OutputDistributionStored_Description")]
		public bool OutputDistributionStored
		{
			get => outputDistributionStored;
			set
			{
				if (outputDistributionStored == value)
				{
					return;
				}

				outputDistributionStored = value;

				Notify (PropertyChangedArgs.OutputDistributionStored);
			}
		}
		#endregion

		#region VirtualOutputFullyQualified

		/// <summary>
		///     (string) gibt den valien SPS namen der virtuellen Ausgabe inklusive global Daten bereich der Sequence
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string VirtualOutputFullyQualified
		{
			get
			{
				// Without a parent sequence there is no GVL prefix, so the bare output name is
				// returned. Unlike the input name, it is not passed through
				// ToPlcOpenCompliantString.
				if (ParentSequence == null)
				{
					return VirtualOutput;
				}

				// Example: with NamePlcOpenCompliant "Line1" and VirtualOutput "Out_Lamp", the
				// result is "GVL_Line1_IOs.Out_Lamp". If VirtualOutput is null, string
				// concatenation treats it as empty and the result is "GVL_Line1_IOs.".
				return "GVL_" + ParentSequence.NamePlcOpenCompliant + "_IOs." + VirtualOutput;
			}
		}
		#endregion

		#region VirtualInputFullyQualified

		/// <summary>
		///     (string) gibt den valien SPS namen der virtuellen Eingabe inklusive global Daten bereich der Sequence
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string VirtualInputFullyQualified
		{
			get
			{
				if (ParentSequence == null)
				{
					// Both paths pass the stored name through ToPlcOpenCompliantString, so the
					// qualified input name can differ from VirtualInput even when there is no
					// parent.
					return (VirtualInput).ToPlcOpenCompliantString();
				}

				// Example: with NamePlcOpenCompliant "Line1", the result is "GVL_Line1_IOs."
				// followed by the converted input name.
				return "GVL_" + ParentSequence.NamePlcOpenCompliant + "_IOs." +
				       (VirtualInput).ToPlcOpenCompliantString();
			}
		}
		#endregion

		#region FeedbackStateFullyQualified

		/// <summary>
		///     (string) gibt den valien SPS namen der ZoneRückmeldung inklusive global Daten bereich der Sequence
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string FeedbackStateFullyQualified
		{
			get
			{
				if (ParentSequence == null)
				{
					// Without a parent there is no sequence name and no zone position, so an empty
					// string is returned instead of a partial name.
					return string.Empty;
				}

				// The zone number is the zone's position in the parent's Zones plus one. The zone
				// at index 2 of sequence "Line1" gives "Line1.xFeedbackStateZone3". The name is
				// rebuilt on each read, so reordering Zones changes it.
				return
					$"{ParentSequence.NamePlcOpenCompliant}.xFeedbackStateZone{ParentSequence.Zones.IndexOf(this) + 1}";
			}
		}

		#endregion

		#region KeepAlive

		/// <summary>
		/// Backing flag for KeepAlive. The property uses Display Order 50, the same as
		/// VirtualOutput, within the ZoneOutput group.
		/// </summary>
		private bool keepAlive;

		/// <summary>
		///     (bool) Einstellung in der SPS Liste.
		/// </summary>
		[Display(Order = 50,
		         ResourceType = typeof(ZoneResource),
		         GroupName = "ZoneOutput",
		         Name = "ZoneInOutKeepAlive_Name",
		         Description = "ZoneInOutKeepAlive_Description")]
		public bool KeepAlive
		{
			get => keepAlive;
			set
			{
				if (keepAlive == value)
				{
					return;
				}

				keepAlive = value;
				
				// KeepAliveImageVisibility is raised before KeepAlive, so anything bound to it is
				// refreshed with the flag.
				Notify (PropertyChangedArgs.KeepAliveImageVisibility);
				Notify (PropertyChangedArgs.KeepAlive);
			}
		}
		#endregion
		#endregion

		#region IBridelorOnlineState
		#region InputVariable

		/// <summary>
		/// Online link for the input. It is JsonIgnore, so it exists only at runtime and is null
		/// after loading until something assigns it.
		/// </summary>
		private ItemVariable inputVariable;

		/// <summary>
		///     (ItemVariable) Zugriff auf die Input variabel für des online zustand einer Showcase mit Datenverbindung.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable InputVariable
		{
			get => inputVariable;
			set
			{
				// Compared with object.Equals, so assigning null while it is already null raises
				// nothing; DeactivateOnlineStateInput relies on that path.
				if (Equals(inputVariable, value))
				{
					return;
				}

				inputVariable = value;

				Notify (PropertyChangedArgs.InputVariable);
			}
		}
		#endregion

		#region OutputVariable

		/// <summary>
		/// Online link for the output. It is runtime-only like InputVariable and is cleared by
		/// DeactivateOnlineStateOutput.
		/// </summary>
		private ItemVariable outputVariable;

		/// <summary>
		///     (ItemVariable) Zugriff auf die Output variabel für des online zustand einer Showcase mit Datenverbindung.
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public ItemVariable OutputVariable
		{
			get => outputVariable;
			set
			{
				if (Equals(outputVariable, value))
				{
					return;
				}

				outputVariable = value;

				Notify (PropertyChangedArgs.OutputVariable);
			}
		}
		#endregion

		/// <summary>
		///     Invoked when Output Variable wird gelöscht.
		/// </summary>
		public void DeactivateOnlineStateOutput() => ((IBridelorCreatorZoneOut)this).OutputVariable = null;

		/// <summary>
		///     Invoked when Input Variable wird gelöscht.
		/// </summary>
		public void DeactivateOnlineStateInput() => ((IBridelorCreatorZoneIn)this).InputVariable = null;
		#endregion
		#region IBridelorZoneIn

		/// <summary>
		///     Gibt den Name der virtuellen eingabe aus
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string VariableName => VirtualInputFullyQualified;

		/// <summary>
		///     (string) inputexpression der virtuellen eingabe.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string Expression
		{
			// Expression is another name for InputExpression, so the interfaces that use
			// Expression see the same text as the internal getter.
			get => InputExpression;
			set
			{
				// The comparison reads Expression, which is InputExpression, so a value already
				// stored there returns before anything is raised.
				if (string.Equals(Expression, value, StringComparison.Ordinal))
				{
					return;
				}

				// The InputExpression setter already raises InputExpressionInternal, Expression
				// and InputExpression. A real change therefore raises Expression twice: once there
				// and once on the next line.
				InputExpression = value;
				Notify (PropertyChangedArgs.Expression);
			}
		}
		#endregion
		#region IBridelorCreatorZoneBase

		/// <summary>
		///     (IBridelorFolderItem)  Zone  hat als Parent immer eine Sequence
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public IBridelorFolderItem Parent
		{
			// Parent is a view of ParentSequence. Reading it returns the sequence typed as
			// IBridelorFolderItem, or null.
			get => ParentSequence;
			set
			{
				// Equality is checked against the current ParentSequence, so assigning the same
				// sequence again raises nothing.
				if (Equals(Parent, value))
				{
					return;
				}

				// Only a BridelorCreatorSequence is stored. Any other value, including null, leaves
				// ParentSequence as it was, but Parent is still raised.
				if (value is BridelorCreatorSequence sequence)
				{
					// A sequence value becomes the zone's ParentSequence, which the fully
					// qualified names and FeedbackStateFullyQualified read on their next access.
					ParentSequence = sequence;
				}
				else if (value == null)
				{
					// Null clears ParentSequence. Afterwards the fully qualified names fall back
					// to the bare names and FeedbackStateFullyQualified returns an empty string.
					ParentSequence = null;
				}

				// Only Parent is raised here. VirtualInputFullyQualified,
				// VirtualOutputFullyQualified, VariableName and FeedbackStateFullyQualified also
				// read ParentSequence but are not announced by this setter.
				Notify (PropertyChangedArgs.Parent);
			}
		}

		/// <summary>
		///     (bool) Aussage über gültigkeit der Zone
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public bool ConfigInvalid { get; private set; }
		#endregion

		#region IBridelorCreatorFolderItem

		/// <summary>
		///     (ParameterTwinCatType) gibt den valien SPS Typ des Analog Wertes
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public ParameterTwinCatType Type => ParameterTwinCatType.LREAL;
		#endregion

		#region Online variables der HMI als referenz
		#region HmiZoneAnalogVariable

		/// <summary>
		/// HMI reference to the analog value read from the PLC. It is runtime-only (JsonIgnore) and
		/// is compared with object.Equals before being stored.
		/// </summary>
		private ItemVariable hmiZoneAnalogVariable;

		/// <summary>
		///     (ItemVariable) wert der Analogen Eingabe aus der SPS
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public ItemVariable HmiZoneAnalogVariable
		{
			get => hmiZoneAnalogVariable;
			set
			{
				if (Equals(hmiZoneAnalogVariable, value))
				{
					return;
				}

				hmiZoneAnalogVariable = value;

				Notify (PropertyChangedArgs.HmiZoneAnalogVariable);
			}
		}
		#endregion

		#region HmiZoneSetpointParameterVariable

		/// <summary>
		/// HMI reference to the output setpoint from the PLC. It is runtime-only and not
		/// serialized.
		/// </summary>
		private ItemVariable hmiZoneSetpointParameterVariable;

		/// <summary>
		///     (ItemVariable) Sollwert der Analogen Ausgabe aus der SPS
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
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

				Notify (PropertyChangedArgs.HmiZoneSetpointParameterVariable);
			}
		}
		#endregion

		#region HmiZoneInputParameterVariable

		/// <summary>
		/// HMI reference to the input setpoint from the PLC. It is runtime-only and not serialized.
		/// </summary>
		private ItemVariable hmiZoneInputParameterVariable;

		/// <summary>
		///     (ItemVariable) Sollwert der Analogen Eingabe aus der SPS
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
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

				Notify (PropertyChangedArgs.HmiZoneInputParameterVariable);
			}
		}
		#endregion

		#region HmiZoneWindowPosParameterVariable

		/// <summary>
		/// HMI reference to the upper window size from the PLC. It is the runtime counterpart of
		/// the value configured in WindowPositiveParameter.
		/// </summary>
		private ItemVariable hmiZoneWindowPosParameterVariable;

		/// <summary>
		///     (ItemVariable) Positive Fenster größe der Analogen Eingabe aus der SPS
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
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

				Notify (PropertyChangedArgs.HmiZoneWindowPosParameterVariable);
			}
		}
		#endregion

		#region HmiZoneWindowNegParameterVariable

		/// <summary>
		/// HMI reference to the lower window size from the PLC. It is the runtime counterpart of
		/// the value configured in WindowNegativeParameter.
		/// </summary>
		private ItemVariable hmiZoneWindowNegParameterVariable;

		/// <summary>
		///     (ItemVariable) Negative Fenster größe der Analogen Eingabe aus der SPS
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public ItemVariable HmiZoneWindowNegParameterVariable
		{
			get => hmiZoneWindowNegParameterVariable;
			set
			{
				if (Equals(hmiZoneWindowNegParameterVariable, value))
				{
					return;
				}

				// Stored only when it differs by object.Equals from the current reference;
				// HmiZoneWindowNegParameterVariable is then the only name raised.
				hmiZoneWindowNegParameterVariable = value;

				Notify (PropertyChangedArgs.HmiZoneWindowNegParameterVariable);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
