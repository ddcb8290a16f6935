using System;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
	/// <summary>
	/// フローを開く時のイベントのイベント引数
	/// </summary>
	public class OpenFlowEventArgs : EventArgs
	{
		/// <summary>
		/// 選択する対象ノード
		/// </summary>
		public IGuideNodeTag NodeTag { get; set; }

		/// <summary>
		/// フロー図面の更新要求フラグ
		/// </summary>
		public bool RequiredUpdateFlow { get; set; }
	}
}
