// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Client settings of an application.
    /// </summary>
    public class ClientConfiguration
    {
        public int DefaultSessionTimeout { get; set; }
    }
}
