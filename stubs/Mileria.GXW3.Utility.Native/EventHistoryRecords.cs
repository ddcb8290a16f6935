// Stand-in for the native utility engine's event history and XML records as the utility bridge
// (234) lays them out (32-bit layout, packed): the event record (281 bytes), its modify-value
// history (138), detail (17) and date-time (12) parts, the XML node attribute parameter, and the
// native proxy interfaces the bridge's marshalers implement (a vtable pointer each).
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Native.ProfileAnalyzer
{
    /// <summary>Year/month/day/hour/minute/second/millisecond of an event (12 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ST_EVENTHISTORY_DATETIME { }

    /// <summary>One detail of an event: kind and size words, flag, its bytes (a byte vector at 5).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 17)] public struct ST_EVENTHISTORY_DETAIL { }

    /// <summary>A modified value: names and values as wide strings, its data bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 138)] public struct ST_EVENTHISTORY_MODIFY_VALUE_HISTORY { }

    /// <summary>One event record: codes, time, slot and I/O, details, texts, modify-value history.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 281)] public struct ST_EVENTHISTORY_DATA { }
}

namespace Mileria.GXW3.Utility.Native.ProcessXml
{
    /// <summary>An XML node attribute: its name and value as wide strings.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)] public struct stXmlNodeAttributeParam { }
}

namespace Mileria.GXW3.Utility.Native
{
    // The native engine's proxy interfaces over managed utility objects (a vtable pointer each).
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IProfileAnalyzerModelProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataBaseConverterProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IProfileAnalyzerEventHistoryProcessProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IPacketElementDataStructProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct INavigationTreeDataAccessorProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IProcessXmlProxy { }
}
