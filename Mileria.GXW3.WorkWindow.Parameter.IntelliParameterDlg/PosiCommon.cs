namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Common definitions of the positioning-data tools (PosiArcCalc, PosiArcCalcL): the axis a
    /// search or a calculation runs on. PosiCommonL is the same for the L series.
    /// </summary>
    public class PosiCommon
    {
        public enum SRCH_AXIS_NO : int
        {
            SRCH_AXIS1 = 1,
            SRCH_AXIS2 = 2,
            SRCH_AXIS3 = 3,
            SRCH_AXIS4 = 4,
        }
    }

    public class PosiCommonL : PosiCommon
    {
    }
}
