/*
 * Inserts extra display rows into a ladder block's view-row table and keeps that table's row
 * numbering consistent. The table maps each view row to a list of (view position, model position,
 * view cell) tuples. Inserted rows hold generated cells whose model position is (-1,-1). DrawMCRow
 * scans the MC/MCR operand cells, may correct and refresh the MC/MCR range data, and appends one
 * MC nest/name row at the end. DrawPIStatementRow puts a PI statement row in front and shifts
 * every row down by one. DrawNoteRowForCircuitBlock then puts a note row above rows with a noted
 * coil or an IST cell, and rebuilds the map from view rows to model rows.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using GridLadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// インデックス変換の機能を持つクラス
    /// </summary>
    public partial class GridPosConverter
    {
        #region [メソッド]

        /// <summary>
        /// MC/MCRの列を描画する
        /// </summary>
        /// <param name="transDictionary">表示用の行とロジ/モデル用の位置の変換ディクショナリ</param>
        /// <returns>MC擬似接点関連部分追加が成功したかどうか</returns>
        private bool DrawMCRow(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary, LadderBlockGrid ladderBlock)
        {
            // mcTupleList collects MC start operands (offset 0) and mcelementCellList the view
            // cells of the other MC operands. mcrTupleList collects MCR operand cells. Each tuple
            // is (view position, model position, view cell).
            var mcTupleList = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();
            var mcelementCellList = new List<LadderViewCell.ViewCell>();
            var mcrTupleList = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();
            
            // isMcrangeChange is set when IsExistenceMC does not find an MC start cell at its
            // model position, and isMcrChange is set likewise by IsExistenceMCR. isMcExist is set
            // only when an MC operand with a nonzero offset is seen.
            bool isMcrangeChange = false;
            bool isMcrChange = false;
            bool isMcExist = false;
            foreach (var transTupleList in transDictionary)
            {
                foreach (var tuple in transTupleList.Value)
                {
                    // argNo stays 0 for non-MC cells because GetMCCommandArgCellInfo writes it
                    // only on success, but its return value is checked before argNo is read.
                    var argNo = 0;
                    if (GetMCCommandArgCellInfo(tuple.Item3, ref argNo))
                    {
                        // MC開始
                        if (argNo == 0)
                        {
                            mcTupleList.Add(tuple);
                            if (!IsExistenceMC(ladderBlock, tuple.Item2))
                            {
                                isMcrangeChange = true;
                            }
                        }
                        // MC擬似接点
                        else
                        {
                            mcelementCellList.Add(tuple.Item3);
                            isMcExist = true;
                        }
                    }
                    // The MCR test is independent of the MC test, so one pass over all rows fills
                    // all three lists.
                    if (IsMCRCommandCell(tuple.Item3))
                    {
                        mcrTupleList.Add(tuple);
                        if (!IsExistenceMCR(ladderBlock, tuple.Item2))
                        {
                            isMcrChange = true;
                        }
                    }
                }
            }
            
            // With no MC operand past offset 0, nothing has been corrected and no row is appended.
            // MC start or MCR cells alone never produce a row.
            if (!isMcExist)
            {
                return false;
            }
            
            //情報の更新
            if (isMcrangeChange)
            {
                // Corrections run only when a mismatch was found, and the MC correction also
                // receives the operand cells collected above.
                CorrectMCRangeList(ladderBlock.Id, mcTupleList, mcelementCellList);
            }
            if (isMcrChange)
            {
                CorrectMCRRangeList(ladderBlock.Id, mcrTupleList);
            }
            
            // The range data is refreshed once, whether one or both lists were corrected.
            if (isMcrangeChange || isMcrChange)
            {
                UpdateMCMCRRange();
            }
            
            // The position passed is the row this method is about to append. With rows 0 to 3, y
            // is 3 and the position is (last view column, 4).
            var y = transDictionary.Count - 1; 
            var mcMcrRange = GetMCMCRRange(ladderBlock.Id, new GridPos(ViewColsWidth.Length-1, y + 1), mcTupleList, mcelementCellList);
            // When no range is found, false is returned and transDictionary is left unchanged.
            if (mcMcrRange == null)
            {
                return false;
            }
            
            //束情報の情報の書き出し
            CorrectMcMcrInfo(mcMcrRange, mcTupleList, mcelementCellList);
            
            // The new row uses the same column layout as other generated rows. It holds icon, fold
            // and pointer cells, a nest number cell in StepNoCol, a name cell in ColSize, then
            // hidden cells to the last column.
            var newCellListTuple = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();

            // 矢印部分
            var iconCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.IconCol,0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.IconCell()));
            iconCell.Item3.IsUnEditable = true;
            newCellListTuple.Add(iconCell);
            // 折り返し部分
            var foldCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.FoldCol,0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.FoldCell()));
            foldCell.Item3.IsUnEditable = true;
            newCellListTuple.Add(foldCell);
            // ポインタ部分
            var pointerCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, 0) , new GridPos(-1, -1),
                CreateViewCellInstance(new GridLadderCell.PointerCell(new Pointer(null))));
            pointerCell.Item3.IsUnEditable = true;
            newCellListTuple.Add(pointerCell);
            // ネスト表示部分
            var mcNestNoCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.McNestNoCell(mcMcrRange.Nest){name = m_platformAdapter.VariableToUserString(((CircuitElementVariableArg) mcMcrRange.Nest).Variable, false)}));
            mcNestNoCell.Item3.IsUnEditable = true;
            newCellListTuple.Add(mcNestNoCell);
            // 名前表示部分
            var tuple2 = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.McNameCell(mcMcrRange.Name){name = m_platformAdapter.VariableToUserString(((CircuitElementVariableArg) mcMcrRange.Name).Variable, false)}));
            tuple2.Item3.IsUnEditable = true;
            newCellListTuple.Add(tuple2);
            // その他部分
            var colSpan = 1;
            // LeftSpan counts the columns back to the name cell, so the first hidden column
            // (ColSize+1) gets 1 and the next gets 2. RightSpan is Length - AddColSize - LeftSpan
            // - 2, so it falls by one per column.
            for (int i = GridModelCommon.PointerGridGeometry.ColSize + 1; i < ViewColsWidth.Length; i++)
            {
                var cell = (LadderViewCell.HiddenViewCell)this.CreateViewCellInstance(new LadderCell.HiddenCell());
                cell.RightSpan = ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.AddColSize - colSpan - 2;
                cell.LeftSpan = colSpan;
                var tuple3 = Tuple.Create(new GridPos(i, 0), new GridPos(-1, -1), (LadderViewCell.ViewCell)cell);
                newCellListTuple.Add(tuple3);
                colSpan++;
            }
            // The row is added under the key Count, so the keys must run 0..Count-1. A duplicate
            // key would make Add throw ArgumentException.
            transDictionary.Add(transDictionary.Count, newCellListTuple);
            return true;
        }

        /// <summary>
        /// Returns true only for an ArgumentViewCell whose operator text equals "MC" exactly
        /// (ordinal, case-sensitive). It writes the operand offset to iArgNo, and DrawMCRow treats
        /// 0 as the start operand. On false, iArgNo is left as it was.
        /// </summary>
        private bool GetMCCommandArgCellInfo(LadderViewCell.ViewCell ladderCell, ref int iArgNo)
        {
            if (ladderCell is LadderViewCell.ArgumentViewCell)
            {
                var argCell = (LadderViewCell.ArgumentViewCell)ladderCell;
                if (argCell.Element.Operator.Text.Equals("MC"))
                {
                    iArgNo = argCell.Offset;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same test for the operator text "MCR", without an offset. "MCR" never equals "MC",
        /// so a cell passes at most one of these two tests.
        /// </summary>
        private bool IsMCRCommandCell(LadderViewCell.ViewCell ladderCell)
        {
            if (ladderCell is LadderViewCell.ArgumentViewCell)
            {
                var argCell = (LadderViewCell.ArgumentViewCell)ladderCell;
                if (argCell.Element.Operator.Text.Equals("MCR"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// MC/MCRの表示位置に合わせてViewCellの生成をする。
        /// </summary>
        /// <param name="viewPos">Viewの位置</param>
        /// <param name="mcMcrRange">ネストのデータ</param>
        /// <returns>そのViewに対応するViewCell</returns>
        internal LadderViewCell.ViewCell GetMCVRowCell(GridPos viewPos, MCMCRRange mcMcrRange)
        {
            // Builds the cell for one column of an MC row. The column is compared with the fixed
            // geometry columns in order, and any other column becomes a hidden cell.
            LadderViewCell.ViewCell viewCell = null;
            if (GridModelCommon.PointerGridGeometry.IconCol == viewPos.Col) 
            {
                viewCell = CreateViewCellInstance(new LadderCell.IconCell()); 
                viewCell.IsUnEditable = true;           
            }
            else if (GridModelCommon.PointerGridGeometry.FoldCol == viewPos.Col) 
            {
                viewCell = CreateViewCellInstance(new LadderCell.FoldCell()); 
                viewCell.IsUnEditable = true;                 
            }
            else if (GridModelCommon.PointerGridGeometry.PointerCol == viewPos.Col) 
            {             
                viewCell = CreateViewCellInstance(new GridLadderCell.PointerCell(new Pointer(null)));
                viewCell.IsUnEditable = true;
            }
            else if (GridModelCommon.PointerGridGeometry.StepNoCol == viewPos.Col)
            { 
                var mcNestNoViewCell = CreateViewCellInstance(new LadderCell.McNestNoCell(mcMcrRange.Nest)) as LadderViewCell.McNestNoViewCell;
                mcNestNoViewCell.IsUnEditable = true;
                viewCell = mcNestNoViewCell;
            }
            else if (GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col)
            {           
                var mcNameViewCell = CreateViewCellInstance(new LadderCell.McNameCell(mcMcrRange.Name)) as LadderViewCell.McNameViewCell;
                mcNameViewCell.IsUnEditable = true;
                viewCell = mcNameViewCell;
            }
            else
            {
                var hiddenCell = CreateViewCellInstance(new LadderCell.HiddenCell()) as LadderViewCell.HiddenViewCell;
                hiddenCell.IsUnEditable = true;
                // Hidden spans are measured from the name column and to the last column. For
                // example, with Length 12, ColSize 4 and column 6, LeftSpan is 2 and RightSpan is
                // 5.
                hiddenCell.RightSpan = ViewColsWidth.Length - viewPos.Col - 1;
                hiddenCell.LeftSpan = viewPos.Col - GridModelCommon.PointerGridGeometry.ColSize;
                viewCell = hiddenCell;
            }
            return viewCell;
        }

        /// <summary>
        /// PIステートメント行有無対応
        /// </summary>
        /// <param name="blockId">ブロックId</param>
        /// <param name="transDictionary">表示用の行とロジ/モデル用の位置の変換ディクショナリ</param>
        /// <returns>PI擬似接点関連部分追加が成功したかどうか</returns>
        private bool DrawPIStatementRow(Id blockId, Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary)
        {
            // With no rows there is no pointer cell to read a PI statement from.
            if (transDictionary.Count == 0)
            {
                return false;
            }
            // The cell is read by list index, so row 0's list must hold its cells in column order
            // from column 0. A shorter list throws ArgumentOutOfRangeException.
            var cell = transDictionary[0][GridModelCommon.PointerGridGeometry.PointerCol].Item3;
            // Every false result below leaves transDictionary untouched: a cell that is not a
            // pointer, a null Pointer, or no PIStatement.
            if (cell is LadderViewCell.PointerViewCell)
            {
                if (((LadderViewCell.PointerViewCell)cell).Pointer == null)
                {
                    return false;
                }
                var piStatement = ((LadderViewCell.PointerViewCell)cell).Pointer.PIStatement;
                if (piStatement == null)
                {
                    return false;
                }
                // The PI cell starts at ColSize and is Length - ColSize columns wide and one row
                // high, so it covers the rest of the row.
                var piCell = new GridLadderCell.PIStatementCell(new GridDim(ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize, 1), piStatement);
                var piViewCell = this.CreateViewCellInstance(piCell) as LadderViewCell.PIStatementViewCell;
                piViewCell.IsConnectedToLeftBottom = true;
                piViewCell.IsConnectedToLeftTop    = true;
                var newTransDictionary = new Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>>();
                var newCellListTuple = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();
                // 矢印部分
                var iconCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.IconCol,0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.IconCell()));
                iconCell.Item3.IsUnEditable = true;
                newCellListTuple.Add(iconCell);
                // 折り返し部分
                var foldCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.FoldCol,0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.FoldCell()));
                foldCell.Item3.IsUnEditable = true;
                newCellListTuple.Add(foldCell);
                // ポインタ部分
                var pointerCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, 0) , new GridPos(-1, -1),
                    CreateViewCellInstance(new GridLadderCell.PointerCell(new Pointer(null))));
                pointerCell.Item3.IsUnEditable = true;
                newCellListTuple.Add(pointerCell);
                // ステップNo部分
                var stepNoCell = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0), new GridPos(-1, -1), CreateViewCellInstance(new LadderCell.StepNoCell(blockId)));
                stepNoCell.Item3.IsUnEditable = true;
                newCellListTuple.Add(stepNoCell);
                // PIステートメント部分
                var tuple = Tuple.Create(new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0), new GridPos(-1, -1), (LadderViewCell.ViewCell)piViewCell);
                newCellListTuple.Add(tuple);
                // その他部分
                var colSpan = 1;
                for (int i = GridModelCommon.PointerGridGeometry.ColSize + 1; i < ViewColsWidth.Length; i++)
                {
                    // Each hidden cell wraps piCell, so it stands for a covered part of the PI
                    // cell. RightSpan = Length - ColSize - LeftSpan - 1 equals Length - i - 1.
                    // With Length 12 and ColSize 4, column 5 gets 1/6 and column 11 gets 7/0.
                    var hiddenCell = this.CreateViewCellInstance(new GridLadderCell.HiddenCell(piCell)) as LadderViewCell.HiddenViewCell;
                    hiddenCell.IsUnEditable = true;
                    hiddenCell.RightSpan = ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize - colSpan - 1;
                    hiddenCell.LeftSpan = colSpan;
                    var tuple2 = Tuple.Create(new GridPos(i, 0), new GridPos(-1, -1), (LadderViewCell.ViewCell)hiddenCell);
                    colSpan++;
                    newCellListTuple.Add(tuple2);
                }
                newTransDictionary.Add(0, newCellListTuple);
                // Every existing row moves down one: old rows 0, 1, 2 become 1, 2, 3 behind the
                // new PI row 0.
                for (int i = 0; i < transDictionary.Count; i++)
                {
                    var transTupleList = transDictionary[i];
                    newTransDictionary.Add(i + 1, transTupleList);
                }
                // The dictionary is cleared and refilled instead of replaced, so the caller's
                // object holds the result. The row lists themselves are reused, not copied.
                transDictionary.Clear();
                for (int i = 0; i < newTransDictionary.Count; i++)
                {
                    transDictionary.Add(i, newTransDictionary[i]);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// View座標の見かけの行数を取得する。
        /// </summary>
        /// <param name="oldViewRow">現在のViewの行数</param>
        /// <param name="viewRowList">ノート行が追加された場所のViewの行数</param>
        /// <returns>新しいViewRow</returns>
        internal int GetViewRowAddCount(int oldViewRow, List<int> viewRowList)
        {
            // Counts the entries that are less than or equal to oldViewRow and returns only that
            // count, not oldViewRow plus the count. For example, oldViewRow 5 with {2,5,9} gives
            // 2, and a repeated entry counts each time.
            int newViewRow = 0;
            foreach (var rowNo in viewRowList)
            {
                if ( oldViewRow >= rowNo)
                {
                    newViewRow++;
                }
            }
            return newViewRow;
        }

        /// <summary>
        /// 回路ブロック用ノートを追加する
        /// </summary>
        /// <param name="transDictionary">表示用の行とロジ/モデル用の位置の変換ディクショナリ</param>
        /// <param name="transRowtoModelRowDictionary">表示位置と回路モデルの行の位置の変換ディクショナリ</param>
        /// <returns>追加したノートの行数</returns>
        private int DrawNoteRowForCircuitBlock(Id blockId, Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary, Dictionary<int, int> transRowtoModelRowDictionary)
        {
            var newTransDictionary = new Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>>();
            
            //表示行->モデル行の変換
            transRowtoModelRowDictionary.Clear();
            var viewRowList = new List<int>();
            int noteCount = 0;
            // pisCount becomes 1 once a PIStatementViewCell is seen and is never reset, so every
            // later row's model row is shifted back by one.
            int pisCount = 0;
            
            //表示に必要な情報を取得
            for (int i = 0; i < transDictionary.Count; i++)
            {
                var list = transDictionary[i];
                var elementPos = new GridPos(-1, -1);
                LadderViewCell.ElementViewCell coilCell = null;
                var istPos = new GridPos(-1, -1);
                LadderViewCell.IstViewCell istCell = null;

                // When several cells qualify, the last one of each kind in the list wins, and its
                // row is recorded through AddViewRowList.
                for (int j = 0; j < list.Count; j++)
                {
                    var tuple = list[j];
                    if (DspNoteForElementCell(tuple.Item3))
                    {
                        elementPos = tuple.Item1;
                        coilCell = (LadderViewCell.ElementViewCell)tuple.Item3;
                        AddViewRowList(viewRowList, elementPos.Row);
                    }
                    if (DspNoteForIstCell(tuple.Item3))
                    {
                        istPos = tuple.Item1;
                        istCell = (LadderViewCell.IstViewCell)tuple.Item3;
                        AddViewRowList(viewRowList, istPos.Row);
                    }
                    if (tuple.Item3 is LadderViewCell.PIStatementViewCell)
                    {
                        pisCount = 1;
                    }
                }

                var newCellListTuple = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>();
                
                //ISTに情報があったら、それを表示
                if (istCell != null)
                {
                    newCellListTuple = DrawIstTitleRow(blockId, newCellListTuple, istCell, istPos);
                    newTransDictionary.Add(newTransDictionary.Count, newCellListTuple);
                    noteCount += 1;
                }
                //element情報があったら表示
                else if (coilCell != null)
                {
                    DrawCoilNoteRowForCircuitBlock(blockId, newCellListTuple, coilCell, elementPos);
                    newTransDictionary.Add(newTransDictionary.Count, newCellListTuple);
                    noteCount += 1;
                }
                //変換テーブルのインデックスが0もしくはPISTの行の場合追加しない
                if( i != 0 || 1 != pisCount){
                    transRowtoModelRowDictionary.Add(newTransDictionary.Count , i - pisCount);
                }
                // The original row list is added after its note row, under the next free key.
                newTransDictionary.Add(newTransDictionary.Count, list);

            }
            // The return value is the number of note rows inserted, one at most per original row.
            UpdateTransDictionary(transDictionary, newTransDictionary);
            return noteCount;
        }
        
        /// <summary>
        /// ノート行の表示要不要を判定。
        /// </summary>
        /// <param name="ladderCell">回路モデルのLadderCell</param>
        /// <returns>ノートを表示する必要があるか。</returns>
        private bool DspNoteForElementCell(LadderViewCell.ViewCell ladderCell)
        {
            // True only when three conditions hold: the cell is an element cell but not an operand
            // (argument) cell, its element is a coil with a non-null Note, and m_isNoteVisible is
            // set.
            if (ladderCell is LadderViewCell.ElementViewCell)
            {
                var eleCell = (LadderViewCell.ElementViewCell)ladderCell;
                // 引数は除外
                if (!(eleCell is LadderViewCell.ArgumentViewCell))
                {
                    // コイルかつノートが有る場合
                    if (eleCell.Element.IsCoil && eleCell.Element.Note != null)
                    {
                        // ノート表示が有効か判定を追加する
                        if (m_isNoteVisible)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion //メソッド
    }
}
