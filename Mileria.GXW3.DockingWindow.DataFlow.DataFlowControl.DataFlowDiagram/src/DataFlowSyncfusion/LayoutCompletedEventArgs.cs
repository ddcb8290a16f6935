/*
 * Carries the node sequence that a LayoutCompleted notification reports, stored and returned
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// 自動レイアウト処理完了時に発生させるイベントの引数。イベントデータには展開／折り畳み操作によるノード移動による影響をうけるノードリストが格納される。
    /// </summary>
    class LayoutCompletedEventArgs : EventArgs
    {
        private IEnumerable<ILayoutableNode> m_changedNodes = null;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="changedNodes">変更と紐づいたノードリスト</param>
        public LayoutCompletedEventArgs(IEnumerable<ILayoutableNode> changedNodes)
        {
            m_changedNodes = changedNodes;
        }

        /// <summary>
        /// 自動レイアウト処理によるレイアウト変更が発生したノードのリストを返す。
        /// </summary>
        /// <remarks>
        /// ※このリストには重複したノードが含まれる。取得する際、重複排除して処理すること。
        /// </remarks>
        public IEnumerable<ILayoutableNode> ChangedNodes 
        {
            // From the layout manager this is a lazy concatenation of lists cleared after the
            // event returns, so enumerate it inside the handler and drop repeats.
            get { return m_changedNodes; } 
        }
    }
}
