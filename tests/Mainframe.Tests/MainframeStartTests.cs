using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Xunit;

namespace Mainframe.Tests
{
    // A screen service the bus creates from this assembly (Mainframe.Tests.dll) when the list
    // names it. Run inside the started program, it picks itself from the main window's Service
    // menu, notes what the main window offers once it is open, and closes the main window.
    public interface ISampleScreen : IService { }
    public class SampleScreen : Form, ISampleScreen
    {
        public SampleScreen()
        {
            new Thread(() =>
            {
                while (Application.OpenForms.Count == 0) Thread.Sleep(100);
                Form main = Application.OpenForms[0];
                main.BeginInvoke((Action)(() =>
                {
                    var items = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>());
                    items.First(i => i.Text == typeof(ISampleScreen).FullName).PerformClick();
                }));
            }) { IsBackground = true }.Start();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            var offered = MdiParent.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Select(m => m.Text + ": " + string.Join(",", m.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
            File.WriteAllLines(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "shown.txt"), offered);
            // The preloader goes on providing the listed services after this screen shows, and
            // closing the main window stops it: the window closes once the bus has provided the
            // data operation service (or after 30 s), so that a slow machine saves the same list.
            string provided = Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "provided.config");
            DateTime until = DateTime.Now.AddSeconds(30);
            var wait = new System.Windows.Forms.Timer { Interval = 100 };
            wait.Tick += (sender, args) =>
            {
                new ServiceProvider().SavePreloadList(provided);
                if (File.ReadAllText(provided).Contains("IDataOperation") || DateTime.Now > until)
                {
                    wait.Stop();
                    MdiParent.Close();
                }
            };
            wait.Start();
        }
    }

    // A screen service the start's preloader creates (listed like the sample screen). Run inside
    // the started program over the project it opened, with the Window menu's ladder window open:
    // a project without the program SUB gets one, a line typed into the ladder window and 1 entered
    // as the memory card dialog's value with OK (the first start); else the Window menu's memory
    // card dialog is opened and what it and the ladder window show is noted (the next start).
    // Either way the main window is closed then, which saves the project.
    public interface IProjectScreen : IService { }
    public class ProjectScreen : Form, IProjectScreen
    {
        public ProjectScreen()
        {
            new Thread(() =>
            {
                while (Application.OpenForms.Count == 0) Thread.Sleep(100);
                Form main = Application.OpenForms[0];
                main.BeginInvoke((Action)(() =>
                {
                    var lines = new System.Collections.Generic.List<string>();
                    using (var provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                    {
                        var project = provider.FindRoot("Project");
                        var programs = project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou);
                        lines.Add(string.Join(",", programs.Select(p => p.Name)));
                        main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ILadderEditor").PerformClick();
                        Form ladder = main.MdiChildren.Single();
                        var body = (ILdBody)project.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);
                        if (programs.All(p => p.Name != "SUB"))
                        {
                            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou, "SUB", programs[0].Parent);
                            // A line typed on the ladder window's first cell: its first key opens
                            // the easy input box, where the line is completed and entered with OK.
                            var enter = new System.Windows.Forms.Timer { Interval = 300 };
                            enter.Tick += (s, a) =>
                            {
                                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EasySearchForm");
                                if (box == null) return;
                                enter.Stop();
                                box.Controls.OfType<TextBox>().Single().Text = "LD X0";
                                ((Button)box.AcceptButton).PerformClick();
                            };
                            enter.Start();
                            Control grid = MainframeStartTests.Descendants(ladder).First(c => c.GetType().Name == "LDEditorGridControl");
                            grid.GetType().GetMethod("OnCurrentCellKeyPress").Invoke(grid, new object[] { new KeyPressEventArgs('L') });
                            // The memory card dialog (modal): its value cell edited to 1 (ended as Enter ends it) and OK.
                            var ok = new System.Windows.Forms.Timer { Interval = 500 };
                            ok.Tick += (s, a) =>
                            {
                                ok.Stop();
                                Form card = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "MemoryCardForm");
                                var values = MainframeStartTests.Descendants(card).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Single();
                                values.StartEditing(1, 1);
                                values.Editor.Text = "1";
                                values.FinishEditing(false);
                                ((Button)card.AcceptButton).PerformClick();
                            };
                            ok.Start();
                            main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "IMemoryCardDialog").PerformClick();
                        }
                        else
                        {
                            // The memory card dialog (modal): its groups and value are noted, and Cancel closes it.
                            var cancel = new System.Windows.Forms.Timer { Interval = 500 };
                            cancel.Tick += (s, a) =>
                            {
                                cancel.Stop();
                                Form card = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "MemoryCardForm");
                                lines.Add(string.Join(",", ((TreeView)card.Controls.Find("TreeView_Parameter", true).Single()).Nodes.Cast<TreeNode>().Select(n => n.Text)));
                                lines.Add(MainframeStartTests.Descendants(card).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Single().GetDataDisplay(1, 1));
                                card.CancelButton.PerformClick();
                            };
                            cancel.Start();
                            main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "IMemoryCardDialog").PerformClick();
                            lines.Add(ladder.GetType().Name + " " + ladder.GetType().GetProperty("Initialized").GetValue(ladder) + " " + body.Parent.Name + " " + body.GetBlockCount(string.Empty));
                            LadderBlock line = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).First(b => b.BlockType == (int)BlockType.CIRCUIT);
                            var circuit = (CircuitBlockGrid)new ScriptToGridTranslator(null, null, null, new EntityTranslatorContext()).Translate(line.Id, line.Data, "MAIN");
                            lines.Add(string.Join(",", circuit.FlatGrid.Cells.Values.OfType<ElementCell>().Select(c => new CircuitElementToUserStringTranslator(null).Translate(c.Element))));
                        }
                    }
                    File.WriteAllLines(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "project.txt"), lines);
                    main.Close();
                }));
            }) { IsBackground = true }.Start();
        }
    }

    public class MainframeStartTests
    {
        internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Starts the suite (on project, if given) with its user data under data and waits for it to end well.</summary>
        internal static void Run(string data, string project = null)
        {
            string dir = Path.GetDirectoryName(typeof(MainframeStartTests).Assembly.Location);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Mileria.GXW3.Mainframe.exe") + "\"" + (project == null ? "" : " \"" + project + "\"")) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["XDG_DATA_HOME"] = data;
            // The preloader's other work (its type loading) still runs on its own thread while
            // the main window draws, and Mono's libgdiplus is not safe for that: should the
            // process abort natively (exit 134 or 139), the run is started again, up to three
            // times; any other outcome counts.
            for (int attempt = 1; ; attempt++)
            {
                using (Process process = Process.Start(start))
                {
                    bool exited = process.WaitForExit(60000);
                    if (!exited) process.Kill();
                    Assert.True(exited);
                    if (attempt < 3 && (process.ExitCode == 134 || process.ExitCode == 139)) continue;
                    Assert.Equal(0, process.ExitCode);
                    break;
                }
            }
        }

        // The first start, with no argument, makes a new project in the user's local data folder
        // and saves it there on close; started again with that file, it opens it with its
        // programs (SUB, added in the first start, among them), and the Window menu's ladder
        // window opens over its ladder body, with the line typed into its entry box in the first start (LD X0), its
        // memory card dialog over the memory card parameter, with the value set with OK in the first start (1).
        [Fact]
        public void AProjectSavedOnCloseOpensAgainAndTheLadderWindowOpensOverItsBody()
        {
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string lists = Path.Combine(data, "MELVIRIX", "SWnDN-GPPW3");
            Directory.CreateDirectory(lists);
            try
            {
                File.WriteAllText(Path.Combine(lists, "Service.config"), "<Services><Service Key=\"Mainframe.Tests.IProjectScreen\" /></Services>");
                Run(data);
                string file = Path.Combine(lists, "Project.gx3");
                Assert.Equal(new[] { "MAIN,ST" }, File.ReadAllLines(Path.Combine(data, "project.txt")));
                Assert.True(File.Exists(file));

                // The child frame list the first start saved holds only what its preloader reached
                // before the window closed: the next start reads the installed one.
                File.Delete(Path.Combine(lists, "ChildFrame.config"));
                Run(data, file);
                Assert.Equal(new[] { "MAIN,ST,SUB", "Boot setting", "1", "LadderEditorProxy True MAIN 2", "LD X0" }, File.ReadAllLines(Path.Combine(data, "project.txt")));
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }

        [Fact]
        public void StartOpensListedServiceScreenAndSavesTheLoadedLists()
        {
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string lists = Path.Combine(data, "MELVIRIX", "SWnDN-GPPW3");
            Directory.CreateDirectory(lists);
            try
            {
                // The saved list wins over the installed one; a key with no service behind it is
                // dropped when the list is saved back. The data operation service is a proxy over
                // its native engine (177).
                File.WriteAllText(Path.Combine(lists, "Service.config"),
                    "<Services><Service Key=\"Mainframe.Tests.ISampleScreen\" /><Service Key=\"Mainframe.Tests.IMissing\" /><Service Key=\"Mileria.GXW3.Controller.Project.Managed.DataOperation.IDataOperation\" /></Services>");
                Run(data);

                Assert.Equal(new[] { "&Window: IProfileDataListEditor,IServiceAccountSettingDialog,IPresetLDlg,IPLCProgressDiag,IPLCOverWriteDiag,IModValForcedONOFF,IDataTypeSelection,IIntelliADFreeOpeFuncDlg,IAutoTuningDlgQ64TC,ITraceAxisDlg,ITranslationTableDlg,IPositioningMonitorDlg,IPositioningTestDlg,IMemoryCardDialog,IBinaryWatch,IComparisonFrame,IOffsetGainADDlgTypeR,IOffsetGainDADlgTypeR,IOffsetGainTIDlgTypeR,IOffsetGainADADlgTypeL,IOffsetGainDADlgTypeL,IOffsetGainDGDlg,IOffsetGainADDlgUnitTypeFXV,IOffsetGainDADlgUnitTypeFXV,ITempTurningDlgTypeFXV,ITempTurningDlg,IBuiltInMonitorDlg,IMotionSystemParameterEditor,IAddonParameterEditor,IAxisEditor,IBuiltInUnitParameterEditor,IIntelliSensor2InputRangeDlg,IIntelliSensorCompUnitErrDetailDlg,ISensorCompUnitErrDetailDlgTypeFXV,ISensorCompUnitErrDetailDlgTypeL,IDeviceMemoryEditor,IMultiCommentLoaderDialog,IABSystemSettingDlg,IDuplexOperationDlg,IDevBuffMonitor,IUnitdiagnostics,ICondDeviceTest,IConsistencyCheck,IMakeWaveformDlgTypeR,IDeviceCommentEditor,IEventHistory,IAddOnManagement,ISystemParameterDialog,ISystemMonitor,INetworkLabelEditor,IPLCDataOperation,ITagFbSettingEditor,ISTEditor,ILadderEditor", "&Service: Mainframe.Tests.ISampleScreen,Mainframe.Tests.IMissing,Mileria.GXW3.Controller.Project.Managed.DataOperation.IDataOperation" }, File.ReadAllLines(Path.Combine(data, "shown.txt")));
                string services = File.ReadAllText(Path.Combine(lists, "Service.config"));
                Assert.Contains("Mainframe.Tests.ISampleScreen", services);
                Assert.DoesNotContain("IMissing", services);
                Assert.Contains("Mileria.GXW3.Controller.Project.Managed.DataOperation.IDataOperation", services);
                Assert.Contains("Mileria:GXW3:Entity:Managed:Framework:Root", File.ReadAllText(Path.Combine(lists, "Element.config")));
                Assert.True(File.Exists(Path.Combine(lists, "ChildFrame.config")));
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }
    }
}
