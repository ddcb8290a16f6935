/*
 * Draws the foreground of a monitored instruction's command cell: a vertical line, a horizontal
 * connector from the left edge to a box, the box outline, and the command name centred in the box.
 * The box colour and thickness follow the cell's operation result unless the cell is folded, in
 * the same way as the argument cell frame. Its top starts at the same offset and its bottom sits 4
 * pixels above the cell bottom, matching the argument frame, and its right side is left open. When
 * highlighted, the box's left side is drawn with a separate thin pen.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 監視対象要素のコマンドセルを描画する基底クラス.
    /// </summary>
    internal class LDMonCommandCellRenderer : LDCommandCellRenderer
    {
        /// <summary>
        /// 動作結果が 1 の場合の折りたたみ記号の線の太さ差分吸収用定数
        /// </summary>
        private readonly int OPERATE_RESULT_LINE_SIZE_DIFF = 4;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LD描画用フォントカラー</param>
        /// <param name="optionData">LD描画用オプション設定</param>
        /// <param name="ldBodyData">LD描画用拡大率</param>
        /// <param name="stateColor">状態色</param>
        public LDMonCommandCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {

        }

        /// <summary>
        /// コマンドcell用の描画
        /// </summary>
        /// <param name="g">描画先のグラフィック</param>
        /// <param name="clientRectangle">描画有効矩形</param>
        /// <param name="rowIndex">Cellの行インデックス</param>
        /// <param name="colIndex">Cellの列インデックス</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentCell">カレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, GridCurrentCell currentCell)
        {
            // Only CommandViewCell values can be drawn here, and any other value is raised as a
            // programming error.
            if (false == (style.CellValue is CommandViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CommandViewCell commandCell = (CommandViewCell)style.CellValue;
            try
            {

                // The vertical line is drawn first, so the box and connector lines paint over it
                // where they cross.
                DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);
                // Set to 1 while the result is highlighted. It extends the thick top and bottom
                // lines one pixel to the left of the box so their ends meet the separately drawn
                // left side.
                int operateResultLineSizeDiff = 0;
                Color lineColor = m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentCell);
                int lineWidth = m_fontcolor.LineWidth;
                // A folded cell is never highlighted, even when its operation result is on.
                if (!commandCell.IsFolding && commandCell.OperatorResult)
                {
                    lineColor = m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentCell);
                    lineWidth = m_fontcolor.LineWidth + OPERATE_RESULT_LINE_SIZE_DIFF;
                    operateResultLineSizeDiff = 1;
                }
                int symbolHeight = this.GetcommandCellHeight();
                using (Pen Hline = new Pen(lineColor, lineWidth))
                using (StringFormat stringFormat = new StringFormat())
                using (SolidBrush colorbrush = new SolidBrush(this.m_fontcolor.LineColor))
                using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
                {
                    // The box starts SideMargin_For_CommandCell pixels in from the left, which
                    // leaves space for the connector line. Its height is twice the symbol height,
                    // but the outline's bottom is taken from bottomY instead.
                    Rectangle stringRect  = new Rectangle(new Point( clientRectangle.Left + SideMargin_For_CommandCell, 
                                                                    clientRectangle.Top + calcurateTopCordinate()),
                                                         new Size( clientRectangle.Width - SideMargin_For_CommandCell,
                                                                    symbolHeight * 2));
                    // Same bottom position as the argument cell frame: 4 pixels above the cell's
                    // bottom edge.
                    int bottomY = clientRectangle.Top + clientRectangle.Height - 4;

                    // Highlighted: thick top and bottom lines, and a 2-pixel pen for the left
                    // side.
                    if (operateResultLineSizeDiff != 0)
                    {
                        g.DrawLine(Hline,
                           new Point(stringRect.Left - operateResultLineSizeDiff, stringRect.Top),
                              new Point(clientRectangle.Right, stringRect.Top));
                        g.DrawLine(Hline,
                           new Point(stringRect.Left - operateResultLineSizeDiff, bottomY),
                              new Point(clientRectangle.Right, bottomY));
                        using (Pen vlineSym = new Pen(lineColor, 2))
                        {
                            g.DrawLine(vlineSym,
                              new Point(stringRect.Left, stringRect.Top),
                              new Point(stringRect.Left, bottomY));
                        }
                    }
                    else
                    {
                        // Not highlighted: one pen draws the top, bottom and left side, and the
                        // right side stays open.
                        g.DrawLine(Hline,
                            new Point(stringRect.Left, stringRect.Top),
                               new Point(clientRectangle.Right, stringRect.Top));
                        g.DrawLine(Hline,
                            new Point(stringRect.Left, bottomY),
                               new Point(clientRectangle.Right, bottomY));
                        g.DrawLine(Hline,
                            new Point(stringRect.Left, stringRect.Top),
                            new Point(stringRect.Left, bottomY));
                    }
                    
                    // The connector height depends on this cell's own fold state, whereas the
                    // argument and contact renderers use the closed flag of the next row.
                    int centerY = clientRectangle.Top + GetHLineHeight(commandCell.IsFolding);
                    g.DrawLine(Hline,
                        new Point(clientRectangle.Left, centerY),
                        new Point(stringRect.Left, centerY));
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The name is drawn last, centred both ways in the box rectangle, so it sits
                    // on top of the lines.
                    g.DrawString(commandCell.CommandName, stringFont, colorbrush, (RectangleF)stringRect, stringFormat);
                }
            }
            catch (OutOfMemoryException)
            {
                // Only out-of-memory is translated here; other exceptions propagate unchanged.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }

}
