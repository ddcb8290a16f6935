/*
 * Controls one multi-CPU refresh setting item. It holds the element ID, the child element name, a
 * checker, the item's edit data and its device-settings data. Initialize stores the IDs and
 * connects the checker. InitializeWndStructInfo then loads the layout, and InitializeItem fills
 * the values. Single-cell and paste edits each open an element operation, write values into
 * ItemInfo, run the simple checker on the row's node, and close the operation. Errors for a cell
 * are found by mapping the column to a checker error position. The controller also sums each CPU's
 * device points and lays out memory offsets downward from the top of each CPU's shared area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// マルチCPUマルチリフレッシュ設定　アイテム制御
    /// </summary>
    public partial class MultiRefreshItemController
    {
        /// <summary>要素ID</summary>
        private ulong m_llElementID;
        /// <summary>子要素名称</summary>
        private string m_szChildElementName;
        /// <summary>チェックアクセサ</summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>機器設定アイテム情報</summary>
        private Common.DeviceSettingsItemInfo DeviceSettingsItemInfo { get; set; }

        /// <summary>
        ///  エラー位置組み合わせ変換用ディクショナリ
        /// </summary>
        private Dictionary<uint, uint> m_ErrorCode;

        /// <summary>
        /// アイテム情報
        /// </summary>
        public MultiRefreshItemInfo ItemInfo { get; set; }
        /// <summary>
        /// イベント登録クラスのインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント登録クラスのインスタンス</param>
        public MultiRefreshItemController(EventTransfer EventTransferInstance)
        {
            // This constructor does not connect the checker; Initialize must be called for that.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new MultiRefreshItemInfo();
            this.DeviceSettingsItemInfo = new Common.DeviceSettingsItemInfo();
            m_ErrorCode = new Dictionary<uint, uint>();
            // Maps a grid column to a checker error position. Column 2 (device points) maps to
            // SendPoint, and columns 3 and 4 (start and end device) both map to SendDev.
            // CheckInputErrorResult reads this map with the indexer, so it must only be given one
            // of these three columns, or it throws KeyNotFoundException.
            m_ErrorCode.Add(2, Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendPoint);
            m_ErrorCode.Add(3, Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev);
            m_ErrorCode.Add(4, Utility.Managed.Parameter.ErrPos_MultiCpuRefDev.SendDev);
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public MultiRefreshItemController(MultiRefreshItemController src)
        {
            m_llElementID = src.m_llElementID;
            m_szChildElementName = src.m_szChildElementName;
            // Unlike the main constructor, the copy gets its own new checker and connects it at
            // once.
            m_CheckerAccessor = new CheckerAccessor();
            m_CheckerAccessor.ConnectChecker();
            // ItemInfo is copied and then re-bound to the copied element ID and child name, so the
            // copy reads and writes the same element.
            ItemInfo = new MultiRefreshItemInfo(src.ItemInfo);
            ItemInfo.InitializeEntityAccessor(m_llElementID, m_szChildElementName);
            this.DeviceSettingsItemInfo = new Common.DeviceSettingsItemInfo(src.DeviceSettingsItemInfo);
            m_EventTransferInstance = src.m_EventTransferInstance;
            // The error map is copied entry by entry, so the two controllers do not share one
            // dictionary. ErrorCounter is not copied and starts at 0.
            m_ErrorCode = new Dictionary<uint, uint>();
            foreach (KeyValuePair<uint, uint> kvp in src.m_ErrorCode)
            {
                m_ErrorCode.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        ///	編集データをコピーする
        /// </summary>
        /// <param name="src">コピー元のインスタンス</param>
        public void CopyItemEditData(MultiRefreshItemController src)
        {
            // 入力編集状態情報転記
            ItemInfo.CopyEditData(src.ItemInfo);
        }
        /// <summary>
        ///	エラー表示回数
        /// </summary>
        public ushort ErrorCounter { get; set; }

        /// <summary>
        /// 説明文字列（子要素名）を参照する。
        /// </summary>
        /// <returns>説明文字列（子要素名）</returns>
        public string DescriptionSerialNo
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionSerialNo;
            }
        }
        /// <summary>
        /// 説明文字列の最大数を参照する。
        /// </summary>
        /// <returns>説明文字列の最大数</returns>
        public uint DescriptionMaxNo
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.dwSerialNoMax;
            }
        }
        /// <summary>
        /// 説明文字列（設定番号）を参照する。
        /// </summary>
        /// <returns>説明文字列（設定番号）</returns>
        public string DescriptionDisplaySetting
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionDisplaySetting;
            }
        }
        /// <summary>
        /// 説明文字列（メモリ割当）を参照する。
        /// </summary>
        /// <returns>説明文字列（メモリ割当）</returns>
        public string DescriptionDisplayMemoryAssign
        {
            get
            {
                return ItemInfo.m_stWndStructInfo.szDescriptionDisplayMemoryAssign;
            }
        }

        /// <summary>
        /// エラーが存在するかどうか
        /// </summary>
        public bool CheckerError
        {
            get
            {
                // Reflects whatever results the checker holds from its last run; methods that
                // clear results reset this.
                return m_CheckerAccessor.IsError();
            }
        }

        /// <summary>
        /// デバイス入力種別
        /// </summary>
        public bool DevInputType
        {
            get
            {
                return ItemInfo.DevInputType;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名称</param>
        /// <returns>初期化にて、エラーが発生した場合、false</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The IDs are stored before connecting, so they stay set even when the connection
            // fails and false is returned.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// アイテム構造体情報を初期化する
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>初期化にて、エラーが発生した場合、false</returns>
        public bool InitializeWndStructInfo(ushort wCategoryID)
        {
            ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stMultiRefreshSetting;
            // If reading the layout fails, CategoryID and the window structure are left unchanged.
            if (!GetMutiRefreshSetting(out stMultiRefreshSetting))
            {
                return false;
            }
            // The raw category ID is cast directly: 101 becomes End and 102 becomes I45.
            ItemInfo.CategoryID = (CategoryID)wCategoryID;
            ItemInfo.SetWndStructInfo(stMultiRefreshSetting);

			return true;

		}
        /// <summary>
        /// アイテムを初期化する。
        /// </summary>
        /// <returns>初期化にて、エラーが発生した場合、false</returns>
        public bool InitializeItem()
        {
            // Device settings are initialized first; if that fails, ItemInfo is not initialized at
            // all.
            if (!this.DeviceSettingsItemInfo.InitializeItemInfo(m_llElementID))
            {
                return false;
            }
            return ItemInfo.InitializeItemInfo(m_llElementID, m_szChildElementName);
        }

        /// <summary>
        /// 既定値に戻す。
        /// </summary>
        /// <returns>操作データ</returns>
        public OperationData RestoreDefaultValue()
        {
            // The item's error state is reset before the defaults are restored, and the
            // OperationData from the restore goes back to the caller.
            ItemInfo.SetError(false, -1, -1, 1);			// エラー状態を解除
            return ItemInfo.RestoreDefaultValue(-1, -1, -1, -1);
        }

        /// <summary>
        /// 編集値を適用する。
        /// </summary>
        /// <returns>適用結果</returns>
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// 既定値を判定する。
        /// </summary>
        /// <returns>既定値のとき、true</returns>
        public bool IsDefaultValue()
        {
            return ItemInfo.IsDefaultValue(-1);
        }

        /// <summary>
        /// 更新を判定する。
        /// </summary>
        /// <returns>更新されているとき、true</returns>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// 入力チェックを行う。
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        /// <returns>チェックエラーの場合はfalse/エラーなしはtrue</returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            //既定値の場合はﾁｪｯｶｰを呼び出さない
            if (ItemInfo.IsDefaultValue(-1))
            {
                // An item wholly at default values is treated as valid without calling the
                // checker.
                return true;
            }

			// Runs two passes: the simple check for every CPU, then the multiple-parameter check
			// for every CPU. Each CPU's node ID is NodeID plus its index; for NodeID 500 and three
			// CPUs, that is 500, 501 and 502. CPUs still at defaults are skipped. A failure only
			// clears bRc, so every CPU is still checked and all errors are gathered.
			bool bRc = true;
            //簡易チェック
            for (int CpuNo = 0; (ulong)CpuNo < ItemInfo.CpuCount; CpuNo++)
            {
                if (ItemInfo.IsDefaultValueCpuUnit(ItemInfo.NodeID + (uint)CpuNo))
                {
                    continue;
                }
                if (!Checker.CheckSimpleParameter(ItemInfo.NodeID + (uint)CpuNo, m_llElementID, m_szChildElementName))
                {
                    bRc = false;
                }
            }
            //詳細チェック
            for (int CpuNo = 0; (ulong)CpuNo < ItemInfo.CpuCount; CpuNo++)
            {
                if (ItemInfo.IsDefaultValueCpuUnit(ItemInfo.NodeID + (uint)CpuNo))
                {
                    continue;
                }
                if (!Checker.CheckMultipleParameter(ItemInfo.NodeID + (uint)CpuNo, m_llElementID, m_szChildElementName))
                {
                    bRc = false;
                }
            }
            return bRc;
        }

        /// <summary>
        /// 入力チェックを行う。
        /// </summary>
        /// <returns>チェックエラーの場合はfalse/エラーなしはtrue</returns>
        public bool CheckEditValue()
        {
            // Results are cleared so only this run's errors are kept. ChangeErrorItems is called
            // with false, so the grid is marked but no ErrorOccurred event fires.
            m_CheckerAccessor.ClearResults();
            bool bRc = CheckEditValue(m_CheckerAccessor);
            ChangeErrorItems(m_CheckerAccessor, false);

            return bRc;
        }

        /// <summary>
        /// 編集値を要素に登録し、チェックする
        /// </summary>
        /// <returns>チェックエラーの場合はfalse/エラーなしはtrue</returns>
        public bool CheckAndRegistEditValue()
        {
            // Each successful open (operation 0) adds its matching close (operation 2) to
            // sequenceAction. The finally block then closes exactly the elements that were opened,
            // whether the method returns early or throws. The closes run in the order they were
            // added: the refresh element first, then DeviceSettings.
            Action sequenceAction = null;
            try
            {
                m_CheckerAccessor.ClearResults();

                //マルチリフレッシュ設定と機器設定の登録処理が１セット
                if (!EntityAccessor.OperateElement(0u, m_llElementID, m_szChildElementName, false))
                {
                    return false;
                }
                sequenceAction += () => EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);

                if (!EntityAccessor.OperateElement(0u, m_llElementID, "DeviceSettings", false))
                {
                    return false;
                }
                sequenceAction += () => EntityAccessor.OperateElement(2u, m_llElementID, "DeviceSettings", false);

                //入力可能なノードのみ登録対象
                if (!RegistNodeEdittingValue(ref m_CheckerAccessor))
                {
                    return false;
                }

                //機器設定の編集値を登録
                if (!this.DeviceSettingsItemInfo.RegistEditValue())
                {
                    return false;
                }

                // The full input check runs only when registration left no checker error.
                // Otherwise false is returned and the registration errors are shown.
                bool bRc = !m_CheckerAccessor.IsError();
                if (bRc)
                {
                    //入力チェック
                    bRc = CheckEditValue(m_CheckerAccessor);
                }

                // アイテムのエラー情報更新
                ChangeErrorItems(m_CheckerAccessor);

                if (m_CheckerAccessor.IsError())
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }

                return bRc;
            }
            finally
            {
                sequenceAction?.Invoke();
            }
        }

        /// <summary>
        /// 編集値を登録し、エラー情報を更新する。
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        /// <returns>登録結果</returns>
        public bool RegistEditValue(ref CheckerAccessor Checker)
        {
            // Unlike CheckEditValue(), this passes the default true to ChangeErrorItems, so an
            // error also fires ErrorOccurred.
            bool bRc = RegistNodeEdittingValue(ref Checker);

            // アイテムのエラー情報更新
            ChangeErrorItems(Checker);

            return bRc;
        }

        /// <summary>
        /// 入力可能な編集中要素情報を登録する。
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        public bool RegistNodeEdittingValue(ref CheckerAccessor Checker)
        {
            // When ItemInfo.CheckInputNone reports false, nothing is registered and true is
            // returned. Only otherwise are the edit values written and their result returned.
            if (!ItemInfo.CheckInputNone(ref Checker))
            {
                return true;
            }

            return ItemInfo.RegistEditValue();
        }
        /// <summary>
        /// 編集中情報の登録
        /// </summary>
        /// <returns>true:正常/false:異常</returns>
        public bool RegistEditValue()
        {
            // Opens with operation 0 and closes with operation 1, where the check paths close with
            // 2. It returns true once the open succeeds, whatever ItemInfo.RegistEditValue
            // returns.
            if (!EntityAccessor.OperateElement(0u, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }
            ItemInfo.RegistEditValue();
            EntityAccessor.OperateElement(1u, m_llElementID, m_szChildElementName, false);
            return true;
        }

        /// <summary>
        /// チェッカーで判定できない入力内容のエラーを判定し、
        /// 更に、編集値への反映を行う。反映できない場合は、falseを返す。
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szInputString">入力文字列</param>
        /// <param name="valueEx">登録情報</param>
        /// <returns>入力チェックを行う（エラーの場合はfalse/エラーなしはtrue）</returns>
        public bool CheckInputString(int iRow, int iCol, ref string szInputString, out ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // Results are cleared so the later checker verdict refers only to this one cell.
            valueEx = null;
            m_CheckerAccessor.ClearResults();

            // 登録処理が１セット
            if (!EntityAccessor.OperateElement(0u, m_llElementID, m_szChildElementName, false))
            {
                // The open failed, so there is nothing to close on this path.
                return false;
            }

            // When a start-device entry (column 4, DevLast) leaves the point count at zero, the
            // point column is registered again using DeviceWordBoundary as its text. That second
            // call writes into a copy, so valueEx keeps the first call's values.
            InputErrCode resultCode = ItemInfo.RegistEditValue(iRow, iCol, szInputString, ref valueEx);
            // 開始デバイス欄の入力後、デバイス点数が0の場合はデバイス点数を更新する
            if (InputErrCode.DevWordZero == resultCode && (int)MultiRefresh_DevColType.DevLast == iCol)
            {
                ST_PARAM_MULTICPU_REFLESH_EX tmpValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                resultCode = ItemInfo.RegistEditValue(iRow, (int)MultiRefresh_DevColType.DevWord, ItemInfo.DeviceWordBoundary.ToString(), ref tmpValueEx);
            }

            // SetDev and ReflexTopDev show a message but do not stop processing; the cell still
            // goes through the checker below. Any other code except NoError and DevWordZero closes
            // the operation and rejects the input.
            if (InputErrCode.SetDev == resultCode)
            {   // 編集値の登録NGの判定
                ShowErrorMessage(resultCode, ItemInfo.CategoryLabel, valueEx.szDeviceWord);
            }
            else if (InputErrCode.ReflexTopDev == resultCode)
            {   // 編集値の登録NGの判定
                ShowErrorMessage(resultCode, ItemInfo.CategoryLabel, valueEx.szTopDevice);
            }
            else if (resultCode != InputErrCode.NoError && resultCode != InputErrCode.DevWordZero)
            {   // 編集値の登録NG
                EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);
                ShowErrorMessage(resultCode);
                return false;
            }

            // A failed simple check rejects the input only when CheckInputErrorResult finds an
            // error tied to this column, or a memory-over error. Errors on other columns leave bRc
            // true.
            bool bRc = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.GetNodeID(iRow), m_llElementID, m_szChildElementName);
            ST_PARAM_CHECKRESULT checkResult = new ST_PARAM_CHECKRESULT();
            if (!bRc)
            {
                bRc = CheckInputErrorResult(iRow, iCol, out checkResult);
            }

            // 登録処理が１セット
            EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);
            // The operation is always closed before a message box is shown, and the matched
            // error's own message is displayed.
            if (m_CheckerAccessor.IsError() && !bRc)
            {
                string szErrTitle = string.Format(StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR));
                MessageBox.Show(checkResult.szErrMessage, szErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return bRc;
        }
        /// <summary>
        ///  エラーメッセージ表示
        /// </summary>
        private void ShowErrorMessage(InputErrCode errCode, params string[] msgList)
        {
            // Five codes get a fixed message. SetDev and ReflexTopDev format msgList[0] and
            // msgList[1] into their text, so callers must pass at least two strings. Any other
            // code is turned into a UI error on the controller's checker and shown through it,
            // which also adds it to that checker's results.
            if (InputErrCode.OutOfRange == errCode)
            {   // 入力規制(指定可能領域外)
                string szErrTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR);
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.ERROR_PARAM_MULTICPU_REFLESH_SYSERR_OVERMAX),
                    szErrTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.NonOrderIndex == errCode)
            {   // 入力規制(指定順序不正)
                string szErrTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR);
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.ERR_PARAM_MULTICPU_REFRESH_NoSetOrder),
                    szErrTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.SetDev == errCode)
            {   // 入力規制：デバイス点数が指定されていない場合
                string szErrTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR);
                System.Windows.Forms.MessageBox.Show(
                    string.Format(StringResource.Instance.GetString(GXW3StringID.ERR_PARAM_MULTICPU_REFLESH_DEVICE_WORD), (object)msgList[0], (object)msgList[1]),
                    szErrTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.ReflexTopDev == errCode)
            {   // 入力規制：開始デバイスが指定されていない場合
                string szErrTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR);
                System.Windows.Forms.MessageBox.Show(
                    string.Format(StringResource.Instance.GetString(GXW3StringID.ERR_PARAM_MULTICPU_REFLESH_REFLECTDEVICE_POINT), (object)msgList[0], (object)msgList[1]),
                    szErrTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else if (InputErrCode.DataErr == errCode)
            {   // データエラー判定NG
                string szErrTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR);
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.ERR_PARAM_COMMON_DATA_ERROR),
                    szErrTitle,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {   // その他
                m_CheckerAccessor.MakeUIError((uint)errCode, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// どこかのCPUに、範囲外の設定がされたかどうかを確認する。
        /// </summary>
        /// <returns>データ状態</returns>
        public ushort CheckDataStatus()
        {
            return ItemInfo.CheckDataStatus();
        }

        /// <summary>
        /// ノードIDが、当該アイテム情報に含まれるかどうかを返す。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>アイテム情報に含まれる場合は、True</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The node range is half-open: it starts at the category's first node ID and covers
            // DescriptionMaxNo IDs. For example, start 1000 and max 32 cover 1000 to 1031, but not
            // 1032. Any category other than End uses the I45 start.
            bool bRc = false;

            // カテゴリごとの先頭ノードIDから判定
            if (CategoryID.End == ItemInfo.CategoryID)
            {
                if (dwNodeID >= ItemInfo.m_stWndStructInfo.dwNodeID_END && dwNodeID < ItemInfo.m_stWndStructInfo.dwNodeID_END + DescriptionMaxNo)
                {
                    bRc = true;
                }
            }
            else
            {
                if (dwNodeID >= ItemInfo.m_stWndStructInfo.dwNodeID_I45 && dwNodeID < ItemInfo.m_stWndStructInfo.dwNodeID_I45 + DescriptionMaxNo)
                {
                    bRc = true;
                }
            }
            return bRc;
        }

        /// <summary>
        /// 入力可能か判定したのち、編集値へ反映する。
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="pasteRowData">指定行のペースト文字列情報</param>
        /// <param name="valueEx">編集情報</param>
        /// <returns>入力した場合true、禁止した場合はfalse</returns>
        public bool CheckPasteString(int iRow, ref PasteRowData pasteRowData, out ST_PARAM_MULTICPU_REFLESH_EX valueEx)
        {
            // valueEx stays null if the row is rejected before any column is registered.
            valueEx = null;

            // 事前チェッカー
            ItemInfo.CheckPasteStringBeforeChecker(pasteRowData);

            // 編集値の登録NG：事前チェック
            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.DataErr);
                ErrorCounter++;
            }

            // 指定行の全列のペースト文字列が不正の場合
            if (!pasteRowData.IsAllowPaste)
            {
                // This returns before the element is opened, so no close is needed.
                return false;
            }

            m_CheckerAccessor.ClearResults();

            // 登録処理が１セット
            if (!EntityAccessor.OperateElement(0u, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            // 列指定でループ→指定行の全列に対して処理
            foreach (PasteColData tmpPasteColData in pasteRowData.ColDataList)
            {
                // Only columns still marked pasteable are written. The same valueEx is passed to
                // each column in turn, and the DevWordZero rule from single-cell input applies.
                if (tmpPasteColData.AllowPaste)
                {
                    // アイテム情報への反映
                    InputErrCode resultCode = ItemInfo.RegistEditValue(iRow, tmpPasteColData.Col, tmpPasteColData.PasteString, ref valueEx);
                    // 開始デバイス欄の入力後、デバイス点数が0の場合はデバイス点数を更新する
                    if (InputErrCode.DevWordZero == resultCode && (int)MultiRefresh_DevColType.DevLast == tmpPasteColData.Col)
                    {
                        ST_PARAM_MULTICPU_REFLESH_EX tmpValueEx = new ST_PARAM_MULTICPU_REFLESH_EX(valueEx);
                        resultCode = ItemInfo.RegistEditValue(iRow, (int)MultiRefresh_DevColType.DevWord, ItemInfo.DeviceWordBoundary.ToString(), ref tmpValueEx);
                    }
                }
            }

            // 編集値の登録NG：事前チェック
            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.DataErr);
                ErrorCounter++;
            }

            // チェッカーによる判定
            if (pasteRowData.IsAllowPaste && !m_CheckerAccessor.CheckSimpleParameter(ItemInfo.GetNodeID(iRow), m_llElementID, m_szChildElementName))
            {
                // ペースト対象文字列があり、且つ、ﾁｪｯｶｰ判定NGの場合
                foreach (PasteColData tmpPasteColData in pasteRowData.ColDataList)
                {
                    ST_PARAM_CHECKRESULT checkResult;
                    if ((tmpPasteColData.AllowPaste) && !CheckInputErrorResult(iRow, tmpPasteColData.Col, out checkResult))
                    {   // 該当列をペースト対象外
                        tmpPasteColData.AllowPaste = false;
                        tmpPasteColData.ErrChecker = checkResult.iErrorCode;
                    }
                }
            }

            // 登録処理が１セット
            EntityAccessor.OperateElement(2u, m_llElementID, m_szChildElementName, false);

            // 編集値の登録NG：事前チェック
            if (pasteRowData.IsError && ErrorCounter == 0)
            {
                ShowErrorMessage(InputErrCode.DataErr);
                ErrorCounter++;
            }

            return pasteRowData.IsAllowPaste;
        }

        /// <summary>
        /// メモリオフセットの計算、表示を行う。
        /// </summary>
        public void CalcAndDispMemoryOffset()
        {
            // Each CPU's records sit in one run of EditValueListEx at cpuIndex times RecordCount.
            // Offsets start at that CPU's shared-area size and are handed out from the last record
            // backward. Example: with an area of 100 and point counts 10 (record 0) and 20 (record
            // 1), record 1 gets 80 to 99, then record 0 gets 70 to 79.
            for (int cpuIndex = 0; cpuIndex < (int)ItemInfo.CpuCount; cpuIndex++)
            {
                //メモリオフセットの初期値を取得
                UInt64 currentOffset = ItemInfo.m_dwComAreaSize[cpuIndex];

                //開始点数計算
                string szTop;
                string szBottom;
                for (int i = (int)(ItemInfo.RecordCount - 1); i >= 0; i--)
                {
                    int index = i + cpuIndex * (int)ItemInfo.RecordCount;
                    if (!CalcMemoryOffset(index, ref currentOffset, out szTop, out szBottom))
                    {
                        // If any record overflows, every offset of that CPU is cleared, including
                        // those already set, and the rest of its records are skipped.
                        ClearMemoryOffset(cpuIndex);
                        break;
                    }
                    ItemInfo.SetMemoryOffset(index, szTop, szBottom);
                }
            }
        }

        /// <summary>
        /// メモリオフセットを算出する。
        /// </summary>
        /// <param name="index">アイテム情報の配列番号</param>
        /// <param name="currentOffset">現在のメモリオフセット</param>
        /// <param name="szTop">デバイスワードの始点番地(表示用)</param>
        /// <param name="szBottom">デバイスワードの終点番地(表示用)</param>
        private bool CalcMemoryOffset(int index, ref UInt64 currentOffset, out string szTop, out string szBottom)
        {
            szTop = String.Empty;
            szBottom = String.Empty;

            //既定値扱いの行はメモリオフセット算出不要
            if (!ItemInfo.DevInputType &&
                ItemInfo.IsDefaultValue(ItemInfo.EditValueListEx[index], false))
            {
                return true;
            }
            UInt64 dwDeviceWord = ItemInfo.EditValueListEx[index].dwDeviceWord;

            //点数指定がない場合もメモリオフセット算出不要
            if (dwDeviceWord == 0)
            {
                return true;
            }

            //オーバーフローの場合はfalseを返す
            if (currentOffset < dwDeviceWord)
            {
                return false;
            }

            //開始デバイスワードを算出
            UInt64 FrontOffset = currentOffset - dwDeviceWord;
            //終了デバイスワードを算出
            UInt64 BackOffset = currentOffset - 1;

            // The display text is TopStringMemoryOffset followed by the offset as a decimal
            // number. currentOffset moves down to the record's first word, ready for the record
            // above it.
            szTop = ItemInfo.TopStringMemoryOffset + FrontOffset;
            szBottom = ItemInfo.TopStringMemoryOffset + BackOffset;
            currentOffset = FrontOffset;

            return true;
        }
        /// <summary>
        /// メモリオフセットをクリアする
        /// </summary>
        /// <param name="cpuNo">CPUインデックス</param>
        private void ClearMemoryOffset(int cpuNo)
        {
            // Clears every record of the CPU, using the same index layout as
            // CalcAndDispMemoryOffset.
            for (int i = (int)ItemInfo.RecordCount - 1; i >= 0; i--)
            {
                int index = i + cpuNo * (int)ItemInfo.RecordCount;
                ItemInfo.SetMemoryOffset(index, String.Empty, String.Empty);
            }
        }

        /// <summary>
        /// デバイスワードの合計点数を算出
        /// </summary>
        /// <param name="cpuIndex">CPUのインデックス</param>
        /// <param name="Row">合計行の行番号</param>
        /// <returns>デバイスワードの合計点数</returns>
        public ulong SetDevLabelTotal(int cpuIndex, ref int Row)
        {
            UInt64 DeviceTotalValue = 0;
            for (int no = 0; no < (int)ItemInfo.RecordCount; no++)
            {
                int index = no + cpuIndex * (int)ItemInfo.RecordCount;
                // Default rows are counted only when DevInputType is true; the condition amounts
                // to DevInputType or not default.
                if (ItemInfo.DevInputType ||
                    (!ItemInfo.DevInputType && !ItemInfo.IsDefaultValue(ItemInfo.EditValueListEx[index], false)))
                {
                    DeviceTotalValue += ItemInfo.EditValueListEx[index].dwDeviceWord;
                }
            }
            ItemInfo.EditValueListTotal[cpuIndex] = DeviceTotalValue;
            // Each CPU block is RecordCount data rows plus 2 fixed rows. With 32 records, the
            // total rows are 3, 37, 71 and 105, the RefleshTotalPointLine values.
            Row = (int)DevValueRowType.DevicePointSum + cpuIndex * ((int)ItemInfo.RecordCount + (int)DevRowType.Fixed);
            return DeviceTotalValue;
        }

        /// <summary>
        /// 設定可能ﾎﾟｲﾝﾄ数を算出
        /// </summary>
        /// <param name="cpuIndex">CPUのインデックス</param>
        /// <returns>設定可能ﾎﾟｲﾝﾄ数</returns>
        public uint GetAvailableSetting(int cpuIndex)
        {
            uint dwAvailableSetting = 0;
            if (CategoryID.End == ItemInfo.CategoryID)
            {
                // For END refresh, the 0x800-word system area is taken off the shared area. An
                // area of 0x80000 leaves 0x7F800 (522240) points.
                dwAvailableSetting = (uint)ItemInfo.m_dwComAreaSize[cpuIndex] - (uint)MemoryOffset.SystemAreaSize;
            }
            else
            {
                // For I45 refresh, the full area is available only when periodic communication is
                // valid; otherwise the result is 0.
                if (ItemInfo.CpuPeriodicComUseValidity)
                {
                    dwAvailableSetting = (uint)ItemInfo.m_dwComAreaSize[cpuIndex];
                }
            }
            return dwAvailableSetting;
        }

        /// <summary>
        ///  グリッドのエラー状態を更新する
        /// </summary> 
        /// <param name="Checker">チェッカーのクラス</param>
        public void UpdateCheckStatus(CheckerAccessor Checker)
        {
            // Does the same as ChangeErrorItems with notification off, without clearing the
            // checker first.
            List<ST_PARAM_CHECKRESULT> results = new List<ST_PARAM_CHECKRESULT>();

            // エラー情報の取得
            Checker.GetErrorInfoList(ref results);

            //エラー情報を反映
            ItemInfo.ChangeErrorStatus(results);
        }

        /// <summary>
        /// エラーが発生している項目を変更する
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        /// <param name="isActiveParameter">エラー通知を行うかどうか</param>
        private void ChangeErrorItems(CheckerAccessor Checker, bool isActiveParameter = true)
        {
            List<ST_PARAM_CHECKRESULT> results = new List<ST_PARAM_CHECKRESULT>();

            // エラー情報の取得
            Checker.GetErrorInfoList(ref results);

            //エラー情報を反映
            ItemInfo.ChangeErrorStatus(results);

            //エラー通知が不要の場合、ここで終了する
            if (!isActiveParameter)
            {
                return;
            }

            // Only the first result's node and sub-information go into the event, with the element
            // ID as the sender key.
            if (Checker.IsError())
            {
                ParamEventArgs e = new ParamEventArgs();
                e.dwParam1 = results[0].dwChkNodeID;
                e.dwParam2 = results[0].dwSubInfo;
                e.dwParam3 = results[0].dwSubInfo2;
                e.bParam1 = true;

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, e);
            }
        }
        /// <summary>
        /// 入力結果エラー判定(戻り値：エラー内容)
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="errorInfo">エラー内容</param>
        /// <returns>該当するエラーがない場合、true</returns>
        private bool CheckInputErrorResult(int row, int col, out ST_PARAM_CHECKRESULT errorInfo)
        {
            // Divided-device errors are ignored. The first remaining result that either matches
            // the column's mapped position in dwSubInfo2 or is a memory-over error is returned.
            // The result is true only when no such match was found, so errorInfo keeps an
            // iErrorCode of 0.
            errorInfo = new ST_PARAM_CHECKRESULT();
            List<ST_PARAM_CHECKRESULT> results = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref results);
            foreach (ST_PARAM_CHECKRESULT result in results)
            {
                // 分割デバイスのエラーは対象外
                if ((uint)ErrorIDType.ERR_PARAM_MULTICPU_REFRESH_DIVIDED_DEVICE != result.iErrorCode)
                {
                    if (m_ErrorCode[(uint)col] == result.dwSubInfo2 ||
                        (uint)ErrorIDType.ERR_PARAM_MULTICPU_REFRESH_MEMORY_OVER == result.iErrorCode)
                    {
                        errorInfo = result;
                        break;
                    }
                }
            }
            return (errorInfo.iErrorCode == 0);
        }

        /// <summary>
        /// Row markers from here up name the grid's header, CPU node and total rows (RowItem);
        /// a data row's marker is its record index, below it.
        /// </summary>
        public const int BasicCheckerStart = (int)RowItem.Header;

        /// <summary>
        /// The refresh setting window's layout (node IDs, record count, columns, texts) from the
        /// parameter data of the element's CPU.
        /// </summary>
        private bool GetMutiRefreshSetting(out ST_PARAM_WNDINFO_MULTIREFRESH_ITEM stMultiRefreshSetting)
        {
            // If connecting fails, && skips the read, and the caller gets the default-built
            // structure with false.
            stMultiRefreshSetting = new ST_PARAM_WNDINFO_MULTIREFRESH_ITEM();
            ParameterDataAccessor accessor = new ParameterDataAccessor();
            return accessor.ConnectParameterData(m_llElementID) && accessor.GetWndInfo_MultiRefreshSetting(out stMultiRefreshSetting);
        }

        /// <summary>
        /// デバイス設定項目のデバイス範囲を更新する
        /// </summary>
        /// <param name="nodeID">機器設定のノードID</param>
        /// <param name="intParam">機器設定の設定値</param>
        public void UpdateDeviceSettingsDeviceRange(uint nodeID, Utility.Managed.Parameter.IGCParam_IntermediateParam intParam)
        {
            // Passes the device range straight to the device-settings item info.
            this.DeviceSettingsItemInfo.UpdateDeviceRange(nodeID, intParam);
        }

        /// <summary>
        /// デバイス設定項目の符号有り無し項目を更新する
        /// </summary>
        /// <param name="nodeID">機器設定のノードID</param>
        /// <param name="intParam">機器設定の設定値</param>
        public void UpdateDeviceSettingsUInteger(uint nodeID, Utility.Managed.Parameter.IGCParam_IntermediateParam intParam)
        {
            // Passes the signed or unsigned setting straight to the device-settings item info.
            this.DeviceSettingsItemInfo.UpdateUInteger(nodeID, intParam);
        }
    }
}
