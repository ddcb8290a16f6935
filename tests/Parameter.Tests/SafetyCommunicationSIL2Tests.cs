using System.Collections.Generic;
using System.IO;
using System.Reflection;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The safety communication SIL2 setting dialog (269) as its editor's controller opens it, with
    /// the SIL2 columns (base and slot numbers after the station type).
    /// </summary>
    public class SafetyCommunicationSIL2Tests
    {
        static SafetyCommunicationSIL2Tests()
        {
            new PartsEditorTests();
        }

        // Choosing the second open type clears the safety refresh monitoring time; choosing the
        // first again gives back the SIL2 default of 3000.0 ms (the base editor's would be 60.0).
        [Fact]
        public void Second_open_type_clears_the_refresh_time_and_the_first_restores_the_SIL2_default()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
                var controller = new SafetyCommunicationSIL2ItemController(EventTransfer.Instance);
                Assert.True(controller.Initialize(element.Id, "", 1), "initialize");

                var ranges = new Dictionary<uint, System.Tuple<uint, uint>>();
                foreach (PARAM_CATEGORY device in System.Enum.GetValues(typeof(PARAM_CATEGORY))) ranges[(uint)device] = System.Tuple.Create(0u, 1024u);
                var field = new ST_CCIEF_MSF_PARAM { dwStationKind = 0, dwNetworkNo = 2, stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>() };
                var wndInfo = new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION();
                wndInfo.Clear();
                wndInfo.Set();
                // On the master (the partner list is a master's), a local station (82) set as
                // partner, on the first open type.
                var row = new SafetyCommunicationSIL2ItemInfo(wndInfo, ranges, field);
                row.m_wCommunicationTarget = 1;
                row.m_dwNetworkNo = 2;
                row.m_dwStationNo = 5;
                row.m_wStationType = 82;
                row.m_wOpenType = 0;
                row.m_dwSafetyRefreshMonitoringTime = 3000000;
                using (var dialog = new SafetyCommunicationSIL2Dialog())
                {
                    Assert.True(dialog.SetData(new List<SafetyCommunicationItemInfo> { row }, wndInfo, ranges, field,
                        new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>(), controller, new List<ST_PARAM_WNDINFO_NETCCOMPOSITION>(), "CPU"));
                    Assert.Equal("5", dialog.FlexGrid[3, 3]);
                    Assert.Equal("3000.0", dialog.FlexGrid[3, 11]);

                    var afterEdit = typeof(SafetyCommunicationDialog).GetMethod("FlexGrid_AfterEdit", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The open types by the names the item's open type list gives them.
                    string[] openTypes = { StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_9), StringResource.Instance.GetString(GXW3StringID.CCIEF_TEXT_C_3_4_3_10) };
                    dialog.FlexGrid[3, 9] = openTypes[1];
                    afterEdit.Invoke(dialog, new object[] { dialog.FlexGrid, new RowColEventArgs(3, 9) });
                    Assert.Equal(new object[] { openTypes[1], "" }, new[] { dialog.FlexGrid[3, 9], dialog.FlexGrid[3, 11] });

                    dialog.FlexGrid[3, 9] = openTypes[0];
                    afterEdit.Invoke(dialog, new object[] { dialog.FlexGrid, new RowColEventArgs(3, 9) });
                    Assert.Equal(new object[] { openTypes[0], "3000.0" }, new[] { dialog.FlexGrid[3, 9], dialog.FlexGrid[3, 11] });
                    Assert.True(dialog.IsModified(), "modified");
                }
            }
        }
    }
}
