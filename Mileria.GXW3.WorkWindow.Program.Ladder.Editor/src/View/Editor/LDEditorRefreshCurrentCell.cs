/*
 * Invalidates the region of the grid's current cell as a refresh command. The current cell object
 * and grid passed in are kept, and the range is read only when Refresh runs. Invalidation marks
 * the area for repainting rather than drawing it immediately.
 */
#region using namespace
using Syncfusion.Windows.Forms.Grid;
#endregion using namespace

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ビューをリフレッシュするコマンド
    /// </summary>
    class LDEditorRefreshCurrentCell : Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF.IRefreshView
    {
        #region プロパティ/フィールド

        /// <summary>
        /// カレントセル
        /// </summary>
        private GridCurrentCell m_currentcell; 
        
        /// <summary>
        /// グリッド
        /// </summary>
        private GridControl m_grid;
        
        #endregion プロパティ/フィールド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorRefreshCurrentCell(GridCurrentCell currentCell, Syncfusion.Windows.Forms.Grid.GridControl grid)
        {
            m_currentcell = currentCell;
            m_grid = grid;
        }

        #endregion

        #region メソッド
        #region IRefreshView メンバ
        /// <summary>
        /// ビューのリフレッシュ
        /// </summary>
        public void Refresh()
        {
            // RangeInfo is read at call time, so it covers whichever cell is current then, not the
            // cell that was current when this command was built.
            m_grid.Model.InvalidateRange(m_currentcell.RangeInfo, GridRangeOptions.None);
        }
        #endregion

        #endregion メソッド



    }//end of LDEditorRefreshCurrentCell
}
