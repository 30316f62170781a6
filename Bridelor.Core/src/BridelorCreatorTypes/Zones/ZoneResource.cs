/*
 * Provides the fixed English captions and help texts of the zone editor as public static string
 * properties; each getter returns a literal, so the texts do not change with the culture. The
 * entries run through the input side of a zone and then the output side. ZoneInput and ZoneOutput
 * are bare category titles, and the other settings come as Name and Description pairs. A [Display]
 * attribute that names this class as its ResourceType looks each text up by the property's name,
 * so a renamed property must be renamed in the attribute string as well.
 */
namespace Bridelor.Core.BridelorCreatorTypes.Zones
{
    /// <summary>
    /// Display texts of the zone properties, read by the [Display] attributes of the zone classes.
    /// </summary>
    public class ZoneResource
    {
        /// <summary>
        /// ZoneInput and ZoneOutput stand alone without a _Name/_Description pair, unlike every
        /// setting listed after them.
        /// </summary>
        public static string ZoneInput => "Zone input";
        public static string ZoneOutput => "Zone output";
        public static string VirtualInput_Name => "Virtual input";
        public static string VirtualInput_Description => "Name of the zone's input variable in the sequence's IO list.";
        public static string InputDescription_Name => "Input description";
        public static string InputDescription_Description => "Comment written to the declaration of the input variable.";
        public static string VirtualInputInverted_Name => "Input inverted";
        public static string VirtualInputInverted_Description => "The zone reacts to the inverted input signal.";
        /// <summary>
        /// The input delay is described two ways: as a value in milliseconds here, and as a
        /// parameter in InputDelayParameter.
        /// </summary>
        public static string VirtualInputDelay_Name => "Input delay";
        public static string VirtualInputDelay_Description => "Delay of the input signal in milliseconds.";
        public static string InputDelayParameter_Name => "Input delay parameter";
        public static string InputDelayParameter_Description => "Parameter that holds the delay of the input signal.";
        /// <summary>
        /// The declaration texts quote the IEC 61131-3 address forms %I* for inputs and %Q* for
        /// outputs, where the asterisk leaves the exact address unspecified in the declaration.
        /// </summary>
        public static string DeclarationAsHardwareInput_Name => "Declare as hardware input";
        public static string DeclarationAsHardwareInput_Description => "The input variable is declared with a hardware input address (%I*).";
        public static string DeclarationAsHardwareOutput_Name => "Declare as hardware output";
        public static string DeclarationAsHardwareOutput_Description => "The output variable is declared with a hardware output address (%Q*).";
        public static string GhostMode_Name => "Ghost mode";
        public static string GhostMode_Description => "The input can be replaced after the ghost mode delay.";
        public static string GhostModeDelay_Name => "Ghost mode delay";
        public static string GhostModeDelay_Description => "Delay after which ghost mode replaces the input.";
        public static string InputMode_Name => "Input mode";
        public static string InputMode_Description => "How the input is evaluated: digital, analog value, analog parameter, parameter list or parameter input.";
        public static string InputAnalogSetpoint_Name => "Analog setpoint";
        public static string InputAnalogSetpoint_Description => "Setpoint the analog input is compared with.";
        public static string InputAnalogSetpointParameter_Name => "Analog setpoint parameter";
        public static string InputAnalogSetpointParameter_Description => "Parameter that holds the setpoint the analog input is compared with.";
        public static string InputParameter_Name => "Input parameter";
        public static string InputParameter_Description => "Parameter used as the zone's input.";
        public static string InputParameterList_Name => "Input parameter list";
        public static string InputParameterList_Description => "Parameter list that gives the input value per step.";
        /// <summary>
        /// ShowInputParameterList and ShowOutputParameterList have descriptions that only restate
        /// their names.
        /// </summary>
        public static string ShowInputParameterList_Name => "Show input parameter list";
        public static string ShowInputParameterList_Description => "Shows the input parameter list.";
        public static string InputAnalogFunction_Name => "Analog function";
        public static string InputAnalogFunction_Description => "Comparison of the analog input with its setpoint.";
        /// <summary>
        /// These window texts say "window function" for the zone's analog comparison, while
        /// CreatorTypesCommonResource holds like-named Cmz entries that say "window mode".
        /// </summary>
        public static string WindowPositiveParameter_Name => "Window positive parameter";
        public static string WindowPositiveParameter_Description => "Parameter that holds the positive tolerance of the window function.";
        public static string WindowNegativeParameter_Name => "Window negative parameter";
        public static string WindowNegativeParameter_Description => "Parameter that holds the negative tolerance of the window function.";
        public static string VirtualOutput_Name => "Virtual output";
        public static string VirtualOutput_Description => "Name of the zone's output variable in the sequence's IO list.";
        public static string OutputDescription_Name => "Output description";
        public static string OutputDescription_Description => "Comment written to the declaration of the output variable.";
        public static string OutputGroup_Name => "Output group";
        public static string OutputGroup_Description => "Group whose common output variable the zone writes.";
        /// <summary>
        /// InputMode_Description lists five modes while OutputMode_Description lists four, leaving
        /// out parameter input.
        /// </summary>
        public static string OutputMode_Name => "Output mode";
        public static string OutputMode_Description => "How the output is written: digital, analog value, analog parameter or parameter list.";
        public static string OutputAnalogValue_Name => "Analog output value";
        public static string OutputAnalogValue_Description => "Value written to the analog output.";
        public static string OutputAnalogSetpointParameter_Name => "Analog output parameter";
        public static string OutputAnalogSetpointParameter_Description => "Parameter that holds the value written to the analog output.";
        public static string OutputParameterList_Name => "Output parameter list";
        public static string OutputParameterList_Description => "Parameter list that gives the output value per step.";
        public static string ShowOutputParameterList_Name => "Show output parameter list";
        public static string ShowOutputParameterList_Description => "Shows the output parameter list.";
        public static string OutputDistribution_Name => "Output distribution";
        public static string OutputDistribution_Description => "Parameter that distributes the output.";
        public static string OutputDistributionStored_Name => "Output distribution stored";
        public static string OutputDistributionStored_Description => "The output distribution is stored.";
        public static string ZoneInOutKeepAlive_Name => "Keep alive";
        public static string ZoneInOutKeepAlive_Description => "The output stays set after the step.";
        public static string ZoneMemParent_Name => "Memory parent zone";
        public static string ZoneMemParent_Description => "Zone whose output this memory zone sets or resets.";
    }
}
