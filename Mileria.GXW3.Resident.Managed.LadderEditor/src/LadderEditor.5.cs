/// <summary>ラダーエディタ常駐機能クラスファイル</summary>
using System;
using static Module1;
using Mileria.GXW3.Resident.Managed.Base;
using System.Collections.Generic;
using System.Diagnostics;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.Resident.Managed.LadderEditor
{
    sealed partial class LadderEditor : IResident
    {
        /// <summary>Labelのリストを取得する</summary>
        /// <param name="element"><span lang="ja">呼出し対象(POU)</span></param>
        /// <param name="elementId"><span lang="ja">呼出し対象(POU)の要素ID</span></param>
        /// <param name="adapter"><span lang="ja">プラットフォームアダプタ</span></param>
        /// <param name="aliasRecords"><span lang="ja">エイリアス情報</span></param>
        /// <returns>List</returns>
        private Dictionary<LABEL_TYPE, HashSet<LabelId>> GetRelatedLabelIdsDictionary(IFbPou element, ulong elementId, PlatformAdapter adapter, out List<Tuple<ulong, int, int>> aliasRecords)
        {
            // 返却用リスト
            Dictionary<LABEL_TYPE, HashSet<LabelId>> outList = new Dictionary<LABEL_TYPE, HashSet<LabelId>>();
            // Every label kind that can be filled gets an empty set up front, so callers can index
            // the result by any of these five kinds even when nothing is found or an early return
            // is taken.
            outList.Add(LABEL_TYPE.GLOBAL, new HashSet<LabelId>());
            outList.Add(LABEL_TYPE.GLOBAL_EVENT_LABEL, new HashSet<LabelId>());
            outList.Add(LABEL_TYPE.GLOBAL_CONDUCTOR_LABEL, new HashSet<LabelId>());
            outList.Add(LABEL_TYPE.GLOBAL_STRUCTURE_MEMBER, new HashSet<LabelId>());
            outList.Add(LABEL_TYPE.LOCAL, new HashSet<LabelId>());

            // The out parameter must be assigned before any return; it stays null when the method
            // returns before the alias lookup, so callers must handle a null list.
            aliasRecords = null;

            List<Tuple<ulong, int, int>> labelIds = new List<Tuple<ulong, int, int>>();

            // ローカルラベルコレクションを取得する
            ILocalLabel localLabelsElement = element.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel) as ILocalLabel;

            // Without a local label collection under the POU there is nothing to search; debug
            // builds stop on the assertion, and the five empty sets are returned.
            if (localLabelsElement == null)
            {
                Debug.Assert(false);
                return outList;
            }

            // ラベルの実定義の情報を取得
            if (!localLabelsElement.GetRelatedSources(out labelIds))
            {
                // If the related definitions cannot be read, the result holds only the empty sets
                // and aliasRecords stays null.
                return outList;
            }

            // An elementId of 0 acts as a wildcard, so every record is taken whatever element owns
            // it; any other value keeps only records whose first item equals it.
            bool isGetParentAll = (0 == elementId);
            List<System.Tuple<ulong, int, int>>.Enumerator it = labelIds.GetEnumerator();
            while (it.MoveNext())
            {
                // Each record is read as (owning element ID, label number, label kind); the first
                // two build the LabelId and the third, cast to LABEL_TYPE, picks the set.
                Tuple<ulong, int, int> idInfo = it.Current;

                // isGetParentAllがtrueか、又はelementIdの一致する実定義を探す
                if ((isGetParentAll == true) || (elementId == idInfo.Item1))
                {
                    HashSet<LabelId> labelIdHashSet = null;
                    // Kinds outside the five prepared keys are not added and only raise an
                    // assertion in debug builds; a record that appears twice collapses into one
                    // entry because the sets hold distinct LabelIds.
                    if (true == outList.TryGetValue((LABEL_TYPE)idInfo.Item3, out labelIdHashSet))
                    {
                        LabelId labelId = new LabelId(idInfo.Item1, idInfo.Item2);
                        labelIdHashSet.Add(labelId);
                    }
                    else
                    {
                        Debug.Assert(false, "Illigal LabelType");
                    }
                }
            }
            // aliasRecords was assigned null earlier in this method, so this branch is entered on
            // every call that gets this far.
            if (aliasRecords == null)
            {
                aliasRecords = new List<Tuple<ulong, int, int>>();
                // When alias IDs cannot be read, only the definitions collected so far are
                // returned.
                if (!localLabelsElement.GetAllAliasLabelIds(out aliasRecords))
                {
                    return outList;
                }
            }

            List<System.Tuple<ulong, int, int>>.Enumerator ite = aliasRecords.GetEnumerator();
            while (ite.MoveNext())
            {
                Tuple<ulong, int, int> idInfo = ite.Current;

                // isGetParentAllがtrueか、又はelementIdの一致する実定義を探す
                if ((isGetParentAll == true) || (elementId == idInfo.Item1))
                {
                    LabelId labelId = new LabelId(idInfo.Item1, idInfo.Item2);
                    // Alias records use the same layout as the definition records; the adapter
                    // resolves each one to its label information so that its type can be examined.
                    LabelInfo alias = adapter.GetLabelInfo(labelId);
                    // Only aliases whose type is a function block type are considered; any other
                    // alias is dropped.
                    if (typeof(FunctionBlockTypeInfo).IsInstanceOfType(alias.LabelType) == true)
                    {
                        Mileria.GXW3.Domain.Managed.Lang.Id pouId = ((FunctionBlockTypeInfo)alias.LabelType).PouId;
                        // An alias is kept only when the element ID of its function block type's
                        // POU equals the ID of the local label element the adapter returns for
                        // this POU; the cast expects that type's Id to be a PouId.
                        if (adapter.GetLocalLabelElementByPouId(element.Id).Id == ((Mileria.GXW3.Domain.Managed.Lang.PouId)pouId).ElementId)
                        {
                            HashSet<LabelId> labelIdHashSet = null;
                            // Same set selection as for definitions: the third item picks the
                            // label kind, and unknown kinds only assert.
                            if (true == outList.TryGetValue((LABEL_TYPE)idInfo.Item3, out labelIdHashSet))
                            {
                                LabelId id = new LabelId(idInfo.Item1, idInfo.Item2);
                                labelIdHashSet.Add(id);
                            }
                            else
                            {
                                Debug.Assert(false, "Illigal LabelType");
                            }

                        }
                    }
                }
            }
            // The result holds the definition IDs plus the qualifying alias IDs, grouped by label
            // kind.
            return outList;
        }

        /// <summary>
        /// DisplayConnectionの数の変更が可能かをチェック
        /// </summary>
        private bool CheckOptionDisplayConnectionNum()
        {
            // Used as the value to skip: bodies whose CompiledFlag equals true are not examined,
            // so only uncompiled bodies are queried.
            bool isCompile = true;

            // Every ladder body under the project root is scanned.
            IElement[] ldBodys = m_ProjectRoot.FindDescendants(Types.LdBody);

            for (int i = 0; i < ldBodys.Length; ++i)
            {
                ILdBody ldBody = (ILdBody)ldBodys[i];
                if (isCompile == ldBody.CompiledFlag)
                {
                    continue;
                }

                using (SafeConnection conn = new SafeConnection(ldBody, false, (int)GetCurrentThreadId()))
                {
                    // The built filter reads "WHERE  ConvTarget = 1" and is handed to the body's
                    // block count query.
                    string condition = "";
                    condition += @"WHERE ";
                    condition += @" ConvTarget = 1";

                    int count = ldBody.GetBlockCount(condition);
                    if (0 != count)
                    {
                        // The first uncompiled body holding any block marked as a conversion
                        // target ends the scan with false; the using block releases the connection
                        // on the way out.
                        return false;
                    }
                }
            }

            // GC Collectexceptionの為KeepAliveをかけておく
            GC.KeepAlive(this);

            // True when every body is compiled or no uncompiled body has a conversion-target
            // block, which includes a project with no ladder bodies.
            return true;
        }

        /// <summary>
        /// 表示オプションの変更に通知
        /// </summary>
        /// <param name="element">AS_No.</param>
        /// <param name="args">AS_No.</param>
        private void ChangedShowOption(IElement element, SignalArgs args)
        {
            // Each signal key is tested per body, so one signal can carry several option changes
            // and each one is applied to every body.
            foreach (ILdBody ldBody in GetLdBodys())
            {
                if (args.ContainsKey("ShowOutline"))
                {
                    // The connection is held while all fold blocks of the body are removed, so the
                    // outline display starts again with nothing folded.
                    using (SafeConnection ldBodyConnection = new SafeConnection(ldBody, true, (int)GetCurrentThreadId()))
                    {
                        Id[] allFoldBlock = ldBody.GetAllFoldBlock();

                        for (int i = 0; i < allFoldBlock.Length; ++i)
                        {
                            // Each returned fold ID is passed on as it is; the as cast yields null
                            // for an entry that is not an Id.
                            Id id = allFoldBlock[i] as Id;
                            ldBody.DeleteFoldBlock(id);
                        }
                    }
                }

                if (args.ContainsKey("DisplayConnectionWidth") || args.ContainsKey("DisplayConnectionNum"))
                {
                    // A change to either the connection width or the connection count recalculates
                    // the scale column width; only a count change also rebuilds the contact count
                    // index.
                    SetDispScaleColWidth(ldBody);

                    if (args.ContainsKey("DisplayConnectionNum"))
                    {
                        ldBody.UpdateContactCountIndexer();
                    }
                }
            }

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// a接点指定をラダーで切り替えを有効にするかの通知
        /// </summary>
        /// <param name="element">AS_No.</param>
        /// <param name="args">AS_No.</param>
        private void ChangedContactInstructionKindSensitiveOption(IElement element, SignalArgs args)
        {
            foreach (ILdBody ldBody in GetLdBodys())
            {
                // Switching this option only refreshes the undo/redo index of every ladder body;
                // nothing else is touched.
                ldBody.UpdateUndoRedoIndexer();
            }

            return;
        }
        /// <summary>
        /// <param name="funPou">AS_No.</param>
        /// <param name="preBlockProc1">変更前ブロック処理</param>
        /// <param name="preBlockProc2">変更後ブロック処理</param>
        /// <param name="element">AS_No.</param>
        /// <param name="args">AS_No.</param>
        /// <returns>AS_No.</returns>
        /// </summary>
        private bool UpdatePouDependencyBlocks(IFunPou funPou,
                                                  PrePouBlockProc preBlockProc1,
                                                  PrePouBlockProc preBlockProc2,
                                                  IElement element, SignalArgs args,
                                                  HashSet<string> history
                                                  )
        {
            // history holds the function names already processed in this chain of calls; a name
            // seen before returns true at once, which stops the recursion when functions use each
            // other in a cycle.
            if (!history.Contains(funPou.Name))
            {
                history.Add(funPou.Name);
                IElement[] array = funPou.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);

                // コンパイル解除
                // なぜここにコンパイル解除の処理を入れているのかと言えば、
                // 一つのラダーで構成されているPOUはUpdatePouDependencyBlocksを実行中にコンパイル解除を行っても
                // 実行後にコンパイル状態から戻されてしまうからと言う他にありえない理由があります
                if (null != array && 0 < array.Length)
                {
                    // Only the first ladder body found is tested and has its compiled flag
                    // cleared; a body that is already uncompiled is left alone.
                    ICompilableData compilableData = array[0] as ILdBody;
                    if (null != compilableData && true == compilableData.CompiledFlag)
                    {
                        compilableData.CompiledFlag = false;
                    }
                }
                System.Collections.Generic.List<ILdBody> prBaseldBodys = GetLdBody(funPou);
                foreach (ILdBody ldBody in prBaseldBodys)
                {
                    using (var conn = new SafeConnection(ldBody, true, (int)GetCurrentThreadId()))
                    {
                        #region PlatformAdapter取得処理
                        // データベースをプロジェクトルートから取得
                        AbstractLabelDatabase labelDatabase = null;
                        // The label database comes from the project root and feeds the adapter
                        // built for this body, whose databases and context drive both translators.
                        CreateOrGetEntityLabelDatabase(ldBody, out labelDatabase);

                        PlatformAdapter aptp = new PlatformAdapter(ldBody.Id, labelDatabase);
                        #endregion

                        #region イントランスレータ取得処理
                        // イントランスレータを取得
                        ScriptToGridTranslator translatorInter
                        = new ScriptToGridTranslator(aptp.LabelDatabase, aptp.FunctionBlockDatabase, aptp.FunctionDatabase, aptp.TranslatorContext);

                        //実体のアウトトランスレータを取得
                        GridToScriptTranslator translatorOut = new GridToScriptTranslator(aptp.TranslatorContext);
                        #endregion

                        // Cleared per body, so that only changes made to this body decide whether
                        // it is committed after the loop.
                        m_bChanged = false;
                        //選択したブロックリストを取得
                        List<LadderBlock> blocks = ldBody.GetBlocksInUseFunctionName(funPou.Name);

                        // count tracks the position in blocks, so view rebuilding, stopped just
                        // before the loop, is switched back on when the last block starts
                        // processing.
                        int count = 0;
                        // ブロック単位（ほぼ一手戻しの単位みたいな感じ）でループ
                        ldBody.GetLadderStorage().SetStopRebuildView(true);
                        foreach (LadderBlock block in blocks)
                        {
                            ++count;
                            if (count == blocks.Count)
                            {
                                ldBody.GetLadderStorage().SetStopRebuildView(false);
                            }
                            if (null != preBlockProc1)
                            {
                                // The first hook runs once per block, before translation, and is
                                // given no grid object.
                                preBlockProc1(element, args, ldBody, aptp, null);
                            }

                            #region スクリプト→グリッドオブジェクト
                            // スクリプト→グリッドオブジェクトへ変換
                            string strData = block.Data;
                            string labelText = PROJECT_ROOT_NAME;
                            Mileria.GXW3.Domain.Managed.Lang.Id blockId = block.Id;
                            // The stored block script is parsed into a grid object, and the
                            // block's Translated value is carried over onto it.
                            LadderBlockGrid gridBlock = translatorInter.Translate(blockId, strData, labelText);

                            gridBlock.Translated = block.Translated;
                            #endregion スクリプト→グリッドオブジェクト

                            #region 関数コンポジットブロックは関数利用箇所の変更を行う

                            // Only function composite blocks whose function is defined are
                            // rewritten; every other block is parsed and left unchanged.
                            if (typeof(FunctionCompositeGrid).IsInstanceOfType(gridBlock) && ((FunctionCompositeGrid)gridBlock).Function.BDefined)
                            {
                                if (null != preBlockProc2)
                                {
                                    //ブロック毎の処理が必要な時に使用
                                    preBlockProc2(element, args, ldBody, aptp, (PouCompositeGrid)gridBlock);
                                    // Set only when the second hook ran; blocks written back
                                    // without a hook do not by themselves cause a commit.
                                    m_bChanged = true;
                                }
                                #region グリッドオブジェクト→スクリプト
                                // グリッドオブジェクト→スクリプトへ変換
                                string strOutData = translatorOut.Translate(gridBlock);

                                //ラダーブロックを変更
                                if (true == IsDeleteFoldBlock(args, false))
                                {
                                    // The signal arguments decide whether the block's fold entry
                                    // is dropped before the block is replaced.
                                    ldBody.DeleteFoldBlock(((FunctionCompositeGrid)gridBlock).Id);
                                }

                                // The regenerated script replaces the block stored under the same
                                // ID.
                                ldBody.UpdateBlock(((FunctionCompositeGrid)gridBlock).Id, strOutData, false, true);
                                #endregion グリッドオブジェクト→スクリプト

                                #region インデックス登録（バイナリ比較時に内部IDが表に出るのを防ぐためにインデックス登録は内部ID順から行単位へ変更）
                                //SC;LINE_POS;id;ExpressionScriptの順で保存する
                                string afterExpressionScript = strOutData;
                                string afterId = ((FunctionCompositeGrid)gridBlock).Id.ToString();
                                string ScleenPositionStr = block.Pos.ToString(Indexer_Pos_Format, Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                                string strInsertReverseBlockData;
                                // The index entry is keyed by screen position instead of internal
                                // ID, shaped as "SC;" + formatted position + ";" + block ID + ";"
                                // + new script, and is then added to the body's index.
                                strInsertReverseBlockData = @"SC;" + ScleenPositionStr + ";" + afterId + ";" + afterExpressionScript;
                                ldBody.AddIndexing(strInsertReverseBlockData);
                                #endregion インデックス登録
                                // The nested calls below reset m_bChanged for their own bodies, so
                                // the value for this body is saved here and restored afterwards.
                                bool bChangedSaved = m_bChanged;
                                // When this body belongs to another function, the places that use
                                // that function are updated too, sharing the same history so that
                                // no function is visited twice.
                                if (typeof(IFunPou).IsInstanceOfType(ldBody.Parent))
                                {
                                    //自分より親が関数の場合は関数を再帰的に呼ぶ
                                    if (false == UpdatePouDependencyBlocks((IFunPou)ldBody.Parent, null, null, element, args, history))
                                    {
                                        // On failure the work done so far is committed and view
                                        // rebuilding is switched back on before returning false.
                                        ldBody.Commit();
                                        ldBody.GetLadderStorage().SetStopRebuildView(false);
                                        return false;
                                    }
                                    // Rebuilding is stopped again after the nested call, since
                                    // that call switches it back on for its own bodies.
                                    ldBody.GetLadderStorage().SetStopRebuildView(true);
                                }
                                else if (typeof(IFbPou).IsInstanceOfType(ldBody.Parent))
                                {
                                    // ブロック内の実体の行数の合計が32Kを超えているブロックを持つ
                                    // FBから常駐実行を実施することで発生する32K行限界のエラーを防ぐ為
                                    // event_FbDependencyAddress.AddressRevisionのUpdatePouDependencyBlocksから
                                    // event_FbDependencyAddress.AddressRevisionのUpdatePouDependencyBlocksを
                                    // 呼ばないようにする。
                                    HashSet<string> hash = new HashSet<string>();
                                    // A fresh history and label list are handed to the function
                                    // block overload for each such block, instead of the history
                                    // of this call.
                                    List<Mileria.GXW3.Domain.Managed.Lang.LabelId> fbBlockLabelUseCount = new List<Mileria.GXW3.Domain.Managed.Lang.LabelId>();
                                    if (false == UpdatePouDependencyBlocks((IFbPou)ldBody.Parent, null, null, element, args, fbBlockLabelUseCount, hash))
                                    {
                                        ldBody.Commit();
                                        ldBody.GetLadderStorage().SetStopRebuildView(false);
                                        return false;
                                    }
                                    ldBody.GetLadderStorage().SetStopRebuildView(true);
                                }
                                // Restores this body's change flag after the nested update.
                                m_bChanged = bChangedSaved;
                            }
                            #endregion 関数コンポジットブロックは関数利用箇所の変更を行う
                        }

                        // Switched on again here as well, because a nested call on the last block,
                        // or an empty block list, leaves rebuilding stopped.
                        ldBody.GetLadderStorage().SetStopRebuildView(false);
                        if (true == m_bChanged)
                        {
                            // Committed only when at least one block passed through the second
                            // hook; otherwise the body is not committed here.
                            ldBody.Commit();
                        }
                    }
                }
                GC.KeepAlive(this);
                return true;
            }
            return true;
        }
    }
}
