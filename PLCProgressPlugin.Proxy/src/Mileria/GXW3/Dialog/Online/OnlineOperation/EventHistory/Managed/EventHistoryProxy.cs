/*
 * Exposes an event-history dialog as a disposable proxy that wraps a native online-operation
 * control manager; the modal and modeless entry points shown return DialogResult.None and false,
 * and disposal releases the wrapped manager.
 */
#define DBC_ENABLE_PRECONDITION
#define DBC_ENABLE_POSTCONDITION
#define DBC_ENABLE_ASSERTION
#define DBC_ENABLE_SUBSCRIPTION

using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EventHistory;
using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    public partial class EventHistoryProxy : IEventHistory, IDialogProviderProxy, IDisposable
    {
        private readonly OnlineOperationControlManager m_native;
        private void ReleaseNative() { }
        private void RunModal() { }
        public virtual DialogResult DoModal()
        {
            return DialogResult.None;
        }
        public virtual bool DoModeless(IntPtr Parent)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path, where disposing is true, releases m_native.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Placed in finally so the manager is disposed even if the try body throws.
                    m_native.Dispose();
                }
            }
        }

        #region IDisposable ƒƒo[

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
