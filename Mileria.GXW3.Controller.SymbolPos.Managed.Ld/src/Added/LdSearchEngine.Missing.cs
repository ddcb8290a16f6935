// Missing from the first commit: the ladder search engine's replace preparation, label row refresh,
// compiled-instruction cache lookup, MC/MCR range upkeep after a replace, column insertion inside an
// FB/function argument circuit, and the label's own comment; written from their callers in the
// LdSearchEngine*.cs files and built on the neighbouring methods (PreCommon, PreSearch,
// InsertColCircuitBlockGrid, UpdateMCRangeAndMCMCRRange, UpdateMCRRange, SetDiff).
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine
    {
        /// <summary>Opens the body for a replace, as PreSearch does for a search. isOpen tells
        /// whether the body was already open (then PostReplace leaves the commit to its owner).</summary>
        private void PreReplace(string searchFor, string replaceWith, ulong elementId, ref ILdBody iLdBody, ref bool isOpen, bool replaceAll)
        {
            PreCommon(elementId, ref iLdBody);
            try
            {
                isOpen = iLdBody.IsConnected();
                iLdBody.Open();
            }
            catch (System.Exception)
            {
                throw new LdSearchEngineException(RecordTypes.Error);
            }
            IOption ladderOption = this.GetLadderOption();
            m_isCommentShow = ladderOption != null && ladderOption["ShowDeviceComment"];
        }

        /// <summary>Reads the label rows of the body's POU and of the global labels again, so a
        /// label edited since the last search is seen.</summary>
        private void UpdateLabelDataCache(ILdBody iLdBody)
        {
            LabelRowCaches.Update(iLdBody, true);
        }

        /// <summary>The instruction mnemonic the compiled block gives the cell at modelPos (its
        /// first MIL command), or an empty string.</summary>
        private string GetMilCommandFromCash(Id blockId, GridPos modelPos)
        {
            MilSequence sequence = m_milCommandDictionary[blockId];
            foreach (Tuple<LadderGridLocation, List<MilLocation>> entry in m_milLocationDictionary[blockId])
            {
                if (entry.Item1 == null || !modelPos.Equals(entry.Item1.GridPos) || entry.Item2 == null)
                {
                    continue;
                }
                foreach (MilLocation location in entry.Item2)
                {
                    if (location.Number >= 0 && location.Number < sequence.Elements.Count)
                    {
                        MilCommand command = sequence.Elements[location.Number] as MilCommand;
                        string mnemonic = (command == null || command.Operator == null) ? null : Mnemonic.OperatorToMnemonic(command.Operator);
                        if (!string.IsNullOrEmpty(mnemonic))
                        {
                            return mnemonic;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>After a cell is replaced, an MC (start: nest and name) or MCR (end: nest)
        /// instruction keeps its record in the body's MC/MCR range table.</summary>
        private void UpdateMCMCRRange(ILdBody iLdBody, LadderCellBase cell, Id blockId, GridPos gridPos, double storagePos)
        {
            ElementCell elementCell = cell as ElementCell;
            if (elementCell == null || elementCell.Element == null)
            {
                return;
            }
            int argOffset = (cell is ArgumentCell) ? ((ArgumentCell)cell).Offset + 1 : 0;
            List<Variable> args = elementCell.Element.Args.OfType<CircuitElementVariableArg>().Select(a => a.Variable).ToList();
            string op = elementCell.Operator.ToUpperInvariant();
            if (op == "MC" && args.Count >= 2)
            {
                this.UpdateMCRangeAndMCMCRRange(iLdBody, blockId, gridPos, storagePos, args[0], args[1], McMcrMngKind.Mc, argOffset);
            }
            else if (op == "MCR" && args.Count >= 1)
            {
                this.UpdateMCRRange(iLdBody, blockId, gridPos, storagePos, args[0], argOffset);
            }
        }

        /// <summary>Shifts the cells of the argument circuit's row right of modelPos by colCount
        /// columns and wires the gap with horizontal lines; refused when the row would run past its
        /// side of the box.</summary>
        private void InsertSinglePouCols(PouCompositeGrid pouGrid, GridPos modelPos, int colCount, ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            int row = modelPos.Row;
            bool inSide = modelPos.Col < pouGrid.Geometry.InNameCol;
            int lastCol = inSide ? pouGrid.Geometry.InNameCol - 1 : pouGrid.Geometry.ColSize - 1;

            int maxCol = modelPos.Col - 1;
            for (int col = modelPos.Col; col <= lastCol; col++)
            {
                LadderCellBase cell = pouGrid.GetCell(new GridPos(col, row), false);
                if (cell != null && !(cell is BlankCell))
                {
                    maxCol = col;
                }
            }
            if (maxCol + colCount > lastCol)
            {
                resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                return;
            }

            LadderCellBase leftCell = pouGrid.GetCell(new GridPos(modelPos.Col - 1, row), false);
            for (int col = maxCol; modelPos.Col <= col; col--)
            {
                LadderCellBase cell = pouGrid.GetCell(new GridPos(col, row), false);
                pouGrid.DeleteCell(new GridPos(col, row));
                if (cell != null)
                {
                    pouGrid.SetCell(new GridPos(col + colCount, row), cell);
                    SetDiff(col, row, colCount, ref IndexDiff);
                }
                bool connected = pouGrid.IsConnected(new GridPos(col, row));
                pouGrid.SetConnected(new GridPos(col + colCount, row), connected);
                pouGrid.SetConnected(new GridPos(col, row), false);
            }
            for (int col = modelPos.Col; col < modelPos.Col + colCount; col++)
            {
                if (leftCell != null && !(leftCell is BlankCell))
                {
                    pouGrid.SetCell(new GridPos(col, row), new HLineCell());
                }
                else
                {
                    pouGrid.SetCell(new GridPos(col, row), new BlankCell());
                }
            }
        }

        /// <summary>The label's own comment from the label database (empty when it has none).</summary>
        private string GetLabelComment(Variable label, string name)
        {
            LabelId labelId = GetRootLabelId(label);
            if (null == labelId)
            {
                return string.Empty;
            }
            LabelInfo labelInfo = m_LabelDB.LookupById(labelId);
            return (labelInfo == null || labelInfo.Comment == null) ? string.Empty : labelInfo.Comment;
        }
    }
}
