/*
 * Declares the contract for a database-backed store of ladder blocks, covering connection
 * handling, transactions and checkpoints, block insert, update and delete, row and position
 * queries, and change-notification callbacks. Most members use a shared set of keys: blocks are
 * addressed by Id, located by a double position, and mapped to display rows through the recurring
 * isStatementVisible and treeStatementScope pair. Because of that pair, the same block can map to
 * a different row when those arguments change. The "Comparison" members read a separate table that
 * CreateLadderBlockDataComparison builds and DeleteLadderBlockDataComparison removes. MC/MCR range
 * records, NOP temporary records, selection positions and jump history are kept alongside the
 * blocks and reached through the same instance.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// Each bool parameter and return value here carries MarshalAs(UnmanagedType.U1), so it crosses
    /// an interop boundary as a single byte rather than the default four-byte Win32 BOOL. Any new
    /// bool member should carry the same attribute so that it matches the other members. The
    /// interface extends IDisposable, so whoever creates an implementation owns it and must dispose
    /// it. Close only ends the connection, while Dispose is the release that callers can rely on
    /// through a using block.
    /// </summary>
    public interface ILadderStorage : IDisposable
    {
        /// <summary>
        /// 接続する
        /// </summary>
        /// <param name="databaseName">データベース名</param>
        /// <param name="startTransaction">トランザクション開始フラグ</param>
        void Open(string databaseName, [MarshalAs(UnmanagedType.U1)] bool startTransaction);

        /// <summary>
        /// 接続する
        /// </summary>
        /// <param name="databaseName">データベース名</param>
        void Open(string databaseName);

        /// <summary>
        /// ローダーが持つDBとの接続状態が正常かどうか。
        /// </summary>
        /// <returns>DBとの接続状態が正常から true, 異常なら false を返す</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsConnected();

        /// <summary>
        /// DB接続切れを確認し、接続が切れている場合、再接続を行う
        /// </summary>
        void CheckDbConnection();

        /// <summary>
        /// 切断する
        /// </summary>
        void Close();

        /// <summary>
        /// データセットのテーブルを作成する
        /// </summary>
        /// <remarks>プロジェクト新規作成と共に呼ばれる</remarks>
        void CreateTable();

        /// <summary>
        /// チェックポイントを生成する
        /// </summary>
        void CreateCheckpoint();

        /// <summary>
        /// 印刷データ用のチェックポイントを生成する
        /// </summary>
        void CreateCheckpointForPrint();

        /// <summary>
        /// 保存を参照する「戻す」を実行する
        /// </summary>
        /// <param name="count">戻す回数</param>
        void Undo(int count);

        /// <summary>
        /// 印刷用のチェックポイントを取得する
        /// </summary>
        void UndoForPrint();

        /// <summary>
        /// 保存を参照する「進む」を実行する
        /// </summary>
        /// <param name="count">進む回数</param>
        void Redo(int count);

        /// <summary>
        /// ’コミット’と同時に、仮想番地変更ロジックをコールする
        /// </summary>
        void Commit();

        /// <summary>
        /// ’CheckDbConnection()’関数を呼び出してからのコミットする
        /// </summary>
        void CommitWithCheckConnect();

        /// <summary>
        /// データセットにデータを挿入する。
        /// </summary>
        /// <param name="newBlockId">挿入したブロックの ID</param>
        /// <param name="blockType">挿入するブロックのタイプ</param>
        /// <param name="translated">挿入するブロックがデータ変換済みかどうか</param>
        /// <param name="isConvTarget">data は更新 or 挿入した時、ラベル・命令監査用データベースも更新するかどうか</param>
        /// <param name="position">挿入するブロックの番地</param>
        /// <param name="bWithAfterChange">改変後データベースも作成するかどうか</param>
        void InsertBlock(Id newBlockId, BlockType blockType, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget, double position, [MarshalAs(UnmanagedType.U1)] bool bWithAfterChange);

        /// <summary>
        /// データセットにデータを挿入する。
        /// </summary>
        /// <param name="newBlockId">挿入したブロックの ID</param>
        /// <param name="blockType">挿入するブロックのタイプ</param>
        /// <param name="translated">挿入するブロックがデータ変換済みかどうか</param>
        /// <param name="isConvTarget">data は更新 or 挿入した時、ラベル・命令監査用データベースも更新するかどうか</param>
        /// <param name="position">挿入するブロックの番地</param>
        void InsertBlock(Id newBlockId, BlockType blockType, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget, double position);

        /// <summary>
        /// データセットにデータを挿入する。
        /// </summary>
        /// <param name="targetBlockId">挿入番地のブロックの ID</param>
        /// <param name="newBlockId">挿入したブロックの ID</param>
        /// <param name="blockType">挿入するブロックのタイプ</param>
        /// <param name="translated">挿入するブロックがデータ変換済みかどうか</param>
        /// <param name="isConvTarget">data は更新 or 挿入した時、ラベル・命令監査用データベースも更新するかどうか</param>
        /// <param name="posIncr">加算による番地の再計算結果（分子）</param>
        /// <param name="iContinueCount">連続貼り付けの回数</param>
        /// <param name="bFirstInContinuePaste">連続貼り付けの最初の貼付けているかどうか</param>
        /// <returns>True & 番地, False & 番地置換の必要ない</returns>
        Tuple<bool, double> InsertBlock(Id targetBlockId, Id newBlockId, BlockType blockType, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget, int posIncr, int iContinueCount, [MarshalAs(UnmanagedType.U1)] bool bFirstInContinuePaste);

        /// <summary>
        /// データセットのデータを更新する。
        /// </summary>
        /// <param name="blockID">更新したいブロックの ID</param>
        /// <param name="data">更新するデータ</param>
        /// <param name="translated">更新するブロックがデータ変換済みかどうか</param>
        /// <param name="isConvTarget">data は更新 or 挿入した時、ラベル・命令監査用データベースも更新するかどうか</param>
        void UpdateBlock(Id blockID, string data, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget);

        /// <summary>
        /// データセットのデータを更新する。
        /// </summary>
        /// <param name="blockID">更新したいブロックの ID</param>
        /// <param name="data">更新するデータ</param>
        /// <param name="rowSize">更新するブロックの行数</param>
        /// <param name="blockType">更新するブロックのタイプ</param>
        /// <param name="isConvTarget">更新するブロックがデータ変換済みかどうか</param>
        /// <param name="translated">更新するブロックがデータ変換済みかどうか</param>
        /// <param name="bWithAfterChange">改変後データベースも作成するかどうか</param>
        void UpdateBlock(Id blockID, string data, int rowSize, int blockType, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget, [MarshalAs(UnmanagedType.U1)] bool bWithAfterChange);

        /// <summary>
        /// データセットのデータを更新する。
        /// </summary>
        /// <param name="blockID">更新したいブロックの ID</param>
        /// <param name="data">更新するデータ</param>
        /// <param name="rowSize">更新するブロックの行数</param>
        /// <param name="blockType">更新するブロックのタイプ</param>
        /// <param name="isConvTarget">更新するブロックがデータ変換済みかどうか</param>
        /// <param name="translated">更新するブロックがデータ変換済みかどうか</param>
        void UpdateBlock(Id blockID, string data, int rowSize, int blockType, [MarshalAs(UnmanagedType.U1)] bool translated, [MarshalAs(UnmanagedType.U1)] bool isConvTarget);

        /// <summary>
        /// データセットの行数を更新する。
        /// </summary>
        /// <param name="blockID">設定したいブロックの ID</param>
        /// <param name="rowSize">行数</param>
        void UpdateRowSize(Id blockID, int rowSize);

        /// <summary>
        /// 改変前の保存を参照する、データセットの行数を更新する。
        /// </summary>
        /// <param name="blockID">設定したいブロックの ID</param>
        /// <param name="rowSize">行数</param>
        void UpdateRowSizeComparison(Id blockID, int rowSize);

        /// <summary>
        /// 該当したブロック群に対して削除指示を出す。ブロックは改変対象行となる
        /// </summary>
        /// <param name="listBlockID">削除するブロックのリスト</param>
        void DeleteBlock(List<Id> listBlockID);

        /// <summary>
        /// 該当したブロックに対して削除指示を出す。ブロックは改変対象行となる
        /// </summary>
        /// <param name="blockID">削除するブロックのＩＤ</param>
        void DeleteBlock(Id blockID);

        /// <summary>
        /// データベースに格納した命令をすべて削除する
        /// </summary>
        void DeleteAll();

        /// <summary>
        /// データベースに格納した命令をすべて削除する(改変後データベースの命令を除く)
        /// </summary>
        void DeleteAllWithoutAfterChange();

        /// <summary>
        /// NOPブロックを全て削除する
        /// </summary>
        /// <returns>削除したブロックIDリスト</returns>
        List<Id> DeleteAllNOPBlock();

        /// <summary>
        /// 命令ブロックを全て削除する
        /// </summary>
        void DeleteAllStatementBlock();

        /// <summary>
        /// ブロック情報のリスト (NOP、文工程ブロックも含む) を取得する
        /// </summary>
        /// <param name="index">取得情報の開始位置</param>
        /// <param name="count">取得行数</param>
        /// <returns>ブロック情報リスト</returns>
        List<LadderBlock> GetAllBlockItemList(int index, int count);

        /// <summary>
        /// ブロック情報のリスト (NOP、改変不可能な位置の部品ブロックも含む) を取得する
        /// </summary>
        /// <param name="index">取得情報の開始位置</param>
        /// <param name="count">取得行数</param>
        /// <returns>ブロック情報リスト</returns>
        List<LadderBlock> GetConvTargetBlockItemList(int index, int count);

        /// <summary>
        /// ブロック情報のリスト (NOP ブロックは含まない) を取得する
        /// </summary>
        /// <param name="index">取得情報の開始位置</param>
        /// <param name="count">取得行数</param>
        /// <param name="direction">開始位置から取得する方向</param>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>ブロック情報リスト</returns>
        List<LadderBlock> GetBlockItemsList(int index, int count, SearchDirection direction, [MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 該当する行番号に存在するブロック ID を取得する
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>ブロックのＩＤ</returns>
        Id GetLadderBlockId(int row, [MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 改変前の保存を参照する該当する行番号に存在するブロック ID を取得する
        /// </summary>
        /// <param name="row">行番号</param>
        /// <returns>ブロックのＩＤ</returns>
        Id GetLadderBlockIdComparison(int row);

        /// <summary>
        /// 比較対象用のブロック情報テーブルを作成する
        /// </summary>
        void CreateLadderBlockDataComparison();

        /// <summary>
        /// 比較対象用のブロック情報テーブルを削除する
        /// </summary>
        void DeleteLadderBlockDataComparison();

        /// <summary>
        /// 全命令不要区間のブロック ID リストを
        /// </summary>
        /// <returns>ブロック ID リスト</returns>
        Id[] GetStatementBlockIDs();

        /// <summary>
        /// ブロック構造において上位となる文工程ブロックのＩＤを取得する開始行を含む
        /// </summary>
        /// <returns>上位の文工程ブロックのＩＤリスト、開始行、始点、終点</returns>
        Id[] GetOrderedStatementxBlockIds();

        /// <summary>
        /// 命令不要区間の折りたたみを行う際、"折りたたみ開始位置"、"折りたたみ終了位置" に位置する部品ブロックのＩＤ、番地、命令不要区間が設定
        /// された日付を "Source" テーブルに挿入する
        /// </summary>
        /// <param name="foldBlockid">折りたたみを行う文工程ブロックのＩＤ</param>
        void InsertFoldBlock(Id foldBlockid);

        /// <summary>
        /// 命令不要区間の折りたたみ解除を行う際、"Source" テーブルから "折りたたみ対象開始位置","折りたたみ対象終了位置" に位置
        /// するブロック情報を取得し削除する
        /// </summary>
        /// <param name="unfoldBlockid">折りたたみを解除する文工程ブロックのＩＤ</param>
        void DeleteFoldBlock(Id unfoldBlockid);

        /// <summary>
        /// 命令不要区間が折りたたみされている文工程ブロックのＩＤのリストを取得する
        /// </summary>
        /// <returns>折りたたみ対象文工程ブロックのＩＤリスト</returns>
        Id[] GetAllFoldBlock();

        /// <summary>
        /// 該当した LadderBlock のタイプを取得する
        /// </summary>
        /// <param name="blockID">更新したいブロックの ID</param>
        /// <returns>戻り値：block type</returns>
        int GetLadderBlockType(Id blockID);

        /// <summary>
        /// 該当した番地よりも前に存在する LadderBlock の ID を取得する
        /// </summary>
        /// <param name="blockID">該当した番地</param>
        /// <param name="blockSelectionType">ブロックの選択規則を指定ための値、大かっこ([)=2, 小かっこ(()=1)</param>
        /// <returns>ID of previous block</returns>
        Id GetPreviousBlockId(Id blockID, int blockSelectionType);

        /// <summary>
        /// 指定された番地より前にある小括弧から始まるブロックをリストで取得する
        /// </summary>
        /// <param name="blockID">指定した番地のブロックID(検索の開始位置は、この番地の前)</param>
        /// <param name="blockSelectionType">ブロックの選択規則を指定ための値、大かっこ([)=2, 小かっこ(()=1)</param>
        /// <returns>小かっこよりはじまるブロックのリスト</returns>
        List<Id> GetPreviousBlockIdList(Id blockID, int blockSelectionType);

        /// <summary>
        /// 指定したブロックの前に存在するブロックと、そのタイプを返す。
        /// </summary>
        /// <param name="blockId">指定したブロックの ID</param>
        /// <param name="blockSelectionType">ブロックの選択規則を指定ための値、大かっこ([)=2, 小かっこ(()=1)</param>
        /// <returns>指定したブロックの前に存在するブロックと、そのタイプと差分（存在しなかったらnull）</returns>
        Tuple<Id, int> GetPreviousBlockIdAndType(Id blockId, int blockSelectionType);

        /// <summary>
        /// 該当した番地よりも後で最初に出現する LadderBlock の ID を取得する
        /// </summary>
        /// <param name="blockID">更新したいブロックの ID</param>
        /// <param name="blockSelectionType">ブロックの選択規則を指定ための値、大かっこ([)=2, 小かっこ(()=1)</param>
        /// <returns>ID of next block</returns>
        Id GetNextBlockId(Id blockID, int blockSelectionType);

        /// <summary>
        /// 指定したブロックの後に存在するブロックと、そのタイプを返す。
        /// </summary>
        /// <param name="blockId">指定したブロックの ID</param>
        /// <param name="blockSelectionType">ブロックの選択規則を指定ための値、大かっこ([)=2, 小かっこ(()=1)</param>
        /// <returns>指定したブロックの後に存在するブロックと、そのタイプと差分（存在しなかったらnull）</returns>
        Tuple<Id, int> GetNextBlockIdAndType(Id blockId, int blockSelectionType);

        /// <summary>
        /// 指定したブロックの番地を取得する。
        /// </summary>
        /// <param name="blockIds">指定したブロックの ID リスト</param>
        /// <returns>ブロックの番地</returns>
        List<double> GetLadderBlockPos(List<Id> blockIds);

        /// <summary>
        /// Blockテーブルに該当したレコード数を返す
        /// </summary>
        /// <param name="condition">Where句の条件文字列</param>
        /// <returns>ブロック数</returns>
        int GetBlockCount(string condition);

        /// <summary>
        /// ブロックのインデックスを返す
        /// </summary>
        /// <param name="blockID">ブロックのＩＤ</param>
        /// <returns>ブロックの行数</returns>
        int GetBlockIndex(Id blockID);

        /// <summary>
        /// ブロックのインデックスを返す（命令必要ありブロックのみカウント）
        /// </summary>
        /// <param name="blockID">ブロックのＩＤ</param>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>ブロックの行数</returns>
        int GetBlockIndexWithBlockType(Id blockID, [MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 全レコードの行数(最後の Index）を返す
        /// </summary>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>行数</returns>
        int GetTotalRowCount([MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 全レコードの行数(最後の Index）を返す
        /// </summary>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>全レコードの行数</returns>
        int GetTotalRowCountComparison([MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 該当した LadderBlock が存在する先頭行と、末尾行を返す
        /// </summary>
        /// <param name="blockID">ブロックのＩＤ</param>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>１.ブロックが存在する行の間の先頭行, ２.ブロックが存在する行の間の末尾行</returns>
        Tuple<int, int> GetBlockRowRange(Id blockID, [MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 改変前の保存を参照する該当した LadderBlock が存在する先頭行と、末尾行を返す
        /// </summary>
        /// <param name="blockID">ブロックのＩＤ</param>
        /// <param name="isStatementVisible">命令不要区間の指定時常に表示するかどうか</param>
        /// <param name="treeStatementScope">常に表示しない指定の場合、ツリーステートメントの表示範囲
        /// 先頭データ(true/false = 表示する/しない)、始点(番地)、終点(番地)</param>
        /// <returns>１.ブロックが存在する行の間の先頭行, ２.ブロックが存在する行の間の末尾行</returns>
        /// <remarks>(改変を行わないように仕様変更を行った為、Tuple{1, --}={blockIndex}のみ使用可能、Tuple{--, 2}={Max}は非推奨)</remarks>
        Tuple<int, int> GetBlockRowRangeComparison(Id blockID, [MarshalAs(UnmanagedType.U1)] bool isStatementVisible, Tuple<bool, double, double> treeStatementScope);

        /// <summary>
        /// 命令要否区間の方形切り出し貼付けの検索のために、要否区間の先頭と末尾のデータを "Statement" テーブルから取得する
        /// </summary>
        /// <returns>LadderBlock オブジェクトのリスト</returns>
        List<LadderBlock> GetSectionStatementBlockItemsList();

        /// <summary>
        /// "Statement" テーブルから要否区間をリストで取得する
        /// </summary>
        /// <returns>１．データサイズ</returns>
        List<LadderBlock> GetStatementBlockItemsList();

        /// <summary>
        /// １．削除データを記録(非表示)しているブロック ID を保存するテーブルから、削除した全てリストを取得する
        /// </summary>
        /// <returns>データサイズ</returns>
        List<Id> GetDeletedBlockIdList();

        /// <summary>
        /// １．削除データを記録(非表示)しているブロック ID を保存するテーブルの全てレコードを削除する
        /// </summary>
        void ClearDeletedBlocks();

        /// <summary>
        /// １．削除データを記録(非表示)しているブロック ID を保存するテーブルの全てレコードを削除する。
        /// ただし、改変後データベースのブロック情報は削除しない
        /// </summary>
        void ClearDeletedBlocksWithoutAfterChange();

        /// <summary>
        /// PLCリードで削除したデータを完全に削除を行う。
        /// </summary>
        void ClearDeletedBlocksForPLCRead();

        /// <summary>
        /// ブロック情報テーブルのブロック変換フラグ (convTarget) を更新する。
        /// </summary>
        /// <param name="blockIDs">フラグを設定したブロックのリスト</param>
        void SetConvertTargetFlags(List<Id> blockIDs);

        /// <summary>
        /// "Statement" テーブルから要否区間の先頭データを "Statement" テーブルから取得する
        /// </summary>
        /// <returns>LadderBlock オブジェクトのリスト</returns>
        List<LadderBlock> GetFirstSectionStatementBlockItemsList();

        /// <summary>
        /// 末尾行のデータを取得する
        /// </summary>
        /// <returns>最终行数据</returns>
        LadderBlock GetEndBlockItem();

        /// <summary>
        /// 該当した LadderBlock を取得する
        /// </summary>
        /// <param name="blockId">更新したいブロックの ID</param>
        /// <returns>ブロックデータ</returns>
        LadderBlock GetLadderBlock(Id blockId);

        /// <summary>
        /// MCまたはMCR範囲情報を挿入する
        /// </summary>
        /// <param name="mngKind">挿入する種類</param>
        /// <param name="range">挿入する範囲情報</param>
        void InsertMcMcrRange(McMcrMngKind mngKind, McMcrRangeRecord range);

        /// <summary>
        /// MCまたはMCR範囲情報を更新する
        /// </summary>
        /// <param name="mngKind">挿入する種類</param>
        /// <param name="range">挿入する範囲情報</param>
        void UpdateMcMcrRange(McMcrMngKind mngKind, McMcrRangeRecord range);

        /// <summary>
        ///指定した MCまたはMCR 情報をすべて削除する
        /// </summary>
        /// <param name="mngKind">削除する種類</param>
        void ClearMcMcrRecords(McMcrMngKind mngKind);

        /// <summary>
        /// 指定した MCまたはMCR範囲情報を削除する（開始位置指定）
        /// </summary>
        /// <param name="mngKind">削除する種類</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="gridPos">グリッド位置</param>
        void DeleteByStartPos(McMcrMngKind mngKind, Id blockId, GridPos gridPos);

        /// <summary>
        /// 指定した MCまたはMCR範囲情報を削除する（開始ブロック指定）
        /// </summary>
        /// <param name="mngKind">削除する種類</param>
        /// <param name="blockId">ブロックID</param>
        void DeleteByStartPos(McMcrMngKind mngKind, Id blockId);

        /// <summary>
        /// 指定した MCまたはMCR範囲情報を削除する（終了位置指定）
        /// </summary>
        /// <param name="mngKind">削除する種類</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="gridPos">グリッド位置</param>
        void DeleteByEndPos(McMcrMngKind mngKind, Id blockId, GridPos gridPos);

        /// <summary>
        /// 指定した MCまたはMCR範囲情報を削除する（終了ブロック指定）
        /// </summary>
        /// <param name="mngKind">削除する種類</param>
        /// <param name="blockId">ブロックID</param>
        void DeleteByEndPos(McMcrMngKind mngKind, Id blockId);

        /// <summary>
        /// 指定したブロックの MC または MCR 範囲情報を取得する。
        /// </summary>
        /// <param name="mngKind">指定したブロック属性</param>
        /// <param name="blockId">指定したブロックの ID</param>
        /// <returns>MC または MCR の開始行・列位置,ブロック ID, MC または MCR の終了行・列位置 のリスト</returns>
        List<McMcrRangeRecord> GetMcMcrRange(McMcrMngKind mngKind, Id blockId);

        /// <summary>
        /// 指定したブロックの MC または MCR 範囲情報を取得する。
        /// </summary>
        /// <param name="mngKind">指定したブロック属性</param>
        /// <returns>MC または MCR の開始行・列位置,ブロック ID, MC または MCR の終了行・列位置 のリスト</returns>
        List<McMcrRangeRecord> GetMcMcrRange(McMcrMngKind mngKind);
        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を取得する
        /// </summary>       
        /// <returns>コールバックを設定したLadderStorgeのブロック更新があった時に呼び出されるコールバック関数</returns>
        LadderStorageChangeCallBack GetCallLadderStorageChange();

        /// <summary>
        /// LadderStorgeクラスの保持しているブロックが更新された通知する関数を指定する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数</param>
        void SetCallLadderStorageChange(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を解除する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数を解除する</param>
        void RemoveCallLadderStorageChange(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を取得する
        /// </summary>
        /// <returns>コールバックを設定したLadderStorgeのブロック更新があった時に呼び出されるコールバック関数</returns>      
        LadderStorageChangeCallBack GetCallLadderStorageChangeForStatement();

        /// <summary>
        /// LadderStorgeクラスの保持しているブロックが更新された通知する関数を指定する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数</param>
        void SetCallLadderStorageChangeForStatement(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を解除する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数を解除する</param>
        void RemoveCallLadderStorageChangeForStatement(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を取得する
        /// </summary>       
        /// <returns>コールバックを設定したLadderStorgeのブロック更新があった時に呼び出されるコールバック関数</returns>
        LadderStorageChangeCallBack GetCallLadderStorageChangeBlockList();

        /// <summary>
        /// LadderStorgeクラスの保持しているブロックが更新された通知する関数を指定する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数</param>
        void SetCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された通知する関数を解除する
        /// </summary>
        /// <param name="lsccb">LadderStorgeのブロック更新があった時に呼び出されるコールバック関数を解除する</param>
        void RemoveCallLadderStorageChangeBlockList(LadderStorageChangeCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された際のトランザクションの状態がコミットか、否かを通知する関数を設定する
        /// </summary>       
        /// <param name="lsccb">LadderStorgeの更新が通知された際のトランザクションの状態がコミットか、否かを通知した時に呼び出されるコールバック関数</param>
        void SetCallLadderStorageCommit(LadderStorageCommitCallBack lsccb);

        /// <summary>
        /// LadderStorgeクラスのデータが更新された際のトランザクションの状態がコミットか、否かを通知する関数を解除する。
        /// </summary>       
        /// <param name="lsccb">LadderStorgeの更新が通知された際のトランザクションの状態がコミットか、否かを通知した時に呼び出されるコールバック関数</param>
        void RemoveCallLadderStorageCommit(LadderStorageCommitCallBack lsccb);

        /// <summary>
        /// トランザクション開始前に、イベントにて更新された処理を呼び出して良いのか
        /// </summary>
        /// <returns>戻り値　true:イベント呼出し可能、false:イベント呼出し不可</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool BeginEventTransaction();

        /// <summary>
        /// イベント呼出しによる、トランザクション処理の終了前に、イベントにて更新された処理を呼び出した直後にコールされる
        /// </summary>
        /// <returns>戻り値　true:イベント呼出しが必要、false:イベント呼出しが不要</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool EndEventTransaction();

        /// <summary>
        /// 再描画を抑える処理
        /// </summary>
        /// <param name="bStopRebuildView">true:DocViewRebuild内の処理をすべて止める、false:DocViewRebuild内の処理を今まで通りに戻す</param>
        void SetStopRebuildView([MarshalAs(UnmanagedType.U1)] bool bStopRebuildView);

        /// <summary>
        /// DBRebuildを抑える処理が有効かどうかを確認する。
        /// </summary>
        /// <returns>true:DocViewRebuild内の処理をすべて止める、false:DocViewRebuild内の処理を今まで通りに戻す</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetStopRebuildView();

        /// <summary>
        /// 指定したラベルIDを使用しているブロック情報を取得する
        /// </summary>
        /// <param name="labelIds">指定したラベルID</param>
        /// <param name="mixInUndefinedLabel">未定義ラベルと混在しているかを問わず取得する場合true、混在していないブロックのみ取得する場合False・混在している取得したい場合はFalse</param>
        /// <returns>検索できたブロック情報</returns>
        List<LadderBlock> GetBlocksInUseTheLabelId(HashSet<LabelId> labelIds, [MarshalAs(UnmanagedType.U1)] bool mixInUndefinedLabel);

        /// <summary>
        /// 指定したラベルIDを使用しているブロック情報を取得するオンメモリー検索
        /// </summary>
        /// <param name="labelIds">指定したラベルID</param>
        /// <param name="mixInUndefinedLabel">未定義ラベルと混在しているかを問わず取得する場合true、混在していないブロックのみ取得する場合False・混在している取得したい場合はFalse</param>
        /// <returns>検索できたブロック情報</returns>        
        List<LadderBlock> GetBlocksInUseTheLabelIdInMemory(HashSet<LabelId> labelIds, [MarshalAs(UnmanagedType.U1)] bool mixInUndefinedLabel);

        /// <summary>
        /// 指定トレーサビリティIDを使用しているブロック情報を取得する
        /// </summary>
        /// <param name="labelTraceabilityIds">指定したトレーサビリティID</param>
        /// <param name="mixInUndefinedLabel">未定義ラベルと混在しているかを問わず取得する場合true、混在していないブロックのみ取得する場合False・混在している取得したい場合はFalse</param>
        /// <returns>検索できたブロック情報</returns>
        List<LadderBlock> GetBlocksInUseTheLabelTraceabilityId(HashSet<LabelTraceabilityId> labelTraceabilityIds, [MarshalAs(UnmanagedType.U1)] bool mixInUndefinedLabel);

        /// <summary>
        /// LadderStorageのAfterEventを呼び出さない設定を取得する。
        /// </summary>
        /// <returns>trueならAfterEventを呼び出さない。false以外はAfterEventを呼び出す。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDiableDisalbeOnStraogeAfterEvent();

        /// <summary>
        /// LadderStorageのAfterEventを呼び出さない指定を呼び出す
        /// </summary>
        /// <param name="value">true/AfterEventを呼び出しさない。　false/AfterEventを呼び出す</param>
        void SetDiableDisalbeOnStraogeAfterEvent([MarshalAs(UnmanagedType.U1)] bool value);

        /// <summary>
        /// 指定トレーサビリティIDを使用しているブロック情報を取得するオンメモリー検索
        /// </summary>
        /// <param name="labelTraceabilityIds">指定したトレーサビリティID</param>
        /// <param name="mixInUndefinedLabel">未定義ラベルと混在しているかを問わず取得する場合true、混在していないブロックのみ取得する場合False・混在している取得したい場合はFalse</param>
        /// <param name="onlyLabelId">true:label(temp)を参照して検索する、false:labelTraceability(temp)を参照して検索する</param>
        /// <returns>検索できたブロック情報</returns>
        List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, [MarshalAs(UnmanagedType.U1)] bool mixInUndefinedLabel, [MarshalAs(UnmanagedType.U1)] bool onlyLabelId);

        /// <summary>
        /// 指定ElementIdを使用しているブロック情報を取得すす
        /// </summary>
        /// <param name="elementIds">指定したラベルID</param>
        /// <returns>検索できたブロック情報</returns>
        List<LadderBlock> GetBlocksInUseTheElementId(HashSet<ulong> elementIds);

        /// <summary>
        /// 0指定で関数名を元にブロック情報を検索する。
        /// </summary>
        /// <param name="functionName">検索する関数名</param>
        /// <returns>検索したブロック情報</returns>
        List<LadderBlock> GetBlocksInUseFunctionName(string functionName);

        /// <summary>
        /// ブロック情報テーブルのブロック変換フラグ (convTraget) を更新する。
        /// </summary>
        /// <param name="blockIDs">フラグを設定したブロックのリスト</param>
        void SetConvertTargetFlagsToTarget(List<Id> blockIDs);

        /// <summary>
        /// 該当する文工程の情報(ID,Text,先頭行)を取得
        /// </summary>
        /// <param name="blockId">文工程のID</param>
        /// <param name="data">文工程の命令情報</param>
        /// <returns>文工程情報（文工程ID, 文工程文字列, 文工程先頭行, flg)</returns>
        Tuple<string, string, string, string> GetSectionStatementInfo(Id blockId, string data);

        /// <summary>
        /// 文工程のブロックＩＤリストを取得する
        /// </summary>
        /// <returns>文工程のIDリスト</returns>
        List<string> GetSectionStatementIdList();

        /// <summary>
        /// ブロックIDの文字列を取得する
        /// </summary>
        /// <param name="blockId">文工程のID</param>
        /// <returns>ブロックIDの文字列（フォーマット済み）</returns>
        string GetStringId(Id blockId);

        /// <summary>
        /// 該当する文工程の名前を変更する
        /// </summary>
        /// <param name="blockId">文工程のID</param>
        /// <param name="newName">新しい名前</param>
        void ChangeSectionStatementName(string blockId, string newName);

        /// <summary>
        /// 方形切り貼り付けを考慮した番地データを設定する
        /// </summary>
        /// <param name="pos">番地データ</param>
        void SetNumberPos(double pos);

        /// <summary>
        /// 指定された文工程ブロック群を削除する
        /// </summary>
        /// <param name="blockId">文工程の id</param>
        void DeleteSectionStatementBlockItems(string blockId);

        /// <summary>
        /// データコピーを利用し、ブロック群を貼り付ける (方形切り出し貼り付け機能の実装のため)。
        /// </summary>
        /// <param name="szDataCopyArea">コビーデータ(命令番地の範囲を繰り返してはいけない)</param>
        /// <param name="targetBlockId">貼り付けの起点番地の番地</param>
        /// <param name="pasteInfoList">貼り付けブロック群情報リスト</param>
        /// <param name="mcMcrInfoList">MC,MCRブロック情報リスト</param>
        /// <param name="sectionBlockInfoList">文工程ブロック情報リスト（貼り付け前の情報）</param>
        /// <param name="istBlockIdList">貼り付け先全段IST情報</param>
        /// <returns>貼付けできたかどうか</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool PasteSectionStatements(string szDataCopyArea, string targetBlockId, List<PasteBlockInfo> pasteInfoList, Dictionary<string, List<McMcrInfo>> mcMcrInfoList, ref List<SectionBlockInfo> sectionBlockInfoList, ref List<IstInfo> istBlockIdList);

        /// <summary>
        /// 方形切り出し貼り付け機能を用いた番地データの再取得を行う。
        /// </summary>
        /// <returns>番地データ</returns>
        double GetRenumberPos();

        /// <summary>
        /// 方形切り出し貼り付け機能のために、再番地情報を継続使用の設定を初期化する。
        /// </summary>
        void ResetNumberPos();

        /// <summary>
        /// ファイルへエクスポートする
        /// </summary>
        /// <param name="szDatabaseName">エクスポートするデータベース名</param>
        /// <param name="szFilePath">エクスポートするフォルダパス</param>
        /// <returns>true : 成功、false : 失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ExportFile(string szDatabaseName, string szFilePath);

        /// <summary>
        /// ファイルをインポートする
        /// </summary>
        /// <param name="szDatabaseName">インポートしたデータベース名</param>
        /// <param name="szFilePath">インポートするファイルパス</param>
        /// <param name="szRootName">インポートするルートの名前</param>
        /// <returns>true : 成功、false : 失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ImportFile(string szDatabaseName, string szFilePath, string szRootName);

        /// <summary>
        /// 該当したデータベースからブロック ID のリストを取得する
        /// </summary>
        /// <param name="szDatabaseName">データベース名</param>
        /// <param name="blockIdList">取得したＩＤのリスト</param>
        void GetBlockIdList(string szDatabaseName, ref List<string> blockIdList);

        /// <summary>
        /// データベースに格納したブロックから、文工程に最適なコンパイル情報のブロック以外を削除する。
        /// </summary>
        /// <param name="szBlockIds">文工程に最適なブロックのID列。</param>
        void SetUncompileBlockStorage(List<string> szBlockIds);

        /// <summary>
        /// 存在する全てのNOPブロックを取得する
        /// </summary>
        /// <returns>戻り値　ブロックのリスト</returns>
        List<LadderBlock> GetAllNopBlockItemsList();

        /// <summary>
        /// 未定義ブロックラベルが使用された事があるかを取得する、検索はトレーサビリティで判定する
        /// </summary>
        /// <returns>使ったことがあれば true を返す</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsUsedUndefinedLabel();

        /// <summary>
        /// 指定したルート名に合わせて、translatorのコンテキストを切り替えする。
        /// </summary>
        /// <param name="rootName">ルート名</param>
        void ChangeTranslatorContextByRoot(string rootName);

        /// <summary>
        /// 検索結果の選択ボックスアドレスを格納する
        /// </summary>
        /// <param name="idList">選択BOXアドレスデータ</param>
        /// <param name="errorSelectionPosList">エラー選択BOXアドレスデータ</param>
        void SetSelectionPosList(List<Tuple<Id, GridPos>> idList, List<Tuple<Id, GridPos>> errorSelectionPosList);

        /// <summary>
        /// 検索結果の選択ボックスアドレスを取得する
        /// </summary>
        /// <returns>選択BOXアドレスのデータリスト</returns>
        List<Tuple<Id, GridPos>> GetSelectionPosList();

        /// <summary>
        /// エラー検索結果の選択ボックスアドレスを取得する
        /// </summary>
        /// <returns>エラー選択BOXアドレスのデータリスト</returns>
        List<Tuple<Id, GridPos>> GetErrorPosList();

        /// <summary>
        /// GetSelectionPosListで取得した検索結果の選択ボックスアドレスを削除する
        /// </summary>
        void ClearSelectionPosList();

        /// <summary>
        /// データをインサートした後に、現在の番地をキャッシュから取得する。
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <returns>データをインサートした後に、現在の番地</returns>
        double GetLadderPosFromCash(Id blockId);

        /// <summary>
        /// NOP仮想番地情報を登録する
        /// </summary>
        /// <param name="record">NOP仮想番地情報レコード</param>
        void InsertNopTempRecord(NopTemporaryRecord record);

        /// <summary>
        /// NOP仮想番地情報を更新する
        /// </summary>
        /// <param name="record">NOP仮想番地情報レコード</param>
        void UpdateNopTempRecord(NopTemporaryRecord record);

        /// <summary>
        /// NOP仮想番地情報をグループIDで削除する
        /// </summary>
        /// <param name="groupId">グループID</param>
        void DeleteNopTempRecordByGroupId(long groupId);

        /// <summary>
        /// NOP仮想番地情報を取得する
        /// </summary>
        /// <returns>NOP仮想番地情報リスト</returns>
        List<NopTemporaryRecord> GetNopTemporaryRecord();

        /// <summary>
        /// データ上のEndブロックの数を返す
        /// </summary>
        /// <returns>Endブロックの数</returns>
        int GetEndBlockCount();

        /// <summary>
        /// 現在、依存フローブロック変換処理でエクスポートされているファイルを解放させる為に、一度変換対象情報を削除する。
        /// </summary>
        /// <returns>削除に成功したらtrue、それ以外ならfalse</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ReleaseExportedFile();

        /// <summary>
        /// InsertBlockまたはUpdateBlockの後に、処理を行う。
        /// </summary>
        /// <param name="type">ModificationType (無変更、保存、再開、未保存、未知)</param>
        void AfterChange(ModificationType type);

        /// <summary>
        /// 最後のジャンプ履歴の位置情報を取得する。
        /// </summary>
        /// <returns>最後のジャンプ履歴の位置情報</returns>
        Tuple<string, int, int> GetJumpHistoryPosition();

        /// <summary>
        /// 最後のジャンプ履歴の位置情報を設定する。
        /// </summary>
        /// <param name="blockId">ブロックのID</param>
        /// <param name="col">列番号</param>
        /// <param name="row">行番号</param>
        void SetJumpHistoryPosition(string blockId, int col, int row);

        /// <summary>
        /// 変更した行の印を付ける処理。
        /// </summary>
        void SetLineModificationMarking();

        /// <summary>
        /// 保存した後に、変更した行の印を削除する処理。
        /// </summary>
        void ClearLineModificationMarking();

        /// <summary>
        /// 開いているスレッドで使用されているかを判定する
        /// </summary>
        /// <param name="threadId">実行したスレッド</param>
        /// <returns>true/同じのスレッドでつかっている。 false/声なんのスレッドでつかっている</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsOwnThreadOpenedConnection(int threadId);

        /// <summary>
        /// ISTを復号化する
        /// </summary>
        /// <param name="szEncryptedData">暗号化データ</param>
        /// <param name="szPassword">パスワード</param>
        /// <param name="szSalt">ソルト情報</param>
        /// <returns>IST情報IST情報(暗号化データ)</returns>
        string DecryptIstData(string szEncryptedData, string szPassword, string szSalt);
    }
}
