// The dialog's switch to offline (its callers stop the timers first, after a failed read or when a
// trace file is opened), which no file of the first commit holds: it ends the monitoring as the
// monitor menu's stop branch does and marks the dialog offline, so the error and alarm codes show none.
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    public partial class TempTurningDlg
    {
        /// <summary>
        /// オフライン状態にする
        /// </summary>
        private void SetOfflineStatus()
        {
            m_bMonitorOffLineFg = true;
            if (m_handller != null)
            {
                m_handller.StopMonitor();
                m_handller.SetMonitorStatus(false);
            }
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_TITLE_TempTurning);
            MenuItem_Sensor.Enabled = false;
            m_button_ErrorClear.Enabled = false;
            m_button_ErrDetailDisp.Enabled = false;
        }
    }
}
