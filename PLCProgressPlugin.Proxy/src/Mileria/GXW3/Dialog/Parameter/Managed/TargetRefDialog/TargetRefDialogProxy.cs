/*
 * Wraps the Mileria.GXW3.Standard.TargetRefDialog held in m_native and frees it through the
 * dispose pattern. Public Dispose takes the managed path, which disposes m_native, and then
 * suppresses finalization. The false path calls only DisposeUnmanagedResources.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog;
using System.Runtime.ExceptionServices;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    public partial class TargetRefDialogProxy : ITargetRefDialog, IDialogProviderProxy
    {
        readonly Mileria.GXW3.Standard.TargetRefDialog m_native;

        private void DisposeManagedResources()
		{
		}

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block still disposes m_native when DisposeManagedResources throws.
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
