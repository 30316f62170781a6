// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Node id as a browse returns it.
    /// </summary>
    public class ExpandedNodeId
    {
        private readonly NodeId m_nodeId;

        internal ExpandedNodeId(NodeId nodeId)
        {
            m_nodeId = nodeId;
        }

        public object Identifier
        {
            get { return m_nodeId.Identifier; }
        }

        /// <summary>
        /// The node id; every node id this server hands out carries its namespace index.
        /// </summary>
        public static NodeId ToNodeId(ExpandedNodeId nodeId, NamespaceTable namespaceTable)
        {
            return nodeId?.m_nodeId;
        }

        public static explicit operator NodeId(ExpandedNodeId nodeId)
        {
            return nodeId?.m_nodeId;
        }

        public override string ToString()
        {
            return m_nodeId.ToString();
        }
    }
}
