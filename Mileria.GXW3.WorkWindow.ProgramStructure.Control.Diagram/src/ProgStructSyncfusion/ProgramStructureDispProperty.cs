namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 表示プロパティクラス
    /// </summary>
    public class ProgramStructureDispProperty
    {
        /// <summary>
        /// 仕様書プログラムラベル表示フラグ
        /// </summary>
        public bool ShowTitle { get; set; }
        /// <summary>
        /// 仕様書プログラムコメント表示フラグ
        /// </summary>
        public bool ShowComment { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgramStructureDispProperty()
        { 
            // Both the title and the comment start hidden until the host turns them on.
            this.ShowTitle = false;
            this.ShowComment = false;
        }
    }
}
