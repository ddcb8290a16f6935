/*
 * Turns ladder cells from the model grid into view cells for the drawing grid, where a label wider
 * than one display column is spread across several columns. The counting methods measure the
 * display text with GetTextExtent and subtract widths from ViewColsWidth one column at a time
 * until the text fits, which gives the number of columns a cell occupies; when the display setting
 * is not LABEL they return 1. The Arrange methods then append (view position, model position, view
 * cell) tuples to a list the caller owns. Each group gets its main cell at its real model position
 * and HiddenViewCell fillers at model position (-1, -1), whose LeftSpan and RightSpan give their
 * distance to each end of the group. Function block bodies, input arguments and output arguments
 * are laid out between column bounds read from m_flatGridGeometry, and every cell added is marked
 * broken and uneditable when breakCell is set.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.SerializationModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using HiddenCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.HiddenCell;
using DstCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.DstCell;
using SrcCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.SrcCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// 描画用のグリッドの位置変換クラス
    /// </summary>
    public partial class GridPosConverter
    {
        #region Method

        /// <summary>
        /// 幅が大きいラベルを含むセルの表示名セルのセル個数を求める。
        /// </summary>
        /// <param name="ladderCell">対象セル</param>
        /// <param name="viewCol">対象セルの表示列</param>
        /// <param name="dspType">シンボルとラベルの表示設定</param>
        /// <returns>結果セルの要素数</returns>
        int GetUnitCountForArgumentCell(LadderCellBase ladderCell, int viewCol, Project.DEV_LBL_DISP_TYPE dspType)
        {
            // unitCellColSize counts only the columns taken by the argument at Offset, while
            // displayColNumber counts every column consumed so far across all arguments measured.
            int unitCellColSize = 0;
            int textExtent = 0;
            int displayColNumber = 0;

            // ラベル表示設定がラベル表示でない場合は引数内に収まる
            if (Project.DEV_LBL_DISP_TYPE.LABEL != dspType)
            {
                return 1;
            }

            // The cast assumes the caller passes an argument cell; any other type throws
            // InvalidCastException.
            ArgumentCell argumentCell = (ArgumentCell)ladderCell;

            // Coil argument names are packed from the right edge of the grid. The loop walks from
            // the last argument down to Offset, so later arguments claim the rightmost columns
            // first and the argument at Offset takes the columns that follow.
            if (argumentCell.Element.IsCoil)
            {
                // ラベル名の文字数を取得する
                for (int i = argumentCell.Element.Args.Count - 1; i >= argumentCell.Offset; i--)
                {
                    // The display name is resolved against the Id of the parent of the element
                    // returned for m_bodyId.
                    string text = m_platformAdapter.GetDspNameByCircuitElementArg(((IElement)m_platformAdapter.GetBodyElement(m_bodyId)).Parent.Id, argumentCell.Element.Args[i]);
                    textExtent = GetTextExtent(text);

                    // ラベル名の文字数以上を列毎に検索していく
                    while (textExtent > 0)
                    {
                        displayColNumber++;
                        // Only columns consumed while measuring the argument at Offset add to the
                        // result; arguments after it only move the starting column. If that
                        // argument's text has no extent, the result stays 0.
                        if (i == argumentCell.Offset)
                        {
                            unitCellColSize++;
                        }

                        // displayColNumber is shared by all arguments, so every pass reads one
                        // column further left. Example: with Args.Count 3, Offset 1 and columns
                        // 100 wide, a 150-wide name at index 2 uses the last two columns, then an
                        // 80-wide name at index 1 uses the third from last, so the result is 1.
                        textExtent -= ViewColsWidth[ViewColsWidth.Length - displayColNumber];
                    }
                }
            }
            else
            {
                // Other elements measure only the argument at Offset, counting from the column the
                // cell is shown in.
                string text = m_platformAdapter.GetDspNameByCircuitElementArg(((IElement)m_platformAdapter.GetBodyElement(m_bodyId)).Parent.Id, argumentCell.Element.Args[argumentCell.Offset]);
                textExtent = GetTextExtent(text);

                // ラベル名の文字数以上を列毎に検索していく
                while (textExtent > 0)
                {
                    unitCellColSize++;
                    // displayColNumber stays 0 in this branch, so each pass subtracts the width of
                    // column viewCol. Example: a 250-wide name with that column 100 wide takes
                    // three passes and gives 3.
                    textExtent -= ViewColsWidth[viewCol + displayColNumber];
                }
            }

            return unitCellColSize;
        }

        /// <summary>
        /// 表示名セルのセル数を取得する
        /// </summary>
        /// <param name="ladderCell">対象セル</param>
        /// <param name="viewCol">対象セルの表示列</param>
        /// <param name="dspType">シンボルとラベルの表示設定</param>
        /// <returns>結果セルの要素数</returns>
        private int GetUnitCountForWrapCell(LadderCellBase ladderCell, int viewCol, Project.DEV_LBL_DISP_TYPE dspType)
        {
            int displayColNumber = 0;
            int unitCellColSize = 0;
            int symWidthRate = 0;
            int textExtent = 0;
            string text;

            // ラベル表示設定が表示でない場合は、直下に収まる
            if (Project.DEV_LBL_DISP_TYPE.LABEL != dspType)
            {
                return 1;
            }

            // Only memory transfer destination and source cells are measured, using the text "K"
            // followed by the cell number.
            if (ladderCell is DstCell)
            {
                text = "K" + (ladderCell as DstCell).Number;
                symWidthRate = LadderViewCell.DstViewCell.SYMBOL_WIDTH_RATIO;
            }
            else if (ladderCell is SrcCell)
            {
                text = "K" + (ladderCell as SrcCell).Number;
                symWidthRate = LadderViewCell.SrcViewCell.SYMBOL_WIDTH_RATIO;
            }
            else
            {
                // 対象セルが、メモリー転送セルエレメント以外は・・・直下に収まる
                return 1;
            }

            // テキストの幅を求める
            if (symWidthRate == 0)
            {
                // A zero ratio would make the division below throw DivideByZeroException.
                return 1;
            }

            // The text extent is divided by the symbol width ratio taken as a percentage. Example:
            // text 60 wide with a ratio of 50 becomes 120.
            textExtent = (GetTextExtent(text) * 100) / symWidthRate;

            // A source cell counts columns from the rightmost display column leftward and stops
            // before reaching PointerGridGeometry.ColSize. The count ends once the remaining
            // extent is 0 or less, so it can never exceed the columns in that range.
            if (ladderCell is SrcCell)
            {
                // メモリー転送セルエレメント(ソース)の場合の計算方法  
                for (int viewCol2 = ViewColsWidth.Length - 1; viewCol2 > GridModelCommon.PointerGridGeometry.ColSize; viewCol2--)
                {
                    if (textExtent <= 0)
                    {
                        break;
                    }
                    textExtent = textExtent - ViewColsWidth[viewCol2];
                    unitCellColSize++;
                }
            }
            else
            {
                // メモリー転送セルエレメント(ディストネーション)場合の計算方法  
                for (int viewCol2 = GridModelCommon.PointerGridGeometry.ColSize; viewCol2 < ViewColsWidth.Length - 1; viewCol2++)
                {
                    // A destination cell counts from column ColSize rightward, leaving out the
                    // last column of ViewColsWidth. Example: a remaining extent of 120 with
                    // columns 100 wide takes two passes and returns 2.
                    if (textExtent <= 0)
                    {
                        break;
                    }
                    textExtent = textExtent - ViewColsWidth[viewCol2];
                    unitCellColSize++;
                }
            }

            return unitCellColSize;
        }

        /// <summary>
        /// 描画用UnitCell の配置
        /// </summary>
        /// <param name="ladderCell">配置するセル</param>
        /// <param name="viewPos">配置位置（描画グリッド）</param>
        /// <param name="modelPos">配置位置（モデルグリッド）</param>
        /// <param name="transList">配置リスト</param>
        /// <param name="unitCellColSize">幅が大きいラベルを含む対象セルの個数</param>
        /// <param name="breakCell">Broken 状態かどうか</param>
        /// <returns>配置したセルのグリッド幅のサイズ</returns>
        internal int ArrangeUnitCell(LadderCellBase ladderCell, GridPos viewPos, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, int unitCellColSize, bool breakCell)
        {
            // k is both the loop counter and the return value. It starts at 1 for the main cell
            // and ends at unitCellColSize when that is larger, so the caller learns how many view
            // columns were filled.
            int k = 1;

            // Only these four cell types can widen sideways, and their model Dimension is set to
            // the measured width in columns by one row.
            if (ladderCell is SingleCellElementCell || ladderCell is ArgumentCell || ladderCell is SrcCell || ladderCell is DstCell)
            {
                // ラベル名で縦に伸びないCell（単体要素・引数がラベル名・転送(src,dst)）
                ladderCell.Dimension = new GridDim(unitCellColSize, 1);

                LadderViewCell.ViewCell viewCell = this.CreateViewCellInstance(ladderCell);

                if (breakCell)
                {
                    viewCell.IsBroken = true;
                    viewCell.IsUnEditable = true;
                }

                transList.Add(Tuple.Create(viewPos, modelPos, viewCell));

                // Each extra column gets a HiddenViewCell with no model position. j and k advance
                // together, so LeftSpan is the distance back to the main cell and RightSpan is the
                // number of hidden cells still to its right. Example: unitCellColSize 3 adds cells
                // at Col+1 (LeftSpan 1, RightSpan 1) and Col+2 (LeftSpan 2, RightSpan 0) and
                // returns 3.
                for (int j = 1; k < unitCellColSize; k++, j++)
                {
                    LadderViewCell.HiddenViewCell hiddenViewCell = this.CreateViewCellInstance(new HiddenCell(ladderCell)) as LadderViewCell.HiddenViewCell;
                    hiddenViewCell.RightSpan = unitCellColSize - k - 1;
                    hiddenViewCell.LeftSpan = j;

                    if (breakCell)
                    {
                        hiddenViewCell.IsBroken = true;
                        hiddenViewCell.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(new GridPos(viewPos.Col + k, viewPos.Row), new GridPos(-1, -1), (LadderViewCell.ViewCell)hiddenViewCell));
                }
            }
            else
            {
                // Every other cell type occupies exactly one view column, so 1 is returned.
                LadderViewCell.ViewCell viewCell = this.CreateViewCellInstance(ladderCell);
                if (breakCell)
                {
                    viewCell.IsBroken = true;
                    viewCell.IsUnEditable = true;
                }

                transList.Add(Tuple.Create(viewPos, modelPos, viewCell));
            }

            return k;
        }

        /// <summary>
        /// 描画用PouBlockCell の配置
        /// </summary>
        /// <param name="ladderBlock">配置するブロック</param>
        /// <param name="viewPos">配置位置（描画グリッド）</param>
        /// <param name="modelPos">配置位置（モデルグリッド）</param>
        /// <param name="transList">配置リスト</param>
        /// <param name="breakCell">Broken 状態かどうか</param>
        /// <returns>配置したセルのグリッド幅のサイズ</returns>
        internal int ArrangePouBlockCell(LadderBlockGrid ladderBlock, GridPos viewPos, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, bool breakCell)
        {
            // The block must be a PouCompositeGrid, or the cast throws. Every body column refers
            // to the same PouGrid cell.
            Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid pouBlock = (Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid)ladderBlock;
            LadderCellBase ladderCell = pouBlock.PouGrid.Cell;

            // Only row 0, at the first column after the input arguments, holds the visible
            // function-name cell, which maps to the model's InNameCol.
            if (viewPos.Equals(new GridPos(m_flatGridGeometry.PouInArgEndCol + 1, 0)))
            {
                // 関数名セルの場合
                LadderViewCell.ViewCell viewCell = this.CreateViewCellInstance(ladderCell);

                if (breakCell)
                {
                    viewCell.IsBroken = true;
                    viewCell.IsUnEditable = true;
                }

                transList.Add(Tuple.Create(viewPos, new GridPos(pouBlock.Geometry.InNameCol, modelPos.Row), viewCell));
            }
            else
            {
                // 内部の引数の関数開始カラムはそのままInNameCol に変換
                if ((m_flatGridGeometry.PouInArgEndCol + 1) == viewPos.Col)
                {
                    // On other rows the first and last body columns still map to InNameCol and
                    // OutNameCol, and the columns between them get no model position.
                    modelPos = new GridPos(pouBlock.Geometry.InNameCol, modelPos.Row);
                }
                else if ((m_flatGridGeometry.PouOutArgStartCol - 1) == viewPos.Col)
                {
                    // 内部の引数の関数終了カラムはそのままOutNameCol に変換
                    modelPos = new GridPos(pouBlock.Geometry.OutNameCol, modelPos.Row);
                }
                else
                {
                    // 上記以外のカラム → モデルは無し
                    modelPos = new GridPos(-1, -1);
                }

                // 以降のカラムはHiddenCell
                var hidennCell = new HiddenCell(ladderCell);
                LadderViewCell.HiddenViewCell hiddenCell = this.CreateViewCellInstance(hidennCell) as LadderViewCell.HiddenViewCell;

                // The spans measure the distance to each end of the body, which runs from
                // PouInArgEndCol + 1 to PouOutArgStartCol - 1. Example: with PouInArgEndCol 3 and
                // PouOutArgStartCol 8, column 5 gets LeftSpan 1 and RightSpan 2.
                hiddenCell.RightSpan = m_flatGridGeometry.PouOutArgStartCol - viewPos.Col - 1;
                hiddenCell.LeftSpan = viewPos.Col - (m_flatGridGeometry.PouInArgEndCol + 1);

                if (breakCell)
                {
                    hiddenCell.IsBroken = true;
                    hiddenCell.IsUnEditable = true;
                }

                transList.Add(Tuple.Create(viewPos, modelPos, (LadderViewCell.ViewCell)hiddenCell));
            }

            // Exactly one view cell is added per call, so the result is always 1.
            return 1;
        }

        /// <summary>
        /// 描画用PouBlockInVariableGrid の配置
        /// </summary>
        /// <param name="pouBlock">配置するブロック</param>
        /// <param name="transPos">配置位置（描画グリッド）</param>
        /// <param name="modelPos">配置位置（モデルグリッド）</param>
        /// <param name="transList">配置リスト</param>
        /// <param name="dspType">シンボルとラベルの表示設定</param>
        /// <param name="breakCell">Broken 状態かどうか</param>
        /// <returns>配置したセルのグリッド幅のサイズ</returns>
        internal int ArrangePouBlockInVariableGrid(PouCompositeGrid pouBlock, GridPos transPos, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, Project.DEV_LBL_DISP_TYPE dspType, bool breakCell)
        {
            // The input variable is looked up at the block's InValueCol on the same model row; a
            // cell there that is not a VariableCell fails the cast.
            GridPos pos = new GridPos(pouBlock.Geometry.InValueCol, modelPos.Row);
            VariableCell ladderCell = (VariableCell)((LadderBlockGrid)pouBlock).GetCell(pos, false);
            int unitCellColSize;

            if (ladderCell == null)
            {
                // 空欄セルの場合
                for (int i = 0; i < m_flatGridGeometry.PouArgColSize; i++)
                {
                    LadderViewCell.ViewCell viewCell = null;

                    // Row 0 and rows for which IsPublicRow holds get DisableEditCell placeholders,
                    // and the other empty rows get BlankCell.
                    if (modelPos.Row == 0 || this.IsPublicRow(pouBlock, modelPos.Row))
                    {
                        viewCell = this.CreateViewCellInstance(new DisableEditCell());
                    }
                    else
                    {
                        viewCell = this.CreateViewCellInstance(new BlankCell());
                    }

                    if (breakCell)
                    {
                        viewCell.IsBroken = true;
                        viewCell.IsUnEditable = true;
                    }

                    // Empty rows map each view column to consecutive model columns starting at
                    // modelPos.Col.
                    transList.Add(Tuple.Create(
                                       new GridPos(m_flatGridGeometry.PouInArgStartCol + i, transPos.Row),
                                       new GridPos(modelPos.Col + i, modelPos.Row), viewCell));
                }

                return m_flatGridGeometry.PouArgColSize;
            }

            // Input variables are measured from PouInArgEndCol leftward, which matches the
            // right-aligned layout below.
            unitCellColSize = this.GetUnitCountFoVariableCell(ladderCell, true, dspType);

            int k = 1;
            // The variable sits against the block: the first PouArgColSize - unitCellColSize
            // columns are horizontal lines, then comes the variable cell, then the hidden cells.
            // Example: PouArgColSize 4 and unitCellColSize 2 give lines at 0 and 1, the variable
            // at 2, and a hidden cell at 3 with LeftSpan 1 and RightSpan 0.
            for (int i = 0; i < m_flatGridGeometry.PouArgColSize; i++)
            {
                if (m_flatGridGeometry.PouArgColSize - unitCellColSize > i)
                {
                    LadderViewCell.HLineViewCell hLine = this.CreateViewCellInstance(new HLineCell()) as LadderViewCell.HLineViewCell;

                    if (breakCell)
                    {
                        hLine.IsBroken = true;
                        hLine.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(
                                       new GridPos(m_flatGridGeometry.PouInArgStartCol + i, transPos.Row),
                                       new GridPos(modelPos.Col + i, modelPos.Row), (LadderViewCell.ViewCell)hLine));
                }
                else if ((m_flatGridGeometry.PouArgColSize - unitCellColSize) == i)
                {
                    LadderViewCell.ViewCell viewCell = this.CreateViewCellInstance(ladderCell);
                    if (breakCell)
                    {
                        viewCell.IsBroken = true;
                        viewCell.IsUnEditable = true;
                    }

                    // Only the variable cell carries the model position pos; the lines keep
                    // modelPos.Col + i and the hidden cells get (-1, -1).
                    transList.Add(Tuple.Create(new GridPos(m_flatGridGeometry.PouInArgStartCol + i, transPos.Row), pos, viewCell));
                }
                else
                {
                    HiddenCell hiddenCell = new HiddenCell(ladderCell);
                    var hidennViewCell = this.CreateViewCellInstance(hiddenCell) as LadderViewCell.HiddenViewCell;

                    // k counts the hidden cells placed after the variable, so LeftSpan is the
                    // distance back to the variable and RightSpan is the number of hidden cells
                    // still to come.
                    hidennViewCell.RightSpan = unitCellColSize - k - 1;
                    hidennViewCell.LeftSpan = k;

                    if (breakCell)
                    {
                        hidennViewCell.IsBroken = true;
                        hidennViewCell.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(new GridPos(m_flatGridGeometry.PouInArgStartCol + i, transPos.Row), new GridPos(-1, -1), (LadderViewCell.ViewCell)hidennViewCell));
                    k++;
                }
            }

            // The whole argument area is always filled, so the result is PouArgColSize whether or
            // not a variable is present.
            return m_flatGridGeometry.PouArgColSize;
        }

        /// <summary>
        /// 変数セルが多段表示になるかどうかを求める
        /// </summary>
        /// <param name="variableCell">配置するセル</param>
        /// <param name="inVariable">入力変数か</param>
        /// <param name="dspType">シンボルとラベルの表示設定</param>
        /// <returns>多段表示の個数</returns>
        private int GetUnitCountFoVariableCell(VariableCell variableCell, bool inVariable, Project.DEV_LBL_DISP_TYPE dspType)
        {
            int unitCellColSize = 0;

            // ラベル表示設定がラベル表示でない場合は、連結しない
            if (Project.DEV_LBL_DISP_TYPE.LABEL != dspType)
            {
                unitCellColSize = 1;
            }
            else
            {
                // The variable's user string is measured and column widths are subtracted until it
                // fits. Input variables take columns from PouInArgEndCol leftward, while output
                // variables read index PouOutArgStartCol - 1 on the first pass and move right
                // after that.
                int textExtent = this.GetTextExtent(m_platformAdapter.VariableToUserString(variableCell.Variable, false));

                while (textExtent > 0)
                {
                    if (inVariable)
                    {
                        textExtent -= this.ViewColsWidth[m_flatGridGeometry.PouInArgEndCol - unitCellColSize];
                    }
                    else
                    {
                        textExtent -= this.ViewColsWidth[m_flatGridGeometry.PouOutArgStartCol + unitCellColSize - 1];
                    }

                    unitCellColSize++;
                    // The count is capped at PouArgColSize; once it is capped, later passes keep
                    // reading the same column index until the extent runs out. Example: an input
                    // name 150 wide with columns 100 wide takes two passes and returns 2.
                    if (m_flatGridGeometry.PouArgColSize < unitCellColSize)
                    {
                        unitCellColSize = m_flatGridGeometry.PouArgColSize;
                    }
                }
            }

            return unitCellColSize;
        }

        /// <summary>
        /// 描画用PouBlockOutVariableGrid の配置
        /// </summary>
        /// <param name="PouBlock">配置するブロック</param>
        /// <param name="transPos">配置位置（描画グリッド）</param>
        /// <param name="modelPos">配置位置（モデルグリッド）</param>
        /// <param name="transList">配置リスト</param>
        /// <param name="dspType">シンボルとラベルの表示設定</param>
        /// <param name="breakCell">breakセルかどうか</param>
        /// <returns>配置したセルのグリッド幅のサイズ</returns>
        internal int ArrangePouBlockOutVariableGrid(PouCompositeGrid PouBlock, GridPos transPos, GridPos modelPos, List<Tuple<GridPos, GridPos, LadderViewCell.ViewCell>> transList, Project.DEV_LBL_DISP_TYPE dspType, bool breakCell)
        {
            // The output variable is looked up at the block's OutValueCol on the same model row,
            // with the same cast rule as for inputs.
            var pos = new GridPos(PouBlock.Geometry.OutValueCol, modelPos.Row);
            VariableCell ladderCell = (VariableCell)((LadderBlockGrid)PouBlock).GetCell(pos, false);
            int unitCellColSize;

            if (ladderCell == null)
            {
                // 空欄セルの場合
                for (int i = 0; i < m_flatGridGeometry.PouArgColSize; i++)
                {
                    LadderViewCell.ViewCell viewCell = null;

                    // Empty output rows follow the same placeholder rule as input rows, starting
                    // at PouOutArgStartCol instead.
                    if (modelPos.Row == 0 || this.IsPublicRow(PouBlock, modelPos.Row))
                    {
                        viewCell = this.CreateViewCellInstance(new DisableEditCell());
                    }
                    else
                    {
                        viewCell = this.CreateViewCellInstance(new BlankCell());
                    }

                    if (breakCell)
                    {
                        viewCell.IsBroken = true;
                        viewCell.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(
                                       new GridPos(m_flatGridGeometry.PouOutArgStartCol + i, transPos.Row),
                                       new GridPos(modelPos.Col + i, modelPos.Row), viewCell));
                }

                return m_flatGridGeometry.PouArgColSize;
            }

            unitCellColSize = this.GetUnitCountFoVariableCell(ladderCell, false, dspType);

            int k = 1;
            // The variable's Note is read once and copied onto its view cell.
            Note note = ladderCell.Note;
            for (int i = 0; i < m_flatGridGeometry.PouArgColSize; i++)
            {
                // This comparison holds only when i is 0, so the variable is left-aligned at
                // PouOutArgStartCol, followed by unitCellColSize - 1 hidden cells and then
                // horizontal lines. Example: PouArgColSize 4 and unitCellColSize 2 give the
                // variable at 0, a hidden cell at 1 with LeftSpan 1 and RightSpan 0, and lines at
                // 2 and 3.
                if (m_flatGridGeometry.PouOutArgStartCol == m_flatGridGeometry.PouOutArgStartCol + i)
                {
                    LadderViewCell.VariableViewCell varCell = (LadderViewCell.VariableViewCell)this.CreateViewCellInstance(ladderCell);
                    varCell.Note = note;

                    if (breakCell)
                    {
                        varCell.IsBroken = true;
                        varCell.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(new GridPos(m_flatGridGeometry.PouOutArgStartCol + i, transPos.Row), pos, (LadderViewCell.ViewCell)varCell));
                }
                else if (m_flatGridGeometry.PouOutArgStartCol + unitCellColSize > m_flatGridGeometry.PouOutArgStartCol + i)
                {
                    HiddenCell hiddenCell = new HiddenCell(ladderCell);
                    var hidennViewCell = this.CreateViewCellInstance(hiddenCell) as LadderViewCell.HiddenViewCell;

                    hidennViewCell.RightSpan = unitCellColSize - k - 1;
                    hidennViewCell.LeftSpan = k;

                    if (breakCell)
                    {
                        hidennViewCell.IsBroken = true;
                        hidennViewCell.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(new GridPos(m_flatGridGeometry.PouOutArgStartCol + i, transPos.Row), new GridPos(-1, -1), (LadderViewCell.ViewCell)hidennViewCell));
                    k++;
                }
                else
                {
                    // Columns past the variable's width become horizontal lines, which keep model
                    // column modelPos.Col + i.
                    LadderViewCell.HLineViewCell hLine = this.CreateViewCellInstance(new HLineCell()) as LadderViewCell.HLineViewCell;

                    if (breakCell)
                    {
                        hLine.IsBroken = true;
                        hLine.IsUnEditable = true;
                    }

                    transList.Add(Tuple.Create(
                                       new GridPos(m_flatGridGeometry.PouOutArgStartCol + i, transPos.Row),
                                       new GridPos(modelPos.Col + i, modelPos.Row), (LadderViewCell.ViewCell)hLine));
                }
            }

            return m_flatGridGeometry.PouArgColSize;
        }

        #endregion
    }
}
