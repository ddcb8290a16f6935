/*
 * Walks the diagram graph from a node to the left, along entering edges, or to the right, along
 * leaving edges. It collects neighbours ordered by vertical position, subtree heights and
 * flattened subtree node lists for layout. Endpoints that are not ILayoutableNode are skipped.
 * Every height includes the shared static VerticalSpacing, which stays 0 until a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Diagram;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    internal static class LayoutHelper
    {
        internal static int VerticalSpacing { get; set; }

        internal static List<ILayoutableNode> LeftNodes(ILayoutableNode node)
        {
            List<ILayoutableNode> nodeList = new List<ILayoutableNode>();
            foreach (object p in node.Node.EdgesEntering)
            {
                ILayoutableNode a = ((IGraphEdge)p).FromNode as ILayoutableNode;
                if (a != null)
                {
                    nodeList.Add(a);
                }
            }
            // The comparison casts the float difference to int, so nodes whose tops differ by less
            // than 1 count as equal. For example, tops of 10.4 and 10.9 give 0.
            nodeList.Sort((a, b) => (int)(a.Node.BoundingRectangle.Y - b.Node.BoundingRectangle.Y));
            return nodeList;
        }

        internal static List<ILayoutableNode> RightNodes(ILayoutableNode node)
        {
            List<ILayoutableNode> nodeList = new List<ILayoutableNode>();
            foreach (object p in node.Node.EdgesLeaving)
            {
                ILayoutableNode a = ((IGraphEdge)p).ToNode as ILayoutableNode;
                if (a != null)
                {
                    nodeList.Add(a);
                }
            }
            nodeList.Sort((a, b) => (int)(a.Node.BoundingRectangle.Y - b.Node.BoundingRectangle.Y));
            return nodeList;
        }

        /// <summary>
        /// A node's height is the larger of its own height and the sum of its neighbours' heights
        /// in that direction, computed recursively. A node 30 high with spacing 10 gives 40; with
        /// two neighbours of 40 each, the result is 80. With visibleOnly set, hidden neighbours and
        /// everything beyond them are left out.
        /// </summary>
        internal static int GetHeights(ILayoutableNode node, bool directionLeft, bool visibleOnly)
        {
            int num = 0;
            List<ILayoutableNode> list = directionLeft ? LeftNodes(node) : RightNodes(node);
            foreach (ILayoutableNode item in list)
            {
                if (!visibleOnly || item.Node.Visible)
                {
                    num += GetHeights(item, directionLeft, visibleOnly);
                }
            }
            return Math.Max(GetHeight(node), num);
        }

        internal static int GetHeight(ILayoutableNode node)
        {
            return Convert.ToInt32(node.GetLayoutRectangle().Height) + VerticalSpacing;
        }

        /// <summary>
        /// The list is depth-first: each neighbour is followed by its own subtree. A hidden
        /// neighbour drops out together with its subtree, and a node reached along two paths
        /// appears twice.
        /// </summary>
        internal static List<ILayoutableNode> GetNodes(ILayoutableNode node, bool directionLeft, bool visibleOnly = false)
        {
            List<ILayoutableNode> list = new List<ILayoutableNode>();
            List<ILayoutableNode> list2 = directionLeft ? LeftNodes(node) : RightNodes(node);
            foreach (ILayoutableNode item in list2)
            {
                if (!visibleOnly || item.Node.Visible)
                {
                    list.Add(item);
                    list.AddRange(GetNodes(item, directionLeft, visibleOnly));
                }
            }
            return list;
        }
    }
}
