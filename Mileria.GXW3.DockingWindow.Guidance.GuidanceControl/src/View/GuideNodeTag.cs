using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
	/// <summary>
	/// ガイダンスのノードに設定するTag
	/// </summary>
	public class GuideNodeTag : IGuideNodeTag
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="itemData">ガイド定義</param>
		/// <param name="nodeName">表示名</param>
		public GuideNodeTag(IGuideItemData itemData, string nodeName)
		{
			// The comparer reads GroupID and GuideID from ItemData without a null check, so a null
			// itemData makes tree sorting throw.
			this.ItemData = itemData;
			// NodeName stays settable and is not used for ordering, so renaming a node never
			// changes its place in the tree.
			this.NodeName = nodeName;
		}

		/// <summary>
		/// カテゴリ用かどうか
		/// </summary>
		public bool IsCategory
		{
			get { return false; }
		}

		/// <summary>
		/// ガイド定義キー
		/// </summary>
		public IGuideItemData ItemData { get; private set; }

		/// <summary>
		/// ノード名
		/// </summary>
		public string NodeName { get; set; }
	}
}
