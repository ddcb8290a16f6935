/*
 * Loads and unloads ladder blocks for one view, keeps the per-view row tables, and answers the
 * editor's queries: argument text next to POU cells, cell text, Tab movement across blocks, and
 * the scope position used for trace display. Several views share one block-to-view-id dictionary
 * held by m_ladderModel, and a block leaves the model only when no view id remains for it. Row
 * ranges are kept per view in m_blockIdToLadderBlockRow and m_ladderBlockRowToBlockIdDictionary.
 * SetPosScope computes m_scopePos, which LoadNewLadderBlock and ReBuildLadderBlockRow pass to the
 * model when they compute block rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using BlockId = Mileria.GXW3.Domain.Managed.Lang.Id;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	

    /// <summary>投入等をするときに考えるクラス</summary>
    public partial class LadderViewModel
    {
        #region メソッド定義

        /// <summary>ブロック追加をする。その際にブロックの行表示用のデータを作る。</summary>
        /// <param name="loadNewBlockIdList"></param>
        /// <returns></returns>
        internal List<BlockId> LoadNewLadderBlock(List<BlockId> loadNewBlockIdList)
        {
            // Sorting by the Top row of each block's range puts the topmost block first, so the
            // start index below is taken from that block and the selection can run downward over
            // the whole list.
            loadNewBlockIdList = loadNewBlockIdList.OrderBy(val => this.GetLadderBlockRow(val).Top).ToList();
            // The start index comes from the topmost id in the sorted list. That many blocks
            // are then selected downward from it, with statement visibility and scope position
            // applied.
            var targetIndex = m_ladderModel.GetLadderBlockIndex(loadNewBlockIdList[0], this.IsStatementVisible, this.m_scopePos);
            return m_ladderModel.SelectLadderBlocks(targetIndex, loadNewBlockIdList.Count, GridModelCommon.Direction.DOWN, this.IsStatementVisible, this.m_scopePos).ToList();
        }
        
        /// <summary>ブロック削除する。その際にブロックの行表示用のデータを削除する。</summary>
        /// <param name="unloadBlockIdList"></param>
        /// <returns></returns>
        protected virtual void UnloadLadderBlock(List<BlockId> unloadBlockIdList)
        {
            // Each id is handled on its own. Ids whose view-id set is missing or lacks this view's
            // id are skipped whole, including the row-table cleanup below.
            foreach (BlockId blockId in unloadBlockIdList)
            {

                // The dictionary is shared by all views. Each block maps to the set of view ids
                // that currently show it.
                var ladderStepIdToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();

                //ラダーブロックのID保持情報のDictionaryにキーが存在して
                //かつ取得したい情報が存在することを確認
                if (ladderStepIdToViewDictionary.ContainsKey(blockId) && ladderStepIdToViewDictionary[blockId].Contains(m_ladderViewModelViewId))
                {
                    //自分のViewIdを削除
                    ladderStepIdToViewDictionary[blockId].Remove(m_ladderViewModelViewId);

                    // A block leaves the model only when the last view lets go of it. For example,
                    // if two views hold a block, the first unload leaves a count of 1 and the
                    // block stays loaded; the second unload brings it to 0 and deselects it.
                    if (ladderStepIdToViewDictionary[blockId].Count == 0)
                    {
                        //自分のViewIdを削除して誰ももっていなければ通常ビューからブロック情報を削除
                        m_ladderModel.DeselectLadderBlock(blockId);

                        //ビューとモデルのDictionaryから削除
                        m_gridPosConverter.RemoveViewModelDictionary(blockId);
                     
                    }

                    // The row tables belong to this view alone, so they are cleared even when
                    // other views still hold the block.
                    if (m_blockIdToLadderBlockRow.ContainsKey(blockId))
                    {
                        var rows = m_blockIdToLadderBlockRow[blockId];

                        int iTop = rows.Top;

                        int iBottom = rows.Bottom;

                        // The range is inclusive. Top 10 and Bottom 12 remove the row keys 10, 11
                        // and 12.
                        for (int i = iTop; i <= iBottom; i++)
                        {
                            if (m_ladderBlockRowToBlockIdDictionary.ContainsKey(i))
                            {
                                m_ladderBlockRowToBlockIdDictionary.Remove(i);
                            }
                        }

                        // The block's own entry is removed last, after its Top and Bottom have
                        // been read to clear the reverse table.
                        m_blockIdToLadderBlockRow.Remove(blockId);
                    }

                }
            }
        }
        

        /// <summary>trans用Listをクリアする</summary>
        public void ClearTransList()
        {
            // Delegates to the grid position converter, which owns the trans list.
            m_gridPosConverter.ClearTransList();
        }

        /// <summary>Viewにロードしている情報をアンロードします</summary>
        public void UnloadLadderViewModel()
        {
            // LD表示を閉じる時はブロック単位の頻度で登録させる。
            m_ladderModel.SendUpdateLadderBlock();

            // The cache is reset before the loaded blocks are collected and unloaded.
            InitializeCache();

            //Viewにロードしているブロック情報をリストにいれて
            var blockIdList = new List<BlockId>();
            // The same shared dictionary that UnloadLadderBlock edits. Only blocks whose set holds
            // this view's id are collected.
            var ladderStepIdToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();

            //unload処理を呼ぶ前にdictionaryを使用してforeachを回ってしまうと
            //unloadしているときにcollectionが変更されたというエラーがでるため一時退避
            foreach (var blockId in ladderStepIdToViewDictionary.Keys.ToArray())
            {
                if (ladderStepIdToViewDictionary[blockId].Contains(m_ladderViewModelViewId))
                {
                    blockIdList.Add(blockId);
                }
            }

            // UnloadLadderBlock removes view ids and may deselect blocks, which changes the shared
            // dictionary. This is why the ids were copied into a separate list first.
            UnloadLadderBlock(blockIdList);
        }    

        /// <summary>
        /// ラダーブロックからGridPosをキーにしたDictionaryを作成する
        /// </summary>
        /// <param name="blockId"></param>
        public void CreateViewModelDictionary(BlockId blockId)
        {
            // GetViewCellList内でtrans情報を作り続けていたら増殖していくので作成時にクリア。
            ClearTransList();
             m_gridPosConverter.CreateViewModelDictionary(blockId);
        }
        
        /// <summary>
        /// 呼ばれたヒョーズ位置から高さ分LDBlock情報リストを取得する処理
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iHeight"></param>
        /// <param name="rowHeightDictionary"></param>
        /// <param name="closeRowList"></param>
        /// <returns></returns>
        public GridModelCommon.BlockRowInfo[] GetBlockRowInfoList(int iMin, int iHeight, Dictionary<int, int> rowHeightDictionary, Dictionary<int, bool> closeRowList)
        {
            // iTemp holds the last non-closed row that still fit. If not even row iMin fits, it
            // stays at iMin and one row is still requested.
            int iTemp = iMin;
            // Closed rows are skipped without using height. The walk stops at the first row with
            // no height entry or at the first row that would push the remaining height below zero.
            for (int i = iMin; i < GetTotalRowCount(); i++)
            {
                if (!closeRowList.ContainsKey(i))//クローズ行でない。
                {
                    // rowHeightDictionaryをチェックしてデータがなかったらBreak(データがない＝行ロードされていない)
                    if (!(rowHeightDictionary.ContainsKey(i)))
                    {
                        break;
                    }

                    iHeight -= rowHeightDictionary[i];

                    if (iHeight < 0)
                    {
                        break;
                    }

                    iTemp = i;
                }
            }
            // The count covers iMin through iTemp, closed rows included. For example, iMin=5,
            // iHeight=50 and heights of 20 for rows 5, 6 and 7 give remaining heights 30 and 10,
            // then -10. The walk breaks with iTemp=6, so LoadLadderBlock(4, 2, DOWN, true, false)
            // is called.
            return this.LoadLadderBlock(iMin - 1, iTemp - iMin + 1, GridModelCommon.Direction.DOWN, true, false);
        }
        /// <summary>
        /// 引数情報取得処理
        /// </summary>
        /// <param name="colNumber"></param>
        /// <param name="blockRowInfoList"></param>
        /// <returns></returns>
        public List<Tuple<string, string>> GetPouText(int colNumber, GridModelCommon.BlockRowInfo[] blockRowInfoList, Dictionary<int, bool> closeRowList)
        {
            List<Tuple<string, string>> ret = new List<Tuple<string, string>>();

            // The geometry is built from the current column count, so the POU argument columns
            // move when the width array changes.
            var gridGeo = new GridModelCommon.FlatGridGeometry(m_ViewColsWidth.Length);

            // Only two columns are accepted. The column just before the output arguments is moved
            // one further left; for example, with PouOutArgStartCol of 10, column 9 becomes 8. The
            // column just after the input arguments is used as it is.
            if (colNumber == gridGeo.PouOutArgStartCol - 1)
            {//出力引数の一列前（演算素子のある列を指定する）
                colNumber--;
            }
            else if (colNumber == gridGeo.PouInArgEndCol + 1)
            {//入力引数の一列後（演算素子のある列を指定する）
                         
            }
            else
            {
                // Any other column yields an empty list.
                return ret;
            }

            foreach (GridModelCommon.BlockRowInfo blockRowInfo in blockRowInfoList)
            {              
                // Each block's rows are scanned at the chosen column. The first POU cell found
                // ends that block's scan, so each block adds at most one POU's arguments.
                for (int rowNumber = 0; rowNumber < blockRowInfo.RowCount; rowNumber++)
                {
                    var viewcell = GetViewCell(blockRowInfo.BlockID, new GridPos(colNumber, rowNumber)); 

                if (viewcell is PouViewCell)
                    {
                        //ブロック下がクローズの場合は取得しない。
                        if(closeRowList.ContainsKey(GetLadderBlockRow(blockRowInfo.BlockID).Bottom+1))
                        {
                            break;
                        }

                        List<PouViewCell.ArgDisplayInfo> argList = new List<PouViewCell.ArgDisplayInfo>();

                        // Inputs are added before outputs, so the result keeps that order for each
                        // POU.
                        argList.AddRange(((viewcell as PouViewCell)).InputVars);
                        argList.AddRange(((viewcell as PouViewCell)).OutputVars);

                        foreach (PouViewCell.ArgDisplayInfo arg in argList)
                        {
                            string type = string.Empty;

                            // A data type name missing from m_variableTypeDictionary leaves the
                            // type as an empty string. The argument is still added.
                            if (m_variableTypeDictionary.ContainsKey(arg.DataTypeName))
                            {
                                m_variableTypeDictionary.TryGetValue(arg.DataTypeName, out type);
                            }

                            ret.Add(new Tuple<string, string>(type, arg.LabelName));
                        }

                        var functionBlockViewCell = viewcell as FunctionBlockViewCell;
                        if (functionBlockViewCell != null)
                        {
                            // For function blocks, public variables come after the arguments, with
                            // an empty type string.
                            foreach (FunctionBlockViewCell.PublicVarDisplayInfo var in functionBlockViewCell.PublicVars)
                            {
                                ret.Add(new Tuple<string, string>(string.Empty, var.LabelName));
                            }
                        }

                            break;
                    }                                  
                }            
            }

            return ret;
        }

        /// <summary>
        /// 指定ブロックのViewCellの文字列を取得する
        /// </summary>
        /// <param name="colNumber"></param>
        /// <param name="rowNumber"></param>
        /// <param name="block"></param>
        /// <returns></returns>
        public Tuple<string, ViewCell> GetCellText(int colNumber, int rowNumber, GridModelCommon.BlockRowInfo block)
        {
            // This default of an empty string and a null cell is returned when the cell type
            // matches no branch or when every name checked is empty.
            Tuple<string, ViewCell> text = new Tuple<string, ViewCell>(string.Empty, null);

            ViewCell viewcell = GetViewCell(block.BlockID, new GridPos(colNumber, rowNumber)); 

            // Types are tested in this order, so a cell that matches an earlier branch never
            // reaches a later one. Within each branch the label name takes priority over the
            // device name.
            if (viewcell is SingleCellElementViewCell)
            {
                if (((viewcell as SingleCellElementViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as SingleCellElementViewCell).LabelName), viewcell);
                }
                else if (((viewcell as SingleCellElementViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as SingleCellElementViewCell).DeviceName), viewcell);
                }
            }
            else if (viewcell is CommandViewCell)
            {
                if (((viewcell as CommandViewCell).CommandName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as CommandViewCell).CommandName), viewcell);
                }
            }
            else if (viewcell is ArgumentViewCell)
            {
                if (((viewcell as ArgumentViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as ArgumentViewCell).LabelName), viewcell);
                }
                else if (((viewcell as ArgumentViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as ArgumentViewCell).DeviceName), viewcell);
                }
            }
            else if (viewcell is VariableViewCell)
            {
                if (((viewcell as VariableViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as VariableViewCell).LabelName), viewcell);
                }
                else if (((viewcell as VariableViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as VariableViewCell).DeviceName), viewcell);
                }
            }
            else if (viewcell is PointerViewCell)
            {
                if (((viewcell as PointerViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as PointerViewCell).LabelName), viewcell);
                }
                else if (((viewcell as PointerViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as PointerViewCell).DeviceName), viewcell);
                }
            }
            else if (viewcell is StepNoViewCell)
            {
                // A StepNo of -1 keeps the empty default. Any other value is shown in parentheses;
                // for example, 25 becomes "(25)".
                if (((viewcell as StepNoViewCell).StepNo) != -1)
                {
                    text = new Tuple<string, ViewCell>("(" + ((viewcell as StepNoViewCell).StepNo).ToString() + ")", viewcell);
                }
            }
            else if (viewcell is McNestNoViewCell)
            {
                if (((viewcell as McNestNoViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as McNestNoViewCell).LabelName), viewcell);
                }
                else if (((viewcell as McNestNoViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as McNestNoViewCell).DeviceName), viewcell);
                }
            }
            else if (viewcell is McNameViewCell)
            {
                if (((viewcell as McNameViewCell).LabelName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as McNameViewCell).LabelName), viewcell);
                }
                else if (((viewcell as McNameViewCell).DeviceName) != string.Empty)
                {
                    text = new Tuple<string, ViewCell>(((viewcell as McNameViewCell).DeviceName), viewcell);
                }
            }

            return text;
        }


        /// <summary>
        /// 与えられた位置の次の論理要素のあるCELLへ遷移します
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <returns>遷移する位置、次の論理要素がなかったら現在の位置を返す</returns>
        public GridModelCommon.CircuitShiftPos GetNextPos(BlockId blockId, GridPos viewPos)
        {
            //次の論理要素があったか
            bool isEnd = true;

            // trans starts as the current position, so it is returned unchanged if no later tab
            // stop exists in this block or any later block.
            GridPos trans = viewPos;
            // The search starts one column on from the current cell, so that cell is not found
            // again.
            viewPos = viewPos.Diff(1, 0);

            while (true)
            {
                // Scans row by row, left to right. The first tab-stop cell found ends both loops
                // through isEnd.
                for (int i = viewPos.Row; i < this.GetLadderBlockRowCount(blockId); i++)
                {
                    for (int j = viewPos.Col; j < m_ViewColsWidth.Length; j++)
                    {
                        ViewCell vcell = GetCell(blockId, new GridPos(j, i));
                        if (vcell != null)//nullなら処理は何もしない
                        {
                            if (this.IsTabStopCell(vcell, new GridPos(j, i)))
                            {
                                trans = new GridPos(j, i);
                                isEnd = false;
                                break;
                            }
                        }
                    }
                    if (!isEnd)
                    {
                        break;
                    }
                    // After the first row, the column start goes back to 0. Only the column part
                    // is used, because the row comes from i.
                    viewPos = new GridPos(0, viewPos.Row);
                }
                if (!isEnd)
                {
                    break;
                }

                // When the block holds no more tab stops, the search moves to the next block of
                // any type and starts again at its top-left.
                BlockId nextBlock = m_ladderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);

                // No next block ends the search, and trans still holds the original position.
                if (nextBlock == null)
                {
                    break;
                }

                blockId = nextBlock;

                viewPos = new GridPos(0, 0);
            }

            return new GridModelCommon.CircuitShiftPos(blockId, trans);
        }
        /// <summary>
        /// 与えられた位置の前の論理要素のあるCELLへ遷移します
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <returns>遷移する位置、前の論理要素がなかったら現在の位置を返す</returns>
        public GridModelCommon.CircuitShiftPos GetPreviousPos(BlockId blockId, GridPos viewPos)
        {
            //次の論理要素があったか
            bool isEnd = true;

            GridPos trans = viewPos;
            // The mirror of GetNextPos. The search starts one column back and walks rows upward
            // and columns leftward.
            viewPos = viewPos.Diff(-1, 0);

            while (true)
            {
                for (int i = viewPos.Row; i >= 0; i--)
                {
                    for (int j = viewPos.Col; j >= 0; j--)
                    {
                        ViewCell vcell = GetCell(blockId, new GridPos(j, i));
                        if (vcell != null)//nullなら処理は何もしない
                        {
                            if (this.IsTabStopCell(vcell, new GridPos(j, i)))
                            {
                                trans = new GridPos(j, i);
                                isEnd = false;
                                break;
                            }
                        }
                    }
                    if (!isEnd)
                    {
                        break;
                    }
                    // After the first row, the column start resets to the last column, so earlier
                    // rows are scanned in full from right to left.
                    viewPos = new GridPos(m_ViewColsWidth.Length - 1, viewPos.Row);
                }
                if (!isEnd)
                {
                    break;
                }

                BlockId nextBlock = m_ladderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.ALL);

                if (nextBlock == null)
                {
                    break;
                }

                blockId = nextBlock;

                // A previous block is entered at its bottom-right cell, its last column and last
                // row.
                viewPos = new GridPos(m_ViewColsWidth.Length - 1, GetLadderBlockRowCount(blockId) - 1);
            }

            return new GridModelCommon.CircuitShiftPos(blockId, trans);

        }

        /// <summary>
        /// TAB遷移が有効か確認する
        /// </summary>
        /// <param name="vCell">TAB遷移させるかどうか判定したいセル</param>
        /// <param name="viewPos">座標情報(Replaceダミーのとき使用)</param>
        /// <returns></returns>
        internal bool IsTabStopCell(ViewCell vCell, GridPos viewPos)
        {
            bool isTabStop = false;

            // The checks run in order, and the first match returns true. Cells that always take a
            // Tab stop come first.
            if (HasValueCell(vCell))
            {
                isTabStop = true;
                return isTabStop;
            }

            // A pointer cell is a stop only when its variable turns into a non-empty user string.
            if (vCell is PointerViewCell && !string.IsNullOrEmpty(m_platformAdapter.VariableToUserString(((PointerViewCell)vCell).Pointer.Variable, false)))
            {
                    isTabStop = true;
                    return isTabStop;
            }

            //Replace Dummy用の特別処理（左で接続している演算素子セルかどうか確認したいので）
            if (viewPos.Row == 0 && (vCell is FunctionBlockViewCell || vCell is FunctionViewCell))
            {
                isTabStop = true;
                return isTabStop;
            }

            // Cells in the column equal to PointerGridGeometry.ColSize never stop just because
            // they connect on the left. In any other column, a left-top or left-bottom connection
            // makes the cell a stop.
            if (GridModelCommon.PointerGridGeometry.ColSize != viewPos.Col)
            {
                // Dummyへのポインタ以外
                if (vCell.IsConnectedToLeftBottom
                    || vCell.IsConnectedToLeftTop)
                {
                    isTabStop = true;
                    return isTabStop;
                }
            }

            return isTabStop;
        }

        
        /// <summary>
        /// 必ずTAB遷移するセルか判定する
        /// </summary>
        /// <param name="vCell"></param>
        /// <returns></returns>
        private bool HasValueCell(ViewCell vCell)
        {

            //dst,ist,end,vcell,src 必ずTAB遷移するのでここで処理
            if (vCell is DstViewCell
                || vCell is EndViewCell
                || vCell is IstViewCell
                || (vCell is ElementViewCell && !(vCell is ArgumentViewCell)) //Elementは非表示の時RD等と区別つかないのでif
                || vCell is SrcViewCell
                || vCell is VariableViewCell)
            {
                // ビューセルもったからOK
                return true;
            }

            // All other cell types fall through to the position-based checks in IsTabStopCell.
            return false;
        }
        
        /// <summary>
        /// 特定のセルを取得する
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="getCellAction">ブロック内のセルを取得する関数</param>
        /// <returns>左上から順に、取得したい条件を満たすセルとその座標</returns>
        internal List<KeyValuePair<GridPos, Cell>> GetCellOfSpecifiedType(BlockId blockId, Predicate<Cell> getCellAction)
        {
            List<KeyValuePair<GridPos, Cell>> cellList = new List<KeyValuePair<GridPos, Cell>>();

            FlatGrid blockFlatGrid;
            // An unknown block id returns an empty list, not null.
            if (m_gridPosConverter.GetViewLadderBlockDictionary().TryGetValue(blockId, out blockFlatGrid))
            {
                // The predicate is applied to each cell of the block's grid in the order the Cells
                // collection enumerates them.
                foreach (var P in blockFlatGrid.Cells.Where(val => getCellAction(val.Value)))
                {
                    cellList.Add(P);
                }
            }
            return cellList;
        }

        /// <summary>
        /// トレース時の表示位置計算用のスコープ位置をセットする
        /// </summary>
        internal void SetPosScope(BlockId blockId)
        {
            // Recomputes only when the scope block changes. Calling again with the same id keeps
            // the current m_scopePos.
            if (m_scopeBlockId != blockId)
            {
                m_scopeBlockId = blockId;
                // スコープ位置計算
                BlockId replaceDummyBlockId;

                // The model returns the scope position and also puts out the replace-dummy block
                // id for this scope.
                m_scopePos = m_ladderModel.CalcPosScope(m_scopeBlockId, out replaceDummyBlockId, this.IsStatementVisible);
                // Stored on the converter so that IsReplaceDummyBlockId can compare against it
                // later.
                m_gridPosConverter.m_replaceDummyBlockId = replaceDummyBlockId;
            }
        }

        /// <summary>
        /// セクションステートメントが可視か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSectionStatementShow()
        {
            // True when a scope block is set and it is not the END block.
            if (m_scopeBlockId != null && !m_scopeBlockId.Equals(m_ladderModel.GetEndBlockId()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// セクションステートメントが可視か判定する END考慮版
        /// </summary>
        /// <returns></returns>
        public bool IsSectionStatementShowWithEnd()
        {
            // Unlike IsSectionStatementShow, the END block counts too: any non-null scope block
            // gives true.
            if (m_scopeBlockId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 引数のidがReplaceダミーのものか確認
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns>そうならtrue</returns>
        internal bool IsReplaceDummyBlockId(BlockId blockId)
        {
            // A null on either side gives false, so two unset ids never count as a match.
            if (m_gridPosConverter.m_replaceDummyBlockId == null || blockId == null)
            {
                return false;
            }
            if (m_gridPosConverter.m_replaceDummyBlockId.Equals(blockId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blockの行の情報を再作成する
        /// </summary>
        internal void ReBuildLadderBlockRow(BlockId BlockId)
        {
            // This first instance is replaced straight away by the initializer below.
            GridModelCommon.BlockGridRowInfo blockRowInfo = new GridModelCommon.BlockGridRowInfo();
            
            // The row range depends on statement visibility and the current scope position. Item1
            // is the top row and Item2 is the bottom row.
            var rows = this.m_ladderModel.LDBody.GetBlockRowRange(BlockId, this.IsStatementVisible, this.m_scopePos);

            blockRowInfo = new GridModelCommon.BlockGridRowInfo()
            {
                BlockID = BlockId,
                Top = rows.Item1,
                Bottom = rows.Item2
            };
            
            // 自動拡張したブロックの行データを更新
            this.m_blockIdToLadderBlockRow.Remove(BlockId);
            // Remove is a no-op for an absent key, and Add would throw on a duplicate, so the two
            // together replace any existing entry.
            this.m_blockIdToLadderBlockRow.Add(BlockId, blockRowInfo);
        }

        #endregion
    }
}
