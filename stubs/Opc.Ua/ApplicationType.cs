// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Kind of OPC UA application.
    /// </summary>
    public enum ApplicationType
    {
        Client
    }
}
