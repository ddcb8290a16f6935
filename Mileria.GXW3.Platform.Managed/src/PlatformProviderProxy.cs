/*
 * Each Get method builds a managed proxy for a native service. It loads a proxy assembly from
 * beside the executing assembly, looks up a fixed type name by reflection, creates an instance and
 * passes it a native pointer from NativeMethods. A lookup that finds no type yields null instead
 * of a proxy. The two ES methods also check the created object's interface and return null when
 * the proxy's setter reports false. GC.KeepAlive(this) follows the pointer handoff on every exit
 * after it, and Dispose uses the standard two-step pattern, with both paths calling bop.
 */
using System;
using System.Reflection;

using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.Platform.Managed
{
    public partial class PlatformProviderProxy : System.IDisposable
    {
        void boo()
        {
            bop();
        }
		unsafe public ICommunicationServiceProxy GetCommunicationService()
		{
			ICommunicationServiceProxy commService;
			Type pType;
			Assembly my_collectionsAssem = null;

			String currentPath = Assembly.GetExecutingAssembly().Location;
			// The leading backslash is trimmed before Path.Combine, because a second argument that
			// starts with a separator would make Combine drop the folder.
			String libName = "\\CommunicationServiceProxy.dll";

			// The library is looked for in this assembly's folder, so
			// "C:\Tool\Bridge.dll" gives "C:\Tool\CommunicationServiceProxy.dll".
			my_collectionsAssem = Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), libName.TrimStart('\\')));
			if (my_collectionsAssem == null) {
				return null;
			}

			pType = my_collectionsAssem.GetType("Mileria.GXW3.Platform.Managed.CommunicationServiceProxy");
			if (pType == null) {
				return null;
			}

			commService = Activator.CreateInstance(pType) as ICommunicationServiceProxy;

			// The native call's pointer goes through void* to IntPtr, the type the proxy's setter
			// takes.
			IntPtr ptr = (IntPtr)((void*)(NativeMethods.GetCommunicationService()));
			commService.SetCommunicationService(ptr);

			GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)

			return commService;
		}
		unsafe public IESSubFunctionProxy GetCurrentESSubFunction()
		{
			// The setter's bool result is compared with this true value, and any false result
			// makes the method return null.
			bool IS_SUCCESS = true;
			IESSubFunctionProxy esSubFunction;
			Object obj;
			Type pType;
			Assembly my_collectionsAssem = null;

			String currentPath = Assembly.GetExecutingAssembly().Location;
			String libName = "\\CodeGeneratorServiceProxy.dll";

			my_collectionsAssem = Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), libName.TrimStart('\\')));
			if (my_collectionsAssem == null) {
				return null;
			}

			// This loads the same assembly as GetCurrentESProgramCode; only the type name and the
			// native getter differ.
			pType = my_collectionsAssem.GetType("Mileria.GXW3.Platform.Managed.ESSubFunctionProxy");
			if (pType == null) {
				return null;
			}

			obj = Activator.CreateInstance(pType);
			if (obj == null) {
				return null;
			}

			esSubFunction = obj as IESSubFunctionProxy;
			if (esSubFunction == null) {
				return null;
			}

			IntPtr ptr = (IntPtr)((void*)(NativeMethods.GetCurrentESSubFunction()));
			// KeepAlive runs on both the success and the failure exit, so the instance stays
			// reachable until after the setter call either way.
			if (esSubFunction.SetCurrentESSubFunction(ptr) == IS_SUCCESS) {
				GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)
				return esSubFunction;
			}

			GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)

			return null;
		}
		unsafe public IESProgramCodeProxy GetCurrentESProgramCode()
		{
			bool IS_SUCCESS = true;
			IESProgramCodeProxy esProgramCode;
			Object obj;
			Type pType;
			Assembly my_collectionsAssem = null;

			String currentPath = Assembly.GetExecutingAssembly().Location;
			String libName = "\\CodeGeneratorServiceProxy.dll";

			my_collectionsAssem = Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), libName.TrimStart('\\')));
			if (my_collectionsAssem == null) {
				return null;
			}

			pType = my_collectionsAssem.GetType("Mileria.GXW3.Platform.Managed.ESProgramCodeProxy");
			if (pType == null) {
				return null;
			}

			obj = Activator.CreateInstance(pType);
			if (obj == null) {
				return null;
			}

			esProgramCode = obj as IESProgramCodeProxy;
			if (esProgramCode == null) {
				return null;
			}

			IntPtr ptr = (IntPtr)((void*)(NativeMethods.GetCurrentESProgramCode()));
			if (esProgramCode.SetCurrentESProgramCode(ptr) == IS_SUCCESS) {
				GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)
				return esProgramCode;
			}

			GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)

			return null;
		}
		unsafe public IMsfServiceProxy GetMsfService()
		{
			IMsfServiceProxy msfService;
			Type pType;
			Assembly my_collectionsAssem = null;

			String currentPath = Assembly.GetExecutingAssembly().Location;
			String libName = "\\MsfServiceProxy.dll";

			my_collectionsAssem = Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), libName.TrimStart('\\')));
			if (my_collectionsAssem == null) {
				return null;
			}

			pType = my_collectionsAssem.GetType("Mileria.GXW3.Platform.Managed.MsfServiceProxy");
			if (pType == null) {
				return null;
			}

			msfService = Activator.CreateInstance(pType) as IMsfServiceProxy;

			IntPtr ptr = (IntPtr)((void*)(NativeMethods.GetMsfService()));
			msfService.SetMsfService(ptr);

			GC.KeepAlive(this);	// nativeポインタの参照終わりを明示(Debug以外はGCが削除を始めるので)

			return msfService;
		}
		/// <summary>
		/// The attribute lets catch blocks in this method receive corrupted-state exceptions such
		/// as access violations.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// disposing is true when reached from Dispose(); both branches make the same call.
			if (disposing)
			{
				bop();
			}
			else
			{
				bop();
			}
		}
		/// <summary>
		/// This is an unmanaged pointer field, usable only in unsafe code and not traced by the
		/// garbage collector.
		/// </summary>
		unsafe Mileria.GXW3.Platform.Native.PlatformProvider* m_lpcNativePlatformProvider;
		public void Dispose()
		{
			this.Dispose(true);
			// After explicit disposal, the runtime is told not to finalize this object.
			GC.SuppressFinalize(this);
		}
	}

}
