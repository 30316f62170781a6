using System;

namespace Bridelor.Core
{
    /// <summary>
    /// A device was attached or removed, or monitoring failed; DeviceData is set for an attached
    /// device, Message for a removal or an error.
    /// </summary>
    public class DeviceMonitoringEventArgs : EventArgs
    {
        public DeviceMonitoringEventArgs(DeviceMonitoringEventType eventType, DeviceMonitoringData deviceData, string message)
        {
            EventType = eventType;
            DeviceData = deviceData;
            Message = message;
        }

        public DeviceMonitoringEventType EventType { get; }

        public DeviceMonitoringData DeviceData { get; }

        public string Message { get; }
    }
}
