/*
 * Drives the IP address setting dialog through ISpecialToolDialog, with input keyed by names from
 * the dialog's string table. Initialize returns whether the input was accepted. The first test
 * reads the values back from GetOutputData, and the second passes only an IP address.
 */
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The IP address setting dialog (085) as the intelligent parameter window drives it through
    /// ISpecialToolDialog: input keyed by its string-table names, output read back (needs a display).
    /// </summary>
    public class IPAddressSettingTests
    {
        [Fact]
        public void Initialize_shows_the_given_addresses_and_hands_them_back_empty_ones_as_empty()
        {
            using (var dialog = new IPAddressSetting())
            {
                // The keys come from the dialog's own string table, so they match the names it
                // looks up.
                var names = StringTable.CreateStringTable(dialog);
                ISpecialToolDialog tool = dialog;
                var input = new Dictionary<string, List<string>>
                {
                    { names.GetString(GXW3StringID.IDS_PARAM_IPADRESS), new List<string> { "192.168.3.10" } },
                    { names.GetString(GXW3StringID.IDS_PARAM_SUBNETMASK), new List<string> { "255.255.255.0" } },
                    { names.GetString(GXW3StringID.IDS_PARAM_DEFAULTGW), new List<string> { "" } },
                };

                Assert.True(tool.Initialize(input));
                var output = tool.GetOutputData();

                // The output keys use different string IDs from the input keys, for example
                // IDS_PARAM_IP_ADDRESS against IDS_PARAM_IPADRESS.
                Assert.Equal("192.168.3.10", output[names.GetString(GXW3StringID.IDS_PARAM_IP_ADDRESS)][0]);
                Assert.Equal("255.255.255.0", output[names.GetString(GXW3StringID.IDS_PARAM_SUBNET_MASK)][0]);
                // The empty default gateway comes back as an empty string.
                Assert.Equal("", output[names.GetString(GXW3StringID.IDS_PARAM_DEFAULT_GATEWAY)][0]);
            }
        }

        [Fact]
        public void Initialize_fails_when_an_input_address_is_missing()
        {
            using (var dialog = new IPAddressSetting())
            {
                var names = StringTable.CreateStringTable(dialog);
                var input = new Dictionary<string, List<string>>
                {
                    { names.GetString(GXW3StringID.IDS_PARAM_IPADRESS), new List<string> { "192.168.3.10" } },
                };
                // Without the subnet mask and default gateway keys, Initialize returns false.
                Assert.False(((ISpecialToolDialog)dialog).Initialize(input));
            }
        }
    }
}
