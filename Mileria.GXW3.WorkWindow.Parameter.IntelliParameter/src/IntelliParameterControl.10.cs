/*
 * Implements the edit-menu commands of the intelligent-unit parameter grid editor: minimum/maximum
 * entry, gear-ratio calculation, position-profile copy and paste, axis and channel copy, and
 * keyword search. Each command pairs a Can… check with an OnCommand… handler. The check first
 * consults CanMenuItemCommon, which looks up menu items allowed for the active group's editor type
 * in a table chosen by the unit type from GetUnitType. Handlers resolve the selected grid cell to
 * an item ID and channel, read or change IntelliParameterItemData through m_ParameterData, and
 * persist through m_ProjectDataAccessIF. They then reread or redraw the grid and tell other
 * parameter views to update. Shared state includes m_stActiveGroup, the copy range and copy status
 * carried from position copy to position paste, and m_SearchInfo, which maps search-list indices
 * to items for SearchJump.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// GMパラメータエディタのメインコントロールクラスです。
    /// </summary>
    public partial class IntelliParameterControl : EditorControl
    {
        /// <summary>
        /// 最大最小可能判定(共通部)
        /// </summary>
        /// <returns></returns>
        private bool CanSetMinMaxCommon()
        {
            //セルを複数選択している時は、「最大値/最小値入力」操作はできない。
            C1.Win.C1FlexGrid.CellRange selectRange = ParameterGrid.Selection;
            // r1/r2 and c1/c2 are the selection's corner rows and columns, so only equality on
            // both pairs means a single cell.
            if (selectRange.r1 != selectRange.r2 || selectRange.c1 != selectRange.c2)
            {
                return false;
            }

            // The item is resolved from the cell next; no item behind the cell, a read-only
            // channel, or an input format other than Format_Edit each make minimum/maximum entry
            // unavailable.
            IntelliParameterItemData itemData = new IntelliParameterItemData();
            int iCol = ParameterGrid.Selection.c1;
            int iRow = ParameterGrid.Selection.r1;
            UInt32 itemID = CreateItemIDForActiveCell(iCol, iRow);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            int channel = CreateChannelNoForActiveCell(iCol, iRow);
            if (itemData.IsReadOnly(channel))
            {
                return false;
            }

            //サブ項目だった場合は、なにもしない
            InputFormat format = InputFormat.Format_NA;
            itemData.GetInputFormat(channel, ref format);
            if (format != InputFormat.Format_Edit)
            {
                return false;
            }

            // The data type text decides the rest: a type containing "(" or "[" is refused, and
            // otherwise it must begin with one of the prefixes in numericTypeTbl. The length check
            // keeps Substring from throwing when the type is shorter than the prefix.
            string type = itemData.GetDataType();

            if ((-1 != type.IndexOf("(")) || (-1 != type.IndexOf("[")))
            {
                return false;
            }

            // The first matching prefix returns true; a type matching none of them yields false.
            foreach (string numericType in numericTypeTbl)
            {
                if ((numericType.Length <= type.Length) && (type.Substring(0, numericType.Length) == numericType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 最大値入力可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanSetMax()
        {
            // The table check for the SetMax item runs first, so the cell checks in
            // CanSetMinMaxCommon run only when the active group's editor type offers the item at
            // all.
            if (!CanMenuItemCommon(MenuItemKind.SetMax))
            {
                return false;
            }

            return CanSetMinMaxCommon();
        }

        /// <summary>
        /// 最小値入力ﾒﾆｭｰ選択イベント
        /// </summary>
        public virtual void OnCommandEditSetMin()
        {
            //親リンククリア
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            // The parent-link list is cleared before anything else, then the lower bound of the
            // selected channel's valid ranges is computed. An empty result (no item, read-only
            // channel, or no range resolved) skips straight to refocusing the grid.
            IntelliParameterItemData curItemData = new IntelliParameterItemData();

            //現在選択しているItemDataを取得
            int iRow = 0;
            int iCol = 0;
            GetSelectPosition(ref iCol, ref iRow);

            // GetCommRangeValue returns the lower bound as text, e.g. "-50" when the ranges
            // resolve to [0,100] and [-50,80].
            string strValue = GetCommRangeValue(iRow, iCol, MenuItemKind.SetMin);

            if (!string.IsNullOrEmpty(strValue))
            {
                UInt32 itemID = CreateItemIDForActiveCell(iRow, iCol);
                if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref curItemData, itemID))
                {
                    return;
                }

                int channel = CreateChannelNoForActiveCell(iRow, iCol);
                // The old value is captured before the write so the undo entry below can restore
                // it.
                string currentValue = "";
                curItemData.GetParameterData(channel, ref currentValue);

                //チャネルの内容を更新
                curItemData.SetParameterData(channel, strValue);

                //書き込み可能な状態のパラメータをデータベースに書き込む
                if (!m_ProjectDataAccessIF.WriteItemData(
                    curItemData.GetPartLabel(), curItemData.GetLabelName(), (ushort)channel, 0))
                {
                    // When the database write fails the method leaves here, so no parent-link
                    // update, undo entry, refresh or refocus happens.
                    return;
                }

                //親リンク対応
                List<IntelliParameterItemData> updateEffectItemInfoList =
                    curItemData.GetEffectItemList();
                // Items linked to this one are updated from the new value and the link set is
                // registered with the data access layer; the registration starts from the list
                // emptied at the top of the command.
                if (updateEffectItemInfoList != null &&
                    0 < updateEffectItemInfoList.Count)
                {
                    UpdateEffectItems(
                        channel,
                        curItemData,
                        updateEffectItemInfoList);

                    m_ProjectDataAccessIF.AddUpdateEffectItemInfo(
                        curItemData,
                        channel,
                        updateEffectItemInfoList);
                }

                // UNDO/REDO用
                UndoRedoControllCommon(iRow, iCol, currentValue, strValue);

                // Range data is rebuilt from the full item array and the grid refreshed, then
                // other parameter views are told to update; this path passes false, while the copy
                // and paste paths pass true.
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());
                UpdateAfterShortcutMenu();
                //他のパラメータグループの表示を更新
                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(false);
            }
            // Reached both after a completed update and when no lower bound was found.
            this.ParameterGrid.Focus();
        }

        /// <summary>
        /// 最小値入力可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanSetMin()
        {
            // Same gate as CanSetMax, keyed on the SetMin menu item.
            if (!CanMenuItemCommon(MenuItemKind.SetMin))
            {
                return false;
            }

            return CanSetMinMaxCommon();
        }

        /// <summary>
        /// 最大値/最小値の値を取得する。
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="iRow"></param>
        /// <param name="selectMaxmin"></param>
        /// <returns></returns>
        private string GetCommRangeValue(int iCol, int iRow, MenuItemKind selectMaxmin)
        {
            // Returns an empty string unless the cell has an item, its channel is writable and at
            // least one range resolves through m_ParameterChecker; OnCommandEditSetMin treats
            // empty as nothing to set.
            string strRet = "";
            IntelliParameterItemData curItemData = new IntelliParameterItemData();

            //現在選択しているItemDataを取得
            UInt32 itemID = CreateItemIDForActiveCell(iCol, iRow);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref curItemData, itemID))
            {
                return strRet;
            }

            int channel = CreateChannelNoForActiveCell(iCol, iRow);

            if (!curItemData.IsReadOnly((ushort)channel))
            {
                Int64 maxRetVal = 0;
                Int64 minRetVal = 0;

                // Each range in the list is offered to GetReferenceRangeData, which yields
                // concrete maximum and minimum numbers; ranges it rejects are skipped.
                List<ST_RANGE> rangeList = new List<ST_RANGE>();

                // 値域取得
                curItemData.GetRangeValue((ushort)channel, ref rangeList);

                if (0 != rangeList.Count)
                {
                    ST_RANGE minRange = new ST_RANGE();
                    bool bExistsRange = false;

                    // 最大、最小を探す
                    foreach (ST_RANGE curRange in rangeList)
                    {
                        // The envelope only widens: the first accepted range seeds both ends,
                        // later ones can only raise the maximum or lower the minimum. Ranges
                        // [0,100], [-50,80] and [10,200] go [0,100], then [-50,100], then
                        // [-50,200].
                        if (m_ParameterChecker.GetReferenceRangeData(curItemData.GetPartLabel(), channel, curRange, ref maxRetVal, ref minRetVal))
                        {
                            if (!bExistsRange)
                            {
                                // 有効な値域で最初の見つかったとき
                                minRange.uMaxRange = new UVALUE(maxRetVal.ToString());
                                minRange.uMinRange = new UVALUE(minRetVal.ToString());
                                bExistsRange = true;
                            }
                            else
                            {
                                // 有効な値域の最大、最小を取る。
                                if (maxRetVal > minRange.uMaxRange.Get())
                                {
                                    minRange.uMaxRange.Set(maxRetVal);
                                }
                                if (minRetVal < minRange.uMinRange.Get())
                                {
                                    minRange.uMinRange.Set(minRetVal);
                                }
                            }
                        }
                    }

                    // Only SetMax returns the upper end; any other kind, SetMin included, returns
                    // the lower end.
                    if (bExistsRange)
                    {
                        if (MenuItemKind.SetMax == selectMaxmin)
                        {
                            strRet = minRange.uMaxRange.m_i64Value.ToString();
                        }
                        else
                        {
                            strRet = minRange.uMinRange.m_i64Value.ToString();
                        }
                    }
                }
            }

            return strRet;
        }

        /// <summary>
        /// 簡易ギア比計算ﾒﾆｭｰ選択イベント
        /// </summary>
        public virtual void OnCommandEditCalcGear()
        {
            // The dialog is centred on the parent before its values are gathered; its title is the
            // editor window title from GetDialogTitle.
            m_calcGear.StartPosition = FormStartPosition.CenterParent;

            string title = GetDialogTitle();
            int pulse = 0;
            int magni = 0;
            int iAxisNo = 0;
            double move = 0;
            string Unit = "";
            bool result = GetCalcGearParam(ref pulse, ref move, ref magni, ref Unit, ref iAxisNo);

            string sMessage = "";
            // Two stop cases share one message box: gathering failed, or the pulse count read was
            // zero. Each picks its own resource message, and the caption is the application-name
            // resource.
            if (!result || 0 == pulse)
            {
                if (!result)
                {
                    sMessage = m_ResourceManager.GetString(GXW3StringID.IDS_CALCGEAR_NOT_CORRECT_VALUE);
                }
                else if (0 == pulse)
                {
                    sMessage = m_ResourceManager.GetString(GXW3StringID.IDS_CALCGEAR_MAGNI_IS_NOT_ZERO);
                }
                // GX Works3
                String capption = m_ResourceManager.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

                System.Windows.Forms.MessageBox.Show(
                    sMessage, capption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Pulses, movement, magnification, axis number (the selected row), title and unit are
            // handed to the dialog before it is shown modally; its result is not used.
            m_calcGear.SetParameter(pulse, move, magni, iAxisNo, title, Unit);
            m_calcGear.ShowDialog();
        }

        /// <summary>
        /// 簡易ギア比計算可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanCalcGear()
        {
            // Beyond the menu table, only a selection confined to one column is required; several
            // rows are accepted and GetCalcGearParam uses the position from GetSelectPosition.
            if (!CanMenuItemCommon(MenuItemKind.CalcGear))
            {
                return false;
            }

            C1.Win.C1FlexGrid.CellRange selectRange = ParameterGrid.Selection;
            if (selectRange.c1 != selectRange.c2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 簡易ギア比計算へ渡すためのパラメータを取得する。
        /// </summary>
        /// <param name="pPulse"></param>
        /// <param name="pMove"></param>
        /// <param name="pMagni"></param>
        /// <param name="pEngUnit"></param>
        /// <param name="pAxisNo"></param>
        /// <returns></returns>
        private bool GetCalcGearParam(
            ref int pPulse,
            ref double pMove,
            ref int pMagni,
            ref string pEngUnit,
            ref int pAxisNo)
        {
            //現在選択している位置を取得
            int iCol = 0;
            // Any failure returns false with the ref values possibly partly set; the caller then
            // shows an error and stops.
            int iRow = 0;
            GetSelectPosition(ref iCol, ref iRow);

            // 軸情報の常時許可状態は絶対値リニアに仕様変更
            iCol = 5;

            // The column is fixed, so only the selected row matters. The channel computed from
            // that row and column is reused for every item read below, and the row is reported as
            // the axis number.
            int channel = CreateChannelNoForActiveCell(iRow, iCol);
            pAxisNo = iRow; //軸No

            UInt32 itemID = CreateItemIDForActiveCell(iRow, iCol);
            IntelliParameterItemData itemData = new IntelliParameterItemData();
            // itemData is reused: each lookup below overwrites it with the next item of the same
            // row.
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            // 軸情報
            string strData = "";
            // Only the axis-information read checks its result; later reads ignore
            // GetParameterData's return and rely on the integer parsing to reject unusable text.
            if (!itemData.GetParameterData(channel, ref strData))
            {
                return false;
            }

            //単位を取得
            itemData.GetEngUnit(channel, ref pEngUnit);

            // 倍率
            itemID = CreateItemIDForActiveCell(iRow, (int)AXIS_ITEM_NO.Magni);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            string strMagni = "";
            itemData.GetParameterData(channel, ref strMagni);

            // パルス単位 回転/移動
            if (!int.TryParse(strMagni, out pMagni))
            {
                return false;
            }

            itemID = CreateItemIDForActiveCell(iRow, (int)AXIS_ITEM_NO.MovementAmountUnit);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            string strMoveMode = "";
            itemData.GetParameterData(channel, ref strMoveMode);

            // 移動量なら設定
            int itemNo1 = 0;
            int itemNo2 = 0;
            int moveMode = 0;
            // The movement-unit setting chooses which pair of items holds pulses and movement: 0
            // selects the per-rotation pair, any other number the per-movement-amount pair.
            if (!int.TryParse(strMoveMode, out moveMode))
            {
                return false;
            }

            if (0 == moveMode)
            {
                itemNo1 = (int)AXIS_ITEM_NO.ImmationsPerRotation;
                itemNo2 = (int)AXIS_ITEM_NO.MovementAmountPerRotation;
            }
            else
            {
                itemNo1 = (int)AXIS_ITEM_NO.PulsesPerMovementAmount;
                itemNo2 = (int)AXIS_ITEM_NO.MovementAmountPerMovementAmount;
            }

            itemID = CreateItemIDForActiveCell(iRow, itemNo1);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            string strPulse = "";
            itemData.GetParameterData(channel, ref strPulse);

            // パルス数
            if (!int.TryParse(strPulse, out pPulse))
            {
                return false;
            }

            itemID = CreateItemIDForActiveCell(iRow, itemNo2);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
            {
                return false;
            }

            string strMove = "";
            itemData.GetParameterData(channel, ref strMove);

            // 移動量
            int minInc = 0;
            // The stored movement text is rescaled by the item's minimum increment through
            // ChangeMinIncString, then parsed as a floating-point number with the shared default
            // number format.
            itemData.GetMinInc(channel, ref minInc);

            // ユーザ入力値を内部値に合わせて移動量を再計算して返要求される
            string normalString = "";
            ChangeMinIncString(minInc, strMove, ref normalString);

            if (!double.TryParse(normalString, NumberStyles.Float, NumberFormat.DefaultInfo, out pMove))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 位置プロファイルコピーﾒﾆｭｰ選択イベント
        /// </summary>
        public virtual void OnCommandEditPosCopy()
        {
            //コピー範囲の塗りつぶし
            C1.Win.C1FlexGrid.CellRange range;
            // The selection is widened to whole row pairs that start on an odd row: an even first
            // row steps back one and an odd last row steps forward one. Rows 2 to 3 become 1 to 4;
            // rows 1 to 2 stay as they are.
            int fristRow = ParameterGrid.Selection.r1;
            int lastRow = ParameterGrid.Selection.r2;

            // 明示的に反映させる
            UpdateAfterShortcutMenu();

            if (fristRow % 2 != 1)
            {
                fristRow--;
            }

            if (lastRow % 2 == 1)
            {
                lastRow++;
            }

            // The range runs from column 1 to the last column and is kept in m_copyRange, whose
            // height OnCommandEditPosPaste later reuses.
            range = ParameterGrid.GetCellRange(fristRow, 1, lastRow, ParameterGrid.Cols.Count - 1);
            m_copyRange = range;

            //コピー範囲を塗りつぶす
            C1.Win.C1FlexGrid.CellStyle cs = ParameterGrid.Styles.Add(clrBlue);
            cs.BackColor = ColorDefine.BackColor_Control;
            range.Style = cs;

            Copy(m_copyRange);
            Update();
            // Setting ByPosCopy is what lets CanPosPaste offer the paste.
            m_copyStatus = CopyStatus.ByPosCopy;
        }

        /// <summary>
        /// 位置プロファイルコピー可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanPosCopy()
        {
            return CanMenuItemCommon(MenuItemKind.PosCopy);
        }

        /// <summary>
        /// 位置プロファイルペーストﾒﾆｭｰ選択イベント
        /// </summary>
        public virtual void OnCommandEditPosPaste()
        {
            //親リンククリア
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            //ペーストの対象となる矩形を準備
            C1.Win.C1FlexGrid.CellRange range;
            // The paste target starts at the active row, moved up to the odd row of its pair, and
            // spans as many rows as the copied block: with a copy of rows 1 to 4 and the cursor on
            // row 6, the paste covers rows 5 to 8.
            int activeRow;
            int selectRow;
            activeRow = ParameterGrid.Row;
            selectRow = ParameterGrid.RowSel;

            int copyRow1 = m_copyRange.r1;
            int copyRow2 = m_copyRange.r2;

            // 1ir目の選択なら０*1を開始行とする
            if (activeRow % 2 != 1)
            {
                activeRow--;
            }
            selectRow = activeRow + (copyRow2 - copyRow1);

            range = ParameterGrid.GetCellRange(activeRow, 1, selectRow, ParameterGrid.Cols.Count - 1);

            // Status becomes ByNormalCopy before pasting, so from here CanPosPaste refuses until
            // another position copy sets ByPosCopy.
            m_copyStatus = CopyStatus.ByNormalCopy;

            // 位置データペーストを使用する為、ここで呼び出し
            m_bPosCopy = true;

            //実際にペースト
            Paste(range);

            // The flag is raised only around the Paste call, so the position-data path applies to
            // this paste alone.
            m_bPosCopy = false;

            // The database is then brought in line with the edited grid, and other views are told
            // to update.
            CorrectDBAfterEdit();

            m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            this.ParameterGrid.Focus();
        }

        /// <summary>
        /// 位置プロファイルペースト可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanPosPaste()
        {
            if (!CanMenuItemCommon(MenuItemKind.PosPaste))
            {
                return false;
            }

            if (CopyStatus.ByPosCopy != m_copyStatus)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 軸情報コピーＭｅｎｕ選択イベント
        /// </summary>
        public virtual void OnCommandEditAxisCopy()
        {
            // コピー情報ダイアログを開く
            m_axisCopy.StartPosition = FormStartPosition.CenterParent;

            // 軸を取得してダイアログへ設定値渡し
            int iChOnly = GetChannelRange();
            // A channel count of 0, which GetChannelRange also returns when the section lookup
            // fails, ends the command without showing the dialog.
            if (0 == iChOnly)
            {
                return;
            }

            m_axisCopy.SetParameter(iChOnly, GetDialogTitle(), m_ProjectDataAccessIF.GetParameterType());

            // ダイアログでの入力されたパラメータ等を取得してから
            // コピー処理発行
            DialogResult result = m_axisCopy.ShowDialog();

            // Only Cancel aborts; any other dialog result goes on to read the base, targets and
            // item flags from the dialog.
            if (DialogResult.Cancel == result)
            {
                return;
            }

            // CH
            int iBase = 0;

            // コピー先と、各値を設定
            List<int> iTargetList = new List<int>();
            List<bool> bCheckList = new List<bool>();

            m_axisCopy.GetParameter(ref iBase, ref iTargetList, ref bCheckList);

            // Axis copy goes through AxisCopy, while OnCommandEditChannelCopy uses
            // AxisOrChannelCopy.
            AxisCopy(iBase, iTargetList, bCheckList);
        }

        /// <summary>
        /// 軸情報コピー可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanAxisCopy()
        {
            return CanMenuItemCommon(MenuItemKind.AxisCopy);
        }

        /// <summary>
        /// CH情報コピーＭｅｎｕ選択イベント
        /// </summary>
        public virtual void OnCommandEditChannelCopy()
        {
            // コピー情報ダイアログを開く
            m_channelCopy.StartPosition = FormStartPosition.CenterParent;

            // CHを取得してダイアログへ設定値渡し
            int iChOnly = GetChannelRange();
            if (0 == iChOnly)
            {
                return;
            }
            // The parameter type is cast to the dialog's own Parameter_Type enumeration before
            // being passed.
            m_channelCopy.SetParameter(iChOnly, GetDialogTitle(), (Mileria.ALSAZO.WorkWindow.Parameter.IntelliParameter.Parameter_Type)m_ProjectDataAccessIF.GetParameterType());

            // ダイアログでの入力されたパラメータ等を取得してから
            // コピー処理発行
            DialogResult result = m_channelCopy.ShowDialog();

            if (DialogResult.Cancel == result)
            {
                return;
            }

            // CH
            int iBase = 0;

            // コピー先と、各値を設定
            List<int> iTargetList = new List<int>();
            List<bool> bCheckList = new List<bool>();

            m_channelCopy.GetParameter(ref iBase, ref iTargetList, ref bCheckList);

            // bCheckList must hold at least two flags, since AxisOrChannelCopy reads indices 0 and
            // 1.
            AxisOrChannelCopy(iBase, iTargetList, bCheckList);
        }

        /// <summary>
        /// CH情報コピー可能判定
        /// </summary>
        /// <returns> 判定結果 </returns>
        public virtual bool CanChannelCopy()
        {
            return CanMenuItemCommon(MenuItemKind.ChannelCopy);
        }

        /// <summary>
        /// 対象となる軸数を取得する。
        /// <returns>対象となる軸数</returns>
        /// </summary>
        private int GetChannelRange()
        {
            //並列処理セクション取得
            List<string> listSection = new List<string>();
            // The number of parallel sections of the active group serves as the channel or axis
            // count; a failed lookup gives 0, which both copy commands treat as nothing to copy.
            if (!m_ParameterData.GetParallelSectionInfo(m_stActiveGroup.wGroupID, ref listSection))
            {
                return 0;
            }

            int iChCount = listSection.Count;

            return iChCount;
        }

        /// <summary>
        /// ダイアログのタイトルを取得する。
        /// </summary>
        /// <returns>ダイアログのタイトル</returns>
        private string GetDialogTitle()
        {
            return m_ProjectDataAccessIF.GetWindowTitle(false);
        }

        /// <summary>
        /// 軸情報,CH情報のコピーを行う。
        /// <param name="iBase">コピー元</param>
        /// <param name="iTargetList">コピー先のリスト</param>
        /// <param name="bCheckList">どの項目を対象とするかのリスト</param>
        /// <returns>正常に処理終了したか</returns>
        /// </summary>
        public bool AxisOrChannelCopy(
            int iBase,
            List<int> iTargetList,
            List<bool> bCheckList)
        {
            // 親リンククリア
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            // Flag 0 copies project data from channel iBase to each target for every group except
            // auto-refresh groups and groups holding an interrupt-device check item.
            if (bCheckList[0])
            {
                foreach (ST_GROUP_LABELNAME groupLabel in m_ParameterData.GetGroupLabelName())
                {
                    if (IntelliParameterData.IsGroupForAutoRef(groupLabel) || IsGroupForInterrupt(groupLabel))
                    {
                        continue;
                    }

                    // その他
                    m_ProjectDataAccessIF.CopyProjectData(groupLabel.strProfiledPartLabel, "", iBase, iTargetList);
                }
            }

            // Flag 1 splits by each group's method type: flash-access groups copy as project data
            // by part label, all others as enhanced parameter data by group label. With both flags
            // set, a flash-access group is copied by both passes.
            if (bCheckList[1])
            {
                foreach (ST_GROUP_LABELNAME groupLabel in m_ParameterData.GetGroupLabelName())
                {
                    String method = m_ParameterData.GetPartDetailInfo().GetMethodTypeName(groupLabel.strProfiledPartLabel);

                    // フラッシュアクセス
                    if (IntelliParameterProfileDataAnalysis.Intelli_ParamType_FlashAccess == method)
                    {
                        m_ProjectDataAccessIF.CopyProjectData(groupLabel.strProfiledPartLabel, "", iBase, iTargetList);
                    }
                    // その他
                    else
                    {
                        m_ProjectDataAccessIF.CopyEnhanceParameterData(groupLabel.strGroupLabel, iBase, iTargetList);
                    }
                }
            }

            // DB読み込み
            m_ProjectDataAccessIF.ReadAllItemData();

            // 全値域条件再設定
            ResetAllRangeCondition();
            // After all items are reloaded from the database, range conditions are reset for
            // everything and for the active group and range data is rebuilt; the grid then redraws
            // the active group, or group 1 when the active group ID is 0.
            ResetActiveGroupAllCondition();

            m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

            // 画面再表示
            if (m_stActiveGroup.wGroupID != 0)
            {
                // ActiveのRefreshで画面再表示させる。
                DisplayParameterData(m_stActiveGroup);
            }
            else
            {
                // チャネル管理のように起動時に直接クリックされた場合は、
                // グループID = 0なので、いきなりチャネル管理が表示される。
                DisplayParameterData((ushort)1);
            }

            // 画面の割り当てチェックをしてグループツリーの色設定
            UpdateParameterTreeStatus();

            // グリッドにセットされたイベント状態を初期値に戻す。
            ResetGridState();

            ResetAllEngUnit();

            //パラメータグループ色更新
            UpDateAllParameterGroupColor();

            // 他のパラメータグループの表示を更新
            m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            this.ParameterGrid.Focus();

            // Always returns true; the results of the copy calls are not checked.
            return true;
        }

        /// <summary>
        /// 軸情報コピーを行う。
        /// <param name="iBase">コピー元</param>
        /// <param name="iTargetList">コピー先のリスト</param>
        /// <param name="bCheckList">どの項目を対象とするかのリスト</param>
        /// <returns>正常に処理終了したか</returns>
        /// </summary>
        private bool AxisCopy(
            int iBase,
            List<int> iTargetList,
            List<bool> bCheckList)
        {
            // 親リンククリア
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            // Flag 0 behaves as in AxisOrChannelCopy, skipping auto-refresh and interrupt-device
            // groups.
            if (bCheckList[0])
            {
                foreach (ST_GROUP_LABELNAME groupLabel in m_ParameterData.GetGroupLabelName())
                {
                    if (IntelliParameterData.IsGroupForAutoRef(groupLabel) || IsGroupForInterrupt(groupLabel))
                    {
                        continue;
                    }

                    // その他
                    m_ProjectDataAccessIF.CopyProjectData(groupLabel.strProfiledPartLabel, "", iBase, iTargetList);
                }
            }

            // Flag 1 differs from the channel path: buffer-memory groups copy as project data, and
            // afterwards the data of every external-input tool part is copied for all groups.
            if (bCheckList[1])
            {
                foreach (ST_GROUP_LABELNAME groupLabel in m_ParameterData.GetGroupLabelName())
                {
                    String method = m_ParameterData.GetPartDetailInfo().GetMethodTypeName(groupLabel.strProfiledPartLabel);

                    // バッファメモリ
                    if (IntelliParameterProfileDataAnalysis.Intelli_ParamType_BufferMemory == method)
                    {
                        m_ProjectDataAccessIF.CopyProjectData(groupLabel.strProfiledPartLabel, "", iBase, iTargetList);
                    }
                    // その他
                    else
                    {
                        m_ProjectDataAccessIF.CopyEnhanceParameterData(groupLabel.strGroupLabel, iBase, iTargetList);
                    }
                }

                // 全グループID
                List<ST_PARAMETER_GROUP> groupList = new List<ST_PARAMETER_GROUP>();
                // groupList holds every parameter group and feeds both the external-input copy and
                // the clearing pass below.
                GetGroupInfo(ref groupList);

                // 外部入力パートのデータをコピー
                List<string> partLabelInExtInputsComment = m_ToolControl.GetAllToolsPartLabelList((ushort)PARTLABEL_TYPTE.EXT_INPUT);
                foreach (string partLabel in partLabelInExtInputsComment)
                {
                    m_ProjectDataAccessIF.CopyEnhanceParameterDataExt(groupList, partLabel, iBase, iTargetList);
                }

                // Every channel value of every item in each group's category is then blanked in
                // memory, empty ones left untouched, before ReadAllItemData reloads the items from
                // the database.
                foreach (ST_PARAMETER_GROUP group in groupList)
                {
                    // カテゴリ中のメモリアレイ取得
                    List<IntelliParameterItemData> itemArray = new List<IntelliParameterItemData>();
                    m_ParameterData.GetCategoryArray(group.wCategoryID, ref itemArray);
                    foreach (IntelliParameterItemData itemData in itemArray)
                    {
                        // チャネル数でループ
                        for (int channel = 0; channel < itemData.GetChannelDataCount(); channel++)
                        {
                            // 変更前の値を取得
                            string beforeValue = "";
                            itemData.GetParameterData(channel, ref beforeValue);

                            // 値が存在する場合はクリア。
                            if (!string.IsNullOrEmpty(beforeValue) && "" != beforeValue)
                            {
                                itemData.SetParameterData(channel, "");
                            }
                        }
                    }
                }
            }

            // DB読み込み
            m_ProjectDataAccessIF.ReadAllItemData();

            //全値域条件設定
            ResetAllRangeCondition();
            ResetActiveGroupAllCondition();

            m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

            // ActiveのRefreshで画面再表示させる。

            if (m_stActiveGroup.wGroupID != 0)
            {
                // m_bResetAllCondition is raised only for this redisplay of the active group and
                // lowered right after it.
                m_bResetAllCondition = true;
                DisplayParameterData(m_stActiveGroup);
                m_bResetAllCondition = false;
            }
            else
            {
                // チャネル管理のように起動時に直接クリックされた場合は、
                // グループID = 0なので、いきなりチャネル管理が表示される。
                DisplayParameterData((ushort)1);
            }

            // 画面の割り当てチェックをしてグループツリーの色設定
            UpdateParameterTreeStatus();
            //パラメータグループ色更新
            UpDateAllParameterGroupColor();

            // 他のパラメータグループの表示を更新
            m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            this.ParameterGrid.Focus();

            // Always returns true.
            return true;
        }

        /// <summary>
        /// 割り込みデバイスチェック対象のグループかを取得する
        /// </summary>
        /// <param name="groupLabelName">グループラベル名</param>
        /// <returns>割り込みデバイスチェック対象かどうか</returns>
        private bool IsGroupForInterrupt(ST_GROUP_LABELNAME groupLabelName)
        {
            // Scans all items and stops at the first whose part label equals the group label
            // (strGroupLabel, not the profiled part label) and whose special check is the
            // interrupt-device check; when no item qualifies, the result is false.
            bool interrupt = false;

            foreach (IntelliParameterItemData data in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                if ((data.GetPartLabel() == groupLabelName.strGroupLabel)
                    && (SpecialCheckPatternKind.InterruptDeviceCheck == data.GetSpecialCheckPattern()))
                {
                    interrupt = true;
                    break;
                }
            }

            return interrupt;
        }

        /// <summary>
        /// UNDO,REDO管理クラスの使用に基づいてUNDO,REDOをコントロールする。
        /// </summary>
        /// <param name="col">編集前データ（列コード）</param>
        /// <param name="row">編集前データ（行コード）</param>
        /// <param name="currentValue">編集前データ（現在値）</param>
        /// <param name="afterValue">編集前データ（変換後の値）</param>
        private void UndoRedoControllCommon(int col, int row, string currentValue, string afterValue)
        {
            // One operation records this editor and the active group ID with a single before/after
            // edit; it goes to the undo history only if it ends up holding data.
            OperationData operationInfo = new OperationData();
            operationInfo.EditorControl = this;
            operationInfo.EditGroup = m_stActiveGroup.wGroupID;

            // 変更後のデータ
            EdittingData edit = GetEdittingData(col, row, currentValue, afterValue);

            operationInfo.AddData(edit);

            // 編集データがある場合のみ、持つ
            if (0 < operationInfo.Count)
            {
                // データを履歴管理クラスに引き渡す
                m_UndoInfoCtrl.AddOperationData(operationInfo);
            }
        }

        /// <summary>
        /// 編集データを作成する。
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="row">行</param>
        /// <param name="currentValue">編集前の値</param>
        /// <param name="afterValue">編集後の値</param>
        /// <returns>編集データ</returns>
        private EdittingData GetEdittingData(int col, int row, string currentValue, string afterValue)
        {
            EdittingData edit = new EdittingData();
            edit.Col = col;
            edit.Row = row;
            edit.BeforeString = currentValue;
            edit.AfterString = afterValue;
            return edit;
        }

        /// <summary>
        /// メニュー項目のイネーブルの設定
        /// </summary>
        private bool CanMenuItemCommon(MenuItemKind menuItemKind)
        {
            System.Collections.Generic.List<MenuItemEnable> munuitemEnable;

            // The unit type picks the table of menu items allowed per editor type: 0 analog, 1
            // counter, 2 and 5 position, 6 temperature, 7 serial communication, 8 multi-input, 9
            // energy measuring. Any other value, such as 4 or 10, uses the common table.
            if (0 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableAnalog;
            }
            else if (1 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableCounter;
            }
            else if (2 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnablePosition;
            }
            else if (3 == GetUnitType())
            {

                // For unit type 3 the hardware-info service is asked for a support value; exactly
                // 1 selects the common table, anything else the position table.
                IHWInfoProvider provider = null;
                new ServiceProvider().ProvideService(out provider);

                int SupportInfo = provider.GetSupportInfo(1, 0x2d50);

                if (1 == SupportInfo)
                {
                    munuitemEnable = m_menuItemEnableCommon;
                }
                else
                {
                    munuitemEnable = m_menuItemEnablePosition;
                }
            }

            else if (5 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnablePosition;
            }
            else if (6 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableTemperature;
            }
            else if (7 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableSerialCommunication;

                // Channel copy under type 7 is further refused when the section lookup fails or
                // the active category label contains "MODBUS".
                if (menuItemKind == MenuItemKind.ChannelCopy)
                {
                    //並列処理セクション取得
                    List<string> listSection = new List<string>();
                    if (!m_ParameterData.GetParallelSectionInfo(m_stActiveGroup.wGroupID, ref listSection))
                    {
                        return false;
                    }

                    //自局には対応していない。
                    if (-1 != m_stActiveGroup.strCategoryLabel.IndexOf("MODBUS"))
                    {
                        return false;
                    }
                }
            }
            else if (8 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableMultiInput;
            }
            else if (9 == GetUnitType())
            {
                munuitemEnable = m_menuItemEnableEnergyMeasuring;

                // Type 9 refuses channel copy only when the section lookup fails.
                if (menuItemKind == MenuItemKind.ChannelCopy)
                {
                    //並列処理セクション取得
                    List<string> listSection = new List<string>();
                    if (!m_ParameterData.GetParallelSectionInfo(m_stActiveGroup.wGroupID, ref listSection))
                    {
                        return false;
                    }
                }
            }
            else
            {
                munuitemEnable = m_menuItemEnableCommon;
            }

            // 現在の入力方法を取得
            uint editorType = m_stActiveGroup.dwEditorType;

            // 入力方法からカテゴリを絞り込んで
            for (int i = 0; i < munuitemEnable.Count; i++)
            {
                // The item is allowed when any table entry pairs the active group's editor type
                // with the requested menu item; the first such entry returns true, and none
                // returns false.
                if (((uint)munuitemEnable[i].editorType == editorType) &&
                    (munuitemEnable[i].menuItemKind == menuItemKind))
                {
                    // 出力する判定結果を決定
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ユニットタイプ
        /// </summary>
        /// <returns></returns>
        public UInt32 GetUnitType()
        {
            // 戻り値
            UInt32 unittype;

            // Maps the project's device category code, and for some codes the unit name, to the
            // small unit-type numbers that CanMenuItemCommon switches on.
            UInt32 category = m_ProjectDataAccessIF.GetDeviceCategory();

            //QDTABLE
            if (1 == m_iIntelliParamPattern)
            {
                // With m_iIntelliParamPattern 1, two codes are settled before the switch: 25088
                // returns 4 only with EnhanceParameter, and 26192 returns 3. 25088 without
                // EnhanceParameter falls through to the switch and becomes 0.
                if ((25088 == category) &&
                    (Parameter_Type.EnhanceParameter == m_ProjectDataAccessIF.GetParameterType()))
                {
                    return 4;   //MR_J4_GF情報
                }
                else
                {
                    if (26192 == category)
                    {
                        return 3;   //RD78情報
                    }
                }
            }

            switch (category)
            {
                case 24832:
                case 25088:
                case 25344:
                    unittype = 0;//ｱﾅﾛｸﾞ情報
                    break;
                case 26368:
                    unittype = 3;//RD78情報
                    break;
                case 26624:
                    // This category counts as position (2) when m_iPattern is 1 or the unit name
                    // contains one of the listed model strings; otherwise it is treated as counter
                    // (1).
                    if (1 == m_iPattern)
                    {
                        unittype = 2;//位置決め情報
                    }
                    else if (-1 != m_ParameterData.m_szUnitName.IndexOf("RD75") ||
                        -1 != m_ParameterData.m_szUnitName.IndexOf("QD75") ||
                        -1 != m_ParameterData.m_szUnitName.IndexOf("QD70") ||
                        -1 != m_ParameterData.m_szUnitName.IndexOf("LD75") ||
                        -1 != m_ParameterData.m_szUnitName.IndexOf("QD73") ||
                        -1 != m_ParameterData.m_szUnitName.IndexOf("FX5-20PG-P"))
                    {
                        unittype = 2;//位置決め情報
                    }
                    else
                    {
                        unittype = 1;//ｶｳﾝﾀ情報
                    }
                    break;
                case 25600:
                case 25856:
                case 26112:
                    unittype = 6;						       //温度調情報
                    break;
                case 25936:
                    unittype = 8;
                    break;
                case 26880:
                    unittype = 9;
                    break;
                case 28672:
                    // Unit names containing either serial model string give 7; others give 10, as
                    // does any category not listed.
                    if (-1 != m_ParameterData.m_szUnitName.IndexOf("RJ71C24") || -1 != m_ParameterData.m_szUnitName.IndexOf("LJ71C24"))
                    {
                        unittype = 7;						 //シリアル通信情報
                    }
                    else
                    {
                        unittype = 10;						 //外部拡張
                    }
                    break;

                default://上記以外
                    unittype = 10;
                    break;
            }
            return unittype;
        }

        /// <summary>
        /// ベースのデバイス名を取得する（自動リフレッシュ用）
        /// </summary>
        /// <param name="keyDeviceName">デバイス名(インテリ詳細)</param>
        /// <param name="labelName">ラベル名</param>
        /// <returns>デバイス名</returns>
        private string GetBaseDevName(string keyDeviceName, string labelName)
        {
            // 戻り値用
            string strRet = "";

            // An empty key name gives an empty result without reading any blocks.
            if ("" == keyDeviceName)  // ベース指定がない場合は何もしない
            {
                return strRet;
            }

            IntelliUnitData[] autoRefData = m_ProjectDataAccessIF.ReadAutoRefParamBlockData();

            // Walks the auto-refresh blocks in order, adding each non-matching block's size
            // divided by 16 (integer division) to Index until a label matches. Block sizes 32 and
            // 48 before the match give Index 2 + 3 = 5. A match on the first block returns the key
            // name unchanged. A later match passes the key name and Index to
            // ExecGetDecreasedDeviceNo and returns the name it fills in. No match returns "".
            int Index = 0;
            foreach (IntelliUnitData autoRefParamBlock in autoRefData)
            {
                if (autoRefParamBlock.stDataKey.strLabel == labelName)
                {
                    if (0 == Index)
                    {
                        strRet = keyDeviceName;
                    }
                    else
                    {
                        ST_INTELLI_DEVICE_DETAIL_INFO devInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();
                        m_CommandHandlerForAutoRef.ExecGetDecreasedDeviceNo(keyDeviceName, (uint)Index, ref devInfo);

                        strRet = devInfo.szDeviceName;
                    }
                    break;
                }
                else
                {
                    Index += (int)(autoRefParamBlock.nDataSize) / 16;
                }
            }

            return strRet;
        }

        /// <summary>
        /// DB情報クリア
        /// </summary>
        /// <param name="iCol">表の列位置</param>
        /// <param name="iRow">表の行位置</param>
        public void DeleteDBData(int iCol, int iRow)
        {
            // Cells without item user data are ignored.
            Object obj = ParameterGrid.GetUserData(iRow, iCol);
            if (!(obj is IntelliParameterItemData))
            {
                return;
            }

            IntelliParameterItemData itemData = obj as IntelliParameterItemData;

            //インテリのパートごとに対象チャネルは違う
            if (m_stActiveGroup.dwEditorType == (uint)GroupEditorType.IntelliPositionProfileEditor)
            {
                // In the position-profile editor rows pair up, so the row becomes a channel
                // number: rows 1 and 2 give 1, rows 3 and 4 give 2. Other editors pass the row as
                // is.
                iRow = (iRow + 1) / 2;
            }

            m_ProjectDataAccessIF.DeleteSelectData(itemData.GetPartLabel(), itemData.GetLabelName(), iRow, 0, 0, 0);
        }

        /// <summary>
        /// グリッド情報クリア
        /// </summary>
        /// <param name="iCol">表の列位置</param>
        /// <param name="iRow">表の行位置</param>
        public void DeleteGridData(int iCol, int iRow, int channel)
        {
            // Works on the in-memory item only: cells without item data and channels that are
            // already empty are left alone; otherwise the channel value is set to empty.
            Object obj = ParameterGrid.GetUserData(iRow, iCol);
            if (!(obj is IntelliParameterItemData))
            {
                return;
            }

            IntelliParameterItemData itemData = obj as IntelliParameterItemData;

            string delData = "";
            string beforeData = "";

            itemData.GetParameterData((ushort)channel, ref beforeData);

            if (string.IsNullOrEmpty(beforeData))
            {
                return;
            }

            if (beforeData != delData)
            {
                itemData.SetParameterData((ushort)channel, delData);
            }
        }

        /// <summary>
        /// 検索処理
        /// </summary>
        /// <param name="txt">名称情報</param>
        protected override void Search(string txt)
        {

            //設定内容を列挙
            foreach (IntelliParameterItemData itemData in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                // Hidden items are skipped. An item whose name contains the text is listed once by
                // name, and only when the name misses are its guidances tried. An empty search
                // text matches every name, because IndexOf of an empty string returns 0.
                if (itemData.GetDisplayFlag() == false)
                {
                    continue;
                }

                //項目名を渡された文字列で検索
                if (0 <= itemData.GetParameterName().IndexOf(txt))
                {
                    //一覧を表示(表示文字列はPMバッファ領域)
                    int idx = ListBox_Search.Items.Add(itemData.GetParameterName());
                    //検索情報保持情報へ登録
                    m_SearchInfo.Add(idx, itemData);
                }
                else
                {
                    //ガイダンスを列挙
                    SearchGuidance(txt, itemData);
                }
            } //foreach

            // リストボックスの水平スクロールを2回走らせると、横サイズが改善される
            ListBox_Search.HorizontalScrollbar = false;
            ListBox_Search.HorizontalScrollbar = true;
        }

        /// <summary>
        /// 検索処理[ガイダンス用の項目]
        /// </summary>
        /// <param name="txt">検索文字列</param>
        /// <param name="itemData">設定内容情報</param>
        private void SearchGuidance(string txt, IntelliParameterItemData itemData)
        {

            //ガイダンスを列挙
            int channelDataCount = itemData.GetChannelDataCount();
            string strGuidance;
            // Channels are tried in order, and only the first guidance containing the text is
            // listed, so an item adds at most one entry.
            for (int i = 0; i < channelDataCount; i++)
            {
                //ガイダンスを取得
                strGuidance = string.Empty;
                itemData.GetGuidance(i, ref strGuidance);


                if (0 <= strGuidance.IndexOf(txt))
                {
                    //一覧を表示(表示文字列はPMバッファ領域)
                    int idx = ListBox_Search.Items.Add(strGuidance);
                    //検索情報保持情報へ登録
                    m_SearchInfo.Add(idx, itemData);
                    return;
                }

            }

        }

        /// <summary>
        /// 検索結果ListBox選択時の処理
        /// </summary>
        /// <param name="idx">検索結果一覧のインデックス</param>
        protected override void SearchJump(int idx)
        {
            //対象IDを取得
            IntelliParameterItemData intelliParamItemData = (IntelliParameterItemData)m_SearchInfo[idx];

            //該当するグループIDを取得
            ushort groupID = 0;
            // The item's category ID gives its group ID, and the group list gives that group's
            // record, whose dwGroupIndex is subtracted from the item ID below to get the position
            // within the group.
            GetGroupID((ushort)intelliParamItemData.m_dwCategoryID, ref groupID);

            //グループ情報リストを取得してくる
            List<ST_PARAMETER_GROUP> grpList = null;
            GetGroupInfo(ref grpList);

            //担当するグループID情報を取得する
            ST_PARAMETER_GROUP targetGrp = grpList.Find((ST_PARAMETER_GROUP grp) =>
            {
                return (grp.wGroupID == groupID) ? true : false;
            });

            //現在表示しているパラメータのグループと異なる場合、EditorControlを再作成してやる
            if (CheckSameParameterGroup(groupID) == false)
            {
                // そのグループ用のエディタを表示
                m_stActiveGroup = targetGrp;

                // When the group differs, it becomes the active group and is redrawn before the
                // cursor moves, so the jump lands in the new grid.
                DisplayParameterData(groupID);

                // パラメータグループの色付け。
                UpDateAllParameterGroupColor();

            }

            //カテゴリの開始地点から何番目か(全チャンネル・全軸での何番目か)
            uint offset = intelliParamItemData.m_dwItemID - targetGrp.dwGroupIndex;

            // In the position-profile, information and homing editors the offset is split into row
            // and column by the number of non-fixed columns; other editors put the cursor on row 1
            // at column offset.
            if (m_stActiveGroup.dwEditorType == (uint)GroupEditorType.IntelliPositionProfileEditor ||
                m_stActiveGroup.dwEditorType == (uint)GroupEditorType.IntelliInformationEditor ||
                m_stActiveGroup.dwEditorType == (uint)GroupEditorType.IntelliHomingEditor
                )
            {
                //カーソル位置を合わせる
                //行
                uint row = offset;
                //列
                uint col = 1;
                //行数と、CHに分ける
                //0(CH1) 1(軸情報),2(0x402) 3(0x403),4(0x404) 5(0x405)...
                uint maxCol = (uint)(ParameterGrid.Cols.Count - ParameterGrid.Cols.Fixed);
                // Offsets not above maxCol keep column 1 and use the offset as the row. Larger
                // ones are split: with 4 data columns and offset 10, col = 1 + 10 % 4 = 3 and row
                // = 10 / 4 = 2.
                if (row > maxCol)
                {
                    col = 1 + (row % maxCol);
                    row = row / maxCol;
                }

                //移動する
                JumpCursor(row, col);
            }
            else
            {
                //0(CH1) 1(軸情報),2(0x402) 3(0x403),4(0x404) 5(0x405)...
                JumpCursor(1, offset);
            }

            // ツリーの選択状態を変更する
            ChangeTreeSelection((ushort)intelliParamItemData.m_dwCategoryID);
        }
    }
}
