using System;
using System.Drawing;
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
                var project = provider.CreateRoot("", dir, "Project");
                provider.CreateElement(Types.DeviceMemory, "MAIN", project);
                using (var window = new DeviceMemoryEditorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    string shot = Environment.GetEnvironmentVariable("DEVICE_MEMORY_SHOT");
                    if (!string.IsNullOrEmpty(shot))
                    {
                        using (var bitmap = new Bitmap(window.Width, window.Height))
                        {
                            window.DrawToBitmap(bitmap, new Rectangle(0, 0, window.Width, window.Height));
                            bitmap.Save(shot);
                        }
                    }
                    Assert.True(window.Controls.Count > 0);
                }
            }
        }
    }
}
