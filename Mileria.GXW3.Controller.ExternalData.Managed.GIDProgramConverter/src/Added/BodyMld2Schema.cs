// The ladder body add-data (bodyMLD2) classes the part uses and does not hold: the blocks, rows and
// cells of a ladder body as the converter writes them (element and attribute names as the
// verify-data reader of the same data, 254, reads them).
using System;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Grid;
using vType = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>Converts one view cell of a ladder block into its add-data cell (null for none).</summary>
    public delegate object CreateAddDataCell(GridPos viewPos, vType.ViewCell viewCell, LdFbdBox box);

    /// <summary>The vertical line of a cell.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public enum vlineType { none, up, down, updown, mcr }

    /// <summary>The kind of a row.</summary>
    [Serializable]
    [XmlType(Namespace = "http://www.plcopen.org/xml/tc6_0201")]
    public enum rowType { normal, note }

    /// <summary>The place of a cell (omitted in the normalized form).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public abstract class bodyMLD2CBCell
    {
        /// <summary>
        /// The place attributes are inherited by every cell type below; each is written only when
        /// its Specified flag is true.
        /// </summary>
        [XmlAttribute] public ulong row { get; set; }
        /// <summary>
        /// XmlSerializer pairs a bool named after a member plus Specified with that member. When it
        /// is false the attribute is left out on write, and reading the attribute sets it to true.
        /// XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore] public bool rowSpecified { get; set; }
        /// <summary>
        /// Like row, col defaults to 0, so a cell at column 0 differs from one with no column only
        /// through colSpecified.
        /// </summary>
        [XmlAttribute] public ulong col { get; set; }
        [XmlIgnore] public bool colSpecified { get; set; }
    }

    /// <summary>A formal parameter of a function (block) cell.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBFunctionBlockParameterInformationsFormalParamter
    {
        /// <summary>
        /// With no Specified partner, refLocalId is always written, 0 included.
        /// </summary>
        [XmlAttribute] public ulong refLocalId { get; set; }
        /// <summary>
        /// A null string attribute is left out on write, so strings need no Specified flag.
        /// </summary>
        [XmlAttribute] public string className { get; set; }
        [XmlAttribute] public string initialValue { get; set; }
        /// <summary>
        /// initialValue is written only when this flag is true.
        /// </summary>
        [XmlIgnore] public bool initialValueSpecified { get; set; }
    }

    /// <summary>The formal parameters of one row of a function (block) cell.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBFunctionBlockParameterInformations
    {
        [XmlAttribute] public string prop { get; set; }
        /// <summary>
        /// Every item must be of the one mapped type and is written as a formalParameter element
        /// with no wrapper; an item of any other type makes the serializer throw
        /// InvalidOperationException.
        /// </summary>
        [XmlElement("formalParameter", typeof(bodyMLD2CBFunctionBlockParameterInformationsFormalParamter))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// Besides its inherited place, this cell holds only a refLocalId, which is always written.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBArgumentCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// Only the vertical line is kept. Because vline is optional, a cell written with vline none
    /// still differs in XML from one that has no vline attribute.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBBlankCell : bodyMLD2CBCell
    {
        /// <summary>
        /// Enum values are written by member name, so updown becomes vline="updown".
        /// </summary>
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
    }

    /// <summary>
    /// vline is optional here while refLocalId is always written; the command, contact and
    /// noArgument cells below share this layout.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBCoilCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBCommandCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBContactCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// Same layout as the blank cell: a place and an optional vertical line.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBDisableEditCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
    }

    /// <summary>
    /// The dst and src cells carry a name string in place of an element id; a null name leaves the
    /// attribute out.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBDstCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    /// <summary>
    /// Has no members of its own, so apart from an optional place an end cell is an empty element.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBEndCell : bodyMLD2CBCell { }

    /// <summary>
    /// The functionBlock and function cells share this layout: an id plus parameterInformations
    /// rows written without a wrapper.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBFunctionBlockCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
        [XmlElement("parameterInformations", typeof(bodyMLD2CBFunctionBlockParameterInformations))]
        public object[] Items { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBFunctionCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
        [XmlElement("parameterInformations", typeof(bodyMLD2CBFunctionBlockParameterInformations))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// Same layout as the blank cell, with its own element name.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBHLineCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
    }

    /// <summary>
    /// The inVariable, ist, outVariable, piStatement, pointer and statement cells all hold only an
    /// id besides their place.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBInVariableCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBIstCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// The mcName and mcNestNo cells each hold one name string, which is left out when null.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBMcNameCell : bodyMLD2CBCell
    {
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBMcNestNoCell : bodyMLD2CBCell
    {
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBNoArgumentCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// colspan has no Specified flag, so it is always written, 0 included.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBNoteCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
        [XmlAttribute] public ulong colspan { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBOutVariableCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBPiStatementCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBPointerCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBSrcCell : bodyMLD2CBCell
    {
        [XmlAttribute] public vlineType vline { get; set; }
        [XmlIgnore] public bool vlineSpecified { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBStatementCell : bodyMLD2CBCell
    {
        [XmlAttribute] public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// Like the end cell, a stepNo cell has no members of its own.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CBStepNoCell : bodyMLD2CBCell { }

    /// <summary>A row of cells of a block.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2FG
    {
        /// <summary>
        /// With no Specified flag every row carries rowType, which is normal unless it is set.
        /// </summary>
        [XmlAttribute] public rowType rowType { get; set; }
        /// <summary>
        /// On write, each item's runtime type picks its element name; on read, the element name
        /// picks the type. The array keeps cells in document order, without a wrapper, and a cell
        /// type added here must also be added to bodyMLD2AG and bodyMLD2ST.
        /// </summary>
        [XmlElement("argument", typeof(bodyMLD2CBArgumentCell))]
        [XmlElement("blank", typeof(bodyMLD2CBBlankCell))]
        [XmlElement("coil", typeof(bodyMLD2CBCoilCell))]
        [XmlElement("command", typeof(bodyMLD2CBCommandCell))]
        [XmlElement("contact", typeof(bodyMLD2CBContactCell))]
        [XmlElement("disableEdit", typeof(bodyMLD2CBDisableEditCell))]
        [XmlElement("dst", typeof(bodyMLD2CBDstCell))]
        [XmlElement("end", typeof(bodyMLD2CBEndCell))]
        [XmlElement("functionBlock", typeof(bodyMLD2CBFunctionBlockCell))]
        [XmlElement("function", typeof(bodyMLD2CBFunctionCell))]
        [XmlElement("hLine", typeof(bodyMLD2CBHLineCell))]
        [XmlElement("inVariable", typeof(bodyMLD2CBInVariableCell))]
        [XmlElement("ist", typeof(bodyMLD2CBIstCell))]
        [XmlElement("mcName", typeof(bodyMLD2CBMcNameCell))]
        [XmlElement("mcNestNo", typeof(bodyMLD2CBMcNestNoCell))]
        [XmlElement("noArgument", typeof(bodyMLD2CBNoArgumentCell))]
        [XmlElement("note", typeof(bodyMLD2CBNoteCell))]
        [XmlElement("outVariable", typeof(bodyMLD2CBOutVariableCell))]
        [XmlElement("piStatement", typeof(bodyMLD2CBPiStatementCell))]
        [XmlElement("pointer", typeof(bodyMLD2CBPointerCell))]
        [XmlElement("src", typeof(bodyMLD2CBSrcCell))]
        [XmlElement("statement", typeof(bodyMLD2CBStatementCell))]
        [XmlElement("stepNo", typeof(bodyMLD2CBStepNoCell))]
        public object[] fg { get; set; }
    }

    /// <summary>A row of the argument grid of a function (block).</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2AG
    {
        /// <summary>
        /// Unlike a cell's row, an argument row's number is always written.
        /// </summary>
        [XmlAttribute] public ulong row { get; set; }
        [XmlAttribute] public rowType rowType { get; set; }
        /// <summary>
        /// These are the same 23 mappings as bodyMLD2FG, and the items are likewise written
        /// directly under the ag element.
        /// </summary>
        [XmlElement("argument", typeof(bodyMLD2CBArgumentCell))]
        [XmlElement("blank", typeof(bodyMLD2CBBlankCell))]
        [XmlElement("coil", typeof(bodyMLD2CBCoilCell))]
        [XmlElement("command", typeof(bodyMLD2CBCommandCell))]
        [XmlElement("contact", typeof(bodyMLD2CBContactCell))]
        [XmlElement("disableEdit", typeof(bodyMLD2CBDisableEditCell))]
        [XmlElement("dst", typeof(bodyMLD2CBDstCell))]
        [XmlElement("end", typeof(bodyMLD2CBEndCell))]
        [XmlElement("functionBlock", typeof(bodyMLD2CBFunctionBlockCell))]
        [XmlElement("function", typeof(bodyMLD2CBFunctionCell))]
        [XmlElement("hLine", typeof(bodyMLD2CBHLineCell))]
        [XmlElement("inVariable", typeof(bodyMLD2CBInVariableCell))]
        [XmlElement("ist", typeof(bodyMLD2CBIstCell))]
        [XmlElement("mcName", typeof(bodyMLD2CBMcNameCell))]
        [XmlElement("mcNestNo", typeof(bodyMLD2CBMcNestNoCell))]
        [XmlElement("noArgument", typeof(bodyMLD2CBNoArgumentCell))]
        [XmlElement("note", typeof(bodyMLD2CBNoteCell))]
        [XmlElement("outVariable", typeof(bodyMLD2CBOutVariableCell))]
        [XmlElement("piStatement", typeof(bodyMLD2CBPiStatementCell))]
        [XmlElement("pointer", typeof(bodyMLD2CBPointerCell))]
        [XmlElement("src", typeof(bodyMLD2CBSrcCell))]
        [XmlElement("statement", typeof(bodyMLD2CBStatementCell))]
        [XmlElement("stepNo", typeof(bodyMLD2CBStepNoCell))]
        public object[] ag { get; set; }
    }

    /// <summary>The members every block has: its first row and whether it is translated.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public abstract class bodyMLD2Block
    {
        /// <summary>
        /// Both attributes are always written: pos as a number and translated as true or false.
        /// </summary>
        [XmlAttribute] public ulong pos { get; set; }
        [XmlAttribute] public bool translated { get; set; }
    }

    /// <summary>A circuit block: its rows.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2CB : bodyMLD2Block
    {
        /// <summary>
        /// Each item must be a bodyMLD2FG and is written as an fg element directly in the block,
        /// one per row.
        /// </summary>
        [XmlElement("fg", typeof(bodyMLD2FG))]
        public object[] Items { get; set; }
    }

    /// <summary>The END block: its rows.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2End : bodyMLD2Block
    {
        /// <summary>
        /// Shares bodyMLD2CB's layout but does not derive from it, so a type check for bodyMLD2CB
        /// does not match an END block.
        /// </summary>
        [XmlElement("fg", typeof(bodyMLD2FG))]
        public object[] Items { get; set; }
    }

    /// <summary>A statement block: its one cell.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2ST : bodyMLD2Block
    {
        /// <summary>
        /// Any of the row cell element names may appear directly under the block, without an fg
        /// wrapper.
        /// </summary>
        [XmlElement("argument", typeof(bodyMLD2CBArgumentCell))]
        [XmlElement("blank", typeof(bodyMLD2CBBlankCell))]
        [XmlElement("coil", typeof(bodyMLD2CBCoilCell))]
        [XmlElement("command", typeof(bodyMLD2CBCommandCell))]
        [XmlElement("contact", typeof(bodyMLD2CBContactCell))]
        [XmlElement("disableEdit", typeof(bodyMLD2CBDisableEditCell))]
        [XmlElement("dst", typeof(bodyMLD2CBDstCell))]
        [XmlElement("end", typeof(bodyMLD2CBEndCell))]
        [XmlElement("functionBlock", typeof(bodyMLD2CBFunctionBlockCell))]
        [XmlElement("function", typeof(bodyMLD2CBFunctionCell))]
        [XmlElement("hLine", typeof(bodyMLD2CBHLineCell))]
        [XmlElement("inVariable", typeof(bodyMLD2CBInVariableCell))]
        [XmlElement("ist", typeof(bodyMLD2CBIstCell))]
        [XmlElement("mcName", typeof(bodyMLD2CBMcNameCell))]
        [XmlElement("mcNestNo", typeof(bodyMLD2CBMcNestNoCell))]
        [XmlElement("noArgument", typeof(bodyMLD2CBNoArgumentCell))]
        [XmlElement("note", typeof(bodyMLD2CBNoteCell))]
        [XmlElement("outVariable", typeof(bodyMLD2CBOutVariableCell))]
        [XmlElement("piStatement", typeof(bodyMLD2CBPiStatementCell))]
        [XmlElement("pointer", typeof(bodyMLD2CBPointerCell))]
        [XmlElement("src", typeof(bodyMLD2CBSrcCell))]
        [XmlElement("statement", typeof(bodyMLD2CBStatementCell))]
        [XmlElement("stepNo", typeof(bodyMLD2CBStepNoCell))]
        public object[] Items { get; set; }
    }

    /// <summary>A function block call: its P/I statement row, its block row and its argument rows.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2Fbcs : bodyMLD2Block
    {
        /// <summary>
        /// With no XmlElement attribute, pig and fbg are written as child elements named after the
        /// properties, and a null one is left out.
        /// </summary>
        public bodyMLD2FG pig { get; set; }
        public bodyMLD2FG fbg { get; set; }
        /// <summary>
        /// Argument rows follow as repeated ag elements without a wrapper.
        /// </summary>
        [XmlElement("ag", typeof(bodyMLD2AG))] public object[] ag { get; set; }
    }

    /// <summary>A function call: its P/I statement row, its function row and its argument rows.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.plcopen.org/xml/tc6_0201")]
public class bodyMLD2Funcs : bodyMLD2Block
    {
        public bodyMLD2FG pig { get; set; }
        /// <summary>
        /// Serialized like fbg in bodyMLD2Fbcs, as a fung child element that is left out when null.
        /// </summary>
        public bodyMLD2FG fung { get; set; }
        [XmlElement("ag", typeof(bodyMLD2AG))] public object[] ag { get; set; }
    }

    /// <summary>A ladder body's properties: when it was changed and its execution order.</summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class bodyProperties
    {
        /// <summary>
        /// Unlike the classes above, this type is not in their namespace, and it can be a document
        /// root in no namespace. Its time attribute is written in xs:dateTime form, and only when
        /// modificationDateTimeSpecified is true.
        /// </summary>
        [XmlAttribute] public DateTime modificationDateTime { get; set; }
        [XmlIgnore] public bool modificationDateTimeSpecified { get; set; }
        /// <summary>
        /// Without executeOrderSpecified the order is not written, even when it has been set.
        /// </summary>
        [XmlAttribute] public int executeOrder { get; set; }
        [XmlIgnore] public bool executeOrderSpecified { get; set; }
    }
}
