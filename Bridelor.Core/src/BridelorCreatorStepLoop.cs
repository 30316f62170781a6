/*
 * Models a repeat step that loops back from itself to an earlier step, LoopingStep, for
 * LoopingIterations passes. IterationsReset holds a parameter. GetAllRepeatingSteps reads
 * ParentSequence.Steps by position, using the step IDs as one-based positions. ZonesCancel and
 * HasZonesCancel pick zones from the parent sequence whose entry in this step's ZoneValues is 14.
 */
using Newtonsoft.Json;
using Bridelor.Core.BridelorCreatorTypes.Steps;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepLoop : BridelorCreatorStepWithSystemZone
    {
        #region Private variables
        /// <summary>
        /// The initializer and the DefaultValue(2) attribute below should stay equal, so a new step
        /// and a PropertyGrid reset agree on the default.
        /// </summary>
        int loopingIterations = 2;
        private BridelorCreatorStepBase _loopingStep;
        private BridelorCreatorParameter iterationsReset;
        #endregion

        #region Public variables
        [Display(ResourceType = typeof(StepResource), GroupName = "Repeater", Name = "LoopingIterations_Name", Description = "LoopingIterations_Description")]
        [DefaultValue(2)]
        public int LoopingIterations
        {
            get
            {
                return loopingIterations;
            }
            set
            {
                if (loopingIterations == value)
                {
                    return;
                }
                // The value is stored without a range check, so zero or negative counts are
                // accepted here.
                loopingIterations = value;
                OnPropertyChanged(BridelorCoreConstants.Field.LoopingIterations);
                this.UpdateInfoText();
            }
        }

        [Display(ResourceType = typeof(StepResource), GroupName = "Repeater", Name = "LoopingStep_Name", Description = "LoopingStep_Description")]
        [Browsable(false)]
        public BridelorCreatorStepBase LoopingStep
        {
            get
            {
                return _loopingStep;
            }
            set
            {
                if (!Equals(_loopingStep, value))
                {
                    _loopingStep = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.LoopingStep);
                    this.UpdateInfoText();
                }
            }
        }

        /// <summary>
        /// Unlike the other two properties, changing this parameter does not call UpdateInfoText.
        /// </summary>
        [Display(ResourceType = typeof(StepResource), GroupName = "Repeater", Name = "IterationsReset_Name", Description = "IterationsReset_Description")]
        public BridelorCreatorParameter IterationsReset
        {
            get
            {
                return iterationsReset;
            }
            set
            {
                if (!Equals(iterationsReset, value))
                {
                    iterationsReset = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.IterationsReset);
                }
            }
        }
        #endregion

        [Browsable(false)]
        public List<BridelorCreatorStepBase> GetAllRepeatingSteps()
        {
            // Null is returned, not an empty list, when there is no parent, no steps or no
            // LoopingStep.
            if (ParentSequence != null)
            {

                if ((ParentSequence.Steps.Count > 0) && (LoopingStep != null))
                {
                    // The list is created lazily. If LoopingStep.ID is not below this step's ID,
                    // the loop never runs and null is returned.
                    List<BridelorCreatorStepBase> listStepsRepeat = null;
                    // Example: LoopingStep.ID = 3 and ID = 6 give i = 2, 3, 4, which are the steps
                    // with IDs 3 to 5. The result includes the looping step itself but not this
                    // step.
                    for (int i = (int)(LoopingStep.ID - 1); i < ID - 1; i++)
                    {
                        if (listStepsRepeat == null)
                        {
                            listStepsRepeat = new List<BridelorCreatorStepBase>();
                        }
                        listStepsRepeat.Add(ParentSequence.Steps[i]);
                    }
                    return listStepsRepeat;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Rebuilt on every read and ignored by JSON. It keeps zones whose ZoneValues entry at
        /// ZoneValueIndex is 14, in sequence order.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesCancel
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 14))
                        {
                            ListZones.Add(zone);
                        }
                    }
                    return ListZones;
                }
                return new List<BridelorCreatorZoneBase>();
            }
        }

        /// <summary>
        /// Applies the same test for 14 as ZonesCancel but returns at the first match without
        /// building a list. Both must change together to stay consistent.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesCancel
        {
            get
            {
                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 14))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
        }
    }
}
