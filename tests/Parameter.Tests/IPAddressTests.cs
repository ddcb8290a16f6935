using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The IP address rules the parameter grids and the IP setting dialogs rest on.</summary>
    public class IPAddressTests
    {
        [Fact]
        public void Address_text_reads_in_decimal_or_hex_and_converts_to_its_value()
        {
            Assert.Equal(0xC0A80001u, IPAddress.ToValue("192.168.0.1"));
            Assert.Equal(0xC0A80001u, IPAddress.ToValue("C0.A8.00.01", BaseNumber.Hex));
            Assert.Equal(" C0 .  A8 .  00 .  01", IPAddress.Parse("192 . 168 . 0 . 1", BaseNumber.Decimal).ToString(BaseNumber.Hex));
        }

        [Fact]
        public void An_address_is_empty_when_all_parts_are_blank_or_for_networks_the_first_two()
        {
            Assert.True(IPAddress.EmptyParse(" . . . ", LengthFlg.HardAddress));
            Assert.False(IPAddress.EmptyParse(" . . . 5", LengthFlg.HardAddress));
            Assert.True(IPAddress.EmptyParse(" . . 3 . 5", IPAddress.TypeNetWork));
            Assert.False(IPAddress.EmptyParse("1.2.3", LengthFlg.HardAddress)); // not four parts
        }

        [Fact]
        public void A_range_check_accepts_addresses_above_zero_and_refuses_a_mistyped_part()
        {
            // A range starting at 0 (0.0.0.0) lies below every address.
            Assert.Equal(IPAddress.CmpResult.Over, IPAddress.Parse("10.0.0.1").Compare(0u));
            Assert.Equal(IPAddress.CmpResult.Equal, IPAddress.Parse("0.0.0.0").Compare(0u));
            // A letter in one part leaves no valid address behind.
            Assert.False(IPAddress.Parse("1.x.3.4").CheckOctetValue());
        }
    }
}
