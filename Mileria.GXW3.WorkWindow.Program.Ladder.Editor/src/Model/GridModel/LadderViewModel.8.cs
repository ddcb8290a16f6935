/*
 * Supplies the last helpers of the partial LadderViewModel, several view-model subclasses that
 * build on it, and a plain range holder. The helpers include setup of string monitor lengths, the
 * IST row-height event, forwarding of the monitor backup to the grid position converter, and the
 * option object for cell lookups. LadderViewModelComparison caches three things, each filled
 * lazily from the comparison methods of LadderModel.LDBody: the total row count (with -1 meaning
 * not computed), a row-to-block map, and a block-to-row-range map. InitializeCache and
 * UpdateBlockRowSize reset these caches whenever row counts built by m_gridPosConverter differ
 * from the ranges the model reports, and the model is then told the new sizes.
 * LadderViewModelPrint stores statement visibility in its property object and registers its own
 * handlers in the model's print callback dictionaries, keyed by its view id; the other subclasses
 * only forward their constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    public partial class LadderViewModel
    {
        #region '中利用メソッド'

        /// <summary>
        /// バックアップ生成
        /// </summary>
        private void SetMonViewCellBackup(Dictionary<Id, List<Tuple<GridPos, ViewCell, UInt16[]>>> viewLadderBlockDictionary)
        {
            // Nothing is stored in the view model itself; the converter holds the backup, and
            // ClearMonitorValueBackup below clears it through the same converter.
            m_gridPosConverter.SetMonViewCellBackup(viewLadderBlockDictionary);
        }

        /// <summary>
        /// 文字列変数の場合の追加処理
        /// </summary>
        /// <param name="monitorableViewCell"></param>
        private void AdditionalSetUpMonitorValueForStringVariable(IMonitorViewCell monitorableViewCell)
        {
            // Only string-typed monitor values get lengths set here; every other type returns with
            // the value left unchanged.
            if (!MonitorValueUtility.IsStringType(monitorableViewCell.MonitorValue.VisualVariableType))
            {
                // 文字列でないならこれ以上の処理をおこなわない
                return;
            }

            // The indirect-device check runs before any length is computed, so an indirectly
            // addressed string is retyped to STRING_1_WORD_DEVICE and its StringLength and
            // AddressLength are left as they were.
            if (m_platformAdapter.HasDeviceIndirect(monitorableViewCell.MonitorValue.AssignedDevice))
            {
                // 間接デバイスの場合は文字列として登録しない。
                monitorableViewCell.MonitorValue.VisualVariableType = VariableType.STRING_1_WORD_DEVICE;
                return;
            }

            // The monitor string-length option acts as an upper bound for labels and as the length
            // itself for every non-label variable.
            UInt32 deviceLength = (UInt32)m_platformAdapter.LadderOptionAccessor.String_Length_At_Monitor;
            // ラベルの場合はここでデータ長を取得し登録
            // 文字定数の場合はコンパイル時にセットされているのでそのまま
            if (monitorableViewCell.MonitorValue.Variable is Label)
            {
                UInt32 labelDataSize = m_platformAdapter.GetDataLengthForStringLabel(monitorableViewCell.MonitorValue.Variable);
                // Takes the smaller of the label's own data size and the option. For example, a
                // label of 32 with an option of 16 gives 16, while a label of 8 with an option of
                // 16 gives 8.
                labelDataSize = labelDataSize < deviceLength ? labelDataSize : deviceLength;
                monitorableViewCell.MonitorValue.StringLength = labelDataSize;
            }
            else
            {
                // Any variable that is not a Label, constants included, gets the option length
                // unchanged and is not capped by its own size.
                monitorableViewCell.MonitorValue.StringLength = deviceLength;
            }

            // AddressLength always mirrors the StringLength just chosen, so both stay equal after
            // this method for non-indirect strings.
            monitorableViewCell.MonitorValue.AddressLength = monitorableViewCell.MonitorValue.StringLength;

            // 文字列定数の型がビュー型となっているので、コンパイル結果と合うように変更しておく
            if (monitorableViewCell.MonitorValue.IsConstDevice && MonitorValueUtility.IsUnicodeStringType(monitorableViewCell.MonitorValue.VisualVariableType))
            {
                // The argument type is overwritten only for constant devices whose visual type is
                // a Unicode string; other constants keep their argument type.
                monitorableViewCell.MonitorValue.ArgumentVariableType = monitorableViewCell.MonitorValue.VisualVariableType;
            }
        }

        #endregion

        #region 公開メソッド
        /// <summary>
        /// IST行の高さ変更イベントハンドラ
        /// </summary>
        internal event EventHandler ChangeISTHeightEventHandler;

        /// <summary>
        /// IST行の高さ変更イベントを送出する。
        /// </summary>
        /// <param name="e"></param>
        private void OnISTHeightChanged(EventArgs e)
        {
            // Raises the event only when at least one handler is subscribed, and passes this view
            // model as the sender.
            if (ChangeISTHeightEventHandler != null)
            {
                ChangeISTHeightEventHandler(this, e);
            }
        }

        /// <summary>
        /// IST行高変更イベント起動
        /// </summary>
        internal void FireIstRowHeightChanged(EventArgs e = null)
        {
            // The argument defaults to null, so handlers can receive a null EventArgs when no
            // argument is passed.
            OnISTHeightChanged(e);
        }

        /// <summary>
        /// m_gridPosConverter参照 ClearMonitorValueBackup
        /// </summary>
        internal void ClearMonitorValueBackup()
        {
            // Clears the backup that SetMonViewCellBackup handed to the converter.
            m_gridPosConverter.ClearMonitorValueBackup();
        }

        #endregion

        #region 定数
        /// <summary>
        /// ビットチェンジテーブル
        /// </summary>
        private static Dictionary<LadderViewCellCommon.ViewCellKey, Tuple<bool, bool>> ContactChangeAfterBitTable =
            new Dictionary<LadderViewCellCommon.ViewCellKey, Tuple<bool, bool>>(){   
            {LadderViewCellCommon.ViewCellKey.LDFCellKey, Tuple.Create(false,true)},
            {LadderViewCellCommon.ViewCellKey.LDPCellKey, Tuple.Create(true,true)},
            {LadderViewCellCommon.ViewCellKey.LDFICellKey, Tuple.Create(false,false)},
            {LadderViewCellCommon.ViewCellKey.LDPICellKey, Tuple.Create(true,false)},
            {LadderViewCellCommon.ViewCellKey.EGFCellKey, Tuple.Create(false,true)},
            {LadderViewCellCommon.ViewCellKey.EGPCellKey, Tuple.Create(true,true)},
        };
        #endregion

        #region '内部クラス'

        /// <summary>
        /// グリッドのメソッドに渡す動作変更オプションクラス
        /// </summary>
        internal class GetCellMethodOption
        {
            #region public Properties
            /// <summary>
            /// 太線を無視する場合にTrue
            /// </summary>
            internal bool IgnoreVLine { get; set; }
            /// <summary>
            /// Nopを無視する場合にTrue
            /// </summary>
            internal bool IgnoreNopTemporary { get; set; }
            #endregion

            #region public Methods
            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal GetCellMethodOption()
            {
                // With both flags false, a default option object lets lookups honour vertical
                // lines and NOP cells.
                IgnoreVLine = false;
                IgnoreNopTemporary = false;
            }
            #endregion
        }

        /// <summary>
        /// セル生成デリゲート
        /// </summary>
        /// <param name="sourceCell">生成元のセル</param>
        /// <param name="blockId">ラダーブロックID</param>
        /// <param name="viewPos">セルの位置</param>
        private delegate void CreateCell(ViewCell sourceCell, Id blockId, GridPos viewPos);
        #endregion

    }

    /// <summary>
    /// ラダー比較画面のベースとなるビューモデルクラス
    /// </summary>
    public class LadderViewModelComparison : LadderViewModel
    {
        #region private Field
        /// <summary>
        /// モデルの総行数
        /// </summary>
        private int m_totalRowCount = -1;

        /// <summary>
        /// やりあう内容保管用ディクニョナリー
        /// </summary>
        private Dictionary<Id, GridModelCommon.BlockGridRowInfo> m_blockIdToLadderBlockRow = new Dictionary<Id, GridModelCommon.BlockGridRowInfo>();
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderModel"></param>
        /// <param name="bodyId"></param>
        internal LadderViewModelComparison(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter) :
            base(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, gridPosConverter)
        {
        }

        /// <summary>
        /// モデルが更新されている場合に呼び出されます。ビューに応じた処理を行います。
        /// </summary>
        /// <param name="blockId">モデルが更新されたブロックID</param>
        /// <param name="updateModelType">モデルが更新されたタイプ</param>
        /// <param name="isPreCallBack">モデルの更新の前で呼ばれているか。コールバック登録時にisPriorityCallBack=trueとして登録している場合はpreCallBackがFalseになる</param>
        internal override void OnUpdateModel(Id blockId, GridModelCommon.UpdateModelType updateModelType, bool isPreCallBack)
        {
            // ビュークラス独自の処理はありません。必要に応じてオーバーライドします。
        }


        /// <summary>
        /// キャッシュ情報を初期化する処理
        /// </summary>
        internal override void InitializeCache()
        {
            // -1 is the sentinel that GetTotalRowCount tests before it recomputes. The two
            // dictionaries are cleared together so that the row-to-block and block-to-row caches
            // cannot disagree.
            m_totalRowCount = -1;
            m_ladderBlockRowToBlockIdDictionary.Clear();
            m_blockIdToLadderBlockRow.Clear();

            // CreateUpdateLoadLadderBlockIdList reads m_GridInfo.TopRow and RowCount, so
            // m_GridInfo must be set again before that method runs after a reset.
            m_GridInfo = null;
        }

        /// <summary>
        /// モデルの総行数を返します。（ボディのセルが存在しない行も含みます）
        /// </summary>
        /// <returns>モデルの総行数</returns>
        public override int GetTotalRowCount()
        {
            // The count depends on IsStatementVisible and m_scopePos but is cached once. A change
            // to either is only picked up after InitializeCache or UpdateBlockRowSize restores -1.
            if (-1 == m_totalRowCount)
            {
                m_totalRowCount = LadderModel.LDBody.GetTotalRowCountComparison(IsStatementVisible, m_scopePos);
            }
            return m_totalRowCount;
        }

        /// <summary>
        /// 指定されたブロックIDに使用されている行数を返します。
        /// </summary>
        /// <param name="blockId">行情報を取得したいブロックID</param>
        /// <returns>ラダーブロック行情報</returns>
        public override GridModelCommon.BlockGridRowInfo[] GetLadderBlockRow(Id[] blockId)
        {
            // The result runs parallel to the input, so entry i describes blockId[i], and an empty
            // input gives an empty array. A null array fails here, outside the try, so that
            // exception is not translated.
            GridModelCommon.BlockGridRowInfo[] infoArray = new GridModelCommon.BlockGridRowInfo[blockId.Length];

            try
            {
                for (int i = 0; i < blockId.Length; i++)
                {
                    if (!m_blockIdToLadderBlockRow.ContainsKey(blockId[i])) 
                    {
                        // On a cache miss the model returns an inclusive (top, bottom) row pair.
                        // For example, (10, 14) becomes Top 10 and Bottom 14, which callers count
                        // as 14 - 10 + 1 = 5 rows.
                        Tuple<int, int> range = LadderModel.LDBody.GetBlockRowRangeComparison(blockId[i], IsStatementVisible, m_scopePos);
                        infoArray[i] = new GridModelCommon.BlockGridRowInfo()
                        {
                            BlockID = blockId[i],
                            Top = range.Item1,
                            Bottom = range.Item2,
                        };
                        // A block ID that repeats in one call is added only once, because its
                        // second occurrence finds the key and takes the else branch.
                        m_blockIdToLadderBlockRow.Add(blockId[i], infoArray[i]);
                    }
                    else
                    {
                        infoArray[i] = m_blockIdToLadderBlockRow[blockId[i]];
                    }
                }

                return infoArray;
            }
            catch(System.Exception)
            {
                // Any failure inside the loop, including one raised by the model, is replaced by
                // an LDApplicationException with CANT_EDIT_END_CELL_ERROR, and the original
                // exception is not attached.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EDIT_END_CELL_ERROR);
            }
        }

        /// <summary>
        /// 指定したブロックのキャッシュを生成する
        /// </summary>
        /// <param name="blockIdList">キャッシュを生成するブロックIDリスト</param>
        /// <returns></returns>
        internal override bool CreateLoadLadderBlockCashe(List<Id> blockIdList)
        {

            // Called for its side effect of filling m_blockIdToLadderBlockRow, because the loop
            // below indexes that dictionary directly for every ID in the list.
            GetLadderBlockRow(blockIdList.ToArray());
            List<Id> rowCountUpdateBlockIdList = new List<Id>();

            foreach (Id blockId in blockIdList)
            {
                // Links the block to this view ID in the model's block-to-view map, which
                // RegistrationLoadLadderBlock reads to find the blocks this view has loaded.
                LadderModel.SetLadderBlockToViewDictionary(blockId, ladderViewModelViewId);
                m_gridPosConverter.CreateViewModelDictionary(blockId);

                // The model range is inclusive. With Top 10 and Bottom 14 this gives 5; if the
                // converter built 6 rows for the block, the block is queued for a size update.
                int modelBlockRowCoun = m_blockIdToLadderBlockRow[blockId].Bottom - m_blockIdToLadderBlockRow[blockId].Top + 1;

                if (m_gridPosConverter.GetLadderBlockRowCount(blockId) != modelBlockRowCoun)
                {
                    // 変数などのコメントで行数に影響があるラダーブロック
                    rowCountUpdateBlockIdList.Add(blockId);
                }
            }

            foreach (Id blockId in rowCountUpdateBlockIdList)
            {
                // Rewrites the model's row size to the converter's count. Unlike
                // UpdateBlockRowSize, this method leaves the cached ranges and total row count in
                // place until InitializeCache runs.
                LadderModel.LDBody.UpdateRowSizeComparison(blockId, m_gridPosConverter.GetLadderBlockRowCount(blockId));
            }

            // A true result tells the caller that at least one block's row count in the model
            // changed.
            if (0 != rowCountUpdateBlockIdList.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// このビューにロードすべきラダーブロックを返却する
        /// </summary>
        /// <param name="topRow">表示を開始する行</param>
        /// <param name="rowCount">表示する行数</param>
        /// <param name="loadLadderBlockIdList">ロードするラダーブロックリスト</param>
        internal override void RegistrationLoadLadderBlock(int topRow, int rowCount, ref List<Id> loadLadderBlockIdList)
        {

            // The keys are copied to an array before the loop, and every block currently linked to
            // this view's ID is gathered for unloading.
            List<Id> deleteList = new List<Id>();
            Dictionary<Id, HashSet<Id>> ladderlockToViewDictionary = LadderModel.GetLadderlockToViewDictionary();
            // ビューと紐付いているブロックのリスト作る
            foreach (Id blockID in ladderlockToViewDictionary.Keys.ToArray())
            {
                if (ladderlockToViewDictionary[blockID].Contains(ladderViewModelViewId))
                {
                    deleteList.Add(blockID);
                }
            }


            //先ずリストをきる
            UnloadLadderBlock(deleteList);

            // Walks the requested rows. Entries already in loadLadderBlockIdList are kept, because
            // the list is appended to and never cleared here.
            for (int i = topRow; i < topRow + rowCount; i++)
            {
                Id tmpBlockID = GetLadderBlockID(i);

                //求めた行ラダーブロックIDがない場合は行けば行くほどどんどんないので抜ける
                if (null == tmpBlockID)
                {
                    break;
                }

                // One block spans several rows, so this check keeps each block ID in the list only
                // once.
                if (!loadLadderBlockIdList.Contains(tmpBlockID))
                {
                    loadLadderBlockIdList.Add(tmpBlockID);
                }
            }


            // After sorting by Top, element 0 is the topmost block. The model is then asked to
            // select Count blocks downward from that block's index, which assumes the collected
            // blocks sit next to each other.
            if (0 != loadLadderBlockIdList.Count)
            {
                // Top座標が小さい（上にある）ラダーブロックから順に並び替えして
                loadLadderBlockIdList = loadLadderBlockIdList
                .OrderBy(
                     val =>
                     {
                         return GetLadderBlockRow(val).Top;
                     }
                 ).ToList();

                // ラダーモデルがロードすべきラダーブロックとして登録する
                // BlockGridRowInfoを取るようにしたら以下で必要な分ロードするけど、元々ラダーブロック番号で管理している
                LadderModel.SelectLadderBlocks(LadderModel.GetLadderBlockIndex(loadLadderBlockIdList[0], IsStatementVisible, m_scopePos), loadLadderBlockIdList.Count, GridModelCommon.Direction.DOWN, IsStatementVisible, m_scopePos);
            }
        }

        /// <summary>
        /// 指定した行にあるラダーブロックIDを返却する
        /// </summary>
        /// <param name="row">ラダーブロックIDを求めたい行</param>
        /// <returns>指定した行にあるラダーブロックID、指定した行がラダーブロックが存在しない場合はnullを返却する</returns>
        public override Id GetLadderBlockID(int row)
        {
            // ビューモデルの行をモデルの行に変更する
            if(m_platformAdapter is PlatformAdapterComparison && (m_platformAdapter as PlatformAdapterComparison).m_NewPosToOldPos.ContainsKey(new GridPos(2, row)))
            {
                // A view row found in the comparison adapter's new-to-old map (looked up at column
                // 2) is replaced by the mapped model row minus LadderEditorDefine.ROW_OFFSET. Rows
                // not in the map are used as given.
                row = (m_platformAdapter as PlatformAdapterComparison).m_NewPosToOldPos[new GridPos(2, row)].Row;
                row -= LadderEditorDefine.ROW_OFFSET;
            }
            // 最終行以下の行を求めるとき
            // ここで  ラダーブロック総数をオーバーした値が求行にはいるのをふせぐ
            if(!m_ladderBlockRowToBlockIdDictionary.ContainsKey(row))
            {
                // Only non-null results are cached, so a row past the last block is asked of the
                // model again on every call and then returns null.
                Id blockId = LadderModel.LDBody.GetLadderBlockIdComparison(row);
                if (blockId != null)
                {
                    m_ladderBlockRowToBlockIdDictionary.Add(row, blockId);
                }
            }

            if (!m_ladderBlockRowToBlockIdDictionary.ContainsKey(row))
            {
                return null;
            }

            return m_ladderBlockRowToBlockIdDictionary[row];
        }

        /// <summary>
        /// 読み込んだラダーブロックをキャッシュから削除する
        /// </summary>
        /// <param name="unloadBlockIdList">削除対象ブロックIDリスト</param>
        protected override void UnloadLadderBlock(List<Id> unloadBlockIdList)
        {
            // ラダー比較に未使用
            return;
        }

        /// <summary>
        /// 指定された行からセルを取得して、ビューモデルのセルに変換して返却する
        /// </summary>
        /// <param name="blockId">セルが含まれているラダーブロックID</param>
        /// <param name="viewPos">セルの位置</param>
        /// <returns>指定された位置からビューモデルのセルに変換したものを返す</returns>
        internal override ViewCell GetViewCell(Id blockId, GridPos viewPos)
        {
            ViewCell viewCell = null;
            // Reads the cell from the converter's view-block dictionary, so the block must already
            // have been converted, for example by CreateViewLadderBlockDictionary or
            // CreateLoadLadderBlockCashe.
            viewCell = CreateLadderViewCell(blockId, viewPos, (LadderCellBase)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos));

            return viewCell;
        }

        #region '固有のメソッド'
        /// <summary>
        /// 表示前に予めビューモデルディクショナリを生成
        /// </summary>
        public void CreateViewLadderBlockDictionary()
        {
            // 指定ブロック(0から最後のブロックまで)をビューモデルに変換
            foreach (Id id in LoadAllLadderBlock())
            {
                // Blocks that are already converted are skipped, so their existing view models
                // survive repeated calls. LoadAllLadderBlock returns null unless the model is a
                // LadderModelComparison, and this loop needs a non-null list.
                if (m_gridPosConverter.GetViewLadderBlockDictionary().ContainsKey(id))
                {
                    continue;
                }
                m_gridPosConverter.CreateViewModelDictionary(id);
            }
        }

        /// <summary>
        /// ビューモデルディクショナリを破棄
        /// </summary>
        public void RemoveViewLadderBlockDictionary()
        {
            // 指定ブロック(0から最後のブロックまで)のビューモデルを破棄
            foreach (Id id in LoadAllLadderBlock())
            {
                // Every block returned by LoadAllLadderBlock is passed to the converter for
                // removal, without checking whether it was converted.
                m_gridPosConverter.RemoveViewModelDictionary(id);
            }
        }

        /// <summary>
        /// ラダーブロックを全て取得
        /// </summary>
        /// <returns></returns>
        public List<Id> LoadAllLadderBlock()
        {
            if (LadderModel is LadderModelComparison)
            {
                // Calls SelectLadderBlocks with start 0 and count 0 under the current statement
                // visibility and scope, and copies the result into a new list.
                return LadderModel.SelectLadderBlocks(0,0, GridModelCommon.Direction.DOWN, this.IsStatementVisible, this.m_scopePos).ToList();
            }
            // Any other model type yields null, which callers must not enumerate.
            return null;
        }

        /// <summary>
        /// 指定行のブロックIDを返す
        /// </summary>
        /// <remarks>
        /// 指定行にラダーブロックが存在しない場合はnullを返す
        /// </remarks>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal override Id LoadWithUnloadCash(int rowIndex)
        {
            // A null ID, meaning no block on that row, is returned without loading anything.
            Id blockId = GetLadderBlockID(rowIndex);
            if (blockId != null)
            {
                List<Id> loadBlockIdList = new List<Id>() { blockId };
                // The block is loaded before CreateLoadLadderBlockCashe links it to the view and
                // converts it. The true/false row-change result of that call is discarded.
                LoadNewLadderBlock(loadBlockIdList);
                CreateLoadLadderBlockCashe(loadBlockIdList);
            }
            return blockId;
        }

        /// <summary>
        /// 読み込む必要のあるラダーブロックを返却する
        /// </summary>
        /// <param name="topRow">表示を開始する行</param>
        /// <param name="rowCount">表示する行数</param>
        /// <param name="previousLoadBlockIdList">以前読み込むラダーブロックリスト</param>
        /// <param name="nextLoadBlockIdList">新規に読み込むラダーブロックリスト</param>
        internal override void CreateUpdateLoadLadderBlockIdList(int topRow, int rowCount, ref List<Id> previousLoadBlockIdList, ref List<Id> nextLoadBlockIdList)
        {
            //現状で表示しているビューの範囲の最後の行計算
            int nowBottomRow = m_GridInfo.TopRow + m_GridInfo.RowCount - 1;

            //次に表示するビューの範囲の最後の行計算
            int nextBottomRow = topRow + rowCount - 1;

            // For example, a current TopRow of 20 with a RowCount of 10 gives a current bottom of
            // 29. A new topRow of 15 with a rowCount of 10 gives a next bottom of 24, so rows 15
            // to 19 go to the previous list and rows 20 to 24 fall inside the current range and
            // are skipped.
            for (int i = topRow; i < nextBottomRow + 1; i++)
            {
                // Rows above the current top are the ones scrolled into view from above, and their
                // blocks are collected into previousLoadBlockIdList.
                if (m_GridInfo.TopRow > i)
                {
                    Id tmp = GetLadderBlockID(i);
                    //求めた行ラダーブロックIDがない場合は行けば行くほどどんどんないので抜ける
                    if (null == tmp)
                    {
                        // This break ends the whole scan, not just the upper branch, so no rows
                        // below the current range are examined in the same call.
                        break;
                    }
                    if (!previousLoadBlockIdList.Contains(tmp))
                    {
                        previousLoadBlockIdList.Add(tmp);
                    }
                }
                else if (nowBottomRow < i)
                {
                    Id tmp = GetLadderBlockID(i);
                    //求めた行ラダーブロックIDがない場合は行けば行くほどどんどんないので抜ける
                    if (null == tmp)
                    {
                        break;
                    }
                    if (!nextLoadBlockIdList.Contains(tmp))
                    {
                        nextLoadBlockIdList.Add(tmp);
                    }
                }
            }
        }


        /// <summary>
        /// 行高が変わっているか確認
        /// </summary>
        /// <param name="blockIdList"></param>
        public void UpdateBlockRowSize(List<Id> blockIdList)
        {
            // Fills the range cache for every listed block before the loop, which reads
            // m_blockIdToLadderBlockRow by key.
            GetLadderBlockRow(blockIdList.ToArray());
            List<Id> rowCountUpdateBlockIdList = new List<Id>();

            foreach (Id blockId in blockIdList)
            {
                // Uses the inclusive range, Bottom - Top + 1, as in CreateLoadLadderBlockCashe.
                int modelBlockRowCoun = m_blockIdToLadderBlockRow[blockId].Bottom - m_blockIdToLadderBlockRow[blockId].Top + 1;

                if (m_gridPosConverter.GetLadderBlockRowCount(blockId) != modelBlockRowCoun)
                {
                    // 変数などのコメントで行数に影響があるラダーブロック
                    rowCountUpdateBlockIdList.Add(blockId);
                }
            }

            if (0 < rowCountUpdateBlockIdList.Count())
            {
                // All three caches are reset only when some block differs, so the next
                // GetTotalRowCount, GetLadderBlockRow or GetLadderBlockID call recomputes from the
                // resized model.
                m_blockIdToLadderBlockRow.Clear();
                m_totalRowCount = -1;
                m_ladderBlockRowToBlockIdDictionary.Clear();
            }

            foreach (Id blockId in rowCountUpdateBlockIdList)
            {
                // The model is resized after the caches are cleared, and takes the converter's row
                // count for each block that differed.
                LadderModel.LDBody.UpdateRowSizeComparison(blockId, m_gridPosConverter.GetLadderBlockRowCount(blockId));
            }
        }

        #endregion
    }

    /// <summary>
    /// イメージクリップ/帳票のビューモデルクラス
    /// </summary>
    public class LadderViewModelImageClip : LadderViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderModel"></param>
        /// <param name="bodyId"></param>
        internal LadderViewModelImageClip(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter) :
            base(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, gridPosConverter)
        {
        }
    }

    /// <summary>
    /// 複数ラダー一括帳票のビューモデルクラス
    /// </summary>
    public class LadderViewModelMultiExport : LadderViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderModel"></param>
        /// <param name="bodyId"></param>
        internal LadderViewModelMultiExport(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter) :
            base(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, gridPosConverter)
        {
        }
    }

    /// <summary>
    /// ラダー印刷のビューモデルクラス
    /// </summary>
    public class LadderViewModelPrint : LadderViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderModel"></param>
        /// <param name="bodyId"></param>
        internal LadderViewModelPrint(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter) :
            base(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, gridPosConverter)
        {
        }

        /// <summary>
        /// ステートメントの表示非表示を更新
        /// </summary>
        /// <param name="isStatementVisible">trueで表示、falseで非表示に設定する。</param>
        public override void UpdateStatementVisible(bool isStatementVisible)
        {
            // Visibility is written both to the shared property object and to this view model's
            // own flag. SetLadderViewModelProperty later pushes the property value to the model.
            ladderViewModelProperty.IsStatementVisible = isStatementVisible;

            IsStatementVisible = isStatementVisible;

            Id dummyKey;
            // The scope position is recalculated for the new visibility. The block ID returned
            // through the out parameter becomes the converter's replacement dummy block ID.
            m_scopePos = LadderModel.CalcPosScope(m_scopeBlockId, out dummyKey, IsStatementVisible);

            m_gridPosConverter.m_replaceDummyBlockId = dummyKey;
        }

        #region Preview非同期対応
        internal override void _RegistrationCallBackUpdateStatementVisible()
        {
            // Registration is keyed by view ID, so a second call for the same view leaves the
            // first handler in place.
            if (!LadderModel.CallBackUpdateStatementVisibleForPrint.ContainsKey(ladderViewModelViewId))
            {
                LadderModel.CallBackUpdateStatementVisibleForPrint.Add(ladderViewModelViewId, this.UpdateStatementVisible);
            }
        }

        internal override void _RegistrationCallBackUpdateNoteVisible()
        {
            // Same per-view-ID registration as above, for note visibility, pointing at the
            // inherited UpdateNoteVisible.
            if (!LadderModel.CallBackUpdateNoteVisibleForPrint.ContainsKey(ladderViewModelViewId))
            {
                LadderModel.CallBackUpdateNoteVisibleForPrint.Add(ladderViewModelViewId, this.UpdateNoteVisible);
            }
        }

        internal override void _DeleteCallBackUpdateStatementVisible()
        {
            // Removal is done only when the key exists, so unregistering twice or without
            // registering does nothing.
            if (LadderModel.CallBackUpdateStatementVisibleForPrint.ContainsKey(ladderViewModelViewId))
            {
                LadderModel.CallBackUpdateStatementVisibleForPrint.Remove(ladderViewModelViewId);
            }
        }

        internal override void _DeleteCallBackUpdateNoteVisible()
        {
            // Same guarded removal for the note-visibility callback of this view ID.
            if (LadderModel.CallBackUpdateNoteVisibleForPrint.ContainsKey(ladderViewModelViewId))
            {
                LadderModel.CallBackUpdateNoteVisibleForPrint.Remove(ladderViewModelViewId);
            }
        }

        /// <summary>
        /// ビューモデルプロパティの設定
        /// </summary>
        internal override void SetLadderViewModelProperty()
        {
            // Copies the property's statement and note visibility into the model's print settings,
            // then adopts the property's TextExtentCalculator for this view model.
            LadderModel.SetStatementVisibleForPrint(ladderViewModelProperty.IsStatementVisible);
            LadderModel.SetNoteVisibleForPrint(ladderViewModelProperty.IsNoteVisible);
            TextExtentCalculator = ladderViewModelProperty.TextExtentCalculator;
        }
        #endregion
    }

    /// <summary>
    /// ウォッチレジスタのビューモデルクラス
    /// </summary>
    public class LadderViewModelWatchRegister : LadderViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderModel"></param>
        /// <param name="bodyId"></param>
        internal LadderViewModelWatchRegister(LadderModel ladderModel, LadderViewModelProperty ladderViewModelProperty, UInt64 bodyId, Id viewId, PlatformAdapter platformAdapter, GridPosConverter gridPosConverter) :
            base(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, gridPosConverter)
        {
        }
    }

    /// <summary>
    /// MCMCR拡張エリア行定義クラス
    /// </summary>
    public class MCMCRRange
    {
        /// <summary>
        /// MCMCR拡張エリア行定義
        /// </summary>
        public MCMCRRange()
        {
        }

        /// <summary>
        /// 開始位置
        /// </summary>
        public Tuple<Id, GridPos, double> StartPos { get; set; }
        /// <summary>
        /// 終了位置
        /// </summary>
        public Tuple<Id, GridPos, double> EndPos { get; set; }
        /// <summary>
        /// ネスト数格納領域
        /// </summary>
        public CircuitElementArg Nest { get; set; }
        /// <summary>
        /// n番目格納領域
        /// </summary>
        public CircuitElementArg Name { get; set; }
        /// <summary>
        /// 回路名称格納領域
        /// </summary>
        public int RecordId { get; set; }
    }

}
