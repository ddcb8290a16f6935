/*
 * Coordinates editing, checking and registering of one multi-CPU refresh parameter item. It wraps
 * a MultiRefreshItemInfo holding the edited values, a DeviceSettingsItemInfo and its own
 * CheckerAccessor. Callers construct it, call Initialize to store the element ID and child name
 * and to connect the checker, then call InitializeWndStructInfo and InitializeItem before editing.
 * Cell input and paste enable a working entity element, write values into ItemInfo, run the
 * checker on the affected node and disable the element again. Checker results are copied into
 * ItemInfo's error status and can be forwarded through the EventTransfer as an ACTIVE_PARAM event,
 * while memory offsets are stacked per CPU downward from its common area size.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class MultiRefreshItemController
    {
        #region Member Variables

        //-----(2016.11.26) チェックを行うエンティティの番号
        private UInt64 m_llElementID;
        //-----(2016.11.26) 親子関係のエンティティの子名称
        private String m_szChildElementName;
        //-----(2016.11.26) チェックするアクセサ
        private CheckerAccessor m_CheckerAccessor;
        //-----(2016.12.09) エラー情報
        private Dictionary<UInt32, UInt32> m_ErrorCode;

        /// <summary>
        /// Receives the ACTIVE_PARAM event from ChangeErrorItems; the copy constructor shares the
        /// same instance rather than creating a new one.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        #endregion

        #region Constructor

        //-----(2016.11.26) Constructor
        public MultiRefreshItemController(EventTransfer EventTransferInstance)
        {
            // The checker is only created here, not connected; Initialize performs the connection,
            // so Initialize must run before any check.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new MultiRefreshItemInfo();
            DeviceSettingsItemInfo = new DeviceSettingsItemInfo();
            //-----(2016.12.09) エラー情報をリストに格納
            m_ErrorCode = new Dictionary<uint, uint>();
            // Maps a grid column to the error position that CheckInputErrorResult compares with
            // dwSubInfo2: column 2 maps to SendPoint, and columns 3 and 4 both map to SendDev.
            m_ErrorCode.Add(2, ErrPos_MultiCpuRefDev.SendPoint);
            m_ErrorCode.Add(3, ErrPos_MultiCpuRefDev.SendDev);
            m_ErrorCode.Add(4, ErrPos_MultiCpuRefDev.SendDev);
        }

        //-----(2016.12.10) Constructor
        public MultiRefreshItemController(MultiRefreshItemController src)
        {
            // Copies the target element ID and child name so the copy addresses the same entity
            // element as the source.
            m_llElementID = src.m_llElementID;
            m_szChildElementName = src.m_szChildElementName;
            m_CheckerAccessor = new CheckerAccessor();
            // Unlike the first constructor, this one connects its own fresh checker at once and
            // binds ItemInfo's entity accessor to the copied element, so a copy does not share
            // checker results with its source.
            m_CheckerAccessor.ConnectChecker();
            ItemInfo = new MultiRefreshItemInfo(src.ItemInfo);
            ItemInfo.InitializeEntityAccessor(m_llElementID, m_szChildElementName);
            DeviceSettingsItemInfo = new DeviceSettingsItemInfo(src.DeviceSettingsItemInfo);
            m_EventTransferInstance = src.m_EventTransferInstance;
            //-----(2016.12.09) エラー情報をリストに格納
            m_ErrorCode = new Dictionary<uint, uint>();
            // Copies the column-to-error-position pairs entry by entry, so the two controllers
            // hold separate dictionaries with the same contents.
            foreach (var info in src.m_ErrorCode)
            {
                m_ErrorCode.Add(info.Key, info.Value);
            }
        }
        #endregion

        /// <summary>
        /// Copies only the edit data of ItemInfo; the element ID, child name, device settings and
        /// checker of this instance stay as they are.
        /// </summary>
        public void CopyItemEditData(MultiRefreshItemController src)
        {
            ItemInfo.CopyEditData(src.ItemInfo);
        }

        #region Member Properties

        //-----(2016.11.26) 保持しているアイテム情報
        public MultiRefreshItemInfo ItemInfo { get; set; }

        private DeviceSettingsItemInfo DeviceSettingsItemInfo { get; set; }

        /// <summary>
        /// Counts conflict messages shown by CheckPasteString; the message is shown only while this
        /// is 0, so a paste run reports it once until a caller resets the counter through the
        /// setter.
        /// </summary>
        public UInt16 ErrorCounter { get; set; }
        #endregion

        /// <summary>通番生成考慮付きのタイトル情報を取得</summary>
        public String DescriptionSerialNo
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionSerialNo;
            }
        }

        /// <summary>通番最大数を取得</summary>
        public UInt32 DescriptionMaxNo
        {
            get
            {
                // Also sets the width of the node ID ranges tested by IsIncludeNodeID.
                return ItemInfo.m_stWndStructInfo.dwSerialNoMax;
            }
        }

        /// <summary>「設定」の表示名称を取得</summary>
        public String DescriptionDisplaySetting
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionDisplaySetting;
            }
        }

        /// <summary>「メモリ割付け」の表示名称を取得</summary>
        public String DescriptionDisplayMemoryAssign
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionDisplayMemoryAssign;
            }
        }

        //-----(2016.11.26) エラー情報の取得
        public bool CheckerError
        {
            get
            {
                // Reports the state of this controller's own accessor after its last check, not
                // the state of a checker passed into CheckEditValue or RegistEditValue.
                return m_CheckerAccessor.IsError();
            }
        }

        //-----(2016.12.09) デバイス入力の場合、true
        public Boolean DevInputType
        {
            get
            {
                return ItemInfo.DevInputType;
            }
        }

        //-----(2016.11.26) 初期化内容
        public Boolean Initialize(UInt64 llElementID, String szChildElementName)
        {
            // These two values are reused by every later enable, disable and checker call, so they
            // must be set before checking or registering.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            //-----(2016.12.09) チェックのコネクトのみ行い、レジストは行わない
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            return true;
        }

        //-----(2016.11.26) アイテム固有情報の初期化
        public Boolean InitializeWndStructInfo(UInt16 wCategoryID)
        {
            ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stItemWndInit;
            // GetMutiRefreshSetting fills the window structure; on failure neither the category ID
            // nor the structure in ItemInfo is changed.
            if (!GetMutiRefreshSetting(out stItemWndInit))
            {
                return false;
            }
            //-----(2016.12.09) パラメータの情報でカテゴリIDが上書きされるため、再度設定しなおす
            ItemInfo.CategoryID = (CategoryID)wCategoryID;
            // CategoryID is assigned before the structure is stored, and IsIncludeNodeID and
            // GetAvailableSetting branch on it.
            ItemInfo.SetWndStructInfo(stItemWndInit);
            return true;
        }

        //-----(2016.11.26) 初期値の作成
        public Boolean InitializeItem()
        {
            // Device settings are initialized first; if they fail, ItemInfo is left uninitialized
            // and false is returned.
            if (!DeviceSettingsItemInfo.InitializeItemInfo(m_llElementID))
            {
                return false;
            }
            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }

        //-----(2016.11.26) デフォルト値にリストアする
        //-----(2016.12.07) 修正
        public OperationData RestoreDefaultValue()
        {
            // The error flag is cleared first so that a row restored to defaults no longer shows
            // an earlier error marking.
            ItemInfo.SetError(false);
            return ItemInfo.RestoreDefaultValue();
        }

        //-----(2016.11.26) チェック用データを反映する
        public Boolean ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        //-----(2016.11.26) デフォルト値ならばtrueを返す
        public Boolean IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue();
        }

        //-----(2016.12.10) 編集中のデータがデフォルトではないか
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        //-----(2016.11.26) Edittingのデータでのチェックを行う
        public Boolean CheckEditValue(CheckerAccessor Checker)
        {
            // An item entirely at default values skips both checker passes and counts as valid.
            if (ItemInfo.IsDefaultValue())
            {
                return true;
            }
            // The CPU nodes are consecutive: with NodeID 10 and CpuCount 3, nodes 10, 11 and 12
            // are checked, skipping any node whose CPU unit is still at default.
            bool bResult = true;
            //-----(2016.12.11) デフォルトの場合はチェックを行わない
            for (int i = 0; i < ItemInfo.CpuCount; i++)
            {
                if (!ItemInfo.IsDefaultValueCpuUnit(ItemInfo.NodeID + (uint)i))
                {
                    if (!Checker.CheckSimpleParameter(ItemInfo.NodeID + (uint)i,
                        m_llElementID, m_szChildElementName))
                    {
                        // A failure only clears bResult instead of returning, so every non-default
                        // node is checked and leaves its results in the checker.
                        bResult = false;
                    }
                }
            }
            // The multiple-parameter pass runs after all simple checks and even when they failed,
            // so both kinds of error are collected in one call.
            for (int i = 0; i < ItemInfo.CpuCount; i++)
            {
                if (!ItemInfo.IsDefaultValueCpuUnit(ItemInfo.NodeID + (uint)i))
                {
                    if (!Checker.CheckMultipleParameter(ItemInfo.NodeID + (uint)i,
                        m_llElementID, m_szChildElementName))
                    {
                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        /// <summary>チェッカ機能を使用して設定値チェックを実施
        /// </summary>
        /// <returns>true：設定値が正常、false：設定値が異常</returns>
        public Boolean CheckEditValue()
        {
            // Previous results are cleared so that only this run's errors reach ItemInfo; false is
            // passed so the error marking is updated without firing the ACTIVE_PARAM event.
            m_CheckerAccessor.ClearResults();
            bool bResult = CheckEditValue(m_CheckerAccessor);
            ChangeErrorItems(m_CheckerAccessor, false);
            return bResult;
        }

        /// <summary>
        /// 指定したエレメントに編集値を登録し、チェックします
        /// </summary>
        /// <returns>呼び出して成功した場合は、trueを返します。</returns>
        public bool CheckAndRegistEditValue()
        {
            // Collects one disable call for each element that was actually enabled; the finally
            // block runs them in the order added, so elements are disabled again on every return
            // path and on exceptions.
            Action action = null;
            try
            {
                //エラーになったかもしれないエレメントをクリア
                m_CheckerAccessor.ClearResults();
                // Enables the item's own element; if this fails nothing has been enabled, so the
                // early return leaves action null and nothing is disabled.
                if (!EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.ENABLE_ELEMENT, m_llElementID, m_szChildElementName, false))
                {
                    return false;
                }
                action += () =>
                {
                    EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.DISABLE_ELEMENT, m_llElementID, m_szChildElementName, false);
                };
                // The "DeviceSettings" child of the same element is enabled as well because
                // DeviceSettingsItemInfo registers its values into it below.
                if (!EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.ENABLE_ELEMENT, m_llElementID, "DeviceSettings", false))
                {
                    return false;
                }
                action += () =>
                {
                    EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.DISABLE_ELEMENT, m_llElementID, "DeviceSettings", false);
                };
                //配置ノードを登録
                if (!RegistNodeEdittingValue(ref m_CheckerAccessor))
                {
                    //配置ノードの登録に失敗
                    return false;
                }

                //配置ノードを登録
                if (!DeviceSettingsItemInfo.RegistEditValue())
                {
                    //配置ノードの登録に失敗
                    return false;
                }

                // Registration errors recorded in the checker skip the full check, and the method
                // then returns false.
                bool bResult = !m_CheckerAccessor.IsError();
                if (bResult)
                {
                    bResult = CheckEditValue(m_CheckerAccessor);
                }
                // Runs whether or not the check passed, so error marking is refreshed and, on
                // error, the first error is sent as the active parameter before the message box
                // appears.
                ChangeErrorItems(m_CheckerAccessor, true);
                if (m_CheckerAccessor.IsError())
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }

                return bResult;
            }
            finally
            {
                // 無名関数をすべて実行する
                if (action != null)
                action();
            }
        }

        //-----(2016.11.26) 編集値のチェックを行う
        //-----(2016.12.13) bugfix #8279
        public Boolean RegistEditValue(ref CheckerAccessor Checker)
        {
            // Registration may add results to the caller's checker; those results are then copied
            // into ItemInfo with the ACTIVE_PARAM event enabled.
            Boolean bResult = RegistNodeEdittingValue(ref Checker);
            ChangeErrorItems(Checker, true);
            return bResult;
        }

        //-----(2016.11.26) 配置ノードに編集値を登録する
        public Boolean RegistNodeEdittingValue(ref CheckerAccessor Checker)
        {
            // When CheckInputNone returns false there is nothing to register and the call counts
            // as success; its ref checker may receive results from that test.
            if (!ItemInfo.CheckInputNone(ref Checker))
            {
                //修正の必要なし
                return true;
            }
            return ItemInfo.RegistEditValue();
        }

        //-----(2016.11.26) 配置ノードに編集値を登録する
        //-----(2016.12.13) bugfix #8279
        public Boolean RegistEditValue()
        {
            // Unlike CheckInputString, this path ends with CLEAR_ELEMENT instead of
            // DISABLE_ELEMENT, and it returns true once the element was enabled.
            if (!EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.ENABLE_ELEMENT, m_llElementID, m_szChildElementName, false))
            {
                //エレメントを作成します
                return false;
            }
            ItemInfo.RegistEditValue();
            EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.CLEAR_ELEMENT, m_llElementID, m_szChildElementName, false);
            return true;
        }

        public Boolean CheckInputString(Int32 iRow, Int32 iCol, ref String szInputString, out ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // valueEx stays null if the element cannot be enabled; otherwise
            // ItemInfo.RegistEditValue fills it for the edited row.
            valueEx = null;
            m_CheckerAccessor.ClearResults();
            if (!EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.ENABLE_ELEMENT, m_llElementID, m_szChildElementName, false))
            {
                //エレメントを作成します
                return false;
            }

            // When column 4 yields ERR_CODE_MEMORY_SETTING, column 2 is registered again with
            // DeviceWordBoundary on a copy of valueEx, so valueEx itself keeps the column 4 result
            // used by the messages below.
            InputErrCode errCode = ItemInfo.RegistEditValue(iRow, iCol, szInputString, ref valueEx);
            if (InputErrCode.ERR_CODE_MEMORY_SETTING == errCode && 4 == iCol)
            {
                ST_PARAM_MULTICPU_REFLESH_EX valueExIfCurrent = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                errCode = ItemInfo.RegistEditValue(iRow, 2,
                ItemInfo.DeviceWordBoundary.ToString(), ref valueExIfCurrent);
            }
            // The two interlock overflow codes show their message but do not return, so checking
            // continues; valueEx supplies the second format argument after the category label.
            if (InputErrCode.ERR_CODE_INTERLOCK_SEND_DEV_WORD_OVER == errCode)
            {
                ShowErrorMessage(errCode, ItemInfo.CategoryLabel, valueEx.szDeviceWord);
            }
            else if (InputErrCode.ERR_CODE_INTERLOCK_SEND_DEV_RANGE_OVER == errCode)
            {
                ShowErrorMessage(errCode, ItemInfo.CategoryLabel, valueEx.szTopDevice);
            }
            else if (InputErrCode.NO_ERR != errCode
                && InputErrCode.ERR_CODE_MEMORY_SETTING != errCode)
            {
                // Any other error except ERR_CODE_MEMORY_SETTING disables the element before
                // reporting and returning, so the element is not left enabled.
                EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.DISABLE_ELEMENT, m_llElementID, m_szChildElementName, false);
                ShowErrorMessage(errCode);
                return false;
            }

            //隣呼び局数、メモリ割付設定は単体のチェッカーが必要なため別処理
            bool bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.GetNodeID(iRow), m_llElementID, m_szChildElementName);
            // Stays at its default when the simple check passes, and CheckInputErrorResult is then
            // not called.
            ST_PARAM_CHECKRESULT stErrorInfo = new ST_PARAM_CHECKRESULT();
            if (!bRet)
            {
                // A failed check is narrowed to the edited column: bRet turns true again when none
                // of the errors belongs to this column.
                bRet = CheckInputErrorResult((int)iRow, (int)iCol, out stErrorInfo);
            }

            // The element is disabled before any message box so it is already released while the
            // dialog is open.
            EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.DISABLE_ELEMENT, m_llElementID, m_szChildElementName, false);
            if (m_CheckerAccessor.IsError() && bRet == false)
            {
                string strTitle = string.Format(StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR));
                MessageBox.Show(stErrorInfo.szErrMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// Shows an input error box for the listed codes; the two interlock overflow cases format
        /// msgList[0] and msgList[1] into their message, so callers pass two strings for them.
        /// </summary>
        private void ShowErrorMessage(InputErrCode errCode, params string[] msgList)
        {
            if (InputErrCode.ERR_CODE_CONFLICT_MEMORY_ASSIGNED == errCode) //-----(2016.12.09) bugfix#8281
            {
                string strTitle = StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_ERRMSG_CHECKER_ERROR_IS_OCCURRED), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.ERR_CODE_CAN_NOT_USE_DEVICE == errCode)
            {
                string strTitle = StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_ERRMSG_CAN_NOT_USE_DEVICE), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.ERR_CODE_INTERLOCK_SEND_DEV_WORD_OVER == errCode)
            {
                string strTitle = StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR);
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.STR_ERRMSG_INTERLOCK_SEND_DEV_WORD_OVER), msgList[0], msgList[1]), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.ERR_CODE_INTERLOCK_SEND_DEV_RANGE_OVER == errCode)
            {
                string strTitle = StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR);
                MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.STR_ERRMSG_INTERLOCK_SEND_DEV_RANGE_OVER), msgList[0], msgList[1]), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.ERR_CODE_MULTI_CPU_INTERLOCK == errCode)
            {
                string strTitle = StringResource.Instance.GetString(GXW3StringID.STR_MSGBOX_TITLE_INPUT_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_ERRMSG_SIMPLE_MODE_CANNOT_USE), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Any code not handled above is turned into a checker UI error and shown through
                // the checker's own message display.
                m_CheckerAccessor.MakeUIError((uint)errCode, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        //-----(2016.12.11) データエラーのチェック
        public UInt16 CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        //-----(2016.12.12) 指定ノードIDが含まれているか
        public Boolean IsIncludeNodeID(UInt32 dwNodeID)
        {
            Boolean bResult = false;
            //------(2016.12.12) リストのEND行に設定できるNodeIDを格納している
            if (CategoryID.End == ItemInfo.CategoryID)
            {
                //------(2016.12.12) 通番最大数分チェックを行う
                if ((dwNodeID >= ItemInfo.m_stWndStructInfo.dwNodeID_END) &&
                    (dwNodeID < ItemInfo.m_stWndStructInfo.dwNodeID_END + DescriptionMaxNo))
                {
                    bResult = true;
                }
            }
            //------(2016.12.12) リストのI45行に設定できるNodeIdを格納している
            else
            {
                if ((dwNodeID >= ItemInfo.m_stWndStructInfo.dwNodeID_I45) &&
                    (dwNodeID < ItemInfo.m_stWndStructInfo.dwNodeID_I45 + DescriptionMaxNo))
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        #region //-----(2016.12.08) 貼り付け処理を追加

        //-----(2016.12.08) 貼り付け処理
        public Boolean CheckPasteString(Int32 iRow, ref PasteRowData pasteRowData, out ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            valueEx = null;
            //-----(2016.12.09) クリップボードの内容で貼り付け可能か判定
            ItemInfo.CheckPasteStringBeforeChecker(pasteRowData);
            // The same conflict check is repeated after registration and after checking because
            // pasteRowData's error state may change in between; ErrorCounter keeps it to one
            // message.
            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.ERR_CODE_CONFLICT_MEMORY_ASSIGNED);
                ErrorCounter++;
            }

            if (!pasteRowData.IsAllowPaste)
            {
                return false;
            }

            m_CheckerAccessor.ClearResults();

            #region 作業用エレメント関連

            // Results are cleared and the element is enabled only when the row is pasteable, so a
            // rejected row never touches the entity.
            if (!EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.ENABLE_ELEMENT, m_llElementID, m_szChildElementName, false))
            {
                //エレメントを作成します
                return false;
            }
            #endregion

            foreach (PasteColData colData in pasteRowData.ColDataList)
            {
                if (colData.AllowPaste)
                {                    
                    // Each pasteable column is registered in turn, and valueEx is overwritten by
                    // each call, so it ends up holding the last column's result; error codes from
                    // registration do not stop the paste.
                    InputErrCode errCode = ItemInfo.RegistEditValue(iRow, colData.Col, colData.PasteString, ref valueEx);
                    // The same column 4 to column 2 follow-up as in CheckInputString, using a copy
                    // so valueEx is not changed.
                    if (InputErrCode.ERR_CODE_MEMORY_SETTING == errCode && 4 == colData.Col)
                    {
                        ST_PARAM_MULTICPU_REFLESH_EX valueExIfCurrent = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                        errCode = ItemInfo.RegistEditValue(iRow,
                        2,
                        ItemInfo.DeviceWordBoundary.ToString(), ref valueExIfCurrent);
                    }
                }
            }
            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.ERR_CODE_CONFLICT_MEMORY_ASSIGNED);
                ErrorCounter++;
            }

            if (pasteRowData.IsAllowPaste)
            {
                // The row's node is checked once after all columns are registered; only on failure
                // are the errors assigned to columns.
                if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.GetNodeID(iRow), m_llElementID, m_szChildElementName))
                {
                    foreach (PasteColData colData in pasteRowData.ColDataList)
                    {
                        ST_PARAM_CHECKRESULT stErrorInfo;
                        if (colData.AllowPaste && !CheckInputErrorResult((int)iRow, colData.Col, out stErrorInfo))
                        {
                            // A column with a matching checker error is excluded from the paste
                            // and keeps the checker error code for the caller.
                            colData.AllowPaste = false;
                            colData.ErrChecker = stErrorInfo.iErrorCode;
                        }
                    }
                }
            }

            // Disabled after checking but before the final conflict test and message box.
            EntityAccessor.OperateElement((UInt32)OperateElementMethodArgumentType.DISABLE_ELEMENT, m_llElementID, m_szChildElementName, false);

            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.ERR_CODE_CONFLICT_MEMORY_ASSIGNED);
                ErrorCounter++;
            }

            // The caller receives the row's paste permission after the per-column flags were
            // updated.
            return pasteRowData.IsAllowPaste;
        }
        #endregion

        #region //-----(2016.12.10) 追加関数
        //-----(2016.12.10) メモリオフセットの計算と画面反映
        public void CalcAndDispMemoryOffset()
        {
            for (int i = 0; i < ItemInfo.CpuCount; i++)
            {
                // Each CPU's offset starts at its common area size and records are placed downward
                // from it, last record first.
                UInt64 offset = ItemInfo.m_dwComAreaSize[i];
                String strTop;
                String strBottom;
                for (int iExec = (int)ItemInfo.RecordCount - 1; iExec >= 0; iExec--)
                {
                    // Rows are grouped by CPU: with RecordCount 8, CPU 1 covers rows 8 to 15,
                    // visited here from 15 down to 8.
                    int iRow = iExec + i * (int)ItemInfo.RecordCount;
                    // If a record does not fit below the current offset, every row of that CPU is
                    // blanked and the remaining records of that CPU are skipped; other CPUs are
                    // still calculated.
                    if (!CalcMemoryOffset(iRow, ref offset, out strTop, out strBottom))
                    {
                        ClearMemoryOffset(i);
                        break;
                    }
                    ItemInfo.SetMemoryOffset(iRow, strTop, strBottom);
                }
            }
        }

        //-----(2016.12.08) メモリオフセットの計算
        private Boolean CalcMemoryOffset(Int32 index, ref UInt64 currentOffset, out String szTop, out String szBottom)
        {
            // Empty strings are returned for skipped records, so SetMemoryOffset then blanks those
            // rows.
            szTop = String.Empty;
            szBottom = String.Empty;

            // Unless device input is active, a record at default values takes no space and leaves
            // currentOffset unchanged.
            if (!DevInputType && ItemInfo.IsDefaultValue(ItemInfo.EditValueListEx[index]))
            {
                return true;
            }
            UInt64 SettingValue = ItemInfo.EditValueListEx[index].dwDeviceWord;
            if (0 == SettingValue)
            {
                return true;
            }

            // A record larger than the remaining offset is rejected instead of wrapping the
            // unsigned subtraction.
            if (currentOffset < SettingValue)
            {
                return false;
            }
            // With currentOffset 1000 and a size of 100, the record spans 900 to 999 and the next
            // record is placed below 900.
            UInt64 TopAddressOffset = currentOffset - SettingValue;
            UInt64 BottomAddressOffset = currentOffset - 1;
            szTop = ItemInfo.TopStringMemoryOffset + TopAddressOffset.ToString();
            szBottom = ItemInfo.TopStringMemoryOffset + BottomAddressOffset.ToString();
            currentOffset = TopAddressOffset;
            return true;
        }

        //-----(2016.12.13) bugfix #8357 対象のCPUをクリア
        private void ClearMemoryOffset(int cpuNo)
        {
            for (int iRecord = (int)ItemInfo.RecordCount - 1; iRecord >= 0; iRecord--)
            {
                int iRow = iRecord + cpuNo * (int)ItemInfo.RecordCount;
                ItemInfo.SetMemoryOffset(iRow, String.Empty, String.Empty);
            }
        }

        //-----(2016.12.13) ラベルの総和の計算
        public UInt64 SetDevLabelTotal(int cpuIndex, ref int Row)
        {
            UInt64 labelTotal = 0;
            for (int i = 0; i < ItemInfo.RecordCount; i++)
            {
                int iRow = i + cpuIndex * (int)ItemInfo.RecordCount;
                // Matches CalcMemoryOffset: with device input every record counts, otherwise
                // default records are skipped.
                if (DevInputType || !ItemInfo.IsDefaultValue(ItemInfo.EditValueListEx[iRow]))
                {
                    labelTotal += ItemInfo.EditValueListEx[iRow].dwDeviceWord;
                }
            }
            // The per-CPU total is stored in ItemInfo as well as returned.
            ItemInfo.EditValueListTotal[cpuIndex] = labelTotal;
            // Each CPU block takes RecordCount plus 2 rows after 3 leading rows: with RecordCount
            // 8, CPU 0 gives row 3 and CPU 1 gives row 13.
            Row = 3 + cpuIndex * ((int)ItemInfo.RecordCount + 2);
            return labelTotal;
        }

        //-----(2016.12.08) 使用可能サイズの取得
        public UInt32 GetAvailableSetting(int cpuIndex)
        {
            // Stays 0 when the category is not End and periodic communication use is not valid.
            UInt32 availableSize = 0;
            //-----(2016.12.08) リストの最終行の処理
            if (CategoryID.End == ItemInfo.CategoryID)
            {
                //-----(2016.12.13) bugfix #8357 
                availableSize = (UInt32)(ItemInfo.m_dwComAreaSize[cpuIndex] - 2048);
            }
            else if (ItemInfo.CpuPeriodicComUseValidity)
            {
                //-----(2016.12.13) bugfix #8357
                availableSize = (UInt32)ItemInfo.m_dwComAreaSize[cpuIndex];
            }
            return availableSize;
        }
        #endregion

        #region //-----(2016.12.10) サポート関数

        //-----(2016.11.26) エラー情報の記録
        //Modify チェッカーエラー情報を記録
        public void UpdateCheckStatus(CheckerAccessor Checker)
        {
            //エラーリストを保持する
            List<ST_PARAM_CHECKRESULT> stErrlist = new List<ST_PARAM_CHECKRESULT>();
            // Same copy of results into ItemInfo as ChangeErrorItems, but for a caller's checker
            // and without the ACTIVE_PARAM event.
            Checker.GetErrorInfoList(ref stErrlist);
            ItemInfo.ChangeErrorStatus(stErrlist);
        }


        //-----(2016.11.26) エラー情報の記録
        //Modify チェッカーエラー情報を記録
        private void ChangeErrorItems(CheckerAccessor Checker, bool isActiveParameter = true)
        {
            //エラーリストを保持する
            List<ST_PARAM_CHECKRESULT> stErrlist = new List<ST_PARAM_CHECKRESULT>();

            // ItemInfo's error status is always replaced from the checker, including when the list
            // is empty, which clears earlier markings.
            Checker.GetErrorInfoList(ref stErrlist);
            ItemInfo.ChangeErrorStatus(stErrlist);
            // CheckEditValue() passes false, so a plain check updates markings without moving the
            // active parameter.
            if (!isActiveParameter)
            {
                return;
            }
            // パラメータ設定画面のアクティブパラメータを変更する為のイベント処理
            if (Checker.IsError())
            {
                ParamEventArgs args = new ParamEventArgs();
                // Only the first error in the list is sent, with its node and sub information, and
                // bParam1 set to true.
                args.dwParam1 = stErrlist[0].dwChkNodeID;
                args.dwParam2 = stErrlist[0].dwSubInfo;
                args.dwParam3 = stErrlist[0].dwSubInfo2;
                args.bParam1 = true; // 赤色表示フラグ
                m_EventTransferInstance.FireEvent<ParamEventArgs>(m_llElementID, EventType.ACTIVE_PARAM, args);
            }
        }

        //------(2016.12.09) 入力中のエラー情報を返す
        private Boolean CheckInputErrorResult(int row, int col, out ST_PARAM_CHECKRESULT errorInfo)
        {
            // Starts at default, so the result is true unless a matching error is found.
            errorInfo = new ST_PARAM_CHECKRESULT();

            //エラーリストを保持する
            List<ST_PARAM_CHECKRESULT> stErrlist = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref stErrlist);

            foreach (var item in stErrlist)
            {
                // Errors with code IGCP_ERR_RMODE_SW1_RANGE_ERR are ignored for column matching.
                if (ErrorID.IGCP_ERR_RMODE_SW1_RANGE_ERR == item.iErrorCode)
                {
                    continue;
                }
                //行がエラーの場合
                if (m_ErrorCode[(uint)col] == item.dwSubInfo2 ||
                    ErrorID.IGCP_ERR_INTERLOCK_CANNOT_USE_DEVICE == item.iErrorCode)
                {
                    errorInfo = item;
                    break;
                }
            }

            // false means an error belonging to this column was found and has been returned in
            // errorInfo.
            return (errorInfo.iErrorCode == 0);
        }

        #endregion
        #region DeviceSettingsItem Function
        /// <summary>
        /// Update minimum and maximum device number
        /// </summary>

        public void UpdateDeviceSettingsDeviceRange(uint nodeID, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam intParam)
        {
            // Forwards to the private DeviceSettingsItemInfo so callers can update its device
            // range without direct access to it.
            this.DeviceSettingsItemInfo.UpdateDeviceRange(nodeID, intParam);
        }

        /// <summary>
        /// Update item value
        /// </summary>
        public void UpdateDeviceSettingsUInteger(uint nodeID, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam intParam)
        {
            // Forwards the node's value to the private DeviceSettingsItemInfo.
            this.DeviceSettingsItemInfo.UpdateUInteger(nodeID, intParam);
        }
        #endregion
    }
}
