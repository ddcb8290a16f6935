/*
 * Validates the I/O assignment grid being edited and commits it into the controller-side parameter
 * objects. CheckDisplayParameterDataAll either runs a self-contained FXv check when m_iSIPattern
 * is 1, or runs CheckDisplayParameterData and the IOAssignmentChecker routines for the group in
 * m_wDispGroupID, then calls SetDisplayParameterDataToController once those pass. That method
 * reads ParameterGrid for the group in m_wDispBeforeGroupID and writes base rows to m_BaseData,
 * slot rows to m_SlotData or the empty-slot choice to m_EmptySlotNum. It then copies ParameterGrid
 * into BaseParameterGrid or SlotParameterGrid through an XML round trip. Displayed unit names
 * become codes, kinds and PC series through GetUnitInfoFromProfile, which searches
 * m_stProfileList.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

// Mileria Extended Libraries
using ME = Mileria.GXW3.Entity.Managed.Base;
using MF = Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.ServiceBus.Managed;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : Mileria.GXW3.WorkWindow.Parameter.Common.EditorControl
    {
        /// <summary>
        /// チェック処理
        /// </summary>
        /// <param name="uiErrorCode"></param>
        /// <returns></returns>
        public bool CheckDisplayParameterDataAll(ref uint uiErrorCode)
        {
            // FXv用のチェック
            if (1 == this.m_iSIPattern)
            {
                // FXv path: these three values are reused across loop iterations instead of being
                // reset for each row.
                string szUnitName = "";
                string szErrorMode = "";
                uint uiErrorMode = 0xffff;
                // The bound is inclusive, so up to m_Fxv_UnitNumMax + 1 rows are visited. With a
                // maximum of 3, rows 2, 3, 4 and 5 are checked.
                for (int i = 2; i <= 2 + this.m_Fxv_UnitNumMax; i++)
                {
                    // The scan stops at the first row whose unit name in column 1 is null or
                    // empty, so rows after a gap are never checked. A grid with no unit in row 2
                    // passes at once.
                    if (null == this.ParameterGrid[i, 1] || "" == this.ParameterGrid[i, 1].ToString()) { break; }

                    szUnitName = (string)this.ParameterGrid[i, 1];
                    // Only the first unit row must match one of the names from
                    // CreateComboData_MasterCpu_Fxv. A name that matches none of them fails the
                    // whole check.
                    if (2 == i)
                    {
                        List<ST_COMBOBOX> comboList = CreateComboData_MasterCpu_Fxv();
                        bool bFound = false;
                        foreach (ST_COMBOBOX stCombo in comboList)
                        {
                            if (stCombo.szComboBox == szUnitName)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound) { return false; }
                    }

                    // Column 6 is validated only for units where IsCpuErrorModeSetSupport holds.
                    // The cell text is turned into a combo index, and the row fails when that
                    // index is not below the number of error-mode entries: with three entries,
                    // index 3 fails and index 2 passes.
                    if (IsCpuErrorModeSetSupport(szUnitName))
                    {
                        szErrorMode = (string)this.ParameterGrid[i, 6];
                        SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_DetailSetting, szErrorMode, ref uiErrorMode);
                        if (SystemParameterStatic.CreateComboData_ErrorMode().Count <= (int)uiErrorMode)
                        {
                            return false;
                        }
                    }
                }
                // The FXv path returns here without calling CheckDisplayParameterData or
                // SetDisplayParameterDataToController, and uiErrorCode is left as the caller
                // passed it.
                return true;
            }

            bool bRet = false;
            uint uiEmptySlotNum = 0;
            string szEmptySlotNum = "";
            uint uiMessageCode = 0;

            // The generic check runs first, and its failure returns before any group-specific
            // checker is called.
            bRet = this.CheckDisplayParameterData(ref uiErrorCode);
            if (false == bRet) { return bRet; }

            // Branches on the group now on screen (m_wDispGroupID). Groups other than Base and
            // EmptySlotNum skip straight to the unmounted-unit check below.
            switch ((IOGroupID)this.m_wDispGroupID)
            {
                // Base tab: the empty-slot count is not on screen here, so it is taken from the
                // stored m_EmptySlotNum value rather than from the grid.
                case IOGroupID.Group_Base:
                    {
                        // 基本内以外のユニット数のチェック
                        bRet = IOAssignmentChecker.CheckUnmountUnit(
                            (ushort)SYS_PARAM_ST_POINT_KIND.en_Item_Grid,
                            ref this.m_BaseDataBefore,
                            ref this.m_BaseData,
                            ref uiMessageCode,
                            true,
                            ref this.BaseParameterGrid);
                        if (false == bRet) { return bRet; }

                        // 空きスロット数を取得
                        this.m_EmptySlotNum.GetParameterData(ref uiEmptySlotNum);

                        // A failure here is not returned at once; bRet stays false, so the later
                        // checks and the commit step are skipped and false is returned at the end.
                        bRet = IOAssignmentChecker.CheckIOSettingMain(
                            this.m_wDispGroupID,
                            this.m_ViewSettingDlg,
                            ref this.SlotParameterGrid,
                            uiEmptySlotNum,
                            this,
                            this.m_stProfileList,
                            ref uiMessageCode,
                            true,
                            m_ItemController.CanSetMultiCpuSettings()
                        );
                        break;
                    }
                // Empty-slot tab: the base settings and unmounted units are checked first. The
                // slot count is then read from grid cell (2, 1) being edited, so an unsaved choice
                // is validated before it is stored.
                case IOGroupID.Group_EmptySlotNum:
                    {
                        // 基本の設定異常チェック
                        bRet = IOAssignmentChecker.CheckBaseSettingMain(
                            this, ref this.BaseParameterGrid, ref m_stProfileList, true, m_llDataElementID);
                        if (false == bRet) { return bRet; }

                        // 基本内以外のユニット数のチェック
                        bRet = IOAssignmentChecker.CheckUnmountUnit(
                            (ushort)SYS_PARAM_ST_POINT_KIND.en_empty_Tab,
                            ref this.m_BaseDataBefore,
                            ref this.m_BaseData,
                            ref uiMessageCode,
                            true,
                            ref this.BaseParameterGrid);
                        if (false == bRet) { return bRet; }

                        // 空きスロット数を取得
                        szEmptySlotNum = this.ParameterGrid.GetData(2, 1).ToString();
                        // Converts the displayed combo text into its numeric value for
                        // CheckIOSettingMain.
                        SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, szEmptySlotNum, ref uiEmptySlotNum);

                        bRet = IOAssignmentChecker.CheckIOSettingMain(
                            this.m_wDispGroupID,
                            this.m_ViewSettingDlg,
                            ref this.SlotParameterGrid,
                            uiEmptySlotNum,
                            this,
                            this.m_stProfileList,
                            ref uiMessageCode,
                            true,
                            m_ItemController.CanSetMultiCpuSettings()
                        );
                        break;
                    }
            }
            // Reached only when every earlier check for the group passed, or when the group had no
            // specific checks.
            if (bRet)
            {
                //マウントされていないスロット及び、マウントされていない基本位置にIOが割り当てられている場合はエラー
                bRet = IOAssignmentChecker.CheckIOSettingUnmountUnit(this);
            }
            // The grid is written to the controller before CheckHighTemperatureCPUBase runs. If
            // that last check returns false, the controller data has already been updated.
            if (bRet)
            {
                // 設定内容を反映する
                this.SetDisplayParameterDataToController();

                // CPU上昇基本段数でベースにオプションボードの設定がされていないかチェック
                bRet = IOAssignmentChecker.CheckHighTemperatureCPUBase(this, ref ParameterGrid);
            }

            return bRet;
        }
        /// <summary>
        /// 設定内容を反映する
        /// </summary>
        public void SetDisplayParameterDataToController()
        {
            // Writes the grid of the tab being left into the matching controller-side store.
            // CheckDisplayParameterDataAll calls it after its checks succeed.
            int i = 0;
            int iPos = 0;
            int iCpuSlotNum = 0;
            // Local CPU counter. It is incremented before use, so the first CPU slot found in the
            // slot loop gets number 2. It is reset to 1 at the second pass.
            uint m_iMultiCpuNo = 1;
            string szDispData = "";

            // Uses m_wDispBeforeGroupID, the group whose data is still in ParameterGrid, not the
            // group about to be shown.
            switch ((IOGroupID)this.m_wDispBeforeGroupID)
            {
                case IOGroupID.Group_Base:
                    // Base rows start at grid row 1, and the base number is the row index minus 1.
                    // Row 1 becomes base 0 and row 3 becomes base 2.
                    for (i = 1; i < this.ParameterGrid.Rows.Count; i++)
                    {
                        szDispData = "";
                        // A row is written only when its slot-count cell (column 2) holds text.
                        // Other rows leave their existing m_BaseData entry unchanged.
                        if (this.ParameterGrid.GetData(i, 2) != null)
                        {
                            szDispData = this.ParameterGrid.GetData(i, 2).ToString();

                            if (false == string.IsNullOrEmpty(szDispData))
                            {
                                ST_PARAM_BASEINFO stBaseInfo;
                                stBaseInfo = new ST_PARAM_BASEINFO();
                                szDispData = this.ParameterGrid.GetData(i, 0).ToString();
                                stBaseInfo.dwBaseNo = (uint)(i - 1);

                                if (this.ParameterGrid.GetData(i, 1) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, 1).ToString();
                                    stBaseInfo.szBaseName = szDispData;
                                }
                                ST_UNIT_NAME stNameInfo;
                                stNameInfo = new ST_UNIT_NAME();
                                // stNameInfo is reused for the base, power and extension lookups.
                                // GetUnitInfoFromProfile clears the name and codes at its start,
                                // so earlier results do not leak into a later lookup.
                                this.GetUnitInfoFromProfile(stBaseInfo.szBaseName, ref stNameInfo);
                                stBaseInfo.dwBaseCode = stNameInfo.uiCode;
                                stBaseInfo.dwBaseCodeKind = stNameInfo.uiCodePCSeries;
                                stBaseInfo.dwBasePCSeries = stNameInfo.uiPCSeries;                                

                                if (this.ParameterGrid.GetData(i, 2) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, 2).ToString();
                                    // If the text does not parse, TryParse leaves dwSlotNum at 0.
                                    UInt32.TryParse(szDispData, out stBaseInfo.dwSlotNum);
                                }

                                if (this.ParameterGrid.GetData(i, 3) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, 3).ToString();
                                    string szPowerName1 = "";
                                    string szPowerName2 = "";
                                    // Column 3 can hold two power names in one cell.
                                    // SplitPowerName separates them into the first and second
                                    // power unit.
                                    SystemParameterStatic.SplitPowerName(szDispData, ref szPowerName1, ref szPowerName2);

                                    stBaseInfo.szPowerName = szPowerName1;
                                    stBaseInfo.szPower2Name = szPowerName2;
                                }

                                this.GetUnitInfoFromProfile(stBaseInfo.szPowerName, ref stNameInfo);
                                stBaseInfo.dwPowerCode = stNameInfo.uiCode;
                                stBaseInfo.dwPowerCodeKind = stNameInfo.uiCodePCSeries;
                                stBaseInfo.dwPowerPCSeries = stNameInfo.uiPCSeries;
                                // With no first power name, the power codes are forced to 0
                                // whatever the profile lookup returned.
                                if (string.IsNullOrEmpty(stBaseInfo.szPowerName))
                                {
                                    stBaseInfo.dwPowerCode = 0;
                                    stBaseInfo.dwPowerCodeKind = 0;
                                    stBaseInfo.dwPowerPCSeries = 0;
                                }
                                // The second power unit is looked up only when a name is present.
                                // Otherwise its code fields keep the values of the newly created
                                // structure.
                                if (!string.IsNullOrEmpty(stBaseInfo.szPower2Name))
                                {
                                    ST_UNIT_NAME stName2Info = new ST_UNIT_NAME();
                                    this.GetUnitInfoFromProfile(stBaseInfo.szPower2Name, ref stName2Info);
                                    stBaseInfo.dwPower2Code = stName2Info.uiCode;
                                    stBaseInfo.dwPower2CodeKind = stName2Info.uiCodePCSeries;
                                    stBaseInfo.dwPower2PCSeries = stName2Info.uiPCSeries;
                                }
                                
                                if (this.ParameterGrid.GetData(i, 4) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, 4).ToString();
                                    stBaseInfo.szExtensionName = szDispData;
                                }

                                // Only the code and code kind are stored for the extension unit,
                                // not its PC series.
                                this.GetUnitInfoFromProfile(stBaseInfo.szExtensionName, ref stNameInfo);
                                stBaseInfo.dwExtensionCode = stNameInfo.uiCode;
                                stBaseInfo.dwExtensionCodeKind = stNameInfo.uiCodePCSeries;
                                
                                this.m_BaseData.SetParameterData((int)stBaseInfo.dwBaseNo, stBaseInfo);
                            }
                        }
                    }
                
                    // Copies ParameterGrid into BaseParameterGrid by writing XML and reading it
                    // back. The checker calls above take BaseParameterGrid, so they see the
                    // committed base layout.
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        ParameterGrid.WriteXml(Stream);
                        Stream.Position = 0;
                        (BaseParameterGrid as C1FlexGrid).ReadXml(Stream);  
                    }

                    // UpdateSlotInfoList is given m_ItemController.MaxSlotNum as the upper slot
                    // limit.
                    if (false == m_bNowChecking)
                    {
                        //抑止処理で呼ばれた場合は、一時バッファーにセットしてあるのでここでは上書きしない
                        //抑止処理を抜けた場合に、SlotInfo情報を更新
                        this.m_BaseData.UpdateSlotInfoList(this.m_ItemController.MaxSlotNum);
                    }
                    break;
                // Slot tab: rebuilds every slot entry in m_SlotData from the grid.
                case IOGroupID.Group_Slot:
                    // 全スロット不使用の場合はフラグを立てる
                    bool bNotUseFlag = true;
                    int iFinalSlotNo = 0;

                    // スロット情報を作成
                    List<ST_PARAM_SLOTINFO> datbuf_w = new List<ST_PARAM_SLOTINFO>();
                    // Snapshot of all slot entries taken before any clearing. It is passed later
                    // to GetParameterDataForGeneralIoUnit for each rebuilt slot.
                    this.m_SlotData.GetParameterAllData(ref datbuf_w);

                    // Existing slot data is cleared unless m_bNotSlotClear is set. BackUpSlotData
                    // then runs, and the GetParameterDataFromBackUp lookups below read from that
                    // backup.
                    if (m_bNotSlotClear == false)
                    {
                        this.m_SlotData.Clear();
                    }
                    this.m_SlotData.BackUpSlotData();

                    ST_PARAM_SLOTINFO dat_CPU = new ST_PARAM_SLOTINFO();
                    // CPUスロット情報をセットするバッファを作成
                    this.GetCPUSlotInfo(ref dat_CPU);

                    // Finds the last row, from row 3, with any non-empty cell in columns 1 onward.
                    // If rows 3 to 10 exist and only rows 3 and 7 hold data, iFinalSlotNo is 7 and
                    // rows 8 to 10 are ignored. bNotUseFlag stays true when no row has data.
                    for (i = 3; i < this.ParameterGrid.Rows.Count; i++)
                    {
                        for (iPos = 1; iPos < this.ParameterGrid.Cols.Count; iPos++)
                        {
                            if ((null != this.ParameterGrid[i, iPos]) && ("" != this.ParameterGrid[i, iPos].ToString()))
                            {
                                bNotUseFlag = false;
                                iFinalSlotNo = i;
                            }
                        }
                    }

                    //マルチCPU設定
                    uint uiSetMasterCpu = 0;

                    //マルチCPU設定簡易設定
                    if (this.m_ViewSettingDlg.isDetailSetting())
                    {
                        // The error-mode column is 6 when the master CPU column is shown and 5
                        // otherwise. Row 2 supplies the value for the CPU slot itself.
                        int nMultiCpuColNo = 6;
                        if (!this.m_ViewSettingDlg.isMasterCpuSetting())
                        {
                            nMultiCpuColNo--;
                        }
                        // The column is read only if it exists and the cell is not null. Otherwise
                        // uiSetMasterCpu stays 0, as it also does when detail setting is off.
                        if (nMultiCpuColNo < this.ParameterGrid.Cols.Count && ParameterGrid.GetData(2, nMultiCpuColNo) != null)
                        {
                            szDispData = ParameterGrid.GetData(2, nMultiCpuColNo).ToString();
                            SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_DetailSetting, szDispData, ref uiSetMasterCpu);
                        }
                    }
                    this.m_SlotData.SetCpuSlotErrorCpuMode(uiSetMasterCpu);

                    // The CPU slot entry is stored only when at least one slot row has data, under
                    // base 0 at its own slot number.
                    if (false == bNotUseFlag)
                    {
                        //CPUスロット情報追加
                        this.m_SlotData.SetParameterData(0, (int)dat_CPU.dwSlotNo, dat_CPU);
                    }

                    List<ST_PARAM_SLOTINFO> datbuf_w2 = new List<ST_PARAM_SLOTINFO>();
                    // MakeCheckBuffer fills a buffer that is indexed by grid row, so datbuf_w2[i]
                    // below belongs to row i.
                    IOAssignmentChecker.MakeCheckBuffer(ref this.ParameterGrid, ref datbuf_w2);

                    // iCpuSlotNum counts only rows that are kept, so slot numbers are consecutive
                    // from 1. With rows 3, 4 and 5 where row 4 is SETTING_NONE, the stored slots
                    // are 1 and 2.
                    for (i = 3; i <= iFinalSlotNo; i++)
                    {
                        if (SETTING_NONE == datbuf_w2[i].dwSlotNo) { continue; }

                        iCpuSlotNum++;
                        ST_PARAM_SLOTINFO dat_w = new ST_PARAM_SLOTINFO();
                        // For an unused slot only a placeholder entry is stored. It has the unused
                        // kind, no I/O count, no X/Y number and one occupied slot.
                        if ((UInt32)NameDefine.PARAM_UNIT_UNUSE == datbuf_w2[i].dwUnitKind)
                        {
                            //スロットが未使用の場合に1スロット1情報で登録させていたので、
                            //未使用の情報だけを登録させます。
                            dat_w.dwSlotNo = (uint)iCpuSlotNum;
                            // The base number comes from the slot text in column 0 through
                            // GetSlotNoValue. It falls back to 0 when that cell is null or empty.
                            if (this.ParameterGrid.GetData(i, 0) == null)
                            {
                                dat_w.dwBaseNo = 0;
                            }
                            else
                            {
                                szDispData = this.ParameterGrid.GetData(i, 0).ToString();
                                if (false == string.IsNullOrEmpty(szDispData))
                                {
                                    dat_w.dwBaseNo = (uint)SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(i));
                                }
                                else
                                {
                                    dat_w.dwBaseNo = 0;
                                }
                            }
                            // The base slot number uses the same column 0 text. It falls back to
                            // the running slot count when the cell is empty.
                            if (this.ParameterGrid.GetData(i, 0) == null)
                            {
                                dat_w.dwBaseSlotNo = (uint)iCpuSlotNum;
                            }
                            else
                            {
                                szDispData = this.ParameterGrid.GetData(i, 0).ToString();
                                if (false == string.IsNullOrEmpty(szDispData))
                                {
                                    dat_w.dwBaseSlotNo = (uint)SystemParameterStatic.GetBaseSlotNoFromStringData(GetSlotNoValue(i));
                                }
                                else
                                {
                                    dat_w.dwBaseSlotNo = (uint)iCpuSlotNum;
                                }
                            }
                            dat_w.dwUnitKind = (uint)ST_UNIT_KIND.kUnUseModule;           // ユニット種別
                            dat_w.dwUnitKindDetail = (uint)ST_UNIT_KIND.kUnUseModule;     // ユニット種別詳細
                            dat_w.dwIONum = SETTING_NONE;                                 // I/O点数
                            dat_w.dwXYNo = SETTING_NONE;                                  // X/Y点数
                            dat_w.dwOccupationSlotNum = 1;

                            this.m_SlotData.SetParameterData((int)dat_w.dwBaseNo, (int)dat_w.dwSlotNo, dat_w);
                        }
                        else
                        {
                            // SetSlotDataSub fills dat_w from row i of the check buffer, using
                            // iCpuSlotNum as the slot number.
                            SetSlotDataSub(i, iCpuSlotNum, ref datbuf_w2, ref dat_w);

                            //Header行に設定されているユニット特有の初期設定をデータベースより、取得
                            ST_PARAM_SLOTINFO stBasePinFirstData;
                            stBasePinFirstData = new ST_PARAM_SLOTINFO();
                            // The station kind is first taken from the first-data backup. It can
                            // be overwritten below by the same-slot backup or by m_UnitAllInfo.
                            if (this.m_SlotData.GetParameterDataFromBackUpFirstData((int)dat_w.dwBaseNo, (int)dat_w.dwSlotNo, ref stBasePinFirstData))
                            {
                                dat_w.dwStationKind = stBasePinFirstData.dwStationKind; //ステーション種別
                            }

                            // ユニット特有の情報を更新するかどうかは、ユニット挿し変えで判断します
                            dat_w.dwCpuErrorMode = 0;

                            //データベースより、受け取る
                            ST_PARAM_SLOTINFO stBasePinSameData;
                            stBasePinSameData = new ST_PARAM_SLOTINFO();
                            this.m_SlotData.GetParameterDataFromBackUpData((int)dat_w.dwBaseNo, (int)dat_w.dwSlotNo, ref stBasePinSameData);
                            // Master CPU, error mode, station kind and PC series are carried over
                            // only when the backup entry has the same slot number as the rebuilt
                            // slot.
                            if ((null != stBasePinSameData) && dat_w.dwSlotNo == stBasePinSameData.dwSlotNo)
                            {
                                //データベースに登録されている値を設定します。
                                dat_w.dwMasterCpu = stBasePinSameData.dwMasterCpu;  //マルチCPU設定
                                dat_w.dwCpuErrorMode = stBasePinSameData.dwCpuErrorMode;  //CPU異常
                                dat_w.dwStationKind = stBasePinSameData.dwStationKind; //ステーション種別
                                dat_w.dwUnitPCSeries = stBasePinSameData.dwUnitPCSeries;    // ユニットPCシリーズ種別
                            }

                            //マルチCPU設定詳細設定
                            if (5 < this.ParameterGrid.Cols.Count && this.m_ViewSettingDlg.isMasterCpuSetting())
                            {
                                if (this.ParameterGrid.GetData(i, 5) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, 5).ToString();
                                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, szDispData, ref dat_w.dwMasterCpu);
                                }
                                else
                                {
                                    dat_w.dwMasterCpu = 0;
                                }
                            }

                            //CPU異常簡易単位設定
                            ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();
                            // Uses the same column rule as the CPU slot row above: column 6, or 5
                            // when the master CPU column is hidden.
                            if (this.m_ViewSettingDlg.isDetailSetting())
                            {
                                int nErrorModeNo = 6;
                                if (!this.m_ViewSettingDlg.isMasterCpuSetting())
                                {
                                    nErrorModeNo--;
                                }
                                if (nErrorModeNo < this.ParameterGrid.Cols.Count && this.ParameterGrid.GetData(i, nErrorModeNo) != null)
                                {
                                    szDispData = this.ParameterGrid.GetData(i, nErrorModeNo).ToString();
                                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_DetailSetting, szDispData, ref dat_w.dwCpuErrorMode);
                                }
                            }

                            // GetUnitInfoFromProfileに引数で渡されたszUnitNameは型名から"-G"を除外した値なので
                            // 「92面モード.D.G」等の場合はGetUnitInfoFromProfileでは情報を取得できない為
                            // スロット毎の情報で設定する。
                            if (m_UnitAllInfo.TryGetValue((dat_w.dwSlotNo - 1), out stUnitName))
                            {
                                dat_w.dwStationKind = stUnitName.uiStationKind;    // ステーション種別
                                dat_w.dwUnitPCSeries = stUnitName.uiPCSeries;      // ユニットPCシリーズ種別
                            }

                            this.GetUnitInfoFromProfile(dat_w.szUnitName, ref stUnitName);

                            // 汎用ユニットの場合はGetUnitInfoFromProfileで取得した情報を上書きする
                            if (SystemParameterStatic.IsGeneralUnitByName(dat_w.szUnitName))
                            {
                                SystemParameterStatic.GetGenericUnitInfoByName(dat_w.szUnitName, ref stUnitName);
                            }

                            // IO割振設定のExtensionParameterの格納を行う
                            GetParameterDataForGeneralIoUnit(datbuf_w, ref dat_w, ref stUnitName);

                            // ユニットの設定情報の取得
                            dat_w.dwOccupationSlotNo = dat_w.dwSlotNo;                             // 占有スロット原点スロット番号

                            dat_w.dwOccupationSlotNum = stUnitName.uiOccupationSlotNum;            // 占有スロット数
                            // A unit missing from the profile yields 0 occupied slots, which is
                            // raised to 1 so every unit occupies at least its own slot.
                            if (0 == dat_w.dwOccupationSlotNum) { dat_w.dwOccupationSlotNum = 1; }

                            dat_w.dwUnitKind = stUnitName.uiUnitKind;                              // ユニット種別
                            dat_w.dwUnitKindDetail = stUnitName.uiDetailKind;                      // ユニット種別詳細
                            dat_w.dwUnitPCSeries = stUnitName.uiPCSeries;                          // ユニットPCシリーズ種別
                            dat_w.dwUnitCode = stUnitName.uiCode;                                  // ユニットコード
                            dat_w.dwExUnitCode = stUnitName.uiExCode;                              // 拡張ユニットコード
                            // A unit code of 0 means the profile had no code, and the PC series is
                            // then set to general, replacing the value assigned just above.
                            if (0 == dat_w.dwUnitCode)
                            {
                                dat_w.dwUnitPCSeries = (uint)ST_PCSERIESTYPE.enGeneral;            // 未登録機種を"汎用"で設定しておく
                            }

                            // An X/Y number from 0x3E00 to 0x3E30 inclusive forces the entry to a
                            // Q-series CPU with unset detail kind and one I/O point. This makes it
                            // count as a CPU in the next step.
                            if (0x3E00 <= dat_w.dwXYNo && 0x3E30 >= dat_w.dwXYNo)
                            {
                                dat_w.dwUnitKind = (uint)ST_UNIT_KIND.kCPU;                          // ユニット種別
                                dat_w.dwUnitPCSeries = (uint)ST_PCSERIESTYPE.enPC_SERIES_Q;          // ユニットPCシリーズ種別
                                dat_w.dwUnitKindDetail = (uint)NameDefine.UNSET_DETAIL_KIND_0;       // ユニット詳細種別
                                dat_w.dwIONum = 1;
                            }
                            dat_w.dwCodeKind = stUnitName.uiCodePCSeries;                          // コード種別
                            // Each CPU slot gets the next CPU number. bOwnCpu is compared with
                            // GetMultiCpuNo, which this method updates only in the pass further
                            // down, so the value stored before this call is used.
                            if ((uint)ST_UNIT_KIND.kCPU == dat_w.dwUnitKind)
                            {
                                // 現在のCPU番号を付加する
                                m_iMultiCpuNo++;
                                if (m_iMultiCpuNo == this.m_SlotData.GetMultiCpuNo())
                                {
                                    //ここで設定しないと、自CPU以外の設定の際を判別できない
                                    dat_w.bOwnCpu = true;
                                }

                                //存在しているCPUセクションをスロット情報へ格納する。
                                dat_w.dwCpuNo = m_iMultiCpuNo;
                            }
                            // The hardware-info and parameter-data services are requested again
                            // for every non-empty slot row.
                            int nSIL2IdentifyInfo = 0;
                            IHWInfoProvider hardwareinfoprovider;
                            new ServiceProvider().ProvideService(out hardwareinfoprovider);
                            // The SIL2 identify information is fetched only when GetSupportInfo(1,
                            // 10801) returns 1. Otherwise it stays 0.
                            int nRetSILInfo = hardwareinfoprovider.GetSupportInfo(1, 10801);
                            IParameterData parameterData;
                            new ServiceProvider().ProvideService<IParameterData>(out parameterData);
                            // 対応していれば、取得する。対応していなければ0をセットしておく
                            if (1 == nRetSILInfo)
                            {
                                nSIL2IdentifyInfo = parameterData.GetSIL2UnitIdentifyInfo(stUnitName.uiCode);
                                // A result of -1 is stored as 0, per the existing note, so the
                                // stored value is never negative when cast to uint.
                                if (-1 == nSIL2IdentifyInfo)
                                {
                                    nSIL2IdentifyInfo = 0; // ここで-1になった場合は、モジュールファイルが更新されていないため。
                                }
                            }
                            dat_w.dwSIL2IdentifyInfo = (uint)nSIL2IdentifyInfo;

                            dat_w.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;            // 占有ユニット台数
                            this.m_SlotData.SetParameterData((int)dat_w.dwBaseNo, (int)dat_w.dwSlotNo, dat_w);
                        }
                    }
       
                    // The multi-CPU count stored is m_uiMultiCpuNum, not a count taken from this
                    // rebuild.
                    this.m_SlotData.SetMultiCpuCount(this.m_uiMultiCpuNum);

                    // Second pass: finds the position of the opened CPU among the CPU-slot rows
                    // and stores it as the own CPU number.
                    m_iMultiCpuNo = 1;

                    // Starts at row 2, unlike the slot loop above. Each CPU-slot row holding a
                    // main-slot unit adds one until the name equals m_szOpenCpuName plus the
                    // ID_62058 string; if the opened CPU is the second such row, SetMultiCpuNo
                    // gets 2. With no match, SetMultiCpuNo is not called.
                    for (int itemp = 2; itemp < this.ParameterGrid.Rows.Count; itemp++)
                    {
                        if (null != ParameterGrid.GetData(itemp, 1))
                        {
                            szDispData = this.ParameterGrid.GetData(itemp, 0).ToString();
                            string szNameDateMultiCpu = this.ParameterGrid.GetCellText(itemp, 4).Trim();
                            if (SystemParameterStatic.CPU_SLOT == szDispData)
                            {
                                szDispData = this.ParameterGrid.GetData(itemp, 1).ToString();
                                if (SystemParameterStatic.IsMainSlotUnit(szDispData))
                                {
                                    //CPUか
                                    szDispData = this.ParameterGrid.GetData(itemp, 1).ToString();
                                    if (szDispData == m_szOpenCpuName + StringResource.Instance.GetString(GXW3StringID.ID_62058))
                                    {
                                        m_SlotData.SetMultiCpuNo(m_iMultiCpuNo);
                                        break;
                                    }
                                    m_iMultiCpuNo++;
                                }
                            }
                        }
                    }

                    // Copies the committed grid into SlotParameterGrid by XML and then calls
                    // SaveUserData. In the FXv variant, no SaveUserData follows this copy.
                    using (MemoryStream Stream = new MemoryStream())
                    {
                        ParameterGrid.WriteXml(Stream);
                        Stream.Position = 0;
                        (SlotParameterGrid as C1FlexGrid).ReadXml(Stream);
                        SaveUserData();
                    }

                    break;
                // Stores the empty-slot choice from cell (2, 1) as its numeric combo value.
                case IOGroupID.Group_EmptySlotNum:
                    // ここで反映するのは、動的に設定が有効になるパラメータ
                    uint uiEmptySlotNum = 0;
                    string szEmptySlotNum = "";
                    szEmptySlotNum = this.ParameterGrid.GetData(2, 1).ToString();
                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, szEmptySlotNum, ref uiEmptySlotNum);

                    this.m_EmptySlotNum.SetParameterData(uiEmptySlotNum);
                    break;
                case IOGroupID.Group_RedundantGroup:
                    // 現在は冗長系統タブはない
                    break;
            }
         
        }

        /// <summary>
        /// Returns the 1-based position of the opened CPU among CPU-slot rows from row 2, counted
        /// the same way as the second pass in SetDisplayParameterDataToController. With no match it
        /// returns 1 plus the number of CPU rows: two unmatched CPU rows give 3.
        /// </summary>
        private uint GetMasterCpuNum()
        {
            int i = 0;
            string szDispData = "";
            //マスターCPUでも、自CPU・他CPUなり得ます。
            uint uiMasterNo = 1;

            for (i = 2; i < this.ParameterGrid.Rows.Count; i++)
            {
                if (null != ParameterGrid.GetData(i, 1))
                {
                    szDispData = this.ParameterGrid.GetData(i, 0).ToString();
                    string szNameDateMultiCpu = this.ParameterGrid.GetData(i, 1).ToString();
                    if (SystemParameterStatic.CPU_SLOT == szDispData && SystemParameterStatic.IsMainSlotUnit(szNameDateMultiCpu))
                    {
                        //CPUか
                        szDispData = this.ParameterGrid.GetData(i, 1).ToString();
                        if (szDispData == m_szOpenCpuName + StringResource.Instance.GetString(GXW3StringID.ID_62058))
                        {
                            break;
                        }
                        uiMasterNo++;
                    }
                }
            }

            return uiMasterNo;
        }

        /// <summary>
        /// 設定内容を反映する(FXv用)
        /// </summary>
        public void SetDisplayParameterDataToController_Fxv()
        {
            // FXv commit: each non-empty unit row, from row 2, becomes slot index 0, 1, 2 and so
            // on, under base 0.
            uint usSlotNo = 0;

            // One structure is reused. GetParameterData reloads the existing entry for each slot,
            // so fields not set below keep their stored values.
            ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
            IHWInfoProvider hardwareinfoprovider;
            new ServiceProvider().ProvideService(out hardwareinfoprovider);
            // Uses the same inclusive bound and the same stop-at-first-blank rule as the FXv check
            // in CheckDisplayParameterDataAll.
            for (int i = 2; i <= 2 + m_Fxv_UnitNumMax; i++)
            {
                //ユニット名が設定されていない行で抜ける。
                if (null == this.ParameterGrid[i, 1] || "" == this.ParameterGrid[i, 1].ToString()) { break; }


                m_SlotData.GetParameterData(0, (int)usSlotNo, ref stSlotInfo);

                //ベースが1行目であることが前提
                if (usSlotNo == 0)
                {
                    stSlotInfo.szUnitName = this.ParameterGrid.GetData(i, 1).ToString();

                    ST_UNIT_NAME stNameInfo = new ST_UNIT_NAME();
                    this.GetUnitInfoFromProfile(stSlotInfo.szUnitName, ref stNameInfo);
                    stSlotInfo.dwUnitCode = stNameInfo.uiCode;  // ユニットコード
                    stSlotInfo.dwUnitKind = stNameInfo.uiUnitKind;     // ユニット種別
                    stSlotInfo.dwUnitKindDetail = stNameInfo.uiDetailKind; // ユニット種別詳細
                    stSlotInfo.dwCodeKind = stNameInfo.uiCodePCSeries; // コード種別       
                    // szIOPoint is filled by GetUnitInfoFromProfile only when m_iSIPattern is 1,
                    // the same condition under which this method is used.
                    uint usDispTemp = (uint)hardwareinfoprovider.ConvertIONumForSetting(stNameInfo.szIOPoint);
                    // A change in the first unit's I/O count sets m_bUpdateHighSpeedDevInfo. The
                    // flag is only set here, never cleared.
                    if (stSlotInfo.dwIONum != usDispTemp)
                    {
                        m_bUpdateHighSpeedDevInfo = true;
                    }
                    stSlotInfo.dwIONum = usDispTemp;           // I/O点数
                    stSlotInfo.dwXYNo = 0;          // X/Y点数
                    stSlotInfo.bOwnCpu = false; // 自CPUならtrue
                }

                // An empty or missing column 6 leaves the error mode already stored for that slot
                // unchanged.
                if (null != this.ParameterGrid.GetData(i, 6) &&
                    false == string.IsNullOrEmpty(this.ParameterGrid.GetData(i, 6).ToString()))
                {
                    SystemParameterStatic.ConvertStringDataToComboItemValue(
                        ComboBoxKind.Kind_DetailSetting,
                        this.ParameterGrid.GetData(i, 6).ToString(),
                        ref stSlotInfo.dwCpuErrorMode);
                }

                m_SlotData.SetParameterData(0, (int)usSlotNo, stSlotInfo);
                usSlotNo++;

            }

            // Copies the committed grid into SlotParameterGrid through an XML write and read.
            using (MemoryStream Stream = new MemoryStream())
            {
                ParameterGrid.WriteXml(Stream);
                Stream.Position = 0;
                (SlotParameterGrid as C1FlexGrid).ReadXml(Stream);
            }
        }

        /// <summary>
        /// Counts CPU slots shown in the grid: it starts at 1 and adds one for each row from row 3
        /// whose column 0 is the CPU slot text and whose column 1 is a main-slot unit. Two such
        /// rows give 3.
        /// </summary>
        private uint GetMultiCpuNumOnGrid()
        {
            string szDispData;
            uint uiMultiCpuNum = 1;
            for (int i = 3; i < this.ParameterGrid.Rows.Count; i++)
            {
                szDispData = "";

                if (null != this.ParameterGrid.GetData(i, 0))
                {
                    szDispData = this.ParameterGrid.GetData(i, 0).ToString();
                }
                if (SystemParameterStatic.CPU_SLOT == szDispData && null != this.ParameterGrid.GetData(i, 1))
                {
                    if (SystemParameterStatic.IsMainSlotUnit(this.ParameterGrid.GetData(i, 1).ToString()))
                    {
                        uiMultiCpuNum = uiMultiCpuNum + 1;
                    }
                }
            }

            return uiMultiCpuNum;
        }

        /// <summary>
        /// Fills stUnitName from the first m_stProfileList entry whose type name equals the unit
        /// name. Name, code and extended code are reset first, so no earlier result remains in
        /// those fields.
        /// </summary>
        public void GetUnitInfoFromProfile(string szUnitName, ref ST_UNIT_NAME stUnitName)
        {
            ST_PARAM_PROFILE_UNIT_INFO stParam = new ST_PARAM_PROFILE_UNIT_INFO();
            stUnitName.szName = "";
            stUnitName.uiCode = 0;
            stUnitName.uiExCode = 0;

            string szCpuModName = StringResource.Instance.GetString(GXW3StringID.ID_62058/*[CPU]*/);
            // The ID_62058 suffix is removed before matching only when it appears after the first
            // character. A name that starts with it, or lacks it, is matched as it is.
            int iCpuModIdx = szUnitName.IndexOf(szCpuModName);
            string szName = szUnitName;

            if (0 < iCpuModIdx)
            {
                szName = szUnitName.Substring(0, iCpuModIdx);
            }

            // The search is linear and the first exact match wins. With no match, stParam stays a
            // new default structure and the fields below are filled from its defaults.
            foreach (ST_PARAM_PROFILE_UNIT_INFO info in m_stProfileList)
            {
                if (szName == info.szTypeName)
                {
                    stParam = (ST_PARAM_PROFILE_UNIT_INFO)info;
                    break;
                }
            }

            stUnitName.szName = stParam.szTypeName;
            stUnitName.uiOccupationSlotNum = (uint)stParam.iOccupancySlotPoint;
            stUnitName.uiUnitKind = SystemParameterStatic.ConvertProfileModuleTypeToParamUnitKind((uint)stParam.iModuleType);
            // The detail kind is the low four bits of the module type: a module type of 0x23 gives
            // detail kind 3.
            stUnitName.uiDetailKind = (uint)(stParam.iModuleType & 0x0f);

            // FX×Vの設定の変更時は、「SystemDialogRequest_GetUnitInfo_FromProfiles」→「GetUnitInfoFromProfile」の順に呼ばれているため
            // 「FromProfiles」側での設定にしてもGetUnitInfoFromProfileで未設定になってしまう為、ここで設定する必要がある。
            if (1 == this.m_iSIPattern)
            {
                stUnitName.szIOPoint = stParam.szIOPoint;
            }

            // Empty names and units that are not main-slot units get 0x0f for both kind and detail
            // kind, replacing the profile-derived values.
            if (string.IsNullOrEmpty(szUnitName) || !SystemParameterStatic.IsMainSlotUnit(szUnitName))
            {
                // 本体スロットユニットではない場合も、ユニット種別、ユニット種別詳細は未設定の場合と同じになるようにする
                stUnitName.uiUnitKind = 0x0f;
                stUnitName.uiDetailKind = 0x0f;
            }

            // The codes are parsed only when the profile holds text. A failed parse leaves 0,
            // which callers treat as an unregistered unit.
            if (!string.IsNullOrEmpty(stParam.szUnitCode))
            {
                UInt32.TryParse(stParam.szUnitCode, out stUnitName.uiCode);
            }
            if (!string.IsNullOrEmpty(stParam.szUnitExCode))
            {
                UInt32.TryParse(stParam.szUnitExCode, out stUnitName.uiExCode);
            }
            // PC series fields are assigned only for a non-empty name. Otherwise the caller's
            // values are kept, which the slot loop depends on after its m_UnitAllInfo lookup.
            if (false == string.IsNullOrEmpty(szUnitName))
            {
                stUnitName.uiPCSeries = SystemParameterStatic.ConvertProfilePCSeriesToParamPCSeries((uint)stParam.iSeries);
                stUnitName.uiCodePCSeries = SystemParameterStatic.ConvertProfilePCSeriesToCodePCSeries((uint)stParam.iSeries);
            }
            stUnitName.uiOccupationUnitNum = (uint)stParam.iOccupancyUnitPoint;
            // GUIパラメータの組込み先頭I/O番号に表示されるI/O番号の算出時に使用される情報（例：AのRJ52Gは8点消費）
            stUnitName.uiIOPointBuiltInFunction = (uint)stParam.iIOPointBuiltInFunction;
        }
    }
}
