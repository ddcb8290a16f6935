// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the styles,
// helpers and protected tool/node members that the navigator's diagram wrappers (327) use. Plain data
// on System.Drawing; helpers compute from the nodes' own positions and sizes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Font of a text node or label.</summary>
    [Serializable]
    public class FontStyle
    {
        public string Family { get; set; } = "Arial";

        public float Size { get; set; } = 9f;

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikeout { get; set; }

        public MeasureUnits Unit { get; set; } = MeasureUnits.Point;

        public System.Drawing.FontStyle Style
        {
            get
            {
                return (Bold ? System.Drawing.FontStyle.Bold : 0) | (Italic ? System.Drawing.FontStyle.Italic : 0)
                    | (Underline ? System.Drawing.FontStyle.Underline : 0) | (Strikeout ? System.Drawing.FontStyle.Strikeout : 0);
            }
            set
            {
                Bold = (value & System.Drawing.FontStyle.Bold) != 0;
                Italic = (value & System.Drawing.FontStyle.Italic) != 0;
                Underline = (value & System.Drawing.FontStyle.Underline) != 0;
                Strikeout = (value & System.Drawing.FontStyle.Strikeout) != 0;
            }
        }

        public Font CreateFont()
        {
            return new Font(Family, MeasureUnitsConverter.ToPixelX(Size, Unit), Style, GraphicsUnit.Pixel);
        }
    }

    /// <summary>Which edits a node allows.</summary>
    [Serializable]
    public class EditStyle
    {
        public bool AllowChangeHeight { get; set; } = true;

        public bool AllowChangeWidth { get; set; } = true;

        public bool AllowMoveX { get; set; } = true;

        public bool AllowMoveY { get; set; } = true;

        public bool AllowRotate { get; set; } = true;

        public bool AllowSelect { get; set; } = true;

        public bool AllowDelete { get; set; } = true;

        public bool AllowVertexEdit { get; set; } = true;

        public bool AllowResize { get; set; } = true;

        public bool AspectRatio { get; set; }

        public bool DefaultHandleEditMode { get; set; }

        public bool HidePinPoint { get; set; }

        public bool HideRotationHandle { get; set; }
    }

    /// <summary>Shape drawn at a connector end.</summary>
    public enum DecoratorShape
    {
        None,
        Filled45Arrow,
        OpenArrow,
        Circle,
        Diamond,
        Square,
        CircleFilled,
        Arrow,
    }

    [Flags]
    public enum ConnectorState
    {
        None = 0,
        ControlPointsInitialized = 1,
        Reconnecting = 2,
    }

    public enum VertexChangeType
    {
        Insert,
        Remove,
        Move,
        Moving,
        OffsetChanged,
    }

    public enum SingleActionTools
    {
        None,
        Move,
        Resize,
        HandleMove,
        LineSegment,
        ControlPointMove,
        ConnectorEndPointMove,
    }

    /// <summary>Property names reported in property-changed events.</summary>
    public class DPN
    {
        public const string Name = "Name";
        public const string Magnification = "Magnification";
        public const string Text = "Text";
        public const string PinPoint = "PinPoint";
        public const string Size = "Size";
        public const string Visible = "Visible";
        public const string LineStyle = "LineStyle";
        public const string FillStyle = "FillStyle";
        public const string FontStyle = "FontStyle";
        public const string ZOrder = "ZOrder";
        public const string PathPoints = "PathPoints";
    }

    /// <summary>Port outline shapes.</summary>
    public static class PortVisuals
    {
        public static readonly GraphicsPath CirclePort = MakeCircle();
        public static readonly GraphicsPath SquarePort = MakeSquare();
        public static readonly GraphicsPath XPort = MakePolygon(new PointF(-3f, -3f), new PointF(3f, 3f), new PointF(0f, 0f), new PointF(3f, -3f), new PointF(-3f, 3f), new PointF(0f, 0f));
        public static readonly GraphicsPath TrianglePort = MakePolygon(new PointF(0f, -3f), new PointF(3f, 3f), new PointF(-3f, 3f));
        public static readonly GraphicsPath RhombPort = MakePolygon(new PointF(0f, -3f), new PointF(3f, 0f), new PointF(0f, 3f), new PointF(-3f, 0f));

        private static GraphicsPath MakePolygon(params PointF[] pts)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(pts);
            return gp;
        }

        private static GraphicsPath MakeCircle()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(-3f, -3f, 6f, 6f);
            return gp;
        }

        private static GraphicsPath MakeSquare()
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(new RectangleF(-3f, -3f, 6f, 6f));
            return gp;
        }
    }

    /// <summary>Point and rectangle arithmetic.</summary>
    public static class Geometry
    {
        public static double PointDistance(PointF pt1, PointF pt2)
        {
            double dx = pt2.X - pt1.X;
            double dy = pt2.Y - pt1.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Union of two rectangles, an empty one counting as absent.</summary>
        public static RectangleF UpdateRectWith(RectangleF rect, RectangleF rectWith)
        {
            if (rect.IsEmpty)
            {
                return rectWith;
            }
            if (rectWith.IsEmpty)
            {
                return rect;
            }
            return RectangleF.Union(rect, rectWith);
        }

        public static System.Drawing.Rectangle UpdateRectWith(System.Drawing.Rectangle rect, System.Drawing.Rectangle rectWith)
        {
            if (rect.IsEmpty)
            {
                return rectWith;
            }
            if (rectWith.IsEmpty)
            {
                return rect;
            }
            return System.Drawing.Rectangle.Union(rect, rectWith);
        }

        /// <summary>Box of <paramref name="size"/> centred on <paramref name="ptCenter"/>.</summary>
        public static RectangleF CreateRect(PointF ptCenter, SizeF size)
        {
            return new RectangleF(ptCenter.X - size.Width / 2f, ptCenter.Y - size.Height / 2f, size.Width, size.Height);
        }

        /// <summary>Box around the points.</summary>
        public static RectangleF CreateRect(PointF[] pts)
        {
            RectangleF rect = RectangleF.Empty;
            for (int i = 0; i < pts.Length; i++)
            {
                rect = i == 0 ? new RectangleF(pts[0], SizeF.Empty) : RectangleF.Union(rect, CreateRect(pts[i], pts[i]));
            }
            return rect;
        }

        public static RectangleF CreateRect(PointF pt1, PointF pt2)
        {
            return RectangleF.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y));
        }

        public static RectangleF InflateRect(RectangleF rect, float size)
        {
            rect.Inflate(size, size);
            return rect;
        }

        /// <summary>Box around all the rectangles.</summary>
        public static RectangleF Union(RectangleF[] rects)
        {
            RectangleF result = RectangleF.Empty;
            foreach (RectangleF rect in rects)
            {
                result = UpdateRectWith(result, rect);
            }
            return result;
        }

        public static Point ConvertPoint(PointF pt)
        {
            return Point.Round(pt);
        }

        public static System.Drawing.Rectangle ConvertRectangle(RectangleF rect)
        {
            return System.Drawing.Rectangle.Round(rect);
        }

        /// <summary>Box around all the nodes.</summary>
        public static RectangleF GetAggregateBounds(ICollection nodes)
        {
            return RenderingHelper.GetBoundingRectangle(nodes, MeasureUnits.Pixel, false);
        }

        public static PointF CenterPoint(RectangleF rect)
        {
            return new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
        }
    }

    /// <summary>Conversion between measure units (this stand-in measures in pixels at 96 dpi).</summary>
    public static class MeasureUnitsConverter
    {
        /// <summary>Screen resolution the pixel conversions use.</summary>
        public static float DpiX { get; set; } = 96f;

        public static float DpiY { get; set; } = 96f;

        /// <summary>
        /// Every unit is scaled as if the screen were 96 dpi, whatever DpiX and DpiY hold, so
        /// setting them changes no conversion in this stub; in the library, pixel conversions
        /// follow the screen resolution.
        /// </summary>
        private static float Factor(MeasureUnits unit)
        {
            switch (unit)
            {
                case MeasureUnits.Point:
                    return 96f / 72f;
                case MeasureUnits.Millimeter:
                    return 96f / 25.4f;
                case MeasureUnits.Inch:
                    return 96f;
                default:
                    return 1f;
            }
        }

        public static float ToPixels(float value, MeasureUnits unit)
        {
            return value * Factor(unit);
        }

        public static float ToPixelX(float value, MeasureUnits unit)
        {
            return ToPixels(value, unit);
        }

        public static float ToPixelY(float value, MeasureUnits unit)
        {
            return ToPixels(value, unit);
        }

        public static SizeF ToPixels(SizeF size, MeasureUnits unit)
        {
            return new SizeF(ToPixels(size.Width, unit), ToPixels(size.Height, unit));
        }

        public static PointF ToPixels(PointF pt, MeasureUnits unit)
        {
            return new PointF(ToPixels(pt.X, unit), ToPixels(pt.Y, unit));
        }

        public static RectangleF ToPixels(RectangleF rect, MeasureUnits unit)
        {
            return new RectangleF(ToPixels(rect.Location, unit), ToPixels(rect.Size, unit));
        }

        public static float FromPixels(float value, MeasureUnits unit)
        {
            return value / Factor(unit);
        }

        public static SizeF FromPixels(SizeF size, MeasureUnits unit)
        {
            return new SizeF(FromPixels(size.Width, unit), FromPixels(size.Height, unit));
        }

        public static PointF FromPixels(PointF pt, MeasureUnits unit)
        {
            return new PointF(FromPixels(pt.X, unit), FromPixels(pt.Y, unit));
        }

        public static RectangleF FromPixels(RectangleF rect, MeasureUnits unit)
        {
            return new RectangleF(FromPixels(rect.Location, unit), FromPixels(rect.Size, unit));
        }

        public static float Convert(float value, MeasureUnits from, MeasureUnits to)
        {
            return FromPixels(ToPixels(value, from), to);
        }

        public static PointF Convert(PointF pt, MeasureUnits from, MeasureUnits to)
        {
            return FromPixels(ToPixels(pt, from), to);
        }

        public static SizeF Convert(SizeF size, MeasureUnits from, MeasureUnits to)
        {
            return FromPixels(ToPixels(size, from), to);
        }
    }

    /// <summary>Transformations of a node's parents (groups translate their children by nothing here).</summary>
    public static partial class HandlesHitTesting
    {
        /// <summary>Takes <paramref name="node"/> out of <paramref name="parent"/>'s coordinates (groups do not transform here, so the points stay).</summary>
        public static void ConvertToModelCoordinates(Node node, Node parent)
        {
        }

        /// <summary>The nodes of <paramref name="group"/> under <paramref name="pt"/>, children of groups included when <paramref name="bRecursive"/>.</summary>
        public static NodeCollection GetAllNodesAtPoint(Group group, PointF pt, bool bRecursive, bool bIncludeInvisible)
        {
            NodeCollection nodes = new NodeCollection();
            if (group != null)
            {
                foreach (Node node in group.Children)
                {
                    if ((bIncludeInvisible || node.Visible) && node.BoundingRectangle.Contains(pt))
                    {
                        nodes.Add(node);
                    }
                    Group child = node as Group;
                    if (bRecursive && child != null)
                    {
                        nodes.AddRange(GetAllNodesAtPoint(child, pt, true, bIncludeInvisible));
                    }
                }
            }
            return nodes;
        }

        public static Matrix GetParentsTransformations(Node node)
        {
            return GetParentsTransformations(node, true);
        }

        public static Matrix GetParentsTransformations(Node node, bool bIncludeSelf)
        {
            Matrix matrix = new Matrix();
            for (Node n = bIncludeSelf ? node : (node != null ? node.Parent : null); n != null; n = n.Parent)
            {
                if (n.RotationAngle != 0f)
                {
                    RectangleF r = n.BoundingRectangle;
                    matrix.RotateAt(n.RotationAngle, new PointF(r.X + r.Width / 2f, r.Y + r.Height / 2f), MatrixOrder.Append);
                }
            }
            return matrix;
        }

        public static bool GetParentsFlipX(Node node)
        {
            bool flip = false;
            for (Node n = node != null ? node.Parent : null; n != null; n = n.Parent)
            {
                flip ^= n.FlipX;
            }
            return flip;
        }

        public static bool GetParentsFlipY(Node node)
        {
            bool flip = false;
            for (Node n = node != null ? node.Parent : null; n != null; n = n.Parent)
            {
                flip ^= n.FlipY;
            }
            return flip;
        }

        public static float GetParentsRotation(Node node)
        {
            float angle = 0f;
            for (Node n = node != null ? node.Parent : null; n != null; n = n.Parent)
            {
                angle += n.RotationAngle;
            }
            return angle;
        }
    }

    /// <summary>Builds the outlines of shapes.</summary>
    public static class PathFactory
    {
        public static GraphicsPath CreateEllipse(PointF location, SizeF size)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(new RectangleF(location, size));
            return gp;
        }

        public static GraphicsPath CreateRectangle(PointF location, SizeF size)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(new RectangleF(location, size));
            return gp;
        }

        public static GraphicsPath CreateOrthogonalLine(PointF[] pts)
        {
            GraphicsPath gp = new GraphicsPath();
            if (pts != null && pts.Length > 1)
            {
                gp.AddLines(pts);
            }
            return gp;
        }

        public static GraphicsPath CreatePolyLine(PointF[] pts)
        {
            return CreateOrthogonalLine(pts);
        }
    }

    /// <summary>Bounds of node sets.</summary>
    public static class RenderingHelper
    {
        public static RectangleF GetBoundingRectangle(ICollection nodes, MeasureUnits unit, bool bIncludeRotation)
        {
            RectangleF rect = RectangleF.Empty;
            foreach (Node node in nodes)
            {
                rect = Geometry.UpdateRectWith(rect, node.GetBoundingRectangle(unit, bIncludeRotation));
            }
            return rect;
        }
    }

    /// <summary>A bend point of a connector.</summary>
    public partial class ControlPoint : IHandle
    {
        public ControlPoint(PointF location)
        {
            Location = location;
        }

        public ControlPoint(PathNode owner, PointF location, int index)
            : this(location)
        {
            Owner = owner;
            Index = index;
        }

        public PathNode Owner { get; private set; }

        /// <summary>Index of the point in the owner's path.</summary>
        public int Index { get; set; }

        public PointF Location { get; set; }
    }

    /// <summary>One straight piece of an orthogonal connector.</summary>
    public partial class OrthogonalLineSegment
    {
        public OrthogonalLineSegment(PointF ptStart, PointF ptEnd, System.Windows.Forms.Orientation orientation)
        {
            StartPoint = ptStart;
            EndPoint = ptEnd;
            Orientation = orientation;
        }

        public PointF StartPoint
        {
            get { return Point1; }
            set { Point1 = value; }
        }

        public PointF EndPoint
        {
            get { return Point2; }
            set { Point2 = value; }
        }

        public System.Windows.Forms.Orientation Orientation { get; set; }
    }

    /// <summary>Start and end of a connector (the tail is where it was drawn from).</summary>
    public partial class TailEndPoint : EndPoint
    {
        public TailEndPoint(ConnectorBase owner) : base(owner)
        {
        }

        public TailEndPoint(ConnectorBase owner, PointF location) : base(owner)
        {
            Position = location;
        }
    }

    public partial class HeadEndPoint : EndPoint
    {
        public HeadEndPoint(ConnectorBase owner) : base(owner)
        {
        }

        public HeadEndPoint(ConnectorBase owner, PointF location) : base(owner)
        {
            Position = location;
        }
    }

    /// <summary>Node position and size kept in one measure unit.</summary>
    public class BoundsInfo
    {
        private readonly Node m_node;

        public BoundsInfo(Node node)
        {
            m_node = node;
        }

        public MeasureUnits Unit { get; set; } = MeasureUnits.Pixel;

        public SizeF GetPinOffset(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(m_node.PinPointOffset, unit);
        }

        public PointF GetPinPoint(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(m_node.PinPoint, unit);
        }

        public SizeF GetSize(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(m_node.Size, unit);
        }

        public RectangleF GetBounds(MeasureUnits unit)
        {
            return new RectangleF(GetPinPoint(unit), GetSize(unit));
        }

        public void SetPinPoint(PointF ptPinPoint, MeasureUnits unit)
        {
            m_node.PinPoint = MeasureUnitsConverter.ToPixels(ptPinPoint, unit);
        }

        public void SetSize(SizeF size, MeasureUnits unit)
        {
            m_node.Size = MeasureUnitsConverter.ToPixels(size, unit);
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class Node
    {
        private int m_zOrder = -1;

        /// <summary>Stacking position among the parent's children (bottom is 0).</summary>
        public virtual int ZOrder
        {
            get
            {
                Group group = Parent as Group;
                return group != null ? group.Children.IndexOf(this) : m_zOrder;
            }
            set
            {
                Group group = Parent as Group;
                if (group != null && group.Children.Contains(this))
                {
                    group.Children.Remove(this);
                    group.Children.Insert(Math.Max(0, Math.Min(value, group.Children.Count)), this);
                }
                else
                {
                    m_zOrder = value;
                }
            }
        }

        public virtual int ChildCount
        {
            get { return 0; }
        }

        public virtual Node GetChild(int childIndex)
        {
            return null;
        }

        public bool DrawPorts { get; set; } = true;

        public EditStyle EditStyle { get; set; } = new EditStyle();

        /// <summary>Offset of the pin point from the node's top-left corner.</summary>
        public SizeF PinPointOffset { get; set; }

        public float RotationAngle { get; set; }

        public bool FlipX { get; set; }

        public bool FlipY { get; set; }

        public MeasureUnits MeasurementUnit { get; set; } = MeasureUnits.Pixel;

        public bool IsSnapToGrid { get; set; }

        public bool EnableCentralPort { get; set; }

        private ConnectionPoint m_centralPort;

        /// <summary>The port in the middle of the node.</summary>
        public ConnectionPoint CentralPort
        {
            get
            {
                if (m_centralPort == null)
                {
                    m_centralPort = new ConnectionPoint(this, null);
                }
                m_centralPort.Offset = new PointF(Size.Width / 2f, Size.Height / 2f);
                return m_centralPort;
            }
        }

        private GraphicsPath m_graphicsPath;

        /// <summary>Outline of the node.</summary>
        public virtual GraphicsPath GraphicsPath
        {
            get { return m_graphicsPath ?? LogicalGraphicsPath; }
            set { m_graphicsPath = value; }
        }

        public RectangleF BoundingRect
        {
            get { return BoundingRectangle; }
            protected set
            {
                Size = value.Size;
                SetPinPoint(value.Location, MeasureUnits.Pixel);
            }
        }

        private BoundsInfo m_boundsInfo;

        public BoundsInfo BoundsInfo
        {
            get { return m_boundsInfo ?? (m_boundsInfo = new BoundsInfo(this)); }
        }

        /// <summary>
        /// The bIncludeRotation argument is ignored here, so a rotated node still gives its
        /// unrotated box; the library widens the box to the rotated outline when that argument is
        /// set.
        /// </summary>
        public virtual RectangleF GetBoundingRectangle(MeasureUnits unit, bool bIncludeRotation)
        {
            return MeasureUnitsConverter.FromPixels(BoundingRectangle, unit);
        }

        /// <summary>
        /// Both branches return ptNode unchanged, so this stub applies no parent transformation;
        /// the library maps the point through the transformations of the node's parent groups.
        /// </summary>
        public PointF ConvertToModelCoordinates(PointF ptNode)
        {
            Node parent = Parent;
            return parent != null && !(parent is Model) ? ptNode : ptNode;
        }

        public PointF ConvertToNodeCoordinates(PointF ptModel)
        {
            return ptModel;
        }

        public virtual void Translate(float dx, float dy)
        {
            PinPoint = new PointF(PinPoint.X + dx, PinPoint.Y + dy);
        }

        public virtual bool ContainsPoint(PointF pt)
        {
            return Visible && BoundingRectangle.Contains(pt);
        }

        public virtual void AppendFlipTransforms(Matrix matrix)
        {
            RectangleF r = BoundingRectangle;
            PointF c = new PointF(r.X + r.Width / 2f, r.Y + r.Height / 2f);
            if (FlipX)
            {
                matrix.Translate(c.X, 0, MatrixOrder.Append);
                matrix.Scale(-1, 1, MatrixOrder.Append);
                matrix.Translate(-c.X, 0, MatrixOrder.Append);
            }
            if (FlipY)
            {
                matrix.Translate(0, c.Y, MatrixOrder.Append);
                matrix.Scale(1, -1, MatrixOrder.Append);
                matrix.Translate(0, -c.Y, MatrixOrder.Append);
            }
        }

        protected Matrix GetScaleTransformation()
        {
            return new Matrix();
        }

        protected virtual void CreateBoundsInfo(PointF ptPinPoint, SizeF szPinOffset, SizeF szSize)
        {
            PinPointOffset = szPinOffset;
            Size = szSize;
            PinPoint = ptPinPoint;
        }

        protected virtual void UpdateBoundsInfo(RectangleF bounds)
        {
            Size = bounds.Size;
            PinPoint = bounds.Location;
        }
    }

    public partial class TextNode
    {
        public FontStyle FontStyle { get; set; } = new FontStyle();

        public FillStyle FontColorStyle { get; set; } = new FillStyle { Color = Color.Black };

        public FillStyle BackgroundStyle { get; set; } = new FillStyle { Color = Color.Transparent };

        public StringAlignment HorizontalAlignment { get; set; }

        public StringAlignment VerticalAlignment { get; set; }

        public StringFormatFlags FormatFlags { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>The text field (Text reads and writes it).</summary>
        protected string m_strText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public partial class BitmapNode
    {
        /// <summary>The image drawn.</summary>
        protected Bitmap m_bitmap
        {
            get { return Image as Bitmap; }
            set { Image = value; }
        }
    }

    public partial class Label
    {
        public FontStyle FontStyle { get; set; } = new FontStyle();

        public FillStyle FontColorStyle { get; set; } = new FillStyle { Color = Color.Black };

        public FillStyle BackgroundStyle { get; set; } = new FillStyle { Color = Color.Transparent };

        public Position Position { get; set; } = Position.Center;

        public SizeF Size { get; set; }

        /// <summary>When set, the label takes its container's size.</summary>
        public bool SizeToNode { get; set; }

        public virtual PointF GetPosition()
        {
            PointF origin = Container != null ? Container.PinPoint : PointF.Empty;
            return new PointF(origin.X + OffsetX, origin.Y + OffsetY);
        }
    }

    public partial class ConnectionPoint
    {
        public LineStyle LineStyle { get; set; } = new LineStyle();

        public FillStyle FillStyle { get; set; } = new FillStyle();

        public Position Position { get; set; } = Position.Custom;

        /// <summary>The outline style field (LineStyle reads and writes it).</summary>
        protected LineStyle m_styleLine
        {
            get { return LineStyle; }
            set { LineStyle = value; }
        }

        /// <summary>True when <paramref name="endPoint"/> may attach here (room left, not attached already).</summary>
        public virtual bool CanConnect(EndPoint endPoint)
        {
            if (endPoint == null || Connections.Contains(endPoint))
            {
                return false;
            }
            return ConnectionsLimit == 0 || Connections.Count < ConnectionsLimit;
        }

        /// <summary>Attaches <paramref name="endPoint"/> when allowed; returns whether it is attached.</summary>
        public virtual bool TryConnect(EndPoint endPoint)
        {
            if (!CanConnect(endPoint))
            {
                return endPoint != null && Connections.Contains(endPoint);
            }
            endPoint.Connect(this);
            return true;
        }

        public virtual void Disconnect(EndPoint endPoint)
        {
            if (endPoint != null && endPoint.Port == this)
            {
                endPoint.Disconnect();
            }
        }

        public GraphicsPath GraphicsPath
        {
            get { return Shape; }
            set { Shape = value; }
        }
    }

    public partial class ConnectorBase
    {
        public ConnectorState ConnectorState { get; set; }

        public virtual ControlPoint[] GetControlPoints()
        {
            List<ControlPoint> list = new List<ControlPoint>();
            foreach (PointF pt in Points)
            {
                list.Add(new ControlPoint(pt));
            }
            return list.ToArray();
        }
    }

    public partial class Line
    {
        private EndPoint m_tail;
        private EndPoint m_head;

        /// <summary>The line's first point as a handle.</summary>
        public EndPoint TailEndPoint
        {
            get { return m_tail ?? (m_tail = new TailEndPoint(null) { Location = Points.Count > 0 ? Points[0] : PointF.Empty }); }
        }

        /// <summary>The line's last point as a handle.</summary>
        public EndPoint HeadEndPoint
        {
            get { return m_head ?? (m_head = new HeadEndPoint(null) { Location = Points.Count > 0 ? Points[Points.Count - 1] : PointF.Empty }); }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class Tool
    {
        /// <summary>Client point of the last mouse event.</summary>
        public Point CurrentPoint { get; set; }

        /// <summary>Client point where the mouse was pressed.</summary>
        public Point StartPoint { get; set; }

        /// <summary>Area the tool drew into (repainted on the next step).</summary>
        public System.Drawing.Rectangle WorkRect { get; protected set; }

        protected System.Drawing.Rectangle WorkRectPrev { get; set; }

        /// <summary>Whether the tool draws its feedback.</summary>
        protected bool CanRender { get; set; } = true;

        protected Cursor CurrentCursor { get; set; }

        protected Cursor ToolCursor { get; set; }

        /// <summary>The tool to go back to when this one finishes.</summary>
        protected Tool m_toolPreceding;

        protected bool m_bAfterMouseDown;

        public bool AfterMouseDown
        {
            get { return m_bAfterMouseDown; }
        }

        /// <summary>The press point, on the grid when <paramref name="bSnapToGrid"/> is set.</summary>
        protected Point GetStartPoint(bool bSnapToGrid)
        {
            if (bSnapToGrid && Controller.View != null && Controller.View.Grid != null)
            {
                return Point.Round(Controller.View.Grid.GetNearestGridPoint(StartPoint));
            }
            return StartPoint;
        }

        /// <summary>Widens <paramref name="rect"/> by the frame drawn around <paramref name="port"/>.</summary>
        protected void UpdatePortRefreshRect(ConnectionPoint port, ref System.Drawing.Rectangle rect)
        {
            if (port != null)
            {
                PointF p = port.GetPosition();
                System.Drawing.Rectangle frame = System.Drawing.Rectangle.Round(new RectangleF(p.X - 6f, p.Y - 6f, 12f, 12f));
                Controller.UpdateInfo.UpdateRefreshRect(rect);
                rect = frame;
            }
            else if (!rect.IsEmpty)
            {
                Controller.UpdateInfo.UpdateRefreshRect(rect);
                rect = System.Drawing.Rectangle.Empty;
            }
        }

        /// <summary>The point on the port where a connector end goes, else <paramref name="ptDefault"/> in model coordinates.</summary>
        protected PointF GetEndPointLocation(ConnectionPoint port, Point ptDefault)
        {
            return port != null ? port.GetPosition() : Controller.ConvertToModelCoordinates(ptDefault);
        }

        /// <summary>The point on the port where a connector end goes, else <paramref name="ptDefault"/> (a model point).</summary>
        protected PointF GetEndPointLocation(ConnectionPoint port, PointF ptDefault)
        {
            return port != null ? port.GetPosition() : ptDefault;
        }

        /// <summary><paramref name="ptModel"/> in the coordinates of <paramref name="node"/>'s parent chain (groups do not transform here).</summary>
        protected PointF GetLocalPoint(Node node, PointF ptModel)
        {
            return node != null ? node.ConvertToNodeCoordinates(ptModel) : ptModel;
        }

        protected void OutlineConnectionPoint(Graphics gfx, ConnectionPoint port)
        {
            if (port != null)
            {
                PointF p = port.GetPosition();
                gfx.DrawRectangle(Pens.Red, p.X - 4, p.Y - 4, 8, 8);
            }
        }

        protected virtual bool CanInsert(Node node)
        {
            return Controller.Model != null;
        }

        /// <summary>Ends the tool's action after <paramref name="node"/> was added.</summary>
        protected virtual void ActionComplete(Node node)
        {
            InAction = false;
        }
    }

    public partial class MoveTool
    {
        protected ConnectionPoint m_portTailEndPointPossibleConnection;
        protected ConnectionPoint m_portHeadEndPointPossibleConnection;
        protected System.Drawing.Rectangle m_rectTailPC;
        protected System.Drawing.Rectangle m_rectHeadPC;
        protected NodeCollection m_RenderingHelpers;
        protected Image m_bmpHelper;
        protected Node m_nodeAdded;
        protected SizeF m_szMouseOffset;
        protected SizeF m_currentOffset;

        /// <summary>Smallest move (pixels) that counts as a drag copy.</summary>
        protected float DragCopyOffset { get; set; } = 3f;

        protected bool Moved { get; set; }

        /// <summary>Mouse travel since the press, in client pixels.</summary>
        protected Size GetCurrentOffset()
        {
            return new Size(CurrentPoint.X - StartPoint.X, CurrentPoint.Y - StartPoint.Y);
        }

        protected SizeF GetOriginOffset()
        {
            return SizeF.Empty;
        }

        /// <summary>Drops from <paramref name="nodes"/> the nodes that may not move.</summary>
        protected virtual NodeCollection GetAllowedNodes(NodeCollection nodes)
        {
            foreach (Node node in new ArrayList(nodes))
            {
                if (!node.EditStyle.AllowMoveX && !node.EditStyle.AllowMoveY)
                {
                    nodes.Remove(node);
                }
            }
            return nodes;
        }

        /// <summary>The offset <paramref name="node"/> may move by, keeping its allowed directions.</summary>
        protected virtual SizeF CalcMoveOffset(Matrix mtxParent, Node node, SizeF szOffset)
        {
            return new SizeF(node.EditStyle.AllowMoveX ? szOffset.Width : 0f, node.EditStyle.AllowMoveY ? szOffset.Height : 0f);
        }

        /// <summary>Moves <paramref name="ptFrom"/> by the offset and onto the grid when the grid snaps.</summary>
        protected virtual PointF SmartSnap(PointF ptFrom, SizeF szOffset)
        {
            PointF pt = new PointF(ptFrom.X + szOffset.Width, ptFrom.Y + szOffset.Height);
            if (Controller.View != null && Controller.View.Grid != null && Controller.View.Grid.SnapToGrid)
            {
                pt = Controller.View.Grid.GetNearestGridPoint(pt);
            }
            return pt;
        }

        protected NodeCollection GetGroupChildren(PseudoGroup group)
        {
            NodeCollection nodes = new NodeCollection();
            if (group != null)
            {
                nodes.AddRange(group.Children);
            }
            return nodes;
        }

        protected virtual void AlterLineStyle(LineStyle lineStyle)
        {
            lineStyle.DashStyle = DashStyle.Dash;
        }
    }

    public partial class HandleMoveTool
    {
        protected PathNode m_nodeHandleOwner
        {
            get { return NodeHandleOwner; }
        }

        protected IHandle m_handleMoving
        {
            get { return HandleMoving; }
        }

        protected ConnectionPoint m_portPosCon;
        protected System.Drawing.Rectangle m_rectPort;

        /// <summary>The copy of the handle drawn while it moves.</summary>
        protected IHandle RenderingHelperHandle { get; set; }

        /// <summary>Moves the handle to <paramref name="ptEnd"/>.</summary>
        protected virtual void UpdateHandleContainer(IHandle handle, PathNode owner, PointF ptEnd)
        {
            EndPoint end = handle as EndPoint;
            if (end != null)
            {
                end.Location = ptEnd;
            }
            ControlPoint ctrl = handle as ControlPoint;
            if (ctrl != null)
            {
                ctrl.Location = ptEnd;
            }
        }

        /// <summary>Attaches the moved end to the port found under it.</summary>
        protected virtual void ReconnectEndPoint()
        {
            EndPoint end = HandleMoving as EndPoint;
            if (end != null && m_portPosCon != null)
            {
                m_portPosCon.TryConnect(end);
            }
        }

        protected virtual void DisconectEndPoints()
        {
            EndPoint end = HandleMoving as EndPoint;
            if (end != null)
            {
                end.Disconnect();
            }
        }
    }

    public partial class OrthogonalConnectorTool
    {
        protected ConnectionPoint TailPossibleConnection
        {
            get { return Controller.PortTailConnection; }
            set { Controller.PortTailConnection = value; }
        }

        protected ConnectionPoint HeadPossibleConnection
        {
            get { return Controller.PortHeadConnection; }
            set { Controller.PortHeadConnection = value; }
        }

        protected ConnectionPoint MouseOverPossibleConnection { get; set; }

        protected System.Drawing.Rectangle m_rectTailPC;
        protected System.Drawing.Rectangle m_rectHeadPC;
        protected System.Drawing.Rectangle m_rectMouseOverPC;
    }

    public partial class LineTool
    {
        protected ConnectionPoint TailPossibleConnection
        {
            get { return Controller.PortTailConnection; }
            set { Controller.PortTailConnection = value; }
        }

        protected ConnectionPoint HeadPossibleConnection
        {
            get { return Controller.PortHeadConnection; }
            set { Controller.PortHeadConnection = value; }
        }

        /// <summary>The line drawn while the mouse moves.</summary>
        protected Node RenderringHelper { get; set; }
    }

    public partial class LineSegmentTool
    {
        protected PathNode m_nodePath
        {
            get { return NodePath; }
        }

        protected PathNode RenderHelper { get; set; }

        /// <summary>
        /// This stub always returns true, so it never refuses a segment move; the library checks
        /// the node against the model's boundary constraints.
        /// </summary>
        protected virtual bool CheckBoundaryConstraints(Node node, Matrix mtxParentTransformations)
        {
            return true;
        }
    }

    public partial class RectangleToolBase
    {
        protected PointF m_ptStartOrigin;

        /// <summary>Box between the press point and the current point, in model coordinates.</summary>
        protected RectangleF CreateNodeBoundingRect()
        {
            return Geometry.CreateRect(Controller.ConvertToModelCoordinates(StartPoint), Controller.ConvertToModelCoordinates(CurrentPoint));
        }
    }

    public partial class EllipseTool
    {
    }

    public partial class ResizeTool
    {
        protected Node m_nodeResizing
        {
            get { return NodeResizing; }
        }

        protected BoxPosition m_handleHit
        {
            get { return HandleHit; }
        }

        protected Node m_nodeRenderingHelper;
        protected PointF m_ptPrevious;
        protected SizeF m_szMouseOffset;
    }

    public partial class SelectTool
    {
        protected SingleActionTools ToolToActivate { get; set; }

        protected virtual bool CanActivateMoveTool(PointF ptModel)
        {
            return Controller.GetNodesAtPoint(ptModel).Count > 0;
        }

        protected virtual bool CanActivateControlPointMoveTools(PointF ptCurrent)
        {
            return false;
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class FillStyle
    {
        /// <summary>Second colour of a pattern fill (the port's inner colour).</summary>
        public Color ForeColor { get; set; } = Color.Black;

        /// <summary>
        /// This stub always gives a solid brush and ignores gfx, bounds, ForeColor and
        /// PathBrushStyle; the library also builds gradient, hatch and texture brushes according to
        /// the fill's type.
        /// </summary>
        public Brush CreateBrush(Graphics gfx, RectangleF bounds)
        {
            int alpha = Math.Max(0, Math.Min(255, Color.A * ColorAlphaFactor / 255));
            return new SolidBrush(Color.FromArgb(alpha, Color));
        }
    }

    public partial class EndPoint
    {
        public bool AllowMoveX { get; set; } = true;

        public bool AllowMoveY { get; set; } = true;
    }

    public partial class ConnectionPoint
    {
        /// <summary>Set when the application's own connection check accepted this port.</summary>
        public bool IsValidatedByCustom { get; set; }
    }

    public partial class ConnectionPointCollection
    {
        public void AddRange(ICollection ports)
        {
            foreach (ConnectionPoint port in ports)
            {
                Add(port);
            }
        }
    }

    public partial class ControlPoint
    {
        public void UpdateServiceReferences(IServiceReferenceProvider provider)
        {
        }
    }

    public partial class TextEditor
    {
        /// <summary>The node being edited.</summary>
        protected Node m_nodeEditing
        {
            get { return m_NodeEditing; }
        }

        /// <summary>Hooks the editor's handlers to <paramref name="edit"/>.</summary>
        protected virtual void SubscribeForEvents(TextEdit edit)
        {
        }
    }

    public partial class TextNode
    {
        public TextNode(string text, RectangleF bounds)
            : this(text)
        {
            Initialize(bounds, MeasureUnits.Pixel);
        }

        /// <summary>Sets the box the text is drawn in.</summary>
        protected virtual void Initialize(RectangleF bounds, MeasureUnits unit)
        {
            RectangleF px = MeasureUnitsConverter.ToPixels(bounds, unit);
            Size = px.Size;
            PinPoint = px.Location;
        }
    }

    /// <summary>Styles the handles are drawn with.</summary>
    public static class HandleRenderer
    {
        public static DashStyle OutlineDashStyle = DashStyle.Dot;
    }

    public partial class UserHandleRenderer
    {
        protected Color m_handleColor = Color.White;
        protected Color m_handleDisabledColor = Color.Gray;

        /// <summary>Draws the end points of <paramref name="node"/> when it is a connector.</summary>
        protected virtual void DrawEndPoints(Graphics gfx, Node node)
        {
            ConnectorBase connector = node as ConnectorBase;
            if (connector != null)
            {
                DrawEndPoint(gfx, connector.TailEndPoint, connector.TailEndPoint.Location);
                DrawEndPoint(gfx, connector.HeadEndPoint, connector.HeadEndPoint.Location);
            }
        }

        protected virtual void OnDrawEndPointOutline(Graphics gfx, RectangleF rcBounding, EndPoint endPoint)
        {
            using (Pen pen = new Pen(Color.Black) { DashStyle = HandleRenderer.OutlineDashStyle })
            {
                gfx.DrawRectangle(pen, rcBounding.X, rcBounding.Y, rcBounding.Width, rcBounding.Height);
            }
        }
    }

    public partial class View
    {
        /// <summary>Visible size of the view in model units.</summary>
        public SizeF Size
        {
            get
            {
                Control ctl = ParentControl;
                float mag = Magnification > 0 ? Magnification / 100f : 1f;
                return ctl != null ? new SizeF(ctl.ClientSize.Width / mag, ctl.ClientSize.Height / mag) : SizeF.Empty;
            }
        }
    }

    public partial class SelectTool
    {
        /// <summary>Removes the nodes that may not be selected.</summary>
        public static void ExcludeNonSelectableNodes(NodeCollection nodes)
        {
            foreach (Node node in new ArrayList(nodes))
            {
                if (!node.EditStyle.AllowSelect || !node.Visible)
                {
                    nodes.Remove(node);
                }
            }
        }

        /// <summary>Picks the single action tool for a press at <paramref name="pt"/>.</summary>
        protected virtual void Check(PointF pt)
        {
            ToolToActivate = CanActivateMoveTool(pt) ? SingleActionTools.Move : SingleActionTools.None;
        }
    }

    public partial class ResizeTool
    {
        protected virtual bool AllowResize()
        {
            return m_nodeResizing != null && (m_nodeResizing.EditStyle.AllowChangeWidth || m_nodeResizing.EditStyle.AllowChangeHeight);
        }

        protected virtual void UpdateWorkRect()
        {
            Node node = m_nodeRenderingHelper ?? m_nodeResizing;
            if (node != null)
            {
                WorkRectPrev = WorkRect;
                WorkRect = System.Drawing.Rectangle.Round(node.BoundingRectangle);
            }
        }

        protected PointF TransformMousePoint(PointF ptClient)
        {
            return Controller.ConvertToModelCoordinates(Point.Round(ptClient));
        }

        /// <summary>How far the dragged handle moved the node's edges.</summary>
        protected virtual SizeF CalculateSizeOffset(PointF ptModel)
        {
            SizeF offset = new SizeF(ptModel.X - m_ptPrevious.X, ptModel.Y - m_ptPrevious.Y);
            m_ptPrevious = ptModel;
            return offset;
        }

        /// <summary>Keeps only the directions the node allows and the handle moves.</summary>
        protected virtual SizeF ClipResize(SizeF sizOffset)
        {
            if (m_handleHit == BoxPosition.TopCenter || m_handleHit == BoxPosition.BottomCenter || !m_nodeResizing.EditStyle.AllowChangeWidth)
            {
                sizOffset.Width = 0f;
            }
            if (m_handleHit == BoxPosition.MiddleLeft || m_handleHit == BoxPosition.MiddleRight || !m_nodeResizing.EditStyle.AllowChangeHeight)
            {
                sizOffset.Height = 0f;
            }
            return sizOffset;
        }

        protected virtual void AssignAspectRatio(ref SizeF sizOffset)
        {
            SizeF size = m_nodeResizing.Size;
            if (size.Width > 0f && size.Height > 0f)
            {
                float ratio = size.Height / size.Width;
                sizOffset.Height = sizOffset.Width * ratio;
            }
        }

        /// <summary>Grows <paramref name="node"/> on the side of <paramref name="handle"/>; left/top handles move the pin point.</summary>
        protected virtual void UpdateSizeAndPinPosition(Node node, BoxPosition handle, SizeF sizOffset)
        {
            if (node == null)
            {
                return;
            }
            PointF pin = node.PinPoint;
            SizeF size = node.Size;
            bool left = handle == BoxPosition.TopLeft || handle == BoxPosition.MiddleLeft || handle == BoxPosition.BottomLeft;
            bool top = handle == BoxPosition.TopLeft || handle == BoxPosition.TopCenter || handle == BoxPosition.TopRight;
            if (left)
            {
                pin.X += sizOffset.Width;
                size.Width -= sizOffset.Width;
            }
            else
            {
                size.Width += sizOffset.Width;
            }
            if (top)
            {
                pin.Y += sizOffset.Height;
                size.Height -= sizOffset.Height;
            }
            else
            {
                size.Height += sizOffset.Height;
            }
            node.Size = new SizeF(Math.Max(1f, size.Width), Math.Max(1f, size.Height));
            node.PinPoint = pin;
        }

        protected PointF SmartSnap(PointF ptFrom, SizeF szOffset)
        {
            PointF pt = new PointF(ptFrom.X + szOffset.Width, ptFrom.Y + szOffset.Height);
            if (Controller.View != null && Controller.View.Grid != null && Controller.View.Grid.SnapToGrid)
            {
                pt = Controller.View.Grid.GetNearestGridPoint(pt);
            }
            return pt;
        }

        protected virtual void AlterStyle(Node node)
        {
            if (node != null)
            {
                node.LineStyle.DashStyle = DashStyle.Dash;
            }
        }
    }

    public partial class DiagramController
    {
        /// <summary>The control the diagram is drawn on.</summary>
        public Control ParentControl
        {
            get { return Viewer; }
        }

        public bool MouseTrackingEnabled { get; set; } = true;

        protected bool m_bUndoOrRedo;

        public Cursor Cursor
        {
            get { return Viewer != null ? Viewer.Cursor : Cursors.Default; }
            set
            {
                if (Viewer != null)
                {
                    Viewer.Cursor = value;
                }
            }
        }

        /// <summary>All nodes under <paramref name="ptModel"/> in <paramref name="group"/>, children of groups included when <paramref name="bRecursive"/>.</summary>
        public NodeCollection GetAllNodesAtPoint(Group group, PointF ptModel, bool bRecursive)
        {
            NodeCollection nodes = new NodeCollection();
            if (group != null)
            {
                Collect(group, ptModel, bRecursive, nodes);
            }
            return nodes;
        }

        private static void Collect(Group group, PointF pt, bool bRecursive, NodeCollection nodes)
        {
            foreach (Node node in group.Children)
            {
                if (node.ContainsPoint(pt))
                {
                    nodes.Add(node);
                }
                Group child = node as Group;
                if (bRecursive && child != null)
                {
                    Collect(child, pt, true, nodes);
                }
            }
        }

        /// <summary>Attaches the copies' connector ends to the copies' ports where the originals were connected.</summary>
        public void PreserveNodeConnections(NodeCollection nodesOrg, NodeCollection nodesCopy)
        {
            for (int i = 0; i < nodesOrg.Count && i < nodesCopy.Count; i++)
            {
                PreserveNodeConnections(nodesOrg[i], nodesCopy[i]);
            }
        }

        public void PreserveNodeConnections(Node nodeOrg, NodeCollection nodesCopy)
        {
            foreach (Node copy in nodesCopy)
            {
                PreserveNodeConnections(nodeOrg, copy);
            }
        }

        public void PreserveNodeConnections(Node nodeOrg, Node nodeCopy)
        {
            ConnectorBase org = nodeOrg as ConnectorBase;
            ConnectorBase copy = nodeCopy as ConnectorBase;
            if (org != null && copy != null)
            {
                if (org.TailEndPoint.Port != null)
                {
                    copy.TailEndPoint.Connect(org.TailEndPoint.Port);
                }
                if (org.HeadEndPoint.Port != null)
                {
                    copy.HeadEndPoint.Connect(org.HeadEndPoint.Port);
                }
            }
        }

        /// <summary>Ends in-place editing of a hosted control.</summary>
        public virtual void DeactivateControlNode()
        {
        }
    }

    public partial class Label
    {
        public virtual void UpdateServiceReferences(IServiceReferenceProvider provider)
        {
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>One straight piece of a path.</summary>
    public partial class LineSegment
    {
        public PointF Point1 { get; set; }

        public PointF Point2 { get; set; }
    }

    public partial class OrthogonalLineSegment : LineSegment
    {
    }

    public partial class PathNode
    {
        /// <summary>The path's points (same list as Points).</summary>
        public PointF[] PathPoints
        {
            get { return Points.ToArray(); }
            set
            {
                Points.Clear();
                if (value != null)
                {
                    Points.AddRange(value);
                }
            }
        }

        protected GraphicsPath m_gpPath;
        protected bool m_bIsVertexEditable = true;

        private readonly ArrayList m_controlPoints = new ArrayList();
        private readonly ArrayList m_lineSegments = new ArrayList();

        /// <summary>The bend points a user may drag (ControlPoint items).</summary>
        protected ArrayList ControlPoints
        {
            get { return m_controlPoints; }
        }

        public ArrayList LineSegments
        {
            get { return m_lineSegments; }
        }

        /// <summary>Point <paramref name="index"/> of the path.</summary>
        protected PointF GetHandleAt(int index)
        {
            return index >= 0 && index < Points.Count ? Points[index] : PointF.Empty;
        }

        protected RectangleF GetPathBounds()
        {
            return GetNewBounds(Points.ToArray());
        }

        protected void UpdateGraphicsPath(PointF[] pts)
        {
            m_gpPath = PathFactory.CreateOrthogonalLine(pts);
            GraphicsPath = m_gpPath;
        }

        protected void UpdateRefreshRect(RectangleF bounds, Matrix matrix)
        {
            PointF[] corners = { bounds.Location, new PointF(bounds.Right, bounds.Bottom) };
            if (matrix != null)
            {
                matrix.TransformPoints(corners);
            }
            RefreshRect = Geometry.CreateRect(corners[0], corners[1]);
        }

        /// <summary>Area last reported for repainting.</summary>
        public RectangleF RefreshRect { get; private set; }

        public void SetPoints(PointF[] pts)
        {
            SetPointsInternal(pts);
        }

        /// <summary>Points after moving segment i (points i and i + 1) by the offset, the path itself unchanged.</summary>
        protected PointF[] MoveSegment(int lineSegmentIndex, SizeF szOffset)
        {
            PointF[] pts = Points.ToArray();
            for (int i = lineSegmentIndex; i <= lineSegmentIndex + 1 && i >= 0 && i < pts.Length; i++)
            {
                pts[i] = new PointF(pts[i].X + szOffset.Width, pts[i].Y + szOffset.Height);
            }
            return pts;
        }

        /// <summary>Keeps an orthogonal segment moving across its direction only.</summary>
        protected virtual void ValidateOffset(int lineSegmentIndex, ref SizeF szOffset)
        {
            if (lineSegmentIndex < 0 || lineSegmentIndex + 1 >= Points.Count)
            {
                szOffset = SizeF.Empty;
                return;
            }
            PointF a = Points[lineSegmentIndex];
            PointF b = Points[lineSegmentIndex + 1];
            if (a.Y == b.Y)
            {
                szOffset.Width = 0f;
            }
            else if (a.X == b.X)
            {
                szOffset.Height = 0f;
            }
        }

        protected virtual void BeforeMoveSegment(ref PointF[] ptsPaths)
        {
        }

        /// <summary>Drops the points that repeat their predecessor.</summary>
        protected virtual void FilterControlPoints(ref PointF[] ptsPath)
        {
            MergeControlPoints(ref ptsPath);
        }

        /// <summary>Indexes of the inner points (all but the two ends).</summary>
        protected int[] GetValidCtrlPtsID(int nPoints)
        {
            int[] ids = new int[Math.Max(0, nPoints - 2)];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = i + 1;
            }
            return ids;
        }

        /// <summary>True when point i lies on the straight line through its neighbours.</summary>
        protected virtual bool CanMergeControlPoints(int i, int nLength, PointF[] ptsPath)
        {
            if (i <= 0 || i >= nLength - 1)
            {
                return false;
            }
            PointF a = ptsPath[i - 1], b = ptsPath[i], c = ptsPath[i + 1];
            return (a.X == b.X && b.X == c.X) || (a.Y == b.Y && b.Y == c.Y);
        }
    }

    public partial class ConnectorBase
    {
        protected virtual bool CanDrawHeadDecorator()
        {
            return HeadDecorator != null && HeadDecorator.DecoratorShape != DecoratorShape.None && Points.Count > 1;
        }

        protected virtual bool CanDrawTailDecorator()
        {
            return TailDecorator != null && TailDecorator.DecoratorShape != DecoratorShape.None && Points.Count > 1;
        }

        /// <summary>Places a decorator at <paramref name="ptEnd"/>, turned along the segment from <paramref name="ptNext"/> and pulled back by <paramref name="fOffset"/>.</summary>
        protected Matrix GetDecoratorTransfrom(PointF ptEnd, PointF ptNext, float fOffset)
        {
            double angle = Math.Atan2(ptEnd.Y - ptNext.Y, ptEnd.X - ptNext.X) * 180.0 / Math.PI;
            Matrix matrix = new Matrix();
            matrix.Translate(ptEnd.X, ptEnd.Y);
            matrix.Rotate((float)angle);
            matrix.Translate(-fOffset, 0f);
            return matrix;
        }

        /// <summary>Puts the ends at the path's first and last points.</summary>
        protected void SyncEndPointSegments()
        {
            if (Points.Count > 1)
            {
                TailEndPoint.Position = Points[0];
                HeadEndPoint.Position = Points[Points.Count - 1];
            }
        }
    }

    public partial class Model
    {
        protected DocumentEventSink m_eventSink;

        /// <summary>Box around all the nodes.</summary>
        public RectangleF Bounds
        {
            get { return Geometry.GetAggregateBounds(Children); }
        }

        public IContainer Container { get; private set; }

        private LinkManager m_linkManager;

        public LinkManager LinkManager
        {
            get { return m_linkManager ?? (m_linkManager = new LinkManager(this)); }
        }

        /// <summary>Hooks the model's own handlers to its event sink.</summary>
        protected virtual void AddDocumentSinkEvents()
        {
        }
    }

    /// <summary>Keeps connector ends on the ports they are attached to.</summary>
    public class LinkManager
    {
        private readonly Model m_model;

        public LinkManager(Model model)
        {
            m_model = model;
        }

        private int m_pauseLevel;

        /// <summary>True while a Pause has no matching Resume: connector ends are not moved with their nodes.</summary>
        public bool IsPaused
        {
            get { return m_pauseLevel > 0; }
        }

        public void Pause()
        {
            m_pauseLevel++;
        }

        public void Resume()
        {
            if (m_pauseLevel > 0)
            {
                m_pauseLevel--;
            }
        }

        /// <summary>Moves the ends attached to <paramref name="node"/>'s ports onto those ports, and a connector's own ends onto theirs.</summary>
        public void SynchronizeNodeConnections(Node node)
        {
            if (node == null || IsPaused)
            {
                return;
            }
            foreach (ConnectionPoint port in node.Ports)
            {
                foreach (EndPoint end in port.Connections)
                {
                    end.Position = port.GetPosition();
                }
            }
            ConnectorBase connector = node as ConnectorBase;
            if (connector != null)
            {
                if (connector.TailEndPoint.Port != null)
                {
                    connector.TailEndPoint.Position = connector.TailEndPoint.Port.GetPosition();
                }
                if (connector.HeadEndPoint.Port != null)
                {
                    connector.HeadEndPoint.Position = connector.HeadEndPoint.Port.GetPosition();
                }
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        public DiagramHScrollBar HScrollBar { get; } = new DiagramHScrollBar { Dock = DockStyle.Bottom, Visible = false };

        public DiagramVScrollBar VScrollBar { get; } = new DiagramVScrollBar { Dock = DockStyle.Right, Visible = false };

        /// <summary>Margin kept when auto-scrolling.</summary>
        public RectangleF AutoScrollBounds { get; set; } = new RectangleF(0f, 0f, 20f, 20f);

        public float Magnification
        {
            get { return View != null ? View.Magnification : 100f; }
            set
            {
                if (View != null)
                {
                    View.Magnification = value;
                }
            }
        }

        public RectangleF ScrollVirtualBounds
        {
            get { return View != null ? View.ScrollVirtualBounds : RectangleF.Empty; }
            set
            {
                if (View != null)
                {
                    View.ScrollVirtualBounds = value;
                }
            }
        }

        /// <summary>Scroll steps per model unit.</summary>
        public float ScrollGranularity { get; set; } = 1f;

        protected bool m_bLockScrollUpdate;

        public void UpdateView()
        {
            Invalidate();
        }

        /// <summary>The scroll bars have taken their new ranges (set by UpdateScrollRange, which calls
        /// this): the diagram is redrawn.</summary>
        protected virtual void UpdateScrollBars()
        {
            Invalidate();
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    /// <summary>The diagram's horizontal scroll bar; takes the scroll messages the diagram passes on.</summary>
    public partial class DiagramHScrollBar : HScrollBar
    {
        private int m_updateLevel;

        /// <summary>Holds back repainting until EndUpdate.</summary>
        public void BeginUpdate()
        {
            m_updateLevel++;
        }

        public void EndUpdate()
        {
            if (m_updateLevel > 0 && --m_updateLevel == 0)
            {
                Invalidate();
            }
        }

        public void ReflectScrollMessage(ref Message msg)
        {
            WndProc(ref msg);
        }
    }

    /// <summary>The diagram's vertical scroll bar; takes the scroll messages the diagram passes on.</summary>
    public class DiagramVScrollBar : VScrollBar
    {
        private int m_updateLevel;

        /// <summary>Holds back repainting until EndUpdate.</summary>
        public void BeginUpdate()
        {
            m_updateLevel++;
        }

        public void EndUpdate()
        {
            if (m_updateLevel > 0 && --m_updateLevel == 0)
            {
                Invalidate();
            }
        }

        public void ReflectScrollMessage(ref Message msg)
        {
            WndProc(ref msg);
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A diagram element.</summary>
    public interface INode
    {
        string Name { get; set; }

        Node Parent { get; }
    }

    /// <summary>A node holding child nodes.</summary>
    public interface ICompositeNode : INode
    {
        int ChildCount { get; }

        Node GetChild(int childIndex);
    }

    /// <summary>Position and size read and written in a given measure unit.</summary>
    public interface IUnitIndependent
    {
        PointF GetPinPoint(MeasureUnits unit);

        void SetPinPoint(PointF ptPinPoint, MeasureUnits unit);

        SizeF GetPinPointOffset(MeasureUnits unit);

        void SetPinPointOffset(SizeF szOffset, MeasureUnits unit);

        SizeF GetSize(MeasureUnits unit);

        void SetSize(SizeF size, MeasureUnits unit);

        RectangleF GetBoundingRectangle(MeasureUnits unit, bool bIncludeRotation);
    }

    /// <summary>An object whose properties can be copied as a whole.</summary>
    [Serializable]
    public class PropertyContainer : ICloneable
    {
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>The connector ends attached to a port.</summary>
    public class EndPointCollection : List<EndPoint>
    {
        /// <summary>The ends, as the untyped list callers walk.</summary>
        public System.Collections.IList Members
        {
            get { return this; }
        }
    }

    /// <summary>A line with decorators at its ends.</summary>
    [Serializable]
    public partial class LineBase : PathNode
    {
        public LineBase()
        {
        }

        protected LineBase(LineBase src)
            : base(src)
        {
        }

        protected LineBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public Decorator HeadDecorator { get; set; }

        public Decorator TailDecorator { get; set; }
    }

    /// <summary>Draws straight connectors between ports.</summary>
    public partial class LineConnectorTool : LineTool
    {
        public LineConnectorTool(DiagramController controller, string toolName)
            : base(controller, toolName)
        {
        }
    }

    /// <summary>Orders nodes bottom to top.</summary>
    public class ZOrderComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((Node)x).ZOrder.CompareTo(((Node)y).ZOrder);
        }
    }

    /// <summary>Orders nodes top to bottom.</summary>
    public class ReverseZOrderComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((Node)y).ZOrder.CompareTo(((Node)x).ZOrder);
        }
    }

    public partial class Node
    {
        PointF IUnitIndependent.GetPinPoint(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(PinPoint, unit);
        }

        void IUnitIndependent.SetPinPoint(PointF ptPinPoint, MeasureUnits unit)
        {
            SetPinPoint(MeasureUnitsConverter.ToPixels(ptPinPoint, unit), MeasureUnits.Pixel);
        }

        public SizeF GetPinPointOffset(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(PinPointOffset, unit);
        }

        void IUnitIndependent.SetPinPointOffset(SizeF szOffset, MeasureUnits unit)
        {
            PinPointOffset = MeasureUnitsConverter.ToPixels(szOffset, unit);
        }

        SizeF IUnitIndependent.GetSize(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(Size, unit);
        }

        void IUnitIndependent.SetSize(SizeF size, MeasureUnits unit)
        {
            Size = MeasureUnitsConverter.ToPixels(size, unit);
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class CollectionEx
    {
        /// <summary>Lets the elements find the services of <paramref name="provider"/>.</summary>
        public virtual void UpdateServiceReferences(IServiceReferenceProvider provider)
        {
            foreach (object item in Members)
            {
                AnchoringPrimitive prim = item as AnchoringPrimitive;
                if (prim != null)
                {
                    prim.UpdateServiceReferences(provider);
                }
                Label label = item as Label;
                if (label != null)
                {
                    label.UpdateServiceReferences(provider);
                }
            }
        }
    }

    public partial class NodeCollection
    {
        public void RemoveRange(ICollection nodes)
        {
            Remove(nodes);
        }

        public void Remove(ICollection nodes)
        {
            foreach (Node node in new ArrayList(nodes))
            {
                Remove(node);
            }
        }
    }

    public partial class ConnectionPointCollection
    {
        public ConnectionPointCollection()
            : this(null)
        {
        }
    }

    public partial class DiagramController
    {
        public PointF ConvertToModelCoordinates(PointF ptClient)
        {
            float scale = View.Magnification / 100f;
            return new PointF(ptClient.X / scale + View.Origin.X, ptClient.Y / scale + View.Origin.Y);
        }

        /// <summary>A client-pixel distance in model units.</summary>
        public Size ConvertToModelCoordinates(Size szClient)
        {
            float scale = View.Magnification / 100f;
            return Size.Round(new SizeF(szClient.Width / scale, szClient.Height / scale));
        }

        /// <summary>A model distance in client pixels.</summary>
        public SizeF ConvertFromModelToClientCoordinates(SizeF szModel)
        {
            float scale = View.Magnification / 100f;
            return new SizeF(szModel.Width * scale, szModel.Height * scale);
        }
    }

    public partial class UserHandleRenderer
    {
        public UserHandleRenderer()
        {
        }

        public virtual void DrawSelectionHandles(Graphics gfx, Node node, bool bDisabled)
        {
            Color color = HandleColor;
            if (bDisabled)
            {
                HandleColor = m_handleDisabledColor;
            }
            DrawSelectionHandles(gfx, node);
            HandleColor = color;
        }

        /// <summary>Draws the handles of <paramref name="bounds"/> transformed by <paramref name="matrix"/>.</summary>
        public virtual void DrawSelectionHandles(Graphics gfx, Node node, RectangleF bounds, Matrix matrix, bool bDisabled)
        {
            PointF[] corners = { bounds.Location, new PointF(bounds.Right, bounds.Top), new PointF(bounds.Left, bounds.Bottom), new PointF(bounds.Right, bounds.Bottom) };
            if (matrix != null)
            {
                matrix.TransformPoints(corners);
            }
            float h = CommonUsedValues.RESIZE_HANDLE_SIZE;
            using (Brush brush = new SolidBrush(bDisabled ? m_handleDisabledColor : HandleColor))
            {
                foreach (PointF p in corners)
                {
                    gfx.FillRectangle(brush, p.X - h, p.Y - h, 2 * h, 2 * h);
                    gfx.DrawRectangle(Pens.Black, p.X - h, p.Y - h, 2 * h, 2 * h);
                }
            }
        }
    }

    public partial class ConnectorBase
    {
        /// <summary>Places the ends at the first and last points and the path through all of them.</summary>
        public void SetEndPoints(PointF[] pts)
        {
            if (pts == null || pts.Length < 2)
            {
                return;
            }
            TailEndPoint.Position = pts[0];
            HeadEndPoint.Position = pts[pts.Length - 1];
            SetPointsInternal(pts);
        }
    }

    public partial class Node : IServiceReferenceProvider
    {
        /// <summary>The model (or this node's group) when it is of the asked type.</summary>
        public virtual object GetServiceReference(Type type)
        {
            for (Node n = this; n != null; n = n.Parent)
            {
                if (type.IsInstanceOfType(n))
                {
                    return n;
                }
            }
            return null;
        }
    }

    public partial class TextEdit : ITextEditor
    {
        public TextEdit(IViewer viewer, bool autoResize)
            : this(viewer != null && viewer.Controller != null ? viewer.Controller.View : null, autoResize)
        {
        }

        public bool IsEditing
        {
            get { return Node != null; }
        }

        public virtual void BeginEdit(Node nodeToEdit, bool bAutoResize)
        {
            BeginEdit(nodeToEdit);
        }

        /// <summary>Writes the text back into the node when <paramref name="bSaveChanges"/> is set, and hides the box.</summary>
        public virtual void EndEdit(bool bSaveChanges)
        {
            TextNode text = Node as TextNode;
            if (text != null && bSaveChanges)
            {
                text.Text = Text;
            }
            Node = null;
            Visible = false;
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram : IViewer
    {
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>How a path gradient spreads from its centre.</summary>
    public enum PathGradientBrushStyle
    {
        Rectangle,
        RectangleCenter,
        Ellipse,
        EllipseCenter,
        BellShaped,
    }

    /// <summary>Scale of a model's printed page (model units per page unit).</summary>
    [Serializable]
    public class PageScale
    {
        public float ScaleFactor { get; set; } = 1f;

        public string DisplayName { get; set; }

        public float Width { get; set; } = 1f;

        public float Height { get; set; } = 1f;
    }

    /// <summary>Size of a model's printed page.</summary>
    [Serializable]
    public class PageSize
    {
        public SizeF Size { get; set; } = new SizeF(827f, 1169f);

        public float Width
        {
            get { return Size.Width; }
            set { Size = new SizeF(value, Size.Height); }
        }

        public float Height
        {
            get { return Size.Height; }
            set { Size = new SizeF(Size.Width, value); }
        }
    }

    /// <summary>Records the model's changes for undo while started.</summary>
    public partial class HistoryManager
    {
        public bool Recording { get; private set; } = true;

        /// <summary>False keeps no history at all.</summary>
        public bool Enabled { get; set; } = true;

        public void Start()
        {
            Recording = true;
        }

        public void Stop()
        {
            Recording = false;
        }
    }

    public partial class FillStyle
    {
        public PathGradientBrushStyle PathBrushStyle { get; set; }
    }

    public partial class LineStyle
    {
        public float[] DashPattern { get; set; }
    }

    public partial class Model
    {
        public FillStyle BackgroundStyle { get; set; } = new FillStyle();

        public FillStyle ShadowStyle { get; set; } = new FillStyle { Color = Color.Gray };

        public HistoryManager HistoryManager { get; } = new HistoryManager();

        public bool CanUngroup { get; set; } = true;

        public PageScale DocumentScale { get; set; } = new PageScale();

        public PageSize DocumentSize { get; set; } = new PageSize();

        public bool LineRoutingEnabled { get; set; }

        public bool OptimizeLineBridging { get; set; }

        /// <summary>Puts <paramref name="node"/> on top of its siblings.</summary>
        public void BringToFront(Node node)
        {
            Group group = node != null ? node.Parent as Group : null;
            if (group != null)
            {
                node.ZOrder = group.ChildCount - 1;
            }
        }

        /// <summary>Puts <paramref name="node"/> below its siblings.</summary>
        public void SendToBack(Node node)
        {
            if (node != null && node.Parent is Group)
            {
                node.ZOrder = 0;
            }
        }
    }

    public partial class View
    {
        public bool MouseTrackingEnabled { get; set; } = true;

        /// <summary>Offset of pasted nodes from their originals.</summary>
        public float PasteOffsetX { get; set; } = 8f;

        public float PasteOffsetY { get; set; } = 8f;
    }

    public partial class DiagramController
    {
        public SizeF PasteOffset { get; set; } = new SizeF(8f, 8f);

        /// <summary>Identifies this controller's diagram (clipboard contents name their source with it).</summary>
        public Guid GuidController { get; } = Guid.NewGuid();

        /// <summary>How many times the clipboard nodes were pasted (each paste moves by one more offset).</summary>
        public int PasteIndex { get; set; }

        /// <summary>Box around <paramref name="nodes"/> in <paramref name="unit"/>.</summary>
        public RectangleF GetBoundingRect(ICollection nodes, MeasureUnits unit)
        {
            return RenderingHelper.GetBoundingRectangle(nodes, unit, false);
        }

        public Size ConvertFromModelToClientCoordinates(Size szModel)
        {
            return Size.Round(ConvertFromModelToClientCoordinates((SizeF)szModel));
        }

        public RectangleF ConvertToModelCoordinates(RectangleF rectClient)
        {
            return ConvertToModelCoordinates(System.Drawing.Rectangle.Round(rectClient));
        }

        /// <summary>Selects every node of the model.</summary>
        public void SelectAll()
        {
            SelectionList.Clear();
            if (Model != null)
            {
                SelectionList.AddRange(Model.Children);
            }
        }

        /// <summary>A copy of <paramref name="node"/> (not added to the model).</summary>
        public Node CloneNode(Node node)
        {
            return node != null ? (Node)node.Clone() : null;
        }

        /// <summary>Puts copies of the selected nodes on the clipboard list.</summary>
        public void Copy()
        {
            ClipboardNodes = new NodeCollection();
            foreach (Node node in SelectionList)
            {
                ClipboardNodes.Add(CloneNode(node));
            }
        }

        /// <summary>The nodes the last Copy took.</summary>
        public NodeCollection ClipboardNodes { get; private set; }

        public virtual void OnDragEnter(DragEventArgs evtArgs)
        {
            if (ActiveTool != null)
            {
                ActiveTool.ProcessDragEnter(evtArgs);
            }
        }

        public virtual void OnDragDrop(DragEventArgs evtArgs)
        {
            if (ActiveTool != null)
            {
                ActiveTool.ProcessDragDrop(evtArgs);
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        /// <summary>Model point shown at the client's top-left corner.</summary>
        public PointF Origin
        {
            get { return View != null ? View.Origin : PointF.Empty; }
            set
            {
                if (View != null)
                {
                    View.Origin = value;
                }
            }
        }

        public bool HScroll
        {
            get { return HScrollBar.Visible; }
            set { HScrollBar.Visible = value; }
        }

        public bool VScroll
        {
            get { return VScrollBar.Visible; }
            set { VScrollBar.Visible = value; }
        }

        private int m_updateLevel;

        /// <summary>Stops repainting until EndUpdate.</summary>
        public override void BeginUpdate()
        {
            m_updateLevel++;
        }

        public override void EndUpdate()
        {
            if (m_optionsUpdateLevel > 0)
            {
                m_optionsUpdateLevel--;
            }
            if (m_updateLevel > 0 && --m_updateLevel == 0)
            {
                Invalidate();
            }
        }

        /// <summary>Margin inside which dragging near the edge scrolls.</summary>
        public Size InsideScrollMargins { get; set; }

        public ScrollBars AutoScrolling { get; set; } = ScrollBars.Both;

        public LayoutManager LayoutManager { get; set; }

        public int MouseWheelScrollLines { get; set; } = 3;

        public bool ShowRulers { get; set; }

        public bool SmartSizeBox { get; set; }

        public bool CanCut
        {
            get { return Controller != null && Controller.SelectionList.Count > 0; }
        }

        public bool CanCopy
        {
            get { return Controller != null && Controller.SelectionList.Count > 0; }
        }

        public bool CanPaste
        {
            get { return Controller != null && Controller.ClipboardNodes != null && Controller.ClipboardNodes.Count > 0; }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class Model : System.ComponentModel.ISupportInitialize
    {
        /// <summary>Designer initialization: changes are batched until EndInit.</summary>
        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }
}
