// The exchange schema's (PLCopen TC6 XML 2.01) graphic body classes the part uses and does not
// hold, in the xsd.exe form of the part's schema classes: only the elements and attributes the
// converter writes or reads.
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Maps PLCopen TC6 2.01 FBD and LD body elements to classes that XmlSerializer reads and
    /// writes in the tc6_0201 namespace. Each element class gets its position, localId and size
    /// from bodyElementBase. It wires to other elements through connectionPointIn and
    /// connectionPointOut, whose connection entries point at another element by refLocalId. A
    /// bodyFBD collects its elements in one object array: on read the element name picks the class,
    /// and on write the runtime class picks the element name. Optional attributes are left out on
    /// write through a matching Specified flag or through DefaultValue.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class position
    {
        /// <summary>
        /// XmlSerializer writes decimals in invariant form, so x = 12.5 always appears as x="12.5"
        /// whatever the current culture is.
        /// </summary>
        [XmlAttribute] public decimal x { get; set; }
        [XmlAttribute] public decimal y { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class connection
    {
        /// <summary>
        /// With XmlElement and no wrapper, each point is written as its own position child directly
        /// under connection, in array order; a null array writes none.
        /// </summary>
        [XmlElement("position")] public position[] position { get; set; }
        /// <summary>
        /// XmlArrayItem wraps the entries in one addData element with a data child per entry; a
        /// null array writes no addData at all. Every addData below follows the same pattern.
        /// </summary>
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        /// <summary>
        /// A ulong attribute has no Specified flag, so it is always written, as 0 when never set.
        /// In the standard it names the localId of the element the connection comes from.
        /// </summary>
        [XmlAttribute] public ulong refLocalId { get; set; }
        /// <summary>
        /// A null formalParameter is omitted. It selects which output of the source element is
        /// meant when that source has several, as a block does.
        /// </summary>
        [XmlAttribute] public string formalParameter { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class connectionPointIn
    {
        /// <summary>
        /// relPosition is the pin's offset from the owning element's position; null leaves it out.
        /// </summary>
        public position relPosition { get; set; }
        /// <summary>
        /// The runtime type of each item picks its element: a connection object becomes connection,
        /// and a string becomes expression text. An item of any other type makes serialization
        /// throw.
        /// </summary>
        [XmlElement("connection", typeof(connection))]
        [XmlElement("expression", typeof(string))]
        public object[] Items { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class connectionPointOut
    {
        public position relPosition { get; set; }
        /// <summary>
        /// Here expression is a single plain element rather than a choice, so an out point carries
        /// at most one expression and never any connections.
        /// </summary>
        public string expression { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public enum edgeModifierType { none, falling, rising }

    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public enum storageModifierType { none, set, reset }

    /// <summary>The members every graphic element of a body has.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public abstract class bodyElementBase
    {
        /// <summary>
        /// Base-class members are serialized before a derived class's own members, so position
        /// always comes first among an element's children.
        /// </summary>
        public position position { get; set; }
        /// <summary>
        /// localId is written on every element, 0 included. Connections refer to it through
        /// refLocalId, so ids need to be unique within a body for links to resolve.
        /// </summary>
        [XmlAttribute] public ulong localId { get; set; }
        [XmlAttribute] public decimal height { get; set; }
        /// <summary>
        /// While heightSpecified is false, height is left out on write even if it holds a value. On
        /// read the serializer sets the flag true only when the attribute was present.
        /// widthSpecified gates width the same way.
        /// </summary>
        [XmlIgnore] public bool heightSpecified { get; set; }
        [XmlAttribute] public decimal width { get; set; }
        [XmlIgnore] public bool widthSpecified { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDComment : bodyElementBase
    {
        /// <summary>
        /// Comment content is kept as an untyped XmlElement, so its markup passes through without
        /// being parsed.
        /// </summary>
        public XmlElement content { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDError : bodyElementBase
    {
        public XmlElement content { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDConnector : bodyElementBase
    {
        /// <summary>
        /// A connector only takes a signal in; a continuation with the same name hands it on. The
        /// pair is matched by name rather than by a connection.
        /// </summary>
        public connectionPointIn connectionPointIn { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDContinuation : bodyElementBase
    {
        public connectionPointOut connectionPointOut { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDInVariable : bodyElementBase
    {
        public connectionPointOut connectionPointOut { get; set; }
        /// <summary>
        /// The variable text is an expression child element, not an attribute.
        /// </summary>
        public string expression { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDOutVariable : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public string expression { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDInOutVariable : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        public string expression { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDLabel : bodyElementBase
    {
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute] public string label { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDJump : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        /// <summary>
        /// The jump's label attribute holds the text of the label element it targets.
        /// </summary>
        [XmlAttribute] public string label { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDReturn : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    /// <summary>An input pin of a block.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDBlockVariable
    {
        public connectionPointIn connectionPointIn { get; set; }
        [XmlAttribute] public string formalParameter { get; set; }
        /// <summary>
        /// DefaultValue(false) makes the serializer omit negated and hidden while they are false,
        /// and an absent attribute reads back as false.
        /// </summary>
        [XmlAttribute, DefaultValue(false)] public bool negated { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool hidden { get; set; }
    }

    /// <summary>An in-out pin of a block.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDBlockVariable1
    {
        /// <summary>
        /// An in-out pin has both points: it receives through connectionPointIn and passes the same
        /// parameter on through connectionPointOut.
        /// </summary>
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        [XmlAttribute] public string formalParameter { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool negated { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool hidden { get; set; }
    }

    /// <summary>An output pin of a block.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDBlockVariable2
    {
        public connectionPointOut connectionPointOut { get; set; }
        [XmlAttribute] public string formalParameter { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool negated { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool hidden { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDBlock : bodyElementBase
    {
        /// <summary>
        /// Each pin list is written as a wrapper element holding variable children. A null array
        /// leaves the wrapper out, while an empty array writes an empty wrapper.
        /// </summary>
        [XmlArrayItem("variable", IsNullable = false)] public bodyFBDBlockVariable[] inputVariables { get; set; }
        [XmlArrayItem("variable", IsNullable = false)] public bodyFBDBlockVariable1[] inOutVariables { get; set; }
        [XmlArrayItem("variable", IsNullable = false)] public bodyFBDBlockVariable2[] outputVariables { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute] public string typeName { get; set; }
        [XmlAttribute] public string instanceName { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDActionBlockActionReference
    {
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDActionBlockAction
    {
        public bodyFBDActionBlockActionReference reference { get; set; }
        /// <summary>
        /// reference and inline are separate optional elements, and a null one is not written.
        /// </summary>
        public body inline { get; set; }
        [XmlAttribute] public ulong localId { get; set; }
        [XmlAttribute] public string qualifier { get; set; }
        [XmlAttribute] public string duration { get; set; }
        [XmlAttribute] public string indicator { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDActionBlock : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        /// <summary>
        /// Each action is written directly under the action block without a wrapper, in array
        /// order.
        /// </summary>
        [XmlElement("action")] public bodyFBDActionBlockAction[] action { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBDVendorElement : bodyElementBase
    {
        public XmlElement alternativeText { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyLDContact : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        public string variable { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool negated { get; set; }
        /// <summary>
        /// edge is written only when it differs from none, for example edge="rising".
        /// </summary>
        [XmlAttribute, DefaultValue(edgeModifierType.none)] public edgeModifierType edge { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyLDCoil : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        public string variable { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        [XmlAttribute, DefaultValue(false)] public bool negated { get; set; }
        /// <summary>
        /// storage is omitted while it is none, so a plain coil writes neither storage nor negated.
        /// </summary>
        [XmlAttribute, DefaultValue(storageModifierType.none)] public storageModifierType storage { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyLDLeftPowerRail : bodyElementBase
    {
        /// <summary>
        /// Each out point becomes its own connectionPointOut child, one per rung leaving the rail,
        /// in array order.
        /// </summary>
        [XmlElement("connectionPointOut")] public connectionPointOut[] connectionPointOut { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyLDRightPowerRail : bodyElementBase
    {
        /// <summary>
        /// Each rung reaching the rail adds one connectionPointIn child here.
        /// </summary>
        [XmlElement("connectionPointIn")] public connectionPointIn[] connectionPointIn { get; set; }
    }

    /// <summary>An FBD body: the same elements as an LD body but the LD ones.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodyFBD
    {
        /// <summary>
        /// Supporting a new element class needs its own XmlElement line here. Without one, items of
        /// that class throw on write, and elements with its name are skipped on read.
        /// </summary>
        [XmlElement("actionBlock", typeof(bodyFBDActionBlock))]
        [XmlElement("block", typeof(bodyFBDBlock))]
        [XmlElement("comment", typeof(bodyFBDComment))]
        [XmlElement("connector", typeof(bodyFBDConnector))]
        [XmlElement("continuation", typeof(bodyFBDContinuation))]
        [XmlElement("error", typeof(bodyFBDError))]
        [XmlElement("inOutVariable", typeof(bodyFBDInOutVariable))]
        [XmlElement("inVariable", typeof(bodyFBDInVariable))]
        [XmlElement("jump", typeof(bodyFBDJump))]
        [XmlElement("label", typeof(bodyFBDLabel))]
        [XmlElement("outVariable", typeof(bodyFBDOutVariable))]
        [XmlElement("return", typeof(bodyFBDReturn))]
        [XmlElement("vendorElement", typeof(bodyFBDVendorElement))]
        public object[] Items { get; set; }
    }

    /// <summary>The language element a body holds.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201", IncludeInSchema = false)]
    public enum ItemChoiceType { FBD, IL, LD, SFC, ST }
}
