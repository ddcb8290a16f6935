/*
 * Draws the foreground of a ladder grid cell that holds an MC nest number: right-aligned label and
 * device text, an optional device comment, and two horizontal stubs forming a bracket at the
 * cell's right edge. DrawForeGround reads the closed state of the next row from the grid, scales
 * the symbol size by the body data's Scale, and checks that the cell value is an McNestNoViewCell.
 * It then picks a label color from the cell's show, comment and safety types, draws the text
 * through the cell-typed DrawLabelDevice, and finally draws the stubs. No vertical line or right
 * edge line is drawn here. Any failure surfaces as an LDSystemException with PROGRAMMING_ERROR.
 */
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// Fore renderer for McNestNoViewCell values, sharing its colors, options and scale with the
    /// base class.
    /// </summary>
    class LDMCNestNoCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// Unscaled stub width, and the distance drawn above and below the horizontal line
        /// position, for the right-hand bracket.
        /// </summary>
        protected readonly int SYMBOL_WIDTH = 7;
        protected readonly int SYMBOL_HEIGHT = 7;

        public LDMCNestNoCellRenderer(Model.LDEditorFontColor fontcolor, Model.LDEditorOpitonData optionData, Model.LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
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
                // GetClosedRow is only reachable through IGridControlAccesor, so any other grid
                // type is rejected.
                if ( !(currentcell.Grid is IF.IGridControlAccesor) )
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // Looks at the row below (rowIndex + 1); when it is closed, the horizontal line
                // height changes and the device comment is skipped.
                bool IsClosed = ((IF.IGridControlAccesor)currentcell.Grid).GetClosedRow(rowIndex + 1);

                //--- Horizontal Line
                int HLinePosY = clientRectangle.Top + GetHLineHeight(IsClosed);
                // Example: if CalculateSize turns 7 into 14, the stubs sit 14 pixels above and
                // below HLinePosY and each runs 14 pixels in from the right edge.
                int SymbolHight = Utility.ScaleUtility.CalculateSize(this.SYMBOL_HEIGHT, m_ldBodyData.Scale);
                int width = Utility.ScaleUtility.CalculateSize(this.SYMBOL_WIDTH, m_ldBodyData.Scale);

                if ( !( style.CellValue is McNestNoViewCell ) )
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                McNestNoViewCell cell = style.CellValue as McNestNoViewCell;

                // The text area keeps the left edge but ends one scaled symbol width before the
                // right edge, so right-aligned text stops short of the stubs; this width is not
                // widened later.
                Rectangle rect = new Rectangle(clientRectangle.X, clientRectangle.Y, clientRectangle.Width - width, clientRectangle.Height);

                // Labels/Devices
                using (StringFormat stringformat = new StringFormat())
                {
                    using (SolidBrush colorbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell)))
                    {
                        using (Font stringFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                        {
                            // Far alignment pushes the text against the bracket side; Near line
                            // alignment keeps it at the top, and overlong text ends in an
                            // ellipsis.
                            stringformat.Alignment = StringAlignment.Far;
                            stringformat.LineAlignment = StringAlignment.Near;
                            stringformat.Trimming = StringTrimming.EllipsisCharacter;
                            Color labelColor;
                            // Label color: device color for an undefined label, otherwise the
                            // local label color, the safety-common color or the global label
                            // color, each run through GetStateColor for this cell.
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
                                // The shared brush is recolored for the comment only after the
                                // labels are drawn; the comment call below passes an extra true
                                // argument that the name cell's call does not.
                                colorbrush.Color = GetDeviceCommentColor(cell.CommentType, rowIndex, colIndex, currentcell);
                                DrawDeviceComment(g, cell.Comment, colorbrush, rect, stringFont, stringformat, true);
                            }
                        } // using stringFont
                    } // using colorbrush
                }  // using stringformat

                // Draw Other Line
                using (Pen p = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
                {
                    //---right-top Angle of MC
                    g.DrawLine(p, new Point(clientRectangle.Right - width, HLinePosY - SymbolHight), new Point(clientRectangle.Right, HLinePosY - SymbolHight));
                    //---right-bottom Angle of MC
                    g.DrawLine(p, new Point(clientRectangle.Right - width, HLinePosY + SymbolHight), new Point(clientRectangle.Right, HLinePosY + SymbolHight));
                }
            }
            catch
            {
                // All exceptions, including the type checks above, are rethrown as a new
                // PROGRAMMING_ERROR exception without the original object.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Forwards the nest cell's LabelName and DeviceName with the chosen colors to the base
        /// class drawing routine; being virtual, derived renderers can override it.
        /// </summary>
        protected virtual void DrawLabelDevice(Graphics g, McNestNoViewCell cell, Color labelColor, Color deviceColor, Color? deviceBackColor, SolidBrush colorbrush, Rectangle rect, Font stringFont, StringFormat stringformat)
        {
            base.DrawLabelDevice(g, cell.LabelName, labelColor, cell.DeviceName, deviceColor, deviceBackColor, colorbrush, rect, stringFont, stringformat);
        }
    }
}
