/*
 * Parses two ST example files and a /D:4 option into the shared argument instance, opens the
 * verify image window, and compares the left and right texts of the first text editor found in its
 * control tree, row by row. A second test checks that two slots of the ST comparison palette hold
 * different colours. Lines and Find are small helpers that split editor text and search the
 * control tree.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.Taldero;
using Mileria.Taldero.Entity;
using Mileria.TextEditCtrl;
using Mileria.Taldero.VerifyData;
using Xunit;

namespace Taldero.Tests
{
    /// <summary>Opens the main window on two ST exports with /D:4 (needs an X display, e.g. Xvfb).</summary>
    public class StScreenTests
    {
        [Fact]
        public void MainWindowShowsTheTwoStTextsRowByRow()
        {
            ArugmentOptionEntity.Instance.ParseArguments(new List<string> { LadderDiffTests.CopyExample("st_src.xml"), LadderDiffTests.CopyExample("st_dst.xml"), "/D:4" });
            using (var form = new VerifyImageViewForm())
            {
                form.Show();
                // DoEvents pumps the pending window messages so the work queued by Show runs
                // before the controls are inspected.
                Application.DoEvents();
                TextEditCtrl edit = Find<TextEditCtrl>(form);
                Assert.NotNull(edit);

                // One row per compared line: the inserted line leaves an empty row on the left.
                Assert.Equal(new[] { "Count := Count + 1;", "Speed := Count * 2;", "", "Lamp := Start AND NOT Stop;" }, Lines(edit.Text));
                // SubText holds the right side, where the third row carries the line that is blank
                // on the left.
                Assert.Equal(new[] { "Count := Count + 1;", "Speed := Count * 3;", "Alarm := Speed > 100;", "Lamp := Start AND NOT Stop;" }, Lines(edit.SubText));
            }
        }

        [Fact]
        public void JumpDestinationBackgroundIsNotTheTextColour()
        {
            using (var colors = new StComparisonColorFont())
            {
                // ARGB integers are compared rather than Color values, because Color equality also
                // compares how the colour was named.
                Assert.NotEqual(colors.GetColor(0x00).ToArgb(), colors.GetColor(0x04).ToArgb());
            }
        }

        private static string[] Lines(string text)
        {
            // CRLF is folded to LF first so that splitting on '\n' leaves no stray '\r'; a
            // trailing newline would give a last empty element.
            return text.Replace("\r\n", "\n").Split('\n');
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                // Depth-first search: a child that is a T wins before its own children are
                // searched, and the result is null when no control in the tree matches.
                var found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
