/*
 * Base for the per-mode color strategies used by the ladder grid's cell back renderers, holding
 * the font-color and option objects passed in at construction. It offers virtual hooks whose
 * defaults draw nothing, invert only the error-marked cell, report no device color and leave
 * colors unchanged. Subclasses route DrawStateBackColor to one of two shared painters,
 * DrawBackColorForWriteMode or DrawBackColor. Both pick a fill from selection, cursor position,
 * pane focus and error mark, using IsSelectedCell; only DrawBackColor records the painted color in
 * CursorCellBackColor.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class StateColorBase
    {
        /// <summary>
        /// フォント色
        /// </summary>
        protected LDEditorFontColor m_fontcolor;

        /// <summary>
        /// Option data shared with the renderers; subclasses read IsLeftRightNotSync from it, and
        /// MonReadStateColor writes a flag into it.
        /// </summary>
        protected LDEditorOpitonData m_optionData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor">フォント色</param>
        internal StateColorBase(LDEditorFontColor fontcolor, LDEditorOpitonData optionData)
        {
            m_fontcolor = fontcolor;
            m_optionData = optionData;
        }

        /// <summary>
        /// Empty by default, so a subclass that does not override it paints nothing.
        /// </summary>
        internal virtual void DrawStateBackColor(Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, 
            int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        { 
        
        }

        /// <summary>
        /// 状態色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal virtual Color GetStateColor(Color currentColor, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            // Only the error-marked cell, found by Error_BackColor_Row and Error_BackColor_Col, is
            // changed; every other color passes through.
            if (m_fontcolor.Error_BackColor_Row == rowIndex && m_fontcolor.Error_BackColor_Col == colIndex)
            {
                // Full 32-bit NOT of JumpCellBackColor with alpha reset to 255, so red
                // (255,255,0,0) becomes cyan (255,0,255,255).
                Color invertColor = Color.FromArgb(255,
                 Color.FromArgb(~m_fontcolor.JumpCellBackColor.ToArgb()));

                // 白色は反転しない
                Color resultColor = invertColor;
                // White is replaced by the inverted color rather than XORed, since XOR would give
                // back JumpCellBackColor.
                if (Color.White.ToArgb() != currentColor.ToArgb())
                {
                    resultColor = Color.FromArgb(255,
                    Color.FromArgb(currentColor.ToArgb() ^ invertColor.ToArgb()));
                }

                currentColor = resultColor;
            }
            return currentColor;
        }

        /// <summary>
        /// デバイス描画色を取得する
        /// </summary>
        /// <returns></returns>
        internal virtual Color? GetDeviceBackColor()
        {
            // null means this state has no device color of its own.
            return default(Color?);
        }

        /// <summary>
        /// 状態色の反転色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal virtual Color GetXORColor(Color currentColor)
        {
            // Identity by default; MonReadStateColor overrides it.
            return currentColor;
        }
        # region BackRendererBaseからClass作成時に移動

        /// <summary>
        /// 背景部分の描画を行う
        /// </summary>
        /// <param name="g">グラフィックス</param>
        /// <param name="clientRectangle">背景範囲領域</param>
        /// <param name="rowIndex">行ID</param>
        /// <param name="colIndex">列ID</param>
        /// <param name="style">グリッドのスタイル情報</param>
        /// <param name="currentcell">グリッドの現在ポイントを示すオブジェクト</param>
        protected void DrawBackColorForWriteMode(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // ジャンプ色の設定
            Color backColor = JumpInfoTransrator.DefalutJumpColor;

            // A cell that is neither selected nor under the cursor keeps DefalutJumpColor, while a
            // selected cell switches to CurrentBlockBackColor.
            bool isSelectRange = this.IsSelectedCell(rowIndex, colIndex, currentcell);

            if (isSelectRange)
            {
                backColor = m_fontcolor.CurrentBlockBackColor;
            }

            bool isMark = false;

            if (m_fontcolor.Error_BackColor_Col == colIndex &&
                m_fontcolor.Error_BackColor_Row == rowIndex)
            {
                isMark = true;
            }

            // In write mode the current cell starts as CurrentBlockBackColor, the same color as
            // the selection.
            if (rowIndex == currentcell.RowIndex &&
                colIndex == currentcell.ColIndex)
            {
                backColor = m_fontcolor.CurrentBlockBackColor;

                // セルの状態 + 他Pane
                if (!isSelectRange &&
                    currentcell.Grid is LDEditorGridControl &&
                    !(currentcell.Grid as LDEditorGridControl).IsCurrentGridPane)
                {
                    // In a pane without focus, an unselected current cell gets DefalutJumpColor if
                    // it is error-marked; otherwise the method returns without filling anything.
                    if (isMark)
                    {
                        backColor = JumpInfoTransrator.DefalutJumpColor;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // エラーマーク
            if (isMark)
            {
                // The mark color keeps the alpha of JumpCellBackColor and inverts its RGB. Alpha
                // is then ORed and RGB XORed onto backColor, so over white the cell shows
                // JumpCellBackColor itself and over black its inverse.
                Color markColor = Color.FromArgb(
                        (int)m_fontcolor.JumpCellBackColor.A,
                        ~m_fontcolor.JumpCellBackColor.R & 0xFF,
                        ~m_fontcolor.JumpCellBackColor.G & 0xFF,
                        ~m_fontcolor.JumpCellBackColor.B & 0xFF);

                backColor = Color.FromArgb(
                    markColor.A | backColor.A,
                    markColor.R ^ backColor.R,
                    markColor.G ^ backColor.G,
                    markColor.B ^ backColor.B);
            }

            // 塗りつぶし
            using (SolidBrush sb = new SolidBrush(backColor))
            {
                g.FillRectangle(sb, clientRectangle);
            }
        }

        /// <summary>
        /// Same selection, cursor and mark rules as the write-mode painter, with two differences.
        /// The current cell takes the caller's baseColor, and in a pane without focus the selection
        /// check comes after the mark check, so a selected, unmarked current cell still gets
        /// CurrentBlockBackColor.
        /// </summary>
        protected void DrawBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell,
            Color baseColor)
        {
            // ジャンプ色の設定
            Color backColor = JumpInfoTransrator.DefalutJumpColor;

            bool isSelectRange = this.IsSelectedCell(rowIndex, colIndex, currentcell);

            if (isSelectRange)
            {
                backColor = m_fontcolor.CurrentBlockBackColor;
            }

            bool isMark = false;

            if (m_fontcolor.Error_BackColor_Col == colIndex &&
                m_fontcolor.Error_BackColor_Row == rowIndex)
            {
                isMark = true;
            }

            if (rowIndex == currentcell.RowIndex &&
                colIndex == currentcell.ColIndex)
            {
                backColor = baseColor;

                // セルの状態 + 他Pane
                if (currentcell.Grid is LDEditorGridControl &&
					!(currentcell.Grid as LDEditorGridControl).IsCurrentGridPane)
                {
                    if (isMark)
                    {
                        backColor = JumpInfoTransrator.DefalutJumpColor;
                    }
                    else
                    {
                        if (isSelectRange)
                        {
                            backColor = m_fontcolor.CurrentBlockBackColor;
                        }
                        else
                        {
                            // Returning here skips both the fill and the CursorCellBackColor
                            // update.
                            return;
                        }
                    }
                }
            }

            // エラーマーク
            if (isMark)
            {
                // Same per-channel mark inversion and XOR as in the write-mode painter.
                Color markColor = Color.FromArgb(
                        (int)m_fontcolor.JumpCellBackColor.A,
                        ~m_fontcolor.JumpCellBackColor.R & 0xFF,
                        ~m_fontcolor.JumpCellBackColor.G & 0xFF,
                        ~m_fontcolor.JumpCellBackColor.B & 0xFF);

                backColor = Color.FromArgb(
                    markColor.A | backColor.A,
                    markColor.R ^ backColor.R,
                    markColor.G ^ backColor.G,
                    markColor.B ^ backColor.B);
            }

            // 塗りつぶし
            using (SolidBrush sb = new SolidBrush(backColor))
            {
                g.FillRectangle(sb, clientRectangle);
            }

            // Stored for every cell this method fills, not only the cursor cell, so it holds the
            // color from the most recent call that reached this line.
            m_fontcolor.CursorCellBackColor = backColor;
        }

        /// <summary>
        /// 選択セルの判定
        /// </summary>
        /// <param name="rowIndex">行ID</param>
        /// <param name="colIndex">列ID</param>
        /// <param name="currentcell">グリッドの現在ポイントを示すオブジェクト</param>
        /// <returns>選択状態かどうか</returns>
        protected bool IsSelectedCell(int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            // 全選択の場合は範囲枠は非表示
            foreach (GridRangeInfo range in currentcell.Grid.Selections.Ranges)
            {
                // セル
                if (GridRangeInfoType.Cells == range.RangeType)
                {
                    // Bounds are inclusive on all four sides, so a Cells range with Top 2 and
                    // Bottom 4 matches rows 2, 3 and 4.
                    if (range.Top > rowIndex || range.Bottom < rowIndex || range.Left > colIndex || range.Right < colIndex)
                    {
                        continue;
                    }
                    return true;
                }
                // 行ヘッダ
                if (GridRangeInfoType.Rows == range.RangeType)
                {
                    // A whole-row range matches on the row alone.
                    if (range.Top > rowIndex || range.Bottom < rowIndex)
                    {
                        continue;
                    }
                    return true;
                }
                // 列ヘッダ
                if (GridRangeInfoType.Cols == range.RangeType)
                {
                    // A whole-column range matches on the column alone.
                    if (range.Left > colIndex || range.Right < colIndex)
                    {
                        continue;
                    }
                    return true;
                }
            }
            // A range of any other type is passed over, and an empty selection yields false.
            return false;
        }

        #endregion
    }
}
