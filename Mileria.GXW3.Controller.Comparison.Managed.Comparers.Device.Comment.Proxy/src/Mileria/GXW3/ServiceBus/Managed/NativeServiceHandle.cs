namespace Mileria.GXW3.ServiceBus.Managed {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

	class NativeServiceHandle : IDisposable {
		readonly Mileria.GXW3.Standard.NativeBlock m_native = new Mileria.GXW3.Standard.NativeBlock();
		Version _instVersion;
		Version _minAppVersion;
		Version _maxAppVersion;
		public Version InstanceVersion { get { return _instVersion; } }
		public Version MinAppVersion { get { return _minAppVersion; } }
		public Version MaxAppVersion { get { return _maxAppVersion; } }
		/// <summary>Takes over the native service object the broker loaded.</summary>
		public void Assign(IntPtr impl) {
			m_native.Assign(impl);
		}
		public bool IsEmpty() {
			return m_native.IsEmpty();
		}
		/// <summary>The handle the native comparison engine knows the comparer by.</summary>
		public UInt32 Handle { get { return m_native.Handle; } }
		public void Initialize() {
		}
		// The bulk of the clean-up code is implemented in Dispose(bool)
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Only explicit disposal touches m_native. On the finalizer path that managed object
			// may already be finalized, so it is left alone.
			if (disposing) {
				m_native.Dispose();
			}
		}
		public void Dispose() {
			Dispose(true);
			// Once everything is disposed, the finalizer call is no longer needed.
			GC.SuppressFinalize(this);
		}
	};
}
