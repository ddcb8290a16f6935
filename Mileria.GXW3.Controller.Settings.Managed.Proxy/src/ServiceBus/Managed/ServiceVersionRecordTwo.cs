/*
 * Stores instance, minimum-app and maximum-app versions next to a NativeBlockTwo that owns native
 * memory. The label-value backup proxy reads its versions from this record. Disposing the record
 * disposes the block, which frees the native allocation.
 */
#pragma warning disable CS1591

#pragma warning disable 1591

namespace Mileria.GXW3.ServiceBus.Managed
{
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.Standard;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal partial class ServiceVersionRecordTwo : IDisposable
    {
        // 字段
        private readonly NativeBlockTwo m_native = new NativeBlockTwo();
        /// <summary>
        /// These fields have no setter, so only members of this class can assign them.
        /// </summary>
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        // 属性
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // The getters return their fields directly, without caching or validation.
                return this._instVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return this._maxAppVersion;
            }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return this._minAppVersion;
            }
        }

        // 方法
        public void Reset()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the disposing path disposes the block, so native memory is freed through
                // Dispose().
                this.m_native.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Disposing twice is harmless at this level, because the block's release does nothing
            // once its pointer has been cleared.
            GC.SuppressFinalize(this);
        }
    }
}
