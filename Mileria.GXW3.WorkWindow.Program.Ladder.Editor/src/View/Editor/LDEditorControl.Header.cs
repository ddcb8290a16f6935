/*
 * Draws the borders of the icon header cell and decides which cells of the ladder editor grid are
 * merged into one. The border choice depends on three things: the mode selected in the mode combo,
 * whether the mouse hovers over the cell and whether it is the grid's current cell. Cell merging
 * is done by answering the grid's QueryCoveredRange event. The title row merges the mode-selection
 * combo columns. Cells below and right of the title cells merge by statement and by the span of
 * the view cell they hold. View cells are looked up through m_editorGridmodel.BlockManeger for the
 * sending grid's LadderViewModel, which is found by the grid's LDEditorGridControlID.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LDEditorのビューを定義するクラスです。
    /// </summary>
    public partial class LDEditorControl : UserControl, Microsoft.VisualC.MFC.ICommandTarget
    {

        #region プロパティ定義

        #endregion

        #region インデクサー定義
        #endregion

        #region 定数

        #endregion

        /// <summary>
        /// セルが表示される際に呼ばれます。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="control">コントロール</param>
        /// <param name="style">セルのスタイル</param>
        private void CreateIconHeaderBorder(int rowIndex, int colIndex, LDEditorGridControl control, GridStyleInfo style)
        {
            //初期値をfalseに再初期化。
            bool isMouseHoverAtIconButtonCell = false;
            // Both flags are recomputed on each call from the grid's own state, so a repaint after
            // the mouse moves or the current cell changes gets fresh borders.
            bool isCurrentCell = false;

            // The hover position is read from MouseHoverRow and MouseHoverCol on the grid control,
            // so this only reflects hover if that control keeps them up to date.
            if (control.MouseHoverRow == rowIndex && control.MouseHoverCol == colIndex)
            {
                isMouseHoverAtIconButtonCell = true;
            }
            // The current cell is compared by both row and column; a matching row alone does not
            // count as selected.
            if (control.CurrentCell.RowIndex == rowIndex && control.CurrentCell.ColIndex == colIndex)
            {
                isCurrentCell = true;
            }
            // The active mode is found by the position of the current mode string in the combo's
            // string collection. When that position matches none of the four mode indexes below,
            // no border is assigned and the style keeps whatever borders it already had.
            int index = m_modeSelectionComboStringCollection.IndexOf(m_currentmodestring);

            // Write, read and monitor write modes share one layout: left is a plain Solid line,
            // right and bottom are Medium in the mode's BOTTOM colour (selected or not selected),
            // and top depends on hover.
            if (Write_Mode_Index == index)
            {
                #region ライトモード動作

                // While hovered, the top border is reduced to a plain Solid line instead of the
                // coloured Medium top, which makes the hovered cell look different from the
                // resting one.
                if (isMouseHoverAtIconButtonCell)
                {
                    if (isCurrentCell)
                    {
                        #region ライトモードでマウスにハイライトされ選択状態
                        // Hovered and current: right and bottom use the selected bottom colour,
                        // the same colour used when not hovered, so only the top line changes with
                        // hover.
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region ライトモードでマウスにハイライトされ選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }
                else
                {
                    // Not hovered: the top border becomes Medium in the mode's TOP colour, picked
                    // by whether the cell is current.
                    if (isCurrentCell)
                    {
                        #region ライトモードでマウスにハイライトされておらず選択状態
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_SELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region ライトモードでマウスにハイライトされておらず選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_NOTSELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_WRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }

                #endregion
            }
            else if (Read_Mode_Index == index)
            {
                #region リードモード動作

                // Read mode repeats the write mode layout with the READMODE colour set.
                if (isMouseHoverAtIconButtonCell)
                {
                    if (isCurrentCell)
                    {
                        #region リードモードでマウスにハイライトされ選択状態
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region リードモードでマウスにハイライトされ選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }
                else
                {
                    if (isCurrentCell)
                    {
                        #region リードモードでマウスにハイライトされておらず選択状態
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_SELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region リードモードでマウスにハイライトされておらず選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_NOTSELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_READMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }

                #endregion
            }
            else if (Monitor_Write_Mode_Index == index)
            {
                #region モニタライトモード動作
                // Monitor write mode repeats the same layout with the MONITORWRITEMODE colours.
                if (isMouseHoverAtIconButtonCell)
                {
                    if (isCurrentCell)
                    {
                        #region モニタライトモードでマウスにハイライトされ選択状態
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region モニタライトモードでマウスにハイライトされ選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }
                else
                {
                    if (isCurrentCell)
                    {
                        #region モニタライトモードでマウスにハイライトされておらず選択状態
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_SELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region モニタライトモードでマウスにハイライトされておらず選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORWRITEMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }

                #endregion
            }
            else if (Monitor_Read_Mode_Index == index)
            {
                #region モニタリードモード動作

                // Monitor read mode differs from the other three: the top border stays Medium in
                // every case, and hover swaps between HIGHLIGHT and NOTHIGHLIGHT top colours
                // instead of dropping to a plain line.
                if (isMouseHoverAtIconButtonCell)
                {
                    if (isCurrentCell)
                    {
                        #region モニタリードモードでマウスにハイライトされ選択状態
                        // Hovered and current: the top uses the highlight-selected colour, while
                        // right and bottom still use the selected bottom colour.
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_HIGHLIGHT_SELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region モニタリードモードでマウスにハイライトされ選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_HIGHLIGHT_NOTSELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }
                else
                {
                    if (isCurrentCell)
                    {
                        #region モニタリードモードでマウスにハイライトされていない選択状態
                        // Current but not hovered: the top switches to the no-highlight selected
                        // colour; right and bottom are the same as when hovered.
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTHIGHLIGHT_SELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_SELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_SELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                    else
                    {
                        #region モニタリードモードでマウスにハイライトされていない選択状態でない
                        style.Borders.Top = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTHIGHLIGHT_NOTSELECTED_BORDER_TOP);
                        style.Borders.Right = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTSELECTED_BORDER_BOTTOM);
                        style.Borders.Left = new GridBorder(GridBorderStyle.Solid);
                        style.Borders.Bottom = new GridBorder(GridBorderStyle.Medium, COLOR_MONITORREADMODE_NOTSELECTED_BORDER_BOTTOM);
                        #endregion
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Handles the grid's covered-range query for one cell. Setting e.Range together with
        /// e.Handled tells the grid that the cell belongs to that merged rectangle. If Handled is
        /// left false, the grid keeps its default handling. Any exception thrown while working out
        /// a range is discarded by the empty catch, and e keeps whatever was set before the throw.
        /// </summary>
        internal virtual void OnQueryCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            try
            {

                // In the title row, every column from Mode_Selection_Combo_Left to
                // Mede_Selection_Combo_Right reports the same range, so that whole span paints as
                // one cell for the mode combo.
                if (ROW_TITLECELL == e.RowIndex && LadderEditorDefine.Mode_Selection_Combo_Left <= e.ColIndex && LadderEditorDefine.Mede_Selection_Combo_Right >= e.ColIndex)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, LadderEditorDefine.Mode_Selection_Combo_Left, e.RowIndex, LadderEditorDefine.Mede_Selection_Combo_Right);
                    e.Handled = true;
                }
                else if (ROW_TITLECELL < e.RowIndex && COL_TITLECELL < e.ColIndex)
                {
                    Syncfusion.Windows.Forms.Grid.GridControl control = (Syncfusion.Windows.Forms.Grid.GridControl)sender;
                    // Rows the model reports as close rows are marked handled without assigning a
                    // range.
                    if (m_editorGridmodel.IsCloseRow(e.RowIndex))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        #region 文をまとめる

                        // Only the statement pointer column can start a statement merge; other
                        // columns in the row reach setCurrentCellCovertRange alone.
                        if (COL_POINTER_STATEMENT_CELL == e.ColIndex)
                        {   
                            //文ポインタで文まとめ
                            setStatementCoveredRange(sender, e);
                        }

                        if (COL_PISTATEMENTCELL == e.ColIndex)
                        {
                            //機能番号入力で文まとめ
                            setPIStatementCoveredRange(sender, e);
                        }
                        #endregion
                        
                        #region 複数セルまとめわれているアイテム
                        // Runs after the statement checks for every cell in this area. When it
                        // finds a matching view cell it overwrites e.Range, so its result wins
                        // over a statement range for the same cell.
                        setCurrentCellCovertRange(sender, e);
                        #endregion
                    }
                }
            }
            catch
            {
            }
        }

        #region 文をまとめる

        /// <summary>
        /// Merges a statement row from the statement pointer column to the grid's last column, but
        /// only when the model holds a StatementViewCell at this row. The model is queried at
        /// COL_GRID_POINTER_STATEMENT_CELL, the model-side column, while the range uses the view
        /// column COL_POINTER_STATEMENT_CELL.
        /// </summary>
        private void setStatementCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            LDEditorGridControl control = (LDEditorGridControl)sender;
            LadderViewModel model = m_editorGridmodel.GetLadderViewModel(control.LDEditorGridControlID);

            // The load info is rebuilt from the sender on each query, so the lookup always uses
            // the grid that raised the event.
            ViewCell tmpViewCell = m_editorGridmodel.BlockManeger.GetViewCell(CreateLoadGridInfo(sender), e.RowIndex, COL_GRID_POINTER_STATEMENT_CELL, model);
            if (null != tmpViewCell
                && tmpViewCell is StatementViewCell
                && COL_POINTER_STATEMENT_CELL <= e.ColIndex)
            {
                //2009.9  文の文字数が少ないと右にいてもBOXの途中までしかCoveredRangeを行わないので文の右の境界を広げる
                e.Range = GridRangeInfo.Cells(e.RowIndex, COL_POINTER_STATEMENT_CELL, e.RowIndex, m_editorGridmodel.GetColCount());
                // Example: for row 5 the range runs from (5, COL_POINTER_STATEMENT_CELL) to (5,
                // GetColCount()). A short statement is therefore still drawn as one box reaching
                // the right edge.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same as the statement merge, but for a PIStatementViewCell found at
        /// COL_GRID_PISTATEMENTCELL. The merge starts at the view column COL_PISTATEMENTCELL.
        /// </summary>
        private void setPIStatementCoveredRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            LDEditorGridControl control = (LDEditorGridControl)sender;
            LadderViewModel model = m_editorGridmodel.GetLadderViewModel(control.LDEditorGridControlID);

            ViewCell tmpViewCell = m_editorGridmodel.BlockManeger.GetViewCell(CreateLoadGridInfo(sender), e.RowIndex, COL_GRID_PISTATEMENTCELL, model);
            if (null != tmpViewCell
                && tmpViewCell is PIStatementViewCell
                && COL_PISTATEMENTCELL <= e.ColIndex)
            {
                //2009.9  文の文字数が少ないと右にいてもBOXの途中までしかCoveredRangeを行わないので文の右の境界を広げる
                e.Range = GridRangeInfo.Cells(e.RowIndex, COL_PISTATEMENTCELL, e.RowIndex, m_editorGridmodel.GetColCount());
                e.Handled = true;
            }
        }

        #endregion

        #region 複数セルまとめわれているアイテム
        
        /// <summary>
        /// Builds the merged range for view cells that occupy more than one grid cell. The model
        /// column is the grid column minus COL_OFFSET. Temporary NOPs and vertical lines are
        /// skipped in the first lookup, so a cell hidden behind them is the one returned.
        /// </summary>
        private void setCurrentCellCovertRange(object sender, GridQueryCoveredRangeEventArgs e)
        {
            LDEditorGridControl control = (LDEditorGridControl)sender;
            LadderViewModel model = m_editorGridmodel.GetLadderViewModel(control.LDEditorGridControlID);
            LadderViewModel.GetCellMethodOption option = new LadderViewModel.GetCellMethodOption();
            option.IgnoreNopTemporary = true;
            option.IgnoreVLine = true;
            ViewCell viewcell = m_editorGridmodel.BlockManeger.GetViewCell(CreateLoadGridInfo(sender), e.RowIndex, e.ColIndex - LadderEditorDefine.COL_OFFSET, model, option);
            // A note cell is stretched from its own column to the last grid column on the same
            // row, whatever its stored size.
            if (null != viewcell && viewcell is NoteViewCell)
            {
                e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex, m_editorGridmodel.GetColCount()); ;
                e.Handled = true;
                return;
            }
            else if (null != viewcell && viewcell is HiddenViewCell)
            {
                //hiddenviewcellはspanを参照して矩形領域を求める。
                HiddenViewCell hidden = viewcell as HiddenViewCell;
                // A hidden cell reports how far it reaches in each direction. Example: at (10, 6)
                // with TopSpan 1, LeftSpan 2, BottomSpan 0 and RightSpan 1, the range is rows 9 to
                // 10 and columns 4 to 7.
                e.Range = GridRangeInfo.Cells(e.RowIndex - hidden.TopSpan, e.ColIndex - hidden.LeftSpan, e.RowIndex + hidden.BottomSpan, e.ColIndex + hidden.RightSpan);
                e.Handled = true;
                return;
            }
            else if (null != viewcell && (viewcell is PouViewCell || viewcell is IstViewCell))
            {
                //ユーザーFBとインスタンスは先頭から8セル有るので固有処理
                ViewCell view = m_editorGridmodel.BlockManeger.GetViewCell(CreateLoadGridInfo(sender), e.RowIndex, e.ColIndex - LadderEditorDefine.COL_OFFSET, model);
                // For user FB and instance cells the cell is looked up again without the option,
                // so vertical lines and temporary NOPs are not skipped. The range is sized from
                // that second cell's Dimension. If the second lookup returns null, control falls
                // through to the general size check below.
                if (null != view)
                {
                    // The range starts at the queried cell and grows down and right by the size
                    // minus one. Example: RowSize 1 and ColSize 8 at (4, 3) give (4, 3) to (4,
                    // 10).
                    e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex + ((Mileria.GXW3.Domain.Managed.Grid.Cell)view).Dimension.RowSize - 1, e.ColIndex + ((Mileria.GXW3.Domain.Managed.Grid.Cell)view).Dimension.ColSize - 1);
                    e.Handled = true;
                    return;
                }
            }
            // Handles all other cell types, plus a user FB or instance cell whose second lookup
            // was null.
            if (null != viewcell)
            {
                // A 1x1 cell sets nothing here, so a statement range set earlier in
                // OnQueryCoveredRange stays in effect. Larger cells span from the queried cell by
                // their row and column sizes, as in the example above.
                if (1 < ((Mileria.GXW3.Domain.Managed.Grid.Cell)viewcell).Dimension.ColSize || 1 < ((Mileria.GXW3.Domain.Managed.Grid.Cell)viewcell).Dimension.RowSize)
                {
                    e.Range = GridRangeInfo.Cells(e.RowIndex, e.ColIndex, e.RowIndex + ((Mileria.GXW3.Domain.Managed.Grid.Cell)viewcell).Dimension.RowSize - 1, e.ColIndex + ((Mileria.GXW3.Domain.Managed.Grid.Cell)viewcell).Dimension.ColSize - 1);
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
