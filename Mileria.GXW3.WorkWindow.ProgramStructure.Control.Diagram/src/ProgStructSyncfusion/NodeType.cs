namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// ノードの種類
    /// </summary>
    internal enum NodeType
    {
        /// <summary>
        /// ブロック
        /// </summary>
        Block,

        /// <summary>
        /// ライン
        /// </summary>
        Line
    }
}
