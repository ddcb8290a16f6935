/*
 * Checks the interrupt priority editor as a parameter window's link row loads it. The static
 * constructor puts the fixed scan rows, the unit interrupt info and a parts editor entry of type
 * 7, all under a CPU type of their own. Open builds a project whose PC system settings hold the
 * from-unit flag, a priority list and three fixed scan timers, then lets a ParameterItemInfoLink
 * create the editor. The tests act on the editor, register through a connected checker, and read
 * the stored list back with Stored as a map from pointer number to priority.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The interrupt priority parts editor (269: fixed scan and from-unit grids under one panel)
    /// as a parameter window's link row loads it by class name.
    /// </summary>
    public class InterruptPriorityTests
    {
        // A CPU type of its own, so that the tables put here and the other tests' stay apart.
        const int CpuType = 27;

        static InterruptPriorityTests()
        {
            // Constructing a PartsEditorTests here runs that class's constructor once, before the
            // tables below are put.
            new PartsEditorTests();
            // The priority choices: None as item 0, then 1 to 8, each using its number as both ID
            // and name.
            var priorities = new List<ST_PARAM_WNDINFO_COMBO> { new ST_PARAM_WNDINFO_COMBO { dwItemID = 0, szItemName = "None" } };
            for (uint p = 1; p <= 8; p++)
            {
                priorities.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = p, szItemName = p.ToString() });
            }
            // Level 0 makes a heading row with no name. Level 1 rows are named I{0} and carry the
            // pointer number, and the last two rows have their own type and exec type with number
            // 0.
            ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN Row(uint level, uint type, uint number, uint execType = 0) => new ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN
            {
                szItemName = "Fixed scan", szDescription = "", szName = level == 0 ? "" : "I{0}", dwItemType = type,
                dwProgramExecType = execType, dwDefaultValue = 0, stComboInfoList = priorities, dwItemLevel = level, dwNumber = number,
            };
            // The heading, then I28, I29 and I30 of type 0, then the two other rows; the grid
            // shows I28 in its row 2 and I29 in row 3.
            ParameterDataEngine.Put(CpuType, "GetWndInfo_InterruptPriorityFixedScanSetting", new List<ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN>
            {
                Row(0, 0, 0), Row(1, 0, 28), Row(1, 0, 29), Row(1, 0, 30), Row(1, 2, 0, 4), Row(1, 3, 0, 5),
            });
            // The unit interrupts I0 and I1, at priority 8 unless set.
            ParameterDataEngine.Put(CpuType, "GetWndInfo_InterruptPrioritySetting", new ST_PARAM_WNDINFO_INTPRIORITY
            {
                dwNodeID = NID.PCSys_PInterruptPriority_Setting,
                stRowInfo = new ST_PARAM_WNDINFO_INTPRIORITY_ITEM
                {
                    dwDefaultValue = 8, szName = "I{0}", szDescription = "",
                    stComboInfoList = new List<ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO> { new ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO { stComboInfo = priorities } },
                },
                stRangeInfo = new List<ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE> { new ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE { ullFirst = 0, ullLast = 1 } },
            });
            // Editor type 7 is the type the link row in Open asks for, and Open asserts that the
            // link editor it gets is this control.
            ParameterDataEngine.Put(CpuType, "GetWndInfo_PartsEditor", new List<ST_PARAM_PARTSEDITOR_INFO>
            {
                new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = 7, szDllName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll", szClassName = typeof(InterruptPriorityParentControl).FullName },
            });
        }

        /// <summary>
        /// Stores data at a node of the given element; the constraint limits it to intermediate
        /// parameter types.
        /// </summary>
        static void Set<T>(IParameterInfo parameter, uint node, T data) where T : IGCParam_IntermediateParam => parameter.SetParameterData(node, data);

        /// <summary>Opens the editor over a project whose PC system settings hold these values; returns its settings element.</summary>
        static IParameterInfo Open(EntityProvider provider, Form host, bool fromUnit, ST_PARAM_INTERRUPT[] stored, out InterruptPriorityParentControl editor)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            provider.CreateElement(Types.Project, "Project", project);
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(CpuType));
            // The settings are split over two child elements; Open returns PcSystemSettings, which
            // is where the priority list is read back.
            provider.CreateElement(Types.ParameterInfo, "ProgramSettings", element);
            provider.CreateElement(Types.ParameterInfo, "PcSystemSettings", element);
            // An empty program setting list.
            Set((IParameterInfo)element.FindChild("ProgramSettings"), NID.ProgramSetting_List, new CGCParam_IntermediateParam_ProgramSetting());
            var pcsys = (IParameterInfo)element.FindChild("PcSystemSettings");
            var flag = new CGCParam_IntermediateParam_Bool();
            flag.SetCondition(fromUnit);
            // fromUnit is stored at the from-unit node; both tests pass true.
            Set(pcsys, NID.PCSys_PInterruptPriority_FromUnit, flag);
            var list = new CGCParam_IntermediateParam_InterruptPriority();
            foreach (var entry in stored) list.AddData(entry);
            Set(pcsys, NID.PCSys_PInterruptPriority_Setting, list);
            // I28 runs every 10 ms, I29 every 1 ms, I30 is not used (no interval).
            foreach (var timer in new[] { (NID.NID_PCSys_IntS_I28, NID.NID_PCSys_IntS_I28_Validity, 10000.0), (NID.NID_PCSys_IntS_I29, NID.NID_PCSys_IntS_I29_Validity, 1000.0), (NID.NID_PCSys_IntS_I30, NID.NID_PCSys_IntS_I30_Validity, 0.0) })
            {
                var valid = new CGCParam_IntermediateParam_Bool();
                // A timer counts as valid only when its interval is not 0, so I30 is marked
                // invalid.
                valid.SetCondition(timer.Item3 != 0);
                Set(pcsys, timer.Item2, valid);
                var span = new CGCParam_IntermediateParam_TimeSpan();
                span.SetTimeSpan(timer.Item3);
                Set(pcsys, timer.Item1, span);
            }

            var row = new ParameterItemInfoLink(EventTransfer.Instance);
            // Editor type 7 and the element name PcSystemSettings place the link row over the
            // settings element.
            row.SetWndStructInfo(new ST_PARAM_WNDINFO_SIMPLE_ITEM { wGroupID = 1, wCategoryID = 1, szElementName = "PcSystemSettings", dwEditorType = 7, stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO>() });
            row.SetContainer(host);
            // The accessor must be initialized before InitializeItem creates the editor.
            Assert.True(row.InitializeEntityAccessor(element.Id));
            Assert.True(row.InitializeItem());
            editor = Assert.IsType<InterruptPriorityParentControl>(row.LinkEditor);
            // The editor is made visible, and the tests show the host form before reading any grid
            // value.
            editor.Visible = true;
            return pcsys;
        }

        /// <summary>
        /// Reads the stored priority list into a map from pointer number to priority; a repeated
        /// pointer number keeps its last entry.
        /// </summary>
        static Dictionary<uint, uint> Stored(IParameterInfo pcsys)
        {
            var list = new CGCParam_IntermediateParam_InterruptPriority();
            // 0 means the list was read; otherwise the assert stops the test.
            Assert.Equal(0u, pcsys.GetParameterData(NID.PCSys_PInterruptPriority_Setting, list));
            uint count = 0;
            list.GetListSize(ref count);
            var result = new Dictionary<uint, uint>();
            for (uint i = 0; i < count; i++)
            {
                var entry = new ST_PARAM_INTERRUPT();
                list.GetAtData(i, ref entry);
                result[entry.dwPointerNo] = entry.dwPriority;
            }
            return result;
        }

        // The automatic allocation gives the shortest fixed scan interval the highest priority
        // (1), the next one 2, and leaves a timer with no interval alone; registering writes
        // the priorities given into the interrupt priority list.
        [Fact]
        public void Automatic_allocation_ranks_the_fixed_scans_by_interval_and_registering_writes_them()
        {
            using (var provider = new EntityProvider())
            using (var host = new Form())
            {
                // No priorities are stored, so every fixed scan starts without one.
                var pcsys = Open(provider, host, true, new ST_PARAM_INTERRUPT[0], out var editor);
                host.Show();
                // The parent check picks the fixed scan grid among the FlexGrid controls found
                // under the editor.
                var grid = (C1.Win.C1FlexGrid.C1FlexGrid)editor.Controls.Find("FlexGrid", true).First(g => g.Parent is InterruptPriorityFixedScanControl);
                Assert.Equal("I28", grid.GetDataDisplay(2, 0));
                // Column 1 shows I28's 10 ms interval, which starts with 10.0.
                Assert.StartsWith("10.0", grid.GetDataDisplay(2, 1));

                ToolDialogHost.Field<InterruptPriorityFixedScanControl>(editor, "FixedScanControl").AutoAllocation();
                // I29, at 1 ms, has the shortest interval and gets 1 in row 3; I28, at 10 ms, gets
                // 2 in row 2.
                Assert.Equal("2", grid.GetDataDisplay(2, 2));
                Assert.Equal("1", grid.GetDataDisplay(3, 2));

                var checker = new CheckerAccessor();
                Assert.True(checker.ConnectChecker());
                Assert.True(editor.RegistEditValue(checker));
                var stored = Stored(pcsys);
                Assert.Equal(2u, stored[28]);
                Assert.Equal(1u, stored[29]);
                // I30 has no interval, so it gets no entry.
                Assert.False(stored.ContainsKey(30));
            }
        }

        // Switching the unit interrupts' priorities off puts them back to their default before
        // registering, so a unit interrupt's own priority leaves the list; the fixed scan
        // priorities stay.
        [Fact]
        public void Unit_interrupts_switched_off_lose_their_priorities_on_registering()
        {
            using (var provider = new EntityProvider())
            using (var host = new Form())
            {
                // Pointer 0 is the unit interrupt I0 from the 0 to 1 range, stored at 3; pointer
                // 28 is I28, stored at 2.
                var stored = new[] { new ST_PARAM_INTERRUPT { dwPointerNo = 0, dwPriority = 3 }, new ST_PARAM_INTERRUPT { dwPointerNo = 28, dwPriority = 2 } };
                var pcsys = Open(provider, host, true, stored, out var editor);
                host.Show();
                var checker = new CheckerAccessor();
                Assert.True(checker.ConnectChecker());
                Assert.True(editor.RegistEditValue(checker));
                // With the unit interrupts on, the first registration keeps I0 at 3.
                Assert.Equal(3u, Stored(pcsys)[0]);

                ((ComboBox)editor.Controls.Find("cmbPInterruptPriority_FromUnit", true)[0]).SelectedIndex = 1;
                // After index 1 is selected, registering drops I0 from the list, while I28 keeps
                // its 2.
                Assert.True(editor.RegistEditValue(checker));
                var after = Stored(pcsys);
                Assert.False(after.ContainsKey(0));
                Assert.Equal(2u, after[28]);
            }
        }
    }
}
