/*
 * Finds the next ladder cell whose text matches a search string, walking block by block in the
 * engine's current search direction. Search picks the start block and position and calls
 * SearchBlock, and when a block has no hit it moves to the previous or next block and starts over
 * from that block's edge. SearchBlock turns to the matching branch for each grid kind.
 * SearchPouBlock walks a POU block in phases: contacts, the POU name, input argument grids, the
 * area right of the name, then output argument grids. It keeps its place inside an argument grid
 * in the hide-cell fields of the ResultInfo, so a later call resumes there. In the StatementGrid,
 * EndBlockGrid and POU-name branches an empty searchPosList means every position may be searched,
 * and positions listed in errorPosList are not searched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
  public partial class LdSearchEngine : StringSearchEngine
  {
    /// <summary>
    /// Returns the block id, grid position and result info of the first hit, or null once it runs
    /// past the first or last block with no hit. The info passed in is reset before each new block
    /// is searched.
    /// </summary>
    private Tuple<Id, GridPos, ResultInfo> Search( string target, ILdBody iLdBody, Id blockId, GridPos gridPos, ResultInfo info, List<Tuple<Id, GridPos>> searchPosList, List<Tuple<Id, GridPos>> errorPosList )
    {
      // With no start block, a downward search begins at the ladder block at index 0 and an upward
      // search begins at the end block.
      if ( blockId == null )
      {
        if ( this.SearchDirection != SearchDirections.Up )
          blockId = iLdBody.GetLadderStorage().GetLadderBlockId( 0, this.IsStatementVisible(), (Tuple<bool, double, double>) null );
        else
          blockId = iLdBody.GetEndBlockItem().Id;
      }

      // A missing start position means the block's origin; SearchBlock's downward and upward loops
      // both treat it as their first cell.
      if ( gridPos == null )
        gridPos = new GridPos( 0, 0 );

      LadderBlock ladderBlock = this.GetLadderBlock( blockId, iLdBody );
      // Each block's data is translated into a grid before it is searched; the loop below does the
      // same for every block it moves to.
      LadderBlockGrid ladderBlockGrid = this.m_sToG.Translate( blockId, ladderBlock.Data, "Project" );

      Tuple<Id, GridPos, ResultInfo> tuple = this.SearchBlock( target, iLdBody, ladderBlockGrid, blockId, gridPos, info, searchPosList, errorPosList );

      // Advances one block per pass until SearchBlock reports a hit or no neighbouring block
      // remains.
      while ( tuple == null )
      {
        if ( this.SearchDirection == SearchDirections.Up )
        {
          LadderBlock previousLadderBlock = this.GetPreviousLadderBlock( blockId, iLdBody );

          // Reaching the first block with no hit ends the upward search.
          if ( previousLadderBlock == null )
            return (Tuple<Id, GridPos, ResultInfo>) null;

          LadderBlockGrid ladderBlockGrid1 = this.m_sToG.Translate( previousLadderBlock.Id, previousLadderBlock.Data, "Project" );

          // An upward search enters a block at its far corner. For example, a grid of 11 columns
          // and 4 rows is entered at (11, 4) and scanned back toward (0, 0).
          GridPos gridPos1 = new GridPos( ladderBlockGrid1.Dimension.ColSize, ladderBlockGrid1.Dimension.RowSize );
          blockId = previousLadderBlock.Id;

          // Clears the result and hide-cell state left over from the previous block, so the new
          // block is not searched as if resuming inside an argument grid.
          this.InitResultInfo( ref info );
          info.SetIstStartPos( string.Empty );
          info.SetHideCellPosX(-1);
          info.SetHideCellPosY(-1);
          info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);

          // for MIL Statementtyped PouBlock
          if ( ladderBlockGrid1 is PouCompositeGrid && (ladderBlockGrid1 as PouCompositeGrid).OutGrids.Count() != 0 )
          {
            // A POU block with output argument grids is entered upward inside its output side
            // instead of at the corner.
            PouCompositeGrid pouGrid = ladderBlockGrid1 as PouCompositeGrid;
            // Sets the POU geometry width from the contact count, as SearchBlock also does. For
            // example, 10 contacts give a width of 12.
            pouGrid.Geometry.ColSize = this.GetContactCount() + 2;

            // Takes the widest output argument grid, which sets where the output side ends.
            int maxOutGridWidth = pouGrid.OutGrids.Select( ag => ag.Dimension.ColSize ).Max();

            // Starts in the first column right of the output name column, on the bottom row.
            gridPos1 = new GridPos( pouGrid.Geometry.OutNameCol + 1, ladderBlockGrid1.Dimension.RowSize );

            // Records the output-side hide cell at the output name column plus the widest output
            // grid, on the last row. For example, a name column of 12 and a width of 3 give column
            // 15.
            info.SetHideCellPosX(pouGrid.Geometry.OutNameCol + maxOutGridWidth);
            info.SetHideCellPosY(pouGrid.Dimension.RowSize);
            info.SetHideCellSide(LadderSearchDefine.HideCellSide_Out);
          }

          tuple = this.SearchBlock( target, iLdBody, ladderBlockGrid1, blockId, gridPos1, info, searchPosList, errorPosList );
        }
        else
        {
          // Reaching the last block with no hit ends the downward search.
          LadderBlock nextLadderBlock = this.GetNextLadderBlock( blockId, iLdBody );

          if ( nextLadderBlock == null )
            return (Tuple<Id, GridPos, ResultInfo>) null;

          // A downward search enters each following block at its origin.
          GridPos gridPos1 = new GridPos( 0, 0 );

          blockId = nextLadderBlock.Id;

          LadderBlockGrid ladderBlockGrid1 = this.m_sToG.Translate( nextLadderBlock.Id, nextLadderBlock.Data, "Project" );

          // Clears the result and hide-cell state left over from the previous block before the
          // next block is searched.
          this.InitResultInfo( ref info );
          info.SetIstStartPos( string.Empty );
          info.SetHideCellPosX(-1);
          info.SetHideCellPosY(-1);
          info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);

          tuple = this.SearchBlock( target, iLdBody, ladderBlockGrid1, blockId, gridPos1, info, searchPosList, errorPosList );
        }
      }

      return tuple;
    }

    /// <summary>
    /// Searches one translated block grid from gridPos in the current direction, choosing the walk
    /// by grid type, and returns the first hit or null. Grid types other than the four handled here
    /// return null.
    /// </summary>
    private Tuple<Id, GridPos, ResultInfo> SearchBlock( string target, ILdBody iLdBody, LadderBlockGrid grid, Id blockId, GridPos gridPos, ResultInfo info, List<Tuple<Id, GridPos>> searchPosList, List<Tuple<Id, GridPos>> errorPosList )
    {
      if ( grid is CircuitBlockGrid )
      {
        CircuitBlockGrid circuitBlockGrid = (CircuitBlockGrid) grid;

        if ( this.SearchDirection != SearchDirections.Up )
        {
          // Circuit bounds include both RowSize and ColSize.
          for ( int row = gridPos.Row; row <= grid.Dimension.RowSize; ++row )
          {
            for ( int col = gridPos.Col; col <= grid.Dimension.ColSize; ++col )
            {
              Tuple<Id, GridPos, ResultInfo> cell = this.SearchCellInCircuitBlockGrid( target, iLdBody, blockId, col, row, circuitBlockGrid, ref info, searchPosList, errorPosList );

              if ( cell != null )
                return cell;

              // Resets the result after each cell that is not a hit, so the next cell starts from
              // a clean state.
              this.InitResultInfo( ref info );
            }

            // Only the first row starts partway along. For example, from (3, 2) the scan covers
            // row 2 columns 3 onward, then every later row from column 0.
            gridPos = new GridPos( 0, gridPos.Row );
          }
        }
        else
        {
          // The upward walk is the mirror image: rows and columns count down to 0.
          for ( int index1 = gridPos.Row; index1 >= 0; --index1 )
          {
            for ( int index2 = gridPos.Col; index2 >= 0; --index2 )
            {
              Tuple<Id, GridPos, ResultInfo> cell = this.SearchCellInCircuitBlockGrid( target, iLdBody, blockId, index2, index1, circuitBlockGrid, ref info, searchPosList, errorPosList );

              if ( cell != null )
                return cell;

              this.InitResultInfo( ref info );
            }

            // Later rows restart at the rightmost column. For example, from (3, 2) the scan covers
            // row 2 columns 3 down to 0, then row 1 from ColSize down to 0.
            gridPos = new GridPos( grid.Dimension.ColSize, gridPos.Row );
          }
        }
      }
      else if ( grid is PouCompositeGrid )
      {
        PouCompositeGrid pouGrid = (PouCompositeGrid) grid;
        // The width is set here as well because the block can arrive from a path that did not set
        // it.
        pouGrid.Geometry.ColSize = this.GetContactCount() + 2;

        // Downward POU walks go to SearchPouBlock; upward walks go to the ascending variant.
        if ( this.SearchDirection != SearchDirections.Up )
          return this.SearchPouBlock( target, iLdBody, blockId, gridPos, pouGrid, ref info, searchPosList, errorPosList );

        return this.SearchPouBlockAsc( target, iLdBody, blockId, gridPos, pouGrid, ref info, searchPosList, errorPosList );
      }
      else if ( grid is StatementGrid )
      {
        StatementGrid statementGrid = (StatementGrid) grid;

        // A statement block is one cell, always keyed at (0, 0).
        if (searchPosList.Count == 0 || searchPosList.Contains(Tuple.Create(blockId, new GridPos(0, 0))))
        {
          if ( !errorPosList.Contains( Tuple.Create( blockId, new GridPos( 0, 0 ) ) ) )
            SearchCell( target, new StatementCell( statementGrid.Statement, statementGrid.Dimension ), ref info );

          // Whether the cell counts as a hit is judged from info.
          if ( !info.IsNotFound() )
            return Tuple.Create( blockId, new GridPos( 0, 0 ), info );
        }
      }
      else if ( grid is EndBlockGrid )
      {
        // The end block's cells are scanned in the order the FlatGrid enumerates them. This branch
        // uses neither gridPos nor the search direction.
        foreach ( KeyValuePair<GridPos, Cell> cell in ( (EndBlockGrid) grid ).FlatGrid.Cells )
        {
          if (searchPosList.Count == 0 || searchPosList.Contains(Tuple.Create(blockId, cell.Key)))
          {
            if ( !errorPosList.Contains( Tuple.Create( blockId, cell.Key ) ) )
              SearchCell( target, (LadderCellBase) cell.Value, ref info );

            if ( !info.IsNotFound() )
              return Tuple.Create( blockId, cell.Key, info );
          }
        }

        return (Tuple<Id, GridPos, ResultInfo>) null;
      }

      return (Tuple<Id, GridPos, ResultInfo>) null;
    }

    /// <summary>
    /// Each phase runs only when gridPos and the hide-cell side say the search is at or before that
    /// phase. Each phase then moves gridPos and the side to the start of the next phase, so the
    /// phases fall through in order within one call.
    /// </summary>
    private Tuple<Id, GridPos, ResultInfo> SearchPouBlock(string target, ILdBody iLdBody, Id blockId, GridPos gridPos, PouCompositeGrid pouGrid, ref ResultInfo info, List<Tuple<Id, GridPos>> searchPosList, List<Tuple<Id, GridPos>> errorPosList)
    {
      // First phase: the contact columns left of the input name column, searched only when no
      // argument grid is being resumed.
      if (gridPos.Col < pouGrid.Geometry.InNameCol && LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
      {
        for (int row = gridPos.Row; row <= pouGrid.Dimension.RowSize; ++row)
        {
          for (int col = gridPos.Col; col < pouGrid.Geometry.InNameCol; ++col)
          {
            GridPos pos = new GridPos(col, row);
            // The command name is worked out from the phase's start position, not the current
            // cell, and is stored in info before the cell is searched.
            info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, pouGrid.GetCell(pos, false)));

            LadderCellBase cell = pouGrid.GetCell(pos, false);
            // The origin cell stands for the block's pointer, so the pointer is searched there
            // instead of the grid cell.
            if (pos.IsPos(0, 0))
              cell = new PointerCell(pouGrid.Pointer);

            // Coil elements in the contact area are skipped.
            if (!(cell is SingleCellElementCell) || !((cell as SingleCellElementCell).Element).IsCoil)
            {
              Tuple<Id, GridPos, ResultInfo> cellResult = this.SearchCell(target, iLdBody, blockId, pos, cell, ref info, searchPosList, errorPosList);

              if (cellResult != null)
                return cellResult;
            }

            this.InitResultInfo(ref info);
          }

          gridPos = new GridPos(0, gridPos.Row);
        }

        // Moves on to the name phase at row 0 with a cleared hide-cell state.
        gridPos = new GridPos(pouGrid.Geometry.InNameCol, 0);

        this.InitResultInfo( ref info );
        info.SetHideCellPosX(-1);
        info.SetHideCellPosY(-1);
        info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
      }

      // Second phase: the POU name, which covers the columns from the input name column through
      // the output name column.
      if (gridPos.Col >= pouGrid.Geometry.InNameCol && gridPos.Col <= pouGrid.Geometry.OutNameCol && LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
      {
        PouCell cell = null;

        // Only function block and function grids give a name cell; other POU grids leave it null.
        if (pouGrid is FunctionBlockCompositeGrid)
          cell = (PouCell)new FunctionBlockCell((pouGrid as FunctionBlockCompositeGrid).FunctionBlock);
        else if (pouGrid is FunctionCompositeGrid)
          cell = (PouCell)new FunctionCell((pouGrid as FunctionCompositeGrid).Function);

        // A hit on the name is reported at (InNameCol, 0), whatever column the search entered at.
        if (searchPosList.Count == 0 || searchPosList.Contains(Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0))))
        {
          if (!errorPosList.Contains(Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0))))
            SearchCell(target, cell, ref info);

          if (!info.IsNotFound())
            return Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0), info);
        }

        // When input argument grids exist, the next phase starts at their first cell. Otherwise
        // the search skips straight past the output name column.
        if (pouGrid.InGrids.Count() != 0)
        {
          gridPos = new GridPos(pouGrid.Geometry.InNameCol, 0);

          this.InitResultInfo(ref info);
          info.SetHideCellPosX(pouGrid.Geometry.InNameCol);
          info.SetHideCellPosY(0);
          info.SetHideCellSide(LadderSearchDefine.HideCellSide_In);
        }
        else
        {
          gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1, 0);

          this.InitResultInfo(ref info);
          info.SetHideCellPosX(-1);
          info.SetHideCellPosY(-1);
          info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
        }
      }

      // Third phase: the input argument grids, starting from the hide-cell row and column saved in
      // info, which lets a repeated search resume after the last hit.
      if (pouGrid.Geometry.InNameCol == gridPos.Col && LadderSearchDefine.HideCellSide_In == info.GetHideCellSide())
      {
        gridPos = new GridPos(pouGrid.Geometry.InNameCol, 0);

        for (int row = info.GetHideCellPosY(); row <= pouGrid.Dimension.RowSize; ++row)
        {
          int beginCol = info.GetHideCellPosX();
          // The column bound is the widest input argument grid's column size.
          int endCol = pouGrid.InGrids.Select(ag => ag.Dimension.ColSize).Max();

          for (int col = beginCol; col <= endCol; ++col)
          {
            GridPos pos = new GridPos(col, row);
            GridAndPos<ArgGrid> inArgGrid = pouGrid.GetInArgGrid(pos);

            // A position with no argument grid ends that row's scan.
            if (inArgGrid == null)
            {
              this.InitResultInfo(ref info);
              break;
            }
            else
            {
              LadderCellBase cell = inArgGrid.Grid.GetCell(inArgGrid.Pos);

              if (cell == null)
              {
                this.InitResultInfo(ref info);
              }
              else
              {
                info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));

                if(!(cell is SingleCellElementCell )||!(cell as SingleCellElementCell ).Element.IsCoil)
                {
                    // Hits inside an input argument grid are reported at (InNameCol, 0), the name
                    // cell's position. The exact cell is kept in the hide-cell fields instead.
                    Tuple<Id, GridPos, ResultInfo> cellResult = this.SearchCell(target, iLdBody, blockId, gridPos, cell, ref info, searchPosList, errorPosList);

                    if (cellResult != null)
                    {
                        // Saves the matching argument cell's column and row so the next call can
                        // resume here.
                        info.SetHideCellPosX(col);
                        info.SetHideCellPosY(row);
                        return cellResult;
                    }
                }

                this.InitResultInfo(ref info);
              }
            }
          }
          // Rows after the first restart from the input name column.
          info.SetHideCellPosX(pouGrid.Geometry.InNameCol);
        }

        // After the input side, the search moves past the output name column with the hide-cell
        // state cleared.
        gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1, 0);

        this.InitResultInfo(ref info);
        info.SetHideCellPosX(-1);
        info.SetHideCellPosY(-1);
        info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
      }

      // Fourth phase: everything right of the output name column.
      if (pouGrid.Geometry.OutNameCol < gridPos.Col)
      {
        int row = gridPos.Row;

        if (LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
        {
          int col = gridPos.Col;

          // Without a saved hide cell, this scans the columns right of the output name up to, but
          // not including, the grid width. Coils are not skipped here.
          for (int index1 = row; index1 <= pouGrid.Dimension.RowSize; ++index1)
          {
            for (int index2 = col; index2 < pouGrid.Dimension.ColSize; ++index2)
            {
              GridPos pos = new GridPos(index2, index1);
              LadderCellBase cell = pouGrid.GetCell(pos, false);

              info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));

              Tuple<Id, GridPos, ResultInfo> cellResult = this.SearchCell(target, iLdBody, blockId, pos, cell, ref info, searchPosList, errorPosList);

              if (cellResult != null)
                return cellResult;

              this.InitResultInfo(ref info);
            }

            // Rows after the first start just right of the output name column.
            col = pouGrid.Geometry.OutNameCol + 1;
          }

          // Moves on to the output argument grids from row 0.
          row = 0;
          gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1, 0);

          // Marks the output side as entered, with its start column at the grid width.
          info.SetHideCellPosX( pouGrid.Dimension.ColSize);
          info.SetHideCellPosY( 0);
          info.SetHideCellSide(LadderSearchDefine.HideCellSide_Out);
        }

        // Fifth phase: the output argument grids, entered either from the scan above or directly
        // when a search resumes with the Out side saved.
        if (LadderSearchDefine.HideCellSide_Out == info.GetHideCellSide() && pouGrid.OutGrids.Count() != 0)
        {
          int beginCol = info.GetHideCellPosX();
          int endCol = pouGrid.OutGrids.Select(ag => ag.Dimension.ColSize).Max();

          for (int row1 = row; row1 <= pouGrid.Dimension.RowSize; ++row1)
          {
            // The last column is the output name column plus the widest output grid, minus one.
            // For example, a name column of 12 and a width of 3 end at column 14.
            for (int col = beginCol; col <= pouGrid.Geometry.OutNameCol + endCol - 1; ++col)
            {
              GridPos pos = new GridPos(col, row1);
              GridAndPos<ArgGrid> outArgGrid = pouGrid.GetOutArgGrid(pos);

              if (outArgGrid == null)
              {
                this.InitResultInfo(ref info);
                break;
              }
              else
              {
                LadderCellBase cell = outArgGrid.Grid.GetCell(outArgGrid.Pos);

                if (cell == null)
                {
                  this.InitResultInfo(ref info);
                }
                else
                {
                  info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));

                  // Output argument hits are reported at the first column right of the output
                  // name, on the current row; the exact cell goes to the hide-cell fields.
                  Tuple<Id, GridPos, ResultInfo> cellResult = this.SearchCell(target, iLdBody, blockId, new GridPos(pouGrid.Geometry.OutNameCol + 1, row1), cell, ref info, searchPosList, errorPosList);

                  if (cellResult != null)
                  {
                    info.SetHideCellPosX(col);
                    info.SetHideCellPosY(row1);
                    return cellResult;
                  }
                  else
                    this.InitResultInfo(ref info);
                }
              }
            }

            // Rows after the first start at the grid-width column.
            beginCol = pouGrid.Dimension.ColSize;
          }
        }
      }

      // No phase found a hit in this POU block.
      return null;
    }
  }
}
