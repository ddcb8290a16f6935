// Stand-in for the Syncfusion grid's fitting of row heights to their cells' text
// (RowHeights.ResizeToFit) and for moving the current cell to a saved range (CurrentCell.MoveTo):
// a row becomes as high as its tallest cell's text, wrapped at its column's width.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public partial class GridRowHeightsIndexer
    {
        /// <summary>Sets each row of the range to the height of its tallest wrapped cell text.</summary>
        public void ResizeToFit(GridRangeInfo range)
        {
            for (int row = Math.Max(0, range.Top); row <= Math.Min(m_grid.RowCount, range.Bottom); row++)
            {
                int height = m_grid.DefaultRowHeight;
                for (int col = 1; col <= m_grid.ColCount; col++)
                {
                    GridStyleInfo style = m_grid[row, col];
                    using (Font font = style.Font.GdipFont)
                    {
                        Size size = TextRenderer.MeasureText(style.Text ?? string.Empty, font,
                            new Size(m_grid.ColWidths[col], int.MaxValue), TextFormatFlags.WordBreak);
                        height = Math.Max(height, size.Height + 4);
                    }
                }
                this[row] = height;
            }
        }
    }

    public partial class GridCurrentCell
    {
        /// <summary>Moves the current cell to the range's top-left cell.</summary>
        public bool MoveTo(GridRangeInfo range) => MoveTo(range.Top, range.Left);
    }
}
