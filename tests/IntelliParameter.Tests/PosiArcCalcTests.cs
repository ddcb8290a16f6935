/*
 * Checks the corner-rounding arc calculation of PosiArcCalc and its L-series form PosiArcCalcL,
 * plus the bit tests on PosiCommonFXV codes. Each calculator takes the data, the first data
 * number, the axis, a radius and three points: start, corner and end. Calc writes back the arc
 * start, the arc end, a point midway along the arc and the end point. The control codes of the two
 * data decide whether these are absolute or offsets, and unusable corners raise ArcCalcException.
 */
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameter.Tests
{
    public class PosiArcCalcTests
    {
        private const PosiCommon.SRCH_AXIS_NO Axis1 = PosiCommon.SRCH_AXIS_NO.SRCH_AXIS1;

        // Data 1 and 2: absolute lines (control 10) with the same partner axis, pattern continuing.
        private static PosiUnitData Corner()
        {
            PosiUnitData data = new PosiUnitData();
            data.SetPosiData(Axis1, 1, 10, 2, 1);
            data.SetPosiData(Axis1, 2, 10, 2, 1);
            return data;
        }

        [Fact]
        public void RoundsARightAngleCornerWithTheRadius()
        {
            // (0,0) -> (100,0) -> (100,100), radius 20: the arc runs from (80,0) to (100,20)
            // through its middle point (94,6).
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0, ax = 0, ay = 0, x3 = 0, y3 = 0;
            new PosiArcCalc(Corner(), 1, Axis1, 20, 0, 0, 100, 0, 100, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            // Worked: the arc's centre is (80,20); the midpoint lies 20 × 0.707 ≈ 14.1 from it on
            // each axis, at (94.1, 5.9), rounded to (94,6).
            Assert.Equal(new[] { 80, 0, 100, 20, 94, 6, 100, 100 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });
        }

        [Fact]
        public void RoundsASlopedCornerWithTheRadius()
        {
            // (0,0) -> (100,100) -> (200,0), radius 20: the legs meet at a right angle, so each
            // tangent point lies 20 from the corner along its leg.
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0, ax = 0, ay = 0, x3 = 0, y3 = 0;
            new PosiArcCalc(Corner(), 1, Axis1, 20, 0, 0, 100, 100, 200, 0).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            // Worked: 20 / √2 ≈ 14.1 along each leg gives (86,86) and (114,86); the centre lies 20
            // × √2 ≈ 28.3 below the corner at y 71.7, so the midpoint is at y 91.7, rounded to 92.
            Assert.Equal(new[] { 86, 86, 114, 86, 100, 92, 200, 0 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });

            // The same corner as relative L-series data: the outputs are offsets.
            PosiUnitDataL data = new PosiUnitDataL();
            data.SetPosiData(Axis1, 1, 11, 2, 1);
            data.SetPosiData(Axis1, 2, 11, 2, 1);
            new PosiArcCalcL(data, 1, Axis1, 20, 0, 0, 100, 100, 100, -100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            // Each output is an offset from the point before: the arc end is 28 and 0 from the arc
            // start, the midpoint 14 and 6 from the arc start, and the end 86 and −86 from the arc
            // end.
            Assert.Equal(new[] { 86, 86, 28, 0, 14, 6, 86, -86 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });
        }

        [Fact]
        public void AnAbsoluteFirstMoveKeepsTheArcAbsoluteBeforeARelativeSecond()
        {
            // Data 1 absolute to (100,0), data 2 relative (0,100): the arc ends at (100,20), the
            // rest is the offset (0,80) from there.
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0, ax = 0, ay = 0, x3 = 0, y3 = 0;
            PosiUnitData data = Corner();
            data.SetPosiData(Axis1, 2, 11, 2, 1);
            new PosiArcCalc(data, 1, Axis1, 20, 0, 0, 100, 0, 0, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            Assert.Equal(new[] { 80, 0, 100, 20, 94, 6, 0, 80 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });

            PosiUnitDataL dataL = new PosiUnitDataL();
            dataL.SetPosiData(Axis1, 1, 10, 2, 1);
            dataL.SetPosiData(Axis1, 2, 11, 2, 1);
            new PosiArcCalcL(dataL, 1, Axis1, 20, 0, 0, 100, 0, 0, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            // The L-series calculator gives the same eight values for the same mix of codes.
            Assert.Equal(new[] { 80, 0, 100, 20, 94, 6, 0, 80 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });
        }

        [Fact]
        public void RefusesDataThatCannotTakeAnArc()
        {
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0, ax = 0, ay = 0, x3 = 0, y3 = 0;
            PosiUnitData data = Corner();
            data.SetPosiData(Axis1, 2, 10, 3, 1);
            ArcCalcException e = Assert.Throws<ArcCalcException>(() =>
                new PosiArcCalc(data, 1, Axis1, 20, 0, 0, 100, 0, 100, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3));
            // Data 2 names partner axis 3 while data 1 names 2.
            Assert.Equal(ArcCalcException.ERROR_NO.DIFFERENT_AITE_AXIS, e.GetErrorNo());

            e = Assert.Throws<ArcCalcException>(() =>
                new PosiArcCalc(Corner(), 1, Axis1, 20, 0, 0, 100, 0, 200, 0).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3));
            // (0,0), (100,0) and (200,0) lie on one line, so there is no corner to round.
            Assert.Equal(ArcCalcException.ERROR_NO.SAME_STRAIGHT_LINE, e.GetErrorNo());

            e = Assert.Throws<ArcCalcException>(() =>
                new PosiArcCalc(Corner(), 1, Axis1, 200, 0, 0, 100, 0, 100, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3));
            // At a right-angle corner the tangent points lie one radius from the corner, and 200
            // is longer than both legs of 100.
            Assert.Equal(ArcCalcException.ERROR_NO.RADIUS_IS_TOO_BIG, e.GetErrorNo());
        }

        [Fact]
        public void LSeriesRoundsARelativeCorner()
        {
            // Relative data (control 11): the corner is 100 right of the start, the end 100 above
            // the corner; the outputs are offsets from the point before.
            PosiUnitDataL data = new PosiUnitDataL();
            data.SetPosiData(Axis1, 1, 11, 2, 1);
            data.SetPosiData(Axis1, 2, 11, 2, 1);
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0, ax = 0, ay = 0, x3 = 0, y3 = 0;
            new PosiArcCalcL(data, 1, Axis1, 20, 0, 0, 100, 0, 0, 100).Calc(ref x1, ref y1, ref x2, ref y2, ref ax, ref ay, ref x3, ref y3);
            // Worked: the arc starts 80 along the first leg and ends 20 right and 20 up from
            // there; the midpoint is 14 and 6 from the arc start, and the end is 80 above the arc
            // end.
            Assert.Equal(new[] { 80, 0, 20, 20, 14, 6, 0, 80 }, new[] { x1, y1, x2, y2, ax, ay, x3, y3 });
        }

        [Fact]
        public void ControlCodeFieldsAreTestedApart()
        {
            uint code = (uint)PosiCommonFXV.CTRL_TYPE_CIRCULAR_ABS;
            // One code carries several independent flags: circular, absolute, I2 and HOKAN all
            // hold for it.
            Assert.True(PosiCommonFXV.IS_CTRL_CIRCUL(code) && PosiCommonFXV.IS_CTRL_ABS(code) && PosiCommonFXV.IS_CTRL_I2(code) && PosiCommonFXV.IS_CTRL_HOKAN(code));
            Assert.False(PosiCommonFXV.IS_CTRL_POSI(code) || PosiCommonFXV.IS_CTRL_INC_FEED(code));
            // A plain ABS1 code does not carry the HOKAN flag.
            Assert.False(PosiCommonFXV.IS_CTRL_HOKAN((uint)PosiCommonFXV.CTRL_TYPE_ABS1));
            // MK_ERROR builds a monitor error from a detail code, and GET_DETAIL_ERROR extracts
            // that same detail back.
            Assert.Equal((ulong)PosiCommonFXV.MonitorErrorCodeDetail.ERR_INPUT_RANGE,
                PosiCommonFXV.GET_DETAIL_ERROR(PosiCommonFXV.MK_ERROR((ulong)PosiCommonFXV.MonitorErrorCodeDetail.ERR_INPUT_RANGE)));
        }
    }
}
