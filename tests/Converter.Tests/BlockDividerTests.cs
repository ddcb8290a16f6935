using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Xunit;

namespace Converter.Tests
{
    /// <summary>The backward front end's divider of a call's argument half into circuit blocks.</summary>
    public class BlockDividerTests
    {
        static MilCommand Contact(MilLoaType loa, int x)
        {
            return MilDef.AContactCommand(loa, MilCondType.Always, new Device(DeviceSymbol.X, x));
        }

        static MilCommand Out(int y)
        {
            return new MilCommand(new MilCoilOperatorArg(MilOperator.OUT, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1)), new MilVariableArg(new Device(DeviceSymbol.Y, y)));
        }

        // An output half that starts inside a circuit (the output goes on through X1 to Y1), then
        // a circuit of its own from X2 to Y2: the first piece opens a block of its own and the
        // second circuit another.
        [Fact]
        public void FirstPieceThatOpensNoCircuitStartsItsOwnBlock()
        {
            var mil = new MilSequence(Contact(MilLoaType.AND, 1), Out(1), Contact(MilLoaType.Normal, 2), Out(2));

            var blocks = new BlockDivider().Divide(mil);

            Assert.Equal(2, blocks.Count);
            Assert.Equal(new MilElement[] { mil.Elements[0], mil.Elements[1] }, blocks[0].Elements);
            Assert.Equal(new MilElement[] { mil.Elements[2], mil.Elements[3] }, blocks[1].Elements);
        }
    }
}
