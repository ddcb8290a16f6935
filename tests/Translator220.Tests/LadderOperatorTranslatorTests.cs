/*
 * Checks OperatorTranslator in both directions on ladder comparison and contact mnemonics. A
 * mnemonic plus an argument count gives a CircuitElementContactOperatorArg carrying the operator
 * text and one ArgSpec per argument. CircuitElementOperatorToUserString turns that argument back
 * into text.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Xunit;

namespace Translator220.Tests
{
    /// <summary>The ladder editor's comparison contacts: mnemonic to operator and argument types, and back.</summary>
    public class LadderOperatorTranslatorTests
    {
        private readonly OperatorTranslator translator = new OperatorTranslator();

        /// <summary>
        /// The leading LD, AND or OR does not survive the round trip, so "ANDE&lt;&gt;" comes back
        /// as "E&lt;&gt;". The type letters and any _U or _WS suffix pick the argument type: E
        /// gives REAL, and D with _U gives UDINT.
        /// </summary>
        [Theory]
        [InlineData("LDD>=_U", ">=", VariableType.UDINT, 2, "D>=_U")]
        [InlineData("ANDE<>", "<>", VariableType.REAL, 2, "E<>")]
        [InlineData("ORDT=", "=", VariableType.DATE, 3, "DT=")]
        [InlineData("LD$<_WS", "<", VariableType.WSTRING, 2, "$<_WS")]
        public void ComparisonMnemonicGivesTypedOperatorAndReadsBack(string mnemonic, string op, VariableType type, int args, string back)
        {
            var arg = translator.UserStringToCircuitElementOperatorArg(mnemonic, args);

            Assert.IsType<CircuitElementContactOperatorArg>(arg);
            Assert.Equal(op, arg.Text);
            Assert.Equal(args, arg.ArgSpecs.Length);
            Assert.Equal(type, arg.ArgSpecs[0].Type);
            Assert.Equal(back, translator.CircuitElementOperatorToUserString(arg));
        }

        [Fact]
        public void ContactWithPulseAndInversionReadsBackInLoadForm()
        {
            // The lower-case "andpi" is accepted. It reads back with LD in place of AND.
            var arg = translator.UserStringToCircuitElementOperatorArg("andpi", 1);

            Assert.Equal("b", arg.Text);
            Assert.Equal("LDPI", translator.CircuitElementOperatorToUserString(arg));
        }

        [Fact]
        public void ComparisonWithTwoSuffixesIsRejected()
        {
            // A second _U suffix makes the mnemonic unparseable, so null is returned instead of an
            // argument.
            Assert.Null(translator.UserStringToCircuitElementOperatorArg("LDD>=_U_U", 2));
        }
    }
}
