// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Options sent with a request.
    /// </summary>
    public class RequestHeader
    {
        public uint ReturnDiagnostics { get; set; }
    }
}
