/*
 * Print variant of the mode-change combo renderer. It keeps the base renderer's dotted line but
 * hides the combo text on the printout. It does this by setting the style's text color to white
 * with alpha 0, which is fully transparent, before passing the call on.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDModeChangeComboCellRendererPrint : LDModeChangeComboCellRenderer
    {
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cellModel"></param>
        /// <param name="model"></param>
        public LDModeChangeComboCellRendererPrint(
            GridControlBase grid,
            GridCellModelBase cellModel,
            LDEditorGridModel model)
            : base(grid, cellModel, model)
        {

        }

        /// <summary>
        /// OnDraw
        /// </summary>
        /// <param name="g"></param>
        /// <param name="clientRectangle"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="style"></param>
        protected override void OnDraw(
            Graphics g,
            Rectangle clientRectangle,
            int rowIndex,
            int colIndex,
            GridStyleInfo style)
        {
            // 印刷時にはコンボの文字を透明にする
            style.TextColor = Color.FromArgb(0, Color.White);
            // The color is changed before this call because the base renderer draws with the style
            // it receives. Setting it afterwards would leave the text visible.
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }
    }
}
