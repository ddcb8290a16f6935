/*
 * Describes one unit as an IUnknown-based COM interface: its series, code, extended code, name,
 * slot and CPU. It adds a writable startup flag and conversion to and from a string. The
 * declaration order fixes the vtable slots, so members must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace EVNORIX3SystemConfig
{
    [ComImport]
    [Guid("25EF8F44-AD51-4470-8F7C-3217B656D5DF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    // Not marked [TypeIdentifier]: this is the copy the stand-in library defines, not an embedded local type.
    public interface IGXS3UnitInfo
    {
        [DispId(0x60010002)]
        byte Series
        {
            get;
        }

        [DispId(0x60010003)]
        UInt16 Code
        {
            get;
        }

        [DispId(0x60010004)]
        UInt16 ExCode
        {
            get;
        }

        [DispId(0x60010005)]
        String Name
        {
            // The name is marshalled as a BSTR into a managed string.
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x60010006)]
        byte Slot
        {
            get;
        }

        [DispId(0x6001000A)]
        Byte CPU
        {
            get;
        }

        /// <summary>
        /// IsStartup is the only property of this interface that can be set.
        /// </summary>
        [DispId(0x6001000B)]
        bool IsStartup
        {
            get;
            [param: In]
            set;
        }

        /// <summary>
        /// Reads a unit from its string form using the code database and a cascade series byte;
        /// Serialize below gives the string form back.
        /// </summary>
        void Deserialize([In][MarshalAs(UnmanagedType.Interface)] EVNORIX3UnitCodeDB codedb, [In]byte cascadeseries, [In][MarshalAs(UnmanagedType.BStr)] String value);
        [return: MarshalAs(UnmanagedType.BStr)]
        String Serialize();
    }
}
