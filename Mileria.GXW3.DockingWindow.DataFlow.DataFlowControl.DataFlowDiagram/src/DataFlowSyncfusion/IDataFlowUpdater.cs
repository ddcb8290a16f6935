namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using Syncfusion.Windows.Forms;

    /// <summary>
    /// Calls to BeginUpdateDiagram and EndUpdateDiagram are meant to come in pairs around a batch
    /// of diagram changes.
    /// </summary>
    internal interface IDataFlowUpdater
    {
        /// <summary>
        /// DataFlowDiagram の Diagram を更新します
        /// </summary>
        /// <param name="options">BeginUpdate に渡すオプション値</param>
        void BeginUpdateDiagram(BeginUpdateOptions options = BeginUpdateOptions.None);

        /// <summary>
        /// DataFlowDiagram の Diagram 更新を終了します
        /// </summary>
        void EndUpdateDiagram();
    }
}
