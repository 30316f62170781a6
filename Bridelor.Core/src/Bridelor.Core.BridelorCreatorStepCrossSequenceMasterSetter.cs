using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Bridelor.Core.BridelorCreator;

namespace Bridelor.Core
{
    /// <summary>
    /// Master side of a cross-sequence hand-off: sets the global variable CrossSequenceVariable that
    /// slave getters in other sequences wait for, and pairs with the master getter of its own
    /// sequence through a shared CrossSequenceID.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepCrossSequenceMasterSetter : BridelorCreatorStepWithSystemZone, IBridelorCreatorStepCrossSequence
    {
        private Guid crossSequenceID;
        private string crossSequenceName;
        private string crossSequenceVariable;
        #region Properties
        #region Step-Specific Properties
        [Browsable(true)]
        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource), AutoGenerateField = true, GroupName = "CrossSequenceInternals", ShortName = "CrossSequenceID_ShortName")]
        public Guid CrossSequenceID { get => crossSequenceID; set { if (crossSequenceID == value) return; crossSequenceID = value; RaisePropertyChanged(PropertyChangedEvents.CrossSequenceID); } }

        /// <summary>
        /// Name of the hand-off, made unique with a random part when the step is created.
        /// </summary>
        public string CrossSequenceName { get => crossSequenceName; set { if (string.Equals(crossSequenceName, value, StringComparison.Ordinal)) return; crossSequenceName = value; RaisePropertyChanged(nameof(CrossSequenceName)); } }

        /// <summary>
        /// Global boolean (in GVL_Global) through which the master hands off to its slaves.
        /// </summary>
        public string CrossSequenceVariable { get => crossSequenceVariable; set { if (string.Equals(crossSequenceVariable, value, StringComparison.Ordinal)) return; crossSequenceVariable = value; RaisePropertyChanged(nameof(CrossSequenceVariable)); } }
        #endregion

        #endregion
        #region Methods
        public BridelorCreatorStepCrossSequenceMasterSetter() { }
        /// <summary>
        /// Finds the master getter in the same sequence with this step's CrossSequenceID; throws if
        /// more than one matches.
        /// </summary>
        public BridelorCreatorStepCrossSequenceMasterGetter? GetMasterGetterStep()
        {
            if (ParentSequence is null) return null;
            return ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceMasterGetter>().Where<BridelorCreatorStepCrossSequenceMasterGetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
        }
        #endregion
    }
}
