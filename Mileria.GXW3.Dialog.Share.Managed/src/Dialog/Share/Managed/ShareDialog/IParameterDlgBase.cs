using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.PVD;

namespace Mileria.GXW3.Dialog.Share.Managed.ShareDialog
{
    /// <summary>
    /// A parameter dialog the parameter view opens for a cell (PVDDialogController): it takes the
    /// cell's values and the bridge that reads other parameter values, runs modal or modeless, and
    /// hands back the values edited. Implemented by the parameter dialogs (electric gear, net
    /// address, slave object, target reference, ...).
    /// </summary>
    public interface IParameterDlgBase : IDisposable
    {
        bool SetDialogInfo(int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo, ulong ulElementId, ref ParameterDialogBridge BridgeClass);

        DialogResult DoModal();

        bool DoModeless(IntPtr Parent);

        bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo);

        bool Close();
    }
}
