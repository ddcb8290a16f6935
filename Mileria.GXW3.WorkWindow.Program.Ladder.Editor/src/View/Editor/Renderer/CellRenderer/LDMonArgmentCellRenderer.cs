/*
 * Draws the foreground of a monitored instruction's argument cell in the ladder grid, and works
 * out how much row height its monitor value needs. DrawForeGround first checks the cell value and
 * grid types, then picks the frame colour and width from the cell's operation result. It draws the
 * label or device text, the monitor value under it, and optionally the device comment, each step
 * offset by the height the step before it returned. It then frames the argument with horizontal
 * lines and closes the frame on the right only for the last argument. CalculateMonitorRowHeight
 * measures the formatted monitor string with the same font settings and returns the height it
 * needs at the given column width.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 監視対象要素の引数セルを描画するクラス.
    /// </summary>
    internal class LDMonArgmentCellRenderer : LDArgmentCellRenderer
    {
        /// <summary>
        /// シンボルのマージン.
        /// </summary>
        /// <remarks>
        /// マージン左右、マージン上下、の合計2を表す.
        /// </remarks>
        private const int SYMBOL_MARGIN = 2;

        /// <summary>
        /// 動作結果の線の太さ差分吸収用定数
        /// </summary>
        private readonly int OPERATE_RESULT_LINE_SIZE_DIFF = 4;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">LD描画用フォントカラー</param>
        /// <param name="optionData">LD描画用オプション設定</param>
        /// <param name="ldBodyData">LD描画用拡大率</param>
        /// <param name="stateColor">状態色</param>
        internal LDMonArgmentCellRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)

        {

        }

        /// <summary>
        /// 引数Cell用の描画
        /// </summary>
        /// <param name="g">描画先のグラフィック</param>
        /// <param name="clientRectangle">描画範囲</param>
        /// <param name="rowIndex">Cellの行インデックス</param>
        /// <param name="colIndex">Cellの列インデックス</param>
        /// <param name="style">スタイル</param>
        /// <param name="currentcell">カレントセル</param>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, GridCurrentCell currentcell)
        {
            // Only ArgumentViewCell values can be drawn here, and any other value is raised as a
            // programming error rather than skipped.
            if (false == (style.CellValue is ArgumentViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ArgumentViewCell currentCell = (ArgumentViewCell)style.CellValue;
            // The grid must implement IGridControlAccesor, because the closed state of the row is
            // read through it.
            if (false == (((GridSubComponent)currentcell).Grid is IGridControlAccesor))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The closed flag is read for the next row (rowIndex + 1), not this one. It moves the
            // centre line through GetHLineHeight and hides the device comment.
            bool isClosed = ((IGridControlAccesor)((GridSubComponent)currentcell).Grid).GetClosedRow(rowIndex + 1);
            Color lineColor = m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell);
            int lineWidth = m_fontcolor.LineWidth;
            bool isOperateCondition = false;
            // A folded cell never gets the highlighted frame, even when its operation result is
            // on. Otherwise the frame uses the monitor colour and a thicker pen, and
            // isOperateCondition later selects how the right edge is drawn.
            if (!currentCell.IsFolding && currentCell.OperatorResult)
            {
                lineColor = m_stateColor.GetStateColor(m_fontcolor.MonitorColor, rowIndex, colIndex, currentcell);
                lineWidth = m_fontcolor.LineWidth + OPERATE_RESULT_LINE_SIZE_DIFF; 
                isOperateCondition = true;
            }
            // Used only for the short horizontal stub drawn at the right edge of the last
            // argument.
            int centerY = clientRectangle.Top + GetHLineHeight(isClosed);
            try
            {
               
                // The text rectangle is made twice the symbol height tall, which leaves room for
                // the stacked text lines.
                int symbolHeight = this.GetcommandCellHeight();
                using (Pen Hline = new Pen(lineColor, lineWidth))
                using (StringFormat stringFormat = new StringFormat())
                using (SolidBrush colorbrush = new SolidBrush(m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentcell)))
                using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
                {
                    // The text rectangle spans the full cell width and starts at the same top
                    // offset as the frame, so the label, monitor value and comment stack down from
                    // the frame's top line.
                    Rectangle stringRect = new Rectangle(
                          clientRectangle.Left
                        , clientRectangle.Top + calcurateTopCordinate()
                        , clientRectangle.Width                                 // 上下はシンボルの半分の高さのマージン
                        , symbolHeight * 2);
                    stringFormat.LineAlignment = StringAlignment.Near;

                    // Text is centred when the argument occupies one column and left-aligned when
                    // it spans two or more columns.
                    stringFormat.Alignment = StringAlignment.Center;
                    if (2 <= currentCell.Dimension.ColSize)
                    {
                        stringFormat.Alignment = StringAlignment.Near;
                    }
                    Color drawColor;
                    // Colour precedence: an undefined label uses the device colour, then a local
                    // label, then a safety common label, and otherwise the global label colour.
                    // The first matching branch wins, so a local label that is also safety common
                    // still gets the local colour.
                    if (Show_Device_Label_Type.UndefinedLabel == currentCell.ShowType)
                    {
                        drawColor = m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell);
                    }
                    else if (currentCell.CommentType == Project.Types.LocalLabel)
                    {
                        drawColor = m_stateColor.GetStateColor(m_fontcolor.LocalLabelColor, rowIndex, colIndex, currentcell);
                    }
                    // V6.11.03_11 安全PG対応 ST
                    else if (DeviceLabelSafetyType.SafetyCommon == currentCell.SafetyType)
                    {
                        drawColor = m_stateColor.GetStateColor(m_fontcolor.SafetyCommonGvlColor, rowIndex, colIndex, currentcell);
                    }
                    // V6.11.03_11 安全PG対応 ED
                    else
                    {
                        drawColor = m_stateColor.GetStateColor(m_fontcolor.GlobalLabelColor, rowIndex, colIndex, currentcell);
                    }
                    // Long names are cut off with an ellipsis instead of wrapping past the
                    // rectangle.
                    stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                    // The returned height of the label and device text is the offset at which the
                    // monitor value is drawn below it.
                    int labelHeight = this.DrawLabelDeviceForArgment(
                        g,
                        currentCell.LabelName,
                        drawColor,
                        new LDCellForeRendererBase.ArgumentCellDeviceNameProvider(currentCell).GetDeviceName,
                        m_stateColor.GetStateColor(m_fontcolor.DeviceColor, rowIndex, colIndex, currentcell),
                        m_stateColor.GetDeviceBackColor(),
                        colorbrush,
                        stringRect,
                        stringFont,
                        stringFormat,
                        isClosed);


                    // The monitor value area starts directly under the label text and is one font
                    // line tall.
                    Rectangle rect = new Rectangle(stringRect.X, stringRect.Y + labelHeight, stringRect.Width, (int)stringFont.GetHeight());
                    // The returned height moves the comment rectangle down, and it is also passed,
                    // together with labelHeight, to the comment drawing call.
                    int monitorHeight = DrawMonitorValue(g, currentCell, rect, stringFont, rowIndex, colIndex, currentcell, 2);

                    // The comment is drawn only when the device comment option is on and the next
                    // row is not closed.
                    if (this.m_optionData.IsDeviceCommentVisible && !isClosed)
                    {
                        // The existing brush is recoloured for the comment type rather than a new
                        // brush being created.
                        colorbrush.Color = GetDeviceCommentColor(currentCell.CommentType, rowIndex, colIndex, currentcell);
                        this.DrawDeviceCommentForMonArgment(g, currentCell.Comment, colorbrush, new Rectangle(stringRect.Left, stringRect.Top + monitorHeight, stringRect.Width, stringRect.Height), stringFont, stringFormat, labelHeight, monitorHeight);
                    }
                    // Area.Bottom always equals clientRectangle.Bottom - 4, because the height
                    // subtracts both the top offset and twice SYMBOL_MARGIN. For example, Top 100,
                    // Height 60 and a top offset of 10 give Area.Top 110 and Area.Bottom 156.
                    Rectangle Area = new Rectangle(
                          stringRect.Left
                        , clientRectangle.Top + calcurateTopCordinate()
                        , stringRect.Width                                 // 上下はシンボルの半分の高さのマージン
                        , clientRectangle.Height - calcurateTopCordinate() - SYMBOL_MARGIN * 2);
                    // An ArgNumber equal to the element's argument count marks the last argument.
                    // Every other argument gets only top and bottom lines across the full cell
                    // width, which meet the lines of the neighbouring cells.
                    if (currentCell.ArgNumber != currentCell.Element.Args.Count)
                    {
                        // 最終引数でない場合は全体描画
                        g.DrawLine(Hline,
                            new Point(clientRectangle.Left, Area.Top),
                            new Point(clientRectangle.Right, Area.Top));
                        g.DrawLine(Hline,
                            new Point(clientRectangle.Left, Area.Bottom),
                            new Point(clientRectangle.Right, Area.Bottom));
                    }
                    // 描画幅が可変のため、処理を変更
                    else
                    {
                        // For the last argument the frame is closed 2 pixels in from the right
                        // edge. With the thick highlighted pen, the horizontal lines stop one
                        // pixel earlier, and the closing vertical line uses a separate 2-pixel pen
                        // so it does not spread like the thick lines.
                        if (isOperateCondition)
                        {
                            g.DrawLine(Hline,
                                             new Point(clientRectangle.Left, Area.Top),
                                             new Point(clientRectangle.Right - 1, Area.Top));
                            g.DrawLine(Hline,
                                new Point(clientRectangle.Left, Area.Bottom),
                                new Point(clientRectangle.Right - 1, Area.Bottom));
                            using (Pen vlineSym = new Pen(lineColor, 2))
                            {
                                g.DrawLine(vlineSym,
                                  new Point(clientRectangle.Right - 2, Area.Top),
                                  new Point(clientRectangle.Right - 2, Area.Bottom));
                            }
                        }
                        else
                        {
                            // Without the highlight, a single pen draws the top, bottom and
                            // closing right side, all ending 2 pixels in from the edge.
                            g.DrawLine(Hline,
                                 new Point(clientRectangle.Left, Area.Top),
                                 new Point(clientRectangle.Right - 2, Area.Top));
                            g.DrawLine(Hline,
                                new Point(clientRectangle.Left, Area.Bottom),
                                new Point(clientRectangle.Right - 2, Area.Bottom));
                            g.DrawLine(Hline,
                                new Point(clientRectangle.Right - 2, Area.Top),
                                new Point(clientRectangle.Right - 2, Area.Bottom));
                        }
                        // 水平線描画
                        g.DrawLine(Hline,
                            new Point(clientRectangle.Right - 2, centerY),
                            new Point(clientRectangle.Right, centerY));
                        // 右端の水平線
                        if (colIndex == ((GridSubComponent)currentcell).Grid.Model.ColCount)
                        {
                            // In the grid's last column, a full-height vertical line is drawn at
                            // the right edge in the normal line colour and width, whatever the
                            // operation result is.
                            using (Pen HlineRightEnd = new Pen(m_stateColor.GetStateColor(m_fontcolor.LineColor, rowIndex, colIndex, currentcell), m_fontcolor.LineWidth))
                            {
                                g.DrawLine(HlineRightEnd,
                                    new Point(clientRectangle.Right - 1, clientRectangle.Top),
                                    new Point(clientRectangle.Right - 1, clientRectangle.Bottom));
                            }
                        }
                    }

                }
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory during drawing is rethrown as the editor's out-of-memory error.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                // Any other exception inside the drawing block is rethrown as a programming error,
                // so failures there reach callers only as LDSystemException.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        // 20240402_01【V7.04対応】ラダーエディタ1.97.3改修 ST
        /// <summary>
        /// セルの監視値の表示に必要な行の高さを算出して返す
        /// </summary>
        /// <param name="cell">セルのデータ</param>
        /// <param name="colWidth">セルが所属する列の幅</param>
        /// <returns>行高さ</returns>
        public override int CalculateMonitorRowHeight(ViewCell cell, int colWidth)
        {
            // Returns 0, meaning no extra row height, when monitor lines are set never to show,
            // when the cell has no monitor value to draw, or when it is not an argument cell.
            if (Monitor_Line_Value.Allways_UnShow == this.m_optionData.MonitorOption.MonitorLineDispMode)
            {
                return 0;
            }

            if (false == this.IsDrawMonitorValue(cell))
            {
                return 0;
            }

            if (false == (cell is ArgumentViewCell))
            {
                return 0;
            }

            ArgumentViewCell viewCell = cell as ArgumentViewCell;

            int height = 0;

            using (Font stringFont = new Font(this.m_fontcolor.StringFontName, this.m_fontcolor.StringFontSize, this.m_fontcolor.StringFontStyle))
            {
                // The value is formatted using the configured monitor value display mode before it
                // is measured.
                string mon = viewCell.MonitorValue.ToDisplayString(this.m_optionData.MonitorOption.MonValueDispMode);
                int monWidth = TextRenderer.MeasureText(mon, stringFont).Width;
                // The default height is one font line, and it grows only when the text is wider
                // than the column.
                height = (int)stringFont.GetHeight();

                if (colWidth < monWidth)
                {
                    // The bitmap serves only to supply a Graphics to measure with. MeasureString
                    // with colWidth as the wrap width returns the wrapped height, so text about
                    // twice the column width measures roughly two lines.
                    using (Bitmap bitmap = new Bitmap(colWidth, height * 2))
                    using (Graphics gpx = Graphics.FromImage(bitmap))
                    {
                        // 横幅を収めるために高さを算出して設定する
                        height = (int)gpx.MeasureString(mon, stringFont, colWidth).Height;
                    }
                }
            }

            // Returns the single-line height when the text fits, or the wrapped height when it
            // does not.
            return height;
        }
        // 20240402_01【V7.04対応】ラダーエディタ1.97.3改修 ED
    }

}
