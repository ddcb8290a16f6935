/*
 * Rebuilds ladder block grids from a positioned token stream by recursive descent, where each
 * Translate* method consumes exactly the tokens of one construct and leaves the cursor on the
 * next. Translate reads a kind token and hands off to a block builder: a circuit block, a function
 * block or function composite, a statement, a NOP block or an end block. The builders share
 * helpers for positions, dimensions, comments, notes, pointers and circuit elements, so token
 * order inside each construct is fixed by the order of those calls. Variables are read through one
 * TokenToVariableTranslator, and the label, function block and function databases given to the
 * constructor resolve definitions and label types. Any unexpected or missing token ends
 * translation with LadderSerializerUnsupportedItemException.
 */
using StringToId = Mileria.GXW3.Utility.Managed.Translator.Lang.StringToIdTranslator;
using ArgSpecFactory = Utility.Managed.Translator.Lang.ArgSpecFactory;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Mil;

    /// <summary>
    /// Holds no per-call parse state; the only instance state is the two translators and three
    /// databases set in the constructor, so one instance can translate many blocks in sequence.
    /// </summary>
    public class TokenToGridTranslator {
        /// <summary>
        /// A single shared instance is returned for every "-" token, so all horizontal line cells
        /// in every grid built by any instance of this class are the same object.
        /// </summary>
        private static HLineCell hLineCell = new HLineCell();

        private static MilArgSpec abool  = new MilArgSpec(VariableType.BOOL,       -1, MilArgType.Constant) ;
        private static MilArgSpec asint  = new MilArgSpec(VariableType.INT,        -1, MilArgType.Constant) ;
        private static MilArgSpec asdint = new MilArgSpec(VariableType.DINT,       -1, MilArgType.Constant);
        private static MilArgSpec asuint  = new MilArgSpec(VariableType.UINT,       -1, MilArgType.Constant);
        private static MilArgSpec asudint = new MilArgSpec(VariableType.UDINT,       -1, MilArgType.Constant);
        private static MilArgSpec asreal = new MilArgSpec(VariableType.REAL,       -1, MilArgType.Constant) ;
        private static MilArgSpec aslreal = new MilArgSpec(VariableType.LREAL,       -1, MilArgType.Constant) ;
        private static MilArgSpec asstring = new MilArgSpec(VariableType.STRING,     -1, MilArgType.Constant) ;
        private static MilArgSpec astm   = new MilArgSpec(VariableType.TIME,       -1, MilArgType.Constant) ;
        private static MilArgSpec asdt   = new MilArgSpec(VariableType.DATE,   -1, MilArgType.Constant) ;

        private static MilArgSpec[] asint2 = new MilArgSpec[]{asint, asint};
        private static MilArgSpec[] asdint2 = new MilArgSpec[]{asdint, asdint};
        private static MilArgSpec[] asuint2 = new MilArgSpec[]{asuint, asuint};
        private static MilArgSpec[] asudint2 = new MilArgSpec[]{asudint, asudint};
        private static MilArgSpec[] asreal2 = new MilArgSpec[] { asreal, asreal };
        private static MilArgSpec[] aslreal2 = new MilArgSpec[] { aslreal, aslreal };
        private static MilArgSpec[] asstring2 = new MilArgSpec[] { asstring, asstring };
        private static MilArgSpec[] astm3 = new MilArgSpec[]{astm, astm, asint};
        private static MilArgSpec[] asdt3 = new MilArgSpec[]{asdt, asdt, asint};

        /// <summary>
        /// Reads one variable per call from the token stream; used for pointers, circuit element
        /// arguments and both keys and values of argument-grid entries.
        /// </summary>
        private TokenToVariableTranslator t2v = null;
        /// <summary>
        /// Used only to turn the instance-name token of a function block into the id given to its
        /// Label.
        /// </summary>
        private StringToId s2i = null;

        /// <summary>
        /// Ldb
        /// </summary>
        private AbstractLabelDatabase LabelDatabase { get; set; }

        /// <summary>
        /// Fbdb
        /// </summary>
        private AbstractFunctionBlockDatabase FunctionBlockDatabase { get; set; }

        /// <summary>
        /// Fundb
        /// </summary>
        private AbstractFunctionDatabase FunctionDatabase { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public TokenToGridTranslator(AbstractLabelDatabase ldb,
                                     AbstractFunctionBlockDatabase fbdb,
                                     AbstractFunctionDatabase fundb,
                                     TranslatorContext context) {
            // The label database is kept both for looking up the variable type of each composite
            // argument and for passing to every composite grid built here.
            this.LabelDatabase = ldb;
            this.FunctionBlockDatabase = fbdb;
            this.FunctionDatabase = fundb;
            // Both helper translators are built from the same context, so variable and id
            // translation share whatever state that context carries.
            this.t2v = new TokenToVariableTranslator(context);
            this.s2i = new StringToId(context);
        }
                                      
        /// <summary>
        /// Translate
        /// </summary>
        public LadderBlockGrid Translate(Id id,
                                          PositionedToken positionedToken,
                                          string root) {
            // The first token selects the block kind and is consumed here; root is forwarded only
            // to the two composite builders, which need it to resolve a definition by name. For
            // example "end 5 1" builds an end block with a dimension read from the numbers 5 and
            // 1.
            switch (positionedToken.Get()) {
            case "cb" :
                return TranslateCircuitBlock(id, positionedToken);
            case "fbcg":
                return TranslateFunctionBlockComposite(id, positionedToken, root);
            case "funcg":
                return TranslateFunctionComposite(id, positionedToken, root);
            case "st" :
                return TranslateStatement(id, positionedToken);
            case "nop" :
                return TranslateNopBlock(id, positionedToken);
            case "end" :
                return TranslateEndBlock(id, positionedToken);
            default :
                // An unknown kind token is not pushed back; the exception leaves the stream
                // positioned just after it.
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        private LadderBlockGrid TranslateCircuitBlock(Id id,
                                                      PositionedToken positionedToken) {
            // Both sections are optional, but when both are present the pointer grid must come
            // before the flat grid, because each is checked only once, in this order.
            var cbg = new CircuitBlockGrid(id, 0);
            if (positionedToken.SkipIf("pg")) {
                TranslatePointerGrid(cbg.PointerGrid, positionedToken);
            }
            if (positionedToken.SkipIf("fg")) {
                TranslateFlatGrid(cbg.FlatGrid, positionedToken);
            }
            return cbg;
        }

        private void TranslatePointerGrid(PointerGrid pointerGrid,
                                          PositionedToken positionedToken) {
            // Reads pointer cells until an "eol" token; running out of tokens before "eol" throws
            // instead of returning a partial grid.
            while (true) {
                if (positionedToken.IsEnd()) {
                    throw new LadderSerializerUnsupportedItemException();
                }
                if (positionedToken.SkipIf("eol")) {
                    break;
                }
                TranslatePointerCell(pointerGrid, positionedToken);
            }
        }
        
        private void TranslatePointerCell(PointerGrid pointerGrid,
                                          PositionedToken positionedToken) {
            // Each pointer cell is written as the pointer first, then its x and y position.
            var pointer = TranslatePointer(positionedToken);
            var pos = TranslatePos(positionedToken);
            pointerGrid.SetCell(pos, new PointerCell(pointer));
        }

        private Pointer TranslatePointer(PositionedToken positionedToken) {
            // A pointer is one variable followed by an optional "pi" section that attaches a
            // comment; without "pi" the PIStatement is null.
            var v = t2v.Translate(positionedToken);
            var p = new Pointer(v);
            p.PIStatement = TranslatePIStatement(positionedToken);
            return p;
        }

        private PIStatement TranslatePIStatement(PositionedToken positionedToken) {
            if (positionedToken.SkipIf("pi")) {
                string text;
                CommentStorageType type;
                // The comment is two tokens: the text, then a storage code turned into a
                // CommentStorageType by ToCommentStorageType.
                TranslateComment(out text, out type, positionedToken);
                return new PIStatement(text, type);
            }
            return null;
        }

        private void TranslateFlatGrid(FlatGrid fg,
                                       PositionedToken positionedToken) {
            // The layout is fixed: cells up to "eol", then an optional "vs" list of vertical
            // connections also ending in "eol", then two numbers for the grid dimension.
            TranslateCells(fg, positionedToken);
            if (positionedToken.SkipIf("vs")) {
                TranslateConnected(fg, positionedToken);
            }
            fg.Dimension = TranslateDim(positionedToken);
        }

        private void TranslateCells(FlatGrid fg, PositionedToken positionedToken) {
            // Reaching the end of the stream before a cell throws; the loop ends on "eol", or
            // falls out without an "eol" when the stream is exhausted right after a cell.
            do {
                if (positionedToken.IsEnd()) {
                    throw new LadderSerializerUnsupportedItemException();
                }
                if (positionedToken.SkipIf("eol")) {
                    break;
                }
                // The cell tokens come before the position, and one entry can expand to several
                // cells, which are written starting at the given position and offset by Diff(1, 0)
                // each step. For example, a command with two arguments read at pos fills pos,
                // pos.Diff(1, 0) and that position's Diff(1, 0).
                var ccs = TranslateCell(positionedToken);
                var cpos = TranslatePos(positionedToken);
                foreach (var cc in ccs) {
                    fg.SetCell(cpos, cc);
                    cpos = cpos.Diff(1, 0);
                }
            } while (!positionedToken.IsEnd());
        }

        private void TranslateConnected(FlatGrid fg,
                                        PositionedToken positionedToken) {
            // Same loop shape as TranslateCells: each entry is just a position, with "eol" ending
            // the list and an empty stream before it throwing.
            do {
                if (positionedToken.IsEnd()) {
                    throw new LadderSerializerUnsupportedItemException();
                }
                if (positionedToken.SkipIf("eol")) {
                    return;
                }
                TranslateVLine(fg, positionedToken);
            } while (!positionedToken.IsEnd());
        }

        private void TranslateVLine(FlatGrid fg,
                                    PositionedToken positionedToken) {
            var p = TranslatePos(positionedToken);
            // Only marks the cell at that position as connected; there is no token to clear the
            // flag.
            fg.SetConnected(p, true);
        }

        private IList<LadderCellBase> TranslateCell(PositionedToken positionedToken) {
            // Shared by the "src" and "dst" branches to receive the parsed integer.
            int type = 0;
            switch (positionedToken.Get()) {
            case "ce" :
                return TranslateCircuitElementCell(positionedToken);
            case "ist" :
                // An "ist" cell reads its optional storage and title tokens first, then its own
                // two-number dimension.
                var ist = TranslateIst(positionedToken);
                var istCell = new IstCell(TranslateDim(positionedToken), ist);
                return new List<LadderCellBase> { istCell };
            case "-" :
                return new List<LadderCellBase>{ hLineCell };
            case "src":
                // The token after "src" or "dst" must parse as an integer; it is consumed even
                // when parsing fails, and then the cell is rejected.
                if (int.TryParse(positionedToken.Get(), out type)) {
                    return new List<LadderCellBase>() { new SrcCell(type) };
                }
                throw new LadderSerializerUnsupportedItemException();
            case "dst":
                if (int.TryParse(positionedToken.Get(), out type)) {
                    return new List<LadderCellBase>() { new DstCell(type) };
                }
                throw new LadderSerializerUnsupportedItemException();
            default :
                throw new LadderSerializerUnsupportedItemException();
            }
        }

        private IList<LadderCellBase> TranslateCircuitElementCell(PositionedToken positionedToken) {
            var ce = TranslateCircuitElement(positionedToken);
            // Elements that fit one cell become a single SingleCellElementCell; any other element
            // becomes a CommandCell followed by one ArgumentCell per argument index, so the list
            // length is Args.Count + 1 and each entry takes its own grid position in
            // TranslateCells.
            if (SingleCellElementCell.IsSingleCellElement(ce)) {
                return new List<LadderCellBase> { new SingleCellElementCell(ce) };
            } else {
                var cells = new List<LadderCellBase>();
                cells.Add(new CommandCell(ce));
                for (int i = 0; i < ce.Args.Count; i ++) {
                    cells.Add(new ArgumentCell(ce, i));
                }
                return cells;
            }
        }

        private CircuitElement TranslateCircuitElement(PositionedToken positionedToken) {
            // The operator decides how many arguments follow; exactly op.ArgNum variables are then
            // read, and a note may follow them.
            var op = TranslateCircuitElementOperator(positionedToken);
            // TranslateArgs runs as soon as this query is built and returns a filled list, so the
            // argument tokens are consumed here; the constructor arguments, including ToArray, are
            // evaluated before the object initializer runs TranslateNote, which keeps the note
            // after the arguments in the stream.
            var cds = from v in TranslateArgs(positionedToken, op.ArgNum)
                      select new CircuitElementVariableArg(v);
            return new CircuitElement(op, cds.ToArray() as CircuitElementArg[]) {
                Note = TranslateNote(positionedToken)
            };
        }

        private Note TranslateNote(PositionedToken positionedToken) {
            if (positionedToken.SkipIf("note")) {
                // Reads the note text, then its storage code; C# evaluates arguments left to
                // right, so this order matches the token order.
                return new Note(positionedToken.Get(), ToCommentStorageType(positionedToken.Get()));
            }
            return null;
        }

        private Ist TranslateIst(PositionedToken positionedToken) {
            // The storage value stays null when there is no "storage" token, while a missing title
            // gives an empty string rather than null.
            string st = null;
            var et = string.Empty;
            if (positionedToken.SkipIf("storage")) {
                st = positionedToken.Get();
            }
            if (positionedToken.SkipIf("title")) {
                et = positionedToken.Get();
            }
            var i = new Ist(st);
            i.Title = et;
            return i;
        }

        private Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementOperatorArg TranslateCircuitElementOperator(PositionedToken positionedToken) {
            // Every operator is two tokens: the mnemonic and a number; the number is consumed for
            // every case but only used by the default branch.
            var type = positionedToken.Get();
            int numType = positionedToken.GetAsInt();
            switch (type) {
                // The six load mnemonics differ only in the contact text ("a" or "b") and the
                // condition type (Always, Pulse or Fall), and each takes one argument built from
                // ANY_BOOL_SRC.
                case "ld" :
                    return new CircuitElementContactOperatorArg("a", MilCondType.Always, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "ldi" :
                    return new CircuitElementContactOperatorArg("b", MilCondType.Always, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "ldp" :
                    return new CircuitElementContactOperatorArg("a", MilCondType.Pulse, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "ldpi" :
                    return new CircuitElementContactOperatorArg("b", MilCondType.Pulse, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "ldf" :
                    return new CircuitElementContactOperatorArg("a", MilCondType.Fall, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "ldfi" :
                    return new CircuitElementContactOperatorArg("b", MilCondType.Fall, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_SRC });
                case "out" :
                    // "out" is the one explicit case that yields a coil operator rather than a
                    // contact.
                    return new CircuitElementCoilOperatorArg("c", MilCondType.Always, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_DST });
                case "inv" :
                    // "inv", "mep" and "mef" take no arguments, so ArgNum is zero and no variable
                    // tokens follow them.
                    var inv = new CircuitElementContactOperatorArg("INV", MilCondType.Always, ArgSpecFactory.ARGSPECS_NONE);
                    return inv;
                case "mep" :
                    var mep = new CircuitElementContactOperatorArg("ME", MilCondType.Pulse, ArgSpecFactory.ARGSPECS_NONE);
                    return mep;
                case "mef" :
                    var mef = new CircuitElementContactOperatorArg("ME", MilCondType.Fall, ArgSpecFactory.ARGSPECS_NONE);
                    return mef;
                case "egp" : 
                    // The edge contacts use ANY_BOOL_DST for their single argument, unlike the
                    // load contacts, which use ANY_BOOL_SRC.
                    var egp = new CircuitElementContactOperatorArg("EG", MilCondType.Pulse, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_DST });
                    return egp;
                case "egf" :
                    var egf = new CircuitElementContactOperatorArg("EG", MilCondType.Fall, new MilArgSpec[] { ArgSpecFactory.ANY_BOOL_DST });
                    return egf;
                case "=" :
                    // For each comparison the operator text is the bare symbol ("=", "<>", ">",
                    // ">=", "<", "<="); the prefix or suffix of the token only picks the
                    // ArgSpecFactory set. For example "D=" and "=_U" both yield "=" but with the
                    // ARGSPECS_ANY32_S_... and ARGSPECS_ANY16_U_... sets.
                    var eq = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return eq;
                case "D=" :
                    var eqd = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC);
                    return eqd;
                case "=_U":
                    var equ = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC);
                    return equ;
                case "D=_U":
                    var equd = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC);
                    return equd;
                case "E=" :
                    var eqr = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return eqr;
                case "ED=":
                    var eqlr = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return eqlr;
                case "$=" :
                    var eqs = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC);
                    return eqs;
                case "TM=" :
                    // The "TM" and "DT" variants use sets whose names end in a third ANY16 entry,
                    // unlike the two-entry sets of the other comparisons.
                    var eqtm = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC);
                    return eqtm;
                case "DT=" :
                    var eqdt = new CircuitElementContactOperatorArg("=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC);
                    return eqdt;
                case "<>" :
                    var ne = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return ne;
                case "D<>" :
                    var ned = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC); ;
                    return ned;
                case "<>_U" :
                    var neu = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC); ;
                    return neu;
                case "D<>_U" :
                    var neud = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC); ;
                    return neud;
                case "E<>" :
                    var ner = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return ner;
                case "ED<>" :
                    var nelr = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return nelr;
                case "$<>" :
                    var nes = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC); ;
                    return nes;
                case "TM<>" :
                    var netm = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC); ;
                    return netm;
                case "DT<>" :
                    var nedt = new CircuitElementContactOperatorArg("<>", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC); ;
                    return nedt;
                case ">" :
                    var gt = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return gt;
                case "D>" :
                    var gtd = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC); ;
                    return gtd;
                case ">_U" :
                    var gtu = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC); ;
                    return gtu;
                case "D>_U" :
                    var gtud = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC); ;
                    return gtud;
                case "E>" :
                    var gtr = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return gtr;
                case "ED>" :
                    var gtlr = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return gtlr;
                case "$>" :
                    var gts = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC); ;
                    return gts;
                case "TM>" :
                    var gttm = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC); ;
                    return gttm;
                case "DT>" :
                    var gtdt = new CircuitElementContactOperatorArg(">", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC); ;
                    return gtdt;
                case ">=" :
                    var ge = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return ge;
                case "D>=" :
                    var ged = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC);
                    return ged;
                case ">=_U" :
                    var geu = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC); ;
                    return geu;
                case "D>=_U" :
                    var geud = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC); ;
                    return geud;
                case "E>=" :
                    var ger = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return ger;
                case "ED>=" :
                    var gelr = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return gelr;
                case "$>=" :
                    var ges = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC); ;
                    return ges;
                case "TM>=" :
                    var getm = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC); ;
                    return getm;
                case "DT>=" :
                    var gedt = new CircuitElementContactOperatorArg(">=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC); ;
                    return gedt;
                case "<" :
                    var lt = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return lt;
                case "D<" :
                    var ltd = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC); ;
                    return ltd;
                case "<_U" :
                    var ltu = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC); ;
                    return ltu;
                case "D<_U" :
                    var ltud = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC); ;
                    return ltud;
                case "E<" :
                    var ltr = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return ltr;
                case "ED<" :
                    var ltlr = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return ltlr;
                case "$<" :
                    var lts = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC); ;
                    return lts;
                case "TM<" :
                    var lttm = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC); ;
                    return lttm;
                case "DT<" :
                    var ltdt = new CircuitElementContactOperatorArg("<", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC); ;
                    return ltdt;
                case "<=" :
                    var le = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_S_SRC_ANY16_S_SRC); ;
                    return le;
                case "D<=" :
                    var led = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_S_SRC_ANY32_S_SRC); ;
                    return led;
                case "<=_U" :
                    var leu = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY16_U_SRC_ANY16_U_SRC); ;
                    return leu;
                case "D<=_U" :
                    var leud = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY32_U_SRC_ANY32_U_SRC); ;
                    return leud;
                case "E<=" :
                    var ler = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_32_SRC_ANYREAL_32_SRC);
                    return ler;
                case "ED<=" :
                    var lelr = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYREAL_64_SRC_ANYREAL_64_SRC);
                    return lelr;
                case "$<=" :
                    var les = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANYSTRING_SINGLE_SRC_ANYSTRING_SINGLE_SRC); ;
                    return les;
                case "TM<=" :
                    var letm = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_TM_SRC_ANY_TM_SRC_ANY16_SRC); ;
                    return letm;
                case "DT<=" :
                    var ledt = new CircuitElementContactOperatorArg("<=", MilCondType.Always, ArgSpecFactory.ARGSPECS_ANY_DT_SRC_ANY_DT_SRC_ANY16_SRC); ;
                    return ledt;
                default :
                    // Any other mnemonic goes to the MIL mnemonic table along with the number
                    // token; no match throws.
                    var o = Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.MnemonicToOperator(type, numType);
                    if (o == null) {
                        throw new LadderSerializerUnsupportedItemException();
                    }
                    // Only coil, misc-command and extended operators are accepted, and all become
                    // coil operators that keep the mnemonic text and arg specs. Misc commands get
                    // MilCondType.Always, while the other two keep their own CondType. Any other
                    // operator type leaves ret null and is rejected.
                    var ret = (o is MilCoilOperatorArg) ? new CircuitElementCoilOperatorArg(type, (o as MilCoilOperatorArg).CondType, o.ArgSpecs) :
                           ((o is MilMiscCommandArg) ? new CircuitElementCoilOperatorArg(type, MilCondType.Always, o.ArgSpecs) :
                           ((o is MilExtendedOperatorArg) ? new CircuitElementCoilOperatorArg(type, (o as MilExtendedOperatorArg).CondType, o.ArgSpecs) :
                           null));
                    if (ret == null) {
                       throw new LadderSerializerUnsupportedItemException();
                    }
                    return ret;
            }
        }

        private IEnumerable<Variable> TranslateArgs(PositionedToken positionedToken, int argNum) {
            var args = new List<Variable>();
            // Builds a list in one pass, so all argNum variables are read before this returns;
            // argNum zero reads nothing and gives an empty list.
            for (int i = 0; i < argNum; i ++) {
                args.Add(t2v.Translate(positionedToken));
            }
            return args;
        }

        private LadderBlockGrid TranslateFunctionBlockComposite(Id id, PositionedToken positionedToken, string root) {
            Pointer p = null;
            // An optional leading "pt" token introduces a pointer for the block; it is peeked so
            // that the definition name stays in the stream when "pt" is absent.
            if (positionedToken.Peek().Equals("pt")) {
                positionedToken.Skip();
                p = TranslatePointer(positionedToken);
            }
            // Two tokens follow: the definition name, resolved against root, then the instance
            // name used for the Label.
            var fbd = FunctionBlockDatabase.GetDefStringArg(positionedToken.Get(), root);
            var fb = new FunctionBlock(fbd, new Label(s2i.Translate(positionedToken.Get())));
            var fbg = new FunctionBlockGrid(fb);
            // The dimension token pair is read in full, but only its ColSize is used to build the
            // composite.
            var colSize = TranslateDim(positionedToken).ColSize;
            var fbcg = new FunctionBlockCompositeGrid(id, fbg, colSize, LabelDatabase);
            if (p != null) {
                fbcg.PointerCell = new PointerCell(p);
            }
            // Inputs and then outputs are each a separate "cbag"/"vag" section ending in "eol", so
            // the first section is always applied to inputs and the second to outputs.
            TranslateInGrids(fbcg, positionedToken);
            TranslateOutGrids(fbcg, positionedToken);
            return fbcg;
        }

        private void TranslateInGrids(PouCompositeGrid pcg, PositionedToken positionedToken) {
            // The section is fully parsed into the two maps before any input is looked at, so
            // entries may appear in any order; entries whose variable is not among the
            // definition's inputs are read and then ignored.
            var openCircuitMap = new Dictionary<Variable, FlatGrid>();
            var closeCircuitMap = new Dictionary<Variable, VariableCell>();
            CreateMaps(openCircuitMap, closeCircuitMap, positionedToken);
            // Inputs with no entry in either map keep the argument grid the composite already has.
            foreach (var v in pcg.Pou.PouDef.Ins) {
                var cbag = pcg.GetInBlockGrid(v);
                var li = LabelDatabase.Lookup(v);
                if (openCircuitMap.ContainsKey(v)) {
                    var fg = openCircuitMap[v];
                    // When the composite allows the argument type of the label to change, the slot
                    // is switched to a circuit-block grid and the parsed flat grid is copied into
                    // it. Otherwise it is copied only into a slot that already is a circuit-block
                    // grid, a variable-argument slot keeps its current content, and any other slot
                    // type throws.
                    if (pcg.PouComposite.CanChangeArgType(li.VariableType)) {
                        pcg.ChangeInArgToCircuitBlock(v);
                        var cbGrid = pcg.GetInBlockGrid(v) as CircuitBlockArgGrid;
                        cbGrid.FlatGrid.CopyFrom(fg);
                    } else if (cbag is CircuitBlockArgGrid) {
                        (cbag as CircuitBlockArgGrid).FlatGrid.CopyFrom(fg);
                    } else if (cbag is VariableArgGrid) {
                    } else {
                        throw new LadderSerializerUnsupportedItemException();
                    }
                } else if (closeCircuitMap.ContainsKey(v)) {
                    var cell = closeCircuitMap[v];
                    // Mirror of the open-circuit case: a changeable slot is switched to a variable
                    // grid and given the parsed cell, otherwise the cell goes only into an
                    // existing variable-argument slot, a circuit-block slot is left as it is, and
                    // any other slot type throws.
                    if (pcg.PouComposite.CanChangeArgType(li.VariableType)) {
                        pcg.ChangeInArgToVariable(v);
                        var vGrid = pcg.GetInBlockGrid(v) as VariableArgGrid;
                        vGrid.VariableCell = cell;
                    } else if (cbag is VariableArgGrid) {
                        (cbag as VariableArgGrid).VariableCell = cell;
                    } else if (cbag is CircuitBlockArgGrid) {
                    } else {
                        throw new LadderSerializerUnsupportedItemException();
                    }
                }
            }
        }

        private void TranslateOutGrids(PouCompositeGrid pcg, PositionedToken positionedToken) {
            var openCircuitMap = new Dictionary<Variable, FlatGrid>();
            var closeCircuitMap = new Dictionary<Variable, VariableCell>();
            CreateMaps(openCircuitMap, closeCircuitMap, positionedToken);
            // Same rules as TranslateInGrids, applied to the definition's outputs and the output
            // block grids.
            foreach (var v in pcg.Pou.PouDef.Outs) {
                var cbag = pcg.GetOutBlockGrid(v);
                var li = LabelDatabase.Lookup(v);
                if (openCircuitMap.ContainsKey(v)) {
                    var fg = openCircuitMap[v];
                    if (pcg.PouComposite.CanChangeArgType(li.VariableType)) {
                        pcg.ChangeOutArgToCircuitBlock(v);
                        var cbGrid = pcg.GetOutBlockGrid(v) as CircuitBlockArgGrid;
                        cbGrid.FlatGrid.CopyFrom(fg);          
                    } else if (cbag is CircuitBlockArgGrid) {
                        (cbag as CircuitBlockArgGrid).FlatGrid.CopyFrom(fg);                                    
                    } else if (cbag is VariableArgGrid) {
                    } else {
                        throw new LadderSerializerUnsupportedItemException();
                    }
                } else if (closeCircuitMap.ContainsKey(v)) {
                    var cell = closeCircuitMap[v];
                    if (pcg.PouComposite.CanChangeArgType(li.VariableType)) {
                        pcg.ChangeOutArgToVariable(v);
                        var vGrid = pcg.GetOutBlockGrid(v) as VariableArgGrid;
                        vGrid.VariableCell = cell;
                    } else if (cbag is VariableArgGrid) {
                        (cbag as VariableArgGrid).VariableCell = cell;
                    } else if (cbag is CircuitBlockArgGrid) {
                    } else {
                        throw new LadderSerializerUnsupportedItemException();
                    }
                }
            }
        }

        private void CreateMaps(IDictionary<Variable, FlatGrid> cbMap,
                                IDictionary<Variable, VariableCell> vMap,
                                PositionedToken positionedToken) {
            // Reads "cbag" and "vag" entries until "eol"; any other token, or the stream ending
            // before "eol", throws.
            while (true) {
                if (positionedToken.IsEnd()) {
                    throw new LadderSerializerUnsupportedItemException();
                }
                switch (positionedToken.Get()) {
                case "eol" :
                    return;
                case "cbag" :
                    // Dictionary.Add throws ArgumentException when two entries in one section name
                    // variables that compare equal.
                    TranslateCircuitBlockArgGrid(cbMap, positionedToken);
                    break;
                case "vag" :
                    TranslateVariableArgGrid(vMap, positionedToken);
                    break;
                default :
                    throw new LadderSerializerUnsupportedItemException();
                }
            }
        }

        private void TranslateCircuitBlockArgGrid(IDictionary<Variable, FlatGrid> cbMap,
                                                  PositionedToken positionedToken) {
            // The key variable comes first; the next token is skipped without being checked, and
            // then a full flat grid follows, with its cells, optional "vs" list and dimension.
            var v = t2v.Translate(positionedToken);
            var fg = new FlatGrid();
            positionedToken.Skip();
            TranslateFlatGrid(fg, positionedToken);
            cbMap.Add(v, fg);
        }

        private void TranslateVariableArgGrid(IDictionary<Variable, VariableCell> vMap,
                                              PositionedToken positionedToken) {
            // Two variables are read: the first is the map key, the second is wrapped in the
            // VariableCell, and an optional note then follows.
            var v = t2v.Translate(positionedToken);
            var c = new VariableCell(t2v.Translate(positionedToken));
            c.Note = TranslateNote(positionedToken);
            vMap.Add(v, c);
        }

        private LadderBlockGrid TranslateFunctionComposite(Id id, PositionedToken positionedToken, string root) {
            Pointer p = null;
            if (positionedToken.Peek().Equals("pt")) {
                positionedToken.Skip();
                p = TranslatePointer(positionedToken);
            }
            // After the optional pointer come the definition name, then a token for the extendable
            // input count; that token is always consumed, and ExtendableInArgCount is set only
            // when it parses as an integer, so "3" sets 3 while a non-numeric token is dropped.
            var fd = FunctionDatabase.GetDefStringArg(positionedToken.Get(), root);
            var f = new Function(fd);
            int extendArgCount = 0;
            if (int.TryParse(positionedToken.Get(), out extendArgCount)) {
                f.ExtendableInArgCount = extendArgCount;
            }
            var fg = new FunctionGrid(f);
            // As with function blocks, only ColSize of the parsed dimension is kept, and the input
            // and output sections follow.
            var fcg = new FunctionCompositeGrid(id, fg, TranslateDim(positionedToken).ColSize, LabelDatabase);
            if (p != null) {
                fcg.PointerCell = new PointerCell(p);
            }
            TranslateInGrids(fcg, positionedToken);
            TranslateOutGrids(fcg, positionedToken);
            return fcg;
        }

        private LadderBlockGrid TranslateStatement(Id id, PositionedToken positionedToken) {
            // A statement is its text, its storage code and then a dimension; left-to-right
            // argument evaluation keeps this token order.
            return new StatementGrid(new Statement(id, positionedToken.Get(), ToCommentStorageType(positionedToken.Get())), 
                                                   TranslateDim(positionedToken));
        }

        private LadderBlockGrid TranslateNopBlock(Id id, PositionedToken positionedToken) {
            var numType = 0;
            // The NOP kind token must be "fnn" or "tn" and be followed by an integer and a
            // dimension; an unknown kind or a non-integer number falls through to the exception.
            switch (positionedToken.Get()) {
            case "fnn" :
                if (int.TryParse(positionedToken.Get(), out numType)) {
                    return new NopBlockGrid(new FixedNumberNop(id, numType), TranslateDim(positionedToken));
                }
                break;
            case "tn" :
                if (int.TryParse(positionedToken.Get(), out numType)) {
                    return new NopBlockGrid(new TilNop(id, numType), TranslateDim(positionedToken));
                }
                break;
            default :
                break;
            }
            throw new LadderSerializerUnsupportedItemException();
        }

        private LadderBlockGrid TranslateEndBlock(Id id, PositionedToken positionedToken) {
            // An end block reads only its dimension; its cell type is always EndCellType.End.
            return new EndBlockGrid(id, EndCellType.End, TranslateDim(positionedToken));
        }

        private void TranslateComment(out string text,
                                      out CommentStorageType stype,
                                      PositionedToken positionedToken) {
            // Text is read before the storage code; both out parameters are always assigned.
            text = positionedToken.Get();
            stype = ToCommentStorageType(positionedToken.Get());
        }

        private static CommentStorageType ToCommentStorageType(string type) {
            // Only "i" and "s" map to a storage type; any other code, null included, gives
            // CommentStorageType.None instead of throwing.
            switch(type) {
            case "i" :
                return CommentStorageType.Ittai;
            case "s" :
                return CommentStorageType.Shuhen;
            default :
                return CommentStorageType.None;
            }
        }

        private GridPos TranslatePos(PositionedToken positionedToken) {
            // A position is x then y, two numbers in that order.
            var x = TranslateNumber(positionedToken);
            var y = TranslateNumber(positionedToken);
            return new GridPos(x, y);
        }

        private GridDim TranslateDim(PositionedToken positionedToken) {
            // A dimension is l then h, passed to GridDim in that order.
            var l = TranslateNumber(positionedToken);
            var h = TranslateNumber(positionedToken);
            return new GridDim(l, h);
        }

        private int TranslateNumber(PositionedToken positionedToken) {
            // Every numeric field in the stream goes through here, so how a non-numeric token is
            // handled depends on PositionedToken.GetAsInt.
            return positionedToken.GetAsInt();
        }
    }
}
