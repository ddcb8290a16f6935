using System;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("FBF65CAF-0A4C-460E-BC94-764D48932FCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    // Not marked [TypeIdentifier]: this is the copy the stand-in library defines, not an embedded local type.
    public interface IGXS3SystemInfo
    {
        /// <summary>
        /// Tells which of the derived interfaces, base-less or base type, the object should be
        /// queried for.
        /// </summary>
        bool IsBaseLess();
        /// <summary>
        /// The returned string is what Deserialize on the base type accepts back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        String Serialize();
        /// <summary>
        /// The unit at phs, or null when there is none (the one member of this interface that the
        /// connection setting program reads).
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Unit")]
        EVNORIX3UnitInfo this[[In] byte phs]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
