/*
 * Models one plant in an editor. It holds plant-level parameters (from the base class), three
 * fault lists (fatal, gate-fortress and warning), a list of hardware zones and the grid-view group
 * lists. The constructor attaches handlers to each collection. When a child is added, the handler
 * sets its parent and layer or fault mode. Each child's PropertyChanged is forwarded through the
 * plant's single event, and removing a parameter clears references to it from every sequence and
 * every plant fault. The All* properties flatten the hardware-zone, sequence and child hierarchy
 * into new collections on each get. ExportToPdf writes tables for the plant to a PdfSharpCore
 * document and returns a tree that mirrors the sections it wrote.
 */
using Newtonsoft.Json;
using PdfSharpCore.Pdf;
using Bridelor.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Bridelor.Core
{
    public class BridelorCreatorPlant : BridelorCreatorParameterEditor, INotifyPropertyChanged, IBridelorFolderItem
    {
        #region fields

        /// <summary>
        /// Fatal-fault list. Items added here get FaultMode FatalFaults and this plant as Parent
        /// from CMZ_CollectionChanged. It is also where items read from the "CMZ" JSON key end up.
        /// </summary>
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_FatalFaults;
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_GateFortressFaults;
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_WarningFaults;
        private Guid _ID;
        private string _Name;
        private ObservableCollection<BridelorCreatorHwZone> _HwZones;
        /// <summary>
        /// Default startup delay as a PLC time literal. The DefaultValue attribute on StartupDelay
        /// carries the same text, so the two must be changed together.
        /// </summary>
        private string _StartupDelay = "T#3s";
        /// <summary>
        /// Group names for the fatal-fault grid view. A change to this list or either of the next
        /// two is re-raised as a property change named after that list.
        /// </summary>
        private ObservableCollection<String> _TcmzFatalGridViewGroups = new ObservableCollection<String>();
        private ObservableCollection<String> _TcmzGateFortressGridViewGroups = new ObservableCollection<String>();
        private ObservableCollection<String> _TcmzWarningGridViewGroups = new ObservableCollection<String>();

        #endregion

        #region ctor

        /// <summary>
        /// The constructor attaches every handler before anything is added. Items added later,
        /// including those added while Json.NET fills the object, therefore pass through the Add
        /// handlers. Parameters and ParameterGridViewGroups must already exist when the base
        /// constructor returns. HwZones is assigned through its setter, whose notifications go out
        /// before anyone can subscribe.
        /// </summary>
        public BridelorCreatorPlant()
        {
            HwZones = new ObservableCollection<BridelorCreatorHwZone>();
            HwZones.CollectionChanged += MachineAreas_CollectionChanged;
            _TCMZ_FatalFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_FatalFaults.CollectionChanged += CMZ_CollectionChanged;
            _TCMZ_GateFortressFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_GateFortressFaults.CollectionChanged += _TCMZ_GateFortressFaults_CollectionChanged;
            _TCMZ_WarningFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_WarningFaults.CollectionChanged += _TCMZ_WarningFaults_CollectionChanged;
            Parameters.CollectionChanged += Parameter_CollectionChanged;
            ParameterGridViewGroups.CollectionChanged += ParameterGridViewGroups_CollectionChanged;
            TcmzFatalGridViewGroups.CollectionChanged += TcmzFatalGridViewGroups_CollectionChanged;
            TcmzGateFortressGridViewGroups.CollectionChanged += TcmzGateFortressGridViewGroups_CollectionChanged;
            TcmzWarningGridViewGroups.CollectionChanged += TcmzWarningGridViewGroups_CollectionChanged;
            // Each new instance draws its own identity. ID is a public property that is not
            // ignored for JSON, so loading a stored plant overwrites it with the saved value.
            ID = Guid.NewGuid();
        }

        #region Parameter CollectionChange Handling

        /// <summary>
        /// Only Add and Remove are acted on; Replace, Move and Reset pass through without effect.
        /// Add works on the single item at NewStartingIndex, which matches ObservableCollection
        /// raising one event per added item.
        /// </summary>
        private void Parameter_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                //Subscribe to PropertyChanged of added parameter
                Parameters[e.NewStartingIndex].PropertyChanged += BridelorCreatorPlant_PropertyChanged;
                // The notification goes out before Layer and ParentPlant are set, so a listener
                // reacting to it still sees the parameter without its plant link.
                BridelorCreatorPlant_PropertyChanged(sender, new PropertyChangedEventArgs("Parameter"));

                Parameters[e.NewStartingIndex].Layer = BridelorCreatorParameterLayer.Plant;
                Parameters[e.NewStartingIndex].ParentPlant = this;

            }
            // For Remove, the UI notification is raised first, then handlers are detached and
            // references cleared.
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                //Collection Changed Event for UI
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Parameter"));

                if (e.OldItems != null && e.OldItems.Count > 0)
                {
                    // Entries in OldItems that are not parameters are skipped by the as-cast.
                    foreach (object oldItem in e.OldItems)
                    {
                        var parameter = oldItem as BridelorCreatorParameter;
                        if (parameter != null)
                        {
                            parameter.PropertyChanged -= BridelorCreatorPlant_PropertyChanged;
                            foreach (var hwZone in this.HwZones)
                            {
                                foreach (var sequence in hwZone.Sequences)
                                {
                                    // While the parameter's DragDropActive flag is set, references
                                    // to it are left in place. Otherwise every sequence in every
                                    // hardware zone clears its driver, zone and fault references,
                                    // and then the plant's own fault lists are cleared.
                                    if (!parameter.DragDropActive)
                                    {
                                        sequence.CheckAllDriverForRemovedParameter(parameter);
                                        sequence.CheckAllZonesForRemovedParameter(parameter);
                                        sequence.CheckAllCmzForRemovedParameter(parameter);
                                    }
                                }
                            }
                            if (!parameter.DragDropActive)
                            {
                                CheckAllCmzForRemovedParameter(parameter);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Clears every reference to a removed parameter from the plant's fatal, gate-fortress and
        /// warning fault lists. Reflection finds each public property of the fault's runtime type
        /// whose declared type is exactly BridelorCreatorParameter. Properties typed as a subclass or
        /// interface are not matched. Each matched property must have a setter, or SetValue throws.
        /// </summary>
        public void CheckAllCmzForRemovedParameter(BridelorCreatorParameter parameterOld)
        {
            foreach (var cmz in this.TcmzFatalFaults)
            {
                // GetType inspects the runtime type, so properties declared on subclasses of
                // BridelorCreatorCMZ are matched as well. For example, a fault with two such
                // properties that both hold the removed parameter has both set to null, while a
                // third property holding another parameter keeps it.
                var properties = cmz.GetType().GetProperties();
                var parameterProperties = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));

                foreach (var parameterProperty in parameterProperties)
                {

                    object value = parameterProperty.GetValue(cmz);
                    if (value != null)
                    {
                        BridelorCreatorParameter parameter = value as BridelorCreatorParameter;
                        if (parameter != null)
                        {
                            // SetValue is called only on a match, so faults that never referenced
                            // the removed parameter see no setter call. The same scan then runs
                            // over the gate-fortress and warning lists.
                            if (parameter == parameterOld)
                            {
                                parameterProperty.SetValue(cmz, null);

                            }
                        }
                    }

                }
            }

            foreach (var cmz in this.TcmzGateFortressFaults)
            {
                var properties = cmz.GetType().GetProperties();
                var parameterProperties = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));

                foreach (var parameterProperty in parameterProperties)
                {

                    object value = parameterProperty.GetValue(cmz);
                    if (value != null)
                    {
                        BridelorCreatorParameter parameter = value as BridelorCreatorParameter;
                        if (parameter != null)
                        {
                            if (parameter == parameterOld)
                            {
                                parameterProperty.SetValue(cmz, null);

                            }
                        }
                    }

                }
            }

            foreach (var cmz in this.TcmzWarningFaults)
            {
                var properties = cmz.GetType().GetProperties();
                var parameterProperties = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));

                foreach (var parameterProperty in parameterProperties)
                {

                    object value = parameterProperty.GetValue(cmz);
                    if (value != null)
                    {
                        BridelorCreatorParameter parameter = value as BridelorCreatorParameter;
                        if (parameter != null)
                        {
                            if (parameter == parameterOld)
                            {
                                parameterProperty.SetValue(cmz, null);

                            }
                        }
                    }

                }
            }
        }

        #endregion

        /// <summary>
        /// CMZ CollectionChange Handling
        /// </summary>
        private void CMZ_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add sets FaultMode and Parent from the list the fault entered, so a fault moved here
            // from the warning list becomes a fatal fault. Unlike the parameter handler, the
            // notification is raised after these are set.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                //Subscribe to PropertyChanged of added Cmz
                _TCMZ_FatalFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorPlant_PropertyChanged;
                _TCMZ_FatalFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.FatalFaults;
                _TCMZ_FatalFaults[e.NewStartingIndex].Parent = this;

                BridelorCreatorPlant_PropertyChanged(sender, new PropertyChangedEventArgs("PlantTcmzFatalFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                //Collection Changed Event for UI
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("PlantTcmzFatalFaults"));
                // Each removed entry is expected to be a BridelorCreatorCMZ, since the foreach
                // casts it directly.
                if (e.OldItems != null)
                {
                    foreach (BridelorCreatorCMZ oldCmz in e.OldItems)
                        oldCmz.PropertyChanged -= BridelorCreatorPlant_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// CMZ Warning CollectionChange Handling
        /// </summary>
        private void _TCMZ_WarningFaults_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same pattern as the fatal list, with FaultMode WarningFaults and the property name
            // PlantTcmzWarningFaults.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                //Subscribe to PropertyChanged of added Cmz
                _TCMZ_WarningFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorPlant_PropertyChanged;
                _TCMZ_WarningFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.WarningFaults;
                _TCMZ_WarningFaults[e.NewStartingIndex].Parent = this;

                BridelorCreatorPlant_PropertyChanged(sender, new PropertyChangedEventArgs("PlantTcmzWarningFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                //Collection Changed Event for UI
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("PlantTcmzWarningFaults"));
                if (e.OldItems != null)
                {
                    foreach (BridelorCreatorCMZ oldCmz in e.OldItems)
                        oldCmz.PropertyChanged -= BridelorCreatorPlant_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// CMZ Gate Fortress CollectionChange Handling
        /// </summary>
        private void _TCMZ_GateFortressFaults_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same pattern as the fatal list, with FaultMode GateFortressFaults and the property
            // name PlantTcmzGateFortressFaults.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                //Subscribe to PropertyChanged of added Cmz
                _TCMZ_GateFortressFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorPlant_PropertyChanged;
                _TCMZ_GateFortressFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.GateFortressFaults;
                _TCMZ_GateFortressFaults[e.NewStartingIndex].Parent = this;

                BridelorCreatorPlant_PropertyChanged(sender, new PropertyChangedEventArgs("PlantTcmzGateFortressFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                //Collection Changed Event for UI
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("PlantTcmzGateFortressFaults"));
                if (e.OldItems != null)
                {
                    foreach (BridelorCreatorCMZ oldCmz in e.OldItems)
                        oldCmz.PropertyChanged -= BridelorCreatorPlant_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// MachineArea CollectionChange Handling
        /// </summary>
        private void MachineAreas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // For an added hardware zone, the HwZones notification is raised before ParentPlant is
            // set.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                //Subscribe to PropertyChanged of added Zone
                HwZones[e.NewStartingIndex].PropertyChanged += BridelorCreatorPlant_PropertyChanged;
                BridelorCreatorPlant_PropertyChanged(sender, new PropertyChangedEventArgs(nameof(this.HwZones)));

                HwZones[e.NewStartingIndex].ParentPlant = this;

            }
            // Only Remove detaches handlers. A moved zone stays in the list and keeps its
            // subscription.
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (BridelorCreatorHwZone oldZone in e.OldItems)
                    oldZone.PropertyChanged -= BridelorCreatorPlant_PropertyChanged;
            }
            // Remove and Move notify under the name HwZones with the collection as sender, while
            // Add notifies through the forwarding method below. Replace and Reset raise nothing
            // here.
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Move)
            {
                //Collection Changed Event for UI
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(this.HwZones)));
            }

        }
        /// <summary>
        /// Plant Props Changed Handling
        /// </summary>
        private void BridelorCreatorPlant_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards with the original sender and arguments, so a listener on the plant sees
            // child property names and the child or collection as sender, not the plant. Every
            // child subscription and each Add notification goes through here.
            PropertyChanged?.Invoke(sender, e);
        }

        #endregion

        #region properties

        [Browsable(false)]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // An equal value returns early, so assigning the same value raises no event.
                if (_ID == value)
                    return;

                _ID = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.ID));
            }
        }

        [Browsable(false)]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (string.Equals(_Name, value, StringComparison.Ordinal))
                    return;

                _Name = value;
                // NamePlcOpenCompliant is derived from Name, so it is announced too, and before
                // Name itself.
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.NamePlcOpenCompliant));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.Name));
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public string NamePlcOpenCompliant
        {
            get
            {
                // Computed from the current Name on each get and excluded from JSON, so it always
                // matches Name and is never stored.
                string namePlcOpenCompliant = StringExtensions.ToPlcOpenCompliantString(this.Name);

                return namePlcOpenCompliant;
            }
        }

        [Category("Plant Global")]
        [DisplayName("Startup Delay")]
        [Description("Global Preset for Startup Delay in PLC Time Format (T#3s)")]
        [DefaultValue("T#3s")]
        public string StartupDelay
        {
            get { return _StartupDelay; }
            set
            {
                // The comparison is ordinal, so "T#3s" and "t#3s" count as different and both
                // raise a change. The text is stored as given, with no format check here.
                if (string.Equals(_StartupDelay, value, StringComparison.Ordinal))
                    return;

                _StartupDelay = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.StartupDelay));
            }
        }

        /// <summary>
        /// Old CMZ heissen jetzt TcmzFatalFaults
        /// </summary>
        [JsonProperty("CMZ")]
        [Browsable(false)]
        private ObservableCollection<BridelorCreatorCMZ> CMZ
        {
            // With no getter, Json.NET only reads the "CMZ" key and never writes it. Each item is
            // appended to TcmzFatalFaults, whose Add handler marks it FatalFaults and sets its
            // Parent. Items already in the list stay, and a null value adds nothing.
            set
            {
                if (value != null)
                {
                    foreach (var cmz in value)
                        this.TcmzFatalFaults.Add(cmz);
                }
            }
        }

        [Browsable(false)]
        [JsonProperty("TcmzFatalFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzFatalFaults
        {
            get { return _TCMZ_FatalFaults; }
            private set
            {
                // The constructor attaches the collection handler to the instance it creates.
                // Json.NET, with its default object-creation handling, fills that existing
                // instance rather than calling this private setter.
                if (object.Equals(TcmzFatalFaults, value))
                    return;

                _TCMZ_FatalFaults = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzFatalFaults));
            }
        }

        [Browsable(false)]
        [JsonProperty("TcmzGateFortressFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzGateFortressFaults
        {
            get { return _TCMZ_GateFortressFaults; }
            private set
            {
                if (object.Equals(TcmzGateFortressFaults, value))
                    return;

                _TCMZ_GateFortressFaults = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzGateFortressFaults));
            }
        }

        [Browsable(false)]
        [JsonProperty("TcmzWarningFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzWarningFaults
        {
            get { return _TCMZ_WarningFaults; }
            private set
            {
                if (object.Equals(TcmzWarningFaults, value))
                    return;

                _TCMZ_WarningFaults = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzWarningFaults));
            }
        }

        [Browsable(false)]
        public ObservableCollection<BridelorCreatorHwZone> HwZones
        {
            get { return _HwZones; }
            private set
            {
                // All the All* names are raised because those views are computed from HwZones.
                // They fire only when the whole collection is replaced, not when zones are added
                // or removed.
                if (object.Equals(_HwZones, value))
                    return;

                _HwZones = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllSteps));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllCrossSequenceMasterSteps));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllSequences));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllHwZones));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllZones));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllParameter));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllZonesWoSystemZones));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllDrivers));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.AllDriversDistinct));
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.HwZones));
            }
        }

        /// <summary>
        /// These group lists are public and not marked JsonIgnore, so they are serialized with the
        /// plant.
        /// </summary>
        [Browsable(false)]
        public ObservableCollection<String> TcmzFatalGridViewGroups
        {
            get { return _TcmzFatalGridViewGroups; }
            private set
            {
                if (object.Equals(_TcmzFatalGridViewGroups, value))
                    return;

                _TcmzFatalGridViewGroups = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzFatalGridViewGroups));
            }
        }
        [Browsable(false)]
        public ObservableCollection<String> TcmzGateFortressGridViewGroups
        {
            get { return _TcmzGateFortressGridViewGroups; }
            private set
            {
                if (object.Equals(_TcmzGateFortressGridViewGroups, value))
                    return;

                _TcmzGateFortressGridViewGroups = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzGateFortressGridViewGroups));
            }
        }
        [Browsable(false)]
        public ObservableCollection<String> TcmzWarningGridViewGroups
        {
            get { return _TcmzWarningGridViewGroups; }
            private set
            {
                if (object.Equals(_TcmzWarningGridViewGroups, value))
                    return;

                _TcmzWarningGridViewGroups = value;
                OnPropertyChanged(ExpressionExtension.PropertyName(() => this.TcmzWarningGridViewGroups));
            }
        }

        #endregion

        #region Non Serialisable / Replaceable Properties

        #region Event Helpers

        private void TcmzWarningGridViewGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The three TCMZ group handlers and the parameter-group handler raise the event with
            // the collection as sender and the list's property name.
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(this.TcmzWarningGridViewGroups)));
        }

        private void TcmzGateFortressGridViewGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(this.TcmzGateFortressGridViewGroups)));
        }

        private void TcmzFatalGridViewGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(this.TcmzFatalGridViewGroups)));
        }

        private void ParameterGridViewGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(this.ParameterGridViewGroups)));
        }
        #endregion
        #region NotifyPropertyChanged

        /// <summary>
        /// Declared with new; the plant's own changes (through OnPropertyChanged) and all
        /// forwarding in this class raise this one.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Because this overrides the base method, base-class calls to OnPropertyChanged also raise
        /// the event declared here. The sender is the plant, unlike forwarded events.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        #endregion
        [JsonIgnore]
        [Browsable(false)]
        public List<BridelorCreatorStepBase> AllSteps
        {
            get
            {
                // Built fresh on each get, in hardware-zone, sequence, step order. Editing the
                // returned list does not change the model, and the list is not kept up to date.
                List<BridelorCreatorStepBase> allSteps = new List<BridelorCreatorStepBase>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (var step in sequence.Steps)
                        {
                            allSteps.Add(step);
                        }
                    }
                }
                return allSteps;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public List<BridelorCreatorStepCrossSequenceMasterSetter> AllCrossSequenceMasterSteps
        {
            // Filters the flattened steps by runtime type, so subclasses of the setter step are
            // included.
            get { return AllSteps.OfType<BridelorCreatorStepCrossSequenceMasterSetter>().ToList(); }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorSequence> AllSequences
        {
            get
            {
                // A new ObservableCollection on each call. Later model changes raise nothing on
                // it.
                ObservableCollection<BridelorCreatorSequence> allSequences = new ObservableCollection<BridelorCreatorSequence>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        allSequences.Add(sequence);
                    }
                }
                return allSequences;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorHwZone> AllHwZones
        {
            get
            {
                // A shallow copy: a new collection holding the same zone objects as HwZones.
                ObservableCollection<BridelorCreatorHwZone> allHwZones = new ObservableCollection<BridelorCreatorHwZone>();

                foreach (var hwZone in this.HwZones)
                {
                    allHwZones.Add(hwZone);

                }
                return allHwZones;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorZoneBase> AllZones
        {
            get
            {
                // Zones from every sequence of every hardware zone, in nesting order. A zone
                // object present in two sequences appears twice.
                ObservableCollection<BridelorCreatorZoneBase> allZones = new ObservableCollection<BridelorCreatorZoneBase>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (var zone in sequence.Zones)
                        {
                            allZones.Add(zone);
                        }
                    }
                }
                return allZones;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorParameter> AllParameter
        {
            get
            {
                // Plant parameters come first, then for each hardware zone its own parameters
                // followed by those of its sequences. For example, plant P1, zone Z holding Z1,
                // and sequence S holding S1 give P1, Z1, S1.
                ObservableCollection<BridelorCreatorParameter> allParameters = new ObservableCollection<BridelorCreatorParameter>();

                foreach (var parameter in this.Parameters)
                {
                    allParameters.Add(parameter);
                }

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var parameter in hwZone.Parameters)
                    {
                        allParameters.Add(parameter);
                    }
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (var parameter in sequence.Parameters)
                        {
                            allParameters.Add(parameter);
                        }
                    }
                }
                return allParameters;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorZoneBase> AllZonesWoSystemZones
        {
            get
            {
                ObservableCollection<BridelorCreatorZoneBase> allZones = new ObservableCollection<BridelorCreatorZoneBase>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (var zone in sequence.Zones)
                        {
                            // Only zones whose IsSystemZone is false are kept.
                            if (!zone.IsSystemZone)
                                allZones.Add(zone);
                        }
                    }
                }
                return allZones;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorDriver> AllDrivers
        {
            get
            {
                // No de-duplication is done here; AllDriversDistinct filters by name.
                ObservableCollection<BridelorCreatorDriver> allDrivers = new ObservableCollection<BridelorCreatorDriver>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (var driver in sequence.Drivers)
                        {
                            allDrivers.Add(driver);
                        }
                    }
                }
                return allDrivers;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorDriver> AllDriversDistinct
        {
            get
            {
                ObservableCollection<BridelorCreatorDriver> allDriversDistinct = new ObservableCollection<BridelorCreatorDriver>();

                foreach (var hwZone in this.HwZones)
                {
                    foreach (var sequence in hwZone.Sequences)
                    {
                        foreach (BridelorCreatorDriver driver in sequence.Drivers)
                        {
                            // The first driver with a given Name wins. Names are compared with
                            // string ==, which is ordinal and case-sensitive. For example, M1 in
                            // sequence A and M1 in sequence B yield only A's driver, while "m1"
                            // would still be added. Each check scans the result built so far.
                            if (!allDriversDistinct.Any(d => d.Name == driver.Name))
                            {
                                allDriversDistinct.Add(driver);
                            }
                        }
                    }
                }
                return allDriversDistinct;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public List<ILanguageItems> AllLanguageItems
        {
            get
            {
                // Only plant-level items are collected, in the order parameters, warning,
                // gate-fortress, then fatal faults. Parameters and faults of hardware zones and
                // sequences are not included.
                List<ILanguageItems> allLanguageItems = new List<ILanguageItems>();

                foreach (var item in this.Parameters)
                {
                    allLanguageItems.Add(item);
                }

                foreach (var item in this.TcmzWarningFaults)
                {
                    allLanguageItems.Add(item);
                }

                foreach (var item in this.TcmzGateFortressFaults)
                {
                    allLanguageItems.Add(item);
                }

                foreach (var item in this.TcmzFatalFaults)
                {
                    allLanguageItems.Add(item);
                }
                return allLanguageItems;
            }
        }
        #endregion

        #region methods

        public BridelorCreatorSequence GetBridelorMineSequenceByName(string SequenceName)
        {
            // Hardware zones are searched in order and the first match is returned. The result is
            // null when no zone matches or HwZones is empty. SingleOrDefault throws
            // InvalidOperationException if two sequences in one hardware zone share the name,
            // whereas a name repeated across zones returns the earlier zone's sequence.
            BridelorCreatorSequence result = null;

            foreach (var hwZone in this.HwZones)
            {
                result = hwZone.Sequences.SingleOrDefault(s => s.Name == SequenceName);

                if (result != null)
                    return result;
            }
            return result;
        }

        public int GetNextParameterNumber()
        {
            // Returns the maximum Number plus one, over plant-level Parameters only. For example,
            // numbers 3, 7 and 5 give 8, and an empty list gives 1. Gaps are not reused, and
            // numbers below 1 never lift the start value.
            int hiNumber = 0;

                foreach (var parameter in this.Parameters)
                {
                    if (parameter.Number > hiNumber)
                    {
                        hiNumber = parameter.Number;
                    }
                }
            

            return hiNumber + 1;
        }

        public int GetNextSequenceShortId()
        {
            
                // Same rule as GetNextParameterNumber, but taken over every sequence of every
                // hardware zone through AllSequences, so the result is above every ShortID in the
                // plant.
                int hiNumber = 0;

                foreach (var sequence in this.AllSequences)
                {
                    if (sequence.ShortID > hiNumber)
                    {
                        hiNumber = sequence.ShortID;
                    }
                }
                return hiNumber + 1;
            
        }

        #endregion

        #region Documentation

        public string GetDocumentationName()
        {
            // A null or empty Name falls back to "Plant", which then begins every PDF header path
            // below. ToString uses a different fallback.
            if (!String.IsNullOrEmpty(Name))
                return Name;
            return "Plant";
        }

        public DocumentHirarchyTree ExportToPdf(PdfDocument document, int margin)
        {
            // Applies the same margin to all four sides.
            int[] margins = { margin, margin, margin, margin };
            return ExportToPdf(document, margins);
        }

        public DocumentHirarchyTree ExportToPdf(PdfDocument document, int[] margins)
        {
            string grpName = GetDocumentationName();
            // Root of the returned tree, tagged with this plant. Children follow the PDF order:
            // parameter table, TCMZ group, then one node per hardware zone.
            DocumentHirarchyTree plantNode = new DocumentHirarchyTree() { GroupName = grpName, Tag = this };

            if (this.Parameters.Any())
            {
                // The header is built from the documentation name; for example, Name "Line1" gives
                // Line1\Parameters, where the escaped backslash is a single character.
                DocInfo parameterDocInfo = new DocInfo(margins) {
                    PageOrientation = PdfSharpCore.PageOrientation.Landscape,
                    PageSize = PdfSharpCore.PageSize.A4,
                    HeaderText = grpName + "\\Parameters"
                };
                var parameterTableColumns = BridelorCreatorParameter.GetPdfColumnInfos();
                // One row per plant parameter in list order, built by ToTableRow, with the columns
                // supplied by the parameter type.
                var parameterTableContent = new Object[Parameters.Count][];
                for (int i = 0; i < Parameters.Count; i++)
                {
                    parameterTableContent[i] = Parameters[i].ToTableRow();
                }
                var pdfParameterTable = BridelorPdf.DrawTable(document, parameterDocInfo, parameterTableContent, parameterTableColumns);
                plantNode.Children.Add(new DocumentHirarchyTree(pdfParameterTable) { GroupName = "Parameter" });

            }

            // The TCMZ group node and its tables are created only when at least one fault list has
            // entries, and an empty list gets no table of its own.
            if (this.TcmzFatalFaults.Any()|| this.TcmzGateFortressFaults.Any() || this.TcmzWarningFaults.Any())
            {
                // One DocInfo is shared by up to three tables, and HeaderText is overwritten
                // before each DrawTable call. With an empty Name the first header reads
                // Plant\TCMZ\FatalFaults.
                DocInfo cmzDocInfo = new DocInfo(margins) {
                    PageOrientation = PdfSharpCore.PageOrientation.Landscape,
                    PageSize = PdfSharpCore.PageSize.A4
                };
                var cmzTableColumns = BridelorCreatorCMZ.GetPdfColumnInfos();
                DocumentHirarchyTree cmzNode = new DocumentHirarchyTree() { GroupName = "TCMZ" };
                if (this.TcmzFatalFaults.Any())
                {
                    cmzDocInfo.HeaderText = grpName + "\\TCMZ\\FatalFaults";
                    var cmzTableContent = new Object[TcmzFatalFaults.Count][];
                    for (int i = 0; i < TcmzFatalFaults.Count; i++)
                    {
                        cmzTableContent[i] = TcmzFatalFaults[i].ToTableRow();
                    }
                    var pdfCmzTable = BridelorPdf.DrawTable(document, cmzDocInfo, cmzTableContent, cmzTableColumns);
                    cmzNode.Children.Add(new DocumentHirarchyTree(pdfCmzTable) { GroupName = "Fatal Faults" });
                }

                if (this.TcmzGateFortressFaults.Any())
                {
                    cmzDocInfo.HeaderText = grpName + "\\TCMZ\\GateFortressFaults";
                    var cmzTableContent = new Object[TcmzGateFortressFaults.Count][];
                    for (int i = 0; i < TcmzGateFortressFaults.Count; i++)
                    {
                        cmzTableContent[i] = TcmzGateFortressFaults[i].ToTableRow();
                    }
                    var pdfCmzTable = BridelorPdf.DrawTable(document, cmzDocInfo, cmzTableContent, cmzTableColumns);
                    cmzNode.Children.Add(new DocumentHirarchyTree(pdfCmzTable) { GroupName = "Gate Fortress Faults" });
                }

                if (this.TcmzWarningFaults.Any())
                {
                    cmzDocInfo.HeaderText = grpName + "\\TCMZ\\WarningFaults";
                    var cmzTableContent = new Object[TcmzWarningFaults.Count][];
                    for (int i = 0; i < TcmzWarningFaults.Count; i++)
                    {
                        cmzTableContent[i] = TcmzWarningFaults[i].ToTableRow();
                    }
                    var pdfCmzTable = BridelorPdf.DrawTable(document, cmzDocInfo, cmzTableContent, cmzTableColumns);
                    cmzNode.Children.Add(new DocumentHirarchyTree(pdfCmzTable) { GroupName = "TCMZ Warning Faults" });
                }
                plantNode.Children.Add(cmzNode);

            }

            // Each hardware zone exports onto the same document after the plant tables and returns
            // its own subtree.
            foreach (var hwZone in HwZones)
            {
                plantNode.Children.Add(hwZone.ExportToPdf(document, margins));
            }
            return plantNode;
        }

        #endregion

        #region Miscellaneous

        public override string ToString()
        {
            // A null Name becomes an empty string here, not the "Plant" used by
            // GetDocumentationName.
            return Name ?? "";
        }

        #endregion
    }
}
