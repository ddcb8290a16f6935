// Stand-in for the Windows SDK value types (windef.h, minwinbase.h) the decompiled C++/CLI parts use.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct tagPOINT
{
    public int x;
    public int y;
}

[StructLayout(LayoutKind.Sequential)]
public struct tagSIZE
{
    public int cx;
    public int cy;
}

[StructLayout(LayoutKind.Sequential)]
public struct _FILETIME
{
    public uint dwLowDateTime;
    public uint dwHighDateTime;
}

/// <summary>Opaque bitmap handle target (HBITMAP is HBITMAP__*).</summary>
public struct HBITMAP__
{
    public int unused;
}
