/*
 * Repeats a paste of copied ladder blocks or a copied cell grid a given number of times and
 * returns a PastedInfo that records how far the paste reached, where it started and how wide it
 * became. The block path calls IncrementBlock and PasteToBlocks once per repetition. The cell path
 * calls ContinuePasteToCells and then moves the target through SetNextPastePosition,
 * GetNextPasteRow and GetNextPasteMultiRow, using CalculateAutoGenerateRowLength to count rows
 * added by wrapping. Both paths report progress through UpdateProgress, which also turns a dialog
 * result into a break exception. Failures are rewritten by CreateContinuePasteErrorExcept so the
 * caller knows which repetition failed. The shared lists m_pasteWrapList and m_pastedIdList are
 * cleared at the start and read again at the end, and every LoadLadderBlock call is paired with
 * UnloadLadderBlock.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    internal partial class PasteOperator
    {
        /// <summary>
        /// ブロック連続貼り付け処理
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="blocks"></param>
        /// <param name="pasteDirection"></param>
        /// <param name="continueCount"></param>
        /// <param name="devEntityList"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private ContinuePasteInformation.PastedInfo DoContinuePasteBlocks(Id blockId, CopyPasteBlocks blocks, ContinuePasteInformation.PasteDirection pasteDirection, ushort continueCount, List<ContinuePasteInformation.DeviceEntity> devEntityList, GXWorks3ProgressAdapterBase progress = null)
        {
            // 初期化処理
            var lroomCol = this.m_platformAdapter.LadderOptionAccessor.CircuitContact + GridModelCommon.PointerGridGeometry.ColSize + 1;
            // For block pastes the width starts at the right edge of the ladder area,
            // CircuitContact + ColSize + 1, and ColLength is CircuitContact + 1. DoneRowCount
            // stays 0 until the loop has finished, so an error raised inside the loop sees 0 done
            // rows.
            ContinuePasteInformation.PastedInfo pastedInfo = new ContinuePasteInformation.PastedInfo()
            {
                MaxCol = lroomCol,
                DoneRowCount = 0,
                DoneColCount = 0,
                PasteDirection = pasteDirection,
                RowLength = 0,
                ColLength = this.m_platformAdapter.LadderOptionAccessor.CircuitContact + 1
            };

            // プログレスバー関連
            DialogResult dialogRet = DialogResult.None;
            // The handler writes into the captured local dialogRet. UpdateProgress receives the
            // value it holds at each call, so a dialog result raised while a paste is running is
            // acted on at the next progress update.
            if (null != progress)
            {
                progress.DialogResultEvent += (sender, e) =>
                {
                    dialogRet = e.DialogResult;
                };
            }

            // 折り返し記憶リスト初期化
            this.m_pasteWrapList.Clear();
            // Collects the ids pasted by every repetition. They are used for row counting, for
            // index-script updates and for restoring row numbers in the catch block.
            List<Id> tempList = new List<Id>();
            // Counts the repetitions still to do, the current one included, and is passed to
            // PasteToBlocks. With continueCount 3 it passes 3, 2 and then 1.
            int leftContinueCount = continueCount;

            // Each pass pastes the whole block set once. An exception ends the loop, and the
            // blocks already in tempList stay pasted.
            for (int continueCountNum = 0; continueCountNum < continueCount; ++continueCountNum)
            {
                // Any LDApplicationException from this body, including BREAK_CONTINUEPASTE from
                // UpdateProgress, is caught. The pasted blocks get their row numbers refreshed,
                // and the exception is then rewrapped with the 0-based iteration number.
                try
                {
                    // インクリメント、引数のラベルコードを参照すると直接データが変わってしまううので、コピーして使用すること。
                    pastedInfo.CreatedLabels.AddRange(this.IncrementBlock(blockId, blocks, devEntityList));

                    // インクリメントしたコードを貼り付け
                    List<Id> pastedIdList = this.PasteToBlocks(blockId, blocks, pastedInfo.TranslateRequestIds, false, leftContinueCount);

                    // Ids are recorded before the progress update, so a cancel raised there still
                    // leaves this repetition's blocks in tempList for the catch block.
                    tempList.AddRange(pastedIdList);

                    // Decremented only after a successful PasteToBlocks, so a failed repetition is
                    // still counted as remaining.
                    leftContinueCount--;

                    // 行の貼り付け方向によってリストの順番を戻す。
                    blocks.CopyPasteBlockList.Reverse();

                    // 列数更新
                    pastedInfo.MaxCol = Math.Max(pastedInfo.MaxCol, lroomCol);

                    // 進捗度更新
                    UpdateProgress(progress, continueCount, continueCountNum, dialogRet, pastedInfo.DoneRowCount);

                    // 貼り付けたブロックの更新をModelに伝える
                    foreach (Id blockIdAtPast in pastedIdList)
                    {
                        // 貼り付けたブロックの更新をModelに伝える
                        m_ladderViewModel.UpdateDataCollection(blockIdAtPast, false, null);
                    }
                }
                catch (LDApplicationException ldae)
                {
                    // エラータイプで区別して例外生成
                    foreach (Id blockIdAtPast in tempList)
                    {
                        // 行番号更新
                        m_ladderViewModel.LadderModel.SetIndexScript(blockIdAtPast);
                    }

                    // 連続貼り付け中断エラーの判定に行数が必要となるので、途中でスローされた例外にデータを突っ込む。
                    throw CreateContinuePasteErrorExcept(ldae, continueCountNum, pastedInfo);
                }
            }

            // 貼り付けた行数の集計
            foreach (var blockIdTemp in tempList)
            {
                // A block that the model no longer returns adds no rows to the total.
                if (null != m_ladderViewModel.LadderModel.GetLadderBlock(blockIdTemp))
                {
                    // ステートメント連続貼り付け失敗対応で負の値を含むかも。
                    if (this.m_ladderViewModel.IsStatementVisible == true || !(m_ladderViewModel.LadderModel.GetLadderBlock(blockIdTemp) is StatementGrid))
                    {
                        // Statement grids are counted only while statements are visible. For
                        // example, two circuit blocks of 3 rows and one hidden statement give
                        // DoneRowCount 6.
                        pastedInfo.DoneRowCount += m_ladderViewModel.GetLadderBlockRowCount(blockIdTemp);
                    }
                }

                // FirstBlock is the first id in tempList, so it is the first block of the first
                // repetition. FirstRow is 0 because a block paste starts at the block's top row.
                if (null == pastedInfo.FirstBlock)
                {
                    // Set once; later ids fail the null check.
                    pastedInfo.FirstBlock = blockIdTemp;
                    // Block pastes always begin at row 0 of the first block.
                    pastedInfo.FirstRow = 0;
                }
            }

            // 貼り付けたブロックの行番号更新
            foreach (Id blockIdAtPast in tempList)
            {
                // 行番号更新
                m_ladderViewModel.LadderModel.SetIndexScript(blockIdAtPast);
            }

            // Joins the wrap points collected in m_pasteWrapList during all repetitions. The list
            // was cleared before the loop, so only this call's wraps are bound.
            this.BindCircuitBlockForPasteWrap(this.m_pasteWrapList);

            // 編集を行ったのでコンパイルに関する情報をクリアする
            ((ICompilableData)this.m_platformAdapter.GetLdBodyElement(this.pasteBodyId)).CompiledFlag = false;

            // Reached only when every repetition succeeded; failures leave through the throw in
            // the catch block.
            return pastedInfo;
        }

        /// <summary>
        /// セル連続貼り付け処理
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="cells"></param>
        /// <param name="pasteDirection"></param>
        /// <param name="continueCount"></param>
        /// <param name="devEntityList"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private ContinuePasteInformation.PastedInfo DoContinuePasteCells(Id blockId, GridPos viewPos, CopyPasteCells cells, ContinuePasteInformation.PasteDirection pasteDirection, ushort continueCount, List<ContinuePasteInformation.DeviceEntity> devEntityList, GXWorks3ProgressAdapterBase progress = null)
        {
            // 初期化処理
            int doneRowCount = ContinuePasteInformation.PasteDirection.Right == pasteDirection ? cells.LadderViewCellList.Count : 0;
            // The direction that is not repeated starts at the full size of the copy, and the
            // repeated direction starts at 0. A 2-row, 3-column copy pasted Right starts at rows 2
            // and columns 0; pasted Down it starts at rows 0 and columns 3. First() requires at
            // least one row of cells.
            int doneColCount = ContinuePasteInformation.PasteDirection.Right == pasteDirection ? 0 : cells.LadderViewCellList.First().Count();
            // MaxCol starts at the cursor column and only grows, through Math.Max, after each
            // repetition.
            ContinuePasteInformation.PastedInfo pastedInfo = new ContinuePasteInformation.PastedInfo()
            {
                MaxCol = viewPos.Col,
                DoneRowCount = doneRowCount,
                DoneColCount = doneColCount,
                PasteDirection = pasteDirection,
                RowLength = cells.LadderViewCellList.Count,
                ColLength = cells.LadderViewCellList.First().Count()
            };

            // プログレスバー関連
            DialogResult dialogRet = DialogResult.None;
            // Same capture as in the block path: dialogRet is read when UpdateProgress is called.
            if (null != progress)
            {
                progress.DialogResultEvent += (sender, e) =>
                {
                    dialogRet = e.DialogResult;
                };
            }

            // Snapshot of the start position, because viewPos is passed by ref and moved after
            // every repetition. The width calculation needs the original column.
            GridPos copiedViewPos = new GridPos(viewPos.Col, viewPos.Row);
            // An exact type comparison, so a subclass of InsertModeLadderModeler does not count.
            // The flag is passed by ref and may be changed by ContinuePasteToCells.
            bool isInsertMode = typeof(InsertModeLadderModeler) == this.m_ladderModeler.GetType();

            // 折り返し記憶リスト初期化
            this.m_pasteWrapList.Clear();

            // 貼り付け済みリスト初期化
            this.m_pastedIdList.Clear();

            // Passed to ContinuePasteToCells as the number of repetitions left, the current one
            // included.
            int leftContinueCount = continueCount;

            // The finally block reloads and reparses the touched blocks after a normal end, an
            // early return or an exception.
            try
            {
                // 貼り付け処理
                for (int continueCountNum = 0; continueCountNum < continueCount; ++continueCountNum)
                {
                    // Checked on every pass because blockId moves to the next target after each
                    // repetition.
                    if (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is PouCompositeGrid)
                    {
                        // POU複合ブロックには貼り付けできない
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }

                    // カーソルのある場所が注釈セルならば注釈セルに貼り付ける
                    if (this.PasteToCommentCell(blockId, viewPos, cells))
                    {
                        // A paste into a comment cell ends the whole operation after one paste,
                        // whatever continueCount is. It returns the initial counts, and the
                        // finally block still runs.
                        return pastedInfo;
                    }

                    // 貼り付け位置環境変数の取得
                    List<Tuple<Id, List<int>>> pasteRowInfo = null;
                    // Filled by ContinuePasteToCells through ref. SetNextPastePosition and the
                    // FirstRow calculation use it to recognise a paste that went into the
                    // preceding block.
                    Tuple<Id, int> prevBlockInfo = null;

                    // 連続貼り付けに引き渡す際に後ろにずらすなどするので引数の値を変更
                    try
                    {
                        // Moves viewPos and may change isInsertMode, and it appends to
                        // CreatedLabels and PastedCells. It returns each touched block with the
                        // rows used in it, in paste order.
                        pasteRowInfo = this.ContinuePasteToCells(blockId, ref viewPos, cells, ref isInsertMode, pasteDirection, devEntityList, pastedInfo.CreatedLabels, pastedInfo.PastedCells, ref prevBlockInfo, leftContinueCount);
                        // Skipped when the paste throws, so the count still includes the failed
                        // repetition.
                        leftContinueCount--;
                    }
                    catch (LDApplicationException ldae)
                    {
                        // 途中でエラー発生したら離脱
                        throw CreateContinuePasteErrorExcept(ldae, continueCountNum, pastedInfo);
                    }

                    // 行方向に貼り付ける場合は貼り付いた行直後にビューポジションを移す。
                    // 列方向に貼り付ける場合は行方向に加算する必要はない。
                    if (ContinuePasteInformation.PasteDirection.Down == pasteDirection)
                    {
                        // A Down repetition adds the copied rows, then the rows created by
                        // wrapping, then one row per note. For example, 2 rows with 1 wrap and 1
                        // note add 4 rows.
                        doneRowCount += cells.LadderViewCellList.Count;

                        // Uses the viewPos already moved by ContinuePasteToCells.
                        int calcedRowLength = CalculateAutoGenerateRowLength(cells, viewPos);

                        // 注釈が増えるので判定
                        if (calcedRowLength > 0)
                        {
                            // Once set, the flag stays true for later repetitions.
                            pastedInfo.IsAutoGeneratedRow = true;
                        }

                        // 自動生成された行数
                        doneRowCount += calcedRowLength;

                        // 最後に注釈数を加算
                        doneRowCount += GetCopyCellListNoteCount(cells.LadderViewCellList);
                    }
                    else
                    {
                        // A Right repetition adds the column count of the first copied row.
                        doneColCount += cells.LadderViewCellList.First().Count();
                    }

                    // カーソル位置の示す列数と貼り付けた列数との和
                    var tempcol = copiedViewPos.Col + doneColCount;

                    // コイルが含まれていたら
                    if (pastedInfo.PastedCells.Exists(this.m_ladderModeler.IsCoilsCell))
                    {
                        // ラダー領域の右端までとする
                        tempcol = this.m_platformAdapter.LadderOptionAccessor.CircuitContact + GridModelCommon.PointerGridGeometry.ColSize + 1;
                    }

                    // When any pasted cell is a coil, tempcol is the ladder's right edge and
                    // MaxCol takes at least that value. Otherwise it is the start column plus the
                    // columns done so far.
                    pastedInfo.MaxCol = Math.Max(pastedInfo.MaxCol, tempcol);
                    // Written only after a successful repetition, so an error reports the counts
                    // of the repetitions before it.
                    pastedInfo.DoneRowCount = doneRowCount;
                    pastedInfo.DoneColCount = doneColCount;

                    // Only the first successful repetition sets FirstBlock and FirstRow.
                    if (null == pastedInfo.FirstBlock)
                    {
                        pastedInfo.FirstBlock = pasteRowInfo.First().Item1;

                        // An end block or last block may make the paste go into the preceding
                        // statement block, which is reported through prevBlockInfo.
                        if (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is EndBlockGrid
                            || this.m_ladderViewModel.LadderModel.CheckLastBlock(blockId))
                        {
                            // The statement block before the target. It is compared with the block
                            // ContinuePasteToCells reported as the previous one.
                            Id backBlockId = this.m_ladderViewModel.LadderModel.GetPreviousBlockId(blockId, GridModelCommon.BlockType.STATEMENT);

                            // Matching ids mean the rows were placed at the bottom of the previous
                            // block, so FirstRow is measured from that block's end.
                            if (null != prevBlockInfo
                                && backBlockId.Equals(prevBlockInfo.Item1))
                            {
                                // For example, with Top 10, Bottom 14 and 2 copied rows, FirstRow
                                // is 14 - 10 - 2 + 1 = 3, so the paste occupies rows 3 and 4 of
                                // that 5-row block.
                                pastedInfo.FirstRow = m_ladderViewModel.GetLadderBlockRow(backBlockId).Bottom - m_ladderViewModel.GetLadderBlockRow(backBlockId).Top - cells.LadderViewCellList.Count + 1;
                            }
                            else
                            {
                                // 末端ブロックに貼り付けたのならば行はそのまま
                                pastedInfo.FirstRow = pasteRowInfo.First().Item2.FirstOrDefault();
                            }
                        }
                        else
                        {
                            // The first row used in the first touched block, or 0 when that row
                            // list is empty.
                            pastedInfo.FirstRow = pasteRowInfo.First().Item2.FirstOrDefault();
                        }
                    }

                    // Records the start block and the last touched block, and may add the same id
                    // twice. The finally block uses only the first and last entries for its row
                    // range and reparses every entry.
                    this.m_pastedIdList.Add(blockId);
                    // Last() requires ContinuePasteToCells to return at least one entry.
                    this.m_pastedIdList.Add(pasteRowInfo.Last().Item1);

                    // 次に貼り付けるID
                    SetNextPastePosition(pasteDirection, cells, ref blockId, ref viewPos, pasteRowInfo, prevBlockInfo);

                    // A cancel throws from here. The inner catch covers only ContinuePasteToCells,
                    // so BREAK_CONTINUEPASTE reaches the caller unchanged, after the finally block
                    // has run.
                    UpdateProgress(progress, continueCount, continueCountNum, dialogRet, doneRowCount);
                }
            }
            finally
            {
                // Try-Finallyで復元する必要がある
                // 貼り付けたブロックの行番号更新
                // If the first iteration ends before anything is added, m_pastedIdList is empty
                // and there is nothing to reload.
                if (0 < this.m_pastedIdList.Count)
                {
                // The reload range runs from the top of the first recorded block to the bottom of
                // the last one.
                int top = this.m_ladderViewModel.GetLadderBlockRow(this.m_pastedIdList.First()).Top;
                // For example, top 5 and bottom 12 load 7 rows starting at row 5.
                int bottom = this.m_ladderViewModel.GetLadderBlockRow(this.m_pastedIdList.Last()).Bottom;

                // 貼り付けたブロックをロードする
                this.m_ladderModeler.LoadLadderBlock(
                    top,
                    bottom - top,
                    false);

                // Every recorded block is reparsed, duplicates included.
                foreach (var tempId in this.m_pastedIdList)
                {
                    // A position of (-1, -1) is passed because only the block id is needed.
                    // ParseLadderBlock may replace that id through the ref.
                    var dummyVpos = new ShiftModelPos(tempId, new GridPos(-1, -1), false);

                    // The id returned through dummyVpos, not tempId, is the one UpdateLadderBlock
                    // receives.
                    this.m_ladderViewModel.ParseLadderBlock(tempId, ref dummyVpos, true);
                    m_ladderViewModel.LadderModel.UpdateLadderBlock(dummyVpos.blockId);
                }

                // Binds the wraps that ContinuePasteToCells collected during every repetition.
                this.BindCircuitBlockForPasteWrap(this.m_pasteWrapList);

                // Pairs with the LoadLadderBlock call above.
                this.m_ladderModeler.UnloadLadderBlock();
                }
            }

            // Returns the counts accumulated by the completed repetitions.
            return pastedInfo;
        }

        /// <summary>
        /// 貼り付いた行数に注釈セルが含まれていると行数が増えるので、その分を計算して返す。
        /// </summary>
        /// <param name="cells">貼り付けようとしたセル</param>
        /// <param name="viewPos">貼り付け位置</param>
        /// <returns>自動的に増やされた行数</returns>
        private int CalculateAutoGenerateRowLength(CopyPasteCells cells, GridPos viewPos)
        {
            // One is added for each wrap, that is, each copied row that overflows onto a further
            // line.
            int count = 0;

            // Each copied row is measured separately against the space to the right of the cursor.
            foreach (var cellRow in cells.LadderViewCellList)
            {
                // 右端の注釈をはじいた値を引かないとずれる。ので -1
                int totalColCount = this.m_ladderModeler.TotalColCount - GridModelCommon.PointerGridGeometry.ColSize - 1;
                // Space left on the first line. Each following line has totalColCount columns.
                int rest2GridFromHead = this.m_ladderModeler.TotalColCount - viewPos.Col - 1;
                // Number of cells in this copied row.
                int totalCellCount = cellRow.Count();

                // カーソルポジションの値から右端の行数を引いた値より大きいと次の行になるので、行加算する。
                while (totalCellCount > 0)
                {
                    // カーソル下にぴったりとまるのがよくないのでそれを回避
                    if (totalCellCount == (rest2GridFromHead + 1))
                    {
                        // A row that is exactly one cell longer than the space left does not count
                        // as a wrap. For example, 4 cells with 3 columns left gives 0.
                        break;
                    }

                    // 折り返しが発生したら行数を増やす
                    if (totalCellCount > rest2GridFromHead)
                    {
                        // Ver2.1.5 注釈は列分加算であることが判明したので、カーソル位置分加算する。
                        totalCellCount++;

                        // The overflowing row gains one cell for the note, and a line is counted.
                        // For example, with TotalColCount 14, ColSize 1 and cursor column 10, 3
                        // columns are left. 8 cells become 9, then 6 remain on a 12-column line,
                        // so the count is 1.
                        count++;
                    }

                    // Removes what fits on this line, and the loop ends when nothing remains.
                    totalCellCount -= rest2GridFromHead;
                    // Every line after the first starts at the left edge, so it uses the full
                    // width.
                    rest2GridFromHead = totalColCount;
                }
            }

            // Total wrapped lines over all copied rows; 0 when nothing overflows.
            return count;
        }

        /// <summary>
        /// Builds the exception to rethrow for a failure in repetition no, which is 0-based.
        /// Device, array and data-type confirmation errors get a new exception carrying the
        /// progress counts. An out-of-right error gets the counts added to its own Data, and any
        /// other code is returned unchanged.
        /// </summary>
        private LDApplicationException CreateContinuePasteErrorExcept(LDApplicationException ldae, int no, ContinuePasteInformation.PastedInfo pastedInfo)
        {
            // エラータイプで区別して例外生成
            switch (ldae.Code)
            {
                // These codes are all recreated with the same code and new Data. Only FromDevice
                // and FailedNumber are taken from the incoming exception.
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER:
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_ARRAY_DIMENSIONS:
                case LDApplicationException.ErrorCode.COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_DEVICE_NO:
                case LDApplicationException.ErrorCode.COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                case LDApplicationException.ErrorCode.COMFIRM_BLOCK_CONTINUEPASTE_OUTOF_ARRAY_DIMENSIONS:
                    // ErrorNumber is 1-based. ProcessedRowCount adds the incoming FailedNumber to
                    // the rows already done; for example, DoneRowCount 6 and FailedNumber 2 give
                    // 8. Convert.ToInt32 turns a missing FailedNumber, which reads as null, into
                    // 0.
                    return new LDApplicationException(ldae.Code)
                    {
                        Data =
                        {
                            { ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber, no + 1 }, 
                            { ContinuePasteInformation.ErrorMesasgeKey.FromDevice, ldae.Data[ContinuePasteInformation.ErrorMesasgeKey.FromDevice] }, 
                            { ContinuePasteInformation.ErrorMesasgeKey.ProcessedRowCount, pastedInfo.DoneRowCount + Convert.ToInt32(ldae.Data[ContinuePasteInformation.ErrorMesasgeKey.FailedNumber]) },
                            { ContinuePasteInformation.ErrorMesasgeKey.ProcessedColCount, pastedInfo.DoneColCount },
                            { ContinuePasteInformation.ErrorMesasgeKey.PasteDirection, pastedInfo.PasteDirection },
                            { ContinuePasteInformation.ErrorMesasgeKey.ColLength, pastedInfo.ColLength },
                            { ContinuePasteInformation.ErrorMesasgeKey.RowLength, pastedInfo.RowLength }
                        }
                    };

                // The incoming exception is returned with the counts added. Data.Add throws when a
                // key already exists, so it must not already carry these keys.
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT:
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.ErrorNumber, no + 1);
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.ProcessedRowCount, pastedInfo.DoneRowCount);
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.ProcessedColCount, pastedInfo.DoneColCount);
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.PasteDirection, pastedInfo.PasteDirection);
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.ColLength, pastedInfo.ColLength);
                    ldae.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.RowLength, pastedInfo.RowLength);
                    return ldae;

                // Other codes, such as BREAK_CONTINUEPASTE or CIRCUIT_ELEMENT_UNEDITABLE, pass
                // through unchanged.
                default:
                    return ldae;
            }
        }

        /// <summary>
        /// 次の貼り付けブロックを返す。
        /// </summary>
        /// <param name="blockId">現在貼り付け中のブロックId</param>
        /// <param name="viewRow">現在貼り付け中のブロックに割り当てられているビューの行</param>
        /// <returns>次に貼り付けを行うブロック</returns>
        private Id GetNextPasteId(Id blockId, int viewRow)
        {
            // 貼り付け範囲はブロックを出ないように制限している。
            if (m_ladderViewModel.GetLadderBlockRowCount(blockId) <= viewRow)
            {
                // Ver2.1.4 フィードバック＃34 / 次に貼り付けするブロックは次のナビゲーション先のブロック。
                return m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);
            }

            // Null means viewRow still lies inside the block. For example, a 3-row block gives the
            // next block for viewRow 3 and null for viewRow 2.
            return null;
        }

        /// <summary>
        /// 取得できないのであれば新しくブロックを作ることも視野に入れているが
        /// その必要性を感じないので、してない。
        /// </summary>
        /// <param name="blockId">現在貼り付け中のブロック</param>
        /// <param name="startId">現在貼り付け中のブロックのスタートID</param>
        /// <param name="viewPos">現在貼り付けている位置</param>
        /// <param name="pasteRowLength">貼り付けた行数</param>
        /// <param name="pastedPosList">貼り付けているブロック情報</param>
        /// <param name="prevBlockInfo">現在貼り付け中のブロックの前のブロック(STステートメント貼り付け時に使用</param>
        /// <returns>貼り付けたブロックの最終行の下の行のブロック</returns>
        private Tuple<Id, int> GetNextPasteMultiRow(Id blockId, Id startId, GridPos viewPos, int pasteRowLength, List<Tuple<Id, List<int>>> pastedPosList, Tuple<Id, int> prevBlockInfo)
        {
            // まずブロックが貼り付いたブロックをまたいでいるかどうかを判定する。
            if (!startId.Equals(pastedPosList[pastedPosList.Count - 1].Item1))
            {
                // 次のブロックは最後に貼り付けたブロックの次のブロック
                Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(pastedPosList[pastedPosList.Count - 1].Item1, GridModelCommon.BlockType.ALL);

                // ステートメント表示時、ラダーコメントの1行下にST本体が来るのでスキップ処理
                if (m_ladderViewModel.IsSectionStatementShow() && null == m_ladderViewModel.LadderModel.GetLadderBlock(nextBlockId))
                {
                    // When the next block is not a ladder block (statement view), the next
                    // circuit block is used instead.
                    nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(pastedPosList[pastedPosList.Count - 1].Item1, GridModelCommon.BlockType.CIRCUIT);
                }

                // When no following block exists, the method falls through and returns null.
                if (null != nextBlockId)
                {
                    // 新しいブロックの設定
                    return new Tuple<Id, int>(nextBlockId, 0);
                }
            }
            else
            {
                // 同じブロックを指すように保持する。
                return new Tuple<Id, int>(blockId, viewPos.Row + pasteRowLength);
            }

            // Reached only when the paste crossed blocks and no next block was found.
            return null;
        }

        /// <summary>
        /// 取得できないのであれば新しくブロックを作ることも視野に入れているが
        /// その必要性を感じないので、してない。
        /// </summary>
        /// <param name="blockId">現在貼り付け中のブロック</param>
        /// <param name="startId">現在貼り付け中のブロックのスタートID</param>
        /// <param name="viewPos">現在貼り付けている位置</param>
        /// <param name="pasteRowLength">貼り付けた行数</param>
        /// <param name="pastedPosList">貼り付けているブロック情報</param>
        /// <param name="prevBlockInfo">現在貼り付け中のブロックの前のブロック</param>
        /// <returns>次の行に貼り付けるブロック</returns>
        private Tuple<Id, int> GetNextPasteRow(Id blockId, Id startId, GridPos viewPos, int pasteRowLength, List<Tuple<Id, List<int>>> pastedPosList, Tuple<Id, int> prevBlockInfo)
        {
            // Set inside the try so that the finally block can unload whatever was loaded.
            int top;

            // The finally block unloads on every path out, returns and exceptions included.
            try
            {
                // ブロックをロードする
                top = m_ladderViewModel.GetLadderBlockRow(blockId).Top;
                // Loads from the block's top row, with -1 and true as the remaining arguments.
                m_ladderModeler.LoadLadderBlock(top, -1, true);

                // 複数行のブロックかどうか判定
                if (m_ladderViewModel.GetLadderBlockRowCount(blockId) > 1)
                {
                    // A multi-row block may take the next paste in the same block, at a lower row.
                    return GetNextPasteMultiRow(blockId, startId, viewPos, pasteRowLength, pastedPosList, prevBlockInfo);
                }
                else
                {
                    // 次に貼り付けるブロック
                    Id nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(blockId, GridModelCommon.BlockType.ALL);

                    // ステートメント表示時、ラダーコメントの1行下にST本体が来るのでスキップ処理
                    if (m_ladderViewModel.IsSectionStatementShow() && null == m_ladderViewModel.LadderModel.GetLadderBlock(nextBlockId))
                    {
                        // The fallback starts from the last touched block, not from blockId, and
                        // looks only for the next circuit block.
                        nextBlockId = m_ladderViewModel.LadderModel.GetNextBlockId(pastedPosList[pastedPosList.Count - 1].Item1, GridModelCommon.BlockType.CIRCUIT);
                    }

                    // A null next block leads to the null return at the end.
                    if (null != nextBlockId)
                    {
                        // The next paste starts at row 0 of the following block.
                        return new Tuple<Id, int>(nextBlockId, 0);
                    }
                }
            }
            finally
            {
                // Runs after either return, so the block load is always undone.
                m_ladderModeler.UnloadLadderBlock();
            }

            // No next block was found.
            return null;
        }

        /// <summary>
        /// 次に貼り付けるセルの座標を設定
        /// </summary>
        /// <param name="pasteDirection"></param>
        /// <param name="cells"></param>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="pastedPosList"></param>
        /// <param name="prevBlockInfo"></param>
        private void SetNextPastePosition(ContinuePasteInformation.PasteDirection pasteDirection, CopyPasteCells cells, ref Id blockId, ref GridPos viewPos, List<Tuple<Id, List<int>>> pastedPosList, Tuple<Id, int> prevBlockInfo)
        {
            // Down moves to the row after the pasted rows and any wrapped rows. When the target is
            // an end block or the last block, blockId stays and only the row changes. Right moves
            // to the column after the paste in the first touched block. Any other direction throws
            // PROGRAMMING_ERROR.
            if (ContinuePasteInformation.PasteDirection.Down == pasteDirection)
            {
                // コメント行を含めて貼り付けた後の行数距離を割り出す。
                int pasteRowLength = cells.LadderViewCellList.Count;

                // Ver2.1.5 連続貼り付け注釈セル貼り付け時の落ちを避けるために注釈数を加算する
                pasteRowLength += CalculateAutoGenerateRowLength(cells, viewPos);

                // 次のペースト範囲を計算
                Tuple<Id, int> nextPasteInfo = GetNextPasteRow(pastedPosList.Last().Item1, blockId, viewPos, pasteRowLength, pastedPosList, prevBlockInfo);

                // 貼り付けたポジションが末端でなければ
                if (!((this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is EndBlockGrid) || this.m_ladderViewModel.LadderModel.CheckLastBlock(blockId)))
                {
                    // 次のブロックをセット
                    blockId = nextPasteInfo.Item1;
                }

                // 行をセット
                viewPos = new GridPos(viewPos.Col, nextPasteInfo.Item2);
            }
            else if (ContinuePasteInformation.PasteDirection.Right == pasteDirection)
            {
                // 貼り付けた先頭のブロックをセット
                blockId = pastedPosList.First().Item1;

                // 次の列を求める
                int nextCol = 0;
                // Each copied row is a cell array, and GetLength(0) is its length.
                foreach (var cellRow in cells.LadderViewCellList)
                {
                    // The length of this copied row.
                    int tempNextCol = cellRow.GetLength(0);
                    // The first non-empty row sets nextCol to the cursor column plus its length;
                    // for example, column 2 and 3 cells give 5. A later row replaces nextCol only
                    // when its own length is greater than the current nextCol.
                    nextCol = nextCol < tempNextCol ? viewPos.Col + tempNextCol : nextCol;
                }

                // 列情報をセット
                viewPos = new GridPos(nextCol, viewPos.Row);
            }
            else
            {
                // 想定外の貼り付け方向なので、例外生成
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 進捗度とダイアログ結果の管理
        /// </summary>
        private void UpdateProgress(GXWorks3ProgressAdapterBase progress, int max, int now, DialogResult dialogRet, int processedRowCount)
        {
            // 進捗度とダイアログ結果の管理
            if (null != progress)
            {
                // Maximum is the total number of repetitions, and Value is the 0-based index of
                // the one just finished.
                progress.Maximum = max;
                // Value is the 0-based index of the repetition just finished.
                progress.Value = now;
                // Gives the remaining time slice to other ready threads before dialogRet is
                // checked.
                Thread.Sleep(0);
                // Any dialog result other than None counts as a cancel. The exception carries only
                // the processed row count, which is 0 on the block path because DoneRowCount is
                // summed after the loop.
                if (DialogResult.None != dialogRet)
                {
                    // 中断されたので終了
                    var exception = new LDApplicationException(LDApplicationException.ErrorCode.BREAK_CONTINUEPASTE);
                    // The cell path passes its running doneRowCount here; the block path passes
                    // DoneRowCount, which is still 0.
                    exception.Data.Add(ContinuePasteInformation.ErrorMesasgeKey.ProcessedRowCount, processedRowCount);
                    // On the block path this exception is caught and passed through
                    // CreateContinuePasteErrorExcept, which returns it unchanged.
                    throw exception;
                }
            }
        }
    }
}
