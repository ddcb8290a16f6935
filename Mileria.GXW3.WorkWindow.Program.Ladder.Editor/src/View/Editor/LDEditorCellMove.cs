/*
 * Turns cursor-movement commands into moves of the grid's current cell in a ladder editor grid,
 * with special cases for title, header, bookmark, note and statement-type cells. CellMove wraps
 * each command in a grid BeginUpdate/EndUpdate pair and hands it to one private handler per arrow
 * key, either plain or with the selection extended. The handlers find the nearest shown row above
 * or below through GetBeforeShownCell and GetNextShownCell, which skip closed rows and, in a
 * comparison view, matching rows. They then wrap to that row at a column that depends on the row
 * type. SelectedCellsClear and GetSeletcedGridRangeInfo deselect the bounding box of the current
 * selection before the plain moves.
 */
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Implements IMoveCellCommand. Besides three readonly index constants, its only state is the
    /// two public properties, which every handler reads on each call.
    /// </summary>
    class LDEditorCellMove : View.Editor.Command.IF.IMoveCellCommand
    {
        /// <summary>
        /// Column Title Cell
        /// </summary>
        /// <remarks>
        /// 定数宣言のインスタンス化
        /// </remarks>
        private readonly int ROW_TITLE_CELL = 0;
        /// <summary>
        /// 先頭セル位置
        /// </summary>
        private readonly int ROW_FIRST_CELL = 1;

        /// <summary>
        /// Column index of the bookmark column. In an unsynchronized left-right split view, plain
        /// moves that start on or land on this column end with a step to the right. A shifted left
        /// move from it always extends right instead.
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;

        /// <summary>
        /// Both properties start null. A caller must assign CurrentCell and EditorGridModel before
        /// CellMove, because every handler dereferences them.
        /// </summary>
        public LDEditorCellMove()
        {
            CurrentCell = null;
            EditorGridModel = null;
        }

        public void CellMove(View.Editor.Command.IF.MOVE_DERECTION direction)
        {

            // The try/finally means a throwing handler or an unknown direction still ends the grid
            // update and forces a repaint.
            try
            {
                this.CurrentCell.Grid.BeginUpdate();

                // A null EditorGridModel is reported as an LDSystemException with
                // PROGRAMMING_ERROR instead of failing later inside a handler.
                if (this.CurrentCell == null || this.EditorGridModel == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // Each plain arrow key and its selection-extending counterpart has its own
                // handler. END and HOME and their selected forms are handled inline and stay in
                // the current row.
                switch (direction)
                {
                    case Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF.MOVE_DERECTION.RIGHT:
                        this.MoveRight();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.SELECTED_RIGHT:
                        this.MoveRightShift();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.LEFT:
                        this.MoveLeft();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.SELECTED_LEFT:
                        this.MoveLeftShift();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.UP:
                        this.MoveUp();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.DOWN:
                        this.MoveDown();
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.END:
                        // END jumps to the column whose index equals GetColCount, which the
                        // handlers treat as the row's last column.
                        this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.ScrollInView);
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.HOME:
                        // HOME jumps to COL_POINTER_CELL, the column that MoveLeft and
                        // MoveLeftShift treat as the left edge for wrapping to the previous row.
                        this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, LadderEditorDefine.COL_POINTER_CELL, GridSetCurrentCellOptions.ScrollInView);
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.SELECTED_END:
                        // The SelectCell option, followed by a zero-step Move with its third
                        // argument true, extends the selection to the target instead of only
                        // moving the cursor. The shifted handlers use the same pair when they
                        // wrap.
                        this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.SelectCell | GridSetCurrentCellOptions.ScrollInView);
                        this.CurrentCell.Move(GridDirectionType.None, 0, true);
                        break;
                    case View.Editor.Command.IF.MOVE_DERECTION.SELECTED_HOME:
                        this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, LadderEditorDefine.COL_POINTER_CELL, GridSetCurrentCellOptions.SelectCell | GridSetCurrentCellOptions.ScrollInView);
                        this.CurrentCell.Move(GridDirectionType.None, 0, true);
                        break;
                    default:
                        // Any other direction value is reported as a programming error; the
                        // finally block still ends the update.
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            finally
            {
                this.CurrentCell.Grid.EndUpdate();
                this.CurrentCell.Grid.Invalidate();
            }
        }

        /// <summary>
        /// Returns a single cell range covering every selected range. The local named left collects
        /// the smallest Top, top the smallest Left, bottom the largest Right, and right the largest
        /// Bottom. Example: ranges of rows 3–5 by columns 2–4 and rows 4–8 by columns 1–3 give
        /// Cells(3, 1, 8, 4).
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridRangeInfo GetSeletcedGridRangeInfo()
        {
            // Seeds the four extremes from the active range. The loop then widens them over every
            // range in the list, so disjoint selections are all covered.
            int left = this.CurrentCell.Grid.Selections.Ranges.ActiveRange.Top;
            int top = this.CurrentCell.Grid.Selections.Ranges.ActiveRange.Left;
            int bottom = this.CurrentCell.Grid.Selections.Ranges.ActiveRange.Right;
            int right = this.CurrentCell.Grid.Selections.Ranges.ActiveRange.Bottom;

            GridRangeInfoList rangeControl = this.CurrentCell.Grid.Selections.Ranges;
            for (int i = 0; i < rangeControl.Count; i++)
            {
                if (rangeControl[i].Top < left)
                    left = rangeControl[i].Top;
                if (rangeControl[i].Left < top)
                    top = rangeControl[i].Left;
                if (rangeControl[i].Right > bottom)
                    bottom = rangeControl[i].Right;
                if (rangeControl[i].Bottom > right)
                    right = rangeControl[i].Bottom;
            }

            // Cells takes top row, left column, bottom row and right column. The arguments here
            // are therefore the smallest row, smallest column, largest row and largest column
            // gathered above.
            GridRangeInfo allRange = GridRangeInfo.Cells(left, top, right, bottom);

            return allRange;
        }

        /// <summary>
        /// Plain right-arrow handler. At the last column, or from a StatementViewCell,
        /// NoteViewCell, PIStatementViewCell, McNameViewCell or IstViewCell, the cursor wraps to
        /// the next shown row. It lands on that row's last column if the row is a note row,
        /// otherwise on COL_BUS_LINE_RIGHT.
        /// </summary>
        private void MoveRight()
        {
            // On the title row, or when the current cell uses a combo box renderer, the key is
            // ignored.
            if (this.ROW_TITLE_CELL == this.CurrentCell.RowIndex || this.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                return;
            }

            //選択領域の枠内の消去を行う。
            SelectedCellsClear();

            LDEditorGridControl control = (LDEditorGridControl)this.CurrentCell.Grid;
            int nextShowIndex;

            // GetNextShownCell returns the current row when no shown row follows. The comparisons
            // below rely on this to detect the bottom.
            nextShowIndex = this.GetNextShownCell(this.CurrentCell.RowIndex + 1, control);

            // Example: with GetColCount 20, the cursor at row 5 column 20 and rows 6–7 closed,
            // nextShowIndex is 8, so the cursor lands on row 8.
            if (this.EditorGridModel.GetColCount() == this.CurrentCell.ColIndex && nextShowIndex != this.CurrentCell.RowIndex)
            {

                if (this.isExistNoteCell(nextShowIndex) == true)
                {
                    //注釈行
                    this.CurrentCell.MoveTo(nextShowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.ScrollInView);
                }
                else
                {
                    //Label行
                    this.CurrentCell.MoveTo(nextShowIndex, LadderEditorDefine.COL_BUS_LINE_RIGHT, GridSetCurrentCellOptions.ScrollInView);
                }
            }
            else if (this.EditorGridModel.GetColCount() != this.CurrentCell.ColIndex || nextShowIndex != this.CurrentCell.RowIndex)
            {
                // Reached only when the cursor is not on the last column, so the last column of
                // the last shown row ignores the key. A header cell steps two columns right.
                if (this.CurrentCell.Renderer is GridHeaderCellRenderer)
                {
                    this.CurrentCell.MoveRight(2);
                    return;
                }
                bool moveFlag = false;
                LDEditorGridControl myControl = (LDEditorGridControl)this.CurrentCell.Grid;
                // Detects an unsynchronized left-right split by walking two parents up from the
                // grid. MoveLeft, MoveUp and MoveDown repeat the same test.
                if (myControl.Parent is LDEditorSplitterControl && myControl.Parent.Parent is LDEditorControl) {
                    LDEditorControl parentControl = myControl.Parent.Parent as LDEditorControl;
                    if (parentControl.IsLeftRightSplit() && !parentControl.IsLeftRightSynchronized) {// 左右分割画面の場合
                        moveFlag = true; // SelectCellが不要表示になるのが表示されないようにフラグを立てる。
                    }
                }

                if (true == moveFlag && COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                    this.CurrentCell.MoveRight(2);
                    return;
                }

                LadderViewCell.ViewCell viewCell = this.CurrentCell.Renderer.CurrentStyle.CellValue as LadderViewCell.ViewCell;

                // まだ、構造体等への変換が行われていない場合、CellValueは存在しないのでnullが返却できる。
                if (viewCell == null)
                {
                    this.CurrentCell.MoveRight();
                    return;
                }

                // From these cell types the cursor does not step a column but goes straight to the
                // next shown row. If none follows, nextShowIndex equals the current row, so the
                // cursor moves within its own row to the column chosen below.
                if (viewCell is LadderViewCell.StatementViewCell ||
                    viewCell is LadderViewCell.NoteViewCell ||
                    viewCell is LadderViewCell.PIStatementViewCell ||
                    viewCell is LadderViewCell.McNameViewCell ||
                    viewCell is LadderViewCell.IstViewCell)
                {
                    if (this.isExistNoteCell(nextShowIndex) == true)
                    {
                        //注釈行
                        this.CurrentCell.MoveTo(nextShowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.ScrollInView);
                    }
                    else
                    {
                        //Label行
                        this.CurrentCell.MoveTo(nextShowIndex, LadderEditorDefine.COL_BUS_LINE_RIGHT, GridSetCurrentCellOptions.ScrollInView);
                    }
                }
                else
                {
                    this.CurrentCell.MoveRight();
                }
            }
        }

        /// <summary>
        /// Plain left-arrow handler. At or left of COL_POINTER_CELL, or from a StatementViewCell,
        /// NoteViewCell or PIStatementViewCell, the cursor wraps to the last column of the previous
        /// shown row, whatever that row's type. Header cells, and the bookmark column in an
        /// unsynchronized split view, step one column right instead.
        /// </summary>
        private void MoveLeft()
        {

            if (this.ROW_TITLE_CELL == this.CurrentCell.RowIndex || this.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                return;
            }

            //選択領域の枠内の消去を行う。
            SelectedCellsClear();

            LDEditorGridControl control = (LDEditorGridControl)this.CurrentCell.Grid;
            int beforShowIndex;
            // GetBeforeShownCell returns the current row when no shown row lies above, so RowIndex
            // greater than beforShowIndex means one exists. Example: cursor on row 9 with rows 7–8
            // closed gives 6.
            beforShowIndex = this.GetBeforeShownCell(this.CurrentCell.RowIndex - 1, control);


            // 行位置に注釈行が存在する場合の、ＬＥＦＴキーの動作
            if (this.CurrentCell.ColIndex <= LadderEditorDefine.COL_POINTER_CELL && this.CurrentCell.RowIndex > beforShowIndex)
            {

                this.CurrentCell.MoveTo(beforShowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.ScrollInView);

            }
            else
            {
                if (this.CurrentCell.Renderer is GridHeaderCellRenderer)
                {
                    this.CurrentCell.MoveRight();
                    return;
                }
                bool moveFlag = false;
                LDEditorGridControl myControl = (LDEditorGridControl)this.CurrentCell.Grid;
                if (myControl.Parent is LDEditorSplitterControl && myControl.Parent.Parent is LDEditorControl) {
                    LDEditorControl parentControl = myControl.Parent.Parent as LDEditorControl;
                    if (parentControl.IsLeftRightSplit() && !parentControl.IsLeftRightSynchronized) {// 左右分割画面の場合
                        moveFlag = true; // SelectCellが不要表示になるのが表示されないようにフラグを立てる。
                    }
                }

                if (true == moveFlag && COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                    this.CurrentCell.MoveRight();
                    return;
                }

                LadderViewCell.ViewCell viewCell = this.CurrentCell.Renderer.CurrentStyle.CellValue as LadderViewCell.ViewCell;

                // まだ、構造体等への変換が行われていない場合、CellValueは存在しないのでnullが返却できる。
                if (viewCell == null)
                {
                    this.CurrentCell.MoveLeft();
                    return;
                }

                // 宣言行 or 注釈行 or PI命令行の場合、注釈行が存在したら注釈行へ
                bool moveNote = false;
                if (viewCell is Model.GridModel.LadderViewCell.StatementViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.NoteViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.PIStatementViewCell)
                {
                    moveNote = true;
                }
                // With no shown row above, the type-based wrap is cancelled and the cursor moves
                // one column left within its row.
                if (beforShowIndex == this.CurrentCell.RowIndex)
                {
                    moveNote = false;
                }
                if (moveNote)
                {   //注釈行
                    this.CurrentCell.MoveTo(beforShowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.ScrollInView);
                }
                else
                {   //Label行
                    // In the unsynchronized split view, the left step runs inside its own
                    // BeginUpdate, nested in the one CellMove opened. If it lands on the bookmark
                    // column, the bounding selection is deselected and the cursor steps back
                    // right, ending one column right of the bookmark column.
                    if (true == moveFlag) {

                        try {
                            this.CurrentCell.Grid.BeginUpdate();
                            this.CurrentCell.MoveLeft();
                            if (COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                                GridRangeInfo selectRange = GetSeletcedGridRangeInfo();
                                // 見た目はTrue、つまり行を選択しているが、本来はFalseにしないと右矢印キーが動かない
                                this.CurrentCell.Grid.Selections.SelectRange(selectRange,false);

                                this.CurrentCell.MoveRight();// 現在位置を実際に更新しとく
                            }
                        }
                        finally {
                            this.CurrentCell.Grid.EndUpdate();
                        }
                        return;
                    }
                    this.CurrentCell.MoveLeft();
                }
            }
        }

        /// <summary>
        /// Shift+left handler. It extends the selection one column left, or, with a shown row
        /// above, from a StatementViewCell or at or left of COL_POINTER_CELL, extends it to the
        /// last column of that row. Header cells at or left of COL_BUS_LINE_RIGHT are left alone.
        /// </summary>
        private void MoveLeftShift()
        {
            if (this.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                return;
            }

            // Looked up before the renderer checks because both the statement case and the
            // pointer-column case below need it.
            int beforShowIndex = this.GetBeforeShownCell(this.CurrentCell.RowIndex - 1, this.CurrentCell.Grid as LDEditorGridControl);

            bool moveFlag = false;

            /* ピボット指示子のヘッダセル選択を抑止 */
            if (CurrentCell.Renderer is GridHeaderCellRenderer && CurrentCell.ColIndex <= LadderEditorDefine.COL_BUS_LINE_RIGHT)
            {
                return;
            }

            if (this.CurrentCell.Renderer is GridHeaderCellRenderer)
            {
                moveFlag = false;
            }
            else
            {
                // This applies in every view, unlike the plain handlers, which only divert the
                // bookmark column in an unsynchronized split view.
                if (COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                    this.CurrentCell.MoveRight(1, true);
                    return;
                }

                LadderViewCell.ViewCell viewCell = this.CurrentCell.Renderer.CurrentStyle.CellValue as LadderViewCell.ViewCell;
                // On the first shown row beforShowIndex equals RowIndex, so no wrap happens and
                // the selection extends one column left.
                if (beforShowIndex != this.CurrentCell.RowIndex)
                {
                    if (viewCell is Model.GridModel.LadderViewCell.StatementViewCell)
                    {
                        moveFlag = true;
                    }
                    else if (this.CurrentCell.ColIndex <= LadderEditorDefine.COL_POINTER_CELL)
                    {
                        moveFlag = true;
                    }
                }
            }

            if (moveFlag)
            {
                // SelectCell plus the zero-step Move with its third argument true extends the
                // existing selection up to the previous row's last column.
                this.CurrentCell.MoveTo(beforShowIndex, this.EditorGridModel.GetColCount(), GridSetCurrentCellOptions.SelectCell | GridSetCurrentCellOptions.ScrollInView);
                this.CurrentCell.Move(GridDirectionType.None, 0, true);
            }
            else
            {
                this.CurrentCell.MoveLeft(1, true);
            }
        }

        /// <summary>
        /// Shift+right handler. At the last column with a shown row below, or from a
        /// StatementViewCell, PIStatementViewCell, NoteViewCell, IstViewCell or McNameViewCell, it
        /// extends the selection to COL_BUS_LINE_RIGHT of the next shown row. Otherwise it extends
        /// one column right; a header cell on the last column is left alone.
        /// </summary>
        private void MoveRightShift()
        {
            if (this.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                return;
            }

            int nextShowIndex = this.GetNextShownCell(this.CurrentCell.RowIndex + 1, this.CurrentCell.Grid as LDEditorGridControl);

            bool moveFlag = false;

            /* ピボット指示子のヘッダセル選択を抑止 */
            if (CurrentCell.Renderer is GridHeaderCellRenderer && this.EditorGridModel.GetColCount() == this.CurrentCell.ColIndex)
            {
                return;
            }

            // Example: with last column 20 and the cursor at row 4 column 20, a shown row 5 sets
            // the flag. On the last shown row nextShowIndex equals RowIndex, so this test fails.
            if (this.EditorGridModel.GetColCount() == this.CurrentCell.ColIndex && this.CurrentCell.RowIndex < nextShowIndex)
            {
                moveFlag = true;
            }
            else if (this.CurrentCell.Renderer is GridHeaderCellRenderer)
            {
                moveFlag = false;
            }
            else
            {
                LadderViewCell.ViewCell viewCell = this.CurrentCell.Renderer.CurrentStyle.CellValue as LadderViewCell.ViewCell;
                if (viewCell is Model.GridModel.LadderViewCell.StatementViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.PIStatementViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.NoteViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.IstViewCell ||
                    viewCell is Model.GridModel.LadderViewCell.McNameViewCell)
                {
                    moveFlag = true;
                }
                // On the last shown row the type-based wrap is cancelled and the plain one-column
                // extension applies.
                if (nextShowIndex == this.CurrentCell.RowIndex)
                {
                    moveFlag = false;
                }
            }

            if (moveFlag)
            {
                this.CurrentCell.MoveTo(nextShowIndex, LadderEditorDefine.COL_BUS_LINE_RIGHT, GridSetCurrentCellOptions.SelectCell | GridSetCurrentCellOptions.ScrollInView);
                this.CurrentCell.Move(GridDirectionType.None, 0, true);
            }
            else
            {
                this.CurrentCell.MoveRight(1, true);
            }
        }

        /// <summary>
        /// Plain up-arrow handler; the title row and the first data row block the move. From a
        /// header cell, or from the bookmark column in an unsynchronized split view, the move and
        /// the deselection of the bounding selection run inside an update block, and the cursor
        /// then steps one column right. Elsewhere the selection is cleared and the grid moves up
        /// one row.
        /// </summary>
        private void MoveUp()
        {
            if (this.ROW_TITLE_CELL == this.CurrentCell.RowIndex || this.CurrentCell.Renderer is GridComboBoxCellRenderer || this.ROW_FIRST_CELL == this.CurrentCell.RowIndex)
            {
                return;
            }

            LDEditorGridControl gridControl = (LDEditorGridControl)this.CurrentCell.Grid;
            bool moveFlag = false;
            if (gridControl.Parent is LDEditorSplitterControl && gridControl.Parent.Parent is LDEditorControl) {
                LDEditorControl parentControl = gridControl.Parent.Parent as LDEditorControl;
                if (parentControl.IsLeftRightSplit() && !parentControl.IsLeftRightSynchronized) {// 左右分割画面の場合
                    moveFlag = true; // SelectCellが不要表示になるのが表示されないようにフラグを立てる。
                }
            }

            // Deselecting inside BeginUpdate/EndUpdate keeps the intermediate state from being
            // painted. The step right runs only after EndUpdate.
            if (this.CurrentCell.Renderer is GridHeaderCellRenderer)             {
                try {
                    this.CurrentCell.Grid.BeginUpdate();
                    this.CurrentCell.MoveUp();
                    GridRangeInfo selectRange = GetSeletcedGridRangeInfo();
                    this.CurrentCell.Grid.Selections.SelectRange(selectRange,false);
                }
                finally {
                    this.CurrentCell.Grid.EndUpdate();
                }
                this.CurrentCell.MoveRight();
                return;
            }
            else if (true == moveFlag && COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                try {
                    this.CurrentCell.Grid.BeginUpdate();
                    this.CurrentCell.MoveUp();
                    GridRangeInfo selectRange = GetSeletcedGridRangeInfo();
                    this.CurrentCell.Grid.Selections.SelectRange(selectRange,false);
                }
                finally {
                    this.CurrentCell.Grid.EndUpdate();
                }
                this.CurrentCell.MoveRight();
                return;
            }

            //選択領域の枠内の消去を行う。
            SelectedCellsClear();
            this.CurrentCell.MoveUp();
        }

        /// <summary>
        /// Plain down-arrow handler, the mirror of MoveUp. The bottom boundary is the model's row
        /// count for this grid's view model; in a comparison model, the adapter's blank rows are
        /// added.
        /// </summary>
        private void MoveDown()
        {
            LDEditorGridControl control = (LDEditorGridControl)this.CurrentCell.Grid;
            if (this.ROW_TITLE_CELL == this.CurrentCell.RowIndex || this.CurrentCell.Renderer is GridComboBoxCellRenderer)
            {
                return;
            }

            if (this.EditorGridModel is LDEditorGridModelComparison)
            {
                // Example: 30 model rows plus 4 blank rows in the comparison adapter make row 34
                // the last row, where the key does nothing.
                int rowNum = (this.EditorGridModel.PlatformAdapter as Model.PlatformAdapterComparison).BlankRowCount;
                if ((this.EditorGridModel.GetRowCount(this.EditorGridModel.GetLadderViewModel(control.LDEditorGridControlID)) + rowNum == this.CurrentCell.RowIndex))
                {
                    return;
                }
            }
            else
            {
                if (this.EditorGridModel.GetRowCount(this.EditorGridModel.GetLadderViewModel(control.LDEditorGridControlID)) == this.CurrentCell.RowIndex)
                {
                    return;
                }
            }

            bool moveFlag = false;
            LDEditorGridControl myControl = (LDEditorGridControl)this.CurrentCell.Grid;
            if (myControl.Parent is LDEditorSplitterControl && myControl.Parent.Parent is LDEditorControl) {
                LDEditorControl parentControl = myControl.Parent.Parent as LDEditorControl;
                if (parentControl.IsLeftRightSplit() && !parentControl.IsLeftRightSynchronized) {// 左右分割画面の場合
                    moveFlag = true; // SelectCellが不要表示になるのが表示されないようにフラグを立てる。
                }
            }

            // Same header and bookmark handling as MoveUp, with MoveDown as the step.
            if (this.CurrentCell.Renderer is GridHeaderCellRenderer)
            {
                try {
                    this.CurrentCell.Grid.BeginUpdate();
                    this.CurrentCell.MoveDown();
                    GridRangeInfo selectRange = GetSeletcedGridRangeInfo();
                    this.CurrentCell.Grid.Selections.SelectRange(selectRange,false);
                }
                finally {
                    this.CurrentCell.Grid.EndUpdate();
                }
 
                this.CurrentCell.MoveRight();
                return;
            }
            else if (true == moveFlag && COL_BOOKMARKCELL == this.CurrentCell.ColIndex) {
                try {
                    this.CurrentCell.Grid.BeginUpdate();
                    this.CurrentCell.MoveDown();
                    GridRangeInfo selectRange = GetSeletcedGridRangeInfo();
                    this.CurrentCell.Grid.Selections.SelectRange(selectRange,false);
                }
                finally {
                    this.CurrentCell.Grid.EndUpdate();
                }

                this.CurrentCell.MoveRight();
                return;
            }

            //選択領域の枠内の消去を行う。
            SelectedCellsClear();
            this.CurrentCell.MoveDown();
        }

        /// <summary>
        /// Decides whether a row is a note row by scanning from column GetColCount down to column
        /// 0. Hidden cells and cells without a ViewCell value are skipped, and the first other
        /// ViewCell settles the result, which is true only for NoteCellKey. Any exception during
        /// the scan yields false.
        /// </summary>
        private bool isExistNoteCell(int rowIndex)
        {
            bool isNoteCellFlag = false;

            try
            {
                LDEditorGridControl control = (LDEditorGridControl)this.CurrentCell.Grid;

                // 注釈行のチェック
                for (int colIndex = this.EditorGridModel.GetColCount(); 0 <= colIndex; colIndex--)
                {
                    object cellValue = control[rowIndex, colIndex].CellValue;
                    if (cellValue != null && cellValue is LadderViewCell.ViewCell)
                    {
                        LadderViewCell.LadderViewCellCommon.ViewCellKey key = ((LadderViewCell.ViewCell)cellValue).RendererKey;

                        if (LadderViewCell.LadderViewCellCommon.ViewCellKey.HiddenCellKey == key)
                        {
                            continue;
                        }

                        // 注釈行
                        if (LadderViewCell.LadderViewCellCommon.ViewCellKey.NoteCellKey == key)
                        {
                            isNoteCellFlag = true;
                            break;
                        }
                        // A visible cell of any other kind ends the scan, so a note cell further
                        // left does not count.
                        break;
                    }
                }
            }
            catch
            {
                isNoteCellFlag = false;
            }
            return isNoteCellFlag;
        }

        /// <summary>
        /// Finds the first shown row from rowStartIndex up to the last row. Closed rows are
        /// skipped, and in a comparison model shown by LDEditorControlComparison, rows reported by
        /// IsMachingGridRow are skipped too. With no such row it returns rowStartIndex minus 1, the
        /// caller's current row, since callers pass RowIndex plus 1. Example: start 11 with rows
        /// 11–12 closed returns 13; if every row from 11 on is closed, it returns 10.
        /// </summary>
        private int GetNextShownCell(int rowStartIndex, LDEditorGridControl ldControl)
        {
            int nextShowIndex = rowStartIndex;
            bool cellFlag = false;
            int cellRowCount = 0;
            // Both conditions must hold. A comparison model inside any other parent takes the
            // plain branch, whose upper bound leaves out the blank rows.
            if (this.EditorGridModel is LDEditorGridModelComparison && ldControl.Parent.Parent is LDEditorControlComparison)
            {
                cellRowCount = this.EditorGridModel.GetRowCount(this.EditorGridModel.GetLadderViewModel(ldControl.LDEditorGridControlID));
                // The comparison adapter's blank rows extend the scan's upper bound, matching the
                // bottom limit MoveDown uses.
                cellRowCount += (this.EditorGridModel.PlatformAdapter as Model.PlatformAdapterComparison).BlankRowCount;
                for (int i = rowStartIndex; i <= cellRowCount; i++)
                {
                    if (this.EditorGridModel.IsCloseRow(i))
                    {
                        continue;
                    }
                    // 対比画面ではデータ差異・一致の行を除外する
                    if (((LDEditorControlComparison)ldControl.Parent.Parent).IsMachingGridRow(i))
                    {
                        continue;
                    }

                    cellFlag = true;
                    nextShowIndex = i;
                    break;
                }

            }
            else
            {

                cellRowCount = this.EditorGridModel.GetRowCount(this.EditorGridModel.GetLadderViewModel(ldControl.LDEditorGridControlID));

                for (int i = rowStartIndex; i <= cellRowCount; i++)
                {
                    if (this.EditorGridModel.IsCloseRow(i))
                    {
                        continue;
                    }

                    cellFlag = true;
                    nextShowIndex = i;
                    break;
                }
            }

            // 対象の行がなかったら元に戻しておく
            if (false == cellFlag)
            {
                nextShowIndex = rowStartIndex - 1;
            }
            return nextShowIndex;
        }

        /// <summary>
        /// Mirror of GetNextShownCell. It scans downward from rowStartIndex to ROW_FIRST_CELL with
        /// the same skips, and with no shown row returns rowStartIndex plus 1, the caller's current
        /// row. Example: start 8 with rows 8 and 7 closed returns 6.
        /// </summary>
        private int GetBeforeShownCell(int rowStartIndex, LDEditorGridControl ldControl)
        {
            int prevShowIndex = rowStartIndex;
            bool cellFlag = false;

            // The comparison skip needs both the comparison model and an LDEditorControlComparison
            // two parents up, as in GetNextShownCell.
            if (this.EditorGridModel is LDEditorGridModelComparison && ldControl.Parent.Parent is LDEditorControlComparison)
            {
                for (int i = rowStartIndex; i >= ROW_FIRST_CELL; i--)
                {
                    if (this.EditorGridModel.IsCloseRow(i))
                    {
                        continue;

                    }

                    // 対比画面ではデータ差異・一致の行を除外する
                    if (((LDEditorControlComparison)ldControl.Parent.Parent).IsMachingGridRow(i))
                    {
                        continue;
                    }

                    cellFlag = true;
                    prevShowIndex = i;
                    break;
                }
            }
            else
            {
                for (int i = rowStartIndex; i >= ROW_FIRST_CELL; i--)
                {
                    if (this.EditorGridModel.IsCloseRow(i))
                    {
                        continue;
                    }

                    cellFlag = true;
                    prevShowIndex = i;
                    break;
                }

            }
            // 対象の行がなかったら元に戻しておく
            if (false == cellFlag)
            {
                prevShowIndex = rowStartIndex + 1;
            }

            return prevShowIndex;
        }

        /// <summary>
        /// Deselects the bounding box of all selected ranges, unless the selection is a single
        /// one-by-one cell range, which stays as it is. The plain handlers call this before moving
        /// so a multi-cell selection does not remain highlighted.
        /// </summary>
        private void SelectedCellsClear()
        {
            GridRangeInfoList selectRanges = this.CurrentCell.Grid.Selections.Ranges;
            if (1 == selectRanges.Count && selectRanges.ActiveRange.IsCells
                && 1 == selectRanges.ActiveRange.Height && 1 == selectRanges.ActiveRange.Width)
            {
                return;
            }

            // Passing false to SelectRange deselects the range. Using the bounding box also covers
            // gaps between disjoint ranges.
            GridRangeInfo selectRange = this.GetSeletcedGridRangeInfo();
            this.CurrentCell.Grid.Selections.SelectRange(selectRange, false);
        }

        /// <summary>
        /// The grid's current cell, which every handler reads and moves. The handlers cast its Grid
        /// to LDEditorGridControl.
        /// </summary>
        public GridCurrentCell CurrentCell { get; set; }
        /// <summary>
        /// Supplies the column count, row counts, closed-row state and, for comparison models, the
        /// platform adapter with its blank row count.
        /// </summary>
        public LDEditorGridModel EditorGridModel { get; set; }

    }
}
