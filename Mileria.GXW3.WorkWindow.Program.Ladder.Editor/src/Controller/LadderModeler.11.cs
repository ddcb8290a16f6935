/*
 * Answers yes/no questions about positions in the ladder editor grid, and decides whether a single
 * element may be placed there. Most cell checks fetch the view cell through
 * m_ladderViewModel.GetCell and test its runtime type. Row and block checks go through LadderModel
 * or the view-to-model position conversion. CanCreateOverwriteSingleElement and
 * CanCreateInsertSingleElement first pass the shared gate CanCreateElementCommon. They then route
 * on isCoil and isVLineConnected to the contact-AND, contact-OR or coil check, each returning a
 * CreateElementPosition. All methods share m_ladderViewModel and TotalColCount.
 * CanPouVariableToPouBlock also resizes POU argument grids as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using LadderCell = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// GridModel操作用ユーティリティクラスです。
    /// </summary>
    internal partial class LadderModeler
    {
        #region Cell判定
        /// <summary>
        /// ラッピングセルかどうか
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">区間COL,ROW</param>
        /// <returns></returns>
        internal bool IsWrapViewCell(Id blockID, GridPos viewPos)
        {
            // A wrap cell is either a DstViewCell or a SrcViewCell; any other type, or a null
            // result from GetCell, yields false because the is-test fails on null.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.DstViewCell || viewCell is LadderViewCell.SrcViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// IST列かどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <remarks>
        /// 回路ブロック以外では、必ずfalseになる。
        /// </remarks>
        /// <returns></returns>
        internal bool IsISTViewCell(Id blockID, GridPos viewPos)
        {
            // Only the view cell's type is tested, so the result depends on what GetCell returns
            // for this block and position.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.IstViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// IST編集タイトル行判定
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示位置</param>
        /// <param name="specifiedCol">true：ファンクションブロックのみ使用 注釈・コメント列を含めてタイトル行を判定する</param>
        /// <returns>true：タイトル行、false：タイトル行以外</returns>
        internal bool IsISTTitleCell(Id blockID, GridPos viewPos, bool specifiedCol = false)
        {
            // By default the position is used as given; with specifiedCol it is replaced by the
            // note position that CommentCellOperator computes for the same row, which can be null.
            GridPos targetPos = viewPos;

            // 表示列番をファンクションブロックに指定時の対象列に絶対座標(0列)にしておく
            if (specifiedCol)
            {
                targetPos = CommentCellOperator.GetNoteViewPos(blockID, viewPos.Row, m_ladderViewModel,TotalColCount);
            }
            // A title row is the row directly above an IST cell, so the IST test is made one row
            // down; for example a target of (0,4) checks (0,5). A null target from the note lookup
            // means no title row.
            if ((targetPos != null) && IsISTViewCell(blockID, new GridPos(targetPos.Col, targetPos.Row + 1)))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Pouの表示セルかどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <remarks>
        /// 回路ブロック以外では、必ずfalseになる。
        /// </remarks>
        /// <returns></returns>
        internal bool IsPouViewCell(Id blockID, GridPos viewPos)
        {
            // Only the type of the view cell decides, so a null cell returns false.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.PouViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pou入出力タイトル行かどうか
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示位置</param>
        /// <remarks>
        /// 回路ブロック以外では、必ずfalseになる。
        /// </remarks>
        /// <returns></returns>
        internal bool IsPouViewTitleRow(Id blockID, GridPos viewPos)
        {
            // Only PouCompositeGrid blocks have input/output title rows; every other block type
            // falls through to false.
            LadderBlockGrid block = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (block is PouCompositeGrid)
            {
                // A row counts as a title row when the row above it holds the input/output
                // statement cell; specifiedCol=true makes the check use that row's statement
                // position rather than viewPos.Col.
                if (IsPIStatementViewCell(blockID, new GridPos(viewPos.Col, viewPos.Row - 1), true))
                {
                    return true;
                }
                else if (0 == viewPos.Row)
                {
                    // Row 0 of a POU block is always treated as the title row, even when the
                    // row-above check finds nothing.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// プログラム変数かどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        internal bool IsVariableViewCell(Id blockID, GridPos viewPos)
        {
            // Type-only test, like the other single-type checks in this region.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.VariableViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 隠しセルかどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns></returns>
        internal bool IsHiddenViewCell(Id blockID, GridPos viewPos)
        {
            // A hidden view cell is a position covered by another cell; only its type is tested
            // here.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.HiddenViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 区間種類が回路以外の場合に表示する区間種類名の表示セルかどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true：区間種類名の表示セル</returns>
        internal bool IsStatementViewCell(Id blockID, GridPos viewPos)
        {
            // Both the plain statement cell and the input/output statement cell count as the
            // statement name cell.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.StatementViewCell || viewCell is LadderViewCell.PIStatementViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 区間種類が回路以外の場合に表示する区間種類名の行かどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true：区間種類名の表示行</returns>
        internal bool IsStatementViewRow(Id blockID, GridPos viewPos)
        {
            // Unlike IsStatementViewCell, a plain StatementViewCell is not matched directly here;
            // the row is recognised by the PIStatementViewCell or by a hidden cell covered by a
            // StatementCell.
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            // 区間種類行なら
            if (viewCell is LadderViewCell.PIStatementViewCell)
            {
                return true;
            }
            // Pouブロックで文(ST)かどうか
            else if (viewCell is HiddenViewCell)
            {
                // HiddenBy is the model cell that covers this position; a statement cell that
                // spans several positions leaves hidden cells whose HiddenBy is that
                // StatementCell.
                HiddenViewCell hideCell = viewCell as HiddenViewCell;
                if (hideCell.HiddenBy is LadderCell.StatementCell)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 注釈セルかどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <returns>true:注釈セル、false:それ以外</returns>
        internal bool IsNoteViewCell(Id blockID, GridPos viewPos, bool specifiedCol = false)
        {
            // 表示列番をファンクションブロックに指定時の対象列に絶対座標(0列)にしておく
            if (specifiedCol)
            {
                // 注釈の表示位置を取得する（ファンクションブロックレイアウト対応）
                GridPos wkPos = CommentCellOperator.GetNoteViewPos(blockID, viewPos.Row, m_ladderViewModel, TotalColCount);

                // The note position depends only on the row, so any column in a row whose note
                // position is a NoteViewCell returns true; a null position returns false.
                if ((wkPos != null) && (m_ladderViewModel.GetCell(blockID, wkPos) is LadderViewCell.NoteViewCell))
                {
                    // 0列のセルを取得して区間注釈か判定
                    return true;
                }

                return false;
            }
            // Without specifiedCol the cell at viewPos itself is tested.
            return (m_ladderViewModel.GetCell(blockID, viewPos) is LadderViewCell.NoteViewCell);
        }

        /// <summary>
        /// 入出力区間注釈セルかどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <returns>true:入出力引数注釈セル、false:それ以外</returns>
        internal bool IsPIStatementViewCell(Id blockID, GridPos viewPos, bool specifiedCol = false)
        {
            // With specifiedCol the column is ignored: viewPos is replaced by the statement
            // position computed for its row, and a null position means the row has none.
            if (specifiedCol)
            {
                // 入出力の引数表示位置を取得する（ファンクションブロックレイアウト対応）
                viewPos = CommentCellOperator.GetPIStatementViewPos(blockID, viewPos.Row, m_ladderViewModel);
                if (viewPos == null)
                {
                    return false;
                }
            }
            return (this.m_ladderViewModel.GetCell(blockID, viewPos) is PIStatementViewCell);
        }

        /// <summary>
        /// 入出力変数・注釈セルかどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <returns>true：入出力変数・注釈セル、false：それ以外</returns>
        internal bool IsPIStaOrNoteViewCell(Id blockID, GridPos viewPos)
        {
            // Both checks use specifiedCol=true, so the answer depends only on viewPos.Row; this
            // is how CanCreateElementCommon and IsConnectToIST reject whole title and note rows.
            if (IsPIStatementViewCell(blockID, viewPos, true) || IsNoteViewCell(blockID, viewPos, true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 非表示ブロック情報かどうか
        /// </summary>
        /// <param name="viewCell">表示セル</param>
        /// <returns>true:  非表示ブロック情報、false: それ以外</returns>
        private bool IsUnknownCellbyLadderModel(LadderViewCell.ViewCell viewCell)
        {
            // Any hidden view cell is treated as an unknown block cell here; no other type
            // qualifies.
            if (viewCell is LadderViewCell.HiddenViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 先頭ブロックのIDかどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <returns></returns>
        internal bool IsStartBlockID(Id blockID)
        {
            // The first block is the one that owns view row 0.
            return this.m_ladderViewModel.GetLadderBlockID(0).Equals(blockID);
        }

        /// <summary>
        /// 指定した区間の指定行が、MC/MCE接続列かどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="iRow">行</param>
        /// <returns></returns>
        internal bool IsMCConnectRow(Id blockID, int iRow)
        {
            // Only view column 3 of the row is inspected; the row is an MC/MCE connection row when
            // that cell is a McNestNoViewCell.
            GridPos viewPos = new GridPos(3, iRow);
            LadderViewCell.ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);
            if (viewCell is LadderViewCell.McNestNoViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 最終ブロックのIDかどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <returns></returns>
        internal bool IsMaxBlockID(Id blockID)
        {
            // The last block is taken as the block that owns the last view row, totalRow - 1.
            int totalRow = m_ladderViewModel.GetTotalRowCount();
            Id modelBlockId = this.m_ladderViewModel.GetLadderBlockID(totalRow - 1);
            return modelBlockId.Equals(blockID);
        }

        /// <summary>
        /// 書き込み可能なセルかどうか(配線の作成時)
        /// </summary>
        /// <param name="viewCell"></param>
        /// <returns></returns>
        internal bool IsEditableViewCellToWriteVLine(LadderViewCell.ViewCell viewCell)
        {
            // Argument, hidden and IST view cells refuse a vertical line; any other type,
            // including a null cell, is writable.
            if (viewCell is LadderViewCell.ArgumentViewCell
                || viewCell is LadderViewCell.HiddenViewCell
                || viewCell is LadderViewCell.IstViewCell)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 編集可否のチェックをする際、書き込み可能なセルかどうかをチェックする(配線の作成時)
        /// </summary>
        /// <param name="cellBase"></param>
        /// <returns></returns>
        internal bool IsEditableCellToWriteVLine(LadderCellBase cellBase)
        {
            // Same rule as IsEditableViewCellToWriteVLine, applied to model cells: ArgumentCell,
            // HiddenCell and IstCell refuse a vertical line.
            if (cellBase is ArgumentCell || cellBase is HiddenCell || cellBase is IstCell)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 先頭ブロックの先頭行かどうか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="modelPos"></param>
        /// <returns></returns>
        internal bool IsStartBlockFirstRow(Id blockID, GridPos modelPos)
        {
            // The caller passes a model position, so Row 0 here is the first model row of the
            // block, not the first view row.
            bool isStartBlockFirstRow = false;
            if (IsStartBlockID(blockID) && modelPos.Row == 0)
            {
                // 先頭ブロック先頭行 true
                isStartBlockFirstRow = true;
            }
            return isStartBlockFirstRow;
        }

        /// <summary>
        /// 最終ブロックで1つ前のブロックが回路ブロック/拡張回路ブロック以外かどうか
        /// </summary>
        /// <returns>true:改行可、false:改行不可</returns>
        internal bool CheckPreviousBlockTypeForMaxBlock()
        {
            // The final block is looked up through the last view row, and then the type of the
            // block before it. Circuit and FB (extended circuit) blocks forbid a line break and return
            // false. Any other type returns true.
            int index = m_ladderViewModel.GetTotalRowCount();
            Id currentBlockID = m_ladderViewModel.GetLadderBlockID(index - 1);
            // Item2 holds the previous block's type as an int and is cast back to
            // GridModelCommon.BlockType for the comparison below.
            Tuple<Id, int> prevInfo = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(currentBlockID, GridModelCommon.BlockType.ALL);
            if (GridModelCommon.BlockType.CIRCUIT == (GridModelCommon.BlockType)prevInfo.Item2 || // 回路
                GridModelCommon.BlockType.FB == (GridModelCommon.BlockType)prevInfo.Item2) // 拡張回路
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 先頭ブロック、先頭行かどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <returns>true:先頭ブロック、先頭行、false：先頭ブロック、先頭行以外</returns>
        internal bool IsMinBlockIDAndMinRow(Id blockID, GridPos viewPos)
        {
            // The block index comes from LDBody, so only the block at index 0 can qualify.
            int currBlkIndex = this.m_ladderViewModel.LadderModel.LDBody.GetBlockIndex(blockID);
            if (0 == currBlkIndex)
            {
                //*** 引数はViewPos.
                GridPos modelPos = this.m_ladderViewModel.ConvertToModelPos(
                    blockID,
                    new GridPos(GridModelCommon.PointerGridGeometry.ColSize, viewPos.Row));
                // modelPos is converted from (PointerGridGeometry.ColSize, viewPos.Row), so
                // viewPos.Col is ignored and only the view row decides whether this is model row
                // 0.
                if (modelPos.Row == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 水平線判定
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true:水平線、false:水平線でない</returns>
        internal bool IsHLineViewCell(Id blockID, GridPos viewPos)
        {
            // Only a horizontal line cell matches; a blank cell or any other type returns false.
            if (this.m_ladderViewModel.GetCell(blockID, viewPos) is LadderViewCell.HLineViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 垂直線判定
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true:垂直線、false:垂直線でない</returns>
        internal bool IsVLineViewCell(Id blockID, GridPos viewPos)
        {
            // セルの左上から垂直線がつながっているかを判定
            if (m_ladderViewModel.GetCell(blockID, viewPos).IsConnectedToLeftTop)
            {
                // A cell counts as a vertical line when its IsConnectedToLeftTop flag is set,
                // whatever its type, so an argument or blank cell can also qualify.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 空白セル判定
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true:空白セル、false:空白セル以外</returns>
        internal bool IsBlankViewCell(Id blockID, GridPos viewPos)
        {
            ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);

            // Only the BlankViewCell type counts as blank.
            if (viewCell is LadderViewCell.BlankViewCell)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// PouBlockRowか
        /// </summary>
        /// <param name="ladderModel">LadderModel</param>
        /// <param name="blockID">BlockID</param>
        /// <returns>true:PouBlock</returns>
        internal bool IsPouViewRow(LadderModel ladderModel, Id blockID)
        {
            // Only the block type is checked; there is no position argument, so every row of a
            // PouCompositeGrid block counts.
            return (ladderModel.GetLadderBlock(blockID) is PouCompositeGrid);
        }

        /// <summary>
        /// IST行かどうか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true:IST行である、false:IST行でない</returns>
        internal bool IsISTViewRow(Id blockID, GridPos viewPos)
        {
            // Only circuit blocks can hold an IST row.
            if (!(this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is CircuitBlockGrid))
            {
                return false;
            }

            // A view position with no model cell converts to a model row of -1, which the next
            // step handles.
            GridPos modelPos = this.m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            LadderBlockGrid currBlck = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            if (!(currBlck is CircuitBlockGrid))
            {
                return false;
            }

            // For a translated block whose view position maps to no model row, every view position
            // in the same view row is converted until one gives a real model row. If none does,
            // modelPos keeps the last converted value.
            if (-1 == modelPos.Row && currBlck.Translated)
            {
                // viewpos基準で一行分探索しIST行を探す
                foreach (GridPos wkPos in this.m_ladderViewModel.GetAllViewPos(blockID).Where(pos => pos.Row == viewPos.Row))
                {
                    modelPos = this.m_ladderViewModel.ConvertToModelPos(blockID, wkPos);
                    if (-1 != modelPos.Row)
                    {
                        break;
                    }
                }
            }

            // 後ろから見てISTであればIST行扱いとする
            for (int i = this.m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, modelPos.Row); i >= 0; i--)
            {
                // Columns are scanned from GetMaxColCountByCircuitEachRow for the model row down
                // to 0 inclusive. An IstCell anywhere in that span marks the row; for example a
                // maximum of 5 checks columns 5,4,3,2,1,0.
                modelPos = new GridPos(i, modelPos.Row);
                if (this.m_ladderViewModel.LadderModel.GetCell(blockID, modelPos) is IstCell)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// IST回路か(回路の場合のみ)
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <returns>true:IST回路である、false:IST回路でない</returns>
        internal bool IsISTBlock(Id blockID)
        {
            // A null block ID returns false before any model lookup.
            if (blockID == null)
            {
                return false;
            }

            LadderBlockGrid currBlck = this.m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            // Non-circuit blocks never count as IST circuits.
            if (!(currBlck is CircuitBlockGrid))
            {
                return false;
            }

            // Every cell of the block's FlatGrid is scanned, and the first IstCell found returns
            // true; a block with no cells returns false.
            foreach (KeyValuePair<GridPos, Cell> kvp in (currBlck as CircuitBlockGrid).FlatGrid.Cells)
            {
                if (kvp.Value is IstCell)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// コイル判定
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示位置</param>
        /// <returns>true:コイル、false:コイルでない</returns>
        internal bool IsCoilsViewCell(Id blockID, GridPos viewPos)
        {
            ViewCell viewCell = this.m_ladderViewModel.GetCell(blockID, viewPos);

            // A single-cell element is a coil when its Operator equals "c", the same key that
            // IsSingleElementTypeCoil maps to true.
            if (viewCell is SingleCellElementViewCell)
            {
                if ((viewCell as SingleCellElementViewCell).Operator.Equals("c"))
                {
                    return true;
                }
            }
            else if (viewCell is CommandViewCell)
            {
                // Command cells report coil status through their Element's IsCoil flag; every
                // other cell type is not a coil.
                if ((viewCell as CommandViewCell).Element.IsCoil)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 回路記号、または、垂直線がviewPosを起点に、単体素子の右側に存在するか
        /// </summary>
        /// <returns>true:あり、false:なし</returns>
        internal bool IsCircuitRight(Id blockID, GridPos viewPos)
        {
            int viewPosCol = viewPos.Col;
            int viewPosRow = viewPos.Row;
            // The scan runs row by row to the end of the block, reading the row count on each
            // pass.
            for (; viewPosRow < m_ladderViewModel.GetLadderBlockRowCount(blockID); viewPosRow++)
            {
                for (; viewPosCol < TotalColCount; viewPosCol++)
                {
                    GridPos cellViewPos = new GridPos(viewPosCol, viewPosRow);
                    // Any cell that is neither blank nor a horizontal line stops the scan with
                    // true. Vertical lines are caught this way only when their cell type is not
                    // blank or horizontal line.
                    if (!IsBlankViewCell(blockID, cellViewPos)
                        && !IsHLineViewCell(blockID, cellViewPos))
                    {
                        return true;
                    }
                }
                // 改行
                viewPosCol = GridModelCommon.PointerGridGeometry.ColSize;
            }
            return false;
        }

        /// <summary>
        /// Command名が要素１個なら要素がコイルかどうか判定。複数なら常false。
        /// </summary>
        /// <param name="key">Command名</param>
        /// <returns>true : 要素がコイル、false : 要素がコイルではない</returns>
        internal bool IsSingleElementTypeCoil(string key)
        {
            // "c" is a coil and "a" and "b" are not; any other key is treated as a coil unless it
            // equals the first two characters of CircuitSymbol.EGF's string form.
            switch (key)
            {
                case "c":
                    return true;

                case "a":
                case "b":
                    return false;

                default:
                    // 拡張機能
                    if (CircuitSymbol.EGF.ToString().Substring(0, 2) == key)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 指定した座標を起点に、指定した列数までの間に回路記号・垂直線が存在するか
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <param name="range">列数</param>
        /// <returns>true : あり、false : なし</returns>
        internal bool IsRightCircuitOrVLineInRange(Id blockID, GridPos viewPos, int range)
        {
            int viewPosCol = viewPos.Col;
            int viewPosRow = viewPos.Row;
            // wkRange counts the cells still to examine and is shared across rows, so the range
            // can continue past the end of a row.
            int wkRange = range; // range回数分だけループ
            for (; viewPosRow < m_ladderViewModel.GetLadderBlockRowCount(blockID); viewPosRow++)
            {
                // 1行分処理
                for (; viewPosCol < TotalColCount; viewPosCol++)
                {
                    GridPos cellViewPos = new GridPos(viewPosCol, viewPosRow);
                    // Argument cells are left out of this first test, so an argument cell returns
                    // true only when the vertical-line test below also finds IsConnectedToLeftTop
                    // set.
                    if (!IsBlankViewCell(blockID, cellViewPos)
                        && !IsHLineViewCell(blockID, cellViewPos)
                        && !IsArgumentViewCell(blockID, cellViewPos))  // 垂直線判定の前に引数セルの判定が必要
                    {
                        return true;
                    }

                    // 垂直線セルの場合
                    if (IsVLineViewCell(blockID, cellViewPos))
                    {
                        return true;
                    }

                    // The counter drops after each examined cell. With range 3 from (5,2), cells
                    // (5,2), (6,2) and (7,2) are checked, and then the scan stops. A range of 0 or
                    // less still checks the first cell.
                    if (--wkRange <= 0)
                    {
                        // 範囲を超えた場合 ⇒終了
                        break;
                    }
                }
                // The inner break only leaves the row loop, so the exhausted range is tested again
                // here to stop the outer loop.
                if (wkRange <= 0)
                {
                    // 範囲を超えた場合 ⇒終了
                    break;
                }
                viewPosCol = GridModelCommon.PointerGridGeometry.ColSize; // 次の行はポインタ列の次から判定する
            }
            return false;
        }

        /// <summary>
        /// ポウ引数変数が、該当するポウ引数となるか
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>false : 該当するポウ引数ではない</returns>
        internal bool CanPouVariableToPouBlock(Id blockID, GridPos viewPos, Predicate<ArgGrid> pouArgRegistability)
        {
            // Only POU blocks can accept a local variable; any other block returns false.
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // ローカル引数の可否は、該当のポウ引数の回路ブロックタイプで決める。
                // 入力引数が回路ブロックを起点とせずに接点種類を起点にした場合、上下で入力、出力の合致しない回路ブロックが
                // 存在しているため、対応が必要。
                if (0 == viewPos.Row)
                {
                    // Pou名セルがあるタイトル行へのローカル引数登録を拒否
                    return false;
                }

                int rowNumber = 0;
                PouCompositeGrid pouComposite = m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid;

                int loop = 0;
                // loop is the smaller of the input and output grid counts, so only index pairs
                // present on both sides are compared.
                if (pouComposite.InGrids.Count < pouComposite.OutGrids.Count)
                {
                    loop = pouComposite.InGrids.Count;
                }
                else
                {
                    loop = pouComposite.OutGrids.Count;
                }

                for (int i = 0; i < loop; i++)
                {
                    // For each index pair, the side with fewer rows is grown to the other side's
                    // row count. This happens only when that side is a CircuitBlockArgGrid, and
                    // its column size is kept. For example, input 3 rows and circuit output 2 rows
                    // makes the output (cols,3).
                    if (pouComposite.InGrids[i].Dimension.RowSize > pouComposite.OutGrids[i].Dimension.RowSize)
                    {
                        if (pouComposite.OutGrids[i] is CircuitBlockArgGrid)
                        {
                            // This assignment changes the POU block's model before the argument
                            // lookup below, so later layout reads see the matched height.
                            pouComposite.OutGrids[i].Dimension = new GridDim(pouComposite.OutGrids[i].Dimension.ColSize, pouComposite.InGrids[i].Dimension.RowSize);
                        }
                    }
                    else if (pouComposite.InGrids[i].Dimension.RowSize < pouComposite.OutGrids[i].Dimension.RowSize)
                    {
                        if (pouComposite.InGrids[i] is CircuitBlockArgGrid)
                        {
                            pouComposite.InGrids[i].Dimension = new GridDim(pouComposite.InGrids[i].Dimension.ColSize, pouComposite.OutGrids[i].Dimension.RowSize);
                        }
                    }
                }

                // The argument grid under viewPos is found after the resizing, so its row ranges
                // reflect the matched heights.
                ArgGrid pouArgCell = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out rowNumber,m_ladderViewModel);
                // The caller's predicate alone decides whether the found argument grid can take
                // the variable.
                if (pouArgRegistability(pouArgCell))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Cell作成可否判定
        /// <summary>
        /// 基本的に作成不可でfalse返却
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>true:作成可能(以降の判定が必要)、false:作成不可</returns>
        protected bool CanCreateElementCommon(Id blockID, GridPos viewPos)
        {
            // POU・IST 作成不可
            if (IsPouViewCell(blockID, viewPos) || IsISTViewCell(blockID, viewPos))
            {
                // The gate runs in order: POU or IST cell, then statement block, then POU argument
                // type, then title or note row. The first failing step returns false.
                return false;
            }

            //(文以外の区間挿入の場合)区間種類名が表示されている箇所 作成不可
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is StatementGrid)
            {
                // A statement block rejects creation unless it is the last block and the view
                // model reports section statements as shown.
                if (!IsMaxBlockID(blockID) || !m_ladderViewModel.IsSectionStatementShow())
                {
                    return false;
                }
            }

            // ponブロック(入出力は表編者提供)には、ローカル要素配置可否チェックを行う
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // Here a POU position is accepted only when its argument grid is a
                // CircuitBlockArgGrid; this also rejects POU title row 0.
                if (!CanPouVariableToPouBlock(blockID, viewPos, new Predicate<ArgGrid>(argGrid => { return argGrid is CircuitBlockArgGrid; })))
                {
                    // ローカル引数タイトル行、次行への配置NG
                    return false;
                }
            }

            // 入出力タイトル コメント部分不可
            if (IsPIStaOrNoteViewCell(blockID, viewPos))
            {
                // Input/output title and note rows are rejected by row, whatever the column.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定した座標からISTにつながっているかを判定する
        /// </summary>
        /// <param name="blockID">区間ID</param>
        /// <param name="viewPos">表示座標</param>
        /// <returns>true : ISTにつながっている、false : ISTにつながっていない</returns>
        protected bool IsConnectToIST(Id blockID, GridPos viewPos)
        {
            // Every row above viewPos must be an input/output or note row for the position to be
            // linked to an IST above. Row 0 skips this loop, and any other row returns false at
            // once.
            for (int i = 0; i < viewPos.Row; i++)
            {
                // 入出力、注釈セルでない場合はISTにつながっていない(ブロックをまたぐ垂直線なし)
                if (!(IsPIStaOrNoteViewCell(blockID, new GridPos(viewPos.Col, i))))
                {
                    return false;
                }
            }
            // Boxブロックから先頭ブロックまで見てISTを探す
            Id wkblockId = m_ladderViewModel.LadderModel.GetPreviousBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);
            // nullの場合は先頭ブロックまで見ている
            if (wkblockId == null)
            {
                return false;
            }
            // Only row 0 of that previous circuit block, at column PointerGridGeometry.ColSize, is
            // tested for an IST row.
            if (IsISTViewRow(wkblockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, 0)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 単体素子挿入の作成可否(上書きの場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="isCoil">コイルかどうか</param>
        /// <param name="isVLineConnected">垂直線でつながっているかどうか</param>
        /// <returns>true:作成可能、false:作成不可</returns>
        internal CreateElementPosition CanCreateOverwriteSingleElement(Id blockID, GridPos viewPos, bool isCoil = false, bool isVLineConnected = false)
        {
            // The common gate runs first, so none of the specific checks below can enable a
            // position it has refused.
            if (!CanCreateElementCommon(blockID, viewPos))
            {
                return CreateElementPosition.DisableCreateElement;
            }

            // The routing is as follows: a coil goes to the coil check, a contact without a
            // vertical-line link goes to the AND check, and a linked contact goes to the OR check.
            // The return is a CreateElementPosition, not a bool.
            if (!isCoil)
            {
                if (!isVLineConnected)
                {
                    return CanCreateOverwriteSingleElementContactAND(blockID, viewPos);
                }
                else
                {
                    return CanCreateOverwriteSingleElementContactOR(blockID, viewPos);
                }
            }
            else
            {
                return CanCreateOverwriteSingleElementCoil(blockID, viewPos);
            }
        }

        /// <summary>
        /// 単体素子挿入の作成可否(上書きの場合 接点ANDの場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>true:作成可能、false:作成不可</returns>
        protected CreateElementPosition CanCreateOverwriteSingleElementContactAND(Id blockID, GridPos viewPos)
        {
            // The model column is needed for the POU centre comparison below.
            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // (POU)接点Andの場合、ローカル入力を超えるならfalseにして改行する
                if (PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) < modelPos.Col)
                {
                    // For a POU block an AND contact is refused right of the centre column. The
                    // coil check refuses the opposite side, so the centre column is allowed for
                    // both. For example with centre 6, contacts may use columns up to 6 and coils
                    // columns from 6.
                    return CreateElementPosition.DisableCreateElement;
                }
            }

            // 引数の列挿入しようとしている環境に対してViewPos編集不可
            if (IsArgumentViewCell(blockID, viewPos))
            {
                // An argument view cell cannot be overwritten by a contact.
                return CreateElementPosition.DisableCreateElement;
            }

            // (接点ANDに有りがち)最終行で追加しようとしている場合、区間種類名区切りを考慮し、新規ブロックにする制御
            if (IsMaxBlockID(blockID))
            {
                // In the last block the element is placed in a new block instead of the current
                // one.
                return CreateElementPosition.EnableCreateElementNewBlock;
            }

            return CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// 単体素子挿入の作成可否(上書きの場合 接点ORの場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>true:作成可能、false:作成不可</returns>
        protected CreateElementPosition CanCreateOverwriteSingleElementContactOR(Id blockID, GridPos viewPos)
        {
            // 先頭ブロック先頭行
            if (IsMinBlockIDAndMinRow(blockID, viewPos))
            {
                // An OR contact needs a row above to branch from, so the first row of the first
                // block is refused.
                return CreateElementPosition.DisableCreateElement;
            }

            // ISTに垂直線でつながっている場合、単体素子編集不可
            if (IsConnectToIST(blockID, viewPos))
            {
                // A position linked through title and note rows to an IST in the previous circuit
                // block is refused.
                return CreateElementPosition.DisableCreateElement;
            }

            // 最終行のケース
            if (IsMaxBlockID(blockID))
            {
                // In the last block the OR contact goes to the row above. This return comes before
                // the POU, coil and argument checks, so those checks do not apply to the last
                // block.
                return CreateElementPosition.EnableCreateElementUpperRow;
            }

            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);

            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // POUの場合、ローカル入力を超えるならfalseにして改行する
                if (PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) < modelPos.Col)
                {
                    // Same POU centre limit as the AND contact: model columns right of the centre
                    // are refused.
                    return CreateElementPosition.DisableCreateElement;
                }
            }

            // ContactOR固有の制御
            if (IsCoilsViewCell(blockID, viewPos))
            {
                // An OR contact may not overwrite a coil.
                return CreateElementPosition.DisableCreateElement;
            }
            if (IsArgumentViewCell(blockID, viewPos))
            {
                // An argument cell cannot be overwritten by an OR contact.
                return CreateElementPosition.DisableCreateElement;
            }
            // CompositeContactOR
            if (!IsHLineViewCell(blockID, viewPos) && !IsBlankViewCell(blockID, viewPos) && IsArgumentViewCell(blockID, viewPos))
            {
                return CreateElementPosition.DisableCreateElement;
            }

            return CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// 単体素子挿入の作成可否(上書きの場合 コイルの場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>true:作成可能、false:作成不可</returns>
        protected CreateElementPosition CanCreateOverwriteSingleElementCoil(Id blockID, GridPos viewPos)
        {
            GridPos modelPos = ConvertToModelPosition(blockID, viewPos);

            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // (POU)コイルの場合、ローカル出力を超えないならfalseにして改行する
                if (PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) > modelPos.Col)
                {
                    // For a POU block a coil is refused left of the centre column, the mirror of
                    // the contact rule.
                    return CreateElementPosition.DisableCreateElement;
                }
            }

            // 引数の列挿入しようとしている環境に対してViewPos編集不可
            if (IsArgumentViewCell(blockID, viewPos))
            {
                // An argument view cell cannot be overwritten by a coil.
                return CreateElementPosition.DisableCreateElement;
            }

            // (コイルに有りがち)最終行で追加しようとしている場合、区間種類名区切りを考慮し、新規ブロックにする制御
            if (IsMaxBlockID(blockID))
            {
                // As with the AND contact, a coil in the last block goes into a new block.
                return CreateElementPosition.EnableCreateElementNewBlock;
            }

            return CreateElementPosition.EnableCreateElement;
        }

        /// <summary>
        /// 単体素子挿入の作成可否(挿入の場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <param name="isCoil"></param>
        /// <param name="isVLineConnected"></param>
        /// <returns>true:作成可能、false:作成不可</returns>
        protected CreateElementPosition CanCreateInsertSingleElement(Id blockID, GridPos viewPos, bool isCoil, bool isVLineConnected)
        {
            // Insertion uses the same common gate and the same routing on isCoil and
            // isVLineConnected as overwriting, but reaches the insert variants.
            if (!CanCreateElementCommon(blockID, viewPos))
            {
                return CreateElementPosition.DisableCreateElement;
            }

            if (!isCoil)
            {
                if (!isVLineConnected)
                {
                    return CanCreateInsertSingleElementContactAND(blockID, viewPos);
                }
                else
                {
                    return CanCreateInsertSingleElementContactOR(blockID, viewPos);
                }
            }
            else
            {
                return CanCreateInsertSingleElementCoil(blockID, viewPos);
            }
        }

        /// <summary>
        /// 単体素子挿入の作成可否(挿入の場合 接点ANDの場合)
        /// </summary>
        /// <param name="blockID"></param>
        /// <param name="viewPos"></param>
        /// <returns>true:作成可能、false:作成不可</returns>
        protected CreateElementPosition CanCreateInsertSingleElementContactAND(Id blockID, GridPos viewPos)
        {
            // The POU checks apply only to POU blocks; other blocks go straight to the argument
            // and last-block checks.
            if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {
                // POUの場合
                GridPos modelPos = ConvertToModelPosition(blockID, viewPos);
                // ローカル入力を超えるならfalseにして改行する
                if (PouCompositeCellOperator.GetPouCompositeCenterPosition(TotalColCount) < modelPos.Col)
                {
                    // Right of the POU centre column an inserted AND contact is refused, the same
                    // limit as for overwriting.
                    return CreateElementPosition.DisableCreateElement;
                }
                else
                {
                    // ローカル入力を超えないが、区間挿入で対応できるためここでは改行しない
                    bool canCreate = CanPouBlockInsertCol(blockID, viewPos.Col, 1, viewPos.Row, true);
                    // Left of the centre, CanPouBlockInsertCol must also allow a one-column insert
                    // at viewPos.Col in this row; if it does not, the insert is refused.
                    if (!canCreate)
                    {
                        return CreateElementPosition.DisableCreateElement;
                    }
                }
            }

            // 引数の列挿入しようとしている環境に対してViewPos編集不可
            if (IsArgumentViewCell(blockID, viewPos))
            {
                // An argument view cell cannot take an inserted contact.
                return CreateElementPosition.DisableCreateElement;
            }

            // (接点ANDに有りがち)最終行で追加しようとしている場合、区間種類名区切りを考慮し、新規ブロックにする制御
            if (IsMaxBlockID(blockID))
            {
                // In the last block the inserted contact is placed in a new block, as in the
                // overwrite case.
                return CreateElementPosition.EnableCreateElementNewBlock;
            }

            // SINGLEは新規区間挿入ではなく、区間挿入のためここでは改行しない
            return CreateElementPosition.EnableCreateElement;
        }
        #endregion
    }
}
