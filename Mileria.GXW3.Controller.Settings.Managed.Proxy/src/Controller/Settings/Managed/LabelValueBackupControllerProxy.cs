/*
 * Forwards ILabelValueBackupController and IServiceProxy calls to a ServiceVersionRecordTwo. The
 * native service pointer goes in through SetNativeService. IsEmpty and the three version
 * properties read back from the same record. Dispose passes release down the chain: the proxy
 * disposes the record, and the record disposes the NativeBlockTwo that owns the native memory.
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

    /// <summary>
    /// Unlike the other two proxies, this class is not partial, so every member it has appears
    /// here.
    /// </summary>
    public class LabelValueBackupControllerProxy : ILabelValueBackupController, IServiceProxy, IDisposable
    {
        // 字段
        private readonly ServiceVersionRecordTwo m_native = new ServiceVersionRecordTwo();

        // 属性
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // Each getter reads the record on every call, so the proxy holds no version state
                // of its own.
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
                // Only the disposing path disposes the record, so the record and its native block
                // are released through Dispose().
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
            // The pointer goes unchanged to the record's Assign.
            this.m_native.Assign(impl);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return this.m_native.IsEmpty();
        }
    }
}
