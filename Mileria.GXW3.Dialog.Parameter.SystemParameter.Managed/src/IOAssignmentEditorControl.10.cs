/*
 * Creates units in the I/O assignment grid and checks what the grid holds. CreateUnit walks the
 * rows in m_stRowList and skips the master CPU row. For each remaining row, CreateUnitData
 * collects base and slot data, calls NativeMethods.ShowNewUnitDialog, and writes the chosen unit
 * over the rows it occupies through SetDataParameterGrid, with one OperationData per call.
 * CreateUnit then attaches the slot info and the new element ID to the grid row.
 * CheckDisplayParameterDataEx runs the IOAssignmentChecker routines for the active group. The
 * diversion entry points reset CPU info through m_ItemController and reuse the same creation path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;


using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : WorkWindow.Parameter.Common.EditorControl
    {

		#region data control(s)
		//--------------------------------------------------
		// data control(s)
		//--------------------------------------------------

        /// <summary>
        /// CPU情報リストへの追加
        /// 既にXY情報がリスト内に存在する場合は、スロットNoのみ更新
        /// </summary>
        /// <param name="uiSlotNo">追加するCPUのスロットNo</param>
        /// <param name="uiXYNo">追加するCPUのXY（前）</param>
        private void AddCpuInfo(uint uiSlotNo, uint uiXYNo)
        {
            List<ST_CPUUNIT_INFO> stCpuInfo = new List<ST_CPUUNIT_INFO>();

            // The controller fills the fresh list with the current CPU entries; because it is
            // passed by ref, the controller may also replace it.
            m_ItemController.GetCpuInfoList(ref stCpuInfo);

            bool bCheckExisting = false;

            ST_CPUUNIT_INFO stNewDefaultCpu = new ST_CPUUNIT_INFO();

            // If no CPU in list, add the default CPU entry first
            if (stCpuInfo.Count == 0)
            {
                stNewDefaultCpu.dwSlotNo = SETTING_NONE;
                // The seeded entry has no slot and before-XY 0x3E00, so a call with that same XY
                // number matches it below and fills in its slot instead of adding a second entry.
                stNewDefaultCpu.dwBeforeXYNo = 0x3E00;
                stCpuInfo.Add(stNewDefaultCpu);
            }

            // The first entry whose dwBeforeXYNo equals uiXYNo wins. Assigning fields through the
            // list indexer compiles only because ST_CPUUNIT_INFO is a reference type, so the
            // change lands on the entry held in the list.
            for (int index = 0; index < stCpuInfo.Count; index++)
            {
                if (stCpuInfo[index].dwBeforeXYNo == uiXYNo)
                {
                    stCpuInfo[index].dwSlotNo = uiSlotNo;
                    // A matched entry that was flagged for deletion is kept again.
                    stCpuInfo[index].bDelete = false;
                    bCheckExisting = true;
                    break;
                }
            }

            if(!bCheckExisting)
            {
                ST_CPUUNIT_INFO stCpuAddInfo = new ST_CPUUNIT_INFO();
                // A new entry stores uiSlotNo - 1, while a matched entry above stores uiSlotNo as
                // given; for example, uiSlotNo 3 gives 2 here but 3 on a match.
                stCpuAddInfo.dwSlotNo = uiSlotNo - 1;
                stCpuAddInfo.dwBeforeXYNo = uiXYNo;
                stCpuInfo.Add(stCpuAddInfo);
            }
        }

        public void UpdateMultiCpuInfo(UInt32 cpuNo)
        {
            if (m_ItemController != null)
            {
                // Does nothing when no item controller is attached.
                m_ItemController.UpdateMultiCpuInfo(cpuNo);
            }
        }

        public void ShowContextMenu(Point MousePoint)
        {
        }

        private void ExpandParentItem(Int32 iRow)
        {
            // Nothing is expanded when row 1 carries no node.
            if (ParameterGrid.Rows[1].Node == null) return;

            // Walks upward from iRow to row 1 inclusive and expands each row's node; for example,
            // iRow 4 expands rows 4, 3, 2 and 1, and iRow 0 expands nothing.
            for(Int32 i = iRow; i != 0; i--)
            {
                ParameterGrid.Rows[i].Node.Expanded = true;
            }

        }

        public bool ShowUpadateCheckMessage()
        {
            List<string> stMsgStingList = new List<string>();

            // The messages come from m_SlotData; when it reports none, the method returns true
            // without asking anything.
            if(m_SlotData.GetEditDataMessage(ref stMsgStingList))
            {
                foreach (string message in stMsgStingList)
                {
                    // Shows one Yes/No warning per message, in list order, with Yes as the default
                    // button.
                    DialogResult rs = MessageBox.Show(message,
                        SystemParameterStatic.GXW3_TITLE,
                        MessageBoxButtons.YesNo,  
                        MessageBoxIcon.Warning,  
                        MessageBoxDefaultButton.Button1);

			        // The first answer other than Yes returns false, and the remaining messages
			        // are not shown.
			        if (DialogResult.Yes != rs)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //CPU側の設定画面かどうか判定する。
        public bool isMasterCpuSetting()
        {
            // Reports false when there is no view-setting dialog to ask.
            if(m_ViewSettingDlg == null)
            {
                return false;
            }
            return  m_ViewSettingDlg.isMasterCpuSetting();
        }

        /// <summary>
        /// インテリユニットかどうか判定する
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <returns>true: インテリユニット, false: それ以外</returns>
        private bool IsIntelliUnit(String szUnitName)
        {
            ST_UNIT_NAME stUnitInfo;

            stUnitInfo = new ST_UNIT_NAME();

            // The unit kind is read from the profile entry for the given name.
            GetUnitInfoFromProfile(szUnitName, ref stUnitInfo);

            // The result is true only when the profile reports unit kind 8.
            if (8 == stUnitInfo.uiUnitKind)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Display, check and get Grid information
        /// </summary>
        /// <param name="wGroupID">現在のグループID</param>
        /// <param name="uiErrorCode">エラーコード</param>
        /// <param name="bShowMessage">チェックで警告がある場合の出力先（True:1回目入力時、False:保存時）</param>
        /// <returns>true: success, false: fail</returns>
        public bool CheckDisplayParameterDataEx(UInt16 wGroupID, ref UInt32 uiErrorCode, Boolean bShowMessage = false)
        {
            // 安全パターンの場合
            if (1 == m_iSIPattern)
            {
                // When m_iSIPattern is 1, every group passes with error code 0 and no checker
                // runs.
                uiErrorCode = 0;
                return true;
            }


            bool bRet = false;
            UInt32 uiEmptyNum = 0;

            switch (wGroupID)
            {
                case (UInt16)IOGroupID.Group_Base:
                    {
                        // The grid contents go to the controller before any check reads them;
                        // m_bNowChecking is true only while that copy runs.
                        m_bNowChecking = true;
                        SetDisplayParameterDataToController();
                        m_bNowChecking = false;

                        // The base group runs three checks in order, and the first one that fails
                        // returns at once, so the later ones are skipped.
                        bRet = IOAssignmentChecker.CheckBaseSettingMain(
                            this,
                            ref ParameterGrid,
                            ref m_stProfileList,
                            bShowMessage,
                            m_llDataElementID);

                        if (!bRet) 
                        { 
                            return bRet;
                        }

                        // Compares m_BaseDataBefore with m_BaseData for the displayed group and
                        // may report through uiErrorCode.
                        bRet = IOAssignmentChecker.CheckUnmountUnit(
                            m_wDispAfterGroupID, 
                            ref m_BaseDataBefore, 
                            ref m_BaseData,
                            ref uiErrorCode,
                            bShowMessage,
                            ref ParameterGrid);
                        if (!bRet)
                        {
                            return bRet;
                        }

                        // Its result becomes the group result; the break inside the if and the one
                        // after the block both leave the switch with bRet as it is.
                        bRet = CheckMoveToSlotSetting(m_BaseData, m_SlotData, ref uiErrorCode, bShowMessage);
                        if (!bRet) 
                        {
                            break;
                        }
                    }
                    break;

                case (UInt16)IOGroupID.Group_Slot:
                    {
                        // A non-zero result from the base-mode check fails the slot group without
                        // running CheckIOSettingMain and without touching uiErrorCode.
                        if (0 != IOAssignmentChecker.CheckBaseModeAndBaseSetting(ref m_BaseData, 
                            ref m_ViewSettingDlg, 
                            bShowMessage))
                        {
                            bRet = false;
                        }
                        else
                        {                        
                            // The empty-slot count stored in m_EmptySlotNum feeds the I/O check,
                            // together with the controller's multi-CPU capability.
                            m_EmptySlotNum.GetParameterData(ref uiEmptyNum);
                        
                            bRet = IOAssignmentChecker.CheckIOSettingMain(m_wDispGroupID, 
                                m_ViewSettingDlg, 
                                ref ParameterGrid,
                                uiEmptyNum, 
                                this, 
                                m_stProfileList, 
                                ref uiErrorCode, 
                                bShowMessage,
                                m_ItemController.CanSetMultiCpuSettings());
                        }
                    }
                    break;

                // The empty-slot group, the redundant group and any other group pass without a
                // check and leave uiErrorCode unchanged.
                case (UInt16)IOGroupID.Group_EmptySlotNum:
                    bRet = true;
                    break;
                case (UInt16)IOGroupID.Group_RedundantGroup:
                    bRet = true;
                    break;
                default:
                    bRet = true;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// 2CPUモード　スロット設定画面に戻す
        ///  「ユニット勢力/多重化予約/エラー時運転モード」Grid
        /// </summary>
        /// <param name="stSlotInfo">パラメータ情報リスト</param>
        /// <param name="iSetRow">挿入行位置</param>
        /// <param name="szDispValue">表示データ</param>
        /// <param name="bRegistUndoRedo">Undo/Redo情報を登録するかのフラグ</param>
        /// <param name="operationData">Undo/Redo情報</param>
        protected void UpdateDispErrorModeCell(ST_PARAM_SLOTINFO stSlotInfo, Int32 iSetRow, String szDispValue, Boolean bRegistUndoRedo, ref OperationData operationData)
        {
            // The error-mode column index is one lower when the view is not the master CPU
            // setting; if BypassActOperationKind is N, such grids use N - 1.
            int iColumn = (int)ColIndexes.BypassActOperationKind;

            if(!m_ViewSettingDlg.isMasterCpuSetting())
            {
                iColumn--;
            }

            // When the grid has no column at that index, nothing is written or styled.
            if(iColumn >= ParameterGrid.Cols.Count)
                return;

            C1.Win.C1FlexGrid.CellRange workcellRange = ParameterGrid.GetCellRange(iSetRow, iColumn);
            // The style is named per row, so row 7 gets "CpuSlotErrorModeCell7" and each row's
            // cell has its own style; it starts gray with black text.
            CellStyle DispCpuErrorModeStyle = ParameterGrid.Styles.Add(
                    String.Concat("CpuSlotErrorModeCell", iSetRow.ToString())
                    );
            DispCpuErrorModeStyle.BackColor = ColorDefine.BackColor_Mask;   // 背景色をグレーに設定    PG03.00 2011/03/15
            DispCpuErrorModeStyle.ForeColor = Color.Black;

            // For a named unit the cell is blanked and left gray in three cases, tested in order:
            // the slot is the own CPU, the master CPU does not match, or the unit is not an
            // intelli unit by either test.
            if (!String.IsNullOrEmpty(stSlotInfo.szUnitName))
            {
                if(stSlotInfo.bOwnCpu)
                {
                    ParameterGrid[iSetRow, iColumn] = null;
                    workcellRange.Style = DispCpuErrorModeStyle;
                    return;
                }

                // A unit whose kind is not 9 must have dwMasterCpu equal to GetMasterCpuNum() - 1;
                // a return of 2 accepts only dwMasterCpu 1. Kind-9 entries skip this test.
                if (9 != stSlotInfo.dwUnitKind && GetMasterCpuNum() - 1 != stSlotInfo.dwMasterCpu)
                {
                    ParameterGrid[iSetRow, iColumn] = null;
                    workcellRange.Style = DispCpuErrorModeStyle;
                    return;
                }

                // Passes if either the general intelli name test or the profile kind 8 test
                // accepts the name.
                if(!SystemParameterStatic.IsGeneralIntelliUnitByName(stSlotInfo.szUnitName) && !IsIntelliUnit(stSlotInfo.szUnitName))
                {
                    ParameterGrid[iSetRow, iColumn] = null;
                    workcellRange.Style = DispCpuErrorModeStyle;
                    return;
                }

                // Only a unit that passed every test gets the default background. The value then
                // goes through SetDataParameterGrid, joining operationData, when bRegistUndoRedo
                // is set, and straight into the grid otherwise.
                DispCpuErrorModeStyle.BackColor = ColorDefine.BackColor_Default;
                workcellRange.Style = DispCpuErrorModeStyle;

                // 編集可
                if (bRegistUndoRedo)
                {
                    // PG03.00  ユニット情報からスロット勢力/LONケーブル設定を更新するため、変更の登録方法を変更    2011/04/25
                    SetDataParameterGrid(iSetRow, iColumn, szDispValue, ref operationData);
                }
                else
                {
                    // PG03.00  ユニット情報からスロット勢力/LONケーブル設定を更新するため、変更の登録方法を変更    2011/04/25
                    ParameterGrid[iSetRow, iColumn] = szDispValue;
                }
            }
            else
            {
                // PG03.00  ユニット情報からスロット勢力/LONケーブル設定を更新するため、変更の登録方法を変更    2011/04/25
                if (bRegistUndoRedo)
                {
                    // With an empty unit name, the cell becomes "" through the undo path or null
                    // directly, and it keeps the gray style either way.
                    SetDataParameterGrid(iSetRow, iColumn, "", ref operationData);
                }
                else
                {
                    ParameterGrid[iSetRow, iColumn] = null;
                }
                workcellRange.Style = DispCpuErrorModeStyle;
            }
        }


        /// <summary>
        /// 1行が0かチェックする
        /// エラー時運転モードはチェックから外す
        /// </summary>
        /// <param name="iRow">行</param>
        /// <returns>確認結果</returns>
        protected bool isEmptyRowExceptErrMode(int iRow)
        {
            bool bCheckEmpty = true;
            const int ERROR_OPEATION_KIND_NO = (int)ColIndexes.BypassActOperationKind;

            // The detail flag decides whether the error-mode column is left out of the emptiness
            // test.
            bool bDetailSetting = m_ViewSettingDlg.isDetailSetting();
            bool bMasterCpu = m_ViewSettingDlg.isMasterCpuSetting();
            
            // Uses the same one-column shift as UpdateDispErrorModeCell for non-master views.
            int iColumn = ERROR_OPEATION_KIND_NO;
            // CPUモードの場合
            if (!bMasterCpu)
            {
                iColumn--;
            }

            // Scans from the UnitName column to the last column, so columns before UnitName never
            // count. A cell counts as filled when it is non-null and its text is non-empty, and
            // the first filled cell stops the scan.
            for (int col = (int)ColIndexes.UnitName; col < ParameterGrid.Cols.Count; col++)
            {
                if (ParameterGrid.GetData(iRow, col) != null)
                {
                    // CPUモードで詳細モード時のエラー時運転モードをチェックから外す
                    if (!bDetailSetting || iColumn != col)
                    {
                        if (!String.IsNullOrEmpty(ParameterGrid.GetData(iRow, col).ToString()))
                        {
                            bCheckEmpty = false;
                            break;
                        }
                    }
                }
            }

            // For example, a row holding only an error-mode value returns true in detail setting
            // but false outside it.
            return bCheckEmpty;
        }

        public void CreateUnit(bool bCallFromDiversion = false)
        {
            // Group 2 is displayed and tree item 21 selected before the rows in m_stRowList are
            // walked.
            DisplayParameterData((UInt16)2);

            ChangeTreeSelection((UInt16)21);

            Int32 iMasterRow;

            // TryGetValue leaves iMasterRow at 0 when the current multi-CPU number has no entry,
            // so then only a row index of 0 would be skipped.
            m_CpuInfo.TryGetValue(m_SlotData.GetMultiCpuNo(), out iMasterRow);

            foreach(Int32 iRow in m_stRowList)
            {
                // Skip the master CPU row
                if (iRow != iMasterRow)
                {
                    // Each row is processed as an edit (bOpenWindow false), and the diversion flag
                    // is passed through.
                    CreateUnit(iRow, false, bCallFromDiversion);
                }
            }
        }

        /// <summary>
        /// Open unit settings dialog box
        /// </summary>
        /// <param name="iRow">Selected row</param>
        /// <param name="bOpenWindow">Create a new unit?</param>
        internal bool CreateUnit(Int32 iRow, bool bOpenWindow, bool bCallFromDiversion = false)
        {
            ST_PARAM_SLOTINFO   stSlotInfo      = new ST_PARAM_SLOTINFO();       // 作る前に特定パラメータ
            UInt64              llCreatedElementID = 0;
            bool                bCpuSlot        = false;                         // CPUスロット新規作成時エラー表示のため[06.00]
            int                 iCreatedRow     = 2;                             // 作成したLIST上の行位置

            // The element ID is set only through ShowNewUnitDialog inside CreateUnitData, so it
            // stays 0 when that method returns before or at the dialog.
            CreateUnitData(iRow, bOpenWindow, stSlotInfo, ref llCreatedElementID, ref bCpuSlot, ref iCreatedRow, bCallFromDiversion);

            if (llCreatedElementID == 0)
            {
                // On failure during a plain edit, every column of the rows in the selected slot's
                // range is cleared; new-window and diversion calls leave the grid as it is.
                if (!bOpenWindow && !bCallFromDiversion)
                {
                    int iStartRow = -1;
                    int iEndRow = -1;

                    // 選択スロットを特定
                    GetSlotRange(iRow, ref iStartRow, ref iEndRow);

                    DeleteGridDataForIOSetting(iStartRow,
                                           iEndRow,
                                           0,
                                           ParameterGrid.Cols.Count - 1,
                                           false);
                }
                return false;
            }

            // Maps the reported row to the row that carries user data. For a CPU slot,
            // CreateUnitData returns before it assigns iSetRow, so the initial 2 is used.
            int rowInex = m_gridCtrl.GetUserDataRowIndex(iCreatedRow, bCpuSlot);

            C1.Win.C1FlexGrid.Row gridRow = ParameterGrid.Rows[rowInex];
            IOSlotRowStructUserData userData = new IOSlotRowStructUserData();

            // The row's user data keeps the slot info that was passed to CreateUnitData, together
            // with the created element ID.
            userData.StSlotInfo = stSlotInfo;
            userData.CreatedElementId = llCreatedElementID;

            gridRow.UserData = userData;
            
            return true;
        }

        internal void CreateUnitData(Int32 Row,                             // 作成したLIST上の行位置
                                    Boolean bOpenWindow,                    // 作る前に特定パラメータ
                                    ST_PARAM_SLOTINFO stSlotInfo,           // 作る前に特定パラメータ
                                    ref UInt64 createdElementId,            // 作ったIDを返す[06.00]
                                    ref Boolean bCpuSlot,                   // CPUスロット新規作成時エラー表示のため[06.00]
                                    ref Int32 iSetRow,                      // 作成したLIST上の行位置[06.00]
                                    bool bCallFromDiversion = false)
        {
            // Every grid write in this method goes through this single OperationData, tagged with
            // this control and the active group.
            OperationData operationData = new OperationData();

            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;

            // ユニット追加画面
            C1.Win.C1FlexGrid.CellRange workcellRange;
            C1.Win.C1FlexGrid.CellStyle DispGridStyle;
            String szBaseNo = "";
            UInt32 uiBeforeBaseNo = 0;
            UInt32 uiBeforeSlotNo = 0;
            UInt32 uiEmptyNum = 0;

            // Row 2 is treated as the CPU slot.
            bCpuSlot = (2 == Row) ? true : false;                          // CPUスロット新規作成時エラー表示のため[06.00]
            
            // Parent nodes of Row are expanded first, even when the base check below stops the
            // method.
            ExpandParentItem(Row);

            // ベースモード/ベースカード情報チェック
            if(0 != IOAssignmentChecker.CheckBaseModeAndBaseSetting(ref m_BaseData, ref m_ViewSettingDlg, true))
            {
                // A failed base-mode check, reported with messages, ends the method before the
                // dialog and leaves createdElementId unchanged.
                return;
            }

            // The base and slot numbers are both parsed from the row's slot-number text; when
            // column 0 is null, both stay 0.
            if(ParameterGrid[Row, 0] != null)
            {
                szBaseNo = GetSlotNoValue(Row);
                uiBeforeBaseNo = (uint)SystemParameterStatic.GetBaseNoFromStringData(szBaseNo);

                szBaseNo = GetSlotNoValue(Row);
                uiBeforeSlotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(szBaseNo);
            }

            ST_UNIT_NAME stUnitName;
            List<ST_PARAM_SLOTINFO> stSlotSettingData = new List<ST_PARAM_SLOTINFO>();
            // Takes a snapshot of the grid into stSlotSettingData for the empty-slot adjustment
            // below.
            IOAssignmentChecker.MakeCheckBuffer(ref ParameterGrid, ref stSlotSettingData);
            m_EmptySlotNum.GetParameterData(ref uiEmptyNum);
            Int32 iLogicalCpuNum = 0;
            Int32 iMulCpuSettingNum = 0;
            Int32 iCpuCommMuldropSet = 0;

            // From index 3 on, remembers the last index whose unit kind is not 15 and whose XY
            // number, I/O count and slot are all set, and the last index with kind 9. Both stay 0
            // if nothing matches; if entries 3 to 6 exist and 5 is the last complete one,
            // iLogicalCpuNum is 5.
            for (int i = 3; i < stSlotSettingData.Count; i++)
            {
                if (15 != stSlotSettingData[i].dwUnitKind
                    && SETTING_NONE != stSlotSettingData[i].dwXYNo 
                    && SETTING_NONE != stSlotSettingData[i].dwIONum
                    && SETTING_NONE != stSlotSettingData[i].dwSlotNo)
                {
                    iLogicalCpuNum = i;
                }

                if (9 == stSlotSettingData[i].dwUnitKind)
                {
                    iMulCpuSettingNum = i;
                }
            }
            // The adjusted buffer, along with uiBeforeSlotNo, is what SetSlotDataSub reads to fill
            // stSlotInfo for Row.
            IOAssignmentChecker.SetEmptySlotSetting(
                    ref stSlotSettingData, 
                    uiEmptyNum,
                    iLogicalCpuNum,
                    iMulCpuSettingNum);

            SetSlotDataSub(
                    Row,
                    (int)uiBeforeSlotNo,
                    ref stSlotSettingData,
                    ref stSlotInfo);

            //      ● XY情報から取得できるスロットNoからスロット数は特定→スロットNoは取得できているのでスロット数は取得できています
            //        となっていて、スロットNoも取得できてます。
            //      ● スロットのBaseNo,CPUスロットNo,CPUのローカル局となる情報を上記のように設定します。
            if (bCpuSlot)
            {
                // For the CPU slot, the slot info is then overwritten with the CPU slot data.
                GetCPUSlotInfo(ref stSlotInfo);
            }

            // dwSlotNo is lowered here and raised again before the row lookup. In between,
            // including the multi-CPU limit check and the m_UnitAllInfo key, it is one below the
            // grid's value.
            stSlotInfo.dwSlotNo--;

            // An unset XY number is handed to the dialog as 0.
            if (SETTING_NONE == stSlotInfo.dwXYNo)
            {
                stSlotInfo.dwXYNo = 0;
            }

            if (!bOpenWindow)                   // ユニット編集時で、ユニット変更ではない
            {
                ST_UNIT_NAME stUnitAssignInfo;

                stUnitAssignInfo = new ST_UNIT_NAME();

                GetUnitInfoFromProfile(stSlotInfo.szUnitName, ref stUnitAssignInfo);

                // For an existing unit that is neither kind 9 nor a general CPU, steps back one
                // slot per extra occupied slot, subtracting 0x10 from the XY number each time. For
                // example, a 3-slot unit at XY 0x40, slot 5 becomes XY 0x20, slot 3, with the base
                // slot number also lowered by 2.
                if ((9 != stUnitAssignInfo.uiUnitKind)
                    && (!SystemParameterStatic.IsGeneralCPUByName(stSlotInfo.szUnitName)))
                {
                    // iQプラットフォームユニットの場合、
                    UInt32 iXYNo = 0x10;

                    // Both branches give a step of 0x10, whatever the series.
                    if (   2 == stUnitAssignInfo.uiPCSeries)
                    {
                        iXYNo = 0x10;
                    }

                    // XY No計算用の設定
                    for (int i = 1; i < stUnitAssignInfo.uiOccupationSlotNum; i++)
                    {
                        stSlotInfo.dwXYNo -= iXYNo;
                        stSlotInfo.dwSlotNo--;

                        // パラメータのスロットNoをベース上のスロット配置を特定するために使用していました。
                        // 前提条件であるベース配置の持ち方が変更になりました。
                        // ベース配置に入力したカードのスロットのbase No.を用いて、base上のスロット配置を特定するようになったので
                        // パラメータスロット_配置情報_スロットNoにダミースロットがスロット設定画面に表示されないようにするため、
                        // ダミースロットを立てたことにします。　20180330 
                        stSlotInfo.dwBaseSlotNo--;
                    }
                }
            }

            //  ベース情報取得
            CGCParam_IntermediateParam_BaseInfoList allBaseInfo = new CGCParam_IntermediateParam_BaseInfoList();

            // Every base entry in m_BaseData is copied into the list given to the dialog.
            for(int i= 0; i < m_BaseData.GetSize(); i++)
            {
                ST_PARAM_BASEINFO stBaseInfo = new ST_PARAM_BASEINFO();
                m_BaseData.GetParameterData(i, ref stBaseInfo);

                allBaseInfo.AddBaseInfo(stBaseInfo);
            }

            // The grid contents go to the controller before the assigned-slot list is read from
            // m_SlotData.
            SetDisplayParameterDataToController();

            // ユニット編集画面   
            List<ST_PARAM_SLOTINFO> stAssignedSlotSettingData = new List<ST_PARAM_SLOTINFO>();
            m_SlotData.GetParameterAllData(ref stAssignedSlotSettingData);

            if (bCallFromDiversion)
            {
                // In diversion the dialog receives an empty assigned-slot list.
                stAssignedSlotSettingData.Clear();
            }

            CGCParam_IntermediateParam_SlotInfoList allSlotAssignedData = new CGCParam_IntermediateParam_SlotInfoList();

            for (int i = 0; i < stAssignedSlotSettingData.Count; i++)
            {
                allSlotAssignedData.AddSlotInfo(stAssignedSlotSettingData[i]);
            }

            // For a general I/O name, kind and kind detail come from the m_SlotData entry at base
            // uiBeforeBaseNo, slot uiBeforeSlotNo + 1; if there is no such entry, the values from
            // SetSlotDataSub stay.
            if (SystemParameterStatic.IsGeneralIOUnitByName(stSlotInfo.szUnitName))
            {
                ST_PARAM_SLOTINFO stIOSlotInfo = new ST_PARAM_SLOTINFO();

                if (m_SlotData.GetParameterData((int)uiBeforeBaseNo, (int)uiBeforeSlotNo + 1, ref stIOSlotInfo))
                {
                    stSlotInfo.dwUnitKind = stIOSlotInfo.dwUnitKind;
                    stSlotInfo.dwUnitKindDetail = stIOSlotInfo.dwUnitKindDetail;
                }
            }

            // The dialog may change createdElementId, stSlotInfo and m_bShowSIL2Message; a false
            // return ends the method with the grid untouched.
            if (!NativeMethods.ShowNewUnitDialog(allBaseInfo, allSlotAssignedData, uiEmptyNum, bOpenWindow, bCpuSlot, 
                    ref createdElementId, ref stSlotInfo, ref this.m_bShowSIL2Message))
            {
                return;
            }

            stUnitName = new ST_UNIT_NAME();

            // Unit details come from the profile for the chosen name, with the station kind taken
            // from the dialog result; general units are then overwritten by their generic info.
            GetUnitInfoFromProfile(stSlotInfo.szUnitName, ref stUnitName);

            stUnitName.uiStationKind = stSlotInfo.dwStationKind;

            if (SystemParameterStatic.IsGeneralUnitByName(stSlotInfo.szUnitName))
            {
                SystemParameterStatic.GetGenericUnitInfoByName(stSlotInfo.szUnitName, ref stUnitName);
            }

            // Removing before adding replaces any entry already stored under this lowered slot
            // number.
            m_UnitAllInfo.Remove(stSlotInfo.dwSlotNo);
            m_UnitAllInfo.Add(stSlotInfo.dwSlotNo, stUnitName);

            // ユニット編集画面はここで終了
            if(bCpuSlot)
            {
                // For the CPU slot, processing ends after the unit table update: no grid writes,
                // no button or tree refresh, and iSetRow keeps the caller's value.
                return;
            }

            // Kind and occupation counts from the profile replace the dialog's values before the
            // branches below use them.
            stSlotInfo.dwUnitKind = stUnitName.uiUnitKind;
            stSlotInfo.dwOccupationSlotNum = stUnitName.uiOccupationSlotNum;
            stSlotInfo.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;

            // Check multiple CPUs in multi-slot
            if((9 == stSlotInfo.dwUnitKind) && (6 < stSlotInfo.dwSlotNo))
            {
                // A kind-9 unit whose lowered slot number is above 6 is refused with a message;
                // nothing is written to the grid, although m_UnitAllInfo already holds its entry.
                MessageBox.Show(
                    string.Format(
                        StringResource.Instance.GetString(GXW3StringID.GXID_NO62018),
                        (int)(stSlotInfo.dwSlotNo)),
                    SystemParameterStatic.GXW3_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);

                return;
            }

            // Restores the slot number to the grid's value before searching for the row.
            stSlotInfo.dwSlotNo++;

            // Search for row of CPU to add CPU data in grid
            iSetRow = GetSlotNoFromGrid(stSlotInfo);

            // When the grid search returns 0, the slot-number list is tried instead.
            if(0 == iSetRow)
            {
                iSetRow = GetSlotNoFromSlotNoList(stSlotInfo);
            }

            // スロットNo
            if (0 <= iSetRow - 1)
            {
                // Writes the slot-number text to column 0 for any iSetRow of 1 or more.
                SetDataParameterGrid(iSetRow, 0, GetSlotNoText(iSetRow), ref operationData);
            }

            // General unit: update name
            if (SystemParameterStatic.IsGeneralIOUnitByName(stSlotInfo.szUnitName))
            {
                // A general I/O unit's name is rebuilt from its slot info before it is written.
                SystemParameterStatic.CreateGeneralUnitName(stSlotInfo, ref stSlotInfo.szUnitName);
            }

            // Runs before any cell of the new unit's rows is written.
            ClearMultiUnitOneSideRowByAdd(iSetRow, ref stSlotInfo, ref operationData);

            // A kind-9 unit is written as a CPU slot; every other kind takes the else branch.
            if(9 == stSlotInfo.dwUnitKind)
            {
                // CPUスロット
                SetDataParameterGrid(iSetRow, 0, SystemParameterStatic.CPU_SLOT, ref operationData);

                // ユニット名称
                szBaseNo = stSlotInfo.szUnitName;
                SetDataParameterGrid(iSetRow, (int)ColIndexes.UnitName, szBaseNo, ref operationData);

                // 多重化予約
                if (bOpenWindow)
                {
                    // Creating through a new window shows reserve value 0; an edit keeps the
                    // unit's dwUnitReserve.
                    SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_UnitResearve, 0, ref szBaseNo);
                }
                else
                {
                    SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_UnitResearve, stSlotInfo.dwUnitReserve, ref szBaseNo);
                }
                SetDataParameterGrid( iSetRow, (int)ColIndexes.UnitReserve, szBaseNo, ref operationData);
                // The points cell is emptied and its style removed.
                SetDataParameterGrid(iSetRow, (int)ColIndexes.NumOfPoints, "", ref operationData);
                workcellRange = ParameterGrid.GetCellRange(iSetRow, (int)ColIndexes.NumOfPoints);
                workcellRange.Style = null;
                // The LON cable cell is cleared only when that column exists and the view is the
                // master CPU setting.
                if ((int)ColIndexes.LONCableSetting < ParameterGrid.Cols.Count
                    && m_ViewSettingDlg.isMasterCpuSetting())
                {
                    SetDataParameterGrid(iSetRow, (int)ColIndexes.LONCableSetting, "", ref operationData);
                }
                // エラー時運転モード
                if (m_ViewSettingDlg.isDetailSetting())
                {
                    // Uses the same column shift as elsewhere; the cell gets detail-setting value
                    // 0 through UpdateDispErrorModeCell, which may blank it again.
                    int iColumn = (int)ColIndexes.BypassActOperationKind;

                    if(!m_ViewSettingDlg.isMasterCpuSetting())
                    {
                        iColumn--;
                    }

                    if(iColumn < ParameterGrid.Cols.Count)
                    {
                        SystemParameterStatic.ConvertComboItemValueToStringData (
                                            ComboBoxKind.Kind_DetailSetting, 0, ref szBaseNo);

                        // CPU指定の挿入
                        UpdateDispErrorModeCell(stSlotInfo, iSetRow, szBaseNo, true, ref operationData);
                    }
                }

                // ベース上の配置
                UInt32 uiDataFromSetting = stSlotInfo.dwXYNo;
                // The XY number is shown as hex text, so 0x20 becomes "20" before GetHexStringData
                // formats it to width 4; the cell is then grayed with the "Mask" style.
                szBaseNo = Convert.ToString(uiDataFromSetting, 16);
                SetDataParameterGrid(iSetRow, (int)ColIndexes.BaseConfiguration, SystemParameterStatic.GetHexStringData(szBaseNo, 4), ref operationData);
                DispGridStyle = ParameterGrid.Styles.Add("Mask");
                DispGridStyle.ForeColor = Color.Gray;
                workcellRange = ParameterGrid.GetCellRange(iSetRow, (int)ColIndexes.BaseConfiguration);
                workcellRange.Style = DispGridStyle;
                // The CPU count is recomputed from the grid before AddCpuInfo records this slot
                // and XY number.
                m_uiMultiCpuNum = GetMultiCpuNumOnGrid();
                AddCpuInfo(stSlotInfo.dwSlotNo, uiDataFromSetting);
                String szUnitNameBackup = stSlotInfo.szUnitName;
                UInt32 uiUnitKindBackup = stSlotInfo.dwUnitKind;
                // Each row after the first of a multi-slot CPU becomes a dummy row, named from
                // resource GXID_NO62062 with the occupied-slot count.
                for (int i = 1; i < stSlotInfo.dwOccupationSlotNum; i++)
                {
                    SetDataParameterGrid(iSetRow + i, 0, GetSlotNoText(iSetRow + i), ref operationData);

                    // スロット種類-ダミー
                    SetDataParameterGrid(iSetRow + i, 0, SystemParameterStatic.CPU_SLOT, ref operationData);

                    // ユニット名称
                    //PG03.00 Start　ユニット名称を表示させるように修正　2011/04/19
                    String szUnitNumName = String.Format(
                        StringResource.Instance.GetString(GXW3StringID.GXID_NO62062),
                        stSlotInfo.dwOccupationSlotNum);

                    UInt32 uiIONum = 0;
                    string szInfo = "";

                    // Only the first extra row (i == 1) of a unit with built-in I/O points shows
                    // the alternative name, those points and XY "0" formatted to width 4; other
                    // extra rows show 0 points and an empty base configuration.
                    if (0 < stUnitName.uiIOPointBuiltInFunction && 1 == i)
                    {
                        szUnitNumName = string.Format(
                            StringResource.Instance.GetString(GXW3StringID.GXID_NO62320));

                        uiIONum = stUnitName.uiIOPointBuiltInFunction;

                        szInfo = Convert.ToString(0, 16);
                        szInfo = SystemParameterStatic.GetHexStringData(szInfo, 4);
                    }
                    

                    SetDataParameterGrid(iSetRow + i, (int)ColIndexes.UnitName, szUnitNumName, ref operationData);

                    SetDataParameterGrid(iSetRow + i, (int)ColIndexes.NumOfPoints, string.Format(
                                            StringResource.Instance.GetString(GXW3StringID.GXID_NO62115),
                                            uiIONum), ref operationData);

                    SetDataParameterGrid(iSetRow + i, (int)ColIndexes.BaseConfiguration, szInfo, ref operationData);
                    DispGridStyle = ParameterGrid.Styles.Add("CpuMask2-1");
                    DispGridStyle.ForeColor = Color.Gray;
                    workcellRange = ParameterGrid.GetCellRange(iSetRow + i, (int)ColIndexes.NumOfPoints);
                    workcellRange.Style = DispGridStyle;

                    // エラー時運転モード
                    if (m_ViewSettingDlg.isDetailSetting())
                    {
                        // A copy carrying the dummy name and that name's profile kind drives the
                        // error-mode cell for this row.
                        ST_PARAM_SLOTINFO stSlotInfoWithShortUnitName = new ST_PARAM_SLOTINFO();
                        stSlotInfoWithShortUnitName = stSlotInfo;

                        ST_UNIT_NAME stUnitCheckInfo;

                        stUnitCheckInfo = new ST_UNIT_NAME();

                        GetUnitInfoFromProfile(szUnitNumName, ref stUnitCheckInfo);

                        stSlotInfoWithShortUnitName.dwUnitKind = stUnitCheckInfo.uiUnitKind;
                        stSlotInfoWithShortUnitName.szUnitName = szUnitNumName;

                        String szData = "";
                        SystemParameterStatic.ConvertComboItemValueToStringData(
                                            ComboBoxKind.Kind_DetailSetting, 0, ref szData);
                        UpdateDispErrorModeCell(stSlotInfoWithShortUnitName,
                                                iSetRow + i, szData, true, ref operationData);
                    }

                    // The unit's own name and kind are restored after each row, so the next row
                    // starts from them.
                    stSlotInfo.szUnitName = szUnitNameBackup;
                    stSlotInfo.dwUnitKind = uiUnitKindBackup;
                }
                // Reserve columns are masked once all CPU rows are written.
                MaskCpuReserveCols();
                m_bUpdateData = true;
            }
            else
            {
                // A non-CPU unit needs iSetRow of at least 3; a smaller row ends the method
                // without further writes.
                if (3 > iSetRow)
                    return;

                string szSlotNoCurrent = GetSlotNoText(iSetRow);

                SetDataParameterGrid(iSetRow, 0, szSlotNoCurrent, ref operationData);

                // An occupation count of 0 is treated as one slot.
                if (stSlotInfo.dwOccupationSlotNum == 0) stSlotInfo.dwOccupationSlotNum = 1;

                UInt32 iInterval = 0;
                String szUnitNameBackup = stSlotInfo.szUnitName;
                UInt32 uiUnitKindBackup = stSlotInfo.dwUnitKind;
                // Writes rows iSetRow to iSetRow + n - 1. Only the last row holds the real unit;
                // earlier rows are dummies. For example, a 2-slot unit at XY 0x20 shows "20" with
                // 16 points on the first row, and the unit itself at "30" on the second.
                for (int i = 0; i < stSlotInfo.dwOccupationSlotNum; i++)
                {
                    string szSlotNoTarget = GetSlotNoText(iSetRow + i);

                    SetDataParameterGrid(iSetRow + i, 0, szSlotNoTarget, ref operationData);

                    workcellRange = ParameterGrid.GetCellRange(iSetRow + i, (int)ColIndexes.NumOfPoints);
                    workcellRange.Style = null;

                    // Clone settings
                    ST_PARAM_SLOTINFO stSlotInfoWithShortUnitName = new ST_PARAM_SLOTINFO();
                    stSlotInfoWithShortUnitName = stSlotInfo;
                    // The last occupied row gets the unit's points, reserve, XY number and name.
                    if (i == (stSlotInfo.dwOccupationSlotNum - 1))
                    {
                        // 先頭スロットのみ

                        // Points
                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.NumOfPoints, string.Format(
                                                StringResource.Instance.GetString(GXW3StringID.GXID_NO62115),
                                                stSlotInfo.dwIONum), ref operationData);

                        // Unit reserve
                        if (bOpenWindow)
                        {
                            SystemParameterStatic.ConvertComboItemValueToStringData(
                                                ComboBoxKind.Kind_UnitResearve, 0, ref szBaseNo);
                        }
                        else
                        {
                            SystemParameterStatic.ConvertComboItemValueToStringData(
                                                ComboBoxKind.Kind_UnitResearve, stSlotInfo.dwUnitReserve, ref szBaseNo);
                        }
                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.UnitReserve, szBaseNo, ref operationData);

                        // Base configuration
                        UInt32 uiDataFromSetting = stSlotInfo.dwXYNo + iInterval;
                        // iInterval is 0 for a single-slot unit and 16 once any dummy row has run,
                        // so a multi-slot unit's last row always shows dwXYNo + 16.
                        szBaseNo = Convert.ToString(uiDataFromSetting, 16);
                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.BaseConfiguration, 
                            SystemParameterStatic.GetHexStringData(szBaseNo, 4), ref operationData);

                        // Unit name
                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.UnitName, stSlotInfo.szUnitName, ref operationData);

                        // Check that unit has IO points
                        if (!IsIOPointAvailableUnit(stSlotInfo.szUnitName))
                        {
                            // A unit without I/O points gets a gray points cell.
                            DispGridStyle = ParameterGrid.Styles.Add("MaskPoint");
                            DispGridStyle.ForeColor = Color.Gray;
                            workcellRange = ParameterGrid.GetCellRange(iSetRow + i, (int)ColIndexes.NumOfPoints);
                            workcellRange.Style = DispGridStyle;
                        }

                        m_bUpdateData = true;
                    }
                    else
                    {
                        String szUnitNumName = String.Format(
                                StringResource.Instance.GetString(GXW3StringID.GXID_NO62062),
                                stSlotInfo.dwOccupationSlotNum);

                        ST_UNIT_NAME stUnitCheckInfo;

                        stUnitCheckInfo = new ST_UNIT_NAME();

                        GetUnitInfoFromProfile(szUnitNumName, ref stUnitCheckInfo);

                        stSlotInfoWithShortUnitName.dwUnitKind = stUnitCheckInfo.uiUnitKind;
                        stSlotInfoWithShortUnitName.szUnitName = szUnitNumName;

                        // All three branches set 16, so dummy rows show 16 points and set the
                        // interval to 16 whatever the series.
                        if (3 == stUnitName.uiPCSeries)
                        {
                            iInterval = 16;
                        }
                        else if (2 == stUnitName.uiPCSeries)
                        {
                            // QQデバイス固定
                            iInterval = 16;
                        }
                        else
                        {
                            iInterval = 16;
                        }
                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.NumOfPoints, string.Format(
                            StringResource.Instance.GetString(GXW3StringID.GXID_NO62115), iInterval), ref operationData);

                        // Base configuration
                        UInt32 uiDataFromSetting = stSlotInfo.dwXYNo;
                        // Dummy rows show the unit's XY number unchanged.
                        szBaseNo = Convert.ToString(uiDataFromSetting, 16);

                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.BaseConfiguration, 
                            SystemParameterStatic.GetHexStringData(szBaseNo, 4), ref operationData);

                        SetDataParameterGrid(iSetRow + i, (int)ColIndexes.UnitName, szUnitNumName, ref operationData);

                        DispGridStyle = ParameterGrid.Styles.Add("Mask2-1");
                        DispGridStyle.ForeColor = Color.Gray;
                        workcellRange = ParameterGrid.GetCellRange(iSetRow + i, (int)ColIndexes.NumOfPoints);
                        workcellRange.Style = DispGridStyle;
                    }

                    // The CPU count is recomputed from the grid for each row.
                    m_uiMultiCpuNum = GetMultiCpuNumOnGrid();     

                    // マスタCPU指定
                    if((int)ColIndexes.SlotType < ParameterGrid.Cols.Count
                        && m_ViewSettingDlg.isMasterCpuSetting())
                    {
                        // The master CPU value is written only when that column exists in the
                        // master view, more than one CPU is on the grid, and the row's name is a
                        // main-slot unit. A new window uses 0, an edit uses dwMasterCpu.
                        string szData = ParameterGrid.GetData(iSetRow + i, (int)ColIndexes.UnitName).ToString();
                        if (1 < m_uiMultiCpuNum && SystemParameterStatic.IsMainSlotUnit(szData))
                        {
                            if (bOpenWindow)
                            {
                                SystemParameterStatic.ConvertComboItemValueToStringData (
                                                ComboBoxKind.Kind_MasterCpu, 0, ref szBaseNo);
                            }
                            else
                            {
                                SystemParameterStatic.ConvertComboItemValueToStringData (
                                                ComboBoxKind.Kind_MasterCpu, stSlotInfo.dwMasterCpu, ref szBaseNo);
                            }
                            SetDataParameterGrid(iSetRow + i, (int)ColIndexes.SlotType, szBaseNo, ref operationData);
                        }
                    }

                    // エラー時運転モード
                    if (m_ViewSettingDlg.isDetailSetting())
                    {
                        // Outside diversion the error mode defaults to 0; in diversion it is the
                        // mode the controller holds for slot dwSlotNo - 1.
                        if (!bCallFromDiversion)
                        {
                            SystemParameterStatic.ConvertComboItemValueToStringData (
                                ComboBoxKind.Kind_DetailSetting, 0, ref szBaseNo);

                            UpdateDispErrorModeCell(stSlotInfoWithShortUnitName, iSetRow+i, szBaseNo, true, ref operationData);
                        }
                        else
                        {
                            UInt32 iMode = 0;

                            m_ItemController.GetErrCpuOperationMode(stSlotInfo.dwSlotNo-1, ref iMode);

                            SystemParameterStatic.ConvertComboItemValueToStringData (
                                    ComboBoxKind.Kind_DetailSetting, iMode, ref szBaseNo);

                            UpdateDispErrorModeCell (stSlotInfoWithShortUnitName, iSetRow+i, szBaseNo, true, ref operationData);
                        }
                    }
                    
                    // Name and kind are restored so the copy's changes never carry into the next
                    // row.
                    stSlotInfo.szUnitName  = szUnitNameBackup;
                    stSlotInfo.dwUnitKind = uiUnitKindBackup;

                }

                // The first row's base-configuration cell loses any style it carried.
                workcellRange = ParameterGrid.GetCellRange(iSetRow, (int)ColIndexes.BaseConfiguration);
                workcellRange.Style = null;
            }
            // Reached only when no earlier return fired; it refreshes the up/down buttons and the
            // tree status.
            MaskUpDownButton();  //[06.01]

            UpdateParameterTreeStatus();
        }

        #region Diversion
        /// <summary>
        /// IOアサーメンブロックのCheckOut処理
        /// </summary>
        /// <returns>チェックアウト成功：true, チェックアウト失敗：false</returns>
        public bool IOAssignmentCheckOut()
        {
            // The result comes directly from the item controller.
            return m_ItemController.IOAssignmentCheckOut();
        }

        /// <summary>
        /// IOアサーメンブロックのCheckOut解除
        /// </summary>
        /// <returns>チェックアウト解除成功：true, チェックアウト解除失敗：false</returns>
        public bool IOAssignmentCheckOutCancel()
        {
            // The result comes directly from the item controller.
            return m_ItemController.IOAssignmentCheckOutCancel();
        }

        public bool RegistSlotInfoList()
        {
            // The result comes directly from the item controller.
            return m_ItemController.RegistSlotInfoList();
        }


        public void CreateUnitForDiversion(UInt32 cpuNo)
        {
            // Order: multi-CPU number first, then the display flag, the CPU info reset, and unit
            // creation in diversion mode.
            UpdateMultiCpuInfo(cpuNo);
            bool unsetFlag = m_bUnSetDisp;
            // m_bUnSetDisp is forced true while units are created, and its previous value is put
            // back afterwards.
            m_bUnSetDisp = true;
            // CPU info is reset before CreateUnit walks the rows.
            m_ItemController.ResetCpuInfo();
            CreateUnit(true);
            m_bUnSetDisp = unsetFlag;
            // Afterwards the control is marked as diverted and the dialog as not displayed.
            m_bDiversionFlag = true;
            m_bDisplayDialog = false;
        }

        #endregion

        #endregion
    }
}
