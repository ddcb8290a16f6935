/*
 * Draws the dash-dot connector line of an outline cell, choosing its segments from the cell's
 * CellBlock position. Every segment passes through the cell's center, so vertical segments in
 * vertically adjacent cells line up at the shared edges. An END cell adds a horizontal segment
 * toward the right edge. A cell value that is not LDOutlineCellData throws PROGRAMMING_ERROR, and
 * GDI+ out-of-memory failures become OUT_OF_MEMORY_ERROR.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using System.Drawing.Drawing2D;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// アウトラインセルを描画します。
    /// </summary>
    class LDOutlineCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">LDオプションデータ</param>
        /// <param name="ldBodyData">LDスペースデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        internal LDOutlineCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor){}


        /// <summary>
        /// 
        /// 前景(線と文字列)を描写する。
        /// 
        /// </summary>
        /// <param name="g">引数 Graphics g</param>
        /// <param name="clientRectangle">引数 Rectangle clientRectangle</param>
        /// <param name="rowIndex">引数 int rowIndex</param>
        /// <param name="colIndex">引数 int colIndex</param>
        /// <param name="style">引数 GridStyleInfo style</param>
        /// <param name="currentCell">引数 GridCurrentCell currentCell</param>
        public override void  DrawForeGround(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell
            )
        {

            // Integer midpoints, truncated. Left 10 and Right 31 give 20.
            int horCordinate = (clientRectangle.Left + clientRectangle.Right) / 2;
            int verCordinate = (clientRectangle.Top + clientRectangle.Bottom) / 2;

            try
            {

                // This check is inside the try block, but its PROGRAMMING_ERROR exception is not
                // an OutOfMemoryException, so it passes through the catch unchanged.
                if (false == (style.CellValue is LDOutlineCellData))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The pen width comes from LineWidth cast to float, and the using block disposes
                // the pen once the switch finishes.
                using (Pen lineColorPen = new Pen(m_fontcolor.LineColor, (float)m_fontcolor.LineWidth))
                {
                    // どのアウトラインセルか。
                    lineColorPen.DashStyle = DashStyle.DashDot;
                    // Any CellBlock value other than the three cases below matches no case and
                    // draws nothing, without raising an error.
                    switch ((style.CellValue as LDOutlineCellData).CellBlock)
                    {
                        // TOP draws only the lower half, from the center down to the bottom edge,
                        // so the line begins mid-cell.
                        case CellBlockData.TOP:
                            // 上
                            g.DrawLine(lineColorPen, horCordinate, verCordinate, horCordinate, clientRectangle.Bottom);
                            break;
                        // END draws the upper half down to the center, then turns right to the
                        // right edge, forming an L shape.
                        case CellBlockData.END:
                            // 下
                            g.DrawLine(lineColorPen, horCordinate, clientRectangle.Top, horCordinate, verCordinate);
                            // The horizontal leg starts at the same center point where the
                            // vertical leg ends, so the two meet without a gap.
                            g.DrawLine(lineColorPen, horCordinate, verCordinate, clientRectangle.Right, verCordinate);
                            break;
                        // MEDIUM draws the full height through the center, passing the line
                        // straight through the cell.
                        case CellBlockData.MEDIUM:
                            // 間
                            g.DrawLine(lineColorPen, horCordinate, clientRectangle.Top, horCordinate, clientRectangle.Bottom);
                            break;
                    }
                }
            }
            catch (OutOfMemoryException e)
            {
                // Translates GDI+ memory exhaustion during pen creation or drawing into the
                // editor's own OUT_OF_MEMORY_ERROR code.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }

        }
    }
}
