
using PLC = DotNetSiemensPLCToolBoxLibrary.Communication;
using DotNetSiemensPLCToolBoxLibrary.Communication;



#pragma warning disable BSA0002 // Get value from yesterday
#pragma warning disable BSA0010 // DateTimeNow - Moderate - 1 ms



namespace Bridelor.Core
{
    /// <summary>
    /// Interface that combine all Siemens items that can be stored in the SiemensController.
    /// This way it is easy to hold them in one table.
    /// </summary>
    interface IItemSiemens
    {
        /// <summary>
        /// Tag from the Siemens toolbox library that holds address, type and value of this item.
        /// </summary>
        PLC.PLCTag PlcTag { get; }
    }
}
