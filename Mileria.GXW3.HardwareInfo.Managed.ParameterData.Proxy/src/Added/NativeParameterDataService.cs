using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.HardwareInfo.Native;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// This assembly's service instance wrapper: holds the native parameter data service object
    /// the broker loaded (by its handle in the native engine) and its version bounds.
    /// </summary>
    internal class NativeParameterDataService : IDisposable
    {
        private uint m_handle;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; private set; }

        /// <summary>The handle the native engine knows the service object by; 0 when empty.</summary>
        public uint Handle
        {
            get { return m_handle; }
        }

        /// <summary>Takes over the native service object; any object held before is released.</summary>
        public void Assign(IntPtr impl)
        {
            Release();
            m_handle = ParameterDataEngine.Attach(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            return m_handle == 0;
        }

        private void Release()
        {
            if (m_handle != 0)
            {
                ParameterDataEngine.Release(m_handle);
                m_handle = 0;
            }
        }

        public void Dispose()
        {
            Release();
        }
    }
}
