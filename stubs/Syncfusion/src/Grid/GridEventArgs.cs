// Stand-in for the event arguments of the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid)
// that the suite's device work windows override or handle. Only the members they read or set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Which extent of a cell a size query asks for.</summary>
    public enum GridQueryBounds { Width, Height }

    /// <summary>A list of cell ranges (the selection, a copied block).</summary>
    public partial class GridRangeInfoList : List<GridRangeInfo>
    {
        public GridRangeInfoList() { }
        public GridRangeInfoList(IEnumerable<GridRangeInfo> ranges) : base(ranges) { }
    }

    /// <summary>Asks the owner for the number of rows or columns.</summary>
    public class GridRowColCountEventArgs : EventArgs
    {
        public GridRowColCountEventArgs(int count) { Count = count; }
        public int Count { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Asks the owner for the width of a column or the height of a row.</summary>
    public class GridRowColSizeEventArgs : EventArgs
    {
        public GridRowColSizeEventArgs(int index, int size) { Index = index; Size = size; }
        public int Index { get; }
        public int Size { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>The top row or left column moved.</summary>
    public class GridRowColIndexChangedEventArgs : EventArgs
    {
        public GridRowColIndexChangedEventArgs(int oldIndex, int newIndex) { OldIndex = oldIndex; Index = newIndex; }
        public int OldIndex { get; }
        public int Index { get; }
    }

    /// <summary>The selection is about to change by Range; Cancel keeps it.</summary>
    public class GridSelectionChangingEventArgs : CancelEventArgs
    {
        public GridSelectionChangingEventArgs(GridRangeInfo range, bool selecting) { Range = range; Selecting = selecting; }
        public GridRangeInfo Range { get; set; }
        public bool Selecting { get; }
        public GridSelectionReason Reason { get; set; }
    }

    /// <summary>The current cell is about to move to RowIndex/ColIndex; Cancel keeps it.</summary>
    public class GridCurrentCellMovingEventArgs : CancelEventArgs
    {
        public GridCurrentCellMovingEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    /// <summary>The current cell moved.</summary>
    public class GridCurrentCellMovedEventArgs : EventArgs
    {
        public GridCurrentCellMovedEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    /// <summary>A key message reached the current cell's editing control.</summary>
    public partial class GridCurrentCellControlKeyMessageEventArgs : EventArgs
    {
        public GridCurrentCellControlKeyMessageEventArgs(Message msg, Keys keyData) { Msg = msg; KeyData = keyData; }
        public Message Msg { get; }
        public Keys KeyData { get; }
        public bool Handled { get; set; }
        public bool Result { get; set; }
        public bool CallBaseProcessKeyMessage { get; set; } = true;
        public bool CallProcessKeyPreview { get; set; } = true;
    }
}
