namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// Chooses whether mouse drags in the diagram select items or pan the view.
    /// </summary>
    public enum SelectMode
    {
        /// <summary>
        /// 選択モード
        /// </summary>
        Select,

        /// <summary>
        /// パンモード
        /// </summary>
        Pan,
    }
}
