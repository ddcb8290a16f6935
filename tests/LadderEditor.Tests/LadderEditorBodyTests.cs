using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.UnDefineLabel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;

namespace LadderEditor.Tests
{
    public partial class LadderEditorBodyTests
    {
        static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }

        /// <summary>
        /// Opens the editor over an FB body whose seeded circuit holds the contact "a X0" and the
        /// coil "Y0" and hands its grid to <paramref name="check"/>.
        /// </summary>
        static void WithEditorOverAnFbBody(Action<LDEditorGridControl> check)
        {
            // The project, user and system elements the native host makes before it opens an
            // editor: options, comment and label folders, the tree bridge, colour/font, monitor
            // status, zoom and window control.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement user = provider.CreateRoot("", dir, "User");
                var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                colorFont.SetColorFontData(new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = 1, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = "DejaVu Sans" } });
                provider.CreateElement(UserTypes.CultureInfo, "CultureInfo", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.UnDefineLabelSetDlg, "UnDefineLabelSetDlg", user);
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe, "Mainframe", user);
                IElement sys = provider.CreateRoot("", dir, "SystemInfo");
                provider.CreateElement(SystemInfoTypes.MonitorStatus, "MonitorStatus", sys);
                provider.CreateElement(SystemInfoTypes.ZoomInfo, "ZoomInfo", sys);
                provider.CreateElement(SystemInfoTypes.WindowControl, "WindowControl", sys);
                IElement project = provider.CreateRoot("", dir, "Project");
                var prj = provider.CreateElement(Types.Project, "Project", project);
                var options = provider.CreateElement(OptionTypes.OptionFolder, "Option", project);
                provider.CreateElement(OptionTypes.CommonOption, "Common", options);
                ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption)provider.CreateElement(OptionTypes.LadderOption, "Ladder", options))["ActiveCircuitEditMode"] = true;
                provider.CreateElement(OptionTypes.LabelOption, "Label", options);
                provider.CreateElement(OptionTypes.DeviceCommentOption, "DeviceComment", options);
                provider.CreateElement(OptionTypes.StOption, "St", options);
                provider.CreateElement(OptionTypes.Option, "Sfc", options);
                provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
                provider.CreateElement(Types.DeviceCommentDataFolder, "Device Comment", project);
                provider.CreateElement(Types.GlobalLabelFolder, "Global Label", project);
                provider.CreateElement(Types.FbFunFolder, "FB/FUN", project);
                var pou = provider.CreateElement(Types.FbPou, "FB1", prj);
                provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                var body = (ILdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                body.InitializeLadderStorage();
                // The body's display scale (100 %), which the editor sizes its symbols by.
                body.DispScale = 100;
                var bridge = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)provider.CreateElement(TreeTypes.ProjectAndTreeViewBridge, "Bridge", project);
                bridge.AddElements(body.Id, provider.CreateElement(TreeTypes.LdBody, "Body", project).Id);
                // The tree's global label folder, listing the global label "Limit".
                var globals = (Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView.GlobalLabelFolder)provider.CreateElement(TreeTypes.GlobalLabelFolder, "Global Label", project);
                var limit = provider.CreateElement(TreeTypes.UserFolder, "Limit", globals);
                bridge.AddElements(provider.CreateElement(Types.GlobalLabel, "Limit", project.FindFirstDescendant(Types.GlobalLabelFolder)).Id, limit.Id);
                globals.SetSortIdList(new List<ulong> { limit.Id });

                // The body's seeded circuit, another circuit and the END block; the seeded circuit
                // gets a contact and a coil and the END block its END, saved as the editor saves them.
                body.Open();
                var seeded = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Single();
                var end = new GuidId();
                body.InsertBlock(seeded.Id, end, (int)BlockType.END, true, true, -1, -1, false);
                body.InsertBlock(seeded.Id, new GuidId(), (int)BlockType.CIRCUIT, true, true, -1, -1, false);
                var circuit = new CircuitBlockGrid(seeded.Id);
                var bit = new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None);
                circuit.SetCell(new GridPos(1, 0), new SingleCellElementCell(new CircuitElement(
                    new CircuitElementContactOperatorArg(CircuitElementContactOperatorArg.AContactOperator, MilCondType.Always, bit), new CircuitElementVariableArg(new Device(DeviceSymbol.X, 0)))));
                circuit.SetCell(new GridPos(2, 0), new SingleCellElementCell(new CircuitElement(
                    new CircuitElementCoilOperatorArg(CircuitElementCoilOperatorArg.CoilOperator, MilCondType.Always, bit), new CircuitElementVariableArg(new Device(DeviceSymbol.Y, 0)))));
                var script = new GridToScriptTranslator(new EntityTranslatorContext());
                body.UpdateBlock(seeded.Id, script.Translate(circuit), false, false);
                body.UpdateBlock(end, script.Translate(new EndBlockGrid(end, EndCellType.End, new GridDim(9, 1))), false, false);
                body.Commit();
                body.Close();

                try
                {
                    var control = new LDEditorControl { Size = new Size(1000, 700) };
                    control.IntializeEditor(body.Id, true);
                    check(Descendants(control).OfType<LDEditorGridControl>().First());
                }
                finally
                {
                    provider.DeleteElement(ref project);
                    provider.DeleteElement(ref user);
                    provider.DeleteElement(ref sys);
                }
            }
        }

        [Fact]
        public void OpensOverAnFbBodyWithARowPerBlock()
        {
            WithEditorOverAnFbBody(grid => Assert.Equal(3, grid.RowCount));
        }

        /// <summary>
        /// An operand label no one defined goes from the editor's platform adapter to the
        /// undefined-label dialog (318), as the editor's instruction entry hands it on once the
        /// line is parsed: over the
        /// FB body it opens for the label with the operand's data type and offers the FB's local
        /// labels, then the global labels.
        /// </summary>
        [Fact]
        public void AnUndefinedOperandLabelIsOfferedForRegistration()
        {
            WithEditorOverAnFbBody(grid =>
            {
                string name = null, type = null;
                string[] offered = null;
                var others = new List<string>();
                // The dialog is modal: a timer records and cancels it, and cancels whatever else
                // opens (a message box would hang the run).
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (form is UnDefinedLabelSetDlg dialog)
                            {
                                name = dialog.GetUndefinedLabelName;
                                type = dialog.Controls.Find("m_DataTypeTextBox", true)[0].Text;
                                offered = ((ComboBox)dialog.Controls.Find("m_LabelDataSelectionComboBox", true)[0]).Items.Cast<string>().ToArray();
                            }
                            else
                            {
                                others.Add(form.GetType().Name + ": " + form.Text);
                            }
                            form.DialogResult = DialogResult.Cancel;
                        }
                    };
                    timer.Start();
                    var model = grid.GetType().GetProperty("EditorGridModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
                    var adapter = (PlatformAdapter)model.GetType().GetProperty("PlatformAdapter").GetValue(model);
                    var show = typeof(PlatformAdapter).GetMethod("ShowUnDefinedLabelDlg", BindingFlags.NonPublic | BindingFlags.Instance, null,
                        new[] { typeof(ulong), typeof(string), typeof(MilArgSpec), typeof(bool).MakeByRefType(), typeof(string).MakeByRefType(), typeof(string) }, null);
                    ulong pouId;
                    using (var provider = new EntityProvider())
                    {
                        pouId = provider.FindRoot("Project").FindFirstDescendant(Types.FbPou).Id;
                    }
                    Assert.Equal(DialogResult.Cancel, show.Invoke(adapter, new object[] { pouId, "Speed", MilArgSpec.INT, false, "", "" }));
                }
                Assert.Empty(others);
                Assert.Equal("Speed", name);
                Assert.Equal("INT", type);
                Assert.Equal(2, offered.Length);
                Assert.EndsWith("(FB1)", offered[0]);
                Assert.EndsWith("(Limit)", offered[1]);
            });
        }

        static PlatformAdapter AdapterOf(LDEditorGridControl grid)
        {
            var model = grid.GetType().GetProperty("EditorGridModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            return (PlatformAdapter)model.GetType().GetProperty("PlatformAdapter").GetValue(model);
        }

        static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Blocks handed to the view model in any order load from the topmost one down: given the
        /// second circuit before the first, the two circuits load, not the second and END.
        /// </summary>
        [Fact]
        public void NewBlocksLoadFromTheTopmostOne()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var model = grid.GetType().GetProperty("EditorGridModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
                var viewModel = model.GetType().GetMethod("GetLadderViewModel").Invoke(model, new[] { grid.GetType().GetProperty("LDEditorGridControlID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid) });
                List<Id> blocks;
                using (var provider = new EntityProvider())
                {
                    var body = (ILdBody)provider.FindRoot("Project").FindFirstDescendant(Types.LdBody);
                    blocks = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Select(b => b.Id).ToList();
                }
                var loaded = (List<Id>)Call(viewModel, "LoadNewLadderBlock", new List<Id> { blocks[1], blocks[0] });
                Assert.Equal(new[] { blocks[0], blocks[1] }, loaded);
            });
        }

        /// <summary>
        /// The bit check of a continuous paste's next device passes a device the checker finds no
        /// error in.
        /// </summary>
        [Fact]
        public void ADeviceWithoutCheckErrorPassesTheBitCheck()
        {
            WithEditorOverAnFbBody(grid => Assert.True((bool)Call(AdapterOf(grid), "IsDeviceBitInRange", "D1")));
        }

        /// <summary>
        /// A string label monitored through its device D0 over 3 words gives one one-word (INT)
        /// entry per word, each one nest level deeper with its own one-element nest list.
        /// </summary>
        [Fact]
        public void AMonitoredStringGivesOneWordEntryPerWord()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var label = new Mileria.GXW3.Controller.Monitor.Managed.STDYNAMIC_LABEL_INFOEX { szName = "D0", stNestElement = new List<Mileria.GXW3.Controller.Monitor.Managed.STDEVICESTRUCTURE_INFO>() };
                var value = new MonitorValue { VisualVariableType = VariableType.STRING, AddressLength = 6 };
                var entries = (List<Mileria.GXW3.Controller.Monitor.Managed.STDYNAMIC_LABEL_INFOEX>)Call(AdapterOf(grid), "GetShiftedStDynamicLabelInfoEXForString", label, value, new List<uint> { 0 });
                Assert.Equal(new[] { "D0", "D1", "D2" }, entries.Select(e => e.szName));
                Assert.All(entries, e =>
                {
                    Assert.Equal(2u, e.ulDataType);
                    Assert.Equal(1, e.lNest);
                    Assert.Single(e.stNestElement);
                });
            });
        }

        /// <summary>
        /// Stands in for the monitor controller: records the calls, answers the monitored FB
        /// instance "FB1_1", which no program of the project holds, and gives defaults otherwise.
        /// </summary>
        class MonitorRecorder : System.Runtime.Remoting.Proxies.RealProxy
        {
            internal readonly List<string> Calls = new List<string>();

            internal MonitorRecorder() : base(typeof(Mileria.GXW3.Controller.Monitor.Managed.IMonitorController)) { }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                object[] args = call.Args;
                if (call.MethodName == "GetFbInstance") args[1] = "FB1_1";
                Type type = ((MethodInfo)call.MethodBase).ReturnType;
                object ret = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                return new System.Runtime.Remoting.Messaging.ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// On an M2G CPU, a value set on the contact X0, its cell as the editor made it, while an FB
        /// instance is monitored whose nesting info cannot be had is still written, by the plain
        /// write.
        /// </summary>
        [Fact]
        public void AMonitorValueWithoutFbNestingInfoIsStillWritten()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var adapter = AdapterOf(grid);
                var monitor = new MonitorRecorder();
                typeof(PlatformAdapter).GetField("m_monitorController", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adapter, monitor.GetTransparentProxy());
                typeof(PlatformAdapter).GetField("m_bIsM2GProject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(adapter, true);
                Type paramType = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param.MonitorCellCommandParam, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
                Point contact = ContactCell(grid);
                var cell = (SingleCellElementViewCell)grid[contact.Y, contact.X].CellValue;
                object param = Activator.CreateInstance(paramType, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { cell, null, -1 }, null);
                paramType.GetProperty("PlatformAdapter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(param, adapter);
                using (var provider = new EntityProvider())
                {
                    paramType.GetProperty("LdBodyId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(param, provider.FindRoot("Project").FindFirstDescendant(Types.LdBody).Id);
                }
                Type commandType = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand.WriteStateLDCellCommand, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
                object command = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(commandType);
                Call(command, "WriteMonitorValue", param);
                Assert.Contains("GetFbInstance", monitor.Calls);
                Assert.Contains("ModifyValue", monitor.Calls);
            });
        }

        /// <summary>
        /// Switching the editor to monitor write mode asks first; the confirmation dismissed with
        /// Escape (its only way to cancel) leaves the body in the mode it was in.
        /// </summary>
        [Fact]
        public void CancelledMonitorWriteConfirmationKeepsTheMode()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var adapter = AdapterOf(grid);
                var getMode = typeof(PlatformAdapter).GetMethod("GetPrgMode", BindingFlags.NonPublic | BindingFlags.Instance);
                ulong bodyId;
                using (var provider = new EntityProvider())
                {
                    bodyId = provider.FindRoot("Project").FindFirstDescendant(Types.LdBody).Id;
                }
                object before = getMode.Invoke(adapter, new object[] { bodyId });
                var shown = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            shown.Add(form.GetType().Name);
                            form.DialogResult = DialogResult.Cancel;
                        }
                    };
                    timer.Start();
                    var editor = grid.Parent;
                    while (!(editor is LDEditorControl)) editor = editor.Parent;
                    ((LDEditorControl)editor).DoCommand(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common.COMMAND_TYPE.CHANGE_MONWRITE_MODE_COMMAND);
                }
                Assert.Equal(new[] { "MonitorWriteModeChangeConfirmForm" }, shown);
                Assert.Equal(before, getMode.Invoke(adapter, new object[] { bodyId }));
            });
        }

        /// <summary>
        /// Enter on a contact in circuit mode, the mode the editor opens in, asks for the circuit
        /// input dialog.
        /// </summary>
        [Fact]
        public void EnterOnAContactInCircuitModeAsksForTheCircuitDialog()
        {
            WithEditorOverAnFbBody(grid =>
            {
                Point contact = ContactCell(grid);
                grid.CurrentCell.MoveTo(contact.Y, contact.X);
                object info = typeof(LDEditorGridControl).GetMethod("GetOtherKeyCommandInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.NotNull(info);
                Assert.Equal("Show_Circuit_Dialog_Command", info.GetType().GetProperty("CommandType").GetValue(info).ToString());
            });
        }

        static bool Dark(Color c) => c.R + c.G + c.B < 200;

        /// <summary>
        /// The grid paints a block's elements through the editor's cell renderers: the rung runs as
        /// a line across the cell right of the contact, and the contact's bars cross it.
        /// </summary>
        [Fact]
        public void PaintsTheContactOfABlockOnItsRung()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var cells = from r in Enumerable.Range(1, grid.RowCount) from c in Enumerable.Range(1, grid.ColCount) select new Point(c, r);
                Point contact = cells.First(p => grid[p.Y, p.X].CellValue is SingleCellElementViewCell);
                using (var bmp = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    Rectangle line = grid.RangeInfoToRectangle(GridRangeInfo.Cell(contact.Y, contact.X + 1));
                    int rung = Enumerable.Range(line.Top + 1, line.Height - 2).FirstOrDefault(y => Enumerable.Range(line.Left + 2, line.Width - 4).All(x => Dark(bmp.GetPixel(x, y))));
                    Assert.NotEqual(0, rung);
                    Rectangle cell = grid.RangeInfoToRectangle(GridRangeInfo.Cell(contact.Y, contact.X));
                    Assert.Contains(Enumerable.Range(cell.Left, cell.Width), x => Dark(bmp.GetPixel(x, rung - 4)) && Dark(bmp.GetPixel(x, rung + 4)));
                }
            });
        }

        static Point ContactCell(LDEditorGridControl grid)
        {
            var cells = from r in Enumerable.Range(1, grid.RowCount) from c in Enumerable.Range(1, grid.ColCount) select new Point(c, r);
            return cells.First(p => grid[p.Y, p.X].CellValue is SingleCellElementViewCell);
        }

        /// <summary>
        /// A whole-row selection hands the cells of its rows on (to device registration and the
        /// drag's parts format), as a cell selection does.
        /// </summary>
        [Fact]
        public void AWholeRowSelectionYieldsTheCellsOfItsRow()
        {
            WithEditorOverAnFbBody(grid =>
            {
                int row = ContactCell(grid).Y;
                var list = (System.Collections.IList)typeof(LDEditorGridControl).GetMethod("GetSelectedViewList", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { GridRangeInfo.Rows(row, row) });
                Assert.Contains(list.Cast<object>(), v => v is SingleCellElementViewCell);
            });
        }

        /// <summary>
        /// An FB that is deleted and then created again (as an undo does) is connected to the
        /// editor again.
        /// </summary>
        [Fact]
        public void AnFbDeletedAndCreatedAgainIsConnectedAgain()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var control = (LDEditorControl)grid.Parent.Parent;
                IElement fb;
                using (var provider = new EntityProvider())
                {
                    fb = provider.FindRoot("Project").FindFirstDescendant(Types.FbPou);
                }
                control.OnFbFunCreated(fb, null);
                Assert.True(control.OnFbFunDeleted(fb, null));
                Assert.True(control.OnFbFunCreated(fb, null));
            });
        }

        /// <summary>
        /// The wave monitor command on a contact does not throw when no wave monitor service is
        /// there to take the entries.
        /// </summary>
        [Fact]
        public void WaveMonitorCommandWithoutTheServiceDoesNotThrow()
        {
            WithEditorOverAnFbBody(grid =>
            {
                Point contact = ContactCell(grid);
                grid.CurrentCell.MoveTo(contact.Y, contact.X);
                Type commandType = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common.COMMAND_TYPE, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
                MethodInfo doCommand = typeof(LDEditorGridControl).GetMethod("DoCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { commandType }, null);
                doCommand.Invoke(grid, new[] { Enum.Parse(commandType, "WAVEMONITOR_COMMAND") });
            });
        }
    }
}
