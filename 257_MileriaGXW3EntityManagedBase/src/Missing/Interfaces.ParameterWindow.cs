// Entity interfaces and classification IDs the common parameter window (266) names and no part
// declared: the project's PC type and file, the project-to-tree bridge, the I/O assignment
// parameter of a multi-CPU system, and the classification IDs of the common option and the bridge.
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>The project element: its PC series/type, file and open mode.</summary>
    public interface IProject : IElement
    {
        int PCSeries { get; }
        int PCType { get; }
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
    /// <summary>Links each project data element to the tree view element that shows it.</summary>
    public interface IProjectAndTreeViewBridge : IElement
    {
        ulong GetTreeViewElementId(ulong projectElementId);
    }

    /// <summary>A tree view element that shows one project data element.</summary>
    public interface ITreeViewData : ITreeViewItem
    {
        /// <summary>Re-evaluates the conditions (state, icon) the tree item shows.</summary>
        void UpdateItemCondition();
    }

    public struct Types
    {
        /// <summary>ProjectAndTreeViewBridgeのルールIdに対する分類ID</summary>
        public static uint ProjectAndTreeViewBridge = 0x02102200;
    }
}

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    public struct Types
    {
        /// <summary>CommonOptionのルールIdに対する分類ID</summary>
        public static uint CommonOption = 0x02102201;

        /// <summary>OptionFolderのルールIdに対する分類ID</summary>
        public static uint OptionFolder = 0x02102202;
    }
}
