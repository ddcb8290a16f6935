namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Collections.Generic;
    using Syncfusion.Windows.Forms.Diagram;

    /// <summary>
    /// グループの interface
    /// </summary>
    internal interface IDataFlowGroup
    {
        /// <summary>
        /// このグループに属する Node の HashSet
        /// </summary>
        HashSet<Node> GroupNodes
        {
            // Node membership of the group. As a HashSet it holds each node at most once.
            get;
        }

        /// <summary>
        /// グループ名
        /// </summary>
        string GroupName
        {
            get;
        }

        /// <summary>
        /// グループ番号
        /// </summary>
        int GroupNo
        {
            get;
        }
    }
}
