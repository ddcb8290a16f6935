/*
 * Draws the foreground of a ladder grid cell that holds an MC name: a right edge line, the label
 * and device text, an optional device comment, and a left bracket made of a split vertical line
 * and two horizontal stubs. DrawForeGround reads the closed state of the next row from the grid
 * and scales the symbol size by the body data's Scale. It then checks that the cell value is an
 * McNameViewCell, picks a label color from the cell's show, comment and safety types, and passes
 * the text to the cell-typed DrawLabelDevice, which forwards it to the base class. Any failure
 * while drawing surfaces as an LDSystemException with PROGRAMMING_ERROR.
 */
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// Fore renderer for McNameViewCell values; colors, fonts, options and scale come from the
    /// objects handed to the base constructor.
    /// </summary>
    class LDMCNameCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// Unscaled size of the bracket: the stub width, and the distance drawn above and below the
        /// horizontal line position, so the bracket spans twice this height once scaled.
        /// </summary>
        protected readonly int SYMBOL_WIDTH = 7;
        protected readonly int SYMBOL_HEIGHT = 7;

        public LDMCNameCellRenderer(Model.LDEditorFontColor fontcolor, Model.LDEditorOpitonData optionData, Model.LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        public override void DrawForeGround(Graphics g,
                                        Rectangle clientRectangle,
                                        int rowIndex, int colIndex,
                                        GridStyleInfo style,
                                        GridCurrentCell currentcell)
        {
            try
            {
                // The closed-row lookup needs the grid to implement IGridControlAccesor; any other
                // grid is rejected before anything is drawn.
                if ( !(currentcell.Grid is IF.IGridControlAccesor) )
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // Asks about rowIndex + 1, the row below this one; a closed result feeds
                // GetHLineHeight and also suppresses the device comment further down.
                bool IsClosed = ((IF.IGridControlAccesor)currentcell.Grid).GetClosedRow(rowIndex + 1);

                //--- Horizontal Line
                int HLinePosY = clientRectangle.Top + GetHLineHeight(IsClosed);
                // Example: if CalculateSize turns 7 into 14 at the current Scale, the bracket
                // reaches 14 pixels above and below HLinePosY and its stubs are 14 pixels wide.
                int SymbolHight = Utility.ScaleUtility.CalculateSize(this.SYMBOL_HEIGHT, m_ldBodyData.Scale);
                int width = Utility.ScaleUtility.CalculateSize(this.SYMBOL_WIDTH, m_ldBodyData.Scale);

                if ( !( style.CellValue is McNameViewCell ) )
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                McNameViewCell cell = style.CellValue as McNameViewCell;

                // Right Edge Line
                using (Pen cellLinePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
                {
                    // Rectangle.Right is one past the last pixel column, so the edge is drawn at
                    // Right - 1 to stay inside the cell.
                    g.DrawLine(cellLinePen, new Point(clientRectangle.Right - 1, clientRectangle.Top), new Point(clientRectangle.Right - 1, clientRectangle.Bottom));
                }

                // Text starts one scaled symbol width to the right so it does not overlap the
                // bracket stubs at the left.
                Rectangle rect = new Rectangle(clientRectangle.X + width, clientRectangle.Y, clientRectangle.Width - width, clientRectangle.Height);

                // Labels/Devices
                using (StringFormat stringformat = new StringFormat())
                {
                    using (SolidBrush colorbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell)))
                    {
                        using (Font stringFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                        {
                            stringformat.Alignment = StringAlignment.Near;
                            stringformat.LineAlignment = StringAlignment.Near;
                            stringformat.Trimming = StringTrimming.EllipsisCharacter;
                            // The reduced width set above is replaced by the grid's full column
                            // width, while X keeps the symbol offset.
                            rect.Width = currentcell.Grid.GetColWidth(colIndex);

                            Color labelColor;
                            // Label color: device color for an undefined label, otherwise the
                            // local label color, the safety-common color or the global label
                            // color, each passed through GetStateColor for this cell.
                            if (Show_Device_Label_Type.UndefinedLabel == cell.ShowType)
                            {
                                labelColor = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell);
                            }
                            else
                            {
                                if (Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel == cell.CommentType)
                                {
                                    labelColor = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentcell);
                                }
                                else
                                {
                                    if (DeviceLabelSafetyType.SafetyCommon == cell.SafetyType)
                                    {
                                        labelColor = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentcell);
                                    }
                                    else
                                    {
                                        labelColor = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentcell);
                                    }
                                }
                            }
                            // DeviceColor colors the device text and MonitorColor is passed as its
                            // optional back color.
                            DrawLabelDevice(g, cell, labelColor, m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell), m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentcell), colorbrush, rect, stringFont, stringformat);
                            // Draw Device Comment
                            if (m_optionData.IsDeviceCommentVisible && (!IsClosed))
                            {
                                // The brush is switched to the comment color only after the labels
                                // are drawn, so the label text keeps the colors it was drawn with.
                                colorbrush.Color = GetDeviceCommentColor(cell.CommentType, rowIndex, colIndex, currentcell);
                                DrawDeviceComment(g, cell.Comment, colorbrush, rect, stringFont, stringformat);
                            }
                        } // using stringFont
                    } // using colorbrush
                }  // using stringformat

                // Draw Other Line
                using (Pen p = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
                {
                    //---Vertical Line
                    g.DrawLine(p, new PointF(clientRectangle.Left + VLineOffsetX, clientRectangle.Top), new PointF(clientRectangle.Left + VLineOffsetX, HLinePosY - SymbolHight));
                    // Together with the segment above, the vertical line leaves a gap of
                    // SymbolHight on each side of HLinePosY; e.g. with HLinePosY at Top + 20 and
                    // SymbolHight 7, nothing is drawn from Top + 13 to Top + 27, where the two
                    // stubs meet it.
                    g.DrawLine(p, new PointF(clientRectangle.Left + VLineOffsetX, HLinePosY + SymbolHight), new PointF(clientRectangle.Left + VLineOffsetX, clientRectangle.Bottom));
                    //---left-top Angle of MC
                    g.DrawLine(p, new Point(clientRectangle.Left + width, HLinePosY - SymbolHight), new Point(clientRectangle.Left, HLinePosY - SymbolHight));
                    //---left-bottom Angle of MC
                    g.DrawLine(p, new Point(clientRectangle.Left + width, HLinePosY + SymbolHight), new Point(clientRectangle.Left, HLinePosY + SymbolHight));
                }
            }
            catch
            {
                // Every exception from the block, including the two type checks above, is replaced
                // by a new PROGRAMMING_ERROR exception; the original exception object is not
                // passed on.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Unpacks LabelName and DeviceName from the MC name cell and forwards them with the colors
        /// to the base class drawing routine; being virtual, derived renderers can override it.
        /// </summary>
        protected virtual void DrawLabelDevice(Graphics g, McNameViewCell cell, Color labelColor, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            base.DrawLabelDevice(g, cell.LabelName, labelColor, cell.DeviceName, deviceColor, deviceBackColor, colorbrush, rect, stringFont, stringformat);
        }
    }
}
