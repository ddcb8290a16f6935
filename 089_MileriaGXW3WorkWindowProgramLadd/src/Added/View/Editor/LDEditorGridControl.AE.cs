// Written from its callers: the HTML export (LDHtml, LDMonitorHtml) draws one grid cell into an image through the grid.
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl
    {
        /// <summary>
        /// Draws the cell at (rowIndex, colIndex) with the given style into g, in rectangle, through the
        /// cell's own renderer, as the grid paints it on screen.
        /// </summary>
        internal void OnDrawItem(Graphics g, int rowIndex, int colIndex, Rectangle rectangle, GridStyleInfo style)
        {
            this.GetCellRenderer(rowIndex, colIndex).Draw(g, rectangle, rowIndex, colIndex, style);
        }
    }
}
