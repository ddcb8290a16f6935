/*
 * Validates and commits a value typed or chosen in a cell of the parameter grid, and keeps the
 * grid, tree view and undo history in step with it. ValidateParameter is the hub: it finds the
 * item and channel behind the cell, then branches on the input format and on whether the item is
 * an auto-refresh device entry. Each branch checks the value, shows a message box and restores the
 * stored value on failure, or stores the value and records an undo operation on success. The
 * helpers below check interrupt devices for duplicates, build undo records, normalise device text
 * and handle selection-change styling. Several paths clear KeyActionEnterEx to None after an
 * error, so that Enter does not move the cursor away from the cell being corrected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterControl : EditorControl
    {
        /// <summary>
        /// Validates the edit just made at cell (iRow, iCol) and, if it passes, writes it into the
        /// item data. Edit cells check size, range and correlation; combo cells check correlation
        /// only; auto-refresh device cells go through the device checker. The interrupt-device,
        /// device-entry and auto-refresh combo paths return early and record their own undo
        /// entries. The remaining successful paths fall through to a shared tail that refreshes
        /// related items, range data, grid state and the undo history.
        /// </summary>
        public void ValidateParameter(int iRow, int iCol)
        {
            InputFormat InputControlType = InputFormat.Format_Edit;
            IntelliParameterItemData targetItemData = new IntelliParameterItemData();

            bool moveNextFlg = false;

            // Fixed header rows and columns hold labels, not parameters, so edits there are
            // ignored.
            if (iCol < this.ParameterGrid.Cols.Fixed || iRow < this.ParameterGrid.Rows.Fixed)
            {
                return;
            }

            // The cell position maps to an item ID; when no item exists for that ID, nothing is
            // validated.
            uint dwTargetItemID = this.CreateItemIDForActiveCell(iCol, iRow);
            if (!(this.m_ParameterData.GetIntelliParameterItemSelectItemID(ref targetItemData, dwTargetItemID)))
            {
                return;
            }
            // One item can hold a value per channel, and the channel comes from the cell position.
            // The input format for that channel selects the branch below; any format other than
            // Edit or ComboBox returns without changes.
            int iTargetChannel = this.CreateChannelNoForActiveCell(iCol, iRow);
            targetItemData.GetInputFormat(iTargetChannel, ref InputControlType);

            // szformatedValue starts as the raw editor text and is transformed step by step.
            // szBaseValue keeps the value stored before this edit and is used as the "before"
            // string of the undo records.
            string szformatedValue = this.ParameterGrid.Editor.Text;
            string szBaseValue = "";

            targetItemData.GetParameterData(iTargetChannel, ref szBaseValue);
            List<IntelliParameterItemData> listEffectParam;
            OperationData EditOperationData;
            EdittingData EdittingData;

            if (InputControlType == InputFormat.Format_Edit)
            {
                bool bCheckResult = false;
                string szErrorMessage = "";
                // Ordinary parameters take this branch; auto-refresh device entries take the else
                // branch further down.
                if (false == IsEditingAutoRefreshData(targetItemData))
                {
                    // Declared here rather than inside the numeric branch so that the failure
                    // handling below can use it to rebuild the display text; it stays 0 for string
                    // and DUMMY items.
                    int min_inc = 0;
                    // Any data type whose name starts with STRING gets only a length check, with
                    // no range or hex handling.
                    if (targetItemData.GetDataType().StartsWith("STRING"))
                    {
                        bCheckResult = m_ParameterChecker.CheckStringSize(iTargetChannel, szformatedValue, targetItemData);
                        if (!bCheckResult)
                        {
                            szErrorMessage = m_ResourceManager.GetString(GXW3StringID.IDS_MBMSG_PARAMSETTING_RANGEERROR);
                        }
                    }
                    else if ("DUMMY" == targetItemData.GetDataType())
                    {
                        // DUMMY items are accepted without any check, but they still go through
                        // the correlation check below.
                        bCheckResult = true;

                    }
                    else
                    {
                        // 割込み機能の番号から使用できるデバイスかチェックして変換する(No.との変換）
                        if (SpecialCheckPatternKind.InterruptDeviceCheck == targetItemData.GetSpecialCheckPattern())
                        {
                            // The result code of ExecDeviceCheck is not inspected here. The
                            // normalised text replaces the input, and ValidateInputedDevice then
                            // does the range check and stores the value when it passes.
                            string szformatedData = "";
                            this.m_CommandHandlerForAutoRef.ExecDeviceCheck(szformatedValue, ref szformatedData);
                            szformatedValue = szformatedData;
                            bCheckResult = ValidateInputedDevice(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);

                            // Group colours and tree status are refreshed whether the value passed
                            // or not, because ValidateInputedDevice may already have changed the
                            // stored data.
                            this.UpDateAllParameterGroupColor();
                            this.UpdateParameterTreeStatus();
                            this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                            // This runs after ValidateInputedDevice so that the duplicate check
                            // compares the newly stored value of this channel with every other
                            // channel.
                            if (CheckInputDuplicatedInterruptDevice(targetItemData, iTargetChannel))
                            {
                                // The editor text is captured before FinishEditing(true) ends the
                                // edit, then written straight into the cell.
                                string sOldValue = "";
                                sOldValue = ParameterGrid.Editor.Text;
                                this.ParameterGrid.FinishEditing(true);
                                this.ParameterGrid[iRow, iCol] = sOldValue;

                                ShowDeviceErrorMessage(GXW3StringID.IDS_MBMSG_PARAMSETTING_DUPLICATEDDEVICE, null);
                            }

                            ParameterGrid.Focus();
                            if (bCheckResult)
                            {
                                // The undo entry and the modified date are recorded only when the
                                // device passed. This path returns before the shared tail, so no
                                // correlation update runs for interrupt devices.
                                this.AddIntelliOperationData(iRow, iCol, szBaseValue, szformatedValue);
                                m_ProjectDataAccessIF.UpdateModifiedDate();
                            }

                            return;
                        }

                        // Turns "-0" into "0"; any other input is returned unchanged.
                        szformatedValue = DeleteMinus(szformatedValue);

                        // Hex値のチェック
                        // (エディタ上でHexデータは"ABCDEFh"と表現されています）
                        if (IsItemDataHex(targetItemData, iTargetChannel))
                        {
                            // Only one trailing h or H is removed. For example, "1Fh" becomes
                            // "1F".
                            if (szformatedValue.EndsWith("h") || szformatedValue.EndsWith("H"))
                            {
                                szformatedValue = szformatedValue.Substring(0, szformatedValue.Length - 1);
                            }
                        }

                        // input_incチェック
                        targetItemData.GetMinInc(iTargetChannel, ref min_inc);
                        // Range error when the text does not fit the item's input increment,
                        // according to CheckMinInc.
                        if (!CheckMinInc(min_inc, szformatedValue))
                        {
                            bCheckResult = false;
                            szErrorMessage = m_ResourceManager.GetString(GXW3StringID.IDS_MBMSG_PARAMSETTING_RANGEERROR);
                        }
                        else
                        {
                            // RemoveMinInc rewrites the value in place. Its return value is kept
                            // in moveNextFlg, which the shared tail uses to decide the Enter key
                            // action.
                            moveNextFlg = RemoveMinInc(min_inc, szformatedValue, ref szformatedValue);

                            if (IsItemDataHex(targetItemData, iTargetChannel))
                            {
                                // An h still present after the trailing one was stripped means it
                                // sat inside the text, as in "1h2". That is a range error, and
                                // bCheckResult stays false because IsRange is skipped.
                                if (-1 != szformatedValue.IndexOf("h") || -1 != szformatedValue.IndexOf("H"))    // 途中に h or H が混ざっている場合はエラー
                                {
                                    szErrorMessage = m_ResourceManager.GetString(GXW3StringID.IDS_MBMSG_PARAMSETTING_RANGEERROR);
                                }
                                else if (!string.IsNullOrEmpty(szformatedValue))
                                {
                                    try
                                    {
                                        // Hex text is converted to a decimal string before the
                                        // range check, so IsRange always sees decimal digits. For
                                        // example, "1F" becomes "31". Non-hex characters or values
                                        // above UInt64.MaxValue throw and become a range error.
                                        szformatedValue = System.Convert.ToUInt64(szformatedValue, 16).ToString();
                                    }
                                    catch (System.Exception)
                                    {
                                        szErrorMessage = m_ResourceManager.GetString(GXW3StringID.IDS_MBMSG_PARAMSETTING_RANGEERROR);
                                    }
                                }
                            }

                            // Rangeチェック
                            if (string.IsNullOrEmpty(szErrorMessage))
                            {
                                // Runs only when no earlier step set a message, so IsRange gets
                                // the decimal, increment-adjusted text.
                                bCheckResult = this.m_ParameterChecker.IsRange(iTargetChannel, szformatedValue, targetItemData, ref szErrorMessage);
                            }
                        }

                    }

                    if (bCheckResult)
                    {
                        // 相関チェック
                        List<IntelliParameterItemData> listImitateEffectParam = new List<IntelliParameterItemData>();
                        List<ST_INTELLIPARAM_CHECK> listEffectItemCheckResult = new List<ST_INTELLIPARAM_CHECK>();
                        // The correlation check tests the new value against the items that depend
                        // on it and collects one result per failing item.
                        this.m_ParameterChecker.CheckMultipleIntelliParameter(targetItemData, iTargetChannel, szformatedValue, ref listImitateEffectParam, ref listEffectItemCheckResult);

                        // May change both the result list and the value through ref, so the count
                        // test below sees its edits.
                        CheckAndShowInputUnitMessage(targetItemData, iTargetChannel, ref listEffectItemCheckResult, ref szformatedValue);
                        if (0 < listEffectItemCheckResult.Count)
                        {
                            // Only the first failing item's message is shown.
                            szErrorMessage = listEffectItemCheckResult[0].szErrorMes;
                            bCheckResult = false;
                        }
                    }

                    if (!bCheckResult)
                    {
                        // Shared failure path for size, range, increment, hex and correlation
                        // errors. The editor is rebuilt from the stored value, so the rejected
                        // input is discarded.
                        System.Windows.Forms.MessageBox.Show(szErrorMessage, this.m_ResourceManager.GetString(GXW3StringID.IDS_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        string szOriginalValue = "";
                        string szValueForDisplay = "";
                        targetItemData.GetParameterData(iTargetChannel, ref szOriginalValue);
                        // If nothing is stored for the channel, szValueForDisplay stays empty and
                        // the editor is cleared.
                        if (!string.IsNullOrEmpty(szOriginalValue))
                        {
                            ChangeMinIncString(min_inc, szOriginalValue, ref szValueForDisplay);
                            if (IsItemDataHex(targetItemData, iTargetChannel) && !string.IsNullOrEmpty(szValueForDisplay))
                            {
                                try
                                {
                                    // Hex items are shown as uppercase hex without the h suffix.
                                    // For example, a stored "31" that ChangeMinIncString leaves
                                    // unchanged is shown as "1F". If the conversion throws, the
                                    // ChangeMinIncString text is shown as it is.
                                    szValueForDisplay = System.Convert.ToUInt64(szValueForDisplay).ToString("X");
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }

                        this.ParameterGrid.Editor.Text = szValueForDisplay;
                        this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szOriginalValue);
                        this.UpDateAllParameterGroupColor();
                        this.UpdateParameterTreeStatus();
                        this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                        ParameterGrid.Focus();

                        return;
                    }

                    // Only validated values reach the item data; execution then continues to the
                    // shared tail.
                    this.SetParameterDataForEdit(iTargetChannel, targetItemData, szformatedValue);
                }
                else
                {
                    // 変換モードONの場合はデバイスチェックは行わない
                    if (!this.IsUsingUnitLabelMode())
                    {
                        // sOldValue is the value stored before the edit. It is used both to
                        // restore the cell on failure and as the undo "before" value.
                        string sOldValue = szBaseValue;
                        string szformatedData = "";

                        // The device checker normalises the typed device into szformatedData and
                        // returns an error code that decides the next step.
                        IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef dwResult = m_CommandHandlerForAutoRef.ExecDeviceCheck(szformatedValue, ref szformatedData);
                        if(IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError == dwResult)
                        {
                            szformatedValue = szformatedData;
                            // ValidateInputedDevice stores the device on success and restores the
                            // editor itself on failure, so no else branch is needed here.
                            if(ValidateInputedDevice(targetItemData, iRow, iCol, iTargetChannel, szformatedValue))
                            {
                                // RDデバイスモード中の場合はデバイスブロック表示コントロールは操作しない
                                if (this.IsUsingRdDeviceMode())
                                {
                                    // Rdデバイスメッセージ表示
                                    System.Windows.Forms.MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.IDS_INTELLIMODULE_DIALOG_INTERRUPT_1),
                                                                        m_ResourceManager.GetString(GXW3StringID.IDS_TITLE),
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    // 占有点数再計算より、RDデバイスモード中のプロジェクトデータ更新
                                    IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef nRdBlockResult = m_CommandHandlerForAutoRef.ExecSubUpdateBlockDataAtRdDeviceMode(szformatedValue);

                                    // The project is updated only when the block recalculation for
                                    // RD device mode succeeds.
                                    if(IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError == nRdBlockResult)
                                    {
                                        // 占有点数再表示
                                        this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                                        this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);
                                        this.AddIntelliOperationData(iRow, iCol, sOldValue, szformatedValue);
                                        m_ProjectDataAccessIF.UpdateModifiedDate();
                                    }
                                    else
                                    {
                                        // The new value was already stored by
                                        // ValidateInputedDevice, so it is validated and stored
                                        // again with sOldValue to put the item data back before
                                        // the editor and cell style are restored.
                                        m_CommandHandlerForAutoRef.ShowErrorMessageOnRDDevSetting(nRdBlockResult);

                                        ValidateInputedDevice(targetItemData, iRow, iCol, iTargetChannel, sOldValue);

                                        this.ParameterGrid.Editor.Text = sOldValue;
                                        this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, sOldValue);
                                        this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                                    }
                                }
                                else
                                {
                                    // デバイスブロック表示コントロールの更新
                                    m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);

                                    // 自動更新用n台間締結ファイルを更新
                                    if (!m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                                    {
                                        // A failed write of the auto-refresh data throws out of
                                        // ValidateParameter instead of leaving the grid and the
                                        // file out of step.
                                        throw new IntelliModuleSystemException(IntelliModuleSystemException.ExceptionKind.FailAccessFile);
                                    }

                                    // 占有点数再計算及び再表示
                                    this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                                    
                                    this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);
                                    this.AddIntelliOperationData(iRow, iCol, sOldValue, szformatedValue);
                                    m_ProjectDataAccessIF.UpdateModifiedDate();
                                }
                            }
                        }
                        else if ("" != szformatedValue)
                        {
                            // 再入力してもらう
                            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.IllegalBitDeviceFormat == dwResult)
                            {
                                // IllegalBitDeviceFormat and SafetyDevice have their own messages;
                                // every other error code is reported as a device that is not
                                // assigned.
                                ShowDeviceErrorMessage(GXW3StringID.IDS_MBMSG_PARAMSETTING_ILLEGALFORMAT, null);
                            }
                            else if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.SafetyDevice == dwResult)
                            {
                                ShowDeviceErrorMessage(GXW3StringID.IDS_MBMSG_PARAMSETTING_SAFETYDEVICE, null);
                            }
                            else
                            {
                                ShowDeviceErrorMessage(GXW3StringID.IDS_MBMSG_PARAMSETTING_NOTASSIGNED, null);
                            }

                            // Restoring the editor and the style is enough here, because nothing
                            // was stored for the rejected device.
                            this.ParameterGrid.Editor.Text = sOldValue;
                            this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, sOldValue);
                            this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                        }
                        else
                        {
                            // デバイス空欄チェック
                            if (ValidateInputedDevice(targetItemData, iRow, iCol, iTargetChannel, szformatedValue))
                            {
                                // デバイスブロック表示コントロールの更新
                                m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);
                                
                                // プロジェクトファイル内のパラメータ以外の設定を更新
                                if (!m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                                {
                                    throw new IntelliModuleSystemException(IntelliModuleSystemException.ExceptionKind.FailAccessFile);
                                }

                                // 占有点数再計算及び再表示
                                this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                                this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);
                                this.AddIntelliOperationData(iRow, iCol, sOldValue, szformatedValue);
                                m_ProjectDataAccessIF.UpdateModifiedDate();
                            }
                        }
                    }

                    // Every device-entry outcome, including unit-label mode, ends here and returns
                    // before the shared tail. Undo records for this path come from
                    // AddIntelliOperationData above.
                    this.UpDateAllParameterGroupColor();
                    this.UpdateParameterTreeStatus();

                    // 重複デバイスチェック
                    if(m_CommandHandlerForAutoRef.ExecCheckDuplicatedDeviceName(targetItemData, (ushort)iTargetChannel))
                    {
                        string sOldValue = "";
                        sOldValue = ParameterGrid.Editor.Text;
                        this.ParameterGrid.FinishEditing(true);
                        this.ParameterGrid[iRow, iCol] = sOldValue;

                        ShowDeviceErrorMessage(GXW3StringID.IDS_MBMSG_PARAMSETTING_DUPLICATEDDEVICE, null);
                    }
                    ParameterGrid.Focus();
                    return;
                }
            }
            else if (InputControlType == InputFormat.Format_ComboBox)
            {
                // SelectedIndex counts from the first entry of this channel's combo list. The
                // entry's strValue is the value that is checked and stored, not the text shown in
                // the list.
                int SelectIndex = ParameterGrid.ComboBoxEditor.SelectedIndex;
                List<ST_COMBOBOX> _ComboBoxInfo = new List<ST_COMBOBOX>();
                targetItemData.GetComboBox(iTargetChannel, ref _ComboBoxInfo);
                // コンボボックスからデータを取得(この時点では Combo リストの先頭から数えたインデックス)
                if (-1 != SelectIndex && SelectIndex < _ComboBoxInfo.Count)
                    szformatedValue = _ComboBoxInfo[SelectIndex].strValue;

                // Starts at 1 so the correlation check runs; it is set to 0 when any related item
                // fails.
                int IsNgRangeAmdRelativeCheck = 1;
                string szErrorMessage = String.Empty;
                if (1 == IsNgRangeAmdRelativeCheck)
                {
                    // 相関チェック
                    List<IntelliParameterItemData> listImitateEffectParam = new List<IntelliParameterItemData>();
                    List<ST_INTELLIPARAM_CHECK> listEffectItemCheckResult = new List<ST_INTELLIPARAM_CHECK>();
                    this.m_ParameterChecker.CheckMultipleIntelliParameter(targetItemData, iTargetChannel, szformatedValue, ref listImitateEffectParam, ref listEffectItemCheckResult);
                    
                    if (0 < listEffectItemCheckResult.Count)
                    {
                        szErrorMessage = listEffectItemCheckResult[0].szErrorMes;
                        IsNgRangeAmdRelativeCheck = 0;
                    }
                }

                if (0 == IsNgRangeAmdRelativeCheck)
                {
                    // On failure the combo goes back to the entry whose value equals the stored
                    // value. If no entry matches, the selection is left as it is.
                    System.Windows.Forms.MessageBox.Show(szErrorMessage, m_ResourceManager.GetString(GXW3StringID.IDS_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    string szOriginalValue = string.Empty;
                    targetItemData.GetParameterData(iTargetChannel, ref szOriginalValue);
                    for (int i = 0; i < _ComboBoxInfo.Count; i++)
                    {
                        if (_ComboBoxInfo[i].strValue == szOriginalValue)
                        {
                            ParameterGrid.ComboBoxEditor.SelectedIndex = i;
                            break;
                        }
                    }

                    this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                    ParameterGrid.Focus();
                    return;
                }

                string szOldValue = null;
                // Auto-refresh items handled by the profile UI are committed here and return
                // before the shared tail, so they skip the correlation update and range data
                // refresh.
                if (this.IsOpenedAutoRefreshUI() && InteliModuleAutoRefreshUIData.IsProfiledItemData(targetItemData))
                {
                    // The editor text is captured before FinishEditing(true) ends the edit, then
                    // written straight into the cell.
                    szOldValue = ParameterGrid.Editor.Text;
                    this.ParameterGrid.FinishEditing(true);
                    this.ParameterGrid[iRow, iCol] = szOldValue;

                    if(this.IsUsingUnitLabelMode())
                    {
                        // Only unit-label mode stores the value into the item data on this path,
                        // before the name block is updated from it.
                        targetItemData.SetParameterData(iTargetChannel, szformatedValue);

                        //　名称ブロック表示コントロールの更新
                        m_CommandHandlerForAutoRef.ExecUpdateBlockDataAtUnitLabelMode(targetItemData, iRow, iCol, iTargetChannel, szOldValue);
                    }

                    // 占有点数再表示
                    this.m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));

                    // Style, colours and tree status are updated before the undo entry is
                    // recorded.
                    this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);
                    this.UpDateAllParameterGroupColor();
                    this.UpdateParameterTreeStatus();
                    ParameterGrid.Focus();
                    this.AddIntelliOperationData(iRow, iCol, szBaseValue, szformatedValue);
                    m_ProjectDataAccessIF.UpdateModifiedDate();
                    return;
                }

                // 入力されたパラメータデータを、変数にセットする。
                this.SetParameterDataForCombo(iTargetChannel, targetItemData);

                // The auto-refresh controls are updated only when the parameter data contains
                // auto-refresh items.
                if(m_ParameterData.IsHavingItemForAutoRef())
                {
                    m_CommandHandlerForAutoRef.ExecUpdateCtlOnRefreshGroup(targetItemData, iRow, iCol, iTargetChannel, szOldValue);
                }

                // The editor text is captured before FinishEditing(true) ends the edit, then
                // written straight into the cell.
                szOldValue = ParameterGrid.Editor.Text;
                this.ParameterGrid.FinishEditing(true);
                this.ParameterGrid[iRow, iCol] = szOldValue;
                m_ProjectDataAccessIF.UpdateModifiedDate();
            }
            else
            {
                return;
            }
            // Shared tail, reached only by a successful ordinary edit or a non-profiled combo
            // choice.
            this.UpdateCellStyle(targetItemData, iRow, iCol, iTargetChannel, szformatedValue);

            // 相関
            this.m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();
            listEffectParam = targetItemData.GetEffectItemList();
            // With dependent items, those cells are refreshed and recorded and the range data is
            // reset from the whole item array. Without them, the range list is rebuilt through
            // SetRangeDataList.
            if (listEffectParam != null && 0 < listEffectParam.Count)
            {
                // パラメータに相関している場合は、グリッドの内容を更新する。
                this.UpdateEffectItems(iTargetChannel, targetItemData, listEffectParam);

                this.m_ProjectDataAccessIF.AddUpdateEffectItemInfo(targetItemData, iTargetChannel, listEffectParam);
                this.m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());
            }
            else
            {
                this.m_ProjectDataAccessIF.SetRangeDataList(m_ParameterData.GetIntelliParameterItemDataArray(), 2);
            }

            EditOperationData = new OperationData();
            EditOperationData.EditorControl = this;
            EditOperationData.EditGroup = this.m_stActiveGroup.wGroupID;

            // 入力データ
            EdittingData = GetEdittingData(iCol, iRow, szBaseValue, szformatedValue);
            EditOperationData.AddData(EdittingData);
            this.RelatedItemSetDefaultValue(ref EditOperationData, false);

            // 実行したプロジェクト操作アクションデータを保持
            this.m_UndoInfoCtrl.AddOperationData(EditOperationData);

            // The editor type decides the grid layout, and so whether the edited row or the column
            // is reset.
            if (this.m_stActiveGroup.dwEditorType == 1 ||
                this.m_stActiveGroup.dwEditorType == 2)
            {
                // カテゴリ別表示、グループ別表示
                this.ResetGridStateRow(iRow);
            }
            else if (this.m_stActiveGroup.dwEditorType == 4)
            {
                // 無軸グループ別表示
                this.ResetGridStateRow();
            }
            else
            {
                // 軸毎表示
                this.ResetGridStateCol();
            }

            //全軸ModeのUnit欄を単位選択状態に委ねた設定に更新
            this.ResetAllEngUnit();

            // Set when RemoveMinInc returned true; Enter then does not move to the next cell.
            if (moveNextFlg)
            {
                this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
            }

            ParameterGrid.Focus();
        }

        #region Interrupt Number 関連

        /// <summary>
        ///  入力された割込み設定デバイスが重複しているかチェックする
        /// </summary>
        /// <param name="itemData">呼び出しもとの変数データ</param>
        /// <param name="iTargetChannel">チャンネル番号</param>
        /// <returns>result False重複なし、True：重複あり</returns>
        public bool CheckInputDuplicatedInterruptDevice(IntelliParameterItemData itemData, int iTargetChannel)
        {
            string szInputValue = "";
            itemData.GetParameterData(iTargetChannel, ref szInputValue);
            // 未入力チェック
            if (string.IsNullOrEmpty(szInputValue))
            {
                return false;
            }

            // 他セルとの内容を比較
            for (int i = 0; i < itemData.GetChannelDataCount(); i++)
            {
                if (iTargetChannel != i)
                {
                    string szData = "";
                    itemData.GetParameterData(i, ref szData);

                    if (szData == szInputValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports whether any two channels of the item hold the same non-empty value. For example,
        /// "X0", "", "X0" returns true at channel 2; empty channels are never compared.
        /// </summary>
        public bool CheckDuplicatedAllInterruptDevice(IntelliParameterItemData itemData)
        {
            List<string> listUseDevice = new List<string>();

            for (int i = 0; i < itemData.GetChannelDataCount(); i++)
            {
                string szData = "";
                itemData.GetParameterData(i, ref szData);

                if (!string.IsNullOrEmpty(szData))
                {
                    // The list holds the values seen so far, so finding one already there means a
                    // duplicate.
                    if (-1 != listUseDevice.IndexOf(szData))
                    {
                        return true;
                    }

                    listUseDevice.Add(szData);
                }
            }

            return false;
        }
        #endregion

        #region Undo/Redo関連

        /// <summary>
        /// OperationDataを作成し、アクションデータ管理コントロールにデータを登録する
        /// </summary>
        /// <param name="iRow">編集セルの行インデックス</param>
        /// <param name="iCol">編集セルの列インデックス</param>
        /// <param name="befereString">編集操作直前のデータ文字列</param>
        /// <param name="afterString">編集操作後のデータ文字列</param>
        void AddIntelliOperationData(int iRow, int iCol, string befereString, string afterString)
        {
            EdittingData EdittingData = new EdittingData();
            EdittingData.Row = iRow;
            EdittingData.Col = iCol;
            EdittingData.BeforeString = befereString;
            EdittingData.AfterString = afterString;

            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = this.m_stActiveGroup.wGroupID;

            operationData.AddData(EdittingData);

            // 実行したプロジェクト操作アクションデータを保持
            this.m_UndoInfoCtrl.AddOperationData(operationData);
        }

        #endregion

        #region validate関連
        /// <summary>
        /// Range-checks a device value for one channel and stores it if it passes. On failure it
        /// shows the message, puts the stored value back into the editor and cell style, and
        /// returns false. Callers rely on it having already stored the value when it returns true.
        /// </summary>
        bool ValidateInputedDevice(IntelliParameterItemData targetItemData, int iRow, int iCol, int iChannelAxis, string formatedValue)
        {
            string szMessage = "";
            string szErrorMes = "";
            if (!CheckInputedDevice(targetItemData, iChannelAxis, formatedValue, ref szErrorMes))
            {
                System.Windows.Forms.MessageBox.Show(szErrorMes, m_ResourceManager.GetString(GXW3StringID.IDS_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                string szOldData = "";
                targetItemData.GetParameterData(iChannelAxis, ref szOldData);
                this.ParameterGrid.Editor.Text = szOldData;
                this.UpdateCellStyle(targetItemData, iRow, iCol, iChannelAxis, szOldData);
                this.ParameterGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                ParameterGrid.Focus();

                return false;
            }

            //大文字小文字を統一する
            formatedValue = formatedValue.ToUpper(GXW3CultureInfo.CurrentCulture);
            
            this.ParameterGrid.Editor.Text = szMessage;
            SetParameterDataForEdit(iChannelAxis, targetItemData, formatedValue);

            //Invalid Deviceの扱いなど変更があったので、辞書を作りなおす
            m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();

            ResetGridState();

            return true;
        }

        /// <summary>
        /// Passes the message from IsRange back to the caller through szErrorMes.
        /// </summary>
        bool CheckInputedDevice(IntelliParameterItemData targetItemData, int iChannelAxis, string formatedValue ,ref string szErrorMes)
        {
            if (! m_ParameterChecker.IsRange(iChannelAxis, formatedValue, targetItemData, ref szErrorMes))
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Removes the sign from a negative zero only. "-0" parses to 0 and becomes "0". "-5"
        /// parses to -5 and is left unchanged. "-x" fails to parse, so TryParse sets nNumeric to 0,
        /// but bParseFlag is false and the text is left unchanged.
        /// </summary>
        string DeleteMinus(string szformatedValue)
        {
            bool bParseFlag = false;
            string szNewValue = szformatedValue;
            long nNumeric = -1;

            bParseFlag = long.TryParse(szNewValue, out nNumeric);

            if (szNewValue.IndexOf("-") == 0 && nNumeric == 0)
            {
                if (bParseFlag)
                {
                    szNewValue = szNewValue.Substring(1);
                }
            }

            return szNewValue;
        }

        #region ParameterGridイベント定義
        /// <summary>
        /// Fires before the selection moves, so GetSelectPosition still returns the cell being
        /// left. The fixed style of that row is rebuilt to its normal look, undoing the bold italic
        /// highlight set in ParameterGrid_AfterSelChange.
        /// </summary>
        private void ParameterGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            int iRow = 0;
            int iCol = 0;
            uint dwTargetItemID;
            IntelliParameterItemData targetItemData = new IntelliParameterItemData();
            InputFormat InputControlType = InputFormat.Format_Edit;

            GetSelectPosition(ref iRow, ref iCol);
            // A position outside the grid's row or column count is ignored.
            if (iRow < 0 || iCol < 0 ||
                iRow + 1 > this.ParameterGrid.Rows.Count ||
                iCol + 1 > this.ParameterGrid.Cols.Count)
            {
                return;
            }

            if(this.ParameterGrid.Rows[iRow].StyleFixed != null)
            {
                this.ParameterGrid.Rows[iRow].StyleFixed.Clear();
            }

            dwTargetItemID = this.CreateItemIDForActiveCell(iCol, iRow);
            if (!(this.m_ParameterData.GetIntelliParameterItemSelectItemID(ref targetItemData, dwTargetItemID)))
            {
                return;
            }

            targetItemData.GetInputFormat(this.CreateChannelNoForActiveCell(iCol, iRow), ref InputControlType);            
            // Rows whose cell has the NA input format keep a bold header; other rows get the plain
            // default font.
            if (InputFormat.Format_NA == InputControlType) this.ParameterGrid.Rows[iRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            this.ParameterGrid.Rows[iRow].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
            this.ParameterGrid.Rows[iRow].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
            this.ParameterGrid.Rows[iRow].StyleFixedNew.BackColor = GetBackColor(targetItemData);
            this.ParameterGrid.Rows[iRow].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;          

            // Editor types 1, 2 and 4 only fix the text alignment and return, so they never get
            // the border change below.
            if((2 == this.m_stActiveGroup.dwEditorType ||
                1 == this.m_stActiveGroup.dwEditorType ||
                4 == this.m_stActiveGroup.dwEditorType))
            {
                this.ParameterGrid.Rows[iRow].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                this.ParameterGrid.Rows[iRow].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                return;
            }
            else if (this.ParameterGrid.Rows.Count != iRow+1 &&
                    this.ParameterGrid.Rows[iRow + 1].Node.Level == 0)
            {
                this.ParameterGrid.Rows[iRow].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
                this.ParameterGrid.Rows[iRow].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
            }
        }

        /// <summary>
        /// After the selection moves, prepares the new cell: it sets or clears the column combo
        /// list, syncs the tree to the cell's category, highlights the row header and shows the
        /// guidance for the cell.
        /// </summary>
        public void ParameterGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            List<ST_PARAMETER_GROUP> listGroupInfo = new List<ST_PARAMETER_GROUP>();
            ushort nGroupScrollIndex = 0;
            ushort wCategoryID = 0;
            ushort wGroupID = 0;
            int iRow = 0;
            int iCol = 0;

            GetSelectPosition(ref iRow, ref iCol);
            if (iCol < ParameterGrid.Cols.Fixed || iRow < ParameterGrid.Rows.Fixed)
            {
                return;
            }

            InputFormat InputControlType = InputFormat.Format_Edit;
            IntelliParameterItemData targetItemData = new IntelliParameterItemData();
            uint dwItemID = this.CreateItemIDForActiveCell(iCol, iRow);
            if (!(this.m_ParameterData.GetIntelliParameterItemSelectItemID(ref targetItemData, dwItemID)))
            {
                return;
            }

            int iChannel = this.CreateChannelNoForActiveCell(iCol, iRow);
            targetItemData.GetInputFormat(iChannel, ref InputControlType);
            AccessAuthority dwAccessMode = AccessAuthority.Access_NA;
            targetItemData.GetAccessAuthority(iChannel, ref dwAccessMode);

            // For auto-refresh items, the combo list is shown only in unit-label mode and only
            // when the item is not updated by another item; otherwise the column's combo list is
            // cleared.
            if(this.m_ParameterData.IsAutoRefreshEditControl(targetItemData))
            {
                bool bUpdateByOtherItem = false;
                targetItemData.GetUpdateByOtherItem(iChannel, ref bUpdateByOtherItem);

                if (this.IsUsingUnitLabelMode() && !bUpdateByOtherItem)
                {
                    this.DisPlayComboBoxSelectData(iRow, iCol, targetItemData);
                }
                else
                {
                    this.ParameterGrid.Cols[iCol].ComboList = "";
                }
            }
            else
            {
                // Other items get a combo list only when their format is ComboBox and the access
                // is ReadWrite, Write or UL; read-only or NA cells show no dropdown.
                if (InputFormat.Format_ComboBox == InputControlType
                    && (AccessAuthority.Access_ReadWrite == dwAccessMode || AccessAuthority.Access_Write == dwAccessMode || AccessAuthority.Access_UL == dwAccessMode))
                {
                    this.DisPlayComboBoxSelectData(iRow, iCol, targetItemData);
                }
                else
                {
                    this.ParameterGrid.Cols[iCol].ComboList = "";
                }
            }

            base.GetGroupInfo(ref listGroupInfo);
            if (!(this.m_ParameterData.GetCategoryIDForItemID(dwItemID, ref wCategoryID)))
            {
                return;
            }
            if (!(this.GetGroupID(wCategoryID, ref wGroupID)))
            {
                return;
            }

            // Keeps the last group whose jump row is at or above the selected row and whose group
            // ID matches. An index of 0 means no match or the first group, and the tree is then
            // not moved.
            for (ushort i = 0; i < listGroupInfo.Count; i++)
            {
                if (listGroupInfo[i].dwJumpRow <= iRow && listGroupInfo[i].wGroupID == wGroupID)
                {
                    nGroupScrollIndex = i;
                }
            }

            if (0 != nGroupScrollIndex &&
                listGroupInfo[nGroupScrollIndex].wCategoryID != this.m_stActiveGroup.wCategoryID &&
                this.TreeView_Parameter.Nodes[listGroupInfo[nGroupScrollIndex].wGroupID - 1].IsExpanded == true)
            {
                this.ChangeTreeSelectionFullPath(listGroupInfo[nGroupScrollIndex].wCategoryID);
                this.ChangeParameterTreeColor(nGroupScrollIndex, listGroupInfo);
            }

            // The selected row header is set to bold italic until ParameterGrid_BeforeSelChange
            // rebuilds it.
            this.ParameterGrid.Rows[iRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            this.ParameterGrid.Rows[iRow].StyleFixedNew.BackColor = GetBackColor(targetItemData);

            DisplayGuidanceForCell((ushort)iCol, (ushort)iRow);
            ParameterGrid.Focus();
        }

        #region pullListNode TreeView側のサーチ
        /// <summary>
        /// Selects the tree node for a category without running the tree's own selection handler.
        /// The node is found by the path group label, backslash, category label. The AfterSelect
        /// handler is detached while SelectedNode is set and attached again afterwards, so the
        /// selection does not trigger a new grid jump. m_stActiveGroup is updated only when the
        /// node actually changes.
        /// </summary>
        protected void ChangeTreeSelectionFullPath(ushort wCategoryID)
        {
            ST_PARAMETER_GROUP stNewSelectNode = default(ST_PARAMETER_GROUP);
            if (!base.GetCategoryInfo(wCategoryID, ref stNewSelectNode))
            {
                return;
            }
            string szGroupLabel = "";
            if (!base.GetGroupLabel(stNewSelectNode.wGroupID, ref szGroupLabel))
            {
                return;
            }

            TreeNode newSelectNode = SearchTreeNodeFullPath(TreeView_Parameter.Nodes, szGroupLabel + '\\' + stNewSelectNode.strCategoryLabel);
            if (newSelectNode == null)
            {
                return;
            }
            if (newSelectNode == this.TreeView_Parameter.SelectedNode)
            {
                return;
            }
            this.TreeView_Parameter.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.ParameterTreeView_AfterSelect);
            this.TreeView_Parameter.SelectedNode = newSelectNode;
            this.TreeView_Parameter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ParameterTreeView_AfterSelect);
            this.m_stActiveGroup = stNewSelectNode;
        }

        /// <summary>
        /// Depth-first search that compares FullPath only on leaf nodes; a node with children is
        /// searched through and never matched itself. It returns the first match in tree order, or
        /// null if none is found.
        /// </summary>
        private TreeNode SearchTreeNodeFullPath(TreeNodeCollection TreeCollection, string szSearchName)
        {
            foreach (TreeNode Level1Node in TreeCollection)
            {
                if (null != Level1Node.Nodes)
                {
                    if (Level1Node.Nodes.Count == 0)
                    {
                        if (!(Level1Node.FullPath.Equals(szSearchName)))
                        {
                            continue;
                        }
                        return Level1Node;
                    }
                    else
                    {
                        TreeNode Level2Node = SearchTreeNodeFullPath(Level1Node.Nodes, szSearchName);
                        if (null != Level2Node)
                        {
                            return Level2Node;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        #endregion
    }


}
