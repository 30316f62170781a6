/*
 * Each constant's value is its own identifier through nameof, so JumpStep3 holds "JumpStep3".
 * Renaming a constant therefore also changes its string, and any code that compares against the
 * old text stops matching.
 */
namespace Bridelor.Core
{
    /// <summary>
    /// Shared constants of the core library.
    /// </summary>
    public static class BridelorCoreConstants
    {
        /// <summary>
        /// Property names raised by the jump and repeater steps.
        /// </summary>
        public static class Field
        {
            /// <summary>
            /// There are six jump slots; the first has no numeric suffix, and the rest run from 2
            /// to 6.
            /// </summary>
            public const string JumpStep = nameof(JumpStep);
            public const string JumpStep2 = nameof(JumpStep2);
            public const string JumpStep3 = nameof(JumpStep3);
            public const string JumpStep4 = nameof(JumpStep4);
            public const string JumpStep5 = nameof(JumpStep5);
            public const string JumpStep6 = nameof(JumpStep6);
            /// <summary>
            /// These ids are numbered 1 to 6 and pair with the six jump slots, so id 1 belongs to
            /// JumpStep.
            /// </summary>
            public const string JumpStepConnectionId1 = nameof(JumpStepConnectionId1);
            public const string JumpStepConnectionId2 = nameof(JumpStepConnectionId2);
            public const string JumpStepConnectionId3 = nameof(JumpStepConnectionId3);
            public const string JumpStepConnectionId4 = nameof(JumpStepConnectionId4);
            public const string JumpStepConnectionId5 = nameof(JumpStepConnectionId5);
            public const string JumpStepConnectionId6 = nameof(JumpStepConnectionId6);
            public const string ConditionalJumpGroupMainStep = nameof(ConditionalJumpGroupMainStep);
            public const string IsConditionalJumpGroup = nameof(IsConditionalJumpGroup);
            /// <summary>
            /// These three names belong to the repeater step, and the ones above belong to the jump
            /// step.
            /// </summary>
            public const string LoopingStep = nameof(LoopingStep);
            public const string LoopingIterations = nameof(LoopingIterations);
            public const string IterationsReset = nameof(IterationsReset);
        }
    }
}
