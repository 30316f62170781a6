using System.Xml.Serialization;

namespace Bridelor.Core.PlcOpen
{
    /// <summary>
    /// CODESYS addData payload that gives an exported object its fixed identity; the id is the
    /// element text.
    /// </summary>
    public class ObjectId
    {
        [XmlText]
        public string Text { get; set; }
    }
}
