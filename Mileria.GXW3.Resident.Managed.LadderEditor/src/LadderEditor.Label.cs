/*
 * Propagates label edits into the ladder (LD) bodies the editor holds. A dispatcher picks a
 * handler from the label event type. The global-label and local-label handlers walk each affected
 * LD body, rebuild its ladder blocks through LabelInterconversion and GridToScriptTranslator,
 * write the code back, re-index each block, and commit when m_bChanged is set. FB and FUN updates
 * first refresh dependent blocks in the parent POU and then reuse the local-label path. LD bodies
 * inside SFC POUs are grouped per POU and reported through UpdateSfcAfterLabelUpdatedEvent after
 * the loop, and a separate helper collects the FUN blocks that call a FUN POU.
 */
namespace Mileria.GXW3.Resident.Managed.LadderEditor {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Collections;

    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

    using Mileria.GXW3.Utility.Managed.Label;
    using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;


    using Mileria.GXW3.Resident.Managed.Base;

    internal sealed partial class LadderEditor
        : IResident, IDisposable {

        /// <summary>
        /// Handles a global label update. Besides the normal replacement, it can force label
        /// followup for a single LD body whose local label shares a renamed name, by temporarily
        /// setting that event's FollowupTypes entries to 1. It always returns true.
        /// </summary>
        private bool OnReplaceEvent(IGlobalLabel element, SignalArgs args, Dictionary<int, LabelEventInfo> eventInfos, bool isFollowup, bool isDeleteInclude, bool bImportCreateLabel) {

            ILadderOption ladderOp = this.m_LadderOption;
            // Followup stays off when no ladder option is set, which disables the same-name local
            // label search below.
            FollowupLabel_Value enFollowupLabelValue = FollowupLabel_Value.Followup_Off;
            if (null != ladderOp) {
                enFollowupLabelValue = ladderOp.GetFollowupLabelValue;
            }

            List<Tuple<String, ulong, int>> labelRegistry = new List<Tuple<String, ulong, int>>();
            List<ulong> localLabelIds = new List<ulong>();

            SafeConnection funcConn = null;
            // Maps each event key to the FollowupTypes value of its first renamed entry, so forced
            // followup values can be put back later.
            Dictionary<int, int> conditionRemoveServiceId = new Dictionary<int, int>();

            // SFC POU id mapped to the ids of its LD bodies that were changed by the replacement;
            // it is passed to UpdateSfcAfterLabelUpdatedEvent at the end.
            Dictionary<ulong, List<ulong>> sfcUpdatedPouIdList = new Dictionary<ulong, List<ulong>>();
            List<ulong> sfcAfterLabelUpdatedProcessingLdArgument = null;

            // LD bodies in this dictionary are skipped by the main loop below.
            var ldBodyDict = this.GetPCReadingLDBody();
            bool bIsDelSfcPou = false;
            // Set while one LD body is being processed with forced followup; it is cleared at the
            // start of the next unskipped body.
            bool bIsLocalFollowup = false;

            //ラベル情報置換対象ラベルのIdリストを作成（サービス登録抹消対象）
            if (GetUseSameLabelName() &&
                (FollowupLabel_Value.Followup_On == enFollowupLabelValue) &&
                GetAllLdLocalLabelNamesExceptFUN(ref labelRegistry)) {

                // Only entries with a non-empty before name that differs from the after name, that
                // is real renames, take part.
                foreach (KeyValuePair<int, LabelEventInfo> eventInfo in eventInfos) {
                    for (int i = 0; i < eventInfo.Value.EventTypes.Count; ++i) {
                        if (String.IsNullOrEmpty(eventInfo.Value.BeforeNames[i])) {
                            continue;
                        }

                        //変更前と変更後のラベル名が異なる場合、ラベル情報追従対象
                        string afterName = eventInfo.Value.AfterNames[i];

                        if (eventInfo.Value.BeforeNames[i] == afterName) {
                            continue;
                        }
                        // Called before the duplicate-key check, so ids are gathered for every
                        // renamed entry and not only the first of each key.
                        GetSameNameLabelIds(afterName, labelRegistry, ref localLabelIds);

                        // Only the first renamed entry's followup type is kept per key, which also
                        // keeps Dictionary.Add from throwing on a repeated key.
                        if (conditionRemoveServiceId.ContainsKey(eventInfo.Key)) {
                            continue;
                        }

                        int followupType = eventInfo.Value.FollowupTypes[i];
                        int key = eventInfo.Key;
                        conditionRemoveServiceId.Add(key, followupType);
                    }
                }
            }

            /// 更新や結線が変更される前の、PC読み込みLDBodyを厳選
            foreach (ILdBody ldBody in this.GetLdBody(element)) {
                if (!ldBodyDict.ContainsKey(((IElement)ldBody).Id)) {

                    // Undoes the forcing done for the previous body. Every renamed entry of a key
                    // gets back the value recorded for that key's first rename.
                    if (bIsLocalFollowup) {
                        foreach (KeyValuePair<int, LabelEventInfo> eventInfo in eventInfos) {
                            for (int i = 0; i < eventInfo.Value.EventTypes.Count; ++i) {
                                if (String.IsNullOrEmpty(eventInfo.Value.BeforeNames[i])) {
                                    continue;
                                }
                                //変更前と変更後のラベル名が異なる場合、ラベル情報追従対象
                                string afterName = eventInfo.Value.AfterNames[i];

                                if (eventInfo.Value.BeforeNames[i] != afterName) {
                                    eventInfo.Value.FollowupTypes[i] = conditionRemoveServiceId[eventInfo.Key];
                                }
                            }
                        }
                        bIsLocalFollowup = false;
                    }

                    // Forced followup only applies to bodies outside FUN POUs whose local label's
                    // TraceabilityId is one of the same-name ids collected above.
                    if (0 < localLabelIds.Count) {
                        IFunPou parentFunPou = ((IElement)ldBody).Parent as IFunPou;
                        if (null == parentFunPou) {
                            ILocalLabel localLabel = GetLocalLabel(ldBody);
                            foreach (ulong staticLabelId in localLabelIds) {
                                if (((IElement)localLabel).TraceabilityId == staticLabelId) {
                                    // ラベル追従する
                                    bIsLocalFollowup = true;
                                    foreach (LabelEventInfo eventInfo in eventInfos.Values) {
                                        for (int i = 0; i < eventInfo.EventTypes.Count; ++i) {
                                            if (String.IsNullOrEmpty(eventInfo.BeforeNames[i])) {
                                                continue;
                                            }

                                            //変更前と変更後のラベル名が異なる場合、ラベル情報追従対象
                                            string afterName = eventInfo.AfterNames[i];
                                            if (eventInfo.BeforeNames[i] != afterName) {
                                                // The value 1 is set only for this body's pass; the
                                                // restore block above resets it when the next
                                                // unskipped body is reached.
                                                eventInfo.FollowupTypes[i] = 1;
                                            }
                                        }
                                    }
                                    // One match is enough; later ids are not checked.
                                    break;
                                }
                            }
                        }
                    }


                    //ラベル置換でない場合
                    if (!isFollowup && !bIsLocalFollowup) {
                        //ラベル情報のインデクシングのみ更新処理を行い、RC登録は行わない
                        if (isDeleteInclude) {
                            ldBody.UpdateUndoRedoIndexer();
                        }
                    } else {

                        //まず、CLdBodyを厳選するのは共通
                        using (funcConn = new SafeConnection(ldBody, true, AppDomain.GetCurrentThreadId())) {
                            string eventType = global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypePaste;

                            // A paste event skips bodies that use no undefined label. Otherwise a
                            // body is processed if it uses an undefined label or isDeleteInclude
                            // is set.
                            if ((GetLabelEventType(args) == eventType) && (!ldBody.IsUsedUndefinedLabel())) {
                                continue;
                            }

                            if ((!ldBody.IsUsedUndefinedLabel()) && (!isDeleteInclude)) {
                                continue;
                            }

                            // ラベル情報置換
                            this.m_bChanged = false;
                            bool isUpdate = false;
                            bool addSfcUpdateTarget = false;

                            //消されるLDBodyが配されているSFC POU
                            IPou parentPou = ((IElement)ldBody).Parent as IPou;
                            // bIsDelSfcPou becomes true as soon as any processed body sits in an
                            // SFC POU, even if none of its blocks change, so the SFC notification
                            // still runs.
                            if (null != parentPou) {
                                addSfcUpdateTarget = (POU_LANG_TYPE.SFC == parentPou.LangType);
                                if (true == addSfcUpdateTarget) {
                                    bIsDelSfcPou = true;
                                }
                            }


                            sfcAfterLabelUpdatedProcessingLdArgument = null;
                            // Gets the POU's list or creates and registers an empty one, so later
                            // bodies of the same POU share one list.
                            if ((true == addSfcUpdateTarget) &&
                                (false == sfcUpdatedPouIdList.TryGetValue(((IElement)parentPou).Id, out sfcAfterLabelUpdatedProcessingLdArgument))) {
                                sfcAfterLabelUpdatedProcessingLdArgument = new List<ulong>();
                                sfcUpdatedPouIdList.Add(((IElement)parentPou).Id, sfcAfterLabelUpdatedProcessingLdArgument);
                            }


                            GridToScriptTranslator ladderCodeGenerator = new GridToScriptTranslator(new EntityTranslatorContext());


                            //ラベルイベント登録に関係する情報を、ブロック毎に集める
                            IEnumerable<LadderBlockGrid> ladderBlocks;

                            // The result is enumerated twice: once to count the blocks and once to
                            // write them.
                            ladderBlocks = this.LabelInterconversion(
                                ldBody,
                                eventInfos,
                                null,
                                isFollowup,
                                args,
                                bImportCreateLabel);

                            int blockCountMax = 0;

                            foreach (var ladderBlock in ladderBlocks) {
                                blockCountMax++;
                            }

                            int blockCount = 0;

                            // View rebuilding is suspended while blocks are rewritten, then
                            // released just before the last block so only the final update
                            // rebuilds the view.
                            ldBody.GetLadderStorage().SetStopRebuildView(true);

                            foreach (LadderBlockGrid ladderBlock in ladderBlocks) {

                                blockCount++;

                                if (blockCount == blockCountMax) {
                                    ldBody.GetLadderStorage().SetStopRebuildView(false);
                                }

                                // Each block is translated back to script code, and that code is
                                // stored in the body with UpdateBlock.
                                String code = ladderCodeGenerator.Translate(ladderBlock);

                                ldBody.UpdateBlock(
                                    ladderBlock.Id,
                                    code,
                                    ladderBlock.Translated,
                                    true);

                                var ladderBlockIdList = new List<Id>();

                                ladderBlockIdList.Add(ladderBlock.Id);
                                // The position of the single block is read to build its index
                                // entry.
                                Double pos = ldBody.GetLadderBlockPos(ladderBlockIdList)[0];

                                String t1 = ";";
                                String t2 = ladderBlock.Id.ToString();
                                String t3 = ";";
                                String t4 = pos.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                                // The index line has the form "SC;" + formatted position + ";" +
                                // block id + ";" + code. For example, block id 7 at formatted
                                // position P gives "SC;P;7;" followed by the code.
                                String t5 = "SC" + ";" + t4 + t3 + t2;

                                //インデクシング
                                ldBody.AddIndexing(t5 + t1 + code);

                                // ラベル情報置換により更新された
                                isUpdate = true;
                            }

                            // Needed when LabelInterconversion yields no blocks, because then the
                            // in-loop release never runs and rebuilding would stay stopped.
                            ldBody.GetLadderStorage().SetStopRebuildView(false);


                            // A body id is recorded for its SFC POU only when at least one block
                            // was rewritten.
                            if ((true == isUpdate) &&
                                (true == addSfcUpdateTarget) &&
                                (true == sfcUpdatedPouIdList.TryGetValue(((IElement)parentPou).Id, out sfcAfterLabelUpdatedProcessingLdArgument))) {

                                sfcAfterLabelUpdatedProcessingLdArgument.Add(((IElement)ldBody).Id);
                            }

                            if (true == this.m_bChanged) {

                                ldBody.Commit();
                                continue;
                            }

                        }

                    }
                }
            }

            // Sends one notification covering every SFC POU touched in the loop.
            if (true == bIsDelSfcPou) {
                UpdateSfcAfterLabelUpdatedEvent(sfcUpdatedPouIdList);
            }


            // Keeps the editor object reachable until this point of the method.
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Handles a local label update. SFC tracking here depends only on the label's own parent
        /// POU, because every LD body of that label is reported under that one POU.
        /// </summary>
        private bool OnReplaceEvent(ILocalLabel element, SignalArgs args, Dictionary<int, LabelEventInfo> eventInfos, bool isFollowup, bool isDeleteInclude ) {

            SafeConnection funcConn = null;

            Dictionary<ulong, List<ulong>> sfcUpdatedPouIdList = null;
            List<ulong> sfcAfterLabelUpdatedProcessingLdArgument = null;

            ///// ローカルラベル対応版ラベルイベント制御：ラベルイベントのターゲット
            bool bIsDelSfcPou = false;
            IPou parentPou = ((IElement)element).Parent as IPou;
            // When the label's POU is SFC, the dictionary and id list are created up front;
            // otherwise both stay null and are never touched.
            if((null != parentPou) && (POU_LANG_TYPE.SFC == parentPou.LangType)) {
                bIsDelSfcPou = true;
                sfcUpdatedPouIdList = new Dictionary<ulong, List<ulong>>();
                sfcAfterLabelUpdatedProcessingLdArgument = new List<ulong>();
            }

            /// 更新や結線が変更される前の、PC読み込みLDBodyを厳選
            foreach (ILdBody ldBody in this.GetLdBody(element)) {

                if (null == ldBody) {
                    continue;
                }

                //ラベル置換でない場合
                if (!isFollowup) {
                    ldBody.UpdateUndoRedoIndexer();
                    continue;
                }

                //まず、CLdBodyを厳選するのは共通
                using (funcConn = new SafeConnection(ldBody, false, AppDomain.GetCurrentThreadId())) {

                    var eventType = global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypePaste;

                    // A null args skips the paste check. After that, a body needs an undefined
                    // label or isDeleteInclude to be processed.
                    if ((null != args) && (GetLabelEventType(args) == eventType) && (!ldBody.IsUsedUndefinedLabel())) {
                        continue;
                    }

                    if ((!ldBody.IsUsedUndefinedLabel()) && (!isDeleteInclude)) {
                        continue;
                    }

                    // ラベル情報置換
                    this.m_bChanged = false;
                    bool isUpdate = false;

                    GridToScriptTranslator ladderCodeGenerator = new GridToScriptTranslator(new EntityTranslatorContext());


                    //ラベルイベント登録に関係する情報を、ブロック毎に集める
                    IEnumerable<LadderBlockGrid> ladderBlocks;

                    // bImportCreateLabel is always false on this path.
                    ladderBlocks = LabelInterconversion(
                                    ldBody,
                                    eventInfos,
                                    null,
                                    isFollowup,
                                    args,
                                    false
                                    );

                    int blockCountMax = 0;

                    foreach (var ladderBlock in ladderBlocks) {
                        blockCountMax++;
                    }

                    int blockCount = 0;

                    // Same suspend and release pattern as the global handler. The call after the
                    // loop covers an empty block sequence.
                    ldBody.GetLadderStorage().SetStopRebuildView(true);

                    foreach (LadderBlockGrid ladderBlock in ladderBlocks) {

                        blockCount++;

                        if (blockCount == blockCountMax) {
                            ldBody.GetLadderStorage().SetStopRebuildView(false);
                        }

                        String code = ladderCodeGenerator.Translate(ladderBlock);

                        ldBody.UpdateBlock(
                            ladderBlock.Id,
                            code,
                            ladderBlock.Translated,
                            true);

                        var ladderBlockIdList = new List<Id>();

                        ladderBlockIdList.Add(ladderBlock.Id);
                        Double pos = ldBody.GetLadderBlockPos(ladderBlockIdList)[0];

                        String t1 = ";";
                        String t2 = ladderBlock.Id.ToString();
                        String t3 = ";";
                        // Builds the same "SC;position;id;code" index line as the global handler.
                        String t4 = pos.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                        String t5 = "SC" + ";" + t4 + t3 + t2;

                        //インデクシング
                        ldBody.AddIndexing(t5 + t1 + code);

                        // ラベル情報置換により更新された
                        isUpdate = true;
                    }

                    ldBody.GetLadderStorage().SetStopRebuildView(false);

                    if ((true == isUpdate) && (true == bIsDelSfcPou)) {
                        // ラベル情報置換により更新されたLDのIDを登録
                        sfcAfterLabelUpdatedProcessingLdArgument.Add(((IElement)ldBody).Id);
                    }
                    if (true == m_bChanged) {
                        ldBody.Commit();
                    }
                }
            }

            if (true == bIsDelSfcPou) {
                // The POU entry is added only when some body changed, but the notification below
                // is sent for an SFC POU even when the dictionary is empty.
                if (0 < sfcAfterLabelUpdatedProcessingLdArgument.Count) {
                    sfcUpdatedPouIdList.Add(((IElement)parentPou).Id, sfcAfterLabelUpdatedProcessingLdArgument);
                }
                // ラベル情報置換されたLDをもつSFCのあるPOUに対して通知を行う
                UpdateSfcAfterLabelUpdatedEvent(sfcUpdatedPouIdList);

           }

            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Routes by the event label type that m_labelProxy reports for args. The element is cast
        /// with as, so a mismatched type arrives as null in the chosen overload.
        /// </summary>
        private bool OnReplaceEvent(ILabelBase element, SignalArgs args, Dictionary<int, LabelEventInfo> eventInfos, bool isFollowup, bool isDeleteFold, bool isDeleteInclude, bool isMultiEvent, bool bImportCreateLabel) {

            switch (this.m_labelProxy.GetEventLabelType(args)) {
                case (uint)LabelEventType.TYPE_UPDATE_LOCAL_LABEL:
                    return this.OnReplaceEvent(element as ILocalLabel, args, eventInfos, isFollowup, isDeleteInclude);
                case (uint)LabelEventType.TYPE_UPDATE_LABEL:
                    return this.OnReplaceEvent(element as IGlobalLabel, args, eventInfos, isFollowup, isDeleteInclude, bImportCreateLabel);
                case (uint)LabelEventType.TYPE_CONVERTBLOCK:
                    return this.OnReplaceEvent(element as IStructureData, args, eventInfos, isFollowup);
                case (uint)LabelEventType.TYPE_UPDATE_FB:
                case (uint)LabelEventType.TYPE_UPDATE_FUN:
                    return this.OnReplaceEventForFBFUN(element as ILocalLabel, args, eventInfos, isFollowup, isDeleteFold, isDeleteInclude, isMultiEvent);
            }
            // Event types not listed are ignored and count as success.
            return true;
        }

        /// <summary>
        /// Handles FB or FUN label updates. It may first rebuild dependency blocks in the parent
        /// POU, then always runs the local-label replacement. It returns false only when the
        /// dependency update fails.
        /// </summary>
        private bool OnReplaceEventForFBFUN(ILabelBase element, SignalArgs args, Dictionary<int, LabelEventInfo> eventInfos, bool isFollowup, bool isDeleteFold, bool isDeleteInclude, bool isMultiEvent) {

            var eventType = global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypeUpdate;
            bool isUpdateTarget = true;

            // For an update event, work is needed only if some event's changed columns pass
            // IsUpdateGridModelTargetCol. Any other event type always counts as an update target.
            if (GetLabelEventType(args) == eventType) {
                isUpdateTarget = false;
                foreach (var eventInfo in eventInfos.Values) {
                    // Columns are put in a set so duplicates in EventCols are dropped before the
                    // check.
                    HashSet<COLUMNID_LIST> updateCol = new HashSet<COLUMNID_LIST>();
                    foreach (var eventCol in eventInfo.EventCols) {
                        updateCol.Add(eventCol);
                    }
                    if (IsUpdateGridModelTargetCol(updateCol)) {
                        isUpdateTarget = true;
                        break;
                    }
                }
            }

            if (isUpdateTarget) {
                IElement parent = ((IElement)element).Parent;
                // The parent decides which overload of UpdatePouDependencyBlocksOnLabelUpdated
                // runs. A parent that is neither an FB nor a FUN POU skips this step.
                if (typeof(IFbPou).IsInstanceOfType(parent)) {
                    //Fb
                    HashSet<string> funArrayOfEventLabelName = new HashSet<string>();
                    List<LabelId> fbArrayOfEventFbId = new List<LabelId>();
                    bool returnValue = this.UpdatePouDependencyBlocksOnLabelUpdated((IFbPou)parent, eventInfos, isFollowup, isDeleteFold, isMultiEvent, fbArrayOfEventFbId, funArrayOfEventLabelName);

                    if (!returnValue) {
                        return false;
                    }
                }
                else if (typeof(IFunPou).IsInstanceOfType(parent)) {
                    //Fun
                    bool returnValue = this.UpdatePouDependencyBlocksOnLabelUpdated((IFunPou)parent, eventInfos, isFollowup, isDeleteFold, isMultiEvent, new HashSet<string>());

                    if (!returnValue) {
                        return false;
                    }
                }
            }

            // Reached whenever no dependency update failed, including when isUpdateTarget is
            // false.
            return this.OnReplaceEvent(element as ILocalLabel, args, eventInfos, isFollowup, isDeleteInclude);
        }

        /// <summary>
        /// Builds deletion information for a FUN POU. The returned list always holds exactly one
        /// entry, carrying the POU id, the id of its first local label, and the FUN blocks grouped
        /// by LD body.
        /// </summary>
        private List<PreDeletePouInfo> GetDeleteTargetPouInfo(IFunPou funPou) {
            // funPou : 親

            //頭で返却用のリスト生成
            List<PreDeletePouInfo> list = new List<PreDeletePouInfo>();

            // Takes the first LocalLabel descendant. The POU is expected to have one, because
            // index 0 is read directly.
            ILocalLabel localLabel = ((IElement)funPou).FindDescendants( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel )[0] as ILocalLabel;
            PreDeletePouInfo preDeletePouInfo = new PreDeletePouInfo( ((IElement)funPou).Id, ((IElement)localLabel).Id );
            list.Add(preDeletePouInfo);


            foreach (ILdBody ldBody in this.GetLdBody(funPou)) {

                using(SafeConnection funcConn = new SafeConnection(ldBody, false, AppDomain.GetCurrentThreadId())) {

                    // Blocks are looked up by the POU's name, and only those whose BlockType is
                    // FUN are kept.
                    foreach (LadderBlock ladderBlock in ldBody.GetBlocksInUseFunctionName( ((IElement)funPou).Name ) ) {

                        if (ladderBlock.BlockType == (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.FUN ) {
                            // Groups block ids per LD body id. For example, body 10 holding FUN
                            // blocks A and B ends up with DeleteRequest[10] = [A, B].
                            if (!preDeletePouInfo.DeleteRequest.ContainsKey(((IElement)ldBody).Id)) {
                                Mileria.GXW3.Domain.Managed.Lang.Id[] idList = { ladderBlock.Id };
                                preDeletePouInfo.DeleteRequest.Add(((IElement)ldBody).Id, new List<Mileria.GXW3.Domain.Managed.Lang.Id>(idList));
                            }
                            else {
                                preDeletePouInfo.DeleteRequest[((IElement)ldBody).Id].Add(ladderBlock.Id);
                            }
                        }
                    }
                }
            }

            //戻り
            GC.KeepAlive(this);
            return list;
        }

    }

}
