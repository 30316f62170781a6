using System.Xml.Serialization;

namespace Bridelor.Core.PlcOpen
{
    /// <summary>
    /// CODESYS addData payload holding the pragma attributes of a variable or variable list. It
    /// lives in the PlcOpen namespace: a Bridelor.Core.Attributes would hide Opc.Ua.Attributes in
    /// the OPC files of Bridelor.Core.
    /// </summary>
    public class Attributes
    {
        [XmlElement("Attribute")]
        public Attribute[] Attribute { get; set; }
    }
}
