using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>An item of the project's navigation tree: its shown name and the plug-in that opens it.</summary>
    public class TreeViewItem : ProjectData, ITreeViewItem
    {
        public TreeViewItem() : base() { }

        public virtual string DispDataName => GetValue("DispDataName", Title);

        public virtual string GetPluginName()
        {
            return GetValue("PluginName", "");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDockingFlag()
        {
            return GetValue("DockingFlag", false);
        }
    }

    /// <summary>A tree item that groups others.</summary>
    public class TreeViewCategory : TreeViewItem, ITreeViewCategory
    {
        public TreeViewCategory() : base() { }

        public virtual System.Collections.Generic.List<ulong> GetSortIdList()
        {
            var list = GetValue("SortIdList", default(System.Collections.Generic.List<ulong>));
            return list == null ? null : new System.Collections.Generic.List<ulong>(list);
        }

        /// <summary>Keeps the display order of the folder's items (the tree's builder calls it).</summary>
        public virtual void SetSortIdList(System.Collections.Generic.List<ulong> sortIdList)
        {
            SetValue("SortIdList", sortIdList == null ? null : new System.Collections.Generic.List<ulong>(sortIdList));
        }
    }

    /// <summary>A tree item that groups others of a single kind.</summary>
    public class TreeViewSingleCategory : TreeViewCategory
    {
        public TreeViewSingleCategory() : base() { }
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView;

    /// <summary>A tree item that opens a work window.</summary>
    public class WorkWindowPass : TreeViewItem, IWorkWindowPass
    {
        public WorkWindowPass() : base() { }

        public virtual ulong EntryId
        {
            get { return GetValue("EntryId", 0ul); }
            set { SetValue("EntryId", value); }
        }

        public virtual int FrameTitle
        {
            get { return GetValue("FrameTitle", 0); }
            set { SetValue("FrameTitle", value); }
        }
    }
}
