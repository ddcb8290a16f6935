// Stand-in for the Syncfusion grid's cell mouse steps (OnCellMouseDown/OnCellMouseUp, which a derived
// grid overrides and which raise CellMouseDown/CellMouseUp), its TopRowChanged/LeftColChanged
// events, its column-header switch and its renderers' ShouldDrawFocused. Only what callers use.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridRowColIndexChangedEventHandler(object sender, GridRowColIndexChangedEventArgs e);

    public partial class GridControlBase
    {
        /// <summary>The first row shown moved.</summary>
        public event GridRowColIndexChangedEventHandler TopRowChanged;

        /// <summary>The first column shown moved.</summary>
        public event GridRowColIndexChangedEventHandler LeftColChanged;

        protected virtual void OnLeftColChanged(GridRowColIndexChangedEventArgs e) { LeftColChanged?.Invoke(this, e); }

        internal void RaiseTopRowChangedEvent(GridRowColIndexChangedEventArgs e) { TopRowChanged?.Invoke(this, e); }
    }

    public partial class GridControl
    {
        private int m_leftColIndex = 1;

        public event GridCellMouseEventHandler CellMouseUp;

        /// <summary>The first column shown; a change raises LeftColChanged.</summary>
        public int LeftColIndex
        {
            get { return m_leftColIndex; }
            set
            {
                if (m_leftColIndex == value) return;
                int old = m_leftColIndex;
                m_leftColIndex = value;
                OnLeftColChanged(new GridRowColIndexChangedEventArgs(old, value));
                Invalidate();
            }
        }

        /// <summary>Whether row 0, the column headers, is shown.</summary>
        public bool ShowColumnHeaders { get => Properties.ColHeaders; set { Properties.ColHeaders = value; Invalidate(); } }

        /// <summary>A press over a cell; raises CellMouseDown.</summary>
        protected virtual void OnCellMouseDown(GridCellMouseEventArgs e) { CellMouseDown?.Invoke(this, e); }

        /// <summary>A release over a cell; raises CellMouseUp.</summary>
        protected virtual void OnCellMouseUp(GridCellMouseEventArgs e) { CellMouseUp?.Invoke(this, e); }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (PointToRowCol(e.Location, out int row, out int col))
            {
                OnCellMouseUp(new GridCellMouseEventArgs(row, col, e));
            }
        }
    }

    public partial class GridCellRendererBase
    {
        /// <summary>Whether the cell is the current cell of a grid that holds the focus.</summary>
        protected bool ShouldDrawFocused(int rowIndex, int colIndex)
        {
            GridCurrentCell cc = CurrentCell;
            return cc != null && cc.RowIndex == rowIndex && cc.ColIndex == colIndex && Grid.ContainsFocus;
        }
    }
}
