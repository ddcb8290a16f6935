/*
 * Owns a pointer to an unmanaged AobBlockHeader, which is set to null by the constructor, and
 * frees it through Module1. DisposeUnmgdRes releases the buffer the header refers to, when that
 * value is nonzero, before deleting the header and nulling the pointer. ReleaseUnmanaged and both
 * Dispose branches reach that same routine.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Mileria.GXW3.Standard.Detail;

namespace Mileria.GXW3.Standard
{
    internal unsafe partial class NativeBlockAob : IDisposable
    {
        private AobBlockHeader* _ptr;
        
		public NativeBlockAob()
        {
		    _ptr = null;
		}
		
		private void ReleaseUnmanaged()
        {
            DisposeUnmgdRes();
        }

        private void DisposeUnmgdRes()
        {
        	// The routine works from a local copy, so every step below uses the one pointer value
        	// read at the start.
        	var temp = _ptr;
            if (temp != null)
            {
                // This reads the int stored 4 bytes into the header as unsigned. It has to happen
                // before the header is deleted, and zero means Module1.buf is not called.
                uint buffer = (uint)(*(int*)((byte*)temp + 4));
                if (buffer != 0u)
                {
                    Module1.buf(buffer);
                }
                Module1.delete((void*)temp, 8u);
            }
            // Nulling the pointer turns any repeat call into a no-op. For example, calling Dispose
            // twice deletes the header only once.
            _ptr = null;
            // Keeps this object reachable until the native release has finished.
            GC.KeepAlive(this);
        }

		/// <summary>
		///Disposes unmanaged resources
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call the same routine, so the header is freed whichever value
            // disposing has.
            if (disposing)
            {
                DisposeUnmgdRes();
            }
            else
            {
                DisposeUnmgdRes();
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in
            // Dispose(bool disposing) above.
            Dispose(true);

            // Finalization is suppressed after the header has been released and the pointer
            // cleared.
            GC.SuppressFinalize(this);
        }
    }
}
