using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	/// <summary>
	/// the position conversion model and view
	/// </summary>
	public partial class GridPosConverter
	{
        #region Private Methods

        /// <summary>
        /// create the complement view cell holding wrapping model
        /// </summary>
        /// <param name="ladderBlock">the ladder model</param>
        /// <param name="usedOperators">the using operators list</param>
        /// <param name="listViewCell">the view cell of </param>
        /// <param name="transRowtoModelRowDictionary">the dictionary of the transRowtoModelRowDictionary</param>
        private void AddViewModelInfomationHoldWrap(LadderBlockGrid ladderBlock, HashSet<ushort> usedOperators, List<Tuple<GridPos, GridPos, int, ViewCell>> listViewCell,
            Dictionary<int, int> transRowtoModelRowDictionary)
        {
            Id blockId = ladderBlock.Id;
            // These hold numbers assigned during this call only. They are kept apart from
            // usedOperators so numbers already in the program are skipped, and each new source or
            // destination gets a different number from the others of its kind.
            HashSet<ushort> tmpHold = new HashSet<ushort>();
            HashSet<ushort> tmpHoldDst = new HashSet<ushort>();
            // loop all last src view cell
            foreach (var ladderCell in listViewCell)
            {
                // Finds the lowest number not in usedOperators and not already handed out by this
                // call. Source and destination connectors draw from separate sets, so a source and
                // a destination can get the same number. Each one is written as "K" plus the
                // number.
                for (int number = 0; number <= ushort.MaxValue; number++) // N0-N65535
                {
                    ushort operatorNumber = (ushort)number;
                    if (ladderCell.Item4 is SrcViewCell)
                    {
                        if (usedOperators.Contains(operatorNumber) || tmpHold.Contains(operatorNumber)) // The number being used now
                        { continue; }
                        ((SrcViewCell)ladderCell.Item4).Operator = "K" + operatorNumber;
                        tmpHold.Add(operatorNumber);
                        LadderCellBase modelCell = ladderBlock.GetCell(ladderCell.Item2, false);
                        // The view cell keeps its "K" label even when the model cell at Item2 is
                        // not a SrcCell; only the model number is skipped.
                        if (!(modelCell is SrcCell)) { break; }
                        ((SrcCell)modelCell).Number = operatorNumber;
                        break;
                    }
                    else if (ladderCell.Item4 is DstViewCell)
                    {
                        // A taken number falls through to the next iteration. A free one labels
                        // the view cell, and the model cell also gets it if it is a DstCell.
                        if (!(usedOperators.Contains(operatorNumber)) && !(tmpHoldDst.Contains(operatorNumber)))
                        {
                            ((DstViewCell)ladderCell.Item4).Operator = "K" + operatorNumber;
                            tmpHoldDst.Add(operatorNumber);
                            LadderCellBase modelCell = ladderBlock.GetCell(ladderCell.Item2, false);
                            if (!(modelCell is DstCell)) { break; }
                            ((DstCell)modelCell).Number = operatorNumber;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                // Every cell in the list is registered, whether it is a connector or not.
                AddViewModelInfomation(blockId, ladderCell.Item1, ladderCell.Item2, ladderCell.Item3, ladderCell.Item4, transRowtoModelRowDictionary, ladderBlock);
            }
        }

        /// <summary>
        /// create dictionary to Create TransRowtoModelRow dictionary
        /// </summary>
        /// <param name="transDictionary">the view cell dictionary</param>
        /// <param name="transRowtoModelRowDictionary">the dictionary of the transRowtoModelRowDictionary</param>
        /// <param name="ladderBlock">ladder block</param>
        /// <param name="eachViewRowCount">each view rows count</param>
        /// <param name="addRowCountInfo">information about number of rows to add when lines with wrap</param>
        /// <returns>dictionary to Create TransRowtoModelRow dictionary</returns>
        private Dictionary<int, int> CreateTransRowtoModelRowDictionary(Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transDictionary, Dictionary<int,
            int> transRowtoModelRowDictionary, LadderBlockGrid ladderBlock, int eachViewRowCount, GridModelCommon.AddRowCountInfo addRowCountInfo)
        {
            int colCount = ViewColsWidth.Length;
            int viewRow = 0;
            int tempViewRow = 0;
            Dictionary<int, int> tempTransRowtoModelRowDictionary = new Dictionary<int, int>();
            // Goes through the wrapped segments first and model rows second, so every model row's
            // view row in segment 0 comes before any view row of segment 1. For example, with 12
            // view columns, a 30-cell model row has segments starting at 0, 12 and 24.
            for (int tempViewColRow = 0; tempViewColRow < eachViewRowCount; ++tempViewColRow) // change Row
            {
                // The row bound covers the block's model rows plus the rows added for wrapped
                // lines, excluding the MC count. transDictionary must have an entry for each of
                // these rows.
                for (int modelRow = 0; modelRow < GetBlockRowDimension(ladderBlock) + addRowCountInfo.GetAddRowCountwithoutMC(); ++modelRow) // loop all row
                {
                    // A model row only gets a view row in this segment if it has cells at or
                    // beyond the segment start, tempViewColRow * colCount.
                    if (transDictionary[modelRow].Count > (tempViewColRow * colCount)) // have a view
                    {
                        for (int tempViewColCol = 0; tempViewColCol < colCount; tempViewColCol++) // change Col
                        {
                            int tempViewMaxCol = tempViewColRow * colCount + tempViewColCol;
                            if (tempViewMaxCol < transDictionary[modelRow].Count)
                            {
                                // viewRow takes the Col of the view position, which is the value
                                // the dummy test below checks.
                                viewRow = transDictionary[modelRow][tempViewMaxCol].Item1.Col;
                            }
                            else
                            {
                                break;
                            }
                            GridPos modelPos = transDictionary[modelRow][tempViewMaxCol].Item2;
                            if (!(transDictionary[modelRow][tempViewMaxCol].Item3 is DummyViewCell)) // first is not dummyViewCell
                            {
                                AdjustTransRowtoModelRowDictionary(transRowtoModelRowDictionary, tempTransRowtoModelRowDictionary, modelPos, tempViewRow, modelRow);
                            }
                            else  // is dummyViewCell
                            {
                                // A dummy cell whose view column is 0 takes back one increment, so
                                // the segment it opens does not use up a view row.
                                if (viewRow == 0)
                                { tempViewRow--; }
                            }
                        }
                        // One view row is counted for each model row that appears in this segment.
                        tempViewRow++;
                    }
                }
            }
            return tempTransRowtoModelRowDictionary;
        }

        /// <summary>
        /// create dictionary to Adjust Trans Row to ModelRow Dictionary
        /// </summary>
        /// <param name="transRowtoModelRowDictionary">the dictionary of the transRowtoModelRowDictionary</param>
        /// <param name="tempTransRowtoModelRowDictionary">temporary dictionary of the transRowtoModelRowDictionary</param>
        /// <param name="modelPos">model position</param>
        /// <param name="viewRow">view row</param>
        /// <param name="modelRow">model row</param>
        private void AdjustTransRowtoModelRowDictionary(Dictionary<int, int> transRowtoModelRowDictionary, Dictionary<int, int> tempTransRowtoModelRowDictionary, GridPos modelPos, int viewRow, int modelRow)
        {
            // (-1,-1) marks a view cell with no model counterpart. Such cells, and model rows the
            // caller did not map, add no entry.
            if ((!modelPos.IsPos(-1, -1)) && (transRowtoModelRowDictionary.ContainsKey(modelRow)))
            {
                // The first model row recorded for a view row wins; later cells on the same view
                // row are ignored.
                if (!tempTransRowtoModelRowDictionary.ContainsKey(viewRow))
                {
                    tempTransRowtoModelRowDictionary.Add(viewRow, modelPos.Row);
                }
            }
        }

        /// <summary>
        /// create the complement view cell holding wrapping
        /// </summary>
        /// <param name="blockId">the grid id</param>
        /// <param name="viewPos">display position</param>
        /// <param name="modelPos">model position</param>
        /// <param name="modelRow">model row</param>
        /// <param name="ladderCell">a view cell</param>
        /// <param name="transRowtoModelRowDictionary">the dictionary of the transRowtoModelRowDictionary</param>
        /// <param name="block">Ladder BlockGrid</param>
        private void AddViewModelInfomation(Id blockId, GridPos viewPos, GridPos modelPos, int modelRow, ViewCell ladderCell, Dictionary<int, int> transRowtoModelRowDictionary, LadderBlockGrid block)
        {
            Dictionary<GridPos, GridPos> modelToViewList;
            m_viewToModelDictionary.TryGetValue(blockId, out modelToViewList);
            // Dictionary.Add throws on a duplicate key, so each view position may be registered
            // only once per block. The block's entry must already exist in
            // m_viewToModelDictionary.
            modelToViewList.Add(viewPos, modelPos);
 
            if (!modelPos.IsPos(-1, -1))
            {
                m_modelToViewDictionary.TryGetValue(blockId, out modelToViewList);
                // In the model-to-view map the latest view position replaces any earlier one. A
                // model cell spread over several view cells therefore maps to the last one added.
                if (modelToViewList.ContainsKey(modelPos))
                {
                    modelToViewList.Remove(modelPos);
                }
                modelToViewList.Add(modelPos, viewPos);
            }

            // Pointer Col should be unediatable
            if ((GridModelCommon.PointerGridGeometry.PointerCol == viewPos.Col) &&
                (ladderCell is BlankViewCell))
            {
                // A blank at the pointer column is replaced with an uneditable pointer cell, so
                // that column can never be edited.
                ladderCell = CreateViewCellInstance(new PointerCell(new Pointer((Variable)null)));
                ladderCell.IsUnEditable = true;
            }


            // mark the real grid positon
            lock (this)
            {
                //向显示grid中添加或修改
                m_viewLadderBlockDictionary[blockId].SetCell(viewPos, ladderCell);
            }

            // Update Dimension of the block
            FlatGrid block2 = m_viewLadderBlockDictionary[blockId];
            // The block's size only grows, to cover the far edge of the cell just placed.
            block2.Dimension = new GridDim(Math.Max(block2.Dimension.ColSize, viewPos.Col + ladderCell.Dimension.ColSize), Math.Max(block2.Dimension.RowSize, viewPos.Row + ladderCell.Dimension.RowSize));
            // add complement information to the block
            AddComplementDictionary(blockId, viewPos, modelPos, ladderCell, transRowtoModelRowDictionary, block);
        }

        /// <summary>
        /// create the complement dictionary
        /// </summary>
        /// <param name="blockId">the grid id</param>
        /// <param name="viewPos">display position</param>
        /// <param name="modelPos">model position</param>
        /// <param name="viewCell">a view cell</param>
        /// <param name="transRowtoModelRowDictionary">the dictionary of the transRowtoModelRowDictionary</param>
        /// <param name="grid">Ladder BlockGrid</param>
        protected void AddComplementDictionary(Id blockId, GridPos viewPos, GridPos modelPos, ViewCell viewCell, Dictionary<int, int> transRowtoModelRowDictionary, LadderBlockGrid grid)
        {
            // Only view rows that map to a model program line can get a fill-in.
            if (transRowtoModelRowDictionary.ContainsKey(viewPos.Row))
            {
                Tuple<Id, int> programLine = new Tuple<Id, int>(blockId, transRowtoModelRowDictionary[viewPos.Row]);
                if (m_complementPreDictionary.ContainsKey(programLine))
                {
                    // Loop each viewPos
                    foreach (var item in m_complementPreDictionary[programLine])
                    {
                        // By default the line starts at this view row's pointer column.
                        GridPos startViewGridPos = new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, viewPos.Row);
                        if (item.Item1 != null)
                        {
                            // The start position is converted from the model only when it lies on
                            // row 0 or off column 0. A start at column 0 of a later row keeps the
                            // pointer-column default.
                            if (item.Item1.Row == 0 || item.Item1.Col != 0)
                            {
                                startViewGridPos = ConvertToViewPos(blockId, item.Item1);
                            }
                        }
                        // This checks whether the cell just right of the line's model start is
                        // connected. It lets an unmapped start still produce a fill-in.
                        bool isConnected = (item.Item1 != null) && grid.IsConnected(new GridPos(item.Item1.Col + 1, item.Item1.Row));
                        GridPos endViewGridPos = ConvertToViewPos(blockId, item.Item2);
                        if (CanAddComplementDictionary(startViewGridPos, endViewGridPos, viewPos, modelPos, viewCell, isConnected))
                        {
                            if (!m_complementDictionary.ContainsKey(blockId))
                            {
                                m_complementDictionary.Add(blockId, new Dictionary<GridPos, Tuple<GridPos, GridPos>>());
                            }
                            // If several entries for the line are accepted at one view position,
                            // the last one wins.
                            m_complementDictionary[blockId][viewPos] = item;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// is it possible to insert the complement dictionary
        /// </summary>
        /// <param name="startViewGridPos">viewGridPos at begin of line</param>
        /// <param name="endViewGridPos">viewGridPos at end of line</param>
        /// <param name="viewPos">display position</param>
        /// <param name="modelPos">model position</param>
        /// <param name="viewCell">a view cell</param>
        /// <param name="isConnected">has a connecion to the block element</param>
        /// <returns>true:possible,false:cannot possible</returns>
        private bool CanAddComplementDictionary(GridPos startViewGridPos, GridPos endViewGridPos, GridPos viewPos, GridPos modelPos, ViewCell viewCell, bool isConnected)
        {
            // A start that has no view position is accepted only when the model start is connected
            // to something.
            if ((startViewGridPos.Equals(new GridPos(-1, -1))) && !isConnected)
            {
                return false;
            }
            // A line whose end is shown on screen is filled only from a source connector cell.
            if (!endViewGridPos.Equals(new GridPos(-1, -1)) && !(viewCell is SrcViewCell))
            {
                return false;
            }
            // The first cell of a branch line is its start and needs no fill-in.
            if (startViewGridPos.Equals(viewPos)) // start branch line first cell do not need complete
            {
                return false;
            }
            // Only view-only cells, with no model position, are filled. Cells that come from the
            // model are drawn as they are.
            if (!modelPos.IsPos(-1, -1))
            {
                return false;
            }
            // The fill-in is drawn only on horizontal line cells.
            if (!(viewCell is HLineViewCell))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// whether or not ArgumentCell be able to confirm as the last cell
        /// </summary>
        /// <param name="ladderCell">a ladder cell</param>
        /// <returns>true : can be confirmed</returns>
        private bool CanRegistrationLastCell(LadderCellBase ladderCell)
        {
            // A cell may end a row if it is a coil, the last argument of a coil, an end, source,
            // IST or blank cell, or a coil command. A hidden cell follows the cell that hides it.
            if (ladderCell is SingleCellElementCell)
            {
                if (((SingleCellElementCell)ladderCell).Element.IsCoil)
                {
                    return true;
                }
            }
            else if (ladderCell is ArgumentCell)
            {
                ArgumentCell modelCell = (ArgumentCell)ladderCell;
                // Only the final argument (Offset = Count - 1) of a coil element counts.
                if ((modelCell.Element.Args.Count == modelCell.Offset + 1) && modelCell.Element.IsCoil)
                {
                    return true;
                }
            }
            else if (ladderCell is HiddenCell)
            {
                HiddenCell hiddenCell = (HiddenCell)ladderCell;
                // Recurses through HiddenBy until it reaches a cell that is not hidden.
                return CanRegistrationLastCell((LadderCellBase)hiddenCell.HiddenBy);
            }
            else if ((ladderCell is EndCell)
                || (ladderCell is SrcCell)
                || (ladderCell is CommandCell && ((CommandCell)(ladderCell as CommandCell)).Element.IsCoil))
            {
                return true;
            }
            else if (ladderCell is IstCell)
            {
                return true;
            }
            else if (ladderCell is BlankCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// whether or not AndAfterWrapViewCell be able to confirm as the last cell
        /// </summary>
        /// <param name="ladderCell">a ladder cell</param>
        /// <param name="wrapAdjust">wrapAdjust</param>
        /// <returns>true : can be confirmed</returns>
        internal bool CanRegistrationLastViewCell(ViewCell ladderCell, bool wrapAdjust)
        {
            if (ladderCell is SingleCellElementViewCell)
            {
                if (((SingleCellElementViewCell)ladderCell).Element.IsCoil)
                {
                    return true;
                }
            }
            else if (CanRegistrationLastViewCellForInstruction(ladderCell))
            {
                return true;
            }
            else if (ladderCell is HiddenViewCell)
            {
                HiddenViewCell hiddenCell = (HiddenViewCell)ladderCell;
                return CanRegistrationLastCell((LadderCellBase)hiddenCell.HiddenBy);
            }
            else if ((ladderCell is EndViewCell)
                || ((ladderCell is SrcViewCell) && wrapAdjust))
            {
                return true;
            }
            else if (ladderCell is IstViewCell)
            {
                return true;
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// whether or not Instruction be able to confirm as the last cell
        /// </summary>
        /// <param name="ladderCell">a ladder cell</param>
        /// <returns>true : can be confirmed</returns>
        internal bool CanRegistrationLastViewCellForInstruction(ViewCell ladderCell)
        {
            if (ladderCell is CommandViewCell)
            {
                CommandViewCell modelCell = (CommandViewCell)ladderCell;
                // A command with no arguments ends in its own cell.
                if (modelCell.ArgumentCount == 0)
                {
                    return true;
                }
            }
            else if (ladderCell is ArgumentViewCell)
            {
                ArgumentViewCell modelCell = (ArgumentViewCell)ladderCell;
                if ((modelCell.Element.Args.Count - 1 == modelCell.Offset) && modelCell.Element.IsCoil)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// whether or not Instruction turn-up
        /// </summary>
        /// <param name="ladderCell">a ModelCell</param>
        /// <param name="dspType">Dispaly mode</param>
        /// <returns>Instruction turn-up:true</returns>
        internal bool IsTurnUpCommand(LadderCellBase ladderCell, DEV_LBL_DISP_TYPE dspType)
        {
            // Only the IO display mode measures text width. Other modes never move the command up.
            if (DEV_LBL_DISP_TYPE.DEV_LBL_DISP_TYPE_IO != dspType)
            {
                return false;
            }

            if ((ladderCell is CommandCell) || (ladderCell is ArgumentCell))
            {
                ElementCell cell = (ElementCell)ladderCell;
                if (cell.Element.IsCoil)
                {
                    // retrieve argument
                    int viewWidth = 0;
                    int num = 0;
                    // Columns are filled from the right edge toward the left: arguments from last
                    // to second (Args[0] is skipped), then the operator. For example, with 12
                    // columns, arguments taking 3 columns and an operator taking 2 use columns 11
                    // down to 7.
                    for (int argloop = cell.Element.Args.Count - 1; argloop > 0; argloop--)
                    {
                        // retrieve argument
                        string argWord = this.m_platformAdapter.GetDspNameByCircuitElementArg(this.m_platformAdapter.GetBodyElement(m_bodyId).Parent.Id, cell.Element.Args[argloop]);
                        viewWidth = GetTextExtent(argWord);
                        while (0 < viewWidth)
                        {
                            num++;
                            // The method returns true as soon as the text needs more columns than
                            // the row has, so the command must move up.
                            if (!CheckColCountByViewColsWidth(ViewColsWidth.Length - (num)))
                            {
                                return true;
                            }
                            viewWidth -= ViewColsWidth[ViewColsWidth.Length - (num)];
                        }
                    }

                    // retrieve argument
                    viewWidth = GetTextExtent(cell.Operator);

                    while (0 < viewWidth)
                    {
                        num++;
                        if (!CheckColCountByViewColsWidth(ViewColsWidth.Length - (num)))
                        {
                            return true;
                        }
                        viewWidth -= ViewColsWidth[ViewColsWidth.Length - (num)];
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// is the variable input parameter's grid
        /// </summary>
        /// <param name="pouBlock">PouCompositeGrid</param>
        /// <param name="transPos">view to model position</param>
        /// <returns>true:variable grid</returns>
        internal bool IsInVariableGrid(PouCompositeGrid pouBlock, GridPos transPos)
        {
            // The argument column range is inclusive at both ends. The view row is converted to a
            // model row before the argument grid is looked up.
            if (transPos.Col >= this.m_flatGridGeometry.PouInArgStartCol && transPos.Col <= this.m_flatGridGeometry.PouInArgEndCol)
            {
                int modelRow = this.ConvertArgGridViewRowtoModelRow(pouBlock, transPos);
                GridAndPos<ArgGrid> inArgGrid = pouBlock.GetInArgGrid(new GridPos(transPos.Col, modelRow));
                // A missing argument grid gives null, which counts as not a variable grid.
                if (inArgGrid?.Grid is VariableArgGrid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// is the variable output parameter's grid
        /// </summary>
        /// <param name="pouBlock">PouCompositeGrid</param>
        /// <param name="transPos">view to model position</param>
        /// <returns>true:variable grid</returns>
        internal bool IsOutVariableGrid(PouCompositeGrid pouBlock, GridPos transPos)
        {
            if (transPos.Col >= this.m_flatGridGeometry.PouOutArgStartCol && transPos.Col <= this.m_flatGridGeometry.PouOutArgEndCol)
            {
                int modelRow = this.ConvertArgGridViewRowtoModelRow(pouBlock, transPos);
                GridAndPos<ArgGrid> outArgGrid = pouBlock.GetOutArgGrid(new GridPos(transPos.Col, modelRow));
                if (outArgGrid?.Grid is VariableArgGrid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// is the Pou block grid
        /// </summary>
        /// <param name="transCol">view to model position</param>
        /// <returns>true:Pou block grid</returns>
        internal bool IsPouBlockGrid(int transCol)
        {
            // The POU body is strictly between the input and output argument columns, so neither
            // boundary column counts.
            if (transCol > this.m_flatGridGeometry.PouInArgEndCol && transCol < this.m_flatGridGeometry.PouOutArgStartCol)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// whether or not current position on CreateViewCell will be adjusted for DstViewCell
        /// </summary>
        /// <param name="viewPos">display position</param>
        /// <returns>true:adjust DstViewCell</returns>
        protected bool IsDstViewPos(GridPos viewPos)
        {
            // A destination sits just past the pointer columns within each wrapped segment, and
            // never on row 0.
            if (GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col % ViewColsWidth.Length && viewPos.Row != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// whether or not current position on CreateViewCell will be adjusted for SrcViewCell
        /// </summary>
        /// <param name="viewPos">display position</param>
        /// <returns>true:adjust SrcViewCell</returns>
        protected bool IsSrcViewPos(GridPos viewPos)
        {
            // A source connector sits in the last column of each wrapped segment.
            if (ViewColsWidth.Length - 1 == viewPos.Col % ViewColsWidth.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Is it the specified grid
        /// </summary>
        /// <param name="ladderCell">ladderCell</param>
        /// <returns>true:specified grid</returns>
        private bool IsIstGrid(LadderCellBase ladderCell)
        {
            // An IST cell or a cell hidden by one counts as an IST grid.
            if ((ladderCell is IstCell) || (ladderCell is HiddenCell) && ((((HiddenCell)ladderCell).HiddenBy) is IstCell))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Is it a last argument cell
        /// </summary>
        /// <param name="ladderCell">ladderCell</param>
        /// <returns>true:last argument cell</returns>
        private bool IsLastArgumentCell(LadderCellBase ladderCell)
        {
            if (ladderCell is ArgumentCell)
            {
                ArgumentCell arc = (ArgumentCell)(ladderCell as ArgumentCell);
                // The last argument is the one at Offset = Args.Count - 1.
                if (arc.Element.Args.Count - 1 == arc.Offset)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get actual element count
        /// </summary>
        /// <param name="ladderCell">ladderCell</param>
        /// <param name="viewCol">view col position</param>
        /// <param name="dspType">Dispaly mode</param>
        /// <returns>actual element count</returns>
        internal int GetUnitCount(LadderCellBase ladderCell, int viewCol, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // Returns how many display columns the cell occupies at viewCol. Special cases depend
            // on the cell type; any other cell uses its model width.
            int numberOfUnit = 0;

            if (ladderCell is SingleCellElementCell)
            {
                numberOfUnit = GetUnitCountForSingleCell(ladderCell, viewCol, dspType);
            }
            else if (ladderCell is CommandCell)
            {
                numberOfUnit = GetUnitCountForCommandCell(ladderCell, viewCol, dspType);
            }
            else if(ladderCell is ArgumentCell)
            {
                numberOfUnit = GetUnitCountForArgumentCell(ladderCell, viewCol, dspType);
            }
            else if ((ladderCell is SrcCell) || (ladderCell is DstCell))
            {
                numberOfUnit = GetUnitCountForWrapCell(ladderCell, viewCol, dspType);
            }
            else if (ladderCell is IstCell)
            {
                numberOfUnit = AdjustIstDimension(ladderCell as IstCell).ColSize;
            }
            else
            {
                numberOfUnit = ladderCell.Dimension.ColSize;
            }

            return numberOfUnit;
        }

        /// <summary>
        /// Get actual element count for single cell (Ex.BlankCell, etc)
        /// </summary>
        /// <param name="ladderCell">ladderCell</param>
        /// <param name="viewCol">view col position</param>
        /// <param name="dspType">Dispaly mode</param>
        /// <returns>actual element count</returns>
        private int GetUnitCountForSingleCell(LadderCellBase ladderCell, int viewCol, Project.DEV_LBL_DISP_TYPE dspType)
        {
            int numberOfUnit = 0;
            SingleCellElementCell cell = (SingleCellElementCell)ladderCell;

            // Check DispVariableMode
            if (DEV_LBL_DISP_TYPE.DEV_LBL_DISP_TYPE_IO != dspType)
            {
                return 1;
            }

            string argWord = this.m_platformAdapter.GetDspNameByCircuitElementArg(this.m_platformAdapter.GetBodyElement(m_bodyId).Parent.Id, cell.Element.Args[0]);
            int viewWidth = GetTextExtent(argWord);

            // Retrieve view width to bring element number of information to occupy
            while (0 < viewWidth)
            {
                // When the text runs past the last column, viewCol is added to the count. For
                // example, at viewCol 10 with 12 columns, text wider than columns 10 and 11 gives
                // 2 + 10 = 12.
                if (viewCol + numberOfUnit >= ViewColsWidth.Length)
                {
                    numberOfUnit += viewCol;
                    break;
                }
                // Columns are used up left to right from viewCol until the text width is covered.
                viewWidth -= ((int)ViewColsWidth[viewCol + numberOfUnit]);
                numberOfUnit++;
            }
            return numberOfUnit;
        }

        /// <summary>
        /// Get actual element count for Command cell (Ex.Instruction, etc)
        /// </summary>
        /// <param name="ladderCell">ladderCell</param>
        /// <param name="viewCol">view col position</param>
        /// <param name="dspType">Dispaly mode</param>
        /// <returns>actual element count</returns>
        private int GetUnitCountForCommandCell(LadderCellBase ladderCell, int viewCol, Project.DEV_LBL_DISP_TYPE dspType)
        {
            int numberOfUnit = 0;
            CommandCell cell = (CommandCell)ladderCell;

            // Check DispVariableMode
            if (DEV_LBL_DISP_TYPE.DEV_LBL_DISP_TYPE_IO != dspType)
            {
                return cell.Element.Args.Count + 1;
            }

            if (cell.Element.IsCoil)
            {
                int viewWidth = 0;
                // A coil is right-aligned: its columns are counted from the row end, the same way
                // IsTurnUpCommand counts them.
                for (int argloop = cell.Element.Args.Count - 1; argloop > 0; argloop--)
                {
                    // retrieve argument
                    string argWord = this.m_platformAdapter.GetDspNameByCircuitElementArg(this.m_platformAdapter.GetBodyElement(m_bodyId).Parent.Id, cell.Element.Args[argloop]);
                    viewWidth = GetTextExtent(argWord);
                    while (0 < viewWidth)
                    {
                        numberOfUnit++;
                        // When the next column would fall before column 0, the count so far is
                        // returned.
                        if (!CheckColCountByViewColsWidth(ViewColsWidth.Length - (numberOfUnit)))
                        {
                            return numberOfUnit;
                        }
                        viewWidth -= ViewColsWidth[ViewColsWidth.Length - (numberOfUnit)];
                    }
                }

                // retrieve argument
                viewWidth = GetTextExtent(cell.Operator);

                while (0 < viewWidth)
                {
                    numberOfUnit++;
                    if (!CheckColCountByViewColsWidth(ViewColsWidth.Length - (numberOfUnit)))
                    {
                        return numberOfUnit;
                    }
                    viewWidth -= ViewColsWidth[ViewColsWidth.Length - (numberOfUnit)];
                }
            }
            else
            {
                int viewWidth = 0;
                viewWidth = GetTextExtent(cell.Operator);

                // A command that is not a coil is laid out left to right from viewCol: operator
                // first, then every argument including Args[0].
                while (0 < viewWidth)
                {
                    numberOfUnit++;
                    // When the next column would fall past the row end, the count so far is
                    // returned.
                    if (!CheckColCountByViewColsWidth(viewCol + numberOfUnit - 1))
                    {
                        return numberOfUnit;
                    }
                    viewWidth -= ViewColsWidth[viewCol + numberOfUnit - 1];
                }

                for (int argloop = 0; argloop < cell.Element.Args.Count; argloop++)
                {
                    // retrieve argument 
                    string argWord = this.m_platformAdapter.GetDspNameByCircuitElementArg(this.m_platformAdapter.GetBodyElement(m_bodyId).Parent.Id, cell.Element.Args[argloop]);
                    viewWidth = GetTextExtent(argWord);
                    while (0 < viewWidth)
                    {
                        numberOfUnit++;
                        if (!CheckColCountByViewColsWidth(viewCol + numberOfUnit - 1))
                        {
                            return numberOfUnit;
                        }
                        viewWidth -= ViewColsWidth[viewCol + numberOfUnit - 1];
                    }
                }
            }
            return numberOfUnit;
        }

        /// <summary>
        /// Does col count does go out to ViewColsWidth
        /// </summary>
        /// <param name="colCount">colCount</param>
        /// <returns>true:Yes</returns>
        private bool CheckColCountByViewColsWidth(int colCount)
        {
            // A valid column index is in [0, ViewColsWidth.Length).
            if ((colCount < ViewColsWidth.Length) && (colCount >= 0))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
