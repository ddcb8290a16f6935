/*
 * Handles the high-speed counter and positioning screens of one channel-parameter grid, branching
 * on m_szItemID (ItemIDCount or ItemIDPos) and on m_GroupID. UpdateCell runs after the base
 * refresh and then overrides what a cell shows based on related items, such as blanking unused
 * defaults or showing "-" when a table is unused. Paste and RestoreEditOperation change item
 * values through the shared controller, call its Change* methods so dependent items follow,
 * refresh the grid, and then re-derive device numbers for a few fixed cells. ReflectSimpleSetting
 * applies the simple-setting dialog's result to groups 1 to 3 and puts the earlier values back if
 * anything throws. The remaining methods route defaults, cancel and sub-window visibility by
 * screen and group.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterHSCounterSimpleSetting;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 高速IO_高速カウンタ画面部品クラス
    /// </summary>
    public partial class ParamHighSpeedIODlgPartsCtrl : ChannelParameterControl
    {
        /// <summary>
        /// 項目値更新
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public override void UpdateCell(uint dwItemID)
        {
            // The base refresh runs first, so every branch below only overrides what the base
            // already wrote for this cell; a branch that writes nothing leaves the base's display
            // in place.
            base.UpdateCell(dwItemID);

            // The item's text value is read once here and reused by the branches below, some of
            // which blank this local copy before writing it to the grid.
            ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID(dwItemID);
            string value = "";
            ItemInfo.GetValueString(ref value);
            // 高速カウンタ画面
            if (ItemIDCount == m_szItemID)
            {
                // Group 1 of the counter screen: blanks unused defaults, writes the value for
                // non-type-1 items, and clears preset-related items when the pulse input mode
                // changes.
                if (1 == m_GroupID)
                {
                    // Set when the cell has just been blanked, so the general write below does not
                    // refill it with the default text.
                    bool bDefault = false;

                    // Only these three items are blanked, and only while they still hold their
                    // default value, are not valid and are not of item type 1.
                    if ((HISOPosTestTime == ItemInfo.ItemName) || (HISOPosNumOfPulse == ItemInfo.ItemName) || (HISOPosLinkLength == ItemInfo.ItemName))
                    {
                        if (ItemInfo.IsDefaultValue() && !ItemInfo.ItemValid && 1 != ItemInfo.ItemType)
                        {
                            //  初期化のタイミングで、未使用の時は、テスト時間/パルス数/連結加工数長は値未表示とする
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "";
                            bDefault = true;
                        }
                    }

                    // Type-1 items are never written here, so the base class's display for them is
                    // kept; every other item shows its value unless it was blanked above.
                    if (1 != ItemInfo.ItemType && !bDefault)
                    {
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = value;
                    }

                    // プリセット入力とパルス入力との組み合わせは使用不可能だが、既存設定値が残る
                    if (HISOPosPulseInputMode == ItemInfo.ItemName)
                    {
                        // Row 6 of the same column holds, as user data, the item ID of the related
                        // pulse item; the cast to uint needs that cell to carry such data.
                        ParameterChannelItemInfo pulseItemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)(FlexGrid.GetUserData(6, ItemInfo.DispCol)));    //6:出力指令信号欄
                        uint wPulseNo = 0;
                        // The pulse item's selection ID decides which branch clears preset
                        // settings below.
                        pulseItemInfo.GetValueSelectID(ref wPulseNo);
                        uint wOutPutNo = 0;
                        // Node 14781 is read at the pulse item's ValueIndex, so wOutPutNo is the
                        // selection of that node in the same counter as the pulse item.
                        GetParameterItemController().GetItemInfo_NodeID(14781u, pulseItemInfo.ValueIndex).GetValueSelectID(ref wOutPutNo);   // ﾌﾟﾘｾｯﾄ入力設定
                        // Selection ID 7 clears two counter-indexed items; any other selection
                        // instead checks node 14783, which only happens when wOutPutNo is
                        // non-zero.
                        if (7u == wPulseNo)
                        {
                            //　カウンタNo.*-CH使用
                            uint wNodeIDUse = 0;
                            //　カウンタNo.*-遅延補償時間
                            uint wNodeIDTime = 0;

                            // Unsigned subtraction wraps, so this holds only for item IDs 1301 to
                            // 1308, giving an offset of 0 to 7. Example: ItemID 1304 gives offset
                            // 3, so the IDs become ItemIDEthernetPortModbusDevice + 3 and
                            // ItemIDStopExceptionValid + 3; ItemID 1300 wraps to a huge number and
                            // leaves both IDs 0.
                            if (8u > (pulseItemInfo.ItemID - 1301u))
                            {
                                //　カウンタNo.*-CH使用
                                //  カウンタNo.*-遅延補償時間
                                wNodeIDUse = ItemIDEthernetPortModbusDevice + (pulseItemInfo.ItemID - 1301u);
                                wNodeIDTime = ItemIDStopExceptionValid + (pulseItemInfo.ItemID - 1301u);
                            }

                            // Both IDs stay 0 outside the 1301 to 1308 range, so nothing is
                            // cleared in that case.
                            if ((0 != wNodeIDUse) && (0 != wNodeIDTime))
                            {
                                ParameterChannelItemInfo UseDevInfo = GetParameterItemController().GetItemInfo_ItemID(wNodeIDUse);
                                ParameterChannelItemInfo PresetInfo = GetParameterItemController().GetItemInfo_ItemID(wNodeIDTime);

                                uint ItemValue = 0;
                                UseDevInfo.GetValueSelectID(ref ItemValue);
                                PresetInfo.GetValueSelectID(ref ItemValue);
                                // Both related items are set to HISOPosPresetInputUnset
                                // unconditionally; the selection IDs read just above do not decide
                                // this.
                                UseDevInfo.SetValueString(HISOPosPresetInputUnset);
                                PresetInfo.SetValueString(HISOPosPresetInputUnset);
                            }
                        }
                        else
                        {
                            if (0 != wOutPutNo)
                            {
                                // Node 14783 at the same ValueIndex as the pulse item is the one
                                // cleared in this branch.
                                ParameterChannelItemInfo PresetInfo = GetParameterItemController().GetItemInfo_NodeID(14783u, pulseItemInfo.ValueIndex);
                                uint ItemValue = 0;
                                PresetInfo.GetValueSelectID(ref ItemValue);

                                // It is written only when its selection is non-zero, so an item
                                // already at selection 0 gets no new edit.
                                if (0 != ItemValue)
                                {
                                    PresetInfo.SetValueString(HISOPosPresetInputUnset);
                                }
                            }
                        }
                    }
                }
                else if (3 == m_GroupID)
                {
                    // Group 3 of the counter screen: this item is blanked under the same default,
                    // not-valid and not-type-1 test used in group 1.
                    if (HSIOTitleCounterOutputData16 == ItemInfo.ItemName && ItemInfo.IsDefaultValue() && !ItemInfo.ItemValid && 1 != ItemInfo.ItemType)
                    {
                        //  初期化のタイミングで、通信の時は、出力データ(16ビット)は値未表示とする
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "";
                    }
                    else if (HSIOPosDevice == ItemInfo.ItemName)
                    {
                        // The device cell depends on the point-table item: its text decides
                        // whether the device can be entered at all.
                        ParameterChannelItemInfo TableDataItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDPointTblData); // 計測テーブルナンバー
                        string TableData = "";
                        TableDataItemInfo.GetValueString(ref TableData);

                        // 計測テーブルが未使用 の場合、入力不可
                        if (HISOPosDevNotUse == TableData)
                        {
                            // Marking the item invalid, styling the cell with style 2 and showing
                            // "-" happen together; when the table is in use this branch writes
                            // nothing and the base display stays.
                            ItemInfo.ItemValid = false;
                            SetCellStyle(ItemInfo.DispRow, ItemInfo.DispCol, 2);
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "-";
                        }

                    }
                    else
                    {
                        // Every other group-3 item simply shows its current value.
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = value;
                    }
                }
            }
            // 位置決め画面
            else if (ItemIDPos == m_szItemID)
            {
                // Group 1 of the positioning screen, used only when m_bAddHighSpeedIO is false,
                // derives the CW/CCW output devices and the pulse output mode from a related
                // pulse-mode item.
                if (1 == m_GroupID && !m_bAddHighSpeedIO)
                {
                    if (HISOPosOutputDevCW == ItemInfo.ItemName || HISOPosOutputDevCCW == ItemInfo.ItemName)
                    {
                        // 軸に対応するパルス出力モードの項目番号
                        uint ItemIDTblNum = 0;
                        // Unsigned wrap keeps this to IDs 1105 to 1108 (offset 0 to 3); the next
                        // test takes 1109 to 1112. Example: ItemID 1110 fails here (5 is not below
                        // 4) and gives offset 1 below, so ItemIDTempSet + 1 is read.
                        if (4u > (ItemInfo.ItemID - 1105u))
                        {
                            ItemIDTblNum = ItemIDTempSet + (ItemInfo.ItemID - 1105u);
                        }
                        else if (4u > (ItemInfo.ItemID - 1109u))
                        {
                            ItemIDTblNum = ItemIDTempSet + (ItemInfo.ItemID - 1109u);
                        }
                        // パルス出力モードの表示を取得する
                        ParameterChannelItemInfo PlsModeItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDTblNum);
                        // The pulse-mode text read here chooses between blanking, a fixed CCW
                        // device, or the item's own value.
                        string PlsMode = "";
                        PlsModeItemInfo.GetValueString(ref PlsMode);
                        // 「−」の場合
                        if (HISOPosPulseModeNotUse == PlsMode)
                        {
                            // 空でグリッドに設定する
                            ItemInfo.SetValueString("");
                            // The item value and the grid are cleared together so the stored data
                            // and the display stay in step.
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "";
                        }
                        // 「CW/CCW」の場合
                        else if (HISOPosPulseModeCWCCW == PlsMode && 1109u == ItemInfo.ItemID)
                        {
                            // ｙ2で画面とグリッドを更新
                            ItemInfo.SetValueString(OutputDataDevCCWAxis1);
                            // With CW/CCW mode, item 1109 always shows OutputDataDevCCWAxis1 and
                            // item 1110 always shows OutputDataDevCCWAxis2, in both the item and
                            // the grid.
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = OutputDataDevCCWAxis1;
                        }
                        else if (HISOPosPulseModeCWCCW == PlsMode && ItemInfo.ItemID == 1110u)
                        {
                            // ｙ3で画面とグリッドを更新
                            ItemInfo.SetValueString(OutputDataDevCCWAxis2);
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = OutputDataDevCCWAxis2;
                        }
                        else
                        {
                            // Items 1107 and 1111 check the mode stored in ItemIDTempSet; items
                            // 1108 and 1112 check item 1102 below.
                            if (1107u == ItemInfo.ItemID || 1111u == ItemInfo.ItemID)
                            {
                                ParameterChannelItemInfo PlsPlsModeItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDTempSet);
                                string PlsPlsMode = "";
                                PlsPlsModeItemInfo.GetValueString(ref PlsPlsMode);
                                // パルス出力モードがCW/CCWの場合は、出力デバイス（CW/CCW）に対して値を更新しない
                                if (HISOPosPulseModeCWCCW == PlsPlsMode)
                                {
                                    // 値を空にする
                                    ItemInfo.SetValueString("");
                                    // The local copy is blanked as well, since the grid write
                                    // after these checks uses value, not the item.
                                    value = "";
                                }
                            }
                            else if (1108u == ItemInfo.ItemID || 1112u == ItemInfo.ItemID)
                            {
                                // Same check as the branch above, but against item 1102 instead of
                                // ItemIDTempSet.
                                ParameterChannelItemInfo PlsPlsModeItemInfo = GetParameterItemController().GetItemInfo_ItemID(1102u);
                                string PlsPlsMode = "";
                                PlsPlsModeItemInfo.GetValueString(ref PlsPlsMode);
                                // パルス出力モードがCW/CCWの場合は、出力デバイス（CW/CCW）に対して値を更新しない
                                if (HISOPosPulseModeCWCCW == PlsPlsMode)
                                {
                                    // 値を空にする
                                    ItemInfo.SetValueString("");
                                    value = "";
                                }
                            }
                            // Shows the item's value, or an empty cell when one of the two checks
                            // above cleared it.
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = value;
                        }
                    }
                    else if (HISOPosPulseOutputMode == ItemInfo.ItemName && (1103u == ItemInfo.ItemID || 1104u == ItemInfo.ItemID))
                    {
                        // 一時格納設定を取得する
                        uint wItemId = 0;
                        // Item 1103 reads its mode from ItemIDTempSet and item 1104 reads it from
                        // item 1102; no other ID gets here because of the condition above.
                        if (1103u == ItemInfo.ItemID)
                        {
                            wItemId = ItemIDTempSet;
                        }
                        else
                        {
                            wItemId = 1102u;
                        }
                        ParameterChannelItemInfo TemSetItemInfo = GetParameterItemController().GetItemInfo_ItemID(wItemId);
                        // 一時格納設定がCW/CCWの場合
                        string ItemValue = "";
                        TemSetItemInfo.GetValueString(ref ItemValue);
                        // When that mode is CW/CCW, the pulse output mode is forced to
                        // HISOPosPulseModeNotUse in both the item and the grid.
                        if (HISOPosPulseModeCWCCW == ItemValue)
                        {
                            // パルス出力モードに「−」を設定する
                            ItemInfo.SetValueString(HISOPosPulseModeNotUse);
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = HISOPosPulseModeNotUse;
                        }
                        else
                        {
                            FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = value;
                        }

                    }

                }
                else if (1 == m_GroupID && m_bAddHighSpeedIO)
                {
                    // With m_bAddHighSpeedIO set, group 1 only handles this one item, spreading
                    // its value across the row.
                    if (ItemIDStopExceptionValid == ItemInfo.ItemID)
                    {
                        // セル結合を行う = 列数-1を左セルに結合する
                        for (int Col = 1; Col < m_wParallelCount; Col++)
                        {
                            // Every column from 1 up to m_wParallelCount - 1 gets the same text;
                            // C1FlexGrid merges only adjacent cells with equal content on a row
                            // that allows merging, so the repeated value is what makes them show
                            // as one cell. With m_wParallelCount at 1 or less the loop does not
                            // run.
                            FlexGrid.Rows[ItemInfo.DispRow].AllowMerging = true;
                            FlexGrid[ItemInfo.DispRow, Col] = value;
                        }
                    }
                }
                else if (1 != m_GroupID && HSIOPosDevice == ItemInfo.ItemName && !m_bAddHighSpeedIO)
                {
                    // 計測テーブル1取得
                    ParameterChannelItemInfo TableDataItemInfo = GetParameterItemController().GetItemInfo_ItemID(ItemIDTableDataAxis1);// 計測テーブル１

                    // 計測テーブル1の内容を取得
                    string TableData = "";
                    // Only the first table item decides this, and unlike the counter screen the
                    // item's ItemValid and cell style are left unchanged; only the text "-" is
                    // shown.
                    TableDataItemInfo.GetValueString(ref TableData);
                    // 計測テーブルが未使用の場合、編集不可
                    if (HISOPosDevNotUse == TableData)
                    {
                        FlexGrid[ItemInfo.DispRow, ItemInfo.DispCol] = "-";
                    }
                }
            }
        }

        /// <summary>
        /// デフォルト値を設定
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        public override void RestoreDefaultValue(ushort wGroupID)
        {
            // The positioning screen outside group 1 and counter group 3 have their own default
            // routines and skip the base default handling; everything else uses the base.
            if (ItemIDPos == m_szItemID && 1 != wGroupID)
            {
                RestorePosDefaultData(wGroupID);
                return;
            }
            if (ItemIDCount == m_szItemID && 3 == wGroupID)
            {
                RestoreCHDefaultData(wGroupID);
                return;
            }
            base.RestoreDefaultValue(wGroupID);
        }

        /// <summary>
        /// テーブルデータ　終了処理
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        private void TableDataOperateExit(ushort wGroupID)
        {
            // Visibility of the table-data controls depends on screen and group: each of the two
            // matching cases shows its set and returns, and any other case hides all of them.
            if (1 != wGroupID && ItemIDPos == m_szItemID && !m_bAddHighSpeedIO)
            {
                Title_TableData.Visible = true;
                CmbTableData.Visible = true;
                Title_TableDataComment.Visible = true;
                return;
            }
            else if (3 == wGroupID && ItemIDCount == m_szItemID)
            {
                // テーブルデータ
                Title_TableData.Visible = true;
                CmbTableData.Visible = true;
                // カウンターCH使用
                Title_CountCH.Visible = true;
                CmbCountCH.Visible = true;
                // 出力データ
                Title_OutputData.Visible = true;
                CmbOutputData.Visible = true;
                // 計測点数
                Title_PointNum.Visible = true;
                CmbPointNum.Visible = true;
                return;
            }
            // Reached only when neither case above matched, so every table-data, counter-channel,
            // output-data and point-count control is hidden.
            Title_TableData.Visible = false;
            CmbTableData.Visible = false;
            Title_TableDataComment.Visible = false;
            Title_CountCH.Visible = false;
            CmbCountCH.Visible = false;
            Title_OutputData.Visible = false;
            CmbOutputData.Visible = false;
            Title_PointNum.Visible = false;
            CmbPointNum.Visible = false;
        }

        /// <summary>
        /// デバイス初期化 終了処理
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        private void DeviceInitOperateExit(ushort wGroupID)
        {
            // The device-initialize controls are shown only on the positioning screen outside
            // group 1.
            if (1 != wGroupID && ItemIDPos == m_szItemID)
            {
                Title_DeviceInitialize.Visible = true;
                CmbDeviceInitialize.Visible = true;
                Title_DeviceInitializeComment.Visible = true;
            }
            else
            {
                Title_DeviceInitialize.Visible = false;
                CmbDeviceInitialize.Visible = false;
                Title_DeviceInitializeComment.Visible = false;
            }

        }

        /// <summary>
        /// カーソル ジャンプ設定
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public override void JumpCursor(uint dwItemID)
        {
            // ベースクラスの処理を先に実行
            base.JumpCursor(dwItemID);
        }

        /// <summary>
        /// 編集操作取消
        /// </summary>
        /// <param name="ItemInfo">項目情報</param>
        public override void DoCancel(ParameterChannelItemInfo ItemInfo)
        {
            // 位置決め画面
            if (ItemIDPos == m_szItemID)
            {
                // Cancel is routed by screen; a screen that is neither positioning nor counter
                // does nothing on cancel.
                DoCancelPosData(ItemInfo);

            }
            // カウンタ画面
            else if (ItemIDCount == m_szItemID)
            {
                DoCancelCHData(ItemInfo);
            }
        }

        /// <summary>
        /// サブウィンドウデフォルト処理
        /// </summary>
        public override void DoDefaultSubWindow()
        {
            // 位置決め画面
            if (ItemIDPos == m_szItemID)
            {
                // テーブルデータ １
                if (0 < CmbTableData.Items.Count && !m_bAddHighSpeedIO)
                {
                    // Each combo box is moved to its first entry only when it has entries, since
                    // setting SelectedIndex to 0 on an empty list throws; the positioning table
                    // combo is also skipped when m_bAddHighSpeedIO is set.
                    CmbTableData.SelectedIndex = 0;
                }
                // デバイス初期化
                if (0 < CmbDeviceInitialize.Items.Count)
                {
                    CmbDeviceInitialize.SelectedIndex = 0;
                }
            }
            else if (ItemIDCount == m_szItemID)
            {
                // テーブルデータ
                if (0 < CmbTableData.Items.Count)
                {
                    // On the counter screen all four combo boxes are reset to their first entry
                    // under the same non-empty guard.
                    CmbTableData.SelectedIndex = 0;
                }
                // カウンターCH使用
                if (0 < CmbCountCH.Items.Count)
                {
                    CmbCountCH.SelectedIndex = 0;
                }
                // 出力データ
                if (0 < CmbOutputData.Items.Count)
                {
                    CmbOutputData.SelectedIndex = 0;
                }
                // 計測点数
                if (0 < CmbPointNum.Items.Count)
                {
                    CmbPointNum.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public override void Paste()
        {
            // サブウィンドウを表示しているかどうかをチェック
            if (false == CommonFunction.IsVisibleEditorControl(this.Parent, this))
            {
                // 現在表示中のサブウィンドウを取得
                IPartsEditorControl partsCtrl = (IPartsEditorControl)(object)CommonFunction.GetActiveEditorControl(this.Parent);
                // When another sub-window is the visible editor, pasting is handed to it; with
                // none active, nothing happens.
                if (null == partsCtrl)
                {
                    return;
                }
                // 貼り付け実行
                partsCtrl.Paste();
                return;
            }

            // グリッドにフォーカスが当たっているかどうかをチェック
            if (false == FlexGrid.Focused)
            {
                // Pasting into the grid needs grid focus and text on the clipboard; otherwise the
                // method returns without changes.
                return;
            }

            // クリップボードに内容があるかどうかをチェック
            if (false == Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                return;
            }

            // クリップボードからデータ取得
            string szWorkText = Clipboard.GetText();
            if (string.IsNullOrEmpty(szWorkText))
            {
                return;
            }

            // 貼り付け処理内容を算出
            List<PasteData> workPasteList = new List<PasteData>();

            // 貼り付け開始位置の値取得
            Point pasteStartPos = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            // Point holds the column as X and the row as Y, taken from the selection's start and
            // end corners.
            Point pasteEndPos = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            // 貼り付け処理内容を算出
            CommonFunction.CalcPasteRange(szWorkText, pasteStartPos, pasteEndPos, ref workPasteList);

            // エディット入力記憶作成
            OperationData operationData = new OperationData();
            // All edits from one paste go into this single OperationData, so they are registered
            // together as one operation.
            operationData.EditorControl = this;
            // エラーメッセージ表示判定フラグ
            bool bErrorMsg = false;

            // Out-of-range rows or columns end the loop with break, so entries listed after the
            // first out-of-range one are not pasted either.
            foreach (PasteData pasteData in workPasteList)
            {
                // 行数の対象範囲チェック
                if (false == (pasteData.Row < FlexGrid.Rows.Count))
                {
                    break;
                }
                // 列数の対象範囲チェック
                if (false == (pasteData.Col < FlexGrid.Cols.Count))
                {
                    break;
                }

                // ItemInfo取得
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)(FlexGrid.GetUserData(pasteData.Row, pasteData.Col)));
                // Called before the editability test below; per its comment it prepares the
                // editable cell first.
                RowColEventArgs rw = new RowColEventArgs(pasteData.Row, pasteData.Col);
                //編集可能なセルを設定しておく
                ParameterGrid_BeforeEdit(FlexGrid[rw.Row, rw.Col], rw);

                //ドロップダウンリスト、モニタ中、エディットが編集不可のセルは、貼り付けしない
                if ((1 != ItemInfo.ItemType) && (!ItemInfo.ReadOnly) && ItemInfo.ItemValid)
                {
                    // Type-1 items, read-only items and invalid items are skipped, per the comment
                    // above.
                    string pasteValue = pasteData.PasteString;
                    pasteData.PasteString = pasteValue;

                    // 参照チェック
                    bool bRef = GetParameterItemController().RefCheckPasteString(ItemInfo.ItemID, pasteData.PasteString);
                    // A failed reference check skips the cell without any message.
                    if (false == bRef)
                    {
                        continue;
                    }

                    // 制約条件チェック
                    bool bCheck = GetParameterItemController().CheckPasteString(ItemInfo.ItemID, pasteData.PasteString);
                    // A failed constraint check also skips the cell but sets bErrorMsg, so one
                    // message is shown after the whole paste rather than one per cell.
                    if (false == bCheck)
                    {
                        bErrorMsg = true;
                        continue;
                    }

                    // SetValueString returns the edit record; when it reports no change, nothing
                    // is recorded and no dependent item is updated for this cell.
                    EdittingData dataEditting = ItemInfo.SetValueString(pasteData.PasteString);
                    if (false == dataEditting.IsEditting())
                    {
                        continue;
                    }
                    // EditGroup is overwritten per cell, so it ends up as the group of the last
                    // cell that changed.
                    operationData.EditGroup = ItemInfo.GroupID;
                    operationData.AddData(dataEditting);
                    // These controller calls let items that depend on the changed item follow it,
                    // once for each changed cell.
                    GetParameterItemController().ChangeValiableItem(ItemInfo.ItemID);
                    GetParameterItemController().ChangeUnitItem(ItemInfo.ItemID, false);
                    GetParameterItemController().ChangeMultiValidItem(ItemInfo.ItemID);
                    GetParameterItemController().ChangeComboInfo(ItemInfo.ItemID);
                    GetParameterItemController().ChangeCurValItem(ItemInfo.ItemID);
                }
            }
            // The error message is shown even when other cells in the same paste were applied.
            if (true == bErrorMsg)
            {
                MessageBox.Show(CommomMsgErrorPaste, CommonAppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The grid refresh and the two events happen only when at least one value changed:
            // first the operation is registered, then the operation-stack change is announced.
            if (0 < operationData.Count)
            {
                //値更新
                UpdateGrid();
                // イベント発行
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID,
                    Convert.ToUInt32(m_szItemID), EventType.RegistOperationData, operationData);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID,
                    Convert.ToUInt32(m_szItemID), EventType.OperationStackChange, 0);
            }
            // A second pass over the same cells runs after the values and grid are updated, so
            // device numbers are derived from the new values; it uses the same bounds checks and
            // returns at the first out-of-range entry.
            foreach (PasteData pasteData in workPasteList)
            {
                // 行数の対象範囲チェック
                if (false == (pasteData.Row < FlexGrid.Rows.Count))
                {
                    return;
                }
                // 列数の対象範囲チェック
                if (false == (pasteData.Col < FlexGrid.Cols.Count))
                {
                    return;
                }
                // ItemInfo取得
                ParameterChannelItemInfo ItemInfo = GetParameterItemController().GetItemInfo_ItemID((uint)(FlexGrid.GetUserData(pasteData.Row, pasteData.Col)));
                RowColEventArgs rw = new RowColEventArgs(pasteData.Row, pasteData.Col);
                // 高速カウンタの場合
                if (ItemIDCount == m_szItemID)
                {
                    // On counter group 3, only row 1 column 3 updates the point device number and
                    // row 1 column 5 updates the output device number.
                    if (3 == m_GroupID)
                    {
                        if (3 == rw.Col && 1 == rw.Row) // カウンターNo.1 × 3 列
                        {
                            UpdatePointDeviceNo(rw);
                        }
                        else if (5 == rw.Col && 1 == rw.Row) // カウンターNo.1 × 5 列
                        {
                            UpdateOutputDeviceNo(rw);
                        }
                    }
                }
                // 高速IO位置決めの場合
                else if (ItemIDPos == m_szItemID)
                {
                    // On the positioning screen outside group 1, only row 1 column 2 triggers the
                    // device-number update.
                    if (1 != m_GroupID)
                    {
                        if (2 == rw.Col && 1 == rw.Row) // 軸1
                        {
                            UpdateDeviceNo(rw);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 編集操作再実行
        /// </summary>
        /// <param name="operationData">編集操作データ</param>
        public override void RestoreEditOperation(OperationData operationData)
        {
            // The base class restores the recorded values first; the device-number updates below
            // then work from those restored values.
            base.RestoreEditOperation(operationData);
            if (ItemIDCount == m_szItemID)
            {
                if (3 == m_GroupID)
                {
                    // Both cells must hold data here, since ToString is called on GetData's result
                    // directly; the text read is not otherwise used.
                    string wOutDevItem = FlexGrid.GetData(1, 5).ToString();
                    RowColEventArgs outputDataCell = new RowColEventArgs(1, 5);
                    UpdateOutputDeviceNo(outputDataCell);

                    string wCountDevItem = FlexGrid.GetData(1, 3).ToString();
                    RowColEventArgs countDataCell = new RowColEventArgs(1, 3);
                    UpdatePointDeviceNo(countDataCell);
                }
            }
            else if (ItemIDPos == m_szItemID)
            {
                if (1 != m_GroupID)
                {
                    string axis1Pos_Dev = FlexGrid.GetData(1, 2).ToString();
                    RowColEventArgs dataCell = new RowColEventArgs(1, 2);
                    UpdateDeviceNo(dataCell);
                }
            }

            // After the device-number updates, all dependent items are recomputed through the
            // parameterless ChangeValiableItem before the grid is redrawn.
            GetParameterItemController().ChangeValiableItem();
            UpdateGrid();
        }

        /// <summary>
        /// エディット項目を変更する前に、この関数を呼ぶ
        /// </summary>
        /// <param name="ItemInfo"></param>
        public override void BeforeRestoreEditValue(ParameterChannelItemInfo ItemInfo)
        {
            // Only the positioning screen outside group 1, and only columns 3 and 4, have their
            // old control state saved.
            if (ItemIDPos != m_szItemID || 1 == m_GroupID)
            {
                return;
            }

            if (3 != ItemInfo.DispCol && 4 != ItemInfo.DispCol)
            {
                return;
            }

            // A row's state is saved just once; later calls for the same row keep the first
            // snapshot, which also keeps Add from throwing on a duplicate key.
            if (m_ControlInfoOld.ContainsKey(ItemInfo.DispRow))
            {
                return;
            }

            uint OppItemID = GetOppControl(ItemInfo.DispRow);

            // Column 3 and column 4 texts are read before any change and passed with the opposite
            // item ID in the order ID, column 4, column 3.
            string ControlOpp = FlexGrid.GetData(ItemInfo.DispRow, 3).ToString();
            string ControlOut = FlexGrid.GetData(ItemInfo.DispRow, 4).ToString();

            m_ControlInfoOld.Add(ItemInfo.DispRow, new ST_CONTROL_INFO(OppItemID, ControlOut, ControlOpp));

        }

        /// <summary>
        /// 高速カウンタ　簡易設定画面表示・非表示
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        private void SetHSCounterSimpleSettiingVisible(ushort wGroupID)
        {
            // The simple-setting button and its comment are shown only on the counter screen in
            // group 1.
            if (true == (ItemIDCount == m_szItemID)
                && wGroupID == 1)
            {
                this.BtnHSCounterSimpleSettiing.Visible = true;
                this.Comment_HSCounterSimpleSettiing.Visible = true;
            }
            else
            {
                this.BtnHSCounterSimpleSettiing.Visible = false;
                this.Comment_HSCounterSimpleSettiing.Visible = false;
            }
        }

        /// <summary>
        /// Every sub-window of every unit is hidden before the modal dialog opens; only an OK
        /// result changes the grid.
        /// </summary>
        public void BtnHSCounterSimpleSettiing_MouseClick(object sender, System.EventArgs e)
        {
            GetParameterItemController().HideAllSubWindowOfAllUnit();

            HSCounterSimpleSetting hSCounterSimpleSetting = new HSCounterSimpleSetting(m_llElementID, GetParameterItemController(), m_bAddHighSpeedIO);

            System.Windows.Forms.DialogResult returnResult = hSCounterSimpleSetting.DoModal();

            if (returnResult == System.Windows.Forms.DialogResult.OK)
            {
                // 簡易設定パラメータ値をグリッドに反映する
                HSCounterSimpleSetting.SIMPLE_SETTING_INFO settingInfo = hSCounterSimpleSetting.SettingInfo;
                ReflectSimpleSetting(settingInfo);
            }
        }

        /// <summary>
        /// グリッドにパラメータ値を反映する
        /// </summary>
        /// <param name="stSettingInfo"></param>
        public void ReflectSimpleSetting(HSCounterSimpleSetting.SIMPLE_SETTING_INFO stSettingInfo)
        {
            // カウンタの各項目
            ParameterChannelItemController controller = GetParameterItemController();

            // These three lists are filled in the controller's enumeration order for items of
            // groups 1 to 3, so entry i belongs to the i-th such item; the restore below depends
            // on the same order.
            List<object> beforeSetValueList = new List<object>();
            List<bool> beforeValidList = new List<bool>();
            List<object> errorInfo = new List<object>();
            foreach (ParameterChannelItemInfo info in controller)
            {
                if ((1 == info.GroupID || 2 == info.GroupID || 3 == info.GroupID))
                {
                    switch (info.ItemType)
                    {
                        // Item types 7, 8, 9 and 21 to 23 are saved as unsigned values, the string
                        // types below as strings and type 25 as a signed value; each saves its
                        // error flag too.
                        case 7:
                        case 8:
                        case 9:
                        case 21:
                        case 22:
                        case 23:
                            beforeSetValueList.Add(info.GetEditValueUInt());
                            errorInfo.Add(info.ItemError);
                            break;
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                        case 10:
                        case 14:
                        case 29:
                        case 31:
                            beforeSetValueList.Add(info.GetEditValueStr());
                            errorInfo.Add(info.ItemError);
                            break;
                        case 25:
                            beforeSetValueList.Add(info.GetEditValueInt());
                            errorInfo.Add(info.ItemError);
                            break;
                        // Any other item type stores null placeholders so the indexes stay
                        // aligned; for those only ItemValid is restored later.
                        default:
                            beforeSetValueList.Add(null);
                            errorInfo.Add(null);
                            break;

                    }
                    // ItemValid is saved for every item of groups 1 to 3, whatever its type.
                    beforeValidList.Add(info.ItemValid);
                }
            }

            // 入力値チェックエラー発生時は、変更前の値に戻す
            try
            {
                // デフォルト値に戻す　※デフォルト値＝未使用のはず。
                RestoreDefaultWithOutRegistOperation(1);
                // Groups 1 to 3 are reset without registering an edit operation, so the values
                // from the dialog are applied on top of defaults rather than on top of old values.
                RestoreDefaultWithOutRegistOperation(2);
                RestoreDefaultWithOutRegistOperation(3);

                // 1つのカウンタのパラメータを反映する
                foreach (uint valueIndex in stSettingInfo.dwValueIndexList)
                {
                    // Each node value is applied to each counter index. Example: two value indexes
                    // and three node values give up to six SetValueString calls; nodes that do not
                    // exist for an index are skipped.
                    foreach (HSCounterSimpleSetting.NODE_SETVALUE nodeSetValue in stSettingInfo.nodeSetValueList)
                    {
                        ParameterChannelItemInfo info = null;

                        info = GetParameterItemController().GetItemInfo_NodeID(nodeSetValue.dwNodeID, valueIndex);

                        if (null == info)
                        {
                            continue;
                        }

                        // Dependent items are updated and the error flag cleared only when the
                        // value actually changed.
                        EdittingData resultData = info.SetValueString(nodeSetValue.szSetValue);
                        if (resultData.IsEditting())
                        {
                            controller.ChangeValiableItem(info.ItemID);
                            controller.ChangeUnitItem(info.ItemID, true);
                            controller.ChangeMultiValidItem(info.ItemID);
                            controller.ChangeComboInfo(info.ItemID);
                            controller.ChangeCurValItem(info.ItemID);
                            info.ItemError = false;
                        }
                    }
                }

                // 編集操作終了イベント発行
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID,
                    Convert.ToUInt32(m_szItemID), EventType.EndEditOperation, 0);
            }
            catch
            {
                // 変更前の値に戻す
                int i = 0;
                // Any exception inside the try lands here, and the saved values are written back
                // in the same enumeration order; i counts only items of groups 1 to 3, matching
                // how the lists were filled.
                foreach (ParameterChannelItemInfo info in controller)
                {
                    if ((1 == info.GroupID || 2 == info.GroupID || 3 == info.GroupID))
                    {
                        switch (info.ItemType)
                        {
                            case 7:
                            case 8:
                            case 9:
                            case 21:
                            case 22:
                            case 23:
                                info.SetEditValueUInt((uint)beforeSetValueList[i]);
                                info.ItemError = (bool)errorInfo[i];
                                break;
                            case 2:
                            case 3:
                            case 5:
                            case 6:
                            case 10:
                            case 14:
                            case 29:
                            case 31:
                                info.SetEditValueStr((string)beforeSetValueList[i]);
                                info.ItemError = (bool)errorInfo[i];
                                break;
                            case 25:
                                info.SetEditValueInt((int)beforeSetValueList[i]);
                                info.ItemError = (bool)errorInfo[i];
                                break;
                            default:
                                break;

                        }
                        // The saved valid flag is restored for every such item, including the
                        // types whose value was not saved.
                        info.ItemValid = beforeValidList[i];
                        i++;
                    }
                }

                // SetEditValueStr、SetEditValueUInt、SetEditValueIntをしてもノードIDが反映されないので、、●●Changeを呼び出し更新する
                SetNotifyChangeForHighSpeedIO(true);
            }

            // グリッド更新
            UpdateGrid();

            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID,
                Convert.ToUInt32(m_szItemID), EventType.OperationStackChange, 0);
        }

        /// <summary>
        /// デフォルトを表示する。編集履歴へは積まない。
        /// </summary>
        /// <param name="wGroupID"></param>
        private void RestoreDefaultWithOutRegistOperation(ushort wGroupID)
        {
            // Resets every item of one group to its default without adding an edit operation;
            // dependent items are updated only for items whose value changed.
            ParameterChannelItemController controller = GetParameterItemController();
            foreach (ParameterChannelItemInfo info in controller)
            {
                if (wGroupID == info.GroupID)
                {
                    // 変更した値を表示用データに書きます (未使用で初期化される)
                    EdittingData resultData = info.RestoreDefaultValue();
                    if (resultData.IsEditting())
                    {
                        controller.ChangeValiableItem(info.ItemID);
                        controller.ChangeUnitItem(info.ItemID, true);
                        controller.ChangeMultiValidItem(info.ItemID);
                        controller.ChangeComboInfo(info.ItemID);
                        controller.ChangeCurValItem(info.ItemID);
                    }
                    // The error flag is cleared for every item of the group, even when its value
                    // was already the default.
                    info.ItemError = false;
                }
            }
        }

        /// <summary>
        /// リソースが使用されているかどうかをチェックして返します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true/それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal and only
            // when it exists; the base class is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
