/*
 * Converts native initial-value print options into the managed object: the shared device-memory
 * fields are filled first, then the two item flags.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Print;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    public partial class PrintDataDeviceInitialValue : PrintData, IPrintDataDeviceInitialValue
    {
        public unsafe static void NativeToManaged(_STPRINTDEVICEINITIALVALUE_OPTIONS* nativeOptions, STPRINTDEVICEINITIALVALUE_OPTIONS managedOptions)
        {
            // This reads the leading fields through the device-memory layout, so the start of this
            // struct has to match _STPRINTDEVICEMEMORY_OPTIONS.
            PrintDataDeviceMemory.NativeToManaged((_STPRINTDEVICEMEMORY_OPTIONS*) nativeOptions, managedOptions);
            managedOptions.bOptionItemRange = nativeOptions->bOptionItemRange != 0;
            managedOptions.bOptionItemData = nativeOptions->bOptionItemData != 0;
        }
    }
}
