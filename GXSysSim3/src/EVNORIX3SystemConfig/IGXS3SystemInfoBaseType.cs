/*
 * Describes, as an IUnknown-based COM interface, a system configuration organised by bases. It
 * adds the series, base and CPU counts, per-base access and Deserialize from a string checked
 * against a unit-code database. Because the interface is IUnknown-based, the order of the
 * declarations fixes the vtable slots, so reordering members breaks the binding.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("90E80040-B604-4F4D-AAE4-2D20F642BD2B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    // Not marked [TypeIdentifier]: this is the copy the stand-in library defines, not an embedded local type.
    public interface IGXS3SystemInfoBaseType : IGXS3SystemInfo
    {
        [DispId(0x60010002)]
        byte Series
        {
            get;
        }

        /// <summary>
        /// Redeclares the inherited Unit indexer with the same byte index and interface
        /// marshalling.
        /// </summary>
        [IndexerName("Unit")]
        [DispId(0x60010003)]
        EVNORIX3UnitInfo this[[In] byte phs] { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }
        void Deserialize([In][MarshalAs(UnmanagedType.Interface)] EVNORIX3UnitCodeDB codedb, [In][MarshalAs(UnmanagedType.BStr)] String value);

        [DispId(0x60020000)]
        byte BaseNum { get; }

        /// <summary>
        /// Returns the base with the given number, and BaseNum gives how many bases there are.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        EVNORIX3BaseInfo get_Base([In] byte n);

        [DispId(0x60020003)]
        byte CpuNum
        {
            get;
        }
    }
}
