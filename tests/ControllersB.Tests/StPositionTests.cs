using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace ControllersB.Tests
{
    public class StPositionTests
    {
        // The search results show an inline ST block's symbol position as its row, read from the
        // ISTJump part of the position; a position without a row number is shown as it is.
        [Fact]
        public void IstPositionConverterFromTheBusShowsTheRowOfTheIstJump()
        {
            IPositionConverter converter;
            Assert.True(new ServiceProvider().ProvideService(out converter, "Mileria.GXW3.Controller.SymbolPos.Managed.St.IIstPositionConverter"));

            Assert.Equal("TEXT_ROW_POSITION", converter.Convert("ID=5\tPI=Blk=1,ISTJump=Row=000003"));
            Assert.Equal("ID=5\tPI=Blk=1,ISTJump=Row=x", converter.Convert("ID=5\tPI=Blk=1,ISTJump=Row=x"));
            Assert.Equal("ID=5\tPI=Row=000003", converter.Convert("ID=5\tPI=Row=000003"));
        }
    }
}
