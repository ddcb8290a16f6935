using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class DeviceMemory
    {
        /// <summary>The memory words into the native record's vector.</summary>
        unsafe void chms(List<ushort> inList, std.adl* outList) { NativeVectors.FromWords(inList, outList); }

        /// <summary>The native record's vector appended to the memory words.</summary>
        unsafe void chmu(std.adl* inList, List<ushort> outList) { NativeVectors.ToWords(inList, outList); }
    }
}
