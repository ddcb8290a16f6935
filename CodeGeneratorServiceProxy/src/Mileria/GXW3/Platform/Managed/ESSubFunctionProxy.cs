/*
 * Wraps a pointer to a native IESSubFunction object in a managed, disposable proxy. The
 * constructor starts the stored pointer at null, and SetCurrentESSubFunction attaches a native
 * object from an IntPtr address that the caller passes in.
 */
namespace Mileria.GXW3.Platform.Managed
{
    using Mileria.GXW3.Platform.Native;
    using System;
    using System.Runtime;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;

    public partial class ESSubFunctionProxy : IESSubFunctionProxy, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool SetCurrentESSubFunction(IntPtr lpcESSubFunction)
        {
            // A zero address returns false and leaves any previously stored pointer unchanged.
            if (IntPtr.Zero == lpcESSubFunction)
            {
                return false;
            }
            IESSubFunction* ptr1 = (IESSubFunction*) lpcESSubFunction.ToPointer();
            this.m_lpcNativeESSubFunction = ptr1;
            // Past the zero check the pointer is non-null, so this yields true.
            return (((ptr1 != null) ? 1 : 0) != 0);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the garbage collector from also running a finalizer for this instance.
            GC.SuppressFinalize(this);
        }

        public unsafe ESSubFunctionProxy()
        {
            this.m_lpcNativeESSubFunction = null;
        }

        private unsafe IESSubFunction* m_lpcNativeESSubFunction;
    }
}
