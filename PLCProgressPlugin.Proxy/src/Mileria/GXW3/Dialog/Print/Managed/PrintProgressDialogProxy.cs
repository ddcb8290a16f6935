/*
 * Proxies a print progress dialog: DoModal returns DialogResult.None without showing anything, and
 * the Cancel event keeps its subscribers in m_cancelHandler. Cancellation reaches raise_Cancel
 * through OnCancelImpl or through the static OnCancelIF, which turns a raw pointer back into a
 * GCHandle to find the proxy. Explicit disposal runs OnDestroy, then releases m_native.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Print.Managed
{
    public partial class PrintProgressDialogProxy : Mileria.GXW3.ServiceBus.Managed.Dialog.IPrintProgressDialog, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy
    {
        public virtual DialogResult DoModal() { return DialogResult.None; }
        public virtual event CancelEventHandler Cancel
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot lose a
            // combined handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_cancelHandler = (CancelEventHandler)Delegate.Combine(m_cancelHandler, value); }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_cancelHandler = (CancelEventHandler)Delegate.Remove(m_cancelHandler, value); }
        }
        [SpecialName]
        protected virtual void raise_Cancel()
        {
            // The local copy stops a concurrent remove from nulling the delegate between the check
            // and the call.
            CancelEventHandler h = m_cancelHandler;
            if (h != null) h();
        }

        private unsafe delegate void OnCancelDelegate(void* vp);
        protected void OnCancelImpl() { raise_Cancel(); }
        /// <summary>
        /// vp must be the IntPtr form of a GCHandle whose target is a PrintProgressDialogProxy, or
        /// the cast fails.
        /// </summary>
        private static unsafe void OnCancelIF(void* vp)
        { IntPtr h = new IntPtr(vp); GCHandle @this = GCHandle.FromIntPtr(h); ((PrintProgressDialogProxy)@this.Target).raise_Cancel(); }

        #region IDisposable contract
        /// <summary>
        /// The finally releases m_native even when OnDestroy throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                try { OnDestroy(); }
                finally { m_native.Dispose(); }
            else
                OnFinalize();
        }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        #endregion IDisposable contract
        #region instance fields
        private readonly bs m_native;
        private ValueType m_gcHandleNormalThis;
        private PrintProgressDialogProxy.OnCancelDelegate m_delegateOnCancel;
        private CancelEventHandler m_cancelHandler;
        #endregion instance fields
    }
}
