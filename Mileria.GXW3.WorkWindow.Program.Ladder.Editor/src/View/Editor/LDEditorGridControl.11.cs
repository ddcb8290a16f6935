/*
 * Handles drag-and-drop and the paste commands for the ladder grid, answers UI-state queries about
 * the current cell and edit mode, and drives line-dragging between cells with on-screen guide
 * drawing. The drop and paste handlers build a CommandInfo, pass it to DoCommand and turn each
 * exception type into an error message. A left mouse press records the drag start in
 * m_dragStartRow/Col, sets the link cursor and locks the current cell. Release unlocks the cell
 * and lets OnCellMouseUpSub choose between a synthesized button click and a connect line; the drag
 * fields are then reset to 0. OnPaint draws whatever is queued in m_DrawDragIconQuery and
 * m_DrawLineQuery on top of the grid, and OnCellHitTest sets whether a click counts as a cell hit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region 定義

        /// <summary>
        /// Turns a drop into one editor command at the drop point. A Move without Ctrl becomes a
        /// delete-and-paste of the current selection, and a Copy becomes a plain paste. Afterwards
        /// the current cell is moved to the cell under the drop point.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs dragEventArgs)
        {
            // The wait cursor is disposed when the using block ends, so it is also removed on the
            // early returns and after each catch.
            using (new WaitCursor())
            {
                try
                {
                    // Drops judged immovable leave before any command runs or the current cell
                    // moves.
                    if (IsImmobilityDragDrop(dragEventArgs))
                    {
                        return;
                    }

                    CommandInfo commandInfo = null;
                    int rowIndex = 0;
                    int colIndex = 0;

                    // Each effect bit is tested by masking. Ctrl demotes a move: with Effect =
                    // Move|Copy and Ctrl held, this test fails and the Copy branch below builds a
                    // paste.
                    if ((DragDropEffects.Move == (DragDropEffects.Move & dragEventArgs.Effect)) && !IsCtrlKeyPressed(dragEventArgs))
                    {
                        List<Tuple<Id, List<GridPos>>> gridModel = null;
                        Rectangle? rect = null;
                        // The selection is read before the command is built, so the delete half of
                        // the command knows which source cells to remove.
                        GetSelectedGridModelRange(out gridModel, out rect);

                        bool isShift = IsShiftKeyPressed(dragEventArgs);

                        // The drop point is passed in screen coordinates and converted by
                        // GetCursorPos. The Shift state goes into the parameter unchanged.
                        commandInfo = new CommandInfo(COMMAND_TYPE.DELETEANDPASTE_COMMAND, new DeleteAndPasteCommandParam(gridModel, GetCursorPos(dragEventArgs.X, dragEventArgs.Y), dragEventArgs.Data, isShift));
                    }
                    else if ((DragDropEffects.Copy == (DragDropEffects.Copy & dragEventArgs.Effect)))
                    {
                        byte[] clipboardNumData;
                        // Reads the common clipboard header from the dropped data object; the raw
                        // bytes come back through clipboardNumData.
                        CClipboardPartsType commonClipboardData = this.GetCommonClipBoardData(dragEventArgs.Data, out clipboardNumData);
                        // When no common header is found, the data type sent with the paste stays
                        // 0.
                        uint dataType = 0;

                        if (commonClipboardData != null)
                        {
                            dataType = commonClipboardData.DataType;
                        }

                        commandInfo = new CommandInfo(COMMAND_TYPE.PASTE_COMMAND, new PasteCommandParam(GetCursorPos(dragEventArgs.X, dragEventArgs.Y), dragEventArgs.Data, clipboardNumData, dataType));
                    }

                    DoCommand(commandInfo);

                    // DragEventArgs X/Y are screen coordinates. They go through PointToClient
                    // first, then PointToRowCol turns them into grid indices.
                    this.PointToRowCol(this.PointToClient(new Point(dragEventArgs.X, dragEventArgs.Y)), out rowIndex, out colIndex);

                    // Moves the current cell with focus, focuses the control and activates the
                    // cell, in that order. ClearIstFocus runs only after the cell is active.
                    this.CurrentCell.MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.SetFocus);

                    this.Focus();
                    this.CurrentCell.Activate(rowIndex, colIndex);
                    this.ClearIstFocus();

                    return;
                }
                catch (OutOfMemoryException e)
                {
                    LDEditorErrorMessage.ShowErrorMessage(e);
                }
                catch (LDSystemException e)
                {
                    LDEditorErrorMessage.ShowErrorMessage(e);
                }
                catch (LDApplicationException e)
                {
                    // Four error codes, the missing FB instance cases and the missing last empty
                    // row cases in local or global labels, each get their own message box. All
                    // four use the same caption string.
                    if (e.Code == LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL)
                    {
                        MessageBox.Show(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000950), ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000001), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else if (e.Code == LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL)
                    {
                        MessageBox.Show(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000951), ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000001), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else if (e.Code == LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL)
                    {
                        MessageBox.Show(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_001099), ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000001), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else if (e.Code == LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL)
                    {
                        MessageBox.Show(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_001100), ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.MC3_MSG_000001), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Other application errors are reported with the POU that owns this LD
                        // body (the body's Parent id resolved through the platform adapter) and
                        // the current function mode.
                        int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                        ulong pouID = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                        IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouID);
                        LDEditorErrorMessage.ShowErrorMessage(e, pou, functionMode);
                    }
                    return;
                }
                catch
                {
                    // Any other exception is reported as a programming-error system exception.
                    LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                    return;
                }
            }
        }

        /// <summary>
        /// Pastes from the system clipboard. Unlike the drop path, it passes no target position, no
        /// clipboard bytes and data type 0.
        /// </summary>
        internal void OnPaste()
        {
            try
            {
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.PASTE_COMMAND, new PasteCommandParam(null, Clipboard.GetDataObject(), null, 0));

                DoCommand(commandInfo);
            }
            catch (OutOfMemoryException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDSystemException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDApplicationException e)
            {
                // Here every application error goes through the POU-aware message, with no
                // per-code dialogs as in OnDragDrop.
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouID = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouID);
                LDEditorErrorMessage.ShowErrorMessage(e, pou, functionMode);
            }
            catch
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }
        }

        /// <summary>
        /// Column-insert paste; the parameter object carries no arguments.
        /// </summary>
        internal void OnColInsertPaste()
        {
            try
            {
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.INSERT_COLPASTE_COMMAND, new ColInsertPasteCommandParam());

                DoCommand(commandInfo);
            }
            catch (OutOfMemoryException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDSystemException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDApplicationException e)
            {
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouID = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouID);
                LDEditorErrorMessage.ShowErrorMessage(e, pou, functionMode);
            }
            catch
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }
        }

        /// <summary>
        /// Opens the continue-paste dialog through the same command path.
        /// </summary>
        internal void OnContinuePaste()
        {
            try
            {
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.SHOW_CONTINUEPASTE_DLG_COMMAND, new ShowContinuePasteDialogParam());

                DoCommand(commandInfo);
            }
            catch (OutOfMemoryException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDSystemException e)
            {
                LDEditorErrorMessage.ShowErrorMessage(e);
            }
            catch (LDApplicationException e)
            {
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouID = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouID);
                LDEditorErrorMessage.ShowErrorMessage(e, pou, functionMode);
            }
            catch
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
            }
        }
        #endregion

        #region UI連動用メソッド

        /// <summary>
        /// カレントセルがPOU選択か判定する。
        /// </summary>
        /// <returns></returns>
        internal bool IsCurrentCellTypeByPou()
        {
            // True for both function-block and function cells. Any exception while reading the
            // cell yields false.
            try
            {

                // Reads the value of the cell at the current row and column. Non-ViewCell values
                // fall through to false.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;

                // セル情報がViewCellの場合
                if (cellValue is ViewCell)
                {
                    // ToCellTyep maps the ViewCell to a CELL_TYPE.
                    var cellType = LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell);
                    //FB選択かFB入力かを判定
                    if (CELL_TYPE.FunctionBlockCell == cellType ||
                        CELL_TYPE.FunctionCell == cellType)
                        return true;

                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// カレントセルがFB選択か判定する。
        /// </summary>
        /// <returns></returns>
        internal bool IsCurrentCellTypeByFB()
        {
            try
            {

                // Narrower than IsCurrentCellTypeByPou: only a FunctionBlockCell returns true.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                // FB選択かを判定
                if (cellValue is ViewCell &&
                    CELL_TYPE.FunctionBlockCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell))
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// デバイスコメント表示可能か判定する。
        /// </summary>
        /// <returns></returns>
        internal bool CanShowDeviceComment()
        {
            // Unconditionally true.
            return true;
        }

        /// <summary>
        /// ステートメントノートが編集可能か判定する。
        /// </summary>
        /// <returns></returns>
        internal bool IsEditStatementNote()
        {
            try
            {
                // A missing LD body leaves ldMode at READ, so the note is not editable. A lookup
                // exception also returns false.
                ILdBody ldBody = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId);

                LD_MODE_TYPE ldMode = LD_MODE_TYPE.READ;

                if (null != ldBody)
                {
                    ldMode = ldBody.Mode;
                }

                // 書き込みモード以外は編集不可
                if (LD_MODE_TYPE.WRITE != ldMode)
                {
                    return false;
                }

                // 変換中に実行中書き込みが変更した場合は編集不可
                if (EditorGridModel.PlatformAdapter.GetWritingDuringExecutionOnConvert())
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 編集モード取得
        /// <return name="LD_MODE_TYPE">編集モード</retrun>
        /// </summary>
        internal LD_MODE_TYPE GetEditMode()
        {
            try
            {
                // UNKNOWN is returned both when the body is null and when the lookup throws.
                ILdBody ldBody = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId);

                if (null != ldBody)
                {
                    return ldBody.Mode;
                }
            }
            catch
            {
                return LD_MODE_TYPE.UNKNOWN;
            }
            return LD_MODE_TYPE.UNKNOWN;
        }

        #endregion

        #region イベントハンドラオーバーライド

        protected override void OnCellMouseDown(GridCellMouseEventArgs gridCellMouseEventArgs)
        {
            // Right clicks are ignored, so no drag state is recorded for them.
            if (MouseButtons.Right == gridCellMouseEventArgs.MouseEventArgs.Button)
            {
                return;
            }

            // Presses on the header row never start a drag.
            if (gridCellMouseEventArgs.RowIndex == LadderEditorDefine.ROW_HEDDER_CELL)
            {
                return;
            }

            int r = gridCellMouseEventArgs.RowIndex;
            int c = gridCellMouseEventArgs.ColIndex;

            // At or left of the pointer column width, only a press near the blue icon records the
            // drag start. The cursor is not changed and the cell is not locked, so release treats
            // it as a click.
            if (gridCellMouseEventArgs.ColIndex <= GridModelCommon.PointerGridGeometry.ColSize)
            {
                // ＋ボタンだった場合
                if (IsNearBlueIcon(gridCellMouseEventArgs.MouseEventArgs.Location))
                {
                    m_dragStartCol = c;
                    m_dragStartRow = r;
                }

                return;
            }

            // 編集専用の場合はラインドラッグもできない
            if (false == EditorGridModel.Option.IsEnableEditIcon)
            {
                return;
            }

            // A press on the icon of the cell that is already current records the start and
            // returns early. The cursor stays Default, so release can raise a button click.
            if ((CurrentCell.ColIndex == c) && (CurrentCell.RowIndex == r)
                && IsNearBlueIcon(gridCellMouseEventArgs.MouseEventArgs.Location))
            {
                m_dragStartCol = c;
                m_dragStartRow = r;
                return;
            }

            // GetNearCell overwrites r and c with the cell nearest the pointer. When no cell is
            // near enough, nothing is recorded.
            bool bResult = GetNearCell(gridCellMouseEventArgs.MouseEventArgs.Location, out r, out c);
            if (!bResult)
            {
                return;
            }

            m_dragStartCol = c;
            m_dragStartRow = r;

            // The previous-cell tracking starts at the drag start cell.
            m_prevCol = c;
            m_prevRow = r;

            // The link cursor marks a line drag in progress. OnCellMouseUpSub tests for a
            // non-Default cursor to tell a drag from a click.
            this.Cursor = m_linkCursor;
            DrowIcon(r, c);

            // The current cell is locked during the drag; OnCellMouseUp unlocks it.
            this.CurrentCell.Lock();
        }

        protected override void OnCellMouseUp(GridCellMouseEventArgs gridCellMouseEventArgs)
        {
            if (MouseButtons.Right == gridCellMouseEventArgs.MouseEventArgs.Button)
            {
                return;
            }

            // カレントセルがロックしていた場合、解除する
            if (this.CurrentCell.IsLocked)
                this.CurrentCell.Unlock();

            OnCellMouseUpSub(gridCellMouseEventArgs);

            // The cursor is reset only after OnCellMouseUpSub has read it to tell a click from a
            // drag.
            this.Cursor = Cursors.Default;

            // All drag coordinates go back to 0 after every left or middle release.
            m_prevCol = 0;
            m_prevRow = 0;
            m_dragStartCol = 0;
            m_dragStartRow = 0;
        }

        protected void OnCellMouseUpSub(GridCellMouseEventArgs gridCellMouseEventArgs)
        {
            // Clearing both queues and refreshing removes the guide overlays before the release is
            // handled.
            m_DrawDragIconQuery.Clear();
            m_DrawLineQuery.Clear();
            this.Refresh();

            int row;
            int col;
            // Finds the cell nearest the release point, to compare it with the recorded start.
            GetNearCell(gridCellMouseEventArgs.MouseEventArgs.Location, out row, out col);

            // A click is a press and release on the same cell near the icon with the Default
            // cursor. It is forwarded as a button click with click count 1.
            if (IsNearBlueIcon(gridCellMouseEventArgs.MouseEventArgs.Location) && (Cursors.Default == this.Cursor)
                && (m_dragStartRow == row) && (m_dragStartCol == col))
            {

                GridCellButtonClickedEventArgs gridCellButtonClickedEventArgs
                    = new GridCellButtonClickedEventArgs(gridCellMouseEventArgs.RowIndex, gridCellMouseEventArgs.ColIndex, 1, gridCellMouseEventArgs.CellButton);

                this.OnCellButtonClicked(gridCellButtonClickedEventArgs);
            }
            else if (Cursors.Default != this.Cursor)
            {
                // A connect line is drawn only when the release cell differs from the start cell
                // and its row is not special.
                if ((m_dragStartRow != row) || (m_dragStartCol != col))
                {
                    if (false == IsSpecialCell(row))
                    {
                        DrowConnectLine(m_dragStartRow, m_dragStartCol, row, col);

                        //ドロップ後のセルにカレントセルを移動します
                        this.CurrentCell.SetPositionNoActivate(gridCellMouseEventArgs.RowIndex, gridCellMouseEventArgs.ColIndex);

                        // Records where the dragged line ended.
                        m_dragDestCol = col;
                        m_dragDestRow = row;
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Base painting runs first, so the icons and guide lines are drawn over the cells.
            base.OnPaint(pe);
            // While any arrow, Page Up or Page Down key is held, and whenever edit icons are
            // disabled, the overlays are not drawn.
            if (!System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Down)
                && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Up)
                && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Right)
                && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Left)
                && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Next)
                && !System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.Prior)
                && EditorGridModel.Option.IsEnableEditIcon)
            {

                // Icons are painted first, then lines, so lines lie over icons.
                foreach (var pos in m_DrawDragIconQuery)
                {
                    DrawDragIcons(pos, pe.Graphics);
                }

                foreach (var query in m_DrawLineQuery)
                {
                    DrawDragLines(query.Item1, query.Item2, pe.Graphics);
                }

            }

            // DisposeHideIstControl is called on every paint, whether or not overlays were drawn.
            this.DisposeHideIstControl();
        }

        private void DrawDragIcons(GridPos pos, Graphics g)
        {
            // Without a current-cell renderer there are no cell bounds to draw against.
            if (null == this.CurrentCell.Renderer)
            {
                return;
            }

            // For m_IntervalTime milliseconds after ScrollTime, icons are not drawn.
            if ((DateTime.Now - this.ScrollTime).TotalMilliseconds < m_IntervalTime)
            {
                return;
            }

            Rectangle r = this.CurrentCell.Renderer.GetCellBoundsCore(pos.Row, pos.Col);

            // The icon's base Y comes from GetFBFunPosY, given the cell's top edge.
            int iY = this.GetFBFunPosY(pos.Row, pos.Col, r.Y);

            int iconW = LadderEditorDefine.ICON_WIDTH;
            int iconFrameW = LadderEditorDefine.ICON_FRAME_WIDTH;
            // The icon straddles the cell's right edge, half its width to the left, less
            // ICON_ADJUST. For example, a cell at X=100 with width 40, icon width 10 and adjust 2
            // gives 100+40-5-2=133.
            int iX = r.X + r.Width - iconW / 2 - LadderEditorDefine.ICON_ADJUST;

            // The close-row check is made on pos.Row + 1, and it selects the icon height used for
            // the vertical offset.
            var closeRow = this.EditorGridModel.IsCloseRow(pos.Row + 1);
            int iIconHeight = GetIconHeight(closeRow);
            int iY2 = iY + iIconHeight - iconW / 2;

            // The icon is drawn only when both corner coordinates are positive.
            if ((0 < iX) && (0 < iY2))
            {
                // Draws a black frame, then a yellow fill inset by the frame width, then a smaller
                // inner square at one third of the icon width.
                using (Pen p = new Pen(Color.Black, iconFrameW))
                {
                    //枠
                    g.DrawRectangle(p, iX, iY2, iconW, iconW);
                    g.FillRectangle(Brushes.Yellow, iX + iconFrameW, iY2 + iconFrameW, iconW - iconFrameW, iconW - iconFrameW);
                    //＋
                    g.DrawRectangle(p, iX + iconW / 3, iY2 + iconW / 3, iconW / 2, iconW / 2);
                }
            }
        }

        private void AddDrawDragIconQuery(int row, int col)
        {
            // The same scroll-interval guard as in drawing also stops icons being queued right
            // after a scroll.
            if ((DateTime.Now - ScrollTime).TotalMilliseconds < m_IntervalTime)
            {
                return;
            }

            // Only cells for which IsContactIcon holds are queued.
            if (false == IsContactIcon(row, col))
            {
                return;
            }

            if (null == this.CurrentCell.Renderer)
            {
                return;
            }

            // GridPos takes the column first, then the row.
            m_DrawDragIconQuery.Add(new GridPos(col, row));
        }

        /// <summary>
        /// Draws an L-shaped guide from the source connector to the target connector, with two
        /// segments meeting at a bend cell. Hidden cells fall back to column 0 bounds.
        /// </summary>
        private void DrawDragLines(GridPos fromPos, GridPos toPos, Graphics g)
        {
            var fRow = fromPos.Row;
            var fCol = fromPos.Col;
            var tRow = toPos.Row;
            var tCol = toPos.Col;

            Rectangle fromCell;
            Rectangle toCell;
            Rectangle bdC;

            var fY = 0;
            var tY = 0;
            var bendCell = 0;

            // Each end's close-row flag, checked on row + 1, selects the icon height added to that
            // end's Y.
            var isFromClsRw = EditorGridModel.IsCloseRow(fRow + 1);
            var isToClsRw = EditorGridModel.IsCloseRow(tRow + 1);

            // Ｙ座標からドラッグ線の位置を計算し直す
            if ( false == IsVisibleCell(fRow, fCol) && (fCol <= tCol) )
            {
                fromCell = this.CurrentCell.Renderer.GetCellBoundsCore(fRow, 0);
                fY = fromCell.Y;
            }
            else
            {
                fromCell = this.CurrentCell.Renderer.GetCellBoundsCore(fRow, fCol);
                fY = GetFBFunPosY(fRow, fCol, fromCell.Y);
            }

            // A hidden target cell always falls back to column 0 of its row.
            if (false == IsVisibleCell(tRow, tCol))
            {
                toCell = this.CurrentCell.Renderer.GetCellBoundsCore(tRow, 0);
                tY = toCell.Y;
            }
            else
            {
                toCell = this.CurrentCell.Renderer.GetCellBoundsCore(tRow, tCol);
                tY = GetFBFunPosY(tRow, tCol, toCell.Y);
            }
            // Moving down (fRow < tRow), the bend is at (tRow, fCol): down the source column, then
            // across. Otherwise it is at (fRow, tCol): across the source row, then up to the
            // target.
            if (fRow < tRow)
            {
                if (false == IsVisibleCell(tRow, fCol))
                {
                    bdC = this.CurrentCell.Renderer.GetCellBoundsCore(tRow, 0);
                    bendCell = bdC.Y;
                }
                else
                {
                    bdC = this.CurrentCell.Renderer.GetCellBoundsCore(tRow, fCol);
                    bendCell = GetFBFunPosY(tRow, fCol, bdC.Y);
                }
            }
            else
            {
                if (false == IsVisibleCell(fRow, tCol))
                {
                    bdC = this.CurrentCell.Renderer.GetCellBoundsCore(fRow, 0);
                    bendCell = bdC.Y;
                }
                else
                {
                    bdC = this.CurrentCell.Renderer.GetCellBoundsCore(fRow, tCol);
                    bendCell = GetFBFunPosY(fRow, tCol, bdC.Y);
                }
            }

            // Connector X is each cell's right edge; Y is the base Y plus that row's icon height.
            int fX = fromCell.X + fromCell.Width;
            int fY2 = fY + GetIconHeight(isFromClsRw);

            int tX = toCell.X + toCell.Width;
            int tY2 = tY + GetIconHeight(isToClsRw);

            int bX = bdC.X + bdC.Width;

            int bY;
            // The bend's icon height comes from whichever end shares the bend row: the target when
            // moving down, otherwise the source.
            if (fRow < tRow)
            {
                bY = bendCell + GetIconHeight(isToClsRw);
            }
            else
            {
                bY = bendCell + GetIconHeight(isFromClsRw);
            }

            using (Pen p = new Pen(Color.GreenYellow, LadderEditorDefine.GUIDE_LINE_WIDTH))
            {
                // When both the source cell and the bend-column cell in the source row are hidden,
                // the guide starts from a grid edge.
                if ((false == IsVisibleCell(fRow, fCol)) && (false == IsVisibleCell(fRow, tCol)))
                {
                    // For a target at or above the source row, a single vertical line runs from
                    // the bottom of GridBounds to the target connector.
                    if (fRow >= tRow)
                    {
                        g.DrawLine(p, tX, this.GridBounds.Height
                           , tX, tY2);
                    }
                    else
                    {
                        // For a target below, the line drops from the header row's height to the
                        // bend, then runs across to the target.
                        g.DrawLine(p, bX, this.GetRowHeight(LadderEditorDefine.ROW_HEDDER_CELL)
                          , bX, bY);
                        g.DrawLine(p, bX, bY, tX, tY2);
                    }
                }
                else
                {
                    //Grid座標からピクセル座標に変換 出力セルのコネクタの位置から入力セルのコネクタ
                    g.DrawLine(p, fX, fY2
                        , bX, bY);
                    g.DrawLine(p, bX, bY
                        , tX, tY2);
                }
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Sets Result to 1 to treat the pointer position as a cell hit, or 0 to reject it. Once
        /// the editor is finishing, Result is left untouched.
        /// </summary>
        internal virtual void OnCellHitTest(object sender, GridCellHitTestEventArgs gridCellHitTestEventArgs)
        {
            try
            {
                if (m_bEditorFinish)
                {
                    return;
                }

                if (false == this.CurrentCell.HasCurrentCell)
                {
                    // With no current cell, every position counts as a hit.
                    gridCellHitTestEventArgs.Result = 1;
                    return;
                }

                Keys modifierKeys = Control.ModifierKeys;

                // Only Ctrl alone or Shift alone rejects the hit. Ctrl+Shift is Control|Shift,
                // which equals neither, so it falls through to the checks below.
                if (Keys.Control == modifierKeys || Keys.Shift == modifierKeys)
                {
                    gridCellHitTestEventArgs.Result = 0;
                    return;
                }

                // A position near the blue icon is always a hit.
                if (IsNearBlueIcon(gridCellHitTestEventArgs.MouseEventArgs.Location))
                {
                    gridCellHitTestEventArgs.Result = 1;
                    return;
                }

                int r, c;
                // A position not near any cell is rejected; otherwise it is a hit. Exceptions are
                // swallowed, leaving Result as last set.
                if (false == GetNearCell(gridCellHitTestEventArgs.MouseEventArgs.Location, out r, out c))
                {
                    gridCellHitTestEventArgs.Result = 0;
                    return;
                }

                gridCellHitTestEventArgs.Result = 1;
            }
            catch
            {
            }
        }

        #endregion
    }
}
