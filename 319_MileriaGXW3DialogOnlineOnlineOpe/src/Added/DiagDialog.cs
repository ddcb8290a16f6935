using System;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public class DiagDialog : Form
    {
        public bool Initialize(UnitdiagnosticsControl control, string szUnitName, int iSlotNo, bool bMonitorStatus) { return true; }
        public void SetInitialDispErrStatus(bool b) { }
        public void Btn_Click(bool b) { }
        public void GetUnitInfo(ref string szUnitName, ref uint uiIONo) { }
    }
}
