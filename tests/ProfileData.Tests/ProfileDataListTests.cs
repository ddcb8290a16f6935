/*
 * Checks the profile data list window three ways: opened as a dialog plug-in through the dialog
 * provider, edited in its grid after the grid is filled through private members, and fed by its
 * data adapter with and without a "Project" root. These tests create or delete that shared root,
 * so they run in the "Project root" collection with the profile editor tests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor;
using Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Plugin;
using Xunit;

namespace ProfileData.Tests
{
    [Collection("Project root")]
    public class ProfileDataListTests
    {
        [Fact]
        public void ListOpensFromTheDialogPluginWithTheAllFolderFilter()
        {
            // The plug-in lies in DialogPlugin beside the program, as the suite ships it.
            string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dir, "DialogPlugin"));
            // The true argument overwrites a copy left by an earlier run, which would otherwise
            // make Copy throw.
            File.Copy(typeof(ProfileDataListEditorProxy).Assembly.Location, Path.Combine(dir, "DialogPlugin", "ProfileDataListPlugin.Proxy.dll"), true);
            using (var provider = new EntityProvider())
            {
                // The root is created only when missing, so a root left by another test in the
                // collection is reused.
                if (provider.FindRoot("Project") == null) provider.CreateRoot("", Path.GetTempPath(), "Project");
            }

            using (var dialogs = new DialogProvider())
            using (Form list = dialogs.ProvideDialog<Form>("ProfileDataList", "IProfileDataListEditor"))
            {
                Assert.NotNull(list);
                // All flattens the whole control tree, so the combo box is found at any depth;
                // Single fails if there are none or several.
                var folders = All(list.Controls.OfType<ProfileDataListControl>().Single()).OfType<ComboBox>().Single();
                var all = Assert.IsType<CComboxItem>(Assert.Single(folders.Items.Cast<object>()));
                Assert.Equal(ulong.MaxValue, all.stFilter.llElementID);
            }
        }

        [Fact]
        public void OnlyTheCommentCellOfAnItemOpensItsEditorWithTheCommentLimit()
        {
            // No cam element can be made here, so five items are put in the grid as UpdateInfo does.
            var grid = new ProfileDataListGrid();
            // Private state is filled in this order: the item list and its count first, then
            // BuildGrid and SetGridInfo, each given the same count of five.
            grid.Initialize(new ProfileDataListDataAdapter());
            var items = Enumerable.Range(0, 5).Select(i => new ProfileDataListItem { szProfileName = "P", szMethod = "", szTrackNo = "", szResolution = "", szComment = "c", szProfileID = "", szRepOper = "", szInAbsCoord = "", szOutAbsCoord = "" }).ToList();
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            typeof(ProfileDataListGrid).GetField("m_ListInfo", flags).SetValue(grid, items);
            typeof(ProfileDataListGrid).GetField("m_iItemNum", flags).SetValue(grid, 5);
            typeof(ProfileDataListGrid).GetMethod("BuildGrid", flags).Invoke(grid, new object[] { 5 });
            typeof(ProfileDataListGrid).GetMethod("SetGridInfo", flags).Invoke(grid, new object[] { items, 5 });
            var flex = (C1.Win.C1FlexGrid.C1FlexGrid)typeof(ProfileDataListGrid).GetField("m_FlexGrid", flags).GetValue(grid);

            // The profile name row of item 1 stays read-only; the comment row of item 5 (group 1) edits.
            flex.Select(3, 1);
            // StartEditing returns false when the grid refuses the cell, so it also serves as the
            // read-only check.
            Assert.False(flex.StartEditing(3, 1));
            flex.Select(20, 1);
            Assert.True(flex.StartEditing(20, 1));
            Assert.Equal(32, ((TextBox)flex.Editor).MaxLength);
            // Passing true closes the open editor without keeping its text.
            flex.FinishEditing(true);
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            // Each child comes before its own descendants, recursively, giving depth-first order;
            // parent itself is not returned.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void AdapterNeedsAnOpenProject()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                // Deleting any existing root means Initialize finds no open project, so it must
                // return false.
                if (project != null) provider.DeleteElement(ref project);
                Assert.False(new ProfileDataListDataAdapter().Initialize(0));

                provider.CreateRoot("", Path.GetTempPath(), "Project");
                var adapter = new ProfileDataListDataAdapter();
                Assert.True(adapter.Initialize(0));
                Assert.Equal(0, adapter.GetAllElementsNum());
            }
        }
    }
}
