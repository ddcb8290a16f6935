/*
 * Pastes clipboard text into the parameter grid, replays recorded edits for undo and redo, and
 * sets a cell to its maximum value. Paste lays the clip text over the selection and adjusts for
 * merged ranges. It then checks each value according to the cell's input format (free edit, combo
 * box or tool), stores accepted values, writes them to the project, and collects before/after
 * pairs into one OperationData that becomes a single undo step. RestoreEditOperation replays such
 * an OperationData in either direction. Undo and Redo wrap the base behaviour with an auto-refresh
 * rebuild and a full item write, which must succeed when a device block was changed. The shared
 * flag m_bCellsExecUpdateDeviceBlockCalled signals that change. Paste and RestoreEditOperation
 * both redraw through UpdateAfterShortcutMenu or its per-editor variant, chosen by the active
 * group's editor type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// <para>タイトル : IntelliParameterControl クラス</para>
    /// <para>説明     : インテリパラメータのコントロールクラス</para>
    /// </summary>
    public partial class IntelliParameterControl : EditorControl
    {
        #region プライベートメソッド

        #region CreatePasteDataList
        /// <summary>
        /// ペーストデータリストを作成する
        /// </summary>
        /// <param name="iSelectCol">対象列</param>
        /// <param name="iSelectRow">対象行</param>
        /// <param name="cellRange">貼り付けを行うセル範囲</param>
        /// <param name="clipText">貼付け文字列</param>
        /// <param name="pasteDataList">ペーストデータリスト</param>
        private void CreatePasteDataList(int iSelectCol, int iSelectRow, C1.Win.C1FlexGrid.CellRange cellRange, string clipText, ref List<PasteData> pasteDataList)
        {
            // pasteDataList2 holds a second layout of the same clip text, used only to replace
            // entries that land inside merged cells.
            List<PasteData> pasteDataList2 = new List<PasteData>();
            // Point is built as (column, row), so X carries the column and Y the row; this first
            // layout runs from the selection's top-left cell (c1, r1) to its bottom-right cell.
            Point cellPoint1 = new Point(cellRange.c1, cellRange.r1);
            Point cellPoint2 = new Point(cellRange.c2, cellRange.r2);
            CommonFunction.CalcPasteRange(clipText, cellPoint1, cellPoint2, ref pasteDataList);
            // The second layout starts at the anchor passed in, which Paste moves to a merged
            // range's top-left cell when the selection starts inside one; it ends at the same
            // bottom-right corner as the first.
            Point cellPoint3 = new Point(iSelectCol, iSelectRow);
            Point cellPoint4 = new Point(cellRange.c2, cellRange.r2);
            CommonFunction.CalcPasteRange(clipText, cellPoint3, cellPoint4, ref pasteDataList2);

            // Each entry of the first layout that falls inside any merged range, inclusive on all
            // four edges, is swapped for the entry at the same index in the second layout, so the
            // second list must hold at least as many entries as the first.
            for (int idx = 0; idx < pasteDataList.Count; idx++)
            {
                for (int idx2 = 0; idx2 < ParameterGrid.MergedRanges.Count; idx2++)
                {
                    if (pasteDataList[idx].Row >= (ParameterGrid).MergedRanges[idx2].TopRow)
                    {
                        if (pasteDataList[idx].Row <= (ParameterGrid).MergedRanges[idx2].BottomRow)
                        {
                            if (pasteDataList[idx].Col >= (ParameterGrid).MergedRanges[idx2].LeftCol)
                            {
                                if (pasteDataList[idx].Col <= (ParameterGrid).MergedRanges[idx2].RightCol)
                                {
                                    // After the swap, later merged ranges are tested against the
                                    // replaced entry's coordinates; another hit assigns the same
                                    // element again, so the result does not change.
                                    pasteDataList[idx] = pasteDataList2[idx];
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Paste
        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="cellRange">貼り付けを行うセル範囲</param>
        private void Paste(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            string clipText = "";

            // If the clipboard has no text, or reading it throws, the paste ends before anything
            // is changed.
            try
            {
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                
                clipText = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            // opData collects one EdittingData per changed cell and is tagged with the active
            // group, so RestoreEditOperation can switch back to that group when the step is
            // replayed.
            OperationData opData = new OperationData();
            opData.EditorControl = this;
            opData.EditGroup = m_stActiveGroup.wGroupID;
            int iSelectRow = cellRange.r1;
            int iSelectCol = cellRange.c1;

            // If the selection's top-left cell lies inside a merged range, the anchor moves to
            // that range's top-left cell, and the first matching range wins. Example: a selection
            // starting at row 6, col 4 inside a merge spanning rows 5-7 and cols 3-4 gives an
            // anchor of row 5, col 3.
            for (int idx = 0; idx < ParameterGrid.MergedRanges.Count; idx++)
            {
                if (iSelectRow >= (ParameterGrid).MergedRanges[idx].TopRow)
                {
                    if (iSelectRow <= (ParameterGrid).MergedRanges[idx].BottomRow)
                    {
                        if (iSelectCol >= (ParameterGrid).MergedRanges[idx].LeftCol)
                        {
                            if (iSelectCol <= (ParameterGrid).MergedRanges[idx].RightCol)
                            {
                                iSelectRow = (ParameterGrid).MergedRanges[idx].TopRow;
                                iSelectCol = (ParameterGrid).MergedRanges[idx].LeftCol;
                                break;
                            }
                        }
                    }
                }
            }

            // The clip text is laid out over the selection; entries in merged cells come from the
            // layout anchored at the adjusted anchor.
            List<PasteData> pasteDataList = new List<PasteData>();
            CreatePasteDataList(iSelectCol, iSelectRow, cellRange, clipText, ref pasteDataList);

            // bFoundDevice records a duplicate device found during the paste, and its message is
            // shown once after the redraw. listForErrorMessageAlert gathers the names of
            // parameters whose values were rejected, all shown together at the end.
            // checkTargetItems is passed by reference to every exclusivity check of this paste, so
            // whatever one check puts in it is seen by the next.
            bool bFoundDevice = false;
            List<string> listForErrorMessageAlert = new List<string> { };
            List<IntelliParameterItemData> checkTargetItems = new List<IntelliParameterItemData>();
            bool bErrorMessageAlerted = false;
            for (int parteDataIndex = 0; parteDataIndex < pasteDataList.Count; parteDataIndex++)
            {
                // Cells for which PasteMergedRanges returns true are skipped without any error
                // entry.
                if (PasteMergedRanges(pasteDataList[parteDataIndex].Row, pasteDataList[parteDataIndex].Col))
                {
                    continue;
                }

                PasteData pasteData = pasteDataList[parteDataIndex];
                // The target cell is the anchor plus this entry's offset from the first entry.
                // Example: anchor col 3, row 5; first entry at (3,5); this entry at (4,7); result
                // col 4, row 7.
                int col = iSelectCol + (pasteData.Col - pasteDataList[0].Col);
                int row = iSelectRow + (pasteData.Row - pasteDataList[0].Row);

                // An entry whose own row or column is at or beyond the grid's row or column count
                // is dropped silently, which clips a paste that overruns the grid.
                if (pasteData.Row >= ParameterGrid.Rows.Count)
                {
                    continue;
                }
                if (pasteData.Col >= ParameterGrid.Cols.Count)
                {
                    continue;
                }


                // The item ID and channel are derived from the computed target cell;
                // RestoreEditOperation and OnCommandEditSetMax locate items from cells with the
                // same pair of helpers.
                uint uiItemID = CreateItemIDForActiveCell(col, row);

                IntelliParameterItemData itemData = new IntelliParameterItemData();
                if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, uiItemID))
                {
                    // A target cell that has no item is skipped, and the paste carries on with
                    // the remaining cells.
                    continue;
                }

                int iChannel = CreateChannelNoForActiveCell(col, row);

                // Read-only channels are skipped and no error is reported for them.
                if (itemData.IsReadOnly((ushort)iChannel))
                {
                    continue;
                }

                // strPreString keeps the value before this paste; it becomes the earlier side of
                // the EdittingData built at the end of the iteration.
                string strPreString = "";
                itemData.GetParameterData(iChannel, ref strPreString);

                // The input format selects the validation branch: free edit, combo box or tool.
                // Any other format stores nothing new but still goes on to the project write
                // below.
                InputFormat inputFormat = InputFormat.Format_NA;
                itemData.GetInputFormat(iChannel, ref inputFormat);

                string invalidValue = "";

                if (InputFormat.Format_Edit == inputFormat)
                {
                    // strSetString starts as the raw pasted text and is rewritten by the checks
                    // below into the value actually stored.
                    string strSetString = pasteData.PasteString;

                    // Ordinary items are validated here; auto-refresh data items are validated as
                    // devices in the else branch.
                    if (!IsEditingAutoRefreshData(itemData))
                    {
                        // 文字列タイプの場合は空文字も受付け
                        if (!string.IsNullOrEmpty(pasteData.PasteString) || (-1 != itemData.GetDataType().IndexOf("string", StringComparison.Ordinal)))
                        {
                            // Null becomes empty here only for data types containing lowercase
                            // "string", because IndexOf is ordinal and therefore case-sensitive.
                            if (null == pasteData.PasteString)
                            {
                                strSetString = "";
                            }
                        }
                        // Any null or empty paste ends up as an empty string unless the data type
                        // contains "DUMMY".
                        if (string.IsNullOrEmpty(pasteData.PasteString) && (-1 == itemData.GetDataType().IndexOf("DUMMY", System.StringComparison.Ordinal)))
                        {
                            strSetString = "";
                        }

                        // bAvailable decides whether the cell is accepted; invalidValue is filled
                        // when a value is rejected.
                        bool bAvailable = true;
                        //HEXの場合はに数値に変換する
                        if (this.IsItemDataHex(itemData, iChannel)
                            && (SpecialCheckPatternKind.InterruptDeviceCheck != itemData.GetSpecialCheckPattern())
                            && !string.IsNullOrEmpty(strSetString))
                        {
                            // Hex input is converted to its decimal form before the checks below.
                            // Example: "1F" becomes "31". Text with a non-hex character, or a
                            // value above UInt64.MaxValue, throws and marks the cell as rejected.
                            try
                            {
                                //入力値　HEXからUInt64に変換
                                UInt64 bufferVal = Convert.ToUInt64(strSetString, 0x10);
                                //UInt64から文字列に変換
                                strSetString = bufferVal.ToString();
                            }
                            catch (System.Exception)
                            {
                                //ペースト範囲内にHEXで入力出来ない文字列が存在する場合はFALSEとする
                                bAvailable = false;
                                // The unconverted text is kept as the invalid value.
                                invalidValue = strSetString;
                            }
                        }

                        // 文字列型のサイズチェック
                        if (itemData.GetDataType().StartsWith("STRING", System.StringComparison.Ordinal))
                        {
                            bAvailable = m_ParameterChecker.CheckStringSize(iChannel, pasteData.PasteString, itemData);
                            if (!bAvailable)
                            {
                                invalidValue = m_ResourceManager.GetString(GXW3StringID.StrID_Common_50025);
                            }
                        }
                        // 内蔵ﾃﾞﾊﾞｲｽ割込み番号を使用するエディタ
                        else if (SpecialCheckPatternKind.InterruptDeviceCheck == itemData.GetSpecialCheckPattern())
                        {
                            // The pasted text is first passed through the device check, whose
                            // output becomes the stored value; the duplicate check against
                            // built-in function devices then runs on the original pasted text.
                            string interruptDevice = "";
                            m_CommandHandlerForAutoRef.ExecDeviceCheck(strSetString, ref interruptDevice);
                            strSetString = interruptDevice;

                            // Deviceと内蔵機能ﾃﾞﾊﾞｲｽの重複チェック
                            string dummy = "";
                            bAvailable = CheckInputedDevice(itemData, iChannel, pasteData.PasteString, ref dummy);// Process as empty if false. 

                            if (!bAvailable)
                            {
                                invalidValue = dummy;
                            }
                        }
                        else if ((m_stActiveGroup.dwEditorType != (uint)EditorType.EditorType_InterruptModuleFst)
                                 && (m_stActiveGroup.dwEditorType != (uint)EditorType.EditorType_InterruptModuleSnd)
                                 && (SpecialCheckPatternKind.InterruptDeviceCheck != itemData.GetSpecialCheckPattern())
                                 && string.IsNullOrEmpty(pasteData.PasteString))
                        {
                            bAvailable = false; // Process as empty if false.
                        }
                        //"DUMMY"の場合は特別な比較は不要であるためチェックから除外する
                        else if("DUMMY" == itemData.GetDataType())
                        {
                            bAvailable = true;
                        }
                        else
                        {
                            // Numeric path: DeleteMinus processes the text, then a trailing h or H
                            // is stripped for hex items. Example: "10h" becomes "10".
                            strSetString = DeleteMinus(strSetString);
                            if (IsItemDataHex(itemData, iChannel))
                            {
                                // ｴﾃﾞｨﾀが16進数表示で入力した数値が"h"で終わるの場合は"h"を削除
                                if (strSetString.EndsWith("h") || strSetString.EndsWith("H"))
                                {
                                    strSetString = strSetString.Substring(0, strSetString.Length - 1);
                                }
                            }
                            // 最小刻み幅ﾁｪｯｸ
                            int iMinInc = 0;
                            itemData.GetMinInc(iChannel, ref iMinInc);
                            // A value that does not fit the item's minimum increment is rejected;
                            // otherwise RemoveMinInc rewrites strSetString through its ref
                            // argument before the remaining checks.
                            if (!CheckMinInc(iMinInc, strSetString))
                            {
                                bAvailable = false;
                                invalidValue = m_ResourceManager.GetString(GXW3StringID.StrID_Common_50025);
                            }
                            else
                            {
                                RemoveMinInc(iMinInc, strSetString, ref strSetString);

                                // 数値入力エディタで"h"を含むかﾁｪｯｸ
                                if (IsItemDataHex(itemData, iChannel))
                                {
                                    // "h"が存在した場合Error
                                    if ((-1 != strSetString.IndexOf("h")) ||
                                        (-1 != strSetString.IndexOf("H")))
                                    {
                                        invalidValue = m_ResourceManager.GetString(GXW3StringID.StrID_Common_50025);
                                    }
                                }

                                // 範囲のﾁｪｯｸ
                                if (string.IsNullOrEmpty(invalidValue))
                                {
                                    bAvailable = m_ParameterChecker.IsRange(iChannel, strSetString, itemData, ref invalidValue);
                                }
                            }
                        }
                        // A rejected value skips the rest of this cell: nothing is stored, written
                        // or recorded for undo, and only the parameter name is reported.
                        if (!bAvailable)
                        {
                            //値エラー
                            listForErrorMessageAlert.Add(itemData.GetParameterName());
                            continue;
                        }
                    }
                    else
                    {
                        // For auto-refresh data items outside unit-label mode, the pasted text
                        // goes through the device check; in unit-label mode only the range is
                        // checked.
                        if (!IsUsingUnitLabelMode())
                        {
                            string outputVal = "";
                            // An invalid device name is an error unless the paste is empty. An
                            // empty paste instead clears the item's device block with the check's
                            // output, and the flag set here makes the next Undo or Redo require a
                            // successful full write.
                            if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError != m_CommandHandlerForAutoRef.ExecDeviceCheck(pasteData.PasteString, ref outputVal))
                            {
                                if ("" != pasteData.PasteString)
                                {
                                    //デバイスエラー
                                    listForErrorMessageAlert.Add(itemData.GetParameterName());
                                    continue;
                                }
                                m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(itemData, row, col, iChannel, outputVal);
                                m_bCellsExecUpdateDeviceBlockCalled = true;
                                m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                    m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                            }
                            else if (IsUsingRdDeviceMode())
                            {
                                if (!itemData.IsReadOnly(col - 1))
                                {
                                    IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef errorCode =
                                        m_CommandHandlerForAutoRef.ExecSubUpdateBlockDataAtRdDeviceMode(strSetString);
                                    if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError == errorCode)
                                    {
                                        m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                            m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                                    }
                                    else
                                    {
                                        //デバイスエラー
                                        listForErrorMessageAlert.Add(itemData.GetParameterName());
                                    }
                                }
                            }
                            else if (IsUsingDeviceMode())
                            {
                                // In device mode the device name returned by the check replaces
                                // the pasted text.
                                strSetString = outputVal;
                            }
                        }
                        //最大値チェック
                        else if (!m_ParameterChecker.IsRange(iChannel, pasteData.PasteString, itemData, ref invalidValue))
                        {
                            //値エラー
                            listForErrorMessageAlert.Add(itemData.GetParameterName());
                            continue;
                        }
                    }

                    // First comes the exclusivity check against other parameters, then the
                    // input-unit check, which may show a message and may rewrite strSetString. Any
                    // entry added to errorIntelliParam rejects the cell.
                    bool bError = false;
                    if (!bError)
                    {
                        List<ST_INTELLIPARAM_CHECK> errorIntelliParam = new List<ST_INTELLIPARAM_CHECK>();
                        // 排他ﾁｪｯｸ
                        m_ParameterChecker.CheckMultipleIntelliParameter(itemData, iChannel, strSetString, ref checkTargetItems, ref errorIntelliParam);

                        CheckAndShowInputUnitMessage(itemData, iChannel, ref errorIntelliParam, ref strSetString);

                        if (0 < errorIntelliParam.Count)
                        {
                            bError = true;
                        }
                    }
                    
                    if (bError)
                    {
                        //ユーザー単位ラベルチェックエラー
                        listForErrorMessageAlert.Add(itemData.GetParameterName());
                        continue;
                    }

                    // The value is stored in the item in memory only after every check has passed;
                    // the project write follows after the format branches.
                    itemData.SetParameterData(iChannel, strSetString);
                }
                else if (InputFormat.Format_ComboBox == inputFormat)
                {
                    //コンボボックス情報入力
                    List<ST_COMBOBOX> stComoboList = new List<ST_COMBOBOX>();
                    // Combo cells accept only a pasted display text. It is compared with each
                    // entry's strComboBox, and the matching entry's strValue is what gets stored.
                    itemData.GetComboBox(iChannel, ref stComoboList);

                    bool bFindCombo = false;
                    // An empty paste is allowed only in the two interrupt-module editors, where it
                    // clears the value after an exclusivity check. In other editors it falls
                    // through to the combo match and is reported unless an entry has empty display
                    // text.
                    if ("" == pasteData.PasteString)
                    {
                        if ((m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleFst) ||
                            (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleSnd))
                        {
                            bool bError = false;
                            if (!bError)
                            {
                                List<ST_INTELLIPARAM_CHECK> errorIntelliParam = new List<ST_INTELLIPARAM_CHECK>();
                                // 排他ﾁｪｯｸ
                                m_ParameterChecker.CheckMultipleIntelliParameter(itemData, iChannel, pasteData.PasteString, ref checkTargetItems, ref errorIntelliParam);
                                if (0 < errorIntelliParam.Count)
                                {
                                    bError = true;
                                }
                            }
                            if (bError)
                            {
                                //ユーザー単位ラベルチェックエラー
                                listForErrorMessageAlert.Add(itemData.GetParameterName());
                                continue;
                            }

                            // The empty value is stored, and bFindCombo marks the cell as handled
                            // so it is not reported after the loop.
                            itemData.SetParameterData(iChannel, pasteData.PasteString);
                            bFindCombo = true;
                        }
                    }

                    // The comparison is exact and case-sensitive. Example: pasting a text equal to
                    // one entry's display text stores that entry's value.
                    foreach (ST_COMBOBOX strBuf in stComoboList)
                    {
                        if (strBuf.strComboBox == pasteData.PasteString)
                        {
                            bool bError = false;
                            if (!bError)
                            {
                                List<ST_INTELLIPARAM_CHECK> errorIntelliParam = new List<ST_INTELLIPARAM_CHECK>();
                                // 排他ﾁｪｯｸ
                                m_ParameterChecker.CheckMultipleIntelliParameter(itemData, iChannel, strBuf.strValue, ref checkTargetItems, ref errorIntelliParam);
                                if (0 < errorIntelliParam.Count)
                                {
                                    bError = true;
                                }
                            }
                            if (bError)
                            {
                                //ユーザー単位ラベルチェックエラー
                                listForErrorMessageAlert.Add(itemData.GetParameterName());
                                // This continue advances the foreach to the next combo entry, not
                                // to the next pasted cell; bFindCombo stays false, so the check
                                // after the loop then rejects the cell.
                                continue;
                            }

                            itemData.SetParameterData(iChannel, strBuf.strValue);
                            bFindCombo = true;

                            // ｱｯﾌﾟﾃﾞｰﾄ方式を"Update_UnitLabel"と"Refresh"の場合は実デバイスにも入力する
                            if (IsOpenedAutoRefreshUI() && IsUsingUnitLabelMode())
                            {
                                // Both auto-refresh updates here receive the pasted display text,
                                // not strValue.
                                m_CommandHandlerForAutoRef.ExecUpdateBlockDataAtUnitLabelMode(itemData, row, col, iChannel,
                                                                                              pasteData.PasteString);
                                m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                    m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                            }
                            if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(itemData))
                            {
                                //リフレッシュグループの要素更新
                                m_CommandHandlerForAutoRef.ExecUpdateCtlOnRefreshGroup(itemData, row, col, iChannel,
                                                                                       pasteData.PasteString);
                            }
                            // The first matching entry wins; later entries with the same display
                            // text are ignored.
                            break;
                        }
                    }

                    // The cell is rejected when no display text matched or when the matching entry
                    // failed the exclusivity check.
                    if (false == bFindCombo)
                    {
                        listForErrorMessageAlert.Add(itemData.GetParameterName());
                        continue;
                    }
                }
                else if (InputFormat.Format_Tool == inputFormat)
                {
                    //ﾂｰﾙ起動版情報入力
                    List<ST_RANGE> rangeList = new List<ST_RANGE>();
                    string strTool = "";
                    itemData.GetRangeValue(iChannel, ref rangeList);
                    // The tool name is taken from the first range entry's maximum (so the range
                    // list needs at least one entry), using the text after the
                    // szDefine_Profile_Dialog marker. Only the UserRegistFrameEditor tool is
                    // handled; other tools leave the value untouched and still go on to the
                    // project write.
                    strTool = rangeList[0].uMaxRange.Getstring();

                    strTool = strTool.Substring(strTool.IndexOf(szDefine_Profile_Dialog) + szDefine_Profile_Dialog.Length);;
                    if("UserRegistFrameEditor" == strTool)
                    {
                        string strSetString = pasteData.PasteString;
                        if (string.IsNullOrEmpty(pasteData.PasteString))
                        {
                            strSetString = "";
                        }

                        // Here bError is true while the value is still acceptable. A non-empty
                        // paste must be uppercase hex digits only and at most 0xA0 (160)
                        // characters; an odd length drops the last character. Example: "ABC" is
                        // stored as "AB", 161 characters are rejected, and "ab" fails the pattern.
                        bool bError = true;
                        if ("" != pasteData.PasteString)
                        {
                            if (!Regex.IsMatch(pasteData.PasteString, "^[0-9A-F]+$"))
                            {
                                invalidValue = m_ResourceManager.GetString(GXW3StringID.StrID_Common_50025);
                                bError = false;
                            }
                            if (bError)
                            {
                                if (0xA0 < pasteData.PasteString.Length)
                                {
                                    invalidValue = m_ResourceManager.GetString(GXW3StringID.StrID_Common_50025);
                                    bError = false;
                                }
                                if ((1 == (pasteData.PasteString.Length % 0x2)))
                                {
                                    strSetString = strSetString.Remove(strSetString.Length - 1);
                                }
                            }
                        }
                        // A surviving value goes through the same exclusivity check as the other
                        // formats; an error sets bError to false and the cell is reported.
                        if (bError)
                        {
                            List<ST_INTELLIPARAM_CHECK> errorIntelliParam = new List<ST_INTELLIPARAM_CHECK>();
                            // 排他ﾁｪｯｸ
                            m_ParameterChecker.CheckMultipleIntelliParameter(itemData, iChannel, strSetString, ref checkTargetItems, ref errorIntelliParam);
                            if (0 < errorIntelliParam.Count)
                            {
                                bError = false;
                            }
                        }
                        if (!bError)
                        {
                            //ユーザー単位ラベルチェックエラー
                            listForErrorMessageAlert.Add(itemData.GetParameterName());
                            continue;
                        }

                        itemData.SetParameterData(iChannel, strSetString);
                    }
                }

                // The item is written to the project for this channel. A failed write ends the
                // paste at once, so the alert, redraw and undo recording below are not reached for
                // cells already changed.
                if (false == m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (ushort)iChannel, 0))
                {
                    return;
                }

                //関連アイテム更新
                List<IntelliParameterItemData> effectItemDataList = itemData.GetEffectItemList();
                if ((null != effectItemDataList) && (0 < effectItemDataList.Count))
                {
                    UpdateEffectItems(iChannel, itemData, effectItemDataList);
                }

                // With the auto-refresh UI open, a duplicate device name sets bFoundDevice, and
                // its message waits until after the redraw.
                if (IsOpenedAutoRefreshUI())
                {
                    //デバイス名の重複チェック
                    if (m_CommandHandlerForAutoRef.ExecCheckDuplicatedDeviceName(itemData, (ushort) iChannel))
                    {
                        //ﾒｯｾｰｼﾞは終了時に表示する
                        bFoundDevice = true;
                    }
                }

                // For interrupt-device items the flag is assigned this item's duplicate-check
                // result, replacing any value from earlier cells or from the check just above.
                if (SpecialCheckPatternKind.InterruptDeviceCheck == itemData.GetSpecialCheckPattern())
                {
                    // 割込みﾃﾞﾊﾞｲｽ
                    bFoundDevice = CheckInputDuplicatedInterruptDevice(itemData, iChannel);
                }

                // The value is read back from the item rather than taken from strSetString, so the
                // undo record holds what the item actually stored.
                string str = "";
                itemData.GetParameterData(iChannel, ref str);

                EdittingData edittingData = GetEdittingData(col, row, strPreString, str);

                // Only cells that reach this point become part of the undo step; skipped and
                // rejected cells leave no entry.
                opData.AddData(edittingData);
            }

            //------------------------------------
            //  他項目への波及反映処理
            RelatedItemSetDefaultValue(ref opData, false);

            //アラートメッセージ表示
            if (0 < listForErrorMessageAlert.Count)
            {
                //入力値は正しくありません。
                ShowDeviceErrorMessage(GXW3StringID.StrID_Common_20012, listForErrorMessageAlert);
            }

            //------------------------------------
            //  数値の再表示
            if (0 < opData.Count)
            {
                //自動更新機能がUIが開いていて利用可能？
                if (IsOpenedAutoRefreshUI())
                {
                    // Rebuilds the used-device dictionary from the values just pasted, before the
                    // range data is reset and the grid is redrawn.
                    m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();
                }
                //インテリ更新用の表示データを更新
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

                // Interrupt-module editors either redraw fully after a single-position copy
                // (m_bPosCopy) or reset only the changed rows. The slot-status editor resets all
                // rows and uses the separate redraw. Every other editor uses the full
                // shortcut-menu redraw.
                if((m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleFst) ||
                   (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleSnd))
                {
                    if (m_bPosCopy)
                    {
                        //ショートカットメニュー
                        UpdateAfterShortcutMenu();
                    }
                    else
                    {
                        foreach (EdittingData editData in opData)
                        {
                            //表示ステータスを戻す
                            ResetGridStateRow(editData.Row);
                        }
                        //再表示
                        UpdateAfterShortcutMenuForSeparate();
                    }
                }
                else if (m_stActiveGroup.dwEditorType == (uint) EditorType.EditorType_SlotStatus)
                {
                    ResetGridStateRow();
                    //再表示
                    UpdateAfterShortcutMenuForSeparate();
                }
                else
                {
                    //ショートカットメニュー
                    UpdateAfterShortcutMenu();
                }

                // The duplicate-device message is shown after the redraw, so the grid already
                // displays the pasted values.
                if (bFoundDevice)
                {
                    if (!bErrorMessageAlerted)
                    {
                        //入力除外メッセージ表示
                        ShowDeviceErrorMessage(GXW3StringID.StrID_Common_50038, null);
                    }
                    bErrorMessageAlerted = true;
                }

                //自動更新機能がUIが開いていて、利用可能？
                if (IsOpenedAutoRefreshUI())
                {
                    //最終座標を選択
                    ParameterGrid.Select(opData[(opData.Count - 1)].Row, opData[(opData.Count - 1)].Col);
                }

                // The whole paste becomes one undo step, recorded after the redraw and after the
                // last changed cell is selected.
                m_UndoInfoCtrl.AddOperationData(opData);
            }
            // Focus returns to the grid on every path that reaches the end, including when nothing
            // changed.
            ParameterGrid.Focus();
        }
        #endregion

        #region IsEmptyForPasteData
        /// <summary>
        /// ペーストデータが全て文字列の空であるか
        /// </summary>
        /// <param name="pasteDataList">ペーストデータリスト</param>
        /// <returns>空であるか</returns>
        private bool IsEmptyForPasteData(List<PasteData> pasteDataList)
        {
            // Returns true when every entry is null or empty, and also for an empty list; the
            // first entry with text stops the scan. Example: the entries "", null, "5" give false.
            bool isData = false;
            foreach (PasteData pasteData in pasteDataList)
            {
                if (!string.IsNullOrEmpty(pasteData.PasteString))
                {
                    isData = true; 
                    break; // not empty 
                }
            }
            if (!isData)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region UpdateAfterShortcutMenu
        /// <summary>
        /// ショートカットメニューの更新後
        /// </summary>
        private void UpdateAfterShortcutMenu()
        {
            // Full redraw: grid state, engineering units and the parameter tree are reset first.
            // With the auto-refresh UI open, the view is rebuilt with the scroll position saved
            // before and restored after, so the user's place in the grid is kept.
            ResetGridState();
            ResetAllEngUnit();
            UpdateParameterTreeStatus();

            if (this.IsOpenedAutoRefreshUI())
            {
                //表示位置を記録し
                m_stScroolPositionInfo.SetScroollPosition(this.ParameterGrid);
                //パラメータ表示を更新する
                UpdateParameterView();
                //表示位置を反映する
                m_stScroolPositionInfo.MoveScroollPosition(this.ParameterGrid);

            }
            //パラメーター名リストの色取得
            UpDateAllParameterGroupColor();

            // Update runs last, after all grid, tree and group-colour state has been refreshed.
            Update();
        }
        #endregion

        #region UpdateAfterShortcutMenuForSeparate
        /// <summary>
        /// ショートカットメニュー更新後(SeparateEditor用)
        /// </summary>
        private void UpdateAfterShortcutMenuForSeparate()
        {
            //unit更新
            ResetAllEngUnit();

            // Unlike UpdateAfterShortcutMenu, this neither resets grid state nor refreshes the
            // tree or group colours; callers reset the affected rows themselves first. The scroll
            // position is kept across the view rebuild in the same way.
            if (this.IsOpenedAutoRefreshUI())
            {
                //表示位置を記録し
                m_stScroolPositionInfo.SetScroollPosition(this.ParameterGrid);
                //パラメータ表示を更新する
                UpdateParameterView();
                //表示位置を反映する
                m_stScroolPositionInfo.MoveScroollPosition(this.ParameterGrid);
            }

            Update();
        }
        #endregion

        #endregion

        #region 保護メソッド

        #region RestoreEditOperation
        /// <summary>
        /// 編集基本操作でアンドゥ・リドゥ共通部分
        /// </summary>
        /// <param name="operationData">オペレーションデータ</param>
        protected override void RestoreEditOperation(OperationData operationData)
        {
            // If the recorded edit belongs to another parameter group, that group is found by ID
            // in the group list and displayed before any value is restored, so the recorded rows
            // and columns are resolved against it. The loop leaves i at the matching index.
            if (false == CheckSameParameterGroup(operationData.EditGroup))
            {
                //パラメータグループ一覧を取得する。
                List<ST_PARAMETER_GROUP> stGroupList = new List<ST_PARAMETER_GROUP>();
                GetGroupInfo(ref stGroupList);

                //現在のアクティブグループを判定する
                int i;
                for (i = 0; i < stGroupList.Count; i++)
                {
                    if (stGroupList[i].wGroupID == operationData.EditGroup)
                    {
                        break;
                    }
                }
                //アクティブグループを格納する
                m_stActiveGroup = stGroupList[i];

                //アクティブグループ表示
                DisplayParameterData(m_stActiveGroup);
            }

            // Each recorded cell is resolved back to its item and channel from its row and column.
            // GetPasteString(IsUndo) yields the value for the direction being replayed.
            foreach (EdittingData edittingData in operationData)
            {
                IntelliParameterItemData itemData = new IntelliParameterItemData();
                uint uiItemID = CreateItemIDForActiveCell(edittingData.Col, edittingData.Row);

                if (m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, uiItemID))
                {
                    int iChannel = CreateChannelNoForActiveCell(edittingData.Col, edittingData.Row);

                    InputFormat inputFormat = InputFormat.Format_NA;
                    itemData.GetInputFormat(iChannel, ref inputFormat);

                    // Free-edit auto-refresh items outside unit-label mode are also restored into
                    // the device block, which sets the flag that makes Undo and Redo require a
                    // successful full write.
                    if ((InputFormat.Format_Edit == inputFormat) && IsEditingAutoRefreshData(itemData) && !IsUsingUnitLabelMode())
                    {
                        m_CommandHandlerForAutoRef.ExecUpdateDeviceBlock(itemData, edittingData.Row, edittingData.Col,
                                                                         iChannel,
                                                                         edittingData.GetPasteString(operationData.IsUndo));
                        m_bCellsExecUpdateDeviceBlockCalled = true;

                        if (IsUsingRdDeviceMode())
                        {
                            //Rd使用の場合はRd用のテキストBoxにも入力値を反映する
                            m_ExtendMenuForAutoRef.SetTxtRdValue(edittingData.GetPasteString(operationData.IsUndo));
                        }
                        
                        m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                    }
                    // In Rd device mode, auto-refresh items are restored only through the device
                    // block, so the item in memory is not set directly.
                    if (!(IsUsingRdDeviceMode() && IsEditingAutoRefreshData(itemData)))
                    {
                        //ﾒﾓﾘに反映させる
                        itemData.SetParameterData(iChannel, edittingData.GetPasteString(operationData.IsUndo));
                    }

                    // Combo items restore the unit-label block in unit-label mode and the
                    // refresh-group controls, both from the recorded value.
                    if (InputFormat.Format_ComboBox == inputFormat)
                    {
                        //ユーザー単位ラベルの場合は、unitデバイスに入力を行う
                        if (IsEditingAutoRefreshData(itemData) && IsUsingUnitLabelMode())
                        {
                            m_CommandHandlerForAutoRef.ExecUpdateBlockDataAtUnitLabelMode(itemData,
                                                                                          edittingData.Row,
                                                                                          edittingData.Col, iChannel,
                                                                                          edittingData.
                                                                                              GetPasteString(
                                                                                                  operationData.
                                                                                                      IsUndo));
                            m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(
                                m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
                        }
                        if (InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(itemData))
                        {
                            //リフレッシュグループの要素更新
                            m_CommandHandlerForAutoRef.ExecUpdateCtlOnRefreshGroup(itemData, edittingData.Row,
                                                                                   edittingData.Col, iChannel,
                                                                                   edittingData.GetPasteString(
                                                                                       operationData.IsUndo));
                        }
                    }

                    // Effect items are updated only when the project write succeeds; a failed
                    // write skips them, and replay continues with the next cell.
                    if (m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(),
                                                            (ushort) iChannel, 0))
                    {
                        //関連アイテム更新
                        List<IntelliParameterItemData> effectItemDataList = itemData.GetEffectItemList();
                        if ((null != effectItemDataList) && (0 < effectItemDataList.Count))
                        {
                            UpdateEffectItems(iChannel, itemData, effectItemDataList);
                        }
                    }
                }
            }

            //------------------------------------
            //  数値の再表示
            if (0 < operationData.Count)
            {
                //インテリ更新用の表示データを更新
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());

                // The redraw choice matches Paste, except that interrupt-module editors always
                // reset only the replayed rows.
                if ((m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleFst) ||
                    (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleSnd))
                {
                    foreach (EdittingData editData in operationData)
                    {
                        //表示ステータスを戻す
                        ResetGridStateRow(editData.Row);
                    }
                    //再表示
                    UpdateAfterShortcutMenuForSeparate();
                }
                else if (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_SlotStatus)
                {
                    ResetGridStateRow();
                    //再表示
                    UpdateAfterShortcutMenuForSeparate();
                }
                else
                {
                    //ショートカットメニュー
                    UpdateAfterShortcutMenu();
                }

                // The last replayed cell is selected; in interrupt-module editors, if that cell
                // now shows empty text, its database data is deleted.
                ParameterGrid.Select(operationData[(operationData.Count - 1)].Row, operationData[(operationData.Count - 1)].Col);

                if ((m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleFst) ||
                    (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleSnd))
                {
                    string bufString = ParameterGrid.GetCellText(operationData[(operationData.Count - 1)].Row, operationData[(operationData.Count - 1)].Col);
                    //セルが空の場合はDBデータを削除する
                    if ("" == bufString)
                    {
                        DeleteDBData(
                            operationData[(operationData.Count - 1)].Col,
                            operationData[(operationData.Count - 1)].Row);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region パブリックメソッド

        #region Undo

        /// <summary>
        /// アンドゥ
        /// </summary>
        public override void Undo()
        {
            // Clears the recorded effect-item info before the base undo runs; afterwards the
            // used-device dictionary is rebuilt and all items are written for auto-refresh.
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();
            base.Undo();
            m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();
            // If a device block was changed since the flag was last cleared (by Paste or
            // RestoreEditOperation), the full write must succeed, otherwise
            // IntelliModuleSystemException(5) is thrown. Without the flag, a failed write is
            // ignored. The flag is cleared before the write, so it stays cleared even when the
            // exception is thrown.
            if (m_bCellsExecUpdateDeviceBlockCalled)
            {
                m_bCellsExecUpdateDeviceBlockCalled = false;
                //要素全更新を行う
                if (!m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                {
                    //ﾌﾞﾛｯｸ書き出し失敗
                    throw new IntelliModuleSystemException(5);
                }
            }
            else
            {
                //要素全更新を行う
                m_ProjectDataAccessIF.WriteItemDataForAutoRef();
            }


            // Other parameter views are told to refresh; Undo and Redo pass true, while
            // OnCommandEditSetMax passes false.
            m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            ParameterGrid.Focus();
        }
        #endregion

        #region Redo
        /// <summary>
        /// リドゥ
        /// </summary>
        public override void Redo()
        {
            // Mirrors Undo step for step, with base.Redo in place of base.Undo, including the same
            // exception when a required full write fails.
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();
            base.Redo();
            m_CommandHandlerForAutoRef.ExecCreateUsedDeviceDic();
            if (m_bCellsExecUpdateDeviceBlockCalled)
            {
                m_bCellsExecUpdateDeviceBlockCalled = false;
                //要素全更新を行う
                if (!m_ProjectDataAccessIF.WriteItemDataForAutoRef())
                {
                    //ﾌﾞﾛｯｸ書き出し失敗
                    throw new IntelliModuleSystemException(5);
                }
            }
            else
            {
                //要素全更新を行う
                m_ProjectDataAccessIF.WriteItemDataForAutoRef();
            }


            m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);

            ParameterGrid.Focus();
        }
        #endregion

        #region CanPaste
        /// <summary>
        /// Pasteメニューの状態を取得する。
        /// </summary>
        /// <returns>使用可：true / 使用不可：false</returns>
        public override bool CanPaste()
        {
            //単体コピー時はペーストできない
            if (CopyStatus.ByPosCopy == m_copyStatus)
            {
                return false;
            }

            // The first interrupt-module editor accepts a paste only into a single cell. Example:
            // a selection with r1=2 and r2=4 disables paste, while r1=r2=2 and c1=c2=3 defers to
            // the base rule.
            if (m_stActiveGroup.dwEditorType == (uint)EditorType.EditorType_InterruptModuleFst)
            {
                C1.Win.C1FlexGrid.CellRange cellRange = ParameterGrid.Selection;
                if ((cellRange.r1 != cellRange.r2) || (cellRange.c1 != cellRange.c2))
                {
                    return false;
                }
                return base.CanPaste();
            }

            return base.CanPaste();
        }
        #endregion

        #region UpdateParameterEditor

        #region OnCommandEditSetMax
        /// <summary>
        /// 最大機能枚数設定
        /// </summary>
        public virtual void OnCommandEditSetMax()
        {
            // Clears recorded effect-item info first, as Undo and Redo do; this command then
            // records its own effect updates below.
            m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();

            IntelliParameterItemData itemData = new IntelliParameterItemData();

            //アクティブセルのマルチレイヤーナンバーとアイテム番号を取得
            int channel = 0;
            int row = 0;
            // GetSelectPosition fills row and the variable named channel; channel is then passed
            // in the column position of GetCommRangeValue and CreateItemIDForActiveCell, and the
            // channel number itself comes from CreateChannelNoForActiveCell.
            GetSelectPosition(ref row, ref channel);

            //最大値を取得
            string setMaxString = GetCommRangeValue(channel, row,
                                               MenuItemKind.SetMax);
            // An empty maximum string means there is nothing to set, and only focus is restored.
            if (false == string.IsNullOrEmpty(setMaxString))
            {
                uint uiItemID = CreateItemIDForActiveCell(channel, row);

                // If no item owns the cell, the command returns without restoring focus.
                if (false == m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, uiItemID))
                {
                    return;
                }

                int iChannel = CreateChannelNoForActiveCell(channel, row);
                string strPreString = "";
                itemData.GetParameterData(iChannel, ref strPreString);

                // The maximum string is stored as it is, without the range or exclusivity checks
                // that Paste applies.
                itemData.SetParameterData(iChannel, setMaxString);

                // A failed project write returns before undo recording and redraw; the value
                // already set in memory stays.
                if (false == m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (ushort)iChannel, 0))
                {
                    return;
                }

                //関連アイテム更新
                List<IntelliParameterItemData> effectItemDataList = itemData.GetEffectItemList();
                if ((null != effectItemDataList) && (0 < effectItemDataList.Count))
                {
                    UpdateEffectItems(iChannel, itemData, effectItemDataList);
                    // Unlike Paste, the effect updates are also recorded with
                    // AddUpdateEffectItemInfo.
                    m_ProjectDataAccessIF.AddUpdateEffectItemInfo(itemData, iChannel, effectItemDataList);
                }

                //Undo,redo操作の為の処理
                UndoRedoControllCommon(channel, row, strPreString, setMaxString);

                //ショートカットメニュー
                m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());
                // Undo recording uses the cell coordinates with the before and after strings; the
                // range data is then reset and the full redraw runs.
                UpdateAfterShortcutMenu();

                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(false);
            }
            // Focus returns to the grid on both the set and the nothing-to-set paths.
            ParameterGrid.Focus();
        }
        #endregion
        #endregion

        #endregion

    }
}
