/*
 * Models one hardware zone of a plant for an editor: its HMI and hardware-address flags, its
 * sequences, three lists of fault CMZs, its recipes and the parameter list it inherits. The
 * constructor subscribes to every collection. Each added item gets its back-reference (parent
 * zone, fault mode or parameter layer), and its PropertyChanged is relayed through the zone's own
 * event; removed items are unsubscribed. Removing a parameter also clears references to it in the
 * zone's sequences and CMZs. Json.NET stores the state, derived lists and titles are JsonIgnore'd,
 * and ExportToPdf turns the zone into a tree of PDF tables.
 */
using Newtonsoft.Json;
using PdfSharpCore.Pdf;
using Bridelor.Core.BridelorCreatorTypes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using static Bridelor.Core.BridelorCreatorTypes.BridelorCreatorEnums;


#nullable enable
namespace Bridelor.Core
{
    /// <summary>
    /// Identity and order use different keys. The IEqualityComparer members compare ID, while
    /// IComparable compares Name. Two zones with the same name but different IDs sort as equal yet
    /// are not equal, and a renamed zone stays equal to its old self.
    /// </summary>
    public class BridelorCreatorHwZone : BridelorCreatorParameterEditor, INotifyPropertyChanged, IBridelorFolderItem,IComparable,IEqualityComparer<BridelorCreatorHwZone>
    {

        #region Fields

        /// <summary>
        /// These four backing collections are created and subscribed in the constructor; the
        /// default! initializers only satisfy the nullable analysis until then.
        /// </summary>
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_FatalFaults = default!;
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_GateFortressFaults = default!;
        private ObservableCollection<BridelorCreatorCMZ> _TCMZ_WarningFaults = default!;
        private ObservableCollection<BridelorCreatorRecipe> _recipes = default!;

        private bool showIndication;
        /// <summary>
        /// The group-name collections are created at field initialization, before the constructor
        /// body runs, so the constructor can subscribe to them through their properties.
        /// </summary>
        private ObservableCollection<string> tcmzFatalGridViewGroups = new ObservableCollection<string>();
        private ObservableCollection<string> tcmzGateFortressGridViewGroups = new ObservableCollection<string>();
        private ObservableCollection<string> tcmzWarningGridViewGroups = new ObservableCollection<string>();

        /// <summary>
        /// Null while the zone is not attached to a plant. AllParameters, GetDirectory and sequence
        /// ShortID assignment each take a plant-less path in that case.
        /// </summary>
        private BridelorCreatorPlant? parentPlant;
        /// <summary>
        /// Declared nullable but set in the constructor, which is why the Sequences getter can use
        /// the null-forgiving operator.
        /// </summary>
        private ObservableCollection<BridelorCreatorSequence>? sequences;
        private string? name;
        private string? hmiDisplayText;
        private bool showSafetyFunctionKeySwitch;
        /// <summary>
        /// The only behavior flag here with a true default; every other flag starts as false.
        /// </summary>
        private bool autoResetHwZoneFatalFault = true;
        private bool eocModeSafetyFunctionKeySwitch;
        private bool manualModeHardwareAddress;
        private bool automaticModeHardwareAddress;
        private bool safetyFunctionHardwareAddress;
        private bool emergencyStopRelayHardwareAddress;
        private bool faultResetHardwareAddress;
        private bool releaseHardwareAddress;
        private bool lampTestHardwareAddress;
        private bool autoLampHardwareAddress;
        private bool safetyGateLampHardwareAddress;
        private bool emergencyStopLampHardwareAddress;
        private bool eocLampHardwareAddress;
        /// <summary>
        /// Receives a fresh Guid in the constructor and is overwritten when a stored zone is
        /// loaded, since ID has a public setter and is not JsonIgnore'd.
        /// </summary>
        private Guid id;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Each collection must exist before its handler is attached. The Sequences setter runs
        /// first and raises its notifications while nothing is listening yet.
        /// </summary>
        public BridelorCreatorHwZone()
        {
            // Goes through the property setter, so change notifications and
            // OnShowIndicationChanged fire, with no subscribers at this point.
            Sequences = new ObservableCollection<BridelorCreatorSequence>();
            Sequences.CollectionChanged += Sequences_CollectionChanged;

            // The three fault lists get separate handlers, and each handler stamps its own
            // CmzFaultMode on items added to it.
            _TCMZ_FatalFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_FatalFaults.CollectionChanged += CMZ_CollectionChanged;

            _TCMZ_GateFortressFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_GateFortressFaults.CollectionChanged += _TCMZ_GateFortressFaults_CollectionChanged;

            _TCMZ_WarningFaults = new ObservableCollection<BridelorCreatorCMZ>();
            _TCMZ_WarningFaults.CollectionChanged += _TCMZ_WarningFaults_CollectionChanged;

            _recipes = new ObservableCollection<BridelorCreatorRecipe>();
            _recipes.CollectionChanged += Recipes_CollectionChanged;

            // Parameters comes from the base class, whose constructor has already run. It is
            // subscribed here so that added parameters get the hardware-zone layer and this zone
            // as parent.
            Parameters.CollectionChanged += Parameter_CollectionChanged;

            ParameterGridViewGroups.CollectionChanged += ParameterGridViewGroups_CollectionChanged;

            TcmzFatalGridViewGroups.CollectionChanged += TcmzFatalGridViewGroups_CollectionChanged;
            TcmzGateFortressGridViewGroups.CollectionChanged += TcmzGateFortressGridViewGroups_CollectionChanged;
            TcmzWarningGridViewGroups.CollectionChanged += TcmzWarningGridViewGroups_CollectionChanged;

            // Equals and GetHashCode below rely solely on this value, so each new zone is distinct
            // until an ID is assigned.
            ID = Guid.NewGuid();
        }
        #endregion Constructors


