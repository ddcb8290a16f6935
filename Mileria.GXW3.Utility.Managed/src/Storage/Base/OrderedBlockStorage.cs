/*
 * Adds ordering by a floating-point "pos" column on top of an IBlockStorage it wraps and owns.
 * Change events from the wrapped storage are raised again through this class's own events, and any
 * exception a subscriber throws is swallowed. Many members cast the wrapped storage to
 * DbBlockStorage, so those calls throw InvalidCastException for any other IBlockStorage. Neighbour
 * lookups join a table to itself under the aliases t1 and t2. Index lookups count the rows with a
 * lower pos. Dispose detaches the event forwarding and disposes the wrapped storage, after which
 * no forwarding call can run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    public class OrderedBlockStorage : IDisposable
    {
        #region Constructor and Destructor

        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose or the finalizer does nothing.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Subscribes to the wrapped storage's three change events, so a null argument throws
        /// NullReferenceException here. From then on this instance owns the storage and disposes it
        /// in Dispose.
        /// </summary>
        public OrderedBlockStorage(IBlockStorage blockStorage)
        {
            m_BlockStorage = blockStorage;
            m_BlockStorage.BeforeChangeHandler += BeforeChange;
            m_BlockStorage.AfterChangeHandler += AfterChange;
            m_BlockStorage.AfterMultiChangeHandler += AfterMultiChange;
        }

        /// <summary>
        /// Runs only if Dispose was never called. It passes false, so it neither unsubscribes nor
        /// disposes the wrapped storage and only marks the instance disposed.
        /// </summary>
        ~OrderedBlockStorage()
        {
            Dispose(false);
        }

        #endregion Constructor and Destructor

        #region OrderedBlockStorage

        /// <summary>
        /// Every table handled through the pos-checking members must define this column, which
        /// CreateDef adds.
        /// </summary>
        public const string PosColumn = "pos";
        /// <summary>
        /// Alias for the row whose id is given in GetPreviousBlockId and GetNextBlockId.
        /// </summary>
        public const string ConditionTable = "t1";
        /// <summary>
        /// Alias for the candidate neighbour rows in the same self-join.
        /// </summary>
        public const string TargetTable = "t2";

        /// <summary>
        /// For example, ToTarget("pos") gives "t2.pos".
        /// </summary>
        public static string ToTarget(string col)
        {
            return TargetTable + "." + col;
        }

        /// <summary>
        /// Callers use this and ToTarget to qualify columns in the extra condition of the neighbour
        /// lookups. In a self-join, a bare column name is ambiguous.
        /// </summary>
        public static string ToCondition(string col)
        {
            return ConditionTable + "." + col;
        }

        /// <summary>
        /// Copies the given definition and then adds the pos column through the collection
        /// initializer. Pos therefore comes after whatever columns the copy already holds.
        /// </summary>
        public static BlockStorage.TableDef CreateDef(BlockStorage.TableDef tableDef)
        {
            BlockStorage.TableDef tabledef = new BlockStorage.TableDef(tableDef)
            {
                Cols = { new BlockStorage.TableDef.ItemDef(PosColumn, "REAL", true, true) },
            };
            return tabledef;
        }

        /// <summary>
        /// Raised when the wrapped storage raises its own event of the same kind.
        /// </summary>
        public event BlockStorage.StorageChangeEventHandler BeforeChangeHandler;
        public event BlockStorage.StorageChangeEventHandler AfterChangeHandler;
        public event BlockStorage.StorageMultiChangeEventHandler AfterMultiChangeHandler;

        private IBlockStorage m_BlockStorage;
        /// <summary>
        /// If a subscriber throws, subscribers after it in the invocation list are not called for
        /// this change. The wrapped storage never sees the exception.
        /// </summary>
        private void BeforeChange(Mileria.GXW3.Domain.Managed.Lang.Id id, Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
            if (BeforeChangeHandler != null)
            {
                try
                {
                    BeforeChangeHandler(id, type);
                }
                catch (System.Exception)
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Same forwarding and exception swallowing as BeforeChange, for the after-change event.
        /// </summary>
        private void AfterChange(Mileria.GXW3.Domain.Managed.Lang.Id id, Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
            if (AfterChangeHandler != null)
            {
                try
                {
                    AfterChangeHandler(id, type);
                }
                catch (System.Exception)
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// Carries the whole id array of a multi-row change to subscribers in one call.
        /// </summary>
        private void AfterMultiChange(Mileria.GXW3.Domain.Managed.Lang.Id[] ids, Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
            if (AfterMultiChangeHandler != null)
            {
                try
                {
                    AfterMultiChangeHandler(ids, type);
                }
                catch (System.Exception)
                {
                    //do nothing
                }
            }
        }

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call (bDisposing true) touches the wrapped storage, because a
        /// finalizer cannot rely on other managed objects.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (m_bDisposed)
            {
                return;
            }

            if (bDisposing)
            {
                if (m_BlockStorage != null)
                {
                    // Handlers are removed before the storage is disposed, so change events raised
                    // while it shuts down are not forwarded.
                    m_BlockStorage.BeforeChangeHandler -= BeforeChange;
                    m_BlockStorage.AfterChangeHandler -= AfterChange;
                    m_BlockStorage.AfterMultiChangeHandler -= AfterMultiChange;
                    m_BlockStorage.Dispose();
                    // After this, every member that uses m_BlockStorage throws
                    // NullReferenceException, and BaseBlockStorage returns null.
                    m_BlockStorage = null;
                }
            }

            m_bDisposed = true;
        }

        #endregion IDisposable members

        #region Open and Close

        public void Open(string DatabaseName)
        {
            m_BlockStorage.Open(DatabaseName);
        }

        /// <summary>
        /// Passes the transaction flag through unchanged. The other overload lets the wrapped
        /// storage decide.
        /// </summary>
        public void Open(string DatabaseName, bool startTransaction)
        {
            m_BlockStorage.Open(DatabaseName, startTransaction);
        }

        public void BeginTransaction()
        {
            m_BlockStorage.BeginTransaction();
        }

        public bool IsConnected()
        {
            return m_BlockStorage.IsConnected();
        }

        public void Close()
        {
            m_BlockStorage.Close();
        }

        #endregion Open and Close

        #region Define Table

        /// <summary>
        /// Checks the definition against the pos column before creating the table. The primary-key
        /// overload and CreateSingleColTable skip this check.
        /// </summary>
        public void CreateTable(BlockStorage.TableDef def)
        {
            def.CheckColumn(PosColumn);
            m_BlockStorage.CreateTable(def);
        }

        public void CreateTable(BlockStorage.TableDef def, List<string> primaryKey)
        {
            ((DbBlockStorage)m_BlockStorage).CreateTable(def, primaryKey);
        }

        public void CreateSingleColTable(BlockStorage.TableDef def)
        {
            m_BlockStorage.CreateTable(def);
        }
        /// <summary>
        /// The main definition is checked for pos. The relation definition is passed through
        /// without that check.
        /// </summary>
        public void CreateRelationTable(BlockStorage.TableDef def, BlockStorage.TableDef relationTableDef)
        {
            def.CheckColumn(PosColumn);
            ((DbBlockStorage)m_BlockStorage).CreateRelationTable(def, relationTableDef);
        }

        /// <summary>
        /// Validate runs first, so an invalid definition fails before the storage is asked to
        /// create anything.
        /// </summary>
        public void CreateTrigger(BlockStorage.TriggerDef def)
        {
            def.Validate();
            ((DbBlockStorage)m_BlockStorage).CreateTrigger(def);
        }

        #endregion Define Table

        public void Clear(BlockStorage.TableDef def)
        {
            ((DbBlockStorage)m_BlockStorage).Clear(def);
        }

        #region Undo Redo

        public void CreateCheckpoint()
        {
            ((DbBlockStorage)m_BlockStorage).CreateCheckpoint();
        }

        public void CreateCheckpointForPrint()
        {
            ((DbBlockStorage)m_BlockStorage).CreateCheckpointForPrint();
        }

        /// <summary>
        /// Count defaults to one step. Redo takes its count the same way.
        /// </summary>
        public void Undo(int count = 1)
        {
            ((DbBlockStorage)m_BlockStorage).Undo(count);
        }

        public void UndoForPrint()
        {
            ((DbBlockStorage)m_BlockStorage).UndoForPrint();
        }

        public void Redo(int count = 1)
        {
            ((DbBlockStorage)m_BlockStorage).Redo(count);
        }

        public void Commit()
        {
            m_BlockStorage.Commit();
        }

        #endregion Undo Redo

        #region Select

        /// <summary>
        /// The condition text goes unchanged to the storage. The default empty string adds nothing.
        /// </summary>
        public int GetBlockCount(BlockStorage.TableDef def, string condition = "")
        {
            def.CheckColumn(PosColumn);
            return ((DbBlockStorage)m_BlockStorage).GetBlockCount(def, condition);
        }

        #endregion Select

        #region Insert, Update and Delete

        /// <summary>
        /// Defaults to raising the after-change notification.
        /// </summary>
        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block)
        {
            Insert(def, block, true);
        }

        /// <summary>
        /// Pass false to insert without the after-change notification, for example during bulk
        /// work.
        /// </summary>
        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange)
        {
            def.CheckColumn(PosColumn);
            m_BlockStorage.Insert(def, block, bWithAfterChange);
        }

        public void Insert(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items)
        {
            ((DbBlockStorage)m_BlockStorage).Insert(def, items);
        }

        /// <summary>
        /// Unlike Insert, neither Update overload checks the pos column.
        /// </summary>
        public void Update(BlockStorage.TableDef def, BlockStorage.Block block, Mileria.GXW3.Domain.Managed.Lang.ModificationType type = Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update)
        {
            Update(def, block, true, type);
        }

        public void Update(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange, Mileria.GXW3.Domain.Managed.Lang.ModificationType type = Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update)
        {
            m_BlockStorage.Update(def, block, bWithAfterChange, type);
        }

        /// <summary>
        /// Writes the same single item into every block whose id is listed.
        /// </summary>
        public void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItem item, List<Mileria.GXW3.Domain.Managed.Lang.Id> blockIDs)
        {
            ((DbBlockStorage)m_BlockStorage).Update(def, item, blockIDs);
        }

        public void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items, string condition)
        {
            ((DbBlockStorage)m_BlockStorage).Update(def, items, condition);
        }

        public void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items, Mileria.GXW3.Domain.Managed.Lang.Id targetId)
        {
            m_BlockStorage.Update(def, items, targetId);
        }

        public void Delete(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id)
        {
            m_BlockStorage.Delete(def, id);
        }

        public void Delete(BlockStorage.TableDef def, List<Mileria.GXW3.Domain.Managed.Lang.Id> listId)
        {
            ((DbBlockStorage)m_BlockStorage).Delete(def, listId);
        }

        /// <summary>
        /// The condition is raw text passed to the storage, as in the condition-based Update.
        /// </summary>
        public void Delete(BlockStorage.TableDef def, string condition)
        {
            ((DbBlockStorage)m_BlockStorage).Delete(def, condition);
        }

        public void DeleteNonEvent(BlockStorage.TableDef def, string condition)
        {
            ((DbBlockStorage)m_BlockStorage).DeleteNonEvent(def, condition);
        }

        public void DeleteAll(BlockStorage.TableDef def)
        {
            ((DbBlockStorage)m_BlockStorage).DeleteAll(def);
        }

        public void DeleteAllForPLCRead(BlockStorage.TableDef def)
        {
            m_BlockStorage.DeleteAllForPLCRead(def);
        }

        #endregion Insert, Update and Delete

        #region Access

        public BlockStorage.Block GetBlock(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id)
        {
            return ((DbBlockStorage)m_BlockStorage).GetBlock(def, id);
        }

        /// <summary>
        /// Finds the block just before id in pos order. A one-column "id" definition is enough
        /// because only t2.id is selected. The id goes through the translator, then Encode, then
        /// Quote. With pos values A=1.0, B=2.0 and C=3.0, asking for C keeps t2 rows A and B,
        /// orders them by pos descending, and takes B. Any extra condition is added with "and".
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id GetPreviousBlockId(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id, string condition = "")
        {
            BlockStorage.TableDef tableDef = new BlockStorage.TableDef(def.TableName, new BlockStorage.TableDef.ItemDef("id", "TEXT", false, false));
            List<BlockStorage.Block.BlockItems> blockers;
            DbBlockStorage dbStorage = (DbBlockStorage)m_BlockStorage;
            string strGuidblockid = dbStorage.IdToStringTranslator.Translate(id);

            blockers = dbStorage.SelectRaw(tableDef,
                dbStorage.BuildString(ToTarget("id"), " from ", def.TableName, " ", ConditionTable, ", ", def.TableName, " ", TargetTable, "  ",
                    "where ", ToCondition("id"), "=", BlockStorage.Quote(Encode(strGuidblockid)), " and ", ToCondition(PosColumn), " > ", ToTarget(PosColumn), " ",
                    !string.IsNullOrEmpty(condition) ? "and " + condition : "", " order by ", ToTarget(PosColumn), " desc limit 1"));

            // Empty when the id has no row or when no row has a lower pos, for example A above.
            if (blockers.Count == 0)
            {
                return null;
            }

            // Only the first row exists because of "limit 1". Its id text is turned back into an
            // Id.
            return dbStorage.StringToIdTranslator.Translate(blockers[0].GetItemValue("id") as string);
        }

        /// <summary>
        /// Mirror of GetPreviousBlockId. It keeps rows with a greater pos and takes the lowest one.
        /// With A=1.0, B=2.0 and C=3.0, asking for A gives B and asking for C gives null.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id GetNextBlockId(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id, string condition = "")
        {
            BlockStorage.TableDef tableDef = new BlockStorage.TableDef(def.TableName, new BlockStorage.TableDef.ItemDef("id", "TEXT", true, false));
            List<BlockStorage.Block.BlockItems> blockers;
            DbBlockStorage dbStorage = (DbBlockStorage)m_BlockStorage;
            string strGuidblockid = dbStorage.IdToStringTranslator.Translate(id);

            blockers = dbStorage.SelectRaw(tableDef,
                dbStorage.BuildString(ToTarget("id"), " from ", def.TableName, " ", ConditionTable, ", ", def.TableName, " ", TargetTable, "  ",
                    "where ", ToCondition("id"), "=", BlockStorage.Quote(Encode(strGuidblockid)), " and ", ToCondition(PosColumn), " < ", ToTarget(PosColumn), " ",
                    !string.IsNullOrEmpty(condition) ? "and " + condition : "", " order by ", ToTarget(PosColumn), " asc limit 1"));

            if (blockers.Count == 0)
            {
                return null;
            }

            return dbStorage.StringToIdTranslator.Translate(blockers[0].GetItemValue("id") as string);
        }

        /// <summary>
        /// Pages through rows in pos order. Offset 10 and count 5 build " order by pos limit 5
        /// offset 10", which gives the 11th to 15th rows.
        /// </summary>
        public List<BlockStorage.Block> GetBlocks(BlockStorage.TableDef def, int offset, int count)
        {
            def.CheckColumn(PosColumn);
            string strCondition = " order by pos" + " limit " + count.ToString() + " offset " + offset.ToString();
            return ((DbBlockStorage)m_BlockStorage).Select(def, strCondition);
        }

        /// <summary>
        /// A null id becomes empty, and quotes are doubled, so "a'b" becomes 'a''b'. Unlike the
        /// neighbour lookups, this id text is not passed through Encode.
        /// </summary>
        public List<BlockStorage.Block>GetBlock(BlockStorage.TableDef def, int offset, int count, string strGuidBlockId)
        {
            def.CheckColumn(PosColumn);
            string strEscapedId = (strGuidBlockId ?? string.Empty).Replace("'", "''");
            string strCondition = " Where id = '" + strEscapedId + "' order by pos" + " limit " + count.ToString() + " offset " + offset.ToString();
            return ((DbBlockStorage)m_BlockStorage).Select(def, strCondition);
        }

        /// <summary>
        /// The query and its bound values go to the storage as given.
        /// </summary>
        public List<BlockStorage.Block.BlockItems> SelectRaw(BlockStorage.TableDef qdef,
            string query, List<Tuple<string, object>> bindItems)
        {
            return ((DbBlockStorage)m_BlockStorage).SelectRaw(qdef, query, bindItems);
        }

        public List<BlockStorage.Block.BlockItems> SelectRaw(BlockStorage.TableDef qdef, string query)
        {
            return ((DbBlockStorage)m_BlockStorage).SelectRaw(qdef, query);
        }

        public List<BlockStorage.Block.BlockItems> SelectRaw(BlockStorage.TableDef qdef, List<string> cols, string tableName)
        {
            return m_BlockStorage.SelectRaw(qdef, cols, tableName);
        }

        /// <summary>
        /// Zero-based position equals the number of rows with a lower pos. For pos values 1.0, 2.0
        /// and 3.0, the block at 3.0 builds " where pos &lt; 3" and gets 2. Rows with equal pos get
        /// the same index.
        /// </summary>
        public int GetBlockIndex(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id)
        {
            def.CheckColumn(PosColumn);
            var block = ((DbBlockStorage)m_BlockStorage).GetBlock(def, id);
            // Invariant culture keeps "." as the decimal separator, so 2.5 stays valid SQL under
            // any locale.
            string strCondition = " where pos < " + Convert.ToString(block.GetItemValue(PosColumn), CultureInfo.InvariantCulture);
            return ((DbBlockStorage)m_BlockStorage).GetBlockCount(def, strCondition);
        }

        public double GetBlockPos(BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id)
        {
            var block = ((DbBlockStorage)m_BlockStorage).GetBlock(def, id);
            // The unboxing cast succeeds only when the stored pos value is a boxed double. Any
            // other type throws InvalidCastException.
            return (double)block.GetItemValue(PosColumn);
        }

        #endregion Access
        /// <summary>
        /// Exposes the wrapped storage itself. Changes made through it skip this class's pos
        /// checks.
        /// </summary>
        public IBlockStorage BaseBlockStorage
        {
            get { return m_BlockStorage; }
        }

        public void ExecuteNonQuery(string com)
        {
            ((DbBlockStorage)m_BlockStorage).ExecuteNonQuery(com);
        }

        /// <summary>
        /// Same forwarding as ExecuteNonQuery, through the redo-buffer variant of the storage.
        /// </summary>
        public void ExecuteNonQueryWithRedoBuffer(string com)
        {
            ((DbBlockStorage)m_BlockStorage).ExecuteNonQueryWithRedoBuffer(com);
        }

        public uint GetCommandCounts()
        {
            return ((DbBlockStorage)m_BlockStorage).GetCommandCounts();
        }

        /// <summary>
        /// The key is passed through unchanged. GetCommandCounts reports the storage's command
        /// count.
        /// </summary>
        public string GetCommand(uint key)
        {
            return ((DbBlockStorage)m_BlockStorage).GetCommand(key);
        }

        #region Import Export

        /// <summary>
        /// The storage's encoder, which the neighbour lookups apply to the id text before quoting
        /// it.
        /// </summary>
        public EncodeToken Encode
        {
            get
            {
                return ((DbBlockStorage)m_BlockStorage).Encode;
            }
        }

        /// <summary>
        /// Passes the writer, body id, table and compress condition through unchanged.
        /// </summary>
        public void ExportFile(Mileria.GXW3.Standard.Managed.SharedMemory.MemoryMappedStreamWriter writer, ulong bodyId, BlockStorage.TableDef target, BlockStorage.CompressCondition cond)
        {
            ((DbBlockStorage)m_BlockStorage).ExportFile(writer, bodyId, target, cond);
        }

        /// <summary>
        /// All maps are passed through unchanged. The storage decides how the root name and
        /// conditions are applied.
        /// </summary>
        public void ImportFile(string szFileName,
            Dictionary<string, BlockStorage.TableDef> mapTableDef,
            string szRootName,
            Dictionary<string, BlockStorage.CompressCondition> conds,
            Dictionary<string, BlockStorage.TableDef> allMapTableDef,
            Dictionary<string, System.Tuple<double, HashSet<string>>> restoredIstBlocksMap)
        {
            ((DbBlockStorage)m_BlockStorage).ImportFile(szFileName, mapTableDef, szRootName, conds, allMapTableDef, restoredIstBlocksMap);
        }

        /// <summary>
        /// The wrapped storage's own lock object, so code locking here serializes with code locking
        /// the storage directly.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return m_BlockStorage.SyncRoot;
            }
        }

        #endregion Import Export
        #region Label

        public void LoadBlockIdDictionary(ulong elementId)
        {
            ((DbBlockStorage)m_BlockStorage).LoadBlockIdDictionary(elementId);
        }

        /// <summary>
        /// Pairs with LoadBlockIdDictionary. Both go straight to the storage.
        /// </summary>
        public void ReleaseBlockIdDictionary()
        {
            ((DbBlockStorage)m_BlockStorage).ReleaseBlockIdDictionary();
        }

        public void LoadLabelIdDictionary(ulong elementId)
        {
            ((DbBlockStorage)m_BlockStorage).LoadLabelIdDictionary(elementId);
        }

        #endregion Label

        #endregion OrderedBlockStorage

        /// <summary>
        /// Public and distinct from the private AfterChange(id, type). It calls into the storage
        /// instead of raising this class's event.
        /// </summary>
        public void AfterChange(Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
            ((DbBlockStorage)m_BlockStorage).AfterChange(type);
        }

        /// <summary>
        /// Asks the wrapped storage whether the given thread id opened its connection.
        /// </summary>
        public bool IsOwnThreadOpenedConnection(uint threadId)
        {
            return m_BlockStorage.IsOwnThreadOpenedConnection(threadId);
        }

    }
}
