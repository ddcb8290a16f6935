/*
 * Builds by hand the GOLD parser token tree that the ST grammar gives for "D100.5". It then feeds
 * that tree through the parse-tree translator, the semantic analyzer and MilCodeTranslator in that
 * order, with one SourceManager over the source text shared by the first two. Rule and
 * SymbolTerminal are created through reflection because their constructors are not public. A
 * second test runs UserStringToVariableTranslator end to end on plain strings and expects the same
 * result for D100.5.
 */
using System;
using System.Reflection;
using com.calitha.goldparser;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Semantic;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Parser.GXW3ST;
using Xunit;
using UserStringToVariableTranslator = Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.UserStringToVariableTranslator;
using StTranslator = Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.ParseTreeTranslator.ParseTreeTranslator;

namespace Translator.Tests
{
    /// <summary>
    /// 232's parse-tree translator on the tree the ST grammar gives for "D100.5" (built here), then
    /// 232's analyzer and code generation as its UserStringToVariableTranslator chains them; and
    /// that translator itself on the generated grammar tables.
    /// </summary>
    public class VariableParseTreeTests
    {
        /// <summary>
        /// Instance plus NonPublic matches the non-public constructors of Rule and SymbolTerminal
        /// that T and N call through Activator.
        /// </summary>
        const BindingFlags Internal = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Positions are character offsets into "D100.5": "D" is at 0, "100" at 1, "." at 4 and "5"
        /// at 5.
        /// </summary>
        static TerminalToken T(SymbolConstants symbol, string text, int position)
        {
            var terminal = (SymbolTerminal)Activator.CreateInstance(typeof(SymbolTerminal), Internal, null, new object[] { (int)symbol, symbol.ToString() }, null);
            return new TerminalToken(terminal, text, new com.calitha.goldparser.Location(position, 1, position + 1));
        }

        /// <summary>
        /// The rule gets its numeric id, a null head and no right-hand symbols. The child tokens
        /// are passed straight to the NonterminalToken.
        /// </summary>
        static NonterminalToken N(RuleConstants rule, params Token[] tokens)
        {
            var r = (Rule)Activator.CreateInstance(typeof(Rule), Internal, null, new object[] { (int)rule, null, new Symbol[0] }, null);
            return new NonterminalToken(r, tokens);
        }

