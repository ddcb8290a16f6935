// Missing from this assembly's files: the safety communication setting dialog the safety
// communication editor (SafetyCommunicationItemController) opens, written from its callers: the
// controller hands it the editing list, window information, device ranges, network parameters and
// itself as the checker (SetData), shows it, and reads the rows back (GetData) when it closes with
// OK and IsModified. The print variant (SafetyCommunicationDialogPrint) prints its grid.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SafetyCommunicationDialog : Form
    {
        /// <summary>The consistency check the editor runs over the dialog's rows before it closes.</summary>
        public interface ICheck
        {
            bool Check(ref List<SafetyCommunicationItemInfo> CheckData, bool inputPoint, out bool error);
        }

        /// <summary>The empty text (a new row's and a new style's name).</summary>
        public const string STR_NULL = "";

        /// <summary>Rows above the first setting row (SafetyCommunicationItemInfo numbers rows from DispRow - 3 + 1).</summary>
        protected const int FixedRowCount = 3;

        public C1FlexGridEx FlexGrid = new C1FlexGridEx();
        protected Button OKButton = new Button();
        protected Button CancelButton_ = new Button();

        protected ST_PARAM_WNDINFO_SAFETYCOMMUNICATION m_wndInfo;
        protected Dictionary<uint, Tuple<uint, uint>> m_deviceRangeDictionary;
        protected ST_CCIEF_MSF_PARAM m_CCIEF;
        protected List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> m_RemoteIOSettingList;
        protected ICheck m_checker;
        protected bool m_bCanSetSafetyProtocolVersion;
        protected List<St_Msf_Servicemgr_Cclinkief_Safetyinfo> m_SafetyInfoArray;
        /// <summary>Points are entered directly (true) or follow from the first and last numbers.</summary>
        protected bool m_inputPoint;
        protected bool m_bModified;

        public SafetyCommunicationDialog()
        {
            FlexGrid.Dock = DockStyle.Fill;
            FlexGrid.Rows.Fixed = FixedRowCount;
            FlexGrid.Cols.Fixed = 1;
            FlexGrid.AfterEdit += FlexGrid_AfterEdit;
            OKButton.Text = "OK";
            OKButton.Click += (s, e) => OK_Click(s, e);
            CancelButton_.Text = "Cancel";
            CancelButton_.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(CancelButton_);
            buttons.Controls.Add(OKButton);
            Controls.Add(FlexGrid);
            Controls.Add(buttons);
            CancelButton = CancelButton_;
            ClientSize = new System.Drawing.Size(960, 480);
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool SetData(List<SafetyCommunicationItemInfo> itemInfoList, ST_PARAM_WNDINFO_SAFETYCOMMUNICATION stWndInfo,
            Dictionary<uint, Tuple<uint, uint>> deviceRangeList, ST_CCIEF_MSF_PARAM CCIEF,
            List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> remoteIOSettingList, ICheck checker,
            bool bCanSetSafetyProtocolVersion, List<St_Msf_Servicemgr_Cclinkief_Safetyinfo> safetyInfoArray)
        {
            if (itemInfoList == null || checker == null)
            {
                return false;
            }
            m_wndInfo = stWndInfo;
            m_deviceRangeDictionary = deviceRangeList;
            m_CCIEF = CCIEF;
            m_RemoteIOSettingList = remoteIOSettingList;
            m_checker = checker;
            m_bCanSetSafetyProtocolVersion = bCanSetSafetyProtocolVersion;
            m_SafetyInfoArray = safetyInfoArray;
            Initialize(itemInfoList);
            m_bModified = false;
            return true;
        }

        /// <summary>The rows in use (a communication target set), in grid order.</summary>
        public virtual void GetData(ref List<SafetyCommunicationItemInfo> itemInfoList)
        {
            foreach (Row row in FlexGrid.Rows)
            {
                SafetyCommunicationItemInfo itemInfo = row.UserData as SafetyCommunicationItemInfo;
                if (itemInfo != null && 0 != itemInfo.m_wCommunicationTarget)
                {
                    itemInfoList.Add(itemInfo);
                }
            }
        }

        public bool IsModified()
        {
            return m_bModified;
        }

        /// <summary>The stations of the network composition a row can be set to.</summary>
        public void CreateSafetyCommunicationSelectItemInfoList(ref List<SafetyCommunicationSelectItemInfo> itemInfoList)
        {
            if (m_CCIEF == null || m_CCIEF.stNetCompositionList == null)
            {
                return;
            }
            foreach (ST_PARAM_NETCCOMPOSITION station in m_CCIEF.stNetCompositionList)
            {
                SafetyCommunicationSelectItemInfo itemInfo = new SafetyCommunicationSelectItemInfo();
                itemInfo.m_StationNo = station.dwStNo;
                itemInfo.m_StationType = (ushort)station.dwStationType;
                itemInfo.m_UnitName = station.szFormName;
                itemInfo.m_wVendorCode = station.wVendorCode;
                itemInfo.m_dwVendorUnitNameCode = station.dwVendorUnitNameCode;
                itemInfo.m_wUnitTechnicalVersion = station.wUnitTechnicalVersion;
                itemInfoList.Add(itemInfo);
            }
        }

        /// <summary>One grid row per registrable entry: the given entries first, then empty ones.</summary>
        protected virtual void Initialize(List<SafetyCommunicationItemInfo> itemInfoList)
        {
            List<string> header = new List<string>();
            new SafetyCommunicationItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEF, m_bCanSetSafetyProtocolVersion, m_SafetyInfoArray).GetFieldTextData(ref header);
            FlexGrid.Cols.Count = header.Count;
            FlexGrid.Rows.Count = FixedRowCount;
            for (int i = 0; i < m_wndInfo.dwRegistMaxCount; i++)
            {
                Row row = FlexGrid.Rows.Add();
                SafetyCommunicationItemInfo itemInfo = i < itemInfoList.Count ? itemInfoList[i]
                    : new SafetyCommunicationItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEF, m_bCanSetSafetyProtocolVersion, m_SafetyInfoArray);
                itemInfo.DispRow = row.Index;
                row.UserData = itemInfo;
                for (int col = 1; col < FlexGrid.Cols.Count; col++)
                {
                    if (itemInfo.GetInputType(col) == 1)
                    {
                        CellStyle cellStyle = FlexGrid.Styles.Add("SafetyCommunication" + row.Index + "_" + col);
                        cellStyle.ComboList = itemInfo.GetComboSelection(col);
                        FlexGrid.SetCellStyle(row.Index, col, cellStyle);
                        ChangeComboBoxCellStyle(ref FlexGrid, row.Index, col);
                    }
                }
                UpdateFlexGridRow(itemInfo);
            }
        }

        /// <summary>Shows an entry's values in its row.</summary>
        protected virtual void UpdateFlexGridRow(SafetyCommunicationItemInfo itemInfo)
        {
            List<string> text = new List<string>();
            itemInfo.GetFieldTextData(ref text);
            for (int col = 0; col < text.Count && col < FlexGrid.Cols.Count; col++)
            {
                FlexGrid[itemInfo.DispRow, col] = text[col];
            }
        }

        /// <summary>A combo cell's style as the dialog shows it; the print variant drops the drop-down.</summary>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
        }

        /// <summary>Hands an edited cell's text to the row's entry, column by column, and shows the result.</summary>
        protected virtual void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            SafetyCommunicationItemInfo itemInfo = FlexGrid.Rows[e.Row].UserData as SafetyCommunicationItemInfo;
            if (itemInfo == null || itemInfo.IsReadOnlyCol(e.Col, m_inputPoint))
            {
                return;
            }
            string text = Convert.ToString(FlexGrid[e.Row, e.Col]);
            switch (e.Col)
            {
                case SafetyCommunicationColType.CommunicationTarget:
                    // true: the master picks the partner station from its network's stations.
                    if (itemInfo.SetCommunicationTarget(text, m_CCIEF.dwNetworkNo))
                    {
                        ShowSafetyCommunicationDialog(e.Row);
                    }
                    break;
                case SafetyCommunicationColType.NetworkNo: itemInfo.SetNetworksNo(text); break;
                case SafetyCommunicationColType.StationNo: itemInfo.SetStationNo(text); break;
                case SafetyCommunicationColType.StationType: itemInfo.SetStationType(text); break;
                case SafetyCommunicationColType.UnitName: itemInfo.SetUnitName(text); break;
                case SafetyCommunicationColType.CommunicationDestination: itemInfo.SetCommunicationDestination(text); break;
                case SafetyCommunicationColType.OpenType: itemInfo.SetOpenType(text); break;
                case SafetyCommunicationColType.TransmissionIntervalMonitoringTime: itemInfo.SetTransmissionIntervalMonitoringTime(text); break;
                case SafetyCommunicationColType.SafetyRefreshMonitoringTime: itemInfo.SetSafetyRefreshMonitoringTime(text); break;
                case SafetyCommunicationColType.ReceiveUnitDevice: itemInfo.SetReceiveUnitDevice(text); break;
                case SafetyCommunicationColType.ReceivePoint: itemInfo.SetReceivePoint(text, m_inputPoint); break;
                case SafetyCommunicationColType.ReceiveUnitIONo: itemInfo.SetReceiveUnitIONo(text, m_inputPoint); break;
                case SafetyCommunicationColType.ReceiveEndIONo: itemInfo.SetReceiveEndIONo(text, m_inputPoint); break;
                case SafetyCommunicationColType.SendUnitDevice: itemInfo.SetSendUnitDevice(text); break;
                case SafetyCommunicationColType.SendPoint: itemInfo.SetSendPoint(text, m_inputPoint); break;
                case SafetyCommunicationColType.SendUnitIONo: itemInfo.SetSendUnitIONo(text, m_inputPoint); break;
                case SafetyCommunicationColType.SendEndIONo: itemInfo.SetSendEndIONo(text, m_inputPoint); break;
                case SafetyCommunicationColType.SafetyProtocolVersion: itemInfo.SetSafetyProtocolVersion(text); break;
                default: return;
            }
            m_bModified = true;
            UpdateFlexGridRow(itemInfo);
        }

        /// <summary>Sets a row to the station chosen in the station selection dialog.</summary>
        protected virtual void ShowSafetyCommunicationDialog(int row)
        {
            List<SafetyCommunicationSelectItemInfo> itemInfoList = new List<SafetyCommunicationSelectItemInfo>();
            CreateSafetyCommunicationSelectItemInfoList(ref itemInfoList);
            using (SafetyCommunicationSelectDialog dialog = new SafetyCommunicationSelectDialog())
            {
                if (!dialog.Initialize(itemInfoList, m_CCIEF) || DialogResult.OK != dialog.ShowDialog(this))
                {
                    return;
                }
                List<SafetyCommunicationSelectItemInfo> selected = new List<SafetyCommunicationSelectItemInfo>();
                dialog.GetSelectItemInfo(ref selected);
                SafetyCommunicationItemInfo itemInfo = FlexGrid.Rows[row].UserData as SafetyCommunicationItemInfo;
                if (selected.Count > 0 && itemInfo != null)
                {
                    itemInfo.CreateSelectedData(selected[0], m_CCIEF.dwNetworkNo);
                }
            }
        }

        /// <summary>Closes with OK only when the editor's check passes over the rows in use.</summary>
        protected virtual void OK_Click(object sender, EventArgs e)
        {
            List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
            GetData(ref itemInfoList);
            bool bError;
            if (!m_checker.Check(ref itemInfoList, m_inputPoint, out bError) || bError)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
