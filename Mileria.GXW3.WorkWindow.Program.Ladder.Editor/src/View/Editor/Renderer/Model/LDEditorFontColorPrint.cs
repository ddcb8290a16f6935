/*
 * Print font-color set that keeps every base default except the selection block background, which
 * becomes transparent.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// 印刷用フォント色クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    public class LDEditorFontColorPrint : LDEditorFontColor
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LDEditorFontColorPrint()
            : base()
        {
            this.CurrentBlockBackColor = Color.Transparent;

        }
    }
}
