// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua.Client
{
    public delegate void MonitoredItemNotificationEventHandler(MonitoredItem monitoredItem, MonitoredItemNotificationEventArgs e);

    /// <summary>
    /// Raised when a monitored item has new values; the handler takes them with DequeueValues.
    /// </summary>
    public class MonitoredItemNotificationEventArgs : EventArgs
    {
        internal MonitoredItemNotificationEventArgs()
        {
        }
    }
}
