/*
 * Implements the settings grid's edit commands on a SettingGridControl: cut, copy, clear, paste,
 * row insert and row delete. Each method that changes cells or rows wraps its work in
 * BeginUpdate/EndUpdate, with EndUpdate in a finally block, so an early return or an exception
 * still closes the update. Cell edits first filter a SettingGridAccessModelList down to cells that
 * are visible, valid and editable, and only then write. Row commands shift rows by inserting and
 * removing the same number of rows, then refresh row numbers, colors and the selection through
 * LineProcessFinish. Clipboard data passes through TagFbClipboardControl.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The row commands and the apply-name helpers read m_gridControl.Selection when they run, so
    /// the selection must already be set before they are called.
    /// </summary>
    public class SettingGridSelectBase
    {
        /// <summary>
        /// グリッド
        /// </summary>
        protected TagFbSetting.Editor.SettingGridControl m_gridControl;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SettingGridSelectBase(TagFbSetting.Editor.SettingGridControl gridControl)
        {
            // The grid is stored without a null check, and every method dereferences it, so a null
            // grid fails only when it is first used.
            m_gridControl = gridControl;
        }
        /// <summary>
        /// グリッドを初期化する
        /// </summary>
        public void Initialize()
        {
            m_gridControl.Initialize();
        }
        /// <summary>
        /// 切り取りのチェック
        /// </summary>
        public virtual bool CheckEditCut(ISettingGridChecker gridChecker)
        {
            // Each of the four checks hands the same grid to the checker and returns its answer
            // unchanged; an override can add conditions for one command.
            return gridChecker.Check(m_gridControl);
        }
        /// <summary>
        /// 貼り付けのチェック
        /// </summary>
        public virtual bool CheckEditPaste(ISettingGridChecker gridChecker)
        {
            return gridChecker.Check(m_gridControl);
        }
        /// <summary>
        /// 行挿入のチェック
        /// </summary>
        public virtual bool CheckAddBeforeLine(ISettingGridChecker gridChecker)
        {
            return gridChecker.Check(m_gridControl);
        }
        /// <summary>
        /// 行削除のチェック
        /// </summary>
        public virtual bool CheckDeleteLine(ISettingGridChecker gridChecker)
        {
            return gridChecker.Check(m_gridControl);
        }
        /// <summary>
        /// 選択単位で切り取りを行う
        /// </summary>
        public virtual int EditCut(SettingGridAccessModelList settingGridAccessModelList)
        {
            try
            {
                // The clipboard data and the cut flag are set before the emptiness checks, so a
                // cut that clears nothing still leaves its data on the clipboard marked as cut.
                m_gridControl.BeginUpdate();

                // クリップボードにデータをセット
                TagFbClipboardControl.SetData(settingGridAccessModelList);

                // グリッドの切り取り状態に設定
                TagFbClipboardControl.GridCutOperation = true; // 切り取りでTRUE

                // 検索の条件
                SettingGridAccessModelStatus settingGridAccessModelStatus = new SettingGridAccessModelStatus() { Visible = true, AllowEditing = true };

                SettingGridAccessModelStatusSelect settingGridAccessModelStatusSelect = new SettingGridAccessModelStatusSelect() 
                { TargetVisible = true, TargetValid = true, TargetAllowEditing = true, Status = settingGridAccessModelStatus };
                // Returns 0 without touching any cell when no selected cell is visible, valid and
                // editable.
                if (settingGridAccessModelList.IsEmpty(settingGridAccessModelStatusSelect) == true) { return 0; }

                // 選択した範囲で値入力可能なセルが無かった場合は、切り取り処理終了
                if (settingGridAccessModelList.IsValueEmpty(settingGridAccessModelStatusSelect) == true) { return 0; }

                // グリッドデータ削除
                return DeleteGridData(settingGridAccessModelList);
            }
            finally
            {
                // Runs on every path out, including the early returns of 0.
                m_gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// 選択単位でコピーを行う
        /// </summary>
        public virtual void EditCopy(SettingGridAccessModelList settingGridAccessModelList)
        {
            // クリップボードにデータをセット
            TagFbClipboardControl.SetData(settingGridAccessModelList);
        }
        /// <summary>
        ///選択単位でクリアを行う
        /// </summary>
        public virtual int EditDelete()
        {
            try
            {
                m_gridControl.BeginUpdate();
                // Unlike EditCut, the cells come from the grid's current cell range rather than
                // from the caller, and nothing is put on the clipboard.
                SettingGridAccessModelList gridAccessModelList = m_gridControl.GetCellRangeData();

                // 検索の条件
                SettingGridAccessModelStatus settingGridAccessModelStatus = new SettingGridAccessModelStatus() { Visible = true, AllowEditing = true };

                SettingGridAccessModelStatusSelect settingGridAccessModelStatusSelect = new SettingGridAccessModelStatusSelect()
                { TargetVisible = true, TargetValid = true, TargetAllowEditing = true, Status = settingGridAccessModelStatus };
                if (gridAccessModelList.IsEmpty(settingGridAccessModelStatusSelect) == true) { return 0;}

                // 選択した範囲で値入力可能なセルが無かった場合は、削除処理終了
                if (gridAccessModelList.IsValueEmpty(settingGridAccessModelStatusSelect) == true) { return 0; }
                    
                // グリッドデータ削除
                return DeleteGridData(gridAccessModelList);
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// 行入力を行う
        /// </summary>
        public virtual int AddBeforeLine()
        {
            try
            {
                m_gridControl.BeginUpdate();

                // データがない行の場合は何も処理をしない
                if (m_gridControl.Selection.TopRow > m_gridControl.GetDataBottomRow())
                {
                    // The cursor still moves to column 1 of the top row even though nothing is
                    // inserted.
                    m_gridControl.SelectionGridCell(m_gridControl.Selection.TopRow, 1);
                    return 0;
                }

                // 行挿入
                int insertGridLineCount = AddGridLine(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow);

                // Selection.TopRow is read again after the insert; the refresh then selects column
                // 1 of that row. For a selection of rows 4 to 6, AddGridLine inserts 3 rows and
                // this method returns 3.
                LineProcessFinish(m_gridControl.Selection.TopRow);

                return insertGridLineCount;
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// 行削除を行う
        /// </summary>
        public virtual int DeleteLine()
        {
            try
            {
                m_gridControl.BeginUpdate();

                // データがない行の場合は何も処理をしない
                if (m_gridControl.Selection.TopRow > m_gridControl.GetDataBottomRow())
                {
                    // Same guard as AddBeforeLine: a selection that starts below the last data row
                    // only moves the cursor.
                    m_gridControl.SelectionGridCell(m_gridControl.Selection.TopRow, 1);
                    return 0;
                }

                // 行削除
                int deleteGridLineCount = DeleteGridLine(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow);

                LineProcessFinish(m_gridControl.Selection.TopRow);

                return deleteGridLineCount;
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// 適用した名前を参照元適用した名前に移動させる
        /// </summary>
        protected void MoveGridCellRangeApplyNameToRefererApplyName()
        {
            // Moves the apply names of the selected rows from column 9 into column 10 before
            // column 9 is cleared.
            m_gridControl.MoveGridApplyName(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow, 9, 10);

            // Peste前の各行の範囲のApplyNameは削除する
            // ここでApplyNameを削除しないと、ApplyNameが消えもしないし、現在のグリッドに入ってるApplyNameの順に
            // Peste後の各行にApplyNameが入ってしまう。なお、そのまま削除しないと、
            // さらにPesteを繰り返した際に、さらに、現在のApplyNameの順のPesteされて、
            // 「メモリ不足です。」の例外が発生する。
            m_gridControl.ClerGridApplyName(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow, 9);
        }

        /// <summary>
        /// 参照元適用した名前を適用した名前に移動させる
        /// </summary>
        protected void MoveGridCellRangeRefererApplyNameToApplyName(SettingGridAccessModelList gridAccessModelList)
        {
            // 現在のRefererApplyNameを持ち上げる
            m_gridControl.MoveGridApplyName(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow, 10, 9);

            // 参照元適用した名前を適用した名前に移動させる
            m_gridControl.SetGridApplyName(m_gridControl.Selection.TopRow, m_gridControl.Selection.BottomRow, 10, gridAccessModelList);
        }

        /// <summary>
        /// 貼り付ける
        /// </summary>
        protected int EditPaste(List<string> clipBoardData, SettingGridAccessModelList gridAccessModelList, out int changeBottomRow)
        {
            // Returns the number of cells written, and through changeBottomRow the highest grid
            // row written; both stay 0 when nothing is pasted.
            try
            {
                // Assigned first so the out parameter is set on every return path.
                changeBottomRow = 0;
                m_gridControl.BeginUpdate();
                SettingGridAccessModelList clipBoardGridAccessModelList = new SettingGridAccessModelList();
                // The clipboard lines become cells whose rows and columns are numbered from the
                // grid's current Row and Col; the matching loop below depends on this numbering.
                clipBoardGridAccessModelList.ConvertFromClipBoardData(clipBoardData, m_gridControl.Row, m_gridControl.Col);

                // 検索の条件
                SettingGridAccessModelStatus settingGridAccessModelStatus = new SettingGridAccessModelStatus() { Visible = true, Valid = true, AllowEditing = true };

                SettingGridAccessModelStatusSelect settingGridAccessModelStatusSelect = new SettingGridAccessModelStatusSelect()
                { TargetVisible = true, TargetValid = true, TargetAllowEditing = true, Status = settingGridAccessModelStatus };

                // The filter requires Visible, Valid and AllowEditing to be true, so hidden,
                // invalid and read-only cells are not pasted over.
                IEnumerable<SettingGridAccessModel> settingGridAccessModels = gridAccessModelList.SelectData(settingGridAccessModelStatusSelect);

                // 選択開始の行から貼り付けるクリップボードのデータの行数ぶん選択するための
                // グリッド側の行番号の配列を作成
                HashSet<int> gridAccessModelRowHashSet = new HashSet<int>();
                // Collects the distinct rows of the eligible cells and stops once there are as
                // many rows as clipboard lines, so a row removed by the filter does not use up a
                // clipboard line.
                foreach (SettingGridAccessModel gridAccessModel in settingGridAccessModels)
                {
                    gridAccessModelRowHashSet.Add(gridAccessModel.Row);
                    if (gridAccessModelRowHashSet.Count == clipBoardData.Count)
                    {
                        break;
                    }
                }

                SettingGridAccessModelList pasteDataGridAccessModelList = new SettingGridAccessModelList();
                // Clipboard row paired with each grid row. It starts at the current Row to match
                // the conversion above and advances once per grid row. Example: Row is 5, there
                // are two clipboard lines and row 6 is not eligible, so clipboard row 5 goes to
                // grid row 5 and clipboard row 6 goes to grid row 7.
                int clipBoardDataRowCount = m_gridControl.Row;

                foreach (int gridAccessModelRow in gridAccessModelRowHashSet)
                {
                    foreach (SettingGridAccessModel gridAccessModel in settingGridAccessModels.Where(x => x.Row == gridAccessModelRow))
                    {
                        // Cells are matched by column; a grid cell whose column has no clipboard
                        // value is left as it is.
                        SettingGridAccessModel pasteData = clipBoardGridAccessModelList.FirstOrDefault(x => x.Row == clipBoardDataRowCount && x.Col == gridAccessModel.Col);
                        if (pasteData != null)
                        {
                            // The written model takes the grid cell's row and column with the
                            // clipboard value, so the target is the eligible grid cell, not the
                            // clipboard position.
                            pasteDataGridAccessModelList.Add(new SettingGridAccessModel() { Row = gridAccessModel.Row, Col = gridAccessModel.Col, Value = pasteData.Value });
                        }
                    }
                    clipBoardDataRowCount++;
                }

                if(0 < pasteDataGridAccessModelList.Count)
                {
                    EditPasteDisp(pasteDataGridAccessModelList);
                    // FindMax yields the cell with the largest Row, and that row becomes
                    // changeBottomRow.
                    changeBottomRow = pasteDataGridAccessModelList.FindMax(c => c.Row).Row;
                }
                return pasteDataGridAccessModelList.Count;
            }
            finally
            {
                m_gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// グリッドデータ削除
        /// </summary>
        protected int DeleteGridData(SettingGridAccessModelList settingGridAccessModelList)
        {
            // Uses the same visible, valid and editable filter as EditPaste, so only those cells
            // are blanked.
            SettingGridAccessModelStatus settingGridAccessModelStatus = new SettingGridAccessModelStatus() { Visible = true, Valid = true, AllowEditing = true };
            SettingGridAccessModelStatusSelect settingGridAccessModelStatusSelect = new SettingGridAccessModelStatusSelect()
            { TargetVisible = true, TargetValid = true, TargetAllowEditing = true, Status = settingGridAccessModelStatus };
            IEnumerable<SettingGridAccessModel> deleteDataGridAccessModelList = settingGridAccessModelList.SelectData(settingGridAccessModelStatusSelect);

            foreach (SettingGridAccessModel deleteDataGridAccessModel in deleteDataGridAccessModelList)
            {
                // Each cell gets empty text and its color reset, and its row's apply name is
                // cleared; a row with several cells has its apply name cleared once per cell.
                m_gridControl.SetCellText(deleteDataGridAccessModel.Row, deleteDataGridAccessModel.Col, string.Empty, 0);
                m_gridControl.ResetCellColor(deleteDataGridAccessModel.Row, deleteDataGridAccessModel.Col);
                m_gridControl.ClearGridApplyName(deleteDataGridAccessModel.Row);
            }

            // Count() enumerates the filtered sequence again to get the number of cells cleared.
            return deleteDataGridAccessModelList.Count();
        }
        /// <summary>
        /// 行入力
        /// </summary>
        protected int AddGridLine(int topRow, int bottomRow, bool beforeLine = true)
        {
            // 行を挿入し、末尾からはみ出した行を削除
            m_gridControl.InsertGridLine(topRow, bottomRow - topRow + 1, beforeLine);
            // Removes at row 1001 as many rows as were inserted, trimming the rows pushed past
            // that point; for rows 3 to 5, both counts are 3.
            m_gridControl.RemoveGridLine(1001, bottomRow - topRow + 1);

            return bottomRow - topRow + 1;
        }
        /// <summary>
        /// グリッド行を削除（追加）
        /// </summary>
        protected int DeleteGridLine(int topRow, int bottomRow)
        {
            // 削除した行が無くなった行の下に入るように行を追加、元の行を削除
            m_gridControl.InsertGridLine(1001, bottomRow - topRow + 1, true);
            // Blank rows are added at row 1001 before the selected rows are removed, so rows below
            // the selection move up and the number of rows stays level; the insert uses row
            // numbers from before the removal.
            m_gridControl.RemoveGridLine(topRow, bottomRow - topRow + 1);

            return bottomRow - topRow + 1;
        }

        /// <summary>
        /// 行入出力終了処理
        /// </summary>
        protected void LineProcessFinish(int row)
        {
            // 行No列に値を設定
            m_gridControl.UpdateRowNoColumn();

            // アドレス割付行に値を設定
            m_gridControl.UpdateAddressAllocationColumns();

            // セルの色、入力可能行を更新
            m_gridControl.UpdateColorAndInputRows();

            // グリッドの先頭データを選択状態に設定
            m_gridControl.SelectionGridCell(row, 1);
        }
        /// <summary>
        /// EditPaste処理の描画処理
        /// </summary>
        private void EditPasteDisp(SettingGridAccessModelList pasteDataGridAccessModelList)
        {
            //--------------
            // 値のセット
            //--------------

            // グリッドにデータ設定する
            m_gridControl.SetCellData(pasteDataGridAccessModelList);

            // 対象列に変更が発生した場合はセルの色を再設定する
            foreach (SettingGridAccessModel gridAccessModel in pasteDataGridAccessModelList)
            {
                // Only columns 1, 2 and 8 get their color reset; other pasted columns keep their
                // current color.
                if (1 == gridAccessModel.Col ||
                    2 == gridAccessModel.Col ||
                    8 == gridAccessModel.Col)
                {
                    m_gridControl.ResetCellColor(gridAccessModel.Row, gridAccessModel.Col);
                }

                // The row's apply name is cleared for every pasted cell, whatever its column.
                m_gridControl.ClearGridApplyName(gridAccessModel.Row);
            }
        }
    }
}
