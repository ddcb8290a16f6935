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
    public class LayoutManager : IDisposable
    {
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
