/*
 * Helpers of the ladder modeler that deal with wrap symbols and the cells around them. A wrap
 * symbol is text made of K and a decimal number. One GetStringToWrapSymbol overload builds it from
 * a model Src or Dst cell's Number, and ParseWrapNumber reads the number back, so K12 round-trips
 * to 12. AddWriteVLine compares a circuit block's Dst cells with their state before an edit to
 * work out how many rows a wrap spans, then hands that to WriteVLine. The other methods read the
 * view model, either m_ladderViewModel or one passed in, to group view cells per block, set
 * deletion flags, pad a POU input row with horizontal lines and test for a coil in the last
 * column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using WW = Mileria.GXW3.WorkWindow.Program.Ladder.Editor;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダー編集処理
    /// </summary>
    internal partial class LadderModeler
    {
        #region ＜内部定義＞

        /// <summary>
        /// 作成可能ポジション種別
        /// </summary>
        internal enum CreateElementPosition
        {
            /// <summary>
            /// 作成不可能
            /// </summary>
            DisableCreateElement = 0,
            /// <summary>
            /// 作成可能
            /// </summary>
            EnableCreateElement,
            /// <summary>
            /// 作成可能(新規ブロック)
            /// </summary>
            EnableCreateElementNewBlock,
            /// <summary>
            /// 作成可能(上段)
            /// </summary>
            EnableCreateElementUpperRow,
            /// <summary>
            /// 作成可能(今まで通り)
            /// </summary>
            EnableCreateElementCurrentRow,
        }

        /// <summary>
        /// WRAP結果
        /// </summary>
        private enum BindWrapResult
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,
            /// <summary>
            /// ホールド
            /// </summary>
            Hold,
            /// <summary>
            /// 失敗
            /// </summary>
            Fail,
        }
        #endregion

        #region ＜プロパティ＞

        /// <summary>
        /// WRAPシンボルを分析します。
        /// </summary>
        /// <param name="wrapSymbol">WRAPシンボル</param>
        /// <returns>n xラング</returns>
        internal ushort ParseWrapNumber(string wrapSymbol)
        {
            // Upper-casing with the application culture lets a lower-case k pass as well; any
            // other first character is rejected as an invalid name.
            if (!wrapSymbol.ToUpper(GXW3CultureInfo.CurrentCulture).StartsWith("K"))
            {
                throw new WW.Exception.LDApplicationException(WW.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }

            // A bare K has no digits to parse, so it gets the same invalid-name error and not a
            // range error.
            if (wrapSymbol.Length == 1)
            {
                throw new WW.Exception.LDApplicationException(WW.Exception.LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }

            ushort Rows;

            // TryParse fails for values outside 0 to 65535 and for non-digit text, and every such
            // case is reported as a wrap range overflow; K70000 ends up here, while K3 returns 3.
            if (!ushort.TryParse(wrapSymbol.Substring(1), out Rows))
            {
                throw new WW.Exception.LDApplicationException(WW.Exception.LDApplicationException.ErrorCode.Wrap_Range_OverFlow_Error);
            }

            return Rows;
        }
        #endregion

        #region ＜メソッド＞

        /// <summary>
        /// 選択範囲が点在範囲選択かどうかチェック
        /// </summary>
        /// <param name="deleteElementInfo">削除要素情報</param>
        /// <returns>判定結果</returns>
        private bool IsRangeSelection(List<Tuple<Id, List<GridPos>>> deleteElementInfo)
        {
            // True when the selection spans more than one block, or when any one block has more
            // than one position; a single block with a single position returns false, and so does
            // an empty list.
            if (1 < deleteElementInfo.Count || 0 < deleteElementInfo.Where(val=>1 < val.Item2.Count()).Count())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ビュー側のセルディクショナリーに値をセットする。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">セルラ</param>
        /// <param name="viewCellDictionary">ビュー側のセルディクショナリ</param>
        private void AddViewCellDictionary(Id blockID,GridPos viewPos,ref Dictionary<Id, List<KeyValuePair<GridPos, ViewCell>>> viewCellDictionary)
        {
            // The cell is looked up in the view model by block and view position, then paired with
            // that position so the caller keeps where each cell came from.
            ViewCell viewCell = m_ladderViewModel.GetCell(blockID,viewPos);
            KeyValuePair<GridPos, ViewCell> tmpCell = new KeyValuePair<GridPos, ViewCell>(viewPos, viewCell);
            //ディクショナリに値を追加
            if (viewCellDictionary.ContainsKey(blockID))
            {
                //すでにブロックにデータが入っている場合
                viewCellDictionary[blockID].Add(tmpCell);
            }
            else
            {
                //初めてブロックにデータをセットする場合
                List<KeyValuePair<GridPos, ViewCell>> tmpVCellList = new List<KeyValuePair<GridPos, ViewCell>>();
                // The first entry for a block creates its list and later calls append to it, so
                // positions stay in call order and duplicates are kept.
                tmpVCellList.Add(tmpCell);
                viewCellDictionary.Add(blockID,tmpVCellList);
            }
        }

        /// <summary>
        /// WRAPシンボルの削除可否の判定
        /// </summary>
        /// <param name="wrapViewCellDictionary">WRAPシンボルが存在するブロック(ビュー側)</param>
        /// <returns>WRAPシンボルの削除可否の判定</returns>
        private Tuple<bool, bool> CanDeleteWrapSymbol(
            Dictionary<Id, List<KeyValuePair<GridPos, ViewCell>>> wrapViewCellDictionary)
        {															
            // deleteFlag:WRAP前だけ削除
            // DialogFlag:ダイアログ表示
            bool deleteFlag = false;
            // DialogFlag is never changed below, so the second item comes back as true in every
            // case.
            bool DialogFlag = true;
            
            //WRAPシンボルが存在するブロックがある場合
            if (0 < wrapViewCellDictionary.Count())
            {
                // Any block in the dictionary, even one whose list is empty, sets the first flag;
                // an empty dictionary returns (false, true).
                deleteFlag = true;
            }

            return new Tuple<bool, bool>(deleteFlag, DialogFlag);

        }

        /// <summary>
        /// WRAPに書き込む文字を取得する。
        /// </summary>
        /// <param name="viewCell">差分位置のビューセル</param>
        /// <returns>WRAPシンボルの文字</returns>
        internal string GetStringToWrapSymbol(ViewCell viewCell)
        {
            // Only Dst and Src view cells carry wrap text, and the Operator they already hold is
            // returned as is; any other cell type gives an empty string.
            if (viewCell is DstViewCell)
            {
                return ((DstViewCell)viewCell).Operator;
            }
            else if (viewCell is SrcViewCell)
            {
                return ((SrcViewCell)viewCell).Operator;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// WRAPに書き込む文字を取得する。
        /// </summary>
        /// <param name="cellBase">差分位置のモデルセル</param>
        /// <returns>WRAPシンボルの文字</returns>
        internal string GetStringToWrapSymbol(LadderCellBase cellBase)
        {
            if (cellBase is DstCell)
            {
                // The symbol is built from the model cell's Number, so a Number of 5 gives K5,
                // which ParseWrapNumber reads back as 5.
                return "K" + ((DstCell)cellBase).Number.ToString();
            }
            else if (cellBase is SrcCell)
            {
                return "K" + ((SrcCell)cellBase).Number.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 横線セルの線種に応じて、横線セル内のピン名を設定する。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">行列</param>
        /// <param name="modelPos">行列</param>
        /// <param name="ladderViewModel">モデルクラス</param>
        /// <param name="totalColCount">総列数</param>
        internal void SetHLineCellPouIn(
            Id blockID,
            GridPos viewPos,//If文判定用
            GridPos modelPos,//位置
            LadderViewModel ladderViewModel,
            int totalColCount)
        {
            // Work is done only when the view position counts as an IN variable of a POU
            // composite; for any other position the model is left untouched.
            if (Common.PouCompositeVariableInOut.IN == Common.PouCompositeCellOperator.GetPouCompositeVariableInOutType(blockID, viewPos, ladderViewModel, totalColCount))
            {
                PouCompositeGrid ladderBlock = ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid;
                if (null != ladderBlock)
                {
                    GridAndPos<ArgGrid> inArgGrid = ladderBlock.GetInArgGrid(modelPos);
                    // A missing input argument grid, or one with a negative row, is treated as row
                    // 0.
                    int isyOrg = (null != inArgGrid && 0 <= inArgGrid.Pos.Row) ? inArgGrid.Pos.Row : 0;

                    // Only the first row of an input argument is padded; any lower row returns
                    // without writing.
                    if (0 != isyOrg)
                    {
                        return;
                    }
                }

                // 空セル有無
                bool isBlankCell = false;
                // 空セルカウント
                int skipCount = 0;
                // 外部関数ブロックの横線部分の位置
                for (int count = 1; !(ladderViewModel.LadderModel.GetCell(blockID, new GridPos(modelPos.Col + count, modelPos.Row)) is HiddenCell); count++)
                {
                    // The scan moves right from the next column and stops at the first HiddenCell
                    // or at the first non-blank cell. A non-blank cell sets the flag and records
                    // its offset in skipCount. The row must hold one of these to the right for the
                    // scan to end.
                    LadderCellBase yokosenBase = ladderViewModel.LadderModel.GetCell(blockID, new GridPos(modelPos.Col + count, modelPos.Row));
                    // 空セルかどうか
                    if (!(yokosenBase is BlankCell))
                    {
                        // ⇒　空セルの場合は処理をスキップして次のループに
                       isBlankCell = true;
                        skipCount = count;
                        break;
                    }
                }
                
                // 次のセルがhiddenセルの場合は通常線
                if (ladderViewModel.LadderModel.GetCell(blockID, new GridPos(modelPos.Col + 1, modelPos.Row)) is HiddenCell)
                {
                    // When the very next cell is hidden, there is nothing to pad on the right. The
                    // flag is still set so the leftward pass runs, and skipCount stays 0.
                    isBlankCell = true;
                }

                // 外部ブロック接続後に空セルがない場合は従来通り
                if (isBlankCell)
                {
                    // 空いたスペースに横線を追加
                    LadderCellBase modelCell = new HLineCell();
                    //Col + 1のcellから処理開始
                    for (int i = 1; i < skipCount; i++)
                    {
                        // This fills the blank run between the input and the first occupied cell.
                        // For modelPos.Col 2, with blanks at columns 3 and 4 and a cell at 5,
                        // skipCount is 3 and columns 3 and 4 become horizontal lines. The same
                        // HLineCell instance is passed for each position.
                        ladderViewModel.LadderModel.SetCell(blockID, new GridPos(modelPos.Col + i, modelPos.Row), modelCell, false);
                    }

                    // 直前の空セルまたは横線セルへの横線書き込み
                    // 外部ブロックと空セルとの間に別のブロックがある時対策
                    for (int count = 1; modelPos.Col - count != 0; count++)
                    {
                        // The walk goes left from the column before modelPos down to column 1, and
                        // the loop ends before Col - count reaches 0, so column 0 is never
                        // rewritten.
                        LadderCellBase zenpoCell = ladderViewModel.LadderModel.GetCell(blockID, new GridPos(modelPos.Col - count, modelPos.Row));
                        // Blank cells and existing horizontal lines are overwritten with a
                        // horizontal line. The first cell of any other kind ends the walk, which
                        // leaves a block sitting between them intact.
                        if (!(zenpoCell is BlankCell) && !(zenpoCell is HLineCell))
                        {
                            // 空セルまたは横線以外の場合は書替え対象外のため、処理を抜ける
                            // 通常の外部ブロック(空セルなし)
                            break;
                        }
                        ladderViewModel.LadderModel.SetCell(blockID, new GridPos(modelPos.Col - count, modelPos.Row), modelCell, false);
                    }
                }
            }
        }

        /// <summary>
        /// Write更新用VLineデータを追加する
        /// </summary>
        /// <param name="circuitBlock">回路ブロック</param>
        /// <param name="blockID">回路ブロックのブロックID</param>
        /// <param name="beforeSrcCell">(更新前)Srcセル</param>
        /// <param name="beforeDstCell">(更新前)Dstセル</param>
        /// <param name="beforeVLine">(更新前)縦線</param>
        public void AddWriteVLine(
            CircuitBlockGrid circuitBlock,
            Id blockID,
            IEnumerable<KeyValuePair<GridPos, Cell>> beforeSrcCell,
            IEnumerable<KeyValuePair<GridPos, Cell>> beforeDstCell,
            List<GridPos> beforeVLine)
        {
            // A null block is ignored. Each current Dst cell is matched against its pre-edit
            // state. A wrap height is worked out and written only when no pre-edit Dst cell sits
            // at the same position with the same Number.
            if (null != circuitBlock)
            {
                // These are the Dst cells of the flattened grid, taken in the grid's own
                // enumeration order.
                var dstCellData = circuitBlock.FlatGrid.Cells.Where(p => p.Value is DstCell);

                //dst cell の連番を保持する
                int dstCellNumber = -1;

                //接続されているdstのセル座標を取得する
                var connectedDstCell = circuitBlock.FlatGrid.Connected.Where(p => p.Value).Select(p => p.Key).ToList();

                // connectedDstCell holds the positions whose Connected flag is true. It is used to
                // drop touched lines from the pre-edit VLine list and to find the row where the
                // write happens.
                using (IEnumerator<KeyValuePair<GridPos, Cell>> dstCell = dstCellData.GetEnumerator())
                {
                    while (dstCell.MoveNext())
                    {
                        //WRAPの行数を保持する
                        int useWrapRow = 0;

                        // This is overwritten on each pass, so the initial -1 is never read.
                        dstCellNumber = ((DstCell)(dstCell.Current.Value)).Number;

                        //同じ位置・同じ番号の変更前Dstセルを検索する
                        var beforeMaxRowDstCell = beforeDstCell
                            .Where(p => (dstCell.Current.Key.Row == p.Key.Row) && (dstCell.Current.Key.Col == p.Key.Col) && (dstCellNumber == ((DstCell)(p.Value)).Number)).FirstOrDefault();

                        //座標が一致するセルが見つからない場合に、番号が一致するセルを捜索
                        if (beforeMaxRowDstCell.Value == null)
                        {
                            // A Dst cell that moved keeps its Number, so the first pre-edit Dst
                            // cell with that Number is taken instead.
                            beforeMaxRowDstCell = beforeDstCell.Where(p => dstCellNumber == ((DstCell)(p.Value)).Number).FirstOrDefault();

                            // The height counts both end rows: a Dst cell that was at row 2 and is
                            // now at row 5 gives 5 - 2 + 1 = 4.
                            if (beforeMaxRowDstCell.Value != null)
                            {
                                //接続されたWRAP内の行数を取得する
                                useWrapRow = dstCell.Current.Key.Row - beforeMaxRowDstCell.Key.Row + 1;
                            }
                            else
                            {
                                //同じ番号のSrcセルを取得する
                                var tmpSrcCell = circuitBlock.FlatGrid.Cells.Where(p => (p.Value is SrcCell) && dstCellNumber == ((SrcCell)(p.Value)).Number).First();

                                //非変更の VLIne 部分を格納するリスト変数を定義する
                                var noModifyVLine = new List<GridPos>();

                                //変更前のセル VLine 格納
                                foreach (var item in beforeVLine)
                                {
                                    // Pre-edit vertical-line positions that are now connected are
                                    // dropped, leaving only the lines the edit did not touch.
                                    if (!(connectedDstCell.Contains(item)))
                                    {
                                        noModifyVLine.Add(item);
                                    }
                                }

                                //行数が不適合の場合でも、一直線上にVLineが存在しているかどうかを検査する。
                                //以下の処理でWRAPが接続されている場合に変更があるか・SrcCellの配置が現在位置から上部かを
                                //検索することの出来る直線状にVLineが存在していることが判明すれば、その直線上にあるVLineの個数+1だけ
                                //WRAPが使用されていると判断して良いと判断する。
                                var chkReplaceVLineLinear = noModifyVLine.Where(p => tmpSrcCell.Key.Row == p.Row).FirstOrDefault();

                                // This takes the first untouched line on the row of the current
                                // Src cell with this Number. A Src cell with that Number must
                                // exist in the block, since First throws otherwise.
                                if (chkReplaceVLineLinear != null)
                                {
                                    // All untouched lines in that column are counted. The count
                                    // sets how far above the found line the search for a pre-edit
                                    // Src cell begins.
                                    var chkResetVLine = noModifyVLine.Where(p => chkReplaceVLineLinear.Col == p.Col).ToList();

                                    for (int cnt = chkResetVLine.Count; cnt > 0; cnt--)
                                    {
                                        // Rows are tried from the furthest above to the nearest.
                                        // With 3 lines in the column and the found line at row 6,
                                        // rows 3, 4 and 5 are checked, and the search stops at the
                                        // first row holding a pre-edit Src cell.
                                        var chkSrcCell = beforeSrcCell.Where(p => chkReplaceVLineLinear.Row - cnt == p.Key.Row).FirstOrDefault();

                                        if (chkSrcCell.Value != null)
                                        {
                                            // That Src cell's Number leads to its pre-edit Dst
                                            // cell. The height is the current Dst row minus that
                                            // Dst row, without the +1 used in the earlier branch.
                                            var srcCellNumber = ((SrcCell)(chkSrcCell.Value)).Number;

                                            //変更されない同値WRAP SrcCellの同値の DstCell が見つかればそのセル座標から、現在の WRAP 行数を取得し
                                            var dstNumberCell = beforeDstCell.Where(p => srcCellNumber == ((DstCell)p.Value).Number).FirstOrDefault();

                                            //接続されたWRAP内の行数を取得する
                                            useWrapRow = dstCell.Current.Key.Row - dstNumberCell.Key.Row;

                                            //cnt比較終了
                                            break;
                                        }
                                    }
                                }
                            }

                            //WRAP文字位置の最終横位置を算出する
                            var checkPosDstCell = connectedDstCell.Where(p => dstCell.Current.Key.Row == p.Row).FirstOrDefault();

                            // A write happens only when a connected position shares the current
                            // Dst cell's row and a positive height was found. WriteVLine gets the
                            // column one right of that position, the row useWrapRow above it, the
                            // height and true; a connected position at column 8, row 5 with height
                            // 4 gives column 9, row 1.
                            if (checkPosDstCell != null && 0 < useWrapRow)
                            {
                                //WRAP  文字と VLINE の書き込み処理を行う
                                WriteVLine(blockID, new GridPos(checkPosDstCell.Col + 1, checkPosDstCell.Row - useWrapRow), useWrapRow, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Is Last CommandViewCellか判定
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">位置</param>
        /// <returns>判定結果</returns>
        internal bool IsLastCommandViewCell(Id blockID, GridPos viewPos)
        {
            // Only the last column, TotalColCount - 1, can qualify; any other column returns false
            // without reading the view model.
            if (TotalColCount -1 != viewPos.Col)
            {
                return false;
            }

            ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
            // True only for a command view cell whose element is a coil; every other cell in the
            // last column returns false.
            if (viewCell is CommandViewCell && ((ElementViewCell)viewCell).Element.IsCoil)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
