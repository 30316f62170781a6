// Stands in for the DotNetSiemensPLCToolBoxLibrary; it is not that library. Written from the code
// this project holds, which only names the type.
namespace DotNetSiemensPLCToolBoxLibrary.Communication
{
    /// <summary>
    /// A tag of a Siemens PLC: address, type and value of one item.
    /// </summary>
    public class PLCTag
    {
    }
}
