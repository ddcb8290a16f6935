using System;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Device.Memory.Plugin;
using Xunit;

namespace DeviceMemory.Tests
{
    public class EditorWindowTests
    {
        // The Window menu's device memory editor opens on the project's device memory data.
        [Fact]
        public void EditorWindowOpensOnTheProjectsDeviceMemory()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                // The user settings root the suite's start creates, and a project with device memory.
                var user = provider.CreateRoot("", dir, "User");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo, "ColorFontInfo", user);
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
                }
            }
        }
    }
}
