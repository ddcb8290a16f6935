/*
 * Checks that MilArgumentChecker counts every element of a two-dimensional array label when it
 * checks an instruction operand that needs a minimum array size. The label data comes from a stub
 * label database.
 */
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Xunit;

namespace Converter.Tests
{
    public class MilArgumentCheckerTests
    {
        /// <summary>
        /// A stub label database that answers every lookup with the same Info, whatever label or
        /// domain is asked for.
        /// </summary>
        class ArrayLabels : AbstractLabelDatabase
        {
            public LabelInfo Info;
            /// <summary>
            /// The POU id 7 matches the LabelId(7, 1) operand used below.
            /// </summary>
            public ArrayLabels() : base(new PouId(7), null, null) { }
            public override void Reset() { }
            public override void SetComment(string name, string comment, int visibleNo) { }
            public override LabelInfo Lookup(Variable variable) { return Info; }
            public override TypeInfo GetLabelType(DefinedLabel label) { return Info.LabelType; }
            public override DomainInfo LookupDomainById(Id domainId) { return Info.DomainInfo; }
            public override string GetLabelName(DefinedLabel label) { return Info.Name; }
        }

        // A 3x4 INT array label holds 12 elements, so it is a valid operand for an instruction
        // that needs at least 10.
        [Fact]
        public void TwoDimensionalArrayCountsAllItsElements()
        {
            // INT element type with two index ranges, one per dimension, in domain MAIN of a
            // program.
            var labels = new ArrayLabels { Info = new MemberLabelInfo("TABLE", new DomainInfo("MAIN", DomainType.Program), new SimpleTypeInfo(VariableType.INT, new[] { new IndexRange(0, 3), new IndexRange(0, 4) })) };
            // A MovB instruction whose operand must be an ANY16 array of size 10, given a label
            // operand that the stub resolves to TABLE.
            var command = new MilCommand(new MilCoilOperatorArg(MilOperator.MovB, MilCondType.Always, new MilArgSpec(VariableType.ANY16_ARRAY, 10)), new MilVariableArg(new Label(new LabelId(7, 1))));

            // Checks a sequence holding only this command.
            var results = new MilArgumentChecker(labels).Check(new MilSequence(command));

            Assert.False(results.HasError);
        }
    }
}
