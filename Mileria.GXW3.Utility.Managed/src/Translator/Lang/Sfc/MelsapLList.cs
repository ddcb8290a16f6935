/*
 * Splits a single-line MELSAP-L action or transition text into tokens, and converts between those
 * tokens, instruction-list lines and text whose arguments are swapped for numbered placeholders.
 * LexicalAnalysis reads the characters with a small state machine. Delimiter runs, leading blank
 * runs and instructions go into a top-level list, while the blanks and arguments after an
 * instruction go into that instruction's AdditionalToken list. A second pass splits one-letter
 * instructions that are still joined to their operand, using the platform's MelsapLToP result, and
 * can then fix instruction case. ReplaceListCodeArgumentToLabel fills a static placeholder map
 * that ReplaceLabelToListCodeArgument later reads, so the two must run in that order. toListCode
 * turns a token list into instruction-list lines.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Sfc
{
    /// <summary>
    /// MELSAP-Lで書かれた文字列をリストにするクラス
    /// </summary>
    public sealed class MelsapLList
    {
        /// <summary>
        /// MELSAP-Lを解析したトークンの種類
        /// </summary>
        public enum  MelsapLTokenType
        {
            /// <summary>
            /// Type of a token before its first character is read; the analysis sets the real type
            /// at that first character, from the character's kind and the current state.
            /// </summary>
            None = 0,
            Blank,
            Delimiter,
            Insruction,
            Argument,
            ArrayElement,
        };

        /// <summary>
        /// MELSAP-L解析ステート
        /// </summary>
        private enum State : int
        {
            /// <summary>
            /// Waiting for an instruction, at the start of the text and again right after a
            /// delimiter token begins; the first ordinary character moves the machine to
            /// SearchInstruction.
            /// </summary>
            Initial = 0,
            /// <summary>
            /// The token being built is the instruction; when it closes it is stored in the
            /// top-level list.
            /// </summary>
            SearchInstruction,
            /// <summary>
            /// Set once an instruction closes; every later token up to the next delimiter, blanks
            /// included, is attached to that instruction's AdditionalToken list instead of the top
            /// level.
            /// </summary>
            SearchArgument,
        };

        /// <summary>
        /// MELSAP-Lを解析したトークン
        /// </summary>
        public struct stMelsapLToken
        {
            public MelsapLTokenType                 Type;
            /// <summary>
            /// Text exactly as collected, including quote marks and anything between brackets;
            /// toUpperLowerInstruction may change its case afterwards.
            /// </summary>
            public string                           String;
            /// <summary>
            /// Zero-based index of the token's first character in the analysed text; it is a
            /// ushort, so indexes past 65535 wrap around to 0.
            /// </summary>
            public ushort                           Position;
            /// <summary>
            /// Character count, filled in by AddToken when the token is stored, or set directly
            /// when LexicalAnalysisInsructionSplit splits a token; it is zero before that.
            /// </summary>
            public ushort                           Length;
            /// <summary>
            /// For an instruction, the blanks and arguments that follow it, in text order. Each new
            /// token gets its own empty list. Because this is a reference inside a struct, AddToken
            /// can append to it through a copy of the token.
            /// </summary>
            public IList<stMelsapLToken>            AdditionalToken;
        }

        /// <summary>
        /// MELSAP-L 特殊文字
        /// </summary>
        private static readonly char[]  m_delimiter = { ',', '&', '|', '(', ')' };

        /// <summary>
        /// MELSAP-L 空白文字
        /// </summary>
        private static readonly char[]  m_blank = { ' ', '　', '\t', '\r', '\n' };

        /// <summary>
        /// MELSAP-L アクションで使用可能な ニーモニックの先頭文字
        /// </summary>
        private static readonly char[]  m_actionInstruction = { 'o', 's', 'r', 'h' };

        /// <summary>
        /// MELSAP-L 条件式で使用可能な ニーモニックの先頭文字
        /// </summary>
        private static readonly char[]  m_transitionInstruction = { 'a', 'b', 'p', 'f' };

        /// <summary>
        /// MELSAP-L 特殊文字 文字列(strtxt命令用)
        /// </summary>
        private static readonly char[]  m_stringMark = { '\'', '\"' };

        /// <summary>
        /// 引数の置き換え文字と元の引数文字列の辞書 [置き換え文字＝引数]
        /// </summary>
        private static Dictionary<string, string>   m_dicReplaceArg = null;

        /// <summary>
        /// アクションのエラー判定対象命令
        /// actionでinvalid operation result errorになる物
        /// </summary>
        public HashSet<string> actionInvalidOperationList
        {
            // Built on first read into a static set, so every instance returns the same object. It
            // is a deny-list for actions, and HashSet<string> compares ordinally and
            // case-sensitively, so lookups only match text written exactly like these upper-case
            // entries or symbols.
            get
            {
                if (_actionInvalidOperationList == null)
                {
                    // A new entry must be written in the case that toUpperLowerInstruction
                    // produces for mnemonics, which is upper case, or it will never match.
                    _actionInvalidOperationList = new HashSet<string>();                    
                    _actionInvalidOperationList.Add("LD");
                    _actionInvalidOperationList.Add("LDI");
                    _actionInvalidOperationList.Add("AND");
                    _actionInvalidOperationList.Add("ANI");
                    _actionInvalidOperationList.Add("OR");
                    _actionInvalidOperationList.Add("ORI");
                    _actionInvalidOperationList.Add("LDP");
                    _actionInvalidOperationList.Add("LDF");
                    _actionInvalidOperationList.Add("ANDP");
                    _actionInvalidOperationList.Add("ANDF");
                    _actionInvalidOperationList.Add("ORP");
                    _actionInvalidOperationList.Add("ORF");
                    _actionInvalidOperationList.Add("LDPI");
                    _actionInvalidOperationList.Add("LDFI");
                    _actionInvalidOperationList.Add("ANDPI");
                    _actionInvalidOperationList.Add("ANDFI");
                    _actionInvalidOperationList.Add("ORPI");
                    _actionInvalidOperationList.Add("ORFI");
                    _actionInvalidOperationList.Add("ANB");
                    _actionInvalidOperationList.Add("ORB");
                    _actionInvalidOperationList.Add("MPS");
                    _actionInvalidOperationList.Add("MRD");
                    _actionInvalidOperationList.Add("MPP");
                    _actionInvalidOperationList.Add("INV");
                    _actionInvalidOperationList.Add("MEP");
                    _actionInvalidOperationList.Add("MEF");
                    _actionInvalidOperationList.Add("EGP");
                    _actionInvalidOperationList.Add("EGF");
                    _actionInvalidOperationList.Add("MC");
                    _actionInvalidOperationList.Add("MCR");
                    _actionInvalidOperationList.Add("FEND");
                    _actionInvalidOperationList.Add("END");
                    _actionInvalidOperationList.Add("QMSEND");
                    _actionInvalidOperationList.Add("QTSEND");
                    _actionInvalidOperationList.Add("NOP");
                    _actionInvalidOperationList.Add("PAGE");
                    _actionInvalidOperationList.Add("=");
                    _actionInvalidOperationList.Add("<>");
                    _actionInvalidOperationList.Add(">");
                    _actionInvalidOperationList.Add("<=");
                    _actionInvalidOperationList.Add("<");
                    _actionInvalidOperationList.Add(">=");
                    _actionInvalidOperationList.Add("=_U");
                    _actionInvalidOperationList.Add("<>_U");
                    _actionInvalidOperationList.Add(">_U");
                    _actionInvalidOperationList.Add("<=_U");
                    _actionInvalidOperationList.Add("<_U");
                    _actionInvalidOperationList.Add(">=_U");
                    _actionInvalidOperationList.Add("D=");
                    _actionInvalidOperationList.Add("D<>");
                    _actionInvalidOperationList.Add("D>");
                    _actionInvalidOperationList.Add("D<=");
                    _actionInvalidOperationList.Add("D<");
                    _actionInvalidOperationList.Add("D>=");
                    _actionInvalidOperationList.Add("D=_U");
                    _actionInvalidOperationList.Add("D<>_U");
                    _actionInvalidOperationList.Add("D>_U");
                    _actionInvalidOperationList.Add("D<=_U");
                    _actionInvalidOperationList.Add("D<_U");
                    _actionInvalidOperationList.Add("D>=_U");
                    _actionInvalidOperationList.Add("IBLKCMP=");
                    _actionInvalidOperationList.Add("IBLKCMP<>");
                    _actionInvalidOperationList.Add("IBLKCMP>");
                    _actionInvalidOperationList.Add("IBLKCMP<=");
                    _actionInvalidOperationList.Add("IBLKCMP<");
                    _actionInvalidOperationList.Add("IBLKCMP>=");
                    _actionInvalidOperationList.Add("IBLKCMP=P");
                    _actionInvalidOperationList.Add("IBLKCMP<>P");
                    _actionInvalidOperationList.Add("IBLKCMP>P");
                    _actionInvalidOperationList.Add("IBLKCMP<=P");
                    _actionInvalidOperationList.Add("IBLKCMP<P");
                    _actionInvalidOperationList.Add("IBLKCMP>=P");
                    _actionInvalidOperationList.Add("IBLKCMP=_U");
                    _actionInvalidOperationList.Add("IBLKCMP<>_U");
                    _actionInvalidOperationList.Add("IBLKCMP>_U");
                    _actionInvalidOperationList.Add("IBLKCMP<=_U");
                    _actionInvalidOperationList.Add("IBLKCMP<_U");
                    _actionInvalidOperationList.Add("IBLKCMP>=_U");
                    _actionInvalidOperationList.Add("IBLKCMP=P_U");
                    _actionInvalidOperationList.Add("IBLKCMP<>P_U");
                    _actionInvalidOperationList.Add("IBLKCMP>P_U");
                    _actionInvalidOperationList.Add("IBLKCMP<=P_U");
                    _actionInvalidOperationList.Add("IBLKCMP<P_U");
                    _actionInvalidOperationList.Add("IBLKCMP>=P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP=");
                    _actionInvalidOperationList.Add("IDBLKCMP<>");
                    _actionInvalidOperationList.Add("IDBLKCMP>");
                    _actionInvalidOperationList.Add("IDBLKCMP<=");
                    _actionInvalidOperationList.Add("IDBLKCMP<");
                    _actionInvalidOperationList.Add("IDBLKCMP>=");
                    _actionInvalidOperationList.Add("IDBLKCMP=P");
                    _actionInvalidOperationList.Add("IDBLKCMP<>P");
                    _actionInvalidOperationList.Add("IDBLKCMP>P");
                    _actionInvalidOperationList.Add("IDBLKCMP<=P");
                    _actionInvalidOperationList.Add("IDBLKCMP<P");
                    _actionInvalidOperationList.Add("IDBLKCMP>=P");
                    _actionInvalidOperationList.Add("IDBLKCMP=_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<>_U");
                    _actionInvalidOperationList.Add("IDBLKCMP>_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<=_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<_U");
                    _actionInvalidOperationList.Add("IDBLKCMP>=_U");
                    _actionInvalidOperationList.Add("IDBLKCMP=P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<>P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP>P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<=P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP<P_U");
                    _actionInvalidOperationList.Add("IDBLKCMP>=P_U");
                    _actionInvalidOperationList.Add("BLKLIMIT");
                    _actionInvalidOperationList.Add("BLKLIMITP");
                    _actionInvalidOperationList.Add("BLKLIMIT_U");
                    _actionInvalidOperationList.Add("BLKLIMITP_U");
                    _actionInvalidOperationList.Add("DBLKLIMIT");
                    _actionInvalidOperationList.Add("DBLKLIMITP");
                    _actionInvalidOperationList.Add("DBLKLIMIT_U");
                    _actionInvalidOperationList.Add("DBLKLIMITP_U");
                    _actionInvalidOperationList.Add("INT");
                    _actionInvalidOperationList.Add("INTP");
                    _actionInvalidOperationList.Add("DINT");
                    _actionInvalidOperationList.Add("DINTP");
                    _actionInvalidOperationList.Add("INTD");
                    _actionInvalidOperationList.Add("INTDP");
                    _actionInvalidOperationList.Add("DINTD");
                    _actionInvalidOperationList.Add("DINTDP");
                    _actionInvalidOperationList.Add("DBL");
                    _actionInvalidOperationList.Add("DBLP");
                    _actionInvalidOperationList.Add("WORD");
                    _actionInvalidOperationList.Add("WORDP");
                    _actionInvalidOperationList.Add("RBMOV");
                    _actionInvalidOperationList.Add("RBMOVP");
                    _actionInvalidOperationList.Add("CJ");
                    _actionInvalidOperationList.Add("SCJ");
                    _actionInvalidOperationList.Add("JMP");
                    _actionInvalidOperationList.Add("GOEND");
                    _actionInvalidOperationList.Add("RCJ");
                    _actionInvalidOperationList.Add("ACJ");
                    _actionInvalidOperationList.Add("IRET");
                    _actionInvalidOperationList.Add("BREAK");
                    _actionInvalidOperationList.Add("BREAKP");
                    _actionInvalidOperationList.Add("RET");
                    _actionInvalidOperationList.Add("RCALL");
                    _actionInvalidOperationList.Add("ACALL");
                    _actionInvalidOperationList.Add("IX");
                    _actionInvalidOperationList.Add("IXEND");
                    _actionInvalidOperationList.Add("IXDEV");
                    _actionInvalidOperationList.Add("IXSET");
                    _actionInvalidOperationList.Add("CHKST");
                    _actionInvalidOperationList.Add("CHK");
                    _actionInvalidOperationList.Add("CHKCIR");
                    _actionInvalidOperationList.Add("CHKEND");
                    _actionInvalidOperationList.Add("$=");
                    _actionInvalidOperationList.Add("$<>");
                    _actionInvalidOperationList.Add("$>");
                    _actionInvalidOperationList.Add("$<=");
                    _actionInvalidOperationList.Add("$<");
                    _actionInvalidOperationList.Add("$>=");
                    _actionInvalidOperationList.Add("$=_WS");
                    _actionInvalidOperationList.Add("$<>_WS");
                    _actionInvalidOperationList.Add("$>_WS");
                    _actionInvalidOperationList.Add("$<=_WS");
                    _actionInvalidOperationList.Add("$<_WS");
                    _actionInvalidOperationList.Add("$>=_WS");
                    _actionInvalidOperationList.Add("PR");
                    _actionInvalidOperationList.Add("PRC");
                    _actionInvalidOperationList.Add("E=");
                    _actionInvalidOperationList.Add("E<>");
                    _actionInvalidOperationList.Add("E>");
                    _actionInvalidOperationList.Add("E<=");
                    _actionInvalidOperationList.Add("E<");
                    _actionInvalidOperationList.Add("E>=");
                    _actionInvalidOperationList.Add("ED=");
                    _actionInvalidOperationList.Add("ED<>");
                    _actionInvalidOperationList.Add("ED>");
                    _actionInvalidOperationList.Add("ED<=");
                    _actionInvalidOperationList.Add("ED<");
                    _actionInvalidOperationList.Add("ED>=");
                    _actionInvalidOperationList.Add("FLT");
                    _actionInvalidOperationList.Add("FLTP");
                    _actionInvalidOperationList.Add("DFLT");
                    _actionInvalidOperationList.Add("DFLTP");
                    _actionInvalidOperationList.Add("EDCON");
                    _actionInvalidOperationList.Add("EDCONP");
                    _actionInvalidOperationList.Add("FLTD");
                    _actionInvalidOperationList.Add("FLTDP");
                    _actionInvalidOperationList.Add("DFLTD");
                    _actionInvalidOperationList.Add("DFLTDP");
                    _actionInvalidOperationList.Add("ECON");
                    _actionInvalidOperationList.Add("ECONP");
                    _actionInvalidOperationList.Add("SER=");
                    _actionInvalidOperationList.Add("SER<>");
                    _actionInvalidOperationList.Add("SER>");
                    _actionInvalidOperationList.Add("SER<=");
                    _actionInvalidOperationList.Add("SER<");
                    _actionInvalidOperationList.Add("SER>=");
                    _actionInvalidOperationList.Add("SER=P");
                    _actionInvalidOperationList.Add("SER<>P");
                    _actionInvalidOperationList.Add("SER>P");
                    _actionInvalidOperationList.Add("SER<=P");
                    _actionInvalidOperationList.Add("SER<P");
                    _actionInvalidOperationList.Add("SER>=P");
                    _actionInvalidOperationList.Add("SER=_U");
                    _actionInvalidOperationList.Add("SER<>_U");
                    _actionInvalidOperationList.Add("SER>_U");
                    _actionInvalidOperationList.Add("SER<=_U");
                    _actionInvalidOperationList.Add("SER<_U");
                    _actionInvalidOperationList.Add("SER>=_U");
                    _actionInvalidOperationList.Add("SER=P_U");
                    _actionInvalidOperationList.Add("SER<>P_U");
                    _actionInvalidOperationList.Add("SER>P_U");
                    _actionInvalidOperationList.Add("SER<=P_U");
                    _actionInvalidOperationList.Add("SER<P_U");
                    _actionInvalidOperationList.Add("SER>=P_U");
                    _actionInvalidOperationList.Add("SERL=");
                    _actionInvalidOperationList.Add("SERL<>");
                    _actionInvalidOperationList.Add("SERL>");
                    _actionInvalidOperationList.Add("SERL<=");
                    _actionInvalidOperationList.Add("SERL<");
                    _actionInvalidOperationList.Add("SERL>=");
                    _actionInvalidOperationList.Add("SERL=P");
                    _actionInvalidOperationList.Add("SERL<>P");
                    _actionInvalidOperationList.Add("SERL>P");
                    _actionInvalidOperationList.Add("SERL<=P");
                    _actionInvalidOperationList.Add("SERL<P");
                    _actionInvalidOperationList.Add("SERL>=P");
                    _actionInvalidOperationList.Add("SERL=_U");
                    _actionInvalidOperationList.Add("SERL<>_U");
                    _actionInvalidOperationList.Add("SERL>_U");
                    _actionInvalidOperationList.Add("SERL<=_U");
                    _actionInvalidOperationList.Add("SERL<_U");
                    _actionInvalidOperationList.Add("SERL>=_U");
                    _actionInvalidOperationList.Add("SERL=P_U");
                    _actionInvalidOperationList.Add("SERL<>P_U");
                    _actionInvalidOperationList.Add("SERL>P_U");
                    _actionInvalidOperationList.Add("SERL<=P_U");
                    _actionInvalidOperationList.Add("SERL<P_U");
                    _actionInvalidOperationList.Add("SERL>=P_U");
                    _actionInvalidOperationList.Add("DSER=");
                    _actionInvalidOperationList.Add("DSER<>");
                    _actionInvalidOperationList.Add("DSER>");
                    _actionInvalidOperationList.Add("DSER<=");
                    _actionInvalidOperationList.Add("DSER<");
                    _actionInvalidOperationList.Add("DSER>=");
                    _actionInvalidOperationList.Add("DSER=P");
                    _actionInvalidOperationList.Add("DSER<>P");
                    _actionInvalidOperationList.Add("DSER>P");
                    _actionInvalidOperationList.Add("DSER<=P");
                    _actionInvalidOperationList.Add("DSER<P");
                    _actionInvalidOperationList.Add("DSER>=P");
                    _actionInvalidOperationList.Add("DSER=_U");
                    _actionInvalidOperationList.Add("DSER<>_U");
                    _actionInvalidOperationList.Add("DSER>_U");
                    _actionInvalidOperationList.Add("DSER<=_U");
                    _actionInvalidOperationList.Add("DSER<_U");
                    _actionInvalidOperationList.Add("DSER>=_U");
                    _actionInvalidOperationList.Add("DSER=P_U");
                    _actionInvalidOperationList.Add("DSER<>P_U");
                    _actionInvalidOperationList.Add("DSER>P_U");
                    _actionInvalidOperationList.Add("DSER<=P_U");
                    _actionInvalidOperationList.Add("DSER<P_U");
                    _actionInvalidOperationList.Add("DSER>=P_U");
                    _actionInvalidOperationList.Add("DSERL=");
                    _actionInvalidOperationList.Add("DSERL<>");
                    _actionInvalidOperationList.Add("DSERL>");
                    _actionInvalidOperationList.Add("DSERL<=");
                    _actionInvalidOperationList.Add("DSERL<");
                    _actionInvalidOperationList.Add("DSERL>=");
                    _actionInvalidOperationList.Add("DSERL=P");
                    _actionInvalidOperationList.Add("DSERL<>P");
                    _actionInvalidOperationList.Add("DSERL>P");
                    _actionInvalidOperationList.Add("DSERL<=P");
                    _actionInvalidOperationList.Add("DSERL<P");
                    _actionInvalidOperationList.Add("DSERL>=P");
                    _actionInvalidOperationList.Add("DSERL=_U");
                    _actionInvalidOperationList.Add("DSERL<>_U");
                    _actionInvalidOperationList.Add("DSERL>_U");
                    _actionInvalidOperationList.Add("DSERL<=_U");
                    _actionInvalidOperationList.Add("DSERL<_U");
                    _actionInvalidOperationList.Add("DSERL>=_U");
                    _actionInvalidOperationList.Add("DSERL=P_U");
                    _actionInvalidOperationList.Add("DSERL<>P_U");
                    _actionInvalidOperationList.Add("DSERL>P_U");
                    _actionInvalidOperationList.Add("DSERL<=P_U");
                    _actionInvalidOperationList.Add("DSERL<P_U");
                    _actionInvalidOperationList.Add("DSERL>=P_U");
                    _actionInvalidOperationList.Add("DT=");
                    _actionInvalidOperationList.Add("DT<>");
                    _actionInvalidOperationList.Add("DT>");
                    _actionInvalidOperationList.Add("DT<=");
                    _actionInvalidOperationList.Add("DT<");
                    _actionInvalidOperationList.Add("DT>=");
                    _actionInvalidOperationList.Add("TM=");
                    _actionInvalidOperationList.Add("TM<>");
                    _actionInvalidOperationList.Add("TM>");
                    _actionInvalidOperationList.Add("TM<=");
                    _actionInvalidOperationList.Add("TM<");
                    _actionInvalidOperationList.Add("TM>=");
                    _actionInvalidOperationList.Add("CCOM");
                    _actionInvalidOperationList.Add("CCOMP");
                    _actionInvalidOperationList.Add("S.TO");
                    _actionInvalidOperationList.Add("SP.TO");
                    _actionInvalidOperationList.Add("UNIRD");
                    _actionInvalidOperationList.Add("UNIRDP");
                    _actionInvalidOperationList.Add("TRACE");
                    _actionInvalidOperationList.Add("TRACER");
                    _actionInvalidOperationList.Add("SP.FTPOPENB");
                    _actionInvalidOperationList.Add("SP.FTPQUITB");
                    _actionInvalidOperationList.Add("SP.FTPPUTB");
                    _actionInvalidOperationList.Add("SP.FTPGETB");
                    _actionInvalidOperationList.Add("PCHK");
                    _actionInvalidOperationList.Add("ANDPCHK");
                    _actionInvalidOperationList.Add("ORPCHK");
                    _actionInvalidOperationList.Add("SCHG");
                    _actionInvalidOperationList.Add("S.SFCSCOMR");
                    _actionInvalidOperationList.Add("SP.SFCSCOMR");
                    _actionInvalidOperationList.Add("S.SFCTCOMR");
                    _actionInvalidOperationList.Add("SP.SFCTCOMR");
                    _actionInvalidOperationList.Add("SP.CONTSW");
                    _actionInvalidOperationList.Add("S.SFCS");
                    _actionInvalidOperationList.Add("SP.SFCS");
                    _actionInvalidOperationList.Add("S.SVST");
                    _actionInvalidOperationList.Add("SP.SVST");
                    _actionInvalidOperationList.Add("S.CHGV");
                    _actionInvalidOperationList.Add("SP.CHGV");
                    _actionInvalidOperationList.Add("S.CHGT");
                    _actionInvalidOperationList.Add("SP.CHGT");
                    _actionInvalidOperationList.Add("S.CHGA");
                    _actionInvalidOperationList.Add("SP.CHGA");
                    _actionInvalidOperationList.Add("S.DDWR");
                    _actionInvalidOperationList.Add("SP.DDWR");
                    _actionInvalidOperationList.Add("S.DDRD");
                    _actionInvalidOperationList.Add("SP.DDRD");
                    _actionInvalidOperationList.Add("S.GINT");
                    _actionInvalidOperationList.Add("SP.GINT");
                    _actionInvalidOperationList.Add("KEY");
                    _actionInvalidOperationList.Add("PLOADP");
                    _actionInvalidOperationList.Add("PUNLOADP");
                    _actionInvalidOperationList.Add("PSWAPP");
                    _actionInvalidOperationList.Add("UMSG");
                    _actionInvalidOperationList.Add("S.UMREAD");
                    _actionInvalidOperationList.Add("S.UMREADP");
                    _actionInvalidOperationList.Add("S.UMWRITE");
                    _actionInvalidOperationList.Add("SP.UMWRITE");
                    _actionInvalidOperationList.Add("SP.UMSET");
                    _actionInvalidOperationList.Add("SP.PROKEY");
                    _actionInvalidOperationList.Add("SP.RDPKEY");
                    _actionInvalidOperationList.Add("MCLFBCALL");
                    _actionInvalidOperationList.Add("MCGFBCALL");
                    _actionInvalidOperationList.Add("MCFUNCALL");
                    _actionInvalidOperationList.Add("MCSTPUSH");
                    _actionInvalidOperationList.Add("MCSTPOP");
                    _actionInvalidOperationList.Add("IECDELETE");
                    _actionInvalidOperationList.Add("IECDIV_TIME_ED");
                    _actionInvalidOperationList.Add("IECEEXPT");
                    _actionInvalidOperationList.Add("IECEEXPT_D");
                    _actionInvalidOperationList.Add("IECEEXPT_E");
                    _actionInvalidOperationList.Add("IECEEXPT_ED");
                    _actionInvalidOperationList.Add("IECEDEXPT");
                    _actionInvalidOperationList.Add("IECEDEXPT_D");
                    _actionInvalidOperationList.Add("IECEDEXPT_E");
                    _actionInvalidOperationList.Add("IECEDEXPT_ED");
                    _actionInvalidOperationList.Add("IECLIMITATION_B");
                    _actionInvalidOperationList.Add("IECLIMITATION_E");
                    _actionInvalidOperationList.Add("IECLIMITATION_ED");
                    _actionInvalidOperationList.Add("IECLIMITATION_$");
                    _actionInvalidOperationList.Add("IECMUL_TIME_ED");
                    _actionInvalidOperationList.Add("IECEQ_ED");
                    _actionInvalidOperationList.Add("IECEQ_$");
                    _actionInvalidOperationList.Add("IECREAL_TO_STR");
                    _actionInvalidOperationList.Add("IECREPLACE");
                    _actionInvalidOperationList.Add("IECSEL_ED");
                    _actionInvalidOperationList.Add("IECSEL_$");
                }
                // Later reads skip the block above and return the set that is already filled.
                return _actionInvalidOperationList;
            }
        }
    
        /// <summary>
        /// トランジションのエラー判定対象命令
        /// 条件式に指定できない命令はinvalid operation result errorになる
        /// </summary>
        public HashSet<string> transitionValidOperationList
        {
            // Also filled lazily into a static set, but used as an allow-list: any instruction in
            // a transition that is not listed here rejects the text.
            get
            {
                if (_transitionValidOperationList == null)
                {
                    _transitionValidOperationList = new HashSet<string>();
                    // The one-letter contact instructions are stored lower-case, matching the
                    // lower case that toUpperLowerInstruction gives them in transition mode.
                    _transitionValidOperationList.Add("a");
                    _transitionValidOperationList.Add("b");
                    _transitionValidOperationList.Add("p");
                    _transitionValidOperationList.Add("f");
                    _transitionValidOperationList.Add("INV");
                    _transitionValidOperationList.Add("MEP");
                    _transitionValidOperationList.Add("MEF");
                    _transitionValidOperationList.Add("EGP");
                    _transitionValidOperationList.Add("EGF");
                    _transitionValidOperationList.Add("=");
                    _transitionValidOperationList.Add("<>");
                    _transitionValidOperationList.Add(">");
                    _transitionValidOperationList.Add("<=");
                    _transitionValidOperationList.Add("<");
                    _transitionValidOperationList.Add(">=");
                    _transitionValidOperationList.Add("=_U");
                    _transitionValidOperationList.Add("<>_U");
                    _transitionValidOperationList.Add(">_U");
                    _transitionValidOperationList.Add("<=_U");
                    _transitionValidOperationList.Add("<_U");
                    _transitionValidOperationList.Add(">=_U");
                    _transitionValidOperationList.Add("D=");
                    _transitionValidOperationList.Add("D<>");
                    _transitionValidOperationList.Add("D>");
                    _transitionValidOperationList.Add("D<=");
                    _transitionValidOperationList.Add("D<");
                    _transitionValidOperationList.Add("D>=");
                    _transitionValidOperationList.Add("D=_U");
                    _transitionValidOperationList.Add("D<>_U");
                    _transitionValidOperationList.Add("D>_U");
                    _transitionValidOperationList.Add("D<=_U");
                    _transitionValidOperationList.Add("D<_U");
                    _transitionValidOperationList.Add("D>=_U");
                    _transitionValidOperationList.Add("E=");
                    _transitionValidOperationList.Add("E<>");
                    _transitionValidOperationList.Add("E>");
                    _transitionValidOperationList.Add("E<=");
                    _transitionValidOperationList.Add("E<");
                    _transitionValidOperationList.Add("E>=");
                    _transitionValidOperationList.Add("ED=");
                    _transitionValidOperationList.Add("ED<>");
                    _transitionValidOperationList.Add("ED>");
                    _transitionValidOperationList.Add("ED<=");
                    _transitionValidOperationList.Add("ED<");
                    _transitionValidOperationList.Add("ED>=");
                    _transitionValidOperationList.Add("$=");
                    _transitionValidOperationList.Add("$<>");
                    _transitionValidOperationList.Add("$>");
                    _transitionValidOperationList.Add("$<=");
                    _transitionValidOperationList.Add("$<");
                    _transitionValidOperationList.Add("$>=");
                    _transitionValidOperationList.Add("TRAN");
                }
                return _transitionValidOperationList;
            }
        }

        /// <summary>
        /// アクションで不正な論理演算のリスト
        /// </summary>
        private static HashSet<string> _actionInvalidOperationList = null;

        /// <summary>
        /// 遷移条件で正当な論理演算のリスト
        /// </summary>
        private static HashSet<string> _transitionValidOperationList = null;

        /// <summary>
        /// MELSAP-L 命令をMELSAP-L解析
        /// </summary>
        /// <param name="szMelsapL">MELSAP-L 命令</param>
        /// <param name="bUpperLowerInstruction">ニーモニックの大文字小文字を修正するか</param>
        /// <param name="bIsAction">アクション(CPU上は遷移条件と一緒)</param>
        /// <param name="lplistMelsapLList">解析結果リスト</param>
        /// <param name="lpwErrorOffset">エラー位置</param>
        /// <param name="lpwErrorLength">エラー桁数</param>
        /// <returns>解析成否</returns>
        public static bool LexicalAnalysis(
              string szMelsapL,
              bool bUpperLowerInstruction,
              bool bIsAction,
              out IList<stMelsapLToken> lplistMelsapLList,
              ref ushort lpwErrorOffset,
              ref ushort lpwErrorLength)
        {
            // Runs the full analysis with instruction checking on. bIsAction selects the letters
            // allowed to begin a non-mnemonic instruction: o, s, r and h for actions, a, b, p and
            // f for transitions.
            return LexicalAnalysis(szMelsapL, bUpperLowerInstruction, bIsAction, false, out lplistMelsapLList, ref lpwErrorOffset, ref lpwErrorLength);
        }

        /// <summary>
        /// 誤り訂正を実施しないリスト用語句解析
        /// </summary>
        /// <param name="szListCode">リスト用文字列</param>
        /// <param name="lplistMelsapLList"></param>
        /// <param name="lpwErrorOffset"></param>
        /// <param name="lpwErrorLength"></param>
        /// <returns>解析成否</returns>
        public static bool LexicalAnalysisForListCode(string szListCode, out IList<stMelsapLToken> lplistMelsapLList, ref ushort lpwErrorOffset, ref ushort lpwErrorLength)
        {
            // List-code mode applies no letter set, so any word is accepted as an instruction,
            // nothing is split off and case stays as written. bIsAction is passed as true but has
            // no effect once the list flag clears the set.
            return LexicalAnalysis(szListCode, false, true, true, out lplistMelsapLList, ref lpwErrorOffset, ref lpwErrorLength);
        }

        /// <summary>
        /// MELSAP-L 命令をMELSAP-L解析
        /// </summary>
        /// <param name="szMelsapL">MELSAP-L 命令</param>
        /// <param name="bUpperLowerInstruction">ニーモニックの大文字小文字を修正するか</param>
        /// <param name="bIsAction">アクション(CPU上は遷移条件と一緒)</param>
        /// <param name="bListIsChangeILCode">リスト用文字列の解析か(命令を限定しない)</param>
        /// <param name="lplistMelsapLList">解析結果リスト</param>
        /// <param name="lpwErrorOffset">エラー位置</param>
        /// <param name="lpwErrorLength">エラー桁数</param>
        /// <returns>解析成否</returns>
        private static bool LexicalAnalysis(
              string szMelsapL,
              bool bUpperLowerInstruction,
              bool bIsAction,
              bool bListIsChangeILCode,
              out IList<stMelsapLToken> lplistMelsapLList,
              ref ushort lpwErrorOffset,
              ref ushort lpwErrorLength)
        {
            // The outputs are reset before any return. On failure the out list stays this empty
            // list, and the tokens gathered so far in the temporary list are discarded.
            lplistMelsapLList = new List<stMelsapLToken>();
            IList<stMelsapLToken>   listTmpLexicalAnalysisList = new List<stMelsapLToken>();
            State       eState = State.Initial;
            lpwErrorOffset = 0;
            lpwErrorLength = 0;

            // Null or empty text counts as a successful analysis with no tokens.
            if (string.IsNullOrEmpty(szMelsapL))
            {
                return true;
            }
            else
            {
                // The text must be a single line. The first line feed fails the analysis before
                // any tokenising, with its index as the error offset and length 1; for example, 'a
                // X0\nb X1' reports offset 4.
                int pos = szMelsapL.IndexOf('\n');
                if (pos != -1)
                {
                    lpwErrorOffset = (ushort)pos;
                    lpwErrorLength = 1;
                    return false;
                }
            }

            using (var szMelsapLIter = szMelsapL.GetEnumerator())
            {
                // Letters allowed as the first character of a non-mnemonic instruction. Null turns
                // off both the first-letter check in the character pass and the later split step.
                char[]  szInstruction = null;
                if (bListIsChangeILCode)
                {
                    szInstruction = null;   // リスト用は命令を限定しない
                }
                else if (bIsAction)
                {
                    szInstruction =  m_actionInstruction;
                }
                else
                {
                    szInstruction = m_transitionInstruction;
                }

                // Token under construction; when a boundary is found it is stored by AddToken and
                // replaced by a fresh one.
                stMelsapLToken stToken = new stMelsapLToken()
                {
                    Type = MelsapLTokenType.None,
                    String = string.Empty,
                    Position = 0,
                    Length = 0,
                    AdditionalToken = new List<stMelsapLToken>()
                };
                // Index of the current character. It becomes Position when a token starts and is
                // used as the error offset for a quote at the start of an instruction.
                ushort  wIndex = 0;
                // These flags describe the previous character; they are compared with the current
                // character's kind to find token boundaries.
                bool    bTokenPrevDelimiter = false;
                bool    bTokenPrevBlank = false;
                bool    bTokenPrevStringMark = false;
                // True between '[' and ']'. While it is set, delimiters and blanks are read as
                // ordinary characters, so an index such as D0[1, 2] stays inside one token.
                bool    bTokenPrevArray = false;
                // Holds the quote character that opened a quoted string, and '\0' when no string
                // is open.
                char    cArrayMarkStart = '\0';
                szMelsapLIter.Reset();

                // Becomes true once the enumerator is exhausted. The loop then makes one last pass
                // with no character, so the final token can be closed and stored.
                bool    bNotMove = false;

                #region BLWのテキストをリストにする処理
                while (bNotMove == false)
                {
                    bNotMove = !szMelsapLIter.MoveNext();
                    // 文字列が閉じられないまま終端に達した場合はエラーとする
                    if (bNotMove && cArrayMarkStart != '\0')
                    {
                        // Reaching the end with a string still open fails the analysis, reporting
                        // the unfinished token's start and the length collected so far.
                        lpwErrorOffset = stToken.Position;
                        lpwErrorLength = (ushort)stToken.String.Length;
                        return false;
                    }

                    // On the final pass no character is read, so all three kind flags stay false
                    // and cMelsapLChar stays '\0'.
                    char    cMelsapLChar = default(char);
                    bool    bMelsapLCharDelimiter = false;
                    bool    bMelsapLCharBlank = false;
                    bool    bMelsapLCharStringMark = false;

                    if (!bNotMove)
                    {
                        cMelsapLChar = szMelsapLIter.Current;
                        if (bTokenPrevArray == false)
                        {
                            // Inside brackets the delimiter and blank checks are skipped, but
                            // quote marks are still recognised below.
                            bMelsapLCharDelimiter = m_delimiter.Any(p => p == cMelsapLChar);
                            bMelsapLCharBlank = m_blank.Any(p => p == cMelsapLChar);
                        }
                        bMelsapLCharStringMark = m_stringMark.Any(p => p == cMelsapLChar);

                        // Bracket tracking is skipped for a character that directly follows a
                        // quote mark.
                        if (bTokenPrevStringMark == false)
                        {
                            // 配列要素終了
                            if (bTokenPrevArray)
                            {
                                if (cMelsapLChar.Equals(']'))
                                {
                                    bTokenPrevArray = false;
                                }
                            }
                            else
                            {
                                // 配列要素開始
                                bTokenPrevArray = cMelsapLChar.Equals('[');
                            }
                        }

                        // '"'で囲まれていた場合は通常制御文字判定チェックを行わない
                        if (cArrayMarkStart != '\0')
                        {
                            // Inside a quoted string, a quote mark that follows an odd number of
                            // '$' characters counts as escaped and loses its string-mark status,
                            // so the string stays open. For example, token text 'ab$ followed by a
                            // quote counts one '$', which is odd, so the string continues; after
                            // 'ab$$ the count is two and the quote closes the string.
                            if (bMelsapLCharStringMark && string.IsNullOrEmpty(stToken.String) == false)
                            {
                                // 前の文字列検索で文字列終了判定にした場合の再判定処理
                                uint    unLCount = 0;
                                // Counts only the unbroken run of '$' at the end of the text
                                // collected so far; the first other character stops the count.
                                foreach (var rItem in stToken.String.Reverse())
                                {
                                    if ('$' != rItem)
                                    {
                                        break;
                                    }

                                    ++unLCount;
                                }
                                if (1 == unLCount % 2
                                    )       // 個数が奇数であること
                                {
                                    bMelsapLCharStringMark = false;
                                }
                            }
                        }
                    }
                    // Boundaries are only looked for outside quoted strings. A pending delimiter
                    // or blank run is stored once a character of another kind arrives, or at the
                    // end, so ',(' or several blanks become one token. AddToken uses the current
                    // state: a blank run after an instruction is attached to it, while one at the
                    // start or after a delimiter goes to the top level.
                    if (cArrayMarkStart == '\0')
                    {
                        // 前回が特殊文字 or 空白文字 ないしは 今回が空白で前回が特殊文字 or 今回が終端の場合 
                        // ←文字列の終端 または 文字列の切り替わり時
                        if (bTokenPrevDelimiter && !bMelsapLCharDelimiter ||
                            bTokenPrevBlank && !bMelsapLCharBlank ||
                          (bTokenPrevDelimiter || bTokenPrevBlank) && true == bNotMove)
                        {
                            // トークンを追加する
                            AddToken(eState, ref stToken, ref listTmpLexicalAnalysisList);

                            // 次用に初期化
                            stToken = new stMelsapLToken()
                            {
                                Type = MelsapLTokenType.None,
                                String = string.Empty,
                                Position = 0,
                                Length = 0,
                                AdditionalToken = new List<stMelsapLToken>()
                            };
                        }
                    }

                    // 最初は命令を検索する
                    if (eState == State.Initial &&              // 初期状態であること
                        bMelsapLCharDelimiter == false &&   // 特殊文字では無いこと
                        bMelsapLCharBlank == false &&       // 空文字では無いこと
                        cArrayMarkStart == '\0')            // '"'の間では無いこと
                    {
                        // A quote mark cannot begin an instruction; the analysis fails at that
                        // character with length 1.
                        if (bMelsapLCharStringMark == false)
                        {
                            eState = State.SearchInstruction;
                        }
                        else
                        {
                            // 命令の先頭文字が"であればエラー
                            lpwErrorOffset = wIndex;
                            lpwErrorLength = 1;
                            return false;
                        }
                    }

                    // 命令か引数を切り出す
                    if (eState == State.SearchInstruction ||    // 命令を探す状態であること
                        eState == State.SearchArgument)         // 引数を探す状態であること
                    {
                        // 特殊文字 or 空白の場合 or 終端
                        if (bMelsapLCharDelimiter ||
                            bMelsapLCharBlank ||
                            true == bNotMove)
                        {
                            // A word ends at the first delimiter or blank after it, or at the end
                            // of the text. It is closed here before the boundary character starts
                            // the next token, so the word is stored with the state it was read in.
                            if (cArrayMarkStart == '\0')            // '"'の間では無いこと
                            {
                                // 今回が特殊文字で前回が特殊文字以外 or 今回が空白で前回が空白以外 ないしは 前回が通常文字で今回が終端
                                if (!bTokenPrevDelimiter && bMelsapLCharDelimiter ||
                                    !bTokenPrevBlank && bMelsapLCharBlank ||
                                  (!bTokenPrevDelimiter && !bTokenPrevBlank) && true == bNotMove)
                                {
                                    // 次が命令文の場合
                                    if (eState == State.SearchInstruction)
                                    {
                                        //////////////////////////////////////////////
                                        // 命令文の後に直接、引数を指定されている文に対応
                                        char cFirstChar = stToken.String.ToLower(GXW3CultureInfo.CurrentCulture)[0];

                                        // A word that is not a mnemonic must begin with an allowed
                                        // letter, or the analysis fails at the word's start with
                                        // length 1. If the word is longer, its first letter
                                        // becomes the instruction and the rest its first argument;
                                        // in action mode, 'sM0' at Position 3 gives 's' and
                                        // argument 'M0' at Position 4. Mnemonics, and list-code
                                        // mode, skip this.
                                        if (!isMnemonic(stToken.String) && szInstruction != null)
                                        {
                                            if (szInstruction.Any(p => p == cFirstChar))
                                            {
                                                // 先頭の1文字だけで足りる場合(2文字以上である場合)
                                                if (1 < stToken.String.Length)
                                                {
                                                    string additionalArg = stToken.String.Substring(1);
                                                    ushort posArguemnt = stToken.Position;
                                                    posArguemnt++;
                                                    // Remove(1) keeps only the first character as the
                                                    // instruction text.
                                                    stToken.String = stToken.String.Remove(1);

                                                    // 命令文を一旦トークンに登録する
                                                    AddToken(eState, ref stToken, ref listTmpLexicalAnalysisList);

                                                    // 追加の引数トークンを作成して検索ステートに変更する
                                                    stToken = new stMelsapLToken()
                                                    {
                                                        Type = MelsapLTokenType.Argument,
                                                        String = additionalArg,
                                                        Position = posArguemnt,
                                                        Length = 0,
                                                        AdditionalToken = new List<stMelsapLToken>()
                                                    };

                                                    // With the state now SearchArgument, the AddToken
                                                    // call below attaches the remainder to the
                                                    // instruction just stored.
                                                    eState = State.SearchArgument;
                                                }
                                            }
                                            else
                                            {
                                                // 命令が見つからない時はエラーとして返す
                                                lpwErrorOffset = stToken.Position;
                                                lpwErrorLength = 1;
                                                return false;
                                            }
                                        }
                                    }

                                    //////////////////////////////////////////////
                                    AddToken(eState, ref stToken, ref listTmpLexicalAnalysisList);

                                    // 初期化する
                                    stToken = new stMelsapLToken()
                                    {
                                        Type = MelsapLTokenType.None,
                                        String = string.Empty,
                                        Position = 0,
                                        Length = 0,
                                        AdditionalToken = new List<stMelsapLToken>()
                                    };

                                    // 引数の検索状態にする
                                    eState = State.SearchArgument;
                                }
                            }
                        }
                    }

                    // The final pass only closes tokens; there is no character to append.
                    if (bNotMove)
                    {
                        break;
                    }

                    // トークン開始
                    if (string.IsNullOrEmpty(stToken.String))
                    {
                        // The first character fixes where the token starts and what type it is.
                        stToken.Position = wIndex;

                        if (bMelsapLCharDelimiter)
                        {
                            stToken.Type = MelsapLTokenType.Delimiter;
                            // Going back to Initial makes the word after a delimiter a new
                            // instruction; in the transition 'a X0&b X1', 'b' starts a second
                            // instruction instead of becoming an argument of 'a'.
                            eState = State.Initial;
                        }
                        else if (bMelsapLCharBlank)
                        {
                            stToken.Type = MelsapLTokenType.Blank;
                        }
                        else if (eState == State.SearchInstruction)
                        {
                            stToken.Type = MelsapLTokenType.Insruction;
                        }
                        else if (eState == State.SearchArgument)
                        {
                            stToken.Type = MelsapLTokenType.Argument;
                        }
                    }

                    // トークン文字列追加
                    stToken.String += cMelsapLChar.ToString();

                    // Outside a string, a quote mark opens one. Inside, any quote mark, single or
                    // double, closes it unless the '$' check above marked it as escaped. The quote
                    // characters stay in the token text.
                    if (cArrayMarkStart == '\0')
                    {
                        // 文字列開始
                        if (bMelsapLCharStringMark)
                        {
                            cArrayMarkStart = cMelsapLChar;
                        }
                    }
                    else if (cArrayMarkStart != '\0')
                    {
                        // 文字列終了
                        if (bMelsapLCharStringMark)
                        {
                            cArrayMarkStart = '\0';
                        }
                    }

                    // Keep this character's kind for the boundary tests on the next pass.
                    bTokenPrevDelimiter = bMelsapLCharDelimiter;
                    bTokenPrevBlank = bMelsapLCharBlank;
                    bTokenPrevStringMark = bMelsapLCharStringMark;

                    // ushort counter, so positions wrap to 0 after 65535 characters.
                    ++wIndex;
                }
                #endregion

                // Second pass over the finished list: tries instruction words that begin with an
                // allowed letter as whole instructions, and splits those the platform rejects.
                LexicalAnalysisInsructionSplit(szInstruction, ref listTmpLexicalAnalysisList);

                // Case is fixed after the split, so a split-off letter is lower-cased as well.
                if (bUpperLowerInstruction)
                {
                    toUpperLowerInstruction(szInstruction, ref listTmpLexicalAnalysisList);
                }
            }

            // Only a finished analysis replaces the empty out list.
            lplistMelsapLList = listTmpLexicalAnalysisList;

            return true;
        }

        /// <summary>
        /// 命令ラベルリストの命令と引数を命令ラベルリストと'引数のペアのリストに変換
        /// </summary>
        /// <param name="listCodes">命令と引数を切り出した命令ラベルリスト</param>
        /// <returns>引数を'引数で切り出すように置換した命令ラベルリスト</returns>
        public List<string> ReplaceListCodeArgumentToLabel(List<string> listCodes, bool bAction)
        {
            // Placeholder numbers run across all lines of one call, so every key added to the map
            // during a call is distinct.
            int i = 0;

            // The map is static: all instances share it, each call clears what the previous call
            // stored, and ReplaceLabelToListCodeArgument reads what the latest call left.
            if (m_dicReplaceArg == null)
            {
                m_dicReplaceArg = new Dictionary<string, string>();
            }

            m_dicReplaceArg.Clear();

            List<string>   lstResult = new List<string>();
            foreach (string strCode in listCodes)
            {
                ushort  outErrorOffset = 0;
                ushort  outErrorLength = 0;
                IList<stMelsapLToken>   lstTokens = new List<stMelsapLToken>();
                // Each line is read in list-code mode, so any word counts as an instruction and
                // nothing is split. If a line fails, the lines converted so far are returned and
                // the rest are dropped; the map keeps the placeholders already added.
                if (LexicalAnalysisForListCode(strCode, out lstTokens, ref outErrorOffset, ref outErrorLength) == false)
                {
                    return lstResult;
                }

                string  strReplace = string.Empty;
                foreach (stMelsapLToken stToken in lstTokens)
                {
                    // Top-level tokens (instructions, delimiters and leading blanks) are copied as
                    // written.
                    strReplace += stToken.String;

                    if (stToken.AdditionalToken != null)
                    {
                        foreach (stMelsapLToken stArgToken in stToken.AdditionalToken)
                        {
                            // Each argument becomes a quote mark and a numbered placeholder, while
                            // the blanks between arguments are copied. For example, 'LD X0'
                            // becomes LD 'MELSAP-L_ARGUMENT_0, and the map gets
                            // MELSAP-L_ARGUMENT_0 mapped to X0.
                            if (stArgToken.Type == MelsapLTokenType.Argument)
                            {
                                strReplace += "\'";
                                // 引数の文字列の代わりに、"MELSAP-L_ARGUMENT_"+インデックスの置き換え文字を設定する
                                string  strReplaceArgToken = "MELSAP-L_ARGUMENT_" + i.ToString();
                                strReplace += strReplaceArgToken;
                                m_dicReplaceArg.Add(strReplaceArgToken, stArgToken.String);
                                ++i;
                            }
                            else
                            {
                                strReplace += stArgToken.String;
                            }
                        }
                    }
                }

                // Lines that produce no text, such as empty input lines, are left out, so the
                // result can be shorter than the input.
                if (strReplace.Length > 0)
                {
                    lstResult.Add(strReplace);
                }
            }

            return lstResult;
        }

        /// <summary>
        /// 置き換え文字で記述されたMELSAP-Lの文字列を元の引数に戻して返す
        /// </summary>
        /// <param name="szInstruction"></param>
        /// <param name="bAction"></param>
        /// <returns></returns>
        public string ReplaceLabelToListCodeArgument(string szInstruction, bool bAction)
        {
            // Empty text, or text that is only the marker '????????' apart from surrounding white
            // space, returns an empty string. Every failure below returns the marker instead of a
            // partial result.
            if (szInstruction.Length > 0 && szInstruction.Trim().Equals("????????") == false)
            {
                // Removes every single quote, including the ones placed before each placeholder,
                // so each placeholder is read as a plain argument; single quotes inside quoted
                // strings are removed as well.
                szInstruction = szInstruction.Replace("\'", "");

                ushort outErrorOffset = 0;
                ushort outErrorLength = 0;
                IList<stMelsapLToken> lplistMelsapLList = new List<stMelsapLToken>();
                // Case fixing is on, so before the case-sensitive set lookups below, mnemonics are
                // upper-case and the one-letter instructions of the chosen mode are lower-case.
                if (LexicalAnalysis(szInstruction, true, bAction, out lplistMelsapLList, ref outErrorOffset, ref outErrorLength) == false)
                {
                    return "????????";
                }

                // Actions use the deny-list: any top-level instruction found in
                // actionInvalidOperationList rejects the whole text.
                if (bAction)
                {
                    foreach (var token in lplistMelsapLList)
                    {
                        if (token.Type == MelsapLTokenType.Insruction)
                        {
                            if (actionInvalidOperationList.Contains(token.String))
                            {
                                return "????????";
                            }
                        }
                    }
                }
                else
                {
                    // Transitions use the allow-list: any top-level instruction missing from
                    // transitionValidOperationList rejects the whole text.
                    foreach (var token in lplistMelsapLList)
                    {
                        if (token.Type == MelsapLTokenType.Insruction)
                        {
                            if (!transitionValidOperationList.Contains(token.String))
                            {
                                return "????????";
                            }
                        }
                    }
                }

                // Rebuilds the text token by token. Each argument must be a placeholder in the
                // static map, which stays null until ReplaceListCodeArgumentToLabel has run once.
                string  szResult = string.Empty;
                foreach (stMelsapLToken stToken in lplistMelsapLList)
                {
                    szResult += stToken.String;

                    if (stToken.AdditionalToken != null)
                    {
                        foreach (stMelsapLToken stArgToken in stToken.AdditionalToken)
                        {
                            if (stArgToken.Type == MelsapLTokenType.Argument)
                            {
                                string  szReplace = "";
                                // An argument MELSAP-L_ARGUMENT_0 whose map entry is X0 is written
                                // back as X0; an argument that is not a key, such as a plain X1,
                                // gives the marker.
                                if (m_dicReplaceArg.TryGetValue(stArgToken.String, out szReplace))
                                {
                                    szResult += szReplace;
                                }
                                else
                                {
                                    return "????????";
                                }
                            }
                            else
                            {
                                // Blanks stored in AdditionalToken are copied unchanged, so
                                // spacing between arguments is kept.
                                szResult += stArgToken.String;
                            }
                        }
                    }
                }

                return szResult;
            }

            // Reached only for empty text or the marker.
            return "";
        }

        /// <summary>
        /// MELSAP-Lの命令と引数の切り出し
        /// </summary>
        /// <param name="instruction"></param>
        /// <param name="listMelsapLList"></param>
        private static void LexicalAnalysisInsructionSplit(char[] instruction, ref IList<stMelsapLToken> listMelsapLList)
        {
            // Does nothing when there is no letter set (list-code mode) or when the platform
            // returns no ES sub-function proxy; the tokens then stay as the character pass left
            // them.
            if (instruction != null)
            {
                using (PlatformProviderProxy providerProxy = new PlatformProviderProxy())
                {
                    IESSubFunctionProxy esSubFunctionProxy = providerProxy.GetCurrentESSubFunction();

                    if (esSubFunctionProxy != null)
                    {
                        // An index loop is used because each item is a struct copy that must be
                        // written back into the list after it changes.
                        for (int i = 0; i < listMelsapLList.Count; i++)
                        {
                            var stItem = listMelsapLList[i];
                            // 命令の場合
                            if (stItem.Type == MelsapLTokenType.Insruction)
                            {
                                // 命令の文字列
                                if (!string.IsNullOrEmpty(stItem.String))
                                {
                                    // 命令の文字列が2文字以上
                                    if (1 < stItem.String.Length)
                                    {
                                        // Only instruction words longer than one letter whose
                                        // first letter is an allowed one-letter instruction are
                                        // candidates.
                                        char cFirstChar = stItem.String.ToLower(GXW3CultureInfo.CurrentCulture)[0];
                                        // 1文字命令として有効か
                                        if (instruction.Any(p => p == cFirstChar))
                                        {
                                            int retMelsapL = 0;
                                            // The candidate is tried as a whole instruction:
                                            // upper-cased, with " 'arg" added for each non-empty
                                            // argument so the operand count matches. For example,
                                            // 'set' with one argument is tried as SET 'arg.
                                            string  melsapL = stItem.String.ToUpper(GXW3CultureInfo.CurrentCulture);
                                            // 追加の引数があれば足してみる
                                            if (stItem.AdditionalToken != null)
                                            {
                                                foreach (var stAddItem in stItem.AdditionalToken)
                                                {
                                                    if (stAddItem.Type == MelsapLTokenType.Argument)
                                                    {
                                                        if (!string.IsNullOrEmpty(stAddItem.String))
                                                        {
                                                            melsapL += " \'arg";
                                                        }
                                                    }
                                                }
                                            }
                                            // MELSAP-L解析できた？
                                            int iSize = 0;
                                            // Only the return value of MelsapLToP is used; the
                                            // size, data and error outputs are discarded.
                                            byte[] data = null;
                                            ushort offsetX = 1;
                                            ushort outErrorOffset = 0;
                                            ushort outErrorLength = 0;
                                            retMelsapL = esSubFunctionProxy.MelsapLToP(melsapL, ref iSize, ref data, offsetX, ref outErrorOffset, ref outErrorLength);
                                            // A non-zero result is treated as a rejection of the
                                            // whole word, which is then split. 'oY10' at Position
                                            // 2 becomes 'o' with Length 1, and a new argument
                                            // 'Y10' with Position 3 and Length 3.
                                            if (retMelsapL != 0)
                                            {
                                                var szInstruction = stItem.String;
                                                stItem.String = szInstruction.Substring(0, 1);
                                                stItem.Length = 1;
                                                var stArgument = new stMelsapLToken()
                                                {
                                                    Type = MelsapLTokenType.Argument,
                                                    String = szInstruction.Substring(1),
                                                    Position = (ushort)(stItem.Position + 1),
                                                    Length = (ushort)(szInstruction.Length - 1),
                                                    AdditionalToken = new List<stMelsapLToken>()
                                                };

                                                if (stItem.AdditionalToken == null)
                                                {
                                                    stItem.AdditionalToken = new List<stMelsapLToken>();
                                                }

                                                // Index 0 puts the split-off operand before any
                                                // arguments that followed the word after a blank.
                                                stItem.AdditionalToken.Insert(0, stArgument);

                                                // Writing back is needed because stItem is a copy;
                                                // without it the String and Length changes are lost,
                                                // and so is a newly created AdditionalToken list.
                                                listMelsapLList[i] = stItem;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MELSAP-Lの命令の先頭文字を入力文字モードに従って大文字ないし小文字にする
        /// </summary>
        /// <param name="instruction"></param>
        /// <param name="listMelsapLList"></param>
        private static void toUpperLowerInstruction(char[] instruction, ref IList<stMelsapLToken> listMelsapLList)
        {
            // Only top-level instruction tokens change; arguments in AdditionalToken keep the case
            // they were written in.
            for (int i = 0; i < listMelsapLList.Count; i++)
            {
                var stItem = listMelsapLList[i];
                // 命令の場合
                if (stItem.Type == MelsapLTokenType.Insruction)
                {
                    // Null and empty texts are skipped.
                    if (stItem.String != null && 0 < stItem.String.Length)
                    {
                        // ニーモニック
                        if (isMnemonic(stItem.String))
                        {
                            // そのまま大文字化
                            stItem.String = stItem.String.ToUpper(GXW3CultureInfo.CurrentCulture);
                            // Written back because the list holds struct copies.
                            listMelsapLList[i] = stItem;
                        }
                        else if (1 == stItem.String.Length)      // 1文字命令
                        {
                            // 1文字命令は含まれている文字の大文字小文字しか受け付けない
                            char cFirstChar = stItem.String.ToLower(GXW3CultureInfo.CurrentCulture)[0];

                            // Without a letter set, one-letter instructions keep their case. A
                            // non-mnemonic 'P' becomes 'p' in transition mode; in action mode 'P'
                            // is not an allowed letter and stays 'P'. Non-mnemonic words longer
                            // than one letter are never changed.
                            if (instruction != null)
                            {
                                if (instruction.Any(p => p == cFirstChar))
                                {
                                    stItem.String = stItem.String.ToLower(GXW3CultureInfo.CurrentCulture);
                                    listMelsapLList[i] = stItem;
                                }
                            }
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// ニーモニックか
        /// </summary>
        /// <param name="szTokenString"></param>
        /// <returns></returns>
        private static bool isMnemonic(string szTokenString)
        {
            // Used by the character pass to decide whether a word needs the first-letter check,
            // and by toUpperLowerInstruction to decide whether to upper-case it. Null is not a
            // mnemonic.
            bool    bIsMnemonic = false;
            if (szTokenString != null)
            {
                // 変換後のコマンド名と入力文字列を大文字で比較し、同じ場合はニーモニックとして登録されているかを調べる
                string  szMelsapLString = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.UserStringToCircuitElementTranslator.ConvCommandName(szTokenString);
                // Both sides are upper-cased with the application culture before comparing, and
                // the table lookup receives the upper-cased form.
                string szResult = szMelsapLString.ToUpper(GXW3CultureInfo.CurrentCulture);
                if (szResult == szTokenString.ToUpper(GXW3CultureInfo.CurrentCulture))
                {
                    bIsMnemonic = Mnemonic.IsExistMnemonic(szResult);
                }
                else
                {
                    // コマンド名に変換された文字列の場合はニーモニックとする
                    bIsMnemonic = true;
                }
            }

            return bIsMnemonic;
        }

        /// <summary>
        /// MELSAP-Lトークン追加処理
        /// </summary>
        /// <param name="state">解析ステートを指定</param>
        /// <param name="stToken">MELSAP-L解析トークン</param>
        /// <param name="listMelsapLList">MELSAP-L解析トークンを格納したリスト</param>
        private static void AddToken(
            State state,
            ref stMelsapLToken stToken,
            ref IList<stMelsapLToken> listMelsapLList
        )
        {
            // Empty tokens are ignored, so callers can pass a freshly reset token without adding
            // anything.
            if (string.IsNullOrEmpty(stToken.String))
            {
                return;
            }

            // Length is taken from the text only when the token is stored.
            stToken.Length = (ushort)stToken.String.Length;

            // Tokens read in Initial or SearchInstruction go to the top level.
            if (state != State.SearchArgument)
            {
                listMelsapLList.Add(stToken);
                return;
            }

            // In SearchArgument the token joins the AdditionalToken list of the last top-level
            // token. Last() returns a struct copy, but the list is a shared reference, so the
            // stored token sees the addition. The top-level list must not be empty here, or Last()
            // throws InvalidOperationException.
            listMelsapLList.Last().AdditionalToken.Add(stToken);

            return;
        }

        /// <summary>
        /// Produces one line for each top-level instruction token: the instruction, or its full
        /// form from m_InstructionForMelsapLToIL, followed by each argument after a single space.
        /// Blank and delimiter tokens are dropped, so '&amp;', '|' and parentheses do not appear;
        /// the tokens of 'a X0&amp;b X1' give 'LD X0' and 'LDI X1'.
        /// </summary>
        public static IList<string> toListCode(IList<stMelsapLToken> listMelsapLList)
        {
            IList<string>   retListStrings = new List<string>();

            foreach (var item in listMelsapLList)
            {
                if (item.Type == MelsapLTokenType.Insruction)
                {
                    StringBuilder   strCode = new StringBuilder();
                    // The lookup lower-cases the instruction, so 'A' maps the same as 'a'; words
                    // not in the map, such as full mnemonics, are copied unchanged.
                    if (m_InstructionForMelsapLToIL.ContainsKey(item.String.ToLower(GXW3CultureInfo.CurrentCulture)))
                    {
                        strCode.Append(m_InstructionForMelsapLToIL[item.String.ToLower(GXW3CultureInfo.CurrentCulture)]);
                    }
                    else
                    {
                        strCode.Append(item.String);
                    }

                    if (item.AdditionalToken != null)
                    {
                        foreach (var arg in item.AdditionalToken)
                        {
                            // Blank tokens in AdditionalToken are skipped; the single space added
                            // here separates the instruction from each argument.
                            if (arg.Type == MelsapLTokenType.Argument)
                            {
                                strCode.Append(" ");
                                strCode.Append(arg.String);
                            }
                        }
                    }

                    retListStrings.Add(strCode.ToString());
                }
            }

            return retListStrings;
        }

        /// <summary>
        /// Maps the one-letter instructions of both letter sets to full instruction names, o, s, r
        /// and h for actions and a, b, p and f for transitions. The keys are lower-case to match
        /// the lower-casing lookup in toListCode.
        /// </summary>
        private static readonly Dictionary<string, string> m_InstructionForMelsapLToIL = new Dictionary<string, string>()
        {
            {"o", "OUT"},
            {"s", "SET"},
            {"r", "RST"},
            {"h", "OUTH"},
            {"a", "LD"},
            {"b", "LDI"},
            {"p", "LDP"},
            {"f", "LDF"},
        };


    }

}
