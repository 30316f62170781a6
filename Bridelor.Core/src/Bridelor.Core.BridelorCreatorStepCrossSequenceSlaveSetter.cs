/*
 * Writes the slave side of a cross-sequence link and resolves the rest of the chain from it. Each
 * lookup first finds the slave getter in the same parent sequence that shares this
 * CrossSequenceID. It then follows that getter's MasterSetter reference to the master setter, and
 * from there to the master getter.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using Bridelor.Core.BridelorCreator;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepCrossSequenceSlaveSetter : BridelorCreatorStepWithSystemZone, IBridelorCreatorStepCrossSequence
    {
        private Guid crossSequenceID;
        #region Properties
        #region Step-Specific Properties
        [Browsable(true)]
        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource), AutoGenerateField = true, GroupName = "CrossSequenceInternals", ShortName = "CrossSequenceID_ShortName")]
        public Guid CrossSequenceID { get => crossSequenceID; set { if (crossSequenceID == value) return; crossSequenceID = value; RaisePropertyChanged(PropertyChangedEvents.CrossSequenceID); } }
        #endregion

        #endregion
        #region Methods
        public BridelorCreatorStepCrossSequenceSlaveGetter? GetSlaveGetterStep()
        {
            if (ParentSequence is null) return null;
            // SingleOrDefault gives null when no getter matches and throws
            // InvalidOperationException when two or more share the ID. These lookups therefore
            // require each ID to occur at most once per sequence.
            return ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceSlaveGetter>().Where<BridelorCreatorStepCrossSequenceSlaveGetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
        }
        public BridelorCreatorStepCrossSequenceMasterSetter? GetMasterSetterStep()
        {
            if (ParentSequence is null) return null;
            var getterStep = ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceSlaveGetter>().Where<BridelorCreatorStepCrossSequenceSlaveGetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
            if (getterStep is null || getterStep.MasterSetter is null) return null;
            // This is the same cast as the slave getter's own GetMasterSetterStep, so a
            // MasterSetter of another step type throws here.
            return (BridelorCreatorStepCrossSequenceMasterSetter)getterStep.MasterSetter;
        }
        public BridelorCreatorStepCrossSequenceMasterGetter? GetMasterGetterStep()
        {
            if (ParentSequence is null) return null;
            var getterStep = ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceSlaveGetter>().Where<BridelorCreatorStepCrossSequenceSlaveGetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
            if (getterStep is null || getterStep.MasterSetter is null) return null;
            // Unlike GetMasterSetterStep, this uses a pattern match, so a link to a non-master
            // step yields null instead of an exception.
            if (getterStep.MasterSetter is BridelorCreatorStepCrossSequenceMasterSetter setter)
                return setter.GetMasterGetterStep();

            return null;
        }
        #endregion
    }
}
