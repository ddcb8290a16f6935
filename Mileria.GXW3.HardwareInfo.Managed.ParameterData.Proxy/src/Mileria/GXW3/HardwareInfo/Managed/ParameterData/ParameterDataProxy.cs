/*
 * Exposes a native parameter-data service through the managed IParameterData contract.
 * SetNativeService attaches a native pointer to the wrapper held in m_lpcNative; IsEmpty and the
 * three version properties then read from that wrapper. The unit-classification queries answer
 * false without consulting it. Both window-info queries route to one GetWndInfo_NetCComposition
 * overload and differ only in the flag they pass. Disposal releases the wrapper.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Mileria.GXW3.AppEnvironment.Managed;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;

    public partial class ParameterDataProxy : IParameterData, IServiceProxy, IDisposable
    {
        /// <summary>
        /// Readonly, so the wrapper object never changes; only the pointer it holds changes,
        /// through Assign.
        /// </summary>
        private readonly Mileria.GXW3.ServiceBus.Managed.NativeParameterDataService m_lpcNative;

        /// <summary>
        /// Call this before reading the version properties, because they are answered by whatever
        /// native object was assigned.
        /// </summary>
        public virtual void SetNativeService(IntPtr impl)
        {
            this.m_lpcNative.Assign(impl);
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for native callers; the same attribute is used on
        /// each bool-returning query.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return this.m_lpcNative.IsEmpty();
        }

        /// <summary>
        /// InstanceVersion, MinAppVersion and MaxAppVersion are read straight from the wrapper on
        /// each access and are not cached here.
        /// </summary>
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get
            {
                return this.m_lpcNative.InstanceVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get
            {
                return this.m_lpcNative.MinAppVersion;
            }
        }

        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get
            {
                return this.m_lpcNative.MaxAppVersion;
            }
        }

        /// <summary>
        /// The answer is a fixed false whatever CPU type is passed, and this method does not touch
        /// m_lpcNative.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRemotePasswordCoveringFunction(uint wCpuType)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsIOBothUnit(string szUnitName)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsQIOBothUnitByUnitCode(uint uiUnitCode)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsQHighSpeedInputUnitByUnitCode(uint uiUnitCode)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsGenericCPUUnit(uint uiUnitCode)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsGenericIOUnit(uint uiUnitCode)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsGenericIntelliUnit(uint uiUnitCode)
        {
            return false;
        }

        /// <summary>
        /// Passes true to the flag overload; GetWndInfo_StaInherentSetting passes false, so both
        /// fill the same pair of out lists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_NetCComposition(string szUnitKind, string szUnitName, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleList, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemList)
        {
            return this.GetWndInfo_NetCComposition(szUnitKind, szUnitName, true, out stWndInfoTitleList, out stWndInfoItemList);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWndInfo_StaInherentSetting(string szUnitKind, string szUnitName, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM> stWndInfoTitleList, out List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM> stWndInfoItemList)
        {
            return this.GetWndInfo_NetCComposition(szUnitKind, szUnitName, false, out stWndInfoTitleList, out stWndInfoItemList);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The wrapper is disposed only on the explicit path; a call with false releases
            // nothing here.
            if (disposing)
            {
                ((IDisposable)this.m_lpcNative).Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After explicit disposal this object no longer needs finalizing, so the runtime is
            // told to skip it.
            GC.SuppressFinalize(this);
        }
    }
}
