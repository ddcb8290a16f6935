/*
 * Exposes a native service through IEIPConfigUnitController and IServiceProxy by delegating
 * everything to a ServiceVersionRecord. SetNativeService passes the native pointer to the record.
 * IsEmpty and the InstanceVersion, MinAppVersion and MaxAppVersion getters read from the same
 * record. Disposing the proxy disposes the record, which in turn disposes its NativeBlockOne and
 * frees that native block.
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

    public partial class EIPConfigUnitControllerProxy : IEIPConfigUnitController, IServiceProxy, IDisposable
    {
        // 字段
        private readonly ServiceVersionRecord m_native = new ServiceVersionRecord();

        // 属性
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // The version getters add no logic or caching, so they return whatever the record
                // holds at call time.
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
            if (disposing)
            {
                // Disposal runs only on the disposing path, so a call with false does not release
                // the record's native block.
                this.m_native.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void SetNativeService(IntPtr impl)
        {
            // Assign receives the raw pointer exactly as given; the proxy does not inspect or
            // store it.
            this.m_native.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            // The result comes entirely from the record, so the proxy holds no separate empty
            // flag.
            return this.m_native.IsEmpty();
        }
    }
}
