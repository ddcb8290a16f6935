using System.Linq;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Xunit;

namespace ControllersB.Tests
{
    public class PointerStatementPrintTests
    {
        // Initialize(pouId) also asks the entity layer for the project; this starts the listing
        // empty without it.
        class FreshIStatementDataControl : IStatementDataControl
        {
            public FreshIStatementDataControl() { InitializeRootItem(); }
        }

        // The I statement listing prints the statement of a circuit headed by an interrupt pointer.
        [Fact]
        public void IStatementListingPrintsTheStatementOfAnInterruptPointer()
        {
            var pointer = new Pointer(new Device(DeviceSymbol.I, 5)) { PIStatement = new PIStatement("on interrupt", CommentStorageType.Ittai) };
            var grid = new CircuitBlockGrid(new GuidId());
            grid.PointerGrid.SetCell(new GridPos(0, 0), new PointerCell(pointer));

            var control = new FreshIStatementDataControl();
            control.AddBlock(grid);
            control.BuildItem();
            Assert.Equal(new[] { "on interrupt" }, control.GetPrintItemList().Select(kv => kv.Value));
        }
    }
}
