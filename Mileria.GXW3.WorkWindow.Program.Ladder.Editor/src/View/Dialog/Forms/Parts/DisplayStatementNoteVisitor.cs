/*
 * Fills one C1FlexGrid row for each line statement, PI statement or note item it visits, and skips
 * root, step, end step, pointer and note step items. Rows start at 1 and LineNo moves on by one
 * per shown item. If a modify function is set before visiting, its result can rewrite an item's
 * statement, and the grid then shows the edited text.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// 表示応用クラス
    /// </summary>
    internal class DisplayStatementNoteVisitor : StatementNoteVisitor
    {
        /// <summary>
        /// Grid that receives the rows; LineNo picks the row being written.
        /// </summary>
        C1.Win.C1FlexGrid.C1FlexGrid m_grid;
        /// <summary>
        /// Optional; while null, statements are shown exactly as the items hold them.
        /// </summary>
        System.Func<StatementNoteEditControl.Item, string> m_modifyFunc;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="grid">表示用グリッド</param>
        internal DisplayStatementNoteVisitor(C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            m_grid = grid;

            // Starting at 1 leaves row 0 for the header, so the first shown item goes to row 1.
            LineNo = 1;
        }

        /// <summary>
        /// 表示時にステートメントを編集する関数を設定します。
        /// </summary>
        internal void SetModifyFunction( System.Func<StatementNoteEditControl.Item, string> modifyFunc )
        {
            // Takes effect only for items visited after this call; rows already written are not
            // revised.
            m_modifyFunc = modifyFunc;
        }

        /// <summary>
        /// ラインステートメント項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(LineStatementEditControl.LineStatementItem item)
        {
            ShowStatementItem(item);
        }

        /// <summary>
        /// PIステートメント項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(PIStatementEditControl.PIStatementItem item)
        {
            ShowStatementItem(item);
        }

        /// <summary>
        /// ノート項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(NoteEditControl.NoteItem item)
        {
            ShowStatementItem(item);
        }


        /// <summary>
        /// ルート項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(StatementNoteEditControl.RootItem item)
        {
        }

        /// <summary>
        /// ラインステートメントルート項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(LineStatementEditControl.LineStatementRootItem item)
        {
        }

        /// <summary>
        /// ステップ項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(StatementNoteEditControl.StepItem item)
        {
        }

        /// <summary>
        /// 終端ステップ項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(LineStatementEditControl.EndStepItem item)
        {
        }

        /// <summary>
        /// ポインタ項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(PIStatementEditControl.PointerItem item)
        {
        }

        /// <summary>
        /// ノートステップ項目訪問
        /// </summary>
        /// <param name="item">項目</param>
        internal override void Visit(NoteEditControl.NoteStepItem item)
        {
        }

        /// <summary>
        /// Writes the index, type, caption and statement cells of row LineNo, then moves on; three
        /// items visited from LineNo 1 fill rows 1 to 3 and leave LineNo at 4.
        /// </summary>
        void ShowStatementItem(StatementNoteEditControl.StatementItem item)
        {
            m_grid[LineNo, StatementNoteEditControl.COL_INDEX] = LineNo.ToString();

            // Only peripheral (Shuhen) storage shows the typemark; every other storage type leaves the type cell
            // empty.
            string typeString = string.Empty;
            if (Mileria.GXW3.Domain.Managed.Lang.CommentStorageType.Shuhen == item.Type)
            {
                typeString = StatementNoteEditControl.Typemark;
            }

            m_grid[LineNo, StatementNoteEditControl.COL_TYPE] = typeString;
            m_grid[LineNo, StatementNoteEditControl.COL_CAPTION] = item.GetCaption();
            // The unmodified statement is written first, so the cell is filled even when no modify
            // function is set or it returns the same text.
            m_grid[LineNo, StatementNoteEditControl.COL_STATEMENT] = item.Statement;

            if (null != m_modifyFunc)
            {
                string statement = m_modifyFunc.Invoke(item);
                // The item is edited only when the result differs, and the cell is then read back
                // from item.Statement, so the grid shows what the item holds after EditStatement.
                if( item.Statement != statement )
                {
                    item.EditStatement(statement);
                    m_grid[LineNo, StatementNoteEditControl.COL_STATEMENT] = item.Statement;
                }
            }

            // Runs for every shown item, whether or not its statement changed.
            ++LineNo;
        }

        /// <summary>
        /// Settable so a caller can choose the row the next item is written to.
        /// </summary>
        internal int LineNo { get; set; }
    }
}
