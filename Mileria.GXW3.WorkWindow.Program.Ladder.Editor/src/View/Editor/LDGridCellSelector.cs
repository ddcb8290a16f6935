/*
 * Selects rows or cell ranges in a grid control and restores the selection after an edit changes
 * the row count. The selection calls add their range to the grid's existing selection. After a row
 * edit, SelectAfterRowEdit queues a delegate on the control's thread through BeginInvoke. That
 * delegate clamps each selected row or cell range and the current cell to the current row count,
 * then reselects the ranges. The start row passed to the constructor is what the single-argument
 * SelectRow uses.
 */
#region using namespace using
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
#endregion using namespace using



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// セル選択用クラス
    /// </summary>
    public class LDGridCellSelector : ISelectRow, ISelectCell
    {
         #region プロパティ

        /// <summary>
        /// グリッドコントロール
        /// </summary>
        internal GridControl GridControl
        {
            get;
            private set;
        }
        /// <summary>
        /// カレント行番号
        /// </summary>
        internal int CurrentRowIndex
        {
            get;
            private set;
        }
        /// <summary>
        /// カレント列番号
        /// </summary>
        internal int CurrentColIndex
        {
            get;
            private set;
        }
        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gridControl">対象のグリッドコントロール</param>
        /// <param name="currentRow">セレクトの起点行番号</param>
        /// <param name="currentCol">セレクトの起点列番号</param>
        public LDGridCellSelector(GridControl gridControl, int currentRow, int currentCol)
        {
            GridControl = gridControl;
            CurrentRowIndex = currentRow;
            CurrentColIndex = currentCol;
        }
        #endregion コンストラクタ

         
        #region ISelectRow メンバ

        public void SelectRow(int rowCount)
        {
            // The range runs from CurrentRowIndex for rowCount rows inclusive. For example, a
            // start of 5 and a count of 3 gives rows 5 to 7.
            GridRangeInfo range = GridRangeInfo.Rows(CurrentRowIndex, CurrentRowIndex + rowCount - 1);

            // No Clear comes first, so the rows are added to whatever is already selected.
            // LDGridSelectRow differs here because it clears first.
            GridControl.Selections.SelectRange(range, true);
 
            return;
        }

        public void SelectRow(int startRow, int rowCount)
        {
            // Uses the explicit start row instead of CurrentRowIndex. For example, (12, 2) selects
            // rows 12 and 13.
            GridRangeInfo range = GridRangeInfo.Rows(startRow, startRow + rowCount - 1);

            GridControl.Selections.SelectRange(range, true);

            return;
        }

        #endregion
        
        #region ISelectCell メンバ

        public void SelectCells(int top, int left, int bottom, int right)
        {
            // Selects the inclusive rectangle from (top, left) to (bottom, right), again added to
            // the existing selection.
            GridRangeInfo range = GridRangeInfo.Cells(top, left, bottom, right);

            GridControl.Selections.SelectRange(range, true);

            return;
        }

        #endregion
 
        #region その他メソッド
        /// <summary>
        /// 編集が完了した後の再選択処理を行うデリゲート
        /// </summary>
        /// <param name="gridControl"></param>
        private delegate void SelectRange(GridControl gridControl);

        /// <summary>
        /// 編集が完了した後の再選択処理を行うデリゲートインスタンス
        /// </summary>
        SelectRange selectRange = delegate(GridControl gridControl)
        {
            // Any exception in the reselection is swallowed, so a failure leaves the selection as
            // far as it was rebuilt and reports nothing.
            try
            {

                // Adjusted copies are collected first and the selection is cleared afterwards, so
                // the loop never changes the collection it is enumerating.
                var copyRanges = new List<GridRangeInfo>();

                foreach (GridRangeInfo range in gridControl.Selections.Ranges)
                {
                    GridRangeInfo newRange = range;

                    int newTop = range.Top;
                    int newBottom = range.Bottom;

                    // Rows beyond the last row are pulled back to RowCount. For example, with
                    // RowCount 40, rows 35 to 50 become 35 to 40, and rows 45 to 50 become 40 to
                    // 40.
                    if (gridControl.RowCount < newTop)
                    {
                        newTop = gridControl.RowCount;
                    }

                    if (gridControl.RowCount < newBottom)
                    {
                        newBottom = gridControl.RowCount;
                    }


                    // Only row and cell ranges are rebuilt with the clamped rows. Any other range
                    // type is copied back unchanged.
                    if (GridRangeInfoType.Rows == range.RangeType)
                    {
                        newRange = GridRangeInfo.Rows(newTop, newBottom);
                    }
                    else if (GridRangeInfoType.Cells == range.RangeType)
                    {
                        newRange = GridRangeInfo.Cells(newTop, range.Left, newBottom, range.Right);
                    }

                    copyRanges.Add(newRange);

                }

                // The old ranges are dropped before the clamped copies are reapplied, so
                // out-of-range rows do not stay selected.
                gridControl.Selections.Clear();

                foreach (GridRangeInfo range in copyRanges)
                {
                    gridControl.Selections.SelectRange(range, true);
                }

                // If the current cell sits below the last row, it moves to the last row in the
                // same column and is scrolled into view.
                if (gridControl.RowCount < gridControl.CurrentCell.RowIndex)
                {
                    gridControl.CurrentCell.MoveTo(gridControl.RowCount, gridControl.CurrentCell.ColIndex,
                         Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
                }
            }
            catch (System.Exception)
            {
            }

            return;
        };


        /// <summary>
        /// 選択解除
        /// </summary>
        public void Clear()
        {
            // Removes every selection range from the grid, including ranges that were not added
            // through this class.
            this.GridControl.Selections.Clear();
        }

        /// <summary>
        /// グリッドコントロールで編集が終了した後の再選択処理
        /// </summary>
        public void SelectAfterRowEdit()
        {
            // BeginInvoke needs a window handle, so nothing is reselected before the control's
            // handle exists. The delegate runs later on the UI thread, after the current message
            // has been processed.
            if (GridControl.IsHandleCreated == true)
            {
                GridControl.BeginInvoke(this.selectRange, this.GridControl);
            }
        }

        #endregion


    }//end of LDGridCellSelector

}
