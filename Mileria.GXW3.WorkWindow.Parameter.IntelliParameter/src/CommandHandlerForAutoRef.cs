/*
 * Edits the auto-refresh settings of an intelligent module parameter grid. Each data cell of the
 * C1FlexGrid holds an IntelliParameterItemData as user data, and grid column N maps to that item's
 * channel N-1. Edits such as sequential device assignment, deletion, unit-label batch settings and
 * refresh-mode changes update the item data and often the grid text. They then push the result to
 * the project through the project data access object and rebuild the used-device-name dictionary
 * that duplicate checks read. Behaviour branches on the refresh type (0, 1 or 2) held by the
 * auto-refresh UI data, and device-name arithmetic and range tests go through an
 * IntelliModuleDeviceManager built for the project's PC series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using DeviceAnalyzer = Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Entity_ProjectInfo_Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using IntelliUnitModuleDef_DeviceInfoTableInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.DeviceInfoTableInfo;
using GLOBALIZE = Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// Keeps only references handed over by its owner plus a device manager and a string table.
    /// Every operation reads and writes the shared grid, parameter data and project objects
    /// directly, and it reaches back to the owner only through the stored callbacks.
    /// </summary>
    public class CommandHandlerForAutoRef
    {
        /// <summary>
        /// Chooses what ExecSubBatchSettingForUnitLabel writes into each editable channel.
        /// RecommendedSetting decides enable or disable per channel from that channel's access
        /// authority.
        /// </summary>
        public enum BatchSettingModeForUnitLabel : uint
        {
            EnableAll,
            DisableAll,
            RecommendedSetting
        }
        /// <summary>
        /// The numeric values double as indexes into the two-element array returned by
        /// ExecGetOcupiedPoint.
        /// </summary>
        public enum AutoRefreshTransferType
        {
            FromCpu = 0,
            ToCpu = 1
        }
        /// <summary>
        /// Bits per word. Bit sizes are divided by this to get word points, so a 48-bit data size
        /// counts as 3 points. Automatic device assignment skips sizes below it.
        /// </summary>
        const uint BitSizeOfWordDevice = 16;
        /// <summary>
        /// Created in the constructor for the project's PC series. Every device-name check, offset
        /// calculation and range test in this class goes through it.
        /// </summary>
        private IntelliModuleDeviceManager m_deviceManager = null;
        private C1FlexGrid m_ParameterGrid = null;
        private IntelliParameterData m_ParameterData = null;
        /// <summary>
        /// Public, so other code can reach the same project data access object. Here it supplies
        /// the PC series ID and persists item data after edits.
        /// </summary>
        public IntelliParameterProjectDataAccess m_ProjectDataAccessIF = null;
        private UpdateTreeView m_CallBackUpdateTreeViewMethod = null;
        private UpdateParameterView m_CallBackUpdateParameterViewMethod = null;
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_ResourceManager = null;
        private UpdateCellStyle m_CallBackUpdateCellStyle = null;
        private SetDefaultValueForAll m_CallBackSetDefaultValueForAll = null;
        private UpdateUndoRedoList m_CallBackUpdateUndoRedoList = null;
        /// <summary>
        /// Stores the supplied grid, data objects and callbacks as given, without null checks.
        /// projectData must be non-null, because its PC series ID is read here to build the device
        /// manager.
        /// </summary>
        public CommandHandlerForAutoRef(C1FlexGrid targetGrid, IntelliParameterData parameterData, IntelliParameterProjectDataAccess projectData, UpdateParameterView callBackUpdateMethodView, UpdateTreeView callBackUpdateTreeView, UpdateCellStyle callBackUpdateCellStyle, SetDefaultValueForAll callBackSetDefaultValueForAll, UpdateUndoRedoList CallBackUpdateUndoRedoList)
            : base()
        {
            m_ParameterGrid = targetGrid;
            m_ParameterData = parameterData;
            m_ProjectDataAccessIF = projectData;
            // The device manager is fixed to the PC series read at construction time.
            m_deviceManager = new IntelliModuleDeviceManager(projectData.GetPcSeriesID());
            m_CallBackUpdateParameterViewMethod = callBackUpdateMethodView;
            m_CallBackUpdateTreeViewMethod = callBackUpdateTreeView;
            m_CallBackUpdateCellStyle = callBackUpdateCellStyle;
            m_CallBackSetDefaultValueForAll = callBackSetDefaultValueForAll;
            m_CallBackUpdateUndoRedoList = CallBackUpdateUndoRedoList;
            // The string table supplies the message and caption text for the confirmation and
            // error dialogs shown later.
            m_ResourceManager = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
        }
        /// <summary>
        /// Covers rows 1..Rows.Count and columns 1..Cols.Count, leaving out the fixed row and
        /// column 0. The end values equal the counts, which is one past the last valid index. Loops
        /// below run up to them inclusively, and ExecSubGetUserData returns null for that extra
        /// index, so it is skipped.
        /// </summary>
        private ST_SELECTED_CELL_INFO ExecSubGetAllCellRange()
        {
            ST_SELECTED_CELL_INFO stAllCellRange = new ST_SELECTED_CELL_INFO();
            stAllCellRange.rowSt = 1;
            stAllCellRange.rowEd = m_ParameterGrid.Rows.Count;
            stAllCellRange.colSt = 1;
            stAllCellRange.colEd = m_ParameterGrid.Cols.Count;
            return stAllCellRange;
        }
        /// <summary>
        /// Copies the grid selection's r1, r2, c1 and c2 into the range struct unchanged.
        /// </summary>
        private ST_SELECTED_CELL_INFO ExecSubGetSelectedCellRange()
        {
            ST_SELECTED_CELL_INFO stSelectedCellRange = new ST_SELECTED_CELL_INFO();
            CellRange s = m_ParameterGrid.Selection;
            stSelectedCellRange.rowSt = s.r1;
            stSelectedCellRange.rowEd = s.r2;
            stSelectedCellRange.colSt = s.c1;
            stSelectedCellRange.colEd = s.c2;
            return stSelectedCellRange;
        }
        /// <summary>
        /// Starts from the current selection. For refresh type 2 it widens the rows to the whole
        /// grid but keeps the selected columns, so assignment and deletion in that mode cover every
        /// row of those columns.
        /// </summary>
        private ST_SELECTED_CELL_INFO ExecSubGetAutoDevSettingRange()
        {
            ST_SELECTED_CELL_INFO stSelectedRange = new ST_SELECTED_CELL_INFO();
            stSelectedRange = ExecSubGetSelectedCellRange();
            if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                stSelectedRange.rowSt = ExecSubGetAllCellRange().rowSt;
                stSelectedRange.rowEd = ExecSubGetAllCellRange().rowEd;
            }
            return stSelectedRange;
        }
        /// <summary>
        /// Looks up the item stored behind a cell. A cell inside a merged range is redirected to
        /// that range's top-left cell, where the grid keeps the user data. Returns null for row or
        /// column 0, for indexes at or past the row or column count, and when the grid throws
        /// ArgumentOutOfRangeException. Callers treat null as a cell to skip.
        /// </summary>
        public object ExecSubGetUserData(int iRow, int iCol)
        {
            // Only the first merged range that contains the cell is used for the redirect.
            for (int i = 0; i < m_ParameterGrid.MergedRanges.Count; i++)
            {
                if (iRow >= m_ParameterGrid.MergedRanges[i].TopRow
                    && iRow <= m_ParameterGrid.MergedRanges[i].BottomRow
                    && iCol >= m_ParameterGrid.MergedRanges[i].LeftCol
                    && iCol <= m_ParameterGrid.MergedRanges[i].RightCol)
                {
                    iRow = m_ParameterGrid.MergedRanges[i].TopRow;
                    iCol = m_ParameterGrid.MergedRanges[i].LeftCol;
                    break;
                }
            }
            ST_SELECTED_CELL_INFO stSelectedRange = new ST_SELECTED_CELL_INFO();

            // rowEd and colEd equal the counts here, so the >= tests reject the index one past the
            // last row or column.
            stSelectedRange = ExecSubGetAllCellRange();
            if (iRow < stSelectedRange.rowSt || iRow >= stSelectedRange.rowEd)
            {
                return null;
            }
            if (iCol < stSelectedRange.colSt || iCol >= stSelectedRange.colEd)
            {
                return null;
            }
            object objUserData;
            try
            {
                // An index that passes the checks above can still be refused by the grid; that
                // case also yields null.
                objUserData = m_ParameterGrid.GetUserData(iRow, iCol);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
            return objUserData;

        }
        /// <summary>
        /// Entry point for automatic device assignment over the current selection, or over all rows
        /// in type 2. bRSettingCancel comes back true when a name about to be assigned was outside
        /// the device range.
        /// </summary>
        public void ExecAutoDeviceSetting(Common.UndoRedoController UndoInfoCtrl, Common.OperationData redoData, string startDeviceName, ref bool bRSettingCancel)
        {
            ST_SELECTED_CELL_INFO stSelectedRange = ExecSubGetAutoDevSettingRange();
            ExecSubAutoDeviceSetting(UndoInfoCtrl, redoData, startDeviceName, stSelectedRange, ref bRSettingCancel);
        }
        /// <summary>
        /// Walks the range row by row and gives startDeviceName to the first qualifying cell. It
        /// then advances the name by that cell's size, ready for the next cell. A cell qualifies
        /// when it holds editable auto-refresh item data with a device symbol and a data size of at
        /// least 16 bits. An empty start name selects buffer mode, in which every qualifying cell
        /// is set to the empty string. The method ends by adding redoData to UndoInfoCtrl, writing
        /// project data and rebuilding the used-device dictionary, even after a cancel.
        /// </summary>
        private void ExecSubAutoDeviceSetting(Common.UndoRedoController UndoInfoCtrl, Common.OperationData redoData, string startDeviceName, ST_SELECTED_CELL_INFO stSelectedRange, ref bool bRSettingCancel)
        {
            ST_INTELLI_DEVICE_DETAIL_INFO stCurrentInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            string szPreDevName = "";
            bool bGetNextStatus = true;
            UInt32 wOccupiedPointsPerItem = 0;
            UInt32 wDeviceSetSize = 0;
            List<IntelliParameterItemData> listTargetItemData = new List<IntelliParameterItemData>();
            uint wPerDevicePointSize = 0;
            bool bBufferMode = false;
            if (startDeviceName == "")
            {
                bBufferMode = true;
                szPreDevName = "";
            }
            else
            {
                // Bit size of one point of the start device. Dividing a cell's data size by it
                // gives the step to the next name. For a 32-bit item this is a step of 2 on a
                // 16-bit-point device and 32 on a 1-bit-point device.
                wPerDevicePointSize = m_deviceManager.GetIntelliDeviceDetailInfo(startDeviceName.ToUpper(GLOBALIZE.GXW3CultureInfo.CurrentCulture), m_ProjectDataAccessIF.GetPcSeriesID()).dwBitSize;
                bBufferMode = false;
                szPreDevName = startDeviceName;
            }
            // Reset on every call, so a true result always comes from this run.
            bRSettingCancel = false;

            // rowEd is inclusive. With the whole-grid range, the last iteration reaches the index
            // past the end, which ExecSubGetUserData turns into null.
            for (int row = stSelectedRange.rowSt; row <= stSelectedRange.rowEd; row++)
            {
                // A row that touches any merged range is handled by the second branch, which fills
                // at most one cell in the row.
                bool isMargedCellRow = false;
                for (int i = 0; i < m_ParameterGrid.MergedRanges.Count; i++)
                {
                    if (row >= m_ParameterGrid.MergedRanges[i].TopRow && row <= m_ParameterGrid.MergedRanges[i].BottomRow)
                    {
                        isMargedCellRow = true;
                        break;
                    }
                }

                if (!isMargedCellRow)
                {
                    for (int col = stSelectedRange.colSt; col <= stSelectedRange.colEd; col++)
                    {
                        // After a cancel, every remaining column and row is passed over without
                        // changes.
                        if (bRSettingCancel) break;

                        object obj = ExecSubGetUserData(row, col);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;

                            // Items that are not auto-refresh editable, and channels rejected by
                            // IsEdittableItemOnSynchoSetting, keep their current value.
                            if (!m_ParameterData.IsAutoRefreshEditControl(itemData) || !m_ParameterData.IsEdittableItemOnSynchoSetting(itemData, (ushort)(col - 1)))
                            {
                                continue;
                            }

                            ST_INTELLI_DEVICE_DETAIL_INFO stDeviceInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                            itemData.GetAssignDetailInfo((ushort)(col - 1), ref stDeviceInfo);
                            // An item with no assigned device symbol has nothing to receive a
                            // device.
                            if (null == stDeviceInfo.szDeviceSymbol)
                            {
                                continue;
                            }

                            wDeviceSetSize = itemData.GetDataSize((ushort)(col - 1), false);
                            // Data smaller than one word (16 bits) is not given a device here.
                            if (wDeviceSetSize < BitSizeOfWordDevice)
                            {
                                continue;
                            }
                            // The name about to be written must be in range. Otherwise the walk
                            // stops with bRSettingCancel set, and cells filled earlier in this
                            // call keep their new values.
                            if (!bBufferMode)
                            {
                                if (!m_deviceManager.IsDeviceRange(szPreDevName))
                                {
                                    bRSettingCancel = true;
                                    break;
                                }
                            }

                            // The old value is read first, so an undo entry with before and after
                            // text is recorded only when redoData is non-null and the value really
                            // changes.
                            string szPreviousValue = "";
                            itemData.GetParameterData((ushort)(col - 1), ref szPreviousValue);
                            itemData.SetParameterData((ushort)(col - 1), szPreDevName);
                            if (null != redoData && szPreviousValue != szPreDevName)
                            {
                                Common.EdittingData itemEdittingData = new Common.EdittingData();
                                itemEdittingData.Row = row;
                                itemEdittingData.Col = col;
                                itemEdittingData.BeforeString = szPreviousValue;
                                itemEdittingData.AfterString = szPreDevName;
                                redoData.AddData(itemEdittingData);
                            }
                            // Brings bit-specified items on the same device into line with the new
                            // value. In buffer mode it clears them instead.
                            ExecSubUpdateBlockDataAtDeviceMode(itemData, row, col, (ushort)(col - 1), bBufferMode);
                            listTargetItemData.Add(itemData);

                            // The grid shows the raw device name, or empty in buffer mode.
                            this.m_ParameterGrid[row, col] = szPreDevName;

                            // Buffer mode writes the same empty value everywhere, so there is no
                            // name to advance.
                            if (bBufferMode)
                            {
                                continue;
                            }
                            // Advances by this cell's occupied points. If GetIncreasedDeviceNo
                            // returns false, the current column loop stops after this cell and the
                            // row loop stops below.
                            wOccupiedPointsPerItem = wDeviceSetSize / wPerDevicePointSize;
                            bGetNextStatus = ExecGetIncreasedDeviceNo(szPreDevName, wOccupiedPointsPerItem, ref stCurrentInfo);
                            szPreDevName = stCurrentInfo.szDeviceName;
                            if (!bGetNextStatus)
                            {
                                break;
                            }
                        }
                    }//end of for (int col = stSelectedRange.colSt; col <= stSelectedRange.colEd; col++) {
                    // A failed advance ends the row loop as well; otherwise processing continues
                    // with the next row.
                    if (bGetNextStatus)
                    {
                        continue;
                    }
                    break;
                }
                else
                {
                    // Merged rows are scanned from column 1, whatever start column was selected.
                    for (int col = 1; col <= stSelectedRange.colEd; col++)
                    {
                        if (bRSettingCancel) break;

                        object obj = ExecSubGetUserData(row, col);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                            // The first data cell that is not auto-refresh editable ends the scan
                            // of this merged row.
                            if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
                            {
                                break;
                            }

                            // These checks repeat the non-merged branch for the cell that passed
                            // the editability test above.
                            if (!m_ParameterData.IsAutoRefreshEditControl(itemData) || !m_ParameterData.IsEdittableItemOnSynchoSetting(itemData, (ushort)(col - 1)))
                            {
                                continue;
                            }

                            ST_INTELLI_DEVICE_DETAIL_INFO stDeviceInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                            itemData.GetAssignDetailInfo((ushort)(col - 1), ref stDeviceInfo);
                            if (null == stDeviceInfo.szDeviceSymbol)
                            {
                                continue;
                            }

                            wDeviceSetSize = itemData.GetDataSize((ushort)(col - 1), false);
                            if (wDeviceSetSize < BitSizeOfWordDevice)
                            {
                                continue;
                            }
                            if (!bBufferMode)
                            {
                                if (!m_deviceManager.IsDeviceRange(szPreDevName))
                                {
                                    bRSettingCancel = true;
                                    break;
                                }
                            }

                            string szPreviousValue = "";
                            itemData.GetParameterData((ushort)(col - 1), ref szPreviousValue);
                            itemData.SetParameterData((ushort)(col - 1), szPreDevName);
                            if (null != redoData && szPreviousValue != szPreDevName)
                            {
                                Common.EdittingData itemEdittingData = new Common.EdittingData();
                                itemEdittingData.Row = row;
                                itemEdittingData.Col = col;
                                itemEdittingData.BeforeString = szPreviousValue;
                                itemEdittingData.AfterString = szPreDevName;
                                redoData.AddData(itemEdittingData);
                            }
                            ExecSubUpdateBlockDataAtDeviceMode(itemData, row, col, (ushort)(col - 1), bBufferMode);
                            listTargetItemData.Add(itemData);

                            this.m_ParameterGrid[row, col] = szPreDevName;

                            // In a merged row only the first qualifying cell is filled, in buffer
                            // mode as well.
                            if (bBufferMode)
                            {
                                break;
                            }
                            // Both outcomes of the advance leave the column loop. A failed advance
                            // then also stops the row loop below.
                            wOccupiedPointsPerItem = wDeviceSetSize / wPerDevicePointSize;
                            bGetNextStatus = ExecGetIncreasedDeviceNo(szPreDevName, wOccupiedPointsPerItem, ref stCurrentInfo);
                            szPreDevName = stCurrentInfo.szDeviceName;
                            if (bGetNextStatus)
                            {
                                break;
                            }
                            break;
                        }

                    }//end of for (int col = 1; col <= stSelectedRange.colEd; col++) {
                    if (bGetNextStatus)
                    {
                        continue;
                    }
                    break;


                }
            }

            // redoData is added even when no entry was recorded into it, and even when it is null.
            if (null != UndoInfoCtrl)
            {
                UndoInfoCtrl.AddOperationData(redoData);
            }

            // Persists all auto-refresh item data and then rebuilds the used-device dictionary
            // from it, so duplicate checks see the new assignments.
            ExecWritePrjDataForAutoRef();
            ExecCreateUsedDeviceDic();
        }
        /// <summary>
        /// Clears device input over the current selection, or over all rows in type 2. Changes are
        /// recorded into redoData where the chosen path supports it.
        /// </summary>
        public void ExecDeleteDeviceInputValue(ref Common.OperationData redoData)
        {
            ST_SELECTED_CELL_INFO stSelectedRange = ExecSubGetAutoDevSettingRange();
            ExecDeleteDeviceInputValue(stSelectedRange, ref redoData);
        }
        /// <summary>
        /// What clearing means depends on the refresh type. Type 1 resets each writable channel to
        /// its default, but only when a combo entry with that value exists. Type 2 clears the whole
        /// RD assignment once per call. Type 0 clears the channel and its bit-specified siblings
        /// and records undo entries. In merged rows, only the first data cell scanned from column 1
        /// is processed.
        /// </summary>
        public void ExecDeleteDeviceInputValue(ST_SELECTED_CELL_INFO stSelectedRange, ref Common.OperationData redoData)
        {
            bool bUnitLabelEditResetDone = true;
            bool bRdBlockEditResetDone = false;
            List<IntelliParameterItemData> listTargetItemData = new List<IntelliParameterItemData>();
            

            for (int row = stSelectedRange.rowSt; row <= stSelectedRange.rowEd; row++)
            {
                bool isMargedCellRow = false;
                for (int i = 0; i < m_ParameterGrid.MergedRanges.Count; i++)
                {
                    if (row >= m_ParameterGrid.MergedRanges[i].TopRow && row <= m_ParameterGrid.MergedRanges[i].BottomRow)
                    {
                        isMargedCellRow = true;
                        break;
                    }
                }

                if (!isMargedCellRow)
                {
                    for (int col = stSelectedRange.colSt; col <= stSelectedRange.colEd; col++)
                    {
                        object obj = ExecSubGetUserData(row, col);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                            if (m_ParameterData.IsAutoRefreshEditControl(itemData))
                            {
                                // Type 1 spreads the default through
                                // ExecSubUpdateBlockDataAtUnitLabelMode. That call copies the
                                // value to every editable grid cell holding a non-empty value,
                                // writes project data and rebuilds the dictionary on each use.
                                if (1 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                                {

                                    // Read-only channels keep their value in type 1.
                                    if (itemData.IsReadOnly((ushort)(col - 1)))
                                    {
                                        continue;
                                    }
                                    string szComboIndexValue = null;
                                    int iLatchComboIndex = m_ParameterGrid.ComboBoxEditor.SelectedIndex;

                                    List<ST_COMBOBOX> stCboBoxList = new List<ST_COMBOBOX>();
                                    itemData.GetComboBox((ushort)(col - 1), ref stCboBoxList);
                                    UVALUE uVal = new UVALUE("");
                                    itemData.GetDefaultValue((ushort)(col - 1), ref uVal);
                                    // Finds the combo display text for the default value. It
                                    // becomes the grid text of every cell the spread reaches.
                                    foreach (ST_COMBOBOX stCbo in stCboBoxList)
                                    {
                                        if (stCbo.strValue == uVal.m_strValue)
                                        {
                                            szComboIndexValue = stCbo.strComboBox;
                                            break;
                                        }
                                    }

                                    // When no combo entry has the default value, the channel is
                                    // left unchanged.
                                    if (null != szComboIndexValue)
                                    {
                                        itemData.SetParameterData((ushort)(col - 1), uVal.m_strValue);
                                        ExecSubUpdateBlockDataAtUnitLabelMode(itemData, row, col, (ushort)(col - 1), szComboIndexValue);
                                    }
                                }
                                else if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                                {
                                    // The RD reset covers the whole grid at once, so later cells
                                    // in the same call skip it.
                                    if (!bRdBlockEditResetDone)
                                    {
                                        ExecSubUpdateBlockDataAtRdDeviceMode("");
                                        bRdBlockEditResetDone = true;
                                    }
                                }
                                else if (0 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                                {
                                    // Before and after values are compared because the delete may
                                    // change nothing, for example when the channel was already
                                    // empty.
                                    string szBeforeValue = "";
                                    itemData.GetParameterData((ushort)(col - 1), ref szBeforeValue);
                                    // Delete mode clears this channel, its grid cell and any
                                    // bit-specified items on the same device.
                                    ExecSubUpdateBlockDataAtDeviceMode(itemData, row, col, (ushort)(col - 1), true);
                                    string szAfterValue = "";
                                    itemData.GetParameterData((ushort)(col - 1), ref szAfterValue);
                                    if (null != redoData && szBeforeValue != szAfterValue)
                                    {
                                        Common.EdittingData itemEdittingData = new Common.EdittingData();
                                        itemEdittingData.Row = row;
                                        itemEdittingData.Col = col;
                                        itemEdittingData.BeforeString = szBeforeValue;
                                        itemEdittingData.AfterString = szAfterValue;
                                        redoData.AddData(itemEdittingData);
                                    }
                                }
                                // The item is collected after any refresh-type branch, including
                                // type 1 cells that were left unchanged.
                                listTargetItemData.Add(itemData);

                                if (false == bUnitLabelEditResetDone)
                                {

                                    break;
                                }
                            }
                        }
                    }
                    if (false == bUnitLabelEditResetDone)
                    {

                        break;
                    }
                }
                else
                {
                    // Merged rows are handled like the block above, but only the first data cell
                    // from column 1 is treated, and a cell that is not auto-refresh editable ends
                    // the row.
                    for (int colInMarged = 1; colInMarged <= stSelectedRange.colEd; colInMarged++)
                    {
                        object obj = ExecSubGetUserData(row, colInMarged);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                            if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
                            {
                                break;
                            }

                            if (1 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                            {
                                if (itemData.IsReadOnly((ushort)(colInMarged - 1)))
                                {
                                    continue;
                                }
                                string szComboIndexValue = null;
                                int iLatchComboIndex = m_ParameterGrid.ComboBoxEditor.SelectedIndex;

                                List<ST_COMBOBOX> stCboBoxList = new List<ST_COMBOBOX>();
                                itemData.GetComboBox((ushort)(colInMarged - 1), ref stCboBoxList);
                                UVALUE uVal = new UVALUE("");
                                itemData.GetDefaultValue((ushort)(colInMarged - 1), ref uVal);
                                foreach (ST_COMBOBOX stCbo in stCboBoxList)
                                {
                                    if (stCbo.strValue == uVal.m_strValue)
                                    {
                                        szComboIndexValue = stCbo.strComboBox;
                                        break;
                                    }
                                }

                                if (null != szComboIndexValue)
                                {
                                    itemData.SetParameterData((ushort)(colInMarged - 1), uVal.m_strValue);
                                    ExecSubUpdateBlockDataAtUnitLabelMode(itemData, row, colInMarged, (ushort)(colInMarged - 1), szComboIndexValue);
                                }
                            }
                            else if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                            {
                                if (!bRdBlockEditResetDone)
                                {
                                    ExecSubUpdateBlockDataAtRdDeviceMode("");
                                    bRdBlockEditResetDone = true;
                                }
                            }
                            else if (0 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
                            {
                                string szBeforeValue = "";
                                itemData.GetParameterData((ushort)(colInMarged - 1), ref szBeforeValue);
                                ExecSubUpdateBlockDataAtDeviceMode(itemData, row, colInMarged, (ushort)(colInMarged - 1), true);
                                string szAfterValue = "";
                                itemData.GetParameterData((ushort)(colInMarged - 1), ref szAfterValue);
                                if (null != redoData && szBeforeValue != szAfterValue)
                                {
                                    Common.EdittingData itemEdittingData = new Common.EdittingData();
                                    itemEdittingData.Row = row;
                                    itemEdittingData.Col = colInMarged;
                                    itemEdittingData.BeforeString = szBeforeValue;
                                    itemEdittingData.AfterString = szAfterValue;
                                    redoData.AddData(itemEdittingData);
                                }
                            }
                            listTargetItemData.Add(itemData);

                            if (false == bUnitLabelEditResetDone)
                            {

                                break;
                            }

                            // Only the first data cell of a merged row is processed.
                            break;
                        }
                    }//end of for (int colInMarged = 1; colInMarged <= stSelectedRange.colEd; colInMarged++) {
                    if (false == bUnitLabelEditResetDone)
                    {
                        break;
                    }
                }
            }

        }
        /// <summary>
        /// Resets channel 0 of the item to its default value. For combo-box input, column 1 of the
        /// row shows the combo text of each entry whose value equals the default, and the cell
        /// style is refreshed. Channel 0 is then written to the project for every input format, and
        /// failure raises IntelliModuleSystemException(5).
        /// </summary>
        public void ExecSubRefreshGroup(int iRow, IntelliParameterItemData itemData)
        {
            InputFormat inputFormat = InputFormat.Format_NA;
            UVALUE uVal = new UVALUE();
            // Column 1 maps to channel 0, the only channel this method touches.
            int i = 1;
            itemData.GetDefaultValue((ushort)(i - 1), ref uVal);
            itemData.GetInputFormat((ushort)(i - 1), ref inputFormat);
            if (InputFormat.Format_ComboBox == inputFormat)
            {
                itemData.SetParameterData((ushort)(i - 1), uVal.Getstring());
                List<ST_COMBOBOX> stCboBoxList = new List<ST_COMBOBOX>();
                itemData.GetComboBox((ushort)(i - 1), ref stCboBoxList);
                foreach (ST_COMBOBOX stCbo in stCboBoxList)
                {
                    if (stCbo.strValue == uVal.Getstring())
                    {

                        this.m_ParameterGrid[iRow, i] = stCbo.strComboBox;
                        m_CallBackUpdateCellStyle(itemData, iRow, i, (ushort)(i - 1), uVal.Getstring());
                    }
                }
            }

            // When the write fails, the item and grid have already changed before code 5 is
            // raised.
            if (false == m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (ushort)(i - 1), 0))
            {
                throw new IntelliModuleSystemException(5);
            }

        }
        /// <summary>
        /// Works like ExecSubRefreshGroup for plain input. The default value goes to channel 0, is
        /// shown as-is in column 1 and restyled, and is then written, with code 5 on failure.
        /// </summary>
        public void ExecSubRefreshNo(int iRow, IntelliParameterItemData itemData)
        {
            UVALUE uVal = new UVALUE();
            int i = 1;
            itemData.GetDefaultValue((ushort)(i - 1), ref uVal);
            itemData.SetParameterData((ushort)(i - 1), uVal.Getstring());

            this.m_ParameterGrid[iRow, i] = uVal.Getstring();

            m_CallBackUpdateCellStyle(itemData, iRow, i, (ushort)(i - 1), uVal.Getstring());

            if (false == m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (ushort)(i - 1), 0))
            {
                throw new IntelliModuleSystemException(5);
            }
        }
        /// <summary>
        /// Builds the text start + delimiter + end for a block of dwDevicePoints word points. An
        /// empty or null start returns only the delimiter, and zero points raises code 6. A device
        /// with bit size 0 also raises code 6, and a failed offset raises code 7. The end lies
        /// dwDevicePoints-1 units past the start, or dwDevicePoints*16-1 units for a 1-bit device;
        /// for 4 points that is 3 or 63.
        /// </summary>
        public string ExecGetDeviceRangeValue(string szStDeviceName, uint dwDevicePoints)
        {
            ST_INTELLI_DEVICE_DETAIL_INFO stInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            if (string.IsNullOrEmpty(szStDeviceName))
            {
                return AutoDeviceSettingForm.SzDeviceRangeDelimiter;
            }
            if (dwDevicePoints < 1)
            {
                throw new IntelliModuleSystemException(6);
            }
            //プログラムの構成上、ワード分割されているデバイス先頭の名称
            //が入力されることはないので端点のデバイスはすべてビットデバイス
            //または、ワードデバイスでよい
            UInt32 wEndPoint = dwDevicePoints - 1;
            // The start device's point size decides whether the end offset counts whole points or
            // single bits.
            UInt32 dwDevBitSize = m_deviceManager.GetIntelliDeviceDetailInfo(szStDeviceName.ToUpper(GLOBALIZE.GXW3CultureInfo.CurrentCulture), m_ProjectDataAccessIF.GetPcSeriesID()).dwBitSize;
            if (0 == dwDevBitSize)
            {
                throw new IntelliModuleSystemException(6);
            }
            if (1 == dwDevBitSize)
            {
                wEndPoint = dwDevicePoints * BitSizeOfWordDevice - 1;
            }

            if (!ExecGetIncreasedDeviceNo(szStDeviceName, wEndPoint, ref stInfo))
            {
                throw new IntelliModuleSystemException(7);
            }
            return szStDeviceName + AutoDeviceSettingForm.SzDeviceRangeDelimiter + stInfo.szDeviceName;
        }
        /// <summary>
        /// Totals the word points of the non-read-only, auto-refresh editable cells in the
        /// auto-setting range. It reports the parameter value of the first such cell as the start
        /// name. Points are data size / 16 with integer division, so a 40-bit item counts as 2.
        /// szStDeviceName stays empty if nothing qualifies.
        /// </summary>
        public void GetOccupiedDevicePoints(out uint dwOccupiedPoints, out string szStDeviceName)
        {
            uint dwPointsSum = 0;
            uint dwPoints = 0;
            uint DeviceSetSize = 0;
            string szTopDevName = "";
            bool bGetTopDevName = true;
            szStDeviceName = "";
            List<IntelliParameterItemData> listTargetItemData = new List<IntelliParameterItemData>();
            ST_SELECTED_CELL_INFO selectedRange = ExecSubGetAutoDevSettingRange();

            // The range is the selection, widened to all rows in refresh type 2, the same range
            // used by assignment and deletion.
            for (int row = selectedRange.rowSt; row <= selectedRange.rowEd; row++)
            {
                bool isMargedCellRow = false;
                for (int i = 0; i < m_ParameterGrid.MergedRanges.Count; i++)
                {
                    if (row >= m_ParameterGrid.MergedRanges[i].TopRow && row <= m_ParameterGrid.MergedRanges[i].BottomRow)
                    {
                        isMargedCellRow = true;
                        break;
                    }
                }

                if (!isMargedCellRow)
                {
                    for (int col = selectedRange.colSt; col <= selectedRange.colEd; col++)
                    {
                        object obj = ExecSubGetUserData(row, col);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                            if (m_ParameterData.IsAutoRefreshEditControl(itemData))
                            {
                                if (itemData.IsReadOnly((ushort)(col - 1)))
                                {
                                    continue;
                                }

                                DeviceSetSize = itemData.GetDataSize((ushort)(col - 1), false);
                                dwPoints = DeviceSetSize / BitSizeOfWordDevice;
                                dwPointsSum += dwPoints;
                                // Only the first counted cell supplies the start name; later cells
                                // only add points.
                                if (bGetTopDevName)
                                {
                                    itemData.GetParameterData((ushort)(col - 1), ref szTopDevName);
                                    szStDeviceName = szTopDevName;
                                    bGetTopDevName = false;
                                }
                            }
                        }
                    }//end of for (int col = selectedRange.colSt; col <= selectedRange.colEd; col++) {
                }
                else
                {
                    // A merged row contributes only its first non-read-only data cell. A cell that
                    // is not auto-refresh editable ends the row.
                    for (int colInMarged = 1; colInMarged <= selectedRange.colEd; colInMarged++)
                    {

                        object obj = ExecSubGetUserData(row, colInMarged);
                        if (null != obj && obj is IntelliParameterItemData)
                        {
                            IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                            if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
                            {
                                break;
                            }
                            if (itemData.IsReadOnly((ushort)(colInMarged - 1)))
                            {
                                continue;
                            }

                            DeviceSetSize = itemData.GetDataSize((ushort)(colInMarged - 1), false);
                            dwPoints = DeviceSetSize / BitSizeOfWordDevice;
                            dwPointsSum += dwPoints;
                            if (!bGetTopDevName)
                            {
                                break;
                            }
                            itemData.GetParameterData((ushort)(colInMarged - 1), ref szTopDevName);
                            szStDeviceName = szTopDevName;
                            bGetTopDevName = false;
                            break;
                        }
                    }//end of for (int colInMarged = 1; colInMarged <= selectedRange.colEd; colInMarged++) {
                }
            }
            dwOccupiedPoints = dwPointsSum;
        }
        /// <summary>
        /// Validates a start device name. The device manager's check and normalization run first,
        /// and any error from them is returned unchanged. For refresh type 2, the normalized name
        /// must also start with "RD" and the entered name must lie inside the device range.
        /// szNormalizedVaue is filled by the device manager even when a later check fails.
        /// </summary>
        public IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef ExecDeviceCheck(string startDeviceName, ref string szNormalizedVaue)
        {
            IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef errorCodeAtAutoRef = m_deviceManager.DeviceCheckForAutoRef(startDeviceName, ref szNormalizedVaue);
            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError != errorCodeAtAutoRef)
            {
                return errorCodeAtAutoRef;
            }
            if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                if (!szNormalizedVaue.StartsWith("RD"))
                {
                    return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                }
                // The range test uses the name as entered, not the normalized one.
                if (!m_deviceManager.IsDeviceRange(startDeviceName))
                {
                    return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.OutOfRange;
                }
            }
            return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError;
        }
        /// <summary>
        /// Wraps the device manager's offset calculation. A DeviceAnalyzerApplicationException
        /// turns into false, so callers can stop a walk without an error. Any other Gxw3Exception
        /// is rethrown as IntelliModuleSystemException(7).
        /// </summary>
        public bool ExecGetIncreasedDeviceNo(string currentDeviceName, uint dwIncreaseNo, ref ST_INTELLI_DEVICE_DETAIL_INFO nextInfo)
        {
            try
            {
                m_deviceManager.GetIncreasedDeviceNo(currentDeviceName, dwIncreaseNo, ref nextInfo);
            }
            catch (DeviceAnalyzer.DeviceAnalyzerApplicationException)
            {
                //切り上げでエラーになる場合の考慮
                return false;
            }
            catch (Gxw3Exception)
            {
                throw new IntelliModuleSystemException(7);
            }
            return true;
        }
        /// <summary>
        /// Counterpart of ExecGetIncreasedDeviceNo for moving backwards, with the same exception
        /// mapping: false for the analyzer exception, code 7 for other Gxw3Exceptions.
        /// </summary>
        public bool ExecGetDecreasedDeviceNo(string currentDeviceName, uint dwDecreaseNo, ref ST_INTELLI_DEVICE_DETAIL_INFO nextInfo)
        {
            try
            {
                m_deviceManager.GetDecreasedDeviceNo(currentDeviceName, dwDecreaseNo, ref nextInfo);
            }
            catch (DeviceAnalyzer.DeviceAnalyzerApplicationException)
            {
                //切り上げでエラーになる場合の考慮
                return false;
            }
            catch (Gxw3Exception)
            {
                throw new IntelliModuleSystemException(7);
            }
            return true;
        }
        /// <summary>
        /// Passes straight to the device manager, which also fills bBitPointErr.
        /// </summary>
        public bool IsBitDeviceForAutoRefFormat(string szCheckedDeviceName, ref bool bBitPointErr)
        {
            return m_deviceManager.IsBitDeviceForAutoRefFormat(szCheckedDeviceName, ref bBitPointErr);
        }
        /// <summary>
        /// Rebuilds item data for the refresh type already stored, without resetting old values. It
        /// converts the type to its combo index and calls UpdateItemDataByRefreshMode.
        /// </summary>
        public void InitItemDataForAutoRef()
        {
            int selectedComboIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_ParameterData.GetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;
            string szLatchMode = "";
            UpdateItemDataByRefreshMode(selectedComboIndex, false, szLatchMode);
        }
        /// <summary>
        /// Switches refresh mode without the confirmation dialog, dictionary clearing or
        /// refresh-group reset done by ExecChangeRefreshMode. Returns false when the chosen combo
        /// index already matches the current type. Item data is updated while the old type is still
        /// stored; the new type is stored and written afterwards.
        /// </summary>
        public bool ExecChangeRefreshModeFXV(int selectedComboIndex)
        {
            int attestComboIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_ParameterData.GetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;
            if (selectedComboIndex == attestComboIndex)
            {
                return false;
            }
            // The undo-list callback runs before anything changes.
            m_CallBackUpdateUndoRedoList();

            string szLatchMode = "";
            UpdateItemDataByRefreshMode(selectedComboIndex, true, szLatchMode);
            this.m_ParameterData.GetAutoRefreshUIData().SetRefreshType(InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByComboIndex(selectedComboIndex).iRefreshType);
            m_ProjectDataAccessIF.WriteAutoRefreshTypeData();
            m_ProjectDataAccessIF.WriteItemDataForAutoRef();
            return true;
        }
        /// <summary>
        /// Full refresh-mode switch. It returns false if the mode is unchanged or the user answers
        /// No. Otherwise it notifies the undo list, clears the used-device dictionary, resets item
        /// data for the new mode and resets both refresh-group items. Only then does it store and
        /// write the new refresh type.
        /// </summary>
        public bool ExecChangeRefreshMode(int selectedComboIndex)
        {
            int attestComboIndex = InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByRefreshType(m_ParameterData.GetAutoRefreshUIData().GetRefreshType()).iComboSelectIndex;
            if (selectedComboIndex == attestComboIndex)
            {
                return false;
            }
            if (DialogResult.No == ExecSubConfirmChangeRefreshMode())
            {
                return false;
            }
            m_CallBackUpdateUndoRedoList();
            // The dictionary is cleared here and is not rebuilt by this method.
            m_ParameterData.GetAutoRefreshUIData().ClearUsedDeviceNameDic();

            string szLatchMode = "";
            UpdateItemDataByRefreshMode(selectedComboIndex, true, szLatchMode);

            IntelliParameterItemData itemData = new IntelliParameterItemData();
            // If either refresh-group item cannot be found, false is returned with the earlier
            // changes already made and the refresh type still unchanged.
            if (false == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroupNo", ref itemData))
            {
                return false;
            }
            itemData.SetParameterData(0, "1");    //自動リフレッシュの場合は1
            m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), 0, 0);

            IntelliParameterItemData itemData1 = new IntelliParameterItemData();
            if (false == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroup", ref itemData1))
            {
                return false;
            }
            // The group item takes the end-refresh group value supplied by the device info table.
            itemData1.SetParameterData(0, IntelliUnitModuleDef_DeviceInfoTableInfo.RefreshGroupValueForEndRefresh());
            m_ProjectDataAccessIF.WriteItemData(itemData1.GetPartLabel(), itemData1.GetLabelName(), 0, 0);

            // Refresh-group dependent items are recomputed only after both group values are set.
            m_ParameterData.UpdateItemDataForRefreshGroup(false);
            
            this.m_ParameterData.GetAutoRefreshUIData().SetRefreshType(InteliModuleAutoRefreshUIData.GetRefreshModeCtlInfoByComboIndex(selectedComboIndex).iRefreshType);
            m_ProjectDataAccessIF.WriteAutoRefreshTypeData();
            m_ProjectDataAccessIF.WriteItemDataForAutoRef();
            return true;
        }
        /// <summary>
        /// Yes/No warning with No as the default button, so pressing Enter cancels the mode change.
        /// </summary>
        private DialogResult ExecSubConfirmChangeRefreshMode()
        {
            string szMessage = m_ResourceManager.GetString(GXW3StringID.IDS_STRING_INTELLIDAUTOREFSETTING_MESSAGE1);
            string szCaption = m_ResourceManager.GetString(GXW3StringID.IDS_STR_PROJECTNAME);
            return MessageBox.Show(szMessage,
                                szCaption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2);
        }
        public InteliModuleAutoRefreshUIData ExecGetAutoRefreshUIData()
        {
            return m_ParameterData.GetAutoRefreshUIData();
        }
        public void UpdateItemDataByRefreshMode(int selectedComboIndex, bool bResetOldData, string szLatchMode)
        {
            // Combo index 0 selects unit-label mode, 1 RD device mode and 2 device mode. Any other
            // index changes nothing. szLatchMode reaches only unit-label mode.
            switch (selectedComboIndex)
            {
                case 0:
                    m_ParameterData.UpdateItemDataOnUnitLabelMode(bResetOldData, szLatchMode);
                    break;
                case 1:
                    m_ParameterData.UpdateItemDataOnRdDeviceMode(bResetOldData);
                    break;
                case 2:
                    m_ParameterData.UpdateItemDataOnDeviceMode(bResetOldData);
                    break;
            }
        }
        /// <summary>
        /// Writes each table listed for auto-refresh as a whole, using the no-key and no-index
        /// markers. The first failed write raises code 5, and later tables are not written.
        /// </summary>
        public void ExecWriteAutoRefUIDataToProject()
        {
            List<string> szUpdatedTableList = m_ParameterData.GetTableNameListForAutoRef();
            foreach (string szTableName in szUpdatedTableList)
            {
                if (!m_ProjectDataAccessIF.WriteItemData(szTableName,
                                                    IntelliParameterProjectDataAccess.KeyNameNothing,
                                                    IntelliParameterProjectDataAccess.IndexKeyNothing,
                                                    IntelliParameterProjectDataAccess.IndexKeyNothing))
                {
                    throw new IntelliModuleSystemException(5);
                }
            }
        }
        /// <summary>
        /// Calls the parameter view refresh before the tree view refresh.
        /// </summary>
        public void ExecUpdateView()
        {
            m_CallBackUpdateParameterViewMethod();
            m_CallBackUpdateTreeViewMethod();
        }
        /// <summary>
        /// Rebuilds the used-device dictionary from every AutoRefresh item. In refresh type 2 the
        /// dictionary is left empty, so duplicate checks through it find nothing. Failure to get
        /// the items raises code 6.
        /// </summary>
        public void ExecCreateUsedDeviceDic()
        {
            this.m_ParameterData.GetAutoRefreshUIData().ClearUsedDeviceNameDic();
            if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                return;
            }
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", allIntItemList))
            {
                throw new IntelliModuleSystemException(6);
            }
            foreach (IntelliParameterItemData itemData in allIntItemList)
            {
                ExecSubUpdateUsedDeviceDic(allIntItemList);
            }
        }
        /// <summary>
        /// Adds one item's names to the dictionary without clearing it first, so names from earlier
        /// builds remain.
        /// </summary>
        public void ExecUpdateUsedDeviceDic(IntelliParameterItemData itemData)
        {
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            allIntItemList.Add(itemData);
            ExecSubUpdateUsedDeviceDic(allIntItemList);
        }
        /// <summary>
        /// For each channel of each item, every name the channel occupies is added under that
        /// channel's parameter key.
        /// </summary>
        private void ExecSubUpdateUsedDeviceDic(List<IntelliParameterItemData> itemDataList)
        {
            foreach (IntelliParameterItemData itemData in itemDataList)
            {
                Dictionary<string, string> udDic = new Dictionary<string, string>();
                for (UInt16 channel = 0; channel < itemData.GetChannelDataCount(); channel++)
                {
                    string szItemKey = null;
                    List<string> devNameList = new List<string>();
                    szItemKey = itemData.GetParameterKey(channel);
                    ExecUpdateUsedDeviceDic(itemData, channel, ref devNameList);
                    foreach (string szDevName in devNameList)
                    {
                        this.m_ParameterData.GetAutoRefreshUIData().AddUsedDeviceNameDic(szItemKey, szDevName);
                    }
                }
            }
        }
        /// <summary>
        /// Lists every word-point name a channel occupies, starting with its own value. Nothing is
        /// listed for items that are not auto-refresh editable, for a zero data size, or for a
        /// value equal to one of the unit-label enable, latch or disable markers. A 48-bit size
        /// gives 3 names: the value and offsets 1 and 2, or offsets 16 and 32 on a bit device.
        /// </summary>
        public void ExecUpdateUsedDeviceDic(IntelliParameterItemData itemData, UInt16 targetChannel, ref List<string> deviceNameList)
        {
            // The caller's list is emptied first, so it never keeps earlier names, even on an
            // early return.
            deviceNameList.Clear();
            if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
            {
                return;
            }
            List<string> devNameList = new List<string>();

            string szDeviceName = "";
            UInt32 wSetDevicePointSize = 0;
            UInt32 wOccupiedPoints = 0;
            wSetDevicePointSize = itemData.GetDataSize(targetChannel, true);
            if (0 == wSetDevicePointSize)
            {
                return;
            }
            itemData.GetParameterData(targetChannel, ref szDeviceName);
            // Unit-label marker values are settings rather than device names, so they occupy
            // nothing.
            if (szDeviceName == InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel() ||
                szDeviceName == InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabelLatch() ||
                szDeviceName == InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel())
            {
                return;
            }
            wOccupiedPoints = wSetDevicePointSize / BitSizeOfWordDevice;
            for (UInt16 devMargeCount = 0; devMargeCount < wOccupiedPoints; devMargeCount++)
            {
                if (0 == devMargeCount)
                {

                    deviceNameList.Add(szDeviceName);
                }
                else
                {
                    uint wDecreaseNo = devMargeCount;
                    // A bit device needs 16 single-bit steps to move one word.
                    Int16 perPointType = m_deviceManager.GetDeviceKind(szDeviceName);
                    if (DeviceAnalyzer.DeviceKind.DeviceKindBit == perPointType)
                    {
                        wDecreaseNo *= BitSizeOfWordDevice;
                    }
                    ST_INTELLI_DEVICE_DETAIL_INFO stNextInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                    // Offsets the device manager cannot compute are left out of the list without
                    // an error.
                    if (!ExecGetIncreasedDeviceNo(szDeviceName, wDecreaseNo, ref stNextInfo))
                    {
                        continue;
                    }
                    deviceNameList.Add(stNextInfo.szDeviceName);
                }

            }
        }
        /// <summary>
        /// Returns true when any word point the channel occupies is reported by
        /// IsDuplicatedDeviceName for this channel's key. Returns false when no check is needed or
        /// the name fails the device manager's check. Unlike ExecUpdateUsedDeviceDic, it calls the
        /// device manager directly, so offset errors propagate as exceptions.
        /// </summary>
        public bool ExecCheckDuplicatedDeviceName(IntelliParameterItemData itemData, UInt16 iTargetChannel)
        {
            string szItemKey = null;
            string szSetDeviceName = null;

            szItemKey = itemData.GetParameterKey(iTargetChannel);
            itemData.GetParameterData(iTargetChannel, ref szSetDeviceName);
            string szFmtDeviceName = "";

            if(false == IsNeedCheckingDeviceDuplication(itemData, iTargetChannel))
            {
                return false;
            }
            if (m_deviceManager.DeviceCheckForAutoRef(szSetDeviceName, ref szFmtDeviceName) != IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError)
            {
                return false;
            }

            // The size is taken with false here, while the dictionary builder asks with true.
            UInt32 wSetSize = itemData.GetDataSize(iTargetChannel, false);
            UInt32 wOccupiedPoints = wSetSize / BitSizeOfWordDevice;
            for (UInt32 wMargeCount = 0; wMargeCount < wOccupiedPoints; wMargeCount++)
            {
                uint wDecreaseNo = wMargeCount;
                Int16 perPointType = m_deviceManager.GetDeviceKind(szSetDeviceName);
                if (DeviceAnalyzer.DeviceKind.DeviceKindBit == perPointType)
                {
                    // Bit devices step 16 bits per word point, the same as in the dictionary
                    // builder.
                    wDecreaseNo = wMargeCount * BitSizeOfWordDevice;
                }
                ST_INTELLI_DEVICE_DETAIL_INFO stNextInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                m_deviceManager.GetIncreasedDeviceNo(szSetDeviceName, wDecreaseNo, ref stNextInfo);
                if (m_ParameterData.GetAutoRefreshUIData().IsDuplicatedDeviceName(szItemKey, stNextInfo.szDeviceName))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Empty values and items of the refresh-group kind are excluded from the duplicate check.
        /// </summary>
        public bool IsNeedCheckingDeviceDuplication(IntelliParameterItemData itemData, UInt16 iTargetChannel)
        {
            string szSetDeviceName = null;
            itemData.GetParameterData(iTargetChannel, ref szSetDeviceName);
            if("" == szSetDeviceName)
            {
                return false;
            }
            if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(itemData))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets every editable auto-refresh channel to the enable-unit-label value, writes project
        /// data, and then refreshes the parameter and tree views.
        /// </summary>
        public void ExecEnableLabelAll()
        {
            ExecSubBatchSettingForUnitLabel(BatchSettingModeForUnitLabel.EnableAll);
            m_CallBackUpdateParameterViewMethod();
            m_CallBackUpdateTreeViewMethod();
        }
        /// <summary>
        /// Like ExecEnableLabelAll, but writes the disable-unit-label value.
        /// </summary>
        public void ExecDisableLabelAll()
        {
            ExecSubBatchSettingForUnitLabel(BatchSettingModeForUnitLabel.DisableAll);
            m_CallBackUpdateParameterViewMethod();
            m_CallBackUpdateTreeViewMethod();
        }
        /// <summary>
        /// Enables channels with Access_UL authority and disables all others, then writes project
        /// data and refreshes both views.
        /// </summary>
        public void ExecRecommendedLabelSetting()
        {
            ExecSubBatchSettingForUnitLabel(BatchSettingModeForUnitLabel.RecommendedSetting);
            m_CallBackUpdateParameterViewMethod();
            m_CallBackUpdateTreeViewMethod();
        }
        public void ExecEnableLatchAll()
        {
        }
        public void ExecDisableLatchAll()
        {
        }
        /// <summary>
        /// Applies settingType to each channel of each AutoRefresh item that is auto-refresh
        /// editable and passes IsEdittableItemOnSynchoSetting. Project data is written once at the
        /// end. Failure to fetch the items raises code 6. The grid and the used-device dictionary
        /// are not touched here; the callers refresh the views.
        /// </summary>
        private void ExecSubBatchSettingForUnitLabel(BatchSettingModeForUnitLabel settingType)
        {
            List<IntelliParameterItemData> allItemList = new List<IntelliParameterItemData>()
        ;
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", allIntItemList))
            {
                throw new IntelliModuleSystemException(6);
            }
            for (UInt16 i = 0; i < allIntItemList.Count(); i++)
            {
                IntelliParameterItemData itemData = allIntItemList[i];
                if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
                {
                    continue;
                }
                for (UInt16 read = 0; read < itemData.GetChannelDataCount(); read++)
                {
                    if (!m_ParameterData.IsEdittableItemOnSynchoSetting(itemData, read))
                    {
                        continue;
                    }
                    AccessAuthority authority = AccessAuthority.Access_NA;
                    string szSettingValue = null;
                    itemData.GetAccessAuthority(read, ref authority);
                    // The value depends only on the mode and, for the recommended setting, on the
                    // channel's access authority.
                    szSettingValue = GetUnitLabelSettingValue(settingType, authority);
                    itemData.SetParameterData(read, szSettingValue);
                }
            }
            ExecWritePrjDataForAutoRef();
        }
        /// <summary>
        /// Empties every channel of every auto-refresh editable AutoRefresh item, then writes
        /// project data. Code 6 if the items cannot be fetched.
        /// </summary>
        private void ExecAllClearItem()
        {
            List<IntelliParameterItemData> allItemList = new List<IntelliParameterItemData>()
        ;
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", allIntItemList))
            {
                throw new IntelliModuleSystemException(6);
            }
            for (UInt16 i = 0; i < allIntItemList.Count(); i++)
            {
                IntelliParameterItemData itemData = allIntItemList[i];
                if (m_ParameterData.IsAutoRefreshEditControl(itemData))
                {
                    for (UInt16 j = 0; j < itemData.GetChannelDataCount(); j++)
                    {
                        itemData.SetParameterData(j, "");
                    }
                }
            }
            ExecWritePrjDataForAutoRef();
        }
        private void ExecSubBatchSettingForLatchSetting(BatchSettingModeForUnitLabel settingType)
        {
        }
        /// <summary>
        /// EnableAll and DisableAll ignore the authority. RecommendedSetting enables only channels
        /// whose authority is Access_UL. Any other mode value returns the empty string.
        /// </summary>
        private string GetUnitLabelSettingValue(BatchSettingModeForUnitLabel settingType, AccessAuthority authority)
        {
            string szSettingValue = "";
            switch (settingType)
            {
                case BatchSettingModeForUnitLabel.EnableAll:
                    szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel();
                    break;
                case BatchSettingModeForUnitLabel.DisableAll:
                    szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel();
                    break;
                case BatchSettingModeForUnitLabel.RecommendedSetting:
                    if (AccessAuthority.Access_UL == authority)
                    {
                        List<string> listRecommendAuthValue = new List<string>();
                        szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel();
                    }
                    else
                    {
                        szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel();
                    }
                    break;
            }
            return szSettingValue;
        }
        /// <summary>
        /// Returns the same values as GetUnitLabelSettingValue for each mode and authority.
        /// </summary>
        private string GetLatchSettingValue(BatchSettingModeForUnitLabel settingType, AccessAuthority authority)
        {
            string szSettingValue = "";
            switch (settingType)
            {
                case BatchSettingModeForUnitLabel.EnableAll:
                    szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel();
                    break;
                case BatchSettingModeForUnitLabel.DisableAll:
                    szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel();
                    break;
                case BatchSettingModeForUnitLabel.RecommendedSetting:
                    if (AccessAuthority.Access_UL == authority)
                    {
                        szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForEnableUnitLabel();
                    }
                    else
                    {
                        szSettingValue = InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel();
                    }
                    break;
            }
            return szSettingValue;
        }
        /// <summary>
        /// Whether the project uses unit labels decides, together with the unit name, which refresh
        /// modes the combo list offers.
        /// </summary>
        public List<string> ExexGetRefreshModeComboList(string unitName)
        {
            bool ulModeUnitCount = m_ProjectDataAccessIF.CheckUseUnitLabel();
            return m_ParameterData.GetAutoRefreshUIData().GetRefreshModeComboList(ulModeUnitCount, unitName);
        }
        /// <summary>
        /// Sums the word points of all auto-refresh editable channels into two totals indexed by
        /// AutoRefreshTransferType. With bConsiderEditStatus, channels set to the
        /// disable-unit-label value are left out. Each channel's parameter group picks the slot;
        /// for example, a 48-bit channel in group 300 adds 3 to the ToCpu slot.
        /// </summary>
        public UInt32[] ExecGetOcupiedPoint(bool bConsiderEditStatus)
        {
            UInt32[] pwOccupiedPointSum = new UInt32[2];
            UInt32 wPoints = 0;
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", allIntItemList))
            {
                throw new IntelliModuleSystemException(6);
            }
            for (int i = 0; i < allIntItemList.Count(); i++)
            {
                IntelliParameterItemData itemData = allIntItemList[i];
                if (!m_ParameterData.IsAutoRefreshEditControl(itemData))
                {
                    continue;
                }
                for (UInt16 channel = 0; channel < itemData.GetChannelDataCount(); channel++)
                {
                    UInt32 wBlockSize = 0;
                    string szSetData = null;
                    itemData.GetParameterData(channel, ref szSetData);
                    if (bConsiderEditStatus && szSetData == InteliModuleAutoRefreshUIData.GetPrjDataForDisableUnitLabel())
                    {
                        continue;
                    }
                    // Points use integer division, so a channel below 16 bits adds nothing.
                    wBlockSize = itemData.GetDataSize(channel, true);
                    wPoints = wBlockSize / BitSizeOfWordDevice;

                    int transType = 0;
                    itemData.GetParamGroup(channel, ref transType);
                    if (IsAutoRefTransferType(transType))
                    {
                        pwOccupiedPointSum[(int)CommandHandlerForAutoRef.AutoRefreshTransferType.FromCpu] += wPoints;
                    }
                    else
                    {
                        pwOccupiedPointSum[(int)CommandHandlerForAutoRef.AutoRefreshTransferType.ToCpu] += wPoints;
                    }
                }
            }
            return pwOccupiedPointSum;
        }
        /// <summary>
        /// Maps a parameter group to a direction. 256–511 and 768–1023 give false (ToCpu), and
        /// 512–767 and 1024–1279 give true (FromCpu). Every other value, including anything below
        /// 256, defaults to true.
        /// </summary>
        private bool IsAutoRefTransferType(int paramGroup)
        {
            bool bFromCpuRefresh = true;
            if (256 <= paramGroup && 512 > paramGroup)
            {
                bFromCpuRefresh = false;
            }
            else if (512 <= paramGroup && 768 > paramGroup)
            {
                bFromCpuRefresh = true;
            }
            else if (768 <= paramGroup && 1024 > paramGroup)
            {
                bFromCpuRefresh = false;
            }
            else if (1024 <= paramGroup && 1280 > paramGroup)
            {
                bFromCpuRefresh = true;
            }
            return bFromCpuRefresh;
        }
        /// <summary>
        /// After recomputing the refresh-group dependent items, it looks up the _RefreshGroupNo
        /// item, first in DeviceInfo and then in AutoRefresh. It restyles that item's cell one row
        /// below the edited cell, in the same column, using its current value for the given
        /// channel.
        /// </summary>
        public void ExecUpdateCtlOnRefreshGroup(IntelliParameterItemData srcItemData, int iRow, int iCol, int iTargetChannel, string szFormattedValue)
        {
            // 対象はPLCユーザーラベルの"自動リフレッシュ グループ番号"のみ
            if ("_RefreshGroup" != srcItemData.GetLabelName())
            {
                return;
            }

            m_ParameterData.UpdateItemDataForRefreshGroup(false);       // 常にグループは選択されていてビット編集になる

            IntelliParameterItemData itemForUpdateCtl = null;
            string szSetValue = "";
            // Both lookups must fail before the method gives up; the DeviceInfo item is preferred.
            if (false == m_ParameterData.GetIntelliParameterItemSelectLabel("DeviceInfo", "_RefreshGroupNo", ref itemForUpdateCtl) &&
                false == m_ParameterData.GetIntelliParameterItemSelectLabel("AutoRefresh", "_RefreshGroupNo", ref itemForUpdateCtl))
            {
                return;
            }
            //  ユニットラベルのみが有効な場合、未作成の可能性があるのでコントロール更新不要
            if (null == itemForUpdateCtl)
            {
                return;
            }

            itemForUpdateCtl.GetParameterData(iTargetChannel, ref szSetValue);
            // グループ折返し対応に伴い-1しない                                                              ↓
            m_CallBackUpdateCellStyle(itemForUpdateCtl, iRow + 1, iCol, iTargetChannel, szSetValue);
        }
        /// <summary>
        /// Spreads the edited value over the grid in unit-label mode, then writes all auto-refresh
        /// item data, with code 5 on failure. Finally it rebuilds the used-device dictionary.
        /// </summary>
        public void ExecUpdateBlockDataAtUnitLabelMode(IntelliParameterItemData srcItemData, int iRow, int iCol, int iTargetChannel, string szFormattedValue)
        {
            ExecSubUpdateBlockDataAtUnitLabelMode(srcItemData, iRow, iCol, iTargetChannel, szFormattedValue, false);
            if (false == m_ProjectDataAccessIF.WriteItemDataForAutoRef())
            {
                throw new IntelliModuleSystemException(5);
            }
            ExecCreateUsedDeviceDic();
        }
        /// <summary>
        /// Same spreading as ExecUpdateBlockDataAtUnitLabelMode, but nothing is written and the
        /// dictionary is left as it was. The caller must persist the change later.
        /// </summary>
        public void ExecUpdateBlockDataAtUnitLabelModeEx(IntelliParameterItemData srcItemData, int iRow, int iCol, int iTargetChannel, string szFormattedValue)
        {
            ExecSubUpdateBlockDataAtUnitLabelMode(srcItemData, iRow, iCol, iTargetChannel, szFormattedValue, false);
        }
        /// <summary>
        /// Copies szComboIndexValue into the channel of every editable auto-refresh cell in the
        /// range whose current value is non-empty, scanning column by column. It also sets that
        /// cell's grid text to szComboLabelValue. Empty cells stay empty, so only existing settings
        /// are switched. Nothing happens unless the source item itself is auto-refresh editable.
        /// </summary>
        private void ExecSubAutoUnitLabelSetting(IntelliParameterItemData itemTargetData, string szComboLabelValue, string szComboIndexValue, ST_SELECTED_CELL_INFO stSelectedRange, bool bLatchFlg)
        {
            if (!m_ParameterData.IsAutoRefreshEditControl(itemTargetData))
            {
                return;
            }
            bool bResetDone = true;
            List<IntelliParameterItemData> listTargetItemData = new List<IntelliParameterItemData>();

            for (int colInSelect = stSelectedRange.colSt; colInSelect <= stSelectedRange.colEd; colInSelect++)
            {
                for (int rowInSelect = stSelectedRange.rowSt; rowInSelect <= stSelectedRange.rowEd; rowInSelect++)
                {
                    object obj = ExecSubGetUserData(rowInSelect, colInSelect);
                    if (null != obj && obj is IntelliParameterItemData)
                    {
                        IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                        if (m_ParameterData.IsAutoRefreshEditControl(itemData) && m_ParameterData.IsEdittableItemOnSynchoSetting(itemData, (ushort)(colInSelect - 1)))
                        {
                            string szDeviceName = "";
                            itemData.GetParameterData((ushort)(colInSelect - 1), ref szDeviceName);
                            // A cell without a value is not given a unit-label setting.
                            if ("" == szDeviceName)
                            {
                                continue;
                            }
                            itemData.SetParameterData((ushort)(colInSelect - 1), szComboIndexValue);

                            this.m_ParameterGrid[rowInSelect, colInSelect] = szComboLabelValue;

                            listTargetItemData.Add(itemData);

                            if (false == bResetDone)
                            {

                                break;
                            }
                        }
                    }
                }
                if (false == bResetDone)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Uses the whole grid as the range, the source channel's current value as the value to
        /// copy, and szFormattedValue as the displayed text. By default it also writes project data
        /// and rebuilds the used-device dictionary; pass false to defer both.
        /// </summary>
        public void ExecSubUpdateBlockDataAtUnitLabelMode(IntelliParameterItemData srcItemData, int iRow, int iCol, int iTargetChannel, string szFormattedValue, bool bUpdatePrjData = true)
        {
            ST_SELECTED_CELL_INFO stAllCellRange = ExecSubGetAllCellRange();
            bool bLatchFlg = false;
            string szSetValue = null;
            srcItemData.GetParameterData(iTargetChannel, ref szSetValue);
            ExecSubAutoUnitLabelSetting(srcItemData, szFormattedValue, szSetValue, stAllCellRange, bLatchFlg);
            if (bUpdatePrjData)
            {
                ExecWritePrjDataForAutoRef();
                ExecCreateUsedDeviceDic();
            }
        }
        /// <summary>
        /// Brings the bit-specified siblings of the source channel into line with its device, then
        /// writes auto-refresh item data, raising code 5 on failure.
        /// </summary>
        public void ExecUpdateBlockDataAtDeviceMode(IntelliParameterItemData itemData, int iRow, int iCol, int iChannel, string szValue)
        {
            ExecSubUpdateBlockDataAtDeviceMode(itemData, iRow, iCol, iChannel, false);
            if (false == m_ProjectDataAccessIF.WriteItemDataForAutoRef())
            {
                throw new IntelliModuleSystemException(5);
            }
        }
        /// <summary>
        /// Dispatches by refresh type. Type 0 updates bit-specified siblings, type 2 reassigns the
        /// whole RD block starting from szValue, and type 1 does nothing here.
        /// </summary>
        public void ExecUpdateDeviceBlock(IntelliParameterItemData itemData, int iRow, int iCol, int iChannel, string szValue)
        {
            if (0 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                ExecSubUpdateBlockDataAtDeviceMode(itemData, iRow, iCol, iChannel, false);
            }
            else if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                ExecSubUpdateBlockDataAtRdDeviceMode(szValue);
            }
        }
        /// <summary>
        /// Keeps bit-specified items in step with the word item they belong to. Outside delete
        /// mode, the source channel's name becomes the base for the siblings. In delete mode, the
        /// source channel, its grid cell and its style are cleared. Then each AutoRefresh item with
        /// the same device symbol and number as the source and a bit specified is handled in list
        /// order, on successive rows below iRow.
        /// </summary>
        public void ExecSubUpdateBlockDataAtDeviceMode(IntelliParameterItemData srcItemData, int iRow, int iCol, int iTargetChannel, bool bDeleteMode)
        {
            string szDeviceName = "";
            ST_INTELLI_DEVICE_DETAIL_INFO dstInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            ST_INTELLI_DEVICE_DETAIL_INFO nextInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            ST_INTELLI_DEVICE_DETAIL_INFO stSrcInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            ST_INTELLI_DEVICE_DETAIL_INFO stDstInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            List<IntelliParameterItemData> allIntItemList = new List<IntelliParameterItemData>();
            string szCalcBaseDeviceString = null;
            string szSourceDeviceName = "";
            if (!bDeleteMode)
            {
                // Nothing is propagated when the source channel cannot be read or is empty.
                if (false == srcItemData.GetParameterData(iTargetChannel, ref szSourceDeviceName))
                {
                    return;
                }
                if (szSourceDeviceName == "")
                {
                    return;
                }
                dstInfo = m_deviceManager.GetIntelliDeviceDetailInfo(szSourceDeviceName, m_ProjectDataAccessIF.GetPcSeriesID());
                // A source whose points are 16 bits or wider gets a ".0" suffix, so offsets below
                // count single bits within it. For a sibling with bit number 3, the ".0" form is
                // advanced by 3.
                if (BitSizeOfWordDevice <= m_deviceManager.GetIntelliDeviceBitSize(dstInfo.szDeviceSymbol, m_ProjectDataAccessIF.GetPcSeriesID()))
                {
                    szCalcBaseDeviceString = szSourceDeviceName + ".0";
                }
                else
                {
                    szCalcBaseDeviceString = szSourceDeviceName;
                }
            }
            else
            {
                srcItemData.SetParameterData(iTargetChannel, szDeviceName);
                this.m_ParameterGrid[iRow, iCol] = szDeviceName;
                m_CallBackUpdateCellStyle(srcItemData, iRow, iCol, iTargetChannel, szDeviceName);
            }
            // Code 1 if the AutoRefresh items cannot be fetched; in delete mode the source has
            // already been cleared by then.
            if (false == m_ParameterData.GetIntelliParameterItemByPartLabel("AutoRefresh", allIntItemList))
            {
                throw new IntelliModuleSystemException(1);
            }
            srcItemData.GetAssignDetailInfo(iTargetChannel, ref stSrcInfo);
            // Siblings are assumed to occupy the rows directly below the source, in the same order
            // as the item list.
            int iBaseRow = iRow;
            foreach (IntelliParameterItemData itemData in allIntItemList)
            {
                itemData.GetAssignDetailInfo(iTargetChannel, ref stDstInfo);
                if (stSrcInfo.szDeviceSymbol == stDstInfo.szDeviceSymbol && stSrcInfo.ullDeviceNo == stDstInfo.ullDeviceNo && stDstInfo.bBitSpecified)
                {
                    iBaseRow++;
                    // Rows without item data are skipped, but the row counter has already moved
                    // on.
                    if (null != ExecSubGetUserData(iBaseRow, iCol))
                    {
                        if(!bDeleteMode)
                        {
                            // Called directly on the device manager, so offset errors propagate
                            // here as exceptions instead of becoming false.
                            m_deviceManager.GetIncreasedDeviceNo(szCalcBaseDeviceString, stDstInfo.wDeviceBitNo, ref nextInfo);
                            itemData.SetParameterData(iTargetChannel, nextInfo.szDeviceName);
                            m_CallBackUpdateCellStyle(itemData, iBaseRow, iCol, iTargetChannel, nextInfo.szDeviceName);
                            this.m_ParameterGrid[iBaseRow, iCol] = nextInfo.szDeviceName;
                        }
                        else
                        {
                            itemData.SetParameterData(iTargetChannel, szDeviceName);
                            this.m_ParameterGrid[iBaseRow, iCol] = szDeviceName;
                            m_CallBackUpdateCellStyle(itemData, iBaseRow, iCol, iTargetChannel, szDeviceName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// RD-mode block assignment. An empty name clears every qualifying cell of the grid through
        /// buffer-mode ExecSubAutoDeviceSetting, with no undo data. Otherwise the project's
        /// parameter blocks are laid out back to back from the entered name. For example, blocks of
        /// 32 and 16 bits on a 16-bit device start at offsets 0 and 2 and end at offset 3. The last
        /// occupied name must be in range, or OutOfRange is returned.
        /// </summary>
        public IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef ExecSubUpdateBlockDataAtRdDeviceMode(string szInputedDeviceName)
        {
            if (string.IsNullOrEmpty(szInputedDeviceName))
            {
                ST_SELECTED_CELL_INFO stAllCellRangeEmpty = ExecSubGetAllCellRange();
                bool bSettingCancel = false;
                ExecSubAutoDeviceSetting(null, null, szInputedDeviceName, stAllCellRangeEmpty, ref bSettingCancel);
                return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError;
            }

            Entity_ProjectInfo_Project.IntelliUnitData[] paramBlockValueArray = m_ProjectDataAccessIF.ReadAutoRefParamBlockData();

            // Each block's data size is divided by this point size to get the step to the next
            // block's start.
            uint bitPointSize = m_deviceManager.GetIntelliDeviceDetailInfo(szInputedDeviceName.ToUpper(GLOBALIZE.GXW3CultureInfo.CurrentCulture), m_ProjectDataAccessIF.GetPcSeriesID()).dwBitSize;
            List<ST_AUTOREF_PARAM_BLOCK_INFO> listParamBlockInfo = new List<ST_AUTOREF_PARAM_BLOCK_INFO>();

            ST_INTELLI_DEVICE_DETAIL_INFO incrementInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            uint incrementValue = 0;

            string szIncrementValue = szInputedDeviceName;


            for (int i = 0; i < paramBlockValueArray.Length; i++)
            {
                ST_AUTOREF_PARAM_BLOCK_INFO stParamInfo = new ST_AUTOREF_PARAM_BLOCK_INFO();
                // Each block records the name current before the step, so that name is the block's
                // start.
                stParamInfo.ParamGroup = paramBlockValueArray[i].nParamGroup;
                stParamInfo.DeviceName = szIncrementValue;
                stParamInfo.LabelName = paramBlockValueArray[i].stDataKey.strLabel;
                stParamInfo.DataIndexArrayX = paramBlockValueArray[i].stDataKey.nDataArrayIndexX;
                stParamInfo.DataIndexArrayY = paramBlockValueArray[i].stDataKey.nDataArrayIndexY;
                listParamBlockInfo.Add(stParamInfo);

                string szAssignBuffer = paramBlockValueArray[i].strAssign;
                m_deviceManager.GetIntelliBufferMemoryDetailInfo(szAssignBuffer);
                // Offset to the next block's start. A failed offset raises code 1, before any item
                // data has changed.
                incrementValue = (UInt32)paramBlockValueArray[i].nDataSize / bitPointSize;
                bool bGetStatus = ExecGetIncreasedDeviceNo(szIncrementValue, incrementValue, ref incrementInfo);
                szIncrementValue = incrementInfo.szDeviceName;
                if (bGetStatus == false)
                {
                    throw new IntelliModuleSystemException(1);
                }
            }

            ST_INTELLI_DEVICE_DETAIL_INFO duplicationCheckInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
            // The running name ends one past the last used point, so it is stepped back by one. At
            // device number 0 the step is skipped, and the check below uses the struct's initial
            // value.
            if (0 < incrementInfo.ullDeviceNo)
            {
                if (false == ExecGetDecreasedDeviceNo(incrementInfo.szDeviceName, 1, ref duplicationCheckInfo))
                {
                    throw new IntelliModuleSystemException(1);
                }
            }
            // When OutOfRange is returned here, no item data has been written yet.
            if (!m_deviceManager.IsDeviceRange(duplicationCheckInfo.szDeviceName))
            {
                return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.OutOfRange;
            }

            // Whole-grid range, not the selection; the index one past the end yields null and is
            // skipped.
            ST_SELECTED_CELL_INFO stAllCellRange = ExecSubGetAllCellRange();
            for (int col = stAllCellRange.colSt; col <= stAllCellRange.colEd; col++)
            {
                for(int row = stAllCellRange.rowSt; row <= stAllCellRange.rowEd; row++)
                {
                    object obj = ExecSubGetUserData(row, col);
                    if (null != obj && obj is IntelliParameterItemData)
                    {
                        IntelliParameterItemData itemData = (IntelliParameterItemData)obj;
                        if (!m_ParameterData.IsAutoRefreshEditControl(itemData) || !m_ParameterData.IsEdittableItemOnSynchoSetting(itemData, (ushort)(col - 1)))
                        {
                            continue;
                        }
                        string szPreFixDeviceName = "";
                        // A block matches on label name and on its X array index being equal to
                        // the grid column number. Cells with no matching block get the empty
                        // string. Only item data changes in this loop; the grid text is not set
                        // here.
                        foreach (ST_AUTOREF_PARAM_BLOCK_INFO stParamInfo in listParamBlockInfo)
                        {
                            if (stParamInfo.LabelName == itemData.GetLabelName()
                                && stParamInfo.DataIndexArrayX == col)
                            {
                                szPreFixDeviceName = stParamInfo.DeviceName;
                                break;
                            }
                        }
                        itemData.SetParameterData((ushort)(col - 1), szPreFixDeviceName);
                    }
                }
            }
            // Persists the new assignment; the used-device dictionary is not rebuilt on this path.
            ExecWritePrjDataForAutoRef();
            return IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError;
        }
        /// <summary>
        /// Writes all auto-refresh item data. The result is ignored here, unlike callers that raise
        /// code 5 on failure.
        /// </summary>
        public void ExecWritePrjDataForAutoRef()
        {
            m_ProjectDataAccessIF.WriteItemDataForAutoRef();
        }
        /// <summary>
        /// In refresh type 2, an empty preset is replaced by the device manager's RD base number.
        /// In every other case the preset is returned unchanged.
        /// </summary>
        public string GetDefaultDevNameOnAutoDeviceSetting(string szPresetDevName)
        {
            if (2 == m_ParameterData.GetAutoRefreshUIData().GetRefreshType())
            {
                if ("" == szPresetDevName)
                {
                    return m_deviceManager.GetRdDeviceBaseNo();
                }
            }
            return szPresetDevName;
        }
        /// <summary>
        /// OutOfRange gets the RD range message. Any other code, NoError included, gets the
        /// unusable device name message.
        /// </summary>
        public void ShowErrorMessageOnRDDevSetting(IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef errorCode)
        {
            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.OutOfRange == errorCode)
            {
                MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.IDS_STRINTELLIMODULE_RD_DEVICE_ERROR3)
                    , m_ResourceManager.GetString(GXW3StringID.IDS_STR_PROJECTNAME)
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.IDS_STRINTELLIMODULE_ERROR_MESSAGE_UNUSABLE_DEVICE_NAME)
                    , m_ResourceManager.GetString(GXW3StringID.IDS_STR_PROJECTNAME)
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);
            }
        }
    }
}
