/*
 * Proxies a custom print dialog: DoModeless and Close only report false, and disposal releases the
 * wrapped m_native when called explicitly or calls OnFinalize on the other path.
 */
using System;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Print.Managed
{
    public partial class PrintCustomDialogProxy : Mileria.GXW3.ServiceBus.Managed.Dialog.IPrintCustomDialog, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy
    {
        public virtual bool DoModeless(IntPtr Parent) { return false; }
        public virtual bool Close() { return false; }

        #region IDisposable contract
        /// <summary>
        /// With disposing false, m_native is left alone and only OnFinalize runs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                m_native.Dispose();
            else
                OnFinalize();
        }

        /// <summary>
        /// SuppressFinalize stops the runtime from finalizing the object after this cleanup.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        #endregion IDisposable contract
        #region instance fields
        private readonly bs m_native;
        #endregion instance fields
        #region implementation
        private void OnDestroy() { }
        #endregion implementation
    }
}
