using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using System.Collections.Generic;
using Xunit;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace SystemParameter.Tests
{
    /// <summary>The system parameter dialog (309): its I/O assignment page on a project and the base checks it runs.</summary>
    public class SystemParameterDialogTests
    {
        // The service bus reads the suite's version from the registry on first use; Mono keeps the
        // registry in files, so it points at a folder of the tests' own.
        static SystemParameterDialogTests()
        {
            string store = Path.Combine(Path.GetTempPath(), "sysparam-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
        }

        /// <summary>What the parameter data engine answers for the dialog's pages: their groups and
        /// rows, the simple parameter editor and the synchronization unit selection as parts
        /// editors, and the I/O assignment window's layout.</summary>
        internal static void PutEngineTables()
        {
            string folder = Path.Combine(Application.StartupPath, "WorkWindowPlugin", "ParameterCommon");
            Directory.CreateDirectory(folder);
            string dll = typeof(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl).Assembly.Location;
            File.Copy(dll, Path.Combine(folder, Path.GetFileName(dll)), true);
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 21, szItemName = "Slot" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 11, szItemName = "Base" },
            }, "R08CPU", "IOAssignment");
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 31, szItemName = "Multiple CPU", dwJumpItemID = 0x2AF9 },
            }, "R08CPU", "MultiCpu");
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 41, szItemName = "Synchronization", dwJumpItemID = 0x2B00 },
            }, "R08CPU", "SystemParamSynchro");
            // Each page's rows: the CPU count on the multi-CPU page, the target unit selection (an
            // open link to the unit selection editor) on the synchronization page.
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleItem", new List<ST_PARAM_WNDINFO_SIMPLE_ITEM> { Row(1, 0x2AF9, 0x345B, "Number of CPUs") }, "R08CPU", "MultiCpu");
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleItem", new List<ST_PARAM_WNDINFO_SIMPLE_ITEM> { Row(1, 0x2B00, 12105, "Target unit", 0x0012, 2) }, "R08CPU", "SystemParamSynchro");
            ParameterDataEngine.Put(null, "GetWndInfo_PartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
            {
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 1, szDllName = Path.GetFileName(dll), szClassName = typeof(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl).FullName },
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 2, szDllName = Path.GetFileName(dll), szClassName = typeof(Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SynchroUnitSelectControl).FullName },
            });
            // An empty slot (unit code 0) is no generic unit: it has no generic name.
            ParameterDataEngine.Put(null, "GetGenericUnitName", "", 0u);
            foreach (IOAssignmentBaseMode mode in new[] { IOAssignmentBaseMode.Auto, IOAssignmentBaseMode.Detailed })
            {
                ParameterDataEngine.Put(null, "GetWndInfo_IOAssignment", new ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM { MaxSlotNum = 12, IsVisibleViewSettingButton = true, IsVisibleBaseMode = true }, mode);
            }
        }

        internal static ST_PARAM_WNDINFO_SIMPLE_ITEM Row(ushort group, uint item, uint node, string name, ushort type = 0x0003, uint editor = 0)
        {
            var row = new ST_PARAM_WNDINFO_SIMPLE_ITEM();
            row.Clear();
            row.wGroupID = group;
            row.dwItemID = item;
            row.dwNodeID = node;
            row.szItemName = name;
            row.wItemType = type;
            row.dwEditorType = editor;
            return row;
        }

        internal static void SetUInt(IElement e, uint node, uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            Assert.Equal(0u, ((IParameterInfo)e).SetParameterData(node, data));
        }

        /// <summary>
        /// A project with the system parameter folder and what the native engine keeps in it for
        /// an R08CPU alone on the main base: no base settings, the CPU in slot 0 (I/O 0x3E00), no
        /// empty slots, one CPU, and the CPU's slot error modes.
        /// </summary>
        internal static IElement CreateProject(EntityProvider provider)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            provider.CreateElement(Types.Project, "Project", project);
            var units = provider.CreateElement(Types.ParameterUnitFolder, "ParameterUnitFolder", project);
            var cpus = provider.CreateElement(Types.ParameterInfo, "ParameterCpuFolder", units);
            var ownCpu = provider.CreateElement(Types.ParameterOwnCpuInfo, "ParameterOwnCpuInfo", cpus);
            Db.SetValue(Db.Get(ownCpu.Id), "UnitName", "R08CPU");
            var cpuOther = provider.CreateElement(Types.ParameterInfo, "CpuOtherSettings", ownCpu);
            SetUInt(cpuOther, 3966, 0);
            for (uint slot = 0; slot < 12; slot++) SetUInt(cpuOther, 3902 + slot, 0);
            SetUInt(cpuOther, 3882, 1);
            var system = provider.CreateElement(Types.ParameterSystemFolder, "ParameterSystemFolder", project);
            foreach (string child in new[] { "ParameterIoAssignment", "MultiCpuSettings", "SynchroSettings" })
            {
                var e = provider.CreateElement(Types.ParameterInfo, child, system);
                Db.SetValue(Db.Get(e.Id), "UnitName", "R08CPU");
                Db.SetValue(Db.Get(e.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(1));
            }
            var io = (IParameterInfo)system.FindChild("ParameterIoAssignment");
            Assert.Equal(0u, io.SetParameterData(11201, new CGCParam_IntermediateParam_BaseInfoList()));
            var slots = new CGCParam_IntermediateParam_SlotInfoList();
            slots.AddSlotInfo(new ST_PARAM_SLOTINFO { dwUnitKind = 9, szUnitName = "R08CPU", dwXYNo = 0x3E00, dwOccupationSlotNum = 1, bOwnCpu = true, dwCpuNo = 1 });
            Assert.Equal(0u, io.SetParameterData(11301, slots));
            SetUInt((IElement)io, 11101, 0);
            SetUInt(system.FindChild("MultiCpuSettings"), 0x345B, 1);
            // The engine's node validity: the multi-CPU and synchronization settings apply to the CPU.
            Db.SetValue(Db.Get(system.FindChild("MultiCpuSettings").Id), "NodeValidity|" + NID.MCpu, true);
            Db.SetValue(Db.Get(system.FindChild("SynchroSettings").Id), "NodeValidity|" + NID.Synchro_Setting, true);
            // The synchronization settings: no slot synchronized (slot words 12106-12110), no
            // network or input unit (12300, 12301), master kind 1 in slot 0.
            var synchro = system.FindChild("SynchroSettings");
            for (uint node = 12106; node <= 12110; node++) SetUInt(synchro, node, 0);
            foreach (uint node in new uint[] { 12300, 12301 })
            {
                var flag = new CGCParam_IntermediateParam_Bool();
                flag.SetCondition(false);
                Assert.Equal(0u, ((IParameterInfo)synchro).SetParameterData(node, flag));
            }
            SetUInt(synchro, NID.Synchro_Master_Setting_Kind, 1);
            SetUInt(synchro, NID.Synchro_Master_Setting_SlotNo, 0);
            return system;
        }

        // The dialog's I/O assignment page loads the project's I/O assignment element: the tree
        // lists the engine's groups, and the slot group (the first) lays out the CPU row and the
        // window's slot count of rows under the header and count rows.
        [Fact]
        public void IOAssignmentPageLoadsTheProjectsAssignment()
        {
            using (var provider = new EntityProvider())
            {
                PutEngineTables();
                var system = CreateProject(provider);
                var host = new Form { Width = 900, Height = 600 };
                var editor = new IOAssignmentEditorControl(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer.Instance) { Dock = DockStyle.Fill };
                host.Controls.Add(editor);
                Assert.True(editor.Initialize(system.Id));

                var tree = (TreeView)editor.Controls.Find("TreeView_Parameter", true).Single();
                Assert.Equal(new[] { "Slot", "Base" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.Equal(2, editor.GetDispGroupID());
                var grid = editor.Grid;
                Assert.Equal(SystemParameterStatic.CPU_SLOT, grid.GetData(2, 0));
                Assert.Equal(3 + 12, grid.Rows.Count);

                host.Close();
            }
        }

        // The whole dialog as the suite's Window menu opens it (ChildFrame.config's
        // "SystemParameter ISystemParameterDialog", through its plug-in) over a project: the I/O
        // assignment, multi-CPU and synchronization pages each show their rows.
        [Fact]
        public void WindowMenuOpensTheWholeDialogWithEachPagesRows()
        {
            string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dir, "DialogPlugin"));
            File.Copy(typeof(SystemParameterDialogProxy).Assembly.Location, Path.Combine(dir, "DialogPlugin", "SystemParameterPlugin.Proxy.dll"), true);
            using (var provider = new EntityProvider())
            {
                PutEngineTables();
                CreateProject(provider);
                string[] pages = null;
                bool[] rows = null;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<SystemParameterForm>().FirstOrDefault();
                    if (form == null || !form.Visible) return;
                    timer.Stop();
                    var tabs = form.Controls.Find("tabControl1", true).OfType<TabControl>().Single().TabPages.Cast<TabPage>().ToArray();
                    pages = tabs.Select(p => p.Name).ToArray();
                    rows = new[] { 0x2AF9u, 0x2B00u }.Select((item, i) => Descendants(tabs[i + 1]).OfType<C1.Win.C1FlexGrid.C1FlexGrid>()
                        .Any(g => g.Rows.Cast<C1.Win.C1FlexGrid.Row>().Any(r => item.Equals(r.UserData)))).ToArray();
                    form.Close();
                };
                timer.Start();
                using (var dialogs = new DialogProvider())
                using (var dialog = dialogs.ProvideDialog<IDialogProviderProxy>("SystemParameter", "ISystemParameterDialog"))
                {
                    ((IDialog)dialog).DoModal();
                }
                timer.Dispose();
                Assert.Equal(new[] { "tabPage1", "tabPage2", "tabPage3" }, pages);
                Assert.Equal(new[] { true, true }, rows);
            }
        }

        // Moving the second of three CPUs down swaps its I/O address with the third's: each
        // entry of the CPU list takes the other's address.
        [Fact]
        public void MovingACpuDownSwapsItsAddressWithTheNextCpu()
        {
            using (var provider = new EntityProvider())
            {
                PutEngineTables();
                var system = CreateProject(provider);
                var slots = new CGCParam_IntermediateParam_SlotInfoList();
                foreach (uint xy in new uint[] { 0x3E00, 0x3E10, 0x3E20 })
                    slots.AddSlotInfo(new ST_PARAM_SLOTINFO { dwUnitKind = 9, szUnitName = "R08CPU", dwXYNo = xy, dwOccupationSlotNum = 1, dwSlotNo = (xy - 0x3E00) / 16, dwCpuNo = (xy - 0x3E00) / 16 + 1 });
                Assert.Equal(0u, ((IParameterInfo)system.FindChild("ParameterIoAssignment")).SetParameterData(11301, slots));
                var editor = new IOAssignmentEditorControl(Mileria.GXW3.WorkWindow.Parameter.Common.EventTransfer.Instance);
                Assert.True(editor.Initialize(system.Id));
                // The own CPU's caption keeps its suffix (the string table is not here), so the profile lists it too.
                foreach (string name in new[] { "R08CPU", editor.Grid.GetCellText(2, 1) })
                    editor.ProfileList.Add(new ST_PARAM_PROFILE_UNIT_INFO { szTypeName = name, iOccupancySlotPoint = 1, iModuleType = 0x90 });

                var move = new IOSlotCpuMoveBehavior(editor);
                int row = 3;
                Assert.True(move.CheckCanMove(false, row));
                Assert.True(move.MoveMultiCpuRows(false, ref row));
                List<ST_CPUUNIT_INFO> cpus = null;
                editor.ItemController.GetCpuInfoList(ref cpus);
                Assert.Equal(new uint[] { 0x3E20, 0x3E10 }, new[] { cpus[1].dwAfterXYNo, cpus[2].dwAfterXYNo });
            }
        }

        internal static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control below in Descendants(child)) yield return below;
            }
        }

        static IOAssignmentBaseData Bases(IOAssignmentSlotData slots, params uint[] slotCounts)
        {
            var bases = new IOAssignmentBaseData(slots);
            for (int i = 0; i < slotCounts.Length; i++)
            {
                bases.SetParameterData(i, new ST_PARAM_BASEINFO { dwBaseNo = (uint)i, dwSlotNum = slotCounts[i] });
            }
            bases.UpdateSlotInfoList(12);
            return bases;
        }

        // Leaving the base settings: the own CPU must still fit on the main base, and a change in
        // the number of bases or in a base's slot count asks for the I/O assignment to be
        // confirmed again; the slot group needs only the CPU check.
        [Fact]
        public void BaseChangeChecksTheOwnCpuAndAsksToConfirmChangedBases()
        {
            var slots = new IOAssignmentSlotData();
            slots.SetParameterData(0, 3, new ST_PARAM_SLOTINFO { dwSlotNo = 3, dwOccupationSlotNum = 2, bOwnCpu = true, dwUnitKind = 9 });
            var grid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            uint error = 0;

            var before = Bases(slots, 5, 8);
            var now = Bases(slots, 3, 8);
            Assert.False(IOAssignmentChecker.CheckUnmountUnit(1, ref before, ref now, ref error, false, ref grid));
            Assert.Equal((uint)IOAssignmentChecker.ERROR_OWNCPU_NOTHING, error);

            now = Bases(slots, 4, 8);
            Assert.False(IOAssignmentChecker.CheckUnmountUnit(1, ref before, ref now, ref error, false, ref grid));
            Assert.Equal((uint)IOAssignmentChecker.ERROR_IOASSIGNMENT_CONFIRM, error);
            Assert.True(IOAssignmentChecker.CheckUnmountUnit(2, ref before, ref now, ref error, false, ref grid));

            now = Bases(slots, 5);
            Assert.False(IOAssignmentChecker.CheckUnmountUnit(1, ref before, ref now, ref error, false, ref grid));
            Assert.Equal((uint)IOAssignmentChecker.ERROR_IOASSIGNMENT_CONFIRM, error);

            now = Bases(slots, 5, 8);
            Assert.True(IOAssignmentChecker.CheckUnmountUnit(1, ref before, ref now, ref error, false, ref grid));
            Assert.Equal(0u, error);
        }

        // Deleting the upper entry of a redundant pair ungroups that pair: its partner is left
        // unpaired and the following pair keeps its link.
        [Fact]
        public void DeletingTheUpperEntryOfAPairUngroupsThatPairOnly()
        {
            var groups = new IOAssignmentRedundantGroupData();
            foreach (uint xy in new uint[] { 0x10, 0x20, 0x30, 0x40 })
            {
                groups.SetParameterData(new ST_PARAM_SLOTINFO { dwXYNo = xy });
            }
            groups.SetParameterData_PairXYNo(0x10, 0x20);
            groups.SetParameterData_PairXYNo(0x30, 0x40);

            Assert.True(groups.DeleteData(0x20));
            Assert.Equal(RedundantGroupInfo.InvalidXYNo, groups.GetParameterData(0x10).PairXYNo);
            Assert.Equal(0x40u, groups.GetParameterData(0x30).PairXYNo);
            Assert.Equal(0x30u, groups.GetParameterData(0x40).PairXYNo);
        }

        // The slot backup keeps the slots as they were when it was taken.
        [Fact]
        public void SlotBackupKeepsTheSlotReplacedAfterIt()
        {
            var slots = new IOAssignmentSlotData();
            var saved = new ST_PARAM_SLOTINFO { dwSlotNo = 1, szUnitName = "A" };
            slots.SetParameterData(0, 1, saved);
            slots.BackUpSlotData();
            slots.SetParameterData(0, 1, new ST_PARAM_SLOTINFO { dwSlotNo = 1, szUnitName = "B" });

            ST_PARAM_SLOTINFO backedUp = null;
            Assert.True(slots.GetParameterDataFromBackUpData(0, 1, ref backedUp));
            Assert.Same(saved, backedUp);
        }
    }
}
