// Stand-in for the C++ runtime type the entity framework (202) holds its native data connection
// through: a handle naming the connection's in-memory store.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>A native data connection (shared pointer target) as 202's DataConnection holds it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct lv
    {
        public int Handle;
    }
}

namespace std
{
    /// <summary>
    /// A wide string of the 32-bit runtime as the entity implementation (258) reads it: up to 7
    /// characters inline in the first 16 bytes, else a pointer there; the length at byte 16 and
    /// the capacity at byte 20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct uc
    {
        [FieldOffset(16)] public int _Mysize;
        [FieldOffset(20)] public int _Myres;
    }

    /// <summary>A vector of the 32-bit runtime: first, last and end addresses (of device ranges).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DeviceRangeVector
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>A vector of the 32-bit runtime: first, last and end addresses (of bytes).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct adl
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }

    /// <summary>A vector of the 32-bit runtime: first, last and end addresses (of wide strings).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ajp
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }
}
