/*
 * Tests default restore and its undo in two network composition editors, NetB and NetE, over a
 * parameter element built by CreateParameter. Each test stores station or connection data under
 * the editor's nodes and initializes the editor. It then calls RestoreDefaultValue to fill an
 * OperationData and passes that same operation to RestoreEditOperation to undo the restore. The
 * NetB test watches the result through ItemChanged notifications, while the NetE test writes it
 * with RegistEditValue and reads the stored connection list back from the element.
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
    /// <summary>The network composition parts editors (269): field basic network (NetB) and Ethernet (NetE).</summary>
    public class NetCompositionTests
    {
        /// <summary>
        /// Constructing ParameterDataServiceTests once ties these tests to whatever shared setup
        /// that constructor performs.
        /// </summary>
        static NetCompositionTests()
        {
            new ParameterDataServiceTests();
        }

        static IParameterInfo CreateParameter(EntityProvider provider)
        {
            // Both tests share this setup, which registers NetE window information with config
            // mode ID 1 under an empty unit key.
            ParameterDataEngine.Put(null, "GetWndInfo_NetECompositionSetting", new ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM { dwConfigModeID = 1 }, "");
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
            Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
            return (IParameterInfo)element;
        }

        // Undoing a restore to the defaults brings the stations back and tells the window their
        // occupied sizes: X and Y 64 points, SB and SW 32 a occupied station.
        [Fact]
        public void NetB_undone_default_restore_reports_the_stations_occupied_sizes()
        {
            // Registers an empty default scan list for the NetB editor before it starts.
            ParameterDataEngine.Put(null, "GetDefaultParameter_NetBasicLinkScan", new List<ST_PARAM_NET_BASIC_LINK_SCAN_DEFAULT>(), "");
            using (var provider = new EntityProvider())
            using (var editor = new NetBCompositionControl(EventTransfer.Instance))
            {
                var parameter = CreateParameter(provider);
                var stored = new CGCParam_IntermediateParam_NetBasicComposition();
                // Stations 1 and 2 occupy 1 and 3 stations, four occupied stations in all.
                stored.AddStaInfo(new ST_PARAM_NET_BASIC_COMPOSITION { dwStNo = 1, dwOccupationCnt = 1, dwGroup = 1 });
                stored.AddStaInfo(new ST_PARAM_NET_BASIC_COMPOSITION { dwStNo = 2, dwOccupationCnt = 3, dwGroup = 1 });
                parameter.SetParameterData(NID.BNET_CCIEFieldBasic_Setting, stored);
                parameter.SetParameterData(NID.CCIEFieldBasic_Setting_Picture_Data, new CGCParam_IntermediateParam_ByteList());
                ulong id = ((IElement)parameter).Id;
                Assert.True(editor.InitializeControl(id, "", 1, 1));

                var sizes = new List<string>();
                // Subscribes after initialization, so only the notifications from the restore and
                // from the undo are recorded.
                EventTransfer.Instance.AddEventLibrary(id);
                EventTransfer.Instance.SetEvent(id, EventType.ItemChanged, new EventFuncItemChangeArgs(args =>
                {
                    byte[] data = null;
                    uint size = 0;
                    args.GetBinaryData(ref data, ref size);
                    // Only the first four 32-bit words are read, at offsets 0, 4, 8 and 12; four
                    // occupied stations give 4 × 64 = 256 for X and Y and 4 × 32 = 128 for SB and
                    // SW, while the emptied restore gives zeros.
                    sizes.Add(args.ItemChangeType + " " + string.Join(",", System.Array.ConvertAll(new[] { 0, 4, 8, 12 }, i => System.BitConverter.ToUInt32(data, i))));
                }));
                var operation = new OperationData();
                // Returns true here because stored stations exist, so there is something to
                // restore.
                Assert.True(editor.RestoreDefaultValue(ref operation));
                Assert.True(editor.IsDefaultValue());
                editor.RestoreEditOperation(operation);

                Assert.False(editor.IsDefaultValue());
                Assert.Equal(new[] { "CCIEF_Basic_NetBSetting 0,0,0,0", "CCIEF_Basic_NetBSetting 256,256,128,128" }, sizes);
            }
        }

        // Restoring the defaults empties the connections and the configuration data as one
        // operation; undoing it and registering writes the connections back.
        [Fact]
        public void NetE_undone_default_restore_registers_the_connections_again()
        {
            using (var provider = new EntityProvider())
            using (var editor = new NetECompositionControl(EventTransfer.Instance))
            {
                var parameter = CreateParameter(provider);
                var connections = new CGCParam_IntermediateParam_ConnectionSetting();
                connections.AddData(new ST_PARAM_CONNECTION_SETTING { dwConnectionNo = 1, szComment = "Line A" });
                parameter.SetParameterData(NID.ENET_ConnectionSetting, connections);
                var config = new CGCParam_IntermediateParam_ByteList();
                config.SetVersion(1);
                config.SetData(new List<byte> { 1, 2, 3 });
                parameter.SetParameterData(NID.ENET_PictureData, config);
                Assert.True(editor.InitializeControl(((IElement)parameter).Id, "", 1, 1));

                var operation = new OperationData();
                Assert.True(editor.RestoreDefaultValue(ref operation));
                // Assert.Single checks that both changes are recorded as one entry, so a single
                // RestoreEditOperation call undoes both.
                Assert.Single(operation);
                Assert.True(editor.IsDefaultValue());
                Assert.True(editor.RegistEditValue(null));
                var written = new CGCParam_IntermediateParam_ConnectionSetting();
                parameter.GetParameterData(NID.ENET_ConnectionSetting, written);
                // Starts at 1 so the assert can only pass if GetListSize overwrites it with 0.
                uint count = 1;
                written.GetListSize(ref count);
                Assert.Equal(0u, count);

                editor.RestoreEditOperation(operation);
                Assert.True(editor.RegistEditValue(null));
                written = new CGCParam_IntermediateParam_ConnectionSetting();
                parameter.GetParameterData(NID.ENET_ConnectionSetting, written);
                // count is overwritten again, this time with the size of the restored list.
                written.GetListSize(ref count);
                var first = new ST_PARAM_CONNECTION_SETTING();
                written.GetAtData(0, ref first);
                // Size and first comment are joined so one assert checks both: one connection,
                // with the comment Line A.
                Assert.Equal("1 Line A", count + " " + first.szComment);
            }
        }
    }
}
