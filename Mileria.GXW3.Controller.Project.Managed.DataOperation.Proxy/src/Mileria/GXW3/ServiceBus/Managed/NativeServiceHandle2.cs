/*
 * Holds a NativeBuffer2 together with instance, minimum-app and maximum-app versions, each exposed
 * read-only through a property. Disposing the handle disposes the buffer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal partial class NativeServiceHandle2 : IDisposable
    {
        /// <summary>
        /// Released by Dispose(true); the version fields are not affected by disposal.
        /// </summary>
        private readonly NativeBuffer2 m_native;
        private Version _instVersion;
        private Version _minAppVersion;
        private Version _maxAppVersion;
        public Version InstanceVersion => _instVersion;

        public Version MinAppVersion => _minAppVersion;

        public Version MaxAppVersion => _maxAppVersion;

        public void InitializeService()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The buffer is disposed only when disposing is true.
            if (disposing)
            {
                m_native.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
