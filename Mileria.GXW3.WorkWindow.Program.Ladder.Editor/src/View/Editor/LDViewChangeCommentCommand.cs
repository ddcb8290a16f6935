/*
 * Toggles the display of notes, statements, devices and device comments in the ladder grid.
 * RefreshView first records the block that holds the current cell and its top row, then clears the
 * cached row heights. It applies the toggle to both the ladder model and the option accessor, and
 * rebuilds the wrap-circuit cache when the body flags it. For the note, statement and all-comment
 * cases it then moves the cursor back to the top of that block. LDSystemException and
 * OutOfMemoryException are shown as error messages rather than rethrown.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// デバイスコメント反転のコマンドを実装するクラス<br />
	/// コメント表示状態を変更する機能を持つ。<br />
	/// ・デバイスコメント<br />
	/// ・ノート<br />
	/// ・デバイスコメント + ノート<br />
	/// </summary>
	internal class LDViewChangeCommentCommand : IViewCommand
	{
		//
		// コンストラクタ
		//
		/// <summary>
		/// オブジェクト作成メソッド
		/// </summary>
		public LDViewChangeCommentCommand()
		{
			LadderViewModel = null;
			GridControl = null;
			EditorGridModel = null;
		}


		//
		// インタフェースで使用するメソッド
		//

		/// <summary>
		/// コメントを更新するメソッド
		/// </summary>
		/// <param name="changeComment">変更したいコメント</param>
		public void RefreshView( CHANGE_COMMENT changeComment )
		{
			try
			{
				// EditorGridModel is also used below, but it is not checked here.
				if ( ( LadderViewModel == null ) || ( GridControl == null ) )
				{
					throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
				}
				// 更新前に、現在のセルが存在するラダーブロックIDを保持しておく
				Id oldBlockID = LadderViewModel.GetLadderBlockID( GridControl.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET );
				// 更新前に、ラダーブロックの先頭行位置を保持しておく
				int oldTopRow = LadderViewModel.GetLadderBlockRow( oldBlockID ).Top;

				// 行の高さ情報をクリアする
				EditorGridModel.RowHeightDictionary.Clear();
				switch( changeComment )
				{
					case CHANGE_COMMENT.NOTE:
						bool isNoteVisible = LadderViewModel.IsNoteVisible;
						// The model and the option accessor are given the same new value, so the
						// view and the stored option agree.
						LadderViewModel.LadderModel.SetNoteVisible( !isNoteVisible );
						EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption = !isNoteVisible;

						//回路枠が表示されているとき回路枠を更新する。
						ILdBody ldBody = EditorGridModel.PlatformAdapter.GetLdBodyElement( EditorGridModel.LdBodyId );
						// The wrap cache is rebuilt only when a body exists, that body flags an
						// update, and the grid's grandparent is an LDEditorControl. Clearing the
						// flag afterwards stops a second rebuild, and Invalidate repaints with the
						// new cache.
						if ( ( ldBody != null ) &&
								(ldBody.IsUpdateWrapCircuit()) &&
								(( GridControl as LDEditorGridControl ).Parent.Parent is LDEditorControl) )
						{
							( ( GridControl as LDEditorGridControl ).Parent.Parent as LDEditorControl ).CreateWrapLadderBlockCashe();
							ldBody.SetUpdateWrapCircuit( false );
							GridControl.Invalidate();
						}
						CurrentCellMove( oldBlockID, oldTopRow );
						break;
					case CHANGE_COMMENT.STATEMENT:
						bool isStatementVisible = LadderViewModel.IsStatementVisible;
						LadderViewModel.LadderModel.SetStatementVisible( !isStatementVisible );
						EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption = !isStatementVisible;

						//回路枠が表示されているとき回路枠を更新する。
						ILdBody ldBody2 = EditorGridModel.PlatformAdapter.GetLdBodyElement( EditorGridModel.LdBodyId );
						if ( ( ldBody2 != null ) &&
								( ldBody2.IsUpdateWrapCircuit() ) &&
								( ( GridControl as LDEditorGridControl ).Parent.Parent is LDEditorControl ) )
						{
							( ( GridControl as LDEditorGridControl ).Parent.Parent as LDEditorControl ).CreateWrapLadderBlockCashe();
							ldBody2.SetUpdateWrapCircuit( false );
							GridControl.Invalidate();
						}
						CurrentCellMove( oldBlockID, oldTopRow );
						break;
					// The device and device-comment cases only flip the grid model's flag; they
					// neither rebuild the wrap cache nor move the cursor.
					case CHANGE_COMMENT.Device:
						// デバイスの表示状態を反転する
						EditorGridModel.ReverseDiviceVisible();
						break;
					case CHANGE_COMMENT.DEVICECOMMENT:
						// デバイスコメントの表示状態を反転する
						EditorGridModel.ReverseDiviceCommentVisible();
						break;
					case CHANGE_COMMENT.ALLCOMMENT:
						// デバイスコメント + ノート + ステートメントの表示状態を更新する
						bool deviceCommentVisibleOption = EditorGridModel.Option.IsDeviceCommentVisible;
						isNoteVisible = LadderViewModel.IsNoteVisible;
						isStatementVisible = LadderViewModel.IsStatementVisible;
						// Example: with device comments, notes and statements all shown, all three
						// are hidden. With comments shown, notes hidden and statements shown, only
						// notes are turned on, so everything ends up shown.
						if ( deviceCommentVisibleOption && isNoteVisible != false && isStatementVisible != false )
						{
							// すべて表示中の場合はすべて非表示にする
							LadderViewModel.LadderModel.SetNoteVisible( !isNoteVisible );
							EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption = !isNoteVisible;
							LadderViewModel.LadderModel.SetStatementVisible( !isStatementVisible );
							EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption = !isStatementVisible;
							EditorGridModel.ReverseDiviceCommentVisible();
						}
						else
						{
							//デバイスコメントがなければ、デバイスコメントをONにする
							if ( !deviceCommentVisibleOption )
							{
								EditorGridModel.ReverseDiviceCommentVisible();
							}
							//ステートメントがOFFなら、ステートメントをONにする
							if ( !isStatementVisible )
							{
								LadderViewModel.LadderModel.SetStatementVisible( !isStatementVisible );
								EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption = !isStatementVisible;
							}
							//ノートがOFFなら、ノートをONにする
							if ( !isNoteVisible )
							{
								LadderViewModel.LadderModel.SetNoteVisible( !isNoteVisible );
								EditorGridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption = !isNoteVisible;
							}
						}
						//回路枠が表示されているとき回路枠を更新する。
						ILdBody ldBody3 = EditorGridModel.PlatformAdapter.GetLdBodyElement( EditorGridModel.LdBodyId );
						if ( ( ldBody3 != null ) &&
								( ldBody3.IsUpdateWrapCircuit() ) &&
								( ( GridControl as LDEditorGridControl ).Parent.Parent is LDEditorControl ) )
						{
							( ( GridControl as LDEditorGridControl ).Parent.Parent as LDEditorControl ).CreateWrapLadderBlockCashe();
							ldBody3.SetUpdateWrapCircuit( false );
							GridControl.Invalidate();
						}
						CurrentCellMove( oldBlockID, oldTopRow );
						break;
					// An unknown value raises PROGRAMMING_ERROR, which the catch below shows as a
					// message.
					default:
						throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
				}
			}
			catch( LDSystemException pe )
			{
				LDEditorErrorMessage.ShowErrorMessage( pe );
			}
			catch( System.OutOfMemoryException me )
			{
				LDEditorErrorMessage.ShowErrorMessage( me );
			}
		}

		/// <summary>
		/// セルが移動してる場合のセルカーソル位置を設定する
		/// </summary>
		/// <param name="blockId">現在セルが存在するラダーブロックID</param>
		/// <param name="rowIndexinBlock">ブロック内での行数</param>
		private void CurrentCellMove( Id blockId, int rowIndexinBlock )
		{
			// Unlike RefreshView, this checks only LadderViewModel before using GridControl.
			if ( LadderViewModel == null )
			{
				throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
			}

			// The block's top is read again after the toggle, so the cursor follows the block to
			// its new row.
			int newTopRow = LadderViewModel.GetLadderBlockRow( blockId ).Top;
			// The cursor goes to the pointer column of the block's first row and is scrolled into
			// view.
			GridControl.CurrentCell.MoveTo( newTopRow + LadderEditorDefine.ROW_OFFSET, LadderEditorDefine.COL_POINTER_CELL, GridSetCurrentCellOptions.ScrollInView );
		}

		//
		// プロパティ
		//
		/// <summary>
		/// ラダービューのレンダリングモデル<br />
		/// 変更されたラダーブロックのみ再設定するために使用する。
		/// </summary>
		internal LadderViewModel LadderViewModel
		{
			// Must be set by the caller before RefreshView; a null value produces the error
			// message.
			get;
			set;
		}
		/// <summary>
		/// セルカーソル位置の設定に使用するコントロールプロパティ
		/// </summary>
		internal GridControl GridControl
		{
			get;
			set;
		}
		/// <summary>
		/// エディタのグリッドモデルプロパティ
		/// </summary>
		internal LDEditorGridModel EditorGridModel
		{
			get;
			set;
		}
	}
}
