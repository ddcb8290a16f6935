// The native half of DataConnection (the C++/CLI bodies the decompiler did not keep): the
// database file behind a data connection, opened with SQLite through SQLitePCLRaw, with the
// statement of each Context.
using System.IO;
using System.Threading;
using SQLitePCL;

namespace Mileria.GXW3.Entity.Managed.Framework
{
    public partial class Context
    {
        /// <summary>The prepared statement this context runs; null before Prepare and after Finalize.</summary>
        internal sqlite3_stmt Statement;
    }

    /// <summary>A failed step of a data connection.</summary>
    public class SQLiteException : System.Exception
    {
        public SQLiteException()
        {
        }

        public SQLiteException(string message) : base(message)
        {
        }
    }

    public partial class DataConnection
    {
        /// <summary>
        /// Runs once, before any DataConnection member is used, so the SQLite provider behind
        /// SQLitePCLRaw's raw calls is set up before the first open.
        /// </summary>
        static DataConnection()
        {
            Batteries_V2.Init();
        }

        /// <summary>
        /// Null until SetFile is called; while it is null, Db stays null and every call that needs
        /// the database returns false or 0.
        /// </summary>
        private string _file;
        /// <summary>
        /// The open connection, created lazily by Db and released by Close. InTransaction and Close
        /// read this field directly, so they never open the file.
        /// </summary>
        private sqlite3 _db;
        /// <summary>
        /// Set each time Db opens the file, so after Close and a reopen on another thread it names
        /// the newer thread; it is 0 before the first open.
        /// </summary>
        private uint _threadId;

        /// <summary>The result code of the last call (0 when it succeeded).</summary>
        public int LastError { get; private set; }

        /// <summary>The managed id of the thread that opened the file.</summary>
        public uint ThreadId
        {
            get { return _threadId; }
        }

        /// <summary>Names the database file; it is opened (and created) on first use.</summary>
        internal void SetFile(string file)
        {
            _file = file;
        }

        /// <summary>
        /// Opens the file on first access, and sqlite3_open creates it if it is missing. On failure
        /// _db stays null, LastError keeps the code, and the next access tries again. Execute and
        /// Prepare read Db twice, but the second read returns the cached handle.
        /// </summary>
        private sqlite3 Db
        {
            get
            {
                if (_db == null && _file != null)
                {
                    sqlite3 db;
                    if (Check(raw.sqlite3_open(_file, out db)))
                    {
                        _db = db;
                        _threadId = (uint)Thread.CurrentThread.ManagedThreadId;
                    }
                }
                return _db;
            }
        }

        private bool Check(int rc)
        {
            // Stepping codes count as success here: SQLITE_ROW (100) and SQLITE_DONE (101) become
            // SQLITE_OK. So Check(100) stores 0 and returns true, while SQLITE_BUSY (5) is stored
            // as 5 and returns false.
            LastError = (rc == raw.SQLITE_ROW || rc == raw.SQLITE_DONE) ? raw.SQLITE_OK : rc;
            return LastError == raw.SQLITE_OK;
        }

        /// <summary>
        /// The result says whether the step gave the expected code, not whether it succeeded.
        /// Reaching SQLITE_DONE when a row was expected returns false with LastError 0, which is
        /// how the end of the rows is told apart from an error. A null context returns false and
        /// leaves LastError as it was.
        /// </summary>
        private bool Step(Context context, int expected)
        {
            if (context == null || context.Statement == null)
            {
                return false;
            }
            int rc = raw.sqlite3_step(context.Statement);
            Check(rc);
            return rc == expected;
        }

        public bool Execute(string sql)
        {
            // sqlite3_exec runs every statement in the string and discards any rows, so results
            // need Prepare and the GetResult methods.
            return Db != null && Check(raw.sqlite3_exec(Db, sql));
        }

        public bool BeginTransaction()
        {
            // A plain BEGIN is deferred, so locks are taken only when the first statement touches
            // the database.
            return Execute("BEGIN");
        }

        public bool Commit()
        {
            return Execute("COMMIT");
        }

        public bool InTransaction()
        {
            // Autocommit is 0 only while a transaction is open. With no open file this returns
            // false, and the file is not opened.
            return _db != null && raw.sqlite3_get_autocommit(_db) == 0;
        }

