/*
 * Supplies the ladder editor grid panes with row heights and column widths on demand. It also
 * rescales user-changed column widths to avoid a horizontal scroll bar, and forwards editing
 * commands and enable-state queries to whichever splitter pane is active. Row heights are
 * classified by probing specific columns of the row's view cells in a fixed order, then cached per
 * row index in m_editorGridmodel until the total row count changes. Column resizing compares
 * m_ChangedColHeaderWidth, where -1 marks an unchanged column, with m_BeforeColHeaderWidth. Most
 * forwarding members do nothing, or return false, unless m_splitterControl.ActivePane is an
 * LDEditorGridControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Microsoft.VisualC.MFC;
using MELDEG = Mileria.GXW3.Domain.Managed;
using MELLDCMN = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using MELLDEDCMN = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using MELLDEXCEPT = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using MELLDMDL = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using MELLDMD = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using MELLDVW = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using MELLDVWDIA = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using MELLDVWDLG = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using MELLDVWEDR = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using MELSTND = Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// プログラミングエディタコントロール
	/// </summary>
	public partial class LDEditorControl : UserControl, ICommandTarget
	{
		#region QueryRowHeightイベント

		/// <summary>
		/// 行高さ調整イベントハンドラ
		/// </summary>
		/// <param name="sender">イベントソースのオブジェクト</param>
		/// <param name="e">可変引数</param>
		internal virtual void OnQueryRowHeight(object sender, GridRowColSizeEventArgs e)
		{
			// Any exception raised while classifying the row is caught here, so the grid keeps
			// whatever size and Handled flag e carries at that point.
			try
			{
				LDEditorGridControl gridCtrl = sender as LDEditorGridControl;
				// Only editor grid panes are sized here; for any other sender the event stays
				// unhandled and the grid uses its own height.
				if (gridCtrl == null)
				{
					return;
				}

				// Rows at or above ROW_TITLECELL are left to the grid's default height; only
				// ladder rows below the title row are computed.
				if (ROW_TITLECELL < e.Index)
				{
					e.Handled = true;
					// Rows inside a collapsed block get height 0. This check runs before the cache
					// lookup, so a row that becomes collapsed is hidden even if a non-zero height
					// was cached for it, and zero is never stored.
					if (gridCtrl.EditorGridModel.IsCloseRow(e.Index))
					{
						e.Size = 0;
						return;
					}

					//行高キャッシュをクリヤする場合
					//①LadderViewModelの総行数増減時
					LDEditorGridControl gridControl = (LDEditorGridControl)sender;
					// The view model is chosen by the pane's ID, so each split pane is sized from
					// its own view of the ladder.
					MELLDMD.LadderViewModel currentLadderViewModel = this.m_editorGridmodel.GetLadderViewModel(gridControl.LDEditorGridControlID);

					int totalRowCountAfter = currentLadderViewModel.GetTotalRowCount();
					// The cache is keyed by row index, so inserting or deleting rows would shift
					// every key. When the row count differs from the last recorded count, the
					// whole cache is dropped and the new count recorded; for example, going from
					// 120 to 121 rows clears it and stores 121.
					if (totalRowCountAfter != this.m_editorGridmodel.TotalRowCountBefore)
					{
						this.m_editorGridmodel.ClearRowHeightCash();
						this.m_editorGridmodel.TotalRowCountBefore = totalRowCountAfter;
					}
					// A cached height is returned without classifying any cell. Every branch below
					// stores its result under e.Index, so each row is classified once per row
					// count.
					if (this.m_editorGridmodel.RowHeightDictionary.ContainsKey(e.Index))
					{
						e.Size = this.m_editorGridmodel.RowHeightDictionary[e.Index];
						return;
					}

					// The probed column is the midpoint between COL_GRID_PISTATEMENTCELL and the
					// column count, using integer division. For example, with 30 columns and a
					// start column of 4, (30 - 4) / 2 + 4 = 17.
					MELLDMD.LadderViewCell.ViewCell viewcell = this.m_editorGridmodel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(sender), e.Index, (this.m_editorGridmodel.GetColCount() - COL_GRID_PISTATEMENTCELL) / 2 + COL_GRID_PISTATEMENTCELL, currentLadderViewModel);
					if (viewcell is MELLDMD.LadderViewCell.HiddenViewCell)
					{
						MELLDMD.LadderViewCell.HiddenViewCell hiddenViewCell = viewcell as MELLDMD.LadderViewCell.HiddenViewCell;
						// A middle cell hidden by a PouCell places the row inside a function or FB
						// block, so the height comes from OnQueryRowHeightForPouCell. The result
						// is cached here, because that method does not cache.
						if (hiddenViewCell.HiddenBy is MELDEG.Lang.Ladder.GridModel.LadderCell.PouCell)
						{
							OnQueryRowHeightForPouCell(sender, e, gridCtrl, hiddenViewCell);

							this.m_editorGridmodel.RowHeightDictionary[e.Index] = e.Size;
							return;
						}
					}

					// The last column is probed next. A cell hidden by an IstCell means the row is
					// covered by an IST block, whose own stored row height competes with the
					// normal cell height.
					MELLDMD.LadderViewCell.ViewCell viewcell2 = this.m_editorGridmodel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(sender), e.Index, this.m_editorGridmodel.GetColCount() - 1, currentLadderViewModel);
					if (viewcell2 is MELLDMD.LadderViewCell.HiddenViewCell)
					{
						MELLDMD.LadderViewCell.HiddenViewCell hiddenViewCell = viewcell2 as MELLDMD.LadderViewCell.HiddenViewCell;
						if (hiddenViewCell.HiddenBy is MELDEG.Lang.Ladder.GridModel.LadderCell.IstCell)
						{
							int ladderheight = 0;

							ulong ldbodyId = this.m_editorGridmodel.LdBodyId;
							MELDEG.Lang.Ladder.GridModel.LadderCell.IstCell ladderCell = hiddenViewCell.HiddenBy as MELDEG.Lang.Ladder.GridModel.LadderCell.IstCell;
							// The block element is looked up through the platform adapter by the
							// body ID and the IST's storage, and the cast result is used directly.
							Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock ladderblock = this.m_editorGridmodel.PlatformAdapter.GetIstBlockElement(ldbodyId, ladderCell.Ist.Storage) as
									Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;
							ladderheight = ladderblock.GetRowHeight();

							int cellHeight = 0;
							cellHeight = this.m_editorGridmodel.GetCellRowHeight();
							cellHeight += this.m_editorGridmodel.GetMonitorCellRowHeight(e.Index, gridCtrl.LDEditorGridControlID);

							// The taller of the two heights wins. For example, a block height of
							// 40 against a cell height of 20 plus 12 of monitor height (32) gives
							// 40.
							e.Size = (ladderheight > cellHeight) ? ladderheight : cellHeight;

							this.m_editorGridmodel.RowHeightDictionary[e.Index] = e.Size;
							return;
						}
					}

					// A statement in the pointer column sizes the row from its text alone; no
					// monitor height is added on this path.
					MELLDMD.LadderViewCell.ViewCell psViewCell = this.m_editorGridmodel.BlockManeger.GetViewCell(
										this.CreateLoadGridInfo(sender), e.Index, COL_GRID_POINTER_STATEMENT_CELL, currentLadderViewModel);

					if (psViewCell != null && psViewCell is MELLDMD.LadderViewCell.StatementViewCell)
					{
						MELLDMD.LadderViewCell.StatementViewCell stmtViewCell = psViewCell as MELLDMD.LadderViewCell.StatementViewCell;

						e.Size = this.m_editorGridmodel.GetStatementNoteRowHeight(stmtViewCell.Text);
						this.m_editorGridmodel.RowHeightDictionary[e.Index] = e.Size;
						return;
					}

					// The PI statement column is checked only when the pointer column held no
					// statement, and it is sized the same way from its text.
					MELLDMD.LadderViewCell.ViewCell psViewCell2 = this.m_editorGridmodel.BlockManeger.GetViewCell(
									this.CreateLoadGridInfo(sender), e.Index, COL_GRID_PISTATEMENTCELL, currentLadderViewModel);

					if (psViewCell2 != null && psViewCell2 is MELLDMD.LadderViewCell.PIStatementViewCell)
					{
						MELLDMD.LadderViewCell.PIStatementViewCell stmtViewCell = psViewCell2 as MELLDMD.LadderViewCell.PIStatementViewCell;

						e.Size = this.m_editorGridmodel.GetStatementNoteRowHeight(stmtViewCell.Text);
						this.m_editorGridmodel.RowHeightDictionary[e.Index] = e.Size;

						return;
					}

					// The fallback sizes the row by the note cell at GetColCount() - COL_OFFSET.
					// The next row's collapsed state is passed in, so the last visible row before
					// a collapsed block can be sized differently.
					MELLDMD.LadderViewCell.ViewCell viewcell3 = this.m_editorGridmodel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(sender), e.Index, this.m_editorGridmodel.GetColCount() - MELLDEDCMN.LadderEditorDefine.COL_OFFSET, currentLadderViewModel);
					e.Size = this.m_editorGridmodel.GetNoteCellRowHeight(viewcell3, this.m_editorGridmodel.IsCloseRow(e.Index + 1));

					// Monitor height is added only when CheckNoteCell rejects the cell, so rows
					// that hold a note are not enlarged by monitor display.
					if (!this.m_editorGridmodel.CheckNoteCell(viewcell3))
					{
						e.Size += this.m_editorGridmodel.GetMonitorCellRowHeight(e.Index, gridCtrl.LDEditorGridControlID);
					}

					this.m_editorGridmodel.RowHeightDictionary[e.Index] = e.Size;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// FUNブロックセルの行高設定
		/// </summary>
		/// <param name="sender">イベントソースのオブジェクト</param>
		/// <param name="e">可変引数</param>
		/// <param name="gridCtrl">編集エディタのグリッドコントロール</param>
		/// <param name="hiddenViewCell">PUOブロックの隠しセル情報</param>
		internal virtual void OnQueryRowHeightForPouCell(object sender, GridRowColSizeEventArgs e, LDEditorGridControl gridCtrl, MELLDMD.LadderViewCell.HiddenViewCell hiddenViewCell)
		{
			// Sizes one row inside a function or FB block by adding a base height and a monitor
			// height. It is called only from OnQueryRowHeight, which caches the result. The cast
			// requires sender to be an LDEditorGridControl.
			LDEditorGridControl gridControl = (LDEditorGridControl)sender;
			MELLDMD.LadderViewModel currentLadderViewModel = this.m_editorGridmodel.GetLadderViewModel(gridControl.LDEditorGridControlID);
			MELLDMD.LadderViewCell.ViewCell viewcell = this.m_editorGridmodel.BlockManeger.GetViewCell(this.CreateLoadGridInfo(sender), e.Index, this.m_editorGridmodel.GetColCount() - MELLDEDCMN.LadderEditorDefine.COL_OFFSET, currentLadderViewModel);
			// BlockEnd is the last row offset of the block containing the previous row (e.Index -
			// 1). For example, a block of 6 rows gives BlockEnd 5.
			int BlockEnd = currentLadderViewModel.GetLadderBlockRowCount(currentLadderViewModel.GetLadderBlockID(e.Index - 1)) - 1;

			bool hasPeserveInputCell = false;
			currentLadderViewModel.LadderModel.GetLadderBlock(currentLadderViewModel.GetLadderBlockID(e.Index - MELLDEDCMN.LadderEditorDefine.ROW_OFFSET));

			// The block's cell at grid position (PointerGridGeometry.ColSize, 0) is checked for a
			// PI statement. The resulting flag changes both the FB height and the monitor height
			// computed below.
			MELLDMD.LadderViewCell.ViewCell viewcell2 = currentLadderViewModel.GetViewCell(currentLadderViewModel.GetLadderBlockID(e.Index - MELLDEDCMN.LadderEditorDefine.ROW_OFFSET), new MELDEG.Grid.GridPos(MELLDMD.GridModelCommon.PointerGridGeometry.ColSize, 0));
			if (viewcell2 is MELLDMD.LadderViewCell.PIStatementViewCell)
			{
				hasPeserveInputCell = true;
			}

			// FB cells also pass the count of their PublicVars, so the height grows with the
			// variables shown. Other hidden-by cells are sized as function cells from TopSpan and
			// BlockEnd alone.
			if (hiddenViewCell.HiddenBy is MELDEG.Lang.Ladder.GridModel.LadderCell.FunctionBlockCell)
			{
				e.Size = this.m_editorGridmodel.GetFBCellRowHeight(viewcell, hiddenViewCell.TopSpan, BlockEnd,
									(hiddenViewCell.HiddenBy as MELDEG.Lang.Ladder.GridModel.LadderCell.FunctionBlockCell).PublicVars.Count(), hasPeserveInputCell);
			}
			else
			{
				e.Size = this.m_editorGridmodel.GetFunCellRowHeight(viewcell, hiddenViewCell.TopSpan, BlockEnd);
			}

			// The monitor contribution depends on this.Monitoring and on the same span and flag,
			// and is cast to int before being added.
			e.Size += (int)this.m_editorGridmodel.GetMonitorPouCellRowHeight(e.Index, viewcell, hiddenViewCell.TopSpan, BlockEnd,
												currentLadderViewModel, this.Monitoring, hasPeserveInputCell);
		}
		#endregion //QueryRowHeightイベント

		#region QueryColWidthイベント

		/// <summary>
		/// 列幅変更時のイベントハンドラ
		/// </summary>
		/// <param name="sender">イベントソースのオブジェクト</param>
		/// <param name="e">可変引数</param>
		internal virtual void OnQueryColWidth(object sender, GridRowColSizeEventArgs e)
		{
			// The title column width is looked up per pane ID, so split panes can show different
			// title widths.
			if (COL_TITLECELL == e.Index)
			{
				//ID取得
				MELDEG.Lang.Id id = ((LDEditorGridControl)sender).LDEditorGridControlID;
				//列幅を変更
				e.Size = this.m_editorGridmodel.GetColWidthTitleCell(id);
				e.Handled = true;

				return;
			}

			if (COL_BOOKMARKCELL == e.Index)
			{
				// The bookmark column is shown, at the title-cell width, only for a left/right
				// split that is not synchronized; otherwise it collapses to 0.
				if (this.IsLeftRightSplit() && !this.IsLeftRightSynchronized)
				{
					//ID取得
					MELDEG.Lang.Id id = ((LDEditorGridControl)sender).LDEditorGridControlID;
					//列幅を変更
					e.Size = this.m_editorGridmodel.GetColWidthTitleCell(id);
				}
				else
				{
					//非表示
					e.Size = 0;
				}
				e.Handled = true;

				return;
			}
			
			// Columns other than the title, bookmark and hidden ones leave e.Handled false, so the
			// grid keeps the widths stored in its ColWidths.
			if (COL_HIDDEN_CELL == e.Index)
			{
				//列幅を変更
				e.Size = this.m_editorGridmodel.GetColWidthHiddenCell();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 横スクロールバーを表示回避のため、列の幅を調整するメソッド
		/// </summary>
		public void ResizeColWidths()
		{
			// The choice of path depends only on IsAutoSize(). Both paths start from the same pair
			// of width arrays.
			if (IsAutoSize())
			{
				ResizeColWidthForAutoZoom();
			}
			else
			{
				ResizeColWidthForNotAutoZoom();
			}
		}

		/// <summary>
		/// With auto zoom, expanded columns are tested at a fixed scale against the pane width. Any
		/// expanded column that would overflow is reverted and marked as ellipsis, the requested
		/// widths are written, an optional notice is shown, and DoAutoZoomFit re-fits the view.
		/// </summary>
		internal void ResizeColWidthForAutoZoom()
		{
			//表示しているグリッド
			LDEditorGridControl gridControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

			if (gridControl == null)
			{
				return;
			}

			//縮小率固定値
			int zoomValue = 30;
			// The bookmark width, plus the outline width when the outline is hidden, is subtracted
			// from the column sum before it is compared with the pane width.
			int buffer = (int)this.m_BeforeColHeaderWidth[MELLDEDCMN.LadderEditorDefine.COL_BOOKMARK_CELL];
			if (!IsShowOutline())
			{
				buffer += (int)this.m_BeforeColHeaderWidth[MELLDEDCMN.LadderEditorDefine.COL_OUTLINE_CELL];
			}
			//縮小率を考慮した列の幅の配列
			List<int> list = new List<int>(this.m_ChangedColHeaderWidth);
			//拡大した列の列番号のリスト
			List<int> expandColNo = this.GetExpandColNo();

			for (int i = 0; i < list.Count; i++)
			{
				// Unchanged columns from the outline onward, column 1 while the outline is shown,
				// expanded columns and columns left of the pointer column all use their previous
				// width before scaling. Columns that were narrowed keep their requested width.
				if ((-1 == list[i] && (MELLDEDCMN.LadderEditorDefine.COL_OUTLINE_CELL <= i)) || (IsShowOutline() && (1 == i)))
				{
					list[i] = (int)this.m_BeforeColHeaderWidth[i];
				}
				else if (expandColNo.Contains(i) || MELLDEDCMN.LadderEditorDefine.COL_POINTER_CELL > i)
				{
					list[i] = (int)this.m_BeforeColHeaderWidth[i];
				}

				list[i] = (int)((float)list[i] * zoomValue / this.m_editorGridmodel.Scale + 0.99f);
			}

			List<int> ellipsisColNo = new List<int>();
			// Expanded columns are applied in ascending index order at their requested width. As
			// soon as the sum minus buffer exceeds the pane width, that column and every later one
			// reverts to its previous width and is recorded as ellipsis. m_bShowEllipsis is a
			// field, so if it was already true from an earlier call, every expanded column reverts
			// at once.
			for (int i = 0; i < expandColNo.Count; i++)
			{
				//拡大した列の幅にもとの列の幅を代入
				list[expandColNo[i]] = (int)this.m_ChangedColHeaderWidth[expandColNo[i]];

				if (this.m_bShowEllipsis)//ellipsisが表示されている場合
				{
					list[expandColNo[i]] = (int)this.m_BeforeColHeaderWidth[expandColNo[i]];
					ellipsisColNo.Add(expandColNo[i]);
				}
				else if (list.Sum() - buffer > gridControl.Bounds.Width)
				{
					this.m_bShowEllipsis = true;
					//もとの幅に戻す
					list[expandColNo[i]] = (int)this.m_BeforeColHeaderWidth[expandColNo[i]];
					ellipsisColNo.Add(expandColNo[i]);
				}

			}
			// The scaled trial values are replaced here. Each column gets its requested width
			// unless it is unchanged or marked as ellipsis, in which case it gets its previous
			// width.
			for (int i = 0; i < list.Count; i++)
			{
				if (-1 != this.m_ChangedColHeaderWidth[i] && !ellipsisColNo.Contains(i))
				{
					list[i] = (int)this.m_ChangedColHeaderWidth[i];
				}
				else
				{
					list[i] = (int)this.m_BeforeColHeaderWidth[i];
				}
			}

			// Without automatic font scaling, the widths are redistributed by
			// GetColWidthsAfterAutoZoom so that the row still fits the window.
			if (!IsAutoScaleFontSize)
			{
				list = GetColWidthsAfterAutoZoom(list);
			}

			// Only changed columns not marked as ellipsis are written to the grid; all other
			// columns keep their current size.
			for (int i = 0; i < list.Count; i++)
			{
				if (-1 != this.m_ChangedColHeaderWidth[i] && !ellipsisColNo.Contains(i))
				{
					gridControl.ColWidths.SetSize(i, list[i]);
				}
			}

			this.SetColsWidth();
			// The notice appears only when some column was reverted and the user has not
			// suppressed it. Its text depends on whether exactly one column was changed. Checking
			// the box and pressing OK stores the suppression through the platform adapter.
			if (this.m_bShowEllipsis && !this.m_editorGridmodel.PlatformAdapter.GetHiddenDisableAutoResizeMsg())
			{
				MELLDVWDLG.ConfirmForm dlg = new MELLDVWDLG.ConfirmForm();
				if (1 == GetChangeColNo().Count)
				{
					dlg.SetDescription(MELSTND.Singleton<ResourceControllerFactory>.Instance.Create().GetString((Resource.StringTable.Managed.GXW3StringID)2050006));
				}
				else
				{
					dlg.SetDescription(MELSTND.Singleton<ResourceControllerFactory>.Instance.Create().GetString((Resource.StringTable.Managed.GXW3StringID)2050007));
				}
				dlg.StartPosition = FormStartPosition.CenterScreen;
				if (DialogResult.OK == dlg.ShowDialog())
				{
					if (dlg.bCheck)
					{
						this.m_editorGridmodel.PlatformAdapter.SetHiddenDisableAutoResizeMsg(dlg.bCheck);
					}
				}
			}
			// DoAutoZoomFit runs whether or not the notice was shown or accepted.
			DoAutoZoomFit();
		}

		/// <summary>
		/// Without auto zoom, each changed column is applied unless its requested width alone
		/// exceeds the pane width minus column 0's previous width and the vertical scroll bar
		/// width. Such columns keep their current width and trigger a notice.
		/// </summary>
		internal void ResizeColWidthForNotAutoZoom()
		{
			//表示しているグリッド
			LDEditorGridControl gridControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

			if (gridControl == null)
			{
				return;
			}

			//変更した列の番号のリスト
			List<int> changeColNo = this.GetChangeColNo();

			//横スクロールバーが出るかどうかのbool値
			//出る場合列の幅をすべて変更前のに戻す
			//出ない場合通常通り表示
			bool bShowScrollBar = false;

			for (int i = 0; i < changeColNo.Count; i++)
			{
				// For example, a pane 800 wide with column 0 at 40 and a 17-pixel scroll bar
				// allows up to 743, so a requested 750 is rejected while 700 is applied.
				if (gridControl.Bounds.Width - m_BeforeColHeaderWidth[0] - SystemInformation.VerticalScrollBarWidth < m_ChangedColHeaderWidth[changeColNo[i]])
				{
					//横スクロールバー対策
					bShowScrollBar = true;					
				}
				else
				{
					gridControl.ColWidths.SetSize(changeColNo[i], (int)m_ChangedColHeaderWidth[changeColNo[i]]);
				}
			}

			this.SetColsWidth();
			if (bShowScrollBar && !this.m_editorGridmodel.PlatformAdapter.GetHiddenDisableAutoResizeMsg())
			{
				MELLDVWDLG.ConfirmForm dlg = new MELLDVWDLG.ConfirmForm();
				dlg.SetDescription(MELSTND.Singleton<ResourceControllerFactory>.Instance.Create().GetString((Resource.StringTable.Managed.GXW3StringID)2050008));
				dlg.StartPosition = FormStartPosition.CenterScreen;
				if (DialogResult.OK == dlg.ShowDialog())
				{
					if (dlg.bCheck)
					{
						this.m_editorGridmodel.PlatformAdapter.SetHiddenDisableAutoResizeMsg(dlg.bCheck);
					}
				}
			}
		}

		/// <summary>
		/// 拡大した列の列番号のリストを取得する。
		/// </summary>
		/// <returns>拡大した列の列番号のリスト</returns>
		internal List<int> GetExpandColNo()
		{
			// Columns are collected in ascending index order, and only when a width was requested
			// and is strictly larger than before. Narrowed columns, or columns set to the same
			// width, are excluded.
			List<int> list = new List<int>();
			for (int i = 0; i < this.m_ChangedColHeaderWidth.Length; i++)
			{
				if (this.m_ChangedColHeaderWidth[i] != -1 && this.m_ChangedColHeaderWidth[i] > this.m_BeforeColHeaderWidth[i])
				{
					list.Add(i);
				}
			}
			return list;
		}

		/// <summary>
		/// 変更した列の列番号のリストを取得する。
		/// </summary>
		/// <returns>変更した列の列番号のリスト</returns>
		internal List<int> GetChangeColNo()
		{
			// Every column with a requested width is included, whether it grew, shrank or stayed
			// the same. ResizeColWidthForAutoZoom uses the count to pick its notice text.
			List<int> list = new List<int>();
			for (int i = 0; i < this.m_ChangedColHeaderWidth.Length; i++)
			{
				if (this.m_ChangedColHeaderWidth[i] != -1)
				{
					list.Add(i);
				}
			}
			return list;
		}

		/// <summary>
		/// 列幅が縮小率固定値で変更されたとき、fit to windowにするために各列の幅を調整するメソッド
		/// </summary>
		/// <param name="list">縮小率固定値で変更された各列の幅の配列</param>
		/// <returns>fit to windowにするために各列の幅を調整した配列</returns>
		internal List<int> GetColWidthsAfterAutoZoom(List<int> list)
		{
			//表示しているグリッド
			LDEditorGridControl gridControl = this.m_splitterControl.ActivePane as LDEditorGridControl;

			if (gridControl == null)
			{
				return list;
			}

			// Both totals cover only columns from the pointer column onward: the previous widths
			// and the widths currently in list.
			int beforeTotalSum = 0;
			int afterTotalSum = 0;

			//横幅を増やす各列の幅を減らすにあたって、幅を増やす各列の変更前の列幅の総和、幅を変更した各列の列幅の総和を算出
			for (int i = MELLDEDCMN.LadderEditorDefine.COL_POINTER_CELL; i < list.Count; i++)
			{
				beforeTotalSum += this.m_BeforeColHeaderWidth[i];
				afterTotalSum += list[i];
			}

			for (int i = 0; i < list.Count; i++)
			{
				// Only columns with a requested width are adjusted, including any left of the
				// pointer column, and list is modified in place and returned.
				if (-1 != this.m_ChangedColHeaderWidth[i])
				{
					float diff = 0.0f;
					// When the total shrank, each changed column gets an equal share of the
					// shortfall. For example, before 1000, after 900 and 10 columns from the
					// pointer onward gives +10 each.
					if (beforeTotalSum > afterTotalSum)
					{
						//豆粒大対策で列幅が300%になったときGridのWidthを超える値になっていた時、横スクロールバーが出てしまうので
						//変更前の列幅 - 変更後の列幅の総和をその他の列には均等に、変更した列には割合に合わせて足していく
						//↓結果fit to windowな状態に持っていく
						diff = (float)(beforeTotalSum - afterTotalSum) / (list.Count - MELLDEDCMN.LadderEditorDefine.COL_POINTER_CELL);
					}
					else
					{
						// Otherwise a column grows by its own requested increase times the
						// after/before ratio. For example, 150 requested over 100 with totals
						// 1100/1000 adds 50 × 1.1 = 55.
						diff = (this.m_ChangedColHeaderWidth[i] - this.m_BeforeColHeaderWidth[i])
							* ((float)afterTotalSum / beforeTotalSum);
					}

					// The cast truncates toward zero, so fractional shares are dropped and the row
					// may fall a few pixels short of the window.
					list[i] += (int)diff;
				}
			}
			return list;

		}

		#endregion //QueryColWidthイベント

		#region その他
		/// <summary>
		/// 書き込みの読み込み要求に使用するロード情報を作成します
		/// </summary>
		/// <param name="control">グリッドコントロール</param>
		/// <returns>ロード情報</returns>
		internal LDLoadBlockManager.GridInfo CreateLoadGridInfo(object control)
		{
			// Non-grid senders get null. OnQueryRowHeight always passes a grid pane here, and the
			// block manager receives that pane's info.
			if ((control is LDEditorGridControl) == false) { 
				return null; 
			}

			try
			{
				
				int ladderCellSize = GetMinimumRowHeight();

				LDLoadBlockManager.GridInfo info = new LDLoadBlockManager.GridInfo();
				LDEditorGridControl gridControl = control as LDEditorGridControl;
				// The row count is estimated from the pane height at the minimum row height, plus
				// one for a partly visible row. For example, with a height of 600 and a minimum
				// row height of 20, it is 31.
				info.RowCount = GetGridControlHeight(gridControl) / ladderCellSize + 1;
				int TopEnd = gridControl.ViewLayout.VisibleCellsRange.Height;
				// If the grid's visible cell range is taller than the estimate, that height plus
				// 10 rows is requested instead, so every visible row is covered.
				if (info.RowCount < TopEnd)
				{
					info.RowCount = TopEnd + 10;
				}
				// The pane ID and top row index tell the block manager which view is loading and
				// where its visible window starts.
				info.ViewID = gridControl.LDEditorGridControlID;
				info.TopRowIndex = gridControl.TopRowIndex;
				return info;
			}
			catch (System.OutOfMemoryException)
			{
				// Out-of-memory is converted to an LDSystemException with OUT_OF_MEMORY_ERROR,
				// LDSystemException is rethrown, and any other exception propagates unchanged.
				throw new MELLDEXCEPT.LDSystemException(MELLDEXCEPT.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch (MELLDEXCEPT.LDSystemException ldEex)
			{
				throw ldEex;
			}

		}

		/// <summary>
		/// This method is virtual, so a derived class can supply another height for the row
		/// estimate in CreateLoadGridInfo.
		/// </summary>
		internal virtual int GetGridControlHeight(LDEditorGridControl gridControl)
		{
			return gridControl.Height;
		}

		private int GetMinimumRowHeight()
		{

			return ROW_MIN_HEIGHT;
		}

		#endregion	//その他


		/// <summary>
		/// コマンド実行
		/// </summary>
		/// <param name="commandType">コマンドタイプ</param>
		public void DoCommand(MELLDCMN.COMMAND_TYPE commandType)
		{
			// The wait cursor is skipped only for the program-write-mode change while the current
			// mode is already write or monitor-write. The finally block disposes it even when the
			// command throws, and exceptions still propagate to the caller.
			MELSTND.WaitCursor waitCursor = null;

			try
			{
				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return;
				}
				LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
				if ((MELLDCMN.COMMAND_TYPE.CHANGE_PRGWRITEMODE_COMMAND != commandType) ||
					((Write_Mode_Index != this.m_modeSelectionComboStringCollection.IndexOf(this.m_currentmodestring)) && (Monitor_Write_Mode_Index != this.m_modeSelectionComboStringCollection.IndexOf(this.m_currentmodestring))))
				{
					waitCursor = new MELSTND.WaitCursor();
				}

				grdCtrl.DoCommand(commandType);
			}
			finally
			{
				if (waitCursor != null)
				{
					waitCursor.Dispose();
				}
			}
		}

		/// <summary>
		/// コマンド実行
		/// </summary>
		/// <param name="commandType">コマンドタイプ</param>
		/// <param name="initType">初期タイプ</param>
		public void DoCommand(MELLDCMN.COMMAND_TYPE commandType, MELLDCMN.INITIAL_DLG_TYPE initType)
		{
			// Unlike the single-argument overload, this overload shows no wait cursor.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			grdCtrl.DoCommand(commandType, initType);
		}

		/// <summary>
		/// プログラム表示のコマンド実行
		/// </summary>
		/// <param name="commandType">コマンドタイプ</param>
		/// <param name="showType">プログラム表示タイプ</param>
		public void DoCommand(MELLDCMN.COMMAND_TYPE commandType, MELLDCMN.EDITOR_SHOW_TYPE showType)
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			grdCtrl.DoCommand(commandType, showType);
		}

		/// <summary>
		/// Undo可||不可
		/// </summary>
		/// <returns>Bool</returns>
		public bool IsUndoable()
		{
			// The query methods below share one rule: if the active pane is not an editor grid,
			// the answer is false and the grid is not consulted.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsUndoable();
		}

		/// <summary>
		/// Redo可||不可
		/// </summary>
		/// <returns>Bool</returns>
		public bool IsRedoable()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsRedoable();
		}

		/// <summary>
		/// コンタクトか否か（編集可能タイミングも考慮）
		/// </summary>
		/// <returns>判定結果</returns>
		public bool IsContactCell()
		{
			// Edit mode is checked first, so outside edit mode the grid is never asked.
			if (false == this.IsEditeMode()) { return false; }

			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsContactCell();
		}

		/// <summary>
		/// Min-Max||Invertの押下可||不可
		/// </summary>
		/// <returns>Bool</returns>
		public bool IsChangeInvertCell()
		{
			if (!this.IsEditeMode()){
				return false;
			}
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsChangeInvertCell();
		}

		/// <summary>
		/// 横線か否か
		/// </summary>
		/// <returns>判定結果</returns>
		public bool IsHLineCell()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsHLineCell();
		}

		/// <summary>
		/// Master||Brake押下可||不可
		/// </summary>
		/// <returns>Bool</returns>
		public bool IsMEPMEFCell()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsMEPMEFCell();
		}

		/// <summary>
		/// Stmt表示状態取得
		/// </summary>
		/// <returns>BoolValue</returns>
		public bool IsStatementVisible()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsStatementVisible();
		}

		/// <summary>
		/// Note表示状態取得
		/// </summary>
		/// <returns>BoolValue</returns>
		public bool IsNoteVisible()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsNoteVisible();
		}

		/// <summary>
		/// Device Comment表示状態取得
		/// </summary>
		/// <returns>BoolValue</returns>
		public bool IsShowComment()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsShowComment();
		}

		/// <summary>
		/// 参照表示状態取得
		/// </summary>
		/// <returns>BoolValue</returns>
		public bool IsDeviceVisible()
		{
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			if (grdCtrl == null)
			{
				return false;
			}
			return grdCtrl.IsDeviceVisible();
		}

		/// <summary>
		/// 編集モードで、列が選択されていない条件
		/// </summary>
		/// <returns>判定結果(true：行が編集可能  false：行は編集不可）</returns>
		public bool IsEditRow()
		{
			// IsEditNop applies the same rule: edit mode with no whole columns selected.
			return this.IsEditeMode() && (!this.IsSelectedCols());
		}

		/// <summary>
		/// 編集モードで、列が選択されていないかつプログラム回路エリアがフォーカスされている場合
		/// </summary>
		/// <returns>判定結果(true：列が編集可能  false：列は編集不可）</returns>
		public bool IsEditCol()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}

			// Column editing additionally requires that no whole rows be selected.
			return (!this.IsSelectedRows()) && (!this.IsSelectedCols()) && this.IsEditeMode();
		}

		/// <summary>
		/// 編集モードで、回路編集ダイアログを表示できるかどうか
		/// </summary>
		/// <returns>回路編集ダイアログが表示できればtrue、できなければfalse</returns>
		public bool IsShowCirCuitInputDialog()
		{
			// This method and IsEditArg depend only on the mode, not on the active pane or the
			// selection.
			return this.IsEditeMode();
		}

		/// <summary>
		/// 編集モードで、引数を編集できるかどうか
		/// </summary>
		/// <returns>引数を編集できればtrue、できなければfalse</returns>
		public bool IsEditArg()
		{
			return this.IsEditeMode();
		}

		/// <summary>
		/// 編集モードで、インラインランゲージを編集できるかどうか
		/// </summary>
		/// <returns>インラインランゲージを編集できればtrue、できなければfalse</returns>
		public bool IsInsertInlineST()
		{
			if (false == this.IsEditeMode())
			{
				return false;
			}

			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}

			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			// Inline ST insertion is refused while the cursor is on an IST view row or IST title
			// row, even in edit mode.
			if (grdCtrl.IsISTViewRow() || grdCtrl.IsISTTitleRow())
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// 編集モードにおいて、テンプレートをセルごと編集を編集できるかどうか
		/// </summary>
		/// <returns>テンプレートをセルごと編集を編集できればtrue、できなければfalse</returns>
		public bool IsEditTemplate()
		{
			//モードが回路表示でない場合は編集不可
			if (!this.IsEditeMode())
			{
				return false;
			}

			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}

			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			// Template editing is answered by the grid's IST context-menu check, using the
			// CAN_IST_EDITABLE entry.
			return grdCtrl.IsIstMenuable(MELLDEDCMN.LadderEditorDefine.CONTEXT_MENU_IST.CAN_IST_EDITABLE);
		}

		/// <summary>
		/// 編集モードで、列が選択されていない条件
		/// </summary>
		/// <returns>判定結果(true：行が編集可能  false：行は編集不可）</returns>
		public bool IsEditNop()
		{
			return this.IsEditeMode() && (!this.IsSelectedCols());
		}

		/// <summary>
		/// 反転できるセルかどうか（編集可能タイミングも考慮）
		/// </summary>
		/// <returns>判定結果</returns>
		public bool IsINVCell()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			return m_editorGridControl.IsINVCell();
		}

		/// <summary>
		/// 編集モードで、ステートメ行指定可能なセルかどうか
		/// </summary>
		/// <returns>指定可能ならtrue、不可ならfalse</returns>
		public bool IsStatementNoteCell()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsStatementNoteCell();
		}

		/// <summary>
		/// 編集モードで、ステートメントコメント行指定可能なセルかどうか
		/// </summary>
		/// <returns>指定可能ならtrue、不可ならfalse</returns>
		public bool IsStatementCell()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsStatementCell();
		}

		/// <summary>
		/// コピーできるかどうか
		/// </summary>
		/// <returns>コピーできればtrue、できなければfalse</returns>
		public bool IsCopyable()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}

			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsCopyable();
		}

		/// <summary>
		/// 編集モードで　ステートメントコメントのタイプ変更可能かどうか
		/// </summary>
		/// <returns>タイプ変更可能ならtrue、不可ならfalse</returns>
		public bool IsChangeStatementNoteType()
		{
			return m_editorGridControl.IsChangeStatementNoteType();
		}

		/// <summary>
		/// 与えられた行が閉じ行なのかどうか
		/// 閉じ行ならtrue、閉じ行でなければfalse
		/// </summary>
		/// <param name="rowIndex">対象行インデックス</param>
		/// <param name="blockData">ブロック情報</param>
		/// <returns>true:閉じ行　false:閉じ行でない</returns>
		internal virtual bool GetIsCollapsed(int rowIndex,MELLDMD.LadderViewCell.CellBlockData blockData)
		{
			// This method also returns false when the active pane is not an editor grid. Block
			// data values other than those listed below leave the result false.
			bool isCollapsed = false;

			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}

			switch (blockData)
			{
				case MELLDMD.LadderViewCell.CellBlockData.Up:
					// For the upper part of a block, the collapse state of the following row
					// decides the result.
					isCollapsed = m_editorGridmodel.IsCloseRow(rowIndex + 1);
					break;

				case MELLDMD.LadderViewCell.CellBlockData.Center:
				case MELLDMD.LadderViewCell.CellBlockData.CenterPouOrIst:
					isCollapsed = m_editorGridmodel.IsCloseRow(rowIndex);
					break;
			}
			
			return isCollapsed;
		}

		#region ####################【機能】####################
		#region コピー
		/// <summary>
		/// OnCopy
		/// </summary>
		public void OnCopy()
		{
			// The using block restores the cursor even on early return. Exceptions from the copy
			// are caught and ignored.
			using (new MELSTND.WaitCursor())
			{
				try
				{
					if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
					{
						return;
					}
					LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
					// While an IST is being edited, copy, cut and paste are routed through
					// DoIstEvent instead of the grid's own clipboard handling.
					if (IsIstEditing())
					{
						grdCtrl.DoIstEvent(MELLDEDCMN.LadderEditorDefine.CONTEXT_MENU_IST.COPY);
					}
					else
					{
						grdCtrl.OnCopy(false);//カット:true; コピー:false
					}
				}
				catch
				{

				}
			}
		}
		#endregion
		#region カット
		/// <summary>
		/// IsCutable
		/// </summary>
		/// <returns>Implements IsCutable</returns>
		public bool IsCutable()
		{
			if (!this.IsEditeMode())
			{
				return false;
			}
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			// Cut is allowed under the same condition as copy, but only in edit mode.
			return grdCtrl.IsCopyable();
		}

		/// <summary>
		/// OnCut
		/// </summary>
		public void OnCut()
		{
			using (new MELSTND.WaitCursor())
			{
				try
				{
					if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
					{
						return;
					}
					LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
					if (IsIstEditing())
					{
						grdCtrl.DoIstEvent(MELLDEDCMN.LadderEditorDefine.CONTEXT_MENU_IST.CUT);
					}
					else
					{
						// Cut reuses the grid's copy routine with true, which the grid treats as
						// removing the copied content.
						grdCtrl.OnCopy(true);//カット:true; コピー:false
					}
				}
				catch
				{

				}
			}
		}
		#endregion
		#region 貼付
		/// <summary>
		/// IsPastable
		/// </summary>
		/// <returns>Implements IsPastable</returns>
		public bool IsPastable()
		{
			// Any exception while checking is reported as not pastable rather than propagated.
			try
			{
				if (false == this.IsEditeMode())
				{
					return false;
				}

				if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				{
					return false;
				}
				LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
				return grdCtrl.IsPastable();
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// OnPaste
		/// </summary>
		public void OnPaste()
		{
			using (new MELSTND.WaitCursor())
			{
				try
				{
					if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
					{
						return;
					}
					LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
					if (IsIstEditing())
					{
						grdCtrl.DoIstEvent(MELLDEDCMN.LadderEditorDefine.CONTEXT_MENU_IST.PASTE);
					}
					else
					{
						grdCtrl.OnPaste();
					}
				}
				catch
				{

				}
			}
		}
		#endregion
		#region 削除
		/// <summary>
		/// IsDeleteCell
		/// </summary>
		/// <returns>Implements IsDeleteCell</returns>
		public bool IsDeleteCell()
		{
			if (false == this.IsEditeMode())
			{
				return false;
			}
			// Deletion availability depends on the mode alone; the active pane and the selection
			// are not checked.
			return true;
		}
		#endregion
		#region 縦挿入貼付
		/// <summary>
		/// IsInsertPastable
		/// </summary>
		/// <returns>Implements IsInsertPastable</returns>
		public bool IsInsertPastable()
		{
			if (false == this.IsEditeMode())
			{
				return false;
			}
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return false;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			return grdCtrl.IsInsertPastable();
		}

		/// <summary>
		/// OnColInsertPaste
		/// </summary>
		public void OnColInsertPaste()
		{
			// These paste variants check only the active pane type and do not check edit mode or
			// show a wait cursor.
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			grdCtrl.OnColInsertPaste();
		}
		#endregion
		#region 挿入貼付
		/// <summary>
		/// OnContinuePaste
		/// </summary>
		public void OnContinuePaste()
		{
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
			{
				return;
			}
			LDEditorGridControl grdCtrl = this.m_splitterControl.ActivePane as LDEditorGridControl;
			grdCtrl.OnContinuePaste();
		}
		#endregion		
		#endregion
	}
}
