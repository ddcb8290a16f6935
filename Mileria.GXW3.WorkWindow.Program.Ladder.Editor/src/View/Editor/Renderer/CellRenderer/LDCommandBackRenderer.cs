/*
 * Paints the background of a command cell in three layers, each drawn over the one before. It
 * rejects any cell whose value is not a CommandViewCell, asks the owning grid through
 * IGridControlAccesor for the closed state of rowIndex + 1, and then draws in order: the
 * base-class back color, the state color from m_stateColor, and a vertical gradient band. The
 * band's height depends on that closed state, and its left edge depends on whether the command has
 * a name. GDI+ out-of-memory failures inside the drawing block are rethrown as LDSystemException
 * with OUT_OF_MEMORY_ERROR.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// 接点, コメント命令の背景色を描画情報を扱うパイプラインのクラスです。
    /// </summary>
    internal class LDCommandBackRenderer : LDCellBackRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        public LDCommandBackRenderer(
            LDEditorFontColor fontcolor,
            LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData,
            StateColorBase stateColor
        )
            : base(fontcolor, optionData, ldBodyData, stateColor)
        { }

        /// <summary>
        /// 
        /// 背景を描写する。
        /// 
        /// </summary>
        /// <param name="g">引数 Graphics g</param>
        /// <param name="clientRectangle">引数 Rectangle clientRectangle</param>
        /// <param name="rowIndex">引数 int rowIndex</param>
        /// <param name="colIndex">引数 int colIndex</param>
        /// <param name="style">引数 GridStyleInfo style</param>
        /// <param name="currentCell">引数 GridCurrentCell currentCell</param>
        public override void DrawBackGround(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell
            )
        {
            // A null value fails the is test too, so both a missing and a wrongly typed cell value
            // stop here with PROGRAMMING_ERROR.
            if (false == (style.CellValue is CommandViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            /** 描画対象のCommandViewCell **/
            CommandViewCell commandViewCell = style.CellValue as CommandViewCell;

            // セルが折り畳んであるか調査
            if (false == (((GridSubComponent)currentCell).Grid is IGridControlAccesor))
            {
                // Without this check the cast on the next lines would throw InvalidCastException,
                // so the wrong grid type is reported as PROGRAMMING_ERROR instead.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            bool isClosed;
            // The closed state is read for the row after the one being drawn. Here it only chooses
            // which cell height feeds the gradient band.
            isClosed = ((IGridControlAccesor)((GridSubComponent)currentCell).Grid).GetClosedRow(rowIndex + 1);

            try
            {
                // コマンドセルの背景色
                DrawBackColor(g, clientRectangle, rowIndex, colIndex, commandViewCell);
                // Drawn after DrawBackColor so the state color covers the base color, and before
                // the gradient band, which is painted over both.
                m_stateColor.DrawStateBackColor(g, clientRectangle, rowIndex, colIndex, style, currentCell);
                

                // コマンドセルの高さの取得
                int vecHeight = 0;
                // A closed row takes its height from GetcommandCellHeightInFold and an open row
                // from GetcommandCellHeight.
                if (isClosed)
                {
                    vecHeight = GetcommandCellHeightInFold();
                }
                else
                {
                    vecHeight = GetcommandCellHeight();
                }

                // Assigned inside the font block below and read by the gradient brush after that
                // block has closed.
                Rectangle upClientRect = Rectangle.Empty;

                using (Font sFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                {
                    int left = clientRectangle.Left;
                    int width = clientRectangle.Width;

                    // The comparison is by string value, so only an exactly empty name keeps the
                    // full width. A null name also takes the margin.
                    if (string.Empty != commandViewCell.CommandName)
                    {
                        //命令文制御(コメント除く)なら位置調整
                        left += SideMargin_For_CommandCell;
                        // Moving the left edge right and shrinking the width by the same margin
                        // keeps the right edge where it was. With Left 100, Width 80 and a margin
                        // of 4, the band gets Left 104, Width 76, and its right edge stays at 180.
                        width -= SideMargin_For_CommandCell;
                    }

                    // The top is offset from the cell top by calcurateTopCordinate(), and the
                    // height is twice vecHeight. A vecHeight of 6 gives a band 12 pixels tall.
                    upClientRect = new Rectangle(
                    (new Point(left, clientRectangle.Top + this.calcurateTopCordinate())),
                    (new Size(width, vecHeight * 2)));
                }
                // The vertical gradient runs from m_commandtopColor at the band's top to
                // m_commandBottomColor at its bottom. The brush is disposed right after the fill.
                using (LinearGradientBrush upGBru =
                            new LinearGradientBrush(upClientRect, m_commandtopColor, m_commandBottomColor, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(upGBru, upClientRect);
                }
            }
            catch (OutOfMemoryException e)
            {
                // Only OutOfMemoryException is translated. The type checks above run before the
                // try block, so their PROGRAMMING_ERROR exceptions never reach this handler.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }
}
