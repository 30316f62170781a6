// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua.Client
{
    /// <summary>
    /// Browses the nodes below a node. The stand-in server answers every browse at once, so
    /// MoreReferences is not raised.
    /// </summary>
    public class Browser
    {
        private readonly ISession m_session;

        public Browser(ISession session)
        {
            m_session = session;
        }

        public event BrowserEventHandler MoreReferences;

        public NodeId ReferenceTypeId { get; set; }

        public BrowseDirection BrowseDirection { get; set; }

        public ReferenceDescriptionCollection Browse(NodeId nodeId)
        {
            m_session.Browse(null, null, nodeId, 0, BrowseDirection, ReferenceTypeId, true, 0, out byte[] continuationPoint, out ReferenceDescriptionCollection references);
            return references;
        }
    }
}
