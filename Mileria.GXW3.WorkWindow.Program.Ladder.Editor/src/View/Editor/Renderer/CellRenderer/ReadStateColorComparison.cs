/*
 * Comparison variant of the read state: DrawStateBackColor paints through the base DrawBackColor
 * with OverWriteMode as the cursor color, while GetStateColor returns the incoming color
 * untouched.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class ReadStateColorComparison : StateColorBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fontcolor"></param>
        internal ReadStateColorComparison(LDEditorFontColor fontcolor, LDEditorOpitonData optionData)
            :base(fontcolor, optionData)
        {
            m_fontcolor = fontcolor;
        }

        internal override void DrawStateBackColor(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // OverWriteMode becomes the current cell's fill in the base painter.
            DrawBackColor(g, clientRectangle, rowIndex, colIndex, style, currentcell, m_fontcolor.OverWriteMode);
        }

        /// <summary>
        /// 状態色を取得する
        /// </summary>
        /// <param name="currentColor">現在色</param>
        /// <returns></returns>
        internal override Color GetStateColor(Color currentColor, int rowIndex, int colIndex, GridCurrentCell currentcell)
        {          
            // Overriding the base also drops its error-mark inversion, so neither the cursor nor
            // the error mark changes colors here.
            return currentColor;
        }
    }
}
