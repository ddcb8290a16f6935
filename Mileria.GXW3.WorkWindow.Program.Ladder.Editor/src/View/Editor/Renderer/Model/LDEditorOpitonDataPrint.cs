namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// ラダー印刷オプションデータ
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDEditorOpitonDataPrint : LDEditorOpitonData
    {
        /// <summary>
        /// スケールタイプ
        /// </summary>
        internal float ScaleTransform { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDEditorOpitonDataPrint()
        {

        }
    }
}
