/*
 * Fills a native DeviceRangeVector from a managed list: it allocates one 32-byte slot per range,
 * then converts each range into its slot.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class DeviceCommentSettingData
    {
        /// <summary>The device ranges into the native vector, 32 bytes a range.</summary>
        unsafe void chmw(List<DeviceRange> inList, std.DeviceRangeVector* outList)
        {
            // A null list counts as empty.
            int n = inList == null ? 0 : inList.Count;
            byte* p = NativeVectors.Allocate(outList, n, 32);
            // Range i goes at byte offset 32 times i; for example, i = 2 lands at offset 64.
            for (int i = 0; i < n; i++) CnvToNative(inList[i], (Native.Base.ProjectInfo.Project._DeviceRange*)(p + 32 * i));
        }
    }
}
