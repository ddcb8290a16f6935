/*
 * Runs the checks that decide whether a ladder view position may be edited, have a line drawn on
 * it or take part in a circuit change, and reports a refusal by throwing LDApplicationException
 * with a specific error code. It also writes or deletes comments on the cells behind a position,
 * turns a variable into its display string, makes room for a new element by adding or inserting
 * rows (or a new block) and reloads blocks around a NOP temporary record. All of it works through
 * the shared m_ladderViewModel, which maps view positions to model positions and holds the
 * underlying LadderModel. Callers use the check methods before the editing methods. The
 * row-creation methods hand back the updated block ID and view position through ref parameters so
 * the caller keeps editing at the new place.
 */
using System.Runtime.InteropServices;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;

using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;

using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller
{
    /// <summary>
    /// 全ビジネスロジックの基本となる機能のみが実装されたモデラークラスです。
    /// </summary>
    partial class LadderModeler
    {
        #region ★★★ 編集可否判断
        /// <summary>
        /// 選択したブロックID及びブロック内の表示上の座標を渡して、
        /// 対象箇所の編集可否を判断します。
        /// ただし、回路変更の可否ではなく、該当行の文字列編集の可否を判別します。
        /// </summary>
        /// <param name="blockID">対象のブロックID</param>
        /// <param name="viewPos">対象の表示上の座標</param>
        void CheckEditability(Id blockID, GridPos viewPos)
        {
            // The checks run in a fixed order and each refusal throws, so the method returns
            // normally only if all three pass. CanUneditableOperation returns true when the
            // position is editable, despite its name. The general test comes first, so a cell that
            // fails it reports the generic code even if it is also in the last block or an IST
            // cell.
            if (!CanUneditableOperation(blockID, viewPos))
            {
                // 表示上の指定分類行が編集不可だったら、例外通知値取得クラスを通して、文言を取得して汎用のエラー表示領域に表示する
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            else if (IsMaxBlockID(blockID))
            {
                // A block that IsMaxBlockID accepts gets its own error code, even though the
                // general cell test already passed.
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEEND);
            }
            else if (IsISTViewCell(blockID, viewPos))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLEIST);
            }
        }

        /// <summary>
        /// 線を描こうとする場所が編集可能かを判断し、編集可能でない場合、
        /// 理由を元に作成した文字列を例外でリスローします。
        /// </summary>
        /// <param name="blockID">IDを使って探すブロックのID</param>
        /// <param name="viewPos">表示上の座標</param>
        /// <param name="vLine">線が横線か縦線かの区別 true:縦線,false:横線</param>
        /// <param name="IsDelete">削除時の判定か true:削除する false:削除しない</param>
        protected void CanWriteLine(Id blockID, GridPos viewPos, bool vLine, bool IsDelete = false)
        {
            // IST and statement cells are rejected before the direction-specific test. The
            // statement case throws the vertical-line error code whatever vLine and IsDelete are.
            if (IsISTViewCell(blockID, viewPos))
            {
                // IST表示セルの場合、編集不可にする
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }
            else if (IsStatementViewCell(blockID, viewPos))
            {
                // statement表示セルの場合は、縦線編集不可
                throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
            }
            else
            {
                // Vertical lines use the narrower CanUneditableWriteVLine, which accepts note
                // positions and may throw its own error. Horizontal lines use the general
                // editability test.
                if (vLine)
                {
                    if (!CanUneditableWriteVLine(blockID, viewPos))
                    {
                        // 表示上の指定分類行の表示上の指定列が編集不可だったら、例外通知値取得クラスを通して、文言を取得して汎用のエラー表示領域に表示する
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }
                else
                {
                    if (!CanUneditableOperation(blockID, viewPos))
                    {
                        // 表示上の指定分類行の表示上の指定列が編集不可だったら、例外通知値取得クラスを通して、文言を取得して汎用のエラー表示領域に表示する
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }

                // Pouの編集！！！
                int pouArgNum = 0;
                // This point is reached only once the position passed the editability test. The
                // lookup returns the POU argument grid under the position, if there is one.
                ArgGrid argGrid = PouCompositeCellOperator.GetPouCompositeArgGridByViewPos(blockID, viewPos, out pouArgNum, m_ladderViewModel);

                // A position on a variable argument of a POU is always refused. A deletion gets
                // UNEDITABLE. An argument with no variable cell yet gets CANT_WRITE_HLINE. One
                // with a variable gets UNEDITABLE. Any other grid, or none (`is` is false for
                // null), falls through, and the method returns without throwing.
                if (argGrid is VariableArgGrid)
                {
                    if (IsDelete)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }

                    if ((argGrid as VariableArgGrid).VariableCell == null)
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_WRITE_HLINE);
                    }
                    else
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                    }
                }
            }
        }

        #region Jump中回路線修正 due January 27, 2012
        /// <summary>
        /// 表示上の指定行、指定列が編集できるか判断します。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示上座標</param>
        /// <returns>編集できる場合はtrue、編集できない場合はfalse</returns>
        protected bool CanUneditableOperation(Id blockID, GridPos viewPos)
        {
            // Returns true when the position may be edited. Statement, PI statement, note, POU,
            // argument and disabled cells are all refused, as are cells flagged IsUnEditable or
            // unknown to the ladder model.
            ViewCell cell = m_ladderViewModel.GetCell(blockID, viewPos);

            // jump中回路線修正
            // statement系と変数系と、回路以外のセルはfalseを戻す
            if (cell is StatementViewCell || cell is PIStatementViewCell || cell is NoteViewCell
                || cell is PouViewCell || cell.IsUnEditable || IsUnknownCellbyLadderModel(cell) || cell is ArgumentViewCell
                || cell is DisableEditViewCell
                || GridModelCommon.PointerGridGeometry.ColSize > viewPos.Col)
            {
                // The column test refuses any column below
                // GridModelCommon.PointerGridGeometry.ColSize. For example, with ColSize 2,
                // columns 0 and 1 are refused even for an ordinary circuit cell.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 表示上の指定行、指定列が縦線編集できるか判断します。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示上座標</param>
        /// <returns>編集できる場合はtrue、編集できない場合はfalse</returns>
        protected bool CanUneditableWriteVLine(Id blockID, GridPos viewPos)
        {
            // Differs from CanUneditableOperation: NoteViewCell, IsUnEditable and the unknown-cell
            // test are not refused here, and HiddenViewCell gets its own rule below.
            ViewCell cell = m_ladderViewModel.GetCell(blockID, viewPos);

            // jump中回路線修正
            if (IsNoteViewCell(blockID, viewPos, true)) { return true; } // 横線再編で編集範囲を表示列数以降にも拡張した関係で設計変更
            // 以下条件を満たす場合はfalseを戻す
            if ((cell is StatementViewCell)
                || (cell is PIStatementViewCell)
                || (cell is PouViewCell)
                || (cell is ArgumentViewCell)
                || (cell is DisableEditViewCell)
                || GridModelCommon.PointerGridGeometry.ColSize > viewPos.Col)
            {
                return false;
            }

            // A hidden cell is refused unless IsMCConnectRow accepts its row. Cells of any type
            // not listed above return true.
            if ((cell is HiddenViewCell) && !IsMCConnectRow(blockID, viewPos.Row))
            {
                // pbm線を削除した後にすぐに追加する場合
                // コメントの上に縦線を入れようとする場合
                HiddenViewCell hiddenViewCell = cell as HiddenViewCell;
                // When a statement or PI statement cell covers the hidden cell, the method throws
                // instead of returning false. CanWriteLine then reports the vertical-line error
                // code instead of the generic UNEDITABLE.
                if ((hiddenViewCell.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.PIStatementCell)
                    || (hiddenViewCell.HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.StatementCell))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                }
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 回路の変更が可能かを判断します。（ソートを行っていいか）
        /// </summary>
        /// <returns>回路の変更が可能な場合は true、不可な場合は false</returns>
        internal bool CanChangeCircuit(Id blockID, GridPos viewPos, bool isPaste = false)
        {
            // statement、PIStatement、ペアステートメント以外は貼り付け可能と考える。
            // 次が判定式です。
            ViewCell cell = m_ladderViewModel.GetCell(blockID, viewPos);
            // Stricter than CanUneditableOperation: IST cells and every HiddenViewCell are refused
            // too, so sorting or pasting cannot touch cells covered by another cell.
            if (cell is StatementViewCell || cell is PIStatementViewCell || cell is NoteViewCell
                || cell is PouViewCell || cell is IstViewCell || cell is HiddenViewCell || cell.IsUnEditable || cell is ArgumentViewCell || cell is DisableEditViewCell
                || GridModelCommon.PointerGridGeometry.ColSize > viewPos.Col)
            {
                // 貼り付け先のセルがペアのコメントだったら、BugIDで要望されているメッセージ表示の判断をして終了
                if (isPaste
                    && cell is HiddenViewCell
                    && (cell as HiddenViewCell).HiddenBy is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.StatementCell)
                {
                    // This runs only for a paste onto a cell hidden by a StatementCell. The extra
                    // error is considered only when that cell lies in the block's first model row.
                    GridPos modelpos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
                    if (modelpos.Row == 0)
                    {
                        // The error is thrown only when all of these hold: GetNextBlockId finds a
                        // circuit block, WrapVLineConnectCheck on it upward returns false, the
                        // current block's type is a statement type, and the position is not a coil
                        // cell. Otherwise the method just returns false.
                        Id prevblockid = m_ladderViewModel.LadderModel.GetNextBlockId(blockID, GridModelCommon.BlockType.CIRCUIT);
                        if (prevblockid != null
                            && false == WrapVLineConnectCheck(prevblockid, viewPos, ConnectDirection.Up, isPaste)
                            && GridModelCommon.IsStatement((GridModelCommon.BlockType)m_ladderViewModel.LadderModel.GetLadderBlockType(blockID))
                            && false == IsCoilsViewCell(blockID, viewPos))
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.UNEDITABLE_VLINE_ERROR);
                        }
                    }
                }
                return false;
            }
            return true;
        }
        #endregion

        #region コメント編集
        /// <summary>
        /// 指定座標情報を基にセルを取得し、該当セルにコメントを挿入する。
        /// </summary>
        /// <param name="blockID">IDを使って探すブロックのID</param>
        /// <param name="modelPos">コメントを追加するモデル上の座標情報</param>
        /// <param name="statement">挿入するコメント</param>
        /// <param name="updateBlock">Block更新を行うかどうか</param>
        internal void UpdateNote(Id blockID, GridPos modelPos, Comment statement, bool updateBlock = true)
        {
            // Reads the model cell at the model position (not a view position) and stores the
            // comment in the field that matches the cell kind. Only coil elements take a Note
            // among element cells. Any other cell kind is left unchanged but is still written back
            // below.
            LadderCellBase cell = m_ladderViewModel.LadderModel.GetCell(blockID, modelPos);

            if (cell is ElementCell && (cell as ElementCell).Element.IsCoil)
            {
                (cell as ElementCell).Element.Note = (Note)statement;
            }
            else if (cell is PointerCell)
            {
                (cell as PointerCell).Pointer.PIStatement = (PIStatement)statement;
            }
            else if (cell is IstCell)
            {
                // The IST branch reads statement.Text, so a null comment is refused here with an
                // application error.
                if (null == statement)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }
                (cell as IstCell).Ist.Title = statement.Text;
            }
            else if(cell is VariableCell)
            {
                (cell as VariableCell).Note = (Note)statement;
            }

            // The cell is written back after every branch, with updateBlock passed on.
            // SetIndexScript then runs for the block on every call.
            m_ladderViewModel.LadderModel.SetCell(blockID, modelPos, cell, updateBlock);

            m_ladderViewModel.LadderModel.SetIndexScript(blockID);

        }
        #endregion

        #region statementを削除する
        /// <summary>
        /// statementを削除する関数
        /// </summary>
        /// <param name="blockID">削除対象のBlockID</param>
        /// <param name="viewRow">削除対象のview行</param>
        /// <returns>完了ステータス</returns>
        bool DeleteCommentViewCell(Id blockID, int viewRow)
        {
            // Looks for a comment on the given view row in a fixed order: PI statement, then note,
            // then statement. A candidate position counts only when it is non-null and the view
            // cell there has the matching type. The first match is deleted. If none matches, false
            // is returned and nothing changes.
            bool result = false;

            // view上の位置を取得
            GridPos viewPos = CommentCellOperator.GetPIStatementViewPos(blockID, viewRow, m_ladderViewModel);
            bool nullflag = (null == viewPos);
            bool flag = ((null != viewPos) && (m_ladderViewModel.GetCell(blockID, viewPos) is PIStatementViewCell));
            if (nullflag || (false == flag))
            {
                // Unlike the other two lookups, the note lookup also needs TotalColCount.
                viewPos = CommentCellOperator.GetNoteViewPos(blockID, viewRow, m_ladderViewModel, TotalColCount);
                nullflag = (null == viewPos);
                flag = ((null != viewPos) && (m_ladderViewModel.GetCell(blockID, viewPos) is NoteViewCell));
                if (nullflag || (false == flag))
                {
                    viewPos = CommentCellOperator.GetStatementViewPos(blockID, viewRow, m_ladderViewModel);
                    nullflag = (null == viewPos);
                    flag = ((null != viewPos) && (m_ladderViewModel.GetCell(blockID, viewPos) is StatementViewCell));
                    if (nullflag || (false == flag))
                    {
                        return result;
                    }
                }
            }

            result = DeleteSpecifiedViewCell(blockID, viewPos);
            return result;
        }

        /// <summary>
        /// 指定したviewPosの指定した状態を削除する関数
        /// </summary>
        /// <param name="blockID">削除対象のBlockID</param>
        /// <param name="viewPos">削除対象セルのview位置</param>
        /// <returns>完了ステータス</returns>
        private bool DeleteSpecifiedViewCell(Id blockID, GridPos viewPos)
        {
            // Dispatches on the view cell type. Statement deletion takes only the block ID, so it
            // acts on the block as a whole. PI statement and note deletion take the position and
            // pass true. Any other cell type returns false.
            bool result = false;

            ViewCell cell = m_ladderViewModel.GetCell(blockID, viewPos);
            if (cell is StatementViewCell)
            {
                DeleteStatement(blockID);
                result = true;
            }
            else if (cell is PIStatementViewCell)
            {
                DeletePIStatement(blockID, viewPos, true);
                result = true;
            }
            else if (cell is NoteViewCell)
            {
                DeleteNote(blockID, viewPos, true);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// POU図のコメントを削除する関数
        /// </summary>
        /// <param name="blockID">削除対象のBlockID</param>
        /// <param name="viewPos">削除対象セルの位置</param>
        /// <returns>完了ステータス</returns>
        bool DeletePouViewCell(Id blockID, GridPos viewPos)
        {
            bool result = false;

            ViewCell cell = m_ladderViewModel.GetCell(blockID, viewPos);

            // `&&` binds tighter than `||`, so this matches either a POU view cell or a hidden
            // cell covered by a PouCell. In both cases the whole POU block group is deleted.
            if (cell is HiddenViewCell && (cell as HiddenViewCell).HiddenBy is PouCell
                || cell is PouViewCell)
            {
                // POU図のコメントの場合、POU図をグループで消す
                m_ladderViewModel.DeleteLadderBlockForGroup(blockID);
                result = true;
            }
            return result;
        }
        #endregion

        #region シグネチャを編集する
        /// <summary>
        /// Signature付きの文字列に変換する。
        /// </summary>
        /// <param name="variable">対象アイテム</param>
        /// <returns>In/out付き文字列</returns>
        internal string ConvertVariableToString(Mileria.GXW3.Domain.Managed.Lang.Variable variable)
        {
            // The branches are tested in this order, so a variable matching an earlier type never
            // reaches a later one. A variable of any other type, or null, yields the empty string.
            string str = string.Empty;

            if (variable is Mileria.GXW3.Domain.Managed.Lang.AbstractDevice)
            {
                str = m_platformAdapter.VariableToUserString(variable, false);
            }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.CompoundVariable)
            {
                str = m_platformAdapter.VariableToUserString(variable as Mileria.GXW3.Domain.Managed.Lang.Variable, false);
            }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel)
            {
                str = m_platformAdapter.VariableToUserString(variable, false);
            }
            else if (variable is Mileria.GXW3.Domain.Managed.Lang.Label)
            {
                Mileria.GXW3.Domain.Managed.Lang.Label label = variable as Mileria.GXW3.Domain.Managed.Lang.Label;
                // Labels are named by their ID, looked up under the parent of the body element
                // identified by m_bodyId, not through VariableToUserString.
                str = this.m_platformAdapter.GetLabelNameByLabelId(
                    this.m_platformAdapter.GetBodyElement(m_bodyId).Parent.Id, label.Id);
            }

            return str;
        }
        #endregion

        #region ★★★ エレメント/回路を追加するためのブロック作成処理
        /// <summary>
        /// エレメント・回路追加のために
        /// 位置に応じて対象のビューモデル内容を変更する処理を行います。
        ///   1.現在の行にエレメント・回路を追加する場合は、現在の行を一つ下の行にずらして最終行に空白の行を回路の最終ブロックに加えます。
        ///     更に、挿入行の上の回路行があった場合、その回路行の右端にあったセルを削除し、縦線を追加します。
        ///   2.最終行以外の編集可能な行の場合は、現在の行を一つ下の行にずらして空白の行に挿入する場合、（１）を実行して同じブロック内に回路行を挿入します。
        ///     最終行の場合は、エレメント・回路を追加する場合、新規のブロックを作成し、新規追加を行います。
        /// </summary>
        /// <param name="canCreateElement">create区分</param>
        /// <param name="blockID">着目blockがあるBlockID</param>
        /// <param name="viewPos">着目セル位置</param>
        protected void CreateNewBlockForInsertElement(CreateElementPosition canCreateElement,
                                                            ref Id blockID,
                                                            ref GridPos viewPos)
        {
            // blockID and viewPos are ref so the caller continues at the place where the element
            // will go.
            switch (canCreateElement)
            {
                case CreateElementPosition.EnableCreateElementCurrentRow:
                    CreateNewRowCurrentRow(blockID, ref viewPos);
                    break;
                case CreateElementPosition.EnableCreateElementNewBlock:
                    // A new circuit block is inserted relative to blockID, and blockID is replaced
                    // by the new block's ID. viewPos is left unchanged here.
                    blockID = m_ladderViewModel.InsertNewCircuitLadderBlock(blockID, -1, -1, false);
                    break;
                case CreateElementPosition.EnableCreateElementUpperRow:
                    CreateNewRowUpperRow(ref blockID, ref viewPos);
                    break;

                default:
                    // Any CreateElementPosition value not handled above is treated as a
                    // programming error.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

        }

        /// <summary>
        /// エレメント・回路を追加するための行を作成する処理を行います。
        ///   現在の行にエレメント、回路追加の場合で、作成することが出来るのは以下２ケースのみです。
        ///     （１）空白行に回路エレメントを追加してコメント線を作成する場合
        ///     （２）現在行に回路エレメントを作成しオブジェクト生成追加した後、新規空白行を作成する場合
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示位置</param>
        internal void CreateNewRowCurrentRow(Id blockID, ref GridPos viewPos)
        {
            // 一時エレメント追加を行う場合

            // 行位置なし判定不要ですが、行制御の移譲範囲の決定に利用するため、モデル位置を取得
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            // When the view position has no model cell, the conversion gives (-1, -1).
            // GetComplementPos then supplies a substitute model position, falling back to (0, 0)
            // when it returns null.
            if (modelPos.IsPos(-1, -1))
            {
                var tpl = m_ladderViewModel.GetComplementPos(blockID, viewPos);
                if (tpl == null) { modelPos = new GridPos(0, 0); }
                else modelPos = tpl.Item2;
            }

            // 行数変更ロジック、Block単位で行う
            int rowCount = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
            int OldModelPosition = 0;
            // NewModelPosition is the 1-based number of the row below modelPos, and
            // OldModelPosition is its ceiling division by rowCount. Example with rowCount 4: Row 3
            // gives New 4, 4 % 4 is 0, so Old is 1. Row 1 gives New 2, so Old is 2 / 4 + 1 = 1.
            // The returned view row is the view row of modelPos after the change plus
            // OldModelPosition.
            int NewModelPosition = modelPos.Row + 1;

            if (NewModelPosition % rowCount == 0)
            {
                OldModelPosition = NewModelPosition / rowCount;;
            }
            else
            {
                OldModelPosition = NewModelPosition / rowCount + 1;
            }

            int serviceAreaCount = m_ladderViewModel.GetLadderBlockRowCount(blockID);

            // When the row below would lie past the block's end (a multiple of rowCount), one row
            // is appended to the block. POU blocks use the POU variant with the current view row.
            // Otherwise a row is inserted at modelPos.Row + 1 in the same column.
            if (NewModelPosition % rowCount == 0)
            {
                if (IsPouViewRow(m_ladderViewModel.LadderModel, blockID))
                {
                    AddRowsForPouBlock(m_ladderViewModel.LadderModel, blockID, 1, viewPos.Row);
                }
                else
                {
                    AddRowsForCircuitBlock(m_ladderViewModel.LadderModel, blockID, 1);
                }
            }
            else
            {
                InsertRow(m_ladderViewModel.LadderModel, blockID, new GridPos(modelPos.Col, modelPos.Row + 1));
            }

            // 以前の行と、新規行との差分の計算により算出。
            viewPos = new GridPos(viewPos.Col, m_ladderViewModel.ConvertToViewPos(blockID, modelPos).Row + OldModelPosition);
        }

        /// <summary>
        /// エレメント・回路を追加するための行を作成する処理を行います。
        /// </summary>
        /// <param name="blockID">ブロックID</param>
        /// <param name="viewPos">表示位置</param>
        internal void CreateNewRowUpperRow(ref Id blockID, ref GridPos viewPos)
        {
            // 回路行、回路修正行、回路セル修正行の場合
            // 選択位置の上に挿入回路作成、カーソル位置を選択位置の上のブロックの一番下の行に設定する
            GridPos modelPos = m_ladderViewModel.ConvertToModelPos(blockID, viewPos);
            if (modelPos.IsPos(-1, -1))
            {
                var tpl = m_ladderViewModel.GetComplementPos(blockID, viewPos);
                if (tpl == null) { modelPos = new GridPos(0, 0); }
                else modelPos = tpl.Item2;
            }

            // On the block's first model row, the new row goes at the end of the previous block.
            // Any other row gets a row inserted in its own block.
            if (modelPos.Row == 0)
            {
                // The upward wrap-line check on the current block runs before the previous block
                // is looked up.
                WrapVLineConnectCheck(blockID, viewPos, ConnectDirection.Up, false);

                //先頭行なので一つ前のブロックに挿入回路で回路増設する
                var blocktpltmp = m_ladderViewModel.LadderModel.GetPreviousBlockIdAndType(blockID,
                    GridModelCommon.BlockType.ALL);
                
                // The previous block of any type is taken. Statement and NOP blocks are refused
                // before the null check, and a missing previous block is refused with the same
                // code.
                var blockID2 = blocktpltmp.Item1;
                if ((int)GridModelCommon.BlockType.STATEMENT == blocktpltmp.Item2 || (int)GridModelCommon.BlockType.NOP == blocktpltmp.Item2)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                if (null == blockID2)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                // One row is added to the previous circuit block, which becomes the current block.
                // The cursor goes to its last view row, keeping the column. For example, with 5
                // view rows after adding, the row is 4.
                AddRowsForCircuitBlock(m_ladderViewModel.LadderModel, blockID2, 1);
                int rowCount = m_ladderViewModel.GetLadderBlockRowCount(blockID2);
                blockID = blockID2;

                viewPos = new GridPos(viewPos.Col, rowCount - 1);
            }
            else
            {
                // The row is inserted at modelPos itself, so the new row appears above the
                // selected one.
                InsertRow(m_ladderViewModel.LadderModel, blockID, modelPos);
                int tmp = m_ladderViewModel.LadderModel.GetLadderBlockRowCount(blockID);
                // The ratio of view rows to model rows, minus one, gives the shift for the cursor,
                // using integer division. Example: 6 view rows over 3 model rows gives 6 / 3 - 1 =
                // 1, so the cursor moves down one row. Equal counts give 0, so the cursor stays
                // where it was.
                int OldModelPosition = m_ladderViewModel.GetLadderBlockRowCount(blockID) / tmp - 1;

                viewPos = new GridPos(viewPos.Col, viewPos.Row + OldModelPosition);
            }
        }
        #endregion
        /// <summary>
        /// Loads blocks starting at the top of startBlockID's row. If a NOP temporary record exists
        /// for the ID from SearchNoplfPreviousId, the record's start block may lie higher, and in
        /// that case loading restarts from that block's top. Loading therefore begins at the
        /// smaller of the two tops.
        /// </summary>
        internal void LoadNopTmpLadderBlock(Mileria.GXW3.Domain.Managed.Lang.Id startBlockID)
        {
            // れんだりんぐの座標計算が使われるため、先にロードする
             int y = m_ladderViewModel.GetLadderBlockRow(startBlockID).Top;
            LoadLadderBlock(y, -1, true);

            NopTemporaryRecord rec = m_ladderViewModel.LadderModel.GetNopTemporaryRecord(SearchNoplfPreviousId(startBlockID));
            if (rec != null)
            {
                // The record keeps its start block as a string, which is turned back into an Id
                // through the shared TranslatorContext.
                Id opeBlkId = new StringToIdTranslator(TranslatorContext).Translate(rec.StartGUID);
                int y1 = m_ladderViewModel.GetLadderBlockRow(opeBlkId).Top;

                // A smaller Top is higher on screen. Only then is everything unloaded and loaded
                // again from y1, so the record's start block is loaded too.
                if (y > y1)
                {
                    UnloadLadderBlock();
                    LoadLadderBlock(y1, -1, true);
                }
            }
        }
    }
}
