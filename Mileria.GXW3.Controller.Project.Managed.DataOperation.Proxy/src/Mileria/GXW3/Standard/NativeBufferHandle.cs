/*
 * Owns a pointer to a native buffer header and frees it through NativeModule, releasing any handle
 * stored in the header first.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Standard
{
	internal partial class NativeBufferHandle : IDisposable
	{
		private unsafe Detail.NativeBufferHeader2* _ptr;

		public unsafe NativeBufferHandle() : base() { _ptr = null; }

		private unsafe void ReleaseBuffer()
		{
			Detail.NativeBufferHeader2* header = _ptr;
			if (header != null)
			{
				// Reads a 32-bit value four bytes into the header; a nonzero value is released
				// before the header memory itself is deleted.
				uint handle = *(uint*)((byte*)header + 4);
				if (handle != 0u)
				{
					NativeModule.ReleaseHandle(handle);
				}
				NativeModule.Delete((void*)header, 8u);
			}
			// Clearing the pointer makes a second call skip the release.
			_ptr = null;
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseBuffer();
			}
			else
			{
				ReleaseBuffer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
