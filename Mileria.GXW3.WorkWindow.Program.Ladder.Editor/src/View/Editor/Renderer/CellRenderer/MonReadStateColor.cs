/*
 * Supplies cursor and selection coloring for the ladder monitor read state. DrawStateBackColor
 * paints through the base DrawBackColor with MonitorColor as the cursor color, and
 * GetDeviceBackColor reports the same MonitorColor. GetStateColor decides whether a cell counts as
 * under the cursor; if it does, the color passes through GetXORColor, which XORs it with the
 * inverse of OverWriteMode.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class MonReadStateColor : StateColorBase
    {
        /// <summary>
        /// Column index 1 is the one column kept out of inversion while the panes are not synced.
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor"></param>
        internal MonReadStateColor(LDEditorFontColor fontcolor, LDEditorOpitonData optionData)
            : base(fontcolor, optionData)
        {
        }

        internal override void DrawStateBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            DrawBackColor(g, clientRectangle, rowIndex, colIndex, style, currentcell, m_fontcolor.MonitorColor);
        }

        /// <summary>
        /// デバイス描画色を取得する
        /// </summary>
        /// <returns></returns>
        internal override Color? GetDeviceBackColor()
        {
            // Same color that DrawStateBackColor hands the base painter for the current cell.
            return m_fontcolor.MonitorColor;
        }

        /// <summary>
        /// 状態色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal override Color GetStateColor(Color currentColor, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {
            bool isNowCurentCell = false;

            // Selection membership is computed first because it overrides the other-pane check for
            // the current cell and also marks every other selected cell for inversion.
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
                    // The current cell of a pane without focus is shown uninverted unless it is
                    // also selected.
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
                // With unsynced panes this column never inverts, whatever the cursor and selection
                // say.
                if (m_optionData.IsLeftRightNotSync)
                {
                    isNowCurentCell = false;
                }
            }

            // Before the inverted color is returned, a flag is set on the shared option data; this
            // method only ever sets it to true.
            if(isNowCurentCell)
            {
                // 反転色はプロジェクト表示色の固定色
                m_optionData.ColorInvert_forBitMon = true;
                return this.GetXORColor(currentColor);
            }
            else
            {
                return currentColor;
            }
        }

        /// <summary>
        /// 状態色の反転色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal override Color GetXORColor(Color currentColor)
        {
            // invertColor is the bitwise NOT of OverWriteMode with alpha forced to 255, so an
            // OverWriteMode of 0xFF0000FF (blue) gives 0xFFFFFF00 (yellow).
            Color invertColor = Color.FromArgb(255,
                Color.FromArgb(~m_fontcolor.OverWriteMode.ToArgb()));

            Color resultColor = invertColor;
            // 白色は反転しない
            if (Color.White.ToArgb() != currentColor.ToArgb())
            {
                // A non-white color is XORed with invertColor, so black 0xFF000000 with that
                // yellow gives yellow. White keeps invertColor as it is, because XOR would have
                // turned it back into the OverWriteMode color.
                resultColor = Color.FromArgb(255,
                Color.FromArgb(currentColor.ToArgb() ^ invertColor.ToArgb()));
            }

            return resultColor;
        }
    }
}
