using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    /// <summary>
    /// The numeric order of these members is implicit, so inserting a member shifts the values of
    /// all later ones.
    /// </summary>
    internal enum ProgramTransferKind
    {
        // Program Memory
        ProgramMemory,
        // Restore data determine
        RestoreInfo,
        // Program Memory Redundant
        ProgramMemoryRedundant,
		Transfer_PLCFileDataSymbolicInfo,
		Transfer_PLCFileDataCallTreeInfo
    }
}
