/*
 * Lets the user drag a connector segment while keeping it inside the model and diagram, and tells
 * a real drag apart from a plain click. Mouse down resets the moved flag and the last position;
 * mouse move sets the flag when the pointer position changes; mouse up reads it. A click with no
 * movement takes the connector out of the selection. Grid snapping follows the connector's setting
 * during the drag and is turned back on at mouse up.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing.Drawing2D;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	///     コネクションセグメント移動用ツールクラス
	/// </summary>
	public class BaseLineSegmentTool : LineSegmentTool
	{
		#region Fields definition

		/// <summary>
		/// Kept in client coordinates, matching the `evtArgs` positions it is compared with.
		/// </summary>
		private PointF m_ptOld = PointF.Empty;							//!< マウス位置(前回値)

		/// <summary>
		/// Read at mouse up: false means a click, so the segment is deselected instead of only
		/// finishing the drag.
		/// </summary>
		private bool m_bMoved = false;		//!< 移動したかどうかのフラグ

		private BaseUtilities m_UtilitiesManager = null;	//!< ユーティリティー

		#endregion

		#region Properties

		/// <summary>
		///     移動したかどうか
		/// </summary>
		public bool BMoved
		{
			get
			{
				return m_bMoved;
			}
			set
			{
				m_bMoved = value;
			}
		}

		/// <summary>
		/// 選択した強制ポイント
		/// </summary>
		public PointF PtOld
		{
			get
			{
				return m_ptOld;
			}
			set
			{
				m_ptOld = value;
			}
		}

		/// <summary>
		///	ユーティリティ
		/// </summary>
		public BaseUtilities UtilitiesManager
		{
			get
			{
				if( m_UtilitiesManager == null )
				{
					// 初回取得時のみ実行する
                    BaseModel myBaseModel = this.Controller.Model as BaseModel;
					if( myBaseModel != null )
					{
						// Filled only when the model is a `BaseModel`; otherwise null is returned
						// on every access.
						m_UtilitiesManager = myBaseModel.UtilitiesManager;
					}
				}
				return m_UtilitiesManager;
			}
		}

		#endregion

		#region Method

		/// <summary>
		///     コンストラクタ
		/// </summary>
		public BaseLineSegmentTool( DiagramController controller , Tool toolPreceding , PathNode nodePath )
			: base( controller , toolPreceding , nodePath )
		{

			if (controller == null)
			{
				throw new System.ArgumentNullException();
			}
		
		}

		/// <summary>
		///     コネクション移動時の制約を定義できるMVP_CanMoveメソッド
		/// </summary>
		public override bool CanMove( ref PathNode renderHelper )
		{
			// Three checks in order, each only if the previous one passed: the base rule, the
			// pointer inside model and diagram, then the boundary constraints of the rendered path
			// under its parents' transforms.
			bool bMove = base.CanMove( ref renderHelper );

			//!< コントロールが描画範囲外にいけないように
			if (bMove)
			{
				bMove = UtilitiesManager.IsInsideOfModelAndDiagram( (PointF)this.CurrentPoint, this.Controller);
			}
			if (bMove && m_nodePath != null)
			{
				Matrix parentsTransf = HandlesHitTesting.GetParentsTransformations( m_nodePath );
				// Replaces the caller's `renderHelper` with this tool's own `RenderHelper` before
				// the boundary check.
				renderHelper = RenderHelper;
				bMove = CheckBoundaryConstraints(renderHelper , parentsTransf);
			}

			return bMove;
		}

		/// <summary>
		///     MouseDown時の処理を行う
		/// </summary>
		public override Tool ProcessMouseDown( System.Windows.Forms.MouseEventArgs evtArgs )
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}
			Tool toRet = base.ProcessMouseDown( evtArgs );

			//各変数の初期化
			m_bMoved = false;
			// Resets tracking so `ProcessMouseMove` detects movement from the press position.
			m_ptOld = new Point(evtArgs.X , evtArgs.Y);

			if( null != m_nodePath)
			{
				Controller.View.Grid.SnapToGrid = ((IBaseShapeIF)m_nodePath).IsSnapToGridForMove;
			}

			return toRet;
		}

		/// <summary>
		///     MouseUp時の処理を行う
		/// </summary>
		public override Tool ProcessMouseUp( System.Windows.Forms.MouseEventArgs evtArgs )
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}

			// When the pointer never left the start point, the base mouse up is skipped. The
			// connector is deselected and `WorkRect` is still refreshed.
			if ( (PointF)GetStartPoint(false) == (PointF)CurrentPoint )
			{
				UpdateSelection();
				// 強制ポイントが更新されずに更新処理を行うとエラーが出力される為範囲を強制的に更新
				Controller.UpdateInfo.UpdateRefreshRect( this.WorkRect );
				Controller.View.Grid.SnapToGrid = true;

				return m_toolPreceding;
			}
			Tool retTool = base.ProcessMouseUp( evtArgs );

			//移動がない場合選択状態にする
			if (!m_bMoved)
			{
				UpdateSelection();
			}

			Controller.View.Grid.SnapToGrid = true;

			return retTool;
		}

		/// <summary>
		///     MouseMove時の処理を行う
		/// </summary>
		public override Tool ProcessMouseMove( System.Windows.Forms.MouseEventArgs evtArgs )
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}
			PointF tmpDownPoint = (PointF)GetStartPoint(false);
			PointF tmpCurentPoint = new PointF(evtArgs.X, evtArgs.Y);
			// Returning this tool keeps the drag active without running the base move while the
			// pointer sits on the start point.
			if (tmpDownPoint == tmpCurentPoint)
			{
				return this; //return current tool
			}

			Tool retTool = base.ProcessMouseMove( evtArgs );

			//移動した場合のみ移動判定を行う
			if(InAction)
			{
				PointF ptUpdate = new PointF((float)evtArgs.X, (float)evtArgs.Y);
				// Any change from the last recorded position marks the segment as moved and
				// updates `m_ptOld` for the next comparison.
				if (!ptUpdate.Equals(m_ptOld))
				{
					//移動したので状態を変更・更新する
					m_bMoved = true;
					m_ptOld = ptUpdate;
				}
			}

			return retTool;
		}

		#endregion

		#region private_Method

		/// <summary>
		///     存在している強制ポイント座標から選択しているかどうかを判断する
		/// </summary>
		protected virtual void UpdateSelection()
		{
			NodeCollection selectionList = this.Controller.SelectionList;
			// Only removes the path from the selection; a path not in the list is left alone.
			if (m_nodePath != null && selectionList.Contains(m_nodePath))
			{
				selectionList.Remove(m_nodePath);
			}
		}

		#endregion
	}
}
