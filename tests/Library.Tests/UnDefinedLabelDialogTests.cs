/*
 * Runs the undefined label dialog over a project built in place: a MAIN program with its local
 * labels, and global label lists that a tree bridge pairs with folder items in a chosen sort
 * order. The first test marks one global list as system data and another as a unit library, then
 * reads the destination list back. The second test removes the dialog's saved user settings before
 * opening it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Label.UnDefineLabel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using Database = Mileria.GXW3.Entity.Native.Database;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using GlobalLabelFolder = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView.GlobalLabelFolder;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types;

namespace Library.Tests
{
    public class UnDefinedLabelDialogTests
    {
        // 318: the undefined label dialog offers the program's own local labels first, then the
        // global labels in the navigation tree's order, leaving out the system labels and the
        // unit labels the library controller names as unit data; the type shows as passed.
        [Fact]
        public void DestinationsAreTheLocalLabelsThenTheEditableGlobalLabels()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                // Reuses a User root that is already loaded and creates one only when none is
                // found; the dialog's settings entry is then made under it if it is missing.
                IElement user = provider.FindRoot("User") ?? provider.CreateRoot("", Path.GetTempPath(), "User");
                if (user.FindDescendants(UserTypes.UnDefineLabelSetDlg).Length == 0)
                {
                    provider.CreateElement(UserTypes.UnDefineLabelSetDlg, "UnDefineLabelSetDlg", user);
                }
                IElement main = provider.CreateElement(Types.PrgPou, "MAIN", project);
                ((LabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", main)).LabelType = (int)LABEL_TYPE.LOCAL;

                // The bridge pairs each global label element with its folder item, and the
                // folder's sort list orders those items; the test expects the dialog's global
                // order to follow that list.
                var bridge = (ProjectAndTreeViewBridge)provider.CreateElement(TreeViewTypes.ProjectAndTreeViewBridge, "Bridge", project);
                var folder = (GlobalLabelFolder)provider.CreateElement(TreeViewTypes.GlobalLabelFolder, "Global Label", project);
                var order = new System.Collections.Generic.List<ulong>();
                // GlobalB comes before GlobalA here, so an alphabetical listing would fail the
                // checks of items 1 and 2.
                foreach (var name in new[] { "GlobalB", "UnitLabels", "SystemLabels", "GlobalA" })
                {
                    IElement global = provider.CreateElement(Types.GlobalLabel, name, project);
                    IElement item = provider.CreateElement(Types.UserFolder, name, folder);
                    bridge.SetElementIds(global.ElemId, item.ElemId);
                    order.Add(item.ElemId);
                    ((ProjectData)global).FunctionMode = name == "SystemLabels" ? FunctionMode.Normal | FunctionMode.SystemData : FunctionMode.Normal;
                    if (name == "UnitLabels")
                    {
                        // The unit library mark is written straight into the element's native
                        // record, under the key LibraryType.
                        Database.SetValue(Database.Get(global.Id), "LibraryType", LibraryType.Unit);
                    }
                }
                folder.SetSortIdList(order);

                // Opened for MAIN with the label name Speed and the Word type; the dialog hands
                // the name back unchanged through GetUndefinedLabelName.
                using (var dialog = new UnDefinedLabelSetDlg(main.Id, "Speed", DataType.VarType_Word, 0))
                {
                    dialog.Show();
                    // Find searches all nested controls, and indexing with 0 throws if the control
                    // has been renamed.
                    var destinations = (ComboBox)dialog.Controls.Find("m_LabelDataSelectionComboBox", true)[0];
                    string[] items = destinations.Items.Cast<string>().ToArray();
                    // There are three items: MAIN's local labels, GlobalB and GlobalA; UnitLabels
                    // and SystemLabels are left out.
                    Assert.Equal(3, items.Length);
                    Assert.NotEmpty(((ComboBox)dialog.Controls.Find("m_ClassComboBox", true)[0]).Items);
                    Assert.EndsWith("(MAIN)", items[0]);
                    Assert.EndsWith("(GlobalB)", items[1]);
                    Assert.EndsWith("(GlobalA)", items[2]);
                    Assert.Equal(0, destinations.SelectedIndex);
                    // The Word type is shown as the text WORD.
                    Assert.Equal("WORD", dialog.Controls.Find("m_DataTypeTextBox", true)[0].Text);
                    Assert.Equal("Speed", dialog.GetUndefinedLabelName);
                    dialog.Close();
                }
            }
        }

        // 318: with no settings entry of this dialog under User (a fresh user file), the
        // dialog still opens, leaving its check boxes as they are.
        [Fact]
        public void TheDialogOpensWithoutItsUserSettingsEntry()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement user = provider.FindRoot("User") ?? provider.CreateRoot("", Path.GetTempPath(), "User");
                // Every saved entry of this dialog is deleted, so the dialog opens as it would for
                // a fresh user file.
                foreach (IElement entry in user.FindDescendants(UserTypes.UnDefineLabelSetDlg))
                {
                    // DeleteElement takes its argument by ref, and a foreach variable cannot be
                    // passed by ref, so a local copy is used.
                    IElement made = entry;
                    provider.DeleteElement(ref made);
                }
                IElement main = provider.CreateElement(Types.PrgPou, "MAIN", project);
                ((LabelBase)provider.CreateElement(Types.LocalLabel, "LocalLabel", main)).LabelType = (int)LABEL_TYPE.LOCAL;
                provider.CreateElement(TreeViewTypes.ProjectAndTreeViewBridge, "Bridge", project);
                ((GlobalLabelFolder)provider.CreateElement(TreeViewTypes.GlobalLabelFolder, "Global Label", project)).SetSortIdList(new System.Collections.Generic.List<ulong>());

                using (var dialog = new UnDefinedLabelSetDlg(main.Id, "Speed", DataType.VarType_Word, 0))
                {
                    dialog.Show();
                    // Reaching this check with the type filled in shows that the dialog opened
                    // without the settings entry.
                    Assert.Equal("WORD", dialog.Controls.Find("m_DataTypeTextBox", true)[0].Text);
                    dialog.Close();
                }
            }
        }
    }
}
