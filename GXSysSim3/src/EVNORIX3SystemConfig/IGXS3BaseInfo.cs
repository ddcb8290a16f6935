using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("F0D1DC76-685A-4D53-AF1D-C001BF58D0EE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    // Not marked [TypeIdentifier]: this is the copy the stand-in library defines, not an embedded local type.
    public interface IGXS3BaseInfo
    {
        /// <summary>
        /// Reads or replaces the unit at position n on this base.
        /// </summary>
        [IndexerName("Unit")]
        [DispId(0x60010003)]
        EVNORIX3UnitInfo this[[In] byte n] { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The base unit itself, kept apart from the slot units.
        /// </summary>
        [DispId(0x60010006)]
        EVNORIX3UnitInfo BaseUnit
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
