/*
 * Holds the fixed English captions of the step editor as public static string properties, grouped
 * by step kind: jump, repeater, decision and cross sequence. Each group opens with a bare category
 * title followed by Name/Description pairs, and a [Display] attribute that names this class as its
 * ResourceType finds each text by the property's name, so a rename must be matched in the
 * attribute string.
 */
namespace Bridelor.Core.BridelorCreatorTypes.Steps
{
    /// <summary>
    /// Display texts of the step properties, read by the [Display] attributes of the step classes.
    /// </summary>
    public class StepResource
    {
        public static string Jump => "Jump";
        public static string JumpStep_Name => "Jump step";
        public static string JumpStep_Description => "Step the sequence jumps to.";
        public static string Repeater => "Repeater";
        public static string LoopingIterations_Name => "Iterations";
        public static string LoopingIterations_Description => "Number of times the steps are run.";
        public static string LoopingStep_Name => "Repeat from step";
        public static string LoopingStep_Description => "First step of the repeated steps.";
        public static string IterationsReset_Name => "Iterations reset";
        public static string IterationsReset_Description => "Parameter that resets the iteration counter.";
        public static string Decision => "Decision";
        public static string Path1_Name => "Path 1";
        public static string Path1_Description => "First step of path 1.";
        public static string Path2_Name => "Path 2";
        public static string Path2_Description => "First step of path 2.";
        public static string CrossSequence => "Cross sequence";
        public static string CrossSequenceInternals => "Cross sequence internals";
        /// <summary>
        /// The two ID entries carry only a short name and no description, unlike the other step
        /// properties.
        /// </summary>
        public static string CrossSequenceID_ShortName => "Cross sequence ID";
        public static string MasterCrossSequenceID_ShortName => "Master cross sequence ID";
        public static string MasterSetter_Name => "Master setter";
        public static string MasterSetter_Description => "Master setter step this slave waits for.";
    }
}
