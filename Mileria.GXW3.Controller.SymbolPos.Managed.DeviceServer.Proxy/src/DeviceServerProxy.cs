/*
 * Exposes a native device server to managed code by forwarding emptiness checks, version
 * properties and disposal to a wrapped native object. SetNativeService hands that object a native
 * pointer, which the other members then query. GetDevice turns a native device record into a
 * managed Device by reading fields at fixed byte offsets.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer
{
	
public partial class DeviceServerProxy : IDeviceServer, IServiceProxy, IDisposable
{
  	
	#region Member
	readonly NativeDeviceServer _native;
	#endregion // Member
	
	#region private function
	
	unsafe Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.Device GetDevice(Entity.Native.Base.ProjectInfo.Symbols.Device* np)
	{
		// When the int at byte offset 17 is zero, the method returns null and reads no other
		// fields.
		if (*(int*)((byte*)np + 17L) == 0)
		{
			GC.KeepAlive(this);
			return null;
		}
		else
		{
			Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.Device device = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.Device();
			// Module1.tu converts the wide-string records at offsets 1 and 25 into Name and
			// Symbol. Number and IEEE are then copied as a long and a double.
			device.Name = global::Module1.tu((std.DeviceRecordWideString*)((byte*)np + 1L));
			device.Symbol = global::Module1.tu((std.DeviceRecordWideString*)((byte*)np + 25L));
			device.Number = *(long*)((byte*)np + 49L);
			device.IEEE = *(double*)((byte*)np + 57L);
			// Keeps the proxy reachable until the reads from native memory are finished.
			GC.KeepAlive(this);
			return device;
		}
	}
	
	#endregion // private function
	
	#region Interface IServiceProxy
	public virtual void SetNativeService(IntPtr impl)
	{
		_native.Assign(impl);
	}
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get {return _native.InstanceVersion;} }
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get {return _native.MinAppVersion;} }
	
	public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get {return _native.MaxAppVersion;} }
	
	#endregion // Interface IServiceProxy
	
	#region Interface IService
 	
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool IsEmpty()
	{
		return this._native.IsEmpty();
	}
	
	#endregion // Interface IService
 	
	#region destructor
	
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
	{
		// When disposing is false, nothing is released.
		if (disposing)
		{
			((IDisposable)_native).Dispose();
		}
	}
	
	public void Dispose()
	{
		Dispose(true);
		// The native object has already been disposed, so finalization is not needed.
		GC.SuppressFinalize(this);
	}
	
	#endregion // destructor
}

}
