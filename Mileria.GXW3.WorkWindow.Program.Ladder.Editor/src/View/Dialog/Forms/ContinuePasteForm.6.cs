/*
 * Runs the continuous paste dialog: checks the input, pastes the copied ladder content repeatedly,
 * and keeps the per-row increment numbers in a grid in step with the root and child device
 * entities behind them. Grey (Gainsboro) grid rows hold root entities looked up through
 * CreateRootEntitysKeyForFromValue, and the light purple rows below a root hold its compound
 * sub-entities in the same order. Grid edits, the batch input dialog and shortcut keys all update
 * entities through UpdateIncrementNumber or UpdateChildIncrementNum, and then redraw the row with
 * UpdateGridRecord. Execute first commits any pending grid edit, then runs PreCheck, then pastes
 * inside a storage event transaction. After that it selects the pasted range, backs up the dialog
 * settings and may open the label editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using System.Linq;
using C1.Win.C1FlexGrid;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 連続貼り付け画面
    /// </summary>
    internal partial class ContinuePasteForm : Form
    {

        /// <summary>
        /// 連続貼付画面で確定して作成されたラベルを、ラベル編集画面で開くかどうかを設定する
        /// </summary>
        /// <param name="registrationInfos">ラベルを作成する情報</param>
        private void OpenLabelEditor( List<LabelRegistrationInfo> registrationInfos)
        {
            // Nothing opens unless the user ticked the checkbox and at least one label was
            // actually created.
            if (this.labelEditorOpenChk.Checked && registrationInfos.Count > 0)
            {
                // One label can be registered more than once, so the element IDs are de-duplicated
                // before the window is opened with all of them at once.
                var labelIdList = registrationInfos.Select((regInfo) => { return regInfo.LabelInfo.Label.Id.ElementId; }).Distinct();
                this.m_param.PlatformAdapter.ShowWindow(labelIdList.ToArray());
            }
        }

        private bool PreCheck()
        {
            // Default cursor row for grid errors is the first non-fixed row, used when the failing
            // check reports no row of its own.
            int AddGridRow = this.m_grid.Rows.Fixed;
            try
            {
                // Any LDApplicationException from the full validation or from the first grid error
                // found lands in the catch below, so only the first problem is reported.
                this.ValidateInputAll();

                Tuple<int, LDApplicationException.ErrorCode> error = this.FindError();
                if (null != error)
                {
                    // FindError returns the grid row of the offending entry together with its
                    // error code, so that the cursor can be moved to that row.
                    AddGridRow = error.Item1;
                    throw new LDApplicationException(error.Item2);
                }
            }
            catch (LDApplicationException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
                switch (exception.Code)
                {
                    case LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_CONTINUENUM:
                        this.m_ContinueNum.Focus();
                        break;
                    case LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM:
                    case LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_INVALID_INSTRUCTION:
                    case LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT:
                        m_grid.Focus();
                        // A row stored in the exception's Data under the key typeof(int) takes
                        // priority over the row remembered from FindError.
                        this.m_grid.Row = exception.Data.Contains(typeof(int)) ? (int)exception.Data[typeof(int)] : AddGridRow;
                        this.m_grid.Col = 4; // 基本的にコメントは編集されないのでPOU IDの列にカーソルを置いている
                        break;
                }
                return false;
            }

            ushort continueNum;
            // By this point the count has already passed validation, so a parse failure here is
            // raised as a system error, not shown as a user input message.
            if (false == UInt16.TryParse(this.m_ContinueNum.Text, out continueNum))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // For cell pastes, direction index 1 together with a coil and more than one repetition
            // is rejected, and the count field gets focus because lowering it to 1 clears the
            // condition.
            if (Unit == UnitType.Cell && continueNum > 1 && directionCbox.SelectedIndex == 1 && HasCoil)
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_DUPLICATE_COIL));
                m_ContinueNum.Focus();
                return false;
            }
            // Pointers cannot be pasted in direction index 1 in cell mode, whatever the count, so
            // focus goes to the direction box this time.
            if (Unit == UnitType.Cell && HasPointer && directionCbox.SelectedIndex == 1)
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_RIGHTPASTE_POINTER));
                directionCbox.Focus();
                return false;
            }
            // Block pastes are limited by the total number of blocks produced, which is the copied
            // block count times the repetitions: 4 blocks × 75 = 300 is allowed, but 4 × 80 = 320
            // is rejected.
            if (Unit == UnitType.Block && 300 < (m_iPasteBlockNum * continueNum))
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_LDBLOCK_NUMOVER));
                this.m_ContinueNum.Focus();
                return false;
            }
            return true;
        }
        // Entityの子の増分値を更新する
        private void UpdateChildIncrementNum(int rowIndex, string addValue)
        {
            // Walks upward from the edited child row to its grey root row and counts the steps on
            // the way, so that a child two rows below its root gives subIndex 2, which means
            // CompoundSubEntity[1].
            int subIndex = 0;
            int rootRowIndex = rowIndex;
            for (; rootRowIndex > 0; rootRowIndex--)
            {
                if (Color.Gainsboro == this.m_grid.Rows[rootRowIndex].StyleNew.BackColor)
                {
                    break;
                }
                subIndex++;
            }
            string RootKey = CreateRootEntitysKeyForFromValue(rootRowIndex);
            DeviceEntity RootEntity = this.m_RootEntitys[RootKey];
            // Assumes the children of a root sit directly under it in the grid, in the same order
            // as CompoundSubEntity.
            DeviceEntity Entity = RootEntity.CompoundSubEntity[subIndex - 1];
            LDApplicationException exception = null;
            try
            {
                // inc実行
                Variable device = m_param.PlatformAdapter.UserStringToVariableNoCashe(Entity.Value, VariableType.UNDEFINED_DEVICE_OR_COMPOUND);
                // Devices other than the DX and CPU symbols are incremented as child devices in
                // the context of their root, and every other value goes through the plain
                // single-entity increment.
                if (device is Mileria.GXW3.Domain.Managed.Lang.Device
                                && (device as Mileria.GXW3.Domain.Managed.Lang.Device).Symbol != Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DX
                                && (device as Mileria.GXW3.Domain.Managed.Lang.Device).Symbol != Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.CPU)
                {
                    if (string.Empty == Entity.parentValue)
                    {
                        // UnitFBのinput / outputに直接該当child deviceを設定した場合、parentValueに格納される値は正式のparentのvalueではなく、ss完成版の値になります
                        m_param.PlatformAdapter.UserStringToVariableNoCashe(Entity.parentValue, VariableType.UNDEFINED_DEVICE_OR_COMPOUND);
                    }
                    UpdateChildDeviceIncrementNumber(Entity, RootEntity, null, device, 0, addValue);
                }
                else
                {
                    this.UpdateIncrementNumber(Entity, addValue);
                }
                // A successful increment clears an earlier error on this child, and a failure
                // records the error code on it; in both cases the row is redrawn below.
                this.ReleaseError(Entity);
            }
            catch (LDApplicationException ex)
            {
                exception = ex;
                this.HoldError(Entity, ex.Code);
            }
            this.UpdateGridRecord(rowIndex, Entity);

            // The root's value is parsed separately here because the whole compound variable is
            // incremented again further down, using every child's increment number.
            Variable parentVariable = m_param.PlatformAdapter.UserStringToVariableNoCashe(RootEntity.Value, VariableType.UNDEFINED_DEVICE_OR_COMPOUND);
            var tempEntityDictionary = new Dictionary<int, DeviceEntity>();
            // Builds a map from grid row to child entity, starting just below the root row, so
            // that child rows can be redrawn once the compound increment has run.
            int EntityIndex = rootRowIndex + 1;
            foreach (var entity in RootEntity.CompoundSubEntity)
            {
                tempEntityDictionary.Add(EntityIndex, entity);
                // A child whose incremented value cell shows the "no matching label" resource
                // string makes the root fail with FAILED_CONTINUEPASTE_FAILED_INCREMENT, even if
                // this child's own increment worked.
                if (this.m_grid.GetData(EntityIndex, (int)Column.IncrementedValue).ToString().Equals(m_ResMng.GetString((GXW3StringID.IDMS_LADDER_SYMBOL_WITHOUT_MATCHING_LABEL))))
                {
                    exception = new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                }
                EntityIndex++;
            }
            if (exception != null)
            {
                HoldError(RootEntity, exception.Code);
            }
            Variable incVarLabel = m_param.PlatformAdapter.UserStringToVariable(Entity.Value, VariableType.UNDEFINED_DEVICE_OR_COMPOUND);

            int incrementNumTemp = 0;
            // Input that is not a number clears this child's slot in the root's increment list and
            // redraws the root; the compound increment is skipped, so the root keeps its last
            // incremented value.
            if (!int.TryParse(addValue, out incrementNumTemp))
            {
                RootEntity.compoundVariableIncrementNum[subIndex - 1] = null;
                UpdateGridRecord(rootRowIndex, RootEntity);
                return;
            }
            else
            {
                RootEntity.compoundVariableIncrementNum[subIndex - 1] = incrementNumTemp;
            }
            // Rows in m_DotsConstHexNumList show their result as uppercase hex, worked out from
            // the Int16 constant plus the increment.
            if (this.m_DotsConstHexNumList.Contains(rowIndex))
            {
                long hexNumTemp = 0;
                // A negative sum wraps to a single hex digit: 5 + (-8) = -3 gives (16 - 3 % 16) %
                // 16 = 13, shown as "D", and -16 gives (16 - 0) % 16 = 0. A non-negative sum is
                // printed whole, so 10 + 10 = 20 shows "14".
                if ((incVarLabel as Mileria.GXW3.Domain.Managed.Lang.Const<Int16>).Value + incrementNumTemp < 0)
                {
                    hexNumTemp = (16 - (Math.Abs((long)((incVarLabel as Mileria.GXW3.Domain.Managed.Lang.Const<Int16>).Value + incrementNumTemp)) % 16)) % 16;
                }
                else
                {
                    hexNumTemp = (incVarLabel as Mileria.GXW3.Domain.Managed.Lang.Const<Int16>).Value + incrementNumTemp;
                }
                Entity.IncrementedValue = System.Convert.ToString(hexNumTemp, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
                UpdateGridRecord(rowIndex, Entity);
            }
            // The compound increment uses the current increment position mode and the root's list
            // of per-child increment numbers; the number passed in as the main increment is the
            // one just parsed.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.IncrementCommon Increment = new View.Editor.Common.IncrementCommon(m_param.PlatformAdapter);

            try
            {
                // 増分位置設定
                Increment.SetIncrementPosition(m_LabelIncrementTypeSetting);
                Increment.m_incrementNumList = RootEntity.compoundVariableIncrementNum;
                Increment.Increment(ref parentVariable, incrementNumTemp, false, true);
                // On success the root shows the new compound string, and any child that was still
                // marked as failed is cleared and redrawn, because the combined increment has now
                // worked.
                RootEntity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(parentVariable, false);
                ReleaseError(RootEntity);

                foreach (KeyValuePair<int, DeviceEntity> item in tempEntityDictionary)
                {
                    if (item.Value.HasError)
                    {
                        ReleaseError(item.Value);
                        UpdateGridRecord(item.Key, item.Value);
                    }
                }
            }
            catch (LDApplicationException excep)
            {
                // On failure the root is always marked. The edited child is marked only if the
                // error data names its zero-based index, which is compared with Item2.
                HoldError(RootEntity, LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                if (Increment.m_ErrMsgData != null && Increment.m_ErrMsgData.FirstOrDefault(er => er.Item2 == subIndex - 1) != null)
                {
                    HoldError(Entity, excep.Code);
                }
                this.UpdateGridRecord(rowIndex, Entity);
                // subIndex is reused from here on as a zero-based position among the children, so
                // that every child named in the error data gets the exception's code.
                subIndex = 0;
                foreach (KeyValuePair<int, DeviceEntity> item in tempEntityDictionary)
                {
                    if (Increment.m_ErrMsgData.FirstOrDefault(er => er.Item2 == subIndex) != null)
                    {
                        HoldError(item.Value, excep.Code);
                        this.UpdateGridRecord(item.Key, item.Value);
                    }
                    subIndex++;
                }
            }

            this.UpdateGridRecord(rootRowIndex, RootEntity);
        }
        // 埋込ボタンを押したときのアクション
        private void openBatchWindowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // 一括入力文字列確認画面を生成
                using (var batchInputDialog = new ContinuePasteIncNumBatchInputDlg(this.m_BatchNumber))
                {
                    // The batch dialog uses the same increment range as the inline grid editor, so
                    // the two entry paths accept the same values.
                    batchInputDialog.MinValue = CONTINUEPASTE_MIN_INCREMENT_NUM;
                    batchInputDialog.MaxValue = CONTINUEPASTE_MAX_INCREMENT_NUM;
                    if (batchInputDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_BatchNumber = batchInputDialog.InputNumber;
                        DeviceEntity rootEntity = null;
                        int subLineIndex = 0;

                        // Row 0 is skipped as the header, and every other row is then visited from
                        // top to bottom, with rootEntity and subLineIndex carried from each grey
                        // row to the purple rows under it.
                        for (int i = 1; i < m_grid.Rows.Count; i++)
                        {
                            // Because && binds tighter than ||, a row is skipped if it is a label
                            // without a number while the mode is not EndWithUnderlineNumber, or if
                            // it is a read-only global label.
                            if (this.m_NoNumberLabelNameList.Contains(i) && IncrementType.EndWithUnderlineNumber != m_LabelIncrementTypeSetting || (this.m_ReadOnlyGlobalLabelList.Contains(i)))
                            {
                                // A skipped child row still moves the child index forward; without
                                // this, the next editable child would be matched to the wrong
                                // sub-entity.
                                if (this.m_grid.Rows[i].StyleNew.BackColor == this.LightPurpleColor)
                                {
                                    subLineIndex++;
                                }
                                continue;
                            }

                            DeviceEntity entity = null;
                            if (Color.Gainsboro == this.m_grid.Rows[i].StyleNew.BackColor)
                            {
                                // A grey row starts a new group, so the child index is reset and
                                // the root is remembered for the purple rows that follow.
                                subLineIndex = 0;
                                string RootKey = CreateRootEntitysKeyForFromValue(i);
                                entity = this.m_RootEntitys[RootKey];
                                rootEntity = this.m_RootEntitys[RootKey];
                            }
                            else
                            {
                                entity = rootEntity.CompoundSubEntity[subLineIndex];
                            }
                            Variable incVarLabel = m_param.PlatformAdapter.UserStringToVariableNoCashe(entity.Value, VariableType.UNDEFINED_DEVICE_OR_COMPOUND);
                            if (this.m_grid.Rows[i].StyleNew.BackColor == this.LightPurpleColor)
                            {
                                // Child rows get the batch number written into their cell first,
                                // because UpdateChildIncrementNum reads the grid to find the root
                                // and to check the state of the other children.
                                this.m_grid.SetData(i, (int)Column.IncrementNum, this.m_BatchNumber);  // update grid
                                UpdateChildIncrementNum(i, m_BatchNumber.ToString());
                                subLineIndex++;
                            }
                            else if (Color.Gainsboro == this.m_grid.Rows[i].StyleNew.BackColor && !(incVarLabel is CompoundVariable))
                            {
                                try
                                {
                                    this.UpdateIncrementNumber(entity, m_BatchNumber.ToString());
                                    this.ReleaseError(entity);
                                }
                                catch (LDApplicationException exception)
                                {
                                    this.HoldError(entity, exception.Code);
                                    // On failure the entered number is still written into the cell
                                    // so that it shows the value that was rejected, and the error
                                    // is shown on the row by the redraw below.
                                    this.m_grid.SetData(i, (int)Column.IncrementNum, this.m_BatchNumber);  // update grid
                                }
                                this.UpdateGridRecord(i, entity);
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                this.ExceptionCatcher(exception);
            }
        }

        private void executeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a value still being typed in the grid, so that PreCheck and the paste
                // see the latest increment number.
                if (null != this.m_grid.Editor)
                {
                    this.m_grid.FinishEditing();   // 入力途中のインクリメント値を確定
                }

                if (false == this.PreCheck())
                {
                    return;
                }

                ushort continueNum;
                if (false == UInt16.TryParse(this.m_ContinueNum.Text, out continueNum))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                //変数使用位置情報を初期化
                PastedInfo pastedInfo = null;

                // The paste's start position is recorded before pasting, because pasting can
                // insert rows and move the current block.
                int currentTopPos = LadderEditorDefine.ROW_OFFSET + this.m_param.ViewModel.GetLadderBlockRow(this.m_param.BlockID).Top;
                int currentLeftPos = LadderEditorDefine.COL_OFFSET + this.m_param.CellPos.Col;

                var body = this.m_param.PlatformAdapter.GetBodyElementByPouId(this.m_param.PouID) as ILdBody;
                ILadderStorage storage = body.GetLadderStorage();
                try
                {
                    // Grouping the whole paste in one event transaction, and always ending it in
                    // finally, keeps the storage from being left inside an open transaction if the
                    // paste throws.
                    storage.BeginEventTransaction();
                    this.m_param.PlatformAdapter.SetIsAddedToLastRow(this.labelAddToLastRowChk.Checked);
                    pastedInfo = ExecuteContinuePaste(continueNum);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    storage.EndEventTransaction();
                    if (pastedInfo != null)
                    {
                        // A paste that reports IsCancel is undone right after the transaction
                        // closes, but the grid is still refreshed and the selection set from what
                        // was reported.
                        if (pastedInfo.IsCancel)
                        {
                            DoPasteCancel();
                        }
                        this.m_GridCellSelector.GridControl.Refresh();

                        this.SetSelection(currentTopPos, currentLeftPos, pastedInfo);
                    }
                    else
                    {
                        // The dialog result is set to Cancel when no paste information came back.
                        // The modified date of the body is updated in every case.
                        DialogResult = DialogResult.Cancel;
                    }
                    (this.m_param.PlatformAdapter.GetBodyElementByPouId(this.m_param.PouID) as ILdBody).UpdateModifiedDate();
                }

                // Dialog settings are backed up only after a paste that did not throw, because an
                // exception jumps straight to ExceptionCatcher.
                this.BackupDialogData();

                //ラベル編集画面を開く
                this.OpenLabelEditor(pastedInfo.CreatedLabels);

                DialogResult = DialogResult.OK;
            }
            catch (System.Exception exception)
            {
                this.ExceptionCatcher(exception);
            }
        }
        // ポインタ及びコメント行も一文の連続貼付が失敗場合_貼付処理が取消処理
        private void DoPasteCancel()
        {
            // Undoes exactly one operation, the continuous paste just made, and then drops the
            // restore points after it, so the cancelled paste cannot be brought back with redo.
            this.m_param.Processor.UndoOperation(1);
            this.m_param.Processor.ClearRestorePointAfterCurrent();
        }

        private void SetSelection(int currentTopPos, int currentLeftPos, PastedInfo pastedInfo)
        {
            int selectTopPosNew = currentTopPos;
            this.m_GridCellSelector.Clear();

            // Block pastes select whole rows from the original top, and at least one row is
            // selected even when DoneRowCount is 0.
            if (UnitType.Block == Unit)
            {
                //行選択
                this.m_GridCellSelector.SelectRow(currentTopPos, Math.Max(pastedInfo.DoneRowCount, 1));
                return;
            }

            if (pastedInfo.FirstBlock != null)
            {
                // When the paste reports a first block, the selection starts at that block's row
                // offset plus FirstRow, instead of the old position.
                selectTopPosNew = this.m_param.ViewModel.GetLadderBlockRow(pastedInfo.FirstBlock).Top + pastedInfo.FirstRow + LadderEditorDefine.ROW_OFFSET;
            }
            int currentLeftPosForEnd = currentLeftPos;
            // After a failed rightward paste the selection ends at the last column that was done:
            // left 5 with DoneColCount 3 ends at 7. After a failed downward paste the selection
            // stays one column wide.
            if (pastedInfo.HasError)
            {
                if (PasteDirection.Right == pastedInfo.PasteDirection)
                {
                    currentLeftPosForEnd = HasCoil ? this.m_param.PlatformAdapter.LadderOptionAccessor.CircuitContact + PointerGridGeometry.ColSize + 1 : currentLeftPos + pastedInfo.DoneColCount - 1;
                }
            }
            else
            {
                // A successful paste with a coil extends the selection to the column given by the
                // coil expression; without a coil it extends to the widest column reached, MaxCol.
                currentLeftPosForEnd = HasCoil ? this.m_param.PlatformAdapter.LadderOptionAccessor.CircuitContact + PointerGridGeometry.ColSize + 1 : pastedInfo.MaxCol;
            }
            // The end column is never left of the start, and the bottom row is top + DoneRowCount
            // - 1, never less than top, so a paste with no rows still selects one row.
            this.m_GridCellSelector.SelectCells(
                selectTopPosNew,
                currentLeftPos,
                selectTopPosNew + Math.Max(pastedInfo.DoneRowCount - 1, 0),
                Math.Max(currentLeftPos, currentLeftPosForEnd));
            // When rows were generated automatically, a second range is added from the next row
            // down, starting at column ColSize + 1.
            if (pastedInfo.IsAutoGeneratedRow)
            {
                this.m_GridCellSelector.SelectCells(
                    selectTopPosNew + 1,
                    PointerGridGeometry.ColSize + 1,
                    selectTopPosNew + Math.Max(pastedInfo.DoneRowCount - 1, 0),
                    Math.Max(currentLeftPos, currentLeftPosForEnd));
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            catch (System.Exception exception)
            {
                this.ExceptionCatcher(exception);
            }
        }


        private void ContinuePasteForm_KeyDown(object sender, KeyEventArgs e)
        {
            bool handled = false;
            switch (e.KeyCode)
            {
                // OKButton(Enter)
                case Keys.Enter:
                    // Enter and Escape act as the Execute and Cancel buttons only when
                    // AllowShortcut permits, and only these two keys mark the event as handled.
                    if (AllowShortcut(e))
                    {
                        executeBtn_Click(sender, e);
                        handled = true;
                    }
                    break;
                // CancelButton(Esc)
                case Keys.Escape:
                    if (AllowShortcut(e))
                    {
                        this.cancelBtn_Click(sender, e);
                        handled = true;
                    }
                    break;
                case Keys.L:
                    if (e.Alt)
                    {
                        //増分位置設定（増分処理設定）
                        if (m_LabelIncrementTypeSetting == IncrementType.NumberAtBackPartMode)
                        {
                            this.incrementPositionSettingCbox.SelectedIndex = (int)IncrementType.EndWithUnderlineNumber;
                        }
                        else
                        {
                            this.incrementPositionSettingCbox.SelectedIndex += 1;
                        }
                        // The change handler is called directly after the index is set; it
                        // compares against the current mode, so running it a second time has no
                        // effect.
                        incrementPositionSetting_SelectedIndexChanged(sender, e);
                    }
                    break;
                case Keys.P:
                    if (e.Alt)
                    {
                        //貼り付け方向
                        if (directionCbox.SelectedIndex == 0)
                        {
                            directionCbox.SelectedIndex = 1;
                        }
                        else if (directionCbox.SelectedIndex == 1)
                        {
                            directionCbox.SelectedIndex = 0;
                        }
                    }
                    break;
            }
            e.Handled = handled;
        }

        /// <summary>	
        /// ラベルコメント表示チェックボックスのクリックイベント
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        private void labelViewCommentChk_CheckedChanged(object sender, EventArgs e)
        {
            this.m_grid.Cols[(int)Column.Comment].Visible = this.labelViewCommentChk.Checked;
            // Row heights are recalculated because showing or hiding the comment column changes
            // how much text each row has to fit.
            this.m_grid.AutoSizeRows();
        }

        private void incrementPositionSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means EndWithUnderlineNumber, 1 means NumberAtFrontPartMode and 2 means
            // NumberAtBackPartMode. Any other index, such as -1 with nothing selected, is ignored.
            int selectIndex = incrementPositionSettingCbox.SelectedIndex;
            if (selectIndex == 0)
            {
                if (m_LabelIncrementTypeSetting != IncrementType.EndWithUnderlineNumber)
                {
                    m_LabelIncrementTypeSetting = IncrementType.EndWithUnderlineNumber;
                    // The mode is also stored on the platform adapter, and the label grid is
                    // rebuilt only when the mode really changes, so the increment previews match
                    // the new position.
                    this.m_param.PlatformAdapter.m_continuePasteLabelPositionSetting = m_LabelIncrementTypeSetting;
                    RefreshLabelGridData(m_LabelIncrementTypeSetting);
                }
                return;
            }
            if (selectIndex == 1)
            {
                if (m_LabelIncrementTypeSetting != IncrementType.NumberAtFrontPartMode)
                {
                    m_LabelIncrementTypeSetting = IncrementType.NumberAtFrontPartMode;
                    this.m_param.PlatformAdapter.m_continuePasteLabelPositionSetting = m_LabelIncrementTypeSetting;
                    RefreshLabelGridData(m_LabelIncrementTypeSetting);
                }
                return;
            }
            if (selectIndex == 2)
            {
                if (m_LabelIncrementTypeSetting != IncrementType.NumberAtBackPartMode)
                {
                    m_LabelIncrementTypeSetting = IncrementType.NumberAtBackPartMode;
                    this.m_param.PlatformAdapter.m_continuePasteLabelPositionSetting = m_LabelIncrementTypeSetting;
                    RefreshLabelGridData(m_LabelIncrementTypeSetting);
                }
                return;
            }
        }

        // ウィンドウのサイズが変わったときのイベント（最初の一回なども含む）
        private void ContinuePasteForm_Resize(object sender, EventArgs e)
        {
            // Stretches the grid to the form's size minus fixed margins. This also runs on the
            // first layout, not only when the user resizes.
            this.m_grid.Width = this.Width - this.m_grid.Left - gridRightMargin;
            this.m_grid.Height = this.Height - this.m_grid.Top - gridBottomMargin;
        }

        // 列の幅を手動で変更したとき
        private void ComentAfterResizeColumn(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Changing a column width can change how comment text wraps, so row heights are fitted
            // again.
            this.m_grid.AutoSizeRows();
        }

        // ComboCellTypeのため、カーソル選択可能なセルは「増分値」のみ
        private void OnGridRowColChanged(System.Object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // Whenever the cursor lands in another column it is moved back to the increment
                // column, which is the only one meant to be edited.
                if ((int)Column.IncrementNum != e.NewRange.c1)
                {
                    m_grid.Col = (int)Column.IncrementNum;
                }
            }
            catch (System.Exception ex)
            {
                this.ExceptionCatcher(ex);
            }
        }
        private void OnGridStartupEditor(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if ((int)Column.IncrementNum == e.Col)
                {
                    // Increments are entered with a numeric-only text box that allows negative
                    // values and uses the same minimum and maximum as the batch dialog.
                    OnlyNumbersTextBox editor = new OnlyNumbersTextBox();
                    editor.AllowNegativeNumber = true;
                    editor.MinValue = CONTINUEPASTE_MIN_INCREMENT_NUM;
                    editor.MaxValue = CONTINUEPASTE_MAX_INCREMENT_NUM;
                    editor.EnableAdjustmentMaxLength = true;
                    m_grid.Editor = editor;
                }
            }
            catch (System.Exception ex)
            {
                this.ExceptionCatcher(ex);
            }
        }
        private void OnGridSetupEditor(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if ((int)Column.IncrementNum == e.Col)
                {
                    (this.m_grid.Editor as OnlyNumbersTextBox).MaxLength = (int)INCREMENTNUM_MAX_INPUT_LENGTH;
                    // During editing, selection is limited to a single cell; OnGridCloseEdit sets
                    // it back to range selection when editing ends.
                    this.m_grid.SelectionMode = SelectionModeEnum.Cell;
                }
            }
            catch (System.Exception ex)
            {
                this.ExceptionCatcher(ex);
            }
        }
        private void OnGridCloseEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if ((int)Column.IncrementNum == e.Col)
                {
                    this.m_grid.SelectionMode = SelectionModeEnum.CellRange;
                }
            }
            catch (System.Exception ex)
            {
                this.ExceptionCatcher(ex);
            }
        }

        private void OnEditIncrementNum(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if ((int)Column.IncrementNum == e.Col)
                {
                    // A finished edit on a grey root row updates that root directly and records or
                    // clears its error. An edit on a purple child row goes through the child path,
                    // which also rebuilds the root. Rows of any other colour are left alone.
                    if (Color.Gainsboro == this.m_grid.Rows[e.Row].StyleNew.BackColor)
                    {
                        string RootKey = CreateRootEntitysKeyForFromValue(e.Row);
                        DeviceEntity RootEntity = this.m_RootEntitys[RootKey];
                        try
                        {
                            this.UpdateIncrementNumber(RootEntity, this.m_grid[e.Row, e.Col].ToString());
                            this.ReleaseError(RootEntity);
                        }
                        catch (LDApplicationException exception)
                        {
                            this.HoldError(RootEntity, exception.Code);
                        }
                        this.UpdateGridRecord(e.Row, RootEntity);
                    }
                    else if (this.m_grid.Rows[e.Row].StyleNew.BackColor == this.LightPurpleColor)
                    {
                        UpdateChildIncrementNum(e.Row, this.m_grid[e.Row, e.Col].ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.ExceptionCatcher(ex);
            }
        }
    }
}
