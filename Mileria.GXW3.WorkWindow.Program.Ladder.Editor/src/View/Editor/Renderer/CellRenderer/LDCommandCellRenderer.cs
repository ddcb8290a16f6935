/*
 * Paints a ladder command cell as a box two cell-heights tall with its command name centred
 * inside. The cell value must be a CommandViewCell, and the grid must implement
 * IGridControlAccesor; otherwise a programming-error exception is thrown. The fold state of the
 * next row picks the height, and the name decides whether the box is inset with a connecting line.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer {
    class LDCommandCellRenderer : LDCellForeRendererBase {
        public LDCommandCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor) :
            base( fontcolor, optionData, ldBodyData, stateColor) {
        }

        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentCell) {
            // Checked before any drawing, so a wrong cell type paints nothing.
            if (!(style.CellValue is LadderViewCell.CommandViewCell)) {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            LadderViewCell.CommandViewCell cell = style.CellValue as LadderViewCell.CommandViewCell;
            try {
                // The base class draws the vertical line before the box goes on top of it.
                DrawVLine( g, clientRectangle, rowIndex, colIndex, style, currentCell );
                if (!(((GridSubComponent)currentCell).Grid is IGridControlAccesor)) {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // Looks at the row below, not this row, to decide whether the folded height
                // applies.
                bool isClosed = ((IGridControlAccesor)((GridSubComponent)currentCell).Grid).GetClosedRow(rowIndex + 1);

                int cellheight = 0;
                if (isClosed) {
                    cellheight = this.GetcommandCellHeightInFold();
                } else {
                    cellheight = this.GetcommandCellHeight();
                }

                // The line colour depends on cell state, but the brush below uses the plain line
                // colour, so the text colour does not follow state.
                using (Pen pen = new Pen(this.m_stateColor.GetStateColor( this.m_fontcolor.LineColor, rowIndex, colIndex, currentCell ), this.m_fontcolor.LineWidth)) {
                    using (StringFormat drawFormat = new StringFormat()) {
                        using (SolidBrush brush = new SolidBrush(this.m_fontcolor.LineColor)) {
                            using (Font font = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle)) {
                                Rectangle strRect = Rectangle.Empty;
                                // An empty name gives a box that fills the full cell width.
                                if (string.Empty == cell.CommandName) {
                                    // Box height is twice the chosen cell height. For example, Top
                                    // 0, top offset 4 and height 8 give a box from y 4 to y 20.
                                    strRect = new Rectangle(
                                        new Point(clientRectangle.Left, clientRectangle.Top + this.calcurateTopCordinate()),
                                        new Size(clientRectangle.Width, cellheight * 2));
                                    g.DrawLine(pen, new Point(clientRectangle.Left, strRect.Top), new Point(clientRectangle.Right, strRect.Top));
                                    g.DrawLine(pen, new Point(clientRectangle.Left, strRect.Bottom), new Point(clientRectangle.Right, strRect.Bottom));
                                    // Only the top, bottom and left edges are drawn; the right
                                    // side stays open to the cell edge.
                                    g.DrawLine(pen, new Point(clientRectangle.Left, strRect.Top), new Point(clientRectangle.Left, strRect.Bottom));
                                } else {
                                    // A named command is inset by the side margin, which leaves
                                    // room for a lead-in line on the left.
                                    strRect = new Rectangle(
                                        new Point(clientRectangle.Left + LDCellRendererBase.SideMargin_For_CommandCell, clientRectangle.Top + this.calcurateTopCordinate()),
                                        new Size(clientRectangle.Width - LDCellRendererBase.SideMargin_For_CommandCell, cellheight * 2));
                                    g.DrawLine(pen, new Point(strRect.Left, strRect.Top), new Point(clientRectangle.Right, strRect.Top));
                                    g.DrawLine(pen, new Point(strRect.Left, strRect.Bottom), new Point(clientRectangle.Right, strRect.Bottom));
                                    g.DrawLine(pen, new Point(strRect.Left, strRect.Top), new Point(strRect.Left, strRect.Bottom));

                                    // The lead-in line's height also depends on the fold state, so
                                    // it lines up with the folded or unfolded rung.
                                    int hLineHeight = clientRectangle.Top + this.GetHLineHeight(isClosed);
                                    g.DrawLine(pen, new Point(clientRectangle.Left, hLineHeight), new Point(strRect.Left, hLineHeight));
                                }
                                // Both alignments are centred so the name sits in the middle of
                                // the box, in either branch.
                                drawFormat.Alignment = StringAlignment.Center;
                                drawFormat.LineAlignment = StringAlignment.Center;
                                g.DrawString(cell.CommandName, font, brush, strRect, drawFormat);
                            }
                        }
                    }
                }
            }catch( OutOfMemoryException ){
                // Only out-of-memory errors from GDI+ drawing are translated. Other exceptions
                // pass through unchanged.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }
}
