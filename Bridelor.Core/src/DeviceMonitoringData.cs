namespace Bridelor.Core
{
    /// <summary>
    /// Properties of an attached USB device as read from WMI.
    /// </summary>
    public class DeviceMonitoringData
    {
        public string Caption { get; set; }

        public string Description { get; set; }

        public string Manufacturer { get; set; }

        public string Name { get; set; }

        public string Status { get; set; }
    }
}
