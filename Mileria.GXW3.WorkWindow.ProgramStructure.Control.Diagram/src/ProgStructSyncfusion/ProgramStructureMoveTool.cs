/*
 * Moves the selected blocks on a grid by dragging. A left press records the model position, and
 * the first move that makes the frame large enough gathers the movable selected nodes, builds
 * shadow copies of them and works out how many cells the group may travel left and up. Later moves
 * turn the drag distance into whole cell counts and shift only the shadows by the change since the
 * last move. On release, a drag that never crossed the threshold is handed to the select tool as a
 * click. Otherwise the layout provider moves the real blocks by the total cell offset inside a
 * diagram update. Abort then clears all drag state, and control returns to the preceding tool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// ブロック移動ツールクラス
	/// </summary>
	internal class ProgramStructureMoveTool : Tool
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller">ツールが接続しているコントローラー</param>
		/// <param name="toolPrevious">操作に割り当てるツール</param>
		/// <param name="selectNode">ドラッグしたオブジェクト</param>
		/// <param name="activeNode">complex nodeをクリックした場合に、ドラッグ対象のオブジェクト。<br/>入力チェック時に、加算対象から除去されるノードセット</param>
		/// <param name="layoutProvider">ブロックのレイアウト管理クラス</param>
		/// <param name="programStructureUpdater">ダイアグラム更新クラス</param>
		/// <param name="diagramAccessor">ダイアグラムアクセッサー</param>
		public ProgramStructureMoveTool(
				DiagramController controller,
				Tool toolPrevious,
				ISelectableNode selectNode,
				Node activeNode,
				ILayoutProvider layoutProvider,
				IProgramStructureUpdater programStructureUpdater,
				IDiagramAccessor diagramAccessor)
			: base(controller, Syncfusion.Windows.Forms.Diagram.Resources.Strings.Toolnames.Get("MoveTool"))
		{
			m_toolPreceding = toolPrevious;
			m_selectNode = selectNode;
			m_activeNode = activeNode;
			m_layoutProvider = layoutProvider;
			m_programStructureUpdater = programStructureUpdater;
			m_diagramAccessor = diagramAccessor;
		}

		/// <summary>
		/// 移動させるノードのリスト。
		/// </summary>
		private List<IMovableNode> m_moveNodes = new List<IMovableNode>();

		/// <summary>
		/// 移動中の影ノードのリスト。
		/// </summary>
		private List<IMovableNode> m_shadowNodes = new List<IMovableNode>();
		
		/// <summary>
		/// 移動開始時のマウスカーソル位置。
		/// </summary>
		private PointF m_mouseDownModelLocation = PointF.Empty;

		/// <summary>
		/// 移動中のオフセット。
		/// </summary>
		private Point m_moveCellCountOffsetPrev = Point.Empty;

		/// <summary>
		/// 左上方向へ移動可能な最大のセルの数。
		/// </summary>
		private Point m_maxMoveCellCountInTopLeftDirection = Point.Empty;

		/// <summary>
		/// 移動するノード？
		/// </summary>
		private ISelectableNode m_selectNode;
		/// <summary>
		/// Passed to UpdateSelection as the active node when the dragged node has to be selected
		/// first.
		/// </summary>
		private Node m_activeNode;
		

		/// <summary>
		/// レイアウトクラス
		/// </summary>
		private ILayoutProvider m_layoutProvider;

		/// <summary>
		/// ブロック更新
		/// </summary>
		private IProgramStructureUpdater m_programStructureUpdater;

		/// <summary>
		/// ダイアグラムアクセッサー
		/// </summary>
		private IDiagramAccessor m_diagramAccessor;

		/// <summary>
		/// マウスプレス処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <returns>処理後のツール。</returns>
		public override Tool ProcessMouseDown(MouseEventArgs evtArgs)
		{
			if (evtArgs.Button != MouseButtons.Left)
			{
				return this;
			}

			var result = base.ProcessMouseDown(evtArgs);

			this.InAction = true;
			// Cell offsets are measured from this model point for the whole drag.
			m_mouseDownModelLocation = (PointF)this.Controller.ConvertToModelCoordinates(CurrentPoint);

			return result;
		}

		/// <summary>
		/// マウスムーブ処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <returns>処理後のツール。</returns>
		public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
		{
			base.ProcessMouseMove(evtArgs);
			this.CanRender = false;

			if(this.InAction)
			{
				// The lists are empty only before the threshold is crossed, so shadows are built
				// once per drag.
				if (!m_moveNodes.Any() && !m_shadowNodes.Any())
				{
					this.WorkRectPrev = this.WorkRect;
					this.WorkRect = Geometry.ConvertRectangle(this.GetFrameRectangle(false));
					// The drag begins when the frame's area, width or height reaches
					// CursorConstants.CurveRadius; any one of these is enough.
					if (this.WorkRect.Width * this.WorkRect.Height >= CursorConstants.CurveRadius ||
						this.WorkRect.Width >= CursorConstants.CurveRadius ||
						this.WorkRect.Height >= CursorConstants.CurveRadius)
					{
						ProgramStructureSelectTool selectTool = m_toolPreceding as ProgramStructureSelectTool;

						if (selectTool == null)
						{
							selectTool = this.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
						}

						// Dragging an unselected node first selects it, so that it is the node
						// that moves.
						if (!selectTool.SelectNodes.Contains(m_selectNode))
						{
							selectTool.UpdateSelection(new ISelectableNode[] { m_selectNode }, m_activeNode, false);
						}

						// Only selected nodes that implement IMovableNode are moved.
						foreach (var node in selectTool.SelectNodes.OfType<IMovableNode>())
						{
							m_moveNodes.Add(node);
						}

						this.CreateShadowNodes();

						var leftMost = m_shadowNodes.Min(node => node.GetLayoutRectangle().X);
						var topMost = m_shadowNodes.Min(node => node.GetLayoutRectangle().Y);

						var left = 0 >= leftMost ? 0 : (int)Math.Round(leftMost / LayoutConstants.GridWidth);
						var top = 0 >= topMost ? 0 : (int)Math.Round(topMost / LayoutConstants.GridHeight);

						// The limit keeps the group clear of the non-selectable band. For example,
						// if the leftmost shadow sits 5 cells from the left and
						// NonSelectableArea_HorizontalCellCount were 2, the group could move at
						// most 3 cells left. A group already at or before 0 may not move left at
						// all.
						var leftLimit = left == 0 ? 0 : left - LayoutConstants.NonSelectableArea_HorizontalCellCount;
						var topLimit = top == 0 ? 0 : top - LayoutConstants.NonSelectableArea_VerticalCellCount;

						m_maxMoveCellCountInTopLeftDirection.X = leftLimit * (-1);
						m_maxMoveCellCountInTopLeftDirection.Y = topLimit * (-1);
					}
				}

				if (m_shadowNodes.Any())
				{
					var ptMouse = (PointF)Controller.ConvertToModelCoordinates(CurrentPoint);
					var deltaX = Math.Abs(ptMouse.X - m_mouseDownModelLocation.X);
					var deltaY = Math.Abs(ptMouse.Y - m_mouseDownModelLocation.Y);
					
					// The absolute distance is truncated and its sign restored afterwards, so both
					// directions round toward the press point; 1.9 cells to the left gives -1.
					var countMoveX = deltaX == 0 ? 0 : (int)(deltaX / LayoutConstants.GridWidth);
					var countMoveY = deltaY == 0 ? 0 : (int)(deltaY / LayoutConstants.GridHeight);

					if (ptMouse.X < m_mouseDownModelLocation.X)
					{
						countMoveX = countMoveX * -1;
					}

					if (ptMouse.Y < m_mouseDownModelLocation.Y)
					{
						countMoveY = countMoveY * -1;
					}

					// Only left and up moves are limited; right and down moves are not.
					if (countMoveX < m_maxMoveCellCountInTopLeftDirection.X)
					{
						countMoveX = m_maxMoveCellCountInTopLeftDirection.X;
					}

					if (countMoveY < m_maxMoveCellCountInTopLeftDirection.Y)
					{
						countMoveY = m_maxMoveCellCountInTopLeftDirection.Y;
					}

					// Shadows are shifted by the difference from the offset already applied, so
					// each shadow always sits at its start plus the total offset.
					var moveCellCountX = countMoveX - m_moveCellCountOffsetPrev.X;
					var moveCellCountY = countMoveY - m_moveCellCountOffsetPrev.Y;

					if (moveCellCountX != 0 || moveCellCountY != 0)
					{
						m_moveCellCountOffsetPrev.X = countMoveX;
						m_moveCellCountOffsetPrev.Y = countMoveY;

						foreach (var node in m_shadowNodes)
						{
							var movableNode = node as IUnitIndependent;

							var movableBlock = movableNode as Node;

							PointF[] calcPos = new PointF[1];

							// 座標計算してます
							calcPos[0] = movableNode.GetPinPoint(MeasureUnits.World);
							// The pin point is taken through the parent transformations, shifted
							// by whole cells in that space and mapped back with the inverted
							// matrix; the using block disposes the matrix.
							using (Matrix matrix = HandlesHitTesting.GetParentsTransformations(movableBlock, false))
							{
								matrix.TransformPoints(calcPos);
								calcPos[0].X = calcPos[0].X + (moveCellCountX * LayoutConstants.GridWidth);
								calcPos[0].Y = calcPos[0].Y + (moveCellCountY * LayoutConstants.GridHeight);
								matrix.Invert();
								matrix.TransformPoints(calcPos); 
							}

							// ノードのロケーションを変更
							movableNode.SetPinPoint(calcPos[0], MeasureUnits.World);
						}

						// 境界矩形取得
						RectangleF refreshRectInModel = RenderingHelper.GetBoundingRectangle(
								(ICollection)m_shadowNodes, MeasureUnits.World, false);
						// クライアント座標に変換
						var refreshRectInClient = Controller.ConvertFromModelToClientCoordinates(refreshRectInModel);
						// 更新する領域を調整
						Size sz = ToCeilingSize(refreshRectInClient.Size);

						// リフレッシュ領域の生成
						// 切り捨てvs切り上げ
						// このままでは、0.5ピクセルずれる。
						WorkRectPrev = WorkRect;
						// Flooring the location and adding one pixel to the ceiled size makes the
						// redraw include pixels the shadows only partly cover.
						WorkRect = new System.Drawing.Rectangle(ToFloorPoint(refreshRectInClient.Location), new Size(sz.Width + 1, sz.Height + 1));
						CanRender = true;
					}
				}
			}
			return this;
		}

		/// <summary>
		/// マウスアップ処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <returns>処理後のツール。</returns>
		public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
		{
			if (evtArgs.Button != MouseButtons.Left)
			{
				return this;
			}

			base.ProcessMouseUp(evtArgs);

			if (this.InAction)
			{
				// Without shadows the threshold was never reached, so the press counts as a click
				// and the select tool handles the release itself.
				if (!m_shadowNodes.Any())
				{
					ProgramStructureSelectTool selectTool = m_toolPreceding as ProgramStructureSelectTool;

					if (selectTool == null)
					{
						selectTool = this.Controller.GetTool("SelectTool") as ProgramStructureSelectTool;
					}
					this.InAction = false;
					selectTool.InAction = true;
					
					selectTool.ProcessMouseUp(evtArgs);
				}
				else
				{
                    m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);

					// A drag that ends back on its starting cell moves nothing.
					if (m_moveCellCountOffsetPrev.X != 0 || m_moveCellCountOffsetPrev.Y != 0)
					{
						m_layoutProvider.MoveBlocks(m_moveNodes.OfType<ILayoutableNode>().ToList(), m_moveCellCountOffsetPrev);
					}

					m_shadowNodes.Clear();

					// 境界矩形取得
					RectangleF refreshRectInModel = RenderingHelper.GetBoundingRectangle(
							(ICollection)m_moveNodes, MeasureUnits.World, false);
					// クライアント座標に変換
					var refreshRectInClient = Controller.ConvertFromModelToClientCoordinates(refreshRectInModel);
					// 更新する領域を調整
					Size sz = ToCeilingSize(refreshRectInClient.Size);

					// リフレッシュ領域の生成
					WorkRectPrev = WorkRect;
					// The whole display area is refreshed after the real blocks move.
					WorkRect = m_diagramAccessor.GetDisplayRectangle();

                    m_programStructureUpdater.EndUpdateDiagram();

					this.Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
				}
			}

			this.Abort();
			this.InAction = false;

			// Abort has already cleared the drag state, so the preceding tool takes over cleanly.
			return m_toolPreceding;
		}

		/// <summary>
		/// ダブルクリック処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <returns>処理後のツール。</returns>
		public override Tool ProcessDoubleClick(MouseEventArgs evtArgs)
		{
			base.ProcessDoubleClick(evtArgs);
			return this;
		}

		/// <summary>
		/// 描画処理。
		/// </summary>
		/// <param name="gfx">描画対象。</param>
		public override void Draw(Graphics gfx)
		{
			// Only shadows are drawn; the real blocks stay in place until release.
			foreach (var node in m_shadowNodes.OfType<Node>())
			{
				node.Draw(gfx);
			}
		}

		/// <summary>
		/// 中断処理。
		/// </summary>
		/// <returns>アクティブなツール。</returns>
		public override Tool Abort()
		{
			var result = base.Abort();
			
			m_selectNode = null;
			m_activeNode = null;
			m_moveNodes.Clear();
			m_shadowNodes.Clear();
			
			m_mouseDownModelLocation = PointF.Empty;

			return result;
		}

		/// <summary>
		/// 移動中か。
		/// </summary>
		/// <returns>マウスプレス中、かつ、一つでもノードが移動中ならtrue</returns>
		public bool IsMoving()
		{
			// True only from the threshold crossing until the release or Abort clears the shadows.
			return m_shadowNodes.Any();
		}

		/// <summary>
		/// 影ノードを作成する。
		/// </summary>
		private void CreateShadowNodes()
		{
			foreach (var node in m_moveNodes)
			{
				m_shadowNodes.Add(node.CreateShadow() as IMovableNode);
			}
		}

		/// <summary>
		/// ポイントを床関数で算出する。
		/// </summary>
		/// <param name="point">数値</param>
		/// <returns>各成分の小数点を床関数で算出した値</returns>
		private Point ToFloorPoint(PointF point)
		{
			// Flooring moves negative values down, so -0.5 becomes -1 rather than 0.
			return new Point((int)Math.Floor(point.X), (int)Math.Floor(point.Y));
		}

		/// <summary>
		/// サイズを天井関数で算出する。
		/// </summary>
		/// <param name="size">数値</param>
		/// <returns>各成分の小数点を天井関数で算出した値</returns>
		private Size ToCeilingSize(SizeF size)
		{
			// Rounding sizes up, for example 10.2 to 11, keeps partly covered pixels inside the
			// area.
			return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
		}
	}
}
