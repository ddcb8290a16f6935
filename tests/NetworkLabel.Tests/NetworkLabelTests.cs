/*
 * Loads the network label editor through the dialog provider's plug-in folder and checks that it
 * holds one editor control. It also checks that the editor control and the accessor refuse setup
 * without a network label element.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.NetworkLabel.Editor;
using Mileria.GXW3.WorkWindow.NetworkLabel.Plugin;
using Xunit;

namespace NetworkLabel.Tests
{
    public class NetworkLabelTests
    {
        [Fact]
        public void EditorOpensFromTheDialogPluginAndStaysEmptyWithoutItsElement()
        {
            // The plug-in lies in DialogPlugin beside the program, as the suite ships it.
            string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dir, "DialogPlugin"));
            // Overwrite is on, so a copy left by an earlier run does not make File.Copy throw.
            File.Copy(typeof(NetworkLabelEditorProxy).Assembly.Location, Path.Combine(dir, "DialogPlugin", "NetworkLabelPlugin.Proxy.dll"), true);

            using (var dialogs = new DialogProvider())
            using (Form editor = dialogs.ProvideDialog<Form>("NetworkLabel", "INetworkLabelEditor"))
            {
                Assert.NotNull(editor);
                // Single fails unless the form holds exactly one editor control at its top level.
                Assert.Single(editor.Controls.OfType<NetworkLabelControl>());
                // With no network label element the editor builds no grid.
                Assert.False(new NetworkLabelControl().Initialize(0, 0, 0));
            }
        }

        [Fact]
        public void AccessorRefusesAnElementThatIsNoNetworkLabel()
        {
            using (var provider = new EntityProvider())
            {
                // as IRoot turns a found element that is no root into null, so a new root is made.
                IRoot root = provider.FindRoot("NetworkLabelTest") as IRoot ?? provider.CreateRoot("", Path.GetTempPath(), "NetworkLabelTest");
                // A plain root's id is passed, and the accessor rejects it with an
                // InvalidCastException.
                Assert.Throws<InvalidCastException>(() => new NetworkLabelAccessor().Initialize(root.Id, 0, 0));
            }
        }
    }
}
