using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.DevMemRangeRWDialog.Managed;
using Mileria.GXW3.Entity.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 032: the device memory range read/write dialog is titled for reading or writing and starts
    // from the data name it is given; with only the global range allowed no program file can be
    // picked. (The project's program file elements need the entity classes of 258, not built.)
    public class DevMemRangeRWTests
    {
        [Fact]
        public void TitleFollowsTheDirectionAndGlobalOnlyLocksTheProgramFile()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");

                using (var dialog = new DevMemRangeRWDialog())
                {
                    Assert.True(dialog.InitializeSetting(0, true, false, true, false, "DATA"));
                    var names = (ComboBox)dialog.Controls.Find("ProgramFileNameComboBox", true)[0];
                    Assert.Empty(names.Items);
                    Assert.Equal("DATA", names.Text);
                    Assert.False(names.Enabled);
                    Assert.Equal("2000001", dialog.Text);
                }
                using (var dialog = new DevMemRangeRWDialog())
                {
                    dialog.InitializeSetting(0, true, false, false, false, "DATA");
                    Assert.Equal("2000002", dialog.Text);
                }
            }
        }
    }
}
