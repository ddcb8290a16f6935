// Written from its callers: CreateCommandParamSub and CreateCellCommandParamForEditLine
// (LDEditorGridControl.6.cs) use these to fill the row-insert and mouse line-edit parameters and to
// check the grid sits in its splitter before the splitter is handed to a command.
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl
    {
        /// <summary>
        /// The commands move the cursor through the splitter the grid sits in; a grid outside one
        /// is a programming error.
        /// </summary>
        private void CheckParentIsSplitter()
        {
            if (!(Parent is Syncfusion.Windows.Forms.SplitterControl))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// One entry per block the selected rows (or the current row) cover: the block and the
        /// first selected row inside it, with the number of selected rows in that block. Rows
        /// outside any block are skipped.
        /// </summary>
        private void CreateInsertRowParam(InsertRowParam param)
        {
            LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            int top = this.CurrentCell.RowIndex;
            int bottom = this.CurrentCell.RowIndex;
            if (!this.Selections.Ranges.ActiveRange.IsEmpty)
            {
                top = this.Selections.Ranges.ActiveRange.Top;
                bottom = this.Selections.Ranges.ActiveRange.Bottom;
            }
            Tuple<Id, int> entry = null;
            for (int row = Math.Max(top, LadderEditorDefine.ROW_OFFSET); row <= bottom; row++)
            {
                Id blockId = viewModel.GetLadderBlockID(row - LadderEditorDefine.ROW_OFFSET);
                if (null == blockId)
                {
                    entry = null;
                    continue;
                }
                if (null == entry || !entry.Item1.Equals(blockId))
                {
                    int rowInBlock = row - LadderEditorDefine.ROW_OFFSET - viewModel.GetLadderBlockRow(blockId).Top;
                    entry = new Tuple<Id, int>(blockId, rowInBlock);
                    param.InsertRowList[entry] = 0;
                }
                param.InsertRowList[entry]++;
            }
        }

        /// <summary>
        /// Turns the grid cells a line is dragged from and to into blocks and positions inside
        /// them.
        /// </summary>
        private void CreateEditLineMouseCommandParam(EditLineMouseCommandParam param)
        {
            LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            param.FromBlockID = viewModel.GetLadderBlockID(param.RowFrom - LadderEditorDefine.ROW_OFFSET);
            if (null != param.FromBlockID)
            {
                param.FromGridPos = GetGridPos(param.RowFrom, param.ColFrom, param.FromBlockID);
            }
            param.DestBlockID = viewModel.GetLadderBlockID(param.RowDest - LadderEditorDefine.ROW_OFFSET);
            if (null != param.DestBlockID)
            {
                param.DestGridPos = GetGridPos(param.RowDest, param.ColDest, param.DestBlockID);
            }
        }
    }
}
