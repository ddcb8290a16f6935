/*
 * Makes the pan tool clear its InAction flag before the base class handles a double click, so
 * handling starts from an idle pan state.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal class DataFlowPanTool : PanTool
    {
        public DataFlowPanTool(DiagramController controller)
            : base(controller)
        {
        }

        public override Tool ProcessDoubleClick(MouseEventArgs evtArgs)
        {
            base.InAction = false;
            return base.ProcessDoubleClick(evtArgs);
        }
    }
}
