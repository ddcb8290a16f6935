/*
 * Builds a small project in the entity provider: a global label list, and a program POU with its
 * own local label list. It then checks the label reference controller from the service bus.
 * SeeLabelInfoByLabelName looks a name up in the given local list only.
 * GetRowDataAllGlobalAndLocal returns the global rows followed by the local ones.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class LabelReferenceDataTests
    {
        static LabelReferenceDataTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsControllerTests).TypeHandle);
        }

        // As the ST editor and the storage's label adapter ask for it: a label of a program's local
        // label list is found by name, and the list's rows come with the project's global labels.
        [Fact]
        public void LabelRowIsFoundByNameAndLocalRowsComeWithTheGlobalOnes()
        {
            ILabelReferenceDataController labels;
            Assert.True(new ServiceProvider().ProvideService(out labels));
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var global = (ILabelBase)provider.CreateElement(Types.GlobalLabel, "GlobalLabel", project);
                global.AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var_Global, 1, "Speed", "", "");
                var pou = provider.CreateElement(Types.PrgPou, "MAIN", project);
                var local = provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                // AddNewRow returns the new row's id, which is kept to compare with the row the
                // lookup finds.
                int start = ((ILabelBase)local).AddNewRow(VARTYPE_GROUP.V_SIMPLE, ClassTypeID.Var, 1, "Start", "start switch", "");

                IRowData row = null;
                // The last argument matches the name given to the project root above.
                labels.SeeLabelInfoByLabelName(local.Id, "Start", ref row, "Project");
                Assert.Equal(start, row.RowID);
                Assert.Equal("start switch", row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1));
                labels.SeeLabelInfoByLabelName(local.Id, "Speed", ref row, "Project");
                // Speed exists only in the global list, so the lookup by the local list's id sets
                // row to null instead of leaving the earlier row in place.
                Assert.Null(row);

                var all = new List<IRowData>();
                // The rows are added to the list passed in, which starts empty here.
                labels.GetRowDataAllGlobalAndLocal(local.Id, all);
                Assert.Equal(new[] { "Speed", "Start" }, all.Select(r => r.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME)));
            }
        }
    }
}
