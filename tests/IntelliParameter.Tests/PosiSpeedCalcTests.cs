/*
 * Checks the positioning speed calculator. It takes a speed limit, acceleration and deceleration
 * times, a travel time, a distance and a time unit. Calc either returns the constant speed that
 * covers the distance in that time or throws an exception. The exception's error number says
 * whether the distance or time must change or the speed needed is over the limit.
 */
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameter.Tests
{
    public class PosiSpeedCalcTests
    {
        private const PosiCommonFXV.SRCH_AXIS_NO Axis1 = PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS1;

        private static PosiUnitDataFXV MmAxis()
        {
            PosiUnitDataFXV data = new PosiUnitDataFXV();
            data.SetParaUnitData(Axis1, PosiCommonFXV.UNIT_MM, 0);
            return data;
        }

        [Fact]
        public void FindsTheSpeedThatCoversTheDistanceInTheTime()
        {
            // Ramps of 100 at limit 100: S = V*T - V*V*(TA+TD)/(2*limit) gives V = 5.0253 for S 5000, T 1000.
            double v = new PosiSpeedCalcFXV(MmAxis(), Axis1, 100, 100, 100, 1000, 5000, PosiSpeedCalcFXV.TIME_UNIT.SECOND).Calc();
            Assert.Equal(5.0253, v, 4);
            // The unrounded speed from Calc is put back into the same formula and must give 5000
            // to six decimal places, so Calc returns the root itself rather than a rounded value.
            // Here 5.0253 * 1000 - 5.0253² * 200 / 200 ≈ 5000.05.
            Assert.Equal(5000, v * 1000 - v * v * 200 / 200, 6);
        }

        [Fact]
        public void ReportsTheShortestTimeAndLongestDistanceWhenNoSpeedFits()
        {
            // Limit 10 and ramps of 100: in time 1000 at most 25000 is reachable; 30000 needs 3100.
            PosiSpeedCalcExceptionFXV ex = Assert.Throws<PosiSpeedCalcExceptionFXV>(() =>
                new PosiSpeedCalcFXV(MmAxis(), Axis1, 10, 100, 100, 1000, 30000, PosiSpeedCalcFXV.TIME_UNIT.SECOND).Calc());
            Assert.Equal(PosiSpeedCalcExceptionFXV.ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME, ex.GetErrorNo());
            // ChangeDistance turns the reachable distance 25000 into 250000000, a factor of 10000
            // on this axis.
            Assert.Equal(250000000UL, ex.ChangeDistance(25000));
            Assert.False(string.IsNullOrEmpty(ex.GetErrorMessage()));

            // 2000 in 100 needs about 20, over the limit of 10.
            Assert.Equal(PosiSpeedCalcExceptionFXV.ERROR_NO.EXCEED_SPEED_LIMIT, Assert.Throws<PosiSpeedCalcExceptionFXV>(() =>
                new PosiSpeedCalcFXV(MmAxis(), Axis1, 10, 1, 1, 100, 2000, PosiSpeedCalcFXV.TIME_UNIT.MINUTE).Calc()).GetErrorNo());
        }
    }
}
