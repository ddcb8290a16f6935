// Stand-in for the Windows and C runtime types of 099's native helper functions (Module1): the
// 32-bit layouts of a VARIANT (16 bytes), a critical section (24), the locale conversion vector
// and multibyte state, the exception records, the module and registry handles, and the
// translation units' own helper structs (b.Progress, je, jf, il). The helpers reach their fields
// by byte offsets, so each type is only its size here.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)] public struct tagVARIANT { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 44)] public struct _Cvtvec { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct _Mbstatet { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct __std_exception_data { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct __std_type_info_data { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct __type_info_node { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct _EXCEPTION_POINTERS { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct HKEY__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct je { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct jf { }
[StructLayout(LayoutKind.Sequential, Size = 4)] public struct il { }

namespace b
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct Progress { }
}
