// Stand-in for the Syncfusion grid's CellMouseDown event: a press anywhere over a cell (headers
// included) is reported with the cell's row and column and the mouse event.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCellMouseEventArgs : System.EventArgs
    {
        public GridCellMouseEventArgs(int row, int col, MouseEventArgs mouse) { RowIndex = row; ColIndex = col; MouseEventArgs = mouse; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public MouseEventArgs MouseEventArgs { get; }
        public bool Cancel { get; set; }
        /// <summary>The cell button under the mouse; null when none.</summary>
        public GridCellButton CellButton { get; set; }
    }

    public delegate void GridCellMouseEventHandler(object sender, GridCellMouseEventArgs e);

    public partial class GridControl
    {
        public event GridCellMouseEventHandler CellMouseDown;

        /// <summary>Hands a press over a cell to OnCellMouseDown.</summary>
        internal void RaiseCellMouseDown(MouseEventArgs e)
        {
            if (PointToRowCol(e.Location, out int row, out int col))
            {
                OnCellMouseDown(new GridCellMouseEventArgs(row, col, e));
            }
        }
    }
}
