/*
 * Tests the monitor controller's random-device sessions on a simulated connection.
 * MMRandomDeviceGetNewFunctionId gives a session its function and sub ids; values are written into
 * that connection's memory, and MMRandomDeviceStart registers bit, word, double-word and quad-word
 * device lists. MMRandomDeviceGetValue returns the values last gathered. A value written with
 * ModifyValue therefore reaches the device at once, but shows in the session only after the
 * scheduler's UpdateMonitorValue. The second test covers the calls that fail.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Platform.Native;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Controllers.Tests
{
    public class MonitorControllerTests
    {
        static MonitorControllerTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SettingsControllerTests).TypeHandle);
        }

        [Fact]
        public void WatchRandomMonitorReadsTheControllersDevicesAndTheSchedulerRefreshesThem()
        {
            IMonitorController monitor;
            IMonitorScheduler scheduler;
            Assert.True(new ServiceProvider().ProvideService(out monitor));
            Assert.True(new ServiceProvider().ProvideService(out scheduler));
            Assert.True(monitor.Start(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH));
            // The watch monitor is started and confirmed as running before a session is opened.
            Assert.True(monitor.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, 0));
            int function = 0, sub = 0;
            // Both ids are filled through ref, and the same pair then names the simulated
            // connection.
            Assert.True(monitor.MMRandomDeviceGetNewFunctionId(ref function, ref sub));

            DeviceMemory device = CommunicationEngine.Create(function, sub).Device;
            device.WriteBit("M10", 1);
            device.WriteWords("D100", 1, 42);
            // D200 is written as two words and reads back as the single double word 0x00030002.
            device.WriteWords("D200", 2, 0x00030002);
            // The four lists are bit, word, double-word and quad-word devices, matching the arrays
            // b, w, d and q that the values come back in.
            Assert.True(monitor.MMRandomDeviceStart(function, sub, new List<string> { "M10" }, new List<string> { "D100" }, new List<string> { "D200" }, new List<string>()));

            uint bits = 0, words = 0, dwords = 0, qwords = 0;
            ushort[] b = null, w = null;
            uint[] d = null;
            ulong[] q = null;
            Assert.True(monitor.MMRandomDeviceGetValue(function, sub, ref bits, ref words, ref dwords, ref qwords, ref b, ref w, ref d, ref q));
            Assert.Equal(new ushort[] { 1 }, b);
            Assert.Equal(new ushort[] { 42 }, w);
            Assert.Equal(new uint[] { 0x00030002 }, d);

            // A modified value reaches the controller and shows after the scheduler's next update.
            var d100 = new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.DEVICE, DataName = "D100", iDispDataType = (int)WatchDataType.VarType_Word };
            // D100 gets the word display type and the value 7.
            Assert.True(monitor.ModifyValue(d100, ModifyValueDeviceType.DeviceTypeUnknown, 7u));
            // Without a value, ModifyValue on the bit M10 turns it from 1 to 0, as the read after
            // the update shows.
            Assert.True(monitor.ModifyValue(new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.DEVICE, DataName = "M10" }));
            // The device memory holds 7 at once.
            Assert.Equal(7ul, device.ReadWords("D100", 1));
            Assert.True(monitor.MMRandomDeviceGetValue(function, sub, ref bits, ref words, ref dwords, ref qwords, ref b, ref w, ref d, ref q));
            // The session still returns 42, the value it gathered before the modify.
            Assert.Equal(new ushort[] { 42 }, w);
            Assert.True(scheduler.UpdateMonitorValue());
            Assert.True(monitor.MMRandomDeviceGetValue(function, sub, ref bits, ref words, ref dwords, ref qwords, ref b, ref w, ref d, ref q));
            // After UpdateMonitorValue the session has re-read both devices: D100 shows 7 and M10
            // shows 0.
            Assert.Equal(new ushort[] { 7 }, w);
            Assert.Equal(new ushort[] { 0 }, b);
            Assert.True(monitor.MMRandomDeviceStop(function, sub));
        }

        [Fact]
        public void ValuesAndModifiesFailWithoutARunningMonitorOrOnALabelOrAWordToggle()
        {
            IMonitorController monitor;
            Assert.True(new ServiceProvider().ProvideService(out monitor));
            int function = 0, sub = 0;
            // The return value is not checked; these ids are used before any session is started on
            // them.
            monitor.MMRandomDeviceGetNewFunctionId(ref function, ref sub);
            uint bits = 0, words = 0, dwords = 0, qwords = 0;
            ushort[] b = null, w = null;
            uint[] d = null;
            ulong[] q = null;
            var d0 = new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.DEVICE, DataName = "D0" };
            // Before MMRandomDeviceStart, both the read and the modify fail.
            Assert.False(monitor.MMRandomDeviceGetValue(function, sub, ref bits, ref words, ref dwords, ref qwords, ref b, ref w, ref d, ref q));
            Assert.False(monitor.ModifyValue(d0, ModifyValueDeviceType.DeviceTypeUnknown, 1u));

            Assert.True(monitor.MMRandomDeviceStart(function, sub, new List<string>(), new List<string> { "D0" }, new List<string>(), new List<string>()));
            // Even with a session on D0, the one-argument ModifyValue fails, because D0 is a word
            // and not a bit.
            Assert.False(monitor.ModifyValue(d0));
            // A label entry is refused even when a value is given.
            Assert.False(monitor.ModifyValue(new ST_AUTO_REGIST_INFO { DataKind = WatchDataKind.LABEL, DataName = "Label1" }, ModifyValueDeviceType.DeviceTypeUnknown, 1u));
            Assert.True(monitor.MMRandomDeviceStop(function, sub));
            // A second stop on the same ids returns false, and reads fail again afterwards.
            Assert.False(monitor.MMRandomDeviceStop(function, sub));
            Assert.False(monitor.MMRandomDeviceGetValue(function, sub, ref bits, ref words, ref dwords, ref qwords, ref b, ref w, ref d, ref q));
        }
    }
}
