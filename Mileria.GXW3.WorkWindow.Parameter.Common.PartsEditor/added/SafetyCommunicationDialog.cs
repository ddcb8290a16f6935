// Missing from this assembly's files: the safety communication setting dialog the safety
// communication editor (SafetyCommunicationItemController) opens, written from its callers: the
// controller hands it the editing list, window information, device ranges, network parameters and
// itself as the checker (SetData), shows it, and reads the rows back (GetData) when it closes with
// OK and IsModified. The print variant (SafetyCommunicationDialogPrint) prints its grid. Its grid
// members are the ones its TSN and SIL2 variants override and call (SetupFlexGrid,
// BuildFixedGridHeader, SetupHeader, the Update* column writers, UpdateFlexGridCell, SetCellStyle,
// EdittingDataUpdate, CheckProcess, UpdateError, ...): the base runs the same steps over its own 21
// columns (No. and SafetyCommunicationColType's 20), which the variants extend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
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

        /// <summary>No. and the 20 setting columns of SafetyCommunicationColType; the TSN and SIL2 variants add theirs.</summary>
        protected const int BaseColCount = SafetyCommunicationColType.SafetyProtocolVersion + 1;

        /// <summary>SetCellStyle's cell states (as UpdateFlexGridCell passes them).</summary>
        protected const ushort CellNormal = 0;
        protected const ushort CellError = 3;
        protected const ushort CellReadOnly = 4;

        public C1FlexGridEx FlexGrid = new C1FlexGridEx();
        protected Button OKButton = new Button();
        protected Button Cancel = new Button();
        protected Button DefaultButton = new Button();

        /// <summary>The link interval and cyclic time the TSN variant works out (shown by it alone).</summary>
        protected Label IntervalLabel = new Label();
        protected Label IntervalValue = new Label();
        protected Label IntervalUnitLabel = new Label();
        protected Label CyclicTimeLabel = new Label();
        protected Label CyclicTimeValue = new Label();
        protected Label CyclicTimeUnitLabel = new Label();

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
            FlexGrid.Cols.Count = BaseColCount;
            FlexGrid.AfterEdit += FlexGrid_AfterEdit;
            FlexGrid.StartEdit += (s, e) => FlexGrid_StartEdit(s, e);
            FlexGrid.KeyPressEdit += (s, e) => FlexGrid_KeyPressEdit(s, e);
            FlexGrid.KeyDown += FlexGrid_KeyDown;
            OKButton.Text = "OK";
            OKButton.Click += (s, e) => OK_Click(s, e);
            Cancel.Text = "Cancel";
            Cancel.DialogResult = DialogResult.Cancel;
            DefaultButton.Text = "Default";
            DefaultButton.Click += (s, e) => Default_Click(s, e);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(Cancel);
            buttons.Controls.Add(OKButton);
            buttons.Controls.Add(DefaultButton);
            FlowLayoutPanel times = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24 };
            IntervalUnitLabel.Text = CyclicTimeUnitLabel.Text = "us";
            foreach (Label label in new[] { IntervalLabel, IntervalValue, IntervalUnitLabel, CyclicTimeLabel, CyclicTimeValue, CyclicTimeUnitLabel })
            {
                label.AutoSize = true;
                label.Visible = false;
                times.Controls.Add(label);
            }
            Controls.Add(FlexGrid);
            Controls.Add(times);
            Controls.Add(buttons);
            CancelButton = Cancel;
            ClientSize = new Size(960, 480);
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
            foreach (SafetyCommunicationItemInfo itemInfo in RowItems())
            {
                itemInfo.Modified = false;
            }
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

        /// <summary>A cell was edited or a row reset (its entry marked modified) since SetData.</summary>
        public bool IsModified()
        {
            return m_bModified || RowItems().Any(itemInfo => itemInfo.Modified);
        }

        /// <summary>Every row's entry, in grid order.</summary>
        protected IEnumerable<SafetyCommunicationItemInfo> RowItems()
        {
            foreach (Row row in FlexGrid.Rows)
            {
                SafetyCommunicationItemInfo itemInfo = row.UserData as SafetyCommunicationItemInfo;
                if (itemInfo != null)
                {
                    yield return itemInfo;
                }
            }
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

        /// <summary>
        /// One grid row per registrable entry (SetupFlexGrid), the given entries in the first rows,
        /// then every row shown.
        /// </summary>
        protected virtual void Initialize(List<SafetyCommunicationItemInfo> itemInfoList)
        {
            FlexGrid.Rows.Count = FixedRowCount;
            SetupFlexGrid();
            for (int i = 0; i < itemInfoList.Count && FixedRowCount + i < FlexGrid.Rows.Count; i++)
            {
                itemInfoList[i].DispRow = FixedRowCount + i;
                FlexGrid.Rows[FixedRowCount + i].UserData = itemInfoList[i];
            }
            SetupSafetyProtocolVersionCol();
            UpdateForm();
        }

        /// <summary>The header rows, then one row and one empty entry per registrable entry, each cell styled by its input kind.</summary>
        protected virtual void SetupFlexGrid()
        {
            BuildFixedGridHeader();
            for (int i = 0; i < m_wndInfo.dwRegistMaxCount; i++)
            {
                Row row = FlexGrid.AddItem(STR_NULL);
                SafetyCommunicationItemInfo itemInfo = new SafetyCommunicationItemInfo(m_wndInfo, m_deviceRangeDictionary, m_CCIEF, m_bCanSetSafetyProtocolVersion, m_SafetyInfoArray);
                itemInfo.DispRow = row.Index;
                row.UserData = itemInfo;
                for (int col = 0; col < BaseColCount; col++)
                {
                    CellStyle cellStyle = FlexGrid.Styles.Add(STR_NULL);
                    cellStyle.DataType = typeof(string);
                    switch (itemInfo.GetInputType(col))
                    {
                        case SafetyCommunicationInputType.Combo:
                            cellStyle.ComboList = itemInfo.GetComboSelection(col);
                            cellStyle.TextAlign = TextAlignEnum.LeftTop;
                            break;
                        case SafetyCommunicationInputType.Number:
                            cellStyle.TextAlign = TextAlignEnum.RightTop;
                            break;
                        case SafetyCommunicationInputType.String:
                            cellStyle.TextAlign = TextAlignEnum.LeftTop;
                            break;
                        default:
                            SetupHeader(i, itemInfo, col, cellStyle);
                            break;
                    }
                    FlexGrid.SetCellStyle(row.Index, col, cellStyle);
                }
            }
        }

        /// <summary>The header rows: their texts.</summary>
        protected virtual void BuildFixedGridHeader()
        {
            InitializeFlexGridFixedRowString();
        }

        /// <summary>The header rows' texts (the base grid names its number column).</summary>
        protected virtual void InitializeFlexGridFixedRowString()
        {
            FlexGrid[0, 0] = "No.";
        }

        /// <summary>Joins a header block into one cell with the given alignment.</summary>
        protected void FlexGridMergeHeader(int row1, int col1, int row2, int col2, TextAlignEnum align)
        {
            CellRange range = FlexGrid.GetCellRange(row1, col1, row2, col2);
            FlexGrid.MergedRanges.Add(range);
            range.StyleNew.TextAlign = align;
        }

        /// <summary>A cell that takes no input: the number column shows the row's number (from 1), the rest stay empty.</summary>
        protected virtual void SetupHeader(int index, SafetyCommunicationItemInfo itemInfo, int iCol, CellStyle cellStyle)
        {
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.CenterTop;
            if (0 == iCol)
            {
                cellStyle.BackColor = ColorDefine.BackColor_Control;
                FlexGrid[itemInfo.DispRow, iCol] = (index + 1).ToString();
            }
            else
            {
                FlexGrid[itemInfo.DispRow, iCol] = STR_NULL;
            }
        }

        /// <summary>The safety protocol version column shows only where the version can be set.</summary>
        protected virtual void SetupSafetyProtocolVersionCol()
        {
            FlexGrid.Cols[SafetyCommunicationColType.SafetyProtocolVersion].Visible = m_bCanSetSafetyProtocolVersion;
        }

        /// <summary>Shows every row's entry.</summary>
        protected void UpdateForm()
        {
            foreach (SafetyCommunicationItemInfo itemInfo in RowItems().ToList())
            {
                UpdateFlexGridRow(itemInfo);
            }
        }

        /// <summary>Shows an entry's values in its row, column by column.</summary>
        protected virtual void UpdateFlexGridRow(SafetyCommunicationItemInfo itemInfo)
        {
            UpdateCommunicationTarget(itemInfo);
            UpdateNetworkNo(itemInfo);
            UpdateStationNo(itemInfo);
            UpdateStaionType(itemInfo);
            UpdateUnitName(itemInfo);
            UpdateCommunicationDestination(itemInfo);
            UpdateOpenType(itemInfo);
            UpdateTransmissionIntervalMonitoringTime(itemInfo);
            UpdateSafetyRefreshMonitoringTime(itemInfo);
            UpdateReceiveUnitDevice(itemInfo);
            UpdateReceivePoint(itemInfo);
            UpdateReceiveUnitIONo(itemInfo);
            UpdateReceiveEndIONo(itemInfo);
            UpdateSendUnitDevice(itemInfo);
            UpdateSendPoint(itemInfo);
            UpdateSendUnitIONo(itemInfo);
            UpdateSendEndIONo(itemInfo);
            UpdateHeader(itemInfo);
            UpdateCell(itemInfo, SafetyCommunicationColType.SafetyProtocolVersion, itemInfo.GetSafetyProtocolVersion);
        }

        private delegate void TextGetter(ref string text);

        /// <summary>Styles a cell by its state and writes the entry's text into it.</summary>
        private void UpdateCell(SafetyCommunicationItemInfo itemInfo, int col, TextGetter getText)
        {
            UpdateFlexGridCell(itemInfo, col);
            string text = STR_NULL;
            getText(ref text);
            FlexGrid[itemInfo.DispRow, col] = text;
        }

        protected virtual void UpdateCommunicationTarget(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.CommunicationTarget, itemInfo.GetCommunicationTarget); }
        protected virtual void UpdateNetworkNo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.NetworkNo, itemInfo.GetNetworkNo); }
        protected virtual void UpdateStationNo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.StationNo, itemInfo.GetStationNo); }
        protected virtual void UpdateStaionType(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.StationType, itemInfo.GetStationType); }
        protected virtual void UpdateUnitName(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.UnitName, itemInfo.GetUnitName); }
        protected virtual void UpdateCommunicationDestination(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.CommunicationDestination, itemInfo.GetCommunicationDestination); }
        protected virtual void UpdateOpenType(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.OpenType, itemInfo.GetOpenType); }
        protected virtual void UpdateTransmissionIntervalMonitoringTime(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.TransmissionIntervalMonitoringTime, itemInfo.GetTransmissionIntervalMonitoringTime); }
        protected virtual void UpdateSafetyRefreshMonitoringTime(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.SafetyRefreshMonitoringTime, itemInfo.GetSafetyRefreshMonitoringTime); }
        protected virtual void UpdateReceiveUnitDevice(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.ReceiveUnitDevice, itemInfo.GetReceiveUnitDevice); }
        protected virtual void UpdateReceivePoint(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.ReceivePoint, itemInfo.GetReceivePoint); }
        protected virtual void UpdateReceiveUnitIONo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.ReceiveUnitIONo, itemInfo.GetReceiveUnitIONo); }
        protected virtual void UpdateReceiveEndIONo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.ReceiveEndIONo, itemInfo.GetReceiveEndIONo); }
        protected virtual void UpdateSendUnitDevice(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.SendUnitDevice, itemInfo.GetSendUnitDevice); }
        protected virtual void UpdateSendPoint(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.SendPoint, itemInfo.GetSendPoint); }
        protected virtual void UpdateSendUnitIONo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.SendUnitIONo, itemInfo.GetSendUnitIONo); }
        protected virtual void UpdateSendEndIONo(SafetyCommunicationItemInfo itemInfo) { UpdateCell(itemInfo, SafetyCommunicationColType.SendEndIONo, itemInfo.GetSendEndIONo); }

        /// <summary>The arrow columns between the settings and the devices.</summary>
        protected virtual void UpdateHeader(SafetyCommunicationItemInfo itemInfo)
        {
            UpdateFlexGridCell(itemInfo, SafetyCommunicationColType.ReceiveTarget);
            UpdateFlexGridCell(itemInfo, SafetyCommunicationColType.SendTarget);
        }

        /// <summary>A cell's state: read-only before an error, an error before normal.</summary>
        protected virtual void UpdateFlexGridCell(SafetyCommunicationItemInfo itemInfo, int iCol)
        {
            ushort state = CellNormal;
            if (itemInfo.IsReadOnlyCol(iCol, m_inputPoint))
            {
                state = CellReadOnly;
            }
            else if (itemInfo.ErrorInfos.ContainsKey(iCol))
            {
                state = CellError;
            }
            SetCellStyle(itemInfo.DispRow, iCol, state);
            ChangeComboBoxCellStyle(ref FlexGrid, itemInfo.DispRow, iCol);
        }

        /// <summary>Colours a cell by its state (CellNormal, CellError, CellReadOnly).</summary>
        protected void SetCellStyle(int row, int col, ushort state)
        {
            CellStyle cellStyle = FlexGrid.GetCellStyle(row, col);
            if (cellStyle == null)
            {
                return;
            }
            switch (state)
            {
                case CellError:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Error;
                    cellStyle.BackColor = ColorDefine.BackColor_Error;
                    break;
                case CellReadOnly:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Mask;
                    break;
                default:
                    cellStyle.ForeColor = ColorDefine.ForeColor_Black;
                    cellStyle.BackColor = ColorDefine.BackColor_Default;
                    break;
            }
        }

        /// <summary>A combo cell's style as the dialog shows it; the print variant drops the drop-down.</summary>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
        }

        /// <summary>A setting cell of a row that holds an entry.</summary>
        protected bool IsValidityCell(int row, int col)
        {
            return row >= FlexGrid.Rows.Fixed && row < FlexGrid.Rows.Count && col >= FlexGrid.Cols.Fixed && col < FlexGrid.Cols.Count
                && FlexGrid.Rows[row].UserData is SafetyCommunicationItemInfo;
        }

        /// <summary>A pasted value lands on a setting cell of a row that holds an entry.</summary>
        protected bool CheckAllowPaste(PasteData paste)
        {
            return IsValidityCell(paste.Row, paste.Col);
        }

        /// <summary>Orders selectable stations by their station number.</summary>
        protected static int CompareStationNo(SafetyCommunicationSelectItemInfo x, SafetyCommunicationSelectItemInfo y)
        {
            return x.m_StationNo.CompareTo(y.m_StationNo);
        }

        /// <summary>A read-only cell is not edited.</summary>
        protected virtual void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            if (!IsValidityCell(e.Row, e.Col))
            {
                return;
            }
            SafetyCommunicationItemInfo itemInfo = (SafetyCommunicationItemInfo)FlexGrid.Rows[e.Row].UserData;
            if (itemInfo.IsReadOnlyCol(e.Col, m_inputPoint))
            {
                e.Cancel = true;
            }
        }

        /// <summary>A number cell takes digits and the editing keys only.</summary>
        protected virtual void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            SafetyCommunicationItemInfo itemInfo = FlexGrid.Rows[e.Row].UserData as SafetyCommunicationItemInfo;
            if (itemInfo == null || SafetyCommunicationInputType.Number != itemInfo.GetInputType(e.Col))
            {
                return;
            }
            if (char.IsControl(e.KeyChar) || ('0' <= e.KeyChar && '9' >= e.KeyChar))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>Hands an edited cell's text to the row's entry and shows the rows.</summary>
        protected virtual void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            SafetyCommunicationItemInfo itemInfo = FlexGrid.Rows[e.Row].UserData as SafetyCommunicationItemInfo;
            if (itemInfo == null || itemInfo.IsReadOnlyCol(e.Col, m_inputPoint))
            {
                return;
            }
            if (EdittingDataUpdate(e.Row, e.Col, Convert.ToString(FlexGrid[e.Row, e.Col])))
            {
                m_bModified = true;
                UpdateForm();
            }
        }

        /// <summary>Ctrl+V pastes the clipboard's text over the selection.</summary>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && Keys.V == e.KeyCode)
            {
                Paste_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>Hands a cell's text to the row's entry, column by column; false when the column takes none.</summary>
        protected virtual bool EdittingDataUpdate(int row, int col, string edittingData)
        {
            SafetyCommunicationItemInfo itemInfo = FlexGrid.Rows[row].UserData as SafetyCommunicationItemInfo;
            if (itemInfo == null)
            {
                return false;
            }
            switch (col)
            {
                case SafetyCommunicationColType.CommunicationTarget:
                    // true: the master picks the partner station from its network's stations.
                    if (itemInfo.SetCommunicationTarget(edittingData, m_CCIEF.dwNetworkNo))
                    {
                        ShowSafetyCommunicationDialog(row);
                    }
                    break;
                case SafetyCommunicationColType.NetworkNo: itemInfo.SetNetworksNo(edittingData); break;
                case SafetyCommunicationColType.StationNo: itemInfo.SetStationNo(edittingData); break;
                case SafetyCommunicationColType.StationType: itemInfo.SetStationType(edittingData); break;
                case SafetyCommunicationColType.UnitName: itemInfo.SetUnitName(edittingData); break;
                case SafetyCommunicationColType.CommunicationDestination: itemInfo.SetCommunicationDestination(edittingData); break;
                case SafetyCommunicationColType.OpenType: itemInfo.SetOpenType(edittingData); break;
                case SafetyCommunicationColType.TransmissionIntervalMonitoringTime: itemInfo.SetTransmissionIntervalMonitoringTime(edittingData); break;
                case SafetyCommunicationColType.SafetyRefreshMonitoringTime: itemInfo.SetSafetyRefreshMonitoringTime(edittingData); break;
                case SafetyCommunicationColType.ReceiveUnitDevice: itemInfo.SetReceiveUnitDevice(edittingData); break;
                case SafetyCommunicationColType.ReceivePoint: itemInfo.SetReceivePoint(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.ReceiveUnitIONo: itemInfo.SetReceiveUnitIONo(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.ReceiveEndIONo: itemInfo.SetReceiveEndIONo(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.SendUnitDevice: itemInfo.SetSendUnitDevice(edittingData); break;
                case SafetyCommunicationColType.SendPoint: itemInfo.SetSendPoint(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.SendUnitIONo: itemInfo.SetSendUnitIONo(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.SendEndIONo: itemInfo.SetSendEndIONo(edittingData, m_inputPoint); break;
                case SafetyCommunicationColType.SafetyProtocolVersion: itemInfo.SetSafetyProtocolVersion(edittingData); break;
                default: return false;
            }
            return true;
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
                if (selected.Count > 0)
                {
                    CreateSelectedData(row, selected[0]);
                }
            }
        }

        /// <summary>Sets the row's entry to a chosen station; false when the row holds no entry.</summary>
        protected virtual bool CreateSelectedData(int row, SafetyCommunicationSelectItemInfo itemInfo)
        {
            SafetyCommunicationItemInfo rowItemInfo = FlexGrid.Rows[row].UserData as SafetyCommunicationItemInfo;
            if (rowItemInfo == null)
            {
                return false;
            }
            rowItemInfo.CreateSelectedData(itemInfo, m_CCIEF.dwNetworkNo);
            return true;
        }

        /// <summary>After a confirmation every row's entry is reset.</summary>
        protected virtual void Default_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(StringResource.Instance.GetString(GXW3StringID._STID_CONFIRM_STARTDEFAULTSETTING_SAFE_COMM), StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            foreach (SafetyCommunicationItemInfo itemInfo in RowItems())
            {
                itemInfo.Clear();
                itemInfo.Modified = true;
            }
            UpdateForm();
        }

        /// <summary>Pastes the clipboard's text (tab/line separated) over the selection, cell by cell, skipping read-only cells.</summary>
        protected virtual void Paste_Click(object sender, EventArgs e)
        {
            string text;
            try
            {
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                text = ClipBoard.GetText().Replace("\n", string.Empty);
            }
            catch
            {
                return;
            }
            List<PasteData> pasteList = new List<PasteData>();
            CommonFunction.CalcPasteRange(text, new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1), new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2), ref pasteList);
            foreach (PasteData paste in pasteList)
            {
                if (CheckAllowPaste(paste) && !((SafetyCommunicationItemInfo)FlexGrid.Rows[paste.Row].UserData).IsReadOnlyCol(paste.Col, m_inputPoint)
                    && EdittingDataUpdate(paste.Row, paste.Col, paste.PasteString))
                {
                    m_bModified = true;
                }
            }
            UpdateForm();
        }

        /// <summary>The rows as text lines: the header's, then each row's fields.</summary>
        protected virtual void CreateCsvData(ref List<List<string>> CsvData)
        {
            CsvData.Clear();
            List<string> header = new List<string>();
            for (int col = 0; col < FlexGrid.Cols.Count; col++)
            {
                header.Add(Convert.ToString(FlexGrid[0, col]));
            }
            CsvData.Add(header);
            foreach (SafetyCommunicationItemInfo itemInfo in RowItems())
            {
                List<string> line = new List<string>();
                itemInfo.GetFieldTextData(ref line);
                CsvData.Add(line);
            }
        }

        /// <summary>
        /// Runs the editor's check over the rows in use (their old errors cleared); false when the
        /// check could not run. bError: a row has an error, shown with UpdateError.
        /// </summary>
        protected virtual bool CheckProcess(out bool bError)
        {
            bError = false;
            if (null == m_checker)
            {
                return true;
            }
            ClearGridErr();
            List<SafetyCommunicationItemInfo> itemInfoList = new List<SafetyCommunicationItemInfo>();
            GetData(ref itemInfoList);
            if (!m_checker.Check(ref itemInfoList, m_inputPoint, out bError))
            {
                return false;
            }
            UpdateForm();
            if (bError)
            {
                UpdateError(itemInfoList.Find(itemInfo => itemInfo.IsError));
            }
            return true;
        }

        /// <summary>Selects the first error's cell and shows its message.</summary>
        protected virtual void UpdateError(SafetyCommunicationItemInfo FirstErrData)
        {
            if (FirstErrData == null || 0 == FirstErrData.ErrorInfos.Count)
            {
                return;
            }
            KeyValuePair<int, Tuple<int, string>> error = FirstErrData.ErrorInfos.First();
            FlexGrid.ShowCell(FirstErrData.DispRow, error.Key);
            FlexGrid.Select(FirstErrData.DispRow, error.Key);
            FlexGrid.Focus();
            MessageBox.Show(error.Value.Item2, StringResource.Instance.GetString(GXW3StringID._STID_TITLE_INFORMATION), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Clears every row's errors and shows the rows.</summary>
        protected virtual void ClearGridErr()
        {
            foreach (SafetyCommunicationItemInfo itemInfo in RowItems())
            {
                itemInfo.ErrorInfos.Clear();
            }
            UpdateForm();
        }

        /// <summary>Closes with OK only when the editor's check passes over the rows in use.</summary>
        protected virtual void OK_Click(object sender, EventArgs e)
        {
            bool bError;
            if (!CheckProcess(out bError) || bError)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
