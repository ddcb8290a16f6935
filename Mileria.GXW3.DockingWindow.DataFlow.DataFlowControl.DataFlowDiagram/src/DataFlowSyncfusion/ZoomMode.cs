/*
 * Lists how a zoom is anchored, either at the view centre or at a given point, plus three further
 * members.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal enum ZoomMode
    {
        /// <summary>
        /// 表示の中心を基点としてズームを実施する
        /// </summary>
        Center,

        /// <summary>
        /// 指定した座標を基点としてズームを実施する
        /// </summary>
        Position,

        ZoomIn,

        ZoomOut,

        ZOOMIN_OR_ZOOMOUT,
    }
}
