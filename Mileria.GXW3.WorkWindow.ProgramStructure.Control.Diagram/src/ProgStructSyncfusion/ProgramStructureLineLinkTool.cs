/*
 * Draws a connector between connection points on two program-structure blocks in three steps:
 * press, drag, release. A left press records the start point and the connection point under it
 * (the tail); presses that miss a connection point only draw a rubber-band rectangle. While
 * dragging, a preview connector follows the cursor and snaps to any other connection point, which
 * becomes the head, and the notify handler is asked through OnBeforeEditFinishing whether that
 * pair of blocks may be linked. On release, a permitted new link is stored in the start block's
 * UserDatas, added to the model and then confirmed or rolled back by OnAfterEditFinished. Every
 * release ends in Abort, which resets all connection-point states and the tool's shared fields.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// ラインリンクツールクラス
	/// </summary>
	internal class ProgramStructureLineLinkTool : Tool
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller">コントローラー。</param>
		/// <param name="programStructureNotify">通知するハンドラー。</param>
		/// <param name="diagramAccessor">ダイアグラムアクセッサー。</param>
		/// <param name="programStructureUpdater">ダイアグラムアップデータ。</param>
		public ProgramStructureLineLinkTool(DiagramController controller, IProgramStructureNotify programStructureNotify, IDiagramAccessor diagramAccessor, IProgramStructureUpdater programStructureUpdater)
			: base(controller, Syncfusion.Windows.Forms.Diagram.Resources.Strings.Toolnames.Get("LineLinkTool"))
		{
			// These references can be replaced later through SetDiagramObject; the updater cannot.
			m_programStructureNotify = programStructureNotify;
			m_diagramAccessor = diagramAccessor;
            m_programStructureUpdater = programStructureUpdater;
		}

		/// <summary>
		/// ダイアグラム操作に関するイベントハンドラー。
		/// </summary>
		private IProgramStructureNotify m_programStructureNotify;

		/// <summary>
		/// ダイアグラムアクセッサー。
		/// </summary>
		private IDiagramAccessor m_diagramAccessor;

		/// <summary>
		/// ダイアグラムアップデータ。
		/// </summary>
		private IProgramStructureUpdater m_programStructureUpdater;

		/// <summary>
		/// 描画中のライン。
		/// </summary>
		private ProgramStructureLineConnector m_renderLineConnector;

		/// <summary>
		/// ラインリンクを開始する座標。
		/// </summary>
		private PointF m_mouseDownModelLocation = PointF.Empty;

		/// <summary>
		/// オタマジャ押下位置の接続ポイント。
		/// </summary>
		internal ProgramStructureConnectionPoint CurrentMouseConnectionPoint { get; set; }

		/// <summary>
		/// ラインの始点。
		/// </summary>
		protected ProgramStructureConnectionPoint TailConnection { get; set; }

		/// <summary>
		/// ラインの終点。
		/// </summary>
		protected ProgramStructureConnectionPoint HeadConnection { get; set; }

		/// <summary>
		/// マウスダウン処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <param name="precedingTool">先行ツール。</param>
		/// <returns>処理後のツール。</returns>
		public virtual Tool ProcessMouseDown(MouseEventArgs evtArgs, Tool precedingTool)
		{
			// Other buttons start nothing, so InAction and the stored points keep their previous
			// values.
			if (evtArgs.Button != MouseButtons.Left)
			{
				return this;
			}

			var result = base.ProcessMouseDown(evtArgs);

			this.InAction = true;
			m_toolPreceding = precedingTool;
			// CurrentPoint is in client coordinates; the model position is kept so later moves can
			// compare against it and against port positions.
			m_mouseDownModelLocation = (PointF)Controller.ConvertToModelCoordinates(CurrentPoint);

			this.TailConnection = this.GetConnectionPoint(m_mouseDownModelLocation);
			if (this.TailConnection != null)
			{
				// The start snaps to the exact port position, so the line begins on the port
				// rather than at the pixel that was pressed.
				m_mouseDownModelLocation = HandlesHitTesting.GetPortPosition(this.TailConnection);
			}

			return result;
		}

		/// <summary>
		/// マウスムーブ処理。
		/// </summary>
		/// <param name="evtArgs">マウスイベント。</param>
		/// <returns>処理後のツール。</returns>
		public override Tool ProcessMouseMove(MouseEventArgs evtArgs)
		{
			var result = base.ProcessMouseMove(evtArgs);
			this.CanRender = false;

			if (!this.InAction)
			{
				return result;
			}

			// Without a usable tail, dragging only draws a selection frame from the press point to
			// the cursor, and no connector is ever created.
			if (this.TailConnection == null || (this.TailConnection != null && ConnectStates.NotConnectable == this.TailConnection.ConnectState))
			{
				// 選択枠描画
				this.WorkRectPrev = this.WorkRect;
				var clientMouseDown = this.Controller.ConvertFromModelToClientCoordinates(m_mouseDownModelLocation);
				this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(clientMouseDown, CurrentPoint));
				return result;
			}

			PointF modelMouseMove = (PointF)this.Controller.ConvertToModelCoordinates(CurrentPoint);

			// The preview connector is built on the first move that changes the model position,
			// with model events paused so that building it raises no events. It is not added to
			// the model here; only Draw renders it.
			if (m_mouseDownModelLocation != modelMouseMove && m_renderLineConnector == null)
			{
				(Controller.Model.EventSink as Service).Pause();
				m_renderLineConnector = new ProgramStructureLineConnector(m_mouseDownModelLocation, modelMouseMove, m_diagramAccessor);
				(Controller.Model.EventSink as Service).Resume();
			}

			// A zero-length drag has nothing to draw.
			if (m_mouseDownModelLocation == modelMouseMove || m_renderLineConnector == null)
			{
				return result;
			}

			ProgramStructureConnectionPoint cp = this.GetConnectionPoint(modelMouseMove);
			// With no port under the cursor, any earlier head is restored to Normal and the free
			// end follows the cursor. WorkRect then covers the start and the cursor in client
			// coordinates for the redraw.
			if (cp == null)
			{
				if (this.HeadConnection != null)
				{
					this.HeadConnection.ConnectState = ConnectStates.Normal;
					this.HeadConnection = null;
				}

				m_renderLineConnector.HeadEndPoint.Location = modelMouseMove;

				var ptStart = Controller.ConvertFromModelToClientCoordinates(m_mouseDownModelLocation);
				var ptEnd = Controller.ConvertFromModelToClientCoordinates(modelMouseMove);

				this.WorkRectPrev = this.WorkRect;
				this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(ptStart, ptEnd));
				this.CanRender = true;
				return result;
			}

			// Returning to the tail clears the head, but the line end is not moved in this branch.
			if (this.TailConnection == cp)
			{
				if (this.HeadConnection != null)
				{
					this.HeadConnection.ConnectState = ConnectStates.Normal;
					this.HeadConnection = null;
				}
			}
			else if (this.HeadConnection == cp)
			{
				return result;
			}
			else
			{
				// On a new port, the previous head loses its state before being replaced, and the
				// line end snaps to the new port.
				if (this.HeadConnection != null)
				{
					this.HeadConnection.ConnectState = ConnectStates.Normal;
				}

				this.HeadConnection = cp;

				m_renderLineConnector.HeadEndPoint.Location = HandlesHitTesting.GetPortPosition(this.HeadConnection);

				ProgramStructureBlock start = this.TailConnection.Container as ProgramStructureBlock;
				ProgramStructureBlock end = this.HeadConnection.Container as ProgramStructureBlock;
				if (start != null && end != null)
				{
					LineConnectorCreateFinishEventArgs eventArgs = new LineConnectorCreateFinishEventArgs(start.ProgramStructureData, end.ProgramStructureData);
					m_programStructureNotify.OnBeforeEditFinishing(eventArgs);

					// A handler that leaves Handled false forbids this pair; NotConnectable on the
					// head then makes ProcessMouseUp skip creation.
					if (!eventArgs.Handled)
					{
						this.HeadConnection.ConnectState = ConnectStates.NotConnectable;
					}
				}

				var ptStart = Controller.ConvertFromModelToClientCoordinates(m_mouseDownModelLocation);
				var ptEnd = Controller.ConvertFromModelToClientCoordinates(HandlesHitTesting.GetPortPosition(this.HeadConnection));

				this.WorkRectPrev = this.WorkRect;
				this.WorkRect = Geometry.ConvertRectangle(Geometry.CreateRect(ptStart, ptEnd));
				this.CanRender = true;
			}

			return result;
		}

		/// <summary>
		/// マウスアップ処理。
		/// </summary>
		/// <param name="evtArgs">イベント。</param>
		/// <returns>次のツール。</returns>
		public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
		{
			if (evtArgs.Button != MouseButtons.Left)
			{
				return this;
			}

			var result = base.ProcessMouseUp(evtArgs);
			
            // Every path through the block below reaches EndUpdateDiagram, so the begin and end
            // calls stay paired.
            m_programStructureUpdater.BeginUpdateDiagram(BeginUpdateOptions.None);

			if (this.InAction)
			{
				// A link is attempted only when both ends exist and neither end is marked
				// NotConnectable.
				if (this.TailConnection != null && this.HeadConnection != null
					&& ConnectStates.NotConnectable != this.TailConnection.ConnectState
					&& ConnectStates.NotConnectable != this.HeadConnection.ConnectState)
				{
					bool isSuccess = false;
					bool isLineLink = false;

					ProgramStructureBlock start = this.TailConnection.Container as ProgramStructureBlock;
					ProgramStructureBlock end = this.HeadConnection.Container as ProgramStructureBlock;
					if (start != null && end != null)
					{
						IProgramStructureBlockData startData = start.ProgramStructureData as IProgramStructureBlockData;
						IProgramStructureBlockData endData = end.ProgramStructureData as IProgramStructureBlockData;
						if (startData != null && endData != null)
						{
							// An existing entry keyed by the end block's label means this link
							// already exists; isLineLink stays false and no second connector is
							// made, which also keeps Add from meeting a duplicate key.
							if (!startData.UserDatas.ContainsKey(endData.Label))
							{
								isLineLink = true;

								string key = endData.Label;

								// 方向情報登録
								string value = ((int)this.TailConnection.RelativePosition).ToString()
									+ ":" + ((int)this.HeadConnection.RelativePosition).ToString();
								startData.UserDatas.Add(key, value);

								(Controller.Model.EventSink as Service).Pause();
								this.TailConnection.TryConnect(m_renderLineConnector.TailEndPoint);
								this.HeadConnection.TryConnect(m_renderLineConnector.HeadEndPoint);
								Controller.Model.AppendChild(m_renderLineConnector);
								(Controller.Model.EventSink as Service).Resume();
								// Sending the connector to the back draws it beneath the blocks.
								Controller.Model.SendToBack(m_renderLineConnector);
							}
						}

						// 鍵付き接続線，接続不可領域をハンドリング後一本線作成前に接続線を無効化。
						this.InAction = false;

						LineConnectorCreateFinishEventArgs eventArgs = new LineConnectorCreateFinishEventArgs(start.ProgramStructureData, end.ProgramStructureData);
						m_programStructureNotify.OnAfterEditFinished(eventArgs);
						// The handler's Handled flag alone decides success, for new links and
						// already existing ones alike.
						isSuccess = eventArgs.Handled;

						this.InAction = true;
					}

					if (isSuccess)
					{
						if (isLineLink)
						{
							List<ISelectableNode> selectNodeList = new List<ISelectableNode>();
							selectNodeList.Add(m_renderLineConnector);

							(Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectNode(selectNodeList, null);
						}
						else
						{
							// 一本線を往復で作成した場合，作成済み一本線を選択する。
							foreach (var p in start.EdgesLeaving)
							{
								ConnectorBase cb = p as ConnectorBase;
								if (cb != null)
								{
									if (cb.Visible)
									{
										if (cb.ToNode == end)
										{
											List<ISelectableNode> selectNodeList = new List<ISelectableNode>();

											ISelectableNode selectableNode = cb as ISelectableNode;
											if (selectableNode != null)
											{
												selectNodeList.Add(selectableNode);

												(Controller.GetTool("SelectTool") as ProgramStructureSelectTool).SelectNode(selectNodeList, null);
											}

										}
									}
								}
							}
						}
					}

					// A rejected new link is fully undone: the ends are disconnected, the
					// connector is removed from the model and its UserDatas entry is deleted.
					if (!isSuccess && isLineLink)
					{
						TailConnection.Disconnect(m_renderLineConnector.TailEndPoint);
						HeadConnection.Disconnect(m_renderLineConnector.HeadEndPoint);
						Controller.Model.Nodes.Remove(m_renderLineConnector);

						start.GetProgramStructureBlockData().UserDatas.Remove(end.GetProgramStructureBlockData().Label);
					}

					if (isSuccess && isLineLink)
					{
						// Only a newly created and accepted link reports a UserDatas change.
						this.m_programStructureNotify.OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType.UserDatas, null);
					}
				}

				// スクロールバーの追従させるため。
				this.InAction = false;
			}

            m_programStructureUpdater.EndUpdateDiagram();
			
			m_renderLineConnector = null;

			this.WorkRectPrev = this.WorkRect;
			// The whole display area is refreshed, so the preview line or frame is erased wherever
			// it was drawn.
			this.WorkRect = this.m_diagramAccessor.GetDisplayRectangle();
			this.Controller.UpdateInfo.UpdateRefreshRect(this.WorkRect);
			// Abort resets the port states and clears the tail and head for the next press.
			this.Abort();

			return result;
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
			// The preview exists only between the first real move and the release.
			if (m_renderLineConnector != null && this.InAction)
			{
				m_renderLineConnector.Draw(gfx);
			}
		}

		/// <summary>
		/// 中断処理。
		/// </summary>
		/// <returns>アクティブなツール。</returns>
		public override Tool Abort()
		{
			var result = base.Abort();
			m_renderLineConnector = null;

			if (CurrentMouseConnectionPoint != null)
			{
				// Each tracked point is returned to Normal, so no highlight or NotConnectable mark
				// outlives the gesture.
				CurrentMouseConnectionPoint.ConnectState = ConnectStates.Normal;
				CurrentMouseConnectionPoint = null;
			}

			if (this.TailConnection != null)
			{
				this.TailConnection.ConnectState = ConnectStates.Normal;
				this.TailConnection = null;
			}

			if (HeadConnection != null)
			{
				HeadConnection.ConnectState = ConnectStates.Normal;
				HeadConnection = null;
			}

			// Equivalent to PointF.Empty, which the field starts with.
			m_mouseDownModelLocation.X = 0;
			m_mouseDownModelLocation.Y = 0;

			return result;
		}

		/// <summary>
		/// ダイアグラム関連のオブジェクトを設定する。
		/// </summary>
		/// <param name="diagramAccessor">ダイアグラムアクセッサー</param>
		/// <param name="programStructureNotify">ダイアグラム操作に関するイベントハンドラー</param>
		public void SetDiagramObject(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify)
		{
			m_diagramAccessor = diagramAccessor;
			m_programStructureNotify = programStructureNotify;
		}

		/// <summary>
		/// 指定した座標に接続ポイントが存在するか。
		/// </summary>
		/// <param name="ptModelLocation">ダイアグラム上の座標。</param>
		/// <returns>存在する場合は接続ポイント</returns>
		private ProgramStructureConnectionPoint GetConnectionPoint(PointF ptModelLocation)
		{
			// Nodes under the point are hit-tested first; the result is null when no node or no
			// ProgramStructureConnectionPoint lies there.
			var hitNodesAll = HandlesHitTesting.GetAllNodesAtPoint(this.Controller.Model, ptModelLocation, false, true);
			if (hitNodesAll == null || hitNodesAll.IsEmpty == true)
			{
				return null;
			}

			return HandlesHitTesting.GetConnectionPointAtPoint(hitNodesAll, ptModelLocation) as ProgramStructureConnectionPoint;
		}
	}
}
