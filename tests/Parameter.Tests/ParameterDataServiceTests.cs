/*
 * Checks the parameter data service as the parameter screens reach it, both through
 * ParameterDataAccessor and through the IParameterData service the ServiceProvider gives out. Each
 * test first fills ParameterDataEngine with canned answers, keyed by query name and its key
 * strings, and optionally by CPU type. It then asks for them through the service. The static
 * constructor prepares a private registry store before the service bus first reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The parameter data service (205's interface, 206's proxy) as the parameter screens reach it.</summary>
    public class ParameterDataServiceTests
    {
        // The service bus reads the suite's version from the registry on first use; Mono keeps the
        // registry in files, so it points at a folder of the tests' own.
        static ParameterDataServiceTests()
        {
            // A new GUID per run gives each test run its own empty store, and the variable is set
            // before any registry access.
            string store = Path.Combine(Path.GetTempPath(), "parameter-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
        }

        [Fact]
        public void Group_layout_put_in_the_engine_reads_back_through_the_screens_accessor()
        {
            // The group layout is stored under R04CPU and MemoryCard; only that pair has one.
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 3, wCategoryID = 1, szItemName = "Memory card", dwJumpItemID = 0x200, wIconImageIndex = 2 },
            }, "R04CPU", "MemoryCard");

            var accessor = new ParameterDataAccessor();
            // ConnectParameterData returns true when the accessor has a service to read from.
            Assert.True(accessor.ConnectParameterData(0x7A5902));
            var groups = new List<ST_PARAMETER_GROUP>();
            Assert.True(accessor.GetGroupInfo("R04CPU", "MemoryCard", ref groups));

            // The accessor renames fields: szItemName arrives as strCategoryLabel and dwJumpItemID
            // as dwJumpRow.
            ST_PARAMETER_GROUP group = Assert.Single(groups);
            Assert.Equal(3, group.wGroupID);
            Assert.Equal("Memory card", group.strCategoryLabel);
            Assert.Equal(0x200u, group.dwJumpRow);
            // A unit kind nobody filled has no layout.
            Assert.False(accessor.GetGroupInfo("R04CPU", "Network", ref groups));
        }

        [Fact]
        public void Queries_answer_for_the_cpu_given_to_Initialize_until_Terminate()
        {
            // A null CPU entry answers any CPU; the entry under 1 answers only once that CPU type
            // is initialized.
            ParameterDataEngine.Put(null, "GetSpecialNodeID", new List<uint> { 10 }, "Latch");
            ParameterDataEngine.Put(1, "GetSpecialNodeID", new List<uint> { 11, 12 }, "Latch");
            IParameterData data;
            // ProvideService returns true and sets data when the bus has an IParameterData.
            Assert.True(new ServiceProvider().ProvideService(out data));

            List<uint> ids;
            // 0x41: CPU type 1 in redundant mode.
            data.Initialize(new ST_PARAM_CPU_INFO(0x41));
            Assert.True(data.GetSpecialNodeID("Latch", out ids));
            Assert.Equal(new uint[] { 11, 12 }, ids);
            // The caller's list is its own copy.
            ids.Clear();
            data.GetSpecialNodeID("Latch", out ids);
            Assert.Equal(2, ids.Count);

            data.Terminate();
            // After Terminate no CPU is set, so the query falls back to the null entry's single
            // 10.
            Assert.True(data.GetSpecialNodeID("Latch", out ids));
            Assert.Equal(new uint[] { 10 }, ids);
        }

        [Fact]
        public void Refresh_devices_fill_the_list_the_screen_hands_in()
        {
            // Refresh devices are keyed by unit name alone; the accessor adds them to the list the
            // caller passes in.
            ParameterDataEngine.Put(null, "GetRefreshDeviceInfo", new List<ST_PARAM_WNDINFO_DEVINFO>
            {
                new ST_PARAM_WNDINFO_DEVINFO { szDevName = "RX", dwDevCode = 0x9C },
            }, "RJ71GF11-T2");

            var accessor = new ParameterDataAccessor();
            Assert.True(accessor.ConnectParameterData(0x7A5902));
            var devices = new List<ST_PARAM_WNDINFO_DEVINFO>();
            Assert.True(accessor.GetRefreshDeviceInfo(devices, "RJ71GF11-T2"));

            Assert.Equal("RX", Assert.Single(devices).szDevName);
        }
    }
}
