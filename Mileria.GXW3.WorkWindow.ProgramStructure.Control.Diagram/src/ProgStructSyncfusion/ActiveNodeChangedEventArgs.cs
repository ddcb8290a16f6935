using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// アクティブノードが変化したときに発生するイベントの引数です。
	/// </summary>
	internal class ActiveNodeChangedEventArgs : EventArgs
	{
		/// <summary>
		/// 変更後のアクティブノードを取得、設定を行います。
		/// </summary>
		internal Node ActiveNode { get; private set; }

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="activeNode">アクティブノードです。</param>
		internal ActiveNodeChangedEventArgs(Node activeNode)
		{
			this.ActiveNode = activeNode;
		}
	}
}
