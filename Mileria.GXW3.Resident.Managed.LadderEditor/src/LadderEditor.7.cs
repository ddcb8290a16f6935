/*
 * Rewrites the ladder bodies of program units after a label event and converts the variable
 * references held in individual ladder cells. UpdatePouDependencyBlocksOnLabelUpdated goes through
 * each ladder body of a unit. It re-translates the blocks that use the unit as a defined function
 * block, writes them back with new index entries and recurses into the parent unit. When follow-up
 * is requested, it then writes back the blocks returned by LabelInterconversion and commits the
 * body if m_bChanged was set. The cell-level LabelInterconversion overloads and
 * FbInstanceArrayInterconversion rebuild a cell's variable through the adapter, hand it to
 * OnLabelEvent, and set the shared m_bChanged flag when the result differs from the old variable.
 * The PreSerialize handlers patch the PouDef of a function block or function grid before
 * serialization.
 */
namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Resident.Managed.Base;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

    /// <summary>
    ///  ラダープログラムを編集するリソースクラス
    /// </summary>
    internal sealed partial class LadderEditor : IResident, IDisposable
    {

        /// <summary>
        /// PouがLabelUpdatedを発行する時に利用する定義ブロックの定義属性更新処理と関連回路更新を実施します。
        /// </summary>
        /// <param name="fbPou">PouのI/Fオブジェクト</param>
        /// <param name="eventInfos">ラベルイベント情報</param>
        /// <param name="isFollowup">ラベル変更に追従させるかどうか。</param>
        /// <param name="isDeleteFold">折り畳んだブロックを再構成する場合はtrue、再構成しない場合はfalseを渡す。</param>
        /// <param name="isMultiEvent">定義ブロックの更新を省略する場合はtrue。</param>
        /// <param name="globalLabels">グローバルラベルのID一覧</param>
        /// <param name="history">処理済みのPou名</param>
        /// <returns>true:正常 false:異常</returns>
        private bool UpdatePouDependencyBlocksOnLabelUpdated(IFbPou fbPou, Dictionary<int, LabelEventInfo> eventInfos, bool isFollowup, bool isDeleteFold, bool isMultiEvent, List<LabelId> globalLabels, HashSet<string> history)
        {
            // Undoリストが更新されてはならない
            // Redoリストが更新されてはならない

            // 再帰呼出しで，同一FbDefに二度処理を行わないように判定
            if (!history.Contains(fbPou.Name))
            {
                // Recording the name before any body is processed means a recursive call that
                // reaches this unit again returns true at once, so a cycle of parent links cannot
                // loop.
                history.Add(fbPou.Name);
                // Holds the instance IDs reached through global labels. It is filled once, on the
                // first ladder body, and merged into every later body's local set.
                HashSet<LabelId> instanceIds = new HashSet<LabelId>();
                // Global instance IDs depend on the unit and not on the body, so this flag limits
                // that lookup to the first body the loop sees.
                bool bIsLoadGlobalId = true;
                // LdBodyは1つとは限らない
                foreach (ILdBody ldBody in this.GetLdBody(fbPou))
                {
                    // Filled by the out parameter of CreateOrGetEntityLabelDatabase and then
                    // handed to the adapter, which every translator and lookup below goes through.
                    AbstractLabelDatabase labelDatabase = null;
                    // ラベルDBを生成する
                    this.CreateOrGetEntityLabelDatabase(ldBody, out labelDatabase);


                    // One adapter per body ties the body's Id to its label database. The
                    // translators and the global and local instance lookups all take their
                    // databases and context from it.
                    PlatformAdapter adapter = new PlatformAdapter(ldBody.Id, labelDatabase);

                    if (bIsLoadGlobalId)
                    {
                        // True only while this unit is the single name in history, so only there
                        // are the global labels gathered. Recursive calls for parent units keep
                        // the globalLabels list passed down to them.
                        if (1 == history.Count)
                        {
                            // 最小ディペンデンシーFB、若しくは追加開始ディペンデンシーFBと仮定し、本FBでの型情報有りの
                            // ファンクション・サブルーチン（ともに指標テーブルに属するブロック）に使われているグローバル
                            // ラベルを確認する
                            globalLabels = this.GetGlobalLabelFbPou(adapter);
                        }
                        // Computed with the globalLabels that are current at this point, so a
                        // parent unit reached by recursion resolves its instances against the
                        // labels gathered at the start of the chain.
                        instanceIds = this.GetInstanceIdsGlobal(fbPou, globalLabels, adapter);
                        // Cleared so that the remaining bodies of this unit reuse instanceIds
                        // without repeating the global lookup.
                        bIsLoadGlobalId = false;
                    }
                    {

                        // Local instance IDs of this body; the union on the next lines adds
                        // instances that are used through global labels.
                        HashSet<LabelId> useInstanceIds = this.GetInstanceIdsLocal(fbPou, ldBody, adapter);

                        // 使われているインスタンスIDを取得
                        // VAR_EXTERNAL経由のインスタンスがグローバルラベルで使われている場合も考慮
                        useInstanceIds.UnionWith(instanceIds);
                        // A body with neither local nor global instance IDs is skipped entirely.
                        // No connection is opened, no block is updated and nothing is committed
                        // for it.
                        if (useInstanceIds.Count <= 0)
                        {
                            // Moves on to the next ladder body of the same unit; the history entry
                            // and instanceIds stay as they are.
                            continue;
                        }

                        // The connection is bound to this body and the current thread ID. The
                        // using scope disposes it only after the updates and the optional Commit
                        // below have finished.
                        using (SafeConnection connection = new SafeConnection(ldBody, true, AppDomain.GetCurrentThreadId()))
                        {
                            // Converts a block's stored script to a grid model using the adapter's
                            // label, function block and function databases.
                            ScriptToGridTranslator scriptToGridTranslator = new ScriptToGridTranslator(adapter.LabelDatabase, adapter.FunctionBlockDatabase, adapter.FunctionDatabase, adapter.TranslatorContext);
                            // Converts an edited grid back to script text, which UpdateBlock
                            // stores and the index entry repeats.
                            GridToScriptTranslator gridToScriptTranslator = new GridToScriptTranslator(adapter.TranslatorContext);
                            // Becomes true only when a defined function block instance was
                            // rewritten. It decides below whether the parent unit is visited.
                            bool isFbuUpdated = false;
                            // The shared change flag is reset for each body, so Commit at the end
                            // runs only if a cell conversion flips it again. The recursive parent
                            // call resets the same field as well.
                            m_bChanged = false;

                            // In multi-event mode the definition blocks are not refreshed and no
                            // parent recursion happens; only the follow-up of function and
                            // subroutine usage runs.
                            if (isMultiEvent)
                            {
                                // Jumps past the definition-block loop and the recursion to the
                                // shared follow-up section.
                                goto functionAndSubroutineUpdate;
                            }

                            // 本体（Fb,Pou）からIDを指定して、それが参照するファンクション(aka:subroutine)ブロックの定義属性だけ変更
                            // 本体（Fb,Pou）が参照しているファンクションブロック(インスタンスID)一覧取得
                            List<LadderBlock> referenceBlocks = ldBody.GetBlocksInUseFunctionName(fbPou.Name.ToString());
                            // Counts blocks so that the view-rebuild suspension is lifted just
                            // before the last block's update. With 3 blocks, the flag is cleared
                            // in iteration 3, so only that UpdateBlock rebuilds the view.
                            int cntLabelUpdateNotification = 0;

                            // ロジックフリーゾーンにある関数とサブルーチンの変更修正
                            ldBody.GetLadderStorage().SetStopRebuildView(true);

                            // With an empty reference list the loop never clears the suspension,
                            // which is why it is cleared again unconditionally after the loop.
                            foreach (LadderBlock b in referenceBlocks)
                            {
                                // Incremented before the comparison, so the first block counts as
                                // 1 and the last matches referenceBlocks.Count.
                                cntLabelUpdateNotification++;
                                if (cntLabelUpdateNotification == referenceBlocks.Count)
                                {
                                    // Re-enabled before the last block is translated and updated,
                                    // so the storage rebuilds its view once for the whole batch
                                    // instead of once per block.
                                    ldBody.GetLadderStorage().SetStopRebuildView(false);
                                }

                                // Each referencing block is translated to a grid under
                                // PROJECT_ROOT_NAME. Translation uses the adapter's current
                                // databases, so a changed definition is picked up here.
                                LadderBlockGrid pouCompGrid = scriptToGridTranslator.Translate(b.Id, b.Data, PROJECT_ROOT_NAME);
                                // Carries over the stored Translated flag; the grid produced by
                                // the translator would not otherwise have it.
                                pouCompGrid.Translated = b.Translated;
                                // Only function block composite grids are candidates; any other
                                // grid type in the reference list is left untouched.
                                Type filterType = typeof(FunctionBlockCompositeGrid);
                                // Restricted further to instances whose FunctionBlock reports
                                // BDefined. Undefined instances keep their stored script and index
                                // entry.
                                if (filterType.IsInstanceOfType(pouCompGrid) && ((FunctionBlockCompositeGrid)pouCompGrid).FunctionBlock.BDefined)
                                {
                                    // define状態のインスタンスに絞って更新+折りたたみ再構成する
                                    string blDataStr = gridToScriptTranslator.Translate(pouCompGrid);

                                    // When requested, the fold of the block is deleted before the
                                    // update, so the fold is rebuilt from the new script rather
                                    // than kept.
                                    if (isDeleteFold)
                                    {
                                        // Uses the grid's Id, which comes from the block Id given
                                        // to Translate.
                                        ldBody.DeleteFoldBlock(((FunctionBlockCompositeGrid)pouCompGrid).Id);
                                    }

                                    // Writes the regenerated script back under the same Id. This
                                    // is what sets isFbuUpdated and so enables the parent
                                    // recursion.
                                    ldBody.UpdateBlock(((FunctionBlockCompositeGrid)pouCompGrid).Id, blDataStr, false, true);
                                    // Read after the loop: without at least one rewritten instance
                                    // the parent unit is not visited.
                                    isFbuUpdated = true;
                                    // UpdateBlock時にブロック指標テーブル更新

                                    {
                                        // 指標テーブル更新
                                        string indexStr = "SC;" +
                                                          b.Pos.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo) + ";" +
                                                          ((FunctionBlockCompositeGrid)pouCompGrid).Id.ToString() + ";" +
                                                          blDataStr;
                                        // The index entry joins four fields with semicolons: the
                                        // fixed SC tag, the block position formatted with
                                        // Indexer_Pos_Format and NumberFormat.DefaultInfo, the
                                        // grid Id, and the same script passed to UpdateBlock.
                                        ldBody.AddIndexing(indexStr);
                                    }
                                }
                            }


                            // ここで、ロジックフリーゾーンにある関数とサブルーチンの変更修正
                            ldBody.GetLadderStorage().SetStopRebuildView(false);

                            // 本体（Fb,Pou）の場合は再帰呼出しを行って再び行番号からのFbブロック参照を探して更新を行う(include等)
                            if (!isFbuUpdated)
                            {
                                // No defined instance changed, so the parent chain has nothing new
                                // to pick up, and control goes to the follow-up section.
                                goto functionAndSubroutineUpdate;
                            }

                            // The parent of the body must itself be a unit implementing IFbPou;
                            // any other parent ends the upward walk.
                            Type functionBlockDefType = typeof(IFbPou);
                            // The body is viewed as an IElement only to reach its Parent in the
                            // element tree.
                            IElement parent = ((IElement)ldBody).Parent;
                            // Checked with IsInstanceOfType so that the cast in the recursive call
                            // below cannot fail.
                            if (!functionBlockDefType.IsInstanceOfType(parent))
                            {
                                // Leads to the same follow-up section as when no instance changed.
                                goto functionAndSubroutineUpdate;
                            }

                            // ここで親回路のDependency変更開始
                            // 再起的に親方向を更新する  回路間の共有は無し
                            if (!this.UpdatePouDependencyBlocksOnLabelUpdated((IFbPou)((IElement)ldBody).Parent, eventInfos, isFollowup, isDeleteFold, false, globalLabels, history))
                            {
                                // A failed parent update aborts the walk. Within this method,
                                // false is returned only when it comes back from such a recursive
                                // call.
                                return false;
                            }

                        // Shared target of all the jumps above, so usage-side follow-up runs
                        // whether or not the definition blocks were refreshed.
                        functionAndSubroutineUpdate:
                            // 次に使用側（ファンクション・サブルーチン）の変更確認・修正を行う。
                            try
                            {
                                // Without follow-up, no blocks are rewritten here; only the
                                // undo/redo indexer of the body is refreshed.
                                if (!isFollowup)
                                {
                                    // The label change itself is not applied to any block on this
                                    // path, and m_bChanged stays as it was left above.
                                    ldBody.UpdateUndoRedoIndexer();
                                }
                                else
                                {
                                    // Passing null for the label IDs and the isFollowup flag
                                    // delegates to the longer overload, which picks the blocks to
                                    // convert from eventInfos.
                                    IEnumerable<LadderBlockGrid> ladderblockGrids = this.LabelInterconversion(ldBody, eventInfos, null, isFollowup);

                                    // The blocks are counted first so that the rebuild suspension
                                    // can be lifted on the last one. With 4 grids, totalCnt is 4
                                    // and the flag is cleared when cnt reaches 4.
                                    int totalCnt = 0;
                                    foreach (LadderBlockGrid item in ladderblockGrids)
                                    {
                                        totalCnt = totalCnt + 1;
                                    }

                                    // 1-based like cntLabelUpdateNotification, so it equals
                                    // totalCnt only on the final grid.
                                    int cnt = 0;
                                    // View rebuilding is suspended for the batch of usage-side
                                    // block updates.
                                    ldBody.GetLadderStorage().SetStopRebuildView(true);

                                    foreach (LadderBlockGrid ladderBlockGrid in ladderblockGrids)
                                    {
                                        cnt++;
                                        // Clearing the flag before the final update lets that
                                        // single UpdateBlock trigger the one view rebuild.
                                        if (cnt == totalCnt)
                                        {
                                            ldBody.GetLadderStorage().SetStopRebuildView(false);
                                        }

                                        // Grid型からData型に変換する
                                        string blockData = gridToScriptTranslator.Translate(ladderBlockGrid);
                                        // Passed to UpdateBlock so the stored Translated state
                                        // matches the converted grid.
                                        bool translated = ladderBlockGrid.Translated;

                                        // The grid keeps the Id of the block it came from, so the
                                        // update replaces that block in place.
                                        Id ldBlockId = ladderBlockGrid.Id;
                                        // Stores the converted script before the position lookup;
                                        // the index entry below is built from the same text.
                                        ldBody.UpdateBlock(ldBlockId, blockData, translated, true);

                                        // 指標テーブルを置き換える
                                        List<Id> ids = new List<Id>();
                                        // GetLadderBlockPos takes a list and returns positions in
                                        // the same order. With one Id, element 0 is this block's
                                        // position.
                                        ids.Add(ladderBlockGrid.Id);
                                        // The position is read from the body because these grids,
                                        // unlike the referenced blocks above, carry no Pos of
                                        // their own here.
                                        double pos = ldBody.GetLadderBlockPos(ids)[0];

                                        string indexStr = "SC;" +
                                                          pos.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo) + ";" +
                                              ladderBlockGrid.Id.ToString() + ";" + blockData;
                                        // Uses the same SC;position;id;script layout as the
                                        // definition-block index entries above.
                                        ldBody.AddIndexing(indexStr);
                                    }
                                    // Cleared again so that the suspension is lifted even when the
                                    // enumeration produced no grids and the loop never reached
                                    // totalCnt.
                                    ldBody.GetLadderStorage().SetStopRebuildView(false);
                                }

                                // 変更が合った場合はCommit処理を呼び出して取り消しリストを保存する
                                if (m_bChanged)
                                {
                                    // Commit is reached only when a conversion flipped m_bChanged
                                    // since the reset for this body; otherwise the body is left
                                    // uncommitted.
                                    ldBody.Commit();
                                }
                            }
                            finally
                            {
                            }
                        }

                    }
                }
                // GC.KeepAlive keeps this editor reachable until this point, after all the calls
                // that use its members have returned.
                System.GC.KeepAlive(this);
                // Reached after every body has been visited, whether or not any block was
                // rewritten.
                return true;
            }
            else
            {
                // 処理済みの事象
                return true;
            }
        }


        /// <summary>
        /// ラベル名変更イベント（FB定義側）
        /// シリアライズ前に呼ばれる処理です。
        /// </summary>
        /// <param name="element">ラベルのIElement</param>
        /// <param name="args">ラベルのSignalArgs</param>
        /// <param name="ldBody">Grid格納中ラダーボディ</param>
        /// <param name="adapter">パラメータアダプタ</param>
        /// <param name="grid">対象ラベルブロック</param>
        private void FbRenameEventPreSerialize(IElement element, SignalArgs args, ILdBody ldBody, PlatformAdapter adapter, PouCompositeGrid grid)
        {
            // The trimmed element name is the key for the new definition. It is looked up in the
            // function block database under PROJECT_ROOT_NAME, and the grid must be a
            // FunctionBlockCompositeGrid for the cast below.
            string defId = element.Name.Trim();

            //  ファンクションブロックのブロック定義に新しい定義を設定。
            PouDef newPouDef = (PouDef)adapter.FunctionBlockDatabase.GetDefStringArg(defId, PROJECT_ROOT_NAME);
            ((FunctionBlockCompositeGrid)grid).FunctionBlock.PouDef = newPouDef;
        }

        /// <summary>
        /// ラベル変更前のイベント（FB定義側）
        /// シリアライズ前に呼ばれる処理です。
        /// </summary>
        /// <param name="element">ラベルのIElement</param>
        /// <param name="args">ラベルのSignalArgs</param>
        /// <param name="ldBody">Grid格納中ラダーボディ</param>
        /// <param name="adapter">パラメータアダプタ</param>
        /// <param name="grid">対象ラベルブロック</param>
        private void FbRenamingEventPreSerialize(IElement element, SignalArgs args, ILdBody ldBody, PlatformAdapter adapter, PouCompositeGrid grid)
        {
            // ラベルの新しい名称
            string newName = ((Dictionary<string, string>)args)[RenameEventNewNameKey].Trim();

            // ブロック定義のラベル更新。
            ((FunctionBlockCompositeGrid)grid).FunctionBlock.PouDef.DataName = newName;
        }

        /// <summary>
        /// ラベル名変更イベント（function定義側）
        /// シリアライズ前に呼ばれる処理です。
        /// </summary>
        /// <param name="element">ラベルのIElement</param>
        /// <param name="args">ラベルのSignalArgs</param>
        /// <param name="ldBody">Grid格納中ラダーボディ</param>
        /// <param name="adapter">パラメータアダプタ</param>
        /// <param name="grid">対象ラベルブロック</param>
        private void FunRenameEventPreSerialize(IElement element, SignalArgs args, ILdBody ldBody, PlatformAdapter adapter, PouCompositeGrid grid)
        {
            // Same as the function block handler, but the definition comes from the function
            // database and the grid must be a FunctionCompositeGrid.
            string defId = element.Name.Trim();

            // ファンクション・サブルーチンのブロック定義に新しい定義を設定。
            PouDef newPouDef = (PouDef)adapter.FunctionDatabase.GetDefStringArg(defId, PROJECT_ROOT_NAME);
            ((FunctionCompositeGrid)grid).Function.PouDef = newPouDef;
        }


        /// <summary>
        /// ラベル変更前のイベント（function定義側）
        /// シリアライズ前に呼ばれる処理です。
        /// </summary>
        /// <param name="element">ラベルのIElement</param>
        /// <param name="args">ラベルのSignalArgs</param>
        /// <param name="ldBody">Grid格納中ラダーボディ</param>
        /// <param name="adapter">パラメータアダプタ</param>
        /// <param name="grid">対象ラベルブロック</param>
        private void FunRenamingEventPreSerialize(IElement element, SignalArgs args, ILdBody ldBody, PlatformAdapter adapter, PouCompositeGrid grid)
        {
            // ラベルの新しい名称
            string newName = ((Dictionary<string, string>)args)[RenameEventNewNameKey].Trim();

            // ブロック定義のラベル更新。
            ((FunctionCompositeGrid)grid).Function.PouDef.DataName = newName;
        }



        #region ラベル名変更イベント

        /// <summary>
        /// ラベル名変更イベントによるラダー本体のブロック変更
        /// </summary>
        /// <param name="ldBody">ラダー本体</param>
        /// <param name="eventInfo">ラベルイベント情報</param>
        /// <param name="labelIds">ラベルIDの一覧</param>
        /// <param name="isFollowup">ラベル変更に追従させるかどうか</param>
        /// <param name="bImportCreateLabel">インポート中のラベル生成かどうか</param>
        /// <returns>変更対象のブロック</returns>
        private IEnumerable<LadderBlockGrid> LabelInterconversion(ILdBody ldBody, Dictionary<int,LabelEventInfo> eventInfo, HashSet<LabelId> labelIds, bool isFollowup, bool bImportCreateLabel = false)
        {
            // Forwards to the overload that takes one more argument, passing null in that position
            // and keeping the caller's isFollowup and import flag.
            return LabelInterconversion(ldBody, eventInfo, labelIds, isFollowup, null, bImportCreateLabel);
        }
        /// <summary>
        /// Short form used when follow-up is implied: isFollowup is fixed to true and the import
        /// flag to false.
        /// </summary>
        private IEnumerable<LadderBlockGrid> LabelInterconversion(ILdBody ldBody, Dictionary<int, LabelEventInfo> eventInfo, HashSet<LabelId> labelIds)
        {
            // Delegates to the same full overload as the form above.
            return this.LabelInterconversion(ldBody, eventInfo, labelIds, true, null, false);
        }

        /// <summary>
        /// Block-level form without a follow-up type; the next line supplies followupType 1, the
        /// value that makes the cell overloads actually rewrite variables.
        /// </summary>
        private LadderBlockGrid LabelInterconversion(LadderBlockGrid blockModel, LabelId labelId, HashSet<COLUMNID_LIST> colIds, string beforeLabelName, string afterLabelName, string eventType, PlatformAdapter adapter, bool isTraceabilityID, ref bool isMustDelete, bool bImportCreateLabel = false)
        {
            // isMustDelete is passed by reference, so whatever the longer overload sets is visible
            // to the caller.
            return LabelInterconversion(blockModel, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter, isTraceabilityID, 1, ref isMustDelete, bImportCreateLabel);
        }




        /// <summary>
        /// パターンカウント用
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="labelId"></param>
        /// <param name="colIds"></param>
        /// <param name="beforeLabelName"></param>
        /// <param name="afterLabelName"></param>
        /// <param name="eventType"></param>
        /// <param name="adapter"></param>
        /// <param name="isTraceabilityID"></param>
        /// <param name="followupType">追従タイプ</param>
        /// <returns></returns>
        private bool LabelInterconversion(
            PointerCell cell,
            LabelId labelId,
            HashSet<COLUMNID_LIST> colIds,
            string beforeLabelName,
            string afterLabelName,
            string eventType,
            PlatformAdapter adapter,
            bool isTraceabilityID, int followupType, bool bImportCreateLabel = false)
        {
            // Stays false unless OnLabelEvent accepts the rebuilt variable; it is only read on the
            // path that converts.
            bool isChanged = false;

            // ラベルデータベースから、変更対象ラベルの変数定義オブジェクトを取得する。
            if (adapter.GetLabel(cell.Pointer.Variable, labelId) == null)
            {
                // Not found by ID or by the new name. The cell is converted only during
                // import-time label creation, and only if the adapter reports an undefined
                // variable for it.
                if (adapter.GetLabel(cell.Pointer.Variable, afterLabelName) == null)
                {
                    if (bImportCreateLabel == true)
                    {
                        if (adapter.HasUndefinedVariable(cell.Pointer.Variable) == false)
                        {
                            // Import case with no undefined variable: nothing refers to the label,
                            // so the cell is left alone.
                            return false;
                        }
                    }
                    else
                    {
                        // Outside import, a variable that matches neither the ID nor the new name
                        // is not affected by this event.
                        return false;
                    }
                }
                else
                {
                    // 変更後ラベル名が空。
                    if (string.IsNullOrEmpty(afterLabelName))
                    {
                        // Found by the new name, but that name is empty, so there is no name to
                        // rewrite to and the cell is skipped.
                        return false;
                    }
                }
            }

            // Follow-up type 3 only reports that the cell qualifies and leaves it unchanged.
            if (3 == followupType)
            {
                // Because this returns true without touching the variable, m_bChanged stays
                // unchanged for this cell.
                return true;
            }

            // Types 0 and 4 also leave the cell unchanged and fall through to return true. Any
            // other value, such as the 1 passed by the block-level overload, rebuilds and converts
            // the variable.
            if (0 != followupType && 4 != followupType)
            {
                // Replaced on both branches below; it is the variable that OnLabelEvent edits
                // through ref.
                Variable newVariable = new Variable();
                if (isTraceabilityID)
                {
                    // FbDefに使われているTraceabilityID
                    newVariable = adapter.TraceabilityIdStringToVariable(adapter.VariableToIdString(cell.Pointer.Variable));
                }
                else
                {
                    // The new variable is rebuilt from the cell's variable through its ID string,
                    // and OnLabelEvent receives it instead of the cell's own variable. The
                    // comparison afterwards can then tell whether anything changed.
                    newVariable = adapter.IdStringToVariable(adapter.VariableToIdString(cell.Pointer.Variable));
                }

                // OnLabelEvent gets the label ID, column IDs, old and new names and event type,
                // and returns true when it accepted the variable.
                if (this.OnLabelEvent(ref newVariable, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter) == true)
                {
                    // m_bChanged is raised only when the converted variable differs from the old
                    // one. isChanged is set whenever OnLabelEvent returns true, even for an equal
                    // result.
                    if (!cell.Pointer.Variable.Equals(newVariable))
                    {
                        this.m_bChanged = true;
                    }
                    // Assigned even when equal, so the cell ends up holding the rebuilt variable.
                    cell.Pointer.Variable = newVariable;
                    isChanged = true;
                }
                return isChanged;
            }
            return true;
        }




        /// <summary>
        /// ラベル名変更イベントの個々のモジュールの変更
        /// </summary>
        /// <param name="cell">対象エレメントセル</param>
        /// <param name="labelId">ラベルID</param>
        /// <param name="colIds">列IDの配列</param>
        /// <param name="beforeLabelName">ラベル変更前名</param>
        /// <param name="afterLabelName">ラベル変更後名</param>
        /// <param name="eventType">ラベルのイベントタイプ</param>
        /// <param name="adapter">PARAMETERアダプタ</param>
        /// <param name="isTraceabilityID">TraceabilityIDかどうか</param>
        /// <param name="followupType">追従タイプ</param>
        /// <returns>処理結果</returns>
        private bool LabelInterconversion(
            VariableCell cell,
            LabelId labelId,
            HashSet<COLUMNID_LIST> colIds,
            string beforeLabelName,
            string afterLabelName,
            string eventType,
            PlatformAdapter adapter,
            bool isTraceabilityID, int followupType, bool bImportCreateLabel = false)
        {
            // Same gate and follow-up rules as the pointer cell version, applied to the cell's own
            // Variable.
            bool isChanged = false;

            // A cell with no variable cannot refer to a label, so it reports no change.
            if (cell.Variable == null)
            {
                return false;
            }

            // DEVものはこのRegで変更対象外。
            if (typeof(AbstractDevice).IsInstanceOfType(cell.Variable))
            {
                // Device variables are never converted by a label event and always report false.
                return false;
            }

            // ラベルデータベースから、変更対象ラベルの変数定義オブジェクトを取得する。
            if (adapter.GetLabel(cell.Variable, labelId) == null)
            {
                if (adapter.GetLabel(cell.Variable, afterLabelName) == null)
                {
                    // For an undefined label outside import, the cell still qualifies if the label
                    // database knows its own stored Name, as checked below.
                    if (typeof(UndefinedLabel).IsInstanceOfType(cell.Variable))
                    {
                        if (bImportCreateLabel == true)
                        {
                            if (adapter.HasUndefinedVariable(cell.Variable) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // The name stored in the undefined label is the third lookup key,
                            // after the label ID and the new name.
                            string beforName = ((UndefinedLabel)cell.Variable).Name;
                            if (adapter.GetLabel(cell.Variable, beforName) == null)
                            {
                                // Not found under any of the three keys, so the label event does
                                // not concern this cell.
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (bImportCreateLabel == true)
                        {
                            // During import, a defined variable that matches neither key qualifies
                            // only if the adapter reports an undefined variable for it.
                            if (adapter.HasUndefinedVariable(cell.Variable) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // A defined variable outside import that matches neither key is left
                            // unchanged.
                            return false;
                        }
                    }
                }
                else
                {
                    // 変更後ラベル名が空。
                    if (string.IsNullOrEmpty(afterLabelName))
                    {
                        // Found by the new name, but the new name is empty, so the cell is skipped
                        // as in the pointer cell version.
                        return false;
                    }
                }
            }

            // As before, type 3 only reports a match; types 0 and 4 return true below without
            // converting.
            if (3 == followupType)
            {
                return true;
            }

            if (0 != followupType && 4 != followupType)
            {
                Variable newVariable = new Variable();
                if (isTraceabilityID)
                {
                    newVariable = adapter.TraceabilityIdStringToVariable(adapter.VariableToIdString(cell.Variable));
                }
                else
                {
                    // Rebuilt through the ID string so it can be compared with cell.Variable after
                    // OnLabelEvent.
                    newVariable = adapter.IdStringToVariable(adapter.VariableToIdString(cell.Variable));
                }

                if (this.OnLabelEvent(ref newVariable, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter) == true)
                {
                    if (!cell.Variable.Equals(newVariable))
                    {
                        // Raised only for a real difference, which is what later decides whether
                        // the body is committed.
                        this.m_bChanged = true;
                    }
                    cell.Variable = newVariable;
                    isChanged = true;
                }
                return isChanged;
            }
            return true;
        }


        /// <summary>
        /// ラベル名変更イベントの個々のモジュールの変更
        /// </summary>
        /// <param name="cell">対象エレメントセル</param>
        /// <param name="labelId">ラベルID</param>
        /// <param name="colIds">列IDの配列</param>
        /// <param name="beforeLabelName">ラベル変更前名</param>
        /// <param name="afterLabelName">ラベル変更後名</param>
        /// <param name="eventType">ラベルのイベントタイプ</param>
        /// <param name="adapter">PARAMETERアダプタ</param>
        /// <param name="isTraceabilityID">TraceabilityIDかどうか</param>
        /// <returns>処理結果</returns>
        private bool LabelInterconversion(
            ElementCell cell,
            LabelId labelId,
            HashSet<COLUMNID_LIST> colIds,
            string beforeLabelName,
            string afterLabelName,
            string eventType,
            PlatformAdapter adapter,
            bool isTraceabilityID, int followupType, bool bImportCreateLabel = false)
        {
            // Becomes true if at least one variable argument qualifies. Unlike the single-variable
            // cells, a non-matching argument is skipped with continue, so the remaining arguments
            // are still checked.
            bool isChanged = false;
            // A cell with no arguments, or with no variable arguments, returns false.
            foreach (CircuitElementArg arg in cell.Element.Args)
            {
                // Arguments that are not variable arguments are ignored by the as-cast and null
                // check.
                CircuitElementVariableArg varArg = arg as CircuitElementVariableArg;
                if (null != varArg)
                {
                    // DEVものはこのRegで変更対象外。
                    if (typeof(AbstractDevice).IsInstanceOfType(varArg.Variable))
                    {
                        // Device arguments are skipped while the other arguments are still
                        // processed.
                        continue;
                    }

                    // ラベルデータベースから、変更対象ラベルの変数定義オブジェクトを取得する
                    if (adapter.GetLabel(varArg.Variable, labelId) == null)
                    {
                        if (adapter.GetLabel(varArg.Variable, afterLabelName) == null)
                        {
                            // The argument is skipped only when it is not an undefined label and
                            // is not an import-time undefined variable. An undefined label
                            // therefore always goes on to conversion, even when no lookup matched.
                            if (!typeof(UndefinedLabel).IsInstanceOfType(varArg.Variable) &&
                                (bImportCreateLabel == false || adapter.HasUndefinedVariable(varArg.Variable) == false))
                            {
                                // Skips only this argument; isChanged keeps any value set by an
                                // earlier argument.
                                continue;
                            }
                        }
                        else
                        {
                            // 変更後ラベル名が空。
                            if (string.IsNullOrEmpty(afterLabelName))
                            {
                                // An empty new name skips this argument but not the rest.
                                continue;
                            }
                        }
                    }

                    if (3 == followupType)
                    {
                        // Type 3 marks the cell as matching without converting this argument.
                        isChanged = true;
                    }
                    else if (0 != followupType && 4 != followupType)
                    {
                        // Rebuilt per argument, so each variable argument is converted
                        // independently.
                        Variable newVariable = new Variable();
                        if (isTraceabilityID)
                        {
                            newVariable = adapter.TraceabilityIdStringToVariable(adapter.VariableToIdString(varArg.Variable));
                        }
                        else
                        {
                            newVariable = adapter.IdStringToVariable(adapter.VariableToIdString(varArg.Variable));
                        }

                        // Each qualifying argument is sent to OnLabelEvent separately with the
                        // same label and name information.
                        if (this.OnLabelEvent(ref newVariable, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter) == true)
                        {
                            if (!varArg.Variable.Equals(newVariable))
                            {
                                // The shared flag is raised per argument, as soon as any one of
                                // them actually changes.
                                this.m_bChanged = true;
                            }
                            // Assigned whenever OnLabelEvent returns true, even when the value is
                            // equal.
                            varArg.Variable = newVariable;
                            if (!isChanged)
                            {
                                isChanged = true;
                            }
                        }
                    }
                    else
                    {
                        // Types 0 and 4 mark the cell as matching without converting the argument.
                        isChanged = true;
                    }
                }
            }
            // True if any argument matched or was converted, false if none qualified.
            return isChanged;
        }

        /// <summary>
        /// FBインスタンス(サブルーチン経由の変検がある場合のみ)
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <param name="labelId">変更対象ラベルのID</param>
        /// <param name="colIds">対象の列挙型</param>
        /// <param name="beforeLabelName">変更前のラベル名</param>
        /// <param name="afterLabelName">変更後のラベル名</param>
        /// <param name="eventType">ラベルのイベントタイプ</param>
        /// <param name="adapter">パラメータアダプタ</param>
        /// <param name="isTraceabilityID">TraceabilityIDかどうか</param>
        /// <returns>処理結果</returns>
        private bool FbInstanceArrayInterconversion(
            FunctionBlockCell cell,
            LabelId labelId,
            HashSet<COLUMNID_LIST> colIds,
            string beforeLabelName,
            string afterLabelName,
            string eventType,
            PlatformAdapter adapter,
            bool isTraceabilityID, bool bImportCreateLabel = false)
        {
            // Works on the instance variable of a function block cell and takes no follow-up type,
            // so a qualifying instance is always converted.
            bool isChanged = false;

            // The instance variable is the one checked against the label and handed to conversion.
            Variable inVariable = cell.Instance;

            // ラベルデータベースから、変更対象ラベルの変数定義オブジェクトを取得する。
            if (adapter.GetLabel(inVariable, labelId) == null)
            {
                // Not found by ID or new name: only the import path goes on, using
                // HasUndefVarNoCheckEmpty in place of the check used by the other overloads.
                if (adapter.GetLabel(inVariable, afterLabelName) == null)
                {
                    if (bImportCreateLabel == true)
                    {
                        if (adapter.HasUndefVarNoCheckEmpty(inVariable) == false)
                        {
                            // Import without an undefined variable on this check leaves the
                            // instance unchanged.
                            return false;
                        }
                    }
                    else
                    {
                        // Outside import, an instance matching neither key is not affected.
                        return false;
                    }
                }
                else
                {
                    // 変更後ラベル名が空。
                    if (string.IsNullOrEmpty(afterLabelName))
                    {
                        // Found by the new name, but that name is empty, so nothing is rewritten.
                        return false;
                    }
                }
            }

            // Replaced on both branches below before OnLabelEvent edits it through ref.
            Variable newVariable = new Variable();
            if (isTraceabilityID)
            {
                newVariable = adapter.TraceabilityIdStringToVariable(adapter.VariableToIdString(inVariable));
            }
            else
            {
                // The instance is rebuilt from its ID string so that the comparison with
                // inVariable below detects real changes.
                newVariable = adapter.IdStringToVariable(adapter.VariableToIdString(inVariable));
            }
            // FBに対して変数定義ラベルを置き換える。
            if (this.OnLabelEvent(ref newVariable, labelId, colIds, beforeLabelName, afterLabelName, eventType, adapter) == true)
            {
                // Here cell.Instance is replaced and isChanged set only on a real difference, so
                // an accepted but identical result returns false and leaves the cell untouched.
                if (!inVariable.Equals(newVariable))
                {
                    this.m_bChanged = true;
                    cell.Instance = newVariable;
                    isChanged = true;
                }
            }

            // False both for an instance that does not qualify and for one whose converted value
            // equals the old one.
            return isChanged;
        }
    }
        #endregion
}
