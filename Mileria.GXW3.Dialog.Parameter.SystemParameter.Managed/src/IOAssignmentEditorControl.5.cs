/*
 * Keeps the user data attached to slot grid rows in line with the slot rows after the base list
 * changes, builds the tree-style parameter grid and its combo lists, shows guidance text for the
 * selected cell, and sets up the base parts editor and its event handlers.
 * CreateUpdateUserDataSlotInfo compares the base list before and after an edit and fills
 * m_UpdateUserDataSlotInfoList with row-shift or row-clear entries. UpdateSlotUserData then
 * applies those entries to SlotParameterGrid and empties the list, so the entries must be built
 * before it runs. The grid and guidance methods read the column and row definition dictionaries
 * and the currently displayed group ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Utility = Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : EditorControl
    {
        private void CreateUpdateUserDataSlotInfo()
        {
            // Entries are built only when the display moves from the base group to the slot group;
            // any other pair of groups leaves the entry list untouched.
            if (m_wDispGroupID != (int)IOGroupID.Group_Base 
                || m_wDispAfterGroupID != (int)IOGroupID.Group_Slot)
            {
                return;
            }

            // A size of zero stands for automatic setting and a nonzero size for detailed setting,
            // so the two sizes select the transition. When both sizes are zero, no builder runs
            // and the list keeps its previous entries.
            if (m_BaseDataBefore.GetSize() != 0 && m_BaseData.GetSize() != 0)
            {
                GetUpdateUserDataInfoForDetailToDetail();
            }
            else if (m_BaseDataBefore.GetSize() != 0 && m_BaseData.GetSize() == 0)
            {
                GetUpdateUserDataInfoForDetailToAuto();
            }
            else if (m_BaseDataBefore.GetSize() == 0 && m_BaseData.GetSize() != 0)
            {
                GetUpdateUserDataInfoForAutoToDetail();
            }
        }

        private void GetUpdateUserDataInfoForDetailToDetail()
        {
            m_UpdateUserDataSlotInfoList.Clear();

            List<Utility::ST_PARAM_BASEINFO> before = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseDataBefore.GetParameterAllData(ref before);

            List<Utility::ST_PARAM_BASEINFO> after = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseData.GetParameterAllData(ref after);

            if (before.Count == 0 || after.Count == 0)
            {
                return;
            }

            // sameStartIndex starts at 1 and goes up by one for each base before that base's slots
            // are added, so it marks the first row after that base's slots. Example: before slot
            // counts 4 and 8, after 6 and 8; index 0 gives 2, then 6, with a pending +2. Index 1
            // gives 7 and records a +2 shift from row 7.
            uint sameStartIndex = (uint)1;
            int planCorrectValue = 0;
            int iAfterSize = after.Count;
            for (int index = 0; index < before.Count; index++)
            {
                sameStartIndex++;    //スロット

                // When the after list runs out, every row from this point on is marked to lose its
                // user data, and the loop stops.
                if (index == iAfterSize)
                {
                    ST_UPDATE_USERDATA_SLOT_INFO info = new ST_UPDATE_USERDATA_SLOT_INFO();
                    info.bCorrectType = false;
                    info.uiUpdateRowIndex = sameStartIndex;
                    info.iCorrectValue = 0;
                    m_UpdateUserDataSlotInfoList.Add(info);
                    break;
                }

                // A difference found at one base is only recorded at the next base's start row, so
                // a difference in the last base produces no entry.
                if (planCorrectValue != 0)
                {
                    ST_UPDATE_USERDATA_SLOT_INFO info = new ST_UPDATE_USERDATA_SLOT_INFO();
                    info.bCorrectType = true;
                    info.uiUpdateRowIndex = sameStartIndex;
                    info.iCorrectValue = planCorrectValue;
                    m_UpdateUserDataSlotInfoList.Add(info);
                    planCorrectValue = 0;
                }

                sameStartIndex = sameStartIndex + before[index].dwSlotNum;
                if (before[index].dwSlotNum != after[index].dwSlotNum)
                {
                    // The slot counts are unsigned, so the difference is taken before the cast to
                    // int. A count that shrinks wraps, and the cast gives back the negative value,
                    // e.g. 4 - 6 becomes -2.
                    planCorrectValue = (int)(after[index].dwSlotNum - before[index].dwSlotNum);
                }

            }
        }

        private void GetUpdateUserDataInfoForDetailToAuto()
        {
            m_UpdateUserDataSlotInfoList.Clear();

            List<Utility::ST_PARAM_BASEINFO> before = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseDataBefore.GetParameterAllData(ref before);

            List<Utility::ST_PARAM_BASEINFO> after = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseData.GetParameterAllData(ref after);

            if (before.Count == 0 || after.Count != 0)
            {
                return;
            }

            // Each base except the last yields a -1 shift. With before counts 4, 8 and 2, the
            // entries are at rows 8 and 17. UpdateSlotUserData applies every entry, so rows at 17
            // or beyond end up shifted by -2 in total.
            uint sameStartIndex = (uint)2;
            for (int index = 0; index < before.Count - 1; index++)
            {
                sameStartIndex = sameStartIndex + before[index].dwSlotNum;

                sameStartIndex++;
                
                uint ui = sameStartIndex + 1;    //スロット

                ST_UPDATE_USERDATA_SLOT_INFO info = new ST_UPDATE_USERDATA_SLOT_INFO();
                info.bCorrectType = true;
                info.uiUpdateRowIndex = ui;
                info.iCorrectValue = -1;
                m_UpdateUserDataSlotInfoList.Add(info);
            }
        }

        private void GetUpdateUserDataInfoForAutoToDetail()
        {
            m_UpdateUserDataSlotInfoList.Clear();

            List<Utility::ST_PARAM_BASEINFO> before = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseDataBefore.GetParameterAllData(ref before);

            List<Utility::ST_PARAM_BASEINFO> after = new List<Utility::ST_PARAM_BASEINFO>();
            m_BaseData.GetParameterAllData(ref after);

            if (before.Count != 0 || after.Count == 0)
            {
                return;
            }

            // Only the first after base is counted. With after[0] of 4 slots, the row is 2 + 4 + 1
            // = 7, and user data on every row from 7 onward is dropped.
            uint sameStartIndex = (uint)2;

            sameStartIndex += after[0].dwSlotNum;
            sameStartIndex++;

            ST_UPDATE_USERDATA_SLOT_INFO info = new ST_UPDATE_USERDATA_SLOT_INFO();
            info.bCorrectType = false;
            info.uiUpdateRowIndex = sameStartIndex;
            info.iCorrectValue = 0;
            m_UpdateUserDataSlotInfoList.Add(info);
        }


        private void UpdateSlotUserData()
        {
            // The finally block clears the entry list even if applying them throws, so a stale set
            // of entries is never applied twice. Any exception still reaches the caller.
            try
            {
                if (m_UpdateUserDataSlotInfoList.Count == 0)
                {
                    return;
                }

                List<ST_USERDATA_CORRECT_INFO> UserdataArrayBefore = new List<ST_USERDATA_CORRECT_INFO>();
                int iRowCount = this.SlotParameterGrid.Rows.Count;

                // The user data is lifted off every row first, so rows that end up with no mapped
                // record are left with none.
                for (int i = 0; i < iRowCount; i++)
                {
                    IOSlotRowStructUserData pUserData = this.SlotParameterGrid.Rows[i].UserData as IOSlotRowStructUserData;
                    if (pUserData != null)
                    {
                        ST_USERDATA_CORRECT_INFO correctInfo = new ST_USERDATA_CORRECT_INFO();
                        correctInfo.iBeforeRowIndex = i;
                        correctInfo.iAfterRowIndex = i;
                        correctInfo.userData = pUserData;
                        UserdataArrayBefore.Add(correctInfo);

                        this.SlotParameterGrid.Rows[i].UserData = null;
                    }
                }
                foreach (ST_UPDATE_USERDATA_SLOT_INFO info in m_UpdateUserDataSlotInfoList)
                {
                    for (int userDataIndex = 0; userDataIndex < UserdataArrayBefore.Count; userDataIndex++)
                    {
                        ST_USERDATA_CORRECT_INFO correctInfoBak = UserdataArrayBefore[userDataIndex];

                        // The test always uses the original row index, while the shifts add up in
                        // iAfterRowIndex across entries. The int row index is compared against the
                        // uint entry row by widening both to long.
                        if (info.uiUpdateRowIndex <= correctInfoBak.iBeforeRowIndex)
                        {
                            int afterRowIndex = correctInfoBak.iAfterRowIndex + info.iCorrectValue;
                            if (info.bCorrectType)
                            {
                                // The record is rebuilt and stored back at the same list position
                                // rather than changed in place.
                                ST_USERDATA_CORRECT_INFO correctInfo = new ST_USERDATA_CORRECT_INFO();
                                correctInfo.iBeforeRowIndex = correctInfoBak.iBeforeRowIndex;
                                correctInfo.iAfterRowIndex = afterRowIndex;
                                correctInfo.userData = correctInfoBak.userData;
                                UserdataArrayBefore[userDataIndex] = correctInfo;
                            }
                            else
                            {
                                // A clearing entry still moves the record by its correction, which
                                // is 0 for every clearing entry built here, but the record's user
                                // data is dropped.
                                ST_USERDATA_CORRECT_INFO correctInfo = new ST_USERDATA_CORRECT_INFO();
                                correctInfo.iBeforeRowIndex = correctInfoBak.iBeforeRowIndex;
                                correctInfo.iAfterRowIndex = afterRowIndex;
                                correctInfo.userData = null;
                                UserdataArrayBefore[userDataIndex] = correctInfo;
                            }
                        }
                    }
                }

                foreach (ST_USERDATA_CORRECT_INFO correctInfo in UserdataArrayBefore)
                {
                    // Records shifted past the last row are dropped, so their user data is not put
                    // back.
                    if (correctInfo.iAfterRowIndex < this.SlotParameterGrid.Rows.Count)
                    {
                        this.SlotParameterGrid.Rows[correctInfo.iAfterRowIndex].UserData = correctInfo.userData;
                    }
                }
            }
            finally
            {
                m_UpdateUserDataSlotInfoList.Clear();
            }
        }

        private void CreateTreeViewColumnSetting(int iRowNum, List<IOAssignmentItemData> pItemDataArray)
        {
            // The row count is one more than the number of items, leaving one row besides the item
            // rows, and the loop then runs once per item. Row i of the items goes to grid row
            // iRowNum + i.
            this.ParameterGrid.Rows.Count = (int)pItemDataArray.Count + 1;

            this.ParameterGrid.Tree.Column = 0;
            this.ParameterGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;

            for (int i = 0; i < this.ParameterGrid.Rows.Count - 1; i++)
            {
                this.ParameterGrid.Rows[(int)iRowNum + i].StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                this.ParameterGrid.Rows[(int)iRowNum + i].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
                this.ParameterGrid.Rows[(int)iRowNum + i].StyleFixedNew.BackColor = ColorDefine.BackColor_Control;

                string szHeaderName = pItemDataArray[i].GetHeaderName();
                this.ParameterGrid[(int)iRowNum + i, 0] = szHeaderName;

                this.ParameterGrid.SetUserData((int)iRowNum + i, 0, pItemDataArray[i].GetUserData());

                if (pItemDataArray[i].GetFont() != null)
                {
                    this.ParameterGrid.Rows[(int)iRowNum + i].StyleFixedNew.Font = pItemDataArray[i].GetFont();
                }

                // Rows whose input format is Format_NA become tree nodes. Format_SEP rows also
                // become nodes, and their data cells from column 1 to the last column are shaded
                // with the shared GrayCell style and locked against editing.
                if (InputFormat.Format_NA == pItemDataArray[i].GetInputFormat())
                {
                    this.ParameterGrid.Rows[(int)iRowNum + i].IsNode = true;
                }
                if (InputFormat.Format_SEP == pItemDataArray[i].GetInputFormat())
                {
                    this.ParameterGrid.Rows[(int)iRowNum + i].IsNode = true;

                    CellRange cra = this.ParameterGrid.GetCellRange((int)iRowNum + i, 1, (int)iRowNum + i, (this.ParameterGrid.Cols.Count - 1));
                    CellStyle cs = this.ParameterGrid.Styles.Add("GrayCell");
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    cs.Border.Direction = BorderDirEnum.Horizontal;
                    cra.Style = cs;
                    this.ParameterGrid.Rows[(int)iRowNum + i].AllowEditing = false;
                }
            }
        }

        /// <summary>
        /// Each display string is appended to szComboBox followed by "|", so the result keeps a
        /// trailing separator. The method returns the display string whose value equals the item's
        /// default, or "" if none matches; if several match, the last one wins. Example: entries
        /// (A,"0") and (B,"1") with default "1" append "A|B|" and return "B".
        /// </summary>
        public string CreateComboBox(IOAssignmentItemData pItemData, ref string szComboBox)
        {
            List<ST_COMBOBOX> pComboDataArray = new List<ST_COMBOBOX>();

            string szAppendComboBox = "";
            pItemData.GetComboBox(ref pComboDataArray);
            foreach (ST_COMBOBOX pComboData in pComboDataArray)
            {
                string szDetailComboBox = pComboData.szComboBox;

                szComboBox = szComboBox + pComboData.szComboBox;
                szComboBox = szComboBox + "|";

                if (pComboData.szValue == pItemData.GetDefaultData())
                {
                    szAppendComboBox = szDetailComboBox;
                }
            }

            return szAppendComboBox;
        }

        private void RemoveParameterGrid()
        {
            // Row 0 and column 0 are kept and everything else is removed. A grid with only those
            // left gives a count of zero, so nothing is removed.
            this.ParameterGrid.Rows.RemoveRange(1, this.ParameterGrid.Rows.Count - 1);
            this.ParameterGrid.Cols.RemoveRange(1, this.ParameterGrid.Cols.Count - 1);
            this.ParameterGrid.MergedRanges.Clear();
        }

        private void DisplayGuidanceForCell(ushort wColumnNum, ushort wHorizontalNum)
        {
            string szGuidance = "";

            List<IOAssignmentItemData> pParamData = new List<IOAssignmentItemData>();

            // Column-oriented groups look up the guidance by column number. The empty-slot-number
            // group uses row-oriented definitions, indexed by row number minus one. Any other
            // group shows empty guidance.
            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out  pParamData);
                    szGuidance = pParamData[(int)wColumnNum].GetGuidance();
                    break;
                case IOGroupID.Group_Slot:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pParamData);
                    szGuidance = pParamData[(int)wColumnNum].GetGuidance();
                    break;
                case IOGroupID.Group_EmptySlotNum:
                    m_ParamDefineData_Row.TryGetValue(EditorType.Type_EmptyNumSetting, out pParamData);
                    szGuidance = pParamData[(int)wHorizontalNum - 1].GetGuidance();
                    break;
                case IOGroupID.Group_RedundantGroup:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out pParamData);
                    szGuidance = pParamData[(int)wColumnNum].GetGuidance();
                    break;
            }

            IOAssignment_Guidance.Text = szGuidance;
            // The caret goes back to the start so the beginning of the text is visible, and Update
            // repaints the box at once.
            IOAssignment_Guidance.SelectionStart = 0;
            IOAssignment_Guidance.Update();
        }
        private void DisplayGuidanceForCell_Fxv(ushort wColumnNum, ushort wHorizontalNum)
        {
            string szGuidance = "";

            List<IOAssignmentItemData> pParamData = new List<IOAssignmentItemData>();

            // The guidance always comes from the slot-setting definitions by column. When
            // m_iSIPattern is 1, column 1 shows no guidance on every row except row 2.
            m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pParamData);
            szGuidance = pParamData[(int)wColumnNum].GetGuidance();
            IOAssignment_Guidance.Text = szGuidance;
            if (1 == m_iSIPattern && 1 == wColumnNum && 2 != wHorizontalNum)
            {
                IOAssignment_Guidance.Text = "";
            }
            IOAssignment_Guidance.Update();
        }

        private void DisPlayComboBoxSelectData(int iRow, int iCol, IOAssignmentItemData pItemData)
        {
            string szComboBox = "";

            List<ST_COMBOBOX> pComboDataArray = new List<ST_COMBOBOX>();

            pItemData.GetComboBox(ref pComboDataArray);
            for (int i = 0; i < pComboDataArray.Count; i++)
            {
                // With the master CPU setting, in the slot group at column 5, the list is cut
                // after the first m_uiMultiCpuNum entries. For example, with a value of 2 and four
                // entries, it becomes "A|B|". iRow plays no part in the list.
                if (m_ViewSettingDlg.isMasterCpuSetting() && (int)IOGroupID.Group_Slot == m_wDispGroupID && 5 == iCol && i >= m_uiMultiCpuNum)
                {
                    break;
                }
                szComboBox = szComboBox + pComboDataArray[i].szComboBox;
                szComboBox = szComboBox + "|";

            }

            // The list is set on the whole column, so it applies to every row in that column.
            this.ParameterGrid.Cols[iCol].ComboList = szComboBox;
        }

        /// <summary>
        /// Initialize Editor Control
        /// </summary>
        /// <param name="llDataElementID">DataElement ID of this Control</param>
        protected override bool PreparePartsEditors(ulong llDataElementID)
        {
            ParameterDataAccessor paramAccess = new ParameterDataAccessor();
            // Every failure returns false before any control is added or any event is registered.
            if (!paramAccess.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            List<ST_PARTSEDITOR_INFO> stPartsEditorInfoList = new List<ST_PARTSEDITOR_INFO>();

            if (!paramAccess.GetPartsEditorInfo(ref stPartsEditorInfoList))
            {
                return false;
            }

            if (stPartsEditorInfoList.Count == 0)
            {
                return false;
            }

            // Only the first parts editor entry is used. Its class name is changed on a local
            // copy, which is then written back to the list before the editor object is created
            // from it.
            ST_PARTSEDITOR_INFO stInfo = stPartsEditorInfoList[0];
            this.ChangeToPrintBaseEditorClassName(ref stInfo);

            stPartsEditorInfoList[0] = stInfo;
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(stPartsEditorInfoList[0], m_EventTransferInstance);

            if (m_BaseEditorCtrl == null)
            {
                return false;
            }

            // The editor is hosted inside FlexGrid_PosCtrl and taken out of the tab order.
            FlexGrid_PosCtrl.Controls.Add((Control)m_BaseEditorCtrl);
            m_BaseEditorCtrl.Visible = true;
            m_BaseEditorCtrl.TabStop = false;

            // The event library, notify node and menu handler are registered for this data element
            // before its handlers are bound, and each event type maps to one handler method of
            // this control.
            m_EventTransferInstance.AddEventLibrary(llDataElementID);

            m_EventTransferInstance.AddNotifyNode(llDataElementID);

            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
            (m_BaseEditorCtrl as Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl).InitializeControl(llDataElementID, "IOAssignment");

            // An empty context menu is attached to the parameter grid.
            this.ParameterGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            return true;
        }
    }
}
