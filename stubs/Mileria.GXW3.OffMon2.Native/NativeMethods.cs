// Stand-in for the Win32 module loading the OffMon2 wrappers do (LoadLibrary of the native log
// reader, FreeLibrary). Keeps a reference count per module in the process, as Windows does:
// loading again counts up and returns the same handle, the module is unloaded at zero.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.OffMon2.Native
{
    public static unsafe class NativeMethods
    {
        private static readonly object _lock = new object();
        private static HINSTANCE__* _readerModule;
        private static readonly Dictionary<long, int> _refCounts = new Dictionary<long, int>();

        /// <summary>Loads the native log-reader module; returns its handle.</summary>
        public static HINSTANCE__* LoadReaderModule()
        {
            lock (_lock)
            {
                if (_readerModule == null)
                {
                    _readerModule = (HINSTANCE__*)Marshal.AllocHGlobal(sizeof(HINSTANCE__));
                }
                long key = (long)_readerModule;
                _refCounts.TryGetValue(key, out int n);
                _refCounts[key] = n + 1;
                return _readerModule;
            }
        }

        /// <summary>Drops one reference; false for a handle that is not loaded.</summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        public static bool FreeLibrary(HINSTANCE__* h)
        {
            lock (_lock)
            {
                long key = (long)h;
                if (!_refCounts.TryGetValue(key, out int n))
                {
                    return false;
                }
                if (n > 1)
                {
                    _refCounts[key] = n - 1;
                    return true;
                }
                _refCounts.Remove(key);
                Marshal.FreeHGlobal((System.IntPtr)h);
                if (h == _readerModule)
                {
                    _readerModule = null;
                }
                return true;
            }
        }

        /// <summary>True while the handle is loaded (GetModuleHandle finds it).</summary>
        public static bool IsLoaded(HINSTANCE__* h)
        {
            lock (_lock)
            {
                return _refCounts.ContainsKey((long)h);
            }
        }
    }
}
