/*
 * Rebuilds the platform's ladder storage from a list of MIL blocks. The constructor swaps in an
 * extended MIL-to-tree translator. TranslateAll then, for each block, builds a grid with
 * TranslateBlock, renders it to script with GridToScriptTranslator, inserts and updates the ladder
 * block, and records master control positions in the static MCMCRStorage. Its flags decide whether
 * deletes and updates raise after-change events under a checkpoint, whether to commit, and whether
 * a failed block cancels the commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Parser;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>
    /// MIL -> TREE -> Ladder バックワードクラス
    /// </summary>
    public class ExtendedLadderBackwardFrontEnd:LadderBackwardFrontEnd
    {
        /// <summary>
        /// TREE -> Ladder 選択バックワードコンバータ初期化
        /// </summary>
        /// <param name="pad">プラットフォームアダプター</param>
        public ExtendedLadderBackwardFrontEnd(PlatformAdapter pad)
            : base(pad)
        {
            // Assigned after the base constructor has run, so this extended translator is the one
            // left in m2t for later translations.
            this.m2t = new ExtendedMilToTreeTranslator(pad);
        }

        #region Translate Methods

        /// <summary>
        /// 一覧全体の逆翻訳を行う。
        /// </summary>
        /// <param name="milblocks">翻訳対象マイルブロック一覧</param>
        /// <param name="bCreateCheckpoint">AfterChangeスキップでチェックポイント作成するフラグ</param>
        /// <param name="bDoCommit">コミット処理を実行するかのフラグ</param>
        /// <param name="bErrorRollback">エラー時ロールバックを実行するかのフラグ</param>
        internal void TranslateAll(List<MilBlock> milblocks, bool bCreateCheckpoint, bool bDoCommit, bool bErrorRollback)
        {
            ILadderStorage ladder = this.PlatformAdapter.LadderStorage;
            IMilStorage mil = this.PlatformAdapter.MilStorage;
            bool bException = false;
            try
            {
                ResultSet res = new ResultSet();
                GridToScriptTranslator gridTransrator = new GridToScriptTranslator(this.PlatformAdapter.TranslatorContext);

                // Both storages are opened before anything is deleted; the outer finally closes
                // them on every path.
                this.PlatformAdapter.OpenMil(mil);
                this.PlatformAdapter.OpenLadder(ladder);

                // The checkpoint is taken before the deletes so that a later Undo(1) brings back
                // the ladder as it was before this call.
                if (bCreateCheckpoint)
                {
                    ladder.CreateCheckpoint();
                }
                // Without a checkpoint the plain deletes raise after-change events; under a
                // checkpoint the WithoutAfterChange variants are used instead.
                if (!bCreateCheckpoint)
                {
                    ladder.DeleteAll();
                }
                else
                {
                    ladder.DeleteAllWithoutAfterChange();
                }

                //初期化
                MCMCRStorage.Intialize();

                if (!bCreateCheckpoint)
                {
                    ladder.ClearDeletedBlocks();
                }
                else
                {
                    ladder.ClearDeletedBlocksWithoutAfterChange();
                }

                // Per-block inserts and updates raise events when rolling back on error or when no
                // checkpoint is taken; for example, checkpoint true and rollback false gives
                // false, and a single AfterChange(All) is raised after the commit.
                bool bAfterChangeEvent = ( bErrorRollback || ( ! bCreateCheckpoint ) );
                // Counts down in the inner finally, so range equals 1 only while the last block is
                // being handled.
                int range = milblocks.Count;
                foreach (MilBlock mb in milblocks)
                {
                    try
                    {
                        // On the last block, if earlier blocks left errors in the shared
                        // ResultSet, the ladder is cleared again and a fresh ResultSet is used.
                        // With a one-block list the ResultSet is still empty here.
                        if (range == 1 && res.HasError)
                        {
                            if (!bCreateCheckpoint)
                            {
                                ladder.DeleteAll();
                            }
                            else
                            {
                                ladder.DeleteAllWithoutAfterChange();
                            }
                            res = new ResultSet(); //すでにエラーが発生しているので
                        }

                        LadderBlockGrid grid = TranslateBlock(mb, res);
                        string script = gridTransrator.Translate(grid);
                        BlockType type = GetBlockType(grid);
                        //プログラム宣言部にブロックが一つもない場合は、発信状態チェックブロックを作る
                        if (range == 1)
                        {
                            // A last block whose type comes out as Program is stored as
                            // AlwaysCheck.
                            if (type == BlockType.Program)
                            {
                                type = BlockType.AlwaysCheck;
                            }
                            
                        }
                        //ブロック逆翻訳位置
                        double blockPos = mb.Pos;
                        // Passed to both InsertBlock and UpdateBlock; it stays true for every grid
                        // that is neither a function block nor a function.
                        bool bArange = true;
                        if (grid is FunctionBlockCompositeGrid)
                        {
                            FunctionBlockCompositeGrid fblock = grid as FunctionBlockCompositeGrid;
                            // An ArrayMember instance only counts as undefined in an M2G project
                            // that reports an undefined variable for it.
                            if (!fblock.FunctionBlock.BDefined || (fblock.FunctionBlock.Instance is UndefinedLabel)
                               || ((PlatformAdapter.IsM2GProject() && (fblock.FunctionBlock.Instance is ArrayMember) && this.PlatformAdapter.HasUndefinedVariable(fblock.FunctionBlock.Instance))
                               ))
                            {//関連付けされていない場合，またはオブジェクトが登録されていない場合 はコメントアウトに
                                bArange = false;
                            }
                        }
                        else if (grid is FunctionCompositeGrid)
                        {
                            FunctionCompositeGrid fgrid = grid as FunctionCompositeGrid;
                            // A function grid is arranged only when its function is defined.
                            bArange = fgrid.Function.BDefined;
                        }
                        ladder.InsertBlock(mb.GetId(), type, bArange, true, blockPos, bAfterChangeEvent);
                        //付箋の数
                        int nNoteCount = 0;
                        // Note and PI statement annotations each take an extra row, so a grid of 5
                        // rows with 2 such annotations gets a height of 7.
                        foreach (MilElement item in mb.Mil.Elements)
                        {
                            if (item is MilAnnotation)
                            {
                                if (((MilAnnotation)item).Key.Equals(MilDef.NoteTag) || ((MilAnnotation)item).Key.Equals(MilDef.PIStatementTag))
                                {
                                    nNoteCount++;
                                }
                            }
                        }
                        ladder.UpdateBlock(mb.BlockId, script, grid.Dimension.RowSize + nNoteCount, (int)type, bArange, true, bAfterChangeEvent);

                        //MCMCの取得
                        {
                            List<GridPos> poslist = new List<GridPos>();
                            // Master control reset positions are only collected when the grid has
                            // no master control.
                            if (grid.HasMasterControl(poslist))
                            {
                                foreach (var item in poslist)
                                {
                                    var cell = (grid as CircuitBlockGrid).FlatGrid.GetCell(item) as CommandCell;
                                    // The first two command arguments are stored with the block
                                    // id, cell position and block position.
                                    MCMCRStorage.AddMc(mb.GetId(), item, blockPos, cell.Element.Args[0], cell.Element.Args[1]);
                                }
                            }
                            else if (grid.HasMasterControlReset(poslist))
                            {
                                foreach (var item in poslist)
                                {
                                    var cell = (grid as CircuitBlockGrid).FlatGrid.GetCell(item) as CommandCell;
                                    // Only the first argument is recorded for a reset.
                                    MCMCRStorage.AddMcr(mb.GetId(), item, blockPos, cell.Element.Args[0]);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A failing block is skipped and the loop goes on; the flag blocks the
                        // commit under rollback and causes an exception after the storages are
                        // closed.
                        bException = true;
                    }
                    finally
                    {
                        range--;
                    }
                }

                // Runs once after all blocks, so it sees every MC and MCR recorded since
                // Intialize.
                MCMCRStorage.UpdateMCMCRRange();

                // With bErrorRollback, a commit needs bDoCommit and no failed block; without it,
                // bDoCommit alone decides. For example, rollback true, commit true and one failed
                // block skip the commit.
                if (bErrorRollback? ( bDoCommit && ( ! bException ) ): bDoCommit )
                {
                    ladder.Commit();
                    // The MIL storage is reset and committed only after the ladder commit.
                    mil.CreateTable();
                    mil.Clear();
                    mil.Commit();

                    // Raises the events held back during the loop in one call.
                    if ( ! bAfterChangeEvent  )
                    {
                        ladder.AfterChange(ModificationType.All);
                    }
                }
                else if (bCreateCheckpoint)
                {
                    // When nothing is committed under a checkpoint, the ladder goes back to the
                    // state saved before the deletes.
                    ladder.Undo(1);
                }
            }
            catch (OutOfMemoryException)
            {//メモリ不足
                if (bCreateCheckpoint)
                {
                    ladder.Undo(1);
                }
                // A new exception is thrown, so the original stack trace is not carried along.
                throw new OutOfMemoryException();
            }
            catch
            {
                if (bCreateCheckpoint)
                {
                    ladder.Undo(1);
                }
                // Any other failure is rethrown as a bare Exception once the checkpoint has been
                // undone.
                throw new System.Exception();
            }
            finally
            {
                // The storages are closed before the block-failure exception is thrown. That
                // exception is raised even when the commit has already run without rollback.
                ladder.Close();
                mil.Close();
                if ( bException )
                {
                    throw new System.Exception();
                }
            }
        }

        #endregion
    }
}
