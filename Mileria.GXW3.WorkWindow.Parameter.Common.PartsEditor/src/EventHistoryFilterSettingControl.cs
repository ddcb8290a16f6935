/*
 * Shows and edits a fixed set of event-history filter settings as rows of a FlexGrid. The
 * controller created in InitializeControl holds the values, and the grid only displays them. Each
 * edit (typing, checkbox toggle, paste, cut, Delete or the per-row dialog) writes through the
 * controller's ItemInfo and gets back EdittingData. Changed entries are gathered into an
 * OperationData, sent out as RegistOperationData so the host can record them for undo, and
 * replayed later through RestoreEditOperation. UpdateForm then redraws every data row from
 * ItemInfo. The grid must be built by InitializeControl before any other member that touches
 * m_ItemController is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 機能制約とイベント履歴フィルタ設定ダイアログ設定項目クラス
    /// </summary>
    public class EventHistoryFilterSettingControl : UserControl, IPartsEditorControl
    {
        #region メンバ ----------------------------------------

        /// <summary>要素ID</summary>
        private UInt64 m_llElementID;
        /// <summary>子要素名</summary>
        private string m_szChildElementName;
        /// <summary>グループID</summary>
        private UInt16 m_wGroupID;
        /// <summary>カテゴリID</summary>
        private UInt16 m_wCategoryID;
        /// <summary>排除イベントコードの最大数</summary>
        private UInt16 m_wExcludeEVentCodeMaxNum;

        /// <summary>コントローラ</summary>
        protected EventHistoryFilterController m_ItemController;
        /// <summary>アプリケーション名</summary>
        private string m_String_APPName;
        /// <summary>FlexGridヘッダ</summary>
        private String[] m_stringArray_Grid;
        /// <summary>メッセージ</summary>
        private String[] m_stringArray_Msg;
        /// <summary>チェックボックス</summary>
        private String[] m_stringArray_CheckBox;
        /// <summary>レイアウトコントロール（イベント通信）</summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>イベント通信抑制数</summary>
        protected int m_iSuspendCount;

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>FlexGrid</summary>
        protected C1FlexGridEx FlexGrid;
        #endregion ----------------------------------------

        #region プロパティ ----------------------------------------
        #endregion ----------------------------------------

        #region コンストラクタ／デストラクタ ----------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通信クラスのインスタンス</param>
        public EventHistoryFilterSettingControl(EventTransfer EventTransferInstance)
        {
            // The event transfer object is kept for the life of the control. Every notification to
            // the host (guidance text, tree status, operation registration, context menu,
            // category) is fired through it, keyed by m_llElementID.
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            // Caps the number of excluded event codes in one row at 32.
            // ConvExcludeEventCodePasteDataList stops reading codes at this count and pads shorter
            // lists with -1 up to it.
            m_wExcludeEVentCodeMaxNum = 32;

            m_ItemController = null;
            m_String_APPName = string.Empty;
            m_stringArray_Grid = new String[9];
            m_stringArray_Msg = new String[7];
            m_stringArray_CheckBox = new String[2];

            // Strings are loaded before the grid exists because BuildForm and the checkbox
            // initialisers read m_stringArray_Grid for header and label text.
            InitializeResource();
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion ----------------------------------------

        #region publicメソッド ----------------------------------------
        /// <summary>
        /// 印刷時、印刷用箇所情報を取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン(本PEで利用しない)</param>
        /// <param name="ParentControl">サブエディターの親PE</param>
        /// <returns>印刷用箇所情報(本PEで利用しない)</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // No print document is supplied; the flag tells the caller not to look for a
            // sub-editor print page.
            stDispPatternInfo.bGetSubPrintDocument = false;

            return null;
        }
        /// <summary>
        /// 印刷時、印刷用箇所情報を取得
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン(本PEで利用しない)</param>
        /// <param name="ParentControl">サブエディターの親PE</param>
        /// <returns>印刷用箇所情報(本PEで利用しない)</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as GetLinkEditorPrintDocument: no sub-editor print document is produced.
            stDispPatternInfo.bGetSubPrintDocument = false;

            return null;
        }
        /// <summary>
        /// コントローラを初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>結果</returns>
        public bool InitializeControl
        (
            UInt64 llElementID,
            string szChildElementName,
            UInt16 wGroupID,
            UInt16 wCategoryID
        )
        {
            // The IDs are stored before the controller is built because later event firing and the
            // validity notification use m_llElementID and m_wCategoryID.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;

            // A new controller replaces any earlier one. If either initialisation step fails, the
            // method returns false before the grid is built, so the grid keeps only its designer
            // header row.
            m_ItemController = new EventHistoryFilterController(m_EventTransferInstance);
            if (false == m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }
            if (false == m_ItemController.BuildItemInfoArray())
            {
                return false;
            }
            
            // Order matters here. BuildForm creates one grid row per ItemInfo entry. The two
            // checkbox initialisers then derive their flags from the loaded values. UpdateForm
            // needs those flags to choose cell styles and masks.
            BuildForm();
            InitializeSpecifyRangeChkBox();
            InitializeSpecifyModuleChkBox();
            UpdateForm();
            // Registers UpdatedEventHistoryFilterValidity so that later validity changes on the
            // parent node update the controller's EventCodeFilterValidity.
            m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.ParentNodeID, UpdatedEventHistoryFilterValidity);
            // Places the cursor on the first data row, module-number column, so guidance and
            // keyboard actions have a cell from the start.
            FlexGrid.Select(1, 1);

            return true;
        }
        /// <summary>
        /// 強制特定範囲イベントCDのチェックボタン初期化
        /// </summary>
        private void InitializeSpecifyRangeChkBox()
        {
            // Grid rows start at 1 because row 0 is the header, so row i maps to flag index i - 1.
            // For example, with 4 settings the loop covers rows 1 to 4 and flags 0 to 3.
            for (int i = 1; i < (1 + m_ItemController.ItemInfo.EventCodeFilterSettingMaxNum); i++)
            {
                FlexGrid.GetCellRange(i, 3, i, 3);
                // A row counts as range-specified when its column 6 value is not empty. In that
                // case the label from header string 5 is shown in column 5; otherwise column 5 is
                // blanked.
                if (false == m_ItemController.ItemInfo.IsEmpty(i, 6))
                {
                    m_ItemController.ItemInfo.SpecifyRange[i - 1] = true;
                    FlexGrid[i,5] = m_stringArray_Grid[5];
                }
                else
                {
                    m_ItemController.ItemInfo.SpecifyRange[i - 1] = false;
                    FlexGrid[i, 5] = string.Empty;
                }
            }
        }

        /// <summary>
        /// モジュール番号チェックボタン初期化
        /// </summary>
        private void InitializeSpecifyModuleChkBox()
        {
            for (int i = 1; i < (1 + m_ItemController.ItemInfo.EventCodeFilterSettingMaxNum); i++)
            {
                // A row counts as module-specified when its start X-Y value in column 2 is not
                // empty. This flag later decides whether column 2 is editable.
                if (false == m_ItemController.ItemInfo.IsEmpty(i, 2))
                {
                    m_ItemController.ItemInfo.SpecifyModule[i - 1] = true;
                }
                else
                {
                    m_ItemController.ItemInfo.SpecifyModule[i - 1] = false;
                }
            }
        }

        /// <summary>
        /// 文字列リソースロード
        /// </summary>
        private void InitializeResource()
        {
            // Indexes 6 and 8 of the header array and 2 and 3 of the message array are not loaded
            // here. DispErrMsg and BuildForm look messages and headers up by these same indexes.
            m_String_APPName = StringResource.Instance.GetString(GXW3StringID.STR_PARAMEDI_NAME); // アプリケーション名
            // FlexGridヘッダー
            m_stringArray_Grid[0] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_0);
            m_stringArray_Grid[1] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_1);
            m_stringArray_Grid[2] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_2);
            m_stringArray_Grid[3] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_3);
            m_stringArray_Grid[4] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_4);
            m_stringArray_Grid[5] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_5);
            m_stringArray_Grid[7] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_GRIDHEADER_7);
            // メッセージ
            m_stringArray_Msg[0] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_INVALIDPASTEDATA);
            m_stringArray_Msg[1] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_RANGEOVER);
            m_stringArray_Msg[4] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_PASTE_SELECTEDRANGE_WARNING);
            m_stringArray_Msg[5] = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_COMMON_EVENTCODE_RANGEOVER);
            m_stringArray_Msg[6] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_EXCLUDEEVENTCODEPASTEERROR);
            // チェックボタン
            m_stringArray_CheckBox[0] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_CHKBOX0);
            m_stringArray_CheckBox[1] = StringResource.Instance.GetString(GXW3StringID.STR_SPARAM_EVENTHISTORYFILTER_SETTING_CHKBOX1);
        }

        /// <summary>
        /// デフォルト値を設定
        /// </summary>
        /// <param name="operation">操作データ</param>
        /// <returns>結果</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // The controller fills the operation with the reset values. The editor is attached so
            // a later undo or redo is routed back to RestoreEditOperation on this control.
            m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;

            UpdateForm();

            return true;
        }
        /// <summary>
        /// 編集値を適用
        /// </summary>
        /// <returns>結果</returns>
        public bool ApplyEditValue()
        {
            // On failure the form is left as is. On success the grid is redrawn to show the
            // applied values.
            if (false == m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();

            return true;
        }
        /// <summary>
        /// 編集値をチェック
        /// </summary>
        /// <param name="bCheckOnly">チェックのみ</param>
        /// <param name="checker">checkert</param>
        /// <returns>結果</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor checker)
        {
            bool bResult = true;

            // In check-only mode the caller's checker collects the errors, and the cells it
            // reports are marked as errors before the redraw. The other branch validates and
            // registers in one step, then tells the host the check result is ready.
            if (bCheckOnly)
            {
                bResult = m_ItemController.CheckEditValue(ref checker);
                if (false == bResult)
                {
                    m_ItemController.ChangeErrorItems(checker, true);
                    int iRow = 0;
                    int iCol = 0;
                    // The cursor jumps to the first error cell, if any, so the user lands on the
                    // problem.
                    if (true == m_ItemController.ItemInfo.GetFirstErrorPoint(out iRow, out iCol))
                    {
                        FlexGrid.Select(iRow, iCol);
                    }
                }
                UpdateForm();
            }
            else
            {
                bResult = m_ItemController.CheckAndRegistEditValue();
                if (false == bResult)
                {
                    int iRow = 0;
                    int iCol = 0;
                    if (true == m_ItemController.ItemInfo.GetFirstErrorPoint(out iRow, out iCol))
                    {
                        FlexGrid.Select(iRow, iCol);
                    }
                }
                UpdateForm();
                m_EventTransferInstance.FireEvent<EventParam>(
                        m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
            }

            return bResult;
        }

        /// <summary>
        /// 編集値を登録
        /// </summary>
        /// <param name="checker"></param>
        /// <returns>結果</returns>
        public bool RegistEditValue(CheckerAccessor checker)
        {
            // The grid is redrawn only when registration succeeded.
            bool bResult = m_ItemController.RegistEditValue(ref checker);
            if (bResult)
            {
                UpdateForm();
            }
            return bResult;
        }
        /// <summary>
        /// デフォルト値かどうかを取得
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウ有無</param>
        /// <returns>デフォルト値かどうか</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // The bSubWnd argument is ignored; the answer comes from the controller alone.
            return m_ItemController.IsDefaultValue();
        }
        /// <summary>
        /// 修正有無を取得
        /// </summary>
        /// <returns>修正有無</returns>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }
        /// <summary>
        /// パラメータにアクティブ化
        /// </summary>
        /// <param name="args">イベントパラメータ</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // dwParam2 carries an item index and dwParam3 an error position. Each is turned into a
            // grid coordinate, and -1 means no match. The cell is selected only when both convert.
            int iIndex = m_ItemController.ItemInfo.ConvIndexToRow((int)args.dwParam2);
            int iErrorCol = m_ItemController.ItemInfo.ConvErrorPosToCol(args.dwParam3);

            if ((-1 != iIndex) && (-1 != iErrorCol))
            {
                FlexGrid.Select(iIndex, iErrorCol );
                FlexGrid.Focus();

                // A jump of type JumpCheck also re-runs the check so error colours are current.
                // Any jump, matched or not, ends by asking the host to select this control's
                // category.
                if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
                {
                    m_ItemController.CheckEditValue();
                    UpdateForm();

                    m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
                }
            }
            m_EventTransferInstance.FireEvent<UInt16>(
                m_llElementID, EventType.SetCategory, m_wCategoryID);
        }
        /// <summary>
        /// データステータスを確認
        /// </summary>
        /// <param name="bSubWnd">サブウィンドウ有無</param>
        /// <returns>データステータス</returns>
        public UInt16 CheckDataStatus(bool bSubWnd = false)
        {
            // As with IsDefaultValue, bSubWnd does not affect the result.
            return m_ItemController.CheckDataStatus();
        }
        /// <summary>
        /// ノードIDを含んでいる場合にはtrue
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>含んでいる場合にはtrue</returns>
        public Boolean IsIncludeNodeID(UInt32 dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }
        /// <summary>
        /// サブウィンドウ表示
        /// </summary>
        /// <param name="parentControl">親コントロール</param>
        public void ShowSubWindow(Control parentControl)
        {
        }
        /// <summary>
        /// 編集操作を復元
        /// </summary>
        /// <param name="operation">操作データ</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // For undo, the recorded entries are replayed in reverse order. The list is reversed
            // in place and put back afterwards, so the same OperationData can be replayed forwards
            // for redo.
            if (operation.IsUndo)
            {
                operation.Reverse();
            }

            foreach(EdittingData data in operation)
            {
                // Entries with both before and after lists come from a checkbox toggle (a bool) or
                // from the per-row dialog (the whole settings list). GetPasteList(IsUndo) picks
                // the before or after side to restore.
                if ((null != data.AfterListData) && (null != data.BeforeListData ))
                {
                    foreach(object objData in data.AfterListData )
                    {
                        // チェックボタン設定時
                        if (typeof(bool) == objData.GetType())
                        {
                            // 強制範囲チェックボタン設定時
                            if (3 == data.Col)
                            {
                                // Column 3 entries restore the forced-range flag and column 1
                                // entries the module flag, each at index Row - 1.
                                m_ItemController.ItemInfo.SpecifyRange[data.Row - 1] = (Boolean)(data.GetPasteList(operation.IsUndo))[0];
                            }
                            // モジュール番号チェックボタン設定時
                            else if (1 == data.Col)
                            {
                                m_ItemController.ItemInfo.SpecifyModule[data.Row - 1] = (Boolean)(data.GetPasteList(operation.IsUndo))[0];
                            }
                        }
                        // 履歴フィルタ設定ダイアログの設定値設定時
                        else if (typeof(List<ST_PARAM_EVENTHISTORYFILTER_SETTING>) == objData.GetType())
                        {
                            // A dialog edit restores the entire settings list at once rather than
                            // one cell.
                            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> listValue = (List<ST_PARAM_EVENTHISTORYFILTER_SETTING>)(data.GetPasteList(operation.IsUndo))[0];
                            m_ItemController.ItemInfo.SetValueList(listValue);
                        }
                    }
                }
                else if (7 == data.Col)
                {
                    // Excluded-code entries are stored as a semicolon-separated string and
                    // re-parsed. If parsing fails, that entry is left unchanged.
                    List<int> listEventCode = new List<int>();
                    if (ConvExcludeEventCodePasteDataList(data.GetPasteString(operation.IsUndo), out listEventCode))
                    {
                        m_ItemController.ItemInfo.SetExcludeEventCodeValue(data.Row, data.Col, listEventCode);
                    }
                }
                else
                {
                    string strValue = data.GetPasteString(operation.IsUndo);
                    m_ItemController.ItemInfo.SetValue(data.Row, data.Col, strValue);
                }
            }

            // Restores the original entry order after an undo replay.
            if (operation.IsUndo)
            {
                operation.Reverse();
            }

            UpdateForm();
            // After the redraw, the cell of the last entry in the operation is selected.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
            }

            m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// コピー可能か
        /// </summary>
        /// <returns>コピー可能かどうか</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste act only while the grid has focus, so shortcuts sent while
            // another control is focused do nothing here.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            if (false == CanCopy())
            {
                return;
            }

            // Builds tab-separated text: a tab between columns and "\r" after every row, the last
            // included. For example, a selection of rows 1-2 and columns 4-6 gives
            // "a\tb\tc\rd\te\tf\r", with cell text from GetClipString.
            string strClip = string.Empty;
            CellRange selectRange = FlexGrid.Selection;
            for (int i = selectRange.r1; i <= selectRange.r2; i++)
            {
                for (int j = selectRange.c1; j <= selectRange.c2; j++)
                {
                    strClip += m_ItemController.ItemInfo.GetClipString(i, j);
                    if ((selectRange.c2 != j))
                    {
                        strClip += "\t";
                    }
                }
                strClip += "\r";
            }

            // If the clipboard is held by another process, ExternalException is thrown. It is
            // swallowed, so the copy silently does nothing.
            try
            {
                Clipboard.SetDataObject(strClip);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }
        /// <summary>
        /// カット可能か
        /// </summary>
        /// <returns>カット可能かどうか</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }
        /// <summary>
        /// カット
        /// </summary>
        public void Cut()
        {
            if (false == CanCut())
            {
                return;
            }
            // If the user declines the warning about clearing event codes, neither the copy nor
            // the reset happens.
            if (IsAbleToRestoreDefault())
            {
                Copy();
                RestoreDefault(this.FlexGrid.Selection);
            }
        }
        /// <summary>
        /// ペースト可能か
        /// </summary>
        /// <returns>ペースト可能かどうか</returns>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// ペースト
        /// </summary>
        public void Paste()
        {
            if (false == CanPaste())
            {
                return;
            }

            string clip = string.Empty;
            try
            {
                // If there is no text or the clipboard cannot be opened, the paste does nothing.
                if (false == Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }
                clip = Standard.Managed.ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }

            // Dropping "\n" turns CRLF line ends into the bare "\r" that Copy writes, so text from
            // other programs is laid out the same way.
            clip = clip.Replace("\n", string.Empty);

            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<PasteData> PasteDataList = new List<PasteData>();
            // Points are built as (column, row). CalcPasteRange fills PasteDataList with one entry
            // per target cell, derived from the clipboard text and the current selection.
            Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(clip, startPoint, endPoint, ref PasteDataList);
            // IsAbleToPaste may ask the user for confirmation. If they say No, nothing is pasted
            // and the operation stays empty, so no event is fired below.
            if (IsAbleToPaste(PasteDataList))
            {
                SelectRange_Paste(ref PasteDataList, ref operation);
            }

            // Host notifications are sent only if at least one cell actually changed.
            if (0 < operation.Count)
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// ペースト（範囲）
        /// </summary>
        /// <param name="pasteDataList">ペースト範囲情報リスト</param>
        /// <param name="operation">操作データ</param>
        private void SelectRange_Paste(ref List<PasteData> pasteDataList, ref OperationData operation)
        {
            // Each entry is routed by column. A failure marks the whole paste as invalid, but the
            // other cells are still pasted. A single message is shown at the end, however many
            // cells failed.
            m_ItemController.ErrorCounter = 0;
            Boolean bInvalid = false;
            foreach (PasteData PasteData in pasteDataList)
            {
                //編集可能行かどうか
                if (false == IsValidRow(PasteData))
                {
                    // An entry whose row is outside the data rows ends the loop, so no later entry
                    // in the list is pasted.
                    break;
                }
                //編集可能列かどうか
                if (false == IsValidCol(PasteData))
                {
                    // Entries in columns that are masked for this row are skipped without counting
                    // as an error.
                    continue;
                }
                bool pasteSucceedFlag = true;

                switch (PasteData.Col)
                {
                    //強制範囲
                    case 3:
                        pasteSucceedFlag = Paste_SpecifyRange(PasteData, ref operation);
                        break;
                    //モジュール番号
                    case 1:
                        pasteSucceedFlag = Paste_SpecifyModule(PasteData, ref operation);
                        break;
                    //開始Ｘ－Ｙ
                    case 2:
                        pasteSucceedFlag = Paste_StartXY(PasteData, ref operation);
                        break;
                    //除外イベントコード
                    case 7:
                        pasteSucceedFlag = Paste_ExcludeEventCode(PasteData, ref operation);
                        break;
                    //イベントエリア番号またはイベントCD
                    case 4:
                    case 6:
                        pasteSucceedFlag = Paste_EventCode(PasteData, ref operation);
                        break;

                    // Columns 0 and 5 reach this branch. They change nothing and count as success.
                    default:
                        break;
                }

                if (false == pasteSucceedFlag)
                {
                    bInvalid = true;
                }
            }
            //エラー表示
            if (bInvalid)
            {
                DispErrMsg(5);
            }
        }

        /// <summary>
        /// 強制範囲のペースト処理を行う
        /// </summary>
        /// <param name="PasteData">ペーストデータ</param>
        /// <param name="operation">operation</param>
        /// <returns>結果</returns>
        private Boolean Paste_SpecifyRange(PasteData PasteData, ref OperationData operation)
        {
            // Only the exact checked or unchecked string is accepted. For example, pasting the
            // unchecked string clears the range flag along with the row's event code and excluded
            // codes.
            if (m_stringArray_CheckBox[0] == PasteData.PasteString)
            {
                SetSpecifyRangeCell(PasteData.Row, PasteData.Col, ref operation);
            }
            else if (m_stringArray_CheckBox[1] == PasteData.PasteString)
            {
                RestoreDefaultCell(PasteData.Row, PasteData.Col, ref operation);
            }
            else
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// モジュール番号のペースト処理を行う
        /// </summary>
        /// <param name="PasteData">ペーストデータ</param>
        /// <param name="operation">operation</param>
        /// <returns>結果</returns>
        private Boolean Paste_SpecifyModule(PasteData PasteData, ref OperationData operation)
        {
            if (m_stringArray_CheckBox[0] == PasteData.PasteString)
            {
                SetSpecifyModuleCell(PasteData.Row, PasteData.Col, ref operation);
            }
            else if (m_stringArray_CheckBox[1] == PasteData.PasteString)
            {
                RestoreDefaultCell(PasteData.Row, PasteData.Col, ref operation);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 除外イベントコードのペースト処理を行う
        /// </summary>
        /// <param name="PasteData">ペーストデータ</param>
        /// <param name="operation">operation</param>
        /// <returns>結果</returns>
        private Boolean Paste_ExcludeEventCode(PasteData PasteData, ref OperationData operation)
        {
            List<int> EventCodeList = new List<int>();
            // On a parse failure nothing is written. On success the row's whole excluded list
            // (always 32 slots) is replaced in one edit.
            if (!ConvExcludeEventCodePasteDataList(PasteData.PasteString, out EventCodeList))
            {
                return false;
            }
            EdittingData editData = m_ItemController.ItemInfo.SetExcludeEventCodeValue(PasteData.Row, PasteData.Col, EventCodeList);
            AddEditData(editData, ref operation);
            return true;
        }

        /// <summary>
        /// イベントエリア番号 又は イベントCDのペースト処理を行う
        /// </summary>
        /// <param name="PasteData">ペーストデータ</param>
        /// <param name="operation">operation</param>
        /// <returns>結果</returns>
        private Boolean Paste_EventCode(PasteData PasteData, ref OperationData operation)
        {
            // Only the text before the first ";" is used, so pasting a cell copied from the
            // excluded-code column (for example "1F;20") yields "1F".
            String EventCode = PasteData.PasteString;
            int iFirstSeparator = PasteData.PasteString.IndexOf(";");
            if (0 <= iFirstSeparator)
            {
                EventCode = PasteData.PasteString.Remove(iFirstSeparator);
            }

            int iValue = -1;
            int iErrorPos = -1;
            if (false == m_ItemController.CheckInputString_EventCode(EventCode, ref iValue, ref iErrorPos))
            {
                return false;
            }
            EdittingData editData = m_ItemController.ItemInfo.SetValue(PasteData.Row, PasteData.Col, EventCode);
            AddEditData(editData, ref operation);
            return true;
        }

        /// <summary>
        /// 開始Ｘ－Ｙのペースト処理を行う
        /// </summary>
        /// <param name="PasteData">ペーストデータ</param>
        /// <param name="operation">operation</param>
        /// <returns>結果</returns>
        private Boolean Paste_StartXY(PasteData PasteData, ref OperationData operation)
        {
            String StartXY = PasteData.PasteString;

            int iValue = -1;
            // The text is checked first and stored only if accepted. Unchanged values produce no
            // edit entry (see AddEditData).
            if (false == m_ItemController.CheckInputString_StratXY(StartXY, ref iValue))
            {
                return false;
            }
            EdittingData editData = m_ItemController.ItemInfo.SetValue(PasteData.Row, PasteData.Col, StartXY);
            AddEditData(editData, ref operation);
            return true;
        }

        /// <summary>
        /// 除外イベントコードのペーストデータリスト変換を行う
        /// </summary>
        /// <param name="pasteData">ペーストデータ</param>
        /// <param name="EventCodeList">イベントコードリスト</param>
        /// <returns>結果</returns>
        private bool ConvExcludeEventCodePasteDataList(String pasteData, out List<int> EventCodeList)
        {
            // The out list is filled even when false is returned, but callers discard it in that
            // case.
            EventCodeList = new List<int>();
            bool bret = true;
            if (!String.IsNullOrEmpty(pasteData))
            {
                // Each ";"-separated token is checked as one event code. A token the checker
                // reports as -1 counts as empty and is skipped. Reading stops once 32 codes are
                // collected, so any further tokens are ignored.
                String[] Split = pasteData.Split(new char[] { ';' });
                foreach (String buffer in Split)
                {
                    int iValue = -1;
                    int iErrorPos = -1;
                    if (false == m_ItemController.CheckInputString_EventCode(buffer, ref iErrorPos, ref iValue))
                    {
                        bret = false;
                        break;
                    }
                    //-1はEmptyなので登録しない
                    if (-1 != iValue)
                    {
                        EventCodeList.Add(iValue);
                    }
                    //最大数に達したら終了
                    if (m_wExcludeEVentCodeMaxNum == EventCodeList.Count)
                    {
                        break;
                    }
                }
            }

            //リストがゼロ含め最大数になるまでEmptyで補う
            if (m_wExcludeEVentCodeMaxNum != EventCodeList.Count)
            {
                for (int i = EventCodeList.Count; i < m_wExcludeEVentCodeMaxNum; i++)
                {
                    EventCodeList.Add(-1);
                }
            }

            return bret;
        }

        /// <summary>
        /// 編集可能行かどうか
        /// </summary>
        /// <param name="pasteData">ペーストデータ</param>
        /// <returns>編集可能行かどうか</returns>
        private Boolean IsValidRow(PasteData pasteData)
        {
            // Only rows from the first non-fixed row up to the last grid row are editable. Row 0
            // (the header) and any row beyond the settings count are rejected.
            if ((FlexGrid.Rows.Count <= pasteData.Row)
                || (FlexGrid.Rows.Fixed > pasteData.Row))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 編集可能列かどうか
        /// </summary>
        /// <param name="pasteData">ペーストデータ</param>
        /// <returns>編集可能列かどうか</returns>
        private Boolean IsValidCol(PasteData pasteData)
        {
            //強制範囲指定なしの場合、イベントCD等は無効
            if ((6 <= pasteData.Col) && (false == m_ItemController.ItemInfo.GetValueSpecifyRange(pasteData.Row)))
            {
                return false;
            }
            //モジュール番号指定なしの場合、開始Ｘ－Ｙは無効
            if ((2 == pasteData.Col) && (false == m_ItemController.ItemInfo.GetValueSpecifyModule(pasteData.Row)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 編集データを操作データに追加
        /// </summary>
        /// <param name="editData">編集データ</param>
        /// <param name="operation">操作データ</param>
        private void AddEditData(EdittingData editData, ref OperationData operation)
        {
            // EdittingData that reports no change is dropped, so an unchanged value never appears
            // in undo history.
            if (editData.IsEditting())
            {
                operation.AddData(editData);
            }
        }

        /// <summary>
        /// バイナリーデータ設定
        /// </summary>
        /// <param name="binary">バイナリバッファ</param>
        /// <param name="dwBinarySize">バイナリサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// ウィンドウ更新
        /// </summary>
        /// <param name="args">イベントパラメータ</param>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// 履歴フィルタの有効範囲更新 D-CL(コネクタで通信する為　args.IntParam = parentnode)
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdatedEventHistoryFilterValidity(ParamEventArgs args)
        {
            // The new validity flag arrives as a bool intermediate parameter. Any other argument
            // type, or a failed read, leaves the controller's flag unchanged.
            CGCParam_IntermediateParam_Bool Parameter = args.IntParam as CGCParam_IntermediateParam_Bool ;

            if ( Parameter != null)
            {
                bool bValidity = false;
                if (ParamErr.Success == Parameter.GetCondition(ref bValidity))
                {
                    m_ItemController.EventCodeFilterValidity = bValidity;
                }
            }
        }
        #endregion publicメソッド ----------------------------------------

        #region privateメソッド ----------------------------------------

        #region イベントハンドラー
        /// <summary>
        /// FlexGridStartEditイベント
        /// </summary>
        /// <param name="sender">e sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // 修正不可項目
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            if (false == CheckAllowItem(e.Row, e.Col))
            {
                e.Cancel = true;
                return;
            }

            //編集モードの時について、メニュー部分不要の為消去
            if (null != FlexGrid.Editor)
            {
                // An empty menu replaces the in-cell editor's context menu.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            // While editing, Enter moves to the next column. ValidateEdit switches this off after
            // a rejected value so Enter leaves the cursor on the bad cell.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// ValidateEditイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Validation is skipped while the control is hidden.
            if (false == Visible)
            {
                return;
            }

            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            //強制範囲、モジュール番号の場合はチェックボックスの為対象外
            if ((3 != e.Col) && (1 != e.Col))
            {
                string text = FlexGrid.Editor.Text;

                bool bCheck = true;
                int iValue = -1;
                int iErrorPos = -1;
                //カラムにより、入力文とエラーインデックスの受け取り方が異なる
                //開始Ｘ－Ｙは入力文の全てがエラーインデックス
                if (2 == e.Col)
                {
                    bCheck = m_ItemController.CheckInputString_StratXY(text, ref iErrorPos);
                }
                else
                {
                    bCheck = m_ItemController.CheckInputString_EventCode(text, ref iErrorPos, ref iValue);
                }

                // An accepted value is written right away. Only an actual change is sent as a
                // one-entry operation for undo.
                if (bCheck)
                {
                    EdittingData editData = m_ItemController.ItemInfo.SetValue(e.Row, e.Col, text);
                    if (editData.IsEditting())
                    {
                        OperationData operation = new OperationData();
                        operation.EditorControl = this;
                        operation.AddData(editData);
                        m_EventTransferInstance.FireEvent<OperationData>(
                                    m_llElementID, EventType.RegistOperationData, operation);
                    }
                }
                else
                {
                    // The error position left by the checker is used as the index of the message
                    // to display.
                    DispErrMsg(iErrorPos);
                    FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                }
            }
        }

        /// <summary>
        /// 描画抑止処理
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            //抑制中でなければ描画抑止を開始
            if (m_iSuspendCount <= 0)
            {
                this.FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                //抑制中の場合:抑制数加算
                ++m_iSuspendCount;
            }
        }

        /// <summary>
        /// 描画抑止解除処理
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            //抑制が重なっている場合:抑制数減算
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
            }
            else
            {
                //残数無し：抑制数を初期化して描画抑止を解除
                m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// FlexGridAfterEditイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // The full grid is redrawn after each edit because a value change can alter styles and
            // masks elsewhere in the row.
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(
                        m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// FlexGridLeaveEditイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor, accepted or not, gets the same refresh and tree-status update as
            // a finished edit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// FlexGridBeforeSelChangeイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (false == FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            // The row header of the row being left goes back to regular font. AfterSelChange makes
            // the new row's header bold italic, so only the current row stands out.
            if (0 < e.OldRange.TopRow)
            {
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// FlexGridAfterSelChangeイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (false == FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            if (0 < e.NewRange.TopRow)
            {
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
            }

            // Guidance text is sent only for a single-row selection, taken from the top-left cell
            // of the new range.
            if (false == FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }

            m_EventTransferInstance.FireEvent<String>(
                        m_llElementID, EventType.UpdateGuidance,
                        m_ItemController.ItemInfo.GetDescription(e.NewRange.TopRow, e.NewRange.LeftCol));
        }

        /// <summary>
        /// イベント発生の妥当性チェック
        /// </summary>
        /// <param name="e">動作対象範囲</param>
        /// <returns>結果</returns>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            // Guards the selection handlers against ranges outside the grid, such as the negative
            // indexes a cleared selection can report.
            if (false == FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }
            if (false == FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 列に対してのイベント発生の妥当性チェック
        /// </summary>
        /// <param name="e">動作対象範囲</param>
        /// <returns>結果</returns>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            if ((0 <= e.NewRange.LeftCol) && (e.NewRange.LeftCol < FlexGrid.Cols.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 行に対してのイベント発生の妥当性チェック
        /// </summary>
        /// <param name="e">動作対象範囲</param>
        /// <returns>結果</returns>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            if ((0 <= e.NewRange.TopRow) && (e.NewRange.TopRow < FlexGrid.Rows.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 説明文に表示処理を行うかどうかの判定し処理を実行
        /// </summary>
        /// <param name="e">動作対象範囲</param>
        /// <returns>結果</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // Multi-row selections make the check fail, so no guidance text is sent.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  FlexGrid_KeyPressEdit処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyPressEditEventArgs</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Back, Enter and Delete pass through. Other keys are accepted only if they are hex
            // digits, so typing "1f" is allowed but "G" is swallowed.
            if (IsControlKey(e.KeyChar))
            {
                return;
            }
            else if (false == IsNumberKey(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        ///  FlexGrid_KeyDown処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            //Deleteキー押下時、標準動作を除外
            if (Keys.Delete == e.KeyCode)
            {
                // Delete is swallowed on key down and handled on key up, which restores defaults
                // for the whole selection.
                e.Handled = true;
            }
        }
        /// <summary>
        ///  FlexGrid_KeyUp処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            //Deleteキー押下時、デフォルト値に戻す
            if (Keys.Delete == e.KeyCode)
            {
                // Before the reset, the user may be asked to confirm if the selection would clear
                // event codes it does not cover.
                if (IsAbleToRestoreDefault())
                {
                    RestoreDefault(FlexGrid.Selection);
                }
            }
            // ショートカットメニュー(右クリック)キー押下時
            if (Keys.Apps == e.KeyCode)
            {
                //セルのスクリーン座標を取得
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                // The menu is anchored at the current cell's lower-left corner in screen
                // coordinates.
                rect = FlexGrid.RectangleToScreen(rect);
                //見栄えの為左下角をメニュー表示位置に選択
                Point point = new Point(rect.Left, rect.Bottom);
                m_EventTransferInstance.FireEvent<Point>(
                            m_llElementID, EventType.ShowContextMenu, point);
            }
        }
        /// <summary>
        /// FlexGridMouseUpイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                HitTestInfo hitTestInfo = FlexGrid.HitTest(e.X, e.Y);
                // Right clicks on the header row (row 0) or outside any row do not open the menu.
                if (0 < hitTestInfo.Row)
                {
                    //クリック座標(xy)からスクリーン座標に変換してメニュー表示を選択
                    Point point = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                    m_EventTransferInstance.FireEvent<Point>(
                                m_llElementID, EventType.ShowContextMenu, point);
                }
            }
        }


        /// <summary>
        /// セルのボタンが押下コントローラー
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Column 7's ellipsis button opens the per-row settings dialog.
            ShowSubWindow(e.Row, e.Col);
        }

        /// <summary>
        /// セルのチェックボタンが押下コントローラー
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_CellChecked(object sender, RowColEventArgs e)
        {
            // The cell's check state has already changed by the time this runs, so ReverseChecked
            // reads the new state.
            ReverseChecked();
        }

        /// <summary>
        /// FlexGridMouseDoubleClickイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                //除外イベントコードの場合にダブルクリック時、サブダイアログ表示
                HitTestInfo hitTestInfo = FlexGrid.HitTest(e.X, e.Y);
                // Double-clicking an excluded-code cell also opens the dialog. Fixed and masked
                // cells are filtered out inside ShowSubWindow.
                if (7 == hitTestInfo.Column)
                {
                    ShowSubWindow(hitTestInfo.Row, hitTestInfo.Column);
                }
            }
        }

        /// <summary>
        /// ショートカットメニュー の ダイアログを表示
        /// </summary>
        /// <param name="iRow">選択行</param>
        /// <param name="iCol">選択列</param>
        private void ShowSubWindow(int iRow, int iCol)
        {
            if (IsFixedCell(iRow, iCol))
            {
                return;
            }

            if (false == CheckAllowItem(iRow, iCol))
            {
                return;
            }

            OperationData operation = new OperationData();
            operation.EditorControl = this;

            EdittingData editData = new EdittingData();
            editData.Row = iRow;
            editData.Col = iCol;
            editData.BeforeListData = new List<object>();

            // The working list is edited by the dialog. The undo entry stores the before-state
            // from GetAllValue, and a deep copy of the row is kept to detect whether the dialog
            // changed anything.
            List<ST_PARAM_EVENTHISTORYFILTER_SETTING> listBeforeValue = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>(m_ItemController.ItemInfo.GetAllValue());
            editData.BeforeListData.Add(m_ItemController.ItemInfo.GetAllValue());
            
            int iSelectedRowIndex = iRow - 1;
            ST_PARAM_EVENTHISTORYFILTER_SETTING stParamEvent = listBeforeValue[iSelectedRowIndex];
            ST_PARAM_EVENTHISTORYFILTER_SETTING stBeforeValue = m_ItemController.ItemInfo.EventFilterSettingDeepCopy(listBeforeValue[iSelectedRowIndex]);
            // The settings are stored only when the dialog returns OK and the row differs from its
            // copy. Cancelling or confirming without changes records nothing.
            if (DialogResult.OK == m_ItemController.ShowWindow(stParamEvent)
                && (false == m_ItemController.ItemInfo.CheckSameValue(stParamEvent, stBeforeValue)))
            {
                listBeforeValue[iSelectedRowIndex] = stParamEvent;
                m_ItemController.ItemInfo.SetValueList(listBeforeValue);
                editData.AfterListData = new List<object>();
                editData.AfterListData.Add(m_ItemController.ItemInfo.GetAllValue());
                operation.AddData(editData);
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(
                        m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                
                //EventFilterSettingの描画の一部が出て来ない為広げる
                FlexGrid.AutoSizeCol(7);
            }
        }

        /// <summary>
        /// FlexGridGotFocusイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FlexGrid_OnGotFocus(object sender, EventArgs e)
        {
            // When the grid gains focus, the host gets the guidance for the cell under the cursor.
            m_EventTransferInstance.FireEvent<String>(
                        m_llElementID, EventType.UpdateGuidance,
                        m_ItemController.ItemInfo.GetDescription(FlexGrid.CursorCell.TopRow, FlexGrid.CursorCell.LeftCol));
        }
        #endregion //イベントハンドラー ----------------------------------------

        #region FlexGridビルド ----------------------------------------
        /// <summary>
        /// フォームビルド
        /// </summary>
        private void BuildForm()
        {
            // Drawing stays suspended while the grid is rebuilt, and the finally block resumes it
            // even if a step throws.
            FlexGrid_BeginUpdate();
            try
            {
                this.ContextMenu = new ContextMenu();
                FlexGrid.ContextMenu = new ContextMenu();
                // The grid is reset to its header row before rows are added, so running BuildForm
                // again does not duplicate data rows.
                FlexGrid.Rows.Count = 1;
                this.FlexGrid.Rows.Fixed = 1;
                this.FlexGrid.Cols.Count = 8;
                FlexGrid.Cols.Fixed = 1;

                FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                // Row 0 columns 4 to 6 are merged into one header cell using header string 4,
                // which covers the event code range columns.
                FlexGridMergeHeader(0, 4, 0, 6, C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                FlexGrid[0, 0] = m_stringArray_Grid[0];
                FlexGrid[0, 1] = m_stringArray_Grid[1];
                FlexGrid[0, 2] = m_stringArray_Grid[2];
                FlexGrid[0, 3] = m_stringArray_Grid[3];
                FlexGrid[0, 4] = m_stringArray_Grid[4];
                FlexGrid[0, 7] = m_stringArray_Grid[7];
                FlexGrid.Cols[0].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[3].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[1].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[2].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[4].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[7].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                FlexGrid.AutoSizeRow(0);

                // One data row is added per filter setting. Column 0 shows its 1-based number and
                // UserData holds the item ID.
                for (int i = 0; i < m_ItemController.ItemInfo.EventCodeFilterSettingMaxNum; i++)
                {
                    Row fgRow = FlexGrid.AddItem(m_ItemController.ItemInfo.ItemName);
                    fgRow[0] = (i + 1).ToString();
                    fgRow.UserData = m_ItemController.ItemInfo.ItemID;
                    fgRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    fgRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                    fgRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                    BuildFlexGridRow(fgRow.Index);
                }

                FlexGrid.AutoSizeCol(0);
                FlexGrid.AutoSizeCol(3);
                FlexGrid.AutoSizeCol(7);

                // Columns 4 and 6 get fixed widths and column 5 a narrow one for its label.
                // Columns 0 and 5 are never editable.
                FlexGrid.Cols[4].Width = 135;
                FlexGrid.Cols[5].Width = 25;
                FlexGrid.Cols[6].Width = 135;

                FlexGrid.Cols[0].AllowEditing = false;
                FlexGrid.Cols[5].AllowEditing = false;

                FlexGrid.ExtendLastCol = true;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        /// <summary>
        /// FlexGridのヘッダーマージ処理
        /// </summary>
        /// <param name="iRow1">iRow1</param>
        /// <param name="iCol1">iCol1</param>
        /// <param name="iRow2">iRow2</param>
        /// <param name="iCol2">iCol2</param>
        /// <param name="textAlign">textAlign</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign)
        {
            CellRange cellRange = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            cellRange.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(cellRange);
        }

        /// <summary>
        /// FlexGrid行構築処理
        /// </summary>
        /// <param name="iRow">行</param>
        private void BuildFlexGridRow(int iRow)
        {
            // Each row gets its own style per column. SetCellStyle later recolours a cell's style
            // in place, so separate styles keep a colour change on one cell.
            CellStyle cellStyle = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle.ComboList = string.Empty;
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.CenterCenter;
            cellStyle.BackColor = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, 0, cellStyle);

            CellStyle cellStyle1 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle1.DataType = typeof(bool);
            cellStyle1.ImageAlign = ImageAlignEnum.CenterCenter;
            FlexGrid.SetCellStyle(iRow, 1, cellStyle1);

            CellStyle cellStyle2 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle2.DataType = typeof(string);
            cellStyle2.TextAlign = TextAlignEnum.CenterCenter;
            FlexGrid.SetCellStyle(iRow, 2, cellStyle2);

            CellStyle cellStyle3 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle3.DataType = typeof(bool);
            cellStyle3.ImageAlign = ImageAlignEnum.CenterCenter;
            FlexGrid.SetCellStyle(iRow, 3, cellStyle3);

            CellStyle cellStyle4 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle4.DataType = typeof(string);
            cellStyle4.TextAlign = TextAlignEnum.LeftCenter;
            cellStyle4.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
            FlexGrid.SetCellStyle(iRow, 4, cellStyle4);

            CellStyle cellStyle5 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle5.DataType = typeof(string);
            cellStyle5.TextAlign = TextAlignEnum.CenterCenter;
            cellStyle5.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
            FlexGrid.SetCellStyle(iRow, 5, cellStyle5);

            CellStyle cellStyle6 = this.FlexGrid.Styles.Add(string.Empty);
            cellStyle6.DataType = typeof(string);
            cellStyle6.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, 6, cellStyle6);

            CellStyle cellStyle7 = this.FlexGrid.Styles.Add(string.Empty);
            // The "..." combo list gives column 7 an ellipsis button, which raises CellButtonClick
            // to open the dialog.
            cellStyle7.ComboList = "...";
            cellStyle7.DataType = typeof(string);
            cellStyle7.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, 7, cellStyle7);
        }

        /// <summary>
        /// フォーム更新
        /// </summary>
        private void UpdateForm()
        {
            this.FlexGrid_BeginUpdate();
            try
            {
                // The header row is skipped. Each data row is refreshed from ItemInfo inside one
                // drawing suspension.
                foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
                {
                    if ((0 != row.Index) && (0 != row.Index))
                    {
                        UpdateFlexGridCell(row.Index);
                    }
                }
            }
            finally
            {
                this.FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 指定行のセルのスタイル・書式の設定を行う
        /// </summary>
        /// <param name="iRow">行</param>
        private void UpdateFlexGridCell(int iRow)
        {
            // Row 0 is the header and has no ItemInfo entry, since data row n maps to index n - 1.
            if ((0 == iRow) || (0 == iRow))
            {
                return;
            }

            //モジュール番号指定
            CheckEnum checkEnum = m_ItemController.ItemInfo.SpecifyModule[ iRow - 1 ] ? CheckEnum.Checked : CheckEnum.Unchecked;
            // The checkbox states are set before the per-cell updates, because those read column 1
            // and column 3 back from the grid to decide masking.
            FlexGrid.SetCellCheck(iRow, 1, checkEnum);
            //強制単独範囲チェック
            checkEnum = m_ItemController.ItemInfo.SpecifyRange[iRow - 1] ? CheckEnum.Checked : CheckEnum.Unchecked;
            FlexGrid.SetCellCheck(iRow, 3, checkEnum);
            //強制特定範囲イベントCD指定エリア
            if (m_ItemController.ItemInfo.SpecifyRange[iRow-1])
            {
                FlexGrid[iRow, 5] = m_stringArray_Grid[5];
            }
            else
            {
                FlexGrid[iRow, 5] = string.Empty;
            }

            // 開始Ｘ－Ｙ
            UpdateFlexGridCell(iRow, 2);
            // イベントCD
            UpdateFlexGridCell(iRow, 4);
            // イベントCD
            UpdateFlexGridCell(iRow, 6);
            // 除外イベントコード
            UpdateFlexGridCell(iRow, 7);
        }

        /// <summary>
        /// Cellの更新を行う
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        private void UpdateFlexGridCell(int iRow, int iCol)
        {
            EventHistoryFilterItemInfo itemInfo = m_ItemController.ItemInfo;

            UInt16 wCellType = 0;
            //エラーの場合
            if (itemInfo.IsError(iRow, iCol))
            {
                wCellType = 3;
            }
            //開始Ｘ－Ｙ条件指定時編集不可項目の場合
            else if (itemInfo.IsReadOnlyCol_StartXY(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            {
                if(2 == iCol)
                {
                 wCellType = 4;
                }
            }            
            //イベント情報指定時編集不可項目の場合
            else if (itemInfo.IsReadOnlyCol_EventCode(iRow, iCol, FlexGrid.GetCellCheck(iRow, 3)))
            {
                //イベントCDの場合
                if (6 == iCol)
                {
                    wCellType = 2;
                }
                else
                {
                    wCellType = 4;
                }
            }
            //初期値の場合
            else if (itemInfo.IsDefaultValue(iRow, iCol))
            {
                wCellType = 1;
            }
            SetCellStyle(iRow, iCol, wCellType);

            //表示するstringに変換
            string strItemValue = string.Empty;
            // Masked cells show an empty string instead of their stored value.
            if ((false == itemInfo.IsReadOnlyCol_EventCode(iRow, iCol, FlexGrid.GetCellCheck(iRow, 3)))
                && (false == itemInfo.IsReadOnlyCol_StartXY(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            )
            {
                itemInfo.GetValueString(iRow, iCol, ref strItemValue);

                // Values come back as hex text and are shown in upper case. For example, "ff"
                // shows as "FF" in columns 4 and 6, and as "00FF" in column 2. Column 7 is shown
                // as returned.
                if (!string.IsNullOrEmpty(strItemValue) && 7 != iCol)
                {
                    //値をuintにキャストして16進数変換
                    UInt32 uiHex = System.Convert.ToUInt32(strItemValue, 16);
                    string strConvValue = string.Empty;
                    //開始Ｘ－Ｙの場合はPadLeftを使用し4桁までを0でパッティングした値、イベントエリア番号・イベントCD毎では最低1桁表示するだけ
                    if (2 == iCol)
                    {
                        strConvValue= System.Convert.ToString(uiHex, 16).PadLeft(4, '0');
                    }
                    else
                    {
                        strConvValue = System.Convert.ToString(uiHex, 16);
                    }

                    strItemValue = strConvValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
            }
            FlexGrid[iRow, iCol] = strItemValue.ToUpper( GXW3CultureInfo.CurrentCulture );
        }

        /// <summary>
        /// セルのスタイル・書式の設定を行う
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">Cellの状態</param>
        private void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // If there is no style for the cell, nothing changes. Types 0 and 2 use the same
            // colours here; only default (1), error (3) and masked (4) differ.
            CellStyle cellStyle = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cellStyle)
            {
                return;
            }
            switch (wCellType)
            {
                //通常
                case 0:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                //初期
                case 1:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Default;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                //イベントCD入力不可
                case 2:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                //エラー
                case 3:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                    cellStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                //入力不可
                case 4:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                default:
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// メッセージ表示行う
        /// </summary>
        /// <param name="itype">メッセージの種類</param>
        /// <returns>YesOrNo</returns>
        private bool DispErrMsg(int itype)
        {
            bool ret = true;
            // Message 4 is a Yes/No warning with No as the default button, and only Yes returns
            // true. Every other index shows an OK box and returns true.
            if (4 == itype)
            {
                DialogResult res = MessageBox.Show(m_stringArray_Msg[itype], m_String_APPName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes != res)
                {
                    ret = false;
                }
            }
            else
            {
                MessageBox.Show(m_stringArray_Msg[itype], m_String_APPName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// 制御键返回true
        /// </summary>
        /// <param name="KeyCode">KeyCode</param>
        /// <returns>制御键返回true</returns>
        private Boolean IsControlKey(char KeyCode)
        {
            Boolean bresult = true;
            switch (KeyCode)
            {
                // The Keys values are cast to char so they can match KeyPressEdit characters.
                // Backspace, Enter and Delete are treated as control keys.
                case unchecked((Char)Keys.Back):
                    break;
                case unchecked((Char)Keys.Enter):
                    break;
                case unchecked((Char)Keys.Delete):
                    break;
                default:
                    bresult = false;
                    break;
            }
            return bresult;
        }

        /// <summary>
        /// number键返回true
        /// </summary>
        /// <param name="keyCode">キーコード</param>
        /// <returns>number键返回true</returns>
        private Boolean IsNumberKey(char keyCode)
        {
            Boolean bresult = false;
            // Accepts 0-9, A-F and a-f only, because codes are typed as hex.
            if (('0' <= keyCode && keyCode <= '9') || ('A' <= keyCode && keyCode <= 'F') || ('a' <= keyCode && keyCode <= 'f'))
            {
                bresult = true;
            }
            return bresult;
        }

        /// <summary>
        /// セルのチェックボタンの状態を反転させる
        /// </summary>
        private void ReverseChecked()
        {
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            //強制範囲の場合
            if (3 == FlexGrid.Col)
            {
                //Checked時
                if (CheckEnum.Checked == FlexGrid.GetCellCheck(FlexGrid.Row, 3))
                {
                    SetSpecifyRangeCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                }
                //UnChecked時
                else
                {
                    if (IsAbleToRestoreDefault(FlexGrid.Row, FlexGrid.Col))
                    {
                        RestoreDefaultCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                    }
                }
            }
            //モジュール番号の場合
            else if (1 == FlexGrid.Col)
            {
                //Checked時
                if (CheckEnum.Checked == FlexGrid.GetCellCheck(FlexGrid.Row, 1))
                {
                    SetSpecifyModuleCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                }
                //UnChecked時
                else
                {
                    if (IsAbleToRestoreDefault(FlexGrid.Row, FlexGrid.Col))
                    {
                        RestoreDefaultCell(FlexGrid.Row, FlexGrid.Col, ref operation);
                    }
                }
            }
            //正常に操作が突っ込まれている時処理を行う
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// デフォルト値状態に戻す
        /// </summary>
        /// <param name="cellRange">範囲</param>
        private void RestoreDefault(CellRange cellRange)
        {
            // All edits in the range share one OperationData, so one undo step restores the whole
            // cut or Delete.
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            RestoreDefaultCellRange(cellRange, ref operation);
            if (0 < operation.Count)
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent<EventParam>(
                            m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// セルの範囲に対してデフォルト値状態に戻す
        /// </summary>
        /// <param name="cellRange">範囲</param>
        /// <param name="operation">操作</param>
        private void RestoreDefaultCellRange(CellRange cellRange, ref OperationData operation)
        {
            // Walks every cell in the range, row by row, resetting each one.
            for (int i = cellRange.TopRow; i <= cellRange.BottomRow; i++)
            {
                for (int j = cellRange.LeftCol; j <= cellRange.RightCol; j++)
                {
                    RestoreDefaultCell(i, j, ref operation);
                }
            }
        }

        /// <summary>
        /// セルをデフォルト値状態に戻す
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="operation">操作</param>
        private void RestoreDefaultCell(int iRow, int iCol, ref OperationData operation)
        {
            EdittingData editData = new EdittingData();
            // 強制範囲の場合
            if (3 == iCol)
            {
                editData = m_ItemController.ItemInfo.RestoreDefaultValueSpecifyRange(iRow, iCol);
                AddEditData(editData, ref operation);

                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, 6);
                AddEditData(editData, ref operation);

                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, 7);
                AddEditData(editData, ref operation);

                FlexGrid[iRow, 5] = string.Empty;
                SetCellStyle(iRow, 6, 2);
                SetCellStyle(iRow, 7, 4);
                return;
            }
            else if (1 == iCol)
            {
                // Clearing the module flag resets it and greys out column 2.
                editData = m_ItemController.ItemInfo.RestoreDefaultValueSpecifyModule(iRow, iCol);
                AddEditData(editData, ref operation);
                SetCellStyle(iRow, 2, 4);
                return;
            }
            // Other columns are reset only if they are editable under the row's current checkbox
            // states, so masked cells are left alone.
            if ((false == m_ItemController.ItemInfo.IsReadOnlyCol_EventCode(iRow, iCol, FlexGrid.GetCellCheck(iRow, 3)))
                 && (false == m_ItemController.ItemInfo.IsReadOnlyCol_StartXY(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
             )
            {
                editData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, iCol);
                AddEditData(editData, ref operation);
            }
        }

        /// <summary>
        /// 強制範囲チェックボタンを設定する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="operation">操作</param>
        private void SetSpecifyRangeCell(int iRow, int iCol, ref OperationData operation)
        {
            // Setting the flag shows the column 5 label and restores normal styling on columns 6
            // and 7. Only column 3 is acted on.
            if (3 == iCol)
            {
                EdittingData editData = m_ItemController.ItemInfo.SetValueSpecifyRange(iRow, true);
                AddEditData(editData, ref operation);
                FlexGrid[iRow, 5] = m_stringArray_Grid[5];
                SetCellStyle(iRow, 6, 0);
                SetCellStyle(iRow, 7, 0);
            }
        }

        /// <summary>
        /// モジュール番号チェックボタンを設定する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="operation">操作</param>
        private void SetSpecifyModuleCell(int iRow, int iCol, ref OperationData operation)
        {
            if (1 == iCol)
            {
                EdittingData editData = m_ItemController.ItemInfo.SetValueSpecifyModule(iRow, true);
                AddEditData(editData, ref operation);
                SetCellStyle(iRow, 2, 0);
            }
        }

        /// <summary>
        /// デフォルトに戻していい為のメッセージ返却処理
        /// </summary>
        /// <returns>デフォルトに戻していいかどうか</returns>
        private Boolean IsAbleToRestoreDefault()
        {
            // A warning is shown only when the selection would clear a forced-range row with event
            // codes it does not include. Without such a row, true is returned without a prompt.
            if (ContainsChecked())
            {
                if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// デフォルトに戻していい為のメッセージ返却処理
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>デフォルトに戻していいかどうか</returns>
        private Boolean IsAbleToRestoreDefault(int iRow, int iCol)
        {
            // Single-cell version, used when a checkbox is unchecked. The user is warned if the
            // row is range-checked and column 6 or 7 holds a non-default value.
            if (ContainsChecked(iRow, iCol))
            {
                if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// セルにペーストして良い為のメッセージ返却処理
        /// </summary>
        /// <param name="PasteDataList">ペーストリスト</param>
        /// <returns>セルにペーストして良いかどうか</returns>
        private Boolean IsAbleToPaste(List<PasteData> PasteDataList)
        {
            // Only pasting the unchecked string into column 3 can trigger the warning. The first
            // matching row with event codes outside the paste area decides the result, so the user
            // is asked at most once.
            CellRange cellRange = GetCellRange(PasteDataList);
            foreach (PasteData pasteData in PasteDataList)
            {
                if (IsValidRow(pasteData))
                {
                    if ((3 == pasteData.Col) && (m_stringArray_CheckBox[1].CompareTo(pasteData.PasteString) == 0))
                    {
                        if (ContainsChecked(pasteData.Row, pasteData.Col, cellRange))
                        {
                            if (MessageType.Yes == ShowWarningMessageToRestoreDefault())
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// 貼り付けのデータリストからセルレンジを求める
        /// </summary>
        /// <param name="PasteDataList">ペーストリスト</param>
        /// <returns>セルのレンジ</returns>
        private CellRange GetCellRange(List<PasteData> PasteDataList)
        {
            // Starts from the cursor cell and grows to the bounding box of all entries on valid
            // rows. For example, cursor (2,3) with entries at rows 2-4 and columns 3-6 gives rows
            // 2-4, columns 3-6.
            CellRange cellRange = new CellRange();
            cellRange.c1 = FlexGrid.Col;
            cellRange.c2 = FlexGrid.Col;
            cellRange.r1 = FlexGrid.Row;
            cellRange.r2 = FlexGrid.Row;
            foreach (PasteData pasteData in PasteDataList)
            {
                if (IsValidRow(pasteData))
                {
                    if (cellRange.c1 > pasteData.Col)
                    {
                        cellRange.c1 = pasteData.Col;
                    }
                    if (cellRange.c2 < pasteData.Col)
                    {
                        cellRange.c2 = pasteData.Col;
                    }
                    if (cellRange.r1 > pasteData.Row)
                    {
                        cellRange.r1 = pasteData.Row;
                    }
                    if (cellRange.r2 < pasteData.Row)
                    {
                        cellRange.r2 = pasteData.Row;
                    }
                }
            }
            return cellRange;
        }
        /// <summary>
        /// 強制範囲チェックボタンが押下されているか確認する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>チェックが入っていればtrue</returns>
        private bool IsChecked(int iRow, int iCol)
        {
            // Only column 3 counts, and only when the row's forced-range flag is set.
            if ((3 == iCol) && (m_ItemController.ItemInfo.GetValueSpecifyRange(iRow)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// セル範囲にボタンにチェックが入ってるか確認する
        /// </summary>
        /// <returns>true</returns>
        private Boolean ContainsChecked()
        {
            CellRange cellRange = FlexGrid.Selection;
            // If the selection includes column 3, each selected row is examined. True is returned
            // for the first one that has the flag set and a non-default value in column 6 or 7
            // outside the selection.
            if (cellRange.ContainsCol(3))
            {
                for (int i = cellRange.TopRow; i <= cellRange.BottomRow; i++)
                {
                    if (IsChecked(i, 3) && ContainsEventCodeOutOfCellRange(i, cellRange))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 強制範囲チェックで、イベントCDが入力されているか確認する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>true</returns>
        private Boolean ContainsChecked(int iRow, int iCol)
        {
            if (IsChecked(iRow, iCol) && ContainsEventCode(iRow))
            {
                return true;
            }
            
            return false;
        }
        /// <summary>
        /// 強制範囲チェックで、セル範囲外にイベントCDが入力されているか確認する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="selection">セル範囲</param>
        /// <returns>true</returns>
        private Boolean ContainsChecked(int iRow, int iCol, CellRange selection)
        {
            if (IsChecked(iRow, iCol) && ContainsEventCodeOutOfCellRange(iRow, selection))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// イベントCD入力されているか確認する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <returns>true</returns>
        private Boolean ContainsEventCode(int iRow)
        {
            // A non-default value in either column 7 or column 6 counts as entered.
            if (false == m_ItemController.ItemInfo.IsDefaultValue(iRow, 7))
            {
                return true;
            }
            if (false == m_ItemController.ItemInfo.IsDefaultValue(iRow, 6))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// イベントCD入力されているなら、セル範囲外かどうかを確認する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="selection">セル範囲</param>
        /// <returns>true</returns>
        private Boolean ContainsEventCodeOutOfCellRange(int iRow, CellRange selection)
        {
            // A value inside the selection is ignored because the same operation resets that cell
            // anyway. Only values the range would clear from outside it count.
            if (!selection.ContainsCol(7)
                && (false == m_ItemController.ItemInfo.IsDefaultValue(iRow, 7)))
            {
                return true;
            }
            if (!selection.ContainsCol(6)
                && (false == m_ItemController.ItemInfo.IsDefaultValue(iRow, 6)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 修正不可項目か判定
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>修正不可ならTrue</returns>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // A cell is fixed if it lies in a fixed row or a fixed column, here row 0 or column 0.
            return (iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// 修正可能な項目かどうかを検査
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns>修正可能ならTrue</returns>
        private bool CheckAllowItem(int iRow, int iCol)
        {
            // An item is editable only if it is masked by neither the forced-range rule nor the
            // module rule, based on the grid's current checkbox states.
            if ((false == m_ItemController.ItemInfo.IsReadOnlyCol_EventCode(iRow, iCol, FlexGrid.GetCellCheck(iRow, 3)))
                && (false == m_ItemController.ItemInfo.IsReadOnlyCol_StartXY(iRow, iCol, FlexGrid.GetCellCheck(iRow, 1)))
            )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  デフォルトに戻していい為のメッセージ返却処理
        /// </summary>
        /// <returns>デフォルトに戻していいかどうか</returns>
        private MessageType ShowWarningMessageToRestoreDefault()
        {
            // Shows the Yes/No warning (message 4). Declining or closing the box returns No.
            if (DispErrMsg(4))
            {
                return MessageType.Yes;
            }
            return MessageType.No;
        }
        #endregion //FlexGridビルド ----------------------------------------

        #region コンポーネント デザイナーで生成されたコード ----------------------------------------
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = (C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.UseMnemonic);
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(4, 104);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 5;
            this.FlexGrid.TabStop = true;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellChecked);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.AutoResize = true;
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_OnGotFocus);
            // 
            // EventHistoryFilterSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.FlexGrid);
            this.Name = "EventHistoryFilterSettingControl";
            this.Size = new System.Drawing.Size(584, 445);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(true);
        }
        #endregion ----------------------------------------
        #endregion //privateメソッド ----------------------------------------

        #region メッセージタイプ ----------------------------------------
        /// <summary>
        ///  メッセージタイプ
        /// </summary>
        public enum MessageType
        {
            /// <summary>無し</summary>
            None,
            /// <summary>Yes</summary>
            Yes,
            /// <summary>No</summary>
            No,
        }
        #endregion //メッセージタイプ ----------------------------------------
    }
}
