// A wire segment of the body (a GXW2 "LINE" vendor element). It joins the nodes at its two
// ends; the wire itself is exported as the path of the connections that run along it.
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdLine : Gxw2LdFbdElement
    {
        public Gxw2LdFbdLine(int xs, int ys, int xe, int ye)
            : base(Gxw2LdFbdElemType.Line, xs, ys, xe, ye)
        {
        }

        public override bool AddNodeList(Dictionary<Point, Gxw2LdFbdNode> nodes)
        {
            Gxw2LdFbdNode nodeStart = GetOrAddNode(nodes, new Point(m_xs, m_ys));
            Gxw2LdFbdNode nodeEnd = GetOrAddNode(nodes, new Point(m_xe, m_ye));
            nodeStart.AddEdge(nodeEnd.m_coords);
            nodeEnd.AddEdge(nodeStart.m_coords);
            return true;
        }
    }
}
