/*
 * Hands LayoutCompleted handlers the nodes whose placement changed, storing the sequence exactly
 * as given and returning it unchanged from ChangedNodes.
 */
using System;

using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// LayoutCompleted発生時のイベント引数です。
	/// </summary>
	internal class LayoutCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// Only the reference is stored, so a lazily evaluated sequence is enumerated only when a
		/// handler reads it.
		/// </summary>
		private IEnumerable<ILayoutableNode> m_changedNodes;

		/// <summary>
		/// イベント引数を生成します。
		/// </summary>
		/// <param name="changedNodes">配置が変更されたノードへの参照</param>
		public LayoutCompletedEventArgs(IEnumerable<ILayoutableNode> changedNodes)
		{
			m_changedNodes = changedNodes;
		}

		/// <summary>
		/// 配置変格されたノードへの参照を取得します。
		/// </summary>
		public IEnumerable<ILayoutableNode> ChangedNodes
		{
			get 
			{
				return m_changedNodes; 
			}
		}

	}

}
