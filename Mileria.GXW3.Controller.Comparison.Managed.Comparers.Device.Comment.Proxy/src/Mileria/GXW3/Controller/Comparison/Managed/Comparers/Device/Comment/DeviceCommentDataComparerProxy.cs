/*
 * Exposes a native comparison service through the managed comparer and service-proxy interfaces.
 * SetNativeService hands the native object to a handle wrapper, and IsEmpty and the version
 * properties read through that wrapper. CompareSimple and CompareDetail pass the wrapper's handle
 * and the given ids to native calls and return their results. Dispose(true) releases the wrapper.
 */
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Device.Comment {
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using Mileria.GXW3.ServiceBus.Managed;
	using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

	using Mileria.GXW3.Controller.Comparison.Managed.Comparers;

	/// <summary>
	/// デバイスコメントデータの比較機能を行うクラス
	/// </summary>
	public class DeviceCommentDataComparerProxy : IComparer, IServiceProxy, IDisposable {
		readonly NativeServiceHandle _native = new NativeServiceHandle();
		public virtual void SetNativeService(System.IntPtr impl)
		{
			// Assign releases any native object held before, so a second call replaces the earlier
			// object instead of keeping both.
			_native.Assign(impl);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEmpty()
		{
			// True when no native object is held or its handle is 0.
			return _native.IsEmpty();
		}
		public virtual Version InstanceVersion
		{
			get
			{
				return _native.InstanceVersion;
			}
		}
		public virtual Version MinAppVersion
		{
			get
			{
				return _native.MinAppVersion;
			}
		}
		public virtual Version MaxAppVersion
		{
			get
			{
				return _native.MaxAppVersion;
			}
		}
		public virtual int CompareSimple(ulong lhs, ulong rhs, object info)
		{
			return Mileria.GXW3.Standard.NativeModule.CompareSimple(_native.Handle, lhs, rhs);
		}
		public virtual int CompareDetail(ulong id)
		{
			return Mileria.GXW3.Standard.NativeModule.CompareDetail(_native.Handle, id);
		}
		public virtual void PrepareForCompare(ulong id, object info)
		{
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasChildPage()
		{
			return false;
		}
		public void Reset() {
		}
		// The bulk of the clean-up code is implemented in Dispose(bool)
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Only the explicit path touches _native, because on a finalizer path that managed
			// object may already be finalized.
			if (disposing) {
				_native.Dispose();
			}
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	};
}
