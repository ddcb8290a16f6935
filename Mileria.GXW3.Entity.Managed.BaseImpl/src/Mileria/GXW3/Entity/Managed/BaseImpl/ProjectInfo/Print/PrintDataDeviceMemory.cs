/*
 * Copies native device-memory print options into the managed object. Scalar fields are copied
 * directly, and integer flags become bools, where nonzero is true. The range table is then walked
 * in 72-byte records, and each record becomes an STPRINTDEVRANGE appended to
 * stOptionRangeSetting.stDevRangeAry.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    public partial class PrintDataDeviceMemory : PrintData, IPrintDataDeviceMemory
    {
        public unsafe static void NativeToManaged(_STPRINTDEVICEMEMORY_OPTIONS* nativeOptions, STPRINTDEVICEMEMORY_OPTIONS managedOptions)
        {
            managedOptions.lOptionDispType = nativeOptions->lOptionDispType;
            managedOptions.lOptionDataType = nativeOptions->lOptionDataType;
            managedOptions.lOptionTextType = nativeOptions->lOptionTextType;
            managedOptions.lOptionHexType = nativeOptions->lOptionHexType;
            managedOptions.bOptionCondEmpty = nativeOptions->bOptionCondEmpty != 0;
            managedOptions.bOptionCondTitle = nativeOptions->bOptionCondTitle != 0;
            managedOptions.lOptionRangeSelect = nativeOptions->lOptionRangeSelect;
            managedOptions.stOptionRangeSetting.lSetting = nativeOptions->stOptionRangeSetting.lSetting;
            // The int at byte 32 is the first record's address and the int at byte 36 is the
            // stopping address. For 1000 and 1144, records are read at 1000 and 1072; if the two
            // values are equal, nothing is added.
            int nEnd = *((int*)(((byte*)nativeOptions) + 32));
            int* lpRange = (int*)(((byte*)nativeOptions) + 36);
            while (nEnd != *lpRange)
            {
                STPRINTDEVRANGE item = new STPRINTDEVRANGE();
                // The three names of a record are taken from bytes 0, 24 (0x18) and 48 (0x30) of
                // that record.
                item.szTopDevName = Module1.aram(nEnd);
                item.szEndDevName = Module1.aram(nEnd + 0x18);
                item.szPoint = Module1.aram(nEnd + 0x30);
                // Items are appended, so entries already in the list stay ahead of them.
                managedOptions.stOptionRangeSetting.stDevRangeAry.Add(item);
                nEnd += 0x48;
            }
        }
    }
}
