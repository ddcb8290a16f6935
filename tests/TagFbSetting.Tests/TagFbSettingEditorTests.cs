using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Plugin;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TagFbTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types;

namespace TagFbSetting.Tests
{
    public class TagFbSettingEditorTests
    {
        // The tag FB setting editor lists the rows its controller hands it, one tag a row, and
        // gives each row up to the maximum tag count the ZR address of its tag data (the option's
        // head point: row 1 at head + 3000, 130 words a row); rows past the maximum get none.
        [Fact]
        public void EditorListsTheTagsWithTheirZrAddresses()
        {
            using (var form = new Form { Width = 1000, Height = 500 })
            using (var view = new FormViewControl { Dock = DockStyle.Fill })
            {
                var controller = new Controller();
                form.Controls.Add(view);
                Assert.True(view.InitializeEditor(controller));
                form.Show();
                var grid = Find<SettingGridControl>(view);
                controller.Editor.RequestUpdateMaxTagFB(4);
                controller.Editor.RequestUpdateHeadPointFileRegisterZR(10000);
                controller.Editor.RequestUpdateData(new List<TagFbExtendRowModel>
                {
                    Row(1, "TIC01", "PID_LOOP"),
                    Row(3, "FIC02", "PID_LOOP"),
                });
                Application.DoEvents();
                Shot(form);

                Assert.Equal("TIC01", grid[1, 1]);
                Assert.Equal("PID_LOOP", grid[1, 2]);
                Assert.Equal("ZR13000", grid[1, 7]);
                Assert.Equal("FIC02", grid[3, 1]);
                Assert.Equal("ZR13260", grid[3, 7]);
                Assert.Equal(string.Empty, grid[5, 7] ?? string.Empty);
                view.FinalizeEditor();
            }
        }

        // Over a project with a tag FB setting the Window menu's window starts the editor on it,
        // the grid's cursor on row 1 (the first row below the header), with no message box.
        [Fact]
        public void WindowStartsTheEditorOverAProject()
        {
            IElement setting;
            using (var provider = new EntityProvider())
            {
                // A project holds its option folder with the common option, its global label,
                // structure and FB/FUN folders, and the tag FB setting.
                IElement project = provider.CreateRoot("", System.IO.Path.GetTempPath(), "Project");
                provider.CreateElement(ProjectTypes.GlobalLabelFolder, "Global Label", project);
                provider.CreateElement(ProjectTypes.StructureFolder, "Structured Data Types", project);
                provider.CreateElement(ProjectTypes.FbFunFolder, "FB/FUN", project);
                IElement options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                setting = provider.CreateElement(TagFbTypes.TagFbSetting, "TagFbSetting", project);
                // The setting keeps its grid's column widths (none saved yet).
                ((ITagFbSetting)setting).SetTagFbGridProperty(new TagFbGridPropertyModel());
            }
            string message = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A message box the editor shows instead of starting is read and closed.
                foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    message = open.Text;
                    open.Close();
                }
            };
            timer.Start();
            using (var window = new TagFbSettingEditorProxy())
            {
                timer.Stop();
                Assert.Null(message);
                Assert.True(window.Initialized);
                window.Show();
                Application.DoEvents();
                Shot(window);
                var grid = Find<SettingGridControl>(window);
                Assert.Equal(1, grid.Row);
            }
            using (var provider = new EntityProvider())
            {
                // The setting goes again, so the window opens empty for the other tests.
                provider.DeleteElement(ref setting);
            }
        }

        // Enter on a cell that is not being edited moves the cursor one column right, once.
        [Fact]
        public void EnterMovesTheCursorOneColumnRight()
        {
            using (var form = new Form { Width = 1000, Height = 500 })
            using (var view = new FormViewControl { Dock = DockStyle.Fill })
            {
                var controller = new Controller();
                form.Controls.Add(view);
                Assert.True(view.InitializeEditor(controller));
                form.Show();
                var grid = Find<SettingGridControl>(view);
                controller.Editor.RequestUpdateMaxTagFB(4);
                controller.Editor.RequestUpdateData(new List<TagFbExtendRowModel> { Row(1, "TIC01", "PID_LOOP") });
                Application.DoEvents();
                grid.Select(1, 1);
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(Control).GetMethod("OnKeyDown", flags).Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
                typeof(Control).GetMethod("OnKeyPress", flags).Invoke(grid, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal(1, grid.Row);
                Assert.Equal(2, grid.Col);
                view.FinalizeEditor();
            }
        }

        // The Window menu's window opens empty when no project with a tag FB setting is open.
        [Fact]
        public void WindowStaysEmptyWithNoProjectOpen()
        {
            using (var window = new TagFbSettingEditorProxy())
            {
                Assert.False(window.Initialized);
                Assert.Empty(window.Controls);
            }
        }

        // Two rows that differ in their comment only, which Equals has equal, are one key.
        [Fact]
        public void RowsDifferingInCommentOnlyAreOneKey()
        {
            var rows = new HashSet<TagFbRowModel> { new TagFbRowModel(1) { TagName = "TIC01", Comment = "a" } };
            Assert.False(rows.Add(new TagFbRowModel(1) { TagName = "TIC01", Comment = "b" }));
        }

        private static TagFbExtendRowModel Row(uint no, string tag, string fb)
        {
            // The editor's rows are made by its controller (internal constructor).
            return (TagFbExtendRowModel)Activator.CreateInstance(typeof(TagFbExtendRowModel), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new object[] { new TagFbRowModel(no) { TagName = tag, TagFb = fb }, 10000 }, null);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// TAGFB_HOLD keeps the window up that many seconds, TAGFB_SHOT names a PNG file the window is
        /// drawn into (for a screenshot).
        /// </summary>
        private static void Shot(Form window)
        {
            int hold;
            if (int.TryParse(Environment.GetEnvironmentVariable("TAGFB_HOLD"), out hold))
            {
                var until = DateTime.Now.AddSeconds(hold);
                while (DateTime.Now < until)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
            string shot = Environment.GetEnvironmentVariable("TAGFB_SHOT");
            if (!string.IsNullOrEmpty(shot))
            {
                using (var bmp = new System.Drawing.Bitmap(window.Width, window.Height))
                {
                    window.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    bmp.Save(shot, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }

        /// <summary>The controller side the view talks to; it records nothing the test reads.</summary>
        private class Controller : ITagFbMainController
        {
            public IFormViewAccessor Editor { get; set; }
            public void RequestEditorUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList) { }
            public void RequestEditorTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList) { }
            public void RequestEditorChangeFocus(TagFbExtendRowModel tagFbExtendRow) { }
            public void RequestEditorLostFocus() { }
            public void RequestEditorShowOptionDialog() { }
            public void RequestEditorShowPerformanceSettingDialog() { }
            public void RequestEditorMaxTagButtonStatus() { }
            public void RequestEditorCheckButtonStatus() { }
            public void RequestEditorApplyButtonStatus() { }
            public void RequestEditorApplicationSettingButtonStatus() { }
            public void RequestEditorCheck(List<TagFbExtendRowModel> tagFbExtendRowList) { }
            public void RequestEditorApply(List<TagFbExtendRowModel> tagFbExtendRowList) { }
            public void RequestEditorUpdateTagFbGridProperty(TagFbGridPropertyModel tagFbGridPropertyModel) { }
            public void RequestEditorShowContextMenu(object sender, ContextMenuEventArgs e) { }
            public void RequestEditorShowTypeSelectDialog() { }
        }
    }
}
