/*
 * Lets an object pause layout with SuspendLayout and restart it with ResumeLayout.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal interface ILayoutSuspendable
    {
        void SuspendLayout();

        void ResumeLayout();
    }
}
