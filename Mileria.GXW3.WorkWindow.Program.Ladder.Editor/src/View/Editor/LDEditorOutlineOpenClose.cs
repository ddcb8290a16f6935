/*
 * Folds or unfolds outline ranges of a ladder in the editor grid. Each tuple gives a starting grid
 * row and a row count. For every tuple, the rows after the first are added to or removed from the
 * grid model's closed-row list, and the block at that row is registered or unregistered as folded
 * in the ladder view model. After the loop, the row height cache is cleared and the grid refreshed
 * so the changed rows are laid out again.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

using Mileria.GXW3.Domain.Managed.Lang;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// アウトラインの開閉コマンド
    /// </summary>
    class LDEditorOutlineOpenClose : IOutlineOpenClose
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="viewModel">Ladderビューモデル</param>
        internal LDEditorOutlineOpenClose(GridControl gridControl, LadderViewModel viewModel, LDEditorGridModel gridModel)
        {
            GridControl = gridControl;

            this.LadderViewModel = viewModel;

            this.EditorGridModel = gridModel;
        }


        #region IOutlineOpenClose メンバ

        /// <summary>
        /// アウトライン開閉
        /// </summary>
        /// <param name="outlineList"></param>
        /// <param name="showflag"></param>
        public void OutlineOpenClose(List<Tuple<int, int>> outlineList, bool showflag)
        {
            // Folding switches the outline display option on if it is off. Unfolding never
            // switches it off.
            if ((showflag == true) && (LadderViewModel.m_platformAdapter.LadderOptionAccessor.Disp_Outline == false))
            {
                LadderViewModel.m_platformAdapter.LadderOptionAccessor.Disp_Outline = true;
            }

            foreach (Tuple<int, int> info in outlineList)
            {
                // The grid row of the range is converted to a block row by subtracting ROW_OFFSET
                // before the ladder block ID is fetched.
                Id ldBodyID = LadderViewModel.GetLadderBlockID(info.Item1 - LadderEditorDefine.ROW_OFFSET);

                // The closed-row list is updated through the grid model reached from the control,
                // while the cache clear below uses the model given to the constructor.
                LDEditorGridControl gridControl = GridControl as LDEditorGridControl;

                if (showflag == true)
                {    
                    // Rows from first+1 to first+count-1 are closed, so the first row of each
                    // range stays visible. For example, the tuple (20, 5) closes rows 21 to 24.
                    gridControl.EditorGridModel.AddCloseRowList(info.Item1 + 1, info.Item1 + info.Item2 - 1);
                                        
                    this.LadderViewModel.InsertFoldBlock(ldBodyID);
                }
                else
                {
                    // Uses the same row span as folding, so unfolding a tuple reopens exactly the
                    // rows that folding it closed.
                    gridControl.EditorGridModel.DeleteCloseRowList(info.Item1 + 1, info.Item1 + info.Item2 - 1);

                    this.LadderViewModel.DeleteFoldBlock(ldBodyID);
                }
            }

            // Clearing the cache once after all tuples, and before the refresh, makes the repaint
            // compute heights for the new closed rows instead of reusing cached ones.
            this.EditorGridModel.ClearRowHeightCash();

            GridControl.Refresh();
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// グリッド
        /// </summary>
        internal GridControl GridControl
        {
            get;
            set;
        }

        /// <summary>
        /// Ladderビューモデル
        /// </summary>
        internal LadderViewModel LadderViewModel
        {
            get;
            set;
        }


        /// <summary>
        /// グリッドモデル
        /// </summary>
        internal LDEditorGridModel EditorGridModel
        {
            get;
            set;
        }
        #endregion

    }//end of LDEditorOutlineOpenClose
}
