/*
 * Exposes native service objects to .NET code through three layers of wrappers. Each public
 * ActionProxy implements its action interface and IServiceProxy. It forwards SetNativeService,
 * IsEmpty and the three Version properties to the object in its _native field; every proxy except
 * DataFlowAnalysisActionProxy creates that object in a field initializer. Each internal service
 * owns one native holder and returns its own stored Version fields. Each holder keeps a raw header
 * pointer and releases it through Module1 calls. Disposal follows the same chain: a proxy disposes
 * its service, the service disposes its holder, and the holder releases and nulls its pointer.
 */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service DataFlowAnalysisAction */
	public partial class DataFlowAnalysisActionProxy : IDataFlowAnalysisAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// Every forwarded call below goes to this binding. Because the field is readonly, the
		/// binding object cannot be replaced after construction; only the native pointer given to
		/// it through Assign can change.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.NativeSpanBinding _native;

		/// <summary>
		/// Passes the raw native service pointer on to the binding. The proxy keeps no copy of
		/// impl, so later calls reach the native side only through _native.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		/// <summary>
		/// U1 marshals the bool as a single byte across the native boundary, instead of the
		/// four-byte Win32 BOOL that bool marshals to by default.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			return _native.IsEmpty();
		}

		/// <summary>
		/// Each Version property is read from the binding on every access. Nothing is cached in the
		/// proxy, so it always reports the binding's current value.
		/// </summary>
		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Only the explicit path releases the binding. Under the usual dispose pattern, other
			// managed objects are not touched when disposing is false.
			if (disposing) {
				try {
					// This is the proxy's only cleanup. The finally block adds no code, so an
					// exception from _native.Dispose still reaches the caller.
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Runs the disposing path first. It then tells the GC not to finalize this object,
			// because its resources have already been released.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
}
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeBuffer : System.IDisposable {
		/// <summary>
		/// Raw pointer to the native header this holder owns. Null means nothing is held, either
		/// before a pointer is stored or after _OnDestroyHelper has run.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.BufferHeader* _ptr = null;

		/// <summary>
		/// Leaves _ptr null; nothing native is allocated at construction.
		/// </summary>
		unsafe public NativeBuffer() {}

		/// <summary>
		/// A second entry point to the same release; it adds no logic of its own.
		/// </summary>
		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Releases the held block in up to two steps. If the header records a nonzero buffer
		/// count, that count is passed to Module1.buf; then the header pointer itself goes to
		/// Module1.delete.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			// Reads the field once into a local, so the null check and both calls use the same
			// pointer.
			Mileria.GXW3.Standard.Detail.BufferHeader* p = _ptr;
			if (p != null) {
				// unchecked stops this conversion from throwing OverflowException, even when the
				// project compiles with overflow checking on.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				// For example, nbuffers 3 calls buf(3) and then delete, while nbuffers 0 skips buf
				// and calls only delete.
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// Clearing the field means a repeated Dispose finds null and makes no second native
			// call on the same header.
			_ptr = null;
			// Keeps this object reachable until the native calls above have returned, so the GC
			// cannot treat it as dead while its pointer is still in use.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Both branches run the same release, so the native header is freed whether disposing
			// is true or false. Only the false branch is wrapped in try/finally.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Public entry point. It releases the native header through the disposing path and
			// then suppresses finalization for this object.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class DeviceUsedListService : System.IDisposable {
		/// <summary>
		/// The service owns this buffer holder for its whole lifetime. The holder is created with
		/// the service and released only through the service's Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeBuffer m_native = new Mileria.GXW3.Standard.NativeBuffer();
		/// <summary>
		/// The three Version getters below return these fields unchanged. This type does no
		/// comparison or range checking on them.
		/// </summary>
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetDeviceUsedList() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes the holder only on the explicit path. When disposing is false, the
			// NativeBuffer is left for its own disposal.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from DeviceUsedListActionProxy.Dispose. It continues the chain down to
			// NativeBuffer and its native header.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service DeviceUsedListAction */
	public partial class DeviceUsedListActionProxy : IDeviceUsedListAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// Created together with the proxy, so each proxy instance has its own service. The proxy's
		/// Dispose is the only shown place that disposes it.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.DeviceUsedListService _native = new Mileria.GXW3.ServiceBus.Managed.DeviceUsedListService();

		/// <summary>
		/// Forwards the native pointer to the service's Assign; the proxy keeps no copy.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		/// <summary>
		/// Returns whatever the service reports, marshaled as one byte like every other IsEmpty in
		/// this document.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			return _native.IsEmpty();
		}

		/// <summary>
		/// Version getters pass straight through to the service's stored fields. The proxy supplies
		/// no defaults of its own.
		/// </summary>
		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes the service, which in turn disposes its NativeBuffer.
			// When disposing is false, the chain stops here.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Runs the full chain through Dispose(true), then suppresses finalization.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeArray : System.IDisposable {
		/// <summary>
		/// Raw pointer to the array header. Null before a pointer is stored and again after
		/// release.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.ArrayHeader* _ptr = null;

		unsafe public NativeArray() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Uses the same release sequence as NativeBuffer: an optional buf call with the buffer
		/// count, then delete on the header.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.ArrayHeader* p = _ptr;
			if (p != null) {
				// The unchecked conversion does not throw even under checked compilation. A count
				// of zero skips the buf call.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// Nulling the field turns any later call into a no-op, so one header is never handed
			// to delete twice through this object.
			_ptr = null;
			// Keeps the holder alive past the native calls, so the GC cannot collect it during the
			// release.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Either value of disposing frees the native array header, because both branches call
			// the same helper.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class FBPropertyService : System.IDisposable {
		/// <summary>
		/// The one array holder this service owns. It is created inline and disposed only from this
		/// service's Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeArray m_native = new Mileria.GXW3.Standard.NativeArray();
		/// <summary>
		/// Returned unchanged by the getters below, together with the other two version fields.
		/// </summary>
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetFBProperty() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Only the explicit path disposes the NativeArray. A call with false leaves it alone.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from FBPropertyActionProxy.Dispose; continues the chain into NativeArray.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service FBPropertyAction */
	public partial class FBPropertyActionProxy : IFBPropertyAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One FBPropertyService per proxy instance, created when the proxy is constructed.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.FBPropertyService _native = new Mileria.GXW3.ServiceBus.Managed.FBPropertyService();

		/// <summary>
		/// Passes impl on to the service's Assign; nothing is stored in the proxy.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		/// <summary>
		/// One-byte bool result, taken directly from the service's IsEmpty.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			return _native.IsEmpty();
		}

		/// <summary>
		/// Pass-through getters; each access reads the service's stored version field again.
		/// </summary>
		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes FBPropertyService, which disposes its NativeArray. The
			// false path releases nothing.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeTable : System.IDisposable {
		/// <summary>
		/// Raw pointer to the table header. Null means nothing is held.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.TableHeader* _ptr = null;

		unsafe public NativeTable() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Same two-step release as the other holders: the buffer count goes to Module1.buf when it
		/// is nonzero, then the header goes to Module1.delete.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.TableHeader* p = _ptr;
			if (p != null) {
				// The unchecked conversion cannot throw here; a count of 0 leads straight to
				// delete.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// After this line, a repeated Dispose skips both native calls.
			_ptr = null;
			// Keeps the holder reachable until the native release has finished.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// The native table header is freed on both branches; only the false branch runs inside
			// try/finally.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class FindReplaceService : System.IDisposable {
		/// <summary>
		/// The table holder owned by this service, created inline and released through this
		/// service's Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeTable m_native = new Mileria.GXW3.Standard.NativeTable();
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetFindReplace() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes NativeTable only when disposing is true.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from FindReplaceActionProxy.Dispose; continues the chain into NativeTable.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service FindReplaceAction */
	public partial class FindReplaceActionProxy : IFindReplaceAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One FindReplaceService per proxy instance, created with the proxy.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.FindReplaceService _native = new Mileria.GXW3.ServiceBus.Managed.FindReplaceService();

		/// <summary>
		/// Forwards the native pointer to FindReplaceService.Assign.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			// The result comes directly from the service and is marshaled as a single byte.
			return _native.IsEmpty();
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy runs service disposal and then the table release. The false path
			// does nothing.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeStream : System.IDisposable {
		/// <summary>
		/// Raw pointer to the stream header. Null before a pointer is stored and after release.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.StreamHeader* _ptr = null;

		unsafe public NativeStream() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Passes the buffer count to Module1.buf when it is nonzero, then always passes the header
		/// pointer to Module1.delete.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.StreamHeader* p = _ptr;
			if (p != null) {
				// For example, nbuffers 2 calls buf(2) and then delete; nbuffers 0 calls only
				// delete.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// The cleared pointer lets a second call fall through the null check without any
			// native call.
			_ptr = null;
			// Keeps this holder from being collected until the native calls have returned.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Frees the native stream header whichever value disposing has.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class JumpService : System.IDisposable {
		/// <summary>
		/// The stream holder owned by JumpService, created inline and released through this
		/// service's Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeStream m_native = new Mileria.GXW3.Standard.NativeStream();
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetJump() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes NativeStream only on the explicit path.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from JumpActionProxy.Dispose; continues the chain into NativeStream.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service JumpAction */
	public partial class JumpActionProxy : IJumpAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One JumpService per proxy instance, created at construction.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.JumpService _native = new Mileria.GXW3.ServiceBus.Managed.JumpService();

		/// <summary>
		/// Hands the native pointer to JumpService.Assign.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			// Forwards to the service and marshals the result as one byte.
			return _native.IsEmpty();
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes JumpService and, through it, the stream header. Nothing
			// happens when disposing is false.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeRecord : System.IDisposable {
		/// <summary>
		/// Raw pointer to the record header; null means nothing is held.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.RecordHeader* _ptr = null;

		unsafe public NativeRecord() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Same release steps as the other holders: an optional buf call with the buffer count,
		/// then delete on the header.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.RecordHeader* p = _ptr;
			if (p != null) {
				// The unchecked conversion does not throw under checked compilation; a zero count
				// skips the buf step.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// Clearing the pointer prevents a second delete of the same header through this
			// object.
			_ptr = null;
			// Keeps the holder reachable until the native release completes.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Both branches free the record header; only the false branch has a try/finally around
			// the call.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class LabelCommentService : System.IDisposable {
		/// <summary>
		/// The record holder owned by LabelCommentService, released only through this service's
		/// Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeRecord m_native = new Mileria.GXW3.Standard.NativeRecord();
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetLabelComment() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes NativeRecord on the explicit path only.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from LabelCommentActionProxy.Dispose; continues the chain into NativeRecord.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service LabelCommentAction */
	public partial class LabelCommentActionProxy : ILabelCommentAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One LabelCommentService per proxy instance, created with the proxy.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.LabelCommentService _native = new Mileria.GXW3.ServiceBus.Managed.LabelCommentService();

		/// <summary>
		/// Forwards the native pointer to LabelCommentService.Assign.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			// Passes on the service's answer as a one-byte bool.
			return _native.IsEmpty();
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes LabelCommentService and then its record header; the
			// false path skips it.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeCursor : System.IDisposable {
		/// <summary>
		/// Raw pointer to the cursor header; null before a pointer is stored and after release.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.CursorHeader* _ptr = null;

		unsafe public NativeCursor() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Calls Module1.buf with the buffer count when the count is nonzero, then Module1.delete
		/// on the header.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.CursorHeader* p = _ptr;
			if (p != null) {
				// The unchecked conversion keeps overflow checking from throwing here; a count of
				// zero goes straight to delete.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// With the pointer cleared, repeating Dispose performs no native call.
			_ptr = null;
			// Prevents the GC from treating this holder as unreachable while the release is still
			// running.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// The cursor header is freed whether disposing is true or false.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class OffMonFindService : System.IDisposable {
		/// <summary>
		/// The cursor holder owned by OffMonFindService, created inline.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeCursor m_native = new Mileria.GXW3.Standard.NativeCursor();
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetOffMonFind() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes NativeCursor only when disposing is true.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from OffMonFindActionProxy.Dispose; continues the chain into NativeCursor.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service OffMonFindAction */
	public partial class OffMonFindActionProxy : IOffMonFindAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One OffMonFindService per proxy instance, created at construction.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.OffMonFindService _native = new Mileria.GXW3.ServiceBus.Managed.OffMonFindService();

		/// <summary>
		/// Passes the native pointer to OffMonFindService.Assign.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			// Forwards to the service and marshals the result as one byte.
			return _native.IsEmpty();
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes OffMonFindService and its cursor header; the false path
			// releases nothing.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeMap : System.IDisposable {
		/// <summary>
		/// Raw pointer to the map header; null means nothing is held.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.MapHeader* _ptr = null;

		unsafe public NativeMap() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Same sequence as the other holders: the nonzero buffer count goes to buf, then the
		/// header goes to delete.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.MapHeader* p = _ptr;
			if (p != null) {
				// For example, nbuffers 1 calls buf(1) and then delete; nbuffers 0 calls only
				// delete.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// Clearing the pointer makes any later call skip both native steps.
			_ptr = null;
			// Keeps this holder alive until the native calls above have returned.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// The map header is released on both branches through the same helper.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
namespace Mileria.GXW3.ServiceBus.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class OutputWindowService : System.IDisposable {
		/// <summary>
		/// The map holder owned by OutputWindowService, released only through this service's
		/// Dispose.
		/// </summary>
		private readonly Mileria.GXW3.Standard.NativeMap m_native = new Mileria.GXW3.Standard.NativeMap();
		private Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;
		private Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _instVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _minAppVersion;
			}
		}

		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _maxAppVersion;
			}
		}

		public void ResetOutputWindow() { }

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposes NativeMap on the explicit path only.
			if (disposing) {
				try {
					m_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Reached from OutputWindowActionProxy.Dispose; continues the chain into NativeMap.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.ServiceBus.Managed */
namespace Mileria.GXW3.Controller.Action.Managed {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	/* proxy class for managed service OutputWindowAction */
	public partial class OutputWindowActionProxy : IOutputWindowAction, Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable {
		/// <summary>
		/// One OutputWindowService per proxy instance, created with the proxy.
		/// </summary>
		private readonly Mileria.GXW3.ServiceBus.Managed.OutputWindowService _native = new Mileria.GXW3.ServiceBus.Managed.OutputWindowService();

		/// <summary>
		/// Forwards the native pointer to OutputWindowService.Assign.
		/// </summary>
		public virtual void SetNativeService(System.IntPtr impl) { 
			_native.Assign(impl); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty() {
			// Returns the service's answer, marshaled as a single byte.
			return _native.IsEmpty();
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			get {
				return _native.InstanceVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			get {
				return _native.MinAppVersion;
			}
		}

		public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			get {
				return _native.MaxAppVersion;
			}
		}

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Disposing the proxy disposes OutputWindowService and its map header; nothing is
			// released when disposing is false.
			if (disposing) {
				try {
					_native.Dispose();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Controller.Action.Managed */
namespace Mileria.GXW3.Standard {
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class NativeSet : System.IDisposable {
		/// <summary>
		/// Raw pointer to the set header. Null before a pointer is stored and after release.
		/// </summary>
		unsafe private Mileria.GXW3.Standard.Detail.SetHeader* _ptr = null;

		unsafe public NativeSet() {}

		private void _OnDestroy() {
			_OnDestroyHelper();
		} /* _OnDestroy */

		/// <summary>
		/// Releases the set header with the same two steps as the other holders: buf with the
		/// buffer count when it is nonzero, then delete on the header.
		/// </summary>
		unsafe private void _OnDestroyHelper() {
			Mileria.GXW3.Standard.Detail.SetHeader* p = _ptr;
			if (p != null) {
				// The unchecked conversion cannot throw here, and a zero count skips the buf call;
				// for example, nbuffers 4 leads to buf(4) and then delete.
				uint pbuf_size = unchecked((uint)p->nbuffers);
				if (pbuf_size > 0) {
					Module1.buf((uint)pbuf_size);
				}
				Module1.delete((void*)p, 8);
			}
			// A nulled pointer makes a repeated call a no-op on the native side.
			_ptr = null;
			// Keeps the holder reachable until the release has finished.
			System.GC.KeepAlive(this);
		} /* _OnDestroyHelper */

		/* IDisposable */
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { 
			// Both branches free the set header; only the false branch is wrapped in try/finally.
			if (disposing) {
				_OnDestroyHelper();
			} else {
				try {
					_OnDestroyHelper();
				}
				finally {
				}
			}
		} /* Dispose */

		/* IDisposable */
		public void Dispose() { 
			// Public entry point. It frees the set header through Dispose(true) and then
			// suppresses finalization for this object.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		} /* Dispose */
	}
} /* namespace Mileria.GXW3.Standard */
