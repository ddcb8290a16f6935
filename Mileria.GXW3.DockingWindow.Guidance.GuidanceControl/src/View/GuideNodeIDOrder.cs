using System;
using System.Collections;
using System.Collections.Generic;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
	/// <summary>
	/// GroupID,GuideIDは数値型で保存されているので、並び替えの時は数値で変換して比較する。
	/// </summary>
	public class GuideNodeIDOrder : IComparer
	{
		/// <summary>
		/// Treeの並び順
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns>x > y の場合: 1、x = y の場合: 0、x <y の場合: -1 </returns>
		public int Compare(object x, object y)
		{
			// Tag をIGuideNodeTagでキャスト
			IGuideNodeTag tagX = ((System.Windows.Forms.TreeNode)x).Tag as IGuideNodeTag;
			// Any item that is not a TreeNode throws an invalid cast exception here. A node whose
			// tag is not an IGuideNodeTag is treated as equal to every other node.
			IGuideNodeTag tagY = ((System.Windows.Forms.TreeNode)y).Tag as IGuideNodeTag;

			// キャストに失敗した時は、等しいとみなす
			if (tagX == null || tagY == null)
			{
				return 0;
			}

			// どちらもカテゴリなら、カテゴリの大小で比較する
			if (tagX.IsCategory && tagY.IsCategory)
			{
				// IsCategory being true is taken to mean the tag is a CategoryNodeTag. Any other
				// tag class that returns true makes this cast fail.
				return ((CategoryNodeTag)tagX).CategoryID.CompareTo(((CategoryNodeTag)tagY).CategoryID);
			}
			// どちらか一方がカテゴリならば、カテゴリが先にくる
			else if (tagX.IsCategory)
			{
				return -1;
			}
			else if (tagY.IsCategory)
			{
				return +1;
			}


			var x_tag = tagX.ItemData;
			var y_tag = tagY.ItemData;

			// 大区分と中区分が異なれば、大区分や中区分の大小で比較する
			if (x_tag.GroupID != y_tag.GroupID)
			{
				// Items are ordered first by GroupID and then by GuideID. Both compare as numbers,
				// so for example 10 sorts after 9.
				return x_tag.GroupID >= y_tag.GroupID ? 1 : -1;
			}
			else if (x_tag.GuideID != y_tag.GuideID)
			{
				return x_tag.GuideID >= y_tag.GuideID ? 1 : -1;
			}

			return 0;
		}
	}
}
