// The system monitor dialog's members its own files and SystemMonitorControl call and no file holds
// (written from those callers): its set-up and showing, the life-cycle and button handlers its
// designer wires, the unit-column helpers (slot span by unit name, first column of a merged unit,
// error text of a unit), the search-result selection and the duplex connection backup/restore.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Windows.Forms.Grid;
using ProfileAnalysis = Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed.UnitdiagnosticsProfileDataAnalysis;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public partial class SystemMonitorDlg : BaseDlg
    {
        /// <summary>The connection and data saved by SaveBackupDuplexCnctData.</summary>
        private ConnectSystem m_backupDuplexConnectSystem;
        private STSYSMONITORDATA m_backupDuplexMonitorData;
        private BaseDispState[] m_backupDuplexBaseDispState;

        #region set-up and showing

        /// <summary>Takes the control the dialog works for and builds the picture lists; false when there is none.</summary>
        public bool InitializeSetting(SystemMonitorControl systemMonitorCtl)
        {
            if (null == systemMonitorCtl)
            {
                return false;
            }
            m_SystemMonitorCtl = systemMonitorCtl;
            m_profileImageList = new ProfileImageList(ref m_ProfileUnitInfoArray, m_SystemMonitorCtl.GetInstallPath() + m_imagePathBase);
            InitializeDuplexExtensionInfo();
            return true;
        }

        /// <summary>Shows the dialog modeless over its owner.</summary>
        public void ShowSystemMonitorDialog(IWin32Window owner)
        {
            Show(owner);
        }

        /// <summary>Shows the dialog modeless.</summary>
        public void ShowSystemMonitorDialog()
        {
            Show();
        }

        /// <summary>Redraws the dialog from the data last read (after the display settings changed).</summary>
        public bool DlgViewUpdate()
        {
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            if (null == data || 0 == data.BaseDetailArray.Count)
            {
                return false;
            }
            Display(data, true);
            return true;
        }

        /// <summary>Reads the product's unit profiles (the dialog's control is not known yet in the constructor).</summary>
        private void GetProfileUnitInfo()
        {
            List<ST_PROFILE_UNIT_INFO> list;
            SystemMonitorControl.ReadProfileUnitInfo(out list);
            m_ProfileUnitInfoArray = list;
        }

        #endregion

        #region designer handlers

        protected void SystemMonitorDlg_Load(object sender, EventArgs e)
        {
            ApplyMonitorStatus();
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            if (null != data && 0 < data.BaseDetailArray.Count)
            {
                Display(data, true);
            }
        }

        protected void SystemMonitorDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_monitorFlg && m_SystemMonitorCtl.StopMonitor())
            {
                m_monitorFlg = false;
            }
            m_timerMonitor.Stop();
        }

        protected void SystemMonitorDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_SystemMonitorCtl.Close();
        }

        protected void SystemMonitorDlg_DeActivated(object sender, EventArgs e)
        {
            m_mauseDownFlg = false;
        }

        protected void CreateCSVBtn_Click(object sender, EventArgs e)
        {
            try
            {
                m_SystemMonitorCtl.CreateCSVFile(true);
            }
            catch (System.Exception err)
            {
                SystemMonitorMessage.Instance.ShowMessage(err);
            }
        }

        protected void EventHistoryBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string unitName;
                int slotNo;
                string io;
                if (GetSelectedUnit(out unitName, out slotNo, out io))
                {
                    m_SystemMonitorCtl.OpenEventHistory(unitName, slotNo, io);
                }
            }
            catch (System.Exception err)
            {
                SystemMonitorMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>Opens the unit diagnostics of the selected unit (menu, Enter key, double click).</summary>
        protected void gridMenuDiagnose_Click(object sender, EventArgs e)
        {
            try
            {
                string unitName;
                int slotNo;
                string io;
                if (GetSelectedUnit(out unitName, out slotNo, out io))
                {
                    m_SystemMonitorCtl.OpenUnitDiag(unitName, slotNo, io);
                }
            }
            catch (System.Exception err)
            {
                SystemMonitorMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>Shows the unit information list (the power supply's details stand in it).</summary>
        protected void gridMenuPowerInfo_Click(object sender, EventArgs e)
        {
            m_SystemMonitorCtl.UnitInfoDlgView();
        }

        /// <summary>Frames every column of the selected unit.</summary>
        protected void gridControl_CellDrawn(object sender, GridDrawCellEventArgs e)
        {
            if (0 < e.ColIndex && 0 < _iAfterCurrentCol && GetUnitIndex(e.ColIndex) == GetUnitIndex(_iAfterCurrentCol))
            {
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                {
                    e.Graphics.DrawRectangle(pen, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                }
            }
        }

        /// <summary>Remembers the column moved to and enables the event history for a mounted unit.</summary>
        protected void gridControl_CurrentCellMoved(object sender, GridCurrentCellMovedEventArgs e)
        {
            _iAfterCurrentCol = e.ColIndex;
            if (0 < e.ColIndex && e.ColIndex <= gridControl.ColCount)
            {
                string unitName = gridControl[1, GetUnitIndex(e.ColIndex)].Text;
                EventHistoryBtn.Enabled = !(unitName.Equals("") || unitName.Equals("-"));
            }
            gridControl.Invalidate();
        }

        /// <summary>Alt + a button's mnemonic presses the button.</summary>
        private void SetAccessKey(KeyEventArgs e)
        {
            foreach (Button button in new Button[] { SearchBtn, DisplayConfigBtn, ProductInfoBtn, EventHistoryBtn, CreateCSVBtn, MonitorStatusChangeBtn, CloseBtn })
            {
                if (button.Enabled && button.Visible && Control.IsMnemonic((char)e.KeyCode, button.Text))
                {
                    e.Handled = true;
                    button.Focus();
                    button.PerformClick();
                    return;
                }
            }
        }

        #endregion

        #region unit columns

        /// <summary>
        /// The module type (Item1) and the number of slots (Item2) of a unit by its name, from the unit
        /// profiles; a unit no profile names takes one slot.
        /// </summary>
        private Tuple<int, int> Get2SlotType(string unitName)
        {
            string key = unitName ?? string.Empty;
            Tuple<int, int> slotType;
            if (m_2SlotTypeList.TryGetValue(key, out slotType))
            {
                return slotType;
            }
            slotType = new Tuple<int, int>(0, 1);
            foreach (ST_PROFILE_UNIT_INFO info in m_ProfileUnitInfoArray)
            {
                if (key == info.szUnitName || key == info.szTypeName)
                {
                    slotType = new Tuple<int, int>(info.iModuleType, info.iOccupancySlotPoint);
                    break;
                }
            }
            m_2SlotTypeList[key] = slotType;
            return slotType;
        }

        /// <summary>The first column of the unit the column belongs to (a unit may span merged columns).</summary>
        internal int GetUnitIndex(int colIndex)
        {
            MargeType marge;
            if (!m_SlotInfoList.TryGetValue(colIndex, out marge))
            {
                return colIndex;
            }
            switch (marge)
            {
                case MargeType.CPU_HIGH:
                case MargeType.IO_HIGH:
                case MargeType.CPU_SLOT2:
                    return colIndex - 1;
                case MargeType.CPU_SLOT3:
                    return colIndex - 2;
                default:
                    return colIndex;
            }
        }

        /// <summary>The error text of a unit's error code from its profile, else the code itself.</summary>
        private void GetErrorInfo(string unitName, short errorCode, ref string errorInfo)
        {
            ST_ERROR_LIST_INFO listInfo = m_stErrorAllInfoList.Find(x => x.szTypeName == unitName);
            if (null == listInfo.szTypeName)
            {
                var errors = new List<ProfileAnalysis.ST_ERROR_INFO>();
                foreach (ST_PROFILE_UNIT_INFO info in m_ProfileUnitInfoArray)
                {
                    if (unitName == info.szUnitName && !string.IsNullOrEmpty(info.szProfileXml))
                    {
                        try
                        {
                            new ProfileAnalysis(info.szProfileXml).GetAllErrorListFromProfile(ref errors);
                        }
                        catch (System.Exception)
                        {
                            errors.Clear();
                        }
                        break;
                    }
                }
                listInfo = new ST_ERROR_LIST_INFO(unitName, errors);
                m_stErrorAllInfoList.Add(listInfo);
            }
            string code = (1 == m_SystemMonitorCtl.GetLocalErrCodeDispFormat())
                ? "H" + ((ushort)errorCode).ToString("X4") : ((ushort)errorCode).ToString();
            errorInfo = code;
            foreach (ProfileAnalysis.ST_ERROR_INFO error in listInfo.stErrorAllInfoList)
            {
                if ((ushort)error.iErrorCode == (ushort)errorCode)
                {
                    errorInfo = code + " " + (string.IsNullOrEmpty(error.szTooltip) ? error.szOutline : error.szTooltip);
                    break;
                }
            }
        }

        /// <summary>The unit name, slot number and I/O number (hex text) of the selected column.</summary>
        private bool GetSelectedUnit(out string unitName, out int slotNo, out string io)
        {
            unitName = string.Empty;
            slotNo = 0;
            io = string.Empty;
            int col = GetUnitIndex(_iAfterCurrentCol);
            if (0 >= col || col > gridControl.ColCount)
            {
                return false;
            }
            unitName = gridControl[m_UnitNameRowIndex, col].Text;
            if (string.IsNullOrEmpty(unitName) || "-" == unitName)
            {
                return false;
            }
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            STBASEDETAIL baseDetail = data.BaseDetailArray[m_selectBaseNum];
            if (null != baseDetail.stCpuSlotDetail && unitName == baseDetail.stCpuSlotDetail.szUnitName)
            {
                io = baseDetail.stCpuSlotDetail.lIONo.ToString("X");
                return true;
            }
            if (null != baseDetail.IoSlotDetailArray)
            {
                for (int i = 0; i < baseDetail.IoSlotDetailArray.Count; i++)
                {
                    STIOSLOTDETAIL slot = baseDetail.IoSlotDetailArray[i];
                    if (null != slot && slot.bUnitEquip && unitName == slot.szUnitName)
                    {
                        slotNo = i;
                        io = slot.lIONo.ToString("X");
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Shows the base of a search result and moves the grid to its unit.</summary>
        internal bool SelectSearchResult(SelectUnitData selectUnitData)
        {
            if (selectUnitData.SelectChainBaseNo != m_selectBaseNum)
            {
                BaseClick(selectUnitData.SelectChainBaseNo);
            }
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            if (selectUnitData.SelectChainBaseNo < 0 || selectUnitData.SelectChainBaseNo >= data.BaseDetailArray.Count)
            {
                return false;
            }
            STBASEDETAIL baseDetail = data.BaseDetailArray[selectUnitData.SelectChainBaseNo];
            int cpuCol = 1 + baseDetail.usPowerCnt;
            int col;
            switch (selectUnitData.SelectUnitKind)
            {
                case SelectUnitKind.POWER:
                    col = 1 + selectUnitData.SelectPowerNo;
                    break;
                case SelectUnitKind.CPU:
                    col = cpuCol;
                    break;
                default:
                    int cpuSpan = 0 < baseDetail.usCpuCnt ? Math.Max(1, Get2SlotType(baseDetail.stCpuSlotDetail.szUnitName).Item2) : 0;
                    col = cpuCol + cpuSpan + selectUnitData.SelectSlotNo;
                    break;
            }
            if (col < 1 || col > gridControl.ColCount)
            {
                return false;
            }
            gridControl.CurrentCell.MoveTo(1, col);
            _iAfterCurrentCol = col;
            gridControl.Invalidate();
            return true;
        }

        /// <summary>Whether a base has a redundant (second) power supply unit.</summary>
        private bool SupportsPowerUnitRedundant()
        {
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            return null != data && data.BaseDetailArray.Exists(b => b != null && 1 < b.usPowerCnt);
        }

        #endregion

        #region duplex connection backup

        /// <summary>Saves the connected system and the data shown, to restore them if a switch fails.</summary>
        private void SaveBackupDuplexCnctData(ushort connectSystem)
        {
            m_backupDuplexConnectSystem = (ConnectSystem)connectSystem;
            m_backupDuplexMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            int count = m_SystemMonitorCtl.GetLocalBaseDispStateCount();
            m_backupDuplexBaseDispState = new BaseDispState[count];
            for (int i = 0; i < count; i++)
            {
                m_backupDuplexBaseDispState[i] = m_SystemMonitorCtl.GetLocalBaseDispState(i);
            }
        }

        /// <summary>Shows again the data saved by SaveBackupDuplexCnctData; restarts the monitor when asked.</summary>
        private void RestoreDuplexCnctDisplay(bool restartMonitor)
        {
            m_SystemMonitorCtl.SetLocalConnectSystem(m_backupDuplexConnectSystem);
            if (null != m_backupDuplexBaseDispState)
            {
                for (int i = 0; i < m_backupDuplexBaseDispState.Length; i++)
                {
                    m_SystemMonitorCtl.SetLocalBaseDispState(m_backupDuplexBaseDispState[i], i);
                }
            }
            if (null != m_backupDuplexMonitorData)
            {
                m_SystemMonitorCtl.SetLocalSystemMonitorData(m_backupDuplexMonitorData);
                Display(m_backupDuplexMonitorData, true);
            }
            if (restartMonitor && !m_monitorFlg)
            {
                bool notInstallExBase = false;
                OnMonitorStatusChgBtn(ref notInstallExBase, false);
            }
        }

        /// <summary>Puts the connection back on the base and system it had before a switch.</summary>
        private bool RestoreTransientPath(int selectBaseNum, ConnectSystem connectSystem)
        {
            m_selectBaseNum = selectBaseNum;
            m_SystemMonitorCtl.selectBaseNum = selectBaseNum;
            m_SystemMonitorCtl.SetLocalConnectSystem(connectSystem);
            int ioNumber = m_SystemMonitorCtl.GetTransientPath(selectBaseNum);
            return m_SystemMonitorCtl.ChangeTransientPath(0 == ioNumber ? 0x3FF : ioNumber);
        }

        /// <summary>Reads both systems again once tracking has recovered; false when nothing could be read.</summary>
        private bool GetDuplexOtherByTrackingRecovery()
        {
            STSYSMONITORDATA data = m_SystemMonitorCtl.GetSystemMonitorData(true);
            return null != data && m_SystemMonitorCtl.SetLocalSystemMonitorData(data);
        }

        #endregion
    }
}
