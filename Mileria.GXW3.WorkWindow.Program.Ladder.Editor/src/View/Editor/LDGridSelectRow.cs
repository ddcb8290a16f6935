/*
 * Replaces the grid's selection with a run of whole rows that starts at a row fixed at
 * construction. The selection is cleared first, so only the new rows remain selected. This is
 * unlike LDGridCellSelector, which adds to the existing selection.
 */
#region using namespace using
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
#endregion using namespace using

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// 指定された行から複数本を選択する機能
    /// </summary>
    class LDGridSelectRow : ISelectRow
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startrow">選択開始行番号</param>
        /// <param name="grid">グリッド</param>
        public LDGridSelectRow(int startrow, GridControl grid)
        {
            // The start row is fixed for the lifetime of this object. Only the row count varies
            // per call.
            m_startRow = startrow;
            GridControl = grid;
        }

        #endregion

        #region プロパティ/フィールド
        /// <summary>
        /// グリッド
        /// </summary>
        internal GridControl GridControl { get; private set; }

        /// <summary>
        /// 選択を開始する行
        /// </summary>
        private int m_startRow;

        #endregion プロパティ/フィールド

        #region ISelectRow メンバ
        /// <summary>
        /// 選択行を設定する
        /// </summary>
        /// <param name="rowCount">行数</param>
        public void SelectRow(int rowCount)
        {
            // For example, a start row of 12 with a count of 4 selects rows 12 to 15.
            GridRangeInfo range = GridRangeInfo.Rows(m_startRow, m_startRow + rowCount - 1);

            // Clearing first discards every earlier range, including cell ranges, before the rows
            // are selected.
            GridControl.Selections.Clear();

            GridControl.Selections.SelectRange(range, true);
        }


        #endregion
    }//end of LDGridSelectRow
}
