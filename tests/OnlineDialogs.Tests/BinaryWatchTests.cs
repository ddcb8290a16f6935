using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch;
using Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 010: the binary watch turns each label the project registered into the words it watches
    // (a bit takes a whole word, a string 8 bits a character or 16 on device type 10, a bit array
    // one word a device); with no project element to read it lists nothing and says so.
    public class BinaryWatchTests
    {
        static LabelInfo Convert(int naviType, int deviceType, int strSize, int incCnt)
        {
            var control = new BinaryWatchControl();
            control.Initialize();
            var info = new BinaryWatchInfo { strDataName = "L1", iDNaviType = naviType, iDeviceType = deviceType, lStrSize = strSize, lDeviceIncCnt = incCnt };
            var label = new LabelInfo();
            control.ConvertEntityLabelInfoList(info, ref label);
            return label;
        }

        [Fact]
        public void LabelsBecomeTheWordsTheyCover()
        {
            SuiteRegistry.Ensure();
            LabelInfo bit = Convert((int)MonitorDataType.Bit, 0, 0, 1);
            Assert.Equal(new[] { 16, 1 }, new[] { bit.BitCount, bit.WordCount });
            Assert.True(bit.IsBitIndex);

            LabelInfo text = Convert((int)MonitorDataType.String, 0, 5, 1);
            Assert.Equal(new[] { 40, 3 }, new[] { text.BitCount, text.WordCount });
            Assert.False(text.IsBitIndex);
            Assert.Equal(80, Convert((int)MonitorDataType.String, 10, 5, 1).BitCount);
            Assert.Equal(new[] { 48, 3 }, new[] { Convert((int)MonitorDataType.BitArray, 0, 0, 3).BitCount, Convert((int)MonitorDataType.BitArray, 0, 0, 3).WordCount });
        }

        [Fact]
        public void WithoutTheProjectsBinaryWatchElementNothingIsListed()
        {
            SuiteRegistry.Ensure();
            var control = new BinaryWatchControl();
            control.Initialize();
            var labels = new List<LabelInfo> { new LabelInfo() };
            Assert.False(control.GetEntityLabelInfoList(ref labels));
            Assert.Empty(labels);
        }
    }
}
