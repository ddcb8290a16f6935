namespace Mileria.GXW3.ServiceBus.Managed
{
    /// <summary>
    /// Holds the version range reported for a service and owns the NativeBlock behind it. The
    /// version properties return stored fields and never call into native code.
    /// </summary>
    internal class ServiceState : global::System.IDisposable
    {
        public global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        private readonly global::Mileria.GXW3.Standard.NativeBlock m_native;

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        public void Reset()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(
                                           global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool A_0)
        {
            // The native block is released only on an explicit Dispose. The false path touches no
            // other managed object.
            if (A_0)
            {
                m_native.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
