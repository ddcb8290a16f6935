/*
 * Validates the parsed command from the expert input area after SymbolChecker's own check. For
 * plain text with no circuit symbol, it runs the IST (STB) check, then the device-comment check,
 * then the statement check, and the first non-Continue result ends checking. The note-length and
 * symbol-command checks then run for every input that reaches them. Most violations are reported
 * by throwing LDApplicationException rather than through the returned result. Statements starting
 * with "[Title]" get a shorter length limit and a duplicate-name check. Statements starting with
 * Section_Statement_Title go through CheckSplitProgram, which applies further platform limits.
 */
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>
    /// 回路専用入力エリアのチェッカークラスです。
    /// </summary>
    internal class ExpertEditChecker : SymbolChecker
    {
        
        /// <summary>
        /// プログラムでのセクション分け時に使用する、プログラム毎のステップ数しきい値
        /// </summary>
        protected internal const int SIZE_SECTION_PROGRAM = 100;

        /// <summary>
        /// プログラムでのセクション分け時に使用する、プロジェクト毎のステップ数しきい値
        /// </summary>
        protected internal const int SIZE_SECTION_PROJECT = 800;


        /// <summary>
        /// ステートメントの制限文字数
        /// </summary>
        protected internal const int StatementMaxLength = 5000;

        /// <summary>
        /// セクションステートメントの制限文字数
        /// </summary>
        protected internal const int SectionStatementMaxLength = 255;
       
        /// <summary>
        /// ノートの制限文字数
        /// </summary>
        protected internal const int NoteMaxLength = 64;

        /// <summary>
        /// 回路専用入力エリアの入力チェックを行います。
        /// </summary>
        /// <param name="command">command条件</param>
        internal ExpertEditChecker(CommandParam command)
            : base(command)
        {
            // Installs a handler that yields Continue unconditionally.
            CheckerEventHandler = () => ParserResult.Continue;
        }

        /// <summary>
        /// 処理を実行します。
        /// </summary>
        /// <returns>処理結果</returns>
        internal override ParserResult Check()
        {
            // Any base result other than Continue is passed straight back, so none of the checks
            // below run for it.
            ParserResult rtn = base.Check();

            if (ParserResult.Continue != rtn)
            {
                return rtn;
            }
            
            //! ブロックが隠れている？
            if (this.m_command.PlatAdapter.IsHiddenGrid())
            {
                // A hidden block rejects every edit before any input-specific check.
                throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_HIDE_BLOCK);
            }

            // Only plain text can be an IST, a device comment or a statement. A blank CMD input is
            // turned back into NONE unless m_FunctionMode is 640; this happens after these checks,
            // so that input skips them.
            if (this.m_command.Symbol == ViewCommon.CircuitSymbol.NONE)
            {
                // IST命令入力チェック
                rtn = CheckISTCommand();
                if (ParserResult.Continue != rtn)
                {
                    return rtn;
                }

                // コメントチェック
                rtn = CheckComment();
                if (ParserResult.Continue != rtn)
                {
                    return rtn;
                }
                // ステートメント入力チェック
                rtn = this.CheckStatement();
                if (ParserResult.Continue != rtn)
                {
                    return rtn;
                }
            }
            else if ((ViewCommon.CircuitSymbol.CMD == this.m_command.Symbol) &&
                    (string.IsNullOrEmpty(this.m_command.EditData.Trim()))&&(640!=this.m_FunctionMode))
            {
                //!ブランク入力チェック、コメント入力じゃないパターンチェック
                this.m_command.Symbol = ViewCommon.CircuitSymbol.NONE;
            }

            // ノート入力チェック
            rtn = CheckNote();
            if (ParserResult.Continue != rtn)
            {
                return rtn;
            }

            // 記号系命令入力チェック
            rtn = CheckSymbolToCommands();

            return rtn;
        }

        /// <summary>
        /// IST命令に対しての制限デバイスのチェック
        /// </summary>
        /// <returns>解析結果</returns>
        private ParserResult CheckISTCommand()
        {
            // IST命令に対して、ノートが付いているとエラーとなる
            if ((this.m_command.EditData.Trim().ToUpper(GXW3CultureInfo.CurrentCulture)).StartsWith(CommandParam.STB + CommandParam.SEMICOLON))
            {
                // An STB followed at once by a note marker is rejected, compared
                // case-insensitively on the trimmed text.
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOTE_ON_INLINEST_ERROR);
            }

            if ((this.m_command.EditData.Trim().ToUpper(GXW3CultureInfo.CurrentCulture)).Equals(CommandParam.STB))
            {
                // An exact STB input returns CreateIST, skipping the comment, statement and note
                // checks.
                return ParserResult.CreateIST;
            }

            return ParserResult.Continue;
        }

        /// <summary>
        /// コメントの入力チェックを行います。
        /// </summary>
        /// <returns>解析結果</returns>
        /// <exception cref="LDApplicationException">書込み上限超えの例外</exception>
        private ParserResult CheckComment()
        {
            ParserResult rtn = ParserResult.Continue;
            // Applies only to the device-comment form: exactly one argument and a non-empty
            // comment. Write access is checked first, then the length limit. ListCodeChecker then
            // supplies the result through its out parameter and records an error code.
            if (1 == this.m_command.Argument.Count() && !string.IsNullOrEmpty(this.m_command.DeviceComment))
            {
                if (!this.m_command.PlatAdapter.GetAccessStatus())
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_WRITE_TO_DEVICE_COMMENT);
                }

                if (this.m_command.PlatAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength < this.m_command.DeviceComment.Length)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.MAXIMUM_COMMENT_LENGTH_OVER);
                }

                // デバイスのリストチェックを実施
                m_ESBErrorCode = new ListCodeChecker(this.m_command).Check(out rtn);
            }

            return rtn;
        }

        /// <summary>
        /// ステートメントの入力のチェックを行います。
        /// </summary>
        /// <returns>解析結果</returns>
        /// <exception cref="LDApplicationException">書込み上限超えの例外</exception>
        private ParserResult CheckStatement()
        {
            ParserResult rtn = ParserResult.Continue;

            bool isComment = false;
            // isComment makes a bare single ";" still produce CreateStatement even though
            // Statement is empty.
            if (this.m_command.EditData.StartsWith(EditorCommon.Symbol_SEMICOLON) && !this.m_command.EditData.StartsWith(EditorCommon.Symbol_SEMICOLON2))
            {
                isComment = true;
            }
            
            if (0 < this.m_command.Statement.Length || isComment)
            {
                string removeHead = this.m_command.Statement;

                // One leading asterisk is ignored for length and name checks.
                if (this.m_command.Statement.StartsWith(EditorCommon.Symbol_ASTERISK))
                {
                    removeHead = this.m_command.Statement.Remove(0, EditorCommon.Symbol_ASTERISK.Length);
                }

                if (!removeHead.StartsWith("[Title]"))
                {
                    // The second condition already covers the first, so any text longer than
                    // StatementMaxLength throws; 5000 characters pass and 5001 fail.
                    if (StatementMaxLength + 1 < removeHead.Length || StatementMaxLength < removeHead.Length)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Statement_Max_Over_Error);
                    }
                }
                else
                {
                    // Text starting with "[Title]" is limited to SectionStatementMaxLength
                    // characters instead.
                    if (SectionStatementMaxLength + 1 < removeHead.Length || SectionStatementMaxLength < removeHead.Length)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Max_Over_Error);
                    }

                    // セクションステートメントの名称チェック
                    List<string> sectionStatementList = new List<string>();

                    // タイトル付きセクションステートメントリストを作成
                    foreach (var item in this.m_command.ViewModel.LadderModel.GetSectionStatementLadderBlocks())
                    {
                        // Item2 of each section-statement block is its name text.
                        sectionStatementList.Add(item.Item2);
                    }

                    // 入力対象の開始が*の場合、外してから比較
                    string ProgramName1 = removeHead;
                    // These hold the name without and with a leading asterisk. Re-entering the
                    // block's own original statement in either form is therefore not flagged as a
                    // duplicate; for example, "[Title]A" passes when InitialText is ";*[Title]A".
                    string ProgramName2 = removeHead;
                    if (removeHead.StartsWith(EditorCommon.Symbol_ASTERISK))
                    {
                        ProgramName1 = removeHead.Substring(1);
                    }
                    else
                    {
                        ProgramName2 = removeHead.Insert(0, EditorCommon.Symbol_ASTERISK);
                    }

                    // 上記リストと同じSSTメント名があれば
                    if (this.m_command.InitialText != EditorCommon.Symbol_SEMICOLON + ProgramName1
                        && this.m_command.InitialText != EditorCommon.Symbol_SEMICOLON + ProgramName2
                        && sectionStatementList.Contains(removeHead))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Same_Name_Error);
                    }
                }

                // This is the same asterisk-stripped text as removeHead, tested here against
                // Section_Statement_Title.
                string targetProgramName = this.m_command.Statement;

                if (targetProgramName.StartsWith(EditorCommon.Symbol_ASTERISK))
                {
                    targetProgramName = targetProgramName.Remove(0, EditorCommon.Symbol_ASTERISK.Length);
                }
                
                if (targetProgramName.StartsWith(EditorCommon.Section_Statement_Title))
                {
                    // プログラムのセクション分け時のチェック
                    CheckSplitProgram(targetProgramName);
                }

                // CheckSplitProgram's return value is not used; it reports problems only by
                // throwing.
                rtn = ParserResult.CreateStatement;
            }

            return rtn;
        }

        /// <summary>
        /// プログラム分割時の特殊なチェックを実施します
        /// </summary>
        /// <param name="programName">プログラム名</param>
        /// <returns>解析結果</returns>
        /// <exception cref="LDApplicationException">何らかのチェック違反例外</exception>
        private ParserResult CheckSplitProgram(string programName)
        {
            //! プログラム分割した際のSSTマップの中にある文字列が含まれているかチェック
            string changeString = programName.Remove(0, EditorCommon.Section_Statement_Title.Length).Trim();

            // 文字列が空だったらエラー
            if (string.IsNullOrEmpty(changeString))
            {
                // The name is whatever follows the title prefix, trimmed; an empty name is
                // rejected.
                throw new LDApplicationException(LDApplicationException.ErrorCode.SPRIT_PROGRAM_EMPTY_STRING);
            }

            // ラダーブロック群のチェック方法でチェック
            foreach (var item in this.m_command.ViewModel.LadderModel.GetSectionStatementLadderBlocks())
            {
                // Unlike CheckStatement, this compares only the trimmed name after the title with
                // existing names. The exception carries the full programName in Data, keyed by the
                // List<string> type name.
                if (item.Item2.Equals(changeString))
                {
                    LDApplicationException ex = new LDApplicationException(LDApplicationException.ErrorCode.SPRIT_PROGRAM_DUPRICATION_NAME);
                    List<string> argList = new List<string>();
                    argList.Add(programName.ToString());
                    ex.Data[typeof(List<string>).ToString()] = argList;
                    throw ex;
                }
            }
           
            //! プログラム分割した際に、全体で800サイズ、1プログラムで100サイズ制限をチェック
            if (this.m_command.InitialText.Length == 0
                || (this.m_command.InitialText.StartsWith(EditorCommon.Symbol_SEMICOLON)
                    && !this.m_command.InitialText.StartsWith(EditorCommon.Symbol_SEMICOLON2)
                    && !this.m_command.InitialText.Substring(EditorCommon.Symbol_SEMICOLON.Length).StartsWith(EditorCommon.Section_Statement_Title)))
            {
                // The platform limit is checked only when the block had no text, or held a plain
                // single-semicolon statement without the title prefix. An existing section
                // statement being re-edited is therefore not counted again.
                this.m_command.PlatAdapter.CheckMaxSectionStatement(programName, this.m_command.PouId);
            }

            // 分割用の禁止文字列が含まれている場合はエラー
            if (programName.Contains(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.EDITOR_COMMON_STONUM_SECDIVSTRING)))
            {
                // The forbidden text comes from the resource string table and is matched anywhere
                // in the name.
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Changingline_Error);
            }

            // SFCゾーン内はセクションステートメント不可チェック
            this.m_command.PlatAdapter.CheckSectionStatementInSFCZoom(programName);

            // 制限表示中はセクションステートメント不可チェック
            this.m_command.PlatAdapter.CheckSectionStatementInLimitedShow(programName, this.m_command.PouId, this.m_command.BlockId);

            return ParserResult.Continue;
        }

        /// <summary>
        /// ノートの入力のチェックを行います。
        /// </summary>
        /// <returns>解析結果</returns>
        /// <exception cref="LDApplicationException">書込み上限超えの例外</exception>
        private ParserResult CheckNote()
        {
            // A pointer cell allows up to StatementMaxLength characters, and that limit is passed
            // in the exception's Data as the message argument. Any other cell allows up to
            // NoteMaxLength characters. In both cases one leading asterisk is not counted, so "*"
            // followed by 64 characters passes the note limit.
            if (this.m_command.ViewModel.GetCell(this.m_command.BlockId, this.m_command.ViewPos) is Model.GridModel.LadderViewCell.PointerViewCell)
            {
                // ステートメント制限
                string inputText = this.m_command.Note;

                if (inputText.StartsWith(EditorCommon.Symbol_ASTERISK))
                {
                    inputText= inputText.Remove(0, 1);
                }
                if (StatementMaxLength< inputText.Length)
                {
                    LDApplicationException ex = new LDApplicationException(LDApplicationException.ErrorCode.STATEMENTNOTEDLG_PI_MAXOVER);
                    List<string> argList = new List<string>();
                    argList.Add(StatementMaxLength.ToString());
                    ex.Data[typeof(List<string>).ToString()] = argList;
                    throw ex;
                }
            }
            else
            {
                // ノート制限
                string inputText = this.m_command.Note;
                if (inputText.StartsWith(EditorCommon.Symbol_ASTERISK))
                {
                    inputText = inputText.Remove(0, 1);
                }
                if (NoteMaxLength < inputText.Length)
                {
                    // ノート欄の文字数が{0}を超えてはいけません。
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Note_Max_Over_Error);
                }
            }

            // Reaching here means the note passed, and the result is always Continue.
            return ParserResult.Continue;
        }
    }
}
