/*
 * Holds a native buffer handle together with three version values exposed as read-only properties,
 * and releases the buffer when disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Standard;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.ServiceBus.Managed
{
	internal partial class NativeServiceHandle : IDisposable
	{
		private readonly NativeBufferHandle    m_native;
		private Version         _instVersion;
		private Version         _minAppVersion;
		private Version         _maxAppVersion;
		public Version          InstanceVersion { get { return _instVersion; } }
		public Version          MinAppVersion   { get { return _minAppVersion; } }   public Version MaxAppVersion { get { return _maxAppVersion; } }
		public void ResetState() { }

		/// <summary>
		/// The buffer is released only when disposing is true; Dispose passes true and then
		/// suppresses finalization so the object is not queued for a finalizer afterwards.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_native.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
