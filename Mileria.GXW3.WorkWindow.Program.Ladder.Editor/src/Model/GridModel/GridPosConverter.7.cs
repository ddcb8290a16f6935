/*
 * Maps one ladder block's model cells onto view columns as a list of (view position, model
 * position, view cell) entries, then adjusts that list. ArrangeIstCell places a leading IstCell,
 * widening a one-column IstCell to fit the view, and adds hidden view cells for the extra columns
 * it spans; it returns how many columns it used. MoveToRight scans a row's entries, and the first
 * qualifying coil, or command at its last argument, goes to MoveToRightForCoil or
 * MoveToRightForCommand. Those methods shift it to the last view columns, refill the vacated slots
 * with filler cells and record its model range in m_complementPreDictionary under (block Id, model
 * row). HasComplementPos, GetComplementPos and IsComplementStartPos read m_complementDictionary
 * instead, which is keyed per block and then by view position.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using HiddenCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.HiddenCell;
using SerializationLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using DstCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.DstCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class GridPosConverter
    {
        /// <summary>
        /// 先頭のセルを配置する処理
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="viewPos"></param>
        /// <param name="modelPos"></param>
        /// <returns></returns>
        internal int ArrangeIstCell(LadderBlockGrid ladderBlock, GridPos viewPos, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList)
        {
            // Only an IstCell, or a HiddenCell owned by an IstCell, adds entries; for any other
            // cell transList is left as is and nStep stays 0.
            LadderCellBase ladderCell = GetLadderCell(ladderBlock, new GridPos(modelPos.Col, modelPos.Row));
            int nStep = 0;
            if (ladderCell is IstCell)
            {
                IstCell istCell = (IstCell)ladderCell;
                // A width of one or less, zero included, is replaced by one derived from the
                // view's column count. The new dimension is written back into the model cell, so
                // later reads of this IstCell see the widened size.
                if (1 >= istCell.Dimension.ColSize)
                {
                    istCell.Dimension = AdjustIstDimension(istCell);
                }

                // The IstCell keeps its model position, while each hidden cell added after it gets
                // (-1, -1) because it has no model cell of its own.
                transList.Add(Tuple.Create(viewPos, modelPos, CreateViewCellInstance(ladderCell)));
                int nHiddenSpan = 1;
                // Hidden cells fill the columns to the right. With ColSize 3 at view column c,
                // column c+1 gets LeftSpan 1 and RightSpan 1, and column c+2 gets LeftSpan 2 and
                // RightSpan 0. LeftSpan counts back to the IstCell and RightSpan counts what is
                // left to its end.
                for (int nHiddenIndex = 0; nHiddenIndex < istCell.Dimension.ColSize - 1; nHiddenIndex++)
                {
                    HiddenViewCell hiddenViewCell = CreateViewCellInstance(new HiddenCell(istCell)) as HiddenViewCell;
                    hiddenViewCell.RightSpan = istCell.Dimension.ColSize - 1 - nHiddenSpan;
                    hiddenViewCell.LeftSpan = nHiddenSpan;

                    transList.Add(Tuple.Create(new GridPos(viewPos.Col + 1 + nHiddenIndex, viewPos.Row), new GridPos(-1, -1), (ViewCell)hiddenViewCell));
                    nHiddenSpan++;
                }
                // The return value is the number of view columns used, the IstCell included.
                nStep = istCell.Dimension.ColSize;
            }
            else if (ladderCell is HiddenCell)
            {
                HiddenCell hiddenCell = (HiddenCell)ladderCell;
                // A hidden cell owned by anything other than an IstCell adds nothing and returns
                // 0.
                if (hiddenCell.HiddenBy is IstCell)
                {
                    int nHiddenSpan = 0;
                    // Here the first hidden cell goes at viewPos itself and spans start at 0. With
                    // owner ColSize 3 at column c, column c gets LeftSpan 0 and RightSpan 3, and
                    // column c+1 gets LeftSpan 1 and RightSpan 2. ColSize - 1 cells are added, but
                    // ColSize is returned.
                    for (int nHiddenIndex = 0; nHiddenIndex < hiddenCell.HiddenBy.Dimension.ColSize - 1; nHiddenIndex++)
                    {
                        HiddenViewCell hiddenViewCell = CreateViewCellInstance(new HiddenCell(hiddenCell)) as HiddenViewCell;
                        hiddenViewCell.RightSpan = hiddenCell.HiddenBy.Dimension.ColSize - nHiddenSpan;
                        hiddenViewCell.LeftSpan = nHiddenSpan;

                        transList.Add(Tuple.Create(new GridPos(viewPos.Col + nHiddenIndex, viewPos.Row), new GridPos(-1, -1), (ViewCell)hiddenViewCell));
                        nHiddenSpan++;
                    }
                    nStep = hiddenCell.HiddenBy.Dimension.ColSize;
                }
            }
            return nStep;
        }

        /// <summary>
        /// 先頭IstCellの列数を、Viewの列数に合わせて調整する
        /// </summary>
        /// <returns></returns>
        private GridDim AdjustIstDimension(IstCell cell)
        {
            int colsize = ViewColsWidth.Length;
            int LVandCOIL = GridModelCommon.PointerGridGeometry.ColSize;
            // Integer division truncates. With 20 view columns and a pointer geometry width of 4,
            // diff = (20 - 4 + 1 - 4) / 2 = 6 and the IstCell becomes 20 - 4 - 6 = 10 columns
            // wide; the row size is kept.
            int diff = (colsize - LVandCOIL + 1 - 4) / 2;
            return new GridDim(colsize - LVandCOIL - diff, cell.Dimension.RowSize);
        }

        /// <summary>
        /// 互換性テーブル追加メソッド
        /// </summary>
        /// <param name="complementTupleKey"></param>
        /// <param name="complementTupleValue"></param>
        protected void AddComplementPreDictionary(Tuple<Id, int> complementTupleKey, Tuple<GridPos, GridPos> complementTupleValue)
        {
            // Ranges are grouped per (block Id, model row). The list is created on first use and
            // later calls append to it, so the same pair can be stored more than once.
            if (!m_complementPreDictionary.ContainsKey(complementTupleKey))
            {
                m_complementPreDictionary.Add(complementTupleKey, new List<Tuple<GridPos, GridPos>>());
            }
            m_complementPreDictionary[complementTupleKey].Add(complementTupleValue);
        }

        /// <summary>
        /// 指定ブロックに互換性テーブルが存在するかどうか判定する。
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns></returns>
        internal bool HasComplementPos(Id blockId)
        {
            Dictionary<GridPos, Tuple<GridPos, GridPos>> complementDictionary;
            // Only m_complementDictionary, keyed by block Id, is checked here;
            // AddComplementPreDictionary writes to m_complementPreDictionary, which this method
            // does not read.
            if (m_complementDictionary.TryGetValue(blockId, out complementDictionary))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 指定ブロックのビューセル座標の値を取得する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        internal Tuple<GridPos, GridPos> GetComplementPos(Id blockId, GridPos viewPos)
        {
            Dictionary<GridPos, Tuple<GridPos, GridPos>> complementDictionary = null;
            Tuple<GridPos, GridPos> pos = null;
            // The result is null when the block has no table or the view position has no entry,
            // because TryGetValue leaves pos null on a miss.
            if (m_complementDictionary.TryGetValue(blockId, out complementDictionary))
            {
                complementDictionary.TryGetValue(viewPos, out pos);
            }
            return pos;
        }

        /// <summary>
        /// 渡されたポジションが互換性テーブルに含まれているかどうか判定する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="complementPos"></param>
        /// <returns></returns>
        internal bool IsComplementStartPos(Id blockId, GridPos viewPos, Tuple<GridPos, GridPos> complementPos)
        {
            // The pair holds model positions, so both ends are converted to view coordinates
            // before the scan below walks view cells.
            GridPos conPareStartPos = ConvertToViewPos(blockId, complementPos.Item1);
            GridPos conPareEndPos = ConvertToViewPos(blockId, complementPos.Item2);
            // When the start has no view position, viewPos counts as a start exactly when the
            // position given by viewPos.Diff(-1, 0) has no complement entry.
            if (conPareStartPos.IsPos(-1, -1))
            {
                if (GetComplementPos(blockId, viewPos.Diff(-1, 0)) == null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            int nCol = conPareStartPos.Col;
            int nEndCol = ViewColsWidth.Length;
            // Rows run from the start row through the end row inclusive. The first row begins at
            // the start column. Each row stops before ViewColsWidth.Length, except the last row,
            // which stops before the end column itself.
            for (int nRow = conPareStartPos.Row; nRow < conPareEndPos.Row + 1; nRow++)
            {
                if (conPareEndPos.Row == nRow)
                {
                    nEndCol = conPareEndPos.Col;
                }
                for (; nCol < nEndCol; nCol++)
                {
                    // The first cell whose entry equals complementPos decides the result; Tuple
                    // equality compares both items. The result is true only if that cell is
                    // viewPos, so the later cells of the same range return false.
                    if (GetComplementPos(blockId, new GridPos(nCol, nRow)) != null)
                    {
                        if (complementPos.Equals(GetComplementPos(blockId, new GridPos(nCol, nRow))))
                        {
                            return viewPos.IsPos(nCol, nRow);
                        }
                    }
                }
                // After the first row, scanning restarts at PointerGridGeometry.ColSize rather
                // than 0, so the leading columns of later rows are never checked.
                nCol = GridModelCommon.PointerGridGeometry.ColSize;
            }
            // If no cell in the range holds complementPos, the result is false.
            return false;
        }

        /// <summary>
        /// 右寄せ処理
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="transList"></param>
        /// <param name="modelRow"></param>
        protected virtual void MoveToRight(LadderBlockGrid ladderBlock, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, int modelRow, DEV_LBL_DISP_TYPE dspType)
        {
            //右寄せ処理
            for (int i = 0; i < transList.Count; i++)
            {
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> pos = transList[i];
                LadderViewCell.ViewCell cell = pos.Item3;
                bool wrapEnable = true;
                // When the entry's view position is an automatic wrap view, wrapping is turned off
                // for the registration check.
                if (IsAutomaticWrapView(ladderBlock.Id, pos.Item1))
                {
                    wrapEnable = false;
                }
                if (CanRegistrationLastViewCell(cell, wrapEnable))
                {
                    if (cell is ArgumentViewCell)
                    {
                        // Col + ColSize - 1 is the cell's rightmost column, and a remainder of 0
                        // against ViewColsWidth.Length - 1 means it already ends at the right
                        // edge. For example, with 12 columns and a cell at column 9 of width 3, 11
                        // % 11 = 0. That case, or IsTurnUpCommand holding, ends the whole scan
                        // with no move.
                        if ((pos.Item1.Col + pos.Item3.Dimension.ColSize - 1) % (ViewColsWidth.Length - 1) == 0
                            || IsTurnUpCommand(cell, dspType))      // 逆三角かErrorCommandの場合は右寄せしない
                        {
                            break;
                        }
                        //最終引数に達していない両矢印なし命令は右寄せしない
                        ArgumentViewCell argCell = (ArgumentViewCell)cell;
                        // Only the argument cell whose Offset is the last index of Args starts the
                        // move; earlier argument cells are passed over and the scan goes on.
                        if (argCell.Element.Args.Count - 1 == argCell.Offset) 
                        {
                            MoveToRightForCommand(ladderBlock, transList, modelRow, i);
                            return;
                        }
                    }
                    else
                    {
                        // Any other registrable cell is handled as a coil. Both move branches
                        // return, so each call makes at most one move.
                        if ((pos.Item1.Col + pos.Item3.Dimension.ColSize - 1) % (ViewColsWidth.Length - 1) == 0)
                        {
                            break;
                        }
                        MoveToRightForCoil(ladderBlock, transList, modelRow, i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// IStepDlg_ConvertProc2Arg配下の右寄せ処理 の　if (Ldr3_4_LdCounter == -1)以下の処理
        /// 最終Preコードの場合に右寄せする
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="transList"></param>
        /// <param name="modelRow"></param>
        /// <param name="tupleIndex"></param>
        protected virtual void MoveToRightForCoil(LadderBlockGrid ladderBlock, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, int modelRow, int tupleIndex)
        {
            // gp keeps a reference to the original entry, so its model position is still available
            // after slot tupleIndex is overwritten below.
            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> gp = transList[tupleIndex];

            LadderViewCell.ViewCell adjustCell = gp.Item3;
            // transListの中に存在する(コイルの列数 - 1)個のヒドゥンセルの位置を右端寄せに変更する
            for (int i = adjustCell.Dimension.ColSize; i > 0; i--)
            {
                // The ColSize entries starting at tupleIndex are copied into the last ColSize
                // slots, at columns ViewColsWidth.Length - ColSize through ViewColsWidth.Length -
                // 1, each keeping its target slot's row. Going from the highest index down means
                // no source is overwritten before it is read when the ranges overlap. For example,
                // with 12 columns, Count 12, ColSize 2 and tupleIndex 5, slot 11 gets entry 6 at
                // column 11, then slot 10 gets entry 5.
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> value = Tuple.Create(
                    new GridPos(ViewColsWidth.Length - adjustCell.Dimension.ColSize + i - 1, transList[transList.Count - adjustCell.Dimension.ColSize + i - 1].Item1.Row),
                    transList[tupleIndex + i - 1].Item2,
                    transList[tupleIndex + i - 1].Item3);

                transList[transList.Count - adjustCell.Dimension.ColSize + i - 1] = value;
            }
            // ここまでで(右矢印の数 - 1)個のヒドゥンセルの位置調整が終了

            // 最後にコイルの位置（ただのヘキサにする）を移動させる
            for (int i = tupleIndex; i < transList.Count - adjustCell.Dimension.ColSize; i++)
            {
                //  最後のコイルまで、移動する
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> value = null;
                // The vacated slots, from tupleIndex up to the first moved slot (5 through 9 in
                // the example above), are refilled by column. Col modulo ViewColsWidth.Length
                // picks the icon, fold, pointer or step-number cell at its fixed column, then
                // IsDstViewPos or IsSrcViewPos, and otherwise a horizontal line. Each filler gets
                // model position (-1, -1).
                if (GridModelCommon.PointerGridGeometry.IconCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    //  アイコン
                    LadderViewCell.ViewCell iconCell = CreateViewCellInstance(new IconCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), iconCell);
                }
                else if (GridModelCommon.PointerGridGeometry.FoldCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    LadderViewCell.ViewCell foldCell = CreateViewCellInstance(new FoldCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), foldCell);
                    //  おりたたみ
                }
                else if (GridModelCommon.PointerGridGeometry.PointerCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    // The pointer filler wraps a Pointer over a null Variable and is marked
                    // uneditable.
                    LadderViewCell.ViewCell pointerCell = CreateViewCellInstance(new PointerCell(new Pointer((Variable)null)));
                    pointerCell.IsUnEditable = true;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), pointerCell);
                    //  ポインタ
                }
                else if (GridModelCommon.PointerGridGeometry.StepNoCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    LadderViewCell.ViewCell stepNoCell = CreateViewCellInstance(new StepNoCell(ladderBlock.Id));
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), stepNoCell);
                }
                else if (IsDstViewPos((transList[i].Item1)))
                {
                    LadderViewCell.ViewCell dstCell = CreateViewCellInstance(new SerializationLadderCell.DstCell());
                    // The Dst filler is flagged as connected on both its left top and its left
                    // bottom.
                    dstCell.IsConnectedToLeftTop = true;
                    dstCell.IsConnectedToLeftBottom = true;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), dstCell);
                }
                else if (IsSrcViewPos((transList[i].Item1)))
                {
                    LadderViewCell.ViewCell srcCell = CreateViewCellInstance(new SerializationLadderCell.SrcCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), srcCell);
                }
                else
                {
                    //  それ以外 → ただのヘキサ
                    LadderViewCell.ViewCell hexCell = CreateViewCellInstance(new HLineCell());
                    // The line cell takes the broken and uneditable flags of the cell it replaces,
                    // so those states survive the move.
                    hexCell.IsBroken = transList[i].Item3.IsBroken;
                    hexCell.IsUnEditable = transList[i].Item3.IsUnEditable;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), hexCell);
                }
                transList[i] = value;
            }

            
            // The coil's model position ends the recorded range, and GetVariableModelPos derives
            // the range's start from it.
            GridPos modelEndPos = gp.Item2;

            GridPos startPos = GetVariableModelPos(ladderBlock, modelEndPos);


            Tuple<Id, int> id = Tuple.Create(ladderBlock.Id, modelRow);
            Tuple<GridPos, GridPos> transPos = Tuple.Create(startPos, modelEndPos);                  

            AddComplementPreDictionary(id, transPos);

            return;
        }
        /// <summary>
        /// 最終引数の命令を右寄せする
        /// </summary>
        /// <param name="ladderBlock"></param>
        /// <param name="transList"></param>
        /// <param name="modelRow"></param>
        /// <param name="tupleIndex"></param>
        protected virtual void MoveToRightForCommand(LadderBlockGrid ladderBlock, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, int modelRow, int tupleIndex)
        {
            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> viewpos = transList[tupleIndex];

            LadderViewCell.ViewCell cell = viewpos.Item3;
            int nMappingRowCount = 0;
            // transListの中に存在する(列数 - 1)個のヒドゥンセルの位置を右端寄せに変更する
            int tupleTail = tupleIndex + cell.Dimension.ColSize - 1;
            // Walks left from the argument cell's last column, tupleTail, copying each entry into
            // slots counted back from the end of the list, at columns ViewColsWidth.Length - 1, -
            // 2 and so on, on viewpos's row. The test runs on the cell just copied, so the loop
            // ends once the CommandViewCell itself has moved. The loop relies on a CommandViewCell
            // lying at or before tupleTail, and nMappingRowCount ends as the number of entries
            // moved.
            while (!(cell is CommandViewCell))
            {
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> value = Tuple.Create(
                    new GridPos(ViewColsWidth.Length - 1 - nMappingRowCount, viewpos.Item1.Row),
                    transList[tupleTail - nMappingRowCount].Item2,
                    transList[tupleTail - nMappingRowCount].Item3);
                // Reads come from indices no higher than the writes, so no entry is read after it
                // has been overwritten.
                transList[transList.Count - 1 - nMappingRowCount] = value;
                cell = transList[tupleTail - nMappingRowCount].Item3;
                nMappingRowCount++;
            }
            // ここまでで(右矢印の数 - 1)個のヒドゥンセルの位置調整が終了
            int startIndex = tupleTail - nMappingRowCount + 1;          
            // 最後に命令の位置（ただのヘキサにする）を移動させる
            for (int i = startIndex; i < transList.Count - nMappingRowCount; i++)
            {
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> value = null;
                // For example, take 12 columns and Count 12, with a command at index 3 and an
                // argument of ColSize 2 at index 5, so tupleTail is 6. Entries 6, 5, 4 and 3 go to
                // slots 11, 10, 9 and 8, and nMappingRowCount becomes 4. startIndex is then 3, and
                // slots 3 through 7 are refilled with the same column-based fillers used for
                // coils.
                if (GridModelCommon.PointerGridGeometry.IconCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    //  アイコン
                    LadderViewCell.ViewCell iconCell = CreateViewCellInstance(new IconCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), iconCell);
                }
                else if (GridModelCommon.PointerGridGeometry.FoldCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    //  おりたたみ
                    LadderViewCell.ViewCell foldCell = CreateViewCellInstance(new FoldCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), foldCell);
                }
                else if (GridModelCommon.PointerGridGeometry.PointerCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    //  ポインタ
                    LadderViewCell.ViewCell pointerCell = CreateViewCellInstance(new PointerCell(new Pointer((Variable)null)));
                    pointerCell.IsUnEditable = true;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), pointerCell);
                }
                else if (GridModelCommon.PointerGridGeometry.StepNoCol == (transList[i].Item1.Col % ViewColsWidth.Length))
                {
                    //  ステップ番号
                    LadderViewCell.ViewCell stepNoCell = CreateViewCellInstance(new StepNoCell(ladderBlock.Id));
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), stepNoCell);
                }
                else if (IsDstViewPos((transList[i].Item1)))
                {
                    //  END命令
                    LadderViewCell.ViewCell dstCell = CreateViewCellInstance(new SerializationLadderCell.DstCell());
                    dstCell.IsConnectedToLeftTop = true;
                    dstCell.IsConnectedToLeftBottom = true;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), dstCell);
                }
                else if (IsSrcViewPos((transList[i].Item1)))
                {
                    //  START命令
                    LadderViewCell.ViewCell srcCell = CreateViewCellInstance(new SerializationLadderCell.SrcCell());
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), srcCell);
                }
                else
                {
                    //  それ以外 → ただのヘキサ
                    LadderViewCell.ViewCell hexCell = CreateViewCellInstance(new HLineCell());
                    hexCell.IsBroken = transList[i].Item3.IsBroken;
                    hexCell.IsUnEditable = transList[i].Item3.IsUnEditable;
                    value = Tuple.Create(transList[i].Item1, new GridPos(-1, -1), hexCell);
                }
                transList[i] = value;
            }
            // Slot transList.Count - nMappingRowCount received the command entry, so its model
            // position ends the recorded range.
            GridPos modelEndPos = transList[transList.Count - nMappingRowCount].Item2;

            GridPos startPos = GetVariableModelPos(ladderBlock, modelEndPos);


            Tuple<Id, int> id = Tuple.Create(ladderBlock.Id, modelRow);
            Tuple<GridPos, GridPos> transPos = Tuple.Create(startPos, modelEndPos);

            // The range is recorded under (block Id, modelRow) as in the coil case, appended to
            // any pairs already stored for that row.
            AddComplementPreDictionary(id, transPos);
        }
    }
}
