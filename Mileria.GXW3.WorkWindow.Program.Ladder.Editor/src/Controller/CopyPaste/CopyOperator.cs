/*
 * Turns a ladder-editor selection into clipboard data. Whole blocks (circuit, statement, function
 * block and function) are packed into a CopyPasteBlocks object. A rectangle of cells is packed
 * into a CopyPasteCells object. Either one is stored in the caller's IDataObject under the type's
 * full name. Callers pass a list of (block ID, selected grid positions) tuples, and one tuple with
 * null or empty positions turns the whole request into a block copy. Per-cell conversion goes
 * through two dictionaries keyed by exact type, one for model cells and one for view cells. Each
 * converted variable can add entries to two shared comment dictionaries, which Copy clears at the
 * start of each run. With the cut flag set, the copied blocks or cells are also deleted after
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste
{
    /// <summary>
    /// コピー操作を行うクラス
    /// </summary>
    internal class CopyOperator
    {
        #region Private Fields
        /// <summary>
        /// ラダービューモデルのオブジェクト
        /// </summary>
        private LadderViewModel m_ladderViewModel;

        #endregion

        #region Internal Fields
        /// <summary>
        /// プラットフォームアダプタのオブジェクト
        /// </summary>
        private PlatformAdapter m_platformAdapter;

        /// <summary>
        /// コピーできるブロック数の最大値
        /// </summary>
        public const int MAX_COPY_LDBLOCKNUM = 300;
        #endregion

        #region Private Types
        /// <summary>
        /// コピー処理のデリゲート
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns></returns>
        delegate CopyPasteCell CopyTo(LadderCellBase cellBase, bool commentCopyability = false);

        /// <summary>
        /// コピー処理のデリゲート
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns></returns>
        delegate CopyPasteCell CopyToViewCell(ViewCell viewCell, bool commentCopyability = false);
        #endregion

        #region Private Fields
        /// <summary>
        /// ラダーモデラのオブジェクト
        /// </summary>
        private LadderModeler m_ladderModeler;

        /// <summary>
        /// CopyToメソッドのディスパッチ用ディクショナリ
        /// </summary>
        private Dictionary<Type, CopyOperator.CopyTo> m_copyCommandDictionary;

        /// <summary>
        /// CopyToメソッドのディスパッチ用ディクショナリ
        /// </summary>
        private Dictionary<Type, CopyOperator.CopyToViewCell> m_copyViewCellDictionary;

        /// <summary>
        /// コピー対象ボディID
        /// </summary>
        private ulong copyBodyId;

        /// <summary>
        /// デバイスコメントのリスト
        /// </summary>
        private Dictionary<string, List<string>> m_deviceCommentList;

        /// <summary>
        /// 参照対象コメントのリスト
        /// </summary>
        private Dictionary<string, string> m_commnetList;

        /// <summary>
        /// 変換不可能セルのViewCellタイプリスト
        /// </summary>
        private HashSet<Type> m_viewCellTypeList = new HashSet<Type>()
            {
                typeof(StatementViewCell),
                typeof(FoldViewCell),
                typeof(IconViewCell),
                typeof(EndViewCell),
                typeof(HiddenViewCell),
                typeof(FunctionViewCell)
            };
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="bodyId">ボディID</param>
        /// <param name="ladderViewModel">ラダービューモデルのオブジェクト</param>
        /// <param name="platformAdapter">プラットフォームアダプタのオブジェクト</param>
        internal CopyOperator(ulong bodyId, LadderViewModel ladderViewModel, PlatformAdapter platformAdapter)
        {
            // The body ID is used for every device-comment, label and IST lookup made during
            // conversion. The view model supplies cells and block rows. The platform adapter
            // supplies the CPU series, ladder options and comment data.
            this.copyBodyId = bodyId;
            this.m_ladderViewModel = ladderViewModel;
            this.m_platformAdapter = platformAdapter;

            //
            // CopyToメソッドのディスパッチ用ディクショナリを初期化
            //
            this.m_copyCommandDictionary = new Dictionary<Type, CopyTo>
                {
                    { typeof(BlankCell), this.CopyToBlankCellElement },
                    { typeof(HLineCell), this.CopyToHLineCellElement },
                    { typeof(SingleCellElementCell), this.CopyToSingleCellElement },
                    { typeof(CommandCell), this.CopyToCommandCellElement },
                    { typeof(PointerCell), this.CopyToPointerCellElement },
                    { typeof(IstCell), this.CopyToIstCellElement },
                    { typeof(VariableCell), this.CopyToVariableCellElement },
                };

            //
            // CopyToメソッド(View)のディスパッチ用ディクショナリを生成
            //
            this.m_copyViewCellDictionary = new Dictionary<Type, CopyToViewCell>
                {
                    { typeof(BlankViewCell), this.CopyToBlankViewCellElement },
                    { typeof(HLineViewCell), this.CopyToHLineViewCellElement },
                    { typeof(SingleCellElementViewCell), this.CopyToSingleViewCellElement },
                    { typeof(NoArgElementViewCell), this.CopyToNoArgViewCellElement },
                    { typeof(CommandViewCell), this.CopyToCommandViewCellElement },
                    { typeof(PointerViewCell), this.CopyToPointerViewCellElement },
                    { typeof(IstViewCell), this.CopyToIstViewCellElement },
                };

            // The two dispatch tables above are always looked up with the cell's exact runtime
            // type, so a subclass of a listed type finds no entry and falls through to the
            // caller's other handling. These two dictionaries map a device name to its comment
            // list and a target name to its referenced comment. Copy clears them before each run
            // and hands them to the result object at the end.
            this.m_deviceCommentList = new Dictionary<string, List<string>>();
            this.m_commnetList = new Dictionary<string, string>();
        }

        /// <summary>
        /// コピー可能かをチェックする
        /// </summary>
        /// <param name="ladderModeler">ラダーモデラのオブジェクト</param>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>True:コピー可能 False:コピー不可</returns>
        internal bool CheckCopyability(LadderModeler ladderModeler, List<Tuple<Id, List<GridPos>>> copyPosTupleList, ref LDApplicationException.ErrorCode errorCode)
        {
            // Stores the modeler used by the helpers below. The methods that read m_ladderModeler
            // depend on this call or Copy having run first. In block mode the request fails when
            // any listed block has the modeler's max block ID, and errorCode is then left as the
            // caller passed it.
            this.m_ladderModeler = ladderModeler;
            if(this.IsBlockCopyMode(copyPosTupleList))
            {
                Id endBlock = null;
                if (!IsContainEndBlock(copyPosTupleList, ref endBlock))
                {
                    // コピー可(Fold/Enditem)
                    return true;
                }
                else
                {
                    // コピー不可(ファンクション)
                    return false;
                }
            }
            else
            {
                // Cell mode runs the full selection checks. Each rejection there sets its own
                // errorCode before returning false, and the checks unload the ladder blocks in
                // their own finally.
                return this.CheckSelRangeCopyability(copyPosTupleList, ref errorCode);
            }
        }

        /// <summary>
        /// ファンクション(ENDItem)ブロック含有チェック
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="endBlock">ENDブロック</param>
        /// <returns>True:含有 False：非含有</returns>
        private bool IsContainEndBlock(List<Tuple<Id, List<GridPos>>> copyPosTupleList, ref Id endBlock)
        {
            // Finds the tuples whose block ID the modeler reports as the max block ID. Only the
            // first such ID is handed back through endBlock, and endBlock stays unchanged when
            // none is found.
            var endBlockTuples = copyPosTupleList.Where(val => m_ladderModeler.IsMaxBlockID(val.Item1));
            if (0 < endBlockTuples.Count())
            {
                endBlock = endBlockTuples.First().Item1;
                return true;
            }
            return false;
        }
    
        /// <summary>
        /// コピー実行
        /// </summary>
        /// <param name="ladderModeler">ラダーモデラのオブジェクト</param>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="rectangle">選択範囲座標の四角形配置</param>
        /// <param name="doCut">カットフラグ</param>
        /// <param name="dataObject">コピーデータ保存先</param>
        internal void Copy(LadderModeler ladderModeler, List<Tuple<Id, List<GridPos>>> copyPosTupleList, Rectangle rectangle, bool doCut, System.Windows.Forms.IDataObject dataObject)
        {
            try
            {
                // The modeler is replaced before any helper reads it. Both comment dictionaries
                // are emptied, so entries gathered by an earlier copy never reach this one.
                this.m_ladderModeler = ladderModeler;

                // デバイスコメントのリストをクリア
                this.m_deviceCommentList.Clear();

				// 参照コメントのリストをクリア
				this.m_commnetList.Clear();

                if (this.IsBlockCopyMode(copyPosTupleList))
                {
                    //
                    // ブロック形式(複数行)でコピー
                    //
                    CopyByBlock(copyPosTupleList, doCut, dataObject);
                }
                else
                {
                    // 
                    // セル形式でコピー 
                    //
                    int top = this.m_ladderViewModel.GetLadderBlockRow(copyPosTupleList[0].Item1).Top;
                    int bottom = this.m_ladderViewModel.GetLadderBlockRow(copyPosTupleList[copyPosTupleList.Count - 1].Item1).Bottom;
                    // Loads every row from the top of the first selected block to the bottom of
                    // the last one. For example, a first block starting at row 10 and a last block
                    // ending at row 24 give a count of 24 - 10 + 1 = 15 rows.
                    this.m_ladderModeler.LoadLadderBlock(top, bottom - top + 1, false);

                    // Starts as a generic cell error. The check overwrites it with a specific code
                    // on each path that returns false.
                    LDApplicationException.ErrorCode errorCode = LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR;
                    if (!this.CheckSelRangeCopyability(copyPosTupleList, ref errorCode))
                    {
                        throw new LDApplicationException(errorCode);
                    }

                    // Runs only after the whole selection has passed the checks. A rejected
                    // selection therefore never fills the data object and never deletes anything.
                    this.CopyByCell(copyPosTupleList, rectangle, doCut, dataObject);
                }
            }
            catch (System.Exception)
            {
                // The bare rethrow keeps the original exception and its stack trace, so callers
                // see exactly what the copy path threw.
                throw;
            }
            finally
            {
                // Runs on success and after any exception, whichever of the two copy paths ran.
                this.m_ladderModeler.UnloadLadderBlock();
            }
        }
        #endregion

        #region For Cell Copy
        /// <summary>
        /// 選択範囲コピー用のコピー可能かをチェックする
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>True:コピー可能 False:コピー不可</returns>
        private bool CheckSelRangeCopyability(List<Tuple<Id, List<GridPos>>> copyPosTupleList, ref LDApplicationException.ErrorCode errorCode)
        {
            try
            {
                // The checks run in a fixed order and stop at the first failure: a lone IST title
                // cell, a first row of -1, then per tuple the comment-row rule, dummy blocks,
                // unconvertible cell types and the distinct block count. The first tuple and its
                // first position are read without a guard, so an empty list or an empty first
                // position list throws instead of returning false.
                Func<GridPos, ViewCell, bool> argumentFindPosition = (viewPos, viewCell) =>
                {
                    // An argument view cell is accepted only if some tuple selects the cell
                    // ArgNumber columns to its left on the same row. For example, an argument cell
                    // at column 7 with ArgNumber 2 needs column 5 of that row selected. For a
                    // HiddenViewCell the shift is zero, so the position itself is searched, and it
                    // matches because it came from the selection.
                    int argumentNumber = 0;
                    if (viewCell is ArgumentViewCell)
                    {
                        argumentNumber = (viewCell as ArgumentViewCell).ArgNumber;
                    }

                    foreach (Tuple<Id, List<GridPos>> copyPos in copyPosTupleList)
                    {
                        foreach (GridPos temp in copyPos.Item2.Where(pos => pos.Col == viewPos.Col - argumentNumber && pos.Row == viewPos.Row))
                        {
                            return true;
                        }
                    }

                    return false;
                };

                // Unlike the argument lookup, this lookup only searches the tuple of the given
                // block. A partner cell selected in another block never satisfies it.
                Func<GridPos, Id, bool> commentFindPosition = (viewPos, blockId) =>
                {
                    foreach (Tuple<Id, List<GridPos>> copyPos in copyPosTupleList)
                    {
                        if(copyPos.Item1.Equals(blockId))
                        {
                            foreach (GridPos temp in copyPos.Item2.Where(pos => pos.Col == viewPos.Col && pos.Row == viewPos.Row))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                };

                //
                // 先頭の選択範囲がISTタイトルならコピー不可
                //
                if (1 == copyPosTupleList.Count
                    && copyPosTupleList[0].Item2.First().Row == copyPosTupleList[0].Item2.Last().Row
                    && this.m_ladderModeler.IsISTTitleCell(copyPosTupleList[0].Item1, copyPosTupleList[0].Item2.First(), true))
                {
                    // A selection made of one tuple lying on a single row, whose first cell the
                    // modeler reports as an IST title, cannot be copied.
                    errorCode = LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE;
                    return false;
                }

                //
                // 先頭の選択範囲が-1の時はコピー不可
                //
                if (-1 == copyPosTupleList[0].Item2.First().Row)
                {
                    // A first selected position on row -1 is rejected with the same code.
                    errorCode = LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE;
                    return false;
                }

                // Keys record each distinct block ID seen so far. The values are always null, and
                // only the key count matters.
                Dictionary<Id, object> blockIdCheck = new Dictionary<Id, object>();
                foreach (Tuple<Id, List<GridPos>> posTuple in copyPosTupleList)
                {
                    int blockTop = this.m_ladderViewModel.GetLadderBlockRow(posTuple.Item1).Top;

                    //
                    // 選択範囲がノート行の最後/PIステートメント行の最後かをチェック
                    //
                    // 複数行にまたがった範囲選択でなければコメント行の範囲コピーを許容
                    bool copyCommentRowRangeCopy = true;
                    // The comment-row rules are skipped only when the whole selection is one tuple
                    // on one row, so a single comment row can be copied by itself. Any wider
                    // selection must include the partner cell of each note or PI statement cell it
                    // touches.
                    if (1 != copyPosTupleList.Count
                        || copyPosTupleList[0].Item2.First().Row != copyPosTupleList[0].Item2.Last().Row)
                    {
                        copyCommentRowRangeCopy = false;
                    }
                    if ((!copyCommentRowRangeCopy &&
                         !CheckCommentCopyability(posTuple, commentFindPosition, ref errorCode)))
                    {
                        return false;
                    }

                    //
                    // Dummyブロックが含まれたらコピー不可
                    //
                    if (this.m_ladderViewModel.IsReplaceDummyBlockId(posTuple.Item1))
                    {
                        // A block that the view model marks as a replacement dummy stops the check
                        // with its own error code.
                        errorCode = LDApplicationException.ErrorCode.Circuit_Element_UneditableDummy;
                        return false;
                    }

                    //
                    // CopyToCell/CopyToViewCellで例外になる型がないかをチェック
                    //
                    if (!this.CheckCellTypeCopyability(posTuple, argumentFindPosition, ref errorCode))
                    {
                        // Cell types that the conversion methods cannot handle are rejected here,
                        // before any copy data is built.
                        return false;
                    }

                    // The limit is checked after each new ID is added, so the check fails as soon
                    // as the 301st distinct block appears. Repeated tuples for one block count
                    // once.
                    if (!blockIdCheck.ContainsKey(posTuple.Item1))
                    {
                        blockIdCheck.Add(posTuple.Item1, null);
                    }

                    //
                    // ブロック数が最大数を超えればコピー不可
                    //
                    if (MAX_COPY_LDBLOCKNUM < blockIdCheck.Count)
                    {
                        errorCode = LDApplicationException.ErrorCode.CANT_COPYPASTE_LDBLOCK_NUMOVER;
                        return false;
                    }
                }

                return true;
            }
            finally
            {
                // Runs whether the checks pass, fail or throw.
                this.m_ladderModeler.UnloadLadderBlock();
            }
        }

        /// <summary>
        /// 引数セル/単一セルの例外条件チェック
        /// </summary>
        /// <param name="posTuple">ブロックIDとコピー座標のタプル</param>
        /// <param name="ArgumentFindPosition">選択範囲のデリゲート</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>True:選択可能 False：選択不可</returns>
        private bool CheckCellTypeCopyability(Tuple<Id, List<GridPos>> posTuple, Func<GridPos, ViewCell, bool> ArgumentFindPosition, ref LDApplicationException.ErrorCode errorCode)
        {
            // 非表示セルのコピーは、表示セルのコピーで自動的にコピーされる
            foreach (GridPos viewPos in posTuple.Item2.Where(pos => 
                {
                    // HiddenViewCell以外はすべて対象
                    ViewCell cell = this.m_ladderViewModel.GetCell(posTuple.Item1, pos);
                    // Hidden cells are kept for checking only when they are hidden by a POU cell
                    // or an IST cell. A hidden cell covered by anything else is skipped.
                    if (cell is HiddenViewCell)
                    {
                        // 仮想セルにしている箇所は、非表示セルが寄生しているセルなので除外
                        return ((cell as HiddenViewCell).HiddenBy is PouCell || (cell as HiddenViewCell).HiddenBy is IstCell);
                    }
                    else
                    {
                        return true;
                    }
                }))
            {
                // 引数セル or HiddenViewCell
                ViewCell viewCell = this.m_ladderViewModel.GetCell(posTuple.Item1, viewPos);
                // Argument cells and the hidden cells kept above pass only when
                // argumentFindPosition finds them in the selection. Otherwise the whole check
                // fails with the uneditable code. Cells that pass skip the forbidden-type test
                // below.
                if (viewCell is ArgumentViewCell || viewCell is HiddenViewCell)
                {
                    if(ArgumentFindPosition(viewPos, viewCell))
                    {
                        // 任意の行数が入っていて、選択された行の座標を含む場合は選択可能
                        continue;
                    }

                    // ファンクションの選択範囲は先頭行からファンクションセルの選択可能なら選択不可
                    errorCode = LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE;
                    return false;
                }

                // 選択セルがNG条件(強制コピー不可特殊セルなど)に含まれていないかをチェック
                foreach (Type cellType in this.m_viewCellTypeList.Where(cellType => cellType == viewCell.GetType() || this.m_ladderModeler.IsMaxBlockID(posTuple.Item1)))
                {
                    // 含まれたらErrorCode取得してコピー不可
                    errorCode = this.ReturnErrorCode(posTuple.Item1);
                    // The filter matches when the cell's exact type is in m_viewCellTypeList. When
                    // the block is the max block ID it matches every entry, so any cell checked in
                    // that block fails here. The error code then depends on the block's kind.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ブロックIDから、ブロックの種類によるエラーコードを返す
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <returns>エラーコード</returns>
        private LDApplicationException.ErrorCode ReturnErrorCode(Id blockId)
        {
            //
            // ブロックの種類別に例外のエラーメッセージを変更
            //
            if (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is EndBlockGrid)
            {
                // An END block grid and a statement grid each get their own message. Every other
                // block kind falls back to UnCopy_Cell.
                return LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND;
            }
            else if (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is StatementGrid)
            {
                return LDApplicationException.ErrorCode.CANT_COPYPASTE_STATEMENT_SELECT_ERROR;
            }

            return LDApplicationException.ErrorCode.UnCopy_Cell;
        }

        /// <summary>
        /// 選択範囲コピー用のコメントのコピー可否を判別
        /// </summary>
        /// <param name="posTuple">ブロックIDとコピー座標のタプル</param>
        /// <param name="CommentFindPosition">コメント取得のデリゲート</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>True:コピー可能 False:コピー不可</returns>
        private bool CheckCommentCopyability(Tuple<Id, List<GridPos>> posTuple, Func<GridPos, Id, bool> CommentFindPosition, ref LDApplicationException.ErrorCode errorCode)
        {
            // Only the note and PI statement view cells of this tuple are examined. A note needs
            // the cell directly below it selected in the same block. For example, a note at column
            // 3, row 4 needs column 3, row 5.
            foreach (GridPos viewPos in posTuple.Item2.Where(pos => 
                {
                    // NoteViewCell or PIStatementViewCell
                    return this.m_ladderViewModel.GetCell(posTuple.Item1, pos) is NoteViewCell 
                        || this.m_ladderViewModel.GetCell(posTuple.Item1, pos) is PIStatementViewCell;
                }))
            {
                ViewCell viewCell = this.m_ladderViewModel.GetCell(posTuple.Item1, viewPos);

                // NoteViewCelは次行にセルが存在しなかったらコピー不可
                if (viewCell is NoteViewCell
                    && !CommentFindPosition(new GridPos(viewPos.Col, viewPos.Row + 1), posTuple.Item1))
                {
                    errorCode = LDApplicationException.ErrorCode.CANT_COPYPASTE_NOTE_RANGE_SELECT_ERROR;
                    return false;
                }

                // PIStaementCellが1行のにみしか存在しない場合はNG
                if (viewCell is PIStatementViewCell)
                {
                    // The PI statement's partner position comes from ConvertPIToPointerPos, called
                    // with a mapping function that returns the position unchanged. The check fails
                    // when that position is not selected in the same block.
                    if (!CommentFindPosition(CommentCellOperator.ConvertPIToPointerPos(posTuple.Item1, viewPos, (id, pos) => { return pos; }, this.m_ladderViewModel), posTuple.Item1))
                    {
                        errorCode = LDApplicationException.ErrorCode.CANT_COPYPASTE_PISTATEMENT_RANGE_SELECT_ERROR;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ブロック形式のコピーモードかどうか
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <returns>True:ブロック形式 False:セル形式</returns>
        private bool IsBlockCopyMode(List<Tuple<Id, List<GridPos>>> copyPosTupleList)
        {
            // A single tuple with a null or empty position list is enough to switch the whole
            // request to block mode, even if the other tuples list positions. An empty tuple list
            // yields false and goes down the cell path.
            bool isBlockMode = false;
            foreach (Tuple<Id, List<GridPos>> tuple in copyPosTupleList)
            {
                if (tuple.Item2 == null || tuple.Item2.Count == 0)
                {
                    // ブロック範囲のコピーの場合はnullまたはCountゼロが来る
                    isBlockMode = true;
                    break;
                }
            }

            return isBlockMode;
        }
        #endregion

        #region For Block Copy
        /// <summary>
        /// ブロック形式でコピーする
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="doCut">カットフラグ</param>
        /// <param name="dataObject">コピーデータ保存先</param>
        private void CopyByBlock(List<Tuple<Id, List<GridPos>>> copyPosTupleList, bool doCut, System.Windows.Forms.IDataObject dataObject)
        {
            // The current statement visibility is saved before anything changes. The finally below
            // restores it on every exit, including the exceptions thrown by the checks.
            bool isStatementVisible = this.m_ladderViewModel.IsStatementVisible;

            try
            {
                //
                // コピー可能かのチェック
                //
                Id endBlock = null;
                // A max block among the requested IDs stops the copy with the error for that
                // block's kind.
                if (IsContainEndBlock(copyPosTupleList, ref endBlock))
                {
                    // ファンクションブロックをコピー不可
                    throw new LDApplicationException(this.ReturnErrorCode(endBlock));
                }

                // 選択ブロック数が最大値を超えていたらコピーやカットが出来ない
                if (MAX_COPY_LDBLOCKNUM < copyPosTupleList.Count)
                {
                    // The 300-block limit is applied to the list as the caller passed it.
                    // Statement rows are inserted only after this check, so they do not count
                    // toward the limit.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_COPYPASTE_LDBLOCK_NUMOVER);
                }

                //
                // ラダーモデルにコメント表示を強制的にONで設定
                //
                this.m_ladderViewModel.LadderModel.SetStatementVisible(true);

                // The result records the CPU series. Blocks are appended to its list in the order
                // of copyPosTupleList once the statement rows are in place.
                CopyPasteBlocks copyPasteBlocks = new CopyPasteBlocks()
                {
                    CpuSeries = this.m_platformAdapter.GetCpuSeries()
                };

                if(isStatementVisible)
                {
                    // コメント表示中は、投入順にコメント行をコピーリストの先頭に登録する(ペーストで自動整列するため)
                    var statementTuple = copyPosTupleList.First();
                    
                    // When statements are already shown, only the statements before the first
                    // selected block are added. Each is inserted at index 0 without a repeat
                    // check, which keeps them in ladder order at the head of the list.
                    this.AddStatementBlock(statementTuple.Item1, 0, copyPosTupleList, false);
                }
                else
                {
                    //
                    // コメント表示を強制的にONにすると選択ブロックは自動整列されてしまうので、適切な位置にコメント行を追加
                    //
                    // 変更前の状態で選択ブロックIdリスト作る
                    List<Id> blockIdList = new List<Id>();
                    // The IDs are captured first because AddStatementBlock inserts into
                    // copyPosTupleList while this loop walks the original selection.
                    foreach (Tuple<Id, List<GridPos>> tuple in copyPosTupleList)
                    {
                        blockIdList.Add(tuple.Item1);
                    }

                    // For each original block, the index of its first occurrence is looked up
                    // again, since earlier insertions shift it. Its preceding statement rows are
                    // inserted at that index. bCheckRepeat defaults to false here, so a statement
                    // already in the list can be inserted a second time.
                    foreach (Id blockId in blockIdList)
                    { 
                        // １つ目のアイテムを見つけて投入順を取得する
                        var index = copyPosTupleList.FindIndex(e => e.Item1.Equals(blockId));

                        // コメントブロックを当該選択リスト内に追加(コメント行が見つからなければ何もしない)
                        this.AddStatementBlock(blockId, index, copyPosTupleList);
                    }
                }
                
                //
                // Dummyブロックが含まれていたらコピー不可
                //
                foreach (Tuple<Id, List<GridPos>> blockInfo in copyPosTupleList)
                {
                    // Dummy and END blocks are checked after the statement rows are added, so the
                    // inserted rows are checked too. The blocks are unloaded before each throw.
                    if (this.m_ladderViewModel.IsReplaceDummyBlockId(blockInfo.Item1))
                    {
                        m_ladderModeler.UnloadLadderBlock();
                        throw new LDApplicationException(LDApplicationException.ErrorCode.Circuit_Element_UneditableDummy);
                    }

                    //
                    // ENDブロックだったら返す
                    //
                    if (this.m_ladderViewModel.LadderModel.GetLadderBlock(blockInfo.Item1) is EndBlockGrid)
                    {
                        m_ladderModeler.UnloadLadderBlock();
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
                    }
                }

                //
                // コピーの可/不可判定ができたので実際のコピー処理
                //
                Dictionary<Id, bool> bindCandidate = new Dictionary<Id, bool>();
                // Each block is loaded from its top row with LoadCashlessLadderBlock and read back
                // from the model. A null result is retried once after an unload and reload. A
                // block that is still missing adds nothing, because CopyByBlockSub matches no type
                // for null.
                foreach (Tuple<Id, List<GridPos>> tuple in copyPosTupleList)
                {
                    int row = this.m_ladderViewModel.GetLadderBlockRow(tuple.Item1).Top;
                    this.m_ladderModeler.LoadCashlessLadderBlock(row, -1);

                    LadderBlockGrid ladderBlock = this.m_ladderViewModel.LadderModel.GetLadderBlock(tuple.Item1);
                    if(ladderBlock == null)
                    {
                        // なぜか見つからなかった場合は1回だけリトライする
                        this.m_ladderModeler.UnloadLadderBlock();
                        this.m_ladderModeler.LoadCashlessLadderBlock(row, -1);
                        ladderBlock = this.m_ladderViewModel.LadderModel.GetLadderBlock(tuple.Item1);
                    }

                    this.CopyByBlockSub(ladderBlock, copyPasteBlocks);

                    // カットフラグが指定されていたらブロック削除
                    if (doCut)
                    {
                        // Blocks that may need rebinding are gathered into the single
                        // bindCandidate dictionary before each deletion. The dictionary
                        // accumulates candidates across all cut blocks, and one call after the
                        // loop processes them.
                        this.m_ladderModeler.CreateBindCandidateBlockList(tuple.Item1, ref bindCandidate);
                        this.m_ladderViewModel.DeleteLadderBlock(tuple.Item1, true);
                    }
                }
                
                // 貼り付け先でバインドされた場合は最大ブロック内包できないことを想定して最後にバインド処理をまとめて行う
                this.m_ladderModeler.BindMultiCircuitBlockForWrap(bindCandidate);

                // カットの場合はコピー後のブロックのチェックを行う
                if (doCut)
                {
                    // コピー後の前の命令が最大ブロックの場合True
                    if (!this.m_ladderModeler.CheckPreviousBlockTypeForMaxBlock())
                    {
                        // This check runs only for a cut, after every deletion and the bind step.
                        // When it fails, the data object is never set.
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }

                // デバイスコメントのリストをセット
                copyPasteBlocks.DeviceCommentList = this.m_deviceCommentList;

				// 参照コメントのリストをセット
				copyPasteBlocks.CommentList = this.m_commnetList;

                // 貯めたデータをセットしてデータオブジェクトに渡す
                dataObject.SetData(typeof(CopyPasteBlocks).ToString(), copyPasteBlocks);
            }
            finally
            {
                // 戻しそびれないようにfinallyで
                this.m_ladderViewModel.LadderModel.SetStatementVisible(isStatementVisible);
            }
        }

        /// <summary>
        /// 指定ブロック以前にあるコメント行のIDとその投入順を追加する(指定ブロックがコメント行の場合は追加しない)
        /// </summary>
        /// <param name="blockId">ブロックId(この命令以前にあるコメント行をペーストします)</param>
        /// <param name="insertIndex">copyPosTupleList内の投入順</param>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="bCheckRepeat">既に対象コメント行がコピーリストに存在していたらコピーしない場合はtrue(d)</param>
        private void AddStatementBlock(Id blockId, int insertIndex, List<Tuple<Id, List<GridPos>>> copyPosTupleList, bool bCheckRepeat = false)
        {
            // Nothing is added when the given block itself has type 2 or 4. Otherwise the loop
            // walks backward from the block through consecutive preceding blocks of type 2 or 4.
            // It stops at the first block of another type, or when there is no previous block.
            Id searchBlockId = blockId;

            if(2 != this.m_ladderViewModel.LadderModel.GetLadderBlockType(blockId)
               &&
               4 != this.m_ladderViewModel.LadderModel.GetLadderBlockType(blockId))
            {
                bool bExist = false;
                do
                {
                    bExist = false;
                    // BlockType.ALL is passed as the filter, and the result's Item2 is compared
                    // with the raw type values.
                    var tuple = this.m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(searchBlockId, GridModelCommon.BlockType.ALL);
                    if (tuple != null)
                    {
                        if (2 == tuple.Item2
                            ||
                            4 == tuple.Item2)
                        {
                            Tuple<Id, List<GridPos>> statementTuple = new Tuple<Id, List<GridPos>>(tuple.Item1, null);
                            // The new tuple has a null position list, which marks it as a block
                            // entry. Tuple equality compares both items, so Contains finds an
                            // existing entry only if that entry's list is also null. With
                            // bCheckRepeat false, the row is inserted even when already present.
                            if (!copyPosTupleList.Contains(statementTuple) || !bCheckRepeat)
                            {
                                // Every row found goes to the same insertIndex, so each earlier
                                // row pushes the later ones right and the final order matches the
                                // ladder. For example, with statements S1 and S2 before block C at
                                // index 0, S2 goes in first to give S2, C, and S1 then gives S1,
                                // S2, C.
                                copyPosTupleList.Insert(insertIndex, statementTuple);
                            }
                            // The search continues from the row just found, while insertIndex
                            // stays the same.
                            searchBlockId = tuple.Item1;
                            bExist = true;
                        }
                    }
                } while (bExist);
            }

        }

        /// <summary>
        /// オールコピー時に挿入したコメント行をcopyPosTupleListに追加
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        internal void AddStatementBlockForCopyPos(ref List<Tuple<Id, List<GridPos>>> copyPosTupleList)
        {
            // Performs the same insertion as the hidden-statement branch of CopyByBlock, but with
            // the repeat check on, so statements already listed are not added twice. The list is
            // changed in place, and the ref parameter is never reassigned. Visibility is forced on
            // for the walk and set back to the saved value afterwards.
            bool isStatementVisible = this.m_ladderViewModel.IsStatementVisible;

            // CircuitのIDリストを取得しておく
            m_ladderViewModel.LadderModel.SetStatementVisible(true);
            List<Id> blockIdList = new List<Id>();
            foreach (Tuple<Id, List<GridPos>> tuple in copyPosTupleList)
            {
                blockIdList.Add(tuple.Item1);
            }

            foreach (Id blockId in blockIdList)
            {
                // １つ目のアイテムを見つけて投入順を取得する
                var index = copyPosTupleList.FindIndex(e => e.Item1.Equals(blockId));

                // コメントブロックを当該選択リストに追加
                this.AddStatementBlock(blockId, index, copyPosTupleList, true);
            }
            m_ladderViewModel.LadderModel.SetStatementVisible(isStatementVisible);
        }

        /// <summary>
        /// ブロック形式の実際のコピー処理
        /// </summary>
        /// <param name="ladderBlock">ブロックグリッド</param>
        /// <param name="copyPasteBlocks">ブロック形式ペーストデータ</param>
        private void CopyByBlockSub(LadderBlockGrid ladderBlock, CopyPasteBlocks copyPasteBlocks)
        {
            // Block kinds other than these four, and a null block, add nothing to copyPasteBlocks.
            if (ladderBlock is CircuitBlockGrid)
            {
                this.SetCircuitBlock(ladderBlock as CircuitBlockGrid, copyPasteBlocks);
            }
            else if (ladderBlock is StatementGrid)
            {
                this.SetStatementBlock(ladderBlock as StatementGrid, copyPasteBlocks);
            }
            else if (ladderBlock is FunctionBlockCompositeGrid)
            {
                this.SetFBBlock(ladderBlock as FunctionBlockCompositeGrid, copyPasteBlocks);
            }
            else if (ladderBlock is FunctionCompositeGrid)
            {
                this.SetFunBlock(ladderBlock as FunctionCompositeGrid, copyPasteBlocks);
            }
        }

        /// <summary>
        /// 回路ブロックのセット
        /// </summary>
        /// <param name="circuitBlock">回路ブロックのグリッド</param>
        /// <param name="copyPasteBlocks">ブロック形式ペーストデータ</param>
        private void SetCircuitBlock(CircuitBlockGrid circuitBlock, CopyPasteBlocks copyPasteBlocks)
        {
            // The block is appended to the result before its cells are filled. Both arrays are
            // indexed [column, row] and sized from the block's dimension. Rows stop at the last
            // row holding a cell, so later rows stay null.
            CopyPasteCircuitBlock copyPasteCircuitBlock = new CopyPasteCircuitBlock();
            copyPasteBlocks.CopyPasteBlockList.Add(copyPasteCircuitBlock);
            copyPasteCircuitBlock.CopyPasteCells = new CopyPasteCell[
                    circuitBlock.Dimension.ColSize,
                    circuitBlock.Dimension.RowSize];
            copyPasteCircuitBlock.Connected = new bool[
                    circuitBlock.Dimension.ColSize,
                    circuitBlock.Dimension.RowSize];
            copyPasteCircuitBlock.IsTranslated = circuitBlock.Translated;

            // 選択セルの数によって折り返しセルの位置を調整する
            int size = circuitBlock.FlatGrid.Cells.Values.Where(e => e is BlankCell && (e as BlankCell).ForSrcDst).Count();

            // 最終行がセルを含まない場合は最終行を無視してループ回数を決定する
            for (int row = 0; row <= circuitBlock.FlatGridEditor.MaxCellRow(); row++)
            {
                for (int col = 0; col < circuitBlock.Dimension.ColSize; col++)
                {
                    // 選択範囲を考慮してoffsetをかけてぴたっと位置を特定
                    var viewPos = new GridPos(col, row);
                    LadderCellBase cel = circuitBlock.GetCell(viewPos, false);
                    // offset is the number of columns this cell moves left in the copied grid. It
                    // stays 0 unless the block is translated and contains at least one blank cell
                    // marked ForSrcDst.
                    int offset = 0;

                    if(circuitBlock.Translated && 0 < size)
                    {
                        // 関係演算子行と、単数の式行と、それ以外で折り畳み具合が変わるため、offsetの具合も変わる
                        int modCol = (col - 1) % (this.m_ladderModeler.TotalColCount - 4);
                        // With a TotalColCount of 12 the period is 8. Column 10 gives modCol 9 % 8
                        // = 1, so offset = 9 / 8 * 2 = 2 and the cell lands at column 8. Column 9
                        // gives modCol 0, so it is shifted only when it holds a coil or IST cell,
                        // and a ForSrcDst blank there is skipped. A modCol equal to TotalColCount
                        // - 5 is handled the same way.
                        if(0 != modCol && ((this.m_ladderModeler.TotalColCount - 5) != modCol))
                        {
                            // 関係演算子行かどうか
                            offset = (col - 1) / (this.m_ladderModeler.TotalColCount - 4) * 2;
                        }
                        else if ((cel is ElementCell && (cel as ElementCell).Element.IsCoil)
                            || cel is IstCell)
                        {
                            // コイル命令行かどうか
                            offset = (col - 1) / (this.m_ladderModeler.TotalColCount - 4) * 2;
                        }
                        else if(cel is BlankCell && (cel as BlankCell).ForSrcDst)
                        {
                            // dstを見据えて配置されている空白の場合は、スキップ
                            continue;
                        }
                    }

                    // cell生成
                    CopyTo DispatchMethod = null;
                    // Cells with a dispatch entry are converted with comments included and stored
                    // at the shifted column.
                    if (cel != null && this.m_copyCommandDictionary.TryGetValue(cel.GetType(), out DispatchMethod))
                    {
                        copyPasteCircuitBlock.CopyPasteCells[col - offset, row] = DispatchMethod(cel, true);
                    }
                    else
                    {
                        // Wrap source and destination cells keep their unshifted column. Hidden
                        // cells, argument cells and empty positions leave their slot null. Any
                        // other cell type stops the whole block copy with the uneditable error.
                        if (cel is SrcCell || cel is DstCell)
                        {
                            copyPasteCircuitBlock.CopyPasteCells[col, row] = this.CopyToWrapCellElement(circuitBlock.Id, cel, true);
                        }
                        else if(!(cel is HiddenCell) && cel != null && !(cel is ArgumentCell))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }

                    // 接続情報もセット。
                    copyPasteCircuitBlock.Connected[col - offset, row] = circuitBlock.IsConnected(new GridPos(col, row));
                }
            }
        }
        
        /// <summary>
        /// コメント行ブロックのセット
        /// </summary>
        /// <param name="statementBlock">コメント行ブロックのグリッド</param>
        /// <param name="copyPasteBlocks">ブロック形式ペーストデータ</param>
        private void SetStatementBlock(StatementGrid statementBlock, CopyPasteBlocks copyPasteBlocks)
        {
            // Keeps the statement text, its storage type as an int and the translated flag. A
            // statement block stores no cells.
            CopyPasteStatementBlock copyPasteStatementBlock = new CopyPasteStatementBlock()
            {
                Statement = statementBlock.Statement.Text,
                StorageType = (int)statementBlock.Statement.StorageType,
                IsTranslated = statementBlock.Translated,
            };
            copyPasteBlocks.CopyPasteBlockList.Add(copyPasteStatementBlock);
        }

        /// <summary>
        /// ファンクションブロックのセット
        /// </summary>
        /// <param name="functionBlockCompositeGrid">ファンクションブロックのグリッド</param>
        /// <param name="copyPasteBlocks">ブロック形式ペーストデータ</param>
        private void SetFBBlock(FunctionBlockCompositeGrid functionBlockCompositeGrid, CopyPasteBlocks copyPasteBlocks)
        {
            // functionBlockCompositeGridCopy starts out as the original grid, so the in and out
            // type lists below describe the original argument grids. A variable argument is
            // recorded as Bottom and every other kind as Right.
            CopyPasteFBBlock copyPasteFBBlock = new CopyPasteFBBlock();
            FunctionBlockCompositeGrid functionBlockCompositeGridCopy = functionBlockCompositeGrid;
            AbstractLabelDatabase abstractLabelDatabase = this.m_platformAdapter.LabelDatabase;
            copyPasteFBBlock.IsTranslated = functionBlockCompositeGrid.Translated;
            copyPasteFBBlock.ExtendableInLabelCount = functionBlockCompositeGrid.ExtendableInLabelCount;
            copyPasteFBBlock.BDefine = functionBlockCompositeGrid.FunctionBlock.BDefined;
            foreach (ArgGrid argGrid in functionBlockCompositeGridCopy.InGrids)
            {
                if (argGrid is VariableArgGrid)
                {
                    copyPasteFBBlock.InTypeList.Add((int)ArgType.Bottom);
                }
                else
                {
                    copyPasteFBBlock.InTypeList.Add((int)ArgType.Right);
                }
            }

            foreach (ArgGrid argGrid in functionBlockCompositeGridCopy.OutGrids)
            {
                if (argGrid is VariableArgGrid)
                {
                    copyPasteFBBlock.OutTypeList.Add((int)ArgType.Bottom);
                }
                else
                {
                    copyPasteFBBlock.OutTypeList.Add((int)ArgType.Right);
                }
            }

            // 定義済みブロックの場合は未定義ブロックへ変換してからコピーをとって、貼付先で定義済みの状態になるようにするために
            // コピー元の定義済み状態で情報を作っておく
            if (functionBlockCompositeGrid.FunctionBlock.BDefined)
            { 
                // A defined block is rebuilt from its undefined form, keeping the same ID and
                // column size. From here on, the instance and pin names are read from the rebuilt
                // grid. The definition name, pointer cell and argument cells still come from the
                // original.
                FunctionBlockGrid functionBlockGridCopy = new FunctionBlockGrid(functionBlockCompositeGrid.FunctionBlock.TranslateToUndefined(abstractLabelDatabase));
                functionBlockCompositeGridCopy = new FunctionBlockCompositeGrid(functionBlockCompositeGrid.Id, functionBlockGridCopy, functionBlockCompositeGrid.Geometry.ColSize, abstractLabelDatabase);
            }

            // インスタンスがローカルラベルの場合、スコープが異なると正しくコピーできない。ボディIDを使用して、取得した物と差し替える。
            if (functionBlockCompositeGridCopy.FunctionBlockGrid.FunctionBlock.Instance is Label)
            {
                // The label name is looked up using the ID of the copied body element's parent
                // together with the label's own ID.
                copyPasteFBBlock.InstanceName = this.m_platformAdapter.GetLabelNameByLabelId(
                    ((IElement)m_platformAdapter.GetBodyElement(copyBodyId)).Parent.Id,
                    (functionBlockCompositeGridCopy.FunctionBlockGrid.FunctionBlock.Instance as Label).Id);
            }
            else if (functionBlockCompositeGridCopy.FunctionBlockGrid.FunctionBlock.Instance is ArrayMember
                     && this.m_platformAdapter.IsM2GCPU)
            {
                // An array-member instance is written as its user string only on an M2G CPU. Every
                // other instance is read as an UndefinedLabel name.
                copyPasteFBBlock.InstanceName = this.m_platformAdapter.VariableToUserString(functionBlockCompositeGridCopy.FunctionBlockGrid.FunctionBlock.Instance, false);
            }
            else
            {
                copyPasteFBBlock.InstanceName = ((UndefinedLabel)functionBlockCompositeGridCopy.FunctionBlockGrid.FunctionBlock.Instance).Name;
            }

            // The block is appended before its names and cells are filled in. Pin names follow the
            // order of the POU definition's inputs and outputs, and each is read as an
            // UndefinedLabel name.
            copyPasteBlocks.CopyPasteBlockList.Add(copyPasteFBBlock);
            copyPasteFBBlock.DefineName = functionBlockCompositeGrid.FunctionBlockGrid.FunctionBlock.FunctionBlockDef.DataName;
            foreach (Domain.Managed.Lang.Variable var in functionBlockCompositeGridCopy.FunctionBlockComposite.Pou.PouDef.Ins)
            {
                copyPasteFBBlock.InNameList.Add(((UndefinedLabel)var).Name);
            }

            foreach (Domain.Managed.Lang.Variable var in functionBlockCompositeGridCopy.FunctionBlockComposite.Pou.PouDef.Outs)
            {
                copyPasteFBBlock.OutNameList.Add(((UndefinedLabel)var).Name);
            }

            // The pointer cell is copied with its PI statement. Input and output argument grids
            // each become one cell array, and outputs are converted with isInArgs false so that
            // the output-side rules apply.
            copyPasteFBBlock.PointerCell = this.CopyToPointerCellElement(functionBlockCompositeGrid.PointerCell, true);
            this.ConvertToCopyPasteCells(functionBlockCompositeGrid.InGrids, copyPasteFBBlock.InputCellsList);
            this.ConvertToCopyPasteCells(functionBlockCompositeGrid.OutGrids, copyPasteFBBlock.OutputCellsList, false);

            // The instance cell carries only the instance name chosen above.
            copyPasteFBBlock.InstanceCell = new VariableCellCopyPasteCell();
            copyPasteFBBlock.InstanceCell.Variable = copyPasteFBBlock.InstanceName;
        }

        /// <summary>
        /// ファンクションブロックのセット
        /// </summary>
        /// <param name="functionCompositeGrid">ファンクションブロックのグリッド</param>
        /// <param name="copyPasteBlocks">ブロック形式ペーストデータ</param>
        private void SetFunBlock(FunctionCompositeGrid functionCompositeGrid, CopyPasteBlocks copyPasteBlocks)
        {
            // Packs a function the same way as a function block, but without an instance name or
            // instance cell. The type lists again describe the original grids, because the copy
            // variable is replaced only afterwards.
            CopyPasteFunBlock copyPasteFunBlock = new CopyPasteFunBlock();
            FunctionCompositeGrid functionCompositeGridCopy = functionCompositeGrid;
            AbstractLabelDatabase abstractLabelDatabase = this.m_platformAdapter.LabelDatabase;
            copyPasteFunBlock.IsTranslated = functionCompositeGrid.Translated;
            copyPasteFunBlock.BDefine = functionCompositeGrid.Function.BDefined;
            foreach (ArgGrid argGrid in functionCompositeGridCopy.InGrids)
            {
                if (argGrid is VariableArgGrid)
                {
                    copyPasteFunBlock.InTypeList.Add((int)ArgType.Bottom);
                }
                else
                {
                    copyPasteFunBlock.InTypeList.Add((int)ArgType.Right);
                }
            }

            foreach (ArgGrid argGrid in functionCompositeGridCopy.OutGrids)
            {
                if (argGrid is VariableArgGrid)
                {
                    copyPasteFunBlock.OutTypeList.Add((int)ArgType.Bottom);
                }
                else
                {
                    copyPasteFunBlock.OutTypeList.Add((int)ArgType.Right);
                }
            }

            // 定義済みブロックの場合は未定義ブロックへ変換してからコピーをとって、貼付先で定義済みの状態になるようにするために
            // コピー元の定義済み状態で情報を作っておく
            if (functionCompositeGrid.Function.BDefined)
            {
                FunctionGrid functionGridCopy = new FunctionGrid(functionCompositeGrid.Function.TranslateToUndefined(abstractLabelDatabase));
                functionCompositeGridCopy = new FunctionCompositeGrid(functionCompositeGrid.Id, functionGridCopy, functionCompositeGrid.Geometry.ColSize, abstractLabelDatabase);
            }

            copyPasteBlocks.CopyPasteBlockList.Add(copyPasteFunBlock);
            // The definition name, extendable input count, pointer cell and argument cells come
            // from the original grid. Pin names come from the undefined copy when the function is
            // defined.
            copyPasteFunBlock.DefineName = functionCompositeGrid.FunctionGrid.Function.FunctionDef.DataName;
            copyPasteFunBlock.ExtendableInLabelCount = functionCompositeGrid.ExtendableInLabelCount;
            foreach (Domain.Managed.Lang.Variable var in functionCompositeGridCopy.FunctionComposite.Pou.PouDef.Ins)
            {
                copyPasteFunBlock.InNameList.Add(((UndefinedLabel)var).Name);
            }

            foreach (Domain.Managed.Lang.Variable var in functionCompositeGridCopy.FunctionComposite.Pou.PouDef.Outs)
            {
                copyPasteFunBlock.OutNameList.Add(((UndefinedLabel)var).Name);
            }

            copyPasteFunBlock.PointerCell = this.CopyToPointerCellElement(functionCompositeGrid.PointerCell, true);
            this.ConvertToCopyPasteCells(functionCompositeGrid.InGrids, copyPasteFunBlock.InputCellsList);
            this.ConvertToCopyPasteCells(functionCompositeGrid.OutGrids, copyPasteFunBlock.OutputCellsList, false);
        }

        /// <summary>
        /// 引数と変数をコピー対象形式に変換
        /// </summary>
        /// <param name="argGridList">引数のリスト</param>
        /// <param name="copyPasteCellsList">コピー形式のセルリスト</param>
        /// <param name="isInArgs">Inかどうか</param>
        private void ConvertToCopyPasteCells(List<ArgGrid> argGridList, List<CopyPasteCell[,]> copyPasteCellsList, bool isInArgs = true)
        {
            // Appends exactly one array per argument grid, in grid order, so list positions line
            // up with the type lists the callers built. A grid of any other kind throws a
            // programming error.
            foreach (ArgGrid argGrid in argGridList)
            {
                if (argGrid is CircuitBlockArgGrid)
                {
                    this.ConvertToArgCells(argGrid as CircuitBlockArgGrid, copyPasteCellsList, isInArgs);
                }
                else if (argGrid is VariableArgGrid)
                {
                    this.ConvertToVariableCells(argGrid as VariableArgGrid, copyPasteCellsList);
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }

        /// <summary>
        /// 引数情報をコピー対象形式に変換
        /// </summary>
        /// <param name="circuitBlockArgGrid">回路ブロック引数のタプル</param>
        /// <param name="copyPasteCellsList">コピー形式のセルリスト</param>
        /// <param name="isInArgs">Inかどうか</param>
        private void ConvertToArgCells(CircuitBlockArgGrid circuitBlockArgGrid, List<CopyPasteCell[,]> copyPasteCellsList, bool isInArgs)
        {
            // The array is added to the list before it is filled. Positions that get no converted
            // cell stay null.
            CopyPasteCell[,] copyPasteCircuitBlock = new CopyPasteCell[
                    circuitBlockArgGrid.FlatGrid.Dimension.ColSize,
                    circuitBlockArgGrid.FlatGrid.Dimension.RowSize];

            copyPasteCellsList.Add(copyPasteCircuitBlock);

            for (int row = 0; row < circuitBlockArgGrid.FlatGrid.Dimension.RowSize; row++)
            {
                for (int col = 0; col < circuitBlockArgGrid.FlatGrid.Dimension.ColSize; col++)
                {
                    Cell cel = circuitBlockArgGrid.FlatGrid.GetCell(new GridPos(col, row));
                    if(cel is SingleCellElementCell)
                    {
                        // 横線変換
                        if (isInArgs && (cel as SingleCellElementCell).Element.IsCoil)
                        {
                            // InArgのコイル行
                            for (int i = col; i < circuitBlockArgGrid.FlatGrid.Dimension.ColSize - 1; i++)
                            {
                                // On the input side, a coil in an argument grid is replaced by
                                // horizontal lines from its column up to the second-to-last
                                // column. For example, with ColSize 6 and a coil at column 2,
                                // columns 2 to 4 get lines and column 5 is left alone. Later
                                // columns are still visited, and a cell there with a dispatch
                                // entry replaces the line.
                                copyPasteCircuitBlock[i, row] = new HLineCellCopyPasteCell();
                            }

                            continue;
                        }
                        else if (!isInArgs && cel.Key.Equals("a"))
                        {
                            // OutArgの LDコピー対象行
                            continue;
                        }
                    }

                    // On the output side, a single-cell element whose key is "a" is left out
                    // entirely. The connection flag is written into the source model cell's
                    // LeftUpVLine, so copying changes that property on the grid.
                    bool isConnected = circuitBlockArgGrid.IsConnected(new GridPos(col, row));
                    if (cel is LadderCellBase)
                    {
                        (cel as LadderCellBase).LeftUpVLine = isConnected;
                    }
                    else if(cel == null)
                    {
                        // An empty position that is connected becomes a new blank cell carrying
                        // the vertical line, so the connection survives in the copy. An
                        // unconnected empty position stays null.
                        if (isConnected)
                        {
                            // Connectedに含まれていればLeftUpVLineをtrue
                            cel = new BlankCell();
                            (cel as BlankCell).LeftUpVLine = isConnected;
                        }
                    }

                    // 特殊変更
                    CopyTo DispatchMethod = null;
                    // Only ladder cells with an exact-type entry are converted, with comments
                    // included.
                    if(cel is LadderCellBase && this.m_copyCommandDictionary.TryGetValue(cel.GetType(), out DispatchMethod))
                    {
                        copyPasteCircuitBlock[col, row] = DispatchMethod(cel as LadderCellBase, true);
                    }
                }
            }
        }

        /// <summary>
        /// 変数をコピー対象形式に変換
        /// </summary>
        /// <param name="variableArgGrid">変数引数のタプル</param>
        /// <param name="copyPasteCellsList">コピー形式のセルリスト</param>
        private void ConvertToVariableCells(VariableArgGrid variableArgGrid, List<CopyPasteCell[,]> copyPasteCellsList)
        {
            // A variable argument is stored as a 1 by 1 array. The array is added even when the
            // grid has no variable cell or its type has no entry, and its single element then
            // stays null.
            CopyPasteCell[,] copyPasteCircuitBlock = new CopyPasteCell[1, 1];
            copyPasteCellsList.Add(copyPasteCircuitBlock);
            CopyTo DispatchMethod = null;
            if (variableArgGrid.VariableCell != null && this.m_copyCommandDictionary.TryGetValue(variableArgGrid.VariableCell.GetType(), out DispatchMethod))
            {
                copyPasteCircuitBlock[0, 0] = DispatchMethod(variableArgGrid.VariableCell, true);
            }
        }
        #endregion

        #region For Cell Copy
        /// <summary>
        /// セル単位でコピーする
        /// </summary>
        /// <param name="copyPosTupleList">ブロックIDとコピー座標のタプルの一覧</param>
        /// <param name="rectangle">選択範囲座標の矩形</param>
        /// <param name="doCut">カットフラグ</param>
        /// <param name="dataObject">コピーデータ保存先</param>
        private void CopyByCell(List<Tuple<Id, List<GridPos>>> copyPosTupleList, Rectangle rectangle, bool doCut, System.Windows.Forms.IDataObject dataObject)
        {
            // Creates one array per rectangle row, each as wide as the rectangle. A cell's index
            // in its row array is its view column minus rectangle.Left.
            CopyPasteCells ladderCopyPasteCells = this.CreateCopyDataStorageArea(rectangle);
            List<Tuple<Id, List<GridPos>>> copyPos = new List<Tuple<Id, List<GridPos>>>();
            ladderCopyPasteCells.CpuSeries = this.m_platformAdapter.GetCpuSeries();
            // currTopBlockTop is the absolute row of the first selected position and serves as row
            // 0 of the copy. For example, if the first block starts at row 10 and its first
            // position is on row 1, the value is 11. A cell on row 0 of a block starting at row 14
            // then goes to array index 14 - 11 = 3.
            int currTopBlockTop = this.m_ladderViewModel.GetLadderBlockRow(copyPosTupleList[0].Item1).Top + copyPosTupleList[0].Item2[0].Row;
            int extraRow = 0;

            foreach (Tuple<Id, List<GridPos>> copyPosTuple in copyPosTupleList)
            {
                //
                // 選択範囲がタイトル行が含まれていたら、１行目はタイトル行を除く
                //
                bool copyComment = false;     // コメント行表示と同等の行をカットした場合に(コメント行が非表示同等の場合trueになる)
                GridPos firstGridPos = null;  // 先頭に来る座標(UIと違い反転要素あり)
                foreach (GridPos viewPos in copyPosTuple.Item2.Where(pos => 
                    {
                        ViewCell viewCell = this.m_ladderViewModel.GetCell(copyPosTuple.Item1, pos);
                        if (viewCell is HiddenViewCell)
                        {
                            HiddenViewCell hiddenViewCell = viewCell as HiddenViewCell;
                            if(hiddenViewCell.HiddenBy is FunctionBlockCell || hiddenViewCell.HiddenBy is FunctionCell)
                            {
                                // A hidden cell covered by a function block or a function cell
                                // stops the whole copy. Other hidden cells are skipped, so only
                                // visible cells are stored.
                                throw new LDApplicationException(LDApplicationException.ErrorCode.UnCopy_Cell);
                            }

                            return false;
                        }
                        else if (viewCell is DisableEditViewCell)
                        {
                            // ファンクションブロックが折り畳まれてるところは編集不可能なので除外
                            return false;
                        }
                        return true;
                    }))
                {
                    firstGridPos = firstGridPos ?? viewPos;

                    // 行が変わったら先頭をviewPosにする
                    if(firstGridPos.Row != viewPos.Row)
                    {
                        firstGridPos = viewPos;
                    }

                    int currentRow = m_ladderViewModel.GetLadderBlockRow(copyPosTuple.Item1).Top + viewPos.Row;
                    CopyPasteCell[] copyPasteCellList = ladderCopyPasteCells.LadderViewCellList.ElementAt(currentRow - currTopBlockTop - extraRow);

                    //　先頭行がコメント行またはPIステートメント行ならその先頭行の座標のセル１つだけカットをしていることになる
                    if (this.m_ladderModeler.IsPIStaOrNoteViewCell(copyPosTuple.Item1, viewPos) && viewPos.Col >= PointerGridGeometry.ColSize)
                    {
                        // ISTタイトルは例外をキャッチしたい
                        bool isIST = this.m_ladderModeler.IsISTTitleCell(copyPosTuple.Item1, viewPos, true);
                        // IST title cells in this area are left out of the copy.
                        if(!isIST)
                        {
                            // Note or PI statement cells to the right of the pointer columns are
                            // handled apart from other cells. In a one-row rectangle the comment
                            // itself is stored at its column. In a taller rectangle nothing is
                            // stored for it, but copyComment is set, so later cells of the same
                            // tuple are converted with their notes and PI statements.
                            Action action = () =>
                            {
                                ViewCell copyCell = this.m_ladderViewModel.GetCell(copyPosTuple.Item1, viewPos);
                                if (1 == rectangle.Height)
                                {
                                    // このパスはコメント行がpointerセルと垂直な座標にあった場合のみ
                                    copyPasteCellList[viewPos.Col - rectangle.Left] = this.CopyToCommentViewCellElement(copyCell);
                                }
                                else
                                {
                                    copyComment = true;
                                }
                            };
                            action();
                        }
                    }
                    else if(!this.m_ladderModeler.IsMCConnectRow(copyPosTuple.Item1, viewPos.Row))
                    {
                        // Cells on a row that the modeler reports as an MC connect row stay null.
                        // Every other cell goes through CopyToCell with the tuple's current
                        // copyComment flag.
                        copyPasteCellList[viewPos.Col - rectangle.Left] = this.CopyToCell(copyPosTuple.Item1, viewPos, copyComment);
                    }
                }

                //
                // カットOPT付きでカットされたらDel操作をする
                //
                if (doCut)
                {
                    // 座標みてカットしないとバインドの判定がAを含んだ形で行われてしまう(Aの縦線をバインドしてしまった)
                    copyPos.Add(copyPosTuple);
                }
            }

            // すべて空白のCopyPasteCellをLadderViewCellListから削除(土のコメントカットを行ったデータをはじくため)
            List<int> removeTarget = new List<int>();
            // A row that ended up entirely null is removed only when it is a note title, POU title
            // or MC connect row. Other empty rows are kept as blank rows of the copy.
            for (int i = 0; i < ladderCopyPasteCells.LadderViewCellList.Count; i++)
            {
                CopyPasteCell[] temp = ladderCopyPasteCells.LadderViewCellList[i];

                // ヌルしか入ってなかったらNG(無駄なコピーになるため)
                bool isNull = true;
                foreach (CopyPasteCell cell in temp)
                {
                    if (cell != null)
                    {
                        isNull = false;
                        break;
                    }
                }

                // PouTitleとNoteTitleもはじく
                if (isNull)
                {
                    // i + currTopBlockTop maps the array row back to an absolute ladder row.
                    // Subtracting the owning block's top gives the row inside that block for the
                    // checks.
                    Id blockId = this.m_ladderViewModel.GetLadderBlockID(i + currTopBlockTop);
                    int top = this.m_ladderViewModel.GetLadderBlockRow(blockId).Top;
                    if (this.m_ladderModeler.IsNoteViewCell(blockId, new GridPos(0, i + currTopBlockTop - top), true) || 
                        this.m_ladderModeler.IsPouViewTitleRow(blockId, new GridPos(0, i + currTopBlockTop - top)) || 
                        this.m_ladderModeler.IsMCConnectRow(blockId, i + currTopBlockTop - top))
                    {
                        removeTarget.Add(i);
                    }
                }
            }

            // 逆順で後ろから削除(リストを前から消していくと順序がずれて毎回1つ後ろのアイテムを消すことになるので)
            removeTarget.Reverse();
            // Removing in descending order means that, for indexes 2 and 5, index 5 goes first and
            // index 2 still points at the intended row.
            foreach (int i in removeTarget)
            {
                ladderCopyPasteCells.LadderViewCellList.RemoveAt(i);
            }

            // コピーオプションを考慮して重なるセルを削除
            if (0 < copyPos.Count)
            {
                // 選択矩形の全範囲に実データがあるかをチェックして例外を投げる
                foreach (Tuple<Id, List<GridPos>> copyPosTuple in copyPos)
                {
                    // 削除対象のリストを作る
                    Id blockId = copyPosTuple.Item1;
                    // Before anything is deleted, every selected position of every cut tuple is
                    // checked. A cell that is both uneditable and broken aborts the cut with
                    // nothing removed. Only when all positions pass are the collected tuples
                    // deleted in one call.
                    foreach (GridPos viewPos in copyPosTuple.Item2)
                    {
                        // 読んで消して
                        ViewCell viewCell = this.m_ladderViewModel.GetCell(blockId, viewPos);

                        // 引数セルが含まれている時点で追加すると複数回消して二重カット時にエラーが発生してしまう(関数は選択範囲外でもセルの削除を行うので)
                        // 引数セルがない場合にブレークするので問題ない
                        if(viewCell.IsUnEditable && viewCell.IsBroken)
                        {
                            // 描画UIが区切られている箇所で関数ブロックの選択があったら処理を抜けて例外にする
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }
                }
                m_ladderModeler.DeleteElements(copyPos, true, doCut);
            }

            // デバイスコメントのリストをセット
            ladderCopyPasteCells.DeviceCommentList = this.m_deviceCommentList;

            // 参照コメントのリストをセット
            ladderCopyPasteCells.CommentList = this.m_commnetList;

            // Rejects a result with no cell at all before it reaches the data object.
            CheckCopyPasteCell(ladderCopyPasteCells);

            // 貯めたデータをセットしてデータオブジェクトに渡す
            dataObject.SetData(typeof(CopyPasteCells).ToString(), ladderCopyPasteCells);
        }

        /// <summary>
        /// コピーデータにセルが含まれているかをチェックする(含まれていなければ例外)
        /// </summary>
        /// <param name="ladderCopyPasteCells">CopyPasteデータの格納先</param>
        private void CheckCopyPasteCell(CopyPasteCells ladderCopyPasteCells) 
        {
            // 中身が全部空白の横行を移動対象から除く(選択後に右クリックで編集可で終了すると例外になるので処理を書く)
            foreach (CopyPasteCell[] copyPasteCellList in ladderCopyPasteCells.LadderViewCellList)
            {
                // Returns at the first non-null cell in any row. Only a copy in which every slot
                // is null, including one with no rows, throws.
                foreach (CopyPasteCell copyPasteCell in copyPasteCellList)
                {
                    if (copyPasteCell != null)
                    {
                        return;
                    }
                }
            }
            
            throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
        }
        

        /// <summary>
        /// 選択範囲の矩形にCopyPasteDataのデータ格納場所を作成する
        /// </summary>
        /// <param name="rectangle">選択範囲の矩形</param>
        /// <returns>データ格納場所</returns>
        private CopyPasteCells CreateCopyDataStorageArea(Rectangle rectangle)
        {
            CopyPasteCells copyPasteCells = new CopyPasteCells();
            // For example, a rectangle of height 3 and width 5 gives three arrays of five null
            // slots. A zero height gives an empty list.
            for (int rectangleHeight = 0; rectangle.Height > rectangleHeight; rectangleHeight++)
            {
                copyPasteCells.LadderViewCellList.Add(new CopyPasteCell[rectangle.Width]);
            }

            return copyPasteCells;
        }

        /// <summary>
        /// セルのコピー
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">コピー対象座標</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private CopyPasteCell CopyToCell(Id blockId, GridPos viewPos, bool commentCopyability)
        {
            ViewCell viewCell = this.m_ladderViewModel.GetCell(blockId, viewPos);
            CopyToViewCell DispatchMethod = null;
            // Table entries are found by exact type. A table cell in the column whose index equals
            // PointerGridGeometry.ColSize has IsConnectedToLeftTop cleared on the view cell itself
            // before conversion, so its copy carries no vertical line.
            if (this.m_copyViewCellDictionary.TryGetValue(viewCell.GetType(), out DispatchMethod))
            {
                // Pointerは'Q'ハードコーディング解除
                if (PointerGridGeometry.ColSize == viewPos.Col)
                {
                    viewCell.IsConnectedToLeftTop = false;
                }

                return DispatchMethod(viewCell, commentCopyability);
            }
            else if (typeof(VariableViewCell).Equals(viewCell.GetType()))
            {
                // Variable, wrap source and wrap destination cells need the block ID or position,
                // so they bypass the table. A function block cell throws UnCopy_Cell. Any other
                // type yields null, which leaves its slot empty.
                return this.CopyToVariableViewCellElement(blockId, viewPos, viewCell, commentCopyability);
            }
            else if (typeof(SrcViewCell).Equals(viewCell.GetType()) || typeof(DstViewCell).Equals(viewCell.GetType()))
            {
                return this.CopyToWrapViewCellElement(blockId, viewCell, commentCopyability);
            }
            else if (typeof(FunctionBlockViewCell).Equals(viewCell.GetType()))
            {
                // Functionのペーストは未対応なのでこちらに処理が来たらエラーとする
                throw new LDApplicationException(LDApplicationException.ErrorCode.UnCopy_Cell);
            }

            return null;
        }

        /// <summary>
        /// IST形式コピー可能
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private IstCellCopyPasteCell CopyToIstViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            IstCellCopyPasteCell copyPasteCell = null;
            // Reads the ST source text and the row height from the IST block element named by the
            // view cell, together with its title. Both reads throw a programming error if that
            // element is not an IST block.
            if (viewCell is IstViewCell)
            {
                var istCell = viewCell as IstViewCell;
                copyPasteCell = new IstCellCopyPasteCell();
                copyPasteCell.StText = this.GetIstProgramData(istCell.IstBlockId);
                copyPasteCell.istTitle = istCell.Title;
                copyPasteCell.iRowHeight = this.GetIstRowHeight(istCell.IstBlockId);
            }

            return copyPasteCell;
        }

        #region For Ladder
        /// <summary>
        /// 空白セルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private BlankCellCopyPasteCell CopyToBlankCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            BlankCellCopyPasteCell copyPasteCell = null;
            // Each table method returns null when given a cell of another type. A blank cell keeps
            // only its vertical-line flag.
            if (cellBase is BlankCell)
            {
                copyPasteCell = new BlankCellCopyPasteCell();
                copyPasteCell.IsVLineConnected = cellBase.LeftUpVLine;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 横線セルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private HLineCellCopyPasteCell CopyToHLineCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            HLineCellCopyPasteCell copyPasteCell = null;
            // Has the same shape as the blank case: only the vertical-line flag is kept.
            if (cellBase is HLineCell)
            {
                copyPasteCell = new HLineCellCopyPasteCell();
                copyPasteCell.IsVLineConnected = cellBase.LeftUpVLine;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 単一セルのIST形式コピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private SingleCellCopyPasteCell CopyToSingleCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            SingleCellCopyPasteCell copyPasteCell = null;
            if (cellBase is SingleCellElementCell)
            {
                copyPasteCell = new SingleCellCopyPasteCell();
                SingleCellElementCell singleCellElementCell = cellBase as SingleCellElementCell;
                Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey viewCellKeyOfRadian = RendererKeyConverter.ToRendererKey(singleCellElementCell.Element.Operator);
                // The operator is mapped to a renderer key, and that key must have a name in
                // ModelerCommon.ViewCelltoKeyName, otherwise a programming error is thrown.
                // Without arguments, the instruction is the bare name. With arguments, it is the
                // name, a space and the first argument's text, and any further arguments are not
                // used.
                if (ModelerCommon.ViewCelltoKeyName.ContainsKey(viewCellKeyOfRadian))
                {
                    if (singleCellElementCell.Element.Args.Count == 0)
                    {
                        copyPasteCell.Instruction = ModelerCommon.ViewCelltoKeyName[viewCellKeyOfRadian];
                    }
                    else
                    {
                        copyPasteCell.Instruction = GetCommandString(
                            singleCellElementCell.Element.Args[0],
                            () =>
                            {
                                return ModelerCommon.ViewCelltoKeyName[viewCellKeyOfRadian] + " ";
                            });
                        string deviceName = this.m_ladderModeler.ConvertVariableToString((singleCellElementCell.Element.Args[0] as CircuitElementVariableArg).Variable);

                        // The first argument's variable also feeds both comment dictionaries. Its
                        // device comments are fetched once per device name, when the option is on
                        // and the argument is a device. AddCommentList records its referenced
                        // comment.
                        if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && this.IsCopiableDeviceComment(singleCellElementCell.Element.Args[0]))
                        {
                            if (!this.m_deviceCommentList.ContainsKey(deviceName))
                            {
                                this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                            }
                        }

                        this.AddCommentList(deviceName, (singleCellElementCell.Element.Args[0] as CircuitElementVariableArg).Variable);
                    }
                }
                else
                {
                    // ラダーオプションで命令を追加した時に必要
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                copyPasteCell.IsVLineConnected = singleCellElementCell.LeftUpVLine;
                copyPasteCell.IsCoil = singleCellElementCell.Element.IsCoil;
                
                // Only coils carry a note, and only when commentCopyability is true. Otherwise the
                // note slot stays null.
                if (copyPasteCell.IsCoil)
                {
                    copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, singleCellElementCell.Element.Note);
                }
            }

            return copyPasteCell;
        }

        /// <summary>
        /// デバイスコメントがコピーできるかを返す
        /// </summary>
        /// <param name="arg">判定引数</param>
        /// <returns>True:できる False:できない</returns>
        private bool IsCopiableDeviceComment(CircuitElementArg arg)
        {
            // True only for a variable argument whose variable the platform reports as a device.
            // Any other argument kind returns false.
            if (arg is CircuitElementVariableArg
                && this.m_platformAdapter.IsDevice(
                    (arg as CircuitElementVariableArg).Variable))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Commandセルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private CommandCellCopyPasteCell CopyToCommandCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            CommandCellCopyPasteCell copyPasteCell = null;
            if (cellBase is CommandCell)
            {
                copyPasteCell = new CommandCellCopyPasteCell();
                CommandCell commandCell = cellBase as CommandCell;
                // The instruction starts from the operator's user string passed through
                // ConvCommandName, and each argument appends a space and its text. For example, an
                // operator N with arguments A and B gives "N A B".
                copyPasteCell.Instruction = EditorCommon.ConvCommandName(
                    this.m_platformAdapter.OperatorToUserString(commandCell.Element.Operator));
                for (int arg = 0; commandCell.Element.Args.Count > arg; arg++)
                {
                    if (commandCell.Element.Args.Count != 0)
                    {
                        copyPasteCell.Instruction += GetCommandString(
                                                                    commandCell.Element.Args[arg],
                                                                    () => { return " "; });

                        // Each argument's variable is turned into a name and fed to both comment
                        // dictionaries, following the same rules as single cells.
                        string deviceName = this.m_ladderModeler.ConvertVariableToString((commandCell.Element.Args[arg] as CircuitElementVariableArg).Variable);

                        if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && this.IsCopiableDeviceComment(commandCell.Element.Args[arg]))
                        {
                            if (!this.m_deviceCommentList.ContainsKey(deviceName))
                            {
                                this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                            }
                        }

                        this.AddCommentList(deviceName, (commandCell.Element.Args[arg] as CircuitElementVariableArg).Variable);
                    }
                }

                copyPasteCell.IsVLineConnected = commandCell.LeftUpVLine;
                copyPasteCell.IsCoil = commandCell.Element.IsCoil;
                if (copyPasteCell.IsCoil)
                {
                    copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, commandCell.Element.Note);
                }
            }

            return copyPasteCell;
        }

        /// <summary>
        /// ポインタセルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private PointerCellCopyPasteCell CopyToPointerCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            PointerCellCopyPasteCell copyPasteCell = null;
            if (cellBase is PointerCell)
            {
                // Stores the pointer variable's text. Its PI statement is included only when
                // commentCopyability is true. A Device variable adds its device comments when the
                // option is on, and the referenced comment is looked up for any pointer variable.
                copyPasteCell = new PointerCellCopyPasteCell();
                PointerCell pointerCell = cellBase as PointerCell;
                copyPasteCell.Pointer = this.m_ladderModeler.ConvertVariableToString(pointerCell.Pointer.Variable);

                // PIStatementを格納する
                copyPasteCell.PIStatementCellCopyPastCell = this.CreatePIStatementElement(commentCopyability, pointerCell.Pointer.PIStatement);

                string deviceName = this.m_ladderModeler.ConvertVariableToString(pointerCell.Pointer.Variable);
                if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && pointerCell.Pointer.Variable is Device)
                {
                    if (!this.m_deviceCommentList.ContainsKey(deviceName))
                    {
                        this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                    }
                }

                this.AddCommentList(deviceName, pointerCell.Pointer.Variable);
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 変数セルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private VariableCellCopyPasteCell CopyToVariableCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            VariableCellCopyPasteCell copyPasteCell = null;
            if (cellBase is VariableCell)
            {
                // Stores the variable's text and, when commentCopyability is true, its note.
                // Device comments are added only when the variable is a Device and the option is
                // on.
                copyPasteCell = new VariableCellCopyPasteCell();
                VariableCell variableCell = cellBase as VariableCell;
                copyPasteCell.Variable = this.m_ladderModeler.ConvertVariableToString(variableCell.Variable);
                string deviceName = this.m_ladderModeler.ConvertVariableToString(variableCell.Variable);
                if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && variableCell.Variable is Device)
                {
                    if (!this.m_deviceCommentList.ContainsKey(deviceName))
                    {
                        this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                    }
                }

                this.AddCommentList(deviceName, variableCell.Variable);
                copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, variableCell.Note);
            }

            return copyPasteCell;
        }

        /// <summary>
        /// ISTセルのコピー
        /// </summary>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private IstCellCopyPasteCell CopyToIstCellElement(LadderCellBase cellBase, bool commentCopyability = false)
        {
            IstCellCopyPasteCell copyPasteCell = null;
            if (cellBase is IstCell)
            {
                IstCell istCell = cellBase as IstCell;
                // The IST body is found as a child of the copied body by the IST's Storage value.
                // That element's ID then supplies the ST source and the row height.
                var element =
                    ((IElement)this.m_platformAdapter.GetBodyElement(this.copyBodyId)).FindChild(
                        istCell.Ist.Storage);

                copyPasteCell = new IstCellCopyPasteCell();
                copyPasteCell.StText = this.GetIstProgramData(element.Id);
                copyPasteCell.istTitle = istCell.Ist.Title;
                copyPasteCell.iRowHeight = this.GetIstRowHeight(element.Id);
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 折り返しセルのコピー
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="cellBase">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private WrapCellCopyPasteCell CopyToWrapCellElement(Id blockId, LadderCellBase cellBase, bool commentCopyability = false)
        {
            // BlockId holds the hash code of the block's Id, not the Id itself. The symbol text
            // comes from the modeler, and IsDstWrapSymbol tells a destination from a source. This
            // model-cell version sets no vertical-line flag.
            var cell = new WrapCellCopyPasteCell();
            cell.BlockId = blockId.GetHashCode();
            cell.WrapSymbol = this.m_ladderModeler.GetStringToWrapSymbol(cellBase);
            cell.IsDstWrapSymbol = cellBase is DstCell;
            return cell;
        }
        #endregion

        #region For Ladder View Cell
        /// <summary>
        /// 空白セルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private BlankCellCopyPasteCell CopyToBlankViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            BlankCellCopyPasteCell copyPasteCell = null;
            // View-cell conversions read the connection from IsConnectedToLeftTop rather than from
            // LeftUpVLine.
            if (viewCell is BlankViewCell)
            {
                copyPasteCell = new BlankCellCopyPasteCell();
                copyPasteCell.IsVLineConnected = viewCell.IsConnectedToLeftTop;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 横線セルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private HLineCellCopyPasteCell CopyToHLineViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            HLineCellCopyPasteCell copyPasteCell = null;
            if (viewCell is HLineViewCell)
            {
                copyPasteCell = new HLineCellCopyPasteCell();
                copyPasteCell.IsVLineConnected = viewCell.IsConnectedToLeftTop;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 単一セルのIST形式コピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private SingleCellCopyPasteCell CopyToSingleViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            SingleCellCopyPasteCell copyPasteCell = null;
            if (viewCell is SingleCellElementViewCell)
            {
                copyPasteCell = new SingleCellCopyPasteCell();
                SingleCellElementViewCell singleCellElementViewCell = viewCell as SingleCellElementViewCell;

                Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey viewCellKeyOfRadian = singleCellElementViewCell.RendererKey;
                // Follows the same rules as the model-cell version, except that the renderer key
                // is read directly from the view cell instead of being converted from the
                // operator.
                if (ModelerCommon.ViewCelltoKeyName.ContainsKey(viewCellKeyOfRadian))
                {
                    if (singleCellElementViewCell.Element.Args.Count == 0)
                    {
                        copyPasteCell.Instruction = ModelerCommon.ViewCelltoKeyName[viewCellKeyOfRadian];
                    }
                    else
                    {
                        copyPasteCell.Instruction = GetCommandString(
                            singleCellElementViewCell.Element.Args[0],
                            () =>
                            {
                                return ModelerCommon.ViewCelltoKeyName[viewCellKeyOfRadian] + " ";
                            });
                        string deviceName = this.m_ladderModeler.ConvertVariableToString((singleCellElementViewCell.Element.Args[0] as CircuitElementVariableArg).Variable);

                        if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && this.IsCopiableDeviceComment(singleCellElementViewCell.Element.Args[0]))
                        {
                            if (!this.m_deviceCommentList.ContainsKey(deviceName))
                            {
                                this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                            }
                        }

                        this.AddCommentList(deviceName, (singleCellElementViewCell.Element.Args[0] as CircuitElementVariableArg).Variable);
                    }
                }
                else
                {
                    // ラダーオプションで命令を追加した時に必要
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                copyPasteCell.IsVLineConnected = singleCellElementViewCell.IsConnectedToLeftTop;
                copyPasteCell.IsCoil = singleCellElementViewCell.Element.IsCoil;
                
                if (copyPasteCell.IsCoil)
                {
                    copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, singleCellElementViewCell.Element.Note);
                }
            }

            return copyPasteCell;
        }

        /// <summary>
        /// Noargセルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private NoArgCellCopyPasteCell CopyToNoArgViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            NoArgCellCopyPasteCell copyPasteCell = null;
            if (viewCell is NoArgElementViewCell)
            {
                copyPasteCell = new NoArgCellCopyPasteCell();
                NoArgElementViewCell noArgElementViewCell = viewCell as NoArgElementViewCell;
                // MEP and MEF keys are stored as their CircuitSymbol names, and any other key
                // stores the view cell's operator string as it stands. No notes or comments are
                // copied for these cells.
                switch (viewCell.RendererKey)
                {
                    case Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.MEPCellKey:
                        copyPasteCell.InstructionName = CircuitSymbol.MEP.ToString();
                        break;
                    case Model.GridModel.LadderViewCell.LadderViewCellCommon.ViewCellKey.MEFCellKey:
                        copyPasteCell.InstructionName = CircuitSymbol.MEF.ToString();
                        break;
                    default:
                        copyPasteCell.InstructionName = noArgElementViewCell.Operator;
                        break;
                }
                
                copyPasteCell.IsVLineConnected = noArgElementViewCell.IsConnectedToLeftTop;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// Commandセルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private CommandCellCopyPasteCell CopyToCommandViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            CommandCellCopyPasteCell copyPasteCell = null;
            if (viewCell is CommandViewCell)
            {
                copyPasteCell = new CommandCellCopyPasteCell();
                CommandViewCell commandViewCell = viewCell as CommandViewCell;
                // Builds the same instruction text and comment entries as the model-cell version,
                // reading the element from the view cell.
                copyPasteCell.Instruction = EditorCommon.ConvCommandName(
                    this.m_platformAdapter.OperatorToUserString(commandViewCell.Element.Operator));
                for (int arg = 0; commandViewCell.Element.Args.Count > arg; arg++)
                {
                    if (commandViewCell.Element.Args.Count != 0)
                    {
                        copyPasteCell.Instruction += GetCommandString(
                                                                    commandViewCell.Element.Args[arg],
                                                                    () => { return " "; });

                        string deviceName = this.m_ladderModeler.ConvertVariableToString((commandViewCell.Element.Args[arg] as CircuitElementVariableArg).Variable);

                        if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && this.IsCopiableDeviceComment(commandViewCell.Element.Args[arg]))
                        {
                            if (!this.m_deviceCommentList.ContainsKey(deviceName))
                            {
                                this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                            }
                        }

                        this.AddCommentList(deviceName, (commandViewCell.Element.Args[arg] as CircuitElementVariableArg).Variable);
                    }
                }

                copyPasteCell.IsVLineConnected = commandViewCell.IsConnectedToLeftTop;
                copyPasteCell.IsCoil = commandViewCell.Element.IsCoil;
                if (copyPasteCell.IsCoil)
                {
                    copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, commandViewCell.Element.Note);
                }
            }

            return copyPasteCell;
        }

        /// <summary>
        /// ポインタセルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private PointerCellCopyPasteCell CopyToPointerViewCellElement(ViewCell viewCell, bool commentCopyability = false)
        {
            PointerCellCopyPasteCell copyPasteCell = null;
            if (viewCell is PointerViewCell)
            {
                copyPasteCell = new PointerCellCopyPasteCell();
                PointerViewCell pointerViewCell = viewCell as PointerViewCell;
                // Follows the same rules as the model-cell pointer copy, including the PI
                // statement and comment lookups.
                copyPasteCell.Pointer = this.m_ladderModeler.ConvertVariableToString(pointerViewCell.Pointer.Variable);

                // PIステートメントを格納する
                copyPasteCell.PIStatementCellCopyPastCell = this.CreatePIStatementElement(commentCopyability, pointerViewCell.Pointer.PIStatement);
                string deviceName = this.m_ladderModeler.ConvertVariableToString(pointerViewCell.Pointer.Variable);
                if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy && pointerViewCell.Pointer.Variable is Device)
                {
                    if (!this.m_deviceCommentList.ContainsKey(deviceName))
                    {
                        this.m_deviceCommentList.Add(deviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, deviceName));
                    }
                }

                this.AddCommentList(deviceName, pointerViewCell.Pointer.Variable);
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 折り返しセルのコピー
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private WrapCellCopyPasteCell CopyToWrapViewCellElement(Id blockId, ViewCell viewCell, bool commentCopyability = false)
        {
            WrapCellCopyPasteCell copyPasteCell = null;
            if (viewCell is SrcViewCell || viewCell is DstViewCell)
            {
                // Unlike the model-cell version, this one also records the vertical-line flag.
                copyPasteCell = new WrapCellCopyPasteCell();
                copyPasteCell.BlockId = blockId.GetHashCode();
                copyPasteCell.WrapSymbol = this.m_ladderModeler.GetStringToWrapSymbol(viewCell);
                copyPasteCell.IsVLineConnected = viewCell.IsConnectedToLeftTop;
                copyPasteCell.IsDstWrapSymbol = viewCell is DstViewCell;
            }

            return copyPasteCell;
        }

        /// <summary>
        /// 変数セルのコピー
        /// </summary>
        /// <param name="blockId">ブロックId</param>
        /// <param name="viewPos">対象ビュー座標</param>
        /// <param name="viewCell">セル</param>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <returns>CopyPasteCell</returns>
        private VariableCellCopyPasteCell CopyToVariableViewCellElement(Id blockId, GridPos viewPos, ViewCell viewCell, bool commentCopyability = false)
        {
            VariableCellCopyPasteCell copyPasteCell = null;
            if (viewCell is VariableViewCell)
            {
                copyPasteCell = new VariableCellCopyPasteCell();
                VariableViewCell variableViewCell = viewCell as VariableViewCell;
                // A label name takes precedence over a device name. Device comments are fetched
                // only in the device-name branch, without an IsDevice check. When both names are
                // empty, Variable stays null and AddCommentList returns at once, but the note is
                // still copied.
                if (!string.IsNullOrEmpty(variableViewCell.LabelName))
                {
                    copyPasteCell.Variable = variableViewCell.LabelName;
                }
                else if (!string.IsNullOrEmpty(variableViewCell.DeviceName))
                {
                    copyPasteCell.Variable = variableViewCell.DeviceName;
                    if (this.m_platformAdapter.LadderOptionAccessor.EnableDeviceCommentCopy)
                    {
                        if (!this.m_deviceCommentList.ContainsKey(variableViewCell.DeviceName))
                        {
                            this.m_deviceCommentList.Add(variableViewCell.DeviceName, this.m_platformAdapter.GetDeviceCommentList(this.copyBodyId, variableViewCell.DeviceName));
                        }
                    }
                }

                this.AddCommentList(copyPasteCell.Variable, variableViewCell.Variable);
                copyPasteCell.NoteCellCopyPasteCell = this.CreateNoteElement(commentCopyability, variableViewCell.Note);
            }

            return copyPasteCell;
        }

        /// <summary>
        /// コメントセルのコピー
        /// </summary>
        /// <param name="viewCell">セル</param>
        /// <returns>CopyPasteCell</returns>
        private CopyPasteCell CopyToCommentViewCellElement(ViewCell viewCell)
        {
            CopyPasteCell copyPasteCell = null;
            // Builds a fresh Note or PIStatement from the view cell's text and storage type and
            // always includes the comment. Any other cell type gives null.
            if (viewCell is NoteViewCell)
            {
                copyPasteCell = this.CreateNoteElement(true, new Note((viewCell as NoteViewCell).Text, (viewCell as NoteViewCell).StorageType));
            }
            else if (viewCell is PIStatementViewCell)
            {
                copyPasteCell = this.CreatePIStatementElement(true, new PIStatement((viewCell as PIStatementViewCell).Text, (viewCell as PIStatementViewCell).StorageType));
            }

            return copyPasteCell;
        }
        #endregion

        #region For All Cell. ViewCell
        /// <summary>
        /// Noteセル作る
        /// </summary>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <param name="note">Note</param>
        /// <returns>Noteセル</returns>
        private NoteCellCopyPasteCell CreateNoteElement(bool commentCopyability, Note note)
        {
            NoteCellCopyPasteCell noteCellCopyPasteCell = null;

            // コメントのコピー可否
            if (commentCopyability)
            {
                noteCellCopyPasteCell = new NoteCellCopyPasteCell();

                // Note変換
                noteCellCopyPasteCell.Comment = CommentConverter.ConvertNoteElementToString(note);
            }

            return noteCellCopyPasteCell;
        }

        /// <summary>
        /// PIステートメントセル作る
        /// </summary>
        /// <param name="commentCopyability">コメントのコピー可否</param>
        /// <param name="pistatement">PIStatement</param>
        /// <returns>PIステートメントセル</returns>
        private PIStatementCellCopyPasteCell CreatePIStatementElement(bool commentCopyability, PIStatement pistatement)
        {
            PIStatementCellCopyPasteCell noteCellCopyPasteCell = null;

            // コメントのコピー可否
            if (commentCopyability)
            {
                noteCellCopyPasteCell = new PIStatementCellCopyPasteCell();

                // Note変換
                noteCellCopyPasteCell.Comment = CommentConverter.ConvertPIStatementElementToString(pistatement);
            }

            return noteCellCopyPasteCell;
        }

        /// <summary>
        /// IST程の文字列を取得
        /// </summary>
        /// <param name="circuitElementArg">CircuitElementArg</param>
        /// <param name="addCommandNameOperator">コマンド名を足すオペレータ</param>
        /// <returns>IST形式の文字列</returns>
        private string GetCommandString(CircuitElementArg circuitElementArg, Func<string> addCommandNameOperator)
        {
            string result = string.Empty;

            // A null argument, or one that is not a variable argument, gives an empty string, and
            // the prefix function is called only for variable arguments. Undefined variables are
            // rendered by the platform adapter and the others by the modeler. For example, a
            // prefix of "N " and variable text "A" give "N A".
            if (circuitElementArg == null)
            {
                return string.Empty;
            }

            if (circuitElementArg is CircuitElementVariableArg)
            {
                if (this.m_platformAdapter.HasUndefinedVariable((circuitElementArg as CircuitElementVariableArg).Variable))
                {
                    result = addCommandNameOperator() + this.m_platformAdapter.VariableToUserString((circuitElementArg as CircuitElementVariableArg).Variable, false);
                }
                else
                {
                    result = addCommandNameOperator() + this.m_ladderModeler.ConvertVariableToString((circuitElementArg as CircuitElementVariableArg).Variable);
                }
            }

            return result;
        }

        /// <summary>
        /// ST程を取得する
        /// </summary>
        /// <param name="elementId">Stのelement id</param>
        /// <returns>STプログラムの文字列</returns>
        private string GetIstProgramData(ulong elementId)
        {
            string result = string.Empty;
            // The EntityProvider is disposed when the using block ends, after the source text has
            // been read. An element that is not an IST block throws a programming error.
            using (EntityProvider einFunctionProvider = new EntityProvider())
            {
                var element = einFunctionProvider.FindElement(elementId);
                if (element is IIstBlock)
                {
                    result = (element as IIstBlock).ProgramSource;
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }

            return result;
        }

        /// <summary>
        /// 呼び出し先を参照して対象の参照コメントのリストに追加します。(ローカルは考慮なし)
        /// </summary>
        /// <param name="target">対象コメントの参照先</param>
        /// <param name="variable">ターゲットコメントの変数</param>
        private void AddCommentList(string target, Domain.Managed.Lang.Variable variable)
        {
            string comment = string.Empty;

            // Empty targets are ignored, and the first comment stored for a target is kept. A
            // later variable with the same text never replaces it.
            if (string.IsNullOrEmpty(target))
            {
                return;
            }

            if (this.m_commnetList.ContainsKey(target))
            {
                return;
            }

            // Devices look up their comment under the target uppercased with the editor's current
            // culture. Undefined variables get no comment. Compound variables take their comment
            // from the analyzed variable info.
            if (this.m_platformAdapter.IsDevice(variable))
            {
                // PIの場合のT/CのPI条件判定にセットされるような場合がある
                comment = this.m_platformAdapter.GetDeviceComment(this.copyBodyId, target.ToUpper(GXW3CultureInfo.CurrentCulture)).Item1;
            }
            else if (this.m_platformAdapter.HasUndefinedVariable(variable))
            {
                comment = string.Empty;
            }
            else if (variable is CompoundVariable)
            {
                // 複合定数
                comment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(
                            variable as CompoundVariable,
                            this.m_platformAdapter,
                            this.copyBodyId).GetComment();
            }
            else if (variable is Label || variable is PseudoLabel)
            {
                // Labels and pseudo labels are read as defined labels by ID. When the option to
                // reference assigned device comments is on, the label's assigned device name is
                // fetched. A name that differs from the target means a device is assigned, and
                // that device's comment is used; otherwise the label's own comment is used.
                Domain.Managed.Lang.LabelInfo labelInfo = this.m_platformAdapter.GetLabelInfo((variable as Domain.Managed.Lang.DefinedLabel).Id);
                if (this.m_platformAdapter.IsReferenceAssinedDeviceComment())
                {
                    // ラベルにデバイスが代入されていないか確認
                    string deviceName = this.m_platformAdapter.GetAssingedDeviceForGlobalLabel(this.copyBodyId, target);
                    if (target != deviceName)
                    {
                        // コメントの取得
                        comment = this.m_platformAdapter.GetDeviceComment(this.copyBodyId, deviceName).Item1;
                    }
                    else
                    {
                        comment = labelInfo.Comment;    // グローバラベルのコメントの場合
                    }
                }
                else
                {
                    comment = labelInfo.Comment;
                }
            }

            // Empty comments are never stored, so a target without a comment is looked up again by
            // a later call.
            if (!string.IsNullOrEmpty(comment))
            {
                this.m_commnetList.Add(target, comment);
            }
        }

        /// <summary>
        /// ISTの行数を取得
        /// </summary>
        /// <param name="elementId">STのElementId</param>
        /// <returns>STの行数</returns>
        private int GetIstRowHeight(ulong elementId)
        {
            // The initial 200 is replaced by the block's row height on success, and a non-IST
            // element throws, so 200 is never returned.
            int result = 200;
            using (EntityProvider einFunctionProvider = new EntityProvider())
            {
                var element = einFunctionProvider.FindElement(elementId);
                if (element is IIstBlock)
                {
                    result = (element as IIstBlock).GetRowHeight();
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }

            return result;
        }
        #endregion
        #endregion
    }
}
