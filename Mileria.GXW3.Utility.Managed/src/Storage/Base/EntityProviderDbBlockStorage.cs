/*
 * Reads and writes rows of TableDef-described tables through a SQLite data connection, and turns
 * each row into a Block of typed items. The outer class holds one ConnectionWrapper, which is
 * created on Open and dropped on Close, Dispose or CloseCopyConnection. Its query methods build
 * SQL text, call Prepare, bind parameters, step rows and read columns, and then call Close in a
 * finally block. Prepare enters the wrapper's monitor and Close exits it, so a query sequence
 * holds that lock from preparation until its results are read. The wrapper caches one prepared
 * context per CTX_KEY and reuses it when the same SQL text comes back, while Blob item values
 * travel through UTF-16 temporary files handled by DataStringFileConverter.
 */
using static Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// 静的情報のストレージアクセス Entity版
    /// </summary>
    public class EntityProviderDbBlockStorage : DbBlockStorage
    {
        /// <summary>
        /// DBコネクション
        /// </summary>
        private ConnectionWrapper Connection;

        //------------------
        // 初期化子・破棄子
        //------------------
        public EntityProviderDbBlockStorage(TranslatorContext context, object lockObject = null)
            : base(context, lockObject)
        {
        }

        /// <summary>
        /// The finalizer passes false, so only the base cleanup runs and the wrapper is not
        /// touched. During finalization, other managed objects may already have been finalized.
        /// </summary>
        ~EntityProviderDbBlockStorage()
        {
            Dispose(false);
        }

        /// <summary>
        /// データベースロック・エンコードの制御
        /// </summary>
        public override EncodeToken Encode { get { return SQLiteEncoder.Encode; } }

        /// <summary>
        /// Dispose時. コネクションを破棄する
        /// </summary>
        override protected void Dispose(bool bDisposing)
        {
            // Returns at once when m_bDisposed is already true, so a repeated Dispose call
            // releases nothing twice from this class.
            if (m_bDisposed == true) {
                return;
            }

            // The wrapper is a managed object, so it is released only on an explicit Dispose and
            // not from the finalizer path.
            if (bDisposing == true) {
                if (Connection != null) {
                    // Passing false disposes the DataConnection without first calling its Close,
                    // which is how Close() also behaves; CloseCopyConnection passes true instead.
                    Connection.Dispose(false);
                    this.Connection = null;
                }
            }

            // The base cleanup runs after the wrapper has been released, on both the disposing
            // path and the finalizer path.
            base.Dispose(bDisposing);
        }

        //--------------
        // エントリー
        //--------------
        public override void Open(string name)
        {
            // The one-argument overload always starts a transaction, so data written after Open
            // stays uncommitted until Commit.
            Open(name, true);
        }

        public override void Open(string name, bool startTransaction)
        {
            // SyncRoot serialises Open against Close and Commit, so two threads cannot each create
            // a wrapper for the same storage.
            lock (this.SyncRoot) {
                // When a connection already exists, it is reused and the new name is ignored;
                // opening a second file requires Close first.
                if (Connection == null) {
                    Connection = new ConnectionWrapper(name);
                }
                if (Connection == null) {
                    throw new SQLiteException();
                }

                // The wrapper's BeginTransaction does nothing if a transaction is already open, so
                // calling Open again with true is harmless.
                if (startTransaction == true) {
                    Connection.BeginTransaction();
                }
            }
        }

        public override void BeginTransaction()
        {
            lock (this.SyncRoot) {
                // Open must have been called first, because Connection is dereferenced here
                // without a null check.
                Connection.BeginTransaction();
            }
        }

        /// <summary>
        /// DB が開かれているかどうか
        /// </summary>
        /// <returns>true:開いている</returns>
        public override bool IsConnected()
        {
            // This reports only whether a wrapper object exists; it does not test the underlying
            // database handle.
            return (Connection != null);
        }

        /// <summary>
        /// CloseCopyConnection. dbContextをクリアし、dbContextの破棄を行う呼び出し側で無理やりコネクションを閉じる
        /// デストラクタで呼び出されることを考慮して
        /// dbContextにアクセスしないClose() を別途作る
        /// </summary>
        public void CloseCopyConnection()
        {
            lock (this.SyncRoot) {
                if (Connection != null) {
                    // Dispose(true) calls DataConnection.Close before disposing it, while Close()
                    // below skips that step.
                    Connection.Dispose(true);
                }
                Connection = null;
            }
        }

        public override void Close()
        {
            lock (this.SyncRoot) {
                if (Connection != null) {
                    // Setting the field to null afterwards lets a later Open create a fresh
                    // wrapper, and IsConnected then returns false.
                    Connection.Dispose(false);
                }
                Connection = null;
            }
        }

        public override void Commit()
        {
            lock (this.SyncRoot) {
                // The wrapper's Commit throws when the commit fails, and the steps below then
                // never run.
                Connection.Commit();

                // The data-copy command list is cleared only after a successful commit, so the
                // commands recorded since the last commit are kept if committing throws.
                ResetCommandsForDateCpy();

                // 続けてトランザクションを開く(今回は使わないが)
                Connection.BeginTransaction();
            }
        }

        /// <summary>
        /// Only the wrapper's own lock inside Execute serialises this call; SyncRoot is not taken.
        /// </summary>
        public override void ExecuteNonQuery(string com)
        {
            // sql実行(戻り値無し)
            Connection.Execute(com);
        }

        /// <summary>
        /// The command runs first, and Execute throws on failure, so a failed statement is never
        /// added to the redo buffer or to the data-copy list.
        /// </summary>
        public override void ExecuteNonQueryWithRedoBuffer(string com)
        {
            // sql実行(戻り値無し)
            Connection.Execute(com);
            // bufferに登録しておく 
            RedoBuffer.AppendRedo(this.Version, com);
            // The command is also recorded for data copying; Commit clears this record after a
            // successful commit.
            SetCommandsForDateCpy(com);
        }

        public override bool TableExists(TableDef def)
        {
            // For example, table "item" gives "select count(*) from sqlite_master where
            // type='table' and name=" followed by the quoted name. The name is embedded through
            // Quote rather than bound as a parameter.
            string str = BuildString(
                      "select count(*) from sqlite_master where type='table' and name=", Quote(def.TableName));

            try {
                Connection.Prepare(str, ConnectionWrapper.CTX_KEY.TBLEXISTS);

                // count(*) returns one row even when nothing matches, so the absence of a row is
                // treated as an error.
                Connection.ForceNextResultRow();

                int result = Connection.GetIntResult(0);

                // A table name is unique in sqlite_master, so the only valid counts are 0 and 1,
                // and any other value raises an exception.
                if (result != 0 && 1 != result) {
                    throw new SQLiteException();
                }

                return (result == 1);
            } finally {
                // Close exits the monitor that Prepare entered, and the finally block makes that
                // happen even when the read throws.
                Connection.Close();
            }
        }

        public override Block GetBlock(TableDef def, Id id)
        {
            // A missing table gives null rather than an exception, which is the same result as a
            // missing row.
            if (!TableExists(def)) {
                return null;
            }

            List<string> colNameStrings = new List<string>();

            foreach (TableDef.ItemDef col in def.Cols) {
                colNameStrings.Add(col.ColName);
            }

            // The Id is stored as text in the id column, so it is translated to a string before
            // binding.
            string sid = IdToStringTranslator.Translate(id);

            // For example, Cols [name TEXT, n INTEGER] on table T gives "select name,n from T
            // where id=?", with no id column in the result.
            string str = BuildString(
                "select ", string.Join(",", colNameStrings), " from ", def.TableName, " where ", "id", "=?");

            try {
                Connection.Prepare(str, ConnectionWrapper.CTX_KEY.GETBLOCK);
                // Bind positions start at 1, while result columns read below start at 0.
                Connection.BindTextValue(1, sid);

                // This steps the statement to its first row, and a missing id returns null; any
                // further rows with the same id are not read.
                if (!Connection.HasNextResultRow()) {
                    return null;
                }

                List<Block.BlockItem> item = new List<Block.BlockItem>();
                // For example, with Cols [a TEXT, b DATE, c INTEGER], a is read from column 0, b
                // is skipped, and c is read from column 2.
                int paramNumber = 0;

                // A column whose ColType is not one of the four listed is skipped, but still
                // consumes an index, so the following columns keep their positions.
                foreach (TableDef.ItemDef col in def.Cols) {
                    switch (col.ColType) {
                        case "TEXT":
                            item.Add(new Block.TextBlockItem(col.ColName, Connection.GetTextResult(paramNumber++)));
                            break;

                        case "REAL":
                            item.Add(new Block.RealBlockItem(col.ColName, Connection.GetRealResult(paramNumber++)));
                            break;

                        case "BLOB":
                            item.Add(new Block.BlobBlockItem(col.ColName, Connection.GetBlobResult(paramNumber++)));
                            break;

                        case "INTEGER":
                            item.Add(new Block.IntegerBlockItem(col.ColName, Connection.GetIntResult(paramNumber++)));
                            break;

                        default:
                            paramNumber++;
                            break;
                    }
                }

                // The Block keeps the Id passed in, because the query does not select the id
                // column.
                return new Block(id, item.ToArray());
            } finally {
                Connection.Close();
            }
        }

        public override List<Block> Select(TableDef def, string condition)
        {
            // As in GetBlock, a missing table yields null, while an existing table with no
            // matching rows yields an empty list.
            if (!TableExists(def)) {
                return null;
            }

            List<string> colNameStrings = new List<string>();

            // id is selected first, so data columns begin at result index 1, and index 0 is read
            // back as the Block id.
            colNameStrings.Add("id");

            foreach (TableDef.ItemDef col in def.Cols) {
                colNameStrings.Add(col.ColName);
            }

            // condition is appended directly after the table name with no space. For example, "
            // where n > 3" gives "select id,name,n from T where n > 3", so a caller must supply
            // the leading space.
            string str = BuildString(
                "select ", string.Join(",", colNameStrings), " from ", def.TableName, condition);

            try {
                // This uses the DEFAULT key, so any condition text other than the previous one
                // finalizes and replaces the cached DEFAULT context.
                Connection.Prepare(str);

                List<Block> blocks = new List<Block>();

                // Each call steps to the next row, and the loop ends when the result set is
                // exhausted.
                while (Connection.HasNextResultRow()) {
                    List<Block.BlockItem> item = new List<Block.BlockItem>();
                    int paramNumber = 1; // SELECT文にはIDが先に登録されているので1から開始

                    foreach (TableDef.ItemDef col in def.Cols) {
                        switch (col.ColType) {
                            case "TEXT":
                                item.Add(new Block.TextBlockItem(col.ColName, Connection.GetTextResult(paramNumber)));
                                break;

                            case "REAL":
                                item.Add(new Block.RealBlockItem(col.ColName, Connection.GetRealResult(paramNumber)));
                                break;

                            case "BLOB":
                                item.Add(new Block.BlobBlockItem(col.ColName, Connection.GetBlobResult(paramNumber)));
                                break;

                            case "INTEGER":
                                item.Add(new Block.IntegerBlockItem(col.ColName, Connection.GetIntResult(paramNumber)));
                                break;
                        }

                        // The index advances for every column, including unknown types. Positions
                        // therefore stay aligned with def.Cols here, as in GetBlock().
                        paramNumber++;
                    }

                    // The text id is turned back into an Id after the data columns have been read
                    // from the same row.
                    string id = Connection.GetTextResult(0); // SELECT文にはIDが先に登録されているので0番目がID要素
                    Block block = new Block(StringToIdTranslator.Translate(id), item.ToArray());

                    blocks.Add(block);
                }

                return blocks;
            } finally {
                Connection.Close();
            }
        }

        /// <summary>
        /// 任意のSQLを利用したSELECT
        /// </summary>
        public override List<Block.BlockItems> SelectRaw(TableDef qdef, string query)
        {
            // A null list sends the call down the unbound path, which uses the SELROW context.
            List<Tuple<string, object>> bindItems = null;
            return SelectRaw(qdef, query, bindItems);
        }

        /// <summary>
        /// 任意のSQLを利用したSELECT
        /// </summary>
        public override List<Block.BlockItems> SelectRaw(TableDef qdef, string query, List<Tuple<string, object>> bindItems)
        {
            List<string> colNameStrings = new List<string>();

            foreach (TableDef.ItemDef col in qdef.Cols) {
                colNameStrings.Add(col.ColName);
            }

            // The caller supplies everything after "select". For example, "name, n from T where n
            // > ?" becomes "select name, n from T where n > ?".
            string str = BuildString(
                "select ", query);

            try {
                // 個別のパラメータがある場合は、パラメータ設定
                if (bindItems == null || bindItems.Count <= 0) {
                    Connection.Prepare(str, ConnectionWrapper.CTX_KEY.SELROW);
                }
                else {
                    // パラメータをセットする
                    Connection.Prepare(str, ConnectionWrapper.CTX_KEY.SELROWBIND);
                    // List position i binds to parameter i + 1, and Item1 is a type tag. A value
                    // whose runtime type does not match its tag is left unbound.
                    for (int i = 0; i < bindItems.Count; i++) {
                        switch (bindItems[i].Item1) {
                            // An "ID" value must be an Id, which is bound as its translated string
                            // form.
                            case "ID":
                                if (bindItems[i].Item2 is Id) {
                                    Connection.BindTextValue(i + 1, IdToStringTranslator.Translate(bindItems[i].Item2 as Id));
                                }
                                break;
                            case "TEXT":
                                if (bindItems[i].Item2 is string) {
                                    Connection.BindTextValue(i + 1, bindItems[i].Item2 as string);
                                }
                                break;
                            case "INTEGER":
                                // Only a boxed int matches here, so long or short values are not
                                // bound under "INTEGER".
                                if (bindItems[i].Item2 is int) {
                                    Connection.BindIntValue(i + 1, (int)bindItems[i].Item2);
                                }
                                break;
                            case "REAL":
                                // A "REAL" value may be given as a string, which is bound as text,
                                // or as a double, which is bound as a real.
                                if (bindItems[i].Item2 is string) {
                                    Connection.BindTextValue(i + 1, bindItems[i].Item2 as string);
                                }
                                else if (bindItems[i].Item2 is double) {
                                    Connection.BindRealValue(i + 1, (double)bindItems[i].Item2);
                                }
                                break;
                        }
                    }
                }

                List<Block.BlockItems> blocks = new List<Block.BlockItems>();

                while (Connection.HasNextResultRow()) {
                    List<Block.BlockItem> item = new List<Block.BlockItem>();
                    // Result columns are read in qdef.Cols order starting at 0, so that order must
                    // match the select list in the query.
                    int paramNumber = 0;

                    foreach (TableDef.ItemDef col in qdef.Cols) {
                        switch (col.ColType) {
                            // Only SelectRaw accepts the "ID" column type; it turns the text
                            // column into an IdBlockItem tied to this storage's TranslatorContext.
                            case "ID":
                                item.Add(new Block.IdBlockItem(col.ColName, StringToIdTranslator.Translate(Connection.GetTextResult(paramNumber)), this.TranslatorContext));
                                break;
                            case "TEXT":
                                item.Add(new Block.TextBlockItem(col.ColName, Connection.GetTextResult(paramNumber)));
                                break;
                            case "REAL":
                                item.Add(new Block.RealBlockItem(col.ColName, Connection.GetRealResult(paramNumber)));
                                break;
                            case "BLOB":
                                item.Add(new Block.BlobBlockItem(col.ColName, Connection.GetBlobResult(paramNumber)));
                                break;
                            case "INTEGER":
                                item.Add(new Block.IntegerBlockItem(col.ColName, Connection.GetIntResult(paramNumber)));
                                break;
                        }
                        paramNumber++;
                    }

                    Block.BlockItems block = new Block.BlockItems(item.ToArray());
                    blocks.Add(block);
                }

                return blocks;
            }
            catch {
                return null;
            } finally {
                Connection.Close();
            }

        }

        public override int GetBlockCount(TableDef def, string condition = "")
        {
            // A space is placed before condition, so "where x = 1" gives "select count(*) from T
            // where x = 1", and the default empty condition counts every row.
            string str = BuildString(
                "select count(*) from ", def.TableName, " ", condition);

            int iRow = 0;

            try {
                Connection.Prepare(str);
                Connection.ForceNextResultRow();
                iRow = Connection.GetIntResult(0);
            } catch {
                // Any failure, including a missing table, is reported as 0, so callers cannot tell
                // an error from an empty table.
                return 0;
            } finally {
                Connection.Close();
            }

            // This check sits outside the try, so its exception reaches the caller instead of
            // being turned into 0.
            if (0 > iRow) {
                throw new SQLiteException();
            }

            return iRow;
        }
        /// <summary>
        /// 内部ストレージ用 (EntityProvider用)
        /// 最後にエラーが発生した場合のErrorCodeを返す
        /// </summary>
        /// <returns>エラー情報</returns>
        public override int GetLastError()
        {
            // 0 is returned when there is no connection, for example after Close.
            if (Connection != null) {
                return Connection.GetLastError();
            }
            return 0;
        }
        /// <summary>
        /// 最初のブロックのIDを返す
        /// </summary>
        /// <param name="defTable">TableDef</param>
        /// <returns>IDの文字列</returns>
        public override string FindFirstBlockId(TableDef defTable)
        {
            try {
                // There is no ORDER BY, so which row comes first depends on SQLite; the table name
                // is formatted directly into the SQL.
                string query = string.Format("SELECT id FROM {0} LIMIT 1;", defTable.TableName);

                Connection.Prepare(query);

                string id = null;
                // null is returned for an empty table; otherwise the id column of the first
                // returned row is read as text.
                if (Connection.HasNextResultRow()) {
                    id = Connection.GetTextResult(0);
                }
                return id;
            } finally {
                Connection.Close();
            }
        }
        /// <summary>
        /// BlockItemのBlob型のImport
        /// </summary>
        /// <param name="defTable">TableDef</param>
        /// <param name="defItem">ItemDef</param>
        /// <param name="blockId">id</param>
        /// <param name="value">更新する値</param>
        public override void ImportBlockItemData(TableDef defTable, TableDef.ItemDef defItem, string blockId, string value)
        {
            string tempdataFilePath = null;

            try {
                // The text value is written to a UTF-16LE temporary file, because the import below
                // reads blob contents from a file path.
                tempdataFilePath = DataStringFileConverter.StringToFile(value);

                // The statement copies ROWID and id from the worksheet row with the matching id,
                // so the replaced row keeps that ROWID. Only the named column is set from the
                // bound blob.
                string query = string.Format("INSERT OR REPLACE INTO {0} (ROWID, id, {1}) SELECT ROWID, id, ? FROM worksheet WHERE id = ?;", defTable.TableName, defItem.ColName);

                Connection.Prepare(query);
                // Parameter 1 is the blob placeholder, which gets the temporary file path, and
                // parameter 2 is the id used in the WHERE clause.
                Connection.BindZeroBlob(1, tempdataFilePath);
                Connection.BindTextValue(2, blockId);

                // The insert must be executed before ImportBlob, which finds the target row
                // through the connection's last inserted row id.
                Connection.BindStep();

                Connection.ImportBlob(defTable.TableName, defItem.ColName, tempdataFilePath);
            } finally {
                // The monitor is released first, and the temporary file is removed even when the
                // import fails; DeleteFile ignores any error.
                Connection.Close();

                // 一時ファイルの削除
                DataStringFileConverter.DeleteFile(tempdataFilePath);
            }
        }
        /// <summary>
        /// BlockItemのBlob型のExport
        /// </summary>
        /// <param name="defTable">TableDef</param>
        /// <param name="defItem">ItemDef</param>
        /// <param name="blockId">id</param>
        /// <returns>取り出したBlob型の値</returns>
        public override string ExportBlockItemData(TableDef defTable, TableDef.ItemDef defItem, string blockId)
        {
            string tempdataFilePath = null;

            try {
                // Only the ROWID is fetched here, because the blob is read directly by row id
                // instead of through a result column.
                string query = string.Format("SELECT ROWID FROM {0} WHERE id = ?", defTable.TableName);

                Connection.Prepare(query);
                Connection.BindTextValue(1, blockId);

                int rowid = 0;

                // When no row has the given id, rowid stays 0 and the export is attempted with
                // that value.
                if (Connection.HasNextResultRow()) {
                    rowid = Connection.GetIntResult(0);
                }

                // GetTempFileName creates an empty file, which ExportBlob then fills with the
                // column's contents.
                tempdataFilePath = Path.GetTempFileName();

                Connection.ExportBlob(defTable.TableName, defItem.ColName, rowid, tempdataFilePath);

                // The file is read back as UTF-16LE, the same encoding ImportBlockItemData writes,
                // so a value round-trips unchanged.
                return DataStringFileConverter.FileToString(tempdataFilePath);
            } finally {
                Connection.Close();

                // 一時ファイルの削除
                DataStringFileConverter.DeleteFile(tempdataFilePath);
            }
        }
        /// <summary>
        /// 指定スレッドで開かれたコネクションかどうか
        /// </summary>
        /// <param name="threadId">スレッドID</param>
        public override bool IsOwnThreadOpenedConnection(uint threadId)
        {
            // True when there is no connection, or when the DataConnection's recorded ThreadId
            // equals the given id.
            return (Connection == null || threadId == Connection.Connection.ThreadId);
        }
        //--------------------------------------
        /// <summary>
        /// SQLiteへの接続、Context管理を内包する
        /// </summary>
        internal class ConnectionWrapper
        {
            /// <summary>
            /// DBコネクション
            /// </summary>
            internal DataConnection Connection;
            /// <summary>
            /// コンテキスト
            /// </summary>
            internal Context Context;
            
            /// <summary>
            /// 登録されているコンテキストの一覧
            /// </summary>
            internal Dictionary<CTX_KEY, Context> ContextDictionary;
            /// <summary>
            /// 登録されているSQLの一覧
            /// </summary>
            internal Dictionary<CTX_KEY, string> QueryDictionary;

            /// <summary>
            /// マルチスレッド時一貫性をとるためのオブジェクト
            /// </summary>
            internal object lockObject = new object();
            /// <summary>
            /// 前回呼び出されたクエリ
            /// </summary>
            internal string PreviousQuery = string.Empty;

            /// <summary>
            /// Each wrapper creates its own EntityProvider, which supplies the DataConnection in
            /// the constructor.
            /// </summary>
            private EntityProvider EntityProvider = new EntityProvider();

            /// <summary>
            /// wrapper の初期化
            /// </summary>
            /// <param name="name">データベースファイルのパス</param>
            internal ConnectionWrapper(string name)
            {
                // The constructor only gets a connection for the file path; no transaction is
                // started until BeginTransaction.
                Connection = EntityProvider.GetDataConnection(name);

                ContextDictionary = new Dictionary<CTX_KEY, Context>();
                QueryDictionary = new Dictionary<CTX_KEY, string>();

                // Every key from DEFAULT up to, but not including, ITEMCNT gets an empty slot,
                // five in all, so the dictionary lookups in Prepare and Dispose find an entry.
                for (CTX_KEY key = CTX_KEY.DEFAULT; key < CTX_KEY.ITEMCNT; key++) {
                    ContextDictionary.Add(key, null);
                    QueryDictionary.Add(key, string.Empty);
                }
            }

            internal void BeginTransaction()
            {
                lock (lockObject) {
                    // An already open transaction is left alone, so Open(name, true) can be called
                    // repeatedly without an error.
                    if (Connection.InTransaction()) {
                        return;
                    }

                    if (!Connection.BeginTransaction()) {
                        throw new SQLiteException();
                    }
                }
            }

            /// <summary>
            /// wrapper の破棄
            /// </summary>
            /// <param name="bClose">コネクションを閉じて DataConnection 変数を解放するかどうか</param>
            internal void Dispose(bool bClose = false)
            {
                // Monitor locks are reentrant, so a thread still holding lockObject from Prepare
                // can dispose without blocking itself.
                lock (lockObject) {
                    try {
                        bool result = true;

                        // Every cached context is finalized, even after one fails, and the
                        // failures are collected so that a single exception is thrown at the end.
                        for (CTX_KEY key = CTX_KEY.DEFAULT; key < CTX_KEY.ITEMCNT; key++) {
                            try {
                                Context = ContextDictionary[key];

                                if (Context != null) {
                                    if (!Connection.Finalize(ref Context)) {
                                        result = false;
                                    }
                                }
                            }
                            catch {
                                result = false;
                            }
                        }

                        if (!result) {
                            throw new SQLiteException();
                        }
                    } finally {
                        // This runs whether or not finalization failed, so the caches are emptied
                        // and the connection is released either way.
                        ContextDictionary.Clear();
                        QueryDictionary.Clear();
                        Context = null;

                        if (bClose) {
                            Connection.Close();
                        }

                        // After this the wrapper cannot be reused: Connection is null, and both
                        // dictionaries are empty, so Prepare would throw on its lookup.
                        Connection.Dispose();

                        Connection = null;
                    }
                }
            }

            /// <summary>
            /// コミット
            /// </summary>
            internal void Commit()
            {
                lock (lockObject) {
                    // A failed commit is turned into an SQLiteException, so the outer Commit stops
                    // before clearing its records.
                    if (!Connection.Commit()) {
                        throw new SQLiteException();
                    }
                }
            }

            /// <summary>
            /// 対象クエリの実行
            /// </summary>
            /// <param name="com">実行するクエリ</param>
            internal void Execute(string com)
            {
                lock (lockObject) {
                    // The statement runs directly on the connection, without touching the cached
                    // contexts or the current Context.
                    if (!Connection.Execute(com)) {
                        throw new SQLiteException();
                    }
                }
            }

            internal void Prepare(string query)
            {
                // A query without a key uses the DEFAULT slot, which is shared by Select,
                // GetBlockCount, FindFirstBlockId and the blob methods.
                Prepare(query, CTX_KEY.DEFAULT);
            }

            /// <summary>
            /// SQLの解析
            /// </summary>
            /// <param name="query">解析するクエリ</param>
            /// <param name="key">解析するコンテキストのキー</param>
            internal void Prepare(string query, CTX_KEY key)
            {
                // The monitor entered here is released only by Close, so the lock covers the whole
                // prepare, bind, step and read sequence. It stays held even when Prepare throws
                // below.
                Monitor.Enter(lockObject);

                // 前回利用したクエリの場合は、クエリの解析は実施しない
                if (PreviousQuery == query) {
                    // If the SQL text equals the last prepared query, the current Context is reset
                    // and reused whatever key was passed. A re-run of the same TableExists check
                    // skips parsing this way.
                    Reset();
                    return;
                }

                // 利用できるクエリがあれば、それを使用する
                if (QueryDictionary[key] == query) {
                    // If the query cached under this key matches, that context becomes current
                    // again after a reset. Alternating between two keys therefore avoids
                    // re-parsing.
                    Context = ContextDictionary[key];
                    Reset();
                    PreviousQuery = QueryDictionary[key];
                    return;
                }

                // A different query for this key replaces the cached statement: the old context is
                // finalized before a new one is prepared.
                Context = ContextDictionary[key];

                if (Context != null) {
                    if (!Connection.Finalize(ref Context)) {
                        throw new SQLiteException();
                    }
                }

                Context = new Context();

                if (!Connection.Prepare(query, ref Context)) {
                    // When preparation fails, the slot and PreviousQuery are cleared so the next
                    // call prepares again instead of reusing a broken context.
                    ContextDictionary[key] = null;
                    QueryDictionary[key] = string.Empty;
                    PreviousQuery = string.Empty;
                    throw new SQLiteException();
                }

                // The new context is recorded under the key and as the previous query, so an
                // identical next call takes the fast path.
                ContextDictionary[key] = Context;
                QueryDictionary[key] = query;
                PreviousQuery = query;
            }

            /// <summary>
            /// コンテキストのリセット
            /// </summary>
            internal void Reset()
            {
                // Reset puts the current context back to its start so that it can be stepped again
                // from the first row.
                if (!Connection.Reset(ref Context)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// コンテキストの開放
            /// </summary>
            internal void Close()
            {
                // Close only exits the monitor; it does not finalize the context or close the
                // database. Monitor.Exit throws if the calling thread does not hold the lock, so
                // each Close must follow a Prepare on the same thread.
                Monitor.Exit(lockObject);
            }

            /// <summary>
            /// int型の変数をクエリに追加
            /// </summary>
            /// <param name="n">?の場所を指す数字(1始まり)</param>
            /// <param name="value">外部から渡される値</param>
            internal void BindIntValue(int n, int value)
            {
                // Binding works on whichever Context the last Prepare made current, so Prepare
                // must come first.
                if (!Connection.Bind(ref Context, n, value)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// string型の変数をクエリに追加
            /// </summary>
            /// <param name="n">?の場所を指す数字(1始まり)</param>
            /// <param name="value">外部から渡される値</param>
            internal void BindTextValue(int n, string value)
            {
                if (!Connection.Bind(ref Context, n, value)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// double型の変数をクエリに追加
            /// </summary>
            /// <param name="n">?の場所を指す数字(1始まり)</param>
            /// <param name="value">外部から渡される値</param>
            internal void BindRealValue(int n, double value)
            {
                if (!Connection.Bind(ref Context, n, value)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// 次に持ってこれるレコードが存在するか
            /// </summary>
            /// <returns>true:次のレコードが存在する / false:次のレコードがない</returns>
            internal bool HasNextResultRow()
            {
                // This steps the current context and reports whether a row is available; each call
                // moves one row forward.
                return Connection.HasNextResultRow(ref Context);
            }

            /// <summary>
            /// 次のレコードを強制的に参照
            /// </summary>
            internal void ForceNextResultRow()
            {
                // Used where a row must exist, such as count(*) queries; an empty result throws
                // instead of returning false.
                if (!Connection.HasNextResultRow(ref Context)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// 指定カラムのint値を取得
            /// </summary>
            /// <param name="n">カラム場所のインデックス</param>
            /// <returns>対象カラムの値</returns>
            internal int GetIntResult(int n)
            {
                int value = 0;

                // The column index is 0-based in the current row; a failed read throws rather than
                // returning the default 0.
                if (!Connection.GetResult(ref Context, n, out value)) {
                    throw new SQLiteException();
                }

                return value;
            }

            /// <summary>
            /// 指定カラムのstring値を取得
            /// </summary>
            /// <param name="n">カラム場所のインデックス</param>
            /// <returns>対象カラムの値</returns>
            internal string GetTextResult(int n)
            {
                string value = "";

                // The value is read as text from the 0-based column; a failed read throws.
                if (!Connection.GetResult(ref Context, n, out value)) {
                    throw new SQLiteException();
                }

                return value;
            }

            /// <summary>
            /// 指定カラムのdouble値を取得
            /// </summary>
            /// <param name="n">カラム場所のインデックス</param>
            /// <returns>対象カラムの値</returns>
            internal double GetRealResult(int n)
            {
                double value = 0.0;

                // The value is read as a double from the 0-based column; a failed read throws.
                if (!Connection.GetResult(ref Context, n, out value)) {
                    throw new SQLiteException();
                }

                return value;
            }

            internal byte[] GetBlobResult(int n)
            {
                byte[] value = null;

                return value;
            }
            /// <summary>
            /// 内部ストレージ用 (EntityProvider用)
            /// 最後にエラーが発生したErrorCodeを返す
            /// </summary>
            internal int GetLastError()
            {
                // 0 is returned once Dispose has set Connection to null.
                if (Connection != null) {
                    return Connection.LastError;
                }
                return 0;
            }

            internal void BindZeroBlob(int n, string value)
            {
                // The placeholder is bound at a 1-based position in the current Context, using the
                // given file path.
                if (!Connection.BindZeroBlob(ref Context, n, value)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// The target row comes from the connection's last inserted row id, so this must run
            /// right after the insert's BindStep on the same connection.
            /// </summary>
            internal void ImportBlob(string table, string colName, string path)
            {
                // 書き込んだのを取得
                long rowId = Connection.GetLastInsertRowId();

                // 取得した情報を元にBlobオブジェクトを取得して、情報を格納
                if (!Connection.ImportBlob(table, colName, rowId, path)) {
                    throw new SQLiteException();
                }
            }

            internal void ExportBlob(string table, string colName, int rowId, string path)
            {
                // The column of the given row is written into the file at path, and a failure
                // throws.
                if (!Connection.ExportBlob(table, colName, rowId, path)) {
                    throw new SQLiteException();
                }
            }

            internal void BindStep()
            {
                // The current statement is executed once, and a false result becomes an
                // SQLiteException.
                if (!Connection.BindStep(ref Context)) {
                    throw new SQLiteException();
                }
            }

            /// <summary>
            /// ITEMCNT marks the end of the loops in the constructor and in Dispose, so any new key
            /// must be declared before it to get a cache slot.
            /// </summary>
            internal enum CTX_KEY
            {
                /// <summary>
                /// 既定のコンテキスト
                /// </summary>
                DEFAULT,

                /// <summary>
                /// TableExists用
                /// "select count(*) from sqlite_master where type='table' and name=@テーブル名" の解析結果
                /// </summary>
                TBLEXISTS,

                /// <summary>
                /// SELECT用
                /// "select ... from テーブル名 where ..." の解析結果
                /// </summary>
                SELROW,
                /// <summary>
                /// SELECT用. BIND使用
                /// "select ... from テーブル名 where ..." の解析結果
                /// </summary>
                SELROWBIND,
                /// <summary>
                /// GetBlock用
                /// DEFAULTが使われているため使用しない
                /// </summary>
                GETBLOCK,
                /// <summary>
                /// キーの個数
                /// </summary>
                ITEMCNT
            }
        }

        /// <summary>
        /// Text values are moved between strings and temporary files with one fixed encoding.
        /// Errors are swallowed and turned into empty results.
        /// </summary>
        protected static class DataStringFileConverter
        {
            // テキスト保存エンコード
            // 既存DBの互換性を保つために、.NETのShift_JISやUTF-8等ではなくUnicode(UTF-16)と互換を取る
            // UTF-16LE BOM無し
            static readonly System.Text.Encoding m_fileEncoding = new System.Text.UnicodeEncoding(false, false);

            /// <summary>
            /// 一時ファイルをテキストデータに変換
            /// </summary>
            /// <param name="filePath">変換するファイルのパス</param>
            /// <returns>指定のファイルの値</returns>
            static public string FileToString(string filePath)
            {
                // An unreadable file gives an empty string, which callers cannot tell apart from a
                // file that is really empty.
                string gValue = "";

                try {
                    using (StreamReader sr = new StreamReader(filePath, m_fileEncoding)) {
                        gValue = sr.ReadToEnd();
                    }
                }
                catch (System.Exception) {
                    return string.Empty;
                }

                return gValue;
            }

            /// <summary>
            /// 文字列型をファイルに変換
            /// </summary>
            /// <param name="value">変換するテキストデータ</param>
            /// <returns>外部ファイル保管パス</returns>
            static public string StringToFile(string value)
            {
                string filePath = null;

                try {
                    // GetTempFileName creates a unique empty file, which is then overwritten with
                    // the value.
                    filePath = Path.GetTempFileName();

                    using (StreamWriter sw = new StreamWriter(filePath, false, m_fileEncoding)) {
                        sw.Write(value);
                    }
                }
                catch (System.Exception) {
                    // On a write failure the partly written file is removed and "" is returned in
                    // place of a path.
                    DeleteFile(filePath);

                    filePath = "";
                }

                return filePath;
            }

            /// <summary>
            /// 一時ファイルの削除
            /// </summary>
            /// <param name="filePath">削除対象パス</param>
            static public void DeleteFile(string filePath)
            {
                try {
                    // Any error, including a null path, is swallowed, so callers may pass the
                    // result of a failed or skipped conversion.
                    File.Delete(filePath);
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
