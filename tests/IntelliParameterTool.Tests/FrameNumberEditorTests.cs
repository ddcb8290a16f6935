/*
 * Loads the frame number editor module through ToolAccess from a copy in a fresh temporary folder,
 * then opens it with OpenDialog. The form is driven from a Forms timer, because OpenDialog only
 * returns once the form closes. Input keys come from the editor's own m_paraKey list, read from a
 * throwaway instance, so the tests follow the keys' order rather than their text. Values seen in
 * the form are saved in locals inside the tick handler and asserted after OpenDialog returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Xunit;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The serial unit's frame number editor (073), opened through the parameter window's tool access:
    /// the incoming frame number selects its row, the user frames show as text, OK returns the chosen
    /// number with the ASCII/binary mark.
    /// </summary>
    public class FrameNumberEditorTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static ToolAccess Connected()
        {
            // Each call copies the module under the short name FrameNumberEditor.dll into a new
            // folder, so ConnectModule finds it by that name and no two tests share a folder.
            string dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mileria.GXW3.WorkWindow.Parameter.Intelli.FrameNumberEditor.dll"), Path.Combine(dir, "FrameNumberEditor.dll"));
            ToolAccess access = new ToolAccess();
            Assert.True(access.ConnectModule("FrameNumberEditor", dir));
            return access;
        }

        /// <summary>Send dialog, frame 1000 with the ASCII/binary mark (bit 14), ON/OFF on, 200 user frames.</summary>
        private static Dictionary<string, List<string>> Input(bool withUserFrames)
        {
            List<string> keys;
            // This editor is built only to read its key list and is disposed right away.
            using (FrameNumberEditor probe = new FrameNumberEditor())
            {
                keys = Field<List<string>>(probe, "m_paraKey");
            }
            // 200 user frames in all: the first, which text mode must show as [STX]AB, then 199
            // copies of one filler frame.
            List<string> frames = new List<string> { "024142" };
            while (frames.Count < 200) frames.Add("0D0A");
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>
            {
                { keys[0], new List<string> { "U0" } },
                { keys[1], new List<string> { "C24" } },
                { keys[2], new List<string> { "2" } },
                { keys[3], new List<string> { (1000 | 0x4000).ToString() } },
                { keys[4], new List<string> { "1" } },
                { keys[6], new List<string>(new string[30]) },
            };
            // Leaving out key 5 lets the last test check that the editor refuses to open without
            // user frames.
            if (withUserFrames) input.Add(keys[5], frames);
            return input;
        }

        [Fact]
        public void ShowsTheUserFramesAndReturnsTheChosenNumber()
        {
            ToolAccess access = Connected();
            string firstFrame = null, number = null;
            bool marked = false;
            // A Forms timer ticks on the UI thread, so it keeps firing during the dialog's message
            // loop and may touch the form directly.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // The tool access loads its own copy of the module, so the form is told by its class name.
                        if (f.GetType().Name != "FrameNumberEditor" || !f.Visible) continue;
                        // Stopping first keeps a later tick from acting on the form again while OK
                        // is handled.
                        timer.Stop();
                        // With the text radio button checked, column 2 of the first data row holds
                        // the first frame as text.
                        Field<RadioButton>(f, "strRadio").Checked = true;
                        firstFrame = (string)Field<C1FlexGrid>(f, "mainGrid")[1, 2];
                        // The number box shows 1000 with the mark bit taken off, while the check
                        // box shows the mark.
                        number = Field<TextBox>(f, "numberText").Text;
                        marked = Field<CheckBox>(f, "ascBinCheck").Checked;
                        Field<Button>(f, "okButton").PerformClick();
                        return;
                    }
                };
                timer.Start();
                Assert.True(access.OpenDialog(Input(true)));
            }

            Assert.Equal("[STX]AB", firstFrame);
            Assert.Equal("1000", number);
            Assert.True(marked);
            // The output has one key, whose single value is the number with the mark put back:
            // 17384.
            Assert.Equal(new[] { "17384" }, new List<List<string>>(access.GetOutputData().Values)[0].ToArray());
        }

        [Fact]
        public void SelectsTheLastKindForACpuUnitsUserFrame()
        {
            Dictionary<string, List<string>> input = Input(true);
            using (FrameNumberEditor probe = new FrameNumberEditor())
            {
                List<string> keys = Field<List<string>>(probe, "m_paraKey");
                // The unit name is the editor's own CPU text from its string table, so the test
                // does not depend on the display language.
                input[keys[1]] = new List<string> { Field<StringTable>(probe, "m_resourceMgr").GetString(GXW3StringID.UNIT_CPU) };
                input[keys[3]] = new List<string> { "45057" };
            }
            int selected = -1, count = 0;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // The first open form is handled either way. If it is an error box,
                        // selected and count keep -1 and 0, and the final assertion fails.
                        timer.Stop();
                        // A failed open shows an error box instead; closing it ends the call.
                        if (f.GetType().Name != "FrameNumberEditor") { f.Close(); return; }
                        selected = Field<ComboBox>(f, "typeCombo").SelectedIndex;
                        count = Field<ComboBox>(f, "typeCombo").Items.Count;
                        Field<Button>(f, "cancelButton").PerformClick();
                        return;
                    }
                };
                timer.Start();
                Connected().OpenDialog(input);
            }

            // Seven kinds are offered and the last, index 6, is selected.
            Assert.Equal(new[] { 6, 7 }, new[] { selected, count });
        }

        [Fact]
        public void DoesNotOpenWithoutTheUserFrames()
        {
            // Without the user frames OpenDialog returns false and shows no editor, so no timer is
            // needed.
            Assert.False(Connected().OpenDialog(Input(false)));
        }
    }
}
