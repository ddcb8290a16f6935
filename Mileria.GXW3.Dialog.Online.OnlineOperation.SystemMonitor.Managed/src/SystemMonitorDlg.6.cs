/*
 * Renders the per-slot cells of the system monitor's unit grid and handles the clickable base
 * images and labels that choose which base is shown. Each IOUnitViewBy… method writes one cell.
 * The row comes from its argument, but the column comes from m_displayUnitCnt and the base from
 * m_selectBaseNum, so both fields must be set before a call. The mouse handlers keep
 * m_mauseDownFlg, m_selectBaseNum and the label styling in step. In a duplex project, BaseClick
 * may switch the connected system, stop and restart monitoring, and roll the selection back when a
 * step fails. ConvertAllPortInfoListToString builds the multi-line port tooltips shared by the
 * address and port cells.
 */
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed;

using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public partial class SystemMonitorDlg : BaseDlg
    {

#region プロテクトメソッド

        /// <summary>
        /// 多スロット専有ＣＰＵが空きスロットに表示されているかチェックする(2017/11/22 ＭＥ１６ＣＰＵ対応)。
        /// </summary>
        private bool IsEmptySlotForMultipleOccupyCPU(STSYSMONITORDATA systemMonitorData, int unitCnt)
        {

            // Support-info value reused below: the value 3 changes the CPU-part result when no CPU
            // is found in the I/O slots.
            int productivecode = m_SystemMonitorCtl.GetSupportInfo(1, 27631);
            // Set when a CPU-type unit turns up among the I/O slots; the CPU-unit part below runs
            // only while this is false.
            bool IO_CPU_MeParameter = false;

            /****************/
            /* IOユニット部 */
            /****************/
            for (int i = 1; i <= unitCnt; i++)
            {
                // Scans from slot unitCnt-1 down to slot 0, so i is one more than the distance
                // back from the slot being checked; with unitCnt 3, i = 1, 2, 3 visits slots 2, 1,
                // 0.
                int slot = unitCnt - i;
                    
                // スロット毎の2スロット型Unitタイプ取得
                Tuple<int, int> IoUnitType =
                    Get2SlotType(systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[slot].szUnitName);

                // Only the nearest CPU found going backwards decides the result: with unitCnt 3
                // and a CPU in slot 1 (i = 2) occupying 3 slots, 2 < 3 gives true, but occupying 2
                // slots gives false.
                if (ModuleType_CPU == IoUnitType.Item1)
                {
                    // CPUは見つかったのでフラグを上げる。
                    IO_CPU_MeParameter = true;

                    // 専有スロット数が空きスロット位置より大きい場合は表示済み。
                    if ( i < IoUnitType.Item2)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            
            // CPUが見つからなかったとき
            if (!IO_CPU_MeParameter)
            {
                /****************/
                /* ＣＰＵユニット部 */
                /****************/
                int cputype =
                    Get2SlotType(systemMonitorData.BaseDetailArray[m_selectBaseNum].stCpuSlotDetail.szUnitName).Item2 - 2;

                // 空きスロット位置がＣＰＵの占有スロット以下である場合は、表示されている。
                if( unitCnt <= cputype )
                {
                    //ＭＥ１６が２スロット占有で表示される
                    if ((3 == productivecode) && (1 == cputype) && (0 == unitCnt))
                    {
                        // Special case: with support value 3, the CPU unit's slot count minus 2
                        // equal to 1, and unitCnt 0, the slot is reported as not yet shown even
                        // though 0 <= 1 holds.
                        return false;
                    }
                    // Example: a CPU unit whose slot count is 3 gives cputype 1, so unitCnt 0 or 1
                    // counts as already drawn by the CPU; unitCnt 2 falls through to false.
                    return true;
                }
            }

            // Reached when the I/O scan found no CPU and unitCnt is larger than the CPU unit's
            // extra slot count.
            return false;
        }

        //マネジメントＣＰＵ
        private void IOUnitViewByManagementCPU(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            // Every cell writer starts with this guard; if the check on the row and the column
            // m_displayUnitCnt fails, the cell is left untouched.
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
            // The flag is true only when base 0 reports more than one CPU; base 0 is read here
            // regardless of the selected base.
            bool isSelectSpecificSystem = systemMonitorData.BaseDetailArray[0].usCpuCnt > 1;
            // The controller turns the slot detail and that flag into the cell text.
            gridControl[rowCount, (int)m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataManagementCPU(IoSlotInfo, isSelectSpecificSystem);
        }

        //ＮＥＴ/ＳＴＡＴ番号
        private void IOUnitViewByNetStatNo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            // Under support value 2, an end cover, an extension unit or a branch unit at this
            // position gets "-" instead of port data.
            int productivecode = m_SystemMonitorCtl.GetSupportInfo(1, 27631);
			// The end-cover and branch checks compare the stored slot with m_displayUnitCnt minus
			// 3, which ties them to the current column.
			if (2 == productivecode)
			{
				//エンドカバー表示判定
				if ((systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover) &&
					((m_displayUnitCnt - 3) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot))
				{
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}

				//増設ユニット表示判定
				if ((m_extUnitFlg) &&
					(systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit) &&
					((m_selectBaseNum) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot))
				{
					// Unlike the other two checks, this one compares the extension-unit slot with
					// the selected base index and also needs m_extUnitFlg to be set.
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}

				//分岐ユニット表示判定
				if ((systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit) &&
					((m_displayUnitCnt - 3) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot))
				{
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}
			}
			// Port index 1 selects the first gateway entry for the cell text. The tooltip lists
			// every port of the slot whatever the index.
			STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
            	gridControl[rowCount, (int)m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(IoSlotInfo, 1);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIEGatewayList(IoSlotInfo);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            // A non-empty port list becomes a multi-line tip. Otherwise the tip is set to an empty
            // string, which replaces any tip the cell held before.
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        //ＮＥＴ/ＳＴＡＴ番号2
        private void IOUnitViewByNetStatNo2(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
           	// Same as the first NET/STAT cell but with port index 2, and without the end-cover,
           	// extension and branch checks.
           	gridControl[rowCount, (int)m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(IoSlotInfo, 2);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIEGatewayList(IoSlotInfo);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        //ＮＥＴ/ＳＴＡＴ番号3
        private void IOUnitViewByNetStatNo3(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
           	// Port index 3 variant, also without the structural "-" checks.
           	gridControl[rowCount, (int)m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataIEGateway(IoSlotInfo, 3);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIEGatewayList(IoSlotInfo);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        //ＩＰアドレス
        private void IOUnitViewByIPAddress_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            // Same support-value-2 structural checks as the first NET/STAT cell, done before the
            // slot detail is read.
            int productivecode = m_SystemMonitorCtl.GetSupportInfo(1, 27631);
			if (2 == productivecode)
			{
				//エンドカバー表示判定
				if ((systemMonitorData.BaseDetailArray[m_selectBaseNum].bEndCover) &&
					((m_displayUnitCnt - 3) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wEndCoverSlot))
				{
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}

				//増設ユニット表示判定
				if ((m_extUnitFlg) &&
					(systemMonitorData.BaseDetailArray[m_selectBaseNum].bExtUnit) &&
					((m_selectBaseNum) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wExtUnitSlot))
				{
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}

				//分岐ユニット表示判定
				if ((systemMonitorData.BaseDetailArray[m_selectBaseNum].bBranchUnit) &&
					((m_displayUnitCnt - 3) == systemMonitorData.BaseDetailArray[m_selectBaseNum].wBranchSlot))
				{
					gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
					return;
				}
			}
			STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
			//ＳＵＮＳユニット (ＭＥ７０は空き欄とする対応)
           	if ((2 == productivecode) && (4 == IoSlotInfo.wUnitSeries))
			{
				gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
				return;
			}
			// Address index 1 for the cell. The tooltip list is built with the same leading true
			// argument as the other IPv4 cells.
			gridControl[rowCount, (int)m_displayUnitCnt].Text =
				m_SystemMonitorCtl.GetItemDataIPAddress(IoSlotInfo, 1, true, false);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIPAddressList(IoSlotInfo, true);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        //ＩＰアドレス2
        private void IOUnitViewByIPAddress2_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
			// Second-address variant: only the index differs from the first, and no structural or
			// series checks are made.
			gridControl[rowCount, (int)m_displayUnitCnt].Text =
				m_SystemMonitorCtl.GetItemDataIPAddress(IoSlotInfo, 2, true, false);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIPAddressList(IoSlotInfo, true);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        //ＩＰアドレス3
        private void IOUnitViewByIPAddress3_v4(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
			// Third-address variant, otherwise the same as the second.
			gridControl[rowCount, (int)m_displayUnitCnt].Text =
				m_SystemMonitorCtl.GetItemDataIPAddress(IoSlotInfo, 3, true, false);
			List<string> portInfoList = m_SystemMonitorCtl.GetItemDataIPAddressList(IoSlotInfo, true);
			List<bool> IPAddressChangeFlgList = m_SystemMonitorCtl.GetItemDataIPAddressChangeList(IoSlotInfo);
            if (0 < portInfoList.Count)
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText =
					ConvertAllPortInfoListToString(portInfoList, displayItemData.Kind, IPAddressChangeFlgList);
            }
            else
            {
                gridControl[rowCount, (int)m_displayUnitCnt].CellTipText = "";
            }
        }

        /// <summary>
        /// Builds the tooltip text: for each port a numbered header line, the port text, then for a
        /// non-null flag list a line that may hold a change-in-progress message. Entries are joined
        /// with "\n" and there is no trailing newline after the last entry's text.
        /// </summary>
        private string ConvertAllPortInfoListToString
		(List<string> szPortInfoList, DisplayItemKind Kind, List<bool> IPAddressChangeFlgList)
        {
            string szDispText = "";
            // If every entry is "-", or the list is empty (0 == 0), an empty tip is returned and
            // the flag list is never read.
            if (szPortInfoList.FindAll(FindInvalidData).Count == szPortInfoList.Count)
            {
                return szDispText;
            }

			// Support value 3 picks the alternate wording of both change messages below.
			int productivecode = m_SystemMonitorCtl.GetSupportInfo(1, 27631);
            //TCP番号とUDP番号分割
            if ((DisplayItemKind.IPAddressV4 == Kind) ||
                (DisplayItemKind.IPAddress2V4 == Kind) ||
                (DisplayItemKind.IPAddress3V4 == Kind))
            {
                // For the three IPv4 kinds each entry must hold two parts joined by '-'.
                // "5000-5001" fills the TCP/UDP message with "5000" and "5001".
                for (int i = 0; i < szPortInfoList.Count; i++)
                {
                    string[] aaa = szPortInfoList[i].Split('-');
                    // Entries are replaced inside the caller's list, so that list holds the
                    // formatted text after the call.
                    szPortInfoList[i] = string.Format(
                        m_SystemMonitorCtl.GetString(GXW3StringID.STRID_SYSTEMMONITORCTL_TCPAndUDPMsg), aaa[0], aaa[1]);
                }
            }

            // j is both the zero-based index into the flag list and, plus one, the port number in
            // the header; the first port is "1".
            int j = 0;
            foreach (string szPortInfo in szPortInfoList)
            {
                // A separator goes only before the second and later entries, so the text never
                // starts with a newline.
                if (0 < j)
                {
                    szDispText = szDispText + "\n";
                }
                // m_SystemMonitorCtl.GetString()で翻訳リソースを取得する
                szDispText = szDispText + string.Format(
                    m_SystemMonitorCtl.GetString(GXW3StringID.STRID_SYSTEMMONITORCTL_PortNumberMsg), j + 1);
                // Header and port text are on separate lines.
                szDispText = szDispText + "\n";
                szDispText = szDispText + szPortInfo;
                // If the flag list is shorter than the port list, the index throws and is caught
                // here. That port keeps only the newline added after the null check.
                try
                {
                    // With a null flag list, no extra line is added; with a non-null list, a line
                    // break is added even when the flag is false.
                    if (null != IPAddressChangeFlgList)
                    {
                        szDispText = szDispText + "\n";
                        // A message is added only when the list is non-empty and this port's flag
                        // is true.
                        if ((0 < IPAddressChangeFlgList.Count) && (true == IPAddressChangeFlgList[j]))
                        {
	                        // m_SystemMonitorCtl.GetString()で翻訳リソースを取得する
							if ((DisplayItemKind.IPAddressV4 == Kind) || (DisplayItemKind.IPAddress2V4 == Kind))
                            {
								// Address kinds 1 and 2 get the address-change message. Every
								// other kind, including the third address and the NET/STAT kinds,
								// goes to the else branch with the gateway message.
								if (3 == productivecode)
								{
                                	szDispText = szDispText + m_SystemMonitorCtl.GetString(GXW3StringID.msgIPAddressChangeME110);//IPアドレス・ポート変更中
								}
								else
								{
                                	szDispText = szDispText + m_SystemMonitorCtl.GetString(GXW3StringID.msgIPAddressChange);//IPアドレス変更中
								}
                            }
							else
							{
								// Gateway wording for the remaining kinds, again with a
								// support-value-3 variant.
								if (3 == productivecode)
								{
                                	szDispText = szDispText + m_SystemMonitorCtl.GetString(GXW3StringID.msgIPAddressChangeME110_2);//IEGatewayのポート変更中
								}
								else
								{
                                	szDispText = szDispText + m_SystemMonitorCtl.GetString(GXW3StringID.msgIPAddressChange2);//IEGatewayのIPアドレス変更中
								}
							}
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Do nothing.
                }
                // Advanced after the try, so a swallowed exception does not stop the numbering.
                j++;
            }

            return szDispText;
        }

        /// <summary>
        /// Predicate for FindAll above: only the exact string "-" counts as invalid.
        /// </summary>
        private bool FindInvalidData(string szPortData)
        {
            if ("-" == szPortData)
            {
                return true;
            }

            return false;
        }

        //同期ユニットタイプ
        private void IOUnitViewBySyncUnit(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            // Sync unit cell: the guard, then controller text for the selected base's slot.
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            STIOSLOTDETAIL IoSlotInfo = systemMonitorData.BaseDetailArray[m_selectBaseNum].IoSlotDetailArray[unitCnt];
            gridControl[rowCount, (int)m_displayUnitCnt].Text = m_SystemMonitorCtl.GetItemDataSyncUnit(IoSlotInfo);
        }

        //ファームウェアバージョン
        private void IOUnitViewByFirmwareVersion(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            // Firmware version cells always show "-" whatever the slot holds.
            gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
            // The row height is reset to the unit-name height each time this cell is drawn.
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
        }

        //製造番号
        private void IOUnitViewByManufactureNo(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount)
        {
            if (false == CheckValidateGridRowCol(rowCount, (int)m_displayUnitCnt))
            {
                return;
            }
            // Manufacturing number cells likewise always show "-" and reset the row height.
            gridControl[rowCount, (int)m_displayUnitCnt].Text = "-";
            gridControl.RowHeights[rowCount] = COL_HEIGHT_UNIT_NAME;
        }

        //2015/10/13 ユニット名リスト名
        //AutoCompleteStringCollection
        private AutoCompleteStringCollection GetSystemMonitorUnitNameList(STSYSMONITORDATA systemMonitorData)
        {    
            // Collects the distinct unit names of all equipped bases for an auto-complete list.
            AutoCompleteStringCollection listUnit = new AutoCompleteStringCollection();
    
            // Bases whose bBaseEquip is false add nothing, not even power-unit names.
            foreach(STBASEDETAIL detailData in systemMonitorData.BaseDetailArray)
            {
                // ベースベース表示確認
                if (detailData.bBaseEquip)
                {
                    //電源ユニットの名前取得
                    AddUnitNameList(ref listUnit, detailData.stPowerInfo.szPowerName);
                    // Both power-unit names are offered without an equip check; a null name is
                    // dropped by AddUnitNameList.
                    AddUnitNameList(ref listUnit, detailData.stPower2Info.szPowerName);

                    //ＣＰＵユニットの名前取得
                    if (detailData.stCpuSlotDetail.bUnitEquip)
                    {
                        // The CPU name is offered only when that slot reports a unit fitted.
                        AddUnitNameList(ref listUnit, detailData.stCpuSlotDetail.szUnitName);
                    }

                    //ＩＯの名前取得
                    int count = 0;
                    foreach (STIOSLOTDETAIL ioSlotInfo in detailData.IoSlotDetailArray)
                    {
                        // Only the first usBaseSlot entries of the slot array are read. With
                        // usBaseSlot 5, slots 0 to 4 are read and the rest of the array is
                        // ignored.
                        if (count >= detailData.usBaseSlot)
                        {
                            break;
                        }
                        count++;

                        // Empty slots inside that range are skipped.
                        if (ioSlotInfo.bUnitEquip)
                        {
                            AddUnitNameList(ref listUnit,ioSlotInfo.szUnitName);
                        }
                    }
                }
            }
                        
            return listUnit;
        }

        //AutoCompleteStringCollection
        //ユニット名をリストに新規の場合追加する メソッド
        private void AddUnitNameList(ref AutoCompleteStringCollection listUnit, string szUnitName)
        {    
            // A null name or null collection adds nothing, and a name already present is not added
            // again, so each name appears once.
            if (null != szUnitName && 
                null != listUnit && 
                false == listUnit.Contains(szUnitName))
            {
                listUnit.Add(szUnitName);
            }
        }

        //ユニット構成
        private void SelectBaseUnitView(int index, bool selectFlg)
        {
            // Data are reloaded from the controller on each call rather than passed in.
            STSYSMONITORDATA systemMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            bool isSyncViewFlag = false;
            // Duplex projects in the redundant display mode use smaller label fonts than the other
            // modes (9.25/10 against 11.25/12).
            if (m_SystemMonitorCtl.IsDuplexProject() &&
                (SystemMonitorDispMode.REDUDANT == DispSystemMonitorMode))
            {
                isSyncViewFlag = true;
            }

            // An equipped base toggles between the selected look (bold, blue, image from
            // m_imageListBase) and the unselected look (regular, black, image from
            // m_imageListTransparentBase); the base index picks the image.
            if (systemMonitorData.BaseDetailArray[index].bBaseEquip)
            {
                if (false == selectFlg)
                {
                    if (isSyncViewFlag)
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 9.25F, FontStyle.Regular);
                    }
                    else
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 11.25F, FontStyle.Regular);
                    }
                    baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Black;
                    baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Black;
                    // Both image lists are indexed by base number, so each needs at least index+1
                    // images.
                    basePictureBoxArray[index].Image = m_imageListTransparentBase.Images[index];
                }
                else
                {
                    if (isSyncViewFlag)
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 10F, FontStyle.Bold);
                    }
                    else
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 12F, FontStyle.Bold);
                    }
                    baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Blue;
                    baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Blue;
                    basePictureBoxArray[index].Image = m_imageListBase.Images[index];
                }
            }
            else
            {
                // An unequipped base always gets the unselected font and colours, and its image is
                // left as it is.
                if (isSyncViewFlag)
                {
                    baseLinkLabelArray[index].Font = new Font(
						"MS Shell Dlg 2", 9.25F, FontStyle.Regular);
                }
                else
                {
                    baseLinkLabelArray[index].Font = new Font(
						"MS Shell Dlg 2", 11.25F, FontStyle.Regular);
                }
                baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Black;
                baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Black;
            }
        }

        //クリック実行処理
        private void BaseClick(int index)
        {
            //選択されたベースのIoSlotInfoを取得する
            STSYSMONITORDATA systemMonitorData =  m_SystemMonitorCtl.GetLocalSystemMonitorData();

            // The display list is read before any path change, and the unit layout at the end is
            // drawn with it.
            List<DisplayItemData> localDispList = m_SystemMonitorCtl.GetLocalDisplaySettingList();

            // Clicking the base that is already selected does nothing.
            if (m_selectBaseNum != index)
            {
                //ベースが未実装ならば終了
                if (false == systemMonitorData.BaseDetailArray[index].bBaseEquip)
                {
                    // A base that is not fitted cannot be selected.
                    return;
				}
                ConnectSystem connectHostSystem = ConnectSystem.DirectBase;
                ConnectSystem connectSystem = ConnectSystem.DirectBase;
                bool isChangeConnectSystem = false;
                bool isTempMonitorFlag = false;

                // In a duplex project, the system the host is on now is compared with the system
                // that serves the clicked base; a difference means the connection must be
                // switched.
                if (m_SystemMonitorCtl.IsDuplexProject())
                {
                    //接続ＣＰＵ取得
                    connectHostSystem = m_SystemMonitorCtl.GetLocalConnectSystem();
                    //制御化していても使用していない場合は取得できない為、
                    //フレーム設定状態を考慮する
                    connectSystem = (ConnectSystem)m_SystemMonitorCtl.GetConnectBaseNumForExtensionBase(index);
                    // When the clicked base has no usable system, a message is shown and the
                    // selection stays as it was.
                    if ((ConnectSystem.Unknown == connectSystem) ||
                        (ConnectSystem.Unused == connectSystem))
                    {
                        SystemMonitorMessage.Instance.ShowMessage(
                            m_SystemMonitorCtl.GetString(GXW3StringID.msgUnitCompositionUnselectable));
                        return;
                    }

                    if (connectHostSystem != connectSystem)
                    {
                        isChangeConnectSystem = true;
                    }
                }

                // A switch is attempted only when tracking status is 0 or the target system value
                // is 0; otherwise the selection stays and only bases from index 2 up get a
                // message.
                if (m_SystemMonitorCtl.IsDuplexProject())
                {
                    //0:ユニット構成図同期ＯＦＦ
                    //1:ユニット構成図同期ＯＮ
                    if (0 == m_SystemMonitorCtl.GetTrackingStatus() ||
                        0 == (int)connectSystem)
                    {
                        //0:ユニット構成図同期ＯＦＦ、または左系である
                        //0:ベース１
                        SaveBackupDuplexCnctData((ushort)connectHostSystem);
                        if (isChangeConnectSystem)
                        {
                            // Cancel on the warning leaves everything as it was; OK stops all
                            // monitors before the switch.
                            if (DialogResult.Cancel == SystemMonitorMessage.Instance.ShowOKCancelDialog(
								m_SystemMonitorCtl.GetString(GXW3StringID.msgBackupWarning2), MessageBoxIcon.Warning))
                            {
                                return;
                            }

                            //モニタ終了(時間が掛かるため)
                            m_SystemMonitorCtl.StopAllMonitor();
                        }

                        //選択されたBaseNoを保存して操作ベースクリック(制御系になるかもしれないので)
                        int selectBaseNumBack = m_selectBaseNum;
                        // The new base is stored in the dialog and in the controller before the
                        // path change, because later steps read it. selectBaseNumBack holds the
                        // old value for every rollback below.
                        m_selectBaseNum = index;
                        m_SystemMonitorCtl.selectBaseNum = m_selectBaseNum;

                        if (isChangeConnectSystem)
                        {
                            // The progress display begun here is ended by the click handler's
                            // finally block, so every early return below still ends it.
                            m_SystemMonitorCtl.RequestBeginProgress(
								m_SystemMonitorCtl.GetString(GXW3StringID.msgBackupWarning3));

                            //一時Path変更
                            if (m_monitorFlg)
                            {
                                //ステータスモニタSTART→STOP
                                OnMonitorStatusChgBtn(ref isTempMonitorFlag, true);
                            }

							// The controller supplies the target I/O number. If it returns 0, a
							// fixed number is chosen by whether the target system value is 0.
							int targetIONo = 0;
                            //ＩＯ番号取得
                            targetIONo = m_SystemMonitorCtl.GetTransientPath((ushort)connectSystem);
                            if(0 == targetIONo)
                            {
                                //接続先ＣＰＵ判定
                                targetIONo =
                                    ((0 == (int)connectSystem) ? 1023 : 980);
                            }
                            // If the path change fails, the selection goes back to the previous
                            // base. No further restore is done here, because the path was not
                            // changed.
                            if (!m_SystemMonitorCtl.ChangeTransientPath(targetIONo))
                            {
                                m_selectBaseNum = selectBaseNumBack;
                                m_SystemMonitorCtl.selectBaseNum = selectBaseNumBack;
                                return;
                            }

                            // The connected system is recorded only after the path change has
                            // worked.
                            m_SystemMonitorCtl.SetLocalConnectSystem(connectSystem);

							// 左右のCPU切替時には毎回MMエラーのフィルタをリセットする
							// ない方がよい処理かもしれないが、iniファイルなしと一時的に異なるCPUを見たときに両振りで表示しないようにするため
							m_SystemMonitorCtl.ResetMMErrorFilter();

                            // If the check after the switch fails, the path is restored and, when
                            // that succeeds, the display is restored with the monitor flag false.
                            if (!NeoWhoAreYou(true))
                            {
                                if (RestoreTransientPath(selectBaseNumBack, connectHostSystem))
                                {
                                    RestoreDuplexCnctDisplay(false);
                                }

                                return;
                            }

                            SystemMonitorDlg.MonitorStatusChangeResult result =
                                SystemMonitorDlg.MonitorStatusChangeResult.SUCCESS;

                            // Monitoring is restarted. A connection or start failure restores the
                            // path and display, passing on whether a status monitor was running.
                            result = OnMonitorStatusChgBtn(ref isTempMonitorFlag, false);
                            if ((SystemMonitorDlg.MonitorStatusChangeResult.CONNECTION_FAILED == result) ||
                                (SystemMonitorDlg.MonitorStatusChangeResult.MONITOR_START_FAILED == result))
                            {
                                //失敗時の処理
                                if (RestoreTransientPath(selectBaseNumBack, connectHostSystem))
                                {
                                    RestoreDuplexCnctDisplay(isTempMonitorFlag);
                                }
                                return;
                            }

                            // With tracking on, an I/O number that differs from the backup means
                            // the system reached is not the one intended. Monitoring is stopped,
                            // the path is restored, and a message is chosen by whether the base
                            // index is 2 or more.
                            if ((0 != m_SystemMonitorCtl.GetTrackingStatus()) &&
                                (m_SystemMonitorCtl.GetIONumberBackup() != targetIONo))
                            {
                                //FPGAから取得したIO番号がユニット構成図同期ＯＦＦ時のIO番号と異なる＝さっき接続できたのは左系ではない
                                OnMonitorStatusChgBtn(ref isTempMonitorFlag, true);

                                if (RestoreTransientPath(selectBaseNumBack, connectHostSystem))
                                {
                                    //左右CPU表示で存在しないベース、ユニットを所持している場合のみ表示
                                    if (2 <= index)
                                    {
                                        SystemMonitorMessage.Instance.ShowMessage(
											m_SystemMonitorCtl.GetString(GXW3StringID.msgUnitCompositionUnselectable));
                                    }
                                    else
                                    {
                                        SystemMonitorMessage.Instance.ShowMessage(
                                            m_SystemMonitorCtl.GetString(GXW3StringID.msgBackupWarning));
                                    }
                                    RestoreDuplexCnctDisplay(false);
                                }
                                    
                                return;
                            }

                            // Data are reloaded because they now come from the newly connected
                            // system.
                            systemMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData(); 

                            // A base from index 2 up that is absent on the new system undoes the
                            // switch. Monitoring is stopped, the path restored, a message shown,
                            // the display restored with true, and the old selection put back in
                            // both places.
                            if ((2 <= index) && (false == systemMonitorData.BaseDetailArray[index].bBaseEquip))
                            {
                                OnMonitorStatusChgBtn(ref isTempMonitorFlag, true);

                                RestoreTransientPath(selectBaseNumBack, connectHostSystem);

                                SystemMonitorMessage.Instance.ShowMessage(
									m_SystemMonitorCtl.GetString(GXW3StringID.msgUnitCompositionNotExist));

                                RestoreDuplexCnctDisplay(true);

                                //選択前のBaseNoに戻す
                                m_selectBaseNum = selectBaseNumBack;
                                m_SystemMonitorCtl.selectBaseNum = m_selectBaseNum;

                                return;
                            }
                            else
                            {
                                //双方切替時で同一ベースで、制御系＋サイクリック中かどうかを判断
                                if (IsChangeSystemFromControlToStandby((ushort)connectHostSystem, (ushort)connectSystem))
                                {
                                    // The diagnostic dialog is closed when the controller reports
                                    // that the switch went from the control side to the standby
                                    // side.
                                    m_SystemMonitorCtl.CloseDiagnosticDialog();
                                }
                            }

                        }

                        // ベース画像
                        AbStatusView();

                        // エラーカウント
                        ErrorCountView(systemMonitorData);

                        // エラー吹き出し同期
                        // CPUステータス表示
                        CPUStatusView();
                    }
                    else
                    {
                        // Tracking is on and the target system value is non-zero: no switch or
                        // selection change is made, and only bases from index 2 up show a message.
                        if (2 <= index)
                        {
                            SystemMonitorMessage.Instance.ShowMessage(
								m_SystemMonitorCtl.GetString(GXW3StringID.msgUnitCompositionUnselectable));
                        }
                    }
                    
                }
                else
                {
                    // Outside duplex projects, selecting a base is just storing its index.
                    m_selectBaseNum = index;
                    m_SystemMonitorCtl.selectBaseNum = m_selectBaseNum;
                }

                // ベース画像
                BaseImageView(systemMonitorData);

                // ユニット構成表示
                UnitCompositionView(systemMonitorData, localDispList, true);
            } 
        }

        /// <summary>
        /// Pressing on an equipped base gives its label the bold red pressed look, sized by the
        /// same duplex/redundant rule.
        /// </summary>
        private void BaseMouseDown(int index)
        {
            bool isSyncViewFlag = false;
            if (m_SystemMonitorCtl.IsDuplexProject() &&
                (SystemMonitorDispMode.REDUDANT == DispSystemMonitorMode))
            {
                isSyncViewFlag = true;
            }

            //ベースの存在有無確認
            if (m_SystemMonitorCtl.GetLocalSystemMonitorData().BaseDetailArray[index].bBaseEquip)
            {
                if (isSyncViewFlag)
                {
                    baseLinkLabelArray[index].Font = new Font(
						"MS Shell Dlg 2", 10F, FontStyle.Bold);
                }
                else
                {
                    baseLinkLabelArray[index].Font = new Font(
						"MS Shell Dlg 2", 12F, FontStyle.Bold);
                }
                baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Red;
                baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Red;
                // While this flag is set, the move and leave handlers skip their hover styling, so
                // the pressed look stays until mouse up.
                m_mauseDownFlg = true;
            }
        }

        /// <summary>
        /// Releasing restores the label to selected or unselected styling by comparing with
        /// m_selectBaseNum and clears the pressed flag. Unequipped bases leave the flag unchanged.
        /// </summary>
        private void BaseMouseUp(int index)
        {
            bool isSyncViewFlag = false;
            if (m_SystemMonitorCtl.IsDuplexProject() &&
                (SystemMonitorDispMode.REDUDANT == DispSystemMonitorMode))
            {
                isSyncViewFlag = true;
            }

            //ベースの存在有無確認
            if (m_SystemMonitorCtl.GetLocalSystemMonitorData().BaseDetailArray[index].bBaseEquip)
            {
                if (m_selectBaseNum == index)
                {
                    if (isSyncViewFlag)
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 10F, FontStyle.Bold);
                    }
                    else
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 12F, FontStyle.Bold);
                    }
                    baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Blue;
                    baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Blue;
                }
                else
                {
                    if (isSyncViewFlag)
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 9.25F, FontStyle.Regular);
                    }
                    else
                    {
                        baseLinkLabelArray[index].Font = new Font(
							"MS Shell Dlg 2", 11.25F, FontStyle.Regular);
                    }
                    baseLinkLabelArray[index].LinkColor = System.Drawing.Color.Black;
                    baseLinkLabelArray[index].ActiveLinkColor = System.Drawing.Color.Black;
                }
                m_mauseDownFlg = false;
            }
        }

        /// <summary>
        /// PictureBoxのMouseMoveイベントハンドラ
        /// </summary>
        protected void BasePictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Hover highlighting is suppressed during a press so it does not replace the red
                // pressed styling.
                if (m_mauseDownFlg)
                {
                    return;
                }

                // Each picture box's Tag must hold its base index as a boxed int, or the cast
                // throws and the exception is shown as a message.
                int selBaseIndex = (int)((PictureBox)sender).Tag;
                // No equip check here; SelectBaseUnitView gives an unequipped base the unselected
                // font and colours anyway.
                SelectBaseUnitView(selBaseIndex, true);
            }
            catch (System.Exception moveEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(moveEx);
            }
        }

        /// <summary>
        /// PictureBoxのMouseLeaveイベントハンドラ
        /// </summary>
        protected void BasePictureBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (m_mauseDownFlg)
                {
                    return;
                }

                int selBaseIndex = (int)((PictureBox)sender).Tag;
                // Leaving an equipped base that is not selected drops its highlight. The selected
                // base keeps its highlight.
                if ((m_SystemMonitorCtl.GetLocalSystemMonitorData().BaseDetailArray[selBaseIndex].bBaseEquip) &&
                    (this.m_selectBaseNum != selBaseIndex))
                {
                    SelectBaseUnitView(selBaseIndex, false);
                }
            }
            catch (System.Exception leaveEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(leaveEx);
            }
        }

        /// <summary>
        /// PictureBoxのMouseClickイベントハンドラ
        /// </summary>
        protected void BasePictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button triggers a base selection; any exception from the switching
                // sequence is shown as a message.
                int selBaseIndex = (int)((PictureBox)sender).Tag;
                if (MouseButtons.Left == e.Button)
                {
                    BaseClick(selBaseIndex);
                }
            }
            catch (System.Exception clickEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(clickEx);
            }
            finally
            {
                // Runs after every click, whatever the button or outcome, closing any progress
                // display BaseClick started.
                m_SystemMonitorCtl.RequestEndProgress();
            }
        }

        /// <summary>
        /// PictureBoxのMouseDownイベントハンドラ
        /// </summary>
        protected void BasePictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button starts the pressed styling; the Tag holds the base index as
                // on the other picture-box handlers.
                int selBaseIndex = (int)((PictureBox)sender).Tag;
                if (MouseButtons.Left == e.Button)
                {
                    BaseMouseDown(selBaseIndex);
                }
            }
            catch (System.Exception clickEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(clickEx);
            }
        }

        /// <summary>
        /// PictureBoxのMouseUpイベントハンドラ
        /// </summary>
        protected void BasePictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Left-button release restores normal styling and clears m_mauseDownFlg for an
                // equipped base.
                int selBaseIndex = (int)((PictureBox)sender).Tag;
                if (MouseButtons.Left == e.Button)
                {
                    BaseMouseUp(selBaseIndex);
                }
            }
            catch (System.Exception clickEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(clickEx);
            }
        }

        /// <summary>
        /// LinkLabelのMouseMoveイベントハンドラ
        /// </summary>
        protected void BaseLinkLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_mauseDownFlg)
                {
                    return;
                }

                // Link labels carry the base index in Tag like the picture boxes. Unlike the
                // picture-box move handler, this one highlights only equipped bases.
                int selBaseIndex = (int)((LinkLabel)sender).Tag;
                if (m_SystemMonitorCtl.GetLocalSystemMonitorData().BaseDetailArray[selBaseIndex].bBaseEquip)
                {
                    SelectBaseUnitView(selBaseIndex, true);
                }
            }
            catch (System.Exception moveEx)
            {
                SystemMonitorMessage.Instance.ShowMessage(moveEx);
            }
        }
#endregion
    }
}
