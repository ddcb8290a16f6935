/*
 * Draws the foreground of a PI statement cell: a border, the base-class vertical line, and the
 * statement text. The text is prefixed with a shared resource string when the cell's storage type
 * is Shuhen. DrawForeGround and DrawForeGroundPrint both call the private _DrawForeGround, and
 * differ only in the font and rectangle factory delegates they pass. The shared routine takes its
 * brush, pen and font from m_fontcolor and always draws in the same order: border, then vertical
 * line, then text on top. A cell value that is not a PIStatementViewCell throws PROGRAMMING_ERROR,
 * and out-of-memory failures become OUT_OF_MEMORY_ERROR.
 */
using System;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// PI文セルの描画情報を扱うパイプラインのクラスです。
    /// </summary>
    internal class LDPIStatementCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        public LDPIStatementCellRenderer(
            LDEditorFontColor fontcolor,
            LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData,
            StateColorBase stateColor
            )
            : base(fontcolor, optionData, ldBodyData, stateColor)
        { }

        /// <summary>
        /// This field is a static readonly initializer, so the string is looked up once for the
        /// type and shared by every instance. A failure in the lookup therefore surfaces as a
        /// TypeInitializationException rather than at draw time.
        /// </summary>
        private static readonly string STATEMENT_SHUHEN =
            Singleton<ResourceControllerFactory>.Instance.Create().GetString(
            GXW3StringID.ID_LADDER_EDITOR_COMMENT_AREA_IRIGUTISYU);

        /// <summary>
        /// 前景を描写する共通処理。
        /// </summary>
        private void _DrawForeGround(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell,
            _CreateInstance_Font funcCreateInstanceFont,
            _CreateInstance_Rectangle funcCreateInstanceRectangle
            )
        {
            // The text starts empty so that the optional prefix lands ahead of viewCell.Text,
            // which is appended later inside the font block.
            String strTotalString = string.Empty;

            // A null or wrongly typed cell value fails this test and stops drawing before any GDI
            // object is created.
            if (false == (style.CellValue is PIStatementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            PIStatementViewCell viewCell = style.CellValue as PIStatementViewCell;

            // With Shuhen storage the drawn text becomes the prefix followed by Text. With any
            // other storage type it is Text alone.
            if (CommentStorageType.Shuhen == viewCell.StorageType)
            {
                strTotalString += STATEMENT_SHUHEN;
            }

            try
            {
                // The nested using blocks dispose the font, the pen and the brush in reverse order
                // of creation, including when the catch below rethrows.
                using (SolidBrush stringFontForeBrush = new SolidBrush(m_fontcolor.StatementColor))
                {
                    using (Pen lineColorPen = new Pen(m_fontcolor.RoundLineColor, (float)m_fontcolor.LineWidth))
                    {
                        // The border uses Width - 1 and Height - 1 because a GDI+ pen rectangle
                        // covers one pixel more than its size. For a 100×20 cell the border's
                        // right and bottom lines fall on pixels 99 and 19, inside the cell.
                        // DrawVLine follows it, and the text is drawn last so it sits over both.
                        using (Font sBoldFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
                        {
                            // コメント文文字列組み立て
                            strTotalString += viewCell.Text;

                            // 矩形枠を描画
                            g.DrawRectangle(lineColorPen, clientRectangle.X, clientRectangle.Y, clientRectangle.Width - 1, clientRectangle.Height - 1);

                            //縦線部分を描画
                            DrawVLine(g, clientRectangle, rowIndex, colIndex, style, currentCell);

                            using (StringFormat strFormat = new StringFormat())
                            {
                                // The text is left-aligned and vertically centered. Text wider
                                // than the box is cut at a character boundary and ends with an
                                // ellipsis instead of overflowing.
                                strFormat.Alignment = StringAlignment.Near;
                                strFormat.LineAlignment = StringAlignment.Center;
                                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                                // The text box starts one pixel below the cell top and is one
                                // pixel narrower and shorter. A cell at (0, 0, 100, 20) gives a
                                // box at (0, 1, 99, 19).
                                RectangleF sclientTmpRect = new RectangleF(clientRectangle.X, clientRectangle.Y + 1,
                                    (float)(clientRectangle.Width - (1)), (float)(clientRectangle.Height - (1)));

                                // 文字列描画
                                g.DrawString(strTotalString, sBoldFont, stringFontForeBrush, sclientTmpRect, strFormat);

                            }
                        }
                    }
                }

            }
            catch (OutOfMemoryException e)
            {
                // Only OutOfMemoryException is translated. The PROGRAMMING_ERROR thrown before the
                // try block propagates as it is.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// 
        /// 前景を描写する。
        /// 
        /// </summary>
        /// <param name="g">引数 Graphics g</param>
        /// <param name="clientRectangle">引数 Rectangle clientRectangle</param>
        /// <param name="rowIndex">引数 int rowIndex</param>
        /// <param name="colIndex">引数 int colIndex</param>
        /// <param name="style">引数 GridStyleInfo style</param>
        /// <param name="currentCell">引数 GridCurrentCell currentCell</param>
        public override void DrawForeGround(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell
            )
        {
            // The on-screen path passes the edit variants of the font and rectangle factories.
            _DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentCell,
                new _CreateInstance_Font(_CreateInstance_FontForEdit),
                new _CreateInstance_Rectangle(_CreateInstance_RectangleForEdit));
        }

        /// <summary>
        /// 
        /// 印刷用の前景を描写する。
        /// 
        /// </summary>
        /// <param name="g">引数 Graphics g</param>
        /// <param name="clientRectangle">引数 Rectangle clientRectangle</param>
        /// <param name="rowIndex">引数 int rowIndex</param>
        /// <param name="colIndex">引数 int colIndex</param>
        /// <param name="style">引数 GridStyleInfo style</param>
        /// <param name="currentCell">引数 GridCurrentCell currentCell</param>
        public override void DrawForeGroundPrint(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style, 
            GridCurrentCell currentCell
            )
        {
            // The print path runs the same routine with the print factories, so screen and
            // printout share the same text assembly and drawing order.
            _DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentCell,
                 new _CreateInstance_Font(_CreateInstance_FontForPrint),
                 new _CreateInstance_Rectangle(_CreateInstance_RectangleForPrint));
        }

    }
}
