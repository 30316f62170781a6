/*
 * Marks the master-side read point of a cross-sequence link. The step carries a CrossSequenceID
 * and uses it to find the matching master setter in its own parent sequence. It also scans that
 * sequence's zones for the one it assigns as the master-setter target. Both lookups read
 * ParentSequence, so they depend on the step having been placed in a sequence first.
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
    public class BridelorCreatorStepCrossSequenceMasterGetter : BridelorCreatorStepWithSystemZone, IBridelorCreatorStepCrossSequence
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
        [Browsable(false)]
        public BridelorCreatorZoneBase? GetAssignedZone()
        {
            // Each zone's ZoneValueIndex selects this step's value for that zone. The first zone
            // whose value equals the master-setter assignment is returned, and any later matches
            // are ignored.
            foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
            {
                if (ZoneValues[zone.ZoneValueIndex] == (ushort)Zone.Assignment.CrossSequenceMasterSetterAssignment)
                    return zone;
            }
            return null;
        }
        public BridelorCreatorStepCrossSequenceMasterGetter() { }
        public BridelorCreatorStepCrossSequenceMasterSetter? GetMasterSetterStep()
        {
            if (ParentSequence is null) return null;
            return ParentSequence.Steps.OfType<BridelorCreatorStepCrossSequenceMasterSetter>().Where<BridelorCreatorStepCrossSequenceMasterSetter>(s => s.CrossSequenceID == CrossSequenceID).SingleOrDefault();
        }
        #endregion
    }
}
