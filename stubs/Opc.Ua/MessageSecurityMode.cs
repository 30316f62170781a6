// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Message security of an endpoint.
    /// </summary>
    public enum MessageSecurityMode
    {
        None,
        Sign,
        SignAndEncrypt
    }
}
