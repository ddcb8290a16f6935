/*
 * Draws the mode-change combo cell for the comparison view through the base renderer, after making
 * the cell's text colour fully transparent.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDModeChangeComboCellRendererComparison : LDModeChangeComboCellRenderer
    {
        public LDModeChangeComboCellRendererComparison(GridControlBase grid
                                            , GridCellModelBase cellModel
                                            , LDEditorGridModel model) : base(grid, cellModel, model)
        {
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Alpha 0 hides the text, while the base still draws the rest of the cell.
            style.TextColor = Color.FromArgb(0x00, Color.White);
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }
 
    }
}
