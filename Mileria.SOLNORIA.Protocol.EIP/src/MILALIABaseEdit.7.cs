/*
 * Handles station-list actions in an editor made of two grids, where each column of the figure
 * grid stands for a row of the station grid and row 0 is taken as the master station. The actions
 * are: opening a module setting dialog for a station, resetting selected cells, building an
 * initial chassis layout from the rack entries in the catalog, keeping the figure repainted and
 * focused, working out a drop column, sorting stations by IP, and detecting devices on the
 * network. Detection runs a system-config check, then network detection, then
 * CheckDetectDeviceData for IP conflicts, and only with no conflicts calls UpdateDetectDeviceData,
 * which deletes and adds stations. Helper methods turn exceptions into SYSTEM_ERROR return codes,
 * while the user-facing actions show a generic error message instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    internal partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        /// <summary>
        /// Show Module Setting Dialog
        /// </summary>
        /// <param name="cCurrentStationData">MILALIALocalStationData</param>
        /// <param name="cModuleDataCtrl">MILALIAModuleConfigurationSettingDataCtrl</param>
        /// <returns>ReturnCode</returns>
        private uint ShowModuleDialog(MILALIALocalStationData cCurrentStationData, MILALIAModuleConfigurationSettingDataCtrl cModuleDataCtrl)
        {
            // The outer catch turns any exception into SYSTEM_ERROR, including one from building
            // the dialog or from casting cCoreCtrl or cConfigrationSettingDataCtrl.
            try
            {
                #region check
                //Check args
                if ((null == cCurrentStationData) || (null == cModuleDataCtrl))
                {
                    // If either argument is null, no dialog is built and no connection-list edit
                    // is started or ended.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                #endregion
                // The dialog works on the connection list held by the configuration data
                // controller. The finally block below calls EndEdit on that same list on every
                // path out of the inner try.
                using (MILALIAModuleBaseEdit cModuleBaseEdit = 
                    new MILALIAModuleBaseEdit(((MILALIACoreCtrl)cCoreCtrl), cModuleDataCtrl, ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl))
                {
                    try
                    {
                        //initialize
                        if (SOLNORIAReturnCode.SUCCESS != cModuleBaseEdit.Initialize())
                        {
                            // Returning here still runs the finally block, so Terminate and
                            // EndEdit are called even though the dialog never opened.
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        //Show dialog
                        DialogResult cDialogResult = cModuleBaseEdit.ShowDialog(this);
                        //Set attributes
                        if (true == cModuleBaseEdit.bModuleSave)
                        {
                            // The dialog's save flag decides whether changes are kept, not the
                            // DialogResult. The module setting is re-parented to the station
                            // before the station takes it, so the two point at each other.
                            cModuleDataCtrl.cModuleSetting.cParent = cCurrentStationData;
                            cCurrentStationData.cModuleSetting = cModuleDataCtrl.cModuleSetting;
                            // If ApplyCopyToMaster fails, only a generic error is shown. The
                            // station is still marked dirty and the method still returns SUCCESS.
                            if (SOLNORIAReturnCode.SUCCESS != (((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl.ApplyCopyToMaster()))
                            {
                                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            }
                            cCurrentStationData.bIsDirty = true;
                        }
                        // Both grids are repainted whether or not anything was saved.
                        cStationList.Invalidate();
                        UpdateFigureView();
                    }
                    catch
                    {
                        // An exception after Initialize, ShowDialog included, becomes
                        // SYSTEM_ERROR, and the finally block still runs first.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    finally
                    {
                        //Terminate
                        if (null != cModuleBaseEdit)
                        {
                            cModuleBaseEdit.Terminate();
                        }
                        ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).cConnectionListCtrl.EndEdit();
                    }
                }
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>
        /// CellにInitialValue を入力
        /// </summary>
        /// <returns>ReturnCode</returns>
        private uint InitializeCell()
        {
            try
            {
                int iStart = -1;
                int iRowStart = -1;
                int iEnd = -1;
                int iRowEnd = -1;
                // The range comes back as start column, start row, end column and end row, with
                // both ends included. A failed lookup is reported as SYSTEM_ERROR.
                uint uiRet = GetSelectedCellsRange(out iStart, out iRowStart, out iEnd, out iRowEnd);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // Cells are visited row by row from the top selected row, and left to right within
                // each row.
                for (int iRowNo = iRowStart; iRowNo <= iRowEnd; iRowNo++)
                {
                    // Master station rows are never changed.
                    if (!((IMNCEIPStationBindingAdapter)this.cStationList.Rows[iRowNo].DataBoundItem).bIsMasterStation)
                    {
                        for (int iColNo = iStart; iColNo <= iEnd; iColNo++)
                        {
                            DataGridViewColumn cCol = this.cStationList.Columns[iColNo];
                            // The custom device name is reset to an empty string. Columns that are
                            // neither this nor the IP address are left as they are.
                            if (MILALIAStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME == cCol.DataPropertyName)
                            {
                                this.cStationList.Rows[iRowNo].Cells[iColNo].Value = string.Empty;
                            }
                            else if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == cCol.DataPropertyName)
                            {
                                // IP address cells are not reset, and the first one reached ends
                                // the whole pass. Cells visited before it stay cleared and every
                                // later cell is left unchanged. For example, with rows 1 to 3
                                // selected and the name column left of the IP column, row 1's name
                                // is cleared, row 1's IP cell ends the pass, and rows 2 and 3 are
                                // untouched.
                                using (new SOLNORIACurrentCursor(Cursors.Default))
                                {
                                    this.cStationList.ClearSelection();
                                    // Switching to CellSelect lets this single IP cell be made
                                    // current and selected, so the message that follows points at
                                    // a visible cell.
                                    if (DataGridViewSelectionMode.CellSelect != this.cStationList.SelectionMode)
                                    {
                                        this.cStationList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                                    }
                                    this.cStationList.CurrentCell = this.cStationList[iColNo, iRowNo];
                                    this.cStationList[iColNo, iRowNo].Selected = true;
                                    // The message is filled with the start and end of the allowed
                                    // IP range, converted to text.
                                    MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040003, new object[] { MILALIAStationList.RANGESTART_IPADDRESS.ToString(), MILALIAStationList.RANGEEND_IPADDRESS.ToString() });
                                    // The method still returns SUCCESS, so the caller treats
                                    // reaching an IP cell as a normal outcome.
                                    return SOLNORIAReturnCode.SUCCESS;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Get Initial Chassis Unit
        /// </summary>
        /// <param name="cCatalogData">MILALIAUnitCatalogData</param>
        /// <param name="cModuleSetting">out MILALIAModuleSetting</param>
        /// <param name="cMessageResult">IMNCMessageViewer</param>
        /// <returns>ReturnCode</returns>
        private uint GetInitialChassisUnit(MILALIAUnitCatalogData cCatalogData, out MILALIAModuleSetting cModuleSetting, IMNCMessageViewer cMessageResult)
        {
            // The out value stays null unless a chassis rack entry is matched, so callers must
            // check the out value as well as the return code.
            cModuleSetting = null;

            try
            {
                // Units flagged as EIP-supported with no module get no chassis and no warning.
                if (cCatalogData.bIsEIPSupportAndNoModule)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // Rack entries are tried in list order. The first one whose chassis is found in
                // the catalog and whose defined slot count is within MAX_CHASSIS_SLOT_COUNT is
                // used.
                int iMaxSlotCount = 0;
                foreach (Parser.CIP.RackEntryElem cRackEntry in cCatalogData.DeviceInfo.RackEntryList)
                {
                    MILALIAUnitCatalogData cChassisData = null;
                    // A failed catalog lookup aborts with SYSTEM_ERROR. A lookup that succeeds but
                    // finds nothing gives null, and the next rack entry is tried.
                    if (SOLNORIAReturnCode.SUCCESS != ((MILALIACoreCtrl)cCoreCtrl).cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(cRackEntry.VendorID, cRackEntry.ProductType, cRackEntry.ProductCode, cRackEntry.MajorRevision, out cChassisData))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if ((null != cChassisData) && (MILALIAUnitCatalogDataCtrl.MAX_CHASSIS_SLOT_COUNT >= cChassisData.DeviceInfo.DefineSlotsInRack))
                    {
                        iMaxSlotCount = 0;
                        // The first LegalSlot value sets how many slots are created. A missing or
                        // empty LegalSlot list still creates the chassis, but with zero slots.
                        if ((null != cRackEntry.LegalSlot) && (0 < cRackEntry.LegalSlot.Count))
                        {
                            iMaxSlotCount = cRackEntry.LegalSlot[0];
                        }
                        cModuleSetting = new MILALIAModuleSetting(cChassisData, iMaxSlotCount, (IMNCDirtyRelay)null, true);
                        // Each slot gets a placeholder unit built from the empty catalog entry,
                        // with its slot index and an empty name. For example, a LegalSlot list
                        // starting with 4 gives units at indices 0, 1, 2 and 3.
                        for (int iIndex = 0; iIndex < iMaxSlotCount; iIndex++)
                        {
                            MILALIAModuleLocalStationData cInitialUnit =
                                new MILALIAModuleLocalStationData(MILALIAUnitCatalogDataCtrl.cEmptyUnitCatalogData, iIndex, string.Empty, cModuleSetting, true);
                            cModuleSetting.cModuleLocalStationDataList.Add(cInitialUnit);
                        }
                        // Only the first qualifying rack entry is used.
                        break;
                    }
                }
                #region Register a warning
                // If no entry qualified, a warning is recorded on cMessageResult for the caller to
                // show, and the method returns SUCCESS with a null setting.
                if (null == cModuleSetting)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040012);
                    return SOLNORIAReturnCode.SUCCESS;
                }
                #endregion
            }
            catch
            {
                // A null catalog entry, device info or rack list ends up here as SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Figureにマウスダウン時
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        private void OnFigureMouseDown(MouseEventArgs e)
        {
            try
            {
                // Clicking the figure moves focus to the station list. Any failure while doing so
                // is ignored.
                if (cStationList != ActiveControl)
                {
                    ActiveControl = cStationList;
                }
            }
            catch
            {
                //do noting
            }
        }
        /// <summary>
        /// when the stationlist changed
        /// </summary>
        /// <param name="e">ListChangedEventArgs</param>
        private void OnStationListChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            // Any change to the bound station list, of any kind, repaints the figure.
            UpdateFigureView();
        }
        /// <summary>
        /// Figureテーブルにマウスダウン難があるか判断
        /// </summary>
        /// <param name="e">MouseEventArgs</param>
        /// <param name="bExist">bool</param>
        private void OnFigureStationCellMouseDown(System.Windows.Forms.MouseEventArgs e, ref bool bExist)
        {
            try
            {
                // The flag is cleared first, so an exception from the hit test leaves it false.
                bExist = false;
                DataGridView.HitTestInfo cHitTest = cFigureView.HitTest(e.X, e.Y);
                // A figure column stands for a station row, so a hit counts only when its column
                // index is a valid row index. For example, with 5 stations, columns 0 to 4 count,
                // while a hit outside any column (index -1) or on column 5 does not. The hit row
                // is not checked.
                if (cHitTest.ColumnIndex >= 0 && cHitTest.ColumnIndex <= (cStationList.RowCount - 1))
                {
                    bExist = true;
                }
            }
            catch
            {
                //do noting
            }
        }
        /// <summary>
        /// Refresh FigureTable
        /// </summary>
        private void UpdateFigureView()
        {
            try
            {
                //----Suspend
                this.cFigureView.SuspendLayout();
                // Invalidate only queues a repaint. ResumeLayout(true) in the finally block runs
                // on every path, including these returns, so each SuspendLayout is matched.
                this.cFigureView.Invalidate();
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.cFigureView.ResumeLayout(true);
            }
        }
        /// <summary>
        /// Get Master Station Display Index At Figure
        /// </summary>
        /// <param name="vHitTest">DataGridView.HitTestInfo</param>
        /// <param name="iToColNo">out int</param>
        /// <returns>ReturnCode</returns>
        private uint GetDropNo(DataGridView.HitTestInfo vHitTest, out int iToColNo)
        {
            // The out value stays -1 on every failure path.
            iToColNo = -1;
            try
            {
                // Only hits on the figure's first row are accepted, and any other row gives
                // SYSTEM_ERROR.
                if (0 == vHitTest.RowIndex)
                {
                    int iFromStationNo = vHitTest.ColumnIndex;
                    int DropNo = -1;
                    if (0 > iFromStationNo)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    else if (0 == iFromStationNo)
                    {
                        // A hit on column 0 drops at the first column currently scrolled into
                        // view.
                        DropNo = this.cFigureView.FirstDisplayedScrollingColumnIndex;
                    }
                    else if (iFromStationNo <= this.cStationList.RowCount - 1)
                    {
                        // A hit on a station column drops just after it. For example, with 5
                        // stations, column 2 gives 3 and column 4 gives 5.
                        DropNo = iFromStationNo + 1;
                    }
                    else
                    {
                        // A hit past the last station column drops at the end, which equals
                        // RowCount. For example, with 5 stations, column 7 gives 5.
                        DropNo = this.cStationList.RowCount;
                    }
                    // The allowed result range is 0 to RowCount inclusive. This check mainly
                    // guards the value taken from the first displayed scrolling column.
                    if (0 > DropNo || this.cStationList.RowCount < DropNo)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    iToColNo = DropNo;
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Sort StationList IP Address
        /// </summary>
        private void SortStationIPAddress()
        {
            try
            {
                #region Display Confirm Message
                DialogResult cDialogResult = MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040016);
                // Only an explicit No cancels, and any other dialog result goes on to sort.
                if (DialogResult.No == cDialogResult)
                {
                    return;
                }
                #endregion
                // Sorting is done on the configuration data, not on the grid. On failure, a
                // generic error is shown and the selection is not touched.
                uint uiRet = ((MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl).SortStationIPAddress();
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // After sorting, the grid switches to full-row selection with row 0 current and
                // selected, and the figure is scrolled so column 1 comes first. This needs at
                // least one row; otherwise the exception is caught and the generic error is shown.
                this.cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.cStationList.ClearSelection();
                this.cStationList.CurrentCell = this.cStationList[0, 0];
                this.cStationList.Rows[0].Selected = true;
                this.cFigureView.FirstDisplayedScrollingColumnIndex = 1;
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        /// <summary>
        /// Detect all device data from network
        /// </summary>
        private void DetectDeviceData()
        {
            try
            {
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                
                #region Display Confirm Message
                // The user confirms before detection starts, and only No cancels.
                DialogResult cDialogResult = MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040018);
                if (DialogResult.No == cDialogResult)
                {
                    return;
                }
                #endregion
                #region CheckSystemConfig
                List<SOLNORIAOutputWindowData> cOutputWindowDataList = new List<SOLNORIAOutputWindowData>();
                int iMessageCount = 0;
                int iUnitCount = 0;
                // The system configuration is checked before anything touches the network. Output
                // rows are collected in the list and iMessageCount counts the problems; iUnitCount
                // is not used here.
                uiRet = ((MILALIACoreCtrl)cCoreCtrl).CheckSystemConfigForDetectDevice(ref cOutputWindowDataList, out iMessageCount, out iUnitCount);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // Any problem blocks detection. The output pane is opened with the error and
                // information filters on, the rows are shown, one message is chosen, and the
                // method returns.
                if (0 < iMessageCount)
                {
                    #region Register a error
                    if (m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }
                    cOutputWindow.bErrorButtonChecked = true;
                    cOutputWindow.bInformationButtonChecked = true;
                    uiRet = cOutputWindow.ShowOutputData(cOutputWindowDataList, false, true);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    }
                    int iMaxCount = cCoreCtrl.OutputShowLimitCount();
                    #endregion
                    #region Display error message
                    // If there are more problems than the output window shows, the message reports
                    // the limit instead. For example, a limit of 100 with 150 problems shows the
                    // limit message filled with 100.
                    if (iMaxCount < iMessageCount)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080001, new object[] { iMaxCount });
                    }
                    else
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040019);
                    }
                    #endregion
                    return;
                }
                #endregion

                MILALIADetectDeviceDataCtrl cDetectDeviceDataCtrl = ((MILALIADetectDeviceDataCtrl)cCoreCtrl.cDetectDeviceDataCtrl);
                List<MILALIADetectDeviceData> cDetectDeviceDataList = null;
                MILALIAMessageViewer cMessageResult = new MILALIAMessageViewer(cCoreCtrl);
                uiRet = cDetectDeviceDataCtrl.DetectDeviceData(out cDetectDeviceDataList, cMessageResult);
                // A socket connection failure gets its own message, and any other failure gets the
                // generic one.
                if (SOLNORIAReturnCode.EASYSOCKET_CONNECTION_ERROR == uiRet)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, MILALIAMessageID.MSGID_00040017);
                    return;
                }
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // If a message was registered during detection, MSGID_00040023 is shown as a
                // confirmation that lets the user continue or stop. Any other message is shown and
                // ends the run with no station changes.
                if (cMessageResult.bMessageIsRegisterd)
                {
                    #region Display Confirm Message
                    if (MILALIAMessageID.MSGID_00040023 == cMessageResult.uiMessageID)
                    {
                        cDialogResult = cMessageResult.Show(this);
                        if (DialogResult.No == cDialogResult)
                        {
                            return;
                        }
                    }
                    else
                    {
                        cMessageResult.Show(this);
                        return;
                    }
                    #endregion
                }

                #region Register a error
                // A new viewer is used so that only messages from the conflict check are tested
                // below.
                cOutputWindowDataList = null;
                cMessageResult = new MILALIAMessageViewer(cCoreCtrl);
                // This checks the detected devices for IP conflicts with the master and with each
                // other, and returns report rows for any conflicts found.
                uiRet = CheckDetectDeviceData(cDetectDeviceDataList, out cOutputWindowDataList, cMessageResult);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                #endregion

                // With no conflicts, the output window is cleared and the station list is rebuilt.
                // From here cOutputWindowDataList holds the rebuild's report rows in place of the
                // empty conflict list.
                if (false == cMessageResult.bMessageIsRegisterd)
                {
                    #region Clear Informator
                    uiRet = cOutputWindow.ShowOutputData(new List<SOLNORIAOutputWindowData>(), true, false);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    #endregion

                    cOutputWindowDataList = null;
                    uiRet = UpdateDetectDeviceData(cDetectDeviceDataList, out cOutputWindowDataList);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    //Update Selected Master Station
                    cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    // Selection goes back to row 0 as after sorting, and the figure is scrolled so
                    // column 1 comes first.
                    cStationList.ClearSelection();
                    cStationList.CurrentCell = cStationList[0, 0];
                    cStationList.Rows[0].Selected = true;
                    cFigureView.FirstDisplayedScrollingColumnIndex = 1;

                    //Update StationList And Figure View
                    cStationList.Invalidate();
                    cFigureView.Invalidate();

                    // The success message is shown before any report rows appear.
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010010);
                }
                else
                {
                    // If conflicts were found, the registered message is shown and the station
                    // list is left unchanged. The conflict rows are then listed below.
                    cMessageResult.Show(this);
                }
                // Both paths reach this point with a non-null list: the rebuild report or the
                // conflict rows.
                if (0 < cOutputWindowDataList.Count)
                {
                    #region Register a error
                    if (m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }
                    cOutputWindow.bErrorButtonChecked = true;
                    cOutputWindow.bInformationButtonChecked = true;
                    uiRet = cOutputWindow.ShowOutputData(cOutputWindowDataList, false, true);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    }
                    #endregion
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        /// <summary>
        /// Parameter check
        /// </summary>
        /// <param name="cDetectDeviceDataList">List<MILALIADetectDeviceData></param>
        /// <param name="cOutputWindowDataList">out List<SOLNORIAOutputWindowData></param>
        /// <param name="cMessageResult">SOLNORIAMessageViewer</param>
        /// <returns>ReturnCode</returns>
        private uint CheckDetectDeviceData(List<MILALIADetectDeviceData> cDetectDeviceDataList, out List<SOLNORIAOutputWindowData> cOutputWindowDataList, SOLNORIAMessageViewer cMessageResult)
        {
            // The out value stays null when an argument is missing.
            cOutputWindowDataList = null;
            try
            {
                #region check
                //Check args
                if ((null == cDetectDeviceDataList) || (null == cMessageResult))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                #endregion

                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                cOutputWindowDataList = new List<SOLNORIAOutputWindowData>();
                {
                    //---------------------Start when the master station does not match
                    string strMessage = string.Empty;
                    SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType cMessageType;
                    // One message text and type are used for every row, each filled with an IP
                    // address and a unit name.
                    uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00090003, out strMessage, out cMessageType);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    List<MILALIADetectDeviceData> cList = new List<MILALIADetectDeviceData>();
                    // Row 0 of the station grid is taken as the master station.
                    IMNCEIPStationBindingAdapter cMasterStation = (IMNCEIPStationBindingAdapter)cStationList.Rows[0].DataBoundItem;
                    // If any detected device has the master's IP, the master itself is reported
                    // first, followed by each detected device with that IP.
                    if (cDetectDeviceDataList.Any(data => data.cIPAddress.Equals(cMasterStation.cIPAddress)))
                    {
                        cOutputWindowDataList.Add(new SOLNORIAOutputWindowData(strMessage, cMessageType, null, new object[] {cMasterStation.cIPAddress.ToString(), cMasterStation.strUnitName }));
                        cList = cDetectDeviceDataList.FindAll(data => data.cIPAddress.Equals(cMasterStation.cIPAddress));
                    }
                    //---------------------End when the master station does not match
                    var cDuplicateIPAddressList = from data in cDetectDeviceDataList
                                                  group data by data.cIPAddress into @group
                                                  where @group.Count() > 1 && !@group.Key.Equals(cMasterStation.cIPAddress)
                                                  select @group.Key;
                    // The grouping query runs when FindAll uses it. It adds every device whose IP
                    // is shared with another detected device, leaving out the master's IP because
                    // that case was handled above. For example, with master IP A and detected IPs
                    // A, B, B and C, rows are made for the master, the A device and both B
                    // devices, but not for C.
                    cList.AddRange(cDetectDeviceDataList.FindAll(data => cDuplicateIPAddressList.Any(duplicate => duplicate.Equals(data.cIPAddress))));
                    MILALIAUnitCatalogDataCtrl cProtocolUnitCatalogDataCtrl = ((MILALIACoreCtrl)cCoreCtrl).cProtocolUnitCatalogDataCtrl;
                    foreach (MILALIADetectDeviceData cData in cList)
                    {
                        MILALIAUnitCatalogData cCatalogData = null;
                        string strUnitName = string.Empty;
                        uiRet = cProtocolUnitCatalogDataCtrl.GetOneUnitCatalogData(cData.usVendCode, cData.usProdType, cData.usProdCode, cData.byteMajRev, out cCatalogData);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        // The catalog name is preferred. A device the catalog does not know is
                        // reported by the name it gave itself.
                        if (null == cCatalogData)
                        {
                            strUnitName = cData.strUnitName;
                        }
                        else
                        {
                            strUnitName = cCatalogData.strUnitName;
                        }
                        cOutputWindowDataList.Add(new SOLNORIAOutputWindowData(strMessage, cMessageType, null, new object[] { cData.cIPAddress.ToString(), strUnitName }));
                    }
                }
                // Any row at all registers the conflict message, which the caller takes as the
                // signal not to update stations.
                if (0 < cOutputWindowDataList.Count)
                {
                    cMessageResult.SetMessage(MILALIAMessageID.MSGID_00040022);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Update StationList by Detect Device Data
        /// </summary>
        /// <param name="cDetectDeviceDataList">List<MILALIADetectDeviceData></param>
        /// <param name="cOutputWindowDataList">out List<SOLNORIAOutputWindowData></param>
        /// <returns>ReturnCode</returns>
        private uint UpdateDetectDeviceData(List<MILALIADetectDeviceData> cDetectDeviceDataList, out List<SOLNORIAOutputWindowData> cOutputWindowDataList)
        {
            cOutputWindowDataList = null;
            try
            {
                #region check
                //Check args
                if (null == cDetectDeviceDataList)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                #endregion
                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                cOutputWindowDataList = new List<SOLNORIAOutputWindowData>();
                // The wait cursor stays on for the whole rebuild and is restored on dispose,
                // including on early returns.
                using (new SOLNORIACurrentCursor(Cursors.WaitCursor)) 
                {
                    // Detected devices are ordered by IPv4 address as a number. Reversing the
                    // address bytes makes a little-endian BitConverter read the first octet as the
                    // highest byte. For example, bytes a.b.c.d become a·2^24 + b·2^16 + c·2^8 + d.
                    MILALIAConfigurationSettingDataCtrl cConfigurationDataCtrl = (MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl;
                    //--Sort Detect Device Data
                    var cSortedDetectDeviceDataList = cDetectDeviceDataList.OrderBy(data =>
                        BitConverter.ToUInt32(data.cIPAddress.GetAddressBytes().Reverse().ToArray(), 0));
                    //--Delete Station List
                    List<MILALIALocalStationBindingAdapter> cDeleteList = new List<MILALIALocalStationBindingAdapter>();
                    // A non-master station is marked for deletion when no detected device matches
                    // its vendor code, product type, product code, major revision and IP all
                    // together. So a station whose model matches but whose IP differs is deleted
                    // too.
                    foreach (IMNCEIPStationBindingAdapter cStation in cConfigurationDataCtrl.cStationBindingAdapterList)
                    {
                        if (false == cStation.bIsMasterStation)
                        {
                            MILALIAUnitCatalogData cUnitCatalogData = ((MILALIALocalStationBindingAdapter)cStation).cUnitCatalogData;
                            if (false == cSortedDetectDeviceDataList.Any(data =>
                                ((cUnitCatalogData.DeviceInfo.VendCode == data.usVendCode) &&
                                (cUnitCatalogData.DeviceInfo.ProdType == data.usProdType) &&
                                (cUnitCatalogData.DeviceInfo.ProdCode == data.usProdCode) &&
                                (cUnitCatalogData.DeviceInfo.MajRev == data.byteMajRev) &&
                                data.cIPAddress.Equals(cStation.cIPAddress))))
                            {
                                cDeleteList.Add((MILALIALocalStationBindingAdapter)cStation);
                            }
                        }
                    }
                    // Each station to delete gets a report row with its IP and unit name before
                    // all of them are removed in one DeleteStation call.
                    if (0 < cDeleteList.Count)
                    {
                        //----output data
                        string strMessage = string.Empty;
                        SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType cMessageType;
                        uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00090001, out strMessage, out cMessageType);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        foreach (MILALIALocalStationBindingAdapter cStation in cDeleteList)
                        {
                            cOutputWindowDataList.Add(new SOLNORIAOutputWindowData(
                                strMessage, 
                                cMessageType, 
                                null, 
                                new object[] { cStation.cIPAddress.ToString(), cStation.strUnitName }));
                        }
                        //----Delete
                        uiRet = cConfigurationDataCtrl.DeleteStation(cDeleteList);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    //--Enrol Proper Data
                    foreach (MILALIADetectDeviceData cData in cSortedDetectDeviceDataList)
                    {
                        // Each detected device, in IP order, is passed to AddUnitForDetectDevice
                        // with the same report list. The first failure stops the rest with
                        // SYSTEM_ERROR, and deletions already made stay in place.
                        uiRet = AddUnitForDetectDevice(cData, ref cOutputWindowDataList);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
