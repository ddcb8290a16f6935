/*
 * Handles undo/redo replay, default-value resets, category status checks, paste validation and
 * default-slot highlighting for the IO assignment grid. Edits go through SetDataParameterGrid,
 * which writes a cell only when its text changes and appends a before/after record to an
 * OperationData. SetUndoInfoData then passes any non-empty record set to m_UndoInfoCtrl and raises
 * ItemChanged, and RestoreEditOperation writes a recorded set back in one direction. Most methods
 * branch on the shared m_wDispGroupID, the group whose grid is shown, while m_iSIPattern equal to
 * 1 selects the _Fxv status logic. Status for base, slot and empty-slot groups that are not
 * displayed comes from m_us*Status fields, which are refreshed only while that group is shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// IOアサインメント編集画面クラス
    /// </summary>
    public partial class IOAssignmentEditorControl : EditorControl
    {
        #region Undo/Redo

        /// <summary>
        /// アンドゥ処理を行います。
        /// </summary>
        public override void Undo()
        {
            // While m_bSynchroSetting is true the call returns before base.Undo, so history, grid,
            // caution label and masking are all left as they are.
            if (true == m_bSynchroSetting)
            {
                return;
            }
            // base.Undo runs first so the label and masking checks below read the grid after the
            // revert, not before it.
            base.Undo();

            // The view-setting dialog and the caution label are only touched when m_iSIPattern is
            // not 1 and group ID 1 is displayed.
            if (1 != m_iSIPattern)
            {
                if ((1 == m_wDispGroupID) && (null != m_ViewSettingDlg))
                {
                    // Undo switches the view-setting dialog out of base mode whenever it exists in
                    // group 1; Redo has no matching step.
                    m_ViewSettingDlg.SetBaseMode(false);
                }
                //ベース専用メッセージが必要なグループ表示のときのみ
                if (1 == m_wDispGroupID)
                {
                    // IsAllDefaultSlotBase also rewrites the marker in column 0 of every base row,
                    // so this call refreshes the row markers as well as deciding whether the
                    // caution label shows.
                    if (false == IsAllDefaultSlotBase())
                    {
                        m_labelBaseCaution.Visible = true;
                    }
                    else
                    {
                        m_labelBaseCaution.Visible = false;
                    }
                }
            }
            // The error-mode column is redisplayed after every undo, whatever m_iSIPattern is,
            // because restored cells can change what it shows.
            ReDisplayErrorModeCol();
            // CPU reserve columns are masked again only when group ID 2 is displayed; other groups
            // skip this step.
            if (2 == m_wDispGroupID)
            {
                MaskCpuReserveCols();
            }
        }

        /// <summary>
        /// リドゥ処理を行います。
        /// </summary>
        public override void Redo()
        {
            // Same guard as Undo: nothing is redone while m_bSynchroSetting is true.
            if (true == m_bSynchroSetting)
            {
                return;
            }
            base.Redo();

            // Redo uses the same label rule as Undo in a single condition: shown only when
            // m_iSIPattern is not 1, group 1 is displayed, and some base row differs from its
            // profile slot count.
            if ((1 != m_iSIPattern) && (1 == m_wDispGroupID))
            {
                if (false == IsAllDefaultSlotBase())
                {
                    m_labelBaseCaution.Visible = true;
                }
                else
                {
                    m_labelBaseCaution.Visible = false;
                }
            }
            // The error-mode column and the group 2 masking are refreshed after the redo, in the
            // same order as in Undo.
            ReDisplayErrorModeCol();
            if (2 == m_wDispGroupID)
            {
                MaskCpuReserveCols();
            }
        }

        /// <summary>
        /// セルの値が変更された後の処理
        /// </summary>
        private void UpdateAfterCellChange()
        {
            //親のデータを編集済みにします。
            m_EventTransferInstance.FireEvent(m_llDataElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// アンドゥリドゥ操作履歴情報で戻った編集内容に戻します。
        /// </summary>
        /// <param name="operationData">操作履歴情報</param>
        protected override void RestoreEditOperation(OperationData operationData)
        {
            // Rows whose column 0 reads CPU_SLOT after the write are queued here so their XY
            // numbers can be registered again once every cell is restored.
            List<uint> CpuRowList = new List<uint>();
            // A null or empty operation returns at once: no tree change, no ItemChanged event and
            // no change to the selection.
            if (null == operationData)
            {
                return;
            }
            if (0 == operationData.Count)
            {
                return;
            }
            // When the record set belongs to a group other than the displayed one, the tree node
            // whose text equals that group's category label is selected before any cell is
            // written.
            if (operationData.EditGroup != m_wDispGroupID)
            {
                List<ST_PARAMETER_GROUP> listCategory = new List<ST_PARAMETER_GROUP>();

                //グループ情報取得
                GetGroupInfo(ref listCategory);

                // The first category with a matching wGroupID wins; its label is searched through
                // the whole tree, including child nodes.
                foreach (ST_PARAMETER_GROUP stCategory in listCategory)
                {
                    if (operationData.EditGroup == stCategory.wGroupID)
                    {
                        TreeNode node = SearchTreeNode(TreeView_Parameter.Nodes, stCategory.strCategoryLabel);
                        TreeView_Parameter.SelectedNode = node;
                        break;
                    }
                }
            }

            // The selection rectangle starts from the first and last records and is widened in the
            // loop, because records need not be sorted. Records (5,3),(2,4),(7,1) start as rows
            // 5..7 and columns 3..1 and end as rows 2..7 and columns 1..4.
            int iColFrom = operationData[0].Col;
            int iColTo = operationData[operationData.Count - 1].Col;
            int iRowFrom = operationData[0].Row;
            int iRowTo = operationData[operationData.Count - 1].Row;
            foreach (EdittingData stEdit in operationData)
            {
                // The text for the direction being replayed, chosen by GetPasteString from IsUndo,
                // goes straight into the grid indexer, so no new history record is created here.
                ParameterGrid[stEdit.Row, stEdit.Col] = stEdit.GetPasteString(operationData.IsUndo);

                string szTmp = "";
                // Only column-0 records are checked; the cell is read back after the write, so the
                // queue reflects the restored text.
                if (0 == stEdit.Col)
                {
                    szTmp = ParameterGrid.GetData(stEdit.Row, 0).ToString();
                    if (SystemParameterStatic.CPU_SLOT == szTmp)
                    {
                        CpuRowList.Add((uint)stEdit.Row);
                    }
                }

                if (stEdit.Col < iColFrom)
                {
                    iColFrom = stEdit.Col;
                }
                if (stEdit.Col > iColTo)
                {
                    iColTo = stEdit.Col;
                }
                if (stEdit.Row < iRowFrom)
                {
                    iRowFrom = stEdit.Row;
                }
                if (stEdit.Row > iRowTo)
                {
                    iRowTo = stEdit.Row;
                }
            }

            // Only the slot group needs more work after a restore; for the base, empty-slot and
            // redundant groups the method goes straight to the event and the selection.
            switch (m_wDispGroupID)
            {
                case (ushort)IOGroupID.Group_Slot:
                    // The CPU count is rebuilt from scratch: it starts at 1 and grows by one for
                    // each CPU_SLOT row holding a main-slot unit, so two such rows give 3.
                    m_uiMultiCpuNum = 1;
                    string szTmp;
                    CellRange CR;
                    int iRow;
                    // Every row from Grid_StatRow is checked, not only restored ones, because one
                    // restored cell can change which rows are CPU rows; null cells count as empty
                    // strings.
                    for (iRow = (int)StartRow_IOAssign.Grid_StatRow; iRow < ParameterGrid.Rows.Count; iRow++)
                    {
                        szTmp = "";
                        if (null != ParameterGrid.GetData(iRow, 0))
                        {
                            szTmp = ParameterGrid.GetData(iRow, 0).ToString();
                        }
                        string Unitstr = "";
                        if ( null != ParameterGrid.GetData( iRow, 1 ) )
                        {
                            Unitstr = ParameterGrid.GetData( iRow, 1 ).ToString();
                        }
                        // CPU_SLOT rows whose column 1 is a main-slot unit get gray text in column
                        // 4. Other non-node rows have the column 4 style cleared, and node rows
                        // keep their style.
                        if ( ( SystemParameterStatic.CPU_SLOT == szTmp ) &&
                             ( true == ( SystemParameterStatic.IsMainSlotUnit( Unitstr ) ) ) )
                        {
                            m_uiMultiCpuNum++;
                            CellStyle CSMask = ParameterGrid.Styles.Add("Mask");
                            CSMask.ForeColor = Color.Gray;
                            CR = ParameterGrid.GetCellRange(iRow, 4);
                            CR.Style = CSMask;
                        }
                        else
                        {
                            if (false == ParameterGrid.Rows[iRow].IsNode)
                            {
                                CR = ParameterGrid.GetCellRange(iRow, 4);
                                CR.Style = null;
                            }
                        }
                    }
                    // The up/down buttons are masked again only after every row's column 4 style
                    // has been refreshed.
                    MaskUpDownButton();
                    // Each queued CPU row has its column 4 XY number, parsed as hex, registered
                    // with AddCpuInfo under the row's slot number; for example "3E0" is registered
                    // as 992. Rows whose column 4 is null are skipped.
                    for (int i = 0; i < CpuRowList.Count; ++i)
                    {
                        szTmp = "";
                        uint uiRes = 0;
                        ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
                        // The slot number is read from the restored CPU row's slot text, one-based
                        // as when the slot data is stored.
                        stSlotInfo.dwSlotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue((int)CpuRowList[i])) + 1;

                        if (null != ParameterGrid.GetData((int)CpuRowList[i], 4))
                        {
                            szTmp = ParameterGrid.GetData((int)CpuRowList[i], 4).ToString();
                            // The TryParse result is not checked, so text that is not hex is
                            // registered as XY number 0.
                            uint.TryParse(szTmp, NumberStyles.HexNumber, null, out uiRes);

                            //CPUユニットXY番号設定
                            this.AddCpuInfo(stSlotInfo.dwSlotNo, uiRes);
                        }
                    }

                    // In the slot group, a selection that would start at column 0 is moved to
                    // start at column 1; the end column is kept.
                    if (iColFrom == 0)
                    {
                        iColFrom = 1;
                    }
                    break;
                case (ushort)IOGroupID.Group_Base:
                    break;
                case (ushort)IOGroupID.Group_EmptySlotNum:
                    break;

                case (ushort)IOGroupID.Group_RedundantGroup:
                    break;
            }
            // ItemChanged is raised before the reselect, so the owner sees the data as edited; the
            // restored area is then selected and the grid takes focus.
            UpdateAfterCellChange();
            ParameterGrid.Select(iRowFrom, iColFrom, iRowTo, iColTo);
            ParameterGrid.Focus();
        }

        /// <summary>
        /// セルの値の変化結果情報をを取得します
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="col">列番号</param>
        /// <param name="currentValue">変更前の値</param>
        /// <param name="afterValue">変更後の値</param>
        /// <returns>結果情報</returns>
        private EdittingData GetEdittingData(int row, int col, string currentValue, string afterValue)
        {
            // The record keeps the cell position and both texts, so one record can be replayed in
            // either direction later.
            EdittingData data = new EdittingData();
            data.Col = col;
            data.Row = row;
            data.BeforeString = currentValue;
            data.AfterString = afterValue;
            return data;
        }

        /// <summary>
        /// パラメータテーブルのセルにデータを設定します。
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="szAfterData">設定データ</param>
        /// <param name="operationData">操作履歴情報</param>
        private void SetDataParameterGrid(int iRow, int iCol, string szAfterData, ref OperationData operationData)
        {
            // A null cell counts as "", so writing "" into an empty cell makes no record.
            string szBefore = "";
            if (null != ParameterGrid.GetData(iRow, iCol))
            {
                szBefore = ParameterGrid.GetData(iRow, iCol).ToString();
            }
            // Unchanged values are skipped so no empty steps enter the history, and
            // SetUndoInfoData can tell from Count alone whether anything happened.
            if (szBefore == szAfterData)
            {
                return;
            }

            // The grid is written before the record is added; the caller must still pass
            // operationData to SetUndoInfoData to make the change undoable and raise ItemChanged.
            ParameterGrid[iRow, iCol] = szAfterData;
            operationData.Add(GetEdittingData(iRow, iCol, szBefore, szAfterData));
        }

        /// <summary>
        /// アンドゥリドゥ操作履歴情報を追加します。
        /// </summary>
        /// <param name="operationData">操作履歴情報</param>
        private void SetUndoInfoData(OperationData operationData)
        {
            // An empty operation is dropped: no history entry and no ItemChanged event, so a paste
            // or reset that changed nothing does not mark the data as edited.
            if (0 < operationData.Count)
            {
                m_UndoInfoCtrl.AddOperationData(operationData);

                UpdateAfterCellChange();
            }
        }

        /// <summary>
        /// Depth-first search for the first node whose Text equals szSearchName exactly (ordinal,
        /// case-sensitive). A node is tested before its children, and its children before later
        /// siblings; null comes back when nothing matches.
        /// </summary>
        private TreeNode SearchTreeNode(TreeNodeCollection TreeCollection, string szSearchName)
        {
            foreach (TreeNode TN in TreeCollection)
            {
                if (TN.Text.Equals(szSearchName))
                {
                    return TN;
                }
                else
                {
                    if (null != TN.Nodes)
                    {
                        TreeNode TNTMP = SearchTreeNode(TN.Nodes, szSearchName);
                        if (null != TNTMP)
                        {
                            return TNTMP;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///  デフォルト値を設定します。
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="operationData">操作履歴情報</param>
        public void SetDefaultValue(int iRow, int iCol, ref OperationData operationData)
        {
            // The default is the empty string for the base and slot groups; only the empty-slot
            // group replaces it with the localized not-specified text.
            string szAfterData = "";
            switch (m_wDispGroupID)
            {
                case (ushort)IOGroupID.Group_Base:
                    // Base group: the row must be at or after BaseGrid_StatRow and the column at
                    // or after BaseGridTitleCol_Left, and both must be inside the grid; other
                    // cells are ignored and no record is made.
                    if (((int)StartRow_IOAssign.BaseGrid_StatRow <= iRow)                    &&
                        (((uint)ParameterGrid.Rows.Count) > iRow)                            &&
                        ((int)StartCol_IOAssign.BaseGridTitleCol_Left <= iCol)               &&
                        (((uint)ParameterGrid.Cols.Count) > iCol))                            
                    {
                        SetDataParameterGrid(iRow, iCol, szAfterData, ref operationData);
                    }
                    break;

                case (ushort)IOGroupID.Group_Slot:
                    // Slot group: the same bounds rule, using Grid_StatRow and IOGridTitleCol_Left
                    // as the lower limits.
                    if (((int)StartRow_IOAssign.Grid_StatRow) <= iRow              &&
                        (((uint)ParameterGrid.Rows.Count) > iRow)                  &&
                        ((int)StartCol_IOAssign.IOGridTitleCol_Left <= iCol)       &&
                        (((uint)ParameterGrid.Cols.Count) > iCol))                  
                    {
                        SetDataParameterGrid(iRow, iCol, szAfterData, ref operationData);
                    }
                    break;

                case (ushort)IOGroupID.Group_EmptySlotNum:
                    // The empty-slot group has one editable cell; a reset anywhere else does
                    // nothing.
                    if (((int)StartRow_IOAssign.EmptySlotNumGrid_StatRow == iRow)              &&
                        ((int)StartCol_IOAssign.EmptySlotNumColumn_SELECT == iCol))             
                    {
                        szAfterData = StringResource.Instance.GetString(GXW3StringID.STR_PM_PARAMETER_NOT_SPECIIFY);
                        SetDataParameterGrid(iRow, iCol, szAfterData, ref operationData);
                    }
                    break;
               

                // The redundant group and any other group get no default, so the call leaves
                // operationData unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// コンテクストメニュー（Excelのように右クリックメニューをポップアップ）表示前のイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip_Opening(object sender, EventArgs e)
        {
            // All five menu items are disabled every time the menu opens.
            undoToolStripMenuItem.Enabled = false;
            redoToolStripMenuItem.Enabled = false;
            copyToolStripMenuItem.Enabled = false;
            cutToolStripMenuItem.Enabled = false;
            pasteToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// 右クリックメニュー 元に戻す をクリックしたとき発生するイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 右クリックメニュー やり直し をクリックしたとき発生するイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 右クリックメニュー コピー をクリックしたとき発生するイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 右クリックメニュー 切り取り をクリックしたとき発生するイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 右クリックメニュー 貼り付け をクリックしたとき発生するイベント関数です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region IOアサインメントパラメータ表示制御

        /// <summary>
        /// パラメータ情報チェック
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>0:未入力 1:入力済 2:エラー</returns>
        private ushort CheckParameterCategoryStatus(ushort wCategoryID)
        {
            // Status 0 stays as the result unless a branch below sets one, so groups without a
            // branch report 0.
            int i = 0;
            int j = 0;
            ushort usStatus = 0;
            ST_PARAMETER_GROUP stGroup = new ST_PARAMETER_GROUP();
            // The category ID is resolved to its group first; the branch is chosen by that group,
            // not by the category ID.
            GetCategoryInfo(wCategoryID, ref stGroup);

            switch (stGroup.wGroupID)
            {
                case (ushort)IOGroupID.Group_Base:
                    // Only the displayed group's grid can be read, so a group that is not shown
                    // reports the value saved the last time it was displayed.
                    if (stGroup.wGroupID != m_wDispGroupID)
                    {
                        usStatus = m_usBaseStatus;
                    }
                    else
                    {
                        uint uiResult = SystemParameterStatic.PARAM_CHK_RESULT_OK;
                        // For the base group, a failed check whose result is
                        // PARAM_CHK_RESULT_NO_SETTING is not an error and still goes on to the
                        // content scan; any other failure gives ST_NOT_EXECUTED.
                        if ((false == CheckDisplayParameterDataEx(stGroup.wGroupID, ref uiResult)) &&
                            (SystemParameterStatic.PARAM_CHK_RESULT_NO_SETTING != uiResult))
                        {
                            usStatus = SystemParameterStatic.ST_NOT_EXECUTED;
                            m_usBaseStatus = usStatus;
                        }
                        else
                        {
                            // Any non-empty cell from BaseGrid_DataRow and BaseGridTitleCol_Left
                            // onward makes the group ST_COMPLETE; an all-empty grid stays at 0.
                            // The scan does not stop early, but the result is the same.
                            i = (int)StartRow_IOAssign.BaseGrid_DataRow;
                            for (; i < ParameterGrid.Rows.Count; i++)
                            {
                                j = (int)StartCol_IOAssign.BaseGridTitleCol_Left;
                                for (; j < ParameterGrid.Cols.Count; j++)
                                {
                                    if ((null != ParameterGrid.GetData(i, j))       &&
                                        ("" != ParameterGrid.GetData(i, j).ToString()))
                                    {
                                        usStatus = SystemParameterStatic.ST_COMPLETE;
                                    }
                                }
                            }
                            // The result is saved so it can be reported while another group is
                            // displayed.
                            m_usBaseStatus = usStatus;
                        }
                    }
                    break;

                case (ushort)IOGroupID.Group_Slot:
                    if (stGroup.wGroupID != m_wDispGroupID)
                    {
                        usStatus = m_usSlotStatus;
                    }
                    else
                    {
                        uint uiResult = SystemParameterStatic.PARAM_CHK_RESULT_OK;
                        // Unlike the base group, any failed check, including one with the
                        // no-setting result, makes the slot group ST_NOT_EXECUTED.
                        if (false == CheckDisplayParameterDataEx(stGroup.wGroupID, ref uiResult))
                        {
                            usStatus = SystemParameterStatic.ST_NOT_EXECUTED;
                            m_usSlotStatus = usStatus;
                        }
                        else
                        {
                            for (i = (int)StartRow_IOAssign.Grid_DataRow; i < ParameterGrid.Rows.Count; i++)
                            {
                                // The slot group is complete as soon as one row from Grid_DataRow
                                // differs from its default, as judged by m_gridCtrl.IsDefaultData.
                                if (false == m_gridCtrl.IsDefaultData(i))
                                {
                                    usStatus = SystemParameterStatic.ST_COMPLETE;
                                }
                            }
                            m_usSlotStatus = usStatus;
                        }
                    }
                    break;

                case (ushort)IOGroupID.Group_EmptySlotNum:
                    if (stGroup.wGroupID != m_wDispGroupID)
                    {
                        usStatus = m_usEmptySlotNumStatus;
                    }
                    else
                    {
                        uint uiResult = SystemParameterStatic.PARAM_CHK_RESULT_OK;
                        // The empty-slot group uses the same strict check as the slot group: any
                        // failure means ST_NOT_EXECUTED.
                        if (false == CheckDisplayParameterDataEx(stGroup.wGroupID, ref uiResult))
                        {
                            usStatus = SystemParameterStatic.ST_NOT_EXECUTED;
                            m_usEmptySlotNumStatus = usStatus;
                        }
                        else
                        {
                            // Complete only when the single select cell holds something other than
                            // the not-specified text; a null cell leaves the status at 0.
                            string strNotSpecify = StringResource.Instance.GetString(GXW3StringID.STR_PM_PARAMETER_NOT_SPECIIFY);
                            if ((null != ParameterGrid.GetData((int)StartRow_IOAssign.EmptySlotNumGrid_StatRow, (int)StartCol_IOAssign.EmptySlotNumColumn_SELECT))       &&
                                (strNotSpecify != ParameterGrid.GetData((int)StartRow_IOAssign.EmptySlotNumGrid_StatRow, (int)StartCol_IOAssign.EmptySlotNumColumn_SELECT).ToString()))
                            {
                                usStatus = SystemParameterStatic.ST_COMPLETE;
                            }
                            m_usEmptySlotNumStatus = usStatus;
                        }
                    }
                    break;

                case (ushort)IOGroupID.Group_RedundantGroup:
                    // The redundant group is checked by its own routine with the category ID and
                    // cast to ushort; nothing is saved for it here.
                    usStatus = (ushort)CheckParameterCategoryStatusForRedundantGroupSetting(wCategoryID);
                    break;
                    
                default:
                    break;
            }

            return usStatus;
        }

        /// <summary>
        /// Status used when m_iSIPattern is 1, decided in order. ST_COMPLETE if the CPU row's unit
        /// name differs from m_szDefaultCpuUnitName, or else if the multi-CPU row or the
        /// m_Fxv_AdpStartRow row has a unit name. A failed check other than no-setting then
        /// overrides with ST_NOT_EXECUTED, and a nonzero system-config selection finally forces
        /// ST_COMPLETE. Results are saved in m_usSlotStatus, which is also what an undisplayed
        /// group reports.
        /// </summary>
        private ushort CheckParameterCategoryStatus_Fxv(ushort wCategoryID)
        {
            ushort usStatus = 0;
            ST_PARAMETER_GROUP stGroup = new ST_PARAMETER_GROUP();
            GetCategoryInfo(wCategoryID, ref stGroup);

            if (stGroup.wGroupID != m_wDispGroupID)
            {
                usStatus = m_usSlotStatus;
            }
            else
            {
                if ((null != ParameterGrid[(int)StartRow_IOAssign_Fxv.CPU_StartRow, (int)StartCol_IOAssign_Fxv.UnitName])      &&
                    (ParameterGrid.GetData((int)StartRow_IOAssign_Fxv.CPU_StartRow, (int)StartCol_IOAssign_Fxv.UnitName).ToString() != m_szDefaultCpuUnitName))
                {
                    usStatus = SystemParameterStatic.ST_COMPLETE;
                }

                // The later unit-name cells are only consulted while the status is still 0, so the
                // first filled cell decides.
                if ((0 == usStatus)                                                                                                 &&
                    (null != ParameterGrid.GetData((int)StartRow_IOAssign_Fxv.MultiCpu_StartRow, (int)StartCol_IOAssign_Fxv.UnitName))      &&
                    ("" != ParameterGrid.GetData((int)StartRow_IOAssign_Fxv.MultiCpu_StartRow, (int)StartCol_IOAssign_Fxv.UnitName).ToString()))
                {
                    usStatus = SystemParameterStatic.ST_COMPLETE;
                }

                if ((0 == usStatus)                                                                                                 &&
                    (null != ParameterGrid.GetData(m_Fxv_AdpStartRow, (int)StartCol_IOAssign_Fxv.UnitName))                        &&
                    ("" != ParameterGrid.GetData(m_Fxv_AdpStartRow, (int)StartCol_IOAssign_Fxv.UnitName).ToString()))
                {
                    usStatus = SystemParameterStatic.ST_COMPLETE;
                }

                uint uiResult = SystemParameterStatic.PARAM_CHK_RESULT_OK;
                // This check runs after the content tests, so a failure replaces an earlier
                // ST_COMPLETE.
                if ((false == CheckDisplayParameterDataEx(stGroup.wGroupID, ref uiResult)) &&
                    (SystemParameterStatic.PARAM_CHK_RESULT_NO_SETTING != uiResult))
                {
                    usStatus = SystemParameterStatic.ST_NOT_EXECUTED;
                }

                // Checked last, so a nonzero system configuration wins over everything: index 2
                // with a failed check still gives ST_COMPLETE.
                if (0 != m_comboSystemConfig.SelectedIndex)
                {
                    usStatus = SystemParameterStatic.ST_COMPLETE;
                }
                m_usSlotStatus = usStatus;
            }
            m_usSlotStatus = usStatus;
            return usStatus;
        }
        
		/// <summary>
        /// カテゴリチェック
        /// </summary>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>0:未入力 1:入力済 2:エラー</returns>
        protected override ushort CheckCategoryStatus(ushort wCategoryID)
        {
            // m_iSIPattern 1 uses the _Fxv rules; every other value uses the per-group rules.
            if (1 == m_iSIPattern)
            {
			    return CheckParameterCategoryStatus_Fxv(wCategoryID);
            }
            return CheckParameterCategoryStatus(wCategoryID);
        }

        /// <summary>
        /// 基本ベースマスタフラグを取得する
        /// </summary>
        /// <param name="bBaseMode"></param>
        /// <returns>true:基本ベース表示中 false:それ以外</returns>
        private bool CheckBaseMode(ref bool bBaseMode)
        {
            int i = 0;

            // Unless the base group is displayed, the method returns false and leaves bBaseMode
            // untouched.
            if ((uint)IOGroupID.Group_Base != m_wDispGroupID)
            {
                return false;
            }

            // bBaseMode stays true only if no data row has a non-empty slot-number cell; one
            // filled row clears it. The return value only reports that the base group is shown.
            bBaseMode = true;

            i = (int)StartRow_IOAssign.BaseGrid_DataRow;
            for (; i < ParameterGrid.Rows.Count; i++)
            {
                if ((null != ParameterGrid.GetData(i, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left))       &&
                    ("" != ParameterGrid.GetData(i, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left).ToString()))
                {
                    bBaseMode = false;
                }
            }

            return true;
        }

        #endregion

        #region IOアサインデータ入力チェック

        /// <summary>
        /// パラメータ編集結果判定
        /// </summary>
        /// <returns>true: データ有　false: データ無し</returns>
        public bool IsModified()
        {
            bool bResult = false;
            // Data counts as modified when there is anything to undo or m_bUpdateData is set.
            // After everything has been undone, the result depends only on the flag.
            if (CanUndo())
            {
                bResult = true;
            }
            else if (m_bUpdateData)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 基本ベース設定 コピー貼り付け 入力文字列判定
        /// </summary>
        public bool CheckPasteStringForBaseSetting(int col, string szPasteString)
		{
            bool bCheckRsult = false;
            List<ST_COMBOBOX> ComboData = new List<ST_COMBOBOX>();
			List<ST_TYPE_NAME> stTypeName = new List<ST_TYPE_NAME>();

            // A null or empty paste is accepted for every base column before the column is
            // checked, so pasting nothing is always allowed.
            if (true == string.IsNullOrEmpty(szPasteString))
            {
                return true;
            }

            // Each base column accepts only an exact, case-sensitive match against a list built
            // from m_stProfileList or the slot-number combo data; unknown columns reject any text.
            switch (col)
            {
                case (int)BaseSettingCols.BaseName:
                    SystemParameterStatic.CreateBaseNameListFromProfile(m_stProfileList, 0, BaseKind.Kind_All, ref stTypeName);
                    foreach (ST_TYPE_NAME stBaseName in stTypeName)
                    {
                        if (stBaseName.szName == szPasteString)
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case (int)BaseSettingCols.SlotNum:
                    ComboData = SystemParameterStatic.CreateComboData_BaseSlotNum();
                    foreach (ST_COMBOBOX stSlotNum in ComboData)
                    {
                        if (stSlotNum.szComboBox == szPasteString)
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case (int)BaseSettingCols.PowerName:
                    SystemParameterStatic.CreatePowerNameListFromProfile(m_stProfileList, 0, 0, ref stTypeName);
                    foreach (ST_TYPE_NAME stPowerName in stTypeName)
                    {
                        if (stPowerName.szName == szPasteString)
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case (int)BaseSettingCols.CableName:
                    SystemParameterStatic.CreateExtensionCableNameListFromProfile(m_stProfileList, 0, ref stTypeName);
                    foreach (ST_TYPE_NAME stCableName in stTypeName)
                    {
                        if (stCableName.szName == szPasteString)
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                default:
                    break;
            }

            return bCheckRsult;
		}

        /// <summary>
        /// IOアサインの予約ユニット コピー貼り付け 入力文字列判定
        /// </summary>
		public bool CheckPasteStringForIOSetting( int col, string szPasteString )
		{
            bool bCheckRsult = false;
            int iSettingData = 0;
            List<ST_COMBOBOX> ComboData = new List<ST_COMBOBOX>();

            // Empty pastes are accepted here too, before any column rule applies.
            if (true == string.IsNullOrEmpty(szPasteString))
            {
                return true;
            }

            switch ( col )
            {
                // Reserve, IO point, master CPU and error mode columns accept only exact matches
                // with their combo lists.
                case ( int )SlotSettingCols.Reserve:
                    ComboData = SystemParameterStatic.CreateComboData_UnitResearve();
                    foreach ( ST_COMBOBOX stReserve in ComboData )
                    {
                        if ( stReserve.szComboBox == szPasteString )
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case ( int )SlotSettingCols.IOPoint:
                    ComboData = SystemParameterStatic.CreateComboData_SlotNum();
                    foreach ( ST_COMBOBOX stSlotNum in ComboData )
                    {
                        if ( stSlotNum.szComboBox == szPasteString )
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case ( int )SlotSettingCols.XYNo:
                    // The XY number must parse as hex and fit in 0..0xFFFF: "3E0" (992) passes,
                    // "10000" (65536) fails, and "FFFFFFFF" parses to -1, which becomes 4294967295
                    // as uint and fails.
                    if ( ( false == int.TryParse( szPasteString, NumberStyles.HexNumber, null, out iSettingData ) ) ||
                         ( ushort.MaxValue < (uint)iSettingData ) )
                    {
                        break;
                    }

                    bCheckRsult = true;
                    break;

                case ( int )SlotSettingCols.MasterCPU:
                    ComboData = SystemParameterStatic.CreateComboData_MasterCpu();
                    foreach ( ST_COMBOBOX stMasterCpu in ComboData )
                    {
                        if ( stMasterCpu.szComboBox == szPasteString )
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                case ( int )SlotSettingCols.ErrorMode:
                    ComboData = SystemParameterStatic.CreateComboData_ErrorMode();
                    foreach ( ST_COMBOBOX stError in ComboData )
                    {
                        if ( stError.szComboBox == szPasteString )
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                // The unit-name column and any column not listed reject every non-empty paste.
                case ( int )SlotSettingCols.UnitName:
                default:
                    break;
            }

            return bCheckRsult;
		}

        /// <summary>
        /// Paste check for the m_iSIPattern 1 layout: empty text is accepted; the unit-name column
        /// must match an entry from CreateComboData_MasterCpu_Fxv, the error-mode column an entry
        /// from CreateComboData_ErrorMode, and other columns reject.
        /// </summary>
        public bool CheckPasteStringForIOSetting_Fxv(int col, string szPasteString)
        {
            bool bCheckRsult = false;
            List<ST_COMBOBOX> ComboData = new List<ST_COMBOBOX>();

            if (true == string.IsNullOrEmpty(szPasteString))
            {
                return true;
            }
            switch ((SlotSettingCols_Fxv)col)
            {
                case SlotSettingCols_Fxv.UnitName:
                    {
                        foreach (ST_COMBOBOX stMasterCpu in CreateComboData_MasterCpu_Fxv())
                        {
                            if (stMasterCpu.szComboBox == szPasteString)
                            {
                                bCheckRsult = true;
                                break;
                            }
                        }
                    }
                    break;

                case SlotSettingCols_Fxv.ErrorMode:
                    {
                        foreach (ST_COMBOBOX stError in SystemParameterStatic.CreateComboData_ErrorMode())
                        {
                            if (stError.szComboBox == szPasteString)
                            {
                                bCheckRsult = true;
                                break;
                            }
                        }

                        break;
                    }

                default:
                    break;
            }
            return bCheckRsult;
        }

        /// <summary>
        /// 空きスロット数 コピー貼り付け 入力文字列判定
        /// </summary>
        public bool CheckPasteStringForEmptySlotNumSetting( int col, string szPasteString )
		{
            bool bCheckRsult = false;
            List<ST_COMBOBOX> ComboData = new List<ST_COMBOBOX>();

            // Unlike the other checks, empty text is not accepted up front; it passes only if the
            // empty-slot combo list contains it, and only in the select column.
            switch ( col )
            {
                case ( int )StartCol_IOAssign.EmptySlotNumColumn_SELECT:
                    ComboData = SystemParameterStatic.CreateComboData_EmptySlotNum();
                    foreach ( ST_COMBOBOX stAction in ComboData )
                    {
                        if ( stAction.szComboBox == szPasteString )
                        {
                            bCheckRsult = true;
                            break;
                        }
                    }

                    break;

                default:
                    bCheckRsult = false;
                    break;
            }

            return bCheckRsult;
		}

        /// <summary>
        /// パラメータテーブル コピー貼り付け 入力文字列判定
        /// </summary>
        public bool CheckPasteString( int col, string szPasteString )
		{
            bool bCheckRsult = false;

            // Dispatch is by the displayed group only; the redundant group and unknown groups
            // reject every paste, and the _Fxv check is not chosen here.
            switch ( m_wDispGroupID )
            {
                case ( ushort )IOGroupID.Group_Base:
                    bCheckRsult = CheckPasteStringForBaseSetting(col, szPasteString);
                    break;

                case ( ushort )IOGroupID.Group_Slot:
                    bCheckRsult = CheckPasteStringForIOSetting(col, szPasteString);
                    break;

                case ( ushort )IOGroupID.Group_EmptySlotNum:
                    bCheckRsult = CheckPasteStringForEmptySlotNumSetting(col, szPasteString);
                    break;

                case ( ushort )IOGroupID.Group_RedundantGroup:
                    break;
                
                default:
                    break;
            }

            return bCheckRsult;
		}

        #endregion

        #region ベース名ベーススロット番号による背景色表示処理

        /// <summary>
        /// ベースモードラベルの値セット
        /// </summary>
        /// <param name="szData">表示する文字列</param>
        public void SetBaseModeString(string szData)
        {
            m_labelBaseMode.Text = szData;
        }

        /// <summary>
        /// ベースグリッドのベース名、スロット番号の背景色を変更します
        /// </summary>
        /// <param name="szBaseName">ベース名</param>
        /// <param name="szSlotNum">スロット番号</param>
        /// <param name="iRow"></param>
        public bool DispDefaultBaseSlotNum(string szBaseName, string szSlotNum , int iRow)
        {
            CellStyle CS;
            CellRange CR;
            bool bIsDefault = false;

            // An empty base name leaves the cell style as it is and returns false.
            if (false == string.IsNullOrEmpty(szBaseName))
            {
                // If the profile slot count for the base name equals szSlotNum the cell is shown
                // blue and bold; otherwise, including names missing from the profile, it is black
                // and regular.
                bIsDefault = IsDefaultSlotBase(szBaseName, szSlotNum);
                if (true == bIsDefault)
                {
                    CS = ParameterGrid.Styles.Add("DefalutSlotNum");
                    CS.ForeColor = Color.Blue;
                    CS.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
                }
                else
                {
                    CS = ParameterGrid.Styles.Add("OtherSlotNum");
                    CS.ForeColor = Color.Black;
                    CS.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Regular);
                }
                // Only the slot-number cell of the given row is restyled.
                CR = ParameterGrid.GetCellRange(iRow, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left, iRow, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left);
                CR.Style = CS;
            }

            return bIsDefault;
        }

        /// <summary>
        /// 選択されているベース名、ベース番号が初期値と一致するかチェックします。
        /// </summary>
        /// <param name="szBaseName">ベース名</param>
        /// <param name="szSlotNum">スロット番号</param>
        /// <returns>trueの場合は一致しています。</returns>
        private bool IsDefaultSlotBase(string szBaseName, string szSlotNum)
        {
            bool bIsDefault = false;
            if (false == string.IsNullOrEmpty(szBaseName))
            {
                // The first profile entry with the same type name decides. Its slot count is
                // formatted with "{0}" and compared as text, so 8 matches "8" but not "08"; a name
                // not in the profile gives false.
                for (int i = 0; i < m_stProfileList.Count; i++)
                {
                    if (szBaseName == m_stProfileList[i].szTypeName)
                    {
                        if (string.Format("{0}", m_stProfileList[i].iSlotNum) != szSlotNum)
                        {
                            break;
                        }
                        else
                        {
                            bIsDefault = true;
                        }
                        break;
                    }
                }
            }
            return bIsDefault;
        }

        /// <summary>
        /// 全ての行のベース名、ベースポート数が初期値かどうかを判定します
        /// </summary>
        /// <returns>全てのベースが初期値の場合はtrue、初期値でない場合はfalse</returns>
        private bool IsAllDefaultSlotBase()
        {
            // The result starts true and becomes false only for a row whose base name is in the
            // profile with a different slot count; rows with no name, no slot count or an unknown
            // name leave it true.
            bool bIsDefault = true;

            for (int index = (int)StartRow_IOAssign.BaseGrid_DataRow; index < ParameterGrid.Rows.Count; index++)
            {
                string szBaseName = "";
                string szPort = "";
                string szTemp;
                // Rows with no base name or no slot number have the NOT_DEFAULT_SLOT text removed
                // from column 0 and are skipped, so stale markers do not remain.
                if (null == ParameterGrid.GetData(index, (int)StartCol_IOAssign.BaseGridTitleCol_Name_Left))
                {
                    szTemp = ParameterGrid.GetData(index, 0).ToString();
                    string szTmp1 = szTemp.Replace(SystemParameterStatic.NOT_DEFAULT_SLOT, "");
                    ParameterGrid[index, 0] = szTmp1;
                    continue;
                }

                szBaseName = ParameterGrid.GetData(index, (int)StartCol_IOAssign.BaseGridTitleCol_Name_Left).ToString();
                if (true == string.IsNullOrEmpty(szBaseName))
                {
                    szTemp = ParameterGrid.GetData(index, 0).ToString();
                    string szTmp1 = szTemp.Replace(SystemParameterStatic.NOT_DEFAULT_SLOT, "");
                    ParameterGrid[index, 0] = szTmp1;
                    continue;
                }

                if (null == ParameterGrid.GetData(index, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left))
                {
                    szTemp = ParameterGrid.GetData(index, 0).ToString();
                    string szTmp1 = szTemp.Replace(SystemParameterStatic.NOT_DEFAULT_SLOT, "");
                    ParameterGrid[index, 0] = szTmp1;
                    continue;
                }

                szPort = ParameterGrid.GetData(index, (int)StartCol_IOAssign.BaseGridTitleCol_SlotNum_Left).ToString();
                // Only the first profile entry whose name matches is used: a count mismatch adds
                // the marker and clears the result, and a match removes the marker.
                for (int i = 0; i < m_stProfileList.Count; i++)
                {
                    // 入力されたベース名がプロファイル情報存在する場合
                    if (szBaseName == m_stProfileList[i].szTypeName)
                    {
                        // Port数が初期値と不一致の場合は初期値ではないと判断します
                        if (string.Format("{0}", m_stProfileList[i].iSlotNum) != szPort)
                        {
                            szTemp = ParameterGrid.GetData(index, 0).ToString();
                            // The marker is appended only when column 0 has no '*' character.
                            if (0 > szTemp.IndexOf("*"))
                            {
                                ParameterGrid[index, 0] = szTemp + SystemParameterStatic.NOT_DEFAULT_SLOT;
                            }
                            // The loop keeps going after a mismatch so later rows still get their
                            // markers updated; two bases with one mismatch give false, and the
                            // Undo path then shows the caution label.
                            bIsDefault = false;
                            break;
                        }
                        szTemp = ParameterGrid.GetData(index, 0).ToString();
                        string szTmp2 = szTemp.Replace(SystemParameterStatic.NOT_DEFAULT_SLOT, "");
                        ParameterGrid[index, 0] = szTmp2;
                        break;
                    }
                }
            }
            return bIsDefault;
        }

        #endregion

        #region CPUユニット内のXY情報を削除する
        /// <summary>
        /// CPUユニット内のXY情報を削除する
        /// </summary>
        /// <param name="uiXYNo">XYNo</param>
        private void RemoveCpuInfo(uint uiXYNo)
        {
            List<ST_CPUUNIT_INFO> stCpuInfo = new List<ST_CPUUNIT_INFO>();
            // The list comes from m_ItemController, and entries are flagged for deletion by
            // comparing their dwBeforeXYNo with uiXYNo.
            m_ItemController.GetCpuInfoList(ref stCpuInfo);

            // Every matching entry is flagged, not only the first, so duplicate XY numbers are all
            // marked.
            for (int i = 0; i < stCpuInfo.Count; i++)
            {
                if (stCpuInfo[i].dwBeforeXYNo == uiXYNo)
                {
                    ///削除対象としてマークする
                    stCpuInfo[i].bDelete = true;
                }
            }
            
            //パラメータデータの数が１の時はスロット番号、スロット情報、Be4XY番号、XY番号がないことを意味する
            //そのため削除を行う
            if (1 == stCpuInfo.Count)
            {
                stCpuInfo.Clear();
            }
        }
        #endregion
    }
}
