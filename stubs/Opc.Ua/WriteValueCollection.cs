// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// Values written by one request.
    /// </summary>
    public class WriteValueCollection : List<WriteValue>
    {
    }
}
