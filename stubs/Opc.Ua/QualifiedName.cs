// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Browse name of a node.
    /// </summary>
    public class QualifiedName
    {
        internal QualifiedName(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
