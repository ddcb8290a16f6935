/*
 * Keeps one ST program text as the only row of a block-storage table, optionally encrypted with a
 * password and salt looked up from the owning element, and keeps an editable document in step with
 * that row. The document is held through a weak reference and created on demand from the stored
 * text. Edits mark it as pending in m_documentStrongRef, and Save later writes that text through
 * InsertBlock or UpdateBlock. Changes reported by the storage come back through OnAfterChange,
 * which reloads the document and raises Changed. Most block reads and writes take the storage's
 * SyncRoot lock and call Open first; other members export, import, copy, relocate, decrypt or
 * merge the stored program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


using System.ComponentModel;
using System.Runtime.InteropServices;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Storage.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.ServiceBus.Managed;
using TableDef = Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    using Exception = System.Exception;
    /// <summary>
    /// Class in charge of the basic functions 
    /// and the operations of ST POU and ST file
    /// </summary>
    public partial class StStorage : IStStorage, IDisposable
    {
        #region DLL import

        /// <summary>
        /// Native window-message call, used only by CheckProgramDbCrc to notify the process's main
        /// window before it throws on a CRC mismatch.
        /// </summary>
        [DllImport("user32.dll")]
        extern public static System.IntPtr SendMessage(System.IntPtr hWnd,
                                 int msg,
                                 System.IntPtr wparam,
                                 System.IntPtr lparam);

        #endregion

        #region Merge定義
        /// <summary>
        /// One parsed merge instruction. The Src fields are inclusive zero-based line indices into
        /// the program currently stored here. The Dst fields index the lines of the program being
        /// merged in. nArgNumber is the instruction's 1-based position in the argument list and is
        /// the last sort tiebreaker.
        /// </summary>
        private struct StMergeInfo
        {
            public MergeEditType eEditType;
            public int nSrcStart;
            public int nSrcEnd;
            public int nDstStart;
            public int nDstEnd;
            public int nArgNumber;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="type"></param>
            /// <param name="src"></param>
            /// <param name="dst"></param>
            /// <param name="number"></param>
            public StMergeInfo(MergeEditType type, List<int> src, List<int> dst, int number)
            {
                // Both lists must hold at least two entries. posSplit returns an empty list for a
                // position it cannot parse; src[0] then throws, and MergePouData turns that into a
                // StStorageException.
                eEditType = type;
                nSrcStart = src[0];
                nSrcEnd = src[1];
                nDstStart = dst[0];
                nDstEnd = dst[1];
                nArgNumber = number;
            }
        }

        /// <summary>
        /// The declaration order matters: the merge sort compares these as integers, so at an equal
        /// start line Insert (0) comes before Delete (1), and Delete comes before Change (2).
        /// </summary>
        private enum MergeEditType
        {
            Insert,
            Delete,
            Change,
            Unknown
        }
        #endregion

        #region Properties

        /// <summary>
        /// Database file path handed to every Open call. ChangeStorageType repoints it, and
        /// SetStBlock may delete this file and recreate it.
        /// </summary>
        protected string m_databaseName;
        protected TableDef m_tableDef;
        protected OrderedBlockStorage m_orderedBlockStorage;
        /// <summary>
        /// Non-null means the document holds text not yet written to the table. IsModified reports
        /// this, and Save and OnAfterChange clear it.
        /// </summary>
        protected IDocument m_documentStrongRef;
        protected object m_indexingData;
        /// <summary>
        /// Passed into each new StDocument. It is refreshed from document indexing results and
        /// dropped when AutoSyncWithLabel is switched off.
        /// </summary>
        protected object m_labelSpanIndicator;
        /// <summary>
        /// Set at the end of Dispose. OnSyntaxErrors checks it so late callbacks are not raised.
        /// </summary>
        protected bool m_bDisposed;

        /// <summary>
        /// Program text stored when GetStBlock finds the table empty.
        /// </summary>
        protected readonly string m_init_program = ";";
        /// <summary>
        /// The document can be collected while nothing else holds it, and is then rebuilt from the
        /// database. The WeakReference object also serves as the lock guarding document creation
        /// and lookup.
        /// </summary>
        protected WeakReference m_documentWeakRef = new WeakReference(null);

        private bool m_autoSyncWithLabel = true;

        protected TranslatorContext m_TranslatorContext = new EntityTranslatorContext();
        /// <summary>
        /// Copied to the first document CreateDocument builds, then cleared, so documents created
        /// later start with indexing change disabled.
        /// </summary>
        private bool indexingDataChangeEnabled = true;

        /// <summary>
        /// Default table name
        /// </summary>
        protected static string SatitcTableName
        {
            get { return "StBlocks"; }
        }

        /// <summary>
        /// Table name
        /// </summary>
        protected virtual string TableName
        {
            // CreateDef uses this in the constructor, so an override changes which table the
            // instance reads and writes.
            get { return SatitcTableName; }
        }

        /// <summary>
        /// Get RelationData
        /// </summary>
        public object RelationData { get; protected set; }

        /// <summary>
        /// Get DataflowRelationData
        /// </summary>
        public object DataflowRelationData { get; protected set; }

        /// <summary>
        /// Get IndexerKey
        /// </summary>
        public string IndexerKey { get; protected set; }

        /// <summary>
        /// Set autosync label's bit device cell changes with device cell changes.
        /// </summary>
        public bool AutoSyncWithLabel
        {
            set
            {
                // Acts only on an actual change of value.
                if (value != m_autoSyncWithLabel)
                {
                    m_autoSyncWithLabel = value;
                    if (!value)
                    {
                        // Turning sync off discards the label span indicator, so a document
                        // created afterwards starts without one.
                        m_labelSpanIndicator = null;
                    }

                    lock (m_documentWeakRef)
                    {
                        IDocument doc = m_documentWeakRef.Target as IDocument;
                        if (doc != null)
                        {
                            doc.AutoSyncWithLabel = m_autoSyncWithLabel;
                        }
                        else
                        {
                            // With no live document, one is created; CreateDocument copies
                            // m_autoSyncWithLabel into it, so the new value still takes effect.
                            doc = GetDocument();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Occured an event when ST Program Changed
        /// </summary>
        public virtual event StStorageEventHandler Changed = delegate { };
        /// <summary>
        /// Occured an event when ST Symbols Changed
        /// </summary>
        public virtual event EventHandler IndexingDataChanged = delegate { };
        /// <summary>
        /// OccURED AN EVENT WHEN ST SYNTAX ERRORS
        /// </summary>
        public virtual event StStorageEventHandler SyntaxErrors = delegate { };

        /// <summary>
        /// Set from the document's HasSyntaxErrors whenever Document_IndexingDataChanged accepts
        /// new indexing results.
        /// </summary>
        public bool HasSyntaxErrors { get; set; }
        /// <summary>
        /// CrcUpdateRequested Event Handler　
        /// </summary>
        public virtual event StStorageEventHandler CrcUpdateRequested = delegate { };
        /// <summary>
        /// QueryDeviceOrLabel Event Handler　
        /// </summary>
        public virtual event QueryDeviceOrLabelEventHandler QueryDeviceOrLabel = delegate { };
        /// <summary>
        ///  QueryArgumentList Event Handler　
        /// </summary>
        public virtual event QueryArgumentListEventHandler QueryArgumentList = delegate { };
        /// <summary>
        /// Gets StDocument
        /// </summary>
        /// <returns></returns>
        protected IDocument GetDocument()
        {
            IDocument doc = null;
            // Lookup and creation share one lock, so two concurrent callers cannot each build a
            // separate document for the same storage.
            lock (m_documentWeakRef)
            {
                doc = m_documentWeakRef.Target as IDocument;
                if (doc == null)
                {
                    doc = CreateDocument();
                }
            }
            return doc;
        }
        #endregion

        #region ICodeModifying Members
        /// <summary>
        /// Creates a document
        /// </summary>
        /// <returns></returns>
        protected virtual IDocument CreateDocument()
        {
            // create writable document
            StDocument doc = new StDocument(this.ElementId, GetProgramSourceFromDb(),
                m_labelSpanIndicator);
            // TextChanged marks the document as pending. SavePointChanged writes it without
            // committing. IndexingDataChanged copies analysis results into this storage.
            doc.TextChanged += new EventHandler(Document_TextChanged);
            doc.SavePointChanged += new EventHandler(Document_SavePointChanged);

            doc.IndexingDataChanged += new EventHandler(Document_IndexingDataChanged);

            //set the need evnet
            doc.QueryDeviceOrLabel += delegate(object s, QueryDeviceOrLabelEventArgs e)
            {
                // Raised again with this storage as sender, so subscribers of the storage receive
                // queries coming from the document.
                QueryDeviceOrLabel(this, e);
            };

            doc.QueryArgumentList += delegate(object s, QueryArgumentListEventArgs e)
            {
                QueryArgumentList(this, e);
            };

            doc.AutoSyncWithLabel = m_autoSyncWithLabel;

            doc.SetConfigFile("STLanguage");// Editor XML Configuration File 분리
            // The weak reference is filled only after all handlers and settings are attached, so
            // GetProgramSource and RemoveLineIndicators never see a half-configured document.
            m_documentWeakRef.Target = doc;

            // setting line modifed marking
            SetLineModificationMarking();

            // inherits only at the first time.
            doc.IndexingDataChangeEnabled = indexingDataChangeEnabled;
            // After the first document, any replacement created after garbage collection starts
            // with IndexingDataChangeEnabled false.
            indexingDataChangeEnabled = false;

            return doc;
        }
        /// <summary>
        /// Check line modified on Text Editor
        /// </summary>
        public virtual bool IsModified
        {
            // True from a document text change or save point until Save writes the text or
            // OnAfterChange discards it.
            get { return m_documentStrongRef != null; }
        }
        /// <summary>
        /// Get Text Editor
        /// </summary>
        public virtual object DataSource
        {
            // Reading this creates the document if none is alive.
            get { return this.GetDocument().DataSource; }
        }
        /// <summary>
        /// Get/Set ElementId 
        /// </summary>
        public virtual ulong ElementId { set; get; }

        /// <summary>
        /// Get/Set IndexingData
        /// </summary>
        public virtual object IndexingData
        {
            get
            {
                return m_indexingData;
            }
            // Besides storing the value, every assignment sends a symbol "Generate" request and
            // raises IndexingDataChanged, including the assignment in the constructor.
            set
            {
                //store strong reference
                m_indexingData = value;
                string id = "Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework";
                Dictionary<string, string> abstractArgs = new Dictionary<string, string>();
                abstractArgs["Command"] = "Generate";
                abstractArgs["IndexerKey"] = IndexerKey;
                // The element id is sent in uppercase hexadecimal; for example, ElementId 255 is
                // sent as "FF".
                abstractArgs["Indexable"] = this.ElementId.ToString("X");
                abstractArgs["IndexingDataChanged"] = "IndexingDataChanged";
                // Sent asynchronously; the setter does not wait for the request to be processed.
                new BackgroundScheduler().ASyncSendRequest(id, abstractArgs);
                this.IndexingDataChanged(this, new EventArgs());
            }
        }
        #endregion

        #region Events

        public virtual void OnChanged(Dictionary<string, string> args)
        {
            // The argument dictionary is passed through unchanged as the event data. Internal
            // callers pass a single "ProgramSource" entry.
            Changed(this, args);
        }

        private void Document_SavePointChanged(object sender, EventArgs e)
        {
            // If no pending document is recorded yet, the sender becomes the pending one, so the
            // Save(false) below writes its current text instead of doing nothing.
            if (m_documentStrongRef == null)
            {
                IDocument doc = sender as IDocument;
                if (doc != null)
                {
                    m_documentStrongRef = doc;
                }
            }
            // Writes to the table but does not commit; committing is left to Close, Save() or
            // Commit.
            this.Save(false);
        }
        /// <summary>
        /// Occured an event when Program Syntax Error
        /// </summary>
        public virtual void OnSyntaxErrors()
        {
            if (!m_bDisposed)   //disposing중에 발생한 콜백 무시 #7489
            {
                SyntaxErrors(this, new Dictionary<string, string>());
            }
        }

        /// <summary>
        /// OnAfterIns/Update/Delete event
        /// </summary>
        /// <param name="type"></param>
        protected virtual void OnAfterChange(Id blockID, ModificationType type)
        {
            // Block ID移送エラー都合と呼出し動作要件から CRC更新処理は最先行
            CrcUpdateRequested(this, new Dictionary<string, string>());

            // Restore changes stop after the CRC update request: the document is not reloaded and
            // Changed is not raised.
            switch (type)
            {
                case ModificationType.Restore:
                    return;
                default:
                    break;
            }

            // Any unsaved document edits are dropped, because the table now holds the
            // authoritative text.
            m_documentStrongRef = null;

            IDocument doc = m_documentWeakRef.Target as IDocument;
            if (doc != null)
            {
                string pgmSrc = this.GetProgramSourceFromDb();

                // If the document already shows the stored text, Changed is not raised.
                if (pgmSrc == doc.Text)
                {
                    return;
                }

                doc.Text = pgmSrc;
            }
            else
            {
                // With no live document there is nothing to refresh, and no Changed event is
                // raised.
                return;
            }

            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("ProgramSource", "ProgramSource");
            this.OnChanged(args);

        }

        /// <summary>
        /// Event Handler When Changed Text with StDocument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Document_TextChanged(object sender, EventArgs e)
        {
            IDocument doc = sender as IDocument;
            // Every text edit turns semantic parsing back on for the document that raised it.
            doc.SemanticParsingEnabled = true;

            // Records the edited document as pending so that the next Save writes its text.
            m_documentStrongRef = doc;

            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("ProgramSource", "ProgramSource");
            this.OnChanged(args);
        }

        /// <summary>
        /// Event Handler When Changed IndexigingData with StDocument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Document_IndexingDataChanged(object sender, EventArgs e)
        {

            IIndexingDocument doc = sender as IIndexingDocument;
            // When symbol data change is enabled, all analysis results are copied in. Assigning
            // IndexingData then issues the symbol request and raises IndexingDataChanged itself;
            // otherwise only the event is forwarded.
            if (doc.IsSymbolDataChangeEnabled)
            {
                this.HasSyntaxErrors = doc.HasSyntaxErrors;
                this.RelationData = doc.RelationData;
                this.DataflowRelationData = doc.DataflowRelationData;
                this.IndexingData = doc.IndexingData;
                this.m_labelSpanIndicator = doc.LabelSpanIndicator;
            }
            else
            {
                this.IndexingDataChanged(this, new EventArgs());
            }
        }

        #endregion

        #region IStStorage Members

        /// <summary>
        /// Saves member a variable to database since the committing time have arrived
        /// </summary>
        public virtual void Commit()
        {
            try
            {
                // Commits only while a connection is open, so calling it when closed does nothing.
                // Any failure is reported as an UnexpectedException StStorageException.
                if (m_orderedBlockStorage.IsConnected())
                {
                    m_orderedBlockStorage.Commit();
                }
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        #endregion

        #region IClosableObject Members

        /// <summary>
        /// Create a ST Storage's instance
        /// </summary>
        /// <param name="blockStorage"></param>
        /// <param name="databaseName"></param>
        /// <param name="elemId"></param>
        /// <param name="indexerKey"></param>
        public StStorage(IBlockStorage blockStorage, string databaseName, ulong elemId, string indexerKey)
        {

            try
            {
                // Sets up the in-memory indexing and relation dictionaries first, then resolves
                // the table definition, opens the database and creates the table if it is missing.
                this.IndexerKey = indexerKey;
                IndexingData = new Dictionary<ulong, Tuple<string, int, int, int, int>>();
                RelationData = new Dictionary<ulong, Dictionary<string, List<ulong>>>();
                DataflowRelationData = new Dictionary<ulong, Dictionary<string, List<ulong>>>();

                this.ElementId = elemId;
                //Guid Instance
                GuidIdHandler.ActivateGenerator();
                GuidIdHandler.ActivateTranslator();

                //labelspan Instance
                LabelIdHandler.ActivateTranslator();

                m_databaseName = databaseName;


                m_tableDef = CreateDef(TableName);

                m_orderedBlockStorage = new OrderedBlockStorage(blockStorage);

                // Open and the table-existence check run under the storage lock, so another user
                // of the same storage cannot interleave between them.
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();

                    if (!blockStorage.TableExists(m_tableDef))
                    {
                        this.CreateTable();
                    }
                }


                // Subscribed only after the table exists, so writes made while constructing do not
                // reach OnAfterChange.
                m_orderedBlockStorage.AfterChangeHandler += this.OnAfterChange;
            }
            catch (OutOfMemoryException)
            {
                // Any failure closes the storage, which saves and commits first, before the error
                // is raised again as a StStorageException with a code.
                this.Close();
                throw new StStorageException { Code = StStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                this.Close();
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        protected static TableDef CreateDef(string tableName)
        {
            // Starts from the ordered-storage base definition and adds one TEXT column, named by
            // StBlock.DataColumn, that holds the program text.
            TableDef tableDef = OrderedBlockStorage.CreateDef(
                new TableDef(tableName));
            tableDef.Cols.Add(new TableDef.ItemDef(StBlock.DataColumn, "TEXT", false, false));

            return tableDef;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~StStorage()
        {
            // Only marks the instance disposed; the database is not closed from the finalizer.
            this.Dispose(false);
        }

        /// <summary>
        /// To delete an instance
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            //we already call resource dispose,
            //so despose memory resource by system
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementation of dispose operaion
        /// </summary>
        /// <param name="bDisposing">true: invoked Dispose methodfalse: invoked from Destructor</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // Repeated calls do nothing.
            if (m_bDisposed)
            {
                return;
            }

            // Only an explicit Dispose closes the storage, which saves any pending document text
            // and commits. It then clears the document reference and detaches and disposes the
            // storage.
            if (bDisposing)
            {
                // dispose managed objects
                this.Close();

                //**********************************
                // No more events
                m_documentWeakRef.Target = null;
                if (m_orderedBlockStorage != null)
                {
                    m_orderedBlockStorage.AfterChangeHandler -= this.OnAfterChange;
                    m_orderedBlockStorage.Dispose();
                    m_orderedBlockStorage = null;
                }
                //**********************************
            }

            // dispose unmanaged objects
            m_bDisposed = true;
        }

        /// <summary>
        /// open a ST database file
        /// </summary>
        public virtual void Open()
        {
            try
            {
                // Every block read or write calls this before touching the table. Errors from the
                // storage are reported as UnexpectedException.
                m_orderedBlockStorage.Open(m_databaseName);
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Create a ST database table
        /// </summary>
        protected virtual void CreateTable()
        {
            try
            {
                // Monitor locks are re-entrant, so calling this from the constructor while its
                // lock is held is allowed. The new table is committed right away.
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();

                    //create table
                    m_orderedBlockStorage.CreateTable(m_tableDef);

                    this.Commit();
                }
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// To save a ST database
        /// </summary>
        public virtual void Close()
        {
            try
            {
                //Save nd Commit
                this.Save(true);
                m_orderedBlockStorage.Close();
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }

        }

        #endregion

        #region Common domain

        /// <summary>
        /// Get a ST program source
        /// </summary>
        /// <returns></returns>
        public virtual string GetProgramSource()
        {
            // Prefers the live document, so unsaved edits are returned. If no document is alive,
            // reads the table without creating a document.
            IDocument doc = m_documentWeakRef.Target as IDocument;
            if (doc != null)
            {
                return doc.Text;
            }
            return this.GetProgramSourceFromDb();
        }

        /// <summary>
        /// Set a ST program source
        /// </summary>
        /// <param name="stProgram"></param>
        public virtual void SetProgramSource(string stProgram)
        {
            // Creates the document if needed and re-enables its indexing change before replacing
            // the text.
            IDocument doct = this.GetDocument();
            doct.IndexingDataChangeEnabled = true;
            doct.Text = stProgram;
            // Writes only if the document is marked pending, for example by its TextChanged
            // handler. Nothing is committed here.
            this.Save(false);

            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("ProgramSource", "ProgramSource");
            this.OnChanged(args);
        }

        /// <summary>
        /// Get a ST program source from  database
        /// </summary>
        /// <returns></returns>
        protected virtual string GetProgramSourceFromDb()
        {

            // Null when the element cannot be found. For an empty table, GetStBlock inserts and
            // returns the initial ";" program.
            StBlock stBlock = GetStBlock();
            if (stBlock == null)
            {
                return null;
            }
            return stBlock.Data;
        }

        /// <summary>
        /// Save a ST Document 
        /// </summary>
        /// <param name="commit"></param>
        protected virtual bool Save(bool commit)
        {
            // Does nothing unless a document is pending. Otherwise its text becomes the block's
            // data: a new block is inserted when GetStBlock returns null, and the existing one is
            // updated when it does not.
            if (m_documentStrongRef != null)
            {
                IDocument doc = m_documentStrongRef;
                StBlock block = this.GetStBlock();
                if (block == null)
                {
                    block = new StBlock { Data = doc.Text };
                    this.InsertBlock(block);
                }
                else
                {
                    block.Data = doc.Text;
                    this.UpdateBlock(block);
                }
                m_documentStrongRef = null;
            }
            // The pending flag is cleared before committing, so a failed commit does not cause the
            // same text to be written again later.
            if (commit)
            {
                this.Commit();
            }
            return true;
        }

        /// <summary>
        /// To save a ST program
        /// </summary>
        /// <returns></returns>
        public virtual bool Save()
        {
            return this.Save(true);
        }

        /// <summary>
        /// To reset a ST program database_id
        /// </summary>
        public virtual void RenumberBlockId()
        {
            // Gives every stored row a newly generated block id. Each row is updated by its old
            // id, then a CRC update is requested and the change is committed, all under the
            // storage lock.
            try
            {
                // Backup DB table information
                List<string> cols = new List<string>();
                cols.Add("id");
                foreach (TableDef.ItemDef col in m_tableDef.Cols)
                {
                    cols.Add(col.ColName);
                }

                // Recreation of BackupDB table information
                TableDef srcTableDef = new TableDef(m_tableDef.TableName);
                // Adds an explicit "id" column of type ID ahead of the defined columns, so the raw
                // select also returns each row's block id.
                srcTableDef.Cols.Add(new TableDef.ItemDef("id", "ID"));
                srcTableDef.Cols.AddRange(m_tableDef.Cols);

                lock (this.m_orderedBlockStorage.SyncRoot)
                {
                    //Open
                    this.Open();

                    //Query DB
                    foreach (BlockStorage.Block.BlockItems item in this.m_orderedBlockStorage.SelectRaw(
                        srcTableDef, cols, m_tableDef.TableName))
                    {

                        //Update DB
                        this.m_orderedBlockStorage.Update(m_tableDef, new BlockStorage.Block.BlockItems(
                            new BlockStorage.Block.BlockItem[] 
                            {new BlockStorage.Block.IdBlockItem(
                                StBlock.IdColumn,IdGenerator.Instance.Generate(),
                                this.m_TranslatorContext)}), item.GetItemValue(StBlock.IdColumn) as Id);
                    }

                    //Call CrcUpdateRequest
                    this.CrcUpdateRequested(this, new Dictionary<string, string>());

                    //Commit UPDATE REQUEST
                    this.Commit();
                }
            }
            catch (StStorageException exception)
            {
                // StStorageException passes through with its code; out-of-memory and any other
                // error are mapped to their own codes.
                throw exception;
            }
            catch (OutOfMemoryException)
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        #endregion

        #region Label

        /// <summary>
        /// Updates LINE spans.
        /// </summary>
        /// <param name="elemId">Specifies the element ID.</param>
        /// <param name="before">Specifies the label name map before the changes.</param>
        /// <param name="after">Specifies the label name map after the changes.</param>
        public virtual object OnLabelChanged(ulong elemId,
            Dictionary<int, string> before, Dictionary<int, string> after,
            Dictionary<int, string> check)
        {
            // Creates the document if needed and returns whatever the document reports for the
            // label change.
            return this.GetDocument().OnLabelChanged(elemId, before, after, check);
        }

        public virtual void RemoveLineIndicators(HashSet<string> names)
        {
            // Affects only a live document; none is created just to remove indicators.
            lock (m_documentWeakRef)
            {
                var doc = m_documentWeakRef.Target as IDocument;
                if (doc != null)
                {
                    doc.RemoveLineIndicators(names);
                }
            }
        }

        #endregion

        #region Block

        /// <summary>
        /// Removes Block.
        /// </summary>
        /// <param name="blockID"></param>
        public virtual void DeleteBlock(Id blockID)
        {
            try
            {
                // Deletes by block id under the storage lock. The change is not committed here.
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();
                    m_orderedBlockStorage.Delete(m_tableDef, blockID);
                }
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Gets block.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual StBlock GetStBlock()
        {
            string password, salt;

            // Returns null when the owning element cannot be found.
            if (!GetCryptPasswordAndSalt(out password, out salt))
            {
                return null;
            }

            return GetStBlock(password, salt);
        }

        /// <summary>
        /// Gets block.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual StBlock GetStBlock(string password, string salt)
        {
            try
            {
                // ProgramDB CRCチェック
                CheckProgramDbCrc();

                List<BlockStorage.Block.BlockItems> blocks = null;
                //backup DBのテーブル情報をリストに格納する
                List<string> cols = new List<string>();
                cols.Add("id");
                foreach (TableDef.ItemDef col in m_tableDef.Cols)
                {
                    cols.Add(col.ColName);
                }

                //backup DBのテーブル情報を再構成する
                TableDef srcTableDef = new TableDef(m_tableDef.TableName);
                srcTableDef.Cols.Add(new TableDef.ItemDef("id", "ID"));
                srcTableDef.Cols.AddRange(m_tableDef.Cols);

                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();

                    //Query
                    blocks = m_orderedBlockStorage.SelectRaw(srcTableDef, cols, m_tableDef.TableName);

                    // The table must hold at most one row. More than one is an error, and none
                    // causes the initial ";" program to be inserted and returned with its new id.
                    if (blocks.Count > 1)
                    {
                        throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
                    }
                    else if (blocks.Count == 0)
                    {
                        StBlock block = new StBlock() { Data = m_init_program };
                        // Uses the overload that looks up the element's password again, so the
                        // initial program is stored encrypted whenever the element has a password.
                        InsertBlock(block);
                        return block;
                    }

                    string data = blocks[0].GetItemValue(StBlock.DataColumn) as string;
                    // An empty or null password means the stored text is plain, so it is returned
                    // as read.
                    if (!string.IsNullOrEmpty(password))
                    {
                        string outdata = string.Empty;
                        Mileria.GXW3.Utility.Managed.Crypto.DecryptData(data, password, salt, ref outdata);
                        data = outdata;
                    }

                    return new StBlock
                    {
                        Id = blocks[0].GetItemValue(StBlock.IdColumn) as Id,
                        Data = data
                    };
                }
            }
            catch (StStorageException exception)
            {
                throw exception;
            }
            catch (OutOfMemoryException)
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Sets block.
        /// </summary>
        /// <param name="controlRecord"></param>
        protected void SetStBlock(StBlock stBlock)
        {
            string password, salt;

            // If the owning element cannot be found, nothing is written.
            if (!GetCryptPasswordAndSalt(out password, out salt))
            {
                return;
            }

            SetStBlock(stBlock, password, salt);
        }

        /// <summary>
        /// Sets block.
        /// </summary>
        /// <param name="controlRecord"></param>
        protected void SetStBlock(StBlock stBlock, string password, string salt)
        {
            try
            {
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();
                    //万が一GetうまくいったがSetで失敗或いはIDが一致しなくて
                    //ブロック数が誤った場合、削除して再生成
                    //GetBlock成功とはテーブル存在でIDもの指定だけの
                    if (m_orderedBlockStorage.BaseBlockStorage.TableExists(m_tableDef))
                    {
                        if (0 < m_orderedBlockStorage.BaseBlockStorage.GetBlockCount(m_tableDef))
                        {
                            this.Close();
                            System.IO.File.Delete(m_databaseName);
                            this.Open();
                            this.CreateTable();
                        }
                    }
                    else
                    {
                        this.CreateTable();
                    }

                    //insert new record
                    string data = stBlock.Data;
                    if (!string.IsNullOrEmpty(password))
                    {
                        string outdata = string.Empty;
                        Mileria.GXW3.Utility.Managed.Crypto.EncryptData(data, password, salt, ref outdata);
                        data = outdata;
                    }

                    // Unlike InsertBlock, this keeps the caller's block id and always uses
                    // position 1.
                    this.m_orderedBlockStorage.Insert(m_tableDef, new BlockStorage.Block(stBlock.Id,
                        new BlockStorage.Block.BlockItem[] {
                        new BlockStorage.Block.RealBlockItem("pos",1),
                        new BlockStorage.Block.TextBlockItem(StBlock.DataColumn,data)}), false);


                    //Call CrcUpdateRequest
                    this.CrcUpdateRequested(this, new Dictionary<string, string>());

                    // Commits straight through the ordered storage inside the lock, after asking
                    // for the CRC update.
                    m_orderedBlockStorage.Commit();
                }
            }
            catch (StStorageException exception)
            {
                throw exception;
            }
            catch (OutOfMemoryException)
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Updates block pos.
        /// </summary>
        /// <param name="prevId"></param>
        /// <param name="id"></param>
        public virtual void UpdateBlock(StBlock block)
        {
            string password, salt;

            // If the owning element cannot be found, nothing is updated.
            if (!GetCryptPasswordAndSalt(out password, out salt))
            {
                return;
            }
            UpdateBlock(block, password, salt);
        }

        /// <summary>
        /// Updates block pos.
        /// </summary>
        /// <param name="prevId"></param>
        /// <param name="id"></param>
        public virtual void UpdateBlock(StBlock block, string password, string salt,
            ModificationType modificationType = ModificationType.Update)
        {
            try
            {
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();
                    //Update
                    string data = block.Data;
                    // Text is encrypted only when a password is set, matching the decryption rule
                    // in GetStBlock.
                    if (!string.IsNullOrEmpty(password))
                    {
                        string outdata = string.Empty;
                        Mileria.GXW3.Utility.Managed.Crypto.EncryptData(data, password, salt, ref outdata);
                        data = outdata;
                    }
                    // Updates the data column of the row with block.Id. The modification type
                    // reaches OnAfterChange, which the constructor registers and which skips the
                    // document reload for Restore.
                    this.m_orderedBlockStorage.Update(m_tableDef, new BlockStorage.Block(block.Id,
                        new BlockStorage.Block.BlockItem[] {
                        new BlockStorage.Block.TextBlockItem(StBlock.DataColumn,data)}),
                        modificationType);
                }
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Inserts block.
        /// </summary>
        /// <param name="stParameters"></param>
        public virtual void InsertBlock(StBlock block)
        {
            string password, salt;

            // If the owning element cannot be found, nothing is inserted and block.Id is left
            // unchanged.
            if (!GetCryptPasswordAndSalt(out password, out salt))
            {
                return;
            }
            InsertBlock(block, password, salt);
        }

        /// <summary>
        /// Inserts block.
        /// </summary>
        /// <param name="stParameters"></param>
        public virtual void InsertBlock(StBlock block, string password, string salt)
        {
            try
            {
                //ブロックID生成
                Id blockId = IdGenerator.Instance.Generate();

                //初期値設定
                double pos = 1;

                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();

                    //登録データ作成
                    string data = block.Data;
                    if (!string.IsNullOrEmpty(password))
                    {
                        string outdata = string.Empty;
                        Mileria.GXW3.Utility.Managed.Crypto.EncryptData(data, password, salt, ref outdata);
                        data = outdata;
                    }

                    //Insert
                    this.m_orderedBlockStorage.Insert(m_tableDef, new BlockStorage.Block(blockId,
                        new BlockStorage.Block.BlockItem[] {
                        new BlockStorage.Block.RealBlockItem("pos",pos),
                        new BlockStorage.Block.TextBlockItem(StBlock.DataColumn,data)}));

                    // The caller's block receives the generated id only after the insert succeeds.
                    // The insert is not committed here.
                    block.Id = blockId;
                }
            }
            catch
            {
                throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
            }
        }

        #endregion

        #region Export Function

        public virtual bool ExistsDatabase()
        {
            // Always reports true; the database file is not checked.
            return true;
        }

        //共有メモリインスタンス格納用変数
        protected SharedMemory m_mmap;

        /// <summary>
        /// 共有メモリにエクスポートするメソッド
        /// </summary>
        /// <param name="iRecreate"></param>
        /// <returns></returns>
        public bool ExportFile(string szDatabaseName, string szFilePath)
        {
            // Writes four parts to shared memory backed by the given file path, one per line:
            // element id, table name, block id as text, and program text. ImportFile reads this
            // same layout.
            try
            {
                // 共有メモリ及びUTF16LE の出力ストリーム作成
                m_mmap = new SharedMemory(szFilePath);
                using (SharedMemory.MemoryMappedStreamWriter writer = m_mmap.StreamWriter)
                {
                    IdToStringTranslator idToStr = new IdToStringTranslator(m_TranslatorContext);

                    // 図形博ブロック情報を取得する
                    StBlock block = this.GetStBlock(string.Empty, string.Empty);

                    //　文字列を共有メモリに書く
                    writer.WriteLine(ElementId);        // ElementID
                    writer.WriteLine(m_tableDef.TableName); // テーブル名
                    writer.WriteLine(idToStr.Translate(block.Id));  // ブロックID
                    writer.WriteLine(block.Data);       // データ

                    writer.Close();
                }
            }
            catch
            {
                // Any failure is reported as false. m_mmap keeps the most recent SharedMemory
                // until ReleaseExportedFile disposes it.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 共有メモリを開放するメソッド
        /// </summary>
        /// <param name="stParameters"></param>
        /// <returns></returns>
        public bool ReleaseExportedFile()
        {
            // Meant to follow a call to ExportFile, whose shared memory it disposes.
            m_mmap.Dispose();
            return true;
        }

        /// <summary>
        /// 共有メモリからインポートするメソッド
        /// </summary>
        /// <param name="iRecreate"></param>
        /// <returns></returns>
        public bool ImportFile(string szDatabaseName, string szFilePath)
        {
            try
            {
                // Reads the ExportFile layout: two header lines are skipped, the third is the
                // block id, and all remaining lines form the program. The false argument turns off
                // byte-order-mark detection.
                using (System.IO.StreamReader Sr = new System.IO.StreamReader(szFilePath, false))
                {
                    StringToIdTranslator strToId = new StringToIdTranslator(m_TranslatorContext);

                    //ElementIDの読み飛ばし
                    Sr.ReadLine();
                    //テーブル名の読み飛ばし
                    Sr.ReadLine();
                    //ブロックID変換
                    string strId = Sr.ReadLine();

                    //受取データ取得
                    string loadData = "";
                    string strLine = "";
                    bool firstLine = true;
                    while ((strLine = Sr.ReadLine()) != null)
                    {
                        // The first line is added without a separator and later lines are joined
                        // with CRLF. For example, lines "A" and "B" become "A\r\nB". A final line
                        // ending in the file is not kept.
                        if ("" == loadData && firstLine != false)
                        {
                            loadData += strLine;
                        }
                        else
                        {
                            loadData += "\r\n" + strLine;
                        }
                        firstLine = false;
                    }


                    //取得データからブロック作成
                    StBlock stBlock = new StBlock();
                    stBlock.Id = (strToId.Translate(strId));
                    stBlock.Data = loadData;

                    //書戻し
                    if (!this.LocalRestoreBlock(stBlock))
                    {
                        return false;
                    }
                    Sr.Close();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ブロック情報を再構成する
        /// </summary>
        /// <param name="stBlock"></param>
        /// <returns></returns>
        private bool LocalRestoreBlock(StBlock stBlock)
        {
            try
            {
                //1>データベースを開いて編集テーブルをクリア
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();
                    m_orderedBlockStorage.DeleteAllForPLCRead(m_tableDef);
                    this.Close();
                }
            }
            catch
            {
                //クリアはエラーを無視
            }

            try
            {
                //パラメーター作成
                double pos = 1;

                //2>データベースを開いて編集テーブルに登録
                lock (m_orderedBlockStorage.SyncRoot)
                {
                    this.Open();

                    // Second phase: the block is inserted with its own id, position 1 and
                    // unencrypted data, then committed. The storage is left closed.
                    this.m_orderedBlockStorage.Insert(m_tableDef, new BlockStorage.Block(stBlock.Id,
                        new BlockStorage.Block.BlockItem[] {
                        new BlockStorage.Block.RealBlockItem("pos",pos),
                        new BlockStorage.Block.TextBlockItem(StBlock.DataColumn,stBlock.Data)}));

                    this.Commit();

                    this.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region インポート/エクスポート関連メソッド

        /// <summary>
        /// 保存指定されたデータベースファイルからデータを転送する
        /// </summary>
        /// <param name="srcFileName"></param>
        /// <param name="srcFileArchive"></param>
        /// <returns></returns>
        public bool CopyFileData(string srcFileName, bool srcFileArchive)
        {
            // Refuses to run while this storage's connection is open, returning false without
            // touching either database.
            if (this.m_orderedBlockStorage.BaseBlockStorage.IsConnected())
            {
                return false;
            }

            lock (m_orderedBlockStorage.SyncRoot)
            {
                try
                {
                    StBlock block = null;

                    // The source file is read through a separate storage using this instance's
                    // translator context. The archive flag selects that storage's type.
                    using (OrderedBlockStorage bs =
                        new OrderedBlockStorage(new BlockStorageController(this.m_TranslatorContext, srcFileArchive)))
                    {

                        //テーブルを開く
                        bs.Open(srcFileName);

                        // backup DBのテーブル情報をリストに格納
                        BlockStorage.Block.BlockItems gItem = null;
                        TableDef srcTableDef = new TableDef(m_tableDef.TableName);
                        srcTableDef.Cols.Add(new TableDef.ItemDef("id", "ID"));
                        srcTableDef.Cols.AddRange(m_tableDef.Cols);
                        List<string> cols = new List<string>();
                        cols.AddRange(srcTableDef.Cols.Select(col => col.ColName));
                        // Only the first row is read, and it is not decrypted. An empty source
                        // table throws, which returns false.
                        gItem = bs.SelectRaw(srcTableDef, cols, srcTableDef.TableName).First();

                        //取得データからブロック作成
                        block = new StBlock
                        {
                            Id = gItem.GetItemValue(StBlock.IdColumn) as Id,
                            Data = gItem.GetItemValue(StBlock.DataColumn) as string
                        };

                        bs.Close();
                    }

                    // SetStBlock encrypts with this element's password, replaces the local table
                    // content and commits.
                    this.SetStBlock(block);
                }
                catch (Exception)
                {
                    return false;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    // Runs on success and on failure, so the storage always ends closed.
                    this.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// ブロックタイプ保存先変更
        /// </summary>
        /// <param name="srcFileName"></param>
        /// <param name="srcFileArchive"></param>
        /// <returns></returns>
        public virtual bool ChangeStorageType(string changeFileName, bool changeFileArchive,
            string oldPassword, string oldSalt,
            string newPassword, string newSalt)
        {
            lock (m_orderedBlockStorage.SyncRoot)
            {
                string backupName = string.Empty;

                try
                {
                    //接続状態なら一回閉じる
                    if (this.m_orderedBlockStorage.BaseBlockStorage.IsConnected())
                    {
                        // The block is read with the old credentials; GetStBlock reopens the
                        // connection itself under the same lock.
                        this.Close();
                    }

                    StBlock stBlock = GetStBlock(oldPassword, oldSalt);

                    //ブロックストレージを変更する
                    if (!(this.m_orderedBlockStorage.BaseBlockStorage as BlockStorageController).ChangeBlockStorageType(changeFileArchive))
                    {
                        // If switching the storage type fails, false is returned before the
                        // database name or any file has changed.
                        return false;
                    }

                    //変更前のファイルをバックアップしておく
                    backupName = this.m_databaseName;

                    // From here on the new file name is used, and SetStBlock writes the block into
                    // it re-encrypted with the new credentials.
                    this.m_databaseName = changeFileName;
                    //登録
                    this.SetStBlock(stBlock, newPassword, newSalt);

                    //保存処理後削除
                    if (backupName != this.m_databaseName)
                    {
                        // The old file is deleted only after the write succeeded and only when its
                        // name differs, so converting in place keeps the file.
                        System.IO.File.Delete(backupName);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    this.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// merge対象の行番号、編集種別解析処理
        /// </summary>
        /// <param name="target"></param>
        /// <param name="mergeInfos"></param>
        /// <returns></returns>
        private bool PerseMergeTarget(string target, out List<StMergeInfo> mergeInfos)
        {
            //単行or範囲の行番号に分割し格納する
            Func<string, List<int>> posSplit = pos =>
            {
                // Turns one position into a [start, end] pair. "E" becomes [MaxValue, MaxValue],
                // meaning end of program. "n" becomes [n, n], and "a-b" becomes [a, b]. Anything
                // else gives an empty list.
                List<int> posList = new List<int>();
                int begin;
                int end;
                string[] splits = pos.Split('-');
                switch (splits.Length)
                {
                    case 1:
                        //末尾行対応
                        if ("E" == splits[0])
                        {
                            posList.Add(int.MaxValue);
                            posList.Add(int.MaxValue);
                        }
                        else if (int.TryParse(splits[0], out begin))
                        {
                            posList.Add(begin);
                            posList.Add(begin);
                        }
                        break;
                    case 2:
                        if (int.TryParse(splits[0], out begin) && int.TryParse(splits[1], out end))
                        {
                            posList.Add(begin);
                            posList.Add(end);
                        }
                        break;
                }
                return posList;
            };

            mergeInfos = new List<StMergeInfo>();
            MergeEditType editType = MergeEditType.Unknown;

            //解析始め
            string[] targetSrcDstSpit = target.Split(new char[] { '(', ')' });
            //(src)-(src out)-(dst)-(dst out) で分割できた場合のみ解析
            if (5 == targetSrcDstSpit.Length)
            {
                string[] srcTarget = targetSrcDstSpit[1].Split(',');
                string[] dstTarget = targetSrcDstSpit[3].Split(',');
                //foreach等しなかったのはインデックス取得必要あったから
                if (srcTarget.Length != dstTarget.Length)
                {
                    // Each edit needs a matching entry in the second list, even if that entry is
                    // empty.
                    return false;
                }
                for (int i = 0; i < srcTarget.Length; i++)
                {
                    string edit = srcTarget[i];
                    string pos = string.Empty;
                    if (0 == edit.Length)
                    {
                        return false;
                    }
                    // "D" prefixes a delete and "I" an insert. Anything else is a change, and the
                    // whole entry is its position.
                    switch (edit[0])
                    {
                        case 'D':
                            editType = MergeEditType.Delete;
                            pos = edit.Substring(1);
                            break;
                        case 'I':
                            editType = MergeEditType.Insert;
                            pos = edit.Substring(1);
                            break;
                        default:
                            editType = MergeEditType.Change;
                            pos = edit;
                            break;
                    }

                    List<int> posSrc = posSplit(pos);
                    List<int> posDst;
                    // Only a delete may have an empty second-list entry; its merge-in range is
                    // stored as [-1, -1].
                    if (MergeEditType.Delete != editType)
                    {
                        string posDstTarget = dstTarget[i];
                        if (0 == posDstTarget.Length)
                        {
                            return false;
                        }
                        posDst = posSplit(posDstTarget);
                    }
                    else
                    {
                        posDst = new List<int>() { -1, -1 };
                    }
                    mergeInfos.Add(new StMergeInfo(editType, posSrc, posDst, i + 1));
                }

                //srcStartの小さい順でソートをかける
                mergeInfos.Sort((a, b) =>
                {
                    // Sorts by start line, then by edit type order, then by argument position. For
                    // example, "D2" and "I2" both start at 2, and the insert sorts first.
                    int value = a.nSrcStart - b.nSrcStart;
                    if (0 == value)
                    {
                        value = (int)a.eEditType - (int)b.eEditType;
                        if (0 == value)
                        {
                            value = a.nArgNumber - b.nArgNumber;
                        }
                    }
                    return value;
                });
            }
            return true;
        }

        /// <summary>
        /// 未指定時のStBlock取得処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileArchive"></param>
        /// <returns></returns>
        private StBlock GetStBlockFromFile(string fileName, bool fileArchive,
            string password, string salt)
        {
            // Opens the file with a separate storage and a fresh translator context. Any failure
            // yields null.
            StBlock stBlock = null;

            //変換対応のTranslator
            TranslatorContext translatorContext = new Mileria.GXW3.Utility.Managed.Translator.Lang.EntityTranslatorContext();

            try
            {
                using (OrderedBlockStorage bs =
                    new OrderedBlockStorage(new BlockStorageController(translatorContext, fileArchive)))
                {

                    //テーブルを開く
                    bs.Open(fileName);

                    stBlock = GetStBlockFromFileCore(bs, password, salt);

                    bs.Close();
                }
            }
            catch
            {
                stBlock = null;
            }
            return stBlock;
        }

        /// <summary>
        /// 未指定時のStBlock取得コア部
        /// </summary>
        /// <param name="blockStorage"></param>
        /// <param name="password"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        private StBlock GetStBlockFromFileCore(OrderedBlockStorage blockStorage, string password, string salt)
        {
            BlockStorage.Block.BlockItems gItem = null;
            string data;

            // backup DBのテーブル情報をリストに格納
            TableDef srcTableDef = new TableDef(m_tableDef.TableName);
            srcTableDef.Cols.Add(new TableDef.ItemDef("id", "ID"));
            srcTableDef.Cols.AddRange(m_tableDef.Cols);
            List<string> cols = new List<string>();
            cols.AddRange(srcTableDef.Cols.Select(col => col.ColName));
            // Reads only the first raw row; an empty table makes First throw. Decrypts only when a
            // password is given.
            gItem = blockStorage.SelectRaw(srcTableDef, cols, srcTableDef.TableName).First();
            data = gItem.GetItemValue(StBlock.DataColumn) as string;
            if (!string.IsNullOrEmpty(password))
            {
                string outdata = string.Empty;
                Mileria.GXW3.Utility.Managed.Crypto.DecryptData(data, password, salt, ref outdata);
                data = outdata;
            }

            //取得データからブロック作成
            StBlock block = new StBlock
            {
                Id = gItem.GetItemValue(StBlock.IdColumn) as Id,
                Data = data
            };
            return block;
        }

        /// <summary>
        /// プログラムマージ処理
        /// </summary>
        /// <param name="dstElementId"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool MergePouData(string dstElementId, string location)
        {
            bool bResult = true;

            // Serializes merges on this instance, separately from the storage's SyncRoot lock.
            lock (this)
            {
                string backupStr = string.Empty;
                try
                {
                    string srcFilePath = string.Empty;
                    string srcPassword = string.Empty;
                    string srcSalt = string.Empty;

                    //編集先ファイル名取得
                    using (EntityProvider provider = new EntityProvider())
                    {
                        ulong editParentId;
                        // The program to merge in comes from another element's work-area file,
                        // with that element's password and salt. If the id does not parse or the
                        // element is not found, the path stays empty.
                        if (null != provider && ulong.TryParse(dstElementId, out editParentId))
                        {
                            IStBody elem = provider.FindElement(editParentId) as IStBody;
                            if (null != elem)
                            {
                                srcFilePath = elem.GetWorkAreaPath() + elem.GetStFileName();
                                srcPassword = elem.GetPasswordForCrypt();
                                srcSalt = elem.GetPasswordSaltForCrypt();
                            }
                        }
                    }

                    //編集元のブロックを取得
                    var source = System.IO.Path.GetExtension(srcFilePath);
                    // A ".db" extension selects the non-archive storage type, and any other
                    // extension the archive type. A null block throws at Data and ends in the
                    // catch below.
                    List<string> programSourceLines = this.GetStBlockFromFile(srcFilePath,
                        ".db" != source, srcPassword, srcSalt).Data.Split(new string[] { "\r\n" },
                        StringSplitOptions.None).ToList();

                    //編集前のプログラムを取得
                    var block = this.GetStBlock();
                    if (null == block)
                    {
                        throw new StStorageException();
                    }
                    // Splitting on CRLF with None keeps empty lines, so line indices match the
                    // stored text.
                    List<string> programEditLine = block.Data.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                    backupStr = block.Data;

                    //merge範囲の解析
                    List<StMergeInfo> mergeInfos;
                    bResult = PerseMergeTarget(location, out mergeInfos);
                    if (bResult)
                    {
                        // Bounds are checked against the stored program's line count for Src and
                        // the merged-in program's line count for Dst.
                        bResult = CheckMergeRow(mergeInfos, programEditLine.Count(), programSourceLines.Count);
                    }
                    if (bResult)
                    {
                        List<string> endInsert = new List<string>();
                        // Instructions run from the highest start line down, so edits at later
                        // lines do not shift the indices of earlier ones.
                        for (int i = mergeInfos.Count() - 1; i >= 0; i--)
                        {
                            if (MergeEditType.Change == mergeInfos[i].eEditType ||
                                MergeEditType.Delete == mergeInfos[i].eEditType)
                            {
                                // Removes nSrcEnd - nSrcStart + 1 lines at nSrcStart. For example,
                                // stored ["a","b","c"] with change "(1)(0-1)" and source ["x","y"]
                                // removes "b" and leaves ["a","c"].
                                for (int j = mergeInfos[i].nSrcEnd - mergeInfos[i].nSrcStart; j >= 0; j--)
                                {
                                    programEditLine.RemoveAt(mergeInfos[i].nSrcStart);
                                }
                            }
                            if (MergeEditType.Change == mergeInfos[i].eEditType ||
                                MergeEditType.Insert == mergeInfos[i].eEditType)
                            {
                                if (int.MaxValue != mergeInfos[i].nSrcStart)
                                {
                                    // Inserts the merge-in lines from last to first at the same
                                    // index, so they end up in order. Continuing the example,
                                    // ["a","c"] becomes ["a","x","y","c"].
                                    for (int j = mergeInfos[i].nDstEnd; j >= mergeInfos[i].nDstStart; j--)
                                    {
                                        programEditLine.Insert(mergeInfos[i].nSrcStart, programSourceLines[j]);
                                    }
                                }
                                else
                                {
                                    for (int j = mergeInfos[i].nDstEnd; j >= mergeInfos[i].nDstStart; j--)
                                    {
                                        // End-of-program insertions are gathered in order and
                                        // appended only after every indexed edit is done.
                                        endInsert.Insert(0, programSourceLines[j]);
                                    }
                                }
                            }
                        }
                        programEditLine.AddRange(endInsert);
                        string pouProgram = string.Join("\r\n", programEditLine);
                        // The merged text is written through the document so that open views
                        // update, then committed.
                        this.SetProgramSource(pouProgram);
                        this.Commit();
                    }
                }
                catch (OutOfMemoryException)
                {
                    // On failure, the document text is put back to the stored program, but only if
                    // that text had already been read.
                    if (string.Empty != backupStr)
                    {
                        this.GetDocument().Text = backupStr;
                    }
                    throw new StStorageException { Code = StStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    if (string.Empty != backupStr)
                    {
                        this.GetDocument().Text = backupStr;
                    }
                    throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
                }
                finally
                {
                    // Close saves any pending document text, commits and closes, whether the merge
                    // succeeded or failed.
                    Close();
                }
            }

            // False means the location failed parsing or the bounds check, and nothing was
            // written.
            return bResult;
        }

        /// <summary>
        /// 行数チェック
        /// </summary>
        /// <param name="mergeInfos"></param>
        /// <param name="srcMaxRow"></param>
        /// <param name="dstMaxRow"></param>
        /// <returns></returns>
        private bool CheckMergeRow(List<StMergeInfo> mergeInfos, int srcMaxRow, int dstMaxRow)
        {
            bool bSucceeded = true;
            foreach (StMergeInfo mergeInfo in mergeInfos)
            {
                // Rejects reversed ranges. The delete placeholder [-1, -1] passes because its
                // start equals its end.
                if (mergeInfo.nSrcStart > mergeInfo.nSrcEnd ||
                    mergeInfo.nDstStart > mergeInfo.nDstEnd)
                {
                    bSucceeded = false;
                    break;
                }

                // An end at MaxValue, meaning end of program, skips the bound check. Otherwise an
                // end beyond the row count fails; for example, with 3 rows the range "2-5" is
                // rejected.
                if ((int.MaxValue != mergeInfo.nSrcEnd && mergeInfo.nSrcEnd > srcMaxRow) ||
                    (int.MaxValue != mergeInfo.nDstEnd && mergeInfo.nDstEnd > dstMaxRow))
                {
                    bSucceeded = false;
                    break;
                }
            }
            return bSucceeded;
        }

        /// <summary>
        /// 間接指定時のStBlock復号化処理
        /// </summary>
        /// <param name="srcFileName"></param>
        /// <param name="srcFileArchive"></param>
        /// <returns></returns>
        public virtual bool DecryptFileDataFromFile(string srcFileName, bool srcFileArchive,
            string password, string salt)
        {
            // Rewrites a file's single block as plain text. An empty file name returns false at
            // once; other errors are not caught here.
            if (string.IsNullOrEmpty(srcFileName))
            {
                return false;
            }

            using (OrderedBlockStorage bs =
                new OrderedBlockStorage(new BlockStorageController(this.m_TranslatorContext, srcFileArchive)))
            {
                // Locks the newly created storage's own SyncRoot, not the one used by this
                // instance's storage.
                lock (bs.SyncRoot)
                {
                    //テーブルを開く
                    bs.Open(srcFileName);

                    //既存法則に従い暗号化したものを取得
                    var block = this.GetStBlockFromFileCore(bs, password, salt);

                    //復号後の情報を格納
                    bs.Update(m_tableDef, new BlockStorage.Block(block.Id,
                        new BlockStorage.Block.BlockItem[] {
                        new BlockStorage.Block.TextBlockItem(StBlock.DataColumn,block.Data)}),
                        ModificationType.Update);
                    bs.Commit();
                    bs.Close();
                }
            }

            return true;
        }
        #endregion

        #region 暗号化支援
        protected bool GetCryptPasswordAndSalt(out string password, out string salt)
        {
            // Both outputs are empty strings when the element is missing. Callers treat an empty
            // password as no encryption.
            password = string.Empty;
            salt = string.Empty;

            using (var provider = new EntityProvider())
            {
                IStBody stBody = provider.FindElement(this.ElementId) as IStBody;
                if (null == stBody)
                {
                    // False only when the element cannot be found as an IStBody; every read and
                    // write that uses this then does nothing or returns null.
                    return false;
                }
                password = stBody.GetPasswordForCrypt();
                salt = stBody.GetPasswordSaltForCrypt();
            }
            return true;
        }
        #endregion

        #region CRCカウント
        /// <summary>
        /// ProgramDB CRCを再計算し、同じかどうか
        /// </summary>
        public virtual bool CheckProgramDbCrc()
        {
            using (var provider = new EntityProvider())
            {
                IStBody stBody = provider.FindElement(this.ElementId) as IStBody;
                if (null == stBody)
                {
                    // A missing element returns false, and GetStBlock continues with the read.
                    return false;
                }
                if (false == stBody.CheckProgramDbCrc())
                {
                    // On a CRC mismatch the main window receives a user-range message before the
                    // UnexpectedException is thrown, so the read is stopped.
                    System.IntPtr ptr = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                    int WM_USER_NOTIFIED_ERROR = 0x8000 + 1305;
                    SendMessage(ptr, WM_USER_NOTIFIED_ERROR, System.IntPtr.Zero, System.IntPtr.Zero);

                    throw new StStorageException { Code = StStorageException.ErrorCode.UnexpectedException };
                }
            }
            return true;
        }
        #endregion
    }

}
