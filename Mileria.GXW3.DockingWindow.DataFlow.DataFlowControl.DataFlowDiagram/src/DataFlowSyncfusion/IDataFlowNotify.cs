namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Collections.Generic;
    using Syncfusion.Windows.Forms.Diagram;

    /// <summary>
    /// DataFlowDiagram から DataFlowControl へのイベント用 interface。
    /// </summary>
    internal interface IDataFlowNotify
    {
        /// <summary>
        /// Indicates what is Mouse Click.
        /// </summary>
        /// <param name="node">The mouse clicked node</param>
        void OnMouseClick(Node node);

        /// <summary>
        /// Indicates what is Mouse Double-Click.
        /// </summary>
        /// <param name="node">The double-clicked node</param>
        void OnMouseDoubleClick(Node node);

        /// <summary>
        /// Indicates what is Mouse Enter.
        /// </summary>
        /// <param name="node">The mouse entered node</param>
        void OnMouseEnter(Node node);

        /// <summary>
        /// Indicates what is Mouse Leave.
        /// </summary>
        /// <param name="node">The mouse left node</param>
        void OnMouseLeave(Node node);

        /// <summary>
        /// 決定ボタン押下イベント
        /// </summary>
        /// <param name="node">選択ノード</param>
        /// <returns>true:ジャンプ可能 false;ジャンプ不可</returns>
        bool OnEnterKeyDown(Node node);

        /// <summary>
        /// エラーが発生した場合に通知する
        /// </summary>
        /// <param name="errorCode">発生したエラーのコード</param>
        void OnErrorOccured(ErrorCodes errorCode);

        /// <summary>
        /// Indicates the create nodes.
        /// </summary>
        /// <param name="nodes">Created nodes</param>
        void OnNodesCreated(HashSet<Node> nodes);

        /// <summary>
        /// 展開と折り畳みが変更された際に通知する
        /// </summary>
        /// <param name="node">展開と折り畳みが変更されたオブジェクト</param>
        /// <param name="isSrc">Src側が変更されたかどうか(True:Src False:Dst)</param>
        void OnExpandCollapsing(Node node, bool isSrc);
    }
}
