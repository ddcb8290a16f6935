/*
 * Drives the communication, code generator and MSF services that PlatformProviderProxy hands out.
 * Values written through one navigator's PC communication proxy are read back through a second
 * navigator on the same service. High-speed writes need DeviceWriteOpen first, and a monitor
 * registered on W0 sees the written value. An opened MSF instance keeps CPU records by reference
 * and refuses calls once closed.
 */
using Mileria.GXW3.Platform.Managed;
using Xunit;

namespace ServiceBus.Tests
{
    public class PlatformProviderTests
    {
        [Fact]
        public void CommunicationServiceFromPlatformProviderWritesAndReadsBackADevice()
        {
            using (PlatformProviderProxy platform = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy comm = platform.GetCommunicationService();
                Assert.IsType<CommunicationServiceProxy>(comm);

                IDNaviLiteProxy navi = comm.CreateDNavi(3, 1);
                Assert.Equal(0, navi.Initialize(comm.GetDNaviServer(), 3, 1));
                IDNavi_PcCommOperationLiteProxy pcComm = navi.GetDNavi_PcCommOperationProxy();

                // The counts 1, 2, 1, 0 match the lengths of the ushort, ushort, uint and ulong
                // arrays that follow, for devices M10, D100 and D200 and an empty fourth name.
                Assert.Equal(0, pcComm.DeviceWrite(1, 2, 1, 0, "M10", "D100", "D200", "",
                    new ushort[] { 1 }, new ushort[] { 7, 9 }, new uint[] { 0x12345678 }, new ulong[0]));

                // Another navigator on the same connection reads the same controller memory.
                IDNaviLiteProxy other = comm.CreateDNavi(4, 1);
                ushort[] bits = null, words = null; uint[] dwords = null; ulong[] qwords = null;
                // This read asks for three words where only two were written, and the third comes
                // back as 0, as the asserts below expect.
                Assert.Equal(0, other.GetDNavi_PcCommOperationProxy().DeviceRead(1, 3, 1, 0, "M10", "D100", "D200", "",
                    ref bits, ref words, ref dwords, ref qwords, 0));
                Assert.Equal(new ushort[] { 1 }, bits);
                Assert.Equal(new ushort[] { 7, 9, 0 }, words);
                Assert.Equal(0x12345678u, dwords[0]);

                Assert.Equal(0, comm.DeleteDNavi(3, 1));
                Assert.False(comm.IsExistDNavi(3, 1));
                // After DeleteDNavi, the proxy taken from the deleted navigator is still callable,
                // but its writes return a non-zero code.
                Assert.NotEqual(0, pcComm.DeviceWrite(0, 1, 0, 0, "", "D100", "", "", new ushort[0], new ushort[] { 1 }, new uint[0], new ulong[0]));
            }
        }

        [Fact]
        public void HighSpeedRunNeedsOpenAndMonitorReadsRegisteredDevices()
        {
            using (PlatformProviderProxy platform = new PlatformProviderProxy())
            {
                IDNaviLiteProxy navi = platform.GetCommunicationService().CreateDNavi(5, 2);
                IDNavi_PcHighSpeedOperationLiteProxy fast = navi.GetDNavi_PcHighSpeedOperationProxy();
                ushort[] one = { 42 };
                // DeviceWriteRun returns non-zero before DeviceWriteOpen and returns 0 between
                // Open and Close.
                Assert.NotEqual(0, fast.DeviceWriteRun(0, 1, 0, 0, "", "W0", "", "", new ushort[0], one, new uint[0], new ulong[0]));
                Assert.Equal(0, fast.DeviceWriteOpen());
                Assert.Equal(0, fast.DeviceWriteRun(0, 1, 0, 0, "", "W0", "", "", new ushort[0], one, new uint[0], new ulong[0]));
                Assert.Equal(0, fast.DeviceWriteClose());

                IDNavi_PcMonOperationLiteProxy mon = navi.GetDNavi_PcMonOperationProxy();
                Assert.Equal(0, mon.MMRandomDeviceStart(0, 1, 0, 0, "", "W0", "", ""));
                uint b = 0, w = 0, d = 0, q = 0;
                ushort[] bits = null, words = null; uint[] dwords = null; ulong[] qwords = null;
                // w comes back as 1 for the one word device registered at W0, and words[0] holds
                // the 42 written by the high-speed run.
                Assert.Equal(0, mon.MMRandomDeviceGetValue(ref b, ref w, ref d, ref q, ref bits, ref words, ref dwords, ref qwords));
                Assert.Equal(1u, w);
                Assert.Equal(42, words[0]);
            }
        }
    
        [Fact]
        public void PlatformProviderLoadsTheCodeGeneratorAndMsfProxies()
        {
            using (PlatformProviderProxy platform = new PlatformProviderProxy())
            {
                Assert.IsType<ESProgramCodeProxy>(platform.GetCurrentESProgramCode());
                Assert.IsType<ESSubFunctionProxy>(platform.GetCurrentESSubFunction());

                IMsfServiceProxy msf = platform.GetMsfService();
                int instance = 0, project = 0, rc = -1;
                // OpenMMS returns 0 on success and gives back the instance and project numbers
                // through ref parameters, with rc as a further result code.
                Assert.Equal(0u, msf.OpenMMS("ws", "prj", 0, null, ref instance, ref project, ref rc));
                var cpu = new Mileria.GXW3.Domain.Managed.Lang.St_Msf_SystemLbl_Cp_Info_Wrap();
                Assert.Equal(0u, msf.AddCPUsV2(instance, 1, new System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.St_Msf_SystemLbl_Cp_Info_Wrap> { cpu }, ref rc));
                int start = 0, count = 10;
                var read = new System.Collections.Generic.List<Mileria.GXW3.Domain.Managed.Lang.St_Msf_SystemLbl_Cp_Info_Wrap>();
                // start and count go in as a window of up to ten records, and count comes back as
                // the number read, here 1. Assert.Same shows that the stored object itself is
                // returned.
                Assert.Equal(0u, msf.GetCPUsV2(instance, ref start, ref count, read, ref rc));
                Assert.Equal(1, count);
                Assert.Same(cpu, read[0]);
                Assert.Equal(0u, msf.CloseMMS(instance, ref rc));
                // Once CloseMMS has run, the same instance number is refused with a non-zero
                // result.
                Assert.NotEqual(0u, msf.GetCPUsV2(instance, ref start, ref count, read, ref rc));
            }
        }
    }
}
