/*
 * Flattens each kind of ladder block grid into a flat array of string tokens for a command
 * evaluator, not for storage. Translate picks a routine by the grid's runtime type. Each routine
 * starts a fresh list with a kind marker such as "cb" or "nop", and shared helpers append
 * positions, dimensions, comments and variable tokens to that list in a fixed order. Variables go
 * through a VariableToTokenTranslator and label ids through an IdToStringTranslator, both built
 * from the same TranslatorContext. A grid, cell, operator, nop or storage type that the dispatch
 * chains do not recognise raises LadderSerializerUnsupportedItemException.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // This is not a serializer, but is an adaptor to a command evaluator-applicable form of the grid structure.
    public class GridToTokenTranslator
    {
        /// <summary>
        /// Shared by every routine that emits variables; its undefined-label flag is folded into
        /// m_IncludeUndefinedLabel after each Translate call.
        /// </summary>
        VariableToTokenTranslator v2t;
        IdToStringTranslator i2s;
        /// <summary>
        /// Sticky flag: Translate ORs in the variable translator's flag after each block, so once
        /// it is true it stays true for the life of this instance.
        /// </summary>
        bool m_IncludeUndefinedLabel = false;
        /// <summary>
        /// Read this after translating blocks to learn whether an undefined label was reported; it
        /// reflects only the Translate calls made so far.
        /// </summary>
        public bool IncludeUndefinedLabel()
        {
           return m_IncludeUndefinedLabel;
        }

        /// <summary>
        /// Both helper translators share the given context, so variable tokens and label id strings
        /// are resolved against the same state.
        /// </summary>
        public GridToTokenTranslator(TranslatorContext context)
        {
            v2t = new VariableToTokenTranslator(context);
            i2s = new IdToStringTranslator(context);
        }

        /// <summary>
        /// Dispatches on the runtime type of the grid. If one of these grid types derives from
        /// another, the earlier check wins. An unrecognised type throws before the undefined-label
        /// flag is updated.
        /// </summary>
        public string[] Translate(LadderBlockGrid g)
        {
            string[] tokens;
            if (g is CircuitBlockGrid)
            {
                tokens = TranslateCircuitBlock(g as CircuitBlockGrid);
            }
            else if (g is FunctionBlockCompositeGrid)
            {
                tokens = TranslateFunctionBlockComposite(g as FunctionBlockCompositeGrid);
            }
            else if (g is FunctionCompositeGrid)
            {
                tokens = TranslateFunctionComposite(g as FunctionCompositeGrid);
            }
            else if (g is StatementGrid)
            {
                tokens = TranslateStatement(g as StatementGrid);
            }
            else if (g is NopBlockGrid)
            {
                tokens = TranslateNopBlock(g as NopBlockGrid);
            }
            else if (g is EndBlockGrid)
            {
                tokens = TranslateEndBlock(g as EndBlockGrid);
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
            // Runs after the block is translated so that variables met in this block are counted;
            // it is skipped when the dispatch throws.
            m_IncludeUndefinedLabel |= this.v2t.IncludeUndefinedLabel();
            return tokens;
        }

        // Circuit Block

        private string[] TranslateCircuitBlock(CircuitBlockGrid cb)
        {
            List<string> tokens = new List<string>();
            // Resulting shape: "cb", then the optional pointer section ("pg" ... "eol"), then
            // "fg", the cell tokens and "eol", then the optional "vs" ... "eol" section, and
            // finally the column size and the row size.
            tokens.Add("cb");
            TranslatePointerGrid(cb.PointerGrid, ref tokens);
            TranslateFlatGrid(cb.FlatGrid, ref tokens);
            return tokens.ToArray();
        }

        private void TranslatePointerGrid(PointerGrid pg, ref List<string> tokens)
        {
            // The whole pointer section, including its "pg" and "eol" markers, is left out unless
            // the cell at column 0, row 0 holds a pointer with a variable; other cells are not
            // checked here.
            if (HasValidPointer(pg))
            {
                tokens.Add("pg");
                // Emits cells in the dictionary's enumeration order; each entry yields its
                // variable tokens, an optional pi comment, then column and row.
                foreach (var pos in pg.Cells.Keys)
                {
                    TranslatePointerCell(pg.GetCell(pos), pos, ref tokens);
                }
                tokens.Add("eol");
            }
        }

        private bool HasValidPointer(PointerGrid pg)
        {
            // The as cast yields null when the cell at 0,0 is not a PointerCell, and that case
            // counts as no pointer.
            var pc = pg.GetCell(new GridPos(0, 0)) as PointerCell;
            if (pc == null || pc.Pointer == null || pc.Pointer.Variable == null) return false;
            return true;
        }

        private void TranslatePointerCell(Cell cell, GridPos pos, ref List<string> tokens)
        {
            Pointer p = (cell as PointerCell).Pointer;
            // Cells whose pointer has no variable produce no tokens, so no position is emitted for
            // them either.
            if (p.Variable != null)
            {
                TranslatePointer(p, ref tokens);
                TranslatePos(pos, ref tokens);
            }
        }

        private void TranslatePointer(Pointer p, ref List<string> tokens)
        {
            // Variable tokens come first; an attached PI statement then adds "pi", its text and a
            // storage letter.
            tokens.AddRange(this.v2t.Translate(p.Variable));
            TranslatePIStatement(p.PIStatement, tokens);
        }

		private void TranslatePIStatement(PIStatement pIStatement, List<string> tokens)
        {
            if (pIStatement != null)
            {
                tokens.Add("pi");
                TranslateComment(pIStatement, ref tokens);
            }
        }

        private void TranslateFlatGrid(FlatGrid fg, ref List<string> tokens)
        {
            // The cell list is always closed by "eol", even when empty. The vertical-line section
            // is dropped when it has no entries. The dimension closes the flat grid.
            tokens.Add("fg");
            TranslateCells(fg.Cells, tokens);
            TranslateConnected(fg.Connected, ref tokens);
            TranslateDim(fg.Dimension, ref tokens);
        }

        private void TranslateCells(Dictionary<GridPos, Cell> cells, List<string> tokens)
        {
            foreach (var kv in cells)
            {
                TranslateCell(kv.Value, kv.Key, ref tokens);
            }
            tokens.Add("eol");
        }

        private void TranslateConnected(Dictionary<GridPos, bool> vLines, ref List<string> tokens)
        {
            // An empty map emits nothing, not even the "vs" marker, so the section is absent
            // rather than empty.
            if (vLines.Count == 0)
            {
                return;
            }
            tokens.Add("vs");
            foreach (var kv in vLines)
            {
                // Entries whose value is false are skipped, so only connected positions appear,
                // each as column then row.
                TranslateVLine(kv.Value, kv.Key, tokens);
            }
            tokens.Add("eol");
        }

        private void TranslateVLine(bool b, GridPos gridPos, List<string> tokens)
        {
            if (b)
            {
                TranslatePos(gridPos, ref tokens);
            }
        }

        private void TranslateCell(Cell cell, GridPos pos, ref List<string> tokens)
        {
            // Tokens per cell kind: element cells give "ce" and their contents, then the position.
            // Horizontal lines give "-" and the position. Src and dst cells give their marker,
            // their number and the position. Hidden and blank cells emit nothing.
            if (cell is ElementCell)
            {
                TranslateElementCell(cell as ElementCell, pos, ref tokens);
            }
            else if (cell is HLineCell)
            {
                tokens.Add("-");
                TranslatePos(pos, ref tokens);
            }
            else if (cell is IstCell)
            {
                TranslateIstCell(cell as IstCell, pos, ref tokens);
            }
            else if (cell is SrcCell)
            {
                tokens.Add("src");
                tokens.Add((cell as SrcCell).Number.ToString());
                TranslatePos(pos, ref tokens);
            }
            else if (cell is DstCell)
            {
                tokens.Add("dst");
                tokens.Add((cell as DstCell).Number.ToString());
                TranslatePos(pos, ref tokens);
            }
            else if (cell is HiddenCell || cell is BlankCell)
            {
                // Do nothing
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        private void TranslateElementCell(ElementCell cell, GridPos pos, ref List<string> tokens)
        {
            // Argument cells produce no tokens, so neither an element nor a position is written
            // for them.
            if (!(cell is ArgumentCell))
            {
                TranslateCircuitElement(cell.Element, ref tokens);
                TranslatePos(pos, ref tokens);
            }
            // Do nothing for ArgumentCell
        }

        private void TranslateIstCell(IstCell cell, GridPos pos, ref List<string> tokens)
        {
            tokens.Add("ist");
            // Storage and title are each written as a keyword-value pair only when non-empty. The
            // dimension and position are always written, so an ist cell yields from 5 to 9 tokens.
            if (cell.Ist.Storage != null && !cell.Ist.Storage.Equals(String.Empty))
            {
                tokens.Add("storage");
                tokens.Add(cell.Ist.Storage);
            }
            if (cell.Ist.Title != null && !cell.Ist.Title.Equals(String.Empty))
            {
                tokens.Add("title");
                tokens.Add(cell.Ist.Title);
            }
            TranslateDim(cell.Dimension, ref tokens);
            TranslatePos(pos, ref tokens);
        }

        private void TranslateCircuitElement(CircuitElement element, ref List<string> tokens)
        {
            // The operator tokens (mnemonic and argument number) come before the argument
            // variables, followed by an optional note.
            tokens.Add("ce");
            TranslateCircuitElementOperator(element.Operator, ref tokens);
            foreach (var arg in element.Args)
            {
                // Each argument is taken as a CircuitElementVariableArg, and its variable is
                // expanded by the variable translator in Args order.
                tokens.AddRange(this.v2t.Translate((arg as CircuitElementVariableArg).Variable));
            }
            TranslateNote(element.Note, tokens);
        }

        private void TranslateNote(Note note, List<string> tokens)
        {
            // A null note adds nothing; otherwise the note adds "note", the comment text and its
            // storage letter.
            if (note != null)
            {
                tokens.Add("note");
                TranslateComment(note, ref tokens);
            }
        }

        private void TranslateCircuitElementOperator(CircuitElementOperatorArg opArg, ref List<string> tokens)
        {
            // Only contact and coil operators are handled; anything else throws.
            if (opArg is CircuitElementContactOperatorArg)
            {
                TranslateCircuitElementContactOperatorArg(opArg as CircuitElementContactOperatorArg, tokens);
            }
            else if (opArg is CircuitElementCoilOperatorArg)
            {
                TranslateCircuitElementCoilOperatorArg(opArg as CircuitElementCoilOperatorArg, tokens);
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        private void TranslateCircuitElementContactOperatorArg(CircuitElementContactOperatorArg opArg, List<string> tokens)
        {
            tokens.Add(this.TranslateCircuitElementContactOperatorArgText(opArg));
            // ArgNum follows the mnemonic as a string from ToString.
            tokens.Add(opArg.ArgNum.ToString());
        }

        private string TranslateCircuitElementContactOperatorArgText(CircuitElementContactOperatorArg opArg)
        {
            // The mnemonic depends on both condition type and text. For Always, "a" gives "ld",
            // "b" gives "ldi" and "INV" gives "inv", while comparisons get a type prefix and
            // suffix from the first argument spec. For Pulse and Fall, "a", "b", "ME" and "EG" map
            // to the forms ending in p or f. Unknown text returns null, and an unknown condition
            // type throws.
            string s = opArg.Text;
            if (MilCondType.Always.Equals(opArg.CondType))
            {
                switch (s)
                {
                    case "a": return "ld";
                    case "b": return "ldi";
                    // Example: "=" with a DINT first spec gives "D" + "=" + "" = "D=", and with
                    // UINT it gives "=_U". ">=" with LREAL gives "ED>=". With no specs both parts
                    // are null, which string concatenation treats as empty, leaving just "=".
                    case "=": return OperatorArgPrefix(opArg.ArgSpecs) + "=" + OperatorArgSuffix(opArg.ArgSpecs);
                    case "<>": return OperatorArgPrefix(opArg.ArgSpecs) + "<>" + OperatorArgSuffix(opArg.ArgSpecs);
                    case "<": return OperatorArgPrefix(opArg.ArgSpecs) + "<" + OperatorArgSuffix(opArg.ArgSpecs);
                    case ">": return OperatorArgPrefix(opArg.ArgSpecs) + ">" + OperatorArgSuffix(opArg.ArgSpecs);
                    case "<=": return OperatorArgPrefix(opArg.ArgSpecs) + "<=" + OperatorArgSuffix(opArg.ArgSpecs);
                    case ">=": return OperatorArgPrefix(opArg.ArgSpecs) + ">=" + OperatorArgSuffix(opArg.ArgSpecs);
                    case "INV": return "inv";
                    default: return null;
                }
            }
            else if (MilCondType.Pulse.Equals(opArg.CondType))
            {
                switch (s)
                {
                    case "a": return "ldp";
                    case "b": return "ldpi";
                    case "ME": return "mep";
                    case "EG": return "egp";
                    default: return null;
                }
            }
            else if (MilCondType.Fall.Equals(opArg.CondType))
            {
                switch (s)
                {
                    case "a": return "ldf";
                    case "b": return "ldfi";
                    case "ME": return "mef";
                    case "EG": return "egf";
                    default: return null;
                }
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        private string OperatorArgPrefix(Mileria.GXW3.Domain.Managed.Mil.MilArgSpec[] milArgSpec)
        {
            // Only the first spec's type decides the prefix. INT and UINT share the empty prefix
            // and are told apart by OperatorArgSuffix. Unlisted types throw.
            if (milArgSpec.Count() == 0) return null;
            switch (milArgSpec[0].Type)
            {
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.INT: return "";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UINT: return "";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DINT: return "D";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UDINT: return "D";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.REAL: return "E";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.LREAL: return "ED";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.STRING: return "$";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.TIME: return "TM";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DATE: return "DT";
                default: throw new LadderSerializerUnsupportedItemException();
            }
        }

        private string OperatorArgSuffix(Mileria.GXW3.Domain.Managed.Mil.MilArgSpec[] milArgSpec)
        {
            // Only UINT and UDINT get a suffix. The other listed types return empty and unlisted
            // types throw, which matches the nine types accepted by OperatorArgPrefix.
            if (milArgSpec.Count() == 0) return null;
            Mileria.GXW3.Domain.Managed.Lang.VariableType vt = milArgSpec[0].Type;
            switch (vt)
            {
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.INT:
                    return "";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.REAL:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.STRING:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DINT:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.LREAL:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.TIME:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.DATE:
                    return "";
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UINT:
                case Mileria.GXW3.Domain.Managed.Lang.VariableType.UDINT:
                    return "_U";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        private void TranslateCircuitElementCoilOperatorArg(CircuitElementCoilOperatorArg opArg, List<string> tokens)
        {
            tokens.Add(this.TranslateCircuitElementCoilOperatorArgText(opArg));
            tokens.Add(opArg.ArgNum.ToString());
        }

        private string TranslateCircuitElementCoilOperatorArgText(CircuitElementCoilOperatorArg opArg)
        {
			// Upper-casing with the GXW3 current culture makes the match case-insensitive, so
			// "out", "Out" and "c" all become "out". Any other text is returned in its original
			// casing, not the upper-cased copy; for example, "Set" stays "Set".
			string s = opArg.Text.ToUpper(GXW3CultureInfo.CurrentCulture);

            if (s == "OUT" || s == "C" )
            {
                return "out";
            }
            return opArg.Text;
        }

        // Function Block Composite
        private string[] TranslateFunctionBlockComposite(FunctionBlockCompositeGrid g)
        {
            List<string> tokens = new List<string>();
            // Layout: "fbcg", an optional "pt" with pointer tokens, the definition name and the
            // instance, the dimension, then the input arg grids and the output arg grids, each
            // list closed by its own "eol".
            tokens.Add("fbcg");
            if (g.Pointer != null && g.Pointer.Variable != null)
            {
                tokens.Add("pt");
                TranslatePointer(g.Pointer, ref tokens);
            }
            TranslateFunctionBlock(g.FunctionBlock, ref tokens);
            TranslateDim(g.Dimension, ref tokens);
            TranslateArgGrids(g.InGrids, ref tokens);
            TranslateArgGrids(g.OutGrids, ref tokens);
            return tokens.ToArray();
        }

        private void TranslateFunctionBlock(FunctionBlock fb, ref List<string> tokens)
        {
            tokens.Add(fb.PouDef.DataName);
            // An undefined instance is written by its name. Any other instance is taken as a
            // Label, and its id is converted by the id translator.
            if (fb.Instance is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel)
            {
                tokens.Add((fb.Instance as Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel).Name);
            }
            else
            {
                tokens.Add(i2s.Translate((fb.Instance as Mileria.GXW3.Domain.Managed.Lang.Label).Id));
            }
        }

        private void TranslateArgGrids(List<ArgGrid> gs, ref List<string> tokens)
        {
            foreach (var g in gs)
            {
                TranslateArgGrid(g, ref tokens);
            }
            // "eol" is added even for an empty list, so the input and output sections stay
            // separable.
            tokens.Add("eol");
        }

        private void TranslateArgGrid(ArgGrid g, ref List<string> tokens)
        {
            // Circuit block arg grids give "cbag", the label's tokens and a full flat grid.
            // Variable arg grids go through TranslateVariableArgGrid. Other kinds throw.
            if (g is CircuitBlockArgGrid)
            {
                TranslateCircuitBlockArgGrid(g as CircuitBlockArgGrid, ref tokens);
            }
            else if (g is VariableArgGrid)
            {
                TranslateVariableArgGrid(g as VariableArgGrid, ref tokens);
            }
            else throw new LadderSerializerUnsupportedItemException();
        }

        private void TranslateCircuitBlockArgGrid(CircuitBlockArgGrid g, ref List<string> tokens)
        {
            tokens.Add("cbag");
            tokens.AddRange(this.v2t.Translate(g.Label));
            TranslateFlatGrid(g.FlatGrid, ref tokens);
        }

        private void TranslateVariableArgGrid(VariableArgGrid g, ref List<string> tokens)
        {
            // A variable arg grid without a variable cell emits nothing, not even its label or
            // note.
            if (g.VariableCell != null)
            {
                tokens.Add("vag");
                tokens.AddRange(this.v2t.Translate(g.Label));
                tokens.AddRange(this.v2t.Translate(g.VariableCell.Variable));
                TranslateNote(g.Note, tokens);
            }
        }

        // Function Composite
        private string[] TranslateFunctionComposite(FunctionCompositeGrid g)
        {
            List<string> tokens = new List<string>();
            // Same layout as a function block composite, except for the marker and the function
            // token in place of the instance.
            tokens.Add("funcg");
            if (g.Pointer != null && g.Pointer.Variable != null)
            {
                tokens.Add("pt");
                TranslatePointer(g.Pointer, ref tokens);
            }
            TranslateFunction(g.Function, ref tokens);
            TranslateDim(g.Dimension, ref tokens);
            TranslateArgGrids(g.InGrids, ref tokens);
            TranslateArgGrids(g.OutGrids, ref tokens);
            return tokens.ToArray();
        }

        private void TranslateFunction(Function fun, ref List<string> tokens)
        {
            tokens.Add(fun.PouDef.DataName);
            // The extendable input count is written as a decimal string right after the definition
            // name.
            tokens.Add(fun.extendableInArgCount.ToString());
        }

        // Statement
        private string[] TranslateStatement(StatementGrid g)
        {
            List<string> tokens = new List<string>();
            // Statement text and storage letter, then the dimension.
            tokens.Add("st");
            TranslateComment(g.Statement, ref tokens);
            TranslateDim(g.Dimension, ref tokens);
            return tokens.ToArray();
        }

        // NopBlockGrid
        private string[] TranslateNopBlock(NopBlockGrid g)
        {
            List<string> tokens = new List<string>();
            tokens.Add("nop");
            // The nop kind marker and its number come before the dimension.
            TranslateNop(g.Cell.Nop, ref tokens);
            TranslateDim(g.Dimension, ref tokens);
            return tokens.ToArray();
        }

        private void TranslateNop(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Nop nop, ref List<string> tokens)
        {
            if (nop is FixedNumberNop)
            {
                FixedNumberNop fnn = nop as FixedNumberNop;
                tokens.Add("fnn");
                // "fnn" carries Number and "tn" carries Mod, each as a decimal string.
                tokens.Add(TranslateNumber(fnn.Number));
            }
            else if (nop is TilNop)
            {
                TilNop tn = nop as TilNop;
                tokens.Add("tn");
                tokens.Add(TranslateNumber(tn.Mod));
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        // EndBlockGrid
        private string[] TranslateEndBlock(EndBlockGrid g)
        {
            List<string> tokens = new List<string>();
            // End blocks carry no content beyond their marker and dimension.
            tokens.Add("end");
            TranslateDim(g.Dimension, ref tokens);
            return tokens.ToArray();
        }

        private void TranslateComment(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment comment, ref List<string> tokens)
        {
            // Comment text is one list entry, whatever spaces it holds, and is followed by a
            // one-letter storage code.
            tokens.Add(comment.Text);
            tokens.Add(this.FromCommentStorageType(comment.StorageType));
        }

        private string FromCommentStorageType(Mileria.GXW3.Domain.Managed.Lang.CommentStorageType type)
        {
            // Ittai maps to "i" and Shuhen to "s"; any other storage type throws.
            switch (type)
            {
                case Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.Ittai:
                    return "i";
                case Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.Shuhen:
                    return "s";
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        private void TranslatePos(GridPos gridPos, ref List<string> tokens)
        {
            // Column comes before row; for example, column 3, row 1 gives "3", "1". TranslateDim
            // uses the same column-then-row order for sizes.
            tokens.Add(TranslateNumber(gridPos.Col));
            tokens.Add(TranslateNumber(gridPos.Row));
        }

        private void TranslateDim(GridDim gridDim, ref List<string> tokens)
        {
            tokens.Add(TranslateNumber(gridDim.ColSize));
            tokens.Add(TranslateNumber(gridDim.RowSize));
        }

        private string TranslateNumber(int n)
        {
            // Positions, dimensions and nop values are formatted here with plain int.ToString(),
            // while argument numbers, src and dst numbers and the extendable input count call
            // ToString directly.
            return n.ToString();
        }
    }
}
