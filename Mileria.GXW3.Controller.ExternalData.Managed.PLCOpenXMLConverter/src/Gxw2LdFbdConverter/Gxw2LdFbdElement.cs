// Base of every element of a GXW2 LD/FBD body: its id, kind and rectangle (xs, ys)-(xe, ye)
// in body units. Boxes, lines and fix points add their nodes to the connection graph and write
// themselves to the PLCopen output.
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public abstract class Gxw2LdFbdElement
    {
        public int m_id = -1;                       // -1 until the body gives one
        public Gxw2LdFbdBody m_parentBody;
        public Gxw2LdFbdElemType m_ElemType;
        public int m_xs;
        public int m_ys;
        public int m_xe;
        public int m_ye;

        protected Gxw2LdFbdElement(Gxw2LdFbdElemType elemType)
        {
            m_ElemType = elemType;
        }

        protected Gxw2LdFbdElement(Gxw2LdFbdElemType elemType, int xs, int ys, int xe, int ye)
            : this(elemType)
        {
            m_xs = xs;
            m_ys = ys;
            m_xe = xe;
            m_ye = ye;
        }

        /// <summary>Adds this element's nodes (and edges) to the body's connection graph.</summary>
        public abstract bool AddNodeList(Dictionary<Point, Gxw2LdFbdNode> nodes);

        /// <summary>Takes a connection that ends at one of this element's input nodes.</summary>
        public virtual bool AddConnection(Gxw2LdFbdNodeParent inputNodeParent, Gxw2LdFbdConnection connection)
        {
            return false;
        }

        /// <summary>Writes the element as PLCopen XML; elements the connections stand for write nothing.</summary>
        public virtual void Export(XmlWriter xmlWriter, bool isGidImport)
        {
        }

        /// <summary>Returns the node at the point, creating it when there is none yet.</summary>
        protected static Gxw2LdFbdNode GetOrAddNode(Dictionary<Point, Gxw2LdFbdNode> nodes, Point point)
        {
            Gxw2LdFbdNode node;
            if (!nodes.TryGetValue(point, out node))
            {
                node = new Gxw2LdFbdNode(point);
                nodes.Add(point, node);
            }
            return node;
        }
    }
}
