/*
 * Tests a round trip of the service account setting file through the selected Ethernet unit. A
 * controller with one unit at start I/O 0x40 is made current, and the unit is selected. A 300-byte
 * file that starts with the header from HFController is written. The test then checks that exactly
 * one stored file is named after the unit's start I/O and reads the same bytes and size back.
 */
using System.Collections.Generic;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup;
using Xunit;

namespace UnitTool.Tests
{
    /// <summary>The service account setting (300) keeps its settings in a parameter file of the
    /// selected Ethernet unit, written and read through the unit tool controller (320).</summary>
    [Collection("UnitToolController")]
    public class ServiceAccountSettingTests
    {
        [Fact]
        public void SettingsFileWrittenToTheSelectedUnitReadsBack()
        {
            UnitToolController controller = new UnitToolController();
            controller.Units.Add(new UnitToolUnit { ProperCode = 0x6441, StartIO = 0x40, UnitName = "ETH" });
            UnitToolController.Current = controller;

            ServiceAccountSettingCabHandler handler = new ServiceAccountSettingCabHandler();
            Assert.True(handler.ShowUnitSelectDlg());
            // The start I/O is formatted as four hexadecimal digits, so 0x40 becomes "0040".
            Assert.Equal("0040", handler.ReturnStartIOString());

            List<byte> file = new HFController().GetHeaderData();
            // The header is padded with counting bytes until the file is 300 bytes long. Each
            // added byte is its own index within the padding, truncated to a byte.
            for (int i = 0; file.Count < 300; i++)
            {
                file.Add((byte)i);
            }
            Assert.True(handler.WriteFile(file.ToArray(), file.Count));
            // Exactly one stored name contains "0040", which ties the file to the selected unit.
            Assert.Single(controller.Files.Keys, name => name.Contains("0040"));

            byte[] read = new byte[0];
            int size = 0;
            // The buffer starts empty. The read supplies the file's bytes and the size.
            Assert.True(handler.ReadFile(ref read, ref size));
            Assert.Equal(file.Count, size);
            Assert.Equal(file.ToArray(), read);
        }
    }
}
