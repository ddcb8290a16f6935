/*
 * Defines a bitmap-backed diagram node that carries a business service, display flags, a paired
 * node used as its label, a group name and an offset, and owns a set of connection ports.
 * CreateConnections turns a list of layouts into ports. It appends them to a node with no ports,
 * or reshapes the existing collection through UpdateConnectionPoint.
 * GetPortShortestDistanceToPoint picks the valid port nearest a point and settles ties through a
 * utilities manager that the node takes lazily from its root model. Clone goes through the copy
 * constructor, and GetObjectData writes what the serialization constructor reads back under
 * matching keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    [Serializable]
    public class BaseFieldNetwork : BitmapNode,IBasePartsShapeIF,IBaseShapeIF,IBaseConnectableIF
    {
        #region Constant
        /// <summary>
        /// Keys shared by GetObjectData and the serialization constructor; both sides must use the
        /// same names.
        /// </summary>
        private const string            ENTRY_BIZSERVICE =              "BizService";
        private const string            ENTRY_CANCLONE =                "CanClone";
        private const string            ENTRY_SHOWPARAM =               "ShowParam";
        private const string            ENTRY_SHOWATTACHERRORCOLOR =    "ShowAttachErrorColor";
        private const string            ENTRY_ISSNAPTOGRIDFORMOVE =     "IsSnapToGridForMove";
        private const string            ENTRY_NEEDCHECKOBJECTCOUNTOVER ="NeedCheckObjectCountOver";
        private const string            ENTRY_CANDISPLAYHIGHLIGHT =     "CanDisplayHighlight";
        private const string            ENTRY_CANAUTOCONNECT =          "CanAutoConnect";
        private const string            ENTRY_ASPECTRATIO =             "AspectRatio";
        private const string            ENTRY_MINIMUMSIZE =             "MinimumSize";
        #endregion
        #region Field
        private IBaseSinglePartsBizService                   m_BizService = null;
        private bool                                        m_CanClone;
        private bool                                        m_ShowParam;
        private bool                                        m_ShowAttachErrorColor = false;
        private bool                                        m_IsSnapToGridForMove = false;
        private bool                                        m_NeedCheckObjectCountOver;
        private bool                                        m_CanDisplayHighlight;
        private bool                                        m_CanAutoConnect = false;
        private AspectRatioType                             m_AspectRatio;
        private SizeF                                       m_MinimumSize;

        #region Port

        /// <summary>
        /// Keys for the port-related values, which are also written and read in both serialization
        /// methods.
        /// </summary>
        private const string                                ENTRY_GROUPNAME = "GroupName";
        private const string                                ENTRY_OFFSET = "Offset";

        private string                                      m_GroupName = string.Empty;
        /// <summary>
        /// Starts at negative infinity in both directions until it is set, and is copied and
        /// serialized as it stands.
        /// </summary>
        private SizeF                                       m_Offset = new SizeF(float.NegativeInfinity, float.NegativeInfinity);
        /// <summary>
        /// Node paired with this one. SetDisplayName acts on it only when it is a BaseText, and
        /// GetLabelDefaultOffset measures against its size. It is neither copied nor serialized.
        /// </summary>
        private Node                                        m_Pair;
        /// <summary>
        /// Filled from the root model on the first read of UtilitiesManager that finds a BaseModel
        /// root.
        /// </summary>
        private BaseUtilities                               m_UtilitiesManager;
        #endregion
        #endregion
        #region Property
        public IBaseSinglePartsBizService BizService
        {
            get { return m_BizService; }
            set { m_BizService = value; }
        }
        /// <summary>
        /// Gets or sets whether if this can be cloned.
        /// </summary>
        public bool CanClone
        {
            get { return m_CanClone; }
            set { m_CanClone = value; }
        }
        public bool ShowParam
        {
            get { return m_ShowParam; }
            set { m_ShowParam = value; }
        }
        public bool ShowAttachErrorColor
        {
            get { return m_ShowAttachErrorColor; }
            set { m_ShowAttachErrorColor = value; }
        }
        public bool IsSnapToGridForMove
        {
            get { return m_IsSnapToGridForMove; }
            set { m_IsSnapToGridForMove = value; }
        }
        public bool NeedCheckObjectCountOver
        {
            get { return m_NeedCheckObjectCountOver; }
            set { m_NeedCheckObjectCountOver = value; }
        }
        public bool CanDisplayHighlight
        {
            get { return m_CanDisplayHighlight; }
            set { m_CanDisplayHighlight = value; }
        }
        public bool CanAutoConnect
        {
            get { return m_CanAutoConnect; }
            set { m_CanAutoConnect = value; }
        }
        public AspectRatioType AspectRatio
        {
            get { return m_AspectRatio; }
            set { m_AspectRatio = value; }
        }
        public SizeF MinimumSize
        {
            get { return m_MinimumSize; }
            set { m_MinimumSize = value; }
        }
        #region Port

        public Node Pair
        {
            get { return m_Pair; }
            set { m_Pair = value; }
        }
        /// <summary>
        /// Gets or sets the name of group.
        /// </summary>
        public string GroupName
        {
            get
            {
                return m_GroupName;
            }
            set
            {
                m_GroupName = value;
            }
        }
        /// <summary>
        /// Gets or sets the offset distance of link line or text.
        /// </summary>
        public SizeF Offset
        {
            get
            {
                return m_Offset;
            }
            set
            {
                m_Offset = value;
            }
        }
        /// <summary>
        /// Top-left corner of the bounding rectangle.
        /// </summary>
        public PointF BasePoint
        {
            get { return new PointF(this.BoundingRectangle.Left, this.BoundingRectangle.Top); }
        }

        #endregion
        #endregion
        #region Constructor, Destructor
        /// <summary>
        /// Creates a blank bitmap the size of the bounds, truncating each side to an integer, so
        /// 10.7 becomes 10. A side that truncates to zero makes the Bitmap constructor throw.
        /// </summary>
        public BaseFieldNetwork(RectangleF rcBounds):this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
        {
        }

        public BaseFieldNetwork(Bitmap srcbitmap) : base(srcbitmap) { }

        /// <summary>
        /// Copies another node for Clone. The source's biz service is required and must implement
        /// ICloneable; its clone is re-pointed at this node. Flags, aspect ratio, minimum size,
        /// group name and offset are copied, while the pair and the cached utilities manager start
        /// empty.
        /// </summary>
        public BaseFieldNetwork(BaseFieldNetwork src) : base(src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }
            if (src.m_BizService == null)
            {
                throw new ArgumentNullException();
            }
            ICloneable ct = src.m_BizService as ICloneable;
            m_BizService = ct.Clone() as IBaseSinglePartsBizService;
            m_BizService.ShapeNode = this;
            m_CanClone = src.m_CanClone;
            m_ShowParam = src.m_ShowParam;
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            m_CanAutoConnect = src.m_CanAutoConnect;
            m_AspectRatio = src.m_AspectRatio;
            m_MinimumSize = src.m_MinimumSize;
            m_GroupName = src.m_GroupName;
            m_Offset = src.m_Offset;
        }
        #endregion
        #region Serialization, Deserialization
        protected BaseFieldNetwork(SerializationInfo info,StreamingContext context) : base(info,context)
        {
            // A null stored service is accepted and left as it is; otherwise the service is
            // re-pointed at this node.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            if (m_BizService != null)
            {
                m_BizService.ShapeNode = this;
            }
            m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
            m_GroupName = info.GetString(ENTRY_GROUPNAME);
            m_Offset = (SizeF)info.GetValue(ENTRY_OFFSET, typeof(SizeF));
            return;
        }
        #endregion

        /// <summary>
        /// Centers the label horizontally on the paired node and places it above or below it; any
        /// other label position returns an empty offset. Both branches also set the line width to
        /// the node's height. For example, a 100 by 40 pair and a 60 by 10 node give a width offset
        /// of 20. The height offset is -25 for UPPER, or 30 for LOWER with a label offset of 5.
        /// Pair and BizService must be non-null.
        /// </summary>
        public virtual SizeF GetLabelDefaultOffset()
        {
            SizeF retOffset = SizeF.Empty;
            SizeF parentSize = this.Pair.Size;
            LabelBaseType labelbase = this.BizService.LabelPosition;
            float dist = 0;
            if (labelbase == LabelBaseType.UPPER)
            {
                retOffset.Width = (parentSize.Width - this.Size.Width) / 2;
                this.LineStyle.LineWidth = this.Size.Height;
                retOffset.Height = -((parentSize.Height + this.LineStyle.LineWidth) / 2 + dist);
            }
            else if (labelbase == LabelBaseType.LOWER)
            {
                retOffset.Width = (parentSize.Width - this.Size.Width) / 2;
                this.LineStyle.LineWidth = this.Size.Height;
                // Only the lower position adds the service's label offset to the gap.
                dist = this.BizService.LabelOffset;
                retOffset.Height = (parentSize.Height + this.LineStyle.LineWidth) / 2 + dist;
            }
            return retOffset;
        }

        #region Port
        /// <summary>
        /// Set the display name of port.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        public virtual void SetDisplayName(string displayName)
        {
            // Null is rejected even when there is no pair to receive it; if the pair is not a
            // BaseText, the call does nothing.
            if(displayName == null)
            {
                throw new ArgumentNullException();
            }
            BaseText text = m_Pair as BaseText;
            if(text != null)
            {
                text.SetText(displayName);
            }
        }
        /// <summary>
        /// Set the display name of port.
        /// </summary>
        /// <param name="displayName">Display name.</param>
        public virtual void SetDisplayName(string displayName, SizeF offset, int vertexIndex)
        {
            if(displayName == null)
            {
                throw new ArgumentNullException();
            }
            // Passes the offset on to the paired text along with the name.
            BaseText text = m_Pair as BaseText;
            if(text != null)
            {
                text.SetText(displayName, offset);
            }
        }
        #endregion
        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public override object Clone()
        {
            return(new BaseFieldNetwork(this));
        }
        /// <summary>
        /// Serializes this instance with the specified SerializationInfo instance.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info,context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);
            info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
            info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);
            info.AddValue(ENTRY_GROUPNAME, m_GroupName);
            info.AddValue(ENTRY_OFFSET, m_Offset);
            return;
        }

        /// <summary>
        /// Get the shortest distance to point.
        /// </summary>
        /// <param name="point">Targeting point.</param>
        /// <param name="connectionPointNearest">Connection point nearest to targeting point.</param>
        /// <param name="distanceShortest">The shortest distance to point.</param>
        public virtual void GetPortShortestDistanceToPoint(PointF point, out ConnectionPoint connectionPointNearest, out float distanceShortest)
        {
            // Rejects a point with a negative coordinate, moves it into node-local coordinates by
            // subtracting the bounding rectangle's origin, and scans only ports that pass
            // IsValidatedByCustom. Each distance runs from (OffsetX, 0) to the local point; the
            // smallest rounded distance wins, and an exact tie goes to the utilities manager. With
            // no qualifying port, the nearest port is null and the distance is double.MaxValue
            // cast to float, which is positive infinity.
            if(point.X < 0 || point.Y < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            connectionPointNearest = null;
            distanceShortest = -1;
            RectangleF rcBounds = this.BoundingRect;
            PointF distPoint = new PointF(point.X - rcBounds.X,
                                          point.Y - rcBounds.Y);
            double distTemp = double.MaxValue;
            ConnectionPoint connectPoint = null;
            foreach(ConnectionPoint port in this.Ports)
            {
                if(port != null &&
                   port.IsValidatedByCustom == true)
                {
                    double distTargetX = Geometry.PointDistance(new PointF(port.OffsetX, 0), distPoint);
                    // When it is five decimal places, the error is generated. Therefore, it will be rounded at one decimal place.
                    distTargetX = Math.Round(distTargetX, 1, MidpointRounding.AwayFromZero);
                    if(distTargetX < distTemp)
                    {
                        distTemp = distTargetX;
                        connectPoint = port;
                    }
                    else if(distTargetX == distTemp)
                    {
                        // Settling a tie here needs UtilitiesManager to be non-null, which holds
                        // only once a BaseModel root has been found.
                        connectPoint = UtilitiesManager.GetNearestConnectionPoint(connectPoint, port);
                    }
                }
            }
            connectionPointNearest = connectPoint;
            distanceShortest = (float)distTemp;
        }

        /// <summary>
        /// Gets the orientation of the starting line of the line from connection point.
        /// </summary>
        /// <param name="connectionPoint">connection point.</param>
        /// <returns>orientation type.</returns>
        public virtual Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Checks that the point is non-negative, then always reports a horizontal orientation,
            // whatever the point.
            if(connectionPoint.X < 0 || connectionPoint.Y < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return(System.Windows.Forms.Orientation.Horizontal);
        }

        public BaseUtilities UtilitiesManager
        {
            get
            {
                // The manager is taken from the root the first time the root is a BaseModel and is
                // kept afterwards, even if the root changes; before that the getter returns null.
                BaseModel model = this.Root as BaseModel;
                if(model != null && m_UtilitiesManager == null)
                {
                    m_UtilitiesManager = model.UtilitiesManager;
                }
                return m_UtilitiesManager;
            }
        }

        /// <summary>
        /// Builds one port per layout, in list order. Each gets a position, offsets only for
        /// Position.Custom, a connection limit, a fixed fill color, a line width of 3, and the list
        /// index as a short Tag. A node with no ports gets the new ports appended. A node that
        /// already has ports keeps its port objects, which UpdateConnectionPoint reshapes and
        /// overwrites.
        /// </summary>
        public virtual void CreateConnections(List<ConnectionPointLayout> layoutList)
        {
            if(layoutList == null)
            {
                throw new ArgumentNullException();
            }
            int layoutListCount = layoutList.Count;
            ConnectionPointCollection connectPoints = new ConnectionPointCollection();
            for(int i = 0; i < layoutListCount; ++i)
            {
                ConnectionPointLayout layout = layoutList[i];
                BaseConnectionPoint connectPoint = new BaseConnectionPoint();
                connectPoint.Position = layout.PositionType;
                if(layout.PositionType == Position.Custom)
                {
                    connectPoint.OffsetX = layout.Offset.Width;
                    connectPoint.OffsetY = layout.Offset.Height;
                }
                connectPoint.ConnectionsLimit = layout.ConnectionsLimit;
                connectPoint.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                connectPoint.LineStyle.LineWidth = 3;
                // The Tag records the layout's index, and UpdateConnectionPoint copies it onto
                // existing ports.
                connectPoint.Tag = (short)i;
                connectPoints.Add(connectPoint);
            }

            // An empty layout list on a node that has ports clears them through
            // UpdateConnectionPoint; on a node without ports, nothing happens.
            if(this.Ports.Count <= 0)
            {
                this.Ports.AddRange(connectPoints);
            }
            else
            {
                this.UpdateConnectionPoint(connectPoints);
            }
        }

        /// <summary>
        /// Makes the port count match points, then copies position, custom offsets, limit and Tag
        /// from each entry onto the port at the same index. Ports added for extra entries start
        /// blank and are filled by the copy loop. Every entry in points must be a
        /// BaseConnectionPoint.
        /// </summary>
        protected virtual void UpdateConnectionPoint(ConnectionPointCollection points)
        {
            int portCount = this.Ports.Count;

            // Does nothing for a null collection or a node without ports; CreateConnections
            // handles the no-port case itself.
            if (points == null || portCount <= 0) return;

            int updatePortCount = points.Count;
            if(updatePortCount <= 0)
            {
                this.Ports.Clear();
            }
            else if(updatePortCount > portCount)
            {
                ConnectionPointCollection newPorts = new ConnectionPointCollection();
                for(int i = 0; i < (updatePortCount - portCount); ++i)
                {
                    BaseConnectionPoint port = new BaseConnectionPoint();
                    port.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                    port.LineStyle.LineWidth = 3;
                    newPorts.Add(port);
                }
                this.Ports.AddRange(newPorts);
            }
            else if(updatePortCount < portCount)
            {
                for(int i = 0; i < (portCount - updatePortCount); ++i)
                {
                    // Removes ports from the end, so each removal leaves earlier indexes
                    // unchanged. For example, 5 ports and 3 points remove indexes 4 and then 3.
                    this.Ports.RemoveAt(portCount - 1 - i);
                }
            }

            for (int i = 0; i < updatePortCount; ++i)
            {
                BaseConnectionPoint sourcePoint = this.Ports[i] as BaseConnectionPoint;
                BaseConnectionPoint targetPoint = points[i] as BaseConnectionPoint;
                sourcePoint.Position = targetPoint.Position;
                // For a non-custom position, the port keeps whatever offsets it had before.
                if (sourcePoint.Position == Position.Custom)
                {
                    sourcePoint.OffsetX = targetPoint.OffsetX;
                    sourcePoint.OffsetY = targetPoint.OffsetY;
                }
                sourcePoint.ConnectionsLimit = targetPoint.ConnectionsLimit;
                sourcePoint.Tag = targetPoint.Tag;
            }
        }
    }
}
