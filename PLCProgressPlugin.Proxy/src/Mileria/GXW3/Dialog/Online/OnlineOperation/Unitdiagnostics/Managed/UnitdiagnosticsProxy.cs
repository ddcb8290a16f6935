/*
 * Wraps a native unit diagnostics dialog manager behind managed dialog interfaces, and releases
 * that native object through the standard Dispose pattern.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsProxy : IUnitdiagnostics, IDialogProviderProxy, IDisposable
    {
        /// <summary>
        /// Native object owned by this proxy and released only through Dispose(true).
        /// </summary>
        private readonly Mileria.GXW3.Standard.UnitDiagnosticsDialogManager m_native;

        private void OnDestroy()
        {
        }

        private void OnFinalize()
        {
        }

        public virtual DialogResult DoModal()
        {
            // A default-constructed DialogResult is DialogResult.None.
            return new DialogResult();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DoModeless(IntPtr Parent)
        {
            return false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A false argument releases nothing, so the native manager is left untouched on that
            // path.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Placing this in finally makes it run even if the try body throws.
                    m_native.Dispose();
                }
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips finalization because the native object has already been released.
            GC.SuppressFinalize(this);
        }
    }
}
