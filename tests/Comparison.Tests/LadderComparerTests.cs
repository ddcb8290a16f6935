/*
 * Checks the ladder comparer as fetched from the service bus by its interface key. Body creates a
 * ladder body element and stores a RealProxy-backed ILadderStorage in its database entry; the
 * comparer reads it through Open, GetBlockCount, GetBlockItemsList and Close. The fact compares
 * bodies with equal, changed and shorter block lists, and ids with no element. Other test files
 * reuse Body and LadderStorage to build projects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;
using Database = Mileria.GXW3.Entity.Native.Database;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Comparison.Tests
{
    /// <summary>The ladder comparer (103) as the POU comparer and the summary reach it from the bus.</summary>
    public class LadderComparerTests
    {
        const string Key = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder.ILDDataComparer";
        /// <summary>
        /// An id the tests use where no element exists.
        /// </summary>
        const ulong Missing = 0xFFFFFFFFE0UL;

        /// <summary>A ladder body's block storage as the project engine keeps it: its blocks in order.</summary>
        internal class LadderStorage : RealProxy, System.Runtime.Remoting.IRemotingTypeInfo
        {
            /// <summary>
            /// Blocks in construction order, each with its own index as its IntId.
            /// </summary>
            readonly List<LadderBlock> m_blocks = new List<LadderBlock>();

            public LadderStorage(params string[] blocks) : base(typeof(ILadderStorage))
            {
                foreach (string data in blocks)
                {
                    m_blocks.Add(new LadderBlock { Id = new IntId(m_blocks.Count), Data = data });
                }
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                switch (call.MethodName)
                {
                    // Open and Close are accepted and do nothing, so the comparer's call order is
                    // not checked.
                    case "Open": case "Close": break;
                    case "GetBlockCount": ret = m_blocks.Count; break;
                    // The arguments are a start index and a count; GetRange throws if they run
                    // past the last block.
                    case "GetBlockItemsList": ret = m_blocks.GetRange((int)call.Args[0], (int)call.Args[1]); break;
                    default: throw new NotSupportedException(call.MethodName);
                }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o) { return fromType == typeof(ILadderStorage); }
        }

        /// <summary>
        /// Returns the new body's id so callers can compare it directly.
        /// </summary>
        internal static ulong Body(EntityProvider provider, IElement parent, string name, params string[] blocks)
        {
            IElement body = provider.CreateElement(ProjectTypes.LdBody, name, parent);
            // The project engine hands each ladder body its block storage.
            Database.SetValue(Database.Get(body.Id), "LadderStorage", new LadderStorage(blocks).GetTransparentProxy());
            return body.Id;
        }

        // Two ladder programs with the same blocks are the same; other blocks (which only the
        // missing GID converter could still prove equal) differ; a missing side is reported.
        [Fact]
        public void ComparerFromTheBusComparesTwoLadderPrograms()
        {
            IComparer comparer;
            Assert.True(new ServiceProvider().ProvideService(out comparer, Key));
            Assert.IsType<LDDataComparer>(comparer);

            using (var provider = new EntityProvider())
            {
                IElement root = provider.CreateRoot("", Path.GetTempPath(), "LdCmp");
                ulong a = Body(provider, root, "A", "LD X0", "OUT Y0");
                ulong b = Body(provider, root, "B", "LD X0", "OUT Y0");
                ulong c = Body(provider, root, "C", "LD X0", "OUT Y1");
                ulong d = Body(provider, root, "D", "LD X0");

                // The codes asserted: 3 for the same blocks, 0 for a changed block or a shorter
                // list, 1 when the destination is missing, 2 when the source is missing, 4 when
                // both are.
                Assert.Equal(3, comparer.CompareSimple(a, b, null));
                Assert.Equal(0, comparer.CompareSimple(a, c, null));
                Assert.Equal(0, comparer.CompareSimple(a, d, null));
                Assert.Equal(1, comparer.CompareSimple(a, Missing, null));
                Assert.Equal(2, comparer.CompareSimple(Missing, a, null));
                Assert.Equal(4, comparer.CompareSimple(Missing, Missing, null));
                // CompareDetail on an id with no element also gives 4.
                Assert.Equal(4, comparer.CompareDetail(Missing));
            }
        }
    }
}
