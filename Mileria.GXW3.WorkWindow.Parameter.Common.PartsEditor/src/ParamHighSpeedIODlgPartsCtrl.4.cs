/*
 * Builds and switches the grid view of a channel parameter editor, and keeps four separate combo
 * boxes in step with the parameter item controller. SwitchingShowGroup is the entry point. It
 * stores the group, refreshes the controller's show information and column settings, then picks
 * one grid builder from m_szItemID and m_GroupID. After that it runs the post-build steps. Every
 * builder clears the grid down to its header row and sizes the columns from m_wParallelCount. It
 * then walks the controller's items to add row headers and cells. In the group-3 counter layout,
 * some items go to CmbCountCH, CmbOutputData, CmbPointNum or CmbTableData instead of grid cells.
 * Their change handlers store the new value, fire EVENT_TYPE_PROP_CHANGED and call
 * ChangeValiableItem.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Parameter.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
    {
        #region ListControl
        /// <summary>位置決め制御グループ3表示用</summary>
        public void BuildGridPonitHorizontal()
        {
            // Handlers are removed before the grid is cleared, so that Clear and RemoveRange do
            // not call into edit, selection or drawing logic partway through a rebuild. Removing
            // each handler before adding it again keeps a handler that was attached once from
            // being attached twice across repeated rebuilds.
            this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit -= new RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit -= new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.BeforeEdit -= new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            this.FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange -= new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit -= new RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick -= new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            // ParameterGrid_AfterSelChangeCnt is only removed here and is not added back below, so
            // it stays unsubscribed after this rebuild.
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            btnCut.Click -= new System.EventHandler(this.Cut_Click);
            btnCopy.Click -= new System.EventHandler(this.Copy_Click);
            btnPaste.Click -= new System.EventHandler(this.Paste_Click);

            // RemoveRange starts at index 1, so only row 0 survives to carry the column captions.
            // For example, 10 rows become 1 after 9 are removed from index 1.
            this.FlexGrid.Clear();
            this.FlexGrid.Rows.RemoveRange(1, this.FlexGrid.Rows.Count - 1);

            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.BeforeEdit += new RowColEventHandler(this.ParameterGrid_BeforeEdit);
            this.FlexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick += new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            btnCut.Click += new System.EventHandler(this.Cut_Click);
            btnCopy.Click += new System.EventHandler(this.Copy_Click);
            btnPaste.Click += new System.EventHandler(this.Paste_Click);

            // .NET4.0対応 FlexGridのContextMenuではFlexGrid上で右click時、FlexGridの表示に戻ってしまうため、外す
            this.FlexGrid.ContextMenu = null;
            // m_wParallelCount is filled by getShowInformationColSetting in SwitchingShowGroup, so
            // that call has to come first. BuildPointGridTitle writes to Cols[1] through Cols[6],
            // so this count needs to be at least 7 for that layout.
            this.FlexGrid.Cols.Count = m_wParallelCount;
            this.FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;
            BuildPointGridTitle();

            // An item is placed when either its DispCol or its DispRow is set; only items with
            // both at -1 are skipped.
            foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
            {
                if (((-1 != ItemInfo.DispCol) || (-1 != ItemInfo.DispRow)))
                {
                        // Item 31001 is not drawn in the grid. It fills CmbCountCH, and
                        // OnCountCHSelectedValueChanged and ComboItem_FocusEnter look up the same
                        // ID for that combo.
                        if (31001 == ItemInfo.ItemID)
                        {
                            if (null != ItemInfo)
                            {
                                SetCountCHCombox(ItemInfo);
                            }
                        }
                        else if (ItemIDOutPutData == ItemInfo.ItemID)
                        {
                            if (null != ItemInfo)
                            {
                                // SetPointNumCombox reads CmbOutputData.SelectedItem, so the
                                // output data combo needs a selection before the point count item
                                // is reached in this loop.
                                SetOutputDataCombox(ItemInfo);
                            }
                        }
                        else if (ItemIDPointNum == ItemInfo.ItemID)
                        {
                            if (null != ItemInfo)
                            {
                                SetPointNumCombox(ItemInfo);
                            }
                        }
                        else if (ItemIDPointTblData == ItemInfo.ItemID)
                        {
                            if (null != ItemInfo)
                            {
                                SetTableDataCombox(ItemInfo);
                            }
                        }
                        else
                        {
                            // Several items can share one DispRow, one per parallel index. Only
                            // the item with ParallelIndex 1 creates the row header, and the others
                            // add only their cells to that row.
                            if (1 == ItemInfo.ParallelIndex)
                            {
                                Row objCharacteristicRow = this.FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                                // The item ID is stored as user data in column 0 of the header
                                // row. A tree node level is set, and level 0 rows are drawn bold.
                                this.FlexGrid.SetUserData(ItemInfo.DispRow, 0, ItemInfo.ItemID);
                                objCharacteristicRow.IsNode = true;
                                objCharacteristicRow.Node.Level = (Int32)ItemInfo.ItemLevel;
                                if (0 == objCharacteristicRow.Node.Level)
                                {
                                    objCharacteristicRow.StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                                }
                                // Background and border use the same control color, so the header
                                // rows show no visible horizontal lines between them.
                                objCharacteristicRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                                objCharacteristicRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                                objCharacteristicRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                            }
                            // Cells are built for every parallel index, including the first, at
                            // the item's own row and column.
                            BuildCellHorizontal(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                        }
                }
            }

            // Column 0 holds the header user data and is hidden. With two fixed columns, column 1
            // (the position number caption) stays frozen while the rest scroll.
            this.FlexGrid.Cols[0].Visible = false;
            this.FlexGrid.Cols.Fixed = 2;
        }

        /// <summary>位置決め制御グループ3の画面ヘッダ部を表示する</summary>
        public void BuildPointGridTitle()
        {
            // Captions are set only for the counter item in group 3. In any other state the column
            // captions are left unchanged.
            if (ItemIDCount == m_szItemID)
            {
                if (3 == m_GroupID)
                {
                    this.FlexGrid.Cols[1].Caption = HSIOTitlePosNo;
                    this.FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.FlexGrid.Cols[2].Caption = HSIOTitleCounterValidSet;
                    this.FlexGrid.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                    
                    this.FlexGrid.Cols[3].Caption = HSIOPosDevice;
                    this.FlexGrid.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.FlexGrid.Cols[4].Caption = HSIOTitleCounterCompVal;
                    this.FlexGrid.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.FlexGrid.Cols[5].Caption = HSIOTitleCounterOutputDevice;
                    this.FlexGrid.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.FlexGrid.Cols[6].Caption = HSIOTitleCounterOutputData16;
                    this.FlexGrid.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
            }
        }

        /// <summary>入力パルス高速入力の入力処理方式プロパティをリストに配置する</summary>
        /// <param name="ItemInfo">入力パルス高速入力の入力処理方式プロパティ</param>
        public void SetCountCHCombox(ParameterChannelItemInfo ItemInfo)
        {
            string strComboItem = "";

            // The list is rebuilt from the item's ComboInfo names in order. The current value
            // string is then selected by matching it against those names.
            CmbCountCH.Items.Clear();
            for (int ComboItemIndex = 0; ComboItemIndex < ItemInfo.ComboInfo.Count; ComboItemIndex++)
            {
                CmbCountCH.Items.Add(ItemInfo.ComboInfo[ComboItemIndex].szItemName);
            }
            ItemInfo.GetValueString(ref strComboItem);
            // The selected text equals the stored value, so a value-changed handler that compares
            // the two finds no difference and writes nothing back.
            CmbCountCH.SelectedItem = strComboItem;
        }

        /// <summary>位置決め制御グループ3:データ制御プロパティをリストに配置する</summary>
        /// <param name="ItemInfo">入力パルス高速入力の入力処理方式プロパティ</param>
        public void SetOutputDataCombox(ParameterChannelItemInfo ItemInfo)
        {
            string strComboItem = "";

            // Same fill-then-select pattern as SetCountCHCombox, applied to the output data combo.
            CmbOutputData.Items.Clear();
            for (int ComboItemIndex = 0; ComboItemIndex < ItemInfo.ComboInfo.Count; ComboItemIndex++)
            {
                CmbOutputData.Items.Add(ItemInfo.ComboInfo[ComboItemIndex].szItemName);
            }
            ItemInfo.GetValueString(ref strComboItem);
            CmbOutputData.SelectedItem = strComboItem;
        }

        /// <summary>位置決め制御グループ3:位置決め点数プロパティをリストに配置する</summary>
        /// <param name="ItemInfo">入力パルス高速入力の入力処理方式プロパティ</param>
        public void SetPointNumCombox(ParameterChannelItemInfo ItemInfo)
        {
            CmbPointNum.Items.Clear();
            CmbPointNum.Items.Clear();
            // The text is blanked before refilling, so that a stale entry does not stay visible
            // while the list changes.
            CmbPointNum.Text = "";

            // This compares the output data combo's current selection, so CmbOutputData must
            // already hold a selection. In data transfer mode the list is the integers 1 and 2.
            // Otherwise it is the item's ComboInfo names.
            if (HSIOPosDataTrans == CmbOutputData.SelectedItem.ToString())
            {
                // HSIOPosDataTrans:1:データ転送
                for (int iCount = 1; iCount <= 2; iCount++)
                {
                    CmbPointNum.Items.Add(iCount);
                }
            }
            else
            {
                for (int iCount = 0; iCount < ItemInfo.ComboInfo.Count; iCount++)
                {
                    CmbPointNum.Items.Add(ItemInfo.ComboInfo[iCount].szItemName);
                }
            }

            // The value is shown through Text as the decimal form of the select ID, not matched as
            // a list item. For example, select ID 2 displays as "2".
            uint dwComboItem = 0;
            ItemInfo.GetValueSelectID(ref dwComboItem);
            CmbPointNum.Text = dwComboItem.ToString();
        }

        /// <summary>位置決め制御グループ3:データ制御変更時、位置決め点数選択列を変更</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        public void OnOutputDataSelectedValueChanged(Object sender, System.EventArgs e)
        {
            // The handler accepts only a ComboBox sender; anything else stops here with a debug
            // assertion.
            ComboBox Combo = sender as ComboBox;
            if (null == Combo)
            {
                Debug.Assert(false);
                return;
            }

            // The stored string is compared with the new selection. A selection that already
            // equals the stored value, such as one set while filling the list, causes no write, no
            // event and no list rebuild.
            if (ItemIDCount == m_szItemID)
            {
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDOutPutData);
                string strTempCombo = "";
                ItemInfo.GetValueString(ref strTempCombo);
                if (strTempCombo != Combo.SelectedItem.ToString())
                {
                    // The value is stored before the event fires, so listeners that read the item
                    // see the new value.
                    ItemInfo.SetValueString(Combo.SelectedItem.ToString());
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.EVENT_TYPE_PROP_CHANGED, EventParam.None);

                    // データ制御>位置決め点数の箇所に増設する
                    CmbPointNum.Items.Clear();
                    CmbPointNum.Text = "";

                    if (HSIOPosDataTrans == Combo.SelectedItem.ToString())
                    {
                        // HSIOPosDataTrans:1:データ転送
                        for (int iCount = 1; iCount <= 2; iCount++)
                        {
                            CmbPointNum.Items.Add(iCount);
                        }
                    }
                    else
                    {
                        for (int iCount = 1; iCount <= 16; iCount++)
                        {
                            CmbPointNum.Items.Add(iCount);
                        }
                    }
                    // Index 0 selects 1 in both lists. This resets the point count whenever the
                    // data control mode changes.
                    CmbPointNum.SelectedIndex = 0;
                    // ChangeValiableItem runs last, after the value is stored and the event has
                    // fired.
                    GetParameterItemController().ChangeValiableItem();
                }
            }
        }

        /// <summary>位置決め制御グループ3:比較結果出力を変更</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        public void OnCountCHSelectedValueChanged(Object sender, System.EventArgs e)
        {
            ComboBox Combo = sender as ComboBox;
            if (null == Combo)
            {
                Debug.Assert(false);
                return;
            }

            if (ItemIDCount == m_szItemID)
            {
                // This uses the same item ID 31001 that BuildGridPonitHorizontal routes to
                // SetCountCHCombox.
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(31001);
                string strTempCombo = "";
                ItemInfo.GetValueString(ref strTempCombo);
                // As with the output data combo, an unchanged selection skips the write, the event
                // and ChangeValiableItem.
                if (strTempCombo != Combo.SelectedItem.ToString())
                {
                    ItemInfo.SetValueString(Combo.SelectedItem.ToString());
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.EVENT_TYPE_PROP_CHANGED, EventParam.None);
                    GetParameterItemController().ChangeValiableItem();
                }
            }
        }

        /// <summary>位置決め制御グループ3:位置決め点数を変更</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        public void OnPointNumSelectedValueChanged(Object sender, System.EventArgs e)
        {
            ComboBox Combo = sender as ComboBox;
            if (null == Combo)
            {
                Debug.Assert(false);
                return;
            }

            if (ItemIDCount == m_szItemID)
            {
                // The selected item may be an integer added by the list rebuild. ToString turns it
                // into the same text form the stored string is compared in, for example 2 becomes
                // "2".
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDPointNum);
                string strTempCombo = "";
                ItemInfo.GetValueString(ref strTempCombo);
                if (strTempCombo != Combo.SelectedItem.ToString())
                {
                    ItemInfo.SetValueString(Combo.SelectedItem.ToString());
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.EVENT_TYPE_PROP_CHANGED, EventParam.None);
                    GetParameterItemController().ChangeValiableItem();
                }
            }
        }

        /// <summary>コンボボックスが選択された時のパラメータ説明欄設定処理</summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータを格納しているEventArgs</param>
        private void ComboItem_FocusEnter(object sender, System.EventArgs e)
        {
            // Guidance is sent only while the group-3 counter layout is shown, since these combos
            // are used only there.
            if ((ItemIDCount == m_szItemID ) && (3 == m_GroupID))
            {
                // Each combo is mapped to its parameter item by reference equality on sender. An
                // unrecognized sender leaves ItemInfo null and stops with a debug assertion.
                ParameterChannelItemInfo ItemInfo = null;
                // パラメータ説明欄設定
                if (sender == CmbTableData)
                {
                    ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDPointTblData);
                }
                else if (sender == CmbCountCH)
                {
                    ItemInfo = GetParameterItemController().GetItemInfo_ItemID(31001);
                }
                else if (sender == CmbOutputData)
                {
                    ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDOutPutData);
                }
                else if (sender == CmbPointNum)
                {
                    ItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDPointNum);
                }
                if (null == ItemInfo)
                {
                    Debug.Assert(false);
                    return;
                }
                // The item's description is sent as an UpdateGuidance event, so the description
                // area follows whichever combo took focus.
                m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, ItemInfo.GetDescription());
            }
        }

        /// <summary>
        /// テーブルデータ列追加
        /// </summary>
        /// <param name="ItemInfo">項目情報</param>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        public void BuildCellHighTable(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            // A cell style named after the item ID is created and applied to one cell, and the
            // item ID is stored as that cell's user data. Types not listed fall back to
            // base.BuildCell.
            CellStyle objCellStyleList;
            ushort TypeInfo = ItemInfo.ItemType;
            switch (TypeInfo)
            {
                case (ushort)PropertyType.PropertyTypeCombo:  //0x07
                case (ushort)PropertyType.PropertyTypeCombo_List:  //0x08
                    {
                        string strComboItem = "";
                        // The combo names are joined with a pipe after each one, for example "A"
                        // and "B" give "A|B|". C1FlexGrid reads this as a drop-down list for the
                        // cell.
                        for (int ComboItemIndex = 0; ComboItemIndex < ItemInfo.ComboInfo.Count; ComboItemIndex++)
                        {
                            strComboItem = strComboItem + ItemInfo.ComboInfo[ComboItemIndex].szItemName + "|";
                        }
                        objCellStyleList = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        objCellStyleList.ComboList = strComboItem;
                        objCellStyleList.DataType = typeof(string);
                        objCellStyleList.TextAlign = TextAlignEnum.LeftCenter;

                        this.FlexGrid.SetCellStyle(iRow, iCol, objCellStyleList);
                        this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                        break;
                    }
                // These types get a left-aligned string cell with no drop-down list attached here.
                case (ushort)PropertyType.PropertyTypeID_ComboList://0x06
                case (ushort)PropertyType.PropertyTypeNetworkNo:// 0x1F
                    {
                        objCellStyleList = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        objCellStyleList.DataType = typeof(string);
                        objCellStyleList.TextAlign = TextAlignEnum.LeftCenter;
                        this.FlexGrid.SetCellStyle(iRow, iCol, objCellStyleList);
                        this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                        break;
                    }
                // Strings are right-aligned, numbers are centered, and both are stored with a
                // string data type.
                case (ushort)PropertyType.PropertyTypeString:  //0x02
                    {
                        objCellStyleList = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        objCellStyleList.DataType = typeof(string);
                        objCellStyleList.TextAlign = TextAlignEnum.RightCenter;
                        this.FlexGrid.SetCellStyle(iRow, iCol, objCellStyleList);
                        this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                        break;
                    }
                case (ushort)PropertyType.PropertyTypeNum: //0x03
                    {
                        objCellStyleList = this.FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        objCellStyleList.DataType = typeof(string);
                        objCellStyleList.TextAlign = TextAlignEnum.CenterCenter;

                        this.FlexGrid.SetCellStyle(iRow, iCol, objCellStyleList);
                        this.FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                        break;
                    }

                default:
                    {
                        base.BuildCell(ItemInfo, iRow, iCol);
                        break;
                    }
            }
        }

        /// <summary>[Excelコピペ用]パラメータの項目のタイトルの表示選択</summary>
        /// <returns>0:標準タイトル以外, 1:位置決め制御グループ3, 2:位置決め点表示</returns>
        public int JudgeViewforOptionPrint()
        {
            // Returns 1 only for the counter item in group 3. Returns 2 for the position item in
            // groups 2 to 5. Everything else returns 0, for example the position item in group 1.
            if (ItemIDCount == m_szItemID)
            {
                if (3 == m_GroupID)
                {
                    return 1;
                }
            }
            if (ItemIDPos == m_szItemID)
            {
                if (2 == m_GroupID)
                {
                    return 2;
                }
                if (3 == m_GroupID)
                {
                    return 2;
                }
                if (4 == m_GroupID)
                {
                    return 2;
                }
                if (5 == m_GroupID)
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>各グループの表示設定を行う</summary>
        /// <param name="wGroupID">設定グループID</param>
        /// <param name="bShowBaseEditor">BaseEditorの切替フラグ</param>
        public override void SwitchingShowGroup(ushort wGroupID, bool bShowBaseEditor = true)
        {
            // m_GroupID is stored first because SetGridTitleType, the grid builders and
            // JudgeViewforOptionPrint all read it.
            m_GroupID = wGroupID;
            // リストの表示設定
            // リストの再描画をオフ
            bool Redraw = this.FlexGrid.Redraw;
            // The earlier Redraw value is saved and restored at the end rather than forced on, so
            // a caller that had already turned redraw off keeps it off.
            this.FlexGrid.Redraw = false;

            // 表示情報を現在の選択グループに合わせて再設定
            if (ItemIDCount == m_szItemID)
            {
                // For the counter item, groups 1 and 6 use the high-speed counter variant of the
                // show information. Every other group, and every other item, uses
                // ChangeShowInformation.
                if (1 == wGroupID
                    || 6 == wGroupID)
                {
                    GetParameterItemController().ChangeHSCounterShowInformation(wGroupID);
                }
                else
                {
                    GetParameterItemController().ChangeShowInformation(wGroupID);
                }
            }
            else
            {
                GetParameterItemController().ChangeShowInformation(wGroupID);
            }

            // 表示リスト取得.
            GetParameterItemController().getShowInformationColSetting(wGroupID
            , ref m_wParallelCount
            , ref m_szParallelTitle
            , ref m_wParallelTopNo);

            // エディターコントロールの表示化を行う.
            if (bShowBaseEditor)
            {
                // bShowBaseEditor defaults to true. Passing false refreshes the grid without
                // changing which editor control is shown.
                CommonFunction.ShowEditorControl(this.Parent, this);
            }

            //集約リストの頭タイトル表示有無の設定
            SetGridTitleType();

            // The position item in any group other than 1 is built horizontally. The device number
            // is then read back from cell row 1, column 2 before the table data and row visibility
            // are set.
            if ((ItemIDPos == m_szItemID)
                && (1 != m_GroupID))
            {
                //First,BuildGrid で描画
                BuildGridHorizontal();

                // 位置決め制御グループ2の軸の機番号を画面の格納場所から取得して更新
                RowColEventArgs rowColEventArgs = new RowColEventArgs(1, 2);
                this.UpdateDeviceNo(rowColEventArgs);

                // The table data combo is enabled only in group 2 and disabled in groups 3 to 5.
                if (2 == m_GroupID)
                {
                    //グループ2にて、
                    //テーブルデータ操作行の表示枠の値の有効を判定し、表示枠を再設定する。
                    CmbTableData.Enabled = true;
                }
                else if (2 < m_GroupID && 5 >= m_GroupID)
                {
                    //他グループにて、
                    //テーブルデータ操作行の表示枠の値を強制的に無効化し、表示枠を再設定する。
                    CmbTableData.Enabled = false;
                }

                //行を削除する。（表示しない）
                for (int RowIndex = RowIndexPosEffectiveStart; RowIndex <= RowIndexPosEffectiveEnd; RowIndex++)
                {
                    // テーブルデータ操作
                    if (CmbTableData.SelectedIndex == 0)
                    {
                        // Rows from RowIndexPosEffectiveStart to RowIndexPosEffectiveEnd, both
                        // inclusive, are hidden when the table data combo is at index 0 and shown
                        // for any other index.
                        this.FlexGrid.Rows[RowIndex].Visible = false;
                    }
                    else
                    {
                        this.FlexGrid.Rows[RowIndex].Visible = true;
                    }
                }
                // Item validity is applied after the rows are built and the device number updated.
                // ChangeValiableItem then runs on the resulting state.
                SetPosDisableStartItem();
                SetPosItemValid((uint)m_dwDisableItemID);
                GetParameterItemController().ChangeValiableItem();

                //機番号を更新した後、再度初期化操作項目を表示する。
                DeviceInitOperateSet();
            }
            else if(ItemIDCount == m_szItemID 
                && 2 == m_GroupID)
            {
                BuildGridHorizontal();
            }
            else if(ItemIDCount == m_szItemID 
                && 3 == m_GroupID)
            {

                // Group 3 of the counter item uses the point layout, where some items live in the
                // separate combo boxes.
                BuildGridPonitHorizontal();
            }
            else if (ItemIDCount == m_szItemID 
                && 4 == m_GroupID)
            {
                    // The node ID is taken from a fixed position in the controller's node ID list.
                    // If no item is found for it, dwPulseBoth stays 0 and the standard layout is
                    // used.
                    uint dwPulseInput = GetParameterItemController().GetNodeIDList()[37];
                    uint dwPulseBoth = 0;
                    if (GetItemInfo_NodeID(dwPulseInput) != null)
                    {
                        dwPulseBoth = GetItemInfo_NodeID(dwPulseInput).GetEditValueUInt();
                    }

                    // A value of 0 selects the standard grid; any non-zero value selects the long
                    // grid.
                    if (0 == dwPulseBoth)
                    {
                        // 標準指定は4桁分のみ
                        BuildGridStd(99);
                    }
                    else
                    {
                        // ロング指定は8桁分表示する
                        BuildGridLong(99);
                    }
            }
            else if(ItemIDPulse == m_szItemID 
                && 1 == m_GroupID)
            {
                BuildGridPulseCatch();
            }
            else
            {
            	// リストの表示変更
                BuildGrid();
            }
            // 一覧の描画更新
            UpdateGrid();
            
            // ３．位置決め制御グループ3の場合、表示枠の以下の条件かで、機番号を再表示する。
            if (ItemIDCount == m_szItemID 
                && 3 == m_GroupID)
            {
                // ３．１。ポイント出力軸番号
                RowColEventArgs rowColEventArgs = new RowColEventArgs(1, 5);
                this.UpdateOutputDeviceNo(rowColEventArgs);
                // ３．２。ポイント軸番号
                rowColEventArgs = new RowColEventArgs(1, 3);
                this.UpdatePointDeviceNo(rowColEventArgs);
            }
            // リストの再描画をオン
            this.FlexGrid.Redraw = Redraw;

            //列のサイズの幅を調整
            ColWidthFix(wGroupID);

            //テーブルデータ操作行の操作終了
            TableDataOperateExit(wGroupID);

            //初期化操作行の操作終了
            DeviceInitOperateExit(wGroupID);
            
            //カウンタ値,変更設定ボタンの表示変更
            SetHSCounterSimpleSettiingVisible(wGroupID);
        }

        /// <summary>集計リストの頭タイトル表示有無</summary>
        public void SetGridTitleType()
        {
            // Tree-style row headers are used only for the counter or position item in group 1.
            // BuildGrid reads this flag.
            if (ItemIDCount == m_szItemID
                && 1 == m_GroupID)
            {
                m_bShowTreeTitle = true;
            }
            else if(ItemIDPos == m_szItemID
                && 1 == m_GroupID)
            {
                m_bShowTreeTitle = true;
            }
            else
            {
                m_bShowTreeTitle = false;
            }
        }

        /// <summary>画面の項目をリストに配置する</summary>
        /// <remarks>高速入力処理用に用意された処理です。</remarks>
        public override void BuildGrid()
        {

            //項目タイトルの取得
            string[] strTitleArray = BuiltInArray.GetConstArray("InputTitleName");
            // If the title array is missing, the method asserts and returns before touching the
            // grid, so the previous contents stay as they were.
            if (strTitleArray == null)
            {
                Debug.Assert(false);
                return;
            }
            // The same remove-then-add pattern as BuildGridPonitHorizontal keeps rebuild events
            // out of the handlers and keeps each handler attached once.
            this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit -= new RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit -= new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange -= new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit -= new RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick -= new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(this.ParameterGrid_AfterSelChangeCnt);
            btnCut.Click -= new System.EventHandler(this.Cut_Click);
            btnCopy.Click -= new System.EventHandler(this.Copy_Click);
            btnPaste.Click -= new System.EventHandler(this.Paste_Click);

            this.FlexGrid.Clear();
            this.FlexGrid.Rows.RemoveRange(1, this.FlexGrid.Rows.Count - 1);

            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.MouseDoubleClick += new MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            btnCut.Click += new System.EventHandler(this.Cut_Click);
            btnCopy.Click += new System.EventHandler(this.Copy_Click);
            btnPaste.Click += new System.EventHandler(this.Paste_Click);

            // .NET4.0対応 FlexGridのContextMenuではFlexGrid上で右click時、FlexGridの表示に戻ってしまうため、外す
            this.FlexGrid.ContextMenu = null;

            //ヘッダ部の取得
            this.FlexGrid.Cols.Count = m_wParallelCount;

            //結合の設定
            this.FlexGrid.AllowMerging = AllowMergingEnum.RestrictCols;
            // Column 0 carries the item title caption and stays visible here, unlike in the
            // group-3 point layout.
            this.FlexGrid.Cols[0].Caption
                = CommonCapItemTitle;
            this.FlexGrid.Cols[0].TextAlignFixed
                = TextAlignEnum.CenterCenter;

            // Captions are set for columns 1 up to m_wParallelCount minus 1. Column 0 was handled
            // above.
            for (int wCol = 1; wCol < m_wParallelCount; wCol++)
            {
                if (ItemIDCount == m_szItemID 
                    &&  4 == m_GroupID)
                {
                    // ﾊｲ&ﾛﾝｸﾞｶｳﾝﾀ量1～4軸指定両側かつロングの場合表示するタイトルネームが異なる
                    BuildTitle(wCol);
                }
                else
                {
                    BuildTitle(wCol);
                }

                this.FlexGrid.Cols[wCol].TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            // parentRow holds the most recently added header row and is reused for each item with
            // ParallelIndex 1.
            Row parentRow = null;
            // 一覧のボディ部を構築
            foreach (ParameterChannelItemInfo ItemInfo in GetParameterItemController())
            {
                if (((-1 != ItemInfo.DispCol) || (-1 != ItemInfo.DispRow)))
                {
                        if (ItemInfo.ParallelIndex == 1)
                        {
                            // With tree titles, rows become nodes whose level sets the
                            // indentation. Without them, rows stay flat and items below level 0
                            // are indented by prefixing m_SubTitleSpace to the name. Level 0 rows
                            // are bold in both modes.
                            if (m_bShowTreeTitle)
                            {
                                parentRow = this.FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                                this.FlexGrid.SetUserData(ItemInfo.DispRow, 0, ItemInfo.ItemID);
                                parentRow.IsNode = true;
                                parentRow.Node.Level = (Int32)ItemInfo.ItemLevel;
                                if (0 == parentRow.Node.Level)
                                {
                                    parentRow.StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                                }
                            }
                            else
                            {
                                string szTitleName = "";
                                if (ItemInfo.ItemLevel == 0)
                                {
                                    szTitleName = ItemInfo.ItemName;
                                }
                                else
                                {
                                    szTitleName = m_SubTitleSpace + ItemInfo.ItemName;
                                }
                                parentRow = this.FlexGrid.AddItem(szTitleName, ItemInfo.DispRow);
                                this.FlexGrid.SetUserData(ItemInfo.DispRow, 0, ItemInfo.ItemID);
                                if (ItemInfo.ItemLevel == 0)
                                {
                                    parentRow.StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                                }
                            }
                            // Both modes share the control-colored background and horizontal
                            // border, so the header rows look the same apart from indentation.
                            parentRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            parentRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            parentRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                        }

                        //セルを構築
                        BuildCell(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                }
            }

            // Only column 0, the item titles, stays frozen while the parameter columns scroll.
            this.FlexGrid.Cols.Fixed = 1;
        }

        #endregion
    }
}
