/*
 * Adds five read-write zoom settings to ZoomInfo, each stored on the element under its own
 * property name through GetValue and SetValue, with false or 0 as GetValue's second argument. The
 * bool accessors carry MarshalAs U1, so they cross to unmanaged callers as one byte.
 */
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>The settings of this element, stored on it under their names.</summary>
    internal partial class ZoomInfo
    {
        public virtual bool AllChangeScale
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return GetValue("AllChangeScale", default(bool)); }
            [param: MarshalAs(UnmanagedType.U1)] set { SetValue("AllChangeScale", value); }
        }

        public virtual bool AutoZoom
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return GetValue("AutoZoom", default(bool)); }
            [param: MarshalAs(UnmanagedType.U1)] set { SetValue("AutoZoom", value); }
        }

        public virtual bool AutoZoomEnable
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return GetValue("AutoZoomEnable", default(bool)); }
            [param: MarshalAs(UnmanagedType.U1)] set { SetValue("AutoZoomEnable", value); }
        }

        /// <summary>
        /// DispScale is stored under its own name, apart from "ZoomRate". Setting it therefore
        /// leaves ZoomRate unchanged, and that is the value ZoomIn and ZoomOut start from.
        /// </summary>
        public virtual ushort DispScale
        {
            get { return GetValue("DispScale", default(ushort)); }
            set { SetValue("DispScale", value); }
        }

        public virtual bool ZoomEnable
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return GetValue("ZoomEnable", default(bool)); }
            [param: MarshalAs(UnmanagedType.U1)] set { SetValue("ZoomEnable", value); }
        }
    }
}
