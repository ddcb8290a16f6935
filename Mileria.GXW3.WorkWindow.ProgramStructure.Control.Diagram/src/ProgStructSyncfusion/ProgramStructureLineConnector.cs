/*
 * Extends the diagram library's line connector with an arrow head and takes part in the selection
 * interface that blocks also implement. Setting SelectState or IsActive restyles the line and its
 * head, using the editor mode read from the diagram accessor. Highlight wins over everything else;
 * in Edit mode an active line shows the cursor color, a selected one the selected color, and
 * otherwise the default color returns. In Simulate mode the line ignores hit tests, and most
 * navigation and input members simply return this, null or false.
 */
using System;
using System.Linq;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// ProgramStructure用のLineConnectorです。
	/// </summary>
	/// <remarks>
	/// 　選択時にハイライト表示を行います。
	/// </remarks>
	internal class ProgramStructureLineConnector : LineConnector, ISelectableNode
	{
		#region メンバ変数
		/// <summary>
		/// Flag set tested with HasFlag; when styling, Highlight takes precedence over Select.
		/// </summary>
		private SelectState m_selectState;
		/// <summary>
		/// Source of the editor mode, read without a null check by SelectState, IsActive,
		/// IsSelectable and ContainsPoint, so it must be set first.
		/// </summary>
		private IDiagramAccessor m_diagramAccessor;
		private bool m_active;
		#endregion

		#region プロパティ
		/// <summary>
		/// 選択状態を取得or設定します。
		/// </summary>
		public SelectState SelectState
		{
			get 
			{
				return m_selectState;
			}
			// Restyling happens only on a real change, in this order: highlight, then active in
			// Edit mode, then selected in Edit mode, then default.
			set
			{
				// 選択状態が変更された場合にハイライト表示を行います。
				if (value != m_selectState)
				{
					m_selectState = value;
					if(m_selectState.HasFlag(SelectState.Highlight))
					{
						// ハイライト表示を行います。
						if (Root != null)
						{
							// ZOrder sits one more than the block count below the root depth: a
							// depth of 20 with 3 blocks gives 16.
							int blockCount = Root.Nodes.OfType<ProgramStructureBlock>().Count();
							this.ZOrder = Root.ZOrderDepth - (blockCount + 1);
						}
						this.LineStyle.LineColor = DataStructureConstants.SelectedLineColor;
						this.LineStyle.LineWidth = DataStructureConstants.SelectedLineWidth;
						this.HeadDecorator.FillStyle.Color = DataStructureConstants.SelectedLineColor;
						this.HeadDecorator.LineStyle.LineColor = DataStructureConstants.SelectedLineColor;
						this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.SelectedLineWidth;
					}
					else
					{
						
						// Outside Edit mode, or without the Select flag, the default colors come
						// back even if the line is active.
						if ((EditorMode.Edit == m_diagramAccessor.GetEditorMode())
						 && m_selectState.HasFlag(SelectState.Select))
						{
							if (Root != null)
							{
								int blockCount = Root.Nodes.OfType<ProgramStructureBlock>().Count();
								this.ZOrder = Root.ZOrderDepth - (blockCount + 1);
							}
							// An active, selected line keeps the cursor color, so the active
							// marking survives a change of selection state.
							if (this.IsActive)
							{
								this.LineStyle.LineColor = CursorConstants.LineColor;
								this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
								this.HeadDecorator.FillStyle.Color = CursorConstants.LineColor;
								this.HeadDecorator.LineStyle.LineColor = CursorConstants.LineColor;
								this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							}
							else
							{
								this.LineStyle.LineColor = DataStructureConstants.SelectedDataRectangleColor;
								this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
								this.HeadDecorator.FillStyle.Color = DataStructureConstants.SelectedDataRectangleColor;
								this.HeadDecorator.LineStyle.LineColor = DataStructureConstants.SelectedDataRectangleColor;
								this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							}
						}
						// デフォルト表示を行います。
						else
						{
							this.LineStyle.LineColor = DataStructureConstants.LineColor;
							this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							this.HeadDecorator.FillStyle.Color = DataStructureConstants.LineColor;
							this.HeadDecorator.LineStyle.LineColor = DataStructureConstants.LineColor;
							this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
						}
					}
					
				}
			}
		}


		/// <summary>
		/// 選択可能かどうかを取得します。
		/// </summary>
		public bool IsSelectable
		{
			get 
			{
				return (EditorMode.Edit == m_diagramAccessor.GetEditorMode());
			}
		}

		/// <summary>
		/// 選択ノードの種別を取得します。
		/// </summary>
		public NodeType NodeType
		{
			get 
			{
				return NodeType.Line;
			}
		}

		/// <summary>
		/// 操作対象ノードかどうか
		/// </summary>
		public bool IsActive
		{
			get 
			{
				return m_active;
			}
			// Colors change only in Edit mode; in any other mode just the flag changes. On
			// deactivation the line falls back to the selected or default colors, depending on the
			// Select flag.
			set 
			{
				// 操作ノードに選択された場合ハイライト表示を行います。
				if (value != m_active)
				{
					m_active = value;
					if (EditorMode.Edit == m_diagramAccessor.GetEditorMode())
					{
						if (m_active)
						{
							this.LineStyle.LineColor = CursorConstants.LineColor;
							this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							this.HeadDecorator.FillStyle.Color = CursorConstants.LineColor;
							this.HeadDecorator.LineStyle.LineColor = CursorConstants.LineColor;
							this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
						}
						else
						{
							if (m_selectState.HasFlag(SelectState.Select))
							{
								this.LineStyle.LineColor = DataStructureConstants.SelectedDataRectangleColor;
								this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
								this.HeadDecorator.FillStyle.Color = DataStructureConstants.SelectedDataRectangleColor;
								this.HeadDecorator.LineStyle.LineColor = DataStructureConstants.SelectedDataRectangleColor;
								this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							}
							else
							{
								this.LineStyle.LineColor = DataStructureConstants.LineColor;
								this.LineStyle.LineWidth = DataStructureConstants.LineWidth;
								this.HeadDecorator.FillStyle.Color = DataStructureConstants.LineColor;
								this.HeadDecorator.LineStyle.LineColor = DataStructureConstants.LineColor;
								this.HeadDecorator.LineStyle.LineWidth = DataStructureConstants.LineWidth;
							}
							 
						}
					}
					
				}
			}
		}
		#endregion

		#region SelectableProgramStructureBlockインターフェイス実装メソッド

		/// <summary>
		/// 引数で与えられた四角形がノード内のどこかの場所と重なるかを調べます。
		/// </summary>
		/// <remarks>
		/// 全体が重なる事は不要です。
		/// </remarks>
		/// <param name="rectangle">与えられた四角形の座標</param>
		public bool IntersectsWith(RectangleF rectangle)
		{
			// Hit testing uses the inherited region cache m_rgnCache; while it is null nothing
			// intersects, and partial overlap with any cached region counts as a hit.
			if (m_rgnCache == null)
			{
				return false;
			}

			for (int i = 0; i < m_rgnCache.Length; i++)
			{
				if (m_rgnCache[i].IsVisible(rectangle))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 対象ノードの指定方向のノードを取得
		/// </summary>
		public Node GetInternalNode(Node currentNode, Destination destination)
		{
			// A line has no inner nodes, so there is nothing to move to in any direction.
			return null;
		}

		/// <summary>
		/// アクティブノードを返す
		/// </summary>
		public Node GetActiveNodeFromPosition(PointF selectPoint)
		{
			// The line itself is the active target, whatever the point.
			return this;
		}


		/// <summary>
		/// アクティブノードのキー操作
		/// </summary>
		public void OnActiveNodeKeyDown(System.Windows.Forms.KeyEventArgs eventArgs)
		{
		}

		/// <summary>
		/// マウスクリック
		/// </summary>
		public bool OnMouseClick(System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// Returning false leaves the click unhandled by the line.
			return false;
		}

		/// <summary>
		/// アクティブノードを返す
		/// </summary>
		public Node GetActiveNode()
		{
			return this;
		}

		/// <summary>
		/// 選択ノードの座標を取得します。
		/// </summary>
		public RectangleF GetSelectRectangle()
		{
			// Selection uses the whole bounding rectangle, while IntersectsWith tests the cached
			// regions.
			return this.BoundingRectangle;
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// Both endpoints start at PointF.Empty; the rest of the setup matches the two-point
		/// constructor.
		/// </summary>
		public ProgramStructureLineConnector(IDiagramAccessor diagramAccessor)
			: base(PointF.Empty, PointF.Empty)
		{
			this.m_diagramAccessor = diagramAccessor;

			this.HeadDecorator.DecoratorShape = DecoratorShape.Arrow;
			// The central port accepts up to 10000 connections but is then disabled, and the
			// library's own selection of this line is switched off.
			this.CentralPort.ConnectionsLimit = 10000;

			this.LineStyle.DashStyle = DashStyle.Solid;
			this.HeadDecorator.Size = new SizeF(10, 10);
			this.EditStyle.AllowSelect = false;
			this.EnableCentralPort = false;
		}

		public ProgramStructureLineConnector(PointF ptStart, PointF ptEnd, IDiagramAccessor diagramAccessor) : base(ptStart, ptEnd)
		{
			this.m_diagramAccessor = diagramAccessor;

			this.HeadDecorator.DecoratorShape = DecoratorShape.Arrow;
			this.CentralPort.ConnectionsLimit = 10000;

			this.LineStyle.DashStyle = DashStyle.Solid;
			this.HeadDecorator.Size = new SizeF(10, 10);
			this.EditStyle.AllowSelect = false;
			this.EnableCentralPort = false;
		}
		#endregion

        /// <summary>
        /// DiagramObjectをセットします。
        /// </summary>
        /// <param name="diagramAccessor">DiagramObject</param>
        public void SetDiagramObject(IDiagramAccessor diagramAccessor)
        {
            // Swaps the mode source only; the current colors stay until SelectState or IsActive
            // next changes.
            m_diagramAccessor = diagramAccessor;
        }

		public override bool ContainsPoint(PointF ptTest)
		{
			// In Simulate mode the line never reports a hit.
			if (EditorMode.Simulate == m_diagramAccessor.GetEditorMode())
			{
				return false;
			}
			return base.ContainsPoint(ptTest);
		}
	}
}
