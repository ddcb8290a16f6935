// Stand-in for the Syncfusion grid's mouse-down hand-over to a cell's renderer and its SaveCellInfo
// event: a press on a cell whose type has a renderer goes to that renderer, and the grid then
// raises SaveCellInfo for the cell, whose stored style the renderer may have changed.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridSaveCellInfoEventArgs : System.EventArgs
    {
        public GridSaveCellInfoEventArgs(int row, int col, GridStyleInfo style) { RowIndex = row; ColIndex = col; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
        public bool Handled { get; set; }
    }

    public delegate void GridSaveCellInfoEventHandler(object sender, GridSaveCellInfoEventArgs e);

    public partial class GridCellRendererBase
    {
        protected internal virtual void OnMouseDown(int rowIndex, int colIndex, MouseEventArgs e) { }
    }

    public partial class GridControl
    {
        public event GridSaveCellInfoEventHandler SaveCellInfo;

        /// <summary>Hands a press on a cell to its type's renderer, then saves the cell; false when the type has no renderer.</summary>
        internal bool MouseDownInCell(MouseEventArgs e, int row, int col)
        {
            GridStyleInfo style = this[row, col];
            if (style.CellType == null || !CellModels.TryGetValue(style.CellType, out GridCellModelBase model)) return false;
            RendererFor(model).OnMouseDown(row, col, e);
            SaveCellInfo?.Invoke(this, new GridSaveCellInfoEventArgs(row, col, Data.Get(row, col)));
            return true;
        }
    }
}
