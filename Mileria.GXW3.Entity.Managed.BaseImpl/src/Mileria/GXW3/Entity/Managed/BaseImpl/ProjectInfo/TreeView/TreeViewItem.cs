using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>An item of the project's navigation tree: its shown name and the plug-in that opens it.</summary>
    public class TreeViewItem : ProjectData, ITreeViewItem, ITreeViewData
    {
        public TreeViewItem() : base() { }

        /// <summary>The project element the item shows (through the root's bridge), else the item itself.</summary>
        protected ProjectData ShownData()
        {
            IElement root = this;
            while (root.Parent != null) root = root.Parent;
            var bridge = root.FindFirstDescendant(Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
            var id = bridge == null ? 0ul : bridge.GetProjectElementId(Id);
            if (id == 0) return this;
            using (var provider = new EntityProvider())
            {
                return provider.FindElement(id) as ProjectData ?? this;
            }
        }

        public virtual void SetProperty(int propertyId, string value)
        {
            ShownData().SetProperty(propertyId, value);
        }

        public virtual void UpdateModifyDate()
        {
            ShownData().SelfModifiedDate = System.DateTime.UtcNow;
        }

        /// <summary>The items keep no drawn state: what they show is read from the data when shown.</summary>
        public virtual void UpdateItemCondition()
        {
        }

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
