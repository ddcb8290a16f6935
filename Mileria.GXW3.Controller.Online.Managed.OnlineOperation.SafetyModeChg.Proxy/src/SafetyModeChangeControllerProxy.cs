/*
 * Lets managed code reach a native safety-mode-change service through the
 * ISafetyModeChangeController contract. SetNativeService binds a native pointer to the wrapper,
 * and the emptiness check and the three version properties read straight from that wrapper.
 * Dispose releases the wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;


namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg
{
	#region Proxies
	/// <summary>
	///  This class implements the ISafetyModeChangeController interface.
	/// </summary>
	public partial class SafetyModeChangeControllerProxy : ISafetyModeChangeController, IServiceProxy, IDisposable {
		private readonly NativeSafetyModeChgService m_lpcNative;

		public virtual void SetNativeService(IntPtr impl) {
			m_lpcNative.Assign(impl);
		}

		
		/// <summary>
		/// Marshals the result as a one-byte boolean for native callers.
		/// </summary>
		[ return : MarshalAs(UnmanagedType.U1) ]
		public virtual bool IsEmpty() {
			return m_lpcNative.IsEmpty();
		}

		public virtual Version InstanceVersion {
			get {
				return m_lpcNative.InstanceVersion;
			}
		}
		public virtual Version MinAppVersion {
			get {
				return m_lpcNative.MinAppVersion;
			}
		}
		public virtual Version MaxAppVersion {
			get {
				return m_lpcNative.MaxAppVersion;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// The wrapper is released only on an explicit Dispose; a call with disposing false
			// does nothing.
			if (disposing) {
				try {
				} finally {
					((IDisposable)m_lpcNative).Dispose();
				}
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			// Finalization is skipped because the wrapper has already been released above.
			GC.SuppressFinalize(this);
		}
	}
	#endregion
}
