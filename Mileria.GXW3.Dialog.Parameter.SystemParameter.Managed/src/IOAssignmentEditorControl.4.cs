/*
 * Builds and fills the ParameterGrid for four I/O assignment views: a base table, the
 * empty-slot-count setting, the Fxv slot list and the slot-by-slot I/O list. Each builder calls
 * CreateTreeViewColumnSetting to lay out the grid, then applies C1FlexGrid cell styles, then
 * writes values read from the parameter stores (m_BaseData, m_EmptySlotNum, m_SlotData). The two
 * slot builders add their row items to pItemDataArrayRow before that call, because the grid rows
 * come from that list. Several builders also rebuild shared editor state that other methods read
 * later, such as m_BaseDataBefore, m_stRowList, m_CpuInfo, m_uiMultiCpuNum and
 * m_bGridAllowEditing. When m_bSynchroSetting is set, the filled value cells are greyed out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public partial class IOAssignmentEditorControl : EditorControl
    {
        #region メソッド群

        /// <summary>
        /// Treeの子の作成（基本設定）
        /// </summary>
        /// <param name="iRowNum"></param>
        /// <param name="pItemDataArrayRow"></param>
        /// <param name="pItemDataArrayCol"></param>
        private void CreateTreeViewRowForBaseSetting(Int32 iRowNum, List<IOAssignmentItemData> pItemDataArrayRow, List<IOAssignmentItemData> pItemDataArrayCol)
        {
            // The row items are used as passed in and are not built here. The grid must be laid
            // out before any cell range or value below is addressed.
            CreateTreeViewColumnSetting(iRowNum, pItemDataArrayRow);

            CellRange cr;

            // In C1FlexGrid, a ComboList of "..." shows an ellipsis button instead of a drop-down
            // list. This style is applied to columns 1, 3 and 4.
            CellStyle csLink = ParameterGrid.Styles.Add("Link");
            csLink.DataType = typeof(System.String);
            csLink.ComboList = "...";
            csLink.TextAlign = TextAlignEnum.LeftCenter;
            csLink.ForeColor = Color.Gray;

            // Rows 1 to 8 are styled for each column, so this view expects at most eight bases.
            // Base number N is written to row N + 1.
            cr = ParameterGrid.GetCellRange(1, 1, 8, 1);
            cr.Style = csLink;

            cr = ParameterGrid.GetCellRange(1, 3, 8, 3);
            cr.Style = csLink;

            cr = ParameterGrid.GetCellRange(1, 4, 8, 4);
            cr.Style = csLink;

            //表表示設定ボタンを隠す
            ViewSettingButton.Visible = false;

            // The before-snapshot is cleared only when defaults were not just pushed. After a
            // default push, the loop below writes over entries by base number instead of starting
            // from empty.
            if (!m_bDefaultPushed)
            {
                m_BaseDataBefore.Clear();
            }
            List<ST_PARAM_BASEINFO> paramDataList = new List<ST_PARAM_BASEINFO>();
            // Each base record fills one grid row. For example, dwBaseNo 3 goes to row 4, with its
            // name in column 1, its slot count in column 2, the joined power names in column 3 and
            // the extension name in column 4.
            m_BaseData.GetParameterAllData(ref paramDataList);
            foreach (ST_PARAM_BASEINFO data in paramDataList)
            {
                ParameterGrid[(int)data.dwBaseNo + 1, 1] = data.szBaseName;
                ParameterGrid[(int)data.dwBaseNo + 1, 2] = data.dwSlotNum;
                // Called with the name, the slot count as text and the target row.
                DispDefaultBaseSlotNum(data.szBaseName, data.dwSlotNum.ToString(), (int)data.dwBaseNo + 1);
                String strConvert = "";
                // Both power name fields are merged into one display string, so column 3 shows
                // them together in one cell.
                SystemParameterStatic.JoinPowerName(data.szPowerName, data.szPower2Name, ref strConvert);
                ParameterGrid[(int)(data.dwBaseNo + 1), 3] = strConvert;
                ParameterGrid[(int)data.dwBaseNo + 1, 4] = data.szExtensionName;
                // The snapshot is keyed by the zero-based base number, not by the grid row.
                m_BaseDataBefore.SetParameterData((int)(data.dwBaseNo), data);
                
            }
            // The caution label appears whenever at least one base does not have its default slot
            // count.
            if (!IsAllDefaultSlotBase())
            {
                m_labelBaseCaution.Visible = true;
            }
            else
            {
                m_labelBaseCaution.Visible = false;
            }


            // 同期設定の場合はマスクをする。
            if (m_bSynchroSetting)
            {
                csLink = ParameterGrid.Styles.Add("Mask");
                csLink.ForeColor = Color.Gray;

                // Column 0 holds the row headers, so masking starts at column 1 and covers rows 1
                // to 8 of every value column.
                for (Int32 iColNum = 1; iColNum < ParameterGrid.Cols.Count; iColNum++)
                {
                    cr = ParameterGrid.GetCellRange(1, iColNum, 8, iColNum);
                    cr.Style = csLink;
                }
            }
            // Moves the current cell to the first base's name cell.
            ParameterGrid.Select(1, 1);
        }

        /// <summary>
        /// Treeの子の作成（空きスロットNo）
        /// </summary>
        /// <param name="iRowNum"></param>
        /// <param name="pItemDataArrayRow"></param>
        /// <param name="pItemDataArrayCol"></param>
        private void CreateTreeViewColumnForEmptySlotNumSetting(Int32 iRowNum, List<IOAssignmentItemData> pItemDataArrayRow, List<IOAssignmentItemData> pItemDataArrayCol)
        {
            // 特殊行の作成
            String strResult = "";

            // The passed row list goes straight to the column layout, so this view needs no rows
            // of its own.
            CreateTreeViewColumnSetting(iRowNum, pItemDataArrayRow);

            //備考表示枠を隠す
            m_labelBaseCaution.Visible = false;

            //表表示設定ボタンを隠す
            ViewSettingButton.Visible = false;


            // 1行目を固定する。
            ParameterGrid.Rows.Fixed = 1;
            

            // 1行目の"ユニットスロットNo"列をグレーにする
            CellStyle csBlueCell = ParameterGrid.Styles.Add("BlueCell");
            // Row 1 is fixed just above. Cell (1,1) gets a bold font on the control background
            // colour so it reads as a caption.
            csBlueCell.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            csBlueCell.BackColor = ColorDefine.BackColor_Control;

            CellRange cr = ParameterGrid.GetCellRange(1, 1);
            cr.Style = csBlueCell;


            UInt32 value = 0;
            // The stored empty-slot value is turned into its combo-box display text, and that text
            // is written to row 2, the one editable value cell.
            m_EmptySlotNum.GetParameterData(ref value);
            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_EmptySlotNum, value, ref strResult);
            ParameterGrid[2, 1] = strResult;

            // 同期設定の場合はマスクをする。
            if (m_bSynchroSetting)
            {
                // 同期設定用マスク設定
                // 値をグレーのマスクにする。
                csBlueCell = ParameterGrid.Styles.Add("Mask");
                csBlueCell.ForeColor = Color.Gray;

                // Only the single value cell (2,1) is masked, because this view has no other
                // values.
                cr = ParameterGrid.GetCellRange(2, 1);
                cr.Style = csBlueCell;
            }
            // Selects the value cell, not the caption above it.
            ParameterGrid.Select(2, 1);
        }

        /// <summary>
        /// Treeの子の作成(FXV用)
        /// </summary>
        /// <param name="iRowNum"></param>
        /// <param name="pItemDataArrayRow"></param>
        /// <param name="pItemDataArrayCol"></param>
        private void CreateTreeViewRowForIOSetting_Fxv(Int32 iRowNum, List<IOAssignmentItemData> pItemDataArrayRow, List<IOAssignmentItemData> pItemDataArrayCol)
        {
            // 特殊行の作成
            String strResult = "";
            CellRange cr;
            // The same local is reused for every row item. A new instance is created before each
            // Add, so each list entry is a separate object.
            IOAssignmentItemData pItemData = new IOAssignmentItemData();


            //**************************** 電源ユニット＆CPU *******************************
            pItemData.SetHeaderName(SystemParameterStatic.UNIT_SLOT);			//"ユニットスロットNo"
            // Rows built here are: the unit-slot separator, the CPU row, m_Fxv_UnitNumMax numbered
            // rows "1".."N", a blank NA row, the ADP separator, and m_Fxv_AdpNumMax rows
            // "ADP1".."ADPm". For example, with 2 units and 1 ADP there are 2 + 2 + 2 + 1 = 7
            // rows.
            pItemData.SetInputFormat(InputFormat.Format_SEP);			//セパレータ
            pItemData.SetUserData(new String[] { strResult, strResult });
            pItemDataArrayRow.Add(pItemData);

            pItemData = new IOAssignmentItemData();
            pItemData.SetHeaderName(SystemParameterStatic.CPU_SLOT);
            pItemData.SetUserData(new String[] { strResult, strResult });
            pItemDataArrayRow.Add(pItemData);


            // Numbered rows start at 1, so when iCount is 0 the header and user data are both "1".
            for (Int32 iCount = 0; iCount < m_Fxv_UnitNumMax; iCount++)		// ユニットスロットNoの行の追加
            {
                pItemData = new IOAssignmentItemData();
                strResult = String.Format("{0}", iCount + 1);
                pItemData.SetHeaderName(strResult);
                pItemData.SetUserData(new String[] { strResult, strResult });

                pItemDataArrayRow.Add(pItemData);
            }


            //**************************** ADP *******************************
            strResult = "";
            pItemData = new IOAssignmentItemData();
            pItemData.SetHeaderName(strResult);
            pItemData.SetInputFormat(InputFormat.Format_NA);
            pItemData.SetUserData(new String[] { strResult, strResult });
            pItemDataArrayRow.Add(pItemData);

            pItemData = new IOAssignmentItemData();
            pItemData.SetHeaderName(SystemParameterStatic.ADPT_SLOT);
            pItemData.SetInputFormat(InputFormat.Format_SEP);
            pItemData.SetUserData(new String[] { strResult, strResult });
            pItemDataArrayRow.Add(pItemData);


            for (Int32 iCount = 0; iCount < m_Fxv_AdpNumMax; iCount++)		// ADPの行の追加
            {
                pItemData = new IOAssignmentItemData();
                // ADP rows use the "ADP" prefix followed by a 1-based index, used as both header
                // and user data.
                strResult = String.Format("ADP{0}", iCount + 1);
                pItemData.SetHeaderName(strResult);
                pItemData.SetUserData(new String[] { strResult, strResult });

                pItemDataArrayRow.Add(pItemData);
            }


            // -----------------------------
            // 列の作成
            CreateTreeViewColumnSetting(iRowNum, pItemDataArrayRow);


            //グレー表示
            CellStyle csBlueCell = ParameterGrid.Styles.Add("MaskCell");
            csBlueCell.BackColor = ColorDefine.BackColor_Mask;

            // The whole value area from row 1 onward starts with the mask background. Later steps
            // only lift the mask on single cells.
            cr = ParameterGrid.GetCellRange(1, 1, iRowNum + ParameterGrid.Rows.Count - 2, ParameterGrid.Cols.Count - 1);
            cr.Style = csBlueCell;

            CellStyle csDefaultCell = ParameterGrid.Styles.Add("DefaultCell");
            csDefaultCell.BackColor = ColorDefine.BackColor_Default;

            // Outside simulation, cell (2,1) gets the default background. This is the CPU row's
            // name cell, which is also where the read-from-PLC prompt is placed below.
            if (IsSimulation() == false)
            {
                cr = ParameterGrid.GetCellRange(2, 1, 2, 1);
                cr.Style = csDefaultCell;
            }



            // 値の設定
            // 差分データ
            List<ST_PARAM_SLOTINFO> slotInfoList = new List<ST_PARAM_SLOTINFO>();
            m_SlotData.GetParameterAllData(ref slotInfoList);

            Int32 iRowNo = 1;

            // 点数表示変換用
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider objHWInfo;
            // The hardware-info service is fetched once and used in the loop to convert I/O point
            // counts for display.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out objHWInfo);


            foreach (ST_PARAM_SLOTINFO paraData in slotInfoList)
            {
                // A record is skipped when all of these hold together: unit kind 15, reserve 0,
                // occupation slot 0, no XY number and no unit name. If any one differs, the record
                // is shown.
                if (!((paraData.dwUnitKind == 15) && (paraData.dwUnitReserve == 0) && (paraData.dwOccupationSlotNo == 0) && (paraData.dwXYNo == SETTING_NONE) && (string.IsNullOrEmpty(paraData.szUnitName))))
                {
                    // The grid row comes from the slot numbers built into the GUI rows, not from
                    // the record's own index. A result of 0 or less means no matching row, and the
                    // record is dropped.
                    iRowNo = GetSlotNoFromGrid_Fxv(paraData);               // FXVではスロット番号はGUIで決めた番号を使用する。

                    if (iRowNo > 0)
                    {
                        // For these four unit codes, a general unit name is generated on a clone.
                        // It replaces the displayed name only if the result is not empty, so a
                        // failed generation keeps the stored name.
                        if ((paraData.dwUnitCode == 50192) || (paraData.dwUnitCode == 50208) || (paraData.dwUnitCode == 50240) || (paraData.dwUnitCode == 50256))
                        {
                            ST_PARAM_SLOTINFO objSlotInfo = paraData.Clone();
                            objSlotInfo.szUnitName = "";
                            SystemParameterStatic.CreateGeneralUnitName_Fxv(objSlotInfo, ref objSlotInfo.szUnitName);

                            if (0 < objSlotInfo.szUnitName.Length)
                            {
                                paraData.szUnitName = objSlotInfo.szUnitName;
                            }
                        }

                        // The columns are filled in fixed order: 1 name, 2 XY start, 3 channel, 4
                        // input points, 5 output points, 6 CPU error mode. iColNo is advanced even
                        // when a column is left blank, so later values never shift into an earlier
                        // column.
                        Int32 iColNo = 1;
                        ParameterGrid[iRowNo, iColNo] = paraData.szUnitName;
                        iColNo++;

                        // The XY column is filled only for base 0 records with a non-zero base
                        // slot number. A zero XY number gives an empty cell.
                        if ((paraData.dwBaseNo == 0) && (paraData.dwBaseSlotNo != 0))
                        {
                            // スロット
                            if (paraData.dwXYNo != 0)
                            {
                                // The XY number is turned into lowercase hex text, passed to
                                // GetHexStringData with argument 2, and given an " H" suffix. For
                                // example, 0x20 becomes "20" before the helper call.
                                ParameterGrid[iRowNo, iColNo] = String.Format("{0} H", SystemParameterStatic.GetHexStringData(System.Convert.ToString((long)paraData.dwXYNo, 16), 2));
                            }
                            else
                            {
                                ParameterGrid[iRowNo, iColNo] = "";
                            }
                        }
                        iColNo++;


                        // The channel column is filled only for base 1. Kind 10 with a non-zero XY
                        // number shows as "ch" plus the decimal number, for example XY 3 gives
                        // "ch3".
                        if (paraData.dwBaseNo == 1)
                        {
                            // 割付チャンネル
                            if ((paraData.dwXYNo != 0) && (paraData.dwUnitKind == 10))
                            {
                                strResult = String.Format("ch{0}", paraData.dwXYNo);
                            }
                            else
                            {
                                strResult = "";
                            }
                            ParameterGrid[iRowNo, iColNo] = strResult;
                        }
                        iColNo++;


                        // 入力点数
                        if ((paraData.dwUnitKind == 0) || (paraData.dwUnitKind == 4))
                        {
                            // The low four bits of dwIONum hold the input count code. For example,
                            // dwIONum 0x23 passes 3 here.
                            ulong Convert = objHWInfo.ConvertIONumForDisp((ulong)(paraData.dwIONum & 0x0F));

                            strResult = String.Format(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_INPOINT), Convert);		// Units表示順に対応_120201 一式
                            ParameterGrid[iRowNo, iColNo] = strResult;
                        }
                        iColNo++;


                        // 出力点数
                        if ((paraData.dwUnitKind == 2) || (paraData.dwUnitKind == 4))
                        {
                            // The high four bits, shifted down, hold the output count code. For
                            // example, dwIONum 0x23 passes 2 here.
                            ulong Convert = objHWInfo.ConvertIONumForDisp((ulong)((paraData.dwIONum & 0xF0) >> 4));

                            strResult = String.Format(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_INPOINT), Convert);						// Units表示順に対応_120201 一式
                            ParameterGrid[iRowNo, iColNo] = strResult;
                        }
                        iColNo++;

                        //192409 ----Start-----
                        if ((paraData.dwBaseNo == 0) && IsCpuErrorModeSetSupport(paraData.szUnitName))
                        {                       
                            cr = ParameterGrid.GetCellRange(iRowNo, iColNo, iRowNo, iColNo);
                            cr.Style = csDefaultCell;
                            m_bGridAllowEditing[iRowNo - 1, iColNo - 1] = true;
                            strResult = "";
                            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_DetailSetting, paraData.dwCpuErrorMode, ref strResult);
                            // If the stored mode has no display text, the text for mode value 0 is
                            // shown instead, so the editable cell is never blank.
                            if (string.IsNullOrEmpty(strResult))
                            {
                                SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_DetailSetting, 0, ref strResult);
                            }
                            ParameterGrid[iRowNo, iColNo] = strResult;
                        }
                        iColNo++;
                        //192409 ----End-----
                    }
                }
            }

            // If no CPU name was written to (2,1), the prompt to read I/O parameters from the PLC
            // is put there. The null check covers a cell that was never assigned.
            if ((ParameterGrid[2, 1] == null) || ("" == ParameterGrid[2, 1].ToString()))							// PCチェック前なのか(初回)
            {	// PCチェック前
                ParameterGrid[2, 1] = StringResource.Instance.GetString(GXW3StringID.ID_SLOT_READ_IO_PARAM_FROM_PLC);		// "未接続時は【こちらをクリック】してください"
            }

            ParameterGrid.Select(2, 1);

            // Visuアシスト対応_120424
            PCReadButton.Select();
        }

        /// <summary>
        /// Treeの子の作成(ユニットスロットNo単位)
        /// </summary>
        /// <param name="iRowNum"></param>
        /// <param name="pItemDataArrayRow"></param>
        /// <param name="pItemDataArrayCol"></param>
        private void CreateTreeViewRowForIOSetting(Int32 iRowNum, List<IOAssignmentItemData> pItemDataArrayRow, List<IOAssignmentItemData> pItemDataArrayCol)
        {
            // 特殊行の作成
            String strResult = "";

            // -----------------------------
            // 行の作成
            m_stRowList.Clear();
            m_CpuInfo.Clear();

            //表表示設定ボタンの表示取得
            ViewSettingButton.Visible = m_ItemController.IsVisibleViewSettingButton;


            // 表示設定情報取得
            m_ViewSettingDlg.GetSettingInfo(ref m_stViewSetting);

            CellRange cr;
            CellStyle csLink;

            // 初回立ち上げの場合に、Base設定画面を開く
            Int32 iCounter = m_BaseData.GetSize();
            // With no base data at all, the dialog's base mode is set before the isBaseModeAuto
            // check below reads it.
            if (iCounter == 0)
            {

                m_ViewSettingDlg.SetBaseMode(true);
            }

            // Auto mode builds a base-count separator, a CPU row and MaxSlotNum slot rows whose
            // base is unknown. For example, slot 2 gets user data "2(*-2)".
            if (m_ViewSettingDlg.isBaseModeAuto()) // Base設定...自動モード  
            {
                //******台数*******
                IOAssignmentItemData pItemData = new IOAssignmentItemData();
                pItemData.SetHeaderName(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_BASE_SLOTS));
                pItemData.SetUserData(new String[] { strResult, strResult });
                pItemData.SetInputFormat(InputFormat.Format_SEP);
                pItemDataArrayRow.Add(pItemData);


                // **** CPU *****
                pItemData = new IOAssignmentItemData();
                pItemData.SetHeaderName(SystemParameterStatic.CPU_SLOT);
                pItemData.SetUserData(new String[] { strResult, strResult });
                pItemDataArrayRow.Add(pItemData);


                // **** BaseNoスロットNo ****
                for (Int32 dwSlotCount = 0; dwSlotCount < m_ItemController.MaxSlotNum; dwSlotCount++)
                {
                    pItemData = new IOAssignmentItemData();
                    string title = String.Format(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_AUTO_SEARCH_TITLE_BASE_FORMAT2), dwSlotCount, dwSlotCount);
                    pItemData.SetHeaderName(title);
                    strResult = String.Format("{0}(*-{1})", dwSlotCount, dwSlotCount);
                    pItemData.SetUserData(new String[] { strResult, title });

                    pItemDataArrayRow.Add(pItemData);
                }
            }
            else
            {


                // Manual mode lists the stored bases in order. Each base gets a separator row:
                // base 0 is titled as the CPU base and is followed by a CPU row, and other bases
                // use the base title with their number.
                List<ST_PARAM_BASEINFO> paramBaseData = new List<ST_PARAM_BASEINFO>();
                m_BaseData.GetParameterAllData(ref paramBaseData);

                Int32 slotCnt = 0;

                // With no bases stored, the separator and CPU rows are still added, and the
                // padding loop below then fills all MaxSlotNum slot rows.
                if (paramBaseData.Count == 0)
                {
                    //******台数*******
                    IOAssignmentItemData pItemData = new IOAssignmentItemData();
                    pItemData.SetHeaderName(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_BASE_SLOTS));
                    pItemData.SetUserData(new String[] { strResult, strResult });
                    pItemData.SetInputFormat(InputFormat.Format_SEP);
                    pItemDataArrayRow.Add(pItemData);

                    // **** CPU *****
                    pItemData = new IOAssignmentItemData();
                    pItemData.SetHeaderName(SystemParameterStatic.CPU_SLOT);
                    pItemData.SetUserData(new String[] { strResult, strResult });
                    pItemDataArrayRow.Add(pItemData);
                }
                foreach (ST_PARAM_BASEINFO paramData in paramBaseData)
                {
                    // slotCnt is a running total across all bases. Once it reaches MaxSlotNum, no
                    // further base or slot rows are added.
                    if (m_ItemController.MaxSlotNum <= slotCnt) { break; }
                    IOAssignmentItemData pItemData = new IOAssignmentItemData();
                    if (paramData.dwBaseNo == 0)
                    {
                        pItemData.SetHeaderName(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_BASE_CPU));
                        pItemData.SetUserData(new String[] { strResult, strResult });
                        pItemData.SetInputFormat(InputFormat.Format_SEP);
                        pItemDataArrayRow.Add(pItemData);

                        // **** CPU *****
                        pItemData = new IOAssignmentItemData();
                        pItemData.SetHeaderName(SystemParameterStatic.CPU_SLOT);
                        pItemData.SetUserData(new String[] { strResult, strResult });
                        pItemDataArrayRow.Add(pItemData);
                    }
                    else
                    {
                        strResult = String.Format(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_BASE), paramData.dwBaseNo);
                        pItemData.SetHeaderName(strResult);
                        pItemData.SetUserData(new String[] { strResult, strResult });
                        pItemData.SetInputFormat(InputFormat.Format_SEP);
                        pItemDataArrayRow.Add(pItemData);
                    }
                    Int32 slotBaseCnt = 0;
                    for (int i = 0; i < (int)paramData.dwSlotNum; i++)
                    {
                        if (m_ItemController.MaxSlotNum <= slotCnt) { break; }
                        IOAssignmentItemData pItemDataSub = new IOAssignmentItemData();
                        string titleSub = String.Format(StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_AUTO_SEARCH_TITLE_FORMAT), slotCnt, paramData.dwBaseNo, slotBaseCnt);
                        pItemDataSub.SetHeaderName(titleSub);


                        // The user data is "overall(base-slot in base)". For example, after a
                        // 5-slot base 0, base 1's slots are "5(1-0)", "6(1-1)" and "7(1-2)".
                        strResult = String.Format("{0}({1}-{2})", slotCnt, paramData.dwBaseNo, slotBaseCnt);

                        pItemDataSub.SetUserData(new String[] { strResult, titleSub });

                        pItemDataArrayRow.Add(pItemDataSub);
                        slotCnt++;
                        slotBaseCnt++;
                    }
                }
                // Blank rows with null user data pad the slot rows up to exactly MaxSlotNum, so
                // the grid height does not depend on how many slots are defined.
                for (int i = 0; i < m_ItemController.MaxSlotNum - slotCnt; i++)
                {
                    IOAssignmentItemData pItemDataSub = new IOAssignmentItemData();
                    pItemDataSub.SetHeaderName("");
                    pItemDataSub.SetUserData(null);
                    pItemDataArrayRow.Add(pItemDataSub);
                }
            }

            // -----------------------------
            // 列の作成
            CreateTreeViewColumnSetting(iRowNum, pItemDataArrayRow);

            // 備考表示
            m_labelBaseCaution.Visible = false;

            // 1行目を固定する。
            ParameterGrid.Rows.Fixed = 1;


            // ヘッダ部分をグレーにする
            CellStyle csStyle = ParameterGrid.Styles.Add("GrayCell");
            csStyle.BackColor = ColorDefine.BackColor_Mask;
            csStyle.Border.Direction = BorderDirEnum.Horizontal;

            // Rows 1 and 2 form the grey header band across every value column, with horizontal
            // borders.
            cr = ParameterGrid.GetCellRange(1, 1, 2, ParameterGrid.Cols.Count - 1);
            cr.Style = csStyle;

            // ユニット名の入力を配置する。
            csLink = ParameterGrid.Styles.Add("Link");
            csLink.DataType = typeof(System.String);
            csLink.ComboList = "...";
            csLink.TextAlign = TextAlignEnum.LeftCenter;
            csLink.ForeColor = Color.Gray;
            Int32 iRowCnt = ParameterGrid.Rows.Count;

            // The ellipsis link style covers the unit name column from row 3 down to the last row.
            cr = ParameterGrid.GetCellRange(3, 1, iRowCnt - 1, 1);
            cr.Style = csLink;


            // スロットNoセルをグレーにする。
            String strCpuNo = "";
            UInt32 iRow = 1;
            // Node rows from row 3 down, which are the separator rows added above, get a grey name
            // cell so they do not look like editable units.
            for (int iCnt = 3; iCnt < ParameterGrid.Rows.Count; iCnt++)
            {
                if (ParameterGrid.Rows[iCnt].IsNode == true)
                {
                    csStyle = ParameterGrid.Styles.Add("GrayCell");
                    csStyle.BackColor = ColorDefine.BackColor_Mask;

                    cr = ParameterGrid.GetCellRange(iCnt, 1, iCnt, 1);
                    cr.Style = csStyle;
                }
            }
            // This sets a default of 1. It is replaced at the end only if at least one CPU record
            // is counted.
            m_uiMultiCpuNum = iRow;

            // かならずCPU部分の値が割り込む
            List<ST_PARAM_SLOTINFO> slotInfoList = new List<ST_PARAM_SLOTINFO>();
            m_SlotData.GetParameterAllData(ref slotInfoList);

            Int32 iRowNo = 1;
            iRow = 0;
            Int32 nCnt = slotInfoList.Count;
            // ---テストモード追加(CPU0-0のみ)対応 ---
            if (slotInfoList.Count == 0)
            {
                GetCpuSlotInfo(ref slotInfoList);
                nCnt = slotInfoList.Count;
            }
            // ---テストモード追加(CPU0-0のみ)対応 ---
            String strMutiCpu = StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_MULTI_SLOT_UNIT);

            for (int iCnt = 0; iCnt < nCnt; iCnt++)
            {
                ST_PARAM_SLOTINFO paraData = slotInfoList[iCnt];
                // A record is skipped only when kind and kind detail are both 15, reserve is 0, XY
                // number and IO count are both unset, and the name is empty.
                if (!((paraData.dwUnitKind == 15) && (paraData.dwUnitKindDetail == 15) && (paraData.dwUnitReserve == 0) && (paraData.dwXYNo == SETTING_NONE) && (paraData.dwIONum == SETTING_NONE) && (string.IsNullOrEmpty(paraData.szUnitName))))
                {
                    // センタリング設定関連 [COM_DEF-882対応]
                    iRowNo = GetSlotNoFromGrid(paraData);

                    if (iRowNo > 0)
                    {
                        // iRow counts CPU records in list order. The Nth CPU is compared with
                        // m_SlotData.GetMultiCpuNo(), and the count also controls the master CPU
                        // column below.
                        if (paraData.dwUnitKind == 9)								// CPUの場合
                        { // CPUなら増やす
                            iRow++;
                        }

                        Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SlotInfoList slotList = new CGCParam_IntermediateParam_SlotInfoList();
                        ST_PARAM_SLOTINFO stmainSlt = null;
                        // SlotNum stays -1 when no main slot is found. Both 1 < SlotNum tests
                        // below then treat the record as a single-slot unit.
                        int SlotNum = -1;
                        
                        if (slotList.FindMainSlotOfMultiSlotUnit(paraData, slotInfoList, ref stmainSlt))
                        {
                            SlotNum = (int)stmainSlt.dwOccupationSlotNum;
                        }
                        // ---二重化対応 ---
                        strCpuNo = "";
                        if (paraData.dwUnitKind == 9)								// CPUの場合
                        {
                            ParameterGrid[iRowNo, 0] = SystemParameterStatic.CPU_SLOT;
                            strCpuNo = StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_MULTI_CPU_NO);
                            // Only when this is the Nth CPU matching GetMultiCpuNo() and it is the
                            // CPU's own entry is the CPU-number marker joined into its name.
                            if ((iRow == m_SlotData.GetMultiCpuNo()) && paraData.bOwnCpu == true)
                            {
                                paraData.szUnitName = JoinMasterCpuNo(paraData, strCpuNo);
                            }
                        }
                        // Rows belonging to a unit that spans more than one slot get a substituted
                        // name. It is either the empty-slot-mode text, when the main slot is a CPU
                        // and the XY allows empty slots, or the multi-slot text formatted with the
                        // slot width.
                        if (1 < SlotNum)
                        {
                            if (stmainSlt.dwUnitKind == 9)
                            {
                                ParameterGrid[iRowNo, 0] = SystemParameterStatic.CPU_SLOT;
                            }

                            // 空きスロット設定可能なCPUの場合は空きスロット表示、それ以外は多スロットのスロット幅単位でユニット名前を変える。
                            if ((slotList.IsEmptySlotSettableXY(ref paraData) == true) && (stmainSlt.dwUnitKind == 9))
                            {
                                paraData.szUnitName = StringResource.Instance.GetString((GXW3StringID)GXW3StringID.ID_SLOT_EMPTY_SLOT_MODE_STRING);
                            }
                            else
                            {
                                paraData.szUnitName = String.Format(strMutiCpu, SlotNum);
                            }
                        }
                        else
                        {
                            // ユニット名前チェック
                            ST_PARAM_SLOTINFO stCheck = paraData.Clone();
                            stCheck.szUnitName = "";
                            SystemParameterStatic.CreateGeneralUnitName(stCheck, ref stCheck.szUnitName);

                            if (0 < stCheck.szUnitName.Length)
                            {
                                if (stCheck.bOwnCpu == false)
                                {
                                    paraData.szUnitName = stCheck.szUnitName;
                                }
                            }
                        }
                        // ---二重化対応 ---


                        Int32 iColNo = 1;

                        // ユニット名
                        ParameterGrid[iRowNo, iColNo] = paraData.szUnitName;
                        iColNo++;


                        // An unset reserve value is shown as 0 from here on.
                        if (paraData.dwUnitReserve == SETTING_NONE) { paraData.dwUnitReserve = 0; }

                        // The reserve column is filled only for main slot units with a name, and
                        // never on row 2, the first CPU row.
                        if ((iRowNo != 2) && (string.IsNullOrEmpty(paraData.szUnitName) == false) && (SystemParameterStatic.IsMainSlotUnit(paraData.szUnitName)))
                        {
                            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_UnitResearve, paraData.dwUnitReserve, ref strResult);
                            // 予約・未使用ユニット
                            ParameterGrid[iRowNo, iColNo] = strResult;
                        }
                        iColNo++;

                        if ((paraData.dwUnitReserve != SETTING_NONE) && (paraData.dwUnitKind != 9))
                        {
                            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_SlotNum, paraData.dwIONum, ref strResult);
                            // 点数
                            ParameterGrid[iRowNo, iColNo] = strResult;

                            // Point counts are shown for every non-CPU record, but they are greyed
                            // in column 3 when the unit has no name, is not a main slot unit, or
                            // does not allow changing its I/O points.
                            if ((string.IsNullOrEmpty(paraData.szUnitName)) || (SystemParameterStatic.IsMainSlotUnit(paraData.szUnitName) == false)
                                || (IsIOPointAvailableUnit(paraData.szUnitName) == false))
                            {
                                // 点数を変更できないユニットはマスク掛ける
                                csStyle = ParameterGrid.Styles.Add("MaskPoint");
                                csStyle.ForeColor = Color.Gray;

                                cr = ParameterGrid.GetCellRange(iRowNo, 3);
                                cr.Style = csStyle;
                            }
                        }
                        iColNo++;

                        if (SETTING_NONE != paraData.dwXYNo)
                        {
                            // The XY number is turned into lowercase hex text and passed to
                            // GetHexStringData with argument 4. For example, 0x1A0 gives "1a0"
                            // first.
                            strResult = Convert.ToString(paraData.dwXYNo, 16);
                            ParameterGrid[iRowNo, iColNo] = SystemParameterStatic.GetHexStringData(strResult, 4);

                            if (paraData.dwUnitKind == 9)
                            {
                                // CPU開始■■スロットNoの列は”単一CPUパラメータ画面”は白でマスク
                                // CPU継続面は灰色
                                if (2 == iRowNo)
                                {
                                    csStyle = ParameterGrid.Styles.Add("CpuMask");
                                    csStyle.ForeColor = Color.Black;
                                    csStyle.BackColor = ColorDefine.BackColor_Mask;
                                }
                                else
                                {
                                    csStyle = ParameterGrid.Styles.Add("MultiCpuMask");// MMM対応_120228
                                    csStyle.ForeColor = Color.Gray;
                                    csStyle.BackColor = Color.White;
                                }
                                cr = ParameterGrid.GetCellRange(iRowNo, iColNo, iRowNo, iColNo);
                                cr.Style = csStyle;
                            }
                        }
                        iColNo++;

                        // マスターCPU番号
                        if (m_ViewSettingDlg.isMasterCpuSetting())
                        {
                            if (paraData.dwUnitKind != 9) // CPUじゃない場合
                            {
                                // A master CPU value appears only once more than one CPU has been
                                // counted and the unit is not multi-slot. The value is shown on
                                // rows after the second CPU record.
                                if ((1 < iRow) && (1 >= SlotNum))
                                {
                                    SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_MasterCpu, paraData.dwMasterCpu, ref strResult);
                                    ParameterGrid[iRowNo, iColNo] = strResult;
                                }
                                else
                                    ParameterGrid[iRowNo, iColNo] = "";
                            }
                            iColNo++;
                        }

                        // 詳細設定
                        if (m_ViewSettingDlg.isDetailSetting())
                        {
                            OperationData objOperationData = new OperationData();

                            // The error mode text is looked up first and then passed to
                            // UpdateDispErrorModeCell, which writes the detail cell for this row.
                            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_DetailSetting, paraData.dwCpuErrorMode, ref strResult);
                            //	192401
                            UpdateDispErrorModeCell(paraData, iRowNo, strResult, false, ref objOperationData);

                            // ---二重化対応 ---
                            if ((string.IsNullOrEmpty(paraData.szUnitName) == false) && (SystemParameterStatic.IsMainSlotUnit(paraData.szUnitName)))
                            {
                                if (paraData.dwUnitKind == 9)
                                {
                                    // CPUNo、スロットNo.をAdd
                                    m_CpuInfo.Add(paraData.dwCpuNo, iRowNo);
                                }
                                m_stRowList.Add(iRowNo);
                            }
                            // ---二重化対応 ---
                        }
                    }                    
                }
            }

            // 同期設定の場合はマスクをする。
            if (m_bSynchroSetting)
            {
                // 同期設定用マスク設定
                // 値をグレーのマスクにする。
                csStyle = ParameterGrid.Styles.Add("Mask");
                csStyle.ForeColor = Color.Gray;

                for (Int32 iColNum = 1; iColNum < ParameterGrid.Cols.Count; iColNum++)
                {
                    // Rows 3 to the last row are masked in every value column. iRowCnt was
                    // captured after the column layout, so it covers all rows built.
                    cr = ParameterGrid.GetCellRange(3, iColNum, iRowCnt - 1, iColNum);
                    cr.Style = csStyle;
                }
            }

            // Runs after all cells are written, so the slot user data reflects the final grid
            // contents.
            UpdateSlotUserData();

            ParameterGrid.Select(3, 1);

            // Visuアシスト対応_120424
            PCReadButton.Select();

            // マルティCPU数を記録
            if (0 < iRow)
            {
                m_uiMultiCpuNum = iRow;
            }

            // 上下ボタンの使用可否を設定する。
            MaskUpDownButton();

            // CPU予約領域の列は編集不可にする
            MaskCpuReserveCols();
        }
        #endregion
     }
}
