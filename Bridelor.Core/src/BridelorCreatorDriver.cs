/*
 * Holds one driver's editable description (names, group, documentation, file, flags) and its five
 * interface collections: inputs, outputs, in/outs, parameters and CMZs. The constructor creates
 * each collection and attaches a CollectionChanged handler. On Add, the handler subscribes the
 * driver to the new item's PropertyChanged and sets the item's ParentDriver. On Remove, it
 * unsubscribes and raises a change named after the collection. Derived values such as counts,
 * visibilities, filtered lists, the group and the parsed attributes are computed on each read, and
 * setters raise PropertyChanged for every property that depends on them. The hash methods XOR item
 * names and variable hashes so callers can compare interfaces.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using PropertyChanged;
using Bridelor.Core.PlcOpen;

namespace Bridelor.Core
{
    public class BridelorCreatorDriver : INotifyPropertyChanged
    {
        /// <summary>
        /// Keeps each in/out item wired to this driver. Only Add and Remove are handled; Replace,
        /// Move and Reset fall through and change no subscriptions.
        /// </summary>
        private void InOuts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                // NewStartingIndex points at the inserted item, so this hooks the item that was
                // just added. After this, every property change on the item reaches this driver's
                // listeners through BridelorCreatorDriver_PropertyChanged.
                this.InOuts[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(this.BridelorCreatorDriver_PropertyChanged);
                this.InOuts[e.NewStartingIndex].ParentDriver = this;
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                // Unsubscribing stops a removed item from raising events through this driver. The
                // event below carries the collection, not the driver, as sender, and an Add raises
                // no such collection-level event.
                foreach (INotifyPropertyChanged old in e.OldItems) old.PropertyChanged -= this.BridelorCreatorDriver_PropertyChanged;
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("InOuts"));
            }
        }

        /// <summary>
        /// Same wiring as for in/outs, applied to CMZ items, so CMZ edits surface as driver
        /// property changes.
        /// </summary>
        private void CMZs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                this.CMZs[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(this.BridelorCreatorDriver_PropertyChanged);
                this.CMZs[e.NewStartingIndex].ParentDriver = this;
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (INotifyPropertyChanged old in e.OldItems) old.PropertyChanged -= this.BridelorCreatorDriver_PropertyChanged;
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("CMZs"));
            }
        }


        /// <summary>
        /// Same wiring as for in/outs, applied to parameter items.
        /// </summary>
        private void Parameters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                this.Parameters[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(this.BridelorCreatorDriver_PropertyChanged);

                //Pass through parent driver
                this.Parameters[e.NewStartingIndex].ParentDriver = this;
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (INotifyPropertyChanged old in e.OldItems) old.PropertyChanged -= this.BridelorCreatorDriver_PropertyChanged;
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Parameters"));
            }
        }

        /// <summary>
        /// Same wiring as for in/outs, applied to output items.
        /// </summary>
        private void Outputs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                this.Outputs[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(this.BridelorCreatorDriver_PropertyChanged);
                this.Outputs[e.NewStartingIndex].ParentDriver = this;
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (INotifyPropertyChanged old in e.OldItems) old.PropertyChanged -= this.BridelorCreatorDriver_PropertyChanged;
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Outputs"));
            }
        }

        /// <summary>
        /// Same wiring as for in/outs, applied to input items.
        /// </summary>
        private void Inputs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                this.Inputs[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(this.BridelorCreatorDriver_PropertyChanged);
                this.Inputs[e.NewStartingIndex].ParentDriver = this;
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (INotifyPropertyChanged old in e.OldItems) old.PropertyChanged -= this.BridelorCreatorDriver_PropertyChanged;
                this.PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Inputs"));
            }

        }

        /// <summary>
        /// Relays a child item's PropertyChanged unchanged, keeping the child as sender and its
        /// property name. Listeners therefore see item-level names, not the collection's name.
        /// </summary>
        private void BridelorCreatorDriver_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Do not notivy change on certain events, to early in the startup. Managed within the properties that are raised.
            if (e.PropertyName == "TooltipText" || e.PropertyName == "ParameterText")
            {
                return;
            }
            // Any other name, including an empty one, is relayed as is.
            PropertyChanged?.Invoke(sender, e);
        }

        #region Properties

        #region Name

        /// <summary>
        /// Backing value for FriendlyName. When empty, the getter fills it from Name.
        /// </summary>
        private string friendlyName;
        /// <summary>
        /// The friendly name in force before the last FriendlyName change, exposed through
        /// FriendlyNameOld.
        /// </summary>
        private string friendlyNameOld;

        private string name = null;
        /// <summary>
        /// Changing Name also raises FriendlyName and its dependents, because FriendlyName falls
        /// back to Name while its own value is empty. Once FriendlyName has been read, it stores
        /// the Name of that moment, so a later Name change no longer alters it.
        /// </summary>
        public string Name
        {
            get => this.name;
            set
            {
                if (!string.Equals(this.name, value, StringComparison.Ordinal))
                {
                    this.name = value;
                    this.RaisePropertyChanged(nameof(FriendlyName));
                    this.RaisePropertyChanged(nameof(FriendlyNameWoLeadingNumbers));
                    this.RaisePropertyChanged(nameof(FriendlyNameOld));
                    this.RaisePropertyChanged(nameof(Name));


                }
            }
        }
  
        [JsonIgnore]
        [Browsable(false)]
        [Display(AutoGenerateField = false)]
        public string FriendlyNameWoLeadingNumbers
        {
            get
            {
                // Prefixes an underscore when the name starts with a digit. For example, "3Axis"
                // becomes "_3Axis" and "Axis3" is returned unchanged. FriendlyName must not be
                // null here, because Regex.IsMatch throws on null input, which happens when both
                // the friendly name and Name are null.
                if (Regex.IsMatch(this.FriendlyName, @"^\d"))
                {
                    return "_" + this.FriendlyName;
                }
                else
                {
                    return this.FriendlyName;
                }
            }
        }

        [DisplayName("Group")]
        public string Group
        {
            get
            {
                // Reading Attributes here may trigger parsing of PouDocumentation. A missing or
                // empty "group" entry yields "Common".
                if (this.Attributes.ContainsKey("group") && !string.IsNullOrEmpty(this.Attributes["group"]))
                {
                    return this.Attributes["group"];
                }
                return "Common";
            }
        }

        [DisplayName("Friendly Name")]
        public string FriendlyName
        {
            get
            {
                // A null or empty friendly name takes Name's current value and keeps it, so the
                // fallback is stored, not live.
                if (string.IsNullOrEmpty(this.friendlyName))
                {
                    this.friendlyName = this.Name;
                }
                return this.friendlyName;
            }
            set
            {
                if (!string.Equals(this.friendlyName, value, StringComparison.Ordinal))
                {
                    // The previous value is saved before it is overwritten. For example, with Name
                    // "Motor", reading FriendlyName gives "Motor"; after setting it to "Pump",
                    // FriendlyNameOld returns "Motor".
                    this.friendlyNameOld = this.friendlyName;
                    this.friendlyName = value;
                    this.RaisePropertyChanged(nameof(FriendlyNameWoLeadingNumbers));
                    this.RaisePropertyChanged(nameof(FriendlyNameOld));
                    this.RaisePropertyChanged(nameof(FriendlyName));
                }
            }
        }

        private string referenceGroup = null;

        [DisplayName("Reference Group")]
        public string ReferenceGroup
        {
            get => this.referenceGroup;
            set
            {
                if (!string.Equals(this.referenceGroup, value, StringComparison.Ordinal))
                {
                    this.referenceGroup = value;
                    this.RaisePropertyChanged(nameof(ReferenceGroup));
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        [Display(AutoGenerateField = false)]
        public string FriendlyNameOld
        {
            get
            {
                // With no earlier name recorded, this returns the current friendly name and stores
                // it. A read before any rename therefore pins the old name to the name of that
                // moment.
                if (string.IsNullOrEmpty(this.friendlyNameOld))
                {
                    this.friendlyNameOld = this.friendlyName;
                }
                return this.friendlyNameOld;
            }
        }
        #endregion

        #region Description

        private string description = null;

        [Display(AutoGenerateField = false)]
        public string Description
        {
            get => this.description;
            set
            {
                if (!string.Equals(this.description, value, StringComparison.Ordinal))
                {
                    this.description = value;
                    this.RaisePropertyChanged(nameof(Description));
                }
            }
        }
        #endregion

        #region PouType

        private string pouType = null;

        [Browsable(false)]
        [DisplayName("POU Type")]
        public string PouType
        {
            get => this.pouType;
            set
            {
                if (!string.Equals(this.pouType, value, StringComparison.Ordinal))
                {
                    this.pouType = value;
                    this.RaisePropertyChanged(nameof(PouType));
                }
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Full path of the driver's source file. File derives the bare file name from it.
        /// </summary>
        private string filename = null;
        [Display(AutoGenerateField = false)]
        public string Filename
        {
            get => this.filename;
            set
            {
                if (!string.Equals(this.filename, value, StringComparison.Ordinal))
                {
                    this.filename = value;
                    // File is raised first because it is computed from this value.
                    this.RaisePropertyChanged(nameof(File));
                    this.RaisePropertyChanged(nameof(Filename));
                }
            }
        }

        public string File
        {
            get
            {
                // Path.GetFileName is skipped for null or empty paths, and an empty string is
                // returned. For example, "lib/Axis.xml" yields "Axis.xml".
                if (string.IsNullOrEmpty(this.Filename))
                    return string.Empty;

                return System.IO.Path.GetFileName(this.Filename);
            }
        }
        #endregion

        #region Bridelor Certified

        private bool bridelorCertified = false;
        [DisplayName("Bridelor Certified")]
        public bool BridelorCertified
        {
            get => this.bridelorCertified;
            set
            {
                if (this.bridelorCertified != value)
                {
                    this.bridelorCertified = value;
                    // BridelorCertifiedImage is computed from this flag, so it is raised along
                    // with it.
                    this.RaisePropertyChanged(nameof(BridelorCertifiedImage));
                    this.RaisePropertyChanged(nameof(BridelorCertified));
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public Visibility BridelorCertifiedImage
        {
            get
            {
                if (this.BridelorCertified)
                {
                    return Visibility.Visible;
                }
                else
                {
                    // Hidden keeps the element's layout space when not certified. The other
                    // visibility properties here use Collapsed, which frees that space.
                    return Visibility.Hidden;
                }
            }
        }
        #endregion

        #region HasCMZ, CMZ Count
        [JsonIgnore]
        [Browsable(false)]
        public bool HasCMZ
        {
            get
            {
                // The constructor always creates CMZs; the null check only guards reads if the
                // collection is null.
                if (this.CMZs != null && this.CMZs.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region IsNotInstalled

        private bool isNotInstalled = false;

        [JsonIgnore]
        [Browsable(false)]
        public bool IsNotInstalled
        {
            get => this.isNotInstalled;
            set
            {
                if (this.isNotInstalled != value)
                {
                    // IsNotInstalledVisibility depends on this flag and is raised with it.
                    this.isNotInstalled = value;
                    this.RaisePropertyChanged(nameof(IsNotInstalledVisibility));
                    this.RaisePropertyChanged(nameof(IsNotInstalled));
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public Visibility IsNotInstalledVisibility
        {
            get
            {
                if (this.IsNotInstalled)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        #endregion

        #region IsInterfaceUdpated

        private bool isInterfaceUdpated = false;

        [JsonIgnore]
        [Browsable(false)]
        public bool IsInterfaceUdpated
        {
            get => this.isInterfaceUdpated;
            set
            {
                if (this.isInterfaceUdpated != value)
                {
                    // IsInterfaceUpdatedVisibility is computed from this flag and is raised with
                    // it.
                    this.isInterfaceUdpated = value;
                    this.RaisePropertyChanged(nameof(IsInterfaceUpdatedVisibility));
                    this.RaisePropertyChanged(nameof(IsInterfaceUdpated));
                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public Visibility IsInterfaceUpdatedVisibility
        {
            get
            {
                if (this.IsInterfaceUdpated)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion

        #region HasParameter, Parameter Count
        [JsonIgnore]
        [Browsable(false)]
        public bool HasParameter
        {
            get
            {
                // True only for a non-null collection with at least one parameter.
                if (this.Parameters != null && this.Parameters.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region HasInputs, Input Count
        [JsonIgnore]
        [Browsable(false)]
        public bool HasInputs
        {
            get
            {
                if (this.Inputs != null && this.Inputs.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region HasOutputs, Output Count
        [JsonIgnore]
        [Browsable(false)]
        public bool HasOutputs
        {
            get
            {
                if (this.Outputs != null && this.Outputs.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        private Bridelor.Core.PlcOpen.projectTypesPouInterface pouInterface;
        [Display(AutoGenerateField = false)]
        [JsonIgnore]
        [Browsable(false)]
        public Bridelor.Core.PlcOpen.projectTypesPouInterface PouInterface
        {
            get => this.pouInterface;
            set
            {
                // The static Equals uses reference equality unless the PlcOpen type overrides
                // Equals. Assigning the same instance raises nothing.
                if (!Equals(this.pouInterface, value))
                {
                    this.pouInterface = value;
                    this.RaisePropertyChanged(nameof(PouInterface));
                }
            }
        }

        #region PouDocumentation

        private string pouDocumentation = null;
        [Browsable(false)]
        public string PouDocumentation
        {
            get => this.pouDocumentation;
            set
            {
                if (!string.Equals(this.pouDocumentation, value, StringComparison.Ordinal))
                {
                    this.pouDocumentation = value;
                    // Clearing the cache forces Attributes to re-parse the new documentation on
                    // its next read, so Group and Attributes reflect the change.
                    this._attributes = null;
                    this.RaisePropertyChanged(nameof(Attributes));
                    this.RaisePropertyChanged(nameof(Group));
                    this.RaisePropertyChanged(nameof(PouDocumentation));
                }
            }
        }
        #endregion

        #region Inputs

        private ObservableCollection<BridelorCreatorDriverInput> inputs;

        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverInput> Inputs
        {
            get => this.inputs;
            private set
            {
                // Only the constructor assigns a collection here. Any collection assigned here is
                // not hooked to Inputs_CollectionChanged, so the constructor must attach the
                // handler itself.
                if (!object.Equals(this.inputs, value))
                {
                    this.inputs = value;
                    this.RaisePropertyChanged(nameof(HasInputs));
                    this.RaisePropertyChanged(nameof(InputsFiltered));
                    this.RaisePropertyChanged(nameof(CountOfInputs));
                    this.RaisePropertyChanged(nameof(Inputs));

                }
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverInput> InputsFiltered
        {
            get
            {
                // A new collection is built on every read, holding only inputs whose
                // InterfaceNeeded is not None. Later changes to Inputs are not reflected in a
                // collection already returned.
                var col = new ObservableCollection<BridelorCreatorDriverInput>();
                foreach (var item in this.Inputs)
                {
                    if (item.InterfaceNeeded != BridelorCreatorDriverInputInterface.None)
                    {
                        col.Add(item);
                    }
                }
                return col;
            }
        }

        #endregion

        #region InOuts

        private ObservableCollection<BridelorCreatorDriverInOut> inOuts;

        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverInOut> InOuts
        {
            get => this.inOuts;
            private set
            {
                if (!object.Equals(this.inOuts, value))
                {
                    // IsReferenceGroup, the hardware lists and their counts are all computed from
                    // InOuts, so each is raised when the collection instance changes.
                    this.inOuts = value;
                    this.RaisePropertyChanged(nameof(CountOfInOuts));
                    this.RaisePropertyChanged(nameof(IsReferenceGroup));
                    this.RaisePropertyChanged(nameof(IsReferenceGroupVisibility));

                    this.RaisePropertyChanged(nameof(HardwareInputs));
                    this.RaisePropertyChanged(nameof(CountOfHardwareInputs));
                    this.RaisePropertyChanged(nameof(HardwareOutputs));
                    this.RaisePropertyChanged(nameof(CountOfHardwareOutputs));
                    this.RaisePropertyChanged(nameof(InOuts));
                }
            }
        }

        #endregion

        #region Outputs
        private ObservableCollection<BridelorCreatorDriverOutput> outputs;

        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverOutput> Outputs
        {
            get => this.outputs;
            private set
            {
                if (!object.Equals(this.outputs, value))
                {
                    // HasOutputs and CountOfOutputs read this collection and are raised with it.
                    this.outputs = value;
                    this.RaisePropertyChanged(nameof(HasOutputs));
                    this.RaisePropertyChanged(nameof(CountOfOutputs));
                    this.RaisePropertyChanged(nameof(Outputs));
                }
            }
        }

        #endregion

        #region Parameters

        private ObservableCollection<BridelorCreatorDriverParameter> parameters;

        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverParameter> Parameters
        {
            get => this.parameters;
            private set
            {
                if (!object.Equals(this.parameters, value))
                {
                    // HasParameter and CountOfParameters read this collection and are raised with
                    // it.
                    this.parameters = value;
                    this.RaisePropertyChanged(nameof(HasParameter));
                    this.RaisePropertyChanged(nameof(CountOfParameters));
                    this.RaisePropertyChanged(nameof(Parameters));
                }
            }
        }

        #endregion

        #region CMZs

        private ObservableCollection<BridelorCreatorDriverCMZ> cmzs;

        [Display(AutoGenerateField = false)]
        public ObservableCollection<BridelorCreatorDriverCMZ> CMZs
        {
            get => this.cmzs;
            private set
            {
                if (!object.Equals(this.cmzs, value))
                {
                    // HasCMZ and CountOfCMZs read this collection and are raised with it.
                    this.cmzs = value;
                    this.RaisePropertyChanged(nameof(HasCMZ));
                    this.RaisePropertyChanged(nameof(CountOfCMZs));
                    this.RaisePropertyChanged(nameof(CMZs));
                }
            }
        }

        #endregion

        #region Counts

        [DisplayName("Inputs")]
        [Browsable(false)]
        public int CountOfInputs
        {
            get
            {
                // The count is read directly with no null check. This relies on the constructor
                // having created the collection.
                return this.Inputs.Count;
            }
        }

        [DisplayName("Outputs")]
        [Browsable(false)]
        public int CountOfOutputs
        {
            get
            {
                return this.Outputs.Count;
            }
        }

        [DisplayName("Parameters")]
        [Browsable(false)]
        public int CountOfParameters
        {
            get
            {
                return this.Parameters.Count;
            }
        }

        [DisplayName("CMZs")]
        [Browsable(false)]
        public int CountOfCMZs
        {
            get
            {
                return this.CMZs.Count;
            }
        }

        [DisplayName("InOuts")]
        [Browsable(false)]
        public int CountOfInOuts
        {
            get
            {
                return this.InOuts.Count;
            }
        }

        [DisplayName("Hardware Inputs")]
        [Browsable(false)]
        public int CountOfHardwareInputs
        {
            get
            {
                // Each read rebuilds HardwareInputs and counts the result.
                return this.HardwareInputs.Count;
            }
        }

        [DisplayName("Hardware Outputs")]
        [Browsable(false)]
        public int CountOfHardwareOutputs
        {
            get
            {
                // Each read rebuilds HardwareOutputs and counts the result.
                return this.HardwareOutputs.Count;
            }
        }

        #endregion

        #region IsReferenceGroup

        [DisplayName("IsReferenceGroup")]
        [Browsable(false)]
        public bool IsReferenceGroup
        {
            get
            {
                // The first in/out whose "isreferencegroup" value parses as a bool decides the
                // result. Values that do not parse are skipped. For example, the values "yes" and
                // then "False" give false, since "yes" fails bool.TryParse and "False" parses
                // case-insensitively. If no entry parses, the result is false.
                foreach (BridelorCreatorDriverInOut item in this.InOuts)
                {
                    if (item.Attributes.ContainsKey("isreferencegroup") && !string.IsNullOrEmpty(item.Attributes["isreferencegroup"]))
                    {
                        var val = item.Attributes["isreferencegroup"];
                        bool res;
                        if (bool.TryParse(val, out res))
                        {
                            return res;
                        }
                    }
                }
                return false;
            }
        }


        [Browsable(false)]
        public Visibility IsReferenceGroupVisibility
        {
            get
            {
                // Collapsed frees layout space when the driver is not a reference group.
                if (this.IsReferenceGroup)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }
        #endregion

        #region Hardware
        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorDriverInOut> HardwareInputs
        {
            get
            {
                // Collects in/outs whose "hardware" attribute equals "in" by ordinal,
                // case-sensitive comparison, so "In" is not matched. The collection is new on
                // every read.
                var col = new ObservableCollection<BridelorCreatorDriverInOut>();

                foreach (BridelorCreatorDriverInOut item in this.InOuts)
                {
                    if (item.Attributes.ContainsKey("hardware") && item.Attributes["hardware"] == "in")
                    {
                        col.Add(item);
                    }
                }
                return col;
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public ObservableCollection<BridelorCreatorDriverInOut> HardwareOutputs
        {
            get
            {
                var col = new ObservableCollection<BridelorCreatorDriverInOut>();

                foreach (BridelorCreatorDriverInOut item in this.InOuts)
                {
                    // Same selection as HardwareInputs, for "hardware" equal to "out".
                    if (item.Attributes.ContainsKey("hardware") && item.Attributes["hardware"] == "out")
                    {
                        col.Add(item);
                    }
                }
                return col;
            }
        }

        #endregion

        #region ParentSequence

        private BridelorCreatorSequence _parentSequence;

        /// <summary>
        /// Excluded from JSON, so it is not written or restored with the driver.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorSequence ParentSequence
        {
            get => this._parentSequence;
            set
            {
                if (!object.Equals(this._parentSequence, value))
                {
                    this._parentSequence = value;
                    this.RaisePropertyChanged(nameof(ParentSequence));
                }
            }
        }

        #endregion

        #region Attributes

        private Dictionary<string, string> _attributes;

        [JsonIgnore]
        [Browsable(false)]
        public Dictionary<string, string> Attributes
        {
            get
            {
                // The cache is rebuilt when it is null or empty. Documentation that yields no
                // attributes is therefore parsed again on every read.
                if ((this._attributes == null) || (this._attributes.Count == 0))
                {
                    this._attributes = new Dictionary<string, string>();
                    // ParseAttributes fills the fresh dictionary from the current PouDocumentation
                    // text.
                    BridelorDriverHelper.ParseAttributes(this._attributes, PouDocumentation);
                }
                return this._attributes;
            }
        }

        #endregion

        #region ID

        private Guid iD;
        [Display(AutoGenerateField = false)]
        public Guid ID
        {
            get
            {
                // An empty ID is replaced by a new Guid on first read, without raising
                // PropertyChanged. Assigning Guid.Empty through the setter makes the next read
                // generate a fresh ID.
                if (iD == Guid.Empty)
                {
                    iD = System.Guid.NewGuid();
                }
                return iD;
            }
            set
            {
                if (iD != value)
                {
                    iD = value;
                    this.RaisePropertyChanged(nameof(ID));
                }
            }
        }


        #endregion

        #endregion

        public BridelorCreatorDriver()
        {
            // Each collection is assigned before its handler is attached. The handler only exists
            // after the constructor, so items added later are hooked, while the setter's
            // notifications here have no listeners yet.
            this.Inputs = new ObservableCollection<BridelorCreatorDriverInput>();
            this.Inputs.CollectionChanged += this.Inputs_CollectionChanged;

            this.Outputs = new ObservableCollection<BridelorCreatorDriverOutput>();
            this.Outputs.CollectionChanged += this.Outputs_CollectionChanged;

            this.InOuts = new ObservableCollection<BridelorCreatorDriverInOut>();
            this.InOuts.CollectionChanged += this.InOuts_CollectionChanged;

            this.Parameters = new ObservableCollection<BridelorCreatorDriverParameter>();
            this.Parameters.CollectionChanged += this.Parameters_CollectionChanged;

            this.CMZs = new ObservableCollection<BridelorCreatorDriverCMZ>();
            this.CMZs.CollectionChanged += this.CMZs_CollectionChanged;
        }

        /// <summary>
        /// Two drivers are equal when both FriendlyName and Name match. Because both are mutable,
        /// renaming a driver stored in a hashed collection changes how it is found.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BridelorCreatorDriver)
            {
                BridelorCreatorDriver otherDrv = (BridelorCreatorDriver)obj;
                return (this.FriendlyName == otherDrv.FriendlyName) && (this.Name == otherDrv.Name);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// XOR makes the result independent of item order, and it equals the XOR of the five
        /// per-collection hash methods below. Two items with the same name and variable hash cancel
        /// each other out. Each item's Name must be non-null, or GetHashCode throws.
        /// </summary>
        public int GetInterfaceHashCode()
        {
            int hashValue = 0;
            foreach (BridelorCreatorDriverInput item in this.Inputs)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }

            foreach (BridelorCreatorDriverOutput item in this.Outputs)
            {

                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }


            foreach (BridelorCreatorDriverInOut item in this.InOuts)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }

            foreach (BridelorCreatorDriverCMZ item in this.CMZs)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }

            foreach (BridelorCreatorDriverParameter item in this.Parameters)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }

            return hashValue;
        }

        /// <summary>
        /// Fingerprint of the input side only, built the same way as GetInterfaceHashCode. An empty
        /// collection returns 0.
        /// </summary>
        public int GetInputInterfaceHashCode()
        {
            int hashValue = 0;

            foreach (BridelorCreatorDriverInput item in this.Inputs)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }
            return hashValue;
        }

        /// <summary>
        /// Fingerprint of the outputs only, built by XOR over each name hash and variable hash. An
        /// empty collection returns 0.
        /// </summary>
        public int GetOutputInterfaceHashCode()
        {
            int hashValue = 0;

            foreach (BridelorCreatorDriverOutput item in this.Outputs)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }
            return hashValue;
        }

        /// <summary>
        /// Fingerprint of the in/outs only, built by XOR. An empty collection returns 0.
        /// </summary>
        public int GetInOutInterfaceHashCode()
        {
            int hashValue = 0;

            foreach (BridelorCreatorDriverInOut item in this.InOuts)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }
            return hashValue;
        }

        /// <summary>
        /// Fingerprint of the CMZs only, built by XOR. An empty collection returns 0.
        /// </summary>
        public int GetCmzInterfaceHashCode()
        {
            int hashValue = 0;

            foreach (BridelorCreatorDriverCMZ item in this.CMZs)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }
            return hashValue;
        }

        /// <summary>
        /// Fingerprint of the parameters only, built by XOR. An empty collection returns 0.
        /// </summary>
        public int GetParameterInterfaceHashCode()
        {
            int hashValue = 0;

            foreach (BridelorCreatorDriverParameter item in this.Parameters)
            {
                hashValue ^= item.Name.GetHashCode();
                hashValue ^= item.VariableHashCode;
            }
            return hashValue;
        }

        public override int GetHashCode()
        {
            // Hashes the same pair that Equals compares, so equal drivers produce equal hash
            // codes. Reading FriendlyName may store Name as the friendly name.
            return System.Tuple.Create(this.FriendlyName, this.Name).GetHashCode();
        }


        /// <summary>
        /// NonSerialized and JsonIgnore are applied to the event's backing field, so subscribers
        /// are not serialized with the driver.
        /// </summary>
        [field: NonSerialized][field: JsonIgnore] public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Raised with the driver as sender, unlike relayed child events, which keep the child
            // as sender.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            // Produces, for example, "Pump (Motor, Axis.xml)", or ends in ", )" when no file name
            // is set.
            return $"{FriendlyName} ({Name}, {File})";
        }


    }
}
