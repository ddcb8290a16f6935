/*
 * Replaces text inside ladder program cells and works out the position string from which the next
 * search or replace resumes. Replace handles one replacement: it prepares the body through
 * PreReplace and checks the strings. It then decodes the position string into a block id and grid
 * position, turns the stored block data into an editable grid and lets ReplaceCell edit it.
 * Finally it derives the next position, writes the block back and always runs PostReplace in its
 * finally block. BlockReplace follows the same path for a run of replacements, sharing isOpen by
 * ref across calls and closing the body only on the last call or when a call's record type is not
 * Found. The remaining helpers manage the cached block collections, open and close the body,
 * compare operand counts of mnemonic variants and look up elements through EntityProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdSearchEngine : StringSearchEngine
    {
        /// <summary>
        /// 置換処理
        /// </summary>
        /// <param name="result">検索結果</param>
        /// <param name="nextPos">次の置換情報</param>
        /// <param name="instruction">INSTRUCTIONか？</param>
        /// <returns>次の検索の置換箇所</returns>
        private string Replace(ref IResultRecord result, string nextPos, bool instruction)
        {
            // A null result returns before the try block, so neither PreReplace nor PostReplace
            // runs.
            if (result == null)
            {
                return string.Empty;
            }
            // Both are declared outside the try so that the finally block can hand them to
            // PostReplace even when PreReplace throws; in that case iLdBody may still be null, and
            // PostReplace then skips commit and close.
            ILdBody iLdBody = null;
            bool isOpen = false;
            try
            {

                // PreReplace fills iLdBody and isOpen by ref; isOpen later decides in PostReplace
                // whether the body is committed (only when it is false) before being closed.
                PreReplace(result.SearchFor, result.ReplaceWith, result.SearchForElementId, ref iLdBody, ref isOpen, false);
                // 検索文字列、置換文字列チェック
                CheckReplaceString(result.SearchFor, result.ReplaceWith);
                // 検索対象の要素IDからブロックIDと検索位置情報を取得する
                Id blockId;
                GridPos gridPos;

                // 検索情報文字列を辞書に変換
                Dictionary<string, string> StrToDictionary = CreateJumpInfoDictionary(result.SymbolPosition);
                // Either output can come back null when the position string lacks the block or
                // grid part; that case is checked right below.
                JumpInfoTransrator.ToGridPos(StrToDictionary, out blockId, out gridPos);


                // This early return is inside the try, so the finally block still runs PostReplace
                // and the body is closed.
                if (blockId == null || gridPos == null)
                {
                    // 置換対象情報が存在しません。
                    result.RecordType = RecordTypes.Error;
                    return string.Empty;
                }

                string searchInfo = string.Empty;
                int fbFunLabelIndex = -1;
                int nStartIndex = -1;
                // Reading the "PI" entry with the dictionary indexer throws KeyNotFoundException
                // when the key is absent, which the general catch turns into an Error record.
                JumpInfoTransrator.GetSearchInfo(StrToDictionary["PI"], ref searchInfo, ref nStartIndex, ref fbFunLabelIndex);

                // 結果格納に使用する機能を生成 
                ResultInfo resultInfo = new ResultInfo(result);
                // ResultInfo carries the start index, target string and nextPos into ReplaceCell
                // by ref and brings the record type, error text and updated indexes back out.
                resultInfo.SetStartIndex(nStartIndex);
                resultInfo.SetTarget(searchInfo);
                resultInfo.SetIstNextPos(nextPos);

                int posX = -1;
                int posY = -1;
                int side = LadderSearchDefine.HideCellSide_None;
                // The hidden cell values start at -1, -1 and HideCellSide_None; whatever
                // GetHideCellPosInfo leaves in them is stored in resultInfo, where
                // NextPosForReplace later branches on the side.
                JumpInfoTransrator.GetHideCellPosInfo(result.SymbolPosition, ref posX, ref posY, ref side);
                resultInfo.SetHideCellPosX(posX);
                resultInfo.SetHideCellPosY(posY);
                resultInfo.SetHideCellSide(side);

                LadderBlock ladderBlock = GetLadderBlock(blockId, iLdBody);

                // The block's stored string data is translated into a grid that ReplaceCell edits
                // in memory; only if no error description is set is the grid translated back with
                // m_gToS and saved.
                LadderBlockGrid grid =
                        m_sToG.Translate(blockId, ladderBlock.Data, "Project");


                resultInfo.SetFunctionMode(GetFunctionMode(iLdBody));

                // 次置換位置算出用辞書
                Dictionary<GridPos, GridPos> nnrDictionary = new Dictionary<GridPos, GridPos>();
                // ReplaceCell fills nnrDictionary with positions to use in place of recorded ones
                // after the grid has been edited, and sets isNextDown to force advancing to the
                // next cell instead of resuming inside the current one.
                bool isNextDown = false;

                // 置換
                ReplaceCell(iLdBody, grid, blockId, gridPos, ladderBlock.Pos, result.SearchFor, result.ReplaceWith, instruction,
                               ref resultInfo, ref nnrDictionary, ref isNextDown);

                // Any record type other than Found after ReplaceCell leads to computing a new
                // position; a record that is still Found keeps the grid position and returns only
                // the target string.
                if (resultInfo.GetIstRecordType() != RecordTypes.Found)
                {
                    // A non-null nextPos always wins over computing a position from the grid; an
                    // empty nextPos is copied into SymbolPosition unchanged.
                    if (nextPos != null)
                    {
                        if (!string.IsNullOrEmpty(nextPos))
                        {
                            // 検索時に記録した置換対象情報が存在します。
                            //置換箇所に関する情報を得る
                            Id currentId;
                            GridPos currentGridPos;
                            Dictionary<string, string> currentInfo = CreateJumpInfoDictionary(nextPos);
                            JumpInfoTransrator.ToGridPos(currentInfo, out currentId, out currentGridPos);

                            // The remap only applies when the recorded position lies in the block
                            // just edited, since only that block's grid was changed by
                            // ReplaceCell.
                            if (currentId.Equals(blockId))       //BlockIdが同じなら処理実行
                            {
                                if (nnrDictionary.ContainsKey(currentGridPos))
                                {
                                    currentGridPos = nnrDictionary[currentGridPos];
                                    // The remapped position is rebuilt from the body id, block id,
                                    // new grid position and block position, replacing the nextPos
                                    // string that was passed in.
                                    nextPos = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId,
                                                                           currentGridPos, ladderBlock.Pos);

                                }
                            }
                        }


                        result.SymbolPosition = nextPos;
                    }
                    else
                    {
                        // Mil命令が検索文字列群の最終要素だった場合は、継続オペランドの検索が無いので
                        // 位置を移動する処理は行わない
                        //（インデクサーの引数から置換したときも網羅して処理抜けしないように条件追加）
                        if (JumpInfoTransrator.IsExistSearchInfo(result.SymbolPosition) && (!isNextDown))
                        {
                            // 置換後であってもまだ置換対象は存在し、或いは、インデクサーの引数に検索文字列が満たなかった
                            if (grid is PouCompositeGrid && gridPos.Row == 0)
                            {
                                bool isVarRef = false;
                                LadderCellBase ladderCellBase = grid.GetCell(gridPos);
                                if (ladderCellBase is FunctionBlockCell)
                                {
                                    if (((FunctionBlockCell)ladderCellBase).FunctionBlock.Instance is ArrayMember)
                                    {
                                        isVarRef = true;
                                    }
                                }

                                //配列変数のインデックスから検索が始まっていた場合だった場合はスキップしない
                                if (!isVarRef || resultInfo.GetStartIndex() <= -1 || resultInfo.IsNotFound())
                                {
                                    //　表示用のブロックはスキップ
                                    gridPos = NextPosForReplace(grid as PouCompositeGrid, gridPos, ref resultInfo);
                                }
                            }

                            // Format: jump info, then ",", StartIndex_str with the start index,
                            // ",", the target text, ",", FbFunIndex with the label index.
                            // IsExistSearchInfo and GetSearchInfo read these extra fields back on
                            // the next pass.
                            result.SymbolPosition = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId,
                                                                            gridPos, ladderBlock.Pos)
                                                + ","
                                                + LadderSearchDefine.StartIndex_str
                                                + resultInfo.GetStartIndex().ToString()
                                                + ","
                                                + resultInfo.GetTarget()
                                                + ","
                                                + LadderSearchDefine.FbFunIndex
                                                + resultInfo.GetFbFunLabelIndex().ToString();

                        }
                        else
                        {
                            // 置換後は置換対象は存在しない
                            // 現在のグリッド位置を１つ進める
                            GridPos gridPos1 = null;
                            // Without remaining search info the position moves one cell: composite
                            // grids go through NextPosForReplace, other grids move one column, for
                            // example (3,2) to (4,2) forward or (3,2) to (3... (2,2) when the
                            // direction is Up, without wrapping to another row.
                            if (grid is PouCompositeGrid)
                            {
                                // 　隠し表示用のセルはスキップ
                                gridPos1 = NextPosForReplace(grid as PouCompositeGrid, gridPos, ref resultInfo);
                            }
                            else if (SearchDirections.Up != SearchDirection)//AND OR
                            {
                                gridPos1 = new GridPos(gridPos.Col + 1, gridPos.Row);
                            }
                            else
                            {
                                // Replace工程ではBackwardは有り得ないが、念のため
                                gridPos1 = new GridPos(gridPos.Col - 1, gridPos.Row);
                            }

                            result.SymbolPosition = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId,
                                                                           gridPos1, ladderBlock.Pos);
                        }
                    }
                }
                else
                {
                    // 置換しなかった場合は、Gridの移動も抽出位置の移動も行わず、検索再開要求の文字列だけを返す
                    // 置換対象が見つからなかった
                    result.SymbolPosition = resultInfo.GetTarget();
                }


                // An error description set by ReplaceCell means the edited grid is discarded: the
                // block is not written back and the record becomes NotReplaced with that text.
                if (string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                {
                    // ブロック情報更新を行う
                    ladderBlock.Data = m_gToS.Translate(grid);
                    // The section statement check runs after the block data is regenerated, so it
                    // sees the replaced content.
                    CheckSectionStatement(grid, ladderBlock);

                    //データベースにセット
                    iLdBody.UpdateBlock(blockId, ladderBlock.Data, ladderBlock.RowSize, ladderBlock.BlockType, ladderBlock.Translated, true);
                    // The index entry is built as header script, block position formatted with
                    // indexer_pos_format, block id and block data, joined by Delimit_Semi_Colon.
                    iLdBody.AddIndexing(headerscript + Delimit_Semi_Colon + ladderBlock.Pos.ToString(indexer_pos_format, NumberFormat.DefaultInfo)
                                                      + Delimit_Semi_Colon + blockId + Delimit_Semi_Colon + ladderBlock.Data);
                    // Of the two replace methods, only Replace calls NotifyReplace after each
                    // write.
                    iLdBody.NotifyReplace();
                }
                else
                {
                    // 編集文字列が入力できない。
                    result.RecordType = RecordTypes.NotReplaced;
                    result.ErrorDescription = resultInfo.GetErrorDescription();
                }
                return result.SymbolPosition;
            }
            // 前提条件異常
            catch (LdSearchEngineException pe)
            {
                // The exception's record type and text replace the record's; for IDS_ERRMSG_20000
                // an empty string is returned, any other message falls through to return the
                // current SymbolPosition.
                result.RecordType = pe.GetRecordType();
                result.ErrorDescription = pe.GetErrorDescription();

                // バッファ終了は前回の処理（多分置換）の最終要素だったので
                // 抜けるのは正常
                StringTable stringTable = StringTable.CreateStringTable<LdSearchEngine>(this);
                if (stringTable.GetString(GXW3StringID.IDS_ERRMSG_20000)
                    .Equals(pe.GetErrorDescription()))
                {
                    return string.Empty;
                }
            }
            // 内部異常
            catch (System.Exception)
            {
                // Any other exception marks the record Error and leaves SymbolPosition as it was
                // at that point.
                result.RecordType = RecordTypes.Error;
            }
        
            finally
            {
                // 先頭か最後か否か、エラー時は前処理と対にしたいので、isfirstによる前処理でのコミットの抑制チェックは
                // 行わず、単なる開閉で実施します。

                PostReplace(iLdBody, isOpen);
            }
            return result.SymbolPosition;
        }

        /// <summary>
        /// Computes the next cell for composite POU grids, where input and output name columns and
        /// hidden cells break plain column stepping. Forward, with InNameCol 4: column 3 with no
        /// hidden side wraps to (0, row+1); column 4 jumps to (OutNameCol+1, 1); on the Out side,
        /// column OutNameCol+1 moves down a row; otherwise the column increases by one.
        /// </summary>
        private GridPos NextPosForReplace(PouCompositeGrid pouGrid, GridPos gridPos, ref ResultInfo info)
        {
            GridPos o_gridPos = null;
            if (SearchDirections.Up != SearchDirection)//FWD
            {
                if ((LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
                    && pouGrid.Geometry.InNameCol - 1 == gridPos.Col)
                {
                    // Wraps to the first column of the next row, since the column before the input
                    // name column ends the visible part of this row.
                    o_gridPos = new GridPos(0, gridPos.Row + 1);
                }
                else if (pouGrid.Geometry.InNameCol == gridPos.Col)
                {
                    // From the input name column the search continues at row 1 of the column right
                    // after the output names.
                    o_gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1, 1);
                }
                else if (LadderSearchDefine.HideCellSide_Out == info.GetHideCellSide()
                          && pouGrid.Geometry.OutNameCol + 1 == gridPos.Col)
                {
                    // On the hidden output side the column stays fixed at OutNameCol+1 and the row
                    // advances.
                    o_gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1, gridPos.Row + 1);
                }
                else
                {
                    o_gridPos = new GridPos(gridPos.Col + 1, gridPos.Row);
                }
            }
            else//BWD
            {
                //隠し表示箇所が最後尾だった場合
                if ((LadderSearchDefine.HideCellSide_None == info.GetHideCellSide())
                   && pouGrid.Geometry.OutNameCol + 1 == gridPos.Col
                   && pouGrid.OutGrids.Count() != 0)
                {
                    // Backward from the first column after the output names, the hidden X becomes
                    // OutNameCol plus the widest output grid. For example, OutNameCol 5 and output
                    // widths 2 and 4 give 9. The Count check keeps Max from running on an empty
                    // sequence, which would throw.
                    int geoX = pouGrid.OutGrids.Select(ag => ag.Dimension.ColSize)
                                                .Max();

                    o_gridPos = new GridPos(pouGrid.Geometry.OutNameCol + 1,
                                                  gridPos.Row - 1);

                    info.SetHideCellPosX(pouGrid.Geometry.OutNameCol + geoX);
                    info.SetHideCellPosY(gridPos.Row - 1);
                    info.SetHideCellSide(LadderSearchDefine.HideCellSide_Out);
                }
                else if (LadderSearchDefine.HideCellSide_None == info.GetHideCellSide()
                    && pouGrid.Geometry.InNameCol == gridPos.Col)
                {
                    // 入力部の先頭が好きちゃった場合は一番右下に飛ばす
                    o_gridPos = new GridPos(pouGrid.Geometry.InNameCol - 1, pouGrid.Dimension.RowSize);
                }
                else if (LadderSearchDefine.HideCellSide_Out == info.GetHideCellSide())
                {
                    // On the hidden output side the search moves to the last grid column of the
                    // same row.
                    o_gridPos = new GridPos(pouGrid.Geometry.ColSize - 1, gridPos.Row);
                }
                else if (LadderSearchDefine.HideCellSide_In == info.GetHideCellSide())
                {
                    // On the hidden input side the grid cell stays the same and only the hidden X
                    // steps back by one.
                    o_gridPos = gridPos;
                    info.SetHideCellPosX(info.GetHideCellPosX()-1);
                }
                else
                {
                    o_gridPos = new GridPos(gridPos.Col - 1, gridPos.Row);  
                }
            }
            return o_gridPos;
        }


        /// <summary>
        /// ブロック置換処理
        /// </summary>
        /// <param name="result">検索結果</param>
        /// <param name="nextPos">次の置換情報</param>
        /// <param name="instruction">INSTRUCTIONか？</param>
        /// <param name="doFirst">先頭処理実施？</param>
        /// <param name="doLast">最終処理実施？</param>
        /// <param name="isOpen">Ladder Bodyが開かれているか？</param>
        /// <returns>次の検索の置換箇所</returns>
        private string BlockReplace(ref IResultRecord result, string nextPos, bool instruction,
                                    bool doFirst, bool doLast, ref bool isOpen)
        {
            // Same flow as Replace, but meant for a run of calls: doFirst opens the body, doLast
            // closes it, and isOpen is shared by ref between the calls. A null result returns
            // before try, so isOpen stays as it was.
            if (result == null)
            {
                return string.Empty;
            }

            ILdBody iLdBody = null;
            try
            {
                // Only the first call of a run resets isOpen and runs PreReplace; later calls
                // reach the body again by id, because the earlier call's finally block skipped
                // PostReplace.
                if (doFirst)
                {
                    isOpen = false;
                    PreReplace(result.SearchFor, result.ReplaceWith, result.SearchForElementId, ref iLdBody, ref isOpen, false);
                }
                else
                {
                    iLdBody = GetLdBodyElement(result.SearchForElementId);
                }

                // 検索文字列、置換文字列チェック
                CheckReplaceString(result.SearchFor, result.ReplaceWith);
                // 検索対象の要素IDからブロックIDと検索位置情報を取得する
                Id blockId;
                GridPos gridPos;

                // 検索情報文字列を辞書に変換
                Dictionary<string, string> StrToDictionary = CreateJumpInfoDictionary(result.SymbolPosition);
                JumpInfoTransrator.ToGridPos(StrToDictionary, out blockId, out gridPos);

                if (blockId == null || gridPos == null)
                {
                    // 置換対象情報が存在しません。
                    result.RecordType = RecordTypes.Error;
                    return string.Empty;
                }

                string searchInfo = string.Empty;
                int fbFunLabelIndex = -1;
                int nStartIndex = -1;
                JumpInfoTransrator.GetSearchInfo(StrToDictionary["PI"], ref searchInfo, ref nStartIndex, ref fbFunLabelIndex);
                // 結果格納に使用する機能を生成 
                ResultInfo resultInfo = new ResultInfo(result);

                resultInfo.SetStartIndex(nStartIndex);
                resultInfo.SetTarget(searchInfo);
                resultInfo.SetIstNextPos(nextPos);

                // ブロック部分を取得する
                LadderBlock ladderBlock = GetLadderBlock(blockId, iLdBody);

                LadderBlockGrid grid =
                        m_sToG.Translate(blockId, ladderBlock.Data, "Project");
                resultInfo.SetFunctionMode(GetFunctionMode(iLdBody));
                // 次置換位置算出用辞書
                Dictionary<GridPos, GridPos> nnrDictionary = new Dictionary<GridPos, GridPos>();
                bool isNextDown = false;
                // 置換
                ReplaceCell(iLdBody, grid, blockId, gridPos, ladderBlock.Pos, result.SearchFor, result.ReplaceWith, instruction,
                               ref resultInfo, ref nnrDictionary, ref isNextDown);

                if (resultInfo.GetIstRecordType() != RecordTypes.Found)
                {
                    // Unlike Replace, nextPos is used as given, without remapping through
                    // nnrDictionary and without skipping hidden cells.
                    if (nextPos != null)
                    {
                        result.SymbolPosition = nextPos;
                    }
                    else
                    {

                        //Mil命令が検索文字列群の最終要素だった場合は、継続オペランドの検索が無いので
                        //位置を移動する処理は行わない
                        //（インデクサーの引数から置換したときも網羅して処理抜けしないように条件追加）
                        if (JumpInfoTransrator.IsExistSearchInfo(result.SymbolPosition) && (!isNextDown))
                        {
                            // 置換後であってもまだ置換対象は存在、或いは、インデクサーの引数に検索文字列が満たなかった
                            result.SymbolPosition = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId,
                                                                           gridPos, ladderBlock.Pos)
                                                + ","
                                                + LadderSearchDefine.StartIndex_str
                                                + resultInfo.GetStartIndex().ToString()
                                                + ","
                                                + resultInfo.GetTarget()
                                                + ","
                                                + LadderSearchDefine.FbFunIndex
                                                + resultInfo.GetFbFunLabelIndex().ToString();
                        }
                        else
                        {
                            GridPos gridPos1 = null;
                            // Plain column stepping on the same row, for example (3,2) to (4,2)
                            // forward or (2,2) when the direction is Up; no row wrap happens here.
                            if (SearchDirections.Up != SearchDirection) //AND OR
                            {
                                gridPos1 = new GridPos(gridPos.Col + 1, gridPos.Row);
                            }
                            else
                            {
                                // Replace工程ではBackwardは有り得ないが、念のため
                                gridPos1 = new GridPos(gridPos.Col - 1, gridPos.Row);
                            }

                            result.SymbolPosition = JumpInfoTransrator.ToJumpInfoForIndexer(iLdBody.Id, blockId,
                                                                           gridPos1, ladderBlock.Pos);
                        }
                    }
                }
                else
                {
                    // 置換しなかった場合は、Gridの移動も抽出位置の移動も行わず、検索再開要求の文字列だけを返す
                    // 置換対象が見つからなかった
                    result.SymbolPosition = resultInfo.GetTarget();
                }

                // The block is written back and indexed, but NotifyReplace is not called.
                if (string.IsNullOrEmpty(resultInfo.GetErrorDescription()))
                {
                    // ブロック情報更新を行う
                    ladderBlock.Data = m_gToS.Translate(grid);
                    CheckSectionStatement(grid, ladderBlock);
                    //データベースにセット
                    iLdBody.UpdateBlock(blockId, ladderBlock.Data, ladderBlock.RowSize, ladderBlock.BlockType, ladderBlock.Translated, true);
                    iLdBody.AddIndexing(headerscript + Delimit_Semi_Colon + ladderBlock.Pos.ToString(indexer_pos_format, NumberFormat.DefaultInfo)
                                                     + Delimit_Semi_Colon + blockId + Delimit_Semi_Colon + ladderBlock.Data);

                }
                else
                {
                    // 編集文字列が入力できない。
                    result.RecordType = RecordTypes.NotReplaced;
                    result.ErrorDescription = resultInfo.GetErrorDescription();
                }
                return result.SymbolPosition;
            }
            // 前提条件異常
            catch (LdSearchEngineException pe)
            {
                // Handled as in Replace: IDS_ERRMSG_20000 returns an empty string, while other
                // messages return SymbolPosition after the finally block.
                result.RecordType = pe.GetRecordType();
                result.ErrorDescription = pe.GetErrorDescription();

                // バッファ終了は前回の処理（多分置換）の最終要素だったので
                // 抜けるのは正常
                StringTable stringTable = StringTable.CreateStringTable<LdSearchEngine>(this);
                if (stringTable.GetString(GXW3StringID.IDS_ERRMSG_20000).Equals(pe.GetErrorDescription()))
                {
                    return string.Empty;
                }
            }
            // 内部異常
            catch (System.Exception)
            {
                result.RecordType = RecordTypes.Error;
            }
            
            finally
            {
                // 最終処理時に抜ける
                if (doLast || result.RecordType != RecordTypes.Found)
                {
                    // エラー発生の場合もここを通るが、isOpenはfalseに戻す
                    PostReplace(iLdBody, isOpen);
                    isOpen = false;
                }
            }
            return result.SymbolPosition;
        }
        /// <summary>
        /// ブロック検索処理サマリ
        /// </summary>
        /// <param name="elementId">検索対象要素のId</param>
        /// <param name="iLdBody">iLdBody</param>
        private void PreCommon(ulong elementId, ref ILdBody iLdBody)
        {
            // Throws an Error exception when the id does not resolve to a ladder body, so nothing
            // else is prepared; on success the label cache and per-body state are refreshed and
            // both MIL dictionaries are cleared so no entries from an earlier body remain.
            iLdBody = GetLdBodyElement(elementId);
            if (iLdBody == null)
            {
                // Bodyが存在しません
                throw new LdSearchEngineException(RecordTypes.Error);
            }
            UpdateLabelDataCache(iLdBody);
            Initialize(iLdBody.Id);
            m_milCommandDictionary.Clear();
            m_milLocationDictionary.Clear();
        }

        private void PreSearch(string searchFor, ulong elementId, ref ILdBody iLdBody, ref bool isOpen)
        {
            PreCommon(elementId, ref iLdBody);

            try
            {
                // Any failure to open is turned into an LdSearchEngineException with
                // RecordTypes.Error.
                iLdBody.Open();
            }
            catch (System.Exception)
            {
                throw new LdSearchEngineException(RecordTypes.Error);
            }

            IOption ladderOption = this.GetLadderOption();
            // The ShowDeviceComment option is read after the body is open and stored for later
            // searches.
            m_isCommentShow = ladderOption["ShowDeviceComment"];
            // 検索文字列チェック
            CheckSearchString(searchFor);
        }
        private void PostSearch(ILdBody iLdBody, bool isOpen)
        {
            try
            {
                // Cached blocks and the position index are cleared and the body is closed without
                // a commit; any exception is swallowed so cleanup cannot throw out of a caller's
                // finally block.
                if (m_ladderBlock != null)
                {
                    m_ladderBlock.Clear();
                }

                if (m_ladderBlockPosIndex != null)
                {
                    m_ladderBlockPosIndex.Clear();
                }

                if (iLdBody != null)
                {
                    iLdBody.Close();
                }
                m_LadderOption = null;
            }
            catch (System.Exception)
            {
            }
        }
        private void PostReplace(ILdBody iLdBody, bool isOpen)
        {
            try
            {
                // Same cleanup as PostSearch, plus clearing the section statement list; the body
                // is committed before closing only when isOpen is false.
                if (m_ladderBlock != null)
                {
                    m_ladderBlock.Clear();
                }

                if (m_ladderBlockPosIndex != null)
                {
                    m_ladderBlockPosIndex.Clear();
                }
                if (m_sectionstatementList != null)
                {
                    m_sectionstatementList.Clear();
                }
                if (iLdBody != null)
                {
                    if (!isOpen)
                    {
                        iLdBody.Commit();
                    }
                    iLdBody.Close();
                }
                m_LadderOption = null;
            }
            catch (System.Exception)
            {
            }
        }

        private void CheckReplaceString(string searchFor, string replaceWith)
        {
            // 検索文字列チェック
            CheckSearchString(searchFor);

            // 置換文字列チェック
            if (string.IsNullOrEmpty(replaceWith))
            {
                // 編集文字列が入力できない
                throw new LdSearchEngineException(RecordTypes.Error);
            }
        }

        private void CheckSearchString(string searchFor)
        {
            // 検索文字列チェック

            // 検索文字列が入力されていない
            if (string.IsNullOrEmpty(searchFor))
            {
                // 編集文字列が入力できない
                throw new LdSearchEngineException(RecordTypes.Error);
            }
        }

        // 命令の入力チェック
        // 置換を行うと、ニーモニックを変えただけでオペランドの数が
        // 足りない状態のままになります。
        private bool CheckInstruction(ResultInfo resultInfo, string searchFor, string replaceWith)
        {
            //命令語と、オペランド情報の分離
            string[] searchSplit = searchFor.Split(' ');
            // Splitting on single spaces gives the mnemonic plus operands, for example "MOV D0 D1"
            // gives MOV and an operand count of 2. Consecutive spaces produce empty entries that
            // also count as operands.
            string searchMnemonic = searchSplit[0];

            string[] replaceSplit = replaceWith.Split(' ');
            string replaceMnemonic = replaceSplit[0];

            int searchOperandCount = searchSplit.Count() - 1;
            int replaceOperandCount = replaceSplit.Count() - 1;

            // The replacement mnemonic must always exist; the search mnemonic is checked only when
            // it has no operands.
            if (false == IsExistMnemonic(replaceMnemonic)) //存在しないニーモニック
            {
                resultInfo.SetErrorDescription(m_errMsg_Inst_Input);
                return false;
            }
            if (1 == searchSplit.Count() && false == IsExistMnemonic(searchMnemonic))
            {
                resultInfo.SetErrorDescription(m_errMsg_Inst_Input);
                return false;
            }
            // Two bare mnemonics pass without comparing operand counts.
            if (1 == searchSplit.Count() && 1 == replaceSplit.Count())
            {
                //引数ゼロの場合は、チェックを抜ける
                return true;
            }

            //ニーモニックから、引数の数を取得
            //バリエーションがあった場合（ex．０個の場合と、１個の場合で、それぞれ別の情報を使用するもの）
            //は、リストで帰ってくる。

            List<int> searchOperands = GetArgsCount(searchMnemonic);
            List<int> replaceOperands = GetArgsCount(replaceMnemonic);

            // If either mnemonic yields no variants, the check passes.
            if (searchOperands.Count() == 0 || replaceOperands.Count() == 0)
            {
                //存在しないニーモニックの場合（多分これは検査が挿入前なので起こらない
                return true;
            }

            //例外の例外で、ニーモニックのみのperfomやfn1を検索文字列に登録したとき、置換を行うと、不可逆にオペランド無しになってしまうので、
            //その防止の追加。同一ニーモニック内で引数の有無が違っても置換命令したとき、必ず引数を入力していたら、同じなのでOKとする。
            bool variationFlag = false;

            //対象の引数と検査先の引数が存在することを確認
            if (0 != searchOperandCount)
            {
                //マッチするか確認する変数
                foreach (int variation in searchOperands)
                {
                    if (variation == searchOperandCount)
                    {
                        variationFlag = true;
                    }
                }

                if (false == variationFlag)
                {
                    resultInfo.SetErrorDescription(m_errMsg_Inst_Input);
                    return false;
                }
            }

            if (0 != replaceOperandCount)
            {
                //マッチするか確認する変数
                variationFlag = false;
                foreach (int variation in replaceOperands)
                {
                    if (variation == replaceOperandCount)
                    {
                        variationFlag = true;
                    }
                }
                //どのみち存在しないニーモニックだったらバリエーションフラグはfalseになるので
                //ここのスイッチだけでOK
                if (false == variationFlag)
                {
                    resultInfo.SetErrorDescription(m_errMsg_Inst_Input);
                    return false;
                }
            }


            //置換対象が引数ゼロでないとき、置換先が全部０個の場合はエラー
            variationFlag = true;
            foreach (int val in replaceOperands)
            {
                if (0 == val)
                {
                    variationFlag = false;
                }
            }
            if (true == variationFlag && 0 == replaceOperandCount)
            {
                resultInfo.SetErrorDescription(m_errMsg_Diff_Inst_Input);
                return false;
            }

            //置換先が引数ゼロでないとき、置換対象が全部０個の場合はエラー
            variationFlag = true;
            foreach (int val in searchOperands)
            {
                if (0 == val)
                {
                    variationFlag = false;
                }
            }
            if (true == variationFlag && 0 == searchOperandCount)
            {
                resultInfo.SetErrorDescription(m_errMsg_Diff_Inst_Input);
                return false;
            }
            return true;
        }

        // オブジェクト内にラットセルと連続セルが存在しているかチェック
        private bool IsExistWrapCell(CircuitBlockGrid grid)
        {
            bool ret = false;
            // Scans every row and column index from 0 up to and including the dimension sizes, and
            // returns true at the first DstCell or SrcCell found.
            for (int row = 0; row <= grid.Dimension.RowSize; row++)
            {
                for (int col = 0; col <= grid.Dimension.ColSize; col++)
                {

                    LadderCellBase cell = grid.GetCell(new GridPos(col, row));

                    if (cell is DstCell
                        || cell is SrcCell)
                    {
                        return true;
                    }

                }
            }
            return ret;
        }

        private bool IsExistMnemonic(string op)
        {
            // Tries the mnemonic as given, then the upper-cased form with "__16" and "__32"
            // appended. For example, "mov" is tried as "mov", "MOV__16" and "MOV__32".
            string opBeforeCast = op.ToUpper(GXW3CultureInfo.CurrentCulture);
            if (Mnemonic.IsExistMnemonic(op))
            {
                return true;
            }
            if (Mnemonic.IsExistMnemonic(opBeforeCast + "__16"))
            {
                return true;
            }
            if (Mnemonic.IsExistMnemonic(opBeforeCast + "__32"))
            {
                return true;
            }

            return false;
        }

        private List<int> GetArgsCount(string op)
        {
            string opBeforeCast = op.ToUpper(GXW3CultureInfo.CurrentCulture);
            // Collects operand-count variants from the plain name and both suffixed forms into one
            // list, so the same count can appear more than once.
            List<int> ret = Mnemonic.GetArgsCount(op);
            List<int> result1 = Mnemonic.GetArgsCount(opBeforeCast + "__16");
            if (0 != result1.Count())
            {
                ret.AddRange(result1);
            }
            List<int> result2 = Mnemonic.GetArgsCount(opBeforeCast + "__32");
            if (0 != result2.Count())
            {
                ret.AddRange(result2);
            }
            return ret;
        }

        /// <summary>
        /// 要素のIDからLadder Bodyの要素を取得
        /// </summary>
        /// <param name="targetId">Ladder Bodyを取得する要素のID</param>
        /// <returns>Ladder Body</returns>
        private ILdBody GetLdBodyElement(ulong targetId)
        {
            ILdBody ret = null;

            // The element is looked up inside a disposable provider; an id that is not found or is
            // not a ladder body gives null.
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(targetId);
                if (element is ILdBody)
                {
                    ret = element as ILdBody;
                }
                return ret;
            }
        }

        /// <summary>
        /// ボディIDからPouを取得
        /// </summary>
        /// <param name="bodyId"></param>
        /// <returns></returns>
        private ulong GetPouId(ulong bodyId)
        {
            // Returns 0 when the element or its parent is missing; otherwise it returns the
            // parent's id.
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(bodyId);
                if (element == null)
                {
                    return 0;
                }
                if (element.Parent == null)
                {
                    return 0;
                }
                return element.Parent.Id;
            }
        }
        /// <summary>
        /// Pou のIDからLocalLabelIDを取得
        /// </summary>
        /// <param name="pouId"></param>
        /// <returns></returns>
        public ulong GetHeaderId(ulong pouId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement element = provider.FindElement(pouId);
                if (element == null)
                {
                    return 0;
                }
                // Returns the id of the first LocalLabel child of the element, or 0 when the
                // element or that child is missing.
                IElement header = element.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                if (header == null)
                {
                    return 0;
                }
                return header.Id;
            }
        }

        /// <summary>
        /// CPU情報を取得する
        /// </summary>
        /// <returns>CPU情報</returns>
        private int GetCpuId()
        {
            // Requires exactly one Project element under the "Project" root; none or several throw
            // an Error exception, and otherwise its PCType is returned.
            EntityProvider enittyprovider = new EntityProvider();

            IRoot iroot = enittyprovider.FindRoot("Project");
            if (iroot == null)
            {
                throw new LdSearchEngineException(RecordTypes.Error);
            }

            IElement[] iProject = iroot.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

            // CPUが存在しない
            if (iProject == null || iProject.Length < 1)
            {
                throw new LdSearchEngineException(RecordTypes.Error);
            }

            // Project要素が一つじゃない
            if (iProject.Length != 1)
            {
                throw new LdSearchEngineException(RecordTypes.Error);
            }
            return (iProject[0] as IProject).PCType;
        }
    }
}
