namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// Column role of a node in the layout. Unknown is the default value for an unset field.
    /// </summary>
    public enum NodePosition
    {
        /// <summary>
        /// 不明、未設定状態
        /// </summary>
        Unknown,

        /// <summary>
        /// 左：Root ノード（入力など）
        /// </summary>
        Left,

        /// <summary>
        /// 中央：箱の中の動作
        /// </summary>
        Center,

        /// <summary>
        /// 右：Leaf ノード（出力など）
        /// </summary>
        Right,
    }
}
