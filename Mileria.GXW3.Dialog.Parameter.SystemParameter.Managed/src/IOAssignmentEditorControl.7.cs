/*
 * Handles editing and deleting on the I/O assignment parameter grid. It sizes the combo-box
 * drop-down for the column being edited, maps the cursor onto the top-left cell of any merged
 * block, and sends right-click or menu-key presses on as a context-menu event. It also clears
 * selected cells for the base, slot/I/O and empty-slot-count views. Every delete writes its cells
 * through SetDataParameterGrid into one OperationData, updates the matching backing table
 * (m_BaseData, m_SlotData or m_EmptySlotNum), and then passes that record to SetUndoInfoData. The
 * slot delete runs in a fixed order: CheckDeleteForIOSetting, then DeleteGridDataForIOSettingSub,
 * then CleanupEmptyUserData, and finally the redundant-group delete when the check returns AllOK.
 */
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : Mileria.GXW3.WorkWindow.Parameter.Common.EditorControl
    {
        /// <summary>
        /// Runs when the grid prepares a cell editor. It picks the column definition list for the
        /// group on display, reads the input format of the definition at the current column, and
        /// changes the editor only for combo-box columns. For those, the drop-down height is set
        /// from the definition's item count.
        /// </summary>
        private void ParameterGrid_SetupInputEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            System.Collections.Generic.List<IOAssignmentItemData> ParamDefineDataList = new System.Collections.Generic.List<IOAssignmentItemData>();

            System.Collections.Generic.List<ST_COMBOBOX> ComboBox = new System.Collections.Generic.List<ST_COMBOBOX>();
            // Format_Edit is the starting value, so a cursor on a fixed header row or column
            // leaves it unchanged and the method returns before touching the editor.
            InputFormat enType = InputFormat.Format_Edit;
            int iRow = 0;
            int iCol = 0;

            // iCol is later used as an index into the definition list, so it must be the left
            // column of a merged block rather than the clicked cell, which GetSelectPosition
            // supplies.
            GetSelectPosition(ref iRow, ref iCol);
            ExpandParentItem(iRow);

            // Fixed rows and columns are headers and have no column definition, so the lookup runs
            // only for data cells.
            if ((iCol >= ParameterGrid.Cols.Fixed) && (iRow >= ParameterGrid.Rows.Fixed))
            {
                // m_wDispGroupID is stored as a plain number and cast to IOGroupID here. Each view
                // has its own definition list, because the columns differ between the base, slot,
                // empty-slot-count and redundant-group grids.
                switch ((IOGroupID)m_wDispGroupID)
                {
                    case IOGroupID.Group_Base:
                        m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out ParamDefineDataList);
                        break;
                    case IOGroupID.Group_Slot:
                        m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out ParamDefineDataList);
                        break;
                    case IOGroupID.Group_EmptySlotNum:
                        m_ParamDefineData_Column.TryGetValue(EditorType.Type_EmptyNumSetting, out ParamDefineDataList);
                        break;
                    case IOGroupID.Group_RedundantGroup:
                        m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out ParamDefineDataList);
                        break;
                    default:
                        break;
                }
                // A group without an entry in the column table leaves the list null, and this
                // indexing would then throw.
                enType = ParamDefineDataList[iCol].GetInputFormat();
            }
            // Edit-box and other formats keep the editor the grid created, so nothing more is
            // needed for them.
            if (InputFormat.Format_ComboBox != enType)
            {
                return;
            }

            // This is a hard cast of the grid's active editor. A null editor stays null and is
            // skipped by the test below, while an editor of another control type would make the
            // cast throw.
            System.Windows.Forms.ComboBox ctlComboBox = (System.Windows.Forms.ComboBox)this.ParameterGrid.Editor;
            if (null != ctlComboBox)
            {
                // GetComboBox fills the list with the column's choices, and only the number of
                // choices is used here.
                ParamDefineDataList[iCol].GetComboBox(ref ComboBox);
                // Sizing the drop-down to the item count shows every choice without a scroll bar.
                ctlComboBox.MaxDropDownItems = ComboBox.Count;
            }
        }
        /// <summary>
        /// Mirrors ParameterGrid_SetupInputEditor step for step and differs only in how the
        /// definition list is chosen. A change to one of these two handlers usually needs the same
        /// change in the other.
        /// </summary>
        private void ParameterGrid_SetupInputEditor_Fxv(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            System.Collections.Generic.List<IOAssignmentItemData> ParamDefineDataList = new System.Collections.Generic.List<IOAssignmentItemData>();

            System.Collections.Generic.List<ST_COMBOBOX> ComboBox = new System.Collections.Generic.List<ST_COMBOBOX>();
            InputFormat enType = InputFormat.Format_Edit;
            int iRow = 0;
            int iCol = 0;

            // Same remapping as in the main handler, so a merged block in the Fxv grid also
            // resolves to its left column.
            GetSelectPosition(ref iRow, ref iCol);
            ExpandParentItem(iRow);

            if ((iCol >= ParameterGrid.Cols.Fixed) && (iRow >= ParameterGrid.Rows.Fixed))
            {
                // This variant always uses the slot setting columns, whatever group is shown.
                m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out ParamDefineDataList);
                // iCol indexes the slot definition list directly, so the columns of the Fxv grid
                // must line up one to one with the entries of that list.
                enType = ParamDefineDataList[iCol].GetInputFormat();
            }
            if (InputFormat.Format_ComboBox != enType)
            {
                return;
            }

            // As in the main handler, a null editor skips the sizing step.
            System.Windows.Forms.ComboBox ctlComboBox = (System.Windows.Forms.ComboBox)this.ParameterGrid.Editor;
            if (null != ctlComboBox)
            {
                ParamDefineDataList[iCol].GetComboBox(ref ComboBox);
                ctlComboBox.MaxDropDownItems = ComboBox.Count;
            }
        }

        /// <summary>
        /// Starts from the grid's cursor cell (Row, Col) and, when that cell lies inside a merged
        /// range, returns the range's top-left cell instead. For example, a cursor at row 5, column
        /// 3 inside a range covering rows 4 to 6 and columns 2 to 3 returns row 4, column 2. A cell
        /// outside every range is returned unchanged.
        /// </summary>
        public void GetSelectPosition(ref int iRow, ref int iCol)
        {
            iRow = ParameterGrid.Row;
            iCol = ParameterGrid.Col;

            // A cell inside a merged range is reported by the range's top-left cell, so all
            // callers address the same cell for any part of a merged block.
            for (int iIndex = 0; iIndex < ParameterGrid.MergedRanges.Count; iIndex++)
            {
                // Both the row and column bounds are inclusive on each end.
                if ((iRow >= ParameterGrid.MergedRanges[iIndex].TopRow) &&
                   (iRow <= ParameterGrid.MergedRanges[iIndex].BottomRow))
                {
                    if ((iCol >= ParameterGrid.MergedRanges[iIndex].LeftCol) &&
                       (iCol <= ParameterGrid.MergedRanges[iIndex].RightCol))
                    {
                        iRow = ParameterGrid.MergedRanges[iIndex].TopRow;
                        iCol = ParameterGrid.MergedRanges[iIndex].LeftCol;
                        // The search stops at the first range in list order that contains the
                        // cell.
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Sends the same sender and arguments on to AfterEditParameterGrid, so leaving the editor
        /// is processed by the same code as a finished edit.
        /// </summary>
        private void ParameterGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            this.AfterEditParameterGrid(sender, e);
        }

        /// <summary>
        /// ParameterGrid マウスアップイベントハンドラ
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void ParameterGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button raises the context menu. Other buttons pass through without
            // any action here.
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                // The event receiver needs screen coordinates to place the context menu.
                System.Drawing.Point cPoint = this.ParameterGrid.PointToScreen(new System.Drawing.Point(e.X, e.Y));

                // The event carries m_llDataElementID and the event type, with the screen point as
                // its payload.
                this.m_EventTransferInstance.FireEvent
                    (this.m_llDataElementID,
                    Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ShowContextMenu,
                    cPoint);
            }
        }

        /// <summary>
        /// ParameterGrid キーアップイベントハンドラ
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void ParameterGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Handles the Delete and Apps keys once the key is released, and only while the cursor
            // is on a data cell.
            int iRow = 0;
            int iCol = 0;
            // Remapping first means the fixed-area test below checks the top-left cell of a merged
            // block, not the cell that was clicked inside it.
            GetSelectPosition(ref iRow, ref iCol);

            if ((iCol >= ParameterGrid.Cols.Fixed) && (iRow >= ParameterGrid.Rows.Fixed))
            {
                // Delete is compared against the whole KeyData, so Delete pressed with Shift, Ctrl
                // or Alt does not match. The Apps branch compares only KeyCode, so it still fires
                // while a modifier is held.
                if (System.Windows.Forms.Keys.Delete == e.KeyData)
                {
                    //Delキー
                    this.DeleteGridData();
                    // The error mode column is redrawn after a delete so it reflects the cleared
                    // cells.
                    ReDisplayErrorModeCol();
                    return;
                }
                else if (System.Windows.Forms.Keys.Apps == e.KeyCode)
                {
                    //右クリックメニュー表示位置をセルの左下にする
                    System.Drawing.Rectangle cRect1 = this.ParameterGrid.GetCellRect(this.ParameterGrid.Selection.r1, this.ParameterGrid.Selection.c1);
                    // The menu is placed from the first cell of the grid selection (Selection.r1,
                    // Selection.c1), not from the remapped cursor. GetCellRect returns client
                    // coordinates, and RectangleToScreen converts them to screen coordinates.
                    System.Drawing.Rectangle cRect2 = this.ParameterGrid.RectangleToScreen(cRect1);
                    System.Drawing.Point cPoint = new System.Drawing.Point(cRect2.Left, cRect2.Bottom);

                    this.m_EventTransferInstance.FireEvent
                        (this.m_llDataElementID,
                        Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ShowContextMenu,
                        cPoint);
                }
            }

        }
        /// <summary>
        /// ParameterGrid キーアップイベントハンドラ（Fxv用）
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void ParameterGrid_KeyUp_Fxv(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Unlike ParameterGrid_KeyUp there is no Delete branch here, so in the Fxv grid the
            // Delete key clears nothing through this handler.
            int iRow = 0;
            int iCol = 0;
            GetSelectPosition(ref iRow, ref iCol);

            // The same data-cell test as the main handler, so the Apps key on a header row or
            // column shows no menu.
            if ((iCol >= ParameterGrid.Cols.Fixed) && (iRow >= ParameterGrid.Rows.Fixed))
            {
                //右クリックメニュー表示位置をセルの左下にする
                if (System.Windows.Forms.Keys.Apps == e.KeyCode)
                {
                    System.Drawing.Rectangle cRect1 = this.ParameterGrid.GetCellRect(this.ParameterGrid.Selection.r1, this.ParameterGrid.Selection.c1);
                    System.Drawing.Rectangle cRect2 = this.ParameterGrid.RectangleToScreen(cRect1);
                    System.Drawing.Point cPoint = new System.Drawing.Point(cRect2.Left, cRect2.Bottom);

                    this.m_EventTransferInstance.FireEvent
                        (this.m_llDataElementID,
                        Mileria.GXW3.WorkWindow.Parameter.Common.EventType.ShowContextMenu,
                        cPoint);
                }
            }
        }

        /// <summary>
        /// ParameterGrid キーダウンイベントハンドラ
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void ParameterGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int iRow = 0;
            int iCol = 0;
            GetSelectPosition(ref iRow, ref iCol);
        }

        /// <summary>
        /// Grid選択範囲の取得
        /// </summary>
        private void GetGridSelectRange(ref int iRowStart, ref int iRowEnd, ref int iColStart, ref int iColEnd)
        {
            // Takes the raw selection from GetSelectRange and passes the rows and the end column
            // through unchanged. Only the start column can be replaced by the full-row marker.
            bool bFlg = false;
            int iStartCol = 0;
            int iCompleteColIndex = 0;

            bFlg = true;

            // Each value starts at -1 so the four outputs have a defined value before
            // GetSelectRange fills them.
            int iRowStartSel = -1;
            int iRowEndSel = -1;
            int iColStartSel = -1;
            int iColEndSel = -1;

            GetSelectRange(ref iRowStartSel, ref iRowEndSel, ref iColStartSel, ref iColEndSel);

            iRowStart = iRowStartSel;
            // The base, slot and redundant-group views start the full-row test at column 1 and
            // report a full row as column 0. Any other group, including the empty-slot-count view,
            // keeps both values at 0, so there the test also requires column 0 to be selected.
            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    iStartCol = 1;
                    iCompleteColIndex = 0;
                    break;
                case IOGroupID.Group_Slot:
                    iStartCol = 1;
                    iCompleteColIndex = 0;
                    break;
                case IOGroupID.Group_RedundantGroup:
                    iStartCol = 1;
                    iCompleteColIndex = 0;
                    break;
                default:
                    break;
            }
            // Only the last row's check decides iColStart; if any column from iStartCol onward in
            // that row is unselected, the selection's own start column is kept.
            for (int iRowIndex = iRowStart; iRowIndex <= iRowEndSel; iRowIndex++)
            {
                bFlg = true;
                // Worked case: a 6-column grid with a selection over rows 3 and 4. If row 4 has
                // columns 1 to 5 all selected, iColStart becomes 0. If row 4 has only columns 2
                // and 3 selected, iColStart becomes the selection's own start column, whatever row
                // 3 looked like.
                for (int iColIndex = iStartCol; iColIndex < this.ParameterGrid.Cols.Count; iColIndex++)
                {
                    if (false == this.ParameterGrid.IsCellSelected(iRowIndex, iColIndex))
                    {
                        bFlg = false;
                        break;
                    }
                }

                if (true == bFlg)
                {
                    // A fully selected row is reported as starting at column 0, which the delete
                    // routines read as a whole-row delete.
                    iColStart = iCompleteColIndex;
                }
                else
                {
                    iColStart = iColStartSel;
                }

            }

            // The end row and end column always come straight from the raw selection, even when
            // iColStart was replaced by the full-row marker.
            iRowEnd = iRowEndSel;
            iColEnd = iColEndSel;
        }

        /// <summary>
        /// グリッドデータを削除
        /// </summary>
        private void DeleteGridDataForBaseSetting(int iRowStart, int iRowEnd, int iColStart, int iColEnd)
        {
            // szMessage stays empty for the whole method and is the value written into every
            // cleared cell.
            string szMessage = "";
            int iRowIdx = 0;
            int iColIdx = 0;
            bool bIsEmpty = false;
            // The record is tagged with this control and the active group's ID before any cell
            // change is added to it.
            Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;

            // Grid rows map to base table entries at row - 1. For example, deleting whole rows 3
            // and 4 calls RemoveData(2) and then RemoveData(3).
            for (iRowIdx = iRowStart; iRowIdx <= iRowEnd; iRowIdx++)
            {
                // Column 0 in the start position means whole rows are selected; every data column
                // is cleared and the base entry removed.
                if (0 == iColStart)
                {
                    // Column 0 is never cleared. Only the data columns from 1 to the last column
                    // are blanked.
                    for (iColIdx = 1; iColIdx < this.ParameterGrid.Cols.Count; iColIdx++)
                    {
                        this.SetDataParameterGrid(iRowIdx, iColIdx, szMessage, ref operationData);
                    }
                    // テーブル操作 > 行番号-1
                    this.m_BaseData.RemoveData(iRowIdx - 1);
                }
                else
                {
                    // A partial delete clears only the selected columns, but the emptiness test
                    // below scans every data column of the row.
                    for (iColIdx = iColStart; iColIdx <= iColEnd; iColIdx++)
                    {
                        this.SetDataParameterGrid(iRowIdx, iColIdx, szMessage, ref operationData);
                    }

                    // After a partial clear the row is removed from the base table only if all its
                    // data columns are now blank.
                    bIsEmpty = true;
                    for (iColIdx = 1; iColIdx < this.ParameterGrid.Cols.Count; iColIdx++)
                    {
                        // A null cell or a cell whose text is empty both count as blank. A single
                        // non-blank cell keeps the row's base entry.
                        if ((null != this.ParameterGrid.GetData(iRowIdx, iColIdx))
                            && ("" != this.ParameterGrid.GetData(iRowIdx, iColIdx).ToString()))
                        {
                            bIsEmpty = false;
                            break;
                        }
                    }

                    if (bIsEmpty)
                    {
                        // テーブル操作 > 行番号-1
                        this.m_BaseData.RemoveData(iRowIdx - 1);
                    }
                }
            }

            // All cell changes in this call are gathered in one operation record, so a single undo
            // restores the whole delete.
            SetUndoInfoData(operationData);

            // The caution label stays visible while any base differs from the default slot layout.
            if (false == IsAllDefaultSlotBase())
            {
                // The label's state is recomputed after every base delete, so it can be switched
                // both on and off.
                m_labelBaseCaution.Visible = true;
            }
            else
            {
                m_labelBaseCaution.Visible = false;
            }
        }

        /// <summary>
        /// グリッドデータを削除
        /// </summary>
        private bool DeleteGridDataForIOSetting(int iRowStart, int iRowEnd, int iColStart, int iColEnd, bool bDefault)
        {
            // The check runs before any cell changes. An NG result means nothing in the grid or
            // the tables has been modified.
            IOAssignmentEditorControl.CheckEditResult enResult = CheckDeleteForIOSetting(iRowStart, iRowEnd, iColStart, iColEnd);

            if (IOAssignmentEditorControl.CheckEditResult.NG == enResult)
            {
                //例外処理の場合のみここに入る
                return false;
            }
            // The result of the sub-delete is what the method returns, so false also means at
            // least one fixed CPU row was kept.
            bool bRet = DeleteGridDataForIOSettingSub(iRowStart, iRowEnd, iColStart, iColEnd, bDefault);

            // Runs after the sub-delete so that user data for rows left empty by it is removed
            // too.
            CleanupEmptyUserData(iRowStart, iRowEnd);

            //スロット削除によりCPUバイパスが解除された場合の処理
            if (IOAssignmentEditorControl.CheckEditResult.AllOK == enResult)
            {
                DeleteGridDataForRedundantGroupSetting();
            }

            return bRet;
        }

        private bool DeleteGridDataForIOSettingSub(int iRowStart, int iRowEnd, int iColStart, int iColEnd, bool bDefault)
        {
            // szEmpty is the blank written into cleared cells. szMessage and szMessage2 are
            // scratch text that holds column 0, column 1 or column 4 at different steps, and each
            // branch refills them before comparing.
            string szEmpty = "";
            string szMessage = "";
            string szMessage2 = "";
            int iRowIdx = 0;
            int iColIdx = 0;
            bool bIsEmpty = false;
            Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;
            // True blocks the deletion of CPU slot rows and shows FIX_CPU_ERROR instead. Note the
            // negation below: true means the queried multi-CPU setting differs from its default.
            bool bIsDefault = false;

            // 固定スロット入力の場合は、空欄削除と同じ
            if ((2 != SystemParameterForm.m_iPattern) && (1 != SystemParameterForm.m_iPattern))
            {
                // This test applies only when m_iPattern is neither 1 nor 2. For those two
                // patterns the CPU rows can always be deleted.
                bIsDefault = !m_lpMultiCpuEditor.IsDefaultValue(11109u);
            }
            else
            {
                bIsDefault = false;
            }
            // Set once the fixed-CPU warning has been shown. It suppresses further warnings in the
            // same call and makes the method return false.
            bool bMessage = false;
            Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO cstSlotInfo = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO();
            // Only dwOccupationSlotNum of the filled structure is used, to find where the built-in
            // CPU rows end.
            GetCPUSlotInfo(ref cstSlotInfo);

            // The first data row is 2, so with one occupied slot the CPU block ends at row 2; with
            // three occupied slots it ends at row 4. Rows past this value are treated as added CPU
            // or I/O slots.
            int iCpuOccupationNum = 2 + (int)cstSlotInfo.dwOccupationSlotNum - 1;

            // Rows 0 to 2 are never cleared by this loop. Row 2 is only rewritten through the
            // bDefault reset in the partial-delete branch. The loop index may also be moved
            // forward inside the body to skip the rows of a multi-slot CPU.
            for (iRowIdx = iRowStart; iRowIdx <= iRowEnd; iRowIdx++)
            {
                // データ行の場合は削除実行する。
                if (3 <= iRowIdx)
                {
                    szMessage = "";
                    // Column 0 holds the slot number text. It is read before either branch so that
                    // both paths start from it.
                    if (null != this.ParameterGrid[iRowIdx, 0])
                    {
                        szMessage = this.ParameterGrid[iRowIdx, 0].ToString();
                    }

                    // ノード行以外
                    if (!this.ParameterGrid.Rows[iRowIdx].IsNode)
                    {
                        // Column 0 as the start column marks a whole-row delete. Whole rows are
                        // cleared only beyond the built-in CPU block (rows after
                        // iCpuOccupationNum), while the partial path below can also reach rows
                        // inside it.
                        if (0 == iColStart)
                        {
                            // 増設CPUスロット
                            if (iCpuOccupationNum < iRowIdx)
                            {
                                // When column 1 is null, szMessage keeps the column 0 text read
                                // above, and that text is what IsOwnCpuName tests.
                                if (this.ParameterGrid[iRowIdx, 1] != null)
                                {
                                    szMessage = this.ParameterGrid[iRowIdx, 1].ToString();
                                }
                                // 種別がCPU
                                if (SystemParameterStatic.IsOwnCpuName(szMessage))
                                {
                                    // 「使用スロット数」を最後の行まで移動する
                                    uint uiSlotNum = GetOccupationSlotNum(szMessage);
                                    // Jumps past the remaining rows occupied by this CPU; with an
                                    // occupation of 2 the index moves ahead by 1 and the loop
                                    // increment skips the second row, so a multi-slot CPU is never
                                    // cleared here.
                                    iRowIdx = iRowIdx + ((int)uiSlotNum - 1);
                                }
                                else
                                {
                                    // スロットNoも削除
                                    string szSlotNo = "";
                                    // The slot number (column 0) and the type (column 1) are read
                                    // fresh, so the checks below use the row's current values.
                                    if (null != this.ParameterGrid.GetData(iRowIdx, 0))
                                    {
                                        szSlotNo = this.ParameterGrid.GetData(iRowIdx, 0).ToString();
                                    }
                                    szMessage2 = "";
                                    if (null != this.ParameterGrid.GetData(iRowIdx, 1))
                                    {
                                        szMessage2 = this.ParameterGrid.GetData(iRowIdx, 1).ToString();
                                    }
                                    // Rows whose slot number is CPU_SLOT are CPU rows. A type
                                    // without the DYNAMIC_SLOT text is treated as a fixed CPU, and
                                    // a type with it as a dynamic one.
                                    if (SystemParameterStatic.CPU_SLOT == szSlotNo)
                                    {
                                        if (0 > szMessage2.IndexOf(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DYNAMIC_SLOT)))
                                        {
                                            // Once the fixed-CPU warning has been shown, further
                                            // fixed CPU rows in the same selection are skipped
                                            // silently, so the message appears at most once per
                                            // delete.
                                            if ((true == bMessage) || (true == bIsDefault))
                                            {
                                                // The inner test is reached only when bIsDefault is
                                                // true or a warning was already shown. Either way
                                                // the row is skipped; only the first time shows the
                                                // message.
                                                if (true == bMessage)
                                                {
                                                    continue;
                                                }
                                                System.Windows.Forms.MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FIX_CPU_ERROR), SystemParameterStatic.GXW3_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                bMessage = true;
                                                continue;
                                            }
                                            else
                                            {
                                                // While the up/down buttons are being used, CPU slot
                                                // rows are left untouched so the CPU count is not
                                                // changed from underneath that operation.
                                                if (true == m_bUpDownPushed)
                                                {
                                                    continue;
                                                }
                                                uint uiCpuSlotNo = 0;
                                                if (this.ParameterGrid[iRowIdx, 4] != null)
                                                {
                                                    szSlotNo = this.ParameterGrid[iRowIdx, 4].ToString();
                                                    if (!string.IsNullOrEmpty(szSlotNo))
                                                    {
                                                        // The start column holds a hexadecimal number; if it
                                                        // is empty or fails to parse, 0 is passed to
                                                        // RemoveCpuInfo.
                                                        uint.TryParse(szSlotNo, System.Globalization.NumberStyles.HexNumber, null, out uiCpuSlotNo);
                                                    }
                                                }
                                                // RemoveCpuInfo runs while column 4 still holds the
                                                // start value, because the row is blanked only after
                                                // this branch.
                                                this.RemoveCpuInfo(uiCpuSlotNo);
                                            }
                                        }
                                        else
                                        {
                                            // Dynamic CPU rows follow the same warning and up/down
                                            // rules as fixed ones but have no CPU information
                                            // removed. They continue to the blanking step below.
                                            if ((true == bMessage) || (true == bIsDefault))
                                            {
                                                if (true == bMessage)
                                                {
                                                    continue;
                                                }
                                                System.Windows.Forms.MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FIX_CPU_ERROR), SystemParameterStatic.GXW3_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                bMessage = true;
                                                continue;
                                            }
                                            else
                                            {
                                                if (true == m_bUpDownPushed)
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                    }

                                    // Read before the row is blanked below, because the empty-slot
                                    // branch needs the original start value to find the table
                                    // entry.
                                    string szCellText = ParameterGrid.GetCellText(iRowIdx, 4);

                                    // 行データを削除
                                    for (iColIdx = 1; iColIdx < this.ParameterGrid.Cols.Count; iColIdx++)
                                    {
                                        // Every cleared cell goes through SetDataParameterGrid, so
                                        // each change is added to operationData for undo.
                                        this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                    }

                                    // Column 0 was not part of the blanked range, so it still
                                    // holds the slot number and decides which table update
                                    // follows.
                                    if (null != this.ParameterGrid.GetData(iRowIdx, 0))
                                    {
                                        szMessage = this.ParameterGrid.GetData(iRowIdx, 0).ToString();
                                    }
                                    // For a fixed CPU, the multi-CPU count drops by one, the slot
                                    // table entry is removed, column 0 is rewritten with
                                    // GetSlotNoText(iRowIdx), and MaskUpDownButton is called.
                                    if (SystemParameterStatic.CPU_SLOT == szMessage)
                                    {
                                        if (0 > szMessage2.IndexOf(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DYNAMIC_SLOT)))
                                        {
                                            // CPU固定の場合、台数を減らす
                                            this.m_uiMultiCpuNum--;
                                            // テーブル操作 スロット情報
                                            this.m_SlotData.RemoveData(SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(iRowIdx)), SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue(iRowIdx)) + 1);
                                            this.SetDataParameterGrid(iRowIdx, 0, GetSlotNoText(iRowIdx), ref operationData);

                                            MaskUpDownButton();
                                        }
                                        else
                                        {
                                            // A dynamic CPU row only has column 0 rewritten, and
                                            // that step is skipped while an up/down operation is
                                            // in progress. No slot table entry is removed in this
                                            // branch.
                                            if (false == m_bUpDownPushed)
                                            {
                                                this.SetDataParameterGrid(iRowIdx, 0, GetSlotNoText(iRowIdx), ref operationData);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // テーブル操作 スロット情報
                                        if (string.IsNullOrEmpty(szMessage))
                                        {
                                            // 空きスロット情報の場合
                                            if (null != szCellText && 0 < szCellText.Length)
                                            {
                                                // Rows without a slot number are empty-slot entries
                                                // and are looked up in the slot table by their
                                                // hexadecimal start value; a non-hex value here
                                                // would throw.
                                                this.m_SlotData.RemoveDataFromXyNo(uint.Parse(szCellText, System.Globalization.NumberStyles.HexNumber));
                                            }
                                        }
                                        else
                                        {
                                            // Slot numbers shown in the grid are zero-based, while
                                            // the slot table is addressed with slot + 1.
                                            this.m_SlotData.RemoveData(SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(iRowIdx)), SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue(iRowIdx)) + 1);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Partial delete. Only the selected columns are considered, and each
                            // column has its own rule below.
                            if (true == bDefault)
                            {
                                // With bDefault the built-in CPU row (row 2) is reset to the open
                                // CPU name plus the built-in suffix before the selected cells are
                                // cleared.
                                szMessage = m_szOpenCpuName + Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.BUILT_IN_CPU_NAME);
                                this.SetDataParameterGrid(2, 1, szMessage, ref operationData);
                            }
                            for (iColIdx = iColStart; iColIdx <= iColEnd; iColIdx++)
                            {
                                // Columns 2, 3 and 5 are cleared only when the type column is
                                // empty, so cells that belong to a module still assigned to the
                                // row keep their value.
                                if ((3 == iColIdx) || (2 == iColIdx) || (5 == iColIdx))
                                {
                                    // The type column is read fresh for each of these columns,
                                    // because an earlier column in the same loop may already have
                                    // cleared it.
                                    szMessage = "";
                                    if (null != this.ParameterGrid[iRowIdx, 1])
                                    {
                                        szMessage = this.ParameterGrid[iRowIdx, 1].ToString();
                                    }
                                    if (string.IsNullOrEmpty(szMessage))
                                    {
                                        this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                    }

                                }
                                else
                                {
                                    // Clearing the type column clears the whole module assignment
                                    // of the row, including the CPU bookkeeping when the row is a
                                    // CPU slot.
                                    if (1 == iColIdx)
                                    {
                                        // The built-in CPU rows cannot be cleared through the type
                                        // column unless a reset to defaults was requested.
                                        if ((iCpuOccupationNum >= iRowIdx) && (false == bDefault))
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            szMessage = "";
                                            if (null != this.ParameterGrid[iRowIdx, 1])
                                            {
                                                szMessage = this.ParameterGrid[iRowIdx, 1].ToString();
                                            }
                                            // With bDefault set, an own-CPU row is not skipped; it
                                            // is cleared like any other row, including its CPU
                                            // bookkeeping.
                                            if (SystemParameterStatic.IsOwnCpuName(szMessage) && !bDefault)
                                            {
                                                // 「使用スロット数」を最後の行まで移動する
                                                uint uiSlotNum = GetOccupationSlotNum(szMessage);
                                                iRowIdx = iRowIdx + ((int)uiSlotNum - 1);

                                                // Leaving the column loop stops further columns of
                                                // this CPU row from being cleared; the outer loop
                                                // then continues after the skipped CPU rows.
                                                break;  // ループ脱出
                                            }
                                            else
                                            {
                                                // スロットNoも削除
                                                if (null != this.ParameterGrid[iRowIdx, 0])
                                                {
                                                    // If column 0 is null, szMessage keeps the type text
                                                    // read just above, and the CPU_SLOT comparison uses
                                                    // that text instead.
                                                    szMessage = this.ParameterGrid[iRowIdx, 0].ToString();
                                                }
                                                szMessage2 = "";
                                                if (null != this.ParameterGrid.GetData(iRowIdx, 1))
                                                {
                                                    szMessage2 = this.ParameterGrid.GetData(iRowIdx, 1).ToString();
                                                }
                                                if (SystemParameterStatic.CPU_SLOT == szMessage)
                                                {
                                                    if (0 > szMessage2.IndexOf(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DYNAMIC_SLOT)))
                                                    {
                                                        if ((true == bMessage) || (true == bIsDefault))
                                                        {
                                                            if (true == bMessage)
                                                            {
                                                                continue;
                                                            }
                                                            System.Windows.Forms.MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FIX_CPU_ERROR), SystemParameterStatic.GXW3_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            bMessage = true;
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (true == m_bUpDownPushed)
                                                            {
                                                                continue;
                                                            }

                                                            // On this path, CPU information removal, the count
                                                            // decrement and the column 0 rewrite all happen
                                                            // before the type column is blanked. In the
                                                            // whole-row path the decrement comes after the
                                                            // blanking.
                                                            uint uiCpuSlotNo = 0;
                                                            if (this.ParameterGrid[iRowIdx, 4] != null)
                                                            {
                                                                szMessage = this.ParameterGrid[iRowIdx, 4].ToString();
                                                                if (!string.IsNullOrEmpty(szMessage))
                                                                {
                                                                    uint.TryParse(szMessage, System.Globalization.NumberStyles.HexNumber, null, out uiCpuSlotNo);
                                                                }
                                                            }
                                                            this.RemoveCpuInfo(uiCpuSlotNo);

                                                            this.m_uiMultiCpuNum--;
                                                            // Column 0 is rewritten with GetSlotNoText(iRowIdx)
                                                            // once the row stops counting as a CPU.
                                                            this.SetDataParameterGrid(iRowIdx, 0, GetSlotNoText(iRowIdx), ref operationData);

                                                            MaskUpDownButton();

                                                            C1.Win.C1FlexGrid.CellRange cell = this.ParameterGrid.GetCellRange(iRowIdx, 4);
                                                            // Removing the cell style drops the CPU-specific
                                                            // look from the start column once the row is no
                                                            // longer a CPU.
                                                            cell.Style = null;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The dynamic CPU case uses the same warning and
                                                        // up/down rules as the fixed case but has no CPU
                                                        // information removed and no count change.
                                                        if ((true == bMessage) || (true == bIsDefault))
                                                        {
                                                            if (true == bMessage)
                                                            {
                                                                continue;
                                                            }
                                                            System.Windows.Forms.MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.FIX_CPU_ERROR), SystemParameterStatic.GXW3_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            bMessage = true;
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (true == m_bUpDownPushed)
                                                            {
                                                                continue;
                                                            }
                                                            this.SetDataParameterGrid(iRowIdx, 0, GetSlotNoText(iRowIdx), ref operationData);
                                                        }
                                                    }
                                                }

                                                // The type cell is blanked first, so the type-empty
                                                // tests that follow for columns 3, 2 and 5 see the
                                                // cleared value.
                                                this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                                // The type column is cleared first, so SetGridEmpty
                                                // sees an empty type and blanks columns 3 and 5 as
                                                // well.
                                                SetGridEmpty(iRowIdx, 3, ref operationData);
                                                // Column 2 uses the same type-empty test as
                                                // SetGridEmpty, written inline here.
                                                if (null != this.ParameterGrid[iRowIdx, 2])
                                                {
                                                    szMessage = "";
                                                    if (null != this.ParameterGrid[iRowIdx, 1])
                                                    {
                                                        szMessage = this.ParameterGrid[iRowIdx, 1].ToString();
                                                    }
                                                    if (string.IsNullOrEmpty(szMessage))
                                                    {
                                                        this.SetDataParameterGrid(iRowIdx, 2, szEmpty, ref operationData);
                                                    }

                                                }
                                                SetGridEmpty(iRowIdx, 5, ref operationData);
                                                // The start column is cleared whatever its type,
                                                // since the whole module assignment of the row is
                                                // being removed.
                                                this.SetDataParameterGrid(iRowIdx, 4, szEmpty, ref operationData);
                                            }
                                        }
                                    }
                                    else if (4 == iColIdx)
                                    {
                                        // A direct delete on the start column keeps it for CPU
                                        // slot rows, with the one exception handled below.
                                        szMessage = "";
                                        if (null != this.ParameterGrid[iRowIdx, 0])
                                        {
                                            szMessage = this.ParameterGrid[iRowIdx, 0].ToString();
                                        }
                                        // The type text is needed only for the
                                        // IsBuiltInOccupationSlotUnit test on CPU slot rows.
                                        szMessage2 = "";
                                        if (null != this.ParameterGrid.GetData(iRowIdx, 1))
                                        {
                                            szMessage2 = this.ParameterGrid.GetData(iRowIdx, 1).ToString();
                                        }
                                        // The start column of a CPU slot row is kept, except for
                                        // built-in occupation units, whose start value could
                                        // otherwise never be cleared.
                                        if (SystemParameterStatic.CPU_SLOT != szMessage)
                                        {
                                            this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                        }
                                        else if (SystemParameterStatic.IsBuiltInOccupationSlotUnit(szMessage2))
                                        {
                                            // ビルトイン占有スロットは通常空白に戻せないので抜け道を作っています
                                            this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                        }
                                    }
                                    else
                                    {
                                        // All other columns are blanked without conditions.
                                        this.SetDataParameterGrid(iRowIdx, iColIdx, szEmpty, ref operationData);
                                    }

                                }
                            }


                            // A row whose columns 1 and beyond are all blank is removed from the
                            // slot table, keeping the table in step with the grid.
                            bIsEmpty = true;
                            // The same blank test as the base delete: a cell counts as blank when
                            // it is null or its text is empty.
                            for (iColIdx = 1; iColIdx < this.ParameterGrid.Cols.Count; iColIdx++)
                            {
                                if ((null != this.ParameterGrid.GetData(iRowIdx, iColIdx))
                                    && ("" != this.ParameterGrid.GetData(iRowIdx, iColIdx).ToString()))
                                {
                                    bIsEmpty = false;
                                    break;
                                }
                            }

                            if (bIsEmpty)
                            {
                                if (null != this.ParameterGrid.GetData(iRowIdx, 0))
                                {
                                    szMessage = this.ParameterGrid.GetData(iRowIdx, 0).ToString();
                                }
                                // テーブル操作 スロット情報
                                this.m_SlotData.RemoveData(SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(iRowIdx)), SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue(iRowIdx)) + 1);
                            }
                        }
                    }
                }
            }

            // After all rows are handled, the whole slot table is read back so the remaining
            // entries can be counted.
            System.Collections.Generic.List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO> cstSlotInfoList = new System.Collections.Generic.List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO>();
            // テーブル操作 スロット情報
            this.m_SlotData.GetParameterAllData(ref cstSlotInfoList);
            // A single remaining entry is treated as nothing user-defined left; the table is
            // emptied and the multi-CPU number returns to 1.
            if (cstSlotInfoList.Count == 1)
            {
                // Clearing the table and resetting the multi-CPU number to 1 happen together, so
                // the two never disagree after a delete.
                this.m_SlotData.Clear();

                // 複数CPU情報をデフォルトに戻す
                this.m_SlotData.SetMultiCpuNo(1u);
            }

            // One undo record covers every cell changed in this call, including the column 0
            // rewrites and the built-in CPU reset.
            SetUndoInfoData(operationData);
            // Returns false when the fixed-CPU warning was shown, meaning at least one selected
            // row was not deleted.
            return !bMessage;
        }
        /// <summary>
        /// Blanks the given cell only when the row's type column is empty, so module-dependent
        /// values stay while a module is assigned.
        /// </summary>
        private void SetGridEmpty(int iRowIdx, int iColIdx, ref Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData)
        {

            // A null cell is left alone, so this helper never adds an undo entry for a cell that
            // is already empty.
            if (null != this.ParameterGrid[iRowIdx, iColIdx])
            {
                // szMessage2 stays empty and is the value written. szMessage only holds the type
                // text for the test.
                string szMessage = "";
                string szMessage2 = "";


                if (null != this.ParameterGrid[iRowIdx, 1])
                {
                    szMessage = this.ParameterGrid[iRowIdx, 1].ToString();
                }

                // Empty type means no module is assigned, so the dependent cell may be blanked.
                // Otherwise the cell keeps its value.
                if (string.IsNullOrEmpty(szMessage))
                {
                    this.SetDataParameterGrid(iRowIdx, iColIdx, szMessage2, ref operationData);
                }
            }
        }

        /// <summary>
        /// グリッドデータを削除
        /// </summary>
        private void DeleteGridDataForEmptySlotNumSetting(int iRowStart, int iRowEnd, int iColStart, int iColEnd)
        {
            // Only row 2, column 1 is ever written here. It gets the MIN_SLOT text from the string
            // resources instead of being left blank, and the stored count is reset with it.
            string szMessage = "";
            int iRowIdx = 0;
            int iColIdx = 0;
            // All writes of this delete go into one record so they are undone together.
            Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;

            // Any other selected cell in this view is left unchanged by the delete.
            for (iRowIdx = iRowStart; iRowIdx <= iRowEnd; iRowIdx++)
            {
                for (iColIdx = iColStart; iColIdx <= iColEnd; iColIdx++)
                {
                    // Clearing the first column of row 2 restores the minimum-slot text and sets
                    // the stored empty-slot count back to 16; other cells are not changed by this
                    // delete.
                    if ((2 == iRowIdx) && (1 == iColStart))
                    {
                        szMessage = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.MIN_SLOT);
                        this.SetDataParameterGrid(iRowIdx, iColStart, szMessage, ref operationData);
                        // The stored count is reset together with the displayed text, so the grid
                        // and m_EmptySlotNum stay in step.
                        m_EmptySlotNum.SetParameterData(16u);
                    }
                }
            }
            //  Undo処理用情報登録
            SetUndoInfoData(operationData);
        }
    }
}
