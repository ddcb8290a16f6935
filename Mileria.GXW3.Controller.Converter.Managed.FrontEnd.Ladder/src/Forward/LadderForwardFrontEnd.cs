/*
 * Translates stored ladder blocks into MIL and stores either the MIL or error annotations in the
 * MIL storage. The entry points read blocks in batches of up to iDBAccessNumber and pass each
 * batch to OmitEmptyBlock. OmitEmptyBlock parses every block to a grid, decides which empty
 * circuit blocks to drop, and merges a pointer-only block with the circuit-only block after it.
 * Each remaining block then goes through ConvertBlock or ConvertBlockForMelsapl: edit grid to
 * grid, grid to tree, tree to MIL, then the argument, SFC zoom and block checkers, where any
 * failure stores an error annotation in place of the MIL. NormalizationGrid writes the script
 * regenerated from the tree back to the ladder storage and adds an index entry; afterwards dropped
 * blocks are deleted and convert-target flags are written. The translators and checkers built in
 * the constructor are shared by every call, so an option one entry point sets on them stays set
 * for later calls.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    /// <summary>
    /// ラダー→MIL翻訳フロントエンド
    /// </summary>
    internal partial class LadderForwardFrontEnd
    {
        /// <summary>プラットフォームアダプタインスタンス</summary>
        protected PlatformAdapter PlatformAdapter;
        /// <summary>SCRIPT→GRIDトランスレータ </summary>
        private ScriptToGridTranslator s2g;
        /// <summary>GRID→TREEトランスレータ </summary>
        private GridToTreeTranslator g2t;
        /// <summary>TREE→MILトランスレータ </summary>
        protected TreeToMilTranslator t2m;
        /// <summary>TREE→GRIDトランスレータ </summary>
        private TreeToGridTranslator t2g;
        /// <summary>GRID→SCRIPTトランスレータ </summary>
        private GridToScriptTranslator g2s;
        /// <summary>MILチェッカ</summary>
        private MilArgumentChecker m_milArgCheker;
        /// <summary>SFCズーム一貫性チェッカ</summary>
        private SFCZoomChecker m_sfcZoomChecker;
        /// <summary>ブロックデータ取得用Entityプロバイダ</summary>
        private EntityProvider EntityProvider = new EntityProvider();

        // -------- ローカルメンバー
        /// <summary>任意型基底命令パターン 16bit</summary>
        private const string Any16AddString = "__16";
        /// <summary>任意型基底命令パターン 32bit</summary>
        private const string Any32AddString = "__32";
        /// <summary>変換対象命令</summary>
        private List<string> m_labelTypeReplaceOPList = new List<string>();
        /// <summary>MIL命令文字列のスペースの区切り文字</summary>
        private const string MilOprSpStrig = "__";
        /// <summary>GRID編集用GRIDトランスレータ</summary>
        private EditGridToGridTranslator m_editGrid2GridTrans;

        /// <summary>
        /// 一回のDBアクセスで取得するブロック数
        /// </summary>
        private static readonly int iDBAccessNumber = 50;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pad">プラットフォームアダプタインスタンス</param>
        internal LadderForwardFrontEnd(PlatformAdapter pad)
        {
            // Every translator and checker is built on the one adapter. The argument checker
            // starts on the cached label database. The PLC-read and Melsapl entry points replace
            // it with a checker on the plain LabelDatabase when their root name is not "Project".
            this.PlatformAdapter = pad;

            this.s2g = new ScriptToGridTranslator(pad.LabelDatabase, pad.FunctionBlockDatabase, pad.FunctionDatabase, pad.TranslatorContext);
            this.g2t = new GridToTreeTranslator(pad);
            this.t2m = new TreeToMilTranslator(pad);
            this.t2g = new TreeToGridTranslator(pad);
            this.g2s = new GridToScriptTranslator(pad.TranslatorContext);
            this.m_editGrid2GridTrans = new EditGridToGridTranslator(pad);
            this.m_milArgCheker = new MilArgumentChecker(pad.CachedLabelDatabase, pad.GetPouFunctionMode());
            // This assignment replaces whatever option set the checker started with. The PLC-read
            // and Melsapl paths later OR IgnoreCheckFunctionMode onto this same field, and no
            // shown code clears that bit again.
            this.m_milArgCheker.m_lCheckerOption = MilArgumentChecker.lOptionAllowedIntAryInput;
            this.m_sfcZoomChecker = new SFCZoomChecker(pad.GetPouFunctionMode());
            // These four operators drive LabelTypeReplaceOPCheck and the three label-type
            // rewrites. The rewrites compare them against upper-cased operator text, so the
            // entries are kept upper case. An operator matches an entry either exactly or as that
            // entry followed by the "__" separator, as in "OUT__16".
            m_labelTypeReplaceOPList.Add("RST");
            m_labelTypeReplaceOPList.Add("OUTHS");
            m_labelTypeReplaceOPList.Add("OUTH");
            m_labelTypeReplaceOPList.Add("OUT");
        }

        /// <summary>
        /// 翻訳
        /// </summary>
        internal void TranslateAll()
        {
            // This is a full rebuild: the MIL table is created and emptied. Every block is then
            // translated from scratch and inserted, never updated.
            ILadderStorage ls = this.PlatformAdapter.LadderStorage;
            IMilStorage ms = this.PlatformAdapter.MilStorage;
            List<Id> BlockList;
            HashSet<Id> omitBlockIdList = new HashSet<Id>();

            try
            {
                this.PlatformAdapter.OpenLadder(ls);
                this.PlatformAdapter.OpenMil(ms);
                // The MIL cache is prepared here, as TranslateParts also does; the PLC-read and
                // Melsapl paths skip this step.
                ms.PrepareMilCache();
                ms.CreateTable();
                ms.Clear();
                // Blocks already marked deleted are purged before the block count and the batched
                // reads below.
                ls.ClearDeletedBlocks();
                BlockList = new List<Id>();
                // omitBlockIdList gathers, across all batches, the ids of dropped empty blocks and
                // of circuit blocks absorbed by a pointer-only block. BlockList gathers the ids
                // that NormalizationGrid found flagged as convert targets.
                ConvertBlockForTranslateAll(ls, ms, ref omitBlockIdList, ref BlockList);

                // 空ブロック対応
                if (omitBlockIdList.Count != 0)
                {
                    // Each omitted block's position is read before DeleteBlock, because the "DE;"
                    // index entry needs it. The position is written with ten integer and eight
                    // fraction digits through the NumberFormat.DefaultInfo provider, so 12.5
                    // becomes "0000000012.50000000".
                    foreach (Id id in omitBlockIdList)
                    {
                        List<double> posli = ls.GetLadderBlockPos(new List<Id> { id });
                        ls.DeleteBlock(id);
                        PlatformAdapter.AddIndexing("DE;" + posli[0].ToString("0000000000.00000000", NumberFormat.DefaultInfo) + ";" + id.ToString());
                    }
                    // ClearDeletedBlocks runs a second time so the blocks just deleted are purged
                    // before the commit.
                    ls.ClearDeletedBlocks();
                }
                if (BlockList != null) // TargetFlagクリア
                {
                    // The existing comment marks this call as clearing the target flag of every
                    // block queued in BlockList during conversion.
                    ls.SetConvertTargetFlags(BlockList);
                }

                // The MIL storage is committed before the ladder storage, and ResetNumberPos runs
                // only after both commits succeed.
                ms.Commit();
                ls.Commit();
                ls.ResetNumberPos();

            }
            finally
            {
                // Both storages are closed even when translation throws. An exception raised while
                // closing is swallowed, so the exception from the try block, if any, is the one
                // that propagates.
                try
                {
                    ms.Close();
                    ls.Close();
                }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// 翻訳(フル 全ブロック出力)
        /// </summary>
        protected void ConvertBlockForTranslateAll(ILadderStorage ls, IMilStorage ms, ref HashSet<Id> omitBlockIdList, ref List<Id> BlockList)
        {
            // The batch limit is iDBAccessNumber except for the last batch, which takes the
            // remainder. With 120 blocks, counter is 0, 50 and 100 on each pass, iBLoopCount is 0,
            // 1 and 2, and the third read takes 120 - 100 = 20. OmitEmptyBlock can advance counter
            // further when it reads ahead, and the next pass recomputes the limit from the new
            // value.
            int iLoopLim = iDBAccessNumber;
            int iBLoopCount = 0;
            // The count with an empty filter is the total the loop reads up to. An empty storage
            // still makes one pass with a limit of 0, and OmitEmptyBlock then finds nothing.
            int iAllBlockCount = ls.GetBlockCount("");
            int counter = 0;
            List<Tuple<Id, double>> updatePos = new List<Tuple<Id, double>>();

            do
            {
                iBLoopCount = counter / iDBAccessNumber;
                if (iDBAccessNumber > (iAllBlockCount - (iBLoopCount * iDBAccessNumber)))
                {
                    iLoopLim = iAllBlockCount - (iBLoopCount * iDBAccessNumber);
                }

                List<LadderBlock> loadedBlockList = ls.GetAllBlockItemList(counter, iLoopLim);
                counter += iLoopLim;

                //空ブロックを取得する
                Dictionary<Id, LadderBlockGrid> gridModelCacheTable = null;
                Dictionary<Id, Id> joinedIdDictionay = new Dictionary<Id, Id>();
                // OmitEmptyBlock caches a grid for every block in the batch, including blocks it
                // read ahead and appended to loadedBlockList. It adds to the shared omit set and
                // records joins in joinedIdDictionay, which is new for each batch. As a result, a
                // pointer-only block can only absorb a circuit block that lands in the same,
                // possibly extended, batch.
                OmitEmptyBlock(ref loadedBlockList, iAllBlockCount, ref counter, ref omitBlockIdList, out gridModelCacheTable, ref joinedIdDictionay);

                var wcl = loadedBlockList.Where(e => e.BlockType != 1 &&
                                            e.BlockType != 2 &&
                                            e.BlockType != 3);

                // The transition count is reset on each batch. It is the number of blocks in this
                // batch whose BlockType is not 1, 2 or 3, less every omitted id gathered so far,
                // including ids from earlier batches. For example, 50 blocks with 4 of types 1 to
                // 3 and 2 omitted ids give 44.
                PlatformAdapter.iBlockCountForTransition = wcl.Count() - omitBlockIdList.Count();

                foreach (LadderBlock blockItem in loadedBlockList)
                {
                    if (omitBlockIdList.Contains(blockItem.Id)) //空ブロックリストに含まれているなら処理しない
                    {
                        continue;
                    }
                    // The lookup is by value because the dictionary maps the surviving
                    // pointer-only id to the absorbed id. The absorbed circuit is already part of
                    // the pointer-only block's grid, which is translated under that block's own
                    // id.
                    if (joinedIdDictionay.ContainsValue(blockItem.Id)) //吸収されたデータは翻訳しない
                    {
                        continue;
                    }

                    Id id = blockItem.Id;
                    bool bTranslateShortcut = false;
                    // The shortcut flag starts false and bUpdate is false, so every block is fully
                    // translated and inserted. The cache lookup by id finds an entry because
                    // CreateOmitInfo stored a grid for every loaded block.
                    ConvertBlock(ls, ms, blockItem, gridModelCacheTable[id], ref BlockList, false, ref bTranslateShortcut, ref omitBlockIdList, updatePos, joinedIdDictionay);
                }
            } while (counter < iAllBlockCount);
        }

        /// <summary>
        /// 翻訳(簡易版 プロジェクトブロックのみ出力)
        /// </summary>
        internal void TranslateAllForPLCRead(string szRootName = "Project")
        {
            // This is the TranslateAll flow with ConvertBlockForTranslateAll written inline. The
            // root name is passed on to the script parser, the label-type rewrite and the MIL
            // translator, and the MIL cache is not prepared.
            ILadderStorage ls = this.PlatformAdapter.LadderStorage;
            IMilStorage ms = this.PlatformAdapter.MilStorage;

            // 単純変換ルート目が分割比較ではないならば
            if ("Project" != szRootName)
            {
                // For a root other than "Project", the argument checker is rebuilt on the
                // non-cached LabelDatabase and replaces the shared field. Later calls of any entry
                // point therefore use this new instance.
                this.m_milArgCheker = new MilArgumentChecker(this.PlatformAdapter.LabelDatabase, this.PlatformAdapter.GetPouFunctionMode());
                this.m_milArgCheker.m_lCheckerOption = MilArgumentChecker.lOptionAllowedIntAryInput;
            }
            // IgnoreCheckFunctionMode is ORed in on every call and stays set on the shared checker
            // after this method returns.
            m_milArgCheker.m_lCheckerOption |= MilArgumentChecker.IgnoreCheckFunctionMode;

            List<Id> BlockList;
            HashSet<Id> omitBlockIdList = new HashSet<Id>();
            int iLoopLim;
            int iBLoopCount;
            int iAllBlockCount;
            int counter;

            try
            {
                this.PlatformAdapter.OpenLadder(ls);
                this.PlatformAdapter.OpenMil(ms);
                ms.CreateTable();
                ms.Clear();
                iLoopLim = iDBAccessNumber;
                iBLoopCount = 0;
                // The purge before reading uses ClearDeletedBlocksForPLCRead. The purge after
                // deleting omitted blocks uses ClearDeletedBlocks, as the other entry points do.
                ls.ClearDeletedBlocksForPLCRead();
                iAllBlockCount = ls.GetBlockCount("");
                counter = 0;
                BlockList = new List<Id>();
                List<Tuple<Id, double>> updatePos = new List<Tuple<Id, double>>();

                do
                {
                    iBLoopCount = counter / iDBAccessNumber;
                    if (iDBAccessNumber > (iAllBlockCount - (iBLoopCount * iDBAccessNumber)))
                    {
                        iLoopLim = iAllBlockCount - (iBLoopCount * iDBAccessNumber);
                    }

                    List<LadderBlock> loadedBlockList = ls.GetAllBlockItemList(counter, iLoopLim);
                    counter += iLoopLim;

                    //空ブロックを取得する
                    Dictionary<Id, LadderBlockGrid> gridModelCacheTable = null;
                    Dictionary<Id, Id> joinedIdDictionay = new Dictionary<Id, Id>();
                    // szRootName reaches CreateOmitInfo, so every script in the batch is parsed
                    // for that root.
                    OmitEmptyBlock(ref loadedBlockList, iAllBlockCount, ref counter, ref omitBlockIdList, out gridModelCacheTable, ref joinedIdDictionay, szRootName);

                    var wcl = loadedBlockList.Where(e => e.BlockType != 1 &&
                        e.BlockType != 2 &&
                        e.BlockType != 3);

                    PlatformAdapter.iBlockCountForTransition = wcl.Count() - omitBlockIdList.Count();

                    foreach (LadderBlock blockItem in loadedBlockList)
                    {
                        if (omitBlockIdList.Contains(blockItem.Id)) //空ブロックリストに含まれているなら処理しない
                        {
                            continue;
                        }
                        if (joinedIdDictionay.ContainsValue(blockItem.Id)) //吸収されたデータは翻訳しない
                        {
                            continue;
                        }


                        Id id = blockItem.Id;
                        bool bTranslateShortcut = false;
                        // dbChgPos is -1, so no positions are recorded. Because the shortcut flag
                        // is false, every block is translated and inserted.
                        ConvertBlock(ls, ms, blockItem, gridModelCacheTable[id], ref BlockList, false, ref bTranslateShortcut, ref omitBlockIdList, updatePos, joinedIdDictionay, -1, szRootName);
                    }
                } while (counter < iAllBlockCount);

                // 空ブロック対応
                if (omitBlockIdList.Count != 0)
                {
                    foreach (Id id in omitBlockIdList)
                    {
                        List<double> posli = ls.GetLadderBlockPos(new List<Id> { id });
                        ls.DeleteBlock(id);
                        PlatformAdapter.AddIndexing("DE;" + posli[0].ToString("0000000000.00000000", NumberFormat.DefaultInfo) + ";" + id.ToString());
                    }
                    ls.ClearDeletedBlocks();
                }
                if (BlockList != null) // TargetFlagクリア
                {
                    ls.SetConvertTargetFlags(BlockList);
                }

                // Here too the MIL storage is committed first, then the ladder storage, then
                // ResetNumberPos.
                ms.Commit();
                ls.Commit();
                ls.ResetNumberPos();
            }
            finally
            {
                try
                {
                    ms.Close();
                    ls.Close();
                }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// 翻訳(簡易版 プロジェクトブロックのみ出力)
        /// Melsapl用改訂モードを反映
        /// </summary>
        internal void TranslateAllForMelsapl(string szRootName = "Project")
        {
            // This path is like TranslateAllForPLCRead, but blocks go through
            // ConvertBlockForMelsapl. Each loaded block's ConvTarget value is also recorded so the
            // convert-target flags can be written back after translation.
            ILadderStorage ls = this.PlatformAdapter.LadderStorage;
            IMilStorage ms = this.PlatformAdapter.MilStorage;

            // 単純変換ルート目が分割比較ではないならば
            if ("Project" != szRootName)
            {
                this.m_milArgCheker = new MilArgumentChecker(this.PlatformAdapter.LabelDatabase, this.PlatformAdapter.GetPouFunctionMode());
                this.m_milArgCheker.m_lCheckerOption = MilArgumentChecker.lOptionAllowedIntAryInput;
            }
            m_milArgCheker.m_lCheckerOption |= MilArgumentChecker.IgnoreCheckFunctionMode;

            List<Id> BlockList;
            HashSet<Id> omitBlockIdList = new HashSet<Id>();
            int iLoopLim;
            int iBLoopCount;
            int iAllBlockCount;
            int counter;

            try
            {
                this.PlatformAdapter.OpenLadder(ls);
                this.PlatformAdapter.OpenMil(ms);
                ms.CreateTable();
                ms.Clear();
                iLoopLim = iDBAccessNumber;
                iBLoopCount = 0;
                ls.ClearDeletedBlocksForPLCRead();
                iAllBlockCount = ls.GetBlockCount("");
                counter = 0;
                BlockList = new List<Id>();

                // cpyList splits block ids by their ConvTarget value at classification time. That
                // is after OmitEmptyBlock has set the flag on pointer-only blocks that absorbed a
                // circuit, and before ConvertBlockForMelsapl's label-type rewrite can set it. Both
                // keys are created up front so the indexer always finds a list.
                Dictionary<bool, List<Id>> cpyList = new Dictionary<bool, List<Id>>();
                cpyList[true] = new List<Id>();
                cpyList[false] = new List<Id>();
                List<Tuple<Id, double>> updatePos = new List<Tuple<Id, double>>();

                do
                {
                    iBLoopCount = counter / iDBAccessNumber;
                    if (iDBAccessNumber > (iAllBlockCount - (iBLoopCount * iDBAccessNumber)))
                    {
                        iLoopLim = iAllBlockCount - (iBLoopCount * iDBAccessNumber);
                    }

                    List<LadderBlock> loadedBlockList = ls.GetAllBlockItemList(counter, iLoopLim);
                    counter += iLoopLim;

                    //空ブロックを取得する
                    Dictionary<Id, LadderBlockGrid> gridModelCacheTable = null;
                    Dictionary<Id, Id> joinedIdDictionay = new Dictionary<Id, Id>();
                    OmitEmptyBlock(ref loadedBlockList, iAllBlockCount, ref counter, ref omitBlockIdList, out gridModelCacheTable, ref joinedIdDictionay, szRootName);

                    var wcl = loadedBlockList.Where(e => e.BlockType != 1 &&
                        e.BlockType != 2 &&
                        e.BlockType != 3);

                    PlatformAdapter.iBlockCountForTransition = wcl.Count() - omitBlockIdList.Count();

                    foreach (LadderBlock blockItem in loadedBlockList)
                    {
                        // 改行付与フラグをコピー対象リストに分類する
                        cpyList[blockItem.ConvTarget].Add(blockItem.Id);

                        // Classification happens before the omit and join tests, so dropped and
                        // absorbed blocks are listed in cpyList too.
                        if (omitBlockIdList.Contains(blockItem.Id)) //空ブロックリストに含まれているなら処理しない
                        {
                            continue;
                        }
                        if (joinedIdDictionay.ContainsValue(blockItem.Id)) //吸収されたデータは翻訳しない
                        {
                            continue;
                        }

                        Id id = blockItem.Id;
                        bool bTranslateShortcut = false;
                        // Passing -1 turns off position recording, and ConvertBlockForMelsapl
                        // inserts every block rather than updating it.
                        ConvertBlockForMelsapl(ls, ms, blockItem, gridModelCacheTable[id], ref BlockList, ref bTranslateShortcut, ref omitBlockIdList, updatePos, joinedIdDictionay, -1, szRootName);
                    }
                } while (counter < iAllBlockCount);

                // 空ブロック対応
                if (omitBlockIdList.Count != 0)
                {
                    foreach (Id id in omitBlockIdList)
                    {
                        List<double> posli = ls.GetLadderBlockPos(new List<Id> { id });
                        ls.DeleteBlock(id);
                        PlatformAdapter.AddIndexing("DE;" + posli[0].ToString("0000000000.00000000", NumberFormat.DefaultInfo) + ";" + id.ToString());
                    }
                    ls.ClearDeletedBlocks();
                }
                // Flags are written in three steps. BlockList and the false list go through
                // SetConvertTargetFlags first, and the true list goes through
                // SetConvertTargetFlagsToTarget last. An id that is both in BlockList and was
                // flagged when loaded therefore ends with the target flag on.
                if (BlockList != null) // TargetFlagクリア
                {
                    ls.SetConvertTargetFlags(BlockList);
                }

                if (cpyList != null)
                {
                    List<Id> reqNotCpyList = null; // 改行付与フラグ: RequestNotCopy
                    reqNotCpyList = cpyList[false];
                    if (reqNotCpyList != null && 0 < reqNotCpyList.Count)
                    {
                        ls.SetConvertTargetFlags(reqNotCpyList); // 改行付与フラグ: TargetFlagクリア
                    }
                    reqNotCpyList = cpyList[true];
                    if (reqNotCpyList != null && 0 < reqNotCpyList.Count)
                    {
                        ls.SetConvertTargetFlagsToTarget(reqNotCpyList); // 改行付与フラグ: TargetFlagオン
                    }
                }
                ms.Commit();
                ls.Commit();
                ls.ResetNumberPos();
            }
            finally
            {
                try
                {
                    ms.Close();
                    ls.Close();
                }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// 差分翻訳
        /// </summary>
        internal void TranslateParts(ILadderStorage ls, IMilStorage ms, ref List<Guid> ChangeBlockIdList, ref List<Guid> DeleteBlockIdList)
        {
            // This is incremental translation on storages the caller owns; nothing here opens,
            // commits or closes them. A block keeps its stored MIL only when it is translated, not
            // a convert target, before the renumber position and already present in the MIL
            // storage. ChangeBlockIdList is appended to, and DeleteBlockIdList is rebuilt, with
            // Guid forms of the ids.
            List<Id> BlockList = new List<Id>();
            List<Id> DeleteBlkIDList = new List<Id>();
            List<Id> MilIdList = new List<Id>();
            List<Id> DeleteFunBlkIDList = new List<Id>();

            HashSet<Id> omitBlockIdList = new HashSet<Id>();

            // できるだけ早くキャッシュを生成したい
            ms.PrepareMilCache();

            // Deleted ids are read before ClearDeletedBlocks purges them, and their MIL is
            // removed. MilIdList is read after that removal, so it lists only blocks that still
            // have MIL; it later decides per block between Update and Insert.
            DeleteBlkIDList = ls.GetDeletedBlockIdList();
            ls.ClearDeletedBlocks();
            ms.Delete(DeleteBlkIDList);
            MilIdList = ms.GetBlockIdList();

            // DeleteBlockIdList is cleared and rebuilt here, while ChangeBlockIdList is only
            // appended to. Each Id is converted through its text; Guid.TryParse yields Guid.Empty
            // when the text is not a GUID.
            DeleteBlockIdList.Clear();
            for (int i = 0; i < DeleteBlkIDList.Count; i++)
            {
                Guid id;
                Guid.TryParse(DeleteBlkIDList[i].ToString(), out id);
                DeleteBlockIdList.Add(id);
            }

            var iAccessNum = iDBAccessNumber;
            int iLoop = 0;
            var iBlockNum = ls.GetBlockCount("");
            var iCounter = 0;
            int iBlockCount = iBlockNum;
            // renumberpos becomes ConvertBlock's dbChgPos. Blocks at or after it are always
            // retranslated, and their id and position go to UpdateStepInfoPos after the loop.
            double renumberpos = ls.GetRenumberPos();

            //＠WinActionFlow実装前は、遷移元PIも戻値数に計上されていたが、
            //改修後は遷移元PIは戻り値数として計上されないため、
            //改修前と同じようにするために、引算を行っている。
            ulong ullongmode = this.PlatformAdapter.GetFunctionMode() & FunctionMode.SfcTransition;

            // iBlockCount is the storage-wide base for iBlockCountForTransition. With 30 blocks, 2
            // statement blocks and 3 NOP blocks it is 25; outside SFC transition mode it stays at
            // the full count.
            if (FunctionMode.SfcTransition == ullongmode)
            {
                iBlockCount = iBlockNum
                    - (ls.GetStatementBlockIDs()).Count()
                    - (ls.GetAllNopBlockItemsList()).Count();
            }

            List<Tuple<Id, double>> updatePos = new List<Tuple<Id, double>>();

            do
            {
                iLoop = iCounter / iDBAccessNumber;
                if (iDBAccessNumber > (iBlockNum - (iLoop * iDBAccessNumber)))
                {
                    iAccessNum = iBlockNum - (iLoop * iDBAccessNumber);
                }

                var blockItems = ls.GetAllBlockItemList(iCounter, iAccessNum);
                iCounter += iAccessNum;

                // An empty read jumps straight to the loop test with iCounter already advanced.
                if (blockItems.Count == 0)
                {
                    continue;
                }

                //空ブロックを取得する
                Dictionary<Id, LadderBlockGrid> gridModelCacheTable = null;
                Dictionary<Id, Id> joinedIdDictionay = new Dictionary<Id, Id>();
                OmitEmptyBlock(ref blockItems, iBlockNum, ref iCounter, ref omitBlockIdList, out gridModelCacheTable, ref joinedIdDictionay);

                // Unlike the full paths, the transition count here comes from the storage-wide
                // figure, less every id omitted so far, not from a per-batch filter.
                PlatformAdapter.iBlockCountForTransition = iBlockCount - omitBlockIdList.Count();

                foreach (LadderBlock blockItem in blockItems)
                {
                    if (omitBlockIdList.Contains(blockItem.Id)) //空ブロックリストに含まれているなら処理しない
                    {
                        continue;
                    }
                    if (joinedIdDictionay.ContainsValue(blockItem.Id)) //吸収されたデータは翻訳しない
                    {
                        continue;
                    }

                    Id id = blockItem.Id;
                    // bTranslateShortcut goes in true and comes back false when the shortcut test
                    // itself failed. bUpdate is true when the block already has MIL; that both
                    // allows the early return and makes ConvertBlock store through Update.
                    bool bTranslateShortcut = true;
                    ConvertBlock(ls, ms, blockItem, gridModelCacheTable[id], ref BlockList, MilIdList.Contains(id), ref bTranslateShortcut, ref omitBlockIdList, updatePos, joinedIdDictionay, renumberpos);

                    // A block retranslated only because it lies at or after renumberpos, or
                    // because it has no MIL yet, keeps the flag true and is not listed here.
                    if (!bTranslateShortcut)
                    {
                        Guid guid;
                        Guid.TryParse(id.ToString(), out guid);
                        ChangeBlockIdList.Add(guid);
                    }
                }
            } while (iCounter < iBlockNum);

            // Positions gathered for blocks at or after renumberpos are handed over once, after
            // all batches are done.
            this.PlatformAdapter.UpdateStepInfoPos(updatePos);

            // 空ブロック対応
            if (omitBlockIdList.Count != 0)
            {
                // Omitted blocks are deleted from the ladder storage, indexed with "DE;" and
                // reported in DeleteBlockIdList. Their MIL is then removed in one call, since an
                // earlier translation may have stored some.
                foreach (Id id in omitBlockIdList)
                {
                    List<double> posli = ls.GetLadderBlockPos(new List<Id> { id });
                    ls.DeleteBlock(id);
                    PlatformAdapter.AddIndexing("DE;" + posli[0].ToString("0000000000.00000000", NumberFormat.DefaultInfo) + ";" + id.ToString());

                    DeleteFunBlkIDList.Add(id);
                    Guid guid;
                    Guid.TryParse(id.ToString(), out guid);
                    DeleteBlockIdList.Add(guid);
                }
                ls.ClearDeletedBlocks();
                ms.Delete(DeleteFunBlkIDList);
            }
            if (BlockList != null) // TargetFlagクリア
            {
                ls.SetConvertTargetFlags(BlockList);
            }
        }

        /// <summary>
        /// 空ブロックを外す処理します。
        /// </summary>
        /// <param name="loadedBlockList">取得したブロックした一覧</param>
        /// <param name="iLimit">限界数</param>
        /// <param name="iBLoopCount">取得ブロック総数</param>
        /// <param name="omitBlockList">省略するブロック一覧(返却用)</param>
        /// <param name="gridModelCacheTable">GridModelキャッシュ一覧</param>
        /// <param name="joinedIdDictionary">Key:変更後Id,Value:変更前Id</param>
        private void OmitEmptyBlock(ref List<LadderBlock> loadedBlockList, int iLimit, ref int iBLoopCount, ref HashSet<Id> omitBlockList, out Dictionary<Id, LadderBlockGrid> gridModelCacheTable, ref Dictionary<Id, Id> joinedIdDictionary, string szRootName = "Project")
        {
            // The batch is processed as a whole because both the omit and the join decision depend
            // on neighbouring blocks. iBLoopCount is the caller's read counter and iLimit the
            // total block count. If the batch ends on a type 0 block without a circuit, or on a
            // type 1 or 2 block, the decision depends on what follows. In that case another
            // iDBAccessNumber blocks are appended to the caller's list, and the counter grows by
            // the number actually read.
            ILadderStorage ls = this.PlatformAdapter.LadderStorage;
            gridModelCacheTable = new Dictionary<Id, LadderBlockGrid>();

            LinkedList<Tuple<Id/*ExtinctionID*/, int/*BlockType*/, bool/*HasCircuit*/, bool/*HasPointer*/>> omitInfo = new LinkedList<Tuple<Id, int, bool, bool>>();

            // The loop has no exit test of its own. It breaks only when counter has passed the
            // list and no read-ahead is needed or possible. After a read-ahead, the same counter
            // value is processed again, now against the longer list.
            for (int counter = 0; ; counter++)
            {
                if ((loadedBlockList.Count <= counter) && (null != omitInfo.Last)
                    && (((0 == omitInfo.Last.Value.Item2) && (omitInfo.Last.Value.Item3 != true))
                    || (1 == omitInfo.Last.Value.Item2)
                    || (2 == omitInfo.Last.Value.Item2))
                    && (iBLoopCount < iLimit))
                {
                    List<LadderBlock> add = ls.GetAllBlockItemList(iBLoopCount, iDBAccessNumber);
                    iBLoopCount += add.Count;

                    loadedBlockList.AddRange(add);
                }
                else if (loadedBlockList.Count <= counter)
                {
                    break;
                }

                CreateOmitInfo(counter, ref loadedBlockList, ref omitInfo, ref gridModelCacheTable, szRootName);
            }

            // Decisions wait until all read-ahead is done, so each node's neighbours are known
            // within this call.
            DecisionOmitEmptyBlock(omitInfo, ref loadedBlockList, ref omitBlockList, ref gridModelCacheTable, ref joinedIdDictionary);
        }

        /// <summary>
        /// 省略情報を作成する
        /// </summary>
        /// <param name="counter">ブロックのOffset番号</param>
        /// <param name="loadedBlockList">取得したブロックした一覧</param>
        /// <param name="omitInfo">省略情報(返却用)</param>
        /// <param name="gridModelCacheTable">GridModelキャッシュ一覧</param>
        private void CreateOmitInfo(int counter, ref List<LadderBlock> loadedBlockList, ref LinkedList<Tuple<Id, int, bool, bool>> omitInfo, ref Dictionary<Id, LadderBlockGrid> gridModelCacheTable, string szRootName = "Project")
        {
            // Every block gets a grid in the cache, whatever its type, so callers can look up any
            // loaded id. A script that the parser rejects with CommonException is cached as a 1x1
            // BrokenCodeBlockGrid with an empty MIL sequence.
            LadderBlock blockItem = loadedBlockList[counter];

            LadderBlockGrid g = null;
            try
            {
                g = s2g.Translate(blockItem.Id, blockItem.Data, szRootName);
            }
            catch (CommonException)
            {
                if (null == g)
                {
                    g = new BrokenCodeBlockGrid(blockItem.Id, new MilSequence(new MilElement[0]), new GridDim(1, 1));
                }
            }
            gridModelCacheTable[blockItem.Id] = g;

            // Each omitInfo node holds the id, the BlockType, HasCircuit and HasPointer. Only type
            // 0 reads circuit and pointer state from the grid. Types 1 to 6 are recorded with both
            // false, and any other type gets no node, so the neighbour checks never see it.
            switch (loadedBlockList[counter].BlockType)
            {
                case 0:
                    {
                        omitInfo.AddLast(new Tuple<Id, int, bool, bool>(blockItem.Id, blockItem.BlockType,
                        (g as CircuitBlockGrid).HasCircuit(), (g as CircuitBlockGrid).HasPointer()));
                    }
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    {
                        omitInfo.AddLast(new Tuple<Id, int, bool, bool>(blockItem.Id, blockItem.BlockType, false, false));
                    }
                    break;

                default:
                    {
                        // 何もしない。
                    }
                    break;
            }
        }


        /// <summary>
        /// 省略するブロックを判別する
        /// </summary>
        /// <param name="omitInfo">省略情報</param>
        /// <param name="loadedBlockList">取得したブロックした一覧</param>
        /// <param name="omitBlockList">省略するブロック一覧(返却用)</param>
        /// <param name="gridModelCacheTable">GridModelキャッシュ一覧</param>
        /// <param name="joinedIdDictionary">Key:変更後Id,Value:変更前Id</param>
        private void DecisionOmitEmptyBlock(LinkedList<Tuple<Id, int, bool, bool>> omitInfo, ref List<LadderBlock> loadedBlockList, ref HashSet<Id> omitBlockList, ref Dictionary<Id, LadderBlockGrid> gridModelCacheTable, ref Dictionary<Id, Id> joinedIdDictionary)
        {
            // Each node is tested for omission and for joining on its own. A pointer-only block is
            // never empty, so both outcomes cannot apply to the same node. An absorbed
            // circuit-only block is still visited itself, and fails both tests.
            LinkedListNode<Tuple<Id, int, bool, bool>> itr = omitInfo.First;
            while (null != itr)
            {
                if (IsOmitEmptyBlock(itr))
                {
                    omitBlockList.Add(itr.Value.Item1);
                }

                Id extinction;
                if (IsJoinBlock(itr, ref gridModelCacheTable, out extinction, ref joinedIdDictionary))
                {
                    // The absorbed circuit block is dropped together with the empty ones, and its
                    // ladder entry is deleted after translation.
                    omitBlockList.Add(extinction);

                    // The pointer-only block now carries the absorbed circuit, so it is marked
                    // untranslated and a convert target. ConvertBlock's shortcut then cannot skip
                    // it, and NormalizationGrid rewrites its stored script if the text has
                    // changed.
                    LadderBlock updateData = (loadedBlockList.Find(p => p.Id.Equals(itr.Value.Item1)));
                    updateData.Translated = false;
                    updateData.ConvTarget = true;// 改行付与フラグをONにする
                }

                itr = itr.Next;
            }
        }

        /// <summary>
        /// 空回路ブロックかどうかチェックする
        /// </summary>
        /// <param name="omitInfoNode">省略情報ノード</param>
        /// <returns>空ブロック判定結果</returns>
        private bool IsOmitEmptyBlock(LinkedListNode<Tuple<Id, int, bool, bool>> omitInfoNode)
        {
            // 空ブロックじゃない
            if (!IsEmptyCircuitBlock(omitInfoNode.Value))
            {
                return false;
            }

            // An empty circuit block is dropped unless it directly follows a type 1 or 2 block and
            // the first non-empty block after it is type 5. In [type 1, empty, type 5] the empty
            // block is kept. In [type 1, empty, empty, type 5] only the first empty block is kept,
            // because the second one's predecessor is type 0. An empty block first in the batch is
            // always dropped.
            LinkedListNode<Tuple<Id, int, bool, bool>> prevNode = omitInfoNode.Previous;

            // 先頭
            if (null == prevNode)
            {
                return true;
            }

            // 常時ON,ST囲み電源ブロック
            if ((1 != prevNode.Value.Item2) && (2 != prevNode.Value.Item2))
            {
                return true;
            }

            LinkedListNode<Tuple<Id, int, bool, bool>> nextNode = omitInfoNode.Next;
            while (null != nextNode)
            {
                if (IsEmptyCircuitBlock(nextNode.Value))
                {
                    nextNode = nextNode.Next;
                    continue;
                }

                // 接続解除リクエストブロック
                if (5 == nextNode.Value.Item2)
                {
                    return false;
                }

                return true;
            }

            // An empty block followed only by empty blocks up to the end of the batch is dropped
            // too.
            return true;
        }

        /// <summary>
        /// 回路ブロック＆ポインタのみブロック連結対象かどうか判定する
        /// </summary>
        /// <param name="omitInfoNode">省略情報ノード</param>
        /// <param name="gridModelCacheTable">GridModelキャッシュ一覧</param>
        /// <param name="extinctionBlockId">絶滅ブロックId</param>
        /// <param name="joinedIdDictionary">Key:変更後Id,Value:変更前Id</param>
        /// <returns>ブロック完結判定結果</returns>
        private bool IsJoinBlock(LinkedListNode<Tuple<Id, int, bool, bool>> omitInfoNode, ref Dictionary<Id, LadderBlockGrid> gridModelCacheTable, out Id extinctionBlockId, ref Dictionary<Id, Id> joinedIdDictionary)
        {
            // The node must be a type 0 block with a pointer and no circuit. The scan forward
            // skips empty circuit blocks; any non-zero type, or a first non-empty circuit block
            // that is not circuit-only, ends it without a join. On success the circuit-only
            // block's id is returned for omission. The empty blocks that were skipped are judged
            // separately by IsOmitEmptyBlock.
            extinctionBlockId = null;

            // 回路ブロックでない
            if (0 != omitInfoNode.Value.Item2)
            {
                return false;
            }

            // 回路ブロック＆ポインタのみブロックでない
            if ((omitInfoNode.Value.Item3 != false) || (omitInfoNode.Value.Item4 != true))
            {
                return false;
            }

            LinkedListNode<Tuple<Id, int, bool, bool>> nextNode = omitInfoNode.Next;
            for (; null != nextNode; nextNode = nextNode.Next)
            {
                // 回路ブロックでない
                if (0 != nextNode.Value.Item2)
                {
                    // 完結不可
                    return false;
                }

                // 空回路ブロックは読み飛ばす
                if (IsEmptyCircuitBlock(nextNode.Value))
                {
                    continue;
                }

                // 回路のみブロック
                if ((nextNode.Value.Item3 == true) && (nextNode.Value.Item4 == false))
                {
                    JoinPointerOnlyBlock(omitInfoNode.Value.Item1, nextNode.Value.Item1, ref gridModelCacheTable, ref joinedIdDictionary);
                    extinctionBlockId = nextNode.Value.Item1;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// ポインタのみブロックを連結する
        /// </summary>
        /// <param name="pointerOnlyId">ポインタのみブロックGrid</param>
        /// <param name="circuitOnlyId">回路のみブロックGrid</param>
        /// <param name="gridModelCacheTable">GridModelキャッシュ一覧</param>
        /// <param name="joinedIdDictionary">Key:変更後Id,Value:変更前Id</param>
        private void JoinPointerOnlyBlock(Id pointerOnlyId, Id circuitOnlyId, ref Dictionary<Id, LadderBlockGrid> gridModelCacheTable, ref Dictionary<Id, Id> joinedIdDictionary)
        {
            // The pointer-only grid takes over the circuit grid's FlatGrid and keeps its own id.
            // The dictionary maps the surviving pointer-only id to the absorbed circuit id. The
            // main loops look that id up by value to skip the absorbed block, and
            // UpdateErrorIdForJoinBlock uses it to point errors back at it.
            CircuitBlockGrid pointerOnlyGrid = gridModelCacheTable[pointerOnlyId] as CircuitBlockGrid;
            CircuitBlockGrid circuitOnlyGrid = gridModelCacheTable[circuitOnlyId] as CircuitBlockGrid;

            pointerOnlyGrid.FlatGrid = circuitOnlyGrid.FlatGrid;

            joinedIdDictionary[pointerOnlyId] = circuitOnlyId;
        }

        /// <summary>
        /// 空回路ブロックかどうかチェックする
        /// </summary>
        /// <param name="omitInfo">省略情報</param>
        /// <returns>回路ブロック有無</returns>
        private bool IsEmptyCircuitBlock(Tuple<Id, int, bool, bool> omitInfo)
        {
            // 回路ブロックでない
            if (0 != omitInfo.Item2)
            {
                // Only type 0 nodes can count as empty. Other types are recorded with both flags
                // false, so without this type test they would look empty.
                return false;
            }

            // 回路もポインタもなければ空回路ブロック
            if ((false == omitInfo.Item3) && (false == omitInfo.Item4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ブロックを変換する
        /// </summary>
        /// <param name="ls">ラダーストレージ</param>
        /// <param name="ms">MILストレージ</param>
        /// <param name="blockItem">ブロックエンティティ</param>
        /// <param name="g">GRIDモデルブロック</param>
        /// <param name="BlockList">上流向け改行付与フラグリクエストリスト</param>
        /// <param name="bUpdate">更新判定</param>
        /// <param name="bTranslateShortcut">翻訳ショートカット(受け取り/帰り値)</param>
        /// <param name="omitBlockIdList">省略ブロックリスト</param>
        /// <param name="updatePos">ブロック位置一覧(返却用)</param>
        /// <param name="joinedIdDictionay">Key:変更後Id,Value:変更前Id</param>
        /// <param name="dbChgPos">DB位置継続</param>
        private void ConvertBlock(ILadderStorage ls, IMilStorage ms, LadderBlock blockItem, LadderBlockGrid g, ref List<Id> BlockList, bool bUpdate, ref bool bTranslateShortcut, ref HashSet<Id> omitBlockIdList, List<Tuple<Id, double>> updatePos, Dictionary<Id, Id> joinedIdDictionay, double dbChgPos = -1, string szRootName = "Project")
        {
            // Runs one block through the whole pipeline and stores either its MIL or an error
            // annotation under its id and position. Every stage records into the same ResultSet.
            // On an error, the stage's results become the annotation, stored through Insert or
            // Update according to bUpdate, and the method returns before any later stage.
            ResultSet results = new ResultSet();
            Id id = blockItem.Id;
            double pos = blockItem.Pos;
            bool NoCopyFlg = false;

            try
            {
                // Recording happens before the shortcut test. A block at or after dbChgPos cannot
                // take the shortcut, so every recorded block is retranslated.
                if ((-1 != dbChgPos) && (pos >= dbChgPos))
                {
                    updatePos.Add(Tuple.Create(id, pos));
                }

                // 回路ブロック差分比較のみデータフローブロックを除外するチェック
                if (g is CircuitBlockGrid && LabelTypeReplaceOPCheck(blockItem.Data) && "Project" == szRootName)
                {
                    LabelTypeReplace(ref blockItem, ref g);
                }
                // ファンクションデータフローPOU命令チェック
                else if (g is PouCompositeGrid && LabelTypeReplaceOPCheck(blockItem.Data) && "Project" == szRootName)
                {
                    LabelTypeReplaceForFbFunBlock(ref blockItem, ref g);
                }

                /**
                 * 翻訳ショートカットの判定
                 */
                if (bTranslateShortcut && blockItem.Translated && (!blockItem.ConvTarget))
                {
                    // DB位置継続(自分の位置は含まない判定)
                    if ((-1 == dbChgPos) || (dbChgPos > pos))
                    {
                        if (bUpdate)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    bTranslateShortcut = false;
                    //サムネイルは翻訳必要なので、翻訳済みフラグをおとす
                    if (blockItem.Data.Substring(0, 2) == "V2")
                    {
                        blockItem.Translated = false;
                    }
                }

                Dictionary<GridPos, GridPos> posList = new Dictionary<GridPos, GridPos>();
                // The edit-grid translator produces the grid that is actually translated. It also
                // fills posList, which maps positions in that grid back to positions in the edited
                // grid; UpdateResultPosition uses it for later error locations.
                LadderBlockGrid translateTarget = this.m_editGrid2GridTrans.Translate(g, ref posList, results);
                if (results.HasError==true) 
                {
                    // If this block absorbed a circuit block and fails, the absorbed block is
                    // taken off the omit list so it is not deleted. Its errors are then re-pointed
                    // to the absorbed block's id. The same steps repeat at every failure point
                    // below.
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);

                    if (!bUpdate)
                    {
                        // Insert is used for a block with no MIL row and Update for one the MIL
                        // storage already listed.
                        ms.Insert(id, CreateErrorAnnotation(results), pos);
                    }
                    else
                    {
                        ms.Update(id, CreateErrorAnnotation(results), pos);
                    }
                    results.Reset();
                    return;
                }

                LadderTreeNode tree = g2t.Translate(translateTarget, results, blockItem);
                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    if (g is CircuitBlockGrid)
                    {
                        // Error positions are mapped back only for circuit grids; colSize is the
                        // column count of the translated grid.
                        UpdateResultPosition(results, posList, translateTarget.Dimension.ColSize);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);

                    if (!bUpdate)
                    {
                        ms.Insert(id, CreateErrorAnnotation(results), pos);
                    }
                    else
                    {
                        ms.Update(id, CreateErrorAnnotation(results), pos);
                    }
                    results.Reset();
                    return;
                }

                bool IsDataFlow = false;   // 戻り値未使用
                bool IsRstOutRep = false;
                // The translator fills IsDataFlow and IsRstOutRep, and both are passed on to
                // NormalizationGrid as bIstError and bIstWarning.
                MilSequence mil = t2m.Translate(tree, ref IsDataFlow, ref IsRstOutRep, results, szRootName);

                // Function and function block composites are checked label by label against their
                // declared K-bit arguments. Every other tree has the argument specs of its MIL
                // commands checked. Both checks record ArgTypeWarning results through
                // AddWarningMessage.
                if ((tree is FunctionBlockCompositeNode) || (tree is FunctionCompositeNode))
                {
                    // 計算処理(関数、ファンクションブロック)のKビット指定のチェック
                    this.CheckFBFUNArgTypeIsKbit(tree, results);
                }
                else
                {
                    // 命令の引数定義のKビット指定のチェック
                    this.CheckCommandArgTypeIsKbit(mil, results);
                }

                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    if (g is CircuitBlockGrid)
                    {
                        UpdateResultPosition(results, posList, translateTarget.Dimension.ColSize);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);

                    if (!bUpdate)
                    {
                        ms.Insert(id, CreateErrorAnnotation(results), pos);
                    }
                    else
                    {
                        ms.Update(id, CreateErrorAnnotation(results), pos);
                    }
                    results.Reset();
                    return;
                }

                // Warnings gathered so far are appended to the MIL as annotations and the set is
                // reset. The next step replaces the set with the argument checker's results either
                // way.
                if (results.HasWarning)
                {
                    MilElement[] warn = CreateWarningAnnotation(results);
                    if (warn != null)
                    {
                        mil.Elements.AddRange(warn);
                        results.Reset();
                    }
                }
                // The three checkers run in order, and each later one runs only while no error has
                // been found, adding to the same set. The block checker gets a grid regenerated
                // from the tree, not the edited grid.
                results = m_milArgCheker.Check(mil);
                if (results.HasError == false)
                {
                    m_sfcZoomChecker.Check(mil, ref results);
                }
                if (results.HasError == false)
                {
                    LadderBlockGrid grid = t2g.Translate(tree);
                    var check = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker.GXW2BlockChecker();
                    check.Check(grid, blockItem.Id, mil, this.PlatformAdapter, ref results);
                }
                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    if (g is CircuitBlockGrid)
                    {
                        UpdateResultPosition(results, posList, translateTarget.Dimension.ColSize);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);
                    if (!bUpdate)
                    {
                        ms.Insert(id, CreateErrorAnnotation(results), pos);
                    }
                    else
                    {
                        ms.Update(id, CreateErrorAnnotation(results), pos);
                    }
                    results.Reset();
                    return;
                }
                // Checker warnings on a block that is not yet translated are not annotated.
                // Instead NoCopyFlg makes NormalizationGrid store the block as untranslated. On a
                // translated block the warnings are appended to the MIL like the earlier ones.
                if (results.HasWarning)
                {
                    if (!blockItem.Translated)
                    {
                        NoCopyFlg = true;
                    }
                    else
                    {
                        MilElement[] warn = CreateWarningAnnotation(results);
                        if (warn != null)
                        {
                            mil.Elements.AddRange(warn);
                            results.Reset();
                        }
                    }
                }

                // NormalizationGrid returns false only when the results hold an error, in which
                // case it has stored the annotation itself; otherwise the MIL is stored here.
                if (!NormalizationGrid(id, ls, ms, blockItem, tree, g, mil, IsDataFlow, IsRstOutRep, NoCopyFlg, ref omitBlockIdList, ref BlockList, ref results,szRootName))
                {
                    return;
                }

                if (!bUpdate)
                {
                    ms.Insert(id, mil, pos);
                }
                else
                {
                    ms.Update(id, mil, pos);
                }
            }
            catch (FrontEndException)
            {
                // A FrontEndException from any stage stores an annotation of the results gathered
                // so far, always through Insert. It also clears IsChangedUndefinedLabelToDefined
                // on the adapter.
                ms.Insert(id, CreateErrorAnnotation(results), pos);
                results.Reset();
                //ユーザ定義ラベルの未定義ラベル化をコントローラから読み込みのチェックを外す
                PlatformAdapter.IsChangedUndefinedLabelToDefined = false;
            }
        }

        /// <summary>
        /// ブロックを変換する(インデクスアップ発行指定が加わる)
        /// </summary>
        /// <param name="ls">ラダーストレージ</param>
        /// <param name="ms">MILストレージ</param>
        /// <param name="blockItem">ブロックエンティティ</param>
        /// <param name="g">GRIDモデルブロック</param>
        /// <param name="BlockList">上流向け改行付与フラグリクエストリスト</param>
        /// <param name="bTranslateShortcut">翻訳ショートカット(受け取り/帰り値)</param>
        /// <param name="omitBlockIdList">省略ブロックリスト</param>
        /// <param name="updatePos">ブロック位置一覧(返却用)</param>
        /// <param name="joinedIdDictionay">Key:変更後Id,Value:変更前Id</param>
        /// <param name="dbChgPos">DB位置継続</param>
        private void ConvertBlockForMelsapl(ILadderStorage ls, IMilStorage ms, LadderBlock blockItem, LadderBlockGrid g, ref List<Id> BlockList, ref bool bTranslateShortcut, ref HashSet<Id> omitBlockIdList, List<Tuple<Id, double>> updatePos, Dictionary<Id, Id> joinedIdDictionay, double dbChgPos = -1, string szRootName = "Project")
        {
            // Melsapl counterpart of ConvertBlock, with these differences. Only circuit grids get
            // the label-type rewrite. The shortcut test never skips a block. g2t receives an extra
            // true argument, and no K-bit checks run. Every store is an Insert. Checker errors are
            // not tested here but left for NormalizationGrid to annotate. NoCopyFlg stays false,
            // so checker warnings never mark the block untranslated.
            ResultSet results = new ResultSet();
            Id id = blockItem.Id;
            double pos = blockItem.Pos;
            bool NoCopyFlg = false;

            try
            {
                if ((-1 != dbChgPos) && (pos >= dbChgPos))
                {
                    updatePos.Add(Tuple.Create(id, pos));
                }

                // 回路ブロック差分比較のみデータフローブロックを除外するチェック
                if (g is CircuitBlockGrid && LabelTypeReplaceOPCheck(blockItem.Data) && "Project" == szRootName)
                {
                    LabelTypeReplace(ref blockItem, ref g);
                }

                /**
                 * 翻訳ショートカットの判定
                 */
                if (!bTranslateShortcut || !blockItem.Translated || blockItem.ConvTarget)
                {
                    bTranslateShortcut = false;
                    //サムネイルは翻訳必要なので、翻訳済みフラグをおとす
                    if (blockItem.Data.Substring(0, 2) == "V2")
                    {
                        blockItem.Translated = false;
                    }
                }
                Dictionary<GridPos, GridPos> posList = new Dictionary<GridPos, GridPos>();
                LadderBlockGrid translateTarget = this.m_editGrid2GridTrans.Translate(g, ref posList, results);
                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);
                    ms.Insert(id, CreateErrorAnnotation(results), pos);
                    results.Reset();
                    return;
                }

                // The extra true argument is the only difference from ConvertBlock's call to g2t.
                LadderTreeNode tree = g2t.Translate(translateTarget, results, blockItem, true);
                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    if (g is CircuitBlockGrid)
                    {
                        UpdateResultPosition(results, posList, translateTarget.Dimension.ColSize);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);
                    ms.Insert(id, CreateErrorAnnotation(results), pos);
                    results.Reset();
                    return;
                }

                bool IsDataFlow = false;   // 戻り値未使用
                bool IsRstOutRep = false;
                MilSequence mil = t2m.Translate(tree, ref IsDataFlow, ref IsRstOutRep, results, szRootName);
                if (results.HasError == true)
                {
                    if (joinedIdDictionay.ContainsKey(g.Id) && omitBlockIdList.Contains(joinedIdDictionay[g.Id]))
                    {
                        omitBlockIdList.Remove(joinedIdDictionay[g.Id]);
                    }
                    if (g is CircuitBlockGrid)
                    {
                        UpdateResultPosition(results, posList, translateTarget.Dimension.ColSize);
                    }
                    UpdateErrorIdForJoinBlock(joinedIdDictionay, results);
                    ms.Insert(id, CreateErrorAnnotation(results), pos);
                    results.Reset();
                    return;
                }

                if (results.HasWarning)
                {
                    MilElement[] warn = CreateWarningAnnotation(results);
                    if (warn != null)
                    {
                        mil.Elements.AddRange(warn);
                        results.Reset();
                    }
                }
                // Errors from these checkers are not tested before NormalizationGrid; it sees them
                // in results, inserts the error annotation and returns false.
                results = m_milArgCheker.Check(mil);
                if (results.HasError == false)
                {
                    m_sfcZoomChecker.Check(mil, ref results);
                }
                if (results.HasError == false)
                {
                    LadderBlockGrid grid = t2g.Translate(tree);
                    var check = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker.GXW2BlockChecker();
                    check.Check(grid, blockItem.Id, mil, this.PlatformAdapter, ref results);
                }
                if (!NormalizationGrid(id, ls, ms, blockItem, tree, g, mil, IsDataFlow, IsRstOutRep, NoCopyFlg, ref omitBlockIdList, ref BlockList, ref results, szRootName))
                {
                    return;
                }

                ms.Insert(id, mil, pos);
            }
            catch (FrontEndException)
            {
                ms.Insert(id, CreateErrorAnnotation(results), pos);
                results.Reset();
                //ユーザ定義ラベルの未定義ラベル化をコントローラから読み込みのチェックを外す
                this.PlatformAdapter.IsChangedUndefinedLabelToDefined = false;
            }
        }
        
        /// <summary>
        /// ブロックがエラーなくMILに翻訳できるかどうかを判定する。
        /// </summary>
        /// <param name="blockGrid">チェック対象のブロック</param>
        /// <returns>true:問題なし</returns>
        internal bool TryConvertBlockForDataFlow(Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid blockGrid)
        {
            // A dry run of the ConvertBlock pipeline on a grid in memory: nothing is written to
            // either storage, and the answer is only pass or fail. There is no stored block text,
            // so the script for LabelTypeReplaceOPCheck is regenerated from the grid with g2s. The
            // label-type rewrites change cells of the passed grid in place.
            ResultSet results = new ResultSet();
            this.t2m.EntityNoChange = true; // MIL表示チェッカ専用モードをオン

            try
            {
                // 回路ブロック差分比較のみデータフローブロックを除外するチェック
                if ((blockGrid is CircuitBlockGrid) && (LabelTypeReplaceOPCheck(g2s.Translate(blockGrid))))
                {
                    LabelTypeReplaceForDataFlow(ref blockGrid);
                }
                // ファンクションデータフローPOU命令チェック
                else if ((blockGrid is PouCompositeGrid) && (LabelTypeReplaceOPCheck(g2s.Translate(blockGrid))))
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock lb = null;
                    // A null block is passed on purpose; LabelTypeReplaceForFbFunBlock tests it
                    // before touching any flags.
                    LabelTypeReplaceForFbFunBlock(ref lb, ref blockGrid);
                }

                Dictionary<GridPos, GridPos> posList = new Dictionary<GridPos, GridPos>();
                LadderBlockGrid translateTarget = this.m_editGrid2GridTrans.Translate(blockGrid, ref posList, results);
                if (results.HasError == true)
                {
                    results.Reset();  // (results.HasError == true)を無効化
                    return false;
                }

                // Unlike ConvertBlock, g2t gets no LadderBlock, and the MIL translation always
                // uses the "Project" root.
                LadderTreeNode tree = g2t.Translate(translateTarget, results);
                if (results.HasError == true)
                {
                    results.Reset();  // (results.HasError == true)を無効化
                    return false;
                }

                bool IsDataFlow = false;                                            // 戻り値未使用
                bool IsRstOutRep = false;
                MilSequence mil = t2m.Translate(tree, ref IsDataFlow, ref IsRstOutRep, results,"Project");
                if (results.HasError == true)
                {
                    results.Reset();  // (results.HasError == true)を無効化
                    return false;
                }

                results = m_milArgCheker.Check(mil);               // エラーが含まれない状態で呼び出しが必要
                if (results.HasError == false)
                {
                    m_sfcZoomChecker.Check(mil, ref results);      // エラーが含まれない状態で呼び出しが必要
                }
                if (results.HasError == false)                 // エラーが含まれない状態で呼び出しが必要
                {
                    var check = new Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker.GXW2BlockChecker();
                    // The block checker is given the original grid rather than one regenerated
                    // from the tree.
                    check.Check(blockGrid, blockGrid.Id, mil, this.PlatformAdapter, ref results);
                }
                if (results.HasError == true)
                {
                    results.Reset();  // (results.HasError == true)を無効化
                    return false;
                }
            }
            catch (FrontEndException)
            {
                results.Reset();  // (results.HasError == true)を無効化
                return false;
            }
            return true;
        }

        /// <summary>
        /// ブロックエラー情報の座標を現在のブロック座標に修正する。
        /// </summary>
        /// <param name="results">エラーセット</param>
        /// <param name="posList">座標リスト</param>
        /// <param name="colSize">変換対象列数</param>
        private void UpdateResultPosition(ResultSet results, Dictionary<GridPos, GridPos> posList, int colSize)
        {
            // Moves each ladder error location from the translated grid back to the edited grid
            // through posList. The location is offset by Diff(-1, 0), looked up, and the position
            // found is offset back by Diff(1, 0). When colSize equals Col + 2, positions offset by
            // Diff(-pos, 0) are tried for pos from 0 to colSize - 3, and the first mapped one is
            // used. With colSize 14 that is up to twelve tries.
            GridPos keyPos = null;
            for (int i = 0; i < results.ResultList.Count; i++)
            {
                if (null != results.ResultList[i].SourceLocation)
                {
                    GridPos tmpPos = ((results.ResultList[i].SourceLocation as AbsoluteLadderLocation).LadderLocation as LadderGridLocation).GridPos.Diff(-1, 0);

                    if (colSize == (tmpPos.Col + 2))
                    {
                        for (int pos = 0; pos < (colSize - 2); pos++)
                        {
                            if (false == posList.TryGetValue(tmpPos.Diff(-pos, 0), out keyPos))
                            {
                                continue;
                            }
                            break;
                        }
                    }
                    else
                    {
                        posList.TryGetValue(tmpPos, out keyPos);
                    }

                    if (null != keyPos)
                    {
                        ((results.ResultList[i].SourceLocation as AbsoluteLadderLocation).LadderLocation as LadderGridLocation).GridPos = keyPos.Diff(1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 回路ブロック＆ポインタのみブロックのエラーIdを更新する。
        /// </summary>
        /// <param name="joinedIdDictionay">Key:変更後Id,Value:変更前Id</param>
        /// <param name="results">エラーセット</param>
        private void UpdateErrorIdForJoinBlock(Dictionary<Id, Id> joinedIdDictionay, ResultSet results)
        {
            // A result located in a surviving pointer-only block is re-pointed to the circuit
            // block it absorbed, so the error is reported against the block whose circuit was
            // merged in.
            foreach (Result resItem in results.ResultList)
            {
                AbsoluteLadderLocation AbsoluteLocation = resItem.SourceLocation as AbsoluteLadderLocation;
                if (null != AbsoluteLocation)
                {
                    if (joinedIdDictionay.ContainsKey(AbsoluteLocation.BlockLocation.BlockId))
                    {
                        AbsoluteLocation.BlockLocation.BlockId = joinedIdDictionay[AbsoluteLocation.BlockLocation.BlockId];
                    }
                }
            }
        }

        /// <summary>
        /// エラー情報をMIL命令オブジェクトに変換する
        /// </summary>
        /// <param name="results">エラー情報</param>
        /// <returns>MIL命令オブジェクト配列</returns>
        internal MilSequence CreateErrorAnnotation(ResultSet results)
        {
            // Each result becomes one ErrorTag annotation holding its tokens, its encoded error
            // code, a jump target and location text. Token keys are numbered from the property
            // count, which starts at 0 because the properties are cleared first, so two tokens get
            // TokenKey + "1" and TokenKey + "2". A result without an AbsoluteLadderLocation gets a
            // single space for both the jump and the location text. An empty result set yields
            // null.
            MilSequence mil = new MilSequence(new MilElement[0]);

            foreach (Result res in results.ResultList)
            {
                MilAnnotation annotation = new MilAnnotation(MilDef.ErrorTag);
                annotation.Properties.Clear();

                // エラートークン
                List<string> errToken = res.ErrorAnnotationToken == null ? new List<string>() : res.ErrorAnnotationToken;
                foreach (string s in errToken)
                {
                    annotation.Properties.Add(MilDef.TokenKey + (annotation.Properties.Count + 1), s);
                }

                // エラーコード
                annotation.Properties.Add(MilDef.CodeKey, res.ErrorCode.Encode().ToString());

                // ジャンプ命令
                AbsoluteLadderLocation loc = res.SourceLocation as AbsoluteLadderLocation;
                string jumpInfo = " ";
                if (null != loc)
                {
                    // The jump info combines the adapter's BodyId, the block id (already
                    // re-pointed for joined blocks) and the grid position (already mapped back by
                    // UpdateResultPosition on circuit grids).
                    jumpInfo = JumpInfoTransrator.ToJumpInfo(PlatformAdapter.BodyId, loc.BlockLocation.BlockId, (loc.LadderLocation as LadderGridLocation).GridPos);
                }
                annotation.Properties.Add(MilDef.LocKey, jumpInfo);

                // 位置情報
                string loctext = " ";
                if (null != loc)
                {
                    loctext = loc.LadderLocation.ToString();
                }
                annotation.Properties.Add(MilDef.LocTextKey, loctext);

                // 命令追加
                mil.Elements.Add(annotation);
            }

            if (0 >= mil.Elements.Count)
            {
                return null;
            }
            return mil;
        }

        /// <summary>
        /// 警告情報をMIL命令オブジェクトに変換する
        /// </summary>
        /// <param name="results">エラー情報</param>
        /// <returns>MIL命令オブジェクト配列</returns>
        internal MilElement[] CreateWarningAnnotation(ResultSet results)
        {
            // Built the same way as CreateErrorAnnotation, but only results flagged IsWarning are
            // converted. The annotations come back as an array to append to an existing MIL
            // sequence, or null when there are none; callers test for null before AddRange.
            List<MilElement> mil = new List<MilElement>();

            foreach (Result res in results.ResultList)
            {
                if (false == res.IsWarning)
                {
                    continue;
                }

                MilAnnotation annotation = new MilAnnotation(MilDef.ErrorTag);
                annotation.Properties.Clear();

                // エラートークン
                List<string> errToken = res.ErrorAnnotationToken == null ? new List<string>() : res.ErrorAnnotationToken;
                foreach (string s in errToken)
                {
                    annotation.Properties.Add(MilDef.TokenKey + (annotation.Properties.Count + 1), s);
                }

                // エラーコード
                annotation.Properties.Add(MilDef.CodeKey, res.ErrorCode.Encode().ToString());

                // ジャンプ命令
                AbsoluteLadderLocation loc = res.SourceLocation as AbsoluteLadderLocation;
                string jumpInfo = " ";
                if (null != loc)
                {
                    jumpInfo = JumpInfoTransrator.ToJumpInfo(PlatformAdapter.BodyId, loc.BlockLocation.BlockId, (loc.LadderLocation as LadderGridLocation).GridPos);
                }
                annotation.Properties.Add(MilDef.LocKey, jumpInfo);

                // 位置情報
                string loctext = " ";
                if (null != loc)
                {
                    loctext = loc.LadderLocation.ToString();
                }
                annotation.Properties.Add(MilDef.LocTextKey, loctext);

                // 命令追加
                mil.Add(annotation);
            }

            if (0 >= mil.Count)
            {
                return null;
            }
            return mil.ToArray();
        }

        /// <summary>
        /// 翻訳時にラベル化対象かどうかチェックする。
        /// </summary>
        /// <param name="script">スクリプト</param>
        /// <returns>ラベル対象：true</returns>
        private bool LabelTypeReplaceOPCheck(string script)
        {
            // A plain ordinal, case-sensitive substring test on the whole script. Any occurrence
            // of a listed operator, even inside a longer word or label, selects the block. The
            // rewrites that follow then match operators exactly, after upper-casing.
            foreach (string opr in m_labelTypeReplaceOPList)
            {
                if (script.Contains(opr))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 回路内に含まれる引数要素をラベルに変換する
        /// </summary>
        /// <param name="blockItem">ブロック要素</param>
        /// <param name="g">グリッド</param>
        private void LabelTypeReplace(ref LadderBlock blockItem, ref LadderBlockGrid g)
        {
            // Handles each command cell whose first argument is a label-like variable and whose
            // operator is listed. The instruction is rebuilt as user text and parsed again, so the
            // adapter picks the variant that fits the argument. For example, "OUT" with label L
            // becomes "OUT L". If parsing yields "OUT__32" while the cell holds "OUT", the
            // argument cell switches to "OUT__32" with an ANY32 spec and the block is marked
            // untranslated and a convert target.
            CircuitBlockGrid circuitGrid = g as CircuitBlockGrid;
            for (int row = 0; row < circuitGrid.FlatGrid.Dimension.RowSize; row++)
            {
                for (int col = 0; col < circuitGrid.FlatGrid.Dimension.ColSize; col++)
                {
                    GridPos pos = new GridPos(col, row);
                    Cell c = circuitGrid.GetCell(pos, false);
                    if ((null == c) || !(c is CommandCell))
                    {
                        continue;
                    }

                    CommandCell cmdCell = c as CommandCell;
                    if (cmdCell.Element.Args.Count == 0)
                    {
                        continue;
                    }

                    Variable v = null;
                    // Only the first argument, read as a CircuitElementVariableArg, decides
                    // whether the cell is considered at all.
                    v = (cmdCell.Element.Args[0] as CircuitElementVariableArg).Variable;

                    if (!(v is Label) && !(v is InstanceMember) && !(v is ArrayMember) && !(v is ModifiedVariable) && !(v is UndefinedLabel))
                    {
                        continue;
                    }

                    string uniqueOP = string.Empty;
                    string targetOP = string.Empty;

                    foreach (string opr in m_labelTypeReplaceOPList)
                    {
                        // For "OUT__16", IndexOf("__") is 3, the length of "OUT", so it matches
                        // "OUT". "OUTH__16" gives 4, so it fails for "OUT" and matches only
                        // "OUTH". The first entry that matches ends the search.
                        if ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(opr)) ||
                            ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(opr)) &&
                             (opr.Count() == cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(MilOprSpStrig))))
                        {
                            // 条件成立
                        }
                        else
                        {
                            continue;
                        }

                        targetOP = uniqueOP = opr;

                        foreach (CircuitElementVariableArg varg in cmdCell.Element.Args)
                        {
                            string argStr = "";
                            v = varg.Variable;
                            // Any argument the adapter renders as null or empty text cancels the
                            // rewrite for this cell.
                            argStr = PlatformAdapter.VariableToUserString(v);
                            if (string.IsNullOrEmpty(argStr))
                            {
                                uniqueOP = string.Empty;
                                break;
                            }

                            uniqueOP += (" " + argStr);
                        }

                        break;
                    }

                    if (string.IsNullOrEmpty(uniqueOP))
                    {
                        continue;
                    }

                    CircuitElement ele = null;
                    try
                    {
                        // Every exception from parsing is caught, and the cell is left unchanged.
                        ele = PlatformAdapter.UserStringToCircuitElement(uniqueOP);
                    }
                    catch
                    {
                        continue;
                    }

                    // The argument cell is read at the command cell's own position. Its operator
                    // text and first spec are changed, while the command cell takes the parsed
                    // arguments.
                    ArgumentCell targetArgCell = (circuitGrid.FlatGrid.Cells[pos] as ArgumentCell);

                    // 命令によって命令の定義が異なる。
                    if (ele.Operator.Text.Equals(targetOP + Any32AddString))
                    {
                        // A cell that already holds the chosen variant is left alone, and the
                        // block flags are not touched.
                        if (targetOP + Any32AddString != cmdCell.Element.Operator.Text)
                        {
                            targetArgCell.Element.Operator.Text = targetOP + Any32AddString;
                            targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY32;

                            cmdCell.Element.Args = ele.Args;

                            blockItem.Translated = false;
                            blockItem.ConvTarget = true;
                        }
                    }
                    else if (ele.Operator.Text.Equals(targetOP + Any16AddString))
                    {
                        if (targetOP + Any16AddString != cmdCell.Element.Operator.Text)
                        {
                            targetArgCell.Element.Operator.Text = targetOP + Any16AddString;
                            targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY;

                            cmdCell.Element.Args = ele.Args;

                            blockItem.Translated = false;
                            blockItem.ConvTarget = true;
                        }
                    }
                    else if ((targetOP + Any16AddString == cmdCell.Element.Operator.Text) || (targetOP + Any32AddString == cmdCell.Element.Operator.Text))
                    {
                        // When the parse yields neither variant but the cell holds one, the
                        // operator falls back to the base name with an ANY_INT spec.
                        targetArgCell.Element.Operator.Text = targetOP;
                        targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY_INT;

                        blockItem.Translated = false;
                        blockItem.ConvTarget = true;
                    }
                }
            }
        }

        /// <summary>
        /// 回路内に含まれる引数要素をラベルに変換する
        /// </summary>
        /// <param name="blockGrid">ブロックグリッド</param>
        private void LabelTypeReplaceForDataFlow(ref LadderBlockGrid blockGrid)
        {
            // The same rewrite as LabelTypeReplace, for a grid with no stored block, so no
            // Translated or ConvTarget flags exist to set.
            CircuitBlockGrid circuitGrid = blockGrid as CircuitBlockGrid;
            for (int row = 0; row < circuitGrid.FlatGrid.Dimension.RowSize; row++)
            {
                for (int col = 0; col < circuitGrid.FlatGrid.Dimension.ColSize; col++)
                {
                    GridPos pos = new GridPos(col, row);
                    Cell c = circuitGrid.GetCell(pos, false);
                    if ((null == c) || !(c is CommandCell))
                    {
                        continue;
                    }

                    CommandCell cmdCell = c as CommandCell;
                    if (cmdCell.Element.Args.Count == 0)
                    {
                        continue;
                    }

                    Variable v = null;
                    v = (cmdCell.Element.Args[0] as CircuitElementVariableArg).Variable;

                    if (!(v is Label) && !(v is InstanceMember) && !(v is ArrayMember) && !(v is ModifiedVariable) && !(v is UndefinedLabel))
                    {
                        continue;
                    }

                    string uniqueOP = string.Empty;
                    string targetOP = string.Empty;

                    foreach (string opr in m_labelTypeReplaceOPList)
                    {
                        if ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(opr)) ||
                            ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(opr)) && 
                             (opr.Count() == cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(MilOprSpStrig))))
                        {
                            // 条件成立
                        }
                        else
                        {
                            continue;
                        }

                        targetOP = uniqueOP = opr;

                        foreach (CircuitElementVariableArg varg in cmdCell.Element.Args)
                        {
                            string argStr = "";
                            v = varg.Variable;
                            argStr = PlatformAdapter.VariableToUserString(v);
                            if (string.IsNullOrEmpty(argStr))
                            {
                                uniqueOP = string.Empty;
                                break;
                            }

                            uniqueOP += (" " + argStr);
                        }

                        break;
                    }

                    if (string.IsNullOrEmpty(uniqueOP))
                    {
                        continue;
                    }

                    CircuitElement ele = null;
                    try
                    {
                        ele = PlatformAdapter.UserStringToCircuitElement(uniqueOP);
                    }
                    catch
                    {
                        continue;
                    }

                    ArgumentCell targetArgCell = (circuitGrid.FlatGrid.Cells[pos] as ArgumentCell);

                    // 命令によって命令の定義が異なる。
                    if (ele.Operator.Text.Equals(targetOP + Any32AddString))
                    {
                        if (targetOP + Any32AddString != cmdCell.Element.Operator.Text)
                        {
                            targetArgCell.Element.Operator.Text = targetOP + Any32AddString;
                            targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY32;

                            cmdCell.Element.Args = ele.Args;
                        }
                    }
                    else if (ele.Operator.Text.Equals(targetOP + Any16AddString))
                    {
                        if (targetOP + Any16AddString != cmdCell.Element.Operator.Text)
                        {
                            targetArgCell.Element.Operator.Text = targetOP + Any16AddString;
                            targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY;

                            cmdCell.Element.Args = ele.Args;
                        }
                    }
                    else if ((targetOP + Any16AddString == cmdCell.Element.Operator.Text) || (targetOP + Any32AddString == cmdCell.Element.Operator.Text))
                    {
                        targetArgCell.Element.Operator.Text = targetOP;
                        targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY_INT;
                    }
                }
            }
        }

        /// <summary>
        /// データフローPOUファンクション・ファンクション命令の引数定義のKビット指定のチェックを行い、
        /// 指定されていたら、ラベル化対象命令の場合、オペランドラベル化処理を行います。
        /// </summary>
        /// <param name="blockItem">ブロック要素</param>
        /// <param name="g">グリッド</param>
        private void LabelTypeReplaceForFbFunBlock(ref LadderBlock blockItem, ref LadderBlockGrid g)
        {
            // Applies the same rewrite to command cells in each output grid of a function or FB
            // composite. Columns run from 1 through ColSize inclusive. The argument cell is taken
            // at the position offset by Diff(1, 0), and the cell is skipped when none is found
            // there. blockItem is null when TryConvertBlockForDataFlow calls, and then only the
            // grid changes.
            PouCompositeGrid circuitGrid = g as PouCompositeGrid;
            if (null == circuitGrid) { return; } //翻訳可能な通常のブロック(PouCompositeGrid)でない場合、リターン

            foreach (ArgGrid outGrid in circuitGrid.OutGrids)
            {
                for (int row = 0; row < outGrid.Dimension.RowSize; row++)
                {
                    // (FBあり、PCありのPouInstanceの回路1ブロック目はユーザ記述欄がないので、col = 1から)
                    for (int col = 1; col <= outGrid.Dimension.ColSize; col++)
                    {
                        GridPos pos = new GridPos(col, row);
                        LadderCellBase c = outGrid.GetCell(pos);
                        if ((null == c) || !(c is CommandCell))
                        {
                            continue;
                        }

                        CommandCell cmdCell = c as CommandCell;
                        if (cmdCell.Element.Args.Count == 0)
                        {
                            continue;
                        }

                        Variable v = null;
                        v = (cmdCell.Element.Args[0] as CircuitElementVariableArg).Variable;

                        if (!(v is Label) && !(v is InstanceMember) && !(v is ArrayMember) && !(v is ModifiedVariable) && !(v is UndefinedLabel))
                        {
                            continue;
                        }

                        string uniqueOP = string.Empty;
                        string targetOP = string.Empty;

                        // FB命令のポインタラベル化の対象ではないので、RST,OUTHS,OUTH,OUTのみ考慮
                        foreach (string opr in m_labelTypeReplaceOPList)
                        {
                            if ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(opr)) ||
                                ((cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(opr)) &&
                                 (opr.Count() == cmdCell.Element.Operator.Text.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(MilOprSpStrig))))
                            {
                                // 条件成立
                            }
                            else
                            {
                                continue;
                            }

                            targetOP = uniqueOP = opr;

                            foreach (CircuitElementVariableArg varg in cmdCell.Element.Args)
                            {
                                string argStr = "";
                                v = varg.Variable;
                                argStr = PlatformAdapter.VariableToUserString(v);
                                if (string.IsNullOrEmpty(argStr))
                                {
                                    uniqueOP = string.Empty;
                                    break;
                                }

                                uniqueOP += (" " + argStr);
                            }

                            break;
                        }

                        if (string.IsNullOrEmpty(uniqueOP))
                        {
                            continue;
                        }

                        CircuitElement ele = null;
                        try
                        {
                            ele = PlatformAdapter.UserStringToCircuitElement(uniqueOP);
                        }
                        catch
                        {
                            continue;
                        }

                        ArgumentCell targetArgCell = (outGrid.GetCell(pos.Diff(1, 0)) as ArgumentCell);

                        // targetArgCellがnullじゃないかチェック
                        if (null != targetArgCell)
                        {
                            // 命令によって命令の定義が異なる。
                            if (ele.Operator.Text.Equals(targetOP + Any32AddString))
                            {
                                if (targetOP + Any32AddString != cmdCell.Element.Operator.Text)
                                {
                                    targetArgCell.Element.Operator.Text = targetOP + Any32AddString;
                                    targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY32;

                                    cmdCell.Element.Args = ele.Args;

                                    if (null != blockItem)
                                    {
                                        blockItem.Translated = false;
                                        blockItem.ConvTarget = true;
                                    }
                                }
                            }
                            else if (ele.Operator.Text.Equals(targetOP + Any16AddString))
                            {
                                if (targetOP + Any16AddString != cmdCell.Element.Operator.Text)
                                {
                                    targetArgCell.Element.Operator.Text = targetOP + Any16AddString;
                                    targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY;

                                    cmdCell.Element.Args = ele.Args;

                                    if (null != blockItem)
                                    {
                                        blockItem.Translated = false;
                                        blockItem.ConvTarget = true;
                                    }
                                }
                            }
                            else if ((targetOP + Any16AddString == cmdCell.Element.Operator.Text) || (targetOP + Any32AddString == cmdCell.Element.Operator.Text))
                            {
                                targetArgCell.Element.Operator.Text = targetOP;
                                targetArgCell.Element.Operator.ArgSpecs[0].Type = VariableType.ANY_INT;

                                if (null != blockItem)
                                {
                                    blockItem.Translated = false;
                                    blockItem.ConvTarget = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 回路ブロックに対する変更行に対するオフセットを取得します。
        /// </summary>
        /// <param name="ldBlkGrid">更新対象のブロック情報</param>
        /// <returns>オフセット行</returns>
        private int GetOffsetRowCount(LadderBlockGrid ldBlkGrid)
        {
            // Counts the extra rows a block adds beyond its ladder rows. The total is the sum of
            // note rows, IST rows, a statement row, wrapped-circuit rows, one row for any MC
            // command, and one row for an FB with public definitions.
            int val = 0;
            int sfclineM1 = 0;
            int sfcPIBlockM3 = 0;
            int comlineM4 = 0;
            int mclineM5 = 0;
            int pouDefPublic = 0;

            // 回路ブロックの行数と1行の接点数を取得
            int contactCount = this.PlatformAdapter.GetContactCount();

            bool NoteFlag = this.PlatformAdapter.ShowNoteOption();
            bool StatementFlag = this.PlatformAdapter.ShowStatementOption();

            if (ldBlkGrid is CircuitBlockGrid)
            {
                CircuitBlockGrid cir = ldBlkGrid as CircuitBlockGrid;

                // ステートメント情報のカウント
                if ((StatementFlag) && (cir.HasPointer()) && (null != cir.PointerCell.Pointer.PIStatement))
                {
                    sfcPIBlockM3 += 1;
                }

                // noteCellCount holds, per row, the furthest column reached, counted as column + 1
                // for ordinary cells. The wrap count below is derived from it. noteList and
                // istList hold distinct row numbers.
                Dictionary<int,int> noteCellCount = new Dictionary<int,int>();
                List<int> noteList = new List<int>();
                int iixIstOffset = -1;
                List<int> istList = new List<int>();
               
                foreach (var cell in cir.FlatGrid.Cells)
                {
                    // 注釈行数のカウント
                    if (NoteFlag)
                    {
                        if (cell.Value is ElementCell)
                        {
                            CircuitElement ce = (cell.Value as ElementCell).Element;

                            // MelSaLで回路の上に行の注釈が入るようにMil電文には出力されるので
                            // と梯子言語の行にあり、注釈ありのセルが存在した場合は注釈数を増やす
                            if ((null != ce.Note) && !noteList.Contains(cell.Key.Row))
                            {
                                noteList.Add(cell.Key.Row);
                            }
                        }
                    }

                    if ((cell.Value is IstCell) && (false == istList.Contains(cell.Key.Row)))
                    {
                        //Istは行の末尾の方にあるので、-4の行に加算するのは省略
                        istList.Add(cell.Key.Row);
                    }

                    if(!noteCellCount.ContainsKey(cell.Key.Row))
                    {
                        noteCellCount[cell.Key.Row] = 0;
                    }

                    //WinActionFlow対応前は、Ist命令がMAXCOLまでの電文を出力していたが、
                    //WinActionFlow対応後は、Ist命令が接点数までの電文しか出力しないように成っている為、
                    //改訂モード指定を反映出来るように、処理を変更
                    if (cell.Value as IstCell != null)
                    {
                        if (iixIstOffset <= 0)
                        {
                            // With 11 contacts, MAX_COL is 16, IST_TAIL is ((16 - 4 + 1) - 4) / 2
                            // = 4 in integer division, and iixIstOffset is 16 - 4 - 4 = 8. An IST
                            // cell in column 3 therefore counts as reaching column 11. The offset
                            // is computed on the first IST cell and reused while it is positive.
                            int MAX_COL = contactCount + 5;
                            int IST_WIDTH = 4;
                            int IST_TAIL = ((MAX_COL - IST_WIDTH + 1) - IST_WIDTH) / 2;
                            iixIstOffset = MAX_COL - IST_WIDTH - IST_TAIL;
                        }

                        int work_cellPaneCol = cell.Key.Col + iixIstOffset;
                        if (noteCellCount[cell.Key.Row] < work_cellPaneCol)
                        {
                            noteCellCount[cell.Key.Row] = work_cellPaneCol;
                        }
                    }
                    else
                    {
                        int work_cellPaneCol = cell.Key.Col + 1;
                        if (noteCellCount[cell.Key.Row] < work_cellPaneCol)
                        {
                            noteCellCount[cell.Key.Row] = work_cellPaneCol;
                        }
                        // Any MC command sets mclineM5 to 1, however many there are.
                        if ((cell.Value is CommandCell) && (((cell.Value as CommandCell)).Operator.Equals("MC")))
                        {
                            mclineM5 = 1;
                        }
                    }
                }

                val += noteList.Count;
                sfclineM1 += istList.Count;

                //　回路の回り込み数
                foreach(int cellNum in noteCellCount.Values)
                {
                    // A row reaching 22 with 11 contacts wraps (22 - 2) / 10 = 2 times, less one
                    // because 20 divides evenly, so it adds one row. A row reaching 23 adds two
                    // rows, and a row reaching 12 or less adds none.
                    int cir_line = 0;
                    if(cellNum > 2)
                    {
                        cir_line = (cellNum - 2)/(contactCount - 1);
                        //割り切れたら減らす
                        if(((cellNum - 2)%(contactCount - 1)) == 0)
                        {
                            cir_line--;
                        }
                    }
                    //行数加算
                    if(cir_line > 0)
                    {
                        comlineM4 += cir_line;
                    }
                }
            }
            else if (ldBlkGrid is PouCompositeGrid)
            {
                PouCompositeGrid ci = ldBlkGrid as PouCompositeGrid;

                // ステートメントのカウント
                if ((StatementFlag) && (null != ci.Pointer) && (null != ci.Pointer.PIStatement))
                {
                    sfcPIBlockM3 += 1;
                }

                // 各回路の注釈行数のカウント
                if (NoteFlag)
                {
                    for (int i = 0; i < ci.OutGrids.Count; i++)
                    {
                        ArgGrid gr = ci.OutGrids[i];
                        if (gr is CircuitBlockArgGrid)
                        {
                            CircuitBlockArgGrid ccccci = gr as CircuitBlockArgGrid;
                            List<int> noteList = new List<int>();
                            
                            foreach (var cell in ccccci.FlatGrid.Cells)
                            {
                                // Row 0 of the first output grid is left out of the note count.
                                if ((0 == i) && (0 == cell.Key.Row))
                                {
                                    continue;
                                }

                                // 注釈行数のカウント
                                if (cell.Value is ElementCell)
                                {
                                    CircuitElement ce = (cell.Value as ElementCell).Element;
                                    if ((null != ce.Note) && !noteList.Contains(cell.Key.Row))
                                    {
                                        noteList.Add(cell.Key.Row);
                                    }
                                }
                            }

                            val += noteList.Count;
                        }
                        else if ((gr is VariableArgGrid) && (0 != i))
                        {
                            // A variable argument grid other than the first adds one row when it
                            // carries a note.
                            VariableArgGrid vg = gr as VariableArgGrid;
                            if (null != vg.Note)
                            {
                                val += 1;
                            }
                        }
                    }
                }

                if (ldBlkGrid is FunctionBlockCompositeGrid)
                {
                    var fbci = ldBlkGrid as FunctionBlockCompositeGrid;
                    // Any public definitions add a single row, however many there are.
                    if (0 < fbci.FunctionBlock.FunctionBlockDef.Publics.Count)
                    {
                        // publicブロック有りはstep + 1する
                        pouDefPublic = 1;
                    }
                }
            }
            return (val + sfclineM1 + sfcPIBlockM3 + comlineM4 + mclineM5 + pouDefPublic);
        }

        /// <summary>
        /// After a block's MIL is made: a block the checkers failed gets the error annotation in
        /// its place (false, the caller stores nothing more); otherwise the grid the tree gives
        /// back is the block's normalized form, written to the ladder storage when it differs from
        /// the stored script (a block with unannotated warnings, bWarning, stays untranslated),
        /// its convert-target flag is queued for clearing and the search index takes the script.
        /// </summary>
        protected virtual bool NormalizationGrid(Id id, ILadderStorage ls, IMilStorage ms, LadderBlock blockItem, LadderTreeNode t, LadderBlockGrid g, MilSequence m, bool bIstError, bool bIstWarning, bool bWarning, ref HashSet<Id> omitBlockIdList, ref List<Id> BlockList, ref ResultSet results, string szRootName)
        {
            if (results.HasError)
            {
                ms.Insert(id, CreateErrorAnnotation(results), blockItem.Pos);
                results.Reset();
                return false;
            }

            // The script is regenerated from the tree rather than from g, so the stored text
            // follows the translated form, including any label-type rewrite made to g.
            LadderBlockGrid normalized = t2g.Translate(t);
            string script = g2s.Translate(normalized);
            // translated is false exactly when the caller flagged unannotated warnings. The
            // storage write is skipped when both the text and the flag already match, but the
            // index entry is added either way.
            bool translated = !bWarning;
            if (script != blockItem.Data || translated != blockItem.Translated)
            {
                ls.UpdateBlock(id, script, normalized.Dimension.RowSize, blockItem.BlockType, translated, false);
                // blockItem is updated along with the storage, so callers still holding it see the
                // stored state.
                blockItem.Data = script;
                blockItem.Translated = translated;
            }
            if (blockItem.ConvTarget)
            {
                // After all blocks, the entry points pass the queued ids to SetConvertTargetFlags.
                BlockList.Add(id);
            }
            UpdateIndexing(blockItem.Pos, id, script);
            return true;
        }

        /// <summary>
        /// 放り込んだブロックの序列テーブルを更新する
        /// </summary>
        /// <param name="pos">追加するスクリプトの位置</param>
        /// <param name="id">追加するスクリプトのブロックGUID</param>
        /// <param name="script">追加するスクリプト</param>
        protected virtual void UpdateIndexing(double pos, Id id, string script)
        {
            // An entry reads "SC;" + position + ";" + id + ";" + script; position 3 is written as
            // "0000000003.00000000", the same format the "DE;" entries use. Nothing is recorded
            // without an adapter.
            if (PlatformAdapter != null)
            {
                PlatformAdapter.AddIndexing("SC;" + pos.ToString("0000000000.00000000", NumberFormat.DefaultInfo) + ";" + id.ToString() + ";" + script.ToString());
            }
        }
        /// <summary>
        /// An argument a function or function block declares as a digit-specified bit string
        /// (K-bit) warns when the variable bound to it is not one (K4M0 and the like).
        /// </summary>
        private void CheckFBFUNArgTypeIsKbit(LadderTreeNode tree, ResultSet results)
        {
            // Inputs and outputs are scanned together, and only Label entries whose cached info
            // has a K-bit type are checked. The holder is looked up as an input first, then as an
            // output. A bound BlockVariable passes; any other bound variable records a result
            // naming the variable and the label.
            PouCompositeNode poucs = tree as PouCompositeNode;
            if (poucs == null)
            {
                return;
            }
            foreach (Label label in poucs.PouDef.Ins.Concat(poucs.PouDef.Outs).OfType<Label>())
            {
                LabelInfo li = PlatformAdapter.GetCachedLabelInfo(label);
                if (li == null || !IsKbitType(li.VariableType))
                {
                    continue;
                }
                VariableHolder vh = poucs.InVariableHolder(label) ?? poucs.OutVariableHolder(label);
                if (vh != null && vh.Variable != null && !(vh.Variable is BlockVariable))
                {
                    AddWarningMessage(PlatformAdapter.VariableToUserString(vh.Variable), li.Name, poucs.SourceLocation, results);
                }
            }
        }

        /// <summary>
        /// An instruction argument defined as a digit-specified bit string (K-bit) warns when it
        /// is given another kind of variable.
        /// </summary>
        private void CheckCommandArgTypeIsKbit(MilSequence mil, ResultSet results)
        {
            // Specs and actual arguments are paired by index up to the shorter of the two, so
            // extra arguments are not checked. Non-variable and BlockVariable arguments pass. A
            // result names the variable and the instruction mnemonic.
            if (mil == null)
            {
                return;
            }
            foreach (MilCommand command in mil.Elements.OfType<MilCommand>())
            {
                MilArgSpec[] specs = command.Operator.ArgSpecs;
                for (int i = 0; specs != null && i < specs.Length && i < command.Args.Count(); i++)
                {
                    MilVariableArg arg = command.Args.ElementAt(i) as MilVariableArg;
                    if (arg != null && IsKbitType(specs[i].Type) && !(arg.Variable is BlockVariable))
                    {
                        AddWarningMessage(PlatformAdapter.VariableToUserString(arg.Variable), PlatformAdapter.GetMnemonic(command.Operator), command.SourceLocation, results);
                    }
                }
            }
        }

        /// <summary>
        /// KBIT16, KBIT32 and KBIT64 are the only types that both K-bit checks treat as
        /// digit-specified bit strings.
        /// </summary>
        private static bool IsKbitType(VariableType type)
        {
            return type == VariableType.KBIT16 || type == VariableType.KBIT32 || type == VariableType.KBIT64;
        }

        /// <summary>
        /// Records an ArgTypeWarning result through RecordError with an empty tree location. The
        /// two names are passed as the result's string list, in that order, and sourceLoc gives the
        /// jump and location text when it is an AbsoluteLadderLocation.
        /// </summary>
        private void AddWarningMessage(string strName1, string strName2, AbsoluteLocation sourceLoc, ResultSet results)
        {
            results.RecordError(new Result(LadderFrontEndErrorCode.ArgTypeWarning, new LadderTreeLocation(new int[0]), false, false, sourceLoc, new List<string>() { strName1,strName2 }));
        }

    }
}
