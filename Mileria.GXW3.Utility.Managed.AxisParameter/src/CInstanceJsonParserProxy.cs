/*
 * Wraps a native parser interface pointer and the module handle it came from, and releases both on
 * disposal. Both branches of Dispose(bool) end in ReleaseNativeResources, so disposing and
 * non-disposing calls do the same work.
 */
using System;
using Mileria.GXW3.Utility.Native.AxisParameter;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Utility.Managed.AxisParameter
{
    public unsafe partial class CInstanceJsonParserProxy : IDisposable
    {
        private IInstanceJsonParser* m_JsonParser;
        private HINSTANCE__* m_hDll;

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FreeLibrary(HINSTANCE__* hModule);

        private void Destruct()
        {
            ReleaseNativeResources();
        }

        private void ReleaseNativeResources()
        {
            // The parser is released before the module is freed, and each pointer is nulled so a
            // repeated call skips it.
            if (null != (void*)this.m_JsonParser)
            {
                InstanceJsonParserNative.Release(this.m_JsonParser);
                this.m_JsonParser = null;
            }
            if (null != (void*)this.m_hDll)
            {
                FreeLibrary(this.m_hDll);
                this.m_hDll = null;
            }

            // Keeps this object reachable until the native calls above have returned.
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                Destruct();
            }
            else
            {
                ReleaseNativeResources();
            }

        }

        public void Dispose()
        {
            this.Dispose(true);
            // The native state is already released, so finalization is no longer needed.
            GC.SuppressFinalize(this);
        }
    }
}
