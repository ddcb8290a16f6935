/*
 * Read-only view of diagram state: read-only and node-selection flags, monitor state, and
 * conversion of a mouse position on the control into model coordinates.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;

    internal interface IDiagramAccessor
    {
        bool IsReadOnly
        {
            get;
        }

        bool IsNodeSelect
        {
            get;
        }

        /// <summary>
        /// マウス位置に対応する表示の論理座標を取得します。
        /// </summary>
        /// <param name="mouseLocation">コントロール上のマウス位置</param>
        /// <returns>マウス位置に対応する表示の論理座標</returns>
        PointF ConvertToModelCoordinates(PointF mouseLocation);

        /// <summary>
        /// ノードがモニタ中かどうかを取得します
        /// </summary>
        bool IsMonitor
        {
            get;
        }
    }
}
