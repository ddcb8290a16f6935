// A rectangle in model (double) coordinates: the bounds of the circle an arc trajectory lies on,
// which SimuPainterBaseFXV maps to pixels before drawing the arc. No part holds it.
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class SimudoubleRectFXV
    {
        public double m_dLeft;
        public double m_dTop;
        public double m_dRight;
        public double m_dBottom;
    }
}
