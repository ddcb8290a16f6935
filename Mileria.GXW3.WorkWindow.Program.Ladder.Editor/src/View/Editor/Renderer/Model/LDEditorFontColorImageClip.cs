namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// 任意画像出力フォント色クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    public class LDEditorFontColorImageClip : LDEditorFontColor
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LDEditorFontColorImageClip()
            : base()
        {
        }
    }
}
