// Stand-in for the node-attached primitives of Syncfusion.Windows.Forms.Diagram: anchored items
// (ports, slots) and labels that move with their node, plus small interfaces and enums.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Gives an element the services of the document it was added to.</summary>
    public interface IServiceReferenceProvider
    {
        object GetServiceReference(Type type);
    }

    /// <summary>A node with connector ends (a connector).</summary>
    public interface IEndPointContainer
    {
        EndPoint HeadEndPoint { get; }

        EndPoint TailEndPoint { get; }
    }

    /// <summary>The control or view that shows a model.</summary>
    public interface IViewer
    {
        DiagramController Controller { get; }
    }

    /// <summary>Size of a port mark.</summary>
    public enum ConnectionPointSize
    {
        Normal,
        Full,
    }

    /// <summary>An item fixed to a node at an offset (a port, a slot).</summary>
    [Serializable]
    public partial class AnchoringPrimitive : ICloneable, ISerializable
    {
        public AnchoringPrimitive()
        {
        }

        public AnchoringPrimitive(Node container)
        {
            Container = container;
        }

        protected AnchoringPrimitive(AnchoringPrimitive src)
        {
            Container = src.Container;
        }

        protected AnchoringPrimitive(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>The node the item belongs to.</summary>
        public Node Container { get; set; }

        public bool Visible { get; set; } = true;

        public int ID { get; set; }

        /// <summary>Offset from the container's pin point.</summary>
        public float OffsetX { get; set; }

        public float OffsetY { get; set; }

        /// <summary>Position in model coordinates: the container's pin point plus the offset.</summary>
        public virtual PointF GetPosition()
        {
            PointF origin = Container != null ? Container.PinPoint : PointF.Empty;
            return new PointF(origin.X + OffsetX, origin.Y + OffsetY);
        }

        /// <summary>Asks whether a property may change; false vetoes it.</summary>
        protected virtual bool OnPropertyChanging(string propertyName, object value)
        {
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
        }

        protected virtual void RecordPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>Called when the node moves by the given offset.</summary>
        protected virtual void PositionChange(float fOffsetX, float fOffsetY)
        {
        }

        protected virtual string GetPropertyContainerName()
        {
            return Container != null ? Container.Name : string.Empty;
        }

        public virtual void UpdateServiceReferences(IServiceReferenceProvider provider)
        {
        }

        public virtual object Clone()
        {
            return new AnchoringPrimitive(this);
        }

        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }

        protected virtual void Render(Graphics gfx)
        {
        }

        public void Draw(Graphics gfx)
        {
            if (Visible)
            {
                Render(gfx);
            }
        }

        internal void Move(float dx, float dy)
        {
            PositionChange(dx, dy);
        }
    }

    /// <summary>A text shown at an offset from its node's pin point.</summary>
    [Serializable]
    public partial class Label : ICloneable, ISerializable
    {
        public Label()
        {
        }

        public Label(Node container, string strText)
        {
            Container = container;
            Text = strText;
        }

        protected Label(Label src)
        {
            Container = src.Container;
            Text = src.Text;
            OffsetX = src.OffsetX;
            OffsetY = src.OffsetY;
        }

        protected Label(SerializationInfo info, StreamingContext context)
        {
            Text = info.GetString("Text");
            OffsetX = info.GetSingle("OffsetX");
            OffsetY = info.GetSingle("OffsetY");
        }

        public Node Container { get; set; }

        public string Text { get; set; }

        public float OffsetX { get; set; }

        public float OffsetY { get; set; }

        public Font Font { get; set; } = SystemFonts.DefaultFont;

        public Color FontColor
        {
            get { return FontColorStyle.Color; }
            set { FontColorStyle.Color = value; }
        }

        public bool Visible { get; set; } = true;

        public virtual object Clone()
        {
            return new Label(this);
        }

        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Text", Text);
            info.AddValue("OffsetX", OffsetX);
            info.AddValue("OffsetY", OffsetY);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }

        protected virtual void Render(Graphics gfx)
        {
            // Drawn within its node: a shape's own coordinates, a line's model ones.
            PointF origin = Container is PathNode ? Container.PinPoint : PointF.Empty;
            using (Brush brush = new SolidBrush(FontColor))
            {
                gfx.DrawString(Text ?? string.Empty, Font, brush, origin.X + OffsetX, origin.Y + OffsetY);
            }
        }

        public void Draw(Graphics gfx)
        {
            if (Visible)
            {
                Render(gfx);
            }
        }
    }

    /// <summary>The labels of one node.</summary>
    [Serializable]
    public partial class LabelCollection : CollectionEx
    {
        public LabelCollection()
        {
        }

        public LabelCollection(Node owner)
            : base(owner)
        {
        }

        public LabelCollection(LabelCollection src)
            : base(src)
        {
        }

        protected LabelCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public Label this[int index]
        {
            get { return (Label)Members[index]; }
        }

        public int Add(Label label)
        {
            label.Container = Owner as Node;
            return AddMember(label);
        }

        public void Remove(Label label)
        {
            RemoveMember(label);
        }

        public override object Clone()
        {
            return new LabelCollection(this);
        }
    }
}
