/*
 * Builds, for one model row, a new list of (edit position, second position, view cell) tuples in
 * which entries from a start index onward are moved right by a running shift count so that filler
 * cells can be put in front of them; the drawn cells themselves are not moved here.
 * CreateShiftTransListAtModelRow walks the input once and hands each entry from the start index to
 * CreateShiftTransListAfterShiftStartIndex. That method tries the argument-offset, static-cell,
 * filler and overflow helpers in turn before shifting the cell. The shift count, the remaining
 * filler count and the overflow count are passed by ref, so each later entry sees the changes made
 * for earlier ones. Known overflow positions are read from m_overFlowCell, keyed by model row and
 * then edit row, while new ones are gathered in a dictionary that is registered at the end.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	public partial class GridPosConverter
	{
        #region 行シフトに必要なtransListのEdit座標を計算する

        //EditGrid行をシフトした際に、必要なModelGrid行のtransListのEdit座標を生成する
        private List<Tuple<GridPos, GridPos, ViewCell>> CreateShiftTransListAtModelRow(
                CircuitBlockGrid circuitBlock,
                int transRowOrigin, int modelRow,
                List<Tuple<GridPos, GridPos, ViewCell>> transList,
                int maxOverCount,
                int maxOverModelRow,
                int startIndex)
        {
            // 実際の描画セルのシフトはこのメソッドでは行わない

            System.Diagnostics.Debug.Assert(startIndex >= 0);
            var dbg_blockId = circuitBlock.Id;
            // Output list; the input list is only read, never modified.
            List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList = new List<Tuple<GridPos, GridPos, ViewCell>>();

            // shiftCount is the column offset added to each shifted cell; it grows when filler
            // cells are inserted before a command and shrinks when an overflow cell is kept in
            // place.
            int shiftCount = maxOverCount;
            int iCurRow = -1;
            // Number of filler cells still to insert, starting at maxOverCount; each one consumed
            // lowers it by one.
            int restComplement = maxOverCount;
            int overCount = 0;
            int overIndex = -1;

            // Filler positions that spill into overflow during this pass, keyed by edit row; they
            // are registered only after the whole list is processed.
            Dictionary<int, List<GridPos>> overFlowNew = new Dictionary<int, List<GridPos>>();
            // Sets overCount and overIndex only if m_overFlowCell already has entries for this
            // model row and the start row; otherwise they stay 0 and -1, and the overflow branch
            // below is never taken.
            GetOverFlowInfomationOwnModel(transRowOrigin, modelRow, transList, ref overCount, ref overIndex);

            var firstArg = transList[startIndex];
            for (int index = 0; index < transList.Count; index++)
            {
                Tuple<GridPos, GridPos, ViewCell> transInfo = transList[index];
                if (iCurRow != transInfo.Item1.Row)
                {
                    iCurRow = transInfo.Item1.Row;

                }
                // Entries before startIndex are copied unchanged, so only the tail of the list is
                // shifted.
                if (startIndex > index)
                {
                    shiftTransList.Add(transInfo);
                    continue;
                }

                // A false result stops the whole walk, so any remaining entries are left out of
                // the output list.
                if (!CreateShiftTransListAfterShiftStartIndex(
                        circuitBlock, modelRow
                        , ref shiftCount, ref restComplement, ref overCount, transList
                        , startIndex, index, overIndex, overFlowNew, shiftTransList))
                {
                    break;
                }
            }

            // Additions were not made in position order (fillers, wrapped cells), so the list is
            // re-sorted; the key Col + width * Row gives row-major order while Col stays below
            // ViewColsWidth.Length, e.g. width 12, (row 1, col 3) gives 15 and sorts after (row 0,
            // col 11) at 11.
            shiftTransList = shiftTransList
                .OrderBy(p => p.Item1.Col + ViewColsWidth.Length * p.Item1.Row)
                .ToList();

            // These three run in this order on the sorted list: column adjustment, then the
            // consistency check, then registration of the new overflow positions gathered during
            // the walk.
            CreateShiftTransListOnAdjustMaxTransColByRow(shiftTransList);
            CheckConsistencyShiftTransListWithCorrect(circuitBlock, shiftTransList);
            AddOverFlowCellForShiftTransList(modelRow, overFlowNew);
            return shiftTransList;
        }

        /// <summary>
        /// Looks up the overflow cells recorded for this model row on the edit row transRowOrigin.
        /// overIndex becomes the list index of the leftmost of those cells, or -1 if that cell is
        /// not in transList. overCount becomes how many there are.
        /// </summary>
        private void GetOverFlowInfomationOwnModel(int transRowOrigin, int modelRow, List<Tuple<GridPos, GridPos, ViewCell>> transList, ref int overCount, ref int overIndex)
        {
            if (m_overFlowCell.ContainsKey(modelRow))
        {
                if (m_overFlowCell[modelRow].ContainsKey(transRowOrigin))
                {
                    // The smallest recorded column marks where overflow begins on that row.
                    int overCol = m_overFlowCell[modelRow][transRowOrigin].Min(p => p.Col);

                    if (0 <= overCol)
                    {
                        // はみ出し情報を持っているなら
                        // シフト後の最大桁を調整するための情報を取得
                        overIndex = transList.FindIndex(p => p.Item1.Row == transRowOrigin && p.Item1.Col == overCol);
                    }

                    // overCount is set even when overCol is negative, so the count can be positive
                    // while overIndex stays -1.
                    overCount = m_overFlowCell[modelRow][transRowOrigin].Count;
                }
            }
        }

        /// <summary>
        /// Handles one entry at or after startIndex and returns false only when the entry cannot be
        /// placed, which ends the caller's loop. Each earlier check that returns true means the
        /// entry has already been written to shiftTransList.
        /// </summary>
        private bool CreateShiftTransListAfterShiftStartIndex(
            CircuitBlockGrid circuitBlock, 
            int modelRow,
            ref int shiftCount,
            ref int restComplement,
            ref int overCount,
            List<Tuple<GridPos, GridPos, ViewCell>> transList,
            int startIndex,
            int index,
            int overIndex,
            Dictionary<int, List<GridPos>> overFlowNew,
            List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            Tuple<GridPos, GridPos, ViewCell> transInfo = transList[index];
            int skipCount = 0;

            // Here true means the entry was copied unchanged; false means not handled yet.
            if (CreateShiftTransListOnOffsetArgument(transList, startIndex, index, transInfo, shiftTransList)) return true;
            if (CreateShiftTransListOnStaticCells(circuitBlock, transList, index, transInfo, shiftTransList)) return true;

            // While fillers remain, each entry either consumes one filler slot or, from the
            // overflow index onward, is kept in place.
            if (0 < restComplement)
            {
                // はみ出し位置以降のセルは補完せずにそのまま登録する
                if (-1 != overIndex && 0 < overCount && (overIndex <= index))
                {
                    // Keeping an overflow cell in place uses up one unit of shift, one filler slot
                    // and one overflow cell together.
                    shiftCount -= 1;
                    restComplement -= 1;
                    overCount -= 1;
                    shiftTransList.Add(transInfo);

                    return true;
                }
                else
                {
                    // A filler is inserted at this entry's position and the entry itself then
                    // continues below to be shifted right.
                    if (CreateShiftTransListOnComplement(circuitBlock, modelRow, transList, transInfo, shiftTransList))
                    {
                        restComplement -= 1;
                    }
                    else return false;
                }
            }
            else
            {
                // With no fillers left, an entry that is itself a recorded overflow cell is copied
                // unchanged and finished; otherwise skipCount receives how many overflow cells lie
                // to its right when a command would reach them.
                if (!CanShiftTransListForComplementCells(modelRow, ref skipCount, transInfo, shiftCount, shiftTransList))
                {
                    return true;
                }
            }

            // May append HLine or Blank fillers up to the last column and raise shiftCount by one
            // per filler, so the command lands past them.
            CreateShiftTransListOnCommandViewCell(modelRow, transList, transInfo, ref shiftCount, skipCount, shiftTransList, overFlowNew);

            // skipCount widens the shift only for this entry and is taken off again afterwards,
            // while the filler increments made above remain for later entries.
            shiftCount += skipCount;
            if (!CreateShiftTransListOnShiftCells(circuitBlock, modelRow, transList, transInfo, shiftCount, shiftTransList))
            {
                return false;
            }
            shiftCount -= skipCount;
            skipCount = 0;

            return true;
        }

        /// <summary>
        /// Inserts one filler at the current entry's edit position. Its style copies the last
        /// output entry, so a run of Blank or Dummy cells stays Blank or Dummy; any other last
        /// entry gives a horizontal line.
        /// </summary>
        private bool CreateShiftTransListOnComplement(CircuitBlockGrid circuitBlock, int modelRow, List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // 列にあわせて描画用セルなどを補完する
            var newCell = CreateViewCellInstance(new HLineCell());
            // Last() requires shiftTransList to already hold at least one entry.
            var lastCellInfo = shiftTransList.Last();	// シフトしたリストの最後の列
            if (lastCellInfo.Item3 is BlankViewCell)
            {
                newCell = CreateViewCellInstance(new BlankCell());
            }
            else if (lastCellInfo.Item3 is DummyViewCell)
            {
                newCell = CreateViewCellInstance(new DummyCell());
            }

            // A filler has no second position, shown by (-1, -1), and is placed with a shift of 0,
            // i.e. exactly where the current entry was.
            Tuple<GridPos, GridPos, ViewCell> newTransInfo = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(transInfo.Item1.Col, transInfo.Item1.Row), new GridPos(-1, -1), newCell);
            return CreateShiftTransListOnShiftCells(circuitBlock, modelRow, transList, newTransInfo, 0, shiftTransList);
        }

        /// <summary>
        /// Applies only when the entry at startIndex is an argument cell. A command or argument
        /// entry is kept in place if its owning command starts at or before startIndex. Returning
        /// false means "not handled", not "stop".
        /// </summary>
        private bool CreateShiftTransListOnOffsetArgument(List<Tuple<GridPos, GridPos, ViewCell>> transList, int startIndex, int index, Tuple<GridPos, GridPos, ViewCell> transInfo, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // Other cell kinds, and every entry when the start entry is not an argument, fall
            // through to the later checks.
            if (transList[startIndex].Item3 is ArgumentViewCell)
            {
                // １行目に引数のみの行が存在する場合
                if ((transInfo.Item3 is CommandViewCell)
                || (transInfo.Item3 is ArgumentViewCell))
                {
                    int position = 0;
                    // １列目がCommand
                    if (transInfo.Item3 is CommandViewCell)
                    {
                        position = index;
                    }
                    // １列目がArgument(１行目に他の命令の引数始点が存在する場合)
                    else if (transInfo.Item3 is ArgumentViewCell)
                    {
                        var argArg = transInfo.Item3 as ArgumentViewCell;
                        // Offset + 1 steps back from an argument to its command, e.g. an argument
                        // at index 7 with Offset 1 gives position 5.
                        position = index - (argArg.Offset + 1);
                    }
                    // Example: startIndex 5 and position 5 keeps the entry in place, while
                    // position 7 leaves it to be shifted as part of a later command.
                    if (startIndex < position)
                    {
                        // 再チェックへ (command + offset 単位での行シフト)
                        return false;
                    }
                    shiftTransList.Add(transInfo);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Column position within a view row is Col modulo the row width. Entries in the pointer
        /// columns, a Dst cell in the first column after them and a Src cell at the Src position
        /// are not shifted. The true result tells the caller the entry is already handled.
        /// </summary>
        private bool CreateShiftTransListOnStaticCells(CircuitBlockGrid circuitBlock, List<Tuple<GridPos, GridPos, ViewCell>> transList, int index, Tuple<GridPos, GridPos, ViewCell> transInfo, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // Stays false for any cell that matches none of the cases, so the caller goes on to
            // shift it.
            bool execute = false;

            // ポインタ列より左のセルはそのまま登録
            if (GridModelCommon.PointerGridGeometry.ColSize > (transList[index].Item1.Col % ViewColsWidth.Length))
            {
                shiftTransList.Add(transInfo);
                execute = true;
            }
            // 行の先頭列のDstセル
            else if (GridModelCommon.PointerGridGeometry.ColSize == (transList[index].Item1.Col % ViewColsWidth.Length)
                && transList[index].Item3 is DstViewCell)
            {
                CreateTransListOnTopColForDst(
                    shiftTransList, circuitBlock,
                    transInfo.Item1.Col, transInfo.Item1.Row);
                execute = true;
            }
            // 最終列のSrcセル
            else if (IsSrcViewPos(transList[index].Item1) && transList[index].Item3 is SrcViewCell)
            {
                CreateTransListOnLastColForSrc(
                    shiftTransList, circuitBlock,
                    transInfo.Item1.Col, transInfo.Item1.Row,
                    transInfo.Item2.Col, transInfo.Item2.Row,
                    false);
                execute = true;
            }
            else if (transList[index].Item3 is BlankViewCell || transList[index].Item3 is DummyViewCell)
            {
                // The Blank/Dummy helper sets execute itself, only for the first and last view
                // columns.
                CreateShiftTransListOnStaticCellsForBlankOrDummy(index, transList, transInfo, ref execute, shiftTransList);
            }
            return execute;
        }

        /// <summary>
        /// A Blank or Dummy entry in the first column after the pointer area is kept. One in the
        /// last view column is kept only when another entry follows it in transList, so a trailing
        /// last-column entry is left to be shifted.
        /// </summary>
        private void CreateShiftTransListOnStaticCellsForBlankOrDummy(int index, List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo, ref bool execute, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // Dummy,Blankセル

            // 行の先頭列がBlankの場合、そのまま登録
            if (GridModelCommon.PointerGridGeometry.ColSize == transList[index].Item1.Col % ViewColsWidth.Length)
            {
                shiftTransList.Add(transInfo);
                execute = true;
            }
            // 最終列のセル
            else if ((ViewColsWidth.Length - 1) == transList[index].Item1.Col % ViewColsWidth.Length
                // 後続のセルが存在しているなら
                && (index + 1) < transList.Count)
            {
                shiftTransList.Add(transInfo);
                execute = true;
            }
        }

        /// <summary>
        /// Moves one entry right by shiftCount on its own row, lets CreateShiftTransListOnNextRow
        /// settle the final row and column, and appends it with its second position and view cell
        /// unchanged. Returns false when that helper refuses the position.
        /// </summary>
        private bool CreateShiftTransListOnShiftCells(CircuitBlockGrid circuitBlock, int modelRow, List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo, int shiftCount, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // 列オフセットを加算
            int row = transInfo.Item1.Row;
            // Example: an entry at column 4 with shiftCount 3 gets column 7 before any row change.
            int col = transInfo.Item1.Col + shiftCount;
            // 座標計算時に配列からはみ出さないように、最終列は考慮しない
            int restMostCol = col;
            // For cells where CanCreateShiftTransListLastViewCell is true, the column checked
            // against the row end is one less, so a cell that fits up to the last column is not
            // counted as out of range.
            if (CanCreateShiftTransListLastViewCell(transInfo.Item3))
            {
                restMostCol -= 1;
            }
            // 出力先の行・列を次の行へ送る
            if (!CreateShiftTransListOnNextRow(circuitBlock, transList, transInfo, ref row, ref col, restMostCol, shiftTransList))
            {
                return false;
            }

            // 行・列の加算オフセットで配置移動した描画オブジェクトリストを登録
            Tuple<GridPos, GridPos, ViewCell> newTransInfo = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(col, row), transInfo.Item2, transInfo.Item3);
            // A new tuple is created, so the input entry is never changed.
            shiftTransList.Add(newTransInfo);

            return true;
        }

        /// <summary>
        /// Acts only when overflow cells are recorded for this model row and the entry's edit row.
        /// It returns false after copying the entry unchanged when the entry is itself an overflow
        /// cell. Otherwise it returns true and reports, through the ref argument, how many overflow
        /// cells a command's span reaches.
        /// </summary>
        private bool CanShiftTransListForComplementCells(int modelRow,ref int overflowIndexFromParamPosition, Tuple<GridPos, GridPos, ViewCell> transInfo, int shiftCount, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            if (m_overFlowCell.ContainsKey(modelRow))
            {
                if (m_overFlowCell[modelRow].ContainsKey(transInfo.Item1.Row))
                {
                    GridPos firstOverFlowCell =
                        m_overFlowCell[modelRow][transInfo.Item1.Row].FirstOrDefault(p => (p.Row == transInfo.Item1.Row) && (p.Col == transInfo.Item1.Col));
                    if (null != firstOverFlowCell)
                    {
                        shiftTransList.Add(transInfo);
                        return false;
                    }
                    
                    // Only commands count their arguments; any other cell uses 0, so only its own
                    // shifted column is checked.
                    int argumentCount = 0;
                    if (transInfo.Item3 is CommandViewCell)
                    {
                        var commandCell = transInfo.Item3 as CommandViewCell;
                        // 命令の引数分のスキップ
                        argumentCount = commandCell.ArgumentCount;
                    }
                    // The reset happens only inside this branch; without overflow data the
                    // caller's value, set to 0 before the call, is left as is.
                    overflowIndexFromParamPosition = 0;

                    var firstOutFlowCel = m_overFlowCell[modelRow][transInfo.Item1.Row].FirstOrDefault(p => (p.Row == transInfo.Item1.Row) && ((p.Col > (transInfo.Item1.Col))) && !(p.Col > (transInfo.Item1.Col + shiftCount + argumentCount)));
                    // Example: entry at column 4, shiftCount 2, 1 argument checks columns 5 to 7;
                    // overflow cells at 6 and 9 hit column 6, so the result is 2, the count of all
                    // overflow cells right of column 4.
                    if (null != firstOutFlowCel)
                    {
                        // 命令がはみ出し列に掛かる場合
                        overflowIndexFromParamPosition = m_overFlowCell[modelRow][transInfo.Item1.Row].Count(
                                    p => (p.Row == transInfo.Item1.Row) && ((p.Col > (transInfo.Item1.Col))));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 命令が最終列を超える場合、最終列までの列にHLineCellまたはBlankCellを補完する
        /// </summary>
        /// <param name="modelRow"></param>
        /// <param name="transList"></param>
        /// <param name="transInfo"></param>
        /// <param name="shiftCount"></param>
        /// <param name="overflowIndexFromParamPosition"></param>
        /// <param name="shiftTransList"></param>
        /// <param name="overFlowNew"></param>
        private void CreateShiftTransListOnCommandViewCell(int modelRow, List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo, ref int shiftCount, int overflowIndexFromParamPosition, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList, Dictionary<int, List<GridPos>> overFlowNew)
        {
            // Only command cells are checked; any other entry leaves shiftCount and the lists
            // untouched.
            if (transInfo.Item3 is CommandViewCell)
            {
                var cell = transInfo.Item3 as CommandViewCell;
                int adjustLastCelll = 0;
                // A coil's end needs one column less, so -1 is applied before the compare.
                if (cell.Element.IsCoil)
                {
                    adjustLastCelll = -1;
                }
                // Example: width 12, so the last column is 11. A command at 7 with shift 1 and 3
                // arguments gives 11 >= 11, so columns 8 to 10 are filled and shiftCount grows by
                // 3 if none were filled before.
                if ((transInfo.Item1.Col + shiftCount + overflowIndexFromParamPosition
                        + cell.ArgumentCount + adjustLastCelll) >= (ViewColsWidth.Length - 1))
                {
                    // 最終列以下のcol位置を補完で登録
                    for (int col = (transInfo.Item1.Col + shiftCount); col < (ViewColsWidth.Length - 1); col++)
                    {
                        // 補完済みの位置には登録しない
                        if (IsAlreadyExistComplementCells(modelRow, transInfo, col)) continue;

                        // A Blank directly left of the command on the same row means fillers are
                        // Blank instead of horizontal lines.
                        var emptyCell = transList.FirstOrDefault(
                            p => (p.Item1.Row == transInfo.Item1.Row) && (p.Item1.Col == ((transInfo.Item1.Col - 1))) && ((p.Item3) is BlankViewCell));

                        if (null == emptyCell)
                        {
                            Tuple<GridPos, GridPos, ViewCell> newTransInfo = new Tuple<GridPos, GridPos, ViewCell>(
                                new GridPos(col, transInfo.Item1.Row),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new HLineCell()));
                            shiftTransList.Add(newTransInfo);
                        }
                        else
                        {
                            Tuple<GridPos, GridPos, ViewCell> newTransInfo = new Tuple<GridPos, GridPos, ViewCell>(
                                new GridPos(col, transInfo.Item1.Row),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new BlankCell()));
                            shiftTransList.Add(newTransInfo);
                        }

                        // Each filler is recorded as a new overflow position for its edit row, and
                        // shiftCount grows by one so the command is placed after it. The loop's
                        // start column was fixed before these increments.
                        AddOverFlowCellForShiftTransList(transInfo.Item1.Row, col, overFlowNew);
                        shiftCount += 1;
                    }
                }
            }
        }

        #endregion
    }
}
