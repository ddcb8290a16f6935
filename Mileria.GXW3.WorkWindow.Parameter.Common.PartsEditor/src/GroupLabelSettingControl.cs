/*
 * Hosts a grid editor for the group labels of one element. Each label gets one data row, with a
 * number column, a protect column (shown only in safety project mode) and a contents column whose
 * cell button opens a selection dialog. Values live in a GroupLabelSettingController that
 * InitializeControl creates, so that call must come before any other member that uses the
 * controller. The grid only mirrors ItemInfo, and UpdateForm rewrites it after each change.
 * Typing, paste, cut, Delete and the dialog write to ItemInfo, gather changed cells into an
 * OperationData and report them through EventTransfer keyed by the element ID. Undo and redo
 * replay that data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class GroupLabelSettingControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Element this editor belongs to; every event fired through EventTransfer carries it so
        /// listeners can tell editors apart.
        /// </summary>
        private ulong m_llElementID;
        private string m_szChildElementName;
        /// <summary>
        /// Stored by InitializeControl alongside the other identifiers; nothing else in this class
        /// reads it.
        /// </summary>
        private ushort m_wGroupID;
        /// <summary>
        /// Sent with the SetCategory event each time ActiveParameter runs.
        /// </summary>
        private ushort m_wCategoryID;
        /// <summary>
        /// Null until InitializeControl runs; almost every public member dereferences it, so
        /// calling them earlier throws.
        /// </summary>
        private GroupLabelSettingController m_ItemController = null;
        /// <summary>
        /// Captions indexed by PartsEditorString; InitializeResource fills the NUMBER and
        /// GROUP_LABEL slots, and BuildForm reads them as column captions.
        /// </summary>
        private string[] m_stringArray = new string[3];
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// True only while InitializeControl builds the grid, so AfterSelChange fires no guidance
        /// events for selection moves caused by the build.
        /// </summary>
        protected bool m_bInitialUpdate;
        /// <summary>
        /// Nesting depth of FlexGrid_BeginUpdate; the grid's own BeginUpdate/EndUpdate run only at
        /// the outermost level.
        /// </summary>
        protected int m_iSuspendCount;
        protected C1FlexGridEx FlexGrid;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeResource can run before InitializeComponent because it only touches
        /// m_stringArray, which its field initializer already created; FlexGrid exists only after
        /// InitializeComponent.
        /// </summary>
        public GroupLabelSettingControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_ItemController = null;
            InitializeResource();
            InitializeComponent();
        }

        #region プリント関連
        /// <summary>
        /// This editor supplies no print document; the flag tells the caller there is no
        /// sub-document either.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        #endregion

        /// <summary>
        /// Redraw is suspended before the try and m_bInitialUpdate set, and the finally clears both
        /// on every exit, including the false returns. Counter trace on success: 1 here, 2 then 1
        /// inside BuildForm, 2 then 1 inside UpdateForm, and 0 in the finally, which repaints once.
        /// A new controller is created on each call, replacing any earlier one.
        /// </summary>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            try
            {
                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                m_ItemController = new GroupLabelSettingController(m_EventTransferInstance);
                // A failed controller setup or item array build returns false before any rows are
                // built, leaving the grid with its designer defaults.
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }
                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }
                BuildForm();
                UpdateForm();
                // Column 0 is sized to its content only after UpdateForm has filled the rows.
                FlexGrid.AutoSizeCol(0);
            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }
            return true;
        }
        #region リソース初期化
        private void InitializeResource()
        {
            m_stringArray[(int)PartsEditorString.NUMBER] = StringResource.Instance.GetString(GXW3StringID.SID_COMMON_NUMBER);
            m_stringArray[(int)PartsEditorString.GROUP_LABEL] = StringResource.Instance.GetString(GXW3StringID.SID_PARAMEDITOR_GROUP_LABEL);
        }
        #endregion

        #region 編集状態操作
        /// <summary>
        /// The controller fills the operation; setting EditorControl to this routes a later undo of
        /// it back to RestoreEditOperation here.
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;
            UpdateForm();
            return true;
        }
        public bool ApplyEditValue()
        {
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            // 結果反映
            UpdateForm();
            return true;
        }
        /// <summary>
        /// With bCheckOnly, values are only checked against Checker. Otherwise the controller
        /// checks and registers them, and OnChangedEndEdit is fired so the parameter check runs.
        /// Both paths refresh the grid before returning the result.
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bResult = true;
            if (bCheckOnly)
            {
                bResult = m_ItemController.CheckEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bResult = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();
                // パラメータチェック実行
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.OnChangedEndEdit, (EventParam)0);
            }
            return bResult;
        }
        /// <summary>
        /// Checker is not passed on; registration is decided by the controller alone, and bSubWnd
        /// in IsDefaultValue is likewise ignored.
        /// </summary>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return m_ItemController.RegistNodeEdittingValue();
        }
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue();
        }
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }
        /// <summary>
        /// dwParam2 and dwParam3 are treated as zero-based positions and each shifted by one; for
        /// example dwParam2 = 0 selects grid row 1, the first label row under the header.
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
            FlexGrid.Select((int)args.dwParam2 + 1, (int)args.dwParam3 + 1);
            FlexGrid.Focus();
            // A jump made for a check re-runs the controller check and fires OnChangedEndEdit,
            // like CheckEditValue's non-check-only path.
            if (args.JumpType == ParamEventArgs.JumpTypes.JumpCheck)
            {
                m_ItemController.CheckEditValue();
                UpdateForm();
                // パラメータチェック実行
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.OnChangedEndEdit, (EventParam)0);
            }
            // 選択カテゴリー通知
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }
        ///<summary>編集中データの状態確認を行う。</summary>
        ///<returns>編集中データをチェックした結果。</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus();
        }
        ///<summary>指定されたノードIDが、本エディタに含まれるかの確認を行う。</summary>
        ///<param name="dwNodeID">ノードID</param>
        ///<returns>指定されたノードIDの有無。</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// This editor has no sub window; the call does nothing.
        /// </summary>
        public void ShowSubWindow(System.Windows.Forms.Control ParentControl)
        {
            return ;
        }
        #endregion

        #region 編集系処理
        public void RestoreEditOperation(OperationData operation)
        {
            foreach (EdittingData EditData in operation)
            {
                // Undo and redo replay: GetPasteString picks the before or after text according to
                // IsUndo. The replay is not recorded again as an operation; only ItemChanged is
                // fired.
                m_ItemController.ItemInfo.SetValueString(EditData.Row, EditData.GetPasteString( operation.IsUndo ));
            }
            UpdateForm();
            // After replay, the cell of the last recorded entry is selected, so the caret lands
            // where the final change was made.
            if( 0 < operation.Count )
            {
                FlexGrid.Select( operation[ operation.Count - 1 ].Row , operation[ operation.Count - 1 ].Col );
                FlexGrid.Focus();
            }
            m_EventTransferInstance.FireEvent( m_llElementID, EventType.ItemChanged, (EventParam)0 );
        }
        public bool CanCopy()
        {
            // Copy, cut and paste are offered only while the grid has focus; each action re-checks
            // this before acting.
            return FlexGrid.Focused;
        }
        public void Copy()
        {
            if (!CanCopy())
            {
                return;
            }
            string stCellSelectedText = "";
            #region セルの範囲選択
            // Builds text with cells separated by tabs and each row ended by a carriage return.
            // For example, a selection of rows 1 to 2 and columns 2 to 3 holding a, b, c, d gives
            // "a\tb\rc\td\r".
            CellRange cellRange = FlexGrid.Selection;
            for (int iDataRow = cellRange.r1; iDataRow <= cellRange.r2; iDataRow++)
            {
                for (int iCol = cellRange.c1; iCol <= cellRange.c2; iCol++)
                {
                    stCellSelectedText += m_ItemController.ItemInfo.GetClipString(iDataRow, iCol);
                    if (cellRange.c2 != iCol)
                    {
                        stCellSelectedText += "\t";
                    }
                }
                stCellSelectedText += "\r";
            }
            // Clipboard.SetDataObject throws ExternalException when the clipboard cannot be
            // opened; the copy is then dropped without a message.
            try
            {
                Clipboard.SetDataObject(stCellSelectedText);
            }
            catch (ExternalException)
            {
                return;
            }
            #endregion
        }
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }
        public void Cut()
        {
            if (!CanCut())
            {
                return;
            }
            // After copying, the selected rows go back to their defaults through
            // RestoreDefaultCellRange, which records the change as one undoable operation.
            Copy();
            RestoreDefaultCellRange();
        }
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }
            #region クリップボードより文字列取得
            string stClipString = string.Empty;
            try
            {
                // No text on the clipboard means nothing to paste; clipboard access failures are
                // swallowed the same way as in Copy.
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                stClipString = ClipBoard.GetText();
            }
            catch (ExternalException)
            {
                return;
            }
            #endregion

            #region 貼り付け処理
            // Dropping line feeds leaves CRLF row breaks as single carriage returns, the same row
            // separator Copy writes.
            stClipString = stClipString.Replace("\n", "");

            OperationData operation = new OperationData();
            operation.EditorControl = this;
            List<PasteData> PasteDataList = new List<PasteData>();
            // Points are built as (column, row), so X carries the column and Y the row of the
            // selection corners.
            Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(stClipString, startPoint, endPoint, ref PasteDataList);

            SelectRange_Paste(ref PasteDataList, ref operation);
            // Only when at least one cell actually changed is the grid refreshed and the operation
            // registered for undo.
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
            }
            #endregion
        }
        /// <summary>
        /// For each paste entry the value is written first and then checked. A rejected value is
        /// overwritten with its previous text and sets bFrem, so a single message follows the loop
        /// however many entries failed. The loop stops at the first entry whose row lies outside
        /// the data rows, so later entries are not pasted.
        /// </summary>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            bool bFrem = false;
            foreach (PasteData PasteData in PasteDataList)
            {
                if (!CheckAllowPaste(PasteData))
                {
                    break;
                }
                EdittingData EditData = null;
                EditData = m_ItemController.ItemInfo.SetValueString(PasteData.Row, PasteData.PasteString);
                if (!m_ItemController.CheckPasteString(PasteData.Row, PasteData.PasteString))
                {
                    EditData = m_ItemController.ItemInfo.SetValueString(PasteData.Row, EditData.BeforeString);
                    bFrem = true;
                }
                else
                {
                    PasteValueString(EditData, ref operation);
                }
            }
            if (bFrem)
            {
                string stTitle = StringResource.Instance.GetString(GXW3StringID.SID_CRS_ERROR);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.FID_PASTE_ALLOW_RANGE_ONLY), stTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 現在のカレントセルより貼り付け後の行が存在しているか？
        /// </summary>
        /// <param name="PasteData">貼り付けデータ</param>
        /// <returns>必要な行が足りている場合はtrueを返す。</returns>
        private bool CheckAllowPaste(PasteData PasteData)
        {
            // Valid rows run from Rows.Fixed up to Rows.Count - 1. With eight labels, Rows.Count
            // is 9 and Fixed is 1, so rows 1 to 8 accept data while row 0 or row 9 ends the paste.
            bool AllowBool = true;

            if (PasteData.Row >= FlexGrid.Rows.Count || FlexGrid.Rows.Fixed > PasteData.Row)
            {
                AllowBool = false;
            }
            return AllowBool;
        }
        /// <summary>
        /// 貼り付け処理実行
        /// </summary>
        /// <param name="EditData">編集データ</param>
        /// <param name="operation">操作データ</param>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            // Entries whose value did not change are left out, so a paste of identical text adds
            // nothing to undo.
            if (EditData.IsEditting())
            {
                operation.AddData(EditData);
            }
        }
        #endregion

        #region Also Operation
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            return;
        }
        /// <summary>
        /// 他編集画面の処理後、自エディタに表示設定するための処理。
        /// </summary>
        /// <param name="args">更新情報を持ったイベント構造体</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // Only an iParam1 of 1 triggers a refresh; any other value leaves the grid as it is.
            if (args.iParam1 == 1)
            {
                UpdateForm();
            }
            return;
        }
        #endregion

        #region FlexGridイベント
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed cells return without cancelling; read-only columns, as reported by ItemInfo,
            // have the edit cancelled.
            if (IsFixedCell(e.Col, e.Row))
            {
                return;
            }
            if (!CheckAllowItem(e))
            {
                e.Cancel = true;
                return;
            }
            if (FlexGrid.Editor != null)
            {
                FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu(); // #20180927
            }
            // Restores moving down on Enter, which FlexGrid_ValidateEdit turns off after a
            // rejected entry.
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
        }
        private bool IsFixedCell(int iCol, int iRow)
        {
            return iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed; // 固定列、または固定行のみ
        }
        private bool CheckAllowItem(RowColEventArgs e)
        {
            bool bResult = true;
            if (m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
            {
                bResult = false;
            }
            return bResult;
        }
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Validation is skipped while the control is hidden, so an edit closed by hiding the
            // editor writes nothing.
            if (!this.Visible)
            {
                return;
            }
            if (IsFixedCell(e.Col, e.Row))
            {
                return;
            }
            string stNewString = FlexGrid.Editor.Text;
            // The editor text is written into ItemInfo before the check, and on rejection the
            // previous text is written back. Enter is then set to do nothing so the caret stays on
            // the rejected cell. The row's UserData, the item ID set in BuildForm, selects the
            // check.
            EdittingData EditData = m_ItemController.ItemInfo.SetValueString(e.Row, stNewString);
            if (!m_ItemController.CheckInputString((uint)FlexGrid.Rows[e.Row].UserData, ref stNewString))
            {
                EditData = m_ItemController.ItemInfo.SetValueString(e.Row, EditData.BeforeString);
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }
            // A change that passed the check is registered as its own single-entry operation, one
            // undo step per cell edit.
            if (EditData.IsEditting())
            {
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData(EditData);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
            }
        }
        /// <summary>
        /// Calls must be paired with FlexGrid_EndUpdate. Nested pairs only move the counter, so the
        /// grid repaints once when the outermost pair ends.
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                ++m_iSuspendCount;
            }
        }
        protected void FlexGrid_EndUpdate()
        {
            // A count of 1 or less resets to zero and resumes drawing.
            if (1 < m_iSuspendCount)
            {
                --m_iSuspendCount;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }
        /// <summary>
        /// Skips fixed cells; otherwise refreshes the grid and fires ItemChanged. LeaveEdit runs
        /// the same steps.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed)
            {
                return;
            }
            UpdateForm();
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
        }
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            // The row header of the previously selected top row goes back to a regular font; row
            // 0, the column header, is never changed.
            if (0 < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
            }
            return;
        }
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Out-of-range selections, which the grid can report before it has a valid top row and
            // left column, are ignored, as are changes made during InitializeControl.
            if (!FlexGrid_CheckCallValidity(e) || m_bInitialUpdate)
            {
                return;
            }

            // Pairs with FlexGrid_BeforeSelChange: the header cell of the new top row turns bold
            // italic, marking the current row.
            if (0 < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
            // Guidance is sent only when the selection covers a single row; a multi-row selection
            // keeps the header highlight but no guidance is fired.
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription());
        }
        /// <summary>
        /// FlexGrid_OnSelChange() が表示上での"TopRow,LeftCol"をコールする前に
        /// 呼ばれた際の対応
        /// </summary>
        /// <param name="e">FlexGrid_OnSelChange()のe</param>
        /// <returns>有効な内容でFlexGrid_OnSelChange()が呼ばれた場合はtrueを返す</returns>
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
        /// 列範囲の適切性チェック
        /// </summary>
        /// <returns>適切な範囲ならtrueを返す</returns>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            // LeftCol must be a real column index; a value of -1 or one past the last column
            // fails.
            if (0 <= e.NewRange.LeftCol && e.NewRange.LeftCol < FlexGrid.Cols.Count)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 行範囲の適切性チェック
        /// </summary>
        /// <returns>適切な範囲ならtrueを返す</returns>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            if (0 <= e.NewRange.TopRow && e.NewRange.TopRow < FlexGrid.Rows.Count)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 複数セル選択時における動作抑止
        /// </summary>
        /// <param name="e"></param>
        /// <returns>セル選択状態として有効ならtrueを返す</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // Only rows are compared, so a selection across several columns of one row still
            // counts as a single cell.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }

            return true;
        }
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete restores the selected rows to defaults; FlexGrid_KeyDown marks Delete handled
            // first so the grid itself does not also act on the key.
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }
            // The Apps key opens the context menu at the bottom-left corner of the current cell,
            // converted to screen coordinates, as a right-click would at the mouse.
            if (Keys.Apps == e.KeyCode)
            {
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                rect = FlexGrid.RectangleToScreen(rect);
                Point point = new Point(rect.Left, rect.Bottom);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, point);
            }
        }
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// C1FlexGridの右クリックイベント
        /// </summary>
        /// <param name="sender">送信先(未使用）</param>
        /// <param name="e">イベント(右クリックのみ処理)</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);
                // Right-clicks on the header row or outside any row (hit.Row 0 or -1) open no
                // menu.
                if (0 < hit.Row)
                {
                    Point point = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.ShowContextMenu, point);
                }
            }
            return;
        }
        #endregion

        #region FlexGrid値編集イベント
        private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (IsFixedCell(e.Col, e.Row))
            {
                return;
            }
            List<string> stNewGroupLabelList = new List<string>();
            // The dialog works on a copy of the current labels. On OK, the labels it returns are
            // inserted starting at the clicked row.
            List<string> stGroupLabelList = new List<string>(m_ItemController.ItemInfo.GetValueString());
            if (DialogResult.OK == m_ItemController.ShowWindow(e.Row, stGroupLabelList, ref stNewGroupLabelList))
            {
                AddFileList(e.Row, e.Col, ref stGroupLabelList, stNewGroupLabelList);
            }
        }
        #endregion

        /// <summary>
        /// コントロールにフォーカスが当たったときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {

            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription());
        }

        #region FlexGrid表示制御処理
        /// <summary>
        /// FlexGrid作成処理
        /// </summary>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // Empty context menus on the control and the grid replace any default menu, so the
                // only menu shown is the one requested through the ShowContextMenu event.
                this.ContextMenu = new System.Windows.Forms.ContextMenu(); // GUI固着対応（20140724追加）
                FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu(); // #20180927 残っていた分を対応
                FlexGrid.Rows.Count = 1;
                // One fixed header row and two fixed columns; the label rows added below all sit
                // under the header.
                FlexGrid.Rows.Fixed = 1;
                FlexGrid.Cols.Count = (int)Col.MAX_COL;
                FlexGrid.Cols.Fixed = 2;
                // The header cell of the protect column is merged as its own range, which the
                // Custom merging mode set in InitializeComponent honours.
                CellRange cellRange = FlexGrid.GetCellRange(0, (int)Col.PROTECT, 0, (int)Col.PROTECT);
                cellRange.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                FlexGrid.MergedRanges.Add(cellRange);
                FlexGrid.Cols[(int)Col.NUMBER].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)Col.CONTENTS].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGrid.Cols[(int)Col.NUMBER].Caption = m_stringArray[(int)PartsEditorString.NUMBER];
                FlexGrid.Cols[(int)Col.CONTENTS].Caption = m_stringArray[(int)PartsEditorString.GROUP_LABEL];
                Row row;
                int iRow = 0;
                // One row per label up to GroupLabelMaxNum; iRow is pre-incremented, so label
                // index 0 lands on grid row 1 and shows the number "1". Every row carries the same
                // ItemID as UserData.
                for (uint index = 0; index < m_ItemController.ItemInfo.GroupLabelMaxNum; ++index)
                {
                    row = FlexGrid.AddItem(m_ItemController.ItemInfo.ItemName, ++iRow);
                    row[(int)Col.NUMBER] = (index + 1).ToString();
                    row.UserData = m_ItemController.ItemInfo.ItemID;
                    row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    row.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                    row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                    BuildFlexGridRow(iRow);
                }
                FlexGrid.Cols[(int)Col.NUMBER].AllowEditing = false;
                FlexGrid.Cols[(int)Col.PROTECT].AllowEditing = false;
                FlexGrid.Cols[(int)Col.PROTECT].AllowResizing = false;
                FlexGrid.Cols[(int)Col.NUMBER].Width = 50;
                FlexGrid.Cols[(int)Col.PROTECT].Width = 15;
                FlexGrid.Cols[(int)Col.PROTECT].Visible = false;
                // The protect column is hidden unless the project is in safety mode.
                if (EntityAccessor.IsSafetyProjectMode())
                {
                    FlexGrid.Cols[(int)Col.PROTECT].Visible = true;
                }
                FlexGrid.ExtendLastCol = true;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        /// <summary>
        /// FlexGrid行作成
        /// </summary>
        /// <param name="iRow">行番号</param>
        private void BuildFlexGridRow(int iRow)
        {
            // Each row gets three freshly added styles instead of shared ones. SetCellStyle later
            // changes the style object of a single cell, and a shared style would recolour every
            // row at once.
            CellStyle cellStyle1 = FlexGrid.Styles.Add("");
            cellStyle1.ComboList = "";
            cellStyle1.DataType = typeof(string);
            cellStyle1.TextAlign = TextAlignEnum.CenterCenter;
            cellStyle1.BackColor = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, (int)Col.NUMBER, cellStyle1);
            CellStyle cellStyle2 = FlexGrid.Styles.Add("");
            cellStyle2.ComboList = "";
            cellStyle2.DataType = typeof(string);
            cellStyle2.TextAlign = TextAlignEnum.CenterCenter;
            cellStyle2.BackColor = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, (int)Col.PROTECT, cellStyle2);
            CellStyle cellStyle = FlexGrid.Styles.Add("");
            // A ComboList of "|..." gives the contents cell a button that raises CellButtonClick.
            cellStyle.ComboList = "|...";
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, (int)Col.CONTENTS, cellStyle);
        }

        /// <summary>
        /// FlexGrid内容更新
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                foreach (Row row in FlexGrid.Rows)
                {
                    // Row 0 is the header and holds no label.
                    if (row.Index == 0)
                    {
                        continue;
                    }
                    string stItemDisplayString = "";
                    m_ItemController.ItemInfo.GetValueString(row.Index, ref stItemDisplayString);
                    FlexGrid[row.Index, (int)Col.CONTENTS] = stItemDisplayString;
                    ushort wCellType = CellStyleType.READONLY;
                    // The protect cell is coloured as safety when the label text is judged
                    // safety-program by EntityAccessor; every other row shows it read-only.
                    if (EntityAccessor.IsSafetyProgramMode(stItemDisplayString, true))
                    {
                        wCellType = CellStyleType.SAFETY;
                    }
                    SetCellStyle(row.Index, (int)Col.PROTECT, wCellType);
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        /// <summary>
        /// セルの色設定を行う。
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="wCellType">セルの色パターン</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            CellStyle pStyle = FlexGrid.GetCellStyle(iRow, iCol);
            // Cells without their own style are left alone; types not handled by the switch return
            // before the style is reapplied.
            if (pStyle == null)
            {
                return;
            }
            switch (wCellType)
            {
                case CellStyleType.NORMAL:
                    #region 標準(選択可能)
                    pStyle.ForeColor = ColorDefine.ForeColor_Black;
                    pStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                #endregion
                case CellStyleType.NORMAL_DEF:
                    #region 標準(初期値)
                    pStyle.ForeColor = ColorDefine.ForeColor_Default;
                    pStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
                #endregion
                case CellStyleType.MASK:
                    #region マスク
                    pStyle.ForeColor = ColorDefine.ForeColor_Black;
                    pStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                #endregion
                case CellStyleType.READONLY:
                    #region 標準(参照のみ)
                    pStyle.ForeColor = ColorDefine.ForeColor_Black;
                    pStyle.BackColor = ColorDefine.BackColor_Control;
                    break;
                #endregion
                case CellStyleType.ERROR:
                    #region エラー
                    pStyle.ForeColor = ColorDefine.ForeColor_Error;
                    pStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                #endregion
                case CellStyleType.SAFETY:
                    #region セーフティ
                    pStyle.ForeColor = ColorDefine.ForeColor_Default;
                    pStyle.BackColor = ColorDefine.BackColor_Safety;
                    break;
                    #endregion
                case CellStyleType.UNKNOWN_DEF:
                case CellStyleType.UNKNOWN:
                default:
                    return;
            }
            FlexGrid.SetCellStyle(iRow, iCol, pStyle);
        }
        /// <summary>
        /// アイテムを初期値に戻す
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            // Every selected row is reset in the contents column, whichever columns the selection
            // covers; only rows whose value actually changed join the single undo operation.
            CellRange cellRange = FlexGrid.Selection;
            for (int i = cellRange.r1; i <= cellRange.r2; i++)
            {
                EdittingData EditData = m_ItemController.ItemInfo.RestoreDefaultValue(i, (int)Col.CONTENTS);
                if (EditData.IsEditting())
                {
                    operation.AddData(EditData);
                }
            }
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
            }
        }
        /// <summary>
        /// 選択されたグループラベルを指定行から挿入し、各行に設定する。
        /// </summary>
        /// <param name="iRow">ボタンが押された行を示すパラメータ</param>
        /// <param name="iCol">ボタンが押された列を示すパラメータ</param>
        /// <param name="stGroupLabelList">現在のグループラベル一覧</param>
        /// <param name="stAddGroupLabelList">追加するグループラベル一覧</param>
        private void AddFileList(int iRow, int iCol,
                                          ref List<string> stGroupLabelList,
                                          List<string> stAddGroupLabelList)
        {
            if (stAddGroupLabelList.Count == 0)
            {
                return;
            }
            // Grid row 1 maps to list index 0. Each insert is followed by dropping the last entry,
            // so the list keeps its length. For example, [A,B,C,D] with iRow 2 and [X,Y] becomes
            // [A,X,B,C] and then [A,X,Y,B]. List.Insert throws when the index exceeds the count,
            // so iRow may be at most the list length plus one.
            int iInsertIndex = iRow - 1;
            foreach (string stAddGroupLabel in stAddGroupLabelList)
            {
                stGroupLabelList.Insert(iInsertIndex, stAddGroupLabel);
                ++iInsertIndex;
                stGroupLabelList.RemoveAt(stGroupLabelList.Count - 1);
            }
            OperationData operation = new OperationData();
            operation.EditorControl = this;
            int iIndex = 0;
            // The whole list is written back row by row, so every label shifted down is also
            // recorded when its value changed.
            foreach (string stGroupLabel in stGroupLabelList)
            {

                EdittingData EditData = m_ItemController.ItemInfo.SetValueString(iIndex + 1, stGroupLabel);
                ++iIndex;
                if (EditData.IsEditting())
                {
                    operation.AddData(EditData);
                }
            }
            if (0 < operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.RegistOperationData, operation);
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, (EventParam)0);
            }
            return;
        }

        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose; the base class handles
            // the rest.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // FbFileSelectControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Name = "FbFileSelectControl";
            this.Size = new System.Drawing.Size(584, 445);
            this.ResumeLayout(false);

            FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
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
            this.FlexGrid.EditOptions = (((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck) 
            | (C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)) 
            | C1.Win.C1FlexGrid.EditFlags.DelayedCommit);
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 2;            
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);            
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.AutoResize = true;
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(true);
        }
        #endregion

    }
}
