/*
 * Adds the property names this layout code compares in change notifications. IsExpanded,
 * IsCollapsed and SrcDstNodeCreated trigger node moves, and LayoutNodeSize is recorded while
 * layout is suspended.
 */
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// 展開／折り畳みするプロパティの種類を表すプロパティ名。
    /// </summary>
    class DiagramPropertyName : DPN
    {
        /// <summary>
        /// ノードが展開されたときに通知されるプロパティ名
        /// </summary>
        public static readonly string IsExpanded = "IsExpanded";

        /// <summary>
        /// ノードが折り畳まれたときに通知されるプロパティ名
        /// </summary>
        public static readonly string IsCollapsed = "IsCollapsed";

        public static readonly string SrcDstNodeCreated = "SrcDstNodeCreated";

        public static readonly string LayoutNodeSize = "LayoutNodeSize";
    }

}
