/*
 * Checks that the boot file setting editor reads a node's boot files and writes them back in kind
 * order, each with its kind's extension. The test puts window info naming three classes and stores
 * three boot files at the node in reverse order. It initializes the editor over the element,
 * registers without a checker, and reads the list back as one string per row.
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
    /// <summary>The boot file setting parts editor (269) over a parameter element's boot file node.</summary>
    public class BootFileSettingTests
    {
        static BootFileSettingTests()
        {
            new ParameterDataServiceTests();
        }

        // The editor reads the node's boot files (leaving out the call tree entry, which it makes
        // itself) and registers them back with the call tree and source info entries after the
        // ordinary rows and the common module rows last, each with its kind's extension.
        [Fact]
        public void Registered_boot_files_get_the_source_info_entries_and_common_modules_last()
        {
            const uint node = 0x3C00;
            // The class, name, data and extension lists line up by index, so class 6 gets .PRG, 13
            // gets .CTI and 14 gets .CMP.
            ParameterDataEngine.Put(null, "GetWndInfo_BootFileSetting", new ST_PARAM_WNDINFO_BOOTFILE_ITEM
            {
                dwNodeID = node, dwBootFileMaxNum = 4,
                dwClassIDList = new List<uint> { 6, 13, 14 },
                szClassNameList = new List<string> { "Program", "CallTree", "Common program" },
                szDataNameList = new List<string> { "PRG", "CTI", "CMP" },
                szExtensionList = new List<string> { ".PRG", ".CTI", ".CMP" },
            });
            // An empty protocol unit list is put for the editor to read.
            ParameterDataEngine.Put(null, "GetProtocolUnit", new List<ST_PARAM_PROTOCOL_UNIT>());
            using (var provider = new EntityProvider())
            using (var editor = new BootFileSettingControl(EventTransfer.Instance))
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "R16CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var stored = new CGCParam_IntermediateParam_BootFileSetting();
                // Stored in the order 14, 13, 6, so the expected order 6, 13, 13, 14 shows that
                // the editor reorders them.
                stored.AddData(new ST_PARAM_BOOTFILE_SETTING { dwDataType = 14, szFileName = "COMMON" });
                stored.AddData(new ST_PARAM_BOOTFILE_SETTING { dwDataType = 13, szFileName = "CallTreeInfo" });
                stored.AddData(new ST_PARAM_BOOTFILE_SETTING { dwDataType = 6, szFileName = "MAIN" });
                parameter.SetParameterData(node, stored);

                Assert.True(editor.InitializeControl(element.Id, "", 1, 1));
                // Passing null registers without a checker.
                Assert.True(editor.RegistEditValue(null));

                var written = new CGCParam_IntermediateParam_BootFileSetting();
                // GetParameterData returns 0 when the node is read.
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                uint count = 0;
                written.GetListSize(ref count);
                var rows = new List<string>();
                for (uint i = 0; i < count; i++)
                {
                    var row = new ST_PARAM_BOOTFILE_SETTING();
                    written.GetAtData(i, ref row);
                    // Type, name and extension run together so each row compares as one string,
                    // such as 6 MAIN.PRG.
                    rows.Add(row.dwDataType + " " + row.szFileName + row.szExtName);
                }
                // SourceInfo was never stored; it comes from the editor next to the call tree
                // entry, and the common module row comes last.
                Assert.Equal(new[] { "6 MAIN.PRG", "13 CallTreeInfo.CTI", "13 SourceInfo.CTI", "14 COMMON.CMP" }, rows);
            }
        }
    }
}
