// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Attribute ids of a node.
    /// </summary>
    public static class Attributes
    {
        public const uint Value = 13;
    }
}
