/*
 * Keeps the program's list of currently present alarms and warnings in one static binding list
 * that screens can bind to, and derives flags and events from it. Alarm sources push a batch of
 * items through the list overload of UpdateAlarmCollection, which adds items whose value has gone
 * active, removes those gone inactive and then re-sorts. Single items and texts go through the
 * other Update and Add methods, which hand the list change to SyncContext's thread. Most changes
 * end in OnAlarmCollectionChanged, which rescans the list for the active flags, compares its size
 * for AlarmNew and raises AlarmCollectionChanged. Acknowledging marks entries without removing
 * them, and the history methods write to the alarm history store without touching the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Threading;

namespace Bridelor.Core
{
    public static class AlarmServer
    {
        /// <summary>
        /// Guards iteration and membership changes of AlarmCollection across threads; being
        /// internal, it can also be taken by other classes of the assembly.
        /// </summary>
        internal static object _listLock = new object();

        /// <summary>
        /// Entry count seen at the end of the last OnAlarmCollectionChanged; only that method
        /// updates it, and AlarmNew fires when the list has grown past it.
        /// </summary>
        private static int alarmCount = 0;

        /// <summary>
        /// Sort settings applied by the list overload of UpdateAlarmCollection; by default the
        /// entry with the latest AlarmInDateTime comes first.
        /// </summary>
        private static ListSortDirection alarmSortDirection = ListSortDirection.Descending;
        private static AlarmListSortProperty sortProperty = AlarmListSortProperty.DateTime;

        /// <summary>
        /// Recomputed by OnAlarmCollectionChanged from entries flagged Warning; volatile so readers
        /// on other threads see the latest value without taking _listLock.
        /// </summary>
        private static volatile bool isWarningActive = false;

        /// <summary>
        /// Synchronisierungscontext um im richtigen Thread die Collection zu bearbeiten
        /// </summary>
        public static SynchronizationContext SyncContext { get; set; }


        /// <summary>
        /// Raised at the end of every OnAlarmCollectionChanged call, whether or not anything
        /// changed; sender is null and the args carry no data.
        /// </summary>
        public static event EventHandler<EventArgs> AlarmCollectionChanged;

        /// <summary>
        /// Alarm Eventhandler falls ein neuer Alarm hinzugefügt wird (anders als im AlarmCollectionChanged wird dieser Event nicht gefeuert wenn ein Alarm nach Ack geht)
        /// </summary>
        public static event EventHandler<EventArgs> AlarmNew;

        /// <summary>
        /// Raised per item when it enters, leaves or is acknowledged, or when a repeated system
        /// alarm text arrives again; handlers read the item's State to tell which. Several raisers
        /// call it while _listLock is held, so a handler must not wait for another thread that
        /// needs the lock.
        /// </summary>
        public static event EventHandler<AlarmChangedEventArgs> AlarmChanged;

        internal static List<ItemAlarm> AlarmItems = new List<ItemAlarm>();
        /// <summary>
        /// Entries stay in this list after acknowledgement; they leave through the Update methods
        /// when their value goes inactive, or through ResetSystemAlarms for system alarms.
        /// </summary>
        internal static volatile SortableBindingList<ItemAlarm> AlarmCollection = new SortableBindingList<ItemAlarm>();

        /// <summary>
        /// nur true wenn nicht ACK'd
        /// </summary>
        public static bool IsAlarmActive
        {
            get { return isAlarmActive; }
        }

        /// <summary>
        /// Set by OnAlarmCollectionChanged when any non-warning entry's value is currently active;
        /// the entry's State, Ack included, is not read there.
        /// </summary>
        private static volatile bool isAlarmActive = false;

        /// <summary>
        /// nur true wenn nicht ACK'd
        /// </summary>
        public static bool IsWarningActive
        {
            get { return isWarningActive; }
        }

        /// <summary>
        /// Anzahl momentan bestehender Alarme
        /// </summary>
        public static int AlarmCount
        {
            // The list's size as of the last OnAlarmCollectionChanged, not a live count of
            // AlarmCollection.
            get { return alarmCount; }
        }

        public static ListSortDirection AlarmSortDirection { 
            get { return alarmSortDirection; } 
            set { alarmSortDirection = value;
                // Replaying the last batch re-sorts the list in the new direction; items already
                // listed are neither re-added nor announced again, because Contains is checked
                // first. Before any batch, or after an empty one, only the stored value changes
                // and the next batch applies it.
                if (lastAlarmCollection != null && lastAlarmCollection.Count > 0)
                {
                    AlarmServer.UpdateAlarmCollection(lastAlarmCollection);
                }
            }
        }

        /// <summary>
        /// The last list passed to the batch overload, held as the same reference so the sort
        /// setters can replay it; changes its owner makes to that list later show up in the replay.
        /// </summary>
        private static List<ItemAlarm> lastAlarmCollection = null;

        public static AlarmListSortProperty SortProperty { get { return sortProperty; } 
            set { sortProperty = value; 
                // Same replay as in AlarmSortDirection, so a changed sort key takes effect at
                // once.
                if(lastAlarmCollection != null && lastAlarmCollection.Count > 0)
            {
                    AlarmServer.UpdateAlarmCollection(lastAlarmCollection);
                }
            } 
        }


        /// <summary>
        /// Setzt die internen Alarmvariablen anhand der gefundenen ItemAlarme
        /// wenn wert true ist wird Alarm aktiv gesetzt
        /// </summary>
        /// <param name="ItemsAlarms"></param>
        public static void UpdateAlarmCollection(List<ItemAlarm> ItemsAlarms)
        {
            // Stored before anything else, even for an empty list, so an empty batch also stops
            // the sort setters from replaying.
            lastAlarmCollection = ItemsAlarms;
            // Descriptors looked up by name on ItemAlarm; the sort below uses them to read each
            // item's Severity and AlarmInDateTime.
            PropertyDescriptor propSeverity = TypeDescriptor.GetProperties(typeof(ItemAlarm))["Severity"];
            PropertyDescriptor propAlarmInDateTime = TypeDescriptor.GetProperties(typeof(ItemAlarm))["AlarmInDateTime"];

           
            lock (_listLock)
            {
                // Each item's current Value decides whether it is present: a bool is active when
                // true, or when false if Inverted; an integer is active above zero. Only
                // transitions act: an active item already listed, or an inactive one not listed,
                // is skipped, so replaying the same batch changes nothing. Values of other types
                // are ignored.
                foreach (ItemAlarm itemAlarm in ItemsAlarms)
                {
                    if (itemAlarm.Value is bool)
                    {
                        //invertierter Wert
                        if (itemAlarm.Inverted)
                        {
                            // Inverted: false means the alarm is present, true means it has gone.
                            if ((bool)itemAlarm.Value == false)
                            {
                                if (!AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.InTo;
                                    
                                    // The entry time is copied from the item's own AlarmDateTime,
                                    // so sorting by AlarmInDateTime follows the item's timestamp,
                                    // not the moment this loop ran.
                                    itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Add(itemAlarm);
                                    
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                }
                            }
                            else
                            {
                                if (AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.OutOf;
                                    
                                    itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Remove(itemAlarm);
                                  
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                    // AlarmAckDateTime is cleared only after AlarmChanged, so
                                    // handlers of the leave event still see when the entry was
                                    // acknowledged; MinValue is then the starting value for the
                                    // item's next entry.
                                    itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                                }
                            }
                        }
                        else
                        {
                            if ((bool)itemAlarm.Value == true)
                            {
                                if (!AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.InTo;
                                   
                                    itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Add(itemAlarm);
                                    
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                }
                            }
                            else
                            {
                                if (AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.OutOf;
                                   
                                    itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Remove(itemAlarm);
                                   
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                    itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                                }
                            }
                        }
                    }
                    else if (itemAlarm.Value is UInt32 || itemAlarm.Value is UInt16 || itemAlarm.Value is Int16 || itemAlarm.Value is Int32 || itemAlarm.Value is Int64
                               || itemAlarm.Value is sbyte || itemAlarm.Value is byte
                             )
                    {
                        // Convert.ToInt64 takes every listed type without loss, UInt32 up to
                        // 4294967295 included. Example: a byte 3 gives 3 and counts as active; 0
                        // counts as gone.
                        long wertLong = Convert.ToInt64(itemAlarm.Value);
                        if (wertLong > 0)
                        {
                            //keinen Text verlangt oder es ist ein Text im Dictionary vorhanden
                            if (!itemAlarm.ShowOnlyAlarmWithText || itemAlarm.IsAlarmTextInDicAvailable)
                            {
                                if (!AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.InTo;
                                    
                                    itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Add(itemAlarm);
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                }
                            }
                            else //kein Text vorhanden, also kein Alarm
                            {
                                // A positive value whose item demands a text but has none counts
                                // as inactive here, so an entry that lost its text leaves the
                                // list.
                                if (AlarmCollection.Contains(itemAlarm))
                                {
                                    itemAlarm.State = AlarmState.OutOf;
                                  
                                    itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                    AlarmCollection.Remove(itemAlarm);
                                    if (AlarmChanged != null)
                                        AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                    itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                                }
                            }
                        }
                        else
                        {
                            if (AlarmCollection.Contains(itemAlarm))
                            {
                                itemAlarm.State = AlarmState.OutOf;
                                
                                itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                AlarmCollection.Remove(itemAlarm);
                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                            }

                        }
                    }
                }
            }
            
            // The sort takes _listLock, so no other thread adds or removes items while it
            // rewrites Items; the change notification runs outside the lock.
            switch (sortProperty)
            {
                // Two stable passes, by time and then by Severity; OrderBy keeps equal keys in
                // their earlier order, so alarms of equal Severity stay ordered by entry time.
                // Example, descending: A (severity 2, 10:00), B (2, 10:05), C (3, 09:00) become B,
                // A, C after the first pass and C, B, A after the second.
                case AlarmListSortProperty.Severity:
                    lock (_listLock)
                    {
                    AlarmCollection.Sort(propAlarmInDateTime, AlarmSortDirection);
                    AlarmCollection.Sort(propSeverity, AlarmSortDirection);
                    }
                    OnAlarmCollectionChanged();
                    break;
                case AlarmListSortProperty.DateTime:
                    lock (_listLock)
                        AlarmCollection.Sort(propAlarmInDateTime, AlarmSortDirection);
                    
                    OnAlarmCollectionChanged();
                    break;
                // Any other sort setting leaves the order as it is and skips
                // OnAlarmCollectionChanged, so the flags, AlarmNew and AlarmCollectionChanged are
                // not updated for this batch.
                default:
                    break;
            }

        }

        /// <summary>
        /// Aktualisiert die Alarm-Collection
        /// wenn wert true ist wird Alarm aktiv gesetzt
        /// </summary>
        /// <param name="itemAlarm"></param>
        public static void UpdateAlarmCollection(ItemAlarm itemAlarm)
        {
            // _listLock is taken on SyncContext's thread, so no thread holds it while it waits for
            // that thread, which may itself be waiting for the lock (acknowledging, for one).
            // SyncContext must be set before this is called.
            SyncContext.Send(delegate {
            // Holding the lock here keeps the batch overload and acknowledging from iterating the
            // list while this item is added or removed.
            lock (_listLock)
            {
                // Bool values follow the same transition rules as the batch overload; an integer
                // counts only as int, long, short, sbyte or byte, and a positive value is taken as
                // active without checking for an alarm text.
                if (itemAlarm.Value is bool)
                {
                    //invertierter Wert
                    if (itemAlarm.Inverted)
                    {
                        if ((bool)itemAlarm.Value == false)
                        {
                            if (!AlarmCollection.Contains(itemAlarm))
                            {
                                itemAlarm.State = AlarmState.InTo;
                               
                                itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                                // The collection is changed on SyncContext's thread because bound
                                // screens listen to its ListChanged.
                                SyncContext.Send(delegate { AlarmCollection.Add(itemAlarm); }, null);
                              

                                // AlarmChanged is raised on SyncContext's thread while _listLock
                                // is still held.
                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                            }
                        }
                        else
                        {
                            if (AlarmCollection.Contains(itemAlarm))
                            {
                                itemAlarm.State = AlarmState.OutOf;
                               
                                itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                SyncContext.Send(delegate { AlarmCollection.Remove(itemAlarm); }, null);
                               
                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                            }
                        }
                    }
                    else
                    {
                        if ((bool)itemAlarm.Value == true)
                        {
                            if (!AlarmCollection.Contains(itemAlarm))
                            {
                                itemAlarm.State = AlarmState.InTo;
                              
                                itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                                SyncContext.Send(delegate { AlarmCollection.Add(itemAlarm); }, null);
                               
                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                            }
                        }
                        else
                        {
                            if (AlarmCollection.Contains(itemAlarm))
                            {
                                itemAlarm.State = AlarmState.OutOf;
                               
                                itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                                SyncContext.Send(delegate { AlarmCollection.Remove(itemAlarm); }, null);
                                
                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                                itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                            }
                        }
                    }
                }
                else if (itemAlarm.Value is int || itemAlarm.Value is long || itemAlarm.Value is short || itemAlarm.Value is sbyte || itemAlarm.Value is byte)
                {
                    long wertLong = Convert.ToInt64(itemAlarm.Value);
                    if (wertLong > 0)
                    {
                        if (!AlarmCollection.Contains(itemAlarm))
                        {
                            itemAlarm.State = AlarmState.InTo;
                           
                            itemAlarm.AlarmInDateTime = itemAlarm.AlarmDateTime;
                            SyncContext.Send(delegate { AlarmCollection.Add(itemAlarm); }, null);
                            if (AlarmChanged != null)
                                AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                        }
                    }
                    else
                    {
                        if (AlarmCollection.Contains(itemAlarm))
                        {
                            itemAlarm.State = AlarmState.OutOf;
                           
                            itemAlarm.AlarmOutDateTime = itemAlarm.AlarmDateTime;
                            SyncContext.Send(delegate { AlarmCollection.Remove(itemAlarm); }, null);
                            if (AlarmChanged != null)
                                AlarmChanged(null, new AlarmChangedEventArgs(itemAlarm));
                            itemAlarm.AlarmAckDateTime = DateTime.MinValue;
                        }

                    }
                }
            }
            }, null);

            // Runs on the caller's thread after Send returns, so flags and AlarmCollectionChanged
            // reflect the finished change; it runs even when the item caused no transition.
            OnAlarmCollectionChanged();
        }


        /// <summary>
        /// Alle momentanen Alarme quittieren -> nur bestehende
        /// !!
        /// KEINE NOTWENDIGE NACHBEHANDLUNG AN CHILDALARME!!!!!!!!!
        /// </summary>
        public static void AcknowledgeAlarms()
        {
            // Both arguments are null; the handler reads neither.
            variableAcknowledge_ValueChanged(null, null);
        }

        /// <summary>
        /// ACKNOWLEDGE ALLE ALARME
        /// !!
        /// KEINE NOTWENDIGE NACHBEHANDLUNG AN CHILDALARME!!!!!!!!!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void variableAcknowledge_ValueChanged(object sender, ItemValueChangedEventArgs e)
        {
            bool fireEvent = false;
            lock (_listLock)
            {
                foreach (ItemAlarm alarm in AlarmCollection)
                {
                    if (alarm != null)
                    {
                        // Only entries of type Alarm or AlarmHighestPriority that are not yet
                        // acknowledged change; entries of any other Type keep their state. Nothing
                        // is removed, so the count stays the same and AlarmNew does not fire.
                        if (alarm.State != AlarmState.Ack)
                        {
                            //Hat die Möglichkeit Alarme zu quittieren
                            if (alarm.Type == AlarmType.Alarm || alarm.Type == AlarmType.AlarmHighestPriority)
                            {
                               
                                alarm.State = AlarmState.Ack;
                                // Local time of the acknowledgement; set back to MinValue when the
                                // entry leaves through an Update method.
                                alarm.AlarmAckDateTime = DateTime.Now;

                                if (AlarmChanged != null)
                                    AlarmChanged(null, new AlarmChangedEventArgs(alarm));
                                fireEvent = true;
                            }
                        }
                    }
                }
            }
          
            // Notified once after the lock is released, and only if at least one entry was
            // acknowledged.
            if (fireEvent)
                OnAlarmCollectionChanged();

        }

        /// <summary>
        /// Neuen Alarm hinzufügen
        /// </summary>
        /// <param name="item"></param>
        public static void AddAlarm(ItemAlarm item)
        {
            // As in UpdateAlarmCollection(ItemAlarm), _listLock is taken on SyncContext's thread.
            SyncContext.Send(delegate {
            lock (_listLock)
            {
                // No Contains check here: adding an item that is already listed gives it a second
                // entry.
                item.State = AlarmState.InTo;
                
                item.AlarmInDateTime = item.AlarmDateTime;
                SyncContext.Send(delegate { AlarmCollection.Add(item); }, null);
              
            }
            }, null);
            
            // AlarmChanged and the recount run after Send returns, on the caller's thread and
            // outside the lock.
            if (AlarmChanged != null)
                AlarmChanged(null, new AlarmChangedEventArgs(item));
            OnAlarmCollectionChanged();
        }

        /// <summary>
        /// Neuen SystemAlarm hinzufügen
        /// </summary>
        /// <param name="message"></param>
        public static void AddSystemAlarm(string message)
        {
            // Same as the two-argument overload with e-mail notification off.
            AddSystemAlarm(message, false); 
        }

        public static void AddSystemAlarm(string message, bool EMailNotification)
        {
            // A message equal to the AlarmText of any listed entry, system alarm or not, is not
            // added again: the first match gets a fresh AlarmInDateTime and is announced once
            // more. Example: the same text reported three times leaves one entry whose entry time
            // is that of the third report.
            if (AlarmCollection.Count > 0)
            {
                ItemAlarm repeated = null;
                lock (_listLock)
                {
                    foreach (ItemAlarm alarm in AlarmCollection)
                    {
                        if (alarm != null)
                        {
                            if (alarm.AlarmText == message)
                            {
                                alarm.AlarmInDateTime = DateTime.Now;
                                repeated = alarm;
                                break;
                            }
                        }
                    }
                }
                // Notified after _listLock is released: a handler may wait for the UI thread,
                // which may itself be waiting for the lock.
                if (repeated != null)
                {
                    OnAlarmCollectionChanged();
                    if (AlarmChanged != null)
                        AlarmChanged(null, new AlarmChangedEventArgs(repeated));
                    return;
                }
            }

            // The new entry gets Type Alarm, so AcknowledgeAlarms can acknowledge it.
            ItemAlarm sysAlarm = new ItemInternAlarm("", message, EMailNotification);
            
            sysAlarm.State = AlarmState.InTo;
            
            sysAlarm.AlarmInDateTime = sysAlarm.AlarmDateTime;
            sysAlarm.Type = AlarmType.Alarm;

            // This overload also works before SyncContext is set, adding on the calling thread.
            if (SyncContext != null)
            {
                SyncContext.Send(delegate { AlarmCollection.Add(sysAlarm); }, null);
            }
            else
            {
                AlarmCollection.Add(sysAlarm);
            }

            if (AlarmChanged != null)
                AlarmChanged(null, new AlarmChangedEventArgs(sysAlarm));
            OnAlarmCollectionChanged();
        }

        /// <summary>
        /// Neuen Alarm hinzufügen
        /// </summary>
        /// <param name="AlarmText"></param>
        public static void AddAlarm(string AlarmText)
        {
            // Same as the two-argument overload with e-mail notification off.
            AddAlarm(AlarmText, false);
        }

        public static void AddWarning(string WarningText)
        {
            SyncContext.Send(delegate {
            lock (_listLock)
            {
                // Each call adds a new entry, even for a text that is already listed.
                ItemAlarm alarm = new ItemInternAlarm("", WarningText, false);
               
                alarm.State = AlarmState.InTo;
                
                alarm.AlarmInDateTime = alarm.AlarmDateTime;
                // Warning routes it to IsWarningActive rather than IsAlarmActive and makes
                // GetLastAlarmItem pass it over; SystemAlarm false keeps ResetSystemAlarms from
                // removing it.
                alarm.Warning = true;
                alarm.SystemAlarm = false;

                SyncContext.Send(delegate { AlarmCollection.Add(alarm); }, null);
               

                if (AlarmChanged != null)
                    AlarmChanged(null, new AlarmChangedEventArgs(alarm));
            }
            }, null);
            OnAlarmCollectionChanged();
        }


        public static void AddAlarm(string AlarmText, bool EMailNotfication)
        {
            SyncContext.Send(delegate {
            lock (_listLock)
            {
                // Unlike AddSystemAlarm, repeated texts each get their own entry, and Type is left
                // as ItemInternAlarm sets it.
                ItemAlarm alarm = new ItemInternAlarm("", AlarmText, EMailNotfication);
               
                alarm.State = AlarmState.InTo;
                
                alarm.AlarmInDateTime = alarm.AlarmDateTime;
                
                SyncContext.Send(delegate { AlarmCollection.Add(alarm); }, null);

                if (AlarmChanged != null)
                    AlarmChanged(null, new AlarmChangedEventArgs(alarm));
            }
            }, null);
            OnAlarmCollectionChanged();
        }


        /// <summary>
        /// Fügt gerade betrachteten Alarm sofort in den Alarmspeicher ein
        /// </summary>
        /// <param name="item"></param>
        public static void AddToHistory(ItemAlarm item)
        {
            // Without a history store the item is not written and nothing reports it; the active
            // list is not touched.
            if (AlarmHistoryServer.history != null)
            {
                AlarmHistoryServer.history.WriteAlarmSynchron(item);
            }
        }

        /// <summary>
        /// Fügt gerade betrachteten Alarm sofort in den Alarmspeicher ein
        /// </summary>
        /// <param name="item"></param>
        public static void AddInformationToHistory(ItemAlarm item)
        {
            
            // The caller's item itself is changed to an Information entry stamped with the current
            // time, even when no history store exists.
            item.State = AlarmState.InTo;
            item.Type = AlarmType.Information;
            item.AlarmInDateTime = DateTime.Now;
            if (AlarmHistoryServer.history != null)
            {
                AlarmHistoryServer.history.WriteAlarmSynchron(item);
            }
        }

        /// <summary>
        /// Fügt Information in den History Eintrag hinzu (kein Auswirkung auf aktiven Alarmspeicher)
        /// </summary>
        /// <param name="message"></param>
        public static void AddInformationToHistory(string message)
        {
            // Same as the two-argument overload with e-mail notification off.
            AddInformationToHistory(message, false);
        }



        /// <summary>
        /// Fügt Information in den History Eintrag hinzu (kein Auswirkung auf aktiven Alarmspeicher)
        /// </summary>
        /// <param name="message"></param>
        /// <param name="EMailNotification"></param>
        public static void AddInformationToHistory(string message, bool EMailNotification)
        {
            // A fresh item that goes only to history: it is never added to AlarmCollection and
            // raises no events.
            ItemAlarm infAlarm = new ItemInternAlarm("", message, EMailNotification);
            
            infAlarm.State = AlarmState.InTo;
            
            infAlarm.AlarmInDateTime = infAlarm.AlarmDateTime;
            infAlarm.Type = AlarmType.Information;
            if (AlarmHistoryServer.history != null)
            {
                AlarmHistoryServer.history.WriteAlarmSynchron(infAlarm);
            }

        }


        /// <summary>
        /// Systemalarme löschen
        /// </summary>
        public static void ResetSystemAlarms()
        {
            // Removal waits for a second pass because changing the list while enumerating it makes
            // the enumerator throw.
            List<ItemAlarm> delItem = new List<ItemAlarm>();

            foreach (ItemAlarm alarm in AlarmCollection)
            {
                // Each system alarm is marked OutOf and announced before it leaves the list.
                if (alarm.SystemAlarm)
                {
                    alarm.State = AlarmState.OutOf;
                    
                    alarm.AlarmOutDateTime = DateTime.Now;
                    if (AlarmChanged != null)
                        AlarmChanged(null, new AlarmChangedEventArgs(alarm));
                    delItem.Add(alarm);
                }
            }


            foreach (ItemAlarm alarm in delItem)
            {
                AlarmCollection.Remove(alarm);
            }
            // Called even when nothing was removed, so it also serves as a recount.
            OnAlarmCollectionChanged();
        }

        /// <summary>
        /// Letzten Alarm aus der Liste holen. (Warnmeldungen und Informationen werden ignoriert)
        /// </summary>
        /// <returns></returns>
        public static ItemAlarm GetLastAlarmItem()
        {
            if (AlarmCollection != null && AlarmCollection.Any())
            {
                // Returns the first non-warning entry in the current sort order; with the default
                // descending DateTime sort that is the newest alarm. If every entry is a warning,
                // the last entry is returned instead, and an empty list gives null. Example: [W1,
                // A1, A2] gives A1; [W1, W2] gives W2.
                ItemAlarm item = AlarmCollection.FirstOrDefault(a => !a.Warning);
                if (item != null)
                    return item;
                else
                    return AlarmCollection.Last();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// aktiv Alarme neu berechnen und Eventhandler starten falls sich evtl. geändert hat
        /// </summary>
        private static void OnAlarmCollectionChanged()
        {
            if (AlarmCollection != null)
            {
                // The flags are rebuilt from scratch on each call, so an entry whose value went
                // inactive without being removed stops counting at once.
                bool tmpisAlarmActive = false;
                bool tmpisWarningActive = false;
                foreach (ItemAlarm alarm in AlarmCollection)
                {
                    if (alarm != null)
                    {
                        if (alarm.Value is bool)
                        {
                            if (alarm.Inverted)
                            {
                                if ((bool)alarm.Value == false)
                                {
                                    if (alarm.Warning)
                                        tmpisWarningActive = true;
                                    else
                                        tmpisAlarmActive = true;
                                }
                            }
                            else
                            {
                                if ((bool)alarm.Value == true)
                                {
                                    if (alarm.Warning)
                                        tmpisWarningActive = true;
                                    else
                                        tmpisAlarmActive = true;
                                }
                            }
                        }
                        else if (alarm.Value is int || alarm.Value is long || alarm.Value is short || alarm.Value is sbyte || alarm.Value is byte || alarm.Value is UInt16 || alarm.Value is UInt32)
                        {
                            // UInt16 and UInt32 count here too; a positive value sets the flag
                            // chosen by Warning.
                            long wertLong = Convert.ToInt64(alarm.Value);
                            if (wertLong > 0)
                            {
                                if (alarm.Warning)
                                    tmpisWarningActive = true;
                                else
                                    tmpisAlarmActive = true;
                            }
                        }
                    }
                }

                // AlarmNew compares sizes, not contents: going from 3 to 4 entries fires it, but
                // one removal plus one addition between calls (3 to 3) does not.
                if (AlarmCollection.Count > alarmCount)
                {
                    OnAlarmNew();
                }
                alarmCount = AlarmCollection.Count;
                isAlarmActive = tmpisAlarmActive;
                isWarningActive = tmpisWarningActive;
            }
            
            // Raised even when AlarmCollection is null.
            if (AlarmCollectionChanged != null)
                AlarmCollectionChanged(null, new EventArgs());
        }


        /// <summary>
        /// Called only when the entry count has grown; sender is null and the args are empty.
        /// </summary>
        private static void OnAlarmNew()
        {
         
            if (AlarmNew != null)
                AlarmNew(null, new EventArgs());
        }

        /// <summary>
        /// Alle Alarme erneut prüfen ob aktive oder nicht (evtl falsch besetzt)
        /// </summary>
        public static void CheckAlarms()
        {
            // Recomputes the flags and raises the events without changing the list.
            OnAlarmCollectionChanged();
        }
    }

    /// <summary>
    /// Orders warnings before system alarms before plain alarms (neither flag set); within a group,
    /// the earlier AlarmInDateTime comes first.
    /// </summary>
    internal class ItemAlarmInToComparer : IComparer<ItemAlarm>
    {
        public int Compare(ItemAlarm x, ItemAlarm y)
        {
            // A null on either side compares as equal to anything.
            if (x == null || y == null)
                return 0;

            //layout: warnings - systemalarms - alarme -> ganz unten letzter Alarm
            //layout: warning gleich warning -> nach Eingang sortiert
            //layout: systemalarm gleich systemalarm -> nach Eingang sortiert
            //layout: alarm gleich alarm -> nach Eingang sortiert

            //Möglichkeiten: warning - systemalarm
            //               warning - alarm
            //               systemalarm - alarm

            if (x.Warning)
            {
                //warning
                if (y.SystemAlarm)
                    return -1;
                else if (!y.SystemAlarm && !y.Warning)
                    return -1;
            }

            if (x.SystemAlarm)
            {
                //systemalarm
                if (y.Warning)
                    return 1;
                else if (!y.SystemAlarm && !y.Warning)
                    return -1;
            }

            if (!x.SystemAlarm && !x.Warning)
            {
                //alarm
                if (y.Warning)
                    return 1;
                else if (y.SystemAlarm && !y.Warning)
                    return 1;
            }

            // The checks from y's side cover the pairs the checks on x did not decide.
            if (y.Warning)
            {
                if (x.SystemAlarm)
                    return 1;
                else if (!x.SystemAlarm && !x.Warning)
                    return 1;
            }

            if (y.SystemAlarm)
            {
                if (x.Warning)
                    return -1;
                else if (!x.SystemAlarm && !x.Warning)
                    return 1;
            }

            if (!y.SystemAlarm && !y.Warning)
            {
                //alarm
                if (x.Warning)
                    return -1;
                else if (x.SystemAlarm && !x.Warning)
                    return -1;
            }

            // Reached only for items of the same group. Example: a warning at 10:05 against a
            // plain alarm at 09:00 gives -1 before time is looked at; two plain alarms at 09:00
            // and 10:05 give -1 by time.
            return x.AlarmInDateTime.CompareTo(y.AlarmInDateTime);
        }
    }

    /// <summary>
    /// A BindingList that sorts by a property through reordering its items in place, then raises
    /// one Reset notification instead of one per move. Grids take its columns from T (ITypedList):
    /// Mono's DataGridView would otherwise take them from the first item's type, or mismatch them
    /// while the list is empty.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>, ITypedList
    {
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(T));
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        private bool isSortedValue;
        private ListSortDirection sortDirectionValue;
        private PropertyDescriptor sortPropertyValue;

        public SortableBindingList()
        {
        }

        /// <summary>
        /// Copies by Add, so the new list holds the same item references but not the source list
        /// itself.
        /// </summary>
        public SortableBindingList(IList<T> list)
        {
            foreach (object o in list)
            {
                this.Add((T)o);
            }
        }

        /// <summary>
        /// Public entry used by AlarmServer; it goes straight to ApplySortCore, so a property whose
        /// type is not comparable throws NotSupportedException here.
        /// </summary>
        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySortCore(property, direction);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {

            // Nullable<T> does not itself implement IComparable, so for a nullable value type the
            // check falls back to the underlying type; DateTime? passes because DateTime is
            // comparable.
            Type interfaceType = prop.PropertyType.GetInterface("IComparable");

            if (interfaceType == null && prop.PropertyType.IsValueType)
            {

                Type underlyingType = Nullable.GetUnderlyingType(prop.PropertyType);

                if (underlyingType != null)
                {
                    //Nullable Value Type
                    interfaceType = underlyingType.GetInterface("IComparable");
                }
            }


            if (interfaceType != null)
            {
                // the list with be sorted
                this.sortPropertyValue = prop;
                this.sortDirectionValue = direction;
                IEnumerable<T> query = this.Items;

                if (direction == ListSortDirection.Ascending)
                {
                    // OrderBy and OrderByDescending are stable and buffer all items on first
                    // enumeration, so the loop below reads that buffer while it rewrites Items.
                    // Values are compared boxed, through their IComparable.
                    query = query.OrderBy(i => prop.GetValue(i));
                }
                else
                {
                    query = query.OrderByDescending(i => prop.GetValue(i));
                }

                int newIndex = 0;
                foreach (object item in query)
                {
                    // Writing into Items bypasses SetItem, so no per-position ItemChanged fires;
                    // the single Reset below makes bound views reload once.
                    this.Items[newIndex] = (T)item;
                    newIndex++;
                }

                // Stays true from here on; SortPropertyCore and SortDirectionCore report the last
                // sort applied.
                this.isSortedValue = true;
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            else
            {
                throw new NotSupportedException("Cannot sort by " + prop.Name + ". This" +
                    prop.PropertyType.ToString() + " does not implement IComparable");
            }
        }


        protected override PropertyDescriptor SortPropertyCore
        {
            get { return this.sortPropertyValue; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return this.sortDirectionValue; }
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return this.isSortedValue; }
        }

    }
}
