/*
 * Checks two label dialogs. One reads global labels from a project built in an EntityProvider and
 * filters them against the local label it opens on. The other turns device names into function
 * block label names through a private method reached by reflection. The global labels are linked
 * to navigation tree items through the bridge, and the folder's sort list fixes the order the
 * dialog must follow.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Mileria.GXW3.Dialog.Label.StructGlobalLabelCopy;
using Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using GlobalLabelFolder = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView.GlobalLabelFolder;
using Xunit;

namespace Dialogs.Tests
{
    public class LabelDialogTests
    {
        /// <summary>
        /// Selects instance members that are not public, for reaching private methods.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // 306: on opening, the struct global label copy dialog lists the global labels in the
        // navigation tree's order, only those with the program's function mode (normal or safety)
        // and none of the reserved system labels.
        [Fact]
        public void StructGlobalLabelCopyListsEditableGlobalLabelsInTreeOrder()
        {
            using (var provider = new EntityProvider())
            {
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                // The dialog opens on this local label. Its function mode, set to Normal below,
                // decides which global labels pass.
                IElement local = provider.CreateElement(ProjectTypes.LocalLabel, "MAIN_LOCAL", project);
                var bridge = (ProjectAndTreeViewBridge)(project.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge)
                    ?? provider.CreateElement(TreeViewTypes.ProjectAndTreeViewBridge, "Bridge", project));
                var folder = (GlobalLabelFolder)provider.CreateElement(TreeViewTypes.GlobalLabelFolder, "Global Label", project);
                var order = new List<ulong>();
                // The names cover each case: GlobalB and GlobalA pass, GlobalS is dropped by its
                // mode, and Ax+Global is dropped as reserved. B comes before A, so tree order
                // differs from alphabetical order.
                foreach (var name in new[] { "GlobalB", "Ax+Global", "GlobalS", "GlobalA" })
                {
                    IElement global = provider.CreateElement(ProjectTypes.GlobalLabel, name, project);
                    IElement item = provider.CreateElement(TreeViewTypes.GlobalLabelFolder, name, folder);
                    bridge.SetElementIds(global.ElemId, item.ElemId);
                    order.Add(item.ElemId);
                    ((ProjectData)global).FunctionMode = name == "GlobalS" ? FunctionMode.Safety : FunctionMode.Normal;
                }
                folder.SetSortIdList(order);
                ((ProjectData)local).FunctionMode = FunctionMode.Normal;

                using (var dialog = new StructGlobalLabelCopyDlg())
                {
                    // The third argument names the label to preselect, so the combo must show
                    // GlobalA selected.
                    dialog.InitializeElementInfo(local.ElemId, 1, "GlobalA", "", "", "", false, false);
                    dialog.Show();
                    var combo = (ComboBox)dialog.Controls.Find("m_comboBoxGlobalNames", true)[0];
                    // The expected list keeps the tree order B, A and omits the two filtered
                    // labels.
                    Assert.Equal(new[] { "GlobalB", "GlobalA" }, combo.Items.Cast<string>().ToArray());
                    Assert.Equal("GlobalA", combo.SelectedItem);
                    dialog.Close();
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
                // Looked up by name among private instance methods. The arguments, matched by
                // position, are the device text, a data type, a number and a flag.
                MethodInfo name = typeof(GenerateFunctionBlockDlg).GetMethod("GenerateLabelName", Private);
                // D0[3] becomes D0_3, with the index symbols turned into an underscore. The Word
                // type puts w before the name, and v_ leads as the class prefix.
                Assert.Equal("v_wD0_3", name.Invoke(dialog, new object[] { "D0[3]", (long)DataType.VarType_Word, 4L, true }));
                // M10@ drops the @ and gains at_ ahead of the type letter b, so the modifier
                // prefix comes before the data type prefix.
                Assert.Equal("i_at_bM10", name.Invoke(dialog, new object[] { "M10@", (long)DataType.VarType_Bool, 7L, true }));
                // With the flag false no data type letter is added, and both indexes in [1,2]
                // become separate underscore parts, giving A_1_2.
                Assert.Equal("o_A_1_2", name.Invoke(dialog, new object[] { "A[1,2]", 0L, 9L, false }));
            }
        }
    }
}
