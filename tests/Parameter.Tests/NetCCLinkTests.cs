/*
 * Tests the master unit network composition editor's default restore and the undo of that restore.
 * CreateUnit registers empty window information and builds a unit element with the given stations
 * under node 7011 and plain values under the other nodes the editor reads, and InitializeControl
 * then loads them. RecordItemChanges subscribes to the element's ItemChanged events so each
 * notification the editor sends becomes a comparable string. It is attached only after
 * initialization, so nothing the editor sends while loading gets recorded.
 */
using System.Collections.Generic;
using System.IO;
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
    /// <summary>The master unit network composition editor (269, NetCCLinkControl).</summary>
    public class NetCCLinkTests
    {
        /// <summary>
        /// Constructing ParameterDataServiceTests once ties this class to whatever shared setup
        /// that constructor performs.
        /// </summary>
        static NetCCLinkTests()
        {
            new ParameterDataServiceTests();
        }

        // The unit's stations (node 7011) as the editor reads them at its start.
        static IParameterInfo CreateUnit(EntityProvider provider, params uint[] stations)
        {
            ParameterDataEngine.Put(null, "GetWndInfo_NetCCLinkCompositionSetting", new ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM(), "");
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            var unit = (IParameterInfo)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "Unit", project);
            Db.SetValue(Db.Get(((IElement)unit).Id), "UnitName", "R16CPU");
            Db.SetValue(Db.Get(((IElement)unit).Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            var setting = new CGCParam_IntermediateParam_NetCCLinkSetting();
            foreach (uint station in stations)
            {
                // Every station occupies one, so passing stations 1 and 5 stores two one-station
                // entries.
                setting.AddData(new ST_PARAM_NETCCLINKSETTING { dwStationNo = station, dwOccupationCount = 1 });
            }
            unit.SetParameterData(7011, setting);
            unit.SetParameterData(7027, new CGCParam_IntermediateParam_ByteList());
            // The unit's slot, points and unit setting: a master station (kind 1), the rest 0.
            foreach (uint node in new uint[] { 102, 103, 105, 107, 7003, 7004, 7005, 7008, 7009, 7010, 7026, 7031 })
            {
                var value = new CGCParam_IntermediateParam_UInteger();
                value.SetUInteger(node == 7003 ? 1u : 0u);
                unit.SetParameterData(node, value);
            }
            return unit;
        }

        /// <summary>
        /// Registers the element ID with the event transfer, then records each ItemChanged
        /// notification as its change type followed by its binary payload read as 32-bit words; the
        /// returned list fills as events arrive.
        /// </summary>
        static List<string> RecordItemChanges(ulong id)
        {
            var changes = new List<string>();
            EventTransfer.Instance.AddEventLibrary(id);
            EventTransfer.Instance.SetEvent(id, EventType.ItemChanged, new EventFuncItemChangeArgs(args =>
            {
                byte[] data = null;
                uint size = 0;
                args.GetBinaryData(ref data, ref size);
                var words = new List<uint>();
                // Reads a word at offsets 0, 4, 8 and so on while below size, so a 24-byte payload
                // gives six words, as in the first expected string.
                for (int i = 0; i < size; i += 4)
                {
                    words.Add(System.BitConverter.ToUInt32(data, i));
                }
                changes.Add(args.ItemChangeType + " " + string.Join(",", words));
            }));
            return changes;
        }

        // Restoring the defaults empties the stations and tells the window the default unit
        // setting (station kind 4, mode 9, speed 9); undoing it hands the stations' numbers back.
        [Fact]
        public void Undone_default_restore_hands_the_stations_back()
        {
            using (var provider = new EntityProvider())
            using (var editor = new NetCCLinkControl(EventTransfer.Instance))
            {
                ulong id = ((IElement)CreateUnit(provider, 1, 5)).Id;
                Assert.True(editor.InitializeControl(id, "", 1, 1));
                Assert.False(editor.IsDefaultValue());
                // Recording starts only after InitializeControl, so the two expected entries are
                // the restore's notification and the undo's.
                var changes = RecordItemChanges(id);

                var operation = new OperationData();
                editor.RestoreDefaultValue(ref operation);
                Assert.True(editor.IsDefaultValue());
                // RestoreEditOperation undoes the restore from the operation data it filled; the
                // second expected entry ends with the station numbers 1 and 5.
                editor.RestoreEditOperation(operation);

                Assert.False(editor.IsDefaultValue());
                Assert.Equal(new[] { "CCLnk_CCLinkSetting 4,9,0,9,0,0", "CCLnk_CCLinkSetting 1,0,0,0,0,0,1,5" }, changes);
            }
        }

        // A unit already at its defaults restores nothing: no undo step, no change told.
        [Fact]
        public void Default_unit_restores_nothing()
        {
            using (var provider = new EntityProvider())
            using (var editor = new NetCCLinkControl(EventTransfer.Instance))
            {
                // No stations are passed, so the stored list is empty and the unit starts at its
                // defaults.
                ulong id = ((IElement)CreateUnit(provider)).Id;
                Assert.True(editor.InitializeControl(id, "", 1, 1));
                var changes = RecordItemChanges(id);

                var operation = new OperationData();
                // Returns false when nothing changes, leaving operation without an undo step and
                // sending no notification.
                Assert.False(editor.RestoreDefaultValue(ref operation));
                Assert.Empty(operation);
                Assert.Empty(changes);
            }
        }
    }
}
