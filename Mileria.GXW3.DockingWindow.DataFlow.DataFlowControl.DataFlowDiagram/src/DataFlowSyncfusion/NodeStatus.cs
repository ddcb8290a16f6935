namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// Node の展開状態を表す列挙型
    /// </summary>
    internal enum NodeStatus
    {
        /// <summary>
        /// 要素が空の場合。
        /// </summary>
        None,

        /// <summary>
        /// 展開状態。
        /// </summary>
        Expanded,

        /// <summary>
        /// 折り畳み状態。
        /// </summary>
        Collapsed,

        /// <summary>
        /// ループ状態。
        /// </summary>
        Loop,

        /// <summary>
        /// 不明。
        /// </summary>
        Unknown
    }
}
