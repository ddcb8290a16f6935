/*
 * Fills the background of a statement cell with one of three colors. An untranslated cell
 * (IsTranslated false) gets the color drawn by DrawUmCompileBackColor. A StatementViewCell whose
 * text StatementUtility.CheckSectionstatement accepts gets StatementBackColor_NaviWindow. Every
 * other case gets StatementBackColor. Any ViewCell is accepted, so a translated cell of another
 * ViewCell type also gets the plain statement color.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// コメント文セルの背景色を描画情報を扱うパイプラインのクラスです。
    /// </summary>
    internal class LDStatementBackRenderer : LDCellBackRendererBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォントと色の設定値</param>
        /// <param name="optionData">オプションデータ</param>
        /// <param name="ldBodyData">LDボディデータ</param>
        /// <param name="stateColor">状態別描画情報</param>
        public LDStatementBackRenderer(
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
            try
            {
                // The check sits inside the try block, but its PROGRAMMING_ERROR is not caught
                // there and propagates unchanged.
                if (false == (style.CellValue is ViewCell))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The second cast below yields null for ViewCell subtypes other than
                // StatementViewCell. It is dereferenced only after the is test confirms the type.
                ViewCell viewCell = style.CellValue as ViewCell;
                // コメント文セルのみ適用
                StatementViewCell statementViewCell = style.CellValue as StatementViewCell;

                // LDが未変換の場合は別色
                if (!viewCell.IsTranslated)
                {
                    // Returns at once, so an untranslated cell never gets either statement color,
                    // even if its text is a section statement.
                    DrawUmCompileBackColor(g, clientRectangle, rowIndex, colIndex);
                    return;
                }
                // セクションコメントの場合はここに来る
                else if (style.CellValue is StatementViewCell)
                {
                    // Returning inside the using block still disposes the brush, and it skips the
                    // plain fill below.
                    if (StatementUtility.CheckSectionstatement(statementViewCell.Text))
                    {
                        using (SolidBrush statementBackBrush = new SolidBrush(m_fontcolor.StatementBackColor_NaviWindow))
                        {
                            g.FillRectangle(statementBackBrush, clientRectangle);
                            return;
                        }
                    }
                }

                // Reached by translated cells that are not StatementViewCell, and by statement
                // cells whose text is not a section statement.
                using (SolidBrush statementBackBrush = new SolidBrush(m_fontcolor.StatementBackColor))
                {
                    g.FillRectangle(statementBackBrush, clientRectangle);
                }
            }
            catch (OutOfMemoryException e)
            {
                // Translates GDI+ memory exhaustion from brush creation or filling into the
                // editor's OUT_OF_MEMORY_ERROR code.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
    }
}
