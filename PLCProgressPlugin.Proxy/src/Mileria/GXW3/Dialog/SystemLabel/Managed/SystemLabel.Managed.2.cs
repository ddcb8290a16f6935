using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Mileria.GXW3.Standard;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.SystemLabel.Managed
{
    public
    partial class SystemLabelDialogProxy : ISystemLabelDialog, IDialogProviderProxy
    {
        public virtual DialogResult DoModal() => DialogResult.OK;

        /// <summary>
        /// U1 passes the result as one byte, not a four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DoModeless(IntPtr hParent) => false;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Close() => false;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)m_native).Dispose();
            }
            else
            {
                awl();
            }
        }

        public void Dispose()
        {
            // Disposing first and then suppressing finalization keeps the false branch of
            // Dispose(bool) from running again for an object already released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private readonly bv m_native;
    }
}
