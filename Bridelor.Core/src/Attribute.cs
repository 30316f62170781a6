using System.Xml.Serialization;

namespace Bridelor.Core
{
    /// <summary>
    /// One pragma attribute of the CODESYS attributes payload, written as Name and Value XML
    /// attributes. It lives in Bridelor.Core, so that the code generator's Attribute finds this class
    /// before System.Attribute.
    /// </summary>
    public class Attribute
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