        [Fact]
        public void D100Bit5_TranslatesToBitOfDevice_AndGeneratesModifiedVariable()
        {
            const string source = "D100.5";
            // The device part is the D name token followed by DeviceNo 100, wrapped in the
            // grammar's chain of single-child rules up to IndexedDevice.
            Token device = N(RuleConstants.RULE_IndexedDevice_of_PrimaryDevice,
                N(RuleConstants.RULE_PrimaryDevice_of_Device, N(RuleConstants.RULE_Device_of_NormalDevice,
                    N(RuleConstants.RULE_NormalDevice_of_DeviceName_DeviceNo, T(SymbolConstants.SYMBOL_DeviceName, "D", 0),
                        N(RuleConstants.RULE_DeviceNo_of_IntLiteral, T(SymbolConstants.SYMBOL_IntLiteral, "100", 1))))));
            // The bit part is the "." BitSpec token followed by hex digit 5.
            Token bit = N(RuleConstants.RULE_BitIndexModifier_of_BitModifier,
                N(RuleConstants.RULE_BitModifier_of_BitSpec_HexDigit, T(SymbolConstants.SYMBOL_BitSpec, ".", 4),
                    N(RuleConstants.RULE_HexDigit_of_HexDigit, T(SymbolConstants.SYMBOL_HexDigit, "5", 5))));
            // The root pairs an empty ParseVariable token with the device spec. The spec's end is
            // an empty EndOfDeviceSpec token at offset 6, just past the last character of the
            // six-character source.
            Token root = N(RuleConstants.RULE_Entry_of_ParseVariable_VariableCommon, T(SymbolConstants.SYMBOL_ParseVariable, "", 0),
                N(RuleConstants.RULE_VariableCommon_of_MELSECDevice,
                    N(RuleConstants.RULE_MELSECDevice_of_MELSECDeviceSpec_DeviceSpecEnd,
                        N(RuleConstants.RULE_MELSECDeviceSpec_of_TypedDeviceSpec, N(RuleConstants.RULE_TypedDeviceSpec_of_DeviceSpec,
                            N(RuleConstants.RULE_DeviceSpec_of_ModifiedDevice, N(RuleConstants.RULE_ModifiedDevice_of_BittedDevice,
                                N(RuleConstants.RULE_BittedDevice_of_IndirectedDevice_BitIndexModifier,
                                    N(RuleConstants.RULE_IndirectedDevice_of_IndexedDevice, device), bit))))),
                        N(RuleConstants.RULE_DeviceSpecEnd_of_EndOfDeviceSpec, T(SymbolConstants.SYMBOL_EndOfDeviceSpec, "", 6)))));

            var sourceManager = new SourceManager(source);
            // The translator and, later, the analyzer get the same SourceManager, built from the
            // text that the token positions index into.
            var translator = new StTranslator { SourceManager = sourceManager };
            Operand parsed = translator.TranslateParseTree(root);

            // The translated tree is a CompileVariable wrapping a MELSECDeviceSpec. Its device is
            // a BitReference of DeviceSpec D and hex literal 5, the same shape
            // CommonTranslatorTests builds by hand.
            var spec = Assert.IsType<MELSECDeviceSpec>(Assert.IsType<Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model.CompileVariable>(parsed).Variable);
            var bitReference = Assert.IsType<BitReference>(spec.Device);
            Assert.Equal("D", ((Identifier)Assert.IsType<DeviceSpec>(bitReference.Variable).DeviceName).Symbol);
            Assert.Equal("5", Assert.IsType<HexLiteral>(bitReference.Bit).Symbol);

            var errors = new ResultSet();
            var analyzer = new SemanticAnalyzer(errors, new CompileOption(), new Dictionaries(new CompileOption(), null, null)) { SourceManager = sourceManager };
            Operand analyzed = analyzer.AnalyzeVariable(parsed, VariableType.INVALID);
            Assert.Equal(0, errors.ErrorCount);

            // GenerateVariable turns the analyzed operand straight into a domain variable, with
            // D100 as the base and bit 5 as a DotsConst modifier.
            var variable = Assert.IsType<ModifiedVariable>(new MilCodeTranslator().GenerateVariable(analyzed));
            var d = Assert.IsType<Device>(variable.Base);
            Assert.Equal(DeviceSymbol.D, d.Symbol);
            Assert.Equal(100, d.Address);
            Assert.Equal(5, Assert.IsType<DotsConst>(variable.Modifier).Value);
        }

        [Fact]
        public void UserStringToVariableTranslator_TranslatesLadderOperands()
        {
            // A null first argument and a default CompileOption are all this translator is given
            // before it translates plain ladder operands such as X0 and D100.5.
            var translator = new UserStringToVariableTranslator(null, new CompileOption());

            var x0 = Assert.IsType<Device>(translator.Translate("X0"));
            Assert.Equal(DeviceSymbol.X, x0.Symbol);
            Assert.Equal(0, x0.Address);

            // A bit of a word device comes back as a ModifiedVariable rather than a Device,
            // matching the hand-driven pipeline above.
            var bit = Assert.IsType<ModifiedVariable>(translator.Translate("D100.5"));
            var d = Assert.IsType<Device>(bit.Base);
            Assert.Equal(DeviceSymbol.D, d.Symbol);
            Assert.Equal(100, d.Address);
            Assert.Equal(5, Assert.IsType<DotsConst>(bit.Modifier).Value);
        }
    }
}
