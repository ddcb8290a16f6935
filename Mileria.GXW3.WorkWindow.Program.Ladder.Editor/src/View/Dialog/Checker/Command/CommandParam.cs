/*
 * Carries one entry of the ladder editor's input area through parsing and checking. The
 * constructor stores the editing context (platform adapter, view model, POU ID, block ID, grid
 * position), the raw text, the chosen circuit symbol and the initial text, and empties the parsed
 * fields. CommandParser then fills Instruction, Argument, Statement, Note and DeviceComment from
 * EditData, and may rewrite EditData and Symbol. ExpertEditChecker and NewCircuitChecker read the
 * same object afterwards. The string constants name the separators and keywords those classes
 * match against: ";" for statements and notes, ";;" with "=" for device comments, and STB, END and
 * the OUT H/HS forms. CircuitElment converts the parsed text through the adapter on first read, so
 * it should be read only after parsing is finished.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command
{
    /// <summary>
    /// コマンド条件クラスです
    /// </summary>
    internal class CommandParam
    {
        /// <summary>コロン</summary>
        internal const string COLON = ":";

        /// <summary>セミコロン</summary>
        internal const string SEMICOLON = ";";

        /// <summary>ダブルセミコロン</summary>
        internal const string SEMICOLON2 = ";;";

        /// <summary>全角スペース</summary>
        internal const string EMSPACE = "　";

        /// <summary>半角スペース</summary>
        internal const string SPACE = " ";

        /// <summary>イコール</summary>
        internal const string EQUAL = "=";

        /// <summary>ピリオド</summary>
        internal const string DOT = ".";

        /// <summary>シングルクォート</summary>
        internal const string SINGLEQUOT = "'";

        /// <summary>ダブルクォート</summary>
        internal const string DOUBLEQUOT = "\"";

        /// <summary>アスタリスク</summary>
        internal const string ASTERISK = "*";

        /// <summary>STB命令</summary>
        internal const string STB = "STB";
        
        /// <summary>FB命令</summary>
        internal const string FB = "FB";

        /// <summary>FUN命令</summary>
        internal const string FUN = "FUN";

        /// <summary>INSTANCE命令</summary>
        internal const string INSTANCE = "INSTANCE";

        /// <summary>END命令</summary>
        internal const string END = "END";

        /// <summary>FEND命令</summary>
        internal const string FEND = "FEND";

        /// <summary>命令</summary>
        internal const string IST_PLUS = "I+ST";

        /// <summary>命令名予約語</summary>
        internal const string IST_RESERVE_WORD = "__";

        /// <summary>TRAN命令</summary>
        internal const string TRAN = "TRAN";

        /// <summary>OUTH命令の接尾語</summary>
        internal const string OUTH = "H";

        /// <summary>Y命令</summary>
        internal const string DEVICE_Y = "Y";

        /// <summary>SA\Y命令</summary>
        internal const string DDEVICE_SafetyY = @"SA\Y";

        /// <summary>DY命令</summary>
        internal const string DEVICE_DY = "DY";

        /// <summary>簡易命令ヘルプの予約語（?）</summary>
        internal const string QUESTION = "?";

        /// <summary>簡易命令ヘルプの予約語（[）</summary>
        internal const string STARTBRACKET = "[";

        /// <summary>簡易命令ヘルプの予約語（]）</summary>
        internal const string ENDBRACKET = "]";

        /// <summary>NOP命令</summary>
        internal const string NOP = "NOP";

        /// <summary>ANB命令</summary>
        internal const string ANB = "ANB";

        /// <summary>ORB命令</summary>
        internal const string ORB = "ORB";

        /// <summary>MPS命令</summary>
        internal const string MPS = "MPS";

        /// <summary>MRD命令</summary>
        internal const string MRD = "MRD";

        /// <summary>MPP命令</summary>
        internal const string MPP = "MPP";

        /// <summary> HS命令 </summary>
        internal const string OUTHS = "HS";

        /// <summary>プラットフォームアダプタ。</summary>
        internal PlatformAdapter PlatAdapter { get; private set; }

        /// <summary>ビューモデル。</summary>
        internal LadderViewModel ViewModel { get; private set; }

        /// <summary>設置Pouid</summary>
        internal ulong PouId { get; private set; }

        /// <summary>ブロックID。</summary>
        internal Id BlockId { get; private set; }

        /// <summary>表示位置。</summary>
        internal GridPos ViewPos { get; private set; }
        
        /// <summary>元となる文字列。</summary>
        internal string EditData { get; set; }

        /// <summary>ラダー記号。</summary>
        internal ViewCommon.CircuitSymbol Symbol { get; set; }
        
        /// <summary>命令名。</summary>
        internal string Instruction { get; set; }

        /// <summary>ステートメントの文字列。</summary>
        internal string Statement { get; set; }

        /// <summary>ノートの文字列。</summary>
        internal string Note { get; set; }

        /// <summary>デバイスコメント文字列</summary>
        internal string DeviceComment { get; set; }

        /// <summary>引数のリスト。</summary>
        internal List<string> Argument = new List<string>();
        
        /// <summary>初期入力文字列。</summary>
        internal string InitialText { get; set; }

        /// <summary>変数タイプ</summary>
        internal VariableType varType { get; set; }

        /// <summary>
        /// 回路素子情報（読み出し専用）
        /// </summary>
        internal CircuitElement CircuitElment
        {
            // Built once from Instruction plus its operands joined by spaces, or from the raw
            // EditData when no instruction was found, and then cached; later changes to these
            // fields do not rebuild it.
            get
            {
                // A null result from the adapter is not kept as a cached value, so the next read
                // converts the text again.
                if (null == m_circuiteElment)
                {
                    string str = this.Instruction;
                    // Example: Instruction "OUT" with Argument ["Y0"] gives "OUT Y0"; operands are
                    // appended in list order, each preceded by one space.
                    if (!string.IsNullOrEmpty(this.Instruction))
                    {
                        for (int i = 0; this.Argument.Count > i; i++)
                        {
                            str = str + " " + this.Argument[i];
                        }
                    }
                    else
                    {
                        // When no instruction was recognised, the whole EditData goes to the
                        // adapter, including any note text after ";" that the parser split off
                        // only from its local copy.
                        str = this.EditData;
                    }

                    m_circuiteElment = this.PlatAdapter.UserStringToCircuitElement(str);
                }

                return m_circuiteElment;
            }
        }

        /// <summary>回路素子情報。</summary>
        private CircuitElement m_circuiteElment = null;

        /// <summary>
        /// 現在の値を用いて条件を生成します。
        /// </summary>
        /// <param name="platAdapter">プラットフォームアダプター。</param>
        /// <param name="viewModel">ビューモデル。</param>
        /// <param name="pouId">POU ID。</param>
        /// <param name="blockId">ブロックID。</param>
        /// <param name="viewPos">表示位置。</param>
        /// <param name="editData">元となる文字列。</param>
        /// <param name="symbol">ラダー記号。</param>
        /// <param name="initialText">初期入力文字列。</param>
        internal CommandParam(
                    PlatformAdapter platAdapter,
                    LadderViewModel viewModel,
                    ulong pouId,
                    Id blockId,
                    GridPos viewPos,
                    string editData,
                    ViewCommon.CircuitSymbol symbol,
                    string initialText)
        {
            // The context values have private setters, so they stay as set here for the object's
            // lifetime.
            this.PlatAdapter = platAdapter;
            this.ViewModel = viewModel;
            this.PouId = pouId;
            this.BlockId = blockId;
            this.ViewPos = viewPos;
            // EditData may be null; CommandParser.Execute then returns ErrorRet without filling
            // any parsed field.
            this.EditData = editData;
            // Symbol is not final. The parser sets OUT for the OUTH/OUTHS forms, NONE for STB and
            // CMD for END. ExpertEditChecker turns a blank CMD entry into NONE when m_FunctionMode
            // is not 640.
            this.Symbol = symbol;
            // These four start as empty strings because the checkers call Length and StartsWith on
            // Statement and Note and test DeviceComment for emptiness. With null, CheckStatement
            // and CheckNote would throw NullReferenceException.
            this.Instruction = string.Empty;
            this.Statement = string.Empty;
            this.Note = string.Empty;
            this.DeviceComment = string.Empty;
            // ExpertEditChecker compares InitialText with ";" plus the entered section name, with
            // and without "*". This lets re-entering a section statement under its own name pass
            // the duplicate check. Its emptiness and prefix also decide whether the section count
            // limit is checked.
            this.InitialText = initialText;
            varType = VariableType.NONE;
        }
    }
}
