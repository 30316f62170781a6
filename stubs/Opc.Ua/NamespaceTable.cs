// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Namespaces of a session's server. The stand-in server addresses its nodes by namespace index
    /// only, so the table holds nothing.
    /// </summary>
    public class NamespaceTable
    {
    }
}
