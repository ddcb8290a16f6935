/*
 * Parses the text typed into the ladder editor's command input and writes the pieces into the
 * shared CommandParam: Statement, DeviceComment, Note, Instruction, Symbol and the Argument list.
 * Execute tries the forms in a fixed order. Text starting with a single semicolon becomes a
 * statement. Text starting with ";;" and containing "=" becomes a device comment. Otherwise any
 * note part is split off and the rest is tokenised. The first token may become the instruction,
 * and every other non-blank token is appended to Argument. The caller reads the results from
 * m_command afterwards.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command
{
    /// <summary>
    /// コマンド解析クラスです
    /// </summary>
    internal class CommandParser
    {
        /// <summary>コマンド条件。</summary>
        private CommandParam m_command;

        /// <summary>
        /// コマンド解析クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="command">コマンド条件。</param>
        internal CommandParser(CommandParam command)
        {
            this.m_command = command;
        }
                
        /// <summary>
        /// 入力解析を実行します。
        /// </summary>
        /// <returns>処理終了時の結果。</returns>
        internal ParserResult Execute()
        {
            // A null EditData is the only case that returns ErrorRet; every other path returns
            // Continue, so results show only in m_command's fields.
            if (null == this.m_command.EditData)
            {
                return ParserResult.ErrorRet;
            }

            // コメント解析
            string editText = this.m_command.EditData;
            
            // A statement or device-comment match ends parsing at once, so that text is never
            // split into note, instruction or arguments.
            if (ParserResult.NormalRet == AnalysisStatementString(editText))
            {
                return ParserResult.Continue;
            }

            // デバイスコメント解析
            if (ParserResult.NormalRet == AnalysisDeviceCommentString(editText))
            {
                return ParserResult.Continue;
            }

            // ノート解析
            AnalysisNoteString(ref editText);
            
            // 全角スペースは半角に変更して、文字列分解
            editText = editText.Replace(EditorCommon.Symbol_EmSPACE, EditorCommon.Symbol_SPACE).Trim();
            // EditData itself is also normalised, but it keeps its note part. Later whole-text
            // comparisons depend on this trimmed text, such as the STB test in
            // AnalysisOtherInstruction and the checker's IST check.
            this.m_command.EditData = this.m_command.EditData.Replace(EditorCommon.Symbol_EmSPACE, EditorCommon.Symbol_SPACE).Trim();
            string[] input = StringOperator.SplitString(editText);

            // 内容に対しての解釈
            for (int i = 0; input.Length > i; i++)
            {
                // Blank tokens are skipped. If the platform recognises LD as an operator and X0 as
                // a device, "LD X0" yields Instruction "LD" and Argument ["X0"].
                if (!string.IsNullOrEmpty(input[i].Trim()))
                {
                    // 先頭が命令名の場合は引数として扱わない
                    if (i == 0 && (ParserResult.NormalRet == AnalysisOtherInstruction(input[i]) || ParserResult.NormalRet == AnalysisInstructionName(input[i])))
                    {
                        // Only index 0 can become the instruction. Because of the short-circuit
                        // order, OUTH, OUTHS, STB and END are matched before the platform operator
                        // lookup runs.
                        continue;
                    }

                    // Recognised devices are added uppercased inside AnalysisSpecialDevice; any
                    // other token is added here as typed, so each non-blank token lands in
                    // Argument exactly once.
                    if (ParserResult.NormalRet != AnalysisSpecialDevice(input[i]))
                    {
                        this.m_command.Argument.Add(input[i]);
                        continue;
                    }
                }
            }

            return ParserResult.Continue;
        }

        /// <summary>
        /// ステートメントの入力解析を行います。
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>ステートメントの解析結果。</returns>
        private ParserResult AnalysisStatementString(string words)
        {
             ParserResult rtn = ParserResult.Continue;
            
            // ステートメントか判定
            words = words.TrimStart();
            // Applies only when no circuit symbol is set. The ";;" prefix is excluded so it can
            // reach the device-comment check. Leading whitespace is ignored, so "  ;abc" sets
            // Statement to "abc".
            if (ViewCommon.CircuitSymbol.NONE == this.m_command.Symbol
                && words.StartsWith(EditorCommon.Symbol_SEMICOLON)
                // 2つ以上続く場合はデバイスコメントとして扱う
                && !words.StartsWith(EditorCommon.Symbol_SEMICOLON2))
            {
                // 「;」で始まるとき
                this.m_command.Statement = words.Substring(EditorCommon.Symbol_SEMICOLON.Length, words.Length - EditorCommon.Symbol_SEMICOLON.Length);
                rtn = ParserResult.NormalRet;
            }

            return rtn;
        }

        /// <summary>
        /// ノートの入力解析を行います。
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>ノートの解析結果。</returns>
        private ParserResult AnalysisNoteString(ref string words)
        {
            ParserResult rtn = ParserResult.Continue;

            // A marker at position 0 does not count, and neither does a non-positive result, so
            // both leave words and Note unchanged. For "LD X0;hi" the index is 5, so Note becomes
            // "hi" and words becomes "LD X0".
            int indexNoteMark = StringOperator.GetIndexIgnoreString(words, EditorCommon.Symbol_SEMICOLON);
            if (0 < indexNoteMark)
            {
                // 「;」以降のコメントを以下の情報で構築
                this.m_command.Note = words.Substring(indexNoteMark + EditorCommon.Symbol_SEMICOLON.Length, words.Length - indexNoteMark - EditorCommon.Symbol_SEMICOLON.Length);

                // 入力文字列から「;」以降のコメントを取り除いたものをwordsに構築
                words = words.Remove(indexNoteMark);
            }

            // The result is always Continue; Execute relies only on the ref change to words.
            return rtn;
        }

        /// <summary>
        /// デバイスコメントがついているかを確認するのと、HyphenDeviceComment(-)であるかの確認
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>ノートの解析結果。</returns>
        private ParserResult AnalysisDeviceCommentString(string words)
        {
            ParserResult rtn = ParserResult.Continue;

            // デバイスコメントか判定
            // 2つ以上続く場合もデバイスコメント
            int NUM_SEMICOLON2_LENGTH = EditorCommon.Symbol_SEMICOLON2.Length;
            // The separator must sit after at least one character following ";;". For
            // ";;X0=Start", indexEqual is 4, so Argument gets "X0" and DeviceComment gets "Start".
            // For ";;=x" the input is not treated as a device comment.
            int indexEqual = words.IndexOf(CommandParam.EQUAL);

            // 「;;」で始まり、デバイス名の後に分離用トークン「=」がある場合
            if (ViewCommon.CircuitSymbol.NONE == this.m_command.Symbol
                && words.StartsWith(EditorCommon.Symbol_SEMICOLON2)
                && NUM_SEMICOLON2_LENGTH < indexEqual)
            {
                // 【;;】が含まれているとき
                string deviceName = words.Substring(NUM_SEMICOLON2_LENGTH, indexEqual - NUM_SEMICOLON2_LENGTH);
                this.m_command.Argument.Add(deviceName.Trim());

                // デバイスコメント文字列取得
                this.m_command.DeviceComment = words.Substring(indexEqual + 1);
                rtn = ParserResult.NormalRet;
            }

            return rtn;
        }

        /// <summary>
        /// 命令の解析を行います。
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>命令の解析結果。</returns>
        private ParserResult AnalysisInstructionName(string words)
        {
            ParserResult rtn = ParserResult.Continue;
            
            // 全角文字を排除
            CommonControl commonCtrl = new CommonControl(new DialogParamBase(null, null, this.m_command.PlatAdapter, this.m_command.PouId, null, null, null));
            // The converted name is what is looked up and stored, uppercased with the current
            // culture, not the raw token.
            string cmdName = EditorCommon.ConvCommandName(words);
            
            // 存在する命令名であれば命令として登録
            if (this.m_command.PlatAdapter.IsExistOperator(cmdName))
            {
                this.m_command.Instruction = cmdName.ToUpper(GXW3CultureInfo.CurrentCulture);
                rtn = ParserResult.NormalRet;
            }

            return rtn;
        }

        /// <summary>
        /// その他入力文字列の解析を行います。
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>その他入力文字列の解析結果。</returns>
        private ParserResult AnalysisOtherInstruction(string words)
        {
            ParserResult rtn = ParserResult.Continue;
            
            // OUTH命令の場合
            if (words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(ExpertDialogParam.ExpertCircuitType.OUT.ToString() + CommandParam.OUTH)
                || words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(CommandParam.OUTH))
            {
                // Both the bare OUTH form and the OUT-prefixed form are stored as the prefixed
                // name, with Symbol OUT; OUTHS below is handled the same way.
                this.m_command.Instruction = ExpertDialogParam.ExpertCircuitType.OUT.ToString() + CommandParam.OUTH;
                this.m_command.Symbol = ViewCommon.CircuitSymbol.OUT;
                rtn = ParserResult.NormalRet;
            }
            // OUTHS 命令の場合
            else if (words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(ExpertDialogParam.ExpertCircuitType.OUT.ToString() + CommandParam.OUTHS)
                || words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(CommandParam.OUTHS))
            {
                this.m_command.Instruction = ExpertDialogParam.ExpertCircuitType.OUT.ToString() + CommandParam.OUTHS;
                this.m_command.Symbol = ViewCommon.CircuitSymbol.OUT;
                rtn = ParserResult.NormalRet;
            }
            else if (words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(CommandParam.STB))
            {
                // STB is accepted only when it is the entire trimmed input. "STB X0" fails here
                // and falls through to the platform operator lookup.
                if (this.m_command.EditData.Trim().ToUpper(GXW3CultureInfo.CurrentCulture).Equals(words.ToUpper(GXW3CultureInfo.CurrentCulture)))
                {
                    this.m_command.Instruction = words.ToUpper(GXW3CultureInfo.CurrentCulture);
                    this.m_command.Symbol = ViewCommon.CircuitSymbol.NONE;
                    rtn = ParserResult.NormalRet;
                }
            }
            // END命令の場合、コマンドラダー登録
            else if (words.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(CommandParam.END))
            {
                this.m_command.Instruction = CommandParam.END;

                // END is registered as a command-symbol instruction.
                this.m_command.Symbol = ViewCommon.CircuitSymbol.CMD;
                rtn = ParserResult.NormalRet;
            }

            return rtn;
        }

        /// <summary>
        /// 特殊デバイスの解析を行います。
        /// </summary>
        /// <param name="words">入力文字列。</param>
        /// <returns>特殊デバイスの解析結果。</returns>
        private ParserResult AnalysisSpecialDevice(string words)
        {
            ParserResult rtn = ParserResult.Continue;

            Variable variable = this.m_command.PlatAdapter.UserStringToVariable(words, VariableType.NONE);
            // A token counts only when the platform parses it as a Device whose Text equals the
            // token ignoring case; "x0" then becomes "X0" in Argument.
            if (variable is Device && (variable as Device).Text != null && string.Compare((variable as Device).Text, words, true, GXW3CultureInfo.CurrentCulture) == 0)
            {
                this.m_command.Argument.Add(words.ToUpper(GXW3CultureInfo.CurrentCulture));
                rtn = ParserResult.NormalRet;
            }

            return rtn;
        }
    }
}
