// The trajectory control of the two-axis linear codes (CTRL_A_LINE_2 absolute, CTRL_I_LINE_2
// incremental, CTRL_FEED_2 fixed feed), which no part holds: from the point's address on the base
// axis (X) and on its interpolation partner (Y) it makes the line the path takes, in the same raw
// address units SimuSorterFXV checks, and hands on the end point and the next point number.
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class SimuKisekiLineCtrlFXV : SimuCtrlBaseFXV
    {
        static SimuKisekiLineCtrlFXV SimuKisekiLineCtrlInstance = null;

        public override SimuPainterBaseFXV GetHakeiPainter(PosiUnitDataFXV lpUnitData, PosiCommonFXV.SRCH_AXIS_NO iAxis,
            int iPosiNo, uint iPattern, ushort wDwell, ushort wMCode, bool bFirstData,
            ref double dCurrentSpeed, ref double dLastCommandSpeed, long iCurrentAddress, double dStartX,
            ref int iNextPosiNo, ref long iNextAddress, ref double dNextX)
        {
            // An interpolated move has no running graph of one axis.
            throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.CAN_NOT_HAKEI_SIMU_CTRL, iPosiNo, iAxis, lpUnitData);
        }

        public override SimuPainterBaseFXV GetKisekiPainter(PosiUnitDataFXV lpUnitData, double dStartX, double dStartY,
            uint iPattern, int iPosiNo, ushort wDwell, ushort wMCode, int wBaseAxis, int wBaseAiteAxis, int wAiteAxis,
            ref int iNextPosiNo, ref double dNextX, ref double dNextY)
        {
            if (PosiCommonFXV.NO_AITE_AXIS == wAiteAxis)
            {
                throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.WITHOUT_HOKAN_AXIS, iPosiNo);
            }
            if (wAiteAxis != wBaseAiteAxis)
            {
                throw new SimuSortExceptionFXV(SimuSortExceptionFXV.ERROR_NO.DIFFERENT_HOKAN_AXIS, iPosiNo);
            }
            PosiCommonFXV.SRCH_AXIS_NO baseAxis = (PosiCommonFXV.SRCH_AXIS_NO)wBaseAxis;
            double dAddrX = lpUnitData.GetPosiAddrData(baseAxis, iPosiNo);
            double dAddrY = lpUnitData.GetPosiAddrData((PosiCommonFXV.SRCH_AXIS_NO)wAiteAxis, iPosiNo);
            if (PosiCommonFXV.CTRL_A_LINE_2 == (int)lpUnitData.GetPosiCtrlData(baseAxis, iPosiNo))
            {
                dNextX = dAddrX;
                dNextY = dAddrY;
            }
            else
            {
                dNextX = dStartX + dAddrX;
                dNextY = dStartY + dAddrY;
            }
            iNextPosiNo = IncrementPosiDataNo(iPattern, iPosiNo);

            SimuKisekiLinePainterFXV painter = new SimuKisekiLinePainterFXV();
            painter.SetStartX(dStartX);
            painter.SetStartY(dStartY);
            painter.SetEndX(dNextX);
            painter.SetEndY(dNextY);
            return painter;
        }

        public override SIMU_KIND GetSimuKind(uint iPattern, ref int iPosiNo, ushort wDwell, ushort wMCode)
        {
            return SIMU_KIND.SIMU_KISEKI;
        }

        public static SimuCtrlBaseFXV GetInstance()
        {
            if (SimuKisekiLineCtrlInstance == null)
            {
                SimuKisekiLineCtrlInstance = new SimuKisekiLineCtrlFXV();
            }
            return SimuKisekiLineCtrlInstance;
        }

        public override void DeleteInstance()
        {
            SimuKisekiLineCtrlInstance = null;
        }
    }
}
