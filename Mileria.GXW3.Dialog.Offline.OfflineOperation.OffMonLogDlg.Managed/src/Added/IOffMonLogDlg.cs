using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed
{
    /// <summary>
    /// The offline monitor log dialog as the DialogProvider hands it out: shown by DoModal, after
    /// which GetSeletctGLVWndID gives the drawing window the user chose (0 unless closed by OK).
    /// </summary>
    public interface IOffMonLogDlg : IDialog, IDisposable
    {
        uint GetSeletctGLVWndID();
    }
}
