/*
 * Handles editing of the I/O assignment parameter grid: deleting a selected range, validating cell
 * edits, filtering keystrokes, opening a type-name selection dialog from link cells, and clipboard
 * copy, cut and paste. Most handlers branch on m_wDispGroupID, so the same gesture acts
 * differently for base, slot, empty-slot-count and redundant-group views. While m_bSynchroSetting
 * is set, deleting, cutting and pasting do nothing and the UP/DOWN buttons are disabled. When
 * m_iSIPattern is 1, validation and paste go through the _Fxv variants, which use a different
 * column layout and rules. The paths that change cells in this file collect their changes in an
 * OperationData and pass it to SetUndoInfoData, so each user action becomes one undo step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Online.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Project.Managed;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : EditorControl
    {
        /// <summary>
        /// Deletes the data of the selected grid range.
        /// </summary>
        private void DeleteGridData()
        {
            // GetGridSelectRange fills these four values by reference before each group-specific
            // delete.
            int iRowIndex = 0;
            int iStartCol = 0;
            int iRange = 0;
            int iColspan = 0;
            // Guards deletion: while m_bSynchroSetting is set, the grid is left as it is. Cut and
            // Paste use the same guard.
            if (m_bSynchroSetting)
            {
                return;
            }
            // Each listed group reads the current selection and calls its own delete routine. Any
            // other group deletes nothing.
            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    GetGridSelectRange(ref iRowIndex, ref iStartCol, ref iRange, ref iColspan);
                    DeleteGridDataForBaseSetting(iRowIndex, iStartCol, iRange, iColspan);
                    break;
                case IOGroupID.Group_Slot:
                    GetGridSelectRange(ref iRowIndex, ref iStartCol, ref iRange, ref iColspan);
                    DeleteGridDataForIOSetting(iRowIndex, iStartCol, iRange, iColspan, false);
                    break;
                case IOGroupID.Group_EmptySlotNum:
                    GetGridSelectRange(ref iRowIndex, ref iStartCol, ref iRange, ref iColspan);
                    DeleteGridDataForEmptySlotNumSetting(iRowIndex, iStartCol, iRange, iColspan);
                    break;
                case IOGroupID.Group_RedundantGroup:
                    GetGridSelectRange(ref iRowIndex, ref iStartCol, ref iRange, ref iColspan);
                    // The redundant-group delete receives only the start row and start column of
                    // the selection.
                    DeleteGridDataForRedundantGroupSetting(iRowIndex, iStartCol);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Validates the edited cell value.
        /// </summary>
        public void ParameterGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // When the control is hidden, no validation runs and e.Cancel keeps its incoming
            // value.
            if (!Visible)
            {
                return;
            }
                       
            // Blocks re-entry. A validation started while another is running returns at once, and
            // ValidateParameterSystemConfig_Fxv shares this flag.
            if (m_IsValidate)
            {
                return;
            }
            try
            {
                // The finally block below clears the flag even if a validation throws, so later
                // edits are still validated.
                m_IsValidate = true;

                // Pattern 1 uses the Fxv validation, which cannot fail, so the edit is never
                // cancelled on this path.
                if (m_iSIPattern == 1)
                {
                    ValidateParameter_Fxv();
                    return;
                }

                // A false result sets Cancel, which makes the grid reject the edit.
                e.Cancel = !ValidateParameter();
            }
            finally
            {
                m_IsValidate = false;
            }
        }

        /// <summary>
        /// Cell button click.
        /// </summary>
        private void ParameterGrid_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Collects every cell written during this click so that SetUndoInfoData can register
            // them as one undo step.
            OperationData stOperationData = new OperationData();
            stOperationData.EditorControl = this;
            stOperationData.EditGroup = m_stActiveGroup.wGroupID;

            // Clicks on fixed header rows or columns return before anything is changed or
            // registered for undo.
            if (e.Col < ParameterGrid.Cols.Fixed || e.Row < ParameterGrid.Rows.Fixed)
            {
                return;
            }

            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    // Copies the clicked row's cells into the structure passed to the dialog. Null
                    // cells leave the structure's default values.
                    ST_TYPENAME_ALL stTypeName = new ST_TYPENAME_ALL();
                    if (ParameterGrid[e.Row, (int)BaseSettingCols.No] != null)
                    {
                        stTypeName.szBaseNo = ParameterGrid[e.Row, (int)BaseSettingCols.No].ToString();
                    }
                    if (ParameterGrid[e.Row, (int)BaseSettingCols.BaseName] != null)
                    {
                        stTypeName.stBaseName.szName = ParameterGrid[e.Row, (int)BaseSettingCols.BaseName].ToString();
                    }
                    if (ParameterGrid[e.Row, (int)BaseSettingCols.SlotNum] != null)
                    {
                        // If the text is not a number, TryParse leaves uiSlotNum at 0. Code below
                        // treats 0 as no slot count chosen.
                        UInt32.TryParse(ParameterGrid[e.Row, (int)BaseSettingCols.SlotNum].ToString(), out stTypeName.stBaseName.uiSlotNum);
                    }
                    if (ParameterGrid[e.Row, (int)BaseSettingCols.PowerName] != null)
                    {
                        String szPowerName = "";
                        String szPowerNameRed = "";
                        // The power cell holds one combined text. SplitPowerName separates it into
                        // the two names kept in stPowerName and stPower2Name, and JoinPowerName
                        // below recombines them when the cell is written back.
                        SystemParameterStatic.SplitPowerName(ParameterGrid[e.Row, (int)BaseSettingCols.PowerName].ToString(), ref szPowerName, ref szPowerNameRed);
                        stTypeName.stPowerName.szName = szPowerName;
                        stTypeName.stPower2Name.szName = szPowerNameRed;
                    }
                    if (ParameterGrid[e.Row, (int)BaseSettingCols.CableName] != null)
                    {
                        stTypeName.stExtensionCableName.szName = ParameterGrid[e.Row, (int)BaseSettingCols.CableName].ToString();
                    }
                    // The dialog starts from the current row values, the clicked column, the
                    // profile list and the size of m_SlotData.
                    m_TypeNameSelectDlg.Initialize(ref stTypeName, e.Col, m_stProfileList, (uint)m_SlotData.GetSize());
                    DialogResult eResult = m_TypeNameSelectDlg.ShowDialog();
                    // Cancelling returns before SetUndoInfoData, so the grid is unchanged and no
                    // undo step is registered.
                    if (eResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Writes the user's choice from the dialog back into stTypeName.
                    m_TypeNameSelectDlg.GetSettingInfo(ref stTypeName);
                    // Choosing a nonzero slot count while base mode is automatic shows a notice
                    // and turns automatic mode off. ParameterGrid_ChangeEdit does the same for
                    // typed slot counts.
                    if(stTypeName.stBaseName.uiSlotNum != 0 && m_ViewSettingDlg.isBaseModeAuto())
                    {
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.Information_NewUnitRegistered),
                                        SystemParameterStatic.GXW3_TITLE,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button1);
                        m_ViewSettingDlg.SetBaseMode(false);
                    }
                    if (m_TypeNameSelectDlg.IsChangeAllBase())
                    {
                        // In change-all mode, rows 2 through 8 get the same base, power and cable
                        // names, and the slot count unless it is 0.
                        for (int iRow = 2; iRow <= 8; iRow++)
                        {
                            SetDataParameterGrid(iRow, (int)BaseSettingCols.BaseName, stTypeName.stBaseName.szName, ref stOperationData);
                            // A slot count of 0 leaves the row's existing SlotNum cell untouched.
                            if (stTypeName.stBaseName.uiSlotNum != 0)
                            {
                                SetDataParameterGrid(iRow, (int)BaseSettingCols.SlotNum, stTypeName.stBaseName.uiSlotNum.ToString(), ref stOperationData);
                            }
                            string szPowerName = "";
                            SystemParameterStatic.JoinPowerName(stTypeName.stPowerName.szName, stTypeName.stPower2Name.szName, ref szPowerName);
                            SetDataParameterGrid(iRow, (int)BaseSettingCols.PowerName, szPowerName, ref stOperationData);
                            SetDataParameterGrid(iRow, (int)BaseSettingCols.CableName, stTypeName.stExtensionCableName.szName, ref stOperationData);
                            // Receives the slot count as text, so it gets "0" when no count was
                            // chosen.
                            DispDefaultBaseSlotNum(stTypeName.stBaseName.szName, stTypeName.stBaseName.uiSlotNum.ToString(), iRow);
                        }
                    }
                    else
                    {
                        // Finds the row whose No cell matches szBaseNo, which was read from the
                        // clicked row before the dialog. If no row among rows 1 to 8 matches, row
                        // 1 is written.
                        int iActiveRow = 1;
                        for (int iRow = 1; iRow <= 8; iRow++)
                        {
                            if (ParameterGrid[iRow, (int)BaseSettingCols.No] != null && ParameterGrid[iRow, (int)BaseSettingCols.No].ToString() == stTypeName.szBaseNo)
                            {
                                iActiveRow = iRow;
                                break;
                            }
                        }
                        SetDataParameterGrid(iActiveRow, (int)BaseSettingCols.BaseName, stTypeName.stBaseName.szName, ref stOperationData);

                        if (stTypeName.stBaseName.uiSlotNum != 0)
                        {
                            SetDataParameterGrid(iActiveRow, (int)BaseSettingCols.SlotNum, stTypeName.stBaseName.uiSlotNum.ToString(), ref stOperationData);
                        }

                        DispDefaultBaseSlotNum(stTypeName.stBaseName.szName, stTypeName.stBaseName.uiSlotNum.ToString(), iActiveRow);

                        string szPowerName = "";
                        SystemParameterStatic.JoinPowerName(stTypeName.stPowerName.szName, stTypeName.stPower2Name.szName, ref szPowerName);
                        SetDataParameterGrid(iActiveRow, (int)BaseSettingCols.PowerName, szPowerName, ref stOperationData);
                        SetDataParameterGrid(iActiveRow, (int)BaseSettingCols.CableName, stTypeName.stExtensionCableName.szName, ref stOperationData);
                        // Moves the selection to the written row when it differs from the clicked
                        // one.
                        if (e.Row != iActiveRow)
                        {
                            ParameterGrid.Select(iActiveRow, 1);
                        }
                    }

                    // Shows the caution label whenever IsAllDefaultSlotBase reports that some base
                    // does not use its default slot count, and hides it otherwise.
                    if(!IsAllDefaultSlotBase())
                    {
                        m_labelBaseCaution.Visible = true;
                    }
                    else
                    {
                        m_labelBaseCaution.Visible = false;
                    }
                    break;
                case IOGroupID.Group_Slot:
                        // Slot rows build their unit through CreateUnit for the clicked row
                        // instead of using the dialog.
                        CreateUnit(e.Row, true, false);
                    break;
                case IOGroupID.Group_EmptySlotNum:
                    break;
                default:
                    break;
            }

            // Reached by every group unless the fixed-cell or Cancel return was taken. For the
            // empty-slot group the operation data carries no changes.
            SetUndoInfoData(stOperationData);
        }

        /// <summary>
        /// Mouse double click on the grid.
        /// </summary>
        private void ParameterGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks with any button other than the left one are ignored.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // HitTest maps the pointer position to a cell. Header rows and positions outside any
            // column (negative column) are ignored below.
            HitTestInfo info = ParameterGrid.HitTest(e.X, e.Y);
            int row = info.Row;
            int col = info.Column;

            if (row < ParameterGrid.Rows.Fixed || col < 0)
            {
                return;
            }
            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Slot:
                    // Reads the Type and Name cells as text. An empty cell gives null.
                    string szType = (ParameterGrid[row, (int)SlotCols.Type] == null) ? null : ParameterGrid[row, (int)SlotCols.Type].ToString();
                    string szName = (ParameterGrid[row, (int)SlotCols.Name] == null) ? null : ParameterGrid[row, (int)SlotCols.Name].ToString();
                    // Slot rows without a type ignore double-clicks.
                    if (szType == null || szType.Length == 0)
                    {
                        return;
                    }

                    // Double-clicking the Name cell of a CPU slot does nothing while
                    // m_bUpDownPushed is set or when the name is the own CPU's name. Other CPU
                    // names fall through to the link check.
                    if (SystemParameterStatic.CPU_SLOT == szType && (int)SlotCols.Name == col)
                    {
                        if (m_bUpDownPushed)
                        {
                            return;
                        }

                        if (SystemParameterStatic.IsOwnCpuName(szName))
                        {
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Only cells styled "Link" respond. They are routed to ParameterGrid_CellButtonClick
            // with the same row and column, so a double-click and a button click share one path.
            CellStyle stCSty = ParameterGrid.GetCellStyle(row, col);
            if (stCSty != null && stCSty.Name == "Link")
            {
                RowColEventArgs erEvent = new RowColEventArgs(row, col);
                ParameterGrid_CellButtonClick(sender, erEvent);
            }
        }

        /// <summary>
        /// Suppresses Alt+Enter in the cell editor.
        /// </summary>
        private void ParameterGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter is marked handled so the editor does not act on it. Plain Enter is not
            // affected.
            if (Keys.Enter == e.KeyCode && true == e.Alt)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates the edited parameter and registers the undo data.
        /// </summary>
        public bool ValidateParameter()
        {
            int iRowIndex = 0;
            int iColIndex = 0;

            string szEditValue = "";
            List<IOAssignmentItemData> undoData = new List<IOAssignmentItemData>();

            // Validation works on the currently selected cell, not on coordinates from the event.
            GetSelectPosition(ref iRowIndex, ref iColIndex);

            // Fixed cells count as valid and produce no undo entry.
            if (iColIndex < ParameterGrid.Cols.Fixed || iRowIndex < ParameterGrid.Rows.Fixed)
            {
                return true;
            }

            OperationData stOperationData = new OperationData();

            stOperationData.EditorControl = this;
            stOperationData.EditGroup = m_stActiveGroup.wGroupID;
            // Read before this method writes to the cell, so it holds the value from before the
            // edit.
            string szBeforeValue = null;
            if (ParameterGrid.GetData(iRowIndex, iColIndex)!=null)
            {
                szBeforeValue = ParameterGrid.GetData(iRowIndex, iColIndex).ToString();
            }
            // Branches on m_wDispBeforeGroupID, unlike the other handlers here, which use
            // m_wDispGroupID.
            switch ((IOGroupID)m_wDispBeforeGroupID)
            {
                case IOGroupID.Group_Slot:
                    if ((int)SlotCols.Comment == iColIndex)
                    {
                        // An NG result returns false before anything is written, so
                        // ParameterGrid_ValidateEdit cancels the edit and no undo step is added.
                        CheckEditResult iRet = CheckEditForIOSetting(iRowIndex, GXW3StringID.Information_CommentEdited);
                        if (iRet == CheckEditResult.NG)
                        {
                            return false;
                        }
                        // The editor's text is upper-cased with the current culture and written to
                        // both the editor and the cell. For example, typing "1a2f" stores "1A2F".
                        if (ParameterGrid[iRowIndex, iColIndex] != null)
                        {
                            szEditValue = ParameterGrid[iRowIndex, iColIndex].ToString();
                            if (ParameterGrid.Editor != null)
                            {
                                szEditValue = ParameterGrid.Editor.Text;
                                ParameterGrid.Editor.Text = szEditValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                            }
                            ParameterGrid[iRowIndex, iColIndex] = szEditValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                        }
                        // AllOK additionally clears redundant-group data through the overload that
                        // takes no arguments.
                        if (iRet == CheckEditResult.AllOK)
                        {
                            DeleteGridDataForRedundantGroupSetting();
                        }
                    }
                    break;
                default:
                    break;
            }

            string szAfterValue = null;

            // If the cell has data and the editor text differs, the editor text is written to the
            // cell and used as the after value. If the cell is null, the after value stays null
            // and the editor text is not written.
            if (ParameterGrid.GetData(iRowIndex, iColIndex) != null)
            {
                szAfterValue = ParameterGrid.GetData(iRowIndex, iColIndex).ToString();

                if ((null != ParameterGrid.Editor) && (szAfterValue != ParameterGrid.Editor.Text))
                {
                    szAfterValue = ParameterGrid.Editor.Text;
                    ParameterGrid[iRowIndex, iColIndex] = szAfterValue;
                }
            }

            // Registers one before/after item as an undo step, even when both values are equal.
            stOperationData.Add(GetEdittingData(iRowIndex, iColIndex, szBeforeValue, szAfterValue));
            SetUndoInfoData(stOperationData);

            return true;
        }

        /// <summary>
        /// Validates the edited parameter and registers the undo data.
        /// Fxv
        /// </summary>
        public void ValidateParameter_Fxv()
        {
            int iRowIndex = 0;
            int iColIndex = 0;

            string szEditValue = "";
            List<IOAssignmentItemData> undoData = new List<IOAssignmentItemData>();

            // Same flow as ValidateParameter, but it has no failure result and no group switch.
            GetSelectPosition(ref iRowIndex, ref iColIndex);

            if (iColIndex < ParameterGrid.Cols.Fixed || iRowIndex < ParameterGrid.Rows.Fixed)
            {
                return;
            }

            OperationData stOperationData = new OperationData();

            stOperationData.EditorControl = this;
            stOperationData.EditGroup = m_stActiveGroup.wGroupID;
            string szBeforeValue = null;
            if (ParameterGrid.GetData(iRowIndex, iColIndex) != null)
            {
                szBeforeValue = ParameterGrid.GetData(iRowIndex, iColIndex).ToString();
            }
            // The Fxv Comment column is upper-cased without calling CheckEditForIOSetting, so the
            // edit is always accepted.
            if ((int)SlotCols_Fxv.Comment == iColIndex)
            {
                if (ParameterGrid[iRowIndex, iColIndex] != null)
                {
                    szEditValue = ParameterGrid[iRowIndex, iColIndex].ToString();
                    if (ParameterGrid.Editor != null)
                    {
                        szEditValue = ParameterGrid.Editor.Text;
                        ParameterGrid.Editor.Text = szEditValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                    }
                    ParameterGrid[iRowIndex, iColIndex] = szEditValue.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
            }
                        
            string szAfterValue = null;

            if (ParameterGrid.GetData(iRowIndex, iColIndex) != null)
            {
                szAfterValue = ParameterGrid.GetData(iRowIndex, iColIndex).ToString();

                if ((null != ParameterGrid.Editor) && (szAfterValue != ParameterGrid.Editor.Text))
                {
                    szAfterValue = ParameterGrid.Editor.Text;
                    ParameterGrid[iRowIndex, iColIndex] = szAfterValue;
                }
            }

            // Registers the before/after pair as one undo step.
            stOperationData.Add(GetEdittingData(iRowIndex, iColIndex, szBeforeValue, szAfterValue));
            SetUndoInfoData(stOperationData);
        }

        /// <summary>
        /// Validates the system configuration selection.
        /// Fxv
        /// </summary>
        public void ValidateParameterSystemConfig_Fxv()
        {
            // Shares m_IsValidate with ParameterGrid_ValidateEdit, so this does not run while a
            // cell validation is in progress, and the reverse also holds.
            if (m_IsValidate)
            {
                return;
            }

            try
            {
                m_IsValidate = true;

                // Stores the combo selection before UpdateAfterCellChange runs, so that update
                // sees the new index.
                m_SystemConfigIndex = m_comboSystemConfig.SelectedIndex;

                UpdateAfterCellChange();

                // Marks data as changed when the index differs from m_CreateSystemConfigIndex.
                // Nothing here clears the flag, so selecting the original index again leaves it
                // set.
                if (m_CreateSystemConfigIndex != m_SystemConfigIndex)
                {
                    m_bUpdateData = true;
                }
            }
            finally
            {
                m_IsValidate = false;
            }
        }

        /// <summary>
        /// Resizes the grid.
        /// </summary>
        public void GridResize(object sender, EventArgs e)
        {
            ResizeParameterGridSize();
        }

        /// <summary>
        /// KeyPress in the cell editor.
        /// </summary>
        private void ParameterGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            int iRowIndex = 0;
            int iColIndex = 0;

            GetSelectPosition(ref iRowIndex, ref iColIndex);

            // Keystrokes are filtered only for a valid, non-fixed selected cell inside the grid's
            // row and column counts.
            if (iColIndex < ParameterGrid.Cols.Fixed || iRowIndex < ParameterGrid.Rows.Fixed)
            {
                return;
            }

            if (0 > iRowIndex || 0 > iColIndex || ((iRowIndex + 1) > ParameterGrid.Rows.Count) || ((iColIndex + 1) > ParameterGrid.Cols.Count))
            {
                return;
            }

            // Control characters 7, 8 and 13 (BEL, backspace, carriage return) always pass, so the
            // user can still delete and confirm in a hex-only cell.
            if ((char)7 == e.KeyChar ||
                (char)8 == e.KeyChar ||
                (char)13 == e.KeyChar)
            {
                return;
            }

            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Slot:
                    // only hexadecimal characters are accepted in the comment column
                    if ((int)SlotCols.Comment == iColIndex)
                    {
                        // Marking the event handled drops the character. For example, 'g' or '-'
                        // is rejected, while lowercase 'a' to 'f' passes and is upper-cased later
                        // by ValidateParameter.
                        if (!('0' <= e.KeyChar && '9' >= e.KeyChar) &&
                            !('a' <= e.KeyChar && 'f' >= e.KeyChar) &&
                            !('A' <= e.KeyChar && 'F' >= e.KeyChar))
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// DataGrid's cell focus changed after the change of the value in Editor.
        /// </summary>
        private void ParameterGrid_ChangeEdit(object sender, EventArgs e)
        {
            int iRowIndex = 0;
            int iColIndex = 0;

            // Runs on every change of editor text, using the selected cell's position.
            GetSelectPosition(ref iRowIndex, ref iColIndex);

            if (iColIndex < ParameterGrid.Cols.Fixed || iRowIndex < ParameterGrid.Rows.Fixed)
            {
                return;
            }

            if (0 > iRowIndex || 0 > iColIndex || ((iRowIndex + 1) > ParameterGrid.Rows.Count) || ((iColIndex + 1) > ParameterGrid.Cols.Count))
            {
                return;
            }

            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    // Typing in the slot-count column while base mode is automatic shows the
                    // notice once. The mode is then set off, so later keystrokes do not repeat it.
                    if ((int)BaseSettingCols.SlotNum == iColIndex && m_ViewSettingDlg.isBaseModeAuto())
                    {
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.Information_NewUnitRegistered),
                            SystemParameterStatic.GXW3_TITLE,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);
                        m_ViewSettingDlg.SetBaseMode(false);
                    }
                    break;
                case IOGroupID.Group_Slot:
                    // the comment column holds at most four characters
                    if ((int)SlotCols.Comment == iColIndex)
                    {
                        // Truncates the editor text to its first four characters. For example,
                        // "12AB3" becomes "12AB". A text of exactly four characters is reassigned
                        // unchanged.
                        string sText = ParameterGrid.Editor.Text;
                        if (!string.IsNullOrEmpty(sText))
                        {
                            if (4 <= sText.Length)
                            {
                                ParameterGrid.Editor.Text = sText.Substring(0, 4);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the UP/DOWN buttons.
        /// </summary>
        private void MaskUpDownButton()
        {
            // During synchronized setting, both buttons are disabled regardless of the CPU count.
            if (m_bSynchroSetting)
            {
                UpButton.Enabled = false;
                DownButton.Enabled = false;
                return;
            }
            // With one CPU or none, there is nothing to reorder. In master CPU setting mode, the
            // MultiSync column is also emptied from row 3 to the last row.
            if (m_uiMultiCpuNum <= 1)
            {
                UpButton.Enabled = false;
                DownButton.Enabled = false;
                if (m_ViewSettingDlg != null && m_ViewSettingDlg.isMasterCpuSetting())
                {
                    ClearColData(3, ParameterGrid.Rows.Count - 1, (int)SlotCols.MultiSync);
                }
            }
            else
            {
                UpButton.Enabled = true;
                DownButton.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the data of a column.
        /// </summary>
        /// <param name="iStartRow">first row</param>
        /// <param name="iEndRow">last row</param>
        /// <param name="iCol">column</param>
        private void ClearColData(int iStartRow, int iEndRow, int iCol)
        {
            string szEmpty = "";
            // A column beyond the grid is ignored. Rows are not range-checked, so callers must
            // pass rows that exist.
            if (iCol >= ParameterGrid.Cols.Count)
            {
                return;
            }
            for (int iRow = iStartRow; iRow <= iEndRow; iRow++)
            {
                // Only cells that hold data are set to an empty string. Null cells stay null.
                if (ParameterGrid[iRow, iCol] != null)
                {
                    ParameterGrid[iRow, iCol] = szEmpty;
                }
            }
        }

        /// <summary>
        /// Returns the base information data.
        /// </summary>
        /// <returns> IOAssignmentBaseData </returns>
        public IOAssignmentBaseData GetIOBaseInfoData()
        {
            return m_BaseData;
        }

        /// <summary>
        /// Returns the slot information data.
        /// </summary>
        /// <returns> IOAssignmentSlotData </returns>
        public IOAssignmentSlotData GetIOSlotInfoData()
        {
            return m_SlotData;
        }

        /// <summary>
        /// Returns the number of CPUs.
        /// </summary>
        /// <returns> CPU </returns>
        public uint GetMultiCpuNum()
        {
            // Both CPU getters read their values from m_SlotData at call time.
            return m_SlotData.GetMultiCpuCount();
        }

        /// <summary>
        /// Returns the own CPU number.
        /// </summary>
        /// <returns> CPU </returns>
        public uint GetOwnCpuNo()
        {
            return m_SlotData.GetMultiCpuNo();
        }

        #region Clipboard
        /// <summary>
        /// Builds tab-separated text with "\r" after each row. For example, a 2x2 range of a, b, c,
        /// d gives "a\tb\rc\td\r".
        /// </summary>
        private void Copy(CellRange cellRange)
        {
            string szTmpCopied = "";
            string szTmp = "";
            for (int iRow = cellRange.r1; iRow <= cellRange.r2; iRow++)
            {
                for (int iCol = cellRange.c1; iCol <= cellRange.c2; iCol++)
                {
                    // Node rows contribute empty fields but keep their tabs and row end, so the
                    // pasted layout still matches the selected shape.
                    if (!ParameterGrid.Rows[iRow].IsNode) //Don't copy node rows to clipboard
                    {
                        if (ParameterGrid.GetData(iRow, iCol) != null)
                        {
                            szTmp = ParameterGrid.GetData(iRow, iCol).ToString();
                            szTmpCopied += szTmp;
                        }
                    }
                    if (iCol < cellRange.c2)
                    {
                        szTmpCopied += "\t";
                    }
                }
                szTmpCopied += "\r";
            }

            try
            {
                // Exceptions from the clipboard are discarded, so a failed copy ends without any
                // message.
                ClipBoard.SetDataObject(szTmpCopied);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selected range.
        /// </summary>
        public override void Copy()
        {
            Copy(ParameterGrid.Selection);
        }

        /// <summary>
        /// Cuts the selected range.
        /// </summary>
        public override void Cut()
        {
            // During synchronized setting, Cut does nothing, not even the copy.
            if (m_bSynchroSetting)
            {
                return;
            }

            // Copies before deleting so the clipboard holds the values that are about to be
            // removed.
            Copy();

            int iRowIndex = 0;
            int iColIndex = 0;
            GetSelectPosition(ref iRowIndex, ref iColIndex);
            // Under pattern 1, Cut only copies and the grid data is kept.
            if (m_iSIPattern != 1)
            {
                DeleteGridData();
            }
            // The error-mode column is redisplayed in both patterns.
            ReDisplayErrorModeCol();
        }

        /// <summary>
        /// Pastes into the selected range.
        /// </summary>
        public override void Paste()
        {
            if (m_bSynchroSetting)
            {
                return;
            }

            if (m_iSIPattern == 1)
            {
                Paste_Fxv(ParameterGrid.Selection);
                return;
            }

            Paste(ParameterGrid.Selection);
        }

        /// <summary>
        /// Checks and pastes the clipboard text.
        /// </summary>
        private void Paste(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            string szClipboard = "";
            // If the clipboard has no text or cannot be read, the method returns without a message
            // or an undo entry.
            try
            {
                if (!ClipBoard.ContainsText()) return;
                // A null result from GetText is treated as empty text.
                szClipboard = ClipBoard.GetText() ?? "";
            }
            catch
            {
                return;
            }

            OperationData stOperationData = new OperationData();

            stOperationData.EditorControl = this;
            stOperationData.EditGroup = m_stActiveGroup.wGroupID;

            bool abChangeFlag = false;

            List<PasteData> listPasteData = new List<PasteData>();
            System.Drawing.Point stCellPoint = new System.Drawing.Point(cellRange.c1, cellRange.r1);
            System.Drawing.Point ed1CellPoint = new System.Drawing.Point(cellRange.c2, cellRange.r2);
            // CalcPasteRange splits the clipboard text into per-cell entries within the selection.
            CommonFunction.CalcPasteRange(szClipboard, stCellPoint, ed1CellPoint, ref listPasteData);
            for (int iCount = 0; iCount < listPasteData.Count; iCount++)
            {
                PasteData oneData = listPasteData[iCount];
                // Each entry's offset from the first entry is applied to the selection's top-left
                // cell. For example, with c1 = 3, an entry two columns after the first lands in
                // column 5.
                int iPasteCol = cellRange.c1 + (oneData.Col - listPasteData[0].Col);
                int iPasteRow = cellRange.r1 + (oneData.Row - listPasteData[0].Row);
                // Targets beyond the grid and node rows are skipped without a warning.
                if (iPasteRow <  ParameterGrid.Rows.Count &&
                    iPasteCol < ParameterGrid.Cols.Count &&
                    iPasteCol < ParameterGrid.Cols.Count  &&
                    !ParameterGrid.Rows[iPasteRow].IsNode)
                {
                    // With m_wDispGroupID 1, the three name columns are skipped. With 2, rows 0 to
                    // 2, rows without a type and the Name column are skipped, and on CPU_SLOT rows
                    // only column 2 accepts text. These skips are silent.
                    if (1 == m_wDispGroupID &&
                        ((int)BaseSettingCols.BaseName == iPasteCol ||
                         (int)BaseSettingCols.PowerName == iPasteCol ||
                         (int)BaseSettingCols.CableName == iPasteCol))
                    {
                        // these base setting columns do not accept pasting
                    }
                    else if (2 == m_wDispGroupID &&
                       (iPasteRow < 3 ||
                        ParameterGrid.GetData(iPasteRow, (int)SlotCols.Type) == null ||
                        "" == ParameterGrid.GetData(iPasteRow, (int)SlotCols.Type).ToString() ||
                        (int)SlotCols.Name == iPasteCol ||
                        (2 != iPasteCol && ParameterGrid.GetData(iPasteRow, (int)SlotCols.Type).ToString() == SystemParameterStatic.CPU_SLOT)))
                    {
                        // empty slots, the name column and CPU slots do not accept pasting
                    }
                    else
                    {
                        // A rejected string skips only that cell and sets the flag. The remaining
                        // cells are still pasted, and one warning is shown after the loop.
                        if (!CheckPasteString(iPasteCol, oneData.PasteString))
                        {
                            abChangeFlag = true;
                            continue;
                        }
                        SetDataParameterGrid(iPasteRow, iPasteCol, oneData.PasteString, ref stOperationData);
                    }
                }
            }
            if (true == abChangeFlag)
            {
                String title = StringResource.Instance.GetString(GXW3StringID.WARNING_Title);
                MessageBox.Show(
                StringResource.Instance.GetString(GXW3StringID.Information_InvalidKeyWord),
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
            // The pasted cells form one undo step, which is registered even if nothing was
            // written.
            SetUndoInfoData(stOperationData);
            ReDisplayErrorModeCol();
        }

        private void Paste_Fxv(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            // Pattern 1 paste. It reads the clipboard directly and accepts only two target
            // columns.
            if (!ClipBoard.ContainsText())
                return;

            OperationData stOperationData = new OperationData();

            stOperationData.EditorControl = this;
            stOperationData.EditGroup = m_stActiveGroup.wGroupID;

            bool abChangeFlag = false;

            string szClipboard = ClipBoard.GetText();

            List<PasteData> listPasteData = new List<PasteData>();
            System.Drawing.Point stCellPoint = new System.Drawing.Point(cellRange.c1, cellRange.r1);
            System.Drawing.Point ed1CellPoint = new System.Drawing.Point(cellRange.c2, cellRange.r2);
            // Entries are mapped onto the selection by offset, the same way as in Paste.
            CommonFunction.CalcPasteRange(szClipboard, stCellPoint, ed1CellPoint, ref listPasteData);
            for (int iCount = 0; iCount < listPasteData.Count; iCount++)
            {
                PasteData oneData = listPasteData[iCount];
                int iPasteCol = cellRange.c1 + (oneData.Col - listPasteData[0].Col);
                int iPasteRow = cellRange.r1 + (oneData.Row - listPasteData[0].Row);
                if (oneData.Row < ParameterGrid.Rows.Count &&
                    oneData.Col < ParameterGrid.Cols.Count &&
                    oneData.Col < ParameterGrid.Cols.Count &&
                    !ParameterGrid.Rows[iPasteRow].IsNode)
                {
                    // UnitName accepts text only on row 2. ErrorMode accepts it only where the
                    // cell's back color is not the mask color. All other columns are skipped
                    // silently.
                    bool execFlag = false;
                    switch ((SlotSettingCols_Fxv)iPasteCol)
                    {                       
                        case SlotSettingCols_Fxv.UnitName:
                            if (2 == iPasteRow)
                            {
                                execFlag = true;
                            }
                            break;
                        case SlotSettingCols_Fxv.ErrorMode:
                            if (Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Mask != 
                                ParameterGrid.GetCellRange(iPasteRow, iPasteCol).Style.BackColor)
                            {
                                execFlag = true;
                            }
                            break;
                        default:
                            break;
                    }

                    if (execFlag)
                    {
                        // A string rejected by the Fxv check skips that cell and sets the flag for
                        // the single warning after the loop.
                        if (!CheckPasteStringForIOSetting_Fxv(iPasteCol, oneData.PasteString))
                        {
                            abChangeFlag = true;
                            continue;
                        }
                        SetDataParameterGrid(iPasteRow, iPasteCol, oneData.PasteString, ref stOperationData);
                    }
                }
            }
            if (true == abChangeFlag)
            {
                String title = StringResource.Instance.GetString(GXW3StringID.WARNING_Title);
                MessageBox.Show(
                StringResource.Instance.GetString(GXW3StringID.Information_InvalidKeyWord),
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
            // Registers the pasted cells as one undo step and refreshes the error-mode column, as
            // Paste does.
            SetUndoInfoData(stOperationData);
            ReDisplayErrorModeCol();
        }
        #endregion
    }
}