        /// <summary>Closes the file; a later call opens it again.</summary>
        public void Close()
        {
            if (_db != null)
            {
                // sqlite3_close_v2 lets the close complete once any statements still open are
                // finalized.
                Check(raw.sqlite3_close_v2(_db));
                _db.Dispose();
                _db = null;
            }
        }

        public bool Prepare(string sql, ref Context context)
        {
            if (Db == null || context == null)
            {
                return false;
            }
            // Finalizing first means a context reused for new SQL drops its earlier statement
            // instead of holding on to it. If preparing then fails, Statement is left null.
            Finalize(ref context);
            sqlite3_stmt statement;
            if (!Check(raw.sqlite3_prepare_v2(Db, sql, out statement)))
            {
                statement.Dispose();
                return false;
            }
            context.Statement = statement;
            return true;
        }

        public bool Finalize(ref Context context)
        {
            // A missing context or statement counts as already finalized, so calling Finalize
            // twice returns true the second time.
            if (context == null || context.Statement == null)
            {
                return true;
            }
            int rc = raw.sqlite3_finalize(context.Statement);
            context.Statement.Dispose();
            context.Statement = null;
            return Check(rc);
        }

        public bool Reset(ref Context context)
        {
            // Rewinds the statement so it can run again; SQLite keeps the bound values across a
            // reset.
            return context != null && context.Statement != null && Check(raw.sqlite3_reset(context.Statement));
        }

        /// <summary>
        /// Parameter indexes start at 1. An index outside the statement's parameters puts
        /// SQLITE_RANGE in LastError and returns false.
        /// </summary>
        public bool Bind(ref Context context, int index, int value)
        {
            return context?.Statement != null && Check(raw.sqlite3_bind_int(context.Statement, index, value));
        }

        public bool Bind(ref Context context, int index, long value)
        {
            return context?.Statement != null && Check(raw.sqlite3_bind_int64(context.Statement, index, value));
        }

        public bool Bind(ref Context context, int index, double value)
        {
            return context?.Statement != null && Check(raw.sqlite3_bind_double(context.Statement, index, value));
        }

        public bool Bind(ref Context context, int index, string value)
        {
            return context?.Statement != null && Check(raw.sqlite3_bind_text(context.Statement, index, value));
        }

        public bool BindNull(ref Context context, int index)
        {
            return context?.Statement != null && Check(raw.sqlite3_bind_null(context.Statement, index));
        }

        /// <summary>Binds a blob of zeros as long as the file, for ImportBlob to fill in place.</summary>
        public bool BindZeroBlob(ref Context context, int index, string path)
        {
            // A missing file returns false without touching LastError. The order is BindZeroBlob,
            // BindStep to insert the row, GetLastInsertRowId, then ImportBlob with that row id.
            // For example, a 1000-byte file binds zeroblob(1000).
            if (context?.Statement == null || !File.Exists(path))
            {
                return false;
            }
            return Check(raw.sqlite3_bind_zeroblob(context.Statement, index, (int)new FileInfo(path).Length));
        }

        /// <summary>Runs a statement that returns no rows.</summary>
        public bool BindStep(ref Context context)
        {
            // A statement that yields a row instead returns false, with LastError 0.
            return Step(context, raw.SQLITE_DONE);
        }

        /// <summary>Steps to the next result row; false at the end or on an error.</summary>
        public bool HasNextResultRow(ref Context context)
        {
            // Call this in a loop and read columns while it returns true. After the last row,
            // SQLITE_DONE gives false with LastError 0.
            return Step(context, raw.SQLITE_ROW);
        }

        public bool GetResult(ref Context context, int column, out int value)
        {
            // Columns start at 0, unlike Bind's parameters. A NULL cell also reads as 0, and
            // IsNullColumnType tells the two apart.
            value = 0;
            if (!HasColumn(context, column)) return false;
            value = raw.sqlite3_column_int(context.Statement, column);
            return true;
        }

        public bool GetResult(ref Context context, int column, out double value)
        {
            value = 0.0;
            if (!HasColumn(context, column)) return false;
            value = raw.sqlite3_column_double(context.Statement, column);
            return true;
        }

