using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus;

using GC = System.GC;
using Color = System.Drawing.Color;
using System.ComponentModel;
using Mileria.GXW3.Standard.Managed.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    partial class ContinuePasteForm
    {
        #region private メソッド

        /// <summary>
        /// ラベルGridの値をRefreshする
        /// </summary>
        private void RefreshLabelGridData(IncrementType incrementType)
        {
            // Recomputes the incremented value of every label row for the chosen increment type,
            // reusing one IncrementCommon whose increment position is set once before the loop.
            IncrementCommon incrementCommon = new IncrementCommon(m_param.PlatformAdapter);
            incrementCommon.SetIncrementPosition(incrementType);
            DeviceEntity parentEntity = null;
            // childStartIndex counts rows handled since the last parent row; a child row reads its
            // entity from the parent's CompoundSubEntity at childStartIndex - 1, so the first
            // child after a fully processed parent row (which leaves the counter at 1) maps to
            // index 0.
            int childStartIndex = 0;
            // Row 0 is not a data row; data rows start at 1.
            for (int i = 1; i < m_grid.Rows.Count; i++)
            {
                string rootEntitysKey = CreateRootEntitysKeyForFromValue(i);
                DeviceEntity rootEntity = null;
                // Gainsboro rows are parent rows, whose entity is found in m_RootEntitys by the
                // key built from the row; any other row is taken as a child of the most recent
                // parent row.
                if (m_grid.Rows[i].StyleNew.BackColor == Color.Gainsboro)
                {
                    childStartIndex = 0;
                    rootEntity = m_RootEntitys[rootEntitysKey];
                    parentEntity = rootEntity;
                }
                else
                {
                    rootEntity = parentEntity.CompoundSubEntity[childStartIndex - 1];
                }
                try
                {
                    int num = 0;
                    // Column 5 holds the increment count entered by the user; text that is not an
                    // integer leaves num at 0.
                    if (!int.TryParse(m_grid.GetData(i, 5).ToString(), out num))
                    {
                        // A label with no number goes on with an increment of 0 under any type but
                        // EndWithUnderlineNumber; any other row with an unreadable count is
                        // skipped and left as it is.
                        if (m_NoNumberLabelNameList.Contains(i) && incrementType != IncrementType.EndWithUnderlineNumber)
                        {
                            rootEntity.IncrementNum = 0;
                        }
                        else
                        {
                            // Skipped light purple rows still advance childStartIndex so later
                            // child rows stay aligned with CompoundSubEntity.
                            if (m_grid.Rows[i].StyleNew.BackColor == LightPurpleColor)
                            {
                                childStartIndex++;
                            }
                            continue;
                        }
                    }
                    else if (rootEntity.compoundVariableIncrementNum.Count != 0 && incrementType != IncrementType.EndWithUnderlineNumber)
                    {
                        // For a compound label, each per-part increment that has no value is set
                        // to 0 when its child row at i + j + 1 is a label with no number; for
                        // example part 0 maps to the row right under the parent.
                        for (int j = 0; j < rootEntity.compoundVariableIncrementNum.Count; j++)
                        {
                            if (!rootEntity.compoundVariableIncrementNum[j].HasValue && m_NoNumberLabelNameList.Contains(i + j + 1))
                            {
                                rootEntity.compoundVariableIncrementNum[j] = 0;
                            }
                        }
                    }
                    // Labels with no number are numbered only by EndWithUnderlineNumber; under any other
                    // setting their value is kept as is and the count cell is greyed out and locked; with
                    // EndWithUnderlineNumber the cell is reopened for editing unless the label is a
                    // read-only global label.
                    if (m_NoNumberLabelNameList.Contains(i))
                    {
                        if (incrementType != IncrementType.EndWithUnderlineNumber)
                        {
                            // The text goes back to the original value, any held error is dropped
                            // and the count cell is hidden and locked, since the label gets no
                            // number under this type.
                            rootEntity.IncrementedValue = rootEntity.Value;
                            this.ReleaseError(rootEntity);
                            this.UpdateGridRecord(i, rootEntity);
                            CellRange noInrementCell = m_grid.GetCellRange(i, 5);
                            noInrementCell.StyleNew.BackColor = Color.Gainsboro;
                            noInrementCell.StyleNew.Display = DisplayEnum.None;
                            m_grid.Rows[i].AllowEditing = false;
                            if (m_grid.Rows[i].StyleNew.BackColor == LightPurpleColor)
                            {
                                childStartIndex++;
                            }
                            continue;
                        }
                        else if (m_ReadOnlyGlobalLabelList.Contains(i))
                        {
                            // Read-only global labels are left untouched, including their count
                            // cell.
                            if (m_grid.Rows[i].StyleNew.BackColor == LightPurpleColor)
                            {
                                childStartIndex++;
                            }
                            continue;
                        }
                        else
                        {
                            // Under EndWithUnderlineNumber the count cell of a numberless label is
                            // shown and editable again.
                            CellRange cellrange = m_grid.GetCellRange(i, 5);
                            cellrange.StyleNew.BackColor = Color.White;
                            cellrange.StyleNew.Display = DisplayEnum.Overlay;
                            m_grid.Rows[i].AllowEditing = true;
                        }
                    }
                    // Column 1 holds the copied variable text, parsed again without the cache so
                    // each refresh starts from the copied value.
                    string value = m_grid.GetData(i, 1).ToString();
                    Variable var = m_param.PlatformAdapter.UserStringToVariableNoCashe(value, VariableType.ASTERISKS_NOT_ALLOWED);
                    // Devices and rows added for dot/constant hex modifiers are not recomputed
                    // here.
                    if (var is AbstractDevice || m_DotsConstHexNumList.Contains(i))
                    {
                        if (m_grid.Rows[i].StyleNew.BackColor == LightPurpleColor)
                        {
                            childStartIndex++;
                        }
                        continue;
                    }
                    if (rootEntity.compoundVariableIncrementNum.Count != 0)
                    {
                        // Compound labels hand their per-part counts to IncrementCommon; the
                        // assignment stays on incrementCommon for later rows that do not replace
                        // it.
                        incrementCommon.m_incrementNumList = rootEntity.compoundVariableIncrementNum;
                    }
                    // Increment changes var through ref; the result is turned back into text and
                    // stored with the count used.
                    incrementCommon.Increment(ref var, num, false, true);
                    rootEntity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(var, false);
                    rootEntity.IncrementNum = num;
                    this.ReleaseError(rootEntity);
                }
                catch (LDApplicationException)
                {
                    // A failed increment marks the entity with the increment failure code, and the
                    // messages gathered by IncrementCommon are cleared so they do not carry over
                    // to the next row.
                    HoldError(rootEntity, LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                    incrementCommon.m_ErrMsgData.Clear();
                }
                // Every row that reaches here, failed or not, is redrawn from its entity and
                // advances childStartIndex.
                this.UpdateGridRecord(i, rootEntity);
                childStartIndex++;
            }
        }

        /// <summary>
        /// 子要素(Compound)のGrid項目の設定
        /// </summary>
        /// <param name="incrementNumList">インクリメント数List</param>
        /// <param name="cell">コピー項目</param>
        /// <param name="rowIndex">"ConstuatorAffirmedPasteForm"の行index</param>
        /// <param name="copyVariable">子要素の変数</param>
        /// <param name="isSafetyProject">安全プロジェクトか</param>
        /// <param name="CommentList">コメント(Key：Value→格納されている値:親コメント + "\n" + コメント)</param>
        /// <param name="parentVar">親要素の変数（複数のプレースホルダを参照するBlockVariableの場合セットする）</param>
        private void SetCompoundVariableChildGridItem(DeviceEntity entity, List<Tuple<int, bool>> incrementNumList, CopyPasteCell cell, int rowIndex, ref Variable copyVariable, bool isSafetyProject, Dictionary<string, string> CommentList, Variable parentVar = null, int blockVarChildStartIndex = 0)
        {
            // Splits copyVariable by kind, sends each part to a deeper call of this method when it
            // is itself compound or to SetSimpleVariableGridItem otherwise, then rebuilds a
            // variable of the same kind from the returned parts and stores its text in
            // entity.IncrementedValue. Each part runs in its own try, so a failure in one part is
            // held on entity while the other parts are still added to the grid.
            if (copyVariable is ArrayMember)
            {
                ArrayMember copyVar = copyVariable as ArrayMember;
                Variable copyArray = copyVar.Array;
                List<Variable> copyIndices = new List<Variable>();

                try
                {
                    if (copyVar.Array is CompoundVariable)
                    {
                        // A nested array part gets no parentVar and a child start index of 0.
                        SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref copyArray, isSafetyProject, CommentList);
                    }
                    else
                    {
                        SetSimpleVariableGridItem(entity, copyVariable, cell, incrementNumList, ref copyArray, isSafetyProject, CommentList, 0);
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }

                try
                {
                    // Indices get their own rows and come back as the list the member is rebuilt
                    // with.
                    copyIndices = SetArrayIndicesGridItem(entity, incrementNumList, cell, rowIndex, ref copyVar, isSafetyProject, CommentList);
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }

                // The member is rebuilt from the array and indices as they stand after their
                // calls; a part that was skipped or failed keeps its copied value.
                copyVariable = new ArrayMember(copyArray, copyIndices.ToArray());
                entity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(copyVariable, false);
            }
            else if (copyVariable is ModifiedVariable)
            {
                Variable copyBase = (copyVariable as ModifiedVariable).Base;
                Variable copyModifier = (copyVariable as ModifiedVariable).Modifier;
                Variable tmpCopyVariable = copyVariable;
                // When this modified variable sits inside a BlockVariable, the enclosing block
                // variable is passed on as the parent variable together with the block's child
                // start index.
                if (parentVar != null)
                {
                    tmpCopyVariable = parentVar;
                }

                try
                {
                    if (copyBase is CompoundVariable)
                    {
                        SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref copyBase, isSafetyProject, CommentList, parentVar, blockVarChildStartIndex);
                    }
                    else
                    {
                        SetSimpleVariableGridItem(entity, tmpCopyVariable, cell, incrementNumList, ref copyBase, isSafetyProject, CommentList, blockVarChildStartIndex);
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }

                try
                {
                    // DotsConst modifiers go to SetDotsConstModifierGridItem, which may also move
                    // copyBase to another device number when the digit leaves 0 to F; modifiers of
                    // other kinds are kept as copied.
                    if (copyModifier is DotsConst)
                    {
                        SetDotsConstModifierGridItem(entity, cell, incrementNumList, ref copyModifier, ref copyBase, isSafetyProject, CommentList);
                    }
                    else if (copyModifier is Device)
                    {
                        // The device symbol is saved before incrementing and written back if the
                        // increment changed it, so only the number of the modifier device moves.
                        DeviceSymbol srcDevSymbol = ((copyModifier as Device) as AbstractDevice).Symbol;
                        SetSimpleVariableGridItem(entity, tmpCopyVariable, cell, incrementNumList, ref copyModifier, isSafetyProject, CommentList, blockVarChildStartIndex);
                        if (!((copyModifier as Device) as AbstractDevice).Symbol.Equals(srcDevSymbol))
                        {
                            ((copyModifier as Device) as AbstractDevice).Symbol = srcDevSymbol;
                        }
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }
                copyVariable = new ModifiedVariable(copyBase, copyModifier);
                entity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(copyVariable, false);
            }
            else if (copyVariable is InstanceMember)
            {
                // Only the block of an instance member is incremented; the member is reused
                // unchanged.
                Variable copyBlock = (copyVariable as InstanceMember).Block;
                Variable copyMember = (copyVariable as InstanceMember).Member;

                try
                {
                    if (copyBlock is CompoundVariable)
                    {
                        SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref copyBlock, isSafetyProject, CommentList);
                    }
                    else
                    {
                        SetSimpleVariableGridItem(entity, copyVariable, cell, incrementNumList, ref copyBlock, isSafetyProject, CommentList, 0);
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }

                copyVariable = new InstanceMember(copyBlock, copyMember);
                entity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(copyVariable, false);
            }
            else if (copyVariable is BlockVariable)
            {
                Variable copyBlock = (copyVariable as BlockVariable).Block;
                Variable copyEntry = (copyVariable as BlockVariable).Entry;
                // The current count of child entities is taken before the block and entry are
                // added and passed down as the offset SetSimpleVariableGridItem subtracts when
                // computing a child's position; this BlockVariable goes down as the parent
                // variable.
                int startIndex = entity.ChildEntity.Count;

                try
                {
                    if (copyBlock is CompoundVariable)
                    {
                        SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref copyBlock, isSafetyProject, CommentList, copyVariable, startIndex);
                    }
                    else
                    {
                        SetSimpleVariableGridItem(entity, copyVariable, cell, incrementNumList, ref copyBlock, isSafetyProject, CommentList, startIndex);
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }

                try
                {
                    if (copyEntry is CompoundVariable)
                    {
                        SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref copyEntry, isSafetyProject, CommentList, copyVariable, startIndex);
                    }
                    else
                    {
                        SetSimpleVariableGridItem(entity, copyVariable, cell, incrementNumList, ref copyEntry, isSafetyProject, CommentList, startIndex);
                    }
                }
                catch (LDApplicationException ex)
                {
                    HoldError(entity, ex.Code);
                }
                copyVariable = new BlockVariable(copyBlock, copyEntry);
                entity.IncrementedValue = m_param.PlatformAdapter.VariableToUserString(copyVariable, false);
            }
            else
            {
                // A plain variable becomes a single child row at offset 0; an exception from it is
                // not caught here and reaches the caller.
                SetSimpleVariableGridItem(entity, copyVariable, cell, incrementNumList, ref copyVariable, isSafetyProject, CommentList, 0);
            }

            // The error is released only when no part held one, so a part failure stays visible on
            // the parent row.
            if (!entity.HasError)
            {
                this.ReleaseError(entity);
            }

            // The parent row is redrawn once, after all parts have been added.
            this.UpdateGridRecord(rowIndex, entity);
        }

        /// <summary>
        /// Grid項目の設定(Simple/Compound)
        /// </summary>
        /// <param name="incrementNumList">インクリメント数List</param>
        /// <param name="cell">コピー項目</param>
        /// <param name="var">変数</param> コピーした内容から取得する
        /// <param name="isSafetyProject">安全プロジェクトか</param>
        /// <param name="CommentList">コメント(Key：Value→格納されている値:親コメント + "\n" + コメント)</param>
        private void SetSimpleVariableGridItem(DeviceEntity parentEntity, Variable parentVariable,  CopyPasteCell cell, List<Tuple<int, bool>> incrementNumList, ref Variable var, bool isSafetyProject, Dictionary<string, string> CommentList, int blockVarChildStartIndex)
        {
            // 自動インクリメント不可とされた変数はメッセージを出さず、インクリメントしない
            if (m_param.PlatformAdapter.IsNotIncrementableLabel(var))
            {
                // Returning leaves var as copied and adds no row or entity, so the caller rebuilds
                // the variable with this part unchanged.
                return;
            }

            // インクリメント数
            string copyVariableString = m_param.PlatformAdapter.VariableToUserString(var, false);
            // The child entity is created from the copied text, given a row at the end of the grid
            // by AddGridItemForChildVariable, whose returned entity replaces it, and appended to
            // the parent's CompoundSubEntity.
            DeviceEntity entity = this.CreateDeviceEntity(cell.Id, var, copyVariableString);
            bool isReadOnlyGlobalLabel = m_param.PlatformAdapter.IsReadOnlyGlobalLabel(var);
            entity = this.AddGridItemForChildVariable(cell.Id, incrementNumList, parentEntity, entity, var, copyVariableString, m_grid.Rows.Count, true, isSafetyProject, isReadOnlyGlobalLabel, CommentList);
            parentEntity.CompoundSubEntity.Add(entity);
            try
            {
                // Devices other than coils and constant devices get their count from their
                // position among the parent's sub-entities; labels, coils and constant devices use
                // their own IncrementNum.
                if (var is Device && (var as Device).Symbol != DeviceSymbol.Coil && (var as Device).Symbol != DeviceSymbol.CONSTDEVICE)
                {
                    // The position is counted from blockVarChildStartIndex; for example with 5
                    // sub-entities and a start index of 3, index is 1.
                    int index = parentEntity.CompoundSubEntity.Count - blockVarChildStartIndex - 1;
                    UpdateChildDeviceIncrementNumber(entity, parentEntity, parentVariable, var, index, entity.IncrementNum.ToString());
                }
                else
                {
                    UpdateIncrementNumber(entity, entity.IncrementNum.ToString());
                }
                this.ReleaseError(entity);
            }
            catch (LDApplicationException ex)
            {
                HoldError(entity, ex.Code);
            }
            // The last grid row is redrawn as this child's row.
            this.UpdateGridRecord(m_grid.Rows.Count - 1, entity); //ChidrenLastRow
            if (entity.HasError)
            {
                // Rethrowing makes the caller hold the failure on the parent entity too; var is
                // not changed in that case.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
            }
            // On success var is replaced by the parsed incremented text, which the caller uses to
            // rebuild the compound.
            var = m_param.PlatformAdapter.UserStringToVariable(entity.IncrementedValue, VariableType.ASTERISKS_NOT_ALLOWED);
        }

        /// <summary>
        /// Grid項目の設定(ArrayIndices)
        /// </summary>
        /// <param name="incrementNumList">インクリメント数List</param>
        /// <param name="cell">コピー項目</param>
        /// <param name="rowIndex">"ConstuatorAffirmedPasteForm"の行index</param>
        /// <param name="copyArrayMember">IndicesがArrayMemberの変数</param> コピーした内容から取得する
        /// <param name="isSafetyProject">安全プロジェクトか</param>
        /// <param name="CommentList">コメント(Key：Value→格納されている値:親コメント + "\n" + コメント)</param>
        private List<Variable> SetArrayIndicesGridItem(DeviceEntity entity, List<Tuple<int, bool>> incrementNumList, CopyPasteCell cell, int rowIndex, ref ArrayMember copyArrayMember, bool isSafetyProject, Dictionary<string, string> CommentList)
        {
            // Adds a child row for each index of the array member in order and returns the indices
            // to rebuild it with; cnt is the zero-based position of the current index and advances
            // for every index, compound and skipped ones included.
            int cnt = 0;
            // isHold lets every index be processed before a failure is reported.
            bool isHold = false;
            List<Variable> copyIndices = new List<Variable>();
            foreach (Variable copyVar in copyArrayMember.Indices)
            {
                if (copyVar is CompoundVariable)
                {
                    Variable cmpndCopyVar = copyVar;
                    // A compound index is split by SetCompoundVariableChildGridItem, which adds
                    // its rows and returns the rebuilt index through cmpndCopyVar.
                    this.SetCompoundVariableChildGridItem(entity, incrementNumList, cell, rowIndex, ref cmpndCopyVar, isSafetyProject, CommentList);
                    copyIndices.Add(cmpndCopyVar);
                }
                else
                {
                    // 自動インクリメント不可とされた変数はメッセージを出さず、インクリメントしない
                    if (m_param.PlatformAdapter.IsNotIncrementableLabel(copyVar))
                    {
                        // A non-incrementable index is kept as copied and gets no row.
                        copyIndices.Add(copyVar);
                        ++cnt;
                        continue;
                    }

                    // インクリメント数
                    string copyVariableString = m_param.PlatformAdapter.VariableToUserString(copyVar, false);
                    DeviceEntity childEntity = this.CreateDeviceEntity(cell.Id, copyVar, copyVariableString);
                    bool isReadOnlyGlobalLabel = m_param.PlatformAdapter.IsReadOnlyGlobalLabel(copyVar);
                    childEntity = this.AddGridItemForChildVariable(cell.Id, incrementNumList, entity, childEntity, copyVar, copyVariableString, m_grid.Rows.Count, true, isSafetyProject, isReadOnlyGlobalLabel, CommentList);
                    CreateRootEntitysKey(childEntity.DeviceType, childEntity.Value);
                    entity.CompoundSubEntity.Add(childEntity);
                    try
                    {
                        UpdateIncrementNumber(childEntity, childEntity.IncrementNum.ToString());
                        Variable incrementVar = m_param.PlatformAdapter.UserStringToVariable(childEntity.IncrementedValue, VariableType.ASTERISKS_NOT_ALLOWED);
                        // The incremented index is checked with CheckArrayMember against the
                        // array, its position cnt and the total number of indices; a rejected
                        // index counts as an increment failure.
                        if (!m_param.PlatformAdapter.CheckArrayMember(copyArrayMember.Array, incrementVar, cnt, copyArrayMember.Indices.Count()))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                        }
                        this.ReleaseError(childEntity);
                    }
                    catch (LDApplicationException ex)
                    {
                        isHold = true;
                        this.HoldError(childEntity, ex.Code);
                    }
                    // The index added is parsed from IncrementedValue whether or not the check
                    // passed.
                    copyIndices.Add(m_param.PlatformAdapter.UserStringToVariable(childEntity.IncrementedValue, VariableType.ASTERISKS_NOT_ALLOWED));
                    this.UpdateGridRecord(m_grid.Rows.Count - 1, childEntity); //ChidrenLastRow
                }
                ++cnt;
            }
            if (isHold)
            {
                // One throw after the loop reports any failed index to the caller, which holds it
                // on the parent entity.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
            }
            return copyIndices;
        }

        /// <summary>
        /// Grid項目の設定(DotsConstModifier)
        /// </summary>
        /// <param name="incrementNumList">インクリメント数List</param>
        /// <param name="cell">コピー項目</param>
        /// <param name="var">Modifie変数Dots/Consts</param> コピーした内容から取得する
        /// <param name="modifiBase">Modifie変数Base</param> コピーした内容から取得する
        /// <param name="isSafetyProject">安全プロジェクトか</param>
        /// <param name="CommentList">コメント(Key：Value→格納されている値:親コメント + "\n" + コメント)</param>
        private void SetDotsConstModifierGridItem(DeviceEntity parentEntity, CopyPasteCell cell, List<Tuple<int, bool>> incrementNumList, ref Variable var, ref Variable modifiBase, bool isSafetyProject, Dictionary<string, string> CommentList)
        {
            // A leading dot is dropped so the row shows the digit alone, for example ".A" is shown
            // as "A".
            string copyVariableString = m_param.PlatformAdapter.VariableToUserString(var, false);
            if (copyVariableString.StartsWith("."))
            {
                copyVariableString = copyVariableString.Substring(1);
            }
            int num = 0;
            // Only a Const<int> modifier gives a starting number; any other leaves num at 0.
            if (var is Const<int>)
            {
                num = (var as Const<int>).Value;
            }
            int constNum = 0;
            DeviceEntity entity = this.CreateDeviceEntity(cell.Id, var, copyVariableString);
            entity = this.AddGridItemForChildVariable(cell.Id, incrementNumList, parentEntity, entity, var, copyVariableString, m_grid.Rows.Count, true, isSafetyProject, false, CommentList);
            // The new row is recorded in m_DotsConstHexNumList so RefreshLabelGridData leaves it
            // alone.
            m_DotsConstHexNumList.Add(m_grid.Rows.Count - 1);
            CreateRootEntitysKey(entity.DeviceType, entity.Value);
            parentEntity.CompoundSubEntity.Add(entity);

            try
            {
                // entity.Value is replaced with the decimal number so UpdateIncrementNumber works
                // on a plain integer, read back afterwards with Convert.ToInt32.
                entity.Value = num.ToString();
                UpdateIncrementNumber(entity, entity.IncrementNum.ToString());
                int intIncrementedValue = Convert.ToInt32(entity.IncrementedValue);
                // .F～.0
                if (15 < intIncrementedValue || 0 > intIncrementedValue)
                {
                    // Labels, undefined labels, array members and instance members cannot carry
                    // into their base, so a digit outside 0 to 15 is refused for them.
                    if (modifiBase is Mileria.GXW3.Domain.Managed.Lang.Label || modifiBase is UndefinedLabel || modifiBase is ArrayMember || modifiBase is InstanceMember)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER);
                    }
                    long quotient = 0;
                    if (15 < intIncrementedValue)
                    {
                        // quotient is the number of whole 16-steps to move the base, for example
                        // 18 gives 1 and 33 gives 2.
                        quotient = intIncrementedValue / 16;
                    }
                    if (intIncrementedValue < 0)
                    {
                        // With C#'s truncating division this rounds down for negatives: -1 gives
                        // (0/16)-1 = -1, -16 gives (-15/16)-1 = -1 and -17 gives (-16/16)-1 = -2.
                        quotient = ((intIncrementedValue + 1) / 16) - 1;
                    }
                    if (quotient != 0)
                    {
                        string DeviceNo = m_param.PlatformAdapter.VariableToUserString(modifiBase, false);
                        string IncrementDeviceNo = m_param.PlatformAdapter.IncrementDeviceNo(DeviceNo, quotient);
                        // The base is moved by quotient device numbers; if IncrementDeviceNo
                        // leaves it unchanged or the new number is out of range, the
                        // out-of-device-number code is raised.
                        if (DeviceNo.Equals(IncrementDeviceNo) || !m_param.PlatformAdapter.IsDeviceInRange(IncrementDeviceNo, false))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                        }
                        modifiBase = m_param.PlatformAdapter.UserStringToVariableNoCashe(IncrementDeviceNo, VariableType.ALL);
                    }
                }
                constNum = intIncrementedValue;
                if (intIncrementedValue < 0)
                {
                    // Negative values wrap into 0 to 15: -1 gives 15, -16 gives 0 and -17 gives
                    // 15.
                    constNum = (16 - (Math.Abs(intIncrementedValue) % 16)) % 16;
                }
                // The row text is uppercase hexadecimal of constNum, set before the reduction
                // below, so 18 is written as "12" while the modifier is built with 2.
                entity.IncrementedValue = Convert.ToString(constNum, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
                if (15 < constNum)
                {
                    // Reduces the value to the single digit stored in the new DotsConst.
                    constNum = constNum % 16;
                }
                this.ReleaseError(entity);
            }
            catch (LDApplicationException ex)
            {
                HoldError(entity, ex.Code);
            }
            this.UpdateGridRecord(m_grid.Rows.Count - 1, entity); //ChidrenLastRow
            if (entity.HasError)
            {
                // As with simple variables, a failure is rethrown so the caller holds it on the
                // parent, and var is left as copied.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
            }
            // The caller rebuilds the ModifiedVariable from this new modifier and the possibly
            // moved base.
            var = new DotsConst(constNum);
        }
        #endregion
    }
}
