/*
 * Keeps a network cable line, drawn as a diagram connector, in step with its SCNetworkCable data
 * object in both directions. When a line is loaded from saved data, InitializeNode runs
 * RestoreBranchLine, which calls UpdateNodeBySCObject to reattach the line's ends by stored object
 * IDs and port tags. A newly drawn line instead runs UpdateConnectedInfo, which uses
 * RecoverySCObject to write its current ends, geometry and label offset back into the data. The
 * diagram event handlers repeat that write-back when connections, vertices, path points or the pin
 * point change. The IsUpdateNodeBySCObject flag makes the connection handler return early while
 * ends are detached and reattached, and IsReLoad makes label placement reuse the stored offset
 * during loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// Subclasses supply GetLineColor. The shape node must be a ConnectorBase whose data object is
	/// an SCNetworkCable; InitializeNode enforces this, and most members rely on it through hard
	/// casts that throw InvalidCastException otherwise.
	/// </summary>
	[Serializable()]
	public abstract class AbstractQnXPartsBranchLine : AbstractQnXPartsBizService
	{
		#region メンバ変数

		//CollectionExChangeTypeを判定するために使用
		private bool				m_bIsEqualConnectObject;

		//Node情報の更新時に、OnPropertyChange内でVertexChangedする為、
		//この蘭を判定用で用意してあるのを周知してください。
		private bool				m_bIsUpdateNodeBySCObject;

		//ファイルから読み込んだかの判定
		private bool				m_bIsReLoad;

		//UnitLineで使用している変数を移動
		private BaseOrthogonalConnector		m_ConnectorNode					= null;

		// DiagramTool_readble.pdf 2-11-1 接続しようとしているコネクタの状態保存
		private ConnectionPoint m_PrevFromConnectionPoint	= null;
		/// <summary>
		/// UpdateConnectedInfo and UpdateNodeBySCObject refresh both previous connection points.
		/// Each holds a port on the end node that carries a connection whose container has this
		/// line's ObjectID, or null when that end is free.
		/// </summary>
		private ConnectionPoint	m_PrevToConnectionPoint		= null;

		// DiagramTool_readble.pdf 2-11-5 折り返しコネクタの状態保存
		private ConnectionPoint	m_PrevHeadConnectionPoint	= null;
		private ConnectionPoint	m_PrevTailConnectionPoint	= null;
		private ConnectionPoint	m_NextHeadConnectionPoint	= null;
		private ConnectionPoint	m_NextTailConnectionPoint	= null;

		#endregion

		/// <summary>線の色情報を取得する</summary>
		/// <returns>色情報</returns>
		protected abstract ColorInfo GetLineColor();

		#region メンバプロパティ

		/// <summary>Orthogonal線のNodeプロパティ</summary>
		public BaseOrthogonalConnector ConnectorNode
		{
			get
			{
				return m_ConnectorNode;
			}
			set
			{
				m_ConnectorNode = value;
			}
		}
	
		/// <summary>接続される前(FromNode)の接続位置</summary>
		public ConnectionPoint PrevFromConnectionPoint
		{
			get
			{
				return this.m_PrevFromConnectionPoint;
			}
			set
			{
				this.m_PrevFromConnectionPoint = value;
			}
		}
		/// <summary>接続される前(ToNode)の接続位置</summary>
		public ConnectionPoint PrevToConnectionPoint
		{
			get
			{
				return this.m_PrevToConnectionPoint;
			}
			set
			{
				this.m_PrevToConnectionPoint = value;
			}
		}

	
		/// <summary>OrthogonalConnectorのHead側で接続された前の接続位置</summary>
		public ConnectionPoint PrevHeadConnectionPoint
		{
			get
			{
				return this.m_PrevHeadConnectionPoint;
			}
			set
			{
				this.m_PrevHeadConnectionPoint = value;
			}
		}
		/// <summary>OrthogonalConnectorのTail側で接続された前の接続位置</summary>
		public ConnectionPoint PrevTailConnectionPoint
		{
			get
			{
				return this.m_PrevTailConnectionPoint;
			}
			set
			{
				this.m_PrevTailConnectionPoint = value;
			}
		}

		/// <summary>OrthogonalConnectorで折り返したあとにこのオブジェクトのNodeでHead側に接続する位置</summary>
		public ConnectionPoint NextHeadConnectionPoint
		{
			get
			{
				return this.m_NextHeadConnectionPoint;
			}
			set
			{
				this.m_NextHeadConnectionPoint = value;
			}
		}
		/// <summary>OrthogonalConnectorで折り返したあとにこのオブジェクトのNodeでTail側に接続する位置</summary>
		public ConnectionPoint NextTailConnectionPoint
		{
			get
			{
				return this.m_NextTailConnectionPoint;
			}
			set
			{
				this.m_NextTailConnectionPoint = value;
			}
		}

		public bool IsEqualConnectObject
		{
			set
			{
				this.m_bIsEqualConnectObject = value;
			}
			get
			{
				return this.m_bIsEqualConnectObject;
			}
		}

		/// <summary>
		/// Set only while UpdateNodeBySCObject runs. While it is true, EventSink_ConnectionsChanged
		/// returns at once, so detaching and reattaching the ends does not write a half-rebuilt
		/// state back into the data object.
		/// </summary>
		protected bool IsUpdateNodeBySCObject
		{
			set
			{
				this.m_bIsUpdateNodeBySCObject = value;
			}
			get
			{
				return this.m_bIsUpdateNodeBySCObject;
			}
		}

		/// <summary>
		/// True from the start of InitializeNode until the initial label has been placed, when the
		/// node came from saved data. SetLabelString reads it to reuse the stored label offset
		/// instead of the default placement.
		/// </summary>
		protected bool IsReLoad
		{
			set
			{
				this.m_bIsReLoad = value;
			}
			get
			{
				return this.m_bIsReLoad;
			}
		}

		#endregion

		/// <summary>パラメータなしコンストラクタ。
		/// Clone()、DataSetからのデシリアライズ時にコールする。
		/// </summary>
		public AbstractQnXPartsBranchLine() : base()
		{
		}

		/// <summary>コピーコンストラクタ</summary>
		/// <param name="src">コピー元のオブジェクト</param>
		public AbstractQnXPartsBranchLine(AbstractQnXPartsBranchLine src) : base(src)
		{
		}

		#region IBaseShapeIF メンバ

		/// <summary>
		/// Validates the node and data types, then restores connections from data (reload) or
		/// writes the drawn state into data (new line). It then sizes the label font, copies the
		/// z-order into DrawOrder, sets the label, and finally tags orthogonal connectors with
		/// their unit configuration type.
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			// Set before base initialization and the restore, so every SetLabelString call made
			// during this setup sees the reload state.
			this.IsReLoad = isReLoad;

			base.InitializeNode(isReLoad);

			// Both checks are needed because the handlers below hard-cast ShapeNode to
			// ConnectorBase and the data object to SCNetworkCable.
			if(!(this.ShapeNode is ConnectorBase) || !(this.PartsAttributes.GetObject() is SCNetworkCable))
			{
				throw new InvalidOperationException();
			}

			// 回転に関しては通常の線の動作とさせます。
			this.ShapeNode.EditStyle.AllowRotate = true;

			// For a reload this reconnects ends from stored IDs. Otherwise it colors the line and
			// stores its current connections.
			this.RestoreBranchLine(isReLoad);

			if(this.ShapeNode is IBasePartsShapeIF)
			{
				if(((IBasePartsShapeIF)this.ShapeNode).Pair != null)
				{
					((BaseText)((IBasePartsShapeIF)this.ShapeNode).Pair).FontStyle.Size = 9.0f;
				}
			}

			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder			= this.ShapeNode.ZOrder;
			// Restoring has already set a label once. This pass sets it again after the pair's
			// font size and DrawOrder are applied, still with IsReLoad true so the saved offset is
			// honoured.
			String tmpLabelString = this.CreateLabelstring();
			this.SetLabelString(tmpLabelString);

			// Cleared here so that later label updates use default placement and store the new
			// offset.
			this.IsReLoad = false;
			// Unit線分類を設定
			BaseOrthogonalConnector connectorNode = this.ShapeNode as BaseOrthogonalConnector;
			// Connectors that are not BaseOrthogonalConnector skip the unit configuration type and
			// keep everything else set above.
			if(connectorNode == null)
			{
				return;
			}
			// 通信線
			connectorNode.iUnitConfigType			= 3;
		}

		/// <summary>
		/// Returns an empty label for MR_J2_CABLE and CCIE_CONTROL_V2_CABLE without touching
		/// LabelString. For other cables, LabelString receives the object name alone and the
		/// returned text adds GetObjectID's text; for example, name "A" and ID text "-1" leave
		/// LabelString "A" and return "A-1".
		/// </summary>
		public String CreateLabelstring()
		{
			StringBuilder name = new StringBuilder();
			if(NetworkType.MR_J2_CABLE == ((SCNetworkCable)PartsAttributes.GetObject()).NetworkType)
			{
				return name.ToString();
			}
			if(NetworkType.CCIE_CONTROL_V2_CABLE == ((SCNetworkCable)PartsAttributes.GetObject()).NetworkType)
			{
				return name.ToString();
			}

			String cablename = PartsAttributes.GetObject().ObjectName;
			name.Append(cablename);

			// ChangeProperty depends on this side effect: it passes LabelString, without the ID,
			// to SetLabelString.
			this.LabelString = name.ToString();

			String objectID = GetObjectID();
			name.Append(objectID);

			return name.ToString();
		}

		/// <summary>
		/// Builds a multi-line tooltip: a cable type heading, a line-kind or unit type name, the
		/// object name with its ID, then the extra hint comment. The trailing paragraph separator
		/// is stripped at the end.
		/// </summary>
		public override String GetToolTipHint()
		{
			StringBuilder name = new StringBuilder();
			SCNetworkCable scObj = this.PartsAttributes.GetObject() as SCNetworkCable;
			ConnectorBase node = ShapeNode as ConnectorBase;

			SharedUnitListAllInfo sulInfo = this.PartsAttributes.SharedUnitInfo  as SharedUnitListAllInfo;
			// Throws when the shared unit info is missing or is not a SharedUnitListAllInfo, even
			// though this method does not use that info afterwards.
			if(sulInfo == null)
			{
				throw new NullReferenceException();
			}
			// Cables of this type show no tooltip at all.
			if(NetworkType.CCIE_CONTROL_V2_CABLE == scObj.NetworkType)
			{
				return null;
			}
			name.Append(MSGResources.IDS_TOOLTIP_CABLETYPENAME);
			name.Append(MSGResources.IDS_ALL_PARAGRAPH);

			if(null != node)
			{
				PartsMainType mainType = PartsMainType.NONE;
				NetworkType nwType = NetworkType.ENONETWORKTYPE;
				String unitTypeName = String.Empty;

				// The From end is checked first. If it is a MOTION part, its network type is taken
				// and the To end is never examined.
				if(null != node.FromNode)
				{
					mainType = ((IBaseShapeIF)node.FromNode).BizService.PartsAttributes.ObjectMainType;
					if(PartsMainType.MOTION == mainType)
					{
						nwType = ((SCNetworkBase)((IBaseShapeIF)node.FromNode).BizService.PartsAttributes.GetObject()).NetworkType;
					}
				}

				// When From is not MOTION, the To node's main type replaces mainType. If To is
				// absent, mainType stays as From's type, or NONE when there is no From node.
				if(null != node.ToNode)
				{
					if(PartsMainType.MOTION != mainType)
					{
						mainType = ((IBaseShapeIF)node.ToNode).BizService.PartsAttributes.ObjectMainType;
						if(PartsMainType.MOTION == mainType)
						{
							nwType = ((SCNetworkBase)((IBaseShapeIF)node.ToNode).BizService.PartsAttributes.GetObject()).NetworkType;
						}
					}
				}

				// Only MOTION ends pick a line-kind text from their network type, and a network
				// type not listed here adds nothing. Any other end type shows this cable's own
				// unit type name instead.
				if(PartsMainType.MOTION == mainType)
				{
					if(NetworkType.EETHERNET == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_ETHERNET);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.ESERIAL == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.ECC_LINK == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_CCLINK);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.ECC_IE_FIELD == nwType || NetworkType.CCIE_OPEN == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_CCIEFIELD);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.CCLINK_IEMB  == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_CCLINKIETSN);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.CCIE_CONTROL_V1 == nwType || NetworkType.CCIE_CONTROL_V2 == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_CCIECONTROL);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.MELSECNT_PC_LOOP == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_MELSECNET_PCLOOP);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.MELSECNT_PC_BUS == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_MELSECNET_PCBUS);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.MELSECNT_PC_STAR == nwType)
					{
						name.Append(MSGResources.IDS_MAINLINEKIND_MEKSECNET_PCTWIST);
						name.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
				}
				else
				{
					unitTypeName = this.PartsAttributes.UnitTypeName;
					name.Append(unitTypeName);
					name.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}

			}
			// The name and ID are appended even when the connector cast failed, so a tooltip
			// always carries the object name.
			string cableName = this.PartsAttributes.GetObject().ObjectName;
			string id = this.GetObjectID();

			name.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			name.Append(MSGResources.IDS_ALL_PARAGRAPH);
			name.Append(cableName);
			name.Append(id);

			name.Append(MSGResources.IDS_ALL_PARAGRAPH);
			name.Append(this.GetToolTipHintComment());

			string stringBuf = name.ToString();

			// Each section above ends with a paragraph separator; this removes the last one so the
			// tooltip has no trailing blank line.
			return this.DeleteEndOfLineParagraph(stringBuf);
		}

		/// <summary>
		/// Recoloring re-evaluates GetLineColor and the end decorators, which depend on whether
		/// each end currently has a port.
		/// </summary>
		public override void ChangeColor()
		{
			this.SetLineProperties();
		}

		/// <summary>
		/// Rebuilds the diagram connections from the data object. It detaches both ends, searches
		/// the root's children for the stored ObjectID1 and ObjectID2, and attaches them at the
		/// stored port tags. It then refreshes the previous connection points, restores the
		/// selected vertex, recolors the line and sets the label.
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			// Blocks EventSink_ConnectionsChanged, which would otherwise run RecoverySCObject
			// during the disconnects and overwrite the stored IDs with zeros before they are read.
			this.IsUpdateNodeBySCObject = true;

			ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;

			// A node not yet placed under a root cannot be connected, so only coloring and the
			// label are applied.
			if(null != connectorNode.Root)
			{
				Node fromNode = (Node)connectorNode.FromNode;
				Node toNode = (Node)connectorNode.ToNode;
				DisconnectNode(fromNode, connectorNode);
				DisconnectNode(toNode, connectorNode);

				SCNetworkCable networkCable = (SCNetworkCable)this.PartsAttributes.GetObject();

				// An ID of zero or less marks a free end, as RecoverySCObject writes 0 for an
				// unconnected end. Both IDs non-positive means nothing is searched.
				if(0 < networkCable.ObjectID1 || 0 < networkCable.ObjectID2)
				{
					Node connectNode = null;
					IBaseSinglePartsBizService childBizService = null;

					// A free end counts as already found, so the loop can stop as soon as the
					// remaining end is attached.
					bool findNode1 = (0 >= networkCable.ObjectID1) ? true : false;
					bool findNode2 = (0 >= networkCable.ObjectID2) ? true : false;

					// Scans root children in index order and stops once both ends are attached. An
					// ID that matches no child simply leaves that end free.
					for(int i = 0; i <= connectorNode.Root.ChildCount - 1; i++)
					{
						connectNode = connectorNode.Root.GetChild(i);

						// Label texts are skipped; the cast to IBaseShapeIF below needs a part
						// node.
						if(connectNode is BaseText)
						{
							continue;
						}

						childBizService = ((IBaseShapeIF)connectNode).BizService;

						// ObjectID1 and PointIndex1 go to the tail end and ObjectID2 to the head
						// end, matching RecoverySCObject, which stores FromNode in slot 1 and
						// TailEndPoint as Point1.
						if(findNode1 == false && networkCable.ObjectID1 == childBizService.PartsAttributes.GetObject().ObjectID)
						{
							// TryConnect returns false when no port carries the stored tag, so the
							// search goes on and can match another child with the same ID. It
							// throws InvalidDataException if the port refuses the end point.
							findNode1 = this.TryConnect(connectNode, networkCable.PointIndex1, connectorNode.TailEndPoint);
						}
						else if(findNode2 == false && networkCable.ObjectID2 == childBizService.PartsAttributes.GetObject().ObjectID)
						{
							findNode2 = this.TryConnect(connectNode, networkCable.PointIndex2, connectorNode.HeadEndPoint);
						}

						if(findNode1 && findNode2)
						{
							break;
						}
					}

					Node tmpFromNode = (Node)connectorNode.FromNode;
					Node tmpToNode = (Node)connectorNode.ToNode;
					if(null != tmpFromNode)
					{
						foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint portNode in tmpFromNode.Ports)
						{
							for(int i = 0; i < portNode.Connections.Count; i++)
							{
								Node parentNode = portNode.Connections[i].Container;
								// Ports are matched by the line's ObjectID rather than by node
								// reference.
								if (((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)parentNode).BizService.PartsAttributes.GetObject().ObjectID) {
									this.m_PrevFromConnectionPoint = portNode;
									break;
								}
							}

						}
					}
					else
					{
						this.m_PrevFromConnectionPoint = null;
					}

					if(null != tmpToNode)
					{
						foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint portNode in tmpToNode.Ports)
						{
							for(int i = 0; i < portNode.Connections.Count; i++)
							{
								Node parentNode = portNode.Connections[i].Container;
								if (((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)parentNode).BizService.PartsAttributes.GetObject().ObjectID) {
									this.m_PrevToConnectionPoint = portNode;
									break;
								}
							}
						}
					}
					else
					{
						this.m_PrevToConnectionPoint = null;
					}
				}

				// The stored selected vertex is applied only when the line has a label pair and
				// the index is not negative.
				if(connectorNode is IBasePartsShapeIF && (((IBasePartsShapeIF)connectorNode).Pair != null && 0 <= networkCable.BasePointIndex))
				{
					((IBaseConnectorIF)connectorNode).VertexIndex = networkCable.BasePointIndex;
				}
			}

			// Colors are applied after reconnection because the end decorators show a filled
			// circle only for ends that now have a port.
			this.SetLineProperties();

			// Cleared before the label is set so that later connection events write back to the
			// data object again.
			this.IsUpdateNodeBySCObject = false;
			//接続終了後、Offsetを更新して且つ位置を調整する。
			string labelString = this.CreateLabelstring();
			this.SetLabelString(labelString);
		}

		/// <summary>ショートカットメニューの表示制御</summary>
		/// <param name="menuID">メニュー項目</param>
		/// <returns>表示制御情報</returns>
		public override MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			// Menu items not handled here, or handled but not applicable, fall back to HIDE or to
			// the base class's decision.
			MenuStatus status = MenuStatus.HIDE;
			switch(menuID)
			{
			case MenuKind.Turn:
			case MenuKind.TurnBack:
				{
					// Turn and TurnBack list the connected end nodes, so they are disabled when
					// neither end is attached.
					int count = this.GetConnectionNodes().Count;
					if (count == 0) {
						status = MenuStatus.Disable;
					} else {
						status = MenuStatus.Enable;
					}
					break;
				}

			case MenuKind.Cut:
				{
					// Cut and DelLogical are enabled only for MR_J2_CABLE lines and are disabled
					// for every other cable type.
					NetworkType nwType = ((SCNetworkCable)this.PartsAttributes.GetObject()).NetworkType;
					if(NetworkType.MR_J2_CABLE == nwType)
					{
						status = MenuStatus.Enable;
					}
					else
					{
						status = MenuStatus.Disable;
					}
					break;
				}
			case MenuKind.DelLogical:
				{
					NetworkType nwType = ((SCNetworkCable)this.PartsAttributes.GetObject()).NetworkType;
					if(NetworkType.MR_J2_CABLE == nwType)
					{
						status = MenuStatus.Enable;
					}
					else
					{
						status = MenuStatus.Disable;
					}
					break;
				}
			default:
				{
					status = base.GetShortCutMenu(menuID);
					break;
				}
			}
			return status;
		}

		#region 接続状態変更ハンドラ

		/// <summary>接続状態変更時に呼ばれるハンドラ
		/// 			ここには全IBaseShapeIFを実装したコントローラ共通の処理を記入する
		/// </summary>
		/// <param name="evtArgs">イベント引数</param>
		public override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// Connections change repeatedly while UpdateNodeBySCObject detaches and reattaches
			// ends; handling them then would overwrite the stored data mid-rebuild.
			if(this.IsUpdateNodeBySCObject == true)
			{
				return;
			}

			// Writes the new ends into the data object and refreshes the label and color before
			// any z-order handling.
			this.UpdateConnectedInfo();

			if(null == ShapeNode.Root)
			{
				return;
			}

			// Skips reordering when a move clears the connections, so dragging does not lift the
			// line on every detach.
			if(((BaseModel)this.ShapeNode.Root).DiagramIF.Controller.ActiveTool is MoveTool
				&& CollectionExChangeType.Cleared == evtArgs.ChangeType)
			{
				return;
			}
			this.ConnectLineOrderChange(evtArgs);
		}

		#endregion


		#region 頂点数変更ハンドラ

		/// <summary>頂点数変更時に呼ばれるハンドラ</summary>
		/// <param name="evtArgs">イベント引数</param>
		public override void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// Copies the connector's position, size, end points and control points into the data
			// object after vertices are added or removed.
			SCNetworkCable scNetCable	= (SCNetworkCable)this.PartsAttributes.GetObject();

			ConnectorBase connectorNode = (ConnectorBase)evtArgs.NodeAffected;

			// Point1 is always the tail and Point2 the head, the same order used to reattach IDs
			// in UpdateNodeBySCObject.
			scNetCable.ObjectPoint	= connectorNode.PinPoint;
			scNetCable.ObjectSize	= connectorNode.Size;

			scNetCable.Point1		= connectorNode.TailEndPoint.Location;
			scNetCable.Point2		= connectorNode.HeadEndPoint.Location;

			// アンカーの位置を更新
			List<PointF> lstPoints	= new List<PointF>();

			// Only ControlPoint entries are kept. They are converted to model coordinates so the
			// stored pass points do not depend on the connector's local frame.
			System.Collections.IEnumerator enmrControlPoints	= connectorNode.GetControlPoints().GetEnumerator();
			while(enmrControlPoints.MoveNext())
			{
				if(enmrControlPoints.Current is ControlPoint)
				{
					ControlPoint controlPoint	= (ControlPoint)(enmrControlPoints.Current);
					lstPoints.Add(connectorNode.ConvertToModelCoordinates(controlPoint.Location));
				}
			}

			scNetCable.PassPointArray	= lstPoints;

			// バーテックス追加、削除による選択インデックス変更を反映
			if(connectorNode is IBaseConnectorIF)
			{
				// Narrowed to short to fit BasePointIndex, because adding or removing a vertex can
				// shift the selected index.
				scNetCable.BasePointIndex			= (short)(((IBaseConnectorIF)(connectorNode)).VertexIndex);
			}

			// Registers the line in the model's pending update collection only when it is attached
			// to a root.
			if(null != ShapeNode.Root)
			{
				((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
			}

			base.EventSink_VertexChanged(evtArgs);
		}

		#endregion //頂点数変更ハンドラ

		#region Z-Orderハンドラ

		/// <summary>
		/// While either end of the line is attached, any z-order change other than SendToBack is
		/// cancelled. This applies to events for the line itself and to events for any BaseText
		/// node, so the line keeps the order set by ConnectLineOrderChange relative to its end
		/// nodes.
		/// </summary>
		public override void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
		{	
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			//接続線と接続Nodeとのz-order sendtoback
			if((evtArgs.NodeAffected == this.ShapeNode && ZOrderUpdate.SendToBack != evtArgs.ChangeType)
				|| (evtArgs.NodeAffected is BaseText && ZOrderUpdate.SendToBack != evtArgs.ChangeType))
			{
				ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;
				Node connectFromNode = (Node)connectorNode.FromNode;
				Node connectToNode   = (Node)connectorNode.ToNode;
				// An unattached line may be reordered freely.
				if(connectFromNode != null || connectToNode != null)
				{
					evtArgs.Cancel = true;
				}
			}
		}

		#endregion

		/// <summary>プロパティ変更時に呼ばれるハンドラ</summary>
		/// <param name="evtArgs">イベント引数</param>
		public override void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// The base handler runs first; the path-point synchronisation below applies only to
			// PathPoints changes.
			base.EventSink_PropertyChanged(evtArgs);

			// A path change moves the line, so the label is repositioned and its new offset stored
			// before the geometry is copied to the data object.
			if(DPN.PathPoints == evtArgs.PropertyName)
			{
				if(this.ShapeNode is IBasePartsShapeIF)
				{
					BaseText	pair = ((IBasePartsShapeIF)this.ShapeNode).Pair as BaseText;
					if(pair != null)
					{
						// 文字列の位置調整をさせる
						pair.UpdateLabelPosition(LabelChangeReason.MOVE);
						// 文字列の移動された位置を保存する
						this.SetPinPointOffset(((IBasePartsShapeIF)this.ShapeNode).Offset.ToPointF());
					}
				}

				// Unlike the vertex handler, this path does not update BasePointIndex or register
				// the node for update.
				SCNetworkCable scNetCable = this.PartsAttributes.GetObject()as SCNetworkCable;
				ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;

				// アンカーの位置を更新
				List<PointF> lstPoints = new List<PointF>();

				System.Collections.IEnumerator enmrControlPoints = connectorNode.GetControlPoints().GetEnumerator();
				while(enmrControlPoints.MoveNext())
				{
					if(enmrControlPoints.Current is ControlPoint)
					{
						ControlPoint controlPoint	= (ControlPoint)(enmrControlPoints.Current);
						lstPoints.Add(connectorNode.ConvertToModelCoordinates(controlPoint.Location));
					}
				}
				scNetCable.PassPointArray = lstPoints;

				scNetCable.ObjectPoint = connectorNode.PinPoint;
				scNetCable.ObjectSize = connectorNode.Size;

				scNetCable.Point1 = connectorNode.TailEndPoint.Location;
				scNetCable.Point2 = connectorNode.HeadEndPoint.Location;
			}
		}

		/// <summary>PinPoint変更時に呼ばれるハンドラ(主にドラッグで移動したり、ShapeNode.PinMoveメソッドとか)</summary>
		/// <param name="evtArgs">イベント引数</param>
		public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// Pin point changes reported for the label text are passed straight to the base; only
			// the connector's own moves update the cable data.
			if(!(evtArgs.NodeAffected is BaseText))
			{
				SCNetworkCable scNetCable			= (SCNetworkCable)this.PartsAttributes.GetObject();

				ConnectorBase connectorNode			= (ConnectorBase)evtArgs.NodeAffected;

				// A pin move does not resize the connector, so ObjectSize is left as it was and
				// only the position, end points, pass points and selected vertex are stored.
				scNetCable.ObjectPoint				= connectorNode.PinPoint;
				scNetCable.Point1					= connectorNode.TailEndPoint.Location;
				scNetCable.Point2					= connectorNode.HeadEndPoint.Location;

				List<PointF> lstPoints				= new List<PointF>();

				System.Collections.IEnumerator enmrControlPoints = connectorNode.GetControlPoints().GetEnumerator();
				while(enmrControlPoints.MoveNext())
				{
					if(enmrControlPoints.Current is ControlPoint)
					{
						ControlPoint controlPoint	= (ControlPoint)(enmrControlPoints.Current);
						lstPoints.Add(connectorNode.ConvertToModelCoordinates(controlPoint.Location));
					}
				}
				scNetCable.PassPointArray			= lstPoints;

				if(connectorNode is IBaseConnectorIF)
				{
					scNetCable.BasePointIndex		= (short)(((IBaseConnectorIF)(connectorNode)).VertexIndex);
				}
			}

			base.EventSink_PinPointChanged(evtArgs);
		}

		#endregion

		/// <summary>接続されているコネクタ上部に表示されている。
		/// このオブジェクトに関連のあるDiagramノードを返すメソッド。
		/// この結果はコンテキストメニュー[切り返し][框絵を戻す]のサブメニューに
		/// 反映される。</summary>
		/// <returns>NodeCollection</returns>
		public override NodeCollection GetConnectionNodes()
		{
			// Returns zero, one or two nodes, with From before To. GetShortCutMenu uses the count
			// to enable Turn and TurnBack.
			BaseNodeCollection nodeCollection = new BaseNodeCollection();
			ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;
			Node nodeFrom = (Node)connectorNode.FromNode;
			Node nodeTo = (Node)connectorNode.ToNode;

			if(null != nodeFrom)
			{
				nodeCollection.Add(nodeFrom);
			}

			if(null != nodeTo)
			{
				nodeCollection.Add(nodeTo);
			}

			return nodeCollection;
		}

		/// <summary>
		/// Writes the connector's current state into the data object: end object IDs and port tags,
		/// position, size, end points, pass points, selected vertex and label offset.
		/// </summary>
		public override void RecoverySCObject()
		{
			ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;

			Node connectFromNode		= (Node)connectorNode.FromNode;
			Node connectToNode			= (Node)connectorNode.ToNode;

			SCNetworkCable scNetCable	= (SCNetworkCable)this.PartsAttributes.GetObject();

			// The From end fills slot 1 and the To end slot 2.
			if(null != connectFromNode)
			{
				scNetCable.ObjectID1	= ((IBaseShapeIF)connectFromNode).BizService.PartsAttributes.GetObject().ObjectID;
				scNetCable.PointIndex1	= this.GetPointIndex(connectFromNode, connectorNode);
			}
			else
			{
				// A free end is stored as ID 0 and index 0. UpdateNodeBySCObject treats any ID of
				// zero or less as nothing to reconnect.
				scNetCable.ObjectID1	= 0;
				scNetCable.PointIndex1	= 0;
			}

			if(null != connectToNode)
			{
				scNetCable.ObjectID2	= ((IBaseShapeIF)connectToNode).BizService.PartsAttributes.GetObject().ObjectID;
				scNetCable.PointIndex2	= this.GetPointIndex(connectToNode, connectorNode);
			}
			else
			{
				scNetCable.ObjectID2	= 0;
				scNetCable.PointIndex2	= 0;
			}

			scNetCable.ObjectPoint		= connectorNode.PinPoint;
			scNetCable.ObjectSize		= connectorNode.Size;

			scNetCable.Point1			= connectorNode.TailEndPoint.Location;
			scNetCable.Point2			= connectorNode.HeadEndPoint.Location;

			// アンカー位置を更新
			List<PointF> lstPoints		= new List<PointF>();

			System.Collections.IEnumerator enmrControlPoints = connectorNode.GetControlPoints().GetEnumerator();
			while(enmrControlPoints.MoveNext())
			{
				if(enmrControlPoints.Current is ControlPoint)
				{
					ControlPoint controlPoint = (ControlPoint)(enmrControlPoints.Current);
					lstPoints.Add(connectorNode.ConvertToModelCoordinates(controlPoint.Location));
				}
			}

			scNetCable.PassPointArray	= lstPoints;

			// バーテックス追加、削除による選択インデックス変更を反映
			if(connectorNode is IBaseConnectorIF)
			{
				scNetCable.BasePointIndex = (short)(((IBaseConnectorIF)(connectorNode)).VertexIndex);
			}

			// The label offset is read from the shape node, so the node must implement
			// IBasePartsShapeIF here.
			IBasePartsShapeIF basePartsNode = this.ShapeNode as IBasePartsShapeIF;
			// 文字列の移動された位置を保存する
			this.PartsAttributes.GetObject().LabelOffset = basePartsNode.Offset.ToPointF();
		}

		/// <summary>
		/// Raises the line to at least the highest z-order among its end nodes and their label
		/// pairs, then moves the line's own label pair to match. For example, From at 3 with its
		/// pair at 5 and To at 2 give 5. A line at 4 is set to 5; a line at 7 is set to 6, but only
		/// to 5 when 5 is already ChildCount-1.
		/// </summary>
		public void ConnectLineOrderChange(ZOrderUpdate zOrderUpdate)
		{
			ConnectorBase connect	= (ConnectorBase)this.ShapeNode;
			Node			connectFromNode = (Node)connect.FromNode;
			Node			connectToNode   = (Node)connect.ToNode;

			if(connectFromNode == null && connectToNode == null)
			{
				return;
			}
			// Starts at 0, so with at least one end attached the result is never negative.
			int childZOrder = 0;

			if(connectFromNode !=null)
			{
				childZOrder = Math.Max(connectFromNode.ZOrder, childZOrder);

				//コネクタのFromNodeがマルチブランチャーならば、Z-Orderを調整。
				//NOTE: マルチブランチャーにはペアで文字列オブジェクトが登録されているため
				//ここで文字列にも影響を及ぼす。
				Node fromPair = (connectFromNode is IBasePartsShapeIF)
					? ((IBasePartsShapeIF)connectFromNode).Pair : null;
				if(null != fromPair)
				{
					childZOrder = Math.Max(fromPair.ZOrder, childZOrder);
				}
			}

			if(connectToNode != null)
			{
				childZOrder = Math.Max(connectToNode.ZOrder, childZOrder);

				Node toPair = (connectToNode is IBasePartsShapeIF)
					? ((IBasePartsShapeIF)connectToNode).Pair : null;
				if(null != toPair)
				{
					if (toPair.ZOrder > childZOrder)
					{
						childZOrder = toPair.ZOrder;
					}
				}
			}

			if(this.ShapeNode.ZOrder < childZOrder)
			{
				this.ShapeNode.ZOrder = childZOrder;
			}
			else
			{
				// When the line already sits at or above the ends, it goes just above the highest
				// end. The cap at ChildCount-1 keeps the order inside the root's child range.
				if(childZOrder < this.ShapeNode.Root.ChildCount - 1)
				{
					childZOrder++;
				}
				this.ShapeNode.ZOrder = childZOrder;
			}
			// Keeps the line's label pair ordered with the line.
			this.SetPairOrder(this.ShapeNode.ZOrder);
		}

		/// <summary>
		/// Same z-order rule as the ZOrderUpdate overload, applied after a connection change. It is
		/// virtual so subclasses can replace the ordering.
		/// </summary>
		public virtual void ConnectLineOrderChange(CollectionExEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new System.ArgumentNullException();
			}

			ConnectorBase connect	= (ConnectorBase)this.ShapeNode;
			Node			connectFromNode = (Node)connect.FromNode;
			Node			connectToNode   = (Node)connect.ToNode;

			if(connectFromNode == null && connectToNode == null)
			{
				return;
			}

			// Clearing or replacing connections does not reorder the line; only additions and
			// removals do.
			if(CollectionExChangeType.Cleared == evtArgs.ChangeType)
			{
				return;
			}

			if(CollectionExChangeType.Replaced == evtArgs.ChangeType)
			{
				return;
			}

			int childZOrder = 0;

			if(connectFromNode !=null)
			{
				if (connectFromNode.ZOrder > childZOrder)
				{
					childZOrder = connectFromNode.ZOrder;
				}

				//コネクタのFromNodeがマルチブランチャーならば、Z-Orderを調整。
				//NOTE: マルチブランチャーにはペアで文字列オブジェクトが登録されているため
				//ここで文字列にも影響を及ぼす。
				Node fromPair = (connectFromNode is IBasePartsShapeIF)
					? ((IBasePartsShapeIF)connectFromNode).Pair : null;
				if(null != fromPair && fromPair.ZOrder > childZOrder)
				{
					childZOrder = fromPair.ZOrder;
				}
			}

			if(connectToNode != null)
			{
				if (connectToNode.ZOrder > childZOrder)
				{
					childZOrder = connectToNode.ZOrder;
				}

				Node toPair = (connectToNode is IBasePartsShapeIF)
					? ((IBasePartsShapeIF)connectToNode).Pair : null;
				if(null != toPair && toPair.ZOrder > childZOrder)
				{
					childZOrder = toPair.ZOrder;
				}
			}

			if(this.ShapeNode.ZOrder < childZOrder)
			{
				this.ShapeNode.ZOrder = childZOrder;
			}
			else
			{
				if(childZOrder < this.ShapeNode.Root.ChildCount - 1)
				{
					childZOrder++;
				}
				this.ShapeNode.ZOrder = childZOrder;
			}

			this.SetPairOrder(this.ShapeNode.ZOrder);
		}

		/// <summary>Nodeの両端に接続されているかどうか</summary>
		/// <returns>処理結果</returns>
		public bool IsBothConnected()
		{
			// True only when both FromNode and ToNode are set.
			bool isBothConnect = false;
			ConnectorBase connectorNode = ((ConnectorBase)this.ShapeNode);
			Node	connectFromNode = (Node)connectorNode.FromNode;
			Node	connectToNode	= (Node)connectorNode.ToNode;

			if(null != connectFromNode && null != connectToNode)
			{
				isBothConnect = true;
			}

			return isBothConnect;
		}

		/// <summary>
		/// Stores the connector's currently selected vertex index in the cable data, narrowed to
		/// short.
		/// </summary>
		public override void SetBasePointIndex()
		{
			int tmpIndex =	((IBaseConnectorIF)(this.ShapeNode)).VertexIndex;
			SCNetworkCable tmpData = (SCNetworkCable)((IBaseShapeIF)(this.ShapeNode)).BizService.PartsAttributes.GetObject();
			if(null != tmpData)
			{
				tmpData.BasePointIndex = (short)tmpIndex;
			}
		}

		/// <summary>
		/// Runs after every connection change that is not part of a rebuild. It writes the
		/// connections to data, records the ports now used on each end, registers the node for
		/// update, then refreshes the label and color.
		/// </summary>
		protected virtual void UpdateConnectedInfo()
		{
			// Data is written first, so the label and color steps below work from the new end IDs.
			this.RecoverySCObject();

			ConnectorBase connectorNode = (ConnectorBase)this.ShapeNode;
			Node connectFromNode = (Node)connectorNode.FromNode;
			Node connectToNode   = (Node)connectorNode.ToNode;
			if(null != connectFromNode)
			{
				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint portNode in connectFromNode.Ports)
				{
					for(int i = 0; i < portNode.Connections.Count; i++)
					{
						Node parentNode = portNode.Connections[i].Container;
						if (((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)parentNode).BizService.PartsAttributes.GetObject().ObjectID) {
							this.m_PrevFromConnectionPoint = portNode;
							break;
						}
					}
				}
			}
			else
			{
				this.m_PrevFromConnectionPoint = null;
			}

			if(null != connectToNode)
			{
				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint portNode in connectToNode.Ports)
				{
					for(int i = 0; i < portNode.Connections.Count; i++)
					{
						Node parentNode = portNode.Connections[i].Container;
						if (((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)parentNode).BizService.PartsAttributes.GetObject().ObjectID) {
							this.m_PrevToConnectionPoint = portNode;
							break;
						}
					}
				}
			}
			else
			{
				this.m_PrevToConnectionPoint = null;
			}

			if(null != ShapeNode.Root)
			{
				((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
			}
			String tmpLabelString = this.CreateLabelstring();
			this.SetLabelString(tmpLabelString);

			// Recolored last because the end decorators depend on which ends have ports after the
			// change.
			this.ChangeColor();
		}

		/// <summary>FromNode、ToNodeそれぞれ接続されている点情報を取得する</summary>
		/// <param name="nodeConnect">対象接続Node</param>
		/// <param name="nodeBranch">接続されている線</param>
		/// <returns>接続点インデックス</returns>
		private short GetPointIndex(Node nodeConnect, Node nodeBranch)
		{
			// Returns the Tag of the first port on nodeConnect that holds a connection belonging
			// to nodeBranch, or 0 when there is none or either node is null.
			short	tmpPortNo   = 0;

			if(nodeConnect != null && nodeBranch != null)
			{
				for(int i = 0 ; i <= nodeConnect.Ports.Count - 1 ; i++)
				{
					for(int connectCount = 0 ; connectCount <= nodeConnect.Ports[i].Connections.Count - 1 ; connectCount++ )
					{
						if(nodeConnect.Ports[i].Connections[connectCount].Container == nodeBranch)
						{
							// The Tag must hold a boxed short; unboxing any other type throws
							// InvalidCastException.
							tmpPortNo = (short)(nodeConnect.Ports[i].Tag);
							return tmpPortNo;
						}
					}
				}
			}

			return tmpPortNo;
		}

		/// <summary>保存された情報からオブジェクトを接続する。</summary>
		/// <param name="node">保存時の接続先</param>
		/// <param name="pointIndex">保存時の接続先のポート番号</param>
		/// <param name="connectorEndPoint">オブジェクトを接続する側のポート番号</param>
		/// <returns>接続できたかどうか</returns>
		private bool TryConnect(Node node, short pointIndex, EndPoint connectorEndPoint)
		{
			// Returns false when the node is null or has no port with the stored tag. Returns true
			// once the end point is attached.
			bool isConnect = false;
			if(node == null)
			{
				return isConnect;
			}

			Syncfusion.Windows.Forms.Diagram.ConnectionPoint port = null;
			for(int i = 0; i < node.Ports.Count; i++)
			{
				// Ports are identified by their Tag value, the same value GetPointIndex stores,
				// not by their position in Ports.
				if(pointIndex == (short)(node.Ports[i].Tag))
				{
					port = node.Ports[i];
					break;
				}
			}

			if(null == port)
			{
				return isConnect;
			}

			// A matching port that refuses the end point means the stored data cannot be applied,
			// so it is reported as invalid data rather than as a free end.
			if(!port.TryConnect(connectorEndPoint))
			{
				throw new System.IO.InvalidDataException();
			}
			isConnect	= true;

			return isConnect;
		}

		/// <summary>コネクションの排除</summary>
		/// <param name="node">対象ノード</param>
		/// <param name="nodeBranchLine">解除するライン</param>
		protected void DisconnectNode(Node node, ConnectorBase nodeBranchLine)
		{
			// Detaches at most one end per call: the head if its port belongs to the node,
			// otherwise the tail. UpdateNodeBySCObject calls this once for each end node.
			if(null == node)
			{
				return;
			}
			if(null == nodeBranchLine)
			{
				return;
			}
			if(node.Ports.Contains(nodeBranchLine.HeadEndPoint.Port))
			{
				node.Ports[node.Ports.IndexOf(nodeBranchLine.HeadEndPoint.Port)].Disconnect(nodeBranchLine.HeadEndPoint);
			}
			else if(node.Ports.Contains(nodeBranchLine.TailEndPoint.Port))
			{
				node.Ports[node.Ports.IndexOf(nodeBranchLine.TailEndPoint.Port)].Disconnect(nodeBranchLine.TailEndPoint);
			}
		}

		/// <summary>コネクタ線色情報設定処理。。</summary>
		private void SetLineProperties()
		{
			// The subclass decides the color; the same ColorInfo is applied to the line, its label
			// text and both end decorators.
			ColorInfo colorInfo = null;
			colorInfo = GetLineColor();

			SetColor(colorInfo);

			// The end point's port is passed so each decorator can tell whether that end is
			// attached.
			this.SetDecorator(((ConnectorBase)this.ShapeNode).TailDecorator,
				((ConnectorBase)this.ShapeNode).TailEndPoint.Port,
				((SCNetworkCable)((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject()).NetworkType,
				colorInfo);

			this.SetDecorator(((ConnectorBase)this.ShapeNode).HeadDecorator,
				((ConnectorBase)this.ShapeNode).HeadEndPoint.Port,
				((SCNetworkCable)((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject()).NetworkType,
				colorInfo);
		}

		private void SetColor(ColorInfo color)
		{
			ConnectorBase connectorNodeBase = (ConnectorBase)this.ShapeNode;
			connectorNodeBase.LineStyle.LineColor		= color.Color;
			connectorNodeBase.LineStyle.DashStyle		= color.LineStyle;
			// The line width is fixed at 4 whatever ColorInfo holds; only color and dash style
			// vary.
			connectorNodeBase.LineStyle.LineWidth		= 4.0f;

			if(this.ShapeNode is IBasePartsShapeIF)
			{
				if(((IBasePartsShapeIF)this.ShapeNode).Pair != null)
				{
					if(((IBasePartsShapeIF)this.ShapeNode).Pair is BaseText)
					{
						((BaseText)((IBasePartsShapeIF)this.ShapeNode).Pair).FontColorStyle.Color = color.Color;
					}
				}
			}
		}

		/// <summary>
		/// Places the label and then sets its visibility. During a reload, a stored offset is
		/// reused unless either coordinate is negative infinity, which is treated as "no saved
		/// offset". Otherwise default placement runs and the resulting offset is stored.
		/// </summary>
		protected virtual void SetLabelString(String labelString)
		{
			SCNetworkCable scNetCable = (SCNetworkCable)PartsAttributes.GetObject();
			if(this.IsReLoad)
			{
				if(!float.IsNegativeInfinity(scNetCable.LabelOffset.X) && !float.IsNegativeInfinity(scNetCable.LabelOffset.Y))
				{
					// The stored selected vertex index is passed so the label is anchored to the
					// same segment as when it was saved.
					SizeF offset	= new SizeF(scNetCable.LabelOffset);
					((IBasePartsShapeIF)this.ShapeNode).SetDisplayName(labelString, offset, (int)scNetCable.BasePointIndex);
				}
				else
				{
					IBasePartsShapeIF basePartsNode = this.ShapeNode as IBasePartsShapeIF;
					basePartsNode.SetDisplayName(labelString);

					this.SetPinPointOffset(basePartsNode.Offset.ToPointF());
				}
			}
			else
			{
				IBasePartsShapeIF basePartsNode = this.ShapeNode as IBasePartsShapeIF;
				basePartsNode.SetDisplayName(labelString);

				this.SetPinPointOffset(basePartsNode.Offset.ToPointF());
			}

			// 「ユニット表示をON」が実行されたら、ユニット型番あり表示へ。
			AbstractDataManager dataManager = this.PartsAttributes.DataManager;
			// Thrown only after the label has already been placed.
			if(null == dataManager)
			{
				throw new NullReferenceException();
			}

			BaseText	display = (this.ShapeNode is IBasePartsShapeIF ? ((IBasePartsShapeIF)this.ShapeNode).Pair : null) as BaseText;

			SCNetworkCable network = (SCNetworkCable)((IBasePartsShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject();
			// For these two cable types the label's visibility is never changed here.
			if(NetworkType.MR_J2_CABLE == network.NetworkType)
			{
				return;
			}
			if(NetworkType.CCIE_CONTROL_V2_CABLE == network.NetworkType)
			{
				return;
			}
			if(null != display)
			{
				// Other labels are shown or hidden according to the data manager's unit display
				// switch.
				if(dataManager.CanUnitDispay)
				{
					display.Visible				= true;
				}
				else
				{
					display.Visible				= false;
				}
			}
		}

		/// <summary>
		/// A new line moves the drawn state into the data object. A reloaded line moves the stored
		/// data into the diagram.
		/// </summary>
		private void RestoreBranchLine(bool isReLoad)
		{
			if(!isReLoad)
			{
				// Colors are set before UpdateConnectedInfo, which recolors again once the
				// connections are stored.
				this.SetLineProperties();
				this.UpdateConnectedInfo();
				return;
			}
			
			//お絵描きで作成した物も、ファイルから読み込んだ物に対しても、
			//以下のメソッドでデータリストア可
			this.UpdateNodeBySCObject();
		}

		/// <summary>Decoratorの形状を設定</summary>
		/// <param name="decorator">Decoratorの変数</param>
		/// <param name="point">EndPointのportがnullでないなら、線の始終端は向いているノードに接続されている状態</param>
		/// <param name="eNetType">ネットワークタイプ</param>
		/// <param name="color">線の色</param>
		private void SetDecorator(Decorator decorator, 
										   Syncfusion.Windows.Forms.Diagram.ConnectionPoint point , 
										   NetworkType eNetType,
										   ColorInfo color)
		{
			NetworkType nwType = ((SCNetworkCable)((IBasePartsShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject()).NetworkType;
			// An end gets an 8 by 8 filled circle in the line color when it is attached to a port.
			// MR_J2_CABLE lines show it on both ends even when they are free. Free ends of other
			// cables get no decorator shape.
			if(null != point || (NetworkType.MR_J2_CABLE == nwType))
			{
				// 接続状態は丸にする
				decorator.DecoratorShape				= DecoratorShape.CircleFilled;
				SizeF decoratorSize						= SizeF.Empty;
				decoratorSize							= new SizeF(8, 8);
				decorator.Size							= decoratorSize;
				decorator.FillStyle.Color				= color.Color;
				decorator.LineStyle.LineColor			= color.Color;
				decorator.LineStyle.LineWidth			= BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
			}
			else
			{
				// 未接続状態は非表示にする
				decorator.DecoratorShape				= DecoratorShape.None;
				decorator.FillStyle.Color				= BizDefine.AROUNDPORT_DECORATOR_LINE_COLOR;
				decorator.LineStyle.LineWidth			= BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
			}
		}

		protected void SetPropertyIFListPoint(int iIFListPoint)
		{
			// Written only when the data object has connection property info; the cast throws if
			// that info is of another type.
			SCPropertyConnectInfo info = (SCPropertyConnectInfo)PartsAttributes.GetObject().GetPropertyInfo(PropertyType.CONNECT);
			if(null != info)
			{
				info.IFListPoint = iIFListPoint;
			}
		}

		protected void SetPropertyCHListPoint(int iCHListPoint)
		{
			SCPropertyConnectInfo info = (SCPropertyConnectInfo)PartsAttributes.GetObject().GetPropertyInfo(PropertyType.CONNECT);
			if(null != info)
			{
				info.CHListPoint = iCHListPoint;
			}
		}

		/// <summary>
		/// Only CHInfo does anything. It finds which port on the connected node carries this line,
		/// matching by ObjectID, and passes the 1-based port position to that node's service. A
		/// line on Ports index 2 passes 3; no match passes 0.
		/// </summary>
		protected void UpdateConnectionObjectID(ConnectInfo info, Node nodeConnect)
		{
			if(null == nodeConnect)
			{
				throw new ArgumentNullException();
			}

			int selectPoint = -1;
			if(info == ConnectInfo.CHInfo)
			{
				// The connected node's service must be a QnXPartsCommonGOT, or the cast throws.
				QnXPartsCommonGOT	QnXPartsCommonGOT = (QnXPartsCommonGOT)((IBaseShapeIF)nodeConnect).BizService;

				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint portNode in nodeConnect.Ports)
				{
					for(int i = 0; i < portNode.Connections.Count; i++)
					{
						if(((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().ObjectID 
							== ((IBaseShapeIF)portNode.Connections[i].Container).BizService.PartsAttributes.GetObject().ObjectID)
						{
							selectPoint = nodeConnect.Ports.IndexOf(portNode);
							break;
						}
					}
				}
				QnXPartsCommonGOT.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, selectPoint + 1);
			}
		}

		/// <summary>GOT_GT14専用
		/// 通信線の接続先のGOTのポート番号からGOT_GT14のHostIFポート_No.のインデックスを返します。
		/// </summary>
		/// <param name="nodeGOT">接続先のGOTノード</param>
		/// <param name="connectionPoint">接続点</param>
		/// <param name="iICHListPoint">出力ICHリストポイント</param>
		protected void GetCHListPointForNetworkType(Node nodeGOT, ConnectionPoint connectionPoint, out int iICHListPoint)
		{
			// Finds the CHArray entry whose ConnectPointPos equals the 1-based position of
			// connectionPoint in the node's Ports. A point at index 0 matches ConnectPointPos 1,
			// and a point not in Ports looks for 0.
			if(null == nodeGOT || null == connectionPoint)
			{
				throw new ArgumentNullException();
			}

			// Stays -1 when the node has no GOT parameter; that case returns quietly instead of
			// throwing.
			iICHListPoint = -1;

			SCParameterGOT parameterGOT = ((QnXPartsCommonGOT)((IBaseShapeIF)nodeGOT).BizService).PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
			if(null == parameterGOT)
			{
				return;
			}

			for(int i = 0; parameterGOT.CHArray.Count > i; i++)
			{
				if(parameterGOT.CHArray[i].ConnectPointPos == nodeGOT.Ports.IndexOf(connectionPoint) + 1)
				{
					iICHListPoint = i;
					break;
				}
			}

			// Parameters that exist but have no entry for this port are reported as invalid data.
			if(-1 == iICHListPoint)
			{
				throw new System.IO.InvalidDataException();
			}
		}

		/// <summary>
		/// Copies a saved cable state into the current data object: network type, both end IDs and
		/// port tags, end points, pass points and selected vertex. The connection property's CH and
		/// IF list points are copied only when both objects carry that property. A null snapshot
		/// leaves everything unchanged.
		/// </summary>
		protected override void Recovery(SCObject recoveryObject)
		{
			if(null == recoveryObject)
			{
				return;
			}

			SCNetworkCable src	= (SCNetworkCable)recoveryObject;
			SCNetworkCable dest = (SCNetworkCable)PartsAttributes.SCObject;

			dest.NetworkType = src.NetworkType;
			dest.ObjectID1 = src.ObjectID1;
			dest.ObjectID2 = src.ObjectID2;
			dest.PointIndex1 = src.PointIndex1;
			dest.PointIndex2 = src.PointIndex2;
			dest.Point1 = src.Point1;
			dest.Point2 = src.Point2;
			// The destination list is cleared and refilled rather than replaced, so it stays the
			// same list instance.
			dest.PassPointArray.Clear();
			foreach(PointF value in src.PassPointArray)
			{
				dest.PassPointArray.Add(value);
			}
			dest.BasePointIndex = src.BasePointIndex;
			SCPropertyConnectInfo srcProperty = recoveryObject.GetPropertyInfo(PropertyType.CONNECT) as SCPropertyConnectInfo;
			if(null == srcProperty)
			{
				return;
			}

			SCPropertyConnectInfo destProperty = dest.GetPropertyInfo(PropertyType.CONNECT) as SCPropertyConnectInfo;
			if(null == destProperty)
			{
				return;
			}
			destProperty.CHListPoint = srcProperty.CHListPoint;
			destProperty.IFListPoint = srcProperty.IFListPoint;
		}

		#region ICloneable メンバ

		/// <summary>コピー</summary>
		/// <returns>コピーしたオブジェクト</returns>
		public override object Clone()
		{
			return null;
		}

		#endregion

		#region RTerminalPartsBase メンバ

		/// <summary>
		/// CreateLabelstring is called for its side effect on LabelString, and the label then shows
		/// the object name without the ID. For MR_J2_CABLE and CCIE_CONTROL_V2_CABLE, LabelString
		/// keeps its previous value.
		/// </summary>
		public override void ChangeProperty()
		{
			CreateLabelstring();
			SetLabelString(this.LabelString);
		}

		#endregion
	}
}
