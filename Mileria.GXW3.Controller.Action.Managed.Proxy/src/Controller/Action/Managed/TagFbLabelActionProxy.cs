/*
 * Implements the managed side of ITagFbLabelAction by delegating IServiceProxy members to a
 * TagFbLabelServiceHandle stored in _native. SetNativeService gives that handle the native
 * pointer. IsEmpty and the three version properties read back from the same handle. Dispose(true)
 * releases the handle in a finally block and then suppresses finalization.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.Action.Managed
{
    public partial class TagFbLabelActionProxy : ITagFbLabelAction, IServiceProxy, IDisposable
    {
        private void ReleaseHook()
        {
        }

        #region IServiceProxy Members

        public virtual void SetNativeService(System.IntPtr impl)
        {
        	// The handle keeps the pointer, so IsEmpty and the version properties report on
        	// whatever was assigned most recently.
        	_native.Assign(impl);
        }

        /// <summary>
        /// The result is marshalled as a one-byte boolean, with its value supplied entirely by the
        /// handle.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
        	return _native.IsEmpty();
        }

        /// <summary>
        /// Passes the handle's value through unchanged; MinAppVersion and MaxAppVersion follow the
        /// same pattern.
        /// </summary>
        public virtual Version InstanceVersion
        {
            get 
            {
                return _native.InstanceVersion;
            }
        }

        public virtual Version MinAppVersion
        {
            get 
            {
                return _native.MinAppVersion;
            }
        }

        public virtual Version MaxAppVersion
        {
            get 
            {
                return _native.MaxAppVersion;
            }
        }

        #endregion

		/// <summary>
		/// Being readonly, the handle identity never changes after construction; SetNativeService
		/// only updates what the handle wraps.
		/// </summary>
		private readonly TagFbLabelServiceHandle _native;
        
		#region IDisposable Members
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The handle is disposed only when disposing is true. The finally block keeps that
            // release in place even if cleanup in the try throws.
            if (disposing)
            {
                // Cleanup managed objects by calling their
                // Dispose() methods.
                try
                {

                }
                finally
                {
                    _native.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in
            // Dispose(bool disposing) above.

            Dispose(true);

            // Finalization is skipped because the handle was already released by Dispose(true).
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
