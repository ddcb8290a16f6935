// Stand-in for more of the Syncfusion Essential Grid (Syncfusion.Windows.Forms.Grid): what a cell
// renderer drawing a tree column uses (the cell's bounds and margins, the model's cells, the static
// text drawing), the grid's table style, its row count asked of the owner through QueryRowCount,
// the current cell's renderer and the start-editing event. Only the members the callers use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridRowColCountEventHandler(object sender, GridRowColCountEventArgs e);

    public partial class GridProperties
    {
        public bool MarkColHeader { get; set; } = true;
        public bool MarkRowHeader { get; set; } = true;
    }

    public partial class GridStyleInfo
    {
        public object Tag { get; set; }
    }

    public partial class GridControlBase
    {
        /// <summary>The cells of the grid this view shows.</summary>
        public GridModel Model => (this as GridControl)?.Model;

        public int TopRowIndex
        {
            get { GridControl grid = this as GridControl; return grid != null ? grid.TopRowIndex : 0; }
            set { GridControl grid = this as GridControl; if (grid != null) grid.TopRowIndex = value; }
        }
    }

    public partial class GridModel
    {
        public int RowCount { get => Grid == null ? 0 : Grid.RowCount; set { if (Grid != null) Grid.RowCount = value; } }
    }

    public partial class GridCellRendererBase
    {
        /// <summary>The client rectangle of the cell in the current view.</summary>
        public Rectangle GetCellBoundsCore(int rowIndex, int colIndex)
        {
            GridControl grid = Grid as GridControl;
            return grid == null ? Rectangle.Empty : grid.RangeInfoToRectangle(GridRangeInfo.Cell(rowIndex, colIndex));
        }

        protected static Rectangle RemoveMargins(Rectangle rectangle, GridStyleInfo style)
        {
            GridMargins m = style.TextMargins;
            return Rectangle.FromLTRB(rectangle.Left + m.Left, rectangle.Top + m.Top, rectangle.Right - m.Right, rectangle.Bottom - m.Bottom);
        }
    }

    public partial class GridStaticCellRenderer
    {
        /// <summary>Draws the cell's text in its alignment; a text that failed to format is drawn in red.</summary>
        public static void DrawText(Graphics g, string text, Font font, Rectangle bounds, GridStyleInfo style, Color textColor, bool drawError)
        {
            var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter
                | (style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text, font, bounds, drawError ? Color.Red : textColor.IsEmpty ? SystemColors.ControlText : textColor, flags);
        }
    }

    public partial class GridControl
    {
        /// <summary>The style every cell falls back to (its ImageList serves the cells that set none).</summary>
        public GridStyleInfo TableStyle { get; } = new GridStyleInfo();

        /// <summary>Asks the owner for the number of rows; a handler that answers sets Handled.</summary>
        public event GridRowColCountEventHandler QueryRowCount;

        /// <summary>Raised before the current cell goes into editing; a handler may cancel it.</summary>
        public event CancelEventHandler CurrentCellStartEditing;

        /// <summary>The renderer of the current cell's type; null when its type has none.</summary>
        public GridCellRendererBase CurrentCellRenderer
        {
            get
            {
                GridStyleInfo style = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
                GridCellModelBase model;
                return style.CellType != null && CellModels.TryGetValue(style.CellType, out model) ? RendererFor(model) : null;
            }
        }

        internal void AskRowCount()
        {
            var e = new GridRowColCountEventArgs(RowCount);
            QueryRowCount?.Invoke(this, e);
            if (e.Handled) RowCount = e.Count;
        }

        internal bool RaiseCurrentCellStartEditing()
        {
            var e = new CancelEventArgs();
            CurrentCellStartEditing?.Invoke(this, e);
            return !e.Cancel;
        }
    }
}
