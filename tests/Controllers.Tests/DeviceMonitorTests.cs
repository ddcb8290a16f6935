/*
 * Tests the per-window device monitor against a simulated communication engine. Values are first
 * written into a connection's device memory; a monitor window is then initialized and tied to that
 * connection with CreateDataNavigator. StartMonitor reads a run of consecutive devices, and for a
 * timer its contact and coil as well. StartMonitorRandom reads named devices into bit, word and
 * double-word maps. Reads succeed only between start and stop, and only on a window that was
 * initialized.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.DeviceMonitor;
using Mileria.GXW3.Platform.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class DeviceMonitorTests
    {
        static DeviceMonitorTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsControllerTests).TypeHandle);
        }

        [Fact]
        public void DeviceMonitorReadsTheConnectionsDevicesFromTheMonitoredRange()
        {
            // The controller's device memory on connection 7: D100 = 5, D101 = 7, T3's contact on.
            DeviceMemory device = CommunicationEngine.Create(1, 7).Device;
            // One 32-bit write fills two consecutive words, low word first.
            device.WriteWords("D100", 2, 0x00070005);
            device.WriteWords("TN3", 1, 12);
            // TS3 is set to 1 and comes back as the contact; nothing sets the coil, so it reads 0.
            device.WriteBit("TS3", 1);

            IDeviceMonitorController monitor;
            Assert.True(new ServiceProvider().ProvideService(out monitor));
            Assert.Equal(0, monitor.Initialize(2, 0));
            // Window 2 is tied to connection 1, 7, the same pair that was passed to
            // CommunicationEngine.Create.
            Assert.Equal(0, monitor.CreateDataNavigator(2, 1, 7));
            var values = new List<uint>();
            var contacts = new List<uint>();
            var coils = new List<uint>();

            // The read starts at D100 and covers 2 devices; the last argument is true only for the
            // timer read below, where contacts and coils are checked.
            Assert.True(monitor.StartMonitor(2, "D100", 2, false));
            Assert.True(monitor.ReadDevice(2, values, contacts, coils));
            Assert.Equal(new uint[] { 5, 7 }, values);

            Assert.True(monitor.StartMonitor(2, "TN3", 1, true));
            Assert.True(monitor.ReadDevice(2, values, contacts, coils));
            // The lists are refilled on each read rather than appended to, so values now holds
            // only 12.
            Assert.Equal(new uint[] { 12 }, values);
            Assert.Equal(new uint[] { 1 }, contacts);
            Assert.Equal(new uint[] { 0 }, coils);

            // Stopped, or for a window never initialised, nothing is read.
            monitor.StopMonitor(2);
            Assert.False(monitor.ReadDevice(2, values, contacts, coils));
            // Window 3 was never initialized, so it cannot start.
            Assert.False(monitor.StartMonitor(3, "D100", 1, false));
        }

        [Fact]
        public void RandomMonitorFillsEachMapByItsWidthOnlyWhileRunning()
        {
            DeviceMemory device = CommunicationEngine.Create(1, 8).Device;
            device.WriteBit("M5", 1);
            device.WriteWords("D0", 2, 0x00020001);
            IDeviceMonitorController monitor;
            Assert.True(new ServiceProvider().ProvideService(out monitor));
            monitor.Initialize(1, 0);
            monitor.CreateDataNavigator(1, 1, 8);
            // Every map entry starts at 9, so a read that never fills it would show.
            var bits = new Dictionary<string, uint> { { "M5", 9 } };
            var words = new Dictionary<string, uint> { { "D0", 9 } };
            var dwords = new Dictionary<string, uint> { { "D0", 9 } };
            // Before StartMonitorRandom the random read fails.
            Assert.False(monitor.ReadDeviceRandom(1, bits, words, dwords, null));

            Assert.True(monitor.StartMonitorRandom(1));
            Assert.True(monitor.ReadDeviceRandom(1, bits, words, dwords, null));
            Assert.Equal(1u, bits["M5"]);
            Assert.Equal(1u, words["D0"]);
            // D0 is read by each map's width: the word map gets the low word 1, the double-word
            // map the whole value 0x00020001.
            Assert.Equal(0x00020001u, dwords["D0"]);
        }
    }
}
