// The C++ types of this mixed assembly that the decompiler put in the global namespace: kept here,
// internal, so that they shadow nothing in the assemblies that use the shared C++ runtime stand-in.
using System.Runtime.InteropServices;

/// <summary>A gcroot: a 4-byte slot holding a GCHandle value.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct pd { }

/// <summary>The native progress state the module keeps (ModuleState).</summary>
internal struct Progress { }

namespace r
{
    internal struct __clr_placement_new_t { }
}

namespace m
{
    internal struct __clr_placement_new_t { }
}
