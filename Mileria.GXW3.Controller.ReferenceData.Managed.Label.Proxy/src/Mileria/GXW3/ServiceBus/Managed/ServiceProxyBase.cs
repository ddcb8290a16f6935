/*
 * Holds a native handle together with the instance, minimum and maximum application versions that
 * the label controller proxy reports. The three properties return the stored fields as they stand,
 * and Reset has an empty body. Disposing releases the native handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.ServiceBus.Managed;

internal partial class ServiceProxyBase : IDisposable
{
	private readonly NativeHandle m_native;

	private global::Mileria.GXW3.AppEnvironment.Managed.Version _instVersion;

	private global::Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion;

	private global::Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion;

	public global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion => _instVersion;

	public global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion => _minAppVersion;

	public global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion => _maxAppVersion;

	public void Reset()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The handle is released only when disposing is true.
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
