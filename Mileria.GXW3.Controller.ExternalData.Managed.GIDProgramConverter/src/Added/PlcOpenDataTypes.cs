// The exchange schema's (PLCopen TC6 XML 2.01) data type and variable list classes the part uses
// and does not hold, in the xsd.exe form of the part's schema classes: the members the converter
// sets and reads.
using System;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>The element a data type holds (the element names of dataType.Item).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        ANY, BOOL, BYTE, DATE, DINT, DT, DWORD, INT, LINT, LREAL, LWORD, REAL, SINT, TIME, TOD, UDINT, UINT, ULINT, USINT, WORD,
        ANY_BIT, ANY_DATE, ANY_DERIVED, ANY_ELEMENTARY, ANY_INT, ANY_MAGNITUDE, ANY_NUM, ANY_REAL, ANY_STRING,
        array, derived, @enum, pointer, @string, @struct, subrangeSigned, subrangeUnsigned, wstring,
    }

    /// <summary>The range of one array dimension.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class rangeSigned
    {
        [XmlAttribute(DataType = "integer")] public string lower { get; set; }
        [XmlAttribute(DataType = "integer")] public string upper { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeArray
    {
        [XmlElement("dimension")] public rangeSigned[] dimension { get; set; }
        public dataType baseType { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeDerived
    {
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeEnum
    {
        public dataType baseType { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypePointer
    {
        public dataType baseType { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeString
    {
        [XmlAttribute(DataType = "nonNegativeInteger")] public string length { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeWstring
    {
        [XmlAttribute(DataType = "nonNegativeInteger")] public string length { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeSubrangeSigned
    {
        public rangeSigned range { get; set; }
        public dataType baseType { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class dataTypeSubrangeUnsigned
    {
        public dataType baseType { get; set; }
    }

    /// <summary>A plain list of variables (also a structure's members).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [XmlInclude(typeof(varList))]
    public class varListPlain
    {
        [XmlElement("variable")] public varListPlainVariable[] variable { get; set; }
        public System.Xml.XmlElement documentation { get; set; }
    }

    /// <summary>The access variables of a configuration or resource.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class varListAccess
    {
    }

    /// <summary>The configuration variables of a configuration.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class varListConfig
    {
    }

    /// <summary>A simple (literal) value.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class valueSimpleValue
    {
        [XmlAttribute] public string value { get; set; }
    }

    /// <summary>An initial value.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class value
    {
        [XmlElement("simpleValue", typeof(valueSimpleValue))]
        public object Item { get; set; }
    }
}
