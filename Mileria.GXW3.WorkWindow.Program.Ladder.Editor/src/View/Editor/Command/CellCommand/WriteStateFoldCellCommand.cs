using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	/// <summary>
	/// FB書き込みステートセルコマンドクラス
	/// </summary>
	internal class WriteStateFoldCellCommand : WriteStateCellCommandBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ladderProcessor"></param>
		internal WriteStateFoldCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor) { }

		/// <summary>
		/// 回路作成ダイアログ表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowCircuitDialog(CommandParamBase commandParam)
		{
			// A folded cell has no circuit of its own to edit, so opening the circuit dialog is
			// refused with an application error rather than a programming error.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}

		/// <summary>
		/// 回路作成ダイアログ表示メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}

		/// <summary>
		/// セル列挿入メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void InsertCol(CommandParamBase commandParam)
		{
			// Column insert and delete are refused on a folded cell because its contents are not
			// laid out as editable columns.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}

		/// <summary>
		/// セル列削除メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void DeleteCol(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}

		/// <summary>
		/// Operation線編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowEditHlineDlg(CommandParamBase commandParam)
		{
			// All four line dialogs report the line-dialog error code, not the generic cell error,
			// so the caller can tell them apart.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// Operation線削除メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// Operation線編集メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowEditVlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// Operation線削除メソッド
		/// </summary>
		/// <param name="commandParam">
		/// コマンドパラメータ</param>
		protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// 垂直線移動メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void EditVLineCommand(CommandParamBase commandParam)
		{
		}

		/// <summary>
		/// 非インラインボックス作成メソッド
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		protected override void InsertInlineSTBox(CommandParamBase commandParam)
		{
			// Only cell-level parameters carry the block ID, grid position and splitter this
			// insert needs; any other type is a caller bug.
			if (commandParam is CellCommandParamBase == false)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			var cellCommandParam = commandParam as CellCommandParamBase;

			// The inline text block is anchored at the step-number column of the current row,
			// whatever column the cursor was in.
			m_ladderProcessor.CreateIST(
				cellCommandParam.CurrentBlockID,
				new GridPos(LadderEditorDefine.Col_StepNum_Cell, cellCommandParam.CurrentGridPos.Row),
				new MoveCursorOriginator(cellCommandParam.SplitterControl));
		}
	}
}
