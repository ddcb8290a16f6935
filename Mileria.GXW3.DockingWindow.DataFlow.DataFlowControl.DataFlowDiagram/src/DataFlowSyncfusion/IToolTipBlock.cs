/*
 * Implemented by blocks that supply their tooltip text through ToolTipText.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal interface IToolTipBlock
    {
        /// <summary>
        /// Comment
        /// </summary>
        string ToolTipText
        {
            get;
        }
    }
}
