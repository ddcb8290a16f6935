/*
 * Wraps one inner block storage, chosen at construction as a text-based or database-based
 * provider, and forwards every IBlockStorage call to it unchanged. The controller subscribes to
 * the inner storage's three change events and re-raises them through its own events, so
 * subscribers keep their handlers when ChangeBlockStorageType swaps the provider. One lock object
 * is created per controller, handed to each inner storage it creates and exposed through SyncRoot.
 * Dispose unhooks the events, disposes the inner storage and drops the references, while the
 * finalizer only marks the instance disposed.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using Exception = System.Exception;
    /// <summary>
    /// Implements IBlockStorage itself, so callers can use it in place of a concrete storage and do
    /// not need to change when the provider changes.
    /// </summary>
    public class BlockStorageController : IBlockStorage, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, so any later call to Dispose(bool) returns at once.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Shared with every inner storage this controller creates, so a swapped provider keeps the
        /// same lock object. Dispose(true) sets it to null.
        /// </summary>
        private Object m_lockObject = new Object();
        /// <summary>
        /// Null before creation, after a failed creation and after DeleteBlockStorage. The
        /// delegating members use it without a null check.
        /// </summary>
        private IBlockStorage m_blockStorage = null;
        private TranslatorContext TranslatorContext;

        /// <summary>
        /// ブロックストレージコントローラのコンストラクタ
        /// </summary>
        /// <param name="context">コンテキスト</param>
        /// <param name="storageType">ストレージタイプ　false：DB　true：テキスト</param>
        public BlockStorageController(TranslatorContext context,bool storageType)
        {
            TranslatorContext = context;
            // The bool result is ignored here, so a failed creation still yields a constructed
            // controller whose inner storage is null.
            CreateBlockStorage(storageType);
        }
        /// <summary>
        /// ブロックストレージコントローラのデストラクタ
        /// </summary>
        ~BlockStorageController()
        {
            // Passing false skips releasing the context and inner storage, because a finalizer
            // must not touch managed objects that may already be finalized. Only the disposed flag
            // is set.
            Dispose(false);
        }

        /// <summary>
        /// 廃棄します。デストラクタと廃棄パターンは、Microsoftの以下のサイトを元にしています。
        /// http://msdn.microsoft.com/ja-jp/library/system.idisposable.dispose.aspx
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // All cleanup has already run, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 廃棄処理
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (m_bDisposed) {
                return;
            }

            if (bDisposing) {
                TranslatorContext = null;
                // Removes the event subscriptions before disposing the inner storage, so that
                // storage no longer holds a reference back to this controller.
                DeleteBlockStorage();
                m_lockObject = null;
            }

            m_bDisposed = true;
        }

        /// <summary>
        /// ブロックストレージのタイプの変更を行う。
        /// </summary>
        /// <param name="storageType">ブロックストレージのタイプ false：DB　true：テキストファイル</param>
        /// <returns>ブロックストレージのタイプの変更に成功したかどうか。</returns>
        public bool ChangeBlockStorageType(bool storageType)
        {
            // If creation fails, the old storage is already gone, so the controller is left
            // without an inner storage and the method returns false.
            DeleteBlockStorage();
            return CreateBlockStorage(storageType);
        }

        /// <summary>
        /// ブロックストレージを作成する
        /// </summary>
        /// <param name="storageType">ストレージタイプ　false：DB　true：テキスト</param>
        /// <returns>ブロックストレージの作成に成功したかどうか。</returns>
        private bool CreateBlockStorage(bool storageType)
        {
            // Makes sure any existing storage is unhooked and disposed before a new one replaces
            // it.
            DeleteBlockStorage();

            try {
                if (storageType) {
                    // true selects the text provider and false the database provider. Both receive
                    // the context and the shared lock object.
                    m_blockStorage = new EntityProviderTxtBlockStorage(TranslatorContext, m_lockObject);
                }
                else {
                    m_blockStorage = new EntityProviderDbBlockStorage(TranslatorContext, m_lockObject);
                }
            }
            catch (Exception) {
                // Any exception from a provider constructor is swallowed and reported only through
                // the false return value.
                m_blockStorage = null;
                return false;
            }

            // Subscribing happens only after a successful construction. These handlers forward
            // each event to this controller's own events.
            m_blockStorage.BeforeChangeHandler += new BlockStorage.StorageChangeEventHandler(BeforeChange);
            m_blockStorage.AfterChangeHandler += new BlockStorage.StorageChangeEventHandler(AfterChange);
            m_blockStorage.AfterMultiChangeHandler += new BlockStorage.StorageMultiChangeEventHandler(AfterMultiChange);

            return true;
        }

        /// <summary>
        /// ブロックストレージを削除する
        /// </summary>
        private void DeleteBlockStorage()
        {
            if (m_blockStorage == null) {
                return;
            }

            // A new delegate instance still removes the earlier subscription, because delegate
            // equality compares the target object and the method.
            m_blockStorage.BeforeChangeHandler -= new BlockStorage.StorageChangeEventHandler(BeforeChange);
            m_blockStorage.AfterChangeHandler -= new BlockStorage.StorageChangeEventHandler(AfterChange);
            m_blockStorage.AfterMultiChangeHandler -= new BlockStorage.StorageMultiChangeEventHandler(AfterMultiChange);

            m_blockStorage.Dispose();
            m_blockStorage = null;
        }

        /// <summary>
        /// 外部から排他制御用のオブジェクトへ参照できるようにする
        /// </summary>
        public Object SyncRoot
        {
            get {
                // Callers that lock on this object use the same instance that the current inner
                // storage received.
                return m_lockObject;
            }
        }

        /// <summary>
        /// データ格納の前に発生するイベント
        /// </summary>
        public event BlockStorage.StorageChangeEventHandler BeforeChangeHandler;

        /// <summary>
        /// データ格納の発生後に発生するイベント
        /// </summary>
        public event BlockStorage.StorageChangeEventHandler AfterChangeHandler;

        /// <summary>
        /// Raised after a change that affects several ids at once, forwarded from the inner storage
        /// through AfterMultiChange.
        /// </summary>
        public event BlockStorage.StorageMultiChangeEventHandler AfterMultiChangeHandler;

        private void BeforeChange(Id id, ModificationType type)
        {
            // Each forwarder checks for subscribers and swallows any exception a subscriber
            // throws, so a failing listener never propagates back into the inner storage that
            // raised the event.
            if (BeforeChangeHandler != null) {
                try {
                    BeforeChangeHandler.Invoke(id, type);
                } catch (Exception) {
                }
            }
        }

        private void AfterChange(Id id, ModificationType type)
        {
            if (AfterChangeHandler != null) {
                try {
                    AfterChangeHandler.Invoke(id, type);
                } catch (Exception) {
                }
            }
        }

        private void AfterMultiChange(Id[] ids, ModificationType type)
        {
            if (AfterMultiChangeHandler != null) {
                try {
                    AfterMultiChangeHandler.Invoke(ids, type);
                } catch (Exception) {
                }
            }
        }

        //------------------------------------------------------
        // IBlockStorageのメンバはすべて委譲する
        //------------------------------------------------------
        public void Open(String name)
        {
            // The single-argument overload always starts a transaction.
            Open(name, true);
        }

        public void Open(String name, bool startTransaction)
        {
            // This member and every one below it pass their arguments and return values unchanged
            // to whichever storage is current.
            m_blockStorage.Open(name, startTransaction);
        }
        public void BeginTransaction()
        {
            m_blockStorage.BeginTransaction();
        }
        public bool IsConnected()
        {
            return m_blockStorage.IsConnected();
        }
        public void Close()
        {
            m_blockStorage.Close();
        }
        public void Commit()
        {
            m_blockStorage.Commit();
        }
        public void CreateTable(BlockStorage.TableDef def)
        {
            m_blockStorage.CreateTable(def);
        }
        public bool TableExists(BlockStorage.TableDef def)
        {
            return m_blockStorage.TableExists(def);
        }
        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block)
        {
            m_blockStorage.Insert(def, block);
        }
        public void Insert(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange)
        {
            m_blockStorage.Insert(def, block, bWithAfterChange);
        }
        public void Update(BlockStorage.TableDef def, BlockStorage.Block block, bool bWithAfterChange, ModificationType type)
        {
            m_blockStorage.Update(def, block, bWithAfterChange, type);
        }
        public void Update(BlockStorage.TableDef def, BlockStorage.Block.BlockItems items, Id targetId)
        {
            m_blockStorage.Update(def, items, targetId);
        }
        public void Delete(BlockStorage.TableDef def, Id id)
        {
            m_blockStorage.Delete(def, id);
        }
        public void DeleteAllForPLCRead(BlockStorage.TableDef def)
        {
            m_blockStorage.DeleteAllForPLCRead(def);
        }
        public List<BlockStorage.Block.BlockItems> SelectRaw(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef qdef, List<String> cols, String tableName)
        {
            return m_blockStorage.SelectRaw(qdef, cols, tableName);
        }
        public int GetBlockCount(BlockStorage.TableDef def)
        {
            return m_blockStorage.GetBlockCount(def);
        }
        public int GetLastError()
        {
            return m_blockStorage.GetLastError();
        }
        public String FindFirstBlockId(BlockStorage.TableDef defTable)
        {
            return m_blockStorage.FindFirstBlockId(defTable);
        }
        public void ImportBlockItemData(BlockStorage.TableDef defTable, BlockStorage.TableDef.ItemDef defItem, String blockId, String value)
        {
            m_blockStorage.ImportBlockItemData(defTable, defItem, blockId, value);
        }
        public String ExportBlockItemData(BlockStorage.TableDef defTable, BlockStorage.TableDef.ItemDef defItem, String blockId)
        {
            return m_blockStorage.ExportBlockItemData(defTable, defItem, blockId);
        }
        public bool IsOwnThreadOpenedConnection(uint threadId)
        {
            return m_blockStorage.IsOwnThreadOpenedConnection(threadId);
        }
    }
}
