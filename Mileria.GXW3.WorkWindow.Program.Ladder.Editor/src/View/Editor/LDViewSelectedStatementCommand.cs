/*
 * Switches the statement display scope when the selected scope block changes. RefreshView compares
 * the adapter's scope block for the body with the view model's m_scopeBlockId. Only when they
 * differ does it switch scope, unload the view model, clear cached row heights, refresh the grid
 * and restore the cursor. A null scope block means switching to global display. In that case the
 * block at view row 1 and the cursor's distance from the top visible row are captured first, so
 * the cursor can be brought back into view.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// ステートメント表示（選択変更）のコマンドを実装するクラス
	/// </summary>
	internal class LDViewSelectedStatementCommand : ISelectedStatementCommand
	{
		//
		// コンストラクタ
		//
		/// <summary>
		/// オブジェクト作成メソッド
		/// </summary>
		public LDViewSelectedStatementCommand()
		{
			LadderViewModel = null;
			GridControl = null;
		}
		//
		// インタフェースメソッド
		//

		/// <summary>
		/// ステートメントを更新するメソッド
		/// </summary>
		public void RefreshView()
		{
			try
			{
				// EditorGridModel is used below, but it is not checked here.
				if ( ( LadderViewModel == null ) || ( GridControl == null ) )
				{
					throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
				}
				Id scopeBlockId = EditorGridModel.PlatformAdapter.GetScopeBlockId( EditorGridModel.LdBodyId );

				// スコープが変わった場合のみ更新する
				if ( LadderViewModel.m_scopeBlockId != scopeBlockId )
				{
					// 現在のセル位置を保持
					int col = GridControl.CurrentCell.ColIndex;
					int row = GridControl.CurrentCell.RowIndex;
					// グローバルで表示に切り替わる時
					Id blockId = null;
					int diffRow = 0;
					if ( scopeBlockId == null )
					{
						// セルがあるLDブロックIDを取得
						blockId = LadderViewModel.GetLadderBlockID( 1 );
						// ローカルから切り替わった時に画面位置を調整しなければ現在のセルが画面からはみ出てしまうため
						diffRow = ( GridControl.CurrentCell.RowIndex - GridControl.TopRowIndex );
					}

					// 表示スコープを切り替える
					LadderViewModel.LadderModel.SetPosScopeForViewModel( scopeBlockId );

					// The view model is unloaded after the scope switch, so the following Refresh
					// rebuilds it under the new scope.
					LadderViewModel.UnloadLadderViewModel();
					//高さ情報をクリアする。
					EditorGridModel.RowHeightDictionary.Clear();
					GridControl.Refresh();
					// The new scope becomes blockId and the captured block becomes
					// statementBlockId, so the first branch runs only on a switch to global with a
					// captured block.
					SetCurrentCell( row, col, scopeBlockId, blockId, diffRow );
				}
			}
			catch( LDSystemException ex )
			{
				LDEditorErrorMessage.ShowErrorMessage( ex );
			}
			catch( System.OutOfMemoryException me )
			{
				LDEditorErrorMessage.ShowErrorMessage( me );
			}
		}

		/// <summary>
		/// 再描画したセルカーソルをセットする
		/// </summary>
		/// <param name="beforeRow">セルカーソルの行位置</param>
		/// <param name="beforeCol">セルカーソルの列位置</param>
		/// <param name="blockId">ブロックIDを格納したラダーブロック</param>
		/// <param name="statementBlockId">現在セルが存在するブロック(ローカルステートメント用)</param>
		/// <param name="diffRow">先頭LDブロック存在有無による、先頭の理想行と実際の行の差分</param>
		private void SetCurrentCell( int beforeRow, int beforeCol ,Id blockId, Id statementBlockId, int diffRow )
		{
			// ローカルはモードチェンジの時のみ
			if( blockId == null && statementBlockId != null )
			{
				// グローバルでBlockIDがない場合の処理
				int rowLDBlock = LadderViewModel.GetLadderBlockRow( statementBlockId ).Top;
				// The old row is offset from the captured block's new top. Example: a top of 40
				// and beforeRow 25 give row 40 + 25 − 1 = 64.
				GridControl.CurrentCell.MoveTo( rowLDBlock + beforeRow - 1 , beforeCol, GridSetCurrentCellOptions.ScrollInView );

				// ステートメントを切り替えた時セルが画面外に行ってしまう為必要
				GridControl.ScrollCellInView( GridControl.RowCount, GridControl.CurrentCell.ColIndex );
				GridControl.ScrollCellInView( GridControl.CurrentCell.RowIndex - diffRow, GridControl.CurrentCell.ColIndex );
				GridControl.ScrollCellInView( GridControl.CurrentCell.RowIndex, GridControl.CurrentCell.ColIndex );
			}
			else
			{
				// In every other case the cursor returns to row 1 in the same column.
				GridControl.CurrentCell.MoveTo( 1 , beforeCol, GridSetCurrentCellOptions.ScrollInView );
			}
		}

		//
		// プロパティ
		//
		/// <summary>
		/// ラダービューのレンダリングモデル
		/// </summary>
		internal LadderViewModel LadderViewModel
		{
			// Must be set before RefreshView; a null value is reported as an error message.
			get;
			set;
		}
		/// <summary>
		/// セルカーソル位置の設定アイテム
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
			// RefreshView uses this without a null check, so it must be set as well.
			get;
			set;
		}
	}
}
