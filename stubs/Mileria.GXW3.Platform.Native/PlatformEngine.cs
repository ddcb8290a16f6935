// Stand-in for the maker's native platform engine's entry points: the one communication service,
// code generator objects and MSF service of the process. Each is a native block allocated once,
// whose address the Platform proxies keep and pass on.
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Platform.Native
{
    public static unsafe class PlatformEngine
    {
        private static T* Allocate<T>() where T : unmanaged
        {
            IntPtr block = Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); i++) ((byte*)block)[i] = 0;
            return (T*)block;
        }

        private static ICommunicationService* s_communicationService;
        private static IESSubFunction* s_esSubFunction;
        private static IESProgramCode* s_esProgramCode;
        private static IMsfService* s_msfService;
        private static readonly object s_lock = new object();

        public static ICommunicationService* GetCommunicationService()
        {
            lock (s_lock) { if (s_communicationService == null) s_communicationService = Allocate<ICommunicationService>(); return s_communicationService; }
        }

        public static IESSubFunction* GetCurrentESSubFunction()
        {
            lock (s_lock) { if (s_esSubFunction == null) s_esSubFunction = Allocate<IESSubFunction>(); return s_esSubFunction; }
        }

        public static IESProgramCode* GetCurrentESProgramCode()
        {
            lock (s_lock) { if (s_esProgramCode == null) s_esProgramCode = Allocate<IESProgramCode>(); return s_esProgramCode; }
        }

        public static IMsfService* GetMsfService()
        {
            lock (s_lock) { if (s_msfService == null) s_msfService = Allocate<IMsfService>(); return s_msfService; }
        }
    }
}
