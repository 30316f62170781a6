/*
 * Holds a list of display texts, each tied to an internal control or message name, and turns any
 * change to that list, or to any item in it, into a PropertyChanged notification for
 * ListOfSystemItems. The constructor hooks the collection's CollectionChanged event. That handler
 * attaches to items as they arrive and detaches them as they leave, with subscribedItems recording
 * which items currently carry it. InitDefaultLanguage fills the list with English entries one Add
 * at a time, so each entry passes through that handler and raises its own notification.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Bridelor.Core
{
    public class SystemLanguageItems : INotifyPropertyChanged
    {
        #region public members
        /// <summary>
        /// Created and hooked in the constructor; the notifications this class raises come from the
        /// collection instance made there.
        /// </summary>
        public ObservableCollection<LanguageItem> ListOfSystemItems { get; set; }

        /// <summary>
        /// Raised with the property name ListOfSystemItems for list changes and item changes alike;
        /// the sender argument is the collection or the changed item, not this object.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion public members

        #region constructor
        /// <summary>
        /// Mirrors the items that currently carry EntityPropertyChanged. A Reset notification has
        /// no OldItems, so without this list the handler could not find which items to detach after
        /// Clear(). Duplicates are kept: an item added twice is subscribed twice and listed twice,
        /// and each removal undoes one of each.
        /// </summary>
        private readonly List<LanguageItem> subscribedItems = new List<LanguageItem>();

        public SystemLanguageItems()
        {
            ListOfSystemItems = new ObservableCollection<LanguageItem>();
            ListOfSystemItems.CollectionChanged += LanguageItems_CollectionChanged;
        }

        /// <summary>
        /// Runs three independent checks. Remove and Replace detach the old items. Reset detaches
        /// everything recorded and resubscribes what the collection now holds. Add and Replace
        /// attach the new items. Replace passes both the first and the last check, so the outgoing
        /// item is unhooked before the incoming one is hooked. Move matches none of them and only
        /// raises the notification.
        /// </summary>
        private void LanguageItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Raised before the item subscriptions are updated, so a listener reacting
            // synchronously sees the collection already changed while the item handlers are not
            // yet adjusted.
            PropertyChanged?.Invoke(sender, new System.ComponentModel.PropertyChangedEventArgs("ListOfSystemItems"));

            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (LanguageItem item in e.OldItems)
                {
                    // Removing through a newly created delegate works because delegates compare
                    // equal when target and method match; subscribedItems.Remove then drops the
                    // first matching entry.
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                    subscribedItems.Remove(item);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // After Clear() the collection is already empty, so the recorded list is the only
                // way left to reach the old items.
                foreach (LanguageItem item in subscribedItems)
                {
                    item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                }
                subscribedItems.Clear();
                // For a Reset caused by Clear() this loop finds nothing; it only resubscribes
                // items when a Reset leaves content in the collection.
                foreach (LanguageItem item in (ObservableCollection<LanguageItem>)sender)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                    subscribedItems.Add(item);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                // Each occurrence in NewItems gets its own subscription and its own record,
                // keeping subscribedItems in step with the handlers attached.
                foreach (LanguageItem item in e.NewItems)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.EntityPropertyChanged);
                    subscribedItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Forwards a property change of any subscribed item, whatever property name arrived, as a
        /// change of ListOfSystemItems with the item as sender.
        /// </summary>
        private void EntityPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, new System.ComponentModel.PropertyChangedEventArgs("ListOfSystemItems"));
        }
        #endregion constructor

        #region public methods
        /// <summary>
        /// Appends English defaults without clearing the list or checking for names already
        /// present, so a second call adds a second copy of every entry. Each Add raises
        /// CollectionChanged, which subscribes the item and fires PropertyChanged once per entry.
        /// Every entry sets ID to LanguageId.English. In most entries PrettyName and Text hold the
        /// same words, and a \n inside Text splits it across two lines.
        /// </summary>
        public void InitDefaultLanguage()
        {
            // The first four entries have PrettyName values that end in a trailing space, while
            // their Text values do not.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btExit", PrettyName = "Close HMI ", Text = "Close HMI" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbGlobalReset", PrettyName = "Reset ", Text = "Reset HMI" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbGlobalAutoRelease", PrettyName = "Auto Release ", Text = "Global automatic\nrelease" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbGlobalSeqReset", PrettyName = "Seq Step Reset ", Text = "Global sequence\nstep reset" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "labelFeatures", PrettyName = "Features", Text = "Features" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btSetValueSnapshots", PrettyName = "Set Value Snapshots", Text = "Manage parameter\nvalue snapshots" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btTakeScreenshot", PrettyName = "Screenshot", Text = "Take a screenshot" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "labelSettings", PrettyName = "Settings", Text = "Settings" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btSwitchFullScreen", PrettyName = "Switch Fullscreen", Text = "Switch\nFullscreen Window" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btMinimizeApp", PrettyName = "Minimize", Text = "Minimize HMI" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "labelHWZones", PrettyName = "Hardware Zones", Text = "Hardware\nZones" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblLoadingStatus", PrettyName = "Loading Status", Text = "Getting ready HMI..." });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "VarButtonLampTest", PrettyName = "Lamp test", Text = "Lamp test" });

            // m_lblParameterPanelSize is stored with the same PrettyName and Text as
            // m_btHmiSettings.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btHmiSettings", PrettyName = "HMI Settings", Text = "HMI Settings" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblParameterPanelSize", PrettyName = "HMI Settings", Text = "HMI Settings" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btCloseHmiSettings", PrettyName = "Close", Text = "Close" });

            // Some Text values here begin with spaces, as in ' Single' and '   Step'; the spaces
            // are part of the stored string.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_SeqAutoRelease", PrettyName = "Seq Automatic Release", Text = " Sequence Automatic Release" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepSingleStepOn", PrettyName = "Single Step On", Text = " Single\nStep On" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepSingle", PrettyName = "Step Single", Text = "   Step\nSingle" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepReset", PrettyName = "Step Reset", Text = "Step\nReset" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepIncrement", PrettyName = "Step Increment", Text = "Step\nIncrement" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepDecrement", PrettyName = "Step Decrement", Text = "Step\nDecrement" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbStepNextValid", PrettyName = "Step Next Valid", Text = "Step\nNext Valid" });

            // Caption entries; the next block pairs each caption name with a matching name ending
            // in Text.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqPreviousStep", PrettyName = "Previous Step", Text = "Previous step" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqActualStep", PrettyName = "Actual Step", Text = "Actual step" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqNextStep", PrettyName = "Next Step", Text = "Next step" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqWaitingFor", PrettyName = "Waiting For", Text = "Waiting for" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblFirstIdentifiedInterlock", PrettyName = "First identified interlock", Text = "First identified interlock" });

            // Each name here is a caption name from the block above with Text appended, and its
            // default is the caption's words in lower case wrapped in underscores, e.g.
            // m_lblSeqActualStepText holds _actual step_.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqPreviousStepText", PrettyName = "Previous Step Text", Text = "_previous step_" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqActualStepText", PrettyName = "Actual Step Text", Text = "_actual step_" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqNextStepText", PrettyName = "Next Step Text", Text = "_next step_" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqWaitingForText", PrettyName = "Waiting For Text", Text = "_waiting for_" });

            // m_lblEOCMode and m_vbEocMode are separate names that differ in letter case and in
            // their texts.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHwZoneControls", PrettyName = "Hw Zone Controls", Text = "HwZone Controls" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblManualAutoMode", PrettyName = "Manual/Auto Mode", Text = "manual/automatic mode" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblEOCMode", PrettyName = "EOC Mode Enable/Disable", Text = "Enable/Disable\nEOC mode" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_vbEocMode", PrettyName = "EOC MODE", Text = "EOC mode" });

            // Lamp and safety-function labels whose PrettyName and Text are identical.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSafetyFunctionMode", PrettyName = "Safety Function mode", Text = "Safety Function mode" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblAutomaticLamp", PrettyName = "Automatic Lamp", Text = "Automatic Lamp" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSafetyGateLamp", PrettyName = "Safety Gate Lamp", Text = "Safety Gate Lamp" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblEmergencyStopLamp", PrettyName = "Emergency Stop Lamp", Text = "Emergency Stop Lamp" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblEOCReachedLamp", PrettyName = "EOC reached Lamp", Text = "EOC reached Lamp" });

            // m_lblHwZoneParameters, m_lblSeqParameters, m_lblGlobalParameters and
            // m_lblSubPanelParameters all share the Text 'Parameters'; only InternalSystemName and
            // PrettyName tell them apart.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHwZoneParameters", PrettyName = "Hw Zone Parameters", Text = "Parameters" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_btOverview", PrettyName = "Overview", Text = "Overview" });

            // The two entries differ only in All versus Any, in both name and text.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblAllSeqReadyToStart", PrettyName = "All sequences ready to start", Text = "All sequences ready to start" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblAnySeqReadyToStart", PrettyName = "Any sequences ready to start", Text = "Any sequences ready to start" });

            // Sequence section captions; m_lblSeqParameters repeats the shared 'Parameters' text
            // noted above.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqParameters", PrettyName = "Sequence Parameters", Text = "Parameters" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqManualControls", PrettyName = "Manual Controls", Text = "Manual Controls" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqStepTimeMonitoring", PrettyName = "Step Time Monitoring", Text = "Step Time Monitoring" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqDiagnose", PrettyName = "Diagnose", Text = "Diagnose" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSeqDriver", PrettyName = "Driver", Text = "Driver" });

            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblGlobalParameters", PrettyName = "Global Parameters", Text = "Parameters" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblBackToManualConrols", PrettyName = "Back to Manual Controls", Text = "Back to Manual Controls" });

            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblSubPanelParameters", PrettyName = "Sub Panel Parameters", Text = "Parameters" });

            // m_lblActStep holds the words of m_lblSeqActualStep with a capital S in Step.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblActStep", PrettyName = "Actual Step", Text = "Actual Step" });

            // Header entries; Timeout Count, Timeout Add and Disable Timeout break onto two lines.
            // m_lblTimeoutAdd has no Header part in its name, and its PrettyName ends with a
            // period.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderActual", PrettyName = "Actual", Text = "Actual" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderLast", PrettyName = "Last", Text = "Last" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderMin", PrettyName = "Min", Text = "Min" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderAvg", PrettyName = "Avg", Text = "Avg" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderMax", PrettyName = "Max", Text = "Max" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderTimeoutCount", PrettyName = "Timeout Count", Text = "Timeout\nCount" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderTimeout", PrettyName = "Timeout", Text = "Timeout" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblTimeoutAdd", PrettyName = "Timeout Add.", Text = "Timeout\nAdd" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "m_lblHeaderDisableTimeout", PrettyName = "Disable Timeout", Text = "Disable\nTimeout" });

            // From here on, the entries hold full messages or message fragments rather than
            // control captions. These two contain a {0} placeholder, so their Text is a composite
            // format string that takes one argument.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal001", PrettyName = "Error while getting local project SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!", Text = "Error while getting local project SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal002", PrettyName = "Error while getting type BridelorMineSequence from SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!", Text = "Error while getting type BridelorMineSequence from SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!" });

            // SeqInternal003 and SeqInternal004 repeat the texts of SeqInternal001 and
            // SeqInternal002 word for word under separate names.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal003", PrettyName = "Error while getting local project SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!", Text = "Error while getting local project SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal004", PrettyName = "Error while getting type BridelorMineSequence from SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!", Text = "Error while getting type BridelorMineSequence from SEO-file to initialize the sequence control (SequenceFunctionBlockName: {0})!" });

            // SeqInternal005 also contains a {0} placeholder. SeqInternal006 and SeqInternal015 to
            // SeqInternal017 have texts naming reserved bits.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal005", PrettyName = "DEMO MODE: Reset Automatic mode in {0} minutes!", Text = "DEMO MODE: Reset Automatic mode in {0} minutes!" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal006", PrettyName = "Internal: reserved bit 0", Text = "Internal: reserved bit 0" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal007", PrettyName = "Manual Operation Complete", Text = "Manual Operation Complete" });
            // SeqInternal008 ends with a trailing space, unlike SeqInternal009, which otherwise
            // has the same words.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal008", PrettyName = "Press automatic release for ", Text = "Press automatic release for " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal009", PrettyName = "Press automatic release", Text = "Press automatic release" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal010", PrettyName = "Waiting for 'Automatic Release' pressed", Text = "Waiting for 'Automatic Release' pressed" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal011", PrettyName = "Waiting 'Step Single' button pressed (only in Single Step Mode)", Text = "Waiting 'Step Single' button pressed (only in Single Step Mode)" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal012", PrettyName = "End of Cycle reached", Text = "End of Cycle reached" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal013", PrettyName = "Waiting for Automatic select", Text = "Waiting for Automatic select" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal014", PrettyName = "Manual Free still selected", Text = "Manual Free still selected" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal015", PrettyName = "Internal: reserved bit 07", Text = "Internal: reserved bit 07" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal016", PrettyName = "Internal: reserved bit 08", Text = "Internal: reserved bit 08" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal017", PrettyName = "Internal: reserved bit 09", Text = "Internal: reserved bit 09" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal018", PrettyName = "Safety Function still selected", Text = "Safety Function still selected" });
            // SeqInternal019 to SeqInternal022 end in a trailing space, and SeqInternal029 and
            // SeqInternal030 begin with ': ', so as stored these are fragments rather than whole
            // sentences.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal019", PrettyName = "Bit: ", Text = "Bit: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal020", PrettyName = "Bit Pair-check: ", Text = "Bit Pair-check: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal021", PrettyName = "Bit stored: ", Text = "Bit stored: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal022", PrettyName = "Bit Pair-check stored: ", Text = "Bit Pair-check stored: " });
            // These entries keep the prefix 'CMZ: ', and SeqInternal026 is that prefix on its own.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal023", PrettyName = "CMZ: Hardware Zone Fatal Fault", Text = "CMZ: Hardware Zone Fatal Fault" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal024", PrettyName = "CMZ: Hardware Zone Gate Fortress Fault", Text = "CMZ: Hardware Zone Gate Fortress Fault" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal025", PrettyName = "CMZ: Exception while evaluate HwZone Fault Bits in aCmz array!", Text = "CMZ: Exception while evaluate HwZone Fault Bits in aCmz array!" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal026", PrettyName = "CMZ: ", Text = "CMZ: " });
            // SeqInternal028 extends the 'Time left: ' prefix of SeqInternal027 and ends in
            // 'Message: '.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal027", PrettyName = "Time left: ", Text = "Time left: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal028", PrettyName = "Time left: Error while getting time value! Message: ", Text = "Time left: Error while getting time value! Message: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal029", PrettyName = ": [decision]", Text = ": [decision]" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal030", PrettyName = ": [no text]", Text = ": [no text]" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal031", PrettyName = "IndexEx: index value = ", Text = "IndexEx: index value = " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal032", PrettyName = "no steps in this sequence", Text = "no steps in this sequence" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqInternal033", PrettyName = "Pair-check", Text = "Pair-check" });
            // The remaining entries use the name prefixes HWZoneBaseInternal, SeqBaseInternal and
            // SeqButtonInternal, each numbered from 001.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "HWZoneBaseInternal001", PrettyName = "Getting ready sequence ", Text = "Getting ready sequence " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqBaseInternal001", PrettyName = "Enable time monitoring teach mode", Text = "Enable time monitoring teach mode" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqBaseInternal002", PrettyName = "Teach Mode", Text = "Teach Mode" });
            // SeqButtonInternal002 and SeqButtonInternal003 match SeqInternal029 and
            // SeqInternal030 without the leading ': ', and SeqButtonInternal004 matches
            // SeqInternal031 exactly.
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqButtonInternal001", PrettyName = "Actual step: ", Text = "Actual step: " });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqButtonInternal002", PrettyName = "[decision]", Text = "[decision]" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqButtonInternal003", PrettyName = "[no text]", Text = "[no text]" });
            ListOfSystemItems.Add(new LanguageItem() { ID = LanguageId.English, InternalSystemName = "SeqButtonInternal004", PrettyName = "IndexEx: index value = ", Text = "IndexEx: index value = " });
        }
        #endregion public methods
    }
}
