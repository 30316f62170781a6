/*
 * Holds a list of variable definitions, which starts empty, and a code block string.
 */
using System.Collections.Generic;

namespace Bridelor.Core
{
    public class BridelorPlcCode
    {

        public BridelorPlcCode()
        {
            Definitions = new List<BridelorPlcCodeVariableDefinition>();
        }

        public List<BridelorPlcCodeVariableDefinition> Definitions { get; set; }

        public string CodeBlock { get; set; } 
    }
}
