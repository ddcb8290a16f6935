/*
 * Drives three address dialogs through their ISpecialToolDialog interface, as tool dialogs are
 * driven: the exception IP address, DNS and two-channel IP address dialogs. Input keys are looked
 * up in each dialog's own string table, since the dialogs expect names, not IDs.
 * ToolDialogHost.Run shows the dialog, presses OK, and reports the result and how many message
 * boxes appeared. A refused OK shows as Cancel with one box. On success, GetOutputData is read
 * back by output key names from the same table. Initialize returns false when a required key is
 * missing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The exception IP address (043), DNS (060) and two-channel IP address (087) dialogs driven as
    /// tool dialogs: input keyed by string-table names, OK, output read back (needs a display).
    /// </summary>
    public class NetworkAddressDialogTests
    {
        /// <summary>
        /// Turns each string ID into its name in the dialog's table and maps it to a one-item list
        /// holding the value. Dictionary.Add throws if two IDs give the same name.
        /// </summary>
        private static Dictionary<string, List<string>> Input(StringTable names, params (GXW3StringID id, string value)[] items)
        {
            var input = new Dictionary<string, List<string>>();
            foreach (var item in items) input.Add(names.GetString(item.id), new List<string> { item.value });
            return input;
        }

        /// <summary>
        /// The initial section key is always given 2 here, since Initialize fails without that key,
        /// as a later test shows.
        /// </summary>
        private static Dictionary<string, List<string>> ExceptionInput(StringTable names, string target, string exceptions) =>
            Input(names, (GXW3StringID.GXW3_WorkWindow_TargetIpTitle, target),
                         (GXW3StringID.GXW3_WorkWindow_ExceptionIpKey, exceptions),
                         (GXW3StringID.GXW3_WorkWindow_InitialSectionKey, "2"));

        [Fact]
        public void ExceptionIP_OK_hands_back_the_target_range_and_the_excluded_addresses()
        {
            using (var dialog = new ExceptionIPAddressSetting())
            {
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                Assert.True(tool.Initialize(ExceptionInput(names, "192.168.1.10-192.168.1.20", "192.168.1.15;192.168.1.12")));

                // Run shows the dialog, performs the OK click, and counts message boxes into
                // boxes, which stays unchecked when OK succeeds.
                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.OK, result);
                var output = tool.GetOutputData();
                Assert.Equal("192.168.1.10-192.168.1.20", output[names.GetString(GXW3StringID.GXW3_WorkWindow_OutputTargetIpKey)][0]);
                Assert.Equal("192.168.1.15;192.168.1.12", output[names.GetString(GXW3StringID.GXW3_WorkWindow_OutputExceptionIpKey)][0]);
            }
        }

        [Fact]
        public void ExceptionIP_OK_refuses_an_excluded_address_outside_the_target_range()
        {
            using (var dialog = new ExceptionIPAddressSetting())
            {
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                Assert.True(tool.Initialize(ExceptionInput(names, "192.168.1.10-192.168.1.20", "192.168.1.30")));

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                // The dialog refuses OK with one message and closes only as Cancel.
                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(1, boxes);
            }
        }

        [Fact]
        public void ExceptionIP_Initialize_fails_without_the_initial_section_key()
        {
            using (var dialog = new ExceptionIPAddressSetting())
            {
                var names = StringTable.CreateStringTable(dialog);
                // Only the target and exception keys are given; the initial section key is
                // missing.
                var input = Input(names, (GXW3StringID.GXW3_WorkWindow_TargetIpTitle, "192.168.1.10"),
                                         (GXW3StringID.GXW3_WorkWindow_ExceptionIpKey, ""));
                Assert.False(((ISpecialToolDialog)dialog).Initialize(input));
            }
        }

        [Fact]
        public void DNS_OK_hands_back_both_server_addresses_an_empty_one_as_empty()
        {
            using (var dialog = new DNSSetting_forRC())
            {
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                // The second server is given as an empty string, and it comes back empty rather
                // than being dropped or replaced.
                Assert.True(tool.Initialize(Input(names, (GXW3StringID._K_GXW3_PARAMID_DNS1IPADDRESS, "10.0.0.53"),
                                                         (GXW3StringID._K_GXW3_PARAMID_DNS2IPADDRESS, ""))));

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.OK, result);
                var output = tool.GetOutputData();
                Assert.Equal("10.0.0.53", output[names.GetString(GXW3StringID._K_GXW3_OUTPARAMID_DNS1IPADDRESS)][0]);
                Assert.Equal("", output[names.GetString(GXW3StringID._K_GXW3_OUTPARAMID_DNS2IPADDRESS)][0]);
            }
        }

        [Fact]
        public void DNS_Initialize_fails_without_the_second_server_key()
        {
            using (var dialog = new DNSSetting_forRC())
            {
                var names = StringTable.CreateStringTable(dialog);
                // Only the first server's key is given.
                Assert.False(((ISpecialToolDialog)dialog).Initialize(Input(names, (GXW3StringID._K_GXW3_PARAMID_DNS1IPADDRESS, "10.0.0.53"))));
            }
        }

        // 087's input keys are its string IDs 30000-30008 (use 1, IP 1, mask 1, gateway 1, the same
        // for channel 2, selected row); its output keys are 30100-30107 (use 1, use 2, then the rest).
        private static Dictionary<string, List<string>> TwoChannelInput(StringTable names, string use2, string ip2) =>
            Input(names, (GXW3StringID.StringID_30000, "0"), (GXW3StringID.StringID_30001, "192.168.3.39"),
                         (GXW3StringID.StringID_30002, "255.255.255.0"), (GXW3StringID.StringID_30003, ""),
                         (GXW3StringID.StringID_30004, use2), (GXW3StringID.StringID_30005, ip2),
                         (GXW3StringID.StringID_30006, "255.255.255.0"), (GXW3StringID.StringID_30007, ""),
                         (GXW3StringID.StringID_30008, ""));

        [Fact]
        public void TwoChannel_OK_hands_back_the_use_codes_and_the_channel_addresses_in_decimal()
        {
            using (var dialog = new IPAddressSetting12())
            {
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                Assert.True(tool.Initialize(TwoChannelInput(names, "0", "10.1.2.3")));

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.OK, result);
                var output = tool.GetOutputData();
                Assert.Equal("0", output[names.GetString(GXW3StringID.StringID_30100)][0]);
                Assert.Equal("0", output[names.GetString(GXW3StringID.StringID_30104)][0]);
                // The dialog hands back addresses in the decimal notation it reads them in.
                Assert.Equal("192.168.3.39", output[names.GetString(GXW3StringID.StringID_30101)][0]);
                Assert.Equal("255.255.255.0", output[names.GetString(GXW3StringID.StringID_30102)][0]);
                Assert.Equal("10.1.2.3", output[names.GetString(GXW3StringID.StringID_30105)][0]);
            }
        }

        [Fact]
        public void TwoChannel_OK_refuses_two_used_channels_on_one_network()
        {
            using (var dialog = new IPAddressSetting12())
            {
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                Assert.True(tool.Initialize(TwoChannelInput(names, "0", "192.168.3.40")));

                var result = ToolDialogHost.Run(dialog, () => ToolDialogHost.ClickOk(dialog), out int boxes);

                Assert.Equal(DialogResult.Cancel, result);
                Assert.Equal(1, boxes);
            }
        }
    }
}
