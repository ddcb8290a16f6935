/*
 * Keeps a ladder program's blocks in a database through an OrderedBlockStorage, alongside
 * companion tables for fold cells, deleted block IDs, McMcr ranges, NOP groups and one table
 * supplied by IstStorage. The constructors build every table definition and hook the storage's
 * change events. Open and Close keep a use count, so the database is opened once on the first Open
 * and closed when the count falls back to zero. Checkpoint, undo, redo and commit calls are passed
 * on to the storage, and undo and redo also reload the in-memory block data and the NOP cache. The
 * private select wrapper caches raw results by query and bind values, and every private write
 * wrapper empties that cache first. Most public methods lock the instance and turn any exception
 * into a LadderStorageException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Resources;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// ラダー記憶装置クラス
    /// </summary>
    public partial class LadderStorage : ILadderStorage, IDisposable
    {
        /// <summary>
        /// Dispose 済みフラグ (true : Dispose 済み、false : Dispose 未実行)
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// 共有メモリクラス
        /// </summary>
        protected SharedMemory m_mmap = null;
        /// <summary>
        /// Definition of the main ladder block table, built in the constructor and passed to the
        /// write wrappers and to CreateTable.
        /// </summary>
        private BlockStorage.TableDef m_tableDef = null;

        /// <summary>
        /// Storage that every read, write, undo and transaction call goes through. Dispose sets it
        /// to null after removing the event handlers.
        /// </summary>
        private OrderedBlockStorage m_orderedBlockStorage = null;

        /// <summary>
        /// Ladder block data kept in memory, ordered by its double key.
        /// </summary>
        private SortedList<double, LadderBlockData> _m_ladderBlockData;
        private SortedList<double, LadderBlockData> m_ladderBlockDataComparison;

        /// <summary>
        /// 明細クエリ保持用
        /// </summary>
        private Dictionary<string, object> m_query = new Dictionary<string, object>();

        /// <summary>
        /// Cache limit for SelectRaw. A miss clears m_query when it already holds more than this
        /// many entries, so the cache holds at most 501 results.
        /// </summary>
        private readonly int MaxQuery = 500;

        /// <summary>
        /// DB整合性チェックエラー有無フラグ
        /// </summary>
        private bool m_bIsDbCRCCheckError = false;

        #region プロパティ

        /// <summary>
        /// Asks the storage whether it is connected. After Dispose the storage reference is null,
        /// so the call fails and surfaces as a LadderStorageException.
        /// </summary>
        public bool IsConnected()
        {
            // Public members lock on the instance, so open, close, transaction and undo calls from
            // several threads run one at a time.
            lock (this)
            {
                try
                {
                    return m_orderedBlockStorage.IsConnected();
                }
                catch
                {
                    // The original exception is replaced, so callers only see the
                    // UnexpectedException code.
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }
        #endregion

        #region 型定義

        #region テーブル列定義
        /// <summary>
        /// Column names of the ladder block table, added to the table definition in both
        /// constructors.
        /// </summary>
        public const string BlockTypeColumn = "blocktype";
        public const string DataColumn = "data";
        public const string RowSizeColumn = "rowsize";
        public const string TranslatedColumn = "translated";
        public const string ConvTargetColumn = "ConvTarget";
        #endregion

        #region ラダー記憶装置定義データ

        /// <summary>
        /// C->I変換対象列のデータ定義（未対象）
        /// </summary>
        public const int ConvTargetColNotTargetVal = 0;
        /// <summary>
        /// C->I変換対象列のデータ定義（対象）
        /// </summary>
        public const int ConvTargetColTargetVal = 1;

        /// <summary>
        /// ラダーブロックテーブル名
        /// </summary>
        private const string m_tableName = "LadderBlocks";

        /// <summary>
        /// 再採番した場合の新たな位置
        /// </summary>
        private double m_renumberPos = DefaultRenumberPos;
        /// <summary>
        /// 位置
        /// </summary>
        private double m_maxPosition = 1000000;
        /// <summary>
        /// 再採番後の位置
        /// </summary>
        private double m_addValue = 1000;
        /// <summary>
        /// フォルドブロックテーブル名
        /// </summary>
        private readonly string m_foldBlockTable = "FoldBlockTable";
        #endregion
        #region トリガー定義テーブル
        /// <summary>
        /// Names of the ladder block delete trigger and of the table that holds deleted block IDs.
        /// CreateTable creates that table and then the trigger.
        /// </summary>
        private readonly string m_LadderBlockDeleteTriggerName = "LadderBlockDeleteTrigger";
        private readonly string m_deletedBlockTableName = "DeletedBlockTable";
        #endregion
        #endregion

        #region 変数定義
        /// <summary>
        /// 編集中のブロック一覧
        /// </summary>
        private List<Id> m_blockIDs;

        /// <summary>
        /// イベント中のトランザクション用フラグ
        /// </summary>
        private bool m_EventTransaction = false;

        /// <summary>
        /// イベント時ストレージ処理の無効化フラグ
        /// </summary>
        private bool m_DisalbeOnStraogeAfterEvent = false;

        /// <summary>
        /// 文字列、ラベル、ID管理クラス
        /// </summary>
        private TranslatorContext m_TranslatorContext = null;

        /// <summary>
        /// 整形再配列作成処理中断制御
        /// </summary>
        private bool m_bStopRebuildView = false;

        /// <summary>
        /// フォルド記憶装置用テーブル定義
        /// </summary>
        private BlockStorage.TableDef m_foldCellTable = null;
        /// <summary>
        /// ラダーブロック削除トリガーの定義
        /// </summary>
        private BlockStorage.TriggerDef m_LadderBlockDeleteTriggerDef = null;
        /// <summary>
        /// 削除ラダーブロック ID の保存用テーブルの定義
        /// </summary>
        private BlockStorage.TableDef m_deletedBlockTableDef = null;
        #endregion

        #region ラダーブロックID管理用

        #region テーブル定義

        /// <summary>
        /// Column names of the McMcr table. Each record holds a start and an end point, each given
        /// as a block ID, a grid column and row, and a REAL block index, plus a nest value and a
        /// name.
        /// </summary>
        public const string McMcrRecordIdColumn = "RecordId";
        public const string McMcrRecordTypeColumn = "RecordType";
        public const string McMcrStartBlockIDColumn = "StartBlockID";
        public const string McMcrStartGridPosColColumn = "StartGridPosCol";
        public const string McMcrStartGridPosRowColumn = "StartGridPosRow";
        public const string McMcrStartBlockIndexColumn = "StartBlockIndex";
        public const string McMcrEndBlockIDColumn = "EndBlockID";
        public const string McMcrEndGridPosColColumn = "EndGridPosCol";
        public const string McMcrEndGridPosRowColumn = "EndGridPosRow";
        public const string McMcrEndBlockIndexColumn = "EndBlockIndex";
        public const string McMcrNestColumn = "Nest";
        public const string McMcrNameColumn = "Name";

        #endregion
        /// <summary>
        /// Definition of the McMcr table. CreateTable passes RecordId in the column list given with
        /// it.
        /// </summary>
        private BlockStorage.TableDef m_mcMcrTableDef = null;

        private readonly string m_mcMcrTableName = "McMcrTable";

        #endregion

        #region NopTemporaryTable用

        #region テーブル定義

        public const string NopTmpGpoupIdColumn = "GroupID";//PK
        public const string NopTmpStartGuidColumn = "StartGUID";//Unique
        public const string NopTmpModifyGuidColumn = "ModifyGUID";//Unique
        public const string NopTmpEndGuidColumn = "EndGUID";//Unique
        #endregion

        /// <summary>
        /// Definition of the NOP temporary table, which holds a group ID and three GUID columns.
        /// </summary>
        private BlockStorage.TableDef m_nopTmpTableDef = null;//NopTemporaryTable

        private const string m_nopTmpTableName = "NopTemporaryTable";

        /// <summary>
        /// NOP<->表示行変換用キャッシュ
        /// </summary>
        private List<NopTemporaryRecord> m_nopTempTableCache = null;

        /// <summary>
        /// Column names qualified with the table name, for example "NopTemporaryTable.GroupID", for
        /// queries that join other tables.
        /// </summary>
        private readonly string NopTmpGpoupIdSelect = m_nopTmpTableName + "." + NopTmpGpoupIdColumn;
        private readonly string NopTmpStartGuidSelect = m_nopTmpTableName + "." + NopTmpStartGuidColumn;
        private readonly string NopTmpModifyGuidSelect = m_nopTmpTableName + "." + NopTmpModifyGuidColumn;
        private readonly string NopTmpEndGuidSelect = m_nopTmpTableName + "." + NopTmpEndGuidColumn;

        /// <summary>
        /// Alias names for the start, modify and end records of a NOP group. They are combined with
        /// "pos" below.
        /// </summary>
        private const string NopTmpStartRecord = "startRecord";
        private const string NopTmpModifyRecord = "modifyRecord";
        private const string NopTmpEndRecord = "endRecord";

        /// <summary>
        /// Column names "id" and "pos" that are qualified with the record aliases.
        /// </summary>
        private const string NopTmpId = "id";
        private const string NopTmpPos = "pos";

        /// <summary>
        /// Alias-qualified position columns, for example "startRecord.pos" and "endRecord.pos".
        /// </summary>
        private readonly string NopTmpStartPos = NopTmpStartRecord + "." + NopTmpPos;
        private readonly string NopTmpModifyPos = NopTmpModifyRecord + "." + NopTmpPos;
        private readonly string NopTmpEndPos = NopTmpEndRecord + "." + NopTmpPos;

        #endregion

        #region 選択範囲のポジション情報取得用
        /// <summary>
        /// Pairs of a block ID and a grid position for the current selection, and the same pairs
        /// for error locations. Both lists are created empty with the instance.
        /// </summary>
        private List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, GridPos>> m_selectionPosList = new List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, GridPos>>();
        private List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, GridPos>> m_errorPosList = new List<Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, GridPos>>();
        #endregion

        private Mileria.GXW3.Utility.Managed.Storage.Base.EntityProviderDbBlockStorage m_oldStorage = null;
        /// <summary>
        /// 列データ記憶装置用テーブル定義
        /// </summary>
        private BlockStorage.TableDef m_columnDataTbl = null;
        /// <summary>
        /// ラベル記憶装置用テーブル定義
        /// </summary>
        private BlockStorage.TableDef m_labelTbl = null;
        /// <summary>
        /// ファンクションラベルId
        /// </summary>
        private ulong m_FunctionLabelId;
        /// <summary>
        /// Whether the open session started a transaction. Open sets it on the first open and can
        /// change it from false to true when a later Open asks for a transaction.
        /// </summary>
        private bool m_StartTransaction = false;
        #region プロジェクトopen/close制御用
        /// <summary>
        /// Open回数
        /// </summary>
        private int m_OpenCounter = 0;
        #endregion

        #region マッチングCoil用
        /// <summary>
        /// テーブルの存在(true:あり、false:なし)
        /// </summary>
        private bool m_mcMcrTableIsExist = false;
        /// <summary>
        /// テーブルIDリスト
        /// </summary>
        private List<mcMcrTableId> m_mcMcrTableIdList;
        #endregion

        #region パラメータ情報用
        /// <summary>
        ///　ジャンプパラメータ情報
        /// </summary>
        private jumpHistoryInfo m_jumpHistoryInfo;
        #endregion

        #region ChangeDefaultApplication引数ラダー
        /// <summary>
        /// Win32 SendMessage from user32. It does not return until the target window has processed
        /// the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam);
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LadderStorage(DbBlockStorage blockStorage, ulong elementId)
        {
            // Builds table definitions only. No database is opened here, so Open and CreateTable
            // must be called before the tables are used.
            try
            {
                ElementID = elementId;
                // Activates the GUID generator and the GUID, label and POU ID translators before
                // any table work starts.
                GuidIdHandler.ActivateGenerator();
                GuidIdHandler.ActivateTranslator();
                LabelIdHandler.ActivateTranslator();
                PouIdHandler.ActivateTranslator();

                // The main table gets the fixed name "LadderBlocks" and goes through
                // OrderedBlockStorage.CreateDef before its own five columns are added.
                m_tableDef = OrderedBlockStorage.CreateDef(new BlockStorage.TableDef(m_tableName, new BlockStorage.TableDef.ItemDef[0]));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(BlockTypeColumn, "INTEGER", true, true));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(DataColumn, "TEXT", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(RowSizeColumn, "INTEGER", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(TranslatedColumn, "INTEGER", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(ConvTargetColumn, "INTEGER", false, false));

                // The fold table also goes through OrderedBlockStorage.CreateDef and has no extra
                // columns of its own. The deleted-block table is a plain definition that
                // CreateSingleColTable fills in later.
                m_foldCellTable = OrderedBlockStorage.CreateDef(new BlockStorage.TableDef(m_foldBlockTable, new BlockStorage.TableDef.ItemDef[0]));
                m_deletedBlockTableDef = new BlockStorage.TableDef(m_deletedBlockTableName, new BlockStorage.TableDef.ItemDef[0]);

                // The McMcr columns use the storage types INTEGER, ID, REAL and TEXT as listed.
                // The block indexes are REAL, unlike the integer grid positions.
                m_mcMcrTableDef = new BlockStorage.TableDef(m_mcMcrTableName, new BlockStorage.TableDef.ItemDef[0]);
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrRecordIdColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrRecordTypeColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartBlockIDColumn, "ID", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartGridPosColColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartGridPosRowColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartBlockIndexColumn, "REAL", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndBlockIDColumn, "ID", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndGridPosColColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndGridPosRowColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndBlockIndexColumn, "REAL", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrNestColumn, "TEXT", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrNameColumn, "TEXT", false, false));

                // GroupID is declared with both flags set and the three GUID columns with only the
                // second flag set, as TEXT.
                m_nopTmpTableDef = new BlockStorage.TableDef(m_nopTmpTableName, new BlockStorage.TableDef.ItemDef[0]);
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpGpoupIdColumn, "INTEGER", true, true));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpStartGuidColumn, "TEXT", false, true));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpModifyGuidColumn, "TEXT", false, true));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpEndGuidColumn, "TEXT", false, true));

                InitializeTriggerDef();

                // Storage changes are reported back through OnAfterChange and OnAfterMultiChange.
                // Dispose removes both handlers.
                m_orderedBlockStorage = new OrderedBlockStorage((IBlockStorage)blockStorage);
                m_orderedBlockStorage.AfterChangeHandler += new BlockStorage.StorageChangeEventHandler(OnAfterChange);
                m_orderedBlockStorage.AfterMultiChangeHandler += new BlockStorage.StorageMultiChangeEventHandler(OnAfterMultiChange);

                // Starts with an empty list of block IDs and a new EntityTranslatorContext.
                m_blockIDs = new List<Id>();
                m_TranslatorContext = new EntityTranslatorContext();
            }
            catch (System.OutOfMemoryException)
            {
                // This catch is placed before the general catch so that out-of-memory keeps its
                // own error code. Every other failure maps to UnexpectedException.
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// コンストラクタ (テーブル名指定)
        /// </summary>
        public LadderStorage(string tableName, DbBlockStorage blockStorage, ulong elementId)
        {
            // Same setup as the other constructor, except that the main table takes the name given
            // by the caller. The fold, deleted-block, McMcr and NOP tables keep their fixed names.
            try
            {
                ElementID = elementId;
                GuidIdHandler.ActivateGenerator();
                GuidIdHandler.ActivateTranslator();
                LabelIdHandler.ActivateTranslator();
                PouIdHandler.ActivateTranslator();

                // Here the blocktype column has both flags false, where the other constructor sets
                // both to true.
                m_tableDef = OrderedBlockStorage.CreateDef(new BlockStorage.TableDef(tableName, new BlockStorage.TableDef.ItemDef[0]));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(BlockTypeColumn, "INTEGER", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(DataColumn, "TEXT", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(RowSizeColumn, "INTEGER", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(TranslatedColumn, "INTEGER", false, false));
                m_tableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(ConvTargetColumn, "INTEGER", false, false));

                // The storage is created before the remaining definitions here, but the change
                // handlers are still attached last, after the trigger definition.
                m_orderedBlockStorage = new OrderedBlockStorage((IBlockStorage)blockStorage);

                m_foldCellTable = OrderedBlockStorage.CreateDef(new BlockStorage.TableDef(m_foldBlockTable, new BlockStorage.TableDef.ItemDef[0]));
                m_deletedBlockTableDef = new BlockStorage.TableDef(m_deletedBlockTableName, new BlockStorage.TableDef.ItemDef[0]);

                m_mcMcrTableDef = new BlockStorage.TableDef(m_mcMcrTableName, new BlockStorage.TableDef.ItemDef[0]);
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrRecordIdColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrRecordTypeColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartBlockIDColumn, "ID", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartGridPosColColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartGridPosRowColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrStartBlockIndexColumn, "REAL", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndBlockIDColumn, "ID", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndGridPosColColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndGridPosRowColumn, "INTEGER", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrEndBlockIndexColumn, "REAL", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrNestColumn, "TEXT", false, false));
                m_mcMcrTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(McMcrNameColumn, "TEXT", false, false));

                m_nopTmpTableDef = new BlockStorage.TableDef(m_nopTmpTableName, new BlockStorage.TableDef.ItemDef[0]);
                // In this constructor the NOP GUID columns use type ID instead of TEXT, and every
                // NOP column has both flags false.
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpGpoupIdColumn, "INTEGER", false, false));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpStartGuidColumn, "ID", false, false));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpModifyGuidColumn, "ID", false, false));
                m_nopTmpTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpEndGuidColumn, "ID", false, false));

                InitializeTriggerDef();

                m_orderedBlockStorage.AfterChangeHandler += new BlockStorage.StorageChangeEventHandler(OnAfterChange);
                m_orderedBlockStorage.AfterMultiChangeHandler += new BlockStorage.StorageMultiChangeEventHandler(OnAfterMultiChange);
            }
            catch (System.OutOfMemoryException)
            {
                // Maps out-of-memory to its own code, and every other failure to
                // UnexpectedException, as in the first constructor.
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LadderStorage()
        {
            // Finalizer path. Passing false skips the event unsubscription, because the storage
            // object may already have been finalized.
            Dispose(false);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Explicit disposal removes the handlers and then suppresses the finalizer, because
        /// nothing is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool bDisposing)
        {
            // Repeated calls return here, so Dispose and the finalizer can both run without side
            // effects.
            if (m_bDisposed)
            {
                return;
            }
            if (bDisposing && m_orderedBlockStorage != null)
            {
                // A new delegate still removes the subscription, because delegate equality
                // compares the target and the method.
                m_orderedBlockStorage.AfterChangeHandler -= new BlockStorage.StorageChangeEventHandler(OnAfterChange);
                m_orderedBlockStorage.AfterMultiChangeHandler -= new BlockStorage.StorageMultiChangeEventHandler(OnAfterMultiChange);
                m_orderedBlockStorage = null;
            }
            m_bDisposed = true;
        }

        #endregion

        #region Open/Close

        /// <summary>
        /// Opens with a transaction by default.
        /// </summary>
        public void Open(string databaseName)
        {
            Open(databaseName, true);
        }

        /// <summary>
        /// Reference-counted open. Example: Open(db,false) opens the database with the count at 1
        /// and no transaction. Open(db,true) then begins a transaction and raises the count to 2.
        /// Two Close calls bring the count to 0 and close the storage.
        /// </summary>
        public void Open(string databaseName, bool startTransaction)
        {
            lock (this)
            {
                try
                {
                    if (m_OpenCounter <= 0)
                    {
                        // The CRC check and the database open happen only on the first open.
                        // Nested opens ignore databaseName.
                        CheckProgramDbCrc();
                        StorageOpen(databaseName, startTransaction);
                        m_OpenCounter = 1;
                        m_StartTransaction = startTransaction;
                    }
                    else
                    {
                        // A nested Open can begin a transaction that the first Open did not start.
                        // An existing transaction is never started twice.
                        if (!m_StartTransaction && startTransaction)
                        {
                            BeginTransaction();
                            m_StartTransaction = true;
                        }
                        m_OpenCounter++;
                    }
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Begins a storage transaction and wraps any failure as UnexpectedException.
        /// </summary>
        public void BeginTransaction()
        {
            lock (this)
            {
                try
                {
                    m_orderedBlockStorage.BeginTransaction();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Closes the storage when it is still connected but no Open is outstanding, and keeps the
        /// count at zero.
        /// </summary>
        public void CheckDbConnection()
        {
            lock (this)
            {
                try
                {
                    if (m_OpenCounter <= 0 && m_orderedBlockStorage.IsConnected())
                    {
                        StorageClose();
                        m_OpenCounter = 0;
                    }
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Commits only when connected, so calling it on a closed storage does nothing.
        /// </summary>
        public void CommitWithCheckConnect()
        {
            lock (this)
            {
                try
                {
                    if (m_orderedBlockStorage.IsConnected())
                    {
                        Commit();
                    }
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Creates all tables, triggers and companion data in order. The main table comes before
        /// the fold table related to it, and the trigger comes after the deleted-block table.
        /// </summary>
        public void CreateTable()
        {
            lock (this)
            {
                try
                {
                    CreateTable(m_tableDef);
                    CreateRelationTable(m_foldCellTable, m_tableDef);
                    CreateSingleColTable(m_deletedBlockTableDef);
                    CreateTrigger(m_LadderBlockDeleteTriggerDef);
                    // RecordId is passed as the column list for the McMcr table, and GroupID below
                    // for the NOP table.
                    CreateTable(m_mcMcrTableDef, new List<string> { McMcrRecordIdColumn });
                    // CreateLadderBlockData runs after the ladder, fold, deleted-block and McMcr
                    // tables exist, and before the Ist and NOP tables.
                    CreateLadderBlockData();
                    CreateTable(IstStorage.GetIstTableDef());
                    CreateTable(m_nopTmpTableDef, new List<string> { NopTmpGpoupIdColumn });
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Decrements the open count and closes the storage when it reaches zero or less.
        /// </summary>
        public void Close()
        {
            lock (this)
            {
                try
                {
                    m_OpenCounter--;
                    if (m_OpenCounter <= 0)
                    {
                        StorageClose();
                        // Resets the count to zero so that extra Close calls cannot leave it
                        // negative. Each extra call still reaches StorageClose.
                        m_OpenCounter = 0;
                    }
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        #endregion

        #region チェックポイント/Undo/Redo/Commit

        /// <summary>
        /// Creates a storage checkpoint that Undo and Redo step between.
        /// </summary>
        public void CreateCheckpoint()
        {
            lock (this)
            {
                try
                {
                    m_orderedBlockStorage.CreateCheckpoint();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Print variant of the checkpoint, undone by UndoForPrint.
        /// </summary>
        public void CreateCheckpointForPrint()
        {
            lock (this)
            {
                try
                {
                    m_orderedBlockStorage.CreateCheckpointForPrint();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Rolls the storage back by count steps inside an event transaction. The block data and
        /// the NOP cache are then reloaded, because the rollback changed the rows they were read
        /// from.
        /// </summary>
        public void Undo(int count)
        {
            lock (this)
            {
                try
                {
                    BeginEventTransaction();
                    StorageUndo(count);
                    ResetLadderBlockData();
                    ResetNopTemporaryTableCache();
                    EndEventTransaction();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Same sequence as Undo, but undoes back to the print checkpoint.
        /// </summary>
        public void UndoForPrint()
        {
            lock (this)
            {
                try
                {
                    BeginEventTransaction();
                    StorageUndoForPrint();
                    ResetLadderBlockData();
                    ResetNopTemporaryTableCache();
                    EndEventTransaction();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Reapplies count undone steps and then reloads the same caches as Undo.
        /// </summary>
        public void Redo(int count)
        {
            lock (this)
            {
                try
                {
                    BeginEventTransaction();
                    StorageRedo(count);
                    ResetLadderBlockData();
                    ResetNopTemporaryTableCache();
                    EndEventTransaction();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Commits the storage first and then notifies any CallLadderStorageCommit subscribers, so
        /// they see committed data.
        /// </summary>
        public void Commit()
        {
            lock (this)
            {
                try
                {
                    m_orderedBlockStorage.Commit();
                    if (CallLadderStorageCommit != null)
                    {
                        CallLadderStorageCommit();
                    }
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        #endregion

        #region ストレージ操作

        /// <summary>
        /// Runs a cached select with no bind values. The cache key is then the query text alone.
        /// </summary>
        private object SelectRaw(BlockStorage.TableDef qdef, string query)
        {
            return SelectRaw(qdef, query, null);
        }

        /// <summary>
        /// Returns a cached result when the same query has already run with the same bind values.
        /// Otherwise it queries the storage and stores the result. Each bind value must be
        /// non-null, because its ToString() goes into the key.
        /// </summary>
        private object SelectRaw(BlockStorage.TableDef qdef, string query, List<Tuple<string, object>> bindItems)
        {
            object result = null;
            StringBuilder key = new StringBuilder();
            key.Append(query);
            if (bindItems != null)
            {
                foreach (Tuple<string, object> bindItem in bindItems)
                {
                    // The key uses bind values only, not their names. For example, a query with
                    // value 42 becomes "query|42".
                    key.Append("|").Append(bindItem.Item2.ToString());
                }
            }
            string cacheKey = key.ToString();
            if (!m_query.TryGetValue(cacheKey, out result))
            {
                result = m_orderedBlockStorage.SelectRaw(qdef, query, bindItems);
                // Clears the whole cache rather than evicting single entries, once more than
                // MaxQuery results are held.
                if (m_query.Count > MaxQuery)
                {
                    m_query.Clear();
                }
                m_query.Add(cacheKey, result);
            }
            return result;
        }

        /// <summary>
        /// Every write wrapper first empties the select cache, so SelectRaw cannot return rows read
        /// before the change. bWithAfterChange is passed through to the storage.
        /// </summary>
        private void Insert(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange)
        {
            m_query.Clear();
            m_orderedBlockStorage.Insert(def, block, bWithAfterChange);
        }

        /// <summary>
        /// Inserts a set of items after emptying the select cache.
        /// </summary>
        private void Insert(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items)
        {
            m_query.Clear();
            m_orderedBlockStorage.Insert(def, items);
        }

        /// <summary>
        /// Updates one block after emptying the select cache. The change type defaults to Update.
        /// </summary>
        private void Update(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange, ModificationType type = ModificationType.Update)
        {
            m_query.Clear();
            m_orderedBlockStorage.Update(def, block, bWithAfterChange, type);
        }

        /// <summary>
        /// Updates one item for each block ID in the list, after emptying the cache.
        /// </summary>
        private void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItem item, List<Id> blockIDs)
        {
            m_query.Clear();
            m_orderedBlockStorage.Update(def, item, blockIDs);
        }

        /// <summary>
        /// Updates the rows that match a condition string, after emptying the cache.
        /// </summary>
        private void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items, string condition)
        {
            m_query.Clear();
            m_orderedBlockStorage.Update(def, items, condition);
        }

        /// <summary>
        /// Deletes by a single ID, after emptying the cache.
        /// </summary>
        private void Delete(BlockStorage.TableDef def, Id id)
        {
            m_query.Clear();
            m_orderedBlockStorage.Delete(def, id);
        }

        /// <summary>
        /// Deletes by a list of IDs, after emptying the cache.
        /// </summary>
        private void Delete(BlockStorage.TableDef def, List<Id> listId)
        {
            m_query.Clear();
            m_orderedBlockStorage.Delete(def, listId);
        }

        /// <summary>
        /// Deletes the rows that match a condition, after emptying the cache.
        /// </summary>
        private void Delete(BlockStorage.TableDef def, string condition)
        {
            m_query.Clear();
            m_orderedBlockStorage.Delete(def, condition);
        }

        /// <summary>
        /// Deletes by condition through the storage's DeleteNonEvent call, after emptying the
        /// cache.
        /// </summary>
        private void DeleteNonEvent(BlockStorage.TableDef def, string condition)
        {
            m_query.Clear();
            m_orderedBlockStorage.DeleteNonEvent(def, condition);
        }

        /// <summary>
        /// Removes all rows of the given table, after emptying the cache.
        /// </summary>
        private void DeleteAll(BlockStorage.TableDef def)
        {
            m_query.Clear();
            m_orderedBlockStorage.DeleteAll(def);
        }

        /// <summary>
        /// Clears the in-memory m_ladderBlockData before deleting every ladder row, so the two stay
        /// in step.
        /// </summary>
        public void DeleteAll()
        {
            m_ladderBlockData.Clear();
            DeleteAll(m_tableDef);
        }

        /// <summary>
        /// Same as DeleteAll, except that it deletes through DeleteAllForPLCRead.
        /// </summary>
        public void DeleteAllWithoutAfterChange()
        {
            m_ladderBlockData.Clear();
            DeleteAllForPLCRead(m_tableDef);
        }

        /// <summary>
        /// Deletes all rows through the storage's PLC-read delete path, after emptying the cache.
        /// </summary>
        private void DeleteAllForPLCRead(BlockStorage.TableDef def)
        {
            m_query.Clear();
            m_orderedBlockStorage.DeleteAllForPLCRead(def);
        }

        /// <summary>
        /// Runs a raw non-query command through the storage's redo-buffer path, after emptying the
        /// cache.
        /// </summary>
        private void ExecuteNonQueryWithRedoBuffer(string com)
        {
            m_query.Clear();
            m_orderedBlockStorage.ExecuteNonQueryWithRedoBuffer(com);
        }

        /// <summary>
        /// Empties the select cache before the undo, because undone rows would leave cached results
        /// out of date.
        /// </summary>
        private void StorageUndo(int count)
        {
            m_query.Clear();
            m_orderedBlockStorage.Undo(count);
        }

        #endregion
    }
}
