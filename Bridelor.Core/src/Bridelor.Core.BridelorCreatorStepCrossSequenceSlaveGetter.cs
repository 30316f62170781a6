/*
 * Links a slave-side step to a master setter step held by object reference, and copies that
 * master's CrossSequenceID into MasterCrossSequenceID whenever the link changes. Its own
 * CrossSequenceID pairs it with a slave setter in the same parent sequence. A change of
 * MasterSetter refreshes info text on several steps so their displayed text follows the new link:
 * the master setters and master getters among the other steps across the plant, the linked master
 * and its getter, the paired slave setter, and finally this step.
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
    public class BridelorCreatorStepCrossSequenceSlaveGetter : BridelorCreatorStepWithSystemZone, IBridelorCreatorStepCrossSequence, INotifyPropertyChanged
    {
        private BridelorCreatorStepBase? masterStep;
        private Guid crossSequenceID;
        private Guid masterCrossSequenceID;
        #region Properties
        #region Step-Specific Properties
        [Browsable(true)]
        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource), AutoGenerateField = true, GroupName = "CrossSequenceInternals", ShortName = "CrossSequenceID_ShortName")]
        public Guid CrossSequenceID { get => crossSequenceID; set { if (crossSequenceID == value) return; crossSequenceID = value; RaisePropertyChanged(PropertyChangedEvents.CrossSequenceID); } }
        [Browsable(true)]
        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource), AutoGenerateField = true, GroupName = "CrossSequenceInternals", ShortName = "MasterCrossSequenceID_ShortName")]
        public Guid MasterCrossSequenceID { get => masterCrossSequenceID; set { if (masterCrossSequenceID == value) return; masterCrossSequenceID = value; RaisePropertyChanged(PropertyChangedEvents.MasterCrossSequenceID); } }

        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource),
            GroupName = "CrossSequence",
            Name = "MasterSetter_Name",
            Description = "MasterSetter_Description")]
        public BridelorCreatorStepBase? MasterSetter
        {
            get => masterStep;
            set
            {
                // Assigning the same step again returns here, so no notification and no refresh
                // cascade runs.
                if (Equals(masterStep, value)) return;
                masterStep = value;
                RaisePropertyChanged(PropertyChangedEvents.MasterSetter);
                if (masterStep != null)
                    if (masterStep is BridelorCreatorStepCrossSequenceMasterSetter master)
                    {
                        // A master that is not yet placed in a sequence returns here. This leaves
                        // MasterCrossSequenceID and every info text unchanged, including this
                        // step's own.
                        if (master.ParentSequence == null) return;
                        MasterCrossSequenceID = master.CrossSequenceID;
                        // Exceptions from any refresh in this block are swallowed, so a failing
                        // info-text update cannot block or undo the new assignment, which is
                        // already stored.
                        try
                        {
                            foreach (BridelorCreatorStepCrossSequenceMasterSetter s in AllOtherStepsFromEntirePlant.OfType<BridelorCreatorStepCrossSequenceMasterSetter>())
                                s.UpdateInfoText();
                            foreach (BridelorCreatorStepCrossSequenceMasterGetter s in AllOtherStepsFromEntirePlant.OfType<BridelorCreatorStepCrossSequenceMasterGetter>())
                                s.UpdateInfoText();
                            master.UpdateInfoText();
                            master.GetMasterGetterStep()?.UpdateInfoText();
                            GetSlaveSetterStep()?.UpdateInfoText();
                        }
                        catch { }
                    }
                // Clearing the link resets MasterCrossSequenceID to Guid.Empty and refreshes the
                // same steps as above, minus the old master and its getter, whose reference is
                // already gone. This branch has no exception guard.
                if (masterStep == null)
                {
                    MasterCrossSequenceID = Guid.Empty;
                    foreach (BridelorCreatorStepCrossSequenceMasterSetter s in AllOtherStepsFromEntirePlant.OfType<BridelorCreatorStepCrossSequenceMasterSetter>())
                        s.UpdateInfoText();
                    foreach (BridelorCreatorStepCrossSequenceMasterGetter s in AllOtherStepsFromEntirePlant.OfType<BridelorCreatorStepCrossSequenceMasterGetter>())
                        s.UpdateInfoText();
                    GetSlaveSetterStep()?.UpdateInfoText();
                }
                UpdateInfoText();
            }
        }
        #endregion

        #endregion
        #region Methods
        public BridelorCreatorStepCrossSequenceSlaveSetter? GetSlaveSetterStep()
        {
            if (ParentSequence is null) return null;
            return ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceSlaveSetter>().Where<BridelorCreatorStepCrossSequenceSlaveSetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
        }
        /// <summary>
        /// The direct cast requires MasterSetter to hold a master setter step and throws
        /// InvalidCastException for any other step type; a null link gives null.
        /// </summary>
        public BridelorCreatorStepCrossSequenceMasterSetter? GetMasterSetterStep()
        {
            if (MasterSetter == null) return null;
            return (BridelorCreatorStepCrossSequenceMasterSetter)MasterSetter;
        }
        public BridelorCreatorStepCrossSequenceSlaveGetter() { }
        #endregion
    }
}
