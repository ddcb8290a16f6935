/*
 * Provides a grid editor for a table of routing records, where each numbered row holds a relay
 * station network number, a relay station code and a destination, separated by an arrow column.
 * The record values, their defaults and their error state live in a RoutingItemController and its
 * ItemInfo. The grid is only a view that UpdateForm repaints from them. Each change, whether a
 * typed edit, paste, cut, Delete key or undo/redo, is written into ItemInfo first. The grid is
 * then refreshed, and the change is reported through the shared EventTransfer as
 * RegistOperationData and ItemChanged events. InitializeControl must run before any member that
 * touches the controller, because the controller is created there. Grid redraws are suspended
 * through a nesting counter, so the inner and outer refreshes during initialization cause a single
 * repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class RoutingControl : UserControl, IPartsEditorControl
    {
        #region メンバ変数
        /// <summary>
        /// Designer container for non-visual components such as the image list; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The only child control. Rows 0 and 1 are fixed headers, column 0 is a fixed numbering
        /// column, and data rows begin at grid row 2.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        private ImageList ImageList;

        /// <summary>
        /// Element ID sent as the source of every event this control fires through the event
        /// transfer.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        private UInt16 m_wGroupID;
        /// <summary>
        /// Category ID sent with the SetCategory event each time ActiveParameter runs.
        /// </summary>
        private UInt16 m_wCategoryID;

        /// <summary>
        /// Stays null until InitializeControl succeeds in creating and initializing it. Almost
        /// every public member dereferences it.
        /// </summary>
        private RoutingItemController m_ItemController;
        
        /// <summary>
        /// Shared channel for all outgoing notifications, including operation registration, item
        /// changes, guidance text, context menu requests and category changes.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// True only while InitializeControl is running. AfterSelChange checks it so the
        /// programmatic initial selection does not restyle a row header or send guidance.
        /// </summary>
        protected bool m_bInitialUpdate = false;

        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate calls. The grid's own BeginUpdate and EndUpdate
        /// run only at the outermost level.
        /// </summary>
        protected int m_iSuspendCount = 0;

        #endregion

        #region コンストラクタ
		/// <summary>
		/// Only stores the event transfer and resets the fields. The controller stays null until
		/// InitializeControl, so the control is not usable before that call.
		/// </summary>
		public RoutingControl(EventTransfer EventTransferInstance)
		{
            m_EventTransferInstance = EventTransferInstance;

            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_ItemController = null;

            // Creates the grid and image list and attaches every grid event handler, so the
            // handlers are live from this point.
            InitializeComponent();
        }
        #endregion

        #region 印刷
        /// <summary>
        /// リンクエディタの印刷ドキュメントを取得します
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親ウィンドウ</param>
        /// <returns>印刷ドキュメント（なし）</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Reports that no sub print document exists and returns null, so this editor
            // contributes nothing to printing.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// サブエディタの印刷ドキュメントを取得します
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親ウィンドウ</param>
        /// <returns>印刷ドキュメント（なし）</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Behaves the same as the link editor variant: the flag is cleared and no document is
            // returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llElementID">アレイ要素ID</param> 
        /// <param name="szChildElementName">アレイ要素名</param>
        /// <param name="wGroupID">グループ項目ID</param>
        /// <param name="wCategoryID">カテゴリ項目ID</param>
        public bool InitializeControl(ulong llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // The outer suspend level. BuildForm and UpdateForm nest inside it, so the counter
            // goes 1→2→1→2→1→0 and the grid repaints only once, in the finally block.
            FlexGrid_BeginUpdate();
            // While this flag is set, AfterSelChange returns early, so the Select below neither
            // styles the row header nor fires UpdateGuidance. BeforeSelChange does not check this
            // flag.
            m_bInitialUpdate = true;

            try
            {
                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;

                // A new controller is created on every call, so calling InitializeControl again
                // replaces all item state.
                m_ItemController = new RoutingItemController(m_EventTransferInstance);
                // If initialization or building the item array fails, the method returns false
                // before the grid is built. The finally block still clears the flag and releases
                // the redraw suspension.
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }
                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm must run before UpdateForm, because UpdateForm only fills the per-cell
                // styles and data rows that BuildForm creates.
                BuildForm();
                UpdateForm();

                // The loop runs once, so only column 0, the row number column, is auto-sized.
                for (int i = 0; i < 1; i++)
                {
                    FlexGrid.AutoSizeCol(i);
                }

                // Puts the initial selection on the first data row (grid row 2) in the network
                // number column.
                FlexGrid.Select(2, (int)ColumnPos.RelayStationNetworkNo);
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }
        
        #endregion

        #region IPartsEditorControl メンバ
        /// <summary>
        /// デフォルト値を設定します
        /// </summary>
        /// <returns>処理結果 True:正常 False:異常</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Passes -1 for every bound. RestoreDefaultCellRange passes the selection bounds
            // instead. The controller returns the resulting operation to the caller through the
            // ref parameter.
            operation = m_ItemController.RestoreDefaultValue(-1, -1, -1, -1);
            operation.EditorControl = this;

            // Clears all error marks after defaults are restored, so the following UpdateForm
            // paints no error colours.
            m_ItemController.ItemInfo.SetError(false, null);

            // No RegistOperationData or ItemChanged event is fired here, unlike
            // RestoreDefaultCellRange. The operation is only handed back to the caller.
            UpdateForm();

            // Always returns true, whatever the controller did.
            return true;
        }

        /// <summary>
        /// 編集パラメータ値の反映処理
        /// </summary>
        /// <returns>処理結果 True:正常 False:異常</returns>
        public bool ApplyEditValue()
        {
            // On failure the grid is not refreshed and false is returned.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }

            UpdateForm();

            return true;
        }

        /// <summary>
        /// 編集値のチェックを行うメソッドです
        /// </summary>
        /// <param name="bCheckOnly">True:チェックのみ/False:チェック＋登録</param>
        /// <param name="Checker">チェッカアクセサ</param>
        /// <returns>処理結果 True:正常 False:異常</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Both branches refresh the grid after checking, so any error marks set by the
            // controller show up as error colours from SetCellStyle.
            bool bRet = true;

            if (bCheckOnly)
            {
                //Check
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker, true);
                UpdateForm();
            }
            else
            {
                //Check & Regist
                bRet = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();

                // Only the check-and-register path sends OnChangedEndEdit. The check-only path just
                // redraws.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.OnChangedEndEdit, (EventParam)0);
            }

            return bRet;
        }

        /// <summary>
        /// 編集値のチェック＋チェッカへの反映を行うメソッドです。
        /// </summary>
        /// <param name="Checker">チェッカアクセサ</param>
        /// <returns>処理結果 True:正常 False:異常</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registers the values through the checker and repaints, but fires no event. This
            // differs from the register branch of CheckEditValue.
            bool bRet = m_ItemController.RegistEditValue(Checker);

            UpdateForm();

            return bRet;
        }

        /// <summary>
        /// デフォルト値であるかを判定します。
        /// </summary>
        /// <param name="bSubWnd">サブエディタ・フラグ</param>
        /// <returns>True:規定値/False:規定値以外</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the answer comes only from the controller.
            return m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// データが更新されているかを判定します。
        /// </summary>
        /// <returns>True:更新されている/False:更新されていない</returns>
        public bool IsModified()
        {
            // Reports the controller's modified state; the grid holds no separate state.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// フォーカスを遷移します。
        /// </summary>
        /// <param name="args">遷移情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // Data rows start after the two header rows, so a converted index of 0 selects grid
            // row 2. If either conversion is negative, nothing is selected, but the jump check and
            // SetCategory still run.
            int i = m_ItemController.ItemInfo.ConvRegistIndexToRowIndex((int)args.dwParam2);
            // Example: a registration index that converts to row index 3 selects grid row 5.
            int j = m_ItemController.ItemInfo.ConvErrorPosToColIndex((int)args.dwParam3);

            if (0 <= i && 0 <= j)
            {
                FlexGrid.Select(2 + i, j);
                FlexGrid.Focus();
            }

            // Only a JumpCheck jump rechecks the values, repaints and announces OnChangedEndEdit.
            if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
            {
                //ジャンプ時チェック
                m_ItemController.CheckEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.OnChangedEndEdit, (EventParam)0);
            }

            // Fired on every call, so the category is announced even when no cell was selected.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary>
        /// 設定パラメータの設定可/不可状態を判定します。
        /// </summary>
        /// <returns>
        /// 判定結果（可能ならば、UpdateResult.UPDATE、
        /// 不可ならば、チェック項目により UpdateResult.INALIDSTATION または UpdateResult.DISABLESTATION）
        /// </returns>
        public UInt16 CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the status comes straight from the controller.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 指定したノードIDが自画面に存在するかを判定します。
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>True:存在する/False:存在しない</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Delegates entirely to the controller, which holds the record data.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブウィンドウを表示します。
        /// </summary>
        /// <param name="ParentControl">親ウィンドウ</param>
        public void ShowSubWindow(Control ParentControl)
        {
            //なし
        }
        #endregion

        #region public:オペレーション
        /// <summary>
        /// オペレーション取消以下（元に戻す/やり直し）
        /// </summary>
        /// <param name="operation">取消オペレーションデータ</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each entry writes back the string for the chosen direction: the old value for undo,
            // the new value for redo. The entries go straight into ItemInfo without input checks.
            foreach (EdittingData data in operation)
            {
                m_ItemController.ItemInfo.SetValueString(data.Row, data.Col, data.GetPasteString(operation.IsUndo));
            }

            // No RegistOperationData is fired, unlike Paste and edits, so replaying an operation
            // does not record a new one.
            UpdateForm();

            // The cursor moves to the cell of the last entry in the operation. An empty operation
            // changes values in no cell and moves nothing, but ItemChanged below still fires.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// コピーメニューの活性可否を取得する
        /// </summary>
        public bool CanCopy()
        {
            // Copy, cut and paste are all offered only while the grid has focus; the selection and
            // cell contents are not checked.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            if (!CanCopy())
            {
                return;
            }

            // (1) 選択範囲のコピー文字列を作成
            string clipString = string.Empty;
            // Builds text with tabs between columns and a single "\r" after every row, including
            // the last. Example: a selection of rows 2–3 and columns 1–2 holding a, b, c, d gives
            // "a\tb\rc\td\r".
            CellRange selectRange = FlexGrid.Selection;
            for (int row = selectRange.r1; row <= selectRange.r2; row++)
            {
                for (int col = selectRange.c1; col <= selectRange.c2; col++)
                {
                    // The text for each cell comes from ItemInfo, not from the grid display.
                    // Header cells inside the selection are passed to ItemInfo as well.
                    clipString += m_ItemController.ItemInfo.GetClipString(row, col);

                    if (selectRange.c2 != col)
                    {//最終列の場合、タブを入れない。
                        clipString += "\t";
                    }
                }
                clipString += "\r";
            }

            // (2) クリップボードにコピー
            try
            {
                // Clipboard.SetDataObject throws ExternalException when the clipboard cannot be
                // opened. The copy is then silently dropped.
                Clipboard.SetDataObject(clipString);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }
        }

        /// <summary>
        /// 切り取りメニューの活性可否を取得する
        /// </summary>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            // Cut is a Copy followed by restoring defaults over the same selection. If Copy fails
            // to reach the clipboard, the cells are still reset.
            if (!CanCut())
            {
                return;
            }

            // 切り取りは、コピー後にデフォルト値を入力する
            Copy();
            // This recording path is the one the Delete key also uses, so cut cells can be undone
            // as one operation.
            RestoreDefaultCellRange();
        }

        /// <summary>
        /// 貼り付けメニューの活性可否を取得する
        /// </summary>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            // (1) 文字列型データをクリップボードから取得する
            string clipString = string.Empty;
            try
            {
                // With no text on the clipboard, nothing is pasted and no event fires.
                if (!ClipBoard.ContainsText())
                {//テキストデータがなければ、実行しない
                    return;
                }
                // Removing "\n" turns "\r\n" row breaks into the "\r" separator that Copy
                // produces, so text from this grid and from other sources reaches CalcPasteRange
                // in the same form.
                clipString = ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }

            // (2) 改行コードをトリミングする
            clipString = clipString.Replace("\n", string.Empty);

            // (3) 貼り付けセルを算出する
            OperationData operation = new OperationData();
            // Points are built as (column, row), so X holds the column and Y the row of the
            // selection corners.
            operation.EditorControl = this;
            List<PasteData> PasteDataList = new List<PasteData>();
            Point startPosition = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point endPosition = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            // CalcPasteRange fills the list with one row, column and string entry per target cell,
            // based on the clipboard text and the selection.
            CommonFunction.CalcPasteRange(clipString, startPosition, endPosition, ref PasteDataList);

            // (4) セルの貼り付け
            SelectRange_Paste(ref PasteDataList, ref operation);

            // (5) FlexGridの表示を更新し、オペレーションを待避する
            if (0 < operation.Count)
            {
                // Events fire only when at least one cell actually changed. A paste that changes
                // nothing is neither recorded nor announced.
                UpdateForm();

                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// 貼り付け処理
        /// </summary>
        /// <param name="PasteDataList">貼り付け対象範囲</param>
        /// <param name="operation">オペレーションデータ</param>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            // The controller's error counter is reset before the batch of CheckPasteString calls
            // that may update it.
            m_ItemController.ErrorCounter = 0;

            // The entries are processed in list order. The first cell that is below the last grid
            // row or inside the header rows ends the whole paste, and cells already written stay
            // written.
            foreach (PasteData pastData in PasteDataList)
            {
                //各セル毎に貼り付け!
                if (!CheckAllowPaste(pastData))
                {
                    return;
                }

                // A cell that fails the controller's check is skipped without ending the loop.
                // Only cells whose value really changed join the operation.
                if (m_ItemController.CheckPasteString(pastData.Row, pastData.Col, pastData.PasteString))
                {
                    EdittingData editData = m_ItemController.ItemInfo.SetValueString(pastData.Row, pastData.Col, pastData.PasteString);
                    PasteValueString(editData, ref operation);
                }
            }
        }

        /// <summary>
        /// Checks only rows: rows at or past Rows.Count, such as pasting four lines into the last
        /// two data rows, or rows above the two fixed header rows, are refused. Columns are not
        /// checked here.
        /// </summary>
        private bool CheckAllowPaste(PasteData PasteData)
        {
            bool bAllow = true;

            if (PasteData.Row >= FlexGrid.Rows.Count)
            {//空行ならば、貼り付けない
                bAllow = false;
            }

            if (FlexGrid.Rows.Fixed > PasteData.Row)
            {//ﾄｯﾌﾟﾒｯｾｰｼﾞ行ならば、貼り付けない
                bAllow = false;
            }

            return bAllow;
        }

        /// <summary>
        /// An EdittingData that reports no change is dropped, so undo entries exist only for cells
        /// whose value changed.
        /// </summary>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            if (EditData.IsEditting())
            {
                operation.AddData(EditData);
            }
        }
        #endregion

        #region プロパティ:ウィンドウ
        /// <summary>
        /// ビットデータを設定
        /// </summary>
        /// <param name="binary">キャッシュデータ</param>
        /// <param name="dwBinarySize">サイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            //ここでは、なにもしない
        }

        /// <summary>
        /// 画面を更新する
        /// </summary>
        /// <param name="args">パラメータイベント情報</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            //ここでは、なにもしない
        }

        #endregion

        #region FlexGridイベント処理

        /// <summary>
        /// 編集開始時イベント
        /// </summary>
        /// <param name="sender">編集イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Header and numbering cells skip the checks below and the editor setup.
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // Columns that ItemInfo marks read-only cancel the edit before any editor opens.
            if (!CheckAllowItem(e))
            {
                e.Cancel = true;
                return;
            }

            if (null != FlexGrid.Editor)
            {
                // An empty context menu replaces the editor's default text menu while editing.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // Restores the Enter behaviour, because a failed validation in FlexGrid_ValidateEdit
            // sets it to None.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;

            return;
        }
       
        /// <summary>
        /// 固定セルであるか判定
        /// </summary>
        /// <param name="Row">行</param>
        /// <param name="Col">列</param>
        /// <returns>True:固定セル False:編集セル</returns>
        private bool IsFixedCell(int Row, int Col)
        {
            // A cell counts as fixed if either its row or its column is in the fixed area: rows
            // 0–1 or column 0 after BuildForm.
            if (Col < this.FlexGrid.Cols.Fixed || Row < this.FlexGrid.Rows.Fixed)
            {//固定行・固定列は、処理なし
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集を許可するかを判定します
        /// </summary>
        /// <param name="e">当該セル</param>
        /// <returns>True:有効 / False:無効</returns>
        private bool CheckAllowItem(RowColEventArgs e)
        {
            bool bAllow = true;

            // Only the column decides. Read-only status is looked up per column, not per row.
            if (m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
            {//編集不可ならば、無効
                bAllow = false;
            }

            return bAllow;
        }
        
        /// <summary>
        /// 編集確定前イベント
        /// </summary>
        /// <param name="sender">編集イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // 画面オープン前、またはクローズ後は処理しない
            if (!this.Visible)
            {
                // ValidateEdit can fire while the control is hidden; those values are not checked
                // or stored.
                return;
            }
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            //編集文字列を作成
            string editString = FlexGrid.Editor.Text;

            // Bad input is not stored in ItemInfo, and Enter stops moving to the next cell. The
            // next StartEdit restores MoveAcross.
            if (!m_ItemController.CheckInputString(e.Row, e.Col, editString))
            {//入力チェックで、正常ではない場合、編集前の状態にする
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }
            else
            {   //通常の入力を行った
                // The value is written to ItemInfo first. The grid repaint and the ItemChanged
                // event follow later in FlexGrid_AfterEdit.
                EdittingData editData = m_ItemController.ItemInfo.SetValueString(e.Row, e.Col, editString);
                if (editData.IsEditting())
                {
                    OperationData operation = new OperationData();
                    operation.EditorControl = this;
                    operation.AddData(editData);

                    // One edited cell forms its own operation, so each typed change is a separate
                    // undo step.
                    m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);
                }
            }

            return;
        }

        /// <summary>
        /// フレックスグリッド描画更新抑止
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // A count of zero or below starts a new suspension and resets the count to 1. This
            // recovers from any earlier unmatched EndUpdate.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// フレックスグリッド描画更新開始
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Only the call that brings the count to zero calls the grid's EndUpdate. Extra calls
            // at zero also reach EndUpdate.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 編集変更後イベント
        /// </summary>
        /// <param name="sender">編集イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Uses the same fixed row and column test as IsFixedCell.
            if (e.Col < this.FlexGrid.Cols.Fixed || e.Row < this.FlexGrid.Rows.Fixed)
            {//固定行・固定列は、処理なし
                return;
            }

            // Repaints the whole grid, so both the colours and the stored text reflect what
            // ValidateEdit wrote.
            UpdateForm();

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);

            return;
        }

        /// <summary>
        /// 編集セルを抜けるイベント
        /// </summary>
        /// <param name="sender">編集イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor runs the same refresh and ItemChanged notification as AfterEdit,
            // so both can fire for one edit.
            FlexGrid_AfterEdit(sender, e);
            return;
        }

        /// <summary>
        /// 選択セルが移る前のイベント
        /// </summary>
        /// <param name="sender">セル選択イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // The range check is done on the new range, while the font reset below acts on the old
            // range's top row.
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            //ヘッダ行以外
            if (1 < e.OldRange.TopRow)
            {
                // Row indices 0 and 1 are the header rows, so only data row headers lose the
                // highlight that AfterSelChange sets.
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 選択セルが移った後のイベント
        /// </summary>
        /// <param name="sender">セル選択イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (!FlexGrid_CheckCallValidity(e) || m_bInitialUpdate)
            {
                return;
            }

            //ヘッダ行以外
            if (1 < e.NewRange.TopRow)
            {
                // Marks the header of the selected row in bold italic. BeforeSelChange clears it
                // when the selection moves away.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // Selections spanning more than one row still get the header highlight but do not fire
            // UpdateGuidance.
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }

            // Sends the description that ItemInfo currently holds; the selected cell is not passed
            // along.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.Description);
        }

        /// <summary>
        /// セルイベント発行可能であるか判定
        /// </summary>
        /// <param name="e">セル選択イベント送信元イベント引数</param>
        /// <returns>True:発行可能 False:発行不可</returns>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            if (!FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }

            if (!FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 列に対して、セルイベント発行可能であるか判定
        /// </summary>
        /// <param name="e">セル選択イベント送信元イベント引数</param>
        /// <returns>True:発行可能 False:発行不可</returns>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            // Example: with 5 columns, LeftCol 5 gives 6 > 5, so the event is ignored. A negative
            // LeftCol is also ignored.
            if (0 > e.NewRange.LeftCol ||
                e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count)
            {//選択セルが範囲外
               return false;
            }

            return true;
        }

        /// <summary>
        /// 行に対して、セルイベント発行可能であるか判定
        /// </summary>
        /// <param name="e">セル選択イベント送信元イベント引数</param>
        /// <returns>True:発行可能 False:発行不可</returns>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            // The same bound test as for columns, applied to TopRow against the row count.
            if (0 > e.NewRange.TopRow ||
                e.NewRange.TopRow + 1 > FlexGrid.Rows.Count)
            {//選択セルが範囲外
                return false;
            }

            return true;
        }

        /// <summary>
        /// セルイベントの実施判定
        /// </summary>
        /// <param name="e">セル選択イベント送信元イベント引数</param>
        /// <returns>True:発行可能 False:発行不可</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // Only the top and bottom rows are compared, so a selection of several columns within
            // one row still counts as a single cell.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {//セルの複数選択は実施しない。
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集キー押下イベント
        /// </summary>
        /// <param name="sender">編集イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            //コントロールキーのチェック
            if (IsControlKey(e))
            {
                return;
            }

            //数値キーのみ許可
            if (!IsNumberKey(e))
            {
                e.Handled = true;
            }

            return;
        }

        /// <summary>
        /// コントロールキーであるか判定
        /// </summary>
        /// <param name="e">キー押下イベント引数</param>
        /// <returns>True:コントロールキー False:コントロールキー以外</returns>
        private bool IsControlKey(KeyPressEditEventArgs e)
        {
            // Characters whose codes equal Keys.Back, Keys.Return or Keys.Delete pass the filter
            // unchanged.
            bool bIsTarget = true;

            switch ((int)e.KeyChar)
            {
                case (int)Keys.Back:
                    break;
                case (int)Keys.Return:
                    break;
                case (int)Keys.Delete:
                    break;
                default:
                    bIsTarget = false;
                    break;
            }

            return bIsTarget;
        }

        private bool IsNumberKey(KeyPressEditEventArgs e)
        {
            bool bIsTarget = false;

            // Only the ASCII characters '0' through '9' count. Digits from other scripts are
            // rejected.
            if ((int)'0' <= (int)e.KeyChar && (int)'9' >= (int)e.KeyChar)
            {
                bIsTarget = true;
            }

            return bIsTarget;
        }

        /// <summary>
        /// キーを押上げる時のイベント
        /// </summary>
        /// <param name="sender">メインウィンドウイベント送信元</param>
        /// <param name="e">メインウィンドウイベント引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // The grid's own clear on Delete is suppressed in KeyDown. Here, on key release, the
            // selected cells are reset to their defaults as one undoable operation.
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }

            // The context menu key places the menu at the bottom-left corner of the current cell,
            // converted to screen coordinates, to match mouse-opened menus.
            if (Keys.Apps == e.KeyCode)
            {//クラス内イベントに通知
                Rectangle rctPosition = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                rctPosition = FlexGrid.RectangleToScreen(rctPosition);
                Point pnt = new Point(rctPosition.Left, rctPosition.Bottom);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, pnt);
            }

        }

        /// <summary>
        /// キーを押す時のイベント
        /// </summary>
        /// <param name="sender">メインウィンドウイベント送信元</param>
        /// <param name="e">メインウィンドウイベント引数</param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled prevents the grid from clearing cells directly, so only
            // RestoreDefaultCellRange changes them.
            if (Keys.Delete == e.KeyCode)
            {//セルクリアは、KeyDownで無効化する
                e.Handled = true;
            }
            return;
        }

        /// <summary>
        /// コントロール上でマウスのボタンを離した時のイベント
        /// </summary>
        /// <param name="sender">メインウィンドウイベント送信元</param>
        /// <param name="e">メインウィンドウイベント引数</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens a menu. The menu itself comes from whoever handles
            // ShowContextMenu.
            if (MouseButtons.Right == e.Button)
            {
                FlexGrid.HitTest(e.X, e.Y);

                // Mouse coordinates are converted to screen coordinates before being sent with
                // ShowContextMenu.
                Point pnt = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, pnt);
            }
        }

        /// <summary>
        /// フォーカスを受け取った時のイベント
        /// </summary>
        /// <param name="sender">メインウィンドウイベント送信元</param>
        /// <param name="e">メインウィンドウイベント引数</param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Each time the grid gains focus, the guidance text is sent again using the current
            // ItemInfo description.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.Description);
        }

        #endregion


        #region メソッド
        /// <summary>
        /// FlexGrid形式を作成する
        /// </summary>
        private void BuildForm()
        {
            // Nested inside the suspension started by InitializeControl, so this level does not
            // repaint by itself.
            FlexGrid_BeginUpdate();
            try
            {
                // コンテキストメニューを非表示にする
                this.ContextMenu = new ContextMenu();
                // Both the control and the grid get empty context menus, so only the ShowContextMenu
                // event supplies a menu.
                FlexGrid.ContextMenu = new ContextMenu();
                
                // ヘッダ行セット
                FlexGrid.Rows.Count = 2;
                // The two fixed rows hold the two-level header, which is why data rows start at
                // index 2.
                FlexGrid.Rows.Fixed = 2;

                // ヘッダ列セット
                FlexGrid.Cols.Count = 5;
                // Five columns, of which only the numbering column is fixed. The input columns and
                // the arrow column sit in the scrolling area.
                FlexGrid.Cols.Fixed = 1;

                // ヘッダセルマージ
                FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                // Merges column 0 over both header rows, joins the two contact columns in row 0,
                // and merges the arrow column over both header rows. The destination column keeps
                // two separate header cells.
                FlexGridMergeHeader(0, 0, 1, 0, TextAlignEnum.CenterCenter);      // No
                FlexGridMergeHeader(0, 1, 0, 2, TextAlignEnum.CenterCenter);      // 連絡先
                FlexGridMergeHeader(0, 3, 1, 3, TextAlignEnum.CenterCenter);      // 矢印

                // ヘッダの配置
                FlexGrid.Cols[(int)ColumnPos.No].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)ColumnPos.RelayStationNetworkNo].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)ColumnPos.RelayStationCode].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)ColumnPos.Arrow].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)ColumnPos.DestinationStation].TextAlignFixed = TextAlignEnum.CenterCenter;

                // ヘッダ情報の表示
                DispHeader();

                // Appends one grid row per record, so record j lands on grid row j + 2 and shows
                // the number j + 1.
                for (int j = 0; j < m_ItemController.ItemInfo.RecordCount; j++)
                {
                    Row row = FlexGrid.Rows.Add();
                    
                    row[(int)ColumnPos.No] = j + 1;
                    row.TextAlign = TextAlignEnum.RightCenter;

                    // 連絡先中継局のネットワーク番号
                    CellStyle styleRelayStationNetworkNo = FlexGrid.Styles.Add("RelayStationNetworkNo:" + j.ToString());
                    // 連絡先中継局の局番
                    CellStyle styleRelayStationCode = FlexGrid.Styles.Add("RelayStationCode:" + j.ToString());
                    // 移動先
                    CellStyle styleDestinationStation = FlexGrid.Styles.Add("DestinationStation:" + j.ToString());
                    
                    // Each input cell gets its own named style, with the row index in the name.
                    // Colour changes made later by SetCellStyle then affect only that cell.
                    styleRelayStationNetworkNo.DataType = typeof(string);
                    styleRelayStationCode.DataType = typeof(string);
                    styleDestinationStation.DataType = typeof(string);

                    FlexGrid.SetCellStyle(row.Index, (int)ColumnPos.RelayStationNetworkNo, styleRelayStationNetworkNo);
                    FlexGrid.SetCellStyle(row.Index, (int)ColumnPos.RelayStationCode, styleRelayStationCode);
                    FlexGrid.SetCellStyle(row.Index, (int)ColumnPos.DestinationStation, styleDestinationStation);

                    // 矢印
                    CellStyle styleWordAdpter = FlexGrid.Styles.Add("Arrow");
                    // The arrow and number cells are given matching border and back colours, so
                    // their grid lines blend in.
                    styleWordAdpter.BackColor = Color.DarkGray;
                    styleWordAdpter.Border.Color = Color.DarkGray;
                    FlexGrid.SetCellStyle(row.Index, (int)ColumnPos.Arrow, styleWordAdpter);

                    // No欄
                    styleWordAdpter = FlexGrid.Styles.Add("No");
                    styleWordAdpter.BackColor = ColorDefine.BackColor_Control;
                    styleWordAdpter.Border.Color = ColorDefine.BackColor_Control;
                    FlexGrid.SetCellStyle(row.Index, (int)ColumnPos.No, styleWordAdpter);
                }

                // 矢印列は編集不可
                FlexGrid.Cols[(int)ColumnPos.Arrow].AllowEditing = false;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// FlexGridのヘッダーをマージします
        /// </summary>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        /// <param name="textAlign">テキスト配置</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign)
        {
            // The merge takes effect because AllowMerging was set to Custom before these calls.
            CellRange range = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            range.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(range);
        }

        /// <summary>
        /// ヘッダ情報の表示
        /// </summary>
        private void DispHeader()
        {
            // Header cells are addressed with ColumnPos values as both the row and the column
            // index. Row 0 holds group captions and row 1 holds sub captions.
            FlexGrid[(int)ColumnPos.No, (int)ColumnPos.No] = StringResource.Instance.GetString(GXW3StringID.No);
            FlexGrid[(int)ColumnPos.No, (int)ColumnPos.RelayStationNetworkNo] = StringResource.Instance.GetString(GXW3StringID.ContactInformation);
            FlexGrid[(int)ColumnPos.RelayStationNetworkNo, (int)ColumnPos.RelayStationNetworkNo] = StringResource.Instance.GetString(GXW3StringID.ContactRelayStationNetworkNo);
            FlexGrid[(int)ColumnPos.RelayStationNetworkNo, (int)ColumnPos.RelayStationCode] = StringResource.Instance.GetString(GXW3StringID.ContactRelayStationCode);
            FlexGrid[(int)ColumnPos.No, (int)ColumnPos.DestinationStation] = StringResource.Instance.GetString(GXW3StringID.DestinationRouting);
            FlexGrid[(int)ColumnPos.RelayStationNetworkNo, (int)ColumnPos.DestinationStation] = StringResource.Instance.GetString(GXW3StringID.ContactRelayStationNetworkNo);

            // 矢印
            Image imgWordAdapter = ImageList.Images["Arrow"];
            // Puts the arrow image from the image list into the arrow column's header cell; the
            // data rows of that column stay empty.
            CellRange worAdapterRange = FlexGrid.GetCellRange((int)ColumnPos.No, (int)ColumnPos.Arrow);
            worAdapterRange.Image = imgWordAdapter;
            worAdapterRange.Style.ImageAlign = ImageAlignEnum.CenterCenter;
        }

        /// <summary>
        /// FlexGridを更新する
        /// </summary>
        private void UpdateForm()
        {
            // Repaints every data row from ItemInfo. It is called after every change, so the grid
            // never keeps values of its own.
            FlexGrid_BeginUpdate();
            try
            {
                //行単位に更新
                foreach (Row row in FlexGrid.Rows)
                {
                    // Only the row decides here, because the network number column is not in the
                    // fixed area. This skips the two header rows.
                    if (!IsFixedCell(row.Index, (int)ColumnPos.RelayStationNetworkNo))
                    {   //通常セルに対する処理

                        //セルの状態判定
                        UInt16 wCellType = 0;
                        // Cell type 1 (default value colouring) applies to the whole row when the
                        // record equals its default; otherwise the type is 0.
                        if (m_ItemController.ItemInfo.IsDefaultValue(row.Index))
                        {//デフォルト値ならば、規定値色
                            wCellType = 1;
                        }

                        //エラーセルならば、エラー色
                        UInt16 wErrorCellType = wCellType;
                        // Each input column is checked for errors separately. Example: in a
                        // default row with only a code error, the code cell gets type 3 and the
                        // other two keep type 1.
                        if (m_ItemController.ItemInfo.IsError(row.Index, (int)ColumnPos.RelayStationNetworkNo))
                        {
                            wErrorCellType = 3;
                        }
                        SetCellStyle(row.Index, (int)ColumnPos.RelayStationNetworkNo, wErrorCellType);

                        wErrorCellType = wCellType;
                        if (m_ItemController.ItemInfo.IsError(row.Index, (int)ColumnPos.RelayStationCode))
                        {
                            wErrorCellType = 3;
                        }
                        SetCellStyle(row.Index, (int)ColumnPos.RelayStationCode, wErrorCellType);

                        wErrorCellType = wCellType;
                        if (m_ItemController.ItemInfo.IsError(row.Index, (int)ColumnPos.DestinationStation))
                        {
                            wErrorCellType = 3;
                        }
                        SetCellStyle(row.Index, (int)ColumnPos.DestinationStation, wErrorCellType);

                        // 文字列データを取得
                        foreach (Column column in FlexGrid.Cols)
                        {
                            // 入力項目の列のみ更新
                            if (Equals((int)ColumnPos.RelayStationNetworkNo, column.Index) ||
                                Equals((int)ColumnPos.RelayStationCode, column.Index) ||
                                Equals((int)ColumnPos.DestinationStation, column.Index))
                            {
                                // セルの文字列を取得
                                string strString = "";
                                m_ItemController.ItemInfo.GetValueString(row.Index, column.Index, ref strString);

                                // 更新
                                FlexGrid[row.Index, column.Index] = strString;
                            }
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

            return;
        }

        /// <summary>
        /// セル型を設定する
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">セル型</param>
        private void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // Cells without a style are left alone. With the per-cell styles from BuildForm, each
            // input cell has its own style, so recolouring one cell does not affect the others.
            CellStyle style = FlexGrid.GetCellStyle(iRow, iCol);

            if (null == style)
            {
                return;
            }

            // Type 0 gives black text on the default back colour, 1 the default text colour, 2 the
            // mask back colour, 4 the control back colour and 3 the error colours. Any other value
            // leaves the style unchanged.
            switch (wCellType)
            {
                case 0:
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 1:
                    style.ForeColor = ColorDefine.ForeColor_Default;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 2:
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case 4:
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Control;
                    break;
                case 3:
                    style.ForeColor = ColorDefine.ForeColor_Error;
                    style.BackColor = ColorDefine.BackColor_Error;
                    break;
            }

            FlexGrid.SetCellStyle(iRow, iCol, style);
        }

        /// <summary>
        /// カテゴリのセルの規定値設定の範囲処理を行います。
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // The selection bounds are passed to the controller as they are. It decides which
            // cells in the range revert and returns only those changes.
            CellRange selectRange = FlexGrid.Selection;
            OperationData operation = m_ItemController.RestoreDefaultValue(selectRange.r1, selectRange.r2, selectRange.c1, selectRange.c2);
            operation.EditorControl = this;

            // As in Paste, events are fired only when some cell actually changed.
            if (0 < operation.Count)
            {
                UpdateForm();

                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child grid
            // along with the control.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutingControl));
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.ScrollBars = ScrollBars.Both;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = (EditFlags)94;
            this.FlexGrid.Location = new Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 40;
            this.FlexGrid.ScrollOptions = (ScrollFlags)4;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new Size(400, 400);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = TreeStyleFlags.Simple;
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "Arrow");
            // 
            // RoutingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "RoutingControl";
            this.Size = new Size(430, 430);
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
