using System;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
	/// <summary>
	/// ツリー内のアイテムを選択中のイベントのイベント引数
	/// </summary>
	public class GuideItemSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// ノードに設定したタグ
		/// </summary>
		public IGuideNodeTag NodeTag { get; set; }
	}
}
