/*
 * Wraps a native service handle and forwards each member to it: SetNativeService passes a native
 * pointer to the handle, IsEmpty and the three version properties read from it, and disposal
 * releases it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
	public partial class SecurityControllerProxy : ISecurityController, IServiceProxy, IDisposable
	{
		private readonly NativeServiceHandle _nativeDataOperationController;
		public virtual void SetNativeService(System.IntPtr impl) { _nativeDataOperationController.Assign(impl); }
		public virtual bool IsEmpty() { return _nativeDataOperationController.IsEmpty(); }
		public virtual Version InstanceVersion { get { return _nativeDataOperationController.InstanceVersion; } }
		public virtual Version MinAppVersion { get { return _nativeDataOperationController.MinAppVersion; } }
		public virtual Version MaxAppVersion { get { return _nativeDataOperationController.MaxAppVersion; } }

		/// <summary>
		/// Only a call with disposing true releases the handle; with disposing false nothing is
		/// done, and the public Dispose always passes true before suppressing finalization.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				_nativeDataOperationController.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
