/*
 * Draws a combo-box cell with a dotted white vertical line, then lets the Syncfusion combo
 * renderer draw the combo. The line's x coordinate is the sum of the widths of the columns from
 * Mode_Selection_Combo_Left up to Mede_Selection_Combo_Right, not including the Right column. The
 * sum starts from 0 in g's coordinates, not from clientRectangle.Left. The line spans the cell's
 * full height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    class LDModeChangeComboCellRenderer : GridComboBoxCellRenderer
    {
        private LDEditorGridModel m_editorGridModel;
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="cellModel"></param>
        /// <param name="model"></param>
        public LDModeChangeComboCellRenderer(
            GridControlBase grid,
            GridCellModelBase cellModel,
            LDEditorGridModel model)
            : base(grid, cellModel)
        {
            // LDEditorGRidModel格納
            m_editorGridModel = model;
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
            // X座標
            int Xpoint = 0;

            // 点線描画
            using (Pen pen = new Pen(Color.White))
            {
                pen.DashStyle = DashStyle.Dot;
                // Example: with Left 2, Right 5 and column widths 20, 30 and 40, Xpoint becomes
                // 20, 50 and then 90, and the line is drawn only on the last pass, at x 90. If
                // Right is not greater than Left, the loop body never runs and no line is drawn.
                for (int i = LadderEditorDefine.Mode_Selection_Combo_Left; i < LadderEditorDefine.Mede_Selection_Combo_Right; i++)
                {
                    Xpoint += Grid.GetColWidth(i);
                    if (i == LadderEditorDefine.Mede_Selection_Combo_Right - 1)
                    {
                        g.DrawLine(pen,
                            new Point(Xpoint, clientRectangle.Top),
                            new Point(Xpoint, clientRectangle.Bottom));
                    }
                }
            }

            // Called after the line is drawn, so the combo is painted over the line where the two
            // overlap.
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }
    }
}
