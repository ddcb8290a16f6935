/*
 * Keeps a cable branch line drawn as a diagram connector in step with its SCNetworkCable data
 * object. On load, InitializeNode goes through RestoreBranchLine. A reload re-attaches both ends
 * from the stored object IDs and port tags (UpdateNodeBySCObject). A new line records whatever it
 * is already attached to (UpdateConnectedInfo, then RecoverySCObject). Diagram events copy the
 * connector's geometry back into the cable object and raise the line's z-order above the nodes it
 * joins. The CH/IF helpers work out list points for GOTSeries ends and tell the GOT service which
 * object is attached to which port. The IsUpdateNodeBySCObject flag stops connection events from
 * acting while ends are being re-attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using IInfo = syroBex.Navigator.Config.MSFData;
using IData = syroBex.Navigator.Config.Data;
using IUtil = syroBex.Navigator.Config.Utility;
using IBizIF = syroBex.Navigator.DiagramCommon.BizServices;
using IShapeIF = syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices {

/// <summary />
/// <remarks>派生クラス向け抽象クラスです。</remarks>
[Serializable]
public abstract class AbstractFXVPartsBranchLine: AbstractFXVPartsBizService {

	/// <summary>
	/// When true, RecoverySCObject skips the CH/IF list-point update and only rewrites IDs and
	/// geometry. Nothing in this class sets it; callers use the public property.
	/// </summary>
	private bool m_bIsEqualConnectObject;
	/// <summary>
	/// True only while UpdateNodeBySCObject runs. EventSink_ConnectionsChanged returns at once
	/// while it is set, so detaching and re-attaching the ends during a restore does not trigger
	/// UpdateConnectedInfo or a z-order change.
	/// </summary>
	private bool m_bIsUpdateNodeBySCObject;
	/// <summary>
	/// Copied from InitializeNode's argument. SetLabelString reads it to decide whether the saved
	/// label offset is applied or the shape places the label itself.
	/// </summary>
	private bool m_bIsReLoad;
	private IShapeIF.BaseOrthogonalConnector m_ConnectorNode;
	/// <summary>
	/// Holds the port on the From node whose first connection belongs to an object with this line's
	/// ObjectID. It is null when that end is free. UpdateConnectedInfo and UpdateNodeBySCObject
	/// refresh it, and UpdateConnectionObjectIDForConnectionInfo reads it to find the previously
	/// attached GOT.
	/// </summary>
	private ConnectionPoint m_PrevFromConnectionPoint;
	/// <summary>
	/// Same rule as the From-side field, applied to the To node's ports.
	/// </summary>
	private ConnectionPoint m_PrevToConnectionPoint;
	/// <summary>
	/// This field and the three below are only assigned through their public properties. When any
	/// of the four is non-null, OneSideUpdateSCPropertyInfo uses them instead of scanning the live
	/// ports.
	/// </summary>
	private ConnectionPoint m_PrevHeadConnectionPoint;
	private ConnectionPoint m_PrevTailConnectionPoint;
	private ConnectionPoint m_NextHeadConnectionPoint;
	private ConnectionPoint m_NextTailConnectionPoint;

	/// <summary />
	/// <remarks>コネクタノード</remarks>
	public IShapeIF.BaseOrthogonalConnector ConnectorNode
	{
		get { return m_ConnectorNode; }
		set { m_ConnectorNode = value; }
	}

	/// <summary />
	/// <remarks>直前のFrom側接続ポイント</remarks>
	public ConnectionPoint PrevFromConnectionPoint
	{
		get { return m_PrevFromConnectionPoint; }
		set { m_PrevFromConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>直前のTo側接続ポイント</remarks>
	public ConnectionPoint PrevToConnectionPoint
	{
		get { return m_PrevToConnectionPoint; }
		set { m_PrevToConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>直前のHead側接続ポイント</remarks>
	public ConnectionPoint PrevHeadConnectionPoint
	{
		get { return m_PrevHeadConnectionPoint; }
		set { m_PrevHeadConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>直前のTail側接続ポイント</remarks>
	public ConnectionPoint PrevTailConnectionPoint
	{
		get { return m_PrevTailConnectionPoint; }
		set { m_PrevTailConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>次のHead側接続ポイント</remarks>
	public ConnectionPoint NextHeadConnectionPoint
	{
		get { return m_NextHeadConnectionPoint; }
		set { m_NextHeadConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>次のTail側接続ポイント</remarks>
	public ConnectionPoint NextTailConnectionPoint
	{
		get { return m_NextTailConnectionPoint; }
		set { m_NextTailConnectionPoint = value; }
	}

	/// <summary />
	/// <remarks>接続先が同一オブジェクトかどうか</remarks>
	public bool IsEqualConnectObject
	{
		get { return m_bIsEqualConnectObject; }
		set { m_bIsEqualConnectObject = value; }
	}

	/// <summary />
	/// <remarks>SCオブジェクト情報から線分を復元中かどうか</remarks>
	protected bool IsUpdateNodeBySCObject
	{
		get { return m_bIsUpdateNodeBySCObject; }
		set { m_bIsUpdateNodeBySCObject = value; }
	}

	/// <summary />
	/// <remarks>設計値読み込み中かどうか</remarks>
	protected bool IsReLoad
	{
		get { return m_bIsReLoad; }
		set { m_bIsReLoad = value; }
	}

/// <summary />
/// <remarks>派生クラス向け抽象クラスです。</remarks>
public AbstractFXVPartsBranchLine() {}

/// <summary />
/// <remarks>派生クラス向け抽象クラスです。</remarks>
/// <param name="src" />
public AbstractFXVPartsBranchLine(AbstractFXVPartsBranchLine src): base(src) {}
/// <summary />
/// <returns />
/// <remarks>派生クラス用の抽象メソッドです。</remarks>
protected abstract IData.ColorInfo GetLineColor();
	

	/// <summary />
	/// <remarks>
	/// 設計値読み込み時に、分岐線を取得する処理
	/// </remarks>
	/// <param name="isReLoad"></param>
	public override void InitializeNode(bool isReLoad)
	{
		// Set before the base call and before RestoreBranchLine, because SetLabelString, which
		// RestoreBranchLine reaches, reads this flag.
		IsReLoad = isReLoad; 
		base.InitializeNode(isReLoad);

		// Precondition: the shape must be a connector and the data object an SCNetworkCable. The
		// unchecked casts further down in this class rely on both.
		if (!(ShapeNode is ConnectorBase) || !(this.PartsAttributes.GetObject() is IInfo.SCNetworkCable))
		{
			throw new InvalidOperationException();
		}
		// Allows the label vertex to rotate with the line.
		this.ShapeNode.EditStyle.AllowRotate = true;
		//ラベルの色設定が安定しないので、Diagram Load中にここで属性を元に設定するようにした
		this.RestoreBranchLine(isReLoad);
		// The label font is sized after RestoreBranchLine, which may have just positioned the
		// label through SetDisplayName.
		if (this.ShapeNode is IShapeIF.IBasePartsShapeIF && (this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair != null)
		{
			((this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair as IShapeIF.BaseText).FontStyle.Size = 9;
		}

		((this.ShapeNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject() as IInfo.SCNetworkCable).DrawOrder = this.ShapeNode.ZOrder;
		// Refreshes the label again so it shows the object name followed by the object ID text.
		string labelString = this.CreateLabelstring();
		SetLabelString(labelString);
	}

	/// <summary>
	/// Builds the label in two stages. The LabelString property receives only the object name,
	/// while the returned value is the name with GetObjectID's text appended and no separator. For
	/// example, name "N" and ID text "T" give LabelString "N" and a return value of "NT".
	/// </summary>
	public string CreateLabelstring()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();

		string objectName = this.PartsAttributes.GetObject().ObjectName;

		sb.Append(objectName);
		this.LabelString = sb.ToString();

		string strObjectId = this.GetObjectID();
		sb.Append(strObjectId);

		return sb.ToString();
	}



	/// <summary />
	/// <returns />
	/// <remarks>
	/// ツールヒントのテキストを取得します
	/// </remarks>
	public override string GetToolTipHint() 
	{
		// The tooltip is built line by line: a fixed cable-type caption, then either the network
		// kind or this line's unit type name, then the object name and comment.
		// DeleteEndOfLineParagraph removes the final line break.
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		IInfo.SCObject objInfo = this.PartsAttributes.GetObject();
		ConnectorBase conectorShape = ShapeNode as ConnectorBase;

		sb.Append(IData.MSGResources.IDS_TOOLTIP_CABLETYPENAME);
		sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);

		// If the shape is not a ConnectorBase, only the caption, name and comment appear.
		if (conectorShape != null)
		{
			// Both stay Empty when neither end is attached, which sends control to the unit-type
			// branch below.
			IInfo.ObjectType objConnType = IInfo.ObjectType.Empty;
			IInfo.NetworkType networkType = IInfo.NetworkType.Empty;
			string strUnitTypeName = string.Empty;

			// The From end is read first. The To end is consulted only when From is not a Net, so
			// a Net at the From end decides the network kind. Example: From is a unit and To is a
			// Net of type ECC_LINK, so objConnType becomes Net and the CC-Link line is added.
			if (conectorShape.FromNode != null)
			{
				objConnType = (conectorShape.FromNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.SCObject.ObjectType;

				if (IInfo.ObjectType.Net == objConnType)
				{
					networkType = ((conectorShape.FromNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject() as IInfo.SCNetworkBase).NetworkType;
				}
			}

			if (conectorShape.ToNode != null && IInfo.ObjectType.Net != objConnType)
			{
				objConnType = (conectorShape.ToNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.SCObject.ObjectType;
				
				if (IInfo.ObjectType.Net == objConnType)
				{
					networkType = ((conectorShape.ToNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject() as IInfo.SCNetworkBase).NetworkType;
				}
			}
			
			// Only the four network types below add a line. Any other NetworkType on a Net end
			// adds nothing.
			if (IInfo.ObjectType.Net == objConnType)
			{
				if (IInfo.NetworkType.EETHERNET == networkType)
				{
					sb.Append(IData.MSGResources.IDS_MAINLINEKIND_ETHERNET);
					sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);
				}
				else if (IInfo.NetworkType.SerialCable == networkType)
				{
					sb.Append(IData.MSGResources.IDS_MAINLINEKIND_SERIAL_CABLE);
					sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);
				}
				else if (IInfo.NetworkType.ECC_LINK == networkType)
				{
					sb.Append(IData.MSGResources.IDS_MAINLINEKIND_CCLINK);
					sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);
				}
				else if (IInfo.NetworkType.ECC_IE_FIELD == networkType)
				{
					sb.Append(IData.MSGResources.IDS_MAINLINEKIND_CCIEFIELD);
					sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);
				}
			}
			else
			{
				// The unit type name comes from this line's own attributes, not from the connected
				// node.
				strUnitTypeName = this.PartsAttributes.UnitTypeName;
				sb.Append(strUnitTypeName);
				sb.Append(IData.MSGResources.IDS_ALL_PARAGRAPH);
			}
		}
			
		sb.Append(this.GetToolTipHintObjectName());
		sb.Append(this.GetToolTipHintComment());
		return DeleteEndOfLineParagraph(sb.ToString());
	}

	/// <summary />
	/// <remarks>
	/// 各パーツの色取得してパーツに設定
	/// </remarks>
	public override void ChangeColor()
	{
		// Re-applies the line color, the label color and both end decorators, all taken from the
		// current color info and end ports.
		this.SetLineProperties();
	}

	/// <summary />
	/// <remarks>
	/// SCオブジェクト情報を元に線分を繋げる処理
	/// <para>修正用、接続先が交点だった場合の有無も考慮</para>
	/// <para>SCObjectからFromNode、ToNodeの情報を復元</para>
	/// </remarks>
	public override void UpdateNodeBySCObject()
	{
		// Raised before any end is touched so the connection-change events fired by DisconnectNode
		// and TryConnect are ignored. It is cleared again after SetLineProperties.
		this.IsUpdateNodeBySCObject = true;

		ConnectorBase baseconnector = (ConnectorBase)this.ShapeNode;
		// Re-attachment needs the model's child list. A line outside any model only gets its style
		// and label refreshed.
		if (null != baseconnector.Root)
		{
			//元の接続をはずす 
			Syncfusion.Windows.Forms.Diagram.Node fromNode = (Syncfusion.Windows.Forms.Diagram.Node)baseconnector.FromNode;
			Syncfusion.Windows.Forms.Diagram.Node toNode = (Syncfusion.Windows.Forms.Diagram.Node)baseconnector.ToNode;
			// Both current ends are detached first, so the stored IDs alone decide the new
			// attachments.
			this.DisconnectNode(fromNode, baseconnector);
			this.DisconnectNode(toNode, baseconnector);

			uint nObjectID;
			IInfo.SCNetworkCable objSCNetworkCable = (IInfo.SCNetworkCable)this.PartsAttributes.GetObject();
			// An ObjectID of 0 means that end has no partner. The node search runs only when at
			// least one end has a stored partner.
			if (0 < objSCNetworkCable.ObjectID1 || 0 < objSCNetworkCable.ObjectID2)
			{
				Syncfusion.Windows.Forms.Diagram.Node node = null;
				IBizIF.IBaseSinglePartsBizService service = null;
				// An end whose stored ID is 0 counts as already connected, so the search can stop
				// as soon as the other end is found.
				bool bConnectedObjectID1 = (objSCNetworkCable.ObjectID1 > 0 ? false : true);
				bool bConnectedObjectID2 = (objSCNetworkCable.ObjectID2 > 0 ? false : true);
				Syncfusion.Windows.Forms.Diagram.Node SelShape;
				Syncfusion.Windows.Forms.Diagram.Node SelShape2;
				// Walks the root's top-level children and skips text labels. Members of a group
				// are searched one by one; other nodes are matched directly. ObjectID1 is attached
				// at the Tail end point and ObjectID2 at the Head end point, each through the port
				// whose Tag equals the stored PointIndex.
				for (int i = 0; i <= baseconnector.Root.ChildCount - 1; i++)
				{
					node = baseconnector.Root.GetChild(i);
					if (!(node is IShapeIF.BaseText))
					{
						if (node is IShapeIF.BaseGroup)
						{
							// The group members are copied into a new collection before they are
							// iterated.
							CollectionEx nodes = new NodeCollection();
							nodes.AddRange((node as IShapeIF.BaseGroup).Nodes);
							foreach (Node cNode in nodes)
							{
								service = (cNode as IShapeIF.IBaseShapeIF).BizService;
								// The else-if lets one node satisfy only one end per visit, so
								// when both IDs are equal only ObjectID1 can be connected from
								// that node.
								if (!bConnectedObjectID1 && objSCNetworkCable.ObjectID1 == service.PartsAttributes.GetObject().ObjectID)
								{
									bConnectedObjectID1 = TryConnect(cNode, objSCNetworkCable.PointIndex1, baseconnector.TailEndPoint);
								}
								else if (!bConnectedObjectID2 && objSCNetworkCable.ObjectID2 == service.PartsAttributes.GetObject().ObjectID)
								{
									bConnectedObjectID2 = TryConnect(cNode, objSCNetworkCable.PointIndex2, baseconnector.HeadEndPoint);
								}

								if (bConnectedObjectID1 && bConnectedObjectID2)
								{
									// This only leaves the loop over group members. The outer loop
									// continues, but with both flags true nothing more is
									// connected.
									break;
								}
							}
						}
						else
						{
							service = (node as IShapeIF.IBaseShapeIF).BizService;
							if (!bConnectedObjectID1 && objSCNetworkCable.ObjectID1 == service.PartsAttributes.GetObject().ObjectID)
							{
								bConnectedObjectID1 = TryConnect(node, objSCNetworkCable.PointIndex1, baseconnector.TailEndPoint);
							}
							else if (!bConnectedObjectID2 && objSCNetworkCable.ObjectID2 == service.PartsAttributes.GetObject().ObjectID)
							{
								bConnectedObjectID2 = TryConnect(node, objSCNetworkCable.PointIndex2, baseconnector.HeadEndPoint);
							}

							if (bConnectedObjectID1 && bConnectedObjectID2)
							{
								// With both ends found, the scan of root children stops here.
								break;
							}
						}
					}
				}
				// After re-attachment, FromNode and ToNode reflect the restored ends. Each node's
				// ports are scanned for the first one whose first connection has this line's
				// ObjectID, using the same rule as UpdateConnectedInfo.
				SelShape = (Syncfusion.Windows.Forms.Diagram.Node)baseconnector.FromNode;
				SelShape2 = (Syncfusion.Windows.Forms.Diagram.Node)baseconnector.ToNode;
				if (SelShape != null)
				{
					foreach (ConnectionPoint prt in SelShape.Ports)
					{
						if (prt.Connections.Count > 0)
						{
							Node shp = prt.Connections[0].Container;

							// Matching is by ObjectID rather than by reference, so any node
							// carrying the same object ID counts as this line.
							nObjectID = ((IShapeIF.IBaseShapeIF)baseconnector).BizService.PartsAttributes.GetObject().ObjectID;

							if (nObjectID == ((IShapeIF.IBaseShapeIF)shp).BizService.PartsAttributes.GetObject().ObjectID)
							{
								m_PrevFromConnectionPoint = prt;
								break;
							}
						}
					}
				}
				else
				{
					m_PrevFromConnectionPoint = null;
				}
				if (SelShape2 != null)
				{
					foreach (ConnectionPoint prt in SelShape2.Ports)
					{
						if (prt.Connections.Count > 0)
						{
							Node shp = prt.Connections[0].Container;

							nObjectID = ((IShapeIF.IBaseShapeIF)baseconnector).BizService.PartsAttributes.GetObject().ObjectID;

							if (nObjectID == ((IShapeIF.IBaseShapeIF)shp).BizService.PartsAttributes.GetObject().ObjectID)
							{
								m_PrevToConnectionPoint = prt;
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
			// Restores the label's base vertex when a label pair exists and the stored index is
			// not negative.
			if (this.ShapeNode is IShapeIF.IBasePartsShapeIF && (this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair != null
				&& objSCNetworkCable.BasePointIndex >= 0)
			{
				(baseconnector as IShapeIF.IBaseConnectorIF).VertexIndex = objSCNetworkCable.BasePointIndex;
			}
		}

		// Decorators depend on whether each end now has a port, so they are redone after
		// re-attachment.
		this.SetLineProperties();

		this.IsUpdateNodeBySCObject = false;
		// The label is built after the flag is cleared, using the restored data.
		string labelString = this.CreateLabelstring();
		SetLabelString(labelString);
	}

	/// <summary />
	/// <param name="menuID" />
	/// <returns />
	/// <remarks>
	/// 分岐線のショートカットメニュー非活性化処理
	/// <para>接続条件メニュー: Source_ModeAtStart()参照</para>　
	/// </remarks>
	public override IInfo.MenuStatus GetShortCutMenu(IUtil.MenuKind menuID)
	{
		// The result is only changed for the two connection-condition menus; every other menu
		// falls through to the base implementation.
		IInfo.MenuStatus ret = IInfo.MenuStatus.Enable;

		switch (menuID)
		{
			//接続条件
			case IUtil.MenuKind.PartsVConnectConditions:
			case IUtil.MenuKind.PartsConnectConditions:
				// GetConnectionNodes returns 0 to 2 nodes. The connection-condition menus are
				// enabled when at least one end is attached.
				int iCount = this.GetConnectionNodes().Count;
				if (0 == iCount)
				{
					ret = IInfo.MenuStatus.Disable;
				}
				else
				{
					ret = IInfo.MenuStatus.Enable;
				}
				break;

			default:
				// All other menu IDs use the base rules.
				ret = base.GetShortCutMenu(menuID);
				break;
		}
		return ret;
	}

	/// <summary />
	/// <param name="evtArgs" />
	/// <remarks>
	/// コレクションクラスにコネクションが変更した際のイベント
	/// <para>繋がれる円柱を呼ぶ」瞬間に線分の番号が大2する</para>
	/// <para>繋がれた円柱を動く時に、線・円柱の番号も変化する</para>
	/// <para>繋がれた円柱を削除する時に「ソースの位置が設定されていません。」エラーが出ます。</para>
	/// </remarks>
	public override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
	{
		// The null check runs before the restore flag check, so null arguments throw even during a
		// restore.
		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}

		//ファイルオープン時は何もしない
		if (this.IsUpdateNodeBySCObject)
		{
			return;
		}

		//ファイルオープン時以外の動作の場合は、接続先情報を更新する
		UpdateConnectedInfo();

		//描画クリア時および分岐線部移動時は以下の処理を行わない 
		if (null == ShapeNode.Root || (((this.ShapeNode.Root) as IShapeIF.BaseModel).DiagramIF.Controller.ActiveTool is MoveTool
			&& CollectionExChangeType.Remove == evtArgs.ChangeType))
		{
			return;
		}

		// The virtual overload ignores Remove and Clear changes, so only additions and other
		// change types reorder the line.
		ConnectLineOrderChange(evtArgs);
	}

	/// <summary />
	/// <param name="evtArgs" />
	/// <remarks>
	/// バーテックスが変更した際のイベント
	/// </remarks>
	public override void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
	{
		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}

		// The same mapping is used in every geometry handler: pin point and size, tail end to
		// Point1, head end to Point2, and control points to PassPointArray.
		IInfo.SCNetworkCable info = (IInfo.SCNetworkCable)this.PartsAttributes.GetObject();
		ConnectorBase shape = (ConnectorBase)evtArgs.NodeAffected;
		info.ObjectPoint = shape.PinPoint;
		info.ObjectSize = shape.Size;
		info.Point1 = shape.TailEndPoint.Location;
		info.Point2 = shape.HeadEndPoint.Location;
		List<PointF> passPoineList = new List<PointF>();
		// Only ControlPoint entries are kept. Each is converted to model coordinates, so the
		// stored path does not depend on the connector's own origin.
		IEnumerator pointMember = shape.GetControlPoints().GetEnumerator();

		while (pointMember.MoveNext())
		{
			if (pointMember.Current is ControlPoint)
			{
				ControlPoint point = (ControlPoint)pointMember.Current;
				passPoineList.Add(shape.ConvertToModelCoordinates(point.Location));
			}
		}

		info.PassPointArray = passPoineList;

		if (shape is IShapeIF.IBaseConnectorIF)
		{
			// The label vertex index is narrowed to short for storage in BasePointIndex.
			info.BasePointIndex = (short)(shape as IShapeIF.IBaseConnectorIF).VertexIndex;
		}

		// The shape is queued in the model's UpdateNodeCollection only when it belongs to a model.
		if(null != this.ShapeNode.Root)
		{
			(this.ShapeNode.Root as IShapeIF.BaseModel).UpdateNodeCollection.Add(this.ShapeNode);
		}

		// The base handler runs after the cable object is updated.
		base.EventSink_VertexChanged(evtArgs);
	}

	/// <summary />
	/// <param name="evtArgs" />
	/// <remarks>
	/// ZOrder変更前イベント
	/// </remarks>
	public override void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
	{
		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}

		// Applies when the affected node is this line, or any text node, and the change type is
		// not During. The event is cancelled when the line has at least one attached end, leaving
		// its order to ConnectLineOrderChange.
		if (this.ShapeNode == (evtArgs as ZOrderChangedEventArgs).NodeAffected && ZOrderUpdate.During != (evtArgs as ZOrderChangedEventArgs).ChangeType
		 || ((evtArgs as ZOrderChangedEventArgs).NodeAffected is IShapeIF.BaseText && ZOrderUpdate.During != (evtArgs as ZOrderChangedEventArgs).ChangeType))
		{
			ConnectorBase shape = (ConnectorBase)this.ShapeNode;
			Node nodeConnect = (Node)shape.FromNode;
			Node nodeBranch = (Node)shape.ToNode;
			
			if (null != nodeConnect || null != nodeBranch)
			{
				evtArgs.Cancel = true;
			}
		}    
	}

	/// <summary />
	/// <param name="evtArgs" />
	/// <remarks>
	/// プロパティ状態が変更された際のイベント
	/// </remarks>
	public override void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
	{
		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}

		// The base handler runs first; the cable-specific work below runs only for path-point
		// changes.
		base.EventSink_PropertyChanged(evtArgs);

		// On a path change the label is moved with the Offset reason and its new offset stored.
		// The geometry is then copied, as in EventSink_VertexChanged, but without updating
		// BasePointIndex and without queuing the shape.
		if (Syncfusion.Windows.Forms.Diagram.DPN.PathPoints == evtArgs.PropertyName)
		{
			if (this.ShapeNode is IShapeIF.IBasePartsShapeIF)
			{
				IShapeIF.BaseText baseText = (this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair as IShapeIF.BaseText;

				if (null != baseText)
				{
					baseText.UpdateLabelPosition(IUtil.LabelChangeReason.Offset);
					SetPinPointOffset((this.ShapeNode as IShapeIF.IBasePartsShapeIF).Offset.ToPointF());
				}
			}

			IInfo.SCNetworkCable info = this.PartsAttributes.GetObject() as IInfo.SCNetworkCable;
			ConnectorBase shape = (ConnectorBase)this.ShapeNode;
			List<PointF> passPoineList = new List<PointF>();
			IEnumerator pointMember = shape.GetControlPoints().GetEnumerator();

			while (pointMember.MoveNext())
			{
				if (pointMember.Current is ControlPoint)
				{
					ControlPoint point = (ControlPoint)pointMember.Current;
					passPoineList.Add(shape.ConvertToModelCoordinates(point.Location));
				}
			}

			info.PassPointArray = passPoineList;
			info.ObjectPoint = shape.PinPoint;
			info.ObjectSize = shape.Size;
			info.Point1 = shape.TailEndPoint.Location;
			info.Point2 = shape.HeadEndPoint.Location;
		}
	}

	/// <summary />
	/// <param name="evtArgs" />
	/// <remarks>
	/// ピンポイントプロパティが変更された際のイベント
	/// </remarks>
	public override void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
	{

		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}

		// Label moves are ignored here. For any other node the cast below requires the affected
		// node to be a connector. Size is not copied in this handler.
		if (!(evtArgs.NodeAffected is IShapeIF.BaseText))
		{
			IInfo.SCNetworkCable info = (IInfo.SCNetworkCable)this.PartsAttributes.GetObject();
			ConnectorBase shape = (ConnectorBase)evtArgs.NodeAffected;
			info.ObjectPoint = shape.PinPoint;
			info.Point1 = shape.TailEndPoint.Location;
			info.Point2 = shape.HeadEndPoint.Location;
			List<PointF> passPoineList = new List<PointF>();
			IEnumerator pointMember = shape.GetControlPoints().GetEnumerator();

			while (pointMember.MoveNext())
			{
				if (pointMember.Current is ControlPoint)
				{
					ControlPoint point = (ControlPoint)pointMember.Current;
					passPoineList.Add(shape.ConvertToModelCoordinates(point.Location));
				}
			}

			info.PassPointArray = passPoineList;

			if (shape is IShapeIF.IBaseConnectorIF)
			{
				info.BasePointIndex = (short)(shape as IShapeIF.IBaseConnectorIF).VertexIndex;
			}
		}
		// The base handler runs whether or not the affected node was a label.
		base.EventSink_PinPointChanged(evtArgs);
	}

	/// <summary />
	/// <returns />
	/// <remarks>
	/// 接続先のノードコレクションを返す
	/// </remarks>
	public override NodeCollection GetConnectionNodes()
	{
		// Holds From before To, and only the non-null ends. If both ends are the same node, it
		// appears twice.
		IShapeIF.BaseNodeCollection collection = new IShapeIF.BaseNodeCollection();
		ConnectorBase connector = (ConnectorBase)this.ShapeNode;
		Node fromnode = (Node)connector.FromNode;
		Node tonode = (Node)connector.ToNode;

		if (null != fromnode)
		{
			collection.Add(fromnode);
		}

		if (null != tonode)
		{
			collection.Add(tonode);
		}

		return collection;
	}


	/// <summary />
	/// <remarks>
	/// SCオブジェクト情報をリカバリ
	/// </remarks>
	public override void RecoverySCObject()
	{
		ConnectorBase connectorBase = (ConnectorBase)this.ShapeNode;
		IInfo.SCNetworkCable info = (this.PartsAttributes.GetObject() as IInfo.SCNetworkCable);
		IShapeIF.IBaseShapeIF fromNode = connectorBase.FromNode as IShapeIF.IBaseShapeIF;
		IShapeIF.IBaseShapeIF toNode = connectorBase.ToNode as IShapeIF.IBaseShapeIF;

        //接続先情報の更原しを行う
        if (!this.IsEqualConnectObject)
		{
			UpdateSCPropertyInfo(connectorBase);
		}

		IInfo.SCNetworkBase network = null;
		// A network service at the To end is checked first, then at the From end, and its
		// NetworkType is copied. With neither, a SerialCable value is kept and any other value is
		// reset to Empty. Example: To is a network whose type is EETHERNET, so the cable becomes
		// EETHERNET.
		if (toNode != null && toNode.BizService is AbstractFXVPartsNetWork)
		{
			network = toNode.BizService.PartsAttributes.GetObject() as IInfo.SCNetworkBase;
			info.NetworkType = network.NetworkType;
		}
		else if (fromNode != null && fromNode.BizService is AbstractFXVPartsNetWork)
		{
			network = fromNode.BizService.PartsAttributes.GetObject() as IInfo.SCNetworkBase;
			info.NetworkType = network.NetworkType;
		}
		//ケーブルタイプを変更しない場合は、接続先をリセット
		else if (info.NetworkType != IInfo.NetworkType.SerialCable)
		{
			info.NetworkType = IInfo.NetworkType.Empty;
		}

		//接続情報を保持
		Syncfusion.Windows.Forms.Diagram.Node from = (Syncfusion.Windows.Forms.Diagram.Node)connectorBase.FromNode;
		Syncfusion.Windows.Forms.Diagram.Node to = (Syncfusion.Windows.Forms.Diagram.Node)connectorBase.ToNode;
		info = (IInfo.SCNetworkCable)this.PartsAttributes.GetObject();
		// The From node fills ObjectID1 and PointIndex1; UpdateNodeBySCObject restores these at
		// the tail end point. A free end is stored as 0, which UpdateNodeBySCObject reads as "no
		// partner".
		if (null != from)
		{
			info.ObjectID1 = (from as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
			// The stored index is the Tag of the port holding this line, not its position in the
			// port list.
			info.PointIndex1 = GetPointIndex(from, connectorBase);
		}
		else
		{
			info.ObjectID1 = 0;
			info.PointIndex1 = 0;
		}

		// The To node fills ObjectID2 and PointIndex2, which are restored at the head end point.
		if (null != to)
		{
			info.ObjectID2 = (to as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject().ObjectID;
			info.PointIndex2 = GetPointIndex(to, connectorBase);
		}
		else
		{
			info.ObjectID2 = 0;
			info.PointIndex2 = 0;
		}

		// Geometry is written with the same mapping as the event handlers.
		info.ObjectPoint = connectorBase.PinPoint;
		info.ObjectSize = connectorBase.Size;
		info.Point1 = connectorBase.TailEndPoint.Location;
		info.Point2 = connectorBase.HeadEndPoint.Location;
		List<PointF> passPoineList = new List<PointF>();
		IEnumerator pointMember = connectorBase.GetControlPoints().GetEnumerator();

		while (pointMember.MoveNext())
		{
			if (pointMember.Current is ControlPoint)
			{
				ControlPoint point = (ControlPoint)pointMember.Current;
				passPoineList.Add(connectorBase.ConvertToModelCoordinates(point.Location));
			}
		}

		info.PassPointArray = passPoineList;

		if (connectorBase is IShapeIF.IBaseConnectorIF)
		{
			info.BasePointIndex = (short)(connectorBase as IShapeIF.IBaseConnectorIF).VertexIndex;
		}

        //ラベルのオフセットの更新
        IShapeIF.IBasePartsShapeIF partsShape = this.ShapeNode as IShapeIF.IBasePartsShapeIF;
		// The label offset is saved so that SetLabelString can restore it on the next reload.
		this.PartsAttributes.GetObject().LabelOffset = partsShape.Offset.ToPointF();
	}

	public void ConnectLineOrderChange(ZOrderUpdate zOrderUpdate)
	{
		ConnectorBase connectorBase = (ConnectorBase)this.ShapeNode;
		// The local named toNode holds FromNode and fromNode holds ToNode. Both ends are handled
		// the same way, so the result does not depend on the naming.
		Node toNode = (Node)connectorBase.FromNode;
		Node fromNode = (Node)connectorBase.ToNode;

		if (null == toNode && null == fromNode)
		{
			return;
		}
		//最大階層を求まる
		int maxOrder = 0;
		if (null != toNode)
		{
			maxOrder = Math.Max(toNode.Parent is IShapeIF.BaseGroup ? (toNode.Parent as IShapeIF.BaseGroup).ZOrder : toNode.ZOrder, maxOrder);

			//ボンディングが設定されたパーツはペアが存在する
			Node toPair = toNode is IShapeIF.IBasePartsShapeIF ? (toNode as IShapeIF.IBasePartsShapeIF).Pair : null;
			if (null != toPair)
			{
				maxOrder = Math.Max(toPair.ZOrder, maxOrder);
			}
		}

		if (null != fromNode)
		{
			maxOrder = Math.Max(fromNode.Parent is IShapeIF.BaseGroup ? (fromNode.Parent as IShapeIF.BaseGroup).ZOrder : fromNode.ZOrder, maxOrder);

			//ボンディングが設定されたパーツはペアが存在する
			Node fromPair = fromNode is IShapeIF.IBasePartsShapeIF ? (fromNode as IShapeIF.IBasePartsShapeIF).Pair : null;
			if (null != fromPair && fromPair.ZOrder > maxOrder)
			{
				maxOrder = fromPair.ZOrder;
			}
		}

		//階層を調整
		if (this.ShapeNode.ZOrder < maxOrder)
		{ 
			this.ShapeNode.ZOrder = maxOrder;
		}
		else
		{
			if (0 <= maxOrder && maxOrder < this.ShapeNode.Root.ChildCount - 1)
			{
				maxOrder++;
			}

			this.ShapeNode.ZOrder = maxOrder;
		}

		// The line's label pair is moved to match the line.
		SetPairOrder(this.ShapeNode.ZOrder);
	}

	public virtual void ConnectLineOrderChange(CollectionExEventArgs evtArgs)
	{
		if (null == evtArgs)
		{
			throw new System.ArgumentNullException();
		}
		ConnectorBase connectorBase = (ConnectorBase)this.ShapeNode;
		Node toNode = (Node)connectorBase.FromNode;
		Node fromNode = (Node)connectorBase.ToNode;

		if (null == toNode && null == fromNode)
		{
			return;
		}

		// Removals and clears leave the order unchanged. Other change types use the same maximum
		// and placement rule as the overload above.
		if (CollectionExChangeType.Remove == evtArgs.ChangeType)
		{
			return;
		}
		else if(CollectionExChangeType.Clear == evtArgs.ChangeType)
		{
			return;
		}
		//最大階層を求まる
		int iMaxOrder = 0;
		// The explicit comparisons give the same result as the Math.Max form in the other
		// overload.
		if (null != toNode)
		{
			if (toNode.Parent is IShapeIF.BaseGroup)
			{
				if ((toNode.Parent as IShapeIF.BaseGroup).ZOrder > iMaxOrder)
				{
					iMaxOrder = (toNode.Parent as IShapeIF.BaseGroup).ZOrder;
				}
			}
			else if (toNode.ZOrder > iMaxOrder)
			{
				iMaxOrder = toNode.ZOrder;
			}

			//ボンディングが設定されたパーツはペアが存在する
			Node toPair = toNode is IShapeIF.IBasePartsShapeIF ? (toNode as IShapeIF.IBasePartsShapeIF).Pair : null;
			if (null != toPair && toPair.ZOrder > iMaxOrder)
			{
				iMaxOrder = toPair.ZOrder;
			}
		}

		if (null != fromNode)
		{
			if (fromNode.Parent is IShapeIF.BaseGroup)
			{
				if ((fromNode.Parent as IShapeIF.BaseGroup).ZOrder > iMaxOrder)
				{
					iMaxOrder = (fromNode.Parent as IShapeIF.BaseGroup).ZOrder;
				}
			}
			else if(fromNode.ZOrder > iMaxOrder)
			{
				iMaxOrder = fromNode.ZOrder;
			}

			//ボンディングが設定されたパーツはペアが存在する
			Node fromPair = fromNode is IShapeIF.IBasePartsShapeIF ? (fromNode as IShapeIF.IBasePartsShapeIF).Pair : null;
			if (null != fromPair && fromPair.ZOrder > iMaxOrder)
			{
				iMaxOrder = fromPair.ZOrder;
			}
		}

		//階層を調整
		if (this.ShapeNode.ZOrder < iMaxOrder)
		{
			this.ShapeNode.ZOrder = iMaxOrder;
		}
		else
		{
			if (0 <= iMaxOrder && iMaxOrder < this.ShapeNode.Root.ChildCount - 1)
			{
				iMaxOrder++;
			}

			this.ShapeNode.ZOrder = iMaxOrder;
		}

		SetPairOrder(this.ShapeNode.ZOrder);
	}

	/// <summary>
	/// Returns true only when both From and To nodes are present.
	/// </summary>
	public bool IsBothConnected()
	{
		bool bLowestConnect = false;
		ConnectorBase connectorBase = (ConnectorBase)this.ShapeNode;
		Node fromNode = (Node)connectorBase.FromNode;
		Node toNode = (Node)connectorBase.ToNode;

		if (null != fromNode && null != toNode)
		{
			bLowestConnect = true;
		}

		return bLowestConnect;
	}

	public override void SetBasePointIndex()
	{
		// Copies the label's current vertex index into BasePointIndex. The index is narrowed to
		// short.
		int index = (this.ShapeNode as IShapeIF.IBaseConnectorIF).VertexIndex;
		IInfo.SCNetworkCable info = (IInfo.SCNetworkCable)(this.ShapeNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject();
		if (null != info)
		{
			info.BasePointIndex = (short)index;
		}
	}

    protected virtual void UpdateConnectedInfo()
    {
        //接続先を保持する
        this.RecoverySCObject();

        ConnectorBase connector = (ConnectorBase)this.ShapeNode;
        Node fromNode = (Node)connector.FromNode;
        Node toNode = (Node)connector.ToNode;

        if (null != fromNode)
        {
            // Finds the first port whose first connection has this line's ObjectID, using the same
            // rule as UpdateNodeBySCObject.
            foreach (ConnectionPoint port in fromNode.Ports)
            {
                if (0 < port.Connections.Count)
                {
                    Node prevNode = port.Connections[0].Container;
                    if (((IShapeIF.IBaseShapeIF)connector).BizService.PartsAttributes.GetObject().ObjectID == ((IShapeIF.IBaseShapeIF)prevNode).BizService.PartsAttributes.GetObject().ObjectID)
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

        if (null != toNode)
        {
            foreach (ConnectionPoint port in toNode.Ports)
            {
                if (0 < port.Connections.Count)
                {
                    Node prevNode = port.Connections[0].Container;

                    uint index = ((IShapeIF.IBaseShapeIF)connector).BizService.PartsAttributes.GetObject().ObjectID;

                    if (index == ((IShapeIF.IBaseShapeIF)prevNode).BizService.PartsAttributes.GetObject().ObjectID)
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

        // The shape is queued for update only when it belongs to a model.
        if (null != this.ShapeNode.Root)
        {
            (this.ShapeNode.Root as IShapeIF.BaseModel).UpdateNodeCollection.Add(this.ShapeNode);
        }

        // The label and colors are redone because the cable data may have changed.
        string labelString = this.CreateLabelstring();
        SetLabelString(labelString);
        ChangeColor();
    }

    /// <summary />
    /// <param name="nodeConnect" />
    /// <param name="nodeBranch" />
    /// <returns />
    /// <remarks>
    /// ポート情報から接続情報のindexを取得する
    /// </remarks>
    protected short GetPointIndex(Syncfusion.Windows.Forms.Diagram.Node nodeConnect, Syncfusion.Windows.Forms.Diagram.Node nodeBranch)
	{
		// Returns the Tag of the first port on nodeConnect that holds a connection whose container
		// is nodeBranch, compared by reference. It returns 0 when either node is null or no port
		// matches.
		short shIndex = 0;

		if (null != nodeConnect && null != nodeBranch)
		{
			for (int i = 0; i <= nodeConnect.Ports.Count - 1; i++)
			{
				for (int connectIndex = 0; connectIndex <= nodeConnect.Ports[i].Connections.Count - 1; connectIndex++)
				{
					if (nodeConnect.Ports[i].Connections[connectIndex].Container == nodeBranch)
					{
						shIndex = (short)nodeConnect.Ports[i].Tag;
						return shIndex;
					}
				}
			}
		}

		return shIndex;
	}

	/// <summary />
	/// <param name="node" />
	/// <param name="pointInfo" />
	/// <param name="connectorEndPoint" />
	/// <returns />
	/// <remarks>
	/// 接続情報を元にパーツ間の線分を繋げる処理を行う
	/// </remarks>
	/// <exception cref="System.IO.InvalidDataException" />
	
	private bool TryConnect(Syncfusion.Windows.Forms.Diagram.Node node, short pointIndex, Syncfusion.Windows.Forms.Diagram.EndPoint connectorEndPoint)
	{
		// Returns false only for a null node. A failed attach throws instead.
		bool ret = false;
		if (null == node)
		{
			return ret;
		}

		ConnectionPoint point = null;
		// The target port is the one whose Tag equals the stored index, matching the tags written
		// by GetPointIndex.
		for (int i=0; i<node.Ports.Count; i++)
		{
			if (pointIndex == (short)node.Ports[i].Tag)
			{
				point = node.Ports[i];
				break;
			}
		}
		// If the port refuses the end point, InvalidDataException ends the restore in
		// UpdateNodeBySCObject.
		if (!point.TryConnect(connectorEndPoint))
		{
			throw new System.IO.InvalidDataException();
		}

		ret = true;
		return ret;
	}

	/// <summary />
	/// <param name="node" />
	/// <param name="nodeBranchLine" />
	/// <remarks>
	/// パーツから線分の接続を外す処理を行う
	/// </remarks>
	protected void DisconnectNode(Syncfusion.Windows.Forms.Diagram.Node node, Syncfusion.Windows.Forms.Diagram.ConnectorBase nodeBranchLine)
	{
		//ポート情報をコネクトではずして、コネクターに持っているポート情報もはずす
		if (null == node)
		{
			return;
		}

		if (null == nodeBranchLine)
		{
			return;
		}

		//HeadEndPointの接続を削除
		if (node.Ports.Contains(nodeBranchLine.HeadEndPoint.Port))
		{
			EndPoint point = nodeBranchLine.HeadEndPoint;
			node.Ports[node.Ports.IndexOf(nodeBranchLine.HeadEndPoint.Port)].Disconnect(point);

			return;
		}
		//TailEndPointの接続を削除
		if (node.Ports.Contains(nodeBranchLine.TailEndPoint.Port))
		{
			EndPoint point = nodeBranchLine.TailEndPoint;
			node.Ports[node.Ports.IndexOf(nodeBranchLine.TailEndPoint.Port)].Disconnect(point);
		}

	}

	/// <summary />
	/// <remarks>
	/// 枝線の設定する処理
	/// </remarks>
	protected void SetLineProperties()
	{
		IData.ColorInfo colorInfo = null;

		// The color comes from the derived class.
		colorInfo = this.GetLineColor();

		SetColor(colorInfo);

		IInfo.SCNetworkCable info = (this.ShapeNode as IShapeIF.IBaseShapeIF).BizService.PartsAttributes.GetObject() as IInfo.SCNetworkCable;

		// Each end's decorator depends on whether that end has a port, so a free end and an
		// attached end look different.
		SetDecorator(((LineBase)this.ShapeNode).TailDecorator, ((ConnectorBase)this.ShapeNode).TailEndPoint.Port, info.NetworkType, colorInfo);
		SetDecorator(((LineBase)this.ShapeNode).HeadDecorator, ((ConnectorBase)this.ShapeNode).HeadEndPoint.Port, info.NetworkType, colorInfo);
	}

	/// <summary />
	/// <param name="color"></param>
	/// <remarks>
	/// 色情報から枝線の色を設定する処理
	/// </remarks>
	protected void SetColor(IData.ColorInfo color)
	{
		ConnectorBase base_connector = (ConnectorBase)this.ShapeNode;
		base_connector.LineStyle.LineColor = color.Color;
		base_connector.LineStyle.DashStyle = color.LineStyle;
		// The width is fixed at 4 whatever the color info holds.
		base_connector.LineStyle.LineWidth = 4;

		// The label text, when present, takes the line color.
		if (this.ShapeNode is IShapeIF.IBasePartsShapeIF && (this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair != null)
		{
			if ((this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair is IShapeIF.BaseText)
			{
				((this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair as IShapeIF.BaseText).FontColorStyle.Color = color.Color;
			}
		}
	}

    /// <summary />
    /// <param name="labelString"></param>
    /// <remarks>
    /// ラベルの文字列を変更する処理
    /// </remarks>
    protected virtual void SetLabelString(string labelString)
	{
        IInfo.SCNetworkCable info = (IInfo.SCNetworkCable)(this.PartsAttributes.GetObject());

		// On reload, a stored offset is applied with BasePointIndex, unless either coordinate is
		// negative infinity, which the code treats as no stored offset. Otherwise the shape places
		// the label and the resulting offset is recorded through SetPinPointOffset.
		if (this.IsReLoad && !float.IsNegativeInfinity(info.LabelOffset.X) && !float.IsNegativeInfinity(info.LabelOffset.Y))
		{
			SizeF offset = new SizeF(info.LabelOffset);
			//ラベルのオフセットが設定済み
			(this.ShapeNode as IShapeIF.IBasePartsShapeIF).SetDisplayName(labelString, offset, info.BasePointIndex);
		}
		else
		{
			IShapeIF.IBasePartsShapeIF partsShape = this.ShapeNode as IShapeIF.IBasePartsShapeIF;
			partsShape.SetDisplayName(labelString);
			SetPinPointOffset(partsShape.Offset.ToPointF());
		}

        //ラベル表示・非表示の設定
        IData.AbstractDataManager dataManager = this.PartsAttributes.DataManager;
        // A missing data manager is reported by throwing NullReferenceException.
        if (null == dataManager)
        {
            throw new NullReferenceException();
        }

        // Label visibility follows the data manager's CanUnitDispay flag; a line without a text
        // pair is not affected.
        IShapeIF.BaseText partsText = ((this.ShapeNode is IShapeIF.IBasePartsShapeIF ? (this.ShapeNode as IShapeIF.IBasePartsShapeIF).Pair : null) as IShapeIF.BaseText);

        if (null != partsText)
        {
            if (dataManager.CanUnitDispay)
            {
                //ラベル表示
                partsText.Visible = true;
            }
            else
            {
                //ラベル非表示
                partsText.Visible = false;
            }
        }
    }

	/// <summary />
	/// <param name="isReLoad" />
	/// <remarks>
	/// 分岐線を繋げて設定する処理
	/// </remarks>
	private void RestoreBranchLine(bool isReLoad)
	{
		// A newly placed line takes its style and then records its current ends. A reloaded line
		// is re-attached from the stored IDs instead.
		if (!isReLoad)
		{
			//線の設定をする
			this.SetLineProperties();
			this.UpdateConnectedInfo();
			return;
		}

		this.UpdateNodeBySCObject();
	}

	/// <summary />
	/// <param name="decorator" />
	/// <param name="point" />
	/// <param name="eNetType" />
	/// <param name="color" />
	/// <remarks>
	/// 枝線の先端の形の設定する処理
	/// </remarks>
	protected void SetDecorator(Syncfusion.Windows.Forms.Diagram.Decorator decorator, Syncfusion.Windows.Forms.Diagram.ConnectionPoint point, IInfo.NetworkType eNetType, IData.ColorInfo color)
	{
		// An attached end gets a filled 8 by 8 circle in the line color. A free end shows no
		// decorator.
		if (point != null)
		{
			decorator.DecoratorShape = DecoratorShape.CircleFilled;
			System.Drawing.SizeF size = System.Drawing.SizeF.Empty;
			size = new System.Drawing.SizeF(8, 8);
			decorator.Size = size;
			decorator.FillStyle.Color = color.Color;
			decorator.LineStyle.LineColor = color.Color;
			decorator.LineStyle.LineWidth = IBizIF.BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
		}
		else
		{
			decorator.DecoratorShape = DecoratorShape.None;
			decorator.FillStyle.Color = IBizIF.BizDefine.AROUNDPORT_DECORATOR_LINE_COLOR;
			decorator.LineStyle.LineWidth = IBizIF.BizDefine.AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL;
		}
	}

	/// <summary />
	/// <param name="iIFListPoint" />
	/// <remarks>
	/// IFリストのポイントを設定する処理
	/// </remarks>
	protected void SetPropertyIFListPoint(int iIFListPoint)
	{
		// The value is written only when the object has Connect property info; otherwise the call
		// does nothing.
		IInfo.SCPropertyConnectInfo connPropertyInfo = (IInfo.SCPropertyConnectInfo)this.PartsAttributes.GetObject().GetPropertyInfo(IInfo.PropertyType.Connect);
		if (null != connPropertyInfo)
		{
			connPropertyInfo.IFListPoint = iIFListPoint;
		}
	}

	/// <summary />
	/// <param name="iCHListPoint" />
	/// <remarks>
	/// CHリストのポイントを設定する処理
	/// </remarks>
	protected void SetPropertyCHListPoint(int iCHListPoint)
	{
		// Same rule as SetPropertyIFListPoint, for the CH list point.
		IInfo.SCPropertyConnectInfo connPropertyInfo = (IInfo.SCPropertyConnectInfo)this.PartsAttributes.GetObject().GetPropertyInfo(IInfo.PropertyType.Connect);
		if (null != connPropertyInfo)
		{
			connPropertyInfo.CHListPoint = iCHListPoint;
		}
	}

	/// <summary />
	/// <param name="info" />
	/// <param name="nodeConnect" />
	/// <remarks>
	/// 接続先GOTの接続オブジェクトIDを更新する処理
	/// </remarks>
	protected void UpdateConnectionObjectID(IBizIF.ConnectInfo info, Syncfusion.Windows.Forms.Diagram.Node nodeConnect)
	{
		if (null == nodeConnect)
		{
			throw new System.ArgumentNullException();
		}

		// Only CHInfo does anything. The GOT node's ports are searched for the first one whose
		// first connection has this line's ObjectID.
		int connectIndex = -1;
		if (IBizIF.ConnectInfo.CHInfo == info)
		{
			FXVPartsGOTSeries got = (FXVPartsGOTSeries)((IShapeIF.IBaseShapeIF)nodeConnect).BizService;
			foreach (ConnectionPoint point in nodeConnect.Ports)
			{
				if (0 < point.Connections.Count)
				{
					Node prevNode = point.Connections[0].Container;
					if (((IShapeIF.IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().ObjectID == ((IShapeIF.IBaseShapeIF)prevNode).BizService.PartsAttributes.GetObject().ObjectID)
					{
						connectIndex = nodeConnect.Ports.IndexOf(point);
						break;
					}
				}
			}
			// The port position is passed one-based. Example: a match at index 2 sends 3, and no
			// match sends -1 + 1 = 0.
			got.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, connectIndex + 1);
		}

	}

	/// <summary />
	/// <param name="nodeGOT" />
	/// <param name="connectionPoint" />
	/// <param name="iICHListPoint"></param>
	/// <returns />
	/// <remarks>
	/// ネットワーク種類のCHリストポイントを取得する処理
	/// </remarks>
	protected void GetCHListPointForNetworkType(Syncfusion.Windows.Forms.Diagram.Node nodeGOT, Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPoint, out int iICHListPoint)
	{
		if (null == nodeGOT || null == connectionPoint)
		{
			throw new System.ArgumentNullException();
		}

		// If the GOT has no THREE parameter, the result stays -1 and no exception is thrown.
		iICHListPoint = -1;
		FXVPartsGOTSeries got = (FXVPartsGOTSeries)((IShapeIF.IBaseShapeIF)nodeGOT).BizService;
		IInfo.SCParameterGOT threeInfo = got.PartsAttributes.GetObject().GetParameterInfo(IInfo.ParameterType.THREE) as IInfo.SCParameterGOT;
		if (null == threeInfo)
		{
			return;
		}

		// Picks the first CH entry whose ConnectPointPos equals the port's one-based position.
		// Example: port index 0 matches ConnectPointPos 1.
		for (int i = 0; i <= threeInfo.CHArray.Count - 1; i++)
		{
			if ((int)threeInfo.CHArray[i].ConnectPointPos == nodeGOT.Ports.IndexOf(connectionPoint) + 1)
			{
				iICHListPoint = i;
				break;
			}
		}

		// A GOT whose CH list has no entry for this port is reported as InvalidDataException.
		if (-1 == iICHListPoint)
		{
			throw new System.IO.InvalidDataException();
		}
	}

	/// <summary />
	/// <param name="recoveryObject" />
	/// <remarks>
	/// 保持しているパーツ情報をリカバリする処理
	/// </remarks>
	protected override void Recovery(IInfo.SCObject recoveryObject)
	{
		if (null == recoveryObject)
		{
			return;
		}

		// Copies the connection fields and the path from a saved cable object into the current
		// one. ObjectPoint, ObjectSize and LabelOffset are not copied.
		IInfo.SCNetworkCable recoveryInfo = (IInfo.SCNetworkCable)recoveryObject;
		IInfo.SCNetworkCable info = (IInfo.SCNetworkCable)this.PartsAttributes.SCObject;

		info.NetworkType = recoveryInfo.NetworkType;
		info.ObjectID1 = recoveryInfo.ObjectID1;
		info.ObjectID2 = recoveryInfo.ObjectID2;
		info.PointIndex1 = recoveryInfo.PointIndex1;
		info.PointIndex2 = recoveryInfo.PointIndex2;
		info.Point1 = recoveryInfo.Point1;
		info.Point2 = recoveryInfo.Point2;
		// The existing list is cleared and refilled, so the current object keeps its own list
		// instance.
		info.PassPointArray.Clear();
		foreach (var point in recoveryInfo.PassPointArray)
		{
			info.PassPointArray.Add(point);
		}

		info.BasePointIndex = recoveryInfo.BasePointIndex;

		// The CH and IF list points are copied only when both objects carry Connect property info.
		IInfo.SCPropertyConnectInfo recoveryProperty = recoveryObject.GetPropertyInfo(IInfo.PropertyType.Connect) as IInfo.SCPropertyConnectInfo;
		if (null == recoveryProperty)
		{
			return;
		}
		IInfo.SCPropertyConnectInfo propertyInfo = info.GetPropertyInfo(IInfo.PropertyType.Connect) as IInfo.SCPropertyConnectInfo;
		if (null == propertyInfo)
		{
			return;
		}
		propertyInfo.CHListPoint = recoveryProperty.CHListPoint;
		propertyInfo.IFListPoint = recoveryProperty.IFListPoint;
	}

	/// <summary />
	/// <returns />
	/// <remarks>
	/// 複製用のクラスを作成する
	/// </remarks>
	public override object Clone()
	{
		return null;
	}

    public override void ChangeProperty()
    {
        // The return value is discarded. The label is set from LabelString, which
        // CreateLabelstring has just set to the object name alone, without the ID text that
        // InitializeNode shows.
        CreateLabelstring();
        SetLabelString(LabelString);
    }

    protected void UpdateConnectionObjectIDForConnectionInfo(IBizIF.ConnectInfo info, Syncfusion.Windows.Forms.Diagram.Node shape)
    {
        FXVPartsGOTSeries got = null;

        // The previous From-end GOT is checked before the previous To-end GOT, and only one of
        // them is cleared.
        if (null != this.PrevFromConnectionPoint && ((IShapeIF.IBaseShapeIF)((AnchoringPrimitive)this.PrevFromConnectionPoint).Container).BizService.PartsAttributes.GetObject().ObjectType == IInfo.ObjectType.GOTSeries)
        {
            got = (FXVPartsGOTSeries)((IShapeIF.IBaseShapeIF)(((AnchoringPrimitive)this.PrevFromConnectionPoint).Container)).BizService;
        }
        else if (null != this.PrevToConnectionPoint && ((IShapeIF.IBaseShapeIF)(((AnchoringPrimitive)this.PrevToConnectionPoint).Container)).BizService.PartsAttributes.GetObject().ObjectType == IInfo.ObjectType.GOTSeries)
        {
            got = (FXVPartsGOTSeries)((IShapeIF.IBaseShapeIF)(((AnchoringPrimitive)this.PrevToConnectionPoint).Container)).BizService;
        }

        if(null != got)
        {
            // The old GOT is told this object is on port 0 first. If the same GOT is passed as
            // shape, the new port number written next replaces it.
            got.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, 0);
        }

        // With a null shape only the old link is cleared.
        if (null != shape)
        {
            this.UpdateConnectionObjectID(info, shape);
        }
    }

    protected void UpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape)
    {
        if (null == shape)
        {
            return;
        }

        IShapeIF.IBaseShapeIF objHead = shape.FromNode as IShapeIF.IBaseShapeIF;
        IShapeIF.IBaseShapeIF objTail = shape.ToNode as IShapeIF.IBaseShapeIF;

        // Both ends attached uses the full update. Every other case, including two free ends, goes
        // through the one-side path.
        if (null != objHead && null != objTail)
        {
            this.BothUpdateSCPropertyInfo(shape, objHead, objTail);
        }
        else
        {
            this.OneSideUpdateSCPropertyInfo(shape, objHead, objTail);
        }
    }

    protected void OneSideUpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape, IShapeIF.IBaseShapeIF objHead, IShapeIF.IBaseShapeIF objTail)
    {
        if (null == shape)
        {
            return;
        }

        ConnectionPoint iFListPoint = null;
        ConnectionPoint cHListPoint = null;
        ConnectionPoint prevToConPoint = null;
        ConnectionPoint prevFromConPoint = null;

        //どちらかが交点の場合
        if (null == this.PrevTailConnectionPoint && null == this.PrevHeadConnectionPoint
            && null == this.NextTailConnectionPoint && null == this.NextHeadConnectionPoint)
        {
            if (null != objTail)
            {
                Node toNode = shape.ToNode as Node;
                foreach (ConnectionPoint port in toNode.Ports)
                {
                    if (0 < port.Connections.Count)
                    {
                        uint objID = ((IShapeIF.IBaseShapeIF)port.Connections[0].Container).BizService.PartsAttributes.GetObject().ObjectID;
                        if (((IShapeIF.IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == objID)
                        {
                            //toNode固有の接続ポート
                            iFListPoint = port;
                        }
                    }
                }

            }

            if (null != objHead)
            {
                Node fromNode = shape.FromNode as Node;
                foreach (ConnectionPoint port in fromNode.Ports)
                {
                    if (0 < port.Connections.Count)
                    {
                        uint objID = ((IShapeIF.IBaseShapeIF)port.Connections[0].Container).BizService.PartsAttributes.GetObject().ObjectID;
                        uint thisID = ((IShapeIF.IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID;
                        if (objID == thisID)
                        {
                            //fromNode固有の接続ポート
                            cHListPoint = port;
                        }
                    }
                }
            }

            prevToConPoint = this.PrevToConnectionPoint;
            prevFromConPoint = this.PrevFromConnectionPoint;

        }
        //Head端Tail端共にノードを使用している場合
        else
        {
            // Otherwise the externally set Next and Prev points are used as they are.
            iFListPoint = this.NextTailConnectionPoint;
            cHListPoint = this.NextHeadConnectionPoint;
            prevToConPoint = this.PrevTailConnectionPoint;
            prevFromConPoint = this.PrevHeadConnectionPoint;
        }

        //片側しか接続していない場合はそちらを接続相手とする
        this.UpdateCHListForSingleConnectCable(iFListPoint, cHListPoint, prevToConPoint, prevFromConPoint);
    }

    protected void BothUpdateSCPropertyInfo(Syncfusion.Windows.Forms.Diagram.ConnectorBase shape, IShapeIF.IBaseShapeIF objHead, IShapeIF.IBaseShapeIF objTail)
    {
        if (null == shape || null == objHead || null == objTail)
        {
            return;
        }

        //伝線情報は、FromNodeとToNodeが交点で無い場合のみ
        //次回、号機変更か伝線情報トラッキングかを判定するために、接続機器変更時の移動先のNodeを控える。
        IInfo.ObjectType objHeadType = objHead.BizService.PartsAttributes.SCObject.ObjectType;
        IInfo.ObjectType objTailType = objTail.BizService.PartsAttributes.SCObject.ObjectType;
        int iCHListPoint = 0;
        int iIFListPoint = 0;
        IBizIF.ConnectInfo updInfo = IBizIF.ConnectInfo.Empty;
        Syncfusion.Windows.Forms.Diagram.Node updNode = null;

        if (IInfo.ObjectType.GOTSeries == objHeadType || IInfo.ObjectType.GOTSeries == objTailType)
        {
            ConnectionPoint  connectionPoint = null;

            // When both ends are GOTs, the From node is used.
            if (IInfo.ObjectType.GOTSeries == objHeadType)
            {
                updNode = shape.FromNode as Syncfusion.Windows.Forms.Diagram.Node;
            }
            else
            {
                updNode = shape.ToNode as Syncfusion.Windows.Forms.Diagram.Node;
            }

            // Picks the first port on the GOT whose first connection has this line's ObjectID.
            foreach (ConnectionPoint port in updNode.Ports)
            {
                if (0 < port.Connections.Count)
                {
                    uint objID = ((IShapeIF.IBaseShapeIF)port.Connections[0].Container).BizService.PartsAttributes.GetObject().ObjectID;
                    if (((IShapeIF.IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID == objID)
                    {
                        connectionPoint = port;
                        break;
                    }
                }
            }

            this.GetCHListPointForNetworkType(updNode, connectionPoint, out iCHListPoint);
            updInfo = IBizIF.ConnectInfo.CHInfo;
        }

        //値を代入
        SetPropertyCHListPoint(iCHListPoint);
        SetPropertyIFListPoint(iIFListPoint);

        this.UpdateConnectionObjectIDForConnectionInfo(updInfo, updNode);
    }

    protected void UpdateCHListForSingleConnectCable(Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointTail, Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointHead, Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointTailPrev, Syncfusion.Windows.Forms.Diagram.ConnectionPoint connectionPointHeadPrev)
    {
        //No.2870-ツール=>その他=>で新規配線時の表示情報の更新
        int ich = 0; int iif = 0;
        //接続機器でなない場合は、機器番号、に-1がセットされる
        //ICHの操作に、機器種類毎のその他=>番号変更で、数値を変更するので、最初は0が入っている。接続機器がない場合は、-1になる。
        //変更する必要はないのD。
        IInfo.ObjectType objHeadType = IInfo.ObjectType.Empty;
        IInfo.ObjectType objTailType = IInfo.ObjectType.Empty;
        // These names do not follow their roles: objTailPrevHeadID holds the current head
        // container's ID and objTailPrevTailID the current tail's, while objHeadPrevTailID and
        // objHeadPrevHeadID hold the previous head and previous tail IDs. 0 means that point was
        // null.
        uint objHeadPrevTailID = 0; uint objHeadPrevHeadID = 0; uint objTailPrevTailID = 0; uint objTailPrevHeadID = 0;
        // This placeholder is always replaced before it is used.
        ConnectionPoint tmpConnectionPoint = new ConnectionPoint();

        //今回情報を保持
        if(null != connectionPointHead)
        {
            objHeadType = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.SCObject.ObjectType;
            objTailPrevHeadID = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointHead).Container).BizService.PartsAttributes.ObjectID;
        }

        if(null != connectionPointTail)
        {
            objTailType = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.SCObject.ObjectType;
            objTailPrevTailID = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointTail).Container).BizService.PartsAttributes.ObjectID;
        }

        //直前情報を保持
        if(null != connectionPointHeadPrev)
        {
            objHeadPrevTailID = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointHeadPrev).Container).BizService.PartsAttributes.ObjectID;
        }

        if (null != connectionPointTailPrev)
        {
            objHeadPrevHeadID = ((IShapeIF.IBaseShapeIF)((Syncfusion.Windows.Forms.Diagram.AnchoringPrimitive)connectionPointTailPrev).Container).BizService.PartsAttributes.ObjectID;
        }

        //どちらか一方が接続機器
        if(IInfo.ObjectType.GOTSeries == objHeadType || IInfo.ObjectType.GOTSeries == objTailType)
        {
            //接続機器を取得
            uint conObjID = ((IInfo.ObjectType.GOTSeries == objTailType) ? objTailPrevTailID : objTailPrevHeadID);

            //伝線情報
            if (conObjID == 0 || conObjID != objHeadPrevTailID && conObjID != objHeadPrevHeadID)
            {
                //CH番号入力決定時
                //CHリスト情報
                //接続機器でな新規作成データの場合は上の情報をクリアしておく
                Node nodeGOT = null;
                // When the head container is a GOT it is preferred over the tail.
                if (IInfo.ObjectType.GOTSeries == objHeadType)
                {
                    tmpConnectionPoint = connectionPointHead;

                    nodeGOT = ((AnchoringPrimitive)connectionPointHead).Container;
                }
                else//対向
                {
                    tmpConnectionPoint = connectionPointTail;

                    nodeGOT = ((AnchoringPrimitive)connectionPointTail).Container;
                }

                // Throws if the GOT's CH list has no entry for this port; see
                // GetCHListPointForNetworkType.
                this.GetCHListPointForNetworkType(nodeGOT, tmpConnectionPoint, out ich);
                this.SetPropertyCHListPoint(ich);
                this.SetPropertyIFListPoint(iif);
                this.UpdateConnectionObjectIDForConnectionInfo(IBizIF.ConnectInfo.CHInfo, nodeGOT);
            }
        }
        else
        {
            //伝線情報
            this.SetPropertyCHListPoint(ich);
            this.SetPropertyIFListPoint(iif);
            this.UpdateConnectionObjectIDForConnectionInfo(IBizIF.ConnectInfo.CHInfo, null);
        }
    }
}

}
