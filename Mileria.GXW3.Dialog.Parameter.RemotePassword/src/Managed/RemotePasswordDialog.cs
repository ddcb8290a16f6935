/*
 * Wraps a password form behind IRemotePasswordDialog. The constructor creates the form, Initialize
 * passes an element ID to it, and DoModal shows it centred on its parent and returns its result.
 * Dispose releases the form once.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Security;
using System.Runtime.Remoting;
using Mileria.GXW3.Entity.Managed.Framework;


namespace Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed
{
    public class RemotePasswordDialog : IRemotePasswordDialog
    {
        private RemotePasswordForm m_dialog = null;
        private UInt64 m_dataElementID = 0;


        #region Interface Implementation

        public void Initialize(UInt64 elementID)
        {
            this.m_dataElementID = elementID;
            // Needs the form made by the constructor; after Dispose the field is null, so this
            // call or DoModal would throw NullReferenceException.
            this.m_dialog.Initialize(elementID);
        }

        #endregion

        public RemotePasswordDialog()
        {
            this.m_dialog = new RemotePasswordForm();
        }

        public virtual DialogResult DoModal()
        {
            this.m_dialog.StartPosition = FormStartPosition.CenterParent;
            return this.m_dialog.ShowDialog();
        }

        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        public virtual bool Close()
        {
            return true;
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        protected bool _disposed = false;

        protected virtual void Dispose(bool disposing)
        {

            // The flag makes repeated Dispose calls do nothing, so the form is disposed at most
            // once.
            if (!this._disposed)
            {
                if (this.m_dialog != null)
                {
                    this.m_dialog.Dispose();
                    this.m_dialog = null;
                }
            }
            this._disposed = true;
        }

        ~RemotePasswordDialog()
        {
            Dispose(false);
        }
        #endregion
    }
}
