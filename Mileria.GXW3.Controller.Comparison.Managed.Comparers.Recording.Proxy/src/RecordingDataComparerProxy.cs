/*
 * Wraps a native comparer service behind managed comparer and service-proxy interfaces, forwarding
 * emptiness checks, version properties and comparisons to one owned NativeComparerService field.
 * SetNativeService binds the native pointer that later calls forward to, and Dispose releases the
 * wrapped service.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.Recording
{
	public class RecordingDataComparerProxy : IComparer, IServiceProxy, System.IDisposable
	{
		/// <summary>
		/// Created with the proxy and owned by it; Dispose(bool) releases it.
		/// </summary>
		private readonly NativeComparerService _native = new NativeComparerService();
		#region Method SetNativeService
	
	public virtual void SetNativeService( System.IntPtr impl )
	{
		_native.Assign(impl);
	}
	#endregion
	#region Method IsEmpty
	
	/// <summary>
	/// The bool result is marshalled as a one-byte value.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public virtual bool IsEmpty( )
	{
		return _native.IsEmpty(  );
	}
	#endregion
	#region Property InstanceVersion
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
	{
		get
		{
		return _native.InstanceVersion;
		}
	}
	#endregion // InstanceVersion
	#region Property MinAppVersion
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
	{
		get
		{
		return _native.MinAppVersion;
		}
	}
	#endregion // MinAppVersion
	#region Property MaxAppVersion
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
	{
		get
		{
		return _native.MaxAppVersion;
		}
	}
	#endregion // MaxAppVersion
	#region Method PrepareForCompare
	
	public virtual void PrepareForCompare( ulong id, object info )
	{
		
	}
	#endregion
	/// <summary>
	/// The info argument is not passed on; only the two ids reach the native comparison.
	/// </summary>
	public virtual int CompareSimple( ulong lhs, ulong rhs, object info )
	{
		return _native.CompareSimple(lhs, rhs);
	}
	public virtual int CompareDetail( ulong id )
	{
		return _native.CompareDetail(id);
	}
	/// <summary>
	/// Reports no child page whatever the native service holds.
	/// </summary>
	public virtual bool HasChildPage( )
	{
		return false;
	}
	public void wt( ) { }
	#region Dispose(bool)
 
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool A_0)
	{
		// Only the disposing path releases the native service; with false nothing happens.
		if (A_0)
		{
			try {
			
			} finally {
				((System.IDisposable)_native).Dispose();
				}
		
		}
		return;
	}
	#endregion // Dispose(bool)
	#region Dispose
	
	public void Dispose( )
	{
		Dispose(true);
		// The service was released above, so finalization of this object is skipped.
		System.GC.SuppressFinalize(this);
		
		return;
	}
	#endregion // Dispose
	}
}
