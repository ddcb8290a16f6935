// Stand-in for the C++ runtime type the device server proxy (186) reads device records through.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A wide string of the 32-bit runtime inside a native device record: up to 7 characters
    /// inline in the first 16 bytes, else a 4-byte pointer there; the length at byte 16 and the
    /// capacity at byte 20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct DeviceRecordWideString
    {
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }
}
