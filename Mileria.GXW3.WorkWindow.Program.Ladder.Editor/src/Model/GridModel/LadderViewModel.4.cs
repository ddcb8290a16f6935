/*
 * Builds the view cells that the ladder grid shows and keeps the set of loaded ladder blocks in
 * step with the visible row range. CreateLadderViewCell turns a domain cell into a view cell and
 * runs a per-type dimension callback. It then sets the vertical-line connection flags through
 * SetVLineInfo, whose normal-row and note-row helpers ask IsVLineConnected, and that method
 * consults the converter's complement positions and the model. LoadLadderBlock adjusts the
 * requested range, then registers blocks on a first load (m_GridInfo null) or updates them
 * incrementally on later calls, and builds view caches for newly loaded blocks. If any block's row
 * count changed, it clears the cache and calls itself once more with reload set. m_GridInfo keeps
 * the last loaded range, and the next update uses it to decide which rows to unload and load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using GridModelCommon = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Model = Mileria.GXW3.Domain.Managed;
using DomainLadder = Mileria.GXW3.Domain.Managed.Lang.Ladder;
using ViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// LadderViewModelです。
    /// </summary>
    public partial class LadderViewModel
    {
        #region 関数
        /// <summary>
        /// ビューのセル情報を作成します（表示ブロック容量なし）
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">ビューでのセル位置</param>
        /// <param name="ladderCell">セル情報</param>
        /// <param name="option"></param>
        /// <returns></returns>
        internal ViewCell.ViewCell CreateLadderViewCell(Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, LadderCellBase ladderCell, GetCellMethodOption option)
        {
            // ビューに渡すセル
            ViewCell.ViewCell viewCell = null;

            // First time update the dimensions.
            if (m_dimensionSettingDictionary.Count == 0)
            {
                // The callbacks are registered only on the first call, keyed by each type's full
                // name string, and the dictionary keeps them for the life of the instance; every
                // type in this first group gets CreateNoChangeCellDimention.
                m_dimensionSettingDictionary.Add(typeof(BlankViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(NoArgElementViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(SingleCellElementViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(CommandViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(ArgumentViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(EndViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(VariableViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(HLineViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(IstViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(PIStatementViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(PointerViewCell).ToString(), CreateNoChangeCellDimention);
                m_dimensionSettingDictionary.Add(typeof(McNestNoViewCell).ToString(), CreateNoChangeCellDimention);

                // These five types get their own dimension callbacks, unlike the twelve types
                // registered above, which share CreateNoChangeCellDimention.
                m_dimensionSettingDictionary.Add(typeof(HiddenViewCell).ToString(), CreateHiddenCellDimention);
                m_dimensionSettingDictionary.Add(typeof(FunctionBlockViewCell).ToString(), CreatePouCellDimension);
                m_dimensionSettingDictionary.Add(typeof(FunctionViewCell).ToString(), CreatePouCellDimension);
                m_dimensionSettingDictionary.Add(typeof(StatementViewCell).ToString(), CreateStatementCellDimention);
                m_dimensionSettingDictionary.Add(typeof(McNameViewCell).ToString(), CreateMcNameCellDimention);
            }
            // A null domain cell is shown as a blank: the converter builds a view cell from a
            // fresh BlankCell, so the steps below always have a non-null viewCell.
            if (ladderCell == null)
            {
                viewCell = m_gridPosConverter.CreateViewCellInstance(new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.BlankCell());
            }
            else
            {
                // The lookup uses the exact runtime type name, so a subclass of a registered type
                // is not matched. A matched cell is cast straight to ViewCell and its callback
                // gets the block id and view position.
                CreateCell cell = null;
                // Update the dimensions - refer lists created above.
                if (m_dimensionSettingDictionary.TryGetValue(ladderCell.GetType().ToString(), out cell))
                {
                    // セル内容
                    viewCell = (ViewCell.ViewCell)ladderCell;
                    cell(viewCell, blockId, viewPos);    // Equvalent to CreateHiddenCellDimention, CreatePouCellDimension, CreateStatementCellDimention, CreateMcNameCellDimention & CreateNoChangeCellDimention
                }
                // ラダービューのセルの場合
                else if (ladderCell is ViewCell.ViewCell)
                {
                    // Unregistered types that are still view cells are passed through with no
                    // dimension callback; any other type is treated as a programming error and
                    // throws LDSystemException.
                    viewCell = (ViewCell.ViewCell)ladderCell;
                }
                else
                {
                    // プログラミングエラー
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }

            // VLine情報設定
            if (option == null || (option != null && !option.IgnoreVLine))
            {
                // Runs unless option.IgnoreVLine is set; a null option means the vertical-line
                // flags, the translated flag and the temporary flag are all set.
                SetVLineInfo(blockId, viewPos, viewCell);
            }

            // 翻訳済みチェック
            viewCell.IsTranslated = m_ladderModel.IsTranslatedBlock(blockId);

            // テンポラリ文チェック
            if (option == null || (option != null && !option.IgnoreNopTemporary))
            {
                // IsTranslated is always refreshed, but with IgnoreNopTemporary set this flag is
                // not touched and keeps whatever value the cell already had.
                viewCell.IsNopTemporary = m_ladderModel.IsNopTempraryBlock(blockId);
            }

            // When the domain cell was already a view cell, this is that same object after the
            // cast, so the flags set above are written onto it.
            return viewCell;
        }

        /// <summary>
        /// 編集可能セルかどうかを判定します
        /// </summary>
        /// <param name="cellBase">セル情報</param>
        /// <returns>編集可能フラグ</returns>
        private bool IsEditableCell(LadderCellBase cellBase)
        {
            // Argument cells, hidden cells and IST special-register cells are not editable; every
            // other type returns true, including a null cell, because null matches none of the
            // type tests.
            if ((cellBase is ArgumentCell)                      // 命令の引数
                || (cellBase is HiddenCell)                     // 引数等
                || (cellBase is IstCell)                        // IST命令が使用する特殊レジスタ
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 次へ移動かどうか
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool IsMoveToRightCell(LadderCellBase cell)
        {
            // Coil elements held in single-cell or command cells, END cells and IST cells return
            // true. The cast to ElementCell relies on both SingleCellElementCell and CommandCell
            // being ElementCell types. IsVLineConnected uses a true result to check the column on
            // the left.
            if (cell is SingleCellElementCell || cell is CommandCell)
            {
                if (((ElementCell)cell).Element.IsCoil)
                {
                    return true;
                }
            }
            if (cell is EndCell)
            {
                return true;
            }
            if (cell is IstCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// VLine情報を設定します。
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="viewCell"></param>
        private void SetVLineInfo(Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, ViewCell.ViewCell viewCell)
        {
            // The column whose index equals PointerGridGeometry.ColSize is the pointer column. Its
            // cells are always connected top and bottom, and the only thing computed for them is
            // whether the row is an MCR row.
            if (GridModelCommon.PointerGridGeometry.ColSize == viewPos.Col)
            {
                viewCell.IsConnectedToLeftTop = true;      // ポインタの上の線は常に1行
                viewCell.IsConnectedToLeftBottom = true;

                viewCell.IsMCRRow = false; // Nest番号初期化

                // MCR（コマンド）がある場合
                for (int col = 0; col < m_ViewColsWidth.Length; col++)
                {

                    //View行から取得
                    LadderCellBase cell = (LadderCellBase)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(
                        new Mileria.GXW3.Domain.Managed.Grid.GridPos(m_ViewColsWidth.Length - 1 - col, viewPos.Row));

                    // 命令の場合
                    if (cell is CommandViewCell)
                    {

                        // The row is scanned from the rightmost column leftward. With 5 columns,
                        // col 0 reads column 4 and col 4 reads column 0.
                        CommandViewCell cCell = cell as ViewCell.CommandViewCell;
                        // The first command cell whose name equals MCRCommand marks the row and
                        // ends the method. If none matches, IsMCRRow stays false from the reset
                        // above.
                        if (this.MCRCommand == cCell.CommandName)
                        {
                            viewCell.IsMCRRow = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                #region コメント行での対応
                // Any NoteViewCell in columns 0 to m_ViewColsWidth.Length - 1 of the same view row
                // makes it a note row, which uses the note-row rules; the scan stops at the first
                // one found.
                bool isContainNoteCell = false;
                for (int col = 0; col < m_ViewColsWidth.Length; col++)
                {
                    LadderCellBase cell = (LadderCellBase)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(
                        new Mileria.GXW3.Domain.Managed.Grid.GridPos(col, viewPos.Row));

                    if (cell is NoteViewCell)
                    {
                        isContainNoteCell = true;
                        break;
                    }

                }
                if (isContainNoteCell == false)
                {
                    // For a normal row, the top flag comes from this cell's own position, and the
                    // bottom flag from the row below it, or from the row after that.
                    SetVLineInfoForNormalRow(blockId, viewPos, viewCell);
                }
                else
                {
                    // For a note row, the flags depend on whether the row is at the block's
                    // expected note position.
                    SetVLineInfoForNoteRow(blockId, viewPos, viewCell);
                }
                #endregion

            }
        }

        #region コメント行での対応
        /// <summary>
        /// 通常行の場合Vline情報を設定
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="viewCell"></param>
        private void SetVLineInfoForNormalRow(Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, ViewCell.ViewCell viewCell)
        {
            // 上のセルの下線が伸びているなら自身の線が伸びたかどうか
            viewCell.IsConnectedToLeftTop = IsVLineConnected(blockId, viewPos, viewCell);
            // The row directly below is checked for a note cell to decide which row supplies the
            // bottom connection.
            bool isContainNoteCell = false;
            for (int col = 0; col < m_ViewColsWidth.Length; col++)
            {
                // The row below viewPos.Row is read here. The cast to ViewCell expects every cell
                // of the view block to be a view cell.
                ViewCell.ViewCell cell = (ViewCell.ViewCell)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(
                    new Mileria.GXW3.Domain.Managed.Grid.GridPos(col, viewPos.Row + 1));

                if (cell is NoteViewCell)
                {
                    isContainNoteCell = true;
                    break;
                }
            }
            // With no note cell below, the bottom flag comes from the next row. For example, a
            // cell at row 3 reads row 4.
            if (isContainNoteCell == false)
            {
                // 自身の下線が伸びているなら下のセルの線が伸びたかどうか
                viewCell.IsConnectedToLeftBottom = IsVLineConnected(blockId, viewPos.Diff(0, 1), (ViewCell.ViewCell)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos.Diff(0, 1)));
            }
            else
            {
                // The next row is a note row, so it is skipped. For example, a cell at row 3 whose
                // row 4 holds a note reads its bottom connection from row 5.
                viewCell.IsConnectedToLeftBottom = IsVLineConnected(blockId, viewPos.Diff(0, 2), (ViewCell.ViewCell)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos.Diff(0, 2)));
            }
        }

        /// <summary>
        /// コメント行の場合VLine情報を設定
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="viewCell"></param>
        private void SetVLineInfoForNoteRow(Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, ViewCell.ViewCell viewCell)
        {
            // pasteRow is the row compared against: it is 0, or 1 when any cell in row 0 of the
            // block is a PIStatementCell.
            int pasteRow = 0;
            for (int col = 0; col < m_ViewColsWidth.Length; col++)
            {
                LadderCellBase cell = (LadderCellBase)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(
                    new Mileria.GXW3.Domain.Managed.Grid.GridPos(col, 0));
                // Only row 0 is scanned here, whatever row viewPos is on.
                if (cell is DomainLadder.GridModel.LadderCell.PIStatementCell)
                {

                    pasteRow = 1;
                    break;
                }
            }
            //コメント行の場合は上の線は伸びない
            if (pasteRow == viewPos.Row)
            {
                // When viewPos is on the pasteRow, no vertical line is drawn up or down from this
                // cell.
                viewCell.IsConnectedToLeftTop = false;
                viewCell.IsConnectedToLeftBottom = false;
            }
            else
            {
                // On any other note row, both the top and bottom flags are taken from the cell one
                // row below.
                viewCell.IsConnectedToLeftTop = IsVLineConnected(blockId, viewPos.Diff(0, 1), (ViewCell.ViewCell)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos.Diff(0, 1)));
                viewCell.IsConnectedToLeftBottom = IsVLineConnected(blockId, viewPos.Diff(0, 1), (ViewCell.ViewCell)m_gridPosConverter.GetViewLadderBlockDictionary()[blockId].GetCell(viewPos.Diff(0, 1)));
            }
        }
        #endregion



        /// <summary>
        /// VLIne情報を取得します。
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="viewPos"></param>
        /// <param name="vCell"></param>
        /// <returns></returns>
        internal bool IsVLineConnected(Id blockId, Mileria.GXW3.Domain.Managed.Grid.GridPos viewPos, ViewCell.ViewCell vCell = null)
        {
            // A non-null pair means the converter reports viewPos as a complement position, and
            // the answer is then decided without reading the model cell at viewPos.
            Tuple<Mileria.GXW3.Domain.Managed.Grid.GridPos, Mileria.GXW3.Domain.Managed.Grid.GridPos> pairPos
                = m_gridPosConverter.GetComplementPos(blockId, viewPos);

            if (pairPos != null)
            {
                // Within a complement range, only an HLine or Src view cell can connect, and only
                // when it sits at the start position of the pair; the model is then asked about
                // the pair's second position. Every other cell, including a null vCell, returns
                // false.
                if (vCell is HLineViewCell || vCell is SrcViewCell)
                {
                    if (!m_gridPosConverter.IsComplementStartPos(blockId, viewPos, pairPos))
                    {
                        return false;
                    }
                    return m_ladderModel.IsVLineConnected(blockId, pairPos.Item2);
                }
                return false;
            }

            // For other positions, the domain cell is read from the model at the position
            // converted from view to model coordinates.
            LadderCellBase cell = m_ladderModel.GetCell(blockId, m_gridPosConverter.ConvertToModelPos(blockId, viewPos));

            // For cells that move to the right, a complement range in the column to the left
            // blocks the line. For example, a coil at view column 6 checks column 5, and a
            // non-null pair there gives false.
            if (IsMoveToRightCell(cell))
            {
                pairPos = m_gridPosConverter.GetComplementPos(blockId, new Mileria.GXW3.Domain.Managed.Grid.GridPos(viewPos.Col - 1, viewPos.Row));
                if (pairPos != null)
                {
                    return false;
                }
            }

            // Otherwise the model decides at the converted model position.
            return m_ladderModel.IsVLineConnected(blockId, m_gridPosConverter.ConvertToModelPos(blockId, viewPos));
        }

        /// <summary>
        /// ページ単位ラダーブロックを読み込みます。
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="direction">スクロール方向 GridModelCommon.Direction.UP:下から上 GridModelCommon.Direction.DOWN:上から下</param>
        /// <param name="bUseBlockRowInfo">Blockの行情報取得</param>
        /// <returns>変更されたブロック</returns>
        public GridModelCommon.BlockRowInfo[] LoadLadderBlock(int topRow, int rowCount, GridModelCommon.Direction direction = GridModelCommon.Direction.DOWN, bool bUseBlockRowInfo = false, bool reload = false)
        {
            // The flag from before this call is saved and restored at the end. On the reload path,
            // reservation is neither switched on nor restored, and the outer call does that.
            bool prevDoReserveSendNotifyState = m_doReserveSendNotify;

            // setreport時は選択されているブロックの再送をしないようにするため処理しない
            if (reload == false)
            {
                m_ladderModel.ReserveSendNotify(true, false);
            }

            List<GridModelCommon.BlockRowInfo> blochRowInfo = new List<GridModelCommon.BlockRowInfo>();
            List<Id> loadBlockIdList2 = new List<Id>();

            bool createCache = false;

            // Only an UP scroll changes the range, and the adjusted values are used by everything
            // below.
            AdjustLoadLadderBlockRange(ref topRow, ref rowCount, direction);
            // A null m_GridInfo means nothing has been loaded for this view yet, so a full
            // registration runs; otherwise only the difference from the previous range is loaded
            // and unloaded.
            if (m_GridInfo == null)
            {
                RegistrationLoadLadderBlock(topRow, rowCount, ref loadBlockIdList2);
            }
            else
            {
                UpdateLoadLadderBlock(topRow, rowCount, ref loadBlockIdList2);
            }

            // 再読み込みするブロックがある場合
            if (loadBlockIdList2.Count != 0)
            {
                // キャッシュ作成
                createCache = CreateLoadLadderBlockCashe(loadBlockIdList2);
                // タイマー監視値リストア
                m_gridPosConverter.RestoreMonValue(GetViewLadderBlockMonitorCellDictionary());
            }

            // A false result means no block changed its row count, or no block needed loading. The
            // new range is then stored and the optional block report is built.
            if (createCache == false)
            {
                // 表示対象ブロック開始行を再設定
                m_GridInfo = new GridModelCommon.GridInfo(topRow, rowCount);

                if (bUseBlockRowInfo)
                {
                    var ladderlockToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();
                    var ladderblockIdList = m_gridPosConverter.GetViewLadderBlockDictionary();

                    // Blocks are reported in order of their top row. Only blocks that the model's
                    // block-to-view map lists for this view are included, each with its current
                    // row count.
                    foreach (var loadBlockId in ladderblockIdList.Keys.OrderBy((val) => { return GetLadderBlockRow(val).Top; }).ToArray())
                    {
                        HashSet<Id> viewIdList = null;
                        ladderlockToViewDictionary.TryGetValue(loadBlockId, out viewIdList);

                        if (viewIdList != null && viewIdList.Contains(this.m_ladderViewModelViewId))
                        {
                            blochRowInfo.Add(new GridModelCommon.BlockRowInfo()
                            {
                                BlockID = loadBlockId,
                                RowCount = GetLadderBlockRowCount(loadBlockId)
                            });
                        }
                    }
                }
                // setreport時は選択されているブロックの再送をしないようにするため処理しない
                if (reload == false)
                {
                    // This restores the reservation state saved at the start. It is skipped when
                    // this call is itself the nested reload.
                    m_ladderModel.ReserveSendNotify(prevDoReserveSendNotifyState, false);
                }

                // The array is empty when bUseBlockRowInfo is false.
                return blochRowInfo.ToArray();
            }
            else
            {
                // キャッシュ作成した場合、キャッシュを削除して作り直し
                InitializeCache();
                // キャッシュ再送信
                GridModelCommon.BlockRowInfo[] reloadBlockInfo = LoadLadderBlock(topRow, rowCount, GridModelCommon.Direction.DOWN, true, true);
                // setreport時は選択されているブロックの再送をしないようにするため処理しない
                if (reload == false)
                {
                    // The nested reload ran with reload true and did not restore the reservation,
                    // so it is restored here.
                    m_ladderModel.ReserveSendNotify(prevDoReserveSendNotifyState, false);
                }

                // The nested call forces bUseBlockRowInfo to true, so this path returns block row
                // info even when the caller passed false.
                return reloadBlockInfo;
            }
        }

        /// <summary>
        /// ページ単位ラダーブロックを読み込みます。
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="direction">スクロール方向 GridModelCommon.Direction.UP:下から上 GridModelCommon.Direction.DOWN:上から下</param>
        /// <param name="bUseBlockRowInfo">Blockの行情報取得</param>
        /// <returns>変更されたブロック</returns>
        public GridModelCommon.BlockRowInfo[] LoadCashlessLadderBlock(int topRow, int rowCount, GridModelCommon.Direction direction, bool bUseBlockRowInfo, bool reload = false)
        {
            // Follows the same steps as LoadLadderBlock but builds no view cache and restores no
            // monitor values, so it can never take the nested reload path.
            bool prevDoReserveSendNotifyState = m_doReserveSendNotify;

            if (reload == false)
            {
                m_ladderModel.ReserveSendNotify(true, false);
            }

            List<GridModelCommon.BlockRowInfo> blochRowInfo = new List<GridModelCommon.BlockRowInfo>();

            List<Id> loadBlockIdList2 = new List<Id>();

            AdjustLoadLadderBlockRange(ref topRow, ref rowCount, direction);
            if (m_GridInfo == null)
            {
                RegistrationLoadLadderBlock(topRow, rowCount, ref loadBlockIdList2);
            }
            else
            {
                UpdateLoadLadderBlock(topRow, rowCount, ref loadBlockIdList2);
            }

            // Unlike LoadLadderBlock, the new range is stored unconditionally, because no cache
            // rebuild can follow.
            m_GridInfo = new GridModelCommon.GridInfo(topRow, rowCount);

            if (bUseBlockRowInfo)
            {
                var ladderlockToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();
                var ladderblockIdList = m_gridPosConverter.GetViewLadderBlockDictionary();

                foreach (var loadBlockId in ladderblockIdList.Keys.OrderBy((val) => { return GetLadderBlockRow(val).Top; }).ToArray())
                {
                    HashSet<Id> viewIdList = null;
                    ladderlockToViewDictionary.TryGetValue(loadBlockId, out viewIdList);

                    if (viewIdList != null && viewIdList.Contains(this.m_ladderViewModelViewId))
                    {
                        blochRowInfo.Add(new GridModelCommon.BlockRowInfo()
                        {
                            BlockID = loadBlockId,
                            RowCount = GetLadderBlockRowCount(loadBlockId)
                        });
                    }
                }
            }

            if (reload == false)
            {
                m_ladderModel.ReserveSendNotify(prevDoReserveSendNotifyState, false);
            }

            return blochRowInfo.ToArray();
        }

        /// <summary>
        /// BlockRowInfo取得
        /// </summary>
        /// <returns></returns>
        public GridModelCommon.BlockRowInfo[] GetBlockRowInfo()
        {
            // Returns the same ordered, view-filtered block report that the load methods build,
            // without loading anything; the result is empty when no loaded block is registered for
            // this view.
            List<GridModelCommon.BlockRowInfo> blochRowInfo = new List<GridModelCommon.BlockRowInfo>();

            var ladderlockToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();
            var ladderblockIdList = m_gridPosConverter.GetViewLadderBlockDictionary();

            foreach (var loadBlockId in ladderblockIdList.Keys.OrderBy((val) => { return GetLadderBlockRow(val).Top; }).ToArray())
            {
                HashSet<Id> viewIdList = null;
                ladderlockToViewDictionary.TryGetValue(loadBlockId, out viewIdList);

                if (viewIdList != null && viewIdList.Contains(this.m_ladderViewModelViewId))
                {
                    blochRowInfo.Add(new GridModelCommon.BlockRowInfo()
                    {
                        BlockID = loadBlockId,
                        RowCount = GetLadderBlockRowCount(loadBlockId)
                    });
                }
            }

            return blochRowInfo.ToArray();
        }

        /// <summary>
        /// 繰り返しブロック開始行/繰り返し行調整
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="direction">スクロール方向 GridModelCommon.Direction.UP:下から上 GridModelCommon.Direction.DOWN:上から下</param>
        private void AdjustLoadLadderBlockRange(ref int topRow, ref int rowCount, GridModelCommon.Direction direction)
        {
            // For UP, the range is made to end at topRow. For example, topRow 10 with rowCount 4
            // becomes rows 7 to 10. If the start goes negative it is clamped: topRow 2 with
            // rowCount 5 gives -2, so rowCount becomes 3 and topRow becomes 0.
            if (GridModelCommon.Direction.UP == direction)
            {
                // 下から上
                topRow = topRow - rowCount + 1;
                if (0 > topRow)
                {
                    rowCount = rowCount + topRow;
                    topRow = 0;
                }
            }
        }

        /// <summary>
        /// ページ単位ラダーブロックの登録
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="loadLadderBlockIdList">読み込む必要のあるLadderBlockのIDリスト</param>
        internal virtual void RegistrationLoadLadderBlock(int topRow, int rowCount, ref List<Id> loadLadderBlockIdList)
        {
            // 表示しなくなるブロックを求める
            List<Id> unloadBlockIdList = new List<Id>();
            // Every block that the model has registered for this view is unloaded first, whether
            // or not it falls in the new range, so registration starts from an empty set.
            var ladderlockToViewDictionary = m_ladderModel.GetLadderlockToViewDictionary();
            foreach (Id blockId in ladderlockToViewDictionary.Keys.ToArray())
            {
                if (ladderlockToViewDictionary[blockId].Contains(this.m_ladderViewModelViewId))
                {
                    unloadBlockIdList.Add(blockId);
                }
            }

            // 関係ないブロックはアンロード
            this.UnloadLadderBlock(unloadBlockIdList);

            // 渡された先頭行から繰り返し行数分、直近の行数にないブロックを
            // 抽出して、表示リストに登録を報せる
            for (int index = topRow; index < (topRow + rowCount); index++)
            {
                // A null block id ends the scan, so rows after the first row with no block are not
                // examined.
                Id nowBlockId = GetLadderBlockID(index);
                if (nowBlockId == null)
                {
                    break;
                }

                // A block spans several rows, so each id is added only once.
                if (!loadLadderBlockIdList.Contains(nowBlockId))
                {
                    loadLadderBlockIdList.Add(nowBlockId);
                }
            }

            if (loadLadderBlockIdList.Count > 0)
            {
                loadLadderBlockIdList.OrderBy((val) => { return GetLadderBlockRow(val).Top; });
                // The model selects as many blocks as were collected, starting from the block
                // index of the first listed id, scanning DOWN with the current statement
                // visibility and scope position.
                m_ladderModel.SelectLadderBlocks(m_ladderModel.GetLadderBlockIndex(loadLadderBlockIdList[0], IsStatementVisible, m_scopePos), loadLadderBlockIdList.Count, GridModelCommon.Direction.DOWN, this.IsStatementVisible, m_scopePos);
            }
        }

        /// <summary>
        /// ページ単位のラダーブロックを登録直後に呼ばれます、ビューセルのキャッシュを構築
        /// </summary>
        /// <param name="blockIdList">構築するブロックのidリスト</param>
        /// <returns>文字数からキャッシュを作りなおしたい場合、true</returns>
        internal virtual bool CreateLoadLadderBlockCashe(List<Id> blockIdList)
        {
            // 文の表示・非表示のためにラダーブロックの高さを得ておくのが好ましいので
            GetLadderBlockRow(blockIdList.ToArray());

            // もともとあった行数と異なる場合、バッファサイズをアップデート
            List<Id> recreateRowSizeCacheBlockIdList = new List<Id>();
            // Each block is registered to this view and its view cells are built. Then the model's
            // row count is compared with the converter's. For example, Top 10 and Bottom 13 give 4
            // model rows; if the converter now counts 5, the block is queued for a size update.
            foreach (Id blockId in blockIdList)
            {
                m_ladderModel.SetLadderBlockToViewDictionary(blockId, this.m_ladderViewModelViewId);

                // ビューセル作成
                m_gridPosConverter.CreateViewModelDictionary(blockId);

                //先にblockIdToLadderBlockRowの情報を確定させているので間違いはない
                int currentModelBlogRowCount =
                    m_blockIdToLadderBlockRow[blockId].Bottom - m_blockIdToLadderBlockRow[blockId].Top + 1;
                int currentConvRowCount = m_gridPosConverter.GetLadderBlockRowCount(blockId);

                //文字列の可変により行数が変更になったもののうち
                //上の行からしか再読み込みしないので
                //行数が変化しているブロックを抜き出しておく
                if (currentConvRowCount != currentModelBlogRowCount)
                {
                    recreateRowSizeCacheBlockIdList.Add(blockId);
                }
            }

            //存在した行数と、新規の行数が異なってしまったブロックサイズのアップデート
            foreach (Id recreateId in recreateRowSizeCacheBlockIdList)
            {
                // The model's row size for each changed block is set to the converter's count, so
                // the rebuilt cache matches the new layout.
                m_ladderModel.LDBody.UpdateRowSize(recreateId, m_gridPosConverter.GetLadderBlockRowCount(recreateId));
            }

            if (recreateRowSizeCacheBlockIdList.Count > 0)
            {
                // True tells LoadLadderBlock to clear the cache and load the range again.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 新たに表示するページ単位ラダーブロック・すでに表示されていたページ単位ラダーブロックの登録
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="createCasheBlockIdList">新たに表示するブロックのIDリスト</param>
        private void UpdateLoadLadderBlock(int topRow, int rowCount, ref List<Id> createCasheBlockIdList)
        {
            //UpdateModeでの動作
            //以下を似行う

            //  1. 現在読み込まれているブロックのうち、実行後は不必要になるものをすべてアンロードする
            //  2. 現在読み込まれていないブロックのうち、実行後は必要になるものをすべて読み込む

            //1.
            //まずは必要ないものを捨てていく作業

            List<Id> unloadBlockIdList = this.CreateUnloadLadderBlockIdList(topRow, rowCount);
            // Blocks left wholly outside the new range are unloaded first, before new ones are
            // loaded.
            if (unloadBlockIdList.Count > 0)
            {
                this.UnloadLadderBlock(unloadBlockIdList);
            }

            //2.

            //現在はLoadしていないが、今回実行後にはLoadを必要とされるものを
            //表示範囲の上側・下側に分けて読み込み
            List<Id> previousLoadBlockIdList = new List<Id>();
            List<Id> nextLoadBlockIdList = new List<Id>();

            // Rows above the previous top go into the previous list, and rows past the previous
            // end go into the next list.
            this.CreateUpdateLoadLadderBlockIdList(topRow, rowCount, ref previousLoadBlockIdList, ref nextLoadBlockIdList);

            if (previousLoadBlockIdList.Count > 0)
            {
                // The ids returned for the blocks above are added first, then those for the blocks
                // below, and the caller builds caches for all of them.
                createCasheBlockIdList.AddRange(
                    this.LoadNewLadderBlock(previousLoadBlockIdList)
                );
            }
            if (nextLoadBlockIdList.Count > 0)
            {
                createCasheBlockIdList.AddRange(
                    this.LoadNewLadderBlock(nextLoadBlockIdList)
                );
            }
        }

        /// <summary>
        /// アンロード対象のページ単位ラダーブロックを選択します
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <returns>アンロード対象リスト</returns>
        private List<Id> CreateUnloadLadderBlockIdList(int topRow, int rowCount)
        {
            // Only rows of the previous range that fall outside the new range are examined.
            List<Id> unloadBlockIdList = new List<Id>();

            // Rows above the new top are tested against each block's bottom, and rows below the
            // new end against its top, so a block straddling the new edge is kept. For example,
            // with the old range 0 to 9 and the new range 5 to 14, a block on rows 3 to 6 has its
            // bottom at row 6, outside rows 0 to 4, so it stays loaded.
            for (int i = m_GridInfo.TopRow; i < (m_GridInfo.TopRow + m_GridInfo.RowCount); i++)
            {
                if (i < topRow)
                {
                    Id nowBlockId = GetLadderBlockID(i);
                    if (nowBlockId == null)
                    {
                        break;
                    }
                    this.AddUnloadBlockIdList(unloadBlockIdList, nowBlockId, i, false);
                }
                else if (i > topRow + rowCount - 1)
                {
                    Id nowBlockId = GetLadderBlockID(i);
                    if (nowBlockId == null)
                    {
                        break;
                    }
                    this.AddUnloadBlockIdList(unloadBlockIdList, nowBlockId, i, true);
                }
            }
            return unloadBlockIdList;
        }

        /// <summary>
        /// 引数で与えられた情報より、アンロードすべきか判定し、BlockIDを追加する
        /// </summary>
        /// <param name="unloadBlockIdList">アンロード対象リスト</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="index">インデックス</param>
        /// <param name="top">true:ブロック先頭行で判定 false:ブロック末尾行で判定</param>
        private void AddUnloadBlockIdList(List<Id> unloadBlockIdList, Id blockId, int index, bool top)
        {
            // top true compares index with the block's top row, and false with its bottom row. A
            // block missing from m_blockIdToLadderBlockRow, or already listed, is never added.
            if (top)
            {
                //ブロック先頭行でアンロードするかどうか判定
                if (!unloadBlockIdList.Contains(blockId))
                {
                    if (m_blockIdToLadderBlockRow.ContainsKey(blockId))
                    {
                        if (index == m_blockIdToLadderBlockRow[blockId].Top)
                        {
                            unloadBlockIdList.Add(blockId);
                        }
                    }
                }
            }
            else
            {
                //ブロック末尾行でアンロードするかどうか判定
                if (!unloadBlockIdList.Contains(blockId))
                {
                    if (m_blockIdToLadderBlockRow.ContainsKey(blockId))
                    {
                        if (index == m_blockIdToLadderBlockRow[blockId].Bottom)
                        {
                            unloadBlockIdList.Add(blockId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ロード対象ページ単位ラダーブロックを選択します
        /// </summary>
        /// <param name="topRow">繰り返しの始まり行</param>
        /// <param name="rowCount">繰り返し行の終わり行</param>
        /// <param name="previousLoadBlockIdList">表示ブロック上位リスト</param>
        /// <param name="nextLoadBlockIdList">表示ブロック下位リスト</param>
        internal virtual void CreateUpdateLoadLadderBlockIdList(int topRow, int rowCount,
                                        ref List<Id> previousLoadBlockIdList, ref List<Id> nextLoadBlockIdList)
        {
            // For example, an old range with top 0 and count 10 gives oldEnd 9, and a new top 5
            // with count 10 gives newEnd 14. Rows 5 to 9 are skipped, and rows 10 to 14 are
            // considered.
            int oldEnd = m_GridInfo.TopRow + m_GridInfo.RowCount - 1;
            int newEnd = topRow + rowCount - 1;

            for (int index = topRow; index < (newEnd + 1); index++)
            {
                // Blocks above the old top are added without checking whether the model has
                // already loaded them.
                if (m_GridInfo.TopRow > index)
                {
                    //現在はLoadしていないが、今回実行後にはLoadを必要とされるものは無条件に読み込みlistへ
                    Id nowBlockId = GetLadderBlockID(index);
                    if (nowBlockId == null)
                    {
                        break;
                    }
                    if (!previousLoadBlockIdList.Contains(nowBlockId))
                    {
                        previousLoadBlockIdList.Add(nowBlockId);
                    }
                }
                else if (oldEnd < index)
                {
                    //未読み込みのものだけ読み込みlistへ
                    Id nowBlockId = GetLadderBlockID(index);
                    if (nowBlockId == null)
                    {
                        break;
                    }
                    // Past the old end, only blocks the model reports as not loaded are added, so
                    // a block that straddles the old end is not loaded twice.
                    if (!m_ladderModel.IsLoadedBlock(nowBlockId))
                    {
                        if (!nextLoadBlockIdList.Contains(nowBlockId))
                        {
                            nextLoadBlockIdList.Add(nowBlockId);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
