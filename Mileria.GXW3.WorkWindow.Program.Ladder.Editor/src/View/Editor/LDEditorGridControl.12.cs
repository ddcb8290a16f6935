/*
 * Handles pointer-driven line editing on the ladder grid. The hover and move handlers find the
 * cell under the pointer, snapping it to the next column when the pointer is in a contactable edge
 * zone. They queue drag-icon cells in m_DrawDragIconQuery and guide-line segments in
 * m_DrawLineQuery, then call Refresh to redraw. m_prevRow and m_prevCol hold the last handled
 * cell, with 0,0 meaning nothing is drawn; a nonzero m_dragStartCol means a drag is in progress.
 * Leaving the control, scrolling and cancelling reset this state and empty both queues.
 * Line-contact checks, line edits and jumps go through DoCommand with a CommandInfo; the file also
 * holds the monitor refresh callback and the copy, cut and FB-property checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Action = System.Action;
using Keyboard = System.Windows.Input.Keyboard;
using Key = System.Windows.Input.Key;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// LDエディタグリッドコントロールのクラスです。
	/// </summary>
	public partial class LDEditorGridControl : Syncfusion.Windows.Forms.Grid.GridControl,
		IGridControlAccesor
	{
		#region method
		/// <summary>
		/// マウスポインタがグリッドの境界にあるときに発生します。
		/// </summary>
		/// <param name="sender">イベントを起こしたオブジェクト</param>
		/// <param name="gridCellMouseEventArgs">イベント引数</param>
		internal virtual void OnCellMouseHover(object sender, Syncfusion.Windows.Forms.Grid.GridCellMouseEventArgs gridCellMouseEventArgs)
		{
			// The empty catch below swallows every exception from the hover logic, so a failure
			// leaves the previously queued icons as they were.
			try
			{
				// Once m_bEditorFinish is set, hover does nothing at all.
				if (m_bEditorFinish)
				{
					return;
				}
                // Hover events less than m_IntervalTime milliseconds after ScrollTime are dropped,
                // so the icon is not recomputed while a scroll is still settling.
                if ((DateTime.Now - ScrollTime).TotalMilliseconds < m_IntervalTime) {
                    return;
                }
				// With edit icons switched off, no drag icon is ever queued.
				if (!EditorGridModel.Option.IsEnableEditIcon) {
					return;
				}

				// 下,上,右,左キー押下でない場合
				if (!Keyboard.IsKeyDown(Key.Down)
					&& !Keyboard.IsKeyDown(Key.Up)
					&& !Keyboard.IsKeyDown(Key.Right)
					&& !Keyboard.IsKeyDown(Key.Left)
					&& !Keyboard.IsKeyDown(Key.Next)
					&& !Keyboard.IsKeyDown(Key.Prior))
				{
					//絶対このメソッド内でCurrentCell操作してはいけない
					Cursor = Cursors.Default;

					// The pointer cell is used unless GetNearCell snaps it to a neighbouring
					// column.
					int row = gridCellMouseEventArgs.RowIndex;
					int col = gridCellMouseEventArgs.ColIndex;

					int targetRow;
					int targetCol;
					// 指定された位置が隣接される位置になるかどうかを判断する
					if (GetNearCell(
						gridCellMouseEventArgs.MouseEventArgs.Location,
						out targetRow, out targetCol)) {
						// GetNearCell returns true only inside a contactable edge zone; a
						// right-edge hit has already been advanced to col + 1.
						row = targetRow;
						col = targetCol;
					}

					// The same cell as last time needs no new icon, which avoids a repaint on
					// every small pointer move inside one cell.
					if (row == m_prevRow && col == m_prevCol) {
						return;
                    }

					// 直前のドラッグアイコン描画領域をクリアする
					m_DrawDragIconQuery.Clear();

					// Zero in m_dragDestRow/m_dragDestCol means no pending destination; a pending
					// one is applied once and then cleared.
					if (m_dragDestRow != 0 && m_dragDestCol != 0)
					{
						CurrentCell.MoveTo(m_dragDestRow, m_dragDestCol,Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
						m_dragDestRow = 0;
						m_dragDestCol = 0;
					}

					m_prevCol = col;
					m_prevRow = row;
					// The icon is queued at col - 1, the same one-column shift that DrowIcon and
					// DrowGuideLine apply before queuing.
					AddDrawDragIconQuery(row, col - 1);

					// 描画したドラッグアイコンを更新する。
					Refresh();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 折りたたみ行、非折りたたみ行毎に、
		/// アイコン描画領域の高さを算出して取得する。<br/>
		/// 折りたたみ行の場合、折りたたみ行のアイコン描画領域の高さを返す。<br/>
		/// 非折りたたみ行の場合、折りたたみ行の「ロゴボタン＋区切り線＋スペース行」を含むアイコン領域の高さを返す。<br/>
		/// </summary>
		/// <param name="isFolded">
		/// 折りたたみ行の場合 true
		/// 非折りたたみ行の場合 false
		/// </param>
		/// <returns>算出したアイコン描画領域のY座標</returns>
		private int GetIconHeight(bool isFolded)
		{
			// GetNearCell uses this value as the vertical centre of its edge zones, measured from
			// the top of the cell; folded rows use their own height.
			return (isFolded) ?
				EditorGridModel.Option.HLineHeightInFold :
				EditorGridModel.Option.HLineHeight;
		}

		/// <summary>
		/// 指定した行、列がコンタクトアイコンを配置できる列かどうかを返す。<br/>
		/// 与えられた col 列のコンタクトアイコンが指定した行にアイコンを配置できる列かどうかを返す。
		/// </summary>
		/// <param name="row">指定した行</param>
		/// <param name="col">指定したコンタクトアイコンの列</param>
		/// <returns>配置できる場合 true、 配置できなっかた場合 false</returns>
		private bool IsContactIcon(int row, int col) {

			// Columns left of PointerGridGeometry.ColSize, header rows and special rows (see
			// IsSpecialCell) can never take a contact icon.
			if (GridModelCommon.PointerGridGeometry.ColSize > col) {
				return false;
			}
			if (LadderEditorDefine.ROW_HEDDER_CELL >= row) {
				return false;
			}
			if (IsSpecialCell(row)) {
				return false;
			}

			// At the last column the decision uses the current cell's value, not row/col. Blank,
			// single-cell element and end cells pass. Any other value passes only when block row -
			// 1 is a PouCompositeGrid and the value is an HLineViewCell or CommandViewCell.
			if (ColCount == col) {
				object cell = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
				bool isBlank = cell is BlankViewCell;
				bool isElement = cell is SingleCellElementViewCell;
				bool isEnd = cell is EndViewCell;
				if (!(isBlank || isElement || isEnd)) {
					// ラベル付き行の場合、コンポジットグリッドでなければ、コンタクトアイコンを表示しない
					Id blockId = EditorGridModel.m_processor.m_ladderViewModel.GetLadderBlockID(row - 1);
					PouCompositeGrid blockGrid = EditorGridModel.m_processor.GetLadderBlock(blockId) as PouCompositeGrid;
					if (null != blockGrid) {
						bool isCompositCell = (cell is HLineViewCell) ||
							(cell is CommandViewCell);
						if (!isCompositCell) {
							return false;
						}
					}
					else {
						return false;
					}
				}
			}
			// FunctionBlockの途中にはアイコンを配置できない
			if ((ColCount > col) && (this[row, col + 1].CellValue is PouViewCell)) {
				return false;
			}
			// 配置する列の左がPouの場合
			if (1 < col && this[row, col - 1].CellValue is PouViewCell) {
				return false;
			}

			// Whatever passes the layout rules is finally decided by the line-contactable command.
			return IsIconCellType(row, col);
		}

		/// <summary>
		/// 指定したセル行、位置がアイコンが追加できるセル状態かどうかをチェックする
		/// </summary>
		/// <param name="row">チェックセルの行位置</param>
		/// <param name="col">チェックセルの列位置</param>
		/// <returns>true:追加できる　false:追加できない</returns>
		private bool IsIconCellType(int row, int col) {
			try {
				// DoCommand fills IsLineContactable on this parameter object; any exception during
				// the command counts as not contactable.
				GetLineContactableCommandParam commandParam
					= new GetLineContactableCommandParam(row, col);
				CommandInfo commandInfo = new CommandInfo(
					COMMAND_TYPE.GET_LINE_CONTACTABLE_COMMAND,
					commandParam);
				DoCommand(commandInfo);
				return commandParam.IsLineContactable;
			}
			catch {
				return false;
			}
		}

		/// <summary>
		/// マウスカーソルが指しているセルが移動した時に発生します。
		/// </summary>
		/// <param name="sender">イベントを起こしたオブジェクト</param>
		/// <param name="gridCellMouseEventArgs">イベント引数</param>
		internal virtual void OnCellMouseMove(
			object sender,
			Syncfusion.Windows.Forms.Grid.GridCellMouseEventArgs gridCellMouseEventArgs)
		{
			
			//ボタン3を押している時は更新を行わない
			if (MouseButtons.Right == gridCellMouseEventArgs.MouseEventArgs.Button) {
				// A drag with the right button never updates the icons or the guide line.
				return;
			}


			if (!EditorGridModel.Option.IsEnableEditIcon) {
				return;
			}
            
            // The unlock comes before the scroll-throttle check, so a locked current cell is
            // released on every move even when the rest of the handler is skipped.
            if (CurrentCell.IsLocked) {
                CurrentCell.Unlock();
            }
          
            // The same scroll throttle as in hover applies here.
            if ((DateTime.Now - ScrollTime).TotalMilliseconds < m_IntervalTime) {
                return;
            }

			// 指定された位置が隣接される位置になるかどうかを判断する
			int retRow;
			int retCol;
			// The return value is ignored; retRow/retCol hold either the pointer cell or the
			// snapped cell.
			GetNearCell(gridCellMouseEventArgs.MouseEventArgs.Location, out retRow, out retCol);
			// Header rows and columns left of COL_OUTLINE_CELL take no drag feedback.
			if (retRow <= LadderEditorDefine.ROW_HEDDER_CELL || retCol < LadderEditorDefine.COL_OUTLINE_CELL) {
				return;
			}
			
			// CurrentCellの高さが 0 の場合
			if (null == this.CurrentCell.Renderer) {
				// CurrentCell.Renderer が null だったら CurrentCell の情報が書き換わらない
				return;
			}

			// マウスが動いた時でDefaultカーソルの時、ドラッグ状態では無い
			if (Cursor == Cursors.Default) {
				return;
			}

			//  隣接する位置をドラッグ中に自動でスクロールを行うための処理
			DragScrollUp(gridCellMouseEventArgs, retRow, retCol);

			//  隣接する位置をドラッグ中に自動でスクロールを行うための処理
			DragScrollDown(gridCellMouseEventArgs, retRow, retCol);

			// Special rows take no guide line. The position is still recorded so the next ordinary
			// cell counts as a change, and both queues are emptied.
			if (IsSpecialCell(retRow)) {
				m_prevCol = retCol;
				m_prevRow = retRow;
				m_DrawDragIconQuery.Clear();
				m_DrawLineQuery.Clear();
				// 描画したドラッグアイコンを更新する。
				Refresh();
				return;
			}

			// ガイドラインを描画する
			DragDrowGuideLine(retRow, retCol);
			
			// ドラッグ元のセル配下にアイコンを描画する
			DrowIcon(m_dragStartRow, m_dragStartCol);
			// 描画したドラッグアイコンを更新する。
			Refresh();
		}

		/// <summary>
		/// Scrolls one row up when the pointer is just below the header. For example, if the header
		/// were 20 px high and AUTO_SCROLL_HEIGHT 10, Y from 22 to 29 would scroll, unless retRow
		/// is already the first data row (ROW_HEDDER_CELL + ROW_OFFSET).
		/// </summary>
		private void DragScrollUp(Syncfusion.Windows.Forms.Grid.GridCellMouseEventArgs gridCellMouseEventArgs, int retRow, int retCol)
		{
			if (gridCellMouseEventArgs.MouseEventArgs.Location.Y >
				(GetRowHeight(LadderEditorDefine.ROW_HEDDER_CELL) + 1)
				) {
				if (gridCellMouseEventArgs.MouseEventArgs.Location.Y <
					(GetRowHeight(LadderEditorDefine.ROW_HEDDER_CELL) + LadderEditorDefine.AUTO_SCROLL_HEIGHT)
					&&
					retRow != (LadderEditorDefine.ROW_HEDDER_CELL + LadderEditorDefine.ROW_OFFSET)
					) {
					retRow--;
					ScrollCellInView(retRow, retCol);
				}
			}
		}

		/// <summary>
		/// Mirror of DragScrollUp at the bottom edge. It scrolls when Y lies within
		/// AUTO_SCROLL_HEIGHT above the grid bottom (excluding the last pixel) and retRow is still
		/// below RowCount.
		/// </summary>
		private void DragScrollDown(Syncfusion.Windows.Forms.Grid.GridCellMouseEventArgs gridCellMouseEventArgs, int retRow, int retCol)
		{
			if (gridCellMouseEventArgs.MouseEventArgs.Location.Y <
				GridBounds.Height - 1
				)
			{
				if (gridCellMouseEventArgs.MouseEventArgs.Location.Y >
					(GridBounds.Height - LadderEditorDefine.AUTO_SCROLL_HEIGHT) &&
					retRow < RowCount
					)
				{
					retRow++;
					ScrollCellInView(retRow, retCol);
				}
			}
		}

		/// <summary>
		/// The guide line is rebuilt only when the target cell changes; the queue is cleared first,
		/// so it holds one segment from the drag start to the latest cell.
		/// </summary>
		private void DragDrowGuideLine(int retRow, int retCol)
		{
			if (m_prevCol != retCol || m_prevRow != retRow) {
				// Moving the current cell is allowed here during a drag, unlike in the hover
				// handler.
				CurrentCell.MoveTo(retRow, retCol, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
				m_DrawLineQuery.Clear();
				m_prevCol = retCol;
				m_prevRow = retRow;
				// 隣接する位置がドラッグ中になった時ガイドラインを描画する
				DrowGuideLine(m_dragStartRow, m_dragStartCol,
					retRow, retCol);
			}
		}

		/// <summary>
		/// Scans the visible rows from TopRowIndex - 1 and the columns from ColSize - 1, and queues
		/// the drag-start icon only when that cell's row and shifted column fall inside the scan.
		/// Because row and column must both match, at most one entry is added per call.
		/// </summary>
		private void DrowIcon(int currentRow, int currentCol)
		{
			// 列数を取得する
			int colCount = EditorGridModel.GetColCount();
			// ブロック全体の行数を取得する
			int rowCount = EditorGridModel.GetRowCount(
				EditorGridModel.GetLadderViewModel(
					LDEditorGridControlID));
			for (int paintVirtualRow = (TopRowIndex - 1);
					paintVirtualRow < rowCount;
					paintVirtualRow++) {
				// 非表示でない列を取得する。
				if (IsVisibleCell(paintVirtualRow + 1, currentCol)) {
					// 列数分描画処理を行う
					for (int paintVirtualCol = GridModelCommon.PointerGridGeometry.ColSize - 1;
						paintVirtualCol < colCount;
						paintVirtualCol++) {
						if (paintVirtualRow + (int)Common.LadderEditorDefine.ROW_OFFSET == currentRow &&
							paintVirtualCol + (int)Common.LadderEditorDefine.COL_OFFSET == currentCol - 1) {
							AddDrawDragIconQuery(currentRow, currentCol - 1);
						}
					}
				}
			}
		}

		private void DrowGuideLine(int rowFrom, int colFrom, int rowDest, int colDest)
		{
			// Zero marks an unset coordinate, as with m_dragStartRow/m_dragStartCol before a drag
			// starts, so nothing is queued.
			if (0 == rowFrom || 0 == colFrom || 0 == rowDest || 0 == colDest) {
				return;
			}

			// Both columns are shifted left by one to match the column shift used for drag icons.
			colFrom--;
			colDest--;

			DrowGuideLineSub(rowFrom, colFrom,
				rowDest, colDest);
		}

		private void DrowGuideLineSub(int rowFrom, int colFrom,
			int rowDest, int colDest)
		{
			// GridPos takes the column first and the row second, the reverse of this method's
			// parameter order.
			m_DrawLineQuery.Add(new Tuple<GridPos, GridPos>(
				new GridPos(colFrom, rowFrom),
				new GridPos(colDest, rowDest)));
		}

		private void DrowConnectLine(
			int rowFrom, int colFrom, int rowDest, int colDest)
		{
			// Any CELL_NONE coordinate means there is no valid line to edit.
			if (LadderEditorDefine.CELL_NONE == rowFrom ||
				LadderEditorDefine.CELL_NONE == colFrom ||
				LadderEditorDefine.CELL_NONE == rowDest ||
				LadderEditorDefine.CELL_NONE == colDest) {
				return;
			}

			try
			{
                // A destination at or left of the step-number column is rejected as an application
                // error, which the handler below reports with POU context.
                if( LadderEditorDefine.Col_StepNum_Cell >= colDest )
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_EXEC_CELL_ERROR);
                }

				EditLineMouseCommandParam commandParam =
					new EditLineMouseCommandParam(rowFrom, colFrom, rowDest, colDest);

				CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.EDIT_LINE_COMMAND_MOUSE, commandParam);

				DoCommand(commandInfo);
			}
			catch (OutOfMemoryException oome)
			{
				LDEditorErrorMessage.ShowErrorMessage(oome);
			}
			catch (LDSystemException sex)
			{
				LDEditorErrorMessage.ShowErrorMessage(sex);
			}
			catch (LDApplicationException lex)
			{
				// The POU for the message is found through the LD body's parent id, together with
				// the current function mode.
				int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
				ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
				IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
				LDEditorErrorMessage.ShowErrorMessage(lex, pou, funcMode);
			}
		}
		/// <summary>
		/// 指定した座標が、ブルーパーツアイコンの近い場所にあるかどうか。
		/// </summary>
		/// <param name="nowPos">指定座標</param>
		/// <returns>近い場合 true。近くない場合 false</returns>
		private bool IsNearBlueIcon(Point nowPos) {
			// Returns true for a BLUE_PARTS outline cell. Otherwise it requires a contactable cell
			// right of ColSize and the pointer inside the icon square at the cell's bottom-left
			// corner.
			int nowRow;
			int nowCol;
			PointToRowCol(nowPos, out nowRow, out nowCol);
			// アウトライン領域にある場合
			if (LadderEditorDefine.COL_OUTLINE_CELL == nowCol) {
				LDOutlineCellData lDOutlineCellData = this[nowRow, LadderEditorDefine.COL_OUTLINE_CELL].CellValue as LDOutlineCellData;
				// An outline cell without LDOutlineCellData is never near the icon.
				if (null == lDOutlineCellData) {
					return false;
				}
				if (CellBlockData.BLUE_PARTS == lDOutlineCellData.CellBlock) {
					return true;
				}
			}

			if ((false == IsContactIcon(nowRow, nowCol)) ||
				(GridModelCommon.PointerGridGeometry.ColSize >= nowCol)) {
				return false;
			}

			// The square's top lies BLUE_ICON_HEIGHT above the cell bottom; both its width and
			// height are BLUE_ICON_WIDTH.
			Rectangle curRect = this.CurrentCell.Renderer.GetCellBoundsCore(nowRow, nowCol);
			Rectangle iconRect = new Rectangle(
				curRect.X,
				curRect.Bottom - LadderEditorDefine.BLUE_ICON_HEIGHT,
				LadderEditorDefine.BLUE_ICON_WIDTH,
				LadderEditorDefine.BLUE_ICON_WIDTH);

			if (true == iconRect.Contains(nowPos)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// マウスポインターの近い列を返す。<br />
		/// ボタンからの距離を、ボタンの幅を３ずつとって判定する。<br />
		/// ボタン間にある場合は結線できないのでアイコンがＯＮの場合は、 近い列はの情報ない。
		/// </summary>
		/// <param name="nowPos">指定位置</param>
		/// <param name="retRow">近い行</param>
		/// <param name="retCol">近い列</param>
		/// <returns>近い場合 true。近くない場合 false</returns>
		private bool GetNearCell(Point nowPos, out int retRow, out int retCol) {
			// The out values are set before any early return, so callers get the pointer cell even
			// when false is returned.
			PointToRowCol(nowPos, out retRow, out retCol);

			// A contact icon for column c sits on the boundary between c and c + 1. The left zone
			// therefore checks column retCol - 1, and the right zone checks retCol.
			bool isLeftIcon = IsContactIcon(retRow, (retCol - 1));
			bool isRightIcon = IsContactIcon(retRow, retCol);

			if (null == this.CurrentCell.Renderer) {
				return false;
			}

            // During the post-scroll interval no cell counts as near.
            if ((DateTime.Now - this.ScrollTime).TotalMilliseconds < this.m_IntervalTime) {
                return false;
            }
			Rectangle curRect = this.CurrentCell.Renderer.GetCellBoundsCore(retRow, retCol);

			bool isCloseRow = EditorGridModel.IsCloseRow(retRow + 1);
			int iconHeight = GetIconHeight(isCloseRow);
			// Each zone is half of three icon widths wide and three icon widths tall, centred on
			// curRect.Y + iconHeight. For example, ICON_WIDTH 6 gives nekoHeight 18: zones 9 px
			// wide spanning iconHeight ± 9 px.
			int nekoHeight = (int)LadderEditorDefine.ICON_WIDTH * 3;

			// 左側の範囲を取得する
			Rectangle leftRect = new Rectangle(
				curRect.X,
				curRect.Y + iconHeight - nekoHeight / 2,
				nekoHeight / 2,
				nekoHeight);

			// 右側の範囲を取得する
			Rectangle rightRect = new Rectangle(
				curRect.X + curRect.Width - nekoHeight / 2,
				curRect.Y + iconHeight - nekoHeight / 2,
				nekoHeight / 2,
				nekoHeight);

			// A left-zone hit keeps retCol; a right-zone hit advances it by one, so the result
			// always names the column right of the icon boundary.
			if (leftRect.Contains(nowPos) & isLeftIcon) {
				return true;
			}
			else if (rightRect.Contains(nowPos) & isRightIcon) {
				retCol = retCol + 1;
			}
			else {
				return false;
			}
			return true;
		}

		/// <summary>
		/// A row is special if it is a header row, holds a note cell in the last column, a PI
		/// statement at ColSize + 1, a statement at ColSize - 1 or a master control at ColSize.
		/// </summary>
		private bool IsSpecialCell(int row) {
			// 見出し部位置判定
			if (LadderEditorDefine.ROW_HEDDER_CELL >= row) {
				return true;
			}

			// ノートセル
			object value = this[row, ColCount].CellValue;
			if (EditorGridModel.CheckNoteCell(value as ViewCell)) {
				return true;
			}

			// PIステートメント
			value = this[
				row, GridModelCommon.PointerGridGeometry.ColSize + 1].CellValue;
			CELL_TYPE curPos = LadderCellDefine.GetInstance().ToCellTyep(value as ViewCell);
			if (CELL_TYPE.PIStatementCell == curPos) {
				return true;
			}

			// ステートメント
			value = this[
				row, GridModelCommon.PointerGridGeometry.ColSize - 1].CellValue;
			curPos = LadderCellDefine.GetInstance().ToCellTyep(value as ViewCell);
			if (CELL_TYPE.StatementCell == curPos) {
				return true;
			}

			// マスタコントロール
			value = this[
				row, GridModelCommon.PointerGridGeometry.ColSize].CellValue;
			curPos = LadderCellDefine.GetInstance().ToCellTyep(value as ViewCell);
			if (CELL_TYPE.MCCell == curPos) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// マウスポインターが移動された時
		/// </summary>
		/// <param name="sender">イベントを起こしたオブジェクト</param>
		/// <param name="mouseEventArgs">イベント引数</param>
		private void OnMoseMove(object sender, MouseEventArgs mouseEventArgs)
		{
			int row;
			int col;
			// The hover position is tracked only while no button is held; -1 marks it as unknown.
			PointToRowCol(mouseEventArgs.Location, out row, out col);

			if (MouseButtons.None == mouseEventArgs.Button) {
				m_mouseHoverCol = col;
				m_mouseHoverRow = row;
			}
			else {
				m_mouseHoverCol = -1;
				m_mouseHoverRow = -1;
			}

			// When the pointer is off valid cells, state is cleared once. After that
			// m_prevCol/m_prevRow stay 0, so further moves there cause no repaint.
			if ((LadderEditorDefine.CELL_NONE == col) || LadderEditorDefine.ROW_HEDDER_CELL >= row) {
				//マウスの現在位置が有効セル位置以外の場合
				if (m_prevCol == 0 && m_prevRow == 0)
				{
					return;
				}

				m_prevCol = 0;
				m_prevRow = 0;
				// 更新するセルの範囲をクリアする
				m_DrawDragIconQuery.Clear();
				m_DrawLineQuery.Clear();

				// 描画したドラッグアイコンを更新する。
				Refresh();
			}
		}

		/// <summary>
		/// モニタ更新間隔毎に呼び出されるメソッドです。
		/// </summary>
		internal void UpdateMonitorCallback()
		{
			try
			{
				if (null == EditorGridModel)
				{
					// A missing model is reported as a system error; with no model there is no body
					// whose monitoring the handler below could stop.
					throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
				}

				// Monitor values are refreshed only when the body exists and is in MONITOR or
				// MONITOR_READONLY mode.
				ILdBody ldBody = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId);
				if (null == ldBody ||
					(ldBody.Mode != LD_MODE_TYPE.MONITOR_READONLY &&
					ldBody.Mode != LD_MODE_TYPE.MONITOR))
				{
					return;
				}

				EditorGridModel.GetLadderViewModel(LDEditorGridControlID).UpdateViewCellMonitorValue();
			}
			catch (OutOfMemoryException oome)
			{
				LDEditorErrorMessage.ShowErrorMessage(oome);
			}
			catch (LDSystemException sex)
			{
				LDEditorErrorMessage.ShowErrorMessage(sex);
				if (null != EditorGridModel)
				{
					// After a system error the monitor for this body is stopped, so the callback
					// does not keep reporting the same failure.
					EditorGridModel.PlatformAdapter.StopMonitor(EditorGridModel.LdBodyId);
				}
			}
			catch (LDApplicationException)
			{
				// Application errors are passed on to the caller unchanged.
				throw;
			}
			catch
			{
				// Any other exception is reported as a PROGRAMMING_ERROR system exception.
				LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
			}
		}

		/// <summary>
		/// Acts only during a drag (m_dragStartCol nonzero). It unlocks the current cell, restores
		/// the cursor and clears the drag, previous-cell and queue state.
		/// </summary>
		private void CancelConnectLine()
		{
			// ドラッグ中の距離結線した後。
			if (0 != m_dragStartCol)
			{
                if (this.CurrentCell.IsLocked) {
                    this.CurrentCell.Unlock();

                }
				Cursor = Cursors.Default;
				m_prevCol = 0;
				m_prevRow = 0;
				m_dragStartCol = 0;
				m_dragStartRow = 0;

				// 更新するセルの範囲をクリアする
				m_DrawDragIconQuery.Clear();
				m_DrawLineQuery.Clear();

				// 描画したドラッグアイコンを更新する。
				Refresh();
			}
		}
		#endregion method
		/// <summary>
		/// ジャンプメソッド
		/// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <param name="viewPos">ジャンプ先位置</param>
		internal void Jump(Id blockId, GridPos viewPos)
		{
			// The jump target is a block id plus a view position. The command gets the current
			// cell and this control's ladder view model to move; errors are reported the same way
			// as in DrowConnectLine.
			try
			{
				// ジャンプ先のセル位置を指定する
				JumpCursorCommandParam commandParam = new JumpCursorCommandParam(
					new LDEditorShiftCell(){
						CurrentCell = this.CurrentCell,
						LadderViewModel = this.EditorGridModel.GetLadderViewModel(LDEditorGridControlID)
					},
						new CircuitShiftPos(blockId, viewPos));

				// コマンドを実行する
				CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.Do_Jump, commandParam);
				DoCommand(commandInfo);
			}
			catch (OutOfMemoryException oome)
			{
				LDEditorErrorMessage.ShowErrorMessage(oome);
			}
			catch (LDSystemException sex)
			{
				LDEditorErrorMessage.ShowErrorMessage(sex);
			}
			catch (LDApplicationException lex)
			{
				int funcMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
				ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
				IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
				LDEditorErrorMessage.ShowErrorMessage(lex, pou, funcMode);
			}
		}

		/// <summary>
		/// 選択セルがコピー可能かを取得する
		/// </summary>
		/// <returns>true:可能、false:不可能</returns>
		public bool IsCopyable()
		{
			// Any existing current cell is copyable, whatever it contains.
			if (false == CurrentCell.HasCurrentCell) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// 選択セルがカット可能かを取得する
		/// </summary>
		/// <returns>true:可能、false:不可能</returns>
		public bool IsCutable()
		{
			// Cut additionally needs a mode other than LD_READONLYMODE and MONITOR_READONLY.
			bool isCopyable = IsCopyable();
			if (LD_MODE_TYPE.LD_READONLYMODE == GetEditMode() ||
				LD_MODE_TYPE.MONITOR_READONLY == GetEditMode()) {
				isCopyable = false;
			}
			return isCopyable;
		}

		/// <summary>
		/// 選択セルが、定義不可能なファンクション/ファンクションブロックセルかどうかを取得する
		/// </summary>
		/// <returns>true:対象、false:対象外</returns>
		public bool IsUndefineFbFun() {
			// The result is true only for a function or function block cell whose UnmatchOnProject
			// is false.
			object cellValue = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
			bool isUndefineFbFun = false;
			if (cellValue is FunctionBlockViewCell ||
				cellValue is FunctionViewCell) {
				ViewCell viewCell = cellValue as ViewCell;
				if (viewCell is FunctionBlockViewCell) {
					if (!(viewCell as FunctionBlockViewCell).UnmatchOnProject) {
						isUndefineFbFun = true;
					}
				}
				else if (viewCell is FunctionViewCell) {
					if (!(viewCell as FunctionViewCell).UnmatchOnProject) {
						isUndefineFbFun = true;
					}
				}
			}
			return isUndefineFbFun;
		}

		/// <summary>
		/// ファンクションブロック挿入、プロパティ管理を起動できるかどうか判定する。<br/>
		/// ①選択セルがファンクションブロックセルの場合<br/>
		/// ②PLUS命令サポートCPUの場合<br/>
		/// ③SFCフレームのトランジションＰＯＵでない場合<br/>
		/// ｛SFCフレームのアクション PIOU / アクション サブルーチン POU ※ 同じ}でない場合<br/>
		/// ⑤プログラムロジック部の場合<br/>
		/// ⑦選択セルのインスタンス名が、プロジェクト管理概念の名を持つ場合<br/>
		/// </summary>
		/// <returns>起動できる場合 true、起動できない場合 false</returns>
		internal bool CanShowFbPropertyManagement() {
			// 選択セルのインスタンス名が、プロジェクト管理概念の名を持つ場合かどうかを判定する
			Func<bool> judgUnmatchOnProject = () => {
				// This check runs last in the && chain below, so the IntellisenseAnalyzer is
				// created only when every cheaper condition already holds.
				object cellValue = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
				if (!(cellValue is FunctionBlockViewCell)) {
					return false;
				}

				// The analyzer is disposed when the lookup ends; the label only has to exist, and
				// its contents are not used.
				using (IntellisenseAnalyzer ia = new IntellisenseAnalyzer()) {
					ia.Initialize(EditorGridModel.LdBodyId);
					LabelInfo labelInfo = ia.GetLabelInfo(
						((FunctionBlockViewCell)cellValue).InstanceName);
					return (labelInfo != null);
				}
			};

			// A PLUS-command CPU must be a non-FX CPU that also reports support for the PLUS
			// command.
			bool plusCommandCPU = !EditorGridModel.PlatformAdapter.IsFXCPU &&
			                      EditorGridModel.PlatformAdapter.IsSupportPlusCommandCPU();
			return
				(!EditorGridModel.PlatformAdapter.IsSFCTransitionMode() &&
				 !EditorGridModel.PlatformAdapter.IsSFCActionMode() &&
				 EditorGridModel.PlatformAdapter.IsPrgPou(EditorGridModel.LdBodyId) &&
				 plusCommandCPU &&
				 IsCurrentCellTypeByFB() &&
				 judgUnmatchOnProject());
		}
		#region override
		/// <summary>
		/// 列の幅と高さまたはコントロールの大きさに基づいて、最適な位置にセルを表示するために、グリッドビューを
		/// 水平方向および垂直方向にスクロールして、グリッドのビューを更新します。
		/// </summary>
		/// <param name="xAmount">スクロール用の水平推移数</param>
		/// <param name="yAmount">スクロール用の垂直推移数</param>
		/// <param name="rect">スクロールする区域。区域外のセルはスクロールしません。</param>
		/// <param name="clipRect">更新されるクリップ矩形。クリッピング矩形の外側にある線は再描画されます</param>
		/// <param name="allowUpdate">更新を保留する場合は、true。それ以外の場合は false。</param>
		/// <returns>変化したクリップ矩形。影響を受けない行は削除されます。
		///行の境界を越える推移の場合、クリップ矩形はグリッドビューのサイズと同じです </returns>
		public override Rectangle ScrollWindow(int xAmount, int yAmount, Rectangle rect, Rectangle clipRect, bool allowUpdate)
		{
			// The wait cursor stays for the whole scroll, including the early returns.
			using (var _ = new WaitCursor()) {
				Rectangle r;
				r = base.ScrollWindow(xAmount, yAmount, rect, clipRect, allowUpdate);

				// IST controls are refreshed after every scroll, before any drag-state check.
				RefreshIstControl();
				// 移動中の処理ならば抜ける

				if (0 != m_dragStartCol) {
					return r;
				}

				// 描画済みドラッグアイコンのセルが画面外に抜けた場合、同様にリセットする
				if (m_prevCol == 0 && m_prevRow == 0)
				{
					return r;
				}
				m_prevCol = 0;
				m_prevRow = 0;
				// 更新するセルの範囲をクリアする
				m_DrawDragIconQuery.Clear();
				m_DrawLineQuery.Clear();

				// 描画したドラッグアイコンを更新する。
				Refresh();

				return r;
			}
		}
		#endregion override
		/// <summary>
		/// マウスがこのコントロールの外に出た時の処理
		/// </summary>
		/// <param name="sender">イベントを起こしたオブジェクト</param>
		/// <param name="eventArgs">イベント引数</param>
		private void OnMouseLeave(object sender, EventArgs eventArgs)
		{
			// Leaving the control resets everything and repaints without checking whether anything
			// was drawn; drag-start state is left unchanged.
			m_prevCol = 0;
			m_prevRow = 0;
			m_mouseHoverCol = -1;
			m_mouseHoverRow = -1;
			// 更新するセルの範囲をクリアする
			m_DrawDragIconQuery.Clear();
			m_DrawLineQuery.Clear();

			// 描画したドラッグアイコンを更新する。
			Refresh();
		}

		public bool IsIstEditing() {
			bool ret = false;
			// An IST edit counts only when the list is non-empty and the mode is EDIT or MONITOR.
			if (0 != m_IstEditingList.Count)
			{
				if (LD_MODE_TYPE.EDIT == GetEditMode() ||
					LD_MODE_TYPE.MONITOR == GetEditMode()) {
					ret = true;
				}
			}
			return ret;

		}

		/// <summary>
		/// IST編集対象が存在するかを取得する
		/// </summary>
		public bool IsIstFocused() {
			bool ret = false;
			// Unlike IsIstEditing, this ignores the edit mode and only checks that the list is
			// non-empty.
			if (0 != m_IstEditingList.Count)
			{
				ret = true;
			}
			return ret;
		}
	}
}
