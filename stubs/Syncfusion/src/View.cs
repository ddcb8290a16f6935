// Stand-in for the view of Syncfusion.Windows.Forms.Diagram: origin, magnification, grid and the
// handle renderer through which a diagram control draws its model.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>
    /// Keeps a diagram view's origin, zoom, grid and selection, and maps points between model and
    /// client. A client point is (model − Origin) × Magnification / 100, so at 200% with origin
    /// (10,0) the model point (15,5) lands at client (10,10); ToModel reverses this. Draw clears to
    /// the background color and stops there when the zoom is zero or less. Otherwise, under a
    /// scale-then-translate transform it restores afterwards, it dots the grid over the model's
    /// logical size whatever the GridStyle, draws each child node and passes SelectionList to
    /// DrawHandles. Setting Origin raises the model's origin-changed event, and setting
    /// Magnification raises MagnificationChanged, each only when the value actually changes.
    /// </summary>
    public enum GridStyle
    {
        Point,
        Line,
    }

    /// <summary>The snap grid of a view.</summary>
    public partial class Grid
    {
        public bool Visible { get; set; } = true;

        public bool SnapToGrid { get; set; }

        public float HorizontalSpacing { get; set; } = 10f;

        public float VerticalSpacing { get; set; } = 10f;

        public GridStyle GridStyle { get; set; }

        public Color Color { get; set; } = Color.LightGray;

        public DashStyle DashStyle { get; set; }

        /// <summary>The grid point closest to <paramref name="pt"/>.</summary>
        public PointF GetNearestGridPoint(PointF pt)
        {
            return new PointF((float)Math.Round(pt.X / HorizontalSpacing) * HorizontalSpacing,
                              (float)Math.Round(pt.Y / VerticalSpacing) * VerticalSpacing);
        }
    }

    /// <summary>How selection handles are drawn.</summary>
    public enum HandleEditMode
    {
        Resize,
        Rotate,
        Vertex,
        None,
    }

    /// <summary>A grip on a selected node that a tool can drag.</summary>
    public interface IHandle
    {
        PointF Location { get; }
    }

    /// <summary>Which side or corner of a node's box a resize handle is on.</summary>
    public enum BoxPosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        Center,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }

    /// <summary>Draws the selection handles of the selected nodes.</summary>
    public partial class UserHandleRenderer
    {
        public UserHandleRenderer(View view)
        {
            View = view;
        }

        public View View { get; private set; }

        public Color HandleColor { get; set; } = Color.White;

        public float HandleSize { get; set; } = CommonUsedValues.RESIZE_HANDLE_SIZE;

        public virtual void Render(Graphics grfx, HandleEditMode handleEditMode, Node node)
        {
            OutlineBoundingRectangle(grfx, node);
            if (handleEditMode == HandleEditMode.Resize)
            {
                DrawSelectionHandles(grfx, node);
            }
            ConnectorBase connector = node as ConnectorBase;
            if (connector != null)
            {
                DrawEndPoint(grfx, connector.TailEndPoint, connector.TailEndPoint.Position);
                DrawEndPoint(grfx, connector.HeadEndPoint, connector.HeadEndPoint.Position);
            }
        }

        public virtual void DrawSelectionHandles(Graphics gfx, Node node)
        {
            RectangleF r = node.BoundingRectangle;
            float h = CommonUsedValues.RESIZE_HANDLE_SIZE;
            using (Brush brush = new SolidBrush(HandleColor))
            {
                foreach (PointF p in new[] { r.Location, new PointF(r.Right, r.Top), new PointF(r.Left, r.Bottom), new PointF(r.Right, r.Bottom) })
                {
                    gfx.FillRectangle(brush, p.X - h, p.Y - h, 2 * h, 2 * h);
                    gfx.DrawRectangle(Pens.Black, p.X - h, p.Y - h, 2 * h, 2 * h);
                }
            }
        }

        public virtual void DrawEndPoint(Graphics gfx, EndPoint endPoint, PointF ptPosition)
        {
            float h = CommonUsedValues.RESIZE_HANDLE_SIZE;
            gfx.FillEllipse(Brushes.White, ptPosition.X - h, ptPosition.Y - h, 2 * h, 2 * h);
            gfx.DrawEllipse(Pens.Black, ptPosition.X - h, ptPosition.Y - h, 2 * h, 2 * h);
        }

        public virtual void OutlineBoundingRectangle(Graphics gfx, Node node)
        {
            RectangleF r = node.BoundingRectangle;
            using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
            {
                gfx.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            }
        }
    }

    /// <summary>Values shared by views and shapes.</summary>
    public static class CommonUsedValues
    {
        public static float RESIZE_HANDLE_SIZE = 4f;
    }

    /// <summary>Draws a model on a control: origin and magnification map model to client points.</summary>
    public partial class View
    {
        private float m_Magnification = 100f;

        public View()
        {
            Grid = new Grid();
            BackgroundColor = Color.White;
            SelectionList = new NodeCollection();
        }

        public Control ParentControl { get; private set; }

        public Grid Grid { get; private set; }

        /// <summary>Model point shown at the client's top-left corner.</summary>
        public PointF Origin
        {
            get { return m_origin; }
            set
            {
                PointF old = m_origin;
                m_origin = value;
                Model model = Model;
                if (old != value && model != null)
                {
                    model.EventSink.RaiseOriginChanged(new ViewOriginEventArgs(old, value));
                }
            }
        }

        private PointF m_origin;

        /// <summary>Zoom in percent.</summary>
        public float Magnification
        {
            get { return m_Magnification; }
            set
            {
                float old = m_Magnification;
                m_Magnification = value;
                if (old != value && MagnificationChanged != null)
                {
                    MagnificationChanged(new ViewMagnificationEventArgs(old, value));
                }
            }
        }

        public event ViewMagnificationEventHandler MagnificationChanged;

        public Color BackgroundColor { get; set; }

        public RectangleF ScrollVirtualBounds { get; set; }

        public UserHandleRenderer CustomHandleRenderer { get; set; }

        public NodeCollection SelectionList { get; internal set; }

        public virtual void Initialize(Control parentControl)
        {
            ParentControl = parentControl;
            CustomHandleRenderer = new UserHandleRenderer(this);
        }

        public PointF ToModel(Point client)
        {
            float scale = m_Magnification / 100f;
            return new PointF(client.X / scale + Origin.X, client.Y / scale + Origin.Y);
        }

        public Point ToClient(PointF model)
        {
            float scale = m_Magnification / 100f;
            return new Point((int)Math.Round((model.X - Origin.X) * scale), (int)Math.Round((model.Y - Origin.Y) * scale));
        }

        /// <summary>Paints background, grid, the model's nodes and the selection handles.</summary>
        public virtual void Draw(Graphics gfx, Model model)
        {
            gfx.Clear(BackgroundColor);
            float scale = m_Magnification / 100f;
            if (scale <= 0f)
            {
                // Nothing is visible at zero zoom (and a zero scale cannot be drawn with).
                return;
            }
            GraphicsState state = gfx.Save();
            gfx.ScaleTransform(scale, scale);
            gfx.TranslateTransform(-Origin.X, -Origin.Y);
            if (Grid.Visible && model != null)
            {
                using (Brush brush = new SolidBrush(Grid.Color))
                {
                    for (float x = 0; x < model.LogicalSize.Width; x += Grid.HorizontalSpacing)
                    {
                        for (float y = 0; y < model.LogicalSize.Height; y += Grid.VerticalSpacing)
                        {
                            gfx.FillRectangle(brush, x, y, 1f, 1f);
                        }
                    }
                }
            }
            if (model != null)
            {
                foreach (Node node in model.Children)
                {
                    node.Draw(gfx);
                }
            }
            DrawHandles(gfx, SelectionList);
            gfx.Restore(state);
        }
    }
}
