// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Identifies a node: a namespace index and a string or numeric identifier. Two node ids with
    /// the same parts are equal.
    /// </summary>
    public class NodeId
    {
        public NodeId(string value, ushort namespaceIndex)
        {
            Identifier = value;
            NamespaceIndex = namespaceIndex;
        }

        public NodeId(uint value, ushort namespaceIndex)
        {
            Identifier = value;
            NamespaceIndex = namespaceIndex;
        }

        internal object Identifier { get; }

        internal ushort NamespaceIndex { get; }

        public override bool Equals(object obj)
        {
            NodeId other = obj as NodeId;
            return other != null && other.NamespaceIndex == NamespaceIndex && Equals(other.Identifier, Identifier);
        }

        public override int GetHashCode()
        {
            return NamespaceIndex ^ Identifier.GetHashCode();
        }

        public static bool operator ==(NodeId a, NodeId b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(NodeId a, NodeId b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return "ns=" + NamespaceIndex + (Identifier is string ? ";s=" : ";i=") + Identifier;
        }
    }
}
