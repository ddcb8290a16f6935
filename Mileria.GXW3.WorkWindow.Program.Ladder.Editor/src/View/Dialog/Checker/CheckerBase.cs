/*
 * Holds the shared state and checks that ladder-editor input checkers run on a parsed
 * CommandParam. Check parses the command and stops unless the parser says Continue. It then
 * validates every argument's device range and runs the keyword check unless the edit text starts
 * with FB. or FUN. Last, it records the POU type, function mode and circuit column count in
 * protected fields for derived checkers. The string properties read m_command.EditData
 * case-insensitively by upper-casing it with the current culture, and CheckCommandLength validates
 * one input string against label, array or comment limits while collecting those limits for the
 * error message.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    using CircuitSymbol = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common.ViewCommon.CircuitSymbol;

    /// <summary>
    /// チェッカの基底クラス。
    /// </summary>
    internal class CheckerBase
    {
        #region インスタンス変数

        /// <summary>入力コマンド</summary>
        internal CommandParam m_command;

        /// <summary>エラーコード</summary>
        internal int m_ESBErrorCode;

        #endregion

        #region "FB;"文字列・FB文字列・"FB."文字列判定

        /// <summary>
        /// FBコマンド判定
        /// </summary>
        /// <value>
        /// FBかどうか
        /// </value>
        protected internal bool IsFBString
        {
            get
            {
                // True when ";FB" appears anywhere in the upper-cased edit text, so ";fb" matches
                // too; an empty edit text gives false.
                return (0 <= m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(";FB"));
            }
        }

        /// <summary>
        /// FBコマンド判定
        /// </summary>
        /// <value>
        /// FBかどうか
        /// </value>
        protected internal bool IsInstanceString
        {
            get
            {
                // Same search as IsFBString, but for ";INSTANCE" anywhere in the text.
                return (0 <= m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(";INSTANCE"));
            }
        }

        /// <summary>
        /// FBドットコマンド判定
        /// </summary>
        /// <value>
        /// FBドットかどうか
        /// </value>
        protected internal bool IsFBDotString
        {
            get
            {
                // Prefix test only: "fb.Name" matches, "X FB.Name" does not.
                return (m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith("FB."));
            }
        }

        /// <summary>
        /// Funドットコマンド判定
        /// </summary>
        /// <value>
        /// Funドットかどうか
        /// </value>
        protected internal bool IsFunDotString
        {
            get
            {
                return (m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith("FUN."));
            }
        }

        /// <summary>
        /// I+STコマンド判定
        /// </summary>
        /// <value>
        /// I+STかどうか
        /// </value>
        protected internal bool IsISTPlusString
        {
            get
            {
                // Compares the text left after removing "FB.", case-sensitively, so it means
                // something only when IsFBDotString holds; "fb.I+ST" gives true, "FB.i+st" gives
                // false.
                return (FBNameString.Equals("I+ST"));
            }
        }

        /// <summary>
        /// FB名称取得
        /// </summary>
        /// <value>
        /// FBを取り除いたコマンド。
        /// </value>
        protected internal string FBNameString
        {
            get
            {
                // The edit text must contain "FB."; its position is found in the upper-cased copy
                // but removed from the original, so the name keeps its typed case: "fb.Timer1"
                // gives "Timer1". Only the first "FB." is removed.
                int index = m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf("FB.");
                return (m_command.EditData.Remove(index, "FB.".Length));
            }
        }

        /// <summary>
        /// Fun名称取得
        /// </summary>
        /// <value>
        /// FUNを取り除いたコマンド。
        /// </value>
        protected internal string FunNameString
        {
            get
            {
                // Works like FBNameString for the first "FUN.": "Fun.Add" gives "Add".
                int index = m_command.EditData.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf("FUN.");
                return (m_command.EditData.Remove(index, "FUN.".Length));
            }
        }

        /// <summary>
        /// OUTH
        /// </summary>
        protected internal string OUTHString
        {
            get
            {
                // Built from the OUT enum member's name, giving "OUTH"; OUTHSString below gives
                // "OUTHS" the same way.
                return (ExpertDialogParam.ExpertCircuitType.OUT.ToString() + "H");
            }
        }

        /// <summary>
        /// OUTHS
        /// </summary>
        protected internal string OUTHSString
        {
            get
            {
                return (ExpertDialogParam.ExpertCircuitType.OUT.ToString() + "HS");
            }
        }

        #endregion

        #region プロテクト instance変数
        /// <summary>プログラムタイプ</summary>
        protected internal POUType m_pouType = POUType.UNKNOWN;

        /// <summary>
        /// ファンクションモード
        /// </summary>
        protected internal int m_FunctionMode = 0x00000080;

        /// <summary>
        /// 現在の回路列数
        /// </summary>
        protected internal int m_totalColCount = 14;

        /// <summary>文字列シングルクオート</summary>
        protected internal string m_strSingleQuotation = "'";
        /// <summary>文字列ダブルクオート</summary>
        protected internal string m_strDoubleQuotation = "\"";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">入力コマンド</param>
        internal CheckerBase(CommandParam command)
        {
            // 入力コマンド
            m_command = command;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// チェック主処理
        /// </summary>
        internal virtual ParserResult Check()
        {
            // 文法解析
            var parser = new Command.CommandParser(m_command);
            // The parser works on m_command itself; the checks below run only when it returns
            // Continue.
            var parserResult = parser.Execute();

            #region パース終了判定
            // Any other result is handed back at once, leaving m_pouType, m_FunctionMode and
            // m_totalColCount at their previous values.
            if (ParserResult.Continue != parserResult)
            {
                return parserResult;
            }
            #endregion
            
            #region デバイス範囲チェック
            // Throws LDApplicationException on the first argument outside its range, so Check ends
            // without returning a result.
            CheckDeviceRange(m_command);
            #endregion

            #region キーワードチェック
            //FB.,Fun.の場合，キーワードチェックしない
            if (!(IsFBDotString || IsFunDotString))
            {
                // Like the range check, this throws on the first rejected argument.
                CheckKeyword(m_command);
            }
            #endregion

            #region プログラムタイプ取得
            // Only the three POU kinds set the type; any other result, including null, leaves
            // m_pouType unchanged.
            IPou pou = m_command.PlatAdapter.GetPouElement(m_command.PouId);
            if (pou is IPrgPou)
            {
                //プログラム
                m_pouType = POUType.PROGRAM;
            }
            else if (pou is IFbPou)
            {
                //FB
                m_pouType = POUType.FB;
            }
            else if (pou is IFunPou)
            {
                // Function
                m_pouType = POUType.FUN;
            }
            #endregion

            #region ファンクションモード取得
            //ファンクションモード取得
            m_FunctionMode = m_command.PlatAdapter.GetFunctionMode();
            #endregion

            #region 回路列数取得
            // Grid columns plus the configured contact count plus one: for example, 10 grid
            // columns and 3 contacts give 14.
            m_totalColCount =
                GridModelCommon.PointerGridGeometry.ColSize + m_command.PlatAdapter.LadderOptionAccessor.CircuitContact + 1;
            #endregion

            // Reaching this line always returns Continue, because every other parser result was
            // returned earlier.
            return parserResult;
        }

        #endregion

        #region 非公開オーバーライド可能メソッド
        ///<summary>
        ///ユーザ機器装置指定デバイスチェック
        ///</summary>
        /// <param name="command">入力コマンド</param>
        ///<exception cref="LDApplicationException">装置名付ラベルだった場合。</exception>
        internal void CheckCommandUseKiki(CommandParam command)
        {
            // Rejects on the first argument that begins with a single quote; an empty argument
            // list passes.
            foreach (String argu in command.Argument)
            {
                //入力したラベルがユーザ機器の装置名付ならエラー
                if (argu.StartsWith(m_strSingleQuotation))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_EQUIPMENT_NAME);
                }
            }
        }

        /// <summary>
        /// 入力デバイス範囲の検査を行う
        /// </summary>
        /// <param name="command">入力コマンド</param>
        internal void CheckDeviceRange(CommandParam command)
        {
            foreach (string device in command.Argument)
            {
                // Reset for every argument, so a constant flag from one argument does not carry
                // into the next.
                bool forceConvertFlg = false;
                if (command.PlatAdapter.IsDevice(device))
                {
                    try
                    {
                        // A new analyzer is created and disposed for each device lookup.
                        using (var devAna = new CDeviceAnalyzerProxy())
                        {
                            short typeCode = devAna.GetDeviceKind(device);
                            // 裸定数出力命令"."で入力されているかのチェック
                            if ((short)DeviceKind.DeviceKindConstDouble == typeCode)
                            {
                                // Makes the range check below run with its force-convert flag set
                                // for this argument.
                                forceConvertFlg = true;
                            }
                        }
                    }
                    catch (DeviceAnalyzerApplicationException)
                    {
                        //システムラベルが定数に当てはまらない場合
                    }

                }
                // 範囲指定外のデバイスチェック
                if (command.PlatAdapter.IsDeviceForCheck(device)
                    && !command.PlatAdapter.IsDeviceInRange(device, forceConvertFlg))
                {
                    // Raised for the first argument that IsDeviceForCheck accepts but
                    // IsDeviceInRange rejects; arguments that are not checkable devices never get
                    // here.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Device_range_Error);
                }
            }
        }

        /// <summary>
        /// キーワードの検査を行う
        /// </summary>
        /// <param name="command">入力コマンド</param>
        internal void CheckKeyword(CommandParam command)
        {
            Variable variable;

            foreach (String argu in command.Argument)
            {
                // Converted before the test for every argument, because a null result alone is
                // enough to reject it.
                variable = command.PlatAdapter.UserStringToVariable(argu, VariableType.NONE);
                // Fails when a non-device is reported as a keyword by KeyWordCheck, or when the
                // argument cannot be turned into a variable at all. Condition 2 is the device
                // condition, as in the part's other keyword checks of an argument.
                if ((!command.PlatAdapter.IsDevice(argu) && (command.PlatAdapter.KeyWordCheck(0xFFFF, 2, argu) != 0)) ||
                    (variable == null))
                {
                    // 配列変数最大長の取得
                    ulong arrayLabelMaxLength = command.PlatAdapter.GetArrayLabelMaxLength();
                    // The message parameters are the label length limit first and then the array
                    // label limit, the same order CheckCommandLength uses.
                    List<String> errorParam = new List<String>();
                    // ラベルチェック
                    {
                        uint labelMaxLength = command.PlatAdapter.GetLabelMaxLength();
                        errorParam.Add(labelMaxLength.ToString());
                        errorParam.Add(arrayLabelMaxLength.ToString());
                    }
                    var ex = new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);
                    // Stored under the full type name of List<String>, so a handler can find the
                    // parameters in Data.
                    ex.Data.Add(typeof(List<String>).ToString(), errorParam);
                    throw ex;
                }
            }
        }
        #endregion

        #region 非公開非オーバーライド可能メソッド

        /// <summary>
        /// Commandの入力項目チェック
        /// </summary>
        /// <param name="typeCheckNum">チェック項目種別</param>
        /// <param name="inputString">入力文字列</param>
        /// <param name="errorParam">エラー項目パラメータ</param>
        /// <returns>チェック結果</returns>
        internal ParserResult CheckCommandLength(TypeCheck typeCheckNum, string inputString,
                                                 ref List<String> errorParam)
        {
            //必要引数の検査
            if (CheckArgument(typeCheckNum, inputString))
            {
                // CheckArgument returns true for TypeCheck.Nothing or a null input, so such a call
                // is reported as a programming error, not a user error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 配列変数最大長の取得
            ulong arrayLabelMaxLength = m_command.PlatAdapter.GetArrayLabelMaxLength();

            // Only DeviceLabel and Comment reach this switch, because every other value threw
            // above.
            switch (typeCheckNum)
            {
                case TypeCheck.DeviceLabel: //デバイス & ラベル
                    // Fails if the label or device is too long or its array index is rejected;
                    // errorParam then receives the two limits in the order label, array label.
                    if ((!m_command.PlatAdapter.CheckInputLabelDeviceLength(inputString)) ||
                        (!m_command.PlatAdapter.CheckArrayNo(inputString))
                        )
                    {
                        // ラベルチェック
                        {
                            uint labelMaxLength = m_command.PlatAdapter.GetLabelMaxLength();
                            errorParam.Add(labelMaxLength.ToString());
                            errorParam.Add(arrayLabelMaxLength.ToString());
                        }

                        return ParserResult.ErrorRet;
                    }
                    break;
                case TypeCheck.Comment: //デバイスコメント
                    int maxLength = m_command.PlatAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength;
                    // Only a strictly longer comment fails: with a limit of 32, 32 characters pass
                    // and 33 fail. The array label limit is added as the second parameter here as
                    // well.
                    if (maxLength < inputString.Length)
                    {
                        errorParam.Add(maxLength.ToString());
                        errorParam.Add(arrayLabelMaxLength.ToString());
                        return ParserResult.ErrorRet;
                    }
                    break;
            }

            // Continue means the input passed; on this path errorParam is left unchanged.
            return ParserResult.Continue;
        }


        /// <summary>
        /// 引数指定チェック
        /// </summary>
        /// <param name="checkNum">チェック項目</param>
        /// <param name="inputString">入力文字列</param>
        /// <returns>
        /// [true:チェック項目対象外または指定値nullエラー][false:指定値有り]
        /// </returns>
        protected bool CheckArgument(TypeCheck checkNum, string inputString)
        {
            //デバイス & ラベル、デバイスコメント以外または指定値なし
            if ((TypeCheck.DeviceLabel != checkNum && TypeCheck.Comment != checkNum) ||
                null == inputString)
            {
                // True means not checkable, so callers must treat true as the failure case.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 入力文字列が回路記号のみだった場合true
        /// </summary>
        /// <param name="symbolName"></param>
        /// <returns></returns>
        protected bool IsOnlyRegistCircuitSymbol(string symbolName)
        {
            // LD and OR are prefix tests, so "LDI", "LDP" or "ORF" also match, while OUT and CMD
            // must match exactly, so "OUTH" gives false. The test is case-sensitive, and
            // symbolName must not be null.
            if (symbolName.StartsWith(CircuitSymbol.LD.ToString()) || symbolName.StartsWith(CircuitSymbol.OR.ToString()) ||
                symbolName.Equals(CircuitSymbol.OUT.ToString()) || symbolName.Equals(CircuitSymbol.CMD.ToString()))
            {
                return true;
            }
            return false;
        }

        #endregion

        ///<summary>
        ///チェック項目種別
        ///</summary>
        internal enum TypeCheck
        {
            /// <summary> 何もチェックしない</summary>
            Nothing,
            /// <summary> デバイス&ラベル</summary>
            DeviceLabel,
            /// <summary> デバイスコメント</summary>
            Comment
        }
    }
}