        public bool GetResult(ref Context context, int column, out string value)
        {
            value = null;
            if (!HasColumn(context, column)) return false;
            value = raw.sqlite3_column_text(context.Statement, column).utf8_to_string();
            return true;
        }

        public int GetResultColumnCount(ref Context context)
        {
            // Returns 0 both when there is no statement and for a statement with no result
            // columns, such as an INSERT.
            return context?.Statement == null ? 0 : raw.sqlite3_column_count(context.Statement);
        }

        public bool GetResultColumnName(ref Context context, int column, out string name)
        {
            name = null;
            if (!HasColumn(context, column)) return false;
            name = raw.sqlite3_column_name(context.Statement, column).utf8_to_string();
            return true;
        }

        /// <summary>The declared type of a result column ("" for an expression).</summary>
        public bool GetResultColumnDecltype(ref Context context, int column, out string type)
        {
            type = null;
            if (!HasColumn(context, column)) return false;
            type = raw.sqlite3_column_decltype(context.Statement, column).utf8_to_string() ?? string.Empty;
            return true;
        }

        public bool IsNullColumnType(ref Context context, int column)
        {
            return HasColumn(context, column) && raw.sqlite3_column_type(context.Statement, column) == raw.SQLITE_NULL;
        }

        /// <summary>
        /// Reads Db, so this may open the file. It returns the id of the last successful insert on
        /// this connection, or 0 if there was none.
        /// </summary>
        public long GetLastInsertRowId()
        {
            return Db == null ? 0 : raw.sqlite3_last_insert_rowid(Db);
        }

        private bool HasColumn(Context context, int column)
        {
            // Valid columns are 0 to count - 1: with 3 result columns, column 2 passes and column
            // 3 gives SQLITE_RANGE. LastError is set on success too, so a good read clears an
            // earlier error code.
            bool ok = context?.Statement != null && column >= 0 && column < raw.sqlite3_column_count(context.Statement);
            LastError = ok ? raw.SQLITE_OK : raw.SQLITE_RANGE;
            return ok;
        }

        /// <summary>Writes a file into the blob of the given cell, which must be at least as long.</summary>
        public bool ImportBlob(string table, string column, long rowId, string path, uint bufferSize)
        {
            if (Db == null || !File.Exists(path)) return false;
            // The whole file is read into memory first. The blob is then opened for writing (flag
            // 1) in the main database and written in chunks, and a write cannot grow the blob.
            // Example: 2500 bytes with bufferSize 1000 writes 1000 at offset 0, 1000 at 1000, and
            // 500 at 2000.
            byte[] data = File.ReadAllBytes(path);
            sqlite3_blob blob;
            if (!Check(raw.sqlite3_blob_open(Db, "main", table, column, rowId, 1, out blob))) return false;
            using (blob)
            {
                for (int offset = 0; offset < data.Length; offset += (int)bufferSize)
                {
                    int n = System.Math.Min((int)bufferSize, data.Length - offset);
                    if (!Check(raw.sqlite3_blob_write(blob, new System.ReadOnlySpan<byte>(data, offset, n), offset))) return false;
                }
                return Check(raw.sqlite3_blob_close(blob));
            }
        }

        /// <summary>Writes the blob of the given cell to a file.</summary>
        public bool ExportBlob(string table, string column, long rowId, string path, uint bufferSize)
        {
            if (Db == null) return false;
            sqlite3_blob blob;
            // The blob is opened read-only (flag 0) before the file is created, so a failed open
            // leaves no file. File.Create overwrites any existing file, and a failed read leaves a
            // partial one. Example: a 2500-byte blob with bufferSize 1000 reads 1000, 1000, then
            // 500 bytes.
            if (!Check(raw.sqlite3_blob_open(Db, "main", table, column, rowId, 0, out blob))) return false;
            using (blob)
            using (FileStream file = File.Create(path))
            {
                int size = raw.sqlite3_blob_bytes(blob);
                byte[] buffer = new byte[bufferSize];
                for (int offset = 0; offset < size; offset += buffer.Length)
                {
                    int n = System.Math.Min(buffer.Length, size - offset);
                    if (!Check(raw.sqlite3_blob_read(blob, new System.Span<byte>(buffer, 0, n), offset))) return false;
                    file.Write(buffer, 0, n);
                }
                return Check(raw.sqlite3_blob_close(blob));
            }
        }
    }
}
