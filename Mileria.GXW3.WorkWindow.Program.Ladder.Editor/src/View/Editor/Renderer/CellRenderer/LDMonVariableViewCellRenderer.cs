/*
 * Positions a variable's monitor value for the monitor view and then hands drawing to the
 * inherited DrawMonitorValue. The value's band starts below the cell's horizontal line and the
 * scaled symbol height, is one font line tall and spans the full cell width.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Drawing.Drawing2D;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 监视专用画变量的Renderererr
    /// </summary>
    class LDMonVariableViewCellRenderer : LDVariableViewCellRenderer
    {
        /// <summary>
        /// constructor
        /// </summary>
        public LDMonVariableViewCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// DrawVariableMonitorValue
        /// </summary>
        protected override int  DrawVariableMonitorValue(Graphics g, VariableViewCell cell, Font font, Rectangle clientRectangle, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            //计算监视值绘画位置
            int top = clientRectangle.Top + m_optionData.HLineHeight + ScaleUtility.CalculateSize(SYMBOL_HEIGHT, m_ldBodyData.Scale);
            // The band is exactly one line of the given font, so the value is drawn on a single
            // line.
            int height = (int)font.GetHeight();
            // For example, with clientRectangle.Top 100, HLineHeight 4 and a scaled symbol height
            // of 20, the band starts at y 124 and keeps the cell's left edge and width.
            Rectangle rc = new Rectangle(clientRectangle.Left, top, clientRectangle.Width, height);
            // The base method's return value is passed back unchanged to the caller.
            return base.DrawMonitorValue(g, cell, rc, font, rowIndex, colIndex, currentcell, 0);
        }

    }
}
