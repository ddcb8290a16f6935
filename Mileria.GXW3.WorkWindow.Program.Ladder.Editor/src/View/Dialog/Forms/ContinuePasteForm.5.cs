/*
 * Prepares a repeated (continue) paste of ladder data from the clipboard. It checks the copied
 * blocks or cells and turns copied cells into device entities. It also applies a user-entered
 * increment number to those entities. Validation runs from the IDataObject down: it picks the
 * block or cell payload, then for cells it checks that every row is one contiguous run of occupied
 * columns with the same layout as the other rows. The cell converters parse each copied cell into
 * a DeviceEntity array and set the HasCoil and HasPointer flags as they go. The increment methods
 * parse and range-check the number, build the incremented text, validate it, and only then store
 * it on the entity and copy it to its child entities. Throughout, LDApplicationException reaches
 * the caller unchanged, while any other failure is replaced by an LDSystemException with
 * PROGRAMMING_ERROR.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;

    internal partial class ContinuePasteForm : Form
    {
        /// <summary>
        /// Updates the increment number
        /// </summary>
        /// <param name="devEntity">The dev entity.</param>
        /// <param name="value">The value.</param>
        private void UpdateIncrementNumber(ContinuePasteInformation.DeviceEntity devEntity, string value)
        {
            // The try lets user-facing LDApplicationException errors reach the dialog as they are,
            // while any unexpected failure inside is reported as a PROGRAMMING_ERROR system
            // exception.
            try
            {
                int iTmp;
                // TryParse fails on empty, non-numeric or out-of-Int32 text, so "abc" or "" gets
                // the same invalid-increment error as a number outside the allowed range.
                if (!(Int32.TryParse(value, out iTmp)))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                }
                // The accepted range includes both CONTINUEPASTE_MIN_INCREMENT_NUM and
                // CONTINUEPASTE_MAX_INCREMENT_NUM.
                if ((iTmp < CONTINUEPASTE_MIN_INCREMENT_NUM) || (iTmp > CONTINUEPASTE_MAX_INCREMENT_NUM))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                }

                // Every case below either assigns incremented or throws, so the empty start value
                // is never stored.
                string incremented = string.Empty;
                switch (devEntity.DeviceType)
                {
                    case ContinuePasteInformation.ElementType.Device:
                    case ContinuePasteInformation.ElementType.Number:
                        incremented = Increment(devEntity, iTmp);
                        // A nonzero increment that produces the same text had no effect and is
                        // rejected. A zero increment may leave the value unchanged.
                        if ((iTmp != 0) && (incremented == devEntity.Value))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                        }
                        // Any exception from ValidateDevice is rethrown as is. The outer handlers
                        // then pass LDApplicationException through and wrap anything else.
                        try
                        {
                            ValidateDevice(devEntity, incremented);
                        }
                        catch
                        {
                            throw;
                        }
                        break;
                    case ContinuePasteInformation.ElementType.Undefine:
                    case ContinuePasteInformation.ElementType.LocalLabel:
                    case ContinuePasteInformation.ElementType.GlobalLabel:
                    case ContinuePasteInformation.ElementType.SafetyGlobalLabel:
                    case ContinuePasteInformation.ElementType.CommonGlobalLabel:
                    case ContinuePasteInformation.ElementType.FBInstance:
                        // Labels and FB instances go through the same Increment call as devices,
                        // but they skip ValidateDevice.
                        incremented = Increment(devEntity, iTmp);

                        // For labels and FB instances, an unchanged result is an error only when
                        // the label increment setting is EndWithUnderlineNumber, the one that numbers every label. Under any other setting,
                        // labels may stay the same across copies.
                        if ((iTmp != 0) && 
                            (incremented == devEntity.Value) && 
                            (m_LabelIncrementTypeSetting == ContinuePasteInformation.IncrementType.EndWithUnderlineNumber))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                        }
                        break;
                    case ContinuePasteInformation.ElementType.WrapSymbol:
                        // Wrap symbols are stepped by WrapUtility.IncDecWrapSymbol instead of
                        // Increment, and ValidateDevice does not check them.
                        incremented = WrapUtility.IncDecWrapSymbol(devEntity.Value, iTmp);
                        if ((iTmp != 0) && (incremented == devEntity.Value))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                        }
                        break;
                    default:
                        // An element type not listed above ends in a PROGRAMMING_ERROR system
                        // exception rather than a user message.
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The results are written only after every check has passed, so a rejected
                // increment leaves the entity's previous IncrementedValue and IncrementNum in
                // place.
                devEntity.IncrementedValue = incremented;
                devEntity.IncrementNum = iTmp;
                // Each child gets the parent's incremented text and number, not a value of its
                // own. compoundVariableIncrementNum is assigned from the parent only when the
                // parent's list is non-empty; otherwise the child keeps its own list.
                for (int i = 0; i < devEntity.ChildEntity.Count; i++)
                {
                    ContinuePasteInformation.DeviceEntity childDevEntity = devEntity.ChildEntity[i];
                    childDevEntity.IncrementedValue = incremented;
                    childDevEntity.IncrementNum = iTmp;

                    if (0 != devEntity.compoundVariableIncrementNum.Count)
                    {
                        childDevEntity.compoundVariableIncrementNum = devEntity.compoundVariableIncrementNum;
                    }
                }
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// Increments one device that sits inside a compound variable (parentVar) at position
        /// childIndex. Where the parent is a block or a modified device, it writes the new address
        /// into the parent to check the whole parent against the device ranges. Unlike
        /// UpdateIncrementNumber, it validates against parentEntity and also records the parent's
        /// text and the child's index.
        /// </summary>
        private void UpdateChildDeviceIncrementNumber
            (ContinuePasteInformation.DeviceEntity devEntity,
             ContinuePasteInformation.DeviceEntity parentEntity,
             Variable parentVar, Variable var, int childIndex, string value)
        {
            try
            {
                int iTmp;
                if (!(Int32.TryParse(value, out iTmp)))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                }
                if ((iTmp < CONTINUEPASTE_MIN_INCREMENT_NUM) || (iTmp > CONTINUEPASTE_MAX_INCREMENT_NUM))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                }

                string incremented = string.Empty;
                string incrementedParentVal = string.Empty;
                // A new IncrementCommon is built on each call around the platform adapter, so no
                // increment state carries over between calls.
                IncrementCommon incrementCommon = new IncrementCommon(m_param.PlatformAdapter);

                // var must be a Device here. Its address is saved before incrementing so the
                // parent can be restored if a range check fails.
                long originalChildDeviceAddress = ((var as Device).Address);

                // var is passed by ref, so after this call it refers to the incremented variable,
                // whatever object that is.
                incrementCommon.Increment(ref var, iTmp, false, false);

                // This user string is what gets stored and compared with devEntity.Value below.
                incremented = m_param.PlatformAdapter.VariableToUserString(var, false);

                // With no parent, the range checks are skipped and incrementedParentVal stays
                // empty, so an empty parentValue is stored.
                if (null != parentVar)
                {
                    // The parent is checked only when it is a BlockVariable, or a ModifiedVariable
                    // whose Base is not a Label, UndefinedLabel, ArrayMember or InstanceMember.
                    if ((parentVar is BlockVariable)
                        || ((parentVar is ModifiedVariable)
                            && !(((parentVar as ModifiedVariable).Base) is Mileria.GXW3.Domain.Managed.Lang.Label)
                            && !(((parentVar as ModifiedVariable).Base) is UndefinedLabel)
                            && !(((parentVar as ModifiedVariable).Base) is ArrayMember)
                            && !(((parentVar as ModifiedVariable).Base) is InstanceMember)))
                    {
                        // iIndex counts the leaf operands of the parent in walk order, starting at
                        // 0, so the walk can find the leaf numbered childIndex.
                        int iIndex = 0;

                        long incedChildDeviceAddress = ((var as Device).Address);

                        // This changes the parent variable's child device in place, so the text
                        // built next shows the parent with the incremented child.
                        UpdateCompoundDeviceParentChildAddress(
                            ref parentVar, ref iIndex, childIndex, incedChildDeviceAddress);

                        incrementedParentVal = m_param.PlatformAdapter.VariableToUserString(parentVar, false);

                        // If the rebuilt parent falls into the auto-mapping range, the original
                        // child address is written back first. That leaves the parent object as it
                        // was before the error is raised.
                        if (m_param.PlatformAdapter.IsDeviceInAutoMappingRange(incrementedParentVal))
                        {
                            // Revert value of child device
                            iIndex = 0;
                            UpdateCompoundDeviceParentChildAddress(
                                ref parentVar, ref iIndex, childIndex, originalChildDeviceAddress);

                            throw new LDApplicationException(
                                LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA);
                        }
                        // Same restore-then-throw pattern for a parent that lies outside the valid
                        // device range.
                        if (!m_param.PlatformAdapter.IsDeviceInRange(incrementedParentVal, false))
                        {
                            // Revert value of child device
                            iIndex = 0;
                            UpdateCompoundDeviceParentChildAddress(
                                ref parentVar, ref iIndex, childIndex, originalChildDeviceAddress);

                            throw new LDApplicationException(
                                LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                        }
                    }
                }

                // As in UpdateIncrementNumber, a nonzero increment that leaves the child's text
                // unchanged counts as a failed increment.
                if ((iTmp != 0) && (incremented == devEntity.Value))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
                }
                try
                {
                    // The incremented child text is validated against the parent entity, not
                    // against devEntity.
                    ValidateDevice(parentEntity, incremented);
                }
                catch
                {
                    throw;
                }

                // These values are stored only after the range and validity checks have passed.
                devEntity.IncrementedValue = incremented;
                devEntity.IncrementNum = iTmp;
                devEntity.parentValue = incrementedParentVal;

                // The child's position inside the compound device is stored with the result so it
                // can be located again within the parent.
                devEntity.childIndexInCompoundDevice = childIndex;
                for (int i = 0; i < devEntity.ChildEntity.Count; i++)
                {
                    ContinuePasteInformation.DeviceEntity childDevEntity = devEntity.ChildEntity[i];
                    childDevEntity.IncrementedValue = incremented;
                    childDevEntity.IncrementNum = iTmp;

                    if (0 != devEntity.compoundVariableIncrementNum.Count)
                    {
                        childDevEntity.compoundVariableIncrementNum = devEntity.compoundVariableIncrementNum;
                    }
                }
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Walks a compound variable depth first and numbers its leaf operands in order: for a
        /// ModifiedVariable, Base then Modifier; for a BlockVariable, Block then Entry. When the
        /// running count equals iTargetIndex and that leaf is a device, its address is replaced.
        /// iCurrentIndex is passed by ref so numbering continues across nested calls. Example: a
        /// BlockVariable with device Block and device Entry numbers Block 0 and Entry 1, so a
        /// target of 1 sets the Entry address.
        /// </summary>
        private void UpdateCompoundDeviceParentChildAddress(
            ref Variable compoundDevice, ref int iCurrentIndex, int iTargetIndex,
            long incedChildDeviceAddress)
        {
            if (compoundDevice is ModifiedVariable)
            {
                ModifiedVariable blockModifiedVariavble = compoundDevice as ModifiedVariable;

                // A compound Base is walked recursively through a ref to the field and does not
                // take an index itself. Only its own leaves are counted.
                if ((blockModifiedVariavble.Base) is CompoundVariable)
                {
                    UpdateCompoundDeviceParentChildAddress(
                        ref blockModifiedVariavble.Base, ref iCurrentIndex, iTargetIndex, incedChildDeviceAddress);
                }
                else
                {
                    // A non-compound Base always uses up one index, even when it is not a Device
                    // and so is not updated.
                    if ((iCurrentIndex == iTargetIndex) && ((blockModifiedVariavble.Base) is Device))
                    {
                        ((blockModifiedVariavble.Base) as Device).Address = incedChildDeviceAddress;
                    }
                    iCurrentIndex++;
                }

                // A Modifier is counted only when it is a DotsConst or a Device. Any other
                // modifier uses up no index.
                if (((blockModifiedVariavble.Modifier) is DotsConst)
                    || ((blockModifiedVariavble.Modifier) is Device))
                {
                    if (iCurrentIndex == iTargetIndex)
                    {
                        ((blockModifiedVariavble.Modifier) as Device).Address = incedChildDeviceAddress;
                    }
                    iCurrentIndex++;
                }
            }
            else if (compoundDevice is BlockVariable)
            {
                BlockVariable blockVariable = compoundDevice as BlockVariable;

                // The Block side is numbered before the Entry side, so Block leaves get the lower
                // indexes.
                if ((blockVariable.Block) is CompoundVariable)
                {
                    UpdateCompoundDeviceParentChildAddress(
                        ref blockVariable.Block, ref iCurrentIndex, iTargetIndex, incedChildDeviceAddress);
                }
                else
                {
                    if ((iCurrentIndex == iTargetIndex)
                        && (blockVariable.Block) is Device)
                    {
                        (blockVariable.Block as Device).Address = incedChildDeviceAddress;
                    }
                    iCurrentIndex++;
                }


                if ((blockVariable.Entry) is CompoundVariable)
                {
                    UpdateCompoundDeviceParentChildAddress
                        (ref blockVariable.Entry, ref iCurrentIndex, iTargetIndex, incedChildDeviceAddress);
                }
                else
                {
                    // A non-compound Entry always uses up one index and is treated as a Device
                    // when it is the target.
                    if (iCurrentIndex == iTargetIndex)
                    {
                        (blockVariable.Entry as Device).Address = incedChildDeviceAddress;
                    }
                    iCurrentIndex++;
                }
            }
            // A variable that is neither ModifiedVariable nor BlockVariable is left unchanged and
            // does not advance the counter.
            return;
        }

        /// <summary>
        /// Determines if X-axis is sequential.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>
        ///     <c>true</c> if [is specified command sequential] [the specified field]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsSequentialX(bool[] field)
        {
            // Returns true when the true entries form at most one unbroken run. Example: [F,T,T,F]
            // gives true. [T,F,T] sets isContinue at index 1 and then returns false at index 2. An
            // all-false or empty array also gives true.
            try
            {
                // A null array fails here, and the catch block reports that as a
                // PROGRAMMING_ERROR.
                int iCount = field.GetLength(0);
                int? iFirst = null;
                bool isContinue = false;

                for (int i = 0; i < iCount; ++i)
                {
                    if (field[i])    // If there is a command
                    {
                        // The first occupied position starts the run. Blanks before it are
                        // ignored.
                        if (iFirst == null)
                        {
                            iFirst = i;
                            continue;
                        }
                        else
                        {
                            // An occupied entry after a gap means a second run has started, so the
                            // row is not sequential.
                            if (isContinue)
                            {
                                // Value in Field is not sequential (command <-> space <-> command )
                                return false;
                            }
                            continue;
                        }
                    }
                    else    // If there is no command
                    {
                        // A gap is noted only after the run has begun, and only once. Later blanks
                        // change nothing.
                        if ((!isContinue) && (iFirst != null))
                        {
                            //  Found space after a command
                            isContinue = true;
                        }
                    }
                }

                // Value in Field is sequential ( command , or command<->space<->space, or space <-> command<->space)
                return true;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        ///<summary>
        /// Validates the blocks data.
        ///</summary>
        private void ValidateBlocksData(CopyPasteBlocks blocks)
        {
            try
            {
                // An empty block list is treated as an internal error, not as a user message.
                if (blocks.CopyPasteBlockList.Count <= 0)
                {
                    // 貼り付けるBlockがなかったら、エラーが送出する
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The block count is recorded only after the list has been found non-empty.
                m_iPasteBlockNum = blocks.CopyPasteBlockList.Count;

            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        ///<summary>
        /// Validates the cells data.
        ///</summary>
        private void ValidateCellsData(CopyPasteCells cpCells)
        {
            try
            {
                // Each entry in LadderViewCellList is one row of cells. An empty list is treated
                // as an internal error.
                if (cpCells.LadderViewCellList.Count <= 0)
                {
                    // 貼り付けるCell配列がなかったら、エラーが送出する
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // x holds the previous row's occupancy pattern. It is null only while the first
                // row is being checked.
                bool[] x = null;
                bool[] field;

                foreach (CopyPasteCell[] cells in cpCells.LadderViewCellList)
                {
                    int length = cells.GetLength(0);
                    field = new bool[length];

                    bool hasCmd = false;
                    for (int i = 0; i < length; i++)
                    {
                        CopyPasteCell cell = cells[i];

                        // Once a command cell appears in a row, hasCmd stays true, so every later
                        // cell in that row counts as occupied even when null.
                        hasCmd = hasCmd || cell is CommandCellCopyPasteCell;
  
                        // A cell is empty only when it is null, no command came earlier in the
                        // row, and its target column (paste column plus i) is not the step-number
                        // column. Example: pasting at column 2 with [null, contact, null] gives
                        // [F,T,F] when neither column 2 nor column 4 is the step column.
                        if (cell == null && !hasCmd && (m_param.CellPos.Col + i != GridModelCommon.PointerGridGeometry.StepNoCol))
                        {
                            field[i] = false;
                        }
                        else
                        {
                            // A copied pointer cell can be pasted only when the paste starts in
                            // the pointer column. Otherwise the user gets an uneditable-element
                            // error.
                            if ((cell is PointerCellCopyPasteCell)
                                && (m_param.CellPos.Col != GridModelCommon.PointerGridGeometry.PointerCol))
                            {
                                // Try on non-pointer cell
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                            }

                            field[i] = true;
                        }
                    }
                    // Each row must be one contiguous run of occupied columns.
                    if (!(IsSequentialX(field)))
                    {
                        // Paste could not be carried out
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_NOT_SEQUENTIAL);
                    }

                    // Each row is compared with the one before it, so all rows must match the
                    // first row in both length and pattern.
                    if (x != null)
                    {
                        int iPrevLen = x.GetLength(0);
                        int iCurLen = field.GetLength(0);
                        if (iPrevLen != iCurLen)
                        {
                            // Paste could not be carried out;
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_NOT_SEQUENTIAL);
                        }
                        for (int i = 0; i < length; i++)
                        {
                            if (field[i] != x[i])
                            {
                                // Paste could not be carried out.
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_NOT_SEQUENTIAL);
                            }
                        }
                    }

                    // The current row becomes the reference for the next row.
                    x = field;
                }

            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// Validates the serialized data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="safeData">The safe data.</param>
        private void ValidateSerializedData(IDataObject data, out object safeData)
        {
            try
            {
                object obj;
                // Blocksが存在したら
                if (data.GetDataPresent(typeof(CopyPasteBlocks).ToString()).Equals(true))
                {
                    obj = data.GetData(typeof(CopyPasteBlocks).ToString());
                }
                // Cellsが存在したら 
                else if (data.GetDataPresent(typeof(CopyPasteCells).ToString()).Equals(true))
                {
                    obj = data.GetData(typeof(CopyPasteCells).ToString());
                }
                else
                {
                    // Clipboard data in neither format is reported as an internal error.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                safeData = obj;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Validates the data.
        /// </summary>
        /// <param name="data">The data.</param>
        private void ValidateData(IDataObject data)
        {
            try
            {
                // シリアライズされたデータを取得する
                object serializedData;
                ValidateSerializedData(data, out serializedData);

                // If the payload turns out to be neither type, no further validation runs and the
                // method returns normally.
                if (serializedData is CopyPasteBlocks)
                {
                    ValidateBlocksData((CopyPasteBlocks)serializedData);
                }
                else if (serializedData is CopyPasteCells)
                {
                    ValidateCellsData((CopyPasteCells)serializedData);
                }
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for blank.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>create DeviceEntity array</returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForBlank(CopyPasteCell target)
        {
            // Returns null, so no device entity is made for this cell kind.
            return null;
        }

        /// <summary>
        /// Gets the cell for H line.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForHLine(CopyPasteCell target)
        {
            return null;
        }

        /// <summary>
        /// Gets the cell for single.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForSingle(CopyPasteCell target)
        {
            try
            {
                // The copied instruction text is parsed into a circuit element. HasCoil is set
                // once a coil is seen and is not cleared here.
                SingleCellCopyPasteCell cell = target as SingleCellCopyPasteCell;
                CircuitElement circuitElement = m_param.PlatformAdapter.UserStringToCircuitElement(cell.Instruction);
                if (!HasCoil && m_param.PlatformAdapter.IsCoil(circuitElement.Operator))
                {
                    HasCoil = true;
                }
                // Only the first argument gets an entity. An element with no arguments fails, and
                // that failure becomes a PROGRAMMING_ERROR.
                ContinuePasteInformation.DeviceEntity[] deviceEntity 
                    = new ContinuePasteInformation.DeviceEntity[1] { CreateDeviceEntity(cell.Id, circuitElement.Args[0], cell.Instruction)};
                return deviceEntity;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for no arg.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForNoArg(CopyPasteCell target)
        {
            return null;
        }

        /// <summary>
        /// Gets the cell for command.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForCommand(CopyPasteCell target)
        {
            try
            {
                // Unlike GetCellForSingle, this method has no LDApplicationException handler, so
                // even user-level errors raised inside come out as PROGRAMMING_ERROR.
                CommandCellCopyPasteCell cell = target as CommandCellCopyPasteCell;
                CircuitElement circuitElement = m_param.PlatformAdapter.UserStringToCircuitElement(cell.Instruction);
                if (!HasCoil && m_param.PlatformAdapter.IsCoil(circuitElement.Operator))
                {
                    HasCoil = true;
                }
                // There is one slot per instruction argument. A slot stays null when
                // CreateDeviceEntity returns null, so callers must allow null entries.
                ContinuePasteInformation.DeviceEntity[] deviceEntity = new ContinuePasteInformation.DeviceEntity[circuitElement.Args.Count];
                for (int i = 0; i < circuitElement.Args.Count; i++)
                {
                    ContinuePasteInformation.DeviceEntity entity
                        = CreateDeviceEntity(cell.Id, circuitElement.Args[i], cell.Instruction);
                    if (entity != null)
                    {
                        deviceEntity[i] = entity;
                        // Index records which argument of the instruction the entity came from.
                        deviceEntity[i].Index = i;
                    }
                }
                // A command with no arguments returns null instead of an empty array.
                return (deviceEntity.GetLength(0) <= 0) ? null : deviceEntity;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for pointer.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForPointer(CopyPasteCell target)
        {
            try
            {
                PointerCellCopyPasteCell cell = target as PointerCellCopyPasteCell;
                // The pointer text is parsed before the empty check below, so HasPointer is set
                // even for a pointer cell that produces no entity.
                Pointer pointer = new Pointer(m_param.PlatformAdapter.UserStringToVariable(cell.Pointer, VariableType.Address));
                if (!HasPointer)
                {
                    HasPointer = true;
                }
                // An empty pointer yields no entity.
                if (cell.Pointer.Equals(string.Empty)) { return null; }

                ContinuePasteInformation.DeviceEntity[] deviceEntity
                    = new ContinuePasteInformation.DeviceEntity[1] { CreateDeviceEntity(cell.Id, pointer.Variable) };
                return deviceEntity;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for variable.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForVariable(CopyPasteCell target)
        {
            try
            {
                VariableCellCopyPasteCell cell = target as VariableCellCopyPasteCell;
                // The cell's variable text is parsed as an address-type variable, and one entity
                // is built from it.
                Variable variable = m_param.PlatformAdapter.UserStringToVariable(cell.Variable, VariableType.Address);

                ContinuePasteInformation.DeviceEntity[] deviceEntity
                    = new ContinuePasteInformation.DeviceEntity[1] { CreateDeviceEntity(cell.Id, variable) };
                return deviceEntity;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for wrap.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForWrap(CopyPasteCell target)
        {
            try
            {
                // Unit is recomputed from m_ClipData on each call. A wrap entity is produced only
                // when the clip unit is Cell; otherwise the result is null.
                Unit = GetUnitType(m_ClipData);
                if (UnitType.Cell == Unit)
                {
                    WrapCellCopyPasteCell cell = target as WrapCellCopyPasteCell;
                    ContinuePasteInformation.DeviceEntity[] deviceEntity
                        = new ContinuePasteInformation.DeviceEntity[1] { CreateDeviceEntity(cell.Id, cell.WrapSymbol) };
                    return deviceEntity;
                }
                return null;
            }
            catch (Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Gets the cell for note.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForNote(CopyPasteCell target)
        {
            return null;
        }

        /// <summary>
        /// Gets the cell for pi state.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns></returns>
        private ContinuePasteInformation.DeviceEntity[] GetCellForPIState(CopyPasteCell target)
        {
            return null;
        }

        private ContinuePasteInformation.DeviceEntity[] GetCellForIst(CopyPasteCell target)
        {
            // This cell kind is counted as a coil for the HasCoil flag, even though it produces no
            // entity.
            HasCoil = true;
            return null;
        }
    }
}
