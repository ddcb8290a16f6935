/*
 * Acts as the ladder body for a POU. It passes storage, transaction, block lookup, fold, callback,
 * NOP record and label search requests to the object returned by GetLadderStorage(), with
 * arguments and results unchanged. Nearly every public method is a one-line delegation, so
 * connection state, checkpoints and callback registrations live in that shared storage and not in
 * this body. The expected order is Open, then CreateTable when needed, then reads, updates and
 * Commit, then Close. InitializeLadderStorage runs that sequence itself to seed a first row. It
 * takes a PRG ladder path that also fills the MIL storage, or a FUN/FB path that does not, and
 * then calls InitializeIndexer.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// ラダーボディの実装クラス
    /// </summary>
    public partial class LdBody : Body, ILdBody, IIstBlockHolder
    {
        /// <summary>
        /// ラダー用ストレージ
        /// </summary>
        protected LadderStorage m_lpLadderStorage;

        /// <summary>
        /// ブロックストレージ
        /// </summary>
        protected DbBlockStorage m_blockStorage;

        //****************************************
        // Public Method
        //****************************************

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public LdBody()
        {
            // Both storage fields start null, and the methods in this class reach the ladder
            // storage only through GetLadderStorage(), never by reading m_lpLadderStorage
            // directly.
            m_lpLadderStorage = null;
            // Nulled together with the ladder storage field, so a new body holds no block storage
            // until one is assigned.
            m_blockStorage = null;
        }
        /// <summary>
        /// データベースを開きます。(Newer版YDLを使う場合)
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotFoundException">ファイルが存在しない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.TableColumnNotEnoughException">期待されるスキーマと実際のテーブルが異なる場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">データベース入出力に失敗した場合の例外</exception>
        public virtual void Open()
        {
            // Forwards to the bool overload with true, so every parameterless Open call, including
            // the ones in both initialization paths, uses that same flag.
            Open(true);
        }
        /// <summary>
        /// データベースのコネクションが確立できているか確認します。
        /// </summary>
        /// <returns>接続できているならTrue, そうでなければFalseを返します。</returns>
        public virtual bool IsConnected()
        {
            // Returns the storage's answer unchanged; use CheckDbConnection instead when a missing
            // connection must raise an exception rather than yield false.
            return GetLadderStorage().IsConnected();
        }

        /// <summary>
        /// データベースのコネクションが確立できていることを確認します。
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotFoundException">ファイルが存在しない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.TableColumnNotEnoughException">期待されるスキーマと実際のテーブルが異なる場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">データベース入出力に失敗した場合の例外</exception>
        public virtual void CheckDbConnection()
        {
            // Raises instead of returning a flag, which lets a caller turn a dropped connection
            // into an exception before running a batch of storage calls.
            GetLadderStorage().CheckDbConnection();
        }

        /// <summary>
        /// テーブルを新規作成します。(Newer版YDLの場合)
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.TableAlreadyExistException">テーブルが既に存在している場合の例外</exception>
        public virtual void CreateTable()
        {
            // Both initialization paths call this right after Open, before any block count or
            // insert touches the table.
            GetLadderStorage().CreateTable();
        }

        /// <summary> データベースを閉じます。 </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageCloseFailureException">データベースを閉じるのに失敗した場合の例外</exception>
        public virtual void Close()
        {
            // Closes the ladder storage only; the PRG initialization path closes the MIL storage
            // with a separate call after this one.
            GetLadderStorage().Close();
        }

        /// <summary>
        /// チェックポイントを作成します。<para/>
        /// UndoForPrintでロールバックする位置です。
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">コミットに失敗した場合の例外</exception>
        /// <exception cref="System.ApplicationException">ネストしたトランザクションの場合の例外</exception>
        public virtual void CreateCheckpoint()
        {
            // Checkpoint state is kept by the storage and not by this body, so every caller that
            // shares the storage sees the same rollback point.
            GetLadderStorage().CreateCheckpoint();
        }

        /// <summary>
        /// 印刷用のチェックポイントを作成します。<para/>
        /// 印刷プロパティの結果をロールバックする際の戻る位置になります。
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">コミットに失敗した場合の例外</exception>
        /// <exception cref="System.ApplicationException">ネストしたトランザクションの場合の例外</exception>
        public virtual void CreateCheckpointForPrint()
        {
            // Pair with UndoForPrint: create this checkpoint before print-property changes are
            // applied, then undo to bring the table back to it.
            GetLadderStorage().CreateCheckpointForPrint();
        }

        /// <summary>
        /// 印刷結果をロールバックします。<para/>
        /// 印刷プロパティで値を変更した場合に行います。<para/>
        /// テーブルの値は印刷用のチェックポイントの時点に戻り、<para/>
        /// メモリ上の値もテーブルの値に従って最新化されます。
        /// </summary>
        /// <exception cref="System.ApplicationException">ネストしたトランザクションの場合の例外</exception>
        public virtual void UndoForPrint()
        {
            // Needs an earlier CreateCheckpointForPrint as its rollback target; the storage
            // restores both the table values and the in-memory values.
            GetLadderStorage().UndoForPrint();
        }

        /// <summary>
        /// テーブルの値をコミットします。<para/>
        /// Text属性値など、テーブルの値を確定する時に行います。
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">コミットに失敗した場合の例外</exception>
        public virtual void Commit()
        {
            // Plain commit that expects an open connection; CommitWithCheckConnect is the variant
            // that reconnects first.
            GetLadderStorage().Commit();
        }

        /// <summary>
        /// テーブルの値をコミットします。<para/>
        /// 接続出来ていない場合、再接続してコミットします。
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotFoundException">ファイルが存在しない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.TableColumnNotEnoughException">期待されるスキーマと実際のテーブルが異なる場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageLockMismatchException">ファイルのロック状態が正しくない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageIoFailureException">コミットに失敗した場合の例外</exception>
        public virtual void CommitWithCheckConnect()
        {
            // Use this where the connection may have dropped; its exception list matches Open's
            // instead of listing the not-connected case.
            GetLadderStorage().CommitWithCheckConnect();
        }

        /// <summary>
        /// ブロックデータのUpdateを行います。
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="text">Text属性値</param>
        /// <param name="conv_target">変換対象フラグ</param>
        /// <param name="isDirtyRowSize">行サイズの変更有無フラグ</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageCorruptedException">レコードが破損している場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        public virtual void UpdateBlock(Id id, string text, bool conv_target, bool isDirtyRowSize)
        {
            // This four-argument form is the public API; the initialization code calls a
            // six-argument UpdateBlock directly on the storage instead.
            GetLadderStorage().UpdateBlock(id, text, conv_target, isDirtyRowSize);
        }

        /// <summary>
        /// ブロックの行サイズ更新を行います。
        /// </summary>
        /// <param name="id">blockId</param>
        /// <param name="row_size">row_size</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void UpdateRowSize(Id id, int row_size)
        {
            // Passes id and row_size straight through, so any validation of row_size happens in
            // the storage.
            GetLadderStorage().UpdateRowSize(id, row_size);
        }

        /// <summary>
        /// ブロックの行サイズ更新を行います。
        /// </summary>
        /// <param name="id">blockId</param>
        /// <param name="row_size">row_size</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void UpdateRowSizeComparison(Id id, int row_size)
        {
            // Comparison counterpart of UpdateRowSize with the same arguments, forwarded to the
            // storage's Comparison method.
            GetLadderStorage().UpdateRowSizeComparison(id, row_size);
        }

        /// <summary>
        /// ブロックをデータベースから削除します。<para/>
        /// 削除イベントをデータベースの外部(呼び出し側)へ発行します。
        /// </summary>
        /// <param name="id">削除したいブロックのid</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void DeleteBlockHoldEvent(Id id)
        {
            // The public name differs from the storage call it makes: it forwards to DeleteBlock,
            // so the event publishing in the summary happens there.
            GetLadderStorage().DeleteBlock(id);
        }

        /// <summary>
        /// NOPブロックをすべてデータベースから削除します。
        /// </summary>
        /// <returns>削除したブロックのIDリスト</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual List<Id> DeleteAllNOPBlock()
        {
            // Hands back the storage's own result list; this method does not copy it.
            return GetLadderStorage().DeleteAllNOPBlock();
        }

        /// <summary>
        /// 文カラムのブロックをすべてデータベースから削除します。<para/>
        /// </summary>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void DeleteAllStatementBlock()
        {
            // Unlike DeleteAllNOPBlock this returns nothing, so a caller that needs the removed
            // ids must read GetStatementBlockIDs beforehand.
            GetLadderStorage().DeleteAllStatementBlock();
        }

        /// <summary>
        /// 指定された範囲シーケンス文のブロックを取得する。
        /// </summary>
        /// <param name="nStartRow">開始行</param>
        /// <param name="nRowCount">行数</param>
        /// <param name="searchDirection">検索方向</param>
        /// <param name="isCloseOrDeleteFoldMode">isCloseOrDeleteFoldMode</param>
        /// <param name="oneBlock">oneBlock</param>
        /// <returns>検索結果に該当するチェックを取得する。</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        public virtual List<LadderBlock> GetBlockItemsList(int nStartRow, int nRowCount, SearchDirection searchDirection, bool isCloseOrDeleteFoldMode, Tuple<bool, double, double> oneBlock)
        {
            // All five arguments go straight to the storage; oneBlock is a Tuple<bool, double,
            // double> that is read there, the same shape GetLadderBlockId and the row-count
            // methods take.
            return GetLadderStorage().GetBlockItemsList(nStartRow, nRowCount, searchDirection, isCloseOrDeleteFoldMode, oneBlock);
        }

        /// <summary>
        /// 範囲の文ブロックを取得する。
        /// </summary>
        /// <returns>行範囲内の文ブロックのリスト</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual List<LadderBlock> GetSectionStatementBlockItemsList()
        {
            // Takes no row arguments, so the range it covers is decided entirely by the storage.
            return GetLadderStorage().GetSectionStatementBlockItemsList();
        }

        /// <summary>
        /// 指定された範囲の文カラムのブロックリストを取得する。
        /// </summary>
        /// <returns>行範囲内の文カラムのブロックリスト</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual List<LadderBlock> GetFirstSectionStatementBlockItemsList()
        {
            // Companion of GetSectionStatementBlockItemsList that calls the storage's First
            // variant; it also takes no parameters.
            return GetLadderStorage().GetFirstSectionStatementBlockItemsList();
        }

        /// <summary>
        /// 行位置から最寄りのチェックIDをデータベースから取得します。
        /// </summary>
        /// <param name="nRow">行位置</param>
        /// <param name="isCloseOrDeleteFoldMode">折り畳みモード指定（true:折り畳み あるいは 折り畳み行の削除時）</param>
        /// <param name="oneBlock">oneBlock</param>
        /// <returns>チェックID</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        public virtual Id GetLadderBlockId(int nRow, bool isCloseOrDeleteFoldMode, Tuple<bool, double, double> oneBlock)
        {
            // Takes the same fold flag and oneBlock tuple as GetBlockItemsList, so pass matching
            // values when mapping a row back to a block from that list.
            return GetLadderStorage().GetLadderBlockId(nRow, isCloseOrDeleteFoldMode, oneBlock);
        }

        /// <summary>
        /// 行位置から最寄りのチェックIDをデータベースから取得します。
        /// </summary>
        /// <param name="nRow">行位置</param>
        /// <returns>チェックID</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual Id GetLadderBlockIdComparison(int nRow)
        {
            // The comparison variant takes only the row, without the fold or oneBlock options.
            return GetLadderStorage().GetLadderBlockIdComparison(nRow);
        }

        /// <summary>
        /// 比較用テーブルを新規作成します。
        /// </summary>
        public virtual void CreateLadderBlockDataComparison()
        {
            // GetTotalRowCountComparison and GetBlockRowRangeComparison read the comparison table
            // this creates; DeleteLadderBlockDataComparison removes it.
            GetLadderStorage().CreateLadderBlockDataComparison();
        }

        /// <summary>
        /// 比較用テーブルを削除します。
        /// </summary>
        public virtual void DeleteLadderBlockDataComparison()
        {
            // Counterpart of CreateLadderBlockDataComparison; neither method keeps any state in
            // this body.
            GetLadderStorage().DeleteLadderBlockDataComparison();
        }

        /// <summary>
        /// 文種別カラムのブロックIDを配置順に取得
        /// </summary>
        /// <returns>配列：文カラムのブロックID</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual Id[] GetStatementBlockIDs()
        {
            // Returns ids in placement order, whereas GetOrderedStatementxBlockIds orders them by
            // column id.
            return GetLadderStorage().GetStatementBlockIDs();
        }

        /// <summary>
        /// ラダーブロックIDをコラムID昇順で取得
        /// </summary>
        /// <returns>配列：ラダーブロックID</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual Id[] GetOrderedStatementxBlockIds()
        {
            // Returns the storage's array as is, ordered by column id rather than by placement.
            return GetLadderStorage().GetOrderedStatementxBlockIds();
        }

        /// <summary>
        /// ブロックの種類を取得します。
        /// </summary>
        /// <param name="id">ブロックID</param>
        /// <returns>ブロックの種類</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual int GetLadderBlockType(Id id)
        {
            // Returns the block type as a plain int, the same int form that GetPreviousBlockId and
            // GetNextBlockId take as their type argument.
            return GetLadderStorage().GetLadderBlockType(id);
        }

        /// <summary>
        /// 一つ前の文ブロックIDを返します。
        /// </summary>
        /// <param name="id">ブロックID</param>
        /// <param name="type">ブロックの種類</param>
        /// <returns>文ブロックID。見つからなかった場合は空のId</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual Id GetPreviousBlockId(Id id, int type)
        {
            // An empty Id signals that no earlier statement block exists, so callers should test
            // for empty rather than for null.
            return GetLadderStorage().GetPreviousBlockId(id, type);
        }

        /// <summary>
        /// 一つ前の文ブロックIDを返します。
        /// </summary>
        /// <param name="id">ブロックID</param>
        /// <param name="type">ブロックの種類</param>
        /// <returns>文ブロックIDと文ブロックの種類を保持する構造体。見つからなかった場合は空のId</returns>
        public virtual Tuple<Id, int> GetPreviousBlockIdAndType(Id id, int type)
        {
            // Does the same search as GetPreviousBlockId but also returns the found block's type
            // in Item2; this overload lists no exceptions.
            return GetLadderStorage().GetPreviousBlockIdAndType(id, type);
        }

        /// <summary>
        /// 一つ後の文ブロックIDを返します。
        /// </summary>
        /// <param name="id">ブロックID</param>
        /// <param name="type">ブロックの種類</param>
        /// <returns>文ブロックID。見つからなかった場合は空のId</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual Id GetNextBlockId(Id id, int type)
        {
            // Forward counterpart of GetPreviousBlockId, with the same empty-Id result when
            // nothing follows.
            return GetLadderStorage().GetNextBlockId(id, type);
        }

        /// <summary>
        /// 一つ後の文ブロックIDを返します。
        /// </summary>
        /// <param name="id">ブロックID</param>
        /// <param name="type">ブロックの種類</param>
        /// <returns>文ブロックIDと文ブロックの種類を保持する構造体。見つからなかった場合は空のId</returns>
        public virtual Tuple<Id, int> GetNextBlockIdAndType(Id id, int type)
        {
            // Returns the next block's id in Item1 and its type in Item2.
            return GetLadderStorage().GetNextBlockIdAndType(id, type);
        }

        /// <summary>
        /// 指定したText属性値の数を返す
        /// </summary>
        /// <param name="searchText">検索対象のText属性値</param>
        /// <returns>Text属性値の数</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual int GetBlockCount(string searchText)
        {
            // Both initialization paths call this with String.Empty and seed a first row only when
            // it returns 0.
            return GetLadderStorage().GetBlockCount(searchText);
        }

        /// <summary>
        /// 配置順を返します。
        /// </summary>
        /// <param name="id">ブロックid</param>
        /// <returns>indexを返します。</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合(開始されていない場合)の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual int GetBlockIndex(Id id)
        {
            // Plain placement index, without the ubYDL return-row adjustment or the block-type
            // range that GetBlockIndexWithBlockType adds.
            return GetLadderStorage().GetBlockIndex(id);
        }

        /// <summary>
        /// 配置順を返します。
        /// 引数にtrueを指定した場合はダミーの戻り行のチェック配置数も加算します。
        /// チェックタイプを指定した場合は、そのブロックタイプの範囲内で割り出します。
        /// </summary>
        /// <param name="id">ブロックid</param>
        /// <param name="isCountUbYdlReturnBlock">ubYDLの戻り行チェックをカウントするかどうか</param>
        /// <param name="checkOrderModeBlock">チェックの配置順の起点にするブロックタイプ</param>
        /// <returns>indexを返します。</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合(開始されていない場合)の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual int GetBlockIndexWithBlockType(Id id, bool isCountUbYdlReturnBlock, Tuple<bool, double, double> checkOrderModeBlock)
        {
            // checkOrderModeBlock has the same Tuple<bool, double, double> shape as oneBlock and
            // checkCounterMode; all three are forwarded without inspection.
            return GetLadderStorage().GetBlockIndexWithBlockType(id, isCountUbYdlReturnBlock, checkOrderModeBlock);
        }

        /// <summary>
        /// 指定したブロックの行数を返す
        /// </summary>
        /// <param name="isCountUbYdlReturnBlock">ubYDLの戻り行チェックをカウントするかどうか</param>
        /// <param name="checkCounterMode">チェックを単位にして行数を数えるかどうか</param>
        /// <returns>行数</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual int GetTotalRowCount(bool isCountUbYdlReturnBlock, Tuple<bool, double, double> checkCounterMode)
        {
            // Both flags reach the storage unchanged; pass the same values to GetBlockRowRange so
            // totals and per-block ranges are counted the same way.
            return GetLadderStorage().GetTotalRowCount(isCountUbYdlReturnBlock, checkCounterMode);
        }

        /// <summary>
        /// 比較用テーブルの行数を返す
        /// </summary>
        /// <param name="isCountUbYdlReturnBlock">ubYDLの戻り行チェックをカウントするかどうか</param>
        /// <param name="checkCounterMode">チェックを単位にして行数を数えるかどうか</param>
        /// <returns>行数</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual int GetTotalRowCountComparison(bool isCountUbYdlReturnBlock, Tuple<bool, double, double> checkCounterMode)
        {
            // Reads the comparison table instead of the main one, with the same arguments as
            // GetTotalRowCount.
            return GetLadderStorage().GetTotalRowCountComparison(isCountUbYdlReturnBlock, checkCounterMode);
        }

        /// <summary>
        /// 指定したブロックが属する行位置の範囲を取得します。
        /// </summary>
        /// <param name="id">対象のブロックのブロックID</param>
        /// <param name="isCountUbYdlReturnBlock">ubYDLの戻り行チェックをカウントするかどうか</param>
        /// <param name="chcekCounterMode">チェックを単位にして行数を数えるかどうか</param>
        /// <returns>範囲</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual Tuple<int, int> GetBlockRowRange(Id id, bool isCountUbYdlReturnBlock, Tuple<bool, double, double> chcekCounterMode)
        {
            // The Tuple<int, int> is returned exactly as the storage builds it.
            return GetLadderStorage().GetBlockRowRange(id, isCountUbYdlReturnBlock, chcekCounterMode);
        }

        /// <summary>
        /// 比較用テーブルの指定したブロックが属する行位置の範囲
        /// </summary>
        /// <param name="id">対象ブロックID</param>
        /// <param name="isCountUbYdlReturnBlock">ubYDLの戻り行チェックをカウントするかどうか</param>
        /// <param name="chcekCounterMode">チェックを単位にして行数を数えるかどうか</param>
        /// <returns>範囲</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="System.ArgumentException">パラメータが不正の場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">指定したブロックがない場合の例外</exception>
        public virtual Tuple<int, int> GetBlockRowRangeComparison(Id id, bool isCountUbYdlReturnBlock, Tuple<bool, double, double> chcekCounterMode)
        {
            // Comparison-table counterpart of GetBlockRowRange, with identical arguments.
            return GetLadderStorage().GetBlockRowRangeComparison(id, isCountUbYdlReturnBlock, chcekCounterMode);
        }

        /// <summary>
        /// コールバック(LsccbChangeCheckList)を取得します。
        /// </summary>
        /// <returns>コールバック</returns>
        public virtual LadderStorageChangeCallBack GetCallLadderStorageChange()
        {
            // The check-list change callback slot belongs to the storage, so a registration made
            // here is visible to every user of that storage.
            return GetLadderStorage().GetCallLadderStorageChange();
        }

        /// <summary>
        /// コールバック(LsccbChangeCheckList)を設定します。
        /// </summary>
        /// <param name="lpLadderStorageChangeCallBack">コールバック</param>
        public virtual void SetCallLadderStorageChange(LadderStorageChangeCallBack lpLadderStorageChangeCallBack)
        {
            // To unregister later, pass this same delegate to RemoveCallLadderStorageChange.
            GetLadderStorage().SetCallLadderStorageChange(lpLadderStorageChangeCallBack);
        }

        /// <summary>
        /// コールバック(LsccbChangeCheckList)を削除します。
        /// </summary>
        /// <param name="lpLadderStorageChangeCallBack">コールバック</param>
        public virtual void RemoveCallLadderStorageChange(LadderStorageChangeCallBack lpLadderStorageChangeCallBack)
        {
            // Pass the delegate that was given to SetCallLadderStorageChange.
            GetLadderStorage().RemoveCallLadderStorageChange(lpLadderStorageChangeCallBack);
        }

        /// <summary>
        ///  引数のブロックIDリストでの対象行位置の取得を行います。
        /// </summary>
        /// <param name="blockIDList">ブロックIDリスト</param>
        /// <returns>LadderBlockの行位置リスト(ブロックIDリストと並びは同様)</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual List<double> GetLadderBlockPos(List<Id> blockIDList)
        {
            // Positions are doubles, one per input id in the same order, so callers can pair the
            // two lists by index.
            return GetLadderStorage().GetLadderBlockPos(blockIDList);
        }

        /// <summary>
        /// 折り畳み開始ブロックを挿入します。
        /// </summary>
        /// <param name="foldBlockid">ブロックid</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void InsertFoldBlock(Id foldBlockid)
        {
            // Takes only an id, with no position argument, so the storage decides where the fold
            // block goes.
            GetLadderStorage().InsertFoldBlock(foldBlockid);
        }

        /// <summary>
        /// 折り畳み解除ブロックを削除します。
        /// </summary>
        /// <param name="unfoldBlockid">ブロックID:unfoldBlockId以外の折り畳み解除ブロックを削除するため、指定された折り畳み解除ブロック以外の折り畳み解除ブロックをすべて削除します。</param>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual void DeleteFoldBlock(Id unfoldBlockid)
        {
            // Pass the unfold block that must be kept; the id is forwarded unchanged.
            GetLadderStorage().DeleteFoldBlock(unfoldBlockid);
        }

        /// <summary>
        /// データベース内の折りたたみブロックのすべてのID
        /// </summary>
        /// <returns>折りたたみブロックのIDリスト</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        public virtual Id[] GetAllFoldBlock()
        {
            // Returns the storage's array of fold block ids.
            return GetLadderStorage().GetAllFoldBlock();
        }

        /// <summary>
        /// 列終了ブロックを取得します。
        /// </summary>
        /// <returns>列終了ブロック</returns>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.StorageNotConnectedException">接続できていない場合の例外</exception>
        /// <exception cref="Mileria.GXW3.Utility.Managed.Storage.Exceptions.DataNotFoundException">要素が見つからない場合の例外</exception>
        public virtual LadderBlock GetEndBlockItem()
        {
            // Throws DataNotFoundException instead of returning null when there is no end block;
            // GetEndBlockCount can be used to test for end blocks first.
            return GetLadderStorage().GetEndBlockItem();
        }

        /// <summary>
        /// ラダーブロックを取得します。
        /// </summary>
        /// <param name="blockId">指定のブロックID</param>
        /// <returns>引数のブロックIDに該当するラダーブロック</returns>
        public virtual LadderBlock GetLadderBlock(Id blockId)
        {
            // Lookup by id that documents no exceptions here, unlike GetLadderBlockType, which
            // lists DataNotFoundException.
            return GetLadderStorage().GetLadderBlock(blockId);
        }

        /// <summary>
        /// コールバック(LsccbChangeRowSize)を取得します。
        /// </summary>
        /// <returns>コールバック</returns>
        public virtual LadderStorageChangeCallBack GetCallLadderStorageChangeBlockList()
        {
            // This is the row-size callback slot, separate from the check-list slot, with its own
            // set and remove methods.
            return GetLadderStorage().GetCallLadderStorageChangeBlockList();
        }

        /// <summary>
        /// コールバック(LsccbChangeRowSize)を設定します。
        /// </summary>
        /// <param name="lpLadderStorageChangeCallBack">コールバック</param>
        public virtual void SetCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lpLadderStorageChangeCallBack)
        {
            // Takes the same delegate type as SetCallLadderStorageChange but registers it in the
            // row-size slot.
            GetLadderStorage().SetCallLadderStorageChangeBlockList(lpLadderStorageChangeCallBack);
        }

        /// <summary>
        /// コールバック(LsccbChangeRowSize)を削除します。
        /// </summary>
        /// <param name="lsccb">削除するコールバック</param>
        public virtual void RemoveCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lsccb)
        {
            // Pass the delegate that was given to SetCallLadderStorageChangeBlockList.
            GetLadderStorage().RemoveCallLadderStorageChangeBlockList(lsccb);
        }

        /// <summary>
        /// コールバック(LsccbCommit)を設定します。
        /// </summary>
        /// <param name="lsccb">コールバック</param>
        public virtual void SetCallLadderStorageCommit(LadderStorageCommitCallBack lsccb)
        {
            // Takes LadderStorageCommitCallBack, a delegate type different from the one the change
            // callbacks use.
            GetLadderStorage().SetCallLadderStorageCommit(lsccb);
        }

        /// <summary>
        /// コールバック(LsccbCommit)を削除します。
        /// </summary>
        /// <param name="lsccb">削除するコールバック</param>
        public virtual void RemoveCallLadderStorageCommit(LadderStorageCommitCallBack lsccb)
        {
            // Counterpart of SetCallLadderStorageCommit; pass the same delegate.
            GetLadderStorage().RemoveCallLadderStorageCommit(lsccb);
        }

        /// <summary>
        /// 指定したラベルIDを使用しているブロックを返す
        /// </summary>
        /// <param name="labelIds">ラベルIDの一覧</param>
        /// <param name="mixInUndefinedLabel">LabelId.Undefined(空文字列、未定義)も抽出対象にする場合はtrue、未定義を抽出対象から除外する場合はfalse</param>
        /// <returns>ラベルIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheLabelId(HashSet<LabelId> labelIds, bool mixInUndefinedLabel)
        {
            // Storage-backed search; the InMemory variant below takes the same two arguments.
            return GetLadderStorage().GetBlocksInUseTheLabelId(labelIds, mixInUndefinedLabel);
        }

        /// <summary>
        /// 指定したラベルIDを使用しているブロックを返す
        /// </summary>
        /// <param name="labelIds">ラベルIDの一覧</param>
        /// <param name="mixInUndefinedLabel">LabelId.Undefined(空文字列、未定義)も抽出対象にする場合はtrue、未定義を抽出対象から除外する場合はfalse</param>
        /// <returns>ラベルIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheLabelIdInMemory(HashSet<LabelId> labelIds, bool mixInUndefinedLabel)
        {
            // Same arguments as GetBlocksInUseTheLabelId, forwarded to the storage's in-memory
            // search instead.
            return GetLadderStorage().GetBlocksInUseTheLabelIdInMemory(labelIds, mixInUndefinedLabel);
        }

        /// <summary>
        /// 指定したラベルトレーサビリティIDを使用しているブロックを返す
        /// </summary>
        /// <param name="labelTraceabilityIds">ラベルトレーサビリティIDの一覧</param>
        /// <param name="mixInUndefinedLabel">LabelId.Undefined(空文字列、未定義)も抽出対象にする場合はtrue、未定義を抽出対象から除外する場合はfalse</param>
        /// <returns>ラベルトレーサビリティIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheLabelTraceabilityId(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel)
        {
            // Traceability-id search against the storage; the two InMemory overloads below give
            // the in-memory form.
            return GetLadderStorage().GetBlocksInUseTheLabelTraceabilityId(labelTraceabilityIds, mixInUndefinedLabel);
        }

        /// <summary>
        /// 指定したラベルトレーサビリティIDを使用しているブロックを返す
        /// </summary>
        /// <param name="labelTraceabilityIds">ラベルトレーサビリティIDの一覧</param>
        /// <param name="mixInUndefinedLabel">LabelId.Undefined(空文字列、未定義)も抽出対象にする場合はtrue、未定義を抽出対象から除外する場合はfalse</param>
        /// <param name="onlyLabelId">true：LabelTraceabilityIdからLabelIdを作成してLabelIdListで返す</param>
        /// <returns>ラベルトレーサビリティIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel, bool onlyLabelId)
        {
            // onlyLabelId is forwarded as given; the two-argument overload below fixes it to
            // false.
            return GetLadderStorage().GetBlocksInUseTheLabelTraceabilityIdInMemory(labelTraceabilityIds, mixInUndefinedLabel, onlyLabelId);
        }

        /// <summary>
        /// 指定したラベルトレーサビリティIDを使用しているブロックを返す
        /// </summary>
        /// <param name="labelTraceabilityIds">ラベルトレーサビリティIDの一覧</param>
        /// <param name="mixInUndefinedLabel">LabelId.Undefined(空文字列、未定義)も抽出対象にする場合はtrue、未定義を抽出対象から除外する場合はfalse</param>
        /// <returns>ラベルトレーサビリティIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, bool mixInUndefinedLabel)
        {
            // Fixes onlyLabelId to false, so it returns the same result as the three-argument form
            // called with false.
            return GetLadderStorage().GetBlocksInUseTheLabelTraceabilityIdInMemory(labelTraceabilityIds, mixInUndefinedLabel, false);
        }

        /// <summary>
        /// 指定したベースラベルIDまたはターゲットラベルIDを使用しているブロックを返す
        /// </summary>
        /// <param name="elementIds">ベースラベルIDまたはターゲットラベルIDの一覧</param>
        /// <returns>ベースラベルIDまたはターゲットラベルIDを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseTheElementId(HashSet<ulong> elementIds)
        {
            // Element ids are plain ulong values that can match either a base label id or a target
            // label id.
            return GetLadderStorage().GetBlocksInUseTheElementId(elementIds);
        }

        /// <summary>
        /// FunctionNameを使用しているブロックを返す
        /// </summary>
        /// <param name="functionName">検査対象のFunction名</param>
        /// <returns>functionNameを使用しているラダーブロックのリスト</returns>
        public virtual List<LadderBlock> GetBlocksInUseFunctionName(string functionName)
        {
            // Matches on the function name string, forwarded as given.
            return GetLadderStorage().GetBlocksInUseFunctionName(functionName);
        }
        /// <summary>
        /// 変換対象フラグを1:対象にするチェックを設定します。
        /// </summary>
        /// <param name="blockIDs">1:対象にするブロックIDのリスト</param>
        public virtual void SetConvertTargetFlagsToTarget(List<Id> blockIDs)
        {
            // Sets the flag to target only for the listed ids; the PRG initialization instead sets
            // its seeded MIL row to NotTarget through the MIL storage.
            GetLadderStorage().SetConvertTargetFlagsToTarget(blockIDs);
        }

        /// <summary>
        /// Ist接続用のYDlファイル名を返す
        /// </summary>
        public virtual string GetIstDBFileName()
        {
            // The Ist name is the ladder DB file name itself, so both connections use one file.
            return GetLdDBFileName();
        }

        /// <summary>
        /// NOP一時レコードの挿入を行います。
        /// </summary>
        public virtual void InsertNopTempRecord(NopTemporaryRecord record)
        {
            // The record is passed to the storage unchanged.
            GetLadderStorage().InsertNopTempRecord(record);
        }

        /// <summary>
        /// NOP一時レコードの更新を行います。
        /// </summary>
        public virtual void UpdateNopTempRecord(NopTemporaryRecord record)
        {
            // Takes the same record type as InsertNopTempRecord and forwards it unchanged.
            GetLadderStorage().UpdateNopTempRecord(record);
        }

        /// <summary>
        /// NOP一時レコードの削除を行います。
        /// </summary>
        public virtual void DeleteNopTempRecordByGroupId(long groupId)
        {
            // Takes a long group id instead of a record, unlike insert and update.
            GetLadderStorage().DeleteNopTempRecordByGroupId(groupId);
        }

        /// <summary>
        /// NOP一時レコードデータを取得
        /// </summary>
        public virtual List<NopTemporaryRecord> GetNopTemporaryRecord()
        {
            // Returns the storage's list of NOP temporary records.
            return GetLadderStorage().GetNopTemporaryRecord();
        }

        /// <summary>
        /// エンドブロック数を取得します。
        /// </summary>
        public virtual int GetEndBlockCount()
        {
            // Count reported by the storage; the PRG initialization seeds one END block when the
            // table has no rows.
            return GetLadderStorage().GetEndBlockCount();
        }
        /// <summary>
        /// ラダーストレージの初期化
        /// </summary>
        public  virtual void InitializeLadderStorage()
        {
            // Public entry to the private initialization, which opens and closes the storages
            // itself, so callers need no earlier Open.
            InitializeStorage();
        }

        /// <summary>
        /// ジャンプ画面の開始位置を復元する情報を返します。
        /// </summary>
        public virtual Tuple<string, int, int> GetJumpHistoryPosition()
        {
            // Returns a block id string and two ints, the same kinds of values that
            // SetJumpHistoryPosition takes.
            return GetLadderStorage().GetJumpHistoryPosition();
        }

        /// <summary>
        /// ジャンプ画面の開始位置を復元する情報を保存します。
        /// </summary>
        public virtual void SetJumpHistoryPosition(String blockId, int col, int row)
        {
            // Here the block id is a string, not an Id, and it is forwarded unchanged together
            // with col and row.
            GetLadderStorage().SetJumpHistoryPosition(blockId, col, row);
        }

        /// <summary>
        /// 指定したスレッドのグローバルコネクションを占有している（Transaction中など）かどうか。
        /// </summary>
        /// <param name="threadId">スレッドID</param>
        public virtual bool IsOwnThreadOpenedConnection(int threadId)
        {
            // Answers for any thread id given, so a caller can ask about another thread as well as
            // its own.
            return GetLadderStorage().IsOwnThreadOpenedConnection(threadId);
        }

        //****************************************
        // Private Method
        //****************************************

        /// <summary>
        /// ストレージの初期化
        /// </summary>
        private void InitializeStorage()
        {
            // Parent is cast with as; port is dereferenced only after the type check succeeds,
            // because && stops at a false left side.
            var port = Parent as IPou;
            // Only LD bodies of PRG or safety PRG type take the PRG path; every other case goes to
            // FUN/FB. Example: SafetyPrgPou with LD takes the PRG path, and PrgPou with another
            // language takes FUN/FB.
            if ((Types.PrgPou == Parent.Type || Types.SafetyPrgPou == Parent.Type) &&
                POU_LANG_TYPE.LD == port.LangType)
            {
                // The PRG path seeds both the ladder storage and the MIL storage.
                InitializeStorageForPrgPou();
            }
            else
            {
                // The FUN/FB path touches only the ladder storage.
                InitializeStorageForFunFb();
            }
            // Runs after either branch has returned.
            InitializeIndexer();
        }

        /// <summary>
        /// PRG_POU用ストレージの初期化
        /// </summary>
        private void InitializeStorageForPrgPou()
        {
            // The finally block holds the close calls, so they run whether the body completes or
            // throws.
            try
            {
                // Parameterless Open, which means Open(true).
                Open();
                // The table is created before the count check because GetBlockCount reads this
                // table.
                CreateTable();
                // The MIL storage opens by explicit path, unlike the ladder storage, which Open
                // reaches without arguments.
                var milStorage = GetMilStorage();
                var mildbFullPath = GetMilDBFullPath();
                milStorage.Open(mildbFullPath);
                // Creates the MIL table so the seeded sequence below has a table to go into.
                GetMilStorage().CreateTable();

                //データがなければEntryを登録する
                if (GetBlockCount(String.Empty) == 0)
                {
                    // 行END(ラダー)
                    var id = IdGenerator.Instance.Generate();
                    // The two flags are the reverse of the FUN/FB insert (true,false here,
                    // false,true there), which separates the END row from the circuit row; the
                    // row is stored as the END block, the block the editor looks for.
                    GetLadderStorage().InsertBlock(null, id, BlockType.END, true, false, -1, -1, false);
                    // A 1 by 1 grid holds the single END cell.
                    var gridDim = new Mileria.GXW3.Domain.Managed.Grid.GridDim(1, 1);
                    // The END grid reuses the id just inserted, so the text written below belongs
                    // to that row.
                    var endBlockGrid = new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.EndBlockGrid(id, Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.EndCellType.End, gridDim);
                    // The grid is turned into script text with a new translator context, and that
                    // text becomes the stored block text.
                    var text = new GridToScriptTranslator(new EntityTranslatorContext()).Translate(endBlockGrid);
                    // Six-argument storage UpdateBlock; its last flag is false here and true in
                    // the FUN/FB path.
                    GetLadderStorage().UpdateBlock(id, text, 1, 255, true, false);

                    // 行に代入(MIL)
                    var none = new Domain.Managed.Mil.MilArgSpec[] { };
                    // The MIL row uses a transfer-copy operator with the Always condition and no
                    // argument specs.
                    var operatorArg = new Domain.Managed.Mil.MilCoilOperatorArg(Domain.Managed.Mil.MilOperator.mlTransCopy, Domain.Managed.Mil.MilCondType.Always, none); // 行代入(MIL)
                    var args = new Domain.Managed.Mil.MilCommandArg[] { };
                    // The command pairs that operator with an empty argument array.
                    var cmd = new Domain.Managed.Mil.MilCommand(operatorArg, args);
                    // The sequence starts empty and gets exactly one command, so the stored MIL
                    // sequence has a single element.
                    var seq = new Domain.Managed.Mil.MilSequence(new Domain.Managed.Mil.MilElement[] { });
                    seq.Elements.Add(cmd);
                    // Stored under the same id as the ladder END block, which links the MIL row to
                    // that block.
                    GetMilStorage().Insert(id, seq, 1e6);
                    // Runs after Insert because the flag is set by id on a row that must already
                    // exist.
                    GetMilStorage().SetConvertTargetFlag(id, ConvTargetValue.NotTarget); // 変換対象フラグを「対象外」とする。
                }
                // The commit sits outside the count check, so it runs even when no seed row was
                // added.
                Commit();
                // The MIL commit follows the ladder commit; if the ladder commit throws, control
                // goes to finally without a MIL commit.
                GetMilStorage().Commit();
            }
            finally
            {
                // The ladder storage closes first, then the MIL storage.
                Close();
                GetMilStorage().Close();
            }
        }

        /// <summary>
        /// FUN_POU,FB_POU用ストレージの初期化
        /// </summary>
        private void InitializeStorageForFunFb()
        {
            // Same open, create, seed, commit and close steps as the PRG path, without any MIL
            // steps.
            try
            {
                Open();
                // The table must exist before GetBlockCount reads it.
                CreateTable();

                //データがなければEntryを登録する
                if (GetBlockCount(String.Empty) == 0)
                {
                    // 行出力(ラダー)
                    var id = IdGenerator.Instance.Generate();
                    // Seeds a CIRCUIT block rather than the END block the PRG path uses.
                    GetLadderStorage().InsertBlock(null, id, BlockType.CIRCUIT, false, true, -1, -1, false);
                    // The grid uses the same id, so the translated text maps to the inserted row.
                    var circuitBlockGrid = new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid(id, 0);
                    var gridPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos(0, 0);
                    // Sets a single pointer cell at (0,0) holding a Pointer with a null Variable;
                    // the cast picks the Variable overload of the Pointer constructor.
                    circuitBlockGrid.SetCell(gridPos, new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell(new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer((Mileria.GXW3.Domain.Managed.Lang.Variable)null)));
                    // Same translator call as the PRG path, applied here to the circuit grid.
                    var text = new GridToScriptTranslator(new EntityTranslatorContext()).Translate(circuitBlockGrid);
                    // Differs from the PRG UpdateBlock only in its last flag, which is true here.
                    GetLadderStorage().UpdateBlock(id, text, 1, 255, true, true);
                }
                // Commits whether or not a row was seeded.
                Commit();
            }
            finally
            {
                // Closes only the ladder storage, because this path never opened the MIL storage.
                Close();
            }
        }
    }
}
