/*
 * Represents a native object as an opaque 64-byte block with no fields, plus a nested managed
 * class that holds a raw pointer to one such block until it is detached.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.Plugin
{
    #region CGDeviceMonitorPlugin native class
    //Unmanaged MFC class
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    unsafe internal struct CGDeviceMonitorPlugin
    {
        public class delegate_proxy_type
        {
            private unsafe CGDeviceMonitorPlugin* m_p_native_target;

            public unsafe delegate_proxy_type(CGDeviceMonitorPlugin* pNativeTarget)
            {
                this.m_p_native_target = pNativeTarget;
            }

            /// <summary>
            /// Only the pointer is cleared, and the block it pointed to is not freed here; any
            /// later use of the pointer sees null.
            /// </summary>
            public unsafe void detach()
            {
                this.m_p_native_target = null;
            }

        }
    }
    #endregion
}
