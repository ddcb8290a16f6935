using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.ST.Plugin;
using Mileria.TextEditCtrl;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;

// The tests share the entity provider's "Project" root (one looks for a project, another makes
// one), so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace STEditor.Tests
{
    public class STEditorBodyTests
    {
        static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }

        const string Source = "IF X0 THEN\n  Y10 := TRUE;\nEND_IF;\n";

        /// <summary>
        /// Makes a project whose program MAIN has an ST body holding <see cref="Source"/>, with the
        /// user and system elements the native host makes before it opens an editor, opens the
        /// Window menu's ST window over it and hands the window to <paramref name="check"/>.
        /// </summary>
        static void WithWindowOverAnStBody(Action<STEditorProxy> check)
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement user = provider.CreateRoot("", dir, "User");
                provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                provider.CreateElement(UserTypes.CultureInfo, "CultureInfo", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "Mainframe", user);
                IElement sys = provider.CreateRoot("", dir, "SystemInfo");
                provider.CreateElement(SystemInfoTypes.MonitorStatus, "MonitorStatus", sys);
                provider.CreateElement(SystemInfoTypes.ZoomInfo, "ZoomInfo", sys);
                provider.CreateElement(SystemInfoTypes.WindowControl, "WindowControl", sys);
                provider.CreateElement(SystemInfoTypes.StatusBarInfo, "StatusBarInfo", sys);
                provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", sys);
                IElement project = provider.CreateRoot("", dir, "Project");
                var prj = provider.CreateElement(Types.Project, "Project", project);
                var options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                provider.CreateElement(OptionTypes.LabelOption, "Label", options);
                provider.CreateElement(OptionTypes.DeviceCommentOption, "DeviceComment", options);
                provider.CreateElement(OptionTypes.StOption, "St", options);
                provider.CreateElement(Types.ConvertData, "ConvertData", project);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection, "PartsSelection", project);
                provider.CreateElement(Types.GlobalLabelFolder, "Global Label", project);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Library.Types.UnitFB, "UnitFB", project);
                var pou = provider.CreateElement(Types.PrgPou, "MAIN", prj);
                provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                var body = (IStBody)provider.CreateElement(Types.StBody, "Body", pou);
                body.GetStStorage().SetProgramSource(Source);
                try
                {
                    using (var window = new STEditorProxy())
                    {
                        check(window);
                    }
                }
                finally
                {
                    body.GetStStorage().Close();
                    provider.DeleteElement(ref project);
                    provider.DeleteElement(ref user);
                    provider.DeleteElement(ref sys);
                }
            }
        }

        // The Window menu's ST window starts the editor over the open project's ST body and shows
        // the body's text.
        [Fact]
        public void OpensOverAnStBodyAndShowsItsText()
        {
            WithWindowOverAnStBody(window =>
            {
                Assert.True(window.Initialized);
                Assert.Equal(Source, Descendants(window).OfType<TextEditCtrl>().Single().Text);
            });
        }
    }
}
