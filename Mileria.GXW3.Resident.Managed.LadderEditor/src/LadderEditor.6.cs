/*
 * Pushes changes to function-block and function POUs into the ladder bodies whose blocks call
 * them: affected blocks are re-translated to script, updated in place and re-indexed. Each method
 * walks the LD bodies of a POU, each under a SafeConnection, and builds a script-to-grid and a
 * grid-to-script translator from a PlatformAdapter. It rewrites each defined composite block that
 * uses the POU's name, then recurses into the body's parent POU, with a shared set of names that
 * stops repeat visits. View rebuilding is held off during each batch and switched back on for the
 * last item and again after the loop. The function-block path also reconverts label identifiers,
 * and commits a body when the m_bChanged field is set; each body pass resets that field, and the
 * recursion saves and restores it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Collections;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resident.Managed.Base;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Label;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    /// <summary>
    /// Ladder editor resident
    /// </summary>
    sealed partial class LadderEditor : IResident, IDisposable
    {
        /// <summary>
        /// Updates every body that uses the function-block POU, then climbs to parent FB POUs.
        /// history holds the names already handled, and globalLabels is fetched only by the
        /// outermost call. Returns true unless a nested call returns false; in that case the
        /// current body is committed first.
        /// </summary>
        private bool UpdatePouDependencyBlocks(IFbPou fbPou,
                                               PrePouBlockProc prepouBlockProcHandler,
                                               PrePouBlockProc prepouCompositeBlockProcHandler,
                                               IElement who,
                                               SignalArgs what,
                                               List<LabelId> globalLabels,
                                               HashSet<string> history
            )
        {
            bool bResult = true;
            // A POU already in history is skipped and still reported as success, which stops
            // cycles and repeat visits during the recursion.
            if (history.Contains(fbPou.Name) == false)
            {
                // The name is added before any work so that nested calls already see it.
                history.Add(fbPou.Name);

                // Only the first LdBody descendant has its compiled flag touched, and only when
                // the flag is currently true.
                IElement[] nextBodys = fbPou.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
                if (null != nextBodys && nextBodys.Length > 0)
                {
                    ILdBody body = nextBodys[0] as ILdBody;
                    if (null != body)
                    {
                        if (bResult == body.CompiledFlag)
                        {
                            body.CompiledFlag = false;
                        }
                    }
                }

                // Holds the global instance ids, which are filled from the first body only and
                // merged into each body's local set.
                HashSet<LabelId> instanceIdSet = new HashSet<LabelId>();
                {//all ld body
                    bool bFirstLdBody = true;
                    // The connection is disposed at the end of each iteration, including the
                    // continue and return paths below.
                    foreach (ILdBody body in GetLdBody(fbPou))
                    {
                        using (SafeConnection conn = new SafeConnection(body, true, AppDomain.GetCurrentThreadId()))
                        {
                            HashSet<LabelId> instanceIdSetLocal;
                            Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator gridToScriptTranslator;
                            {
                                AbstractLabelDatabase tempLabelDb = null;
                                // The label database feeds the PlatformAdapter, so both
                                // translators for this body share its databases and translator
                                // context.
                                CreateOrGetEntityLabelDatabase(body, out tempLabelDb);

                                PlatformAdapter platformAdapter = new PlatformAdapter(body.Id, tempLabelDb);
                                Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGridTranslator
                                    = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                                        platformAdapter.LabelDatabase,
                                        platformAdapter.FunctionBlockDatabase,
                                        platformAdapter.FunctionDatabase,
                                        platformAdapter.TranslatorContext);
                                gridToScriptTranslator
                                    = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator(
                                        platformAdapter.TranslatorContext);


                                //Process Global items
                                if (bResult == bFirstLdBody)
                                {
                                    // history.Count is 1 only in the outermost call, because each
                                    // nested call has added at least one more name. Nested calls
                                    // keep the list handed down, and this assignment does not
                                    // replace the caller's list.
                                    if (1 == history.Count)
                                    {
                                        globalLabels = GetGlobalLabelFbPou(platformAdapter);
                                    }

                                    // Runs once per call, from the first body's adapter, and the
                                    // result is reused for the remaining bodies.
                                    instanceIdSet = GetInstanceIdsGlobal(fbPou, globalLabels, platformAdapter);

                                    bFirstLdBody = false;
                                }

                                {
                                    // Each body's local instance ids are combined with the global
                                    // ones, and an empty result skips the identifier step below.
                                    instanceIdSetLocal = GetInstanceIdsLocal(fbPou, body, platformAdapter);
                                    instanceIdSetLocal.UnionWith(instanceIdSet);
                                }

                                // Set once any composite block has been rewritten, and decides
                                // whether the parent POU is updated.
                                bool bDefinedNextBlock = false;
                                // Reset per body so that the commit at the end reflects only this
                                // body's changes.
                                m_bChanged = false;

                                //update
                                //(1)FB
                                List<LadderBlock> fbBlockList = body.GetBlocksInUseFunctionName(fbPou.Name);
                                int innerCounter = 0;
                                // Rebuilding is held off for all but the last block, so with 3
                                // blocks it is suppressed for blocks 1 and 2 and re-enabled when
                                // innerCounter reaches 3.
                                body.GetLadderStorage().SetStopRebuildView(true);
                                foreach (LadderBlock ladderBlock in fbBlockList)
                                {
                                    ++innerCounter;

                                    if (innerCounter == fbBlockList.Count)
                                    {
                                        body.GetLadderStorage().SetStopRebuildView(false);
                                    }

                                    if (null != prepouBlockProcHandler)
                                    {
                                        // Called once per block with a null grid, before that
                                        // block is translated.
                                        prepouBlockProcHandler(who, what, body, platformAdapter, null);
                                    }

                                    // The stored script is rebuilt as a grid, and the Translated
                                    // state is copied so the grid keeps the block's current state.
                                    LadderBlockGrid gridBlock = scriptToGridTranslator .Translate(
                                      ladderBlock.Id,
                                      ladderBlock.Data,
                                      PROJECT_ROOT_NAME);
                                    gridBlock.Translated = ladderBlock.Translated;

                                    //filtered condition
                                    {
                                        Type fbCompositeType = typeof(FunctionBlockCompositeGrid);
                                        // Only function-block composite grids whose function block
                                        // is defined are rewritten; other blocks are left as they
                                        // are.
                                        if (fbCompositeType.IsInstanceOfType(gridBlock)
                                            && ((FunctionBlockCompositeGrid)gridBlock).FunctionBlock.BDefined)
                                        {
                                            if (null != prepouCompositeBlockProcHandler)
                                            {
                                                // The handler may edit the grid before it is turned
                                                // back into script, and only a handler call marks
                                                // the body as changed.
                                                prepouCompositeBlockProcHandler(who, what, body, platformAdapter, (PouCompositeGrid)gridBlock);

                                                m_bChanged = true;
                                            }

                                            // Translated after the handler so that the script
                                            // carries the handler's edits.
                                            String script = gridToScriptTranslator.Translate(gridBlock);

                                            // The fold block is deleted before the update whenever
                                            // the signal calls for it.
                                            if (bResult == IsDeleteFoldBlock(what, false))
                                            {
                                                body.DeleteFoldBlock(((FunctionBlockCompositeGrid)gridBlock).Id);
                                            }

                                            // Translation is postponed and read-only status is
                                            // ignored, so protected blocks are rewritten too.
                                            body.UpdateBlock(
                                                ((FunctionBlockCompositeGrid)gridBlock).Id,
                                                script,
                                                false/*postpone translate*/,
                                                true/*ignore readonly*/);

                                            // Records that at least one block was rewritten, which
                                            // allows the parent POU update below.
                                            bDefinedNextBlock = true;

                                            // update SC
                                            string strId = String.Format("{0}{1};{2}", "SC;", ladderBlock.Pos.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), ((FunctionBlockCompositeGrid)gridBlock).Id);

                                            // The index entry has the form SC;<pos>;<id>;<script>,
                                            // with the position formatted by Indexer_Pos_Format;
                                            // the block's new script replaces the text that was
                                            // indexed for it before.
                                            body.AddIndexing(String.Format("{0};{1}", strId, script));
                                            // update SC
                                        }
                                    }
                                }
                                // Covers an empty block list, where the last-item branch never
                                // runs.
                                body.GetLadderStorage().SetStopRebuildView(false);

                                // The parent is updated only when this body rewrote something and
                                // its parent is an FB POU. Handlers are not passed upward, but
                                // history and the global labels are.
                                if (bResult == bDefinedNextBlock
                                    && true == typeof(IFbPou).IsInstanceOfType(body.Parent))
                                {
                                    // The nested call resets m_bChanged for its own bodies, so the
                                    // saved value is restored so that the commit below reflects
                                    // this body.
                                    bool bChangedBeforeParent = m_bChanged;
                                    if (false == UpdatePouDependencyBlocks((IFbPou)body.Parent,
                                               default(PrePouBlockProc),
                                               default(PrePouBlockProc),
                                               who,
                                               what,
                                               globalLabels,
                                               history))
                                    {
                                        // Commits before failing so that the edits already made to
                                        // this body are kept.
                                        body.Commit();
                                        return false;
                                    }
                                    m_bChanged = bChangedBeforeParent;
                                }
                            }

                            // A body without instance ids skips the identifier step and the
                            // commit; continue still disposes the connection.
                            if (instanceIdSetLocal.Count <= 0)
                            {
                                continue;
                            }

                            // Builds the label event descriptions from the signal arguments; an
                            // empty result skips the step.
                            Dictionary<int, LabelEventInfo> eventInfos = GetLabelEventDescription(what, 0);

                            //(2)IDENTIFIER
                            if (0 < eventInfos.Values.Count)
                            {
                                // Yields the grid blocks whose identifiers were converted for the
                                // given events.
                                IEnumerable<LadderBlockGrid> labelList = LabelInterconversion(body, eventInfos, null, true, null, false);

                                // The blocks are counted first so that the last one can be
                                // recognised; labelList is enumerated twice.
                                int totalCount = 0;
                                foreach (LadderBlockGrid gridBlock in labelList)
                                {
                                    ++totalCount;
                                }
                                int innerCounter = 0;
                                body.GetLadderStorage().SetStopRebuildView(true);
                                // Same hold-off as for the FB blocks: rebuilding resumes only for
                                // the last converted block.
                                foreach (LadderBlockGrid gridBlock in labelList)
                                {
                                    ++innerCounter;

                                    if (innerCounter == totalCount)
                                    {
                                        body.GetLadderStorage().SetStopRebuildView(false);
                                    }

                                    String script = gridToScriptTranslator.Translate(gridBlock);

                                    // Unlike the FB step, the block's own Translated state is
                                    // passed.
                                    body.UpdateBlock(
                                        gridBlock.Id,
                                        script,
                                        gridBlock.Translated,
                                        true/*ignore readonly*/);

                                    // update SC
                                    List<Id> ids = new List<Id>();
                                    ids.Add(gridBlock.Id);

                                    // The position is read back from the body for this single id,
                                    // and the first value returned is used.
                                    double x = (body.GetLadderBlockPos(ids))[0];
                                    string strId = String.Format("{0}{1};{2}", "SC;", x.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), gridBlock.Id);
                                    body.AddIndexing(String.Format("{0};{1}", strId, script));
                                    // update SC
                                }
                                body.GetLadderStorage().SetStopRebuildView(false);

                            }


                            // Commits only when a handler ran for this body or for a restored
                            // parent pass; the identifier step alone does not commit.
                            if (bResult == m_bChanged)
                            {
                                body.Commit();
                            }

                        }
                    }
                }

                // Keeps this instance reachable until the updates above have finished.
                GC.KeepAlive(this);
            }
            // Also reached when the POU was already in history.
            return true;
        }

        /// <summary>
        /// Does the same for a function POU after a label update. It has no handlers, no identifier
        /// step and no commit, and the flags pass down unchanged. Returns false only when a nested
        /// call does, and resets view rebuilding first.
        /// </summary>
        private bool UpdatePouDependencyBlocksOnLabelUpdated(IFunPou funPou,
                                                             Dictionary<int, LabelEventInfo> eventInfos,
                                                             bool isFollowup,
                                                             bool isDeleteFold,
                                                             bool isMultiEvent,
                                                             HashSet<string> history
                                                            )
        {

            bool bResult = true;
            // The same visit guard as the FB path, so a function reached twice through parents is
            // updated once.
            if (history.Contains(funPou.Name) == false)
            {
                history.Add(funPou.Name);

                foreach (ILdBody body in GetLdBody(funPou))
                {
                    using (SafeConnection conn = new SafeConnection(body, true, AppDomain.GetCurrentThreadId()))
                    {
                        {
                            AbstractLabelDatabase tempLabelDb = null;
                            CreateOrGetEntityLabelDatabase(body, out tempLabelDb);

                            // Each body gets its own adapter and translators, built from its own
                            // label database.
                            PlatformAdapter platformAdapter = new PlatformAdapter(body.Id, tempLabelDb);
                            Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator scriptToGridTranslator
                                = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(
                                    platformAdapter.LabelDatabase,
                                    platformAdapter.FunctionBlockDatabase,
                                    platformAdapter.FunctionDatabase,
                                    platformAdapter.TranslatorContext);
                            Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator gridToScriptTranslator
                                = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.GridToScriptTranslator(
                                    platformAdapter.TranslatorContext);


                            {//update
                                //(1)FUNCTION
                                {
                                    // Finds the blocks in this body that call the function by
                                    // name.
                                    List<LadderBlock> funBlockList = body.GetBlocksInUseFunctionName(funPou.Name);
                                    int innerCounter = 0;
                                    // With 4 blocks, rebuilding stays off for blocks 1 to 3 and
                                    // turns back on at block 4.
                                    body.GetLadderStorage().SetStopRebuildView(true);
                                    foreach (LadderBlock ladderBlock in funBlockList)
                                    {
                                        ++innerCounter;

                                        if (innerCounter == funBlockList.Count)
                                        {
                                            body.GetLadderStorage().SetStopRebuildView(false);
                                        }

                                        // In multi-event mode the blocks are neither translated
                                        // nor rewritten, and each block goes straight to the
                                        // parent update.
                                        if (false == isMultiEvent)
                                        {
                                            LadderBlockGrid gridBlock = scriptToGridTranslator.Translate(
                                                ladderBlock.Id,
                                                ladderBlock.Data,
                                                PROJECT_ROOT_NAME);
                                            gridBlock.Translated = ladderBlock.Translated;

                                            //filtered condition
                                            Type fbCompositeType = typeof(FunctionCompositeGrid);
                                            // Only defined function composite grids are rewritten.
                                            if (fbCompositeType.IsInstanceOfType(gridBlock)
                                                && ((FunctionCompositeGrid)gridBlock).Function.BDefined)
                                            {

                                                String script = gridToScriptTranslator.Translate(gridBlock);

                                                // The fold block is removed before the update when
                                                // isDeleteFold is set.
                                                if (bResult == isDeleteFold)
                                                {
                                                    body.DeleteFoldBlock(((FunctionCompositeGrid)gridBlock).Id);
                                                }

                                                // As in the FB path, translation is postponed and
                                                // read-only status is ignored.
                                                body.UpdateBlock(
                                                    ((FunctionCompositeGrid)gridBlock).Id,
                                                    script,
                                                    false/*postpone translate*/,
                                                    true/*ignore readonly*/);

                                                // update SC
                                                string strId = String.Format("{0}{1};{2}", "SC;", ladderBlock.Pos.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo), ((FunctionCompositeGrid)gridBlock).Id);
                                                // update SC
                                                body.AddIndexing(String.Format("{0};{1}", strId, script));
                                            }
                                            else
                                            {
                                                // Also skips the parent update for this block, so in
                                                // single-event mode only rewritten blocks propagate.
                                                continue;
                                            }
                                        }


                                        // Parent propagation runs once per qualifying block. For a
                                        // function parent the same history is used, so repeat
                                        // calls return at once.
                                        if (typeof(IFunPou).IsInstanceOfType(body.Parent))
                                        {
                                            if (false == UpdatePouDependencyBlocksOnLabelUpdated((IFunPou)body.Parent,
                                                               eventInfos,
                                                               isFollowup,
                                                               isDeleteFold,
                                                               isMultiEvent,
                                                               history))
                                            {
                                                // Rebuilding is switched back on before failing so
                                                // the view is not left suppressed.
                                                body.GetLadderStorage().SetStopRebuildView(false);
                                                return false;
                                            }

                                            // Suppression returns for the remaining blocks, and if
                                            // this was the last block the call after the loop
                                            // clears it.
                                            body.GetLadderStorage().SetStopRebuildView(true);
                                        }
                                        else if (typeof(IFbPou).IsInstanceOfType(body.Parent))
                                        {
                                            // A fresh history and label list are made each time,
                                            // so the FB parent is handled again for each
                                            // qualifying block, apart from the function history.
                                            HashSet<string> fbHistory = new HashSet<string>();

                                            List<LabelId> globalLabels = new List<LabelId>();
                                            {
                                                IElement parent = body.Parent;
                                                // Calls the FB overload that takes the event data
                                                // and label list, not the signal-based method above.
                                                if (false == UpdatePouDependencyBlocksOnLabelUpdated((IFbPou)parent,
                                                                    eventInfos,
                                                                    isFollowup,
                                                                    isDeleteFold,
                                                                    isMultiEvent,
                                                                    globalLabels,
                                                                    fbHistory))
                                                {
                                                    body.GetLadderStorage().SetStopRebuildView(false);
                                                    return false;
                                                }

                                                // Suppression is set again after the nested FB
                                                // update, for the same reason as with the function
                                                // parent.
                                                body.GetLadderStorage().SetStopRebuildView(true);
                                            }
                                        }
                                    }

                                    // Final re-enable, which covers an empty list and the
                                    // re-suppression left after the last block's parent update.
                                    body.GetLadderStorage().SetStopRebuildView(false);
                                }
                            }
                        }
                    }
                }

                // Keeps this instance reachable until all bodies have been processed.
                GC.KeepAlive(this);
            }
            // Also returned when the function was already in history.
            return true;
        }

    }//class
}//namespace
