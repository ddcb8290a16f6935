/*
 * Builds SQL text for a block-structured database and leaves the connection, queries and
 * transactions to the abstract members. On top of that it adds undo and redo through numbered
 * savepoints. Every Insert, Update and Delete overload turns block ids into strings through
 * IdToStringTranslator and encodes values with Encode. Each then appends its statement to
 * RedoBuffer under the current Version, runs it with ExecuteNonQuery and logs it in a numbered
 * list that GetCommand returns for data copy; most also raise the before and after change events.
 * ExportFile and ImportFile write and read a line-based text format in which block GUIDs and label
 * ids are swapped for tokens and names through dictionaries, so LoadBlockIdDictionary, and usually
 * LoadLabelIdDictionary, must run before either of them.
 */
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using static Mileria.GXW3.Standard.Managed.SharedMemory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using static BlockStorage;

    /// <summary>
    /// This class is an abstract class designed to have a similar interface to the database
    /// It should be derived from by classes that actually implement to interface with the database
    /// </summary>
    public abstract partial class DbBlockStorage : IBlockStorage, IDisposable
    {
        /// <summary>
        /// Whether or not this object is in a disposed state
        /// </summary>
        protected bool m_bDisposed = false;

        #region Fields
        /// <summary>
        /// The object to lock when updating
        /// </summary>
        private object m_lockObject;

        /// <summary>
        /// The current version (used for undo)
        /// </summary>
        protected int Version;
        /// <summary>
        /// The current version (used for undo)
        /// </summary>
        protected int VersionForPrint;

        /// <summary>
        /// Translator for Id -> string
        /// </summary>
        public TranslatorContext TranslatorContext;

        /// <summary>
        /// Translator for string -> Id
        /// </summary>
        public StringToIdTranslator StringToIdTranslator;

        /// <summary>
        /// Translator for Id -> string
        /// </summary>
        public IdToStringTranslator IdToStringTranslator;

        /// <summary>
        /// 現在のストレージ種別
        /// </summary>
        private StorageType CurrentStorageType;

        /// <summary>
        /// 表の終わりマーク
        /// </summary>
        private const char cnstszTableEndMark = '\u0004';

        /// <summary>
        /// バージョンのタグ
        /// </summary>
        private const string cnstszVersionTag = "Version=";

        /// <summary>
        /// ファイル形式のバージョン
        /// </summary>
        private const string cnstszVersion = "1.0.0.0";

        /// <summary>
        /// ラベルIDの接頭辞
        /// </summary>
        private const string LidPrefix = "_lid/";

        /// <summary>
        /// 改行コード
        /// </summary>
        private const string cnstszCrlf = "\r\n";

        /// <summary>
        /// 改行の置換文字
        /// </summary>
        private const string cnstszBell = "\u0007";

        /// <summary>
        /// 区切り文字
        /// </summary>
        private const string cnstszSplit = "\t";

        /// <summary>
        /// ブロックIDの辞書
        /// </summary>
        private IIdDictionary m_blockIdDictionary;

        /// <summary>
        /// グローバルラベルIDの辞書
        /// </summary>
        private IIdDictionary m_globalLabelIdDictionary;

        /// <summary>
        /// ローカルラベルIDの辞書
        /// </summary>
        private IIdDictionary m_localLabelIdDictionary;

        /// <summary>
        /// ブロックID → トークンの辞書
        /// </summary>
        private Dictionary<string, string> m_blockIdToTokenDictionary = new Dictionary<string, string>();

        /// <summary>
        /// ブロックID → 位置の辞書
        /// </summary>
        private Dictionary<string, string> m_blockIdToPosDictionary = new Dictionary<string, string>();
        #endregion

        #region Abstract members
        /// <summary>
        /// Encoder for values written into statements
        /// </summary>
        public abstract EncodeToken Encode { get; }

        /// <summary>
        /// Opens the database
        /// </summary>
        public abstract void Open(string name);

        /// <summary>
        /// Opens the database
        /// </summary>
        public abstract void Open(string name, bool startTransaction);

        /// <summary>
        /// Begins a transaction
        /// </summary>
        public abstract void BeginTransaction();

        /// <summary>
        /// Whether the database is connected
        /// </summary>
        public abstract bool IsConnected();

        /// <summary>
        /// Closes the database
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Commits the current transaction
        /// </summary>
        public abstract void Commit();

        /// <summary>
        /// Executes a statement
        /// </summary>
        public abstract void ExecuteNonQuery(string com);

        /// <summary>
        /// Executes a statement and records it in the redo buffer
        /// </summary>
        public abstract void ExecuteNonQueryWithRedoBuffer(string com);

        /// <summary>
        /// Whether the table exists
        /// </summary>
        public abstract bool TableExists(TableDef def);

        /// <summary>
        /// Gets the block with the specified id
        /// </summary>
        public abstract Block GetBlock(TableDef def, Id id);

        /// <summary>
        /// Selects blocks with the specified condition
        /// </summary>
        public abstract List<Block> Select(TableDef def, string condition);

        /// <summary>
        /// Selects raw items with the specified query
        /// </summary>
        public abstract List<Block.BlockItems> SelectRaw(TableDef qdef, string query);

        /// <summary>
        /// Selects raw items with the specified query and bound values
        /// </summary>
        public abstract List<Block.BlockItems> SelectRaw(TableDef qdef, string query, List<Tuple<string, object>> bindItems);

        /// <summary>
        /// Gets the number of rows with the specified condition
        /// </summary>
        public abstract int GetBlockCount(TableDef def, string condition = "");

        /// <summary>
        /// Gets the last error
        /// </summary>
        public abstract int GetLastError();

        /// <summary>
        /// Finds the first block id of the table
        /// </summary>
        public abstract string FindFirstBlockId(TableDef defTable);

        /// <summary>
        /// Imports data of a block item
        /// </summary>
        public abstract void ImportBlockItemData(TableDef defTable, TableDef.ItemDef defItem, string blockId, string value);

        /// <summary>
        /// Exports data of a block item
        /// </summary>
        public abstract string ExportBlockItemData(TableDef defTable, TableDef.ItemDef defItem, string blockId);

        /// <summary>
        /// Whether the connection was opened by the specified thread
        /// </summary>
        public abstract bool IsOwnThreadOpenedConnection(uint threadId);
        #endregion

        #region Data Accessibles
        /// <summary>
        /// Sync roots
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // Returns the object passed to the constructor, or the one the constructor created
                // when none was given, so several storages can serialize on one shared lock; after
                // Dispose(true) this returns null.
                return m_lockObject;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Event invoked before a change is made to the database    
        /// </summary>
        public event StorageChangeEventHandler BeforeChangeHandler;

        /// <summary>
        /// Event invoked after a change is made to the database
        /// </summary>
        public event StorageChangeEventHandler AfterChangeHandler;

        /// <summary>
        /// Event invoked before a change is made to the database (multiple ids)
        /// </summary>
        public event StorageMultiChangeEventHandler BeforeMultiChangeHandler;

        /// <summary>
        /// Event invoked after a change is made to the database (multiple ids)
        /// </summary>
        public event StorageMultiChangeEventHandler AfterMultiChangeHandler;
        #endregion

        #region Invokers
        /// <summary>
        /// Invokes event handlers (if any) for <see cref="DbBlockStorage.BeforeChange"/>
        /// </summary>
        protected void BeforeChange(Id id, ModificationType type)
        {
            // Every exception a subscriber throws is swallowed, so a failing listener never
            // interrupts the database write around it; with several subscribers on one event, the
            // ones after a thrower are not called for that change.
            if (this.BeforeChangeHandler != null)
            {
                try
                {
                    this.BeforeChangeHandler(id, type);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Invokes event handlers (if any) for <see cref="DbBlockStorage.AfterChange"/>
        /// </summary>
        protected void AfterChange(Id id, ModificationType type)
        {
            // Same swallowing rule as BeforeChange; the condition-based deletes, Undo and Redo
            // call this with a null id, so handlers must accept null.
            if (this.AfterChangeHandler != null)
            {
                try
                {
                    this.AfterChangeHandler(id, type);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Invokes event handlers (if any) for <see cref="DbBlockStorage.BeforeMultiChange"/>
        /// </summary>
        protected void BeforeMultiChange(Id[] ids, ModificationType type)
        {
            // Multi-id variant with the same rule: a throwing handler is ignored and the caller
            // carries on.
            if (this.BeforeMultiChangeHandler != null)
            {
                try
                {
                    this.BeforeMultiChangeHandler(ids, type);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Invokes event handlers (if any) for <see cref="DbBlockStorage.AfterMultiChange"/>
        /// </summary>
        protected void AfterMultiChange(Id[] ids, ModificationType type)
        {
            // Multi-id after event; a handler exception is swallowed here as well.
            if (this.AfterMultiChangeHandler != null)
            {
                try
                {
                    this.AfterMultiChangeHandler(ids, type);
                }
                catch (System.Exception)
                {
                }
            }
        }

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// initializes a new instance of the <see cref="DbBlockStorage"/> class.
        /// </summary>
        /// <param name="context">Translation context</param>
        /// <param name="lockObject">the object to lock during transactions [can be null]</param>
        public DbBlockStorage(TranslatorContext context, object lockObject = null)
        {
            // A null lockObject gives this instance its own private lock, while passing one object
            // to several storages makes their SyncRoot the same instance.
            if (lockObject == null)
            {
                this.m_lockObject = new object();
            }
            else
            {
                this.m_lockObject = lockObject;
            }
            this.TranslatorContext = context;
            // Both translators are built on the same context; IdToStringTranslator is what every
            // statement builder below uses to turn an Id into the text stored in the id column.
            this.StringToIdTranslator = new StringToIdTranslator(context);
            this.IdToStringTranslator = new IdToStringTranslator(context);
        }

        /// <summary>
        /// Destructor for this class
        /// </summary>
        ~DbBlockStorage()
        {
            // The finalizer passes false, so only the disposed flag is set and the managed
            // references are left to the collector.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose method of interface IDisposable
        /// </summary>
        public void Dispose()
        {
            // An explicit Dispose clears the translators and the lock and then suppresses the
            // finalizer, which would have nothing left to do.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose implementation method
        /// </summary>
        /// <param name="bDisposing">true specified will invoke Closing the handle.
        /// false will not invoke closing the handle. </param>
        protected virtual void Dispose(bool bDisposing)
        {
            // Repeated calls return here, so the references are cleared at most once and a later
            // finalizer run does nothing.
            if (this.m_bDisposed)
            {
                return;
            }

            if (bDisposing)
            {
                //destroy the underlying resources
                this.TranslatorContext = null;
                this.StringToIdTranslator = null;
                this.IdToStringTranslator = null;
                this.m_lockObject = null;
            }

            this.m_bDisposed = true;
        }
        #endregion

        /// <summary>
        /// ModificationsForDataCopy
        /// </summary>
        private uint CommdandCountsForDateCpy = 0;

        /// <summary>
        /// ModificationsForDataCopy
        /// </summary>
        private Dictionary<uint, string> CommandsForDateCpy = new Dictionary<uint, string>();

        /// <summary>
        /// Resets ModificationsForDataCopyBuffer
        /// </summary>
        protected void ResetCommandsForDateCpy()
        {
            // Clearing both fields restarts the numbering, so the next recorded command is stored
            // under key 0 again.
            this.CommandsForDateCpy.Clear();
            this.CommdandCountsForDateCpy = 0;
        }

        /// <summary>
        /// Records a command for the data copy: GetCommand(0) to GetCommand(GetCommandCounts() - 1)
        /// give them back in the order they ran.
        /// </summary>
        protected void SetCommandsForDateCpy(string com)
        {
            // The count doubles as the next key: with commands already stored under 0 and 1, this
            // one goes under 2 and the count becomes 3.
            this.CommandsForDateCpy[this.CommdandCountsForDateCpy] = com;
            this.CommdandCountsForDateCpy++;
        }

        /// <summary>
        /// Doの回数を取得する
        /// </summary>
        /// <returns>Doの回数</returns>
        public uint GetCommandCounts()
        {
            // This is one more than the highest valid key for GetCommand, or zero when nothing has
            // been logged since the last reset.
            return this.CommdandCountsForDateCpy;
        }

        /// <summary>
        /// Get second argument of a specified command
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetCommand(uint key)
        {
            // Uses the dictionary indexer, so a key at or above GetCommandCounts() throws
            // KeyNotFoundException instead of returning null.
            return this.CommandsForDateCpy[key];
        }

        /// <summary>
        /// creates a table with the definition supplied
        /// </summary>
        public void CreateTable(TableDef def)
        {
            // Every table created here gets a text id primary key ahead of the defined columns,
            // and each column flagged isIndexKey also gets an index of its own.
            List<string> colStrings = new List<string>();
            List<string> indexStatements = new List<string>();
            foreach (TableDef.ItemDef item in def.Cols)
            {
                colStrings.Add(String.Format("{0} {1}", item.ColName, item.ColType));
                // Index names follow index_<table>_<column>: for table T and column c the
                // statement is CREATE INDEX IF NOT EXISTS 'index_T_c' ON 'T'('c'), and IF NOT
                // EXISTS lets the same call run again on an existing database.
                if (true == item.isIndexKey)
                {
                    // create index if specified
                    indexStatements.Add(String.Format("CREATE INDEX IF NOT EXISTS 'index_{0}_{1}' ON '{0}'('{1}')", def.TableName, item.ColName));
                }
            }

            string s = BuildString("create table if not exists ", def.TableName, " (", "id", " text primary key");
            // With no columns the statement stays create table if not exists T (id text primary
            // key); otherwise the column list is added after a comma.
            if (colStrings.Count != 0)
            {
                s = BuildString(s, ", ", String.Join(",", colStrings));
            }

            s = BuildString(s, ")");
            ExecuteNonQuery(s);

            //create index statements if any
            foreach (string stmt in indexStatements)
            {
                // Indexes are created only after the table statement has run, because they name
                // the table.
                ExecuteNonQuery(stmt);
            }
        }

        /// <summary>
        /// creates a table with the definition supplied
        /// Primary Key array is combination of primary key and unique index.
        /// </summary>
        public void CreateTable(TableDef def, List<string> primaryKey)
        {
            // Unlike the other overload, no id column is added, so the table holds exactly
            // def.Cols. Only primaryKey[0] is consulted: the list needs at least one entry, and
            // later entries change nothing here.
            string strCreateTable = "create table if not exists ";
            StringBuilder sbCreateTable = new StringBuilder();
            List<string> indexStatements = new List<string>();
            sbCreateTable.Append(strCreateTable);
            sbCreateTable.Append(def.TableName);
            sbCreateTable.Append(" (");

            List<string> colStrings = new List<string>();
            foreach (TableDef.ItemDef item in def.Cols)
            {
                string colStr = String.Format("{0} {1}", item.ColName, item.ColType);

                //put primary key
                if (true == item.ColName.Equals(primaryKey[0]))
                {
                    // string.Equals is ordinal and case-sensitive, so a key name that differs only
                    // in case marks no column as primary key.
                    colStr += " primary key";
                }

                //add this column string
                colStrings.Add(colStr);

                if (true == item.isIndexKey)
                {
                    // create index if specified
                    indexStatements.Add(String.Format("CREATE INDEX IF NOT EXISTS 'index_{0}_{1}' ON '{0}'('{1}')", def.TableName, item.ColName));
                }
            }
            sbCreateTable.Append(String.Join(",", colStrings));
            sbCreateTable.Append(" )");

            // Indexes are again run after the table exists; their names follow the same
            // index_<table>_<column> pattern as in the other overload.
            ExecuteNonQuery(sbCreateTable.ToString());

            //create index statements if any
            foreach (string stmt in indexStatements)
            {
                ExecuteNonQuery(stmt);
            }
        }

        /// <summary>
        /// creates a relation table with the definition supplied
        /// </summary>
        /// <param name="def">table difinition</param>
        /// <param name="relationTableDef">relationTable definition</param>
        public void CreateRelationTable(TableDef def, TableDef relationTableDef)
        {
            //sqliteで外部キー制約を有効にする
            ExecuteNonQuery("PRAGMA foreign_keys = ON");

            List<string> colStrings = new List<string>();
            foreach (TableDef.ItemDef item in def.Cols)
            {
                colStrings.Add(String.Format("{0} {1}", item.ColName, item.ColType));
            }
            string strCreateTable = BuildString("create table if not exists ", def.TableName, " (", "id", " text primary key,", String.Join(",", colStrings)
                                                , ", FOREIGN Key(", "id", ")", " REFERENCES ", relationTableDef.TableName, "(", "id", ")", " ON DELETE CASCADE ON UPDATE CASCADE", ")");

            ExecuteNonQuery(strCreateTable);
        }

        /// <summary>
        /// creates a trigger with the definition supplied
        /// </summary>
        public void CreateTrigger(TriggerDef def)
        {
            // OF [column-Names]
            string triggerItems = string.Empty;
            // The OF column list is valid only on update triggers, so it is added just for
            // TriggerType.Update and only when the source table defines at least one column.
            if (TriggerDef.TriggerType.Update == def.Event)
            {
                if (def.SourceTableDef.Cols.Count > 0)
                {
                    triggerItems = "OF " + string.Join(",", def.SourceTableDef.Cols.ConvertAll<string>(e => e.ColName));
                }
            }
            // Timing, event and unit words come from def.GetEnumStatement, and a null or empty
            // Condition drops the WHEN clause. The statements are joined with single spaces, so
            // each must carry its own terminator.
            string strCreateTrigger = BuildString("CREATE TRIGGER ",
                                                  "IF NOT EXISTS ",
                                                  def.TriggerName + " ",
                                                  def.GetEnumStatement(def.Timing) + " ",
                                                  def.GetEnumStatement(def.Event) + " ",
                                                  String.IsNullOrEmpty(triggerItems) ? string.Empty : triggerItems + " ",
                                                  "ON ",
                                                  def.SourceTableDef.TableName + " ",
                                                  def.GetEnumStatement(def.Unit) + " ",
                                                  (string.IsNullOrEmpty(def.Condition) ? string.Empty : "WHEN " + def.Condition + " "),
                                                  "BEGIN ",
                                                  string.Join(" ", def.Statements) + " ",
                                                  "END ");
            ExecuteNonQuery(strCreateTrigger);
        }

        /// <summary>
        /// Deletes all rows for the specified table definition
        /// </summary>
        /// <param name="def">The def.</param>
        public void Clear(TableDef def)
        {
            // Clear logs the delete for data copy but, unlike DeleteAll, adds nothing to the redo
            // buffer and raises no change events.
            ExecuteNonQuery("delete from " + def.TableName);
            SetCommandsForDateCpy("delete from " + def.TableName);
        }

        /// <summary>
        /// Drops the table including its definition (careful with this one... table is not recoverable)
        /// </summary>
        public void DropTable(TableDef def)
        {
            // TableExists is checked first, so dropping a table that is absent does nothing
            // instead of issuing a failing statement.
            if (TableExists(def))
            {
                string s = BuildString("drop table ", def.TableName);
                ExecuteNonQuery(s);
            }
        }

        /// <summary>
        /// Inserts a block into a table
        /// </summary>
        public void Insert(TableDef def, Block block)
        {
            // The short overload always raises AfterChange after the insert.
            Insert(def, block, true);
        }

        /// <summary>
        /// Inserts a block into a table
        /// </summary>
        /// <param name="def">the table def</param>
        /// <param name="block">the block def</param>
        /// <param name="bWithAfterChange">whether to execute AfterChange</param>
        public void Insert(TableDef def, Block block, bool bWithAfterChange)
        {
            // The column list starts with id and then each item name, with values in the same
            // order. For a block whose id translates to X and items a and b, this gives insert
            // into T(id,a,b) values (Quote(Encode(X)),<a>,<b>).
            List<string> colNames = new List<string>();
            List<string> colValues = new List<string>();

            colNames.Add("id");
            string s = IdToStringTranslator.Translate(block.Id);
            colValues.Add(Quote(Encode(s)));

            foreach (var item in block.Items.Items)
            {
                colNames.Add(item.Name);
                colValues.Add(item.GetValueString(Encode));
            }

            // The order here is the one every edit method follows: before event, redo record,
            // execution, data-copy log, and then the after event.
            this.BeforeChange(block.Id, ModificationType.Insert);

            string strInsert = BuildString("insert into ", def.TableName, "(",
                                           String.Join(",", colNames), ") values (",
                                           String.Join(",", colValues), ")");

            // Recording under the current Version ties the statement to the slot opened by the
            // last CreateCheckpoint; Redo replays that slot.
            this.RedoBuffer.AppendRedo(this.Version, strInsert);
            ExecuteNonQuery(strInsert);
            this.SetCommandsForDateCpy(strInsert);

            // A caller inserting many blocks can pass false and then raise one after event itself,
            // for example through AfterChange(type).
            if (bWithAfterChange)
            {
                this.AfterChange(block.Id, ModificationType.Insert);
            }
        }

        /// <summary>
        /// Inserts multiple blocks into a table
        /// </summary>
        public void Insert(TableDef def, Block.BlockItems items)
        {
            // A null def or items, or an empty item array, returns without touching the database.
            // No id column is added, so the items must include it when the table needs one, and no
            // change events fire.
            if (def == null ||
                items == null ||
                items.Items.Length < 1)
            {
                return;
            }

            List<string> colNames = new List<string>();
            List<string> colValues = new List<string>();

            for (int i = 0; i < items.Items.Length; i++)
            {
                Block.BlockItem item = items.Items[i];
                colNames.Add(item.Name);
                colValues.Add(item.GetValueString(Encode));
            }

            StringBuilder strInsert = new StringBuilder();
            strInsert.Append("insert into ");
            strInsert.Append(def.TableName);
            strInsert.Append(" ( ");
            strInsert.Append(String.Join(",", colNames));
            strInsert.Append(" ) values ( ");
            strInsert.Append(String.Join(",", colValues));
            strInsert.Append(" )");

            // The statement still goes into the redo slot and the data-copy log, so Redo and data
            // copy replay it like any other insert.
            this.RedoBuffer.AppendRedo(this.Version, strInsert.ToString());
            ExecuteNonQuery(strInsert.ToString());
            this.SetCommandsForDateCpy(strInsert.ToString());
        }

        /// <summary>
        /// Updates a row with the block information supplied
        /// </summary>
        public void Update(TableDef def, Block block, ModificationType type = ModificationType.Update)
        {
            // The default bWithAfterChange of true makes listeners receive type after the update.
            this.Update(def, block, true, type);
        }

        /// <summary>
        /// Updates a row with the block information supplied
        /// </summary>
        public void Update(TableDef def, Block block, bool bWithAfterChange, ModificationType type = ModificationType.Update)
        {
            // Every item of the block is written back, not only the changed ones, and the row is
            // matched on the translated, encoded and quoted id.
            List<string> colUpdateSets = new List<string>();  // リスト : colName = colValue のリスト

            foreach (var item in block.Items.Items)
            {
                colUpdateSets.Add(item.Name + "=" + item.GetValueString(Encode));
            }

            // id を文字列に変換
            string idString = IdToStringTranslator.Translate(block.Id);

            string strUpdate = BuildString("update ", 
                                           def.TableName, 
                                           " set ",
                                           String.Join(",", colUpdateSets), 
                                           " where ", 
                                           "id", 
                                           "=", 
                                           Quote(Encode(idString)));

            //Notify 'before edit'
            this.BeforeChange(block.Id, type);
            // The redo record, execution and data-copy log follow BeforeChange in the same order
            // as in Insert, and the caller's type is passed unchanged to both events.
            this.RedoBuffer.AppendRedo(this.Version, strUpdate);
            ExecuteNonQuery(strUpdate);
            this.SetCommandsForDateCpy(strUpdate);

            if (bWithAfterChange)
            {
                this.AfterChange(block.Id, type);
            }
        }

        /// <summary>
        /// Updates the block item in the table to the value supplied in the block definition
        /// <remarks>
        /// 警告!! This will not consider permissions (since it can be applied to columns that cannot be
        /// normally edited by the user, so should only be used internally)
        /// </remarks>
        /// </summary>
        /// <param name="def">def of the block in question</param>
        /// <param name="item">blockitem of the field you desire to update</param>
        /// <param name="blockIDs">the id</param>
        public void Update(TableDef def, Block.BlockItem item, List<Id> blockIDs)
        {
            // Null arguments return silently and nothing is executed. This overload raises no
            // change events, so listeners learn nothing of these updates.
            if (def == null ||
                item == null ||
                blockIDs == null)
            {
                return;
            }

            List<string> strIDs = new List<string>();
            foreach (var id in blockIDs)
            {
                strIDs.Add(Quote(Encode(IdToStringTranslator.Translate(id))));
            }

            // A single statement sets the same column value on every listed row: for ids X and Y
            // it reads update T set col = <value> where id in (<X>,<Y>).
            string strUpdate = BuildString("update ",
                   def.TableName,
                   " set ",
                   item.Name, " = ", item.GetValueString(Encode),
                   " where ",
                   "id",
                   " in (",
                   String.Join(",", strIDs),
                   ")");

            this.RedoBuffer.AppendRedo(this.Version, strUpdate);
            ExecuteNonQuery(strUpdate);
            this.SetCommandsForDateCpy(strUpdate);
        }

        /// <summary>
        /// Updates multiple rows.
        /// </summary>
        /// <param name="def">The table def</param>
        /// <param name="items">Items to be edited</param>
        /// <param name="condition">Update condition</param>
        public void Update(TableDef def, Block.BlockItems items, string condition)
        {
            // A null or empty condition returns early, so this overload never runs an update
            // without a condition.
            if (def == null || items == null || items.Items.Length < 1 || string.IsNullOrEmpty(condition))
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("update");
            sb.Append(" ");
            sb.Append(def.TableName);
            sb.Append(" set ");

            List<string> colValues = new List<string>();

            for (int i = 0; i < items.Items.Length; i++)
            {
                Block.BlockItem item = items.Items[i];
                colValues.Add(item.Name + " = " + item.GetValueString(Encode));
            }
            sb.Append(String.Join(",", colValues));
            // The condition is appended directly after the last value with no separator, so it
            // must start with its own space and where clause. Update(def, items, targetId) builds
            // it that way: " where id = '...'".
            sb.Append(condition);

            this.RedoBuffer.AppendRedo(this.Version, sb.ToString());
            ExecuteNonQuery(sb.ToString());
            this.SetCommandsForDateCpy(sb.ToString());
        }

        /// <summary>
        /// Deletes a block with the specified id
        /// </summary>
        public void Delete(TableDef def, Id id)
        {
            // A single delete passes the id itself to both events, while the condition-based
            // overloads pass null.
            string idString = IdToStringTranslator.Translate(id);

            string strDelete = BuildString("delete from ", def.TableName, " where ", "id", "=", Quote(Encode(idString)));

            // Notify 'before delete'
            this.BeforeChange(id, ModificationType.Delete);
            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);
            this.AfterChange(id, ModificationType.Delete);
        }

        /// <summary>
        /// Deletes blocks with the specified id
        /// </summary>
        public void Delete(TableDef def, List<Id> id)
        {
            // The ids are joined with or: for ids A and B the statement is delete from T where
            // id='A' or id='B'. Each id is encoded and wrapped in single quotes by hand rather
            // than through Quote.
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from " + def.TableName + " where ");
            for (int i = 0; i < id.Count; i++)
            {
                sb.Append("id");
                sb.Append("='");
                sb.Append(Encode(IdToStringTranslator.Translate(id[i])));
                sb.Append("'");
                if (i != id.Count - 1)
                {
                    sb.Append(" or ");
                }
            }
            string strDelete = sb.ToString();

            // Notify 'before delete'
            for (int i = 0; i < id.Count; i++)
            {
                // All before events fire before the one statement runs and all after events follow
                // it, so listeners see the batch as one change.
                this.BeforeChange(id[i], ModificationType.Delete);
            }

            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);

            for (int i = 0; i < id.Count; i++)
            {
                this.AfterChange(id[i], ModificationType.Delete);
            }
        }

        /// <summary>
        /// Deletes blocks with the specified conditions
        /// </summary>
        public void Delete(TableDef def, string condition)
        {
            // The condition is appended after a single space, so it must include its own where
            // keyword. Listeners get a null id because the affected rows are not known here.
            string strDelete = BuildString("delete from ", def.TableName, " ", condition);

            // Notify 'before delete'
            this.BeforeChange(null, ModificationType.Delete);
            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);
            this.AfterChange(null, ModificationType.Delete);
        }

        /// <summary>
        /// Deletes blocks with the specified conditions
        /// </summary>
        public void DeleteNonEvent(TableDef def, string condition)
        {
            // Builds the same statement, redo record and data-copy log as Delete with a condition,
            // but without either event.
            string strDelete = BuildString("delete from ", def.TableName, " ", condition);

            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);
        }

        /// <summary>
        /// Deletes all
        /// </summary>
        /// <param name="def"></param>
        public void DeleteAll(TableDef def)
        {
            // With no where clause every row goes; both events carry a null id.
            string strDelete = BuildString("delete from ", def.TableName);

            // Notify 'before delete'
            this.BeforeChange(null, ModificationType.Delete);
            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);
            this.AfterChange(null, ModificationType.Delete);
        }

        /// <summary>
        /// Deletes all for PLCRead
        /// </summary>
        /// <param name="def"></param>
        public void DeleteAllForPLCRead(TableDef def)
        {
            // Identical to DeleteAll except that no AfterChange follows. ImportFile clears each
            // table this way before reading a current-version file, so listeners see one before
            // event per table and no after event during the import.
            string strDelete = BuildString("delete from ", def.TableName);

            // Notify 'before delete'
            this.BeforeChange(null, ModificationType.Delete);
            this.RedoBuffer.AppendRedo(this.Version, strDelete);
            ExecuteNonQuery(strDelete);
            this.SetCommandsForDateCpy(strDelete);
            //No AfterChange() Call!!
        }

        /// <summary>
        /// Creates the checkpoint.
        /// </summary>
        public void CreateCheckpoint()
        {
            // The savepoint is named after the current Version, and Version then moves up by one
            // so the edits that follow are recorded under the new number. From Version 3 this runs
            // savepoint sp3, sets Version to 4, and later inserts go into redo slot 4.
            string strCreateCheckpoint = BuildString("savepoint sp", Version.ToString());

            ExecuteNonQuery(strCreateCheckpoint);
            this.SetCommandsForDateCpy(strCreateCheckpoint);

            this.Version++;
            // A new redo slot for the new Version gives the statements that follow a place to be
            // appended.
            this.RedoBuffer.CreateRedo(Version);
        }

        /// <summary>
        /// Creates the checkpoint.
        /// </summary>
        public void CreateCheckpointForPrint()
        {
            // The print counter uses its own savepoint names, spForPrint0, spForPrint1 and so on.
            // It records nothing in the redo buffer or the data-copy log, so it runs independently
            // of Undo and Redo.
            string strCreateCheckpoint = BuildString("savepoint spForPrint", VersionForPrint.ToString());

            ExecuteNonQuery(strCreateCheckpoint);
            
            this.VersionForPrint++;
        }

        /// <summary>
        /// Undos last edition
        /// </summary>
        public void Undo(int count = 1)
        {
            // Version moves back by count, and the rollback goes to the savepoint with that
            // number. At Version 4, Undo(2) sets Version to 2 and runs rollback to sp2, which
            // removes the edits made after checkpoints sp2 and sp3.
            Version -= count;

            string strUndo = BuildString("rollback to sp", Version.ToString());

            this.BeforeChange(null, ModificationType.Undo);
            ExecuteNonQuery(strUndo);
            this.SetCommandsForDateCpy(strUndo);
            this.AfterChange(null, ModificationType.Undo);
        }

        /// <summary>
        /// Undos last edition
        /// </summary>
        public void UndoForPrint()
        {
            // Always steps back exactly one print checkpoint and raises the same Undo events as
            // Undo, though nothing is logged for data copy.
            VersionForPrint -= 1;

            string strUndo = BuildString("rollback to spForPrint", VersionForPrint.ToString());

            this.BeforeChange(null, ModificationType.Undo);
            ExecuteNonQuery(strUndo);
            this.AfterChange(null, ModificationType.Undo);
        }

        /// <summary>
        /// Redos the last undone edition
        /// </summary>
        public void Redo(int count = 1)
        {
            // One before event and one after event cover the whole batch, however many steps count
            // asks for.
            this.BeforeChange(null, ModificationType.Redo);
            for (int i = 0; i < count; i++)
            {
                // The savepoint name uses Version before the increment, which recreates the
                // checkpoint that Undo rolled back to. At Version 2 this prepares savepoint sp2,
                // moves Version to 3 and replays redo slot 3.
                string strCreateCheckpoint = BuildString("savepoint sp", Version.ToString());
                this.Version++;

                List<string> cmds = this.RedoBuffer.GetRedoCommand(this.Version);
                // A missing slot means the redo history no longer matches Version. The whole
                // buffer is then cleared and an exception thrown; steps already replayed in this
                // call stay applied, and Version has already moved.
                if (cmds == null)
                {
                    this.RedoBuffer.ClearRedoCommand();
                    throw new BlockStorageRedoBufferColappsedException();
                }

                // The savepoint runs only after the slot is known to exist, so a failed lookup
                // issues no SQL for that step.
                ExecuteNonQuery(strCreateCheckpoint);
                this.SetCommandsForDateCpy(strCreateCheckpoint);

                // The replayed statements are logged for data copy again, just as when they first
                // ran.
                if (cmds.Count != 0)
                {
                    foreach (string cmd in cmds)
                    {
                        ExecuteNonQuery(cmd);
                        this.SetCommandsForDateCpy(cmd);
                    }
                }
            }
            this.AfterChange(null, ModificationType.Redo);
        }

        /// <summary>
        /// Redo buffer
        /// </summary>
        protected RedoBufferImpl RedoBuffer = new RedoBufferImpl();

        #region helpers
        /// <summary>
        /// Builds the string from the array of strings supplied
        /// </summary>
        /// <param name="ss">The array of strings supplied</param>
        /// <returns>single string concatenating the array</returns>
        public string BuildString(params string[] ss)
        {
            // Plain concatenation with no separator; callers supply every space themselves.
            return string.Join("", ss);
        }
        #endregion

        #region ImportExportFile
        /// <summary>
        /// ファイルに書き出す
        /// </summary>
        /// <param name="writer">MemoryMappedStreamWriter</param>
        /// <param name="BodyId">BodyId</param>
        /// <param name="target">対象テーブル定義</param>
        /// <param name="cond">圧縮条件</param>
        public void ExportFile(MemoryMappedStreamWriter writer, ulong BodyId, TableDef target, CompressCondition cond)
        {
            try
            {
                // NopTemporaryTable is written by ExportFileForNewTable as one line, not in the
                // row-per-line layout below.
                if ("NopTemporaryTable" == target.TableName)
                {
                    // 移行用データは特殊処理する.
                    ExportFileForNewTable(writer, BodyId, target, cond);
                    return;
                }

                // ライブラリラベルのIDをリストにしておく
                Dictionary<string, string> DictionaryBuildinNameToLabelId = new Dictionary<string, string>();
                // For export the built-in library dictionary maps _lid/<TraceabilityId>/ to
                // @<name>, so script references to library labels are written by name.
                this.LocalCreateBuildinLibLabelIdDictionary(true, ref DictionaryBuildinNameToLabelId, "");

                // 与えられた条件で全部読む
                List<string> AllData = LocalGetAllData(target);

                // 一行づつ書いていく（ブロック参照は辞書を使って変更する）
                writer.WriteLine(BodyId);                               // 読み込まれるボデーのIDを書く
                // The output is a BodyId line, a table name line, the column-name line, one line
                // per row and then a line holding cnstszTableEndMark. ImportFile skips the BodyId
                // line, and LocalImportTableVersionCurrent reads the rest in this order.
                writer.WriteLine(target.TableName);                     // テーブル名を書く
                bool bIsFirstLine = true;                               // 一行目か？
                // One CMcMcrTable instance serves every McMcrTable row of this export.
                CMcMcrTable mcmcrTable = new CMcMcrTable(); // McMcrTableのトークン／IDを操作するクラス

                // 文字列化したデータの全行を
                foreach (string szEachLine in AllData)
                {
                    // The first line from LocalGetAllData is the column header; every later line
                    // is a data row.
                    if (false == bIsFirstLine)
                    {
                        // 普通の表データ
                        if ("McMcrTable" == target.TableName)
                        {
                            // McとMcrテーブル には特殊なデータが入っている。
                            string szExportData = mcmcrTable.Export(szEachLine, m_blockIdToTokenDictionary);
                            // The dictionary passed in holds the GUID-to-token pairs added while
                            // exporting rows of other tables since the last LadderBlocks header
                            // cleared it.
                            writer.WriteLine(szExportData);                 // 出力バッファにそのまま書く
                        }
                        else
                        {
                            // Rows are split on every comma, so the column indexes in cond count
                            // comma-separated fields of the line that LocalGetAllData built.
                            List<string> strTokenLine = new List<string>(szEachLine.Split(new Char[] { ',' }));
                            // For each pair, Item1 names the field holding a '_guid/...'
                            // reference, and Item2 names a field that is emptied when that
                            // reference becomes a token; the import side rebuilds it from the
                            // token.
                            foreach (var pair in cond.BlockIdPairs)
                            {
                                // 決められた カラムの IDをトークンに置換える
                                string strIdData = strTokenLine[pair.Item1];
                                // The 36 characters after the '_guid/ prefix are upper-cased and
                                // wrapped as '{...}', the form in which the block id dictionary is
                                // searched.
                                string strGuid = "'{" + strIdData.Substring("'_guid/".Length, 36).ToUpper(GXW3CultureInfo.CurrentCulture) + "}'";
                                string strToken = string.Empty;
                                // On a hit the token replaces the reference, the paired field is
                                // emptied and the pair is stored. Dictionary.Add throws if the
                                // same GUID is met twice before the next clear, and the catch
                                // below turns that into Gxw3SystemException.
                                if (m_blockIdDictionary.TryGetKey(strGuid, out strToken))
                                {
                                    // 変更可能なので変更している
                                    strTokenLine[pair.Item1] = strToken;
                                    // 合わせてカラムをクリアする
                                    strTokenLine[pair.Item2] = string.Empty;
                                    m_blockIdToTokenDictionary.Add(strGuid, strToken);
                                }
                                else
                                {
                                    // 変更できないので読んだままにする。
                                    strTokenLine[pair.Item1] = strIdData;
                                }
                            }
                            // Each script column is rebuilt piece by piece, with every _lid/<id>/
                            // reference replaced by a name or key that the import side can resolve
                            // again.
                            foreach (var iScript in cond.Scripts)
                            {
                                string strScript = strTokenLine[iScript];
                                int iKeyWordPos = 0;
                                string strConvertedScript = "";
                                // After each hit, IndexOf resumes from just past the closing
                                // slash, so each _lid/ reference is handled exactly once.
                                int iPos = strScript.IndexOf(LidPrefix, iKeyWordPos);

                                while (-1 != iPos)
                                {
                                    // 見つかった（見つからない可能性もある）
                                    strConvertedScript += strScript.Substring(iKeyWordPos, iPos - iKeyWordPos);

                                    string strTargetWord = strScript.Substring(iPos + LidPrefix.Length);
                                    // Until the end of this iteration iKeyWordPos is relative to
                                    // strTargetWord and marks the slash that ends the id. When no
                                    // slash follows, Substring throws and the export fails with
                                    // Gxw3SystemException.
                                    iKeyWordPos = strTargetWord.IndexOf('/');
                                    string strId = strTargetWord.Substring(0, iKeyWordPos);

                                    // @がつかないビルトイン関数対応：特殊処理  "_lid/$+$M1/" みたいなデータを抽出する
                                    string strIdHeadAndTail = LidPrefix + strId + "/";
                                    string strConvert;
                                    // Built-in library labels are checked first, by the whole
                                    // _lid/<id>/ text, and are written as _lid/@<name>/.
                                    if (DictionaryBuildinNameToLabelId.TryGetValue(strIdHeadAndTail, out strConvert))
                                    {
                                        strConvertedScript += "_lid/" + strConvert + "/";
                                    }
                                    else
                                    {
                                        // Other ids are looked up in quoted form with TryGetKey,
                                        // first in the global dictionary and then in the local
                                        // one. Either may be null when LoadLabelIdDictionary found
                                        // none, and ?? false turns that into a miss.
                                        string strLabelName = "'" + strId + "'";

                                        string strLabelId = "";
                                        if (m_globalLabelIdDictionary?.TryGetKey(strLabelName, out strLabelId) ?? false)
                                        {
                                            strConvertedScript += "_lid/" + strLabelId + "/";
                                        }
                                        else if (m_localLabelIdDictionary?.TryGetKey(strLabelName, out strLabelId) ?? false)
                                        {
                                            strConvertedScript += "_lid/" + strLabelId + "/";
                                        }
                                        else
                                        {
                                            // Unmatched ids are written still quoted, as
                                            // _lid/'<id>'/, and the import side trims those quotes
                                            // off again.
                                            strConvertedScript += "_lid/" + strLabelName + "/";
                                        }
                                    }

                                    // Turns the relative slash index into the absolute position
                                    // just past it. For "A _lid/12/ B", iPos is 2 and the slash is
                                    // at 2 within "12/ B", so iKeyWordPos becomes 2 + 2 + 5 + 1 =
                                    // 10, which points at " B".
                                    iKeyWordPos += iPos + LidPrefix.Length + 1;
                                    iPos = strScript.IndexOf(LidPrefix, iKeyWordPos);
                                }
                                // When no _lid/ occurs at all, iKeyWordPos is still 0 and the
                                // whole script is copied unchanged.
                                strConvertedScript += strScript.Substring(iKeyWordPos);

                                strTokenLine[iScript] = strConvertedScript;
                            }

                            string strExparot = string.Join(",", strTokenLine);
                            // Line breaks inside values are replaced so each row stays on one
                            // output line. CRLF pairs go first so that each pair becomes one
                            // cnstszBell, then any lone CR and lone LF; the import undoes the same
                            // three steps.
                            strExparot = strExparot.Replace(cnstszCrlf, cnstszBell);
                            strExparot = strExparot.Replace("\r", "\u0008");
                            strExparot = strExparot.Replace("\n", "\u000C");

                            writer.WriteLine(strExparot);                   // 出力バッファにそのまま書く
                        }
                    }
                    else
                    {
                        // 表データのカラム名
                        writer.WriteLine(szEachLine);
                        // The header line has been written, so the lines that follow are treated
                        // as rows.
                        bIsFirstLine = false;

                        // The LadderBlocks header clears the GUID-to-token pairs, so the pairs
                        // later handed to McMcrTable start from that table's rows.
                        if ("LadderBlocks" == target.TableName)
                        {
                            m_blockIdToTokenDictionary.Clear();
                        }
                    }
                }
                // The end-mark line is what the importer's read loop stops at.
                writer.WriteLine(cnstszTableEndMark);      // 表の終わりマーク
            }
            catch
            {
                // Every failure, from a bad substring to a missing dictionary, leaves as
                // Gxw3SystemException, and the original exception is dropped.
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// ファイルに書き出す NopTemporaryTableの場合
        /// </summary>
        /// <param name="writer">MemoryMappedStreamWriter</param>
        /// <param name="BodyId">BodyId</param>
        /// <param name="target">対象テーブル定義</param>
        /// <param name="cond">圧縮条件</param>
        public void ExportFileForNewTable(MemoryMappedStreamWriter writer, ulong BodyId, TableDef target, CompressCondition cond)
        {
            try
            {
                // ライブラリラベルのIDをリストにしておく
                Dictionary<string, string> DictionaryBuildinNameToLabelId = new Dictionary<string, string>();
                // The export direction of the built-in dictionary is used, though this layout
                // converts only block references.
                this.LocalCreateBuildinLibLabelIdDictionary(true, ref DictionaryBuildinNameToLabelId, "");

                // 与えられた条件で全部読む
                List<string> AllData = LocalGetAllData(target);

                // 旧形式で記録し、旧形式で読込まれるようにする
                writer.WriteLine(BodyId);                               // 読み込まれるボデーのIDを書く
                // The table name line reads LadderBlocks, so the importer looks up the
                // LadderBlocks condition. The real table name is the first tab field of the next
                // line, which LocalImportTableVersionCurrent recognises by its NopTemporaryTable
                // prefix.
                writer.WriteLine("LadderBlocks");                       // テーブル名は旧形式で記録する

                // strData gathers the whole table as one tab-separated line: the table name, the
                // column header, then each row.
                string strData = target.TableName;                      // カラム名は対象テーブルを記録する
                bool bIsFirstLine = true;                               // 一行目か？
                CMcMcrTable mcmcrTable = new CMcMcrTable(); // McMcrTableのトークン／IDを操作するクラス

                // 文字列化したデータの全行を
                foreach (string szEachLine in AllData)
                {
                    if (bIsFirstLine)
                    {
                        strData += "\t" + szEachLine;      // 表データのカラム名を追加
                        bIsFirstLine = false;
                        continue;
                    }

                    // 普通の表データ
                    List<string> strEriminatedIdLine = new List<string>(szEachLine.Split(new Char[] { ',' }));
                    // Only NopTemporaryTable rows are converted word by word; rows of any other
                    // table are rejoined exactly as read.
                    if ("NopTemporaryTable" == target.TableName)
                    {
                        // ブロックIDを文字列に変換して再構成
                        List<string> Wrote = new List<string>();
                        strEriminatedIdLine = new List<string>(szEachLine.Split(new Char[] { ',' }));
                        foreach (string word in strEriminatedIdLine)
                        {
                            // IDでないものはそのまま
                            if (0 >= word.IndexOf("_guid/"))
                            {
                                Wrote.Add(word);
                                continue;
                            }

                            // Builds the same '{UPPER}' lookup form as ExportFile before asking
                            // for the token.
                            string strGuid = "'{" + word.Substring("'_guid/".Length, 36).ToUpper(GXW3CultureInfo.CurrentCulture) + "}'";

                            // IDをトークンに変換する
                            string strToken = "";
                            if (m_blockIdDictionary.TryGetKey(strGuid, out strToken))
                            {
                                Wrote.Add(strToken);
                            }
                        }

                        // 移行用データの1行目の要素を全部 Writeする。トークンにしたのでそのまま!
                        string strExport = string.Join(",", Wrote);             // 各カラムの文字列を ',' で結合
                        strData += "\t" + strExport;
                    }
                    else
                    {
                        // 移行用データの1行目の要素を全部 Writeする。トークンにしたのでそのまま!
                        string strExport = string.Join(",", strEriminatedIdLine);             // 各カラムの文字列を ',' で結合
                        strData += "\t" + strExport;
                    }
                }

                // 全行まとめて記録する。
                writer.WriteLine(strData);

                // A single end-mark line follows the one data line, and the importer skips it with
                // one extra ReadLine.
                writer.WriteLine(cnstszTableEndMark);                   // 表の終わりマーク
            }
            catch
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// Idの辞書 を読み込む（作成する)
        /// </summary>
        /// <param name="elementId"></param>
        public void LoadBlockIdDictionary(ulong elementId)
        {
            // Walks from the element up through its parents to the nearest IPou and takes that
            // POU's block id dictionary. When no ancestor is an IPou, elm ends up null and the
            // call on it throws, leaving m_blockIdDictionary null.
            using (EntityProvider ep = new EntityProvider())
            {
                m_blockIdDictionary = null;

                // Programblockの親を順次たどって探索
                IElement elm = ep.FindElement(elementId);
                while ((elm != null) && !(elm is Entity.Managed.Base.ProjectInfo.Project.IPou ))
                {
                    elm = elm.Parent;
                }

                m_blockIdDictionary = ((Entity.Managed.Base.ProjectInfo.Project.IPou)elm).GetBlockIdDictionary();
            }
        }

        /// <summary>
        /// Idの辞書 を解放する
        /// </summary>
        public void ReleaseBlockIdDictionary()
        {
            // After this, ExportFile and ImportFile fail on their first block-reference lookup
            // until LoadBlockIdDictionary runs again.
            m_blockIdDictionary = null;
        }

        /// <summary>
        /// ラベルIDの辞書を読み込む: the global labels' of the element's project and the local
        /// labels' of the FB or function file that holds the element (none for a program).
        /// </summary>
        public void LoadLabelIdDictionary(ulong elementId)
        {
            using (EntityProvider ep = new EntityProvider())
            {
                m_globalLabelIdDictionary = null;
                m_localLabelIdDictionary = null;

                IElement root = null;
                // Visits every ancestor. The nearest IFbFile or IFunFile supplies the local
                // dictionary, and later ones are skipped because the field is no longer null; root
                // ends up as the topmost element.
                for (IElement elm = ep.FindElement(elementId); elm != null; elm = elm.Parent)
                {
                    if (m_localLabelIdDictionary == null && elm is IFbFile)
                    {
                        m_localLabelIdDictionary = ((IFbFile)elm).GetLabelIdDictionary();
                    }
                    else if (m_localLabelIdDictionary == null && elm is IFunFile)
                    {
                        m_localLabelIdDictionary = ((IFunFile)elm).GetLabelIdDictionary();
                    }
                    root = elm;
                }

                // The first GlobalLabelFolder below the root supplies the global dictionary.
                // Without one, or when no element was found, the fields stay null, and the lookups
                // in export and import allow for that.
                IGlobalLabelFolder folder = root?.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder) as IGlobalLabelFolder;
                m_globalLabelIdDictionary = folder?.GetLabelIdDictionary();
            }
        }

        /// <summary>
        ///  指定されたテーブルから、指定した条件でデータを掘り出し。List<string> に返す。カラムの情報が先頭に入っています!
        ///  主にファイルエクスポートのために使用している。
        /// </summary>
        /// <param name="target">対象テーブル定義</param>
        /// <returns>条件に合致するデータの文字列のリスト</returns>
        private List<string> LocalGetAllData(TableDef target)
        {
            // 戻り値
            List<string> AllData = new List<string>();

            // リストの１要素はカンマで区切られます。
            string column_name = "";
            // Ordinary tables are read through Select and include the id; McMcrTable and
            // NopTemporaryTable are read through SelectRaw with only their defined columns.
            if ("McMcrTable" != target.TableName && "NopTemporaryTable" != target.TableName)
            {
                // 全データ領域を取る

                column_name = LocalGetTableColNames(target, true);  // カラム名を一行分
                List<Block> AllRow = Select(target, ";");

                AllData.Add(column_name);  // 1行目をカラム名にする
                foreach (var OneRow in AllRow)
                {
                    List<string> oneLine = new List<string>();
                    // The id comes first, quoted as its translated string, to line up with the id
                    // that LocalGetTableColNames put first in the header.
                    oneLine.Add("'" + IdToStringTranslator.Translate(OneRow.Id) + "'");             // 最初の列はID
                    // Values come from GetValueString(null), not Encode, so they are written as
                    // stored, and each row becomes one comma-joined line in header order.
                    foreach (TableDef.ItemDef item in target.Cols)
                    {
                        // 残りの列（カラム名の順）はカラムの値を取る
                        oneLine.Add(OneRow.GetItem(item.ColName).GetValueString(null));
                    }

                    // line として AllData に追加する。
                    AllData.Add(string.Join(",", oneLine));  // 各カラムの文字列を ',' で結合
                }
            }
            else if ("McMcrTable" == target.TableName)
            {
                // McMcrTableを読むとき
                // 全データ領域を取る

                column_name = LocalGetTableColNames(target, false); // カラム名を一行分

                // Selectは生の条件を使うのでSelectRawを使って、McとMcrのカラムだけ取ってくる。
                string condition = column_name + " from " + target.TableName + ";";

                // The query text starts at the column list, for example a,b from McMcrTable; for
                // columns a and b. This is the same shape that SelectRaw(qdef, cols, tableName)
                // builds.
                List<Block.BlockItems> AllRow = SelectRaw(target, condition);

                AllData.Add(column_name);  // 1行目をカラム名にする
                foreach (var OneRow in AllRow)
                {
                    List<string> oneLine = new List<string>();
                    foreach (TableDef.ItemDef item in target.Cols)
                    {
                        // 残りの列（カラム名の順）はカラムの値を取る
                        oneLine.Add(OneRow.GetItem(item.ColName).GetValueString(null));
                    }

                    // line として AllData に追加する。
                    AllData.Add(string.Join(",", oneLine));  // 各カラムの文字列を ',' で結合
                }
            }
            else
            {
                // 移行用データを作るとき
                // 全データ領域を取る

                column_name = LocalGetTableColNames(target, false); // カラム名を一行分

                // Selectは生の条件を使うのでSelectRawを使って、カラムだけ取ってくる。
                string condition = column_name + " from " + target.TableName + ";";

                // Same raw read as for McMcrTable; the rows carry no id column.
                List<Block.BlockItems> AllRow = SelectRaw(target, condition);

                AllData.Add(column_name);  // 1行目をカラム名にする
                foreach (var OneRow in AllRow)
                {
                    List<string> oneLine = new List<string>();
                    foreach (TableDef.ItemDef item in target.Cols)
                    {
                        // 残りの列（カラム名の順）はカラムの値を取る
                        oneLine.Add(OneRow.GetItem(item.ColName).GetValueString(null));
                    }

                    // line として AllData に追加する。
                    AllData.Add(string.Join(",", oneLine));  // 各カラムの文字列を ',' で結合
                }
            }
            // The first element is always the header, even when the table has no rows.
            return AllData;
        }

        /// <summary>
        ///  指定された DBブロックストレージ定義から、指定したテーブルのDB上のカラム名セットを返す。
        /// </summary>
        /// <param name="target">対象テーブル定義</param>
        /// <param name="withId">IDのカラムを含めるか</param>
        /// <returns>カラム名が','区切りの文字列</returns>
        private string LocalGetTableColNames(TableDef target, bool withId)
        {
            // withId true gives id,a,b for columns a and b, and false gives a,b.
            List<string> column_name = new List<string>();

            if (true == withId)
            {
                column_name.Add("id");                              // id列
            }

            foreach (TableDef.ItemDef item in target.Cols)
            {
                column_name.Add(item.ColName);                      // 残りの列
            }
            return string.Join(",", column_name);
        }

        /// <summary>
        /// ファイルから読み出し、テーブルを作成
        /// </summary>
        public void ImportFile(string szFileName, Dictionary<string, TableDef> mapTableDef, string szRootName, Dictionary<string, CompressCondition> conds, Dictionary<string, TableDef> allMapTableDef, Dictionary<string, Tuple<double, HashSet<string>>> restoredIstBlocksMap)
        {
            // bResult records whether every table imported. A false result becomes an exception
            // only after the reader is closed and the transaction committed.
            bool bResult = true;
            try
            {
                // Byte-order-mark detection is off, so the reader decodes the file as UTF-8
                // whatever its first bytes are.
                using (StreamReader reader = new StreamReader(szFileName, false))
                {
                    //Needs to commit since we're going to switch transaction type
                    //Otherwise exception will be thrown, and also db update will be rolled back
                    this.Commit();  // 今までのトランザクションを抜けておかないと、毎回のDrop Table 毎に トランザクションIDが違うので Lock Conflictが多発して何も動かないまま再起動となってしまう。

                    // create query
                    long offset = reader.BaseStream.Position;
                    string[] words = reader.ReadLine().Split(new Char[] { '=' });
                    if (1 == words.GetLength(0))
                    {
                        // version not found, use backward compatiblity
                        reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                        // Seeking the base stream alone would keep the lines the reader had
                        // already buffered; discarding them makes the next ReadLine start again at
                        // the first line.
                        reader.DiscardBufferedData();

                        string strDummy = "";
                        // Each pass reads and drops one line and then lets
                        // LocalImportTableVersion0 read a table. The loop ends at end of file or
                        // at the first table that fails.
                        while ((strDummy = reader.ReadLine()) != null)
                        {
                            ///////////////////////////////////
                            // 各テーブル読み込んで 文字列作成 //
                            ///////////////////////////////////
                            bResult = LocalImportTableVersion0(reader, allMapTableDef);
                            if (false == bResult)
                            {
                                break;
                            }
                        }
                    }
                    else if ((2 == words.GetLength(0)) &&
                        (cnstszVersion == words[1]))
                    {
                        // Before Import
                        foreach (KeyValuePair<string, TableDef> pair in allMapTableDef)
                        {
                            // Every known table is emptied first, without after events, so the
                            // imported rows replace the existing ones instead of being added to
                            // them.
                            this.DeleteAllForPLCRead(pair.Value);
                        }

                        string strDummy = "";
                        // The line dropped here is the BodyId that ExportFile writes before each
                        // table name.
                        while ((strDummy = reader.ReadLine()) != null)
                        {
                            ///////////////////////////////////
                            // 各テーブル読み込んで 文字列作成 //
                            ///////////////////////////////////
                            bResult = LocalImportTableVersionCurrent(reader, mapTableDef, szRootName, conds, restoredIstBlocksMap);
                            if (false == bResult)
                            {
                                break;
                            }
                        }
                    }
                    // The commit runs even after a failed table, so rows inserted before it
                    // remain.
                    this.Commit(); // トランザクションでの処理を終了しておく。
                }
            }
            catch
            {
                throw new Gxw3SystemException();
            }

            if (false == bResult)
            {
                // Reached only after the reader is closed and the commit done, so the partial
                // import is already committed when this is thrown.
                throw new Gxw3SystemException(); // ユーザには取り込み失敗で通ったようにするが、実装としてはImportに失敗したことにして Undo（ロールバック = TableCreate前に戻る）に入ってもらう。
            }
        }

        /// <summary>
        ///  指定されたオブジェクトの指定したブロックストレージ表に記録されているカラムを持つテーブルを作成する。
        ///  テーブル名、カラム名、そしてデータの記述されたストリームを順次読み込んで、テーブルを再構成する。
        /// </summary>
        /// <param name="reader">記録からテーブル名、カラム、記録された表データの文字列情報を取り出す</param>
        /// <param name="mapTableDef">テーブル定義の辞書</param>
        /// <param name="szRootName">RD名</param>
        /// <param name="conds">圧縮条件</param>
        /// <param name="restoredIstBlocksMap">復元したISTブロックの記録先</param>
        public bool LocalImportTableVersionCurrent(StreamReader reader, Dictionary<string, TableDef> mapTableDef, string szRootName, Dictionary<string, CompressCondition> conds, Dictionary<string, Tuple<double, HashSet<string>>> restoredIstBlocksMap)
        {
            try
            {
                Dictionary<string, string> DictionaryBuildinNameToLabelId = new Dictionary<string, string>();
                // For import the built-in dictionary is reversed, mapping _lid/@<name>/ to
                // TraceabilityId, and it is taken under the root named szRootName when that is not
                // empty.
                this.LocalCreateBuildinLibLabelIdDictionary(false, ref DictionaryBuildinNameToLabelId, szRootName);

                ////////////////////////////////////////////////
                // Read Data and recover the original command //
                ////////////////////////////////////////////////

                // 対象テーブル
                string szTableName = reader.ReadLine();
                // The table name must be a key of conds; otherwise the indexer throws and the
                // method returns false.
                CompressCondition cond = conds[szTableName];

                // カラム名を読む
                string szRowHasColumn = reader.ReadLine();
                // Nop data written by ExportFileForNewTable arrives under the LadderBlocks name
                // with the whole table on this one line. After it is imported, the end-mark line
                // is read and dropped.
                if (szRowHasColumn.StartsWith("NopTemporaryTable" + "\t"))
                {
                    // 移行用データは別形式で読み込む
                    bool bDummy = LocalImportTableVersionCurrentForNewTable(szRowHasColumn, mapTableDef, szRootName, conds);

                    // 記録終了文字列をスキップ
                    reader.ReadLine();

                    // 返す
                    return bDummy;
                }

                CMcMcrTable mcmcrTable = new CMcMcrTable(); // McMcrTableのトークン／IDを操作するクラス

                // 各行読み込み
                string szCluster;
                // The loop stops at the line holding only the end mark. Reaching end of file first
                // gives a null line, Replace throws, and the method returns false.
                string strEoTGarbage = Convert.ToChar(cnstszTableEndMark) + ""; // 表の終わりマーク
                // bIsSceWrote stays true only until the first row that is not McMcrTable, so the
                // position map is cleared once at the start of a LadderBlocks table and then
                // filled as its rows are read.
                bool bIsSceWrote = true;
                while ((szCluster = reader.ReadLine()) != strEoTGarbage)
                {
                    // 置換されていた改行を元に戻す。
                    szCluster = szCluster.Replace(cnstszBell, cnstszCrlf);
                    // These steps undo the export in the same order: cnstszBell back to CRLF
                    // first, then the lone CR and LF.
                    szCluster = szCluster.Replace("\u0008", "\r");
                    szCluster = szCluster.Replace("\u000C", "\n");

                    List<string> value = new List<string>(szCluster.Split(new Char[] { ',' }));
                    string strOriginalScript = "";
                    HashSet<string> istBlockIds = new HashSet<string>();

                    if ("LadderBlocks" == szTableName)
                    {
                        // LadderBlocks rows are reshaped into seven fields because the script can
                        // itself contain commas. The first three and the last three fields are
                        // kept, and everything between is rejoined as field 3. For example
                        // a,b,c,s1,s2,x,y,z becomes a, b, c, "s1,s2", x, y, z, with s1,s2 as one
                        // field.
                        string[] strNew20140427Record = new string[7];
                        List<string> tempValue = new List<string>(szCluster.Split(new Char[] { ',' }));

                        // Field 2 is kept so the script conversion below can be skipped when it
                        // reads 1 or 2.
                        strOriginalScript = tempValue[2];
                        tempValue.CopyTo(0, strNew20140427Record, 0, 3);   // 最初の３つはそのまま。
                        tempValue.RemoveRange(0, 3);
                        tempValue.CopyTo(tempValue.Count() - 3, strNew20140427Record, 4, 3); // 最後の３つは連続する。
                        tempValue.RemoveRange(tempValue.Count() - 3, 3);
                        strNew20140427Record[3] = string.Join(",", tempValue); // 移されずに残ったのがごっそりスクリプト
                        value = strNew20140427Record.ToList();   // 添え字型に変形
                        if (bIsSceWrote)
                        {
                            this.m_blockIdToPosDictionary.Clear();
                        }

                        // restoredIstBlocksMapにセットする要素を集める
                        Regex regIstBlocks = new Regex(@"\.I\+ST([A-Fa-f0-9]{32})");
                        foreach (var match in regIstBlocks.Matches(szCluster))
                        {
                            string guid = (match as Match).Groups[1].Value;
                            istBlockIds.Add(guid);
                        }
                    }
                    else if ("McMcrTable" == szTableName)
                    {
                        // 特別に読み込む
                        string szBlcokId = mcmcrTable.Import(szCluster, this.m_blockIdDictionary, m_blockIdToPosDictionary);
                        // McMcrTable rows are converted entirely by CMcMcrTable.Import, using the
                        // token dictionary and the positions stored by earlier LadderBlocks rows.
                        // They are inserted here and skip everything below.
                        this.ExecuteNonQuery("insert into " + szTableName + " (" + szRowHasColumn + ") values (" + szBlcokId + ");");

                        continue;
                    }
                    else
                    {
                        // Other tables keep the plain comma split.
                        value = new List<string>(szCluster.Split(new Char[] { ',' }));
                    }

                    bIsSceWrote = false;


                    ////////////////////////////////////////////////////////
                    // 変換して書く（Idの件は無条件にきれいにしたので）
                    ////////////////////////////////////////////////////////
                    string strGuidID = null;


                    // Item1 holds a token from the export. When the block id dictionary knows it,
                    // the stored '{...}' form loses two characters at each end and becomes
                    // '_guid/<lower case>', and Item2 receives a new sort value.
                    foreach (var cols in cond.BlockIdPairs)
                    {
                        string strToken = value[cols.Item1];
                        if (m_blockIdDictionary.TryGetValue(strToken, out strGuidID))
                        {
                            // Blockの参照があるので、変換をする。
                            strGuidID = strGuidID.Substring(2, strGuidID.Length - 4);
                            value[cols.Item1] = "'_guid/" + strGuidID.ToLower(GXW3CultureInfo.CurrentCulture) + "'";

                            // SortedCondを変換する
                            int iTokenId = m_blockIdDictionary.ConvertKey(strToken);              // Tokenに基づいてTokenIdを取ることにしている。
                            // The sort value comes from the token's index: ConvertKey giving 0
                            // writes 1024.0, and giving 2 writes 3072.0. The token and this value
                            // are kept for McMcrTable; a token met twice makes Add throw, and the
                            // table then fails.
                            value[cols.Item2] = ((iTokenId + 1) * 1024).ToString() + ".0";
                            m_blockIdToPosDictionary.Add(strToken, value[cols.Item2]);

                            // ISTのIDをリストに記録しておく
                            if (istBlockIds.Count > 0)
                            {
                                // The entry is keyed by the upper-case GUID text, without braces
                                // or quotes, and holds the numeric sort value and the IST ids of
                                // the row.
                                restoredIstBlocksMap.Add(strGuidID, new Tuple<double, HashSet<string>>((iTokenId + 1) * 1024, istBlockIds));
                            }
                        }
                        else
                        {
                            // Blockの参照がないので、新しいIDを振って記録する
                            if (istBlockIds.Count > 0)
                            {
                                // An unknown token on a row that references IST blocks gets a new
                                // GUID and keeps the sort value already in the file; without IST
                                // references the field is left as read.
                                string strNewGuid = System.Guid.NewGuid().ToString().ToLower(GXW3CultureInfo.CurrentCulture);
                                value[cols.Item1] = "'_guid/" + strNewGuid + "'";
                                // double.Parse uses the current culture, so the value written in
                                // the file has to parse under that culture.
                                double dSortedCond = double.Parse(value[cols.Item2]);
                                restoredIstBlocksMap.Add(strNewGuid, new Tuple<double, HashSet<string>>(dSortedCond, istBlockIds));
                            }
                        }
                    }


                    ///////////////////////////////////////////
                    // ラベル数字を 再構築しないと動かなくなる。
                    ///////////////////////////////////////////
                    foreach (var script in cond.Scripts)
                    {
                        string strScript = value[script];
                        string strConvertedScript = "";

                        if ("LadderBlocks" == szTableName)
                        {
                            // Rows whose field 2 reads 1 or 2 keep their script and only have
                            // their quotes escaped.
                            if ("1" != strOriginalScript && "2" != strOriginalScript) // STL ST FBD では変換が要らないです
                            {
                                strConvertedScript = LocalImportLadderBlock(strScript, DictionaryBuildinNameToLabelId);
                                // The converted script loses its first and last characters, every
                                // inner single quote is doubled and the result is rewrapped, so
                                // 'a'b' becomes 'a''b', a valid SQL literal.
                                value[script] = "'" + strConvertedScript.Substring(1, strConvertedScript.Length - 2).Replace("'", "''") + "'";
                            }
                            else
                            {
                                // 変換しない場合も、引用符のエスケープだけ行う
                                if ((script + 1 <= value.Capacity) && ("'" == value[script].Substring(0, 1)))
                                {
                                    strConvertedScript = value[script];
                                    value[script] = "'" + strConvertedScript.Substring(1, strConvertedScript.Length - 2).Replace("'", "''") + "'";
                                }
                            }
                        }
                        else if ("McMcrTable" == szTableName)
                        {
                            strConvertedScript = LocalImportMcMcrTable(strScript, DictionaryBuildinNameToLabelId);
                            value[script] = "'" + strConvertedScript.Substring(1, strConvertedScript.Length - 2).Replace("'", "''") + "'";
                        }
                    }

                    // IstBlocks rows are cut to three values: the id and version as read, followed
                    // by everything else merged into one string literal.
                    if ("IstBlocks" == szTableName)
                    {
                        //////////////////////////////////
                        // IstBlocksの高速化対策として、StringBlobが入っているので、INSERTの際に特別な記法が入る！
                        //////////////////////////////////
                        // 対象テーブルが IstBlocks のときは、書く文字列が先頭から3つまで(Id, Version, StringBlob）になる
                        // IdとVersionは読み込まれた文字列“そのまま”をつかって登録するので、StringBlobのvalueだけを記法にのっとってこねる	
                        List<string> stl = new List<string>(value);
                        // Example: for the values 'id', 'v', 'x and y', the copy holds 'x and y',
                        // which join to 'x, y'. Doubling quotes gives ''x, y'', and the cut below
                        // leaves 'x, y' as value[2].
                        stl.RemoveRange(0, 2);//2つ削除する	
                        string dummy = string.Join(",", stl);

                        // Quotes are doubled before the outer characters are cut, so the quote
                        // that opened and the quote that closed the literal each survive once.
                        dummy = dummy.Replace("'", "''");
                        dummy = dummy.Replace(cnstszBell, cnstszCrlf);

                        // 前後の1文字を取った文を作る	
                        dummy = dummy.Substring(1, dummy.Length - 2);
                        value[2] = dummy;

                        // values[3]以降を削除する	
                        value.RemoveRange(3, value.Count() - 3);
                    }

                    // Rebuilds the value list as a single comma-separated string for the insert.
                    string szRowWithData = string.Join(",", value); // リストから文字列を作る

                    ////////////////////
                    // 実行する文を作る //
                    ////////////////////
                    string strCommand = "insert into " + szTableName + " (" + szRowHasColumn + ") values (" + szRowWithData + ");";

                    ////////////////////////////////////////
                    // テーブルに挿入(実行する) /////////////
                    ////////////////////////////////////////
                    this.ExecuteNonQuery(strCommand);
                    // After an IstBlocks row is inserted, listeners receive ImportFile with the
                    // row's id, rebuilt from '_guid/<hex>' by removing the quotes and the prefix.
                    if ("IstBlocks" == szTableName)
                    {
                        this.AfterChange(new GuidId(value[0].Replace("'", "").Replace("_guid/", "")), ModificationType.ImportFile); // IdString の例 → '_guid/1345425e4d325c4c1857fb2c770774f4' で書いているので消しています
                    }
                }



            }

            catch (SQLiteException e)
            {
                // Database errors and every other failure both end as false, which makes
                // ImportFile stop reading and then throw.
                return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  ラダーブロックのスクリプトに含まれるラベル参照を、取込先のIDに変換する。
        /// </summary>
        /// <param name="script">変換対象のスクリプト</param>
        /// <param name="DictionaryBuildinNameToLabelId">システム定義語彙の各ラベルについて、名前＝＞ID、の辞書を参照して置換する用</param>
        /// <returns>戻り変換した文字列</returns>
        private string LocalImportLadderBlock(string script, Dictionary<string, string> DictionaryBuildinNameToLabelId)
        {
            // Hotfix GXW-3089 : 改行は置換文字で埋まってるので予めデコードしておく
            script = script.Replace(cnstszBell, cnstszCrlf);

            // The script is colon-separated: version, rung count, one length per rung, the rung
            // steps, and then any remaining data.
            string strConvertedScript = "";
            List<string> data;
            data = new List<string>(script.Split(new Char[] { ':' }));
            string strVersion = data[0];
            string strRungCount = data[1];
            int iRungData = Int32.Parse(strRungCount);
            // A zero count, or no _lid/ anywhere in the script, returns the script unchanged.
            if ((0 == iRungData) || (-1 == script.IndexOf(LidPrefix)))
            {
                // ステップデータの数が０、またはスクリプトに _lid/ で始まるワードがなければ
                // 操作しないで入力データをそのまま返します
                strConvertedScript = script;
            }
            else
            {
                // 変換後の値を格納する
                List<string> strNewLen = new List<string>();
                List<string> strNewData = new List<string>();
                // 先頭にある2つを取り除く
                data.RemoveRange(0, 2);

                // 行数だけ入力データの文字列長を取得する
                // 読み込みで使用したので、削除する
                string[] oldLen = data.GetRange(0, iRungData).ToArray();
                // The lengths are read off and removed, so data now starts at the first step.
                data.RemoveRange(0, iRungData);

                // 行数だけ入力データの文字列長分ループを回す
                for (int rung = 0; rung < iRungData; rung++)
                {
                    // 入力データのtop値が_lid/だった場合は値の変換を行う
                    string strConvertRungStep = data[0];
                    // A step that starts with _lid/ and is longer than that prefix is split on
                    // '/'. Part 1 is the label reference and part 2 what follows it; its length is
                    // recomputed because the replacement can differ in size.
                    if (LidPrefix.Length < strConvertRungStep.Length && LidPrefix == strConvertRungStep.Substring(0, LidPrefix.Length))
                    {
                        //【ステップデータの変換を行う】
                        string newLabelId = "";
                        string convertRungStep = "";

                        List<string> StepParts = new List<string>(strConvertRungStep.Split(new Char[] { '/' }));
                        // ライブラリラベルの場合
                        if (DictionaryBuildinNameToLabelId.TryGetValue(StepParts[0] + "/" + StepParts[1] + "/", out newLabelId))
                        {
                            convertRungStep = LidPrefix + newLabelId + "/" + StepParts[2];
                        }
                        else if (m_globalLabelIdDictionary?.TryGetValue(StepParts[1], out newLabelId) ?? false)
                        {
                            convertRungStep = LidPrefix + newLabelId.Trim('\'') + "/" + StepParts[2];
                        }
                        else if (m_localLabelIdDictionary?.TryGetValue(StepParts[1], out newLabelId) ?? false)
                        {
                            convertRungStep = LidPrefix + newLabelId.Trim('\'') + "/" + StepParts[2];
                        }
                        // LabelのIDが見つからない場合、名前のまま書く
                        if (string.Empty == convertRungStep)
                        {
                            // An unresolved label keeps its name with the quotes trimmed, so
                            // _lid/'X'/rest becomes _lid/X/rest.
                            convertRungStep = convertRungStep + LidPrefix + StepParts[1].Trim('\'') + "/" + StepParts[2];
                        }

                        // 置換したステップの文字列長をセットする
                        strNewLen.Add(convertRungStep.Length.ToString());
                        // The new length and the new step are stored at the same index, so the
                        // rebuilt script keeps lengths and steps paired.
                        strNewData.Add(convertRungStep);

                        // 入力データの次のカラムを参照するため
                        data.RemoveRange(0, 1);
                    }
                    else
                    {
                        // 取得したステップの文字列長をセットする
                        strNewLen.Add(oldLen[rung]);

                        // ステップの文字列長
                        uint iLenStepData = 0;

                        //入力データが文字列長分になるまでループを回す
                        uint.TryParse(oldLen[rung], out iLenStepData);
                        // Other steps may contain colons, so split pieces are rejoined with ':'
                        // until the step reaches its recorded length. For length 5 and pieces ab
                        // and cd this gives ab:cd and removes two pieces.
                        int iEditCount = 1;
                        while (strConvertRungStep.Length != iLenStepData)
                        {
                            strConvertRungStep = strConvertRungStep + ":" + data[iEditCount++];
                        }

                        // 値をセットする
                        strNewData.Add(strConvertRungStep);

                        // 使用したカラム分削除する
                        data.RemoveRange(0, iEditCount);
                    }
                }
                // 返却値に変換した値を設定する

                /////////////////////////////////////////////////////////////
                // バージョン:行数:ステップの文字列長:ステップ列:.....//
                /////////////////////////////////////////////////////////////
                strConvertedScript = strVersion + ":" + strRungCount + ":";
                // ステップの文字列長をセット
                strConvertedScript = strConvertedScript + string.Join(":", strNewLen) + ":";
                // ステップをセット
                strConvertedScript = strConvertedScript + string.Join(":", strNewData) + ":";
                // 残りのデータをセット
                strConvertedScript = strConvertedScript + string.Join(":", data);
            }
            // 変換した文字列を返却値にセット
            return strConvertedScript;
        }

        /// <summary>
        ///  移行用データからテーブルを作成する。
        /// テーブル名、カラム名、そしてデータの記述された文字列を順次読み込んで、テーブルを再構成する。
        /// </summary>
        /// <param name="szReadData">タブ区切りの移行用データ</param>
        /// <param name="szRootName">RD名</param>
        /// <param name="conds">圧縮条件</param>
        private bool LocalImportTableVersionCurrentForNewTable(string szReadData, Dictionary<string, TableDef> mapTableDef, string szRootName, Dictionary<string, CompressCondition> conds)
        {
            try
            {
                Dictionary<string, string> DictionaryBuildinNameToLabelId = new Dictionary<string, string>();
                this.LocalCreateBuildinLibLabelIdDictionary(false, ref DictionaryBuildinNameToLabelId, szRootName);

                ////////////////////////////////////////////////
                // Read Data and recover the original command //
                ////////////////////////////////////////////////

                string[] arrReadData = szReadData.Split(cnstszSplit.ToCharArray());  // 移行用データはタブで区切られている

                // Fewer than two tab fields means there is no table name and column header, which
                // counts as success with nothing inserted.
                if (arrReadData.Count() < 2)
                {
                    // テーブル名とカラム名がない
                    return true;
                }

                // 対象テーブル
                string szTableName = arrReadData[0];
                // conds is looked up by the name inside the data line, which is NopTemporaryTable
                // for data written by ExportFileForNewTable.
                CompressCondition cond = conds[szTableName];

                // カラム
                string szRowHasColumn = arrReadData[1];
                string strEoTGarbage = Convert.ToChar(cnstszTableEndMark) + "";

                // 各行読み込み
                for (int i = 2; i < arrReadData.Count(); i++)
                {
                    // 置換されていた改行を元に戻して、カンマで区切られた 文字列のリストにする
                    var oneCluster = arrReadData[i];
                    // Fields from the third on are rows, and each gets its line breaks restored in
                    // the same order as the main import.
                    oneCluster = oneCluster.Replace(cnstszBell, cnstszCrlf);
                    oneCluster = oneCluster.Replace("\u0008", "\r");
                    oneCluster = oneCluster.Replace("\u000C", "\n");
                    List<string> value = new List<string>(oneCluster.Split(new Char[] { ',' }));

                    if ("NopTemporaryTable" == szTableName)
                    {
                        List<string> GuidReplacedList = new List<string>();
                        value = new List<string>(oneCluster.Split(new Char[] { ',' }));

                        // ブロック参照を新しいPOUのId名に変換する.
                        foreach (var word in value)
                        {
                            string strGuidID = "";
                            // Every comma-separated word is tried as a token. A found token
                            // becomes a '_guid/<lower case>' reference as in the ladder import,
                            // and any other word is kept, so positions in the row never shift.
                            if (!m_blockIdDictionary.TryGetValue(word, out strGuidID))
                            {
                                // 置き換えられなかった...
                                GuidReplacedList.Add(word);
                            }
                            else
                            {
                                // 変換する
                                strGuidID = strGuidID.Substring(2, strGuidID.Length - 4);
                                GuidReplacedList.Add("'_guid/" + strGuidID.ToLower(GXW3CultureInfo.CurrentCulture) + "'");
                            }
                        }

                        value.Clear();
                        value = GuidReplacedList;
                    }
                    else
                    {
                        //それ以外なら特殊処理を行わずに書く。
                        value = new List<string>(oneCluster.Split(new Char[] { ',' }));
                    }

                    ////////////////////////////////////////////////////
                    // SQLパラメータを再度結合させ、１つの文にまとめる/
                    ////////////////////////////////////////////////////
                    string szRowWithData = string.Join(",", value); // リストから文字列を作る

                    ////////////////////
                    // 実行する文を作る //
                    ////////////////////
                    string strCommand = "insert into " + szTableName + " (" + szRowHasColumn + ") values (" + szRowWithData + ");";

                    ////////////////////////////////////////
                    // テーブルに挿入(実行する) /////////////
                    ////////////////////////////////////////
                    this.ExecuteNonQuery(strCommand);
                }
            }
            catch (SQLiteException e)
            {
                // Any failure reports false, which LocalImportTableVersionCurrent passes back up.
                return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mc と McR の中身を作る
        /// </summary>
        /// <param name="script"></param>
        /// <param name="DictionaryBuildinNameToLabelId"></param>
        /// <returns></returns>
        private string LocalImportMcMcrTable(string script, Dictionary<string, string> DictionaryBuildinNameToLabelId)
        {
            // 変換後の値を格納する
            string strConvertedScript = "";

            // 先頭に検索フレーズがあるか。
            int iKeyWordPos = 0;
            // Uses the same scan as the export's script loop: copy text up to each _lid/, convert
            // the name up to the next '/', and resume just past that slash.
            int iPos = script.IndexOf(LidPrefix, iKeyWordPos);

            while (-1 != iPos)
            {
                // 見つかった（見つからない可能性もある）
                strConvertedScript += script.Substring(iKeyWordPos, iPos - iKeyWordPos);

                string strTargetWord = script.Substring(iPos + LidPrefix.Length);
                iKeyWordPos = strTargetWord.IndexOf('/');
                string strName = strTargetWord.Substring(0, iKeyWordPos);

                // @がつかないビルトイン関数対応：特殊処理  "_lid/$+$M1/" みたいなデータを抽出する
                string strHit = LidPrefix + strName + "/";
                string strNewId = "";
                string strConvert = "";
                // On import, lookups go by name: the built-in key _lid/@name/ first, then the
                // global and local label dictionaries through TryGetValue, with quotes trimmed
                // from the id found.
                if (DictionaryBuildinNameToLabelId.TryGetValue(strHit, out strConvert))
                {
                    strConvert = LidPrefix + strConvert + "/";
                }

                // ローカル、グローバルラベル
                else if (m_globalLabelIdDictionary?.TryGetValue(strName, out strNewId) ?? false)
                {
                    strConvert = LidPrefix + strNewId.Trim('\'') + "/";
                }
                else if (m_localLabelIdDictionary?.TryGetValue(strName, out strNewId) ?? false)
                {
                    strConvert = LidPrefix + strNewId.Trim('\'') + "/";
                }

                if ("" == strConvert)
                {
                    // A name that is not found is written back with its quotes trimmed, so
                    // _lid/'X'/ from the export comes back as _lid/X/.
                    strConvert = strConvert + LidPrefix + strName.Trim('\'') + "/"; // 変換はできなかったが先頭の'が邪魔になるのでトリムしておく。
                }

                strConvertedScript += strConvert;   // 変換して書く
                // Same absolute-position arithmetic as the export loop: the slash index relative
                // to the name, plus iPos, the prefix length and one.
                iKeyWordPos += iPos + LidPrefix.Length + 1;    // 見つかった場所の次の文字を指す

                // 次を検索
                iPos = script.IndexOf(LidPrefix, iKeyWordPos);
            }

            strConvertedScript += script.Substring(iKeyWordPos);    // 最後の書き写し

            return strConvertedScript;
        }


        /// <summary>
        ///  「指定されたオブジェクトの指定したブロックストレージ表に記録されているカラムを持つテーブルを作成する。」
        ///  このメソッドは、古い　VersionNoのファイルに対応する為のもの
        /// </summary>
        public bool LocalImportTableVersion0(StreamReader reader, Dictionary<string, TableDef> mapTableDef)
        {
            // Old files list per table a name, a column line, value lines and a ~~~(record_end)~~~
            // line; the table is emptied through DeleteAll, with its events, before inserting.
            try
            {
                // テーブル名を読み込み
                string strKey = reader.ReadLine();
                // テーブルを削除
                DeleteAll(mapTableDef[strKey]);
                // カラム名を読み込み
                string strColumnName = reader.ReadLine();
                // 取得したデータを格納する
                string strContents = "";
                // The table name, column line and value line are joined with no separators, so the
                // old lines must carry their own parentheses, for example (id,a) and ('x',1).
                while ("~~~(record_end)~~~" != (strContents = reader.ReadLine()))
                {
                    // 実行する文を作る
                    string strCommand = "insert into " + strKey + strColumnName + " values " + strContents + ";";
                    // テーブルに挿入(実行する)
                    ExecuteNonQuery(strCommand);
                }
            }
            catch
            {
                // Any failure, including a table name missing from mapTableDef, returns false.
                return false;
            }
            return true;
        }

        /// <summary>
        ///  ライブラリラベルの辞書を作成する。
        ///  エクスポート時は「_lid/ID/」→「@名前」、インポート時は「_lid/@名前/」→「ID」の辞書にする。
        /// </summary>
        protected void LocalCreateBuildinLibLabelIdDictionary(bool bIsExport, ref Dictionary<string, string> objDictionary, string szRootName)
        {
            using (EntityProvider ep = new EntityProvider())
            {
                // An empty szRootName leaves the provider on its current root.
                if ("" != szRootName)
                {
                    ep.SetCurrentRoot(szRootName);
                }
                IElement buildinFolder = ep.FindFirstElement(Entity.Managed.Base.ProjectInfo.Project.Types.BuildinLibFbFunFolder);

                if (null != buildinFolder)
                {
                    // Each LocalLabel under the built-in library folder is keyed through its
                    // parent's name, so a key that is already present makes Add throw and the
                    // calling export or import fails.
                    foreach (var label in buildinFolder.FindDescendants(Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel))
                    {
                        if (bIsExport)
                        {
                            // 移行用データ出力用 IDのGUIDをキーにしたものを作る。
                            string szKey = LidPrefix + label.TraceabilityId.ToString() + "/";
                            // Export direction: the key is _lid/<TraceabilityId>/ and the value is
                            // @ followed by the parent's name.
                            objDictionary.Add(szKey, "@" + label.Parent.Name);
                        }
                        else
                        {
                            // ライブラリラベルはGUIDで保持しているので、ラベル名でリバート（逆変換）できるよう、
                            // 辞書に登録する '_lid/@名前/' -> guid に変換する
                            string szKey = LidPrefix + "@" + label.Parent.Name + "/";
                            // Import direction: the key is _lid/@<parent name>/ and the value is
                            // the TraceabilityId text.
                            objDictionary.Add(szKey, label.TraceabilityId.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Afterchange inteface
        /// </summary>
        /// <param name="type"></param>
        public void AfterChange(ModificationType type)
        {
            // Public wrapper with a null id, for callers that inserted or updated with
            // bWithAfterChange false and now raise one after event.
            this.AfterChange(null, type);
        }

        /// <summary>
        ///  Tableに保存されているリコードの本数を返す
        /// </summary>
        /// <param name="def"></param>
        /// <returns></returns>
        public int GetBlockCount(TableDef def)
        {
            // An empty condition counts every row.
            return this.GetBlockCount(def, "");
        }

        /// <summary>
        ///   指定したカラムだけを Select する。
        /// </summary>
        /// <param name="qdef"></param>
        /// <param name="cols"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public List<Block.BlockItems> SelectRaw(TableDef qdef, List<string> cols, string tableName)
        {
            // Builds the query as a,b from T for columns a and b; as in LocalGetAllData, no select
            // keyword is added here.
            string aiue = string.Join(",", cols) + " from " + tableName;
            return SelectRaw(qdef, aiue);
        }

        /// <summary>
        /// Update items with specified condition.
        /// </summary>
        /// <param name="def">table definition</param>
        /// <param name="items">items to be updated</param>
        /// <param name="targetId">update target id</param>
        public void Update(TableDef def, Block.BlockItems items, Id targetId)
        {
            // Builds " where id = '<encoded id>'" with the leading space that Update(def, items,
            // condition) needs, since that method appends the condition straight after the set
            // list.
            string condition = string.Format(" where {0} = '{1}'", "id", Encode(IdToStringTranslator.Translate(targetId)));
            this.Update(def, items, condition);
        }
        #endregion

        /// <summary>
        /// ストレージ種別
        /// </summary>
        private enum StorageType : int
        {
            unKnowStorage = 0,
            LadderStorage = 1,
            unLadderStorage = 2,
        }
    }
}
