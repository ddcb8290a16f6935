/*
 * Builds the rows of the ladder transposition table in which comments get a row of their own. Each
 * row is a list of tuples: a view position, a second position and a view cell. DrawIstTitleRow and
 * DrawCoilNoteRowForCircuitBlock clear a caller-supplied list and fill it with one such row.
 * DrawNoteRowForPouBlock goes through a whole block dictionary, inserts a comment row before each
 * row that needs one, and then rebuilds the mapping from transposed row to model row. All of them
 * use ViewColsWidth.Length as the column count and CreateViewCellInstance to wrap model cells as
 * view cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using CircuitModel = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using GridCellModel = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using LGridModel = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using GridModelCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class GridPosConverter
    {
        /// <summary>
        /// True for IST view cells only; ArgumentViewCell is checked and rejected separately, so
        /// argument cells never get a comment row from this test.
        /// </summary>
        private bool DspNoteForIstCell(LadderViewCell.ViewCell ladderCell)
        {
            if (ladderCell is LadderViewCell.IstViewCell && !(ladderCell is LadderViewCell.ArgumentViewCell))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// All five conditions must hold: the block is a PouCompositeGrid, the cell is a variable
        /// cell, the cell sits at or to the right of PouOutArgStartCol, it has a Note, and notes
        /// are visible. Only then does DrawNoteRowForPouBlock treat the cell as having a comment.
        /// </summary>
        private bool DspNoteForVariableArgGrid(LGridModel.Block.LadderBlockGrid ladderBlock, LadderViewCell.ViewCell ladderCell, int viewCol)
        {
            if (ladderBlock is LGridModel.Block.PouCompositeGrid && ladderCell is LadderViewCell.VariableViewCell && m_flatGridGeometry.PouOutArgStartCol <= viewCol && (ladderCell as LadderViewCell.VariableViewCell).Note != null && m_isNoteVisible)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 変換後の行を処理済みの行リストに追加する
        /// 重複チェックを行う
        /// </summary>
        private void AddViewRowList(List<int> viewRowList, int targetRow)
        {

            // The scan does not stop at the first match, so it always reads the whole list; the
            // net effect is that the list holds each row number at most once.
            bool isAdd = true;
            foreach (int rowNumber in viewRowList)
            {
                if (rowNumber == targetRow)
                {
                    isAdd = false;

                }
            }
            if (isAdd)
            {
                viewRowList.Add(targetRow);
            }
        }

        /// <summary>
        /// 
        /// タイトル行を作って、トランスポジションテーブルForブロックを返す
        /// タイトルは、左側はアイコン。空白セル(トランスポジションには登録しない)。
        /// 右側はタイトルコメント。
        /// タイトル行は、v0.1では1行
        /// </summary>
        /// <param name="blockId"> stepno define用のブロック番号 </param>
        private List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> DrawIstTitleRow(Domain.Managed.Lang.Id blockId,
            List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> tempTransList,
            LadderViewCell.IstViewCell istCell, GridPos istCellViewPos)
        {
            // The caller's list is emptied and refilled, and the same instance is returned, so any
            // rows the caller held in it are lost.
            tempTransList.Clear();

            // タイトルコメントを描画するコメントセル
            GridCellModel.NoteCell outNoteCell = new GridCellModel.NoteCell(new CircuitModel.Note(istCell.Title, Domain.Managed.Lang.CommentStorageType.Ittai))
                                                     {
                                                         Dimension = new GridDim(istCell.Dimension.ColSize, 1)
                                                     };

            // ISTセルにタイトルコメントをセットする
            outNoteCell.IstRef = istCell.ModelCell as GridCellModel.IstCell;
            //画像の行部分
            for (int tempRow = 0; tempRow < istCellViewPos.Row + 1; tempRow++)
            {
                // Rows above the IST cell's row are filled with DummyCell entries; only the IST
                // row gets the icon, fold, pointer, step number and title layout. Every tuple is
                // placed at view row 0, whichever loop row produced it.
                if (istCellViewPos.Row == tempRow)
                {
                    //アイコンセル
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> iconCell
                        = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                            new GridPos(GridModelCommon.PointerGridGeometry.IconCol, 0),
                            new GridPos(-1, -1),
                            CreateViewCellInstance(new IconCell()));
                    iconCell.Item3.IsUnEditable = true;
                    tempTransList.Add(iconCell);

                    // 折り返しセル
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> foldCell =
                        new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                            new GridPos(GridModelCommon.PointerGridGeometry.FoldCol, 0),
                            new GridPos(-1, -1),
                            CreateViewCellInstance(new FoldCell()));
                    foldCell.Item3.IsUnEditable = true;
                    tempTransList.Add(foldCell);

                    // ポインタセル
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> pointerCell =
                        new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                            new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, 0),
                            new GridPos(-1, -1),
                            CreateViewCellInstance(new GridCellModel.PointerCell(new CircuitModel.Pointer(null))));
                    pointerCell.Item3.IsUnEditable = true;
                    tempTransList.Add(pointerCell);

                    // ステップセルを作る。
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> stepNoCell =
                        new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                            new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0),
                            new GridPos(-1, -1),
                            CreateViewCellInstance(new StepNoCell(blockId)));
                    stepNoCell.Item3.IsUnEditable = true;
                    tempTransList.Add(stepNoCell);

                    // spanCount counts the hidden cells placed so far to the right of the title.
                    // It starts at 1 so the first hidden cell is one column away from the note.
                    int spanCount = 1; // 乗算可能なセルの数
                    // 左余白列を加える。
                    for (int leftCellNumber = GridModelCommon.PointerGridGeometry.ColSize;
                         leftCellNumber < ViewColsWidth.Length; leftCellNumber++)
                    {
                        // Columns from PointerGridGeometry.ColSize up to the last view column are
                        // split three ways: blank cells left of the IST column, the title note at
                        // the IST column, and hidden cells after it.
                        if (leftCellNumber < istCellViewPos.Col)
                        {
                            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> leftCell =
                                new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                    new GridPos(leftCellNumber, 0),
                                    new GridPos(-1, -1),
                                    CreateViewCellInstance(new GridCellModel.BlankCell()));
                            leftCell.Item3.IsUnEditable = true;
                            tempTransList.Add(leftCell);
                        }
                        else if (leftCellNumber == istCellViewPos.Col)
                        {
                            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> outNote =
                                new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                    new GridPos(leftCellNumber, 0),
                                    new GridPos(-1, -1),
                                    CreateViewCellInstance(outNoteCell));
                            outNote.Item3.IsUnEditable = true;
                            tempTransList.Add(outNote);
                        }
                        else
                        {
                            // Example with 12 view columns and the IST at column 8: hidden cells
                            // at columns 9, 10 and 11 get LeftSpan 1, 2, 3 and RightSpan 2, 1, 0.
                            // LeftSpan plus RightSpan plus one always equals 12 - 8, the width the
                            // note covers.
                            LadderViewCell.HiddenViewCell noAppearCell =
                                CreateViewCellInstance(new GridCellModel.HiddenCell(outNoteCell)) as LadderViewCell.HiddenViewCell;
                            noAppearCell.RightSpan = (ViewColsWidth.Length - istCellViewPos.Col) - (spanCount + 1); // 右余白
                            noAppearCell.LeftSpan = spanCount; // 左余白  
                            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> hiddenCell = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                                                                               new GridPos(leftCellNumber, 0),
                                                                                               new GridPos(-1, -1),
                                                                                               noAppearCell);
                            spanCount++;
                            tempTransList.Add(hiddenCell);
                        }
                    }
                }
                else
                {
                    // Each non-IST row adds one DummyCell per view column.
                    for (int cellNumber = 0; cellNumber < ViewColsWidth.Length; cellNumber++)
                    {
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> emptyCell = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                            new GridPos(cellNumber, 0), new GridPos(-1, -1), CreateViewCellInstance(new DummyCell()));
                        tempTransList.Add(emptyCell);
                    }
                }
            }
            // This is the same list that was passed in, now holding only the title layout.
            return tempTransList;
        }
        /// <summary>
        /// Coilのコメントをトランスポジションテーブルの一番上の行に行置く。
        /// 左側はアイコン、空白セル。右側はコメントセル。
        /// </summary>
        private void DrawCoilNoteRowForCircuitBlock(Domain.Managed.Lang.Id blockId,
            List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> tempTransList, LadderViewCell.ElementViewCell isCoilCell, GridPos isCoilCellViewPos)
        {
            // Emptied first, like DrawIstTitleRow, because the method returns nothing and the
            // caller reads its result from this list.
            tempTransList.Clear();

            // noteを描くセル
            GridCellModel.NoteCell outNoteCell = null;

            // セルの幅を計算する
            int spanCount = 1;  // 乗算可能なセルの数  

            //画像の行部分
            for (int tempRow = 0; tempRow < isCoilCellViewPos.Row + 1; tempRow++)
            {
                // On the coil's row the whole row is built in the first pass and tempCell is then
                // pushed to the end, so this inner loop runs only once there. Other rows get one
                // DummyCell per column.
                for (int tempCell = 0; (tempCell < ViewColsWidth.Length); tempCell++)
                {
                    if ((isCoilCellViewPos.Row == tempRow))
                    {
                        //アイコンセル
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> iconCell
                            = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                new GridPos(GridModelCommon.PointerGridGeometry.IconCol, 0),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new IconCell()));
                        iconCell.Item3.IsUnEditable = true;
                        tempTransList.Add(iconCell);

                        // 折り返しセル
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> foldCell =
                            new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                new GridPos(GridModelCommon.PointerGridGeometry.FoldCol, 0),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new FoldCell()));
                        foldCell.Item3.IsUnEditable = true;
                        tempTransList.Add(foldCell);

                        // ポインタセル
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> pointerCell =
                            new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                new GridPos(GridModelCommon.PointerGridGeometry.PointerCol, 0),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new GridCellModel.PointerCell(new CircuitModel.Pointer(null))));
                        pointerCell.Item3.IsUnEditable = true;
                        tempTransList.Add(pointerCell);

                        // ステップセルを作る。
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> stepNoCell =
                            new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(
                                new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0),
                                new GridPos(-1, -1),
                                CreateViewCellInstance(new StepNoCell(blockId)));
                        stepNoCell.Item3.IsUnEditable = true;
                        tempTransList.Add(stepNoCell);

                        // Noteセルの手前の列を作る。
                        for (int leftCellNumber = GridModelCommon.PointerGridGeometry.ColSize; leftCellNumber < isCoilCellViewPos.Col; leftCellNumber++)
                        {
                            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> emptyCell = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(new GridPos(leftCellNumber, 0), new GridPos(-1, -1), CreateViewCellInstance(new DisableEditCell()));
                            tempTransList.Add(emptyCell);
                        }

                        // Noteセルを作る。
                        outNoteCell = new GridCellModel.NoteCell(new CircuitModel.Note(((CircuitModel.Comment)isCoilCell.Element.Note).Text, ((CircuitModel.Comment)isCoilCell.Element.Note).StorageType)) { Dimension = new GridDim(ViewColsWidth.Length - isCoilCellViewPos.Col, 1) };
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> outNote = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(new GridPos(isCoilCellViewPos.Col, 0), new GridPos(-1, -1), CreateViewCellInstance(outNoteCell));
                        tempTransList.Add(outNote);

                        // Noteセルの以降を作る(見えないセル)
                        for (int rightCellNumber = isCoilCellViewPos.Col + 1; rightCellNumber < ViewColsWidth.Length; rightCellNumber++)
                        {
                            // The spans follow the same rule as the IST title: with the coil at
                            // column 5 of 12, hidden cells at columns 6 to 11 get LeftSpan 1 to 6
                            // and RightSpan 5 down to 0.
                            LadderViewCell.HiddenViewCell hiddenCell = CreateViewCellInstance(new GridCellModel.HiddenCell(outNoteCell)) as LadderViewCell.HiddenViewCell;
                            hiddenCell.RightSpan = (ViewColsWidth.Length - isCoilCellViewPos.Col) - (spanCount + 1); // 右余白
                            hiddenCell.LeftSpan = spanCount; // 左余白  
                            Tuple<GridPos, GridPos, LadderViewCell.ViewCell> tempTuple = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(new GridPos(rightCellNumber, 0), new GridPos(-1, -1), hiddenCell);
                            spanCount++;
                            tempTransList.Add(tempTuple);
                        }
                        // Setting the index to the last column makes the loop's increment end it,
                        // so the coil row's cells are not added again once per column.
                        tempCell = ViewColsWidth.Length - 1;
                    }
                    else
                    {
                        // Each tuple gets view row 0 and the current column; its second position
                        // is (-1, -1), as in every tuple built here.
                        Tuple<GridPos, GridPos, LadderViewCell.ViewCell> emptyCell = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(new GridPos(tempCell, 0), new GridPos(-1, -1), CreateViewCellInstance(new DummyCell()));
                        tempTransList.Add(emptyCell);
                    }
                }
            }
        }

        /// <summary>
        /// dictionaryをコピ－する
        /// </summary>
        private void UpdateTransDictionary(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary, Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> tempTransDictionary)
        {
            // Keys 0 to Count - 1 are copied in order, so tempTransDictionary must have contiguous
            // keys from 0. The row lists are shared by reference, not cloned.
            transDictionary.Clear();
            for (int i = 0; i < tempTransDictionary.Count; i++)
            {
                transDictionary.Add(i, tempTransDictionary[i]);
            }
        }


        /// <summary>
        /// Pouのコメントをトランスポジションテーブルに配置する
        /// Pouの上段に配置する場合と、それ以降の行を作る場合で処理をわける
        /// </summary>
        private int DrawNoteRowForPouBlock(Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>> transDictionary,
            LGridModel.Block.LadderBlockGrid ladderBlock, Dictionary<int, int> transRowtoModelRowDictionary)
        {
            // Each output row is added under the key tempTransDictionary.Count, so the keys stay
            // contiguous from 0, as UpdateTransDictionary requires.
            var tempTransDictionary = new Dictionary<int, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>>();
            transRowtoModelRowDictionary.Clear();
            // addCount becomes 1 once any PIStatementViewCell has been seen, and stays 1 for every
            // later row. It shifts which row counts as the top of the POU from 1 to 2.
            int addCount = 0;
            bool isBroken = false;
            List<int> addedViewRow = new List<int>();
            // Assumes transDictionary has keys 0 to Count - 1, as the dictionaries built here do.
            for (int i = 0; i < transDictionary.Count; i++)
            {
                List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> colRow = transDictionary[i];
                Tuple<GridPos, GridPos, LadderViewCell.ViewCell> tempElementCell
                    = new Tuple<GridPos, GridPos, LadderViewCell.ViewCell>(new GridPos(-1, -1), new GridPos(-1, -1), null);
                // コメントセル
                Domain.Managed.Lang.Ladder.GridModel.LadderCell.NoteCell noteCell = null;
                for (int col = 0; col < colRow.Count; col++)
                {
                    Tuple<GridPos, GridPos, LadderViewCell.ViewCell> dummy = colRow[col];
                    // When several cells in one row qualify, the last one wins: its note, position
                    // and IsBroken flag replace any earlier ones. The row number is recorded only
                    // once, however many cells qualify.
                    if (DspNoteForElementCell(dummy.Item3))
                    {
                        tempElementCell = dummy;
                        // 位置コメントセルを作る
                        noteCell = new GridCellModel.NoteCell(((LadderViewCell.ElementViewCell)(dummy.Item3)).Element.Note) { Dimension = new GridDim(ViewColsWidth.Length - tempElementCell.Item1.Col, 1) };
                        AddViewRowList(addedViewRow, i);
                        isBroken = dummy.Item3.IsBroken;
                    }
                    else if (DspNoteForVariableArgGrid(ladderBlock, dummy.Item3, col))
                    {
                        tempElementCell = dummy;
                        noteCell = new GridCellModel.NoteCell(((LadderViewCell.VariableViewCell)dummy.Item3).Note) { Dimension = new GridDim(ViewColsWidth.Length - tempElementCell.Item1.Col, 1) };
                        AddViewRowList(addedViewRow, i);
                        isBroken = dummy.Item3.IsBroken;
                    }
                    else if (dummy.Item3 is PIStatementViewCell)
                    {
                        // A PI statement cell only sets the offset; it does not produce a note.
                        addCount = 1;
                    }
                }

                // The comment row starts as a shallow copy of the source row, so the source row
                // itself is still added unchanged after it.
                List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> tempList = new List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>>(colRow);
                // A note on row addCount + 1 (row 1, or row 2 after a PI statement) goes on top of
                // the POU. Notes on any other row become a separate row before their source row.
                if (noteCell != null)
                {
                    //Pouの場合EIO端子とかの下に出力コメントが出されていないので、特別に処理
                    if (addCount + 1 == i)
                    {
                        // Rows and mappings gathered so far are discarded. With addCount 0 this
                        // drops row 0; with addCount 1 only row 0 is put back at key 0, and row 1
                        // is not re-added.
                        tempTransDictionary.Clear();
                        transRowtoModelRowDictionary.Clear();
                        // The cells of row addCount are passed to the top-row builder along with
                        // the note row, instead of being kept as a row of their own.
                        List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> tempTuples = transDictionary[addCount];
                        if (1 == addCount)
                        {
                            tempTransDictionary.Add(0, transDictionary[0]); //元の最上段（Pouの場所）にDummyをいれる
                        }
                        // After this call the note row and the following source row both map to
                        // model row i. For example, with addCount 1 and a note on row 2, keys 1
                        // and 2 map to 2, and key 0 is left unmapped.
                        DrawCoilNoteRowForPouBlockOnTop(tempList, noteCell, tempElementCell.Item1, tempTuples);
                        transRowtoModelRowDictionary.Add(tempTransDictionary.Count, i);
                        tempTransDictionary.Add(tempTransDictionary.Count, tempList);
                        // Removes the number Row + addCount from the counted rows, so this
                        // top-placed note can drop out of the value returned at the end.
                        addedViewRow.Remove(tempElementCell.Item1.Row + addCount);
                    }
                    else
                    {
                        // The block must be a PouCompositeGrid here; for any other block type the
                        // cast throws InvalidCastException.
                        LGridModel.Block.PouCompositeGrid ladderPou = (LGridModel.Block.PouCompositeGrid)ladderBlock;
                        GridCellModel.PouCell pouCell = ladderPou.PouGrid.Cell;
                        DrawCoilNoteRowForPouBlockOnNotTop(ladderPou.Id, tempList, noteCell, tempElementCell.Item1, pouCell, isBroken);
                        tempTransDictionary.Add(tempTransDictionary.Count, tempList);
                    }
                }
                // The only skip is row 0 when a PI statement shifted the top (addCount 1). That
                // row stays in the table but has no model-row mapping.
                if (CanAddtransRowtoModelRowDictionary(i, addCount))
                {
                    transRowtoModelRowDictionary.Add(tempTransDictionary.Count, i);
                }
                // Every source row is kept, after its comment row if it has one.
                tempTransDictionary.Add(tempTransDictionary.Count, colRow);
            }


            // The caller's dictionary instance is refilled in place, so outside references to it
            // see the new rows.
            UpdateTransDictionary(transDictionary, tempTransDictionary);
            // Returns the number of distinct rows that received a comment row, excluding the row
            // removed in the top-placement case.
            return addedViewRow.Count;
        }

        /// <summary>
        /// Returns false only for transRow 0 with topRow 1; every other pair is mapped.
        /// </summary>
        private bool CanAddtransRowtoModelRowDictionary(int transRow, int topRow)
        {
            if (transRow == 0 && topRow == 1)
            {
                return false;
            }
            return true;
        }


    }

}
