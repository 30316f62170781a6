// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Whether a monitored item reports its value changes.
    /// </summary>
    public enum MonitoringMode
    {
        Disabled,
        Reporting
    }
}
