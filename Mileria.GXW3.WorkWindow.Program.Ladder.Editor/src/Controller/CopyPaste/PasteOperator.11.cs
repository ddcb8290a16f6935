/*
 * Answers questions about ladder copy/paste clipboard data and runs continuous paste, along with
 * helpers for function block instance dialogs and wrap symbol insertion. Clipboard payloads are
 * recognised by format names built from the CopyPasteCells or CopyPasteBlocks type names. The
 * inspection methods fetch those objects and walk them through RepeatCells or RepeatBlockCells,
 * which apply a per-cell callback. ContinuePaste stores the modeler, shift mode and device list in
 * instance fields shared with the rest of the partial class, dispatches to the block or cell paste
 * routine, and in its finally block clears the element cache and unloads the ladder block. The FB
 * dialog helpers read and write label settings through the platform adapter, and InsertOverWrap
 * pairs numbered Src and Dst symbols across a newly created row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    internal partial class PasteOperator
    {

        /// <summary>
        /// check inside an coil.
        /// </summary>
        /// <param name="data">paste data</param>
        /// <returns>
        /// 	[true] If inside an coil.
        /// 	[false] If it is not there in an coil.
        /// </returns>
        public bool IsInsideCoil(IDataObject data)
        {
            // Captured and set by the callback below; once true it is never reset, so the result
            // is true if any visited cell matches.
            bool isInside = false;         
            // paste cell local function.
            var pasteCellAction = new Action<CopyPasteCell>(
                cell =>
                {
                    // The callback does not stop early: every cell is still visited after a match,
                    // because RepeatCells and RepeatBlockCells give it no way to break out.
                    if (cell is Data.Cell.SingleCellCopyPasteCell)
                    {
                        if ((cell as Data.Cell.SingleCellCopyPasteCell).IsCoil)
                        {
                            isInside = true;
                        }
                    }
                    else if (cell is Data.Cell.CommandCellCopyPasteCell)
                    {
                        if ((cell as Data.Cell.CommandCellCopyPasteCell).IsCoil)
                        {
                            isInside = true;
                        }
                    }
                    else if (cell is Data.Cell.WrapCellCopyPasteCell)
                    {
                        // A wrap cell counts when it is not the destination wrap symbol, that is,
                        // when it is the source side of a wrap pair.
                        if ((cell as Data.Cell.WrapCellCopyPasteCell).IsDstWrapSymbol == false)
                        {
                            isInside = true;
                        }
                    }
                    else if (cell is IstCellCopyPasteCell)
                    {
                        // Any Ist cell counts, with no further check on its contents.
                        isInside = true;
                    }
                }); 

            // The cell format is tested first, so if a data object carries both formats, only the
            // cell payload is inspected.
            if (this.IsCellUnit(data) == true)
            {
                var colCells = data.GetData(typeof(Data.CopyPasteCells).ToString());
                this.RepeatCells(colCells as Data.CopyPasteCells, pasteCellAction);
            }
            else if (this.IsBlockUnit(data) == true)
            {
                var blockCells = data.GetData(typeof(Data.CopyPasteBlocks).ToString());
                this.RepeatBlockCells(blockCells as Data.CopyPasteBlocks, pasteCellAction);
            }
            else
            {
                // Data in neither format cannot contain a coil.
                return false;
            }
            // In block mode, only circuit blocks are visited, so other block kinds never set this
            // flag.
            return isInside;
        }

        /// <summary>
        /// get column count of the first row.
        /// </summary>
        /// <param name="data">clipboard data.</param>
        /// <returns>column count.</returns>
        public int GetCopyPasteCellColCount(IDataObject data)
        {
            // Stays 0 for block-unit data and for an empty cell list.
            int colCount = 0;
            if (this.IsCellUnit(data) == true)
            {
                // Cell数を取得
                CopyPasteCells cpCells = data.GetData(typeof(Data.CopyPasteCells).ToString()) as Data.CopyPasteCells;
                List<Data.Cell.CopyPasteCell[]> copyCell = cpCells.LadderViewCellList;
                if (copyCell.Count > 0)
                {
                    // Only the first row is measured; the clipboard rows are arrays, so later rows
                    // may be a different length.
                    colCount = copyCell[0].Count();
                }
            }
            return colCount;
        }

        /// <summary>
        /// get column count of the target row.
        /// </summary>
        /// <param name="data">clipboard data.</param>
        /// <param name="targetRow">target row.</param>
        /// <returns>column count.</returns>
        public int GetCopyPasteCellColCount(IDataObject data, int targetRow)
        {
            // Stays 0 for block-unit data or when targetRow is past the last row.
            int colCount = 0;
            if (this.IsCellUnit(data) == true)
            {
                // Cell数を取得
                CopyPasteCells cpCells = data.GetData(typeof(Data.CopyPasteCells).ToString()) as Data.CopyPasteCells;
                List<Data.Cell.CopyPasteCell[]> copyCell = cpCells.LadderViewCellList;
                // For example, with 3 rows, targetRow 3 gives 0, and targetRow 2 counts the
                // elements of the last row.
                if (copyCell.Count > targetRow)
                {
                    foreach (var cell in copyCell[targetRow])
                    {
                        colCount++;
                    }
                }
            }
            return colCount;
        }

        /// <summary>
        /// get row count.
        /// </summary>
        /// <param name="data">clipboard data.</param>
        /// <returns>row count.</returns>
        public int GetCopyPasteCellRowCount(IDataObject data)
        {
            // Row count means rows of cells for cell data but the number of blocks for block data,
            // so the two are not in the same units.
            if (this.IsCellUnit(data) == true)
            {
                CopyPasteCells cpCells = data.GetData(typeof(Data.CopyPasteCells).ToString()) as Data.CopyPasteCells;
                List<Data.Cell.CopyPasteCell[]> copyCell = cpCells.LadderViewCellList;
                return copyCell.Count;
            }
            else if (this.IsBlockUnit(data) == true)
            {
                // Counts every block in the list, including blocks that RepeatBlockCells skips.
                CopyPasteBlocks blocks = data.GetData(typeof(Data.CopyPasteBlocks).ToString()) as Data.CopyPasteBlocks;
                return blocks.CopyPasteBlockList.Count;
            }
            // Returns 0 when the data carries neither clipboard format.
            return 0;
        }

        /// <summary>
        /// check is block unit.
        /// </summary>
        /// <param name="data">paste data</param>
        /// <returns>
        ///	[true] If block unit.
        ///	[false] If it is not block unit.
        /// </returns>
        public bool IsBlockUnit(IDataObject data)
        {
            // Presence is keyed on the full type name string used as the clipboard format name,
            // the same key GetData uses elsewhere in this class.
            return data.GetDataPresent(typeof(CopyPasteBlocks).ToString());
        }

        /// <summary>
        /// check is cell unit.
        /// </summary>
        /// <param name="data">paste data</param>
        /// <returns>
        ///	[true] If cell unit.
        ///	[false] If it is not cell unit.
        /// </returns>
        public bool IsCellUnit(IDataObject data)
        {
            // Same format-name convention as IsBlockUnit, keyed on the CopyPasteCells type name.
            return data.GetDataPresent(typeof(CopyPasteCells).ToString());
        }

        /// <summary>
        /// repeat object cells.
        /// </summary>
        /// <param name="blocks"></param>
        /// <param name="cellUnitAction"></param>
        /// <returns></returns>
        private uint RepeatBlockCells(CopyPasteBlocks blocks, System.Action<CopyPasteCell> cellUnitAction)
        {
            // Exceptions thrown by the callback are also caught here, so a callback failure that
            // is not an LDApplicationException surfaces as a programming-error system exception.
            try
            {
                uint count = 0;
                foreach (var block in blocks.CopyPasteBlockList)
                {
                    // Blocks of any other type are skipped and add nothing to the returned count.
                    if (block is CopyPasteCircuitBlock)
                    {
                        CopyPasteCircuitBlock circuitBlock = (CopyPasteCircuitBlock)block;
                        // The cell array is indexed [row, col]: dimension 0 is rows and dimension
                        // 1 is columns.
                        int circuitBlockColSize = circuitBlock.CopyPasteCells.GetLength(1);
                        int circuitBlockRowSize = circuitBlock.CopyPasteCells.GetLength(0);
                        // The walk is column by column. A block with 2 rows and 2 columns is
                        // visited at (0,0), (1,0), (0,1), (1,1), giving a count of 4.
                        for (int col = 0; col < circuitBlockColSize; col++)
                        {
                            for (int row = 0; row < circuitBlockRowSize; row++)
                            {
                                cellUnitAction(circuitBlock.CopyPasteCells[row, col]);
                                count++;
                            }
                        }
                    }
                }

                return count;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                // Any non-application exception is replaced, so its original type and message do
                // not reach the caller.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// repeat object cells.
        /// </summary>
        /// <param name="cpCells">CopyPaste Cells</param>
        /// <param name="cellUnitAction">Action to the cell</param>
        /// <returns></returns>
        private uint RepeatCells(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.CopyPasteCells cpCells,
            System.Action<CopyPasteCell> cellUnitAction)
        {
            try
            {
                uint count = 0;
                // Visits rows in list order and the cells of each row left to right. The returned
                // count is the total number of array elements, which includes any null entries
                // passed to the callback.
                foreach (var cpCell in cpCells.LadderViewCellList)
                {
                    foreach (var cell in cpCell)
                    {
                        cellUnitAction(cell);
                        count++;
                    }
                }

                return count;
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                // Same wrapping rule as RepeatBlockCells: application exceptions pass through and
                // all others become a programming-error system exception.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 类继续黏贴
        /// </summary>
        /// <returns>pasted information.</returns>
        internal PastedInfo ContinuePaste(LadderModeler ladderModeler, Mileria.GXW3.Domain.Managed.Lang.Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, PasteDirection pasteDirection, ushort continueCount, List<DeviceEntity> devEntityList, IDataObject dataObject, GXWorks3ProgressAdapterBase progress = null, bool rightShiftMode = false)
        {
            try
            {
                // These fields are read by the paste routines called below, so they must be set
                // before dispatching.
                m_ladderModeler = ladderModeler;
                m_ShiftPasteMode = rightShiftMode;
                // Stores a snapshot array of the device list in a field, while the list itself is
                // also passed on to the paste routines.
                copyFromInfos = devEntityList.ToArray();

                object copyPasteData;

                // The block format is checked before the cell format here, which is the opposite
                // order to IsInsideCoil.
                if (this.IsBlockUnit(dataObject))
                {
                    copyPasteData = dataObject.GetData(typeof(Data.CopyPasteBlocks).ToString());
                    return DoContinuePasteBlocks(blockId, (CopyPasteBlocks)copyPasteData, pasteDirection, continueCount, devEntityList, progress);
                }
                else if (this.IsCellUnit(dataObject))
                {
                    copyPasteData = dataObject.GetData(typeof(Data.CopyPasteCells).ToString());
                    return DoContinuePasteCells(blockId, viewPos, (CopyPasteCells)copyPasteData, pasteDirection, continueCount, devEntityList, progress);
                }
                else
                {
                    ((IProjectData)m_platformAdapter.GetLdBodyElement(pasteBodyId)).UnsavedStateFlag = true;
                }
                // Null is returned both for unrecognised data and after the body has been marked
                // unsaved.
                return null;
            }
            catch(System.Exception)
            {
                // Rethrows with the original stack, so the only reason for this catch is to keep
                // the finally cleanup paired with the try.
                throw;
            }
            finally
            {
                // Runs on success, on the null return and on exceptions, so the cache and loaded
                // ladder block never outlive one ContinuePaste call.
                m_circuitElementCasheList.Clear();
                m_ladderModeler.UnloadLadderBlock();
            }
        }

        /// <summary>
        /// set library FB info.
        /// </summary>
        /// <param name="clipboard">CClipboardLibraryFBBlockParts</param>
        /// <param name="blockId">block id</param>
        /// <param name="viewPos">view position</param>
        /// <param name="pouId">pou id</param>
        private void SetLibraryFb(CClipboardLibrary clipboard, Id blockId, GridPos viewPos, UInt64 pouId)
        {
            // label name.
            string fbDefineName = clipboard.PartsName;
            // The adapter proposes an instance name for this FB definition within the POU, and the
            // dialog opens with that name.
            string fbInstanceName = m_platformAdapter.GetUnitFBInstanceName(pouId, fbDefineName);

            FBInstanceDialogParam param = new FBInstanceDialogParam(
                null,
                m_ladderViewModel,
                m_platformAdapter,
                pouId,
                blockId,
                viewPos,
                null,
                Rectangle.Empty,
                Rectangle.Empty,
                m_platformAdapter.GetPouElement(pouId).Name,
                m_platformAdapter.GetDataNameListByNonProtectGlobalLabelAndType(),
                fbInstanceName,
                fbDefineName);
            
            param.IsAddedToLastRow = this.m_platformAdapter.GetIsAddedToLastRow();
            using (FBInstanceEditForm dialog = new FBInstanceEditForm(param))
            {
                DialogResult result = dialog.ShowDialog();
                // Cancelling leaves the project untouched, because the library FB has not been
                // added yet.
                if (DialogResult.OK != result)
                {
                    return;
                }

                // The library FB is added to the POU before its definition is looked up, so a
                // failed add ends the method with nothing created.
                if (false == this.m_platformAdapter.AddLibraryFBFun(clipboard.LibraryFile, fbDefineName, pouId))
                {
                    return;
                }

                // If the definition is not found, the method returns after the library FB has
                // already been added, without creating an instance.
                FunctionBlockDef functionBlockDef = this.m_platformAdapter.GetFunctionBlockDef(fbDefineName);
                if (functionBlockDef == null)
                {
                    return;
                }

                string labelName = string.Empty;
                if (LabelScope.Global == param.LabelReferences)
                {
                    // LabelIndex is 1-based against GlobalLabelName. For example, LabelIndex 2
                    // selects element 1 of the list.
                    labelName = param.GlobalLabelName[param.LabelIndex - 1].Item2;
                }
                else
                {
                    labelName = param.LocalLabelName;
                }

                Id labelId = this.m_platformAdapter.PouIdToHeaderId(functionBlockDef.PouId);
                Variable addFBInstance = null;
                // The false flag differs from the paste dialog helper, which passes true.
                // addFBInstance is filled through the ref argument and then drawn in the block.
                this.m_platformAdapter.SetFBInstanceLabel(param, labelId, labelName, false, ref addFBInstance);

                // FBインスタンス表示
                m_ladderModeler.CreateFB(blockId, addFBInstance, functionBlockDef, true, -1, -1, false);
                // Saved only after the FB is created, so every early return above keeps the
                // previous last-row setting.
                this.m_platformAdapter.SetIsAddedToLastRow(param.IsAddedToLastRow);
            }
        }

        /// <summary>
        /// get copy cell list note count.
        /// </summary>
        /// <param name="copyCell">copy cell list.</param>
        /// <returns>copy cell list note count.</returns>
        private int GetCopyCellListNoteCount(List<Data.Cell.CopyPasteCell[]> copyCell)
        {
            //コメントの数取得
            int copyCellListNoteCount = 0;
            // Read once; when notes are hidden, only Ist cells can add to the count.
            bool visible = this.m_ladderViewModel.IsNoteVisible;

            // コメントの数
            foreach (var cpCells in copyCell)
            {
                foreach (var cpCell in cpCells)
                {
                    if (cpCell is Data.Cell.SingleCellCopyPasteCell)
                    {
                        if (visible)
                        {
                            if (null != (cpCell as Data.Cell.SingleCellCopyPasteCell).NoteCellCopyPasteCell)
                            {
                                if (0 < (cpCell as Data.Cell.SingleCellCopyPasteCell).NoteCellCopyPasteCell.Comment.Length)
                                {
                                    copyCellListNoteCount++;
                                    // The break leaves the current row, so each row adds at most
                                    // 1. The result is the number of rows that have at least one
                                    // non-empty note.
                                    break;
                                }
                            }
                        }
                    }
                    else if (cpCell is Data.Cell.CommandCellCopyPasteCell)
                    {
                        if (visible)
                        {
                            if (null != (cpCell as Data.Cell.CommandCellCopyPasteCell).NoteCellCopyPasteCell)
                            {
                                if (0 < (cpCell as Data.Cell.CommandCellCopyPasteCell).NoteCellCopyPasteCell.Comment.Length)
                                {
                                    copyCellListNoteCount++;
                                    break;
                                }
                            }
                        }
                    }
                    else if (cpCell is Data.Cell.VariableCellCopyPasteCell)
                    {
                        if (visible)
                        {
                            if (null != (cpCell as Data.Cell.VariableCellCopyPasteCell).NoteCellCopyPasteCell)
                            {
                                if (0 < (cpCell as Data.Cell.VariableCellCopyPasteCell).NoteCellCopyPasteCell.Comment.Length)
                                {
                                    copyCellListNoteCount++;
                                    break;
                                }
                            }
                        }
                    }
                    else if (cpCell is IstCellCopyPasteCell)
                    {
                        // Ist cells count their row whether or not notes are visible and whether
                        // or not they carry a note.
                        copyCellListNoteCount++;
                        break;
                    }
                }
            }

            // For example, rows [contact with note, coil with note] and [contact without note]
            // give 1.
            return copyCellListNoteCount;
        }

        /// <summary>
        /// add cell horizontal line.
        /// </summary>
        /// <param name="blockID">model block id.</param>
        /// <param name="modelPos">modle position.</param>
        /// <param name="count">add count.</param>
        /// <param name="updateBlock">updateBlock flag.</param>
        private void AddCellHLine(Id blockID, GridPos modelPos, int count, bool updateBlock = true)
        {
            // A count of zero or less writes nothing.
            int index = 0;
            while (index < count)
            {
                // Cells go rightward along one row. Model position (2,5) with count 3 fills
                // columns 2, 3 and 4 of row 5.
                GridPos pos = new GridPos(modelPos.Col + index++, modelPos.Row);
                m_ladderViewModel.LadderModel.SetCell(blockID, pos, new HLineCell(), updateBlock);
            }
        }

        /// <summary>
        /// 「FBインスタンスの編集」ダイアログ表示
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="labelId">ラベルID</param>
        /// <param name="fbDefineName">定義名</param>
        /// <param name="fbInstanceName">インスタンス</param>
        /// <param name="labelReferences">ラベル範囲</param>
        /// <param name="bIsAddedToLastRow">最終行に追加</param>
        /// <param name="addFBInstance">REF Parameter</param>
        /// <returns></returns>
        private bool ShowFBInstanceEditDialogForPaste(Id blockId, Id labelId, string fbDefineName, ref string fbInstanceName, ref LabelScope labelReferences, ref bool bIsAddedToLastRow, ref Variable addFBInstance)
        {
            // The POU is resolved from the paste target body, so the dialog always opens at grid
            // position (0,0) of that POU.
            UInt64 pouId = m_platformAdapter.GetParentPouId(pasteBodyId);
            string pouElementName = m_platformAdapter.GetPouElement(pouId).Name;
            Tuple<uint, string>[] globalVariableList = m_platformAdapter.GetDataNameListByNonProtectGlobalLabelAndType();
            int globalSelectedLabelIndex = 0;

            // Preselects the label scope for an existing label of the same name; when no label is
            // found, the index stays 0.
            LabelInfo results = m_platformAdapter.LabelDatabase.LookupByName(fbInstanceName);
            // if name has exist. selected index 0 will be ok.
            if (null != results)
            {
                bool find = false;
                switch (results.DomainInfo.GetScope())
                {
                    case LabelScope.Global:
                        Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider();
                        IElement element = entityProvider.FindElement((results.DomainInfo.DomainId as PouId).ElementId);
                        for (int index = 0; index < globalVariableList.Length; ++index)
                        {
                            if (element.Name == globalVariableList[index].Item2)
                            {
                                // The dropdown index is 1-based, matching the LabelIndex - 1
                                // lookup below. A match at list position 2 preselects entry 3, and
                                // 0 stands for no global selection.
                                globalSelectedLabelIndex = index + 1;
                                find = true;
                                break;
                            }
                        }
                        break;
                    case LabelScope.Local:
                        // A local label leaves the global index at 0; other scopes that are not
                        // matched also end at 0.
                        globalSelectedLabelIndex = 0;
                        find = true;
                        break;
                }

                // A global label whose owning element is not in the non-protected global list
                // falls back to index 0.
                if (!find)
                {
                    globalSelectedLabelIndex = 0;
                }
            }
            FBInstanceDialogParam param = new FBInstanceDialogParam(
                                                                    null,
                                                                    m_ladderViewModel,
                                                                    m_platformAdapter,
                                                                    pouId,
                                                                    blockId,
                                                                    new GridPos(0, 0),
                                                                    null,
                                                                    Rectangle.Empty,
                                                                    Rectangle.Empty,
                                                                    pouElementName,
                                                                    globalVariableList,
                                                                    fbInstanceName,
                                                                    fbDefineName,
                                                                    globalSelectedLabelIndex);
            // The dialog starts from the adapter's stored last-row setting.
            param.IsAddedToLastRow = this.m_platformAdapter.GetIsAddedToLastRow();
            using (FBInstanceEditForm dialog = new FBInstanceEditForm(param))
            {
                DialogResult result = dialog.ShowDialog();
                if (DialogResult.OK == result)
                {
                    // The ref outputs are written only on OK; on cancel, the caller's name, scope,
                    // last-row flag and addFBInstance keep their input values.
                    fbInstanceName = param.FBInstanceName;
                    bIsAddedToLastRow = param.IsAddedToLastRow;
                    labelReferences = param.LabelReferences;
                    string labelName = string.Empty;

                    if (LabelScope.Global == param.LabelReferences)
                    {
                        labelName = param.GlobalLabelName[param.LabelIndex - 1].Item2;
                    }
                    else
                    {
                        labelName = param.LocalLabelName;
                    }

                    try
                    {
                        // The true flag differs from SetLibraryFb. The last-row setting is saved
                        // only if the label is set without throwing.
                        this.m_platformAdapter.SetFBInstanceLabel(param, labelId, labelName, true, ref addFBInstance);

                        this.m_platformAdapter.SetIsAddedToLastRow(param.IsAddedToLastRow);
                    }
                    catch (LDApplicationException)
                    {
                        // An application error while setting the label clears the created instance
                        // and is the only path that returns false.
                        addFBInstance = null;
                        return false;
                    }
                }
            }
            // Cancelling the dialog also ends here, so callers must tell a cancel apart from
            // success by the ref outputs rather than by this result.
            return true;
        }

        /// <summary>
        /// 「FBインスタンスの編集」ダイアログ表示メッセージ表示
        /// </summary>
        /// <param name="labelReferences">ラベル範囲</param>
        /// <param name="bIsAddedToLastRow">最終行に追加</param>
        private void ShowFBInstanceMessageForPaste(Mileria.GXW3.Domain.Managed.Lang.LabelScope labelReferences, bool bIsAddedToLastRow)
        {
            string displayText = String.Empty;
            // Chooses one of four resource strings from the last-row flag and the scope. Any scope
            // other than Local takes the second branch of each pair.
            if (true == bIsAddedToLastRow)
            {
                if (Mileria.GXW3.Domain.Managed.Lang.LabelScope.Local == labelReferences)
                {
                    displayText = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_11002009);
                }
                else
                {
                    displayText = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_11002010);
                }
            }
            else
            {
                if (Mileria.GXW3.Domain.Managed.Lang.LabelScope.Local == labelReferences)
                {
                    displayText = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_10000049);
                }
                else
                {
                    displayText = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_10000050);
                }
            }

            // A second resource string always follows the chosen text, separated by a newline.
            String message2 = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_11002011);
            displayText += "\n" + message2;
            String caption = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.CA03RC_StringID_10000001);
            // Shown as a modal information box with only an OK button, so this call blocks until
            // it is dismissed.
            System.Windows.Forms.MessageBox.Show(displayText, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 是否连续粘贴触发Wrap符号
        /// </summary>
        /// <param name="copyPasteCells"></param>
        /// <returns></returns>
        private bool IsContinuePasteOverWrap(CopyPasteCells copyPasteCells)
        {
            bool bIsContinuePasteOverWrap = false;
            // The wrap-over case for continuous paste is exactly the single-contact case.
            if (IsSingleContactCell(copyPasteCells))
            {
                bIsContinuePasteOverWrap = true;
            }
            return bIsContinuePasteOverWrap;
        }

        /// <summary>
        /// 是否是单条触点
        /// </summary>
        /// <param name="copyPasteCells"></param>
        /// <returns></returns>
        private bool IsSingleContactCell(CopyPasteCells copyPasteCells)
        {
            bool bSingleContactCell = false;
            // Null data is treated as not a single contact.
            if (null == copyPasteCells)
            {
                return bSingleContactCell;
            }

            // Requires exactly one row holding exactly one cell, and that cell must be a non-coil
            // single cell. Two cells, or a single coil, give false.
            if (1 == copyPasteCells.LadderViewCellList.Count()
                && 1 == copyPasteCells.LadderViewCellList[0].Count()
                && copyPasteCells.LadderViewCellList[0][0] is SingleCellCopyPasteCell
                && false == (copyPasteCells.LadderViewCellList[0][0] as SingleCellCopyPasteCell).IsCoil)
            {
                bSingleContactCell = true;
            }

            return bSingleContactCell;
        }

        /// <summary>
        /// Wrap符号的列前插入一行
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        private void InsertOverWrap(Id blockId, GridPos viewPos)
        {
            //添加Wrap符号
            int nMaxWrapNumber = this.m_ladderModeler.GetMaxWrapNumberInBlock(this.m_ladderViewModel.LadderModel, blockId);

            //新建行最后添加Src符号
            GridPos viewDstPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize
                                            + this.m_platformAdapter.LadderOptionAccessor.CircuitContact
                                            , viewPos.Row);
            // The Src symbol goes on the current row at a column offset from the pointer area by
            // the adapter's contact-count option, converted to model coordinates for SetCell.
            GridPos modelDstPos = m_ladderModeler.ConvertToModelPosition(blockId, viewDstPos);
            // The wrap number is one above the block's current maximum, so the new pair cannot
            // reuse an existing number. With a maximum of 3, both symbols get 4.
            this.m_ladderViewModel.LadderModel.SetCell(blockId, modelDstPos, new SrcCell(nMaxWrapNumber + 1), true);
            // The Src cell is set before the row is created. viewDstPos is passed by ref, and its
            // row afterwards identifies where the Dst symbol is placed.
            m_ladderModeler.CreateNewRowCurrentRow(blockId, ref viewDstPos);

            //在新建行纪录Dst符号
            GridPos viewSrcPos = new GridPos(GridModelCommon.PointerGridGeometry.ColSize, viewDstPos.Row);
            // Converted again after the row insert, because model positions computed before the
            // insert may no longer match.
            GridPos modelSrcPos = m_ladderModeler.ConvertToModelPosition(blockId, viewSrcPos);
            // The Dst symbol uses the same number as the Src symbol above, which pairs the two
            // across the rows.
            this.m_ladderViewModel.LadderModel.SetCell(blockId, modelSrcPos, new DstCell(nMaxWrapNumber + 1), true);
        }
    }
}
