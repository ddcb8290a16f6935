/*
 * Exercises the simulation sorter, which walks positioning points from a start number. It decides
 * whether they draw a speed graph (SIMU_HAKEI) or a trajectory (SIMU_KISEKI), then builds painters
 * and widens the plot bounds passed by ref. GetSimuKind follows NOP and JUMP points to the first
 * real move and returns that point's number in decided. SortHakei or SortKiseki then take that
 * number as the point to draw up to. A chain that loops, reaches an arc or reaches an unset point
 * throws SimuSortExceptionFXV.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameter.Tests
{
    public class SimuSorterFXVTests
    {
        private const PosiCommonFXV.SRCH_AXIS_NO Axis1 = PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS1;

        /// <summary>
        /// Stores one point on axis 1 with acceleration and deceleration fixed at 100. For a JUMP
        /// point the dwell argument carries the target point number, as Chain and the loop test
        /// show.
        /// </summary>
        private static void Set(PosiUnitDataFXV data, int no, int ctrl, uint pattern, ushort dwell, int address, int speed)
        {
            PosiPosiDataFXV posi = new PosiPosiDataFXV();
            posi.SetCtrl((uint)ctrl);
            posi.SetPattern(pattern);
            posi.SetDwellTime(dwell);
            posi.SetAddress(address);
            posi.SetSpeed(speed);
            posi.SetAcc(100);
            posi.SetDec(100);
            data.SetPosiData(Axis1, no, posi);
        }

        /// <summary>
        /// Point 1 is a NOP, point 2 jumps to 5, and point 5 is an absolute one-axis line to 5000
        /// at speed 1000 that ends the chain. Points 3 and 4 are never set, so the walk must skip
        /// them by the jump.
        /// </summary>
        private static PosiUnitDataFXV Chain()
        {
            PosiUnitDataFXV data = new PosiUnitDataFXV();
            data.SetParaUnitData(Axis1, PosiCommonFXV.UNIT_PLS, 0);
            data.SetParaSpeedData(Axis1, 100000, 0);
            Set(data, 1, PosiCommonFXV.CTRL_NOP, PosiCommonFXV.PATTERN_CSC, 0, 0, 0);
            Set(data, 2, PosiCommonFXV.CTRL_JUMP, PosiCommonFXV.PATTERN_CSC, 5, 0, 0);
            Set(data, 5, PosiCommonFXV.CTRL_A_LINE_1, PosiCommonFXV.PATTERN_END, 0, 5000, 1000);
            return data;
        }

        [Fact]
        public void NopAndJumpLeadToThePositioningPointWhichDrawsOneRunningGraph()
        {
            SimuSorterFXV sorter = new SimuSorterFXV(Chain());
            int decided = 0;
            Assert.Equal(SimuCtrlBaseFXV.SIMU_KIND.SIMU_HAKEI, sorter.GetSimuKind(1, Axis1, ref decided));
            Assert.Equal(5, decided);

            List<SimuPainterBaseFXV> painters = new List<SimuPainterBaseFXV>();
            double minX = 0, maxX = 0, minY = 0, maxY = 0;
            // SortHakei is given the decided point, not the start, so only that one move becomes a
            // painter.
            sorter.SortHakei(decided, Axis1, ref painters, ref minX, ref maxX, ref minY, ref maxY);
            Assert.Single(painters);
            Assert.True(maxX > 0 && maxY > 0);
        }

        [Fact]
        public void JumpToItselfArcAndUnsetPointsCannotBeSimulated()
        {
            PosiUnitDataFXV data = Chain();
            // Point 2 now jumps to itself, so the walk never reaches a move, and GetSimuKind
            // throws instead of returning.
            Set(data, 2, PosiCommonFXV.CTRL_JUMP, PosiCommonFXV.PATTERN_CSC, 2, 0, 0);
            int decided = 0;
            Assert.Throws<SimuSortExceptionFXV>(() => new SimuSorterFXV(data).GetSimuKind(1, Axis1, ref decided));

            // An arc point replaces the jump and the walk from 1 reaches it and throws. Starting
            // at 7, which was never set, throws as well.
            Set(data, 2, PosiCommonFXV.CTRL_A_ARC_MP, PosiCommonFXV.PATTERN_END, 0, 5000, 1000);
            Assert.Throws<SimuSortExceptionFXV>(() => new SimuSorterFXV(data).GetSimuKind(1, Axis1, ref decided));
            Assert.Throws<SimuSortExceptionFXV>(() => new SimuSorterFXV(data).GetSimuKind(7, Axis1, ref decided));
        }
    
        /// <summary>
        /// Stores one two-axis line point: the X address goes in under axis 1 and the Y address
        /// under axis 2. The same point object is used, with its address changed between the two
        /// calls.
        /// </summary>
        private static void SetLine(PosiUnitDataFXV data, int no, int ctrl, uint pattern, int addrX, int addrY)
        {
            PosiPosiDataFXV posi = new PosiPosiDataFXV();
            posi.SetCtrl((uint)ctrl);
            posi.SetPattern(pattern);
            posi.SetAxis(2);
            posi.SetAddress(addrX);
            data.SetPosiData(Axis1, no, posi);
            posi.SetAddress(addrY);
            data.SetPosiData(PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS2, no, posi);
        }

        [Fact]
        public void TwoAxisAbsoluteThenIncrementalLinesMakeTheTrajectory()
        {
            PosiUnitDataFXV data = new PosiUnitDataFXV();
            SetLine(data, 1, PosiCommonFXV.CTRL_A_LINE_2, PosiCommonFXV.PATTERN_CSC, 100, 50);
            SetLine(data, 2, PosiCommonFXV.CTRL_I_LINE_2, PosiCommonFXV.PATTERN_END, 10, 20);
            SimuSorterFXV sorter = new SimuSorterFXV(data);
            int decided = 0;
            Assert.Equal(SimuCtrlBaseFXV.SIMU_KIND.SIMU_KISEKI, sorter.GetSimuKind(1, Axis1, ref decided));

            List<SimuPainterBaseFXV> painters = new List<SimuPainterBaseFXV>();
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            // The walk starts at (0, 0). The absolute line goes to (100, 50) and the incremental
            // one adds (10, 20), ending at (110, 70), so the bounds become 0 to 110 and 0 to 70.
            // The bounds start inverted so that the first point sets them.
            sorter.SortKiseki(Axis1, 1, decided, 0, 0, painters, ref minX, ref maxX, ref minY, ref maxY);
            Assert.Equal(2, painters.Count);
            Assert.Equal(new[] { 0d, 110d, 0d, 70d }, new[] { minX, maxX, minY, maxY });

            // Only axis 2 is given a millimetre unit, so the two axes' units differ and SortKiseki
            // refuses the trajectory.
            data.SetParaUnitData(PosiCommonFXV.SRCH_AXIS_NO.SRCH_AXIS2, PosiCommonFXV.UNIT_MM, 0);
            Assert.Throws<SimuSortExceptionFXV>(() => sorter.SortKiseki(Axis1, 1, decided, 0, 0, painters, ref minX, ref maxX, ref minY, ref maxY));
        }

        [Fact]
        public void AStepThatDipsBetweenTwoSpeedsDeceleratesToAPositiveTroughThenAccelerates()
        {
            // Entry and next speed 10, limit 100, acceleration time 2, deceleration time 1: a move
            // of 1.125 dips to 5, falling for 1 * 5 / 100 and rising for 2 * 5 / 100.
            object[] args = { 2.0, 1.0, 100.0, 10.0, 10.0, 1.125, 0.0, 0.0, 0.0 };
            // Invoke copies the three out arguments back into args: slot 6 is the rising time 0.1,
            // slot 7 the falling time 0.05 and slot 8 the trough speed 5. The distance checks out,
            // since each ramp averages 7.5: 7.5 * 0.05 + 7.5 * 0.1 = 1.125.
            Assert.True((bool)typeof(SimuHakeiCtrlFXV).GetMethod("CalcSpeedDec2AccAtS1AndS3",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(new SimuHakeiCtrlFXV(), args));
            Assert.Equal(0.1, (double)args[6], 9);
            Assert.Equal(0.05, (double)args[7], 9);
            Assert.Equal(5.0, (double)args[8], 9);
        }
    }
}
