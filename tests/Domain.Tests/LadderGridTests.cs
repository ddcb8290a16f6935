/*
 * Builds ladder circuits as trees of contacts and coils and checks three things: how a circuit
 * block grid places them, how a cell set by the editor reads back and is reported, and how
 * Normalize flattens nested series. Contact and Coil build elements that differ only in operator
 * name, "a" or "c", which is what GetElements looks up. Grid positions are given column first,
 * then row. The block grid has an extra leading column for the pointer, which the flat grid leaves
 * out.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Xunit;

namespace Domain.Tests
{
    public class LadderGridTests
    {
        /// <summary>
        /// Operator "a" is the name GetElements matches in the last test.
        /// </summary>
        private static CircuitElement Contact(string name)
        {
            return new CircuitElement(
                new CircuitElementContactOperatorArg("a", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None)),
                new CircuitElementVariableArg(new UndefinedLabel(name)));
        }

        private static CircuitElement Coil(string name)
        {
            return new CircuitElement(
                new CircuitElementCoilOperatorArg("c", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None)),
                new CircuitElementVariableArg(new UndefinedLabel(name)));
        }

        [Fact]
        public void CircuitTreeIsLaidOutOnTheBlockGrid()
        {
            // X0 --| |--+-- (Y0)
            //     X1 --| |--+
            var or = new OrCircuitCompositeNode();
            // A null anchor appends, so X0 is the first child and X1 the second, giving rows 0 and
            // 1.
            or.InsertChildBefore(new LadderTreeElementNode(Contact("X0")), null);
            or.InsertChildBefore(new LadderTreeElementNode(Contact("X1")), null);
            var block = new CircuitBlockNode();
            block.InsertChildBefore(or, null);
            block.InsertChildBefore(new LadderTreeElementNode(Coil("Y0")), null);
            // The pointer gives the block a pointer cell in column 0.
            block.CircuitBlock.Pointer = new Pointer(new UndefinedLabel("P0"));

            var grid = new CircuitBlockGrid(new IntId(1));
            grid.Allocate(block, new AllocateCondition());

            Assert.True(grid.HasCircuit());
            Assert.True(grid.HasPointer());
            // Column 0 holds the pointer, so elements start at column 1.
            Assert.IsType<PointerCell>(grid.GetCell(new GridPos(0, 0)));
            var x0 = Assert.IsType<SingleCellElementCell>(grid.GetCell(new GridPos(1, 0)));
            // The OR branch puts X1 in the same column as X0, one row below.
            var x1 = Assert.IsType<SingleCellElementCell>(grid.GetCell(new GridPos(1, 1)));
            var y0 = Assert.IsType<SingleCellElementCell>(grid.GetCell(new GridPos(2, 0)));
            Assert.Equal(new UndefinedLabel("X0"), x0.Variable);
            Assert.Equal(new UndefinedLabel("X1"), x1.Variable);
            Assert.Equal(new UndefinedLabel("Y0"), y0.Variable);
            // Two columns (contacts, then the coil) by two rows; the pointer column is not
            // counted.
            Assert.Equal(new GridDim(2, 2), grid.FlatGrid.Dimension);
        }

        [Fact]
        public void CellSetInTheEditorReadsBackAndMarksTheBlockEdited()
        {
            var grid = new CircuitBlockGrid(new IntId(1), 4);
            int edits = 0;
            // Counts each edit the grid raises.
            grid.CircuitBlockEdited += g => edits++;
            Assert.False(grid.HasCircuit());

            var coil = new SingleCellElementCell(Coil("Y1"));
            grid.SetCell(new GridPos(3, 0), coil);

            Assert.Same(coil, grid.GetCell(new GridPos(3, 0)));
            // Block column 3 is flat column 2, since the flat grid has no pointer column.
            Assert.Same(coil, grid.FlatGrid.GetCell(new GridPos(2, 0)));
            Assert.True(grid.HasCircuit());
            // One SetCell raises exactly one edit.
            Assert.Equal(1, edits);
        }

        [Fact]
        public void NormalizeLiftsNestedSeriesAndFindsElements()
        {
            var inner = new AndCircuitCompositeNode();
            inner.InsertChildBefore(new LadderTreeElementNode(Contact("X0")), null);
            inner.InsertChildBefore(new LadderTreeElementNode(Contact("X1")), null);
            var block = new CircuitBlockNode();
            var coil = new LadderTreeElementNode(Coil("Y0"));
            block.InsertChildBefore(coil, null);
            // Inserted before the coil, so the block reads AND(X0, X1), then Y0.
            block.InsertChildBefore(inner, coil);

            block.Normalize();

            // The AND's two children are lifted into the block, giving X0, X1, Y0.
            Assert.Equal(3, block.Children.Count);
            Assert.Same(coil, block.Children.Last());
            Assert.True(block.IsCoil());
            // Counts elements by operator name, finding the two contacts but not the coil.
            Assert.Equal(2, block.GetElements("a").Count);
        }
    }
}
