using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("B6704F30-899A-4BAB-A511-2B99792F43BF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    // Not marked [TypeIdentifier]: this is the copy the stand-in library defines, not an embedded local type.
    public interface IGXS3SystemInfoBaseLess : IGXS3SystemInfo
    {
        /// <summary>
        /// Units are indexed directly by phs, with no base level.
        /// </summary>
        [IndexerName("Unit")]
        [DispId(0x60010003)]
        EVNORIX3UnitInfo this[[In] byte phs] { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Returns the number of units of the given type as a byte.
        /// </summary>
        byte get_TypeUnitNum([In] byte Type);
    }
}
