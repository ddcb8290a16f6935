// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), continued: the steps a
// grid hooks around a change of the current cell (changing, validating the edited text, editing
// complete) and the model's ClearingCells event (the Delete key's range, which a handler may narrow)
// that the comment setting grid overrides, with the ranges a clipboard step covers, the model's
// current cell, the intersection of two ranges and a cell's choice list. Only those.
using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridClearingCellsEventArgs : EventArgs
    {
        public GridClearingCellsEventArgs(GridRangeInfoList rangeList) { RangeList = rangeList; }
        /// <summary>The ranges to clear; a handler replaces it to clear less.</summary>
        public GridRangeInfoList RangeList { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridClearingCellsEventHandler(object sender, GridClearingCellsEventArgs e);

    public partial class GridModel
    {
        public event GridClearingCellsEventHandler ClearingCells;

        /// <summary>Raises ClearingCells; returns the ranges left to clear (none when handled).</summary>
        public GridRangeInfoList RaiseClearingCells(GridRangeInfoList rangeList)
        {
            var e = new GridClearingCellsEventArgs(rangeList);
            ClearingCells?.Invoke(this, e);
            return e.Handled ? new GridRangeInfoList() : e.RangeList;
        }
    }

    public partial class GridControlBase
    {
        protected virtual void OnCurrentCellChanging(CancelEventArgs e) { }
        protected virtual void OnCurrentCellValidating(CancelEventArgs e) { }
        protected virtual void OnCurrentCellEditingComplete(EventArgs e) { }

        internal bool RaiseCurrentCellChanging() { var e = new CancelEventArgs(); OnCurrentCellChanging(e); return !e.Cancel; }
        internal bool RaiseCurrentCellValidating() { var e = new CancelEventArgs(); OnCurrentCellValidating(e); return !e.Cancel; }
        internal void RaiseCurrentCellEditingComplete() { OnCurrentCellEditingComplete(EventArgs.Empty); }
    }

    public partial class GridControl
    {
        /// <summary>The Delete key: empties the selected cells (or the current cell) that ClearingCells leaves, read-only ones kept.</summary>
        internal bool ClearSelectedCells()
        {
            var ranges = new GridRangeInfoList();
            ranges.AddRange(Selections.Ranges.Count > 0 ? Selections.Ranges : new GridRangeInfoList { CurrentCell.RangeInfo });
            foreach (GridRangeInfo range in Model.RaiseClearingCells(ranges))
            {
                for (int row = 1; row <= RowCount; row++)
                {
                    for (int col = 1; col <= ColCount; col++)
                    {
                        if (range.Contains(row, col) && !GetViewStyleInfo(row, col).ReadOnly) this[row, col].CellValue = string.Empty;
                    }
                }
            }
            Invalidate();
            return true;
        }
    }

    public partial class GridCutPasteEventArgs
    {
        /// <summary>The selected ranges the step covers; empty when it acts on the current cell alone.</summary>
        public GridRangeInfoList RangeList { get; set; } = new GridRangeInfoList();
    }

    public partial class GridModel
    {
        public GridCurrentCellInfo CurrentCellInfo => Grid?.CurrentCellInfo;
    }

    public partial class GridStyleInfo
    {
        public System.Collections.Specialized.StringCollection ChoiceList { get; set; }
    }

    public partial class GridRangeInfo
    {
        /// <summary>The cells both ranges hold; an empty range when they share none.</summary>
        public GridRangeInfo IntersectRange(GridRangeInfo other)
        {
            if (!IntersectsWith(other)) return new GridRangeInfo();
            if (IsTable) return other;
            if (other.IsTable) return this;
            bool allRows = (IsCols || IsTable) && (other.IsCols || other.IsTable);
            bool allCols = (IsRows || IsTable) && (other.IsRows || other.IsTable);
            if (allRows) return Cols(Math.Max(Left, other.Left), Math.Min(Right, other.Right));
            if (allCols) return Rows(Math.Max(Top, other.Top), Math.Min(Bottom, other.Bottom));
            int top = IsCols ? other.Top : other.IsCols ? Top : Math.Max(Top, other.Top);
            int bottom = IsCols ? other.Bottom : other.IsCols ? Bottom : Math.Min(Bottom, other.Bottom);
            int left = IsRows ? other.Left : other.IsRows ? Left : Math.Max(Left, other.Left);
            int right = IsRows ? other.Right : other.IsRows ? Right : Math.Min(Right, other.Right);
            return Cells(top, left, bottom, right);
        }
    }
}
