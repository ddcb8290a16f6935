using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Xunit;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The condition data editor (024), opened through the parameter window's tool access: the ten
    /// condition entries are shown, a row is edited in its edit dialog, and all ten come back.
    /// </summary>
    public class ConditionDataEditorTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static ToolAccess Connected()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mileria.GXW3.WorkWindow.Parameter.ConditionDataEditorFXV.dll"), Path.Combine(dir, "ConditionDataEditorFXV.dll"));
            ToolAccess access = new ToolAccess();
            Assert.True(access.ConnectModule("ConditionDataEditorFXV", dir));
            return access;
        }

        /// <summary>Entry 1 an SM condition (target 5, operation 16, value 3), entries 2 to 10 empty; axis 1 active.</summary>
        private static Dictionary<string, List<string>> Input()
        {
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
            input.Add("IN1", new List<string> { "5", "16", "0", "3", "0" });
            for (int i = 2; i <= 10; i++) input.Add("IN" + i, new List<string>());
            input.Add("IN11", new List<string> { "U0" });
            input.Add("IN12", new List<string> { "FX5-SF" });
            input.Add("IN13", new List<string> { "1" });
            input.Add("IN14", new List<string> { "1" });
            return input;
        }

        private static Form Shown(string typeName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Visible && f.GetType().Name == typeName) return f;
            }
            return null;
        }

        [Fact]
        public void EditsARowInItsDialogAndReturnsAllTenEntries()
        {
            ToolAccess access = Connected();
            string errorStyle = null;
            bool editAsked = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form edit = Shown("ConditionDataEditDialogFXV");
                if (edit != null)
                {
                    // First operation (D = D), first item (target 1): address 100, value 5.
                    Field<ComboBox>(edit, "opeCombo").SelectedIndex = 0;
                    Field<ComboBox>(edit, "itemCombo").SelectedIndex = 0;
                    TextBox[] boxes = Field<TextBox[]>(edit, "paramBoxes");
                    boxes[0].Text = "100";
                    boxes[1].Text = "5";
                    Field<Button>(edit, "okButton").PerformClick();
                    return;
                }
                Form editor = Shown("ConditionDataEditorFXV");
                if (editor == null) return;
                C1FlexGrid grid = Field<C1FlexGrid>(editor, "mainGrid");
                if (!editAsked)
                {
                    editAsked = true;
                    // The SM entry's item is one the active axis 1 cannot take: shown in the error style.
                    CellStyle style = grid.GetCellStyle(1, 2);
                    errorStyle = style == null ? null : style.Name;
                    grid.Row = 2;
                    // Posted, so that this tick returns and the timer runs on in the edit dialog's loop.
                    editor.BeginInvoke((Action)(() => Field<Button>(editor, "editButton").PerformClick()));
                    return;
                }
                if (grid[2, 1] == null || (string)grid[2, 1] == "") return;
                timer.Stop();
                Field<Button>(editor, "closeButton").PerformClick();
            };
            timer.Start();
            Assert.True(access.OpenDialog(Input()));
            timer.Dispose();

            Assert.Equal("ErrorLeftAlign", errorStyle);
            Dictionary<string, List<string>> output = access.GetOutputData();
            Assert.Equal(new[] { "5", "16", "0", "3", "0" }, output["IN1"].ToArray());
            Assert.Equal(new[] { "1", "1", "100", "5", "0" }, output["IN2"].ToArray());
            Assert.Equal(new[] { "", "", "", "", "" }, output["IN3"].ToArray());
        }

        /// <summary>The entries under the second key set (Prm1 to Prm10, TOPXY, UnitName, Prm11, ActivateAxis) are read; an entry of one item counts as empty.</summary>
        [Fact]
        public void ReadsTheSecondKeySetAndTakesAOneItemEntryAsEmpty()
        {
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
            input.Add("Prm1", new List<string> { "5", "16", "0", "3", "0" });
            input.Add("Prm2", new List<string> { "5" });
            for (int i = 3; i <= 10; i++) input.Add("Prm" + i, new List<string>());
            input.Add("TOPXY", new List<string> { "U0" });
            input.Add("UnitName", new List<string> { "FX5-SF" });
            input.Add("Prm11", new List<string> { "1" });
            input.Add("ActivateAxis", new List<string> { "1" });
            using (var editor = new Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.ConditionDataEditorFXV())
            {
                Assert.True(editor.AnalysisInputData(input));
            }
        }
    }
}
