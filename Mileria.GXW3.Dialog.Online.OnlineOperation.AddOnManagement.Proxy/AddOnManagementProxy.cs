// The add-on management dialog as the main window opens it (ChildFrame "AddOnManagement
// IAddOnManagement"): the first commit holds the dialog's entry class (003) but nothing that opens
// it. It opens the unit add-on list (the entry class's default mode) for the first connection's
// CPU, modally; its controller is the unit add-on management controller (151), a service.
using System;
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Proxy
{
    public class AddOnManagementProxy : Mileria.ALSAZO.Dialog.Online.OnlineOperation.AddOnManagement.Managed.AddOnManagement, IDialogProviderProxy, IDialog
    {
        /// <summary>Sets the dialog up; it opens modally (DoModal), so no modeless window is made.</summary>
        public override bool DoModeless(IntPtr Parent)
        {
            m_bReady = SetParameter(0, 0, string.Empty, 0, 0, false, false);
            return false;
        }

        /// <summary>The dialog has no modeless form.</summary>
        public override bool DoModeless()
        {
            return false;
        }

        /// <summary>Shows the dialog when it could be set up (its controller is a service).</summary>
        public override DialogResult DoModal()
        {
            return m_bReady ? base.DoModal() : DialogResult.Abort;
        }

        private bool m_bReady;
    }
}
