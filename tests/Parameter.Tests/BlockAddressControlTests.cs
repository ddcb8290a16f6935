using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The block address cell editor of the parameter grid (needs a display).</summary>
    public class BlockAddressControlTests
    {
        [Fact]
        public void Text_is_split_into_block_and_address_and_read_back_in_the_editor_base()
        {
            using (var dec = new BlockAddressControl(BaseNumber.Decimal))
            using (var hex = new BlockAddressControl(BaseNumber.Hex))
            {
                dec.Text = "12.34";
                Assert.Equal("12.34", dec.Text);

                hex.Text = "1F.A0";
                Assert.Equal("1F.A0", hex.Text);

                // Not a number in decimal: that part is left empty; no text gives the empty address.
                dec.Text = "1F.5";
                Assert.Equal(".5", dec.Text);
                dec.Text = "";
                Assert.Equal(BlockAddressControl.EmptyBlockAddress, dec.Text);
            }
        }
    }
}
