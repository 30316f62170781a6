// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// A node found by a browse.
    /// </summary>
    public class ReferenceDescription
    {
        internal ReferenceDescription(NodeId nodeId, string browseName, NodeClass nodeClass)
        {
            NodeId = new ExpandedNodeId(nodeId);
            BrowseName = new QualifiedName(browseName);
            NodeClass = nodeClass;
        }

        public QualifiedName BrowseName { get; }

        public ExpandedNodeId NodeId { get; }

        internal NodeClass NodeClass { get; }
    }
}
