// The element that ties project elements to their navigation tree items, as the parts reach it
// (FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge)); no part declared it.
using System;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    /// <summary>
    /// TreeViewのルールに対する分類ID
    /// </summary>
    public struct Types
    {
        /// <summary>
        /// ProjectAndTreeViewBridgeのルールIdに対する分類ID
        /// </summary>
        public static uint ProjectAndTreeViewBridge = 0x02104001;
    }

    public interface IProjectAndTreeViewBridge : IElement
    {
        /// <summary>The navigation tree element showing the project element, 0 when none does.</summary>
        UInt64 GetTreeViewElementId(UInt64 projectElementId);
    }
}
