/*
 * Exposes a node for layout: the diagram Node itself, the rectangle to lay out, and a column index
 * that callers can read and set.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;

    internal interface ILayoutableNode
    {
        /// <summary>
        /// このページの Node を取得する
        /// </summary>
        Node Node
        {
            get;
        }

        /// <returns>矩形</returns>
        RectangleF GetLayoutRectangle();

        int ColIndex
        {
            get; set;
        }
    }
}
