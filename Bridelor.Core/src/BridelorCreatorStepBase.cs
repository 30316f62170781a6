/*
 * Provides the abstract base for sequence steps: a bindable object whose settable properties each
 * compare the new value with the stored one and raise PropertyChanged only on a real change.
 * Identity is split between the position number, a pending renumber number and a Guid made in the
 * constructor. Links to other steps are held as object references, while the parent sequence and
 * the copy bookkeeping stay out of JSON, so a loaded step must get ParentSequence assigned before
 * its derived properties give anything but empty results. The read-only properties walk from
 * ParentSequence up to the hardware zone and plant, and InfoText switches on the concrete step
 * type to describe its links.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Base of every sequence step. ID is the step's 1-based position in its sequence, which
    /// renumbers its steps on every change of the list, and is the step number the PLC counts.
    /// ZoneValues holds one value per zone value index: what the step does with that zone (0 means
    /// nothing). Serialized by reference, so steps pointing at each other stay single instances.
    /// </summary>
    [JsonObject(IsReference = true)]
    public abstract class BridelorCreatorStepBase : INotifyPropertyChanged, ILanguageItems
    {
        private long m_id;
        private long m_newId;
        private Guid m_uniqueId;
        private string m_name;
        private string m_groupName;
        private string m_hmiDisplayText;
        private ObservableCollection<LanguageItem> m_languageItems;
        /// <summary>
        /// Back reference to the owning sequence; because ParentSequence is JsonIgnore, this stays
        /// null after deserialization until the owner sets it, and IsRepeaterTarget, AllParameters,
        /// AllOtherStepsFromEntirePlant and the master setter text then fall back to false or empty
        /// results.
        /// </summary>
        private BridelorCreatorSequence m_parentSequence;
        private string m_diagramShapeId;
        private bool m_isStartShape;
        /// <summary>
        /// Decision links point at other step instances; with IsReference on the class,
        /// Newtonsoft.Json writes a step that is shared by several links once and uses $ref for the
        /// later links, so the links still point at the same object after loading.
        /// </summary>
        private BridelorCreatorStepBase m_decisionRelated;
        private BridelorCreatorStepBase m_decisionEndStep;
        private bool m_isDecisionPath1StartStep;
        private bool m_isDecisionPath2StartStep;
        private bool m_isDecisionPath1EndStep;
        private bool m_isDecisionPath2EndStep;
        private double m_stepTimeout;
        private double m_stepTimeoutAdditional;
        private bool m_stepTimeoutDisable;
        private BridelorCreatorParameter m_stepTimeoutParameter;
        private bool m_hmiShowIndication;
        private bool m_endOfCycle;
        private bool m_isAbsoluteJumpStep;
        private bool m_isRepeaterCancelJump;
        private bool m_showSystemZones;

        /// <summary>
        /// Raised only through OnPropertyChanged, and synchronously on the thread that set the
        /// property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected because the class is abstract; the language items collection and ZoneValues
        /// start as empty, non-null collections, although their setters still accept null later.
        /// </summary>
        protected BridelorCreatorStepBase()
        {
            // A loaded step gets its stored UniqueID through the setter.
            m_uniqueId = Guid.NewGuid();
            m_languageItems = new ObservableCollection<LanguageItem>();
            // No length is enforced here: the list holds as many zone values as the caller adds,
            // and an index past its end throws on read.
            ZoneValues = new List<ushort>();
        }

        /// <summary>
        /// Like every setter below, this returns early when the value is unchanged, so renumbering
        /// that gives a step its current number again raises no event; for example, setting ID from
        /// 3 to 3 is silent, and setting it from 3 to 4 raises one ID notification.
        /// </summary>
        public long ID
        {
            get => m_id;
            set
            {
                if (m_id == value)
                {
                    return;
                }
                m_id = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Number the step is to get when the steps are renumbered; a negative value means none.
        /// </summary>
        public long NewID
        {
            get => m_newId;
            set
            {
                if (m_newId == value)
                {
                    return;
                }
                m_newId = value;
                OnPropertyChanged(nameof(NewID));
            }
        }

        /// <summary>
        /// Identity of the step across copies of the project, unlike ID, which follows the position.
        /// </summary>
        [Browsable(false)]
        public Guid UniqueID
        {
            get => m_uniqueId;
            set
            {
                if (m_uniqueId == value)
                {
                    return;
                }
                m_uniqueId = value;
                OnPropertyChanged(nameof(UniqueID));
            }
        }

        public string Name
        {
            get => m_name;
            set
            {
                // Ordinal comparison treats a case change as a change, so "step 1" to "Step 1"
                // raises an event; null to null is equal and silent, while null to "" counts as a
                // change.
                if (string.Equals(m_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        [Browsable(false)]
        public string GroupName
        {
            get => m_groupName;
            set
            {
                if (string.Equals(m_groupName, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_groupName = value;
                OnPropertyChanged(nameof(GroupName));
            }
        }

        public string HmiDisplayText
        {
            get => m_hmiDisplayText;
            set
            {
                if (string.Equals(m_hmiDisplayText, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_hmiDisplayText = value;
                OnPropertyChanged(nameof(HmiDisplayText));
            }
        }

        [Browsable(false)]
        public ObservableCollection<LanguageItem> LanguageItems
        {
            get => m_languageItems;
            set
            {
                // ObservableCollection does not override Equals, so this is a reference test:
                // assigning a different collection with the same items still notifies, and adding
                // or removing items in place raises no LanguageItems event, so listeners need the
                // collection's own CollectionChanged.
                if (Equals(m_languageItems, value))
                {
                    return;
                }
                m_languageItems = value;
                OnPropertyChanged(nameof(LanguageItems));
            }
        }

        /// <summary>
        /// Plain auto-property: replacing the list or editing its entries raises no
        /// PropertyChanged, so bound views do not refresh on their own.
        /// </summary>
        [Browsable(false)]
        public List<ushort> ZoneValues { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorSequence ParentSequence
        {
            get => m_parentSequence;
            set
            {
                if (Equals(m_parentSequence, value))
                {
                    return;
                }
                m_parentSequence = value;
                OnPropertyChanged(nameof(ParentSequence));
            }
        }

        /// <summary>
        /// Id of the shape that shows the step in the logic layer diagram.
        /// </summary>
        [Browsable(false)]
        public string DiagramShapeID
        {
            get => m_diagramShapeId;
            set
            {
                if (string.Equals(m_diagramShapeId, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_diagramShapeId = value;
                OnPropertyChanged(nameof(DiagramShapeID));
            }
        }

        public bool IsStartShape
        {
            get => m_isStartShape;
            set
            {
                if (m_isStartShape == value)
                {
                    return;
                }
                m_isStartShape = value;
                OnPropertyChanged(nameof(IsStartShape));
            }
        }

        /// <summary>
        /// The decision step whose path this step belongs to.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase DecisionRelated
        {
            get => m_decisionRelated;
            set
            {
                if (Equals(m_decisionRelated, value))
                {
                    return;
                }
                m_decisionRelated = value;
                OnPropertyChanged(nameof(DecisionRelated));
            }
        }

        /// <summary>
        /// The step where the paths of the related decision meet again.
        /// </summary>
        [Browsable(false)]
        public BridelorCreatorStepBase DecisionEndStep
        {
            get => m_decisionEndStep;
            set
            {
                if (Equals(m_decisionEndStep, value))
                {
                    return;
                }
                m_decisionEndStep = value;
                OnPropertyChanged(nameof(DecisionEndStep));
            }
        }

        [Browsable(false)]
        public bool IsDecisionPath1StartStep
        {
            get => m_isDecisionPath1StartStep;
            set
            {
                if (m_isDecisionPath1StartStep == value)
                {
                    return;
                }
                m_isDecisionPath1StartStep = value;
                OnPropertyChanged(nameof(IsDecisionPath1StartStep));
            }
        }

        [Browsable(false)]
        public bool IsDecisionPath2StartStep
        {
            get => m_isDecisionPath2StartStep;
            set
            {
                if (m_isDecisionPath2StartStep == value)
                {
                    return;
                }
                m_isDecisionPath2StartStep = value;
                OnPropertyChanged(nameof(IsDecisionPath2StartStep));
            }
        }

        [Browsable(false)]
        public bool IsDecisionPath1EndStep
        {
            get => m_isDecisionPath1EndStep;
            set
            {
                if (m_isDecisionPath1EndStep == value)
                {
                    return;
                }
                m_isDecisionPath1EndStep = value;
                OnPropertyChanged(nameof(IsDecisionPath1EndStep));
            }
        }

        [Browsable(false)]
        public bool IsDecisionPath2EndStep
        {
            get => m_isDecisionPath2EndStep;
            set
            {
                if (m_isDecisionPath2EndStep == value)
                {
                    return;
                }
                m_isDecisionPath2EndStep = value;
                OnPropertyChanged(nameof(IsDecisionPath2EndStep));
            }
        }

        /// <summary>
        /// Step time-out in seconds.
        /// </summary>
        public double StepTimeout
        {
            get => m_stepTimeout;
            set
            {
                // Exact double comparison: 1.0 then 1.0 is silent, but NaN never equals itself, so
                // assigning NaN again raises the event every time.
                if (m_stepTimeout == value)
                {
                    return;
                }
                m_stepTimeout = value;
                OnPropertyChanged(nameof(StepTimeout));
            }
        }

        /// <summary>
        /// Additional time in seconds before the time-out counts as a fault.
        /// </summary>
        public double StepTimeoutAdditional
        {
            get => m_stepTimeoutAdditional;
            set
            {
                if (m_stepTimeoutAdditional == value)
                {
                    return;
                }
                m_stepTimeoutAdditional = value;
                OnPropertyChanged(nameof(StepTimeoutAdditional));
            }
        }

        public bool StepTimeoutDisable
        {
            get => m_stepTimeoutDisable;
            set
            {
                if (m_stepTimeoutDisable == value)
                {
                    return;
                }
                m_stepTimeoutDisable = value;
                OnPropertyChanged(nameof(StepTimeoutDisable));
            }
        }

        [Browsable(false)]
        public BridelorCreatorParameter StepTimeoutParameter
        {
            get => m_stepTimeoutParameter;
            set
            {
                // Holds a parameter object rather than a number; what it means for the time-out
                // depends on code that reads it.
                if (Equals(m_stepTimeoutParameter, value))
                {
                    return;
                }
                m_stepTimeoutParameter = value;
                OnPropertyChanged(nameof(StepTimeoutParameter));
            }
        }

        public bool HmiShowIndication
        {
            get => m_hmiShowIndication;
            set
            {
                if (m_hmiShowIndication == value)
                {
                    return;
                }
                m_hmiShowIndication = value;
                OnPropertyChanged(nameof(HmiShowIndication));
            }
        }

        public bool EndOfCycle
        {
            get => m_endOfCycle;
            set
            {
                if (m_endOfCycle == value)
                {
                    return;
                }
                m_endOfCycle = value;
                OnPropertyChanged(nameof(EndOfCycle));
            }
        }

        [Browsable(false)]
        public bool IsAbsoluteJumpStep
        {
            get => m_isAbsoluteJumpStep;
            set
            {
                if (m_isAbsoluteJumpStep == value)
                {
                    return;
                }
                m_isAbsoluteJumpStep = value;
                OnPropertyChanged(nameof(IsAbsoluteJumpStep));
            }
        }

        /// <summary>
        /// The jump that dissolving a repeater puts in front of each copied iteration.
        /// </summary>
        [Browsable(false)]
        public bool IsRepeaterCancelJump
        {
            get => m_isRepeaterCancelJump;
            set
            {
                if (m_isRepeaterCancelJump == value)
                {
                    return;
                }
                m_isRepeaterCancelJump = value;
                OnPropertyChanged(nameof(IsRepeaterCancelJump));
            }
        }

        [Browsable(false)]
        public bool ShowSystemZones
        {
            get => m_showSystemZones;
            set
            {
                if (m_showSystemZones == value)
                {
                    return;
                }
                m_showSystemZones = value;
                OnPropertyChanged(nameof(ShowSystemZones));
            }
        }

        /// <summary>
        /// Set while a repeater is dissolved: the step a copy was made from, and the latest copy
        /// made of this step.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorStepBase OriginalStep { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorStepBase CopiedStep { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        public bool IsCrossSequenceStep => this is IBridelorCreatorStepCrossSequence;

        /// <summary>
        /// True when a repeater of the same sequence repeats from this step.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsRepeaterTarget => ParentSequence != null && ParentSequence.Steps.OfType<BridelorCreatorStepLoop>().Any(l => l.LoopingStep == this);

        /// <summary>
        /// Parameters of the sequence, its hardware zone and its plant; empty without a sequence.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorParameter> AllParameters => ParentSequence != null ? ParentSequence.AllParameters : new ObservableCollection<BridelorCreatorParameter>();

        /// <summary>
        /// Every other step of the plant; empty while the step is not attached to a plant.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public List<BridelorCreatorStepBase> AllOtherStepsFromEntirePlant
        {
            get
            {
                // Any missing link in the chain (sequence, hardware zone or plant) yields null
                // here and so an empty list.
                var plant = ParentSequence?.ParentHwZone?.ParentPlant;
                if (plant == null)
                {
                    return new List<BridelorCreatorStepBase>();
                }
                // The result is a new list on each read; changing it does not change the plant's
                // steps.
                return plant.AllSteps.Where(s => s != this).ToList();
            }
        }

        /// <summary>
        /// Short text naming the steps this step links to, for example "Jump to Step 3".
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string InfoText
        {
            get
            {
                // The first matching case wins, so if one of these step types derives from another
                // listed type, the earlier case decides its text.
                switch (this)
                {
                    case BridelorCreatorStepJump jump:
                        // Collects the names of up to six jump targets and skips the empty slots;
                        // for example, with JumpStep named "Step 3", JumpStep3 named "Step 7" and
                        // the rest null, this gives "Jump to Step 3, Step 7", and with all six
                        // null the text is empty.
                        var targets = new[] { jump.JumpStep, jump.JumpStep2, jump.JumpStep3, jump.JumpStep4, jump.JumpStep5, jump.JumpStep6 }.Where(s => s != null).Select(s => s.Name);
                        return targets.Any() ? "Jump to " + string.Join(", ", targets) : string.Empty;
                    case BridelorCreatorStepJumpAbsolute absoluteJump:
                        return absoluteJump.JumpStep != null ? "Jump to " + absoluteJump.JumpStep.Name : string.Empty;
                    case BridelorCreatorStepLoop loop:
                        // For example, LoopingStep named "Step 2" with LoopingIterations 4 gives
                        // "Repeat from Step 2, 4 times".
                        return loop.LoopingStep != null ? $"Repeat from {loop.LoopingStep.Name}, {loop.LoopingIterations} times" : string.Empty;
                    case BridelorCreatorStepDecision decision:
                        // Unlike the other cases, this always returns text: a null path is written
                        // as nothing, giving "Path 1: , Path 2: " when neither path is set.
                        return $"Path 1: {decision.Path1?.Name}, Path 2: {decision.Path2?.Name}";
                    case BridelorCreatorStepCrossSequenceSlaveGetter slaveGetter:
                        return slaveGetter.MasterSetter != null ? "Master: " + slaveGetter.MasterSetter.Name : string.Empty;
                    case BridelorCreatorStepCrossSequenceMasterSetter masterSetter:
                        // A master setter keeps no list of its slaves, so they are found by
                        // scanning every other step in the plant for slave getters whose
                        // MasterSetter is this step; outside a plant the text is empty.
                        var slaves = AllOtherStepsFromEntirePlant.OfType<BridelorCreatorStepCrossSequenceSlaveGetter>().Where(g => g.MasterSetter == masterSetter).Select(g => g.Name);
                        return slaves.Any() ? "Slaves: " + string.Join(", ", slaves) : string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Tells listeners that the steps this step links to have changed, so InfoText is read anew.
        /// </summary>
        public virtual void UpdateInfoText()
        {
            // InfoText has no setter to raise its own event, so callers call this after changing a
            // step's links; a master setter's text depends on other steps, so it goes stale until
            // this is called on the master after a slave getter changes its MasterSetter.
            OnPropertyChanged(nameof(InfoText));
        }

        /// <summary>
        /// Returns an empty string instead of null when no name is set, so lists and combo boxes
        /// that call ToString show a blank entry.
        /// </summary>
        public override string ToString() => Name ?? string.Empty;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional operator reads the handler once, so with no subscribers nothing
            // is raised and nothing throws.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Forwards to OnPropertyChanged, so derived classes can raise the same event by either
            // name.
            OnPropertyChanged(propertyName);
        }
    }
}
