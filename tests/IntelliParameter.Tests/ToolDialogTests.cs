/*
 * Opens the special-tool dialogs and reads their private controls by reflection to check what they
 * show and what GetOutputData returns. Inputs are key-to-list dictionaries built from
 * comma-separated values. The EIPCT test starts an external script found through a registry value
 * and waits for its marker file. The last test checks that each tool's string table maps its own
 * ID numbers back to its own ID names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.Win32;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace IntelliParameter.Tests
{
    /// <summary>
    /// The special-tool dialogs as the intelligent parameter window drives them (084's ToolAccess):
    /// Initialize with the input lists, show, then GetOutputData.
    /// </summary>
    public class ToolDialogTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong or renamed name makes GetField return
        /// null and the call throw, so the test fails at once.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Arguments alternate key and value, and each value is split on commas into that key's
        /// list, so "1,2" gives two entries. An odd number of arguments throws on the missing
        /// value.
        /// </summary>
        private static Dictionary<string, List<string>> Input(params string[] keyAndValues)
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            for (int i = 0; i < keyAndValues.Length; i += 2)
            {
                dic[keyAndValues[i]] = new List<string>(keyAndValues[i + 1].Split(','));
            }
            return dic;
        }

        [Fact]
        public void CalcGearShowsTheMovementPerPulse()
        {
            using (CalcGearDialogFXV dlg = new CalcGearDialogFXV())
            {
                // Axis 1, 16-bit gear: 78 at 10^2 = 7800 per 1000 pulses, magnification 1.
                Assert.True(((ISpecialToolDialog)dlg).Initialize(Input("IN1", "FF80", "IN2", "001", "IN3", "1", "IN4", "PLS", "IN8", "2",
                    "Axis1CalcGearEle1", "0", "Axis1CalcGearEle2", "0", "Axis1CalcGearEle3For16", "1000",
                    "Axis1CalcGearEle4For16", "78", "Axis1CalcGearEle5For16", "1")));
                // DoEvents runs the pending window messages so the form finishes loading and fills
                // its labels before they are read.
                dlg.Show();
                Application.DoEvents();
                Assert.Equal("7.8", Field<Label>(dlg, "labelCalcRearResult").Text);
                Assert.Equal("[PLS]", Field<Label>(dlg, "labelEngUnit").Text);
                Assert.Contains("FF80:001 ", dlg.Text);
                // The gear calculator only displays a result, so it hands nothing back.
                Assert.Empty(dlg.GetOutputData());
            }
        }

        [Fact]
        public void MCodeCommentEditorReturnsTheGridOnOk()
        {
            using (MCodeCommentEditorFXV dlg = new MCodeCommentEditorFXV())
            {
                Assert.True(dlg.Initialize(Input("P_TOPXY", "0010", "UnitName", "FX5-40SSC", "MCode", "1,2", "MCodeComment", "clamp,release")));
                dlg.Show();
                Application.DoEvents();
                // Grid rows start after a header, so row 3 is list index 2, the first empty entry
                // after codes 1 and 2.
                Field<C1FlexGrid>(dlg, "mainGrid")[3, 1] = "7";
                Field<C1FlexGrid>(dlg, "mainGrid")[3, 2] = "drill";
                // The output is read only after the OK click.
                Field<Button>(dlg, "okButton").PerformClick();

                // Named input keys give named output keys; the lists keep the grid's 50 rows.
                Dictionary<string, List<string>> output = dlg.GetOutputData();
                Assert.Equal(new[] { "1", "2", "7", "" }, output["MCode"].GetRange(0, 4).ToArray());
                Assert.Equal(new[] { "clamp", "release", "drill", "" }, output["MCodeComment"].GetRange(0, 4).ToArray());
                Assert.Equal(50, output["MCode"].Count);
            }
        }

        [Fact]
        public void MCodeCommentEditorSetsTheCodeOfTheLastSection()
        {
            using (MCodeCommentEditorFXV dlg = new MCodeCommentEditorFXV())
            {
                // Section 2 of two: its selection (1) allows a code, and Set writes the chosen code there.
                Assert.True(dlg.Initialize(Input("P_TOPXY", "0010", "UnitName", "FX5-40SSC", "MCode", "1,2", "MCodeComment", "clamp,release",
                    "SelectData", "0,1", "SelectMCode", "0,0", "P_SECTION_NUM", "2")));
                dlg.Show();
                Application.DoEvents();
                // Row 2 holds code 2, which Set writes into the last section's entry; the first
                // section keeps its 0.
                Field<C1FlexGrid>(dlg, "mainGrid").Select(2, 1);
                // The last section's SelectData entry of 1 allows a code there, so Set must be
                // enabled before it is clicked.
                Assert.True(Field<Button>(dlg, "setButton").Enabled);
                Field<Button>(dlg, "setButton").PerformClick();

                Assert.Equal(new[] { "0", "2" }, dlg.GetOutputData()["SelectMCode"].ToArray());
            }
        }

        [Fact]
        public void EIPCTStartsTheToolItsRegistryEntryNames()
        {
            // Mono keeps the registry in files: a folder of this test's own. The tool's file name
            // is its string-table text, which here is the ID's name.
            string dir = Path.Combine(Path.GetTempPath(), "eipct-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            string marker = Path.Combine(dir, "started");
            string tool = Path.Combine(dir, "IDS_EXE_TOOL_NAME");
            // The script only touches the marker file, so the file's existence proves the dialog
            // ran the tool.
            File.WriteAllText(tool, "#!/bin/sh\ntouch '" + marker + "'\n");
            // The script must be executable to be started.
            System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\EIP-CT for RJ71EIP91\SYSTEM"))
            {
                key.SetValue("PATH", dir + "/");
            }

            EIPCT dlg = new EIPCT();
            Assert.True(dlg.Initialize(new Dictionary<string, List<string>>()));
            dlg.Show();
            // The tool runs on its own, so the loop polls up to 50 times at 100 ms, about 5
            // seconds, pumping messages between checks.
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(marker));
            // After starting the tool the dialog has closed and disposed itself, and it returns no
            // output.
            Assert.True(dlg.IsDisposed);
            Assert.Empty(dlg.GetOutputData());
        }

        [Fact]
        public void EachToolNamesItsTextsByItsOwnIds()
        {
            // The tools number their texts from 10000 each; the table made for a tool's own class
            // names a number after that tool's IDs.
            Assert.Equal("IDS_CONTROL_TITLE", TableOf("Mileria.GXW3.WorkWindow.Parameter.Intelli.UserRegistFrameEditor").GetString((GXW3StringID)10000));
            Assert.Equal("IDS_DIALOGTITLE", TableOf("Mileria.GXW3.WorkWindow.Parameter.IPAddressSetting06").GetString((GXW3StringID)10000));
            // EIPCT's table is made from the tool instance itself, not from a StringID type, and
            // still names text 10000 by its own ID.
            Assert.Equal("IDS_EXE_TOOL_NAME", StringTable.CreateStringTable(new EIPCT()).GetString((GXW3StringID)10000));

            // The simulation dialog's IDs stand for the suite's IDs of the same names.
            Type simulation = Assembly.Load("Mileria.GXW3.WorkWindow.Parameter.SimulationDialog").GetType("Mileria.GXW3.WorkWindow.Parameter.SimulationDialog.StringID");
            foreach (FieldInfo f in simulation.GetFields())
            {
                // Every public field of StringID is read with GetValue(null), cast to a suite ID
                // and must come back as that field's name.
                Assert.Equal(f.Name, TableOf("Mileria.GXW3.WorkWindow.Parameter.SimulationDialog").GetString((GXW3StringID)f.GetValue(null)));
            }
        }

        /// <summary>
        /// Finds the type named StringID in the assembly whatever its namespace, and creates it
        /// even if its constructor is private. If no such type exists, Array.Find gives null and
        /// CreateInstance throws.
        /// </summary>
        private static StringTable TableOf(string assembly)
        {
            Assembly a = Assembly.Load(assembly);
            Type ids = Array.Find(a.GetTypes(), t => t.Name == "StringID");
            return StringTable.CreateStringTable(Activator.CreateInstance(ids, true));
        }
    }
}
