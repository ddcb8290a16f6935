/*
 * Shows a guidance flow view for a guide with two groups, then inspects the Syncfusion diagram it
 * builds. It checks for one group node per procedure group and one procedure node per procedure.
 * The small classes implement the data interfaces with settable properties, and MakeGroup fills
 * them. AllControls walks the view's whole control tree to find the diagram and the title label. A
 * screenshot is saved when an environment variable names a file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;

namespace DockingWindows.Tests
{
    public class GuidanceFlowTests
    {
        private sealed class Detail : IProcedureDetailData
        {
            public GuidanceCommonDef.DetailKind Kind { get; set; }
            public string Sentence { get; set; }
        }

        private sealed class Procedure : IProcedureData
        {
            public GuidanceCommonDef.ProcedureKind Kind { get; set; }
            public string Sentence { get; set; }
            public ILink FunctionLink { get; set; }
            public List<IProcedureDetailData> ProcedureDetailDatas { get; set; } = new List<IProcedureDetailData>();
        }

        private sealed class Group : IProcedureGroupData
        {
            public GuidanceCommonDef.GroupKind Kind { get; set; }
            public string Sentence { get; set; }
            public List<IProcedureData> ProcedureDatas { get; set; } = new List<IProcedureData>();
        }

        private sealed class Flow : IGuideFlowData
        {
            public string FunctionTitle { get; set; }
            public List<IProcedureGroupData> ProcedureGroupDatas { get; set; } = new List<IProcedureGroupData>();
        }

        /// <summary>
        /// Yields depth first, each control before its children, recursing through all levels.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Each procedure is of Detail kind and carries one optional detail. Its sentence is
        /// numbered from 1, so the second one in "Set" reads "Set step 2".
        /// </summary>
        private static Group MakeGroup(string text, int procedures)
        {
            var g = new Group { Sentence = text };
            for (int i = 0; i < procedures; i++)
            {
                var p = new Procedure { Kind = GuidanceCommonDef.ProcedureKind.Detail, Sentence = text + " step " + (i + 1) };
                p.ProcedureDetailDatas.Add(new Detail { Kind = GuidanceCommonDef.DetailKind.Optional, Sentence = "detail" });
                g.ProcedureDatas.Add(p);
            }
            return g;
        }

        /// <summary>The flow view draws one group box per procedure group, holding one box per procedure.</summary>
        [Fact]
        public void ShowFlowView_StacksOneGroupPerProcedureGroup()
        {
            using (var form = new Form { ClientSize = new Size(420, 600) })
            {
                var view = new GuideFlowView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                // The title is checked below as the text of a label in the view.
                var flow = new Flow { FunctionTitle = "Parameter setting" };
                // The groups get one and two procedures, so the per-group counts are distinct.
                flow.ProcedureGroupDatas.Add(MakeGroup("Prepare", 1));
                flow.ProcedureGroupDatas.Add(MakeGroup("Set", 2));

                view.ShowFlowView(flow);
                // Lets pending messages run, so the view and diagram are built before inspection.
                Application.DoEvents();

                // Single throws unless exactly one diagram control is found.
                var diagram = AllControls(view).OfType<Syncfusion.Windows.Forms.Diagram.Controls.Diagram>().Single();
                // The top-level model children, one per procedure group.
                List<Node> groups = diagram.Model.Children.Cast<Node>().ToList();
                Assert.Equal(2, groups.Count);
                // Procedure nodes are recognized by runtime type name, so children of other types
                // in a group are not counted.
                Assert.Equal(new[] { 1, 2 }, groups.Select(g => ((Syncfusion.Windows.Forms.Diagram.Group)g).Children.Cast<Node>()
                    .Count(c => c.GetType().Name == "Procedure")).ToArray());
                // The function title must appear as the text of some label anywhere in the view.
                Assert.Contains(AllControls(view).OfType<System.Windows.Forms.Label>(), l => l.Text == "Parameter setting");

                // The capture runs only when the variable holds a path.
                string shot = Environment.GetEnvironmentVariable("GUIDANCE_SCREENSHOT");
                if (!string.IsNullOrEmpty(shot))
                {
                    form.Refresh();
                    Application.DoEvents();
                    using (var bmp = new Bitmap(form.Width, form.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            // Copies the screen pixels at the form's location, so windows on top
                            // would appear in the image.
                            g.CopyFromScreen(form.Location, Point.Empty, form.Size);
                        }
                        bmp.Save(shot);
                    }
                }
            }
        }
    }
}
