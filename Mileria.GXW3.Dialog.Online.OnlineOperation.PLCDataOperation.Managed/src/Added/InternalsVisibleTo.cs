// The memory capacity dialog (part 243) calls this controller's stateless helpers
// (PLCDataOperationCommonCtrlBase.CheckLocalDeviceMemory, GetAutoExpansion, ...).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed")]
