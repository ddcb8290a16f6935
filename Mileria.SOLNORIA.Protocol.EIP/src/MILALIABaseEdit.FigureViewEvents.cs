/*
 * Draws the station diagram grid and handles its mouse and drag-and-drop events, keeping it in
 * step with the station list grid, where figure column i stands for station list row i. Painting
 * draws each station's connector lines, icons, IP address, names and selection frame, and sets
 * cell tooltips along the way. A press records the drag source column in m_iFromColumnAtFigure, a
 * move into another column starts a drag, DragOver tracks the hovered column in
 * m_iCurrentColumnAtFigure for RowPostPaint's insertion marker, and DragDrop moves a station or
 * adds one from the catalog. DragDrop and DragLeave reset this shared state when they finish.
 * Smaller helpers jump to a station, sort, expand the output panel and read the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using Mileria.SOLNORIA.Utility;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        void FigureView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Passing false paints the plain background without the selection highlight.
                // Everything else in the cell is drawn by hand here, because the finally block
                // sets Handled and so suppresses the grid's default painting.
                e.PaintBackground(e.ClipBounds, false);
                // The figure grid can have more columns than there are stations. With 4 station
                // rows, columns 0 to 3 are drawn and column 4 onward stays blank with no tooltip.
                if (e.ColumnIndex > this.cStationList.RowCount - 1)
                {
                    this.cFigureView.Rows[0].Cells[e.ColumnIndex].ToolTipText = string.Empty;
                    return;
                }
                // A row whose bound item is not a station adapter leaves the cell with only its
                // background.
                IMNCEIPStationBindingAdapter cStationBindingAdapter = this.cStationList.Rows[e.ColumnIndex].DataBoundItem as IMNCEIPStationBindingAdapter;
                if (cStationBindingAdapter == null)
                {
                    return;
                }
                int iCellWidth = e.CellBounds.Width;
                // The horizontal scroll bar height is taken off, so centring and the selection
                // frame use only the area above the scroll bar.
                int iCellHeight = e.CellBounds.Height - SystemInformation.HorizontalScrollBarHeight;

                Color cConnectLineColor = Color.FromArgb(0, 148, 233);

                using (Pen connectPen = new Pen(cConnectLineColor, CONNECTLINE_THICK))
                {
                    // The master draws its half of the bus, from the centre to the right edge,
                    // only when at least one other station exists. Each local station draws the
                    // bus through its cell plus a drop line down to mid-height. The last station
                    // stops the bus at its centre so the line does not run past the final station.
                    if (cStationBindingAdapter.bIsMasterStation)
                    {
                        if (0 < this.cStationList.RowCount - 1)
                        {
                            e.Graphics.DrawLine(connectPen, e.CellBounds.X + iCellWidth / 2, e.CellBounds.Y + MAIN_LINE, e.CellBounds.X + iCellWidth, e.CellBounds.Y + MAIN_LINE);
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex == this.cStationList.RowCount - 1)
                        {
                            e.Graphics.DrawLine(connectPen, e.CellBounds.X, e.CellBounds.Y + MAIN_LINE, e.CellBounds.X + iCellWidth / 2, e.CellBounds.Y + MAIN_LINE);
                            e.Graphics.DrawLine(connectPen, e.CellBounds.X + iCellWidth / 2 - 1, MAIN_LINE, e.CellBounds.X + iCellWidth / 2 - 1, e.CellBounds.Y + iCellHeight / 2);
                        }
                        else
                        {
                            e.Graphics.DrawLine(connectPen, e.CellBounds.X, e.CellBounds.Y + MAIN_LINE, e.CellBounds.X + iCellWidth, e.CellBounds.Y + MAIN_LINE);
                            e.Graphics.DrawLine(connectPen, e.CellBounds.X + iCellWidth / 2 - 1, MAIN_LINE, e.CellBounds.X + iCellWidth / 2 - 1, e.CellBounds.Y + iCellHeight / 2);
                        }
                    }
                }

                // Each station uses its catalog icon if it has catalog data. Otherwise it uses the
                // shared default figure bitmap, with MAKE_TRANSPARENT_COLOR made transparent.
                Image cUnitIconImage = null;
                if (cStationBindingAdapter.bIsMasterStation)
                {
                    MILALIAUnitCatalogData cMasterStationIconData = ((MILALIAMasterStationBindingAdapter)cStationBindingAdapter).cUnitCatalogData;
                    if (cMasterStationIconData == null)
                    {
                        Bitmap cDefaultFigureBitmap = Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_FIGURE;
                        cDefaultFigureBitmap.MakeTransparent(MAKE_TRANSPARENT_COLOR);
                        cUnitIconImage = cDefaultFigureBitmap;
                    }
                    else
                    {
                        cUnitIconImage = ((MILALIAMasterStationBindingAdapter)cStationBindingAdapter).cUnitCatalogData.FigureIconImage;
                    }

                    // Horizontal centring works like this: a 120-pixel cell with a 48-pixel icon
                    // puts the icon 36 pixels in. The master icon sits at the fixed
                    // MASTER_ICON_LINE offset, while local icons are centred vertically within the
                    // height above the scroll bar.
                    e.Graphics.DrawImage(cUnitIconImage, e.CellBounds.X + (e.CellBounds.Width - cUnitIconImage.Width) / 2, e.CellBounds.Y + MASTER_ICON_LINE);
                }
                else
                {
                    MILALIAUnitCatalogData cSlaveStationIconData = ((MILALIALocalStationBindingAdapter)cStationBindingAdapter).cUnitCatalogData;
                    if (cSlaveStationIconData == null)
                    {
                        Bitmap cDefaultFigureBitmap = Mileria.SOLNORIA.Common.Properties.Resources.NON_PROFILE_FIGURE;
                        cDefaultFigureBitmap.MakeTransparent(MAKE_TRANSPARENT_COLOR);
                        cUnitIconImage = cDefaultFigureBitmap;
                    }
                    else
                    {
                        cUnitIconImage = ((MILALIALocalStationBindingAdapter)cStationBindingAdapter).cUnitCatalogData.FigureIconImage;
                    }
                    e.Graphics.DrawImage(cUnitIconImage, e.CellBounds.X + (e.CellBounds.Width - cUnitIconImage.Width) / 2, e.CellBounds.Y + (iCellHeight - cUnitIconImage.Height) / 2);

                    // The module badge appears only for stations that have a module setting.
                    // isSetUpModuleSetting picks the present or absent image, and the badge is
                    // placed at the top right, kept inside the selection frame thickness.
                    if (((MILALIALocalStationBindingAdapter)cStationBindingAdapter).cLocalStationData.cModuleSetting != null)
                    {
                        Image cModuleImage = null;

                        if (cStationBindingAdapter.isSetUpModuleSetting == false)
                        {
                            cModuleImage = Mileria.SOLNORIA.Common.Properties.Resources.MODULE_ABSENT;
                        }
                        else
                        {
                            cModuleImage = Mileria.SOLNORIA.Common.Properties.Resources.MODULE_PRESENT;
                        }

                        (cModuleImage as Bitmap).MakeTransparent(MAKE_TRANSPARENT_COLOR);
                        e.Graphics.DrawImage(cModuleImage, e.CellBounds.X + e.CellBounds.Width - cModuleImage.Width - SELECT_FRAME_THICK, e.CellBounds.Y + MODULE_LINE);
                    }
                }

                using (Brush reddisBrush = new SolidBrush(cConnectLineColor))
                {
                    // The IP text is centred by its measured width. A 120-pixel cell and 70-pixel
                    // text start it 25 pixels from the left edge.
                    string strIPAddress = cStationBindingAdapter.cIPAddress.ToString();
                    Size cIpStringSize = TextRenderer.MeasureText(strIPAddress, this.Font);
                    e.Graphics.DrawString(strIPAddress, e.CellStyle.Font, reddisBrush, e.CellBounds.X + (e.CellBounds.Width - cIpStringSize.Width) / 2, e.CellBounds.Y + IPADDRESS_LINE, StringFormat.GenericDefault);
                }

                using (Brush blackBrush = new SolidBrush(Color.Black))
                {
                    if (cStationBindingAdapter.bIsMasterStation)
                    {
                        e.Graphics.DrawString(cStationBindingAdapter.strUnitName,
                            e.CellStyle.Font, blackBrush, e.CellBounds.X + SELECT_FRAME_THICK, e.CellBounds.Y + MASTER_UNIT_LINE, StringFormat.GenericDefault);
                        // The count leaves out the master row, so 5 list rows show 4. It is drawn
                        // into a rectangle so that long text wraps inside the cell below
                        // STATION_NUMBER_LINE.
                        string strStationNum = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.FIGURE_TOTAL_STATION, this.cStationList.RowCount - 1); //children station
                        RectangleF rectangle = new RectangleF(e.CellBounds.X + SELECT_FRAME_THICK, e.CellBounds.Y + STATION_NUMBER_LINE, e.CellBounds.Width - SELECT_FRAME_THICK, e.CellBounds.Height - STATION_NUMBER_LINE);
                        e.Graphics.DrawString(strStationNum,
                            e.CellStyle.Font, blackBrush, rectangle, StringFormat.GenericDefault);
                    }
                    else
                    {
                        string strUnitName = string.Empty;
                        // The tooltip is set as a side effect of painting. A station without
                        // catalog data shows its read-out unit name and the no-profile tooltip.
                        // Otherwise the tooltip gives the unit name and adds the custom device
                        // name on a new line when that name is not empty.
                        if (((MILALIALocalStationBindingAdapter)cStationBindingAdapter).cLocalStationData.cUnitCatalogData == null)
                        {
                            strUnitName = ((MILALIALocalStationBindingAdapter)cStationBindingAdapter).cLocalStationData.strUnitNameReadout;
                            this.cFigureView.Rows[0].Cells[e.ColumnIndex].ToolTipText = Resources.NONPROFILE_TOOLTIP;
                        }
                        else
                        {
                            strUnitName = cStationBindingAdapter.strUnitName;
                            string strTooltip = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.FIGURE_UNIT_TOOLTIP, strUnitName);
                            if (!string.IsNullOrEmpty(cStationBindingAdapter.strCustomDeviceName))
                            {
                                strTooltip = strTooltip + Environment.NewLine + string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.FIGURE_DEVICE_TOOLTIP, cStationBindingAdapter.strCustomDeviceName);
                            }
                            this.cFigureView.Rows[0].Cells[e.ColumnIndex].ToolTipText = strTooltip;
                        }
                        e.Graphics.DrawString(strUnitName,
                            e.CellStyle.Font, blackBrush, e.CellBounds.X + SELECT_FRAME_THICK, e.CellBounds.Y + LOCAL_UNIT_LINE, StringFormat.GenericDefault);
                        e.Graphics.DrawString(cStationBindingAdapter.strCustomDeviceName,
                            e.CellStyle.Font, blackBrush, e.CellBounds.X + SELECT_FRAME_THICK, e.CellBounds.Y + LOCAL_MACHINE_LINE, StringFormat.GenericDefault);
                    }
                }

                // The column of the figure grid's current cell gets a green frame. Inset alignment
                // keeps the whole stroke inside the cell, above the scroll bar.
                if (this.cFigureView.CurrentCell != null)
                {
                    if (this.cFigureView.CurrentCell.ColumnIndex == e.ColumnIndex)
                    {
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, iCellHeight);
                        using (Pen pen = new Pen(System.Drawing.Color.FromArgb(255, 0, 255, 0), SELECT_FRAME_THICK))
                        {
                            pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                            e.Graphics.DrawRectangle(pen, rect);
                        }
                    }
                }
            }
            catch
            {
                // A failure part way through leaves whatever was already drawn. The finally block
                // still marks the event handled, so default painting never takes over this cell.
                return;
            }
            finally
            {
                e.Handled = true;
            }
        }

        void FigureView_Enter(object sender, EventArgs e)
        {
            try
            {
                // Focus is handed on to the station list whenever the figure grid is entered, so
                // keyboard input always goes to the list.
                if (this.ActiveControl != this.cStationList)
                {
                    this.ActiveControl = this.cStationList;
                }
            }
            catch
            {
            }
        }

        void FigureView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hit = this.cFigureView.HitTest(e.X, e.Y);

                    // A column holding a station gets the figure context menu. A column past the
                    // last station has its menu cleared, so right-clicking there shows none. Any
                    // exception from the hit column is swallowed and menus stay as they were.
                    if (hit.ColumnIndex <= this.cStationList.RowCount - 1)
                    {   // The normal case
                        this.cFigureView.Columns[hit.ColumnIndex].ContextMenuStrip = this.m_FigureContextMenuStrip;
                    }
                    else
                    {   // The anomal case (first column or "children station"
                        this.cFigureView.Columns[hit.ColumnIndex].ContextMenuStrip = null;
                    }
                }
            }
            catch
            {
            }
        }

        void FigureView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicking a station column selects the matching row in the station list.
                if (e.ColumnIndex <= this.cStationList.RowCount - 1)
                {
                    // Selection is rebuilt only when the clicked station is not already the
                    // single, current, full-row selection, which avoids needless selection
                    // changes.
                    if (e.ColumnIndex != this.cStationList.CurrentRow.Index
                        || this.cStationList.SelectionMode != DataGridViewSelectionMode.FullRowSelect
                        || this.cStationList.SelectedRows.Count > 1)
                    {
                        this.cStationList.ClearSelection();
                        this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        this.cStationList.CurrentCell = this.cStationList[0, e.ColumnIndex];
                        this.cStationList.Rows[e.ColumnIndex].Selected = true;
                    }
                }
                // The pressed column becomes the drag source read by CellMouseMove and DragDrop. A
                // press outside the station columns stores ROW_OUT_RANGE.
                if (0 <= e.ColumnIndex && e.ColumnIndex <= this.cStationList.RowCount - 1)
                {
                    m_iFromColumnAtFigure = e.ColumnIndex;
                }
                else
                {
                    m_iFromColumnAtFigure = ROW_OUT_RANGE;
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        void FigureView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A drag starts only while the left button is held and the pointer has entered a
                // column other than the one pressed. A click that stays inside one column never
                // starts a drag.
                if (e.Button == MouseButtons.Left)
                {
                    if (e.ColumnIndex <= this.cStationList.RowCount - 1)
                    {
                        if (e.ColumnIndex != m_iFromColumnAtFigure)
                        {
                            // Only source columns above 0 can be dragged, so column 0 and any
                            // non-positive marker never start a move.
                            if (0 < m_iFromColumnAtFigure)
                            {
                                MILALIALocalStationBindingAdapter cLocalAdapter = this.cStationList.Rows[m_iFromColumnAtFigure].DataBoundItem as MILALIALocalStationBindingAdapter;
                                // A source row that is not bound to a local station adapter cannot
                                // be moved and is reported as an error.
                                if (cLocalAdapter == null)
                                {
                                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }

                                MILALIALocalStationData cLocalStationData = cLocalAdapter.cLocalStationData;
                                // DoDragDrop runs its own loop and returns only after the drop or
                                // cancel. By then DragDrop's finally block has reset the source
                                // column.
                                this.cFigureView.DoDragDrop(cLocalStationData, DragDropEffects.Move);
                            }
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        void FigureView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Catalog entries are offered as Copy, since they add a new station, and local
                // station data as Move, since it reorders. Any other data is refused.
                if (e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (e.Data.GetDataPresent(typeof(MILALIALocalStationData)))
                {
                    e.Effect = DragDropEffects.Move;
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
        
        void FigureView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(MILALIALocalStationData))
                    || e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData)))
                {
                    Point cPoint = this.cFigureView.PointToClient(new Point(e.X, e.Y));
                    int iColumn = this.cFigureView.HitTest(cPoint.X, cPoint.Y).ColumnIndex;

                    // Row 0 is invalidated only when the hovered column changes. RowPostPaint then
                    // redraws the marker at the new column without repainting on every mouse move.
                    if (iColumn != m_iCurrentColumnAtFigure)
                    {
                        this.cFigureView.InvalidateRow(0);
                        m_iCurrentColumnAtFigure = iColumn;
                    }

                    // A negative hit column means the pointer is outside every column, so the drop
                    // is refused there.
                    if (0 <= iColumn)
                    {
                        if (e.Data.GetDataPresent(typeof(MILALIAUnitCatalogData)))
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
                // On failure both columns are cleared, so no stale marker or drag source survives.
                m_iCurrentColumnAtFigure = ROW_POSITION_AWAY;
                m_iFromColumnAtFigure = ROW_POSITION_AWAY;
            }
        }

        void FigureView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // The insertion marker is a vertical line at the right edge of the hovered column.
                // Columns past the last station clamp to it: with 4 stations, hovering column 6
                // draws the line at the right edge of column 3.
                if (0 <= m_iCurrentColumnAtFigure)
                {
                    Rectangle rectOfContainFromColumn = Rectangle.Empty;
                    
                    if (m_iCurrentColumnAtFigure <= this.cStationList.RowCount - 1)
                    {
                        rectOfContainFromColumn = this.cFigureView.GetColumnDisplayRectangle(m_iCurrentColumnAtFigure, false);
                    }
                    else
                    {
                        rectOfContainFromColumn = this.cFigureView.GetColumnDisplayRectangle(this.cStationList.RowCount - 1, false);
                    }

                    using (Pen pen = new Pen(UNDERLINE_COLOR, PEN_THICK))
                    {
                        // The line is moved left by PEN_THICK so it stays inside the column
                        // rectangle rather than on the next column.
                        e.Graphics.DrawLine(pen, rectOfContainFromColumn.X + rectOfContainFromColumn.Width - PEN_THICK, 0, rectOfContainFromColumn.X + rectOfContainFromColumn.Width - PEN_THICK, rectOfContainFromColumn.Height);
                    }
                }
            }
            catch
            {
                // Don't care
            }
        }

        void FigureView_DragLeave(object sender, EventArgs e)
        {
            try
            {
                // The marker is erased by invalidating the column it was drawn in, using the same
                // clamping as RowPostPaint.
                if (0 <= m_iCurrentColumnAtFigure)
                {
                    if (m_iCurrentColumnAtFigure <= this.cStationList.RowCount - 1)
                    {
                        this.cFigureView.InvalidateColumn(m_iCurrentColumnAtFigure);
                    }
                    else
                    {
                        this.cFigureView.InvalidateColumn(this.cStationList.RowCount - 1);
                    }
                }
            }
            catch
            {
                m_iFromColumnAtFigure = ROW_POSITION_AWAY;
            }
            finally
            {
                // Clearing the hovered column in finally makes RowPostPaint stop drawing the
                // marker even if invalidation failed.
                m_iCurrentColumnAtFigure = ROW_POSITION_AWAY;
            }
        }

        void FigureView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drag event coordinates are in screen space and must be converted before
                // hit-testing.
                Point cPoint = this.cFigureView.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo cHitTestInfo = this.cFigureView.HitTest(cPoint.X, cPoint.Y);

                MILALIAUnitCatalogData cCatalogData = e.Data.GetData(typeof(MILALIAUnitCatalogData)) as MILALIAUnitCatalogData;
                MILALIAConfigurationSettingDataCtrl cCtrl = (MILALIAConfigurationSettingDataCtrl)this.cConfigrationSettingDataCtrl;

                // Data that is not a catalog entry is treated as a move of an existing station.
                // Anything else returns early, and the finally block still resets state.
                if (cCatalogData == null)
                {
                    MILALIALocalStationData cLocalStationData = e.Data.GetData(typeof(MILALIALocalStationData)) as MILALIALocalStationData;
                    if (cLocalStationData == null)
                    {
                        return;
                    }

                    int index;
                    // GetDropNo turns the hit test into the insertion number passed to MoveStation
                    // or AddNewLocalStation.
                    if (SOLNORIAReturnCode.SUCCESS != GetDropNo(cHitTestInfo, out index))
                    {
                        MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    // Dropping a station at its own position, or just after itself, leaves the
                    // order unchanged. From column 3, index 3 or 4 does nothing and index 5 moves
                    // it.
                    if (index == m_iFromColumnAtFigure || index - 1 == m_iFromColumnAtFigure)
                    {
                        return;
                    }

                    // The station is found by its iNo matching the source column. If none matches,
                    // First throws, the outer catch reports the error and state is still reset.
                    IMNCEIPStationBindingAdapter cStationBindingAdapter = cCtrl.cStationBindingAdapterList.First(x => x.iNo == m_iFromColumnAtFigure);
                    MILALIALocalStationBindingAdapter cMoveLocalAdapter = (MILALIALocalStationBindingAdapter)cStationBindingAdapter;
                    List<MILALIALocalStationBindingAdapter> LocalStationList = new List<MILALIALocalStationBindingAdapter>();
                    LocalStationList.Add(cMoveLocalAdapter);

                    //Preserve the static location on the screen 
                    int ifirstDisplayedScrollingColumnIndex = this.cFigureView.FirstDisplayedScrollingColumnIndex;
                    try
                    {
                        // Layout is suspended during the move, and the scroll position saved above
                        // is restored only after a successful move. ResumeLayout runs in finally
                        // even on the early failure return.
                        this.cFigureView.SuspendLayout();
                        if (SOLNORIAReturnCode.SUCCESS != cCtrl.MoveStation(LocalStationList, index))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                        this.cFigureView.FirstDisplayedScrollingColumnIndex = ifirstDisplayedScrollingColumnIndex;
                    }
                    finally
                    {
                        this.cFigureView.ResumeLayout(true);
                    }

                    // After the move, the station's row index has changed, so its row is found by
                    // its bound adapter rather than by index.
                    DataGridViewRow row = this.cStationList.Rows.Cast<DataGridViewRow>().First(row2 => row2.DataBoundItem == cMoveLocalAdapter);

                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, row.Index];
                }
                else
                {
                    // Catalog drops take effect only on row 0, the figure row; drops elsewhere add
                    // nothing.
                    if (cHitTestInfo.RowIndex == 0)
                    {
                        if (cCatalogData.bIsSupport == false)
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        bool bIsOver = false;
                        // The check asks whether adding one more station would exceed the local
                        // station limit. If so, the limit is shown in the message.
                        if (SOLNORIAReturnCode.SUCCESS != cCtrl.CheckMaxStations(1, out bIsOver))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        if (bIsOver)
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, MILALIAMessageID.MSGID_00040007, cCtrl.MAX_LOCALSTATION);
                            return;
                        }

                        int index = 0;
                        if (SOLNORIAReturnCode.SUCCESS != GetDropNo(cHitTestInfo, out index))
                        {
                            MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }

                        // The wait cursor is shown while the chassis setup is built and the
                        // station is added, and it is restored when the using block ends.
                        using (new SOLNORIACurrentCursor(Cursors.WaitCursor))
                        {
                            MILALIAModuleSetting cModuleSetting = null;
                            MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(this.cCoreCtrl);
                            // Besides failing outright, GetInitialChassisUnit can register
                            // messages in the viewer. Any registered message is shown and the
                            // station is not added.
                            if (SOLNORIAReturnCode.SUCCESS != GetInitialChassisUnit(cCatalogData, out cModuleSetting, cMessageViewer))
                            {
                                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                return;
                            }
                            if (cMessageViewer.bMessageIsRegisterd)
                            {
                                cMessageViewer.Show(this);
                                return;
                            }

                            //Preserve the static location on the screen 
                            int ifirstDisplayedScrollingColumnIndex = this.cFigureView.FirstDisplayedScrollingColumnIndex;
                            try
                            {
                                this.cFigureView.SuspendLayout();
                                if (SOLNORIAReturnCode.SUCCESS != cCtrl.AddNewLocalStation(cCatalogData, cModuleSetting, index, null))
                                {
                                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                                    return;
                                }
                                this.cFigureView.FirstDisplayedScrollingColumnIndex = ifirstDisplayedScrollingColumnIndex;
                            }
                            finally
                            {
                                this.cFigureView.ResumeLayout(true);
                            }
                        }

                        // The row at the insertion index is made current, which selects the new
                        // station when it lands at that index.
                        this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        this.cStationList.ClearSelection();
                        this.cStationList.CurrentCell = this.cStationList[0, index];
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
            finally
            {
                // This runs on every exit, including the early returns and failures. It clears
                // both drag columns and rebuilds the figure view.
                m_iCurrentColumnAtFigure = ROW_POSITION_AWAY;
                m_iFromColumnAtFigure = ROW_POSITION_AWAY;
                UpdateFigureView();
            }
        }

        /// <summary>
        /// IPADDRESS昇順でをソート
        /// </summary>
        private void OnSortStationIPAddress_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = null;
                // GetRealActiveControl resolves the control that really holds focus. Sorting
                // happens only when that control is inside the first panel of the catalog split
                // container; otherwise the click does nothing.
                if (SOLNORIAReturnCode.SUCCESS != GetRealActiveControl(this.ActiveControl, out control))
                {
                    MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(control))
                {
                    SortStationIPAddress();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        public override uint JumpStationList(object objJump)
        {
            try
            {
                // Layout is suspended before the argument checks, so the finally block's
                // ResumeLayout stays balanced even on the early returns.
                this.cStationList.SuspendLayout();

                // A null argument returns INVALID_ARGS, and an object that is not a station
                // adapter returns SYSTEM_ERROR.
                if (null == objJump)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                IMNCEIPStationBindingAdapter cBindingAdapter = objJump as IMNCEIPStationBindingAdapter;
                if (null == cBindingAdapter)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The adapter's position in the controller's list is used directly as the station
                // list row index, so the two must stay in the same order. When the adapter is not
                // found, IndexOf gives -1, nothing is selected, and SUCCESS is still returned.
                int? iIndex = (this.cConfigrationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl).cStationBindingAdapterList.IndexOf(cBindingAdapter);

                if (-1 != iIndex)
                {
                    this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.cStationList.ClearSelection();
                    this.cStationList.CurrentCell = this.cStationList[0, (int)iIndex];
                    this.cStationList.Rows[(int)iIndex].Selected = true;
                    // Keyboard focus moves to the station list, so the jumped-to row is ready for
                    // key input.
                    this.cStationList.Focus();
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                this.cStationList.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        public override uint ShowWindowAfterCheck()
        {
            try
            {
                // The output panel is only ever expanded here, never collapsed.
                if (this.m_cOutputWindowSplitContainer.Panel2Collapsed)
                {
                    this.m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 選択行のLocalStation、Adapterリスト取得処理
        /// </summary>
        /// <param name="cLocalStationList">Input and Output parameter.     :Selected Row Binding Data List</param>
        /// <returns>SOLNORIAReturnCode.SUCCESS                  :Success</returns>
        /// <returns>SOLNORIAReturnCode.SYSTEM_ERROR             :Processing failure</returns>
        private uint GetSelectedRowBindingDataList(out List<IMNCEIPStationBindingAdapter> cLocalStationList)
        {
            // The out value is defined before anything can fail, and it ends up null on any
            // failure.
            cLocalStationList = null;

            try
            {
                // Rows are collected in ascending row index, not the order in which they were
                // selected.
                cLocalStationList = new List<IMNCEIPStationBindingAdapter>();

                // 選択行取得
                foreach (DataGridViewRow row in this.cStationList.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
                {
                    // The as cast adds a null entry for any row whose bound item is not a station
                    // adapter.
                    cLocalStationList.Add(row.DataBoundItem as IMNCEIPStationBindingAdapter);
                }

                // The fallback covers cell selection: a row counts only when every visible
                // column's cell in it is selected. With 3 visible columns, a row with 3 selected
                // cells is added and a row with 2 is skipped.
                if (cLocalStationList.Count == 0)
                {
                    foreach (var select in this.cStationList.SelectedCells.Cast<DataGridViewCell>().GroupBy(row => row.RowIndex)
                                                  .Select(groupby => new { RowIndex = groupby.Key, CellCount = groupby.Count() })
                                                  .Where(select => select.CellCount == this.cStationList.Columns.GetColumnCount(System.Windows.Forms.DataGridViewElementStates.Visible)
                                                         ).OrderBy(select => select.RowIndex))
                    {
                        cLocalStationList.Add(this.cStationList.Rows[select.RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter);
                    }
                }
            }
            catch
            {
                cLocalStationList = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 行選択が変化しているかの監視
        /// </summary>
        /// <returns>SOLNORIAReturnCode.SUCCESS                  :Success</returns>
        /// <returns>SOLNORIAReturnCode.SYSTEM_ERROR             :Processing failure</returns>
        private uint OnStationList_SelectionChanged()
        {
            try
            {
                bool bCanMoveUp;
                bool bCanMoveDown;
                // CanMoveStation decides both directions, and its results enable the move buttons.
                // If it fails, the buttons keep their previous state.
                if (SOLNORIAReturnCode.SUCCESS != CanMoveStation(out bCanMoveUp, out bCanMoveDown))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                this.m_MoveUpButton.Enabled = bCanMoveUp;
                this.m_MoveDownButton.Enabled = bCanMoveDown;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
