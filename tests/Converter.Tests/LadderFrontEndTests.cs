using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using Database = Mileria.GXW3.Entity.Native.Database;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Converter.Tests
{
    /// <summary>The ladder front end (123), as the bus hands it to its callers, turning an edited
    /// ladder block into MIL.</summary>
    public class LadderFrontEndTests
    {
        /// <summary>A body's ladder or MIL storage as the project engine hands it over; the front
        /// end only binds it to the body's root here.</summary>
        class Storage : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            readonly Type m_type;

            public Storage(Type type) : base(type)
            {
                m_type = type;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "ChangeTranslatorContextByRoot")
                {
                    throw new NotSupportedException(call.MethodName);
                }
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o) { return fromType == m_type; }
        }

        static ulong Body(EntityProvider provider)
        {
            string dir = Path.Combine(Path.GetTempPath(), "LdFe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IElement root = provider.CreateRoot("", dir, "Project");
            provider.CreateElement(ProjectTypes.Project, "Project", root);
            IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", root);
            provider.CreateElement(ProjectTypes.LocalLabel, "Label", pou);
            IElement body = provider.CreateElement(ProjectTypes.LdBody, "Body", pou);
            Database.SetValue(Database.Get(body.Id), "LadderStorage", new Storage(typeof(ILadderStorage)).GetTransparentProxy());
            Database.SetValue(Database.Get(body.Id), "MilStorage", new Storage(typeof(IMilStorage)).GetTransparentProxy());
            return body.Id;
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
                var commands = mil.Elements.OfType<MilCommand>().Select(c => c.Operator.Operator + ((c.Operator is MilLoaContactOperatorArg) ? "/" + (c.Operator as MilLoaContactOperatorArg).LoaType : "") + " " + string.Join(",", c.Args.OfType<MilVariableArg>().Select(a => a.Variable.ToString()))).ToList();
                Assert.Equal(new[] { "A/LD Dev[X,0]", "A/OR Dev[X,1]", "B/AND Dev[X,2]", "OUT Dev[Y,0]" }, commands.ToArray());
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
