using Newtonsoft.Json;
using PdfSharpCore.Pdf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// A sequence of a hardware zone: its steps, zones, drivers, CMZ entries, parameter lists and
    /// parameters. It makes itself the parent of every child added, forwards the children's
    /// changes through its own PropertyChanged and keeps two rules the system-layer helper relies
    /// on: a step's ID is its 1-based position in Steps, and every parameter list holds exactly
    /// one value per step.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorSequence : BridelorCreatorParameterEditor, INotifyPropertyChanged, IBridelorFolderItem
    {
        #region Fields

        private string m_name;
        private string m_hmiDisplayText;
        private int m_shortId;
        private BridelorCreatorHwZone m_parentHwZone;
        private bool m_isExcluded;
        private bool m_showIndication;
        private int m_stepTimeMonitoringDigits;
        private bool m_stepTimeMonitoringPersistent;
        private int m_monitoringBufferLength;
        private bool m_containsMonitoringOperand;
        private bool m_interlockStored;
        private string m_diagramXml;

        #endregion Fields

        #region Constructors

        public BridelorCreatorSequence()
        {
            IsSequenceParameters = true;
            Steps.CollectionChanged += Steps_CollectionChanged;
            Zones.CollectionChanged += Zones_CollectionChanged;
            Drivers.CollectionChanged += Drivers_CollectionChanged;
            CMZ.CollectionChanged += CMZ_CollectionChanged;
            ParameterLists.CollectionChanged += ParameterLists_CollectionChanged;
            Parameters.CollectionChanged += Parameter_CollectionChanged;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Declared with new; the sequence's own changes (through OnPropertyChanged) and all
        /// forwarding in this class raise this one.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        public event Action ShowIndicationChanged;

        [Browsable(false)]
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
                OnPropertyChanged(nameof(NamePlcOpenCompliant));
                OnPropertyChanged(nameof(SequenceGvlName));
                OnPropertyChanged(nameof(SequenceGvlHmiName));
                OnPropertyChanged(nameof(HmiHeaderButtonText));
                OnPropertyChanged(nameof(Name));
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public string NamePlcOpenCompliant => Name.ToPlcOpenCompliantString();

        /// <summary>
        /// Global variable list of the sequence, for example "GVL_Press1".
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string SequenceGvlName => "GVL_" + NamePlcOpenCompliant;

        /// <summary>
        /// Global variable list of the sequence's HMI interface, for example "GVL_Press1_HMI".
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string SequenceGvlHmiName => "GVL_" + NamePlcOpenCompliant + "_HMI";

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
                OnPropertyChanged(nameof(HmiHeaderButtonText));
                OnPropertyChanged(nameof(HmiDisplayText));
            }
        }

        /// <summary>
        /// HmiDisplayText, or Name when that is empty.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string HmiHeaderButtonText => string.IsNullOrEmpty(HmiDisplayText) ? Name : HmiDisplayText;

        /// <summary>
        /// Plant-wide number of the sequence; the hardware zone hands out the next free one.
        /// </summary>
        [Browsable(false)]
        public int ShortID
        {
            get => m_shortId;
            set
            {
                if (m_shortId == value)
                {
                    return;
                }
                m_shortId = value;
                OnPropertyChanged(nameof(ShortID));
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorHwZone ParentHwZone
        {
            get => m_parentHwZone;
            set
            {
                if (Equals(m_parentHwZone, value))
                {
                    return;
                }
                m_parentHwZone = value;
                OnPropertyChanged(nameof(AllParameters));
                OnPropertyChanged(nameof(ParentHwZone));
            }
        }

        [Browsable(false)]
        public ObservableCollection<BridelorCreatorStepBase> Steps { get; } = new ObservableCollection<BridelorCreatorStepBase>();

        [Browsable(false)]
        public ObservableCollection<BridelorCreatorZoneBase> Zones { get; } = new ObservableCollection<BridelorCreatorZoneBase>();

        [Browsable(false)]
        public ObservableCollection<BridelorCreatorDriver> Drivers { get; } = new ObservableCollection<BridelorCreatorDriver>();

        [Browsable(false)]
        public ObservableCollection<BridelorCreatorCMZ> CMZ { get; } = new ObservableCollection<BridelorCreatorCMZ>();

        [Browsable(false)]
        public ObservableCollection<BridelorParameterList> ParameterLists { get; } = new ObservableCollection<BridelorParameterList>();

        /// <summary>
        /// Code generated for the sequence; rebuilt by the generator, so it is not saved.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorPlcCode PlcCode { get; } = new BridelorPlcCode();

        /// <summary>
        /// A sequence excluded from the HMI gets no page.
        /// </summary>
        [Browsable(false)]
        public bool IsExcluded
        {
            get => m_isExcluded;
            set
            {
                if (m_isExcluded == value)
                {
                    return;
                }
                m_isExcluded = value;
                OnPropertyChanged(nameof(IsExcluded));
            }
        }

        /// <summary>
        /// Run-time indication shown on the sequence's header button. A change raises
        /// ShowIndicationChanged here and on the hardware zone, whose indication follows its
        /// sequences.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool ShowIndication
        {
            get => m_showIndication;
            set
            {
                if (m_showIndication == value)
                {
                    return;
                }
                m_showIndication = value;
                OnPropertyChanged(nameof(ShowIndication));
                ShowIndicationChanged?.Invoke();
                ParentHwZone?.OnShowIndicationChanged();
            }
        }

        /// <summary>
        /// Set while the HMI runs the project.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool IsHmiRunning { get; set; }

        /// <summary>
        /// Controller the HMI reads this sequence through, when it runs on ADS.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public AdsController AdsController { get; set; }

        /// <summary>
        /// Decimal digits of the step times shown by the step time monitoring.
        /// </summary>
        [Browsable(false)]
        public int StepTimeMonitoringDigits
        {
            get => m_stepTimeMonitoringDigits;
            set
            {
                if (m_stepTimeMonitoringDigits == value)
                {
                    return;
                }
                m_stepTimeMonitoringDigits = value;
                OnPropertyChanged(nameof(StepTimeMonitoringDigits));
            }
        }

        [Browsable(false)]
        public bool StepTimeMonitoringPersistent
        {
            get => m_stepTimeMonitoringPersistent;
            set
            {
                if (m_stepTimeMonitoringPersistent == value)
                {
                    return;
                }
                m_stepTimeMonitoringPersistent = value;
                OnPropertyChanged(nameof(StepTimeMonitoringPersistent));
            }
        }

        /// <summary>
        /// Entries of the HMI monitoring buffer, used when the sequence has a monitoring operand.
        /// </summary>
        [Browsable(false)]
        public int MonitoringBufferLength
        {
            get => m_monitoringBufferLength;
            set
            {
                if (m_monitoringBufferLength == value)
                {
                    return;
                }
                m_monitoringBufferLength = value;
                OnPropertyChanged(nameof(MonitoringBufferLength));
            }
        }

        [Browsable(false)]
        public bool ContainsMonitoringOperand
        {
            get => m_containsMonitoringOperand;
            set
            {
                if (m_containsMonitoringOperand == value)
                {
                    return;
                }
                m_containsMonitoringOperand = value;
                OnPropertyChanged(nameof(ContainsMonitoringOperand));
            }
        }

        /// <summary>
        /// The interlock fault stays stored until it is reset.
        /// </summary>
        [Browsable(false)]
        public bool InterlockStored
        {
            get => m_interlockStored;
            set
            {
                if (m_interlockStored == value)
                {
                    return;
                }
                m_interlockStored = value;
                OnPropertyChanged(nameof(InterlockStored));
            }
        }

        /// <summary>
        /// Saved logic layer diagram of the sequence.
        /// </summary>
        [Browsable(false)]
        public string DiagramXML
        {
            get => m_diagramXml;
            set
            {
                if (string.Equals(m_diagramXml, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_diagramXml = value;
                OnPropertyChanged(nameof(DiagramXML));
            }
        }

        /// <summary>
        /// The sequence's parameters followed by those of its hardware zone and plant. Built anew on
        /// each read.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorParameter> AllParameters
        {
            get
            {
                var allParameters = new ObservableCollection<BridelorCreatorParameter>(Parameters);
                if (ParentHwZone != null)
                {
                    foreach (var parameter in ParentHwZone.AllParameters)
                    {
                        allParameters.Add(parameter);
                    }
                }
                return allParameters;
            }
        }

        /// <summary>
        /// The parameters of all drivers of the sequence.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public List<BridelorCreatorDriverParameter> AllDriverParameter => Drivers.SelectMany(d => d.Parameters).ToList();

        #endregion Properties

        #region Numbering

        /// <summary>
        /// One above the highest step ID; with the IDs being positions, Steps.Count + 1.
        /// </summary>
        public long GetNextStepId()
        {
            return Steps.Count == 0 ? 1 : Steps.Max(s => s.ID) + 1;
        }

        /// <summary>
        /// Highest zone value index in use, -1 without zones.
        /// </summary>
        public int GetMaxZoneId()
        {
            return Zones.Count == 0 ? -1 : Zones.Max(z => z.ZoneValueIndex);
        }

        /// <summary>
        /// The zone value index a new zone gets: one above the highest in use.
        /// </summary>
        public int GetNextZoneId()
        {
            return GetMaxZoneId() + 1;
        }

        /// <summary>
        /// Lamp bits 0 to 10 are the sequence's internal bits, so zone lamps start at 11 and every
        /// zone takes two (Lamp and LampPair): this is one above the highest of both; 11 without zones.
        /// </summary>
        public int GetNextLampNumber()
        {
            return Zones.Count == 0 ? 11 : Math.Max(11, Zones.Max(z => Math.Max(z.Lamp, z.LampPair)) + 1);
        }

        /// <summary>
        /// One above the highest pair-check group in use; 1 without zones.
        /// </summary>
        public int GetNextPairCheckGroupNumber()
        {
            return Zones.Count == 0 ? 1 : Zones.Max(z => z.PairCheckGroup) + 1;
        }

        /// <summary>
        /// 1-based position of the zone in Zones, the number the PLC code uses for it.
        /// </summary>
        public int GetZoneNumber(BridelorCreatorZoneBase zone)
        {
            return Zones.IndexOf(zone) + 1;
        }

        /// <summary>
        /// Called by the system-layer helper after it added a system zone to Zones.
        /// </summary>
        public void OnSystemZoneAdded(BridelorCreatorZoneBase zone)
        {
            OnPropertyChanged(nameof(Zones));
        }

        #endregion Numbering

        #region Removed parameters

        /// <summary>
        /// Clears the removed parameter from every driver parameter that points at it.
        /// </summary>
        public void CheckAllDriverForRemovedParameter(BridelorCreatorParameter parameterOld)
        {
            foreach (var driverParameter in AllDriverParameter)
            {
                if (driverParameter.Parameter == parameterOld)
                {
                    driverParameter.Parameter = null;
                }
            }
        }

        /// <summary>
        /// Sets to null every zone property of type BridelorCreatorParameter that holds the removed
        /// parameter.
        /// </summary>
        public void CheckAllZonesForRemovedParameter(BridelorCreatorParameter parameterOld)
        {
            foreach (var zone in Zones)
            {
                ClearParameterProperties(zone, parameterOld);
            }
        }

        /// <summary>
        /// Sets to null every CMZ property of type BridelorCreatorParameter that holds the removed
        /// parameter.
        /// </summary>
        public void CheckAllCmzForRemovedParameter(BridelorCreatorParameter parameterOld)
        {
            foreach (var cmz in CMZ)
            {
                ClearParameterProperties(cmz, parameterOld);
            }
        }

        private static void ClearParameterProperties(object item, BridelorCreatorParameter parameterOld)
        {
            var parameterProperties = item.GetType().GetProperties().Where(p => p.PropertyType == typeof(BridelorCreatorParameter));
            foreach (var property in parameterProperties)
            {
                if (property.GetValue(item) == parameterOld)
                {
                    property.SetValue(item, null);
                }
            }
        }

        #endregion Removed parameters

        #region Collection handling

        private void Steps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BridelorCreatorStepBase step in e.OldItems)
                {
                    step.PropertyChanged -= Child_PropertyChanged;
                    foreach (var list in ParameterLists)
                    {
                        foreach (var value in list.Values.Where(v => v.Step == step).ToList())
                        {
                            list.Values.Remove(value);
                        }
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (BridelorCreatorStepBase step in e.NewItems)
                {
                    step.PropertyChanged += Child_PropertyChanged;
                    step.ParentSequence = this;
                    foreach (var list in ParameterLists)
                    {
                        AddMissingListValues(list);
                    }
                }
            }
            // IDs follow the positions, so an insert or a removal renumbers the steps after it.
            for (int i = 0; i < Steps.Count; i++)
            {
                Steps[i].ID = i + 1;
            }
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(Steps)));
        }

        private void Zones_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BridelorCreatorZoneBase zone in e.OldItems)
                {
                    zone.PropertyChanged -= Child_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (BridelorCreatorZoneBase zone in e.NewItems)
                {
                    zone.PropertyChanged += Child_PropertyChanged;
                    zone.ParentSequence = this;
                }
            }
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(Zones)));
        }

        private void Drivers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BridelorCreatorDriver driver in e.OldItems)
                {
                    driver.PropertyChanged -= Child_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (BridelorCreatorDriver driver in e.NewItems)
                {
                    driver.PropertyChanged += Child_PropertyChanged;
                    driver.ParentSequence = this;
                }
            }
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(Drivers)));
        }

        private void CMZ_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BridelorCreatorCMZ cmz in e.OldItems)
                {
                    cmz.PropertyChanged -= Child_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (BridelorCreatorCMZ cmz in e.NewItems)
                {
                    cmz.PropertyChanged += Child_PropertyChanged;
                    cmz.FaultMode = CmzFaultMode.SequenceFault;
                    cmz.Parent = this;
                }
            }
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(CMZ)));
        }

        private void ParameterLists_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (BridelorParameterList list in e.OldItems)
                {
                    list.PropertyChanged -= Child_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (BridelorParameterList list in e.NewItems)
                {
                    list.PropertyChanged += Child_PropertyChanged;
                    list.ParentSequence = this;
                    AddMissingListValues(list);
                }
            }
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(ParameterLists)));
        }

        /// <summary>
        /// Gives the list a value for every step that has none yet. A loaded list already holds its
        /// values, so nothing is added twice.
        /// </summary>
        private void AddMissingListValues(BridelorParameterList list)
        {
            foreach (var step in Steps)
            {
                if (!list.Values.Any(v => v.Step == step))
                {
                    list.Values.Add(new BridelorParameterListValue { Step = step });
                }
            }
        }

        private void Parameter_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                Parameters[e.NewStartingIndex].PropertyChanged += Child_PropertyChanged;
                Child_PropertyChanged(sender, new PropertyChangedEventArgs("Parameter"));
                Parameters[e.NewStartingIndex].Layer = BridelorCreatorParameterLayer.Sequence;
                Parameters[e.NewStartingIndex].ParentSequence = this;
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Parameter"));
                foreach (BridelorCreatorParameter parameter in e.OldItems)
                {
                    parameter.PropertyChanged -= Child_PropertyChanged;
                    // A parameter moved by drag and drop keeps its references.
                    if (!parameter.DragDropActive)
                    {
                        CheckAllDriverForRemovedParameter(parameter);
                        CheckAllZonesForRemovedParameter(parameter);
                        CheckAllCmzForRemovedParameter(parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a child's change unchanged, with the child as sender.
        /// </summary>
        private void Child_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        protected override void OnPropertyChanged(string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion Collection handling

        #region Pdf

        /// <summary>
        /// Builds a tree node for this sequence with a table of its parameters and one of its CMZ
        /// entries; an empty list draws nothing.
        /// </summary>
        public DocumentHirarchyTree ExportToPdf(PdfDocument document, int[] margins)
        {
            var tree = new DocumentHirarchyTree() { GroupName = Name, Tag = this };
            string documentPath = ParentHwZone == null ? Name : ParentHwZone.Name + "\\" + Name;

            if (Parameters.Any())
            {
                var docInfo = new DocInfo(margins) { PageOrientation = PdfSharpCore.PageOrientation.Landscape, PageSize = PdfSharpCore.PageSize.A4, HeaderText = documentPath + "\\Parameters" };
                var data = Parameters.Select(p => p.ToTableRow()).ToArray();
                tree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, BridelorCreatorParameter.GetPdfColumnInfos())) { GroupName = "Parameter" });
            }

            if (CMZ.Any())
            {
                var docInfo = new DocInfo(margins) { PageOrientation = PdfSharpCore.PageOrientation.Landscape, PageSize = PdfSharpCore.PageSize.A4, HeaderText = documentPath + "\\CMZ" };
                var data = CMZ.Select(c => c.ToTableRow()).ToArray();
                tree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, BridelorCreatorCMZ.GetPdfColumnInfos())) { GroupName = "CMZ" });
            }

            return tree;
        }

        #endregion Pdf

        public override string ToString() => Name ?? string.Empty;
    }
}
