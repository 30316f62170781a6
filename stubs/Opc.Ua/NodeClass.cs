// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
using System;

namespace Opc.Ua
{
    /// <summary>
    /// Class of a node; the values are flags so a browse can ask for several.
    /// </summary>
    [Flags]
    public enum NodeClass
    {
        Object = 1,
        Variable = 2,
        Method = 4
    }
}
