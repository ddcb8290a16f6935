/*
 * Owns an 8-byte native block reached through _ptr, which starts null. Release passes the nonzero
 * 32-bit value at offset 4 to Module1.blp, frees the block, and then resets _ptr, so a second
 * Dispose finds null and does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard;

internal class NativeHandle : IDisposable
{
	private unsafe Detail.ServiceReferenceData* _ptr;

	public unsafe NativeHandle()
	{
		_ptr = null;
	}

	private unsafe void Release()
	{
		Detail.ServiceReferenceData* ptr = _ptr;
		if (ptr != null)
		{
			uint num = (uint)(*(int*)((nint)ptr + 4));
			if (num != 0)
			{
				Module1.blp(num);
			}
			Module1.delete(ptr, 8u);
		}
		_ptr = null;
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Releases whatever the value of the disposing flag is.
		Release();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
