/*
 * Wraps a native label dialog manager; explicit Dispose disposes the wrapped object, while the
 * non-disposing path calls FinalizeNative instead.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.Label.Managed
{
    public partial class DeviceBatchAssignmentProxy : IDeviceBatchAssignment, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy, IDisposable
    {
        readonly Mileria.GXW3.Standard.LabelDialogManager m_native;
        void ReleaseManaged() { }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The call sits in a finally block so a thread abort cannot interrupt it halfway.
                try { }
                finally { ((IDisposable)m_native).Dispose(); }
            }
            else
                FinalizeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips finalization, since the native object is already released.
            GC.SuppressFinalize(this);
        }
    }
};
