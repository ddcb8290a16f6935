/*
 * Draws the foreground of two kinds of ladder grid cells on top of drawing inherited from the base
 * class. A horizontal-line cell gets a line across the whole cell width, and an IST cell gets only
 * a two-pixel horizontal stub at its left edge. Both first call the inherited DrawVLine, then ask
 * the grid, through IGridControlAccesor, whether the row below is closed, and pass that flag to
 * GetHLineHeight to place the line vertically. Line colour comes from the state colour object for
 * the cell and width from the font colour settings. Type mismatches are raised as programming
 * errors, and out-of-memory while drawing is rethrown as LDSystemException.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    #region HLineCell

    /// <summary>
    /// 横線Cell描画クラス
    /// </summary>
    internal class LDHlineViewCellRenderer : LDCellForeRendererBase
    {
        public LDHlineViewCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor) : base( fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// 前景描画処理
        /// </summary>
        /// <param name="g">描画グラフィックオブジェクト</param>
        /// <param name="clientRectangle">クライアントレクタングル</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentCell">カレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            // The vertical line is drawn before the grid type check, so it is painted even if that
            // check then throws; it also sits outside the try below, so an OutOfMemoryException
            // from it is not converted.
            DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);

            if (!(currentCell.Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The flag is read for the next row (rowIndex + 1), not the current one;
            // GetHLineHeight uses it to choose the line's offset from the top of the cell.
            bool closedrow = ((IGridControlAccesor)(currentCell.Grid)).GetClosedRow(rowIndex + 1);

            // The offset is relative to the cell, so adding clientRectangle.Top turns it into a y
            // coordinate in the Graphics space.
            int hlineheight = clientRectangle.Top + GetHLineHeight(closedrow);
            try
            {
                // The using block disposes the pen after the single draw; the colour depends on
                // row, column and current cell, so the state colour can differ from cell to cell.
                using (Pen pen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
                {
                    // Both endpoints share the same y, giving a horizontal line from the left edge
                    // to the right edge of the cell.
                    g.DrawLine(pen, new Point(clientRectangle.Left, hlineheight), new Point(clientRectangle.Right, hlineheight));
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Maps an out-of-memory failure to the editor's own error code, so callers handle
                // a single exception type.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }

    #endregion HLineCell

    #region IstCell

    /// <summary>
    /// IST描画クラス
    /// </summary>
    internal class LDIstCellRenderer : LDCellForeRendererBase
    {
        public LDIstCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// 前景描画処理
        /// </summary>
        /// <param name="g">描画グラフィックオブジェクト</param>
        /// <param name="clientRectangle">クライアントレクタングル</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentCell">カレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            // Unlike the horizontal-line renderer, this one also requires the cell value to be an
            // IstViewCell before drawing anything.
            if (!(style.CellValue is IstViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(currentCell.Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            bool closedrow = ((IGridControlAccesor)(currentCell.Grid)).GetClosedRow(rowIndex + 1);

            try
            {
                // Here DrawVLine is inside the try, so an out-of-memory failure from it is
                // converted as well.
                DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);
                using (Pen pen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell), m_fontcolor.LineWidth))
                {
                    int hlineheight = clientRectangle.Top + GetHLineHeight(closedrow);
                    // The stub is only two pixels long: with Left = 40 the line runs from x = 40
                    // to x = 42 at the computed height.
                    g.DrawLine(pen, new Point(clientRectangle.Left, hlineheight), new Point(clientRectangle.Left + 2, hlineheight));
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// 印刷用の前景描画処理
        /// </summary>
        /// <param name="g">描画グラフィックオブジェクト</param>
        /// <param name="clientRectangle">クライアントレクタングル</param>
        /// <param name="rowIndex">行</param>
        /// <param name="colIndex">列</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentCell">カレントセル</param>
        public override void DrawForeGroundPrint(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell)
        {
            // The print path skips both type checks and the horizontal stub and draws only the
            // vertical line.
            try
            {
                DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);
            }
            catch (System.OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }

    #endregion IstCell
}
