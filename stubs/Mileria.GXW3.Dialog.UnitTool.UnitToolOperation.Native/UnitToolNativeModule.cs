// Stand-in for the native unit tool DLL the unit tool common operation controller proxies load:
// LoadModule gives a module handle, Create a native controller object (a small block of native
// memory that names its UnitToolSession), Release frees both.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup
{
    public static unsafe class UnitToolNativeModule
    {
        private static readonly Dictionary<IntPtr, UnitToolSession> Sessions = new Dictionary<IntPtr, UnitToolSession>();
        private static int modules;

        public static IntPtr LoadModule()
        {
            lock (Sessions)
            {
                return new IntPtr(++modules);
            }
        }

        public static T* Create<T>() where T : unmanaged
        {
            IntPtr block = Marshal.AllocHGlobal(Math.Max(sizeof(T), 1));
            lock (Sessions)
            {
                Sessions[block] = new UnitToolSession();
            }
            return (T*)block;
        }

        public static UnitToolSession Session(void* native)
        {
            lock (Sessions)
            {
                UnitToolSession session;
                return Sessions.TryGetValue((IntPtr)native, out session) ? session : null;
            }
        }

        public static void Release(void* native)
        {
            lock (Sessions)
            {
                if (Sessions.Remove((IntPtr)native))
                {
                    Marshal.FreeHGlobal((IntPtr)native);
                }
            }
        }
    }
}

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.UnitToolCommonOperationControllerFXV
{
    /// <summary>The native FXV unit tool controller object (opaque).</summary>
    public struct IUnitToolCommonOperationControllerFXV
    {
        public int Reserved;
    }
}

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup.UnitToolCommonOperationController
{
    /// <summary>The native unit tool controller object (opaque).</summary>
    public struct IUnitToolCommonOperationController
    {
        public int Reserved;
    }
}
