/*
 * Adds clipboard-image support, row-height calculation, column-width adjustment, centring, FB
 * generation and disposal to the ladder grid control. GetImageClipTaregtInfo checks the program
 * mode and the single selection range. It totals the range's pixel height through the cached
 * RowHeightDictionary, or CalculateRowHeight for uncached rows, and its width from ColWidths.
 * CheckImageClipDataSize then tests both against the clip limits. CalculateRowHeight probes fixed
 * columns of the row in turn (Pou, IST, statement, pointer statement, row comment) and uses the
 * first match; it hands Pou rows to CalculateRowHeightForPouCell. MoveScreenToCenter reuses the
 * same height lookup to pick a TopRowIndex that puts the current cell mid-screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;



using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

// LDEditorで使用する名前空間をusingで宣言する

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LDエディタカスタムグリッドコントロールクラス
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region 公開メソッド

        /// <summary>
        /// イメージクリップ対象取得
        /// </summary>
        /// <param name="selectionInfo"></param>
        /// <returns>対象取得成功/失敗</returns>
        private bool GetImageClipTaregtInfo(ref SelectionInfoForImageClip selectionInfo)
        {
            // Stays false unless every check passes; the caller gets false whenever retMessage has
            // been set.
            bool retValue = false;

            // Each rejection branch fills this message, and the dialog at the end is shown only
            // when it is non-empty, so one dialog covers all failure paths.
            string retMessage = string.Empty;

            // LDかどうか
            LD_MODE_TYPE type = this.EditorGridModel.PlatformAdapter.GetPrgMode(EditorGridModel.LdBodyId);

            // Rejects clipping outright when the body's program mode is LD or ROUND_LD, before the
            // selection is looked at.
            if (LD_MODE_TYPE.LD == type || LD_MODE_TYPE.ROUND_LD == type)
            {
                // FBD/LD/IL以外の場合は無効に
                retMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_PRJ_UTL_CLIP_IMAGE_TYPE_ERR);
            }
            else if (1 != this.Selections.Ranges.Count)
            {
                // 選択数が1箇所でない場合エラー
                retMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_PRJ_UTL_CLIP_IMAGE_OVR_SELECT);
            }
            else
            {
                // Exactly one range exists here, so this is the whole selection.
                GridRangeInfo range = this.Selections.Ranges[0];

                // Reset first, so a value left from an earlier call cannot leak into a cell-range
                // selection.
                selectionInfo.IsRowSelect = false;

                // A whole-table selection (corner click) is refused with its own message.
                if (GridRangeInfoType.Table == range.RangeType)
                {
                    // 全体選択は不可
                    retMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_PRJ_UTL_CLIP_IMAGE_TOP_SELECT_COL);
                }
                else
                {
                    // In whole-row mode the header row's height is added to the height, and column
                    // trimming is skipped further down.
                    if (GridRangeInfoType.Rows == range.RangeType)
                    {
                        // 行選択時は基準行をカウントに入れる
                        selectionInfo.IsRowSelect = true;
                    }

                    // 選択されている領域の縦幅計算
                    selectionInfo.SelectRangeHeight = (selectionInfo.IsRowSelect) ? this.RowHeights[LadderEditorDefine.ROW_HEDDER_CELL] : 0;
                    // Counts only visible rows, and the result feeds both the row limit and the
                    // error message.
                    int rowcnt = 0;
                    // Also stops at RowCount, so a range reaching past the last grid row adds
                    // nothing for rows that do not exist.
                    for(int row = range.Top; row<=range.Bottom && row<= this.RowCount; row++)
                    {
                        // Closed (hidden) rows add neither height nor count.
                        if(false == this.EditorGridModel.IsCloseRow(row))
                        {
                            // 行非表示以外
                            if (this.EditorGridModel.RowHeightDictionary.ContainsKey(row))
                            {
                                // 表示データ分計算に入れる
                                selectionInfo.SelectRangeHeight += this.EditorGridModel.RowHeightDictionary[row];
                            }
                            else
                            {
                                // 表示データがない場合表示仮行として行の高さを計算
                                selectionInfo.SelectRangeHeight += CalculateRowHeight(row);
                            }
                            // Counting happens after the height is added, so the row that pushes
                            // the count over the limit is still included in the height.
                            rowcnt++;

                            // 計算中に上限を超えた場合は打ち切り
                            if (LadderEditorDefine.ImageClipMaxRowCount < rowcnt)
                            {
                                // Leaves rowcnt at ImageClipMaxRowCount + 1, which makes the
                                // row-count test in CheckImageClipDataSize fail and rewrite rowcnt
                                // to the limit.
                                break;
                            }
                        }
                    }

                    // 選択されている領域の横幅計算
                    selectionInfo.SelectRangeWidth = this.ColWidths.GetTotal(LadderEditorDefine.COL_HEDDER_CELL, this.ColCount);
                    // For a cell range, the width starts as the full width from the header column
                    // to the last column, then the unselected left and right parts are cut away.
                    // Example: Left = 3 subtracts the header column through column 2.
                    if (false == selectionInfo.IsRowSelect)
                    {
                        // 行左端以降が選択されたら左側を計算から除外する
                        if (LadderEditorDefine.COL_HEDDER_CELL < range.Left)
                        {
                            // Left - 1 is the last unselected column on the left.
                            selectionInfo.SelectRangeWidth -= this.ColWidths.GetTotal(LadderEditorDefine.COL_HEDDER_CELL, range.Left - 1);
                        }
                        // 行右端以前が選択されたら右側を計算から除外する
                        if (range.Right < this.ColCount)
                        {
                            // Right + 1 through ColCount are the unselected columns on the right.
                            selectionInfo.SelectRangeWidth -= this.ColWidths.GetTotal(range.Right + 1, this.ColCount);
                        }
                    }
                    else if (this.Parent is LDEditorSplitterControl)
                    {
                        // 行選択時行ヘッダを計算に入れない
                        // 下段でない場合行ヘッダを除く
                        LDEditorSplitterControl parentLd = this.Parent as LDEditorSplitterControl;
                        // When the parent splitter has more than one column pane, the row-header
                        // column is removed from a row selection's width.
                        if(1 < parentLd.ColumnCount)
                        {
                            // This is only the header column's width, not a running total.
                            selectionInfo.SelectRangeWidth -= this.ColWidths[LadderEditorDefine.COL_HEDDER_CELL];
                        }                        
                    }


                    // 値は上限を超えていないかチェック
                    if (false == CheckImageClipDataSize(selectionInfo.SelectRangeHeight, selectionInfo.SelectRangeWidth, selectionInfo.IsRowSelect, ref rowcnt))
                    {
                        // 上限を超えていた場合はエラー表示
                        retMessage = 
                            string.Format(
                                        Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_PRJ_UTL_CLIP_IMAGE_OVER_SIZE)
                                        ,rowcnt);
                    }
                    else
                    {
                        // 上限を超えていない
                        selectionInfo.TopRowIndex = range.Top;
                        // The row and column bounds are stored only when the size check passes, so
                        // a failed call leaves them unchanged.
                        selectionInfo.BottomRowIndex = range.Bottom;
                        // Left and Right come from the raw range, even though the width above was
                        // derived from them.
                        selectionInfo.LeftColIndex = range.Left;
                        selectionInfo.RightColIndex = range.Right;

                        // エラー位置表示が範囲内であれば有効。範囲外であれば無効を指定
                        selectionInfo.ErrRowIndex = EditorGridModel.FontColor.Error_BackColor_Row;
                        // Copies the model's current error-highlight cell position, so the clip
                        // can reproduce the error background.
                        selectionInfo.ErrColIndex = EditorGridModel.FontColor.Error_BackColor_Col;

                        // 問題なければ正常を返却
                        retValue = true;
                    }
                }
            }

            // Any earlier rejection reaches this point with a message, and the selection info may
            // be only partly filled.
            if (string.Empty != retMessage)
            {
                // エラーメッセージ発生時はダイアログを表示
                System.Windows.Forms.MessageBox.Show(retMessage,
                                   Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_UTL_PROMPT_MESSAGE),
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Information);
            }
            // False means a dialog has already been shown, so callers need not report the failure
            // again.
            return retValue;
        }

        /// <summary>
        /// 行高さ計算
        /// </summary>
        /// <param name="iRowIndex">行</param>
        /// <returns>行の高さ</returns>
        private int CalculateRowHeight(int iRowIndex)
        {
            // Stays 0 if no branch below sets it.
            int height = 0;

            // The view model and a one-row GridInfo, whose top row is the requested row, are built
            // so GetViewCell can resolve cells for a row that may have no cached height yet.
            LadderViewModel ldViewModel = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            LDLoadBlockManager.GridInfo gridinfo = new LDLoadBlockManager.GridInfo();
            gridinfo.RowCount = 1;
            gridinfo.TopRowIndex = iRowIndex;
            gridinfo.ViewID = LDEditorGridControlID;


            // ラダーセルに非表示セルを配置した場合は
            // そのラダーの最大行数をもとに、行の高さを算出し直す
            //ラダーセルにPouセルまたはIstセルが存在するかのチェック
            // 中央の列を参照することでラダーセルかチェックする
            ViewCell viewCell = this.EditorGridModel.BlockManeger.GetViewCell(
                                        gridinfo,
                                        iRowIndex,
                                        ((this.EditorGridModel.GetColCount() - COL_GRID_PISTATEMENTCELL) /2) + COL_GRID_PISTATEMENTCELL,
                                        ldViewModel);

           
            // Pouセルによる非表示セルの場合
            if (viewCell is HiddenViewCell)
            {
                // A hidden cell in the middle column means a wide cell covers this row, and
                // HiddenBy names the covering cell.
                HiddenViewCell hvCell = viewCell as HiddenViewCell;
                // Only a PouCell owner uses the Pou height rule; any other owner falls through to
                // the IST check.
                if (hvCell.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.PouCell)
                {
                    // The event args act only as a carrier: CalculateRowHeightForPouCell writes
                    // the height into Size.
                    GridRowColSizeEventArgs sizeArgs = new GridRowColSizeEventArgs(iRowIndex, 0);
                    CalculateRowHeightForPouCell(ldViewModel, gridinfo, sizeArgs, hvCell);
                    height = sizeArgs.Size;

                    // Pou rows return here, so statement, comment and monitor rules below never
                    // apply to them.
                    return height;
                }
            }


            //ラダーセルにPouセルまたはIstセルが存在するかのチェック
            viewCell = this.EditorGridModel.BlockManeger.GetViewCell(gridinfo, iRowIndex, this.EditorGridModel.GetColCount() - 1, ldViewModel);
            // IST ownership is checked on the last grid column, not the middle one.
            if (viewCell is HiddenViewCell)
            {
                HiddenViewCell hiddenViewCell = viewCell as HiddenViewCell;
                // An IST instruction can span several cells. The row takes the larger of the
                // block's own height and the normal line height.
                if (hiddenViewCell.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)
                {
                    //ist命令で一つの命令が複数のセルを使っている場合のために
                    //istブロック（j命令やjmp命令）と、line(u命令やout命令など)があったらそれぞれの行の高さを調べて
                    //比較して大きい方を採用する

                    //istブロックの高さを求める
                    int nBlockheight = 0;
                    // The IstCell's storage serves as the key for looking up the IST block
                    // element.
                    var IST_ID = (hiddenViewCell.HiddenBy as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell).Ist.Storage;

                    // Assumes the element returned for this key implements IIstBlock.
                    nBlockheight = (this.EditorGridModel.PlatformAdapter.GetIstBlockElement(this.EditorGridModel.LdBodyId,IST_ID) as IIstBlock).GetRowHeight();

                    //Lineの高さを求める
                    int nLinenheight = 0;
                    // Line height is the base cell height plus any monitor height for this row in
                    // this control.
                    nLinenheight = this.EditorGridModel.GetCellRowHeight();
                    nLinenheight += this.EditorGridModel.GetMonitorCellRowHeight(iRowIndex, this.LDEditorGridControlID);
                    // Example: a block height of 80 against a line height of 50 + 20 gives 80.
                    height = nBlockheight > nLinenheight ? nBlockheight : nLinenheight;
                    return height;
                }
            }

            //文セルの高さ
            ViewCell viewStatementCell = this.EditorGridModel.BlockManeger.GetViewCell(gridinfo, iRowIndex, COL_GRID_POINTER_STATEMENT_CELL, ldViewModel);
            // Statement rows take the height needed to show the statement text.
            if (viewStatementCell != null && viewStatementCell is StatementViewCell)
            {
                StatementViewCell statementViewCell = viewStatementCell as StatementViewCell;
                // Height follows the text only; no monitor height is added on this branch.
                height = this.EditorGridModel.GetStatementNoteRowHeight(statementViewCell.Text);
            }

            //ポインタ例送り文
            else if ((viewCell = this.EditorGridModel.BlockManeger.GetViewCell(gridinfo, iRowIndex, this.COL_GRID_PISTATEMENTCELL, ldViewModel)) != null
                        && viewCell is PIStatementViewCell)
            {
                // viewCell was reassigned inside the condition above, so it now holds the
                // pointer-statement column's cell.
                PIStatementViewCell pIStatementViewCell = viewCell as PIStatementViewCell;
                // Uses the same text-based sizing as a plain statement row.
                height = this.EditorGridModel.GetStatementNoteRowHeight(pIStatementViewCell.Text);
            }
            else
            {
                //行コメント
                ViewCell commentCell = this.EditorGridModel.BlockManeger.GetViewCell(gridinfo, iRowIndex, this.EditorGridModel.GetColCount() - LadderEditorDefine.COL_OFFSET, ldViewModel);
                // The next row's closed state is passed in, so the comment height can account for
                // a hidden row below.
                height = this.EditorGridModel.GetNoteCellRowHeight(commentCell, this.EditorGridModel.IsCloseRow(iRowIndex + 1));

                //ノートセルでない場合は、モニタセルが下に配置されている状態なので、モニタセルの高さを足す
                if (!this.EditorGridModel.CheckNoteCell(commentCell))
                {
                    // Monitor height is added only when the comment column holds no note cell,
                    // because a monitor cell then sits below.
                    height = height + this.EditorGridModel.GetMonitorCellRowHeight(iRowIndex, this.LDEditorGridControlID);
                }

            }
            // Every non-Pou, non-IST row returns here.
            return height;
        }

        /// <summary>
        /// 行高さ計算（Pou用）
        /// </summary>
        /// <param name="ldViewModel">ビューモデル</param>
        /// <param name="gridinfo">グリッド情報</param>
        /// <param name="e">サイズイベント</param>
        /// <param name="hiddenViewCell">隠しビューセル</param>
        private void CalculateRowHeightForPouCell(LadderViewModel ldViewModel, LDLoadBlockManager.GridInfo gridinfo, GridRowColSizeEventArgs e, HiddenViewCell hiddenViewCell)
        {
            // 設定画面で指定されているコメント表示のサイズを参照する
            ViewCell rowCommentCell =
                this.EditorGridModel.BlockManeger.GetViewCell(gridinfo, e.Index, this.EditorGridModel.GetColCount() - LadderEditorDefine.COL_OFFSET, ldViewModel);
            
            // 行高さをブロック数より求める
            int blocks = ldViewModel.GetLadderBlockRowCount(ldViewModel.GetLadderBlockID(e.Index - 1)) - 1;

            // 先頭の行かどうか
            bool bTopPouCell = false;

            // LDブロック
            ldViewModel.LadderModel.GetLadderBlock(ldViewModel.GetLadderBlockID(e.Index - LadderEditorDefine.ROW_OFFSET));

            // The block is looked up from row Index - ROW_OFFSET, and the cell at
            // (PointerGridGeometry.ColSize, 0) is tested. A pointer statement there marks the Pou
            // cell as the block's first, which gets one extra step in height.
            if (ldViewModel.GetViewCell(ldViewModel.GetLadderBlockID(e.Index - LadderEditorDefine.ROW_OFFSET),
                                    new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0))
                    is PIStatementViewCell)
            {
                // 先頭行であれば一段加算
                bTopPouCell = true;
            }

            // FBかFUNかを判定
            if (hiddenViewCell.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.FunctionBlockCell)
            {
                // FBの高さ
                e.Size =
                    this.EditorGridModel.GetFBCellRowHeight(
                        rowCommentCell,
                        hiddenViewCell.TopSpan,
                        blocks,
                        (hiddenViewCell.HiddenBy as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.FunctionBlockCell).PublicVars.Count(),
                        bTopPouCell);
            }
            else
            {
                // ファンクションの高さ
                e.Size = this.EditorGridModel.GetFunCellRowHeight(rowCommentCell, hiddenViewCell.TopSpan, blocks);
            }

            // PouCellの高さを計算
            Monitoring isTempMonitoring = (IsMonitoring() ? Monitoring.Running : Monitoring.Stop);

            // Monitor height for the Pou cell is added on top of the FB or function height.
            // Running or Stop is chosen from IsMonitoring() at the time of this call.
            e.Size +=
                (int)this.EditorGridModel.GetMonitorPouCellRowHeight(e.Index, rowCommentCell, hiddenViewCell.TopSpan, blocks,
                                                             ldViewModel, isTempMonitoring, bTopPouCell);

        }

        /// <summary>
        /// コピー範囲チェック
        /// </summary>
        /// <param name="iHeight">高さ</param>
        /// <param name="iWidth">横幅</param>
        /// <param name="bRowSelect">行選択フラグ</param>
        /// <param name="iRowCount">行数</param>
        /// <returns>使用可否</returns>
        protected bool CheckImageClipDataSize(int iHeight, int iWidth, bool bRowSelect, ref int iRowCount)
        {
            // Either test below can clear this flag. The second test can also lower the suggested
            // count left by the first.
            bool check = true;

            // データサイズ上限を超えているか確認
            int iDataSize = iHeight * iWidth * 2;
            // Size is height × width × 2. Example: 1000 × 800 gives 1,600,000, which is compared
            // with ImageClipMaxDataSize.
            if (LadderEditorDefine.ImageClipMaxDataSize < iDataSize)
            {
                // When the size is too large, iRowCount is recomputed as the largest row count
                // that would fit, and the caller shows it in the error message.
                check = false;

                // The message uses a separate limit, ImageClipMaxDataSize_ForMsg, rather than the
                // one tested above.
                int iMaxDataSize = LadderEditorDefine.ImageClipMaxDataSize_ForMsg;

                // 行選択時はヘッダ行分を除外する
                if (bRowSelect)
                {
                    // One header row's share of the size is removed from both the used size and
                    // the limit, so the result counts content rows only.
                    int iGyo = this.RowHeights[LadderEditorDefine.ROW_HEDDER_CELL] * iWidth * 2;

                    iDataSize -= iGyo;
                    iMaxDataSize -= iGyo;
                }

                // 最大行取得
                int iOneRowSize = iDataSize / iRowCount;
                // Rounds the per-row size up. Example: 1,600,000 over 3 rows is 533,333 remainder
                // 1, so 533,334. iRowCount must be non-zero here because it is the divisor.
                iOneRowSize = iOneRowSize + ((0 == iDataSize % iRowCount) ? 0 : 1);
                // Whole rows of the rounded-up size that fit in the message limit.
                iRowCount = iMaxDataSize / iOneRowSize;
            }

            // 行数上限を超えているか確認
            if (LadderEditorDefine.ImageClipMaxRowCount < iRowCount)
            {
                // Also catches the ImageClipMaxRowCount + 1 value left by the early stop in
                // GetImageClipTaregtInfo.
                check = false;
                // Clamped, so the count reported to the user never exceeds the row limit.
                iRowCount = LadderEditorDefine.ImageClipMaxRowCount;
            }

            // On true, iRowCount is returned unchanged.
            return check;
        }

        /// <summary>
        /// コメントとモニタ用の領域調整
        /// </summary>
        internal void OnCulumnWidthSetting()
        {
            // The grandparent is expected to be the LDEditorControl. Any exception, including the
            // null from a failed cast, is discarded, so the call then does nothing.
            try
            {
                (this.Parent.Parent as LDEditorControl).ShowColumnHeaderForm();
            }
            catch
            {
            }

        }

        /// <summary>
        /// FB/FUN用の列サイズ調整
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        internal void AdjustFBFUNColumn(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            // 変更領域の表示
            var grid = new FlatGridGeometry(this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GridPosConverter.ViewColsWidth.Length);

            // These owner arrays are live only for this adjustment: they are filled before
            // AdjustColHeader and set back to null at the end.
            LDEditorControl owner = this.Parent.Parent as LDEditorControl;
            // Size ColCount + 1 allows direct indexing from 0 to ColCount.
            owner.m_ChangedColHeaderWidth = new int[this.ColCount + 1];
            // Captures the widths as they are before the adjustment.
            owner.m_BeforeColHeaderWidth = new int[this.ColCount + 1];

            // Marks every column as unchanged (-1) and records its current width.
            for (int i = 0; i < this.ColCount + 1; i++)
            {
                // -1 means no new width has been set for this column.
                owner.m_ChangedColHeaderWidth[i] = -1;

                // 行番号以外は-1で初期化する
                if (i < LadderEditorDefine.COL_BUS_LINE_RIGHT)
                {
                    // Columns below COL_BUS_LINE_RIGHT take the width from the grid's width
                    // entries; the rest come from GetColWidth.
                    owner.m_BeforeColHeaderWidth[i] = this.ColWidthEntries[i].Width;
                }
                else
                {
                    // Columns from COL_BUS_LINE_RIGHT onward use the GetColWidth path.
                    owner.m_BeforeColHeaderWidth[i] = GetColWidth(i);
                }
            }
            // The adjustment starts and ends two columns past the Pou input-argument end column,
            // using a geometry sized to the view model's column count.
            owner.AdjustColHeader((int)grid.PouInArgEndCol + 2,
                                 (int)grid.PouInArgEndCol + 2, blockId);
            // 編集セル再描画フラグを未処理状態に戻す
            owner.m_bAdjustColFlg = false;
            
            // 列サイズ再設定
            owner.ResizeColWidths();

            // Widths are reapplied before the refresh, so the repaint uses the adjusted columns.
            owner.Refresh();

            // 省略符号表示を初期化
            owner.m_bShowEllipsis = false;
            // The arrays are cleared after the refresh, so later code on the owner sees null
            // outside this method.
            owner.m_BeforeColHeaderWidth = null;
            owner.m_ChangedColHeaderWidth = null;
        }

        /// <summary>
        /// Delegates IST model adjustment for the block to the processor, using this control's view
        /// model. Any exception is discarded.
        /// </summary>
        internal void AdjustmentModelForIst(Mileria.GXW3.Domain.Managed.Lang.Id blockId)
        {
            try
            {
                // The view model is resolved by LDEditorGridControlID, so each split pane adjusts
                // its own view.
                this.EditorGridModel.GetProcessor().AdjustmentModelForIst(this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID), blockId);
            }
            catch
            {
            }
        }
        /// <summary>
        /// カレントセルを中央に表示するようにグリッドの表示位置を調整する
        /// </summary>
        public void MoveScreenToCenter()
        {
            // 再計算を行わないように、カレントセル取得後も使用する際は都度カレントセル取得を行う
            // グリッドヘッダ分のレイアウトを除く値
            int iRowHeaderLayout = 21;
            // 暫定値
            int rowHeight = ((GridSubComponent)CurrentCell).Grid.DefaultRowHeight;

            // Running total of the heights of the rows from the current row upward.
            int tmpRow = 0;

            // Rows are loaded one at a time as the loop walks upward, so rows not yet loaded still
            // get a height.
            LadderViewModel ldm = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);

            // カレントセルからTopRowIndexを算出
            for (int i = 0; ; i++)
            {
                // Loads row RowIndex - i before its closed state and height are read.
                ldm.LoadWithUnloadCash(CurrentCell.RowIndex - i);

                // Closed rows add no height and cannot become the top row.
                if (false == this.EditorGridModel.IsCloseRow(CurrentCell.RowIndex - i))
                {
                    // 行非表示以外
                    if (false == this.EditorGridModel.RowHeightDictionary.TryGetValue(CurrentCell.RowIndex - i, out rowHeight))
                    {
                        // 表示データがない場合表示仮行として行の高さを計算
                        rowHeight = CalculateRowHeight(CurrentCell.RowIndex - i);
                    }

                    // The height comes from the cache, or CalculateRowHeight when the row is
                    // uncached.
                    tmpRow += rowHeight;

                    // Stops once the total passes half the visible height minus the 21-pixel
                    // header, or at row 1. Example: a 621-pixel area gives 300; rows of 120 reach
                    // 360 at i = 2, so the top row is the current row - 2.
                    if (tmpRow > (((Control)this).DisplayRectangle.Bottom - ((Control)this).DisplayRectangle.Top - iRowHeaderLayout) / 2
                        || 1 >= CurrentCell.RowIndex - i)
                    {
                        // Setting TopRowIndex scrolls the grid so this row is first.
                        this.TopRowIndex = CurrentCell.RowIndex - i;

                        // Only this break ends the loop.
                        break;
                    }
                }
            }

            // グリッドの表示位置を調整する
            ScrollCellInView(CurrentCell.RowIndex, CurrentCell.ColIndex);
        }

        /// <summary>
        /// 選択行FB生成
        /// </summary>
        internal void OnGenerateFB()
        {
            // 選択行でない場合はエラー
            try
            {
                // Only whole-row selections are accepted; anything else shows
                // GENERATE_FB_NOT_ROWS_SELECTED.
                if (IsSelectedRows())
                {
                    // 選択行からモデル作成
                    List<System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<GridPos>>> gridRange = null;
                    // Filled with the selected area as a rectangle; .Value is read below.
                    System.Nullable<System.Drawing.Rectangle> selectRectangle;

                    // gridRange lists (block id, positions) pairs in selection order.
                    GetSelectedGridModelRange(out gridRange, out selectRectangle);

                    // The first selected block is kept, so it can be found again after statement
                    // blocks are added.
                    System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<GridPos>> headBlockInfo = gridRange[0];

                    // 貼り付け対象のストアを作成し、文を先頭PouCellから文の数だけコピーペースト対象ブロックに追加する
                    EditorGridModel.m_processor.AddStatementBlockForCopyPos(ref gridRange);

                    // Statement blocks may now come before the head block, so its new index is the
                    // offset used in the row below. Example: Top = 10 and index 2 give a selection
                    // row of 9.
                    int iStartRowIndex = gridRange.FindIndex(item => item.Item1.Equals(headBlockInfo.Item1));

                    // Filled with the finished command just before DoCommand.
                    CommandInfo cmd = null;

                    // 選択範囲変更オブジェクトを作成
                    LDGridSelectRow selectrow = new LDGridSelectRow(selectRectangle.Value.Top + 1 - iStartRowIndex, this);
                    //右シフト処理を作成
                    LDEditorShiftCell shiftCells = new LDEditorShiftCell();
                    // The shift uses the current cell and this pane's view model.
                    shiftCells.CurrentCell = CurrentCell;
                    shiftCells.LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);

                    // The range, rectangle, selection-change object and shift object all go into
                    // one GENERATE_FB command.
                    cmd = new CommandInfo(COMMAND_TYPE.GENERATE_FB_COMMAND,
                        new GenerateFBCommandParam(
                            gridRange, selectRectangle.Value, selectrow, shiftCells));

                    // Any exception from building or running the command is discarded.
                    DoCommand(cmd);
                }
                else
                {
                    // Shown only when the selection is not whole rows.
                    LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.GENERATE_FB_NOT_ROWS_SELECTED));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// インクリメンタルサーチが可能かどうか
        /// </summary>
        /// <returns>インクリメンタルサーチ可否</returns>
        public bool CanIncrementalSearch()
        {
            // Stays false when no IST editor is active.
            bool bRet = false;
            // Set from GetActiveIstEditorControl just below.
            LDIstEditorControl ldIstEditorControl = null;

            // The answer comes from the active IST editor control, if there is one.
            ldIstEditorControl = this.GetActiveIstEditorControl();
            // With no active IST editor, false is returned.
            if (ldIstEditorControl != null)
            {
                // The active IST editor's own flag is returned as is.
                bRet = ldIstEditorControl.CanIncrementalSearch;
            }
            // False unless the IST editor reported true.
            return bRet;
        }
        #endregion

        #region オーバライドメソッド
        /// <summary>
        /// Managed cleanup runs only for explicit disposal, and only when the components container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            // The four menus are disposed only when the components container exists.
            if (disposing && this.components != null)
            {
                // The context menus are disposed one by one, before the components container.
                this.m_contextMenu.Dispose();
                this.m_contextIstMenuStrip.Dispose();
                this.m_contextIstFocusMenu.Dispose();
                this.m_contextIstMonitorMenu.Dispose();
                // The components container is disposed last of the managed parts.
                this.components.Dispose();
            }
            // Base disposal runs in every case, including finalizer calls.
            base.Dispose(disposing);
        }

        #endregion
    }
}
