using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using Database = Mileria.GXW3.Entity.Native.Database;

// The tests build their project in the one in-memory project database and one of them moves the
// master file: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartsSelection.Tests
{
    public class PartsSelectionControllerTests
    {
        private static IPartsSelectionController Controller()
        {
            IPartsSelectionController controller;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            return controller;
        }

        // As 220's pause FB helper asks it through the service bus: a control module (a tag FB of
        // the master) is one, a process FB and an unknown name are not.
        [Fact]
        public void ControlModulesAreTheMastersTagFbs()
        {
            IPartsSelectionController controller = Controller();
            bool isControl;
            Assert.Equal(ResultCode.Success, controller.IsProcessControlFB("pid_loop", out isControl));
            Assert.True(isControl);
            Assert.Equal(ResultCode.Success, controller.IsProcessControlFB("LAG_FILTER", out isControl));
            Assert.False(isControl);
            Assert.Equal(ResultCode.Success, controller.IsProcessControlFB("NO_SUCH_FB", out isControl));
            Assert.False(isControl);
        }

        // As the undefined label dialog (318) adds a part: it joins the project's FB folder once,
        // with its process control kind and tag type; a name the master lacks adds nothing.
        [Fact]
        public void AddProcessPartsPutsTheMastersPartInTheProjectsFbFolder()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement folder = provider.CreateElement(Types.FbFunFolder, "FB/FUN", project);
                IPartsSelectionController controller = Controller();

                Assert.True(controller.AddProcessParts("pid_loop"));
                Assert.True(controller.AddProcessParts("PID_LOOP"));
                Assert.False(controller.AddProcessParts("NO_SUCH_FB"));

                IElement[] fbs = folder.FindChildren(Types.FbPou, false);
                Assert.Equal(new[] { "PID_LOOP" }, fbs.Select(e => e.Name).ToArray());
                var node = Database.Get(fbs[0].Id);
                Assert.Equal(ProcessControlType.ProcessControlTypeTagFB, Database.GetValue(node, "ProcessControlType"));
                Assert.Equal("PID", Database.GetValue(node, "TagType"));

                Assert.False(controller.AddProcessPartsStructure("TAG_NONE"));
                Assert.False(controller.AddProcessPartsStructure("TAG_PID"));
                provider.CreateElement(Types.StructureFolder, "Structured Data Types", project);
                Assert.True(controller.AddProcessPartsStructure("TAG_PID"));
                Assert.Single(project.FindDescendants(Types.StructureData));
                provider.DeleteElement(ref project);
            }
        }

        // The look-ups the converter's tag FB checker and the FBD tag FB editor make.
        [Fact]
        public void LookupsAnswerFromTheMaster()
        {
            IPartsSelectionController controller = Controller();
            List<string> tagTypes;
            Assert.Equal(ResultCode.Success, controller.GetAllTagType(out tagTypes));
            Assert.Equal(new[] { "PID", "MANUAL" }, tagTypes.ToArray());

            List<ProcessPartsInfoData> tagFbs;
            Assert.Equal(ResultCode.Success, controller.GetAllTagFBInfo(out tagFbs));
            Assert.Equal(new[] { "PID_LOOP", "MANUAL_LOOP" }, tagFbs.Select(p => p.szDataName).ToArray());

            string structure;
            controller.GetProcessPartsStructureType("manual", out structure);
            Assert.Equal("TAG_MANUAL", structure);
            controller.GetProcessPartsStructureType("LOOP", out structure);
            Assert.Equal(string.Empty, structure);

            ProcessPartsInfoData info;
            Assert.Equal(ResultCode.Success, controller.GetProcessPartsInfoByName("Loop_Mode", out info));
            Assert.Equal("PID|MANUAL", info.szSupportTagType);
            Assert.Equal(ResultCode.Success, controller.GetProcessPartsInfoByName("NO_SUCH_FB", out info));
            Assert.Equal(string.Empty, info.szDataName);
        }

        // A master that can't be read is reported as such, not as an empty master.
        [Fact]
        public void MissingMasterGivesReadProcessPartsFileError()
        {
            string master = Path.Combine(Path.GetDirectoryName(typeof(PartsSelectionControllerProxy).Assembly.Location), PartsSelectionControllerProxy.MasterFileName);
            File.Move(master, master + ".away");
            try
            {
                IPartsSelectionController controller = Controller();
                List<ProcessPartsInfoData> parts;
                Assert.Equal(ResultCode.ReadProcessPartsFileError, controller.GetAllProcessPartsInfo(out parts));
                bool isControl;
                Assert.Equal(ResultCode.ReadProcessPartsFileError, controller.IsProcessControlFB("PID_LOOP", out isControl));
                Assert.False(isControl);
                Assert.False(controller.AddProcessParts("PID_LOOP"));
            }
            finally
            {
                File.Move(master + ".away", master);
            }
        }
    }
}
