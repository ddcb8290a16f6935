/*
 * Builds and repairs the shift list used when ladder cells are pushed right past the right edge of
 * the display grid and wrap onto a following row. Each entry is a tuple of display position,
 * source model position and view cell. The code treats the list as flat, with ViewColsWidth.Length
 * entries per display row, so index row*width+col locates a cell. CreateShiftTransListOnNextRow
 * moves to the next row on a wrap and, when that row is in neither list yet, appends its fixed
 * header cells and wrap entries. CreateShiftTransListOnAdjustMaxTransColByRow pads the tail with
 * blanks, and CheckConsistencyShiftTransListWithCorrect then normalizes Dummy and Blank cells row
 * by row. Wrapped positions are first gathered in a per-row dictionary and later committed to the
 * shared m_overFlowCell store through AddOverFlowCell.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using HiddenCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.HiddenCell;
using SerializationLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using DstCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.DstCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class GridPosConverter
    {
        /// <summary>
        /// 表示プログラムの table に標示されているラダーの右端で折り返されているセルの情報_2
        /// </summary>
        /// <param name="modelRow"></param>
        /// <param name="transInfo"></param>
        /// <param name="complementCol"></param>
        /// <returns></returns>
        private bool IsAlreadyExistComplementCells(int modelRow, Tuple<GridPos, GridPos, LadderViewCell.ViewCell> transInfo, int complementCol)
        {
            //overFlowCell.ContainsKey 未定義チェック
            //overFlowCell[modelRow].ContainsKey 未定義チェック
            if (m_overFlowCell.ContainsKey(modelRow) && m_overFlowCell[modelRow].ContainsKey(transInfo.Item1.Row))
            {
                // Looks in the overflow cells stored for this model row under the display row of
                // transInfo's first position; both keys are checked first because the dictionary
                // indexer throws on a missing key.
                GridPos complementCell = m_overFlowCell[modelRow][transInfo.Item1.Row].FirstOrDefault(p => p.Row == transInfo.Item1.Row && p.Col == complementCol);
                // The cast to object makes this a reference null test that no == operator defined
                // for GridPos can change.
                if (null != (object)complementCell)
                {
                    return true;
                }
            }
            // Returns false both when either dictionary level lacks the key and when the list has
            // no entry at complementCol.
            return false;
        }

        
        /// <summary>
        /// Stages one wrapped position in overFlowNew, keyed by display row, without touching
        /// m_overFlowCell; duplicates are not filtered, so adding the same column twice stores it
        /// twice.
        /// </summary>
        private void AddOverFlowCellForShiftTransList(int transRow, int overTransCol, Dictionary<int, List<GridPos>> overFlowNew)
        {
            if (!overFlowNew.ContainsKey(transRow))
            {
                overFlowNew.Add(transRow, new List<GridPos>());
            }

            // GridPos takes the column first, then the row.
            overFlowNew[transRow].Add(new GridPos(overTransCol, transRow));
        }

        /// <summary>
        /// Commits every staged position to the overflow store for modelRow through
        /// AddOverFlowCell, row by row in dictionary order; call it only after staging is complete,
        /// since overFlowNew must not change while it is being enumerated.
        /// </summary>
        private void AddOverFlowCellForShiftTransList(int modelRow, Dictionary<int, List<GridPos>> overFlowNew)
        {
            foreach (KeyValuePair<int, List<GridPos>> pair in overFlowNew)
            {
                foreach (GridPos gridPos in pair.Value)
                {
                    AddOverFlowCell(modelRow, pair.Key, gridPos.Col);
                }
            }
        }

        /// <summary>
        /// Decides whether the last view cell may be moved right. A coil single-cell element
        /// qualifies, and any other kind of view cell is passed to
        /// CanRegistrationLastViewCellForInstruction. A single-cell element that is not a coil
        /// returns false without reaching the instruction check.
        /// </summary>
        internal bool CanCreateShiftTransListLastViewCell(ViewCell ladderCell)
        {
            // 最終のセルがコイルだったら、右に移動させる。
            if (ladderCell is SingleCellElementViewCell)
            {
                if (((SingleCellElementViewCell)ladderCell).Element.IsCoil == true)
                {
                    return true;
                }
            }
            else if (CanRegistrationLastViewCellForInstruction(ladderCell) == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles a wrap at the right edge: when wrapCol has reached the last display column,
        /// afterRow moves one row down and afterCol is rebased onto that row. Returns false only
        /// when a new row would be needed but CanCreateShiftTransListOnNextRow refuses it, and by
        /// then afterRow has already been incremented.
        /// </summary>
        private bool CreateShiftTransListOnNextRow(CircuitBlockGrid circuitBlock, List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo, ref int afterRow, ref int afterCol, int wrapCol, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            if (wrapCol >= (ViewColsWidth.Length - 1)) // wrapCol が0始まりなので、その時点でラダーの右端
            {
                // afterCol is then moved left by width-1 and right by ColSize+1. For example, with
                // 12 columns and ColSize 4, afterCol 13 becomes 13 - 11 + 5 = 7, which lands after
                // the row's header columns.
                afterRow = afterRow + 1;
                // The row exists in neither list when its first flat index, afterRow*width, is at
                // or past both counts. For example, with 12 columns, afterRow 2 has first index
                // 24, so the row is built only if neither list holds more than 24 entries.
                if ((((afterRow * ViewColsWidth.Length) >= transList.Count) && ((afterRow * ViewColsWidth.Length) >= shiftTransList.Count))) // 移動先の段がまだ無ければ、次の段を作成する
                {
                    if (!CanCreateShiftTransListOnNextRow(transList, transInfo))
                    {
                        return false;
                    }
                    CreateShiftTransListOnNextRowStatic(circuitBlock, transInfo, afterRow, shiftTransList);
                }

                // この場合の afterCol
                afterCol = afterCol - (ViewColsWidth.Length - 1) + GridModelCommon.PointerGridGeometry.ColSize + 1;
            }
            return true;
        }

        /// <summary>
        /// Only a blank moving cell can block a new row. It needs some non-blank entry further
        /// right on its own row, or on a later row at column ColSize or beyond; without one, the
        /// shift stops. A non-blank moving cell always allows the row.
        /// </summary>
        private bool CanCreateShiftTransListOnNextRow(List<Tuple<GridPos, GridPos, ViewCell>> transList, Tuple<GridPos, GridPos, ViewCell> transInfo)
        {
            if (transInfo.Item3 is BlankViewCell)
            {
                Tuple<GridPos, GridPos, ViewCell> containInsideCell = transList.FirstOrDefault(p => ((p.Item1.Row == transInfo.Item1.Row && p.Item1.Col > transInfo.Item1.Col) || (p.Item1.Row > transInfo.Item1.Row && GridModelCommon.PointerGridGeometry.ColSize <= p.Item1.Col)) && !(p.Item3 is BlankViewCell));
                if (null == containInsideCell)
                {
                    return false; // 右端以降に、空白以外のセルが見つからなかったので、移動メソッドは終わり。
                }
            }
            return true;
        }
        
        /// <summary>
        /// Appends the new row's Icon, Fold, Pointer and StepNo cells at their fixed columns, each
        /// with source position (-1,-1) and marked uneditable. It then adds the wrap entries for
        /// the last column of the row above, tied to transInfo's source position, and for column
        /// ColSize of afterRow.
        /// </summary>
        private void CreateShiftTransListOnNextRowStatic(CircuitBlockGrid circuitBlock, Tuple<GridPos, GridPos, ViewCell> transInfo, int afterRow, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            Id circuitBlockId = circuitBlock.Id;
            Tuple<GridPos, GridPos, ViewCell> di = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.IconCol, afterRow), new GridPos(-1, -1), CreateViewCellInstance(new IconCell()));
            di.Item3.IsUnEditable = true; // フォルダとか折り返し記号はサフィックスや複製とかしてほしくないので
            shiftTransList.Add(di);
            Tuple<GridPos, GridPos, ViewCell> dF = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.FoldCol, afterRow), new GridPos(-1, -1), CreateViewCellInstance(new FoldCell()));
            dF.Item3.IsUnEditable = true;
            shiftTransList.Add(dF);
            Tuple<GridPos, GridPos, ViewCell> dP = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, afterRow), new GridPos(-1, -1), CreateViewCellInstance(new PointerCell(new Pointer((Variable)null))));
            dP.Item3.IsUnEditable = true;
            shiftTransList.Add(dP);
            Tuple<GridPos, GridPos, ViewCell> dS = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, afterRow), new GridPos(-1, -1), CreateViewCellInstance(new StepNoCell(circuitBlockId)));
            dS.Item3.IsUnEditable = true;
            shiftTransList.Add(dS);

            CreateTransListOnLastColForSrc(shiftTransList, circuitBlock, (ViewColsWidth.Length - 1), (afterRow - 1), transInfo.Item2.Col, transInfo.Item2.Row, false);

            // ③ボトム格子の作成
            CreateTransListOnTopColForDst(shiftTransList, circuitBlock, GridModelCommon.PointerGridGeometry.ColSize/*初期列のみ*/, afterRow);
        }

        /// <summary>
        /// Pads the list with blank cells up to the length that AdjustMaxTransColByRow returns for
        /// it; nothing is appended when that length is equal or smaller.
        /// </summary>
        private void CreateShiftTransListOnAdjustMaxTransColByRow(List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // ③-i 右端列蓋
            int maxCol = shiftTransList.Count;
            AdjustMaxTransColByRow(ref maxCol);
            if (maxCol != shiftTransList.Count)
            {
                for (int col = shiftTransList.Count; col < maxCol; col++) // col が 現在の段数の終端なので、次の終端まで、格子を順に並べる
                {
                    // Each blank sits one column right of the previous entry in both display and
                    // source position, so entry col-1 must exist. For example, a count of 30
                    // adjusted to 36 appends entries 30 to 35, each chained from the one before.
                    Tuple<GridPos, GridPos, ViewCell> right = new Tuple<GridPos, GridPos, ViewCell>(shiftTransList[col - 1].Item1.Diff(1, 0), shiftTransList[col - 1].Item2.Diff(1, 0), CreateViewCellInstance(new BlankCell()));
                    shiftTransList.Add(right);
                }
            }
        }

        /// <summary>
        /// 経路情報のリストに、段が変わる部分の経路情報に不備があったら、入れる
        /// </summary>
        /// <param name="circuitBlock"></param>
        /// <param name="shiftTransList"></param>
        private void CheckConsistencyShiftTransListWithCorrect(CircuitBlockGrid circuitBlock, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            // pattern holds the rule set by the current row's first entry: 0 turns Dummy into
            // Blank, 1 turns Blank into Dummy, and 2 leaves the remaining cells alone because the
            // row has already been rewritten.
            int pattern = 0;
            // -1 matches no row, so the first entry always runs the row check.
            int before = -1;// 直前に処理した段
            for (int i = 0; i < shiftTransList.Count; i++)
            {
                Tuple<GridPos, GridPos, ViewCell> transInfo = shiftTransList[i];
                if (before != transInfo.Item1.Row) // 修正が入る可能性がある
                {
                    before = transInfo.Item1.Row;
                    CheckConsistencyShiftTransListOnFirst(circuitBlock, ref pattern, before, i, transInfo, shiftTransList);
                }
                else if (0 == pattern)
                {
                    if (transInfo.Item3 is DummyViewCell)
                    {
                        // Tuples are immutable, so a changed cell is stored as a new tuple at the
                        // same index.
                        transInfo = new Tuple<GridPos, GridPos, ViewCell>(transInfo.Item1, transInfo.Item2, CreateViewCellInstance(new BlankCell()));
                        shiftTransList[i] = transInfo;
                    }
                }
                else if (1 == pattern)
                {
                    if ((transInfo.Item3 is BlankViewCell))
                    {
                        transInfo = new Tuple<GridPos, GridPos, ViewCell>(transInfo.Item1, transInfo.Item2, CreateViewCellInstance(new DummyCell()));
                        shiftTransList[i] = transInfo;
                    }
                }
            }
        }

        /// <summary>
        /// Sets pattern from a row's first entry. Only a Dummy at column 0 can give a nonzero
        /// pattern; any other first entry, including one not at column 0, gives 0.
        /// </summary>
        private void CheckConsistencyShiftTransListOnFirst(CircuitBlockGrid circuitBlock, ref int pattern, int transRow, int index, Tuple<GridPos, GridPos, ViewCell> transInfo, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList)
        {
            pattern = 0;
            if (0 == transInfo.Item1.Col)
            {
                if (transInfo.Item3 is DummyViewCell)
                {
                    // Searches the whole list for a cell of this row that is neither Blank nor
                    // Dummy. Header cells count as such, so pattern 1 means the row holds only
                    // Dummy and Blank cells.
                    Tuple<GridPos, GridPos, ViewCell> notBlankViewCell = shiftTransList.FirstOrDefault(p => p.Item1.Row == transRow && !(p.Item3 is BlankViewCell) && !(p.Item3 is DummyViewCell));
                    if (null != notBlankViewCell)// 現在の段に Dummy以外の要素があったら 2
                    {
                        // The row is rewritten from index onward before pattern 2 keeps the caller
                        // from touching its remaining cells.
                        CorrectShiftTransListRowWithDummyAndValidCell(circuitBlock, transRow, shiftTransList, index);
                        pattern = 2;
                    }
                    else// 現在の段に Dummy以外の要素が無い。 1
                    {
                        pattern = 1;
                    }
                }
                else
                {
                    pattern = 0;
                }
            }
        }

        /// <summary>
        /// Rewrites one row from startIndex, the row's first flat index, and takes each entry's
        /// column as j modulo the width. Header columns get fresh fixed cells, and Dummy cells
        /// become Blank, or a wrap pair when they sit in the first ladder column. The loop's last
        /// index is (transRow+1)*width - 2; for example, row 2 with 12 columns runs from 24 through
        /// 34.
        /// </summary>
        private void CorrectShiftTransListRowWithDummyAndValidCell(CircuitBlockGrid circuitBlock, int transRow, List<Tuple<GridPos, GridPos, ViewCell>> shiftTransList, int startIndex)
        {
            Id circuitBlockId = circuitBlock.Id;
            for (int j = startIndex; j < (transRow + 1) * ViewColsWidth.Length - 1; j++) // この段の終端まで処理
            {
                if (GridModelCommon.PointerGridGeometry.IconCol == (j % ViewColsWidth.Length)) // 格子アイコンの列か?
                {
                    Tuple<GridPos, GridPos, ViewCell> dI = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.IconCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new IconCell()));
                    dI.Item3.IsUnEditable = true; // フォルダとか折り返し記号はサフィックスや複製とかしてほしくないので
                    shiftTransList[j] = dI;
                }
                else if (GridModelCommon.PointerGridGeometry.FoldCol == (j % ViewColsWidth.Length)) // 折り返し記号の列か?
                {
                    Tuple<GridPos, GridPos, ViewCell> dF = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.FoldCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new FoldCell()));
                    dF.Item3.IsUnEditable = true;
                    shiftTransList[j] = dF;
                }
                else if (GridModelCommon.PointerGridGeometry.PointerCol == (j % ViewColsWidth.Length)) // 蓋記号の列か?
                {
                    Tuple<GridPos, GridPos, ViewCell> dP = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new PointerCell(new Pointer((Variable)null))));
                    dP.Item3.IsUnEditable = true;
                    shiftTransList[j] = dP;
                }
                else if (GridModelCommon.PointerGridGeometry.StepNoCol == (j % ViewColsWidth.Length))
                {
                    Tuple<GridPos, GridPos, ViewCell> dS = new Tuple<GridPos, GridPos, ViewCell>(new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, transRow), new GridPos(-1, -1), CreateViewCellInstance(new StepNoCell(circuitBlockId)));
                    dS.Item3.IsUnEditable = true;
                    shiftTransList[j] = dS;
                }
                else if (shiftTransList[j].Item3 is DummyViewCell)
                {
                    // 見ている格子がラダー部の先頭列で、2つ前の要素が有効なセルなら、折り返しの経路 (Src/Dst) を入れる
                    if (GridModelCommon.PointerGridGeometry.ColSize == shiftTransList[j].Item1.Col % ViewColsWidth.Length && 2 <= startIndex && !(shiftTransList[startIndex - 2].Item3 is DummyViewCell) && !(shiftTransList[startIndex - 2].Item3 is BlankViewCell))
                    {
                        // A Dummy in column ColSize becomes a serialization-model Dst only when
                        // startIndex is at least 2 and the entry two before the row start holds a
                        // real cell. Entry startIndex-1, the previous row's last slot, then
                        // becomes the matching Src. For example, with 12 columns and row 2
                        // starting at 24, entry 22 is tested and entry 23 is replaced.
                        Tuple<GridPos, GridPos, ViewCell> transInfoDst = new Tuple<GridPos, GridPos, ViewCell>(shiftTransList[j].Item1, shiftTransList[j].Item2, CreateViewCellInstance(new SerializationLadderCell.DstCell()));
                        shiftTransList[j] = transInfoDst;
                        Tuple<GridPos, GridPos, ViewCell> transInfoSrc = new Tuple<GridPos, GridPos, ViewCell>(shiftTransList[startIndex - 1].Item1, shiftTransList[startIndex - 1].Item2, CreateViewCellInstance(new SerializationLadderCell.SrcCell()));
                        shiftTransList[startIndex - 1] = transInfoSrc;
                    }
                    else
                    {
                        // Otherwise the Dummy is cleared to a Blank, the same result pattern 0
                        // gives.
                        Tuple<GridPos, GridPos, ViewCell> transInfoBlank = new Tuple<GridPos, GridPos, ViewCell>(shiftTransList[j].Item1, shiftTransList[j].Item2, CreateViewCellInstance(new BlankCell()));
                        shiftTransList[j] = transInfoBlank;
                    }
                }
            }
        }
    }
}
