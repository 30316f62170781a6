// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// One value to write to an attribute of a node.
    /// </summary>
    public class WriteValue
    {
        public NodeId NodeId { get; set; }

        public uint AttributeId { get; set; }

        public DataValue Value { get; set; } = new DataValue();
    }
}
