// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the filled
// shapes (FilledPath, Rectangle, RoundRect) and the organisation-chart connector used by the
// guidance, data flow and program structure diagrams.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Compass direction a connector end leaves or enters its node.</summary>
    public enum CompassHeading
    {
        N,
        S,
        E,
        W,
        North,
        South,
        East,
        West,
    }

    /// <summary>A closed outline filled with the node's fill style.</summary>
    [Serializable]
    public partial class FilledPath : PathNode
    {
        public FilledPath()
        {
        }

        protected FilledPath(FilledPath src)
            : base(src)
        {
        }

        protected FilledPath(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private LabelCollection m_labels;

        /// <summary>Texts drawn on the shape.</summary>
        public LabelCollection Labels
        {
            get { return m_labels ?? (m_labels = new LabelCollection(this)); }
        }

        public override object Clone()
        {
            return new FilledPath(this);
        }

        protected override void Render(Graphics gfx)
        {
            GraphicsState state = gfx.Save();
            gfx.TranslateTransform(PinPoint.X, PinPoint.Y);
            RenderShape(gfx);
            gfx.Restore(state);
        }

        /// <summary>Draws the outline, ports and labels in the shape's own coordinates.</summary>
        private void RenderShape(Graphics gfx)
        {
            using (GraphicsPath path = LogicalGraphicsPath)
            {
                // Only FillStyle.Color is used, as a solid brush, so gradient and hatch fill
                // settings have no effect in this stub, unlike Syncfusion's FillStyle.
                using (Brush brush = new SolidBrush(FillStyle.Color))
                {
                    gfx.FillPath(brush, path);
                }
                using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
                {
                    gfx.DrawPath(pen, path);
                }
            }
            foreach (ConnectionPoint port in Ports)
            {
                port.Draw(gfx);
            }
            if (m_labels != null)
            {
                for (int i = 0; i < m_labels.Count; i++)
                {
                    m_labels[i].Draw(gfx);
                }
            }
        }
    }

    /// <summary>A rectangle of the given box.</summary>
    [Serializable]
    public partial class Rectangle : FilledPath
    {
        public Rectangle(float x, float y, float width, float height, MeasureUnits measureUnits)
        {
            MeasurementUnit = measureUnits;
            Size = new SizeF(width, height);
            SetPinPoint(new PointF(x, y), MeasureUnits.Pixel);
        }

        public Rectangle(RectangleF rcBounds, MeasureUnits measureUnits)
            : this(rcBounds.X, rcBounds.Y, rcBounds.Width, rcBounds.Height, measureUnits)
        {
        }

        protected Rectangle(Rectangle src)
            : base(src)
        {
        }

        protected Rectangle(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override object Clone()
        {
            return new Rectangle(this);
        }
    }

    /// <summary>A rectangle with rounded corners of the given radius.</summary>
    [Serializable]
    public partial class RoundRect : Rectangle
    {
        public RoundRect(float x, float y, float width, float height, float fCurveRadius, MeasureUnits measureUnits)
            : base(x, y, width, height, measureUnits)
        {
            CurveRadius = fCurveRadius;
        }

        public RoundRect(RectangleF rcBounds, float fCurveRadius, MeasureUnits measureUnits)
            : this(rcBounds.X, rcBounds.Y, rcBounds.Width, rcBounds.Height, fCurveRadius, measureUnits)
        {
        }

        protected RoundRect(RoundRect src)
            : base(src)
        {
            CurveRadius = src.CurveRadius;
        }

        protected RoundRect(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public float CurveRadius { get; set; }

        public override object Clone()
        {
            return new RoundRect(this);
        }

        protected override GraphicsPath LogicalGraphicsPath
        {
            get
            {
                GraphicsPath path = new GraphicsPath();
                float w = Size.Width, h = Size.Height;
                float d = Math.Min(CurveRadius * 2f, Math.Min(w, h));
                if (d <= 0f)
                {
                    path.AddRectangle(new RectangleF(PointF.Empty, Size));
                    return path;
                }
                path.AddArc(0f, 0f, d, d, 180f, 90f);
                path.AddArc(w - d, 0f, d, d, 270f, 90f);
                path.AddArc(w - d, h - d, d, d, 0f, 90f);
                path.AddArc(0f, h - d, d, d, 90f, 90f);
                path.CloseFigure();
                return path;
            }
        }
    }

    /// <summary>A connector that leaves its tail vertically, runs across at VerticalDistance and enters its head vertically.</summary>
    [Serializable]
    public partial class OrgLineConnector : ConnectorBase
    {
        public OrgLineConnector(PointF ptStart, PointF ptEnd)
            : base(ptStart, ptEnd)
        {
            VerticalDistance = 20f;
        }

        protected OrgLineConnector(OrgLineConnector src)
            : base(src)
        {
            VerticalDistance = src.VerticalDistance;
            HeadingHead = src.HeadingHead;
            HeadingTail = src.HeadingTail;
        }

        /// <summary>Distance from the tail at which the line turns across.</summary>
        public float VerticalDistance { get; set; }

        public CompassHeading HeadingHead { get; set; }

        public CompassHeading HeadingTail { get; set; }

        public override object Clone()
        {
            return new OrgLineConnector(this);
        }

        /// <summary>Tail, the two bends and head.</summary>
        public PointF[] GetRoute()
        {
            PointF tail = TailEndPoint.Position, head = HeadEndPoint.Position;
            float dir = head.Y >= tail.Y ? 1f : -1f;
            float y = tail.Y + dir * VerticalDistance;
            return new[] { tail, new PointF(tail.X, y), new PointF(head.X, y), head };
        }

        protected override void Render(Graphics gfx)
        {
            PointF[] route = GetRoute();
            using (Pen pen = new Pen(LineStyle.LineColor, LineStyle.LineWidth))
            {
                gfx.DrawLines(pen, route);
            }
            if (HeadDecorator != null && HeadDecorator.DecoratorShape == DecoratorShape.Arrow)
            {
                PointF head = route[3];
                // Only an Arrow head decorator is drawn, as a filled triangle of half the
                // decorator's width on each side and at most 10 pixels high; other decorator
                // shapes and the tail decorator draw nothing in this stub, unlike Syncfusion,
                // which draws every decorator shape at both ends.
                float w = HeadDecorator.Size.Width / 2f, h = Math.Min(HeadDecorator.Size.Height, 10f);
                float dir = route[3].Y >= route[2].Y ? 1f : -1f;
                PointF[] arrow = { head, new PointF(head.X - w, head.Y - dir * h), new PointF(head.X + w, head.Y - dir * h) };
                using (Brush brush = new SolidBrush(HeadDecorator.FillStyle.Color))
                {
                    gfx.FillPolygon(brush, arrow);
                }
            }
        }
    }
}
