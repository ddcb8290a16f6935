/*
 * Edits a multi-CPU communication group and remote I/O station table in a C1FlexGrid, with the
 * values held by a NetFMultiMasterItemController. InitializeControl has to run first: it creates
 * the controller, has it build its item array, lays out a grid of three merged header rows and
 * four data rows across eight columns, and copies the controller's values into the cells. Typing,
 * paste, Delete, cut and undo/redo replay all write through the controller's ItemInfo. After that,
 * UpdateForm re-reads every data cell and recolours errors. Changes go back to the host either as
 * EventTransfer events or as OperationData returned to the caller. Grid repaints are batched
 * through a nesting counter, so refreshes inside a larger operation do not repaint partway
 * through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// マルチCPU通信グループ/リモートI/O局
    /// </summary>
    public class NetFMultiMasterControl : UserControl, IPartsEditorControl
    {

        #region フィールド
        /// <summary>
        /// 要素ID
        /// </summary>
        private UInt64 m_llElementID;

        /// <summary>
        /// 子要素名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// グループID
        /// </summary>
        private UInt16 m_wGroupID;

        /// <summary>
        /// カテゴリID
        /// </summary>
        private UInt16 m_wCategoryID;

        /// <summary>
        /// アイテムコントローラ
        /// </summary>
        private NetFMultiMasterItemController m_ItemController;

        /// <summary>
        /// イベント通知オブジェクト
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 初期化中フラグ
        /// </summary>
        protected bool m_bInitialUpdate;

        /// <summary>
        /// UserFrameGrid更新更新制御用カウンタ
        /// </summary>
        protected int m_iSuspendCount;

        /// <summary>
        /// 固定行の定義情報格納用構造体
        /// </summary>
        private struct ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM
        {
            public int iTopRow;      // 行
            public int iLeftCol;     // 列
            public int iBottomRow;   // 連結行
            public int iRightCol;    // 連結列
            public string szTitle;   // タイトル名（i10b）
            /// <summary>
            /// Copies the four merge bounds and the title text from the composition-grid title
            /// struct, so entries in that form can be turned into this struct unchanged.
            /// </summary>
            public ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM(ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM src)
            {
                this.iTopRow = src.iTopRow;
                this.iLeftCol = src.iLeftCol;
                this.iBottomRow = src.iBottomRow;
                this.iRightCol = src.iRightCol;
                this.szTitle = src.szTitle;
            }
            public void Clear()
            {
                // Resets the entry to a range at cell (0,0) with an empty title.
                this.iTopRow = 0;
                this.iLeftCol = 0;
                this.iBottomRow = 0;
                this.iRightCol = 0;
                this.szTitle = string.Empty;
            }
            /// <summary>
            /// Top/left give the first cell and bottom/right the last cell of the merged range.
            /// Both ends are inclusive, as they are passed straight to GetCellRange.
            /// </summary>
            public void Set(int iTop,int iLeft,int iBottom,int iRight,string szTxt)
            {
                this.iTopRow = iTop;
                this.iLeftCol = iLeft;
                this.iBottomRow = iBottom;
                this.iRightCol = iRight;
                this.szTitle = szTxt;
            }
        }

        /// <summary>
        /// 固定行の定義情報を格納するリスト
        /// </summary>
        private static List<ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM> m_stMultiMasterTitleInfo;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// グリッド
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        #endregion
        
        #region コンストラクタ/ファイナライザ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知オブジェクト</param>
        public NetFMultiMasterControl(EventTransfer EventTransferInstance)
        {
            // The event channel is kept from construction because InitializeControl hands it to
            // each new item controller, and every notification this control sends goes through it.
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_llElementID = 0;
            this.m_szChildElementName = string.Empty;
            this.m_wGroupID = 0;
            this.m_wCategoryID = 0;
            // The controller stays null until InitializeControl runs. Every interface member and
            // grid handler that dereferences it therefore depends on InitializeControl having been
            // called first.
            this.m_ItemController = null;

            // 固定行の定義情報を格納するリスト
            m_stMultiMasterTitleInfo = new List<ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM>();

            // フォーム デザイナ サポートに必須です。
            InitializeComponent();
        }
        #endregion

        #region 印刷
        /// <summary>
        /// リンク一覧の印刷対象情報を取得します。
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷対象情報</returns>
        /// <remarks>子クラスで実装する場合は、親クラスのメソッドを呼び出した後に実装してください</remarks>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // This editor has no link list to print. The flag tells the caller that no sub print
            // document exists, and null is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 詳細設定の印刷対象情報を取得します。
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷対象情報</returns>
        /// <remarks>子クラスで実装する場合は、親クラスのメソッドを呼び出した後に実装してください</remarks>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // As with the link variant, no detail print document exists for this editor, so the
            // flag is cleared and null is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        #endregion 印刷

        #region IPartsEditorControlの実装

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>初期化に成功したか</returns>
        /// <remarks>コントロール生成後、プロパティ設定前に呼び出されます</remarks>
        public bool InitializeControl(UInt64 llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // Editor, Grid の更新
            FlexGrid_BeginUpdate();
            // While this flag is set, AfterSelChange skips the row highlight and the guidance
            // event. Selection moves caused by building and filling the grid therefore send
            // nothing to the host.
            m_bInitialUpdate = true;

            // The try/finally makes sure the early false returns below still clear the
            // initialization flag and release the update suspension taken above.
            try
            {
                // ジャンプ先からのイベントのみを処理する
                // このビューとは関係の無い設定再表示イベントを処理しないようにするため
                // 子要素IDが以前と同じならば、要素、イベント表示元コントロールが異なっていても反映処理
                // ※ジャンプ表示でこのメソッドをコントロールの初期化処理から切り出したため
                this.m_llElementID = llElementID;
                this.m_szChildElementName = szChildElementName;
                this.m_wGroupID = wGroupID;
                this.m_wCategoryID = wCategoryID;

                // アイテムコントローラを生成
                this.m_ItemController = new NetFMultiMasterItemController(this.m_EventTransferInstance);

                // 初期化
                if (this.m_ItemController.Initialize(llElementID, szChildElementName) == false)
                {
                    // A failed controller initialization returns before BuildForm, so the grid
                    // keeps whatever layout it had before this call.
                    return false;
                }

                // 各アイテムを生成する
                if (this.m_ItemController.BuildItemInfoArray() == false)
                {
                    // The same applies when the item array cannot be built: no layout, no values,
                    // no column sizing.
                    return false;
                }

                // フォームの初期化
                BuildForm();

                // フォームの反映
                UpdateForm();

                // 各列のサイズを自動調整
                for (int iCol = 0; iCol < 8; iCol++)
                {
                    // The loop bound of eight matches the column count BuildForm sets, so every
                    // column is sized to its content, including the fixed label column.
                    this.FlexGrid.AutoSizeCol(iCol);
                }
            }
            finally
            {
                m_bInitialUpdate = false;

                // Editor, Grid の更新再開
                FlexGrid_EndUpdate();
            }

            // Success is reported only after the layout and the first value load have both
            // completed.
            return true;
        }

        /// <summary>
        /// デフォルト値に戻す（全体）
        /// </summary>
        /// <param name="operation">変更された情報の格納場所</param>
        /// <returns>戻しが可能か</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // The arguments -1, -1, 1, 1 fill the same start-row, start-column, row-count and
            // column-count slots that RestoreDefaultCellRange fills from the selection. The
            // resulting OperationData goes back to the caller through the ref parameter instead of
            // being fired as an event.
            operation = this.m_ItemController.RestoreDefaultValue(-1, -1, 1, 1);

            // Marks this control as the editor the returned operation belongs to.
            operation.EditorControl = this;

            // エラーをクリアする
            m_ItemController.ItemInfo.ClearError();

            // フォームの反映
            UpdateForm();

            // Always returns true; the outcome of the controller's restore is not inspected.
            return true;
        }

        /// <summary>
        /// 編集されている値を適用する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool ApplyEditValue()
        {
            // When the controller refuses to apply, the grid is not refreshed, so the cells keep
            // their current display.
            if (this.m_ItemController.ApplyEditValue() == false)
            {
                return false;
            }

            // The refresh runs only after a successful apply, so the grid shows the applied
            // values.
            UpdateForm();

            return true;
        }

        /// <summary>
        /// 編集されている値をチェックする
        /// </summary>
        /// <param name="bCheckOnly">チェックのみか</param>
        /// <param name="Checker">チェッカー</param>
        /// <returns>入力不正があるか</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bNullStatus = true;

            // Check-only mode validates the pending values with the supplied checker and refreshes
            // the error colours. The other mode also stores the pending edits through
            // CheckAndRegistEditValue, without using the checker, and then asks the host tree to
            // refresh its error status.
            if (bCheckOnly == true)
            {
                // 編集中の値のみチェックする
                bNullStatus = this.m_ItemController.CheckEditValue(Checker);

                // フォームの反映
                UpdateForm();
            }
            else
            {
                // 未登録の編集の値をチェック、セットする
                bNullStatus = this.m_ItemController.CheckAndRegistEditValue();

                // フォームの反映
                UpdateForm();

                // エラーステータスの更新を通知
                this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            // Returns whatever the controller call in the chosen branch reported.
            return bNullStatus;
        }

        /// <summary>
        /// 編集されている値を登録する
        /// </summary>
        /// <param name="Checker">チェッカー</param>
        /// <returns>登録できるか</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // 編集中の値をチェック、セットする
            bool bResult = this.m_ItemController.RegistNodeEdittingValue(Checker);

            // フォームの反映
            UpdateForm();

            // The grid is refreshed whether or not registration succeeded, so the error colours
            // from the check appear in both cases.
            return bResult;
        }

        /// <summary>
        /// デフォルト値（ハードウェア設定で認識した値）かを判定する
        /// </summary>
        /// <param name="bSubWnd">Sub画面フラグ</param>
        /// <returns>デフォルト値か</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // IsDefaultValue（）に引数が追加されたため、ここでも追加、ただし使わないため何もしない
            return this.m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// 値が変更されているかを判定する
        /// </summary>
        /// <returns>値が変更されているか</returns>
        public bool IsModified()
        {
            // The controller owns all values, so the modified state comes entirely from it.
            return this.m_ItemController.IsModified();
        }

        /// <summary>
        /// 指定されたパラメータのセルへジャンプする
        /// </summary>
        /// <param name="args">ジャンプ情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            int iRow = 0;
            int iCol = 0;
            // AnalysisCellPosition translates the jump target into a grid row and column. When it
            // fails, both stay 0 and no cell is selected.
            bool bResult = m_ItemController.ItemInfo.AnalysisCellPosition(args, ref iRow, ref iCol);

            // 対象のセルへフォーカスを合わせる
            if (bResult == true)
            {
                // Passing true asks the grid to bring the target cell into view. The grid still
                // receives focus when the target could not be resolved, and the category event is
                // fired in every case so the host's category list follows this view.
                this.FlexGrid.Select(iRow, iCol, true);
            }

            // フォーカスをセット
            this.FlexGrid.Focus();

            // ジャンプ先のセルから開いた場合にジャンプ元のセルの値をチェックする
            if ((bResult == true) && (args.JumpType == ParamEventArgs.JumpTypes.JumpCheck))
            {
                // チェック
                m_ItemController.CheckEditValue();

                // フォームの反映
                UpdateForm();

                // エラーステータスの更新を通知
                this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            // カテゴリのリストを更新させるイベントを通知
            this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, this.m_wCategoryID);
        }

        /// <summary>
        /// データの状態を取得する
        /// </summary>
        /// <param name="bSubWnd">Sub画面フラグ</param>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is not forwarded; the controller reports the status for the whole table.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 指定したノードIDが設定に含まれているか
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>設定に使用しているかどうか</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Whether the node is referenced is decided entirely by the controller's stored
            // settings.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// 詳細設定ウィンドウを表示する
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // This editor has no detail window, so the request returns without action.
            return;
        }
        
        /// <summary>
        /// データ編集時の操作を元に戻す
        /// </summary>
        /// <param name="operation">設定値が格納されているオブジェクト</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each recorded cell is written back with the string GetPasteString chooses for the
            // undo or redo direction, in the order the operation lists them.
            foreach (EdittingData data in operation)
            {
                m_ItemController.ItemInfo.SetValueString(data.Row, data.Col, 
                                                         data.GetPasteString(operation.IsUndo));
            }

            // フォームの反映
            UpdateForm();
            // When the operation has entries, the cell of the last one is selected and focused. An
            // empty operation leaves the selection alone but still reports ItemChanged.
            if (0 < operation.Count)
            {
                EdittingData selData = operation[operation.Count - 1];
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }

            // 編集されていることを通知
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// 選択範囲をコピーできるか
        /// </summary>
        /// <returns>選択範囲をコピーできるか</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are offered only while the grid itself has focus, so clipboard
            // commands aimed at other controls do not touch this table.
            return this.FlexGrid.Focused;
        }
        /// <summary>
        /// 選択範囲をコピー
        /// </summary>
        public void Copy()
        {
            if (this.CanCopy() == false)
            {
                return;
            }

            try
            {
                // A carriage return is appended after the grid's Clip text of the selection. Any
                // exception from the clipboard is swallowed, so Copy never throws.
                Clipboard.SetDataObject(this.FlexGrid.Clip + "\r");
            }
            catch
            {
            }
        }
        /// <summary>
        /// 選択範囲を切り取れるか
        /// </summary>
        /// <returns>選択範囲を切り取れるか</returns>
        public bool CanCut()
        {
            return this.FlexGrid.Focused;
        }
        /// <summary>
        /// 選択範囲を切り取り
        /// </summary>
        public void Cut()
        {
            if (this.CanCut() == false)
            {
                return;
            }

            // Cut copies first and then returns the selected cells to their defaults.
            // RestoreDefaultCellRange registers the undo data and reports the change.
            this.Copy();

            this.RestoreDefaultCellRange();
        }

        /// <summary>
        /// クリップボードから貼り付けできるか
        /// </summary>
        /// <returns>貼り付けできるか</returns>
        public bool CanPaste()
        {
            return this.FlexGrid.Focused;
        }
        /// <summary>
        /// クリップボードから貼り付け
        /// </summary>
        public void Paste()
        {
            if (this.CanPaste() == false)
            {
                return;
            }

            // クリップボード上のデータを取得
            String sClipText = "";
            try
            {
                // When the clipboard holds no text, or reading it throws, the paste ends without
                // changing anything.
                if (ClipBoard.ContainsText() == false)
                {
                    return;
                }

                sClipText = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            // Removing every line feed turns CRLF row breaks into single carriage returns, so
            // CalcPasteRange receives the same row ending that Copy writes.
            sClipText = sClipText.Replace("\n", string.Empty);

            // 貼り付け範囲内のデータ設定範囲を算出
            List<PasteData> pasteDataList = new List<PasteData>();
            // Point.X carries the column and Point.Y the row, so the selection corners are passed
            // as (column, row) pairs. CalcPasteRange fills pasteDataList with row, column and text
            // entries.
            Point Start = new Point(this.FlexGrid.Selection.c1, this.FlexGrid.Selection.r1);
            Point End = new Point(this.FlexGrid.Selection.c2, this.FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(sClipText, Start, End, ref pasteDataList);

            OperationData operation = new OperationData();

            SelectRange_Paste(pasteDataList, out operation);
            // Marks the operation as belonging to this control before it is registered for undo
            // and redo.
            operation.EditorControl = this;

            // Undo、Redo用操作情報を通知する
            if (0 < operation.Count)
            {
                // フォームの反映
                UpdateForm();

                // Undo、Redo用操作情報を通知する
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);

                // 編集されていることを通知
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// 貼り付けされたデータを取得し、情報を更新する
        /// </summary>
        /// <param name="pasteDataList">貼り付けデータリスト</param>
        /// <param name="operation">操作情報</param>
        private void SelectRange_Paste(List<PasteData> pasteDataList, out OperationData operation)
        {
            // The out parameter always receives a new operation, so the caller gets an empty,
            // non-null list even when no cell is accepted.
            operation = new OperationData();

            foreach (PasteData pasteData in pasteDataList)
            {
                // Entries are skipped one at a time without stopping the paste: those outside the
                // data area, those in a read-only column, and those rejected by CheckPasteString.
                if (this.CheckAllowPaste(pasteData) == false)
                {
                    // 貼り付け対象外の場合は、次の項目をチェックする
                    continue;
                }
                if (m_ItemController.ItemInfo.IsReadOnlyCol(pasteData.Col) == true)
                {
                    continue;
                }

                // CheckPasteString receives the text by reference and may replace it, so the
                // stored value is the possibly adjusted copy rather than the raw clipboard text.
                string sPasteString = pasteData.PasteString;

                // 貼り付け文字列をチェックする
                if (m_ItemController.CheckPasteString(pasteData.Row, pasteData.Col, ref sPasteString) == false)
                {
                    // チェックエラーの場合は、次の項目をチェックする
                    continue;
                }

                // 値を更新する
                EdittingData result = m_ItemController.ItemInfo.SetValueString(pasteData.Row, pasteData.Col, sPasteString);
                // Only cells for which SetValueString reports an edit are recorded. Paste
                // therefore refreshes and notifies only when at least one such cell exists.
                if (result.IsEditting() == true)
                {
                    operation.AddData(result);
                }
            }
        }

        /// <summary>
        /// 貼り付けデータであるかチェックする
        /// </summary>
        /// <param name="pasteData">貼り付けデータ</param>
        /// <returns>貼り付けデータであるか</returns>
        private bool CheckAllowPaste(PasteData pasteData)
        {
            // 貼り付けデータが固定行、列にある場合、許可しない
            if ((this.FlexGrid.Rows.Fixed > pasteData.Row) ||
                (this.FlexGrid.Rows.Count <= pasteData.Row) ||
                (this.FlexGrid.Cols.Fixed > pasteData.Col) ||
                (this.FlexGrid.Cols.Count <= pasteData.Col))
            {
                // With three fixed rows and one fixed column in a 7 by 8 grid, only rows 3 to 6
                // and columns 1 to 7 pass. For example, an entry for row 7, from a three-row paste
                // starting at row 5, is rejected.
                return false;
            }

            return true;
        }

        /// <summary>
        /// バイナリデータを設定する
        /// </summary>
        /// <param name="binary">バイナリイメージのバッファ</param>
        /// <param name="dwBinarySize">バイナリイメージのバイト数</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            return;
        }

        /// <summary>
        /// ウィンドウの表示を更新する
        /// </summary>
        /// <param name="args">ウィンドウの更新情報</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            return;
        }
        #endregion  IPartsEditorControl

        #region FlexGridイベント
        /// <summary>
        /// 値編集開始イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // 編集できるかチェックする
            if (this.CheckAllowItem(e) == false)
            {
                // 編集できない場合、
                e.Cancel = true;
                // Cancelling keeps the cell editor closed on columns that ItemInfo reports as
                // read-only.
                return;
            }

            // 編集エディタの標準コンテキストメニューを消す
            if (this.FlexGrid.Editor != null)
            {
                // An empty menu replaces the editor's built-in text box context menu.
                this.FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // Enter キーで次の列に移動する
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// 編集できるかチェックする
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>編集できるか</returns>
        private bool CheckAllowItem(RowColEventArgs e)
        {
            // Editability depends only on the column; the row is not checked.
            if (m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集完了イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // While the control is hidden, validation is skipped and nothing is stored.
            if (this.Visible == false)
            {
                return;
            }

            // 入力された値をチェックする
            string sValue = this.FlexGrid.Editor.Text;
            // CheckInputString may rewrite sValue by reference. On failure the value is not
            // stored, and Enter is set to stay on the cell until the next StartEdit sets it back
            // to MoveAcross.
            if (this.m_ItemController.CheckInputString(e.Row, e.Col, ref sValue) == false)
            {
                // チェックエラーの場合は、Enter キーでの移動を止める
                this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                return;
            }

            // 値を格納して、反映する
            EdittingData result = this.m_ItemController.ItemInfo.SetValueString(e.Row, e.Col, sValue);
            // The new value goes into ItemInfo here. A one-cell undo entry is registered only when
            // SetValueString reports an edit, and the grid refresh and ItemChanged follow in
            // AfterEdit.
            if (result.IsEditting() == true)
            {
                // Undo、Redo用操作情報を通知する
                OperationData data = new OperationData();
                data.EditorControl = this;
                data.AddData(result);
                this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, data);
            }
        }
        #endregion FlexGridイベント
        #region 制御関数
        /// <summary>
        /// フォームの反映停止
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Only the outermost call suspends grid painting; nested calls just raise the count.
            // For example, InitializeControl takes the count from 0 to 1, BuildForm raises it to 2
            // and back to 1, and UpdateForm does the same. The closing call in InitializeControl
            // then drops it to 0 and the grid repaints once.
            if (0 >= m_iSuspendCount)
            {
                this.FlexGrid.BeginUpdate();
                this.m_iSuspendCount = 1;
            }
            else
            {
                // ネスト
                this.m_iSuspendCount += 1;
            }
        }

        /// <summary>
        /// フォームの反映開始
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Pairs with FlexGrid_BeginUpdate. Above 1, the level is only decremented. At 1 or
            // below, the count is reset to 0 and the grid's EndUpdate is called, so each Begin is
            // matched by one End, placed in a finally block.
            if (1 < m_iSuspendCount)
            {
                // ネスト
                this.m_iSuspendCount -= 1;
            }
            else
            {
                this.m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();
            }
        }
        #endregion 制御関数

        /// <summary>
        /// 値編集完了イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // フォームの反映
            UpdateForm();

            // 編集されていることを通知
            this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// 編集終了イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor takes the same refresh-and-notify path as a completed edit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// 選択セル変更前
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // The validity check looks at the new range. When that range is inside the grid and
            // the row being left is a data row, the row's fixed label font returns to regular,
            // undoing the highlight AfterSelChange applied.
            if (this.FlexGrid_CheckCallValidity(e) == false)
            {
                return;
            }

            // 変更前選択セルがデータ行である場合
            if (3 <= e.OldRange.TopRow)
            {
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 選択セル変更後
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // During initialization, the highlight and guidance are skipped entirely.
            if ((this.FlexGrid_CheckCallValidity(e) == false) || (this.m_bInitialUpdate == true))
            {
                return;
            }

            // 変更後選択セルがデータ行である場合
            if (3 <= e.NewRange.TopRow)
            {
                // Rows 3 and up are data rows. The label cell of the newly selected row is drawn
                // bold italic to mark the current sequence.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = 
                    new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // スプレッドのセル選択が変更された場合のみ、イベントを飛ばす
            if (FlexGrid_CheckDoCellEvent(e) == false)
            {
                // A selection spanning several rows keeps the highlight but sends no guidance.
                return;
            }

            // The guidance text is looked up by the selection's first column only, so every row
            // shows the same description for a given column.
            this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance,
                                        m_ItemController.ItemInfo.GetDescription(e.NewRange.c1));
        }

        /// <summary>
        /// イベント処理を実行するか
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>実行するか</returns>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            // Both the column and the row of the new range must lie within the grid's current
            // counts; negative indexes fail either check.
            if ((FlexGrid_CheckCallValidityCol(e) == false) ||
                (FlexGrid_CheckCallValidityRow(e) == false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 範囲の列に有効な値が設定されているか
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>有効であるか</returns>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            // フィールドが未設定の場合
            if (e.NewRange.LeftCol < 0 ||
                e.NewRange.LeftCol >= this.FlexGrid.Cols.Count)
            {
                // A left column outside 0 to Cols.Count-1 means the range points at no grid
                // column.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 範囲の行に有効な値が設定されているか
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>有効であるか</returns>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            // 行が未設定の場合
            if (e.NewRange.TopRow < 0 ||
                e.NewRange.TopRow >= this.FlexGrid.Rows.Count)
            {
                // A top row outside 0 to Rows.Count-1 means the range points at no grid row.
                return false;
            }
            return true;
        }

        /// <summary>
        /// イベント処理を実行するか
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>実行するか</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // A block covering several rows sends nothing. Any column span within a single row
            // still qualifies.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集エディタの初期化イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            // テキストボックスを取得する
            TextBox edt = (TextBox)this.FlexGrid.Editor;

            // 列毎の入力桁数を設定する
            switch (e.Col)
            {
                // Column 1 accepts up to 3 characters, column 2 up to 5 and column 5 up to 4;
                // other columns keep the text box default. The cast above assumes the grid's
                // editor is a TextBox.
                case 1:
                    edt.MaxLength = 3;
                    break;
                case 2:
                    edt.MaxLength = 5;
                    break;
                case 5:
                    edt.MaxLength = 4;
                    break;
            }
        }

        /// <summary>
        /// 編集中キー押下イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // 0~9、バックスペース、Enter以外を検出したら、ハンドリングを実施。
            if ((e.KeyChar == '\a')  ||
                (e.KeyChar == '\r') ||
                (e.KeyChar == '\b') ||
                (('0' <= e.KeyChar) && ('9' >= e.KeyChar)))
            {
                // Digits 0 to 9, backspace, carriage return and the '\a' control character reach
                // the editor. Setting Handled drops every other character, so letters, signs and
                // spaces cannot be typed.
                return;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// キー押下解除イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete returns the selected cells to their defaults through the same path as Cut.
            if (e.KeyCode == Keys.Delete)
            {
                RestoreDefaultCellRange();
            }
            else if (e.KeyCode == Keys.Apps)
            {
                // アプリケーションキーが押された場合
                // マウスの右クリックで通知されるメニュー表示指示イベントを通知する

                // 現在の選択セルの位置を取得
                Rectangle rectGrid = this.FlexGrid.GetCellRect(this.FlexGrid.Selection.r1, this.FlexGrid.Selection.c1);
                // 取得した，グリッド内でのセル範囲をスクリーン座標に変える
                Rectangle rectScr = this.FlexGrid.RectangleToScreen(rectGrid);

                // The menu anchor is the bottom-left corner of the first selected cell, converted
                // from grid to screen coordinates. The host, not this control, shows the menu.
                this.m_EventTransferInstance.FireEvent(m_llElementID,
                                            EventType.ShowContextMenu, new Point(rectScr.Left, rectScr.Bottom));
            }
        }

        /// <summary>
        /// ボタンのアップ操作イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // On a right click, the pointer position is converted to screen coordinates and passed
            // to the host, which shows the menu.
            if (e.Button == MouseButtons.Right)
            {
                // マウスの右クリックの場合
                // メニュー表示指示イベントを通知する
                Point screenPoint = this.FlexGrid.PointToScreen(new Point(e.X, e.Y));
                this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, screenPoint);
            }
        }
        #region 内部関数
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void BuildForm()
        {
            this.FlexGrid_BeginUpdate();

            try
            {
                // 標準コンテキストメニューを消す
                this.ContextMenu = new ContextMenu();
                // Empty menus replace the default context menus on the control and the grid,
                // leaving only the menu the host shows.
                this.FlexGrid.ContextMenu = new ContextMenu();

                // フレックスグリッドの行列の数を設定する
                this.FlexGrid.Rows.Count = 7;
                // Rows 0 to 2 hold the three header levels and rows 3 to 6 the four sequences.
                // Column 0 holds the row labels and columns 1 to 7 hold the values.
                this.FlexGrid.Rows.Fixed = 3;  // 固定行数
                this.FlexGrid.Cols.Count = 8;
                this.FlexGrid.Cols.Fixed = 1;

                // セルの結合
                this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

                // 固定行のフォーム初期化
                BuildFixedGrid();

                // This single shared Invalid style, right-aligned on the mask background, goes on
                // every read-only value cell. UpdateForm never recolours those cells, so they keep
                // it.
                C1.Win.C1FlexGrid.CellStyle stInvalid = this.FlexGrid.Styles.Add("Invalid");
                stInvalid.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                stInvalid.ForeColor = ColorDefine.ForeColor_Black;
                stInvalid.BackColor = ColorDefine.BackColor_Mask;

                foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
                {
                    // Only data rows, index 3 and above, get per-cell styles; the header rows keep
                    // the styles BuildFixedGrid set.
                    if (2 < row.Index)
                    {
                        // The label column gets a right-aligned style on the control background,
                        // with horizontal borders in the same colour.
                        C1.Win.C1FlexGrid.CellStyle stBlank = this.FlexGrid.Styles.Add(string.Empty);
                        stBlank.DataType = typeof(string);
                        stBlank.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        stBlank.BackColor = ColorDefine.BackColor_Control;
                        stBlank.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                        stBlank.Border.Color = ColorDefine.BackColor_Control;
                        this.FlexGrid.SetCellStyle(row.Index, 0, stBlank);
                        for (int i = 1; i < 8; ++i)
                        {
                            if (m_ItemController.ItemInfo.IsReadOnlyCol(i) == true)
                            {
                                this.FlexGrid.SetCellStyle(row.Index, i, stInvalid);
                            }
                            else
                            {
                                // Each editable cell gets its own new style because SetCellStyle
                                // later changes colours on the style read back from that cell. A
                                // shared style would spread one cell's error colouring to the
                                // others.
                                C1.Win.C1FlexGrid.CellStyle stCenter = this.FlexGrid.Styles.Add(string.Empty);
                                stCenter.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                                this.FlexGrid.SetCellStyle(row.Index, i, stCenter);
                            }
                        }
                    }
                }
                // Columns 3, 4, 6 and 7 are locked in the grid itself, in addition to the
                // read-only check StartEdit makes through ItemInfo.
                this.FlexGrid.Cols[3].AllowEditing = false;
                this.FlexGrid.Cols[4].AllowEditing = false;
                this.FlexGrid.Cols[6].AllowEditing = false;
                this.FlexGrid.Cols[7].AllowEditing = false;
            }
            finally
            {
                // Releases this method's suspension level; painting resumes only when no outer
                // caller holds one.
                this.FlexGrid_EndUpdate();
            }

        }

        /// <summary>
        /// 固定行の設定を行う
        /// </summary>
        private void BuildFixedGrid()
        {
            // The local struct is reused for every title. As a value type, each Add stores a copy,
            // so later Set calls leave earlier entries unchanged.
            ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM stTitle = new ST_PARAM_WNDINFO_MULTIMASTER_TITLE_ITEM();

            //--------------------
            // タイトルの設定
            //--------------------
            stTitle.Set(0, 0, 2, 0, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_NUMBER));
            // The number title spans rows 0 to 2 in column 0, and the group title does the same in
            // column 1. The assignment title spans columns 2 to 7 of row 0.
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(0, 1, 2, 1, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_GROUP));
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(0, 2, 0, 7, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ASSIGN));
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // RX,RYタイトルの設定
            //--------------------
            stTitle.Set(1, 2, 1, 4, "RX/RY");
            // The RX/RY title covers columns 2 to 4 of row 1.
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // RWr/RWwタイトルの設定
            //--------------------
            stTitle.Set(1, 5, 1, 7, "RWr/RWw");
            // The RWr/RWw title covers columns 5 to 7 of row 1.
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // 第3階層タイトル行設定  1行目
            //--------------------
            stTitle.Set(2, 2, 2, 2, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM1));
            // Row 2 holds one heading per value column. Columns 5 to 7 reuse the three string IDs
            // used for columns 2 to 4, so both halves show the same sub-headings.
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(2, 3, 2, 3, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM2));
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // RX/RYタイトル行設定
            //--------------------
            stTitle.Set(2, 4, 2, 4, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM3));
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // RWr/RWwタイトル行設定
            //--------------------
            stTitle.Set(2, 5, 2, 5, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM1));
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(2, 6, 2, 6, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM2));
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(2, 7, 2, 7, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_ITEM3));
            m_stMultiMasterTitleInfo.Add(stTitle);
            //--------------------
            // シーケンス数の設定
            //--------------------
            stTitle.Set(3, 0, 3, 0, StringResource.Instance.GetString(GXW3StringID.IDS_MULTIMASTER_TITLE_SEQUENCE) + "  1");
            // Rows 3 to 6 of column 0 number the sequences 1 to 4, and only the first label
            // carries the sequence title.
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(4, 0, 4, 0, "2");
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(5, 0, 5, 0, "3");
            m_stMultiMasterTitleInfo.Add(stTitle);
            stTitle.Set(6, 0, 6, 0, "4");
            m_stMultiMasterTitleInfo.Add(stTitle);


            // 固定行を表示する
            for (int i = 0; i < m_stMultiMasterTitleInfo.Count; ++i)
            {
                C1.Win.C1FlexGrid.CellRange cr = this.FlexGrid.GetCellRange(m_stMultiMasterTitleInfo[i].iTopRow,
                    m_stMultiMasterTitleInfo[i].iLeftCol, m_stMultiMasterTitleInfo[i].iBottomRow, m_stMultiMasterTitleInfo[i].iRightCol);
                cr.Data = m_stMultiMasterTitleInfo[i].szTitle;
                // Header rows 0 to 2 are centred; the sequence labels are right-aligned.
                if (m_stMultiMasterTitleInfo[i].iTopRow <= 2)
                {
                    cr.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                }
                else
                {
                    cr.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                }
                // MergedRanges takes effect because BuildForm set AllowMerging to Custom before
                // this call. Single-cell entries merge nothing but still carry their text and
                // alignment.
                this.FlexGrid.MergedRanges.Add(cr);
            }
        }


        /// <summary>
        /// フォームの更新
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();

            try
            {
                foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
                {
                    // Every data row (3 to 6) and value column (1 to 7) is reloaded from ItemInfo
                    // on each call, whatever changed, so the grid mirrors the controller
                    // afterwards.
                    if (2 < row.Index)
                    {
                        for (int iCol = 1; iCol < 8; ++iCol)
                        {
                            // 該当ITEMのデータを取得し、データを登録する
                            string sValue;
                            m_ItemController.ItemInfo.GetValueString(row.Index, iCol, out sValue);
                            this.FlexGrid[row.Index, iCol] = sValue;

                            // Only editable columns are recoloured, so read-only cells keep the
                            // Invalid style from BuildForm.
                            if (m_ItemController.ItemInfo.IsReadOnlyCol(iCol) == false)
                            {
                                bool bError = m_ItemController.ItemInfo.IsError(row.Index, iCol);
                                SetCellStyle(row.Index, iCol, bError ? CellType.Error : CellType.Normal);
                            }
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 編集可能な値のセルの背景色、文字色を設定する
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="cellType">セル種別</param>
        private void SetCellStyle(int iRow, int iCol, CellType cellType)
        {
            // The cell's existing style object is changed and set back, so only the colours change
            // and the alignment from BuildForm is kept.
            C1.Win.C1FlexGrid.CellStyle stCenter = this.FlexGrid.GetCellStyle(iRow, iCol);
            switch (cellType)
            {
                case CellType.Normal:
                    stCenter.ForeColor = ColorDefine.ForeColor_Black;
                    stCenter.BackColor = ColorDefine.BackColor_Default;
                    break;
                // Readonly is handled here, but UpdateForm passes only Normal or Error.
                case CellType.Readonly:
                    stCenter.ForeColor = ColorDefine.ForeColor_Black;
                    stCenter.BackColor = ColorDefine.BackColor_Control;
                    break;
                case CellType.Error:
                    stCenter.ForeColor = ColorDefine.ForeColor_Error;
                    stCenter.BackColor = ColorDefine.BackColor_Error;
                    break;
            }
            this.FlexGrid.SetCellStyle(iRow, iCol, stCenter);
        }


        /// <summary>
        /// 選択しているセルを元に戻す
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // The row and column counts are inclusive spans. For example, a selection from row 3
            // to 5 and column 1 to 2 passes start (3,1) with 3 rows and 2 columns.
            C1.Win.C1FlexGrid.CellRange cr = this.FlexGrid.Selection;

            OperationData data = this.m_ItemController.RestoreDefaultValue(cr.r1, cr.c1,
                        (cr.r2 - cr.r1 + 1), (cr.c2 - cr.c1 + 1));

            data.EditorControl = this;

            // Events are sent only when at least one cell changed, so pressing Delete on cells
            // already at their defaults adds nothing to the undo history.
            if (0 < data.Count)
            {
                // フォームの反映
                UpdateForm();

                // Undo、Redo用操作情報を通知する
                this.m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, data);

                // 編集されていることを通知
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        #endregion 内部関数

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid, as a child control, is
            // disposed through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetFMultiMasterControl));
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.Default | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 40;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(230, 400);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_SetupEditor);
            // 
            // NetFMultiMasterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "NetFMultiMasterControl";
            this.Size = new System.Drawing.Size(430, 430);
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
