using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	/// <summary>
	/// FB書き込みステートセルコマンドクラス
	/// </summary>
	internal class WriteStateFunctionBlockCellCommand : WriteStateCellCommandBase
	{
        private readonly string indexer_pos_format = "0000000000.00000000";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor"></param>
        internal WriteStateFunctionBlockCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor) { }

		/// <summary>
		/// Fun/FB引数更新メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void UpdateFbFun(CommandParamBase commandParam)
		{
			if (commandParam == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			if (commandParam is UpdateFbFunCommadParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			UpdateFbFunCommadParam updateFbFunCommadParam = commandParam as UpdateFbFunCommadParam;
			ViewCell viewCell = updateFbFunCommadParam.LadderViewModel.GetCell(updateFbFunCommadParam.CurrentBlockID, updateFbFunCommadParam.CurrentGridPos);
			// Only cells that are both uneditable and broken are refused here; either flag alone
			// passes through.
			if ((viewCell.IsUnEditable) && (viewCell.IsBroken))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}
			if ((updateFbFunCommadParam.CurrentBlockID == null) || !(viewCell is FunctionBlockViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			LadderBlockGrid ladderBlockGrid = updateFbFunCommadParam.LadderViewModel.LadderModel.GetLadderBlock(updateFbFunCommadParam.CurrentBlockID);
			if (ladderBlockGrid is PouCompositeGrid == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
            string funName = (viewCell as FunctionBlockViewCell).DataName;
            // The definition is looked up by the cell's data name; no definition means the
            // function block has been removed from the project.
            PouDef pouDef = updateFbFunCommadParam.PlatformAdapter.GetFunctionBlockDef(funName);
            if (pouDef == null)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Error_Not_Found_FbFun_Define);
            }

            // When the variable check fails the restore is skipped silently, with no error.
            if (!VariableUpdateCheck(ladderBlockGrid as PouCompositeGrid, pouDef, updateFbFunCommadParam))
			{
				return;
			}
            m_ladderProcessor.UndefineFbRestore(
				updateFbFunCommadParam.CurrentBlockID,
                viewCell,
                new MoveCursorOriginator(updateFbFunCommadParam.SplitterControl));
		}


        /// <summary>
        /// AB切り替えメソッド
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ChangeAB(CommandParamBase commandParam)
        {
            if (commandParam == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			if (commandParam is ChangeTypeCommandParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			ChangeTypeCommandParam changeParam = commandParam as ChangeTypeCommandParam;
			ViewCell viewCell = changeParam.LadderViewModel.GetCell(changeParam.CurrentBlockID, changeParam.CurrentGridPos);
			if ((viewCell.IsUnEditable) && (viewCell.IsBroken))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
			}
			FollowCellDialogParam dialogParam = new FollowCellDialogParam(
				m_ladderProcessor,
				changeParam.LadderViewModel,
				changeParam.PlatformAdapter,
				changeParam.PouId,
				changeParam.CurrentBlockID,
				changeParam.CurrentGridPos,
				new MoveCursorOriginator(changeParam.SplitterControl),					
				changeParam.CellRectangle,
                changeParam.LadderProgramRectangle);

            System.Collections.Generic.List<PouDefineData> pouDefines;
            changeParam.PlatformAdapter.GetFBDefineList(out pouDefines);
            // Images for every defined function block are built at the cell's size and font before
            // the selector dialog draws them.
            Singleton<FBDefineImageDataBase>.Instance.CreatePouImageData(changeParam.CellRectangle.Width, changeParam.CellRectangle.Height, changeParam.SplitterControl.Font, pouDefines);
            // Row 1 is the fallback when the selector is not a grid selector; ROW_OFFSET converts
            // the grid row to a model row before loading.
            var RowIndex = 1;
            if (changeParam.SelectCell is LDGridCellSelector)
            {
                RowIndex = (changeParam.SelectCell as LDGridCellSelector).CurrentRowIndex;
            }
            changeParam.LadderViewModel.LoadWithUnloadCash(RowIndex - LadderEditorDefine.ROW_OFFSET);
			changeParam.DialogControl.ShowCircuitEditDialog(DialogType.FBSelector, DialogMode.MODAL, dialogParam);
            // Selection is refreshed after the modal dialog closes, since the dialog may have
            // changed the row.
            changeParam.SelectCell.SelectAfterRowEdit();
        }

        /// <summary>
        /// 引数修正メソッド
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void EditArgment(CommandParamBase commandParam)
        {
            if (commandParam == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			if (commandParam is EditArgmentCommadParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			EditArgmentCommadParam editParam = commandParam as EditArgmentCommadParam;

            // Row 1 is used when there is no splitter or the active pane is not an editor grid.
            int nRowIndex = 1;
            if (editParam.SplitterControl != null && editParam.SplitterControl.ActivePane is LDEditorGridControl)
            {
                nRowIndex = (editParam.SplitterControl.ActivePane as LDEditorGridControl).CurrentCell.RowIndex;
            }

            editParam.LadderViewModel.LoadWithUnloadCash(nRowIndex - LadderEditorDefine.ROW_OFFSET);
            
            
            // A direct cast: a block of any other type here throws InvalidCastException.
            FunctionBlockCompositeGrid functionCompositeGrid = (FunctionBlockCompositeGrid)editParam.LadderViewModel.LadderModel.GetLadderBlock(editParam.CurrentBlockID);
            // An undefined function block has no arguments to rename, so the user gets a message
            // and no dialog opens.
            if (functionCompositeGrid.FunctionBlock.BDefined == false)
            {
                MessageBox.Show(
                         Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringTable.ST_MLXID_LADDER_ERROR_FBNOTDEFINED),
                         Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringTable.ST_STRID_003),
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

			FollowCellDialogParam dialogParam = new FollowCellDialogParam(
				m_ladderProcessor,
				editParam.LadderViewModel,
				editParam.PlatformAdapter,
				editParam.PouId,
				editParam.CurrentBlockID,
				editParam.CurrentGridPos,
				new MoveCursorOriginator(editParam.SplitterControl),
				editParam.CellRectangle,
                editParam.LadderProgramRectangle);

			editParam.DialogControl.ShowCircuitEditDialog(DialogType.RenameDialog, DialogMode.MODAL, dialogParam, editParam.SplitterControl);
		}	

		/// <summary>
		/// 回路入力ダイアログ表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowCircuitDialog(CommandParamBase commandParam)
		{
			DoShowProgramEditor(commandParam);
		}

		/// <summary>
		/// 回路入力ダイアログ表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
		{
			DoShowProgramEditor(commandParam);
		}

		/// <summary>
		/// プログラムエディタ表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowProgramEditor(CommandParamBase commandParam)
		{
			// The split variant opens the program editor, unlike the circuit dialogs below, which
			// use DoShowProgramEditor.
			DoSplitShowProgramEditor(commandParam);
		}

		/// <summary>
		/// コンテキストメニュー表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowContextMenu(CommandParamBase commandParam)
		{
			if (commandParam is ContextMenuCommandParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			var contextMenuCommandParam = commandParam as ContextMenuCommandParam;
			if (contextMenuCommandParam.ContextMenuStrip == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			var cellRenderer = contextMenuCommandParam.Renderer as LDEditorGridGenericControlCellRenderer;
			if (cellRenderer == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			// The menu is handled by the function-block user control itself, so its strip and hide
			// handler are wired in before the click is forwarded.
			var fbViewCell = cellRenderer.GetCurrentCellUserControl() as LDFunctionBlockViewCellUserControl;
			if (fbViewCell == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
			fbViewCell.LadderGridContextMenuStrip = contextMenuCommandParam.ContextMenuStrip;
            fbViewCell.HideVarPublic = new LDFunctionBlockViewCellUserControl.HideVarPublicEventHandler(contextMenuCommandParam.PlatformAdapter.HideVarPublic);
			fbViewCell.OnMouseRightButtonClicked(contextMenuCommandParam.Sender, contextMenuCommandParam.ClickEventArgs.MouseEventArgs);
		}
		
		/// <summary>
		/// コメント編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditComment(CommandParamBase commandParam)
		{
			// On a function-block cell, editing a comment, note or statement opens the program
			// editor; the context-menu versions further down fall back to the base behaviour.
			DoShowProgramEditor(commandParam);
		}

		/// <summary>
		/// Note編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditNote(CommandParamBase commandParam)
		{
			DoShowProgramEditor(commandParam);
		}

		/// <summary>
		/// 文編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditStatement(CommandParamBase commandParam)
		{
			DoShowProgramEditor(commandParam);
		}
		
		/// <summary>
		/// 文編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditStatementContextMenu(CommandParamBase commandParam)
		{
			base.EditStatement(commandParam);
		}

		/// <summary>
		/// Note編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditNoteContextMenu(CommandParamBase commandParam)
		{
			base.EditNote(commandParam);
		}

		/// <summary>
		/// コメント編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditCommentContextMenu(CommandParamBase commandParam)
		{
			base.EditComment(commandParam);
		}

		/// <summary>
		/// ピン追加メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void FBPinAdd(CommandParamBase commandParam)
		{
			if (commandParam == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			if (commandParam is EditCellCommandParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam editCommandParam = commandParam as EditCellCommandParam;

			// True adds a pin and false deletes one; only the block ID is passed, so the pin
			// chosen is decided by the processor.
			m_ladderProcessor.EditFBPin(
				true,
				editCommandParam.CurrentBlockID,
				new MoveCursorOriginator(editCommandParam.SplitterControl));
		}

		/// <summary>
		/// ピン削除メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void FBPinDelete(CommandParamBase commandParam)
		{
			if (commandParam == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			if (commandParam is EditCellCommandParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam editCommandParam = commandParam as EditCellCommandParam;

			m_ladderProcessor.EditFBPin(
				false,
				editCommandParam.CurrentBlockID,
				new MoveCursorOriginator(editCommandParam.SplitterControl));
			// Only delete refreshes the selection, as removing a pin can shorten the block's rows.
			editCommandParam.SelectCell.SelectAfterRowEdit();
		}

		/// <summary>
		/// Operation線移動メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void EditLineCommand(CommandParamBase commandParam)
		{
            if (commandParam is EditLineCommandParam == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

            EditLineCommandParam editLineCommandParam = commandParam as EditLineCommandParam;

			LDEditorCellMove cellMove = editLineCommandParam.MoveCellCommand as LDEditorCellMove;
			if (cellMove == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// The move runs against the grid that currently has focus inside the splitter; without
			// one there is nothing to repaint.
			LDEditorGridControl activeGrid = editLineCommandParam.SplitterControl.ActiveControl as LDEditorGridControl;
			if (activeGrid == null)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// BeginUpdate is paired with EndUpdate in finally so the grid repaints even when a
			// move throws.
			try
			{
				activeGrid.BeginUpdate();

				// 行移動を行った場合は、行移動コマンドが発生している前提で行う
				int currentRowIndex = cellMove.CurrentCell.RowIndex;

				base.EditLineCommand(commandParam);

				// アクセスされるEditLineCommandParamが異なっていたら、プログラムに誤りがあるため、処理を行わない
				if (commandParam is EditLineCommandParam == false)
				{
					throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
				}
					
				editLineCommandParam = commandParam as EditLineCommandParam;

				cellMove = editLineCommandParam.MoveCellCommand as LDEditorCellMove;
					
				if (cellMove == null)
				{
					throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
				}

				// Positive when the base move advanced the cursor; zero or negative means the
				// cursor stayed on or above the starting row.
				int rowCount = cellMove.CurrentCell.RowIndex - currentRowIndex;

				// 選択後の行が元の行から1行目の場合　または　PrgBlockの最終行の下にカーソルがある場合は、
				// 移動前の行を削除したらカーソルがいなくなるので編集対象が見えなくなる
				// ただし、ProgramBlock内の行数が1行しか無い場合で、行の始点にカーソルがある場合は、
				// 移動前の行と移動後の行が同じ行となるため、編集は行われない
				int rowNum = editLineCommandParam.LadderViewModel.GetLadderBlockRowCount(editLineCommandParam.CurrentBlockID);
				// With two or more rows, a cursor that did not move down is pushed one row so the
				// edited row stays visible once the source row is deleted; a single-row block is
				// left alone because source and target are the same row.
				if ((rowCount <= 0) && (2 <= rowNum))
				{
					rowCount = 1;
					cellMove.CurrentCell.MoveDown();
				}

				// 左へ移動時の場合、元の行を削除
				if (MOVE_DERECTION.LEFT == editLineCommandParam.Direction)
				{
					// 行削除対象になるのが、空き行か否か検査するため、該当行のViewCellを取得
					ViewCell viewCell = editLineCommandParam.LadderViewModel.GetCell(
						editLineCommandParam.CurrentBlockID, new GridPos(editLineCommandParam.CurrentGridPos.Col, rowCount));

					// On a left move, a horizontal line at the target is removed and the method
					// ends; a blank target gets a new line instead, and any other cell is left
					// unchanged.
					if (viewCell is HLineViewCell)
					{
						m_ladderProcessor.DeleteLine(
							editLineCommandParam.CurrentBlockID,
							new GridPos(editLineCommandParam.CurrentGridPos.Col, rowCount),
							editLineCommandParam.RowCount,
							editLineCommandParam.ColCount,
							new MoveCursorOriginator(editLineCommandParam.SplitterControl),
							true);

						return;
					}

					if (viewCell is BlankViewCell)
					{
						m_ladderProcessor.CreateLine(
							editLineCommandParam.CurrentBlockID,
							new GridPos(editLineCommandParam.CurrentGridPos.Col, rowCount),
							editLineCommandParam.RowCount,
							editLineCommandParam.ColCount,
							new MoveCursorOriginator(editLineCommandParam.SplitterControl));
					}
				}
			}
			finally
			{
				activeGrid.EndUpdate();
			}
		}
	}
}
