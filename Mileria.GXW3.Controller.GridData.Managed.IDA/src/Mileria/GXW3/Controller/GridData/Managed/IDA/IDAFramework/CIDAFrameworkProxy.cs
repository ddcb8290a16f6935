/*
 * Disposable holder for two native pointers, an IIDAFramework* and an HINSTANCE__*. Dispose(),
 * Dispose(bool) and DestroyCore all end in ReleaseResources.
 */
namespace Mileria.GXW3.Controller.GridData.Managed.IDA.IDAFramework
{
    using Mileria.GXW3.Controller.GridData.Native.IDA.IDAFramework;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class CIDAFrameworkProxy : IDisposable
    {
        /// <summary>
        /// These are raw unmanaged pointers, and the garbage collector does not track what they
        /// point to.
        /// </summary>
        private unsafe IIDAFramework* m_idaFramework;
        private unsafe HINSTANCE__* m_hDll;

        private void DestroyCore()
        {
            this.ReleaseResources();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is not checked, so ReleaseResources runs on every call.
            this.ReleaseResources();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
