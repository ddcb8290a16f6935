/*
 * Resolves which ladder ViewCell belongs at a grid row and column, loading ladder blocks ahead
 * around the visible area when the requested row is not cached. A GridInfo records the top row and
 * row count of the last requested window. A row outside that window moves the window's top to that
 * row before loading. When the monitoring option is on, an uncached row outside the window is
 * first loaded alone through LoadWithUnloadCash and returned directly. Grid rows become
 * block-relative rows by subtracting ROW_OFFSET and then the block's top row.
 */
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    // add start 2008/7/11 TASK LD-088
    /// <summary>
    /// ブロックZ方式での先行Listブロック制御マネージャ
    /// </summary>
    public class LDLoadBlockManager
    {
        /// <summary>
        /// オプションデータ
        /// </summary>
        internal LDEditorOpitonData m_optionData;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="option"></param>
        internal LDLoadBlockManager(LDEditorOpitonData option)
        {
            // The option data may be null; in that case the monitoring path in GetViewCell is
            // skipped.
            m_optionData = option;
        }

        /// <summary>
        /// ViewCell取得
        /// </summary>
        /// <param name="gridInfo">gridInfo</param>
        /// <param name="rowIndex">rowIndex</param>
        /// <param name="colIndex">colIndex</param>
        /// <param name="ladderViewModel">ladderViewModel</param>
        /// <returns>ViewCell</returns>
        internal ViewCell GetViewCell(
            GridInfo gridInfo,
            int rowIndex,
            int colIndex,
            LadderViewModel ladderViewModel)
        {
            // This overload uses a default GetCellMethodOption.
            return GetViewCell(gridInfo, rowIndex, colIndex, ladderViewModel, new LadderViewModel.GetCellMethodOption());
        }

        /// <summary>
        /// ViewCell取得
        /// </summary>
        /// <param name="gridInfo">gridInfo</param>
        /// <param name="rowIndex">rowIndex</param>
        /// <param name="colIndex">colIndex</param>
        /// <param name="option">option</param>
        /// <param name="ladderViewModel">ladderViewModel</param>
        /// <returns>ViewCell</returns>
        internal ViewCell GetViewCell(
            GridInfo gridInfo,
            int rowIndex,
            int colIndex,
            LadderViewModel ladderViewModel, 
            LadderViewModel.GetCellMethodOption option)
        {
            // A null gridInfo throws here, before any of its properties are read.
            if (gridInfo == null)
            {
                LDSystemException ex = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                throw ex;
            }

            //----------------------------------
            // 先行LOADエリアの最上位行をずらす
            //----------------------------------
            if (((gridInfo.TopRowIndex + gridInfo.RowCount) <= rowIndex) || (rowIndex < gridInfo.TopRowIndex))
            {
                // add start 2009/2/16 BUG#30104
                //--------------------------

                // リスト貧困先行LOAD

                //--------------------------
                if (m_optionData != null &&
                    m_optionData.MonitorOption.IsMonitoringBody && //モニタ本体
                    !ladderViewModel.IsCachedRowIndex(rowIndex - LadderEditorDefine.ROW_OFFSET))
                {
                    // Outside the window, while monitoring and with the row uncached, only the
                    // block for this row is loaded. For example, if the model row is 47 and its
                    // block starts at 45, the cell is read at block row 2 without moving the
                    // window.
                    Id blockId = ladderViewModel.LoadWithUnloadCash(rowIndex - LadderEditorDefine.ROW_OFFSET);
                    // A null ID falls through to moving the window and to the regular load below.
                    if (blockId != null)
                    {
                        // 巻き込みの循環が守られるように、LOADだけしておく
                        GridModelCommon.BlockGridRowInfo[] rows = ladderViewModel.GetLadderBlockRow( new Id[]{blockId});

                        return ladderViewModel.GetCell(
                            blockId,
                            new GridPos(colIndex, rowIndex - rows[0].Top - LadderEditorDefine.ROW_OFFSET),
                            option);
                    }
                    else
                    {
                        // 呼び出し先で再度判定する
                    }
                }
                // add end 2009/2/16 BUG#30104

                // 現在地を変更
                gridInfo.TopRowIndex = rowIndex;
            }

            //--------------------------

            // 先行LOAD

            //--------------------------

            //ChangeRangeを入れる為修正 Start   
            if(!ladderViewModel.IsCachedRowIndex(rowIndex - LadderEditorDefine.ROW_OFFSET))
            {
                // Loads RowCount rows downward starting at the window top. When RowCount is at
                // least 1, this covers the requested row, because the window was moved to contain
                // it.
                ladderViewModel.LoadLadderBlock(
                        gridInfo.TopRowIndex - LadderEditorDefine.ROW_OFFSET,
                        gridInfo.RowCount,
                        GridModelCommon.Direction.DOWN,
                        false,
                        false);
            }
            //ChangeRangeを入れる為修正 End

            // -----------------------
            // Row基準値取得
            // -----------------------
            rowIndex -= LadderEditorDefine.ROW_OFFSET; // 割当数調整

            // IDを取得
            Id id = ladderViewModel.GetLadderBlockID(rowIndex);
            // A row with no block yields a horizontal-line cell instead of null, so callers
            // receive a cell.
            if (id == null)
            {
                // nullを返すとエラーになるので、横線セルにしておく。
                return ladderViewModel.GridPosConverter.CreateViewCellInstance(new HLineCell());
            }

            GridModelCommon.BlockGridRowInfo[] row = ladderViewModel.GetLadderBlockRow(new Id[] { id });

            // For example, model row 12 in a block whose Top is 10 is read at block row 2 in the
            // requested column.
            return ladderViewModel.GetCell(
                id,
                new GridPos(colIndex, rowIndex - row[0].Top),
                option);
        }

        /// <summary>
        /// 前回、gridで要求したGrid情報
        /// </summary>
        internal class GridInfo
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal GridInfo()
            {
                // A new GridInfo has TopRowIndex 0 and RowCount 0, so every non-negative row
                // counts as outside the window, since 0 + 0 <= rowIndex always holds.
                this.ViewID = null;
                this.TopRowIndex = 0;
                this.RowCount = 0;
            }

            /// <summary>
            /// ViewID
            /// </summary>
            internal Id ViewID
            {
                get;
                set;
            }

            /// <summary>
            /// TopRowIndex
            /// </summary>
            internal int TopRowIndex
            {
                get;
                set;
            }

            /// <summary>
            /// RowCount
            /// </summary>
            internal int RowCount
            {
                get;
                set;
            }
        }

    }
    // add end 2008/7/11 TASK LD-088
}
