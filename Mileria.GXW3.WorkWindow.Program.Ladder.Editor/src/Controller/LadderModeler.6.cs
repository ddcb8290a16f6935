/*
 * Implements the editing operations of a ladder editor's modeler over a view model and the ladder
 * model behind it. ReverseCalcResult and ChangeVariables rewrite a single cell. The note, PI
 * statement and wrap symbol methods adjust the model before writing. The row-list methods turn a
 * clicked or pasted position into per-block row lists, inserting circuit blocks when rows run out.
 * Most edits first map view coordinates to model coordinates with ConvertToModelPos, then write
 * through LadderModel, and finish by marking the block untranslated so it is converted again.
 * LoadLadderBlock and UnloadLadderBlock share m_loadLastBlockId to page blocks into the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// ラダーエディタのデータ操作用クラス
    /// </summary>
    internal partial class LadderModeler
    {
        #region メソッド

        #region 更新

        /// <summary>
        /// 逆変換実行
        /// <param name="blockID">ビューモデルのブロックID</param>
        /// <param name="viewPos">ビューモデルの逆変換実行座標</param>
        /// </summary>
        internal virtual void ReverseCalcResult(Id blockID, GridPos viewPos)
        {
            // Any block for which IsMaxBlockID is true is refused before any other check, so no
            // model state changes for it.
            if (IsMaxBlockID(blockID))
            {
                //ステートメント領域にある場合
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            if (!CanChangeCircuit(blockID, viewPos))
            {
                //回路の編集できないセルなのでエラーを通知
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //標準からソースコードしてくるのではなく、定数にすると決めたため、以下のdictを決め打ちで作成する
            //※アーキテクチャ上、Contorllerは簡易操作にはいちいち依存したくないと思うので。。。
            Func<Dictionary<LadderViewCellCommon.ViewCellKey, string>> cellToOperator;
            // The factory builds a new dictionary on each call. Each cell kind maps to the symbol
            // it becomes: LD→LDP→LDF→LD, LDI→LDPI→LDFI→LDI, HLine→MEP→MEF→empty string, EGP and
            // EGF swap, and RST and SET map to themselves.
            cellToOperator = () => new Dictionary<LadderViewCellCommon.ViewCellKey, string>()
            {
                //a接点
                { LadderViewCellCommon.ViewCellKey.LDCellKey, CircuitSymbol.LDP.ToString() },
                //a接点(P)
                { LadderViewCellCommon.ViewCellKey.LDPCellKey, CircuitSymbol.LDF.ToString() },
                //a接点(F)
                { LadderViewCellCommon.ViewCellKey.LDFCellKey, CircuitSymbol.LD.ToString() },
                //b接点
                { LadderViewCellCommon.ViewCellKey.LDICellKey, CircuitSymbol.LDPI.ToString() },
                //b接点(P)
                { LadderViewCellCommon.ViewCellKey.LDPICellKey, CircuitSymbol.LDFI.ToString() },
                //b接点(F)
                { LadderViewCellCommon.ViewCellKey.LDFICellKey, CircuitSymbol.LDI.ToString() },
                //横線
                { LadderViewCellCommon.ViewCellKey.HLineCellKey, CircuitSymbol.MEP.ToString() },
                //MEP
                { LadderViewCellCommon.ViewCellKey.MEPCellKey, CircuitSymbol.MEF.ToString() },
                //MEF
                { LadderViewCellCommon.ViewCellKey.MEFCellKey, string.Empty },
                //EGP
                { LadderViewCellCommon.ViewCellKey.EGPCellKey, CircuitSymbol.EGF.ToString() },
                //EGF
                { LadderViewCellCommon.ViewCellKey.EGFCellKey, CircuitSymbol.EGP.ToString() },
                //RSTコイル
                { LadderViewCellCommon.ViewCellKey.RSTCellKey, CircuitSymbol.RST.ToString() },
                //SETコイル
                { LadderViewCellCommon.ViewCellKey.SETCellKey, CircuitSymbol.SET.ToString() },
            };

            // The model is adjusted before the position is converted, so the conversion sees the
            // edited layout.
            AdjustmentModel(m_ladderViewModel, blockID);

            //逆変換したセルの位置を更新セルにセットするモデル座標を変更する
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            // Both strings are filled by GetChangeLadderCell through ref. idxScriptTemp decides
            // the overwrite mode below and whether an index script is registered.
            string idxScriptTemp = string.Empty;
            string plcKey = string.Empty;

            //逆変換セルの作成
            LadderCellBase changeLadderCell = GetChangeLadderCell(blockID, viewPos, cellToOperator, ref modelPos, ref plcKey, ref idxScriptTemp);

            // A null cell means the symbol table had no replacement for the cell found, and the
            // edit is refused before anything is deleted.
            if (null == changeLadderCell)
            {
                //逆変換できるセルがない
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //設置する座標が要素を設置できるかチェック
            CreateElementPosition elementPos = CreateElementPosition.DisableCreateElement;

            // The trailing space matters: "RST D0" starts with "RST " and enables overwrite mode,
            // while a bare "RST" without arguments does not.
            if (idxScriptTemp.Equals(CircuitSymbol.FEND.ToString()) ||
                idxScriptTemp.StartsWith(CircuitSymbol.RST.ToString() + " ") ||
                idxScriptTemp.StartsWith(CircuitSymbol.SET.ToString() + " "))
            {
                //直前がFENDかコイル[RST][SET]なら上書き生成モードを有効化
                elementPos = CanCreateOverwriteSingleElement(blockID, viewPos, true);
            }
            else
            {
                // Without the overwrite flag, the placement check follows the default rules of
                // CanCreateOverwriteSingleElement.
                elementPos = CanCreateOverwriteSingleElement(blockID, viewPos);
            }

            // This check runs before DeleteCell, so a rejected position leaves the original cell
            // in place.
            if (CreateElementPosition.DisableCreateElement == elementPos)
            {
                //要素を設置できない座標
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            //元のセルを削除する
            m_ladderViewModel.LadderModel.DeleteCell(blockID, modelPos, true);

            //上書き生成への対応のため差し替え登録用の管理リストにインデックスを登録しておく
            m_ladderViewModel.LadderModel.AddDeleteIndex(blockID, modelPos);
            // The delete, index registration and set steps use the modelPos that
            // GetChangeLadderCell may have rewritten, not the value converted earlier.
            m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, changeLadderCell, true);

            //FENDやコイルだったら、浮きステートメントに文字列を登録する必要はない
            if (!string.IsNullOrEmpty(idxScriptTemp))
            {
                // This runs only when GetChangeLadderCell produced a non-empty script. An empty
                // result skips index-script registration.
                m_ladderViewModel.LadderModel.SetIndexScript(blockID);
            }

            //ブロックを未変換状態にする
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// 引数変更
        /// <param name="blockID">ビューモデルのブロックID</param>
        /// <param name="viewPos">ビューモデルの逆変換実行座標</param>
        /// <param name="variables">変数文字列</param>
        /// </summary>
        internal virtual void ChangeVariables(Id blockID, GridPos viewPos, List<string> variables)
        {
            // Each variable occupies the next column on the same row. With three variables at
            // column 5, columns 5, 6 and 7 must all be argument view cells, or nothing is changed.
            for (int varNum = 0; variables.Count > varNum; varNum++)
            {
                if (!IsArgumentViewCell(blockID, new GridPos(viewPos.Col + varNum, viewPos.Row)))
                {
                    //引数以外のセルには引数を入れられない
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            //逆変換したセルの位置を更新セルにセットするモデル座標を変更する
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            //変更の対象となるセルの取得
            LadderCellBase base_cell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);

            //変更対象リストの準備
            List<CircuitElementArg> circuitElementArgs = ((ElementCell)((ArgumentCell)base_cell)).Element.Args;
            // Arguments are replaced by position in place, so the first variables.Count entries of
            // the element's existing list are overwritten, and any further entries keep their old
            // values.
            for (int varNum = 0; variables.Count > varNum; varNum++)
            {
                //引数を変更していく
                circuitElementArgs[varNum] = CreateArgClassifyVariable(variables[varNum]);
            }

            //変数の変更をセット
            ((ElementCell)base_cell).Element.Args = circuitElementArgs;

            //変更した内容を回路モデルにセット
            m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, base_cell, true);

            //要素の文言をつくり、浮きステートメントを作成したセルに更新する
            string target_string = m_platformAdapter.OperatorToUserString(((ElementCell)((ArgumentCell)base_cell)).Element.Operator);

            // The display text is the operator followed by each argument, space separated. An
            // operator "OP" with arguments "A" and "B" gives "OP A B", and the index cell is then
            // rewritten with that text.
            foreach (CircuitElementVariableArg circuitElementArg in circuitElementArgs)
            {
                // Each argument is cast to CircuitElementVariableArg in the foreach, so every
                // entry of the list is expected to be a variable argument.
                target_string = target_string + " " + m_platformAdapter.VariableToUserString(circuitElementArg.Variable, false);
            }
            m_ladderViewModel.LadderModel.SetIndexCell(LadderModel.headerinst, target_string, blockID, modelPos);

            //ブロックを未変換状態にする
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockID, false);
        }

        /// <summary>
        /// ラダーブロック情報のロード
        /// </summary>
        internal GridModelCommon.BlockRowInfo[] LoadLadderBlock()
        {
            // On the first load, or after UnloadLadderBlock cleared m_loadLastBlockId, loading
            // starts at row 0.
            int topRow = 0;

            //ロードしていたら、クリア
            if (null != m_loadLastBlockId)
            {
                //ラダーブロックを追加取得できなければ、何もしない
                Id nextId = this.m_ladderViewModel.LadderModel.GetNextBlockId(m_loadLastBlockId, GridModelCommon.BlockType.ALL);
                // A null next id means the last loaded block was the final one. Returning null
                // tells the caller there is nothing more to page in, and the current view model is
                // left loaded.
                if (null == nextId)
                {
                    return null;
                }

                // The top row is read before UnloadLadderViewModel, while the view model still
                // holds the row layout for nextId.
                topRow = this.m_ladderViewModel.GetLadderBlockRow(nextId).Top;
                m_ladderViewModel.UnloadLadderViewModel();
            }

            // At most LoadMaxRowCount rows are loaded downward. The last returned block becomes
            // the anchor for the next call.
            GridModelCommon.BlockRowInfo[] flowRow = m_ladderViewModel.LoadLadderBlock(topRow, LoadMaxRowCount, GridModelCommon.Direction.DOWN, true);

            //ロードした座標を記憶しておく
            m_loadLastBlockId = flowRow[flowRow.Length - 1].BlockID;
            return flowRow;
        }

        /// <summary>
        /// ラダーブロック情報のアンロード
        /// </summary>
        internal void UnloadLadderBlock()
        {
            //ロードした座標をクリアする
            this.m_loadLastBlockId = null;

            // Both load numbers are reset to -1 together with the anchor block id.
            this.m_startLoadNumber = -1;
            this.m_endLoadNumber = -1;

            //ビューモデル自体のアンロード
            m_ladderViewModel.UnloadLadderViewModel();
        }

        /// <summary>
        /// 生成前の対象ブロックに戻す
        /// </summary>
        public void CancelUpdateLadderBlock()
        {
            // Delegates directly to the ladder model with no view adjustment and no change to the
            // translated flag.
            m_ladderViewModel.LadderModel.CancelUpdateLadderBlock();
        }

        /// <summary>
        /// Each statement block is first removed through DeleteStatement, then the model-wide
        /// delete runs, so per-statement cleanup happens before the blocks are dropped.
        /// </summary>
        internal void DeleteAllStatementBlock()
        {
            foreach (Id id in m_ladderViewModel.LadderModel.GetStatementBlockIds())
            {
                this.DeleteStatement(id);
            }

            m_ladderViewModel.LadderModel.DeleteAllStatementBlock();
        }

        /// <summary>
        /// Returns true only when the ladder model resolves the id to a block. An unknown id gives
        /// false rather than an exception.
        /// </summary>
        internal bool CheckExistLadderBlockOnLadderModel(Id blockId)
        {
            if (null == m_ladderViewModel.LadderModel.GetLadderBlock(blockId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// PIステートメントを入力する
        /// <param name="blockId">ビューモデルのブロックID</param>
        /// <param name="modelPos">ビューモデルの逆変換実行座標</param>
        /// <param name="statement">入力するステートメント</param>
        /// </summary>
        internal virtual void CreatePIStatementByModelPos(Id blockId, GridPos modelPos, Comment statement)
        {
            //編集されているビューモデルのアジャストメント
            this.AdjustmentModel(m_ladderViewModel, blockId);

            // The position is passed through unchanged as a model coordinate, unlike
            // CreateNoteFromEditControl, which converts a view coordinate first.
            this.UpdateNote(blockId, modelPos, statement, true);

            //ブロックを未変換状態にする
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockId, false);
        }

        /// <summary>
        /// ノートを入力する
        /// <param name="blockId">ビューモデルのブロックID</param>
        /// <param name="viewPos">ステートメントの動きを反映するビュー座標</param>
        /// <param name="note">入力するノート</param>
        /// </summary>
        internal virtual void CreateNoteFromEditControl(Id blockId, GridPos viewPos, Comment note)
        {
            //編集されているビューモデルのアジャストメント
            this.AdjustmentModel(m_ladderViewModel, blockId);

            // Conversion happens after AdjustmentModel so the view-to-model mapping reflects the
            // adjusted block.
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockId, viewPos);

            // Shares UpdateNote with the PI statement path; only how modelPos is obtained differs.
            UpdateNote(blockId, modelPos, note, true);

            //ブロックを未変換状態にする
            m_ladderViewModel.LadderModel.SetTranslatedBlock(blockId, false);
        }

        /// <summary>
        /// ラップシンボル作成
        /// <param name="blockId">ビューモデルのブロックID</param>
        /// <param name="viewPos">ステートメントの動きを反映するビュー座標</param>
        /// <param name="wrapSymbol">入力するラップシンボル</param>
        /// </summary>
        internal virtual GridModelCommon.CircuitShiftPos CreateWrapSymbol(Id blockId, GridPos viewPos, string wrapSymbol)
        {
            // When the block is the end block, the last block, or a statement block shown in
            // statement mode, a new circuit block is inserted and becomes the target. In that
            // branch the left-column check below is skipped.
            if ((m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is EndBlockGrid) ||         //終端の場合
                m_ladderViewModel.LadderModel.CheckLastBlock(blockId) ||                           //最終ラダーブロックだった場合
                (m_ladderViewModel.IsSectionStatementShow() &&                                     //ステートメント表示モードの場合
                (m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is StatementGrid)))         //ステートメントブロックだった場合
            {
                //ブロック挿入＆ブロックIDを変更する
                blockId = m_ladderViewModel.InsertNewCircuitLadderBlock(blockId, -1, -1, false);
            }
            else if (!(m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid))
            {
                //回路ブロックでない場合に編集不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            else if (GridModelCommon.PointerGridGeometry.ColSize > viewPos.Col)
            {
                //左カラムの場合に編集不可エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // The cell is read from blockId after any reassignment above, so it comes from the
            // newly inserted block when one was created.
            ViewCell viewCell = m_ladderViewModel.GetCell(blockId, viewPos);
            // An argument cell is moved left by Offset + 1 to reach its command. An argument with
            // Offset 0 at column 10 maps to column 9.
            if (viewCell is ArgumentViewCell)
            {
                //引数を思われる場合はコマンドのViewPosに変換
                viewPos = new GridPos(
                    viewPos.Col - ((viewCell as ArgumentViewCell).Offset + 1),
                    viewPos.Row);

                // After the move, the cell must be a command cell, otherwise the wrap symbol is
                // refused.
                viewCell = m_ladderViewModel.GetCell(blockId, viewPos);
                if (!(viewCell is CommandViewCell))
                {
                    //対象のセルがコマンドセルでなければエラー
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
            }

            // Adjustment is done only after all checks have passed, so a rejected request leaves
            // the model untouched.
            this.AdjustmentModel(m_ladderViewModel, blockId);

            return CreateWrapSymbolToCircuitBlock(blockId, viewPos, wrapSymbol);
        }

        /// <summary>
        /// ビュー座標をモデル座標に変換して返す
        /// </summary>
        /// <param name="blockID">ビューモデルのブロックID</param>
        /// <param name="viewPos">変換したいビュー座標</param>
        /// <returns>変換したモデル座標 もし1対多対応座標に合った場合はstatementPos</returns>
        internal GridPos ConvertToModelPosition(Id blockID, GridPos viewPos)
        {
            //ビューモデルからモデル座標を取得
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);

            //1対多対応座標は取得できなかった場合
            //1対多対応座標の中で最初に変換できるセルングを取得する
            if (modelPos.IsPos(-1, -1))
            {
                // Item1 holds the command position and Item2 the argument position. The argument
                // is preferred when both are present.
                Tuple<GridPos, GridPos> complementPosTuple = m_ladderViewModel.GetComplementPos(blockID, viewPos);

                // With no complement, only note cells and PI statement cells get a substitute. Any
                // other cell keeps (-1, -1), which the caller receives as is.
                if (null == complementPosTuple)
                {
                    //ビューモデルの座標取得
                    ViewCell viewCell = m_ladderViewModel.GetCell(blockID, viewPos);
                    // A note cell takes the model position of the view row directly below it, at
                    // the same column.
                    if (viewCell is NoteViewCell)
                    {
                        //ノートセルの場合
                        //補間座標もビューモデルに表示されていない場合は現物
                        modelPos = m_ladderViewModel.ConvertToModelPos(blockID, new GridPos(viewPos.Col, viewPos.Row + 1));
                    }
                    else if (viewCell is PIStatementViewCell)
                    {
                        //PIステートメントセルの場合
                        modelPos = new GridPos(0, 0);
                    }

                }
                else if (null != complementPosTuple.Item2)
                {
                    //引数に変換出来た場合は、それを座標とする
                    modelPos = complementPosTuple.Item2;
                }
                else if (null != complementPosTuple.Item1)
                {
                    //引数に変換出来なかった場合は、コマンドを座標とする
                    modelPos = complementPosTuple.Item1;
                }
            }

            // The result is either a direct mapping, a complement position, the row below a note,
            // (0, 0) for a PI statement, or (-1, -1) when none applies.
            return modelPos;
        }

        #endregion

        /// <summary>
        /// モデル座標リストの取得
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="modelPos">モデル座標</param>
        /// <param name="rowCount">行数</param>
        /// <param name="bAddRow">行追加指定</param>
        /// <returns>取得したモデル座標リスト</returns>
        protected List<Tuple<Id, List<int>>> GetModelPositions(Id blockID, GridPos modelPos, int rowCount, bool bAddRow)
        {
            // Each entry pairs a block id with the model rows collected in that block, in order.
            List<Tuple<Id, List<int>>> posList =
                                    new List<Tuple<Id, List<int>>>();
            
            // 選択したブロックにある行数
            int rowCounter = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
            // Collection starts on the row below modelPos. If modelPos is on the block's last row,
            // it starts at row 0 of the next circuit block instead.
            if (rowCounter <= (modelPos.Row + 1))
            {
                //ゴール切り替え用のブロックIDを次ので設定する
                blockID = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);

                // A missing next circuit block ends the operation with an error instead of
                // collecting rows.
                if (null == blockID)
                {
                    //stopboxの時はここに行く可能性あり
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                //ステートメントオーバーチェック
                CheckStatementOver(blockID);

                // Only the row resets to 0 when moving to the next block; the column is carried
                // through every block.
                modelPos = new GridPos(
                    modelPos.Col,
                    0);
            }
            else
            {
                // With a block of 3 rows and modelPos.Row 0, collection starts at row 1.
                modelPos = new GridPos(
                    modelPos.Col,
                    modelPos.Row + 1);
            }

            // Rows are collected block by block until rowCount is used up. With a 3-row block, a
            // start at row 1 and rowCount 4, the result is rows [1, 2], then rows [0, 1] of the
            // next circuit block.
            while (true)
            {
                List<int> rows = new List<int>();
                // For a block where IsMaxBlockID is true, the preceding block must not be an end
                // or statement block. Only when bAddRow is set is a circuit block inserted and
                // used in its place.
                if (IsMaxBlockID(blockID))
                {
                    // The previous block is looked up with BlockType.ALL, so end and statement
                    // blocks are seen and rejected here.
                    Tuple<Id, int> preloadTuple = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockID, GridModelCommon.BlockType.ALL);

                    // 前段が終端ブロックであれば編集不可
                    CheckExceptionBlockType(preloadTuple.Item2, (int)GridModelCommon.BlockType.END);
                    // 前段がステートメントブロックであれば編集不可
                    CheckExceptionBlockType(preloadTuple.Item2, (int)GridModelCommon.BlockType.STATEMENT);

                    // Without bAddRow, the same block id is kept and its own row count bounds the
                    // loop.
                    if (bAddRow)
                    {
                        //ゴール切り替え用のブロックIDを次ので設定する
                        blockID = InsertCircuitBlock(blockID, 1, -1, -1, false);
                    }
                }

                // The row count is read again because the block may have changed or been inserted
                // above.
                rowCounter = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                // rowCount is decremented after each add, so a rowCount of 0 or less still yields
                // one row before the loop stops.
                for (int row = modelPos.Row; rowCounter > row; row++)
                {
                    // A start row at or past the block's row count adds an empty list for this
                    // block, and collection moves on to the next block.
                    rows.Add(row);
                    rowCount--;
                    if (0 >= rowCount)
                    {
                        break;
                    }
                }
                // An entry is added for every block visited, even one with no rows collected.
                posList.Add(new Tuple<Id, List<int>>(blockID, rows));
                if (0 >= rowCount)
                {
                    // The outer loop ends only here, so it keeps walking blocks until enough rows
                    // are gathered or a check throws.
                    break;
                }

                // next line
                //ゴール切り替え用のブロックIDを次ので設定する
                blockID = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);
                //ステートメントオーバーチェック
                CheckStatementOver(blockID);

                // Every block after the first is read from row 0.
                modelPos = new GridPos(
                    modelPos.Col,
                    0);
            }
            // The list is in the order the blocks were walked, downward from the block below the
            // starting position.
            return posList;
        }

        /// <summary>
        /// ステートメントブロックをまたいでの編集を行おうとしているかチェック
        /// <param name="blockID">モデルのブロックID</param>
        /// </summary>
        private void CheckStatementOver(Id blockID)
        {
            // Both a missing block and a circuit block that has a pointer are reported with
            // UNEDITABLE_VLINE_ERROR.
            LadderBlockGrid ladderBlock = m_ladderViewModel.LadderModel.GetLadderBlock(blockID);

            if (null == ladderBlock)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
            }

            // A circuit block with a pointer stops the walk, so row collection never crosses such
            // a block.
            if ((ladderBlock is CircuitBlockGrid) &&
                (ladderBlock as CircuitBlockGrid).HasPointer())
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
            }
        }

        /// <summary>
        /// 上方向のモデル座標リストの取得
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <returns>取得したモデル座標リスト</returns>
        protected List<Tuple<Id, List<int>>> GetModelUpPositions(Id blockID)
        {
            // 選択したブロックにある行数
            List<Tuple<Id, List<int>>> posList =
                                    new List<Tuple<Id, List<int>>>();

            //ロジカルブロック切り替え用のブロックIDを前のブロックで設定する
            Tuple<Id, int> preloadTuple = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockID, GridModelCommon.BlockType.ALL);
            // The block type is checked before the null id, so an end or statement predecessor
            // throws even when the previous id is usable.
            Id preLoadId = preloadTuple.Item1;
            // Compared as an int because GetPreviousBlockIdAndType returns the type as an int.
            if (((int)GridModelCommon.BlockType.END == preloadTuple.Item2) ||
                ((int)GridModelCommon.BlockType.STATEMENT == preloadTuple.Item2))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // With no previous block, the block returned by InsertNewCircuitLadderBlock becomes
            // the target.
            if (null == preLoadId)
            {
                // Only this missing-predecessor case creates a block; a valid predecessor is
                // reused as is.
                preLoadId = m_ladderViewModel.InsertNewCircuitLadderBlock(blockID, -1, -1, false);
            }

            // From here on, blockID refers to the preceding or newly inserted block, not the one
            // passed in.
            blockID = preLoadId;

            // The only row stored is the block's row count, one past its last index. A 2-row block
            // gives [2].
            List<int> rows = new List<int>();
            rows.Add(m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID));
            posList.Add(new Tuple<Id, List<int>>(blockID, rows));

            // The result always has exactly one entry.
            return posList;
        }

        /// <summary>
        /// Walks the loaded block rows and collects paste target rows. Rows before viewRow are
        /// skipped, and collection continues until pasteCount rows have been counted. When the walk
        /// reaches a block for which IsMaxBlockID is true, rows are extended onto the previous
        /// circuit block, or new blocks are created.
        /// </summary>
        internal List<Tuple<Id, List<int>>> ConvertLadderBlocksToViewRowList(GridModelCommon.BlockRowInfo[] blockRowInfoList, int viewRow, int pasteCount, bool blockInsert = false, bool noteIgnore = false, bool noteAdd = true)
        {
            // 実行カウンタ
            int rowCounter = 0;

            //貼り付けデータと、現在表示しているデータの一致判定フラグ
            bool firstLoad = true;

            //ブロックと行の座標情報
            List<Tuple<Id, List<int>>> circuitBlockRowList = new List<Tuple<Id, List<int>>>();

            //取得した行情報から、実際に挿入する行情報を作成する
            foreach (GridModelCommon.BlockRowInfo blockRowInfo in blockRowInfoList)
            {
                //回路ブロックがあるのは、生成開始を実行した一回だけ
                Id blockId = blockRowInfo.BlockID;


                //今回の行数カウント
                int rowCount = blockRowInfo.RowCount;

                //挿入済み行リスト
                List<int> rowList = new List<int>();

                //挿入開始行
                int insertStartPos = 0;

                //最初のブロックで
                if (IsMaxBlockID(blockId))
                {
                    //挿入するブロックは一つ前のブロック
                    Id previousBlockId = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockId, GridModelCommon.BlockType.CIRCUIT).Item1;

                    // When no earlier circuit block exists, the block itself is used as the target
                    // for the checks below.
                    if (null == previousBlockId)
                    {
                        //一つ前のブロックがない場合は、自分を入れる。
                        previousBlockId = blockId;
                    }

                    //前ブロックが回路でない場合 = ステップかステートメントがある場合
                    if (!IsCircuitBlockRowList(previousBlockId, blockInsert))
                    {
                        //一つ前のブロックが回路でない場合
                        return CreateCircuitBlockRowList(circuitBlockRowList, blockId, rowCounter, pasteCount);
                    }

                    //最初のブロックのみ、挿入開始行を前のブロックの行数に設定する。
                    //これは最初のブロックのみ挿入開始行が0でない場合があるため
                    insertStartPos = m_ladderViewModel.GetLadderBlockRowCount(previousBlockId);

                    //行数が足りない場合は、足りない分までブロックを挿入する。
                    AddRowsForCircuitBlock(m_ladderViewModel.LadderModel, previousBlockId, pasteCount - rowCounter);
                    // The remaining count replaces the block's own row count, so the loop below
                    // covers exactly the rows still needed, starting after the previous block's
                    // existing rows.
                    rowCount = pasteCount - rowCounter;

                    //もしリストの中に何か入っていれば
                    if (0 < circuitBlockRowList.Count)
                    {
                        //最終行を退避しておく
                        rowList = circuitBlockRowList[circuitBlockRowList.Count - 1].Item2;
                    }

                    //挿入するブロックIDは前のブロックIDに移す
                    blockId = previousBlockId;


                    //最初の挿入の時以外は、貼り付け開始位置をブロックの行数そのものに合わせる。
                    if (firstLoad)
                    {
                        // On the first load, the start row moves to the first appended row, so
                        // collection begins immediately instead of waiting for the original
                        // viewRow.
                        viewRow = insertStartPos;
                    }
                }

                //挿入開始位置から行数分ループする。
                for (int pos = insertStartPos; rowCount + insertStartPos > pos; pos++)
                {
                    //貼り付け開始行に到達したか判定
                    if (IsFirstLoad(firstLoad, viewRow, pos))
                    {
                        // Once the start row is reached, every later row in this and the following
                        // blocks is collected.
                        firstLoad = false;
                    }

                    //もしファーストロード済みなら
                    if (!firstLoad)
                    {
                        //ノート・ステートメント表記位置のみ取得しない
                        if (IsNoteViewCell(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, pos), true)
                            || IsPouViewTitleRow(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, pos))
                            || IsMCConnectRow(blockId, pos))
                        {
                            // noteAdd only controls whether note, title and MC connect rows appear
                            // in the list; noteIgnore controls whether they count toward
                            // pasteCount.
                            if (noteAdd)
                            {
                                // With noteAdd true and noteIgnore true, a note row is listed but
                                // not counted. For rows [note, normal, normal] and pasteCount 2,
                                // all three rows are listed.
                                rowList.Add(pos);
                            }
                        }
                        else
                        {
                            // Rows that are not note, title or MC connect rows are always listed
                            // once collection has started.
                            rowList.Add(pos);
                        }

                        //ノート・ステートメント表記位置はペースト回数に含めない。
                        if (!noteIgnore || 
                            !(IsNoteViewCell(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, pos), true)
                            || IsPouViewTitleRow(blockId, new GridPos(GridModelCommon.PointerGridGeometry.ColSize, pos))
                            || IsMCConnectRow(blockId, pos)))
                        {
                            // rowCounter counts across blocks, so pasteCount is reached over the
                            // whole walk, not per block.
                            rowCounter++;
                        }

                        // The break leaves only the inner row loop; the current block's rows are
                        // still added below.
                        if (pasteCount == rowCounter)
                        {
                            break;
                        }
                    }
                }
                //行ごとのブロックIDを保存する
                circuitBlockRowList.Add(new Tuple<Id, List<int>>(blockId, rowList));
            }

            // Each entry pairs a block with its listed rows. When the previous list was reused
            // above, two entries share the same list object.
            return circuitBlockRowList;
        }

        /// <summary>
        /// Throws CIRCUIT_ELEMENT_UNEDITABLE when the two block types are equal, and otherwise
        /// returns without effect.
        /// </summary>
        private void CheckExceptionBlockType(int targetBlockType, int checkBlockType)
        {
            // Both types are ints, matching the int type returned by GetPreviousBlockIdAndType.
            if (targetBlockType == checkBlockType)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
        }

        /// <summary>
        /// Returns true only for a circuit block when blockInsert is false, so a block-insert paste
        /// always takes the new-blocks path in the caller.
        /// </summary>
        private bool IsCircuitBlockRowList(Id blockId,bool blockInsert)
        {
            if ((m_ladderViewModel.LadderModel.GetLadderBlock(blockId) is CircuitBlockGrid) &&
                !blockInsert)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only while firstLoad is still set and row equals viewRow.
        /// </summary>
        private bool IsFirstLoad(bool firstLoad, int viewRow, int row)
        {
            if (firstLoad && row == viewRow)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ステートメント表記がある場合に減った行数分を補うための空の回路ブロックを作成する処理
        /// </summary>
        private List<Tuple<Id, List<int>>> CreateCircuitBlockRowList(List<Tuple<Id, List<int>>> blockRowList, Id blockId, int rowCounter, int addCount)
        {
            // addCnt starts one above the number of blocks to create and counts down with each
            // insert. With addCount 3 and rowCounter 1, two blocks are inserted, with 3 then 2.
            int addCnt = addCount - rowCounter + 1;
            Id previousId = blockId;
            // New entries are inserted at this fixed index, so each later block lands in front of
            // the one inserted before it.
            int currentPos = blockRowList.Count;

            // ペースト減少分をリストに展開する
            for (int i = 0; addCount - rowCounter > i; i++)
            {
                // ステプが無い回路ブロックを挿入する
                Id currentId = InsertCircuitBlock(previousId, 1, addCnt, -1, false);
                // Decremented after each insert, so every block inserted gets a different value.
                addCnt--;

                // Each new block contributes only row 0 to the paste targets.
                List<int> pasteRow = new List<int>();
                pasteRow.Add(0);

                // リストに展開する
                blockRowList.Insert(currentPos, new Tuple<Id, List<int>>(currentId, pasteRow));
                // Chaining on the last inserted id places each new block after the previous one in
                // the model.
                previousId = currentId;
            }

            // When addCount is at most rowCounter, no blocks are inserted and the list is returned
            // unchanged.
            return blockRowList;
        }


        /// <summary>
        /// 次のラダーブロックを返す
        /// </summary>
        internal Tuple<Id, int> GetNextLadderBlock(List<Tuple<Id, List<int>>> viewPosList)
        {
            // Only the last entry matters; its block and last row decide where the next paste
            // continues.
            Tuple<Id, List<int>> pasteDataPos = viewPosList[viewPosList.Count - 1];

            Id nextId = pasteDataPos.Item1;
            int startRow = 0;

            // ペーストするブロックの行数
            if (m_ladderViewModel.GetLadderBlockRowCount(pasteDataPos.Item1) - 1 > pasteDataPos.Item2.LastOrDefault())
            {
                // LastOrDefault gives 0 for an empty row list, so an empty last entry continues at
                // row 1 of the same block when that row exists.
                startRow = pasteDataPos.Item2.LastOrDefault() + 1;
            }
            else
            {
                // The next block is looked up with BlockType.ALL, so it may be an end or statement
                // block, and its start row stays 0.
                nextId = m_ladderViewModel.LadderModel.GetNextBlockId(pasteDataPos.Item1, GridModelCommon.BlockType.ALL);
            }

            // The id may be null when the last entry's block is the final one.
            return new Tuple<Id, int>(nextId, startRow);
        }

        #endregion

    }
}
