using System;
using System.Runtime.InteropServices;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// The proxy's hold on its native service (NativePartsSelectionService): the address of
    /// the service object the broker loaded for it, until it is released.
    /// </summary>
    internal sealed class NativePartsSelectionService : IDisposable
    {
        private IntPtr m_impl;

        public void Assign(IntPtr impl)
        {
            m_impl = impl;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            return m_impl == IntPtr.Zero;
        }

        public Version InstanceVersion { get { return null; } }
        public Version MinAppVersion { get { return null; } }
        public Version MaxAppVersion { get { return null; } }

        public void Dispose()
        {
            m_impl = IntPtr.Zero;
        }
    }
}
