/*
 * Checks the profile data list from two sides: opened as a dialog through DialogProvider, and
 * through its data adapter. Both tests need a root element named Project in the entity store, and
 * each one sets that root up itself. The first test creates the root only when it is missing. The
 * second deletes the root and then re-creates it. Before the dialog can be provided, the editor
 * proxy assembly is copied into the DialogPlugin folder next to the DialogProvider assembly.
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
            // Overwrite is true, so a copy left by an earlier run is replaced; with false,
            // File.Copy would throw IOException.
            File.Copy(typeof(ProfileDataListEditorProxy).Assembly.Location, Path.Combine(dir, "DialogPlugin", "ProfileDataListPlugin.Proxy.dll"), true);
            using (var provider = new EntityProvider())
            {
                // CreateRoot runs only when no root named Project exists, so a root left by
                // another test is reused as it is.
                if (provider.FindRoot("Project") == null) provider.CreateRoot("", Path.GetTempPath(), "Project");
            }

            using (var dialogs = new DialogProvider())
            using (Form list = dialogs.ProvideDialog<Form>("ProfileDataList", "IProfileDataListEditor"))
            {
                Assert.NotNull(list);
                // All walks the whole control tree, so the combo box is found however deeply it is
                // nested; Single fails the test unless there is exactly one.
                var folders = All(list.Controls.OfType<ProfileDataListControl>().Single()).OfType<ComboBox>().Single();
                var all = Assert.IsType<CComboxItem>(Assert.Single(folders.Items.Cast<object>()));
                // The only item in the folder list must carry ulong.MaxValue as its filter element
                // ID.
                Assert.Equal(ulong.MaxValue, all.stFilter.llElementID);
            }
        }

        /// <summary>
        /// Depth-first: each control comes before its own children, and the parent passed in is not
        /// included.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        [Fact]
        public void AdapterNeedsAnOpenProject()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                if (project != null) provider.DeleteElement(ref project);
                // With the Project root deleted, Initialize(0) must return false.
                Assert.False(new ProfileDataListDataAdapter().Initialize(0));

                provider.CreateRoot("", Path.GetTempPath(), "Project");
                var adapter = new ProfileDataListDataAdapter();
                Assert.True(adapter.Initialize(0));
                // A freshly created project has no elements for the adapter to count.
                Assert.Equal(0, adapter.GetAllElementsNum());
            }
        }
    }
}
