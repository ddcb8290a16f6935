/*
 * Tests the system monitor dialog over a simulated system monitor engine. Entity-provider roots
 * (Project, and for the grid test User) are reused if they exist, and created under the temp path
 * otherwise. Only the roots a test created itself are deleted afterwards. Engine.Configuration and
 * CpuStatuses decide what the simulated CPU answers, and Reset clears them before and after a run.
 * Further tests reach private members by reflection: the CC-Link parameter conversion, the display
 * item key mapping, merged-column lookup and the profile's slot occupancy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Proxy;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using MonitorTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 308: the system monitor opens through its plug-in (the Window menu's "SystemMonitor
    // ISystemMonitor") over the system monitor controller; it shows the base the simulated CPU
    // answers, unit by unit, and opens nothing while no CPU answers.
    public class SystemMonitorTests
    {
        /// <summary>
        /// Walks from the runtime type up through its base types until the field is found; if no
        /// type declares it, f stays null and GetValue throws a NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            FieldInfo f = null;
            for (; f == null && t != null; t = t.BaseType) f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)f.GetValue(o);
        }

        /// <summary>
        /// The method is always looked up on SystemMonitorDlg, whatever o's type is, so it finds
        /// both public and private instance methods; an exception thrown inside arrives wrapped in
        /// a TargetInvocationException.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return typeof(SystemMonitorDlg).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// An equipped 16-point I/O slot whose gateway, IP address and extended SRAM lists are
        /// empty rather than null.
        /// </summary>
        static STIOSLOTDETAIL Slot(string name, int io)
        {
            return new STIOSLOTDETAIL { szUnitName = name, lIONo = io, bUnitEquip = true, usPoint = 16, wUnitTypeAct = 0x00,
                IEGatewayList = new List<STIEGATEWAY>(), IPAddressList = new List<STIPADDRESS>(), exSramList = new List<STEXSRAM>() };
        }

        /// <summary>
        /// Builds one chain base, the main base, with two slots, a power unit and a CPU, plus two
        /// I/O units. Their I/O numbers are 0x00 and 0x10, so the 16 points of the first
        /// (0x00–0x0F) end where the second begins.
        /// </summary>
        static STSYSMONITORDATA MainBase()
        {
            var data = new STSYSMONITORDATA { szSystemName = "R04CPU", usChainBaseCnt = 1, usAllSlot = 2, usAllUnit = 3 };
            var main = new STBASEDETAIL { szBaseName = "R35B", bBaseEquip = true, usBaseSlot = 2, usCpuCnt = 1, usPowerCnt = 1 };
            main.stPowerInfo = new STPOWERINFO { szPowerName = "R61P", bPower = true };
            main.stCpuSlotDetail = new STCPUSLOTDETAIL { szUnitName = "R04CPU", lIONo = 0x3E00, bUnitEquip = true,
                IEGatewayList = new List<STIEGATEWAY>(), IPAddressList = new List<STIPADDRESS>(), exSramList = new List<STEXSRAM>() };
            main.IoSlotDetailArray = new List<STIOSLOTDETAIL> { Slot("RX40C7", 0x00), Slot("RY40NT5P", 0x10) };
            data.BaseDetailArray.Add(main);
            // The record holds every base the dialog can show (the main base and seven extensions).
            for (int i = 1; i < 8; i++)
            {
                // Extension entries have an empty name, no slots, and bBaseEquip left at false.
                data.BaseDetailArray.Add(new STBASEDETAIL { szBaseName = "", IoSlotDetailArray = new List<STIOSLOTDETAIL>() });
            }
            return data;
        }

        [Fact]
        public void WithoutAnAnsweringCpuThePluginOpensNothing()
        {
            SuiteRegistry.Ensure();
            // After Reset no CPU status is queued, which is the state this test exercises.
            SystemMonitorEngine.Reset();
            IElement made = null;
            using (var provider = new EntityProvider())
            {
                // made is set only when the root is created here, so the finally block deletes
                // nothing that existed before the test; the cast is needed because made is typed
                // IElement.
                var project = provider.FindRoot("Project") ?? (IRoot)(made = provider.CreateRoot("", System.IO.Path.GetTempPath(), "Project"));
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
            }
            try
            {
                using (var proxy = new SystemMonitorProxy())
                {
                    Assert.False(proxy.DoModeless(IntPtr.Zero));
                }
                // A failed modeless open must leave no SystemMonitorDlg among the open forms.
                Assert.Empty(Application.OpenForms.OfType<SystemMonitorDlg>());
            }
            finally
            {
                if (made != null) using (var provider = new EntityProvider()) provider.DeleteElement(ref made);
            }
        }

        [Fact]
        public void ShowsTheBasesUnitsInSlotOrder()
        {
            SuiteRegistry.Ensure();
            IElement madeUser = null, madeProject = null;
            using (var provider = new EntityProvider())
            {
                // The same reuse-or-create pattern as for Project, tracked in madeUser so only a
                // root created here is deleted.
                IRoot user = provider.FindRoot("User") ?? (IRoot)(madeUser = provider.CreateRoot("", System.IO.Path.GetTempPath(), "User"));
                // The user's system monitor settings (none saved yet: the default items show).
                if (user.FindDescendants(MonitorTypes.OnlineOperationSystemMonitor).Length == 0)
                    provider.CreateElement(MonitorTypes.OnlineOperationSystemMonitor, "OnlineOperationSystemMonitor", user);
                var project = provider.FindRoot("Project") ?? (IRoot)(madeProject = provider.CreateRoot("", System.IO.Path.GetTempPath(), "Project"));
                if (project.FindDescendants(ProjectTypes.Project).Length == 0) provider.CreateElement(ProjectTypes.Project, "Project", project);
            }
            // The simulated CPU answers with MainBase's configuration, and the queued status 0
            // lets the read go through.
            SystemMonitorEngine.Configuration = MainBase();
            SystemMonitorEngine.CpuStatuses.Add(0);
            var control = new SystemMonitorControl();
            var dialog = new SystemMonitorDlg();
            try
            {
                // The control reads the CPU through the system monitor controller service.
                Assert.Equal("R04CPU", control.GetSystemMonitorData().BaseDetailArray[0].stCpuSlotDetail.szUnitName);
                Assert.True(dialog.InitializeSetting(control));
                // Showing the form and pumping messages once lets the grid fill its columns before
                // they are read.
                dialog.Show();
                Application.DoEvents();
                var grid = Field<Syncfusion.Windows.Forms.Grid.GridControl>(dialog, "gridControl");
                int nameRow = Field<int>(dialog, "m_UnitNameRowIndex");
                // Column 0 is skipped; the unit names are read across columns 1..ColCount on the
                // row the dialog reports for unit names.
                var names = Enumerable.Range(1, grid.ColCount).Select(c => grid[nameRow, c].Text).ToList();
                Assert.Contains("R04CPU", names);
                Assert.True(names.IndexOf("R04CPU") < names.IndexOf("RX40C7"));
                Assert.True(names.IndexOf("RX40C7") < names.IndexOf("RY40NT5P"));
            }
            finally
            {
                dialog.Dispose();
                SystemMonitorEngine.Reset();
                using (var provider = new EntityProvider())
                {
                    if (madeProject != null) provider.DeleteElement(ref madeProject);
                    if (madeUser != null) provider.DeleteElement(ref madeUser);
                }
            }
        }

        // A CC-Link master unit's buffer gives its extended cyclic setting in bits 9 and 10 of word 0x62.
        [Fact]
        public void CcLinkCyclicSettingIsReadFromBits9And10()
        {
            // Word 0x62 lands at index 0x62 − 0x59 = 9 because the buffer starts at word 0x59.
            // 0x0400 sets bit 10 and clears bit 9, giving a two-bit field of 2, and the conversion
            // is expected to turn that into a setting of 3.
            var buffer = new ushort[0xf1];
            buffer[0x62 - 0x59] = 0x0400;
            var param = new Mileria.GXW3.Utility.Managed.Parameter.ST_CCLINK_MSF_PARAM();
            // The method is private and static, so it is invoked with a null target; param is read
            // afterwards, so its fields must be filled in place.
            typeof(UnitSelectionDlgControl).GetMethod("ConvertMSFParamForCCLinkData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { buffer, param });
            Assert.Equal(3u, param.dwCyclicSettingEX);
        }

        [Fact]
        public void DisplayItemKeysRoundTripAndUnknownKeysAreUndefined()
        {
            // ConvertDisplayItemKind is not public and is fetched by its full name from the
            // dialog's assembly. ToEnum must map 0..18 to 19 distinct kinds, and ToInt must map
            // each one back to its index. The values 19 and −1, just outside that range, both give
            // Undefined.
            Type convert = typeof(SystemMonitorDlg).Assembly.GetType("Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed.ConvertDisplayItemKind");
            MethodInfo toEnum = convert.GetMethod("ToEnum"), toInt = convert.GetMethod("ToInt");
            var kinds = Enumerable.Range(0, 19).Select(i => (DisplayItemKind)toEnum.Invoke(null, new object[] { i })).ToList();
            Assert.Equal(19, kinds.Distinct().Count());
            Assert.Equal(Enumerable.Range(0, 19), kinds.Select(k => (int)toInt.Invoke(null, new object[] { k })));
            Assert.Equal(DisplayItemKind.Undefined, toEnum.Invoke(null, new object[] { 19 }));
            Assert.Equal(DisplayItemKind.Undefined, toEnum.Invoke(null, new object[] { -1 }));
        }

        [Fact]
        public void MergedColumnsBelongToTheirUnitsFirstColumnAndSlotsComeFromTheProfile()
        {
            var dialog = new SystemMonitorDlg();
            try
            {
                // m_SlotInfoList maps a column to its MargeType. Here columns 2–4 form a
                // three-slot CPU and columns 5–6 a low/high pair, while columns 1 and 7 have no
                // entry. So GetUnitIndex maps 3 and 4 to 2 and maps 6 to 5, and leaves the other
                // columns unchanged.
                var slots = Field<System.Collections.IDictionary>(dialog, "m_SlotInfoList");
                Type marge = typeof(SystemMonitorDlg).GetNestedType("MargeType", BindingFlags.NonPublic);
                slots[2] = Enum.Parse(marge, "CPU_SLOT1");
                slots[3] = Enum.Parse(marge, "CPU_SLOT2");
                slots[4] = Enum.Parse(marge, "CPU_SLOT3");
                slots[5] = Enum.Parse(marge, "CPU_LOW");
                slots[6] = Enum.Parse(marge, "CPU_HIGH");
                Assert.Equal(new[] { 1, 2, 2, 2, 5, 5, 7 }, new[] { 1, 2, 3, 4, 5, 6, 7 }.Select(c => (int)Call(dialog, "GetUnitIndex", c)));

                // Get2SlotType returns the module type and occupied slot count from the profile
                // list, so R120PCPU gives (0x90, 3); a name missing from the profile gives (0, 1).
                var profiles = Field<List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO>>(dialog, "m_ProfileUnitInfoArray");
                profiles.Add(new Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO { szUnitName = "R120PCPU", iModuleType = 0x90, iOccupancySlotPoint = 3 });
                Assert.Equal(Tuple.Create(0x90, 3), Call(dialog, "Get2SlotType", "R120PCPU"));
                Assert.Equal(Tuple.Create(0, 1), Call(dialog, "Get2SlotType", "RX40C7"));
            }
            finally
            {
                dialog.Dispose();
            }
        }
    }
}
