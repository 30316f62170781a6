// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// Direction of the references followed by a browse.
    /// </summary>
    public enum BrowseDirection
    {
        Forward
    }
}
