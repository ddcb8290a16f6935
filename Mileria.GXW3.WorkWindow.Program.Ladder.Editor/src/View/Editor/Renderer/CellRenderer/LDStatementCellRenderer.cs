/*
 * Draws the foreground of a statement (comment) cell: a border and the statement text, prefixed
 * with a shared resource string when the cell's storage type is Shuhen. Unlike the background
 * renderer, it chooses the font style and text color from the text itself. A section statement, as
 * judged by StatementUtility.CheckSectionstatement, is drawn bold in StatementColor_NaviWindow.
 * Other text is drawn in StatementColor. DrawForeGround and DrawForeGroundPrint both call
 * _DrawForeGround, passing only different font and rectangle factory delegates. A wrong cell type
 * throws PROGRAMMING_ERROR, and out-of-memory failures become OUT_OF_MEMORY_ERROR.
 */
using System;
using System.Drawing;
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
    /// コメント文部分を描画するパイプラインのクラスです。
    /// </summary>
    internal class LDStatementCellRenderer : LDCellForeRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        public LDStatementCellRenderer(
            LDEditorFontColor fontcolor,
            LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData,
            StateColorBase stateColor
            )
            : base(fontcolor, optionData, ldBodyData, stateColor)
        { }

        /// <summary>
        /// A static readonly initializer runs the lookup once for the type and shares the result
        /// across instances. A failure here appears as a TypeInitializationException.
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
            // The text starts empty so the optional prefix comes before viewCell.Text, which is
            // appended inside the font block.
            String strTotalString = string.Empty;

            // Only StatementViewCell is accepted. A null or other ViewCell fails here before any
            // brush or font is created.
            if (false == (style.CellValue is StatementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            StatementViewCell viewCell = style.CellValue as StatementViewCell;

            // Shuhen storage gives the prefix followed by Text. Any other storage type gives Text
            // alone.
            if (CommentStorageType.Shuhen == viewCell.StorageType)
            {
                strTotalString += STATEMENT_SHUHEN;
            }

            // フォント設定
            FontStyle fntstyle = FontStyle.Regular;
            // Both branches below assign fontColor before the brush is created from it.
            Color fontColor;

            // セクションコメントの場合
            if (StatementUtility.CheckSectionstatement(viewCell.Text))
            {
                // 太字
                fntstyle = m_fontcolor.StringFontStyle | FontStyle.Bold;
                // 独自の色
                fontColor = m_fontcolor.StatementColor_NaviWindow;
            }
            else
            {
                // 普通
                fontColor = m_fontcolor.StatementColor;
            }

            // The style and color above are chosen before the try block, so only GDI object
            // creation and drawing are covered by the memory handler.
            try
            {
                // The brush color is the per-branch fontColor, not a fixed setting, so section
                // statements and ordinary text differ in color.
                using (SolidBrush stringFontForeBrush = new SolidBrush(fontColor))
                {
                    using (Pen lineColorPen = new Pen(m_fontcolor.RoundLineColor, (float)m_fontcolor.LineWidth))
                    {
                        // Non-section text uses Regular and ignores StringFontStyle, while section
                        // text keeps StringFontStyle and adds Bold. With StringFontStyle Italic, a
                        // section statement is drawn Bold and Italic, and ordinary text plainly.
                        using (Font sBoldFont = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, fntstyle))
                        {
                            // コメント文文字列組み立て
                            strTotalString += viewCell.Text;

                            // 矩形枠を描画
                            g.DrawRectangle(lineColorPen, clientRectangle.X, clientRectangle.Y, clientRectangle.Width - 1, clientRectangle.Height - 1);

                            // This class draws no vertical line: only the border drawn just above
                            // precedes the text.
                            using (StringFormat strFormat = new StringFormat())
                            {
                                // The text is left-aligned and vertically centered. Overflow is
                                // cut at a character boundary and ends with an ellipsis.
                                strFormat.Alignment = StringAlignment.Near;
                                strFormat.LineAlignment = StringAlignment.Center;
                                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                                // The text box is shifted one pixel down and is one pixel narrower
                                // and shorter. A cell at (10, 0, 100, 20) gives a box at (10, 1,
                                // 99, 19).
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
                // Only OutOfMemoryException is translated. The type-check exception is thrown
                // before the try block.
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
            // The on-screen path passes the edit variants of the factories.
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
        /// <param name="currentcell">引数 GridCurrentCell currentcell</param>
        public override void DrawForeGroundPrint(
            Graphics g, 
            Rectangle clientRectangle, 
            int rowIndex, 
            int colIndex, 
            GridStyleInfo style,
            GridCurrentCell currentcell
            )
        {
            // The print path runs the same routine with the print factories, so on-screen and
            // printed statement cells follow identical styling rules.
            _DrawForeGround(g, clientRectangle, rowIndex, colIndex, style, currentcell,
             new _CreateInstance_Font(_CreateInstance_FontForPrint),
             new _CreateInstance_Rectangle(_CreateInstance_RectangleForPrint));
        }
    }
}