        #region Properties

        /// <summary>
        /// The plant where the hwZone belongs to
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public BridelorCreatorPlant? ParentPlant
        {
            get => parentPlant;
            set
            {
                // Reassigning the same plant instance raises nothing.
                if (Equals(parentPlant, value))
                {
                    return;
                }
                parentPlant = value;
                // AllParameters includes the plant's parameters, so a new plant changes its
                // content even though no list of this zone changed.
                OnPropertyChanged(nameof(AllParameters));
                OnPropertyChanged(nameof(ParentPlant));
            }
        }

        /// <summary>
        /// List of sequences
        /// </summary>
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorSequence> Sequences
        {
            get => sequences!;
            set
            {
                // Replacing the collection does not move the CollectionChanged subscription made
                // in the constructor. Items added to a collection assigned here are therefore not
                // wired by Sequences_CollectionChanged.
                if (Equals(sequences, value))
                {
                    return;
                }
                sequences = value;
                OnPropertyChanged(nameof(AllParametersHwZoneAndSequences));
                // ShowIndication is computed from the sequences, so both the plain
                // ShowIndicationChanged event and a property notification are raised.
                OnShowIndicationChanged();
                OnPropertyChanged(nameof(ShowIndication));
                OnPropertyChanged(nameof(Sequences));
            }
        }

