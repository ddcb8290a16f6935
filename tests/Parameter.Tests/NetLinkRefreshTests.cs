using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The network link refresh parts editor (269): one refresh row of its grid.</summary>
    public class NetLinkRefreshTests
    {
        // A row read from the parameter shows the link device's start in its radix and, with the
        // points given, the end the points reach (start + points - 1).
        [Fact]
        public void Row_shows_the_link_side_end_its_start_and_points_reach()
        {
            var wndInfo = new ST_PARAM_WNDINFO_LINKREFRESH();
            wndInfo.Clear();
            wndInfo.stDevInfo.Add(new ST_PARAM_WNDINFO_DEVINFO { szDevName = "RWr", dwDevCode = 0x24, wRadix = 16 });
            var row = new NetLinkRefreshItemInfo(0, EventTransfer.Instance) { WndInfo = wndInfo, SettingType = 2 };
            var setting = new ST_PARAM_LINKREFLESH_SETTING { dwSendPoint = 32 };
            setting.stUnitDevice.ucDevCode = 0x24;
            setting.stUnitDevice.dwDevNo = 0x100;

            Assert.True(row.InitializeItem(setting, 1));

            var shown = new List<string>();
            for (int col = 1; col <= 4; col++)
            {
                string text = "";
                row.GetValueString(ref text, col);
                shown.Add(text);
            }
            Assert.Equal(new[] { "RWr", "32", "00100", "0011F" }, shown);
        }

        // A stored row whose link device the unit's window information does not list (an unused
        // row) reads with an empty device name.
        [Fact]
        public void Row_with_an_unlisted_link_device_reads_with_an_empty_name()
        {
            var wndInfo = new ST_PARAM_WNDINFO_LINKREFRESH();
            wndInfo.Clear();
            wndInfo.stDevInfo.Add(new ST_PARAM_WNDINFO_DEVINFO { szDevName = "RWr", dwDevCode = 0x24, wRadix = 16 });
            var row = new NetLinkRefreshItemInfo(0, EventTransfer.Instance) { WndInfo = wndInfo, SettingType = 2 };

            Assert.True(row.InitializeItem(new ST_PARAM_LINKREFLESH_SETTING(), 1));

            string text = null;
            row.GetValueString(ref text, 1);
            Assert.Equal("", text);
        }
    }
}
