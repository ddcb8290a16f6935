using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;

namespace LadderEditor.Tests
{
    public class LadderEditorBodyTests
    {
        static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }

        [Fact]
        public void OpensOverAnFbBodyWithARowPerBlock()
        {
            // The project, user and system elements the native host makes before it opens an
            // editor: options, comment and label folders, the tree bridge, colour/font, monitor
            // status, zoom and window control.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement user = provider.CreateRoot("", dir, "User");
                var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 1, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
                provider.CreateElement(UserTypes.CultureInfo, "CultureInfo", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "Mainframe", user);
                IElement sys = provider.CreateRoot("", dir, "SystemInfo");
                provider.CreateElement(SystemInfoTypes.MonitorStatus, "MonitorStatus", sys);
                provider.CreateElement(SystemInfoTypes.ZoomInfo, "ZoomInfo", sys);
                provider.CreateElement(SystemInfoTypes.WindowControl, "WindowControl", sys);
                IElement project = provider.CreateRoot("", dir, "Project");
                var prj = provider.CreateElement(Types.Project, "Project", project);
                var options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption)provider.CreateElement(OptionTypes.LadderOption, "Ladder", options))["ActiveCircuitEditMode"] = true;
                provider.CreateElement(OptionTypes.LabelOption, "Label", options);
                provider.CreateElement(OptionTypes.DeviceCommentOption, "DeviceComment", options);
                provider.CreateElement(OptionTypes.Option, "St", options);
                provider.CreateElement(OptionTypes.Option, "Sfc", options);
                provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
                provider.CreateElement(Types.DeviceCommentDataFolder, "Device Comment", project);
                provider.CreateElement(Types.GlobalLabelFolder, "Global Label", project);
                provider.CreateElement(Types.FbFunFolder, "FB/FUN", project);
                var pou = provider.CreateElement(Types.FbPou, "FB1", prj);
                provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                var body = (ILdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                body.InitializeLadderStorage();
                var bridge = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)provider.CreateElement(TreeTypes.ProjectAndTreeViewBridge, "Bridge", project);
                bridge.AddElements(body.Id, provider.CreateElement(TreeTypes.LdBody, "Body", project).Id);

                // The body's seeded circuit, another circuit and the END block.
                body.Open();
                var seeded = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Single();
                body.InsertBlock(seeded.Id, new GuidId(), (int)BlockType.END, true, true, -1, -1, false);
                body.InsertBlock(seeded.Id, new GuidId(), (int)BlockType.CIRCUIT, true, true, -1, -1, false);
                body.Commit();
                body.Close();

                try
                {
                    var control = new LDEditorControl();
                    control.IntializeEditor(body.Id, true);
                    Assert.Equal(3, Descendants(control).OfType<LDEditorGridControl>().First().RowCount);
                }
                finally
                {
                    provider.DeleteElement(ref project);
                    provider.DeleteElement(ref user);
                    provider.DeleteElement(ref sys);
                }
            }
        }
    }
}
