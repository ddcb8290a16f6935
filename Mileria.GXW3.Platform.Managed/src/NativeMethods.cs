using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The native platform functions PlatformProviderProxy calls: each hands back the engine's
    /// object for the proxy library to wrap.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        public static ICommunicationService* GetCommunicationService()
        {
            return PlatformEngine.GetCommunicationService();
        }

        public static IESSubFunction* GetCurrentESSubFunction()
        {
            return PlatformEngine.GetCurrentESSubFunction();
        }

        public static IESProgramCode* GetCurrentESProgramCode()
        {
            return PlatformEngine.GetCurrentESProgramCode();
        }

        public static IMsfService* GetMsfService()
        {
            return PlatformEngine.GetMsfService();
        }
    }
}
