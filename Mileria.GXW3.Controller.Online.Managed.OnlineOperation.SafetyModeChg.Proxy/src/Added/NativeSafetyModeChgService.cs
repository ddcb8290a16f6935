using System;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
    /// <summary>
    /// The proxy's hold on its native service (NativeSafetyModeChgService): the session of
    /// the online operation engine stand-in that the service address opens.
    /// </summary>
    internal sealed class NativeSafetyModeChgService : IDisposable
    {
        private uint m_handle;

        public void Assign(IntPtr impl)
        {
            Dispose();
            m_handle = OnlineOperationEngine.Open(impl);
        }

        public bool IsEmpty()
        {
            return Session == null;
        }

        /// <summary>The simulated controller; null when none is attached or it was released.</summary>
        public OnlineSession Session
        {
            get { return OnlineOperationEngine.Get(m_handle); }
        }

        public Version InstanceVersion { get { return null; } }
        public Version MinAppVersion { get { return null; } }
        public Version MaxAppVersion { get { return null; } }

        public void Dispose()
        {
            OnlineOperationEngine.Release(m_handle);
            m_handle = 0;
        }
    }
}
