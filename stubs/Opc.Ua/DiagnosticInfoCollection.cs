// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Diagnostics per operation of a request; the stand-in server returns none.
    /// </summary>
    public class DiagnosticInfoCollection : List<object>
    {
    }
}
