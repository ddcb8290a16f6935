using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The intelligent parameter window's special-tool access: the tool module is loaded from the
    /// tools folder by its class name, shown modally with the input lists, and its output read back.
    /// </summary>
    public class ToolAccessTests
    {
        private const string ToolAssembly = "Mileria.GXW3.WorkWindow.Parameter.MCodeCommentEditorFXV.dll";

        /// <summary>A tools folder holding the built M-code comment editor under the given file name.</summary>
        private static string ToolsFolder(string fileName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolAssembly), Path.Combine(dir, fileName + ".dll"));
            return dir;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Runs the action on each form that opens while the call runs (a modal dialog or message box).</summary>
        private static List<string> WhileOpen(Action call, Action<Form> onForm)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(FormsOpen()))
                    {
                        timer.Stop();
                        seen.Add(f.Text);
                        onForm(f);
                    }
                    timer.Start();
                };
                timer.Start();
                call();
            }
            return seen;
        }

        private static IEnumerable<Form> FormsOpen()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Visible) yield return f;
            }
        }

        [Fact]
        public void OpensTheToolWithTheInputAndReadsItsOutput()
        {
            ToolAccess access = new ToolAccess();
            Assert.True(access.ConnectModule("MCodeCommentEditorFXV", ToolsFolder("MCodeCommentEditorFXV")));

            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>
            {
                { "P_TOPXY", new List<string> { "0010" } },
                { "UnitName", new List<string> { "FX5-40SSC" } },
                { "MCode", new List<string> { "1", "2" } },
                { "MCodeComment", new List<string> { "clamp", "release" } },
            };
            bool shown = false;
            WhileOpen(() => shown = access.OpenDialog(input), dlg =>
            {
                C1FlexGrid grid = Field<C1FlexGrid>(dlg, "mainGrid");
                grid[3, 1] = "7";
                grid[3, 2] = "drill";
                Field<Button>(dlg, "okButton").PerformClick();
            });

            Assert.True(shown);
            Dictionary<string, List<string>> output = access.GetOutputData();
            Assert.Equal(new[] { "1", "2", "7" }, output["MCode"].GetRange(0, 3).ToArray());
            Assert.Equal(new[] { "clamp", "release", "drill" }, output["MCodeComment"].GetRange(0, 3).ToArray());
        }

        [Fact]
        public void AToolThatCannotBeHadGivesFalseOrAnEmptyOutput()
        {
            // A module file named otherwise than its tool class loads, but no tool is made: no message.
            ToolAccess access = new ToolAccess();
            List<string> messages = WhileOpen(() => Assert.False(access.ConnectModule("OtherTool", ToolsFolder("OtherTool"))), f => f.Close());
            Assert.Empty(messages);

            // No module file: the user is told once.
            messages = WhileOpen(() => Assert.False(access.ConnectModule("MCodeCommentEditorFXV", ToolsFolder("Elsewhere"))), f => f.Close());
            Assert.Single(messages);

            // Nothing connected: opening fails with the message, the output is empty, not null.
            messages = WhileOpen(() => Assert.False(access.OpenDialog(new Dictionary<string, List<string>>())), f => f.Close());
            Assert.Single(messages);
            Dictionary<string, List<string>> output = null;
            messages = WhileOpen(() => output = access.GetOutputData(), f => f.Close());
            Assert.Single(messages);
            Assert.NotNull(output);
            Assert.Empty(output);
        }
    }
}
