/*
 * Wraps the object held in m_native behind a dialog contract, but the modeless-show and close
 * calls always return false without acting, so disposal is the only real work. Dispose(true)
 * disposes m_native; Dispose(false) calls bjm instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;

#pragma warning disable 1591

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationProxy : IPLCDataOperation, IDialogProviderProxy, IDisposable
    {
        /// <summary>
        /// Released only on the disposing path.
        /// </summary>
        private readonly ow m_native;

        private void InitializeProxy()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DoModeless(IntPtr Parent)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Close()
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Being in finally, this still runs if code in the try block throws.
                    m_native.Dispose();
                }
            }
            else
            {
                // This path leaves m_native untouched.
                bjm();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Keeps the runtime from finalizing this object after the explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}
