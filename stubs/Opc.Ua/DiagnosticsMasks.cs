// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Diagnostics a request asks the server to return.
    /// </summary>
    public enum DiagnosticsMasks : uint
    {
        All = uint.MaxValue
    }
}
