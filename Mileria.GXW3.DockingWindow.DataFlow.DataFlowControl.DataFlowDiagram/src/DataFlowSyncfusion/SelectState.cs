namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// Route marks nodes on a highlighted route. SelectRoute means the node is both selected and on
    /// the route.
    /// </summary>
    internal enum SelectState
    {
        /// <summary>
        /// 非選択
        /// </summary>
        NotSelect,

        /// <summary>
        /// 選択
        /// </summary>
        Select,

        /// <summary>
        /// ルートカラー
        /// </summary>
        Route,

        /// <summary>
        /// 選択&ルートカラー
        /// </summary>
        SelectRoute,
    }
}
