/*
 * Supplies cursor, selection and error-mark coloring for the ladder read state. DrawStateBackColor
 * paints through the base DrawBackColor with OverWriteMode as the cursor color. GetStateColor
 * applies the same cursor test as the monitor-read variant, inverts inline against the NOT of
 * OverWriteMode, and then layers the error-mark XOR on top. It does not call the base
 * GetStateColor, so its error mark uses the per-channel formula rather than the base one.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class ReadStateColor : StateColorBase
    {
        /// <summary>
        /// Column 1 never inverts for the cursor while the panes are not synced.
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor"></param>
        internal ReadStateColor(LDEditorFontColor fontcolor, LDEditorOpitonData optionData)
            : base(fontcolor, optionData)
        {
        }

        internal override void DrawStateBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // OverWriteMode is the color the base painter gives the current cell.
            DrawBackColor(g, clientRectangle, rowIndex, colIndex, style, currentcell, m_fontcolor.OverWriteMode);
        }

        /// <summary>
        /// 状態色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal override Color GetStateColor(Color currentColor, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            bool isNowCurentCell = false;

            bool isSelectRange = this.IsSelectedCell(rowIndex, colIndex, currentcell);

            if (rowIndex == currentcell.RowIndex &&
                colIndex == currentcell.ColIndex)
            {
                isNowCurentCell = true;
                
                // セルの状態 + 他Pane
                if (!isSelectRange &&
                    currentcell.Grid is LDEditorGridControl &&
                    !(currentcell.Grid as LDEditorGridControl).IsCurrentGridPane)
                {
                    // A current cell in a pane without focus is left uninverted unless it is
                    // selected.
                    isNowCurentCell = false;                    
                }
            }
            else
            {
                if (isSelectRange)
                {
                    isNowCurentCell = true;
                }
            }

            if (colIndex == COL_BOOKMARKCELL)
            {
                if (m_optionData.IsLeftRightNotSync)
                {
                    isNowCurentCell = false;
                }
            }

            if(isNowCurentCell)
            {
                // Same inversion as MonReadStateColor.GetXORColor, written inline because this
                // class keeps the base identity GetXORColor.
                Color invertColor = Color.FromArgb(255,
                    Color.FromArgb(~m_fontcolor.OverWriteMode.ToArgb()));

                // 白色は反転しない
                if (Color.White.ToArgb() != currentColor.ToArgb())
                {
                    currentColor = Color.FromArgb(255,
                    Color.FromArgb(currentColor.ToArgb() ^ invertColor.ToArgb()));
                }
                else
                {
                    // White takes invertColor directly, because XOR would have produced the
                    // OverWriteMode color itself.
                    currentColor = invertColor;
                }
            }

			// The error-mark step runs after the cursor step, so a cell that is both under the
			// cursor and marked gets both XORs in turn.
			if (m_fontcolor.Error_BackColor_Col == colIndex && m_fontcolor.Error_BackColor_Row == rowIndex)
            {
                // Only RGB are inverted and alpha is kept, so a JumpCellBackColor of (255,255,0,0)
                // gives (255,0,255,255).
                Color invertColor = Color.FromArgb(
                    (int)m_fontcolor.JumpCellBackColor.A,
                    ~m_fontcolor.JumpCellBackColor.R & 0xFF,
                    ~m_fontcolor.JumpCellBackColor.G & 0xFF,
                    ~m_fontcolor.JumpCellBackColor.B & 0xFF);

                // Alpha is ORed and each channel XORed; on a white cell this gives back
                // JumpCellBackColor itself (R 255^0=255, G 255^255=0, B 255^255=0).
                currentColor = Color.FromArgb(
                    invertColor.A | currentColor.A,
                    invertColor.R ^ currentColor.R,
                    invertColor.G ^ currentColor.G,
                    invertColor.B ^ currentColor.B);
            }

            return currentColor;
        }

    }
}
