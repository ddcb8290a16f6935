using System.IO;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Controller;
using Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Model;
using Xunit;

namespace OpcUa.Tests
{
    public class AddressSpaceControllerTests
    {
        // As the editor window loads it: one folder of program POUs (each its local label list,
        // under its program file) and one folder of the project's global label lists.
        [Fact]
        public void ProjectLabelListsBecomeTheTwoTopFoldersOfTheAddressSpace()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                var globalLabel = (ILabelBase)provider.CreateElement(Types.GlobalLabel, "GlobalLabel", project);
                // A WORD with no initial value or device: its row holds neither column.
                globalLabel.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, (int)DataType.VarType_Word, "Speed", "", "");
                // A WORD constant as 318's undefined label dialog registers it: its value is AddNewRow's last argument.
                globalLabel.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global_Constant, (int)DataType.VarType_Word, "Limit", "", "5");
                var folder = provider.CreateElement(Types.ProgramFolder, "Program", project);
                var file = provider.CreateElement(Types.ProgramFile, "MAIN", folder);
                var pou = provider.CreateElement(Types.PrgPou, "ProgPou", file);
                provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);

                var controller = new AddressSpaceDataController();
                controller.InitializeData(Path.Combine(Path.GetTempPath(), "opcua-tests"));

                Assert.Equal(new[] { AddressSpaceObjectType.PrgPouFolder, AddressSpaceObjectType.GlobalLabelListFolder },
                    controller.AddressSpaceData.Select(d => d.ObjectType).ToArray());
                var program = controller.AddressSpaceData[0].ChildObjects.Single();
                Assert.Equal(("ProgPou", AddressSpaceObjectType.LocalLabelList, "MAIN"), (program.ItemName, program.ObjectType, program.Resource));
                var globals = controller.AddressSpaceData[1].ChildObjects.Single();
                Assert.Equal(("GlobalLabel", AddressSpaceObjectType.GlobalLabelList), (globals.ItemName, globals.ObjectType));
                var speed = globals.ChildObjects[0];
                Assert.Equal(("Speed", AddressSpaceObjectType.GlobalLabel, DataType.VarType_Word, false), (speed.ItemName, speed.ObjectType, speed.DataType, speed.IsAddressManuallyAssigned));
                var limit = globals.ChildObjects[1];
                Assert.Equal(("Limit", AddressSpaceObjectType.GlobalLabelConst, "5"), (limit.ItemName, limit.ObjectType, limit.Constant));
            }
        }
    }
}
