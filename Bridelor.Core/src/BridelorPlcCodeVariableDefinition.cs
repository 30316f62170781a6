/*
 * Describes one variable for generated PLC code: its name, kind, datatype, address, initial value,
 * optional lower and upper array bounds, comment and two flags. The constructor makes LOCAL the
 * default kind, so a definition that never sets it counts as local.
 */
namespace Bridelor.Core
{
    public class BridelorPlcCodeVariableDefinition
    {
        public BridelorPlcCodeVariableDefinition()
        {
            VariableType = BridelorPlcCodeVariableType.LOCAL;
        }

        public string VariableName { get; set; }

        public BridelorPlcCodeVariableType VariableType { get; set; }

        public string Datatype { get; set; } // e.g. INT, BOOL, STRING etc.

        public string Address { get; set; }

        public object InitialValue { get; set; }

        public int? DimensionLower { get; set; }

        public int? DimensionUpper { get; set; }

        public string Comment { get; set; }

        public bool SymbolAccessNone { get; set; }
        
        public bool InitOnOnlineChange { get; set; }
    }
}
