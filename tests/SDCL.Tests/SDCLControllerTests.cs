/*
 * Drives the simple device communication controller from the service list through library
 * registration and reading. The static constructor points Mono's registry at a fresh temporary
 * folder, writes the suite version and creates the Product root once per run. Each test calls
 * NewLibraryFolder, which makes a new folder and points the library location setting at it.
 * Libraries are dropped in the Lib subfolder; registration installs each one in the folder itself
 * under its product ID plus .sdcl and writes the sdcl.ini index. CountingBoxes runs each call
 * while a timer closes and counts the modal forms it raises.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;

// The controller shows forms (progress, message boxes); libgdiplus is not safe from several threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDCL.Tests
{
    public class SDCLControllerTests
    {
        // The registry (Mono keeps it in files) in a folder of the tests' own: the suite's version,
        // read by the service bus and the product environment, and the library folder setting.
        static SDCLControllerTests()
        {
            // Set before the first registry access below, so the keys are written into this fresh
            // folder; the GUID keeps separate runs apart.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "sdcl-tests-" + Guid.NewGuid().ToString("N")));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                // MajorVersion 1 and MinorVersion "5(D12/x)" together make the suite version that
                // the index shows as " Version:1.5(D12/x)".
                key.SetValue("MajorVersion", 1, RegistryValueKind.DWord);
                key.SetValue("MinorVersion", "5(D12/x)");
            }
            // The product root as the suite's start makes it.
            using (EntityProvider provider = new EntityProvider())
            {
                // Created only when absent, so a Product root that already exists in the store is
                // reused.
                if (provider.FindRoot("Product") == null)
                {
                    IRoot product = provider.CreateRoot("", "", "Product");
                    provider.CreateElement(ProductTypes.SystemEnvironment, "SystemEnvironment", product);
                }
            }
        }

        /// <summary>A fresh library folder (with its Lib folder) set as the suite's library location.</summary>
        private static string NewLibraryFolder()
        {
            // A new GUID folder for each call, so libraries installed by one test never show in
            // another.
            string folder = Path.Combine(Path.GetTempPath(), "sdcl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Lib"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\App\SimpleDeviceCommunicationLibrary"))
            {
                // This is one global setting that the last call overwrites; because tests run
                // serially, each test sees its own folder.
                key.SetValue("File Location", folder);
            }
            return folder;
        }

        private static ISDCLController Controller()
        {
            ISDCLController controller;
            // The service is found by its interface type; false here fails the test.
            Assert.True(new ServiceProvider().ProvideService(out controller));
            return controller;
        }

        /// <summary>Runs the call, closing (and counting) the message boxes it raises.</summary>
        private static T CountingBoxes<T>(Func<T> call, out int boxes)
        {
            int count = 0;
            // A Windows Forms timer ticks on the thread that runs the call. It ticks inside the
            // message loop of each modal box, so it can close the boxes while call() is still
            // blocked.
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    // ToList copies the forms first, because closing a form changes
                    // Application.OpenForms while the loop runs.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        count++;
                        box.Close();
                    }
                };
                closer.Start();
                T result = call();
                // Read once call() returns; the timer is disposed on leaving the using, so nothing
                // is counted after that.
                boxes = count;
                return result;
            }
        }

        /// <summary>
        /// Written with bare \n line ends. WriteLibrary turns them into CRLF, while the refusal
        /// test writes the text unchanged. The library has one send packet with three elements and
        /// one receive packet with four, and the first test checks their frame types in that order.
        /// </summary>
        private const string Library =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
            "<SimpleDeviceCommunication>\n" +
            "  <FormatVersion>1</FormatVersion>\n" +
            "  <SchemaVersion>1</SchemaVersion>\n" +
            "  <LibraryVersion>3</LibraryVersion>\n" +
            "  <CreatedDate>2024-05-01</CreatedDate>\n" +
            "  <ExternalDevice>\n" +
            "    <ProductId>P001</ProductId>\n" +
            "    <Manufacture><String Language=\"en-US\">Acme &amp; Sons</String></Manufacture>\n" +
            "    <Category><String Language=\"en-US\">Scale</String></Category>\n" +
            "    <ProductName><String Language=\"en-US\">Scale 100</String></ProductName>\n" +
            "    <RemotePortNumber>5000</RemotePortNumber>\n" +
            "    <TransportProtocol>Udp</TransportProtocol>\n" +
            "    <Protocols>\n" +
            "      <Protocol>\n" +
            "        <ProtocolName><String Language=\"en-US\">Read weight</String></ProtocolName>\n" +
            "        <CommunicationType>SendAndReceive</CommunicationType>\n" +
            "        <Trigger>FixedInterval</Trigger>\n" +
            "        <AutomaticAddition>true</AutomaticAddition>\n" +
            "        <ClearSystemReceiveArea>true</ClearSystemReceiveArea>\n" +
            "        <SendPackets><Packet>\n" +
            "          <PacketName><String Language=\"en-US\">Request</String></PacketName>\n" +
            "          <Elements>\n" +
            "            <StaticData><Name><String Language=\"en-US\">Head</String></Name><InputMethod>Ascii</InputMethod><Value>5257</Value></StaticData>\n" +
            "            <Length><Name><String Language=\"en-US\">Len</String></Name><CodeType>AsciiDec</CodeType><DataLength>2</DataLength><RangeStart>1</RangeStart><RangeEnd>3</RangeEnd><DataFlow>Reverse</DataFlow></Length>\n" +
            "            <CheckCode><Name><String Language=\"en-US\">Sum</String></Name><ProcessingMethod>CRC</ProcessingMethod><CodeType>Hex</CodeType><CheckCodeLength>2</CheckCodeLength><RangeStart>1</RangeStart><RangeEnd>4</RangeEnd><ComplementOperation>TwosComplement</ComplementOperation><DataFlow>Forward</DataFlow></CheckCode>\n" +
            "          </Elements>\n" +
            "        </Packet></SendPackets>\n" +
            "        <ReceivePackets><Packet>\n" +
            "          <PacketName><String Language=\"en-US\">Answer</String></PacketName>\n" +
            "          <Elements>\n" +
            "            <StaticData><Name><String Language=\"en-US\">End</String></Name><InputMethod>Hex</InputMethod><Value>0D0A</Value></StaticData>\n" +
            "            <NonConversionVariable><Name><String Language=\"en-US\">Raw</String></Name><FixedOrVariable>Variable</FixedOrVariable><DataLength>4</DataLength><UnitOfStoredData>Word</UnitOfStoredData><ByteSwap>2ByteSwapping</ByteSwap></NonConversionVariable>\n" +
            "            <Length_Ex><Name><String Language=\"en-US\">LenEx</String></Name><CodeType>Hex</CodeType><DataLength>1</DataLength><RangeStart>2</RangeStart><RangeEnd>2</RangeEnd><DataFlow>Forward</DataFlow><DataUnit>Custom_8</DataUnit></Length_Ex>\n" +
            "            <NonVerifiedReception><Name><String Language=\"en-US\">Skip</String></Name><DataLength>3</DataLength></NonVerifiedReception>\n" +
            "          </Elements>\n" +
            "        </Packet></ReceivePackets>\n" +
            "      </Protocol>\n" +
            "    </Protocols>\n" +
            "  </ExternalDevice>\n" +
            "</SimpleDeviceCommunication>\n";

        /// <summary>The file as the library specification asks for it: UTF-8 without a BOM, CRLF line ends.</summary>
        private static void WriteLibrary(string path, string text)
        {
            // Replacing \n with \r\n gives every line a CRLF end; new UTF8Encoding(false) writes
            // no byte order mark.
            File.WriteAllText(path, text.Replace("\n", "\r\n"), new UTF8Encoding(false));
        }

        [Fact]
        public void AutomaticRegistrationInstallsTheLibraryAndItsProtocolsReadBack()
        {
            string folder = NewLibraryFolder();
            WriteLibrary(Path.Combine(folder, "Lib", "scale.sdcl"), Library);
            ISDCLController controller = Controller();

            int boxes;
            // A successful registration raises no message box at all.
            Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));
            Assert.Equal(0, boxes);
            // Installed under its product ID, and listed in the index with the suite's version.
            Assert.True(File.Exists(Path.Combine(folder, "P001.sdcl")));
            // The index carries the suite version from the static constructor, as major.minor.
            Assert.Contains(" Version:1.5(D12/x)", File.ReadAllText(Path.Combine(folder, "sdcl.ini")));

            var list = new List<Tuple<string, string, string, ushort, byte, string>>();
            Assert.True(controller.GetSimpleDevCommList("en-US", ref list));
            var row = Assert.Single(list);
            // The fields, in order: manufacturer (with &amp; read back as &), category, product
            // name, remote port 5000, Udp as 0x02, and the installed file name.
            Assert.Equal(Tuple.Create("Acme & Sons", "Scale", "Scale 100", (ushort)5000, (byte)0x02, "P001.sdcl"), row);

            var protocols = new List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>>();
            Assert.True(controller.GetLibraryProtocolsData("en-US", "P001.sdcl", ref protocols));
            var protocol = Assert.Single(protocols);
            Assert.True(protocol.Key);
            ST_PARAM_SIM_DEV_COMM_PROTOCOL p = protocol.Value;
            Assert.Equal("Read weight", p.szProtocolName);
            // FixedInterval reads back as trigger 1, and SendAndReceive as communication type 2.
            Assert.Equal(1, p.byteTrigger);
            Assert.Equal(2, p.byteCommunicationType);
            // ClearSystemReceiveArea set to true in the library arrives as bClearReceiveBuffer.
            Assert.True(p.bClearReceiveBuffer);
            Assert.Equal("Request", p.stSendPacket.szPacketName);
            // One frame type per send element, in the library's order: static data, length and
            // check code.
            Assert.Equal(new byte[] { 0x16, 0x20, 0x30 }, p.stSendPacket.stElementArray.Select(e => e.byteFrameType));
            // The Ascii static value 5257 comes back as the bytes 0x52 and 0x57, with each pair of
            // digits forming one byte.
            Assert.Equal(new byte[] { 0x52, 0x57 }, p.stSendPacket.stElementArray[0].byteDataArray);
            // Length: code type, length, range start, range end, data flow.
            Assert.Equal(new byte[] { 1, 2, 1, 3, 1 }, p.stSendPacket.stElementArray[1].byteDataArray);
            var receive = Assert.Single(p.stReceivePacketArray);
            Assert.Equal("Answer", receive.szPacketName);
            Assert.Equal(1, receive.bytePacketType);
            // Four receive frame types, one per element in order: static data, non-conversion
            // variable, Length_Ex and non-verified reception.
            Assert.Equal(new byte[] { 0x18, 0x49, 0x21, 0x60 }, receive.stElementArray.Select(e => e.byteFrameType));
        }

        [Fact]
        public void ALibraryOutsideTheSpecificationIsRefusedAndNothingIsInstalled()
        {
            // Line ends other than CRLF break the specification: the automatic registration
            // reports its failure and leaves neither a copy nor an index.
            string folder = NewLibraryFolder();
            // WriteLibrary is bypassed here, so the lines keep their bare \n ends.
            File.WriteAllText(Path.Combine(folder, "Lib", "scale.sdcl"), Library, new UTF8Encoding(false));

            int boxes;
            Assert.False(CountingBoxes(() => Controller().RegistLibraryAutomaticary(), out boxes));
            // Exactly one box reports the failure.
            Assert.Equal(1, boxes);
            Assert.False(File.Exists(Path.Combine(folder, "P001.sdcl")));
            Assert.False(File.Exists(Path.Combine(folder, "sdcl.ini")));

            // Without an index the list cannot be read: a cooperation error is shown.
            var list = new List<Tuple<string, string, string, ushort, byte, string>>();
            // The list read fails with a box of its own and leaves the list empty.
            Assert.False(CountingBoxes(() => Controller().GetSimpleDevCommList("en-US", ref list), out boxes));
            Assert.Equal(1, boxes);
            Assert.Empty(list);
        }

        [Fact]
        public void ALibraryWithAByteSwapTheControllerCannotReadIsRefused()
        {
            // The schema takes only the byte swaps the protocol reader knows: "None" is refused at
            // registration instead of failing the protocols' read later.
            string folder = NewLibraryFolder();
            // Only the Raw element's byte swap changes; the rest matches the library that
            // registers in the first test.
            WriteLibrary(Path.Combine(folder, "Lib", "scale.sdcl"), Library.Replace("<ByteSwap>2ByteSwapping<", "<ByteSwap>None<"));

            int boxes;
            Assert.False(CountingBoxes(() => Controller().RegistLibraryAutomaticary(), out boxes));
            Assert.Equal(1, boxes);
            // No installed copy is left after the refusal.
            Assert.False(File.Exists(Path.Combine(folder, "P001.sdcl")));
        }

        [Fact]
        public void AnOlderLibraryDoesNotReplaceTheInstalledOneWhenTheSuiteVersionChanges()
        {
            string folder = NewLibraryFolder();
            string lib = Path.Combine(folder, "Lib", "scale.sdcl");
            WriteLibrary(lib, Library);
            ISDCLController controller = Controller();
            int boxes;
            // The first registration installs the Scale 100 library at the current suite version.
            Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));

            // Same suite version: the index is current and nothing is read again.
            WriteLibrary(lib, Library.Replace("Scale 100", "Scale 200"));
            // Returns true although the changed file is not read again, so P001.sdcl keeps Scale
            // 100.
            Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));
            Assert.Contains("Scale 100", File.ReadAllText(Path.Combine(folder, "P001.sdcl")));

            // Another suite version re-registers: an older library version is skipped, a newer one installed.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVIRIX\SWnDN-GPPW3\CurrentVersion"))
            {
                // The finally block restores the version because the registry folder is shared by
                // every test in the run, and the first test expects "5(D12/x)" in the index.
                try
                {
                    key.SetValue("MinorVersion", "6(A)");
                    // Library version 2 is below the installed 3, so the installed file keeps
                    // Scale 100 while the index takes the new suite version 1.6(A).
                    WriteLibrary(lib, Library.Replace("Scale 100", "Scale 200").Replace("<LibraryVersion>3<", "<LibraryVersion>2<"));
                    Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));
                    Assert.Contains("Scale 100", File.ReadAllText(Path.Combine(folder, "P001.sdcl")));
                    Assert.Contains(" Version:1.6(A)", File.ReadAllText(Path.Combine(folder, "sdcl.ini")));

                    key.SetValue("MinorVersion", "7(A)");
                    // Library version 4 is above the installed 3, so this time Scale 200 replaces
                    // the installed file and the list shows it.
                    WriteLibrary(lib, Library.Replace("Scale 100", "Scale 200").Replace("<LibraryVersion>3<", "<LibraryVersion>4<"));
                    Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));
                    Assert.Contains("Scale 200", File.ReadAllText(Path.Combine(folder, "P001.sdcl")));
                    var list = new List<Tuple<string, string, string, ushort, byte, string>>();
                    Assert.True(controller.GetSimpleDevCommList("en-US", ref list));
                    Assert.Equal("Scale 200", Assert.Single(list).Item3);
                }
                finally
                {
                    key.SetValue("MinorVersion", "5(D12/x)");
                }
            }
        }

        [Fact]
        public void ACultureTheLibraryHasNoTextsForGivesNoRows()
        {
            string folder = NewLibraryFolder();
            WriteLibrary(Path.Combine(folder, "Lib", "scale.sdcl"), Library);
            ISDCLController controller = Controller();
            int boxes;
            Assert.True(CountingBoxes(() => controller.RegistLibraryAutomaticary(), out boxes));

            var list = new List<Tuple<string, string, string, ushort, byte, string>>();
            // The library has no String entries for ja-JP, so the read succeeds and gives no rows.
            Assert.True(controller.GetSimpleDevCommList("ja-JP", ref list));
            Assert.Empty(list);
            var protocols = new List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>>();
            // The protocols behave the same way: the read succeeds and the list stays empty.
            Assert.True(controller.GetLibraryProtocolsData("ja-JP", "P001.sdcl", ref protocols));
            Assert.Empty(protocols);
        }
    }
}
