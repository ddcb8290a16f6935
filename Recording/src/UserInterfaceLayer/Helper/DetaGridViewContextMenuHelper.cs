/*
 * Makes a right mouse click move a DataGridView's selection to the clicked spot. The top-left
 * header cell selects everything, a row header selects its row, and a body cell selects that cell;
 * column headers leave the selection as it is. Nothing changes for null arguments, for any other
 * button, or while the current cell is being edited.
 */
using System.Windows.Forms;

using AppResource = Recording.Properties.UIResources;
using AppMessage = Recording.Properties.UIMessages;

namespace Recording.UserInterfaceLayer.Helper
{
    /// <summary>
    /// コンテキストメニュー処理をサポートするヘルパー
    /// </summary>
    internal static class DetaGridViewContextMenuHelper
    {
        /// <summary>
        /// 右クリックされた場合は、セル選択の内部状態をクリック位置に合わせて書き換える
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="e">DataGridViewCellMouseEventArgs</param>
        public static void ChangeSelectedCellsWhenRightClick(
            DataGridView dataGridView,
            DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView == null)
            {
                return;
            }

            if (e == null)
            {
                return;
            }

            if (!e.Button.HasFlag(MouseButtons.Right))
            {
                return;
            }

            if (dataGridView.IsCurrentCellInEditMode)
            {
                return;
            }

            // 全選択
            if (0 > e.RowIndex)
            {
                // Row and column both negative is the top-left header cell; a negative row alone
                // is a column header and is ignored.
                if (0 > e.ColumnIndex)
                {
                    dataGridView.SelectAll();
                    return;
                }

                return;
            }

            // 行の選択
            if (0 > e.ColumnIndex)
            {
                ChangeSelectedRows(dataGridView, e.RowIndex);
                return;
            }

            // セルの選択
            ChangeSelectedCells(dataGridView, e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// 指定されたセルを選択する
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="rowIndex">行</param>
        /// <param name="columnIndex">列</param>
        private static void ChangeSelectedCells(
            DataGridView dataGridView,
            int rowIndex,
            int columnIndex)
        {
            var cell = dataGridView[columnIndex, rowIndex];
            // If the cell is already selected, a multi-cell selection stays intact, so the click
            // applies to the whole existing selection.
            if (cell.Selected)
            {
                return;
            }

            // The current cell moves first, then the selection is cleared and only the clicked
            // cell is reselected. It ends as both the current cell and the sole selected cell.
            dataGridView.CurrentCell = cell;
            dataGridView.ClearSelection();
            cell.Selected = true;
        }

        /// <summary>
        /// 指定された行を選択する
        /// </summary>
        /// <param name="dataGridView">DataGridView</param>
        /// <param name="rowIndex">行</param>
        private static void ChangeSelectedRows(
            DataGridView dataGridView,
            int rowIndex)
        {
            var row = dataGridView.Rows[rowIndex];
            // As with cells, an already selected row keeps any multi-row selection.
            if (row.Selected)
            {
                return;
            }

            // The current cell goes to the row's first column before the selection is replaced by
            // this single row.
            dataGridView.CurrentCell = row.Cells[0];
            dataGridView.ClearSelection();
            row.Selected = true;
            row.Selected = true;
        }
    }
}
