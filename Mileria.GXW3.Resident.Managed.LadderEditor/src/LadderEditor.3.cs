/*
 * Handles entity events for the ladder editor: label deletion, POU property changes,
 * FB/FUN/program renames and replace events. The deletion and replace handlers walk ladder bodies
 * and rebuild affected block grids through LabelInterconversion and GridToScriptTranslator. Each
 * rebuilt block is written back with UpdateBlock, and an "SC;pos;id;text" search-index entry is
 * added for it before the body is committed. Bodies of SFC POUs that received updates are grouped
 * by POU id and passed once to UpdateSfcAfterLabelUpdatedEvent. The property and rename handlers
 * filter on event keys and delegate to UpdatePouDependencyBlocks, and the FB/FUN renames then
 * clear the undo buffer. The handlers share the fields m_bChanged, m_PreDeleteLabelData and the
 * structure-label sets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using static Module1;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    internal sealed partial class LadderEditor : Mileria.GXW3.Resident.Managed.Base.IResident, System.IDisposable
    {
        #region ラベル削除イベント
        /// <summary>
        /// ラベル削除イベント
        /// </summary>
        /// <param name="element">削除されたエンティティ</param>
        /// <returns>処理結果。true ：成功 / false ：失敗</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnLabelEntityDeletedEvent(Mileria.GXW3.Entity.Managed.Framework.IElement element)
        {
            // InitFlg is fixed at true and only serves as a comparand, so "InitFlg == x" reads as
            // "x" and "InitFlg != x" reads as "!x".
            bool InitFlg = true;
            ProjectInfo.Project.ILdBody ldBody;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou function;
            SafeConnection db = null;

            GridToScriptTranslator translator = new GridToScriptTranslator(new EntityTranslatorContext());

            bool funFlg;
            // Maps an SFC POU id to the ids of its bodies that had at least one block rewritten. A
            // POU whose bodies changed nothing keeps an empty list.
            System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<ulong>> funBodyIds = new System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<ulong>>();

            System.Collections.Generic.IEnumerator<ProjectInfo.Project.ILdBody> iEnumLdBodys;

            // Bodies whose ids are keys in this dictionary are skipped by the check below. Only
            // bodies absent from it are processed.
            Dictionary<ulong, ProjectInfo.Project.ILdBody> entityLdBodyList = GetPCReadingLDBody();

            funFlg = false;

            iEnumLdBodys = GetLdBodys().GetEnumerator();
            while (iEnumLdBodys.MoveNext())
            {
                ldBody = iEnumLdBodys.Current;

                // Because InitFlg is true, this is true exactly when the body id is not a key of
                // entityLdBodyList.
                if (InitFlg != entityLdBodyList.ContainsKey(ldBody.Id))
                {
                    // The connection is disposed when the using block ends. This includes the
                    // early continue paths, so every processed body releases it.
                    using (db = new SafeConnection(ldBody, true, (int)GetCurrentThreadId()))
                    {
                        // When the deleted element is a function POU, the body is committed as it
                        // stands and no grids are rebuilt.
                        if (element is IFunPou)
                        {
                            ldBody.Commit();
                            continue;
                        }

                        // m_bChanged is reset for each body so that the commit decision at the end
                        // of this body does not carry over from a previous one.
                        m_bChanged = false;
                        bool funUpdateFlg = false;
                        bool isBlocking = false;

                        // function stays null when the parent is not a POU. In that case
                        // isBlocking remains false and the SFC bookkeeping is skipped.
                        function = ldBody.Parent as ProjectInfo.Project.IPou;

                        if (null != function)
                        {
                            // funFlg is never reset inside the loop. One SFC body anywhere is
                            // enough to trigger the SFC update after the loop.
                            isBlocking = (function.LangType == ProjectInfo.Project.POU_LANG_TYPE.SFC);

                            if (isBlocking==true)
                            {
                                funFlg = true;
                            }
                        }

                        List<ulong> blockingBodyIdList = null;
                        // This is reached only for SFC bodies, so function is non-null here. An
                        // empty list is registered on first sight, and blockingBodyIdList stays
                        // null in that case until it is fetched again below. Example: two SFC
                        // bodies under POU 7 share the single entry 7.
                        if (InitFlg == isBlocking)
                        {
                            if (false == funBodyIds.TryGetValue(function.Id, out blockingBodyIdList))
                            {
                                List<ulong> bodyIdList = new List<ulong>();
                                ulong sfcPouKey = function.Id;
                                funBodyIds.Add(sfcPouKey, bodyIdList);
                            }
                        }

                        // The grids are enumerated twice: first to count them, then to apply them.
                        IEnumerable<LadderBlockGrid> ladderBlockGrids =
                          LabelInterconversion(ldBody, m_PreDeleteLabelData);
                        // The count lets the loop recognise the last grid and re-enable view
                        // rebuilding just before updating it.
                        int nGridCount = 0;
                        foreach (LadderBlockGrid gridCount in ladderBlockGrids)
                        {
                            nGridCount++;
                        }

                        int nCnt = 0;

                        // View rebuilding is stopped while blocks are rewritten. It is switched
                        // off again after the loop, which also resets it when there are no grids
                        // at all.
                        ldBody.GetLadderStorage().SetStopRebuildView(true);

                        foreach (LadderBlockGrid gridData in ladderBlockGrids)
                        {
                            nCnt++;
                            // Example with 3 grids: the first two updates run with rebuilding
                            // stopped, and on the third (nCnt == 3) it is re-enabled before
                            // UpdateBlock.
                            if (nCnt == nGridCount)
                            {
                                ldBody.GetLadderStorage().SetStopRebuildView(false);
                            }

                            // The first translation becomes the text of the index entry. The
                            // second, made from the same grid, is what UpdateBlock stores.
                            string strPouLDValue = translator.Translate(gridData);
                            bool translated = gridData.Translated;
                            string updateValue = translator.Translate(gridData);

                            ldBody.UpdateBlock(gridData.Id, updateValue, translated, true);

                            List<Id> bodyIdList = new List<Id>();
                            bodyIdList.Add(gridData.Id);
                            // The block's position is the first element of the list that
                            // GetLadderBlockPos returns for this single-id list.
                            double x = ldBody.GetLadderBlockPos(bodyIdList)[0];

                            string sep = ";";
                            string blockId = gridData.Id.ToString();
                            string sep2 = ";";
                            string posString = x.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo);
                            // Builds the index prefix "SC;<pos>;<blockId>", with pos formatted by
                            // Indexer_Pos_Format. Block 42 yields "SC;<pos>;42", to which
                            // ";<text>" is appended.
                            string scStr = "SC" + sep + posString + sep2 + blockId;
                            ldBody.AddIndexing(scStr + sep + strPouLDValue);
                            // Marks this body as changed for the SFC list. It is set only when at
                            // least one grid was processed.
                            funUpdateFlg = true;
                        }
                        ldBody.GetLadderStorage().SetStopRebuildView(false);

                        // The list is fetched again here because it is still null when the entry
                        // was created above. Short-circuiting means function.Id is read only for
                        // SFC bodies, where function is non-null.
                        if (InitFlg == funUpdateFlg && InitFlg == isBlocking && InitFlg == funBodyIds.TryGetValue(function.Id, out blockingBodyIdList))
                        {
                            ulong key = ldBody.Id;
                            blockingBodyIdList.Add(key);
                        }

                        // The body is committed when m_bChanged was set during processing, or
                        // unconditionally when the deleted element is a structure folder or an FB
                        // POU.
                        if (InitFlg == m_bChanged || (element is IStructureFolder) || (element is IFbPou))
                        {
                            ldBody.Commit();
                        }
                    }
                }
            }

            if (null != m_PreDeleteLabelData)
            {
                // The pre-delete label data is emptied after all bodies have used it, so the next
                // deletion starts empty.
                m_PreDeleteLabelData.Clear();
            }

            if (InitFlg == funFlg)
            {
                // Runs once with every collected SFC POU, including entries whose body list stayed
                // empty.
                UpdateSfcAfterLabelUpdatedEvent(funBodyIds);
            }

            // Keeps this instance reachable until the handler has finished.
            GC.KeepAlive(this);
            return true;
        }
        #endregion
        #region POU属性変更イベント
        /// <summary>
        /// POU属性変更イベント
        /// </summary>
        /// <param name="element">プロパティが変更されたエンティティ</param>
        /// <param name="args">変更されたプロパティの情報</param>
        /// <returns>処理結果。true ：成功 / false ：失敗</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnPouPropertyChangedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Dispatches on the POU kind. Elements that are neither FUN nor FB succeed without any
            // work, and any exception from either handler is reported as false.
            bool bRet;
            try
            {
                if (element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)
                {
                    bRet = this.OnFunPropertyChangedEvent(element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou, args);
                }
                else if (element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou)
                {
                    bRet = this.OnFbPropertyChangedEvent(element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou, args);
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return bRet;
        }
        #endregion
        #region FB属性変更イベント
        /// <summary>
        /// FB属性変更イベント
        /// </summary>
        /// <param name="element">プロパティが変更されたエンティティ</param>
        /// <param name="args">変更されたプロパティの情報</param>
        /// <returns>処理結果。true ：成功 / false ：失敗</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnFbPropertyChangedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Proceeds only if the event carries the UseENENO or the UseMCMCR key. Any other FB
            // property change returns true at once.
            bool isValid = true;

            // ENO属性またはMCMCR属性かどうか
            if (isValid != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseENENO)
                && isValid != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPouEventKeys.UseMCMCR))
            {
                return true;
            }

            // Fresh collections are passed in for UpdatePouDependencyBlocks to use. The FB element
            // is passed both as the changed POU and as the event source.
            List<LabelId> undefinedLabelIds = new List<LabelId>();
            HashSet<string> structureFieldNames = new HashSet<string>();
            // ENO属性、または、MCMCR属性に変更された場合、pou内で定義行をもっているローカルラベルからPOU内で変更が必要な情報を再取得し、セカンド更新
            return this.UpdatePouDependencyBlocks(
                element
                , null
                , null
                , element
                , args
                , undefinedLabelIds
                , structureFieldNames);
        }
        #endregion
        #region FUN属性変更イベント
        /// <summary>
        /// FUN属性変更イベント
        /// </summary>
        /// <param name="element">プロパティが変更されたエンティティ</param>
        /// <param name="args">変更されたプロパティの情報</param>
        /// <returns>処理結果。true ：成功 / false ：失敗</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnFunPropertyChangedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Proceeds only if the event carries UseENENO or ReturnType. Other function property
            // changes succeed without work.
            bool isValid = true;

            // ENO属性または戻り値の型の属性かどうか
            if (isValid != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.UseENENO)
                && isValid != args.ContainsKey(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPouEventKeys.ReturnType))
            {
                return true;
            }

            // ENO属性、または戻り値の型の属性が変更された場合、変更が必要な情報を再取得し、セカンド更新
            HashSet<string> structureFieldNames = new HashSet<string>();
            // Uses the overload without an undefined-label list, unlike the FB handlers.
            return this.UpdatePouDependencyBlocks(element, null, null, element, args, structureFieldNames);
        }
        #endregion
        #region FBリネーム
        /// <summary>
        /// FB名が変更された場合の処理
        /// </summary>
        /// <param name="element">リネームされた要素</param>
        /// <param name="args">サインアーグ</param>
        /// <returns></returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnFbRenamedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Both names are trimmed before comparing, so "Fb1 " renamed to "Fb1" counts as
            // unchanged and returns early.
            string oldName = args[RenameEventOldNameKey].Trim();

            string newName = element.Name.Trim();

            if (oldName == newName)
            {
                // リネームにより名前が変更されていないと判っている場合は処理完了
                return true;
            }

            HashSet<string> structureFieldNames = new HashSet<string>();
            List<LabelId> undefinedLabelIds = new List<LabelId>();

            // FBリネームにより最後にUndoバッファをクリアする必要がある。
            // また、PreSerializeイベントではSecondUpdate後にセカンド更新が行われるため、Undoの復元もSecondUpdate後に行う必要がある。
            PrePouBlockProc prePouBlockProc = new PrePouBlockProc(FbRenameEventPreSerialize);
            // FbRenameEventPreSerialize is passed as the pre-block callback. The undo buffer is
            // cleared afterwards whatever the result is.
            bool result = this.UpdatePouDependencyBlocks(element, null, prePouBlockProc, element, args, undefinedLabelIds, structureFieldNames);

            // Undoバッファ削除
            ClearUndoBuffer();
            return result;
        }
        /// <summary>
        ///  FUNリネーム
        /// </summary>
        /// <param name="element">リネームされた要素</param>
        /// <param name="args">サインアーグ</param>
        /// <returns></returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnFunRenamedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // The old name is read from the event args under RenameEventOldNameKey and compared
            // trimmed, as in the FB rename.
            string oldName = args[RenameEventOldNameKey].Trim();

            string newName = element.Name.Trim();

            if (oldName == newName)
            {
                // リネームにより名前が変更されていないと判っている場合は処理完了
                return true;
            }

            HashSet<string> structureFieldNames = new HashSet<string>();

            // FUNリネームにより最後にUndoバッファをクリアする必要がある。
            // また、PreSerializeイベントではSecondUpdate後にセカンド更新が行われるため、Undoの復元もSecondUpdate後に行う必要がある。
            PrePouBlockProc prePouBlockProc = new PrePouBlockProc(FunRenameEventPreSerialize);
            // FunRenameEventPreSerialize is passed as the pre-block callback, and the undo buffer
            // is cleared after the update regardless of result.
            bool result = this.UpdatePouDependencyBlocks(element, null, prePouBlockProc, element, args, structureFieldNames);

            // Undoバッファ削除
            ClearUndoBuffer();
            return result;
        }
        /// <summary>
        /// Re-indexes the blocks of the function's first ladder body that use local labels whose
        /// name matches the function name. It adds index entries only and does not commit.
        /// </summary>
        private void UpdateFunIndexForRename(ProjectInfo.Project.IFunPou element)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldbody;

            Mileria.GXW3.Entity.Managed.Framework.IElement[] elements = element.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
            // A function without an LdBody descendant adds no index entries.
            if (null != elements && 0 < elements.Length)
            {
                List<ProjectInfo.Project.IRowData> usedRowDataList = new List<ProjectInfo.Project.IRowData>();

                HashSet<LabelId> labels = new HashSet<LabelId>();

                ldbody = elements[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                // Fills usedRowDataList with the local-label rows named after the function.
                GetLocalLabel(ldbody).GetRowDataByLabelName(element.Name, usedRowDataList);
                foreach (ProjectInfo.Project.IRowData labelName in usedRowDataList)
                {
                    // Each row becomes a LabelId of (label id, row id). The set drops duplicate
                    // pairs.
                    labels.Add(new LabelId(labelName.LabelID, labelName.RowID));
                }

                SafeConnection dbBody;
                using (dbBody = new SafeConnection(ldbody, false, (int)GetCurrentThreadId()))
                {
                    // Only blocks that use one of the collected labels are visited. Each one is
                    // indexed from its stored Data and Pos rather than from a retranslation.
                    foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock ladderBlock in ldbody.GetBlocksInUseTheLabelIdInMemory(labels, false))
                    {
                        // SC;位置;ブロックID;ブロック内容の順にインデクシング
                        string data = ladderBlock.Data;
                        String sep = ";";
                        string blockId = ladderBlock.Id.ToString();
                        String sep2 = ";";
                        string posString = ladderBlock.Pos.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo);
                        string scStr = "SC" + sep + posString + sep2 + blockId;
                        ldbody.AddIndexing(scStr + sep + data);

                    }
                }
            }

            GC.KeepAlive(this);
        }
        #endregion
        #region プログラムPOUリネーム
        /// <summary>
        /// プログラムPOUがリネームされた時に呼ばれるイベント
        /// </summary>
        /// <param name="element">リネームされたプログラムPOU</param>
        /// <param name="args"></param>
        /// <returns>常にtrue</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnPrgRenamedEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou element, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Marks every compiled ladder body of the renamed program as uncompiled. Null entries
            // are skipped, no blocks are rewritten, and the result is always true.
            bool i_bool = true;
            string oldName = args[RenameEventOldNameKey].Trim();

            string newName = element.Name.Trim();

            if (oldName == newName)
            {
                // リネームにより名前が変更されていないと判っている場合は処理完了
                return true;
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody childLdBody;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody in this.GetLdBody(element))
            {
                if (null == ldBody)
                {
                    continue;
                }
                //エンティティオブジェクトに保持されているコンパイル済み情報を未コンパイル状態に更新する
                if (i_bool == ldBody.CompiledFlag)
                {
                    childLdBody = ldBody;
                    // Clearing CompiledFlag on the entity is what moves the body back to the
                    // uncompiled state.
                    childLdBody.CompiledFlag = false;
                }
            }

            return true;
        }
        #endregion

        #region 置き換えイベント
        /// <summary>
        /// 置き換えイベントハンドラー
        /// </summary>
        /// <param name="element">イベントを受信したエンティティ</param>
        /// <param name="args">イベントキー情報</param>
        /// <param name="eventInfos">ラベルロックパラメータ</param>
        /// <param name="isFollowup">置き換えを受け取ったか更新を引き受けるかのフラグ。true=受け取る/false=引受</param>
        /// <returns>処理結果。true = 成功/false = 失敗</returns>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        private System.Boolean OnReplaceEvent(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStructureData element, Mileria.GXW3.Entity.Managed.SignalArgs args, Dictionary<int, LabelEventInfo> eventInfos, [MarshalAs(UnmanagedType.U1)] bool isFollowup)
        {
            // Runs in two passes chosen by isFollowup. The first pass only backs up each body's
            // undo/redo indexer. The follow-up pass rewrites the affected blocks, indexes them and
            // commits.
            bool InitFlg = true;
            ProjectInfo.Project.ILdBody ldBody;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou function;
            SafeConnection db = null;

            bool funFlg;
            System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<ulong>> funBodyIds = new System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<ulong>>();

            System.Collections.Generic.IEnumerator<ProjectInfo.Project.ILdBody> iEnumLdBodys;

            AbstractLabelDatabase abstractLabelDatabase = null;

            // The structure-related global and local labels are gathered only for the follow-up
            // pass. Both fields are cleared after the loop in either pass.
            if (InitFlg == isFollowup)
            {
                // 更新処理中は Structure 型変数の影響を受けるラベルを取得する
                m_StructRelGlobalLabel = GetStructRelGlobalLabel(element);
                m_StructRelLocalLabels = GetStructRelLocalLabel(element);
            }

            funFlg = false;

            iEnumLdBodys = GetLdBody(element).GetEnumerator();
            while (iEnumLdBodys.MoveNext())
            {
                ldBody = iEnumLdBodys.Current;
                // In the first pass no connection is opened and nothing is translated or
                // committed.
                if (false == isFollowup)
                {
                    // 先行更新時は、まずアンドゥ／リドゥーインデクサーを退避バックアップ
                    ldBody.UpdateUndoRedoIndexer();
                }
                else
                {
                    using (db = new SafeConnection(ldBody, true, (int)GetCurrentThreadId()))
                    {
                        string labelEventType = GetLabelEventType(args);
                        // For a paste event, bodies that use no undefined labels are skipped. The
                        // continue still disposes the connection.
                        if (labelEventType == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.EventParamAndValue.ElementNameTypePaste)
                        {
                            //　ペースト時は、未定義ラベルを使っていない場合は置き換えをしない
                            if (!ldBody.IsUsedUndefinedLabel())
                            {
                                continue;
                            }
                        }

                        // 後発更新
                        bool funUpdateFlg = false;
                        bool isBlocking = false;

                        // Databaseを作成
                        abstractLabelDatabase = null;
                        // The label database is created or fetched for each body. PlatformAdapter
                        // pairs it with the body id for label lookups below.
                        this.CreateOrGetEntityLabelDatabase(ldBody, out abstractLabelDatabase);

                        // プラットフォームのインスタンスを作成
                        PlatformAdapter platform = new PlatformAdapter(ldBody.Id, abstractLabelDatabase);

                        // 更新対象のパーツを直線的に検索するためのコンテナ
                        HashSet<LabelId> queryLabelIds = this.GetInstanceIds(element, ldBody, platform);
                        // The global-instance flag and m_bChanged are reset for each body before
                        // its grids are processed.
                        m_GlobalInstanceGetFlg = false;
                        m_bChanged = false;

                        function = ldBody.Parent as ProjectInfo.Project.IPou;


                        if (null != function)
                        {
                            // An SFC parent marks the body for the SFC bookkeeping, and funFlg
                            // stays set for the rest of the loop.
                            isBlocking = (function.LangType == ProjectInfo.Project.POU_LANG_TYPE.SFC);
                            if (isBlocking==true)
                            {
                                funFlg = true;
                            }
                        }


                        List<ulong> blockingBodyIdList = null;
                        // Registers an empty list for a newly seen SFC POU. Here function is
                        // non-null because isBlocking is true.
                        if (InitFlg == isBlocking)
                        {
                            if (false == funBodyIds.TryGetValue(function.Id, out blockingBodyIdList))
                            {
                                List<ulong> bodyIdList = new List<ulong>();
                                ulong sfcPouKey = function.Id;
                                funBodyIds.Add(sfcPouKey, bodyIdList);
                            }
                        }


                        GridToScriptTranslator translator2 = new GridToScriptTranslator(new EntityTranslatorContext());

                        // Grids are selected by the event's label lock info and the instance ids
                        // found for this element. The sequence is enumerated twice, once to count
                        // and once to apply.
                        IEnumerable<LadderBlockGrid> ladderBlockGrids =
                          LabelInterconversion(ldBody, eventInfos, queryLabelIds, true, args, false);
                        int nGridCount = 0;
                        foreach (LadderBlockGrid gridCount in ladderBlockGrids)
                        {
                            nGridCount++;
                        }

                        int nCnt = 0;

                        // Same rebuild-suppression pattern as in the deletion handler: it is
                        // re-enabled on the last grid and reset after the loop.
                        ldBody.GetLadderStorage().SetStopRebuildView(true);

                        foreach (LadderBlockGrid gridData in ladderBlockGrids)
                        {
                            nCnt++;
                            if (nCnt == nGridCount)
                            {
                                ldBody.GetLadderStorage().SetStopRebuildView(false);
                            }

                            // A single translation is used both as the stored block text and as
                            // the indexed text.
                            string strPouLDValue = translator2.Translate(gridData);
                            bool translated = gridData.Translated;

                            ldBody.UpdateBlock(gridData.Id, strPouLDValue, translated, true);

                            List<Id> bodyIdList = new List<Id>();
                            bodyIdList.Add(gridData.Id);
                            double x = ldBody.GetLadderBlockPos(bodyIdList)[0];

                            string sep = ";";
                            string blockId = gridData.Id.ToString();
                            string sep2 = ";";
                            string posString = x.ToString(Indexer_Pos_Format, NumberFormat.DefaultInfo);
                            string scStr = "SC" + sep + posString + sep2 + blockId;
                            ldBody.AddIndexing(scStr + sep + strPouLDValue);

                            funUpdateFlg = true;
                        }
                        ldBody.GetLadderStorage().SetStopRebuildView(false);

                        // The body id joins its SFC POU's list only when at least one grid was
                        // rewritten.
                        if (InitFlg == funUpdateFlg && InitFlg == isBlocking && InitFlg == funBodyIds.TryGetValue(function.Id, out blockingBodyIdList))
                        {
                            ulong key = ldBody.Id;
                            blockingBodyIdList.Add(key);
                        }

                        // For each row id carried by the event, the old (element id, row) label is
                        // looked up. The first missing one sets m_bChanged and stops the scan.
                        // Example: rows 3 and 5 with row 5 missing gives m_bChanged = true.
                        ulong oldLabelId = m_labelProxy.GetEventElementId(args);
                        foreach (string indexRowId in m_labelProxy.GetEventRowIdWithEventType(args))
                        {
                            int rowId = m_labelProxy.GetEventRowID(indexRowId);

                            LabelId labelId = new LabelId(oldLabelId, rowId);
                            LabelInfo labelInfo = platform.GetLabelInfo(labelId);
                            if (null == labelInfo)
                            {
                                m_bChanged = true;
                                break;
                            }
                        }

                        // isFollowup is true on this path, so the body is committed only when
                        // m_bChanged is true.
                        if (isFollowup == m_bChanged)
                        {
                            ldBody.Commit();
                        }
                    }
                }
            }

            // 更新処理終了
            m_StructRelGlobalLabel.Clear();
            // Clears the structure-related label sets so no later event sees stale entries.
            m_StructRelLocalLabels.Clear();

            if (InitFlg == funFlg)
            {
                // Runs once for all SFC POUs whose bodies were visited in the follow-up pass.
                UpdateSfcAfterLabelUpdatedEvent(funBodyIds);
            }

            GC.KeepAlive(this);
            // The handler reports success in every path that completes without throwing.
            return true;
        }
        #endregion
    }
}
