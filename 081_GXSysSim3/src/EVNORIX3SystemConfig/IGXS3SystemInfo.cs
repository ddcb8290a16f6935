using System;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("FBF65CAF-0A4C-460E-BC94-764D48932FCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeIdentifier]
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
    }
}
