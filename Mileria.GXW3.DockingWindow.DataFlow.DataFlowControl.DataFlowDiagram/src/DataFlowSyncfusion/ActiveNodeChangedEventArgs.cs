/*
 * Carries the diagram node that became active, so handlers of an active-node change can read it
 * from the event.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal class ActiveNodeChangedEventArgs : EventArgs
    {
        internal Node ActiveNode { get; private set; }

        internal ActiveNodeChangedEventArgs(Node activeNode)
        {
            ActiveNode = activeNode;
        }
    }
}
