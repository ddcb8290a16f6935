/*
 * Wraps a NativeBlock together with three Version values that callers read as the instance version
 * and the minimum and maximum app version. The getters only return the stored fields. Disposing
 * with disposing true disposes the wrapped NativeBlock, which frees its native memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NativeBlockBinding: IDisposable
    {
        /// <summary>
        /// This binding owns the block and releases it in Dispose, so no other object should
        /// dispose it.
        /// </summary>
        private readonly global::Mileria.GXW3.Standard.NativeBlock m_native;
        private global::Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
        private global::Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
        private global::Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

        public global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return this._instVersion; }
        }

        public global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return this._minAppVersion; }
        }

        public global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return this._maxAppVersion; }
        }

        /// <summary>
        /// The body is empty, so calling Reset leaves the versions and the native block unchanged.
        /// </summary>
        public void Reset()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
            if (disposing)
            {
                // The block is disposed only on the disposing path, and the finally block keeps a
                // thread abort from interrupting it.
                try {} finally {((IDisposable)this.m_native).Dispose();}
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
