/*
 * OpenDialog builds a parameter element and an initialized controller. It fills connections + 1
 * SafetyCommunicationTSNItemInfo rows, all but the last in use, with the same address and station.
 * It hands them to SetData with the two networks and the base times 200000 and 100000. The tests
 * read the private IntervalValue and CyclicTimeValue labels by reflection. Station kind 0 fills
 * both labels with worked-out times, while station kind 1 leaves the interval empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The safety communication TSN setting dialog (269) as its editor's controller opens it: on the
    /// controlling station it works out the link interval and the cyclic time the rows in use add.
    /// </summary>
    public class SafetyCommunicationTSNTests
    {
        /// <summary>
        /// Constructing PartsEditorTests once runs that class's constructor before these tests.
        /// </summary>
        static SafetyCommunicationTSNTests()
        {
            new PartsEditorTests();
        }

        // Unicast at 1 Gbps, two connections to one station (one destination): 1 packet, 1 frame,
        // (30 + 16 + 160) * 4 + 1661 = 2485 ns more per cycle, and the connections'
        // 2 * 7000 + 20000 on the link interval: 200000 -> 236.485 -> 237, 100000 -> 103. An
        // unused row adds nothing.
        [Fact]
        public void Controlling_station_shows_the_link_interval_and_cyclic_time_its_connections_need()
        {
            // dwStationKind 0 is what makes the dialog work out the times; speed and mode 0 give
            // the figures traced in the test's comment.
            var network = new ST_CCIE_NEXUS_MSF_PARAM { dwStationKind = 0, dwMode = 0, dwTransmissionSpeed = 0, dwNetworkNo = 1, stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>() };
            using (var dialog = OpenDialog(network, 2))
            {
                // Both values show with two decimals; the cyclic time goes 100000 + 2485 = 102485
                // ns, shown as 102.485 and rounded up to 103.00.
                Assert.Equal(new[] { "237.00", "103.00" }, new[] { Label(dialog, "IntervalValue").Text, Label(dialog, "CyclicTimeValue").Text });
            }
        }

        // On a station that is not the controlling one the times are not worked out.
        [Fact]
        public void Other_station_works_out_no_link_interval()
        {
            // Only dwStationKind differs from the controlling station's case.
            var network = new ST_CCIE_NEXUS_MSF_PARAM { dwStationKind = 1, dwMode = 0, dwTransmissionSpeed = 0, dwNetworkNo = 1, stNexusCompositionList = new List<ST_PARAM_NETCCOMPOSITION>() };
            using (var dialog = OpenDialog(network, 2))
            {
                // The interval label stays an empty string.
                Assert.Equal("", Label(dialog, "IntervalValue").Text);
            }
        }

        private static SafetyCommunicationTSNDialog OpenDialog(ST_CCIE_NEXUS_MSF_PARAM network, int connections)
        {
            // The provider is disposed when this method returns, after SetData has run; the tests
            // read the labels only afterwards.
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var controller = new SafetyCommunicationTSNItemController(EventTransfer.Instance);
                // The controller has to initialize over the element before it goes to SetData.
                Assert.True(controller.Initialize(element.Id, "", 1), "initialize");

                var ranges = new Dictionary<uint, System.Tuple<uint, uint>>();
                // Every PARAM_CATEGORY value gets the range 0 to 1024.
                foreach (PARAM_CATEGORY device in System.Enum.GetValues(typeof(PARAM_CATEGORY))) ranges[(uint)device] = System.Tuple.Create(0u, 1024u);
                var field = new ST_CCIEF_MSF_PARAM { dwStationKind = 0, dwNetworkNo = 1, stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>() };
                var wndInfo = new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION();
                // The window info is cleared first and then set.
                wndInfo.Clear();
                wndInfo.Set();
                var rows = new List<SafetyCommunicationItemInfo>();
                // The loop runs connections + 1 times: for 2, rows 0 and 1 are in use and row 2 is
                // not.
                for (int i = 0; i <= connections; i++)
                {
                    var row = new SafetyCommunicationTSNItemInfo(wndInfo, ranges, network, field);
                    // The last row stays unused (no communication target).
                    row.m_wCommunicationTarget = (ushort)(i < connections ? 1 : 0);
                    // Every row has the same address and station number, so all connections go to
                    // one destination.
                    row.m_dwIPAddress = 0xC0A80305;
                    row.m_dwStationNo = 5;
                    rows.Add(row);
                }
                var dialog = new SafetyCommunicationTSNDialog();
                // The last two arguments are the base times that the link interval and the cyclic
                // time grow from.
                Assert.True(dialog.SetData(rows, wndInfo, ranges, network, field, new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>(), controller, "CPU", 200000, 100000));
                return dialog;
            }
        }

        private static Label Label(Form dialog, string name)
        {
            // The field is looked up on SafetyCommunicationDialog, because reflection on a derived
            // type does not return a base class's private fields.
            return (Label)typeof(SafetyCommunicationDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }
    }
}
