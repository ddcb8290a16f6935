using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory;
using Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.Plugin;
using Xunit;
using WindowControlTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.Types;

namespace DeviceBufferMonitor.Tests
{
    public class MonitorWindowTests
    {
        static IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var d in FindAll<T>(c)) yield return d;
            }
        }

        // The Window menu's device/buffer memory monitor opens on the project's monitor pass with
        // its pane and grid, and a cell's device gets the word read for it from the top device read.
        [Fact]
        public void MonitorWindowShowsTheWordsReadFromTheTopDevice()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                var user = provider.CreateRoot("", dir, "User");
                var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo, "ColorFontInfo", user);
                // The monitor's font (function 7), as the user's colour/font settings hold it.
                colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 7, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "CultureInfo", user);
                var project = provider.CreateRoot("", dir, "Project");
                // The project's monitor data: its saved display type (copied to the window's pass at
                // open) and device name history.
                var monitor = (IDeviceBufferMonitor)provider.CreateElement(Types.DeviceBufferMonitor, "DeviceBufferMonitor", project);
                for (int pane = 0; pane < 2; pane++) monitor.SetDisplayType(pane, new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType16Bit, HexType = DisplayTypeData.HexType10 });
                monitor.SetDeviceNameHistory(0, new List<string> { "D200", "D300" });
                var pass = provider.CreateElement(WindowControlTypes.DevBuffMonitor, "DevBuffMonitor", project);

                using (var window = new DevBuffMonitorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    // DEVICE_MEMORY_HOLD keeps the window up that many seconds (for a screenshot).
                    int hold;
                    if (int.TryParse(Environment.GetEnvironmentVariable("DEVICE_MEMORY_HOLD"), out hold))
                    {
                        var until = DateTime.Now.AddSeconds(hold);
                        while (DateTime.Now < until)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                    }
                    Assert.True(window.IsHandleCreated);
                    Assert.NotNull(window.Pane);
                    // With the monitor's font in the settings the pane starts: its grid lays out the
                    // pass's display type (eight words a row) before a device is entered.
                    var grid = FindAll<OnlineGridControl>(window).First();
                    Assert.Equal("+0", grid[0, 1].Text);
                    // The device box offers the latest device of the saved history.
                    var box = (ComboBox)typeof(OnlineFilterControl).GetField("deviceNameCombo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(FindAll<OnlineFilterControl>(window).First());
                    Assert.Equal("D200", box.Text);
                    Assert.Equal("+7", grid[0, 8].Text);
                }
                using (var adapter = new OnlineDataAdapter(pass.Id))
                {
                    var top = adapter.GetDeviceSet("D100");
                    Assert.True(adapter.RegistrationValue(top, false, new List<uint> { 5, 6, 7 }, null, null));
                    var d101 = new DeviceMemoryData { Device = adapter.GetDeviceSet("D101"), MemSize = 1 };
                    Assert.True(adapter.GetValue(d101));
                    Assert.Equal(new ushort[] { 6 }, d101.MemData);
                    // A device past the words read gets none.
                    var d103 = new DeviceMemoryData { Device = adapter.GetDeviceSet("D103"), MemSize = 1 };
                    adapter.GetValue(d103);
                    Assert.Empty(d103.MemData);
                }
            }
        }

        // A device entered in the monitor's device box fills its rows: the device's range comes
        // from the project's device settings through the PLC format controller service.
        [Fact]
        public void EnteringADeviceFillsTheRowsFromIt()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                var user = provider.CreateRoot("", dir, "User");
                var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo, "ColorFontInfo", user);
                colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 7, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "CultureInfo", user);
                var project = provider.CreateRoot("", dir, "Project");
                provider.CreateElement(Types.Project, "Project", project);
                // The device settings: D 1024 points.
                var settings = (IParameterInfo)provider.CreateElement(Types.ParameterInfo, "DeviceSettings", project);
                var ranges = new CGCParam_IntermediateParam_DevRangeList();
                ranges.AddDevRange(new ST_PARAM_DEVRANGE { dwDevCode = 0x20, dwDevRangePoint = 1, dwDevRangePointUnit = 1024 });
                Assert.Equal(0u, settings.SetParameterData(NID.DevRangeList, ranges));
                var monitor = (IDeviceBufferMonitor)provider.CreateElement(Types.DeviceBufferMonitor, "DeviceBufferMonitor", project);
                for (int pane = 0; pane < 2; pane++) monitor.SetDisplayType(pane, new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType16Bit, HexType = DisplayTypeData.HexType10 });
                var pass = provider.CreateElement(WindowControlTypes.DevBuffMonitor, "DevBuffMonitor", project);

                using (var window = new DevBuffMonitorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    var filter = FindAll<OnlineFilterControl>(window).First();
                    string device = "D100";
                    Assert.True(filter.ApplyDeviceName(ref device));
                    Application.DoEvents();
                    Hold();
                    var grid = FindAll<OnlineGridControl>(window).First();
                    // Eight words a row over the 1024 points of D, aligned on the device entered
                    // (D4, D12, ... D1020: 127 rows under the header), and shown from its row.
                    Assert.Equal(128, grid.RowCount);
                    Assert.Equal("D100", grid[grid.TopRowIndex, 0].Text);
                    Assert.Equal("D108", grid[grid.TopRowIndex + 1, 0].Text);
                }
            }
        }

        // A 32-bit value of a device that starts at bit 8 of its word is read from that bit: the
        // words 0x1200, 0x5634, 0x0078 hold 0x78563412 from bit 8 on.
        [Fact]
        public void ThirtyTwoBitValueIsReadFromTheDevicesBitOffset()
        {
            var display = new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType32Bit, HexType = DisplayTypeData.HexType16 };
            var converter = new CellDeviceDataConverter { Mapper = new CellDeviceMapper(display) };
            var data = new DeviceMemoryData
            {
                Device = new DeviceSet(new DeviceCodeSet(0x0d, 0, 0), new DeviceNoSet(0, 9), 16),
                MemData = new List<ushort> { 0x1200, 0x5634, 0x0078 },
            };
            Assert.Equal("78563412", converter.MemoryDataToNumber(data));
        }

        // DEVICE_MEMORY_HOLD keeps the window up that many seconds (for a screenshot).
        static void Hold()
        {
            int hold;
            if (int.TryParse(Environment.GetEnvironmentVariable("DEVICE_MEMORY_HOLD"), out hold))
            {
                var until = DateTime.Now.AddSeconds(hold);
                while (DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
        }
    }
}
