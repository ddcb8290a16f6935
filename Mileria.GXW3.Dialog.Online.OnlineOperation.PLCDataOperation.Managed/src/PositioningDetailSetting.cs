/*
 * Shows a dialog where the user picks, per axis, which positioning data, block start data and
 * parameter data to include for one unit, in either transfer or compare mode, and turns those
 * choices into a PositioningDetailDataList. Callers construct the form and then call Initialize,
 * which stores the unit, axis count and mode, reads the stored baseline through GetEntityData,
 * fills three fixed four-row grids and applies their read-only layout. Rows at or beyond the axis
 * count are shaded and locked, and each group check box enables or disables its whole grid. On OK,
 * a changed dialog is rebuilt from the grids with GetFormData, validated, and passed to
 * SetEntityData. When the dialog closes without OK and something changed, the user is asked before
 * the edits are dropped; after any close goes ahead, the form disposes itself and releases the
 * baseline lists.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Positoining detail setting dialog class
    /// </summary>
    public partial class PositioningDetailSetting : Form
    {
        /// <summary>
        /// Combobox index definition for Block Start Data
        /// </summary>
        private enum BlockStartDataCombBoxIndex
        {
            /// <summary>
            /// All
            /// </summary>
            All,

            /// <summary>
            /// Only Block Start Data
            /// </summary>
            OnlyBlockStartData
        };

        /// <summary>
        /// Column index definition for Block Start Data
        /// </summary>
        private enum BlockStartDataColumnIndex
        {
            /// <summary>
            /// Cheked or not column index
            /// </summary>
            Cheked,

            /// <summary>
            /// Data name column index
            /// </summary>
            DataName,
            
            /// <summary>
            /// Range column index
            /// </summary>
            Range,
        };

        /// <summary>
        /// Parameter column index
        /// </summary>
        private enum ParameterColumnIndex
        {
            /// <summary>
            /// Cheked or not column index
            /// </summary>
            Cheked,

            /// <summary>
            /// Data name column index
            /// </summary>
            DataName,
        };

        /// <summary>
        /// Row index definition on grid data
        /// </summary>
        private enum GridDataRowIndex
        {
            /// <summary>
            /// One axis
            /// </summary>
            One_Axis = 0,

            /// <summary>
            /// Two axes
            /// </summary>
            Two_Axis = 1,

            /// <summary>
            /// Three axes
            /// </summary>
            Three_Axis = 2,

            /// <summary>
            /// Four axes
            /// </summary>
            Four_Axis = 3,
        };

        /// <summary>
        /// Positioning range definition
        /// </summary>
        private enum PositioningDataRange
        {
            /// <summary>
            /// Minimum value
            /// </summary>
            Minimum = 1,

            /// <summary>
            /// Maximum value
            /// </summary>
            Maximum = 600,
        };

        /// <summary>
        /// Column index definition for Positioning Data
        /// </summary>
        private enum PositioningDataColumnIndex
        {
            /// <summary>
            /// Cheked or not column index
            /// </summary>
            Cheked,

            /// <summary>
            /// Data name column index
            /// </summary>
            DataName,

            /// <summary>
            /// Head column index
            /// </summary>
            Head,
            
            /// <summary>
            /// Tail column index
            /// </summary>
            Tail,
        };

        /// <summary>
        /// Each of the three grids always has this many rows, one per GridDataRowIndex member.
        /// Loops that index grid rows up to m_nAxis depend on m_nAxis not being larger than this
        /// count.
        /// </summary>
        private const int GridRowsNum = 4;                                      // Grid rows number

        /// <summary>
        /// Appended to the dialog title and copied into every list that GetFormData builds.
        /// </summary>
        private string m_stUnitName;                                            // Unit name
        /// <summary>
        /// Number of active axes. Rows with an index below it can be edited, and every loop that
        /// reads, compares or validates per-axis data stops at it.
        /// </summary>
        private int m_nAxis;                                                    // Axis number
        private ulong m_elemID;                                                 // Element id
        /// <summary>
        /// Baseline read in Initialize. CheckInputDataChange compares the grids against it, and the
        /// Get*ItemDataList helpers read its per-axis lists, which must hold at least m_nAxis
        /// entries each.
        /// </summary>
        private PositioningDetailDataList m_PositingDataItemList;               // Data list
        /// <summary>
        /// Set by FormClosing when the user refuses to discard changes. button_Cancel_Click clears
        /// it again once Close returns.
        /// </summary>
        private bool m_bCloseCancel;                                            // Close cancelled flag
        /// <summary>
        /// Set by the OK handler just before Close, so FormClosing skips the discard prompt.
        /// FormClosing clears it again.
        /// </summary>
        private bool m_bOkSelected;                                             // Ok flag
        /// <summary>
        /// Compared only with ONLINE_WRITE_MODE.TRANS. Any other value gets the compare layout,
        /// hides the flash ROM option and forces that flag to false.
        /// </summary>
        private int m_nMode;													// Mode

        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PositioningDetailSetting()
        {
            // Builds the controls and columns only. The grids have no rows until Initialize runs,
            // so Initialize must be called before the dialog is shown.
            InitializeComponent();
        }
        #endregion

        #region Method
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="stUnitName">Unit name</param>
        /// <param name="nAxis">Axis</param>
        /// <param name="elemID">Element id</param>
        /// <param name="nMode">Mode 0:Transfer, 1:Compare</param>
        /// <returns>True if initialized, False otherwise</returns>
        public bool Initialize(string stUnitName, short nAxis, ulong elemID, int nMode)
        {
            // Mode and axis count are stored before anything else, because the grid fillers and
            // the read-only helpers below read m_nAxis and m_nMode.
            m_stUnitName = stUnitName;
            m_nAxis = nAxis;

            m_bCloseCancel = false;
            m_bOkSelected = false;
            m_elemID = elemID;
            m_nMode = nMode;

            // The baseline has to be loaded before the grids are filled, since the InitialXxx
            // methods take each active row's values from it.
            GetEntityData(out m_PositingDataItemList);
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // The title is the localized dialog name, a space, and the unit name.
                Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_SETTING) + " " + m_stUnitName;

                // Only transfer mode shows and labels the flash ROM option. In any other mode that
                // label and check box are hidden, and the three group check boxes get the compare
                // wording.
                if (m_nMode == (int)ONLINE_WRITE_MODE.TRANS)
                {
                    // Back up checked
                    FlashRomWritingTextLabel.Text   = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_FLASHROM_WRITE_BKUP);
                    bFlashRomWritingChckBox.Text    = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_EXECUTE);
                    
                    // Positioning data checked
                    bPstngDataWritingChckBox.Text   = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_DATA);

                    // Block data checked
                    bBlckDataWritingChckBox.Text    = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA);

                    // Parameter checked
                    bParameterWritingChckBox.Text   = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER);
                }
                else
                {
                    // Back up checked
                    FlashRomWritingTextLabel.Hide();
                    bFlashRomWritingChckBox.Hide();

                    // Positioning data checked
                    bPstngDataWritingChckBox.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_COMPARE_POSITIONING_DATA);

                    // Block data checked
                    bBlckDataWritingChckBox.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_COMPARE_BLOCK_START_DATA);

                    // Parameter checked
                    bParameterWritingChckBox.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_COMPARE_PARAMETER);
                }

                // Positioning data group
                PstngDataGroupBox.Text          = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_DATA);

                // Block start data group
                BlckDataGroupBox.Text           = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_PARAM);

                // Parameter group
                ParameterDataGroupBox.Text      = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER);

                #region Initialize of Positioing data grid
                // The grids are filled before the group check boxes are set at the end of this
                // block. Setting Checked can raise CheckedChanged, whose handlers index all four
                // rows of a grid and would fail on an empty one.
                InitialPositioningDataGrid();
                #endregion

                #region Initialize of Start Block data grid
                InitialStartBlockDataGrid();
                #endregion

                #region Initialize of parameter data grid
                InitialParameterDataGrid();
                #endregion

                #region Initial checkBox state
                // In compare mode the flash ROM check box is left at its default and stays hidden.
                // GetFormData forces its flag to false there anyway.
                if (m_nMode == (int)ONLINE_WRITE_MODE.TRANS)
                {
                    bFlashRomWritingChckBox.Checked = m_PositingDataItemList.bCheckSelectedFlashRomWrite;
                }
                
                // CheckedChanged fires only when the value actually changes from the default
                // false. A box that stays unchecked therefore never reaches its handler, which is
                // why the read-only pass below is run explicitly.
                bPstngDataWritingChckBox.Checked = m_PositingDataItemList.bCheckSelectedPstngDataWrite;
                bBlckDataWritingChckBox.Checked = m_PositingDataItemList.bCheckSelectedBlckStrtDataWrite;
                bParameterWritingChckBox.Checked = m_PositingDataItemList.bCheckSelectedParameterDataWrite;
                #endregion

                #region Initialize of button
                button_OK.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_OK);
                button_Cancel.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_CANCEL);
                #endregion

                // Focus starts on Cancel rather than on one of the grids or on OK.
                ActiveControl = button_Cancel;

                // Runs after all texts and rows are in place, so it applies to the final set of
                // controls.
                PLCDataOperationMessage.Instance.ChangeFontInControl(this);
                
                #region Set readonly gridarea
                // The column count passed in is the number of names in each column enum: 4 for
                // positioning, 3 for block start and 2 for parameters, matching the columns the
                // designer adds. A checked group gets per-row locking, and an unchecked group is
                // greyed out and disabled as a whole.
                if (true == bPstngDataWritingChckBox.Checked)
                {
                    SetReadOnlySpecificGridArea(m_PositioningDataGrid, Enum.GetNames(typeof(PositioningDataColumnIndex)).Length);
                }
                else
                {
                    SetReadOnlyAllGridArea(m_PositioningDataGrid, Enum.GetNames(typeof(PositioningDataColumnIndex)).Length);
                }

                if (true == bBlckDataWritingChckBox.Checked)
                {
                    SetReadOnlySpecificGridArea(m_BlockStartDataGrid, Enum.GetNames(typeof(BlockStartDataColumnIndex)).Length);
                }
                else
                {
                    SetReadOnlyAllGridArea(m_BlockStartDataGrid, Enum.GetNames(typeof(BlockStartDataColumnIndex)).Length);
                }
                
                if (true == bParameterWritingChckBox.Checked)
                {
                    SetReadOnlySpecificGridArea(m_ParameterGrid, Enum.GetNames(typeof(ParameterColumnIndex)).Length);
                }
                else
                {
                    SetReadOnlyAllGridArea(m_ParameterGrid, Enum.GetNames(typeof(ParameterColumnIndex)).Length);
                }
                #endregion
            }

            // Returns true on every path through this method.
            return true;
        }

        /// <summary>
        /// Initial Positioning data
        /// </summary>
        private void InitialPositioningDataGrid()
        {
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                #region Set column name
                // The check box column has no header text. The other headers are localized.
                Column_PstngDataCheck.HeaderText    = "";
                Column_PstngDatatype.HeaderText     = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_DATA_TYPE);
                Column_PstngHead.HeaderText         = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_HEAD);
                Column_PstngTail.HeaderText         = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_TAIL);
                #endregion
        
                #region Set parameter row ahead
                // Clearing first means a repeated call rebuilds exactly GridRowsNum rows instead
                // of appending more.
                m_PositioningDataGrid.Rows.Clear();
                for(int nRowCount=0; nRowCount < GridRowsNum; ++nRowCount)
                {
                    m_PositioningDataGrid.Rows.Add();
                }
                #endregion

                #region Set row name
                // The literal column 1 here is the same column as
                // PositioningDataColumnIndex.DataName, used by the other two grids.
                m_PositioningDataGrid.Rows[(int)GridDataRowIndex.One_Axis].Cells[1].Value =     stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONGING_AXIS_1);
                m_PositioningDataGrid.Rows[(int)GridDataRowIndex.Two_Axis].Cells[1].Value =     stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONGING_AXIS_2);
                m_PositioningDataGrid.Rows[(int)GridDataRowIndex.Three_Axis].Cells[1].Value =   stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONGING_AXIS_3);
                m_PositioningDataGrid.Rows[(int)GridDataRowIndex.Four_Axis].Cells[1].Value =    stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONGING_AXIS_4);
                #endregion

                // Each of the four rows takes stored data if its axis is active, and defaults
                // otherwise. For example, with m_nAxis = 2, rows 0 and 1 show the baseline, while
                // rows 2 and 3 show unchecked with head 1 and tail 600.
                for (int nCntAxisLoop = 0; nCntAxisLoop < GridRowsNum; nCntAxisLoop++)
                {
                    PositioningItemData PosiItems = new PositioningItemData();
                    GetPositingDataItemList(nCntAxisLoop, out PosiItems);
                    m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Cheked].Value = PosiItems.bCheckSelected;
                    // The cells hold numbers. GetFormData and ComfirmDialogValues later read the
                    // cells' formatted text and parse it back to int.
                    m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Head].Value =   PosiItems.lNumPsngHead;
                    m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Tail].Value =   PosiItems.lNumPsngTail;

                    // Resets every cell of the row to white and editable except the name column.
                    // The read-only pass in Initialize then greys out and locks inactive rows
                    // again.
                    InitialGridData(m_PositioningDataGrid,Enum.GetNames(typeof(PositioningDataColumnIndex)).Length, nCntAxisLoop);
                }
            }
        }

        /// <summary>
        /// Initial start block data
        /// </summary>
        private void InitialStartBlockDataGrid()
        {
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                #region Set column name
                // Same layout as the positioning grid: a blank check box header, a name column and
                // a range combo column.
                Column_BlckStartDataCheck.HeaderText = "";
                Column_BlckStartDatatype.HeaderText = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA_TYPE);
                Column_BlckStartDataRange.HeaderText = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_RANGE);
                #endregion

                #region Set parameter row ahead
                // Clearing first keeps the grid at exactly GridRowsNum rows on repeated calls.
                m_BlockStartDataGrid.Rows.Clear();
                for (int nRowCount = 0; nRowCount < GridRowsNum; ++nRowCount)
                {
                    m_BlockStartDataGrid.Rows.Add();
                }
                #endregion

                #region Set row name
                m_BlockStartDataGrid.Rows[(int)GridDataRowIndex.One_Axis].Cells[(int)BlockStartDataColumnIndex.DataName].Value = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA_AXIS_1);
                m_BlockStartDataGrid.Rows[(int)GridDataRowIndex.Two_Axis].Cells[(int)BlockStartDataColumnIndex.DataName].Value = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA_AXIS_2);
                m_BlockStartDataGrid.Rows[(int)GridDataRowIndex.Three_Axis].Cells[(int)BlockStartDataColumnIndex.DataName].Value = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA_AXIS_3);
                m_BlockStartDataGrid.Rows[(int)GridDataRowIndex.Four_Axis].Cells[(int)BlockStartDataColumnIndex.DataName].Value = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_DATA_AXIS_4);
                #endregion

                #region Sets the block mode
                // The combo column is bound to a two-row table. Its Value column holds 0 for All
                // and 1 for OnlyBlockStartData, and its Display column holds the localized text.
                System.Data.DataTable dt = new System.Data.DataTable("ComboTable");
                dt.Columns.Add("Display", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                dt.Rows.Add(new object[] { stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_RANGE_COMB_ALL), (int)BlockStartDataCombBoxIndex.All });
                dt.Rows.Add(new object[] { stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_BLOCK_START_RANGE_COMB_STARTDATA), (int)BlockStartDataCombBoxIndex.OnlyBlockStartData });
                // The Range cell values set below are matched against the Value column, so stored
                // lComboRange values are expected to be 0 or 1.
                Column_BlckStartDataRange.DataSource = dt;
                Column_BlckStartDataRange.ValueMember = "Value";
                Column_BlckStartDataRange.DisplayMember = "Display";
                #endregion

                // Rows for inactive axes get unchecked with range All, from
                // GetBlockStartItemDataList.
                for (int nCntAxisLoop = 0; nCntAxisLoop < GridRowsNum; nCntAxisLoop++)
                {
                    BlockStartDataItem BlockStartItems = new BlockStartDataItem();
                    GetBlockStartItemDataList(nCntAxisLoop, out BlockStartItems);
                    m_BlockStartDataGrid.Rows[nCntAxisLoop].Cells[(int)BlockStartDataColumnIndex.Cheked].Value = BlockStartItems.bCheckSelected;
                    m_BlockStartDataGrid.Rows[nCntAxisLoop].Cells[(int)BlockStartDataColumnIndex.Range].Value =  BlockStartItems.lComboRange;

                    InitialGridData(m_BlockStartDataGrid, Enum.GetNames(typeof(BlockStartDataColumnIndex)).Length, nCntAxisLoop);
                }
            }
        }

        /// <summary>
        /// Initial parameter data grid
        /// </summary>
        private void InitialParameterDataGrid()
        {
            // Same pattern as the other grids, with only a check box column and a name column.
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                #region Set column name
                Column_ParameterDataCheck.HeaderText = "";
                Column_ParameterDatatype.HeaderText = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER_TYPE);
                #endregion
        
                #region Set parameter row ahead
                // Clearing first keeps the grid at exactly GridRowsNum rows on repeated calls.
                m_ParameterGrid.Rows.Clear();
                for(int nRowCount=0; nRowCount < GridRowsNum; ++nRowCount)
                {
                    m_ParameterGrid.Rows.Add();
                }
                #endregion

                #region Set row name
                m_ParameterGrid.Rows[(int)GridDataRowIndex.One_Axis].Cells[(int)ParameterColumnIndex.DataName].Value =     stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER_AXIS_1);
                m_ParameterGrid.Rows[(int)GridDataRowIndex.Two_Axis].Cells[(int)ParameterColumnIndex.DataName].Value =     stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER_AXIS_2);
                m_ParameterGrid.Rows[(int)GridDataRowIndex.Three_Axis].Cells[(int)ParameterColumnIndex.DataName].Value =   stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER_AXIS_3);
                m_ParameterGrid.Rows[(int)GridDataRowIndex.Four_Axis].Cells[(int)ParameterColumnIndex.DataName].Value =    stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATION_PARAMETER_AXIS_4);
                #endregion

                for (int nCntAxisLoop = 0; nCntAxisLoop < GridRowsNum; nCntAxisLoop++)
                {
                    // The initial true is always overwritten by GetParamData. Rows beyond m_nAxis
                    // come back false.
                    bool bParamData = true;
                    GetParamData(nCntAxisLoop, out bParamData);
                    m_ParameterGrid.Rows[nCntAxisLoop].Cells[(int)ParameterColumnIndex.Cheked].Value = bParamData;

                    InitialGridData(m_ParameterGrid, Enum.GetNames(typeof(ParameterColumnIndex)).Length, nCntAxisLoop);
                }
            }
        }

        /// <summary>
        /// Initial Grid data
        /// </summary>
        /// <param name="grid">DataGridView object</param>
        /// <param name="nColumNum">Column number</param>
        /// <param name="nRowCount">Row number</param>
        private void InitialGridData(DataGridView grid, int nColumNum, int nRowCount)
        {
            // nColumNum is a column count, not an index, so columns 0 through nColumNum-1 are
            // styled.
            for (int nColumCount = 0; nColumCount < nColumNum; nColumCount++)
            {
                grid[nColumCount, nRowCount].Style.BackColor = System.Drawing.Color.White;
                grid[nColumCount, nRowCount].Style.SelectionBackColor = System.Drawing.Color.White;

                #region Set readonly
                // PositioningDataColumnIndex.DataName is used for all three grids. This works
                // because the name column is index 1 in the block start and parameter enums too,
                // so only that column stays read-only.
                if ((int)PositioningDataColumnIndex.DataName == nColumCount)
                {
                    // For data name
                    grid[nColumCount, nRowCount].ReadOnly = true;
                }
                else
                {
                    // For Cheked, Head and Tail
                    grid[nColumCount, nRowCount].ReadOnly = false;
                }
                #endregion
            }
        }

        #region Event handler
        /// <summary>
        /// Called when OK button is clicked.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for Clicked events.</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // An unchanged dialog skips validation and saving and just closes. Only when something
            // differs from the baseline are the values checked and stored.
            if (CheckInputDataChange())
            {
                #region Confirm Dialog Values
                // When validation fails, a message has already been shown, and returning here
                // leaves the dialog open for correction.
                if (false == ComfirmDialogValues())
                {
                    return;
                }
                #endregion
                PositioningDetailDataList PstngDtlDataList;
                // The list is rebuilt from the current grid contents, including any edit still
                // open in a cell.
                GetFormData(out PstngDtlDataList);
                
                #region Set entity
                SetEntityData(PstngDtlDataList);
                #endregion

                // Runs only after SetEntityData, and only on the changed path.
                SetUnsavedStateFlag();
            }

            // Must be set before Close, because FormClosing checks it to decide whether to ask
            // about discarding changes.
            m_bOkSelected = true;

            Close();
        }

        /// <summary>
        /// Called when Cancel button is clicked
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for Clicked events.</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing. If the user then refuses to discard changes, the close is
            // cancelled and m_bCloseCancel is set, and it is reset here so the next close attempt
            // starts from false.
            Close();

            #region Close dialog for overwrite backup confirmation
            if (m_bCloseCancel)
            {
                m_bCloseCancel = false;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Called when changing Positioning data checkbox state
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for CheckedChanged events.</param>
        private void PstngDataWritingChck_CheckedChanged(object sender, EventArgs e)
        {
            // A checked group enables its grid and locks only the rows of inactive axes. An
            // unchecked group greys out and disables the whole grid. Cell values are kept either
            // way, and GetFormData still reads them.
            if (true == bPstngDataWritingChckBox.Checked)
            {
                SetReadOnlySpecificGridArea(m_PositioningDataGrid, Enum.GetNames(typeof(PositioningDataColumnIndex)).Length);
            }
            else
            {
                SetReadOnlyAllGridArea(m_PositioningDataGrid, Enum.GetNames(typeof(PositioningDataColumnIndex)).Length);
            }
        }

        /// <summary>
        /// Called when changing Block start Data checkbox state
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for CheckedChanged events.</param>
        private void BlckDataWritingChck_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the positioning handler, applied to the three-column block start grid.
            if (true == bBlckDataWritingChckBox.Checked)
            {
                SetReadOnlySpecificGridArea(m_BlockStartDataGrid, Enum.GetNames(typeof(BlockStartDataColumnIndex)).Length);
            }
            else
            {
                SetReadOnlyAllGridArea(m_BlockStartDataGrid, Enum.GetNames(typeof(BlockStartDataColumnIndex)).Length);
            }
        }

        /// <summary>
        /// Called when changing Parameter checkbox state
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for CheckedChanged events.</param>

        private void ParameterWritingChck_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the positioning handler, applied to the two-column parameter grid.
            if (true == bParameterWritingChckBox.Checked)
            {
                SetReadOnlySpecificGridArea(m_ParameterGrid, Enum.GetNames(typeof(ParameterColumnIndex)).Length);
            }
            else
            {
                SetReadOnlyAllGridArea(m_ParameterGrid, Enum.GetNames(typeof(ParameterColumnIndex)).Length);
            }
        }

        /// <summary>
        /// Called when checked checkBox
        /// </summary>
        /// <param name="grid">DataGridView object</param>
        /// <param name="aIndex">Column number</param>
        /// <remarks>readonly specified column</remarks>
        private void SetReadOnlySpecificGridArea(DataGridView grid, int aIndex)
        {
            // Re-enables the grid in case an earlier unchecked state disabled it.
            grid.Enabled = true;
            // Handle four axes
            for (int nCntAxisLoop = 0; nCntAxisLoop < GridRowsNum; nCntAxisLoop++)
            {
                // Splits rows on the axis count. For example, with m_nAxis = 3, rows 0 to 2 become
                // white and editable, and row 3 is greyed out and read-only.
                if (nCntAxisLoop < m_nAxis)
                {
                    // Upper counts of the axis
                    // Set base of grid data color
                    for (int nColumCount = 0; nColumCount < aIndex; nColumCount++)
                    {
                        grid[nColumCount, nCntAxisLoop].Style.BackColor = System.Drawing.Color.White;
                        grid[nColumCount, nCntAxisLoop].Style.SelectionBackColor = System.Drawing.Color.White;

                        #region Set readonly
                        // As in InitialGridData, column 1 is the name column in all three grids,
                        // so only that column stays read-only in active rows.
                        if ((int)PositioningDataColumnIndex.DataName == nColumCount)
                        {
                            // For data name
                            grid[nColumCount, nCntAxisLoop].ReadOnly = true;
                        }
                        else
                        {
                            // For Cheked, Head and Tail
                            grid[nColumCount, nCntAxisLoop].ReadOnly = false;
                        }
                        #endregion
                    }
                }
                else
                {
                    // Below counts of the axis
                    for (int nColumCount = 0; nColumCount < aIndex; nColumCount++)
                    {
                        // Inactive rows are locked in every column and shaded with the workspace
                        // colour, which is also the grid's default cell background.
                        grid[nColumCount, nCntAxisLoop].ReadOnly = true;
                        grid[nColumCount, nCntAxisLoop].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        grid[nColumCount, nCntAxisLoop].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                    }
                }
            }
        }

        /// <summary>
        /// Called when not checked checkBox
        /// </summary>
        /// <param name="grid">DataGridView object</param>
        /// <param name="aIndex">Column number</param>
        /// <remarks> all columns readonly</remarks>
        private void SetReadOnlyAllGridArea(DataGridView grid, int aIndex)
        {
            // Disabling the control blocks all input. The per-cell read-only flags and shading
            // also give the grid its greyed look.
            grid.Enabled = false;
            for (int nCntAxisLoop = 0; nCntAxisLoop < GridRowsNum; nCntAxisLoop++)
            {
                for (int nColumCount = 0; nColumCount < aIndex; nColumCount++)
                {
                    grid[nColumCount, nCntAxisLoop].ReadOnly = true;
                    grid[nColumCount, nCntAxisLoop].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                    grid[nColumCount, nCntAxisLoop].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                }
            }
        }

        /// <summary>
        /// Exectues when Form closing
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for Closing events</param>
        private void PstngDtlSttngDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without OK, a changed dialog asks for confirmation. Yes drops the open cell edits
            // and lets the close continue, and No cancels the close. An unchanged dialog just
            // drops any open edits.
            if (false == m_bOkSelected)
            {
                if (CheckInputDataChange())
                {
                    if (DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.IDS_PLCDATAOPERATION_CONFIRM_CANCEL, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        // CancelEdit discards whatever is being typed in the current cell of each
                        // grid, so an uncommitted edit is not kept.
                        m_PositioningDataGrid.CancelEdit();
                        m_BlockStartDataGrid.CancelEdit();
                        m_ParameterGrid.CancelEdit();
                    }
                    else
                    {
                        // Cancelling keeps the form open. The early return also skips the disposal
                        // and the freeing of the lists below.
                        e.Cancel = true;

                        #region Execute close
                        // Tells button_Cancel_Click that its Close was refused.
                        m_bCloseCancel = true;
                        #endregion
                        return;
                    }
                }
                else
                {
                    m_PositioningDataGrid.CancelEdit();
                    m_BlockStartDataGrid.CancelEdit();
                    m_ParameterGrid.CancelEdit();
                }

            }
            else
            {
                // Closing after OK clears the flag so it does not carry over, then drops any open
                // edits; the data was already stored by the OK handler.
                m_bOkSelected = false;
                m_PositioningDataGrid.CancelEdit();
                m_BlockStartDataGrid.CancelEdit();
                m_ParameterGrid.CancelEdit();
            }

            // Reached only when the close goes ahead. The form disposes its components and itself
            // here, inside its own closing event.
            Dispose(true);

            #region Free of member resource
            // Each baseline list is emptied and set to null. The null checks skip a list that is
            // already null.
            if (null != m_PositingDataItemList.ParameterDataList)
            {
                m_PositingDataItemList.ParameterDataList.Clear();
                m_PositingDataItemList.ParameterDataList = null;
            }
            if (null != m_PositingDataItemList.PositioningDataList)
            {
                m_PositingDataItemList.PositioningDataList.Clear();
                m_PositingDataItemList.PositioningDataList = null;
            }
            if (null != m_PositingDataItemList.BlockStartDataList)
            {
                m_PositingDataItemList.BlockStartDataList.Clear();
                m_PositingDataItemList.BlockStartDataList = null;
            }
            #endregion
        }

        /// <summary>
        /// Validate input range of Positioning data
        /// </summary>
        /// <param name="headValue">Head</param>
        /// <param name="tailValue">Tail</param>
        /// <returns>True if headValue and tailValue is between maximun and minimun, False otherwise</returns>
        private bool CheckRangeOfPstngData(int headValue, int tailValue)
        {
            // The head must lie within 1 to 600 inclusive. For example, a head of 0 or 601 shows
            // the range message and returns false.
            if (headValue < (int)PositioningDataRange.Minimum ||
                headValue > (int)PositioningDataRange.Maximum)
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_RANGE), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The tail is checked against the same 1 to 600 bounds, with the same message as the
            // head.
            if (tailValue < (int)PositioningDataRange.Minimum ||
                tailValue > (int)PositioningDataRange.Maximum)
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_RANGE), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Equal head and tail values pass, so a range can be a single entry. For example, head
            // 10 with tail 5 shows the order message, while head 5 with tail 5 returns true.
            if (headValue > tailValue)
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_PLCDATAOPERATION_POSITIONING_PREFIX_CENTER), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Confirm confirm that check boxes checked or not
        /// </summary>
        /// <returns>True if any of three controls is checked, False otherwise</returns>
        private bool ComfirmDialogValues()
        {

            // First level: at least one group check box must be set, or the not-selected message
            // is shown.
            if ((false == bPstngDataWritingChckBox.Checked) && (false == bBlckDataWritingChckBox.Checked) && (false == bParameterWritingChckBox.Checked))
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_PLCDATAOPERATION_CHECKITEM_NOT_SELECTED), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool pstngDataChecked = false;
            bool blckDataChecked = false;
            bool parameterChecked = false;
            if (true == bPstngDataWritingChckBox.Checked)
            {
                // Only rows of active axes are checked. Rows with their check box cleared are not
                // parsed or range-checked.
                for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
                {
                    if ((bool)m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Cheked].Value == true)
                    {
                        int nHeadValue = 0;
                        int nTailValue = 0;
                        try
                        {
                            // EditedFormattedValue returns the text currently shown, including an
                            // edit not yet committed. When TryParse fails, the value stays 0. For
                            // example, an empty cell, or a number too big for int, yields 0, which
                            // then fails the Minimum check.
                            Int32.TryParse((string)m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Head].EditedFormattedValue, out nHeadValue);
                            Int32.TryParse((string)m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Tail].EditedFormattedValue, out nTailValue);
                        }
                        catch (FormatException ex)
                        {
                            Debug.WriteLine("PositioningDetailSetting::ComfirmDialogValues() failed with the exception {0}", ex.Message);
                            return false;
                        }
                        catch (OverflowException ex)
                        {
                            Debug.WriteLine("PositioningDetailSetting::ComfirmDialogValues() failed with the exception {0}", ex.Message);
                            return false;
                        }

                        // The first invalid row stops validation, with its own message already
                        // shown.
                        if (false == CheckRangeOfPstngData(nHeadValue, nTailValue))
                        {
                            return false;
                        }

                        // The flag is set only after the row has passed the range check.
                        pstngDataChecked = true;
                    }
                }
            }
            if (true == bBlckDataWritingChckBox.Checked)
            {
                for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
                {
                    #region Start Block data check
                    // Block start rows need only a check mark. Their range combo is not validated
                    // here.
                    if ((bool)m_BlockStartDataGrid.Rows[nCntAxisLoop].Cells[(int)BlockStartDataColumnIndex.Cheked].Value == true)
                    {
                        blckDataChecked = true;
                    }
                    #endregion
                }
            }

            if (true == bParameterWritingChckBox.Checked)
            {
                for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
                {
                    #region Start Parameter check
                    // Parameter rows, like block start rows, only count whether any active row is
                    // checked.
                    if ((bool)m_ParameterGrid.Rows[nCntAxisLoop].Cells[(int)ParameterColumnIndex.Cheked].Value == true)
                    {
                        parameterChecked = true;
                    }
                    #endregion
                }
            }

            // Second level: the group check boxes that are set must have at least one checked
            // active row among them. For example, with only positioning checked and all of its
            // rows unchecked, the axis-not-selected message appears.
            if ((false == pstngDataChecked) && (false == blckDataChecked) && (false == parameterChecked))
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_PLCDATAOPERATION_AXIS_NOT_SELECTED), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
 
            return true;
        }

        /// <summary>
        /// Check whether the input data differs from the stored data
        /// </summary>
        /// <returns>True if any input is changed, False otherwise</returns>
        private bool CheckInputDataChange()
        {
            // Builds a fresh list from the grids and compares it field by field with the baseline,
            // returning true at the first difference.
            PositioningDetailDataList PstngDtlDataList;
            GetFormData(out PstngDtlDataList);

            // The flash ROM flag is compared only in transfer mode. In other modes GetFormData
            // always sets it to false.
            if ((m_nMode == (int)ONLINE_WRITE_MODE.TRANS) &&
                (PstngDtlDataList.bCheckSelectedFlashRomWrite != m_PositingDataItemList.bCheckSelectedFlashRomWrite))
            {
                return true;
            }

            #region Positioning data check
            if (PstngDtlDataList.bCheckSelectedPstngDataWrite != m_PositingDataItemList.bCheckSelectedPstngDataWrite)
            {
                return true;
            }
            // Per-axis comparisons run whether or not the group check box is set, so changes made
            // before a group was unchecked still count. Head and tail come from parsed text, so
            // unparsable text becomes 0 and shows as a change unless the baseline is also 0.
            for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
            {
                if (PstngDtlDataList.PositioningDataList[nCntAxisLoop].bCheckSelected != m_PositingDataItemList.PositioningDataList[nCntAxisLoop].bCheckSelected)
                {
                    return true;
                }
                if (false == PstngDtlDataList.PositioningDataList[nCntAxisLoop].lNumPsngHead.Equals(m_PositingDataItemList.PositioningDataList[nCntAxisLoop].lNumPsngHead))
                {
                    return true;
                }
                if (false == PstngDtlDataList.PositioningDataList[nCntAxisLoop].lNumPsngTail.Equals(m_PositingDataItemList.PositioningDataList[nCntAxisLoop].lNumPsngTail))
                {
                    return true;
                }
            }
            #endregion

            #region Block start data check
            if (PstngDtlDataList.bCheckSelectedBlckStrtDataWrite != m_PositingDataItemList.bCheckSelectedBlckStrtDataWrite)
            {
                return true;
            }
            // Compares each active row's check mark and its combo value, 0 or 1, against the
            // baseline.
            for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
            {
                if (PstngDtlDataList.BlockStartDataList[nCntAxisLoop].bCheckSelected != m_PositingDataItemList.BlockStartDataList[nCntAxisLoop].bCheckSelected)
                {
                    return true;
                }
                if (false == PstngDtlDataList.BlockStartDataList[nCntAxisLoop].lComboRange.Equals(m_PositingDataItemList.BlockStartDataList[nCntAxisLoop].lComboRange))
                {
                    return true;
                }
            }
            #endregion

            #region Parameter check
            if (PstngDtlDataList.bCheckSelectedParameterDataWrite != m_PositingDataItemList.bCheckSelectedParameterDataWrite)
            {
                return true;
            }
            // Only the check mark is compared for parameter rows, since that is all they hold.
            for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
            {
                if (PstngDtlDataList.ParameterDataList[nCntAxisLoop].bCheckSelected != m_PositingDataItemList.ParameterDataList[nCntAxisLoop].bCheckSelected)
                {
                    return true;
                }
            }
            #endregion

            // Reached only when every compared field matches the baseline.
            return false;
        }

        /// <summary>
        /// Get Positioning Data List
        /// </summary>
        /// <param name="nAxis">0-based axis number</param>
        /// <param name="PosiItems">PositioningItemData object</param>
        /// <remarks>
        /// in member data or default values
        /// </remarks>
        private void GetPositingDataItemList(int nAxis, out PositioningItemData PosiItems)
        {
            // Active axes return their baseline entry. Other rows get the default: unchecked, head
            // 1, tail 600.
            if (nAxis < m_nAxis)
            {
                PosiItems = m_PositingDataItemList.PositioningDataList[nAxis];
            }
            else
            {
                PosiItems = new PositioningItemData(false, (int)PositioningDataRange.Minimum, (int)PositioningDataRange.Maximum);
            }
        }

        /// <summary>
        /// Get start block data list
        /// </summary>
        /// <param name="nAxis">0-based axis number</param>
        /// <param name="BlockStartItems">BlockStartItems object</param>
        /// <remarks>
        /// in member data or default values
        /// </remarks>
        private void GetBlockStartItemDataList(int nAxis, out BlockStartDataItem BlockStartItems)
        {
            // Inactive rows get unchecked with range All, which is 0.
            if (nAxis < m_nAxis)
            {
                BlockStartItems = m_PositingDataItemList.BlockStartDataList[nAxis];
            }
            else
            {
                BlockStartItems = new BlockStartDataItem(false, (int)BlockStartDataCombBoxIndex.All);
            }
        }

        /// <summary>
        /// Get Parameter data list
        /// </summary>
        /// <param name="nAxis">0-based axis number</param>
        /// <param name="bParamData">true if param data selected, false otherwise</param>
        private void GetParamData(int nAxis, out bool bParamData)
        {
            // Inactive rows default to unchecked.
            if (nAxis < m_nAxis)
            {
                bParamData = m_PositingDataItemList.ParameterDataList[nAxis].bCheckSelected;
            }
            else
            {
                bParamData = false;
            }
        }

        /// <summary>
        /// Create positioing detail data
        /// </summary>
        /// <param name="PosiDataList">Positioing datacreate lists as initial values</param>
        private void CreatePositioningDetailDataListAsInitialVal(out PositioningDetailDataList PosiDataList)
        {
            // The two branches differ only in the first boolean argument, which is true only in
            // transfer mode.
            if (m_nMode == (int)ONLINE_WRITE_MODE.TRANS)
            {
                PosiDataList = new PositioningDetailDataList(m_nAxis, m_stUnitName, true, true, true, true);
            }
            else
            {
                PosiDataList = new PositioningDetailDataList(m_nAxis, m_stUnitName, false, true, true, true);
            }

            PosiDataList.PositioningDataList = new System.Collections.Generic.List<PositioningItemData>();
            PosiDataList.BlockStartDataList = new System.Collections.Generic.List<BlockStartDataItem>();
            PosiDataList.ParameterDataList = new System.Collections.Generic.List<ParameterDataItem>();

            // Default entries: every item is checked, the positioning range is 1 to 600, and the
            // block start range is All. One of each is added for every active axis.
            PositioningItemData PositiongItemObj = new PositioningItemData(true, (int)PositioningDataRange.Minimum, (int)PositioningDataRange.Maximum);
            BlockStartDataItem StartBlockItemObj = new BlockStartDataItem(true, (int)BlockStartDataCombBoxIndex.All);
            ParameterDataItem ParameterItemObj = new ParameterDataItem(true);
            for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
            {
                #region Store
                PosiDataList.PositioningDataList.Add(PositiongItemObj);
                PosiDataList.BlockStartDataList.Add(StartBlockItemObj);
                PosiDataList.ParameterDataList.Add(ParameterItemObj);
                #endregion
            }
        }

        /// <summary>
        /// Get Form data
        /// </summary>
        /// <param name="PstngDtlDataList">Set PositioningDetailDataList data</param>
        private void GetFormData(out PositioningDetailDataList PstngDtlDataList)
        {
            // Builds a new list from the controls without touching m_PositingDataItemList, so
            // CheckInputDataChange can compare the two.
            PstngDtlDataList = new PositioningDetailDataList();
            PstngDtlDataList.PositioningDataList = new System.Collections.Generic.List<PositioningItemData>();
            PstngDtlDataList.BlockStartDataList = new System.Collections.Generic.List<BlockStartDataItem>();
            PstngDtlDataList.ParameterDataList = new System.Collections.Generic.List<ParameterDataItem>();
            PstngDtlDataList.iAxisNum = m_nAxis;
            PstngDtlDataList.szUnitName = m_stUnitName;
            // Outside transfer mode the flash ROM flag is always false, whatever the hidden check
            // box holds.
            PstngDtlDataList.bCheckSelectedFlashRomWrite = (m_nMode == (int)ONLINE_WRITE_MODE.TRANS) ? bFlashRomWritingChckBox.Checked : false;
            PstngDtlDataList.bCheckSelectedPstngDataWrite = bPstngDataWritingChckBox.Checked;
            PstngDtlDataList.bCheckSelectedBlckStrtDataWrite = bBlckDataWritingChckBox.Checked;
            PstngDtlDataList.bCheckSelectedParameterDataWrite = bParameterWritingChckBox.Checked;

            // One entry per active axis, in row order, so list index n matches grid row n. Rows
            // for inactive axes are not read.
            for (int nCntAxisLoop = 0; nCntAxisLoop < m_nAxis; nCntAxisLoop++)
            {
                int nHeadValue = 0;
                int nTailValue = 0;
                // Reading EditedFormattedValue picks up text still being typed in an open editor,
                // as well as committed values.
                string stHeadStr = (string)(m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Head].EditedFormattedValue);
                string stTailStr = (string)(m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Tail].EditedFormattedValue);

                try
                {
                    // A failed parse leaves the value at 0, which is stored as is.
                    // ComfirmDialogValues rejects it later, but only for checked rows.
                    Int32.TryParse(stHeadStr, out nHeadValue);
                    Int32.TryParse(stTailStr, out nTailValue);
                }
                catch (FormatException ex)
                {
                    Debug.WriteLine("PositioningDetailSetting::GetFormData() failed with the exception {0}", ex.Message);
                    return;
                }
                catch (OverflowException ex)
                {
                    Debug.WriteLine("PositioningDetailSetting::GetFormData() failed with the exception {0}", ex.Message);
                    return;
                }

                // The check box cells hold bool values from the fillers or from user toggles, and
                // are cast directly.
                PositioningItemData PosiItems = new PositioningItemData((bool)m_PositioningDataGrid.Rows[nCntAxisLoop].Cells[(int)PositioningDataColumnIndex.Cheked].Value,
                    nHeadValue,
                    nTailValue);
                PstngDtlDataList.PositioningDataList.Add(PosiItems);

                // The combo cell's value is the int from the bound table's Value column, 0 or 1.
                BlockStartDataItem BlockStartItems = new BlockStartDataItem((bool)m_BlockStartDataGrid.Rows[nCntAxisLoop].Cells[(int)BlockStartDataColumnIndex.Cheked].Value,
                    (int)m_BlockStartDataGrid.Rows[nCntAxisLoop].Cells[(int)BlockStartDataColumnIndex.Range].Value);
                PstngDtlDataList.BlockStartDataList.Add(BlockStartItems);

                // Only the check mark is taken from the parameter grid.
                ParameterDataItem ParamDataList = new ParameterDataItem((bool)m_ParameterGrid.Rows[nCntAxisLoop].Cells[(int)ParameterColumnIndex.Cheked].Value);
                PstngDtlDataList.ParameterDataList.Add(ParamDataList);
            }
        }


        /// <summary>
        /// The control that is hosting the editing control is showing at Positioing data grid
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for EditingControlShowing events.</param>
        private void m_PositioningDataGrid_EditingContolShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells, so both handlers are always
            // removed first. They are then added back only for head and tail cells, which avoids
            // attaching them twice and keeps the digit filter off other columns.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                //Get the current grid object
                DataGridView dgvCurrent = ((DataGridView)sender);
                DataGridViewTextBoxEditingControl dgvTextBox = (DataGridViewTextBoxEditingControl)e.Control;
                
                dgvTextBox.KeyPress -= new KeyPressEventHandler(PstngDataGrid_KeyPress);
                dgvTextBox.PreviewKeyDown -= new PreviewKeyDownEventHandler(PstngDataGrid_PreviewKeyDown);
                
                #region Restrict input key code and input code
                // Columns are matched by their designer Name strings, so renaming either column
                // breaks the filter.
                if ((dgvCurrent.CurrentCell.OwningColumn.Name == "Column_PstngHead") ||
                    (dgvCurrent.CurrentCell.OwningColumn.Name == "Column_PstngTail"))
                {
                    dgvTextBox.KeyPress += new KeyPressEventHandler(PstngDataGrid_KeyPress);
                    dgvTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(PstngDataGrid_PreviewKeyDown);
                }
                #endregion
            }
        }

        /// <summary>
        /// To parmit numeric input only
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for KeyPress events.</param>
        private void PstngDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region Restrict input key and input code
            // Any character other than a digit or Backspace is swallowed. For example, '-' and '.'
            // are rejected, so negative or decimal values cannot be typed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
            #endregion
        }

        /// <summary>
        /// Moves to the next row when Enter is pressed
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Arguments for PreviewKeyDown events.</param>
        /// <remarks> Ends editing and selects the cell below, if any</remarks>
        private void PstngDataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter commits the edit and moves down one row in the same column. With four rows,
            // Enter on rows 0 to 2 moves down, and on row 3 the current cell stays put.
            if (Keys.Return == e.KeyCode)
            {
                #region Readonly state control
                // Committing before moving keeps the typed value, instead of leaving it only in
                // the editor.
                m_PositioningDataGrid.EndEdit();

                if (m_PositioningDataGrid.CurrentCell.RowIndex < (m_PositioningDataGrid.RowCount - 1))
                {
                    m_PositioningDataGrid.CurrentCell = m_PositioningDataGrid[m_PositioningDataGrid.CurrentCell.ColumnIndex, m_PositioningDataGrid.CurrentCell.RowIndex + 1];
                }
                #endregion
            }
        }

        #endregion
        #endregion
    }
}
