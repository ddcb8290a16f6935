namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// Shape used to draw a node.
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// 四角形
        /// </summary>
        Rectangle,

        /// <summary>
        /// 角丸四角形
        /// </summary>
        RoundRectangle,
    }
}
