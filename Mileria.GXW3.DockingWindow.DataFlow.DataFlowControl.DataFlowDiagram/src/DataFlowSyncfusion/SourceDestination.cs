namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// Tells how a node relates to the root: the root itself, a source, or a destination.
    /// </summary>
    internal enum SourceDestination
    {
        /// <summary>
        /// ルートノード
        /// </summary>
        Root,

        /// <summary>
        /// デストノード
        /// </summary>
        Destination,

        /// <summary>
        /// ソースノード
        /// </summary>
        Source,

        /// <summary>
        /// 未定義ノード
        /// </summary>
        Unknown
    }
}
