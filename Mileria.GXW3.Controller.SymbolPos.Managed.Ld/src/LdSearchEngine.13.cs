/*
 * Backward, right-to-left string search inside a POU (function or function block) composite grid,
 * plus the helpers it shares with the rest of the ladder search engine. SearchPouBlockAsc covers
 * the grid in a fixed order: output argument grids, in-body cells right of the output-name column,
 * input argument grids, the POU cell itself, then cells left of the input-name column.
 * ResultInfo's hide-cell side, X and Y record a hit inside an argument grid, so the next call
 * resumes there. Ladder blocks are cached by Id and by position as a loaded window, and option
 * flags are read from a lazily cached ladder option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using DomainLang = Mileria.GXW3.Domain.Managed.Lang;
using ProjectSearchDirection = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// ラダー用の文字列検索エンジンです。
    /// </summary>
    public partial class LdSearchEngine : Search.StringSearchEngine
    {
        /// <summary>
        /// POUブロックの検索処理（上方向・左方向）
        /// POUブロックの中から、指定した位置以降で、指定した文字列を検索する。
        /// POUブロックの検索機能の呼び出しは、SearchCirduitBlockGridメソッドを使用する。
        /// </summary>
        /// <param name="target">検索する文字列</param>
        /// <param name="iLdBody">ラダー本体</param>
        /// <param name="blockId">検索対象とするラダーブロックのID</param>
        /// <param name="gridPos">検索を開始するセルの位置</param>
        /// <param name="pouGrid">検索対象とするラダーブロック内のPou回路ブロックグリッド</param>
        /// <returns>
        /// Item1：見つかったラダーブロックのID
        /// Item2：見つかった文字列が含まれるセルの位置
        /// </returns>
        private Tuple<Id, GridPos, ResultInfo> SearchPouBlockAsc(
            string target,
            ILdBody iLdBody,
            Id blockId,
            GridPos gridPos,
            PouCompositeGrid pouGrid,
            ref ResultInfo info,
            List<Tuple<Id, GridPos>> searchPosList,
            List<Tuple<Id, GridPos>> errorPosList)
        {
            // The output phase runs when the start column is right of the output-name column, or
            // on that column below row 0. A start at (OutNameCol, 0) skips to the POU cell check
            // further down.
            if (gridPos.Col > pouGrid.Geometry.OutNameCol || gridPos.Col == pouGrid.Geometry.OutNameCol && gridPos.Row != 0)
            {
                int row = gridPos.Row;
                // The last hit was inside an output argument grid. The hidden grid is walked
                // first, resuming from the column stored in info.
                if (LadderSearchDefine.HideCellSide_Out == info.GetHideCellSide())
                {
                    if (pouGrid.OutGrids.Count() != 0)
                    {
                        // Only the first row starts at the stored column. Each later row restarts
                        // from the value set at the end of the previous row.
                        int CellPosX = info.GetHideCellPosX();
                        // Width of the widest output argument grid, used to restart the column on
                        // every following row.
                        int outGridMaxStep = pouGrid.OutGrids.Max(ag => ag.Dimension.ColSize);
                        for (int y = row; y >= 0; y--)
                        {
                            // Output argument columns lie at or right of the main grid width, so
                            // the scan stops at Dimension.ColSize.
                            for (int x = CellPosX; x >= pouGrid.Dimension.ColSize; x--)
                            {
                                GridPos gridPosTemp = new GridPos(x, y);
                                GridAndPos<ArgGrid> argGridAndPos = pouGrid.GetOutArgGrid(gridPosTemp);
                                // A position with no output argument grid ends this row's scan,
                                // and the loop moves to the row above.
                                if (argGridAndPos == null)
                                {
                                    InitResultInfo(ref info);
                                    break;
                                }

                                LadderCellBase cell = argGridAndPos.Grid.GetCell(argGridAndPos.Pos);
                                // An argument slot with no cell is passed over without a search.
                                if (cell == null)
                                {
                                    InitResultInfo(ref info);
                                    continue;
                                }
                                info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));
                                // A hit is reported at the column just right of the output-name
                                // column on row y, not at the hidden cell's own coordinates. The
                                // real x and y are stored in info below so a later call can resume
                                // from them.
                                Tuple<Id, GridPos, ResultInfo> retGrid = SearchCell(target, iLdBody, blockId, new GridPos(pouGrid.Geometry.OutNameCol + 1, y), cell, ref info, searchPosList, errorPosList);
                                if (retGrid != null)
                                {
                                    info.SetHideCellPosX(x);
                                    info.SetHideCellPosY(y);
                                    return retGrid;
                                }
                                InitResultInfo(ref info);
                            }
                            // For example, OutNameCol 5 and a widest output grid of 3 columns make
                            // every row after the first start at column 8.
                            CellPosX = pouGrid.Geometry.OutNameCol + outGridMaxStep;
                        }
                    }
                    // The output argument grids are exhausted. The in-body scan starts at column
                    // ColSize-1 and row RowSize, and the hide-cell state is cleared so the None
                    // branch runs next.
                    row = pouGrid.Dimension.RowSize;
                    gridPos = new GridPos(pouGrid.Dimension.ColSize - 1, pouGrid.Dimension.RowSize);
                    info.SetHideCellPosX(-1);    // 初期化の意味
                    info.SetHideCellPosY(-1);    // 初期化の意味
                    info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
                }
                if (LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
                {
                    // In-body scan: rows from bottom to top, each row right to left, stopping
                    // before the output-name column. Only cells right of that column are visited
                    // here.
                    int x = gridPos.Col;
                    // (x,y)のセルなし、pou→コイルセル→中→入力変数の順で検索
                    for (int y = row; y >= 0; y--)
                    {
                        // 回路ブロック内のセルの検索
                        for (int nx = x; nx > pouGrid.Geometry.OutNameCol; nx--)
                        {
                            GridPos gridPosTemp = new GridPos(nx, y);
                            LadderCellBase cell = pouGrid.GetCell(gridPosTemp);
                            // The command name is recorded in info before each cell search and
                            // reset with the result after a miss.
                            info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));
                            Tuple<Id, GridPos, ResultInfo> retGrid = SearchCell(target, iLdBody, blockId, gridPosTemp, cell, ref info, searchPosList, errorPosList);
                            if (retGrid != null)
                            {
                                return retGrid;
                            }
                            InitResultInfo(ref info);
                        }
                        x = pouGrid.Dimension.ColSize - 1;  // 次のRowから最後のCellから検索
                    }
                }


                // The search moves to the input side at (InNameCol, 0). The result is reset
                // whether or not anything was scanned above.
                gridPos = new GridPos(pouGrid.Geometry.InNameCol, 0);
                InitResultInfo(ref info);

                // When the POU has input argument grids, the input phase is primed to start at the
                // widest input grid's column and row RowSize. Otherwise the hide-cell state is
                // cleared and that phase is skipped.
                if (pouGrid.InGrids.Count() != 0)
                {
                    int inGridMaxStep = pouGrid.InGrids.Max(inAg => inAg.Dimension.ColSize);
                    info.SetHideCellPosX(inGridMaxStep);
                    info.SetHideCellPosY(pouGrid.Dimension.RowSize);
                    info.SetHideCellSide(LadderSearchDefine.HideCellSide_In);
                }
                else
                {
                    info.SetHideCellPosX(-1);    // 初期化の意味
                    info.SetHideCellPosY(-1);    // 初期化の意味
                    info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
                }
            }


            // Input argument phase. It is entered straight from the output phase, or on a later
            // call resuming after a hit in an input argument grid.
            if (gridPos.Col == pouGrid.Geometry.InNameCol && LadderSearchDefine.HideCellSide_In == info.GetHideCellSide())
            {
                // The row and starting column come from info, so a resumed call restarts at the
                // last hit's cell. Each finished row puts the starting column back to the widest
                // input grid.
                for (int y = info.GetHideCellPosY(); y >= 0; y--)
                {
                    for (int x = info.GetHideCellPosX(); x >= pouGrid.Geometry.InNameCol; x--)
                    {
                        GridPos gridPosTemp = new GridPos(x, y);
                        GridAndPos<ArgGrid> inArgGridAndPos = pouGrid.GetInArgGrid(gridPosTemp);
                        // No input argument grid at this position ends the row, and the starting
                        // column is reset for the next row.
                        if (inArgGridAndPos == null)
                        {
                            InitResultInfo(ref info);
                            int CellPosX = pouGrid.InGrids.Max(inAg => inAg.Dimension.ColSize);
                            info.SetHideCellPosX(CellPosX);
                            break;
                        }

                        LadderCellBase cell = inArgGridAndPos.Grid.GetCell(inArgGridAndPos.Pos);
                        if (cell == null)
                        {
                            InitResultInfo(ref info);
                            continue;
                        }
                        info.SetMilCommandName(GetMilCommandName(iLdBody, blockId, pouGrid, gridPos, cell));
                        if ((cell is SingleCellElementCell) && ((SingleCellElementCell)cell).Element.IsCoil)
                        {   // コイルは検索しない
                            InitResultInfo(ref info);
                            continue;
                        }

                        // As on the output side, an input argument hit is reported at (InNameCol,
                        // 0), with the real x and y kept in info.
                        Tuple<Id, GridPos, ResultInfo> retGrid = SearchCell(target, iLdBody, blockId, new GridPos(pouGrid.Geometry.InNameCol, 0), cell, ref info, searchPosList, errorPosList);
                        if (retGrid != null)
                        {
                            info.SetHideCellPosX(x);
                            info.SetHideCellPosY(y);
                            return retGrid;
                        }
                        InitResultInfo(ref info);
                    }
                    // Without this, the next row would start from the column left in info by the
                    // previous row.
                    int nextCol = pouGrid.InGrids.Max(inAg => inAg.Dimension.ColSize);
                    info.SetHideCellPosX(nextCol);
                }
                // The input arguments are exhausted. The hide-cell state is cleared so the POU
                // cell check below runs.
                gridPos = new GridPos(pouGrid.Geometry.InNameCol, 0);
                InitResultInfo(ref info);
                info.SetHideCellPosX(-1);
                info.SetHideCellPosY(-1);
                info.SetHideCellSide(LadderSearchDefine.HideCellSide_None);
            }

            // The POU cell stands for the whole function or function block. It is checked once, at
            // position (InNameCol, 0).
            if (gridPos.Col >= pouGrid.Geometry.InNameCol && gridPos.Col <= pouGrid.Geometry.OutNameCol && LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
            {
                // 隠しセルでない場合は、POUセルの検索を行う。
                PouCell pouCell = null;
                // A temporary cell wraps the grid's FunctionBlock or Function so the overload that
                // searches a single cell can be applied to it.
                if (pouGrid is FunctionBlockCompositeGrid)
                {
                    pouCell = new FunctionBlockCell(((FunctionBlockCompositeGrid)pouGrid).FunctionBlock);
                }
                else if (pouGrid is FunctionCompositeGrid)
                {
                    pouCell = new FunctionCell(((FunctionCompositeGrid)pouGrid).Function);
                }

                // Same filter as the SearchCell overload below: an empty searchPosList admits
                // every position. A position in errorPosList skips the string search, but info
                // still decides whether a hit is returned.
                if (searchPosList.Count == 0 || searchPosList.Contains(Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0))))
                {
                    if (!errorPosList.Contains(Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0))))
                    {
                        SearchCell(target, pouCell, ref info);
                    }
                    if (!info.IsNotFound())
                        return Tuple.Create(blockId, new GridPos(pouGrid.Geometry.InNameCol, 0), info);
                }

                // No match in the POU cell, so the scan continues one column left of the
                // input-name column, starting at row RowSize.
                gridPos = new GridPos(pouGrid.Geometry.InNameCol - 1, pouGrid.Dimension.RowSize);
            }


            // Left part of the grid: bottom to top, each row right to left down to column 0. Coils
            // are passed over and get no result reset.
            if (gridPos.Col < pouGrid.Geometry.InNameCol && LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
            {
                for (int y = gridPos.Row; y >= 0; y--)
                {
                    for (int x = gridPos.Col; x >= 0; x--)
                    {
                        GridPos gridPosTemp = new GridPos(x, y);
                        LadderCellBase cell = pouGrid.GetCell(gridPosTemp);
                        if ((cell is SingleCellElementCell) && ((SingleCellElementCell)cell).Element.IsCoil)
                        {   // コイルは検索しない
                            continue;
                        }
                        Tuple<Id, GridPos, ResultInfo> retGrid = SearchCell(target, iLdBody, blockId, gridPosTemp, pouGrid.GetCell(gridPosTemp), ref info, searchPosList, errorPosList);
                        if (retGrid != null)
                        {
                            return retGrid;
                        }
                        InitResultInfo(ref info);
                    }
                    // Every row after the first starts again one column left of the input-name
                    // column. The row itself is driven by y.
                    gridPos = new GridPos(pouGrid.Geometry.InNameCol - 1, gridPos.Row);
                }
            }

            // Null means nothing matched between the start position and the grid's top-left cell.
            return null;


        }
        /// <summary>
        /// Fetches the cell at (colIndex, rowIndex) of a circuit block grid and records its command
        /// name in result. It then runs the filtered cell search, returning the hit tuple or null.
        /// </summary>
        private Tuple<Id, GridPos, ResultInfo> SearchCellInCircuitBlockGrid(
            string target,
            ILdBody ldBody,
            Id blockId,
            int colIndex,
            int rowIndex,
            CircuitBlockGrid grid,
            ref ResultInfo result,
            List<Tuple<Id, GridPos>> searchPosList,
            List<Tuple<Id, GridPos>> errorPosList)
        {
            GridPos pos = new GridPos(colIndex, rowIndex);
            LadderCellBase cell = grid.GetCell(pos);
            result.SetMilCommandName(GetMilCommandName(ldBody, blockId, grid, pos, cell));
            return SearchCell(target, ldBody, blockId, pos, cell, ref result, searchPosList, errorPosList);
        }

        /// <summary>
        /// セルの検索処理
        /// 指定したセルが検索対象の位置にある場合、指定した文字列を検索する。
        /// </summary>
        /// <param name="target">検索する文字列</param>
        /// <param name="ldBody">ラダー本体</param>
        /// <param name="blockId">検索対象とするラダーブロックのID</param>
        /// <param name="pos">セルの位置</param>
        /// <param name="cell">検索対象のセル</param>
        /// <returns>見つかった場合はブロックID・セル位置・結果、見つからない場合はnull</returns>
        private Tuple<Id, GridPos, ResultInfo> SearchCell(
            string target,
            ILdBody ldBody,
            Id blockId,
            GridPos pos,
            LadderCellBase cell,
            ref ResultInfo result,
            List<Tuple<Id, GridPos>> searchPosList,
            List<Tuple<Id, GridPos>> errorPosList)
        {
            // A null cell yields null without touching result.
            if (cell != null)
            {
                // As in the POU check, an empty searchPosList means "search everything".
                // Otherwise the position must be listed.
                if (searchPosList.Count == 0 || searchPosList.Contains(Tuple.Create(blockId, pos)))
                {
                    // An error position is excluded from matching, but result is still checked. A
                    // result that was not reset beforehand can therefore still produce a hit here.
                    if (!errorPosList.Contains(Tuple.Create(blockId, pos)))
                    {
                        SearchCell(target, cell, ref result);
                    }
                    if (!result.IsNotFound())
                    {
                        // The tuple carries the block Id, this position and result as filled by
                        // the string search.
                        return Tuple.Create(blockId, pos, result);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// DomainLang内のラダーブロック情報を取得
        /// </summary>
        /// <param name="blockId">ラダーブロックのID</param>
        /// <param name="iLdBody">ILdBodyオブジェクト</param>
        /// <returns>ラダーブロック情報</returns>
        private LadderBlock GetLadderBlock(Id blockId, ILdBody iLdBody)
        {
            // Cache hit: the block belongs to the window loaded earlier.
            if (m_ladderBlock.ContainsKey(blockId))
            {
                return m_ladderBlock[blockId];
            }
            // The block index uses the same statement-visibility flag as the window loaded below.
            int currentBlockIndex = iLdBody.GetLadderStorage().GetBlockIndexWithBlockType(
                blockId,
                IsStatementVisible(),
                null);
            // SearchDirection 2 loads the window backwards from the block. Any other value loads
            // it forwards.
            ProjectSearchDirection searchDirection = ProjectSearchDirection.Forward;
            if (2 == SearchDirection)
            {
                searchDirection = ProjectSearchDirection.Backward;
            }
            // LoadBlockCount blocks starting at this index, in the chosen direction, become the
            // new window.
            List<LadderBlock> ladderBlockItems = iLdBody.GetLadderStorage().GetBlockItemsList(
                currentBlockIndex,
                LoadBlockCount,
                searchDirection,
                IsStatementVisible(),
                null);

            // The previous window is dropped. Both the Id map and the position index are rebuilt
            // from this list only.
            m_ladderBlock = new Dictionary<Id, LadderBlock>();
            m_ladderBlockPosIndex.Clear();
            foreach (LadderBlock lb in ladderBlockItems)
            {
                // Dictionary.Add throws on a duplicate Id, so the loaded blocks must have distinct
                // Ids.
                m_ladderBlock.Add(lb.Id, lb);
            }
            foreach (LadderBlock lb in ladderBlockItems)
            {
                m_ladderBlockPosIndex.Add(lb.Pos, lb);
            }
            // The requested block must be in the new window, otherwise the indexer throws
            // KeyNotFoundException.
            return m_ladderBlock[blockId];
        }

        /// <summary>
        /// ラダーブロック情報の全件取得
        /// </summary>
        /// <param name="ldBody">ILDBodyオブジェクト</param>
        private void LoadAllBlock(ILdBody ldBody)
        {
            // Unlike GetLadderBlock, this fills both caches with every block of the body, from
            // index 0 up to the block count.
            m_ladderBlock.Clear();
            m_ladderBlockPosIndex.Clear();
            int blockCount = ldBody.GetBlockCount("");
            List<LadderBlock> ladderBlockItems = ldBody.GetLadderStorage().GetAllBlockItemList(0, blockCount);
            foreach (LadderBlock lb in ladderBlockItems)
            {
                m_ladderBlock.Add(lb.Id, lb);
            }
            foreach (LadderBlock lb in ladderBlockItems)
            {
                m_ladderBlockPosIndex.Add(lb.Pos, lb);
            }
        }
        /// <summary>
        /// Returns the block after blockId by position: from the cached window when it holds a
        /// later block, otherwise via ldBody, which loads a new window. Returns null when blockId
        /// is not cached or no next block exists.
        /// </summary>
        private LadderBlock GetNextLadderBlock(Id blockId, ILdBody ldBody)
        {
            LadderBlock lb = null;
            if (m_ladderBlock.TryGetValue(blockId, out lb))
            {
                // For example, cached positions 1.0, 2.0 and 3.0 with lb.Pos 2.0 give index 1, so
                // the block at 3.0 is returned. At 3.0 the index 3 equals Count and the code falls
                // through to ldBody. The 0 < test also rejects IndexOfKey returning -1.
                int nextUpperIndex = m_ladderBlockPosIndex.IndexOfKey(lb.Pos) + 1;
                if (0 < nextUpperIndex && nextUpperIndex < m_ladderBlockPosIndex.Count())
                {
                    double nextPos = m_ladderBlockPosIndex.Keys[nextUpperIndex];
                    return m_ladderBlockPosIndex[nextPos];
                }
                // Statement blocks are stepped onto only when statements are shown, the same flag
                // used when loading windows.
                BlockSelectionType searchtype = BlockSelectionType.CIRCUIT | BlockSelectionType.STATEMENT;

                if (!IsStatementVisible())
                {
                    searchtype = BlockSelectionType.CIRCUIT;
                }
                Id nextBlockId = ldBody.GetNextBlockId(blockId, (int)searchtype);
                if (nextBlockId == null)
                {
                    return null;
                }
                // Loading the next block through GetLadderBlock replaces the cached window.
                return GetLadderBlock(nextBlockId, ldBody);
            }

            return null;
        }
        /// <summary>
        /// Mirror of GetNextLadderBlock towards lower positions, with the same fallback to ldBody
        /// and the same null results.
        /// </summary>
        private LadderBlock GetPreviousLadderBlock(Id blockId, ILdBody ldBody)
        {
            LadderBlock lb = null;
            if (m_ladderBlock.TryGetValue(blockId, out lb))
            {
                // The first cached position has no predecessor and gives -1. A position missing
                // from the index gives -2. Both fall through to ldBody.
                int previousUpperIndex = m_ladderBlockPosIndex.IndexOfKey(lb.Pos) - 1;
                if (0 <= previousUpperIndex && previousUpperIndex < m_ladderBlockPosIndex.Count())
                {
                    double previousPos = m_ladderBlockPosIndex.Keys[previousUpperIndex];
                    return m_ladderBlockPosIndex[previousPos];
                }
                BlockSelectionType searchtype = BlockSelectionType.CIRCUIT | BlockSelectionType.STATEMENT;

                if (!IsStatementVisible())
                {
                    searchtype = BlockSelectionType.CIRCUIT;
                }
                Id nextBlockId = ldBody.GetPreviousBlockId(blockId, (int)searchtype);
                if (nextBlockId == null)
                {
                    return null;
                }
                return GetLadderBlock(nextBlockId, ldBody);
            }

            return null;
        }

        /// <summary>
        /// 機能: OPTより「文」を表示するかいなかオプションを取得
        /// </summary>
        /// <returns>
        /// true: 「文」を表示する。
        /// false: 「文」を表示しない。
        /// </returns>
        private bool IsStatementVisible()
        {
            // A failed option lookup propagates from GetLadderOption as LdSearchEngineException
            // rather than giving false.
            bool ret = false;
            IOption opt = GetLadderOption();
            if (opt != null)
            {
                ret = opt["ShowStatement"];
            }
            return ret;
        }

        /// <summary>
        /// 機能: OPTより「注釈」を表示するかいなかオプションを取得
        /// </summary>
        /// <returns>
        /// true: 「注釈」を表示する。
        /// false: 「注釈」を表示しない。
        /// </returns>
        private bool IsNoteVisible()
        {
            bool ret = false;
            // Same lookup as IsStatementVisible, reading the ShowNote flag.
            IOption opt = GetLadderOption();
            if (opt != null)
            {
                ret = opt["ShowNote"];
            }
            return ret;
        }

        /// <summary>
        /// 機能: a接/b接で命令種類を区別するかどうか
        /// </summary>
        /// <returns>
        /// true: 区別する
        /// false: 区別しない
        /// </returns>
        private bool IsContactInstructionKindSensitive()
        {
            // The accessor is created lazily and shared with GetContactCount. Whichever of the two
            // runs first decides which constructor builds it.
            if (m_ldOptionAccessor == null)
            {
                m_ldOptionAccessor = new LdOptionAccessor();
            }
            return m_ldOptionAccessor.IsContactInstructionKindSensitive();
        }

        /// <summary>
        /// 機能: 注釈表示設定の取得
        /// </summary>
        /// <returns>
        /// true: 表示
        /// false: 非表示
        /// </returns>
        private bool IsCommentVisible()
        {
            // Taken from the engine's own field, not from the ladder option.
            return this.m_isCommentShow;
        }

        /// <summary>
        /// 機能: 接点段数取得
        /// </summary>
        /// <returns>接点段数</returns>
        private int GetContactCount()
        {
            // Built here with the ladder option, so the first call can throw through
            // GetLadderOption.
            if (m_ldOptionAccessor == null)
            {
                m_ldOptionAccessor = new LdOptionAccessor(GetLadderOption());
            }
            return m_ldOptionAccessor.GetContactCount();
        }

        /// <summary>
        /// 機能: デバイスコメントを関連づけ表示する設定を取得する
        /// </summary>
        /// <returns>
        /// true: デバイスコメントを関連づけ表示する
        /// false: デバイスコメントを関連づけ表示しない
        /// </returns>
        private bool IsReferAssignedDeviceComment()
        {
            bool ret = false;
            // Same lookup as IsStatementVisible, reading the ReferAssignedDeviceComment flag.
            IOption opt = GetLadderOption();
            if (opt != null)
            {
                ret = opt["ReferAssignedDeviceComment"];
            }
            return ret;
        }

        /// <summary>
        /// ラダーオプションの取得
        /// </summary>
        /// <returns>ラダーオプション</returns>
        private IOption GetLadderOption()
        {
            // The option is looked up once and then served from m_LadderOption.
            if (m_LadderOption != null)
            {
                return m_LadderOption;
            }

            try
            {
                // Lookup path: the Project root, then the first option folder among its
                // descendants, then that folder's child named Ladder, which must be an IOption.
                IRoot projectRoot = new EntityProvider().FindRoot("Project");
                if (projectRoot == null)
                {
                    throw new LdSearchEngineException(3);
                }

                IElement[] optionFolders = projectRoot.FindDescendants(Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                if (optionFolders == null || 1 > optionFolders.Length)
                {
                    throw new LdSearchEngineException(3);
                }

                IElement optionFolder = optionFolders[0].FindChild("Ladder");
                if (optionFolder is IOption)
                {
                    m_LadderOption = optionFolder as IOption;
                }
                else
                {
                    throw new LdSearchEngineException(3);
                }
            }
            catch (System.Exception)
            {
                // Every failure, whether thrown above or raised by the entity lookups, surfaces as
                // LdSearchEngineException with argument 3.
                throw new LdSearchEngineException(3);
            }
            // Reached only after a successful lookup, so the returned option is not null.
            return m_LadderOption;
        }
    }

}
