// Stand-in for the maker's native platform engine: the native objects the Platform proxies hold
// pointers to (the platform provider, the communication service and its data navigators, the code
// generator, the motion client, the MSF service). The proxies only keep and pass on their
// addresses, so each type is an opaque block.
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Native
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct PlatformProvider { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ICommunicationService { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigatorLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigatorManagerLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_ConnectToSLICELite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_FileOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_FrgnInfoOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PassOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcCommOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcEasyFunctionOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcHighSpeedOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcHighSpeedOperation_2Lite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcMonOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_PcOfflineDataLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_RegistryOperationLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IDataNavigator_SPLite { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IESProgramCode { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IESSubFunction { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IMotionCommClient { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct IMsfService { }
}
