// Written from its callers: CreateCommandParamSub and CreateCellCommandParamSub (LDEditorGridControl.6.cs)
// hand each command parameter to these helpers, which fill in what the parameter's command needs
// from this grid (the same way as the helpers beside them there).
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl
    {
        /// <summary>
        /// Hands the statement scope command the view model, grid and grid model it refreshes.
        /// </summary>
        private void SetShowSelectedStatementParam(CommandParamBase param)
        {
            ShowSelectedStatementParam showParam = param as ShowSelectedStatementParam;
            if (null == showParam)
            {
                return;
            }
            LDViewSelectedStatementCommand command = showParam.ScopeCommand as LDViewSelectedStatementCommand;
            if (null == command)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            command.LadderViewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            command.GridControl = this;
            command.EditorGridModel = EditorGridModel;
        }

        /// <summary>
        /// Fills the cell asked about (grid row and column of the parameter): its view cell, block
        /// and position inside the block.
        /// </summary>
        private void SetGetLineContactableCommandParam(GetLineContactableCommandParam param)
        {
            LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            param.LadderViewModel = viewModel;
            param.ViewCell = this[param.Row, param.Col].CellValue as ViewCell;
            param.CurrentBlockID = viewModel.GetLadderBlockID(param.Row - LadderEditorDefine.ROW_OFFSET);
            if (null != param.CurrentBlockID)
            {
                param.CurrentGridPos = GetGridPos(param.Row, param.Col, param.CurrentBlockID);
            }
        }

        /// <summary>
        /// Parameters of the cell editing commands: where the cell and the ladder are on the screen
        /// (dialogs and edit boxes are placed by them), the POU, the dialog host and the helpers
        /// that act on this grid.
        /// </summary>
        private void CreateCellCommandParamForEditCell(CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            if (param is EditCellCommandParam)
            {
                EditCellCommandParam editParam = (EditCellCommandParam)param;
                editParam.CellRectangle = GetCurrentCellScreenRectangle();
                editParam.LadderProgramRectangle = this.RectangleToScreen(this.ClientRectangle);
                editParam.ContinueButton = ContinueButton;
                editParam.DialogControl = this.DialogControl;
                editParam.PouId = EditorGridModel.GetPouId();
                editParam.TotalColCount = EditorGridModel.GetColCount();
                editParam.SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
            }
            else if (param is EditArgmentCommadParam)
            {
                EditArgmentCommadParam argParam = (EditArgmentCommadParam)param;
                Rectangle cellBounds = this.CurrentCell.Renderer.GetCellBoundsCore(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                int topCordinate = 0;
                int bottomCordinate = 0;
                ViewCell viewCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue as ViewCell;
                if (null != viewCell)
                {
                    topCordinate = EditorGridModel.GetRenderer().GetTopCordinate(viewCell.RendererKey);
                    bottomCordinate = EditorGridModel.GetRenderer().GetBottomCordinate(viewCell.RendererKey, cellBounds);
                }
                ulong pouId = EditorGridModel.GetPouId();
                argParam.CellRectangle = GetCurrentCellScreenRectangle();
                argParam.LadderProgramRectangle = this.RectangleToScreen(this.ClientRectangle);
                argParam.EditorGridModel = EditorGridModel;
                argParam.DialogControl = this.DialogControl;
                argParam.PouId = pouId;
                argParam.EditArgmentCommand = new LDEditorEditArgment(this.CurrentCell, topCordinate, bottomCordinate,
                    EditorGridModel.FontColor, EditorGridModel.Option, EditorGridModel.PlatformAdapter, pouId);
            }
            else if (param is CellChangeComboParam)
            {
                ((CellChangeComboParam)param).CellChangeCombo = new LDShowCellChangeCombo(this);
            }
            else if (param is MoveTabCommandParam)
            {
                ((MoveTabCommandParam)param).MoveTabCommand =
                    new LDEditorMoveSymbol(EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID), this.CurrentCell);
            }
        }

        /// <summary>
        /// Parameters of the commands that change how the ladder is shown (label layout, folding).
        /// </summary>
        private void CreateCellCommandParamForViewChange(CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            if (param is ChangeLabelDispCommandParam)
            {
                ((ChangeLabelDispCommandParam)param).ChangeDispLabel = new LDChangeLabelDisp(EditorGridModel, this);
            }
            else if (param is OutlineOpenCloseCommandParam)
            {
                ((OutlineOpenCloseCommandParam)param).OutlineOpenCloce =
                    new LDEditorOutlineOpenClose(this, EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID), EditorGridModel);
            }
        }

        /// <summary>
        /// Parameters of the temporary NOP commands: the selected cells and their screen area, the
        /// POU, the dialog host and where the cursor goes afterwards.
        /// </summary>
        private void CreateCellCommandParamForNopTemporay(CellCommandParamBase param)
        {
            if (param == null)
            {
                // パラメータがない場合は処理を抜ける
                return;
            }
            if (param is NopTemporaryParam)
            {
                NopTemporaryParam nopParam = (NopTemporaryParam)param;
                List<System.Tuple<Id, List<GridPos>>> sourcePosList;
                Rectangle? selectedRect;
                GetSelectedGridModelRange(out sourcePosList, out selectedRect);
                nopParam.SourcePosList = sourcePosList;
                nopParam.Rectangle = selectedRect ?? GetCurrentCellScreenRectangle();
                nopParam.PouId = EditorGridModel.GetPouId();
                nopParam.DialogControl = this.DialogControl;
                nopParam.SelectCell = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
            }
        }

        /// <summary>
        /// The current cell's bounds with the origin moved to screen coordinates.
        /// </summary>
        private Rectangle GetCurrentCellScreenRectangle()
        {
            Rectangle rect = this.CurrentCell.Renderer.GetCellBoundsCore(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
            Point point = this.PointToScreen(new Point(rect.X, rect.Y));
            rect.X = point.X;
            rect.Y = point.Y;
            return rect;
        }
    }
}
