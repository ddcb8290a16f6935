// Stand-in for the change-notifying collections of Syncfusion.Windows.Forms.Diagram: a list that
// validates what is added and raises changing/changed events with the affected elements.
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>What a collection change did.</summary>
    public enum CollectionExChangeType
    {
        Insert,
        Remove,
        Set,
        Clear,
        Add,
        Cleared,
        ItemInserted,
        ItemsRemoved,
        Replaced,
        Restore,
    }

    /// <summary>A change to a collection: its kind, the elements involved and where.</summary>
    public partial class CollectionExEventArgs : EventArgs
    {
        public CollectionExEventArgs(object sender, CollectionExChangeType changeType, object element, int index)
            : this(sender, changeType, new ArrayList { element }, index)
        {
        }

        public CollectionExEventArgs(object sender, CollectionExChangeType changeType, ICollection elements, int index)
        {
            Sender = sender;
            ChangeType = changeType;
            Elements = new ArrayList(elements);
            Index = index;
        }

        public object Sender { get; private set; }

        /// <summary>The owner of the collection that changed.</summary>
        public object Owner
        {
            get { CollectionEx col = Sender as CollectionEx; return col != null ? col.Owner : null; }
        }

        public CollectionExChangeType ChangeType { get; private set; }

        public ArrayList Elements { get; private set; }

        public int Index { get; private set; }

        /// <summary>Set by a changing handler to refuse the change.</summary>
        public bool Cancel { get; set; }
    }

    public delegate void CollectionExEventHandler(CollectionExEventArgs evtArgs);

    /// <summary>A list that validates its members and reports every change before and after.</summary>
    [Serializable]
    public partial class CollectionEx : ICollection, ICloneable, ISerializable
    {
        public CollectionEx()
        {
            Members = new ArrayList();
        }

        public CollectionEx(object owner)
            : this()
        {
            Owner = owner;
        }

        protected CollectionEx(CollectionEx src)
        {
            Members = new ArrayList(src.Members);
            Container = src.Container;
            Owner = src.Owner;
        }

        protected CollectionEx(SerializationInfo info, StreamingContext context)
        {
            Members = (ArrayList)info.GetValue("Members", typeof(ArrayList));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Members", Members);
        }

        /// <summary>The object the collection belongs to.</summary>
        public object Owner { get; set; }

        [field: NonSerialized]
        public event CollectionExEventHandler Changing;

        [field: NonSerialized]
        public event CollectionExEventHandler ChangesComplete;

        /// <summary>The elements, in order.</summary>
        protected ArrayList Members { get; private set; }

        /// <summary>The object owning the collection.</summary>
        public object Container { get; set; }

        public int Count
        {
            get { return Members.Count; }
        }

        public object SyncRoot
        {
            get { return Members.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public void CopyTo(Array array, int index)
        {
            Members.CopyTo(array, index);
        }

        public virtual IEnumerator GetEnumerator()
        {
            return Members.GetEnumerator();
        }

        public virtual object Clone()
        {
            return new CollectionEx(this);
        }

        protected virtual void OnValidate(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
        }

        protected virtual void OnValidate(ICollection values)
        {
            foreach (object value in values)
            {
                OnValidate(value);
            }
        }

        /// <summary>While set, changes raise no events.</summary>
        public bool QuietMode { get; set; }

        /// <summary>The document's event sink, when the owner is a model.</summary>
        public DocumentEventSink EventSink
        {
            get
            {
                Node owner = Owner as Node;
                Model model = owner != null ? owner.Root as Model : null;
                return model != null ? model.EventSink : null;
            }
        }

        public void Sort(IComparer comparer)
        {
            Members.Sort(comparer);
        }

        public virtual void AddRange(ICollection values)
        {
            AddMembers(values);
        }

        protected int AddValue(object value)
        {
            return AddMember(value);
        }

        protected void InsertValue(int index, object value)
        {
            InsertMember(index, value);
        }

        protected void RemoveValue(object value)
        {
            RemoveMember(value);
        }

        /// <summary>Replaces the element at <paramref name="index"/>.</summary>
        protected void Set(int index, object value)
        {
            OnValidate(value);
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Set, value, index);
            if (OnChanging(args))
            {
                Members[index] = value;
                OnChangesComplete(args);
            }
        }

        protected int AddMember(object value)
        {
            OnValidate(value);
            int index = Members.Count;
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Insert, value, index);
            if (!OnChanging(args))
            {
                return -1;
            }
            Members.Add(value);
            OnChangesComplete(args);
            return index;
        }

        protected void AddMembers(ICollection values)
        {
            OnValidate(values);
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Insert, values, Members.Count);
            if (OnChanging(args))
            {
                Members.AddRange(values);
                OnChangesComplete(args);
            }
        }

        protected void InsertMember(int index, object value)
        {
            OnValidate(value);
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Insert, value, index);
            if (OnChanging(args))
            {
                Members.Insert(index, value);
                OnChangesComplete(args);
            }
        }

        protected void RemoveMember(object value)
        {
            int index = Members.IndexOf(value);
            if (index < 0)
            {
                return;
            }
            RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Remove, Members[index], index);
            if (OnChanging(args))
            {
                Members.RemoveAt(index);
                OnChangesComplete(args);
            }
        }

        public void Clear()
        {
            CollectionExEventArgs args = new CollectionExEventArgs(this, CollectionExChangeType.Clear, (ICollection)Members.Clone(), 0);
            if (OnChanging(args))
            {
                Members.Clear();
                OnChangesComplete(args);
            }
        }

        /// <summary>Raises Changing; false when a handler cancelled.</summary>
        protected virtual bool OnChanging(CollectionExEventArgs evtArgs)
        {
            RaiseChangingEvent(evtArgs);
            return !evtArgs.Cancel;
        }

        protected virtual void RaiseChangingEvent(CollectionExEventArgs evtArgs)
        {
            CollectionExEventHandler handler = Changing;
            if (handler != null)
            {
                handler(evtArgs);
            }
        }

        protected virtual void OnChangesComplete(CollectionExEventArgs evtArgs)
        {
            UpdateServiceReferences(evtArgs);
            RaiseChangesCompleteEvent(evtArgs);
        }

        /// <summary>Lets added elements find the services of the collection's owner.</summary>
        protected virtual void UpdateServiceReferences(CollectionExEventArgs evtArgs)
        {
        }

        protected virtual void RaiseChangesCompleteEvent(CollectionExEventArgs evtArgs)
        {
            CollectionExEventHandler handler = ChangesComplete;
            if (handler != null)
            {
                handler(evtArgs);
            }
        }
    }

    /// <summary>An ordered list of nodes.</summary>
    [Serializable]
    public partial class NodeCollection : CollectionEx
    {
        public NodeCollection()
        {
        }

        public NodeCollection(object owner)
            : base(owner)
        {
        }

        public NodeCollection(NodeCollection src)
            : base(src)
        {
        }

        /// <summary>A copy of <paramref name="src"/>; with <paramref name="cloning"/> the nodes are cloned too.</summary>
        public NodeCollection(NodeCollection src, bool cloning)
            : base(src)
        {
            if (cloning)
            {
                for (int i = 0; i < Members.Count; i++)
                {
                    Members[i] = ((Node)Members[i]).Clone();
                }
            }
        }

        protected NodeCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public Node this[int index]
        {
            get { return (Node)Members[index]; }
        }

        public Node First
        {
            get { return Count > 0 ? this[0] : null; }
            set
            {
                // Puts the node at the top of the list.
                Members.Remove(value);
                Members.Insert(0, value);
            }
        }

        public Node Last
        {
            get { return Count > 0 ? this[Count - 1] : null; }
        }

        public virtual int Add(Node node)
        {
            return AddMember(node);
        }

        public override void AddRange(ICollection values)
        {
            AddMembers(values);
        }

        public Node[] ToArray()
        {
            return (Node[])Members.ToArray(typeof(Node));
        }

        public void Insert(int index, Node node)
        {
            InsertMember(index, node);
        }

        public void Remove(Node node)
        {
            RemoveMember(node);
        }

        public bool Contains(Node node)
        {
            return Members.Contains(node);
        }

        public int IndexOf(Node node)
        {
            return Members.IndexOf(node);
        }

        protected override bool OnChanging(CollectionExEventArgs evtArgs)
        {
            return QuietMode || base.OnChanging(evtArgs);
        }

        protected override void RaiseChangesCompleteEvent(CollectionExEventArgs evtArgs)
        {
            if (!QuietMode)
            {
                base.RaiseChangesCompleteEvent(evtArgs);
            }
        }

        public override object Clone()
        {
            return new NodeCollection(this);
        }
    }

    /// <summary>Nodes put on the clipboard by a copy or cut.</summary>
    [Serializable]
    public partial class ClipboardNodeCollection : NodeCollection
    {
        public ClipboardNodeCollection()
        {
        }

        public ClipboardNodeCollection(NodeCollection nodes)
            : base(nodes)
        {
        }

        /// <summary>An empty clipboard collection tagged with the source document's identity.</summary>
        public ClipboardNodeCollection(Guid srcGuid)
        {
            SourceGuid = srcGuid;
        }

        protected ClipboardNodeCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SourceGuid = (Guid)info.GetValue("SourceGuid", typeof(Guid));
        }

        public Guid SourceGuid { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SourceGuid", SourceGuid);
        }
    }
}
