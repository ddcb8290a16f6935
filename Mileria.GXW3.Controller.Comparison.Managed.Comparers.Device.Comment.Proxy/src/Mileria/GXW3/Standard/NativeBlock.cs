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
		/// <summary>
		/// Takes over a native service object: the block held before is released, and a new block
		/// keeps the object's handle. A null object leaves nothing held.
		/// </summary>
		public unsafe void Assign(IntPtr impl) {
			Release();
			if (impl == IntPtr.Zero)
				return;
			_ptr = (Detail.NativeBlockData*)NativeModule.@new(8u);
			_ptr->Handle = NativeModule.AttachNativeService(impl);
		}
		public unsafe bool IsEmpty() {
			return Handle == 0u;
		}
		/// <summary>The handle of the native object held; 0 when empty.</summary>
		public unsafe UInt32 Handle {
			get { return _ptr == null ? 0u : _ptr->Handle; }
		}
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
