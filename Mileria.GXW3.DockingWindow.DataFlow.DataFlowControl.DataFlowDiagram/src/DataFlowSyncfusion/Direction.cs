namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// 方向
    /// </summary>
    internal enum Direction
    {
        /// <summary>
        /// 右
        /// </summary>
        Right,

        /// <summary>
        /// 左
        /// </summary>
        Left,

        /// <summary>
        /// 上
        /// </summary>
        Up,

        /// <summary>
        /// 下
        /// </summary>
        Down,
    }
}
