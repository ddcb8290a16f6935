/*
 * Keeps one block of named columns as a UTF-8 text file whose first line is the block id and whose
 * other lines each hold one column value. Open records the file path, and every read or write then
 * opens that file anew under a ReaderWriterLock taken through the nested ReadWriteLock wrapper.
 * Writes always rewrite the whole file, and deletes empty it. Reads rebuild typed items from the
 * lines in the order of a table definition, with an id column put first. Insert, Update and Delete
 * raise subscriber events around the file work, and a throwing subscriber is ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using Exception = System.Exception;
    public class EntityProviderTxtBlockStorage : IBlockStorage, IDisposable
    {
        /// <summary>
        /// These values are passed as the isReadLock argument of ReadWriteLock, so true takes a
        /// reader lock and false a writer lock.
        /// </summary>
        private const bool ReadLock = true;
        private const bool WriteLock = false;

        private bool m_bDisposed;
        private string m_fileName;
        private ReaderWriterLock m_rwLock;
        private TranslatorContext m_translatorContext;
        private StringToIdTranslator m_stringToIdTranslator;
        private IdToStringTranslator m_idToStringTranslator;
        private object m_lockObject;
        /// <summary>
        /// Returns the object given to the constructor, or a new one if none was given; within this
        /// class nothing locks on it.
        /// </summary>
        public object SyncRoot { get { return m_lockObject; } }
        /// <summary>
        /// Takes the reader or writer lock in its constructor and releases the same kind in
        /// Dispose, so a using block pairs them even when the body throws.
        /// </summary>
        private class ReadWriteLock : IDisposable
        {
            /// <summary>
            /// Leaves ReleaseLock null, so Dispose on such an instance releases nothing.
            /// </summary>
            private ReadWriteLock()
            {
                
            }

            public ReadWriteLock(ReaderWriterLock lockObject, bool isReadLock)
            {
                if (isReadLock)
                {
                    // AcquireReaderLock throws ApplicationException if the lock is not granted
                    // within mTimeout milliseconds (100000, about 100 seconds).
                    lockObject.AcquireReaderLock(mTimeout);
                    ReleaseLock = lockObject.ReleaseReaderLock;
                }
                else
                {
                    lockObject.AcquireWriterLock(mTimeout);
                    ReleaseLock = lockObject.ReleaseWriterLock;
                }
            }

            public void Dispose()
            {
                // ReleaseLock is cleared after the first call, so a second Dispose does not
                // release a lock twice.
                if (ReleaseLock != null)
                {
                    ReleaseLock();
                    ReleaseLock = null;
                }
            }

            private Action ReleaseLock;
            private readonly int mTimeout = 100000;
        }

        public event BlockStorage.StorageChangeEventHandler BeforeChangeHandler;
        public event BlockStorage.StorageChangeEventHandler AfterChangeHandler;
        public event BlockStorage.StorageMultiChangeEventHandler AfterMultiChangeHandler;

        public void BeforeChange(Id id, ModificationType type)
        {
            // Exceptions from subscribers are swallowed, so a failing handler cannot stop the
            // write; in a multicast delegate, handlers after the one that throws are not called.
            if (BeforeChangeHandler != null)
            {
                try
                {
                    BeforeChangeHandler(id, type);
                }
                catch (Exception)
                {
                }
            }
        }

        public void AfterChange(Id id, ModificationType type)
        {
            if (AfterChangeHandler != null)
            {
                try
                {
                    AfterChangeHandler(id, type);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public EntityProviderTxtBlockStorage(TranslatorContext context, object lockObject = null)
        {
            // The translators and the id item built later all share this one context, so ids
            // written and ids read back go through the same mapping.
            m_lockObject = lockObject == null ? new object() : lockObject;
            m_translatorContext = context;
            m_stringToIdTranslator = new StringToIdTranslator(context);
            m_idToStringTranslator = new IdToStringTranslator(context);
            m_rwLock = new ReaderWriterLock();
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~EntityProviderTxtBlockStorage()
        {
            // Runs only when Dispose was never called; with false, it only sets the disposed flag
            // and leaves the managed fields alone.
            Dispose(false);
        }
        /// <summary>
        /// 生成したオブジェクトの解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 生成したオブジェクトの解放(実処理)
        /// </summary>
        /// <param name="bDisposing">trueはマネージオブジェクトも解放, falseはアンマネージオブジェクトのみ解放</param>
        /// <remarks>下位クラスにて本メソッドをオーバ－ライドして独自のリソース付加を実装してください。</remarks>
        protected virtual void Dispose(bool bDisposing)
        {
            // Makes repeated Dispose calls no-ops.
            if (m_bDisposed) return;

            if (bDisposing)
            {
                // bDisposingの場合はマネージオブジェクトを開放する処理を実施する
                m_fileName = null;
                // ReleaseLock frees whatever reader or writer lock the calling thread still holds
                // before the lock is dropped.
                m_rwLock.ReleaseLock();
                m_rwLock = null;
                m_translatorContext = null;
                m_stringToIdTranslator = null;
                m_idToStringTranslator = null;
                m_lockObject = null;
            }

            m_bDisposed = true;
        }
        /// <summary>
        /// No transaction state is kept; each write reaches the file when its StreamWriter is
        /// disposed, so BeginTransaction and Commit have nothing to do.
        /// </summary>
        public void BeginTransaction()
        {
        }

        public void Open(string name, bool startTransaction)
        {
            // The startTransaction flag has no effect.
            Open(name);
        }

        public void Open(string name)
        {
            // A missing file is created empty and its handle closed at once; an existing file is
            // kept with its content.
            if (!File.Exists(name))
            {
                try
                {
                    using (File.Create(name))
                    {
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            m_fileName = name;
        }

        public bool IsConnected()
        {
            // Connection state is only whether a path is stored; Close clears it without touching
            // the file.
            return (m_fileName != null);
        }

        public void Close()
        {
            m_fileName = null;
        }

        public void Commit()
        {
        }

        public void CreateTable(BlockStorage.TableDef def)
        {
        }

        public bool TableExists(BlockStorage.TableDef def)
        {
            // The file stands for the only table, so every table is reported as present.
            return true;
        }

        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block)
        {
            Insert(def, block, true);
        }

        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange)
        {
            // BeforeChange runs before the writer lock is taken, so subscribers see the file as it
            // was.
            BeforeChange(block.Id, ModificationType.Insert);

            try
            {
                using (new ReadWriteLock(m_rwLock, WriteLock))
                {
                    // The file is rewritten with append false, so an insert replaces any block
                    // already stored rather than adding one.
                    WriteBlock(block);
                }
            }
            catch (Exception)
            {
                throw;
            }

            if (bWithAfterChange)
            {
                AfterChange(block.Id, ModificationType.Insert);
            }
        }

        public void Update(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange, ModificationType type = ModificationType.Update)
        {
            BeforeChange(block.Id, type);
            // This overload raises no events itself, so the events come only from the caller.
            Update(def, block.Items, block.Id);
            if (bWithAfterChange)
            {
                AfterChange(block.Id, type);
            }
        }

        public void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items, Id targetId)
        {
            try
            {
                using (new ReadWriteLock(m_rwLock, WriteLock))
                {
                    // The current items are read in def order with id first; if the file has too
                    // few lines for the definition, nothing is written.
                    List<BlockStorage.Block.BlockItem> updatedItems = ReadBlockItems(def);
                    if (updatedItems == null)
                    {
                        return;
                    }

                    for (int index = 0; index < updatedItems.Count; index++)
                    {
                        var readItemName = updatedItems[index].Name;
                        // Items are matched by name, so a new item with no matching column is
                        // dropped and a column with no new item keeps its stored value.
                        var matchedItem = items.Items.FirstOrDefault(item => item.Name == readItemName);
                        if (matchedItem != null)
                        {
                            updatedItems[index] = matchedItem;
                        }
                    }
                    WriteBlockItems(updatedItems);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Delete(BlockStorage.TableDef def, Id id)
        {
            BeforeChange(id, ModificationType.Delete);

            try
            {
                using (new ReadWriteLock(m_rwLock, WriteLock))
                {
                    // Opening a StreamWriter with append false truncates the file and nothing is
                    // written, so the stored block is removed whatever id is passed.
                    using (
                        StreamWriter sw = new StreamWriter(m_fileName, false, Encoding.UTF8)
                    )
                    {
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            AfterChange(id, ModificationType.Delete);
        }

        public void DeleteAllForPLCRead(BlockStorage.TableDef def)
        {
            // Passes a null id, since the whole file is cleared rather than one block; no
            // AfterChange is raised here.
            BeforeChange(null, ModificationType.Delete);

            try
            {
                using (new ReadWriteLock(m_rwLock, WriteLock))
                {
                    using (
                        StreamWriter sw = new StreamWriter(m_fileName, false, Encoding.UTF8)
                        )
                    {
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<BlockStorage.Block.BlockItems> SelectRaw(BlockStorage.TableDef qdef, List<string> cols, string tableName)
        {
            // The result holds at most one BlockItems, because the file stores one block, and it
            // is empty when the file has too few lines.
            List<BlockStorage.Block.BlockItems> blockItemList = new List<BlockStorage.Block.BlockItems>();

            try
            {
                using (new ReadWriteLock(m_rwLock, ReadLock))
                {
                    List<BlockStorage.Block.BlockItem> readItems = ReadBlockItems(qdef);
                    if (readItems != null)
                    {
                        List<BlockStorage.Block.BlockItem> items = new List<BlockStorage.Block.BlockItem>();
                        foreach (string columnName in cols)
                        {
                            // Single throws InvalidOperationException if no read item, or more
                            // than one, has the requested name; the result follows the order of
                            // cols.
                            items.Add(readItems.Single(item => item.Name == columnName));
                        }
                        blockItemList.Add(new BlockStorage.Block.BlockItems(items.ToArray()));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return blockItemList;
        }

        public int GetBlockCount(BlockStorage.TableDef def)
        {
            // An empty or missing first line means no block is stored; otherwise the file holds
            // exactly one, so the count is only 0 or 1.
            if (string.IsNullOrEmpty(FindFirstBlockId(def)))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        public int GetLastError()
        {
            // No error code is tracked; failures are thrown as exceptions.
            return 0;
        }

        public string FindFirstBlockId(BlockStorage.TableDef defTable)
        {
            try
            {
                using (new ReadWriteLock(m_rwLock, ReadLock))
                {
                    // The first line is returned as raw id text, not translated into an Id.
                    return (ReadId());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ImportBlockItemData(BlockStorage.TableDef defTable, BlockStorage.TableDef.ItemDef defItem, string blockId, string value)
        {
            try
            {
                using (new ReadWriteLock(m_rwLock, WriteLock))
                {
                    List<BlockStorage.Block.BlockItem> items = ReadBlockItems(defTable);
                    if (items == null)
                    {
                        return;
                    }

                    // Only the first item whose name equals the column name is replaced; if none
                    // matches, the items are written back unchanged.
                    for (int index = 0; index < items.Count; index++)
                    {
                        if (defItem.ColName == items[index].Name)
                        {
                            // The text is parsed by the column type, so a REAL column with
                            // non-numeric text throws FormatException from Double.Parse and the
                            // file is left unwritten.
                            items[index] = CreateBlockItem(defItem.ColType, defItem.ColName, value);
                            break;
                        }
                    }
                    WriteBlockItems(items);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string ExportBlockItemData(BlockStorage.TableDef defTable, BlockStorage.TableDef.ItemDef defItem, string blockId)
        {
            try
            {
                using (new ReadWriteLock(m_rwLock, ReadLock))
                {
                    // Single throws if the table definition has no column of that name.
                    object res = ReadBlockItems(defTable).Single(item => item.Name == defItem.ColName).GetValue();
                    // The id is stored as an Id and turned back into text. Every other column is
                    // turned into text with ToString.
                    if (defItem.ColName == "id")
                    {
                        return m_idToStringTranslator.Translate((Id)res);
                    }
                    return (res == null ? null : res.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool IsOwnThreadOpenedConnection(uint threadId)
        {
            return false;
        }

        private void WriteBlock(BlockStorage.Block block)
        {
            var items = new List<BlockStorage.Block.BlockItem>();
            // The id is put in front of the block's items so that WriteBlockItems puts it on the
            // first line.
            items.Add(new BlockStorage.Block.IdBlockItem("id", block.Id, m_translatorContext));
            items.AddRange(block.Items.Items);
            WriteBlockItems(items);
        }

        private void WriteBlockItems(List<BlockStorage.Block.BlockItem> items)
        {
            using (StreamWriter sw = new StreamWriter(m_fileName, false, Encoding.UTF8))
            {
                foreach (BlockStorage.Block.BlockItem item in items)
                {
                    if (("id" == item.Name))
                    {
                        // The id is written with no line break; every other item is preceded by
                        // one. For items id, name "A" and rate 1.5 the file reads the id text,
                        // then "A" and "1.5" on their own lines, with no trailing line break.
                        sw.Write(m_idToStringTranslator.Translate((Id)item.GetValue()));
                    }
                    else
                    {
                        sw.WriteLine();
                        // Write(object) stores the value's ToString text, which CreateBlockItem
                        // must be able to parse back for the column type.
                        sw.Write(item.GetValue());
                    }
                }
            }
        }

        private string ReadId()
        {
            using (StreamReader sr = new StreamReader(m_fileName, Encoding.UTF8))
            {
                return sr.ReadLine();
            }
        }

        /// <summary>
        /// Turns one line of text into a typed item by column type. It returns null for null text
        /// and for BLOB, INTEGER or any unknown type, since no case builds an item for them.
        /// </summary>
        private BlockStorage.Block.BlockItem CreateBlockItem(string columnType, string columnName, string columnData)
        {
            if (columnData == null)
            {
                return null;
            }

            BlockStorage.Block.BlockItem item = null;

            switch (columnType)
            {
                case "ID":
                    // Id text is mapped back to an Id through the string-to-id translator of the
                    // shared context.
                    item = new BlockStorage.Block.IdBlockItem(columnName, m_stringToIdTranslator.Translate(columnData), m_translatorContext);
                    break;
                case "TEXT":
                    item = new BlockStorage.Block.TextBlockItem(columnName, columnData);
                    break;
                case "REAL":
                    item = new BlockStorage.Block.RealBlockItem(columnName, Double.Parse(columnData));
                    break;
                case "BLOB":
                    break;
                case "INTEGER":
                    break;
            }

            return item;
        }

        private BlockStorage.TableDef MakeReadTableDef(BlockStorage.TableDef def)
        {
            // Reads always start with the id line, so an id column is added in front whenever the
            // definition does not already begin with one.
            if ("id" == def.Cols[0].ColName)
            {
                // ID列をItemDefsの先頭に持っている
                return def;
            }
            else
            {
                BlockStorage.TableDef newDef = new BlockStorage.TableDef(def);
                // The added column has type "ID", so CreateBlockItem parses the first line as an
                // id.
                newDef.Cols.Insert(0, new BlockStorage.TableDef.ItemDef("id", "ID", false, false));
                return newDef;
            }
        }

        private List<BlockStorage.Block.BlockItem> ReadBlockItems(BlockStorage.TableDef def)
        {
            List<BlockStorage.Block.BlockItem> items = new List<BlockStorage.Block.BlockItem>();

            using (StreamReader sr = new StreamReader(m_fileName, Encoding.UTF8))
            {
                BlockStorage.TableDef readTableDef = MakeReadTableDef(def);

                // The last column is found by name, so an earlier column with the same name as the
                // last one would also consume the rest of the file.
                var lastColName = readTableDef.Cols.Last().ColName;

                foreach (BlockStorage.TableDef.ItemDef colDef in readTableDef.Cols)
                {
                    // Every column but the last reads one line; the last takes the remaining text,
                    // so only the last value may span line breaks. For columns id, name and note
                    // and the file lines X, A, B and C, note gets "B" and "C" joined with the line
                    // break between them.
                    var value = (colDef.ColName != lastColName) ? sr.ReadLine() : sr.ReadToEnd();

                    if (value == null)
                    {
                        // A missing line means the file is shorter than the definition (an emptied
                        // or new file), and callers treat null as "no block". ReadToEnd returns an
                        // empty string rather than null, so only the lines before the last can
                        // trigger this.
                        return null;
                    }
                    items.Add(CreateBlockItem(colDef.ColType, colDef.ColName, value));
                }
            }

            return items;
        }
    }
}
