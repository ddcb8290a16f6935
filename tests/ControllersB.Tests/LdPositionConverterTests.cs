using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Xunit;
using Database = Mileria.GXW3.Entity.Native.Database;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace ControllersB.Tests
{
    /// <summary>The ladder symbol positions (187) as the search results reach them: through the
    /// position converter on the bus, over a ladder body's blocks.</summary>
    public class LdPositionConverterTests
    {
        const string ConverterKey = "Mileria.GXW3.Controller.SymbolPos.Managed.Ld.ILdPositionConverter";

        /// <summary>A ladder body's block storage as the project engine keeps it: its blocks in order.</summary>
        class LadderStorage : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            readonly List<LadderBlock> m_blocks = new List<LadderBlock>();

            public LadderStorage(params LadderBlock[] blocks) : base(typeof(ILadderStorage))
            {
                m_blocks.AddRange(blocks);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                switch (call.MethodName)
                {
                    case "Open": case "Close": break;
                    case "GetLadderBlock": ret = m_blocks.Find(b => b.Id.Equals(call.Args[0])); break;
                    default: throw new NotSupportedException(call.MethodName);
                }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o) { return fromType == typeof(ILadderStorage); }
        }

        /// <summary>A circuit block with the contact "a X0" at its first cell, as the editor saves it.</summary>
        static LadderBlock ContactBlock(bool translated)
        {
            var grid = new CircuitBlockGrid(new GuidId());
            var contact = new CircuitElement(new CircuitElementContactOperatorArg("a", MilCondType.Always, new MilArgSpec(VariableType.ANY_BOOL, -1, MilArgType.None)),
                                             new CircuitElementVariableArg(new Device(DeviceSymbol.X, 0)));
            grid.SetCell(new GridPos(1, 0), new SingleCellElementCell(contact));
            return new LadderBlock { Id = grid.Id, Data = new GridToScriptTranslator(new EntityTranslatorContext()).Translate(grid), Translated = translated };
        }

        static ulong Body(EntityProvider provider, params LadderBlock[] blocks)
        {
            string dir = Path.Combine(Path.GetTempPath(), "LdPos" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            IElement root = provider.CreateRoot("", dir, "Project");
            provider.CreateElement(ProjectTypes.Project, "Project", root);
            IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", root);
            provider.CreateElement(ProjectTypes.LocalLabel, "Label", pou);
            IElement body = provider.CreateElement(ProjectTypes.LdBody, "Body", pou);
            // The project engine hands each ladder body its block storage.
            Database.SetValue(Database.Get(body.Id), "LadderStorage", new LadderStorage(blocks).GetTransparentProxy());
            return body.Id;
        }

        static IPositionConverter Converter()
        {
            IPositionConverter converter;
            Assert.True(new ServiceProvider().ProvideService(out converter, ConverterKey));
            return converter;
        }

        // The search results show a ladder cell's position as its step: an uncompiled block has
        // none; a compiled one whose step the converter cannot learn (no ladder front end) shows
        // the step text without a number.
        [Fact]
        public void ConverterFromTheBusShowsTheStepOfALadderCell()
        {
            IPositionConverter converter = Converter();
            using (var provider = new EntityProvider())
            {
                LadderBlock draft = ContactBlock(false);
                LadderBlock compiled = ContactBlock(true);
                ulong body = Body(provider, draft, compiled);

                Assert.Equal("IDS_SYMBOLPOS_LD_DISPLAY_NONSTEP", converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(body, draft.Id, new GridPos(1, 0), 1.0)));
                Assert.Equal("IDS_SYMBOLPOS_LD_DISPLAY_POS", converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(body, compiled.Id, new GridPos(1, 0), 2.0)));
            }
        }

        // A position that names no block, or a block of an element that is no ladder body, shows
        // nothing.
        [Fact]
        public void ConverterShowsNothingForAPositionOutsideALadderBlock()
        {
            IPositionConverter converter = Converter();
            using (var provider = new EntityProvider())
            {
                LadderBlock block = ContactBlock(false);
                ulong body = Body(provider, block);
                ulong pou = provider.FindElement(body).Parent.Id;

                Assert.Equal(string.Empty, converter.Convert("ID=" + body));
                Assert.Equal(string.Empty, converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(pou, block.Id, new GridPos(1, 0), 1.0)));
            }
        }

        // A position outside any ladder body between two positions of the same body does not
        // leave the body closed: the second one shows its step again.
        [Fact]
        public void ConverterShowsTheStepAgainAfterAPositionOutsideALadderBody()
        {
            IPositionConverter converter = Converter();
            using (var provider = new EntityProvider())
            {
                LadderBlock first = ContactBlock(true);
                LadderBlock second = ContactBlock(true);
                ulong body = Body(provider, first, second);
                ulong pou = provider.FindElement(body).Parent.Id;

                Assert.Equal("IDS_SYMBOLPOS_LD_DISPLAY_POS", converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(body, first.Id, new GridPos(1, 0), 1.0)));
                Assert.Equal(string.Empty, converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(pou, first.Id, new GridPos(1, 0), 1.0)));
                Assert.Equal("IDS_SYMBOLPOS_LD_DISPLAY_POS", converter.Convert(JumpInfoTransrator.ToJumpInfoForIndexer(body, second.Id, new GridPos(1, 0), 2.0)));
            }
        }
    }
}
