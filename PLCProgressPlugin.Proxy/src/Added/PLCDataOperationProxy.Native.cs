// What the native part of PLCDataOperationProxy did: create the PLC data operation dialog's
// control (part 274) in its native manager (m_native), open the dialog on its write tab modally
// (the control's DoModeless opens nothing) and release the control with the proxy.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationProxy : IDialog
    {
        public PLCDataOperationProxy()
        {
            m_native = new ow(new PLCDataOperationCommonCtrl());
            InitializeProxy();
        }

        /// <summary>The write tab; Cancel without a dialog when the file tree's read forbids opening it.</summary>
        public virtual DialogResult DoModal()
        {
            PLCDataOperationCommonCtrl control = (PLCDataOperationCommonCtrl)m_native.Dialog;
            return control.SetParameter(0) ? control.DoModal() : DialogResult.Cancel;
        }

        /// <summary>The finalizer's release of the native manager: the managed control goes with the proxy.</summary>
        private void bjm()
        {
        }
    }
}
