// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System.Collections.Generic;

namespace Opc.Ua
{
    /// <summary>
    /// One status code per operation of a request.
    /// </summary>
    public class StatusCodeCollection : List<StatusCode>
    {
    }
}
