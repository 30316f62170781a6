/*
 * Models an unconditional jump step with a single target step. Its constructor marks it through
 * the inherited IsAbsoluteJumpStep flag.
 */
using Newtonsoft.Json;
using Bridelor.Core.BridelorCreatorTypes.Steps;
using System.ComponentModel.DataAnnotations;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepJumpAbsolute : BridelorCreatorStepBase
    {
        #region private variables

        private BridelorCreatorStepBase absoluteJumpStep;

        #endregion

        public BridelorCreatorStepJumpAbsolute()
        {
            // The flag is set in the constructor, so every instance, including one created during
            // deserialization, is marked before its properties are filled.
            IsAbsoluteJumpStep = true;
        }

        #region public variables

        /// <summary>
        /// Unlike the conditional jump targets, this target is shown in the editor under the "Jump"
        /// group.
        /// </summary>
        [Display(ResourceType = typeof(StepResource), GroupName = "Jump", Name = "JumpStep_Name", Description = "JumpStep_Description")]
        public BridelorCreatorStepBase JumpStep
        {
            get
            {
                return absoluteJumpStep;
            }
            set
            {
                // Unchanged assignments raise nothing. No connection id is kept, so a null target
                // clears nothing else.
                if (!Equals(absoluteJumpStep, value))
                {
                    absoluteJumpStep = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep);
                    UpdateInfoText();
                }
            }
        }

        #endregion
    }
}
