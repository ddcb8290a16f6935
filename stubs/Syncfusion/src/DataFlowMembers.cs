// Stand-in for Syncfusion.Windows.Forms.Diagram (Essential Diagram for Windows Forms): the layout
// manager base, the property-changing and origin events, the context menu event and the node mouse
// hooks the data flow and program structure diagrams use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    /// <summary>Asks before the diagram shows its context menu at Point; Cancel keeps it hidden.</summary>
    public class ShowContextMenuEventArgs : EventArgs
    {
        public ShowContextMenuEventArgs(Point point)
        {
            Point = point;
        }

        public Point Point { get; private set; }

        public bool Cancel { get; set; }
    }

    public delegate void ShowContextMenuEventHandler(object sender, ShowContextMenuEventArgs evtArgs);
}

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A node property about to change to NewValue.</summary>
    public class PropertyChangingEventArgs : NodeEventArgs
    {
        public PropertyChangingEventArgs(Node node, string propertyName, object newValue)
            : base(node)
        {
            PropertyName = propertyName;
            NewValue = newValue;
        }

        public string PropertyName { get; private set; }

        public object NewValue { get; private set; }

        /// <summary>The object whose property changes (the node).</summary>
        public object PropertyContainer
        {
            get { return NodeAffected; }
        }

        public bool Cancel { get; set; }
    }

    public delegate void PropertyChangingEventHandler(PropertyChangingEventArgs evtArgs);

    /// <summary>The view's origin moved from OldOrigin to NewOrigin.</summary>
    public class ViewOriginEventArgs : EventArgs
    {
        public ViewOriginEventArgs(PointF oldOrigin, PointF newOrigin)
        {
            OldOrigin = oldOrigin;
            NewOrigin = newOrigin;
        }

        public PointF OldOrigin { get; private set; }

        public PointF NewOrigin { get; private set; }
    }

    public delegate void ViewOriginEventHandler(ViewOriginEventArgs evtArgs);

    public partial class EventSink
    {
        internal static readonly EventKey m_keyPropertyChanging = new EventKey();
        internal static readonly EventKey m_keyOriginChanged = new EventKey();

        public event PropertyChangingEventHandler PropertyChanging { add { AddHandler(m_keyPropertyChanging, value); } remove { RemoveHandler(m_keyPropertyChanging, value); } }
    }

    public partial class DocumentEventSink
    {
        public event ViewOriginEventHandler OriginChanged { add { AddHandler(m_keyOriginChanged, value); } remove { RemoveHandler(m_keyOriginChanged, value); } }

        public void RaisePropertyChanging(PropertyChangingEventArgs evtArgs) { Raise(m_keyPropertyChanging, evtArgs); }

        public void RaiseOriginChanged(ViewOriginEventArgs evtArgs) { Raise(m_keyOriginChanged, evtArgs); }
    }

    public partial class Node
    {
        /// <summary>Reports through the model's sink that a property is about to change.</summary>
        protected virtual void OnPropertyChanging(string prefix, string propertyName, object newValue)
        {
            Model root = Root;
            if (root != null)
            {
                root.EventSink.RaisePropertyChanging(new PropertyChangingEventArgs(this, prefix + propertyName, newValue));
            }
        }

        /// <summary>The mouse came over the node.</summary>
        protected internal virtual void OnMouseEnter(EventArgs evtArgs)
        {
        }

        /// <summary>The mouse left the node.</summary>
        protected internal virtual void OnMouseLeave(EventArgs evtArgs)
        {
        }

        /// <summary>The node was double-clicked.</summary>
        protected internal virtual void OnMouseDoubleClick(EventArgs evtArgs)
        {
        }
    }

    /// <summary>Lays out a model's nodes; while AutoLayout is set, a property change lays them out again.</summary>
    public partial class LayoutManager : IDisposable
    {
        /// <summary>True while the manager moves nodes itself.</summary>
        protected bool UpdatingLayout { get; set; }

        public LayoutManager(Model model)
        {
            Model = model;
            if (model != null)
            {
                model.EventSink.PropertyChanged += OnPropertyChanged;
            }
        }

        public Model Model { get; private set; }

        public bool AutoLayout { get; set; } = true;

        /// <summary>Moves the nodes into place; true when anything moved.</summary>
        public virtual bool UpdateLayout(object contextInfo)
        {
            return false;
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            if (AutoLayout)
            {
                UpdateLayout(evtArgs);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Model != null)
            {
                Model.EventSink.PropertyChanged -= OnPropertyChanged;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram.Controls
{
    public partial class Diagram
    {
        private Node m_nodeUnderMouse;

        /// <summary>Raised on a right click before the default context menu shows.</summary>
        public event Syncfusion.Windows.Forms.ShowContextMenuEventHandler ShowContextMenu;

        private Node TopNodeAt(System.Drawing.Point ptClient)
        {
            if (Controller == null || Model == null)
            {
                return null;
            }
            NodeCollection hits = Controller.GetNodesAtPoint(Controller.ConvertToModelCoordinates(ptClient));
            return hits.Count > 0 ? hits[hits.Count - 1] : null;
        }

        /// <summary>Tells nodes when the mouse enters and leaves them.</summary>
        private void TrackNodeUnderMouse(System.Drawing.Point ptClient)
        {
            Node node = TopNodeAt(ptClient);
            if (node == m_nodeUnderMouse)
            {
                return;
            }
            if (m_nodeUnderMouse != null)
            {
                m_nodeUnderMouse.OnMouseLeave(EventArgs.Empty);
            }
            m_nodeUnderMouse = node;
            if (node != null)
            {
                node.OnMouseEnter(EventArgs.Empty);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Node node = TopNodeAt(e.Location);
            if (node != null)
            {
                node.OnMouseDoubleClick(e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Right && ShowContextMenu != null)
            {
                ShowContextMenu(this, new Syncfusion.Windows.Forms.ShowContextMenuEventArgs(PointToScreen(e.Location)));
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A connector seen as an edge between two nodes.</summary>
    public interface IGraphEdge
    {
        Node FromNode { get; }

        Node ToNode { get; }
    }

    public partial class ConnectorBase : IGraphEdge
    {
    }

    public partial class CollectionExEventArgs
    {
        /// <summary>The first element the change concerns.</summary>
        public object Element
        {
            get { return Elements != null && Elements.Count > 0 ? Elements[0] : null; }
        }
    }

    public partial class Node
    {
        /// <summary>Extra distance around the outline that still counts as a hit.</summary>
        public float LineHitTestPadding { get; set; }

        public PointF GetPinPoint(MeasureUnits unit)
        {
            return MeasureUnitsConverter.FromPixels(PinPoint, unit);
        }

        /// <summary>Connectors whose head end is on one of this node's ports.</summary>
        public System.Collections.ArrayList EdgesEntering
        {
            get { return ConnectedEdges(false); }
        }

        /// <summary>Connectors whose tail end is on one of this node's ports.</summary>
        public System.Collections.ArrayList EdgesLeaving
        {
            get { return ConnectedEdges(true); }
        }

        private System.Collections.ArrayList ConnectedEdges(bool leaving)
        {
            System.Collections.ArrayList edges = new System.Collections.ArrayList();
            foreach (ConnectionPoint port in Ports)
            {
                foreach (EndPoint end in port.Connections)
                {
                    ConnectorBase connector = end.Container as ConnectorBase;
                    if (connector != null && (leaving ? end is TailEndPoint : end is HeadEndPoint) && !edges.Contains(connector))
                    {
                        edges.Add(connector);
                    }
                }
            }
            return edges;
        }

        /// <summary>Reports through the model's sink that a property changed.</summary>
        protected virtual void OnPropertyChanged(string prefix, string propertyName)
        {
            Model root = Root;
            if (root != null)
            {
                root.EventSink.RaisePropertyChanged(new PropertyChangedEventArgs(this, prefix + propertyName));
            }
        }
    }

    public partial class BitmapNode
    {
        /// <summary>A copy of <paramref name="src"/> placed in <paramref name="rcBounds"/>.</summary>
        public BitmapNode(BitmapNode src, RectangleF rcBounds)
            : this(src)
        {
            Size = rcBounds.Size;
            SetPinPoint(rcBounds.Location, MeasureUnits.Pixel);
        }

        /// <summary>The image shown in <paramref name="rcBounds"/>.</summary>
        public BitmapNode(Image image, RectangleF rcBounds)
            : this(image)
        {
            Size = rcBounds.Size;
            SetPinPoint(rcBounds.Location, MeasureUnits.Pixel);
        }
    }

    public partial class Rectangle
    {
        public Rectangle(float x, float y, float width, float height)
            : this(x, y, width, height, MeasureUnits.Pixel)
        {
        }
    }
}

namespace Syncfusion.Windows.Forms.Diagram
{
    public partial class Model
    {
        /// <summary>True between BeginUpdate and EndUpdate.</summary>
        public bool InUpdate
        {
            get { return IsUpdating; }
        }
    }

    public partial class Group
    {
        /// <summary>Removes the child at <paramref name="childIndex"/>.</summary>
        public bool RemoveChild(int childIndex)
        {
            return childIndex >= 0 && childIndex < Children.Count && RemoveChild(Children[childIndex]);
        }
    }

    public partial class Node
    {
        /// <summary>The area to repaint for the node (its box with the hit padding).</summary>
        public RectangleF RefreshRect
        {
            get
            {
                RectangleF r = BoundingRectangle;
                r.Inflate(LineHitTestPadding + 1f, LineHitTestPadding + 1f);
                return r;
            }
        }
    }

    public partial class UITool
    {
        /// <summary>The last frame shown on the rulers.</summary>
        protected System.Drawing.Rectangle m_rulerDisplayRect;
    }

    /// <summary>The diagram's scroll bars as the sender of its scroll events.</summary>
    public class ScrollBarWrapper
    {
        public ScrollBarWrapper(ScrollBar scrollBar)
        {
            ScrollBar = scrollBar;
        }

        public ScrollBar ScrollBar { get; private set; }
    }
}
