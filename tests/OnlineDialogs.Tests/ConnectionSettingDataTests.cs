using Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 090: the connection setting compares the project's system with the controller's, slot by
    // slot, folding each series' variant unit codes onto one code.
    public class ConnectionSettingDataTests
    {
        static SystemInfo System(byte series, params ushort[] codes)
        {
            var s = new SystemInfo();
            for (int i = 0; i < codes.Length; i++)
            {
                s.Unit[i].Series = series;
                s.Unit[i].Code = codes[i];
            }
            return s;
        }

        [Fact]
        public void VariantCodesOfOneFamilyMatchAtTheSameSlot()
        {
            Assert.True(System(0, 0x4860, 0x0010).Equals(System(0, 0x4861, 0x0010)));
            Assert.False(System(0, 0x4860, 0x0010).Equals(System(0, 0x0010, 0x4860)));
        }

        [Fact]
        public void OtherSeriesOrMixedSeriesNeverMatch()
        {
            Assert.False(System(7, 0x4860).Equals(System(7, 0x4860)));
            Assert.False(System(0, 0x4860).Equals(System(1, 0x4860)));
        }
    }
}
