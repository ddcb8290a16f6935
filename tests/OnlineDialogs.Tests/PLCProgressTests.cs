/*
 * Tests the PLC overwrite confirmation dialog in its read and write forms. The first test adds a
 * file MAIN on drive 4 to every open online session. It then checks that reading SUB returns the
 * no-entry state without showing the dialog, while reading MAIN shows it and a timer presses Yes.
 * The second test shows the write form for MAIN twice, with the timer pressing No and then No to
 * All, and checks that each button's state is returned.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 275: reading from the PLC asks before overwriting only when the PLC holds data of that name.
    public class PLCProgressTests
    {
        const ushort ProgramFileType = 1;

        [Fact]
        public void ReadAsksOnlyWhenThePlcHoldsDataOfThatName()
        {
            SuiteRegistry.Ensure();
            ICommonOperationController online;
            Assert.True(new ServiceProvider().ProvideService(out online));
            // The simulated PLC (every open session of the online engine stand-in) holds MAIN on drive 4.
            for (uint handle = 1; handle < 64; handle++)
            {
                // Handles 1 to 63 are tried; the ?. skips handles with no session, so only
                // existing sessions get MAIN.
                OnlineOperationEngine.Get(handle)?.Files(4).Add("MAIN");
            }

            using (var dialog = new PLCOverWriteDiag())
            {
                Assert.Equal((int)DialogState.DIALOGSTATE_NOENTRY, dialog.CreateShowForRead(IntPtr.Zero, "SUB", "SUB", ProgramFileType));
            }
            using (var dialog = new PLCOverWriteDiag())
            using (var answer = new Timer { Interval = 200 })
            {
                // Clicks Yes only once the dialog is visible; CreateShowForRead does not return
                // until a button has closed it.
                answer.Tick += (s, e) => { if (dialog.Visible) ((Button)dialog.Controls.Find("button_YES", true)[0]).PerformClick(); };
                answer.Start();
                Assert.Equal((int)DialogState.DIALOGSTATE_YES, dialog.CreateShowForRead(IntPtr.Zero, "MAIN", "MAIN", ProgramFileType));
            }
        }

        [Fact]
        public void NoSkipsOneFileAndNoToAllTheRest()
        {
            SuiteRegistry.Ensure();
            foreach (var press in new[] { Tuple.Create("button_NO", DialogState.DIALOGSTATE_NO), Tuple.Create("button_ALLNO", DialogState.DIALOGSTATE_ALLNO) })
            using (var dialog = new PLCOverWriteDiag())
            using (var answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) => { if (dialog.Visible) ((Button)dialog.Controls.Find(press.Item1, true)[0]).PerformClick(); };
                answer.Start();
                int diffWrite = -1;
                // diffWrite and the null last argument are passed as they stand; only the returned
                // state is checked against the pressed button.
                Assert.Equal((int)press.Item2, dialog.CreateShow(IntPtr.Zero, "MAIN", ref diffWrite, null));
            }
        }
    }
}