        /// <summary>
        /// PropertyChanged event for notifying the property value changed
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raises with this zone as sender. The collection handlers below pass the collection or a
        /// child item as sender instead, so listeners cannot rely on sender being the zone.
        /// </summary>
        protected override void OnPropertyChanged(string? propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
 
        /// <summary>
        /// Sets or gets the value which represents the name of the hwZone
        /// </summary>
        [Browsable(false)]
        public string? Name
        {
            get => name;
            set
            {
                // Ordinal comparison, so a change of case alone still counts as a change and
                // notifies.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                // Every property listed here is computed from Name, so all are announced together,
                // with Name itself last.
                OnPropertyChanged(nameof(NamePlcOpenCompliant));
                OnPropertyChanged(nameof(ParametersDocPaneTitle));
                OnPropertyChanged(nameof(FatalFaultsDocPaneTitle));
                OnPropertyChanged(nameof(GateFaultsDocPaneTitle));
                OnPropertyChanged(nameof(WarningFaultsDocPaneTitle));
                OnPropertyChanged(nameof(LanguagesDocPaneTitle));
                OnPropertyChanged(nameof(TreeViewItemTitle));
                OnPropertyChanged(nameof(PlcCodeTcmzMappingDocPaneTitle));
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Sets or gets the value which indiciates the text to display on the HMI's top bar
        /// </summary>
        [Display(Order = 5, ResourceType = typeof(CreatorTypesCommonResource), GroupName = "CategoryHmiSettings", Name = "HmiDisplayText_Name", Description = "HmiDisplayText_Description")]
        public string? HmiDisplayText
        {
            get => hmiDisplayText;
            set
            {
                // Ordinal, like Name; setting the same text again raises nothing.
                if (string.Equals(hmiDisplayText, value, StringComparison.Ordinal))
                {
                    return;
                }
                hmiDisplayText = value;
                OnPropertyChanged(nameof(HmiDisplayText));
            }
        }


        /// <summary>
        /// Sets or gets the value which indicates either the functionKeySwitch will be visible and can be used in operating modes
        /// </summary>
        [Display(Order = 5, ResourceType = typeof(CreatorTypesCommonResource), GroupName = "CategoryHmiSettings", Name = "ShowSafetyFunctionKeySwitch_Name", Description = "ShowSafetyFunctionKeySwitch_Description")]
        public bool ShowSafetyFunctionKeySwitch
        {
            // Stored and announced only; this class never reads the flag itself.
            get => showSafetyFunctionKeySwitch;
            set
            {
                if (showSafetyFunctionKeySwitch == value)
                {
                    return;
                }
                showSafetyFunctionKeySwitch = value;
                OnPropertyChanged(nameof(ShowSafetyFunctionKeySwitch));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates either the hardware zone fatal fault should resets automatically in the sequences or not. Otherwise a global or sequence reset is necessary.
        /// </summary>
        [Category("Behavior")]
        [Display(Order = 6, GroupName = "Behavior")]
        [Description("Sets or gets the value which indicates either the hardware zone fatal fault should resets automatically in the sequences or not. Otherwise a global or sequence reset is necessary.")]
        public bool AutoResetHwZoneFatalFault
        {
            get => autoResetHwZoneFatalFault;
            set
            {
                // The equality check keeps repeated writes of the same value from raising events.
                if (autoResetHwZoneFatalFault == value)
                {
                    return;
                }
                autoResetHwZoneFatalFault = value;
                OnPropertyChanged(nameof(AutoResetHwZoneFatalFault));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates either to activate the EOC mode the safety function key switch is needed or not.
        /// </summary>
        [Category("Behavior")]
        [Display(Order = 7, GroupName = "Behavior")]
        [Description("Sets or gets the value which indicates either to activate the EOC mode the safety function key switch is needed or not.")]
        public bool EocModeSafetyFunctionKeySwitch
        {
            get => eocModeSafetyFunctionKeySwitch;
            set
            {
                if (eocModeSafetyFunctionKeySwitch == value)
                {
                    return;
                }
                eocModeSafetyFunctionKeySwitch = value;
                OnPropertyChanged(nameof(EocModeSafetyFunctionKeySwitch));
            }
        }


        ///**************************** Hardware Zone - Inputs **********************************************************************************************/

        /// <summary>
        /// Sets or gets the value which indicates the manual mode key switch is declared with harware address or not.
        /// </summary>
        [Display(Order = 10, Name = "ManualModeHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"ManualModeKeySwitch\" should have the input address declaration (%I*) or not.")]
        public bool ManualModeHardwareAddress
        {
            // This and the other input address flags follow the same store-and-notify pattern;
            // nothing in this class reads them.
            get => manualModeHardwareAddress;
            set
            {
                if (manualModeHardwareAddress == value)
                {
                    return;
                }
                manualModeHardwareAddress = value;
                OnPropertyChanged(nameof(ManualModeHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the automatic mode key switch is declared with harware address or not.
        /// </summary>
        [Display(Order = 11, Name = "AutomaticModeHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xAutomaticModeKeySwitch\" should have the input address declaration (%I*) or not.")]
        public bool AutomaticModeHardwareAddress
        {
            get => automaticModeHardwareAddress;
            set
            {
                if (automaticModeHardwareAddress == value)
                {
                    return;
                }
                automaticModeHardwareAddress = value;
                OnPropertyChanged(nameof(AutomaticModeHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the safety function key switch is declared with harware address or not.
        /// </summary>
        [Display(Order = 12, Name = "SafetyFunctionHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xSafetyFunctionKeySwitch\" should have the input address declaration (%I*) or not.")]
        public bool SafetyFunctionHardwareAddress
        {
            get => safetyFunctionHardwareAddress;
            set
            {
                if (safetyFunctionHardwareAddress == value)
                {
                    return;
                }
                safetyFunctionHardwareAddress = value;
                OnPropertyChanged(nameof(SafetyFunctionHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the emergency stop relay with is declared with harware address or not.
        /// </summary>
        [Display(Order = 13, Name = "EmergencyStopRelayHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xEmergencyStopRelay\" should have the input address declaration (%I*) or not.")]
        public bool EmergencyStopRelayHardwareAddress
        {
            get => emergencyStopRelayHardwareAddress;
            set
            {
                if (emergencyStopRelayHardwareAddress == value)
                {
                    return;
                }
                emergencyStopRelayHardwareAddress = value;
                OnPropertyChanged(nameof(EmergencyStopRelayHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the fault reset signal is declared with harware address or not.
        /// </summary>
        [Display(Order = 14, Name = "FaultResetHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xFaultReset\" should have the input address declaration (%I*) or not.")]
        public bool FaultResetHardwareAddress
        {
            get => faultResetHardwareAddress;
            set
            {
                if (faultResetHardwareAddress == value)
                {
                    return;
                }
                faultResetHardwareAddress = value;
                OnPropertyChanged(nameof(FaultResetHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the safety gate release signal is declared with harware address or not.
        /// </summary>
        [Display(Order = 15, Name = "ReleaseHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xRelease\" should have the input address declaration (%I*) or not.")]
        public bool ReleaseHardwareAddress
        {
            get => releaseHardwareAddress;
            set
            {
                if (releaseHardwareAddress == value)
                {
                    return;
                }
                releaseHardwareAddress = value;
                OnPropertyChanged(nameof(ReleaseHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the lamp test signal is declared with harware address or not.
        /// </summary>
        [Display(Order = 16, Name = "LampTestHardwareAddress", GroupName = "Hardware Zone Inputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xLampTest\" should have the input address declaration (%I*) or not.")]
        public bool LampTestHardwareAddress
        {
            get => lampTestHardwareAddress;
            set
            {
                if (lampTestHardwareAddress == value)
                {
                    return;
                }
                lampTestHardwareAddress = value;
                OnPropertyChanged(nameof(LampTestHardwareAddress));
            }
        }


        ///**************************** Hardware Zone - Outputs **********************************************************************************************/

        /// <summary>
        /// Sets or gets the value which indicates the auto lamp is declared with harware address or not.
        /// </summary>
        [Display(Order = 20, Name = "AutoLampHardwareAddress", GroupName = "Hardware Zone Outputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xAutoLamp\" should have the output address declaration (%Q*) or not.")]
        public bool AutoLampHardwareAddress
        {
            // The output flags mirror the input flags; the %Q* meaning comes only from the Display
            // description.
            get => autoLampHardwareAddress;
            set
            {
                if (autoLampHardwareAddress == value)
                {
                    return;
                }
                autoLampHardwareAddress = value;
                OnPropertyChanged(nameof(AutoLampHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the safety gate lamp is declared with harware address or not.
        /// </summary>
        [Display(Order = 21, Name = "SafetyGateLampHardwareAddress", GroupName = "Hardware Zone Outputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xSafetyGateLamp\" should have the output address declaration (%Q*) or not.")]
        public bool SafetyGateLampHardwareAddress
        {
            get => safetyGateLampHardwareAddress;
            set
            {
                if (safetyGateLampHardwareAddress == value)
                {
                    return;
                }
                safetyGateLampHardwareAddress = value;
                OnPropertyChanged(nameof(SafetyGateLampHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the emergency stop lamp is declared with harware address or not.
        /// </summary>
        [Display(Order = 22, Name = "EmergencyStopLampHardwareAddress", GroupName = "Hardware Zone Outputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xEmergencyStopLamp\" should have the output address declaration (%Q*) or not.")]
        public bool EmergencyStopLampHardwareAddress
        {
            get => emergencyStopLampHardwareAddress;
            set
            {
                if (emergencyStopLampHardwareAddress == value)
                {
                    return;
                }
                emergencyStopLampHardwareAddress = value;
                OnPropertyChanged(nameof(EmergencyStopLampHardwareAddress));
            }
        }

        /// <summary>
        /// Sets or gets the value which indicates the EOC lamp is declared with harware address or not.
        /// </summary>
        [Display(Order = 23, Name = "EocLampHardwareAddress", GroupName = "Hardware Zone Outputs", Description = "Sets or gets the value which indicates either the hardware zone signal \"xEocLamp\" should have the output address declaration (%Q*) or not.")]
        public bool EocLampHardwareAddress
        {
            get => eocLampHardwareAddress;
            set
            {
                if (eocLampHardwareAddress == value)
                {
                    return;
                }
                eocLampHardwareAddress = value;
                OnPropertyChanged(nameof(EocLampHardwareAddress));
            }
        }


        /**************************** Not visible in overview - next propertiy **********************************************************************************************/

        /// <summary>
        /// Sets or gets the value which indicates the plc opencompliant string. Plc open allows only letters, numbers and "_"
        /// </summary>
        [Category("Internals")]
        [Display(Order = 99)]
        [JsonIgnore]
        public string? NamePlcOpenCompliant => Name.ToPlcOpenCompliantString();

        #endregion Properties

        #region TCMZs
        /// <summary>
        /// Write-only and private, yet Json.NET uses it because of JsonProperty, so a stored "CMZ"
        /// array is appended to TcmzFatalFaults. Each item goes through Add, so
        /// CMZ_CollectionChanged gives it the fatal fault mode and this zone as parent. Having no
        /// getter, it is never written out again.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("CMZ")]
        private ObservableCollection<BridelorCreatorCMZ> CMZ
        {
            set
            {
                // A null "CMZ" value leaves the fatal list untouched.
                if (value == null)
                {
                    return;
                }
                foreach (var cmz in value)
                {
                    // Adding one item at a time raises one Add event per CMZ, which is what the
                    // handler expects.
                    TcmzFatalFaults.Add(cmz);
                }
            }
        }


        /// <summary>
        /// The fatal faults CMZs
        /// </summary>
        [Browsable(false)]
        [JsonProperty("TcmzFatalFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzFatalFaults
        {
            // When the getter returns an existing collection, Json.NET fills it by default, so
            // loaded items pass through CMZ_CollectionChanged. A collection assigned through the
            // private setter would carry no such subscription.
            get => _TCMZ_FatalFaults;
            private set
            {
                if (Equals(TcmzFatalFaults, value))
                {
                    return;
                }
                _TCMZ_FatalFaults = value;
                OnPropertyChanged(nameof(TcmzFatalFaults));
            }
        }
        /// <summary>
        /// Loaded the same way as TcmzFatalFaults; items added here are stamped with the
        /// GateFortressFaults mode.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("TcmzGateFortressFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzGateFortressFaults
        {
            get => _TCMZ_GateFortressFaults;
            private set
            {
                if (Equals(TcmzGateFortressFaults, value))
                {
                    return;
                }
                _TCMZ_GateFortressFaults = value;
                OnPropertyChanged(nameof(TcmzGateFortressFaults));
            }
        }
        /// <summary>
        /// Loaded the same way; items added here are stamped with the WarningFaults mode.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("TcmzWarningFaults")]
        public ObservableCollection<BridelorCreatorCMZ> TcmzWarningFaults
        {
            get => _TCMZ_WarningFaults;
            private set
            {
                if (Equals(TcmzWarningFaults, value))
                {
                    return;
                }
                _TCMZ_WarningFaults = value;
                OnPropertyChanged(nameof(TcmzWarningFaults));
            }
        }
        #endregion

        #region recipes
        /// <summary>
        /// Filled in place on load, so Recipes_CollectionChanged sets each recipe's ParentHwZone
        /// and relays its changes.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("Recipes")]
        public ObservableCollection<BridelorCreatorRecipe> Recipes
        {
            get => _recipes;
            private set
            {
                if (Equals(_recipes, value))
                {
                    return;
                }
                _recipes = value;
                OnPropertyChanged(nameof(Recipes));
            }
        }
        #endregion


        #region Gridview Groups
        /// <summary>
        /// The grid view groups for the fatals
        /// </summary>
        [Browsable(false)]
        public ObservableCollection<string> TcmzFatalGridViewGroups
        {
            // Not JsonIgnore'd and with a public getter, so the group names are stored with the
            // zone.
            get => tcmzFatalGridViewGroups;
            private set
            {
                if (Equals(tcmzFatalGridViewGroups, value))
                {
                    return;
                }
                tcmzFatalGridViewGroups = value;
                OnPropertyChanged(nameof(TcmzFatalGridViewGroups));
            }
        }

        [Browsable(false)]
        public ObservableCollection<string> TcmzGateFortressGridViewGroups
        {
            get => tcmzGateFortressGridViewGroups;
            private set
            {
                if (Equals(tcmzGateFortressGridViewGroups, value))
                {
                    return;
                }
                tcmzGateFortressGridViewGroups = value;
                OnPropertyChanged(nameof(TcmzGateFortressGridViewGroups));
            }
        }

        [Browsable(false)]
        public ObservableCollection<string> TcmzWarningGridViewGroups
        {
            get => tcmzWarningGridViewGroups;
            private set
            {
                if (Equals(tcmzWarningGridViewGroups, value))
                {
                    return;
                }
                tcmzWarningGridViewGroups = value;
                OnPropertyChanged(nameof(TcmzWarningGridViewGroups));
            }
        }

        /// <summary>
        /// Re-raises an edit inside the list as a change of the list property, with the collection
        /// as sender. A listener bound to the property therefore hears about items being added or
        /// removed.
        /// </summary>
        private void TcmzWarningGridViewGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(TcmzWarningGridViewGroups)));
        }

        private void TcmzGateFortressGridViewGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(TcmzGateFortressGridViewGroups)));
        }
        private void TcmzFatalGridViewGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(TcmzFatalGridViewGroups)));
        }

        /// <summary>
        /// The grid view groups
        /// </summary>
        [Browsable(false)]
        public ObservableCollection<string> ParameterGridViewGroups { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Same relay for the parameter groups; this collection is get-only and created once per
        /// zone.
        /// </summary>
        private void ParameterGridViewGroups_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(ParameterGridViewGroups)));
        }
        #endregion


        #region Eventhandlers and methods
        /// <summary>
        /// Only Add and Remove are handled. The recipe at NewStartingIndex is the added one, since
        /// ObservableCollection reports one item per Add or Insert.
        /// </summary>
        private void Recipes_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                Recipes[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                // Raised before ParentHwZone is set, with the collection as sender, so a listener
                // reacting to "Recipe" sees the new recipe before its parent is assigned.
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs("Recipe"));
                Recipes[e.NewStartingIndex].ParentHwZone = this;
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // The notification goes out first; then the removed recipes are unsubscribed.
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Recipe"));
                DetachOldItems(e);
            }
        }


        /// <summary>
        /// Add wires the new parameter into this zone, and Remove unsubscribes it and, unless a
        /// drag is in progress, erases references to it.
        /// </summary>
        private void Parameter_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Subscribed first, so any PropertyChanged the parameter raises while Layer and
                // ParentHwZone are set below is relayed too.
                Parameters[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs("Parameter"));
                // The layer is set on every add, whatever value the parameter carried before.
                Parameters[e.NewStartingIndex].Layer = BridelorCreatorParameterLayer.HwZone;
                Parameters[e.NewStartingIndex].ParentHwZone = this;
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Parameter"));
                DetachOldItems(e);
                // OldItems can be null or empty, and then there is nothing to clean up.
                if (e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (var old in e.OldItems)
                    {
                        BridelorCreatorParameter? oldParameter = old as BridelorCreatorParameter;
                        // A parameter removed while DragDropActive is true keeps every reference
                        // to it; only a plain removal clears them.
                        if (oldParameter != null && oldParameter.DragDropActive == false)
                        {
                            // Sequences are checked first, each clearing the parameter from its
                            // drivers, zones and CMZs, and then the zone's own CMZs are cleared.
                            foreach (var sequence in Sequences)
                            {
                                sequence.CheckAllDriverForRemovedParameter(oldParameter);
                                sequence.CheckAllZonesForRemovedParameter(oldParameter);
                                sequence.CheckAllCmzForRemovedParameter(oldParameter);
                            }
                            CheckAllCmzForRemovedParameter(oldParameter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets to null every public property whose declared type is exactly BridelorCreatorParameter
        /// and which holds the given parameter, on each fatal, gate fortress and warning CMZ. The
        /// PropertyType filter does not match properties typed as a subclass, an interface or a
        /// collection of parameters. A matching property with no setter would make SetValue throw.
        /// Example: if a CMZ has two parameter properties that both hold the removed parameter,
        /// both end as null and the rest are untouched.
        /// </summary>
        public void CheckAllCmzForRemovedParameter(BridelorCreatorParameter parameterOld)
        {
            // Fatal faults are scanned first; the two loops below repeat the same scan for the
            // gate fortress and warning lists.
            foreach (var cmz in TcmzFatalFaults)
            {
                // The properties are found by reflection, so a new parameter property on
                // BridelorCreatorCMZ is covered here without changing this method.
                var properties = cmz.GetType().GetProperties();
                // The properties come from the runtime type, so those declared on a subclass of
                // BridelorCreatorCMZ are scanned too, as long as their declared type matches
                // exactly.
                var filter = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));
                foreach (var item in filter)
                {
                    // An empty slot returns null from GetValue and is skipped before the type
                    // test.
                    var propValue = item.GetValue(cmz);
                    if (propValue != null)
                    {
                        var propValueParameter = propValue as BridelorCreatorParameter;
                        if (propValueParameter != null)
                        {
                            if (propValueParameter == parameterOld)
                            {
                                item.SetValue(cmz, null);
                            }
                        }
                    }
                }
            }

            // Same scan for the gate fortress list.
            foreach (var cmz in TcmzGateFortressFaults)
            {
                var properties = cmz.GetType().GetProperties();
                var filter = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));
                foreach (var item in filter)
                {
                    var propValue = item.GetValue(cmz);
                    if (propValue != null)
                    {
                        var propValueParameter = propValue as BridelorCreatorParameter;
                        if (propValueParameter != null)
                        {
                            if (propValueParameter == parameterOld)
                            {
                                item.SetValue(cmz, null);
                            }
                        }
                    }
                }
            }

            // Same scan for the warning list.
            foreach (var cmz in TcmzWarningFaults)
            {
                var properties = cmz.GetType().GetProperties();
                var filter = properties.Where(z => z.PropertyType == typeof(BridelorCreatorParameter));
                foreach (var item in filter)
                {
                    var propValue = item.GetValue(cmz);
                    if (propValue != null)
                    {
                        var propValueParameter = propValue as BridelorCreatorParameter;
                        if (propValueParameter != null)
                        {
                            if (propValueParameter == parameterOld)
                            {
                                item.SetValue(cmz, null);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The added CMZ is tagged as a fatal fault and parented to this zone before
        /// HwZoneTcmzFatalFaults is announced. The recipe and sequence handlers announce first
        /// instead. A CMZ moved between lists takes the fault mode of the list it is added to last.
        /// </summary>
        private void CMZ_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                _TCMZ_FatalFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                _TCMZ_FatalFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.FatalFaults;
                _TCMZ_FatalFaults[e.NewStartingIndex].Parent = this;
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs("HwZoneTcmzFatalFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // The event name is a plain string, not a property of this class, so listeners
                // must match it literally.
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("HwZoneTcmzFatalFaults"));
                DetachOldItems(e);
            }
        }
        /// <summary>
        /// Same wiring as the fatal handler, but with the warning fault mode and the
        /// HwZoneTcmzWarningFaults name.
        /// </summary>
        private void _TCMZ_WarningFaults_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                _TCMZ_WarningFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                _TCMZ_WarningFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.WarningFaults;
                _TCMZ_WarningFaults[e.NewStartingIndex].Parent = this;
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs("HwZoneTcmzWarningFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("HwZoneTcmzWarningFaults"));
                DetachOldItems(e);
            }
        }

        /// <summary>
        /// Same wiring with the gate fortress fault mode and the HwZoneTcmzGateFortressFaults name.
        /// </summary>
        private void _TCMZ_GateFortressFaults_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                _TCMZ_GateFortressFaults[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                _TCMZ_GateFortressFaults[e.NewStartingIndex].FaultMode = CmzFaultMode.GateFortressFaults;
                _TCMZ_GateFortressFaults[e.NewStartingIndex].Parent = this;
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs("HwZoneTcmzGateFortressFaults"));
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("HwZoneTcmzGateFortressFaults"));
                DetachOldItems(e);
            }
        }

        /// <summary>
        /// Add wires the sequence and may assign it a ShortID; Remove and Move only announce the
        /// change and, for Remove, unsubscribe.
        /// </summary>
        private void Sequences_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                Sequences[e.NewStartingIndex].PropertyChanged += BridelorCreatorMachineArea_PropertyChanged;
                BridelorCreatorMachineArea_PropertyChanged(sender, new PropertyChangedEventArgs(nameof(Sequences)));
                // The parent is set before the ShortID check, and the check itself reads the
                // zone's ParentPlant.
                Sequences[e.NewStartingIndex].ParentHwZone = this;
                // ShortID 0 counts as unassigned. A new sequence with ShortID 0 added to a zone
                // that has a plant gets the plant's next number, while a loaded sequence with
                // ShortID 4 keeps 4. With no plant, the ID stays 0.
                if (Sequences[e.NewStartingIndex].ShortID == 0 && ParentPlant != null)
                {
                    Sequences[e.NewStartingIndex].ShortID = ParentPlant.GetNextSequenceShortId();
                }
            }
            // Move is announced as well, but DetachOldItems returns at once for Move, so the moved
            // sequence stays subscribed.
            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Move)
            {
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(nameof(Sequences)));
                DetachOldItems(e);
            }
        }
        /// <summary>
        /// Relays an event unchanged, keeping the original sender and property name, so the zone's
        /// listeners may see a sequence, parameter, CMZ or collection as sender.
        /// </summary>
        private void BridelorCreatorMachineArea_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        private void DetachOldItems(NotifyCollectionChangedEventArgs e)
        {
            // Only Remove detaches; for Move, Replace or Reset nothing is unsubscribed here.
            if (e.Action != NotifyCollectionChangedAction.Remove || e.OldItems == null)
            {
                return;
            }
            foreach (var old in e.OldItems)
            {
                // Items that do not implement INotifyPropertyChanged were never subscribed and are
                // skipped.
                if (old is INotifyPropertyChanged item)
                {
                    item.PropertyChanged -= BridelorCreatorMachineArea_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Not serialized; holds whatever object a caller attaches for the tree view and is never
        /// read in this class.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public object? ProjectExplorerTreeViewItem { get; set; }
        #endregion Eventhandlers and methods
        [Browsable(false)]
        public Guid ID
        {
            get => id;
            set
            {
                // The same ID assigned again raises nothing.
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Gets the next free parameter number
        /// </summary>
        public int GetNextParameterNumber()
        {
            // Starting at 0 makes the result at least 1. Numbers 3, 7 and 5 give 8, gaps such as 1
            // and 2 are not reused, an empty list gives 1, and negative numbers never lower the
            // result.
            int nextNumber = 0;
            foreach (var item in this.Parameters)
            {
                if (item.Number > nextNumber)
                {
                    nextNumber = item.Number;
                }
            }
            return nextNumber + 1;
        }

        #region Pdf
        /// <summary>
        /// Builds the header prefix for the PDF tables. With plant documentation name "Line1" and
        /// zone name "ZoneA", it returns "Line1\ZoneA"; without a plant, it returns the zone name
        /// alone.
        /// </summary>
        private string GetDirectory()
        {
            var plant = this.ParentPlant;
            if (plant != null)
            {
                return $"{plant.GetDocumentationName()}\\{this.Name!}";
            }
            return this.Name!;
        }

        /// <summary>
        /// Uses the same margin for all four entries of the margins array.
        /// </summary>
        public DocumentHirarchyTree ExportToPdf(PdfDocument document, int margin)
            => ExportToPdf(document, new int[] { margin, margin, margin, margin });

        public DocumentHirarchyTree ExportToPdf(PdfDocument document, int[] margins)
        {
            // The returned node carries the zone itself as Tag. Its children follow the drawing
            // order: the TCMZ group, the parameter table, then one node per sequence.
            DocumentHirarchyTree tree = new DocumentHirarchyTree() { GroupName = Name!, Tag = this };
            string documentPath = GetDirectory();
            // The TCMZ group node exists only when at least one fault list has items, and an empty
            // list gets neither a table nor a child node.
            if (this.TcmzFatalFaults.Any()
                || this.TcmzGateFortressFaults.Any()
                || this.TcmzWarningFaults.Any())
            {
                // One DocInfo serves up to three tables; only HeaderText changes, and it is
                // reassigned before each DrawTable call.
                DocInfo docInfo = new DocInfo(margins) { PageOrientation = PdfSharpCore.PageOrientation.Landscape, PageSize = PdfSharpCore.PageSize.A4 };
                // All three fault lists share one column layout taken from BridelorCreatorCMZ.
                ColumnInfo[] columnInfos = BridelorCreatorCMZ.GetPdfColumnInfos();
                DocumentHirarchyTree cmzTree = new DocumentHirarchyTree() { GroupName = "TCMZ" };
                if (this.TcmzFatalFaults.Any())
                {
                    // With the example above, this header reads "Line1\ZoneA\TCMZ\FatalFaults".
                    docInfo.HeaderText = documentPath + "\\TCMZ\\FatalFaults";
                    // Jagged array with one row per CMZ in list order; three fatal faults fill
                    // data[0] through data[2].
                    var data = new object[this.TcmzFatalFaults.Count][];
                    for (int i = 0; i < this.TcmzFatalFaults.Count; i++)
                    {
                        data[i] = this.TcmzFatalFaults[i].ToTableRow();
                    }
                    // Wraps what DrawTable returns in a child node named "Fatal Faults" under the
                    // TCMZ group.
                    cmzTree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, columnInfos)) { GroupName = "Fatal Faults" });
                }

                if (this.TcmzGateFortressFaults.Any())
                {
                    docInfo.HeaderText = documentPath + "\\TCMZ\\GateFortressFaults";
                    var data = new object[this.TcmzGateFortressFaults.Count][];
                    for (int i = 0; i < this.TcmzGateFortressFaults.Count; i++)
                    {
                        data[i] = this.TcmzGateFortressFaults[i].ToTableRow();
                    }
                    cmzTree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, columnInfos)) { GroupName = "Gate Fortress Faults" });
                }

                if (this.TcmzWarningFaults.Any())
                {
                    docInfo.HeaderText = documentPath + "\\TCMZ\\WarningFaults";
                    var data = new object[this.TcmzWarningFaults.Count][];
                    for (int i = 0; i < this.TcmzWarningFaults.Count; i++)
                    {
                        data[i] = this.TcmzWarningFaults[i].ToTableRow();
                    }
                    cmzTree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, columnInfos)) { GroupName = "Warning Faults" });
                }
                // The group is attached only after all three lists have been drawn, so its
                // children are always in fatal, gate fortress, warning order.
                tree.Children.Add(cmzTree);
            }

            if (this.Parameters.Any())
            {
                // A fresh DocInfo, landscape A4 like the fault tables, with the header ending in
                // "\Parameters".
                DocInfo docInfo = new DocInfo(margins) { PageOrientation = PdfSharpCore.PageOrientation.Landscape, PageSize = PdfSharpCore.PageSize.A4, HeaderText = documentPath + "\\Parameters" };
                ColumnInfo[] columnInfos = BridelorCreatorParameter.GetPdfColumnInfos();
                var data = new object[this.Parameters.Count][];
                for (int i = 0; i < this.Parameters.Count; i++)
                {
                    // Each parameter supplies its own row, matching the column layout from
                    // BridelorCreatorParameter.
                    data[i] = this.Parameters[i].ToTableRow();
                }
                tree.Children.Add(new DocumentHirarchyTree(BridelorPdf.DrawTable(document, docInfo, data, columnInfos)) { GroupName = "Parameter" });
            }

            // Each sequence exports its own subtree into the same document, after all of the
            // zone's own tables.
            foreach (var sequence in this.Sequences)
            {
                tree.Children.Add(sequence.ExportToPdf(document, margins));
            }

            return tree;
        }


        #endregion Pdf
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorParameter> AllParameters
        {
            // Built anew on every read: the zone's parameters first, then the plant's. Editing the
            // returned collection changes neither source, and a parameter present in both lists
            // appears twice.
            get
            {
                ObservableCollection<BridelorCreatorParameter> allParameters = new ObservableCollection<BridelorCreatorParameter>();
                foreach (var item in this.Parameters)
                {
                    allParameters.Add(item);
                }
                // Without a plant, only the zone's own parameters are returned.
                if (this.ParentPlant != null)
                {
                    foreach (var parameter in this.ParentPlant.Parameters)
                    {
                        allParameters.Add(parameter);
                    }
                }
                return allParameters;
            }
        }
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorParameter> AllParametersHwZoneAndSequences
        {
            // The zone's parameters come first, then each sequence's in sequence order. Unlike
            // AllParameters, the plant's parameters are not included.
            get
            {
                ObservableCollection<BridelorCreatorParameter> allParameters = new ObservableCollection<BridelorCreatorParameter>();
                foreach (var item in this.Parameters)
                {
                    allParameters.Add(item);
                }
                foreach (var sequence in this.Sequences)
                {
                    foreach (var parameter in sequence.Parameters)
                    {
                        allParameters.Add(parameter);
                    }
                }
                return allParameters;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public List<ILanguageItems> AllLanguageItems
        {
            get
            {
                // The order is parameters, then warning, gate fortress and fatal faults, unlike
                // the fatal-first order of the PDF export. Both parameters and CMZs are added
                // directly, so both types implement ILanguageItems.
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

        /// <summary>
        /// Returns the name string
        /// </summary>
        public override string ToString() => Name ?? "";

        /// <summary>
        /// Underscores are doubled, so a zone named Zone_1 gives "Zone__1.Parameters"; the other
        /// titles follow the same rule with their own suffix.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string ParametersDocPaneTitle => $"{Name!.Replace("_", "__")}.Parameters";
        [JsonIgnore]
        [Browsable(false)]
        public string FatalFaultsDocPaneTitle => $"{Name!.Replace("_", "__")}.FatalFaults";
        [JsonIgnore]
        [Browsable(false)]
        public string GateFaultsDocPaneTitle => $"{Name!.Replace("_", "__")}.GateFaults";
        [JsonIgnore]
        [Browsable(false)]
        public string WarningFaultsDocPaneTitle => $"{Name!.Replace("_", "__")}.WarningFaults";
        [JsonIgnore]
        [Browsable(false)]
        public string LanguagesDocPaneTitle => $"{Name!.Replace("_", "__")}.Languages";
        /// <summary>
        /// Same doubling, without a suffix, so Zone_1 shows as "Zone__1".
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string TreeViewItemTitle => Name!.Replace("_", "__");
        [JsonIgnore]
        [Browsable(false)]
        public string PlcCodeTcmzMappingDocPaneTitle => $"{Name!.Replace("_", "__")}.TcmzMap";
        /// <summary>
        /// True when any sequence reports ShowIndication, and false when there are none. It is
        /// computed on each read, and this class announces it only when Sequences is replaced.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public bool ShowIndication => this.Sequences.Any(s => s.ShowIndication);
        /// <summary>
        /// Invokes the parameterless ShowIndicationChanged event if anyone has subscribed. It is
        /// public, so callers other than the Sequences setter can raise it too.
        /// </summary>
        public void OnShowIndicationChanged()
        {
            if (ShowIndicationChanged != null)
            {
                ShowIndicationChanged();
            }
        }

        public int CompareTo(object? obj)
        {
            // A null argument yields 1, so this zone sorts after null.
            if (obj == null) return 1;

            if (obj is BridelorCreatorHwZone hwZone)
            {
                // Compares names with string.CompareTo, which is culture-sensitive. Objects that
                // are not zones also yield 1.
                return Name!.CompareTo(hwZone.Name!);
            }
            return 1;
        }

        public bool Equals(BridelorCreatorHwZone? x, BridelorCreatorHwZone? y)
        {
            // When either argument is null, the result is true only if both are null.
            if (x == null || y == null)
            {
                return x == y;
            }
            // Names and all other state are ignored, so two instances loaded with the same ID
            // count as one zone.
            return x.ID == y.ID;

        }

        public int GetHashCode(BridelorCreatorHwZone hwZone)
        {
            // A null zone hashes to 0, and any other zone hashes from its ID, consistent with
            // Equals above.
            if (hwZone == null) return 0;
            return hwZone.ID.GetHashCode();
        }
        /// <summary>
        /// Raised by OnShowIndicationChanged; it carries no arguments, so handlers read
        /// ShowIndication themselves.
        /// </summary>
        public event Action? ShowIndicationChanged;
        [JsonIgnore]
        [Browsable(false)]
        public string HmiHeaderButtonText
        {
            get
            {
                // Both null and empty fall back: an HmiDisplayText of "Press A" is shown as is,
                // while "" shows the Name instead.
                if (!string.IsNullOrEmpty(this.HmiDisplayText))
                {
                    return this.HmiDisplayText;
                }

                return Name!;
            }
        }
    }
}
