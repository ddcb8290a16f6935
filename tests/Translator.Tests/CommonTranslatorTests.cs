/*
 * Drives the common translator's parts directly on operand models built by hand. A Dictionaries
 * made from a default CompileOption supplies the device table. VariableAnalyzer checks a D100 bit
 * reference and records faults in a ResultSet, and MilOperandTranslator turns the checked operand
 * into MIL variables. LiteralAnalyzer decodes string escapes. Each test builds its own ResultSet
 * and analyzer, so error counts never carry over between tests.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;
using Xunit;
using ModelDataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;

namespace Translator.Tests
{
    /// <summary>
    /// The translator's jobs that run without the grammar tables: the device dictionary, the
    /// semantic check of an operand model as the ST parser hands it on, and MIL operand generation.
    /// </summary>
    public class CommonTranslatorTests
    {
        /// <summary>
        /// Both trailing arguments are left null, and every lookup and analysis in these tests runs
        /// with them that way.
        /// </summary>
        static Dictionaries NewDictionaries()
        {
            return new Dictionaries(new CompileOption(), null, null);
        }

        // "D100.5" as the parser builds it: a bit reference on a device spec.
        static BitReference D100Bit(string bit)
        {
            var device = new DeviceSpec { DeviceName = new Identifier { Symbol = "D" }, Address = new IntLiteral { Symbol = "100" } };
            // The bit is a HexLiteral in base 16, so "5" is bit 5 and "10" is sixteen, one past
            // the last bit, F.
            return new BitReference { Variable = device, Bit = new HexLiteral { Symbol = bit, Base = 16 } };
        }

        [Fact]
        public void DeviceDictionary_FindsPlainLocalAndSafetyNamesCaseInsensitively()
        {
            DeviceManager devices = NewDictionaries().DeviceManager;

            var d = devices.Lookup("d");
            Assert.Equal(DeviceSymbol.D, d.Symbol);
            Assert.Same(ModelDataType.WDEVICE, d.Type);
            Assert.False(d.Local || d.Safety);

            Assert.True(devices.Lookup("#m").Local);
            Assert.True(devices.Lookup("SA\\X").Safety);
            Assert.True(devices.Lookup("LX").ReadOnly);
            Assert.Null(devices.Lookup("#D"));      // D has no local variant
            Assert.Null(devices.Lookup("QQ"));
        }

        [Fact]
        public void SemanticCheck_ThenCodeGeneration_TurnsD100Bit5IntoModifiedDevice()
        {
            var errors = new ResultSet();
            var analyzer = new VariableAnalyzer(errors, new CompileOption(), NewDictionaries());

            // Perform dispatches on the model node. The analyzer hands back the checked operand,
            // which is still a BitReference, but its DeviceSpec has been replaced by a
            // DeviceReference.
            Operand checkedOperand = D100Bit("5").Perform(analyzer);

            Assert.Equal(0, errors.ErrorCount);
            var bit = Assert.IsType<BitReference>(checkedOperand);
            Assert.IsType<DeviceReference>(bit.Variable);

            // Code generation runs on the checked operand, not the raw model. The bit becomes a
            // ModifiedVariable: device D at address 100 is the base, and the modifier is a dots
            // constant holding the bit number.
            var mil = (MilOperand)checkedOperand.Perform(new MilOperandTranslator());
            var variable = Assert.IsType<ModifiedVariable>(mil.GetVariable());
            var device = Assert.IsType<Device>(variable.Base);
            Assert.Equal(DeviceSymbol.D, device.Symbol);
            Assert.Equal(100, device.Address);
            Assert.Equal(5, Assert.IsType<DotsConst>(variable.Modifier).Value);
        }

        [Fact]
        public void SemanticCheck_BitNumberAboveF_IsRecordedOnceAndMarksTheOperand()
        {
            var errors = new ResultSet();
            var analyzer = new VariableAnalyzer(errors, new CompileOption(), NewDictionaries());

            Operand checkedOperand = D100Bit("10").Perform(analyzer);

            Assert.Equal(1, errors.ErrorCount);
            // The faulty operand is still returned, now carrying the ERROR type, and the fault is
            // counted only once.
            Assert.Same(ModelDataType.ERROR, checkedOperand.Type);
        }

        [Fact]
        public void StringLiteral_EndingInTwoDigitHexEscape_IsDecoded()
        {
            // String escape decoding is switched on here. "$41" is a two-digit hex escape for
            // character 0x41, so the quoted 'A$41' becomes "AA".
            var analyzer = new LiteralAnalyzer(new SemanticError(new ResultSet()), new CompileOption()) { doAnalyzeStringEscape = true };
            var literal = new StringLiteral { Symbol = "'A$41'" };

            analyzer.Analyze(literal);

            Assert.Equal("AA", literal.String);
        }
    }
}
