/*
 * Builds and refreshes the symbol index entries for ladder program bodies. OnGenerate briefly
 * takes the provider lock to find the notified element and then reads the body's queued criterion
 * strings. Depending on those strings it rebuilds every block, rebuilds only selected blocks, or
 * deletes and re-adds the entries for one block, cell, instruction or pointer. Each block's stored
 * script is translated into a grid model, and its cells are walked to create symbol handles in
 * request.AddList, while deletions build up as a SQL WHERE clause in request.DelCondition that
 * matches Position text by prefix. That Position text comes from CreateJumpPos and
 * CreateDeleteScript, so the two formats must stay in step. The label database and the
 * variable-name cache belong to one POU: they are rebuilt when the POU id differs from m_PouId,
 * and Clear resets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Mil;
using GXW3CultureInfo = Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo;
using NumberFormat = Mileria.GXW3.Standard.Managed.Globalization.NumberFormat;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// LDプログラムIndexerクラス
    /// </summary>
    public partial class LdIndexer : ProgramIndexer
    {
        #region 定義

        // ポインタ指示
        private readonly static string Headerpointer = "PO";

        // UndoRedo
        private readonly static string UndoRedo = "UndoRedo";

        // 初回生成
        private readonly static string Init = "InitLdIndexer";

        // 接点数指定
        private readonly static string ContactCount = "ContactCount";

        // 一括削除通知 Symbol.Downでの通知に使用
        private readonly static string HeaderDelete = "DE";

        // 一括削除通知 回路ブロックの通知に使用　抑止対象IST削除
        private readonly static string ExcludeIST = "IST";

        // 一括削除通知 回路ブロックの通知に使用　非抑止対象IST削除
        private readonly static string IncludeIST = "I+ST";

        /// <summary>
        /// OnGenerate compares the first semicolon-separated field of a criterion with
        /// Headerscript, HeadersingleElement, Headerinst, Headerpointer or HeaderDelete to decide
        /// how the remaining fields are read.
        /// </summary>
        private readonly string Headerscript = "SC";
        private readonly string HeadersingleElement = "SI";
        private readonly string Headerinst = "IN";
        /// <summary>
        /// OnGenerate goes on only when args holds a "Message" entry whose value contains
        /// "IndexerUpdated". Any other notification returns without touching the index or the
        /// queued criteria.
        /// </summary>
        private readonly string Message = "Message";
        private readonly string IndexerUpdated = "IndexerUpdated";
        /// <summary>
        /// These are the keys of the Position string. With the delimiters below, CreateJumpPos
        /// produces text such as
        /// ID=12&lt;tab&gt;PI=Pos=0000000003.00000000,BlockID=&lt;id&gt;,Row=00002,Col=00007.
        /// CreateDeleteScript rebuilds the same keys in the same order, so its output is a prefix
        /// of the stored text.
        /// </summary>
        private readonly string Jump_ID = "ID=";
        private readonly string Jump_PI = "PI=";
        private readonly string Jump_blockId = "BlockID=";
        private readonly string Jump_Row = "Row=";
        private readonly string Jump_Col = "Col=";
        private readonly string Jump_Pos = "Pos=";
        /// <summary>
        /// This character splits criterion strings into fields and joins storage position, block id
        /// and model position when a delete key is built.
        /// </summary>
        private readonly char Delimit_Semi_Colon = ';';
        private readonly string Delimit_Tab = "\t";
        private readonly string Delimit_Comma = ",";
        private readonly string Colum_Position = "Position";
        /// <summary>
        /// Block positions are formatted with this string both when entries are created and when a
        /// block is deleted on its own. Both sides therefore produce identical text; for example,
        /// 3.5 becomes 0000000003.50000000.
        /// </summary>
        private readonly string indexer_pos_format = "0000000000.00000000";

        // 個別再作成するブロック件数の上限（70件）
        private const int Indexer_Remake_count = 70;

        // 命令タイプ設定
        private static List<string> m_separation_instruction = new List<string>{
            "ANB", "ORB", "MPS", "MRD", "MPP"
        };

        // デバイスレンジデフォルト値
        private readonly static int RangeDefault = 1;
        #endregion
        #region メンバ変数
        /// <summary>
        /// 変数名キャッシュ
        /// </summary>
        private System.Collections.Generic.Dictionary<Variable, string> m_variableNameCache = new System.Collections.Generic.Dictionary<Variable, string>();

        /// <summary>
        /// 初回生成
        /// </summary>
        private bool m_UpdateGlbRowDataCache = true;
        /// <summary>
        /// オプションアクセス
        /// </summary>
        private LdOptionAccessor m_ldOptionAccessor = new LdOptionAccessor();
        /// <summary>
        /// コンパイル実行フラグ
        /// </summary>
        private bool m_RunChecker;

        /// <summary>
        /// プラットフォームエラーチェック
        /// </summary>
        private object m_platformAdapter;

        /// <summary>
        /// POU ID
        /// </summary>
        private UInt64 m_PouId;

        /// <summary>
        /// ブロックデータベース情報。
        /// </summary>
        private EntityLabelDatabase m_labelDatabase;

        //２重化する回路ブロックで検索情報の関係を確認
        private Dictionary<GridPos, int> m_relationMap = new Dictionary<GridPos, int>();
        #endregion

        #region [ コンストラクタ ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LdIndexer()
            : base()
        {
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// LDボディを取得
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        private ILdBody GetLdBody(IIndexable elem)
        {
            // Returns the element as ILdBody. It returns null when the element is null or of
            // another type, and every caller treats null as nothing to index.
            if (elem == null)
            {
                return null;
            }
            if ((elem as ILdBody) == null)
            {
                return null;
            }
            return (ILdBody)elem;
        }

        /// <summary>
        /// Indexer初回生成処理
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockList"></param>
        private delegate void CreateIndexingListAction(ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.SymbolRequest request, ILdBody ldBody, IEnumerable<LadderBlock> blockList);

        /// <summary>
        /// Indexer削除処理
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="block"></param>
        private delegate void DeleteIndexingAction(ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.SymbolRequest request, ILdBody ldBody, LadderBlock block);

        /// <summary>
        /// 全Indexer構築
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="args"></param>
        /// <param name="request"></param>
        private void AllIndexerCreate(IIndexable elem, ref Dictionary<string, string> args, ref SymbolRequest request)
        {
            // The action indexes every block and runs no per-block delete. Old entries stay unless
            // the caller has already put a delete condition into the request, as the Undo/Redo
            // path does with DeleteAllIndexingData.
            CreateIndexingListAction createAction = delegate(ref SymbolRequest creReq, ILdBody ldBody, IEnumerable<LadderBlock> blockList)
            {
                this.CreateIndexingListFromBlockList(ref creReq, ldBody, blockList, null);
            };

            ListIndexingCreate(elem, ref args, ref request, createAction);
        }

        /// <summary>
        /// 接点数指定メッセージ受信時のIndexerの再構築
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="args"></param>
        /// <param name="request"></param>
        private void ContactCountIndexerUpdate(IIndexable elem, ref Dictionary<string, string> args, ref SymbolRequest request)
        {
            // The action chooses between a partial rebuild and a full rebuild, depending on how
            // many blocks are affected by the contact count setting.
            CreateIndexingListAction createAction = delegate(ref SymbolRequest creReq, ILdBody ldBody, IEnumerable<LadderBlock> blockList)
            {
                // 対象ブロックが上限件数未満であれば、対象ブロックのみ個別に削除して再作成する
                // 上限件数以上であれば、一括削除後に全ブロックを再作成する
                var targetList = blockList.Where(block => block.BlockType == 4 || block.BlockType == 6);
                // For example, with 69 matching blocks each one is deleted and recreated on its
                // own. With 70 or more, the whole element's entries are deleted and every block in
                // the list is recreated, including those of other types.
                if (Indexer_Remake_count > targetList.Count())
                {
                    this.CreateIndexingListFromBlockList(ref creReq, ldBody, targetList,
                        delegate(ref SymbolRequest delReq, ILdBody delLdBody, LadderBlock block)
                        {
                            // The delete key is the block's formatted position plus its block id,
                            // the same storage text the new entries receive. Passing true omits
                            // the IST clause, so IST-linked symbols of that block are deleted too.
                            this.DeleteIndexingData(ref delReq, this.CreateDeleteScript(delLdBody.Id, block.Pos.ToString(this.indexer_pos_format, NumberFormat.DefaultInfo) + this.Delimit_Semi_Colon + block.Id.ToString()), true);
                        });
                }
                else
                {
                    // DeleteAllIndexingData overwrites any delete condition already in the request
                    // with one that covers the whole element.
                    this.DeleteAllIndexingData(ref creReq, elem);
                    this.CreateIndexingListFromBlockList(ref creReq, ldBody, blockList, null);
                }
            };
            ListIndexingCreate(elem, ref args, ref request, createAction);
        }

        /// <summary>
        /// ブロックリストを取得し、指定の処理でIndexerを作成する
        /// </summary>
        private void ListIndexingCreate(IIndexable elem, ref Dictionary<string, string> args, ref SymbolRequest request,
            CreateIndexingListAction createAction)
        {
            // 出力作成対象のIIndexableをIldBodyにキャスト。
            ILdBody ldBody = GetLdBody(elem);
            if (ldBody == null)
            {
                // キャスト不可なら作成しない。
                return;
            }

            // リストブロックの取得
            if (ldBody.Parent.Id != this.m_PouId)
            {
                // ファイルを開く。POUIDの違いがなければブロックデータベースは作り直さない
                UpdateLabelDataCache(ldBody);
            }

            // Returns before Open when there is no database. In that case m_PouId keeps its
            // previous value.
            if (!ldBody.ExistsDb())
            {
                // DBが存在しない場合は生成できないので作成しない。
                return;
            }

            // ファイル格納データベースを開く
            ldBody.Open(false);
            // Open runs before the try, so Close in finally runs after a successful Open,
            // including when InterruptTest or the action throws.
            try
            {
                // ストレージブロック数を取得
                int dbBlockCount = ldBody.GetBlockCount(string.Empty);
                // ブロックリストを取得
                List<LadderBlock> blockList = ldBody.GetLadderStorage().GetAllBlockItemList(0, dbBlockCount);

                // 中断チェック。
                this.InterruptTest();

                // The action runs while the storage is open. m_PouId is set only after the action
                // returns, so inside it CreateIndexingListFromBlockList still sees the old POU id
                // and rebuilds the label database whenever the POU changed.
                createAction(ref request, ldBody, blockList);

                // PouIdを取得
                this.m_PouId = ldBody.Parent.Id;
            }
            finally
            {
                // 全情報を取得後はCloseして終了。
                ldBody.Close();
            }
        }

        /// <summary>
        /// 初回生成時の状態初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="request"></param>
        public override void OnInitialGenerate(UInt64 sender, ref Dictionary<string, string> args, ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.SymbolRequest request)
        {
            // Setting m_PouId to 0 makes the next build treat the POU as new and rebuild the label
            // database and name cache, unless a POU id is itself 0.
            this.m_PouId = 0;
            this.m_UpdateGlbRowDataCache = true;
        }

        /// <summary>
        /// メンバのクリア
        /// </summary>
        protected void Clear()
        {
            // The label database, name cache and option accessor are dropped together with
            // m_PouId. This keeps names resolved for one POU, or before an outside change, from
            // being reused later.
            this.m_PouId = 0;
            this.m_UpdateGlbRowDataCache = true;
            this.m_labelDatabase = null;
            this.m_variableNameCache.Clear();
            this.m_ldOptionAccessor.Clear();
        }

        /// <summary>
        /// ライブラリ群の利用停止。
        /// </summary>
        public override void OnIdle()
        {
            // Cached state is released before the base class handles idling.
            this.Clear();
            base.OnIdle();
        }

        /// <summary>
        /// 外部ファイルからの変更通知
        /// </summary>
        public override void OnIndexableUpdated()
        {
            // An outside change can alter labels, so the cached database and names are discarded
            // before the base class handles the notification.
            Clear();
            base.OnIndexableUpdated();
        }


        /// <summary>
        /// Indexer生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="request"></param>
        public override void OnGenerate(UInt64 sender, ref Dictionary<string, string> args, ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols.SymbolRequest request)
        {
            // The outer try sorts failures into three cases. An interrupt rolls back the handles
            // and rethrows. Any other exception calls DeleteIndexing on the body and returns. The
            // finally block always empties m_relationMap.
            try
            {
                IIndexable elem = null;
                bool bLocked = false;
                try
                {
                    // TryLock is retried with Wait(100) between attempts. InterruptTest between
                    // retries lets a cancel end the wait by throwing InterruptException, which the
                    // outer catch handles. The lock covers only the FindElement lookup.
                    bLocked = this._provider.TryLock();
                    while (!bLocked)
                    {
                        this.Wait(100);
                        this.InterruptTest();
                        bLocked = this._provider.TryLock();
                    }
                    elem = this._provider.FindElement(sender) as IIndexable;
                    if (null == elem)
                    {
                        return;
                    }
                }
                finally
                {
                    // Unlock is called only when the lock was taken, because an interrupt can
                    // leave the loop while still unlocked.
                    if (bLocked)
                    {
                        this._provider.Unlock();
                    }
                }

                // 自分のIndexerであるかチェック
                string m_value = string.Empty;
                // The value is checked with Contains, so a message string carrying IndexerUpdated
                // among other text also qualifies.
                if (false == args.TryGetValue(this.Message, out m_value))
                {
                    // Messageが無くても更新してしまい編集結果が反映されない。Undo/Redoでも更新。
                    return;
                }
                if (false == m_value.Contains(this.IndexerUpdated))
                {
                    return;
                }

                // 出力作成対象のIIndexableをIldBodyにキャスト。
                ILdBody ldBody = GetLdBody(elem);
                if (ldBody == null)
                {
                    return;
                }

                // IndexerKeyを取得　引数のこれまでに登録されているスクリプトを取得
                ulong currentPOUId = ldBody.Parent.Id;
                // These are the criterion strings queued on the body. An empty or null list means
                // there is nothing to apply.
                List<string> criteriaScripts = ldBody.GetIndexing();
                if (criteriaScripts == null || criteriaScripts.Count == 0)
                {
                    return;
                }

                // コンパイル実行フラグの取得
                if (ldBody.CompiledFlag == false)
                {
                    // m_RunChecker is true for a body that has not been compiled. The block,
                    // modified, instance and array indexing methods pass it to their translators
                    // as the RunChecker option.
                    m_RunChecker = true;
                }
                else
                {
                    m_RunChecker = false;
                }

                // 全て削除対象IndexerならIndexerを作る
                // 条件：Init以外を含む場合は実行しない。
                if ((from e in criteriaScripts
                     where e != Init
                     select e).Count() == 0)
                {
                    // This branch is reached only when every queued criterion equals Init; the
                    // list is known to be non-empty here. All blocks are indexed, then
                    // DeleteIndexing is called once per criterion, for example three times for
                    // three Init entries.
                    this.AllIndexerCreate(elem, ref args, ref request);
                    for (int j = 0; j < criteriaScripts.Count; j++)
                    {
                        // フルインデクサ作成は最後に一度だけ
                        this.GetLdBody(elem).DeleteIndexing();
                    }
                    return;
                }

                // Undo/Redoでは一括削除要求となるようインデクサ構築
                int UnReDoFlg = criteriaScripts.LastIndexOf(UndoRedo);
                // LastIndexOf finds the final UndoRedo entry. For criteria [SC..., UndoRedo,
                // DE...] it returns 1, so DeleteIndexing runs once in the loop and once more after
                // the rebuild.
                if (-1 != UnReDoFlg)
                {
                    for (int loopCount = 0; loopCount < UnReDoFlg; loopCount++)
                    {
                        // フルインデクサ作成は最後に一度だけ
                        this.GetLdBody(elem).DeleteIndexing();
                    }
                    // The whole element is deleted and rebuilt, so the criteria around the
                    // UndoRedo entry need no separate handling.
                    this.DeleteAllIndexingData(ref request, elem);
                    this.AllIndexerCreate(elem, ref args, ref request);
                    this.GetLdBody(elem).DeleteIndexing();
                    return;
                }

                // 接点指定
                if (ContactCount == criteriaScripts[0])
                {
                    // ContactCount is recognised only as the first criterion. The rebuild path
                    // used depends on how many blocks match, as ContactCountIndexerUpdate decides.
                    this.ContactCountIndexerUpdate(elem, ref args, ref request);
                    this.GetLdBody(elem).DeleteIndexing();
                    return;
                }

                // ブロックデータベース情報。
                EntityAdapterFactory adapterFactory = new EntityAdapterFactory();

                // 最終POUIDと違ったらラベルデータベース作る
                if (currentPOUId != this.m_PouId)
                {
                    // When the POU changes, a label database for the body's header is created and
                    // the name cache is cleared, because cached names belong to the previous POU.
                    // This path builds the database with the "Project" constructor, while
                    // CreateIndexingListFromBlockList wraps an IndexerLabelDataBase.
                    Id blockId = adapterFactory.GetHeaderId(ldBody.Id);
                    this.m_labelDatabase =
                        new EntityLabelDatabase(blockId, adapterFactory, "Project");

                    this.m_variableNameCache.Clear();

                    this.m_PouId = currentPOUId;
                }

                EntityFunctionBlockDatabase functionBlockDatabase
                    = new EntityFunctionBlockDatabase(adapterFactory, "Project");
                EntityFunctionDatabase functionDatabase
                    = new EntityFunctionDatabase(adapterFactory, "Project");
                EntityTranslatorContext translatorContext = new EntityTranslatorContext();

                // ScriptからGridへの変換器を生成
                ScriptToGridTranslator s2g =
                    new ScriptToGridTranslator(this.m_labelDatabase, functionBlockDatabase, functionDatabase, translatorContext);

                // 先頭のクライテリアについて、範囲指定指示を判定し処理する
                string[] delParam1 = criteriaScripts[0].Split(Delimit_Semi_Colon);
                // Only criteriaScripts[0] is parsed. An SC criterion reads
                // SC;storagePos;blockId;script, and the script may itself contain semicolons, so
                // the loop below joins fields 3 and later back together.
                if (Headerscript == delParam1[0])
                {
                    // 回路ブロック削除今回の更新でスクリプトブロックは一つなので使用できる
                    GuidId blockId = new GuidId(delParam1[2]);
                    // isExcludeIST starts false and becomes true when the joined script lacks the
                    // I+ST marker. True deletes the block's old entries including IST-linked ones;
                    // false keeps symbols referenced from IstPositions.
                    bool isExcludeIST = false;
                    string param = delParam1[3];
                    for (int loopCount = 4; loopCount < delParam1.Length; loopCount++)
                    {
                        param += this.Delimit_Semi_Colon + delParam1[loopCount];
                    }
                    //IST登録情報を除外指示
                    if (-1 == param.IndexOf(IncludeIST))
                        isExcludeIST = true;

                    // The key has storage position and block id but no row or column, so the GLOB
                    // prefix matches every entry of the block.
                    this.DeleteIndexingData(ref request, this.CreateDeleteScript(ldBody.Id, delParam1[1] + this.Delimit_Semi_Colon + delParam1[2]), isExcludeIST);
                    ServiceProvider provider = new ServiceProvider();
                    ILadderFrontEnd pladdadapterFrontEnd;
                    provider.ProvideService<ILadderFrontEnd>(out pladdadapterFrontEnd);

                    // コンパイル時、前回使用のアダプターを引き継ぐ。
                    // フロントエンドのリソースが残るので、引き継ぎしないとプラットフォームチェックがおかしくなる。
                    object gridToTreeLocTrans = null;
                    object ladderForwardFrontEnd = null;
                    // The adapter and the two front-end objects start empty and are passed by
                    // reference, so objects created while indexing this block are carried through
                    // its calls.
                    this.m_platformAdapter = null;

                    // The Translated flag is read from storage, which opens and closes the body
                    // once more.
                    bool bTranslated = GetComiledBlock(ldBody, blockId);
                    // Gridのブロック作成と追加、ブロックリスト更新。（コンパイル時にフロントEndのスレッドが立つ）
                    this.CreateIndexingListFromBlock(ref request, ldBody, currentPOUId,
                                                        blockId, param, this.m_labelDatabase,
                                                        functionBlockDatabase, functionDatabase, s2g, delParam1[1], pladdadapterFrontEnd, ref gridToTreeLocTrans, ref ladderForwardFrontEnd, bTranslated);
                }
                else if (HeadersingleElement == delParam1[0])
                {
                    // SI fields are SI;instruction;storagePos;blockId;modelPos. The key includes
                    // the model position, so only that cell's row and column are deleted and
                    // recreated.
                    this.DeleteIndexingData(ref request, this.CreateDeleteScript(ldBody.Id, delParam1[2] + this.Delimit_Semi_Colon + delParam1[3] + this.Delimit_Semi_Colon + delParam1[4]));
                    GuidId blockId = new GuidId(delParam1[3]);
                    this.CreateIndexingFromSingleCell(ref request, ldBody, currentPOUId, blockId,
                                        delParam1[1], GridPos.ValueOf(delParam1[4]),
                                        this.m_labelDatabase, delParam1[2]);
                }
                else if (Headerinst == delParam1[0])
                {
                    // IN criteria put the instruction text first, and that text may contain
                    // semicolons. For example, IN;A;B;P;G;M splits into six fields: the loop joins
                    // fields 1 to 2 into "A;B", and P, G and M are the storage position, block id
                    // and model position.
                    string param = delParam1[1];
                    for (int loopCount = 2; loopCount <= (delParam1.Length - 4); loopCount++)
                    {
                        param += this.Delimit_Semi_Colon + delParam1[loopCount];
                    }

                    this.DeleteIndexingData(ref request, this.CreateDeleteScript(ldBody.Id,
                        delParam1[delParam1.Length - 3] + this.Delimit_Semi_Colon
                            + delParam1[delParam1.Length - 2] + this.Delimit_Semi_Colon
                                + delParam1[delParam1.Length - 1]));
                    GuidId blockId = new GuidId(delParam1[delParam1.Length - 2]);
                    this.CreateIndexingFromInstruction(ref request, ldBody, currentPOUId, blockId,
                                        param, GridPos.ValueOf(delParam1[delParam1.Length - 1]),
                                        this.m_labelDatabase, delParam1[delParam1.Length - 3]);
                }
                else if (Headerpointer == delParam1[0])
                {
                    // PO fields are PO;pointer;storagePos;blockId;modelPos. The delete key uses
                    // row 0, column 0, while the new pointer entry is placed at the position in
                    // field 4.
                    this.DeleteIndexingData(ref request, this.CreateDeleteScript(ldBody.Id, delParam1[2] + this.Delimit_Semi_Colon + delParam1[3] + this.Delimit_Semi_Colon + new GridPos(0, 0)));
                    GuidId blockId = new GuidId(delParam1[3]);
                    this.CreateIndexingFromPointer(ref request, ldBody, currentPOUId, blockId,
                                        delParam1[1], GridPos.ValueOf(delParam1[4]),
                                        this.m_labelDatabase, delParam1[2]);
                }
                else if (HeaderDelete == delParam1[0])
                {
                    bool isExcludeIST = false;
                    // DE fields are DE;storagePos[IST];blockId[;modelPos]. An IST suffix on field
                    // 1 turns off IST protection, and the Replace call removes the marker before
                    // the key is built. With three fields the whole block matches; with four, only
                    // one cell.
                    if (delParam1[1].EndsWith(ExcludeIST))
                    {
                        isExcludeIST = true;
                        delParam1[1] = delParam1[1].Replace(ExcludeIST, string.Empty);
                    }
                    string delParam = delParam1[1] + this.Delimit_Semi_Colon + delParam1[2];
                    if (3 < delParam1.Length)
                    {
                        delParam += this.Delimit_Semi_Colon + delParam1[3];
                    }

                    this.DeleteIndexingData(ref request, this.CreateDeleteScript(ldBody.Id, delParam), isExcludeIST);
                }

                // 登録積みクライテリアを削除
                ldBody.DeleteIndexing();
                // 中断チェック。
                this.InterruptTest();
                return;
            }
            catch (InterruptException)
            {
                // On interrupt, every handle collected so far is released with DisposeSymbol and
                // both lists are emptied, so the caller gets no partial additions. The exception
                // is then rethrown.
                foreach (System.IntPtr symbolHandle in request.AddList)
                {
                    this.DisposeSymbol(symbolHandle);
                }
                request.AddList.Clear();
                request.InstructionRelations.Clear();
                throw;
            }
            catch
            {
                // NGでも終了させるとゴミが出るので
                // 最終的にクリテリアを全て削除して時間はかかってでも再構築。
                IIndexable m_elem = null;
                // Any other failure looks the element up again, without the lock, and calls
                // DeleteIndexing on its body. Handles already placed in request.AddList stay
                // there.
                m_elem = this._provider.FindElement(sender) as IIndexable;
                this.GetLdBody(m_elem).DeleteIndexing();
                return;
            }
            finally
            {
                // m_relationMap is cleared here so that positions from this run never pair up with
                // those of the next.
                m_relationMap.Clear();
            }
        }
        #endregion

        /// <summary>
        /// 格納先ブロックがコンパイルされているかを判定するメソッド
        /// </summary>
        /// <param name="ldBody">BODYData</param>
        /// <param name="blockId">ブロックＩＤ</param>
        private bool GetComiledBlock(ILdBody ldBody, Id blockId)
        {
            // 格納対象のブロックのコンパイルフラグを取得
            bool bRet = false;
            // The body is opened and closed here, around one block lookup. The method returns
            // false when the block id is not found in storage.
            ldBody.Open(false);
            try
            {
                LadderBlock block = ldBody.GetLadderStorage().GetLadderBlock(blockId);
                if (block != null)
                {
                    bRet = block.Translated;
                }
            }
            finally
            {
                ldBody.Close();
            }
            return bRet;
        }

        /// <summary>
        /// インデクサ条件削除
        /// </summary>
        /// <param name="request"></param>
        /// <param name="condition"></param>
        private void DeleteIndexingData(ref SymbolRequest request, string condition)
        {
            // This overload uses false, so symbols whose id appears as BodySymbolId in
            // IstPositions are kept.
            this.DeleteIndexingData(ref request, condition, false);
        }

       /// <summary>
       /// The first call starts the clause and each later call adds an OR group. For example, two
       /// block keys give " WHERE ( &lt;ist&gt;AND Position GLOB 'key1*') OR ( &lt;ist&gt;AND
       /// Position GLOB 'key2*')". The trailing * makes each key a prefix match.
       /// </summary>
       private void DeleteIndexingData(ref SymbolRequest request, string condition, bool isExcludeIST)
        {
            //回路ブロックと命令ブロックでデータベースに登録されているSymbolの紐ずけ情報を特定
            if (0 != request.DelCondition.Length)
            {
                request.DelCondition += " OR ( ";
            }
            else
            {
                // 個数０の場合削除条件取得もあるので上書きしないよう対応
                request.DelCondition = " WHERE ( ";
            }
            // 条件文字列中の引用符をエスケープ
            string escapedCondition = (condition ?? string.Empty).Replace("'", "''");
            // When isExcludeIST is false, rows referenced by IstPositions are excluded from the
            // delete. When it is true, only the Position prefix decides.
            if (!isExcludeIST)
            {
                request.DelCondition += "NOT EXISTS (SELECT * FROM IstPositions ip WHERE SymbolNodes.SymbolId = ip.BodySymbolId)" + " AND "
                 + string.Format(Colum_Position + " GLOB " + "'{0}*')", escapedCondition);
            }
            else
            {
                request.DelCondition += string.Format(Colum_Position + " GLOB " + "'{0}*')", escapedCondition);
            }
        }

        /// <summary>
        /// 全インデクサ条件削除
        /// </summary>
        /// <param name="request"></param>
        /// <param name="elem"></param>
        private void DeleteAllIndexingData(ref SymbolRequest request, IIndexable elem)
        {
            // 優先対応でキーワードで指定できるようにする
            request.DelCondition = "WHERE ElementId = " + (long)elem.Id + " AND " + "NOT EXISTS (SELECT * FROM IstPositions ip WHERE SymbolNodes.SymbolId = ip.BodySymbolId) ";
        }

        /// <summary>
        /// Indexer作成
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="pouId"></param>
        /// <param name="blockID"></param>
        /// <param name="instruction"></param>
        /// <param name="modelPos"></param>
        /// <param name="labelDatabase"></param>
        /// <param name="storagePos"></param>
        private void CreateIndexingFromSingleCell(ref SymbolRequest request, ILdBody ldBody, UInt64 pouId, GuidId blockID,
                                                string instruction, GridPos modelPos,
                                                EntityLabelDatabase labelDatabase, string storagePos)
        {

            // The instruction text is translated to a circuit element and wrapped as a single
            // cell. It is indexed with no MIL elements and no grid.
            SingleCellElementCell singleCell = new SingleCellElementCell(((CircuitElement)this.UserStringToCircuitElement(instruction, labelDatabase)));
            this.CreateIndexingCell(ref request, ldBody, blockID, singleCell, modelPos, labelDatabase, storagePos, null, null);
        }

        /// <summary>
        /// Indexer作成
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="pouId"></param>
        /// <param name="blockID"></param>
        /// <param name="instruction"></param>
        /// <param name="modelPos"></param>
        /// <param name="labelDatabase"></param>
        /// <param name="storagePos"></param>
        private void CreateIndexingFromInstruction(ref SymbolRequest request, ILdBody ldBody, UInt64 pouId, GuidId blockID,
                                                    string instruction, GridPos modelPos,
                                                    EntityLabelDatabase labelDatabase, string storagePos)
        {

            // The instruction text is translated to a circuit element, wrapped in a CommandCell
            // and indexed the same way as a single cell.
            CommandCell command =
                new CommandCell(((CircuitElement)this.UserStringToCircuitElement(instruction, labelDatabase)));
            this.CreateIndexingCell(ref request, ldBody, blockID, command, modelPos, labelDatabase, storagePos, null, null);
        }

        /// <summary>
        /// Indexer作成
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="pouId"></param>
        /// <param name="blockID"></param>
        /// <param name="strPointer"></param>
        /// <param name="modelPos"></param>
        /// <param name="labelDatabase"></param>
        /// <param name="storagePos"></param>
        private void CreateIndexingFromPointer(ref SymbolRequest request, ILdBody ldBody, UInt64 pouId, GuidId blockID,
                                                string strPointer, GridPos modelPos,
                                                EntityLabelDatabase labelDatabase, string storagePos)
        {
            // The pointer text is translated to a variable, wrapped in a Pointer and PointerCell,
            // and indexed. The pointer branch places it at column 0 of modelPos.Row.
            PointerCell pointer =
                new PointerCell(new Pointer(((UserStringToVariableTranslator)
                    new UserStringToVariableTranslator(labelDatabase)).Translate(strPointer)));

            this.CreateIndexingCell(ref request, ldBody, blockID, pointer, modelPos, labelDatabase, storagePos, null, null);
        }

        /// <summary>
        /// Indexer作成
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockList"></param>
        /// <param name="deleteAction"></param>
        private void CreateIndexingListFromBlockList(ref SymbolRequest request, ILdBody ldBody, IEnumerable<LadderBlock> blockList, DeleteIndexingAction deleteAction)
        {
            // The POU id is compared with m_PouId, which ListIndexingCreate has not yet updated.
            // This is where a POU change triggers a new label database.
            UInt64 pouid = ldBody.Parent.Id;
            EntityAdapterFactory adapterFactory = new EntityAdapterFactory();
            // 最終POUIDと違うときだけラベルデータベースを作る（BODYの更新だけの場合は対象外とすることで処理時間を短くする）
            if (pouid != this.m_PouId)
            {
                // ブロックデータベース情報。
                Id blockId = adapterFactory.GetHeaderId(ldBody.Id);
                // ラベルデータベースも格納場所にEntityでアクセスするので更新
                this.m_labelDatabase = new EntityLabelDatabase(blockId, new IndexerLabelDataBase(blockId, adapterFactory), adapterFactory);

                // The name cache is cleared together with the database swap, so faceName entries
                // from another POU are never returned.
                this.m_variableNameCache.Clear();
            }
            EntityFunctionBlockDatabase functionBlockDatabase
                = new EntityFunctionBlockDatabase(adapterFactory, "Project");
            EntityFunctionDatabase functionDatabase
                = new EntityFunctionDatabase(adapterFactory, "Project");

            EntityTranslatorContext translatorContext = new EntityTranslatorContext();

            // ScriptからGridへの変換器を生成
            ScriptToGridTranslator s2g =
                new ScriptToGridTranslator(this.m_labelDatabase, functionBlockDatabase, functionDatabase, translatorContext);

            // 宣言データからプラットフォーム状態を取得し、プラットフォーム依存エラーチェック
            ServiceProvider serviceProvider = new ServiceProvider();
            ILadderFrontEnd adapter;
            // One front end is obtained for the whole list and shared by every block's
            // CreateIndexingListFromBlock call.
            serviceProvider.ProvideService<ILadderFrontEnd>(out adapter);

            // コンパイル時、前回使用のアダプターを引き継ぐ。
            // フロントエンドのリソースが残るので、引き継ぎしないとプラットフォームチェックがおかしくなる。
            object gridToTreeLocTrans = null;
            object ladderForwardFrontEnd = null;
            // The carried adapter objects are reset once before the loop, so blocks in the same
            // list reuse what earlier blocks created.
            this.m_platformAdapter = null;
            foreach (LadderBlock block in blockList)
            {
                // A block with empty script data is skipped entirely, including its delete action,
                // so any old entries it has remain.
                if (string.IsNullOrEmpty(block.Data))
                {
                    continue;
                }

                if (deleteAction != null)
                {
                    // When a delete action is supplied, it adds the block's delete condition
                    // before the block's new entries are created, so the request carries both.
                    deleteAction(ref request, ldBody, block);
                }
                // The storage position passed on is the block position in indexer_pos_format,
                // matching the delete key built in ContactCountIndexerUpdate.
                this.CreateIndexingListFromBlock(ref request, ldBody, pouid,
                                                    block.Id, block.Data, this.m_labelDatabase,
                                                    functionBlockDatabase, functionDatabase, s2g,
                                                    block.Pos.ToString(this.indexer_pos_format, NumberFormat.DefaultInfo), adapter, ref gridToTreeLocTrans, ref ladderForwardFrontEnd, block.Translated);
            }
        }
        /// <summary>
        /// Indexer作成
        /// </summary>
        private void CreateIndexingListFromBlock(ref SymbolRequest request, ILdBody ldBody, ulong pouId,
                                                Id blockId, string script,
                                                EntityLabelDatabase labelDatabase, EntityFunctionBlockDatabase functionBlockDatabase,
                                                EntityFunctionDatabase functionDatabase, ScriptToGridTranslator s2g,
                                               string storagePos, ILadderFrontEnd ldFrontEnd, ref Object gridToTreeLocTrans,
                                               ref Object ladderForwardFrontEnd, bool bTranslated)
        {
            LadderBlockGrid model = null;
            try
            {
                // A script that fails to translate produces no entries and raises no error.
                // Callers cannot tell that the block was skipped.
                model = s2g.Translate(blockId, script, "Project");
                model.Translated = bTranslated;
            }
            catch
            {
                return;
            }
            // ステートメント、NOPブロックはインデクサを作成しない
            if (model is StatementGrid || model is NopBlockGrid)
            {
                // Statement and NOP blocks get no index entries.
                return;
            }

            // ステップラストモデル用変数初期化
            List<MilElement> milElement = null;

            // 変数名とGridPosのリストを作成
            m_relationMap.Clear();  //二重化する回路ブロック無しの場合は内容取得できないため事前にクリア
            // The map and dictionary are emptied before the front end fills the dictionary. If a
            // block has no duplicated circuit, the map then holds nothing from a previous block.
            Dictionary<GridPos, List<GridPos>> gridPosDictionary = new Dictionary<GridPos, List<GridPos>>();  //二重化する回路ブロック無しの場合は作成無し
            // The front end fills gridPosDictionary with position relations for the model and
            // returns whether relations were created. It also updates the shared adapter objects
            // by reference.
            bool bCreateRelation = ldFrontEnd.CreateGridposRelations(ldBody.Id, model, ref this.m_platformAdapter, ref gridToTreeLocTrans, ref ladderForwardFrontEnd, ref gridPosDictionary);

            // ステップラストモデルの作成
            try
            {
                // コンパイルオプションの取得
                if (m_ldOptionAccessor.IsContactInstructionKindSensitive())
                {
                    // MIL elements are built only when the contact-kind option is on and the block
                    // is compiled. Any exception while building them is swallowed, leaving
                    // milElement null.
                    if (GetComiledBlock(ldBody, blockId))
                    {
                        // ステップラストフロントエンド
                        ServiceProvider sp = new ServiceProvider();
                        ILadderFrontEnd ladderFrontEnd = null;
                        sp.ProvideService<ILadderFrontEnd>(out ladderFrontEnd);
                        if (ladderFrontEnd != null)
                        {
                            // ステップラストモデルの作成
                            MilSequence tmp = ladderFrontEnd.GetMilBlockFromBlock(ldBody.Id, blockId, model, ref this.m_platformAdapter, true);
                            if (tmp != null)
                            {
                                milElement = tmp.Elements;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // ブロック種別によって処理を分岐
            if (model is CircuitBlockGrid)
            {
                // The grid type decides the indexing method. Only circuit blocks take
                // gridPosDictionary; function block and function grids receive just the flag.
                this.CreateIndexingCircuit(ref request, ldBody, blockId, (CircuitBlockGrid)model,
                                        labelDatabase, storagePos, milElement, gridPosDictionary, bCreateRelation);
            }
            else if (model is EndBlockGrid)
            {
                this.CreateIndexingEndBlock(ref request, ldBody, blockId, (EndBlockGrid)model,
                                        labelDatabase, storagePos, milElement);
            }
            else if (model is FunctionBlockCompositeGrid)
            {
                this.CreateIndexingFunctionBlock(ref request, ldBody, blockId, (FunctionBlockCompositeGrid)model,
                                        labelDatabase, storagePos, milElement, bCreateRelation);
            }
            else if (model is FunctionCompositeGrid)
            {
                this.CreateIndexingFunction(ref request, ldBody, blockId, (FunctionCompositeGrid)model,
                                        labelDatabase, storagePos, milElement, bCreateRelation);
            }
        }

        /// <summary>
        /// データフロー登録
        /// </summary>
        private void CreateDataFlowRelations(ref SymbolRequest request, Dictionary<GridPos, List<GridPos>> gridPosDictionary)
        {
            // 各変数登録で登録Indexerが判断できないので順次処理する
            if (gridPosDictionary.Count != 0)
            {
                // For each key position found in m_relationMap, a pair is added for each related
                // position that is also in the map. For example, {A:[B,C]} with map {A:3, B:5}
                // adds only (3,5).
                foreach (KeyValuePair<GridPos, List<GridPos>> entry in gridPosDictionary)
                {
                    List<GridPos> gridPosList = entry.Value;
                    if (m_relationMap.ContainsKey(entry.Key))
                    {
                        int value1 = m_relationMap[entry.Key];
                        foreach (GridPos element in gridPosList)
                        {
                            if (m_relationMap.ContainsKey(element))
                            {
                                int value2 = m_relationMap[element];
                                request.DataRelations.Add(new Tuple<int, int>(value1, value2));
                            }
                        }
                    }
                }
            }
            // The map is cleared even when the dictionary was empty, so its entries apply to one
            // circuit only.
            m_relationMap.Clear();
        }

        /// <summary>
        /// データフロー登録
        /// </summary>
        private void CreateDataFlowRelationsForFBFUN(ref SymbolRequest request, Dictionary<GridPos, List<GridPos>> gridPosFBFUNDictionary,
            Dictionary<GridPos, int> FBFUNRelationMap)
        {
            // 各変数登録で登録Indexerが判断できないので順次処理する
            if (gridPosFBFUNDictionary.Count != 0)
            {
                // Works like CreateDataFlowRelations but reads and clears the caller's map instead
                // of m_relationMap, so function block and function relations stay separate from
                // circuit ones.
                foreach (KeyValuePair<GridPos, List<GridPos>> entry in gridPosFBFUNDictionary)
                {
                    List<GridPos> gridPosList = entry.Value;
                    if (FBFUNRelationMap.ContainsKey(entry.Key))
                    {
                        int value1 = FBFUNRelationMap[entry.Key];
                        foreach (GridPos element in gridPosList)
                        {
                            if (FBFUNRelationMap.ContainsKey(element))
                            {
                                int value2 = FBFUNRelationMap[element];
                                request.DataRelations.Add(new Tuple<int, int>(value1, value2));
                            }
                        }
                    }
                }
            }
            FBFUNRelationMap.Clear();
        }

        /// <summary>
        /// Indexer作成 回路ブロック
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="circuit"></param>
        private void CreateIndexingCircuit(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                            CircuitBlockGrid circuit,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElements, Dictionary<GridPos, List<GridPos>> gridPosDictionary, bool bCreateRelations)
        {
            // Each flat-grid key is shifted with Diff(1,0) before use, while pointer cells keep
            // their own keys.
            foreach (KeyValuePair<GridPos, Cell> cell in circuit.FlatGrid.Cells)
            {
                CreateIndexingCell(ref request, ldBody, blockId, cell.Value, cell.Key.Diff(1, 0),
                                            labelDataBase, storagePos, milElements, circuit);
            }
            if (circuit.HasPointer())
            {
                // Pointer cells are indexed only when HasPointer reports any.
                foreach (KeyValuePair<GridPos, PointerCell> cell in circuit.PointerGrid.Cells)
                {
                    CreateIndexingCell(ref request, ldBody, blockId, cell.Value, cell.Key,
                                                labelDataBase, storagePos, milElements, circuit);
                }
            }

            // Relations are added after all cells of the circuit are indexed.
            if (bCreateRelations)
            {
                // １回路モデルのリレーションを登録
                this.CreateDataFlowRelations(ref request, gridPosDictionary);
            }

            // 中断チェック。
            this.InterruptTest();
        }

        /// <summary>
        /// Indexer作成 ENDブロック
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="circuit"></param>
        private void CreateIndexingEndBlock(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                            EndBlockGrid circuit,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement)
        {
            // End block cells are indexed at their keys without a shift, and no relations are
            // created.
            foreach (KeyValuePair<GridPos, Cell> cell in circuit.FlatGrid.Cells)
            {
                CreateIndexingCell(ref request, ldBody, blockId, cell.Value, cell.Key,
                                            labelDataBase, storagePos, milElement, circuit);
            }
        }

        /// <summary>
        /// Indexer作成 セル
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="cell"></param>
        /// <param name="modelPos"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="milElement"></param>
        private void CreateIndexingCell(ref SymbolRequest request, ILdBody ldBody, Id blockId, Cell cell, GridPos modelPos,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, LadderBlockGrid grid)
        {
            // This overload passes modelPos as the relation position and a null relation map, so
            // it records no function block or function relations.
            if (cell is SingleCellElementCell)
            {
                this.CreateIndexingSingleElementell(ref request, ldBody, blockId,
                                                    (SingleCellElementCell)cell, modelPos,
                                                    labelDataBase, storagePos, milElement, grid, modelPos, null);
            }
            else if (cell is CommandCell)
            {
                this.CreateIndexingCommandCell(ref request, ldBody, blockId,
                                                (CommandCell)cell, modelPos,
                                                labelDataBase, storagePos, milElement, grid);
            }
            else if (cell is EndCell)
            {
                // The end cell key is upper-cased with the current culture and indexed as an
                // instruction with no arguments.
                string element = ((string)((EndCell)cell).Key).ToUpper(GXW3CultureInfo.CurrentCulture);
                this.CreateIndexingNoArg(ref request, ldBody, blockId, element, modelPos, labelDataBase, storagePos);
            }
            else if (cell is PointerCell)
            {
                // IN変数の作成
                if (((PointerCell)cell).Pointer != null)
                {
                    List<IntPtr> indiciesList = new List<IntPtr>();
                    // The pointer variable is placed at column 0 of the cell's row with used type
                    // 1, which maps to access type 1. Its subscripts go to indiciesList.
                    IntPtr ptr = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                            ((PointerCell)cell).Pointer.Variable, new GridPos(0, modelPos.Row), 1,
                                                            labelDataBase, storagePos, ref indiciesList, "");
                    // Only non-zero handles are added to request.AddList.
                    if (ptr != IntPtr.Zero)
                    {
                        request.AddList.Add(ptr);
                    }
                    else
                    {
                        this.DisposeSymbol(ptr);
                    }

                    // 添え字のインデックスも登録
                    foreach (IntPtr idx in indiciesList)
                    {
                        if (idx != IntPtr.Zero)
                        {
                            request.AddList.Add(idx);
                        }
                        else
                        {
                            this.DisposeSymbol(idx);
                        }
                    }
                }
            }
            else if (cell is IstCell)
            {
                // An IST cell creates no symbol. It finds the linked child element and, when that
                // element is an IIstBlock, writes this cell's position into its ParentPosition.
                IstCell iCell = cell as IstCell;
                if (iCell.Ist != null)
                {
                    IElement ist = ldBody.FindChild(iCell.Ist.Storage);
                    if (ist != null)
                    {
                        using (EntityProvider ep = new EntityProvider())
                        {
                            IElement parentElem = ep.FindElement(ist.ElemId);
                            if (parentElem is IIstBlock)
                            {
                                string param = this.CreateJumpPos(ldBody.Id, blockId,
                                                                modelPos, storagePos);
                                // Everything up to and including "PI=" is removed, leaving the
                                // part that starts at "Pos=". For example,
                                // ID=12<tab>PI=Pos=P,BlockID=G,Row=00001,Col=00002 becomes
                                // Pos=P,BlockID=G,Row=00001,Col=00002.
                                param = param.Remove(0, param.IndexOf(this.Jump_PI) + 3);
                                (parentElem as IIstBlock).ParentPosition = param;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indexer作成 セル
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="cell"></param>
        /// <param name="modelPos"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="milElement"></param>
        private void CreateIndexingCell(ref SymbolRequest request, ILdBody ldBody, Id blockId, Cell cell, GridPos modelPos,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, LadderBlockGrid grid,
                                            ref Dictionary<GridPos, List<GridPos>> gridPosDictionary, ref bool bIsNoArgument, GridPos relationPos, Dictionary<GridPos, int> FBFUNRelationMap)
        {
            // This overload handles only single-cell and command cells and passes the relation
            // position and map on. Other cell types are ignored.
            if (cell is SingleCellElementCell)
            {
                this.CreateIndexingSingleElementell(ref request, ldBody, blockId,
                                                    (SingleCellElementCell)cell, modelPos, labelDataBase,
                                                    storagePos, milElement, grid, relationPos, FBFUNRelationMap);
            }
            else if (cell is CommandCell)
            {
                this.CreateIndexingCommandCell(ref request, ldBody, blockId,
                                                (CommandCell)cell, modelPos,
                                                labelDataBase, storagePos, milElement, grid, ref gridPosDictionary, ref bIsNoArgument, relationPos, FBFUNRelationMap);
            }

            return;
        }


        /// <summary>
        /// Indexer作成 ＦＢセル付回路ブロック
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="circuit"></param>
        /// <param name="milElement"></param>
        private void CreateIndexingFunctionBlock(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                            FunctionBlockCompositeGrid circuit,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, bool bCreateRelations)
        {
            // DefineBodyのセル個数設定を取得個数を登録する。
            circuit.Geometry.ColSize = m_ldOptionAccessor.GetContactCount() + 2;

            // The instance and every terminal share one position: column InNameCol in row 0.
            GridPos pos = new GridPos(circuit.Geometry.InNameCol, 0);

            List<IntPtr> indiciesList = new List<IntPtr>();

            // *1* FBインスタンスの登録処理
            string instanceInfo = "," + LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FbInstance]
                + "," + LadderSearchDefine.StartIndex_str + "-1";
            // The instance is registered with used type 0, so its access type is 0. Its handle is
            // passed to CreateIndexingFBFunction rather than added to request.AddList here.
            IntPtr instance = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                    circuit.FunctionBlockGrid.FunctionBlock.Instance, pos, 0,
                                                    labelDataBase, storagePos, ref indiciesList, instanceInfo);
            // Subscript handles are added only when the instance is an array element.
            if (circuit.FunctionBlockGrid.FunctionBlock.Instance is ArrayMember)
            {
                // 配列の添え字を登録
                foreach (IntPtr idx in indiciesList)
                {
                    if (idx != IntPtr.Zero)
                    {
                        request.AddList.Add(idx);
                    }
                    else
                    {
                        this.DisposeSymbol(idx);
                    }
                }
            }

            // *2* IN端子の登録処理
            // "インスタンス.IN端子"の登録処理
            string inInfo = "," + LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FbInput]
                + "," + LadderSearchDefine.StartIndex_str + "0," + LadderSearchDefine.FbFunIndex;
            // Each IN terminal is registered as instance.terminal. addInfo ends with the
            // terminal's index, so the first IN gets the FbInput target text followed by ",",
            // StartIndex_str, "0,", FbFunIndex and "0".
            for (int inIndex = 0; inIndex < circuit.Pou.PouDef.Ins.Count(); inIndex++)
            {
                Variable nameInVariable = circuit.Pou.PouDef.Ins[inIndex];
                string addInfo = inInfo + inIndex.ToString();
                InstanceMember member = new InstanceMember(circuit.FunctionBlock.Instance, nameInVariable);
                IntPtr symbolHandle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                        member, pos, 0,
                                                        labelDataBase, storagePos, ref indiciesList, addInfo);
                if (symbolHandle != IntPtr.Zero)
                {
                    request.AddList.Add(symbolHandle);
                }
            }

            // *3* OUT端子の登録処理
            // "インスタンス.OUT端子"の登録処理
            string outInfo = "," + LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FbOutput]
                + "," + LadderSearchDefine.StartIndex_str + "0," + LadderSearchDefine.FbFunIndex;
            // OUT terminals follow the same scheme with the FbOutput target and their own running
            // index.
            for (int outIndex = 0; outIndex < circuit.Pou.PouDef.Outs.Count(); outIndex++)
            {
                Variable nameOutVariable = circuit.Pou.PouDef.Outs[outIndex];
                string addInfo = outInfo + outIndex.ToString();
                InstanceMember member = new InstanceMember(circuit.FunctionBlock.Instance, nameOutVariable);
                IntPtr symbolHandle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                        member, pos, 0,
                                                        labelDataBase, storagePos, ref indiciesList, addInfo);
                if (symbolHandle != IntPtr.Zero)
                {
                    request.AddList.Add(symbolHandle);
                }
            }

            // *4* 利用変数登録処理
            CreateIndexingFBFunction(ref request, ldBody, blockId, circuit,
                                                labelDataBase, instance, storagePos, milElement, bCreateRelations);

            // *5* PUBLIC変数登録処理
            string publicInfo = "," + LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.FbPublic]
                + "," + LadderSearchDefine.StartIndex_str + "0," + LadderSearchDefine.FbFunIndex;
            // Public variables follow the same scheme with the FbPublic target and their own
            // index.
            for (int publicIndex = 0; publicIndex < circuit.FunctionBlock.FunctionBlockDef.Publics.Count(); publicIndex++)
            {
                Variable publicVariable = circuit.FunctionBlock.FunctionBlockDef.Publics[publicIndex];
                string addInfo = publicInfo + publicIndex.ToString();
                InstanceMember member = new InstanceMember(circuit.FunctionBlock.Instance, publicVariable);
                IntPtr symbolHandle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                        member, pos, 0,
                                                        labelDataBase, storagePos, ref indiciesList, addInfo);
                if (symbolHandle != IntPtr.Zero)
                {
                    request.AddList.Add(symbolHandle);
                }
            }

            // PointerCellがある場合にIndexerの積み込む
            if (circuit.PointerCell != null
                && circuit.PointerCell.Pointer != null
                && circuit.PointerCell.Pointer.Variable != null)
            {
                // A pointer cell is indexed at row 0, column 0 only when it has both a pointer and
                // a variable.
                this.CreateIndexingCell(ref request, ldBody, blockId, circuit.PointerCell,
                                        new GridPos(0, 0), labelDataBase, storagePos, milElement, circuit);
            }
        }

        /// <summary>
        /// Indexer作成 ファンクション
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ldBody"></param>
        /// <param name="blockId"></param>
        /// <param name="circuit"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="milElement"></param>
        /// <param name="bCreateRelations"></param>
        private void CreateIndexingFunction(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                            FunctionCompositeGrid circuit,
                                            EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, bool bCreateRelations)
        {
            // DefineBodyのセル個数設定を取得個数を登録する。
            circuit.Geometry.ColSize = m_ldOptionAccessor.GetContactCount() + 2;

            // *1* ファンクションの登録処理

            List<IntPtr> indiciesList = new List<IntPtr>();

            // The function name and its terminals are indexed at column InNameCol of row 0.
            GridPos pos = new GridPos(circuit.Geometry.InNameCol, 0);

            string param = CreateJumpPos(ldBody.Id, blockId, pos, storagePos);

            // The function symbol handle is not added to request.AddList here. It is passed to
            // CreateIndexingFBFunction.
            IntPtr function = this.CreateFunction(circuit.Function.FunctionDef.DataName, ldBody.Id, param);

            // *2* IN端子名の登録処理
            // "IN端子名=変数名"の"IN端子名"部分の登録処理
            foreach (Variable nameInVariable in circuit.Pou.PouDef.Ins)
            {
                // IN terminal variables use used type 1 and OUT terminal variables use 2. These
                // map to access types 1 and 2.
                IntPtr symbolHandle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                        nameInVariable, pos, 1,
                                                        labelDataBase, storagePos, ref indiciesList, "");
                if (symbolHandle != IntPtr.Zero)
                {
                    request.AddList.Add(symbolHandle);
                }
            }

            // *3* OUT端子の登録処理
            // "OUT端子=変数名"の"変数名"部分の登録処理
            foreach (Variable nameOutVariable in circuit.Pou.PouDef.Outs)
            {
                IntPtr symbolHandle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault,
                                                        nameOutVariable, pos, 2,
                                                        labelDataBase, storagePos, ref indiciesList, "");
                if (symbolHandle != IntPtr.Zero)
                {
                    request.AddList.Add(symbolHandle);
                }
            }

            // *4* 利用変数登録処理
            CreateIndexingFBFunction(ref request, ldBody, blockId, circuit,
                                                labelDataBase, function, storagePos, milElement, bCreateRelations);

            // PointerCellがある場合にIndexerの積み込む
            if (circuit.PointerCell != null
                && circuit.PointerCell.Pointer != null
                && circuit.PointerCell.Pointer.Variable != null)
            {
                this.CreateIndexingCell(ref request, ldBody, blockId, circuit.PointerCell,
                                        new GridPos(0, 0), labelDataBase, storagePos, milElement, circuit);
            }
        }

        /// <summary>
        /// 引数が無い命令を作成
        /// </summary>
        private void CreateIndexingNoArg(ref SymbolRequest request, ILdBody ldBody, Id blockId, string instruction,
                                        GridPos modelPos, EntityLabelDatabase labelDataBase, string storagePos)
        {
            // The instruction is registered at its jump position. Only a non-zero handle is added
            // to the request.
            string param = this.CreateJumpPos(ldBody.Id, blockId, modelPos, storagePos);
            IntPtr symbolHandle = this.CreateInstruction(instruction, ldBody.Id, param);
            if (symbolHandle != IntPtr.Zero)
            {
                request.AddList.Add(symbolHandle);
            }
            else
            {
                this.DisposeSymbol(symbolHandle);
            }
        }

        //上位データから適切な型を求める
        private int GetInstructionArgType(string instructionName, int argLength, int num)
        {
            // When the mnemonic is unknown for this argument count, or num is past the last
            // argument, the Constant type is used, which gives 1.
            MilOperatorArg milOperator = Mnemonic.MnemonicToOperator(instructionName, argLength);
            if (milOperator != null)
            {
                if (milOperator.ArgSpecs.Count() > num)
                {
                    return GetUsedType(milOperator.ArgSpecs[num].ArgType);
                }
            }
            return this.GetUsedType(MilArgType.Constant);
        }

        /// <summary>
        /// 使用タイプの取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int GetUsedType(MilArgType type)
        {
            int used = 1;
            
            // Only a destination (D) argument maps to 2 (written). Every other type maps to 1 (read).
            if (type == MilArgType.D)
            {
                used = 2;
            }

            return used;
        }


        /// <summary>
        /// 変数のインデックス生成。（１６進数、８進数用）
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="addList"></param>
        /// <param name="arrayindex"></param>
        private void CreateIndexingVariableOct(ulong ldBodyId, Id blockId, int range, Variable variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos, ref List<IntPtr> addList, ref List<IntPtr> arrayindex)
        {
            // A variable is split into device symbols of at most 8 units each. If no device is
            // found, it falls back to one ordinary variable entry with the face name as addInfo.
            VariableToUserStringTranslator faceNameTranslator = new VariableToUserStringTranslator(labelDataBase);

            CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();

            // デバイス取得
            Mileria.GXW3.Domain.Managed.Lang.Device innerDevice = null;
            innerDevice = Mnemonic.GetValiableDevice(variable);
            string faceName = faceNameTranslator.Translate(variable);
            if (innerDevice == null)
            {
                // デバイスが取得できない場合は通常の変数として作成
                IntPtr ptr = CreateIndexingVariable(ldBodyId, blockId, range, variable, modelPos, usedType, labelDataBase, storagePos, ref arrayindex, faceName);
                addList.Add(ptr);
                return;
            }

            // デバイス取得、翻訳して繰り返し作成
            string deviceName = faceNameTranslator.TranslateIgnoreDisplayString(innerDevice);
            // indivisualRange starts at 8 and shrinks to whatever remains on the last pass.
            int indivisualRange = 8;     // 16進数8進数用のデバイスレンジ

            string jumpSearchWord = CreateJumpPos(ldBodyId, blockId, modelPos, storagePos);
            // For example, range 20 produces chunks of 8, 8 and 4. Between chunks the device name
            // is advanced with IncreaseDeviceNo(deviceName, 10). A range of 0 or less produces no
            // symbols.
            while (range > 0)
            {
                string work = proxy.Normalize(deviceName);

                if (range < indivisualRange)
                {
                    indivisualRange = range;
                }

                IntPtr symbol = CreateDevice(work, ldBodyId,
                                                    jumpSearchWord, faceName, usedType, indivisualRange,
                                                    GetAccessTypeFromUsedType(usedType));
                // Every handle is added to addList, including zero handles.
                addList.Add(symbol);
                deviceName = proxy.IncreaseDeviceNo(deviceName, 10);
                range = range - indivisualRange;
            }
            return;
        }

        /// <summary>
        /// 変数のインデックス生成。
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="addInfo"></param>
        private IntPtr CreateIndexingVariable(ulong ldBodyId, Id blockId, int range, Variable variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo = "")
        {
            // This overload discards subscript handles, because its list is local.
            List<IntPtr> indiciesList = new List<IntPtr>();
            return CreateIndexingVariable(ldBodyId, blockId, range, variable, modelPos, usedType, labelDataBase, storagePos, ref indiciesList, addInfo);
        }

        /// <summary>
        /// 変数のインデックス生成。
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="indiciesList"></param>
        /// <param name="addInfo"></param>
        private IntPtr CreateIndexingVariable(ulong ldBodyId, Id blockId, int range, Variable variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos, ref List<IntPtr> indiciesList, string addInfo = "")
        {
            // The order is Label, UndefinedLabel, AbstractDevice, then CompoundVariable. Any other
            // variable yields IntPtr.Zero.
            if (variable as Label != null)
            {
                return CreateIndexingLabel(ldBodyId, blockId, range, (Label)variable, modelPos, usedType, labelDataBase, storagePos);
            }
            else if (variable as UndefinedLabel != null)
            {
                return CreateIndexingUndefinedVariable(ldBodyId, blockId, range, (UndefinedLabel)variable, modelPos, usedType, labelDataBase, storagePos);
            }
            else if (variable as AbstractDevice != null)
            {
                return CreateIndexingDevice(ldBodyId, blockId, range, (AbstractDevice)variable, modelPos, usedType, labelDataBase, storagePos);
            }
            else if (variable as CompoundVariable != null)
            {
                CompoundVariable cVariable = variable as CompoundVariable;
                return CreateIndexingCompoundVariable(ldBodyId, blockId, range, (CompoundVariable)cVariable, modelPos, usedType, labelDataBase, storagePos, ref indiciesList, addInfo);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// 未定義変数
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        private IntPtr CreateIndexingUndefinedVariable(ulong ldBodyId, Id blockId, int range, UndefinedLabel variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos)
        {
            VariableToUserStringTranslator translater = new VariableToUserStringTranslator(labelDataBase);
            string instanceName = translater.Translate(variable);

            string jumpSearchWord = this.CreateJumpPos(ldBodyId, blockId, modelPos, storagePos);
            // An undefined label is registered as a global label under its translated name, with
            // bit index -1 and an access type derived from usedType.
            return this.CreateGlobalLabel(instanceName, ldBodyId, jumpSearchWord, instanceName, usedType, range, -1, this.GetAccessTypeFromUsedType(usedType));
        }

        /// <summary>
        /// デバイスインデックス作成
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        private IntPtr CreateIndexingDevice(ulong ldBodyId, Id blockId, int range, AbstractDevice variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos)
        {
            VariableToUserStringTranslator translator = (VariableToUserStringTranslator)new VariableToUserStringTranslator(labelDataBase);
            string originalName = translator.Translate(variable);
            string faceName = translator.TranslateIgnoreDisplayString(variable);

            // A string constant is registered under its translated name. Other devices go through
            // CreateDeviceFromString, with the display-ignoring text as the device name and the
            // translated text as the name shown.
            if (variable is Const<string>)
            {
                string jumpSearchWord = CreateJumpPos(ldBodyId, blockId,
                                                    modelPos, storagePos);
                return CreateDevice(originalName, ldBodyId, jumpSearchWord, originalName, usedType,
                        range, GetAccessTypeFromUsedType(usedType));
            }
            else
            {
                return this.CreateDeviceFromString(ldBodyId, blockId, range, faceName, originalName, modelPos, usedType, labelDataBase, storagePos);
            }
        }

        /// <summary>
        /// 文字列からデバイスを作成する
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="deviceName"></param>
        /// <param name="faceName"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="storagePos"></param>
        /// <param name="addInfo"></param>
        /// <returns></returns>
        private IntPtr CreateDeviceFromString(ulong ldBodyId, Id blockId, int range, string deviceName, string faceName,
            GridPos modelPos, int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo = "")
        {
            CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
            string jumpSearchWord = this.CreateJumpPos(ldBodyId, blockId, modelPos, storagePos);
            jumpSearchWord += addInfo;
            // Indirect devices override the given range. A bit-specified one gets 32 minus the
            // specified number, so a specified number of 4 gives 28. Any other indirect device
            // gets 2.
            if (proxy.IsIndirect(deviceName))
            {
                if (proxy.IsBitSpecified(deviceName))
                {
                    range = 32 - proxy.GetSpecifiedNo(deviceName);
                }
                else
                {
                    range = 2;
                }
            }
            // The device name is normalised before the symbol is created, while faceName keeps the
            // text as written.
            string normalizedDeviceName = proxy.Normalize(deviceName);
            return CreateDevice(normalizedDeviceName, ldBodyId, jumpSearchWord, faceName, usedType,
                    range, GetAccessTypeFromUsedType(usedType));
        }

        /// <summary>
        /// ラベルインデックス作成
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        private IntPtr CreateIndexingLabel(ulong ldBodyId, Id blockId, int range, Label variable, GridPos modelPos,
                                              int useType, EntityLabelDatabase labelDataBase, string storagePos)
        {
            // Delegates with bit index -1 and an empty addInfo.
            return this.CreateIndexingLabel(ldBodyId, blockId, range, variable, modelPos, useType, labelDataBase, -1, storagePos);
        }

        ///<summary>
        /// ラベルインデックス作成
        /// </summary>
        private IntPtr CreateIndexingLabel(ulong ldBodyId, Id blockId, int range, Label variable, GridPos modelPos,
                                              int useType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo)
        {
            // Delegates with bit index -1 and the given addInfo.
            return this.CreateIndexingLabel(ldBodyId, blockId, range, variable, modelPos, useType, labelDataBase, -1, storagePos, addInfo);
        }

        /// <summary>
        /// ラベルインデックス作成
        /// </summary>
        private IntPtr CreateIndexingLabel(ulong ldBodyId, Id blockId, int range, Label variable, GridPos modelPos,
                                              int useType, EntityLabelDatabase labelDataBase, int bitIndex, string storagePos)
        {
            return this.CreateIndexingLabel(ldBodyId, blockId, range, variable, modelPos, useType, labelDataBase, -1, storagePos, string.Empty);
        }

        ///<summary>
        /// ラベルインデックス作成
        /// </summary>
        private IntPtr CreateIndexingLabel(ulong ldBodyId, Id blockId, int range, Label variable, GridPos modelPos,
                                              int useType, EntityLabelDatabase labelDataBase, int bitIndex, string storagePos, string addInfo)
        {
            string jumpSearchWord = this.CreateJumpPos(ldBodyId, blockId, modelPos, storagePos) + addInfo;

            LabelInfo innerLabel = null;
            try
            {
                // A lookup that throws or finds nothing gives IntPtr.Zero, so unknown labels are
                // not indexed.
                innerLabel = labelDataBase.Lookup(variable);
            }
            catch
            {
                return IntPtr.Zero;
            }

            if (innerLabel == null)
            {
                return IntPtr.Zero;
            }

            string originalName = innerLabel.Name;
            // Local labels use an access type derived from usedType. Global labels are indexed
            // only when they are project-domain labels owned by an IGlobalLabel element, and then
            // with access type 0. Labels of any other scope are created as global labels with a
            // derived access type.
            if (LabelScope.Local == innerLabel.DomainInfo.GetScope())
            {
                return this.CreateLocalLabel(originalName, ldBodyId, jumpSearchWord, originalName, useType, range, bitIndex, GetAccessTypeFromUsedType(useType));
            }
            else if (LabelScope.Global == innerLabel.DomainInfo.GetScope())
            {
                if (DomainType.Project == innerLabel.DomainInfo.Type)
                {
                    LabelId idOwner = (LabelId)innerLabel.LabelId;
                    if (idOwner != null)
                    {
                        // The owner element is looked up in the "Project" scope. Any other owner
                        // makes the label return IntPtr.Zero.
                        if (this._provider.FindElement(idOwner.ElementId, "Project") is IGlobalLabel)
                        {
                            // グローバルラベル
                            return this.CreateGlobalLabel(originalName, ldBodyId, jumpSearchWord, originalName, useType, range, bitIndex, 0);
                        }
                    }
                }
                // グローバルだが配下グローバルの場合は対象外とする。
                return IntPtr.Zero;
            }
            else    // VARIABLE
            {
                return this.CreateGlobalLabel(originalName, ldBodyId, jumpSearchWord, originalName,
                        useType, range, bitIndex, GetAccessTypeFromUsedType(useType));
            }
        }

        /// <summary>
        /// 複合変数インデックス生成
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockId"></param>
        /// <param name="range"></param>
        /// <param name="variable"></param>
        /// <param name="modelPos"></param>
        /// <param name="usedType"></param>
        /// <param name="labelDataBase"></param>
        /// <param name="stroragePos"></param>
        /// <param name="indicies"></param>
        /// <param name="addInfo"></param>
        private IntPtr CreateIndexingCompoundVariable(ulong ldBodyId, Id blockId, int range, CompoundVariable variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string stroragePos, ref List<IntPtr> indicies, string addInfo = "")
        {
            // The compound type chooses the method. Only modified, instance and array members
            // receive the subscript list.
            if (variable is BlockVariable)
            {
                return this.CreateIndexingBlockVariable(ldBodyId, blockId, range, (BlockVariable)variable, modelPos, usedType, labelDataBase, stroragePos, addInfo);
            }
            else if (variable is ModifiedVariable)
            {
                return this.CreateIndexingModifiedVariable(ldBodyId, blockId, range, (ModifiedVariable)variable, modelPos, usedType, labelDataBase, stroragePos, addInfo, ref indicies);
            }
            else if (variable is InstanceMember)
            {
                return this.CreateIndexingInstanceMember(ldBodyId, blockId, range, (InstanceMember)variable, modelPos, usedType, labelDataBase, stroragePos, addInfo, ref indicies);
            }
            else if (variable is ArrayMember)
            {
                return this.CreateIndexingArrayMember(ldBodyId, blockId, range, (ArrayMember)variable, modelPos, usedType, labelDataBase, stroragePos, addInfo, ref indicies);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// ブロック変数インデックス生成
        /// </summary>
        private IntPtr CreateIndexingBlockVariable(ulong ldBodyId, Id blockId, int range, CompoundVariable variable, GridPos modelPos,
                                                    int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo)
        {
            VariableToUserStringTranslator faceNameTranslator =
                new VariableToUserStringTranslator(labelDataBase);
            VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();
            option.RunChecker = this.m_RunChecker;
            string faceName = faceNameTranslator.Translate(variable, option);
            // Translation errors give IntPtr.Zero, so a block variable that does not translate
            // cleanly gets no entry.
            if (0 < faceNameTranslator.GetErrorCount())
            {
                return System.IntPtr.Zero;
            }

            // デバイス取得
            string deviceName = faceNameTranslator.TranslateIgnoreDisplayString(variable);
            // The display-ignoring text becomes the device name, and addInfo is appended to the
            // jump text.
            return CreateDeviceFromString(ldBodyId, blockId, range, deviceName,
                faceName, modelPos, usedType, labelDataBase, storagePos, addInfo);
        }

        /// <summary>
        /// 修飾変数インデックス生成
        /// </summary>
        private IntPtr CreateIndexingModifiedVariable(ulong ldBodyId, Id blockId, int range, ModifiedVariable variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo, ref List<IntPtr> indeciesList)
        {
            VariableToUserStringTranslator faceNameTranslator =
                new VariableToUserStringTranslator(labelDataBase);
            VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();
            option.RunChecker = this.m_RunChecker;
            string faceName = faceNameTranslator.Translate(variable, option);
            if (0 < faceNameTranslator.GetErrorCount())
            {
                return System.IntPtr.Zero;
            }

            // A modifier over a device or block variable, at any depth, is indexed as a device,
            // and addInfo is not used on that path.
            if (this.IsDevice(variable))
            {
                // デバイス取得
                string deviceName = faceNameTranslator.TranslateIgnoreDisplayString(variable);
                return CreateDeviceFromString(ldBodyId, blockId, range, deviceName,
                    faceName, modelPos, usedType, labelDataBase, storagePos, string.Empty);
            }
            else
            {
                // ラベル取得
                string instanceName = this.GetInstanceName(variable.Base, labelDataBase);
                string jumpSearchWord = this.CreateJumpPos(ldBodyId, blockId, modelPos, storagePos) + addInfo;
                // Subscripts inside the base are collected so each one gets its own entry with
                // range 1. Their handles are added to indeciesList even when zero.
                List<Variable> indices = new List<Variable>();
                if (variable.Base is InstanceMember)
                {
                    indices.AddRange(this.CollectIndices((InstanceMember)variable.Base));
                }
                else if (variable.Base is ArrayMember)
                {
                    indices.AddRange(this.CollectIndices((ArrayMember)variable.Base));
                }
                foreach (Variable idxVariable in indices)
                {
                    IntPtr indixIndexer = CreateIndexingVariable(ldBodyId, blockId, 1, idxVariable, modelPos, usedType, labelDataBase, storagePos, ref indeciesList, addInfo);
                    indeciesList.Add(indixIndexer);
                }

                // The scope is looked up by instance name. A local label gives a local entry, a
                // global one gives none, and any other scope gives a global entry.
                LabelScope level = this.GetLabelScope(labelDataBase, instanceName);
                if (LabelScope.Local == level)
                {
                    return this.CreateLocalLabel(instanceName, ldBodyId, jumpSearchWord, faceName, usedType, range, -1, GetAccessTypeFromUsedType(usedType));
                }
                else if (LabelScope.Global == level)
                {
                    return IntPtr.Zero;
                }
                else
                {
                    return this.CreateGlobalLabel(instanceName, ldBodyId, jumpSearchWord, faceName,
                        usedType, range, -1, GetAccessTypeFromUsedType(usedType));
                }
            }
        }

        /// <summary>
        /// デバイス判別
        /// </summary>
        private bool IsDevice(ModifiedVariable variable)
        {
            // Walks nested modifiers until it reaches the base. It is true only when that base is
            // a device or a block variable.
            if (variable.Base is AbstractDevice || variable.Base is BlockVariable)
            {
                return true;
            }
            if (variable.Base is ModifiedVariable)
            {
                return this.IsDevice((ModifiedVariable)variable.Base);
            }
            return false;
        }

        /// <summary>
        /// 指定変数判別
        /// DigitSpecified判定
        /// </summary>
        private bool IsDigitSpecified(Variable variable)
        {
            // Unwraps block variables and modifiers. It is true as soon as any modifier is a
            // KsConst.
            if (variable is BlockVariable)
            {
                return this.IsDigitSpecified(((BlockVariable)variable).Entry);
            }
            else if (variable is ModifiedVariable)
            {
                ModifiedVariable modified = (ModifiedVariable)variable;
                if (modified.Modifier is KsConst)
                {
                    return true;
                }
                else
                {
                    return this.IsDigitSpecified(modified.Base);
                }
            }
            return false;
        }

        /// <summary>
        /// インスタンスメンバー情報インデックス生成
        /// </summary>
        private IntPtr CreateIndexingInstanceMember(ulong ldBodyId, Id blockId, int range, InstanceMember variable, GridPos modelPos,
                                                    int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo, ref List<IntPtr> indeciesList, int bitIndex = -1)
        {
            string faceName;
            // The translated name is cached per variable. A translation with errors returns
            // IntPtr.Zero before caching, so that variable is translated again on the next call.
            if (!m_variableNameCache.TryGetValue(variable, out faceName))
            {
                VariableToUserStringTranslator faceNameTranslator =
                    new VariableToUserStringTranslator(labelDataBase);
                VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();
                option.RunChecker = this.m_RunChecker;
                faceName = faceNameTranslator.Translate(variable, option);
                if (0 < faceNameTranslator.GetErrorCount())
                {
                    return System.IntPtr.Zero;
                }

                // キャッシュに格納
                m_variableNameCache.Add(variable, faceName);
            }

            string jumpSearchWord = CreateJumpPos(ldBodyId, blockId, modelPos, storagePos) + addInfo;
            // The instance name is the label at the root of the member chain, found through
            // GetInstanceName.
            string instanceName = this.GetInstanceName(variable.Block, labelDataBase);
            List<Variable> indices = new List<Variable>();
            if (variable.Block is ArrayMember)
            {
                indices.AddRange(this.CollectIndices((ArrayMember)variable.Block));
            }
            else if (variable.Block is InstanceMember)
            {
                indices.AddRange(this.CollectIndices((InstanceMember)variable.Block));
            }
            // Each subscript in the chain gets an entry with range 1, and its handle goes to
            // indeciesList.
            foreach (Variable idxVariable in indices)
            {
                IntPtr indixIndexer = this.CreateIndexingVariable(ldBodyId, blockId, 1, idxVariable, modelPos, usedType, labelDataBase, storagePos, ref indeciesList, addInfo);
                indeciesList.Add(indixIndexer);
            }

            // ラベル取得
            LabelScope level = this.GetLabelScope(labelDataBase, instanceName);

            if (LabelScope.Local == level)
            {
                return this.CreateLocalLabel(instanceName, ldBodyId, jumpSearchWord, faceName, usedType, range, bitIndex, GetAccessTypeFromUsedType(usedType));
            }
            else if (LabelScope.Global == level)
            {
                return IntPtr.Zero;
            }
            else
            {
                return this.CreateGlobalLabel(instanceName, ldBodyId, jumpSearchWord, faceName,
                    usedType, range, bitIndex, GetAccessTypeFromUsedType(usedType));
            }
        }

        /// <summary>
        /// 添え字を回収
        /// </summary>
        private List<Variable> CollectIndices(InstanceMember instanceMember)
        {
            // Gathers subscripts recursively from both the block and the member side of the chain.
            List<Variable> indices = new List<Variable>();
            if (instanceMember.Block is InstanceMember)
            {
                indices.AddRange(this.CollectIndices((InstanceMember)instanceMember.Block));
            }
            else if (instanceMember.Block is ArrayMember)
            {
                indices.AddRange(this.CollectIndices((ArrayMember)instanceMember.Block));
            }
            if (instanceMember.Member is InstanceMember)
            {
                indices.AddRange(this.CollectIndices((InstanceMember)instanceMember.Member));
            }
            else if (instanceMember.Member is ArrayMember)
            {
                indices.AddRange(this.CollectIndices((ArrayMember)instanceMember.Member));
            }
            return indices;
        }

        /// <summary>
        /// 添え字を回収
        /// </summary>
        private List<Variable> CollectIndices(ArrayMember array)
        {
            // Collects this array's own subscripts first, then those of the array expression.
            List<Variable> indices = new List<Variable>();
            indices.AddRange(this.CollectIndices(array.Indices));
            if (array.Array is InstanceMember)
            {
                indices.AddRange(this.CollectIndices((InstanceMember)array.Array));
            }
            else if (array.Array is ArrayMember)
            {
                indices.AddRange(this.CollectIndices((ArrayMember)array.Array));
            }
            return indices;
        }

        /// <summary>
        /// 添え字を回収
        /// </summary>
        private List<Variable> CollectIndices(Variable[] indices)
        {
            List<Variable> indicesList = new List<Variable>();
            // Simple and block variables are taken as they are. A modifier chain is unwrapped to
            // its base: a simple or block base keeps the whole modified variable, while an array
            // or instance base adds only that base.
            foreach (Variable variable in indices)
            {
                if (variable is SimpleVariable || variable is BlockVariable)
                {
                    indicesList.Add(variable);
                }
                else if (variable is ModifiedVariable)
                {
                    Variable basis;
                    for (basis = variable; basis is ModifiedVariable;
                        basis = ((ModifiedVariable)basis).Base)
                    {
                    }
                    if (basis is SimpleVariable || basis is BlockVariable)
                    {
                        indicesList.Add(variable);
                    }
                    else if (basis is ArrayMember)
                    {
                        indicesList.Add((ArrayMember)basis);
                    }
                    else if (basis is InstanceMember)
                    {
                        indicesList.Add((InstanceMember)basis);
                    }
                }
                else if (variable is InstanceMember)
                {
                    indicesList.Add((InstanceMember)variable);
                }
                else if (variable is ArrayMember)
                {
                    indicesList.Add((ArrayMember)variable);
                }
            }
            return indicesList;
        }

        /// <summary>
        /// インスタンス名を取得
        /// </summary>
        private string GetInstanceName(Variable variable, EntityLabelDatabase labelDataBase)
        {
            // Label names are translated once and cached. For a[i].x the recursion goes from the
            // instance member to the array member to label a, and returns its translated name.
            if (variable is Label || variable is UndefinedLabel)
            {
                string faceName;
                if (!m_variableNameCache.TryGetValue(variable, out faceName))
                {
                    VariableToUserStringTranslator faceNameTranslator =
                        new VariableToUserStringTranslator(labelDataBase);

                    faceName = faceNameTranslator.Translate(variable);

                    // キャッシュに格納
                    m_variableNameCache.Add(variable, faceName);
                }
                return faceName;
            }
            else if (variable is ArrayMember)
            {
                return this.GetInstanceName(((ArrayMember)variable).Array, labelDataBase);
            }
            else if (variable is InstanceMember)
            {
                return this.GetInstanceName(((InstanceMember)variable).Block, labelDataBase);
            }
            // Any other kind of variable has no instance name and yields an empty string.
            return string.Empty;
        }

        /// <summary>
        /// 配列変数インデックス生成
        /// </summary>
        private IntPtr CreateIndexingArrayMember(ulong ldBodyId, Id blockId, int range, ArrayMember variable, GridPos modelPos,
                                              int usedType, EntityLabelDatabase labelDataBase, string storagePos, string addInfo, ref List<IntPtr> indeciesList, int bitIndex = -1)
        {
            // The array variable is handled like an instance member. Its own subscripts and those
            // of an instance-member array base get index entries.
            string instanceName = GetInstanceName(variable.Array, labelDataBase);
            string jumpSearchWord = CreateJumpPos(ldBodyId, blockId, modelPos, storagePos) + addInfo;

            string faceName;
            if (!m_variableNameCache.TryGetValue(variable, out faceName))
            {
                VariableToUserStringTranslator faceNameTranslator =
                                    new VariableToUserStringTranslator(labelDataBase);
                VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();
                option.RunChecker = this.m_RunChecker;
                faceName = faceNameTranslator.Translate(variable, option);
                if (0 < faceNameTranslator.GetErrorCount())
                {
                    return System.IntPtr.Zero;
                }

                // キャッシュに格納
                m_variableNameCache.Add(variable, faceName);
            }

            // Subscripts of this array come first, followed by those inside an instance-member
            // array expression.
            List<Variable> indices = new List<Variable>(this.CollectIndices(variable.Indices));
            if (variable.Array is InstanceMember)
            {
                indices.AddRange(this.CollectIndices((InstanceMember)variable.Array));
            }
            foreach (Variable idxVariable in indices)
            {
                IntPtr indixIndexer = this.CreateIndexingVariable(ldBodyId, blockId, 1, idxVariable, modelPos, usedType, labelDataBase, storagePos, ref indeciesList, addInfo);
                indeciesList.Add(indixIndexer);
            }

            LabelScope level = this.GetLabelScope(labelDataBase, instanceName);

            if (LabelScope.Local == level)
            {
                return this.CreateLocalLabel(instanceName, ldBodyId, jumpSearchWord, faceName, usedType, range, bitIndex, GetAccessTypeFromUsedType(usedType));
            }
            else if (LabelScope.Global == level)
            {
                return IntPtr.Zero;
            }
            else
            {
                return this.CreateGlobalLabel(instanceName, ldBodyId, jumpSearchWord, faceName,
                    usedType, range, bitIndex, GetAccessTypeFromUsedType(usedType));
            }
        }

        /// <summary>
        /// アクセスタイプの取得
        /// </summary>
        /// <param name="usedType"></param>
        /// <returns></returns>
        private int GetAccessTypeFromUsedType(int usedType)
        {
            // Used types 1 and 2 map to the same access types. Every other value, such as the 0
            // used for a function block instance, maps to 0.
            if (usedType == 2)
            {
                return 2;
            }
            else if (usedType == 1)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 検索ジャンプ文字列作成
        /// </summary>
        /// <param name="ldBodyId"></param>
        /// <param name="blockID"></param>
        /// <param name="modelPos"></param>
        /// <param name="storagePos"></param>
        /// <returns></returns>
        private string CreateJumpPos(ulong ldBodyId, Id blockID, GridPos modelPos,
                                    string storagePos)
        {
            string ret = string.Empty;
            // 検索ジャンプ情報を生成
            ret = this.Jump_ID + ldBodyId.ToString()                                           // ＩＤ
                + this.Delimit_Tab
                + this.Jump_PI + this.Jump_Pos + storagePos + this.Delimit_Comma               // ＰＯＳ
                + this.Jump_blockId + blockID.ToString() + this.Delimit_Comma                     // BlockId
                + this.Jump_Row + modelPos.Row.ToString("00000") + this.Delimit_Comma            // ＲＯＷ
                + this.Jump_Col + modelPos.Col.ToString("00000");                   // ＣＯＬ
            return ret;
        }

        /// <summary>
        /// 削除ジャンプ文字列作成
        /// </summary>
        private string CreateDeleteScript(ulong ldBodyId, string deleteScript)
        {
            // The key must hold storagePos;blockId, and may add a model position. Two fields give
            // ID=..<tab>PI=Pos=P,BlockID=G, which prefix-matches every cell of the block.
            string[] posParam = deleteScript.Split(Delimit_Semi_Colon);
            string ret = string.Empty;

            ret = this.Jump_ID + ldBodyId.ToString()                                                 // ＩＤ
                + this.Delimit_Tab
                + this.Jump_PI + this.Jump_Pos + posParam[0] + this.Delimit_Comma                    // ＰＯＳ
                + this.Jump_blockId + posParam[1];                                                   // BlockId

            // With a third field, Row and Col are appended in the five-digit form CreateJumpPos
            // uses. For example, a position at row 2, column 7 appends ,Row=00002,Col=00007, which
            // narrows the match to one cell.
            if (3 <= posParam.Length) // IST行削除対応で判定追加
            {
                // Model座標を取得
                GridPos modelPos = GridPos.ValueOf(posParam[2]);

                ret += this.Delimit_Comma
                    + this.Jump_Row + modelPos.Row.ToString("00000") + this.Delimit_Comma            // ＲＯＷ
                    + this.Jump_Col + modelPos.Col.ToString("00000");                   // ＣＯＬ
            }
            return ret;
        }

        /// <summary>
        /// ユーザー文字列を回路素子に変換
        /// </summary>
        /// <param name="ces"></param>
        /// <returns></returns>
        private CircuitElement UserStringToCircuitElement(string ces, EntityLabelDatabase labelDatabase)
        {
            // A new translator is created on every call, bound to the given label database.
            return new UserStringToCircuitElementTranslator(labelDatabase).Translate(ces);
        }

        /// <summary>
        /// 回路素子名を翻訳
        /// </summary>
        private string GetElementText(CircuitElementOperatorArg op, EntityLabelDatabase labelDatabase)
        {
            // Only the operator is used for the name; labelDatabase plays no part.
            OperatorTranslator translator = new OperatorTranslator();
            return translator.CircuitElementOperatorToUserString(op);
        }

        /// <summary>
        /// ラベルの階層情報を取得
        /// </summary>
        private LabelScope GetLabelScope(EntityLabelDatabase labelDatabase, string labelName)
        {
            try
            {
                // A failed lookup is reported as Global. The member-indexing callers then return
                // IntPtr.Zero and create no entry.
                return labelDatabase.LookupScopeByName(labelName);
            }
            catch
            {
                return LabelScope.Global;
            }
        }
    }
}
