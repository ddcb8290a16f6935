// Stand-in for the node classes of Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows
// Forms): nodes with a pin point, size and ports, connectors whose end points attach to ports, and
// the collections that hold them. Plain data on System.Drawing; a node draws itself as a box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Outline of a node.</summary>
    [Serializable]
    public partial class LineStyle
    {
        public MeasureUnits MeasureUnit { get; set; } = MeasureUnits.Pixel;

        public Pen CreatePen()
        {
            return new Pen(LineColor, MeasureUnitsConverter.ToPixels(LineWidth, MeasureUnit)) { DashStyle = DashStyle };
        }

        public LineStyle Clone()
        {
            return (LineStyle)MemberwiseClone();
        }

        public Color LineColor { get; set; } = Color.Black;

        public float LineWidth { get; set; } = 1f;

        public System.Drawing.Drawing2D.DashStyle DashStyle { get; set; }
    }

    /// <summary>Fill of a node.</summary>
    [Serializable]
    public partial class FillStyle
    {
        /// <summary>Alpha (0 to 255) the colour is drawn with.</summary>
        public int ColorAlphaFactor { get; set; } = 255;

        public Color Color { get; set; } = Color.White;
    }

    /// <summary>A shape on the diagram.</summary>
    [Serializable]
    public partial class Node : ICloneable, ISerializable, INode, IUnitIndependent
    {
        private PointF m_PinPoint;
        private SizeF m_Size;

        public Node()
        {
            Ports = new ConnectionPointCollection(this);
            LineStyle = new LineStyle();
            FillStyle = new FillStyle();
        }

        protected Node(Node src)
            : this()
        {
            Name = src.Name;
            m_PinPoint = src.m_PinPoint;
            m_Size = src.m_Size;
            Tag = src.Tag;
            foreach (ConnectionPoint port in src.Ports)
            {
                Ports.Add((ConnectionPoint)port.Clone());
            }
        }

        /// <summary>
        /// Only the name is read back here (and GetObjectData writes only the name), so a
        /// deserialized node in this stub has the default position, size, styles and no ports,
        /// unlike the library's node, whose serialized state keeps its geometry and appearance.
        /// </summary>
        protected Node(SerializationInfo info, StreamingContext context)
            : this()
        {
            Name = info.GetString("Name");
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        private Node m_Parent;

        /// <summary>The group (or model) holding this node.</summary>
        public Node Parent
        {
            get { return m_Parent; }
            set
            {
                if (m_Parent != value)
                {
                    m_Parent = value;
                    OnParentChanged();
                }
            }
        }

        /// <summary>The model holding this node (null while it is on no model).</summary>
        public Model Root
        {
            get
            {
                Node node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }
                return node as Model;
            }
        }

        public ConnectionPointCollection Ports { get; private set; }

        public LineStyle LineStyle { get; set; }

        public FillStyle FillStyle { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>Top-left corner of the node in model coordinates.</summary>
        public PointF PinPoint
        {
            get { return m_PinPoint; }
            set { SetPinPoint(value, MeasureUnits.Pixel); }
        }

        public SizeF Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public RectangleF BoundingRectangle
        {
            get { return new RectangleF(m_PinPoint, m_Size); }
        }

        /// <summary>Moves the node's pin point, given in model (pixel) coordinates.</summary>
        public void SetPinPoint(PointF ptValue)
        {
            SetPinPoint(ptValue, MeasureUnits.Pixel);
        }

        protected virtual void SetPinPoint(PointF ptValue, MeasureUnits unit)
        {
            PointF old = m_PinPoint;
            m_PinPoint = ptValue;
            Model model = Root as Model;
            if (model != null && model != this && old != ptValue)
            {
                model.OnNodePinPointChanged(this, old, ptValue);
            }
        }

        public virtual object Clone()
        {
            return new Node(this);
        }

        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", Name);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }

        /// <summary>Draws the node: interior, then border, then its ports.</summary>
        protected virtual void Render(Graphics gfx)
        {
            DrawInterior(gfx);
            DrawBorder(gfx);
            foreach (ConnectionPoint port in Ports)
            {
                port.Draw(gfx);
            }
        }

        protected virtual void DrawInterior(Graphics gfx)
        {
            using (Brush brush = new SolidBrush(FillStyle.Color))
            {
                gfx.FillRectangle(brush, LocalBounds);
            }
        }

        protected virtual void DrawBorder(Graphics gfx)
        {
            using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
            {
                RectangleF r = LocalBounds;
                gfx.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>The node's box in its own coordinates, where a shape draws itself.</summary>
        protected RectangleF LocalBounds
        {
            get { return new RectangleF(PointF.Empty, Size); }
        }

        /// <summary>Draws the node (the diagram calls this for each visible node). A shape draws
        /// in its own coordinates (moved to its place); lines and groups draw in the model's.</summary>
        public void Draw(Graphics gfx)
        {
            if (Visible)
            {
                if (this is PathNode || this is Group)
                {
                    Render(gfx);
                    return;
                }
                GraphicsState state = gfx.Save();
                gfx.TranslateTransform(PinPoint.X, PinPoint.Y);
                Render(gfx);
                gfx.Restore(state);
            }
        }
    }

    /// <summary>A node showing an image.</summary>
    [Serializable]
    public partial class BitmapNode : Node
    {
        public BitmapNode()
        {
        }

        public BitmapNode(Image image)
        {
            Image = image;
            if (image != null)
            {
                Size = image.Size;
            }
        }

        protected BitmapNode(BitmapNode src)
            : base(src)
        {
            Image = src.Image;
        }

        protected BitmapNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public Image Image { get; set; }

        public override object Clone()
        {
            return new BitmapNode(this);
        }

        protected override void DrawInterior(Graphics gfx)
        {
            if (Image != null)
            {
                gfx.DrawImage(Image, LocalBounds);
            }
            else
            {
                base.DrawInterior(gfx);
            }
        }
    }

    /// <summary>A node showing text.</summary>
    [Serializable]
    public partial class TextNode : Node
    {
        public TextNode()
        {
        }

        public TextNode(string text)
        {
            Text = text;
        }

        protected TextNode(TextNode src)
            : base(src)
        {
            Text = src.Text;
        }

        protected TextNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public string Text { get; set; }

        public override object Clone()
        {
            return new TextNode(this);
        }

        protected override void DrawInterior(Graphics gfx)
        {
            base.DrawInterior(gfx);
            gfx.DrawString(Text ?? string.Empty, SystemFonts.DefaultFont, Brushes.Black, LocalBounds);
        }
    }

    /// <summary>A node made of child nodes.</summary>
    [Serializable]
    public partial class Group : Node, ICompositeNode
    {
        public Group()
        {
            Children = new NodeCollection();
        }

        public Group(NodeCollection nodesChildren)
            : this()
        {
            foreach (Node node in nodesChildren)
            {
                AppendChild(node);
            }
        }

        protected Group(Group src)
            : base(src)
        {
            Children = new NodeCollection();
            foreach (Node node in src.Children)
            {
                AppendChild((Node)node.Clone());
            }
        }

        protected Group(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Children = new NodeCollection();
        }

        /// <summary>The child nodes, bottom to top.</summary>
        public NodeCollection Children { get; private set; }

        public NodeCollection Nodes
        {
            get { return Children; }
        }

        public override int ChildCount
        {
            get { return Children.Count; }
        }

        public override Node GetChild(int childIndex)
        {
            return childIndex >= 0 && childIndex < Children.Count ? Children[childIndex] : null;
        }

        public int GetChildIndex(Node child)
        {
            return Children.IndexOf(child);
        }

        /// <summary>Adds to <paramref name="nodes"/> the children under <paramref name="pt"/>; returns the topmost one's index or -1.</summary>
        public int GetChildrenAtPoint(NodeCollection nodes, PointF pt)
        {
            int found = -1;
            for (int i = 0; i < Children.Count; i++)
            {
                if (Children[i].ContainsPoint(pt))
                {
                    nodes.Add(Children[i]);
                    found = i;
                }
            }
            return found;
        }

        public void RemoveAllChildren()
        {
            foreach (Node node in new ArrayList(Children))
            {
                RemoveChild(node);
            }
        }

        protected void UpdateChildrenParents()
        {
            foreach (Node node in Children)
            {
                node.Parent = this;
            }
        }

        /// <summary>While set, changes to the children are not repainted.</summary>
        public bool LockUpdate { get; set; }

        public virtual int AppendChild(Node child)
        {
            child.Parent = this;
            return Children.Add(child);
        }

        /// <summary>Appends each node; returns how many were appended and the index of the first.</summary>
        public virtual int AppendChildren(NodeCollection children, out int startIdx)
        {
            startIdx = Children.Count;
            int count = 0;
            foreach (Node child in new ArrayList(children))
            {
                if (AppendChild(child) >= 0)
                {
                    count++;
                }
            }
            return count;
        }

        public virtual void InsertChild(Node child, int childIndex)
        {
            child.Parent = this;
            Children.Insert(childIndex, child);
        }

        public virtual bool RemoveChild(Node child)
        {
            if (!Children.Contains(child))
            {
                return false;
            }
            Children.Remove(child);
            child.Parent = null;
            return true;
        }

        public override object Clone()
        {
            return new Group(this);
        }

        protected override void Render(Graphics gfx)
        {
            foreach (Node node in Children)
            {
                node.Draw(gfx);
            }
        }
    }

    /// <summary>A node drawn along a list of points.</summary>
    [Serializable]
    public partial class PathNode : Node
    {
        public PathNode()
        {
            Points = new List<PointF>();
        }

        public PathNode(PointF[] points)
            : this()
        {
            Points.AddRange(points);
        }

        protected PathNode(PathNode src)
            : base(src)
        {
            Points = new List<PointF>(src.Points);
        }

        protected PathNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Points = new List<PointF>();
        }

        public List<PointF> Points { get; private set; }

        public override object Clone()
        {
            return new PathNode(this);
        }

        protected override void Render(Graphics gfx)
        {
            if (Points.Count > 1)
            {
                using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
                {
                    gfx.DrawLines(pen, Points.ToArray());
                }
            }
        }
    }

    /// <summary>A straight line node.</summary>
    [Serializable]
    public partial class Line : PathNode
    {
        public Line()
        {
        }

        public Line(PointF ptStart, PointF ptEnd)
            : base(new[] { ptStart, ptEnd })
        {
        }

        protected Line(Line src)
            : base(src)
        {
        }

        protected Line(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override object Clone()
        {
            return new Line(this);
        }
    }

    /// <summary>Arrow head or tail drawn at a connector end.</summary>
    [Serializable]
    public partial class Decorator
    {
        public SizeF Size { get; set; }

        public LineStyle LineStyle { get; set; } = new LineStyle();

        public FillStyle FillStyle { get; set; } = new FillStyle();

        public DecoratorShape DecoratorShape { get; set; }
    }

    /// <summary>One end of a connector; attaches to at most one port.</summary>
    [Serializable]
    public partial class EndPoint : PropertyContainer, IHandle
    {
        /// <summary>The connector this end belongs to.</summary>
        public PathNode Container
        {
            get { return Owner; }
        }

        public PointF Location
        {
            get { return Position; }
            set { Position = value; }
        }

        public EndPoint(ConnectorBase owner)
        {
            Owner = owner;
        }

        public ConnectorBase Owner { get; private set; }

        private ConnectionPoint m_port;

        /// <summary>The port this end is attached to, or null; setting null detaches it, setting a port attaches it there.</summary>
        public ConnectionPoint Port
        {
            get { return m_port; }
            set
            {
                if (value == null)
                {
                    Disconnect();
                }
                else if (value != m_port)
                {
                    Connect(value);
                }
            }
        }

        /// <summary>When set, the end stays on its port and cannot be dragged off.</summary>
        public bool LockConnect { get; set; }

        public PointF Position { get; set; }

        /// <summary>Attaches this end to <paramref name="port"/> (detaching it from any other first).</summary>
        public void Connect(ConnectionPoint port)
        {
            Disconnect();
            m_port = port;
            if (port != null)
            {
                port.Connections.Add(this);
                Position = port.GetPosition();
                Report(port, CollectionExChangeType.Insert);
            }
        }

        public void Disconnect()
        {
            if (Port != null)
            {
                ConnectionPoint port = Port;
                Report(port, CollectionExChangeType.Remove);
                port.Connections.Remove(this);
                m_port = null;
            }
        }

        private void Report(ConnectionPoint port, CollectionExChangeType changeType)
        {
            Model model = port.Container != null ? port.Container.Root as Model : null;
            if (model != null)
            {
                model.OnConnectionsChanged(port, this, changeType);
            }
        }
    }

    /// <summary>A line between two ports: the tail end is where it starts, the head where it ends.</summary>
    [Serializable]
    public partial class ConnectorBase : LineBase, IEndPointContainer
    {
        public ConnectorBase()
        {
            HeadEndPoint = new HeadEndPoint(this);
            TailEndPoint = new TailEndPoint(this);
            HeadDecorator = new Decorator();
            TailDecorator = new Decorator();
        }

        public ConnectorBase(PointF ptStart, PointF ptEnd)
            : this()
        {
            TailEndPoint.Position = ptStart;
            HeadEndPoint.Position = ptEnd;
        }

        protected ConnectorBase(ConnectorBase src)
            : base(src)
        {
            HeadEndPoint = new HeadEndPoint(this) { Position = src.HeadEndPoint.Position, LockConnect = src.HeadEndPoint.LockConnect };
            TailEndPoint = new TailEndPoint(this) { Position = src.TailEndPoint.Position, LockConnect = src.TailEndPoint.LockConnect };
            HeadDecorator = new Decorator();
            TailDecorator = new Decorator();
        }

        protected ConnectorBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            HeadEndPoint = new HeadEndPoint(this);
            TailEndPoint = new TailEndPoint(this);
            HeadDecorator = new Decorator();
            TailDecorator = new Decorator();
        }

        public EndPoint HeadEndPoint { get; protected set; }

        public EndPoint TailEndPoint { get; protected set; }

        /// <summary>The node whose port the tail end is attached to.</summary>
        public Node FromNode
        {
            get { return TailEndPoint.Port != null ? TailEndPoint.Port.Container : null; }
        }

        /// <summary>The node whose port the head end is attached to.</summary>
        public Node ToNode
        {
            get { return HeadEndPoint.Port != null ? HeadEndPoint.Port.Container : null; }
        }

        public override object Clone()
        {
            return new ConnectorBase(this);
        }

        protected override void Render(Graphics gfx)
        {
            using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
            {
                gfx.DrawLine(pen, TailEndPoint.Position, HeadEndPoint.Position);
            }
        }
    }

    /// <summary>A connector drawn with horizontal and vertical segments.</summary>
    [Serializable]
    public partial class OrthogonalConnector : ConnectorBase
    {
        public OrthogonalConnector()
        {
        }

        public OrthogonalConnector(PointF ptStart, PointF ptEnd)
            : base(ptStart, ptEnd)
        {
        }

        protected OrthogonalConnector(OrthogonalConnector src)
            : base(src)
        {
        }

        protected OrthogonalConnector(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override object Clone()
        {
            return new OrthogonalConnector(this);
        }

        protected override void Render(Graphics gfx)
        {
            PointF tail = TailEndPoint.Position;
            PointF head = HeadEndPoint.Position;
            PointF bend = new PointF(head.X, tail.Y);
            using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
            {
                if (Points.Count > 1)
                {
                    // A routed connector keeps its path in its own coordinates, from its box's corner.
                    PointF[] path = Points.Select(p => new PointF(PinPoint.X + p.X, PinPoint.Y + p.Y)).ToArray();
                    gfx.DrawLines(pen, path);
                    return;
                }
                gfx.DrawLines(pen, new[] { tail, bend, head });
            }
        }
    }

    /// <summary>How a port is drawn.</summary>
    public enum PortVisualType
    {
        CirclePort,
        SquarePort,
        XPort,
        Custom,
        X,
        Circle,
        Square,
        Triangle,
        Rhombus,
    }

    /// <summary>A port on a node where connector ends attach; its offset is relative to the node.</summary>
    [Serializable]
    public partial class ConnectionPoint : AnchoringPrimitive
    {
        public ConnectionPoint()
        {
            Connections = new EndPointCollection();
            VisualType = PortVisualType.XPort;
            Size = 6f;
        }

        public ConnectionPoint(Node container, System.Drawing.Drawing2D.GraphicsPath gpPortShape)
            : this()
        {
            Container = container;
            Shape = gpPortShape;
        }

        protected ConnectionPoint(ConnectionPoint src)
            : this()
        {
            Offset = src.Offset;
            Tag = src.Tag;
            VisualType = src.VisualType;
            Size = src.Size;
            Color = src.Color;
        }

        protected ConnectionPoint(SerializationInfo info, StreamingContext context)
            : this()
        {
        }

        public System.Drawing.Drawing2D.GraphicsPath Shape { get; set; }

        /// <summary>How many connector ends may attach; 0 means no limit.</summary>
        public int ConnectionsLimit { get; set; }

        public PointF Offset
        {
            get { return new PointF(OffsetX, OffsetY); }
            set { OffsetX = value.X; OffsetY = value.Y; }
        }

        public object Tag { get; set; }

        public PortVisualType VisualType { get; set; }

        public float Size { get; set; }

        public Color Color { get; set; } = Color.Blue;

        public bool Visible { get; set; } = true;

        /// <summary>Connector ends attached to this port.</summary>
        public EndPointCollection Connections { get; private set; }

        /// <summary>Position in model coordinates: the node's pin point plus the offset.</summary>
        public override PointF GetPosition()
        {
            PointF origin = Container != null ? Container.PinPoint : PointF.Empty;
            return new PointF(origin.X + Offset.X, origin.Y + Offset.Y);
        }

        public override object Clone()
        {
            return new ConnectionPoint(this);
        }

        /// <summary>
        /// This stub always draws a cross, whatever VisualType says, and draws it even when Visible
        /// is false, unlike the library, whose ports are drawn in the chosen visual type and only
        /// while visible.
        /// </summary>
        protected override void Render(Graphics gfx)
        {
            // Drawn within its node: a shape's own coordinates, a line's model ones.
            PointF p = Container is PathNode ? GetPosition() : Offset;
            float h = Size / 2f;
            using (Pen pen = new Pen(Color))
            {
                gfx.DrawLine(pen, p.X - h, p.Y - h, p.X + h, p.Y + h);
                gfx.DrawLine(pen, p.X - h, p.Y + h, p.X + h, p.Y - h);
            }
        }

    }

    /// <summary>The ports of one node, in order.</summary>
    [Serializable]
    public partial class ConnectionPointCollection : CollectionBase
    {
        private readonly Node m_Owner;

        public ConnectionPointCollection(Node owner)
        {
            m_Owner = owner;
        }

        public ConnectionPoint this[int index]
        {
            get { return (ConnectionPoint)List[index]; }
        }

        public int Add(ConnectionPoint port)
        {
            return List.Add(port);
        }

        public void Remove(ConnectionPoint port)
        {
            List.Remove(port);
        }

        public int IndexOf(ConnectionPoint port)
        {
            return List.IndexOf(port);
        }

        public bool Contains(ConnectionPoint port)
        {
            return List.Contains(port);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (m_Owner != null)
            {
                ((ConnectionPoint)value).Container = m_Owner;
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (m_Owner != null)
            {
                ((ConnectionPoint)value).Container = null;
            }
        }
    }
}
