namespace Bridelor.Core
{
    /// <summary>
    /// PLC code generation for the basic library 3.02. This version carries only its error
    /// reporting; the 3.02 code-block generator is not part of it, and its entry points say so
    /// through the generator's error output.
    /// </summary>
    public static class BridelorPlcCodeGenerator302
    {
        private const string m_notInThisVersion = "{0}: the 3.02 code-block generator is not part of this version; sequence '{1}' is left without it.";

        /// <summary>
        /// Writes a generator error to the error output; a given exception adds its message.
        /// </summary>
        public static void GenerateErrorMessage(string message, System.Exception ex)
        {
            BridelorPlcCodeGeneratorEvents.WriteErrorText(ex == null ? message : message + " " + ex.Message);
        }

        public static void CreateDefaultVariableDefinitions(BridelorCreatorSequence seq)
        {
            BridelorPlcCodeGeneratorEvents.WriteErrorText(string.Format(m_notInThisVersion, nameof(CreateDefaultVariableDefinitions), seq.Name));
        }

        public static void GeneratePlcCodeBlock(BridelorCreatorGenerationSettings settings, BridelorCreatorSequence seq)
        {
            BridelorPlcCodeGeneratorEvents.WriteErrorText(string.Format(m_notInThisVersion, nameof(GeneratePlcCodeBlock), seq.Name));
        }
    }
}
