/*
 * A branching step whose two operand sets are read from this step's per-zone values. Its two
 * targets, Path1 and Path2, are other steps held by reference. The zone lists and operand flags
 * are computed afresh from ParentSequence.Zones on each read and are excluded from JSON, so they
 * always reflect the current ZoneValues. Changing either target raises its change notification and
 * then refreshes the step's info text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Bridelor.Core.BridelorCreator;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepDecision : BridelorCreatorStepWithSystemZone
    {
        private BridelorCreatorStepBase? primaryPath;
        private BridelorCreatorStepBase? secondaryPath;
        private Guid decisionID;
        #region Properties
        #region Step-Specific Properties

        /// <summary>
        /// This property has no JsonIgnore, so it is serialized with the step while staying hidden
        /// from property browsing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Guid DecisionID { get => decisionID; set { if (decisionID == value) return; decisionID = value; RaisePropertyChanged(PropertyChangedEvents.DecisionID); } }

        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public List<BridelorCreatorZoneBase> ZonesPath1 { get
            {
                // Example: zone A has ZoneValueIndex 2 and ZoneValues[2] equals DecisionOperand,
                // while zone B's value is DecisionOperand2. Then A appears here and B appears only
                // in ZonesPath2. Each zone holds one value, so no zone is in both lists.
                List<BridelorCreatorZoneBase> zonesOfStep = new List<BridelorCreatorZoneBase>();
                // Without a parent sequence there are no zones, so a new empty list is returned
                // rather than null.
                if (ParentSequence is null) return zonesOfStep;
                foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                {
                    if (ZoneValues[zone.ZoneValueIndex] == (ushort)Zone.Process.DecisionOperand)
                        zonesOfStep.Add(zone);
                }
                return zonesOfStep;
            } 
        }
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public List<BridelorCreatorZoneBase> ZonesPath2
        {
            get
            {
                List<BridelorCreatorZoneBase> zonesOfStep = new List<BridelorCreatorZoneBase>();
                if (ParentSequence is null) return zonesOfStep;
                foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                {
                    if (ZoneValues[zone.ZoneValueIndex] == (ushort)Zone.Process.DecisionOperand2)
                        zonesOfStep.Add(zone);
                }
                return zonesOfStep;
            }
        }
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool HasPath1Operands { get
            {
                // Stops at the first operand zone instead of building the list that ZonesPath1
                // would; without a sequence it reports false.
                if (ParentSequence is null) return false;
                foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                {
                    if (ZoneValues[zone.ZoneValueIndex] == (ushort)Zone.Process.DecisionOperand)
                        return true;
                }
                return false;
            }
        }
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool HasPath2Operands
        {
            get
            {
                if (ParentSequence is null) return false;
                foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                {
                    if (ZoneValues[zone.ZoneValueIndex] == (ushort)Zone.Process.DecisionOperand2)
                        return true;
                }
                return false;
            }
        }

        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource),
            GroupName = "Decision",
            Name = "Path1_Name",
            Description = "Path1_Description")]
        [System.ComponentModel.Browsable(false)]
        public BridelorCreatorStepBase? Path1
        {
            get => primaryPath;
            set
            {
                // Static Equals treats two nulls as equal and otherwise uses the target's Equals.
                // Reassigning the same step therefore skips both the notification and the
                // info-text refresh.
                if (Equals(primaryPath, value)) return;
                primaryPath = value;
                RaisePropertyChanged(PropertyChangedEvents.Path1);
                UpdateInfoText();
            }
        }

        [Display(ResourceType = typeof(BridelorCreatorTypes.Steps.StepResource),
            GroupName = "Decision",
            Name = "Path2_Name",
            Description = "Path2_Description")]
        [System.ComponentModel.Browsable(false)]
        public BridelorCreatorStepBase? Path2
        {
            get => secondaryPath;
            set
            {
                if (Equals(secondaryPath, value)) return;
                secondaryPath = value;
                RaisePropertyChanged(PropertyChangedEvents.Path2);
                UpdateInfoText();
            }
        }
        #endregion

        #endregion
    }
}
