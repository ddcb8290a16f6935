/*
 * Builds a small project in an EntityProvider and links each program to a navigation tree item
 * through the tree/project bridge. It then checks that two execute order dialogs list the programs
 * in tree order and report the user's choice. The tree order comes from SetSortIdList on the
 * folder, so it is deliberately unlike both creation order and alphabetical order. Each dialog is
 * initialized before Show, and its controls are read only after Show.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using Xunit;

namespace Dialogs.Tests
{
    public class ExecuteOrderDialogTests
    {
        // 198: the body execute order dialog lists the project's POUs in the navigation tree's
        // order (through the tree/project bridge) and selects the POU it was opened on.
        [Fact]
        public void BodyExecuteOrderListsPousInTreeOrder()
        {
            using (var provider = new EntityProvider())
            {
                // Reuses the Project root if the provider already holds one; otherwise it creates
                // one in the temp folder.
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                // The same find-or-create is applied to the bridge, so only one bridge maps
                // project elements to tree items.
                var bridge = (ProjectAndTreeViewBridge)(project.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge)
                    ?? provider.CreateElement(TreeViewTypes.ProjectAndTreeViewBridge, "Bridge", project));
                var folder = (ProgramFolder)provider.CreateElement(TreeViewTypes.ProgramFolder, "Program", project);
                var order = new List<ulong>();
                // The names are created B before A, so a list in tree order differs from an
                // alphabetical one.
                foreach (var name in new[] { "MAIN_B", "MAIN_A" })
                {
                    IElement pou = provider.CreateElement(ProjectTypes.PrgPou, name, project);
                    Assert.IsAssignableFrom<IPrgPou>(pou);
                    IElement item = provider.CreateElement(TreeViewTypes.ProgramFolder, name, folder);
                    // Maps the program's id to its tree item's id. The dialog can only place a
                    // program in tree order through this link.
                    bridge.SetElementIds(pou.ElemId, item.ElemId);
                    order.Add(item.ElemId);
                }
                // The folder's sort list fixes the tree order as MAIN_B, then MAIN_A.
                folder.SetSortIdList(order);

                using (var dialog = new BodyExecuteOrderDlg())
                {
                    // The dialog takes a tree item id, not a program id. order[1] is MAIN_A's
                    // item, which is why MAIN_A is expected to be selected.
                    dialog.Initialize(order[1]);
                    // Show raises Load, so the combo is checked only after it.
                    dialog.Show();
                    var combo = (ComboBox)dialog.Controls.Find("cmbPou", true)[0];
                    Assert.Equal(new[] { "MAIN_B", "MAIN_A" }, combo.Items.Cast<object>().Select(i => combo.GetItemText(i)).ToArray());
                    Assert.Equal("MAIN_A", combo.Text);
                    dialog.Close();
                }
            }
        }

        // 198: the destination dialog offers the front position and each program, starts at the
        // given program, and a destination outside the moved range is returned as chosen.
        [Fact]
        public void SpecifyDestinationReturnsRangeAndDestination()
        {
            // The using blocks dispose the string table first, then the dialog, then the provider.
            using (var provider = new EntityProvider())
            using (var dialog = new SpecifyDestinationDlg())
            using (var st = StringTable.CreateStringTable(dialog))
            {
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                var programs = new[] { "P1", "P2", "P3" }.Select(n => (ICompilableData)provider.CreateElement(ProjectTypes.PrgPou, n, project)).ToList();
                Assert.True(dialog.Initialize(st, programs, 1));
                dialog.Show();
                var to = (ComboBox)dialog.Controls.Find("cmbMoveTo", true)[0];
                // The first entry is the front position, so program names start at index 1.
                Assert.Equal(new[] { "P1", "P2", "P3" }, to.Items.Cast<string>().Skip(1).ToArray());
                // The starting index 1 picks P2 as the front of the moved range.
                Assert.Equal("P2", ((ComboBox)dialog.Controls.Find("cmbMoveFromFront", true)[0]).Text);
                // Index 3 is P3, counted past the front entry, which lies outside the range 1 to
                // 1.
                to.SelectedIndex = 3;
                ((Button)dialog.Controls.Find("buttonMove", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // Both range ends stay at 1, and the destination comes back as the combo index
                // chosen, 3.
                Assert.Equal(new[] { 1, 1, 3 }, new[] { dialog.MoveFromFrontIndex, dialog.MoveFromEndIndex, dialog.MoveToIndex });
            }
        }
    }
}
