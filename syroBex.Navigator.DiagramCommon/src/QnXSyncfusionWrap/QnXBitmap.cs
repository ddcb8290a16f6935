/*
 * Draws a module as a bitmap node on a Syncfusion diagram, keeps track of the slot it is allocated
 * to, and decides how it is tinted when drawn. Render takes one of two paths. Device blocks get a
 * plain frame and image through DrawGeneral. Every other node first refreshes
 * IsUnAllocateColorDrawing through IsDrawUnAllocateColor, which walks the connections or checks
 * the unit's slot data, then defers to base rendering and finally draws the optional project icon.
 * The DrawBorder and DrawInterior overrides read that flag. CreateConnections builds or rebuilds
 * the ports; SetParameterInfo or SetParameterInfoByOffset then mark which ports accept
 * connections.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using Syncfusion.Windows.Forms.Diagram;

#endregion

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
    /// <summary>
    /// Bitmap node of a module that can be allocated to a slot.
    /// </summary>
    [Serializable]
    public class QnXBitmap : BaseBitmapImage, IBaseConnectableIF
    {
        #region Constants
        /// <summary>
        /// Indexer
        /// </summary>
        protected const string ENTRY_CANALLOCATE = "CanAllocate";

        /// <summary>
        /// Indexer
        /// </summary>
        protected const string ENTRY_OBJECTTYPE = "UserObjectType";

        /// <summary>
        /// Indexer
        /// </summary>
        protected const string ENTRY_COPYPAIRINDEX = "CopyPairIndex";

        /// <summary>
        /// Indexer
        /// </summary>
         protected const string ENTRY_ISMAINNODE = "IsMainNode";

        /// <summary>
        /// Pen width used by DrawGeneral for the outline of device block nodes.
        /// </summary>
        protected const float FRAME_LINE_WIDTH_GENERAL = 2.0f;
        /// <summary>
        /// DrawGeneral skips the frame entirely when the line colour equals this value.
        /// </summary>
        protected Color FRAME_COLOR_TRANSPARENT_GENERAL = Color.Transparent;
        #endregion
        #region define field
        /// <summary>
        /// Exposed through SizeFRefresh; nothing in this class reads or writes it besides the
        /// property and its initializer.
        /// </summary>
        protected SizeF m_SizeFRefresh = SizeF.Empty;
        /// <summary>
        /// Slot this node is allocated to. IsDrawUnAllocateColor and DrawInterior use it as one of
        /// the conditions for the allocated, untinted look.
        /// </summary>
        BaseSlot m_Slot = null;
        /// <summary>
        /// Only nodes with this set are tinted. When it is false, DrawInterior draws the plain
        /// bitmap and IsDrawUnAllocateColor returns false.
        /// </summary>
        bool m_bCanAllocate = false;
        protected bool m_bIsMainNode = true;
        /// <summary>
        /// Written by DrawInterior on every allocatable draw: true after an untinted draw, false
        /// after a highlighted one. IsDrawUnAllocateColor reads it on the next render.
        /// </summary>
        bool m_NormalColor = false;
        /// <summary>
        /// Result of IsDrawUnAllocateColor cached by Render so that DrawBorder and DrawInterior
        /// pick the same highlight for a frame.
        /// </summary>
        bool m_IsUnAllocateColorDrawing = false;
        bool m_NeedlessDrawing = false;
        /// <summary>
        /// Resolved lazily by UpdateObjectType while it holds the enum's zero value.
        /// </summary>
        protected ObjectType m_UserObjectType = ObjectType.AnyObject;
        /// <summary>
        /// A value other than COPY_PAIR_INDEX_DEFAULT on a non-main node makes DrawInterior use the
        /// reserved-slot tint.
        /// </summary>
        protected int m_iCopyPairIndex = ToolDefine.COPY_PAIR_INDEX_DEFAULT;
        protected Node m_nodeLinkNode = null;
        /// <summary>
        /// A non-main node with this flag set is never given the unallocated highlight by
        /// IsDrawUnAllocateColor.
        /// </summary>
        protected bool m_bIsDragEnter = false;
        /// <summary>
        /// Optional icon that Render draws over the node at OffSet, at the icon's own pixel size.
        /// </summary>
        protected Bitmap m_Projecticon = null;
        protected SizeF m_OffSet = SizeF.Empty;

        public bool NeedlessDrawing
        {
            get
            {
                return (m_NeedlessDrawing);
            }
            set
            {
                m_NeedlessDrawing = value;
            }
        }

        public ObjectType UserObjectType
        {
            get
            {
                // Reading the property can change the stored value, because UpdateObjectType fills
                // in the type from the business object while it is still zero.
                UpdateObjectType();
                return (m_UserObjectType);
            }
            set
            {
                m_UserObjectType = value;
            }
        }
        public BaseSlot Slot
        {
            get
            {
                return (m_Slot);
            }
            // Assigning a slot also moves the node onto it through UpdateLocation. Assigning null
            // clears the slot but leaves the node where it is.
            set
            {
                m_Slot = value;
                UpdateLocation(m_Slot);
            }
        }
        public bool CanAllocate
        {
            get
            {
                return (m_bCanAllocate);
            }
            set
            {
                m_bCanAllocate = value;
            }
        }
        public bool NormalColor
        {
            get
            {
                return m_NormalColor;
            }
            set
            {
                m_NormalColor = value;
            }
        }
        public bool IsUnAllocateColorDrawing
        {
            get
            {
                return m_IsUnAllocateColorDrawing;
            }
            set
            {
                m_IsUnAllocateColorDrawing = value;
            }
        }
        public SizeF SizeFRefresh
        {
            get
            {
                return m_SizeFRefresh;
            }
            set
            {
                m_SizeFRefresh = value;
            }
        }

        public Node nodeLinkNode
        {
            get
            {
                return m_nodeLinkNode;
            }
            set
            {
                m_nodeLinkNode = value;
            }
        }
        public bool bIsMainNode
        {
            get
            {
                return m_bIsMainNode;
            }
            set
            {
                m_bIsMainNode = value;
            }
        }
        public bool bIsDragEnter
        {
            get
            {
                return m_bIsDragEnter;
            }
            set
            {
                m_bIsDragEnter = value;
            }
        }
        public int iCopyPairIndex
        {
            get
            {
                return m_iCopyPairIndex;
            }
            set
            {
                m_iCopyPairIndex = value;
            }
        }

        public Bitmap Projecticon
        {
            get { return m_Projecticon; }
            set { m_Projecticon = value; }
        }

        public SizeF OffSet
        {
            get { return m_OffSet; }
            set { m_OffSet = value; }
        }

        #endregion
        #region define method

        #region Constructor


        /// <summary>
        /// Initializes a new instance of the <see cref="QnXBitmap" /> class with the specified bitmap.
        /// </summary>
        /// <param name="srcbitmap">Bitmap image to be assigned to this bitmap node.</param>
        /// <remarks>
        /// <seealso cref="QnXBitmap" /> for usage.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">
        /// bitmap is null reference (Nothing in Visual Basic)
        /// </exception>
        public QnXBitmap(Bitmap srcbitmap)
            : base(srcbitmap)
        {
            if (srcbitmap == null)
            {
                throw new ArgumentNullException();
            }
            // Marks the central port with index 0, the same short-typed tag scheme that
            // CreateConnections uses for the ports it creates.
            base.CentralPort.Tag = (short)0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QnXBitmap" /> class with specified bounds.
        /// </summary>
        /// <param name="rcBounds">Bounds of the bitmap node.</param>
        /// <remarks>
        /// <seealso cref="QnXBitmap" /> for usage.
        /// </remarks>
        public QnXBitmap(RectangleF rcBounds)
            : this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QnXBitmap" /> class as a copy of the specified node.
        /// </summary>		
        /// <param name="src">Source bitmap to be copied to this instance.</param>
        /// <exception cref="System.ArgumentNullException">
        /// src is null reference (Nothing in Visual Basic)
        /// </exception>
        public QnXBitmap(QnXBitmap src)
            : base(src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }
			// These assignments copy references, so the clone shares nodeLinkNode and Projecticon
			// with the source. Slot and SizeFRefresh are not copied and keep their initial values.
			m_bCanAllocate = src.CanAllocate;
			m_IsUnAllocateColorDrawing = src.IsUnAllocateColorDrawing;
			m_NormalColor = src.NormalColor;
			m_NeedlessDrawing = src.NeedlessDrawing;
			// Reading src.UserObjectType runs UpdateObjectType on the source first, so the clone
			// receives the resolved type, not a still-unresolved zero.
			m_UserObjectType = src.UserObjectType;
			m_bIsMainNode = src.bIsMainNode;
            m_bIsDragEnter = src.bIsDragEnter;
			m_nodeLinkNode = src.nodeLinkNode;
			m_iCopyPairIndex = src.iCopyPairIndex;
            m_Projecticon = src.Projecticon;
            m_OffSet = src.OffSet;
        }

        /// <summary>
        /// Constructs an instance of class <see cref="QnXBitmap" /> with 
        /// <see cref="SerializationInfo" /> and <see cref="StreamingContext" />.
        /// </summary>
        /// <param name="info">The serialization data.</param>
        /// <param name="context">The streaming context.</param>
        protected QnXBitmap(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
			// Only the four values written by GetObjectData are restored. Every other field keeps
			// its field initializer, so a deserialized node starts with no slot, no icon and
			// default colour flags.
			m_bCanAllocate = info.GetBoolean(ENTRY_CANALLOCATE);
			m_UserObjectType = (ObjectType)info.GetValue(ENTRY_OBJECTTYPE, typeof(ObjectType));
			m_bIsMainNode = info.GetBoolean(ENTRY_ISMAINNODE);
			m_iCopyPairIndex = info.GetInt32(ENTRY_COPYPAIRINDEX);
		}
        #endregion

        /// <summary>
        /// Clones a new instance of <see cref="QnXBitmap" />.
        /// </summary>
        /// <returns>A new instance of <see cref="QnXBitmap" />
        /// with all the values identical to this node.</returns>
        /// <remarks>
        /// The clone mechanism in Diagram is copies member on a shallow level.
        /// That is, it resets the links and children to point to the new instance rather than cloning them.
        /// </remarks>
        public override object Clone()
        {
            // Goes through the copy constructor, so the clone shares referenced objects (linked
            // node, icon) with this node.
            return new QnXBitmap(this);
        }




        /// <summary>
        /// Direction of the connector lines at the connection point
        /// </summary>
        /// <param name="connectionPoint">Connection point</param>
        /// <returns>Direction of the connector lines</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// A coordinate of the connection point is negative.
        /// </exception>
        public virtual Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Rejects negative coordinates. Any other point gets the fixed Vertical orientation
            // without regard to its position.
            if (connectionPoint.X < 0f || connectionPoint.Y < 0f)
            {
                throw new ArgumentOutOfRangeException();
            }
            return Orientation.Vertical;
        }

        /// <summary>
        /// Port nearest to the point
        /// </summary>
        /// <param name="point">Point</param>
        /// <param name="port">Port nearest to the point</param>
        /// <param name="distanceShortest">Distance from the point to the nearest port</param>
        public virtual void GetPortShortestDistanceToPoint(PointF point, out ConnectionPoint port, out float distanceShortest)
        {
            // Reports that no port was found: null port and the largest float as distance, so a
            // caller comparing distances will prefer any real candidate.
            port = null;
            distanceShortest = float.MaxValue;
        }


        /// <summary>
        /// Decides whether the node is drawn with the unallocated highlight. A true result means
        /// that when it is drawn, DrawBorder and DrawInterior use the highlight colours.
        /// </summary>
        public virtual bool IsDrawUnAllocateColor()
        {
            bool bRet = false;
            // NormalColor was set by the previous untinted draw; a node in that state that is also
            // not attached to a root is left unhighlighted.
            if (NormalColor)
            {
                if (this.Root == null)
                {
                    return bRet;
                }
            }

            // A secondary node that is being dragged over a target stays unhighlighted.
            if (!m_bIsMainNode && m_bIsDragEnter)
            {
                return bRet;
            }

            // Nodes that cannot be allocated fall through and return false.
            if (CanAllocate)
            {
                //If not assigned to a slot, highlight the other Diagram board components
                SCObject objCom = this.BizService.PartsAttributes.GetObject();

                // A fixed object is judged by the power supply it is wired to rather than by its
                // own slot.
                if (objCom != null && objCom.ObjectType == ObjectType.Fix)
                {


                    PathNode pNode = null;
                    List<uint> targetObjectIDs = new List<uint>();
                    List<Node> nConnctedNodes = new List<Node>();
                    // Each end point on this node's ports belongs to a connector. The connector
                    // itself is added first, then the node at its opposite end. Example: if this
                    // node sits at a connector's tail, ENDPOINT_HEAD is passed, so the head-side
                    // node is added.
                    foreach (System.Object obj in this.Ports)
                    {
                        ConnectionPoint port = (ConnectionPoint)obj;
                        foreach (EndPoint endp in port.Connections)
                        {

                            pNode = endp.Container;
                            if (pNode != null)
                            {
                                // Every connected container is cast to IBaseShapeIF and its
                                // business object is read, so each connector and node here has to
                                // provide one.
                                targetObjectIDs.Add(((IBaseShapeIF)pNode).BizService.PartsAttributes.GetObject().ObjectID);
                                nConnctedNodes.Add(pNode);
                                this.GetConnectingNodeFromConnectorEndPoint
                                    ((ConnectorBase)pNode
                                    , endp is TailEndPoint ? ToolDefine.ENDPOINT_HEAD : ToolDefine.ENDPOINT_TAIL
                                    , ref targetObjectIDs
                                    , ref nConnctedNodes);
                            }
                        }

                    }

                    // Only the first power supply found decides the outcome. With none connected,
                    // bRet stays false and the node is not highlighted.
                    foreach (var pNodec in nConnctedNodes)
                    {
                        if (ObjectType.PowerSupply ==
                            ((IBaseShapeIF)pNodec).BizService.PartsAttributes.GetObject().ObjectType)
                        {
                            var Power =
                                ((IBaseShapeIF)pNodec).BizService.PartsAttributes.GetObject();

                            var targetobj = Power as SCUnit;
                            // The power supply counts as settled when it has no error message and
                            // a non-zero base unit ID. Otherwise the fixed node is highlighted.
                            if (string.IsNullOrEmpty(Power.ErrMessage)
                                && targetobj.ObjectIDOfBaseUnit != 0)
                            {
                                bRet = false;
                                break;
                            }
                            else
                            {
                                bRet = true;
                                break;
                            }
                        }
                    }

                    return bRet;

                }

                // For ordinary units the business object is cast straight to SCUnit, so it must be
                // one.
                SCUnit UnitBiz = (SCUnit)this.BizService.PartsAttributes.GetObject();

                // All four conditions must hold for the normal look. Example: slot assigned and
                // SlotNumber 3, but ObjectIDOfBaseUnit 0, gives true, so the node is highlighted.
                if (0 != UnitBiz.ObjectIDOfBaseUnit && m_Slot != null && 0 < UnitBiz.SlotNumber &&
                    string.IsNullOrEmpty(UnitBiz.ErrMessage))
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }

            }
            return (bRet);
        }

        /// <summary>
        /// 从连接port得到对应node
        /// </summary>
        /// <param name="connector">线数据</param>
        /// <param name="atPort">端点</param>
        /// <param name="connectingNodesObjectIDs">连接的Parts的OBJID</param>
        /// <param name="connectingNodeList">该endPointのconmectionsNode</param>
        public void GetConnectingNodeFromConnectorEndPoint(ConnectorBase connector, int atPort, ref List<uint> connectingNodesObjectIDs, ref List<Node> connectingNodeList)
        {
            // Retrieve the node connected to the connector port.
            Node node = null;
            // ENDPOINT_HEAD_AND_TAIL passes both checks, so one call can append two nodes. A null
            // container at an end adds nothing.
            if (atPort == ToolDefine.ENDPOINT_HEAD || atPort == ToolDefine.ENDPOINT_HEAD_AND_TAIL)
            {
                // Each node appended also has its object ID appended at the same time, so the two
                // lists stay in step index for index.
                node = connector.HeadEndPoint.Port.Container;
                // If there is a connected node, add the node object to the container:
                if (node != null)
                {
                    connectingNodesObjectIDs.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID);
                    connectingNodeList.Add(node);
                }
            }
            if (atPort == ToolDefine.ENDPOINT_TAIL || atPort == ToolDefine.ENDPOINT_HEAD_AND_TAIL)
            {
                node = connector.TailEndPoint.Port.Container;
                // If there is a connected node, add the node object to the container:
                if (node != null)
                {
                    connectingNodesObjectIDs.Add(((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID);
                    connectingNodeList.Add(node);
                }
            }
        }

        /// <summary>
        /// Connectionsを作成する
        /// </summary>
        /// <param name="layoutList"></param>
        public virtual void CreateConnections( List<ConnectionPointLayout> layoutList )
        {
            // Builds a fresh port for every layout entry. On the first call it installs them; on
            // later calls it copies their settings onto the existing ports.
            if( null == layoutList )
            {
                throw new ArgumentNullException();
            }

            int iLayoutCount = layoutList.Count;

            ConnectionPointCollection    connectionPointCollection = new ConnectionPointCollection();

            for( int ii = 0; ii < iLayoutCount; ii++ )
            {
                ConnectionPointLayout info = layoutList[ii];

                var    port = new BaseConnectionPoint();
                // Offsets are copied only for Custom positions; other positions ignore them.
                port.Position = info.PositionType;
                if( Position.Custom == info.PositionType )
                {
                    port.OffsetX = info.Offset.Width;
                    port.OffsetY = info.Offset.Height;
                }
                port.ConnectionsLimit = info.ConnectionsLimit;

                port.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                port.LineStyle.LineWidth = 3;
                // ポート枠の幅=0にしてしまうと、それの前のポートも同じ幅になってしまうため、描画がで残ってしまうので、
                // 線幅は設定のままのにしておく

                port.Tag = (short)ii;
                // Per-connection lists are built only when a port takes more than one connection.
                // The layout's ConnectTypeInfo must then have at least ConnectionsLimit entries,
                // because entries 0 through limit-1 are read by index.
                if( 1 < port.ConnectionsLimit )
                {
                    for( int c = 0; c < port.ConnectionsLimit; c++ )
                    {
                        port.ConnectTypeInfo.Add( info.ConnectTypeInfo[c] );
                        port.ConnectColorInfo.Add( ToolDefine.CONNECTION_GROUNDBACK_COLOR );
                        port.ConnectLineColorInfo.Add( ToolDefine.CONNECTION_GROUNDBACK_COLOR );
                    }
                }

                connectionPointCollection.Add( port );
            }


            // Example: a node with 5 ports given 3 layouts has ports 4 and 3 removed and ports 0
            // to 2 overwritten. UpdateConnectionPoint carries over position, offsets, limit and
            // tag, but not the per-connection type and colour lists built above.
            if( 0 >= Ports.Count )
            {
                // 線ポイントの初期化
                Ports.AddRange( connectionPointCollection );
            }
            else
            {
                // 線ポイントの設定値を届く
                UpdateConnectionPoint( connectionPointCollection );
            }
        }


        /// <summary>
        /// コネクタの情報を設定
        /// </summary>
        /// <param name="infoList"></param>
        public virtual void SetParameterInfo( List<ConnectionPointProperty> infoList )
        {
            if( infoList == null )
            {
                throw new ArgumentNullException();
            }

            // When there are more entries than ports, the method returns without touching labels
            // or ports.
            int countInfoList = infoList.Count;
            int iLimitsCount = Ports.Count;
            if( countInfoList > iLimitsCount )
            {
                return;
            }

            // Set the connection line and the connection point of the unit name
            Labels.SetParameterInfo( infoList );

            int iPortsCount = Ports.Count;

            // Port initialization
            for( int ii = 0; ii < iPortsCount; ii++ )
            {
                // Every port is first closed (limit 0), so afterwards only the listed ports accept
                // a connection.
                Ports[ii].ConnectionsLimit = 0;
            }

            // Changing value of port according to parameter
            for( int ii = 0; ii < countInfoList; ii++ )
            {
                // PointIndex counts from 1. Example: PointIndex 2 opens Ports[1], while PointIndex
                // 0 gives -1 and is skipped. Duplicate entries leave the limit at 1.
                int index = (int)infoList[ii].PointIndex - 1;  // For start from "1" 

                if( ( iPortsCount > index ) && ( 0 <= index ) )
                {
                    // ポートがすでに"1"より大きいなら、設定しません
                    if( Ports[index].ConnectionsLimit < 1 )
                    {
                        Ports[index].ConnectionsLimit = 1;
                    }
                }
            }
        }

        /// <summary>
        /// コネクタの情報を設定
        /// </summary>
        /// <param name="infoList"></param>
        public virtual void SetParameterInfoByOffset( List<ConnectionPointProperty> infoList )
        {
            if( infoList == null )
            {
                throw new ArgumentNullException();
            }

            int countInfoList = infoList.Count;
            int iLimitsCount = Ports.Count;
            if( countInfoList > iLimitsCount )
            {
                return;
            }

            // Set the connection line and the connection point of the unit name
            Labels.SetParameterInfoByOffset( infoList );

            int iPortsCount = Ports.Count;

            // Unlike SetParameterInfo, ports are reset only for this object type. For other types,
            // listed ports that already allow more than one connection keep their limit, and
            // unlisted ports keep whatever limit they had.
            if( UserObjectType == ObjectType.QjCpuLimitedToNormalMode )
            {
                // Port initialization
                for( int ii = 0; ii < iPortsCount; ii++ )
                {
                    Ports[ii].ConnectionsLimit = 0;
                }
            }

            // Changing value of port according to parameter
            for( int ii = 0; ii < countInfoList; ii++ )
            {
                int index = (int)infoList[ii].PointIndex - 1;  // For start from "1" 

                if( ( iPortsCount > index ) && ( 0 <= index ) )
                {
                    // ポートがすでに"1"より大きいなら、設定しません
                    if( Ports[index].ConnectionsLimit < 1 )
                    {
                        Ports[index].ConnectionsLimit = 1;
                    }
                }
            }
        }

        /// <summary>
        /// モジュールからLabel情報削除
        /// </summary>
        public virtual bool RemoveStationLabel()
        {
            // Passes through the result of the label collection's own removal.
            var    result = Labels.RemoveStationLabel();

            return( result );
        }
        #endregion
        #region overridable method
        /// <summary>
        /// Implements the ISerializable interface and called by the serialization
        /// formatter to serialize the information of this object.
        /// </summary>
        /// <remarks>
        /// <seealso cref="ISerializable" />
        /// <seealso cref="SerializationInfo" />
        /// <seealso cref="StreamingContext" />
        /// </remarks>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// A null info writes nothing, not even the base data.
			if (info == null)
			{
				return;
			}
			base.GetObjectData(info, context);
			info.AddValue(ENTRY_CANALLOCATE, m_bCanAllocate);
			// These four keys must match the ones read in the deserialization constructor. A value
			// added here without a matching read is not restored.
			info.AddValue(ENTRY_OBJECTTYPE, m_UserObjectType);
			info.AddValue(ENTRY_ISMAINNODE, m_bIsMainNode);
            info.AddValue(ENTRY_COPYPAIRINDEX, m_iCopyPairIndex);
		}


        /// <summary>
        /// <see cref="Node.Render(Graphics)" />.
        /// </summary>
        protected override void Render(Graphics gfx)
        {
            if (gfx == null)
            {
                return;
            }
            // Device blocks skip the highlight logic and the project icon entirely and get only a
            // frame and the interior.
            if (this.UserObjectType == ObjectType.DeviceBlock)
            {
                this.DrawGeneral(gfx);
            }
            else
            {
                // DrawBorder and DrawInterior read this flag, so it is refreshed before base
                // rendering rather than after.
                this.m_IsUnAllocateColorDrawing = this.IsDrawUnAllocateColor();
                base.Render(gfx);
                // The icon is drawn last, so it sits on top of the node image.
                CreateProjecticon(gfx, Projecticon, OffSet);
            }

        }

        /// <summary>
        /// 色なしのタイプの描画
        /// </summary>
        /// <param name="gfx"></param>
        protected virtual void DrawGeneral(Graphics gfx)
        {
            if (gfx == null)
            {
                return;
            }

            // Drawing frame
            if (this.LineStyle.LineColor != FRAME_COLOR_TRANSPARENT_GENERAL)
            {
                // The pen is disposed by hand after a single path is drawn. The 2-pixel width
                // ignores the LineStyle width.
                Pen pen = new Pen(LineStyle.LineColor, FRAME_LINE_WIDTH_GENERAL);
                gfx.DrawPath(pen, GraphicsPath);
                pen.Dispose();
            }

            // Drawing inside
            DrawInterior(gfx);
        }

        /// <summary>
        /// Renders the border of this node.
        /// </summary>
        protected override void DrawBorder(Graphics gfx)
        {
            if (gfx == null)
            {
                return;
            }

            bool bReserved = false;
            // The 'as' cast keeps bReserved false for business services of any other type instead
            // of throwing.
            QnXPartsUnit pBiz = this.BizService as QnXPartsUnit;  // Please do not change as "is"
            if (pBiz != null)
            {
                bReserved = pBiz.IsReserved();
            }
            using (Pen pen = this.LineStyle.CreatePen())
            {
                // Colour priority: when highlighted, reserved units get the unallocated-reserved
                // colour and others the reverse colour. When not highlighted, only reserved units
                // are recoloured; all others keep the LineStyle colour.
                if (pen.Width > 0f)
                {
                    if (this.IsUnAllocateColorDrawing)
                    {
                        if (bReserved)
                        {
                            pen.Color = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR;
                        }
                        else
                        {
                            pen.Color = ToolDefine.REVERSE_COLOR;
                        }
                    }
                    else
                    {
                        if (bReserved)
                        {
                            pen.Color = ToolDefine.REVERSE_SLOT_RESERVED_COLOR;
                        }
                    }
                    gfx.DrawPath(pen, GraphicsPath);
                }
                // For nodes whose height is fixed, a second rectangle is drawn at double pen
                // width, inset by one unit. Example: a Size of 40 x 20 gives the rectangle (1, 1,
                // 39, 19).
                if (!EditStyle.AllowChangeHeight && pen.Width != 0f)
                {
                    pen.Width *= 2f;
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(1, 1, (int)Size.Width - 1, (int)Size.Height - 1);
                    gfx.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// Renders the interior of this bitmap node.
        /// </summary>
        protected override void DrawInterior(Graphics gfx)
        {
            if (gfx == null)
            {
                return;
            }

            // Captured once so the whole interior uses the highlight decision Render made for this
            // frame.
            bool color = IsUnAllocateColorDrawing;

			SizeF size = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
			RectangleF rc = new RectangleF(0.0f, 0.0f, size.Width, size.Height);

			float dist = LineStyle.LineWidth;
			// Example: a 100 x 50 pixel node with a 2-pixel line becomes the rectangle (2, 2, 98,
			// 48), so the image starts inside the border.
			if (!EditStyle.AllowChangeHeight && !EditStyle.AllowChangeWidth && dist > 0.0f)
			{
				// For exclusive height or width, the bounding of the image will be
				// exactly the scale dimensions.  Therefore, the bitmap need to be
				// smaller so as not to overlap with the border line.

				// NOTE: in Normal Scale, dimensions of the image is not exactly 
				// scale dimensions.  There is no way to restrict that.
				rc = new RectangleF(dist, dist, size.Width - dist, size.Height - dist);
			}

            // The graphics state is saved because the high-quality settings below would otherwise
            // leak into later drawing.
            GraphicsState initState = gfx.Save();
			if (IsRenderHighQuality)
			{
				gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
				gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
			}

            if (!this.CanAllocate)
            {
                gfx.DrawImage(m_bitmap, rc);
                return;
            }
            else
            {
                bool bReserved = false;
                QnXPartsUnit pBizPart = this.BizService as QnXPartsUnit;  // Please do not change as "is"
                if (pBizPart != null)
                {
                    bReserved = pBizPart.IsReserved();
                }

                // The highlight tint uses a colour matrix. Each diagonal entry scales a channel by
                // the colour's component / 255, and row 4 adds the same fraction. Example: R = 128
                // gives 0.502 for both, so a red of 100/255 becomes 0.392 * 0.502 + 0.502, about
                // 0.70, which pushes the image toward the tint colour.
                if (color)
                {
                    RectangleF src = new RectangleF(0, 0, this.Image.Width, this.Image.Height);
                    // Records that this frame was drawn highlighted. IsDrawUnAllocateColor checks
                    // this flag on the next render.
                    NormalColor = false;
                    ColorMatrix cm = new ColorMatrix();

                    // Reserved units and secondary nodes get the reserved-unallocated tint; all
                    // other highlighted nodes get the reverse tint.
                    if (bReserved || !bIsMainNode)
                    {
                        cm.Matrix00 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255;
                        cm.Matrix11 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255;
                        cm.Matrix22 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255;
                        cm.Matrix33 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255;
                        cm.Matrix40 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255;
                        cm.Matrix41 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255;
                        cm.Matrix42 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255;
                        cm.Matrix44 = (float)ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255;
                    }
                    else
                    {
                        cm.Matrix00 = (float)ToolDefine.REVERSE_UNALLOCATE_COLOR_VECTOR.R / 255;
                        cm.Matrix11 = (float)ToolDefine.REVERSE_UNALLOCATE_COLOR_VECTOR.G / 255;
                        cm.Matrix22 = (float)ToolDefine.REVERSE_UNALLOCATE_COLOR_VECTOR.B / 255;
                        cm.Matrix33 = (float)ToolDefine.REVERSE_UNALLOCATE_COLOR_VECTOR.A / 255;
                        cm.Matrix44 = (float)ToolDefine.REVERSE_UNALLOCATE_COLOR_VECTOR.A / 255;
                        cm.Matrix40 = (float)ToolDefine.REVERSE_COLOR.R / 255;
                        cm.Matrix41 = (float)ToolDefine.REVERSE_COLOR.G / 255;
                        cm.Matrix42 = (float)ToolDefine.REVERSE_COLOR.B / 255;
                        cm.Matrix44 = (float)ToolDefine.REVERSE_COLOR.A / 255;

                    }
                    ImageAttributes imgAttrib = new ImageAttributes();
                    // Only bitmap drawing is affected by these attributes. The source rectangle
                    // covers the whole image, so the complete bitmap is scaled into rc.
                    imgAttrib.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    gfx.DrawImage(m_bitmap, System.Drawing.Rectangle.Round(rc), src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, imgAttrib);
                }
                else
                {


                    // Marks the frame as untinted for the next IsDrawUnAllocateColor call.
                    NormalColor = true;
                    // Even without highlight, reserved units are tinted, as are secondary nodes
                    // that either occupy a slot or carry a non-default copy pair index. Only the
                    // remaining cases draw the plain bitmap.
                    if (bReserved ||
                       (!bIsMainNode && Slot != null || (!bIsMainNode && ToolDefine.COPY_PAIR_INDEX_DEFAULT != m_iCopyPairIndex)))
                    {
                        RectangleF src = new RectangleF(0, 0, this.Image.Width, this.Image.Height);
                        ColorMatrix cm = new ColorMatrix();


                        cm.Matrix00 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.R / 255;
                        cm.Matrix11 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.G / 255;
                        cm.Matrix22 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.B / 255;
                        cm.Matrix33 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.A / 255;
                        cm.Matrix40 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR.R / 255;
                        cm.Matrix41 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR.G / 255;
                        cm.Matrix42 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR.B / 255;
                        cm.Matrix44 = (float)ToolDefine.REVERSE_SLOT_RESERVED_COLOR.A / 255;

                        ImageAttributes imgAttrib = new ImageAttributes();
                        imgAttrib.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                        gfx.DrawImage(m_bitmap, System.Drawing.Rectangle.Round(rc), src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, imgAttrib);
                    }
                    else
                    {
                        gfx.DrawImage(m_bitmap, rc);
                    }
                }

            }
            gfx.Restore(initState);

        }


        /// <summary>
        /// 古い線ポイントの設定をnewで更新する
        /// </summary>
        /// <param name="points">新しい線ポイント</param>
        protected virtual void UpdateConnectionPoint(ConnectionPointCollection points)
        {
            int portCount = Ports.Count;

            // With no existing ports there is nothing to update, and CreateConnections adds the
            // ports directly instead. An empty new set removes every port.
            if (points == null || portCount <= 0)
            {
                return;
            }

            int pointCount = points.Count;

            if (0 >= pointCount)
            {
                Ports.Clear();
                return;
            }

            if (pointCount > portCount)
            {
                var addPoint = new ConnectionPointCollection();

                // Example: 2 ports and 5 new points append 3 blank ports. Their settings are
                // filled in by the loop below.
                for (int ii = 0; ii < pointCount - portCount; ++ii)
                {
                    var newPort = new BaseConnectionPoint();
                    newPort.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                    newPort.LineStyle.LineWidth = 3;
                    // ポート枠の幅=0にしてしまうと、それの前のポートも同じ幅になってしまうため、描画がで残ってしまうので、
                    // 線幅は設定のままのにしておく

                    addPoint.Add(newPort);

                }

                if (0 < addPoint.Count)
                {
                    this.Ports.AddRange(addPoint);
                }
            }
            else if (pointCount < portCount)
            {
                for (int ii = 0; ii < portCount - pointCount; ii++)
                {
                    // Removes ports from the end so the remaining indices stay valid. Example: 5
                    // ports and 3 points remove index 4, then index 3.
                    this.Ports.RemoveAt(portCount - 1 - ii);
                }
            }

            // Ports are updated in place instead of being replaced, so existing port objects, and
            // whatever refers to them, are kept.
            for (int ii = 0; ii < pointCount; ii++)
            {
                var oldPort = this.Ports[ii] as BaseConnectionPoint;
                var newPort = points[ii] as BaseConnectionPoint;
                oldPort.Position = newPort.Position;
                if (Position.Custom == oldPort.Position)
                {
                    oldPort.OffsetX = newPort.OffsetX;
                    oldPort.OffsetY = newPort.OffsetY;
                }
                oldPort.ConnectionsLimit = newPort.ConnectionsLimit;
                oldPort.Tag = newPort.Tag;
            }

        }

        /// <summary>
        /// オブジェクトタイプを更新
        /// </summary>
        protected virtual void UpdateObjectType()
        {

            // Once a non-zero type is stored, no lookup is done. If the business object or its
            // SCObject is missing, the value stays zero and the lookup is tried again on the next
            // read.
            if (m_UserObjectType != 0)
            {
                return;
            }

            if (this.BizService != null &&
               null != this.BizService.PartsAttributes
              )
            {
                SCObject obj = this.BizService.PartsAttributes.SCObject as SCObject;
                if (null != obj)
                {
                    this.m_UserObjectType = obj.ObjectType;
                }
            }
        }

        protected void UpdateLocation(BaseSlot slot)
        {
            if (null == slot)
            {
                return;
            }

            // The slot position is converted through the slot's container into model coordinates,
            // then shifted by PinPointOffset, so that setting PinPoint puts the node's top-left
            // corner on the slot.
            PointF position = slot.GetPosition();
            position = slot.Container.ConvertToModelCoordinates(position);
            position += PinPointOffset;

            this.PinPoint = position;
        }


        public virtual void CreateProjecticon(Graphics gfx, Bitmap Projectbmp, System.Drawing.SizeF Offset)
        {
            // A missing icon draws nothing. This is the normal case, because Projecticon starts
            // out null.
            if (gfx == null || Projectbmp == null)
            {
                return;
            }

            GraphicsState Initstate = gfx.Save();

            // Offset is used as a position, not a size: the icon's top-left corner goes to
            // (Offset.Width, Offset.Height) in the node's current drawing coordinates, unscaled.
            gfx.DrawImage(Projectbmp, Offset.Width, Offset.Height, Projectbmp.Width, Projectbmp.Height);

            gfx.Restore(Initstate);

        }

        #endregion
    }
}
