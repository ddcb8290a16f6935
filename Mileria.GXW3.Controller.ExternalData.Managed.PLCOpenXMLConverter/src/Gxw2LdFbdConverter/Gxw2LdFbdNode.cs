// A point of the connection graph: the pins that sit on it (its parents) and the points that wires
// join it to (its edges).
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdNode
    {
        public Point m_coords;
        public List<Gxw2LdFbdNodeParent> m_parents = new List<Gxw2LdFbdNodeParent>();
        public List<Point> m_edges = new List<Point>();

        public Gxw2LdFbdNode(Point coords)
        {
            m_coords = coords;
        }

        public void AddParent(Gxw2LdFbdNodeParent parent)
        {
            m_parents.Add(parent);
        }

        public void AddEdge(Point point)
        {
            if (!m_edges.Contains(point))
            {
                m_edges.Add(point);
            }
        }

        public void RemoveEdge(Point point)
        {
            m_edges.Remove(point);
        }
    }

    /// <summary>A pin on a node: the element it belongs to, its direction and its connection point id.</summary>
    public class Gxw2LdFbdNodeParent
    {
        public int m_idParent;
        public Gxw2LdFbdPinDirection m_pinDirection;
        public int m_idConnPoint = -1;
    }
}
