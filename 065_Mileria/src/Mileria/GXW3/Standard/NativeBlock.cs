namespace Mileria.GXW3.Standard {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Releasing twice does nothing, because the pointer is nulled after the first release.
	/// </summary>
	class NativeBlock : IDisposable {
		private unsafe Detail.NativeBlockData* _ptr;
		public unsafe NativeBlock() {
			_ptr = null;
		}
		void Cleanup() => Release();
		unsafe void Release() {
			var ptr = _ptr;
			if (ptr != null) {
				{
					// The handle is read from inside the block, so it must be released before the
					// block is deleted. A zero handle is skipped.
					UInt32 v = (UInt32)(ptr->Handle);
					if(v != 0)
						NativeModule.ReleaseHandle(v);
				}
				NativeModule.delete(ptr, 8u);
			}
			_ptr = null;
			// Keeps this object reachable until the native block has been freed.
			GC.KeepAlive(this);
		}
		// The bulk of the clean-up code is implemented in Dispose(bool)
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				{
					Release();
				}
			} else {
				Release();
			}
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	};
}
