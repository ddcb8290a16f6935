using System;
using System.Reflection;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Xunit;

namespace PVDParameter.Tests
{
    // 286's PVDCommDeviceController turns a TIME cell's text into the milliseconds it writes to
    // (and compares with) the controller.
    public class PVDCommDeviceControllerTests
    {
        [Fact]
        public void TimeTextWithTheTimePrefixGivesItsMilliseconds()
        {
            var controller = new PVDCommDeviceController(null);
            MethodInfo convert = typeof(PVDCommDeviceController).GetMethod("_convTextToTime", BindingFlags.NonPublic | BindingFlags.Instance);
            object[] args = { "T#1m30s", 0UL };

            Assert.Equal(ReturnCode.Succeed, convert.Invoke(controller, args));
            Assert.Equal(90000UL, args[1]);
        }
    }
}
