/*
 * Checks which labels the ST cached label database keeps after reading a function's labels in ST
 * order from a stub database. The stub's LookupById always returns null, so any label the cache
 * returns by id must come from the cache itself.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Xunit;
using StCachedLabels = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility.CachedAbstractLabelDatabase;

namespace Converter.Tests
{
    public class StCachedLabelDatabaseTests
    {
        /// <summary>
        /// A stub that returns the preset Infos for the ST order lookup and never finds a label by
        /// id.
        /// </summary>
        class FunctionLabels : AbstractLabelDatabase
        {
            public LabelInfo[] Infos;
            public FunctionLabels() : base(new PouId(7), null, null) { }
            public override void Reset() { }
            public override void SetComment(string name, string comment, int visibleNo) { }
            public override LabelInfo[] LookupAllInDomainInStOrder(Id domain) { return Infos; }
            public override LabelInfo LookupById(Id id) { return null; }
        }

        /// <summary>
        /// Builds an argument label of function FUNC1 (POU 7), with the given row as its label id.
        /// </summary>
        static ArgLabelInfo Arg(string name, int row, IoMode mode)
        {
            var domain = new DomainInfo("FUNC1", DomainType.Function) { DomainId = new PouId(7) };
            return new ArgLabelInfo(name, domain, TypeInfo.None, mode) { LabelId = new LabelId(7, row) };
        }

        // Reading a function's labels in ST order caches them, except the ENO entry that the ST
        // label layout turns into the function's return value.
        [Fact]
        public void EnoAsReturnIsNotCached()
        {
            // Row -3 with IoMode.Return is the entry named after the function.
            var target = new FunctionLabels { Infos = new LabelInfo[] { Arg("IN1", 1, IoMode.In), Arg("FUNC1", -3, IoMode.Return) } };
            var cached = new StCachedLabels(target);
            // Starts from an empty cache, so only the call below can fill it.
            cached.ClearCache();

            cached.LookupAllInDomainInStOrder(new PouId(7));

            Assert.Equal("IN1", cached.LookupById(new LabelId(7, 1)).Name);
            // The return entry was not cached, and the stub cannot find it, so the result is null.
            Assert.Null(cached.LookupById(new LabelId(7, -3)));
        }
    }
}
