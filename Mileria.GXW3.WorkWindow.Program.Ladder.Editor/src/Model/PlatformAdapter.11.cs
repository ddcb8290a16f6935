/*
 * Validates circuit-section statements before they are inserted or edited, runs instruction and
 * reserved-word checks through the checker controller, reads and writes the editor font size, and
 * forwards calls to window, dialog, jump and autocomplete services. Each validation method returns
 * normally when the input is acceptable and otherwise throws an LDApplicationException carrying an
 * ErrorCode and, for some errors, message arguments in its Data dictionary. The autocomplete
 * controller is held in m_autoCompleteIF, which InitializeAutoCompleteIF fills lazily; most of its
 * wrappers tolerate a null field, but Hide needs initialization first. Per-body edit mode and
 * scope block ID live on the ILdBody element looked up by body ID, and m_elementID selects the
 * program that safety, label and zoom-back lookups start from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Library.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Dialog.Label.UnDefineLabel;
using Mileria.GXW3.Domain.Managed.Lang;
using static Mileria.GXW3.Domain.Managed.Lang.Label;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Program;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using IWindowControl = Mileria.GXW3.Entity.Managed.Base.SystemInfo.IWindowControl;
using ISfcBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// C++ Program Interfaceのラップ関数
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// 指定されたポウで既に作成された回路区間文の数のチェックです。
        /// この機能は、次のような状況で使われます。
        /// 1. 回路区間文を挿入する。
        /// 2. 回路区間文の内容を修正する。
        /// </summary>
        /// <param name="statement"></param>
        /// <param name="pouId"></param>
        internal void CheckMaxSectionStatement(String statement, ulong pouId)
        {
            // 空の文の時はチェックしない
            if (string.IsNullOrEmpty(statement))
            {
                // An empty or null statement is not a section statement, so it cannot count toward
                // the limits.
                return;
            }
            // 「回路区間文ではない」時はチェックしない
            if (!statement.StartsWith(EditorCommon.Section_Statement_Title))
            {
                // Only text starting with the section-statement title is counted; other comments
                // and statements are not limited here.
                return;
            }

            // ポウ単位で作成された回路区間文の数のチェック
            int count = this.GetSectionStatementCountInPou(pouId);

            // The new statement is counted as well, so with limit L and L statements already in
            // the POU, L < L+1 throws, while with L-1 existing, L < L is false and the check moves
            // on to the project limit.
            if (EditorCommon.Size_Section_Program < count + 1)
            {
                LDApplicationException e = new LDApplicationException(LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROGRAM);
                String langauge = EditorCommon.Size_Section_Program.ToString();
                // The limit is stored as a one-element string list under two keys, the type-name
                // string of List<String> and the additional-info key, so either lookup finds the
                // argument for the message.
                e.Data[typeof(List<String>).ToString()] = new List<String>() { langauge };
                e.Data[EditorCommon.Exception_Additional_Info] = new List<String>() { langauge };
                throw e;
            }

            // プロジェクト単位で作成された回路区間文の数のチェック
            count = this.GetSectionStatementCountInProject();
            // The project-wide limit is checked only after the POU limit passes, so when both are
            // exceeded the POU error is the one reported.
            if (EditorCommon.Size_Section_Project < count + 1)
            {
                LDApplicationException e = new LDApplicationException(LDApplicationException.ErrorCode.MAXIMUM_SPRIT_PROGRAM_OVER_IN_PROJECT);
                String langauge = EditorCommon.Size_Section_Project.ToString();
                e.Data[typeof(List<String>).ToString()] = new List<String>() { langauge };
                e.Data[EditorCommon.Exception_Additional_Info] = new List<String>() { langauge };
                throw e;
            }
        }

        /// <summary>
        /// 回路区間文がスペースのみチェックです。
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckStatementStringWithoutSpace(string StatementString)
        {
            // Null, empty and whitespace-only text are all rejected by this single test.
            if (String.IsNullOrWhiteSpace(StatementString))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_AllSpace_Error);
            }
        }

        /// <summary>
        /// 回路区間文に改行チェックです。
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckStatementStringWithEnter(string StatementString)
        {
            // The forbidden text comes from the string resource table on each call, not from a
            // literal. Contains throws NullReferenceException on a null string, so
            // CheckStatementStringWithoutSpace should run first to reject null with a proper error
            // code.
            if (StatementString.Contains(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.MessageSectionStatementEnterError)))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Changingline_Error);
            }
        }

        /// <summary>
        /// 回路区間文にコロンチェックです。
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckStatementStringWithColon(string StatementString)
        {
            // Same pattern as the line-break check: any occurrence of the resource string rejects
            // the statement.
            if (StatementString.Contains(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.MessageSectionStatementColonError)))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Colon_Error);
            }
        }

        /// <summary>
        /// 回路区間文にENDチェックです。
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckStatementStringWithEnd(string StatementString)
        {
            // Same pattern again, using the END resource string as the forbidden substring.
            if (StatementString.Contains(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.MessageSectionStatementEndError)))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_End_Error);
            }
        }


        /// <summary>
        /// 回路区間文に重複チェックです。
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckSameSectionStatementAsStatementString(ulong bodyId, string StatementString)
        {
            // 全てのリスト取得
            List<LadderBlock> sectionStatementBlockItemsList = this.GetLdBodyElement(bodyId).GetSectionStatementBlockItemsList();
            // Never read; duplicates are detected in the loop below without collecting them.
            List<Tuple<Id, string>> sameSectionStatement = new List<Tuple<Id, string>>();

            // One translator is built and reused for every block in the loop.
            ScriptToGridTranslator sctran = new ScriptToGridTranslator(this.LabelDatabase, this.FunctionBlockDatabase, this.FunctionDatabase, this.TranslatorContext);
            // Stored block text includes the section-comment title, so the candidate gets the same
            // prefix before it is compared.
            string newStatementName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.TitleSectionComment) + StatementString;

            // 全てのリスト確認
            foreach (LadderBlock ladderBody in sectionStatementBlockItemsList)
            {
                Id id = ladderBody.Id;
                String scriptText = ladderBody.Data;

                // 下位の回路を摘出するメソッドを呼び出し、一つ下の木構造を作る
                LadderBlockGrid ladderBlockGrid = sctran.Translate(id, scriptText, Project);
                ladderBlockGrid.Id = id;
                // Only blocks that translate to a StatementGrid are compared, and the string ==
                // comparison is ordinal and case-sensitive, so a statement differing only in
                // letter case is not treated as a duplicate.
                if (ladderBlockGrid is StatementGrid && (ladderBlockGrid as StatementGrid).Statement.Text == newStatementName)
                {
                    // The user's text without the prefix is passed as the message argument.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_Same_Error)
                    {
                        Data = { { typeof(List<string>).ToString(), new List<string>() { StatementString } } }
                    };
                }
            }
        }

        /// <summary>
        /// 回路区間文の制限
        /// </summary>
        /// <param name="StatementString"></param>
        internal void CheckStatementStringOverSectionString(string StatementString)
        {
            string newStatementName = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.TitleSectionComment) + StatementString;
            // The length limit applies to the prefixed name, so a title of P characters plus S
            // typed characters fails when P+S exceeds SectionStatementMaxLength. Length counts
            // UTF-16 code units.
            if (SectionStatementMaxLength < newStatementName.Length)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_StringCounts_Over);
            }
        }

        /// <summary>
        /// 回路区間文を制限ブロック表示でチェック
        /// </summary>
        internal void CheckSectionStatementInLimitedShow(string StatementString, ulong pouId, Id cuttentBlockId)
        {

            // Both lookups run before the sync test below, so a missing body element surfaces here
            // even when the method would otherwise return early.
            Id scopeBlockId = this.GetScopeBlockIdByPouId(pouId);
            ulong entityId = this.GetBodyElementByPouId(pouId).Id;

            if (this.IsLeftRightNotSync)
            {
                return;
            }

            // The branch runs only when a scope block is set, it is the current block, and the
            // text is a section statement. Its only effect is the GetOverwriteMode call. This
            // method never throws its own error.
            if (scopeBlockId != null && scopeBlockId.Equals(cuttentBlockId) && StatementString.StartsWith(EditorCommon.Section_Statement_Title))
            {
                // 返り値は使わない。モードは変更しない。
                bool overwriteMode = this.GetOverwriteMode(entityId);
            }
        }

        /// <summary>
        /// Rejects section statements when the editor is in SFC action or SFC transition mode.
        /// Empty and non-section text passes unchecked.
        /// </summary>
        internal void CheckSectionStatementInSFCZoom(string StatementString)
        {
            if (string.IsNullOrEmpty(StatementString))
            {
                return;
            }
            // 「回路区間文ではない」時はチェックしない
            if (!StatementString.StartsWith(EditorCommon.Section_Statement_Title))
            {
                return;
            }
            // 「SFC回路とSFC遷移条件式回路では、回路区間文を挿入できない。
            int functionMode = this.GetFunctionMode();
            // Exact equality is used, so a mode value carrying extra bits besides SfcAction or
            // SfcTransition does not match.
            if ((int)FunctionMode.SfcAction == functionMode || (int)FunctionMode.SfcTransition == functionMode)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Section_Statement_In_SFC);
            }
        }

        /// <summary>
        /// 次の回路IDを取得する
        /// </summary>
        internal Id GetNextCircuitBlockId(Id blockID, ulong bodyId)
        {
            Id result = null;
            try
            {
                var body = this.GetLdBodyElement(bodyId);
                if (body != null)
                {
                    // Delegates to the body with a fixed second argument. A null result means
                    // there is no following block.
                    result = body.GetNextBlockId(blockID, 113);
                }
            }
            catch
            {
                // Any failure, including a missing body, is reported as null rather than thrown,
                // so callers must treat null both as "no next block" and as "lookup failed".
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 前の回路IDを取得する
        /// </summary>
        internal Id GetPrevCircuitBlockId(Id blockID, ulong bodyId)
        {
            Id result = null;
            try
            {
                var body = this.GetLdBodyElement(bodyId);
                if (body != null)
                {
                    // Mirror of GetNextCircuitBlockId, asking the body for the preceding block
                    // with the same fixed argument.
                    result = body.GetPreviousBlockId(blockID, 113);
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 配列ラベルの最大長を返します。(ASCII 256 文字)
        /// </summary>
        /// <returns>
        /// 配列ラベルの最大長
        /// </returns>
        public ulong GetArrayLabelMaxLength(DataType type)
        {
            ulong size = 0;
            // The limit comes from the hardware-info provider for the data type's integer value,
            // so it can differ by type.
            m_HWInfoProvider.GetArrayRange((int)type, out size);
            return size;
        }

        /// <summary>
        /// 配列ラベルの最大長を返します。(ASCII 256 文字)
        /// </summary>
        /// <returns>
        /// 配列ラベルの最大長
        /// </returns>
        public ulong GetArrayLabelMaxLength()
        {
            // The parameterless overload reports the limit for BOOL arrays.
            return this.GetArrayLabelMaxLength(DataType.VarType_Bool);
        }

        /// <summary>
        /// 命令チェックを行う。
        /// </summary>
        /// <param name="checkTarget">チェック対象</param>
        /// <param name="deviceType">デバイス種別</param>
        /// <returns>チェック結果</returns>
        public int InstructionCheck(string checkTarget, out int deviceType)
        {
            try
            {
                CheckResults checkResult = null;
                int cpuId = this.GetCpuId();
                int functionmode;
                functionmode = GetFunctionMode();
                // Safety POUs are checked with both the Safety and SafetyMaster bits added to the
                // editor's function mode.
                if (this.IsSafetyPou())
                {
                    functionmode |= ((int)FunctionMode.Safety |
                                     (int)FunctionMode.SafetyMaster);
                }
                // The checker fills deviceType and checkResult. deviceType is set before the TRAN
                // shortcut below, so callers still receive it when 0 is returned.
                this.m_checker.InstructionCheck(cpuId, checkTarget, functionmode, out deviceType, out checkResult);
                // TRAN is accepted only when the mode equals SfcTransition exactly; once the
                // safety bits have been ORed in above, this comparison is false and TRAN goes
                // through normal error reporting.
                if ((int)FunctionMode.SfcTransition == functionmode && "TRAN".Equals(checkTarget))
                {
                    return 0;
                }

                // Only the first error code in the result is reported.
                return checkResult.GetErrorCode(0);
            }
            catch (CheckerControllerException)
            {
                // Checker failures are mapped to an invalid-instruction error. Out-of-memory is
                // rethrown unchanged, and every other exception becomes an environment error.
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// Tests the Safety bit of the function mode on the POU that owns m_elementID. A missing
        /// POU or any exception yields false.
        /// </summary>
        internal bool IsSafetyPou()
        {
            try
            {
                var pouContainer = this.GetParentPouElement(this.m_elementID);
                if (pouContainer == null)
                {
                    return false;
                }
                // Masking keeps only the Safety bit, so other mode bits do not affect the result.
                uint container = (uint)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & pouContainer.FunctionMode;
                if ((uint)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety == container)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the project mode under the root named RootName and tests its Safety bit. If no
        /// project element is found, the dereference throws and the catch returns false.
        /// </summary>
        internal bool IsSafetyProject()
        {
            try
            {
                IRoot rootContainer = this.m_provider.FindRoot(this.RootName);
                var projectContainer = rootContainer.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                return ((int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety) == ((int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety & projectContainer.ProjectMode);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 予約語チェックを行う
        /// </summary>
        /// <param name="keyWordType"></param>
        /// <param name="prohibitionType"></param>
        /// <param name="checkTarget"></param>
        /// <returns></returns>
        public int KeyWordCheck(int keyWordType, int prohibitionType, string checkTarget)
        {

            // checkResult is reused across calls. The result variable stays 0 and is returned only
            // when no piece fails.
            CheckResults checkResult = null;
            int result;

            // A bare EN or ENO, in any letter case, is accepted at once without a checker call.
            if (checkTarget.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EN") || checkTarget.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("ENO"))
            {
                return 0;
            }

            // Splitting on brackets and commas turns "ARR[3]" into "ARR", "3" and "", so array
            // names and index texts are checked as separate pieces.
            string[] divArray = DivideArray(checkTarget);
            result = 0;


            foreach (string temp in divArray)
            {
                // Dotted pieces are split into parts and have known suffixes removed before each
                // part is checked, so "FB1.Q.N" ends up checking only "FB1" and "Q".
                if (temp.Contains("."))
                {
                    string[] label = temp.Split('.');
                    // At most one trailing N, C or S part is removed, and this happens before the
                    // EN/ENO test, so "FB1.ENO.N" drops N and then ENO.
                    if (label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("N") || label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("C") || label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("S"))
                    {
                        var resultLabel = label.ToList();
                        resultLabel.RemoveAt(label.Length - 1);
                        label = resultLabel.ToArray();
                    }

                    if (label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("EN") || label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture).Equals("ENO"))
                    {
                        var resultLabel = label.ToList();
                        resultLabel.RemoveAt(label.Length - 1);
                        label = resultLabel.ToArray();
                    }

                    // For prohibition type 2, one trailing A, B, D, E or F part is also removed,
                    // but only if at least two parts remain, so a lone "A" left after stripping is
                    // still checked.
                    if (2 == prohibitionType && label.Length > 1)
                    {
                        var typeCheck = label[label.Length - 1].ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (typeCheck.Equals("A") || typeCheck.Equals("B") || typeCheck.Equals("D") || typeCheck.Equals("E") || typeCheck.Equals("F"))
                        {
                            var resultLabel = label.ToList();
                            resultLabel.RemoveAt(label.Length - 1);
                            label = resultLabel.ToArray();
                        }
                    }

                    foreach (string e in label)
                    {
                        this.m_checker.KeywordCheck(GetCpuId(), keyWordType, prohibitionType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody, e, out checkResult);
                        // The first part that produces any result stops the scan. The result
                        // count, not an individual code, is returned as the non-zero error value.
                        if (checkResult != null && checkResult.GetSize() != 0)
                        {
                            //エラーコードを返す
                            return checkResult.GetSize();
                        }
                    }

                }
                else if (!IsDevice(temp))
                {
                    this.m_checker.KeywordCheck(GetCpuId(), keyWordType, prohibitionType, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody, temp, out checkResult);
                    if (checkResult != null && checkResult.GetSize() != 0)
                    {
                        //エラーコードを返す
                        return checkResult.GetSize();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fb情報が更新された場合,更新する際に呼びだされる。(FB数:上限128個迄。PFB:上限128個迄。)  
        /// </summary>
        /// <param name="tagDataInstanceLabelId"></param>
        /// <param name="tagDataInstanceName"></param>
        /// <param name="tagDataInstanceTypeName"></param>
        /// <param name="diagDataTreeId"></param>
        internal void UpdateFbProperty(UInt64 fbInstanceLabelId, string fbInstanceName, string fbInstanceTypeName, UInt64 tagDataInstanceLabelId, string tagDataInstanceName, string tagDataInstanceTypeName, UInt64 diagDataTreeId)
        {
            ServiceProvider provider = new ServiceProvider();
            IFBPropertyAction updateWindow = null;
            // The action object comes from ServiceProvider and is used without a null test, unlike
            // UpdateLabelCommentWindow below.
            provider.ProvideService<IFBPropertyAction>(out updateWindow);
            updateWindow.UpdateFBProperty(fbInstanceLabelId, fbInstanceName, fbInstanceTypeName, tagDataInstanceLabelId, tagDataInstanceName, tagDataInstanceTypeName, diagDataTreeId);
        }

        /// <summary>
        /// Fb情報が更新された場合,更新する際に呼びだされる。(FB数:上限128個迄。PFB:上限128個迄。)
        /// </summary>
        internal void ShowFbPropertyManagement(UInt64 fbInstanceLabelId, string fbInstanceName, string fbInstanceTypeName, UInt64 tagDataInstanceLabelId, string tagDataInstanceName, string tagDataInstanceTypeName, bool isOnline)
        {
            ServiceProvider provider = new ServiceProvider();
            IFBPropertyAction fbPropertyAction = null;
            provider.ProvideService<IFBPropertyAction>(out fbPropertyAction);
            // Opens the FB property management dialog through the same service, passing the online
            // flag through unchanged.
            fbPropertyAction.ShowFBPropertyManagementDialog(fbInstanceLabelId, fbInstanceName, fbInstanceTypeName, tagDataInstanceLabelId, tagDataInstanceName, tagDataInstanceTypeName, isOnline);
        }


        /// <summary>
        /// ラベルコメントウィンドウを再描画する。
        /// </summary>
        internal void UpdateLabelCommentWindow(UInt64 labelId, string instanceName, UInt64 windowElementId)
        {
            ServiceProvider provider = new ServiceProvider();
            ILabelCommentAction action = null;
            provider.ProvideService<ILabelCommentAction>(out action);
            // When no label-comment service is provided, nothing is redrawn and no error is
            // raised.
            if (action != null)
            {
                action.UpdateLabelCommentWindowByName(labelId, instanceName, windowElementId);
            }
        }

        /// <summary>
        /// 予約変数を分割
        /// </summary>
        /// <param name="variableNameArray">予約変数が格納された配列</param>
        /// <returns>予約変数のみの配列</returns>
        private string[] DivideArray(string variableNameArray)
        {

            char[] delimiter = { '[', ']', ',' };
            // Consecutive or trailing delimiters produce empty strings, for example "A[1][2]"
            // gives "A", "1", "", "2", "".
            string[] rows = variableNameArray.Split(delimiter);
            return rows;
        }

        /// <summary>
        /// ラベル登録可能かどうか
        /// </summary>
        /// <returns>ラベル登録可能判定</returns>
        public Boolean CanRegisterLabel(string label)
        {
            //まずチェックを行う

            if (!string.IsNullOrEmpty(label))
            {
                LabelChecker.CanRegisterLabelResult result = LabelChecker.CanRegisterLabelResult.none;
                // The checker is scoped to the current program ID and disposed as soon as the
                // result is read.
                using (LabelChecker checker = new LabelChecker(m_elementID))
                {
                    checker.CanRegisterLabel(label, out result);
                }
                // Any result other than none, including one the checker sets for a problem, means
                // the label cannot be registered.
                return result == LabelChecker.CanRegisterLabelResult.none;
            }
            else
            {
                // An empty or null name can never be registered.
                return false;
            }
        }

        /// <summary>
        /// フォントサイズを設定する。
        /// </summary>
        /// <param name="fontSize"></param>
        /// <param name="overrideSign"></param>
        internal void SetFontSize(int fontSize, bool overrideSign)
        {
            //カラーフォントを取得
            ColorFontData data = this.GetColorFontData();

            //カラーフォント情報のエレメントを取得
            IColorFontInfo colorFontInfoElement = this.GetColorFontElement();
            // The element is required to write the data back, so a missing element fails before
            // the font data is changed.
            if (colorFontInfoElement == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            // With overrideSign the caller's value is stored as-is, sign included. Otherwise the
            // stored sign is kept and only the magnitude changes, so -15 with a request of 12
            // becomes -12.
            if (overrideSign)
            {
                data.font.lfHeight = fontSize;
            }
            else
            {
                data.font.lfHeight = Math.Sign(data.font.lfHeight) * Math.Abs(fontSize);
            }

            // An explicit size disables the system-font flag. The face name is copied from the
            // font built from the current data, so the stored data still names a concrete face.
            if (data.useSystemFont)
            {
                data.useSystemFont = false;
                using (var font = data.font.ToFont())
                {
                    data.font.lfFaceName = font.Name;
                }
            }

            //色/フォント情報を設定
            colorFontInfoElement.SetColorFontData(data);
        }

        /// <summary>
        /// フォントサイズを返す
        /// </summary>
        /// <returns>フォントサイズ</returns>
        internal int GetFontSize(Boolean requestDefault = false)
        {
            // requestDefault reads the factory default settings instead of the user's.
            ColorFontData data = new ColorFontData();
            IColorFontInfo element = this.GetColorFontElement(requestDefault);
            if (element == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            element.GetColorFontData(this.COLOR_FONT_DATA_ID, out data);

            // The initial 11 is always overwritten by the built font's size, truncated toward
            // zero, so a 10.5 point font reports 10.
            int defaultFontSize = 11;
            using (var font = data.font.ToFont())
            {
                defaultFontSize = (int)font.Size;
            }
            return defaultFontSize;
        }

        #region "EntityElementGetter"

        /// <summary>
        /// カラーフォント情報エレメントを取得する
        /// </summary>
        /// <returns></returns>
        private Entity.Managed.Base.User.IColorFontInfo GetColorFontElement(Boolean requestDefault = false)
        {
            IRoot root = null;
            // The Default root holds default values and the User root holds the user's current
            // settings.
            if (requestDefault)
            {
                root = this.m_provider.FindRoot(Default);
            }
            else {
                root = this.m_provider.FindRoot(User);
            }

            if (root == null)
            {
                return null;
            }

            IElement[] elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
            // Exactly one color/font element must exist. None or several both return null, which
            // callers turn into an environment error.
            if (elements == null || elements.Length != 1)
            {
                return null;
            }

            return elements[0] as Entity.Managed.Base.User.IColorFontInfo;
        }

        #endregion

        /// <summary>
        /// オートコンプリートI/Fを初期化する
        /// </summary>
        internal IAutoCompleteController InitializeAutoCompleteIF()
        {
            // The controller is requested only once and then cached. If the service is not
            // provided, the field stays null and the next call tries again.
            if (null == this.m_autoCompleteIF)
            {
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<IAutoCompleteController>(out this.m_autoCompleteIF);
            }
            return this.m_autoCompleteIF;
        }

        /// <summary>
        /// プログラムIDを返す
        /// </summary>
        /// <returns>プログラムID</returns>
        internal UInt64 GetElementID()
        {
            return this.m_elementID;
        }

        /// <summary>
        /// オートコンプリートの表示可否状態を取得する
        /// </summary>
        /// <returns>オートコンプリートの表示可否状態</returns>
        internal bool IsVisible()
        {
            // Reports false when the controller has not been initialized.
            bool result = false;
            if (null != this.m_autoCompleteIF)
            {
                result = this.m_autoCompleteIF.IsVisible();
            }
            return result;
        }

        /// <summary>
        /// Hides the autocomplete popup. Unlike the other wrappers this dereferences
        /// m_autoCompleteIF directly, so InitializeAutoCompleteIF must have run first.
        /// </summary>
        internal void Hide()
        {
            this.m_autoCompleteIF.Hide();
        }

        /// <summary>
        /// Hands the argument box form to the autocomplete controller. If the controller is not
        /// initialized, nothing happens.
        /// </summary>
        internal void SetLDArgmentBox(System.Windows.Forms.Form ldArgmentBox)
        {
            if (this.m_autoCompleteIF != null)
            {
                this.m_autoCompleteIF.SetLDArgmentBox(ldArgmentBox);
            }
        }

        /// <summary>
        /// Reports whether the point lies inside the autocomplete dialog. It is false when the
        /// controller is not initialized.
        /// </summary>
        internal bool IsMouseInAuto(Point mousePoint)
        {
            bool result = false;
            if (null != this.m_autoCompleteIF)
            {
                result = this.m_autoCompleteIF.IsMouseInAutoDialog(mousePoint);
            }
            return result;
        }

        /// <summary>
        /// 命令情報(命令書式窓が開いているときの命令名の検索)
        /// </summary>
        /// <param name="Filter">命令名</param>
        /// <param name="m_elementID">プログラムID</param>
        /// <returns>命令かどうか</returns>
        public bool IsInstruction(string Filter, ulong m_elementID)
        {
            bool result = false;
            if (null != this.m_autoCompleteIF)
            {
                // The parameter named m_elementID shadows the field, so the caller's program ID is
                // passed, not this adapter's.
                result = this.m_autoCompleteIF.IsInstruction(Filter, m_elementID);
            }
            return result;
        }


        /// <summary>
        /// 指定回路の編集モードを設定する。
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="type"></param>
        internal virtual void SetPrgMode(ulong ldBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type)
        {
            // Writes straight to the body element. An unknown body ID fails here with whatever
            // GetLdBodyElement does.
            this.GetLdBodyElement(ldBodyId).Mode = type;
        }

        /// <summary>
        /// 指定回路の編集モードを取得する。
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <returns></returns>
        internal virtual Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE GetPrgMode(ulong ldBodyId)
        {
            return this.GetLdBodyElement(ldBodyId).Mode;
        }

        /// <summary>
        /// メインプログラムの編集モードを設定する。
        /// </summary>
        /// <param name="type"></param>
        internal virtual void SetPrgModeAll(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type)
        {
            // A null list means there are no bodies, and the method returns without changes.
            IElement[] elements = this.GetLdBodyElements();
            if (elements == null)
            {
                return;
            }
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement element in elements)
            {
                IElement pouElement = this.GetParentPouElement(element.ElemId);
                // Bodies with no parent POU, with a security-locked parent, or that are read-only
                // keep their current mode.
                if (pouElement != null && false == (pouElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData).GetSecurityLockStateFlag()
                     && !this.IsReadOnly(element))
                {
                    (element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).Mode = type;
                }
            }
        }
        /// <summary>
        /// Stores the scope block on the body as a string. A null block is stored as an empty
        /// string, which is how RemovePosScope clears it.
        /// </summary>
        internal void SetScopeBlockId(ulong bodyId, Id blockId)
        {
            ILdBody body = this.GetLdBodyElement(bodyId);
            String blockTranslateId = string.Empty;
            if (blockId != null)
            {
                // The Id is converted to its text form because the body element holds the scope as
                // a string.
                blockTranslateId = new Mileria.GXW3.Utility.Managed.Translator.Lang.IdToStringTranslator(this.TranslatorContext).Translate(blockId);
            }
            body.ScopeBlockId = blockTranslateId;

        }
        /// <summary>
        /// Reads the stored scope string and converts it back to an Id with the matching
        /// translator. The result for the empty string depends on that translator.
        /// </summary>
        internal virtual Id GetScopeBlockId(ulong bodyId)
        {
            string txt = this.GetLdBodyElement(bodyId).ScopeBlockId;
            return new Mileria.GXW3.Utility.Managed.Translator.Lang.StringToIdTranslator(this.TranslatorContext).Translate(txt);
        }

        /// <summary>
        /// Resolves the POU to its body element and then reads that body's scope block.
        /// </summary>
        internal Id GetScopeBlockIdByPouId(ulong pouId)
        {
            ulong entityId = this.GetBodyElementByPouId(pouId).Id;
            return this.GetScopeBlockId(entityId);
        }
        #region Delete
        /// <summary>
        /// Clears the scope by storing a null block, which SetScopeBlockId turns into an empty
        /// string.
        /// </summary>
        internal void RemovePosScope(ulong bodyId)
        {
            this.SetScopeBlockId(bodyId, null);
        }
        #endregion

        #region Window Control

        /// <summary>
        /// Activates windows for the given elements. Each project element ID is converted to its
        /// tree-view ID first.
        /// </summary>
        internal void ShowWindow(ulong[] elementIds)
        {
            IWindowControl controller = this.GetWindowControl();
            // The conversion happens for every ID, so the array passed on has the same length and
            // order as elementIds.
            controller.SetToActiveElementIdList(elementIds.Select(e => this.TranslateProjectToTreeViewId(e)).ToArray());
        }

        /// <summary>
        /// Activates a single window. Unlike ShowWindow, the ID is passed without tree-view
        /// conversion, so callers must supply an ID the window control accepts directly.
        /// </summary>
        internal void ZoomBack(ulong elementId)
        {
            IWindowControl controller = this.GetWindowControl();
            controller.SetToActiveElementIdList(new ulong[] { elementId });
        }

        /// <summary>
        /// 上位ポウを開く。
        /// </summary>
        /// (DD) JGW 162 上位ポウを開く場合、回路(Body)に遷移するようにする。
        internal void ZoomBack()
        {
            // Searches the Body descendants of the POU that owns the current program.
            IElement[] Bodies = this.GetParentPouElement(this.m_elementID).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);

            foreach (IElement Body in Bodies)
            {
                ISfcBody sfcBody = Body as ISfcBody;
                if (sfcBody != null)
                {

                    // Only an SFC body whose mode has neither the SfcAction nor the SfcTransition
                    // bit qualifies. Bodies that are not ISfcBody are skipped.
                    if ((sfcBody.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) == 0u)
                    {
                        var body = this.GetLdBodyElement(this.m_elementID);
                        //編集ウィンドウから、FB全体を検索してくるサービスを使って戻るようにする。
                        ServiceProvider provider = new ServiceProvider();
                        IJumpAction action = null;
                        provider.ProvideService<IJumpAction>(out action);
                        // The jump string joins the SFC body ID and the current ladder body's name
                        // with a tab, in the form ID=<id>\tPI=Label=<name>.
                        string jumpString = "ID=" + sfcBody.Id.ToString() + "\tPI=Label=" + body.Name;
                        action.Jump(jumpString);
                        // Only the first qualifying body is jumped to. If none qualifies, no jump
                        // happens.
                        break;
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Shows the dialog for defining an undefined label and returns its result. The two ref
        /// arguments change only when the user confirms and asks to open the label editor.
        /// </summary>
        internal DialogResult ShowUnDefinedLabelDlg(ulong pouId, string labelName, DataType domainType,
            ref bool openLabelEditor, ref String openLabelJumpInfo, string labelComment = "")
        {
            DialogResult result = DialogResult.OK;
            try
            {
                IMultiCommentSetting multiComment = this.GetMultiCommentSetting();
                if (multiComment == null)
                    throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
                // The currently visible comment language number is passed so the dialog edits the
                // comment in that language.
                int languageNo = multiComment.GetVisibleNo();

                using (UnDefinedLabelSetDlg setDlg = new UnDefinedLabelSetDlg(pouId, labelName, domainType, (ulong)languageNo))
                {
                    setDlg.InitLabelComment = labelComment;
                    setDlg.StartPosition = FormStartPosition.CenterParent;
                    result = setDlg.ShowDialog();
                    // With any other result, openLabelEditor and openLabelJumpInfo keep the values
                    // the caller passed in.
                    if (DialogResult.OK == result && setDlg.GetLabelEditorShowFlag)
                    {
                        openLabelJumpInfo = setDlg.GetJumpInfo();
                        openLabelEditor = true;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory is mapped to a system out-of-memory error, and other Gxw3Exception
                // failures become environment errors.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (Gxw3Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
            return result;
        }
    }
}
