/*
 * Paints the foreground of a ladder editor grid cell that holds one argument of an element: a
 * frame two text lines tall, the label or device name, and, when enabled, a device comment.
 * DrawForeGround reads the ArgumentViewCell from the style's cell value and asks the grid whether
 * the row is folded. It then picks line and text colors through the state color object and hands
 * the text to base class helpers. The row height and coordinate methods below use the same base
 * class height helpers and top offset as the painting code, so the laid-out row and the drawn
 * frame line up.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;




namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    internal class LDArgmentCellRenderer : LDCellForeRendererBase
    {
        internal LDArgmentCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
        }

        /// <summary>
        /// Any cell value that is not an ArgumentViewCell throws LDSystemException with
        /// PROGRAMMING_ERROR before anything is drawn. An OutOfMemoryException raised while drawing
        /// is rethrown as LDSystemException with OUT_OF_MEMORY_ERROR.
        /// </summary>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // Styleのテンプレートを確定する。
            if (style.CellValue is ArgumentViewCell == false)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ArgumentViewCell targetcell = style.CellValue as ArgumentViewCell;
            // The fold state is read for rowIndex + 1, not rowIndex. It chooses the per-line
            // height, the horizontal line offset and whether the device comment is drawn.
            bool isClosedRow = ((IGridControlAccesor)currentcell.Grid).GetClosedRow(rowIndex + 1);

            // Only the short connector stub drawn for a last argument with a name uses this y
            // position.
            int TopCordinates = clientRectangle.Top + GetHLineHeight(isClosedRow);

            // 描画する
            try
            {
                int cellHeight = 0;
                // cellHeight is the height of one text line; the frame below is two of these tall.
                if (isClosedRow)
                {
                    cellHeight = GetcommandCellHeightInFold();
                }
                else
                {
                    cellHeight = GetcommandCellHeight();
                }
                using (Pen linePen = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
                using (StringFormat sf = new StringFormat())
                using (SolidBrush Labelbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentcell)))
                using (Font drawingfont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    // The text box starts calcurateTopCordinate() pixels below the cell top and
                    // spans two text lines. For example, with Top 100, an offset of 6 and
                    // cellHeight 12, it runs from y 106 to y 130.
                    Rectangle DispRectangle = new Rectangle(new Point(clientRectangle.Left,
                                                                  clientRectangle.Top + calcurateTopCordinate()),
                                                                  new Size(clientRectangle.Width, cellHeight * 2));
                    // 罫線を描く。
                    if (targetcell.ArgNumber == targetcell.Element.Args.Count && (targetcell.LabelName != string.Empty || targetcell.DeviceName != string.Empty))
                    {
                        // ArgNumber equal to Args.Count marks the last argument. If that argument
                        // also has a label or device name, the box is closed on the right at Right
                        // - 2, and a stub from Right - 2 to Right is drawn at TopCordinates.
                        g.DrawLine(linePen, new Point(clientRectangle.Left, DispRectangle.Top), new Point(clientRectangle.Right - 2, DispRectangle.Top));
                        g.DrawLine(linePen, new Point(clientRectangle.Left, DispRectangle.Bottom), new Point(clientRectangle.Right - 2, DispRectangle.Bottom));
                        g.DrawLine(linePen, new Point(clientRectangle.Right - 2, DispRectangle.Top),
                                            new Point(clientRectangle.Right - 2, DispRectangle.Bottom));

                        g.DrawLine(linePen, new Point(clientRectangle.Right - 2, TopCordinates),
                                            new Point(clientRectangle.Right, TopCordinates));

                    }
                    else
                    {
                        // In this branch the top and bottom lines run the full width to Right. A
                        // last argument with both names empty is closed at Right - 1 and gets no
                        // stub.
                        g.DrawLine(linePen, new Point(clientRectangle.Left, DispRectangle.Top), new Point(clientRectangle.Right, DispRectangle.Top));
                        g.DrawLine(linePen, new Point(clientRectangle.Left, DispRectangle.Bottom), new Point(clientRectangle.Right, DispRectangle.Bottom));
                        if (targetcell.ArgNumber == targetcell.Element.Args.Count)
                        {
                            g.DrawLine(linePen, new Point(clientRectangle.Right - 1, DispRectangle.Top),
                                                new Point(clientRectangle.Right - 1, DispRectangle.Bottom));
                        }
                    }

                    // セルがグリッドの右端に位置している場合
                    if (colIndex == currentcell.Grid.Model.ColCount)
                    {
                        // セル枠の右端線を描く
                        g.DrawLine(linePen, new Point(clientRectangle.Right - 1, clientRectangle.Top),
                                            new Point(clientRectangle.Right - 1, clientRectangle.Bottom));
                    }

                    // 文字列の描画設定をする。
                    sf.LineAlignment = StringAlignment.Near;    // 文字列の出力位置を垂直配置の最上部に設定する。
                    // The center default stays only for cells one column wide.
                    sf.Alignment = StringAlignment.Center;      // 文字列の出力位置を水平方向中央に設定する。

                    // A cell whose Dimension spans two or more columns gets left-aligned text
                    // instead of centered text.
                    if (2 <= ((Cell)targetcell).Dimension.ColSize)
                    {
                        sf.Alignment = StringAlignment.Near;
                    }

                    // 文字列の描画設定で文字列がでかすぎたら、"..."にする。
                    sf.Trimming = StringTrimming.EllipsisCharacter;

                    // The checks run in a fixed order. An undefined label takes the device color
                    // even if it is also local or safety common. After that come local label,
                    // safety common, and global as the fallback. Every choice passes through
                    // GetStateColor for this row, column and current cell.
                    Color labelColor;
                    //未定義ラベルの時
                    if (Show_Device_Label_Type.UndefinedLabel == targetcell.ShowType)
                    {
                        labelColor = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell);
                    }
                    //ローカルラベルの時
                    else if (Project.Types.LocalLabel == targetcell.CommentType)
                    {
                        labelColor = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentcell);
                    }
                    //SCOMLabelの時
                    else if (DeviceLabelSafetyType.SafetyCommon == targetcell.SafetyType)
                    {
                        labelColor = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentcell);
                    }
                    else
                    {
                        labelColor = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentcell);
                    }
                    // The frame is already drawn at this point, so this one-pixel downward shift
                    // moves only the text area.
                    DispRectangle.Offset(new Point(0, 1));

                    int topTabHeight = 0;
                    // The returned height of the label and device text is passed to the comment
                    // drawing as its starting offset. The device name is not passed as a string.
                    // It comes from a delegate bound to targetcell, so the base class fetches it
                    // itself.
                    topTabHeight = DrawLabelDeviceForArgment(g,
                                                     targetcell.LabelName,
                                                     labelColor,
                                            new GetDeviceName(new LDCellForeRendererBase.ArgumentCellDeviceNameProvider(targetcell).GetDeviceName),
                                                     m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell),
                                                     m_stateColor.GetDeviceBackColor(),
                                                     Labelbrush, DispRectangle, drawingfont, sf,
                                                     isClosedRow);

                    //デバイスコメントOFFであれば作画しない
                    if (m_optionData.IsDeviceCommentVisible == true && isClosedRow == false)
                    {
                        // The brush created for the label color is reused for the comment by
                        // switching its color. The label drawing has already finished with it.
                        Labelbrush.Color = GetDeviceCommentColor(targetcell.CommentType, rowIndex, colIndex, currentcell);
                        DrawDeviceCommentForArgment(g, targetcell.Comment,
                                                   Labelbrush, DispRectangle, drawingfont, sf, topTabHeight);
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // メモリ不足エラーが発生しました。
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        //この関数は内部呼び出しのみであるため、呼び出し直前で高さが変える処理が行われても影響は受けない

        /// <summary>
        /// 行高さを算出する。
        /// </summary>
        /// <returns>int 行高さ</returns>
        public override int CalculateRowHeight()
        {
            // Two unfolded text lines plus the top offset plus 4 pixels. For example, with a line
            // height of 12 and an offset of 6, this gives 12 * 2 + 6 + 4 = 34.
            return GetcommandCellHeight() * 2 + calcurateTopCordinate() + 4;
        }

        /// <summary>
        /// 行高さを算出する。
        /// </summary>
        /// <returns>int 行高さ</returns>
        public override int CalculateRowHeightInFold()
        {
            // This is the same formula as CalculateRowHeight, but it uses the folded line height,
            // so folded and unfolded rows differ only in that term.
            return GetcommandCellHeightInFold() * 2 + calcurateTopCordinate() + 4;
        }

        /// <summary>
        /// マージンと水平線の位置を加味した上でのグリッドの高さを返す
        /// </summary>
        /// <returns></returns>
        internal override int GetTopCordinate()
        {
            // This offset is the same one DrawForeGround adds to the cell top to place the text
            // box.
            return calcurateTopCordinate();
        }

        
        /// <summary>
        /// マージンと指定した文字列の高さを加味した上でのグリッドの高さを返す
        /// </summary>
        /// <param name="clientRectangle"></param>
        /// <returns></returns>
        internal override int GetBottomCordinate(Rectangle clientRectangle)
        {
            // The result is the bottom of the two-line box relative to the cell's bottom edge, not
            // an absolute y value. It always uses the unfolded line height. For example, with Top
            // 100, an offset of 6, a line height of 12 and Bottom 134, it returns 100 + 6 + 24 -
            // 134 = -4.
            return (clientRectangle.Top + GetTopCordinate() + GetcommandCellHeight() * 2 - clientRectangle.Bottom);
        }

        
    }
}
