namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Trajectory (kiseki) geometry shared by the positioning-data tools: the centre of the circle
    /// through three points, as the arc calculations (PosiArcCalc, PosiArcCalcL) use it.
    /// SimuKisekiCtrlL is the same for the L series.
    /// </summary>
    public class SimuKisekiCtrl
    {
        /// <summary>
        /// Centre of the circle through (x1,y1), (x2,y2), (x3,y3); false, leaving the centre
        /// untouched, when the points lie on one line.
        /// </summary>
        public static bool CalcCenter(double x1, double y1, double x2, double y2, double x3, double y3,
                                      ref double dCenterX, ref double dCenterY)
        {
            double d = 2.0 * (x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2));
            if (0.0 == d)
            {
                return false;
            }
            double s1 = x1 * x1 + y1 * y1;
            double s2 = x2 * x2 + y2 * y2;
            double s3 = x3 * x3 + y3 * y3;
            dCenterX = (s1 * (y2 - y3) + s2 * (y3 - y1) + s3 * (y1 - y2)) / d;
            dCenterY = (s1 * (x3 - x2) + s2 * (x1 - x3) + s3 * (x2 - x1)) / d;
            return true;
        }
    }

    public class SimuKisekiCtrlL : SimuKisekiCtrl
    {
    }
}
