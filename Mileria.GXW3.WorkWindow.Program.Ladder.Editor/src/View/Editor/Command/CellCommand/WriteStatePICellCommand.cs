/*
 * Handles editor commands on pointer cells in the ladder grid. Structural changes and line dialogs
 * are refused by throwing LDApplicationException, while the remaining overrides edit the pointer
 * in place. Each operation casts its CommandParamBase to the subtype it expects and reads the
 * current ViewCell from the LadderViewModel by block ID and grid position; a wrong parameter or
 * cell type throws LDSystemException PROGRAMMING_ERROR. A new device or label is turned into a
 * Variable by the platform adapter and wrapped in a new Pointer that keeps the old PIStatement,
 * and the shared m_ladderProcessor's CreatePointer then writes it into the cell. Comment changes
 * go through the platform adapter or SetNewComment, and the argument-edit methods call each other
 * so that Tab and Shift+Tab move between the device editor and the comment editor.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;

using LDApplicationException = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException;
using LDSystemException = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException;
using LadderProcessor = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.LadderProcessor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using DeviceAnalyzer = Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
	/// <summary>
	/// PI在回路块セル以外を操作するコマンドクラス
	/// </summary>
	class WriteStatePICellCommand : WriteStateCellCommandBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ladderProcessor"></param>
		internal WriteStatePICellCommand(LadderProcessor ladderProcessor)
					 :base(ladderProcessor)
		{
		}

		/// <summary>
		/// 回路エレメント編集ダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// 回路エレメント編集ダイアログ表示は
		/// CommandParamBase派生のEditCellCommandParamクラス</param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 	
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_EXEC_CELL_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowCircuitDialog(CommandParamBase commandParam)
		{
			// Only three initial dialog types reach the base class dialog. Every other type, and
			// any MC connect row, is refused before the base class runs.
			if (!(commandParam is EditCellCommandParam))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam param = commandParam as EditCellCommandParam;

			// The MC connect row check comes before the dialog-type check, so such a row fails
			// with CANT_EXEC_CELL_ERROR even for a dialog type that would otherwise be allowed.
			if (m_ladderProcessor.IsMCConnectRow(param.CurrentBlockID, param.CurrentGridPos.Row))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
			}

			// NONE_DLG, CHAR_DLG and FOCUS_PART are handed to the base implementation. For
			// example, any other INITIAL_DLG_TYPE value falls into the else branch and throws.
			if ((param.InitialDlgType == INITIAL_DLG_TYPE.NONE_DLG) ||
				(INITIAL_DLG_TYPE.CHAR_DLG == param.InitialDlgType) ||
				(INITIAL_DLG_TYPE.FOCUS_PART == param.InitialDlgType))
			{
				// 文字入力で表示されたダイアログは文字入力を行う
				// フォーカスは指定の位置に合わせる
				// 親クラスの関数呼び出し
				base.ShowCircuitDialog(commandParam);
			}
			else
			{
				// 文字入力で表示されたダイアログ以外は、PIのダイアログの表示は行わない
				throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
			}
		}

		/// <summary>
		/// 列挿入
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_EXEC_CELL_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void InsertCol(CommandParamBase commandParam)
		{
			// Column insertion is refused for this cell type without reading the parameter, so the
			// grid is never changed here.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}
		/// <summary>
		/// 列削除
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_EXEC_CELL_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void DeleteCol(CommandParamBase commandParam)
		{
			// Column deletion is refused the same way, with the same error code as insertion.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
		}

		/// <summary>
		/// 横線編集ダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_SHOW_LINE_DLG_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowEditHlineDlg(CommandParamBase commandParam)
		{
			// This override and the three line-dialog overrides below it throw
			// CANT_SHOW_LINE_DLG_ERROR without looking at the parameter, so no horizontal or
			// vertical line dialog opens from a pointer cell.
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// 横線削除ダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_SHOW_LINE_DLG_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// 縦線編集ダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_SHOW_LINE_DLG_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowEditVlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// 縦線削除ダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_SHOW_LINE_DLG_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
		{
			throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_LINE_DLG_ERROR);
		}

		/// <summary>
		/// 状態数を超えていいダイアログ表示
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// 状態数を超えていいダイアログはCommandParamBase派生のEditCellCommandParamクラス</param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_EXEC_CELL_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
		{
			// This method does not call the base class. After the same parameter and MC connect
			// row checks as ShowCircuitDialog, it builds its own FollowCellDialogParam from the
			// current cell and opens the PointerDialog modally through the parameter's
			// DialogControl.
			if (!(commandParam is EditCellCommandParam))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam commandParamEx = commandParam as EditCellCommandParam;

			// The MC connect row is refused here as well, before any dialog parameter is built.
			if (m_ladderProcessor.IsMCConnectRow(commandParamEx.CurrentBlockID, 
												 commandParamEx.CurrentGridPos.Row))
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
			}

			// 追従入力のモーダレス版のダイアログに、カレントセルの情報を渡し追従入力ダイアログのパラメータ作成
			FollowCellDialogParam followCellDialogParam = new FollowCellDialogParam(
															m_ladderProcessor,
															commandParamEx.LadderViewModel,
															commandParamEx.PlatformAdapter,
															commandParamEx.PouId,
															commandParamEx.CurrentBlockID,
															commandParamEx.CurrentGridPos,
															new MoveCursorOriginator(
																commandParamEx.SplitterControl),
															commandParamEx.CellRectangle,
															commandParamEx.LadderProgramRectangle);

			// 回路エレメント編集ダイアログ表示
			commandParamEx.DialogControl.ShowCircuitEditDialog(DialogType.PointerDialog,
															 DialogMode.MODAL,
															 followCellDialogParam	,
															 null);
		}

		#region デバイスEditカーソルキー操作

		/// <summary>
		/// Alt+Ctrl+Up
		/// デバイス+1を行う
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CIRCUIT_ELEMENT_UNEDITABLE</li>
		///		</ul>
		/// </exception> 
		protected override void IncrementDevice(CommandParamBase commandParam)
		{
			// The checks run in this order: parameter type, cell found, cell type, then
			// editability. Every failure before the editability check is a PROGRAMMING_ERROR
			// rather than a user-facing error.
			if (!(commandParam is CellCommandParamBase))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;
			// The cell is looked up fresh from the view model. A null result is treated as a
			// programming error just below.
			ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(
																	cellCommandParam.CurrentBlockID,
																	cellCommandParam.CurrentGridPos);

			// カレントセルが取得失敗
			if (null == viewCell)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// カレントセルがPointer以外の場合
			if (false == (viewCell is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// カレントセル編集不可の場合
			if (true == viewCell.IsUnEditable)
			{
				// An uneditable cell blocks the increment only when it is also broken. An
				// uneditable cell that is not broken falls through and is still incremented.
				if (true == viewCell.IsBroken)
				{
					throw new LDApplicationException(
								LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
				}
			}

			// The cast cannot yield null, because the type check above has already thrown for
			// every other cell type.
			PointerViewCell pointer = viewCell as PointerViewCell;

			// UndefinedLabelは何もしない
			if (null ==  pointer.Pointer.Variable)
			{
				// A pointer without a Variable is left as it is, and the command returns without
				// raising an error.
				return;
			}

			string newDeviceLabelName = string.Empty;
			Variable newVariable = null;
			// isValueChanged guards the rebuild. If the incremented text equals the current text,
			// no Variable is looked up and no new Pointer is created.
			bool isValueChanged = false;

			// デバイス名を取得し＋１をして、変数を取得する
			if (string.IsNullOrEmpty(pointer.LabelName))
			{
				// With no label name, the device name is advanced through the platform adapter's
				// IncrementDeviceNo. Otherwise the label name is advanced by IncrementLabelName
				// and compared against the label, not the device.
				newDeviceLabelName = cellCommandParam.PlatformAdapter.IncrementDeviceNo(pointer.DeviceName);
				if (false == newDeviceLabelName.Equals(pointer.DeviceName))
				{
					isValueChanged = true;
				}
			}
			else
			{
				newDeviceLabelName = IncrementLabelName(pointer.LabelName);
				if (false == newDeviceLabelName.Equals(pointer.LabelName))
				{
					isValueChanged = true;
				}
			}
			// 値が変化する場合
			if (isValueChanged)
			{
				// The new text is parsed as a Device variable. A null result leaves the cell
				// unchanged and raises no error.
				newVariable = cellCommandParam.PlatformAdapter.UserStringToVariable(
																	newDeviceLabelName,
																	VariableType.Device);

				if (null != newVariable)
				{
					// 新しい変数で、ポインターを作成する
					Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer newPointer = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer(newVariable);
					// Copying the old PIStatement onto the new Pointer carries the existing
					// statement across the replacement. CreatePointer then writes the pointer at
					// the current block and position, using a MoveCursorOriginator built from the
					// splitter control.
					newPointer.PIStatement = pointer.Pointer.PIStatement;
					// 回路エレメントを作成する
					m_ladderProcessor.CreatePointer(
						cellCommandParam.CurrentBlockID,
						cellCommandParam.CurrentGridPos,
						newPointer,
						new MoveCursorOriginator(cellCommandParam.SplitterControl));
				}
			}
		}

		/// <summary>
		/// Alt+Ctrl+Down
		/// デバイス-1を行う
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CIRCUIT_ELEMENT_UNEDITABLE</li>
		///		</ul>
		/// </exception> 
		protected override void DecrementDevice(CommandParamBase commandParam)
		{
			// Mirrors IncrementDevice step for step and differs only in calling DecrementDeviceNo
			// and DecrementLabelName. A change to the checks or to the rebuild needs to be made in
			// both methods.
			if (!(commandParam is CellCommandParamBase))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

			ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(
																	cellCommandParam.CurrentBlockID,
																	cellCommandParam.CurrentGridPos);

			// カレントセルが取得失敗
			if (null == viewCell)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// カレントセルがPointer以外の場合
			if (false == (viewCell is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// カレントセル編集不可の場合
			if (true == viewCell.IsUnEditable)
			{
				// As in IncrementDevice, only a cell that is both uneditable and broken raises
				// CIRCUIT_ELEMENT_UNEDITABLE.
				if (true == viewCell.IsBroken)
				{
					throw new LDApplicationException(
								LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
				}
			}

			PointerViewCell pointer = viewCell as PointerViewCell;

			// UndefinedLabelは何もしない
			if (null == pointer.Pointer.Variable)
			{
				return;
			}

			string newDeviceLabelName = string.Empty;
			Variable newVariable = null;
			bool isValueChanged = false;

			// デバイス名を取得し－１をして、変数を取得する
			if (string.IsNullOrEmpty(pointer.LabelName))
			{
				// An unlabeled pointer decrements its device name through the adapter. For
				// example, when the result equals DeviceName, nothing is rebuilt.
				newDeviceLabelName = cellCommandParam.PlatformAdapter.DecrementDeviceNo(pointer.DeviceName);
				if (false == newDeviceLabelName.Equals(pointer.DeviceName))
				{
					isValueChanged = true;
				}
			}
			else
			{
				// A labeled pointer decrements the label name instead, and the change test
				// compares against LabelName.
				newDeviceLabelName = DecrementLabelName(pointer.LabelName);
				if (false == newDeviceLabelName.Equals(pointer.LabelName))
				{
					isValueChanged = true;
				}
			}
			// 値が変化する場合
			if (isValueChanged)
			{
				newVariable = cellCommandParam.PlatformAdapter.UserStringToVariable(
																	newDeviceLabelName,
																	VariableType.Device);

				// A decremented string that does not parse to a Variable is dropped without an
				// error.
				if (null != newVariable)
				{
					// 新しい変数で、ポインターを作成する
					Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer newPointer = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer(newVariable);
					// The PIStatement is carried over for the same reason as in IncrementDevice.
					newPointer.PIStatement = pointer.Pointer.PIStatement;
					// 回路エレメントを作成する
					m_ladderProcessor.CreatePointer(
						cellCommandParam.CurrentBlockID,
						cellCommandParam.CurrentGridPos,
						newPointer,
						new MoveCursorOriginator(cellCommandParam.SplitterControl));
				}
			}
		}

		#endregion

		#region デバイスEdit共通部品操作
		/// <summary>
		/// コメントEdit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_SHOW_DEVICECOMMENT_DLG_ERROR</li>
		///		</ul>
		/// </exception> 
		protected override void EditComment(CommandParamBase commandParam)
		{
			// Unlike the increment and decrement paths, a pointer with no Variable here is an
			// application error (CANT_SHOW_DEVICECOMMENT_DLG_ERROR) rather than a silent return.
			if (!(commandParam is EditCellCommandParam))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam param = commandParam as EditCellCommandParam;
			
			// GetCell is not checked for null on its own. A null cell fails the type test below
			// and becomes a PROGRAMMING_ERROR.
			ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

			if (false == (viewCell is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			PointerViewCell pointerViewCell = viewCell as PointerViewCell;

			if (null == pointerViewCell.Pointer.Variable)
			{
				throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_DEVICECOMMENT_DLG_ERROR);
			}

			// The comment dialog is keyed by the label name when one exists and by the device name
			// otherwise. For example, an empty LabelName gives a one-element list holding
			// DeviceName.
			string name = pointerViewCell.LabelName;
			if (string.IsNullOrEmpty(name))
			{
				name = pointerViewCell.DeviceName;
			}

			DoShowDeviceCommentEditDialog(commandParam, new List<string>() {name});		
		}


		/// <summary>
		/// 引数のEdit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>COMMENT_NUMBER_CHARACTER_OVER</li>
		///			<li>CONVERT_LABEL_ERROR</li>
		///		</ul>
		/// </exception> 
		protected override void EditArgment(CommandParamBase commandParam)
		{			
			// With isCommentOnly false, the device-label editor runs first, and the comment editor
			// follows only when the user leaves it with Tab.
			EditArgmentForPointer(commandParam, false);
		}

		/// <summary>
		/// 引数のEdit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ</param>
		/// <param name="isCommentOnly">コメントのみ変更する場合にtrue。通常はfalse。</param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>COMMENT_NUMBER_CHARACTER_OVER</li>
		///			<li>CONVERT_LABEL_ERROR</li>
		///		</ul>
		/// </exception> 
		protected void EditArgmentForPointer(CommandParamBase commandParam, bool isCommentOnly)
		{
			// Only EditArgmentCommadParam is accepted, because the method needs its
			// EditArgmentCommand to drive both editors and its LdBodyId to store the comment.
			if (!(commandParam is EditArgmentCommadParam))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			EditArgmentCommadParam editArgumentCommadParam 
				= commandParam as EditArgmentCommadParam;

			if (!(editArgumentCommadParam.LadderViewModel.GetCell(
								editArgumentCommadParam.CurrentBlockID, 
								editArgumentCommadParam.CurrentGridPos) is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// The cell is fetched a second time here. Its type was confirmed by the check above,
			// so the as-cast does not produce null.
			PointerViewCell pointerCell = editArgumentCommadParam.LadderViewModel.GetCell(
												editArgumentCommadParam.CurrentBlockID, 
												editArgumentCommadParam.CurrentGridPos) as PointerViewCell;

			// 変数が存在しない場合の処理
			if (null == pointerCell.Pointer.Variable)
			{
				// A pointer with no Variable ends the edit without opening either editor.
				return;
			}

			// This first GetEditString result is recomputed at the top of every loop pass. From
			// this setup, only the comment captured below is used in the first pass.
			string displayString = string.Empty;
			// 引数入力ダイアログにて表示する文字列を決める
			EDIT_ARGMENT type = GetEditString(pointerCell.LabelName,
															   pointerCell.DeviceName,
															   pointerCell.CommentType,
															   pointerCell.SafetyType,
															   out displayString);

			// The comment is captured once before the loop and refreshed from the cell after the
			// device edit, so each comparison uses the text shown in the editor.
			string comment = pointerCell.Comment;
			LDArgmentEditBox.EditResult result;
			// The loop repeats only when the comment editor ends with EnterShiftTab. With
			// isCommentOnly false this reopens the device-label editor; with it true the comment
			// editor opens again.
			do
			{
				//更新時はウィンドウを再参照する
				result = LDArgmentEditBox.EditResult.EditCancel;
				// Re-reading the cell on every pass means the display string, edit mode and
				// PIStatement reflect any pointer created or comment stored in an earlier pass.
				pointerCell = editArgumentCommadParam.LadderViewModel.GetCell(editArgumentCommadParam.CurrentBlockID,
															  editArgumentCommadParam.CurrentGridPos) as PointerViewCell;

				displayString = pointerCell.LabelName;
				type = GetEditString(
												pointerCell.LabelName,
												pointerCell.DeviceName,
												pointerCell.CommentType,
												pointerCell.SafetyType,
												out displayString);

				// デバイスEdit
				LDArgmentEditBox.EditResult devcieResult;
				// The result defaults to EditCancel. In comment-only mode it is never overwritten,
				// so isCommentOnly alone decides whether the comment editor opens.
				devcieResult = LDArgmentEditBox.EditResult.EditCancel;

				// 入力した値
				string inputDeviceLabelString = displayString;
				if (false == isCommentOnly)
				{
					// The editor is seeded with the display string, the comment and the edit mode.
					// The result and the entered string are read back from the same
					// EditArgmentCommand afterwards, so these three calls must stay in this order.
					editArgumentCommadParam.EditArgmentCommand.EditDeviceLabelName(displayString, comment, type);
					devcieResult = editArgumentCommadParam.EditArgmentCommand.GetEditResult();
					inputDeviceLabelString = editArgumentCommadParam.EditArgmentCommand.getLabelDeviceString();


					// ダイアログキャンセルの場合とユーザが入力した値が同じ場合は値の更新を行わない
					if ((LDArgmentEditBox.EditResult.EditCancel != devcieResult) && (displayString != inputDeviceLabelString))
					{
						//実行中カーソル
						using (new WaitCursor())
						{
							// 変数のタイプが不正。デバイスラベルの文字数がオーバー
							if ((false == editArgumentCommadParam.PlatformAdapter.IsDevice(
														inputDeviceLabelString) &&
								 0 != editArgumentCommadParam.PlatformAdapter.KeyWordCheck(
																		0xFFFF,
																		2,
																		inputDeviceLabelString))
								 || false == editArgumentCommadParam.PlatformAdapter.CheckInputLabelDeviceLength(
																inputDeviceLabelString)
								 || false == editArgumentCommadParam.PlatformAdapter.CheckArrayNo(
															inputDeviceLabelString))
							{
								// The text is rejected when it is not a device and KeyWordCheck
								// returns non-zero, or when the length check or the array-number
								// check fails. For example, a device string that fails
								// CheckArrayNo is still rejected.
								UInt32 maxLength = editArgumentCommadParam.PlatformAdapter.GetLabelMaxLength();
								UInt64 arrayMaxLength = editArgumentCommadParam.PlatformAdapter.GetArrayLabelMaxLength();

								LDApplicationException exception =
									new LDApplicationException(
											LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);

								// Both limits travel in the exception's Data under the key
								// typeof(string[]).ToString(), label maximum first and array label
								// maximum second, for whatever code formats CONVERT_LABEL_ERROR.
								exception.Data[typeof(string[]).ToString()] = new string[]
								{
									maxLength.ToString(),
									arrayMaxLength.ToString()
								};

								throw exception;
							}

							// 範囲外チェック
							if (((short)editArgumentCommadParam.PlatformAdapter.GetDeviceKind(inputDeviceLabelString)
									== (short)DeviceAnalyzer.DeviceKind.DeviceKindPointer)
								&& (false == editArgumentCommadParam.PlatformAdapter.IsDeviceInRange(
															inputDeviceLabelString, false)))
							{
								// Reached only for text whose device kind is DeviceKindPointer and
								// which IsDeviceInRange rejects. Other device kinds skip this
								// range check.
								throw new LDApplicationException(
								LDApplicationException.ErrorCode.Device_range_Error);
							}

							// 未定義ラベルが有効かどうかチェック
							if (false == editArgumentCommadParam.PlatformAdapter.PrepareRegisterUndefinedLabel(ref
											inputDeviceLabelString))
							{
								// PrepareRegisterUndefinedLabel may rewrite the text through ref.
								// A false result abandons the whole edit, so neither the pointer
								// nor the comment changes and the comment editor never opens.
								return;
							}

							// 新しいデバイスラベルを取得する。
							inputDeviceLabelString = CreateNewDevLabelName(
															inputDeviceLabelString,
															editArgumentCommadParam.PlatformAdapter,
															editArgumentCommadParam.PouId,
															DataType.VarType_Bool);

							// An empty string from CreateNewDevLabelName skips the pointer
							// rebuild, but control still reaches the Tab check below.
							if (false == string.IsNullOrEmpty(inputDeviceLabelString))
							{
								// Editで入力された値で、ポインターを作成する
								Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer newPointer = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer(editArgumentCommadParam.PlatformAdapter.UserStringToVariable(inputDeviceLabelString, VariableType.Device));
								// The new Pointer keeps the PIStatement of the cell read at the
								// start of this pass.
								newPointer.PIStatement = pointerCell.Pointer.PIStatement;
								// 回路エレメントを作成する
								m_ladderProcessor.CreatePointer(editArgumentCommadParam.CurrentBlockID,
													   editArgumentCommadParam.CurrentGridPos,
													   newPointer,
													   new MoveCursorOriginator(editArgumentCommadParam.SplitterControl));
							}
						}
					}

					// TAB以外なら終了
					if (LDArgmentEditBox.EditResult.EnterTab != devcieResult)
					{
						// Without Tab the method ends after the device step, whether that step was
						// confirmed, cancelled or left unchanged.
						return;
					}
				}

				// 更新時はウィンドウを再参照する
				pointerCell = editArgumentCommadParam.LadderViewModel.GetCell(editArgumentCommadParam.CurrentBlockID,
															  editArgumentCommadParam.CurrentGridPos) as PointerViewCell;
				// Reading the comment again after a possible CreatePointer makes the comment
				// editor start from the refreshed cell. The later inequality test compares against
				// this value too.
				comment = pointerCell.Comment;


				// コメントEdit処理
				if (false == editArgumentCommadParam.PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption
					|| EDIT_ARGMENT.NoteStatement == type 
					|| ( false == editArgumentCommadParam.PlatformAdapter.IsCanRegComment(
														editArgumentCommadParam.PouId,
														inputDeviceLabelString )) 
					|| pointerCell.Pointer.Variable is UndefinedLabel )
				{
					// デバイスコメントの表示しない場合、注釈表示で入力の場合、
					// 登録不可条件の場合は、コメントEditを表示しない。
					return;
				}

				// ユーザがOKかキャンセルしたらTabか確認せず終了
				if (isCommentOnly || LDArgmentEditBox.EditResult.EnterTab == devcieResult)
				{
					// The comment editor opens only if the device-comment option is on, the mode
					// is not NoteStatement, IsCanRegComment accepts the name, and the Variable is
					// not an UndefinedLabel. It also needs comment-only mode or a Tab from the
					// device editor.
					editArgumentCommadParam.EditArgmentCommand.EditDeviceComment(comment, pointerCell.CommentType);
					result = editArgumentCommadParam.EditArgmentCommand.GetEditResult();
					string deviceCommentString = editArgumentCommadParam.EditArgmentCommand.getDeviceCommentString();

					if ((LDArgmentEditBox.EditResult.EditCancel != result) && (comment != deviceCommentString))
					{
						// The comment is stored under inputDeviceLabelString, which is the display
						// string in comment-only mode and the newly entered name otherwise. A
						// cancelled or unchanged comment is not written.
						SetNewComment(editArgumentCommadParam.LdBodyId, inputDeviceLabelString, deviceCommentString, editArgumentCommadParam.PlatformAdapter);
					}
				}
				else
				{
					break;
				}

			} while (result == LDArgmentEditBox.EditResult.EnterShiftTab);
		}

		/// <summary>
		/// コメントのみ変更EDIT
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception>
		protected override void SimpleEditCommentPointer(CommandParamBase commandParam)
		{
			// 引数入力ダイアログ（コメントのみ変更）表示処理
			SimpleEditCommentArgmentForPointer(commandParam);
		}

		/// <summary>
		/// 引数のEdit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>COMMENT_NUMBER_CHARACTER_OVER</li>
		///			<li>CONVERT_LABEL_ERROR</li>
		///		</ul>
		/// </exception> 
		protected void SimpleEditCommentArgmentForPointer(CommandParamBase commandParam)
		{
			// パラメータの型が違う
			if (!(commandParam is EditArgmentCommadParam))
			{
				// パラメータが異常状態
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// This path runs the comment editor once without the loop and, unlike
			// EditArgmentForPointer, does not test the Variable for null first.
			EditArgmentCommadParam editArgumentCommadParam = commandParam as EditArgmentCommadParam;

			// A null or non-pointer cell fails the type check below with PROGRAMMING_ERROR.
			ViewCell viewCell = editArgumentCommadParam.LadderViewModel.GetCell(
										editArgumentCommadParam.CurrentBlockID,
										editArgumentCommadParam.CurrentGridPos);

			// 回路エレメントの型が違う
			if (!(viewCell is PointerViewCell))
			{
				// 回路エレメントが異常状態
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// 型変換
			PointerViewCell voltageOutputCell = viewCell as PointerViewCell;

			// The display string from GetEditString is also the name that SetNewComment stores the
			// comment under below.
			string displayString = string.Empty;
			// 引数入力ダイアログにて表示する文字列およびモードを決める
			EDIT_ARGMENT type = GetEditString(voltageOutputCell.LabelName,
															voltageOutputCell.DeviceName,
															voltageOutputCell.CommentType,
															voltageOutputCell.SafetyType,
															out displayString);


			// The original comment is kept so that an unchanged result can be detected and not
			// written back.
			string comment = voltageOutputCell.Comment;

			// コメントEdit
			LDArgmentEditBox.EditResult result;
			// The result starts as EditCancel and is overwritten by the editor's own result just
			// below.
			result = LDArgmentEditBox.EditResult.EditCancel;

			{
				// The comment editor is driven through the same EditArgmentCommand, and
				// GetEditResult and getDeviceCommentString read back its outcome afterwards.
				editArgumentCommadParam.EditArgmentCommand.EditDeviceComment(comment, voltageOutputCell.CommentType);
				result = editArgumentCommadParam.EditArgmentCommand.GetEditResult();
				string deviceCommentString = editArgumentCommadParam.EditArgmentCommand.getDeviceCommentString();

				if ((LDArgmentEditBox.EditResult.EditCancel != result) && (comment != deviceCommentString))
				{
					// The write happens only when the editor was not cancelled and the text
					// differs. For example, confirming with the same comment stores nothing.
					SetNewComment(editArgumentCommadParam.LdBodyId, displayString, deviceCommentString, editArgumentCommadParam.PlatformAdapter);
				}
			}

			// ユーザがShift + Tabしたら全体版を続けて呼び出す
			if (LDArgmentEditBox.EditResult.EnterShiftTab == result)
			{
				// Shift+Tab from the comment-only editor hands over to the full
				// device-then-comment flow, starting with the device-label editor. This method
				// itself does not loop.
				EditArgmentForPointer(commandParam, false);
			}
		}
		#endregion

		#region 回路エレメントの値として実装しない部分

		/// <summary>
		/// VLineEdit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		protected override void EditVLineCommand(CommandParamBase commandParam)
		{
			// 何もしない
		}
		
		#endregion 

		/// <summary>
		/// 注釈Edit
		/// </summary>
		/// <param name="commandParam">コマンドパラメータ
		/// </param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		/// <exception cref="LDApplicationException">
		///		下記のエラーコード
		///		<ul>
		///			<li>CANT_EXEC_CELL_ERROR</li>
		///			<li>CANT_SHOW_PI_DLG_ERROR</li>
		///			<li>COMMENT_NOT_EDIT_ERROR</li>
		///			<li>STATEMENT_CHARACTER_OVER</li>
		///		</ul>
		/// </exception>
		protected override void EditStatement(CommandParamBase commandParam)
		{
			// A wrong parameter type or a non-pointer cell is a PROGRAMMING_ERROR, matching the
			// other edit commands.
			if (!(commandParam is EditCellCommandParam))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			EditCellCommandParam param = commandParam as EditCellCommandParam;
			// A null cell from GetCell fails the type test below and is reported the same way.
			ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

			if (false == (viewCell is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			PointerViewCell pointer = viewCell as PointerViewCell;

			// UndefinedLabelは、通常のEditを表示
			if (null == pointer.Pointer.Variable)
			{
				// A pointer without a Variable falls back to the base class's statement editing
				// instead of the PI dialog.
				base.EditStatement(commandParam);
				return;
			}

			// 回路エレメント編集ダイアログパラメータを作る
			FollowCellDialogParam followCellDialogParam
				= new FollowCellDialogParam(m_ladderProcessor,
											param.LadderViewModel,
											param.PlatformAdapter,
											param.PouId,
											param.CurrentBlockID,
											param.CurrentGridPos,
											new MoveCursorOriginator(param.SplitterControl),
											param.CellRectangle,
											param.LadderProgramRectangle);

			// With no existing note, the dialog starts with no storage type (None) and empty text. An
			// existing note brings its own storage type and text.
			CommentStorageType type = CommentStorageType.None;
			string oldString = string.Empty;
			if (null != pointer.Pointer.PIStatement)
			{
				// PIStatement is cast to Comment to read its storage type and text, so a
				// PIStatement of any other runtime type makes the cast throw InvalidCastException.
				type = ((Comment)pointer.Pointer.PIStatement).StorageType;
				oldString = ((Comment)pointer.Pointer.PIStatement).Text;
			}
			// The pointer's Variable is converted back to user text, which the dialog shows as the
			// device name next to the existing note and the length limit.
			string deviceName = param.PlatformAdapter.VariableToUserString(pointer.Pointer.Variable, false);

			// PI編集ダイアログを表示してPIStatementを取得する
			PIStatement statement = GetResultPIStatementDialog(followCellDialogParam,
															   type,
															   oldString,
															   deviceName,
															   MAX_STATEMENT_STRING_LENGTH);

			// A null statement from the dialog leaves the cell unchanged. Otherwise
			// CreatePIStatement attaches it, using the dialog parameter's ViewOriginator for the
			// view update.
			if (null != statement)
			{
				m_ladderProcessor.CreatePIStatement(
												param.CurrentBlockID,
												param.CurrentGridPos,
												statement,
												followCellDialogParam.ViewOriginator);
			}
		}
		
		/// <summary>
		/// デバイスコメント削除
		/// </summary>
		/// <param name="param">コマンドパラメータ</param>
		/// <exception cref="LDSystemException">
		///		下記のエラーコード
		///		<ul>
		///			<li>PROGRAMMING_ERROR</li>
		///		</ul>
		/// </exception> 
		protected override void DeleteDeviceComment(CommandParamBase param)
		{
			// Only the general CellCommandParamBase is needed, because deletion opens no dialog
			// and only reads the cell and the adapter.
			if(!(param is CellCommandParamBase))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			CellCommandParamBase cellCommandParam = param as CellCommandParamBase;
			ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(
															cellCommandParam.CurrentBlockID,
															cellCommandParam.CurrentGridPos);

			if (false == (viewCell is PointerViewCell))
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			// コメントが設定されていない場合は終了
			PointerViewCell pointer = viewCell as PointerViewCell;
			// Only the exact empty string counts as having no comment. A null Comment is not equal
			// to string.Empty, so it goes on to the deletion.
			if (string.Empty == pointer.Comment)
			{
				return;
			}

			// 親PouIdを取得 この属性は削除処理を実行しても変わらないので
			// セルの更新を行い再取得しないでそのまま利用
			ulong parentPouId = cellCommandParam.PlatformAdapter.GetParentPouId(cellCommandParam.LdBodyId);
			// コメントを空欄で更新して値を削除
			if (string.IsNullOrEmpty(pointer.LabelName))
			{
				// Deletion writes an empty comment under the parent POU rather than removing an
				// entry. With no label, the device's own comment is cleared.
				cellCommandParam.PlatformAdapter.SetDeviceComment(parentPouId, pointer.DeviceName, string.Empty);
			}
			else
			{
				// ラベル割り当てデバイスコメント参照の場合
				if (cellCommandParam.PlatformAdapter.IsReferenceAssinedDeviceComment())
				{
					// 変数に割り当てられたデバイス名を取得する
					string assingedDeviceName = cellCommandParam.PlatformAdapter.GetAssingedDeviceForGlobalLabel(
														parentPouId,
														pointer.LabelName);
					// 割り当てたデバイスコメントがある場合
					if (pointer.LabelName != assingedDeviceName)
					{
						// 割り当てデバイスのコメントを削除する
						cellCommandParam.PlatformAdapter.SetDeviceComment(parentPouId, assingedDeviceName, string.Empty);
					}
					else
					{
						// When the assigned device name equals the label name, the label's own
						// comment is cleared instead of a device comment.
						cellCommandParam.PlatformAdapter.SetLabelCommentByLabelId(parentPouId, pointer.LabelName, string.Empty);
					}
				}
				else
				{
					// With assigned-device comment reference turned off, a labeled pointer always
					// has its label comment cleared.
					cellCommandParam.PlatformAdapter.SetLabelCommentByLabelId(
																parentPouId,
																pointer.LabelName,
																string.Empty);
				}
			}
		}
	}
}
