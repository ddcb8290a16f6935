// Written from its callers: the HTML exports (LDHtml, LDMonitorHtml) draw single cells of this grid
// into their own bitmaps through OnDrawItem.
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl
    {
        /// <summary>
        /// Draws the cell at rowIndex/colIndex with the given style into g, inside rectangle,
        /// through the cell's renderer, as the grid draws it on screen.
        /// </summary>
        internal void OnDrawItem(Graphics g, int rowIndex, int colIndex, Rectangle rectangle, GridStyleInfo style)
        {
            GridCellRendererBase renderer = this.GetCellRenderer(rowIndex, colIndex);
            if (null == renderer)
            {
                return;
            }
            renderer.Draw(g, rectangle, rowIndex, colIndex, style);
        }
    }
}
