/*
 * Keeps an in-memory cache of each ladder block's type, position, id and row size, sorted by
 * position, alongside the rows in the ladder table, and passes change notifications on to
 * registered callbacks. The insert, update and delete methods lock the instance, write the table
 * through Insert, Update or Delete, and then mirror the change into the cache. The cache is
 * rebuilt from the table when GetNewPosition reports that a rebuild is needed. Storage-level
 * operations clear m_query and forward to m_orderedBlockStorage. Notifications reaching
 * OnAfterChange are held back during an event transaction, dropped while suppressed, or sent to
 * the change and statement callbacks. Failures are rethrown as LadderStorageException with an
 * OutOfMemory or UnexpectedException code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;

using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    /// <summary>
    /// This class use to access the project LadderStorage.
    /// </summary>
    public partial class LadderStorage: Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage, System.IDisposable
    {       
        #region view cache

        /// <summary>
        /// 現在のバッファ
        /// </summary>
        private SortedList<double, LadderBlockData> m_ladderBlockData
        {
            // The cache is built on demand. Every reader goes through this getter, so the first
            // access after the backing field is nulled triggers the load.
            get
            {
                // The parameterless CreateTable is called here rather than CreateLadderBlockData.
                // The helpers below still compare the result with null, so a null return is
                // treated as "no cache" rather than an error.
                if (this._m_ladderBlockData == null)
                    this.CreateTable();
                // The SortedList is keyed by position, so a block's Pos is its key. Two blocks can
                // never share the same position in the cache.
                return _m_ladderBlockData;
            }
        }

        #endregion view cache

        #region callback function event

        /// <summary>
        /// Element id
        /// </summary>
        public ulong ElementID { get; private set; }

        /// <summary>
        /// フィルラダー、コメントラダー変更
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack CallLadderStorageChange { get; set; }

        /// <summary>
        /// Iセレクタへ返す用のChange CallBack
        /// </summary>
        /// <returns>Changeコールバック</returns>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack GetCallLadderStorageChange()
        {
            // This returns the combined delegate built by the Set and Remove calls below. It is
            // null when no handler is registered.
            return CallLadderStorageChange;
        }

        /// <summary>
        /// フィルラダー、コメントラダー変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void SetCallLadderStorageChange(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // Handlers are combined with +=. Registering the same handler twice makes it run twice
            // per change, and it must then be removed twice.
            CallLadderStorageChange += lsccb;
        }

        /// <summary>
        /// フィルラダー、コメントラダー変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void RemoveCallLadderStorageChange(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // Removing a handler that was never added leaves the delegate unchanged. Removing the
            // last handler makes it null, which CallBackLadderStorageChange checks before
            // invoking.
            CallLadderStorageChange -= lsccb;
        }

        /// <summary>
        /// ステートメント入力ダイアログ変更
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack CallLadderStorageChangeForStatement { get; set; }

        /// <summary>
        /// Iセレクタへ返す用のChange CallBack
        /// </summary>
        /// <returns>Changeコールバック</returns>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack GetCallLadderStorageChangeForStatement()
        {
            // This is the statement-dialog counterpart of GetCallLadderStorageChange. It receives
            // the same (ElementID, blockID, type) arguments on every forwarded change.
            return CallLadderStorageChangeForStatement;
        }
        /// <summary>
        /// ステートメント入力ダイアログ変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void SetCallLadderStorageChangeForStatement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // Unlike CallLadderStorageChange, this property also has a public setter. Assigning it
            // directly replaces every handler added here.
            CallLadderStorageChangeForStatement += lsccb;
        }

        /// <summary>
        /// ステートメント入力ダイアログ変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void RemoveCallLadderStorageChangeForStatement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // This uses the same delegate-removal rule as RemoveCallLadderStorageChange.
            CallLadderStorageChangeForStatement -= lsccb;
        }

        /// <summary>
        /// ブロックリスト入力ダイアログ変更
        /// </summary>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack CallLadderStorageChangeBlockList { get; set; }

        /// <summary>
        /// Iセレクタへ返す用のChange CallBack
        /// </summary>
        /// <returns>Changeコールバック</returns>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack GetCallLadderStorageChangeBlockList()
        {
            // This handler is not called per block. It is invoked only by EndEventTransaction,
            // once per transaction that recorded at least one id.
            return CallLadderStorageChangeBlockList;
        }
        /// <summary>
        /// ブロックリスト入力ダイアログ変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void SetCallLadderStorageChangeBlockList(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // Handlers added here fire only after a batch closed with EndEventTransaction. They do
            // not fire for individual changes.
            CallLadderStorageChangeBlockList += lsccb;
        }

        /// <summary>
        /// ブロックリスト入力ダイアログ変更
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void RemoveCallLadderStorageChangeBlockList(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageChangeCallBack lsccb)
        {
            // This uses the same delegate-removal rule as the other Remove methods.
            CallLadderStorageChangeBlockList -= lsccb;
        }

        /// <summary>
        /// Commitイベント
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageCommitCallBack CallLadderStorageCommit { get; set; }

        /// <summary>
        /// コミットコールバック
        /// </summary>
        /// <param name="lsccb">イベントのコールバック</param>
        public void SetCallLadderStorageCommit(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageCommitCallBack lsccb)
        {
            // The commit delegate is private. This method and the one below are the only way to
            // change it from outside.
            CallLadderStorageCommit += lsccb;
        }

        /// <summary>
        /// Removes a commit handler added through SetCallLadderStorageCommit. An unregistered
        /// handler leaves the delegate as it was.
        /// </summary>
        public void RemoveCallLadderStorageCommit(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderStorageCommitCallBack lsccb)
        {
            // Once the last handler is removed, the delegate becomes null.
            CallLadderStorageCommit -= lsccb;
        }


        /// <summary>
        /// 内容が変更されたときに呼ばれるコールバック
        /// </summary>
        /// <param name="blockID">変更があったブロックのID</param>
        /// <param name="type">The Type of modifiactions.</param>
        /// <remarks>
        /// 変更種別は
        /// Insert = 3
        /// Delete = 2
        /// Update = 1
        /// DeletedNOP = 4
        /// </remarks>
        private void OnAfterChange(Id blockID, Mileria.GXW3.Domain.Managed.Lang.ModificationType type)
        {
            // The transaction check runs before the suppression check. While an event transaction
            // is open, ids are collected even when m_DisalbeOnStraogeAfterEvent is true.
            if (m_EventTransaction)
            {
                // Only the id is kept; the modification type is discarded. EndEventTransaction
                // later reports the whole batch as a single Update.
                this.m_blockIDs.Add(blockID);
                return;
            }

            // While suppression is on and no transaction is open, the change is lost. It is not
            // queued for later delivery.
            if (m_DisalbeOnStraogeAfterEvent)
            {
                return;
            }
            // This is the normal path: the change is forwarded immediately to the change and
            // statement callbacks.
            CallBackLadderStorageChange(blockID, type);
        }

        private void OnAfterMultiChange(Domain.Managed.Lang.Id[] blockIds, Domain.Managed.Lang.ModificationType type)
        {
            // Each id is forwarded straight to the callbacks with the same type. This path
            // bypasses both the transaction collection and the suppression flag checked in
            // OnAfterChange.
            foreach (var id in blockIds)
                CallBackLadderStorageChange(id, type);
        }


        /// <summary>
        /// Callback Change event
        /// </summary>
        /// <param name="blockID">The block id</param>
        /// <param name="updateModelType">The type of modifiactions.</param>
        private void CallBackLadderStorageChange(Id blockID, Mileria.GXW3.Domain.Managed.Lang.ModificationType updateModelType)
        {
            // The two callbacks fire in a fixed order: the general change handler first, then the
            // statement handler. Each one is skipped independently when nothing is registered.
            if (CallLadderStorageChange != null)
            {
                CallLadderStorageChange(this.ElementID, blockID, updateModelType);
            }
            if (CallLadderStorageChangeForStatement != null)
            {
                CallLadderStorageChangeForStatement(this.ElementID, blockID, updateModelType);
            }
        }
        #region Event Change Callback and Invoker

        /// <summary>
        /// イベントトランザクション
        /// </summary>
        public bool BeginEventTransaction()
        {
            // Transactions do not nest. A second Begin while one is open returns false and leaves
            // the ids already collected in m_blockIDs untouched.
            if (!m_EventTransaction)
            {
                m_EventTransaction = true;
                // Ids left over from an earlier transaction are discarded only here, when a new
                // transaction starts.
                m_blockIDs.Clear();
                return true;
            }
            return false;
        }

        /// <summary>
        /// イベントトランザクション終了
        /// </summary>
        public bool EndEventTransaction()
        {
            // The flag is cleared unconditionally, even if no transaction was open, and the method
            // always returns true.
            m_EventTransaction = false;

            // If no change arrived during the transaction, no callback fires. For example, Begin
            // immediately followed by End raises nothing.
            if (0 < m_blockIDs.Count)
            {
                // The block-list callback is given a null id rather than any specific block.
                // Handlers must treat the call as "some blocks changed" and reread what they need.
                Id id = null;

                if (null != CallLadderStorageChangeBlockList)
                {
                    CallLadderStorageChangeBlockList(this.ElementID, id, Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update);
                }
            }

            return true;
        }

        #region Event Inhibition

        /// <summary>
        /// 抑止しているイベントの動作を復元する
        /// </summary>
        public void SetStopRebuildView(bool bStopRebuildView)
        {
            // This only stores the flag. Nothing in this file reads m_bStopRebuildView apart from
            // GetStopRebuildView.
            m_bStopRebuildView = bStopRebuildView;
        }

        /// <summary>
        /// 抑止しているイベントの動作が実行されているか
        /// </summary>
        public bool GetStopRebuildView()
        {
            return m_bStopRebuildView;
        }

        // For Track of GTM0154 ( ステートメント入力 / ツールでボタンでの挿入時にイベントを抑止したい。 ) {
        /// <summary>
        /// OnStorageAfterChange系のイベントを発生させないためのフラグの取得
        /// </summary>
        /// <returns>発生させないフラグ true:イベント抑止する false:イベントを発生させる</returns>
        public bool GetDiableDisalbeOnStraogeAfterEvent()
        {
            // When this returns true, OnAfterChange drops changes outside a transaction.
            return this.m_DisalbeOnStraogeAfterEvent;
        }

        /// <summary>
        /// OnStorageAfterChange系のイベントを発生させないための設定を行う
        /// </summary>
        /// <param name="value">発生させないフラグ true:イベント抑止する false:イベントを発生させる</param>
        public void SetDiableDisalbeOnStraogeAfterEvent(bool value)
        {
            // Setting this to true silences the change and statement callbacks for changes routed
            // through OnAfterChange. It does not affect OnAfterMultiChange or the block-list
            // callback.
            this.m_DisalbeOnStraogeAfterEvent = value;
                }
        // For Track of GTM0154 } 
        #endregion Event Inhibition

        #endregion Event Change Callback and Invoker

        #region create and destroy

        /// <summary>
        /// undoの最終段階かを確認し、最終段階ならドキュメントの更新を元に戻す
        /// </summary>
        private void StorageUndoForPrint()
        {
            // Every storage-level operation here clears m_query before delegating to
            // m_orderedBlockStorage.
            m_query.Clear();
            m_orderedBlockStorage.UndoForPrint();
        }

        /// <summary>
        /// Redo
        /// </summary>
        /// <param name="count">The amount.</param>
        private void StorageRedo(int count)
        {
            m_query.Clear();
            // The count is passed through unchanged to the ordered block storage.
            m_orderedBlockStorage.Redo(count);
        }

        /// <summary>
        /// Open databases
        /// </summary>
        /// <param name="DatabaseName">databases name</param>
        /// <param name="startTransaction">Initial transaction</param>
        private void StorageOpen(string DatabaseName, bool startTransaction)
        {
            m_query.Clear();
            // startTransaction is forwarded to Open, which decides whether a transaction is
            // started right after opening DatabaseName.
            m_orderedBlockStorage.Open(DatabaseName, startTransaction);
        }

        /// <summary>
        /// Close databases
        /// </summary>
        private void StorageClose()
        {
            m_query.Clear();
            m_orderedBlockStorage.Close();

            // The program database CRC is refreshed after closing only when no CRC check error has
            // been recorded in m_bIsDbCRCCheckError.
            if (!m_bIsDbCRCCheckError)
            {
                UpdateProgramDbCrc();
            }
        }

        /// <summary>
        /// テーブル作成処理。
        /// </summary>
        /// <param name="def"></param>
        private void CreateTable(BlockStorage.TableDef def)
        {
            m_query.Clear();
            // This uses the same clear-then-forward pattern as the other storage wrappers.
            m_orderedBlockStorage.CreateTable(def);
        }

        /// <summary>
        /// テーブル作成処理。
        /// <b>このオーバーロードメソッドを外部で使用した場合動作を保障しない。</b>
        /// </summary>
        /// <param name="def"></param>
        /// <param name="primaryKey"></param>
        private void CreateTable(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, List<String> primaryKey)
        {
            m_query.Clear();
            // primaryKey is forwarded as given. Its column names are expected to match columns in
            // def.
            m_orderedBlockStorage.CreateTable(def, primaryKey);
        }

        /// <summary>
        /// リレーションテーブル作成処理。
        /// </summary>
        private void CreateRelationTable(BlockStorage.TableDef def, BlockStorage.TableDef relationTableDef)
        {
            m_query.Clear();
            // Both definitions are handed to the ordered storage together, so the relation table
            // is created in the same call as its base definition.
            m_orderedBlockStorage.CreateRelationTable(def, relationTableDef);
        }

        /// <summary>
        /// シングルカラムテーブル作成処理。
        /// </summary>
        private void CreateSingleColTable(BlockStorage.TableDef def)
        {
            m_query.Clear();
            // This uses the same clear-then-forward pattern as CreateTable.
            m_orderedBlockStorage.CreateSingleColTable(def);
        }

        /// <summary>
        /// トリッガーテーブル作成処理。
        /// </summary>
        private void CreateTrigger(BlockStorage.TriggerDef def)
        {
            m_query.Clear();
            // The trigger definition is forwarded unchanged after m_query is cleared.
            m_orderedBlockStorage.CreateTrigger(def);
        }

        #endregion create and destroy

        /// <summary>
        /// ブロック属性
        /// </summary>
        private void CreateLadderBlockData()
        {
            // An existing cache is kept as is. To reload it, ResetLadderBlockData nulls the field
            // first.
            if (_m_ladderBlockData != null) return;

            try
            {
                _m_ladderBlockData = new SortedList<double, LadderBlockData>();

                // The select list names four columns in the same order as the four ItemDefs added
                // to tmpDef below. SelectRaw can then read each returned column using those
                // definitions.
                string wheres = "blocktype, pos, id, rowsize from " + m_tableDef.TableName;
                // The temporary definition starts empty so that it describes only the projected
                // columns, not the full table layout.
                var tmpDef = new BlockStorage.TableDef(m_tableDef.TableName, new BlockStorage.TableDef.ItemDef[] { });
                tmpDef.Cols.Add(new BlockStorage.TableDef.ItemDef(LadderStorage.BlockTypeColumn, "INTEGER", false, false));
                tmpDef.Cols.Add(new BlockStorage.TableDef.ItemDef(LadderStorage.NopTmpPos, "REAL", false, false));
                tmpDef.Cols.Add(new BlockStorage.TableDef.ItemDef(LadderStorage.NopTmpId, "ID", false, false));
                tmpDef.Cols.Add(new BlockStorage.TableDef.ItemDef(LadderStorage.RowSizeColumn, "INTEGER", false, false));

                // Each returned BlockItems carries the four values. They are read back by the same
                // column names used in tmpDef.
                var blocks = this.SelectRaw(tmpDef, wheres) as List<BlockStorage.Block.BlockItems>;

                foreach (var b in blocks)
                {
                    LadderBlockData ladderBlockData = new LadderBlockData();
                    ladderBlockData.m_blockType = ((int)b.GetItemValue(LadderStorage.BlockTypeColumn));
                    ladderBlockData.m_pos = ((double)b.GetItemValue(LadderStorage.NopTmpPos));
                    ladderBlockData.m_id = ((Id)b.GetItemValue(LadderStorage.NopTmpId));
                    ladderBlockData.m_rowSize = ((int)b.GetItemValue(LadderStorage.RowSizeColumn));

                    // Add throws if two rows carry the same position. For example, two rows at pos
                    // 10.0 raise an ArgumentException, which the general catch turns into
                    // UnexpectedException.
                    _m_ladderBlockData.Add(ladderBlockData.m_pos, ladderBlockData);
                }
            }
            catch (OutOfMemoryException)
            {
                // Memory exhaustion gets its own error code; any other failure is reported as
                // UnexpectedException.
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// バッファ再作成用関数です
        /// </summary>
        private void ResetLadderBlockData()
        {
            // Nulling the field first makes CreateLadderBlockData skip its early return and reload
            // every row from the table.
            _m_ladderBlockData = null;

            CreateLadderBlockData();
        }

        /// <summary>
        /// バッファから削除
        /// </summary>
        /// <param name="id">ID</param>
        private void DeleteLadderBlockData(Id id)
        {
            // Reading m_ladderBlockData here goes through the lazy getter, so the cache may be
            // built before the removal.
            if (m_ladderBlockData == null) return;

            try
            {
                // Positions are collected first and removed afterwards. Removing from a SortedList
                // while enumerating its Values would throw InvalidOperationException.
                List<double> removeObject = new List<double>();

                foreach (var v in m_ladderBlockData.Values)
                {
                    // Every entry with a matching id is removed, not just the first one.
                    if (v.m_id.Equals(id))
                    {
                        removeObject.Add(v.m_pos);
                    }
                }

                foreach (var v in removeObject)
                {
                    // Removal is by key, which is the position collected above.
                    m_ladderBlockData.Remove(v);
                }
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// バッファから削除
        /// </summary>
        private void DeleteLadderBlockDataAllNOP()
        {
            if (m_ladderBlockData == null) return;

            try
            {
                List<double> removeObject = new List<double>();

                foreach (var v in m_ladderBlockData.Values)
                {
                    // Only the cache is cleared of NOP blocks. Removing the table rows is left to
                    // the caller, as DeleteAllNOPBlock shows.
                    if (v.m_blockType == (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.NOP)
                    {
                        removeObject.Add(v.m_pos);
                    }
                }

                foreach (var v in removeObject)
                {
                    m_ladderBlockData.Remove(v);
                }
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// バッファから全てのステートメントブロックを削除する.
        /// </summary>
        private void DeleteLadderBlockAllStatementBlock()
        {
            if (m_ladderBlockData == null) return;

            try
            {
                // This uses the same collect-then-remove pattern as DeleteLadderBlockData, for the
                // same enumeration reason.
                List<double> removeObject = new List<double>();

                foreach (var v in m_ladderBlockData.Values)
                {
                    // Both plain and section statement block types count as statement blocks for
                    // this purge.
                    if (v.m_blockType == (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.STATEMENT
                        || v.m_blockType == (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockType.SEC_STATEMENT)
                    {
                        removeObject.Add(v.m_pos);
                    }
                }

                foreach (var v in removeObject)
                {
                    m_ladderBlockData.Remove(v);
                }
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Insert to m_ladderBlockData.
        /// </summary>
        /// <param name="blockType">The block type.</param>
        /// <param name="pos">The position.</param>
        /// <param name="id">The ID.</param>
        /// <param name="rowSize">The size of the line.</param>
        private void InsertLadderBlockData(int blockType, double pos, Id id, int rowSize)
        {
            // The entry is added only if a cache exists, so the insert goes through the lazy
            // getter like every other cache change.
            if (m_ladderBlockData == null) return;

            try
            {
                LadderBlockData ladderBlockData = new LadderBlockData();
                ladderBlockData.m_blockType = blockType;
                ladderBlockData.m_pos = pos;
                ladderBlockData.m_id = id;
                ladderBlockData.m_rowSize = rowSize;

                // The new entry is keyed by pos. A position already in the cache makes Add throw,
                // and that surfaces as UnexpectedException.
                m_ladderBlockData.Add(ladderBlockData.m_pos, ladderBlockData);
            }
            catch (OutOfMemoryException)
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Update to m_ladderBlockData.
        /// </summary>
        /// <param name="blockType">The block type.</param>
        /// <param name="id">The ID.</param>
        /// <param name="rowSize">The size of the line.</param>
        private void UpdateLadderBlockData(int blockType, Id id, int rowSize)
        {
            if (m_ladderBlockData == null) return;

            try
            {
                // LadderBlockData is changed in place, which works because it is a reference type.
                // Keys are untouched, so the position order stays valid.
                foreach (var v in m_ladderBlockData.Values.Where(e => e.m_id.Equals(id)))
                {
                    // The values -1 and 255 both mean "keep the cached type". For example,
                    // UpdateRowSize passes -1 and changes only m_rowSize.
                    if (-1 != blockType && 255 != blockType)
                    {
                        v.m_blockType = blockType;
                    }
                    // Row size is always overwritten, whatever blockType was passed.
                    v.m_rowSize = rowSize;
                }
            }
            catch (OutOfMemoryException)
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Update to m_ladderBlockDataComparison.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <param name="rowSize">The size of the line.</param>
        private void UpdateLadderBlockDataComparison(Id id, int rowSize)
        {
            // Only the comparison cache is touched. If it has not been built, the call does
            // nothing.
            if (m_ladderBlockDataComparison == null) return;

            try
            {
                foreach (var v in m_ladderBlockDataComparison.Values.Where(e => e.m_id.Equals(id)))
                {
                    // Only row size is updated here. Type and position in the comparison cache
                    // stay as they were.
                    v.m_rowSize = rowSize;
                }
            }
            catch (OutOfMemoryException)
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        #endregion Storage Access method

        /// <summary>
        /// Insert Block
        /// </summary>
        /// <param name="targetBlockId">The target block ID.</param>
        /// <param name="newBlockId">The new block ID.</param>
        /// <param name="blockType">The block type.</param>
        /// <param name="translated">if set to <c>true</c> [translated].</param>
        /// <param name="isConvTarget">if set to <c>true</c> [is conv target].</param>
        /// <param name="posIncr">The position of the add.</param>
        /// <param name="iContinueCount">The Next paste ContinueCount.</param>
        /// <param name="bFirstInContinuePaste">if set to <c>true</c> [first in Continuous paste].</param>
        /// <returns></returns>
        public Tuple<bool, double> InsertBlock(Id targetBlockId, Id newBlockId, Project.BlockType blockType, bool translated, bool isConvTarget, int posIncr, int iContinueCount, bool bFirstInContinuePaste)
        {
            // The public overload always passes false for bSectionStatementPaste.
            return InsertBlock(targetBlockId, newBlockId, blockType, translated, isConvTarget, posIncr, iContinueCount, bFirstInContinuePaste, false);
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="targetBlockId">挿入先のblockのUID</param>
        /// <param name="newBlockId">生成したIDを渡す</param>
        /// <param name="blockType">集題ブロックのタイプ</param>
        /// <param name="translated">translatedかどうか</param>
        /// <param name="isConvTarget">コンバートターゲットかどうか</param>
        /// <param name="posIncr">The position of the add.</param>
        /// <param name="iContinueCount">The Next paste ContinueCount.</param>
        /// <param name="bFirstInContinuePaste">if set to <c>true</c> [first in Continuous paste].</param>
        /// <param name="bSectionStatementPaste">if set to <c>true</c> [is SectionStatementPaste].</param>
        /// <returns></returns>
        private Tuple<bool, double> InsertBlock(Id targetBlockId, Id newBlockId, Project.BlockType blockType, bool translated, bool isConvTarget, int posIncr, int iContinueCount, bool bFirstInContinuePaste, bool bSectionStatementPaste)
        {
            // The instance itself is the lock, so every locked method in this class serializes
            // with this one.
            lock (this)
            {
                try
                {
                    bool rebuild = false;  // リビルドが必要かどうか

                    // With no target block, the new block is appended at m_maxPosition and no
                    // rebuild is requested.
                    double pos = m_maxPosition;  //挿入位置ポジション
                                                 //ID=0の時は無視し、最後尾に追加になる。
                    if (targetBlockId != null)
                    {
                        // GetNewPosition computes the insert position relative to the target and
                        // reports through rebuild whether cached positions can no longer be
                        // trusted.
                        pos = GetNewPosition(targetBlockId, out rebuild, posIncr, iContinueCount, bFirstInContinuePaste, bSectionStatementPaste);
                    }


                    // 挿入処理
                    Insert(m_tableDef, new BlockStorage.Block(newBlockId,
                                                              new BlockStorage.Block.RealBlockItem(NopTmpPos, pos),
                                                              new BlockStorage.Block.IntegerBlockItem(BlockTypeColumn, (int)blockType),
                                                              new BlockStorage.Block.TextBlockItem(DataColumn, string.Empty),
                                                              new BlockStorage.Block.IntegerBlockItem(RowSizeColumn, 1),
                                                              new BlockStorage.Block.IntegerBlockItem(TranslatedColumn, Convert.ToInt32(translated)),
                                                              new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, Convert.ToInt32(isConvTarget))),
                                                              true);

                    // The new row always starts with empty data and a row size of 1. The
                    // translated and conversion flags are stored as 0 or 1.
                    if (rebuild == false)
                    {
                        // The block is read back so that the cache and the returned tuple use the
                        // position actually stored, rather than the computed one.
                        Project.LadderBlock lb = GetLadderBlock(newBlockId);
                        if (null != lb)
                            pos = lb.Pos;

                        // Row size 1 here matches the value written to RowSizeColumn just above.
                        this.InsertLadderBlockData((int)blockType, pos, newBlockId, 1);
                    }
                    else
                    {
                        // After a rebuild, both the position cache and the NOP temporary table
                        // cache are reloaded instead of being patched.
                        this.ResetLadderBlockData();
                        this.ResetNopTemporaryTableCache();
                    }

                    // Callers receive the rebuild flag together with the final position. When
                    // rebuild is true, pos is the value returned by GetNewPosition.
                    return Tuple.Create(rebuild, pos);
                }
                catch
                {
                    // Every failure, including an OutOfMemory LadderStorageException raised by the
                    // cache helpers, is rethrown here with the UnexpectedException code.
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Inserts the block.
        /// </summary>
        /// <param name="newBlockId">The new block id.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <param name="translated">if set to <c>true</c> [translated].</param>
        /// <param name="isConvTarget">if set to <c>true</c> [is conv target].</param>
        /// <param name="position">The position.</param>
        public void InsertBlock(Id newBlockId, Project.BlockType blockType, bool translated, bool isConvTarget, double position)
        {
            // This overload always requests after-change handling by passing true.
            InsertBlock(newBlockId, blockType, translated, isConvTarget, position, true);
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="newBlockId">生成したIDを渡す</param>
        /// <param name="blockType">集題ブロックのタイプ</param>
        /// <param name="translated">translatedかどうか</param>
        /// <param name="isConvTarget">コンバートターゲットかどうか</param>
        /// <param name="position">挿入ポジション</param>
        /// <param name="bWithAfterChange">The destination with after change.</param>
        public void InsertBlock(Id newBlockId, Project.BlockType blockType, bool translated, bool isConvTarget, double position, bool bWithAfterChange)
        {
            // The caller supplies the exact position. No GetNewPosition call is made and no
            // rebuild can happen, so the cache is patched directly.
            lock(this)
            {
                try
                {
                    // 挿入処理
                    Insert(m_tableDef, new BlockStorage.Block(newBlockId,
                                                              new BlockStorage.Block.RealBlockItem(NopTmpPos, position),
                                                              new BlockStorage.Block.IntegerBlockItem(BlockTypeColumn, (int)blockType),
                                                              new BlockStorage.Block.TextBlockItem(DataColumn, string.Empty),
                                                              new BlockStorage.Block.IntegerBlockItem(RowSizeColumn, 1),
                                                              new BlockStorage.Block.IntegerBlockItem(TranslatedColumn, Convert.ToInt32(translated)),
                                                              new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, Convert.ToInt32(isConvTarget))),
                                                              bWithAfterChange);

                    // The table row is written before the cache entry. If the cache Add fails on a
                    // duplicate position, the row is already in the table when the exception
                    // propagates.
                    this.InsertLadderBlockData((int)blockType, position, newBlockId, 1);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// UpdateBlock
        /// </summary>
        /// <param name="blockId">The block ID.</param>
        /// <param name="data">The data.</param>
        /// <param name="rowSize">The size of the row.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <param name="translated">if set to <c>true</c> [translated].</param>
        /// <param name="isConvTarget">if set to <c>true</c> [is conv target].</param>
        public void UpdateBlock(Id blockId, string data, int rowSize, int blockType, bool translated, bool isConvTarget)
        {
            // This overload always passes true for bWithAfterChange.
            UpdateBlock(blockId, data, rowSize, blockType, translated, isConvTarget, true);
        }

        /// <summary>
        /// UpdateBlock
        /// </summary>
        /// <param name="blockId">The block ID.</param>
        /// <param name="data">The data.</param>
        /// <param name="rowSize">The size of the row.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <param name="translated">if set to <c>true</c> [translated].</param>
        /// <param name="isConvTarget">if set to <c>true</c> [is conv target].</param>
        /// <param name="bWithAfterChange">The destination with after change.</param>
        public void UpdateBlock(Id blockId, string data, int rowSize, int blockType, bool translated, bool isConvTarget, bool bWithAfterChange)
        {
            lock(this)
            {
                try
                {
                    // blockType 255 means "leave the type alone". That branch leaves
                    // BlockTypeColumn out of the update, and UpdateLadderBlockData also keeps the
                    // cached type for 255.
                    if (255 == blockType)
                    {
                        Update(m_tableDef, new BlockStorage.Block(blockId,
                                                              new BlockStorage.Block.TextBlockItem(DataColumn, data),
                                                              new BlockStorage.Block.IntegerBlockItem(RowSizeColumn, rowSize),
                                                              new BlockStorage.Block.IntegerBlockItem(TranslatedColumn, Convert.ToInt32(translated)),
                                                              new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, Convert.ToInt32(isConvTarget))),
                                                              bWithAfterChange, Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update);
                    }
                    else
                    {
                        // Any other value, including -1, is written to BlockTypeColumn. In the
                        // cache, however, -1 keeps the old type.
                        Update(m_tableDef, new BlockStorage.Block(blockId,
                                                              new BlockStorage.Block.IntegerBlockItem(BlockTypeColumn, blockType),
                                                              new BlockStorage.Block.TextBlockItem(DataColumn, data),
                                                              new BlockStorage.Block.IntegerBlockItem(RowSizeColumn, rowSize),
                                                              new BlockStorage.Block.IntegerBlockItem(TranslatedColumn, Convert.ToInt32(translated)),
                                                              new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, Convert.ToInt32(isConvTarget))),
                                                              bWithAfterChange, Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update);
                    }

                    // The cache is synchronized after the table update. For example,
                    // UpdateBlock(id, data, 3, 255, ...) sets the cached row size to 3 and keeps
                    // the cached type.
                    UpdateLadderBlockData(blockType, blockId, rowSize);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// テキストブロックのみのアップデート用のフラグ
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="data">The data.</param>
        /// <param name="translated">トランスレート</param>
        /// <param name="isConvTarget">コンバートターゲットかどうか</param>
        public void UpdateBlock(Id blockId, string data, bool translated, bool isConvTarget)
        {
            lock (this)
            {
                try
                {
                    // Only data and the two flags change. Row size and type stay the same, so the
                    // position cache, which holds only type, position, id and row size, needs no
                    // update.
                    Update(m_tableDef, new BlockStorage.Block(blockId,
                                                              new BlockStorage.Block.TextBlockItem(DataColumn, data),
                                                              new BlockStorage.Block.IntegerBlockItem(TranslatedColumn, Convert.ToInt32(translated)),
                                                              new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, Convert.ToInt32(isConvTarget))),
                                                              true, Mileria.GXW3.Domain.Managed.Lang.ModificationType.Update);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// 行サイズのアップデート処理。
        /// </summary>
        public void UpdateRowSize(Id blockID, int rowSize)
        {
            lock(this)
            {
                try
                {
                    // The change is reported as RowSizeChanged rather than Update, so listeners
                    // can tell a row-size change from a content change.
                    Update(m_tableDef, new BlockStorage.Block(blockID,
                                                              new BlockStorage.Block.IntegerBlockItem(RowSizeColumn, rowSize)),
                                                              true, Mileria.GXW3.Domain.Managed.Lang.ModificationType.RowSizeChanged);

                    // Passing -1 makes UpdateLadderBlockData keep the cached block type and change
                    // only the row size.
                    UpdateLadderBlockData(-1, blockID, rowSize);

                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// 行サイズのアップデート比較用。
        /// </summary>
        public void UpdateRowSizeComparison(Id blockID, int rowSize)
        {
            lock(this)
            {
                try
                {
                    // Nothing is written to the table and no change event is raised. Only the
                    // in-memory comparison cache is adjusted.
                    UpdateLadderBlockDataComparison(blockID, rowSize);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// コンバート要フラグを0に戻す
        /// </summary>
        /// <param name="blockIDs">The block ids.</param>
        public void SetConvertTargetFlags(List<Id> blockIDs)
        {
            lock(this)
            {
                try
                {
                    // A single Update call writes 0 into ConvTargetColumn for every id in
                    // blockIDs. The position cache is not touched because it holds no conversion
                    // flag.
                    Update(m_tableDef,
                            new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, 0),
                            blockIDs);
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// コンバート要フラグを1にする
        /// </summary>
        /// <param name="blockIDs">The block ids.</param>
        public void SetConvertTargetFlagsToTarget(List<Id> blockIDs)
        {
            lock(this)
            {
                try
                {
                    // This does the same as SetConvertTargetFlags but writes 1 instead of 0.
                    Update(m_tableDef,
                            new BlockStorage.Block.IntegerBlockItem(ConvTargetColumn, 1),
                            blockIDs);
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        #region Storage Access method
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        public void DeleteBlock(Id blockID)
        {
            lock(this)
            {
                try
                {
                    // The cache entry is removed before the table row. If Delete then fails, the
                    // cache no longer lists the block even though the row remains.
                    DeleteLadderBlockData(blockID);

                    Delete(m_tableDef, blockID);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="listBlockID">block ID</param>
        public void DeleteBlock(List<Id> listBlockID)
        {
            lock(this)
            {
                try
                {
                    // Cache entries are removed one id at a time; the table rows are then deleted
                    // in a single call.
                    for (int i = 0; i < listBlockID.Count; i++)
                    {
                        DeleteLadderBlockData(listBlockID[i]);
                    }
                    Delete(m_tableDef, listBlockID);
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// NOPブロックの全て削除
        /// </summary>
        public List<Id> DeleteAllNOPBlock()
        {
            lock(this)
            {
                try
                {
                    // The NOP type value is formatted with the invariant culture, so the where
                    // clause always contains plain digits whatever the current locale.
                    string where = " where blockType=" + Convert.ToInt32(Project.BlockType.NOP).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    BlockStorage.TableDef tmpDef;
                    tmpDef = new BlockStorage.TableDef(m_tableDef.TableName, new BlockStorage.TableDef.ItemDef[] { });
                    tmpDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID", false, false));
                    // The temporary definition lists NopTmpId first and then every column of the
                    // real table. The ids are read back below through
                    // Project.LadderBlock.IdColumn.
                    tmpDef.Cols.AddRange(m_tableDef.Cols);

                    // The NOP ids are read before deletion, because the rows cannot be queried
                    // once the delete has run.
                    var blocks = this.SelectRaw(tmpDef, "id from " + tmpDef.TableName + where) as List<BlockStorage.Block.BlockItems>;

                    DeleteLadderBlockDataAllNOP();
                    // The same where clause used for the select drives the delete, so exactly the
                    // rows whose ids were read are removed.
                    Delete(m_tableDef, where);

                    // Each id is cast with as. A value that is not an Id becomes null in the
                    // returned list rather than throwing.
                    return blocks.Select(e => e.GetItemValue(Project.LadderBlock.IdColumn) as Id).ToList();
                }
                catch
                {
                    // Any failure in the select, the cache purge or the delete is reported as
                    // UnexpectedException.
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        #endregion Storage Access method
    }
}
