using System;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.WorkWindow.Device.Comment.Plugin;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace DeviceComment.Tests
{
    public class EditorWindowTests
    {
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                var found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        // Types the text as the keyboard does, key by key into the focused control: the grid, or the
        // current cell's edit box once editing has begun ('\r' is the Enter key).
        static void Type(Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridControl grid, string text)
        {
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            foreach (char ch in text)
            {
                Control target = grid.CurrentCell.IsEditing ? grid.CurrentCell.Renderer.Control : grid;
                var keys = new[] { Message.Create(target.Handle, 0x0100, (IntPtr)(ch == '\r' ? (int)Keys.Return : char.ToUpperInvariant(ch)), IntPtr.Zero), Message.Create(target.Handle, 0x0102, (IntPtr)ch, IntPtr.Zero) };
                for (int i = 0; i < keys.Length; i++)
                {
                    if (!target.PreProcessMessage(ref keys[i])) wndProc.Invoke(target, new object[] { keys[i] });
                }
                Application.DoEvents();
            }
        }

        // The user settings root the suite's start creates, and a project with device comments;
        // gives the project's device comment element.
        static Mileria.GXW3.Entity.Managed.Framework.IElement CreateProject(EntityProvider provider)
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var user = provider.CreateRoot("", dir, "User");
            var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo, "ColorFontInfo", user);
            // The editor's font (function 6), as the user's colour/font settings hold it.
            colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 6, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Types.CultureInfo, "CultureInfo", user);
            var project = provider.CreateRoot("", dir, "Project");
            // The comments' multi-comment setting and the option folder's common and device comment options.
            provider.CreateElement(ProjectTypes.MultiCommentSetting, "MultiCommentSetting", project);
            var options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
            provider.CreateElement(OptionTypes.CommonOption, "Common", options);
            // The longest comment the editor keeps, as a new project's option holds it.
            var commentOption = provider.CreateElement(OptionTypes.DeviceCommentOption, "DeviceComment", options);
            Mileria.GXW3.Entity.Native.Database.SetValue(Mileria.GXW3.Entity.Native.Database.Get(commentOption.Id), "MaxDevCmntLength", 1024);
            return provider.CreateElement(ProjectTypes.DeviceComment, "COMMENT", project);
        }

        // The Window menu's device comment editor opens on the project's device comment data and
        // shows its device rows, and the adapter it edits through puts a copied device on the clipboard as the common record.
        [Fact]
        public void EditorWindowOpensOnTheProjectsDeviceComment()
        {
            using (var provider = new EntityProvider())
            {
                var comment = CreateProject(provider);
                using (var window = new DeviceCommentEditorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    // With the editor's font in the settings it starts and fills its rows from the
                    // device list: the first device X0 and the next one, an uncommented cell empty.
                    Assert.True(window.Initialized);
                    var grid = Find<Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridControl>(window);
                    Assert.True(grid.RowCount > 1);
                    Assert.Equal("X0", grid[1, 2].Text);
                    Assert.Equal("X1", grid[2, 2].Text);
                    Assert.Equal(string.Empty, grid[1, 3].Text);
                    // DEVICE_COMMENT_HOLD keeps the window up that many seconds (for a screenshot).
                    int hold;
                    if (int.TryParse(Environment.GetEnvironmentVariable("DEVICE_COMMENT_HOLD"), out hold))
                    {
                        var until = DateTime.Now.AddSeconds(hold);
                        while (DateTime.Now < until)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                    }
                    // DEVICE_COMMENT_SHOT names a PNG file the window is drawn into (for a screenshot).
                    string shot = Environment.GetEnvironmentVariable("DEVICE_COMMENT_SHOT");
                    if (!string.IsNullOrEmpty(shot))
                    {
                        using (var bmp = new System.Drawing.Bitmap(window.Width, window.Height))
                        {
                            window.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                            bmp.Save(shot, System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                    // A single device copied goes on the clipboard data as the common record (its
                    // header and the device's element id record); several devices put nothing.
                    var adapter = new Mileria.GXW3.WorkWindow.Device.Comment.Editor.DataAdapter(comment.Id);
                    var one = new DataObject();
                    adapter.CreateCommonClipboardFormat(new System.Collections.Generic.List<string> { "D100" }, one);
                    var bytes = ((MemoryStream)one.GetData(DataTypeName.Base)).ToArray();
                    Assert.Equal(ProjectTypes.DeviceComment, BitConverter.ToUInt32(bytes, 8));
                    Assert.Equal(1u, BitConverter.ToUInt32(bytes, 16));
                    Assert.Contains("D100", System.Text.Encoding.Unicode.GetString(bytes, 20, bytes.Length - 20));
                    var two = new DataObject();
                    adapter.CreateCommonClipboardFormat(new System.Collections.Generic.List<string> { "D100", "D101" }, two);
                    Assert.False(two.GetDataPresent(DataTypeName.Base));
                    adapter.Dispose();
                }
            }
        }

        // A comment typed on X0's comment cell, as a user types it (the keys go to the grid, Enter
        // ends the edit), is stored in the project's device comment data, and the cell shows it.
        [Fact]
        public void ACommentTypedOnACellIsStoredInTheDeviceCommentData()
        {
            using (var provider = new EntityProvider())
            {
                var comment = CreateProject(provider);
                using (var window = new DeviceCommentEditorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    var grid = Find<Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridControl>(window);
                    grid.Focus();
                    grid.CurrentCell.MoveTo(1, 3);
                    Type(grid, "Start switch\r");
                    Application.DoEvents();
                    Assert.False(grid.CurrentCell.IsEditing);
                    var data = grid.CreateCommentData(1, 3);
                    var adapter = new Mileria.GXW3.WorkWindow.Device.Comment.Editor.DataAdapter(comment.Id);
                    Assert.True(adapter.GetValue(data));
                    Assert.Equal("Start switch", data.CmtData);
                    Assert.Equal("Start switch", grid[1, 3].Text);
                    adapter.Dispose();
                }
            }
        }

        // A quoted multi-line cell longer than the comment limit (1024) is pasted as its unquoted
        // text cut to the limit.
        [Fact]
        public void AQuotedMultiLineCellOverTheLimitIsPastedWithoutItsQuotes()
        {
            using (var provider = new EntityProvider())
            {
                CreateProject(provider);
                using (var window = new DeviceCommentEditorProxy())
                {
                    window.Show();
                    Application.DoEvents();
                    var grid = Find<Mileria.GXW3.WorkWindow.Device.Comment.Editor.CommentGridControl>(window);
                    string text = "Line 1\n" + new string('b', 1100);
                    var trim = grid.GetType().GetMethod("TrimPasteData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    Assert.Equal(text.Substring(0, 1024), trim.Invoke(grid, new object[] { "\"" + text + "\"" }));
                }
            }
        }
    }
}
