/*
 * Disposes a proxy around a native parameter dialog manager. The public Dispose runs the disposing
 * path and then suppresses finalization, while the protected overload releases managed resources
 * before disposing the wrapped manager.
 */
namespace Mileria.GXW3.Dialog.Project.Managed.SelectCANObjectDialog
{
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using System;

    public partial class SelectCANObjectDialogProxy : ISelectCANObjectDialog, IDialogProviderProxy
    {
        private readonly Mileria.GXW3.Standard.ParameterDialogManager m_native;

        private void ReleaseManagedResources()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // True only on the path from the public Dispose; any false call runs bop instead.
            if (A_0)
            {
                // The finally disposes the wrapped manager even if releasing managed resources
                // throws.
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    ((IDisposable) this.m_native).Dispose();
                }
            }
            else
            {
                this.bop();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // This runs after cleanup, so the runtime will not queue this object for finalization.
            GC.SuppressFinalize(this);
        }
    }
}
