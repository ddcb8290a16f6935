/*
 * Turns the current command into one list-code text, asks PlatAdapter.InstructionCheck to classify
 * it, and maps the reported code type to the ParserResult that tells the dialog what to create
 * next. Check calls CheckListCode, which builds the text from GetCommandString plus each argument.
 * On the way it normalises quotes and case and writes upper-cased arguments back into
 * m_command.Argument. GetCommandString may also fill m_command.Instruction from the circuit symbol
 * table, so both methods change the shared command. CheckVariable runs the same classification on
 * a single string and reports whether it is a device or a keyword.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    using CircuitSymbol = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol;

    /// <summary>
    /// リストコードエディタチェッカクラス
    /// </summary>
    internal class ListCodeChecker
    {
        #region インスタンス変数

        /// <summary>
        /// Shared with the caller; CheckListCode and GetCommandString write into its Argument and
        /// Instruction members.
        /// </summary>
        private CommandParam m_command;

        /// <summary>チェッカモード：テキスト</summary>
        private const int CHECKER_MODE_TEXT = 0;
        /// <summary>チェッカモード：リスト</summary>
        private const int CHECKER_MODE_LIST = 1;
        /// <summary>文字列シングルクオート</summary>
        private const string m_strSingleQuotation = "'";
        /// <summary>文字列ダブルクオート</summary>
        private const string m_strDoubleQuotation = "\"";

        #endregion

        internal ListCodeChecker(CommandParam command)
        {
            m_command = command;
        }

        /// <summary>
        /// エラーコードが成功かどうか
        /// </summary>
        /// <param name="errorCode">エラーコード</param>>
        /// <param name="deviceType">デバイス種別</param>>
        /// <returns>true:成功 false:エラー</returns>>
        private bool IsSuccess(int errorCode, int deviceType)
        {
            // Zero is success; the one listed non-zero code is also accepted, but only when a
            // positive device type comes back with it.
            return (errorCode == 0) || (84710705 == errorCode && 0 < deviceType);
        }

        /// <summary>
        /// チェック主処理
        /// </summary>
        internal int Check(out ParserResult parserResult)
        {
            // Stays HelpStart when the check fails or when the type is an FB or function name.
            parserResult = ParserResult.HelpStart;
            int lsErr = 0;

            int deviceType;
            // deviceType classifies the whole command text, or the last argument when no command
            // text was built.
            lsErr = CheckListCode(out deviceType);
            if (!IsSuccess(lsErr, deviceType))
            {
                return lsErr;
            }

            switch (deviceType)
            {
                case ((int)IPlatAdapter.DeviceCheck.CodeType.FBName):
                case ((int)IPlatAdapter.DeviceCheck.CodeType.FunName):
                    break;
                case ((int)IPlatAdapter.DeviceCheck.CodeType.SetDevice): // デバイス
                case ((int)IPlatAdapter.DeviceCheck.CodeType.InputDevice): // 入力デバイス
                    parserResult = ParserResult.Continue;
                    break;
                case ((int)IPlatAdapter.DeviceCheck.CodeType.DeviceComment): // デバイスコメント
                    parserResult = ParserResult.CreateDeviceComment;
                    break;
                case ((int)IPlatAdapter.DeviceCheck.CodeType.Statement): // ステートメント
                    parserResult = ParserResult.CreateStatement;
                    break;

                case ((int)IPlatAdapter.DeviceCheck.CodeType.Instruction): // 命令
                case ((int)IPlatAdapter.DeviceCheck.CodeType.Const): // 定数
                    parserResult = ParserResult.Continue;

                    // ファンクシンレイヤならパスへ
                    if (GridModelCommon.PointerGridGeometry.ColSize <= m_command.ViewPos.Col ||
                        GridModelCommon.IsStatement((GridModelCommon.BlockType)m_command.ViewModel.LadderModel.GetLadderBlockType(m_command.BlockId)))
                    {
                        break;
                    }

                    // Reached only for an instruction or constant whose column is inside the
                    // pointer grid and whose block is not a statement; there a pointer element is
                    // created.
                    parserResult = ParserResult.CreatePointerElement;
                    break;
                default:
                    // Any other code type just continues parsing.
                    parserResult = ParserResult.Continue;
                    break;
            }
            // The error code is returned even on success, so the caller also sees the accepted
            // non-zero code.
            return lsErr;
        }

        /// <summary>
        /// デバイスのチェックを行う
        /// </summary>
        /// <param name="checkString">デバイス名</param>
        /// <returns>成功:0　失敗:エラーコード</returns>
        internal int CheckVariable(string checkString, out DeviceCheckResult checkResult)
        {
            checkResult = DeviceCheckResult.NORMAL;
            // A null or empty string counts as a normal, successful check without calling the
            // checker.
            if (string.IsNullOrEmpty(checkString))
            {
                return 0;
            }
            // バリアブルとインデックス部を切り離す
            string variable = m_command.PlatAdapter.DivideVariableAndIndex(checkString);

            int deviceType;
            int lsAns;
            byte GppMode = 0;
            // Only the variable part, without its index, is classified.
            lsAns = CheckListCodeToChecker(variable, GppMode, out deviceType);
            // CodeNon leaves checkResult as NORMAL; every other type is reported as either a
            // device or a keyword.
            if (deviceType != (int)IPlatAdapter.DeviceCheck.CodeType.CodeNon)
            {
                switch (deviceType)
                {
                    // デバイス
                    case (int)IPlatAdapter.DeviceCheck.CodeType.SetDevice:
                    // 入力デバイス
                    case (int)IPlatAdapter.DeviceCheck.CodeType.InputDevice:
                    // EXPERT支援機能未サポート定数名称 - 20170640
                    case (int)IPlatAdapter.DeviceCheck.CodeType.NotSupportConstName1:
                    //EXPERT支援機能未サポート定数名称 - 20170640
                    case (int)IPlatAdapter.DeviceCheck.CodeType.NotSupportConstName2:
                        {
                            // Devices, input devices and the two unsupported constant-name types
                            // all count as devices.
                            checkResult = DeviceCheckResult.DEVICE;
                            break;
                        }

                    default:
                        {
                            // Every other recognised type, such as an instruction or a statement,
                            // is reported as a keyword.
                            checkResult = DeviceCheckResult.KEYWORD;
                            break;
                        }
                }
            }

            // The error code is returned independently of checkResult, so a caller must test both.
            return lsAns;
        }

        /// <summary>
        /// デバイスのチェックを行う
        /// </summary>
        /// <param name="deviceType">戻り値：デバイスの種類</param>
        /// <returns>成功:0　失敗:エラーコード</returns>
        private int CheckListCode(out int deviceType)
        {
            int lsAns = 0;
            deviceType = 0;

            byte GppMode = 1;
            m_command.PlatAdapter.GetFunctionMode();

            // Starting text, for example an instruction name; each argument is appended to it
            // after a space.
            string commandString = this.GetCommandString();
            if (string.IsNullOrEmpty(commandString))
            {
                GppMode = 0;
            }
            for (int commandListCount = 0;
                commandListCount < m_command.Argument.Count();
                commandListCount++)
            {
                // バリアブルとインデックス部を切り離す
                string variable = m_command.PlatAdapter.DivideVariableAndIndex(m_command.Argument[commandListCount]);
                // A name that starts with a single quote must close with a single or double quote;
                // otherwise editing is refused.
                if ('\'' == variable[0])
                {
                    if ('\'' != variable[variable.Length - 1] && '"' != variable[variable.Length - 1])
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_EQUIPMENT_NAME);
                    }
                }

                // リストコード取得
                lsAns = CheckListCodeToChecker(variable, GppMode, out deviceType);

                // Each argument is first classified on its own, which decides how it is written
                // into the command text.
                if (((int)IPlatAdapter.DeviceCheck.CodeType.SetDevice == deviceType) ||
                    ((int)IPlatAdapter.DeviceCheck.CodeType.Instruction == deviceType))
                {
                    if (!(variable.Equals("?")))
                    {
                        // Arguments whose device data has kind 2 keep their typed case; all others
                        // are upper-cased in m_command.Argument itself, so the caller sees the
                        // change.
                        if (m_command.PlatAdapter.GetDeviceData(
                                m_command.Argument[commandListCount].ToUpper(GXW3CultureInfo.CurrentCulture)).Kind != 2)
                        {
                            m_command.Argument[commandListCount] = m_command.Argument[commandListCount].ToUpper(GXW3CultureInfo.CurrentCulture);
                            variable = m_command.Argument[commandListCount];
                        }
                    }
                }

                // Unclassified arguments are either constants, rewritten into their back-end input
                // form, or labels, which get a leading quote.
                if ((int)IPlatAdapter.DeviceCheck.CodeType.CodeNon == deviceType)
                {
                    if (m_command.PlatAdapter.IsConstVariable(
                            m_command.Argument[commandListCount].ToUpper(GXW3CultureInfo.CurrentCulture)))
                    {
                        Variable varN = m_command.PlatAdapter.UserStringToVariable(
                            m_command.Argument[commandListCount].ToUpper(GXW3CultureInfo.CurrentCulture),
                            VariableType.NONE);
                        variable = m_command.PlatAdapter.VariableToBackEndInputString(varN);
                    }
                    else
                    {
                        // Only a leading quote is added, so ABC becomes 'ABC and is not turned
                        // into a double-quoted string below.
                        variable = variable.Insert(0, "'");
                    }
                }

                // 文字列には「"」を付ける
                if (variable.Length > 1
                    && variable.StartsWith("'") == true
                    && variable.EndsWith("'") == true)
                {
                    // Single-quoted text is rewrapped in double quotes: 'A1' becomes "A1". The
                    // length test stops a lone quote from matching as both start and end.
                    variable = variable.Substring(1, variable.Length - 2);
                    variable = "\"" + variable + "\"";
                }
                // When a device comment is present, arguments are only normalised and are not
                // appended to the text.
                if (String.IsNullOrEmpty(this.m_command.DeviceComment))
                {
                    if (!string.IsNullOrEmpty(commandString))
                    {
                        commandString += " ";
                    }
                    commandString += variable;
                }
            }

            // The whole text is checked last, and its result replaces the per-argument ones; "LD
            // X0", for example, is checked as one full line.
            if (0 < commandString.Length)
            {
                lsAns = this.CheckListCodeToChecker(commandString, GppMode, out deviceType);
            }
            // When no text was built, this is the last argument's result, or 0 with deviceType 0
            // if there were no arguments.
            return lsAns;
        }

        /// <summary>
        /// コマンド文字列を取得する
        /// </summary>
        /// <returns>コマンド文字列</returns>
        internal string GetCommandString()
        {
            string commandString = string.Empty;
            // Order of precedence: a statement or device comment uses the raw edit text, then an
            // explicit instruction, then a name derived from the circuit symbol.
            if (!string.IsNullOrEmpty(m_command.Statement) ||
                !string.IsNullOrEmpty(m_command.DeviceComment))
            {
                commandString = m_command.EditData;
            }
            else if (0 < m_command.Instruction.Length)
            {
                commandString = m_command.Instruction;
            }
            else if (m_circuitTypeToKeyNameFunc.ContainsKey(m_command.Symbol))
            {
                var nameFunc = m_circuitTypeToKeyNameFunc[m_command.Symbol];
                // The derived name is stored back into m_command.Instruction, so later calls take
                // the second branch; MEP gives "MEP" with no arguments but "EGP" with one.
                m_command.Instruction = nameFunc(m_command.Argument.Count);
                commandString = m_command.Instruction;
            }
            // Empty when none of the three sources applies.
            return commandString;
        }

        /// <summary>
        /// チェッカでリストコード化
        /// </summary>
        /// <param name="commandList">コマンドリスト</param>
        /// <returns>成功:0 失敗:エラー番号</returns>
        private int CheckListCodeToChecker(string commandList, byte gppMode, out int deviceType)
        {
            // The adapter returns the error code and reports the code type through deviceType.
            return m_command.PlatAdapter.InstructionCheck(commandList, out deviceType);
        }

        #region 回路記号変換リスト
        /// <summary>回路タイプを文字に変換 - for expert</summary>
        protected internal readonly Dictionary<CircuitSymbol, Func<int, String>> m_circuitTypeToKeyNameFunc = new Dictionary<CircuitSymbol, Func<int, String>> {
                {CircuitSymbol.LD,  (int argNum) => { return CircuitSymbol.LD.ToString(); } },
                {CircuitSymbol.LDI, (int argNum) => { return CircuitSymbol.LDI.ToString(); } },
                {CircuitSymbol.OR,  (int argNum) => { return CircuitSymbol.OR.ToString(); } },
                {CircuitSymbol.ORI, (int argNum) => { return CircuitSymbol.ORI.ToString(); } },
                {CircuitSymbol.LDP, (int argNum) => { return CircuitSymbol.LDP.ToString(); } },
                {CircuitSymbol.LDF, (int argNum) => { return CircuitSymbol.LDF.ToString(); } },
                {CircuitSymbol.ORP, (int argNum) => { return CircuitSymbol.ORP.ToString(); } },
                {CircuitSymbol.ORF, (int argNum) => { return CircuitSymbol.ORF.ToString(); } },
                {CircuitSymbol.LDPI, (int argNum) => { return CircuitSymbol.LDPI.ToString(); } },
                {CircuitSymbol.LDFI, (int argNum) => { return CircuitSymbol.LDFI.ToString(); } },
                {CircuitSymbol.ORPI, (int argNum) => { return CircuitSymbol.ORPI.ToString(); } },
                {CircuitSymbol.ORFI, (int argNum) => { return CircuitSymbol.ORFI.ToString(); } },
                {CircuitSymbol.MEP, (int argNum) => {return ((0 == argNum)) ? CircuitSymbol.MEP.ToString() : CircuitSymbol.EGP.ToString(); } },
                {CircuitSymbol.MEF, (int argNum) => { return ((0 == argNum)) ? CircuitSymbol.MEF.ToString() : CircuitSymbol.EGF.ToString(); } },
                {CircuitSymbol.INV, (int argNum) => { return CircuitSymbol.INV.ToString(); } },
                {CircuitSymbol.OUT, (int argNum) => { return CircuitSymbol.OUT.ToString(); } },
             };
        #endregion
    }
}
