using System.Xml.Serialization;

namespace Bridelor.Core.PlcOpen
{
    /// <summary>
    /// CODESYS addData payload that splits one global variable list into sections with different
    /// attributes (for example a persistent and a non-persistent VAR_GLOBAL block).
    /// </summary>
    public class MixedAttrsVarList
    {
        [XmlElement("globalVars")]
        public globalVars[] GlobalVars { get; set; }
    }
}
