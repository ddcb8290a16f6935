/*
 * Applies continuous-paste incrementing to copied ladder cells before they are pasted.
 * IncrementBlock walks each copied block and passes its cell grids to IncrementCells, which calls
 * IncrementCell once per cell. IncrementCell finds the DeviceEntity records whose CellID matches
 * the cell and hands them to a cell-type-specific overload. The Arg, Pointer and Variable helpers
 * run IncrementCommon on one variable and add any labels it produced to a shared registration
 * list. Continue-paste confirmation errors are given the block, row, number and source device
 * before being rethrown, and GetElementInstruction builds an instruction string from a cell's
 * operator and arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    partial class PasteOperator
    {
        /// <summary>
        /// インクリメント
        /// </summary>
        private List<LabelRegistrationInfo> IncrementCell(CopyPasteCell cell, List<DeviceEntity> incrementInfo, Id block, int row, int num, bool isBlockUnit)
        {
            // An LDApplicationException is given location data and rethrown; every other
            // exception, including one thrown by Single below, is replaced by an LDSystemException
            // with PROGRAMMING_ERROR.
            try
            {
                List<LabelRegistrationInfo> registList = new List<LabelRegistrationInfo>();

                // A null cell, or a cell that no DeviceEntity targets, returns an empty list, so
                // the cell is left as copied.
                if (cell == null || incrementInfo.FirstOrDefault(e => e.CellID.Equals(cell.Id)) == null)
                {
                    return registList;
                }

                if (cell is SingleCellCopyPasteCell)
                {
                    // Single expects exactly one entity for a single-argument cell; a second match
                    // throws and ends up as a programming error.
                    DeviceEntity entity = incrementInfo.Single<DeviceEntity>(e => e.CellID.Equals(cell.Id));

                    registList.AddRange(IncrementCell(cell as SingleCellCopyPasteCell, entity));
                }
                else if (cell is CommandCellCopyPasteCell)
                {
                    // All entities for the cell are forwarded, because a command cell can carry
                    // several arguments.
                    IEnumerable<DeviceEntity> entities = incrementInfo.Where(e => e.CellID.Equals(cell.Id));

                    registList.AddRange(IncrementCell(cell as CommandCellCopyPasteCell, entities));
                }
                else if (cell is PointerCellCopyPasteCell)
                {
                    // A pointer cell with an empty Pointer string is skipped, and no entity is
                    // looked up for it.
                    if (!(cell as PointerCellCopyPasteCell).Pointer.Equals(string.Empty))
                    {
                        DeviceEntity entity = incrementInfo.Single<DeviceEntity>(e => e.CellID.Equals(cell.Id));

                        registList.AddRange(IncrementCell(cell as PointerCellCopyPasteCell, entity));
                    }
                }
                else if (cell is VariableCellCopyPasteCell)
                {
                    DeviceEntity entity = incrementInfo.Single<DeviceEntity>(e => e.CellID.Equals(cell.Id));

                    registList.AddRange(IncrementCell(cell as VariableCellCopyPasteCell, entity));
                }
                else if (cell is WrapCellCopyPasteCell && !isBlockUnit)
                {
                    DeviceEntity entity = incrementInfo.Single<DeviceEntity>(e => e.CellID.Equals(cell.Id));

                    // The wrap overload's result is not added to registList, so this branch
                    // registers no labels.
                    IncrementCell(cell as WrapCellCopyPasteCell, entity);
                }
                return registList;
            }
            catch (LDApplicationException ldae)
            {
                // The block, row and num arguments become the failure position in the message
                // data.
                throw IncrementCellLDApplicationException(cell, ldae, block, row, num);
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベル単位インクリメントエラー処理
        /// </summary>
        private LDApplicationException IncrementCellLDApplicationException(CopyPasteCell cell, LDApplicationException ldae, Id block, int row, int num)
        {
            // Only the listed continue-paste confirmation codes get location data; any other code
            // is returned as it is.
            switch (ldae.Code)
            {
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_RANGE:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INDEX:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_LABEL:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_ARRAY:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER:
                    ldae.Data.Add(ErrorMesasgeKey.FailedBlock, block);
                    ldae.Data.Add(ErrorMesasgeKey.FailedRow, row);
                    ldae.Data.Add(ErrorMesasgeKey.FailedNumber, num);
                    // The source device is the Value of the copyFromInfos entry whose cell Id
                    // string matches and whose Index equals FailedArgIndex. Convert.ToInt32 turns
                    // a missing index into 0, which selects argument 0. First throws if no entry
                    // matches.
                    ldae.Data.Add(ErrorMesasgeKey.FromDevice,
                        copyFromInfos.First<DeviceEntity>
                        (
                            (e) => e.CellID.ToString() == cell.Id.ToString()
                                && e.Index == Convert.ToInt32(ldae.Data[ErrorMesasgeKey.FailedArgIndex])
                        ).Value
                    );
                    return ldae;
                default:
                    return ldae;
            }
        }

        /// <summary>
        /// ブロックインクリメント
        /// </summary>
        private List<LabelRegistrationInfo> IncrementBlock(Id blockId, CopyPasteBlocks copyPasteData, List<DeviceEntity> targetInfo)
        {
            List<LabelRegistrationInfo> registList = new List<LabelRegistrationInfo>();

            // blockIndex is passed on as the reported number, so a failure in the third block
            // reports 2.
            for (int blockIndex = 0; blockIndex < copyPasteData.CopyPasteBlockList.Count; blockIndex++)
            {
                CopyPasteBlock block = copyPasteData.CopyPasteBlockList[blockIndex];

                if (block is CopyPasteCircuitBlock)
                {
                    CopyPasteCircuitBlock circuitBlock = (CopyPasteCircuitBlock)block;

                    registList.AddRange(IncrementCells(blockId, circuitBlock.CopyPasteCells, blockIndex, targetInfo));
                }
                else if (block is CopyPasteFBBlock)
                {
                    CopyPasteFBBlock fbBlock = (CopyPasteFBBlock)block;

                    // The FB instance cell is incremented before the FB's pins and is reported as
                    // row 0.
                    registList.AddRange(IncrementCell(fbBlock.InstanceCell, targetInfo, blockId, 0, blockIndex, true));

                    // A non-empty incremented instance variable becomes the block's InstanceName,
                    // so the name follows the incremented instance cell.
                    if (!string.IsNullOrEmpty(fbBlock.InstanceCell.Variable))
                    {
                        fbBlock.InstanceName = fbBlock.InstanceCell.Variable;
                    }

                    // Each input and output grid is incremented separately, so row numbers restart
                    // at 0 for every grid.
                    foreach (CopyPasteCell[,] inputRow in fbBlock.InputCellsList)
                    {
                        registList.AddRange(IncrementCells(blockId, inputRow, blockIndex, targetInfo));
                    }

                    foreach (CopyPasteCell[,] outputRow in fbBlock.OutputCellsList)
                    {
                        registList.AddRange(IncrementCells(blockId, outputRow, blockIndex, targetInfo));
                    }
                }
                else if (block is CopyPasteFunBlock)
                {
                    // A function block has no instance cell, so only its input and output grids
                    // are incremented.
                    CopyPasteFunBlock funBlock = (CopyPasteFunBlock)block;

                    foreach (CopyPasteCell[,] inputRow in funBlock.InputCellsList)
                    {
                        registList.AddRange(IncrementCells(blockId, inputRow, blockIndex, targetInfo));
                    }

                    foreach (CopyPasteCell[,] outputRow in funBlock.OutputCellsList)
                    {
                        registList.AddRange(IncrementCells(blockId, outputRow, blockIndex, targetInfo));
                    }
                }
            }
            return registList;
        }

        /// <summary>
        /// セルズのインクリメント
        /// </summary>
        private List<LabelRegistrationInfo> IncrementCells(Id blockId, CopyPasteCell[,] cells, int blockIndex, List<DeviceEntity> targetInfo)
        {
            List<LabelRegistrationInfo> registList = new List<LabelRegistrationInfo>();

            // The index over dimension 1 is reported as the row, and dimension 0 is walked inside
            // it. For a [3,2] grid the order is [0,0], [1,0], [2,0], [0,1], [1,1], [2,1].
            for (int i = 0; i < cells.GetLength(1); i++)
            {
                for (int j = 0; j < cells.GetLength(0); j++)
                {
                    registList.AddRange(IncrementCell(cells[j, i], targetInfo, blockId, i, blockIndex, true));
                }
            }
            return registList;
        }

        /// <summary>
        /// 要素の命令文字列取得
        /// </summary>
        private string GetElementInstruction(LadderCellBase cellBase)
        {
            // Any cell that is neither a single-cell element nor a command cell returns null.
            string instruction = null;
            if (cellBase is SingleCellElementCell)
            {
                SingleCellElementCell singleCell = cellBase as SingleCellElementCell;

                LadderViewCellCommon.ViewCellKey Key = RendererKeyConverter.ToRendererKey(singleCell.Element.Operator);
                // An operator with no key name in ViewCelltoKeyName is a programming error.
                if (ModelerCommon.ViewCelltoKeyName.ContainsKey(Key))
                {
                    // With no arguments the result is the key name alone. Otherwise only the first
                    // argument is formatted, with the key name plus a space supplied as a delegate
                    // to GetCommandString.
                    if (singleCell.Element.Args.Count == 0)
                    {
                        instruction = ModelerCommon.ViewCelltoKeyName[Key];
                    }
                    else
                    {
                        instruction = GetCommandString(singleCell.Element.Args[0], () => { return ModelerCommon.ViewCelltoKeyName[Key] + " "; });
                    }
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            else if (cellBase is CommandCell)
            {
                CommandCell CmdCell = (CommandCell)cellBase;
                // The command name comes from the platform's user string for the operator. Each
                // argument is then appended through GetCommandString with a single-space delegate.
                instruction = EditorCommon.ConvCommandName(m_platformAdapter.OperatorToUserString(CmdCell.Element.Operator));
                foreach (CircuitElementArg arg in CmdCell.Element.Args)
                {
                    instruction += GetCommandString(arg, () => { return " "; });
                }
            }
            return instruction;
        }

        /// <summary>
        /// 引数のインクリメント
        /// </summary>
        private bool IncrementArg(CircuitElementArg elementArg, DeviceEntity entity, List<LabelRegistrationInfo> registList)
        {
            // Only variable arguments can be incremented; any other argument type returns false
            // and is left unchanged.
            if (!(elementArg is CircuitElementVariableArg))
            {
                return false;
            }

            Variable variable = (elementArg as CircuitElementVariableArg).Variable;
            IncrementCommon io = new IncrementCommon(m_platformAdapter);
            // A non-empty compoundVariableIncrementNum replaces IncrementCommon's increment list;
            // when it is empty the list IncrementCommon already holds is kept.
            if(entity.compoundVariableIncrementNum.Count != 0)
            {
                io.m_incrementNumList = entity.compoundVariableIncrementNum;
            }

            // Increment takes the variable by ref and may replace it, so the next line writes the
            // result back into the argument.
            io.Increment(ref variable, entity.IncrementNum, true, true);

            (elementArg as CircuitElementVariableArg).Variable = variable;

            // Each label collected by IncrementCommon becomes a LabelRegistrationInfo appended to
            // the caller's list, and IncrementCell passes these lists back up.
            foreach (Label label in io.RegistLabelList)
            {
                registList.Add(new LabelRegistrationInfo() { LabelInfo = m_platformAdapter.GetLabelInfo(label) });
            }

            return true;
        }

        /// <summary>
        /// ポインタのインクリメント
        /// </summary>
        private bool IncrementPointer(Pointer pointer, DeviceEntity entity, List<LabelRegistrationInfo> registList)
        {
            // Works the same way as IncrementArg, but on the pointer's variable and without a type
            // check, so it always returns true.
            Variable variable = pointer.Variable;
            IncrementCommon io = new IncrementCommon(m_platformAdapter);
            if (entity.compoundVariableIncrementNum.Count != 0)
            {
                io.m_incrementNumList = entity.compoundVariableIncrementNum;
            }

            io.Increment(ref variable, entity.IncrementNum, true, true);

            // The incremented variable is written back, because Increment may have replaced the
            // instance held in the local.
            pointer.Variable = variable;

            foreach (Label label in io.RegistLabelList)
            {
                registList.Add(new LabelRegistrationInfo() { LabelInfo = m_platformAdapter.GetLabelInfo(label) });
            }

            return true;
        }

        /// <summary>
        /// 変数のインクリメント
        /// </summary>
        private bool IncrementVariable(ref Variable variable, DeviceEntity entity, List<LabelRegistrationInfo> registList)
        {
            // The result reaches the caller through the ref parameter, so no write-back is needed
            // here. Like IncrementPointer, this always returns true.
            IncrementCommon io = new IncrementCommon(m_platformAdapter);
            if (entity.compoundVariableIncrementNum.Count != 0)
            {
                io.m_incrementNumList = entity.compoundVariableIncrementNum;
            }

            io.Increment(ref variable, entity.IncrementNum, true, true);

            // Labels are added to the list the caller passed in, after the variable has been
            // incremented.
            foreach (Label label in io.RegistLabelList)
            {
                registList.Add(new LabelRegistrationInfo() { LabelInfo = m_platformAdapter.GetLabelInfo(label) });
            }

            return true;
        }
    }
}
