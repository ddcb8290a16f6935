using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Converter.Tests
{
    /// <summary>The ladder front end (123), as the bus hands it to its callers, turning an edited
    /// ladder block into MIL.</summary>
    public class LadderFrontEndTests
    {
        static ulong Body(EntityProvider provider)
        {
            string dir = Path.Combine(Path.GetTempPath(), "LdFe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IElement root = provider.CreateRoot("", dir, "Project");
            provider.CreateElement(ProjectTypes.Project, "Project", root);
            IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", root);
            provider.CreateElement(ProjectTypes.LocalLabel, "Label", pou);
            IElement body = provider.CreateElement(ProjectTypes.LdBody, "Body", pou);
            return body.Id;
        }

        /// <summary>Each MIL command as its operator (with the contact's load type) and variables.</summary>
        static string[] Commands(MilSequence mil)
        {
            return mil.Elements.OfType<MilCommand>().Select(c => c.Operator.Operator + ((c.Operator is MilLoaContactOperatorArg) ? "/" + (c.Operator as MilLoaContactOperatorArg).LoaType : "") + " " + string.Join(",", c.Args.OfType<MilVariableArg>().Select(a => a.Variable.ToString()))).ToArray();
        }

        static CircuitElement Element(CircuitElementOperatorArg op, DeviceSymbol symbol, int address)
        {
            return new CircuitElement(op, new CircuitElementVariableArg(new Device(symbol, address)));
        }

        static CircuitElementContactOperatorArg Contact(string text)
        {
            return new CircuitElementContactOperatorArg(text, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None));
        }

        // X0 and X1 in parallel, in series with b-contact X2, driving Y0: the MIL loads X0, ORs
        // X1, ANDs not X2 and outputs Y0, in the grid's order.
        [Fact]
        public void BlockGridBecomesMil()
        {
            using (var provider = new EntityProvider())
            {
                ulong body = Body(provider);
                var grid = new CircuitBlockGrid(new GuidId());
                grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 0)));
                grid.SetCell(new GridPos(1, 1), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 1)));
                // The flat grid leaves out the pointer column: X0 and X1 join after its column 0.
                grid.FlatGrid.SetConnected(new GridPos(1, 1), true);
                grid.SetCell(new GridPos(2, 0), new SingleCellElementCell(Element(Contact("b"), DeviceSymbol.X, 2)));
                grid.SetCell(new GridPos(3, 0), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 0)));

                // The instruction table names OUT with its one bit argument.
                Mnemonic.AddUserCommand(new MilCoilOperatorArg(MilOperator.OUT, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), "OUT", 1);
                object adapter = null;
                MilSequence mil;
                try
                {
                    ILadderFrontEnd frontEnd;
                    Assert.True(new ServiceProvider().ProvideService(out frontEnd));
                    mil = frontEnd.GetMilBlockFromBlock(body, grid.Id, grid, ref adapter, true);
                }
                finally
                {
                    Mnemonic.ClearUserCommand();
                }

                Assert.NotNull(mil);
                Assert.Equal(new[] { "A/LD Dev[X,0]", "A/OR Dev[X,1]", "B/AND Dev[X,2]", "OUT Dev[Y,0]" }, Commands(mil));
            }
        }

        /// <summary>A program body, initialized (its ladder and MIL start with the END row), and
        /// the MIL the front end makes of a circuit X0 driving Y0.</summary>
        static ILdBody ProgramBody(EntityProvider provider, LadderFrontEnd frontEnd, out Id circuitId, out MilSequence circuit)
        {
            var body = (ILdBody)provider.FindElement(Body(provider));
            body.InitializeLadderStorage();
            var grid = new CircuitBlockGrid(new GuidId());
            grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 0)));
            grid.SetCell(new GridPos(2, 0), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 0)));
            Mnemonic.AddUserCommand(new MilCoilOperatorArg(MilOperator.OUT, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), "OUT", 1);
            try
            {
                object adapter = null;
                circuit = frontEnd.GetMilBlockFromBlock(body.Id, grid.Id, grid, ref adapter, true);
            }
            finally
            {
                Mnemonic.ClearUserCommand();
            }
            circuitId = grid.Id;
            return body;
        }

        /// <summary>The body's MIL blocks as its storage reads them back, in position order.</summary>
        static List<MilBlock> StoredMil(ILdBody body)
        {
            IMilStorage mil = body.GetMilStorage();
            mil.Open(body.GetMilDBFullPath());
            try
            {
                return mil.GetBlocks(0, 10);
            }
            finally
            {
                mil.Close();
            }
        }

        // A run-write session of the converter over a program body: the prepared body hands out
        // its MIL storage, the circuit's MIL is stored before the END row the body was seeded
        // with, and after the commit the storage reads the circuit back first, then the END row.
        [Fact]
        public void MilStoredInPreparedBodyIsReadBackInPositionOrder()
        {
            using (var provider = new EntityProvider())
            {
                var frontEnd = new LadderFrontEnd();
                Id circuitId;
                MilSequence circuit;
                ILdBody body = ProgramBody(provider, frontEnd, out circuitId, out circuit);
                Id end = StoredMil(body).Single().BlockId;

                Assert.True(frontEnd.PrepareStorage(body.Id));
                IMilStorage mil = frontEnd.GetMilStorage(body.Id);
                mil.Insert(circuitId, circuit, mil.GetBlockPos(end) / 2);
                Assert.True(frontEnd.CommitStorage(body.Id));

                List<MilBlock> blocks = StoredMil(body);
                Assert.Equal(new[] { circuitId, end }, blocks.Select(b => b.BlockId).ToArray());
                Assert.Equal(new[] { "A/LD Dev[X,0]", "OUT Dev[Y,0]" }, Commands(blocks[0].Mil));
                Assert.Equal(new[] { "mlTransCopy " }, Commands(blocks[1].Mil));
            }
        }

        // A new program body's END row comes back from its seeded MIL; X0 driving Y0 saved before it
        // as the ladder editor saves a block (three columns wide): forward translation stores the
        // circuit's MIL and the END row's, and backward translation rebuilds both rows from them.
        [Fact]
        public void BodyTranslatesForwardAndBackKeepingItsEndRow()
        {
            using (var provider = new EntityProvider())
            {
                var body = (ILdBody)provider.FindElement(Body(provider));
                body.InitializeLadderStorage();
                var frontEnd = new LadderFrontEnd();
                Assert.True(frontEnd.TranslateBackward(body.Id));
                body.Open();
                Id end = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Single().Id;
                var grid = new CircuitBlockGrid(new GuidId(), 3);
                grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 0)));
                grid.SetCell(new GridPos(2, 0), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 0)));
                body.InsertBlock(end, grid.Id, (int)BlockType.CIRCUIT, true, true, -1, -1, false);
                body.UpdateBlock(grid.Id, new GridToScriptTranslator(new EntityTranslatorContext()).Translate(grid), true, false);
                body.Commit();
                body.Close();

                Assert.True(frontEnd.Translate(body.Id));
                List<MilBlock> blocks = StoredMil(body);
                Assert.Equal(new[] { grid.Id, end }, blocks.Select(b => b.BlockId).ToArray());
                Assert.Equal(new[] { "A/LD Dev[X,0]", "OUT Dev[Y,0]" }, Commands(blocks[0].Mil));
                Assert.Equal(new[] { "END " }, Commands(blocks[1].Mil));

                Assert.True(frontEnd.TranslateBackward(body.Id));
                body.Open();
                var rows = body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null);
                body.Close();
                Assert.Equal(new[] { grid.Id, end }, rows.Select(b => b.Id).ToArray());
                Assert.Equal((int)BlockType.END, rows[1].BlockType);
            }
        }

        // A run-write that is rolled back: the MIL stored after the body was prepared is gone, and
        // the body is named as rolled back.
        [Fact]
        public void RolledBackRunWriteLeavesTheMilAsPrepared()
        {
            using (var provider = new EntityProvider())
            {
                var frontEnd = new LadderFrontEnd();
                Id circuitId;
                MilSequence circuit;
                ILdBody body = ProgramBody(provider, frontEnd, out circuitId, out circuit);
                Id end = StoredMil(body).Single().BlockId;

                Assert.True(frontEnd.PrepareStorage(body.Id));
                frontEnd.GetMilStorage(body.Id).Insert(circuitId, circuit, 1);
                Assert.Equal(new[] { "MAIN Zoom(Body)" }, frontEnd.RollbackStorage().ToArray());

                Assert.Equal(new[] { end }, StoredMil(body).Select(b => b.BlockId).ToArray());
                Assert.Null(frontEnd.GetMilStorage(body.Id));
            }
        }

        // Two rungs side by side in one block, the lower one an output straight off the bus with
        // pointer P0 on its row: the block reads as two rung blocks, the pointer on the second.
        [Fact]
        public void PointerOnRungOfALoneOutputGoesToItsBlock()
        {
            using (var provider = new EntityProvider())
            {
                ulong body = Body(provider);
                var grid = new CircuitBlockGrid(new GuidId(), 3);
                grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 0)));
                grid.SetCell(new GridPos(2, 0), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 0)));
                var p0 = new Pointer(new Device(DeviceSymbol.P, 0));
                grid.SetCell(new GridPos(0, 1), new PointerCell(p0));
                grid.SetCell(new GridPos(1, 1), new HLineCell());
                grid.SetCell(new GridPos(2, 1), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 1)));
                var pad = new PlatformAdapter(body, new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory(), "Project");

                var tree = new GridToTreeTranslator(pad).Translate(grid) as Circuit;

                Assert.NotNull(tree);
                Assert.Equal(2, tree.Children.Count);
                Assert.Null((tree.Children[0] as CircuitBlockNode).CircuitBlock.Pointer);
                Assert.Same(p0, (tree.Children[1] as CircuitBlockNode).CircuitBlock.Pointer);
            }
        }

        // A contact on a row of its own that reaches no output cannot be read as a circuit: the
        // block gives no MIL.
        [Fact]
        public void DanglingContactGivesNoMil()
        {
            using (var provider = new EntityProvider())
            {
                ulong body = Body(provider);
                var grid = new CircuitBlockGrid(new GuidId());
                grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 0)));
                grid.SetCell(new GridPos(2, 0), new SingleCellElementCell(Element(new CircuitElementCoilOperatorArg("OUT", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), DeviceSymbol.Y, 0)));
                grid.SetCell(new GridPos(1, 1), new SingleCellElementCell(Element(Contact("a"), DeviceSymbol.X, 1)));

                Mnemonic.AddUserCommand(new MilCoilOperatorArg(MilOperator.OUT, MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.D)), "OUT", 1);
                try
                {
                    ILadderFrontEnd frontEnd;
                    Assert.True(new ServiceProvider().ProvideService(out frontEnd));
                    object adapter = null;
                    Assert.Null(frontEnd.GetMilBlockFromBlock(body, grid.Id, grid, ref adapter, true));
                }
                finally
                {
                    Mnemonic.ClearUserCommand();
                }
            }
        }
    }
}
