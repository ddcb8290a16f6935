/*
 * Releases a wrapped native object through the dispose pattern: the public Dispose calls the
 * protected overload with true, which disposes that object, then suppresses finalization for this
 * instance.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Runtime.InteropServices;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed;


namespace Mileria.GXW3.Dialog.Label.Managed
{
    public partial class UnDefineLabelProxy : IUnDefineLabel, IDialogProviderProxy, IDisposable
    {
        private readonly Mileria.GXW3.Standard.ow m_native;

        private void axf()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                m_native.Dispose();
            }
            else
            {
                axg();
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            // Cleanup has already run, so the runtime is told not to finalize this instance
            // afterwards.
            GC.SuppressFinalize(this);
        }
    }
}
