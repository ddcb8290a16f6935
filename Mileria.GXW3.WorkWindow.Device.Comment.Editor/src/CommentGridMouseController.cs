using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
	/// <summary>
	/// Cell範囲アクセス用クラス
	/// </summary>
	internal class CommentGridMouseController : GridOleDataSourceMouseController
	{
		/// <summary>選択範囲右下のハンドルをつかんだ時のHitTest結果</summary>
		private readonly int HIT_EXCEL_MARKER = 101;
		/// <summary>
		/// Pixel inset applied to the mouse point before mapping it to a cell, so a point on the
		/// corner handle resolves to the bottom-right selected cell rather than the cell beyond it.
		/// </summary>
		private readonly int DELTA = 3;

		private Cursor m_cursor;
		private GridRangeInfo m_srcRange;
		private GridRangeInfo m_dstRange;
		private DragWindow m_dragWindow;
		/// <summary>
		/// Result of the last HitTest; every mouse handler branches on it, so it must be set before
		/// MouseDown, MouseMove, MouseUp or CancelMode run.
		/// </summary>
		private int m_hitTestResult;

		#region [コンストラクタ]
		/// <summary>
		/// CommentGridMouseControllerオブジェクトの初期化を行います。
		/// </summary>
		/// <param name="grid">
		/// 関連付けられているグリッドを表すGridControlBaseオブジェクト
		/// </param>
		/// <since>
		/// 1.000
		/// </since>
		public CommentGridMouseController(GridControlBase grid)
			: base(grid)
		{
			//左ボタンを押した際にCellを選択するようにする。(ドロップする場所の確認のため)
			grid.Model.Options.SelectCellsMouseButtonsMask = MouseButtons.Left;

			// セル範囲用Controller
			EnableOleDataSource(GridDataFormats.Text);
		}
		#endregion [コンストラクタ]

		#region [Methods]

		#region [public]

		/// <summary>
		/// コントローラのcontrol名称です。
		/// </summary>
		/// <value>
		/// Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridMouseController 値は
		/// 変わらないでしょう
		/// </value>
		/// <remarks>
		/// このコントローラのデフォルトowner nameは
		/// "Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridMouseController" です
		/// 個別１つのCommentGridMouseControllerクラスのowner nameは常に同じものでなければならない
		/// ですのでこのプロパティは読み込み専用セットは非公開になっています。
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase"/>
		/// <post>this.Name != null</post>
		/// <post>this.Name.Length > 0</post>
		public override string Name
		{
			get
			{
				return "Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridMouseController";
			}
		}
		#endregion [public]

		#region [protected]

		/// <summary>
		/// Gets the cursor shown when hovering above the control
		/// </summary>
		/// <value>
		/// 性格には、このコントローラがactive stateのときの現在マウスカーソルイメージを返します。
		/// </value>
		/// <remarks>
		/// <para>
		/// これは<see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.Cursor" />のoverrideです。
		/// </para>
		/// <para>
		/// SetActiveController()がThisControllerをcall後のみ有効です。
		/// </para>
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.Cursor" />
		public override Cursor Cursor
		{
			get
			{
				// The custom cursor is shown only while the fill handle is hit; otherwise the base
				// controller's cursor applies.
				if (this.HIT_EXCEL_MARKER == m_hitTestResult)
				{
					// Loaded once and cached; falls back to the system cross cursor when the
					// embedded resource is absent.
					if (m_cursor == null)
					{
						System.IO.Stream cursorStream = this.GetType().Module.Assembly.GetManifestResourceStream("ExcelLikeUI.cross.CUR");
						if (cursorStream != null)
						{
							m_cursor = new Cursor(cursorStream);
						}
						else
						{
							m_cursor = Cursors.Cross;
						}
					}
					return m_cursor;
				}

				return base.Cursor;
			}
		}
		#endregion [protected]

		#region [public override]
		/// <summary>
		/// コントローラのMouse DownイベントHandlerです。この
		/// HandlerはmulticastDelegateを通して<see cref="Syncfusion.Windows.Forms.Grid.GridControlBase.MouseDown">
		/// MouseDown</see> eventをcallされる。
		///<para>
		/// Parameters:</para>
		/// <para>
		/// * e - イベント引数を格納するMouseEventArgsです。</para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// この関数は<see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseDown">
		/// MouseDown</see> overrideです。
		/// </para>
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseDown"/>
		public override void MouseDown(MouseEventArgs e)
		{
			if (this.HIT_EXCEL_MARKER == m_hitTestResult)
			{
				// Only a single left click starts a fill drag; double clicks and other buttons are
				// ignored while the handle is hit.
				if (e.Button == MouseButtons.Left && e.Clicks == 1)
				{
					((ScrollControl)base.Grid).AutoScrolling = ScrollBars.Both;
					//まず各種ウィンドウを作成する
					m_srcRange = base.Grid.Selections.Ranges.ActiveRange;
					// With no active selection range, the current cell is the source, so a fill
					// can start from one cell.
					if (m_srcRange.IsEmpty)
					{
						m_srcRange = base.Grid.CurrentCell.RangeInfo;
					}
					m_dstRange = m_srcRange;
					// Translucent window tracks the target range on screen during the drag.
					m_dragWindow = new DragWindow();
					m_dragWindow.Opacity = 0.2;
					m_dragWindow.BackColor = SystemColors.Highlight;
					m_dragWindow.Bounds = GridRangeToScreen(m_srcRange);
					m_dragWindow.ShowWindowTopMost();
				}
			}
			else
			{
				base.MouseDown(e);
			}
		}

		#region [private]
		/// <summary>
		/// Points the specifies rectangle in the grid.
		/// </summary>
		/// <param name="range">grid range</param>
		/// <returns>converted to the size equivalent to the rectangle</returns>
		private Rectangle GridRangeToScreen(GridRangeInfo range)
		{
			Rectangle rect1 = base.Grid.RangeInfoToRectangle(range, GridRangeOptions.None);
			// Clipped to the client area so the drag window never covers cells scrolled out of
			// view.
			rect1.Intersect(((ScrollControl)base.Grid).ClientRectangle);
			rect1 = base.Grid.RectangleToScreen(rect1);
			return rect1;
		}
		#endregion [private]
		/// <summary>
		/// コントローラのMouse MoveイベントHandlerです。この
		/// HandlerはmulticastDelegateを通して<see cref="Syncfusion.Windows.Forms.Grid.GridControlBase.MouseMove">
		/// MouseMove</see> eventをcallされる。
		///<para>
		/// Parameters:</para>
		/// <para>
		/// * e - イベント引数を格納するMouseEventArgsです。</para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// この関数は<see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseMove">
		/// MouseMove</see> overrideです。
		/// </para>
		/// <para>
		/// この関数はメーカ独自のGridMouseControllerに必要です。
		/// </para>
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseMove"/>
		public override void MouseMove(MouseEventArgs e)
		{
			if (this.HIT_EXCEL_MARKER == m_hitTestResult)
			{
				if (m_dragWindow != null)
				{
					int rowIndex, colIndex;
					// Same inset as HitTest, so the cell under the pointer is judged the same way
					// during the drag as when it started.
					Point pt = new Point(e.X - DELTA, e.Y - DELTA);
					//マウス位置が含まれている行／列の位置を求める
					base.Grid.PointToRowCol(pt, out rowIndex, out colIndex, 0);
					//その行／列が列ヘッダー以上／行ヘッダー以上にあれば行／列番号は１以上になる
					//コントロール外へマウスをドラッグした時に-1になるのを防止
					rowIndex = Math.Max(base.Grid.TopRowIndex, rowIndex);
					// Clamped to the first visible row and column so dragging outside the control
					// gives no -1 index.
					colIndex = Math.Max(base.Grid.LeftColIndex, colIndex);

					// Fill is either vertical or horizontal: inside the source columns the target
					// grows downward; else inside the source rows it grows rightward; on a
					// diagonal m_dstRange keeps its last value.
					if (colIndex <= m_srcRange.Right && colIndex >= m_srcRange.Left)
					{
						//マウス位置が元範囲の列番号の範囲にある場合
						this.m_dstRange = GridRangeInfo.Cells(m_srcRange.Top, m_srcRange.Left, rowIndex, m_srcRange.Right);
					}
					else if (rowIndex <= m_srcRange.Bottom && rowIndex >= m_srcRange.Top)
					{
						//マウス位置が元範囲の行番号の範囲にある場合
						this.m_dstRange = GridRangeInfo.Cells(m_srcRange.Top, m_srcRange.Left, m_srcRange.Bottom, colIndex);
					}
					///ドラッグウィンドウのサイズをドラッグ範囲が変わるごとに更新
					m_dragWindow.Bounds = GridRangeToScreen(m_dstRange);
					// Reasserted on every move so the drag window stays above the grid while it
					// scrolls.
					m_dragWindow.ShowWindowTopMost();
				}
			}
			else
			{
				base.MouseMove(e);
			}
		}

		/// <summary>
		/// コントローラのMouse UpイベントHandlerです。この
		/// HandlerはmulticastDelegateを通して<see cref="Syncfusion.Windows.Forms.Grid.GridControlBase.MouseUp">
		/// MouseUp</see> eventをcallされる。
		///<para>
		/// Parameters:</para>
		/// <para>
		/// * e - イベント引数を格納するMouseEventArgsです。</para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// この関数は<see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseUp">
		/// MouseUp</see> overrideです。
		/// </para>
		/// <para>
		/// この関数はメーカ独自のGridMouseControllerに必要です。
		/// </para>
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.MouseUp"/>
		public override void MouseUp(MouseEventArgs e)
		{
			// MouseUp applies the fill only if a drag window exists, meaning MouseDown began a
			// drag.
			if (this.HIT_EXCEL_MARKER == m_hitTestResult)
			{
				if (m_dragWindow != null)
				{
					((ScrollControl)base.Grid).AutoScrolling = ScrollBars.None;
					m_dragWindow.Visible = false;
					// Cleared before the copy so a later CancelMode or MouseUp does not repeat the
					// fill.
					m_dragWindow = null;

					// 下方範囲ドラッグコピー
					(this.Grid as CommentGridControl).CopyDraggedRangesFilled(m_srcRange, m_dstRange);
				}
			}
			else
			{
				base.MouseUp(e);
			}
		}

		/// <summary>
		/// このMethodはマウス操作がキャンセルされた際にcallされます。
		/// </summary>
		/// <remarks>
		/// <para>
		/// この関数は <see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.CancelMode">
		/// CancelMode()</see> overrideです。
		/// </para>
		/// <para>
		/// この関数はメーカ独自のGridMouseControllerに必要です。
		/// </para>
		/// </remarks>
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.CancelMode"/>
		public override void CancelMode()
		{
			if (this.HIT_EXCEL_MARKER == m_hitTestResult)
			{
				// Cancel hides the drag window and stops auto-scroll but copies nothing.
				if (m_dragWindow != null)
				{
					((ScrollControl)base.Grid).AutoScrolling = ScrollBars.None;
					m_dragWindow.Visible = false;
					m_dragWindow = null;
				}
			}
			else
			{
				base.CancelMode();
			}
		}

		/// <summary>
		/// このMethodはマウス位置がこのコントローラの対象かどうかを判定します。
		/// </summary>
		/// <remarks>
		/// <para>
		/// この関数は <see cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.HitTest">
		/// HitTest()</see> overrideです。
		/// </para>
		/// <para>
		/// この関数はメーカ独自のGridMouseControllerに必要です。
		/// </para>
		/// </remarks> 
		/// <seealso cref="Syncfusion.Windows.Forms.Grid.GridMouseControllerBase.HitTest"/>
		public override int HitTest(MouseEventArgs e, IMouseController controller)
		{
			// Same source range rule as MouseDown: fall back to the current cell with no active
			// range.
			GridRangeInfo rng = base.Grid.Selections.Ranges.ActiveRange;
			if (rng.IsEmpty)
			{
				rng = base.Grid.CurrentCell.RangeInfo;
			}

			// Ranges starting left of column 2 never take part in this controller's hit test, not
			// even the base one.
			if (!rng.IsEmpty && 2 > rng.Left)
			{
				return 0;
			}

			// Reset before testing so a stale fill-handle result cannot leak into later events.
			m_hitTestResult = 0;
			// Handle is only available for ranges from row 1 and column 3 onward, leaving headers
			// and leading columns out.
			if ((e.Button == MouseButtons.Left) && !rng.IsEmpty && 1 <= rng.Top && 3 <= rng.Left)
			{
				//ここはSelectionの右下のマークをつかむところ
				Point pt = new Point(e.X, e.Y);
				pt.Offset(-DELTA, -DELTA);
				int rowIndex, colIndex;
				//マウスのポイント位置から一番近いセルの位置を出す
				base.Grid.PointToRowCol(pt, out rowIndex, out colIndex);
				//選択している内で一番右下のセルをつかむハンドルか？
				if (rowIndex == rng.Bottom && colIndex == rng.Right)
				{
					//マウスのポイントを少し移動してみる
					pt.Offset(DELTA * 2 + 1, DELTA * 2 + 1);
					// Moving 2*DELTA+1 pixels down-right must leave the cell in both axes; e.g.
					// with DELTA 3 the point moves 7 pixels, so the pointer must be within about 3
					// pixels of the bottom-right corner.
					int rowIndex2, colIndex2;
					//マウスのポイント位置から一番近いセルの位置を出す
					base.Grid.PointToRowCol(pt, out rowIndex2, out colIndex2);
					//違うセル位置にマウスのポイント位置にあるか
					if (rowIndex2 != rowIndex && colIndex2 != colIndex)
					{
						m_hitTestResult = HIT_EXCEL_MARKER;
					}
				}
			}

			// Anything other than the fill handle is handed to the base controller for normal
			// selection and OLE drag.
			if (m_hitTestResult == 0)
			{
				m_hitTestResult = base.HitTest(e, controller);
			}
			return m_hitTestResult;
		}
		#endregion [public override]
		#endregion [Methods]
	}
}
