// Entity interfaces the common parameter window (266) names and no part
// declared: the project's PC type and file, the tree view data item and the I/O assignment
// parameter of a multi-CPU system.
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The project element: its PC series/type, file and open mode.</summary>
    public partial interface IProject : IElement
    {
        string PCTypeString { get; }
        string FilePathName { get; }
        int ProjectMode { get; }
    }

    /// <summary>The unit configuration of the project.</summary>
    public interface IUnitConfig : IElement
    {
        /// <summary>True when the unit configuration was changed since it was last fixed.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ChangedConfigData();
    }

    /// <summary>The I/O assignment parameter of a multi-CPU system.</summary>
    public interface IParameterMultiCpuInfo : IParameterInfo
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    /// <summary>A tree view element that shows one project data element.</summary>
    public interface ITreeViewData : ITreeViewItem
    {
        /// <summary>Re-evaluates the conditions (state, icon) the tree item shows.</summary>
        void UpdateItemCondition();
        /// <summary>Sets one property of the shown data, named by its string ID, from its text.</summary>
        void SetProperty(int propertyId, string value);
        /// <summary>Marks the shown data as modified now.</summary>
        void UpdateModifyDate();
    }
}
