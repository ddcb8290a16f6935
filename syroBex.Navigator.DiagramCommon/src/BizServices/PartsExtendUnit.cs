/*
 * Represents an extension unit part on a Syncfusion diagram, built on PartsIOUnit. The bus cable
 * node and one other connected node are looked up on first read and cached, so later reads reuse
 * them unless a setter replaces them. InitializeNode runs the base initialization, checks the
 * part's attributes and shape, then lays out and colors ports and copies display settings from the
 * unit info. Deletion adds these neighbours, and the cable's pair, to the base set, and
 * double-click does nothing for one object type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    [Serializable()]
    public class PartsExtendUnit : PartsIOUnit
    {
        /// <summary>
        /// Filled on first read of BusCableNode; while it stays null, each read repeats the lookup,
        /// so an empty result is retried later.
        /// </summary>
        private Node m_BusCableNode = null;
        private Node m_OtherNode = null;
        public Node BusCableNode
        {
            get
            {
                if (m_BusCableNode==null)
               {
                    var nodes =GetConnectionNodes();
                    if (nodes.Count!=0)
                    {
                        // Only the first connection node is kept when several are returned.
                        m_BusCableNode = nodes.First;
                    }
                }
                return (m_BusCableNode);
            }
            set { this.m_BusCableNode = value; }
        }
        public Node OtherNode
        {
            get
            {
                if (m_OtherNode == null)
                {
                    // GetOtherNode can return null, in which case the next read searches the ports
                    // again.
                    m_OtherNode = GetOtherNode();
                }
                return (m_OtherNode);
            }
            set { this.m_OtherNode = value; }
        }
        public PartsExtendUnit(): base()
        {
        }
        public PartsExtendUnit(PartsExtendUnit src) : base(src)
        {
        }
        protected PartsExtendUnit(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info, context)
        {
        }
        public override object Clone()
        {
            return new PartsExtendUnit(this);
        }
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);
            // Stops initialization unless the attributes object is an SCBaselessUnit and the shape
            // is a BaseBitmap; the BaseBitmap cast below relies on this check.
            if ((!(PartsAttributes.GetObject() is SCBaselessUnit)) || (!(this.ShapeNode is BaseBitmap)))
            {
                throw new System.InvalidOperationException();
            }
            this.CreatePortsLayout();
            this.ChangeColor();
            var bitmap = this.ShapeNode as BaseBitmap;

            var unitInfo = PartsAttributes.SpecificUnitInfo as UnitInfo;
            bitmap.InitialText = unitInfo.FrameDispName;
            bitmap.NeedDisplayNumber = unitInfo.CanNumbering;
        }
        public override void ChangeColor()
        {
            var ports = GetColorIndexes();
            foreach (ConnectionPoint c in this.ShapeNode.Ports)
            {
                // Colors are matched by position: the port at index i of ShapeNode.Ports takes
                // entry i of the color list.
                var port = ports[this.ShapeNode.Ports.IndexOf(c)];
                c.LineStyle.LineColor = port.Color;
                c.FillStyle.ForeColor = port.Color;
            }
        }
        public override NodeCollection GetDeleteNodes()
        {
            var deleteNodes = base.GetDeleteNodes();

            // Reading BusCableNode and OtherNode here starts their lookups if they are not yet
            // cached.
            if (this.BusCableNode != null)
            {
                deleteNodes.Add(this.BusCableNode);

                var ibp = this.BusCableNode as IBasePartsShapeIF;
                if ((ibp != null) && (ibp.Pair != null))
                {
                    deleteNodes.Add(ibp.Pair);
                }
            }
            if (this.OtherNode != null)
            {
                deleteNodes.Add(this.OtherNode);
            }

            return (deleteNodes);

        }
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            var action = ActionType.NoProcess;
            // PIO8ch parts skip the base action and return NoProcess, leaving both ref parameters
            // untouched.
            if (ObjectType.PIO8ch == this.PartsAttributes.GetObject().ObjectType)
            {
                return (action);
            }
            else
            {
                action = base.GetDoubleClickAction(ref strProjectName, ref uiPackageType);
            }
            return (action);
        }
        private Node GetOtherNode()
        {
            Node otherNode = null;
            foreach (ConnectionPoint p in this.ShapeNode.Ports)
            {
                foreach (EndPoint e in p.Connections)
                {
                    PathNode link = e.Container;
                    if (link != null)
                    {
                        ConnectionPoint tail = ((ConnectorBase)link).TailEndPoint.Port;
                        ConnectionPoint head = ((ConnectorBase)link).HeadEndPoint.Port;
                        // Takes the port at the far end of the link: if this endpoint is the tail,
                        // the head's port is used, otherwise the tail's.
                        Node saiteItem = ((AnchoringPrimitive)((e is TailEndPoint) ? head : tail)).Container;
                        if (saiteItem != null)
                        {
                            otherNode = saiteItem;
                            // Stops at the first link whose far end has a container, so with
                            // several connections only the first found in port order counts.
                            return (otherNode);
                        }
                    }
                }
            }

            return (otherNode);

        }
    }
}
