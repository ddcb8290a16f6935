/*
 * Exposes a bookmark action to managed callers as a thin proxy over a NativeBlockBinding.
 * SetNativeService hands a native pointer to the binding, and IsEmpty and the three Version
 * properties read straight from it. Disposal cascades from this proxy to the binding, which then
 * disposes its NativeBlock and frees the native memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Controller.Action.Managed
{
    public partial class BookmarkActionProxy: IBookmarkAction, IServiceProxy, IDisposable
    {
        /// <summary>
        /// This binding holds all of the proxy's state, and every member below forwards to it.
        /// </summary>
        private readonly NativeBlockBinding _native;

        public virtual void SetNativeService(IntPtr impl)
        {
            this._native.Assign(impl);
        }

        /// <summary>
        /// The result is marshalled as a single byte when the call crosses the native boundary.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        public virtual bool IsEmpty()
        {
            return this._native.IsEmpty();
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return this._native.InstanceVersion; }
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return this._native.MinAppVersion; }
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return this._native.MaxAppVersion; }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs( UnmanagedType.U1 )] bool disposing)
        {
            if (disposing)
            {
                // Because the dispose call sits in a finally block, a thread abort cannot cut it
                // short.
                try {} finally {((IDisposable)this._native).Dispose();}
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
