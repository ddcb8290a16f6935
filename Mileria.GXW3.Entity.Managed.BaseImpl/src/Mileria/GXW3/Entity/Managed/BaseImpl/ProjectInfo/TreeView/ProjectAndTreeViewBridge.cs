// The element that ties project elements to the navigation tree items showing them
// (IProjectAndTreeViewBridge), and the tree's global label folder; no part held their classes.
// The pairs are kept on the element in the project database, both ways.
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    public class ProjectAndTreeViewBridge : Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.ProjectData, IProjectAndTreeViewBridge
    {
        public virtual ulong GetTreeViewElementId(ulong projectElementId)
        {
            return GetValue("TreeViewElementId|" + projectElementId, 0ul);
        }

        public virtual ulong GetProjectElementId(ulong treeViewElementId)
        {
            return GetValue("ProjectElementId|" + treeViewElementId, 0ul);
        }

        /// <summary>Records that the tree item shows the project element (the tree's builder calls it).</summary>
        public virtual void SetElementIds(ulong projectElementId, ulong treeViewElementId)
        {
            SetValue("TreeViewElementId|" + projectElementId, treeViewElementId);
            SetValue("ProjectElementId|" + treeViewElementId, projectElementId);
        }

        public virtual void AddElements(ulong projectElementId, ulong treeViewElementId)
        {
            SetElementIds(projectElementId, treeViewElementId);
        }

        /// <summary>Unties the pair; a tie of either element to another one stays.</summary>
        public virtual void DeleteElements(ulong projectElementId, ulong treeViewElementId)
        {
            if (GetTreeViewElementId(projectElementId) == treeViewElementId) SetValue("TreeViewElementId|" + projectElementId, 0ul);
            if (GetProjectElementId(treeViewElementId) == projectElementId) SetValue("ProjectElementId|" + treeViewElementId, 0ul);
        }
    }

    /// <summary>The navigation tree's folder of global labels.</summary>
    public class GlobalLabelFolder : TreeViewCategory
    {
    }
}
