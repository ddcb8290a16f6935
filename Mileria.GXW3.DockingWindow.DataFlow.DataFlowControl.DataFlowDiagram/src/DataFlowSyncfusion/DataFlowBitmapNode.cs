/*
 * Subclasses the library's BitmapNode without adding behaviour, passing the bitmap and bounding
 * rectangle straight to the base constructor so the diagram has its own bitmap node type.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using Syncfusion.Windows.Forms.Diagram;

    internal class DataFlowBitmapNode : BitmapNode
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">画像</param>
        /// <param name="rcBounds">領域</param>
        public DataFlowBitmapNode(Bitmap src, RectangleF rcBounds)
            : base(src, rcBounds)
        {
        }
    }
}
