using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed;
using Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The parameter dialogs loading a project's parameter element (258) and the parameter data
    /// service's tables (206), as the suite opens them with the element's ID.
    /// </summary>
    public class ParameterScreenLoadTests
    {
        static ParameterScreenLoadTests()
        {
            // The service bus reads the suite's version from the registry (set up there).
            new ParameterDataServiceTests();
        }

        /// <summary>A parameter element under the project; the values the native engine sets when it creates one.</summary>
        internal static IParameterInfo CreateParameterElement(EntityProvider provider, string unitName, ST_PARAM_CPU_INFO cpu)
        {
            var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
            // The parameter grids read their double-click mode from the project's common option.
            provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
            var element = (IParameterInfo)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
            Db.SetValue(Db.Get(((IElement)element).Id), "UnitName", unitName);
            Db.SetValue(Db.Get(((IElement)element).Id), "OpenCpuInfo", cpu);
            return element;
        }

        // The memory card dialog lists the memory card groups the service holds for the element's
        // unit and CPU type; with no parts editor for them its initialisation stops after the tree.
        [Fact]
        public void Memory_card_dialog_lists_the_groups_of_the_elements_unit_and_cpu()
        {
            ParameterDataEngine.Put(null, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 9, wCategoryID = 9, szItemName = "Other CPU" },
            }, "R08CPU", "MemoryCard");
            ParameterDataEngine.Put(1, "GetWndInfo_Group", new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Boot setting" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 2, szItemName = "Boot file" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 3, szItemName = "Data logging" },
            }, "R08CPU", "MemoryCard");

            using (var provider = new EntityProvider())
            using (var dialog = new MemoryCardDialog())
            {
                var element = (IElement)CreateParameterElement(provider, "R08CPU", new ST_PARAM_CPU_INFO(1));
                dialog.Initialize(element.Id);

                var form = ToolDialogHost.Field<MemoryCardForm>(dialog, "m_dlg");
                var editor = ToolDialogHost.Field<MemoryCardEditor>(form, "m_MemoryCardEditor");
                var tree = ToolDialogHost.Field<TreeView>(editor, "TreeView_Parameter");
                Assert.Equal(new[] { "Boot setting", "Data logging" }, Texts(tree.Nodes));
                Assert.Equal(new[] { "Boot file" }, Texts(tree.Nodes[0].Nodes));
            }
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            var texts = new List<string>();
            foreach (TreeNode n in nodes) texts.Add(n.Text);
            return texts.ToArray();
        }

        // Node IDs of the remote password settings: the header from 14001 (unit count at 14011),
        // then eight units of 15 nodes from 14012 (port count, I/O No., 8 connections, 2 system
        // connections with a gap after each, unit identifier, unit name ID).
        const uint UnitNodes = 14012, UnitSize = 15;

        static void SetUInt(IParameterInfo e, uint node, uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            Assert.Equal(0u, e.SetParameterData(node, data));
        }

        static void SetText(IParameterInfo e, uint node, string value)
        {
            var data = new CGCParam_IntermediateParam_Text();
            data.SetText(value);
            Assert.Equal(0u, e.SetParameterData(node, data));
        }

        // The remote password dialog shows each unit of the element's remote password settings by
        // the name the service's unit list gives its identifier or name ID, with its I/O No.; a
        // unit past the unit count stays blank.
        [Fact]
        public void Remote_password_dialog_shows_the_units_of_the_elements_settings()
        {
            ParameterDataEngine.Put(null, "GetRemotePasswordItemInfo", new List<ST_REMOTE_PASSWORD_INFO>
            {
                new ST_REMOTE_PASSWORD_INFO { szUnitName = "CPU", dwUnitKind = 0, dwUnitNameId = 100060001 },
                new ST_REMOTE_PASSWORD_INFO { szUnitName = "Ethernet unit", dwUnitKind = 1, dwUnitNameId = 100060002 },
                new ST_REMOTE_PASSWORD_INFO { szUnitName = "IE NextG unit", dwUnitKind = 3, dwUnitNameId = 100060004 },
            });

            using (var provider = new EntityProvider())
            {
                var parameter = CreateParameterElement(provider, "R08CPU", new ST_PARAM_CPU_INFO(1));
                var settings = (IParameterInfo)provider.CreateElement(Types.ParameterInfo, "RemotePasswordSettings", (IElement)parameter);
                for (uint node = 14001; node < UnitNodes + 8 * UnitSize; node++) SetUInt(settings, node, 0);
                for (uint unit = 0; unit < 8; unit++) SetText(settings, UnitNodes + unit * UnitSize + 14, "");
                SetUInt(settings, 14011, 3);
                // Unit 1: identifier 1 (the IE NextG unit) at I/O 0020.
                SetUInt(settings, UnitNodes, 1);
                SetUInt(settings, UnitNodes + 1, 0x20);
                SetUInt(settings, UnitNodes + 13, 1);
                // Unit 2: no identifier; its name ID is the Ethernet unit's, at I/O 0040.
                SetUInt(settings, UnitNodes + UnitSize, 1);
                SetUInt(settings, UnitNodes + UnitSize + 1, 0x40);
                SetText(settings, UnitNodes + UnitSize + 14, "100060002");
                // Unit 4 lies past the unit count (3).
                SetUInt(settings, UnitNodes + 3 * UnitSize, 1);
                SetUInt(settings, UnitNodes + 3 * UnitSize + 1, 0x60);

                var dialog = new RemotePasswordDialog();
                dialog.Initialize(((IElement)parameter).Id);

                var form = ToolDialogHost.Field<RemotePasswordForm>(dialog, "m_dialog");
                var grid = ToolDialogHost.Field<C1FlexGrid>(form, "mainGrid");
                Assert.Equal("IE NextG unit", grid[1, 1]);
                Assert.Equal("0020", grid[1, 2]);
                Assert.Equal("Ethernet unit", grid[2, 1]);
                Assert.Equal("0040", grid[2, 2]);
                Assert.Equal("", grid[4, 1]);
                Assert.Contains("|Ethernet unit", grid.Cols[1].ComboList);
                dialog.Dispose();
            }
        }

        // On a model with serial remote password settings (support 11950), the detail dialog of a
        // CPU shows the serial ports from user bits 0 to 3 and writes them back there, with the
        // user connections from bit 16 on.
        [Fact]
        public void Remote_password_detail_dialog_keeps_a_CPUs_serial_ports()
        {
            const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;
            IHWInfoProvider hwInfo;
            Assert.True(new ServiceProvider().ProvideService(out hwInfo));
            object cpu = hwInfo.GetType().GetMethod("ProjectCpu", F).Invoke(hwInfo, null);
            var support = (Dictionary<ulong, int>)cpu.GetType().GetField("Support", F).GetValue(cpu);
            ulong serialRemotePassword = (1UL << 32) | 11950;
            support[serialRemotePassword] = 1;
            try
            {
                var unit = new DetailRemotePasswordForm.ST_UNIT_PRAM
                {
                    paramInfo = new DetailRemotePasswordForm.ST_PARAM_INFO
                    {
                        // Serial ports 1 and 3; user connections 1 and 2.
                        paramConnectionNo = new List<uint> { 0x5, 0x3, 0, 0, 0, 0, 0, 0 },
                        SystemConnection = new List<uint> { 0, 0 },
                    },
                };
                using (var form = new DetailRemotePasswordForm())
                {
                    form.SetParameterFXV(unit, 16, 0);
                    var serial = ToolDialogHost.Field<C1FlexGrid>(form, "serialGrid");
                    Assert.Equal(CheckEnum.Checked, serial.GetCellCheck(1, 0));
                    Assert.Equal(CheckEnum.Unchecked, serial.GetCellCheck(2, 0));
                    Assert.Equal(CheckEnum.Checked, serial.GetCellCheck(3, 0));
                    form.GetParameterFXV(ref unit);
                }
                Assert.Equal(0x5u, unit.paramInfo.paramConnectionNo[0]);
                Assert.Equal(0x3u, unit.paramInfo.paramConnectionNo[1]);
            }
            finally
            {
                support.Remove(serialRemotePassword);
            }
        }
    }
}
