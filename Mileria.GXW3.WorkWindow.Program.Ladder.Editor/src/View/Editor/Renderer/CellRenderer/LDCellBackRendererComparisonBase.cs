/*
 * Paints the background of one cell in a comparison ladder grid, choosing a fill from the cell's
 * state. DrawBackGround checks that the cell value is a ViewCell, turns out-of-memory failures
 * into LDSystemException, and hands off to DrawBackColor. The checks run in a fixed order: folded
 * cells first, then broken cells, then untranslated blank comparison cells, then translated cells.
 * Translated cells take their color from the position map given to SetDifference, which every
 * later paint reads; before it is set they are painted white.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    internal class LDCellBackRendererComparisonBase:LDCellBackRendererBase
    {
        //differenceの色変更
        private Dictionary<GridPos, Color> m_ColorList;

        internal LDCellBackRendererComparisonBase(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
            // Replaces the base class's command colors with white and gray for this renderer.
            this.m_commandtopColor = Color.White;
            this.m_commandBottomColor = Color.Gray;
        }
        //differenceの色変更
        public void SetDifference(Dictionary<GridPos, Color> ColorDifference)
        {
            // Only the reference is stored, so later edits the caller makes to the dictionary show
            // up on the next paint; passing null sends every translated cell back to plain white.
            m_ColorList = ColorDifference;
        }
        public override void DrawBackGround( Graphics g,  Rectangle clientRectangle, int rowIndex, int colIndex,  GridStyleInfo style, GridCurrentCell currentcell)
        {
            if (!(style.CellValue is ViewCell))
            {
                // This also fires when CellValue is null, because the type test is false for null.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            var cell = style.CellValue as ViewCell;

            try
            {
                DrawBackColor(g, clientRectangle, rowIndex, colIndex, cell);
            }
            catch (System.OutOfMemoryException )
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
        /// <summary>
        /// Untranslated cells that are not comparison blanks fall through every branch and get no
        /// fill from this method.
        /// </summary>
        protected  void DrawBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, ViewCell cell)
        {
            // Folding wins over every other flag, so a folded cell that is also broken is still
            // painted MediumPurple.
            if (cell.IsFolding)
            {
                using (var solidbrush = new SolidBrush(Color.MediumPurple))
                {
                    g.FillRectangle(solidbrush, clientRectangle);
                }
                return;
            }
            //壊れた行
            if (cell.IsBroken)
            {
                DrawBrokenCellBackColor(g, clientRectangle, rowIndex, colIndex);
                return;
            }
            if (!cell.IsTranslated)
            {
                if (cell is BlankViewCell)
                {
                    if ((cell as BlankViewCell).Comparison)
                    {
                        DrawUmCompileBackColor(g, clientRectangle, rowIndex, colIndex);
                        return;
                    }
                }
            }
            else
            {
                // The key is built as (column, row), so entries given to SetDifference must use
                // that order: the cell at row 3, column 5 is looked up as GridPos(5, 3).
                GridPos RowCol = new GridPos(colIndex, rowIndex);
                if (m_ColorList == null)
                {
                    using (var solidbrush = new SolidBrush(Color.White))
                    {
                        g.FillRectangle(solidbrush, clientRectangle);
                    }
                }
                else
                {
                    if (m_ColorList.ContainsKey(RowCol))
                    {
                        using (var solidbrush = new SolidBrush(m_ColorList[RowCol]))
                        {
                            g.FillRectangle(solidbrush, clientRectangle);
                        }
                    }
                    else
                    {
                        // A translated cell with no entry in the map gets the same white as when
                        // no map is set.
                        using (var solidbrush = new SolidBrush(Color.White))
                        {
                            g.FillRectangle(solidbrush, clientRectangle);
                        }
                    }
                }
            }
        }

    }
}
