// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Server settings of an application; a client sets none.
    /// </summary>
    public class ServerConfiguration
    {
    }
}
