// Stand-in for the native action engine's objects as 097's helper functions see them: each native
// action is an object a shared pointer holds (only its address is passed on), the cross reference
// option is the packed pair (activate-window flag, search type), and a data-flow relation record
// is 198 bytes.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Action.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IBookmarkAction { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ICrossReferenceAction { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataFlowAnalysisAction { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDeviceAndBufferAllSerachAction { }
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 5)] public struct CrossRefOption { }
}

namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.DockingWindow.DF
{
    [StructLayout(LayoutKind.Sequential, Size = 198)] public struct RelationFlowData { }
}
