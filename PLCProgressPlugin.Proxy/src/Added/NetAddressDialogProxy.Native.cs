// What the native part of NetAddressDialogProxy did: create the network address dialog (part 195)
// in its native manager and hand the parameter dialog calls to it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Utility.Managed.PVD;

namespace Mileria.GXW3.Dialog.Parameter.Managed.NetAddressDialog
{
    public partial class NetAddressDialogProxy
    {
        public NetAddressDialogProxy()
        {
            // Each proxy owns one NetAddressDialog wrapped in a ParameterDialogManager, and that
            // manager is disposed together with the proxy.
            m_native = new Standard.ParameterDialogManager(new NetAddressDialog());
        }

        /// <summary>
        /// Re-casts the manager's dialog on every access; a dialog without IParameterDlgBase makes
        /// every forwarding call throw InvalidCastException.
        /// </summary>
        private IParameterDlgBase Dialog => (IParameterDlgBase)m_native.Dialog;

        protected virtual void Dispose(bool disposing)
        {
            // Work happens only on the explicit Dispose path, so a call with disposing false
            // releases nothing.
            if (disposing)
            {
                ReleaseManagedResources();
                // Managed resources are released first and the manager last, so the dialog is not
                // touched after its manager is disposed.
                m_native.Dispose();
            }
        }

        public virtual bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref ParameterDialogBridge BridgeClass)
        {
            // Forwards all arguments unchanged; BridgeClass is passed by ref, so the dialog can
            // replace it.
            return Dialog.SetDialogInfo(iRowNo, iColNo, mapDlgInfo, ulElementId, ref BridgeClass);
        }

        public virtual DialogResult DoModal()
        {
            return Dialog.DoModal();
        }

        public virtual bool DoModeless(IntPtr Parent)
        {
            return Dialog.DoModeless(Parent);
        }

        public virtual bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            return Dialog.GetDialogInfo(ref mapDlgInfo);
        }

        public virtual bool Close()
        {
            return Dialog.Close();
        }
    }
}
