/*
 * Wraps a NativeBlock that owns the attached native service object and gives the comparer proxy
 * its handle, along with three version values. Assign replaces the held object, Handle and IsEmpty
 * report on it, and Dispose releases it. The version properties only return their backing fields.
 */
namespace Mileria.GXW3.ServiceBus.Managed
{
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

        /// <summary>
        /// Created once and kept for the state's lifetime; each Assign reuses it, and NativeBlock
        /// releases the previous object before it attaches a new one.
        /// </summary>
        private readonly global::Mileria.GXW3.Standard.NativeBlock m_native = new global::Mileria.GXW3.Standard.NativeBlock();

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;

        private global::Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        /// <summary>Takes over the native service object the broker loaded.</summary>
        public void Assign(global::System.IntPtr impl)
        {
            m_native.Assign(impl);
        }

        public bool IsEmpty()
        {
            // True when the block holds nothing or the attached handle is 0, since NativeBlock
            // tests the handle rather than its pointer.
            return m_native.IsEmpty();
        }

        /// <summary>The handle the native comparison engine knows the comparer by.</summary>
        public uint Handle
        {
            get { return m_native.Handle; }
        }

        public void Reset()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(
                                           global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool A_0)
        {
            // Only explicit disposal releases the block; with false nothing is released.
            if (A_0)
            {
                m_native.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer needs to run once the block has been released.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
