/*
 * Checks that the PLC progress plug-in's overwrite proxy, obtained from DialogProvider by plug-in
 * and interface name, shows a modal dialog and disposes that dialog along with itself. The test
 * places the proxy assembly in the DialogPlugin folder beside the provider. It then calls
 * CreateShow and answers the modal dialog from a WinForms timer that clicks YES. Afterwards it
 * checks the returned state, the ref argument and that the form the timer found was disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 276: the PLC progress plug-in's proxy, created by DialogProvider as the main window does,
    // shows the overwrite dialog its native manager holds and releases it with itself.
    public class PLCProgressPluginTests
    {
        [Fact]
        public void OverwriteProxyShowsItsDialogAndReleasesItOnDispose()
        {
            string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dir, "DialogPlugin"));
            // The overwrite flag lets a rerun replace the copy left by an earlier run.
            File.Copy(typeof(PLCOverWriteDiagProxy).Assembly.Location, Path.Combine(dir, "DialogPlugin", "PLCProgressPlugin.Proxy.dll"), true);

            PLCOverWriteDiag shown = null;
            using (var dialogs = new DialogProvider())
            using (var answer = new Timer { Interval = 200 })
            {
                IDialogProviderProxy proxy = dialogs.ProvideDialog<IDialogProviderProxy>("PLCProgress", "IPLCOverWriteDiag");
                IPLCOverWrite overwrite = Assert.IsAssignableFrom<IPLCOverWrite>(proxy);
                // CreateShow blocks inside a modal message loop, so the answer has to come from a
                // WinForms timer whose Tick runs on that loop; it polls every 200 ms until the
                // form is visible.
                answer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.OfType<PLCOverWriteDiag>().FirstOrDefault();
                    // Find with true searches nested controls; indexing [0] throws if no control
                    // of that name exists.
                    if (shown != null && shown.Visible) ((Button)shown.Controls.Find("button_YES", true)[0]).PerformClick();
                };
                answer.Start();
                int diffWrite = 1;
                // The proxy is disposed before the timer and provider, so the form must already be
                // disposed by the time the final assertion runs.
                using (proxy)
                {
                    Assert.Equal((int)DialogState.DIALOGSTATE_YES, overwrite.CreateShow(IntPtr.Zero, "MAIN", ref diffWrite, "Cancel?"));
                }
                // diffWrite went in as 1 by reference and must come back unchanged after a YES
                // answer.
                Assert.Equal(1, diffWrite);
            }
            Assert.NotNull(shown);
            Assert.True(shown.IsDisposed);
        }
    }
}
