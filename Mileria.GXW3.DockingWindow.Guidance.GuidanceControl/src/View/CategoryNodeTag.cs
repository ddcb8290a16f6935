using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
	/// <summary>
	/// カテゴリ用ノードのTag
	/// </summary>
	public class CategoryNodeTag : IGuideNodeTag
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="categoryID">カテゴリID</param>
		public CategoryNodeTag(ushort categoryID)
		{
			// The category ID is the only sort key for category nodes, so it should match a key in
			// GuideItemCategoryDict.
			this.CategoryID = categoryID;
		}

		/// <summary>
		/// カテゴリ用かどうか
		/// </summary>
		public bool IsCategory
		{
			get { return true; }
		}

		/// <summary>
		/// ガイド定義キー
		/// </summary>
		public IGuideItemData ItemData
		{
			// A category node has no guide definition, so callers must check IsCategory before
			// reading ItemData.
			get { return null; }
		}

		/// <summary>
		/// カテゴリID
		/// </summary>
		public ushort CategoryID { get; private set; }
	}
}
