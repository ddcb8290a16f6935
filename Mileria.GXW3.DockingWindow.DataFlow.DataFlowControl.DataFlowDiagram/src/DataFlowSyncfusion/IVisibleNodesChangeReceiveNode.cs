/*
 * Callback for nodes that react when the visible node set changes, told whether they themselves
 * are visible.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal interface IVisibleNodesChangeReceiveNode
    {
        /// <summary>
        /// VisibleNodeが変わったことを通知する
        /// </summary>
        /// <param name="ownVisible">自身が可視かどうか</param>
        void OnVisibleNodesChanged(bool ownVisible);
    }
}
