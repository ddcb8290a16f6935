namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// Reported to the control through IDataFlowNotify.OnErrorOccured. None means no error.
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// エラーなし
        /// </summary>
        None,

        /// <summary>
        /// 編集中の総ページ数が限界値を超えた
        /// </summary>
        ExceedNodeMax
    }
}
