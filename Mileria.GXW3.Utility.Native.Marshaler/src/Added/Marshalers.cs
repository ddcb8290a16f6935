// The bridge's own native classes (C++ in the mixed assembly, seen as value types): each marshaler
// implements one of the native engine's proxy interfaces and holds the managed object it hands on
// (sizes as the bridge's deleting destructors free them).
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ProfileAnalyzerModelMarshaler { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct DataBaseConverterMarshaler { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ProfileAnalyzerEventHistoryProcessMarshaler { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct PacketElementDataStructMarshaler { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct NavigationTreeDataAccessorMarshaler { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ProcessXmlMarshaler { }
}
