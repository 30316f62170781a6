using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Base of every zone of a sequence. ZoneValueIndex is the zone's index into each step's
    /// ZoneValues; Lamp and LampPair are the zone's two bits in the sequence's HMI lamp array.
    /// System zones are created by the system-layer helper for a step that owns them. Serialized by
    /// reference, so a zone listed both in the sequence and in a step stays one instance.
    /// </summary>
    [JsonObject(IsReference = true)]
    public abstract class BridelorCreatorZoneBase : INotifyPropertyChanged, ILanguageItems
    {
        private Guid m_id;
        private string m_name;
        private string m_groupName;
        private BridelorCreatorSystemZoneType m_systemZoneType = BridelorCreatorSystemZoneType.None;
        private bool m_isSystemZone;
        private int m_zoneValueIndex;
        private BridelorCreatorSequence m_parentSequence;
        private int m_lamp;
        private int m_lampPair;
        private int m_pairCheckGroup;
        private string m_hmiDisplayText;
        private ObservableCollection<LanguageItem> m_languageItems = new ObservableCollection<LanguageItem>();
        private bool m_hmiButton;
        private string m_hmiButtonText;
        private bool m_hmiButtonPasswordProtected;
        private string m_hmiButtonVariable;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The zone classes name their notifications as BridelorCreatorZoneMemSet.PropertyNames.X;
        /// these are the shared PropertyChangedArgs arguments.
        /// </summary>
        public class PropertyNames : PropertyChangedArgs
        {
        }

        [Browsable(false)]
        public Guid ID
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

        public string Name
        {
            get => m_name;
            set
            {
                if (string.Equals(m_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Groups the manual buttons of the zones on the HMI.
        /// </summary>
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

        [Browsable(false)]
        public BridelorCreatorSystemZoneType SystemZoneType
        {
            get => m_systemZoneType;
            set
            {
                if (m_systemZoneType == value)
                {
                    return;
                }
                m_systemZoneType = value;
                OnPropertyChanged(nameof(SystemZoneType));
            }
        }

        [Browsable(false)]
        public bool IsSystemZone
        {
            get => m_isSystemZone;
            set
            {
                if (m_isSystemZone == value)
                {
                    return;
                }
                m_isSystemZone = value;
                OnPropertyChanged(nameof(IsSystemZone));
            }
        }

        [Browsable(false)]
        public int ZoneValueIndex
        {
            get => m_zoneValueIndex;
            set
            {
                if (m_zoneValueIndex == value)
                {
                    return;
                }
                m_zoneValueIndex = value;
                OnPropertyChanged(nameof(ZoneValueIndex));
            }
        }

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

        [Browsable(false)]
        public int Lamp
        {
            get => m_lamp;
            set
            {
                if (m_lamp == value)
                {
                    return;
                }
                m_lamp = value;
                OnPropertyChanged(nameof(Lamp));
            }
        }

        [Browsable(false)]
        public int LampPair
        {
            get => m_lampPair;
            set
            {
                if (m_lampPair == value)
                {
                    return;
                }
                m_lampPair = value;
                OnPropertyChanged(nameof(LampPair));
            }
        }

        [Browsable(false)]
        public int PairCheckGroup
        {
            get => m_pairCheckGroup;
            set
            {
                if (m_pairCheckGroup == value)
                {
                    return;
                }
                m_pairCheckGroup = value;
                OnPropertyChanged(nameof(PairCheckGroup));
            }
        }

        [Browsable(false)]
        public List<bool> ZoneCrossInterlockValues { get; set; } = new List<bool>();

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
                if (Equals(m_languageItems, value))
                {
                    return;
                }
                m_languageItems = value;
                OnPropertyChanged(nameof(LanguageItems));
            }
        }

        /// <summary>
        /// The zone has a manual button on the HMI, writing HmiButtonVariable.
        /// </summary>
        [Browsable(false)]
        public bool HmiButton
        {
            get => m_hmiButton;
            set
            {
                if (m_hmiButton == value)
                {
                    return;
                }
                m_hmiButton = value;
                OnPropertyChanged(nameof(HmiButton));
            }
        }

        [Browsable(false)]
        public string HmiButtonText
        {
            get => m_hmiButtonText;
            set
            {
                if (string.Equals(m_hmiButtonText, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_hmiButtonText = value;
                OnPropertyChanged(nameof(HmiButtonText));
            }
        }

        [Browsable(false)]
        public bool HmiButtonPasswordProtected
        {
            get => m_hmiButtonPasswordProtected;
            set
            {
                if (m_hmiButtonPasswordProtected == value)
                {
                    return;
                }
                m_hmiButtonPasswordProtected = value;
                OnPropertyChanged(nameof(HmiButtonPasswordProtected));
            }
        }

        /// <summary>
        /// Name of the button's variable in the sequence's HMI list (GVL_&lt;sequence&gt;_HMI).
        /// </summary>
        [Browsable(false)]
        public string HmiButtonVariable
        {
            get => m_hmiButtonVariable;
            set
            {
                if (string.Equals(m_hmiButtonVariable, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_hmiButtonVariable = value;
                OnPropertyChanged(nameof(HmiButtonVariable));
                OnPropertyChanged(nameof(HmiButtonVariableFullyQualified));
            }
        }

        /// <summary>
        /// Sequence "Press" and button variable "xBtn" give "GVL_Press_HMI.xBtn"; without a sequence
        /// the bare variable name.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string HmiButtonVariableFullyQualified => ParentSequence == null ? HmiButtonVariable : $"{ParentSequence.SequenceGvlHmiName}.{HmiButtonVariable}";

        /// <summary>
        /// Temporary BOOL of the sequence program that holds an evaluated parameter-list input.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string TempInputVariable => $"xTempInputZone{ZoneValueIndex + 1}";

        /// <summary>
        /// Temporary BOOL of the sequence program that drives the output. The zones of one output
        /// group share it, so a group "Clamp" gives "xTempOutputGroup_Clamp".
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string TempOutputVariable => this is IBridelorCreatorZoneOut zoneOut && !string.IsNullOrEmpty(zoneOut.OutputGroup)
            ? $"xTempOutputGroup_{zoneOut.OutputGroup.ToPlcOpenCompliantString()}"
            : $"xTempOutputZone{ZoneValueIndex + 1}";

        /// <summary>
        /// For the system zone of a cross-sequence slave getter, that getter; for the system zone of
        /// a slave setter, the getter paired with it. Null for other zones.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorStepCrossSequenceSlaveGetter StepCrossSequenceSlave
        {
            get
            {
                switch (GetOwningStep())
                {
                    case BridelorCreatorStepCrossSequenceSlaveGetter slaveGetter:
                        return slaveGetter;
                    case BridelorCreatorStepCrossSequenceSlaveSetter slaveSetter:
                        return slaveSetter.GetSlaveGetterStep();
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// The master setter whose system zone this is, or null.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorStepCrossSequenceMasterSetter StepCrossSequenceMaster => GetOwningStep() as BridelorCreatorStepCrossSequenceMasterSetter;

        /// <summary>
        /// The slave setter whose system zone this is, or null.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorStepCrossSequenceSlaveSetter StepCrossSequenceSlaveSetter => GetOwningStep() as BridelorCreatorStepCrossSequenceSlaveSetter;

        /// <summary>
        /// The first step of the sequence that lists this zone among its system zones.
        /// </summary>
        private BridelorCreatorStepWithSystemZone GetOwningStep()
        {
            return ParentSequence?.Steps.OfType<BridelorCreatorStepWithSystemZone>().FirstOrDefault(s => s.SystemZones.Contains(this));
        }

        public override string ToString() => Name ?? string.Empty;

        #region Change notification
        // The zone classes raise their changes under different names (OnPropertyChanged, Notify,
        // RaisePropertyChanged, Actualize); all of them raise this class's PropertyChanged.

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void OnPropertyChanged(BridelorCreatorZoneMemResetProperty property)
        {
            OnPropertyChanged(property.ToString());
        }

        protected void Notify(PropertyChangedEventArgs e) => OnPropertyChanged(e);

        protected void RaisePropertyChanged(PropertyChangedEventArgs e) => OnPropertyChanged(e);

        protected void Actualize(PropertyChangedEventArgs e) => OnPropertyChanged(e);
        #endregion
    }
}
