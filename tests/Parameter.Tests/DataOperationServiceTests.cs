using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Controller.Project.Native.DataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Pc.Editor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The data operation service (178's interface, 177's proxy) as the parameter windows reach it.</summary>
    public class DataOperationServiceTests
    {
        static DataOperationServiceTests()
        {
            // The service bus reads the suite's version from the registry (set up there).
            new ParameterDataServiceTests();
        }

        private sealed class PcWindow : PcParameterControl
        {
            public TreeView Groups => TreeView_Parameter;
        }

        // 270's PC parameter window lists the groups the data operation engine gives for the
        // element's unit, through the bus's IDataOperation.
        [Fact]
        public void Pc_parameter_window_lists_the_groups_of_the_elements_unit()
        {
            DataOperationEngine.Put(nameof(IDataOperation.GetParameterDataGroupInfoByOption), new List<ST_PARAM_WNDINFO_GROUP>
            {
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 1, wCategoryID = 1, szItemName = "Connection" },
                new ST_PARAM_WNDINFO_GROUP { wGroupID = 2, wCategoryID = 2, szItemName = "Refresh" },
            }, "PC-CPU", "0", false);

            using (var provider = new EntityProvider())
            using (var window = new PcWindow())
            {
                IParameterInfo element = ParameterScreenLoadTests.CreateParameterElement(provider, "PC-CPU", new ST_PARAM_CPU_INFO(1));
                // No parts editor is listed for the groups, so it stops after showing them.
                window.Initialize(((IElement)element).Id);

                Assert.Equal(new[] { "Connection", "Refresh" }, window.Groups.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // What the engine does not hold: a unit with no groups fails, and the proxy's progress
        // dialog opens once and closes once.
        [Fact]
        public void Unknown_unit_has_no_groups_and_the_progress_dialog_opens_once()
        {
            IDataOperation operation;
            Assert.True(new ServiceProvider().ProvideService(out operation));
            Assert.IsType<DataOperationProxy>(operation);

            List<ST_PARAM_WNDINFO_GROUP> groups;
            Assert.False(operation.GetParameterDataGroupInfoByOption("NO-UNIT", "0", false, out groups));
            Assert.Empty(groups);

            var progress = new ProgressInfo(0, 10, 0, 1, "Reading", "Unit 1");
            Assert.True(operation.CreateProgressDialog(ref progress));
            Assert.False(operation.CreateProgressDialog(ref progress));
            Assert.True(operation.UpdateProgressDialog(ref progress));
            Assert.True(operation.CloseProgressDialog());
            Assert.False(operation.CloseProgressDialog());
            Assert.False(operation.UpdateProgressDialog(ref progress));
        }
    }
}
