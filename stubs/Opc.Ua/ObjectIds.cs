// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Well-known objects.
    /// </summary>
    public static class ObjectIds
    {
        public static readonly NodeId ObjectsFolder = new NodeId(85u, 0);
    }
}
