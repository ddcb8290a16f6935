/*
 * Drives the program-setting part: it loads window and item information, validates typed or pasted
 * cell values, registers edited values, runs parameter checks and maps check results back onto
 * grid cells. The expected order is Initialize, which stores the element and connects the checker,
 * then BuildItemInfoArray, after which the edit, check, restore and dialog methods work on the
 * shared ItemInfo. CheckInputString, CheckPasteString and CheckAndRegistEditValue bracket their
 * registration with EntityAccessor.OperateElement, calling it with 0 before and with 2 after on
 * the same element. ProgramSettingControllerPrint adds one cached device-file dialog whose print
 * document is built on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>プログラム設定パーツのコントローラークラス</summary>
    public class ProgramSettingController
    {
        /// <summary>要素ＩＤ</summary>
        private ulong m_llElementID;
        /// <summary>子要素名</summary>
        private string m_szChildElementName;
        /// <summary>チェッカクラス</summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>エラーコードマップ</summary>
        private Dictionary<uint, uint> m_ErrorCode;
        /// <summary>イベント通知クラスのインスタンス</summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>プログラム設定用パラメータ情報</summary>
        private ST_PARAM_WNDINFO_PRGSETTING_ITEM m_stWndStructInfo;
        /// <summary>プログラム毎のファイルレジスタが設定可能であるか</summary>
        protected bool m_bFileRegOfEachProgram;

        /// <summary>コンストラクタ</summary>
        /// <param name="EventTransferInstance">イベント通知クラス</param>
        public ProgramSettingController(EventTransfer EventTransferInstance)
        {
            // The element ID and child name stay empty until Initialize; file-register-per-program
            // support starts as true and is recomputed only in BuildItemInfoArray.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new ProgramSettingItemInfo(m_EventTransferInstance);
            DeviceSettingsItemInfo = new DeviceSettingsItemInfo();
            MultiCoreSettingsItemInfo = new MultiCoreSettingsItemInfo();
            m_bFileRegOfEachProgram = true;

            //エラーコードをパラメータ上のエラー位置に変換するマップを作る
            m_ErrorCode = new Dictionary<uint, uint>();
            // Maps a checker error code (the dwSubInfo2 of a result) to a grid column;
            // CheckErrorResult uses it to decide whether a failed check concerns the edited
            // column. The pairs match GetErrorPosition case for case, but a code missing here has
            // no fallback.
            m_ErrorCode.Add(1, 2);
            m_ErrorCode.Add(2, 3);
            m_ErrorCode.Add(3, 4);
            m_ErrorCode.Add(8, 4);
            m_ErrorCode.Add(10, 4);
            m_ErrorCode.Add(11, 4);
            m_ErrorCode.Add(12, 4);
            m_ErrorCode.Add(13, 4);
            m_ErrorCode.Add(16, 4);
            m_ErrorCode.Add(9, 7);
            m_ErrorCode.Add(4, 8);
            m_ErrorCode.Add(5, 8);
            m_ErrorCode.Add(6, 8);
            m_ErrorCode.Add(7, 8);
            m_ErrorCode.Add(14, 9);
            m_ErrorCode.Add(15, 6);
        }

        /// <summary>デバイスファイル設定ダイアログの印刷ドキュメントを返す</summary>
        /// <returns>印刷ドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetDeviceFileDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base version has no dialog and returns null; ProgramSettingControllerPrint
            // overrides it.
            return null;
        }

        /// <summary>デバイスファイル設定ダイアログを破棄する</summary>
        public virtual void DeleteDeviceFileDialog()
        {
        }
        /// <summary>プログラム設定情報アイテム情報操作クラス</summary>
        public ProgramSettingItemInfo ItemInfo { get; set; }
        /// <summary>エラーカウンター</summary>
        public ushort ErrorCounter { get; set; }
        /// <summary>デバイス設定情報アイテム情報操作クラス</summary>
        private DeviceSettingsItemInfo DeviceSettingsItemInfo { get; set; }
        /// <summary>CPU高機能設定情報アイテム情報操作クラス</summary>
        private MultiCoreSettingsItemInfo MultiCoreSettingsItemInfo { get; set; }

        /// <summary>初期化処理</summary>
        /// <param name="llElementID">要素ＩＤ</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The ID and name are kept even if connecting the checker fails.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            return true;
        }

        /// <summary>アイテム情報構築処理</summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfo;
            List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList;
            // Each later step runs only if the one before it succeeded; a failure returns at once
            // and leaves the remaining item-info objects uninitialized for this call.
            if (!GetSetting(out stWndInfo, out stWndInfoList))
            {
                return false;
            }

            ItemInfo.SetWndStructInfo(stWndInfo);

            // A copy is kept for CheckAndRegistEditValue, which reads bCanExecutionCore, and for
            // the event dialog opened in ShowWindow.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_PRGSETTING_ITEM(stWndInfo);

            //デバイス設定を初期化
            if (!DeviceSettingsItemInfo.InitializeItemInfo(m_llElementID))
            {
                return false;
            }

            //CPU高機能設定情報
            if (!MultiCoreSettingsItemInfo.InitializeItemInfo(m_llElementID))
            {
                return false;
            }

            // Computed before ItemInfo is initialized; ShowWindow passes this value to each
            // DeviceFileDialog it opens.
            m_bFileRegOfEachProgram = IsSupportFileRegOfEachProgram();

            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName, stWndInfoList);
        }

        /// <summary>パラメータデータクラスから設定内容を取得する</summary>
        /// <param name="stWndInfo">パラメータ情報</param>
        /// <param name="stWndInfoList">単一パラメータ情報のリスト</param>
        /// <returns>true:成功,false:失敗</returns>
        private bool GetSetting(out ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndInfo, out List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoList)
        {
            // The out values always get fresh objects, so callers receive non-null results even
            // when the method returns false; each fetch runs only after the previous one
            // succeeded.
            bool bReturnCode = true;
            stWndInfo = new ST_PARAM_WNDINFO_PRGSETTING_ITEM();
            ParameterDataAccessor ParameterData = new ParameterDataAccessor();
            stWndInfoList = new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();
            if (!ParameterData.ConnectParameterData(m_llElementID))
            {
                bReturnCode = false;
            }

            if (bReturnCode && !ParameterData.GetWndInfo_ProgramSetting(out stWndInfo))
            {
                bReturnCode = false;
            }

            if (bReturnCode && !ParameterData.GetItemList_Simple("", "", ref stWndInfoList))
            {
                bReturnCode = false;
            }

            return bReturnCode;
        }

        /// <summary>変更可能テキストボックスで決定されたセル値が正しいか判定する</summary>
        /// <param name="dwCheckItemID">エラーダイアログに表示するエラーcode</param>
        /// <param name="iRow">該当行番号</param>
        /// <param name="iCol">該当カラム番号</param>
        /// <param name="szInputString">決定された入力文字列・フォーマットに合わせて変換された入力文字列</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool CheckInputString(uint dwCheckItemID, int iRow, int iCol, ref string szInputString)
        {
            // Old checker results are cleared so that errors from earlier edits cannot affect this
            // decision.
            m_CheckerAccessor.ClearResults();

            // TryParse may rewrite szInputString through ref into its formatted form, which is
            // what the caller gets back; a nonzero code stops the method before any data is
            // touched.
            uint uiErrorCode = ItemInfo.TryParse(iRow, iCol, szInputString, ref szInputString);
            if (0 != uiErrorCode)
            {
                m_CheckerAccessor.MakeUIError(uiErrorCode, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService(out hwInfoProvider);
            // The fixed-cycle value is checked only when this support query returns 1; on failure
            // a warning box is shown and the input is rejected.
            int iDevicSettingsEx = hwInfoProvider.GetSupportInfo(1, 11000);

            if (1 == iDevicSettingsEx)
            {
                if (!ItemInfo.CheckFixedCycle(szInputString))
                {
                    string szCaption = StringResource.Instance.GetString((GXW3StringID)10000);
                    System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)32711), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // Once the element is attached with 0, every later path releases it with 2, including
            // the path where RegistEditValue fails.
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            //該当セル値をParameterDataClassを通じて編集中情報保存クラスに書き込む
            if (!ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // A failed simple check is still accepted if none of its errors maps to iCol through
            // m_ErrorCode, so errors in other columns do not reject this cell. Example: when
            // editing column 8 with only error code 2 present (column 3), the result is true.
            bool bReturnCode = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (!bReturnCode && m_CheckerAccessor.IsError())
            {
                bReturnCode = CheckErrorResult(iCol);
            }

            // The element is released before any message is shown, whatever the check result.
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            if (!bReturnCode)
            {
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            return bReturnCode;
        }

        /// <summary>初期化ボタンで呼び出され、プログラム設定を初期状態に戻す</summary>
        /// <param name="operation">操作クラス</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Runs only when some row differs from its default; otherwise no editing entry is
            // added to operation.
            ProgramSettingItemInfo progItemInfo = ItemInfo;
            if (progItemInfo != null && !progItemInfo.IsDefaultValue(-1, (int)ProgramSetting.ItemIndex.ProgramCount))
            {
                EdittingData edittingData = new EdittingData();
                // Snapshots of the full program list taken before and after the restore go into a
                // single EdittingData that is added to operation.
                edittingData.BeforeListData = new List<object>() { progItemInfo.GetValueString() };

                bool bIsRestored = false;

                //すべてのデータをデフォルトに戻す
                for (int i = (int)progItemInfo.ProgramSettingMaxNum - 1; i >= 0; i--)
                {
                    // Rows are restored from last to first, offset by ProgramCount; with
                    // ProgramSettingMaxNum 3 the rows are ProgramCount+2, +1 and +0. The Row and
                    // Col kept are those of the first row in this order that actually changed,
                    // which is the highest such row.
                    EdittingData curEdittingData = ItemInfo.RestoreDefaultValue(i + (int)ProgramSetting.ItemIndex.ProgramCount, -1);
                    if (!bIsRestored && curEdittingData.IsEditting())
                    {
                        bIsRestored = true;
                        edittingData.Row = curEdittingData.Row;
                        edittingData.Col = curEdittingData.Col;
                    }
                }

                edittingData.AfterListData = new List<object>() { progItemInfo.GetValueString() };
                operation.AddData(edittingData);
                // Earlier check results are cleared because they described values that have just
                // been replaced.
                m_CheckerAccessor.ClearResults();
            }
        }

        /// <summary>編集中情報を実際の設定情報に反映する</summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>配下のすべてのセルが初期値であるかを返す</summary>
        /// <returns>true:初期状態,false:変更された</returns>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue(-1, (int)ProgramSetting.ItemIndex.ProgramCount);
        }

        /// <summary>初期値から変更されているかを返す</summary>
        /// <returns>true:変更された,false:初期状態</returns>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// チェック実行処理
        /// </summary>
        public bool CheckEditValue()
        {
            // Clears old results and checks silently: with isActiveParameter false, cell error
            // marks are updated but no event is fired and no dialog is shown.
            m_CheckerAccessor.ClearResults();

            return this.CheckEditValue(m_CheckerAccessor, false, false);
        }

        /// <summary>チェック実行処理</summary>
        /// <param name="Checker">チェッカクラス</param>
        /// <param name="isDispMessage">エラーダイアログを表示するかどうか</param>
        /// <param name="isActiveParameter">エラーチェック結果はパラメータの場合</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool CheckEditValue(CheckerAccessor Checker, bool isDispMessage = true, bool isActiveParameter = true)
        {
            // The multiple-parameter check runs only after the simple check passes; cell error
            // marks are refreshed from the checker in either case.
            bool bReturnCode = Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (bReturnCode)
            {
                bReturnCode = Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            }
            ChangeErrorItems(Checker, isDispMessage, isActiveParameter);

            return bReturnCode;
        }

        /// <summary>編集中情報を登録し、チェックを実行する</summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool CheckAndRegistEditValue()
        {
            // Each release action is appended only after its matching attach succeeds, and the
            // finally block runs them in the order added, so every early return releases exactly
            // what was attached.
            Action detachActions = null;
            try
            {
                m_CheckerAccessor.ClearResults();

                if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
                {
                    return false;
                }
                detachActions += () => EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

                if (!EntityAccessor.OperateElement(0, m_llElementID, "DeviceSettings", false))
                {
                    return false;
                }
                detachActions += () => EntityAccessor.OperateElement(2, m_llElementID, "DeviceSettings", false);

                if (!ItemInfo.RegistEditValue())
                {
                    return false;
                }

                if (!DeviceSettingsItemInfo.RegistEditValue())
                {
                    return false;
                }

                //CPU高機能設定情報
                if (m_stWndStructInfo.bCanExecutionCore)
                {
                    // The CPU advanced settings element is attached and written only when the
                    // window info loaded by BuildItemInfoArray allows execution cores.
                    if (!EntityAccessor.OperateElement(0, m_llElementID, "CpuOtherSettings", false))
                    {
                        return false;
                    }
                    detachActions += () => EntityAccessor.OperateElement(2, m_llElementID, "CpuOtherSettings", false);

                    if (!MultiCoreSettingsItemInfo.RegistEditValue())
                    {
                        return false;
                    }
                }

                // With every value registered, the check shows dialogs and fires the error event.
                return CheckEditValue(m_CheckerAccessor, true, true);
            }
            finally
            {
                if (detachActions != null)
                {
                    detachActions();
                }
            }
        }

        /// <summary>編集中情報を登録する</summary>
        /// <returns>true:成功,false:失敗</returns>
        public bool RegistNodeEdittingValue()
        {
            // Unlike the checking paths, this registers values with no OperateElement bracket and
            // runs no checks.
            if (!ItemInfo.RegistEditValue())
            {
                return false;
            }
            return true;
        }

        /// <summary>データの状態を返す</summary>
        /// <returns>データの状態</returns>
        public ushort CheckDataStatus()
        {
            // Statuses 1 and 2 pass through unchanged; any other value reported by ItemInfo
            // becomes 0.
            ushort wStatus = ItemInfo.CheckDataStatus();
            if (2 == wStatus)
            {
                return 2;
            }
            if (1 == wStatus)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>指定のノードＩＤを含むか</summary>
        /// <param name="dwNodeID">ノードＩＤ</param>
        /// <returns>true:含む,false:含まない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only ItemInfo's node is matched; the device and CPU settings nodes are not.
            return dwNodeID == ItemInfo.NodeID;
        }

        /// <summary>貼り付けられた文字列が正しいか判定する</summary>
        /// <param name="iRow">該当行番号</param>
        /// <param name="iCol">該当カラム番号</param>
        /// <param name="szPasteString">貼り付け文字列</param>
        /// <returns>true:成功,false:失敗</returns>
        public bool CheckPasteString(int iRow, int iCol, string szPasteString)
        {
            m_CheckerAccessor.ClearResults();

            // Follows the same flow as CheckInputString but has no fixed-cycle check, and the
            // reformatted string is not returned to the caller.
            uint uiErrorCode = ItemInfo.TryParse(iRow, iCol, szPasteString, ref szPasteString);
            if (0 != uiErrorCode)
            {
                m_CheckerAccessor.MakeUIError(uiErrorCode, 0, 0, 0);
                // Because of the post-increment, the information box appears only when
                // ErrorCounter was 0, so a run of failed pastes shows it once. Nothing in this
                // class resets the counter, and past 65535 the ushort wraps back to 0.
                if (ErrorCounter++ == 0)
                {
                    string szCaption = StringResource.Instance.GetString((GXW3StringID)10000);
                    System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)20012), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }

            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            if (!ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // As in CheckInputString, errors outside iCol do not reject the pasted value.
            bool bReturnCode = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);
            if (!bReturnCode && m_CheckerAccessor.IsError())
            {
                bReturnCode = CheckErrorResult(iCol);
            }

            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);

            if (!bReturnCode)
            {
                if (ErrorCounter++ == 0)
                {
                    string szCaption = StringResource.Instance.GetString((GXW3StringID)10000);
                    System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)20012), szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }

            return bReturnCode;
        }

        /// <summary>チェック結果をセルに反映し、エラー情報を通知する</summary>
        /// <param name="Checker">チェッカクラス</param>
        /// <param name="isDispMessage">エラーダイアログを表示するかどうか</param>
        /// <param name="isActiveParameter">エラーチェック結果はパラメータの場合</param>
        private void ChangeErrorItems(CheckerAccessor Checker, bool isDispMessage, bool isActiveParameter = true)
        {
            // Cell marks are always refreshed; with isActiveParameter false, the method stops
            // here.
            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> errorList = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref errorList);
            ChangeErrorStatus(errorList);

            if (!isActiveParameter)
            {
                return;
            }

            if (Checker.IsError())
            {
                // The event carries the node and sub-info fields of the first result in the list,
                // with bParam1 set.
                ParamEventArgs eventArgs = new ParamEventArgs();
                eventArgs.dwParam1 = errorList[0].dwChkNodeID;
                eventArgs.dwParam2 = errorList[0].dwSubInfo;
                eventArgs.dwParam3 = errorList[0].dwSubInfo2;
                eventArgs.dwParam4 = errorList[0].dwSubInfo3;
                eventArgs.bParam1 = true;
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, (EventType)9, eventArgs);
                if (isDispMessage)
                {
                    Checker.ShowErrorMessage();
                }
            }
            else if (Checker.IsWarning())
            {
                // Warnings produce no event, only an optional warning dialog, and an error takes
                // precedence over any warning.
                if (isDispMessage)
                {
                    Checker.ShowWarningMessage(0);
                }
            }
        }

        /// <summary>パラメータエディタ起動時のチェック時に、エラーがある場合はRow/Colを変更して赤字にし、エラー情報をパラメータにより通知する処理</summary>
        /// <param name="checkResultList">エラー情報</param>
        public void ChangeErrorStatus(List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> checkResultList)
        {
            // Groups this node's results by dwSubInfo and collects every dwSubInfo2; results for
            // other nodes are ignored. Example: results (node N, 3, 4), (N, 3, 8) and (M, 1, 2)
            // give {3: [4, 8]} and a true error flag.
            Dictionary<uint, List<uint>> dicError = new Dictionary<uint, List<uint>>();
            foreach (Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT stCheckResult in checkResultList)
            {
                if (stCheckResult.dwChkNodeID == ItemInfo.NodeID)
                {
                    if (!dicError.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        dicError.Add(stCheckResult.dwSubInfo, new List<uint>());
                    }
                    dicError[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }
            // The flag is true exactly when some result belongs to this node, which is the same as
            // dicError being non-empty.
            int iResultIndex = checkResultList.FindIndex(delegate(Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT stCheckResult)
                                                        { return stCheckResult.dwChkNodeID == ItemInfo.NodeID; });
            ItemInfo.SetError((iResultIndex != -1) ? true : false, dicError);
        }

        /// <summary>ダイアログを表示する処理</summary>
        /// <param name="iRow">該当行番号</param>
        /// <param name="iCol">該当カラム番号</param>
        /// <param name="programSettingList">プログラム設定情報アイテム情報</param>
        /// <returns>Cancelの場合はDialogResult.Cancel、それ以外はDialogResult.OK</returns>
        public DialogResult ShowWindow(int iRow, int iCol, ref List<ST_PARAM_PROGRAMSETTING> programSettingList)
        {
            // Example: row 5 edits program index 3.
            int iProgramIndex = iRow - 2; //ヘッダ部分の行分をずらして、プログラム配列と行数を合わせる

            DialogResult dgResult = DialogResult.Cancel;

            // Columns other than those listed open nothing and return Cancel.
            switch (iCol)
            {
                case 2: //プログラム名
                    using (AddProgramDialog dialog = new AddProgramDialog(ref programSettingList, iProgramIndex, m_EventTransferInstance))
                    {
                        dgResult = dialog.ShowDialog();
                    }
                    break;

                case 4: //実行条件パターン
                    // Column 4 opens a dialog only for execution types 4 and 5; any other type
                    // falls through with Cancel.
                    if (4 == programSettingList[iProgramIndex].wExecType)
                    {
                        using (FixedCycleIntervalDialog fixedDialog = new FixedCycleIntervalDialog(ref programSettingList, iProgramIndex, ItemInfo.IntervalDescription))
                        {
                            dgResult = fixedDialog.ShowDialog();
                        }
                    }
                    else if (5 == programSettingList[iProgramIndex].wExecType)
                    {
                        using (ProgramEventDialog eventDialog = new ProgramEventDialog(ref programSettingList, iProgramIndex, ItemInfo.EventDescription, m_stWndStructInfo))
                        {
                            dgResult = eventDialog.ShowDialog();
                        }
                    }
                    break;
                case 8: //デバイスファイル設定
                    // The dialog receives the support flag computed in BuildItemInfoArray.
                    using (DeviceFileDialog deviceFileDialog = new DeviceFileDialog(ref programSettingList, iProgramIndex, ItemInfo.DeviceFileDescription, m_bFileRegOfEachProgram, ItemInfo.CanExecutionCore))
                    {
                        dgResult = deviceFileDialog.ShowDialog();
                    }
                    break;
            }
            return dgResult;
        }

        /// <summary>アップボタンで呼び出され、現Rowの情報を1つ前の番号と交換する</summary>
        /// <param name="row">処理中の行番号</param>
        /// <param name="rowNew">交換先の行番号</param>
        /// <returns>true:問題なく動作,false:異常なRow番号を渡した</returns>
        public bool MoveUp(int row, out int rowNew)
        {
            // rowNew is set even when the target row is invalid and false is returned.
            rowNew = row - 1;
            if (!ItemInfo.IsValidRow(rowNew))
            {
                return false;
            }

            return ItemInfo.SwapData(row, rowNew);
        }

        /// <summary>ダウンボタンで呼び出され、現Rowの情報を1つ後ろの番号と交換する</summary>
        /// <param name="row">処理中の行番号</param>
        /// <param name="rowNew">交換先の行番号</param>
        /// <returns>true:問題なく動作,false:異常なRow番号を渡した</returns>
        public bool MoveDown(int row, out int rowNew)
        {
            // Works like MoveUp, with the target one row below.
            rowNew = row + 1;
            if (!ItemInfo.IsValidRow(rowNew))
            {
                return false;
            }

            return ItemInfo.SwapData(row, rowNew);
        }

        /// <summary>実行コアでソートする</summary>
        /// <returns>true:ソート成功,false:それ以外</returns>
        public bool SortByExecutionCore()
        {
            return ItemInfo.SortByExecutionCore();
        }

        /// <summary>エラーコードをパラメータ上のエラー位置を取得する</summary>
        /// <returns>パラメータ上のエラー位置</returns>
        public int GetErrorPosition(uint errorCode)
        {
            int iErrPosition = 0;

            // Unknown codes fall back to position 2, the same position as code 1.
            switch (errorCode)
            {
                case 1:
                    iErrPosition = 2;
                    break;
                case 2:
                    iErrPosition = 3;
                    break;
                case 3:
                case 8:
                case 10:
                case 11:
                case 12:
                case 13:
                case 16:
                    iErrPosition = 4;
                    break;
                case 15:
                    iErrPosition = 6;
                    break;
                case 9:
                    iErrPosition = 7;
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    iErrPosition = 8;
                    break;
                case 14:
                    iErrPosition = 9;
                    break;
                default:
                    iErrPosition = 2;
                    break;
            }
            return iErrPosition;
        }

        /// <summary>エラーチェック結果に該当カラムがあるかどうか</summary>
        /// <param name="col">カラム番号</param>
        /// <returns>true:エラーがない,false:見つかった</returns>
        private bool CheckErrorResult(int col)
        {
            // Returns false as soon as any current error maps to column col; for example, code 14
            // maps to 9, so an edit in column 9 fails. Each dwSubInfo2 is looked up with the
            // indexer, so it has to be one of the keys added in the constructor.
            bool bReturnCode = true;
            List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT> errorList = new List<Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref errorList);
            foreach (Mileria.GXW3.Controller.Checker.Managed.ST_PARAM_CHECKRESULT stErrorItem in errorList)
            {
                if ((int)m_ErrorCode[stErrorItem.dwSubInfo2] == col)
                {
                    bReturnCode = false;
                    break;
                }
            }
            return bReturnCode;
        }

        public void UpdateDeviceSettingsDeviceRange(uint nodeID, IGCParam_IntermediateParam intParam)
        {
            // Forwards the intermediate parameter for nodeID to the device settings info; the
            // UInteger and CPU advanced updates below follow the same pattern.
            DeviceSettingsItemInfo.UpdateDeviceRange(nodeID, intParam);
        }

        public void UpdateDeviceSettingsUInteger(uint nodeID, IGCParam_IntermediateParam intParam)
        {
            DeviceSettingsItemInfo.UpdateUInteger(nodeID, intParam);
        }

        public bool UpdatePriorityFromUnit(List<ST_PARAM_INTERRUPT> InterruptSettingList)
        {
            // Priority updates go to ItemInfo, and its result is returned.
            return ItemInfo.UpdatePriorityFromUnit(InterruptSettingList);
        }

        public bool UpdatePriorityFixedCycle(Dictionary<string, uint> FixedScanPriorityDic)
        {
            return ItemInfo.UpdatePriorityFixedCycle(FixedScanPriorityDic);
        }

        public void UpdateCpuAdvancedSetting(uint nodeID, IGCParam_IntermediateParam intParam)
        {
            MultiCoreSettingsItemInfo.UpdateUInteger(nodeID, intParam);
        }

        /// <summary>イベントデバイス名起動時、イベントデバイス名・優先順位を設定する。</summary>
        /// <param name="iRow">プログラム設定設定テーブル iRow</param>
        /// <param name="programSettingList">プログラム設定情報アイテム情報</param>
        public void SetmEditEventTypePriority(int iRow, ref List<ST_PARAM_PROGRAMSETTING> programSettingList)
        {
            // Priorities change only for event-type programs (wExecType 5), and only when ItemInfo
            // allows priority.
            if (false == ItemInfo.CanPriority) { return; }
            //イベントデバイス名を設定する場合のみ設定
            int iProgramIndex = iRow - 2;
            if (5 == programSettingList[iProgramIndex].wExecType)
            {
                // Condition 2 uses the label device to set the priority inside ItemInfo and copies
                // it back into the list; condition 5 fixes the priority at 10; any other condition
                // sets it to 0.
                if (2 == programSettingList[iProgramIndex].stEventData.wCondExec)
                {
                    ItemInfo.SetmEditEventTypePriority(iProgramIndex, programSettingList[iProgramIndex].stEventData.szLabelDevice);
                    programSettingList[iProgramIndex].dwPriority = ItemInfo.ProgramSettingPriority(iProgramIndex);
                }
                else if (5 == programSettingList[iProgramIndex].stEventData.wCondExec)
                {
                    programSettingList[iProgramIndex].dwPriority = 10;
                }
                else
                {
                    programSettingList[iProgramIndex].dwPriority = 0;
                }
            }
        }

        /// <summary>設定が可能であるか</summary>
        /// <returns>bool</returns>
        private bool IsSupportFileRegOfEachProgram()
        {
            // Any missing link on the way to the PC file settings, or a failed setup start,
            // reports true, the same value the constructor starts with.
            IParameterInfo iParameterInfo = null;
            ulong llElemId = 0;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot iRoot = entityProvider.FindRoot("Project");
                if (iRoot == null)
                {
                    return true;
                }

                Mileria.GXW3.Entity.Managed.Framework.IElement iElement = ((Mileria.GXW3.Entity.Managed.Framework.IElement)iRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo);
                if (iElement == null)
                {
                    return true;
                }

                iParameterInfo = iElement.FindChild("PcFileSettings") as IParameterInfo;
                if (iParameterInfo == null)
                {
                    return true;
                }

                llElemId = ((Mileria.GXW3.Entity.Managed.Framework.IElement)iParameterInfo).ElemId;
            }

            // パラメータを設定中状態にする
            if (iParameterInfo.StartSetupParameterData() != ParamErr.Success)
            {
                return true;
            }

            bool bReturnCode = true;
            // Writes the each-program value as an editing value and lets the simple check judge
            // it; the finally block ends the setup with CancelSettings whether the write and check
            // succeed or throw.
            uint FileRegisterType = FileRegisterSettingType.EachProgram;
            try
            {
                EntityAccessor oEntity = new EntityAccessor();
                oEntity.ConnectEntity(llElemId, "");
                oEntity.SetEditingValue_UInteger(NID.PCF_FregFile_Switch, ref FileRegisterType);
                bReturnCode = m_CheckerAccessor.CheckSimpleParameter(NID.PCF_FregFile_Switch, llElemId, "");
            }
            finally
            {
                // パラメータを設定完了する
                iParameterInfo.EndSetupParameterData(ParamSettings.CancelSettings);
            }
            return bReturnCode;
        }
    }

    /// <summary>印刷向けプログラム設定パーツのコントローラークラス</summary>
    public class ProgramSettingControllerPrint : ProgramSettingController
    {
        /// <summary>デバイスファイル設定ダイアログ</summary>
        private DeviceFileDialogPrint m_DeviceFileDialogPrint;

        /// <summary>コンストラクタ</summary>
        /// <param name="EventTransferInstance">イベント通知クラス</param>
        public ProgramSettingControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>デバイスファイル設定ダイアログを破棄する</summary>
        public override void DeleteDeviceFileDialog()
        {
            // Disposing and nulling the dialog makes the next GetDeviceFileDialogPrintDocument
            // call build a new one.
            if (m_DeviceFileDialogPrint != null)
            {
                m_DeviceFileDialogPrint.Dispose();
                m_DeviceFileDialogPrint = null;
            }
        }

        /// <summary>デバイスファイルダイアログを作成する</summary>
        /// <returns>作成したダイアログ</returns>
        protected DeviceFileDialog CreateDeviceFileDialog(int iIndex)
        {
            // Only one dialog is kept, so any previous one is disposed first. The new dialog works
            // on a copy of the current program list and gets an empty description.
            if (m_DeviceFileDialogPrint != null)
            {
                m_DeviceFileDialogPrint.Dispose();
                m_DeviceFileDialogPrint = null;
            }
            List<ST_PARAM_PROGRAMSETTING> programSettingList = new List<ST_PARAM_PROGRAMSETTING>(ItemInfo.GetValueString());
            m_DeviceFileDialogPrint = new DeviceFileDialogPrint(ref programSettingList,iIndex, "", m_bFileRegOfEachProgram, ItemInfo.CanExecutionCore);
            return m_DeviceFileDialogPrint;
        }

        /// <summary>デバイスファイル設定ダイアログの印刷ドキュメントを返す</summary>
        /// <returns>印刷ドキュメント</returns>
        public override PrintDocument GetDeviceFileDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {

            // Built lazily for program index 0 and reused on later calls until
            // DeleteDeviceFileDialog disposes it.
            if (m_DeviceFileDialogPrint == null)
            {
                CreateDeviceFileDialog(0);
            }

            if (m_DeviceFileDialogPrint == null)
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                return null;
            }

            return m_DeviceFileDialogPrint.GetPrintDocument(ref stDispPatternInfo);
        }
    }
}
