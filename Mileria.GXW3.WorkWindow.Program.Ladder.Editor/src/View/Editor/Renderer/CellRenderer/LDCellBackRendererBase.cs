/*
 * Paints the background of a ladder grid cell whose value must be a ViewCell. Any other value,
 * including null, raises a programming-error exception. The cell's flags pick one solid fill, then
 * the shared state-color object paints the cell state on top. Fill colors are read from the
 * font-color object at each draw, but the two command-area colors are fixed when the renderer is
 * built. An OutOfMemoryException from either drawing step is rethrown as LDSystemException with
 * OUT_OF_MEMORY_ERROR.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// [クラス説明]
    /// 背景色Renderer
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    class LDCellBackRendererBase : LDCellRendererBase
    {
        // コマンドエリアの上部色
		internal System.Drawing.Color m_commandtopColor;
        // コマンドエリアの下部色
		internal System.Drawing.Color m_commandBottomColor;
        
        // コンストラクタ
        internal LDCellBackRendererBase(LDEditorFontColor fontcolor, LDEditorOpitonData optionData,
            LDEditorLDBodyData ldBodyData, StateColorBase stateColor)
            : base(fontcolor, optionData, ldBodyData, stateColor)
        {
            // Color is a value type, so these fields keep the colors as they were at construction;
            // later changes to InstEreaColorUp or InstEreaColorBtm do not reach this renderer.
            m_commandtopColor = m_fontcolor.InstEreaColorUp;
			m_commandBottomColor = m_fontcolor.InstEreaColorBtm;
        }

        // 背景の描画
        public override void DrawBackGround(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, Syncfusion.Windows.Forms.Grid.GridCurrentCell currentcell)
        {
            // The type test runs before the cast so that the as-cast below never yields null; a
            // null CellValue fails the test and throws here.
            if (!(style.CellValue is ViewCell))
            {
                // プログラミング上の誤り
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            
            ViewCell cell = style.CellValue as ViewCell;

            // The fill must come before DrawStateBackColor, or the solid fill would paint over the
            // state coloring.
            try
            {
                // 背景設定
                DrawBackColor(g, clientRectangle, rowIndex, colIndex, cell);

                // セルのステート設定
                m_stateColor.DrawStateBackColor(g, clientRectangle, rowIndex, colIndex, style, currentcell);
            }
            catch (System.OutOfMemoryException )
            {
                // Out of Memory
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        // 背景色を描画します
        protected void DrawBackColor(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, ViewCell cell)
        {
            // Folding is checked first and wins over every other flag, so a cell that is both
            // folded and broken is filled MediumPurple. This color is fixed in code and does not
            // come from the font-color object.
            if (cell.IsFolding == true)
            {
                using (SolidBrush brush = new SolidBrush(System.Drawing.Color.MediumPurple))
                {
                    g.FillRectangle(brush, clientRectangle);
                }
            }
            else
            {
                // Below folding the order is broken, then NOP temporary, then untranslated, then
                // normal. For example, a broken cell that is also untranslated gets
                // CompileErrorColor, not UnCompileBackColor.
                if (cell.IsBroken == true)
                {
                    DrawBrokenCellBackColor(g, clientRectangle, rowIndex, colIndex);
                    
                }
                else if (cell.IsNopTemporary == true)
                {
                    DrawNopTemporaryBackColor(g, clientRectangle, rowIndex, colIndex);
                }
                else
                {
                    // Only cells that are neither broken nor NOP temporary reach this check, and
                    // only translated ones get NormalBackColor.
                    if (cell.IsTranslated == false)
                    {
                        // 未コンパイル
                        DrawUmCompileBackColor(g, clientRectangle, rowIndex, colIndex);

                    }
                    else
                    {
                        // オペランドエリア
                        DrawNormalBackColor(g, clientRectangle, rowIndex, colIndex);
                    }
                }

            }

        }
        
        // 誤り付きのセルの背景を描画する
        protected void DrawBrokenCellBackColor(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex)
        {
            // Each helper creates a brush and disposes it on every call, so the fill always uses
            // the color the font-color object holds at that moment.
            using (SolidBrush brush = new SolidBrush(m_fontcolor.CompileErrorColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }

        // 未コンパイルのセルの背景を描画する
        protected void DrawUmCompileBackColor(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex)
        {
            using (SolidBrush brush = new SolidBrush(m_fontcolor.UnCompileBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }

        /// <summary>
        /// 通常の背景を描画する
        /// </summary>
        protected void DrawNormalBackColor(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex)
        {
            using (SolidBrush brush = new SolidBrush(m_fontcolor.NormalBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }

        // Nop一次扱いの背景を描画する
        protected void DrawNopTemporaryBackColor(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex)
        {
            using (SolidBrush brush = new SolidBrush(m_fontcolor.NopTemporaryBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }
    }
}
