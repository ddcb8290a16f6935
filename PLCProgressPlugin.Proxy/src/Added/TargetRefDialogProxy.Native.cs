// What the native part of TargetRefDialogProxy did: create the target reference dialog (part 197)
// in its native manager and pass the dialog calls on to it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.PVD;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    public partial class TargetRefDialogProxy
    {
        /// <summary>
        /// The constructor wraps a new TargetRefDialog in Standard.TargetRefDialog and keeps the
        /// wrapper in m_native; every dialog call below goes through that wrapper.
        /// </summary>
        public TargetRefDialogProxy()
        {
            m_native = new Standard.TargetRefDialog(new TargetRefDialog());
        }

        /// <summary>
        /// The cast runs on each access, so a wrapped dialog that does not implement
        /// ITargetRefDialog throws InvalidCastException at its first call, not at construction.
        /// </summary>
        private ITargetRefDialog Dialog => (ITargetRefDialog)m_native.Dialog;

        /// <summary>
        /// Nothing is released here, and m_native is left as it is.
        /// </summary>
        private void DisposeUnmanagedResources()
        {
        }

        public bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref ParameterDialogBridge BridgeClass)
        {
            // BridgeClass is passed by reference, so whatever the dialog assigns to it reaches the
            // caller.
            return Dialog.SetDialogInfo(iRowNo, iColNo, mapDlgInfo, ulElementId, ref BridgeClass);
        }

        public void SetChannelInfo(uint uiIpAddress, uint uiMultiDropNo, uint uiAxisType)
        {
            Dialog.SetChannelInfo(uiIpAddress, uiMultiDropNo, uiAxisType);
        }

        public DialogResult DoModal()
        {
            return Dialog.DoModal();
        }

        public bool DoModeless(IntPtr Parent)
        {
            return Dialog.DoModeless(Parent);
        }

        public bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            // The map is passed by reference, so the dialog may fill the caller's dictionary or
            // replace it.
            return Dialog.GetDialogInfo(ref mapDlgInfo);
        }

        public bool Close()
        {
            return Dialog.Close();
        }
    }
}
