/*
 * Defines the tag data for a guide node, which tells whether the node stands for a category or for
 * an item and carries the guide item data.
 */
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    /// <summary>
    /// ガイドノードタグデータIF
    /// </summary>
    public interface IGuideNodeTag
    {
        /// <summary>
        /// カテゴリータイプ情報またはアイテムタイプ情報
        /// </summary>
        bool IsCategory 
        {
            get;
        }

        /// <summary>
        /// ガイドアイテムタグのデータ
        /// </summary>
        IGuideItemData ItemData
        {
            get;
        }

    }

}
