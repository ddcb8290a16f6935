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
        /// <summary>The navigation tree's global label folder (the project's is 0x02102035).</summary>
        public static uint GlobalLabelFolder = 0x02104035;
        /// <summary>The navigation tree's program and FB/function folders (the project's are 0x0210203b, 0x02102031).</summary>
        public static uint ProgramFolder = 0x0210403b;
        public static uint FbAndFunFolder = 0x02104031;
        /// <summary>The navigation tree's execution type folders of the program files, which the project has no element for.</summary>
        public static uint InitialProgram = 0x021040a7;
        public static uint ScanProgram = 0x021040a9;
        public static uint FixedScanProgram = 0x021040ab;
        public static uint EventProgram = 0x021040ad;
        public static uint StandbyProgram = 0x021040af;
        public static uint NoExecutionType = 0x021040b1;
        /// <summary>The navigation tree's user folder (the project's is 0x0210204b).</summary>
        public static uint UserFolder = 0x0210404b;
        /// <summary>The navigation tree's axis item (the project's axis data is 0x021020bb).</summary>
        public static uint Axis = 0x021040bb;
        /// <summary>The navigation tree's axis folder, its axes in display order (the project's is 0x021020b9).</summary>
        public static uint AxisFolder = 0x021040b9;
        /// <summary>The navigation tree's local device comment folder and items (the project's are 0x02102039, 0x0210200d).</summary>
        public static uint LocalDeviceCommentFolder = 0x02104039;
        public static uint LocalDeviceComment = 0x0210400d;
        /// <summary>The navigation tree's program, FB and function file items, device memory and
        /// initial value folders and items (the project's are the same numbers in 0x021020xx).</summary>
        public static uint ProgramFile = 0x02104023;
        public static uint FbFile = 0x02104025;
        public static uint FunFile = 0x02104027;
        public static uint SafetyProgramFile = 0x021040c5;
        public static uint SafetyFbFile = 0x021040c1;
        public static uint SafetyFunFile = 0x021040c3;
        public static uint DeviceMemory = 0x0210402f;
        public static uint DeviceMemoryFolder = 0x0210402d;
        public static uint DeviceInitialValue = 0x0210402b;
        public static uint DeviceInitialValueFolder = 0x02104029;
        public static uint UnregisteredProgram = 0x0210404f;
        /// <summary>The statement items under a ladder body's tree item, and the item closing them
        /// (the ladder editor's statement tree, 089).</summary>
        public static uint StatementBody = 0x021040c7;
        public static uint StatementEnd = 0x021040c9;
        /// <summary>The navigation tree's ladder body item (the project's ladder body is 0x0210201b).</summary>
        public static uint LdBody = 0x0210401b;
        /// <summary>The navigation tree's motion system parameter and add-on parameter items, which
        /// open the PVD windows 242 and 240 (the project's elements are 0x021020a9, 0x021020a1).</summary>
        public static uint MotionSystemParameter = 0x021040cb;
        public static uint AddonParameter = 0x021040cd;
    }

    public interface IProjectAndTreeViewBridge : IElement
    {
        /// <summary>The navigation tree element showing the project element, 0 when none does.</summary>
        UInt64 GetTreeViewElementId(UInt64 projectElementId);
        /// <summary>The project element a navigation tree element shows, 0 when none.</summary>
        UInt64 GetProjectElementId(UInt64 treeViewElementId);
        /// <summary>Ties a project element and the tree element showing it; DeleteElements unties them.</summary>
        void AddElements(UInt64 projectElementId, UInt64 treeViewElementId);
        void DeleteElements(UInt64 projectElementId, UInt64 treeViewElementId);
    }

    /// <summary>A folder of the navigation tree, its items in the order the tree shows them.</summary>
    public interface ITreeViewCategory : IElement
    {
        /// <summary>The tree element ids of the folder's items in display order (null when unsorted).</summary>
        System.Collections.Generic.List<UInt64> GetSortIdList();
    }
}
