using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace SystemParameter.Tests
{
    /// <summary>The multi-CPU page's memory configuration check and the refresh setting it opens (070, 268).</summary>
    public class MultiCpuRefreshTests
    {
        /// <summary>
        /// The multi-CPU page's rows: the CPU count, CPU 1 and 2's area sizes (K words), periodic
        /// communication use and the memory configuration check, an open link to the parts editor
        /// this assembly holds, copied beside the parts editors as the window loads them.
        /// </summary>
        static IElement OpenProject(EntityProvider provider, bool periodic)
        {
            SystemParameterDialogTests.PutEngineTables();
            string folder = Path.Combine(Application.StartupPath, "WorkWindowPlugin", "ParameterCommon");
            string dll = typeof(MemConfCheckControl).Assembly.Location;
            File.Copy(dll, Path.Combine(folder, Path.GetFileName(dll)), true);
            var use = SystemParameterDialogTests.Row(1, 0x2B66, NID.MCpu_CpuPeriodicComUse_Validity, "CPU periodic communication", 0x0009);
            use.stItemComboInfo = new List<ST_PARAM_WNDINFO_COMBO> { new ST_PARAM_WNDINFO_COMBO { dwItemID = 0, szItemName = "Not used" }, new ST_PARAM_WNDINFO_COMBO { dwItemID = 1, szItemName = "Use" } };
            ParameterDataEngine.Put(null, "GetWndInfo_SimpleItem", new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>
            {
                SystemParameterDialogTests.Row(1, 0x2AF9, 0x345B, "Number of CPUs"),
                SystemParameterDialogTests.Row(1, 0x2B61, 0x3330, "CPU No.1 area"),
                SystemParameterDialogTests.Row(1, 0x2B62, 0x3331, "CPU No.2 area"),
                use,
                SystemParameterDialogTests.Row(1, 0x2B67, 13300, "Memory configuration check", 0x0012, 3),
            }, "R08CPU", "MultiCpu");
            // No row has list-box or total settings (the editor reads both for each row).
            foreach (uint item in new uint[] { 0x2AF9, 0x2B61, 0x2B62, 0x2B66, 0x2B67 })
            {
                ParameterDataEngine.Put(null, "GetWndInfo_RowCtrl", new List<ST_PARAM_WNDINFO_ROWCTRL>(), "R08CPU", "0", item);
                ParameterDataEngine.Put(null, "GetWndInfo_TotalInfo", new List<ST_PARAM_WNDINFO_TOTALINFO>(), "0", item);
            }
            var editors = new List<ST_PARAM_PARTSEDITOR_INFO>();
            foreach (var type in new[] { typeof(SimpleParameterControl), typeof(SynchroUnitSelectControl), typeof(MemConfCheckControl) })
            {
                editors.Add(new ST_PARAM_PARTSEDITOR_INFO { dwEditorType = (uint)editors.Count + 1, szDllName = Path.GetFileName(type.Assembly.Location), szClassName = type.FullName });
            }
            ParameterDataEngine.Put(null, "GetWndInfo_PartsEditor", editors);

            var system = SystemParameterDialogTests.CreateProject(provider);
            var multiCpu = system.FindChild("MultiCpuSettings");
            SystemParameterDialogTests.SetUInt(multiCpu, 0x345B, 2);
            SystemParameterDialogTests.SetUInt(multiCpu, 0x3330, 2);
            SystemParameterDialogTests.SetUInt(multiCpu, 0x3331, 1);
            var flag = new CGCParam_IntermediateParam_Bool();
            flag.SetCondition(periodic);
            Assert.Equal(0u, ((IParameterInfo)multiCpu).SetParameterData(NID.MCpu_CpuPeriodicComUse_Validity, flag));
            return system;
        }

        static ST_PARAM_CHECKRESULT[] Check(MemConfCheckControl check, out bool ok)
        {
            var checker = new CheckerAccessor();
            ok = check.CheckEditValue(true, checker);
            var results = new List<ST_PARAM_CHECKRESULT>();
            checker.GetErrorInfoList(ref results);
            return results.ToArray();
        }

        // The check the multi-CPU page runs: each CPU's interrupt 45 area may not pass its send
        // area (K words x 1024), reported at that CPU's area size; with periodic communication
        // off any area is reported at the periodic communication selection.
        [Fact]
        public void MemoryConfigurationCheckHoldsEachCpusAreaToItsSendSize()
        {
            foreach (bool periodic in new[] { true, false })
            {
                using (var provider = new EntityProvider())
                {
                    var system = OpenProject(provider, periodic);
                    var host = new Form { Width = 900, Height = 600 };
                    var editor = new MultiCpuEditor(EventTransfer.Instance) { Dock = DockStyle.Fill };
                    host.Controls.Add(editor);
                    Assert.True(editor.Initialize(system.Id));
                    var check = SystemParameterDialogTests.Descendants(editor).OfType<MemConfCheckControl>().Single();

                    var i45 = new MultiRefreshItemController(EventTransfer.Instance);
                    i45.ItemInfo.AddDataRecord(2);
                    check.I45RefreshController = i45;
                    i45.ItemInfo.EditValueListTotal[0] = 2048;
                    i45.ItemInfo.EditValueListTotal[1] = 1025;
                    bool ok;
                    var results = Check(check, out ok);
                    Assert.False(ok);
                    Assert.Equal(periodic ? 0x3331u : NID.MCpu_CpuPeriodicComUse_Validity, results.Single().dwChkNodeID);
                    Assert.Equal(0x0001203A, results.Single().iErrorCode);

                    i45.ItemInfo.EditValueListTotal[1] = 1024;
                    results = Check(check, out ok);
                    Assert.Equal(periodic, ok);
                    host.Close();
                }
            }
        }

        /// <summary>
        /// The refresh setting as the memory configuration check's END setting button opens it on
        /// CPU 2, after writing the areas in words (8192 and 4096): CPU 1 refreshes 48 points
        /// (one row with no start device), CPU 2 nothing; four rows a CPU.
        /// </summary>
        static MultiRefreshSettingDialog OpenRefreshSetting(EntityProvider provider, MemConfCheckControl check, out IParameterInfo cpuOther)
        {
            var system = OpenProject(provider, true);
            var multiCpu = system.FindChild("MultiCpuSettings");
            SystemParameterDialogTests.SetUInt(multiCpu, 0x3330, 8192);
            SystemParameterDialogTests.SetUInt(multiCpu, 0x3331, 4096);
            var ownCpu = provider.FindRoot("Project").FindFirstDescendant(Types.ParameterOwnCpuInfo);
            provider.CreateElement(Types.ParameterInfo, "DeviceSettings", ownCpu);
            cpuOther = (IParameterInfo)ownCpu.FindChild("CpuOtherSettings");
            var cpu1 = new CGCParam_IntermediateParam_MultiCpuReflesh();
            cpu1.AddData(new ST_PARAM_MULTICPU_REFLESH { dwDevicePoint = 48, szTopDevice = "" });
            Assert.Equal(0u, cpuOther.SetParameterData(NID.CpuSetting_MultiRefleshDev_END_1, cpu1));
            Assert.Equal(0u, cpuOther.SetParameterData(NID.CpuSetting_MultiRefleshDev_END_1 + 1, new CGCParam_IntermediateParam_MultiCpuReflesh()));
            var window = new ST_PARAM_WNDINFO_MULTIREFRESH_ITEM();
            window.Clear();
            window.dwNodeID_END = NID.CpuSetting_MultiRefleshDev_END_1;
            window.dwNodeID_I45 = NID.CpuSetting_MultiRefleshDev_I45_1;
            window.dwRecordCount = 4;
            window.dwSerialNoMax = 4;
            window.dwHeaderColWidth = 90;
            ParameterDataEngine.Put(null, "GetWndInfo_MultiRefreshSetting", window);

            var dialog = new MultiRefreshSettingDialog(check, EventTransfer.Instance) { SelectCPUNo = 2 };
            Assert.True(dialog.InitializeMultiRefreshControl(ownCpu.Id, "CpuOtherSettings", 9, 101));
            return dialog;
        }

        // Each CPU's total row shows its refresh points over what its area leaves past the system
        // area (2048 words); OK hands the edited setting to the check.
        [Fact]
        public void RefreshSettingShowsEachCpusPointsOverItsAreaPastTheSystemArea()
        {
            using (var provider = new EntityProvider())
            {
                var check = new MemConfCheckControl(EventTransfer.Instance);
                IParameterInfo cpuOther;
                using (var dialog = OpenRefreshSetting(provider, check, out cpuOther))
                {
                    var grid = (C1.Win.C1FlexGrid.C1FlexGrid)dialog.MultiRefreshControl.MainGrid;
                    Assert.Equal("48/6144", grid[3, 2]);
                    Assert.Equal("0/2048", grid[9, 2]);

                    dialog.Show();
                    SystemParameterDialogTests.Descendants(dialog).OfType<Button>().Single(b => b.Name == "OK").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Same(dialog.MultiRefreshControl.ItemController, check.EndRefreshController);
                }
            }
        }

        // A point count typed on a row without a start device: an odd count is rounded up to whole
        // words with a warning and stored as the CPU's refresh row; text that is no count is
        // refused and stores nothing.
        [Fact]
        public void RefreshRowCountIsRoundedToWholeWordsAndStored()
        {
            using (var provider = new EntityProvider())
            {
                IParameterInfo cpuOther;
                using (var dialog = OpenRefreshSetting(provider, new MemConfCheckControl(EventTransfer.Instance), out cpuOther))
                {
                    var info = dialog.MultiRefreshControl.ItemController.ItemInfo;
                    ST_PARAM_MULTICPU_REFLESH_EX value = null;
                    Assert.Equal(InputErrCode.MustBeDevWord, info.RegistEditValue(10, (int)MultiRefresh_DevColType.DevWord, "many", ref value));
                    Assert.Empty(Stored(cpuOther, NID.CpuSetting_MultiRefleshDev_END_1 + 1));

                    value = null;
                    Assert.Equal(InputErrCode.WrongUnit, info.RegistEditValue(10, (int)MultiRefresh_DevColType.DevWord, "3", ref value));
                    Assert.Equal(new uint[] { 4 }, Stored(cpuOther, NID.CpuSetting_MultiRefleshDev_END_1 + 1));
                }
            }
        }

        /// <summary>The point counts of the refresh rows stored under the node.</summary>
        static uint[] Stored(IParameterInfo cpuOther, uint node)
        {
            var data = new CGCParam_IntermediateParam_MultiCpuReflesh();
            Assert.Equal(0u, cpuOther.GetParameterData(node, data));
            uint count = 0;
            data.GetListSize(ref count);
            var points = new uint[count];
            for (uint i = 0; i < count; i++)
            {
                var row = new ST_PARAM_MULTICPU_REFLESH();
                data.GetAtData(i, ref row);
                points[i] = row.dwDevicePoint;
            }
            return points;
        }
    }
}
