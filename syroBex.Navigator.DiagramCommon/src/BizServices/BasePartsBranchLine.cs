/*
 * Keeps a diagram connector (the branch line) and its SCNetworkCable data object in step with each
 * other. On initialization a new line gets its styling and has its cable data rebuilt from its
 * current ends. A reloaded line is instead reattached to the nodes whose object IDs and port tags
 * are stored in the cable. The vertex, pin-point and path event handlers copy the connector's
 * geometry back into the cable: pin point, size, tail and head locations, and control points in
 * model coordinates. The z-order methods keep the line drawn at or above its end shapes and their
 * labels. Line color and end decorators depend on whether both ends are attached, and subclasses
 * supply the color through GetLineColor.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// Abstract base for branch-line parts whose ShapeNode is a Syncfusion ConnectorBase bound to
	/// an SCNetworkCable. InitializeNode enforces that pairing, and most methods below cast to
	/// those types without checking again.
	/// </summary>
	[Serializable]
	public abstract class BasePartsBranchLine : BasePartsBizService
	{
		#region フィールド

		/** <summary>接続オブジェクトと一致しているか</summary> */
		private bool					m_bIsEqualConnectObject;

		/** <summary>SCObject情報から描画更新中か</summary> */
		private bool					m_bIsUpdateNodeBySCObject;

		/** <summary>ファイルから復元中か</summary> */
		private bool					m_bIsReLoad;
		BaseOrthogonalConnector			m_ConnectorNode;
		/// <summary>
		/// Port on the FromNode whose first connection belongs to an object with this line's
		/// ObjectID. UpdateNodeBySCObject and UpdateConnectedInfo set it, and set it to null when
		/// there is no FromNode. If a FromNode exists but no port matches, the previous value is
		/// kept.
		/// </summary>
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_PrevFromConnectionPoint;
		/// <summary>
		/// Same as the from-side port, but searched on the ToNode.
		/// </summary>
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_PrevToConnectionPoint;
		/// <summary>
		/// This field and the three that follow are only read and written through their public
		/// properties; no method in this class touches them directly.
		/// </summary>
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_PrevHeadConnectionPoint;
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_PrevTailConnectionPoint;
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_NextHeadConnectionPoint;
		Syncfusion.Windows.Forms.Diagram.ConnectionPoint	m_NextTailConnectionPoint;

		#endregion
		#region プロパティ
		/** <summary>コネクタ情報</summary> */
		public BaseOrthogonalConnector	ConnectorNode
		{
			get
			{
				return	m_ConnectorNode;
			}
			set
			{
				m_ConnectorNode		=	value;
			}
		}
		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint PrevFromConnectionPoint
		{
			get
			{
				return m_PrevFromConnectionPoint;
			}
			set
			{
				m_PrevFromConnectionPoint = value;
			}
		}
		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint PrevToConnectionPoint
		{
			get
			{
				return m_PrevToConnectionPoint;
			}
			set
			{
				m_PrevToConnectionPoint = value;
			}
		}

		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint PrevHeadConnectionPoint
		{
			get
			{
				return m_PrevHeadConnectionPoint;
			}
			set
			{
				m_PrevHeadConnectionPoint = value;
			}
		}
		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint PrevTailConnectionPoint
		{
			get
			{
				return m_PrevTailConnectionPoint;
			}
			set
			{
				m_PrevTailConnectionPoint = value;
			}
		}

		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint NextHeadConnectionPoint
		{
			get
			{
				return m_NextHeadConnectionPoint;
			}
			set
			{
				m_NextHeadConnectionPoint = value;
			}
		}
		public Syncfusion.Windows.Forms.Diagram.ConnectionPoint NextTailConnectionPoint
		{
			get
			{
				return m_NextTailConnectionPoint;
			}
			set
			{
				m_NextTailConnectionPoint = value;
			}
		}
		/// <summary>接続オブジェクトと一致しているか取得設定用プロパティ</summary>
		public bool IsEqualConnectObject
		{
			get
			{
				return m_bIsEqualConnectObject;
			}
			set
			{
				m_bIsEqualConnectObject	=	value;
			}
		}
		/// <summary>SCObject情報から描画更新中か取得設定用プロパティ</summary>
		protected bool IsUpdateNodeBySCObject
		{
			// Set true at the start of UpdateNodeBySCObject and back to false at its end. There is
			// no try/finally, so an exception inside that method leaves it true.
			get
			{
				return m_bIsUpdateNodeBySCObject;
			}
			set
			{
				m_bIsUpdateNodeBySCObject	=	value;
			}
		}
		/// <summary>ファイルから復元中か取得設定用プロパティ</summary>
		protected bool IsReLoad
		{
			// Read by SetLabelString to decide whether the label offset saved in the cable should
			// be restored.
			get
			{
				return m_bIsReLoad;
			}
			set
			{
				m_bIsReLoad	=	value;
			}
		}
		#endregion

		#region Function
		#region コンストラクタ
		/// <summary>
		/// インスタンス生成
		/// </summary>
		public BasePartsBranchLine()
		{}

		/// <summary>
		/// シャローコピー
		/// </summary>
		/// <param name="src"></param>
		public BasePartsBranchLine(BasePartsBranchLine src) : base(src)
		{}

		/// <summary>
		/// Deserialization constructor; it hands everything to the base class and reads no values
		/// of its own.
		/// </summary>
		protected BasePartsBranchLine(SerializationInfo info, StreamingContext context) : base(info,context)
		{}		
		#endregion

		/// <summary>
		/// 線の色を取得
		/// </summary>
		/// <returns>線の色</returns>
		protected abstract ColorInfo GetLineColor();

		/// <summary>
		/// 図形アイテムの初期化
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			// The base initialization runs before the type checks, so the base class sees the node
			// even when the checks below then throw.
			base.InitializeNode(isReLoad);
			// Both conditions must hold: the shape is a connector and the data object is a network
			// cable. Otherwise InvalidOperationException is thrown before any styling or
			// reconnection happens.
			if(false == this.ShapeNode is Syncfusion.Windows.Forms.Diagram.ConnectorBase ||
				false == this.PartsAttributes.GetObject() is SCNetworkCable	)
			{
				throw new InvalidOperationException();
			}
			// 図形アイテムの設定 - 始まり
			((Syncfusion.Windows.Forms.Diagram.Node)this.ShapeNode).EditStyle.AllowRotate = true;
			// RestoreBranchLine branches on isReLoad. A new line is styled and its cable rebuilt
			// from the diagram via RecoverySCObject. A reloaded line is reconnected from cable
			// data via UpdateNodeBySCObject.
			this.RestoreBranchLine(isReLoad);
			// When the shape carries a paired label, its font size is fixed at 9 here, after
			// restoration, whatever size the label had before.
			if((this.ShapeNode is IBasePartsShapeIF) &&
				((IBasePartsShapeIF)this.ShapeNode).Pair != null)
			{
				((BaseText)((IBasePartsShapeIF)this.ShapeNode).Pair).FontStyle.Size = 9;
			}

			((this.ShapeNode as IBaseShapeIF).BizService).PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;

			// 図形アイテムの設定 - 終わり
		}

		/// <summary>
		/// ラベルに表示する名称の生成
		/// </summary>
		/// <returns>[ラベル名称 \n)オブジェクトID]</returns>
		public string CreateLabelstring()
		{
			// Returns an empty string for a cable with no network type, and in that case
			// LabelString is left unchanged.
			var sbName = new System.Text.StringBuilder();
			// For a cable named "LAN" the object name is stored into LabelString on its own, while
			// the returned text also has GetObjectID appended. The two results therefore differ by
			// the ID suffix.
			if(NetworkType.ENONETWORKTYPE == ((SCNetworkCable)this.PartsAttributes.GetObject()).NetworkType)
			{
				return sbName.ToString();
			}
			//ラベルに表示する名称の生成
			sbName.Append(this.PartsAttributes.GetObject().ObjectName);
			//ラベルの名称を更新
			this.LabelString	=	sbName.ToString();
			//オブジェクトIDの表示
			sbName.Append(this.GetObjectID());

			// Only the returned value carries the object ID; LabelString keeps just the name.
			return sbName.ToString();
		}

		/// <summary>
		/// 図形アイテムのマウスカーソルに表示するテキストを取得
		/// </summary>
		/// <returns>図形アイテムのマウスカーソルに表示するテキスト</returns>
		public override string GetToolTipHint()
		{
			var sbToolTipHint	=	new System.Text.StringBuilder();

			this.PartsAttributes.GetObject();
			Syncfusion.Windows.Forms.Diagram.ConnectorBase cb	= this.ShapeNode as Syncfusion.Windows.Forms.Diagram.ConnectorBase;
			// The tooltip requires SharedUnitInfo to be a SharedUnitListAllInfo. Any other value,
			// including null, throws NullReferenceException before any text is built.
			if(false == this.PartsAttributes.SharedUnitInfo is SharedUnitListAllInfo)
			{
				throw new NullReferenceException();
			}

			// 個別名称
			sbToolTipHint.Append(MSGResources.IDS_TOOLTIP_CABLETYPENAME);
			sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// When the shape is not a connector, the line-kind section is omitted and only the
			// headers and object name follow.
			if(null != cb)
			{
				PartsMainType PartsMainType = PartsMainType.NONE;
				NetworkType NetworkType = NetworkType.ENONETWORKTYPE;
				// The from end is checked first. The to end is only consulted when the from end is
				// not a NETWORK part, so a network part at the from end wins over one at the to
				// end.
				if(null != cb.FromNode)
				{
					PartsMainType = (cb.FromNode as IBaseShapeIF).BizService.PartsAttributes.ObjectMainType;
					if(PartsMainType.NETWORK == PartsMainType)
					{
						NetworkType = ((SCNetworkBase)(cb.FromNode as IBaseShapeIF).BizService.PartsAttributes.GetObject()).NetworkType;
					}
				}
				// Example: from end is a unit and to end is a NETWORK part of type EETHERNET;
				// PartsMainType becomes NETWORK here and the Ethernet kind line is written below.
				if(null != cb.ToNode && PartsMainType.NETWORK != PartsMainType)
				{
					PartsMainType = (cb.ToNode as IBaseShapeIF).BizService.PartsAttributes.ObjectMainType;
					if(PartsMainType.NETWORK == PartsMainType)
					{
						NetworkType = ((SCNetworkBase)(cb.ToNode as IBaseShapeIF).BizService.PartsAttributes.GetObject()).NetworkType;
					}
				}
				// A network end adds a kind line only for Ethernet, pair cable, CC-Link version 2,
				// or the two CC-Link IE Field types; any other network type adds nothing. A
				// non-network end (or none) adds this part's UnitTypeName instead.
				if(PartsMainType.NETWORK == PartsMainType)
				{
					if(NetworkType.EETHERNET == NetworkType)
					{
						sbToolTipHint.Append(MSGResources.IDS_MAINLINEKIND_ETHERNET);
						sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.PAIR_CABLE == NetworkType)
					{
						sbToolTipHint.Append(MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
						sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.CCLINK_VERSION2 == NetworkType)
					{
						sbToolTipHint.Append(MSGResources.IDS_MAINLINEKIND_CCLINK);
						sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
					else if(NetworkType.CCIEF_GIGA == NetworkType ||
							NetworkType.CCIEF_FAST == NetworkType )
					{
						sbToolTipHint.Append(MSGResources.IDS_MAINLINEKIND_CCIEFIELD);
						sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
					}
				}
				else
				{
					// Also reached when neither end is attached, since PartsMainType then stays
					// NONE.
					sbToolTipHint.Append(this.PartsAttributes.UnitTypeName);
					sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}
			}

			// オブジェクト(部品)名
			sbToolTipHint.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			// Object name plus ID, then a separator and the comment text, forms the second section
			// of the hint.
			sbToolTipHint.Append(this.PartsAttributes.GetObject().ObjectName);
			sbToolTipHint.Append(this.GetObjectID());
			sbToolTipHint.Append(MSGResources.IDS_ALL_PARAGRAPH);
			sbToolTipHint.Append(this.GetToolTipHintComment());

			// The assembled text goes through DeleteEndOfLineParagraph before it is returned.
			return this.DeleteEndOfLineParagraph(sbToolTipHint.ToString());
		}

		/// <summary>
		/// 配色変更
		/// </summary>
		public override void ChangeColor()
		{
			// Recoloring goes through SetLineProperties, which also resets both end decorators to
			// match the new color.
			this.SetLineProperties();
		}

		/// <summary>
		/// オブジェクト情報から描画更新を行う。
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			// Marks the update as data-driven for the whole method; see the reset at the end.
			this.IsUpdateNodeBySCObject = true;
			// Direct cast: InitializeNode has already verified the shape is a ConnectorBase, so
			// this cannot fail after a successful initialization.
			Syncfusion.Windows.Forms.Diagram.ConnectorBase connectorNode = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			// 描画キャンセルの時の対応
			if(connectorNode.Root != null)
			{
				// Both current ends are detached first so that reconnection starts from a line
				// with no attachments. DisconnectNode returns at once for a null end.
				Syncfusion.Windows.Forms.Diagram.Node	nodeFrom	= (Syncfusion.Windows.Forms.Diagram.Node)connectorNode.FromNode;
				Syncfusion.Windows.Forms.Diagram.Node	nodeTo		= (Syncfusion.Windows.Forms.Diagram.Node)connectorNode.ToNode;
				this.DisconnectNode(nodeFrom, connectorNode);
				this.DisconnectNode(nodeTo, connectorNode);

				// The cable's ObjectID1/PointIndex1 describe the tail end and
				// ObjectID2/PointIndex2 the head end, the same pairing RecoverySCObject writes.
				SCNetworkCable scNetworkCable	= (SCNetworkCable)this.PartsAttributes.GetObject();
				if( 0 < scNetworkCable.ObjectID1 ||	// 1個目の接続先が「0」以外
					0 < scNetworkCable.ObjectID2 )	// 2個目の接続先が「0」以外
					// ブランチラインの接続先が存在する場合のみ処理を行う
				{
					Syncfusion.Windows.Forms.Diagram.Node	node		= null;
					IBaseSinglePartsBizService				bizSingle	= null;
					// 1個目、2個目の接続を識別するためのフラグ：接続できたらtrueを設定する
					bool isSetConnectionPoint1	= ((0 < scNetworkCable.ObjectID1) ? false : true);
					bool isSetConnectionPoint2	= ((0 < scNetworkCable.ObjectID2) ? false : true);
				
					// Scans the top-level children of the diagram root. Text nodes are skipped,
					// and groups are searched one level deep for their member shapes.
					for(int i=0; i<=connectorNode.Root.ChildCount-1; i++)
					{
						node = connectorNode.Root.GetChild(i);
						// Textは処理をスキップする
						if(node is BaseText)
						{
							continue;
						}
						// Groupは内部の図形を確認して処理を行う
						else if(node is BaseGroup)
						{
							// The group's members are first copied into a new collection, and that
							// copy is what gets iterated.
							Syncfusion.Windows.Forms.Diagram.CollectionEx nodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
							nodes.AddRange((node as BaseGroup).Nodes);
							foreach(Syncfusion.Windows.Forms.Diagram.Node nd in nodes)
							{
								// Each group member is dereferenced as IBaseShapeIF, so a member
								// that does not implement it raises NullReferenceException here.
								bizSingle = (nd as IBaseShapeIF).BizService;

								// 1個目の接続情報
								if(!isSetConnectionPoint1 &&
										scNetworkCable.ObjectID1 == bizSingle.PartsAttributes.GetObject().ObjectID)
								{
									// TryConnect returns false when no port has the stored tag, so
									// the flag stays false and the search continues. It throws
									// InvalidDataException if the port refuses the end point.
									isSetConnectionPoint1 = this.TryConnect(nd, scNetworkCable.PointIndex1, connectorNode.TailEndPoint);
								}
								// 2個目の接続情報
								else if(!isSetConnectionPoint2 &&
									scNetworkCable.ObjectID2 == bizSingle.PartsAttributes.GetObject().ObjectID)
								{
									isSetConnectionPoint2 = this.TryConnect(nd, scNetworkCable.PointIndex2, connectorNode.HeadEndPoint);
								}
								// 1個目、2個目の接続ができていたらループを抜ける
								if(isSetConnectionPoint1 && isSetConnectionPoint2)
								{
									// Leaves only the group loop; the check after it then leaves
									// the outer loop as well.
									break;
								}
							}
						}
						else
						{
							// Non-text, non-group children are assumed to implement IBaseShapeIF,
							// with the same NullReferenceException risk as for group members.
							bizSingle = (node as IBaseShapeIF).BizService;

							// 1個目の接続情報
							if(!isSetConnectionPoint1 &&
									scNetworkCable.ObjectID1 == bizSingle.PartsAttributes.GetObject().ObjectID)
							{
								isSetConnectionPoint1 = this.TryConnect(node, scNetworkCable.PointIndex1, connectorNode.TailEndPoint);
							}
							// 2個目の接続情報
							else if(!isSetConnectionPoint2 &&
								scNetworkCable.ObjectID2 == bizSingle.PartsAttributes.GetObject().ObjectID)
							{
								isSetConnectionPoint2 = this.TryConnect(node, scNetworkCable.PointIndex2, connectorNode.HeadEndPoint);
							}
						}
						// 1個目、2個目の接続ができていたらループを抜ける
						if(isSetConnectionPoint1 && isSetConnectionPoint2)
						{
							break;
						}
					}

					// After reconnection, the remembered from and to ports are recomputed from the
					// ends that actually attached. This block runs only when at least one stored
					// ID is positive.
					Syncfusion.Windows.Forms.Diagram.Node connectionNodeFrom = connectorNode.FromNode as Syncfusion.Windows.Forms.Diagram.Node;
					Syncfusion.Windows.Forms.Diagram.Node connectionNodeTo = connectorNode.ToNode as Syncfusion.Windows.Forms.Diagram.Node;
					if(connectionNodeFrom != null)
					{
						// The port chosen is the first one whose first connection's container has
						// this connector's ObjectID. Only Connections[0] of each port is compared.
						foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in connectionNodeFrom.Ports)
						{
							if(port.Connections.Count > 0)
							{
								Syncfusion.Windows.Forms.Diagram.Node connectionNode = port.Connections[0].Container;
								if(((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject().ObjectID)
								{
									m_PrevFromConnectionPoint = port;
									break;
								}
							}
						}
					}
					else
					{
						m_PrevFromConnectionPoint = null;
					}

					if(connectionNodeTo != null)
					{
						foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in connectionNodeTo.Ports)
						{
							if(port.Connections.Count > 0)
							{
								Syncfusion.Windows.Forms.Diagram.Node connectionNode = port.Connections[0].Container;
								if(((IBaseShapeIF)connectorNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject().ObjectID)
								{
									m_PrevToConnectionPoint = port;
									break;
								}
							}
						}
					}
					else
					{
						m_PrevToConnectionPoint = null;
					}
				}
				// The stored bend index is reapplied only when the line has a label pair and
				// BasePointIndex is zero or more, so a negative stored value leaves VertexIndex
				// untouched.
				if( (connectorNode is IBasePartsShapeIF) &&
					((IBasePartsShapeIF)connectorNode).Pair != null &&
					0 <= scNetworkCable.BasePointIndex)
				{
					((IBaseConnectorIF)connectorNode).VertexIndex = scNetworkCable.BasePointIndex;
				}
			}

			// Styling is applied even when the connector has no root, so a detached line is still
			// colored.
			this.SetLineProperties();
			this.IsUpdateNodeBySCObject = false;
		}

		/// <summary>
		/// ショートカットメニューデータを取得
		/// </summary>
		/// <param name="menuID">メニューID</param>
		/// <returns>メニューの状態</returns>
		public override MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			MenuStatus menuStatus = MenuStatus.Disable;

			switch(menuID)
			{
				// Changing unit or size is offered only while the line has no attached ends. One
				// attached end is enough to disable both.
				case MenuKind.ChangeUnit :
				case MenuKind.CHANGE_SIZE :
					if(this.GetConnectionNodes().Count == 0)
					{
						menuStatus	= MenuStatus.Enable;
					}
					else
					{
						menuStatus	= MenuStatus.Disable;
					}
					break;
				// Display settings and moving up are disabled for a cable whose network type is
				// ENONETWORKTYPE.
				case MenuKind.DISPLAY_SETTINGS:
				case MenuKind.UP:
					if(NetworkType.ENONETWORKTYPE == ((SCNetworkCable)PartsAttributes.GetObject()).NetworkType )
					{
						menuStatus	= MenuStatus.Disable;
					}
					else
					{
						menuStatus	= MenuStatus.Enable;
					}
					break;
				default:
					// All other menu IDs fall back to the base class decision.
					menuStatus	= base.GetShortCutMenu(menuID);
					break;
			}
			return menuStatus;
		}

		/// <summary>
		///  Nodeが接続点に接続された時、切断された時に呼ばれる
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_ConnectionsChanged(Syncfusion.Windows.Forms.Diagram.CollectionExEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException before anything else is read.
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// Because && binds tighter than ||, this returns when the shape has no root, or when
			// the MoveTool is active and items were removed. Every other case continues into
			// ConnectLineOrderChange.
			if(( null == this.ShapeNode.Root )||
				(((BaseModel)this.ShapeNode.Root).DiagramIF.Controller.ActiveTool is Syncfusion.Windows.Forms.Diagram.MoveTool) &&
				(evtArgs.ChangeType == Syncfusion.Windows.Forms.Diagram.CollectionExChangeType.ItemsRemoved))
			{
				// ファイルから読み込んでいる 
				// ドラッグ　MoveTool
				return;
			}

			// 描画オーダーを制御する
			this.ConnectLineOrderChange(evtArgs);
		}

		/// <summary>
		///  Node内のNodeCollectionが変化したときに呼ばれる
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_VertexChanged(Syncfusion.Windows.Forms.Diagram.VertexChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}
			// 形情報を保存
			SCNetworkCable scNetworkCable	= (SCNetworkCable)this.PartsAttributes.GetObject();
			// The affected node is cast to a connector, so this handler expects to receive only
			// this line's own vertex events.
			Syncfusion.Windows.Forms.Diagram.ConnectorBase connectorObj = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)evtArgs.NodeAffected;
			// Pin point, size, both end locations and the bend points are copied, so the cable
			// reflects the line's shape after every vertex change.
			scNetworkCable.ObjectPoint	= connectorObj.PinPoint;
			scNetworkCable.ObjectSize	= connectorObj.Size;
			scNetworkCable.Point1		= connectorObj.TailEndPoint.Location;
			scNetworkCable.Point2		= connectorObj.HeadEndPoint.Location;
			System.Collections.Generic.List<PointF> lstPassPointConv = new System.Collections.Generic.List<PointF>();
			foreach(Syncfusion.Windows.Forms.Diagram.ControlPoint ctPoint in connectorObj.GetControlPoints())
			{
				// Control points are converted to model coordinates before storing, matching what
				// RecoverySCObject and the other geometry handlers store.
				lstPassPointConv.Add(connectorObj.ConvertToModelCoordinates(ctPoint.Location));
			}
			scNetworkCable.PassPointArray = lstPassPointConv;
			// リンクボーンの折れ線字基準点を保存
			if(connectorObj is IBaseConnectorIF)		// BasePartsBranchLineはIBaseConnectorIFを実装はしていないが念のためチェックしておく
			{
				// VertexIndex is truncated to short to fit BasePointIndex.
				scNetworkCable.BasePointIndex = (short)((IBaseConnectorIF)connectorObj).VertexIndex;
			}
			// 図形アイテムの更新
			if(this.ShapeNode.Root != null)
			{
				((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
			}
			// The base handler runs only after the cable has been updated.
			base.EventSink_VertexChanged(evtArgs);
		}

		// 描画オーダーを変更しようとしている場合に抑止
		public override void EventSink_ZOrderChanging(Syncfusion.Windows.Forms.Diagram.ZOrderChangingEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}
			// 接続点オブジェクト（始点終点が他オブジェクト）と描画オーダー操作変更対象＝同じ、もしくは描画オーダー操作変更対象がTextの場合
			if((evtArgs.NodeAffected == this.ShapeNode && evtArgs.ChangeType != Syncfusion.Windows.Forms.Diagram.ZOrderUpdate.Unmodified) ||
				(evtArgs.NodeAffected is BaseText && evtArgs.ChangeType != Syncfusion.Windows.Forms.Diagram.ZOrderUpdate.Unmodified))
			{
				Syncfusion.Windows.Forms.Diagram.ConnectorBase connectorNode = ((Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode);
				Syncfusion.Windows.Forms.Diagram.Node finidNodeFrom = (Syncfusion.Windows.Forms.Diagram.Node)connectorNode.FromNode;
				Syncfusion.Windows.Forms.Diagram.Node finidNodeTo = (Syncfusion.Windows.Forms.Diagram.Node)connectorNode.ToNode;

				if(finidNodeFrom != null
					|| finidNodeTo != null)
				{
					evtArgs.Cancel = true;	// 抑止
				}
			}
		}
		/// <summary>
		///  GDI DiagramItem のサブクラスでプロパティが変更されている場合呼ばれる
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_PropertyChanged(Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// The base handler runs first; the label and geometry updates below follow it.
			base.EventSink_PropertyChanged(evtArgs);

			// 折れ線の場合
			if(evtArgs.PropertyName == Syncfusion.Windows.Forms.Diagram.DPN.PathPoints)
			{
				// When path points change, the label is moved first and its new offset recorded,
				// so the saved offset follows the path.
				if(this.ShapeNode is IBasePartsShapeIF)
				{
					BaseText txt = ((IBasePartsShapeIF)this.ShapeNode).Pair as BaseText;
					if(txt !=null)
					{
						txt.UpdateLabelPosition(LabelChangeReason.PATH_POINTS_CHANGED);
						SetPinPointOffset(((IBasePartsShapeIF)this.ShapeNode).Offset.ToPointF());
					}
				}

				SCNetworkCable cls
				= this.PartsAttributes.GetObject() as SCNetworkCable;
				Syncfusion.Windows.Forms.Diagram.ConnectorBase objNode
				=	(Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;

				var	pPoints	=	new System.Collections.Generic.List<System.Drawing.PointF>();
				// Only entries that are ControlPoint instances are kept, converted to model
				// coordinates.
				foreach(var obj in objNode.GetControlPoints())
				{
					if((obj) is Syncfusion.Windows.Forms.Diagram.ControlPoint)
					{
						var cPoint = (Syncfusion.Windows.Forms.Diagram.ControlPoint)obj;
						pPoints.Add(objNode.ConvertToModelCoordinates(cPoint.Location));
					}
				}
				// Unlike the vertex and pin-point handlers, this one does not update
				// BasePointIndex.
				cls.PassPointArray =	pPoints;

				cls.ObjectPoint		=	objNode.PinPoint;
				cls.ObjectSize		=	objNode.Size;
				cls.Point1			=	objNode.TailEndPoint.Location;
				cls.Point2			=	objNode.HeadEndPoint.Location;
			}
		}

		/// <summary>
		///  PinPointが変更されている場合呼ばれる
		/// </summary>
		/// <param name="evtArgs"></param>
		public override void EventSink_PinPointChanged(Syncfusion.Windows.Forms.Diagram.PinPointChangedEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// Pin moves of label text are ignored here; only a move of the line itself updates the
			// cable.
			if(!(evtArgs.NodeAffected is BaseText))
			{
				// 形情報を保存
				SCNetworkCable scNetworkCable	= (SCNetworkCable)this.PartsAttributes.GetObject();
				Syncfusion.Windows.Forms.Diagram.ConnectorBase connectorObj = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)evtArgs.NodeAffected;
				// ObjectSize is not written here, since a pin move changes the line's position but
				// not its size.
				scNetworkCable.ObjectPoint	= connectorObj.PinPoint;
				scNetworkCable.Point1		= connectorObj.TailEndPoint.Location;
				scNetworkCable.Point2		= connectorObj.HeadEndPoint.Location;
				System.Collections.Generic.List<PointF> lstPassPointConv = new System.Collections.Generic.List<PointF>();
				foreach(Syncfusion.Windows.Forms.Diagram.ControlPoint ctPoint in connectorObj.GetControlPoints())
				{
					lstPassPointConv.Add(connectorObj.ConvertToModelCoordinates(ctPoint.Location));
				}
				scNetworkCable.PassPointArray = lstPassPointConv;
				// リンクボーンの折れ線字基準点を保存
				if(connectorObj is IBaseConnectorIF)		// BasePartsBranchLineはIBaseConnectorIFを実装はしていないが念のためチェックしておく
				{
					scNetworkCable.BasePointIndex = (short)((IBaseConnectorIF)connectorObj).VertexIndex;
				}
			}
			// The base handler is called for text and line moves alike.
			base.EventSink_PinPointChanged(evtArgs);

		}

		/// <summary>
		/// 接続品のノード集合を生成。但し、自機のノードは含まない
		/// </summary>
		/// <returns>接続品のノード集合</returns>
		public override Syncfusion.Windows.Forms.Diagram.NodeCollection GetConnectionNodes()
		{
			// Yields zero, one or two nodes, from end before to end. GetShortCutMenu uses the
			// count to enable or disable menu items.
			BaseNodeCollection nodes = new BaseNodeCollection();
			Syncfusion.Windows.Forms.Diagram.ConnectorBase line = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeFrom = (Syncfusion.Windows.Forms.Diagram.Node)line.FromNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeTo = (Syncfusion.Windows.Forms.Diagram.Node)line.ToNode;

			if(null != nodeFrom)
			{
				nodes.Add(nodeFrom);
			}
			if(null != nodeTo)
			{
				nodes.Add(nodeTo);
			}
			return nodes;
		}

		/// <summary>
		/// SCObjectをNodeから再作成する
		/// </summary>
		public override void RecoverySCObject()
		{
			// Rebuilds the cable's connection and shape data entirely from the current diagram
			// state; this is the reverse of UpdateNodeBySCObject.
			Syncfusion.Windows.Forms.Diagram.ConnectorBase nodeBranchLine = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			Syncfusion.Windows.Forms.Diagram.Node		nodeFrom		= (Syncfusion.Windows.Forms.Diagram.Node)nodeBranchLine.FromNode;
			Syncfusion.Windows.Forms.Diagram.Node		nodeTo			= (Syncfusion.Windows.Forms.Diagram.Node)nodeBranchLine.ToNode;
			// オブジェクト情報を作りなおす

			SCNetworkCable scNetworkCable = (SCNetworkCable)this.PartsAttributes.GetObject();
			// A missing end writes ID 0 and point index 0, which UpdateNodeBySCObject reads as "no
			// connection" for that end.
			if(null != nodeFrom)
			{
				scNetworkCable.ObjectID1 = ((IBaseShapeIF)nodeFrom).BizService.PartsAttributes.GetObject().ObjectID;
				// GetPointIndex returns the tag of the port the line is attached to, or 0 if none
				// is found.
				scNetworkCable.PointIndex1 = this.GetPointIndex(nodeFrom, nodeBranchLine);
			}
			else
			{
				scNetworkCable.ObjectID1 = 0;
				scNetworkCable.PointIndex1 = 0;
			}

			if(null != nodeTo)
			{
				scNetworkCable.ObjectID2 = ((IBaseShapeIF)nodeTo).BizService.PartsAttributes.GetObject().ObjectID;
				scNetworkCable.PointIndex2 = this.GetPointIndex(nodeTo, nodeBranchLine);
			}
			else
			{
				scNetworkCable.ObjectID2 = 0;
				scNetworkCable.PointIndex2 = 0;
			}

			scNetworkCable.ObjectPoint	= nodeBranchLine.PinPoint;
			scNetworkCable.ObjectSize	= nodeBranchLine.Size;
			// Tail location goes to Point1 and head location to Point2, in line with ID1 (from
			// end) and ID2 (to end).
			scNetworkCable.Point1		= nodeBranchLine.TailEndPoint.Location;
			scNetworkCable.Point2		= nodeBranchLine.HeadEndPoint.Location;
			System.Collections.Generic.List<PointF>  lstPassPointConv = new System.Collections.Generic.List<PointF>();
			foreach(Syncfusion.Windows.Forms.Diagram.ControlPoint ctPoint in nodeBranchLine.GetControlPoints())
			{
				lstPassPointConv.Add(nodeBranchLine.ConvertToModelCoordinates(ctPoint.Location));
			}
			scNetworkCable.PassPointArray = lstPassPointConv;
			// リンクボーンの折れ線字基準点を保存
			if(nodeBranchLine is IBaseConnectorIF)		// BasePartsBranchLineはIBaseConnectorIFを実装はしていないが念のためチェックしておく
			{
				scNetworkCable.BasePointIndex = (short)((IBaseConnectorIF)nodeBranchLine).VertexIndex;
			}

			// The shape is assumed to implement IBasePartsShapeIF; its label offset is saved into
			// the data object.
			IBasePartsShapeIF partsShapeIFObj = this.ShapeNode as IBasePartsShapeIF;
			this.PartsAttributes.GetObject().LabelOffset = partsShapeIFObj.Offset.ToPointF();
		}

		/// <summary>
		///  接続先オブジェクトのオーダーが変更された時に、ブランチラインの描画オーダーを制御する
		/// </summary>
		/// <param name="zOrderUpdate">変更の状態</param>
		public void ConnectLineOrderChange(Syncfusion.Windows.Forms.Diagram.ZOrderUpdate zOrderUpdate)
		{
			// The order is computed only from the current z-orders of the ends and their labels.
			Syncfusion.Windows.Forms.Diagram.ConnectorBase line = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeFrom = (Syncfusion.Windows.Forms.Diagram.Node)line.FromNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeTo = (Syncfusion.Windows.Forms.Diagram.Node)line.ToNode;

			// 端点がない場合
			if(nodeFrom == null
				&& nodeTo == null)
			{
				// A line with no attached ends keeps its position in the stack.
				return;
			}

				// 端点の最大のZオーダーを求める
				int maxZOrder = 0;
				if(nodeFrom != null)
				{
					// For an end inside a group the group's z-order is used, so the line is
					// compared against the whole group and not the member.
					maxZOrder = Math.Max((nodeFrom.Parent is BaseGroup) ? (nodeFrom.Parent as BaseGroup).ZOrder : nodeFrom.ZOrder, maxZOrder);
					// An end's paired label also counts, so the line is never drawn below the
					// label of either end.
					Syncfusion.Windows.Forms.Diagram.Node txt = (nodeFrom is IBasePartsShapeIF) ? (nodeFrom as IBasePartsShapeIF).Pair : null;
					if(txt != null)
					{
						maxZOrder = Math.Max(txt.ZOrder, maxZOrder);
					}
				}
				if(nodeTo != null)
				{
					maxZOrder = Math.Max((nodeTo.Parent is BaseGroup) ? (nodeTo.Parent as BaseGroup).ZOrder : nodeTo.ZOrder, maxZOrder);
					Syncfusion.Windows.Forms.Diagram.Node txt = (nodeTo is IBasePartsShapeIF) ? (nodeTo as IBasePartsShapeIF).Pair : null;
					if(txt != null && txt.ZOrder > maxZOrder)
					{
						maxZOrder = txt.ZOrder;
					}
				}

				// 端点の最大のZオーダーより前にある場合
				if(this.ShapeNode.ZOrder < maxZOrder)
				{
					// 端点の最大のZオーダーに設定
					this.ShapeNode.ZOrder = maxZOrder;
				}

				// 前面にしたのに後ろになる場合があるので、強制的に前面にする
				else
				{
					// 一つ前面に
					if(maxZOrder < this.ShapeNode.Root.ChildCount - 1)
					{
						// Example: ends at most 5, line at 9, root with 12 children gives 6, just
						// above the highest end. A line already above its ends is therefore moved
						// down to one above them. If the maximum is already the last index (11),
						// the line takes 11.
						maxZOrder += 1;
					}
					this.ShapeNode.ZOrder = maxZOrder;
				}

			// The line's own label is reordered to match the final z-order of the line.
			this.SetPairOrder(this.ShapeNode.ZOrder);
		}

		/// <summary>
		///  接続先オブジェクトのオーダーが変更された時に、ブランチラインの描画オーダーを制御する
		/// </summary>
		/// <param name="evtArgs">CollectionExイベント引数</param>
		public void ConnectLineOrderChange(Syncfusion.Windows.Forms.Diagram.CollectionExEventArgs evtArgs)
		{
			if(null == evtArgs)
			{
				// A null argument throws before any state is read.
				throw new ArgumentNullException();
			}
			Syncfusion.Windows.Forms.Diagram.ConnectorBase line = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeFrom = (Syncfusion.Windows.Forms.Diagram.Node)line.FromNode;
			Syncfusion.Windows.Forms.Diagram.Node nodeTo = (Syncfusion.Windows.Forms.Diagram.Node)line.ToNode;

			// 端点がない場合
			if(nodeFrom == null
				&& nodeTo == null)
			{
				return;
			}

			// Insertions and removals leave the order alone; only other change types reorder the
			// line.
			if(evtArgs.ChangeType == Syncfusion.Windows.Forms.Diagram.CollectionExChangeType.ItemInserted)
			{
				// 挿入
				return;
			}
			if(evtArgs.ChangeType == Syncfusion.Windows.Forms.Diagram.CollectionExChangeType.ItemsRemoved)
			{
				// 削除
				return;
			}

			// 端点の最大のZオーダーを求める
			int maxZOrder = 0;

			// Same calculation as the ZOrderUpdate overload, written with explicit comparisons
			// instead of Math.Max.
			if(nodeFrom != null)
			{
				// 最大値より大きい場合
				if(nodeFrom.Parent is BaseGroup)
				{
					if((nodeFrom.Parent as BaseGroup).ZOrder > maxZOrder)
					{
						maxZOrder = (nodeFrom.Parent as BaseGroup).ZOrder;
					}
				}
				// 最大値より大きい場合
				else if(nodeFrom.ZOrder > maxZOrder)
				{
					maxZOrder = nodeFrom.ZOrder;
				}

				Syncfusion.Windows.Forms.Diagram.Node txt = (nodeFrom is IBasePartsShapeIF) ? (nodeFrom as IBasePartsShapeIF).Pair : null;

				// 最大値より大きい場合
				if(txt != null && txt.ZOrder > maxZOrder)
				{
					maxZOrder = txt.ZOrder;
				}
			}

			if(nodeTo != null)
			{
				// 最大値より大きい場合
				if(nodeTo.Parent is BaseGroup)
				{
					if((nodeTo.Parent as BaseGroup).ZOrder > maxZOrder)
					{
						maxZOrder = (nodeTo.Parent as BaseGroup).ZOrder;
					}
				}
				// 最大値より大きい場合
				else if(nodeTo.ZOrder > maxZOrder)
				{
					maxZOrder = nodeTo.ZOrder;
				}

				Syncfusion.Windows.Forms.Diagram.Node txt = (nodeTo is IBasePartsShapeIF) ? (nodeTo as IBasePartsShapeIF).Pair : null;

				// 最大値より大きい場合
				if(txt != null && txt.ZOrder > maxZOrder)
				{
					maxZOrder = txt.ZOrder;
				}
			}
			// 端点の最大のZオーダーより前にある場合
			if(this.ShapeNode.ZOrder < maxZOrder)
			{
				// 端点の最大のZオーダーに設定
				this.ShapeNode.ZOrder = maxZOrder;
			}
			// 前面にしたのに後ろになる場合があるので、強制的に前面にする
			else
			{
				// 一つ前面に
				if(maxZOrder < this.ShapeNode.Root.ChildCount - 1)
				{
					maxZOrder += 1;
				}
				// Example: ends at 3 and 4 with a label at 6, and the line at 6. The else branch
				// makes it 7 when the root has more than 7 children.
				this.ShapeNode.ZOrder = maxZOrder;
			}

			// The label follows the line's final z-order, as in the other overload.
			this.SetPairOrder(this.ShapeNode.ZOrder);
		}

		/// <summary>
		/// 接続品のノード集合を取得
		/// </summary>
		/// <param name="nodeFrom">接続元図形アイテム</param>
		/// <param name="nodeTo">接続先図形アイテム</param>
		/// <returns>true:接続ノードあり、false:なし</returns>
		public bool GetConnectionNodes(out Syncfusion.Windows.Forms.Diagram.Node nodeFrom, out Syncfusion.Windows.Forms.Diagram.Node nodeTo)
		{
			// Both out values are always set to the line's current ends, even when the method
			// returns false.
			nodeFrom = null;
			nodeTo = null;
			bool bRet = false;

			Syncfusion.Windows.Forms.Diagram.ConnectorBase line = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			nodeFrom = (Syncfusion.Windows.Forms.Diagram.Node)line.FromNode;
			nodeTo = (Syncfusion.Windows.Forms.Diagram.Node)line.ToNode;

			// Returns true only when both ends are attached; one attached end gives false.
			if(nodeFrom != null && nodeTo != null)
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// 線に折れ線ついているなら折れ線の基準点からの位置を保存
		/// </summary>
		public override void SetBasePointIndex()
		{
			// The shape is cast to IBaseConnectorIF and its VertexIndex is stored, truncated to
			// short.
			int intBasePointIndex	= ((IBaseConnectorIF)this.ShapeNode).VertexIndex;
			SCNetworkCable scNetworkCable	= (SCNetworkCable)((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject();
			if(null != scNetworkCable)
			{
				scNetworkCable.BasePointIndex = (short)intBasePointIndex;
			}
		}

		/// <summary>
		/// 接続情報の更新
		/// </summary>
		protected virtual void UpdateConnectedInfo()
		{
			// NodeからSCObjectを作りなおす
			RecoverySCObject();

			// RecoverySCObject has already rewritten the cable; the port search below repeats the
			// one in UpdateNodeBySCObject for the current ends.
			Syncfusion.Windows.Forms.Diagram.ConnectorBase connectorBranchObj = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			Syncfusion.Windows.Forms.Diagram.Node connectionNodeFrom = connectorBranchObj.FromNode as Syncfusion.Windows.Forms.Diagram.Node;

			Syncfusion.Windows.Forms.Diagram.Node connectionNodeTo = connectorBranchObj.ToNode as Syncfusion.Windows.Forms.Diagram.Node;
			if(connectionNodeFrom != null)
			{
				// The first port whose first connection belongs to this line's ObjectID becomes
				// the remembered from-side port.
				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in connectionNodeFrom.Ports)
				{
					if(port.Connections.Count > 0)
					{
						Syncfusion.Windows.Forms.Diagram.Node connectionNode = port.Connections[0].Container;
						if(((IBaseShapeIF)connectorBranchObj).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject().ObjectID)
						{
							m_PrevFromConnectionPoint = port;
							break;
						}
					}
				}
			}
			else
			{
				m_PrevFromConnectionPoint = null;
			}

			if(connectionNodeTo != null)
			{
				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in connectionNodeTo.Ports)
				{
					if(port.Connections.Count > 0)
					{
						Syncfusion.Windows.Forms.Diagram.Node connectionNode = port.Connections[0].Container;
						if(((IBaseShapeIF)connectorBranchObj).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject().ObjectID)
						{
							m_PrevToConnectionPoint = port;
							break;
						}
					}
				}
			}
			else
			{
				m_PrevToConnectionPoint = null;
			}

			// 図形アイテムの更新 : 更新して問題ない、プロパティパレットが消えないように。
			if(this.ShapeNode.Root != null)
			{
				((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
			}
		}

		/// <summary>
		/// ポインタ位置取得
		/// </summary>
		/// <param name="nodeConnect">接続対象の図形アイテム</param>
		/// <param name="nodeBranch">分岐線の図形アイテム</param>
		/// <returns>ポインタ位置</returns>
		private short GetPointIndex(Syncfusion.Windows.Forms.Diagram.Node nodeConnect, Syncfusion.Windows.Forms.Diagram.Node nodeBranch)
		{
			// Returns the Tag of the first port that has a connection whose container is the
			// branch line. The result is 0 when nodeConnect is null or no port matches.
			short iRet = 0;

			if(nodeConnect != null)
			{
				for(int i=0; i<=nodeConnect.Ports.Count-1; i++)
				{
					for(int j=0; j<=nodeConnect.Ports[i].Connections.Count-1; j++)
					{
						if(nodeConnect.Ports[i].Connections[j].Container == nodeBranch)
						{
							// Tag is unboxed directly to short, so a port whose Tag is not a boxed
							// short throws InvalidCastException.
							iRet = (short)nodeConnect.Ports[i].Tag;
							return iRet;
						}
					}
				}
			}
			return iRet;
		}

		/// <summary>
		/// 接続試行
		/// </summary>
		/// <param name="node">図形アイテム</param>
		/// <param name="pointIndex">ポインタ位置</param>
		/// <param name="connectorEndPoint">図形アイテム端の端点</param>
		/// <returns>true:接続できた、false:できなかった</returns>
		private bool TryConnect(Syncfusion.Windows.Forms.Diagram.Node node, short pointIndex, Syncfusion.Windows.Forms.Diagram.EndPoint connectorEndPoint)
		{
			// Looks up the port by its Tag, the same value GetPointIndex writes into PointIndex1
			// and PointIndex2.
			bool	isConnect		= false;
			Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPoint	= null;

			for(int i=0; i<node.Ports.Count; i++)
			{
				if(pointIndex == (short)node.Ports[i].Tag)
				{
					connectionPoint = node.Ports[i];
					break;
				}
			}

			// 接続ポートが取れなかった場合は、ここで終了
			if(connectionPoint == null)
			{
				// No port with the tag yields false without an exception, so the caller keeps
				// searching other nodes.
				return isConnect;
			}

			// 接続試行に失敗したらExceptionを発行する
			if(!connectionPoint.TryConnect(connectorEndPoint))
			{
				// A port that exists but refuses the connection is treated as corrupt data and
				// throws InvalidDataException.
				throw new InvalidDataException();
			}

			isConnect = true;
			return isConnect;
		}

		/// <summary>
		/// 図形間接続の切断
		/// </summary>
		/// <param name="node">接続の切断の対象とする図形アイテム</param>
		/// <param name="nodeBranchLine">分岐線</param>
		protected void DisconnectNode(Syncfusion.Windows.Forms.Diagram.Node node, Syncfusion.Windows.Forms.Diagram.ConnectorBase nodeBranchLine)
		{
			// A null node or null line makes this a no-op.
			if(node == null)
			{
				return;
			}
			if(nodeBranchLine == null)
			{
				return;
			}

			// The head end is checked first. If the node holds both ends of the line, one call
			// detaches only the head.
			if(node.Ports.Contains(nodeBranchLine.HeadEndPoint.Port))
			{
				node.Ports[node.Ports.IndexOf(nodeBranchLine.HeadEndPoint.Port)].Disconnect(nodeBranchLine.HeadEndPoint);
			}
			else if(node.Ports.Contains(nodeBranchLine.TailEndPoint.Port))
			{
				node.Ports[node.Ports.IndexOf(nodeBranchLine.TailEndPoint.Port)].Disconnect(nodeBranchLine.TailEndPoint);
			}
		}

		/// <summary>
		/// 線のプロパティを設定
		/// </summary>
		private void SetLineProperties()
		{
			ColorInfo	colorInfo				= null;
			// Both ends attached gives the subclass color from GetLineColor.
			if(this.GetConnectionNodes(out var nodeFrom, out var nodeTo))
			{
				var	mainTypeFrom	=	(nodeFrom as IBaseShapeIF).BizService.PartsAttributes.ObjectMainType;
				var subTypeFrom		=	(nodeFrom as IBaseShapeIF).BizService.PartsAttributes.ObjectSubType;

				var mainTypeTo		=	(nodeTo as IBaseShapeIF).BizService.PartsAttributes.ObjectMainType;
				var subTypeTo		=	(nodeTo as IBaseShapeIF).BizService.PartsAttributes.ObjectSubType;

				colorInfo			=	GetLineColor();
			}
			else
			{
				// With fewer than two ends, bus cables still use their own color and all other
				// lines use the TEMP color.
				if(this is PartsBusCable)
				{
					colorInfo		=	GetLineColor();
				}
				else
				{
					// 一時配線ブランチの配色は黒
					colorInfo		=	PartsAttributes.DataManager.GetColorInfo(ColorIndex.TEMP);
				}
			}
			// The line color is applied before the decorators, and both use the same ColorInfo.
			SetColor(colorInfo);
			// The tail and head decorators are styled separately, each according to whether its
			// own end has a port.
			this.SetDecorator((ShapeNode as Syncfusion.Windows.Forms.Diagram.LineBase).TailDecorator, (ShapeNode as Syncfusion.Windows.Forms.Diagram.ConnectorBase).TailEndPoint.Port, (ShapeNode as IBaseShapeIF).BizService.PartsAttributes.GetObject<SCNetworkCable>().NetworkType, colorInfo);
			this.SetDecorator((ShapeNode as Syncfusion.Windows.Forms.Diagram.LineBase).HeadDecorator, (ShapeNode as Syncfusion.Windows.Forms.Diagram.ConnectorBase).HeadEndPoint.Port, (ShapeNode as IBaseShapeIF).BizService.PartsAttributes.GetObject<SCNetworkCable>().NetworkType, colorInfo);
		}

		/// <summary>
		/// 線の色を設定
		/// </summary>
		/// <param name="color">色</param>
		private void SetColor(ColorInfo color)
		{
			Syncfusion.Windows.Forms.Diagram.ConnectorBase nodeBranch = (Syncfusion.Windows.Forms.Diagram.ConnectorBase)this.ShapeNode;
			// Color and dash style come from the ColorInfo, while the width is fixed at 4 for
			// every branch line.
			nodeBranch.LineStyle.LineColor = color.Color;
			nodeBranch.LineStyle.DashStyle = color.LineStyle;
			nodeBranch.LineStyle.LineWidth = 4f;

			// ラベル付きの場合は、反映する
			if(this.ShapeNode is IBasePartsShapeIF)
			{
				// A BaseText label takes the same color as the line.
				if(((IBasePartsShapeIF)this.ShapeNode).Pair != null &&
				   ((IBasePartsShapeIF)this.ShapeNode).Pair is BaseText)
				{
					((BaseText)((IBasePartsShapeIF)this.ShapeNode).Pair).FontColorStyle.Color = color.Color;
				}
			}
		}

		/// <summary>
		/// ラベルの文字列を設定
		/// </summary>
		/// <param name="labelString">ラベルの文字列</param>
		protected void SetLabelString(string labelString)
		{
			// ラベルに表示する名称の生成
			SCNetworkCable scNetworkCable	= (SCNetworkCable)this.PartsAttributes.GetObject();
			// During reload a saved offset is restored along with BasePointIndex. Negative
			// infinity in either coordinate means "no saved offset" and falls through to default
			// placement.
			if(this.IsReLoad &&
				!float.IsNegativeInfinity(scNetworkCable.LabelOffset.X) &&
				!float.IsNegativeInfinity(scNetworkCable.LabelOffset.Y))
			{
				// The saved PointF offset is turned into a SizeF for SetDisplayName.
				SizeF offset = new SizeF(scNetworkCable.LabelOffset);
				((IBasePartsShapeIF)this.ShapeNode).SetDisplayName(labelString, offset, scNetworkCable.BasePointIndex);
			}
			else
			{
				IBasePartsShapeIF partsShapeIFObj = this.ShapeNode as IBasePartsShapeIF;
				// Default placement is used, and the resulting offset is recorded through
				// SetPinPointOffset.
				partsShapeIFObj.SetDisplayName(labelString);
				SetPinPointOffset(partsShapeIFObj.Offset.ToPointF());
			}

			var unitInfo						=	this.PartsAttributes.DataManager;
			if (null == unitInfo)
			{
				// This check runs after the display name has already been set, so a null
				// DataManager throws with the label already updated.
				throw new NullReferenceException();
			}

			BaseText textObj		= ((this.ShapeNode is IBasePartsShapeIF) ? (this.ShapeNode as IBasePartsShapeIF).Pair : null) as BaseText;
			SCNetworkCable partsObj	= (SCNetworkCable)((IBasePartsShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject();

			// For a cable with no network type the label's visibility is left as it is.
			if(NetworkType.ENONETWORKTYPE == partsObj.NetworkType)
			{
				return;
			}

			if(null != textObj)
			{
				// Otherwise the label is shown only while the data manager's CanUnitDispay is
				// true.
				if(unitInfo.CanUnitDispay)
				{
					textObj.Visible = true;
				}
				else
				{
					textObj.Visible = false;
				}
			}
		}

		/// <summary>
		/// 分岐線の復元
		/// </summary>
		private void RestoreBranchLine(bool isReLoad)
		{
			// ファイルからじゃない場合
			if(false == isReLoad)
			{
				// 線のプロパティを設定
				this.SetLineProperties();

				// 接続情報の更新
				this.UpdateConnectedInfo();
			}
			// ファイルからの場合
			else
			{
				// 図形アイテムの情報を紐付いたSCObjectに更新
				this.UpdateNodeBySCObject();
			}
		}

		/// <summary>
		/// デコレ―ターの配色を設定
		/// </summary>
		/// <param name="decorator">デコレ―ター</param>
		/// <param name="point">ポイント</param>
		/// <param name="eNetType">ネットワークタイプ</param>
		/// <param name="color">色</param>
		private void SetDecorator(Syncfusion.Windows.Forms.Diagram.Decorator decorator, Syncfusion.Windows.Forms.Diagram.ConnectionPoint point, NetworkType eNetType, ColorInfo color)
		{
			// An attached end gets a filled 8x8 circle in the line color. Bus cables always get
			// the circle, even at an unattached end.
			if(point != null || this is PartsBusCable)
			{
				decorator.DecoratorShape = Syncfusion.Windows.Forms.Diagram.DecoratorShape.Circle;
				SizeF pt = Size.Empty;
					pt = new SizeF(8f, 8f);
					decorator.Size = pt;
				decorator.FillStyle.Color = color.Color;
				decorator.LineStyle.LineColor = color.Color;
				decorator.LineStyle.LineWidth = BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
			}
			else
			{
				// An unattached end of any other line shows no decorator shape, but its fill and
				// width are still set.
				decorator.DecoratorShape = Syncfusion.Windows.Forms.Diagram.DecoratorShape.None;
				decorator.FillStyle.Color = BizDefine.AROUNDPORT_DECORATOR_LINE_COLOR;
				decorator.LineStyle.LineWidth = BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
			}
		}

		/// <summary>
		/// 対象IFのポート位置を設定
		/// </summary>
		/// <param name="iIFListPoint">対象IFのポート位置</param>
		protected void SetPropertyIFListPoint(int iIFListPoint)
		{
			// When the cable has no connect-info property this does nothing.
			SCPropertyConnectInfo propertyObj = (SCPropertyConnectInfo)this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTINFO);
			if(propertyObj != null)
			{
				propertyObj.IFListPoint = iIFListPoint;
			}
		}

		/// <summary>
		/// 対象CHのポート位置を設定
		/// </summary>
		/// <param name="iCHListPoint">対象CHのポート位置</param>
		protected void SetPropertyCHListPoint(int iCHListPoint)
		{
			// Mirrors SetPropertyIFListPoint, but for the CH position.
			SCPropertyConnectInfo propertyObj = (SCPropertyConnectInfo)this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTINFO);
			if(propertyObj != null)
			{
				propertyObj.CHListPoint = iCHListPoint;
			}
		}

		/// <summary>
		/// 更新接続オブジェクトID
		/// </summary>
		/// <param name="info">接続情報</param>
		/// <param name="nodeConnect">接続対象の図形アイテム</param>
		protected void UpdateConnectionObjectID(ConnectInfo info, Syncfusion.Windows.Forms.Diagram.Node nodeConnect)
		{
			// A null node throws before the info value is even checked.
			if(nodeConnect == null)
			{
				throw new ArgumentNullException();
			}
			// -1 means no port was found. After the +1 below it becomes 0.
			int iCHListPoint = -1;

			// Only ConnectInfo.CHInfo has any effect; other values return without changes.
			if(info == ConnectInfo.CHInfo)
			{
				BasePartsGOTSeries partsGOT	= (BasePartsGOTSeries)((IBaseShapeIF)nodeConnect).BizService;
				foreach(Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in nodeConnect.Ports)
				{
					if(port.Connections.Count > 0)
					{
						Syncfusion.Windows.Forms.Diagram.Node connectionNode = port.Connections[0].Container;
						if(((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().ObjectID == ((IBaseShapeIF)connectionNode).BizService.PartsAttributes.GetObject().ObjectID)
						{
							// Zero-based port index; the third port gives 2, which is passed on as
							// 3.
							iCHListPoint = nodeConnect.Ports.IndexOf(port);
							break;
						}
					}
				}
				// The connected part receives this line's ObjectID and a one-based port position.
				partsGOT.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, iCHListPoint + 1);
			}
		}

		/// <summary>
		/// ネットワークタイプの対象CH位置を取得
		/// </summary>
		/// <param name="nodeGOT">接続対象の図形アイテム</param>
		/// <param name="connectionPoint">接続点</param>
		/// <param name="iICHListPoint">対象CH位置</param>
		protected void GetCHListPointForNetworkType(Syncfusion.Windows.Forms.Diagram.Node nodeGOT, Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPoint, out int iICHListPoint)
		{
			if(nodeGOT == null || connectionPoint == null)
			{
				throw new ArgumentNullException();
			}
			// Reset before any lookup, so the out value is -1 unless a CH entry matches.
			iICHListPoint = -1;

			SCParameterGOT parameterGOTObj = ((BasePartsGOTSeries)((IBaseShapeIF)nodeGOT).BizService).PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;
			if(parameterGOTObj == null)
			{
				// A connected part with no GOT parameter block throws ArgumentNullException.
				throw new ArgumentNullException();
			}

			for(int i=0; i<parameterGOTObj.CHArray.Count; i++)
			{
				// ConnectPointPos is one-based: port index 1 is matched against a stored position
				// of 2.
				if(parameterGOTObj.CHArray[i].ConnectPointPos == nodeGOT.Ports.IndexOf(connectionPoint) + 1)
				{
					iICHListPoint = i;
					break;
				}
			}
			if(iICHListPoint == -1)
			{
				// No CH entry for the port throws InvalidDataException instead of returning -1.
				throw new InvalidDataException();
			}
		}
		/// <summary>
		/// SCObject情報の復元
		/// </summary>
		/// <param name="recoveryObject">復元用のSCObject</param>
		protected override void Recovery(SCObject recoveryObject)
		{
			// Copies connection fields from a snapshot cable into the live one. ObjectPoint,
			// ObjectSize and the label offset are not copied here.
			SCNetworkCable recoveryNetworkObj	= (SCNetworkCable)recoveryObject;
			SCNetworkCable scNetworkCable		= (SCNetworkCable)this.PartsAttributes.SCObject;
			scNetworkCable.NetworkType		= recoveryNetworkObj.NetworkType;
			scNetworkCable.ObjectID1		= recoveryNetworkObj.ObjectID1;
			scNetworkCable.ObjectID2		= recoveryNetworkObj.ObjectID2;
			scNetworkCable.PointIndex1		= recoveryNetworkObj.PointIndex1;
			scNetworkCable.PointIndex2		= recoveryNetworkObj.PointIndex2;
			scNetworkCable.Point1			= recoveryNetworkObj.Point1;
			scNetworkCable.Point2			= recoveryNetworkObj.Point2;
			// The pass points are cleared and refilled in place, so the live cable keeps its
			// existing list instance.
			scNetworkCable.PassPointArray.Clear();
			foreach(PointF ptAdd in recoveryNetworkObj.PassPointArray)
			{
				scNetworkCable.PassPointArray.Add(ptAdd);
			}
			scNetworkCable.BasePointIndex	= recoveryNetworkObj.BasePointIndex;
			// Connect-info positions are copied only when both the snapshot and the live cable
			// carry that property; otherwise the method stops after the geometry.
			SCPropertyConnectInfo recoveryPropertyObj = recoveryObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTINFO) as SCPropertyConnectInfo;
			if(recoveryPropertyObj == null)
			{
				return;
			}
			SCPropertyConnectInfo propertyObj = scNetworkCable.GetPropertyInfo(PropertyType.EPROPERTYCONNECTINFO) as SCPropertyConnectInfo;
			if(propertyObj == null)
			{
				return;
			}
			propertyObj.CHListPoint			= recoveryPropertyObj.CHListPoint;
			propertyObj.IFListPoint			= recoveryPropertyObj.IFListPoint;
		}

		#endregion
	}
}
