/*
 * Builds ladder row and cell elements, pairs each row with a blank filler row, and converts
 * between class-name strings and ClassType flag values. CreateBlankLineElement gets every new
 * element from CreateLadderElement, then links each blank row and cell to its source counterpart
 * through Pair in both directions and gives it the opposite CompSide. ConvertToClassType reads a
 * base name with an optional direction suffix, and ConvertToClassString writes them back in that
 * same order: base name first, then suffix. FbFunArgumentsIF gathers argument elements into lists
 * that are created on the first add, and hands out shared empty lists until then.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
    #region ElementCreator class
    /// <summary>
    /// Holds no state, so its methods can be called in any order and from any place.
    /// </summary>
    public static class ElementCreator
    {
        // Elementの生成
        public static IHtmlElement CreateLadderElement(IHtmlElement parent, string tag, int htmlLineNo = 0)
        {
            // Always creates a LadderElement, which is what lets CreateBlankLineElement cast the
            // results of this factory without checking them.
            return new Mileria.Taldero.VerifyData.Ladder.IF.LadderElement(parent, tag, htmlLineNo);
        }

        // 空行の作成
        public static IHtmlElement CreateBlankLineElement(IHtmlElement o, IHtmlElement table)
        {
            // The source row must be a LadderElement, and so must each of its Contents that is
            // linked later; the casts throw InvalidCastException for any other IHtmlElement.
            LadderElement le = (LadderElement)o;
            LadderElement blankLine = (LadderElement)CreateLadderElement(table, "tr", 0);
            // The row is created with line number 0 and gets ulong.MaxValue as its position
            // instead of a position copied from the source row.
            blankLine.CbPosition = ulong.MaxValue;
            // The link goes both ways, so the counterpart can be reached from either row; any Pair
            // the source row already had is overwritten.
            blankLine.Pair = le;
            le.Pair = blankLine;
            // A Normal row gets CompSide, and any other value gets Normal; for example, a source
            // row on CompSide yields a blank row on Normal.
            blankLine.CompSide = le.CompSide == CompSideKind.Normal ? CompSideKind.CompSide : CompSideKind.Normal;
            blankLine.ClassType = le.ClassType;
            blankLine.BlankLine = true;
            // Makes one blank cell per source cell, in the same order, so index i on each side
            // refers to matching cells.
            for (int i = 0; i < le.Contents.Count; i++)
            {
                IHtmlElement e = le.Contents[i];
                LadderElement td = (LadderElement)CreateLadderElement(blankLine, "td", 0);
                td.BlankLineCell = true;
                // The grid position and spans are copied so the blank cell takes up exactly the
                // same place in the table as its source cell.
                td.TableLineNo = e.TableLineNo;
                td.ColumnNo = e.ColumnNo;
                td.LineEnd = e.LineEnd;
                td.ColSpan = e.ColSpan;
                td.RowSpan = e.RowSpan;
                // Cells are linked two-way just like the rows, and each cell's side is flipped
                // from that cell's own CompSide rather than from the row's.
                td.Pair = e;
                e.Pair = td;
                td.CompSide = e.CompSide == CompSideKind.Normal ? CompSideKind.CompSide : CompSideKind.Normal;
                // With two or more cells, the first becomes Pointer, the second becomes StepNo and
                // the rest become Blank; a 4-cell row gives Pointer, StepNo, Blank, Blank. Only
                // the Blank cells get an ImgSource.
                if( le.Contents.Count != 1 )
                {
                    switch (i)
                    {
                        case 0:
                            td.ClassType = ClassType.Pointer;
                            td.PartName = ClassType.Pointer;
                            break;
                        case 1:
                            td.ClassType = ClassType.StepNo;
                            td.PartName = ClassType.StepNo;
                            break;
                        default:
                            td.ClassType = ClassType.Blank;
                            td.ImgSource = ClassType.Blank;
                            td.PartName = ClassType.Blank;
                            break;
                    }
                }
                else
                {
                    //階段でない場合は、最初のコンテンツ(ポインタ)の位置を、空行のブランクで埋める
                    td.ClassType = ClassType.Blank;
                    td.ImgSource = ClassType.Blank;
                    td.PartName = ClassType.Blank;
                }
            }
            // The row's ClassType is copied from the source row, while each cell's ClassType is
            // set by its position.
            return blankLine;
        }

        // classNameの文字列からClassTypeを作成
        public static ClassType ConvertToClassType(string v)
        {
            // Every later assignment ORs into this starting value, so the result always carries
            // the bits of Unknown together with whatever was matched.
            ClassType type = ClassType.Unknown;

            // At most one suffix is stripped. UPDOWN has to be tested before DOWN, because
            // "UPDOWN" also ends with "DOWN". For example, "LDUPDOWN" gives UpDown, and then "LD"
            // gives Ld. A null string throws NullReferenceException here.
            if( v.EndsWith("UPDOWN", StringComparison.Ordinal) )
            {
                type |= ClassType.UpDown;
                v = v.Substring(0, v.Length - "UPDOWN".Length);
            }
            else if (v.EndsWith("UP", StringComparison.Ordinal))
            {
                type |= ClassType.Up;
                v = v.Substring(0, v.Length - "UP".Length);
            }
            else if (v.EndsWith("DOWN", StringComparison.Ordinal))
            {
                type |= ClassType.Down;
                v = v.Substring(0, v.Length - "DOWN".Length);
            }
            else if (v.EndsWith("MCRROW", StringComparison.Ordinal))
            {
                type |= ClassType.McrRow;
                v = v.Substring(0, v.Length - "MCRROW".Length);
            }

            // Matching is ordinal and case-sensitive. COMMAND, STATEMENT and NOTE are also
            // accepted in mixed case, and any other spelling falls to default. A bare suffix such
            // as "UP" leaves an empty string, which also ends up as Unknown.
            switch (v)
            {
                case "LD": type |= ClassType.Ld; break;
                case "LDP": type |= ClassType.Ldp; break;
                case "LDF": type |= ClassType.Ldf; break;
                case "LDI": type |= ClassType.Ldi; break;
                case "LDPI": type |= ClassType.Ldpi; break;
                case "LDFI": type |= ClassType.Ldfi; break;
                case "EGP": type |= ClassType.Egp; break;
                case "EGF": type |= ClassType.Egf; break;
                case "COIL": type |= ClassType.Coil; break;
                case "ARG": type |= ClassType.Arg; break;

				case "COMMAND":
				case "Command": type |= ClassType.Command; break;
                case "MCNAME": type |= ClassType.McName; break;
                case "VARIABLE": type |= ClassType.Variable; break;
                case "DST": type |= ClassType.Dst; break;
                case "RET": type |= ClassType.Ret; break;
                case "MEP": type |= ClassType.Mep; break;
                case "MEF": type |= ClassType.Mef; break;
                case "INV": type |= ClassType.Inv; break;
                case "END": type |= ClassType.End; break;
                case "HLINE": type |= ClassType.Hline; break;
                case "POINTER": type |= ClassType.Pointer; break;
                case "STEPNO": type |= ClassType.StepNo; break;
                case "MCNESTNO": type |= ClassType.McNestNo; break;
				case "STATEMENT":
				case "Statement": type |= ClassType.Statement; break;
				case "NOTE":
				case "Note": type |= ClassType.Note; break;
                case "PISTATEMENT": type |= ClassType.PiStatement; break;
                case "BLANK": type |= ClassType.Blank; break;
                case "DISABLE": type |= ClassType.Disable; break;
                case "FUNCTIONBLOCK": type |= ClassType.FunctionBlock; break;
                case "FUNCTION": type |= ClassType.Function; break;
                case "IST": type |= ClassType.Ist; break;
                case "NULLCELL": type |= ClassType.NullCell; break;

                case "trInitial": type |= ClassType.TrInitial; break;
                    
                case "Device": type |= ClassType.Device; break;
                case "Label": type |= ClassType.Label; break;
                case "comment": type |= ClassType.Comment; break;
                case "Operator": type |= ClassType.Operator; break;
                case "IstSource": type |= ClassType.IstSource; break;
                case "step": type |= ClassType.Step; break;

                case "FbTitleLabel": type |= ClassType.FbTitleLabel; break;
                case "FbTitleType": type |= ClassType.FbTitleType; break;
                case "FbVarPublic": type |= ClassType.FbVarPublic; break;
                case "FbFunInput": type |= ClassType.FbFunInput; break;
                case "PublicLabel": type |= ClassType.PublicLabel; break;
                case "FbFunOutput": type |= ClassType.FbFunOutput; break;
                case "PublicValue": type |= ClassType.PublicValue; break;
                case "FbFunTitle": type |= ClassType.FbFunTitle; break;
                case "FunTitleType": type |= ClassType.FunTitleType; break;
                case "FbFunArgument": type |= ClassType.FbFunArgument; break;

				case "trFbFunTitle": type |= ClassType.TrFbFunTitle; break;

				case "trNote": type |= ClassType.TrNote; break;
				// This is the only case that sets two base flags. It has to match this exact
				// string, with a single space between the two names.
				case "trFbFunTitle trNote": type |= (ClassType.TrNote | ClassType.TrFbFunTitle); break;

				case "INVALID": type |= ClassType.Invalid; break;
                default: type |= ClassType.Unknown; break;
            }

            return type;
        }

        // ClassType からclassNameに付加する文字列を作る
        public static string ConvertToClassString(ClassType v)
        {
            // Appends at most one base name and at most one suffix. The base name is the first
            // entry in the chain whose bits are all set in v, so when several flags are present,
            // the order of this chain decides which one is written.
            StringBuilder sb = new StringBuilder();

            // With TrNote and TrFbFunTitle both set, only "trFbFunTitle" is written, because it
            // comes first in the chain. The combined string that ConvertToClassType accepts is
            // therefore not produced here.
            if ((v & ClassType.Ld) == ClassType.Ld) { sb.Append("LD"); }
            else if ((v & ClassType.Ldp) == ClassType.Ldp) { sb.Append("LDP"); }
            else if ((v & ClassType.Ldf) == ClassType.Ldf) { sb.Append("LDF"); }
            else if ((v & ClassType.Ldi) == ClassType.Ldi) { sb.Append("LDI"); }
            else if ((v & ClassType.Ldpi) == ClassType.Ldpi) { sb.Append("LDPI"); }
            else if ((v & ClassType.Ldfi) == ClassType.Ldfi) { sb.Append("LDFI"); }
            else if ((v & ClassType.Egp) == ClassType.Egp) { sb.Append("EGP"); }
            else if ((v & ClassType.Egf) == ClassType.Egf) { sb.Append("EGF"); }
            else if ((v & ClassType.Coil) == ClassType.Coil) { sb.Append("COIL"); }
            else if ((v & ClassType.Arg) == ClassType.Arg) { sb.Append("ARG"); }

            else if ((v & ClassType.Command) == ClassType.Command) { sb.Append("COMMAND"); }
            else if ((v & ClassType.McName) == ClassType.McName) { sb.Append("MCNAME"); }
            else if ((v & ClassType.Variable) == ClassType.Variable) { sb.Append("VARIABLE"); }
            else if ((v & ClassType.Dst) == ClassType.Dst) { sb.Append("DST"); }
            else if ((v & ClassType.Ret) == ClassType.Ret) { sb.Append("RET"); }
            else if ((v & ClassType.Mep) == ClassType.Mep) { sb.Append("MEP"); }
            else if ((v & ClassType.Mef) == ClassType.Mef) { sb.Append("MEF"); }
            else if ((v & ClassType.Inv) == ClassType.Inv) { sb.Append("INV"); }
            else if ((v & ClassType.End) == ClassType.End) { sb.Append("END"); }
            else if ((v & ClassType.Hline) == ClassType.Hline) { sb.Append("HLINE"); }
            else if ((v & ClassType.Pointer) == ClassType.Pointer) { sb.Append("POINTER"); }
            else if ((v & ClassType.StepNo) == ClassType.StepNo) { sb.Append("STEPNO"); }
            else if ((v & ClassType.Command) == ClassType.Command) { sb.Append("COMMAND"); }
            else if ((v & ClassType.McNestNo) == ClassType.McNestNo) { sb.Append("MCNESTNO"); }
            else if ((v & ClassType.Statement) == ClassType.Statement) { sb.Append("STATEMENT"); }
            else if ((v & ClassType.Note) == ClassType.Note) { sb.Append("NOTE"); }
            else if ((v & ClassType.PiStatement) == ClassType.PiStatement) { sb.Append("PISTATEMENT"); }
            else if ((v & ClassType.Blank) == ClassType.Blank) { sb.Append("BLANK"); }
            else if ((v & ClassType.Disable) == ClassType.Disable) { sb.Append("DISABLE"); }
            else if ((v & ClassType.FunctionBlock) == ClassType.FunctionBlock) { sb.Append("FUNCTIONBLOCK"); }
            else if ((v & ClassType.Function) == ClassType.Function) { sb.Append("FUNCTION"); }
            else if ((v & ClassType.Ist) == ClassType.Ist) { sb.Append("IST"); }
            else if ((v & ClassType.NullCell) == ClassType.NullCell) { sb.Append("NULLCELL"); }

            else if ((v & ClassType.TrInitial) == ClassType.TrInitial) { sb.Append("trInitial"); }

            else if ((v & ClassType.Device) == ClassType.Device) { sb.Append("Device"); }
            else if ((v & ClassType.Label) == ClassType.Label) { sb.Append("Label"); }
            else if ((v & ClassType.Comment) == ClassType.Comment) { sb.Append("comment"); }
            else if ((v & ClassType.Operator) == ClassType.Operator) { sb.Append("Operator"); }
            else if ((v & ClassType.IstSource) == ClassType.IstSource) { sb.Append("IstSource"); }
            else if ((v & ClassType.Step) == ClassType.Step) { sb.Append("step"); }

            else if ((v & ClassType.FbTitleLabel) == ClassType.FbTitleLabel) { sb.Append("FbTitleLabel"); }
            else if ((v & ClassType.FbTitleType) == ClassType.FbTitleType) { sb.Append("FbTitleType"); }
            else if ((v & ClassType.FbVarPublic) == ClassType.FbVarPublic) { sb.Append("FbVarPublic"); }
            else if ((v & ClassType.FbFunInput) == ClassType.FbFunInput) { sb.Append("FbFunInput"); }
            else if ((v & ClassType.PublicLabel) == ClassType.PublicLabel) { sb.Append("PublicLabel"); }
            else if ((v & ClassType.FbFunOutput) == ClassType.FbFunOutput) { sb.Append("FbFunOutput"); }
            else if ((v & ClassType.PublicValue) == ClassType.PublicValue) { sb.Append("PublicValue"); }
            else if ((v & ClassType.FbFunTitle) == ClassType.FbFunTitle) { sb.Append("FbFunTitle"); }
            else if ((v & ClassType.FunTitleType) == ClassType.FunTitleType) { sb.Append("FunTitleType"); }
            else if ((v & ClassType.FbFunArgument) == ClassType.FbFunArgument) { sb.Append("FbFunArgument"); }

            else if ((v & ClassType.TrFbFunTitle) == ClassType.TrFbFunTitle) { sb.Append("trFbFunTitle"); }

            else if ((v & ClassType.TrNote) == ClassType.TrNote) { sb.Append("trNote"); }

            else if ((v & ClassType.Invalid) == ClassType.Invalid) { sb.Append("INVALID"); }

            // The suffix is checked in the same order as the parser uses, so "UPDOWN" is written
            // whenever all of UpDown's bits are present.
            if ((v & ClassType.UpDown) == ClassType.UpDown)
            {
                sb.Append("UPDOWN");
            }
            else if ((v & ClassType.Up) == ClassType.Up)
            {
                sb.Append("UP");
            }
            else if ((v & ClassType.Down) == ClassType.Down)
            {
                sb.Append("DOWN");
            }
            else if ((v & ClassType.McrRow) == ClassType.McrRow)
            {
                sb.Append("MCRROW");
            }

            // For example, Ld|Up gives "LDUP", which ConvertToClassType reads back as Ld|Up.
            // Mixed-case inputs such as "Command" come back in upper case.
            return sb.ToString();
        }
    }
#endregion

#region FbFunArgumentsIF class
    /// <summary>
    /// FB/専用関数の定義/コールの引数定義用のIF
    /// </summary>
    public sealed class FbFunArgumentsIF
    {
        /// <summary>
        /// These static lists are shared by every instance and returned by the getters while
        /// nothing has been added, so the getters never return null.
        /// </summary>
        private static List<Tuple<IHtmlElement, IHtmlElement>> EmptyPairList = new List<Tuple<IHtmlElement, IHtmlElement>>();
        private static List<IHtmlElement> EmptyList = new List<IHtmlElement>();

        /// <summary>
        /// Stays null until the first AddInputOutput call, so an instance with no arguments
        /// allocates no list.
        /// </summary>
        private List<Tuple<IHtmlElement, IHtmlElement>> InputsOutputs;
        private List<IHtmlElement> PublicInputs;
        private List<IHtmlElement> PublicOutputs;

        // 引数の行コンストラクタ
        public FbFunArgumentsIF()
        {
        }
        /// <summary>
        /// Each input is stored together with its output as one Tuple, kept in call order.
        /// Duplicates are kept, and null elements are stored as given.
        /// </summary>
        public void AddInputOutput(IHtmlElement input, IHtmlElement output)
        {
            if (this.InputsOutputs == null)
            {
                this.InputsOutputs = new List<Tuple<IHtmlElement, IHtmlElement>>();
            }
            this.InputsOutputs.Add(Tuple.Create(input, output));
        }
        /// <summary>
        /// Returns the internal list itself, not a copy, so later adds on this instance show up in
        /// a list a caller already holds.
        /// </summary>
        public List<Tuple<IHtmlElement, IHtmlElement>> GetInputOutput()
        {
            if (this.InputsOutputs == null)
            {
                return EmptyPairList;
            }
            return this.InputsOutputs;
        }
        /// <summary>
        /// Appends in call order and does not check for duplicates.
        /// </summary>
        public void AddPublicInputs(IHtmlElement element)
        {
            if (this.PublicInputs == null)
            {
                this.PublicInputs = new List<IHtmlElement>();
            }
            this.PublicInputs.Add(element);
        }
        /// <summary>
        /// When nothing has been added, returns the same EmptyList instance that GetPublicOutputs
        /// returns in that case.
        /// </summary>
        public List<IHtmlElement> GetPublicInputs()
        {
            if (this.PublicInputs == null)
            {
                return EmptyList;
            }
            return this.PublicInputs;
        }
        /// <summary>
        /// Appends in call order, kept separately from the public inputs.
        /// </summary>
        public void AddPublicOutputs(IHtmlElement element)
        {
            if (this.PublicOutputs == null)
            {
                this.PublicOutputs = new List<IHtmlElement>();
            }
            this.PublicOutputs.Add(element);
        }
        /// <summary>
        /// Returns the internal list directly once it exists, and otherwise the shared EmptyList.
        /// </summary>
        public List<IHtmlElement> GetPublicOutputs()
        {
            if (this.PublicOutputs == null)
            {
                return EmptyList;
            }
            return this.PublicOutputs;
        }
   }
#endregion
}
