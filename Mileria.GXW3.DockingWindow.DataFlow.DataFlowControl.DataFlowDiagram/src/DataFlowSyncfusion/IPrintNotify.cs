/*
 * Lets a printing object notify its parent, calling OnPrinting while printing runs and OnPrinted
 * once it completes.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal interface IPrintNotify
    {
        /// <summary>
        /// 印刷中であることを親オブジェクトに通知します
        /// </summary>
        void OnPrinting();

        /// <summary>
        /// 印刷完了を親オブジェクトに通知します
        /// </summary>
        void OnPrinted();
    }
}
