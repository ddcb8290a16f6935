/*
 * Models one slot of a base-unit diagram shape as an anchoring primitive that holds the unit nodes
 * attached to it, an outline path, line and fill styles, and Reserved and Selected flags. The
 * outline is either a stock port shape scaled by the connection point size through
 * SetSizedGraphicsPath, or a custom path, and the VisualType, ConnectionPointSize and GraphicsPath
 * setters keep the two in step. TryConnect runs CanConnect, adds the node and sets node.Slot, then
 * calls ApplyConnectUpdate; Disconnect and DisconnectAll undo this, reset the unit's CPU number
 * and call ApplyDisconnectUpdate. IsSlotUsedByUnit and IsCPUReseveSlot sort a slot into CPU or
 * common use from its first attached unit, or from its reservation and its position relative to
 * CPU-bearing slots. GetObjectData writes named entries, and the deserializing constructor reads
 * whichever of them are present, with defaults for the rest.
 */
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.MSFData;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// Keyed serialization: the entry names written in GetObjectData must match the names switched
    /// on in the deserializing constructor, or a value is silently left at its default.
    /// </summary>
    [Serializable]
    public class BaseSlot : AnchoringPrimitive
    {
        // Port's visual type.
        PortVisualType m_pvType = PortVisualType.X;
        // Connection point's size
        ConnectionPointSize m_cpSize = ConnectionPointSize.Normal;

        /// <summary>
        /// Every constructor sets this to int.MaxValue, so the slot has no practical cap unless
        /// ConnectionsLimit is set. CheckConnectionsLimit uses a strict less-than: with a limit of
        /// 1, an empty slot accepts one node, and then Count 1 &lt; 1 rejects the next.
        /// </summary>
        private int m_nConnectionsLimit;
        /// <summary>
        /// Created lazily by the Connections getter with this slot as owner. The copy constructor
        /// builds it without an owner argument, and deserialization assigns Owner after reading it.
        /// </summary>
        BaseConnectionNodeCollection m_connections;

        // Port's graphics path.
        private GraphicsPath m_gpPortShape;
        /// <summary>
        /// Copied and serialized under "portType", but not consulted by any connection check in
        /// this class.
        /// </summary>
        private ConnectionPointType m_portType;
        // Port name.
        private string m_strName;

        /// <summary>
        /// Slot property. Get slot's bounds.
        /// </summary>
        public RectangleF Bounds { get { return GraphicsPath.GetBounds(); } }

        /// <summary>
        /// Port property. Get or set port name.
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                // The name changes only when it differs and OnPropertyChanging does not veto it.
                // The change is recorded before the field is assigned, and OnPropertyChanged fires
                // after the assignment.
                if (m_strName != value && OnPropertyChanging(DPN.Name, value))
                {
                    RecordPropertyChanged(DPN.Name);
                    m_strName = value;
                    OnPropertyChanged(DPN.Name);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public BaseConnectionNodeCollection Connections
        {
            get
            {
                // Lazy creation means this getter never returns null, so callers can enumerate or
                // add without a null check.
                if (m_connections == null)
                {
                    m_connections = new BaseConnectionNodeCollection(this);
                }
                return m_connections;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public ConnectionPointType ConnectionPointType
        {
            get
            {
                return m_portType;
            }
            set
            {
                if (m_portType != value)
                {
                    m_portType = value;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        public int ConnectionsLimit
        {
            get
            {
                return m_nConnectionsLimit;
            }
            set
            {
                if (m_nConnectionsLimit != value)
                {
                    m_nConnectionsLimit = value;
                }
            }
        }

        private object m_tag;
        [System.ComponentModel.Browsable(true)]
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                if (m_tag != value)
                {
                    m_tag = value;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        public PortVisualType VisualType
        {
            get
            {
                return m_pvType;
            }
            set
            {
                // For stock shapes the path is rebuilt at the current size before the type field
                // changes. Custom leaves the existing path alone, because that path came through
                // the GraphicsPath setter.
                if (value != PortVisualType.Custom)
                {
                    SetSizedGraphicsPath(value, m_cpSize);
                }
                m_pvType = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public GraphicsPath GraphicsPath
        {
            get
            {
                // Returns a clone, so callers cannot alter the stored outline. Bounds calls this
                // getter each time it is read, so every read allocates a fresh path.
                return (GraphicsPath)m_gpPortShape.Clone();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Assigning any path switches the slot to Custom first. Because the Custom branch
                // of the VisualType setter skips path regeneration, the clone stored on the next
                // line is the one kept.
                if (VisualType != PortVisualType.Custom)
                {
                    VisualType = PortVisualType.Custom;
                }
                m_gpPortShape = (GraphicsPath)value.Clone();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public ConnectionPointSize ConnectionPointSize
        {
            get
            {
                return m_cpSize;
            }
            set
            {
                // Only stock shapes are regenerated at the new size. For a Custom shape the size
                // is stored, but the path keeps its own dimensions.
                if (VisualType != PortVisualType.Custom)
                {
                    SetSizedGraphicsPath(m_pvType, value);
                }
                m_cpSize = value;
            }
        }

        protected LineStyle m_styleLine;

        [System.ComponentModel.Browsable(true)]
        public LineStyle LineStyle
        {
            get
            {
                // All style is always existing.
                if (m_styleLine == null)
                {
                    // Default line style is blue with width 0. The deserializing constructor sets
                    // the same default before reading the "lineStyle" entry.
                    m_styleLine = new LineStyle();
                    m_styleLine.LineColor = Color.Blue;
                    m_styleLine.LineWidth = 0.0f;
                }
                return m_styleLine;
            }
        }

        private FillStyle m_styleFill;

        [System.ComponentModel.Browsable(true)]
        public FillStyle FillStyle
        {
            get
            {
                if (m_styleFill == null)
                {
                    // Default fill is transparent, which matches the default set during
                    // deserialization.
                    m_styleFill = new FillStyle();
                    m_styleFill.Color = Color.Transparent;
                }
                return m_styleFill;
            }
        }

        /// <summary>
        /// Read by Render to draw the selection outline and handles; Disconnect clears it.
        /// </summary>
        private bool m_bSelected = false;
        public bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                m_bSelected = value;
            }
        }

        /// <summary>
        /// A reserved slot is filled with the reservation colour in Render. When the slot is empty,
        /// IsSlotUsedByUnit consults this flag.
        /// </summary>
        private bool m_bReserved = false;
        public bool Reserved
        {
            get
            {
                return m_bReserved;
            }
            set
            {
                m_bReserved = value;
            }
        }

        private bool m_IsValidatedByCustom = true;
        public virtual bool IsValidatedByCustom
        {
            get
            {
                return m_IsValidatedByCustom;
            }
            set
            {
                m_IsValidatedByCustom = value;
            }
        }

        private bool m_bSelectable = true;
        public virtual bool Selectable
        {
            get
            {
                return m_bSelectable;
            }
            set
            {
                m_bSelectable = value;
            }
        }

        #region Constructors
        /// <summary>
        /// Constructor of BaseSlot class.
        /// </summary>
        public BaseSlot()
        {
            // Each of the two setters builds a path. The first uses the field's initial Normal
            // size, and the second rebuilds at Normal, so the result is the X shape scaled by 1.5.
            VisualType = PortVisualType.X;
            ConnectionPointSize = ConnectionPointSize.Normal;
            m_nConnectionsLimit = int.MaxValue;
        }

        /// <summary>
        /// Constructor of Slot class.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="gpPortShape"></param>
        public BaseSlot(Node container, GraphicsPath gpPortShape) : base(container)
        {
            // Without a shape the slot falls back to the X shape at Normal size. With a shape, the
            // GraphicsPath setter clones it and marks the type Custom, while m_cpSize stays at its
            // Normal initializer.
            if (gpPortShape == null)
            {
                VisualType = PortVisualType.X;
                ConnectionPointSize = ConnectionPointSize.Normal;
            }
            else
            {
                GraphicsPath = gpPortShape;
            }
            m_nConnectionsLimit = int.MaxValue;
        }

        /// <summary>
        /// Constructor of Slot class.
        /// </summary>
        /// <param name="src"></param>
        public BaseSlot(BaseSlot src) : base(src)
        {
            // Only the outline is cloned. The line style, fill style and tag are shared by
            // reference with the source, so editing one slot's style affects the other. Selected,
            // Selectable and IsValidatedByCustom keep their field defaults in the copy.
            m_gpPortShape = (GraphicsPath)src.m_gpPortShape.Clone();
            m_pvType = src.VisualType;
            m_cpSize = src.ConnectionPointSize;
            m_styleLine = src.LineStyle;
            m_nConnectionsLimit = src.m_nConnectionsLimit;
            m_tag = src.m_tag;
            m_strName = src.m_strName;
            m_styleFill = src.m_styleFill;
            m_portType = src.m_portType;
            m_bReserved = src.m_bReserved;

            // m_connections is still null at this point in a fresh object, so a new collection is
            // always made here. It receives the same node instances as the source, and each node's
            // Slot is not changed.
            if (m_connections == null)
            {
                m_connections = new BaseConnectionNodeCollection();
            }
            if (src.Connections != null)
            {
                foreach (Node node in src.Connections)
                {
                    m_connections.Add(node);
                }
            }
        }

        /// <summary>
        /// public constructor used to deserialize
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public BaseSlot(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Defaults are set first, and entries then override them. Looping over the entries
            // that are present lets a stream lacking some keys still load.
            m_pvType = PortVisualType.X;

            // All style is always existing.
            m_styleLine = new LineStyle();
            m_styleLine.LineColor = Color.Blue;
            m_styleLine.LineWidth = 0.0f;

            m_styleFill = new FillStyle();
            m_styleFill.Color = Color.Transparent;

            bool bCpsPresent = false;

            foreach (SerializationEntry entry in info)
            {
                switch (entry.Name)
                {
                    case "pvType":
                        m_pvType = (PortVisualType)info.GetValue("pvType", typeof(PortVisualType));
                        break;
                    case "name":
                        m_strName = info.GetString("name");
                        break;
                    case "lineStyle":
                        m_styleLine = (LineStyle)info.GetValue("lineStyle", typeof(LineStyle));
                        break;
                    case "fillStyle":
                        m_styleFill = (FillStyle)info.GetValue("fillStyle", typeof(FillStyle));
                        break;
                    // Goes through the property setter, so a path may be built here from whatever
                    // m_pvType has been read so far. That path is replaced after the loop for
                    // stock shapes.
                    case "cpsSize":
                        ConnectionPointSize = (ConnectionPointSize)info.GetValue("cpsSize", typeof(ConnectionPointSize));
                        bCpsPresent = true;
                        break;
                    case "ConnectionsLimit":
                        m_nConnectionsLimit = info.GetInt32("ConnectionsLimit");
                        break;
                    case "connections":
                        // The deserialized collection gets this slot assigned as its owner.
                        m_connections = (BaseConnectionNodeCollection)info.GetValue("connections", typeof(BaseConnectionNodeCollection));
                        m_connections.Owner = this;
                        break;
                    case "tag":
                        m_tag = info.GetValue("tag", typeof(object));
                        break;
                    case "portType":
                        m_portType = (ConnectionPointType)info.GetValue("portType", typeof(ConnectionPointType));
                        break;
                    case "reserved":
                        m_bReserved = info.GetBoolean("reserved");
                        break;
                }
            }

            // A Custom outline is rebuilt from the stored point and type arrays. A stock type is
            // regenerated through the setter at the size read above, or at Normal if none was
            // read.
            if (m_pvType == PortVisualType.Custom)
            {
                PointF[] pathPoints = (PointF[])info.GetValue("pathPoints", typeof(PointF[]));
                byte[] pathTypes = (byte[])info.GetValue("pathTypes", typeof(byte[]));
                m_gpPortShape = new GraphicsPath(pathPoints, pathTypes);
            }
            else
            {
                VisualType = m_pvType;
            }

            // With no "cpsSize" entry, the size is set to Normal through the setter, which
            // rebuilds a stock path once more. For Custom only the field is set.
            if (!bCpsPresent)
            {
                ConnectionPointSize = ConnectionPointSize.Normal;
            }
        }
        #endregion

        /// <summary>
        /// This method perform all checking needed before connection.
        /// Only returns true if connection can be done.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool CanConnect(QnXBitmap node)
        {
            // Three checks in order: the node must be non-null, its Name must differ from the
            // container's Name, and the connection limit must not be reached. Any failure returns
            // false.
            bool bRes = (node != null);
            if (bRes && Container != null)
            {
                bRes = (((Node)node).Name != Container.Name);
            }

            if (bRes)
            {
                bRes = CheckConnectionsLimit();
            }

            return bRes;
        }

        /// <summary>
        /// This method perform all checking needed before add to connections.
        /// Only add Node to the list(this.conctions) if connection can be done.
        /// </summary>
        public bool TryConnect(QnXBitmap node)
        {
            // Null is rejected with an exception here, while CanConnect would only return false.
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            bool bCanConnect = CanConnect(node);
            // Starts true, so ApplyConnectUpdate requests the object update unless the attached
            // unit turns out to match the one already recorded for this slot.
            bool bIsObjectInfoChanged = true;

            if (bCanConnect)
            {
                // BeginUpdate and EndUpdate bracket the change. The null-conditionals skip them
                // when there is no container or root model.
                Model model = Container?.Root;
                model?.BeginUpdate();
                // 同じユニットを装着できない
                QnXBaseUnitBitmap unit = Container as QnXBaseUnitBitmap;
                // Relies on the container being a base unit whose Slots list contains this slot.
                // slotIndex then selects this slot's entry in the base unit's ObjectIDArrayOfUnit.
                SCUnit node_unit = node.BizService.PartsAttributes.GetObject() as SCUnit;
                SCBaseUnit baseUnit = unit.BizService.PartsAttributes.GetObject() as SCBaseUnit;
                int slotIndex = unit.Slots.IndexOf(this);
                // An ObjectID equal to the recorded one means the same unit is being re-attached,
                // so the flag is cleared and ApplyConnectUpdate skips ModifyObjectsAPI.
                if (node_unit.ObjectID == baseUnit.ObjectIDArrayOfUnit[slotIndex])
                {
                    bIsObjectInfoChanged = false;
                }

                // The node is added to Connections before node.Slot is set; Connect does these two
                // steps in the opposite order.
                Connections.Add(node);
                node.Slot = this;
                model?.EndUpdate();
            }

            // Runs whether or not the connection was made, with the flag still true when it was
            // refused. The return value alone tells the caller whether the node was added.
            ApplyConnectUpdate(bIsObjectInfoChanged);

            return bCanConnect;
        }

        /// <summary>
        /// This method perform all checking needed before add to connections.
        /// Will throw an exception if node can't be connected.
        /// </summary>
        /// <param name="node"></param>
        public void Connect(QnXBitmap node)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // Only the limit is checked here. There is no name comparison, no model update bracket
            // and no ApplyConnectUpdate, and a full slot raises InvalidOperationException.
            if (!CheckConnectionsLimit())
            {
                throw new System.InvalidOperationException("より多く装着対象ユニットを装着できない");
            }

            node.Slot = this;
            Connections.Add(node);
        }

        /// <summary>
        /// This method perform all checking needed before remove from connections.
        /// It will remove node only if it is in this.Connections.
        /// </summary>
        /// <param name="node"></param>
        public void Disconnect(QnXBitmap node)
        {
            if (node == null)
            {
                throw new ArgumentNullException();
            }

            // Removing a node that is not attached does nothing, and no update is sent.
            if (Connections.Contains(node))
            {
                Connections.Remove(node);
                node.Slot = null;
                Selected = false;
                // An attached unit of type EUNIT has its CPUNumber reset to 0 when it leaves the
                // slot.
                SCObject obj = node.BizService.PartsAttributes.GetObject();
                if (obj.ObjectType == ObjectType.EUNIT)
                {
                    SCUnit unit = obj as SCUnit;
                    if (unit != null)
                    {
                        unit.CPUNumber = 0;
                    }
                }

                ApplyDisconnectUpdate();
            }
        }

        /// <summary>
        /// Clear all connections
        /// </summary>
        public void DisconnectAll()
        {
            // Nodes are detached inside the loop, and the collection is cleared only afterwards,
            // so the collection is not modified while it is being enumerated.
            // ApplyDisconnectUpdate runs even when the slot was already empty, and Selected is
            // left unchanged.
            foreach (QnXBitmap node in Connections)
            {
                node.Slot = null;
                SCObject obj = node.BizService.PartsAttributes.GetObject();
                if (obj.ObjectType == ObjectType.EUNIT)
                {
                    SCUnit unit = obj as SCUnit;
                    if (unit != null)
                    {
                        unit.CPUNumber = 0;
                    }
                }
            }
            Connections.Clear();

            ApplyDisconnectUpdate();
        }

        /// <summary>
        /// Only the first attached node is examined. A non-SCUnit object gives false. A CPU unit
        /// matches only CPUUNIT, and any other unit matches only COMMONUNIT, including one whose
        /// service is not a QnXPartsUnit. An empty slot matches nothing unless it is Reserved, and
        /// then IsCPUReseveSlot picks CPUUNIT or COMMONUNIT.
        /// </summary>
        public bool IsSlotUsedByUnit(UNITTYPE unitType)
        {
            bool isUsedByUnit = false;
            Node node = null;
            if (Connections.Count != 0)
            {
                node = Connections[0];
            }
            if (node != null)
            {
                if (!((node as IBaseShapeIF).BizService.PartsAttributes.GetObject() is SCUnit))
                {
                    return false;
                }

                QnXPartsUnit unitBizService = (node as QnXBitmap).BizService as QnXPartsUnit;
                if ((unitBizService != null) && (unitBizService.IsCPUUnit()))
                {
                    if (unitType == UNITTYPE.CPUUNIT)
                    {
                        isUsedByUnit = true;
                    }
                }
                else
                {
                    if (unitType == UNITTYPE.COMMONUNIT)
                    {
                        isUsedByUnit = true;
                    }
                }
            }
            else
            {
                if (Reserved)
                {
                    if (IsCPUReseveSlot())
                    {
                        if (unitType == UNITTYPE.CPUUNIT)
                        {
                            isUsedByUnit = true;
                        }
                    }
                    else
                    {
                        if (unitType == UNITTYPE.COMMONUNIT)
                        {
                            isUsedByUnit = true;
                        }
                    }
                }
            }
            return isUsedByUnit;
        }

        /// <summary>
        /// スロットがCPU予約かどうかを判定する
        /// </summary>
        /// <returns>CPU予約の場合はtrue、それ以外はfalse</returns>
        public bool IsCPUReseveSlot()
        {
            // Walks the chain of base units from the basic base unit, numbering slots in
            // slot-number order across units with one running index. It records this slot's index
            // and the index of the last slot holding a CPU unit. The result is true when this slot
            // comes before that CPU slot; for example, with this slot at 2 and CPU units at 0 and
            // 4, 2 < 4 gives true.
            bool isCPUReseveSlot = false;
            bool isFindSlot = false;
            int slotIndex = 0;
            int currentSlotIndex = 0;
            int lastSlotIndex = 0;

            // Dereferences Container, so the slot must belong to a node.
            Model model = Container.Root;
            if (model == null)
            {
                return isCPUReseveSlot;
            }

            //現在のスロットは基本ベースユニットに装着しているユニットのスロットの最後にあると仮定して、ここから自スロットのチェックを開始する。
            //ここに渡されるスロットが必ず存在するという前提がある。
            currentSlotIndex = 6;
            // The root model must be a BaseModel to reach the basic base unit.
            QnXBaseUnitBitmap baseUnit = ((BaseModel)model).UtilitiesManager.GetBasicBaseUnit();
            while (baseUnit != null)
            {
                var baseUnitBizServices = (baseUnit as IBaseShapeIF).BizService as QnXPartsBaseUnit;
                int slotCount = baseUnitBizServices.GetNumberSlotCount();
                for (int count = 0; count < slotCount; count++)
                {
                    BaseSlot SlotByNumber = baseUnitBizServices.GetSlotByIndex(
                                    baseUnitBizServices.GetSlotIndexFromNumber(count));
                    if (this == SlotByNumber)
                    {
                        // If this slot is never met among the scanned slots, currentSlotIndex
                        // keeps 6. Since lastSlotIndex cannot exceed 6, the result is then false.
                        currentSlotIndex = slotIndex;
                    }
                    //スロットに装着されているユニットの中にCPUユニットが存在するのかをチェック、CPUユニットが存在する場合は、
                    //そのスロット位置を記録し、現在のスロットの位置と比較して、現在のスロット位置が大きい場合はtrueを返す。
                    else if (SlotByNumber.Connections.Count != 0)
                    {
                        var connectBaseShape = SlotByNumber.Connections[0] as IBaseShapeIF;
                        var unitBizServices = connectBaseShape.BizService as QnXPartsUnit;
                        if ((unitBizServices != null) && (unitBizServices.IsCPUUnit()))
                        {
                            lastSlotIndex = slotIndex;
                        }
                    }
                    // The pre-increment stops the scan right after index 6 is processed, so at
                    // most seven slots are visited across all chained units.
                    if ((++slotIndex) > 6)
                    {
                        isFindSlot = true;
                        break;
                    }
                }

                if (isFindSlot)
                {
                    break;
                }

                baseUnit = baseUnitBizServices.GetNextConnectedBaseUnit(baseUnit);
            }
            // lastSlotIndex starts at 0, so a CPU unit at index 0 alone never makes any slot a
            // CPU-reserve slot.
            if (currentSlotIndex < lastSlotIndex)
            {
                isCPUReseveSlot = true;
            }

            return isCPUReseveSlot;
        }

        /// <summary>
        /// スロットがCPU予約、またはCPUが装着されているかどうかを判定する
        /// </summary>
        /// <returns>CPUユニットが装着済みならtrue、それ以外はfalse</returns>
        public bool IsSlotUsedByCPU()
        {
            // A reserved empty slot before a CPU-bearing slot also counts, not only a slot with a
            // CPU unit attached.
            return IsSlotUsedByUnit(UNITTYPE.CPUUNIT);
        }

        /// <summary>
        /// override
        /// </summary>
        /// <param name="fOffsetX"></param>
        /// <param name="fOffsetY"></param>
        protected override void PositionChange(float fOffsetX, float fOffsetY)
        {
            // After the base moves the slot, each attached node's links are resynchronized so that
            // connectors follow it. This is skipped when there is no container or root model.
            base.PositionChange(fOffsetX, fOffsetY);

            if (Container != null)
            {
                Model model = Container.Root;
                if (model != null)
                {
                    // synchronize Node Connections
                    foreach (QnXBitmap node in Connections)
                    {
                        model.LinkManager.SynchronizeNodeConnections(node);
                    }
                }
            }
        }

        protected override string GetPropertyContainerName()
        {
            // Return null to skip override PropertyContainerName
            return null;
        }

        /// <summary>
        /// override
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys mirror those read by the deserializing constructor. A Custom outline is stored
            // as point and type arrays. Connections are written only when non-empty, so an empty
            // slot comes back with a null field that the getter recreates on demand.
            base.GetObjectData(info, context);

            info.AddValue("pvType", m_pvType);
            info.AddValue("name", m_strName);
            info.AddValue("cpsSize", m_cpSize);
            info.AddValue("lineStyle", m_styleLine);
            info.AddValue("fillStyle", m_styleFill);
            info.AddValue("portType", m_portType);
            info.AddValue("reserved", m_bReserved);

            if (m_pvType == PortVisualType.Custom)
            {
                info.AddValue("pathPoints", m_gpPortShape.PathPoints);
                info.AddValue("pathTypes", m_gpPortShape.PathTypes);
            }

            info.AddValue("ConnectionsLimit", m_nConnectionsLimit);
            if (m_connections != null && m_connections.Count > 0)
            {
                info.AddValue("connections", m_connections);
            }
            info.AddValue("tag", m_tag);
        }

        /// <summary>
        /// override
        /// </summary>
        /// <param name="gfx"></param>
        protected override void Render(Graphics gfx)
        {
            // The graphics state is saved so that the inverse transform and pixel offset mode set
            // below do not leak to later drawing.
            GraphicsState rstate = gfx.Save();

            _ = ((IBaseShapeIF)Container).BizService;

            // A reserved slot is filled, inset by one unit on the left. For example, position
            // (10,20) with bounds 30×12 fills x 11, y 20, width 29, height 12.
            if (m_bReserved)
            {
                // must be specified if it is the same as valid slot
                float InvalidSlotWidth = 1f;
                PointF pos = GetPosition();
                RectangleF rectangle = new RectangleF(pos.X + InvalidSlotWidth, pos.Y, Bounds.Width - InvalidSlotWidth, Bounds.Height);
                SolidBrush brush = new SolidBrush(ToolDefine.BASE_UNIT_SLOT_RESERVATION_COLOR);

                gfx.FillRectangle(brush, rectangle);
            }
            else if (Connections != null && Container != null)
            {
                // For a non-reserved slot the container's transform is inverted and applied,
                // undoing the container's transform for what is drawn next. Connections is never
                // null here because of the lazy getter.
                Matrix m = Container.GetTransformations();
                m.Invert();
                gfx.PixelOffsetMode = PixelOffsetMode.Half;
                gfx.MultiplyTransform(m);
            }

            if (m_bSelected)
            {
                // A non-reserved slot's position is converted to model coordinates first. Node
                // coordinates are then derived for the handles, shifted one unit right.
                PointF loc = GetPosition();
                // ベースユニットのスロットはローカル座標
                if (!m_bReserved)
                {
                    loc = Container.ConvertToModelCoordinates(loc);
                }
                PointF posLocalized = Container.ConvertToNodeCoordinates(loc);
                posLocalized.X += 1f;
                RectangleF posLocalizedRect = new RectangleF(loc, Bounds.Size);

                // Dividing the width by PageScale keeps the dashed outline's drawn width the same
                // as the page scale changes.
                Pen lineColor = new Pen(Color.FromArgb(255, 0, 255, 0), 1.0f / gfx.PageScale);
                lineColor.DashStyle = HandleRenderer.OutlineDashStyle;
                
                Matrix matrix = HandlesHitTesting.GetParentsTransformations(this.Container, true);
                BaseHandleRenderer currHandleRenderer = new BaseHandleRenderer(new BaseView());
                currHandleRenderer.DrawSelectionHandles(
                    gfx,
                    Container,
                    new RectangleF(posLocalized, Bounds.Size),
                    matrix,
                    false
                    );
                // 基本ベースユニットのスロット位置を元に戻して線を引く
                gfx.DrawRectangle(lineColor, posLocalizedRect.X + 1, posLocalizedRect.Y, posLocalizedRect.Width, posLocalizedRect.Height);
            }
            gfx.Restore(rstate);
        }

        /// <summary>
        /// override
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            // Uses the copy constructor, so the clone shares the attached nodes and style objects
            // with this slot.
            return new BaseSlot(this);
        }

        public override void UpdateServiceReferences(IServiceReferenceProvider provider)
        {
            base.UpdateServiceReferences(provider);
            // Forwarded to the connections as well. The getter guarantees the collection exists.
            Connections.UpdateServiceReferences(provider);
        }

        /// <summary>
        /// This method perform connections number checking needed before connection.
        /// Only returns true if connection can be done.
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectionsLimit()
        {
            return Connections.Count < ConnectionsLimit;
        }

        /// <summary>
        /// Function for internal operate.
        /// </summary>
        /// <param name="pvType"></param>
        /// <param name="cpSize"></param>
        private void SetSizedGraphicsPath(PortVisualType pvType, ConnectionPointSize cpSize)
        {
            // Scale factors: Full gives 2, Normal gives 1.5, and any other size keeps 1. With
            // Normal, an X template point at (2,2) becomes (3,3).
            float fSizeFactor = 1;
            switch (cpSize)
            {
                case ConnectionPointSize.Full:
                    fSizeFactor = 2;
                    break;
                case ConnectionPointSize.Normal:
                    fSizeFactor = 1.5f;
                    break;
                default:
                    break;
            }

            switch (pvType)
            {
                case PortVisualType.Circle:
                    // The shared PortVisuals templates are cloned before Transform, so scaling
                    // never alters them. Each call also starts fresh from a template, so repeated
                    // size changes do not compound.
                    m_gpPortShape = (GraphicsPath)PortVisuals.CirclePort.Clone();
                    break;
                case PortVisualType.Square:
                    m_gpPortShape = (GraphicsPath)PortVisuals.SquarePort.Clone();
                    break;
                case PortVisualType.Triangle:
                    m_gpPortShape = (GraphicsPath)PortVisuals.TrianglePort.Clone();
                    break;
                case PortVisualType.X:
                    m_gpPortShape = (GraphicsPath)PortVisuals.XPort.Clone();
                    break;
                case PortVisualType.Rhombus:
                    m_gpPortShape = (GraphicsPath)PortVisuals.RhombPort.Clone();
                    break;
            }

            // Uniform scale about the origin, with no translation.
            m_gpPortShape.Transform(new Matrix(fSizeFactor, 0, 0, fSizeFactor, 0, 0));
        }

        #region ConnectionAPIUpdateRegion
        //**********************************************************************
        //
        //  Function Name : ApplyConnectUpdate()
        //
        //  Summary      :  ソフトメモリーに対するAPI通信処理
        //                         
        //  Arguments   :
        //   (I)bool bIsObjectInfoChanged：True:ベースユニット構成を再確認が必要な対応、
        //                                                    false:ベースユニット構成を再確認が不要な対応
        //
        //**********************************************************************
        private void ApplyConnectUpdate(bool bIsObjectInfoChanged)
        {
            // CreateRedundantLabel is called first, and only a true result leads to further work.
            // The object update goes to ModifyObjectsAPI with just the container, when the flag
            // asks for it, and the network update flag is set after that. This relies on the
            // container being a QnXBaseUnitBitmap with a QnXPartsBaseUnit service, and on its root
            // being a QnXModel.
            bool ret = false;

            //冗長設定ラベル
            ret = ((Container as QnXBaseUnitBitmap).BizService as QnXPartsBaseUnit).CreateRedundantLabel();

            if (Container == null)
            {
                return;
            }

            if (ret)
            {
                QnXModel model = (QnXModel)Container.Root;

                if (bIsObjectInfoChanged)
                {
                    //変更する要素選択
                    NodeCollection nodeCollection = new NodeCollection();
                    nodeCollection.Add(Container);
                    model.QnXControlDiagram.ModifyObjectsAPI(nodeCollection);
                }

                model.QnXControlDiagram.SetNetworkUpdateFlag();
            }
        }

        //**********************************************************************
        //
        //  Function Name : ApplyDisconnectUpdate()
        //
        //  Summary      :  ソフトメモリーに対するAPI通信処理
        //                         
        //  Arguments   :
        //   (I)void
        //
        //**********************************************************************
        private void ApplyDisconnectUpdate()
        {
            // Same sequence as ApplyConnectUpdate without the ModifyObjectsAPI step: a true label
            // result only sets the network update flag.
            bool ret = false;

            //冗長設定ラベル
            ret = ((Container as QnXBaseUnitBitmap).BizService as QnXPartsBaseUnit).CreateRedundantLabel();

            if (Container == null)
            {
                return;
            }

            if (ret)
            {
                QnXModel model = (QnXModel)Container.Root;
                model.QnXControlDiagram.SetNetworkUpdateFlag();
            }
        }
        #endregion
    }
}
