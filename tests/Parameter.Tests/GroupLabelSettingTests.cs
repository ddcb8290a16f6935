/*
 * Checks that the group label editor, created from the parts editor dll by class name, drops empty
 * rows when it registers. The test puts window info allowing four labels at one node and stores
 * LabelA and LabelB there. It then replays an edit that clears row 1 and fills row 3, and reads
 * the stored string list back.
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
    /// <summary>
    /// The group label setting parts editor (269), created from the parts editor dll by class name
    /// as a parameter window's link item places it, over a parameter element.
    /// </summary>
    public class GroupLabelSettingTests
    {
        static GroupLabelSettingTests()
        {
            // Constructing a PartsEditorTests here runs that class's constructor once, before the
            // first test of this class.
            new PartsEditorTests();
        }

        // The labels show one a row up to the maximum; the rows left empty are dropped when they
        // are registered, so the stored list closes up.
        [Fact]
        public void Group_labels_register_without_the_empty_rows()
        {
            const uint node = 0x5A10;
            // Four labels are allowed, so the grid has four rows; the single item names the node
            // the labels are read from and written to.
            ParameterDataEngine.Put(null, "GetWndInfo_GroupLabelSetting", new ST_PARAM_WNDINFO_GROUPLABEL
            {
                dwGroupLabelMaxNum = 4,
                stItemInfo = new ST_PARAM_WNDINFO_GROUPLABEL_ITEM { dwItemID = 1, dwNodeID = node, szItemName = "", szDescription = "", szDefaultValue = "" },
            });
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                // The protect column shows only in a safety project: the editor reads the project's mode.
                provider.CreateElement(Types.Project, "Project", project);
                var element = (IElement)provider.CreateElement(Types.ParameterInfo, "Parameter", project);
                Db.SetValue(Db.Get(element.Id), "UnitName", "CPU");
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                var parameter = (IParameterInfo)element;
                var stored = new CGCParam_IntermediateParam_StringList();
                // The stored labels fill grid rows 1 and 2 in order.
                stored.AddData("LabelA");
                stored.AddData("LabelB");
                parameter.SetParameterData(node, stored);

                var info = new ST_PARTSEDITOR_INFO
                {
                    szDllName = "\\WorkWindowPlugin\\ParameterCommon\\Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.dll",
                    szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.GroupLabelSettingControl",
                };
                var editor = (IPartsEditorControl)CommonFunction.CreatePartsEditorObject(info, EventTransfer.Instance);
                using ((System.IDisposable)editor)
                {
                    Assert.True(editor.InitializeControl(element.Id, "", 1, 1), "initialize");
                    // With IsUndo false, each edit's AfterString is applied, as the stored result
                    // shows.
                    var operation = new OperationData { IsUndo = false };
                    // Row 1 loses LabelA and row 3 gets LabelC, leaving the rows "", LabelB,
                    // LabelC and an empty fourth.
                    operation.AddData(new List<EdittingData>
                    {
                        new EdittingData { Row = 1, Col = 2, BeforeString = "LabelA", AfterString = "" },
                        new EdittingData { Row = 3, Col = 2, AfterString = "LabelC" },
                    });
                    editor.RestoreEditOperation(operation);
                    // The replayed edits mark the editor as modified before it registers.
                    Assert.True(editor.IsModified(), "modified");
                    // Passing null registers without a checker.
                    Assert.True(editor.RegistEditValue(null));
                }
                var written = new CGCParam_IntermediateParam_StringList();
                Assert.Equal(0u, parameter.GetParameterData(node, written));
                var labels = new List<string>();
                uint count = 0;
                written.GetListSize(ref count);
                for (uint i = 0; i < count; i++)
                {
                    string label = null;
                    written.GetAtData(i, ref label);
                    labels.Add(label);
                }
                // The empty first and fourth rows are dropped, so LabelB moves to the front and
                // LabelC follows it.
                Assert.Equal(new[] { "LabelB", "LabelC" }, labels);
            }
        }
    }
}
