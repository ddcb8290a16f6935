/*
 * Checks that the device label memory area controller, taken from the service bus, totals the
 * device points and the latched points over every device of a memory area. The totals are written
 * back into the area's own total fields rather than returned.
 */
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using Xunit;

namespace ControllersB.Tests
{
    public class DeviceLabelMemoryAreaControllerTests
    {
        [Fact]
        public void TotalDevicePointsAndLatchedPointsAreSummedOverTheArea()
        {
            IDeviceLabelMemoryAreaController controller;
            // ProvideService hands the controller back through the out argument, and its true
            // result shows the bus could supply one.
            Assert.True(new ServiceProvider().ProvideService(out controller));

            // Filled the way the parameter window's DeviceLabelMemoryAccessor fills it.
            var area = new CDeviceDataCollection();
            var d = new CDeviceData { DeviceCode = 0x9C };
            d.DevicePoint.Value = 8192;
            d.LatchDetailList.Value.Add(new CLatchDeviceData { LatchBeginDevicePoint = 0, LatchAttribute = true });
            d.LatchDetailList.Value[0].LatchDevicePoint.Value = 512;
            d.LatchDetailList.Value.Add(new CLatchDeviceData { LatchBeginDevicePoint = 512, LatchAttribute = false });
            d.LatchDetailList.Value[1].LatchDevicePoint.Value = 100;
            var w = new CDeviceData { DeviceCode = 0xA8 };
            w.DevicePoint.Value = 1024;
            area.DeviceDetailList.Add(d);
            area.DeviceDetailList.Add(w);

            // Expected totals: 8192 + 1024 = 9216 device points. The latch total is 512, not 612,
            // so only the latch entry with LatchAttribute true is counted.
            controller.CalcTotalDevicePointSize(area);

            Assert.Equal(9216ul, area.TotalDevicePointSize.Value);
            Assert.Equal(512ul, area.TotalLatchDevicePointSize.Value);
        }
    }
}
