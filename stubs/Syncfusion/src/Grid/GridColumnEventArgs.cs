// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid): the cancelable events
// of current-cell activation and of column hiding/resizing that the suite's monitor and comment grids
// override, and the Syncfusion.ComponentModel base they share. Only the members called.
using System;
using System.Drawing;
using Syncfusion.ComponentModel;

namespace Syncfusion.ComponentModel
{
    /// <summary>Event data a handler can cancel.</summary>
    public class SyncfusionCancelEventArgs : System.ComponentModel.CancelEventArgs { }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCurrentCellActivatingEventArgs : SyncfusionCancelEventArgs
    {
        public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }

    public class GridRowColHidingEventArgs : SyncfusionCancelEventArgs
    {
        public GridRowColHidingEventArgs(int from, int to) { From = from; To = to; }
        public int From { get; }
        public int To { get; }
    }

    public class GridRowColSizeChangingEventArgs : SyncfusionCancelEventArgs
    {
        public GridRowColSizeChangingEventArgs(int from, int to, int[] values) { From = from; To = to; Values = values; }
        public int From { get; }
        public int To { get; }
        public int[] Values { get; }
    }

    public class GridRowColSizeChangedEventArgs : EventArgs
    {
        public GridRowColSizeChangedEventArgs(int from, int to) { From = from; To = to; }
        public int From { get; }
        public int To { get; }
    }

    public class GridResizingColumnsEventArgs : SyncfusionCancelEventArgs
    {
        public GridResizingColumnsEventArgs(GridRangeInfo columns) { Columns = columns; }
        public GridRangeInfo Columns { get; }
        /// <summary>The mouse position while dragging, in client coordinates.</summary>
        public Point Point { get; set; }
        /// <summary>The width the drag gives the column; -1 when not known.</summary>
        public int Width { get; set; } = -1;
    }

    public partial class GridRangeInfo
    {
        /// <summary>True when the two ranges share a cell.</summary>
        public bool IntersectsWith(GridRangeInfo other)
        {
            if (other == null || IsEmpty || other.IsEmpty) return false;
            if (IsTable || other.IsTable) return true;
            bool rows = IsCols || other.IsCols || (Top <= other.Bottom && other.Top <= Bottom);
            bool cols = IsRows || other.IsRows || (Left <= other.Right && other.Left <= Right);
            return rows && cols;
        }
    }

    public partial class GridControlBase
    {
        protected virtual void OnCurrentCellActivating(GridCurrentCellActivatingEventArgs e) { }
        protected virtual void OnColsHiding(GridRowColHidingEventArgs e) { }
        protected virtual void OnColWidthsChanging(GridRowColSizeChangingEventArgs e) { }
        protected virtual void OnColWidthsChanged(GridRowColSizeChangedEventArgs e) { }
        protected virtual void OnResizingColumns(GridResizingColumnsEventArgs e) { }

    }
}
