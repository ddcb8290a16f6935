// A junction point of the body (a GXW2 "FIXPOINT" vendor element): a node that wires meeting
// there share.
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdFixPoint : Gxw2LdFbdElement
    {
        public Gxw2LdFbdFixPoint(int x, int y)
            : base(Gxw2LdFbdElemType.FixPoint, x, y, x, y)
        {
        }

        public override bool AddNodeList(Dictionary<Point, Gxw2LdFbdNode> nodes)
        {
            GetOrAddNode(nodes, new Point(m_xs, m_ys));
            return true;
        }
    }
}
