using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.UnDefineLabel;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.ST.Plugin;
using Mileria.TextEditCtrl;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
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

        // Lamp is no label of the program nor a global one.
        const string Source = "IF X0 THEN\n  Lamp := TRUE;\nEND_IF;\n";

        /// <summary>
        /// Makes a project whose program MAIN has an ST body holding <see cref="Source"/>, opens the
        /// Window menu's ST window over it and hands the window to <paramref name="check"/>.
        /// </summary>
        static void WithWindowOverAnStBody(Action<STEditorProxy> check)
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                // The elements the native host makes before it opens an editor: the user
                // colour/font, mainframe and undefined-label dialog settings, the system monitor
                // status, zoom, window control, status bar and system status, the project's options, convert
                // data, parts selection, comment setting, tree bridge and folders, the unit FB
                // library, and the program's local labels.
                IElement user = provider.CreateRoot("", dir, "User");
                provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "Mainframe", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.UnDefineLabelSetDlg, "UnDefineLabelSetDlg", user);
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
                provider.CreateElement(OptionTypes.StOption, "St", options);
                provider.CreateElement(Types.ConvertData, "ConvertData", project);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection, "PartsSelection", project);
                provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
                provider.CreateElement(TreeTypes.ProjectAndTreeViewBridge, "Bridge", project);
                provider.CreateElement(TreeTypes.GlobalLabelFolder, "Global Label", project);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Library.Types.UnitFB, "UnitFB", project);
                var pou = provider.CreateElement(Types.PrgPou, "MAIN", prj);
                ((ILabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", pou)).LabelType = (int)Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE.LOCAL;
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

        // Registering the label under the caret opens the undefined-label dialog (318) on it, with
        // the program's local labels as the first place to register it in.
        [Fact]
        public void RegisteringAnUndefinedLabelOpensTheUndefinedLabelDialog()
        {
            WithWindowOverAnStBody(window =>
            {
                Assert.True(window.Initialized);
                Descendants(window).OfType<TextEditCtrl>().Single().MoveCaret(1, 3, ViewColumn.Left);
                UnDefinedLabelSetDlg seen = null;
                string name = null;
                string[] destinations = null;
                var others = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    // The dialog is modal: the timer reads it and closes it (and any other form
                    // that opens, so that no message box stays open).
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != window).ToArray())
                        {
                            var dialog = form as UnDefinedLabelSetDlg;
                            if (dialog != null && seen == null)
                            {
                                seen = dialog;
                                name = dialog.GetUndefinedLabelName;
                                destinations = ((ComboBox)dialog.Controls.Find("m_LabelDataSelectionComboBox", true)[0]).Items.Cast<string>().ToArray();
                            }
                            else if (dialog == null)
                            {
                                others.Add(form.Text);
                            }
                            form.DialogResult = DialogResult.Cancel;
                            form.Close();
                        }
                    };
                    timer.Start();
                    window.Editor.RegisterLabel();
                    timer.Stop();
                }
                Assert.NotNull(seen);
                Assert.Empty(others);
                Assert.Equal("Lamp", name);
                Assert.EndsWith("(MAIN)", destinations[0]);
            });
        }
    }
}
