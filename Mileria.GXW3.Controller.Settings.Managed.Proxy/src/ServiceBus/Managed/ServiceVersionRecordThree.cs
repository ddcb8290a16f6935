/*
 * Pairs a NativeBlockThree with three version fields: instance, minimum app and maximum app. The
 * CipSafety proxy reads its versions from here. Disposing this record disposes the block, which
 * releases the native memory it points to.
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

    internal partial class ServiceVersionRecordThree : IDisposable
    {
        // 字段
        private readonly NativeBlockThree m_native = new NativeBlockThree();
        /// <summary>
        /// No setters exist for these fields, so changes can come only from inside the class.
        /// </summary>
        private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        // 属性
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                // Each getter hands back its field as is; the record neither computes nor checks
                // these values.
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
                // The block is disposed only when disposing is true, so the explicit Dispose()
                // call releases the native memory.
                this.m_native.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // A repeated Dispose reaches the block again, but the block ignores it because its
            // pointer is already null.
            GC.SuppressFinalize(this);
        }
    }
}
