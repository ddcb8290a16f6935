using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The positioning monitor (281) shows a bit field of a monitor word aligned to bit
    /// 0, and monitors a unit only when the slot at its start I/O reports its unit code.</summary>
    [Collection("UnitToolController")]
    public class PositioningMonitorTestTypeRTests
    {
        [Fact]
        public void ABitFieldOfAMonitorWordIsShownAlignedToBitZero()
        {
            PMConvert convert = new PMConvert();
            uint mask = convert.CreateBitMask(8, 15);                     // "Md.47(838:8b-15b)"
            Assert.Equal(0xFF00u, mask);
            Assert.Equal(0xABUL, convert.GetValueBitMask(0xABCD, mask));
            Assert.Equal(0x3UL, convert.GetValueBitMask(0xABCD, convert.CreateBitMask(2, 3)));
        }

        [Fact]
        public void TheUnitCheckPassesOnlyForTheCodeTheSlotReports()
        {
            UnitToolController controller = SensorCompTests.Controller(0x4C4F, 0x4C4F);
            PMMonitoringData data = new PMMonitoringData("RD75");
            Assert.True(data.CheckSysMonData(0x20, 0x4C4F));
            Assert.False(data.CheckSysMonData(0x20, 0x4C50));             // another unit code
            Assert.False(data.CheckSysMonData(0x30, 0x4C4F));             // no unit at that I/O
        }
    }
}
