using System.Collections.Generic;
using System.IO;
using System.Reflection;
using C1.Win.C1FlexGrid;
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
    /// The safety communication setting dialog (269) as its editor's controller opens it: given the
    /// editing rows and the controller as its check, it hands back the rows in use.
    /// </summary>
    public class SafetyCommunicationTests
    {
        static SafetyCommunicationTests()
        {
            new PartsEditorTests();
        }

        // A slave's row set to the host takes the own network number and the typed station number,
        // and is handed back; the untouched rows (no communication target) are not.
        [Fact]
        public void Dialog_hands_back_only_the_rows_given_a_communication_target()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
                var controller = new SafetyCommunicationItemController(EventTransfer.Instance);
                Assert.True(controller.Initialize(element.Id, "", 1), "initialize");

                // The safety devices' ranges (device type -> first, end), as the device settings give them.
                var ranges = new Dictionary<uint, System.Tuple<uint, uint>>();
                foreach (PARAM_CATEGORY device in System.Enum.GetValues(typeof(PARAM_CATEGORY))) ranges[(uint)device] = System.Tuple.Create(0u, 1024u);
                var network = new ST_CCIEF_MSF_PARAM { dwStationKind = 1, dwNetworkNo = 2, stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>() };
                // The window information as the controller prepares it (BuildItemInfoArray).
                var wndInfo = new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION();
                wndInfo.Clear();
                wndInfo.Set();
                using (var dialog = new SafetyCommunicationDialog())
                {
                    Assert.True(dialog.SetData(new List<SafetyCommunicationItemInfo>(), wndInfo, ranges, network,
                        new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>(), controller, false, new List<St_Msf_Servicemgr_Cclinkief_Safetyinfo>()));
                    var rows = new List<SafetyCommunicationItemInfo>();
                    dialog.GetData(ref rows);
                    Assert.Empty(rows);

                    var afterEdit = typeof(SafetyCommunicationDialog).GetMethod("FlexGrid_AfterEdit", BindingFlags.Instance | BindingFlags.NonPublic);
                    var first = (SafetyCommunicationItemInfo)dialog.FlexGrid.Rows[3].UserData;
                    string[] targets = first.GetComboSelection(1).Split('|');
                    dialog.FlexGrid[3, 1] = targets[1];
                    afterEdit.Invoke(dialog, new object[] { dialog.FlexGrid, new RowColEventArgs(3, 1) });
                    dialog.FlexGrid[3, 3] = "5";
                    afterEdit.Invoke(dialog, new object[] { dialog.FlexGrid, new RowColEventArgs(3, 3) });

                    dialog.GetData(ref rows);
                    Assert.Single(rows);
                    Assert.Same(first, rows[0]);
                    Assert.Equal(new uint[] { 2, 5 }, new[] { rows[0].m_dwNetworkNo, rows[0].m_dwStationNo });
                    Assert.True(dialog.IsModified(), "modified");
                }
            }
        }
    }
}
