// The trace channel the capacity calculation dialog (MemCapCalcDlg) logs its calls through, as the
// PLC data operation dialog (part 274) keeps its own.
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    sealed class TracePLCDialong : GXTrace<TracePLCDialong>
    {
        protected override string Prefix { get { return "MemoryCapacity"; } }
    }
}
