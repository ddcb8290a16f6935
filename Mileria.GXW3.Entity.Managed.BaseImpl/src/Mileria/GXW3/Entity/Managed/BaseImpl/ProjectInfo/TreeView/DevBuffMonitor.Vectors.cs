using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    partial class DevBuffMonitor
    {
        /// <summary>The memory words into the native record's vector.</summary>
        unsafe void chpl(List<ushort> inList, std.adl* outList) { NativeVectors.FromWords(inList, outList); }

        /// <summary>The native record's vector appended to the memory words.</summary>
        unsafe void chpp(std.adl* inList, List<ushort> outList) { NativeVectors.ToWords(inList, outList); }
    }
}
