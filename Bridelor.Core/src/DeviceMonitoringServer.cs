/*
 * Watches WMI for USB controller-device events, turns each one into an attached, removed or error
 * notification, and passes a text line for it to AddInformationToHistory. Init builds and starts
 * the watcher, and subscribes the logging handler to the private DeviceChanged event. Close undoes
 * both. Each WMI event runs managementEventWatcher_EventArrived, which re-reads the device the
 * event points at and raises DeviceChanged; the handler on that event formats the message. The
 * watcher field and the DeviceChanged subscription are the shared state, and the field is null
 * while monitoring is not running.
 */
using System;
using System.Management;
using static Bridelor.Core.AlarmServer;

namespace Bridelor.Core
{
    public static class DeviceMonitoringServer
    {
        /// <summary>
        /// Management Event Class.
        /// </summary>
        public static ManagementEventWatcher managementEventWatcher = null;

        /// <summary>
        /// Device changed event.
        /// </summary>
        private static event EventHandler<DeviceMonitoringEventArgs> DeviceChanged = null;

        /// <summary>
        /// Initializes device monitoring to the server
        /// </summary>
        /// <returns></returns>
        public static bool Init()
        {
            try
            {
                //handle device add & remove
                WqlEventQuery eventQuery = new WqlEventQuery();
                // __InstanceOperationEvent matches creation, deletion and modification, so all
                // three kinds reach the handler.
                eventQuery.EventClassName = "__InstanceOperationEvent"; // Event class
                // WITHIN 3 makes WMI poll for changes every three seconds, so a plug or unplug can
                // be reported up to that long after it happens.
                eventQuery.WithinInterval = new TimeSpan(0, 0, 3); // Within 3 seconds
                // Limits events to association instances that link a USB controller to a device;
                // the handler uses their Dependent property.
                eventQuery.Condition = $"TargetInstance ISA 'Win32_USBControllerDevice' "; // WQL condition
                managementEventWatcher = new ManagementEventWatcher(eventQuery);
                managementEventWatcher.EventArrived += new EventArrivedEventHandler(managementEventWatcher_EventArrived);
                managementEventWatcher.Start();

                //for notification purposes
                DeviceChanged += DeviceMonitoringServer_DeviceChanged;

                return true;
            }
            catch (Exception)
            {
                // Releases a watcher created before the failure; if the exception came before it
                // was assigned, Close finds null and does nothing.
                Close();
                return false;
            }
        }

        /// <summary>
        /// Close device monitoring
        /// </summary>
        public static void Close()
        {
            // The null check means Close does nothing when monitoring never started or is already
            // closed.
            if (managementEventWatcher != null)
            {
                // A new delegate built from the same static method compares equal, so this removes
                // the handler that Init added.
                managementEventWatcher.EventArrived -= new EventArrivedEventHandler(managementEventWatcher_EventArrived);
                managementEventWatcher.Stop();
                managementEventWatcher.Dispose();
                managementEventWatcher = null;

                DeviceChanged -= DeviceMonitoringServer_DeviceChanged;
            }
        }

        /// <summary>
        /// Management event watcher event arrived
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void managementEventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // TargetInstance is the Win32_USBControllerDevice instance; its Dependent value is a
            // WMI object path to the device, used here to bind a fresh object.
            ManagementBaseObject argumentObject = (ManagementBaseObject)e.NewEvent.Properties["TargetInstance"].Value;
            using (ManagementObject dependentObject = new ManagementObject(argumentObject["Dependent"].ToString()))
            {
                try
                {
                    // Get loads current data from WMI; after a deletion the device no longer
                    // exists, so the call throws with NotFound and the catch reports a removal.
                    dependentObject.Get(); //trigger ManagementException if device doesn't exist
                    if (dependentObject.Properties.Count <= 0) //if the device is removed, returns 0
                    {
                        return;
                    }

                    //device is attached
                    var d = new DeviceMonitoringData
                    {
                        Caption = dependentObject.GetPropertyValue("Caption").ToString(),
                        Description = dependentObject.GetPropertyValue("Description").ToString(),
                        Manufacturer = dependentObject.GetPropertyValue("Manufacturer").ToString(),
                        Name = dependentObject.GetPropertyValue("Name").ToString(),
                        Status = dependentObject.GetPropertyValue("Status").ToString(),
                    };

                    // A creation or modification event for a device that still resolves ends here
                    // as DeviceAttached; the sender is null because the class is static.
                    DeviceChanged?.Invoke(null, new DeviceMonitoringEventArgs(DeviceMonitoringEventType.DeviceAttached, d, string.Empty));
                }
                catch (ManagementException ex)
                {
                    // NotFound is read as a removal; any other WMI status is reported as an error
                    // carrying the exception message.
                    if (ex.ErrorCode == ManagementStatus.NotFound)
                    {
                        //device is removed
                        DeviceChanged?.Invoke(null, new DeviceMonitoringEventArgs(DeviceMonitoringEventType.DeviceRemoved, null, ex.Message));
                    }
                    else
                    {
                        DeviceChanged?.Invoke(null, new DeviceMonitoringEventArgs(DeviceMonitoringEventType.Error, null, ex.Message));
                    }
                }
                catch (Exception ex)
                {
                    // Other failures, such as ToString on a property that returned null, are
                    // reported as errors instead of propagating out of the event handler.
                    DeviceChanged?.Invoke(null, new DeviceMonitoringEventArgs(DeviceMonitoringEventType.Error, null, ex.Message));
                }
            }
        }

        /// <summary>
        /// Device monitoring event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DeviceMonitoringServer_DeviceChanged(object sender, DeviceMonitoringEventArgs e)
        {
            string txt = string.Empty;

            // Builds one history line per event; DeviceData is read only for DeviceAttached,
            // because the other cases pass null for it.
            switch (e.EventType)
            {
                case DeviceMonitoringEventType.DeviceAttached:
                    txt += "Device Monitoring: Device is attached!";
                    txt += " Device Name: " + e.DeviceData.Name;
                    txt += "; Device Caption: " + e.DeviceData.Caption;
                    txt += "; Device Description: " + e.DeviceData.Description;
                    txt += "; Device Manufacturer: " + e.DeviceData.Manufacturer;
                    txt += "; Device Hardware Status: " + e.DeviceData.Status;
                    break;
                case DeviceMonitoringEventType.DeviceRemoved:
                    txt += "Device Monitoring: Device is removed!";
                    break;
                case DeviceMonitoringEventType.Error:
                    txt += "Device Monitoring: An error is occured during device monitoring!";
                    break;
                default:
                    break;
            }

            // An unlisted event type leaves txt empty, and the empty string is still passed on.
            AddInformationToHistory(txt);
        }
    }
}
