/*
 * Supplies fixed English texts as public static string properties, one expression-bodied getter
 * per text, so every read returns the same literal and nothing depends on the current culture. A
 * [Display] attribute that sets this class as its ResourceType resolves each text by the
 * property's name, so renaming a property means changing the attribute's string as well.
 */
namespace Bridelor.Core.BridelorCreatorTypes
{
    /// <summary>
    /// Display texts shared by the creator types (hardware zones, CMZ entries), read by their
    /// [Display] attributes.
    /// </summary>
    public class CreatorTypesCommonResource
    {
        /// <summary>
        /// The two category titles have no _Name/_Description suffix; CategoryHmiDisplayText
        /// returns the same words as HmiDisplayText_Name, so the two differ only by property name.
        /// </summary>
        public static string CategoryHmiSettings => "HMI settings";
        public static string CategoryHmiDisplayText => "HMI display text";
        public static string HmiDisplayText_Name => "HMI display text";
        public static string HmiDisplayText_Description => "Text shown on the HMI.";
        public static string ShowSafetyFunctionKeySwitch_Name => "Show safety function key switch";
        public static string ShowSafetyFunctionKeySwitch_Description => "The safety function key switch is shown and can be used in the operating modes.";
        public static string HmiText_DisplayName => "HMI text";
        public static string HmiText_Description => "Text shown on the HMI, independent of the language.";
        public static string Inverted_ShortDisplayName => "Inverted";
        public static string Inverted_Description => "The fault message is active when the input signal is low instead of high.";
        /// <summary>
        /// The Cmz entries describe a fault value compared with a parameter; the two window
        /// parameters below hold the positive and negative tolerance of that comparison.
        /// </summary>
        public static string CmzParameter_Name => "Parameter";
        public static string CmzParameter_Description => "Parameter the fault value is compared with.";
        public static string CmzParameterMode_Name => "Parameter mode";
        public static string CmzParameterMode_Description => "Comparison of the fault value with the parameter.";
        public static string CmzParameterInput_Name => "Parameter input";
        public static string CmzParameterInput_Description => "Parameter used as the fault input.";
        public static string CmzWindowPositiveParameter_Name => "Window positive parameter";
        public static string CmzWindowPositiveParameter_Description => "Parameter that holds the positive tolerance of the window mode.";
        public static string CmzWindowNegativeParameter_Name => "Window negative parameter";
        public static string CmzWindowNegativeParameter_Description => "Parameter that holds the negative tolerance of the window mode.";
    }
}
