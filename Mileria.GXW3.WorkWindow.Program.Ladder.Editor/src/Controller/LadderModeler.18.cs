/*
 * Helper steps of the ladder modeler that read, rewrite and check blocks of the ladder body
 * through m_ladderViewModel and its LadderModel, usually converting a view position to a model
 * position before touching cells. Coil cells are copied out as a run starting at a model position
 * and written back column by column. A changed combo value is turned into a new single-element or
 * command cell through m_platformAdapter. Guard methods cover vertical lines next to statement
 * blocks, row deletion in the last block, right shifts and column inserts in POU blocks, and they
 * answer with a bool or throw LDApplicationException. Left and right walks measure how many view
 * columns a multi-column element spans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using CMN = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using MODEL = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using LAV = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using LD = Mileria.GXW3.Domain.Managed.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    ///  ラダーボディの基本操作を行うファサードクラス
    /// </summary>
    internal partial class LadderModeler
    {
        /// <summary> 
        /// ステートメントブロックを削除する
        /// ※回路ブロックIDがわかっている時のみ使用すること
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        private Id DeleteStatements(Id blockId)
        {
            // Set once the block before blockId is not a statement block, or there is none; the
            // loop repeats while statement blocks keep turning up directly in front of blockId.
            bool roopFlag = false;
            Id prevId = null;

            while (!roopFlag)
            {
                // Each pass asks again for the block before blockId, so after DeleteLadderBlock
                // removes one statement block the next pass looks at whatever now precedes it, and
                // a run of statement blocks is removed one at a time.
                Tuple<Id, int> tpPrevIdAndType = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockId
                                                                                                         , CMN.BlockType.ALL);
                if (tpPrevIdAndType != null)
                {
                    // Both plain and section statement types count as statement blocks here.
                    if (((int)CMN.BlockType.STATEMENT == tpPrevIdAndType.Item2)
                        || ((int)CMN.BlockType.SEC_STATEMENT == tpPrevIdAndType.Item2))
                    {
                        // 前がステートメントブロックだった場合、削除する

                        // ブロック削除機能を使って削除する
                        m_ladderViewModel.DeleteLadderBlock(tpPrevIdAndType.Item1, true);
                    }
                    else
                    {
                        // 前のIDを保持してループを抜ける
                        prevId = tpPrevIdAndType.Item1;
                        roopFlag = true;
                    }
                }
                else
                {
                    // 前のIDがないのでループを抜ける(ブロックが一つしかない状態)
                    prevId = null;
                    roopFlag = true;
                }
            }

            // Returns the first non-statement block left in front of blockId, or null when nothing
            // precedes it.
            return prevId;
        }

        /// <summary>
        /// コイルセルを取得する
        /// </summary>
        /// <param name="ladderViewModel">ラダービューモデル</param>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="modelPos">モデルセルの位置</param>
        /// <param name="ladderCells">ラダーセル</param>
        private void GetCoilCell(LadderViewModel ladderViewModel, Id blockID, GridPos modelPos, List<LadderCellBase> ladderCells)
        {
            // The list is an output buffer: it is emptied first, so when the cell is neither a
            // coil element nor a coil command the caller gets an empty list.
            ladderCells.Clear();
            LadderCellBase ladderCell = ladderViewModel.LadderModel.GetCell(blockID, modelPos);
            // 削除対象が単一回路素子の場合
            if (ladderCell is SingleCellElementCell && (ladderCell as SingleCellElementCell).Element.IsCoil)
            {
                ladderCells.Add(ladderCell);
                return;
            }

            // 削除対象がFunctionの場合
            if ((ladderCell is CommandCell) && (ladderCell as CommandCell).Element.IsCoil)
            {
                // A command spans its own cell plus one argument cell per argument to its right,
                // so Args.Count + 1 cells are collected; with two arguments, the cells at Col,
                // Col+1 and Col+2 of the same row are added in that order.
                CommandCell commandCell = ladderCell as CommandCell;
                // CommandCell => 命令セルから引数の数だけ右へ移動してラダーセルを取得する
                for (int i = 0; i < (commandCell.Element.Args.Count + 1); i++)
                {
                    GridPos newModelPos = new GridPos(modelPos.Col + i, modelPos.Row);
                    LadderCellBase ladderSubCell = ladderViewModel.LadderModel.GetCell(blockID, newModelPos);
                    // Cells are added without any type check, so list order always matches column
                    // order, which SetCoilCell depends on.
                    ladderCells.Add(ladderSubCell);

                }
            }
        }

        /// <summary>
        /// セルにコイルをセットする
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="modelPos">モデルセルの位置</param>
        /// <param name="ladderCells">ラダーセル</param>
        /// <param name="updateBlock">ブロック更新フラグ</param>
        private void SetCoilCell(Id blockID, GridPos modelPos, List<LadderCellBase> ladderCells, bool updateBlock = true)
        {
            // Writes the cells back in list order, one column further right per cell, so a list
            // filled by GetCoilCell lands in the same layout at the same modelPos, or shifted when
            // another start position is passed.
            int column = modelPos.Col;
            foreach (LadderCellBase ladderCell in ladderCells)
            {
                GridPos newModelPos = new GridPos(column, modelPos.Row);
                m_ladderViewModel.LadderModel.SetCell(blockID, newModelPos, ladderCell, updateBlock);
                column++;
            }
        }

        /// <summary>
        /// 縦線生成時のステートメントブロックチェック
        /// </summary>
        /// <param name="connectDirection">縦線の接続方向</param>
        /// <param name="blockId">ステートメントブロックのID</param>
        /// <param name="viewPos">ビューのポジション</param>
        protected void CheckStatementBlockForWriteLine(ConnectDirection connectDirection, Id blockId, GridPos viewPos)
        {
            // Only Up counts as upward; every other direction takes the downward branch.
            if (connectDirection == ConnectDirection.Up)
            {// 上に縦線生成
                // An upward line from the top row would reach into the preceding block, so it is
                // refused when that block is a statement block.
                if (viewPos.Row == 0)
                {
                    Tuple<Id, int> tpIdAndType = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockId, CMN.BlockType.ALL);
                    if ((tpIdAndType != null) && (tpIdAndType.Item1 != null) && CMN.IsStatement((CMN.BlockType)tpIdAndType.Item2))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                    }
                }
            }
            else
            {// 下に縦線生成
                // The downward check only matters on the block's last usable row, where the line
                // would reach into the following block.
                int iRowCount = m_ladderViewModel.GetLadderBlockRowCount(blockId);
                for (int rowCount = 0; rowCount < iRowCount; rowCount++)
                {
                    // If any row in this column holds an MC, the usable row count drops by one,
                    // once; for example, three rows with an MC found gives 2, so row 1 is then
                    // treated as the last row.
                    if (m_ladderViewModel.LadderModel.IsExistenceMC(blockId, new GridPos(viewPos.Col, rowCount)))
                    {
                        iRowCount--;
                        break;
                    }
                }
                // The line is refused when the next block is a statement block and section
                // statements are hidden; with section statements shown, the downward line is
                // allowed.
                if (iRowCount == (viewPos.Row + 1))
                {
                    Tuple<Id, int> tpIdAndType = m_ladderViewModel.LadderModel.GetNextBlockIdAndType(blockId, CMN.BlockType.ALL);
                    if ((tpIdAndType != null) && (tpIdAndType.Item1 != null) && (CMN.IsStatement((CMN.BlockType)tpIdAndType.Item2)) && !m_ladderViewModel.IsSectionStatementShow())
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                    }
                }
            }
        }

        /// <summary>
        /// ステートメントブロックの縦線チェック
        /// </summary>
        /// <param name="blockID">ステートメントブロックのID</param>
        /// <param name="viewPos">ビューのポジション</param>
        /// <param name="iRowCount">行数</param>
        private void CheckStatementVLine(Id blockID, GridPos viewPos, int iRowCount)
        {
            // Builds the per-block list of view rows covering iRowCount + 1 rows from viewPos.Row,
            // which may cross several blocks, then runs CanWriteLine on each row.
            MODEL.GridModelCommon.BlockRowInfo[] blockRowInfo = m_ladderViewModel.GetBlockRowInfo();
            List<Tuple<Id, List<int>>> LTblockRow = ConvertLadderBlocksToViewRowList(blockRowInfo, viewPos.Row, (iRowCount + 1), true, false, true);
            int allRowCount = 0;
            bool isRoop = false;
            foreach (Tuple<Id, List<int>> tpInfo in LTblockRow)
            {
                if (isRoop)
                {
                    return;
                }

                // blockID and viewPos are reused as loop variables; the caller's values only seed
                // the row list.
                blockID = tpInfo.Item1;

                // ビュー再構築。ビューとモデルが同期させる
                this.AdjustmentModel(m_ladderViewModel, blockID, null, false, false);

                foreach (int row in tpInfo.Item2)
                {
                    // Stops after iRowCount + 1 rows in total across all blocks (iRowCount 2
                    // checks 3 rows); isRoop then makes the outer loop return at the next block.
                    if (allRowCount == (iRowCount + 1))
                    {// プランを書いた行分生成し終わったらループ脱出
                        isRoop = true;
                        break;
                    }

                    viewPos = new GridPos(viewPos.Col, row);

                    /** 選択した縦線からの生成判定 **/
                    this.CanWriteLine(blockID, viewPos, true, true);
                    allRowCount++;
                }
            }
        }

        /// <summary>
        /// 左右方向返却処理
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="modelPos">モデルセルの位置</param>
        /// <param name="direction">方向</param>
        /// <param name="single">接続辺複数ではない</param>
        /// <param name="currentCell">モデルセルの位置から取得した現在のセル</param>
        private Int32 LeftRightDirection(Id blockID, GridPos modelPos, 
                                         ConnectDirection direction, bool single, 
                                         LadderCellBase currentCell)
        {
            // Returns a signed column offset: negative for Left, positive for Right, 0 for any
            // other direction. With single set, the offset is exactly one column; otherwise the
            // walk in LeftDirection or RightDirection replaces it.
            int colCount = 0;
            GridPos viewPos = m_ladderViewModel.ConvertToViewPos(blockID, modelPos);
            if (ConnectDirection.Left == direction)
            {
                colCount -= 1;
                if (!single)
                {
                    colCount = LeftDirection(blockID, viewPos, currentCell);
                }
            }
            else if (ConnectDirection.Right == direction)
            {
                colCount += 1;
                if (!single)
                {
                    colCount = RightDirection(blockID, viewPos, currentCell);
                }
            }
            return colCount;
        }

        /// <summary>
        /// 左方向返却処理
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">ビューセルの位置</param>
        /// <param name="currentCell">モデルセルの位置から取得した現在のセル</param>
        private int LeftDirection(Id blockID, GridPos viewPos, LadderCellBase currentCell)
        {
            // Walks leftward from the column next to viewPos, adding -1 per column passed, and
            // never goes below column CMN.PointerGridGeometry.ColSize.
            int colCount = 0;
            for (int i = viewPos.Col - 1; CMN.PointerGridGeometry.ColSize <= i; i--)
            {
                GridPos direction = new GridPos(i, viewPos.Row);
                ViewCell direView = m_ladderViewModel.GetCell(blockID, direction);
                // The model cell under each view column is compared by runtime type with
                // currentCell; the walk stops before counting a column whose type differs, so that
                // column is excluded.
                GridPos direPos = m_ladderViewModel.ConvertToModelPos(blockID, new GridPos(i, viewPos.Row));

                // 方向の情報が取得したモデルセルと同じ場合は次へ ※単一回路素子とコマンドがあるため
                if (currentCell.GetType() != m_ladderViewModel.LadderModel.GetCell(blockID, direPos).GetType())
                {
                    break;
                }

                colCount -= 1;
                // A cell connected to the left top or left bottom ends the walk after being
                // counted; from column 5, if columns 4 and 3 match and column 3 is connected to
                // the left, the result is -2.
                if (direView.IsConnectedToLeftBottom || direView.IsConnectedToLeftTop)
                {
                    break;
                }
            }
            return colCount;
        }

        /// <summary>
        /// 右方向返却処理
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">ビューセルの位置</param>
        /// <param name="currentCell">モデルセルの位置から取得した現在のセル</param>
        private int RightDirection(Id blockID, GridPos viewPos, LadderCellBase currentCell)
        {
            int colCount = 0;
            // Scans from the column right of viewPos up to, but not including, totalColCount.
            int totalColCount = this.TotalColCount;
            if (m_ladderViewModel.LadderModel.GetLadderBlock(blockID) is PouCompositeGrid)
            {// 入出力ピンの線が見えない行も1列として数えるため
                // With a TotalColCount of 10, a POU block is scanned through column 10 instead of
                // 9.
                totalColCount++;
            }
            for (int i = viewPos.Col + 1; totalColCount > i; i++)
            {
                GridPos direction = new GridPos(i, viewPos.Row);
                ViewCell direView = m_ladderViewModel.GetCell(blockID, direction);
                // Unlike LeftDirection, the column is counted before the checks, so the column
                // with a different type or a left connection is included; from column 5, with
                // column 6 matching and column 7 different, the result is 2.
                colCount += 1;
                GridPos direPos = m_ladderViewModel.ConvertToModelPos(blockID, direction);

                // 方向の情報が取得したモデルセルと同じ場合は終了 ※単一回路素子とコマンドがあるため
                if (currentCell.GetType() != m_ladderViewModel.LadderModel.GetCell(blockID, direPos).GetType() ||
                    direView.IsConnectedToLeftBottom || direView.IsConnectedToLeftTop)
                {
                    break;
                }
            }
            return colCount;
        }

        /// <summary>
        /// ViewCell内のFunc内の数値からLadderCellを返します。
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">閲覧モードのビューセル</param>
        /// <param name="changeInfoEventHandler">プロパティに値を設定するFunc</param>
        /// <param name="modelPos">取得したモデルセル</param>
        /// <param name="header">ヘッダー名</param>
        /// <param name="instruction">インストラクション名</param>
        /// <returns>対象のラダーセルが返却されます。</returns>
        private LadderCellBase GetChangeLadderCell(Id blockID, GridPos viewPos, 
                                                   Func<Dictionary<LAV.ViewCellKey, string>> changeInfoEventHandler,
                                                   ref GridPos modelPos, 
                                                   ref string header, ref string instruction)
        {
            // Reads the view cell and its model cell; for a blank model cell, the position is
            // recomputed with GetCreateCircuitCellPos, and modelPos, returned by ref, follows that
            // new position.
            ViewCell changedCell = m_ladderViewModel.GetCell(blockID, viewPos);
            modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            LadderCellBase ladderCell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
            if (ladderCell is BlankCell)
            {
                modelPos = GetCreateCircuitCellPos(blockID, viewPos, false, 0, true);
                ladderCell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);
            }

            // CommandCellであるかの判定、コンボボックスで変更した文字列から、標準PLCフォーマットに変換する必要があるため
            if (!changeInfoEventHandler().ContainsKey(changedCell.RendererKey))
            { 
                // When the dictionary has no entry under the view cell's own RendererKey, only a
                // command cell can still change, through the SET/RST keys looked up in
                // GetCommandConvertData; any other cell returns null.
                if (ladderCell is CommandCell)
                {
                    // CommandCellの場合はSET/RSTのプロパティを返し、KEYコレクションに存在しない場合NULL
                    string convertValue = GetCommandConvertData(blockID, viewPos, changeInfoEventHandler);
                    // An empty value means no SET/RST change was found, and null tells the caller
                    // there is no replacement cell.
                    if (String.IsNullOrEmpty(convertValue))
                    { 
                        return null; 
                    }

                    // 変数をストリング型にかえす
                    string comboValueTemp = ConvertVariableToString((m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(modelPos.Col + 1, modelPos.Row)) as ArgumentCell).Variable);
                    // The new command is parsed from the converted name plus the variable text of
                    // the argument cell one column right, joined by one space; SET with a variable
                    // shown as V1 gives "SET V1".
                    ladderCell = new CommandCell(m_platformAdapter.UserStringToCircuitElement(convertValue + " " + comboValueTemp));
                    header = LadderModel.headerinst;
                    instruction = convertValue + " " + comboValueTemp;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // The changed text for this view cell replaces the element name, while the
                // existing variable is kept where the cell has one.
                string convertValue = changeInfoEventHandler()[changedCell.RendererKey];
                
                // ModelCellにて判定
                if (ladderCell is SingleCellElementCell)
                {
                    // A single-cell element keeps its variable: the new text is the changed name,
                    // a space, then the variable string.
                    string comboValueTemp = ConvertVariableToString((ladderCell as SingleCellElementCell).Variable);
                    ladderCell = new SingleCellElementCell(m_platformAdapter.UserStringToCircuitElement(convertValue + " " + comboValueTemp));
                    header = LadderModel.headersingleElement;
                    instruction = convertValue + " " + comboValueTemp;
                }
                else if (IsNoArgmentCell(ladderCell))
                { // インストラクション名のみの場合すぐに返す
                    // INV and ME take no argument, so the new cell is built from the name alone;
                    // an empty name yields a horizontal line cell instead.
                    ladderCell = GetNoArgElementCell(convertValue);
                    header = LadderModel.headerinst;
                    instruction = convertValue;
                }
                else if (ladderCell is HLineCell)
                {
                    // A horizontal line is replaced by a command parsed from the changed text as
                    // it stands.
                    ladderCell = new CommandCell(m_platformAdapter.UserStringToCircuitElement(changeInfoEventHandler()[changedCell.RendererKey]));
                    header = LadderModel.headerinst;
                    instruction = changeInfoEventHandler()[changedCell.RendererKey];
                }
            }

            // Any other cell type in this branch comes back unchanged, with header and instruction
            // left as passed in.
            return ladderCell;
        }

        /// <summary>
        /// no変数セルか判定し返却する
        /// </summary>
        /// <param name="ladderCell">モデルセル></param>
        /// <returns>no変数ならtrue, それ以外ならfalse</returns>
        private bool IsNoArgmentCell(LadderCellBase ladderCell)
        {
            // True only for a CommandCell named exactly INV or ME, compared case-sensitively with
            // Equals.
            bool noArgmentCell = false;

            if (ladderCell is CommandCell)
            {
                if ("INV".Equals((ladderCell as CommandCell).CommandName) 
                    || "ME".Equals((ladderCell as CommandCell).CommandName))
                {
                    noArgmentCell = true;
                }
            }

            return noArgmentCell;
        }

        /// <summary>
        /// no変数CommandCell配置用を返却する
        /// </summary>
        /// <param name="noargInstructName">instruction名(no引数)</param>
        /// <returns>no変数CommandCell</returns>
        private LadderCellBase GetNoArgElementCell(string noargInstructName)
        {
            // Starts from a horizontal line cell, so a null or empty name returns that instead of
            // a parsed command.
            LadderCellBase ladderCell = new HLineCell();

            if (!string.IsNullOrEmpty(noargInstructName))
            {
                ladderCell = new CommandCell(m_platformAdapter.UserStringToCircuitElement(noargInstructName));
            }

            return ladderCell;
        }

        /// <summary>
        /// コマンドをStringデータにて返却する
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">ビューポジション</param>
        /// <param name="changeInfoEventHandler">プロパティに値を設定するFunc</param>
        /// <returns>SET/RSTの変更データ、判定に引っ掛からない場合はstring.Empty</returns>
        private string GetCommandConvertData(Id blockID, GridPos viewPos, Func<Dictionary<LAV.ViewCellKey, string>> changeInfoEventHandler)
        {
            // Empty is the fallback for anything other than a CommandViewCell named SET or RST
            // that has a matching dictionary key.
            string returnValue = string.Empty;
            ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
            // The lookup key is the view cell's RendererKey plus m_SETCommand or m_RSTCommand,
            // cast back to ViewCellKey, so each of these commands has its own entry apart from the
            // plain RendererKey.
            if (viewCell is CommandViewCell)
            {
                // SET/REST命令
                if ((viewCell as CommandViewCell).CommandName.Equals(CircuitSymbol.SET.ToString())
                  && changeInfoEventHandler().ContainsKey((LAV.ViewCellKey)((viewCell as CommandViewCell).RendererKey + m_SETCommand)))
                {
                    returnValue = changeInfoEventHandler()[(LAV.ViewCellKey)((viewCell as CommandViewCell).RendererKey + m_SETCommand)];
                }
                else if ((viewCell as CommandViewCell).CommandName.Equals(CircuitSymbol.RST.ToString())
                  && changeInfoEventHandler().ContainsKey((LAV.ViewCellKey)((viewCell as CommandViewCell).RendererKey + m_RSTCommand)))
                {
                    returnValue = changeInfoEventHandler()[(LAV.ViewCellKey)((viewCell as CommandViewCell).RendererKey + m_RSTCommand)];
                }
            }
            return returnValue;
        }

        /// <summary>
        /// ラダーセルを右シフトできるか
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">ビューポジション</param>
        /// <param name="modelPos">モデルポジション</param>
        /// <returns>右シフトできるならtrue</returns>
        private bool CanCellsRightShift(Id blockID, GridPos viewPos, out GridPos modelPos)
        {
            // modelPos is an out value: first the plain conversion, then, for a circuit block, the
            // cell-creation position from GetCreateCircuitCellPos, which is also the position
            // tested.
            modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            // A block that is neither a circuit block nor a POU composite cannot be shifted, so
            // the default delegate answers false.
            Func<bool> func = () => { return false; };
            LadderBlockGrid targetLadderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (targetLadderBlockGrid is CircuitBlockGrid)
            {
                modelPos = GetCreateCircuitCellPos(blockID, viewPos, false, 0, true);
                func = CanCellsRightShiftInCircuitBlock(blockID, modelPos);
            }
            else if (targetLadderBlockGrid is PouCompositeGrid)
            {
                func = CanCellsRightShiftInPouComposite(blockID, modelPos);
            }
            // The chosen check is built as a delegate and run at once.
            return func();
        }

        /// <summary>
        /// ラダーセルを右シフトできるか(回路ブロック限定)
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="modelPos">モデルポジション</param>
        /// <returns>Func<bool>右シフトできるならtrue</returns>
        private Func<bool> CanCellsRightShiftInCircuitBlock(Id blockID, GridPos modelPos)
        {
            Func<bool> func = () => {
                bool ret = false;
                // Every row of the block is scanned from modelPos.Col through that row's maximum
                // column, inclusive.
                for(int row = 0; (m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID) - 1) >= row; row++)
                {
                    for(int maxCol = m_ladderViewModel.LadderModel.GetMaxColCountByCircuitEachRow(blockID, row), col = modelPos.Col; maxCol >= col; col++)
                    {
                        LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, new GridPos(col, row));
                        // A shift counts as possible when the start column holds a coil, or any
                        // scanned column holds a cell that is neither blank nor a coil; blanks
                        // followed only by a coil at a later column give false for that row.
                        if((col == modelPos.Col) && IsCoilsCell(cell))
                        {
                            ret = true;
                            break;
                        }
                        else if(!(cell is BlankCell) && !IsCoilsCell(cell))
                        {
                            ret = true;
                            break;
                        }
                    }
                    // The first row that qualifies ends the search with true.
                    if(ret)
                    {
                        break;
                    }
                }
                return ret;
            };
            return func;
        }

        /// <summary>
        /// ラダーセルを右シフトできるか(ポウ素子限定)
        /// </summary>
        /// <remarks>将来対応用にMethod残しておく⇒現状は右シフトたんでimmitである</remarks>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="viewPos">ビューポジション</param>
        /// <returns>trueをかえす</returns>
        private Func<bool> CanCellsRightShiftInPouComposite(Id blockID, GridPos viewPos)
        {
            // The delegate ignores both arguments and always yields true, so right shift is always
            // allowed in a POU composite.
            Func<bool> func = () => {
                bool ret = true;
                return ret;
            };
            return func;
        }
        
        /// <summary>
        /// ラダーセルを削除できるか
        /// </summary>
        /// <param name="deleteRowInfo">削除ブロック行情報</param>
        private bool CanDeleteRows(List<Tuple<Id, List<int>>> deleteRowInfo)
        {
            // Only the block id matters: the same IsMaxBlockID test runs once per listed row, so a
            // block with an empty row list is never checked.
            foreach (Tuple<Id, List<int>> tDeleteRow in deleteRowInfo)
            {
                Id deleteFrontBlockId = tDeleteRow.Item1;
                foreach (int row in tDeleteRow.Item2)
                {
                    if (IsMaxBlockID(deleteFrontBlockId))
                    {
                        // For the last block, deletion is refused with false when section
                        // statements are shown or the POU owning the ladder body is not a program
                        // POU.
                        if (m_ladderViewModel.IsSectionStatementShow())
                        {
                            return false;
                        }

                        // The POU is found through the parent id of the ladder body element.
                        ulong pouElementId = m_platformAdapter.GetLdBodyElement(m_bodyId).Parent.Id;
                        IPou pou = m_platformAdapter.GetPouElement(pouElementId) as IPou;
                        if (!(pou is IPrgPou))
                        {
                            return false;
                        }

                        // Otherwise the edit is refused with an exception: the range error when
                        // the deletion covers two or more blocks, the end error when it covers
                        // one.
                        LDApplicationException.ErrorCode errorcode = LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND;
                        if (2 <= deleteRowInfo.Count)
                        {
                            errorcode = LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLERANGE;
                        }
                        throw new LDApplicationException(errorcode);
                    }
                }
            }
            // True when no listed block with at least one row is the last block.
            return true;
        }

        /// <summary>
        /// 回路ブロック内のはみ出した縦線を削除する
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="prevBlockId">前回のブロックId</param>
        private void OptimizeVLine(Id blockID, Id prevBlockId)
        {
            // Only circuit blocks are touched: every connection recorded on row 0 of the flat grid
            // is removed, and other rows stay as they are.
            LadderBlockGrid targetLadderBlockGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);
            if (targetLadderBlockGrid is CircuitBlockGrid)
            {
                if (0 < ((targetLadderBlockGrid as CircuitBlockGrid).FlatGrid.Connected.Where(val => val.Key.Row == 0).Count()))
                {
                    // Keys are copied with ToArray before removal so the collection is not changed
                    // while it is being enumerated.
                    foreach (GridPos pos in (targetLadderBlockGrid as CircuitBlockGrid).FlatGrid.Connected.Keys.Where(val => val.Row == 0).ToArray())
                    {
                        (targetLadderBlockGrid as CircuitBlockGrid).FlatGrid.Connected.Remove(pos);
                    }
                }
            }
        }

        /// <summary>
        /// ポウの入力領域カットラインより左側かどうか
        /// </summary>
        /// <param name="blockID">ラダーボディのブロックID</param>
        /// <param name="insertCol">挿入列</param>
        /// <param name="colCount">挿入列数</param>
        /// <param name="insertRow">挿入行</param>
        /// <param name="bTargetInsert">指した先に行を挿入時、目標の行構造に影響されるか</param>
        /// <returns>true：対象(cut定義より左側) false:対象外（cut定義より右側)</returns>
        private bool CanPouBlockInsertCol(Id blockID, int insertCol, int colCount, int insertRow = -1, bool bTargetInsert = false)
        {
            // A block whose view rows are not POU rows imposes no limit, so the insert is allowed.
            if (!IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
            {// ポウ素子のビュー行ではないならすぐさま終了する
                return true;
            }

            PouCompositeGrid targetPouCompositeGrid = m_ladderViewModel.LadderModel.GetLadderBlock(blockID) as PouCompositeGrid;
            CMN.FlatGridGeometry geometry = new CMN.FlatGridGeometry(TotalColCount);
            // PouInArgEndCol marks the last column of the input area; the check looks at the
            // colCount columns that an insert would push across that cut line.
            int TmpEndCol = geometry.PouInArgEndCol;

            // 入力側か出力側かの判定を行う、入力側の場合はtrue
            bool isInput = true;
            // カットライン(入力側なら最後尾列、出力側なら最前列になる)
            int cutCol = TmpEndCol - colCount + 1;
            // On the input side, the scanned columns are cutCol through TmpEndCol; with an input
            // end of 10 and a colCount of 2, these are columns 9 and 10.
            int roopEndCol = TmpEndCol;
            // An insert column beyond the input area switches to the output side, where the
            // scanned columns are the last colCount columns ending at TotalColCount.
            if (TmpEndCol < insertCol)
            {// 出力側かつ、押したカラムが出力側にかからない場合
                cutCol = TotalColCount - colCount + 1;
                roopEndCol = TotalColCount;
                isInput = false;
            }
            // ターゲットで挿入を行ったフラグ
            bool isTargetPourInserted = true;
            // 入出力のラベルの有無
            Variable targetStartPourLabel = null;
            // Row 0 is never scanned; when statements are visible and the POU pointer has a PI
            // statement, one more leading row is skipped.
            int roopStart = 1;
            // インプットコメントもビューとして存在するので、1行目はそこからスタート
            if (this.m_ladderViewModel.IsStatementVisible)
            {
                if ((null != targetPouCompositeGrid.Pointer) && (null != targetPouCompositeGrid.Pointer.PIStatement))
                {
                    roopStart++;
                }
            }
            // Each remaining view row of the block is checked, and the method returns false as
            // soon as one row has all its scanned columns occupied.
            for (int roopRow = roopStart; m_ladderViewModel.GetLadderBlockRowCount(blockID) > roopRow; roopRow++)
            {
                if (bTargetInsert)
                {
                    // The label of the input argument on insertRow is captured once, on the first
                    // row visited, and only when it is a circuit block argument; otherwise it
                    // stays null.
                    if (isTargetPourInserted)
                    {
                        if (insertRow >= 0)
                        {
                            GridPos targetModelPos = ConvertToModelPosition(blockID, new GridPos(cutCol, insertRow));
                            GridAndPos<ArgGrid> inArg = targetPouCompositeGrid.GetInArgGrid(targetModelPos);
                            if ((null != inArg) && (inArg.Grid is CircuitBlockArgGrid))
                            {
                                targetStartPourLabel = inArg.Grid.Label;
                            }
                        }
                        isTargetPourInserted = false;
                    }
                    // With bTargetInsert, input-side rows whose argument label differs (by !=)
                    // from the captured label are skipped, so only rows of the target row's
                    // argument can block the insert.
                    if (roopRow != insertRow)
                    {
                        GridPos checkModelPos = ConvertToModelPosition(blockID, new GridPos(cutCol, roopRow));
                        GridAndPos<ArgGrid> checkTargetInArg = targetPouCompositeGrid.GetInArgGrid(checkModelPos);
                        if (isInput
                            && (null != checkTargetInArg)
                            && (targetStartPourLabel != checkTargetInArg.Grid.Label))
                        {
                            continue;
                        }
                    }
                }
                bool hasPouArg = false;
                GridPos modelPos = ConvertToModelPosition(blockID, new GridPos(cutCol, roopRow));
                // A position of (-1, -1) from ConvertToModelPosition is treated as having no
                // argument, and that row is not counted.
                if (!object.Equals(modelPos, new GridPos(-1, -1)))
                {
                    if (isInput)
                    {
                        GridAndPos<ArgGrid> targetInArg = targetPouCompositeGrid.GetInArgGrid(modelPos);
                        if ((null != targetInArg)
                            && (targetInArg.Grid is CircuitBlockArgGrid))
                        {
                            hasPouArg = true;
                        }
                    }
                    else
                    {
                        GridAndPos<ArgGrid> targetOutArg = targetPouCompositeGrid.GetOutArgGrid(modelPos);
                        if ((null != targetOutArg)
                            && (targetOutArg.Grid is CircuitBlockArgGrid))
                        {
                            hasPouArg = true;
                        }
                    }
                }
                // Only rows whose cut-line cell belongs to a circuit block argument on the side
                // being checked are counted.
                if (hasPouArg)
                {
                    // The scan covers exactly colCount columns, so cutCount equals colCount only
                    // when every one holds something other than a blank or a horizontal line; with
                    // columns 9 and 10 both occupied, 2 equals 2 and the insert is refused.
                    int cutCount = 0;
                    // ローとアウト定義は連続しているので、カットラインから末端取得してローカットのカウントをいれる
                    for (int roopCol = cutCol; roopEndCol >= roopCol; roopCol++)
                    {
                        if (!IsBlankViewCell(blockID, new GridPos(roopCol, roopRow)) && !IsHLineViewCell(blockID, new GridPos(roopCol, roopRow)))
                        {// Blank、ライン含んだ素子追加（CHK_1）の場合も列は挿入不可能
                            cutCount++;
                        }
                    }
                    if (colCount == cutCount)
                    {// 挿入不可能カウント検出
                        return false;
                    }
                }
            }

            // True when no checked row is fully occupied across the cut-line columns.
            return true;
        }
    }
}
