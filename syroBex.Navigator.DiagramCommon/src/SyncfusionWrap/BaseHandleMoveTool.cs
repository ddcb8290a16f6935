/*
 * Lets the user drag one end handle of a connector onto another port, applying the project's own
 * connection rules. Mouse down records the connector and runs a connection check against the port
 * at the opposite end. Mouse move refreshes the candidate ports that the model keeps for
 * highlighting. Mouse up snaps the end onto a port, may ask the user to accept resetting Ethernet
 * or CCIEFBasic module defaults, then rewires the connector inside one model update. The cached
 * ports `m_OtherPort` and `m_portPosCon` are cleared by `Init`, which runs on construction, on
 * abort and at the end of any mouse up that gets past the eBus/ASlink guard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{

	/// <summary>
	/// ハンドル移動用ツールクラス
	/// </summary>
	public class BaseHandleMoveTool : HandleMoveTool
	{

		#region Fields definition

		/// <summary>
		/// Filled on first access of `Utilities`, and only when the controller's model is a
		/// `BaseModel`; until then it stays null.
		/// </summary>
		private BaseUtilities m_Utilities = null;		//!< ユーティリティー

		/// <summary>
		/// Filled on first access of `CheckManager`, in the same way as `m_Utilities`.
		/// </summary>
		private IBaseCheckConnection m_CheckManager = null;	//!< チェック用インタフェース

		/// <summary>
		/// Cache for `OtherPort`, valid for one drag only. `Init` clears it so the next drag
		/// recomputes it.
		/// </summary>
		private ConnectionPoint m_OtherPort = null;		//!< 張り替え中の反対側のコネクション先

		/// <summary>
		/// Filled by reference in `ProcessMouseDown` and handed back to `AddMouseUpConnectNodes` in
		/// `MouseUpEnd`.
		/// </summary>
		private IBaseConnectorIF m_MouseDownNode = null;	//!< MouseDown時のコネクタ

		/// <summary>
		/// When true, the rewiring step in `ProcessMouseUp` is skipped. It is set when the drop
		/// lands on the dragged end's current port, or when the user answers No to a
		/// default-setting prompt.
		/// </summary>
		private bool m_bCurrentPort = false;				//!< 移動先ポートがコネクタ現在値かどうか

		#endregion

		#region

		/// <summary>
		/// チェック用IF
		/// </summary>
		public IBaseCheckConnection CheckManager
		{
			get
			{
                // The lookup repeats on each access until a value is found, so a model that is not
                // a `BaseModel` keeps returning null.
                BaseModel myBaseModel = this.Controller.Model as BaseModel;
				if (myBaseModel != null && m_CheckManager == null) {
					m_CheckManager = myBaseModel.CheckManager;
				}
				return m_CheckManager;
			}
		}

		/// <summary>
		///     ユーティリティークラス
		/// </summary>
		public BaseUtilities Utilities
		{
			get
			{
				// Same lazy lookup as `CheckManager`. Every handler below dereferences the result
				// without a null check.
				BaseModel myBaseModel = Controller.Model as BaseModel;
				if (myBaseModel != null && m_Utilities == null) {
					m_Utilities = myBaseModel.UtilitiesManager;
				}
				return m_Utilities;
			}
		}

		/// <summary>
		///     反対側のコネクション先
		/// </summary>
		public ConnectionPoint OtherPort
		{
			get
			{
				if (m_OtherPort == null)
				{
					// Picks the port at the end not being dragged. Example: dragging the tail
					// returns `HeadEndPoint.Port`. If that end is unconnected the result is null,
					// which is not cached, so the lookup runs again on every access.
					ConnectionPoint hOwnerFirstPort = ((ConnectorBase)this.m_nodeHandleOwner).TailEndPoint.Port;
					ConnectionPoint hOwnerLastPort = ((ConnectorBase)this.m_nodeHandleOwner).HeadEndPoint.Port;

					// 移動しているハンドルによって取得するポートを変える
					m_OtherPort = ((this.RenderingHelperHandle is TailEndPoint)) ? hOwnerLastPort : hOwnerFirstPort;
				}
				return m_OtherPort;
			}
		}

		#endregion

		#region method

		/// <summary>
		///     コンストラクタ
		/// </summary>
		public BaseHandleMoveTool( DiagramController controller , Tool toolPrevious ,
		                          PathNode nodeHandleOwner , IHandle handleMoving )
			: base(controller , toolPrevious , nodeHandleOwner , handleMoving)
		{
			// Checked before `Init`, which reaches the model, view and grid through the
			// controller.
			if (controller == null)
			{
				throw new System.ArgumentNullException();
			}
			Init();
		}

		/// <summary>
		///     MouseUpイベント処理
		/// </summary>
		public override Tool ProcessMouseUp( System.Windows.Forms.MouseEventArgs evtArgs )
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}

			// 現在値コネクタ（配置されているｅＢｕｓと診断）は編集させない
			if (Utilities.IsEBus(m_nodeHandleOwner) || Utilities.IsASlinkCable(m_nodeHandleOwner))
			{
				// Returns before `MouseUpEnd`, so these connectors are never rewired and this path
				// does not reset the tool's state.
				return m_toolPreceding;
			}
			CanRender = false;
			if (InAction) 
			{
				InAction = false;
				// calculates the point where the handle is connected (has moved) to
				PointF endPoint = this.Controller.View.Grid.GetNearestGridPoint((System.Drawing.PointF)CurrentPoint);
				endPoint = Controller.ConvertToModelCoordinates(endPoint);

				// 変更前のコネクタがNULLか判断
				bool bOldNull = false;
				// Null unless the moving handle is an unlocked `EndPoint` with a port under the
				// pointer; a null falls through to `SnapToPort`.
				ConnectionPoint portPosCon = GetCurrentPortAtPoint(CurrentPoint);

				if( portPosCon is BaseConnectionPoint)
				{
					m_portPosCon = portPosCon;

					// A null opposite port lets the later step connect to a target that failed
					// custom validation, instead of recording a logical check error.
					if( null == OtherPort)
					{
						bOldNull = true;
					}

					m_bCurrentPort = false;
					// 移動先ポートがコネクタ現在値か判断
					ConnectionPoint hOwnerPort = GetHandleOwnerConnectionPoint();
					// When the target does not differ from the dragged end's current port, the
					// drop is treated as staying in place and rewiring is skipped.
					if (!Utilities.IsAllDifferPort(portPosCon, hOwnerPort)) {
						m_bCurrentPort = true;
					}
				}
				else
				{
					// `SnapToPort` clears `m_portPosCon`, then may set it and move `endPoint` onto
					// the matched port's model position.
					SnapToPort(ref endPoint);
				}

				if( true == CanMoveHandle() && m_nodeHandleOwner is ConnectorBase)
				{

					bool bSame = false;
					ConnectionPoint hOwnerPort = GetHandleOwnerConnectionPoint();
					// `bSame` is true when the current port and the target compare equal by object
					// ID. Either this or `m_bCurrentPort` suppresses the module-default prompts.
					bSame = ((BaseModel)Controller.Model).UserControlDiagram.ConnectionObjectIDCompare(hOwnerPort,m_portPosCon);
					if( ( false == m_bCurrentPort ) && ( false == bSame ))
					{
						// コネクタ更新チェック
						NodeCollection nodeCollection = new NodeCollection();
						nodeCollection.Add( m_nodeHandleOwner );

						// EthernetModule初期値チェック
						List<ObjectID> ethernetModuleList = new List<ObjectID>();
						((BaseModel)Controller.Model).UserControlDiagram.CompositionEthernetStatus(nodeCollection, true, false, ref ethernetModuleList);

						// CCIEFBasicMaster/Local初期値チェック
						List<ObjectID> cCIEFBasicModuleList = new List<ObjectID>();
						((BaseModel)Controller.Model).UserControlDiagram.CompositionCCIEFBasicStatus(nodeCollection, true, false, ref cCIEFBasicModuleList);
						// Three cases: only Ethernet modules, only CCIEFBasic modules, or both;
						// empty lists show no prompt. In each prompt No is the default button. No
						// sets `m_bCurrentPort`, which cancels the rewiring; Yes sends the list to
						// `OnMateClose`.
						if( 0 < ethernetModuleList.Count && 0 == cCIEFBasicModuleList.Count )
						{
							// CCIEFBasicが含まれない場合EthernetModuleの確認メッセージを出力
							ConnectionPoint temp = m_portPosCon;
							DialogResult ret = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHERNET,
								MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button2);
							if (DialogResult.No == ret)
							{
								m_bCurrentPort = true;
							}
							else
							{
								ConfigInfoEventArgs configInfoEventArgs = new ConfigInfoEventArgs();
								configInfoEventArgs.ObjectListInfo = ethernetModuleList;
								((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(configInfoEventArgs);
							}
							m_portPosCon = temp;
						}
						else if(  0 < cCIEFBasicModuleList.Count && 0 == ethernetModuleList.Count )
						{
							// Ethernetが含まれない場合CCIEFBasicの確認メッセージを出力
							ConnectionPoint temp = m_portPosCon;
							DialogResult ret = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_CCIEFBASIC,
								MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button2);
							if (DialogResult.No == ret)
							{
								m_bCurrentPort = true;
							}
							else
							{
								ConfigInfoEventArgs configInfoEventArgs = new ConfigInfoEventArgs();
								configInfoEventArgs.ObjectListInfo = cCIEFBasicModuleList;
								((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(configInfoEventArgs);
							}
							m_portPosCon = temp;
						}
						else if(  0 < ethernetModuleList.Count && 0 < cCIEFBasicModuleList.Count )
						{
							// Ethernet/CCIEFBasic両方ある場合
							ConnectionPoint temp = m_portPosCon;
							// With both kinds present, Yes calls `OnMateClose` twice on the same
							// args object, first with the Ethernet list and then with the
							// CCIEFBasic list.
							DialogResult ret = m_Utilities.ShowMessageBox(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC,
								MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,
								MessageBoxDefaultButton.Button2);
							if (DialogResult.No == ret)
							{
								m_bCurrentPort = true;
							}
							else
							{
								ConfigInfoEventArgs configInfoEventArgs = new ConfigInfoEventArgs();
								configInfoEventArgs.ObjectListInfo = ethernetModuleList;
								((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(configInfoEventArgs);
								configInfoEventArgs.ObjectListInfo = cCIEFBasicModuleList;
								((BaseModel)Controller.Model).UserControlDiagram.OnMateClose(configInfoEventArgs);
							}
							m_portPosCon = temp;
						}
					}
				}

				// now it's a normal end point (either first or last, but not both !!)
				EndPoint endP = this.RenderingHelperHandle as EndPoint;
				Point ptStart = GetStartPoint(false);
				
				// Rewiring needs all three conditions: a changed position, a handle allowed to
				// move, and neither a same-port drop nor a declined prompt.
				if ((!ptStart.Equals(endPoint)) && true == CanMoveHandle() && false == m_bCurrentPort)
				{
					// Brackets the connection, link and refresh updates so the model receives them
					// as one change; it is closed by `EndUpdate` below.
					Controller.Model.BeginUpdate();

					// An unlocked end is either reconnected or has a check error recorded; a
					// locked end only moves its handle to `endPoint`.
					if (endP != null && !endP.LockConnect)
					{
						//コネクション移動先ポートが決定していて、かつ、新しいコネクション移動先ポートがチェックを未通過の場合
						//単純移動はできない
						if (m_portPosCon is BaseConnectionPoint && !m_portPosCon.IsValidatedByCustom && bOldNull == false )
						{
							// Case: the target is a project port that failed custom validation
							// while the opposite end is connected. The error is recorded for the
							// connector, its opposite port and the target, and nothing is
							// reconnected.
							CheckManager.SetLogicalCheckErrorData(m_nodeHandleOwner,OtherPort,m_portPosCon);
						}
						else
						{
							//セグメントの情報を設定
							SetPartsBranch();

							//コネクション先の情報を更新
							ConnectEndPoint(endPoint);

							// フラグ初期化
							((BaseOrthogonalConnector)m_nodeHandleOwner).IsEqualConnectObject = false;
						}
					}
					else
					{
						//EndPointの情報を更新
						UpdateHandleContainer(m_handleMoving, m_nodeHandleOwner, endPoint);
					}

					//コネクション先の情報を更新
					Controller.Model.LinkManager.SynchronizeNodeConnections(m_nodeHandleOwner);

					//ポートのリフレッシュ矩形を更新
					UpdatePortRefreshRect();

					Controller.Model.EndUpdate();
				}
            }

			// Refreshes the dirty rectangles, reports the connected nodes and resets the tool
			// through `Init`.
			MouseUpEnd();
			return m_toolPreceding;
		}

		/// <summary>
		///     MouseDownイベント処理
		/// </summary>
		public override Tool ProcessMouseDown( System.Windows.Forms.MouseEventArgs evtArgs )
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}

			// 現在値コネクタ（配置されているｅＢｕｓと診断）は編集させない
			if (Utilities.IsEBus(m_nodeHandleOwner) || Utilities.IsASlinkCable(m_nodeHandleOwner))
			{
				return m_toolPreceding;
			}

			// The base call runs first so the drag starts normally; the connector-specific setup
			// follows.
			Tool toPreReturn = base.ProcessMouseDown(evtArgs);

			Node node = m_nodeHandleOwner;
			if ( null !=  node)
			{
				// During the drag, grid snapping follows the connector's own setting; `Init` turns
				// it back on afterwards.
				Controller.View.Grid.SnapToGrid = ((IBaseShapeIF)node).IsSnapToGridForMove;

				if (node is IBaseConnectorIF)
				{
					Utilities.AddMouseDownConnectNodes( node , ref m_MouseDownNode );
				}

				EndPoint endP = this.RenderingHelperHandle as EndPoint;
				if( null != endP && !endP.LockConnect)
				{
					// With no port at the opposite end, only the cable check runs and the unit
					// check below is skipped.
					if( null == OtherPort)
					{
						// ケーブルコネクタの場合は TailPort にケーブルのコネクション先情報を編集する。
						CheckManager.CheckCableConnection(node, default(bool), default(bool) );
						return toPreReturn;
					}

					// For a tail drag this ends up as `TailEndPoint`, the end being dragged;
					// `OtherPort` still holds the port at the other end.
					EndPoint otherPort = ((ConnectorBase)m_nodeHandleOwner).HeadEndPoint;
					if (endP is TailEndPoint)
					{
						otherPort = ((ConnectorBase)m_nodeHandleOwner).TailEndPoint;
					}
					CheckManager.CheckUnitConnection(node, (BaseConnectionPoint)OtherPort,null, false, false,otherPort);
				}
			}
			return toPreReturn;
		}

		/// <summary>
		///     転送先ポートのハイライト処理
		/// </summary>
		public override Tool ProcessMouseMove(System.Windows.Forms.MouseEventArgs evtArgs)
		{
			if (evtArgs == null)
			{
				throw new System.ArgumentNullException();
			}

			// 現在値コネクタ（配置されているｅＢｕｓと診断）は編集させない
			if (Utilities.IsEBus(m_nodeHandleOwner) || Utilities.IsASlinkCable(m_nodeHandleOwner))
			{
				return m_toolPreceding;
			}

			Tool retTool = base.ProcessMouseMove(evtArgs);

			BaseModel bModel = (BaseModel)Controller.Model;
			// The two collections are parallel: rectangle `i` belongs to port `i`. A count
			// mismatch or a null skips the refresh.
			System.Collections.ArrayList lstHighLightPorts = bModel.HighLightPorts;
			System.Drawing.Rectangle[] rectDisplayPC = bModel.RectDisplayPC;

			if ((this.InAction) && (lstHighLightPorts != null) && (rectDisplayPC != null) 
																&& (lstHighLightPorts.Count == rectDisplayPC.Length))
			{
				// make a frame around these connecteors
				for (int i = 0; i < lstHighLightPorts.Count; i++)
				{
					// Each rectangle is updated in place in the model's array through `ref`.
					this.UpdatePortRefreshRect((ConnectionPoint)(lstHighLightPorts[i]) ,
						ref rectDisplayPC[i]);
				}
			}
			return retTool;
		}


		/// <summary>
		///     描画処理
		/// </summary>
		public override void Draw(Graphics gfx)
		{
			if (gfx == null)	{	throw new ArgumentNullException();	}

			// Highlighting applies only to owners implementing `IBasePartsShapeIF`. It is drawn
			// before the base, so the base output lands on top.
			if (m_nodeHandleOwner is IBasePartsShapeIF)
			{
				this.HighlightPorts(gfx);
			}
			base.Draw(gfx);
		}

		/// <summary>
		///     アボート処理
		/// </summary>
		public override Tool Abort()
		{
			Tool toolRet = base.Abort();
			// Resets the cached ports, highlights and grid snapping so an aborted drag leaves
			// nothing for the next one.
			Init();
			return toolRet;
		}

		/// <summary>
		///     移動中に表示されるポートの枠を描画する
		/// </summary>
		protected override void DrawFrameAroundPort(Graphics gfx, ConnectionPoint Port)
		{
			// ポートに接続できる場合のみ枠線を描画する
			if ( true == CanMoveHandle() )
			{
				// The utility returns `WorkRect` widened to include the frame, so the frame area
				// is repainted later.
				this.WorkRect = Utilities.DrawFrameAroundPort(gfx, Port, this.WorkRect, Controller);
			}
		}

		/// <summary>
		///		同じ接続ポートのコネクタや異なるEthernetAdapterを持つIEthernet対応コネクタ間を
		/// 	つないでいるかチェックして、つないでいる場合はハイライトする。
		/// </summary>
		protected override void CheckConnectionPossibility()
		{
			// Only unlocked `EndPoint` handles collect highlight ports; segment and locked handles
			// return without changes.
			if (!(this.RenderingHelperHandle is EndPoint))
			{
				return;
			}
			if (((EndPoint)(this.RenderingHelperHandle)).LockConnect)
			{
				return;
			}

			Node hOwner = m_nodeHandleOwner;
			if (hOwner == null)
			{
				return;
			}

			Utilities.SetHighLightPorts( hOwner );
		}

		/// <summary>
		///     移動可能かどうかを判定する
		/// </summary>
		protected override bool CanMoveHandle()
		{
			bool bMove = base.CanMoveHandle();

			//!< コントロールが描画範囲外にいけないように
			if( true == bMove )
			{
				// The bounding box is shrunk to whole numbers inward: ceiling for left/top, floor
				// for right/bottom. Example: X 10.2 and Right 50.7 become 11 and 50. Those two
				// corners and the pointer must be inside the model and diagram.
				RectangleF rect = ((Node)m_nodeHandleOwner).BoundingRectangle;
				PointF ptLeftTop = new PointF((float)Math.Ceiling(rect.X) , (float)Math.Ceiling(rect.Y) );
				PointF ptRightBottom = new PointF((float)Math.Floor(rect.Right) , (float)Math.Floor(rect.Bottom));
				
				List<PointF> lstBound = new List<PointF>();
				lstBound.Add( ptLeftTop );
				lstBound.Add( ptRightBottom );
				bMove = Utilities.IsInsideOfModelAndDiagram( lstBound , (PointF)this.CurrentPoint , this.Controller );
			}
			return bMove;
		}

		/// <summary>
		/// ポートの位置情報を取得する
		/// </summary>
		/// <param name="ptSnapping"></param>
		protected override void SnapToPort(ref PointF ptSnapping)
		{
			// Cleared first, so a failed snap leaves no target port behind.
			m_portPosCon = null;

			if (m_handleMoving is EndPoint)
			{
				if (((EndPoint)(m_handleMoving)).LockConnect)
				{
					return;
				}

				this.m_bCurrentPort = false;
				ConnectionPoint port = null;

				ConnectionPoint hOwnerPort = GetHandleOwnerConnectionPoint();

				// 一致する接続ポートがあるかどうか
				Utilities.GetPortPosCon(ptSnapping, hOwnerPort,ref this.m_bCurrentPort, ref port);

				// A port is accepted if it allows this end to connect, or if it is the end's
				// current port, even when `CanConnect` refuses.
				if( (null != port && port.CanConnect(this.m_handleMoving as EndPoint)) ||
					(null != port && m_bCurrentPort) )
				{
					m_portPosCon = port;
					ptSnapping = Utilities.GetModelPosition(port);
				}
			}
		}

		/// <summary>
		///     ポートの再描画範囲を更新する
		/// </summary>
		protected override void UpdatePortRefreshRect()
		{
			// With a project target port, its own refresh rectangle is converted to client
			// coordinates and merged into `WorkRect`; otherwise the base behaviour applies.
			if (m_portPosCon != null)
			{
				// リフレッシュ用の矩形を作る
				System.Drawing.Rectangle rect = Utilities.GetPortRefreshRect(m_portPosCon);

				// モデル座標系から画面座標系に変換する
				rect = Controller.ConvertFromModelToClientCoordinates(rect);

				// 更新
				m_rectPort = rect;
				this.WorkRect = Geometry.UpdateRectWith(WorkRect, m_rectPort);
			}
			else
			{
				base.UpdatePortRefreshRect();
			}
		}

		/// <summary>
		///     コネクションセグメントの情報を変更する
		/// </summary>
		protected virtual void SetPartsBranch()
		{
			// IBasePartsShapeIFを継承していないオブジェクトに対しては処理を行わない。
			IBaseConnectorIF conn = this.m_nodeHandleOwner as IBaseConnectorIF;
			// Only `IBaseConnectorIF` connectors carry the previous/next connection fields set
			// below.
			if (conn == null)
			{
				return;
			}

			// コネクション移動先の取得
			BaseConnectionPoint hConnPoint = this.m_portPosCon as BaseConnectionPoint;

			// 移動前のコネクション先を取得
			BaseConnectionPoint tailConnPoint = ((ConnectorBase)this.m_nodeHandleOwner).TailEndPoint.Port as BaseConnectionPoint;
			BaseConnectionPoint headConnPoint = ((ConnectorBase)this.m_nodeHandleOwner).HeadEndPoint.Port as BaseConnectionPoint;

			//同じコンテナなら各Portアドレスも変必ず更わるので接続前と後でIsEqualConnectObjectを判断できる。
			//ただ位置を微調整する場合もあるので位置でも判定できるように修正
			if( ( this.RenderingHelperHandle as EndPoint is TailEndPoint && Utilities.IsEqualConnectPointContainer(tailConnPoint , hConnPoint ) )
			 || ( this.RenderingHelperHandle as EndPoint is HeadEndPoint && Utilities.IsEqualConnectPointContainer(headConnPoint , hConnPoint )) )		//位置情報
			{
				// True when the dragged end's new port shares a container with its old one, by the
				// container or position comparison in `IsEqualConnectPointContainer`.
				conn.IsEqualConnectObject = true;
			}
			else
			{
				conn.IsEqualConnectObject = false;
			}

			// 移動する前のコネクション先を退避
			conn.PrevTailConnectionPoint = tailConnPoint;
			// Both old ends are saved, whichever end moves.
			conn.PrevHeadConnectionPoint = headConnPoint;
			
			// 移動するハンドルによって移動後のコネクション先を変更
			if (this.RenderingHelperHandle as EndPoint is TailEndPoint)
			{
				// Only the dragged end changes. Example: a tail drag gives next tail = target and
				// next head = the existing head port.
				conn.NextTailConnectionPoint = hConnPoint;
				conn.NextHeadConnectionPoint = headConnPoint;
			}
			else
			{
				conn.NextTailConnectionPoint = tailConnPoint;
				conn.NextHeadConnectionPoint = hConnPoint;
			}
		}

		/// <summary>
		///     コネクション情報の変更
		/// </summary>
		protected virtual void ConnectEndPoint( PointF ptEnd )
		{
			//HighLightされる条件を変更
			EndPoint endP = this.RenderingHelperHandle as EndPoint;
			// Read before `DisconectEndPoints`, which drops every connection of the connector.
			bool bPortValidatedByCustom = false;
			if( null != m_portPosCon)
			{
				bPortValidatedByCustom = m_portPosCon.IsValidatedByCustom;
			}

			if (endP is TailEndPoint)
			{
				((IBaseConnectorIF)m_nodeHandleOwner).TailPossibleConnection = null;
			}
			else
			{
				((IBaseConnectorIF)m_nodeHandleOwner).HeadPossibleConnection = null;
			}

			// get rid of all the connections
			this.DisconectEndPoints();
			
			// Only a custom-validated target is reconnected. Otherwise the end stays unconnected
			// at `ptEnd`.
			if( bPortValidatedByCustom )
			{
				if (m_handleMoving is TailEndPoint)
				{
					((IBaseConnectorIF)m_nodeHandleOwner).TailPossibleConnection = m_portPosCon;
				}
				else
				{
					((IBaseConnectorIF)m_nodeHandleOwner).HeadPossibleConnection = m_portPosCon;
				}

				//コネクション先を再構築する
				this.ReconnectEndPoint();
			}

			// update the handle
			UpdateHandleContainer(m_handleMoving, this.m_nodeHandleOwner, ptEnd);
		}

		/// <summary>
		/// ハンドルオーナーのコネクタ情報を取得する
		/// </summary>
		/// <returns>ポート(ハンドルオーナーから見た相手側のコネクタ)</returns>
		protected virtual ConnectionPoint GetHandleOwnerConnectionPoint()
		{
			// Returns the port now attached to the dragged end: the tail's port when the rendering
			// helper is a `TailEndPoint`, otherwise the head's.
			ConnectionPoint hOwnerPort = null;
			if (this.RenderingHelperHandle as EndPoint is TailEndPoint)
			{
				hOwnerPort = ((ConnectorBase)this.m_nodeHandleOwner).TailEndPoint.Port;
			}
			else
			{
				hOwnerPort = ((ConnectorBase)this.m_nodeHandleOwner).HeadEndPoint.Port;
			}
			
			return hOwnerPort;
		}

		/// <summary>
		///     MouseUpイベントの最後の処理を行う
		/// </summary>
		protected virtual void MouseUpEnd( )
		{
			// Both the work area and the port rectangle are queued for repaint before `Init`
			// clears the state.
			Controller.UpdateInfo.UpdateRefreshRect(WorkRect);
			Controller.UpdateInfo.UpdateRefreshRect(m_rectPort);

			//接続コネクタの情報を更新
			Utilities.AddMouseUpConnectNodes( m_nodeHandleOwner , m_MouseDownNode );

			Init();
		}

		/// <summary>
		///     各情報を初期化する
		/// </summary>
		protected virtual void Init()
		{
			m_portPosCon = null;
			m_OtherPort = null;
			// Clears the model's highlight ports and their rectangles, which `ProcessMouseMove`
			// and `HighlightPorts` read.
			Utilities.ClearHightLigthPortsAndRectDisplayPC();

			// Restores snapping that `ProcessMouseDown` may have turned off for the drag.
			Controller.View.Grid.SnapToGrid = true;

			//接続要求(現在値)を初期化
			Utilities.InitializeConnectionPoint();

			return ;
		}

		/// <summary>
		///     ポートのハイライト処理を行う
		/// </summary>
		protected virtual void HighlightPorts( Graphics gfx )
		{
			if(false == CanMoveHandle() )
			{
				return;
			}
			foreach( ConnectionPoint conPoint in ((BaseModel)Controller.Model).HighLightPorts )
			{
				if (conPoint != null)
				{
					// A port gets the highlight colour only if it differs from both the current
					// target and the opposite end's port.
					bool bCurrentPort = Utilities.IsAllDifferPort(conPoint,m_portPosCon);
					bool bOtherPort = Utilities.IsAllDifferPort(conPoint,OtherPort);
					if( bCurrentPort && bOtherPort)
					{
						//ハイライト色変更
						Utilities.DrawFrameHighLightAroundPort(gfx, conPoint,ToolDefine.AROUNDPORT_LINE_COLOR);
					}
				}
			}
		}

		/// <summary>
		/// クリック位置からポートの情報を取得する
		/// </summary>
		/// <param name="ptTest">テスト用の座標</param>
		/// <returns>取得したポートの情報</returns>
		protected virtual ConnectionPoint GetCurrentPortAtPoint( Point ptTest )
		{
			ConnectionPoint returnValue = null;
			// A locked or non-`EndPoint` handle yields null, which makes `ProcessMouseUp` fall
			// back to `SnapToPort`.
			if( this.m_handleMoving is EndPoint && !((EndPoint)this.m_handleMoving).LockConnect)
			{
				ptTest = Controller.ConvertToModelCoordinates(ptTest);

				returnValue = Utilities.GetCurrentPortAtPoint( ptTest );
			}
			return returnValue;
		}

		#endregion
	}
}
