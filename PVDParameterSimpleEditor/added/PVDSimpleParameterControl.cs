// The PVD parts editor: the grid that the motion (PVD) parameter windows (286's PVDEditorControl
// and 240/241/242) load by reflection from WorkWindowPlugin\PVDParameterCommon and drive through
// IPVDBaseEditorControl. No part holds it; 287's print variant derives from it. Rows are the
// declaration's parameter tree, columns the instances (one project element each), and every cell
// is read from and written to the PVD grid data through PVDParameterDataAccessor, whose row and
// column numbers are the grid's own (row 0 the column titles, column 0 the item names).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor
{
    /// <summary>
    /// The control keeps no cell values of its own: each cell is read through m_cDataAccessor, and
    /// edits are written back through it, so the grid is only a view that is rebuilt or re-read
    /// after each change.
    /// </summary>
    public class PVDSimpleParameterControl : UserControl, IPVDBaseEditorControl
    {
        /// <summary>
        /// The grid has one fixed row that holds the column titles and one fixed column that holds
        /// the item names; the tree outline is drawn in that column.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        /// <summary>
        /// May be null, in which case _fireEvent sends nothing.
        /// </summary>
        protected PVDEventTransfer m_EventTransferInstance;
        protected PVDParameterDataAccessor m_cDataAccessor;
        protected PVDEntityAccessor m_cEntityAccessor;
        /// <summary>
        /// The id that is sent with every event this control fires.
        /// </summary>
        protected ulong m_llElementID;
        protected ulong m_llTopElementPrjID;
        /// <summary>
        /// Equals m_llTopElementPrjID when no folder filter is set; otherwise it is the chosen
        /// folder, and the folder's children supply the column elements.
        /// </summary>
        protected ulong m_ulFilterPrjElementID;
        protected uint m_uiElementType;
        protected string m_szDeclName = "";
        protected ushort m_wGroupID;
        protected bool m_bIsPrint;
        private bool m_bTerminated;
        /// <summary>
        /// How deeply FlexGrid_BeginUpdate calls are nested; only the outermost pair suspends and
        /// resumes the grid's redraw.
        /// </summary>
        private int m_iSuspendCount;
        /// <summary>
        /// The grid data's modify number when the control was set up or when ApplyEditValue last
        /// ran; IsModified compares the current number against it.
        /// </summary>
        private long m_lSavedModifyNo;
        private bool m_bTransform;
        private bool m_bOrderHistory;
        /// <summary>
        /// The rows from the last CreateTreeInfo call; CheckCategoryStatus scans them to find a
        /// category's rows.
        /// </summary>
        private readonly List<ST_PARAMINFO> m_lstTreeInfo = new List<ST_PARAMINFO>();

        /// <summary>
        /// Only the bare grid and its event hooks are set up here; no data is read until
        /// InitializeControl and SwitchingShowGroup have run.
        /// </summary>
        public PVDSimpleParameterControl(PVDEventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            FlexGrid = new C1FlexGridEx();
            FlexGrid.Dock = DockStyle.Fill;
            // The grid starts as one row and one column, both fixed, so it is empty but still has
            // its title row and name column.
            FlexGrid.Rows.Count = 1;
            FlexGrid.Cols.Count = 1;
            FlexGrid.Rows.Fixed = 1;
            FlexGrid.Cols.Fixed = 1;
            // Column 0 is the tree column, so the item names also carry the expand and collapse
            // outline.
            FlexGrid.Tree.Column = 0;
            FlexGrid.StartEdit += FlexGrid_StartEdit;
            FlexGrid.AfterEdit += FlexGrid_AfterEdit;
            FlexGrid.AfterSelChange += FlexGrid_AfterSelChange;
            FlexGrid.MouseUp += FlexGrid_MouseUp;
            Controls.Add(FlexGrid);
        }

        public bool AutoColWidth { get; set; }

        public bool ColTitleEleName { get; set; }

        #region 初期化・終了
        public bool InitializeControl(ulong llElementID, ulong lTopElementPrjID, PVDParameterDataAccessor cParameterDataAccessor, PVDEntityAccessor cEntityAccessor, uint uiElementType)
        {
            // With no data accessor, the method returns false and no state changes.
            if (null == cParameterDataAccessor)
            {
                return false;
            }
            m_llElementID = llElementID;
            m_llTopElementPrjID = lTopElementPrjID;
            // The filter starts at the top element, which means no folder filter.
            m_ulFilterPrjElementID = lTopElementPrjID;
            m_cDataAccessor = cParameterDataAccessor;
            m_cEntityAccessor = cEntityAccessor;
            m_uiElementType = uiElementType;
            m_bTerminated = false;
            // The saved modify number is taken here, so IsModified starts out false.
            m_lSavedModifyNo = _modifyNo();
            return true;
        }

        public void TerminateControl()
        {
            // The grid is cut back to its fixed row and column; only InitializeControl clears this
            // flag again.
            m_bTerminated = true;
            m_lstTreeInfo.Clear();
            FlexGrid.Rows.Count = FlexGrid.Rows.Fixed;
            FlexGrid.Cols.Count = FlexGrid.Cols.Fixed;
        }

        public bool IsTerminateControl()
        {
            return m_bTerminated;
        }
        #endregion

        #region 表示
        /// <summary>Builds the grid for the declaration: its parameter tree as rows and its instances as columns.</summary>
        public void SwitchingShowGroup(string szDeclName, ushort wGroupID, bool bShowBaseEditor = true, bool bTransform = false, bool bOrderHistory = false)
        {
            // These values are kept for later rebuilds: _buildGrid runs again after every column
            // change, and JumpCursorFromOutput reuses the transform and order-history flags.
            m_szDeclName = szDeclName;
            m_wGroupID = wGroupID;
            m_bTransform = bTransform;
            m_bOrderHistory = bOrderHistory;
            _buildGrid();
            // Visibility is set after the build, so the grid is filled even when it is shown
            // hidden.
            Visible = bShowBaseEditor;
        }

        private void _buildGrid()
        {
            m_lstTreeInfo.Clear();
            // Without an accessor, the tree list stays empty, the grid is not touched and no event
            // fires.
            if (null == m_cDataAccessor)
            {
                return;
            }
            // An empty folder name means no folder filter; CreateTreeInfo fills m_lstTreeInfo with
            // grid row numbers.
            m_cDataAccessor.CreateTreeInfo(m_szDeclName, m_wGroupID, m_lstTreeInfo, _filterFolderName(), m_bTransform, m_bOrderHistory);
            List<string> lstColTitle = new List<string>();
            m_cDataAccessor.GetColInfo(lstColTitle);

            FlexGrid_BeginUpdate();
            try
            {
                // The row count is the highest tree row plus one. For example, tree rows 1 to 12
                // give 13 rows. With no tree rows, iLastRow stays 0 and only the fixed row
                // remains.
                int iLastRow = 0;
                foreach (ST_PARAMINFO stInfo in m_lstTreeInfo)
                {
                    iLastRow = Math.Max(iLastRow, stInfo.iRowNo);
                }
                // Cutting the rows back to the fixed row first removes every old data row, so the
                // new rows do not keep the previous group's node levels or data.
                FlexGrid.Rows.Count = FlexGrid.Rows.Fixed;
                FlexGrid.Rows.Count = Math.Max(iLastRow + 1, FlexGrid.Rows.Fixed);
                // Each title adds one data column. For example, three titles give four columns,
                // and the data sits in columns 1 to 3.
                FlexGrid.Cols.Count = FlexGrid.Cols.Fixed + lstColTitle.Count;
                foreach (ST_PARAMINFO stInfo in m_lstTreeInfo)
                {
                    // Rows are indexed directly by iRowNo, so the accessor's row numbers must
                    // match the grid's; a row that no tree entry names stays a plain, non-node
                    // row.
                    Row row = FlexGrid.Rows[stInfo.iRowNo];
                    row.IsNode = true;
                    row.Node.Level = stInfo.TreeLevel;
                    // The category id is stored as UserData; FlexGrid_AfterSelChange reads it back
                    // as a uint.
                    row.UserData = stInfo.dwCategoryID;
                    FlexGrid[stInfo.iRowNo, 0] = stInfo.ItemName;
                }
                _buildColTitles(lstColTitle);
                // Every data cell is read. When there are no data rows or columns the range runs
                // backwards, and _updateGridProc returns without doing anything.
                _updateGridProc(FlexGrid.Rows.Fixed, FlexGrid.Cols.Fixed, FlexGrid.Rows.Count - 1, FlexGrid.Cols.Count - 1);
                if (AutoColWidth)
                {
                    FlexGrid.AutoSizeCols();
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
            // This event fires after redraw resumes and reports whether the grid data holds any
            // instance.
            _fireEvent(EventType.NotifyDataExistance, m_cDataAccessor.HasDataInstance);
        }

        /// <summary>Column titles, and each column's project element (a child of the filter folder of that name).</summary>
        private void _buildColTitles(List<string> lstColTitle)
        {
            // The map is rebuilt from scratch. A column whose title has no child of that name in
            // the filter folder gets no entry, so GetColNo cannot find that column and
            // GetSelectedInstance reports id 0 for it.
            m_cDataAccessor.InstanceElementIDMap.Clear();
            IElement folder = _findElement(m_ulFilterPrjElementID);
            for (int i = 0; i < lstColTitle.Count; i++)
            {
                int iCol = FlexGrid.Cols.Fixed + i;
                FlexGrid[0, iCol] = lstColTitle[i];
                // If the folder is not found, the titles are still written, but the map stays
                // empty.
                IElement element = (null == folder) ? null : folder.FindChild(lstColTitle[i]);
                if (null != element)
                {
                    m_cDataAccessor.InstanceElementIDMap[iCol] = element.ElemId;
                }
            }
        }

        private string _filterFolderName()
        {
            // No filter, or a folder that cannot be found, both give "".
            if (m_ulFilterPrjElementID == m_llTopElementPrjID)
            {
                return "";
            }
            IElement folder = _findElement(m_ulFilterPrjElementID);
            return (null == folder) ? "" : folder.Name;
        }

        private static IElement _findElement(ulong llElementID)
        {
            // Each lookup opens and disposes its own EntityProvider; callers treat a null result
            // as not found.
            using (EntityProvider provider = new EntityProvider())
            {
                return provider.FindElement(llElementID);
            }
        }

        /// <summary>Reads the cells of the range from the grid data: value, display text, and edit/error state.</summary>
        protected bool _updateGridProc(int iTopRow, int iLeftCol, int iBottomRow, int iRightCol)
        {
            // A missing accessor or a backwards range counts as success, and nothing is done.
            if (null == m_cDataAccessor || iBottomRow < iTopRow || iRightCol < iLeftCol)
            {
                return true;
            }
            List<ST_CELL_VALUE> lstValue = new List<ST_CELL_VALUE>();
            // If reading fails, the grid keeps its old contents, because the cells are only
            // cleared after a successful read.
            if (ReturnCode.Succeed != m_cDataAccessor.GetCellValueList(iTopRow, iLeftCol, iBottomRow, iRightCol, lstValue))
            {
                return false;
            }
            // Every data cell in the range is cleared first, so a cell the accessor no longer
            // reports shows empty. Columns start at the first data column even when iLeftCol is 0,
            // which keeps the item names.
            for (int r = iTopRow; r <= iBottomRow && r < FlexGrid.Rows.Count; r++)
            {
                for (int c = Math.Max(iLeftCol, FlexGrid.Cols.Fixed); c <= iRightCol && c < FlexGrid.Cols.Count; c++)
                {
                    FlexGrid[r, c] = null;
                }
            }
            // The raw value is written first and is then overwritten by the display text from the
            // cell info; a cell with no info keeps its raw value.
            foreach (ST_CELL_VALUE stValue in lstValue)
            {
                if (_isDataCell(stValue.iRowNo, stValue.iColNo))
                {
                    FlexGrid[stValue.iRowNo, stValue.iColNo] = stValue.szValue;
                }
            }
            List<ST_CELL_INFO> lstInfo = new List<ST_CELL_INFO>();
            m_cDataAccessor.GetCellInfoList(iTopRow, iLeftCol, iBottomRow, iRightCol, lstInfo);
            foreach (ST_CELL_INFO stInfo in lstInfo)
            {
                if (!_isDataCell(stInfo.iRowNo, stInfo.iColNo))
                {
                    continue;
                }
                // The unit is added after a space. For example, "100" with "mm" gives "100 mm",
                // and an empty unit gives just "100".
                FlexGrid[stInfo.iRowNo, stInfo.iColNo] = string.IsNullOrEmpty(stInfo.szUnitName) ? stInfo.szDispValue : stInfo.szDispValue + " " + stInfo.szUnitName;
                // The error state wins over the editable state: an error cell is red, an editable
                // cell uses the window colour, and every other cell uses the control colour. The
                // three named styles are shared by all cells.
                CellStyle style = FlexGrid.Styles.Add(stInfo.bErrFlg ? "PVDError" : (stInfo.bEditable ? "PVDEdit" : "PVDReadOnly"));
                style.BackColor = stInfo.bErrFlg ? Color.Red : (stInfo.bEditable ? SystemColors.Window : SystemColors.Control);
                FlexGrid.SetCellStyle(stInfo.iRowNo, stInfo.iColNo, style);
            }
            return true;
        }

        /// <summary>
        /// True only inside the data area: below the title row, right of the name column and within
        /// the grid's current size.
        /// </summary>
        private bool _isDataCell(int iRow, int iCol)
        {
            return iRow >= FlexGrid.Rows.Fixed && iRow < FlexGrid.Rows.Count && iCol >= FlexGrid.Cols.Fixed && iCol < FlexGrid.Cols.Count;
        }

        protected void FlexGrid_BeginUpdate()
        {
            // Calls may nest. The grid's BeginUpdate runs only on the first call, when the count
            // goes from 0 to 1.
            if (0 == m_iSuspendCount++)
            {
                FlexGrid.BeginUpdate();
            }
        }

        protected void FlexGrid_EndUpdate()
        {
            // Redraw resumes only when the count falls back to 0, and an EndUpdate with no
            // matching BeginUpdate is ignored.
            if (0 < m_iSuspendCount && 0 == --m_iSuspendCount)
            {
                FlexGrid.EndUpdate();
            }
        }

        public void UpdateWindow(ParamEventArgs args)
        {
            // Re-reads every data cell but keeps the grid's rows and columns as they are.
            _refreshAll();
        }

        private void _refreshAll()
        {
            FlexGrid_BeginUpdate();
            try
            {
                _updateGridProc(FlexGrid.Rows.Fixed, FlexGrid.Cols.Fixed, FlexGrid.Rows.Count - 1, FlexGrid.Cols.Count - 1);
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
            // Listeners are told after the redraw has resumed.
            _fireEvent(EventType.UpdateData);
        }

        public string GetCurrentDeclName()
        {
            return m_szDeclName;
        }

        public void SetPrintFlg(bool bIsPrint)
        {
            m_bIsPrint = bIsPrint;
        }
        #endregion

        #region カーソル
        public void JumpCursorFromOutput(int iRowNo, int iColNo, string szDeclName, ParamEventArgs args)
        {
            // When the output points to another declaration, the grid is rebuilt for it before the
            // cursor moves, using the current group id and options.
            if (szDeclName != m_szDeclName)
            {
                SwitchingShowGroup(szDeclName, m_wGroupID, true, m_bTransform, m_bOrderHistory);
            }
            JumpCursor(iRowNo, iColNo, true);
        }

        public void JumpCursor(int iRowNo, int iColNo, bool bScrollToTopRow = true)
        {
            // A target outside the data cells leaves the cursor where it is.
            if (!_isDataCell(iRowNo, iColNo))
            {
                return;
            }
            // The parents are expanded first, so the target row is not hidden inside a collapsed
            // node.
            _expandParents(iRowNo);
            FlexGrid.Select(iRowNo, iColNo);
            if (bScrollToTopRow)
            {
                FlexGrid.TopRow = iRowNo;
            }
        }

        private void _expandParents(int iRowNo)
        {
            Row row = FlexGrid.Rows[iRowNo];
            // Walks up from the row's parent to the root and expands each node; a row that is not
            // a node expands nothing.
            for (Node parent = row.IsNode ? row.Node.Parent : null; null != parent; parent = parent.Parent)
            {
                parent.Expanded = true;
            }
        }

        public void JumpCursorByElementID(ulong llTreeViewElementID)
        {
            int iColNo = 0;
            if (GetColNo(llTreeViewElementID, ref iColNo))
            {
                // Keeps the current row and moves only to the element's column, without scrolling.
                // If the cursor is on the title row, row 0 becomes the first data row.
                JumpCursor(Math.Max(FlexGrid.Row, FlexGrid.Rows.Fixed), iColNo, false);
            }
        }

        /// <summary>The column of the element: the tree view element is turned into its project element first.</summary>
        public bool GetColNo(ulong llTreeViewElementID, ref int iColNo)
        {
            IElement element = null;
            // The tree view element is turned into its project element; if that gives nothing, the
            // tree view id itself is used.
            PVDCommonFunction.ConvertElement(llTreeViewElementID, false, ref element);
            ulong llPrjID = (null == element) ? llTreeViewElementID : element.ElemId;
            // The first map entry whose element matches either id gives the column; when nothing
            // matches, iColNo is left unchanged and false is returned.
            foreach (KeyValuePair<int, ulong> pair in m_cDataAccessor.InstanceElementIDMap)
            {
                if (pair.Value == llPrjID || pair.Value == llTreeViewElementID)
                {
                    iColNo = pair.Key;
                    return true;
                }
            }
            return false;
        }

        public void SetFocusFlexGrid()
        {
            FlexGrid.Focus();
        }

        public void SelectGridCell(int iStartRow, int iStartCol, int iEndRow, int iEndCol)
        {
            if (_isDataCell(iStartRow, iStartCol) && _isDataCell(iEndRow, iEndCol))
            {
                FlexGrid.Select(iStartRow, iStartCol, iEndRow, iEndCol);
            }
        }

        /// <summary>Selects the rows over the columns of the listed elements.</summary>
        public void SelectGridCell(int iStartItemPos, int iEndItemPos, List<ulong> ElemIDList)
        {
            // The selection spans from the lowest to the highest matching column. For example,
            // elements in columns 4 and 2 select columns 2 to 4, which includes column 3. When no
            // element is found, nothing is selected.
            int iFirst = int.MaxValue, iLast = -1;
            foreach (ulong id in ElemIDList)
            {
                int iCol = 0;
                if (GetColNo(id, ref iCol))
                {
                    iFirst = Math.Min(iFirst, iCol);
                    iLast = Math.Max(iLast, iCol);
                }
            }
            if (0 <= iLast)
            {
                SelectGridCell(iStartItemPos, iFirst, iEndItemPos, iLast);
            }
        }

        /// <summary>Grid data rows and columns are the grid's own; a range given backwards is put in order.</summary>
        public void ConvertMatrixRangeForFlex(ref int iStartPos1, ref int iStartPos2, ref int iEndPos1, ref int iEndPos2)
        {
            // Only swaps the ends and does not clamp them. For example, a start of (5,3) and an
            // end of (2,1) become a start of (2,1) and an end of (5,3).
            if (iEndPos1 < iStartPos1)
            {
                int t = iStartPos1; iStartPos1 = iEndPos1; iEndPos1 = t;
            }
            if (iEndPos2 < iStartPos2)
            {
                int t = iStartPos2; iStartPos2 = iEndPos2; iEndPos2 = t;
            }
        }

        public void GetSelectCellPos(ref int TopRow, ref int LeftCol)
        {
            CellRange range = FlexGrid.Selection;
            // Gives the top-left corner whichever way the selection was dragged.
            TopRow = Math.Min(range.r1, range.r2);
            LeftCol = Math.Min(range.c1, range.c2);
        }

        private void _selectedRange(out int iTop, out int iLeft, out int iBottom, out int iRight)
        {
            CellRange range = FlexGrid.Selection;
            iTop = Math.Min(range.r1, range.r2);
            iBottom = Math.Max(range.r1, range.r2);
            iLeft = Math.Min(range.c1, range.c2);
            iRight = Math.Max(range.c1, range.c2);
        }
        #endregion

        #region 編集
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            bool bEditable = false;
            // Editing is refused when there is no accessor, when the state query fails, or when
            // the cell is not editable.
            if (null == m_cDataAccessor || ReturnCode.Succeed != m_cDataAccessor.GetStateEdit(e.Row, e.Col, ref bEditable) || !bEditable)
            {
                e.Cancel = true;
            }
        }

        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            string szInput = Convert.ToString(FlexGrid[e.Row, e.Col]);
            // The typed text is checked first and stored only if the check passes. After either
            // step fails, an error message is shown.
            ReturnCode ret = m_cDataAccessor.CheckInputStr(e.Row, e.Col, szInput);
            if (ReturnCode.Succeed == ret)
            {
                ret = m_cDataAccessor.SetEditValue(e.Row, e.Col, szInput);
            }
            if (ReturnCode.Succeed != ret)
            {
                PVDCommonFunction.ShowErrorMessage(ret);
            }
            // The cell is re-read from the grid data whether or not the input was accepted, so a
            // rejected input is replaced by the stored value; UpdateData fires in both cases.
            _updateGridProc(e.Row, e.Col, e.Row, e.Col);
            _fireEvent(EventType.UpdateData);
        }

        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            int iRow = FlexGrid.Row;
            // Fires only for a row that carries a uint category id, so the title row and plain
            // rows send nothing.
            if (iRow >= FlexGrid.Rows.Fixed && iRow < FlexGrid.Rows.Count && FlexGrid.Rows[iRow].UserData is uint)
            {
                _fireEvent(EventType.ChgTreeSelection, (uint)FlexGrid.Rows[iRow].UserData);
            }
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // Screen coordinates are sent so that the listener can open its menu at the
                // pointer.
                _fireEvent(EventType.ShowContextMenu, FlexGrid.PointToScreen(e.Location));
            }
        }

        public ReturnCode RestoreDefaultValue()
        {
            // Resets every data cell to its default value; the grid is re-read even if the reset
            // fails, and the accessor's code is returned.
            ReturnCode ret = m_cDataAccessor.DeleteValueOperation(EditOperationType.SetDefault, FlexGrid.Rows.Fixed, FlexGrid.Cols.Fixed, FlexGrid.Rows.Count - 1, FlexGrid.Cols.Count - 1);
            _refreshAll();
            return ret;
        }

        public void RestoreEditOperation(bool bIsUndo)
        {
            // The grid is re-read only when the undo or redo succeeded.
            if (ReturnCode.Succeed == m_cDataAccessor.RestoreEditOperation(bIsUndo))
            {
                _refreshAll();
            }
        }

        /// <summary>True while the grid data changed since the control was set up or the edits were applied.</summary>
        public bool IsModified()
        {
            // For example, a saved number of 7 and a current number of 9 give true; with no
            // accessor, both numbers are 0 and the result is false.
            return _modifyNo() != m_lSavedModifyNo;
        }

        private long _modifyNo()
        {
            long lModifyNo = 0;
            if (null != m_cDataAccessor)
            {
                m_cDataAccessor.GetModifyNo(ref lModifyNo);
            }
            return lModifyNo;
        }

        public bool ApplyEditValue()
        {
            // Any open cell edit is ended first, so its change is counted before the number is
            // saved.
            FlexGrid.FinishEditing();
            m_lSavedModifyNo = _modifyNo();
            return true;
        }

        /// <summary>Status of a category's rows: 1 when one of its cells holds an error, else 0.</summary>
        public ushort CheckCategoryStatus(uint dwCategoryID)
        {
            // Scans only the rows of the category and stops at the first row that holds an error;
            // a category with no rows gives 0.
            foreach (ST_PARAMINFO stInfo in m_lstTreeInfo)
            {
                if (stInfo.dwCategoryID != dwCategoryID)
                {
                    continue;
                }
                List<ST_CELL_INFO> lstInfo = new List<ST_CELL_INFO>();
                m_cDataAccessor.GetCellInfoList(stInfo.iRowNo, FlexGrid.Cols.Fixed, stInfo.iRowNo, FlexGrid.Cols.Count - 1, lstInfo);
                if (lstInfo.Exists(x => x.bErrFlg))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>The group may be left only when none of its cells holds an error.</summary>
        public bool SwitchingCheckParameter(ushort wGroupID)
        {
            // Any open edit is ended first, so the value being typed is also checked; every data
            // cell is then inspected.
            FlexGrid.FinishEditing();
            List<ST_CELL_INFO> lstInfo = new List<ST_CELL_INFO>();
            m_cDataAccessor.GetCellInfoList(FlexGrid.Rows.Fixed, FlexGrid.Cols.Fixed, FlexGrid.Rows.Count - 1, FlexGrid.Cols.Count - 1, lstInfo);
            return !lstInfo.Exists(x => x.bErrFlg);
        }

        public int OnUpdateMenu(MenuType type)
        {
            return 0;
        }

        public ReturnCode Copy()
        {
            return _clipboard(EditOperationType.Copy);
        }

        public ReturnCode Paste()
        {
            return _clipboard(EditOperationType.Paste);
        }

        public ReturnCode Cut()
        {
            return _clipboard(EditOperationType.Cut);
        }

        private ReturnCode _clipboard(EditOperationType type)
        {
            int iTop, iLeft, iBottom, iRight;
            // The corners are put in order. The operation fails when the top-left cell is not a
            // data cell, such as a selection that starts on the title row.
            _selectedRange(out iTop, out iLeft, out iBottom, out iRight);
            if (!_isDataCell(iTop, iLeft))
            {
                return ReturnCode.Fail;
            }
            ReturnCode ret = m_cDataAccessor.ClipBoardOperation(type, iTop, iLeft, iBottom, iRight);
            // Copy leaves the cells unchanged; paste and cut re-read the whole grid, even when
            // they fail.
            if (EditOperationType.Copy != type)
            {
                _refreshAll();
            }
            return ret;
        }
        #endregion

        #region 列
        public bool RenameCol(List<string> NewNameList, List<string> OldNameList)
        {
            bool bRenamed = false;
            for (int c = FlexGrid.Cols.Fixed; c < FlexGrid.Cols.Count; c++)
            {
                // Titles are matched by position in the lists. For example, old names ["A","B"]
                // with new names ["X","Y"] rename the column "B" to "Y". The column element map is
                // not touched.
                int i = OldNameList.IndexOf(Convert.ToString(FlexGrid[0, c]));
                // A title that is found but has no new name at the same index is kept.
                if (0 <= i && i < NewNameList.Count)
                {
                    FlexGrid[0, c] = NewNameList[i];
                    bRenamed = true;
                }
            }
            return bRenamed;
        }

        public bool SortData(List<long> lElementIDList)
        {
            return _rebuildAfter(m_cDataAccessor.SortColData(lElementIDList));
        }

        public bool MoveData(List<long> lPrjElementIDList, long lFolderID)
        {
            return _rebuildAfter(m_cDataAccessor.ChangeColFolder(lPrjElementIDList, lFolderID));
        }

        public bool AfterChangedElementData(List<long> lPrjElementIDList)
        {
            return _rebuildAfter(m_cDataAccessor.ChangeColData(lPrjElementIDList));
        }

        public bool AddorDeleteColData(List<long> lElementIDList, bool bAdd)
        {
            return _rebuildAfter(bAdd ? m_cDataAccessor.UpdateCreateColData(lElementIDList) : m_cDataAccessor.UpdateDeleteColData(lElementIDList));
        }

        public ReturnCode ReBuildCol()
        {
            _buildGrid();
            return ReturnCode.Succeed;
        }

        private bool _rebuildAfter(ReturnCode ret)
        {
            // The grid is rebuilt only after a successful column change; the rebuild also
            // refreshes the element map and fires NotifyDataExistance.
            if (ReturnCode.Succeed != ret)
            {
                return false;
            }
            _buildGrid();
            return true;
        }

        public ReturnCode ApplyFolderFilter(bool bIsSelectAll, ulong ulPrjElementID)
        {
            // Selecting all resets the filter to the top element, which _filterFolderName reports
            // as "".
            m_ulFilterPrjElementID = bIsSelectAll ? m_llTopElementPrjID : ulPrjElementID;
            ReturnCode ret = m_cDataAccessor.UpdateChgViewFolder((long)m_ulFilterPrjElementID);
            if (ReturnCode.Succeed == ret)
            {
                // The new filter is stored even when the accessor fails, but the grid is rebuilt
                // only on success.
                _buildGrid();
            }
            return ret;
        }
        #endregion

        #region 通信
        /// <summary>The declaration's type is its group number in the parameter root.</summary>
        public ReturnCode GetDeclType(string szDeclName, ref int iDeclType)
        {
            List<ST_PARAMETER_GROUP> lstGroup = new List<ST_PARAMETER_GROUP>();
            m_cDataAccessor.CreateRootInfo(ref lstGroup);
            foreach (ST_PARAMETER_GROUP stGroup in lstGroup)
            {
                // The first group with a matching declaration name wins; on Fail, iDeclType is
                // left unchanged.
                if (stGroup.strDeclName == szDeclName)
                {
                    iDeclType = stGroup.wGroupID;
                    return ReturnCode.Succeed;
                }
            }
            return ReturnCode.Fail;
        }

        /// <summary>The selected columns' instances, keyed by column.</summary>
        public void GetSelectedInstance(ref Dictionary<int, SELECTED_INSTANCE> MapInstance)
        {
            int iTop, iLeft, iBottom, iRight;
            _selectedRange(out iTop, out iLeft, out iBottom, out iRight);
            // Adds one entry for each selected data column and overwrites any entry already in the
            // caller's map for that column. A column with no element in the map gets id 0.
            for (int c = Math.Max(iLeft, FlexGrid.Cols.Fixed); c <= iRight && c < FlexGrid.Cols.Count; c++)
            {
                SELECTED_INSTANCE stInstance = new SELECTED_INSTANCE();
                stInstance.szInstanceName = Convert.ToString(FlexGrid[0, c]);
                ulong llElementID;
                m_cDataAccessor.InstanceElementIDMap.TryGetValue(c, out llElementID);
                stInstance.nTreeViewID = llElementID;
                MapInstance[c] = stInstance;
            }
        }

        /// <summary>Hands the selected rows' parameter labels to the device controller.</summary>
        public ReturnCode GetSelectedParameter(bool bWrite, PVDCommDeviceController cDeviceCtrl, ref bool bShowedMessage)
        {
            int iTop, iLeft, iBottom, iRight;
            _selectedRange(out iTop, out iLeft, out iBottom, out iRight);
            Dictionary<int, LABEL_INFO> mapLabel = new Dictionary<int, LABEL_INFO>();
            // Labels are taken for the selected rows from the first data row down; the selected
            // columns play no part.
            ReturnCode ret = m_cDataAccessor.GetLabelInfoList(Math.Max(iTop, FlexGrid.Rows.Fixed), iBottom, ref mapLabel, true, false, true);
            if (ReturnCode.Succeed != ret)
            {
                return ret;
            }
            if (0 == mapLabel.Count)
            {
                // An empty result means there is nothing to send, and this is reported as a
                // separate code.
                return ReturnCode.CommNoEditableData;
            }
            foreach (KeyValuePair<int, LABEL_INFO> pair in mapLabel)
            {
                // Each label is passed on under its row number.
                cDeviceCtrl.AddPVDLabelDefine(pair.Key, pair.Value);
            }
            return ReturnCode.Succeed;
        }

        /// <summary>The read values are in the grid data: the grid is read again.</summary>
        public ReturnCode UpdateGridByReadParameter(PVDCommDeviceController cDeviceCtrl)
        {
            _refreshAll();
            return ReturnCode.Succeed;
        }
        #endregion

        #region 印刷
        public virtual PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The base class returns the grid's own print document, or null; derived classes may
            // override this.
            return bGetBasePrintDocument ? FlexGrid.PrintParameters.PrintDocument : null;
        }

        public virtual void SetDataPartColsWidth(int iFixColWidth, int iDataPartsWidth)
        {
        }

        public virtual void HideFlexGridNoPrintCols(string szProjectType)
        {
        }

        public virtual void UpdateGridforPrint()
        {
            // Re-reads every cell, so the printout shows the current grid data.
            _refreshAll();
        }
        #endregion

        private void _fireEvent(EventType type, params object[] args)
        {
            if (null != m_EventTransferInstance)
            {
                // Every event carries m_llElementID along with its type and arguments.
                m_EventTransferInstance.FireEvent(m_llElementID, type, args);
            }
        }
    }
}
