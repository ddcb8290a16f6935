/*
 * Drives the modify-value log from end to end. It stores a log in the system info's MonitorStatus
 * element, starts a watch monitor and a random-device session on a simulated connection, then
 * opens the log list for a focused text box. The controller drops entries whose label element no
 * longer exists and writes the kept log back. A double-click on a row writes that row's value to
 * the device through the monitor, and Hide closes the list before the random session is stopped.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog;
using Mileria.GXW3.Dialog.ModifyValueLog;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Native;
using Mileria.GXW3.Platform.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using EntityProvider = Mileria.GXW3.Entity.Managed.EntityProvider;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;

namespace Controllers.Tests
{
    public class ModifyValueLogControllerTests
    {
        static ModifyValueLogControllerTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsControllerTests).TypeHandle);
        }

        /// <summary>
        /// Builds a log entry whose watch info carries the kind, element id and name, together with
        /// the value to write.
        /// </summary>
        static MODIFYVALUELOG Log(int kind, ulong element, string name, ulong value)
        {
            return new MODIFYVALUELOG { info = new ST_WATCH_REGIST_INFO { DataKind = kind, ElementID = element, DataName = name }, value = value };
        }

        // The editor's text filters the logged values; choosing one writes it through the monitor,
        // and a logged label whose element is gone is dropped from the log.
        [Fact]
        public void ListOpensUnderTheEditorFilteredByItsTextAndTheChosenValueIsWritten()
        {
            IModifyValueLogController controller;
            IMonitorController monitor;
            Assert.True(new ServiceProvider().ProvideService(out controller));
            Assert.True(new ServiceProvider().ProvideService(out monitor));
            using (var provider = new EntityProvider())
            using (var form = new Form())
            {
                // The SystemInfo root and its status elements are reused when they already exist,
                // so the test runs whether or not another test created them first.
                IElement info = (IElement)provider.FindRoot("SystemInfo") ?? (IElement)provider.CreateRoot("", Path.GetTempPath(), "SystemInfo");
                if (info.FindFirstDescendant(SystemInfoTypes.SystemStatus) == null)
                    provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", info);
                IElement status = info.FindFirstDescendant(SystemInfoTypes.MonitorStatus)
                    ?? provider.CreateElement(SystemInfoTypes.MonitorStatus, "MonitorStatus", info);
                // 987654321 is an id that no element created here has, so this label entry counts
                // as gone.
                var gone = Log(WATCH_DATA_KIND.LABEL, 987654321, "Gone", 1);
                // The log is written straight into the MonitorStatus record under the
                // ModifyValueLog key, in the order M20, the gone label, M10.
                Database.SetValue(Database.Get(status.Id), "ModifyValueLog", new List<MODIFYVALUELOG>
                {
                    Log(WATCH_DATA_KIND.DEVICE, 0, "M20", 0), gone, Log(WATCH_DATA_KIND.DEVICE, 0, "M10", 1),
                });

                // The watch monitor, and a random session with M10 registered on the new function
                // id, are started before the list opens.
                Assert.True(monitor.Start(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH));
                int function = 0, sub = 0;
                Assert.True(monitor.MMRandomDeviceGetNewFunctionId(ref function, ref sub));
                DeviceMemory device = CommunicationEngine.Create(function, sub).Device;
                // M10 starts at 0, so the write of 1 further down can be seen.
                device.WriteBit("M10", 0);
                Assert.True(monitor.MMRandomDeviceStart(function, sub, new List<string> { "M10" }, new List<string>(), new List<string>(), new List<string>()));

                var editor = new TextBox { Text = "M1" };
                form.Controls.Add(editor);
                form.Show();
                // The text box is shown on a visible form and made its active control before the
                // list is requested.
                form.ActiveControl = editor;
                // Register runs before CreateData, which opens the list as a dialog found among
                // the application's open forms.
                controller.Register();
                controller.CreateData(ModifyValueLogDataType.ModifyValueLog, null);

                var list = Application.OpenForms.OfType<ModifyValueLogDialog>().Single();
                Assert.True(list.IsVisible);
                // With the text M1, the list's current row is M10, whose logged value 1 is shown
                // as TRUE.
                Assert.Equal("M10", list.CurrentValue);
                Assert.Equal("TRUE", list.ItemValue);
                List<MODIFYVALUELOG> kept = null;
                ((IMonitorStatus)status).GetModifyValueLog(ref kept);
                Assert.DoesNotContain(gone, kept);
                // The log read back from the status has lost only the gone label, so two entries
                // remain.
                Assert.Equal(2, kept.Count);

                // A double-click on the row chooses it.
                var grid = list.Controls.OfType<DataGridView>().Single();
                // OnCellDoubleClick is protected, so reflection invokes it with column 1, row 0,
                // the event a double-click on the first row would raise.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // The chosen row's value 1 is now in the simulated M10.
                Assert.Equal(1ul, device.ReadBit("M10"));

                controller.Hide();
                Assert.False(list.IsVisible);
                // Stopping returns true here because the random session is still running.
                Assert.True(monitor.MMRandomDeviceStop(function, sub));
            }
        }
    }
}
