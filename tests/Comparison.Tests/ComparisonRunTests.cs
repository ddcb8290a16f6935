/*
 * Runs the comparison controller end to end over projects built in memory, then checks the summary
 * it stores and the window that shows it. The constructor first makes sure the User root exists,
 * through ComparisonWindowTests' constructor, and that it holds comparison colours for function 8,
 * so the list can colour its rows. Each run test adds an option folder with a common option to the
 * open "Project" root and builds a source and a destination project. It then calls Execute,
 * follows the returned pass id to its entry element and reads the summary rows. The finally block
 * removes what the test added, so later tests see the open project as before.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Comparison;
using Xunit;
using NativeDb = Mileria.GXW3.Entity.Native.Database;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    /// <summary>A comparison run: the controller compares two projects and the window shows its summary.</summary>
    public class ComparisonRunTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so this runs before each test; it writes
        /// colours only when none are stored for function 8.
        /// </summary>
        public ComparisonRunTests()
        {
            // The window and the run read the colours and culture from the user settings root.
            new ComparisonWindowTests();
            using (var provider = new EntityProvider())
            {
                // The comparison's colours (function 8) as the user settings keep them: the list
                // colours the rows by these keys.
                var colorFont = (IColorFontInfo)provider.FindRoot("User").FindDescendants(UserTypes.ColorFontInfo)[0];
                // GetColorFontData returns false when function 8 has no stored data, and only then
                // is a default set built, so colours already saved are left alone.
                ColorFontData data;
                if (!colorFont.GetColorFontData(8u, out data))
                {
                    // A negative LOGFONT height gives the character height rather than the cell
                    // height, and weight 400 is the normal weight.
                    data = new ColorFontData { dwFunctionID = 8u, font = new LOGFONT { lfHeight = -12, lfWeight = 400, lfFaceName = "DejaVu Sans" } };
                    // keys and colors are parallel arrays: key i gets colour i, so both must keep
                    // the same length and order.
                    string[] keys = { "NormalText", "NormalBack", "DiffText", "DiffBack", "DiffSrc", "SrcBack", "DiffDes", "DestBack", "InvalidBack" };
                    uint[] colors = { 0x000000u, 0xFFFFFFu, 0x0000FFu, 0xCCFFFFu, 0xFF0000u, 0xFFEEDDu, 0x008000u, 0xDDFFDDu, 0xC0C0C0u };
                    for (int i = 0; i < keys.Length; i++)
                    {
                        data.colorItemList.Add(new ColorItem { szKey = keys[i], color = colors[i] });
                    }
                    // Stores the whole set once, after all nine items are added; without it the
                    // lookup above would find nothing again on the next run.
                    colorFont.SetColorFontData(data);
                }
            }
        }

        /// <summary>A project holding the program MAIN (one ladder body of the given blocks) and a global device comment.</summary>
        static void Project(EntityProvider provider, string name, params string[] blocks)
        {
            // The root is named after the project, and these names are what Execute is later given
            // to find each side.
            IElement root = provider.CreateRoot("", Path.GetTempPath(), name);
            IElement file = provider.CreateElement(ProjectTypes.ProgramFile, "MAIN", root);
            IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", file);
            // The program body gets a ladder storage that returns these blocks in order, built by
            // LadderComparerTests.Body.
            LadderComparerTests.Body(provider, pou, "MAIN", blocks);
            IElement comment = provider.CreateElement(ProjectTypes.GlobalDeviceComment, "Global", root);
            // Both projects get the same X0 comment, so the comment row compares equal while MAIN
            // differs.
            NativeDb.SetValue(NativeDb.Get(comment.Id), "X0", "Start switch");
        }

        // The run lists the program (its block differs) as different and the equal device
        // comment as the same, and the window opens on that summary.
        [Fact]
        public void RunListsTheDifferingProgramAndTheEqualCommentAndTheWindowShowsThem()
        {
            using (var provider = new EntityProvider())
            {
                // The open project's common option decides whether programs are compared (106).
                // The option folder is removed afterwards: other tests read the open project too.
                IElement open = provider.FindRoot("Project");
                // created records whether this test made the root, so the finally block deletes
                // the whole root only in that case and otherwise just the option folder.
                bool created = open == null;
                if (created) open = provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement options = provider.CreateElement(OptionTypes.OptionFolder, "Option", open);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                try
                {
                    // The two programs differ only in their second block, Y0 against Y1, so the
                    // ladder comparer reports a difference.
                    Project(provider, "RunSrc", "LD X0", "OUT Y0");
                    Project(provider, "RunDst", "LD X0", "OUT Y1");

                    // Execute returns the id of a work-window pass element, and its EntryId leads
                    // to the summary list result.
                    ulong passId = new ComparisonController().Execute("RunSrc", "RunDst");
                    var pass = (IWorkWindowPass)provider.FindElement(passId);
                    var summary = (IListResult)provider.FindElement(pass.EntryId);
                    IListType rows = summary.ResultList;
                    Assert.Equal(2, rows.GetCount());
                    // The comment row comes first with status 3, an equal pair; the program row
                    // comes second with status 0, a differing pair.
                    Assert.Equal(new[] { "Global", "3" }, new[] { rows.At(0)["SrcDataName"], rows.At(0)["ResultStatus"] });
                    Assert.Equal(new[] { "MAIN", "0" }, new[] { rows.At(1)["DstDataName"], rows.At(1)["ResultStatus"] });
                    // The overall CompareResult is 0, the same code as the differing row.
                    Assert.Equal(0, summary.CompareResult);

                    // Initialize has to run before Presentation is read, and InitialUpdate later
                    // builds the pages from the pass id.
                    var frame = new FrameControl();
                    frame.Initialize();
                    var view = (FramePresentation)frame.Presentation;
                    using (var form = new Form { Width = 900, Height = 400 })
                    {
                        view.Dock = DockStyle.Fill;
                        form.Controls.Add(view);
                        frame.InitialUpdate(passId);
                        form.Show();
                        // Lets the shown form handle its pending messages, so the list view is
                        // filled before the assertions read it.
                        Application.DoEvents();

                        // One tab for the single pass, holding the summary list.
                        Assert.Equal(1, view.TabControl.TabPages.Count);
                        var list = ((ListPresentation)view.TabControl.TabPages[0].Controls[0]).ListView;
                        Assert.Equal(2, list.VirtualListSize);
                        // Cache index 1 is the program row: sub-item 2 holds the destination name,
                        // and sub-item 4 holds the status text, which shows the string-table key.
                        Assert.Equal("MAIN", list.ListViewItemCache[1].SubItems[2].Text);
                        Assert.Equal("IDS_COMMON_COMPARISON_SUMMARY_RESULT_DIFF", list.ListViewItemCache[1].SubItems[4].Text);
                        Assert.Equal("IDS_COMMON_COMPARISON_SUMMARY_RESULT_COMMON", list.ListViewItemCache[0].SubItems[4].Text);

                        // COMPARISON_RUN_SHOT=<file.png> saves a screenshot of the window (X display).
                        string shot = Environment.GetEnvironmentVariable("COMPARISON_RUN_SHOT");
                        if (!string.IsNullOrEmpty(shot))
                        {
                            // Runs the external import command on the whole root window and waits,
                            // so the file is written before the form is closed.
                            System.Diagnostics.Process.Start("import", "-window root " + shot).WaitForExit();
                        }
                    }
                    // Disposed inside the try, so a failed assertion skips it but still reaches
                    // the cleanup in finally.
                    frame.Dispose();
                }
                finally
                {
                    // Deletes the root only if this test created it; otherwise only the option
                    // folder added above is removed.
                    IElement remove = created ? open : options;
                    provider.DeleteElement(ref remove);
                }
            }
        }

        // An FB file whose ladder differs is listed as different, as a program file is.
        [Fact]
        public void RunListsTheDifferingFbFile()
        {
            using (var provider = new EntityProvider())
            {
                IElement open = provider.FindRoot("Project");
                bool created = open == null;
                if (created) open = provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement options = provider.CreateElement(OptionTypes.OptionFolder, "Option", open);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                try
                {
                    // Each tuple gives a project name and that project's second block, so the two
                    // sides differ only in Y0 against Y1.
                    foreach (var side in new[] { Tuple.Create("RunFbSrc", "OUT Y0"), Tuple.Create("RunFbDst", "OUT Y1") })
                    {
                        IElement root = provider.CreateRoot("", Path.GetTempPath(), side.Item1);
                        // An FB file with an FB POU takes the place of the program file; there is
                        // no device comment, so the summary has a single row.
                        IElement file = provider.CreateElement(ProjectTypes.FbFile, "FB1", root);
                        IElement pou = provider.CreateElement(ProjectTypes.FbPou, "FB1", file);
                        LadderComparerTests.Body(provider, pou, "FB1", "LD X0", side.Item2);
                    }

                    ulong passId = new ComparisonController().Execute("RunFbSrc", "RunFbDst");
                    var pass = (IWorkWindowPass)provider.FindElement(passId);
                    IListType rows = ((IListResult)provider.FindElement(pass.EntryId)).ResultList;
                    Assert.Equal(1, rows.GetCount());
                    Assert.Equal(new[] { "FB1", "0" }, new[] { rows.At(0)["DstDataName"], rows.At(0)["ResultStatus"] });
                }
                finally
                {
                    IElement remove = created ? open : options;
                    provider.DeleteElement(ref remove);
                }
            }
        }

        // A destination project that is not open makes no run: no pass, no result.
        [Fact]
        public void RunWithoutTheDestinationProjectMakesNoResult()
        {
            using (var provider = new EntityProvider())
            {
                Project(provider, "RunAlone", "LD X0");
                // Counts the summary results under the result root before the run; a result root
                // that does not exist yet counts as 0.
                int before = provider.FindRoot(ComparisonController.ResultRootName) == null ? 0
                    : provider.FindRoot(ComparisonController.ResultRootName).FindChildren(Mileria.GXW3.Entity.Managed.Base.Comparison.Types.SummaryResult).Length;
                // Execute returns 0 instead of a pass id when the destination project cannot be
                // found.
                Assert.Equal(0ul, new ComparisonController().Execute("RunAlone", "RunMissing"));
                int after = provider.FindRoot(ComparisonController.ResultRootName) == null ? 0
                    : provider.FindRoot(ComparisonController.ResultRootName).FindChildren(Mileria.GXW3.Entity.Managed.Base.Comparison.Types.SummaryResult).Length;
                // An equal count shows that the failed run stored no summary result.
                Assert.Equal(before, after);
            }
        }
    }
}
