/*
 * Fills the whole client rectangle of an outline cell with the configured outline background
 * colour.
 */
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class LDOutlineCellBackRenderer : LDCellBackRendererBase
    {
        internal LDOutlineCellBackRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// The row, column and style are ignored, so every outline cell gets the same colour. The
        /// brush is disposed right after the fill.
        /// </summary>
        public override void DrawBackGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            using (SolidBrush brush = new SolidBrush(m_fontcolor.OutLineBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }
    }
}
