// Stand-in for the document events of Syncfusion.Windows.Forms.Diagram: the event arguments for
// node changes and the event sink through which a model reports them to listeners.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>A change to one node.</summary>
    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Node node)
        {
            NodeAffected = node;
        }

        public Node NodeAffected { get; private set; }

        /// <summary>Set by a changing handler to refuse the change.</summary>
        public bool Cancel { get; set; }
    }

    public partial class PinPointChangedEventArgs : NodeEventArgs
    {
        public PinPointChangedEventArgs(Node node, PointF oldPinPoint, PointF newPinPoint)
            : base(node)
        {
            OldPinPoint = oldPinPoint;
            NewPinPoint = newPinPoint;
        }

        public PointF OldPinPoint { get; private set; }

        public PointF NewPinPoint { get; private set; }

        /// <summary>The node's current pin point and the move that led to it.</summary>
        public PinPointChangedEventArgs(Node node, SizeF offset)
            : this(node, new PointF(node.PinPoint.X - offset.Width, node.PinPoint.Y - offset.Height), node.PinPoint)
        {
        }

        public SizeF Offset
        {
            get { return new SizeF(NewPinPoint.X - OldPinPoint.X, NewPinPoint.Y - OldPinPoint.Y); }
        }
    }

    public partial class SizeChangedEventArgs : NodeEventArgs
    {
        public SizeChangedEventArgs(Node node, SizeF oldSize, SizeF newSize)
            : base(node)
        {
            OldSize = oldSize;
            NewSize = newSize;
        }

        public SizeF OldSize { get; private set; }

        public SizeF NewSize { get; private set; }

        public SizeF Offset
        {
            get { return new SizeF(NewSize.Width - OldSize.Width, NewSize.Height - OldSize.Height); }
        }
    }

    public partial class PropertyChangedEventArgs : NodeEventArgs
    {
        public PropertyChangedEventArgs(Node node, string propertyName)
            : base(node)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    public partial class VertexChangingEventArgs : NodeEventArgs
    {
        public VertexChangingEventArgs(Node node, PointF[] points)
            : base(node)
        {
            Points = points;
        }

        public PointF[] Points { get; private set; }
    }

    public partial class VertexChangedEventArgs : NodeEventArgs
    {
        public VertexChangedEventArgs(Node node, PointF[] points)
            : base(node)
        {
            Points = points;
        }

        public PointF[] Points { get; private set; }

        public VertexChangeType ChangeType { get; set; } = VertexChangeType.Move;
    }

    /// <summary>How a node's z-order changes.</summary>
    public enum ZOrderUpdate
    {
        Front,
        Back,
        Forward,
        Backward,
        BringToFront,
        SendToBack,
        ToFront,
        ToBack,
        Top,
        Up,
        Changed,
        During,
        Removed,
        Unmodified,
        Unknown,
    }

    public partial class ZOrderChangingEventArgs : NodeEventArgs
    {
        public ZOrderUpdate ChangeType
        {
            get { return m_changeType; }
        }

        public ZOrderChangingEventArgs(Node node, ZOrderUpdate zOrder)
            : this(node, zOrder, node != null ? node.ZOrder : -1)
        {
        }

        public ZOrderChangingEventArgs(Node node, ZOrderUpdate changeType, int zOrder)
            : base(node)
        {
            m_changeType = changeType;
            ZOrder = zOrder;
        }

        private readonly ZOrderUpdate m_changeType;

        /// <summary>The node's position among its siblings.</summary>
        public int ZOrder { get; private set; }
    }

    public partial class ZOrderChangedEventArgs : ZOrderChangingEventArgs
    {
        public ZOrderChangedEventArgs(Node node, ZOrderUpdate zOrder)
            : base(node, zOrder)
        {
        }

        public ZOrderChangedEventArgs(Node node, ZOrderUpdate changeType, int zOrder)
            : base(node, changeType, zOrder)
        {
        }
    }

    public partial class ViewMagnificationEventArgs : EventArgs
    {
        public ViewMagnificationEventArgs(float oldMagnification, float newMagnification)
        {
            OldMagnification = oldMagnification;
            NewMagnification = newMagnification;
        }

        public float OldMagnification { get; private set; }

        public float NewMagnification { get; private set; }
    }


    public delegate void PinPointChangedEventHandler(PinPointChangedEventArgs evtArgs);

    public delegate void SizeChangedEventHandler(SizeChangedEventArgs evtArgs);

    public delegate void PropertyChangedEventHandler(PropertyChangedEventArgs evtArgs);

    public delegate void VertexChangingEventHandler(VertexChangingEventArgs evtArgs);

    public delegate void VertexChangedEventHandler(VertexChangedEventArgs evtArgs);

    public delegate void ZOrderChangingEventHandler(ZOrderChangingEventArgs evtArgs);

    public delegate void ZOrderChangedEventHandler(ZOrderChangedEventArgs evtArgs);

    public delegate void ViewMagnificationEventHandler(ViewMagnificationEventArgs evtArgs);

    /// <summary>Identity of one event in an event sink.</summary>
    public sealed partial class EventKey
    {
    }

    /// <summary>Whether the sink passes events to its ordinary handlers.</summary>
    public enum ServiceStatus
    {
        Normal,
        Undo,
        Disabled,
    }

    /// <summary>Handlers registered for events, by key.</summary>
    public partial class EventHandlerTable
    {
        private readonly Hashtable m_Handlers = new Hashtable();

        public Delegate this[EventKey key]
        {
            get { return (Delegate)m_Handlers[key]; }
            set { m_Handlers[key] = value; }
        }

        public void Remove(EventKey key)
        {
            m_Handlers.Remove(key);
        }

        internal void Add(EventKey key, Delegate handler)
        {
            m_Handlers[key] = Delegate.Combine((Delegate)m_Handlers[key], handler);
        }

        internal void Remove(EventKey key, Delegate handler)
        {
            m_Handlers[key] = Delegate.Remove((Delegate)m_Handlers[key], handler);
        }
    }

    /// <summary>Marks a handler that must run even while ordinary handlers are held back.</summary>
    public enum EventHandlerPriority
    {
        Normal,
        High,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class EventHandlerPriorityAttribute : Attribute
    {
        public EventHandlerPriorityAttribute(EventHandlerPriority priority)
        {
            Priority = priority;
        }

        /// <summary>True marks a high-priority handler.</summary>
        public EventHandlerPriorityAttribute(bool highPriority)
            : this(highPriority ? EventHandlerPriority.High : EventHandlerPriority.Normal)
        {
        }

        public EventHandlerPriority Priority { get; private set; }
    }

    /// <summary>Collects a model's change events and hands them to the registered handlers.</summary>
    public partial class DocumentEventSink
    {
        private static readonly EventKey s_NodeCollectionChanging = new EventKey();
        private static readonly EventKey s_NodeCollectionChanged = new EventKey();
        private static readonly EventKey s_ConnectionsChanging = new EventKey();
        private static readonly EventKey s_ConnectionsChanged = new EventKey();
        private static readonly EventKey s_PinPointChanged = new EventKey();
        private static readonly EventKey s_SizeChanged = new EventKey();
        private static readonly EventKey s_PropertyChanged = EventSink.m_keyPropertyChanged;
        private static readonly EventKey s_VertexChanging = new EventKey();
        private static readonly EventKey s_VertexChanged = new EventKey();
        private static readonly EventKey s_ZOrderChanging = new EventKey();
        private static readonly EventKey s_ZOrderChanged = new EventKey();
        private static readonly EventKey s_MagnificationChanged = new EventKey();

        public DocumentEventSink()
        {
            Handlers = new EventHandlerTable();
            HighPriorityHandlers = new EventHandlerTable();
        }

        protected EventHandlerTable Handlers { get; private set; }

        protected EventHandlerTable HighPriorityHandlers { get; private set; }

        public ServiceStatus ServiceStatus { get; set; } = ServiceStatus.Disabled;

        /// <summary>Starts passing events to the ordinary handlers.</summary>
        public override void Start()
        {
            ServiceStatus = ServiceStatus.Normal;
        }

        public override void Stop()
        {
            ServiceStatus = ServiceStatus.Disabled;
        }

        /// <summary>Adds a handler; one marked with high priority runs even while the sink is stopped.</summary>
        protected override void AddHandler(EventKey key, Delegate handler)
        {
            EventHandlerPriorityAttribute priority = handler == null ? null :
                (EventHandlerPriorityAttribute)Attribute.GetCustomAttribute(handler.Method, typeof(EventHandlerPriorityAttribute));
            if (priority != null && priority.Priority == EventHandlerPriority.High)
            {
                HighPriorityHandlers.Add(key, handler);
            }
            else
            {
                Handlers.Add(key, handler);
            }
        }

        protected override void RemoveHandler(EventKey key, Delegate handler)
        {
            HighPriorityHandlers.Remove(key, handler);
            Handlers.Remove(key, handler);
        }

        /// <summary>High-priority handlers first, then (while running) the ordinary ones.</summary>
        protected void Raise(EventKey key, params object[] args)
        {
            Delegate high = HighPriorityHandlers[key];
            if (high != null)
            {
                high.DynamicInvoke(args);
            }
            if (!IsPaused && (ServiceStatus == ServiceStatus.Normal || ServiceStatus == ServiceStatus.Undo))
            {
                Delegate handler = Handlers[key];
                if (handler != null)
                {
                    handler.DynamicInvoke(args);
                }
            }
        }

        public event CollectionExEventHandler NodeCollectionChanging { add { AddHandler(s_NodeCollectionChanging, value); } remove { RemoveHandler(s_NodeCollectionChanging, value); } }

        public event CollectionExEventHandler NodeCollectionChanged { add { AddHandler(s_NodeCollectionChanged, value); } remove { RemoveHandler(s_NodeCollectionChanged, value); } }

        public event CollectionExEventHandler ConnectionsChanging { add { AddHandler(s_ConnectionsChanging, value); } remove { RemoveHandler(s_ConnectionsChanging, value); } }

        public event CollectionExEventHandler ConnectionsChanged { add { AddHandler(s_ConnectionsChanged, value); } remove { RemoveHandler(s_ConnectionsChanged, value); } }

        public event PinPointChangedEventHandler PinPointChanged { add { AddHandler(s_PinPointChanged, value); } remove { RemoveHandler(s_PinPointChanged, value); } }

        public event SizeChangedEventHandler SizeChanged { add { AddHandler(s_SizeChanged, value); } remove { RemoveHandler(s_SizeChanged, value); } }

        public event PropertyChangedEventHandler PropertyChanged { add { AddHandler(s_PropertyChanged, value); } remove { RemoveHandler(s_PropertyChanged, value); } }

        public event VertexChangingEventHandler VertexChanging { add { AddHandler(s_VertexChanging, value); } remove { RemoveHandler(s_VertexChanging, value); } }

        public event VertexChangedEventHandler VertexChanged { add { AddHandler(s_VertexChanged, value); } remove { RemoveHandler(s_VertexChanged, value); } }

        public event ZOrderChangingEventHandler ZOrderChanging { add { AddHandler(s_ZOrderChanging, value); } remove { RemoveHandler(s_ZOrderChanging, value); } }

        public event ZOrderChangedEventHandler ZOrderChanged { add { AddHandler(s_ZOrderChanged, value); } remove { RemoveHandler(s_ZOrderChanged, value); } }

        public event ViewMagnificationEventHandler MagnificationChanged { add { AddHandler(s_MagnificationChanged, value); } remove { RemoveHandler(s_MagnificationChanged, value); } }

        public void RaiseNodeCollectionChanging(CollectionExEventArgs evtArgs) { Raise(s_NodeCollectionChanging, evtArgs); }

        public void RaiseNodeCollectionChanged(CollectionExEventArgs evtArgs) { Raise(s_NodeCollectionChanged, evtArgs); }

        public void RaiseConnectionsChanging(CollectionExEventArgs evtArgs) { Raise(s_ConnectionsChanging, evtArgs); }

        public void RaiseConnectionsChanged(CollectionExEventArgs evtArgs) { Raise(s_ConnectionsChanged, evtArgs); }

        public void RaisePinPointChanged(PinPointChangedEventArgs evtArgs) { Raise(s_PinPointChanged, evtArgs); }

        public void RaiseSizeChanged(SizeChangedEventArgs evtArgs) { Raise(s_SizeChanged, evtArgs); }

        public void RaisePropertyChanged(PropertyChangedEventArgs evtArgs) { Raise(s_PropertyChanged, evtArgs); }

        public void RaiseVertexChanging(VertexChangingEventArgs evtArgs) { Raise(s_VertexChanging, evtArgs); }

        public void RaiseVertexChanged(VertexChangedEventArgs evtArgs) { Raise(s_VertexChanged, evtArgs); }

        public void RaiseZOrderChanging(ZOrderChangingEventArgs evtArgs) { Raise(s_ZOrderChanging, evtArgs); }

        public void RaiseZOrderChanged(ZOrderChangedEventArgs evtArgs) { Raise(s_ZOrderChanged, evtArgs); }

        public void RaiseMagnificationChanged(ViewMagnificationEventArgs evtArgs) { Raise(s_MagnificationChanged, evtArgs); }
    }
}

namespace Syncfusion.Windows.Forms
{
    public partial class MouseWheelZoomEventArgs : EventArgs
    {
        public MouseWheelZoomEventArgs(int delta, Point location)
        {
            Delta = delta;
            Location = location;
        }

        public int Delta { get; private set; }

        public Point Location { get; private set; }

        /// <summary>Set by a handler that did the zoom itself.</summary>
        public bool Handled { get; set; }
    }


    public delegate void MouseWheelZoomEventHandler(object sender, MouseWheelZoomEventArgs e);
}
