using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types;

namespace OnlineDialogs.Tests
{
    // 319: the unit diagnostics dialog opens through its plug-in (276's proxy) only when the CPU
    // answers; with none answering the open fails before any window is made, and when the suite was
    // started by another program without a window (Open IF hidden mode) the failure is handed back
    // to that program instead of a message. The dialog itself lists the unit's errors (none read
    // yet) with its monitor off.
    public class UnitDiagnosticsTests
    {
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void WithoutAnAnsweringCpuTheDialogDoesNotOpen()
        {
            SuiteRegistry.Ensure();
            IMainframe mainframe;
            IElement made = null;
            using (var provider = new EntityProvider())
            {
                IRoot user = provider.FindRoot("User");
                if (user == null) made = user = provider.CreateRoot("", System.IO.Path.GetTempPath(), "User");
                mainframe = (provider.FindFirstElement(UserTypes.Mainframe, "User") ?? provider.CreateElement(UserTypes.Mainframe, "Mainframe", user)) as IMainframe;
            }
            Assert.NotNull(mainframe);
            mainframe.SetOpenIF(StartupMode.OPENIF_HIDDENMODE);
            try
            {
                using (var proxy = new UnitdiagnosticsProxy())
                {
                    Assert.False(proxy.DoModeless());
                }
            }
            finally
            {
                mainframe.SetOpenIF(StartupMode.NORMAL);
                // The other dialogs' tests run with no User root.
                if (made != null) using (var provider = new EntityProvider()) provider.DeleteElement(ref made);
            }

            var control = new UnitdiagnosticsControl();
            Assert.True(control.Initialize("R04CPU", 0, ""));
            var dialog = new DiagDialog();
            Assert.True(dialog.Initialize(control, "R04CPU", 0, false));
            dialog.Show();
            Assert.Equal(0, Field<ListView>(dialog, "m_ErrorList").Items.Count);
            Assert.False(Field<Timer>(dialog, "m_MonitorTimer").Enabled);

            dialog.Dispose();
        }

        [Fact]
        public void AJumpsProgramParameterAndBlockTakeBothTheirBytes()
        {
            SuiteRegistry.Ensure();
            var model = new UnitdiagnosticsModel();
            Field<List<UnitdiagnosticsProfileDataAnalysis.ST_JUMPDISPINFO>>(model, "m_stAnalysisJumpInfo")
                .Add(new UnitdiagnosticsProfileDataAnalysis.ST_JUMPDISPINFO { iInfo = 1, iDispPattern = 1 });
            bool jump = false;
            var info = new UnitdiagnosticsModel.stProfileJumpInfo();
            string text = "";
            // Flags 0x0003 (program and block), program parameter 0x0134, block 0x0102.
            Assert.True(model.GetJumpInfoM2G(1, new List<byte> { 0, 0, 3, 0, 0x34, 0x01, 0x02, 0x01 }, ref jump, ref info, ref text));
            Assert.Equal(0x134, info.iProgramParam);
            Assert.Equal(0x102, info.iBlockNo);
        }
    }
}
