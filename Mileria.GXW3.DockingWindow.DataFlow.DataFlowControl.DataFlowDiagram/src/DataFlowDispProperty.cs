/*
 * Holds the diagram's display settings as five plain value properties. The parameterless
 * constructor sets the defaults. The copy constructor and the static Copy both move all five
 * values from one instance to another.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// 表示プロパティ情報
    /// </summary>
    public class DataFlowDispProperty
    {
        /// <summary>変数名称/コメントの行数</summary>
        public uint LabelCommentRowCount { get; set; }
        /// <summary>変数名称の表示ON/OFF</summary>
        public bool ShowLabel { get; set; }
        /// <summary>コメントの表示ON/OFF</summary>
        public bool ShowComment { get; set; }
        /// <summary>詳細情報を表示ON/OFF</summary>
        public bool ShowPosition { get; set; }
        /// <summary>最大ノード数</summary>
        public uint NodeMax { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataFlowDispProperty()
        {
            // Defaults are one row of label/comment text, label on, comment off, detail position
            // on, and a ceiling of 3000 nodes.
            this.LabelCommentRowCount = 1;
            this.ShowLabel = true;
            this.ShowComment = false;
            this.ShowPosition = true;
            this.NodeMax = 3000;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public DataFlowDispProperty(DataFlowDispProperty src)
        {
            // All five properties are bool or uint, so the new instance shares no state with src
            // after the copy.
            DataFlowDispProperty.Copy(src, this);
        }

        /// <summary>
        /// クラスコピー
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public static void Copy(DataFlowDispProperty src, DataFlowDispProperty dst)
        {
            // A property added to the class must also be copied here, because both the copy
            // constructor and outside callers rely on this method alone.
            dst.LabelCommentRowCount = src.LabelCommentRowCount;
            dst.ShowLabel = src.ShowLabel;
            dst.ShowComment = src.ShowComment;
            dst.ShowPosition = src.ShowPosition;
            dst.NodeMax = src.NodeMax;
        }
    }
}
