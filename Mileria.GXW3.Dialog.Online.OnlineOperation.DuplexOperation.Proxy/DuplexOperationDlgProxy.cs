// The duplex operation dialog as the main window opens it (ChildFrame "DuplexOperation
// IDuplexOperationDlg"): the first commit holds only the remote head's model (034), so the dialog
// shows the remote head's LEDs, read through the redundant controller for the first connection
// (group 0, connection 0); when the service bus has none the dialog closes.
using System;
using Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Proxy
{
    public class DuplexOperationDlgProxy : DuplexOperationDlg, IDialogProviderProxy
    {
        protected override void OnLoad(EventArgs e)
        {
            DuplexOperationControl control = new DuplexOperationControl();
            bool bConnected = control.Initialize(0, 0);
            // The dialog takes its control either way, as closing it terminates the control.
            Initialize(control, new RemoteHeadDuplexOperationModel());
            base.OnLoad(e);
            if (!bConnected)
            {
                BeginInvoke(new Action(Close));
            }
        }
    }
}
