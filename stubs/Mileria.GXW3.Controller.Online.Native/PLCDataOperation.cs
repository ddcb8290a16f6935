// Stand-in for the online engine's PLC data operation records as part 160's Module1 functions
// hold them in their lists (the value 8 bytes into an 88-byte node) and the delete controller
// they keep by pointer.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Native.OnlineOperation.PLCDataOperation
{
    /// <summary>The native delete controller, held by pointer only.</summary>
    public struct IPLCDataOperationDeleteController { }

    /// <summary>One file of the overwrite confirmation's list.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)] public struct OverWriteFilesViewInfo { }

    /// <summary>One POU of the duplicate POU check's result.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 80)] public struct STCheckDuplicatePouResult { }
}
