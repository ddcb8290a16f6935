/*
 * Keeps instance, minimum-app and maximum-app versions alongside a NativeBlockOne that owns native
 * memory. The controller proxies read these versions through their own getters, so the record is
 * the single place the values live. Disposing the record disposes the block, and that frees the
 * native allocation.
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

    internal partial class ServiceVersionRecord : IDisposable
    {
        // 字段
        private readonly NativeBlockOne m_native = new NativeBlockOne();
        /// <summary>
        /// The version fields have no setter, so only code inside this class can change them.
        /// </summary>
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        // 属性
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // The getters return the stored fields directly, with no computation or
                // validation.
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
                // Release happens only on the disposing path, so Dispose() is the route that frees
                // the block's native memory.
                this.m_native.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Calling Dispose more than once passes on to the block, whose release does nothing
            // once its pointer has been cleared.
            GC.SuppressFinalize(this);
        }
    }
}
