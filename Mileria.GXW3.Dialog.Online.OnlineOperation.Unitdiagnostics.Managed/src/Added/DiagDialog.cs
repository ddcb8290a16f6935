// The unit diagnostics window that UnitdiagnosticsControl opens (DoModeless) and its model hands
// messages to; no part holds it. Written from its callers: it shows the unit's name, start I/O and
// versions, the errors the control reads from the unit (number, time, status, code, overview) with
// the selected error's details, and the monitor state; the monitor button (Btn_Click) starts or stops
// the monitor, and while it runs the error list is read again every second. Clear error, CSV file and
// Close hand on to the control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public class DiagDialog : Form
    {
        private UnitdiagnosticsControl m_control;
        private string m_szUnitName = "";
        private int m_iSlotNo;
        private bool m_bMonitorStatus;
        private bool m_bInitialDispErr;
        private readonly Label m_UnitInfoLabel = new Label();
        private readonly Label m_MonitorStatusLabel = new Label();
        private readonly Button m_MonitorBtn = new Button();
        private readonly ListView m_ErrorList = new ListView();
        private readonly TextBox m_DetailText = new TextBox();
        private readonly Button m_ClearBtn = new Button();
        private readonly Button m_CsvBtn = new Button();
        private readonly Button m_CloseBtn = new Button();
        private readonly Timer m_MonitorTimer = new Timer();
        private List<UnitdiagnosticsModel.stDispError> m_errors = new List<UnitdiagnosticsModel.stDispError>();

        public DiagDialog()
        {
            ClientSize = new Size(640, 420);
            m_UnitInfoLabel.SetBounds(8, 8, 460, 40);
            m_MonitorStatusLabel.SetBounds(476, 8, 156, 20);
            m_MonitorStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_MonitorBtn.SetBounds(476, 30, 156, 24);
            m_ErrorList.SetBounds(8, 60, 624, 200);
            m_ErrorList.View = View.Details;
            m_ErrorList.FullRowSelect = true;
            m_ErrorList.MultiSelect = false;
            m_DetailText.SetBounds(8, 266, 624, 110);
            m_DetailText.Multiline = true;
            m_DetailText.ReadOnly = true;
            m_DetailText.ScrollBars = ScrollBars.Vertical;
            m_ClearBtn.SetBounds(8, 386, 150, 26);
            m_CsvBtn.SetBounds(166, 386, 150, 26);
            m_CloseBtn.SetBounds(532, 386, 100, 26);
            Controls.AddRange(new Control[] { m_UnitInfoLabel, m_MonitorStatusLabel, m_MonitorBtn, m_ErrorList, m_DetailText, m_ClearBtn, m_CsvBtn, m_CloseBtn });
            m_MonitorTimer.Interval = 1000;
            m_MonitorTimer.Tick += (s, e) => MonitorUpdate();
            m_MonitorBtn.Click += (s, e) => Btn_Click(m_bMonitorStatus);
            m_ErrorList.SelectedIndexChanged += (s, e) => ShowDetail();
            m_ClearBtn.Click += (s, e) => { if (m_control.DeleteCurrentError()) { RefreshErrors(); } };
            m_CsvBtn.Click += (s, e) => SaveCsv();
            m_CloseBtn.Click += (s, e) => Close();
            FormClosed += (s, e) => { m_MonitorTimer.Stop(); m_control?.Terminate(); };
        }

        private string S(GXW3StringID id) => m_control.GetString(id);

        /// <summary>Takes the control, shows the unit and its errors and the monitor state; true when shown.</summary>
        public bool Initialize(UnitdiagnosticsControl control, string szUnitName, int iSlotNo, bool bMonitorStatus)
        {
            m_control = control;
            m_szUnitName = szUnitName ?? "";
            m_iSlotNo = iSlotNo;
            Text = S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_DEFAULTTITLE);
            foreach (GXW3StringID id in new[] { StringID.IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_NO, StringID.IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OCCUR,
                StringID.IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_STATUS, StringID.IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_ERRORCODE, StringID.IDS_ONLINE_UNITDIAGNOSTICS_TABLE_TITLE_OUTPUT })
            {
                m_ErrorList.Columns.Add(S(id), 120);
            }
            m_ClearBtn.Text = S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_ERROR_RESET);
            m_CsvBtn.Text = S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_CSVBTN);
            m_CloseBtn.Text = S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_CLOSEBTN);
            ShowUnitInfo();
            ShowMonitorStatus(bMonitorStatus);
            RefreshErrors();
            m_control.SetFont(this);
            return true;
        }

        private void ShowUnitInfo()
        {
            string name = "", makeNum = "", fw = "", hw = "";
            uint io = 0;
            m_control.GetUnitName(ref name);
            m_control.GetMakeNum(ref makeNum);
            m_control.GetFWVersion(ref fw);
            m_control.GetHWVersion(ref hw);
            m_control.GetIO(ref io);
            m_UnitInfoLabel.Text = string.Format("{0}: {1}  I/O {2:X4}\n{3}: {4}  FW {5}  HW {6}",
                S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_MAIN_UNITNAME), string.IsNullOrEmpty(name) ? m_szUnitName : name, io,
                S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_MAIN_MAKENO), makeNum, fw, hw);
        }

        private void ShowMonitorStatus(bool bMonitorStatus)
        {
            m_bMonitorStatus = bMonitorStatus;
            m_MonitorStatusLabel.Text = S(bMonitorStatus ? StringID.IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITOR : StringID.IDS_ONLINE_UNITDIAGNOSTICS_MONITORSTATUS_MONITORSTOP);
            m_MonitorStatusLabel.BackColor = bMonitorStatus ? Color.LawnGreen : SystemColors.Control;
            m_MonitorBtn.Text = S(bMonitorStatus ? StringID.IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_STOP : StringID.IDS_ONLINE_UNITDIAGNOSTICS_MONITOR_START);
            if (bMonitorStatus) { m_MonitorTimer.Start(); } else { m_MonitorTimer.Stop(); }
        }

        /// <summary>
        /// The monitor button as the control presses it: true only stops a running monitor, false
        /// toggles it (stops a running one, starts a stopped one).
        /// </summary>
        public void Btn_Click(bool bStopOnly)
        {
            if (m_bMonitorStatus)
            {
                m_control.SetMonitorStatus(false);
                ShowMonitorStatus(false);
            }
            else if (!bStopOnly)
            {
                m_control.SetMonitorStatus(true);
                m_control.ResetMMErrorFilter();
                ShowMonitorStatus(true);
                MonitorUpdate();
            }
        }

        /// <summary>One monitor read of the unit's errors; a failed read stops the monitor.</summary>
        private void MonitorUpdate()
        {
            if (m_bInitialDispErr)
            {
                return;
            }
            bool bOldCheck = false, bUpdateCpuFlag = false;
            if (!m_control.MonitorStart(ref bOldCheck, ref bUpdateCpuFlag))
            {
                m_control.SetMonitorStatus(false);
                ShowMonitorStatus(false);
                return;
            }
            RefreshErrors();
        }

        /// <summary>While true, the initial message is up and the monitor does not refresh the list.</summary>
        public void SetInitialDispErrStatus(bool bStatus)
        {
            m_bInitialDispErr = bStatus;
        }

        public void GetUnitInfo(ref string szUnitName, ref uint uiIONo)
        {
            szUnitName = m_szUnitName;
            m_control.GetIO(ref uiIONo);
        }

        private void RefreshErrors()
        {
            if (m_bInitialDispErr)
            {
                return;
            }
            List<UnitdiagnosticsModel.stDispError> errors = new List<UnitdiagnosticsModel.stDispError>();
            if (!m_control.GetDispErrorInfo(ref errors) || errors == null)
            {
                errors = new List<UnitdiagnosticsModel.stDispError>();
            }
            m_errors = errors;
            m_ErrorList.BeginUpdate();
            m_ErrorList.Items.Clear();
            foreach (UnitdiagnosticsModel.stDispError err in m_errors)
            {
                m_ErrorList.Items.Add(new ListViewItem(new[] { err.iNumber.ToString(), err.szTime ?? "", err.szStatus ?? "", err.iErrorCode.ToString("X4"), err.szOutline ?? "" }));
            }
            m_ErrorList.EndUpdate();
            if (m_errors.Count == 0)
            {
                m_DetailText.Text = S(StringID.IDS_ONLINE_UNITDIAGNOSTICS_MAIN_NOERROR);
            }
        }

        private void ShowDetail()
        {
            if (m_ErrorList.SelectedIndices.Count == 0)
            {
                return;
            }
            UnitdiagnosticsModel.stDispError err = m_errors[m_ErrorList.SelectedIndices[0]];
            List<string> lines = new List<string> { err.szOutline ?? "", err.szToolTip ?? "" };
            for (int i = 0; err.szDetailStringList != null && i < err.szDetailStringList.Count; i++)
            {
                string title = (err.szDetailTitleList != null && i < err.szDetailTitleList.Count) ? err.szDetailTitleList[i] : "";
                lines.Add(title + ": " + err.szDetailStringList[i]);
            }
            m_DetailText.Text = string.Join(Environment.NewLine, lines);
        }

        private void SaveCsv()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV (*.csv)|*.csv";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_control.CreateCSVFile(dlg.FileName);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_MonitorTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
