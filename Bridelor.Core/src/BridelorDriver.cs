/*
 * Plain data holder pairing a driver's name and type with its input and output symbol names.
 */
namespace Bridelor.Core
{
    public class BridelorDriver
    {
        public string Name { get; set; }
        public BridelorDriverType DriverType { get; set; }
        public string SymbolNameDriverInputs { get; set; }
        public string SymbolNameDriverOutputs { get; set; }
    }
}
