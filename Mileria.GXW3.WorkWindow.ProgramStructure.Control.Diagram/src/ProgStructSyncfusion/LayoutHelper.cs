/*
 * Holds shared layout arithmetic: a tolerant float comparison and the bounding rectangle that
 * encloses a list of nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// Layout用のメソッドを集めたStaticクラスです。
	/// </summary>
	static class LayoutHelper
	{
		/// <summary>
		/// Values closer than 0.01 count as equal: 1.004 against 1.0 is true, 1.02 against 1.0 is
		/// false.
		/// </summary>
		internal static bool Equals(float src, float dst)
		{
			return Math.Abs(src - dst) < 0.01;
		}

		internal static RectangleF GetUnionRectangle(List<ILayoutableNode> nodes)
		{
			// Expects at least one node, since the first node's rectangle seeds the union before
			// every node, including that first one, is merged in.
			RectangleF unionRect = nodes.FirstOrDefault().GetLayoutRectangle();
			foreach (var node in nodes)
			{
				unionRect = RectangleF.Union(unionRect, node.GetLayoutRectangle());
			}
			return unionRect;
		}
	}
}
