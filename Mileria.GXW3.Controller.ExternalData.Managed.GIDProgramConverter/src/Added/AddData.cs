// The add-data classes of the exchange schema (PLCopen TC6 XML 2.01) and the converter's own
// add-data contents it writes into them, written from their callers (members the converter sets).
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>One add-data entry: any element, named by a URI.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class addDataData
    {
        [XmlAnyElement] public XmlElement Any { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string name { get; set; }
        [XmlAttribute] public string handleUnknown { get; set; }
    }

    /// <summary>The description of an add-data kind a file uses.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class addDataInfoInfo
    {
        [XmlAttribute(DataType = "anyURI")] public string name { get; set; }
        [XmlAttribute] public decimal version { get; set; }
        [XmlIgnore] public bool versionSpecified { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string vendor { get; set; }
    }

    /// <summary>An element's extra configuration (a negated return or jump).</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ldFbdElemConf
    {
        [XmlAttribute] public bool negated { get; set; }
        [XmlIgnore] public bool negatedSpecified { get; set; }
    }

    /// <summary>A connection point's extra configuration (a negated pin).</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ConnectPtConf
    {
        [XmlAttribute] public bool negated { get; set; }
        [XmlIgnore] public bool negatedSpecified { get; set; }
    }

    /// <summary>The kind of a vendor element.</summary>
    [Serializable]
    public enum vendorElemType { LINE }

    /// <summary>A vendor element's configuration (the kind of element it stands for).</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class vendorElemConf
    {
        [XmlAttribute] public vendorElemType elemType { get; set; }
    }

    /// <summary>A network's data: its height and label.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class bodyData
    {
        [XmlAttribute] public int height { get; set; }
        [XmlIgnore] public bool heightSpecified { get; set; }
        [XmlAttribute] public string label { get; set; }
    }

    /// <summary>A comment box's information.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class commentInformation
    {
        [XmlAttribute] public bool autoSize { get; set; }
    }

    /// <summary>A block parameter's information.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class parameterInformation
    {
        [XmlAttribute] public string formalParameter { get; set; }
        [XmlAttribute] public long localId { get; set; }
        [XmlAttribute] public int executionOrder { get; set; }
    }

    /// <summary>The parameters' information of a block.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class parameterInformations
    {
        [XmlElement("parameterInformation")] public parameterInformation[] parameterInformation { get; set; }
    }

    /// <summary>An SFC connection's information.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = true)]
    public class connectionInformation
    {
        [XmlAttribute] public bool useAutoConnector { get; set; }
        [XmlAttribute] public bool useUserConnector { get; set; }
        [XmlAttribute] public bool invisible { get; set; }
        [XmlIgnore] public bool invisibleSpecified { get; set; }
    }

    /// <summary>An SFC transition's information.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class transitionInformation
    {
        [XmlAttribute] public string transitionDevice { get; set; }
    }

    /// <summary>An SFC step's information.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class stepInformation
    {
        [XmlAttribute] public bool startStep { get; set; }
        [XmlAttribute] public bool endStep { get; set; }
        [XmlAttribute] public string stepProperty { get; set; }
        [XmlAttribute] public string stepPropertyTarget { get; set; }
        [XmlAttribute] public string stepDevice { get; set; }
    }
}
