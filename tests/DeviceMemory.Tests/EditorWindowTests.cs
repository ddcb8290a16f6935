using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
using Mileria.GXW3.WorkWindow.Device.Memory.Plugin;
using Xunit;

namespace DeviceMemory.Tests
{
    public class EditorWindowTests
    {
        static System.Collections.Generic.IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var d in FindAll<T>(c)) yield return d;
            }
        }

        // The Window menu's device memory editor opens on the project's device memory data and
        // shows its rows.
        [Fact]
        public void EditorWindowOpensOnTheProjectsDeviceMemory()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                // The user settings root the suite's start creates, and a project with device memory.
                var user = provider.CreateRoot("", dir, "User");
                var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo, "ColorFontInfo", user);
                // The editor's font (function 7), as the user's colour/font settings hold it.
                colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 7, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "CultureInfo", user);
                var project = provider.CreateRoot("", dir, "Project");
                var memory = (IDeviceMemoryEditor)provider.CreateElement(Types.DeviceMemory, "MAIN", project);
                for (int pane = 0; pane < 2; pane++)
                {
                    memory.SetDisplayType(pane, new DisplayTypeData { DispType = DisplayTypeData.DispTypeWord, DataType = DisplayTypeData.DataType16Bit, HexType = DisplayTypeData.HexType10 });
                }
                using (var window = new DeviceMemoryEditorProxy())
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
                    // The form view built its panes (grid and device filter) for the data.
                    Assert.NotEmpty(window.Controls[0].Controls);
                    // With the editor's font in the settings its grid fills its rows: eight words a
                    // row from D0, each word read from the device memory (never written: 0).
                    var grid = FindAll<MemoryGridControl>(window).First();
                    Assert.True(grid.RowCount > 1);
                    Assert.Equal("D0", grid[1, 0].Text);
                    Assert.Equal("D8", grid[2, 0].Text);
                    Assert.Equal("0", grid[1, 1].Text);
                }
            }
        }
    }
}
