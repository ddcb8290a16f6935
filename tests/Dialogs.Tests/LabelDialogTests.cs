using System.IO;
using System.Reflection;
using Mileria.GXW3.Dialog.Label.StructGlobalLabelCopy;
using Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace Dialogs.Tests
{
    public class LabelDialogTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // 306: the struct global label copy dialog offers a global label only when it has the
        // program's function mode (normal or safety) and is none of the reserved system labels.
        [Fact]
        public void StructGlobalLabelCopyOffersOnlyEditableGlobalLabels()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement local = provider.CreateElement(ProjectTypes.LocalLabel, "MAIN_LOCAL", project);
                IElement global = provider.CreateElement(ProjectTypes.GlobalLabel, "GlobalA", project);
                IElement axis = provider.CreateElement(ProjectTypes.GlobalLabel, "Ax+Global", project);
                IElement safety = provider.CreateElement(ProjectTypes.GlobalLabel, "GlobalS", project);
                foreach (var e in new[] { local, global, axis })
                {
                    ((ProjectData)e).FunctionMode = FunctionMode.Normal;
                }
                ((ProjectData)safety).FunctionMode = FunctionMode.Safety;

                using (var dialog = new StructGlobalLabelCopyDlg())
                {
                    dialog.InitializeElementInfo(local.ElemId, 1, "", "", "", "", false, false);
                    MethodInfo isEdit = typeof(StructGlobalLabelCopyDlg).GetMethod("IsEditGlobalLabel", Private);
                    Assert.True((bool)isEdit.Invoke(dialog, new object[] { global }));
                    Assert.False((bool)isEdit.Invoke(dialog, new object[] { axis }));
                    Assert.False((bool)isEdit.Invoke(dialog, new object[] { safety }));
                }
            }
        }

        // 075: a generated FB label name is class prefix, modifier prefixes, data type prefix (devices
        // only) and the name with its index symbols turned into underscores.
        [Fact]
        public void GenerateFunctionBlockNamesLabelsFromDevices()
        {
            using (var dialog = new GenerateFunctionBlockDlg())
            {
                MethodInfo name = typeof(GenerateFunctionBlockDlg).GetMethod("GenerateLabelName", Private);
                Assert.Equal("v_wD0_3", name.Invoke(dialog, new object[] { "D0[3]", (long)DataType.WORD, 4L, true }));
                Assert.Equal("i_at_bM10", name.Invoke(dialog, new object[] { "M10@", (long)DataType.BOOL, 7L, true }));
                Assert.Equal("o_A_1_2", name.Invoke(dialog, new object[] { "A[1,2]", 0L, 9L, false }));
            }
        }
    }
}
