// Stand-in for the model of Syncfusion.Windows.Forms.Diagram: the root group holding a diagram's
// nodes, naming them uniquely and reporting every change through its event sink.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>The nodes of one diagram document.</summary>
    public partial class Model : Group
    {
        private static readonly Regex s_NameNumber = new Regex(@"\d+$");
        private readonly HashSet<string> m_Names = new HashSet<string>();
        private int m_UpdateLevel;

        public Model()
        {
            LogicalSize = new SizeF(1000f, 1000f);
            SubscribeForChildrenEvents();
        }

        public Model(IContainer container)
            : this()
        {
            Container = container;
            if (container != null)
            {
                container.Add(new ModelComponent(this));
            }
        }

        /// <summary>Where the model reports its changes.</summary>
        public virtual DocumentEventSink EventSink
        {
            get
            {
                if (m_eventSink == null)
                {
                    m_eventSink = new DocumentEventSink();
                    m_eventSink.Start();
                }
                return m_eventSink;
            }
        }

        public SizeF LogicalSize { get; set; }

        public MeasureUnits MeasurementUnits { get; set; }

        /// <summary>When set, nodes must stay inside the logical size.</summary>
        public bool BoundaryConstraintsEnabled { get; set; }

        public bool IsUpdating
        {
            get { return m_UpdateLevel > 0; }
        }

        public void BeginUpdate()
        {
            m_UpdateLevel++;
        }

        public void EndUpdate()
        {
            if (m_UpdateLevel > 0)
            {
                m_UpdateLevel--;
            }
        }

        public override int AppendChild(Node child)
        {
            if (BoundaryConstraintsEnabled && !CheckBoundaryConstrains(child))
            {
                return -1;
            }
            return base.AppendChild(child);
        }

        /// <summary>True when the node lies within the logical size.</summary>
        public bool CheckBoundaryConstrains(Node node)
        {
            return CheckBoundaryConstraints(node, new Matrix());
        }

        protected virtual bool CheckBoundaryConstraints(Node node, Matrix mtxParentTransformations)
        {
            RectangleF bounds = node.BoundingRectangle;
            return bounds.Left >= 0 && bounds.Top >= 0 && bounds.Right <= LogicalSize.Width && bounds.Bottom <= LogicalSize.Height;
        }

        /// <summary>A name not yet used in the model: the node's own, or its type name plus a number.</summary>
        protected virtual bool GenerateUniqueNodeName(Node obj, out string nodeName, Regex regex)
        {
            string stem = string.IsNullOrEmpty(obj.Name) ? obj.GetType().Name : s_NameNumber.Replace(obj.Name, string.Empty);
            nodeName = obj.Name;
            int number = 1;
            while (string.IsNullOrEmpty(nodeName) || m_Names.Contains(nodeName))
            {
                nodeName = stem + number++;
            }
            return true;
        }

        protected virtual void RegisterNode(Node node, Regex regex)
        {
            string name;
            if (GenerateUniqueNodeName(node, out name, regex))
            {
                node.Name = name;
            }
            m_Names.Add(node.Name);
        }

        protected virtual void UnregisterNode(Node node, Regex regex)
        {
            m_Names.Remove(node.Name);
        }

        private void Children_Changing(CollectionExEventArgs evtArgs)
        {
            EventSink.RaiseNodeCollectionChanging(evtArgs);
        }

        private void Children_ChangesComplete(CollectionExEventArgs evtArgs)
        {
            foreach (object element in evtArgs.Elements)
            {
                Node node = element as Node;
                if (node == null)
                {
                    continue;
                }
                if (evtArgs.ChangeType == CollectionExChangeType.Insert)
                {
                    RegisterNode(node, s_NameNumber);
                }
                else
                {
                    UnregisterNode(node, s_NameNumber);
                }
            }
            EventSink.RaiseNodeCollectionChanged(evtArgs);
        }

        /// <summary>Reports a node's move (called by the node).</summary>
        internal void OnNodePinPointChanged(Node node, PointF oldPinPoint, PointF newPinPoint)
        {
            EventSink.RaisePinPointChanged(new PinPointChangedEventArgs(node, oldPinPoint, newPinPoint));
        }

        /// <summary>Reports a connector end attached to or detached from a port (called by the end point).</summary>
        internal void OnConnectionsChanged(ConnectionPoint port, EndPoint endPoint, CollectionExChangeType changeType)
        {
            CollectionExEventArgs args = new CollectionExEventArgs(port, changeType, endPoint, port.Connections.IndexOf(endPoint));
            EventSink.RaiseConnectionsChanging(args);
            EventSink.RaiseConnectionsChanged(args);
        }

        private sealed class ModelComponent : Component
        {
            public ModelComponent(Model model)
            {
                Model = model;
            }

            public Model Model { get; private set; }
        }
    }

    /// <summary>A temporary group around the selected nodes.</summary>
    public partial class PseudoGroup : Group
    {
        public PseudoGroup()
        {
        }

        public PseudoGroup(NodeCollection nodes)
        {
            foreach (Node node in nodes)
            {
                Children.Add(node);
            }
        }
    }
}
