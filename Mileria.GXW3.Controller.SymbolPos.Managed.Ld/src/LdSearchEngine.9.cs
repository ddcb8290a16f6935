/*
 * Replaces text across all ladder search results in one pass, working block by block inside a
 * single event transaction. ReplaceAll turns each result record's jump info into a block id and
 * grid position, translates that block's script into a grid, lets ReplaceCell edit the cell there,
 * and translates the grid back into script. ReplaceCell either swaps instructions, converting
 * between single cells and command cells with argument cells, or replaces operand text;
 * SetCommandCellFromSingleCell and InsertCol open the columns that new arguments need. Column
 * shifts go into a shared position map so later records in the same block still find their cells.
 * After the loop, changed blocks are written back to the body and either indexed one by one or the
 * undo/redo indexer is rebuilt, depending on how many blocks changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// 指定した文字列すべてを置換する。
        /// (機能 : 一括置換)
        /// </summary>
        /// <param name="results">検索パラメータ</param>
        /// <param name="instruction">インストラクションフラグ</param>
        private void ReplaceAll(ref IResultLocalList results, bool instruction)
        {
            // Filled by PreReplace; it stays null if PreReplace throws before setting it, which is
            // why the finally block checks it before clearing the selection.
            ILdBody iLdBody = null;
            bool needBlockConvert = false;
            // The search direction is forced to forward during the replace and restored from this
            // backup in the finally block, whichever path leaves the try.
            int backup = base.SearchDirection;
            // Tracks whether BeginEventTransaction has run without its matching
            // EndEventTransaction, so the finally block ends it once even after an exception.
            bool inTransaction = false;
            // A null result list returns before PreReplace, so PostReplace is not called and the
            // search direction is never touched.
            if (null == results)
            {
                return;
            }

            try
            {
                // Block of the previous record; when the block changes, the position map built for
                // the last block no longer applies and is cleared.
                Id preBlockId = null;
                GridPos pos = null;
                this.PreReplace(results.SearchFor, results.ReplaceWith, results.SearchForElementId, ref iLdBody, ref needBlockConvert, true);
                base.SearchDirection = 1;
                this.m_istReplacedElementSet.Clear();
                this.m_initElementId = results.SearchForElementId;
                // Keyed by block id and grid position, so several records that hit the same cell
                // share one ResultInfo and continue from where the previous replacement in that
                // cell stopped.
                Dictionary<Tuple<Id, GridPos>, ResultInfo> ReplaceResults = new Dictionary<Tuple<Id, GridPos>, ResultInfo>();
                iLdBody.GetLadderStorage().BeginEventTransaction();
                inTransaction = true;

                // Holds each changed block once; later edits to the same block overwrite its Data,
                // so only the last script per block is written back.
                Dictionary<Id, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> replacedBlock = new Dictionary<Id, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock>();

                // Read once before the loop; a non-empty list marks every ResultInfo as a
                // selection replace, and the list is cleared in the finally block.
                List<Tuple<Id, GridPos>> selectionPosList = iLdBody.GetLadderStorage().GetSelectionPosList();

                // Maps an original grid position to where its cell moved after columns were
                // inserted, e.g. a cell at column 5 ends up at column 7 after two argument columns
                // open in front of it.
                Dictionary<GridPos, GridPos> IndexDiff = new Dictionary<GridPos, GridPos>();
                Id blockId = null;

                foreach (IResultRecord indexerScriptRecord in results.Records)
                {
                    // For instruction replace the list-level search and replacement strings are
                    // appended to each record's own strings before they are checked.
                    if (instruction)
                    {
                        indexerScriptRecord.SearchFor += results.SearchFor;
                        indexerScriptRecord.ReplaceWith += results.ReplaceWith;
                    }
                    // If this throws LdSearchEngineException, the run stops and the catch below
                    // stamps every record with that error.
                    this.CheckReplaceString(indexerScriptRecord.SearchFor, indexerScriptRecord.ReplaceWith);

                    Dictionary<string, string> dic = this.CreateJumpInfoDictionary(indexerScriptRecord.SymbolPosition);

                    if (instruction)
                    {
                        ResultInfo ResultInfo = new ResultInfo(results);
                        var IstJumpInfo = JumpInfoTransrator.CheckIstJumpInfo(dic);
                        // Records whose jump info passes CheckIstJumpInfo skip the instruction
                        // check; the rest must pass CheckInstruction or get record type 3 with the
                        // error text and are skipped.
                        var IsSucceeded = IstJumpInfo || this.CheckInstruction(ResultInfo, indexerScriptRecord.SearchFor, indexerScriptRecord.ReplaceWith);
                        if (!IstJumpInfo && !IsSucceeded)
                        {
                            indexerScriptRecord.RecordType = 3;
                            indexerScriptRecord.ErrorDescription = ResultInfo.GetErrorDescription();
                            continue;
                        }
                    }

                    //ジャンプ先がなかったらバイパス
                    JumpInfoTransrator.ToGridPos(dic, out blockId, out pos);
                    // If the jump info resolves to no block or no position, the record is skipped
                    // and the list itself gets record type 3.
                    if (null == blockId || null == pos)
                    {
                        results.RecordType = 3;
                        continue;
                    }
                    if (null != preBlockId)
                    {
                        if (!blockId.Equals(preBlockId))
                        {
                            IndexDiff.Clear();
                        }
                    }
                    preBlockId = blockId;
                    var target = string.Empty;
                    int index = -1, corrent_index = -1;
                    // Reads the PI entry of the jump info into the target text, the current index
                    // and an index; when the index is -1 the replacement starts at the current
                    // index, otherwise at 0. A missing PI key throws and ends in the general
                    // catch.
                    JumpInfoTransrator.GetSearchInfo(dic["PI"], ref target, ref corrent_index, ref index);

                    //置換項目を選択して置換
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock block = GetLadderBlock(blockId, iLdBody);
                    // The block's script is translated into a fresh grid for each record; the
                    // edited grid is translated back at the end of this iteration.
                    LadderBlockGrid blockGrid = this.m_sToG.Translate(blockId, block.Data, "Project");
                    
                    ResultInfo resultInfo = new ResultInfo(results);
                    // A cell already replaced in this run reuses its stored ResultInfo, keeping
                    // its start index and target instead of reading them again.
                    if (ReplaceResults.ContainsKey(Tuple.Create(blockId, pos)))
                    {
                        resultInfo = ReplaceResults[Tuple.Create(blockId, pos)];
                    }
                    else
                    {
                        if (-1 == index)
                        {
                            resultInfo.SetStartIndex(corrent_index);
                        }
                        else
                        {
                            resultInfo.SetStartIndex(0);
                        }
                        resultInfo.SetTarget(target);
                    }
                    resultInfo.SetFunctionMode(this.GetFunctionMode(iLdBody));
                    if (0 < selectionPosList.Count)
                    {
                        resultInfo.SetIsSelection(true);
                    }
                    var IstBrokenBlock = false;
                    // Edits blockGrid in place and may add entries to IndexDiff when it inserts
                    // columns.
                    this.ReplaceCell(iLdBody,blockGrid, blockId, pos, block.Pos, indexerScriptRecord.SearchFor, indexerScriptRecord.ReplaceWith, instruction, ref resultInfo,ref IndexDiff, ref IstBrokenBlock);
                    // If the cell moved, the record's jump info is rebuilt so it points at the new
                    // column.
                    if(IndexDiff.ContainsKey(pos))
                    {
                        pos = IndexDiff[pos];
                        indexerScriptRecord.SymbolPosition = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId, pos, block.Pos);
                    }
                    // A non-zero record type with an error text marks the record 2, a not-replaced
                    // result marks it -1; either way the block script is not regenerated for this
                    // record.
                    if (0 != resultInfo.GetIstRecordType())
                    {
                        //エラーコード
                        if (!string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                        {
                            indexerScriptRecord.RecordType = 2;
                            indexerScriptRecord.ErrorDescription = resultInfo.GetErrorDescription();
                            continue;
                        }
                        else if (resultInfo.GetIsNotReplaced())
                        {
                            indexerScriptRecord.RecordType = -1;
                            continue;
                        }
                    }
                    // Stored under the possibly moved position, so a later record for the same
                    // cell finds it at its new place.
                    if (ReplaceResults.ContainsKey(Tuple.Create(blockId, pos)))
                    {
                        ReplaceResults[Tuple.Create(blockId, pos)] = resultInfo;
                    }
                    else
                    {
                        ReplaceResults.Add(Tuple.Create(blockId,pos), resultInfo);
                    }
                    if (0 != resultInfo.GetIstRecordType())
                    {
                        indexerScriptRecord.RecordType = 0;
                    }
                    if (!string.IsNullOrEmpty(resultInfo.GetSearchTarget()))
                    {
                        indexerScriptRecord.Target = resultInfo.GetSearchTarget();
                    }

                    //データ更新
                    string blockScriptBuffer = this.m_gToS.Translate(blockGrid);
                    this.m_ladderBlock[blockId].Data = blockScriptBuffer;
                    this.CheckSectionStatement(blockGrid, this.m_ladderBlock[blockId]);
                    
                    if (!replacedBlock.ContainsKey(blockId))
                    {
                        replacedBlock.Add(blockId, this.m_ladderBlock[blockId]);
                    }
                    else
                    {
                        replacedBlock[blockId].Data = blockScriptBuffer;
                    }
                }

                List<string> JoinScriptList = new List<string>();
                // Below Indexer_Remake_count changed blocks each block gets its own indexing
                // entry; at or above it the blocks are only updated and the whole undo/redo
                // indexer is rebuilt after the transaction.
                if (Indexer_Remake_count > replacedBlock.Count)
                {
                    foreach (KeyValuePair<Id, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> element in replacedBlock)
                    {
                        iLdBody.UpdateBlock(element.Key, element.Value.Data, element.Value.RowSize, element.Value.BlockType, element.Value.Translated, true);

                        // Entry format: header script, block position formatted with
                        // indexer_pos_format, block id and new script, joined by
                        // Delimit_Semi_Colon.
                        JoinScriptList.Add(headerscript
                                                    + this.Delimit_Semi_Colon
                                                    + element.Value.Pos.ToString(this.indexer_pos_format, NumberFormat.DefaultInfo)
                                                    + this.Delimit_Semi_Colon
                                                    + element.Key
                                                    + this.Delimit_Semi_Colon
                                                    + element.Value.Data);
                    }
                }
                else
                {
                    foreach (KeyValuePair<Id, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock> element in replacedBlock)
                    {
                        iLdBody.UpdateBlock(element.Key, element.Value.Data, element.Value.RowSize, element.Value.BlockType, element.Value.Translated, true);
                    }
                }

                // Body flags change only when at least one block was rewritten; a run where every
                // record was skipped leaves the compiled and unsaved state as they were.
                if (0 < replacedBlock.Count)
                {
                    iLdBody.CompiledFlag = false;
                    iLdBody.UnsavedStateFlag = true;
                    iLdBody.UpdateModifiedDate();
                }
                // Closed before indexing and notification, and the flag is cleared so the finally
                // block does not end the transaction a second time.
                iLdBody.GetLadderStorage().EndEventTransaction();
                inTransaction = false;

                if (Indexer_Remake_count > replacedBlock.Count)
                {
                    foreach (string indexingData in JoinScriptList)
                    {
                        iLdBody.AddIndexing(indexingData);
                    }
                }
                else
                {
                    iLdBody.UpdateUndoRedoIndexer();
                }

                iLdBody.NotifyReplace();

            }
            catch (LdSearchEngineException ldex)
            {
                StringTable.CreateStringTable(this).GetString(GXW3StringID.Search_Error).Equals(ldex.GetErrorDescription());

                // Every record gets the same record type and error text, including records already
                // replaced before the exception.
                foreach (IResultRecord indexerScriptRecord in results.Records)
                {
                    indexerScriptRecord.RecordType = ldex.GetRecordType();
                    indexerScriptRecord.ErrorDescription = ldex.GetErrorDescription();
                }
            }
            catch (System.Exception)
            {
                // Any other exception only sets record type 3 on the list; individual records keep
                // whatever they had.
                results.RecordType = 3;
            }
            finally
            {
                // Ends a transaction left open when an exception came between begin and end.
                if (inTransaction)
                {
                    iLdBody.GetLadderStorage().EndEventTransaction();
                }
                if (null != iLdBody)
                {
                    iLdBody.GetLadderStorage().ClearSelectionPosList();
                }
                base.SearchDirection = backup;
                // Runs with whatever PreReplace set, including when PreReplace itself threw.
                this.PostReplace(iLdBody, needBlockConvert);
            }
        }

        /// <summary>
        /// 検索セル置換
        /// </summary>
        /// <param name="replaceWith">置換文字列データ</param>
        /// <param name="resultInfo">置換ResultInfos</param>
        private void ReplaceCell(ILdBody iLdBody, LadderBlockGrid grid, Id blockId, GridPos gridPos, double storagePos,string searchFor, string replaceWith, bool instruction, ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff, ref bool IsBrokenBlock)
        {
            // For POU composite grids, the columns beyond the argument area of circuit-block
            // arguments must be empty; otherwise the block is reported as not replaceable and
            // nothing is edited.
            if(grid is PouCompositeGrid)
            {
                PouCompositeGrid pouGrid = grid as PouCompositeGrid;
                
                //メタ入力列数＝指令セルの場所＋無線接続類の数
                pouGrid.Geometry.ColSize = this.GetContactCount() + 2;

                // With 12 columns this is (12 - 1 - 2) / 2 = 4 by integer division, so column 5 is
                // the first column checked.
                int cellArgCount = (pouGrid.Geometry.ColSize - 1 - 2) / 2;
                foreach(ArgGrid inGrid in pouGrid.InGrids)
                {
                    if(inGrid is CircuitBlockArgGrid)
                    {
                        CircuitBlockArgGrid blockgrid = inGrid as CircuitBlockArgGrid;

                        GridPos col = new GridPos(cellArgCount + 1, 0);
                        // An input argument blocks the replace if column cellArgCount+1 in row 0
                        // holds a cell or position (cellArgCount, 1) is connected.
                        if ( (null != blockgrid.FlatGrid.GetCell(col))
                          || blockgrid.FlatGrid.IsConnected(new GridPos(cellArgCount, 1)))
                        {
                            resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                            IsBrokenBlock = true;
                            return;
                        }
                    }
                }

                // Output argument grids are checked in every row of the POU grid's dimension, not
                // only row 0.
                for(int index = 0; index < pouGrid.OutGrids.Count; index++)
                {
                    if(pouGrid.OutGrids[index] is CircuitBlockArgGrid)
                    {
                        CircuitBlockArgGrid blockgrid = pouGrid.OutGrids[index] as CircuitBlockArgGrid;

                        for (int i = 0; i < pouGrid.Dimension.RowSize; i++)
                        {
                            GridPos col = new GridPos(cellArgCount + 1, i);
                            if (null != blockgrid.FlatGrid.GetCell(col))
                            {
                                resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                                IsBrokenBlock = true;
                                return;
                            }
                        }
                    }
                }
            }

            // Mapped through IndexDiff first, since an earlier record in the same block may have
            // shifted this cell.
            if (null != IndexDiff && IndexDiff.ContainsKey(gridPos))
            {
                gridPos = IndexDiff[gridPos];
            }

            //置換対象セルを取得
            LadderCellBase cell = grid.GetCell(gridPos, false);
            
            //取得出来なかったらバイパス
            if (null == cell)
            {
                // A missing cell leaves the grid as it is and reports the replace as impossible;
                // UpdateMCMCRRange is skipped.
                resultInfo.SetErrorDescription(this.m_errMsg_Replace_Impossibility);
                return;
            }

            resultInfo.SetMilCommandName(GetMilCommandName(iLdBody, blockId, grid, gridPos, cell));

            if (instruction)
            {
                //インストラクション置換の場合
                if (cell is SingleCellElementCell)
                {
                    // Instruction text on a single cell is replaced first; if the new element no
                    // longer fits one cell it needs a command cell plus argument cells.
                    this.ReplaceInstCell(searchFor, replaceWith, cell, ref resultInfo);

                    if (!SingleCellElementCell.IsSingleCellElement((cell as SingleCellElementCell).Element))
                    {
                        if (grid is PouCompositeGrid && cell is SingleCellElementCell)
                        {
                            // In a POU grid the arguments must end before the last column and must
                            // not straddle InValueCol; e.g. with 12 columns a command at column 9
                            // with 3 arguments gives 9 + 3 = 12 > 11 and is refused.
                            if ((grid as PouCompositeGrid).Geometry.ColSize - 1 < gridPos.Col + (cell as SingleCellElementCell).Element.Args.Count
                              || (gridPos.Col < (grid as PouCompositeGrid).Geometry.InValueCol && (grid as PouCompositeGrid).Geometry.InValueCol < gridPos.Col + (cell as SingleCellElementCell).Element.Args.Count))
                            {
                                resultInfo.SetErrorDescription(m_erroMsg_Can_Not_Replace);
                                return;
                            }
                        }
                        else if (grid is CircuitBlockGrid && IsExistWrapCell(grid as CircuitBlockGrid))
                        {
                            // In a circuit block holding wrap cells, growing a single cell into a
                            // command cell is refused.
                            resultInfo.SetErrorDescription(this.m_erroMsg_Can_Not_Replace_Wrap);
                            return;
                        }

                        //シングルセルから指令セルに変換
                        this.SetCommandCellFromSingleCell(grid, (cell as SingleCellElementCell).Element, gridPos, ref resultInfo, ref IndexDiff);
                    }
                }
                else if (cell is CommandCell)
                {
                    //置換前の引数数
                    int preArgCount = (cell as CommandCell).ArgumentCount;

                    // Old argument columns are cleared before replacing: coil-type commands delete
                    // the cells, others get horizontal lines so the rung stays connected.
                    for (int i = 1; i <= preArgCount; i++)
                    {
                        //コイル系ならば列削除
                        if ((cell as CommandCell).Element.IsCoil)
                        {
                            grid.DeleteCell(new GridPos(gridPos.Col + i, gridPos.Row));
                        }
                        else
                        {
                            //非コイル系を無線接続するために
                            grid.SetCell(new GridPos(gridPos.Col + i, gridPos.Row), new HLineCell());
                        }
                    }

                    //置換
                    this.ReplaceInstCell(searchFor, replaceWith, cell, ref resultInfo);

                    //置換後の引数数
                    int postArgCount = (cell as CommandCell).ArgumentCount;
                    // If the new instruction fits a single cell, the command cell becomes a
                    // SingleCellElementCell at the same position; the freed argument columns keep
                    // what was set above.
                    if (SingleCellElementCell.IsSingleCellElement((cell as CommandCell).Element))
                    {
                        //命令系なら単独セルに切り替え
                        cell = new SingleCellElementCell((cell as CommandCell).Element);
                        grid.SetCell(gridPos, cell);
                    }
                    else
                    {
                        if (grid is PouCompositeGrid && cell is CommandCell)
                        {
                            // Same fit check as for single cells, using the argument count after
                            // replacement.
                            if ((grid as PouCompositeGrid).Geometry.ColSize - 1 < gridPos.Col + (cell as CommandCell).ArgumentCount
                              || (gridPos.Col < (grid as PouCompositeGrid).Geometry.InValueCol && (grid as PouCompositeGrid).Geometry.InValueCol < gridPos.Col + (cell as CommandCell).ArgumentCount))
                            {
                                resultInfo.SetErrorDescription(this.m_erroMsg_Can_Not_Replace);
                                return;
                            }
                        }
                        else if (grid is CircuitBlockGrid && preArgCount < postArgCount && IsExistWrapCell(grid as CircuitBlockGrid))
                        {
                            resultInfo.SetErrorDescription(this.m_erroMsg_Can_Not_Replace_Wrap);
                            return;
                        }

                        //命令系ならば
                        //置換前の引数数＜置換後の引数数 かつ コイルじゃない
                        if (preArgCount < postArgCount && false == (cell as CommandCell).Element.IsCoil)
                        {
                            //行を挿入
                            this.InsertCol(grid, new GridPos(gridPos.Col + preArgCount + 1, gridPos.Row), postArgCount - preArgCount, ref resultInfo, ref IndexDiff);
                        }

                        // Cells are placed only if InsertCol recorded no error.
                        if(string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                        {
                            //指令セルをセット
                            grid.SetCell(gridPos, cell);

                            //引数の挿入
                            for (int i = 1; i <= postArgCount; i++)
                            {
                                ArgumentCell argCell = new ArgumentCell((cell as CommandCell).Element, i - 1);
                                grid.SetCell(new GridPos(gridPos.Col + i, gridPos.Row), argCell);
                            }

                            if (false == (grid is PouCompositeGrid) && preArgCount < postArgCount)
                            {
                                // Circuit grids widen their dimension by the number of added
                                // arguments; POU grids keep their dimension here.
                                grid.Dimension = new GridDim(grid.Dimension.ColSize + (postArgCount - preArgCount), grid.Dimension.RowSize);
                            }
                        }
                    }
                }
                else if (cell is IstCell)
                {
                    // IstCell takes the text replace overload with no variable.
                    this.ReplaceCell(searchFor, replaceWith, cell, null, ref resultInfo);
                }
                else
                {
                    // Any other cell type cannot take an instruction replace.
                    resultInfo.SetErrorDescription(string.Format(this.m_erroMsg_Can_Not_Replace));
                    return;
                }
            }
            else
            {
                Variable variable = null;
                
                // For operand replace on a POU grid, a variable cell inside an input argument
                // passes that argument grid's label to the text replace.
                if (cell is VariableCell && grid is PouCompositeGrid)
                {
                    var targetGrid = (grid as PouCompositeGrid).GetInArgGrid(gridPos);
                    if (null != targetGrid)
                    {
                        variable = targetGrid.Grid.Label;
                    }
                }

                this.ReplaceCell(searchFor, replaceWith, cell, variable, ref resultInfo);
            }

            //完成したセルを置換
            if (string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
            {
                // Written back only when no error was recorded; UpdateMCMCRRange below runs either
                // way once a cell was found.
                grid.SetCell(gridPos, cell);
            }

            this.UpdateMCMCRRange(iLdBody, cell, grid.Id, gridPos, storagePos);

            return;
        }

        /// <summary>
        /// 単独セルより指令セル生成してセルを完成する
        /// </summary>
        /// <param name="grid">出力先ブロック</param>
        /// <param name="element">指令素子</param>
        /// <param name="pos">以来位置</param>
        private void SetCommandCellFromSingleCell(LadderBlockGrid grid, CircuitElement element, GridPos pos,ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // Both branches insert one column per argument after the command, put a CommandCell at
            // pos and ArgumentCells to its right, but only the circuit branch widens the grid
            // dimension.
            if(grid is PouCompositeGrid)
            {
                    if (0 < element.Args.Count)
                    {
                        this.InsertCol(grid, new GridPos(pos.Col + 1, pos.Row), element.Args.Count, ref resultInfo, ref IndexDiff);
                    }

                    if (string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                    {
                        //指令セルをセット
                        CommandCell ctree = new CommandCell(element);
                        grid.SetCell(pos, ctree);

                        //引数の挿入
                        for (int i = 0; i < element.Args.Count; i++)
                        {
                            ArgumentCell cellArg = new ArgumentCell(element, i);

                            // Argument i goes i + 1 columns right of the command, e.g. a command
                            // at column 3 with 2 arguments fills columns 4 and 5.
                            GridPos argpos = pos.Diff(i + 1, 0);
                            grid.SetCell(argpos, cellArg);
                        }
                    }
            }
            else
            {
                if (0 < element.Args.Count)
                {
                    this.InsertCol(grid, new GridPos(pos.Col + 1, pos.Row),element.Args.Count, ref resultInfo, ref IndexDiff);
                }
                
                if(string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                {
                    //指令セルをセット
                    CommandCell ctree = new CommandCell(element);
                    grid.SetCell(pos, ctree);

                    //引数の挿入
                    for (int i = 0; i < element.Args.Count; i++)
                    {
                        ArgumentCell cellArg = new ArgumentCell(element, i);
                        GridPos argpos = pos.Diff(i + 1, 0);
                        grid.SetCell(argpos, cellArg);
                    }
                }
                    // Widened by the argument count outside the error check above.
                    grid.Dimension = new GridDim(grid.Dimension.ColSize + element.Args.Count, grid.Dimension.RowSize);
            }
        }

        /// <summary>
        /// 単独セルより指令セル生成して列挿入 (シンプルブロック 挿入系は呼び出し側処理)
        /// </summary>
        /// <param name="grid">出力先ブロック</param>
        /// <param name="modelpos">挿入位置</param>
        /// <param name="colcount">挿入列数</param>
        /// <param name="resultInfo">リザルト情報</param>
        private void InsertCol(LadderBlockGrid grid, GridPos modelpos, int colcount, ref ResultInfo resultInfo, ref Dictionary<GridPos, GridPos> IndexDiff)
        {
            // Circuit grids shift columns through InsertColCircuitBlockGrid, which gets no
            // resultInfo; POU grids go through InsertPouCols, which does. Other grid types are
            // left unchanged.
            if(grid is CircuitBlockGrid)
            {
                this.InsertColCircuitBlockGrid(grid as CircuitBlockGrid, modelpos, colcount, ref IndexDiff);
            }
            else if(grid is PouCompositeGrid)
            {
                bool IsArg = false;
                // A column right of InNameCol counts as an argument column, e.g. with InNameCol 2
                // an insert at column 4 passes IsArg true.
                if ((grid as PouCompositeGrid).Geometry.InNameCol < modelpos.Col)
                {
                    IsArg = true;
                }
                InsertPouCols(grid as PouCompositeGrid, modelpos, colcount, IsArg, ref resultInfo, ref IndexDiff);
            }
        }
    }
}
