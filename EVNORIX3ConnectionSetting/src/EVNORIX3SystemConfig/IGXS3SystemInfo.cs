/*
 * Declares a COM interface reached through IUnknown for system information. Its byte-indexed
 * property gets or sets unit information objects marshalled as COM interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    /// <summary>
    /// ユニット情報
    /// </summary>
    [ComImport, TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FBF65CAF-0A4C-460E-BC94-764D48932FCF")]
    public interface IGXS3SystemInfo
    {
        bool Equals([In, MarshalAs(UnmanagedType.IUnknown)] object rhs);
        bool IsBaseLess();
        /// <summary>
        /// Exposes the indexer to COM under the name Unit.
        /// </summary>
        [IndexerName("Unit")]
        [DispId(1610678275)]
        EVNORIX3UnitInfo this[[In] byte phs]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
