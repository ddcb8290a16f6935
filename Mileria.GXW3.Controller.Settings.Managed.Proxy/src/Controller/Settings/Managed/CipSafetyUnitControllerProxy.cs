/*
 * Wraps a ServiceVersionRecordThree so callers can reach a native service through
 * ICipSafetyUnitController and IServiceProxy. A native pointer comes in through SetNativeService
 * and goes to the record. IsEmpty and the three version properties read back from that same
 * record. Dispose tears down the chain: the proxy disposes the record, and the record disposes its
 * NativeBlockThree.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.Controller.Settings.Managed
{
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class CipSafetyUnitControllerProxy : ICipSafetyUnitController, IServiceProxy, IDisposable
    {
        // 字段
        private readonly ServiceVersionRecordThree m_native = new ServiceVersionRecordThree();

        // 属性
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // Each version getter forwards to the record and keeps no copy, so a read always
                // reflects the record's current value.
                return this.m_native.InstanceVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return this.m_native.MaxAppVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return this.m_native.MinAppVersion;
            }
        }

        // 方法
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only a call with disposing set to true touches the record; a call with false leaves
            // the native chain alone.
            if (disposing)
            {
                this.m_native.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The pointer goes to the record unchanged; the proxy keeps no copy of it.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            this.m_native.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return this.m_native.IsEmpty();
        }
    }
}
