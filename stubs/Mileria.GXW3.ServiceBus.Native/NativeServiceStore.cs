// Stand-in for the maker's native service bus engine: what its native ServiceServer keeps in its
// containers (loaded libraries, the native service objects created from them), held in the process
// by container address. A native service object is a zeroed native block whose address the
// managed proxy is handed.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.ServiceBus.Native
{
    public static unsafe class NativeServiceStore
    {
        private static readonly Dictionary<IntPtr, Dictionary<string, IntPtr>> s_containers =
            new Dictionary<IntPtr, Dictionary<string, IntPtr>>();

        public static ServiceServer* CreateServer()
        {
            int size = sizeof(ServiceServer);
            byte* p = (byte*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
            {
                p[i] = 0;
            }
            return (ServiceServer*)p;
        }

        public static void DeleteServer(ServiceServer* server)
        {
            Marshal.FreeHGlobal((IntPtr)server);
        }

        /// <summary>The entry named in the container, created (a native block of size bytes) on first use.</summary>
        public static IntPtr Attach(void* container, string name, int size)
        {
            lock (s_containers)
            {
                Dictionary<string, IntPtr> entries;
                if (!s_containers.TryGetValue((IntPtr)container, out entries))
                {
                    entries = new Dictionary<string, IntPtr>();
                    s_containers.Add((IntPtr)container, entries);
                }
                IntPtr entry;
                if (!entries.TryGetValue(name, out entry))
                {
                    entry = Marshal.AllocHGlobal(size);
                    for (int i = 0; i < size; i++)
                    {
                        Marshal.WriteByte(entry, i, 0);
                    }
                    entries.Add(name, entry);
                }
                return entry;
            }
        }

        /// <summary>Frees the named entry; false when the container has none.</summary>
        public static bool Detach(void* container, string name)
        {
            lock (s_containers)
            {
                Dictionary<string, IntPtr> entries;
                IntPtr entry;
                if (!s_containers.TryGetValue((IntPtr)container, out entries) || !entries.TryGetValue(name, out entry))
                {
                    return false;
                }
                entries.Remove(name);
                Marshal.FreeHGlobal(entry);
                return true;
            }
        }

        /// <summary>Frees every entry of the container.</summary>
        public static void Clear(void* container)
        {
            lock (s_containers)
            {
                Dictionary<string, IntPtr> entries;
                if (!s_containers.TryGetValue((IntPtr)container, out entries))
                {
                    return;
                }
                foreach (IntPtr entry in entries.Values)
                {
                    Marshal.FreeHGlobal(entry);
                }
                s_containers.Remove((IntPtr)container);
            }
        }

        public static int Count(void* container)
        {
            lock (s_containers)
            {
                Dictionary<string, IntPtr> entries;
                return s_containers.TryGetValue((IntPtr)container, out entries) ? entries.Count : 0;
            }
        }
    }
}
