// Stand-in for the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid), members the device
// comment editor's grids call: the model's column counts (Model.Cols), hidden columns
// (Model.HideCols), selected ranges, read-only flag, clipboard queries and drag-drop state, the
// drop target options, and the range arithmetic (Height, UnionRange). Only the members called.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags] public enum GridDragDropTargetFlags { None = 0, ReplaceCells = 1, IncludeCutOptions = 2, InsertCells = 4 }
    [Flags] public enum GridDragDropFlags { Disabled = 0, AllowCopy = 1, AllowMove = 2, Text = 4 }
    public enum GridShowButtons { Hide, Show, ShowCurrentRow, ShowCurrentCell }

    /// <summary>The header and frozen column counts of the model.</summary>
    public class GridModelRowColOperations
    {
        public int HeaderCount { get; set; }
        public int FrozenCount { get; set; }
    }

    /// <summary>Which columns are hidden, by column index.</summary>
    public class GridModelHideRowColsIndexer
    {
        private readonly HashSet<int> m_hidden = new HashSet<int>();

        public bool this[int index]
        {
            get { return m_hidden.Contains(index); }
            set { if (value) m_hidden.Add(index); else m_hidden.Remove(index); }
        }
    }

    /// <summary>The state of a drag started or dropped on the grid; dndSource is true while this grid is the drag's source.</summary>
    public class GridDragDropData
    {
        public bool dndSource;
    }

    public partial class GridModelOptions
    {
        public GridDragDropTargetFlags DragDropDropTargetFlags { get; set; }

        public MouseButtons SelectCellsMouseButtonsMask
        {
            get => m_model.Grid?.SelectCellsMouseButtonsMask ?? MouseButtons.Left;
            set { if (m_model.Grid != null) m_model.Grid.SelectCellsMouseButtonsMask = value; }
        }
    }

    public partial class GridModel
    {
        private GridModelRowColOperations m_cols;
        private GridModelHideRowColsIndexer m_hideCols;
        private GridDragDropData m_dragDropData;

        public GridModelRowColOperations Cols => m_cols ?? (m_cols = new GridModelRowColOperations());
        public GridModelHideRowColsIndexer HideCols => m_hideCols ?? (m_hideCols = new GridModelHideRowColsIndexer());
        public GridDragDropData DragDropData => m_dragDropData ?? (m_dragDropData = new GridDragDropData());

        /// <summary>The selected ranges themselves (the selection's list).</summary>
        public GridRangeInfoList SelectedRanges => Selections.Ranges;

        /// <summary>True when no cell may be changed.</summary>
        public bool ReadOnly { get; set; }

        public event GridCutPasteEventHandler ClipboardCanCopy;
        public event GridCutPasteEventHandler ClipboardCanCut;
        public event GridCutPasteEventHandler ClipboardCanPaste;

        /// <summary>Asks the handlers whether a copy may go ahead; false when one handles it with a false result.</summary>
        internal bool RaiseClipboardCanCopy(GridCutPasteEventArgs e) { ClipboardCanCopy?.Invoke(this, e); return !e.Handled || e.Result; }
        internal bool RaiseClipboardCanCut(GridCutPasteEventArgs e) { ClipboardCanCut?.Invoke(this, e); return !e.Handled || e.Result; }
        internal bool RaiseClipboardCanPaste(GridCutPasteEventArgs e) { ClipboardCanPaste?.Invoke(this, e); return !e.Handled || e.Result; }
    }

    public partial class GridRangeInfoList
    {
        /// <summary>Inserts this list's ranges into <paramref name="list"/> from <paramref name="index"/> on.</summary>
        public void CopyTo(GridRangeInfoList list, int index)
        {
            list.InsertRange(index, this);
        }
    }

    public partial class GridRangeInfo
    {
        /// <summary>The number of rows the range spans.</summary>
        public int Height => Bottom - Top + 1;

        /// <summary>The smallest block holding both ranges.</summary>
        public GridRangeInfo UnionRange(GridRangeInfo other)
        {
            if (other == null || other.IsEmpty) return this;
            if (IsEmpty) return other;
            if (IsTable || other.IsTable) return Table();
            if (IsRows && other.IsRows) return Rows(Math.Min(Top, other.Top), Math.Max(Bottom, other.Bottom));
            if (IsCols && other.IsCols) return Cols(Math.Min(Left, other.Left), Math.Max(Right, other.Right));
            if (IsRows || IsCols || other.IsRows || other.IsCols) return Table();
            return Cells(Math.Min(Top, other.Top), Math.Min(Left, other.Left), Math.Max(Bottom, other.Bottom), Math.Max(Right, other.Right));
        }
    }

    public partial class GridSelections
    {
        /// <summary>Clears the selection; the change is announced only when <paramref name="notify"/>.</summary>
        public void Clear(bool notify)
        {
            if (notify) Clear(); else m_ranges.Clear();
        }
    }
}
