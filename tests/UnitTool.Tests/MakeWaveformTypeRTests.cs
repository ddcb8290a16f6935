using System.Windows.Forms;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The R type waveform maker (093): the point dialog's controller builds a pattern's
    /// points from its breakpoints, and the waveform dialog's controller checks the channel settings.</summary>
    public class MakeWaveformTypeRTests
    {
        [Fact]
        public void APatternsPointsFollowItsBreakpointsAndTheirShapes()
        {
            MakeWaveformCommon.WaveInfEx empty = new MakeWaveformCommon.WaveInfEx();
            empty.wavePtnInfo.wfPtNo = 1;
            MakeWaveformPtDlgCtrl ctrl = new MakeWaveformPtDlgCtrl(empty, new ContextMenuStrip(), new ContextMenuStrip(), new ContextMenuStrip(), new MakeWaveformPtDlg(), 0x602B, 0);

            // A new pattern: 1000 points, flat, start (row 1) and end point (row 2); their x are fixed.
            Assert.Equal("1000", ctrl.WavePatternGetValue(3));
            Assert.False(ctrl.WaveDetailCanEdit(2, 2));
            Assert.True(ctrl.WaveDetailSetValue(2, 3, "999"));
            Assert.Equal(500, ctrl.GetWaveData().graphPoint.wavePointAry[500].yPos);

            // A breakpoint inserted halfway; a sine on the second half keeps its ends.
            ctrl.InsertLine(2);
            Assert.Equal("499", ctrl.WaveDetailGetValue(2, 2));
            Assert.True(ctrl.WaveDetailSetValue(3, 4, ctrl.GetWavePatternComboStr().Split('|')[5]));
            MakeWaveformCommon.WaveInfEx data = ctrl.GetWaveData();
            Assert.Equal(999, data.graphPoint.wavePointAry[999].yPos);
            Assert.NotEqual(749, data.graphPoint.wavePointAry[749].yPos);

            // The unipolar range lifts nothing above 0 but clamps negative values.
            Assert.True(ctrl.WaveDetailSetValue(1, 3, "-100"));
            ctrl.WavePatternSetValue(2, ctrl.GetDigitalValueRangeComboStr().Split('|')[0]);
            Assert.Equal(0, ctrl.GetWaveData().graphPoint.wavePointAry[0].yPos);
        }

        [Fact]
        public void TheWaveformNumberCellTakesOneRangeAndDigitsOnly()
        {
            MakeWaveformDlgCtrl ctrl = new MakeWaveformDlgCtrl();
            Assert.True(ctrl.Initialize());
            Assert.True(ctrl.IsNonSettingWFNo());

            // Row 1 (waveform No.): digits, one '-' and up to two ','; other rows digits and '-'.
            Assert.False(ctrl.IsIllegalInput(1, '-', "1"));
            Assert.True(ctrl.IsIllegalInput(1, '-', "1-2"));
            Assert.True(ctrl.IsIllegalInput(1, 'a', ""));
            Assert.True(ctrl.IsIllegalInput(3, ',', "1"));
            ctrl.ReleaseResource();
        }
    }
}
