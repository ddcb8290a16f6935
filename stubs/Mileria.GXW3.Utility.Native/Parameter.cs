// Stand-in for the native parameter engine's intermediate parameters and records
// (Mileria.GXW3.Utility.Native.Parameter): a native intermediate parameter keeps its kind and its
// data object in process memory.
using System;
using System.Runtime.InteropServices;
using CppRuntime;

namespace Mileria.GXW3.Utility.Native.Parameter
{
    /// <summary>A native intermediate parameter: its kind and a handle to the data it holds.</summary>
    public struct IGCParam_IntermediateParam
    {
        public uint dwIntermediateType;
        public IntPtr hData;
    }

    public static unsafe class IntermediateParamNative
    {
        /// <summary>Creates a native intermediate parameter of a kind holding the given data.</summary>
        public static IGCParam_IntermediateParam* Create(uint intermediateType, object data)
        {
            var param = (IGCParam_IntermediateParam*)CppHeap.New((uint)sizeof(IGCParam_IntermediateParam));
            param->dwIntermediateType = intermediateType;
            param->hData = GCHandle.ToIntPtr(GCHandle.Alloc(data));
            return param;
        }

        /// <summary>The data object the native parameter holds.</summary>
        public static object GetData(IGCParam_IntermediateParam* param)
        {
            return param->hData == IntPtr.Zero ? null : GCHandle.FromIntPtr(param->hData).Target;
        }

        /// <summary>Replaces the data object the native parameter holds.</summary>
        public static void SetData(IGCParam_IntermediateParam* param, object data)
        {
            if (param->hData != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(param->hData).Free();
            }
            param->hData = GCHandle.ToIntPtr(GCHandle.Alloc(data));
        }

        /// <summary>Frees the native parameter and its handle.</summary>
        public static void Destroy(IGCParam_IntermediateParam* param)
        {
            if (param == null)
            {
                return;
            }
            if (param->hData != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(param->hData).Free();
            }
            CppHeap.Free(param);
        }
    }

    /// <summary>Extension unit of a slice I/O composition (native layout).</summary>
    public struct ST_PARAM_NETCCOMPOSITION_SLICEIO_EXUNIT
    {
        public int wBaseUnitStNo;
        public int wExUnitMountNo;
        public int dwUnitCode;
    }

    /// <summary>Device of a parameter record (native layout).</summary>
    public struct ST_PARAM_EDEVICE
    {
        public byte ucDevCode;
        public byte ucExtCode;
        public int dwDevNo;
        public int dwExtNo;
    }

    /// <summary>Device data of an auto refresh setting (native layout).</summary>
    public struct ST_PARAM_AUTOREFRESH_SETTING_DEVDATA
    {
        public ushort wAccessPoints;
        public ST_PARAM_EDEVICE stDeviceData;
        public int dwConnectionNo;
    }
}
