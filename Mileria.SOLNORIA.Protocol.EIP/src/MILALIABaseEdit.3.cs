/*
 * Handles mouse, keyboard, drag-and-drop and painting events of the station grid cStationList. It
 * switches the grid between full-row and single-cell selection and opens the connection or module
 * dialogs from their columns. Pressing a row header and dragging moves an existing station, and
 * dropping a unit catalog entry inserts a new one; both go through the configuration data
 * controller and then reselect the row. Two fields carry drag state across handlers:
 * m_iRowMoveFromIndex, the source row set in CellMouseDown, and m_iDragDropCurrentIndex, the row
 * under the cursor. DragOver updates the latter, RowPostPaint and Paint read it to draw an
 * insertion underline, and DragLeave and DragDrop reset it.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Mileria.SOLNORIA.Common;
    using Mileria.SOLNORIA.Protocol.EIP.Properties;

    #endregion

    internal partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        #region private function

        /// <summary>
        /// Adds a tooltip only to unit-name cells of data rows. Negative indices mean a header
        /// cell, so those are skipped. Any exception is swallowed, and the cell then shows no
        /// tooltip.
        /// </summary>
        private void StationList_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                if (0 <= e.RowIndex && 0 <= e.ColumnIndex &&
                    MILALIAStationColumnConstant.UNITNAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                {

                    // The as cast yields null for a row that is not bound to a station adapter.
                    // The null check below then skips that row rather than throwing.
                    MILALIALocalStationBindingAdapter cSettingData = cStationList.Rows[e.RowIndex].DataBoundItem as MILALIALocalStationBindingAdapter;
                    // Only stations that have no unit catalog data get the tooltip. Rows with
                    // catalog data keep the grid's default tooltip behaviour.
                    if (null != cSettingData && null == cSettingData.cLocalStationData.cUnitCatalogData)
                    {
                        e.ToolTipText = Properties.Resources.NONPROFILE_TOOLTIP;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking the connection-setting column opens the connection dialog, and
        /// double-clicking the module-setting column opens the module dialog. Other columns and
        /// header cells do nothing.
        /// </summary>
        private void StationList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (0 <= e.RowIndex && 0 <= e.ColumnIndex)
                {
                    String dataProperty = cStationList.Columns[e.ColumnIndex].DataPropertyName;

                    if (MILALIAStationColumnConstant.CONNECTIONSETTING_DATAPROPERTYNAME == dataProperty)
                    {
                        // A non-success return code from the connection dialog, or any exception
                        // in this handler, shows the generic error message. The module dialog's
                        // result is not checked.
                        if (SOLNORIAReturnCode.SUCCESS != OpenConnectionDialog())
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        }
                    }
                    else if (MILALIAStationColumnConstant.MODULESETTING_DATAPROPERTYNAME == dataProperty)
                    {
                        OpenModuleDialog();
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void StationList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Left through Keys.Down spans the four arrow keys. Together with Tab,
                // PageUp, PageDown, Home and End these are the navigation keys.
                if ((e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down) ||
                        e.KeyCode == Keys.Tab || e.KeyCode == Keys.PageUp ||
                        e.KeyCode == Keys.PageDown || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                {
                    // Plain navigation, or Tab even with Shift held, switches to cell selection so
                    // the keyboard moves cell by cell. Shift with the other navigation keys leaves
                    // the mode alone so an extended selection keeps its shape.
                    if (!e.Shift || System.Windows.Forms.Keys.Tab == e.KeyCode)
                    {
                        cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;

                        // Changing SelectionMode can leave nothing selected. The current cell is
                        // then reselected so the highlight follows the cursor. A null CurrentCell
                        // throws here, and the exception is swallowed.
                        if (cStationList.SelectedCells.Count == 0)
                        {
                            cStationList.CurrentCell.Selected = true;
                        }
                    }
                }

                // KeyData includes the modifier bits, so each case matches only that exact
                // combination. For example, Control+Shift+PageUp falls through to default.
                Keys pressedKey = e.KeyData;
                switch (pressedKey)
                {
                    // Control+PageUp and Control+PageDown jump to the first or last row while
                    // keeping the current column. With no rows, RowCount - 1 is -1 and the
                    // exception is swallowed.
                    case Keys.Control | Keys.PageUp:
                        cStationList.ClearSelection();
                        cStationList.CurrentCell = cStationList[cStationList.CurrentCell.ColumnIndex, 0];
                        break;
                    case Keys.Control | Keys.PageDown:
                        cStationList.ClearSelection();
                        cStationList.CurrentCell = cStationList[cStationList.CurrentCell.ColumnIndex, cStationList.RowCount - 1];
                        break;
                    case Keys.Control | Keys.A:
                        OnAllSelectStationList();
                        break;
                    case Keys.Control | Keys.C:
                        OnCopyStationList();
                        break;
                    case Keys.Control | Keys.V:
                        OnPasteStationList();
                        break;
                    // Delete acts only while the grid itself has focus. A wait cursor is shown for
                    // the duration of OnDeleteStationList.
                    case Keys.Delete:
                        using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
                        {
                            if (cStationList.Focused)
                            {
                                if (SOLNORIAReturnCode.SUCCESS != OnDeleteStationList())
                                {
                                    // The cursor is set back to default while the error is shown.
                                    // The return then skips the rest of the handler.
                                    using (new SOLNORIACurrentCursor(Cursors.Default))
                                    {
                                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                                        return;
                                    }
                                }
                            }
                        }
                        break;
                    // Enter is handled per column of the current cell. A null CurrentCell throws
                    // here and is swallowed.
                    case Keys.Enter:

                        if (MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME == cStationList.CurrentCell.OwningColumn.DataPropertyName)
                        {
                            // On the reserve-station column, Enter is turned into an F4 key press
                            // sent to the focused control.
                            SendKeys.Send("{F4}");
                            break;
                        }

                        // On the connection-setting column, Enter opens the connection dialog,
                        // just as a double-click does. On the module-setting column it opens the
                        // module dialog.
                        if (MILALIAStationColumnConstant.CONNECTIONSETTING_DATAPROPERTYNAME == cStationList.CurrentCell.OwningColumn.DataPropertyName)
                        {
                            if (SOLNORIAReturnCode.SUCCESS != OpenConnectionDialog())
                            {
                                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                break;
                            }
                        }
                        else if (MILALIAStationColumnConstant.MODULESETTING_DATAPROPERTYNAME == cStationList.CurrentCell.OwningColumn.DataPropertyName)
                        {
                            OpenModuleDialog();
                            break;
                        }

                        break;
                    default:
                        break;
                }
            }

            catch
            {
            }
        }

        private void StationList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Every newly added row gets the shared context menu. Each row of the added
                // block is handled.
                for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                {
                    // Rows RowIndex through RowIndex + RowCount - 1 are covered. For example,
                    // RowIndex 3 with RowCount 2 sets rows 3 and 4.
                    cStationList.Rows[i].ContextMenuStrip = m_ContextMenuStrip;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the selection mode before the grid handles the click. Column index -1 is the row
        /// header. The number and unit-name columns select whole rows, and the other columns select
        /// single cells.
        /// </summary>
        private void StationList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1)
                {
                    if (e.RowIndex > ROW_OUT_RANGE)
                    {
                        // The number and unit-name cells act as row handles and use full-row
                        // selection.
                        if (MILALIAStationColumnConstant.NO_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName ||
                           MILALIAStationColumnConstant.UNITNAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                        {
                            if (MouseButtons.Right == e.Button)
                            {
                                // A right-click on a cell that is not yet selected replaces the
                                // selection with that row. A right-click inside the existing
                                // selection keeps it, so the context menu acts on all selected
                                // rows.
                                if (!cStationList.SelectedCells.Contains(cStationList[e.ColumnIndex, e.RowIndex]))
                                {
                                    cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                    cStationList.ClearSelection();
                                    cStationList.CurrentCell = cStationList[e.ColumnIndex, e.RowIndex];
                                    cStationList.Rows[e.RowIndex].Selected = true;
                                }
                                cStationList.Focus();
                            }
                            else if ((ModifierKeys & System.Windows.Forms.Keys.Shift) != Keys.Shift)
                            {
                                // A left click without Shift clears the selection so the click
                                // starts a new one. Shift+click keeps the selection so the grid
                                // can extend it.
                                cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                                cStationList.ClearSelection();
                            }
                        }
                        else
                        {
                            if (MouseButtons.Right == e.Button)
                            {
                                if (!cStationList.SelectedCells.Contains(cStationList[e.ColumnIndex, e.RowIndex]))
                                {
                                    cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                                    cStationList.ClearSelection();
                                    cStationList.CurrentCell = cStationList[e.ColumnIndex, e.RowIndex];
                                    cStationList.CurrentCell.Selected = true;
                                }
                                cStationList.Focus();
                            }
                            else if ((ModifierKeys & System.Windows.Forms.Keys.Shift) != Keys.Shift)
                            {
                                cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                                cStationList.ClearSelection();
                            }
                        }
                    }
                    // A press on a data cell cancels any pending row move. Only a press on a row
                    // header can start a drag.
                    m_iRowMoveFromIndex = ROW_OUT_RANGE;
                }
                else
                {
                    // A row header press records the source row for CellMouseMove, which starts
                    // the drag.
                    m_iRowMoveFromIndex = e.RowIndex;
                    if (MouseButtons.Right == e.Button)
                    {
                        // A right-click on a row header selects that row alone, with column 0 as
                        // the current cell.
                        if (e.RowIndex > ROW_OUT_RANGE)
                        {
                            cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            cStationList.ClearSelection();
                            cStationList.CurrentCell = cStationList[0, e.RowIndex];
                            cStationList.Rows[e.RowIndex].Selected = true;
                            cStationList.Focus();
                        }
                    }
                    else if (ROW_OUT_RANGE >= e.RowIndex)
                    {
                        // Outside the data rows, only the mode is switched to full-row selection.
                        cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    }
                    else if ((ModifierKeys & System.Windows.Forms.Keys.Shift) != Keys.Shift)
                    {
                        cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        cStationList.ClearSelection();
                    }
                }
            }
            catch
            {
                // On any failure, the grid falls back to cell selection.
                cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// Starts the move drag once the left button is held and the cursor reaches a row other
        /// than the source row.
        /// </summary>
        private void StationList_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (MouseButtons.Left == e.Button)
                {
                    // Only a positive source index starts a drag, so the first row is never moved.
                    // Index 0 is also refused in DragEnter.
                    if (e.RowIndex != m_iRowMoveFromIndex && 0 < m_iRowMoveFromIndex)
                    {
                        // The hard cast throws if the row is bound to another type. The exception
                        // is caught and shown as an error.
                        MILALIALocalStationBindingAdapter cStationData = (MILALIALocalStationBindingAdapter)cStationList.Rows[m_iRowMoveFromIndex].DataBoundItem;

                        if (null == cStationData)
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                            return;
                        }

                        // DoDragDrop does not return until the drop ends or is cancelled. The
                        // adapter itself is the drag data that DragEnter, DragOver and DragDrop
                        // look for.
                        cStationList.DoDragDrop(cStationData, System.Windows.Forms.DragDropEffects.Move);
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        /// <summary>
        /// Sets the effect when a drag enters the grid. A catalog entry is accepted as a copy and a
        /// station adapter as a move. Anything else is refused.
        /// </summary>
        private void StationList_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                MILALIAUnitCatalogData catalogData = e.Data.GetData(typeof(MILALIAUnitCatalogData)) as MILALIAUnitCatalogData;
                if (null != catalogData)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (e.Data.GetDataPresent(typeof(MILALIALocalStationBindingAdapter)))
                {
                    // A move whose source row is 0 is refused, matching the rule in CellMouseMove.
                    if (0 == m_iRowMoveFromIndex)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void StationList_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // DragOver handles only the two accepted data types. Any other data gets no
                // effect.
                if (e.Data.GetDataPresent(typeof(MILALIALocalStationBindingAdapter)) ||
                    e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData)))
                {
                    // Drag coordinates are screen-based and are converted to grid client
                    // coordinates before the hit test.
                    System.Drawing.Point ClientPoint = cStationList.PointToClient(new System.Drawing.Point(e.X, e.Y));

                    int iDragOnRow = cStationList.HitTest(ClientPoint.X, ClientPoint.Y).RowIndex;
                    // The grid is repainted only when the row under the cursor changes.
                    // RowPostPaint then moves the underline to the new row.
                    if (iDragOnRow != m_iDragDropCurrentIndex)
                    {
                        cStationList.Invalidate();
                        m_iDragDropCurrentIndex = iDragOnRow;
                    }

                    // A drop is refused while the cursor is above the bottom of the column header,
                    // less HEADER_MARGIN.
                    if(ClientPoint.Y > cStationList.ColumnHeadersHeight - HEADER_MARGIN)
                    {
                        MILALIAUnitCatalogData catalogData = e.Data.GetData(typeof(MILALIAUnitCatalogData)) as MILALIAUnitCatalogData;
                        if (null != catalogData)
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                // On failure, both drag fields are reset, so no underline is drawn and no move is
                // pending.
                m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;
            }
        }

        private void StationList_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                // Clears only the Focus bit. If Focus is set, the XOR removes it and the AND keeps
                // every other part. If it is not set, the XOR adds it but the AND with the
                // original drops it again, so the parts are unchanged.
                e.PaintParts &= (e.PaintParts ^ DataGridViewPaintParts.Focus);
            }
            catch
            {
            }
        }

        private void StationList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Draws the insertion marker under the row currently under the drag cursor. A drop
                // there inserts after that row.
                if (e.RowIndex == m_iDragDropCurrentIndex)
                {
                    int iHeaderWidth = this.cStationList.RowHeadersWidth;

                    using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                    {
                        // The line runs from the right edge of the row headers across the row
                        // width, HEADER_MARGIN pixels above the row's bottom edge.
                        e.Graphics.DrawLine(pen, iHeaderWidth, (e.RowBounds.Bottom - HEADER_MARGIN),
                                            e.RowBounds.Width, (e.RowBounds.Bottom) - HEADER_MARGIN);
                    }
                }

            }
            catch
            {

            }
        }

        private void StationList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // When the cursor is not over a data row, Paint draws the marker under the last
                // visible row instead. This shows that a drop there appends to the end.
                if (ROW_OUT_RANGE == m_iDragDropCurrentIndex)
                {
                    Point ClientPoint = cStationList.PointToClient(Cursor.Position);

                    // GetLastRow returns -1 when no row is visible. GetRowDisplayRectangle then
                    // throws, the exception is swallowed, and nothing is drawn.
                    int iDragOnBottom = cStationList.GetRowDisplayRectangle(cStationList.Rows.GetLastRow(
                            DataGridViewElementStates.Visible),false).Bottom;

                    // The marker is drawn only while the cursor is below the last row's bottom
                    // edge, less HEADER_MARGIN.
                    if (ClientPoint.Y > iDragOnBottom - HEADER_MARGIN)
                    {
                        using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                        {
                            int iHeaderWidth = this.cStationList.RowHeadersWidth;

                            e.Graphics.DrawLine(pen, iHeaderWidth, iDragOnBottom - HEADER_MARGIN,
                                e.ClipRectangle.Width, iDragOnBottom - HEADER_MARGIN);
                        }
                    }
                }


            }
            catch
            {
            }
        }

        private void StationList_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // Repaints only the row that carried the underline. In the append case that is the
                // last row, and otherwise it is the tracked row.
                if (ROW_OUT_RANGE == m_iDragDropCurrentIndex && 0 < cStationList.RowCount)
                {
                    cStationList.InvalidateRow(cStationList.RowCount - 1);
                }
                else
                {
                    cStationList.InvalidateRow(m_iDragDropCurrentIndex);
                }
            }
            catch
            {
                // A failed repaint also cancels the pending row move.
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;
            }
            finally
            {
               // The current drag row is always cleared on leave, so neither paint handler draws a
               // marker afterwards.
               m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
            }
       }

        /// <summary>
        /// Completes a drop of either a moved station or a catalog entry. The finally block always
        /// clears the drag state and repaints the grid.
        /// </summary>
        private void StationList_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                MILALIAUnitCatalogData catalogData = e.Data.GetData(typeof(MILALIAUnitCatalogData)) as MILALIAUnitCatalogData;

                System.Drawing.Point ClientPoint = cStationList.PointToClient(new System.Drawing.Point(e.X, e.Y));
                DataGridView.HitTestInfo aHitTest = cStationList.HitTest(ClientPoint.X, ClientPoint.Y);
                // Without catalog data, the drop is treated as a move of the dragged station
                // adapter.
                if (null == catalogData)
                {
                    List<MILALIALocalStationBindingAdapter> lstMoveRow = new List<MILALIALocalStationBindingAdapter>();

                    MILALIALocalStationBindingAdapter cMoveRowData = e.Data.GetData(typeof(MILALIALocalStationBindingAdapter)) as MILALIALocalStationBindingAdapter;
                    if (null == cMoveRowData)
                    {
                        return;
                    }
                    lstMoveRow.Add(cMoveRowData);

                    int HeaderTopPoint = cStationList.ColumnHeadersHeight;

                    if (ClientPoint.Y > HeaderTopPoint - HEADER_MARGIN)
                    {
                        // The target is the station number iNo of the row under the cursor. If the
                        // cursor is below all rows, the last row is used.
                        int iDownRowNo = -1;
                        if (-1 != aHitTest.RowIndex)
                        {
                            iDownRowNo = (cStationList.Rows[aHitTest.RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter).iNo;
                        }
                        else
                        {
                            iDownRowNo = (cStationList.Rows[cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPStationBindingAdapter).iNo;
                        }


                        // Dropping a row on itself or on the row just above it would leave the
                        // order unchanged, so nothing happens. For example, when moving iNo 5, a
                        // drop on iNo 4 or 5 returns, and a drop on iNo 7 moves the station to 8.
                        if (iDownRowNo + 1 == cMoveRowData.iNo || iDownRowNo == cMoveRowData.iNo)
                        {
                            return;
                        }

                        iDownRowNo = iDownRowNo + 1; // 移動先の行にする。
                        // MoveStation takes a list, though only the one dragged station is passed.
                        // It receives the station number the station should occupy.
                        if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).MoveStation(lstMoveRow, iDownRowNo))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        // 上段リスト、下段リスト更新
                        DataGridViewRow aRow = cStationList.Rows.Cast<DataGridViewRow>().First(row => row.DataBoundItem == cMoveRowData);

                        // The moved row was found above by comparing bound items to the dragged
                        // adapter, because the move changes its index. That row is then selected
                        // as a full row.
                        cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        cStationList.ClearSelection();
                        cStationList.CurrentCell = cStationList[0, aRow.Index];
                        cStationList.Rows[aRow.Index].Selected = true;
                    }
                    else// 空いているエリアの場合なにもやらない
                    {

                        return;
                    }
                }
                else// dragしてきたものがカタログデータだった場合。
                {
                    // Catalog drops use the same header cutoff as moves. A drop at or above it
                    // does nothing.
                    int HeaderTopPoint = cStationList.ColumnHeadersHeight;
                    if (ClientPoint.Y > HeaderTopPoint - HEADER_MARGIN)
                    {
                        using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
                        {
                            // Catalog entries marked as unsupported are rejected with the generic
                            // error.
                            if (!catalogData.bIsSupport)
                            {
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }
                            }

                            // チェック①
                            // LOCALユニットの最大値のチェック
                            int iUnitCount = 1;
                            // CheckMaxStations is asked whether one more station fits. bMaxIn true
                            // means the limit is reached, and the message shows MAX_LOCALSTATION.
                            bool bMaxIn = false;
                            if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).CheckMaxStations(iUnitCount, out bMaxIn))
                            {
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }
                            }
                            if (bMaxIn)
                            {
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040007, ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).MAX_LOCALSTATION);
                                    return;
                                }
                            }


                            //  チェック②
                            // 挿入するユニットのデフォルト設定　を　MEMORYから読込
                            //  CHASSIS目盛りを0にして、初期カタログを取得
                            int iInsertRow = 0;
                            // The new station goes directly after the target row's station number,
                            // or after the last row when the drop is below all rows. For example,
                            // a drop on the row with iNo 3 inserts at 4.
                            if (aHitTest.RowIndex != ROW_OUT_RANGE)
                            {
                                iInsertRow = (cStationList.Rows[aHitTest.RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter).iNo + 1;
                            }
                            else
                            {
                                iInsertRow = (cStationList.Rows[cStationList.Rows.Count - 1].DataBoundItem as IMNCEIPStationBindingAdapter).iNo + 1;
                            }

                            // ユニットDefault値をもとめる。
                            MILALIAModuleSetting cDefaultModuleSetting;
                            // The viewer collects messages. GetInitialChassisUnit can register its
                            // own messages as well.
                            MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(cCoreCtrl);
                            if (SOLNORIAReturnCode.SUCCESS != GetInitialChassisUnit(catalogData, out cDefaultModuleSetting, cMessageViewer))
                            {
                                cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                            }
                            // Any registered message stops the insert, even when
                            // GetInitialChassisUnit returned success.
                            if (cMessageViewer.bMessageIsRegisterd)
                            {
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    cMessageViewer.Show(this);
                                }
                                return;
                            }

                            // ユニットの挿入
                            if (SOLNORIAReturnCode.SUCCESS != ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).AddNewLocalStation(catalogData, cDefaultModuleSetting,
                                iInsertRow, null))
                            {
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }
                            }

                            // 上段リスト、下段リスト更新
                            cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            cStationList.ClearSelection();
                            // Selects the grid row whose index equals iInsertRow after
                            // AddNewLocalStation has inserted the station.
                            cStationList.CurrentCell = cStationList[0, iInsertRow];
                            cStationList.Rows[iInsertRow].Selected = true;
                        }
                    }
                    else// 空いているエリアの場合なにもやらない
                    {

                        return;
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            finally
            {
                // Runs on every outcome, including early returns, so the insertion marker
                // disappears and no stale source row remains.
                m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
                m_iRowMoveFromIndex = ROW_POSITION_AWAY;
                cStationList.Invalidate();
            }
        }

        /// <summary>
        /// Opens the manual if launch arguments are available. Only a missing-registry return code
        /// shows a message. If GetLaunchArguments returns false, the code stays SUCCESS and nothing
        /// is shown.
        /// </summary>
        private void OnHelpMenuItemClick(object sender, EventArgs e)
        {
            uint uiReturnCode = SOLNORIAReturnCode.SUCCESS;
            string strManualPath;

            if (((MILALIACoreCtrl)cCoreCtrl).GetLaunchArguments(out strManualPath))
            {
                uiReturnCode = ((MILALIACoreCtrl)cCoreCtrl).LaunchManualViewer(strManualPath);
            }

            if (SOLNORIAReturnCode.REGISTRY_IS_NOT_EXIST == uiReturnCode)
            {
                SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00110001);
            }
        }

        private void StationList_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Scrolls a current cell that is visible but off-screen into view by making its
                // row the first displayed row.
                if (null != cStationList.CurrentCell)
                {
                    if (true == cStationList.CurrentCell.Visible &&
                        false == cStationList.CurrentCell.Displayed)
                    {
                        cStationList.FirstDisplayedScrollingRowIndex = cStationList.CurrentCell.RowIndex;
                        // The column is scrolled too unless it is frozen, because a frozen column
                        // cannot be the first scrolling column.
                        if (false == cStationList.Columns[cStationList.CurrentCell.ColumnIndex].Frozen)
                        {
                            cStationList.FirstDisplayedScrollingColumnIndex = cStationList.CurrentCell.ColumnIndex;
                        }
                    }

                    // Each station row corresponds to a column of cFigureView. The figure's
                    // current cell moves to the column whose index equals the station row index.
                    if (null != cFigureView.CurrentCell && cFigureView.CurrentCell.ColumnIndex != cStationList.CurrentCell.RowIndex)
                    {
                        cFigureView.CurrentCell = cFigureView[cStationList.CurrentCell.RowIndex, 0];

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// [事象]セルが編集された時に呼ばれる。
        /// </summary>
        /// <param name="e"></param>
        private void StationList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Editing a custom device name or IP address redraws that station's column in
                // cFigureView, which uses the row index as its column index.
                if (MILALIAStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName ||
                    MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == cStationList.Columns[e.ColumnIndex].DataPropertyName)
                {
                    cFigureView.InvalidateColumn(e.RowIndex);
                }
            }
            catch
            {
            }
        }

        private void StationList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection handling is delegated to OnStationList_SelectionChanged. Exceptions
                // from it are swallowed.
                OnStationList_SelectionChanged();

            }
            catch
            {
            }
        }

        #endregion
    }
}
