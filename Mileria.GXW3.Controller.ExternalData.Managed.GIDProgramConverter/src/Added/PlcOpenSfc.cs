// The exchange schema's (PLCopen TC6 XML 2.01) SFC body elements the part uses and does not hold,
// in the xsd.exe form of the part's schema classes: the elements and attributes the converter writes.
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Maps PLCopen TC6 2.01 SFC elements to XmlSerializer classes alongside the FBD and LD ones,
    /// sharing bodyElementBase, connectionPointIn, connectionPointOut and connection. Steps,
    /// transitions and macro steps link in sequence through connection entries that name the
    /// predecessor's localId. Divergences fan one link out through repeated out points told apart
    /// by formalParameter, and convergences gather several links through repeated in points.
    /// Optional parts are omitted on write when null or at their default value.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCStepConnectionPointOut
    {
        /// <summary>
        /// The step's out point carries only formalParameter, so no position, relPosition or
        /// expression is written for it; a null object writes no element.
        /// </summary>
        [XmlAttribute] public string formalParameter { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCStepConnectionPointOutAction
    {
        [XmlAttribute] public string formalParameter { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCStep : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public bodySFCStepConnectionPointOut connectionPointOut { get; set; }
        /// <summary>
        /// This separate out point is where an action block's connectionPointIn can attach to the
        /// step.
        /// </summary>
        public bodySFCStepConnectionPointOutAction connectionPointOutAction { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
        /// <summary>
        /// Documentation is kept as a raw XmlElement, so its content passes through unparsed.
        /// </summary>
        public XmlElement documentation { get; set; }
        [XmlAttribute] public string name { get; set; }
        /// <summary>
        /// initialStep is omitted while false; the standard expects a chart to mark one step as
        /// initial.
        /// </summary>
        [XmlAttribute, DefaultValue(false)] public bool initialStep { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCMacroStep : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCJumpStep : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        /// <summary>
        /// targetName holds the name of the step the jump leads to.
        /// </summary>
        [XmlAttribute] public string targetName { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCTransitionConditionReference
    {
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCTransitionCondition
    {
        /// <summary>
        /// Item takes one of two elements, chosen by runtime type: a reference naming the
        /// condition, or an inline body. Any other type throws on write, and a null Item writes an
        /// empty condition.
        /// </summary>
        [XmlElement("reference", typeof(bodySFCTransitionConditionReference))]
        [XmlElement("inline", typeof(body))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCTransition : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        public bodySFCTransitionCondition condition { get; set; }
        [XmlArrayItem("data", IsNullable = false)] public addDataData[] addData { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSelectionDivergenceConnectionPointOut
    {
        [XmlAttribute] public string formalParameter { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSelectionDivergence : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        /// <summary>
        /// Each branch is written as its own connectionPointOut element without a wrapper, and
        /// formalParameter tells the branches apart.
        /// </summary>
        [XmlElement("connectionPointOut")] public bodySFCSelectionDivergenceConnectionPointOut[] connectionPointOut { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSelectionConvergenceConnectionPointIn
    {
        /// <summary>
        /// Unlike connectionPointIn, this point accepts only connection items, so it can hold no
        /// expression and no relPosition.
        /// </summary>
        [XmlElement("connection", typeof(connection))]
        public object[] Items { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSelectionConvergence : bodyElementBase
    {
        /// <summary>
        /// There is one in point per converging branch, each holding the connections from that
        /// branch's last element.
        /// </summary>
        [XmlElement("connectionPointIn")] public bodySFCSelectionConvergenceConnectionPointIn[] connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSimultaneousDivergenceConnectionPointOut
    {
        [XmlAttribute] public string formalParameter { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSimultaneousDivergence : bodyElementBase
    {
        public connectionPointIn connectionPointIn { get; set; }
        [XmlElement("connectionPointOut")] public bodySFCSimultaneousDivergenceConnectionPointOut[] connectionPointOut { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public class bodySFCSimultaneousConvergence : bodyElementBase
    {
        /// <summary>
        /// This uses the full connectionPointIn, so each joining branch can carry a relPosition and
        /// its connections.
        /// </summary>
        [XmlElement("connectionPointIn")] public connectionPointIn[] connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
    }
}
