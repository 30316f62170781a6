/*
 * Models a conditional jump step that holds up to six target steps, each paired with a connection
 * id string, plus a group flag and a main step reference. Every setter stores the new value first
 * and then raises OnPropertyChanged, so handlers read the updated state. The six target setters
 * also call UpdateInfoText. When a target is set to null, its setter clears the matching
 * connection id through that id's own setter, which raises a second notification. The ZonesJump
 * lists are rebuilt on every read: they scan ParentSequence.Zones and keep each zone whose entry
 * in this step's ZoneValues, found at zone.ZoneValueIndex, equals a fixed number for that list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// With IsReference, Newtonsoft writes $id/$ref markers. A target step held here and also
    /// elsewhere in the sequence is written once and read back as the same object rather than as a
    /// second instance.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStepJump : BridelorCreatorStepBase
    {
        #region private variables

        /// <summary>
        /// These six fields back JumpStep through JumpStep6. Slot n is paired with
        /// jumpStepConnectionIdn, and that pairing is enforced only by the null-clearing in each
        /// JumpStep setter.
        /// </summary>
        private BridelorCreatorStepBase conditionalJumpStep;
        private BridelorCreatorStepBase conditionalJumpStep2;
        private BridelorCreatorStepBase conditionalJumpStep3;
        private BridelorCreatorStepBase conditionalJumpStep4;
        private BridelorCreatorStepBase conditionalJumpStep5;
        private BridelorCreatorStepBase conditionalJumpStep6;
        private string conditionalJumpVariable;

        /// <summary>
        /// The connection ids are plain strings that nothing here checks against the step in the
        /// matching slot. Assigning a new target does not change its id; only assigning null
        /// empties it.
        /// </summary>
        private string jumpStepConnectionId1;
        private string jumpStepConnectionId2;
        private string jumpStepConnectionId3;
        private string jumpStepConnectionId4;
        private string jumpStepConnectionId5;
        private string jumpStepConnectionId6;

        /// <summary>
        /// The group flag and the main step are set independently of the six jump slots and of each
        /// other; no setter here keeps them consistent.
        /// </summary>
        private bool isConditionalJumpGroup;
        private BridelorCreatorStepBase conditionalJumpGroupMainStep;

        #endregion

        #region public variables

        /// <summary>
        /// Browsable(false) hides the target from a PropertyGrid, so it is set from code rather
        /// than edited there.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep
        {
            get
            {
                return conditionalJumpStep;
            }
            set
            {
                // The static Equals accepts null on either side. Assigning the instance already
                // held does nothing: no notification, no info text refresh, and no clearing of the
                // id.
                if (!Equals(conditionalJumpStep, value))
                {
                    conditionalJumpStep = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep);
                    // The info text is refreshed after the field is stored, so it describes the
                    // new target.
                    UpdateInfoText();
                    if (value == null)
                    {
                        // The id is set to an empty string, not null. If the id was null,
                        // string.Equals(null, "", Ordinal) is false, so the id setter still stores
                        // "" and raises JumpStepConnectionId1 changed.
                        JumpStepConnectionId1 = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// JumpStep2 through JumpStep6 follow the same steps as JumpStep, each using its own field,
        /// its own Field constant and its own connection id (2 through 6).
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep2
        {
            get
            {
                return conditionalJumpStep2;
            }
            set
            {
                if (!Equals(conditionalJumpStep2, value))
                {
                    conditionalJumpStep2 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep2);
                    UpdateInfoText();
                    if (value == null)
                    {
                        JumpStepConnectionId2 = string.Empty;
                    }
                }
            }
        }

        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep3
        {
            get
            {
                return conditionalJumpStep3;
            }
            set
            {
                if (!Equals(conditionalJumpStep3, value))
                {
                    conditionalJumpStep3 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep3);
                    UpdateInfoText();
                    if (value == null)
                    {
                        JumpStepConnectionId3 = string.Empty;
                    }
                }
            }
        }

        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep4
        {
            get
            {
                return conditionalJumpStep4;
            }
            set
            {
                if (!Equals(conditionalJumpStep4, value))
                {
                    conditionalJumpStep4 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep4);
                    UpdateInfoText();
                    if (value == null)
                    {
                        JumpStepConnectionId4 = string.Empty;
                    }
                }
            }
        }

        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep5
        {
            get
            {
                return conditionalJumpStep5;
            }
            set
            {
                if (!Equals(conditionalJumpStep5, value))
                {
                    conditionalJumpStep5 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep5);
                    UpdateInfoText();
                    if (value == null)
                    {
                        JumpStepConnectionId5 = string.Empty;
                    }
                }
            }
        }

        [Browsable(false)]
        public BridelorCreatorStepBase JumpStep6
        {
            get
            {
                return conditionalJumpStep6;
            }
            set
            {
                if (!Equals(conditionalJumpStep6, value))
                {
                    conditionalJumpStep6 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStep6);
                    UpdateInfoText();
                    if (value == null)
                    {
                        JumpStepConnectionId6 = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// The id setters compare ordinally, so "A" replacing "a" counts as a change and raises a
        /// notification. Unlike the target setters, they do not call UpdateInfoText.
        /// </summary>
        [Browsable(false)]
        public string JumpStepConnectionId1
        {
            get
            {
                return jumpStepConnectionId1;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId1, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId1 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId1);
                }
            }
        }

        [Browsable(false)]
        public string JumpStepConnectionId2
        {
            get
            {
                return jumpStepConnectionId2;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId2, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId2 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId2);
                }
            }
        }

        [Browsable(false)]
        public string JumpStepConnectionId3
        {
            get
            {
                return jumpStepConnectionId3;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId3, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId3 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId3);
                }
            }
        }

        [Browsable(false)]
        public string JumpStepConnectionId4
        {
            get
            {
                return jumpStepConnectionId4;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId4, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId4 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId4);
                }
            }
        }

        [Browsable(false)]
        public string JumpStepConnectionId5
        {
            get
            {
                return jumpStepConnectionId5;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId5, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId5 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId5);
                }
            }
        }

        /// <summary>
        /// The sixth id completes the set of six. Each id is cleared only by its own JumpStep
        /// setter, so changing one slot never touches the ids of the others.
        /// </summary>
        [Browsable(false)]
        public string JumpStepConnectionId6
        {
            get
            {
                return jumpStepConnectionId6;
            }
            set
            {
                if (!string.Equals(jumpStepConnectionId6, value, StringComparison.Ordinal))
                {
                    jumpStepConnectionId6 = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.JumpStepConnectionId6);
                }
            }
        }
        /// <summary>
        /// JsonIgnore keeps this derived list out of saved data. Example: zones with ZoneValueIndex
        /// 0, 1 and 2, and ZoneValues [13, 5, 21], yield the first and third zones, in sequence
        /// order.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump
        {
            get
            {
                // A new list is built on every get, so changes a caller makes to the returned list
                // are not kept on the step.
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                // With no parent sequence there are no zones to scan, and an empty list is
                // returned instead of null.
                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        // This list is the only one that accepts two values. Because ZonesJump2
                        // through ZonesJump6 each match one value from 22 to 26, a zone can appear
                        // in at most one of the six lists.
                        if ((ZoneValues[zone.ZoneValueIndex] == 13) || (ZoneValues[zone.ZoneValueIndex] == 21))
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
        /// Builds the full ZonesJump list and reports whether it has any entries. It is false when
        /// there is no parent sequence or when no zone's entry is 13 or 21.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Same scan as ZonesJump, but it keeps only zones whose entry is 22.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump2
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 22))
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
        /// The null check here repeats the one inside ZonesJump2, and both paths return false
        /// without a parent. The same pattern holds for HasZonesJump3 through HasZonesJump6.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump2
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump2.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps zones whose entry is 23.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump3
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 23))
                        {
                            ListZones.Add(zone);
                        }
                    }
                    return ListZones;
                }
                return new List<BridelorCreatorZoneBase>();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump3
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump3.Any();
                }
                return false;
            }
        }


        /// <summary>
        /// Keeps zones whose entry is 24.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump4
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 24))
                        {
                            ListZones.Add(zone);
                        }
                    }
                    return ListZones;
                }
                return new List<BridelorCreatorZoneBase>();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump4
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump4.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps zones whose entry is 25.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump5
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 25))
                        {
                            ListZones.Add(zone);
                        }
                    }
                    return ListZones;
                }
                return new List<BridelorCreatorZoneBase>();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump5
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump5.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps zones whose entry is 26, the last of the single-value codes 22 through 26 used by
        /// ZonesJump2 through ZonesJump6.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public List<BridelorCreatorZoneBase> ZonesJump6
        {
            get
            {
                List<BridelorCreatorZoneBase> ListZones = new List<BridelorCreatorZoneBase>();

                if (ParentSequence != null)
                {
                    foreach (BridelorCreatorZoneBase zone in ParentSequence.Zones)
                    {
                        if ((ZoneValues[zone.ZoneValueIndex] == 26))
                        {
                            ListZones.Add(zone);
                        }
                    }
                    return ListZones;
                }
                return new List<BridelorCreatorZoneBase>();
            }
        }

        [Browsable(false)]
        [JsonIgnore]
        public bool HasZonesJump6
        {
            get
            {
                if (ParentSequence != null)
                {
                    return ZonesJump6.Any();
                }
                return false;
            }
        }

        /// <summary>
        /// Returns early when the value is unchanged, so re-assigning the same flag raises no
        /// notification. It does not refresh the info text.
        /// </summary>
        [Browsable(false)]
        public bool IsConditionalJumpGroup
        {
            get
            {
                return isConditionalJumpGroup;
            }
            set
            {
                if (isConditionalJumpGroup == value)
                {
                    return;
                }
                isConditionalJumpGroup = value;
                OnPropertyChanged(BridelorCoreConstants.Field.IsConditionalJumpGroup);
            }
        }

        /// <summary>
        /// Under IsReference this step is stored as a $ref to its serialized instance. The setter
        /// only notifies: it neither refreshes the info text nor touches the jump slots or the
        /// group flag.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase ConditionalJumpGroupMainStep
        {
            get
            {
                return conditionalJumpGroupMainStep;
            }
            set
            {
                if (!Equals(conditionalJumpGroupMainStep, value))
                {
                    conditionalJumpGroupMainStep = value;
                    OnPropertyChanged(BridelorCoreConstants.Field.ConditionalJumpGroupMainStep);
                }
            }
        }

        #endregion
    }
}
