/*
 * An integer key paired with a string value, written to XML with the key as an attribute and the
 * value as a child element.
 */
using System.Xml.Serialization;

namespace Mileria.SOLNORIA.Common
{
    public class KeyValue
    {
        private KeyValue() { }

        public KeyValue(int key, string value)
        {
            Key = key;
            Value = value;
        }

        [XmlAttribute("Key")]
        [ID("Key")]
        public int Key { get; set; }

        [XmlElement("Value")]
        [ID("Value")]
        public string Value { get; set; }
    }
}
