// The exchange schema's (PLCopen TC6 XML 2.01) header, interface and folder classes the part uses
// and does not hold, and the converter's variable add-data contents, in the xsd.exe form of the
// part's schema classes: the members the converter sets.
using System;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectContentHeaderCoordinateInfoPageSize
    {
        [XmlAttribute] public decimal x { get; set; }
        [XmlAttribute] public decimal y { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectContentHeaderCoordinateInfoFbdScaling
    {
        [XmlAttribute] public decimal x { get; set; }
        [XmlAttribute] public decimal y { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectContentHeaderCoordinateInfoLDScaling
    {
        [XmlAttribute] public decimal x { get; set; }
        [XmlAttribute] public decimal y { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectContentHeaderCoordinateInfoSfcScaling
    {
        [XmlAttribute] public decimal x { get; set; }
        [XmlAttribute] public decimal y { get; set; }
    }

    /// <summary>The variable sections of a POU interface (one class a section, as the schema names them).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceLocalVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceTempVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceInputVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceOutputVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceInOutVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceExternalVars : varList { }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class projectTypesPouInterfaceGlobalVars : varList { }

    /// <summary>The kind of a POU.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public enum pouType { function, functionBlock, program }

    /// <summary>The kind of POUs a folder holds.</summary>
    [Serializable]
    public enum folderType { function, functionBlock }

    /// <summary>How a function block is expanded.</summary>
    [Serializable]
    public enum functionBlockType { macro, subroutine }

    /// <summary>Whether a POU or folder belongs to the standard or the safety program.</summary>
    [Serializable]
    public enum safetyType { standard, safety }

    /// <summary>How a resource (program) is executed.</summary>
    [Serializable]
    public enum executionType { initial, scan, fixedScan, @event, noExecution }

    /// <summary>One comment of a variable (the comment number and its formatted text).</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class formattedTextMultiComment
    {
        [XmlAnyElement] public XmlElement Any { get; set; }
        [XmlAttribute] public int number { get; set; }
    }

    /// <summary>The line number of a variable in its label list.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    [XmlRoot(Namespace = "http://www.plcopen.org/xml/tc6_0201", IsNullable = false)]
    public class variableLineNumber
    {
        [XmlAttribute] public int number { get; set; }
    }

    /// <summary>The device a structure member is assigned to.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class structDeviceAssignmentMember
    {
        [XmlAttribute] public string name { get; set; }
        [XmlAttribute] public string address { get; set; }
    }

    /// <summary>The devices a structure array is assigned to (word and bit start, offsets).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class structDeviceAssignmentArray
    {
        [XmlAttribute] public string wordAddress { get; set; }
        [XmlAttribute] public int wordOffset { get; set; }
        [XmlIgnore] public bool wordOffsetSpecified { get; set; }
        [XmlAttribute] public bool isBitDesignation { get; set; }
        [XmlAttribute] public string bitAddress { get; set; }
        [XmlAttribute] public int bitOffset { get; set; }
        [XmlIgnore] public bool bitOffsetSpecified { get; set; }
    }
}
