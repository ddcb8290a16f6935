/*
 * Color strategy for the ladder write (input) state: DrawStateBackColor delegates to the base
 * write-mode painter, and the other hooks keep their base behavior, so only the error-marked cell
 * is inverted.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    class WriteStateColor : StateColorBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal WriteStateColor(LDEditorFontColor fontcolor,LDEditorOpitonData optionData)
            : base(fontcolor, optionData)
        {
            m_fontcolor = fontcolor;
        }
        
        internal override void DrawStateBackColor(Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // No cursor color is passed in; the write-mode painter uses CurrentBlockBackColor for
            // the cursor and leaves CursorCellBackColor unchanged.
            DrawBackColorForWriteMode(g, clientRectangle, rowIndex, colIndex, style, currentcell);
        }
    }
}
