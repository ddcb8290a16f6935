/*
 * Maps the bodyMLD2 XML onto classes for XmlSerializer. The root holds a column count and an
 * ordered, mixed array of blocks. Each block has a start position and holds either rows of cells
 * (fg, ag) or, for st, the cells directly. All cells derive from one base with row and col, and
 * most add a refLocalId pointing at data held elsewhere, a vline for the line on their left, or a
 * name. VLineTypeExtensions turns a vline value into the line flags of ClassType.
 */
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.Ladder.IF.Xml
{
    // ラダーの拡張データ（addData の bodyMLD2）：ブロック（cb / st / fbcs / funcs / end）ごとの行とセル。
    // XmlConverter がこれを読み、HTML 出力と同じ tr / td の木を作る。

    /// <summary>bodyMLD2（ラダーの列数とブロックの並び）</summary>
    [XmlType(AnonymousType = true)]
    public class BodyMld2
    {
        /// <summary>
        /// A missing cols attribute leaves 0.
        /// </summary>
        [XmlAttribute]
        public ulong cols { get; set; }

        /// <summary>
        /// Several XmlElement attributes on one object[] let XmlSerializer pick the class from each
        /// element's name, so the array keeps document order with the block kinds mixed; element
        /// names not listed here are not read into it.
        /// </summary>
        [XmlElement("cb", typeof(BodyMld2Cb))]
        [XmlElement("st", typeof(BodyMld2St))]
        [XmlElement("fbcs", typeof(BodyMld2Fbcs))]
        [XmlElement("funcs", typeof(BodyMld2Funcs))]
        [XmlElement("end", typeof(BodyMld2End))]
        public object[] ladderBlocks { get; set; }
    }

    /// <summary>ブロックの基底（ラダー上の先頭行位置）</summary>
    public abstract class BodyMld2Block
    {
        /// <summary>
        /// This ulong and the ones below must read as unsigned integers; other attribute text makes
        /// deserialization throw InvalidOperationException.
        /// </summary>
        [XmlAttribute]
        public ulong pos { get; set; }
    }

    /// <summary>回路ブロック（行の並び）</summary>
    public class BodyMld2Cb : BodyMld2Block
    {
        /// <summary>
        /// XmlElement on an array reads repeated fg elements placed directly under the block, with
        /// no wrapping element.
        /// </summary>
        [XmlElement("fg")]
        public BodyMld2Fg[] Items { get; set; }
    }

    /// <summary>END ブロック（行の並び）</summary>
    public class BodyMld2End : BodyMld2Block
    {
        [XmlElement("fg")]
        public BodyMld2Fg[] Items { get; set; }
    }

    /// <summary>文ブロック（セル一つ）</summary>
    public class BodyMld2St : BodyMld2Block
    {
        /// <summary>
        /// An st block holds cells directly instead of rows, using the same 26 cell element names
        /// as a row.
        /// </summary>
        [XmlElement("argument", typeof(BodyMld2CbArgumentCell))]
        [XmlElement("inArgument", typeof(BodyMld2CbInArgumentCell))]
        [XmlElement("outArgument", typeof(BodyMld2CbOutArgumentCell))]
        [XmlElement("blank", typeof(BodyMld2CbBlankCell))]
        [XmlElement("coil", typeof(BodyMld2CbCoilCell))]
        [XmlElement("command", typeof(BodyMld2CbCommandCell))]
        [XmlElement("contact", typeof(BodyMld2CbContactCell))]
        [XmlElement("disableEdit", typeof(BodyMld2CbDisableEditCell))]
        [XmlElement("dst", typeof(BodyMld2CbDstCell))]
        [XmlElement("end", typeof(BodyMld2CbEndCell))]
        [XmlElement("functionBlock", typeof(BodyMld2CbFunctionBlockCell))]
        [XmlElement("function", typeof(BodyMld2CbFunctionCell))]
        [XmlElement("hLine", typeof(BodyMld2CbHLineCell))]
        [XmlElement("inVariable", typeof(BodyMld2CbInVariableCell))]
        [XmlElement("ist", typeof(BodyMld2CbIstCell))]
        [XmlElement("istTitle", typeof(BodyMld2CbIstTitleCell))]
        [XmlElement("mcName", typeof(BodyMld2CbMcNameCell))]
        [XmlElement("mcNestNo", typeof(BodyMld2CbMcNestNoCell))]
        [XmlElement("noArgument", typeof(BodyMld2CbNoArgumentCell))]
        [XmlElement("note", typeof(BodyMld2CbNoteCell))]
        [XmlElement("outVariable", typeof(BodyMld2CbOutVariableCell))]
        [XmlElement("piStatement", typeof(BodyMld2CbPiStatementCell))]
        [XmlElement("pointer", typeof(BodyMld2CbPointerCell))]
        [XmlElement("src", typeof(BodyMld2CbSrcCell))]
        [XmlElement("statement", typeof(BodyMld2CbStatementCell))]
        [XmlElement("stepNo", typeof(BodyMld2CbStepNoCell))]
        public object[] Items { get; set; }
    }

    /// <summary>ファンクションブロックのブロック（P/I 文の行、タイトル行、引数行）</summary>
    public class BodyMld2Fbcs : BodyMld2Block
    {
        /// <summary>
        /// With no XmlElement attribute, these are read from elements named after the properties,
        /// pig and fbg; a missing one stays null.
        /// </summary>
        public BodyMld2Fg pig { get; set; }

        public BodyMld2Fg fbg { get; set; }

        /// <summary>
        /// Argument rows repeat as ag elements directly inside the block.
        /// </summary>
        [XmlElement("ag")]
        public BodyMld2Ag[] ag { get; set; }
    }

    /// <summary>ファンクションのブロック（P/I 文の行、タイトル行、引数行）</summary>
    public class BodyMld2Funcs : BodyMld2Block
    {
        /// <summary>
        /// Same layout as fbcs, except that the title row is read from fung.
        /// </summary>
        public BodyMld2Fg pig { get; set; }

        public BodyMld2Fg fung { get; set; }

        [XmlElement("ag")]
        public BodyMld2Ag[] ag { get; set; }
    }

    /// <summary>行の種類</summary>
    public enum rowType
    {
        /// <summary>
        /// The attribute text must be exactly normal or note; any other text makes deserialization
        /// throw InvalidOperationException.
        /// </summary>
        normal,
        note,
    }

    /// <summary>一行のセル</summary>
    public class BodyMld2Fg
    {
        /// <summary>
        /// A row without this attribute stays normal, the enum's zero value.
        /// </summary>
        [XmlAttribute]
        public rowType rowType { get; set; }

        /// <summary>
        /// The name fg is reused here for the cells themselves: a block's fg elements are rows, and
        /// each row's child elements are its cells.
        /// </summary>
        [XmlElement("argument", typeof(BodyMld2CbArgumentCell))]
        [XmlElement("inArgument", typeof(BodyMld2CbInArgumentCell))]
        [XmlElement("outArgument", typeof(BodyMld2CbOutArgumentCell))]
        [XmlElement("blank", typeof(BodyMld2CbBlankCell))]
        [XmlElement("coil", typeof(BodyMld2CbCoilCell))]
        [XmlElement("command", typeof(BodyMld2CbCommandCell))]
        [XmlElement("contact", typeof(BodyMld2CbContactCell))]
        [XmlElement("disableEdit", typeof(BodyMld2CbDisableEditCell))]
        [XmlElement("dst", typeof(BodyMld2CbDstCell))]
        [XmlElement("end", typeof(BodyMld2CbEndCell))]
        [XmlElement("functionBlock", typeof(BodyMld2CbFunctionBlockCell))]
        [XmlElement("function", typeof(BodyMld2CbFunctionCell))]
        [XmlElement("hLine", typeof(BodyMld2CbHLineCell))]
        [XmlElement("inVariable", typeof(BodyMld2CbInVariableCell))]
        [XmlElement("ist", typeof(BodyMld2CbIstCell))]
        [XmlElement("istTitle", typeof(BodyMld2CbIstTitleCell))]
        [XmlElement("mcName", typeof(BodyMld2CbMcNameCell))]
        [XmlElement("mcNestNo", typeof(BodyMld2CbMcNestNoCell))]
        [XmlElement("noArgument", typeof(BodyMld2CbNoArgumentCell))]
        [XmlElement("note", typeof(BodyMld2CbNoteCell))]
        [XmlElement("outVariable", typeof(BodyMld2CbOutVariableCell))]
        [XmlElement("piStatement", typeof(BodyMld2CbPiStatementCell))]
        [XmlElement("pointer", typeof(BodyMld2CbPointerCell))]
        [XmlElement("src", typeof(BodyMld2CbSrcCell))]
        [XmlElement("statement", typeof(BodyMld2CbStatementCell))]
        [XmlElement("stepNo", typeof(BodyMld2CbStepNoCell))]
        public object[] fg { get; set; }
    }

    /// <summary>引数の一行のセル</summary>
    public class BodyMld2Ag
    {
        [XmlAttribute]
        public rowType rowType { get; set; }

        /// <summary>
        /// Takes the same cell element names as a normal row; rowType lets note rows sit among the
        /// argument rows.
        /// </summary>
        [XmlElement("argument", typeof(BodyMld2CbArgumentCell))]
        [XmlElement("inArgument", typeof(BodyMld2CbInArgumentCell))]
        [XmlElement("outArgument", typeof(BodyMld2CbOutArgumentCell))]
        [XmlElement("blank", typeof(BodyMld2CbBlankCell))]
        [XmlElement("coil", typeof(BodyMld2CbCoilCell))]
        [XmlElement("command", typeof(BodyMld2CbCommandCell))]
        [XmlElement("contact", typeof(BodyMld2CbContactCell))]
        [XmlElement("disableEdit", typeof(BodyMld2CbDisableEditCell))]
        [XmlElement("dst", typeof(BodyMld2CbDstCell))]
        [XmlElement("end", typeof(BodyMld2CbEndCell))]
        [XmlElement("functionBlock", typeof(BodyMld2CbFunctionBlockCell))]
        [XmlElement("function", typeof(BodyMld2CbFunctionCell))]
        [XmlElement("hLine", typeof(BodyMld2CbHLineCell))]
        [XmlElement("inVariable", typeof(BodyMld2CbInVariableCell))]
        [XmlElement("ist", typeof(BodyMld2CbIstCell))]
        [XmlElement("istTitle", typeof(BodyMld2CbIstTitleCell))]
        [XmlElement("mcName", typeof(BodyMld2CbMcNameCell))]
        [XmlElement("mcNestNo", typeof(BodyMld2CbMcNestNoCell))]
        [XmlElement("noArgument", typeof(BodyMld2CbNoArgumentCell))]
        [XmlElement("note", typeof(BodyMld2CbNoteCell))]
        [XmlElement("outVariable", typeof(BodyMld2CbOutVariableCell))]
        [XmlElement("piStatement", typeof(BodyMld2CbPiStatementCell))]
        [XmlElement("pointer", typeof(BodyMld2CbPointerCell))]
        [XmlElement("src", typeof(BodyMld2CbSrcCell))]
        [XmlElement("statement", typeof(BodyMld2CbStatementCell))]
        [XmlElement("stepNo", typeof(BodyMld2CbStepNoCell))]
        public object[] ag { get; set; }
    }

    /// <summary>セルの左側の縦線</summary>
    public enum vlineType
    {
        /// <summary>
        /// none is the zero value, so a cell without a vline attribute has no line on its left.
        /// </summary>
        none,
        up,
        down,
        updown,
        mcr,
    }

    /// <summary>縦線の種類を線の ClassType にする</summary>
    public static class VLineTypeExtensions
    {
        /// <summary>
        /// up, down and mcr map to one flag each and updown maps to both Up and Down; none, and any
        /// value outside the enum, give Unknown.
        /// </summary>
        public static ClassType ConvertVLineTypeToClassType(this vlineType vline)
        {
            switch (vline)
            {
                case vlineType.up:
                    return ClassType.Up;
                case vlineType.down:
                    return ClassType.Down;
                case vlineType.updown:
                    return ClassType.UpDown;
                case vlineType.mcr:
                    return ClassType.McrRow;
                default:
                    return ClassType.Unknown;
            }
        }
    }

    /// <summary>ラダーのセル（ブロック内の行・列）</summary>
    public interface ILadderCell
    {
        /// <summary>
        /// Read-only here; the cell base class below exposes them as settable XML attributes.
        /// </summary>
        ulong row { get; }

        ulong col { get; }
    }

    /// <summary>セルの基底</summary>
    public abstract class BodyMld2CbCell : ILadderCell
    {
        [XmlAttribute]
        public ulong row { get; set; }

        [XmlAttribute]
        public ulong col { get; set; }
    }

    /// <summary>ファンクション（ブロック）の引数一行分のパラメータ（prop: input / output / note / public）</summary>
    public class BodyMld2CbFunctionBlockParameterInformations
    {
        /// <summary>
        /// prop is free text, so values other than the four named ones are kept as they are read.
        /// </summary>
        [XmlAttribute]
        public string prop { get; set; }

        [XmlElement("formalParameter")]
        public BodyMld2CbFunctionBlockParameterInformationsFormalParamter[] Items { get; set; }
    }

    /// <summary>仮引数（parameterInformation への参照）</summary>
    public class BodyMld2CbFunctionBlockParameterInformationsFormalParamter
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }

        /// <summary>
        /// className and initialValue stay null when their attributes are missing.
        /// </summary>
        [XmlAttribute]
        public string className { get; set; }

        [XmlAttribute]
        public string initialValue { get; set; }
    }

    /// <summary>
    /// The argument cells carry only a refLocalId besides their position and have no vline.
    /// </summary>
    public class BodyMld2CbArgumentCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbInArgumentCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbOutArgumentCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// A blank cell carries only its left line.
    /// </summary>
    public class BodyMld2CbBlankCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }
    }

    public class BodyMld2CbCoilCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbCommandCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// Coil, command and contact cells pair a left line with a refLocalId.
    /// </summary>
    public class BodyMld2CbContactCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbDisableEditCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }
    }

    /// <summary>
    /// Dst and src cells carry a name string in place of a refLocalId.
    /// </summary>
    public class BodyMld2CbDstCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public string name { get; set; }
    }

    /// <summary>
    /// An end cell carries nothing beyond row and col.
    /// </summary>
    public class BodyMld2CbEndCell : BodyMld2CbCell
    {
    }

    /// <summary>
    /// Function-block and function cells share one parameter layout: each parameterInformations
    /// entry is one argument row, kept in document order.
    /// </summary>
    public class BodyMld2CbFunctionBlockCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }

        [XmlElement("parameterInformations")]
        public BodyMld2CbFunctionBlockParameterInformations[] Items { get; set; }
    }

    public class BodyMld2CbFunctionCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }

        [XmlElement("parameterInformations")]
        public BodyMld2CbFunctionBlockParameterInformations[] Items { get; set; }
    }

    public class BodyMld2CbHLineCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }
    }

    /// <summary>
    /// Variable, ist, statement and pointer cells point at their content only through refLocalId.
    /// </summary>
    public class BodyMld2CbInVariableCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbIstCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbIstTitleCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// mcName and mcNestNo cells hold their text directly in name.
    /// </summary>
    public class BodyMld2CbMcNameCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public string name { get; set; }
    }

    public class BodyMld2CbMcNestNoCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public string name { get; set; }
    }

    /// <summary>
    /// The only cell with both refLocalId and refVariableId, along with a left line.
    /// </summary>
    public class BodyMld2CbNoArgumentCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public ulong refLocalId { get; set; }

        [XmlAttribute]
        public ulong refVariableId { get; set; }
    }

    /// <summary>
    /// colspan lets a note cell span several columns; a missing attribute leaves 0.
    /// </summary>
    public class BodyMld2CbNoteCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }

        [XmlAttribute]
        public ulong colspan { get; set; }
    }

    public class BodyMld2CbOutVariableCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbPiStatementCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbPointerCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    public class BodyMld2CbSrcCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public vlineType vline { get; set; }

        [XmlAttribute]
        public string name { get; set; }
    }

    public class BodyMld2CbStatementCell : BodyMld2CbCell
    {
        [XmlAttribute]
        public ulong refLocalId { get; set; }
    }

    /// <summary>
    /// Like the end cell, a step-number cell has only row and col.
    /// </summary>
    public class BodyMld2CbStepNoCell : BodyMld2CbCell
    {
    }
}
