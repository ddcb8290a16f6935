/*
 * Keeps the position-table and channel-table parts of the high-speed I/O parameter grid in step
 * with the values held by the parameter item controller. It does this through the table-data and
 * device-initialize combo boxes, the grid cells, and the enabled state of parameter items. Combo
 * and grid event handlers write values into items and enable or disable dependent items; most then
 * call ChangeValiableItem, fire the transfer event and refresh with UpdateGrid. Position entries
 * of a group are addressed as 100 item IDs spaced by 11 from a fixed base ID.
 * SetPosDisableStartItem sets m_dwDisableItemID and m_dwDisableGroupID, and the ItemID overload of
 * SetPosItemValid reads m_dwDisableGroupID. m_bAddHighSpeedIO switches between two layouts: with
 * it, the position loops cover groups 2 and 3; without it, they cover groups 2 to 5, and the
 * device-initialize combo takes part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;             // Class(es) for FlexGrid control operations
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
    {
        /// <summary>
        /// 位置不揃い防止対策にて追加パラメータ以外が無効に設定されていた場合の復帰処理
        /// </summary>
        public void RestorePosDefaultData(ushort wGroupID)
        {
            // Both disable markers are cleared before the confirmation dialog, so they stay
            // cleared even if the user cancels. On the other paths SetPosDisableStartItem sets
            // them again.
            m_dwDisableItemID = 0;
            m_dwDisableGroupID = 0;

            // 位置決め機能拡張の制約条件を満たしているかどうか
            bool isControllableInitializePosCtrl = false;
            //復帰対象コントローラ群の領域
            List<uint> listOppControl = new List<uint>();

            // First pass: collect the controllers to restore from the displayed position-control
            // items. An item counts as displayed when either its row or its column is not -1.
            foreach (ParameterChannelItemInfo itemInfo in GetParameterItemController())
            {
                if(itemInfo.DispCol != -1 || itemInfo.DispRow != -1)
                {
                 if(HSIOTitlePosCtrl == itemInfo.ItemName)
                 {
                  uint iPosCtrl = itemInfo.GetEditValueUInt();
                  // Value 20 and EditValueInteroperSelfAbs take the opposite controller from the
                  // row's saved entry in m_ControlInfoOld when one exists, otherwise from
                  // GetOppControl for that row.
                  if(20 == iPosCtrl || EditValueInteroperSelfAbs == iPosCtrl)
                  {
                                //位置決め機能拡張の制約
                       isControllableInitializePosCtrl = true;
                                //復帰対象コントローラ群を記憶
                       uint oppId = 0;
                    if (m_ControlInfoOld.ContainsKey(itemInfo.DispRow))
                    {
                        oppId = m_ControlInfoOld[itemInfo.DispRow].dwItemID_OppConOld;
                    }
                             else
                             {
                        oppId = GetOppControl(itemInfo.DispRow);
                    }
                             listOppControl.Add(oppId);
                  }
                  // Rel and Abs values add the base controller for the row and group. An ID of 0
                  // returned by GetBaseControl is not added.
                  if (EditValueInteroperRel == iPosCtrl || EditValueInteroperAbs == iPosCtrl)
                  {
                             //位置決め機能拡張の制約
                             isControllableInitializePosCtrl = true;
                             //復帰対象コントローラ群を記憶
                             uint id = GetBaseControl(itemInfo.DispRow, wGroupID);
                    if (id != 0)
                    {
                        listOppControl.Add(id);
                    }
                  }
                 }
                }
            }

            //制約条件を満たしている場合
            if (isControllableInitializePosCtrl)
            {
                //確認ダイアログ
                DialogResult dResult = MessageBox.Show(HSIOMsgInitPos
                                        ,CommonAppName
                                        ,MessageBoxButtons.OKCancel
                                        ,MessageBoxIcon.Exclamation
                                        ,MessageBoxDefaultButton.Button2
                                        );
                // The dialog defaults to Cancel (Button2). OK restores each collected controller
                // and then clears m_ControlInfoOld, so the saved rows are used only once. Cancel
                // returns before any default value is restored.
                if (DialogResult.OK == dResult)
                {
                    //登録されているコントローラを復帰
                    foreach (uint dwControlID in listOppControl)
                    {
                        RestoreOldOppBetTimeCol(dwControlID);
                    }
                    //復帰したので、記憶領域をクリア
                    m_ControlInfoOld.Clear();
                }
                else if (DialogResult.Cancel == dResult)
                {
                    return; // キャンセル。復帰しない
                }
            }

            // Defaults are restored only after the controllers were handled or none were found.
            // The second pass then re-syncs the combos and cells with these defaults.
            RestoreDefaultValue(wGroupID);

            foreach (ParameterChannelItemInfo itemInfo in GetParameterItemController())
            {
                if(itemInfo.DispCol != -1 || itemInfo.DispRow != -1)
                {
                    if(CheckIsTableDataNodeID(itemInfo.ItemID))
                    {
                        SetTableDataCombox(itemInfo);
                    }
                    else if(CheckIsDeviceInitilizeItemID(itemInfo.ItemID))
                    {
                        SetDeviceInitilizeCombox(itemInfo);
                    }
                    else if(HSIOTitlePosCtrl == itemInfo.ItemName)
                    {
                        // Position-control items are re-enabled, and the relative and absolute
                        // opposite choices are removed from their combo list before the cell is
                        // rebuilt, so the rebuilt cell no longer lists them.
                        itemInfo.ItemValid = true;

                        // ComboInfo is searched for these whole struct values, so both the ID and
                        // the name are filled in.
                        ST_PARAM_WNDINFO_COMBO st_ADD;
                        st_ADD.dwItemID = EditValueInteroperRel;
                        st_ADD.szItemName = HSIOPosCtrlAddRelOppo;

                        ST_PARAM_WNDINFO_COMBO st_REVERSAL;
                        st_REVERSAL.dwItemID = EditValueInteroperAbs;
                        st_REVERSAL.szItemName = HSIOPosCtrlAddAbsOppo;

                        if (itemInfo.ComboInfo.Contains(st_REVERSAL))
                        {
                            itemInfo.ComboInfo.Remove(st_REVERSAL);
                        }
                        if (itemInfo.ComboInfo.Contains(st_ADD))
                        {
                            itemInfo.ComboInfo.Remove(st_ADD);
                        }

                        BuildCellPos(itemInfo, itemInfo.DispRow, itemInfo.DispCol);
                    }
                }
            }
            GetParameterItemController().ChangeValiableItem();

            //位置決め機能拡張が存在しない場合はfalse
            if (m_bAddHighSpeedIO)
            {
                // With the extension, this group's position table is cleared through
                // OnPosDataRestore. Without it, the table-data combo's current selection is
                // reapplied with bRestore true, which bypasses the unchanged-value early return
                // there.
                OnPosDataRestore(true,wGroupID);
            }
            else
            {
                OnTableDataChangedPosOne(CmbTableData, true);
            }

            UpdateGrid();
        }

        /// <summary>
        /// Returns true only for the four table-data axis item IDs.
        /// </summary>
        public bool CheckIsTableDataNodeID(uint dwItemID)
        {
            bool isTableDataNodeID = false;

            if(ItemIDTableDataAxis1 == dwItemID)
            {
                isTableDataNodeID =  true;
            }
            else if(ItemIDTableDataAxis2 == dwItemID)
            {
                isTableDataNodeID =  true;
            }
            else if(ItemIDTableDataAxis3 == dwItemID)
            {
                isTableDataNodeID =  true;
            }
            else if(ItemIDTableDataAxis4 == dwItemID)
            {
                isTableDataNodeID =  true;
            }
            return isTableDataNodeID;
        }

        /// <summary>
        /// Same test as CheckIsTableDataNodeID, but for the four device-initialize axis IDs.
        /// </summary>
        public bool CheckIsDeviceInitilizeItemID(uint dwItemID)
        {
            bool isDeviceInitilizeItemID = false;

            if(ITEM_ID_DEVICE_INI_AXIS1 == dwItemID
            || ITEM_ID_DEVICE_INI_AXIS2 == dwItemID
            || ITEM_ID_DEVICE_INI_AXIS3 == dwItemID
            || ITEM_ID_DEVICE_INI_AXIS4 == dwItemID
            )
            {
                isDeviceInitilizeItemID = true;
            }
            return isDeviceInitilizeItemID;
        }

        public void DoCancelPosData(ParameterChannelItemInfo ItemInfo)
        {
            // Group 1 items are ignored entirely.
            if(ItemInfo.GroupID == 1)
            {
                return;
            }

            // Combos are refreshed only for items of the group currently shown (m_GroupID),
            // because a single CmbTableData and a single CmbDeviceInitialize serve every group.
            if(CheckIsTableDataNodeID(ItemInfo.ItemID) && ItemInfo.GroupID == m_GroupID)
            {
                SetTableDataCombox(ItemInfo);
            }
            else if(CheckIsDeviceInitilizeItemID(ItemInfo.ItemID) && ItemInfo.GroupID == m_GroupID)
            {
                SetDeviceInitilizeCombox(ItemInfo);
            }

            if(HSIOTitlePosCtrl == ItemInfo.ItemName)
            {
                uint dwPosCtrl = ItemInfo.GetEditValueUInt();
                // A cancelled Rel or Abs value re-registers the row's controller info with
                // AddControlInfo; any other value removes it. In both cases the cell is rebuilt
                // only when the item is in the shown group.
                if(EditValueInteroperRel == dwPosCtrl ||
                   EditValueInteroperAbs == dwPosCtrl)
                {
                    AddControlInfo(ref ItemInfo);

                    if(ItemInfo.GroupID == m_GroupID)
                    {
                        BuildCellHorizontal(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
                else
                {
                    RemoveControlInfo(ref ItemInfo);

                    if(ItemInfo.GroupID == m_GroupID)
                    {
                        BuildCellHorizontal(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
            }
        }

        public void SetTableDataCombox(ParameterChannelItemInfo ItemInfo)
        {
            if(m_bAddHighSpeedIO)
            {
                // With the extension, an axis 1 or axis 2 item is replaced by the axis-1 item,
                // whose edit value is forced to 1. Axis 3 and 4 items keep the item passed in.
                if(ItemIDTableDataAxis1 == ItemInfo.ItemID)
                {
                    ItemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1);
                    ItemInfo.SetEditValueUInt(1);
                }
                else if(ItemIDTableDataAxis2 == ItemInfo.ItemID)
                {
                    ItemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1);
                    ItemInfo.SetEditValueUInt(1);
                }

                this.CmbTableData.Items.Clear();

                for(int i=0; i<ItemInfo.ComboInfo.Count; i++)
                {
                    this.CmbTableData.Items.Add(ItemInfo.ComboInfo[i].szItemName);
                }
                // The selection is fixed to the second combo entry rather than read from the
                // value, so ComboInfo needs at least two entries.
                this.CmbTableData.SelectedItem = ItemInfo.ComboInfo[1].szItemName;
            }
            else
            {
                // Without the extension every axis shares axis 1's table-data value, so axes 2 to
                // 4 are redirected to the axis-1 item. Other IDs, such as the point-table item
                // passed from RestoreCHDefaultData, are used as given.
                if(ItemIDTableDataAxis2 == ItemInfo.ItemID || ItemIDTableDataAxis3 == ItemInfo.ItemID || ItemIDTableDataAxis4 == ItemInfo.ItemID)
                {
                    ItemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1);
                }

                this.CmbTableData.Items.Clear();

                for(int i=0; i<ItemInfo.ComboInfo.Count; i++)
                {
                    this.CmbTableData.Items.Add(ItemInfo.ComboInfo[i].szItemName);
                }

                string strText = "";
                ItemInfo.GetValueString(ref strText);
                // The entry is chosen by matching the item's display string, not by index.
                this.CmbTableData.SelectedItem = strText;
            }
        }

        public void OnTableDataSelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored unless raised by a ComboBox.
            ComboBox ctrl = sender as ComboBox;
            if (ctrl == null)
            {
                return;
            }

            // The position table (ItemIDPos, group 2) delegates to OnTableDataChangedPosOne, while
            // the multi-channel count table (ItemIDCount, group 3) is handled inline. UpdateGrid
            // at the end runs on every path that passes the sender check.
            if((ItemIDPos == m_szItemID) && (2 == m_GroupID))
            {
                OnTableDataChangedPosOne(ctrl, false);
            }
            else if(ItemIDCount == m_szItemID && (3 == m_GroupID))/*複数CH*/
            {
                ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ItemIDPointTblData);

                string text = "";
                itemInfo.GetValueString(ref text);

                // Nothing is rewritten when the selected text already equals the stored
                // point-table value, so re-selecting the same entry fires no event.
                if(text != ctrl.SelectedItem.ToString())
                {
                    //強制ポイント点数変更
                    itemInfo.SetValueString(ctrl.SelectedItem.ToString());
                    m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), default(EventType), default(EventParam));

                    // Each compare-table row's items are found through the item IDs stored as cell
                    // user data: column 3 holds the output device, and columns 2, 4 and 6 hold the
                    // other items.
                    for (int iRow = 1; iRow <= RowIndexMultiCmpTblEnd; iRow++)
                    {
                        //出カデバイス
                        ParameterChannelItemInfo itemInfoDevNo = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(iRow, 3));

                        //ON
                        if (ctrl.SelectedIndex == 0)
                        {
                            // Index 0 sets every row's output device to "-" and disables row 1's.
                            // Any other index clears the devices to empty and re-enables row 1's.
                            // The validity of rows past 1 is not changed here.
                            itemInfoDevNo.SetValueString("-");

                            //自CHの場合出カデバイス入力許可
                            if (1 == iRow)
                            {
                                itemInfoDevNo.ItemValid = false; ;
                            }
                        }
                        else
                        {
                            itemInfoDevNo.SetValueString("");
                            if (1 == iRow)
                            {
                                itemInfoDevNo.ItemValid = true;
                            }
                        }

                        //出ガON/OFF
                        ParameterChannelItemInfo itemInfoDevOut = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(iRow, 2));
                        // Columns 2, 4 and 6 are enabled on every row, whatever the selection.
                        if (itemInfoDevOut.ItemValid != true)
                        {
                            itemInfoDevOut.ItemValid = true;
                        }

                        ParameterChannelItemInfo ItemPointDev = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(iRow, 4));
                        if(ItemPointDev.ItemValid != true)
                        {
                            ItemPointDev.ItemValid = true;
                        }
                        ParameterChannelItemInfo ItemPointZero = GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(iRow, 6));
                        if (ItemPointZero.ItemValid != true)
                        {
                            ItemPointZero.ItemValid = true;
                        }
                    }

                    GetParameterItemController().ChangeValiableItem();
                }
            }
            UpdateGrid();
        }

        public void SetPosItemValid(uint ItemID)
        {
            // Within m_dwDisableGroupID, disables each displayed item at or beyond the given
            // item's row and column, except the four table-data items; ItemID 0 skips that rule.
            // Other displayed items are enabled unless they show an extension text or fall in the
            // ID window that follows such an item.
            var iRowIdEnd = 0;
            ParameterChannelItemInfo itemInfoDis = null;

            if (ItemID != 0)
            {
                itemInfoDis = GetParameterItemController().GetItemInfo_ItemID(ItemID);
            }

            foreach(ParameterChannelItemInfo item in GetParameterItemController())
            {
                if(item.DispCol != -1 || item.DispRow != -1)
                {
                    // itemInfoDis is read only when ItemID is nonzero; the && short-circuit keeps
                    // the null value from being touched otherwise.
                    if (ItemID != 0 && (item.DispRow >= itemInfoDis.DispRow
                                        && item.DispCol >= itemInfoDis.DispCol
                                        && item.GroupID == m_dwDisableGroupID
                                        && ItemIDTableDataAxis1 != item.ItemID
                                        && ItemIDTableDataAxis2 != item.ItemID
                                        && ItemIDTableDataAxis3 != item.ItemID
                                        && ItemIDTableDataAxis4 != item.ItemID)
                                         )
                    {
                        item.ItemValid = false;
                    }
                    else
                    {
                        string text = "";
                        item.GetValueString(ref text);

                        // An item whose text is an extension choice is disabled, and its ID is
                        // kept in iRowIdEnd. This opens a window of IDs that are disabled too. The
                        // window closes at the first item outside it, so the result depends on the
                        // controller's enumeration order.
                        if (HSIOPosCtrlAddRelOppo == text || HSIOPosCtrlAddAbsOppo == text)
                        {
                            item.ItemValid = false;
                            iRowIdEnd = (int)item.ItemID;
                        }
                        else
                        {
                            item.ItemValid = true;
                        }

                        // With the extension, the window covers iRowIdEnd to iRowIdEnd+3 plus
                        // iRowIdEnd-1998 to iRowIdEnd-1990. Example: marker 5000 disables 5000 to
                        // 5003 and 3002 to 3010, except 3004. Item 3004 (iRowIdEnd-1996) keeps the
                        // state set above and does not close the window.
                        if(m_bAddHighSpeedIO)
                        {
                            // 補正制御連動動作設定とExtEncoderPos(途中位置)の項目以外は非活性にする
                            if (item.ItemID != iRowIdEnd - 1996)
                            {
                                if (iRowIdEnd != 0 && item.ItemID <= (iRowIdEnd - 1990)
                                                   && item.ItemID >= (iRowIdEnd - 1998))
                                {
                                    item.ItemValid = false;
                                }
                                else if (iRowIdEnd != 0 && item.ItemID <= iRowIdEnd + 3 && item.ItemID >= iRowIdEnd)
                                {
                                    item.ItemValid = false;
                                }
                                else
                                {
                                    iRowIdEnd = 0;
                                }
                            }
                         }
                        else
                        {
                            // Without the extension, the window covers iRowIdEnd to iRowIdEnd+8,
                            // with iRowIdEnd+2 exempt. Example: marker 700 disables 700, 701 and
                            // 703 to 708. Item 702 keeps its text-based state and does not close
                            // the window.
                            if(item.ItemID != iRowIdEnd + 2)
                            {
                                if(item.ItemID <= iRowIdEnd + 8 && item.ItemID >= iRowIdEnd)
                                {
                                    item.ItemValid = false;
                                }
                                else
                                {
                                    iRowIdEnd = 0;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void SetPosItemValid(ushort wGroupID)
        {
            // Scans every item of wGroupID, displayed or not. It applies the extension-text rule
            // and the +0 to +8 window, with +2 exempt, as the non-extension branch of the other
            // overload does, but without the disable-start rule.
            var iRowIdEnd = 0;

            foreach(ParameterChannelItemInfo item in GetParameterItemController())
            {
                if(item.GroupID == wGroupID)
                {
                    string text = "";
                    item.GetValueString(ref text);

                    if (HSIOPosCtrlAddRelOppo == text || HSIOPosCtrlAddAbsOppo == text)
                    {
                        item.ItemValid = false;
                        iRowIdEnd = (int)item.ItemID;
                    }
                    else
                    {
                        item.ItemValid = true;
                    }

                    if(item.ItemID != iRowIdEnd + 2)
                    {
                        if(item.ItemID <= iRowIdEnd + 8 && item.ItemID >= iRowIdEnd)
                        {
                            item.ItemValid = false;
                        }
                        else
                        {
                            iRowIdEnd = 0;
                        }
                    }
                }
            }
        }

        public void SetPosDisableStartItem(ushort wGroupID)
        {
            this.GetParameterItemController().GetNodeIDList();
            uint dwZeroSigDevice = 0;
            string text = "";

            // Only groups 2 to 5 read a fixed node's device string and record the group in
            // m_dwDisableGroupID; other groups leave the group marker at 0.
            m_dwDisableItemID = 0;
            m_dwDisableGroupID = 0;

            switch(wGroupID)
            {
                case 2:
                    dwZeroSigDevice = 14870;
                    m_dwDisableGroupID = 2;
                    break;
                case 3:
                    dwZeroSigDevice = 14881;
                    m_dwDisableGroupID = 3;
                    break;
                case 4:
                    dwZeroSigDevice = 14892;
                    m_dwDisableGroupID = 4;
                    break;
                case 5:
                    dwZeroSigDevice = 14903;
                    m_dwDisableGroupID = 5;
                    break;
                default:
                    break;
            }

            ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_NodeID(dwZeroSigDevice);
            itemInfo.GetValueString(ref text);

            // Empty or "-" means no device, and m_dwDisableItemID stays 0. Otherwise the text is a
            // letter followed by a decimal number; a non-numeric remainder makes Convert.ToInt32
            // throw.
            if(!String.IsNullOrEmpty(text) && "-" != text)
            {
                string device = text.Substring(0, 1);
                int deviceNo = Convert.ToInt32(text.Substring(1, text.Length - 1));

                if("D" == device)
                {
                    // Integer division groups device numbers by 6, and each group adds 11 to the
                    // ID. Example D7500: (7999-7500-5)/6 = 494/6 = 82, plus 1 = 83, times 11 =
                    // 913, so the result is 913 IDs past the node's item.
                    m_dwDisableItemID = itemInfo.ItemID + Convert.ToUInt32(((7999 - deviceNo - 5) / 6 + 1) * 11);
                }
                else if("R" == device)
                {
                    m_dwDisableItemID = itemInfo.ItemID + Convert.ToUInt32(((32767 - deviceNo - 5) / 6 + 1) * 11);
                }

                // Offsets of 1100 or more clear the ID again. Example D7400: (594/6 + 1) * 11 =
                // 1100, which gives 0. A letter other than D or R never sets the ID at all.
                if(m_dwDisableItemID >= itemInfo.ItemID + 1100)
                {
                    m_dwDisableItemID = 0;
                    //設定不可能、表示されないので無視。
                }
            }
        }

        public void OnTableDataChangedPosOne(ComboBox comBox, bool bRestore)
        {
            // Applies a table-data selection to the position tables. It stores the choice in the
            // axis-1 item, sets the device-init combo state, shows or hides the effective rows,
            // fills or clears each position entry and recomputes validity.
            ParameterChannelItemInfo itemInfoCurTableData = this.GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1);

            string text = "";
            itemInfoCurTableData.GetValueString(ref text);
            // Without bRestore, an unchanged selection returns before anything is touched.
            if (!bRestore && text == comBox.SelectedItem.ToString())
            {
                return;
            }

            // Only group 2's view writes the selection back; the other groups reuse the stored
            // value.
            if(2 == m_GroupID)
            {
                itemInfoCurTableData.SetValueString(comBox.SelectedItem.ToString());
            }

            DeviceInitOperateSet();

            ushort endGroupId = 0;
            if (m_bAddHighSpeedIO)
            {
                endGroupId = 3;//繰返しにより3回分処理
            }
            else
            {
                endGroupId = 5; //デバイスの初期化により4回分処理
            }

            /****** 1軸分処理用始め ******/
            for (ushort i = 2; i <= endGroupId; i++)
            {
                // Without bRestore, or from group 2's view, every group from 2 to endGroupId is
                // processed. A restore from another group's view processes only that group.
                // Example: a restore with m_GroupID 3 skips group 2 and handles group 3 only.
                if ((!bRestore) || (2 == m_GroupID) || (i == m_GroupID))
                {
                    // Row visibility changes only for the group on screen: index 0 hides rows
                    // RowIndexPosEffectiveStart to RowIndexPosEffectiveEnd, and any other index
                    // shows them.
                    if(m_GroupID == i)
                    {
                        for (int iRowId = RowIndexPosEffectiveStart; iRowId <= RowIndexPosEffectiveEnd; iRowId++)
                        {
                            if (comBox.SelectedIndex == 0)
                            {
                                this.FlexGrid.Rows[iRowId].Visible = false;
                            }
                            else
                            {
                                this.FlexGrid.Rows[iRowId].Visible = true;
                            }
                        }
                    }

                    uint iItemID = 0;

                    if (2 == i)
                    {
                        iItemID = 210002;
                    }
                    else if (3 == i)
                    {
                        iItemID = 310002;
                    }
                    else if (4 == i)
                    {
                        iItemID = 410002;
                    }
                    else if (5 == i)
                    {
                        iItemID = 510002;        // 固有パラメータ情報ファイルには、軸1-4の順番に登録されている。
                    }

                    // The entries are 100 item IDs spaced by 11 from the group's base, for example
                    // 210002, 210013, up to 210002 + 99*11 = 211091. Index 0 writes "-" into each;
                    // other indexes clear them.
                    for (uint j = 1; j <= 100; j++)
                    {
                        ParameterChannelItemInfo item = this.GetParameterItemController().GetItemInfo_ItemID(iItemID + ((j - 1) * 11));
                        if (comBox.SelectedIndex == 0)
                        {
                            item.SetValueString("-");
                        }
                        else
                        {
                            item.SetValueString("");
                        }
                    }

                    // These are recomputed per group, so after the loop m_dwDisableItemID and
                    // m_dwDisableGroupID hold the values of the last group processed.
                    SetPosDisableStartItem(i);
                    SetPosItemValid(i);
                }
            }
            /****** 1軸分処理用終わり ******/

            GetParameterItemController().ChangeValiableItem();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), default(EventType), default(EventParam));
        }

        private void OnPosDataRestore(bool bRestore,ushort wGroupID)
        {
            // Extension-mode reset of one group's position table. It clears the 100 entries,
            // recomputes the disable start and validity, then notifies as OnTableDataChangedPosOne
            // does. Only groups 2 and 3 map to a base ID here.
            uint iItemID = 0;

            switch(wGroupID)
            {
                    case 2:
                        iItemID = 210002;
                        break;
                    case 3:
                        iItemID = 310002;
                        break;
                    default:
                        break;
            }

            for (uint j = 1; j <= 100; j++)
            {
                ParameterChannelItemInfo item = this.GetParameterItemController().GetItemInfo_ItemID(iItemID + ((j - 1) * 11));
                item.SetValueString("");
            }

            SetPosDisableStartItem(wGroupID);
            SetPosItemValid(wGroupID);

            GetParameterItemController().ChangeValiableItem();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), default(EventType), default(EventParam));
        }

        public void SetDeviceInitilizeCombox(ParameterChannelItemInfo itemInfo)
        {
            uint dwSelectID = 0;
            if(ITEM_ID_DEVICE_INI_AXIS1 == itemInfo.ItemID
            || ITEM_ID_DEVICE_INI_AXIS2 == itemInfo.ItemID
            || ITEM_ID_DEVICE_INI_AXIS3 == itemInfo.ItemID
            || ITEM_ID_DEVICE_INI_AXIS4 == itemInfo.ItemID
            )
            {
                // Each name is inserted at the index given by its dwItemID, so combo positions
                // equal selection IDs. Each ID must be no greater than the number of entries
                // already inserted, or Insert throws.
                this.CmbDeviceInitialize.Items.Clear();

                for(int iDex=0; iDex<itemInfo.ComboInfo.Count; iDex++)
                {
                    this.CmbDeviceInitialize.Items.Insert((int)itemInfo.ComboInfo[iDex].dwItemID, itemInfo.ComboInfo[iDex].szItemName);
                }

                itemInfo.GetValueSelectID(ref dwSelectID);
                // The selection is made by index equal to the stored selection ID.
                this.CmbDeviceInitialize.SelectedIndex = (int)dwSelectID;
            }
        }

        public void OnDeviceInitSelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            ParameterChannelItemInfo itemInfo = null;

            uint dwSelectID = 0;

            // Maps the shown group (2 to 5) to its axis device-initialize item; other groups
            // return.
            if(2 == m_GroupID)
            {
                itemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ITEM_ID_DEVICE_INI_AXIS1);
            }
            else if(3 == m_GroupID)
            {
                itemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ITEM_ID_DEVICE_INI_AXIS2);
            }
            else if(4 == m_GroupID)
            {
                itemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ITEM_ID_DEVICE_INI_AXIS3);
            }
            else if(5 == m_GroupID)
            {
                itemInfo = this.GetParameterItemController().GetItemInfo_ItemID(ITEM_ID_DEVICE_INI_AXIS4);
            }
            else
            {
                return;
            }

            itemInfo.GetValueSelectID(ref dwSelectID);

            // The value is written and the event fired only when the combo index differs from the
            // stored selection ID, so selecting the stored index changes nothing.
            if (ctrl.SelectedIndex != dwSelectID)
            {
                itemInfo.SetValueString(ctrl.SelectedItem.ToString());
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, Convert.ToUInt32(m_szItemID), default(EventType), default(EventParam));
            }
        }

        public void DeviceInitOperateSet() // CH/軸変更時の初期化設定操作
        {
            uint dwSelectID = 0;
            GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1).GetValueSelectID(ref dwSelectID);
            // Selection ID 0 of the axis-1 table data disables the device-initialize combo; any
            // other ID enables it.
            if(dwSelectID == 0)
            {
                this.CmbDeviceInitialize.Enabled = false;
            }
            else // それ以外
            {
                this.CmbDeviceInitialize.Enabled = true;
            }
        }

        //====================
        //機能拡張なし時のみ

        public void UpdateItemValid(RowColEventArgs e) // 軸1のON、OFF連動使用有無
        {
            // The edited cell's item is found through the item ID stored as its user data by
            // BuildCellPoint.
            ParameterChannelItemInfo itemInfoCur = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));

            uint dwSelectID = 0;
            itemInfoCur.GetValueSelectID(ref dwSelectID);
            if(dwSelectID == 1) // OFF連動使用有無 == 無し
            {
                return;
            }

            ParameterChannelItemInfo itemInfoCur1 = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(8, e.Col));
            uint dwSelectID1 = 0;
            itemInfoCur1.GetValueSelectID(ref dwSelectID1);
            if(dwSelectID1 == 0) // ON/OFF出力可否 == 無し
            {
                return;
            }

            // This method only enables items: rows 9 to RowNumSwitchingControl in the edited
            // column become valid once both checks above pass. Nothing is disabled here.
            for (int i = 9; i <= RowNumSwitchingControl; i++)
            {
                ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));
                itemInfo.ItemValid = true;
            }

            this.GetParameterItemController().ChangeValiableItem(); //feed an event to controller
            UpdateGrid();           
        }

        public void UpdateItemError(RowColEventArgs e) // ON/OFF出力可否: なしなら、該当軸のON, OFF信号エラー解除する
        {
            ParameterChannelItemInfo itemInfoCur = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));
            uint dwSelectID = 0;
            itemInfoCur.GetValueSelectID(ref dwSelectID);
            if(dwSelectID != 0)
            {
                return;
            }

            // Clears errors from the edited row down to ColIndexZeroSignal in the same column. If
            // e.Row is already past that bound, no item changes, but the controller and grid are
            // still refreshed.
            for (int i = e.Row; i <= ColIndexZeroSignal; i++)
            {
                ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));
                itemInfo.ItemError = false;
            }

            GetParameterItemController().ChangeValiableItem();
            UpdateGrid();
        }

        public void UpdateOutputDeviceNo(RowColEventArgs e) // 軸1の出力デバイスが変更されたら、軸2-4にも反映
        {
            ParameterChannelItemInfo itemInfoCur = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));
            // Items with a reference error are not propagated to other rows.
            if(itemInfoCur.ItemRefError)
            {
                return;
            }

            string text = this.FlexGrid.GetData(e.Row, e.Col).ToString();
            if (!String.IsNullOrEmpty(text)) // デバイス指定入力時
            {
                // Rows 0 and 1 are skipped; every row from 2 on in the edited column receives the
                // entered text.
                for (int i = 2; i < this.FlexGrid.Rows.Count; i++)
                {
                    ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));
                    itemInfo.SetValueString(text);
                }
            }
            else // 出力デバイス指定、なし選択によりデバイス入力クリア時
            {
                // Empty text clears those same rows instead.
                for (int i = 2; i < this.FlexGrid.Rows.Count; i++)
                {
                    ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));
                    itemInfo.SetValueString("");
                }
            }

            GetParameterItemController().ChangeValiableItem();
            UpdateGrid();
        }
        //====================

        public void BuildCellPoint(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            CellStyle style;

            // Types 2 and 3 get a right-aligned string style and types 6 and 31 a left-aligned
            // one. Each style is named by the item ID, and the ID is stored as the cell's user
            // data, which the update handlers read back. Other types fall back to BuildCell.
            switch(ItemInfo.ItemType)
            {
            case 3:
                {
                    style = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    style.DataType = typeof(String);
                    style.TextAlign = TextAlignEnum.RightCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, style);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                }
                break;
            case 6:
            case 31:
                {
                    style = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    style.DataType = typeof(String);
                    style.TextAlign = TextAlignEnum.LeftCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, style);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                }
                break;
            case 2:
                {
                    style = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                    style.DataType = typeof(String);
                    style.TextAlign = TextAlignEnum.RightCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, style);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                }
                break;
            default:
                BuildCell(ItemInfo, iRow, iCol);
                break;
            }
        }

        public void RestoreCHDefaultData(ushort wGroupID)
        {
            // Defaults come first; the pass below then re-syncs each combo from its restored
            // value.
            RestoreDefaultValue(wGroupID);

            foreach (ParameterChannelItemInfo itemInfo in GetParameterItemController())
            {
                if(itemInfo.DispCol != -1 || itemInfo.DispRow != -1)
                {
                    // Combos are refreshed for the point-table, 31001, output-data and
                    // point-number items. Because of the else-if chain, a combo item is not also
                    // enabled; other items in display columns 2, 4 and 6 are enabled.
                    if(ItemIDPointTblData == itemInfo.ItemID)
                    {
                        SetTableDataCombox(itemInfo);
                    }
                    else if(31001 == itemInfo.ItemID)
                    {
                        SetCountCHCombox(itemInfo);
                    }
                    else if(ItemIDOutPutData == itemInfo.ItemID)
                    {
                        SetOutputDataCombox(itemInfo);
                    }
                    else if(ItemIDPointNum == itemInfo.ItemID)
                    {
                        SetPointNumCombox(itemInfo);
                    }
                    //switching control
                    else if (4 == itemInfo.DispCol || 6 == itemInfo.DispCol || 2 == itemInfo.DispCol)
                    {
                        itemInfo.ItemValid = true;
                    }
                }
            }

            this.GetParameterItemController().ChangeValiableItem();
            UpdateGrid();
        }

        public void DoCancelCHData(ParameterChannelItemInfo ItemInfo)
        {
            // Only group 3 items refresh their combo from the cancelled value.
            if(3 == ItemInfo.GroupID)
            {
                if(ItemIDPointTblData == ItemInfo.ItemID)
                {
                    SetTableDataCombox(ItemInfo);
                }
                if(31001 == ItemInfo.ItemID)
                {
                    SetCountCHCombox(ItemInfo);
                }
                if(ItemIDOutPutData == ItemInfo.ItemID)
                {
                    SetOutputDataCombox(ItemInfo);
                }
                if(ItemIDPointNum == ItemInfo.ItemID)
                {
                    SetPointNumCombox(ItemInfo);
                }
            }
        }

        public void UpdatePointDeviceNo(RowColEventArgs e)
        {
            ParameterChannelItemInfo itemInfoCur = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));
            if(itemInfoCur.ItemRefError)
            {
                return;
            }

            string text = this.FlexGrid.GetData(e.Row, e.Col).ToString();
            if (!String.IsNullOrEmpty(text) && "-" != text) // format:D0000 -> "D", 0
            {
                string device = text.Substring(0, 1); // [0]は0から始まる
                int deviceNo = Convert.ToInt32(text.Substring(1, text.Length - 1));

                uint dwBoundary = 0;
                // Rows from 2 on in the edited column get device numbers 4 apart, starting 4 past
                // the entered one. Example D100: row 2 gets D104 and row 3 gets D108.
                for (int i = 2; i < this.FlexGrid.Rows.Count; i++)
                {
                    ParameterChannelItemInfo itemInfo = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(i, e.Col));
                    // Each row is reset first, so a row whose number falls out of range ends up
                    // reset and unset.
                    itemInfo.InitializeItem();

                    deviceNo += 4;

                    // Numbers outside 0 to 7996 for D, or 0 to 32764 for R, are not written. Other
                    // letters write nothing and never set the boundary.
                    if ("D" == device && 7996 >= deviceNo && 0 <= deviceNo) // デバイス番号値の上限 と デバイス番号0未満
                    {
                        itemInfo.SetValueString(device + deviceNo.ToString());
                    }
                    else if ("R" == device && 32764 >= deviceNo && 0 <= deviceNo) // デバイス番号値の上限 と デバイス番号0未満
                    {
                        itemInfo.SetValueString(device + deviceNo.ToString());
                    }

                    //出カデバイス範囲チェック
                    if ("D" == device && 7996 < deviceNo)
                    {
                        // The first row past the limit fixes dwBoundary at its item ID minus 1.
                        // Example D7990: row 2 gets D7994, row 3 reaches 7998, which is above
                        // 7996, so dwBoundary becomes row 3's ID minus 1.
                        if (dwBoundary == 0)
                        {
                            dwBoundary = itemInfo.ItemID - 1;
                        }
                    }
                    else if ("R" == device && 32764 < deviceNo)
                    {
                        if (dwBoundary == 0)
                        {
                            dwBoundary = itemInfo.ItemID - 1;
                        }
                    }
                }

                // Each displayed item with an ID at or above dwBoundary is disabled and every
                // other one enabled. With no overflow (dwBoundary 0), every displayed item is
                // enabled.
                foreach (ParameterChannelItemInfo itemInfo in GetParameterItemController())
                {
                    if (itemInfo.DispCol != -1 || itemInfo.DispRow != -1)
                    {
                        if (dwBoundary != 0 && itemInfo.ItemID >= dwBoundary)
                        {
                            itemInfo.ItemValid = false;
                        }
                        else
                        {
                            itemInfo.ItemValid = true;
                        }
                    }
                }
            }
            else
            {
                //出カデバイスがクリアされた場合ポイントデバイスをクリア
                foreach(ParameterChannelItemInfo itemInfo in GetParameterItemController())
                {
                    if(itemInfo.DispCol != -1 || itemInfo.DispRow != -1)
                    {
                        // Column-3 items other than type 7 are reset and emptied.
                        if(3 == itemInfo.DispCol && 7 != itemInfo.ItemType)
                        {
                            itemInfo.InitializeItem();
                            itemInfo.SetValueString("");
                        }
                        //switching control使用する/しない関係なく、出力ON/OFF、ポイント、ゼロ点は、CHが有効な時活性状態にする。
                        else if (4 == itemInfo.DispCol || 6 == itemInfo.DispCol || 2 == itemInfo.DispCol)
                        {
                            itemInfo.ItemValid = true;
                        }
                    }
                }
            }
            GetParameterItemController().ChangeValiableItem();
            UpdateGrid();
        }
      
        // 出力データは英文字入力を許可しない (出力データ: 入力文字列は大文字に変換する)
        public void CheckOutputData(RowColEventArgs e)
        {
            string text = this.FlexGrid.GetData(e.Row, e.Col).ToString();
            if (!String.IsNullOrEmpty(text)) // デバイス指定入力時
            {
                ParameterChannelItemInfo itemInfoCur = this.GetParameterItemController().GetItemInfo_ItemID((uint)this.FlexGrid.GetUserData(e.Row, e.Col));

                // The text is trimmed and upper-cased with the application culture, then written
                // both to the item and directly into the grid cell at the item's display position.
                // Empty text leaves everything untouched, including the grid refresh.
                text = text.Trim();
                text = text.ToUpper(GXW3CultureInfo.CurrentCulture);
                itemInfoCur.SetValueString(text);
                FlexGrid[itemInfoCur.DispRow, itemInfoCur.DispCol] = text;

                UpdateGrid();
            }
        }
    }
}
