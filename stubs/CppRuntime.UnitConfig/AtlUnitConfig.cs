// Stand-in for the ATL and MFC runtime types that the unit configuration dialog assembly's native
// helpers (part 310, built into 211) take by address, laid out as the 32-bit runtime does. The
// helpers read and write them by byte offset; each type here is only the size they use.
using System.Runtime.InteropServices;

/// <summary>A CString slot of the MSF records (its character pointer), copied as one.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CCritSec { }

/// <summary>A byte array inside a record: +4 data pointer, +8 count (20 bytes, as CByteArray).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct TArray { }

/// <summary>A fixed-element array inside a record (the same 20-byte layout).</summary>
[StructLayout(LayoutKind.Sequential, Size = 20)] public struct TFixedArray { }

/// <summary>MFC's CObject: its virtual table pointer.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct CObject { }

/// <summary>MFC's diagnostic dump context (used only by address).</summary>
public struct CDumpContext { }

/// <summary>A COM VARIANT: the type at +0, the value from +8.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct tagVARIANT { }

/// <summary>A registry key handle's target (used only by address).</summary>
public struct HKEY__ { }

namespace ATL
{
    /// <summary>A critical section (the Win32 one, 24 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct CComCriticalSection { }
    /// <summary>The module record: its size, then the instance handle at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct CAtlBaseModule { }
    /// <summary>A heap: virtual table, then the heap handle at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct CWin32Heap { }
    /// <summary>A BSTR holder: the string pointer.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CComBSTR { }
    /// <summary>A VARIANT holder.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct CComVariant { }
    /// <summary>The empty string's data: manager, length, allocation, references, two characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct CNilStringData { }
    /// <summary>A string manager interface (its virtual table pointer).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IAtlStringMgr { }
    public struct CAtlStringMgr { }
    /// <summary>A file time span: 100-nanosecond ticks.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct CFileTimeSpan { }
    /// <summary>A kernel handle holder.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct CHandle { }
    public struct CAtlReleaseManagedClassFactories { }
    /// <summary>A registry key: handle, access mask at +4, transaction manager at +8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct CRegKey { }
    public struct CAtlTransactionManager { }
    /// <summary>The window module record: its size (44) first, a critical section at +4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)] public struct _ATL_WIN_MODULE70 { }
    /// <summary>A CString (its character pointer).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct de { }
    /// <summary>A CSimpleArray: data pointer, count at +4, capacity at +8.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct fr { }

    // The trace categories of the assembly's static initialisers (used only by address).
    public struct ge { }
    public struct gg { }
    public struct gi { }
    public struct gk { }
    public struct gm { }
    public struct go { }
    public struct gq { }
    public struct gs { }
    public struct gu { }
    public struct gw { }
    public struct gy { }
    public struct ha { }
    public struct hc { }
    public struct he { }
    public struct hg { }
    public struct hi { }
    public struct hk { }
    public struct hm { }
    public struct ho { }
    public struct hq { }
    public struct ht { }
    public struct hv { }
    public struct hx { }
}

namespace ATL.ATLImplementationDetails
{
    public struct CAtlStringMgrStaticInitializer { }
}

namespace std
{
    /// <summary>A wide string as 310's marshaler reads it: count at +16, capacity at +20, the
    /// characters inline below a capacity of 8, else a pointer at +0.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct uo { }
    /// <summary>An empty tag object (its assignment copies nothing).</summary>
    public struct yn { }
    /// <summary>A narrow string stream: its stream buffer at +80.</summary>
    public struct yw { }
    /// <summary>A wide string stream: its stream buffer at +104.</summary>
    public struct yx { }
    /// <summary>A stream buffer (used only by address).</summary>
    public struct akv { }
}

namespace msclr
{
    /// <summary>A lock's GC handle slot.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct yy { }
}

/// <summary>The holder of the placement-new tag type.</summary>
public struct m
{
    public struct __clr_placement_new_t { }
}

/// <summary>A lock's managed object slot (a GC handle value).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct arr { }
