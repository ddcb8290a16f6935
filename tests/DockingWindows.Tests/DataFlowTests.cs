/*
 * Shows a data flow diagram on a real form for a root variable with one source and one
 * destination, and checks that the control keeps the root data it was given. Block implements the
 * data interface with settable properties. When an environment variable names a file, the test
 * also saves a screenshot of the shown form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram;
using Xunit;

namespace DockingWindows.Tests
{
    public class DataFlowTests
    {
        /// <summary>
        /// IsExistSrcDstDatas is derived from the two lists, so it turns true once either list has
        /// an entry.
        /// </summary>
        private sealed class Block : IDataFlowData
        {
            public bool IsEmpty { get; set; }
            public string Label { get; set; }
            public Color LabelColor { get; set; } = Color.Black;
            public string Comment { get; set; } = string.Empty;
            public Color CommentColor { get; set; } = Color.Gray;
            public string Position { get; set; } = "MAIN";
            public int GroupNo { get; set; }
            public string GroupName { get; set; } = "MAIN";
            public Bitmap GroupIcon { get; set; } = new Bitmap(16, 16);
            public NodeType NodeType { get; set; }
            public NodePosition NodePosition { get; set; }
            public List<IExtensionData> ExtensionDatas { get; set; } = new List<IExtensionData>();
            public bool IsRoop { get; set; }
            public bool IsExistSrcDstDatas { get { return SrcDatas.Count + DstDatas.Count > 0; } }
            public List<IDataFlowData> SrcDatas { get; set; } = new List<IDataFlowData>();
            public List<IDataFlowData> DstDatas { get; set; } = new List<IDataFlowData>();
        }

        /// <summary>Show draws the root variable with its sources and destinations; the root block gives back the root data.</summary>
        [Fact]
        public void Show_BuildsRootBlockWithItsSourcesAndDestinations()
        {
            using (var form = new Form { ClientSize = new Size(640, 400) })
            {
                var view = new DataFlowDiagram { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                // The form is shown before Show, so the control has a window handle and a size to
                // lay out in.
                form.Show();
                var root = new Block { Label = "D100", NodePosition = NodePosition.Center };
                root.SrcDatas.Add(new Block { Label = "D0", NodePosition = NodePosition.Left });
                root.DstDatas.Add(new Block { Label = "D200", NodePosition = NodePosition.Right });

                view.Show(root);
                // Processes queued window messages, so the layout and painting requested by Show
                // run before the checks.
                Application.DoEvents();

                // The root comes back as the same instance, not a copy.
                Assert.Same(root, view.GetRootNodeData());

                // The capture runs only when the variable holds a file path; otherwise nothing is
                // written.
                string shot = System.Environment.GetEnvironmentVariable("DATAFLOW_SCREENSHOT");
                if (!string.IsNullOrEmpty(shot))
                {
                    // Refresh and another message pump make sure the form is fully painted before
                    // its pixels are copied.
                    form.Refresh();
                    Application.DoEvents();
                    // The bitmap takes the form's outer size, including its border and title bar.
                    using (var bmp = new Bitmap(form.Width, form.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            // Copies from the screen, not from the form, so any window covering
                            // the form ends up in the image.
                            g.CopyFromScreen(form.Location, Point.Empty, form.Size);
                        }
                        bmp.Save(shot);
                    }
                }
            }
        }
    }
}
