using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using com.calitha.goldparser;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.CodeGeneration;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Semantic;
using Xunit;
using R = Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser.RuleConstants;
using S = Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser.SymbolConstants;
using Translator = Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.ParseTreeTranslator.ParseTreeTranslator;

namespace SfcGraphConverter.Tests
{
    /// <summary>
    /// 136's SFC list conversion on the trees its grammar gives for SFC lists (built here, the
    /// compiled grammar table being absent): the converter's own chain from the parse tree on
    /// (parse-tree translation, semantic, structure and layout analysis, chart XML).
    /// </summary>
    public class SfcListTreeTests
    {
        const BindingFlags Internal = BindingFlags.Instance | BindingFlags.NonPublic;

        static TerminalToken T(S symbol, string text)
        {
            var terminal = (SymbolTerminal)Activator.CreateInstance(typeof(SymbolTerminal), Internal, null, new object[] { (int)symbol, symbol.ToString() }, null);
            return new TerminalToken(terminal, text, new Location(0, 1, 1));
        }

        static NonterminalToken N(R rule, params Token[] tokens)
        {
            var r = (Rule)Activator.CreateInstance(typeof(Rule), Internal, null, new object[] { (int)rule, null, new Symbol[0] }, null);
            return new NonterminalToken(r, tokens);
        }

        static NonterminalToken Ws(R rule) { return N(rule, T(S.SYMBOL_Whitespace, " ")); }
        static NonterminalToken StepDev(string d) { return N(R.RULE_StepDevice_of_StepDeviceName, T(S.SYMBOL_StepDeviceName, d)); }
        static NonterminalToken Tset(string d) { return N(R.RULE_TSETINST_of_TSET_StepDevice, T(S.SYMBOL_TSET, "TSET"), StepDev(d)); }

        static NonterminalToken InitialStep(string d)
        {
            return N(R.RULE_STEPINST_of_INITIALSTEPINST, N(R.RULE_INITIALSTEPINST_of_STEPIINST, N(R.RULE_STEPIINST_of_STEPI_StepDevice, T(S.SYMBOL_STEPI, "STEPI"), StepDev(d))));
        }

        static NonterminalToken Step(string d)
        {
            return N(R.RULE_STEPINST_of_NORMALSTEPINST, N(R.RULE_NORMALSTEPINST_of_STEPNINST, N(R.RULE_STEPNINST_of_STEPN_StepDevice, T(S.SYMBOL_STEPN, "STEPN"), StepDev(d))));
        }

        /// <summary>One transition form: its TRAN instruction, the empty TRANSITION, then the parts given.</summary>
        static NonterminalToken Form(R form, R inst, S keyword, string tran, params Token[] parts)
        {
            var tokens = new List<Token> { N(inst, T(keyword, keyword.ToString().Substring(7)), N(R.RULE_TranDevice_of_TranDeviceName, T(S.SYMBOL_TranDeviceName, tran))), Ws(R.RULE_TRANSITION_of_NIL) };
            tokens.AddRange(parts);
            return N(form, tokens.ToArray());
        }

        /// <summary>STEP... ACTION [TRANSITIONSPEC] SEND.</summary>
        static NonterminalToken Spec(NonterminalToken step, NonterminalToken transitionSpec)
        {
            NonterminalToken send = N(R.RULE_SENDINST_of_SEND, T(S.SYMBOL_SEND, "SEND"));
            return transitionSpec == null
                ? N(R.RULE_STEPSPEC_of_STEPINST_ACTION_SENDINST, step, Ws(R.RULE_ACTION_of_NIL), send)
                : N(R.RULE_STEPSPEC_of_STEPINST_ACTION_TRANSITIONSPEC_SENDINST, step, Ws(R.RULE_ACTION_of_NIL), transitionSpec, send);
        }

        static NonterminalToken Normal(string tran, string target)
        {
            return N(R.RULE_TRANSITIONSPEC_of_NORMALTRANSITION, Form(R.RULE_NORMALTRANSITION_of_TRANLINST_TRANSITION_TSETACTION, R.RULE_TRANLINST_of_TRANL_TranDevice, S.SYMBOL_TRANL, tran,
                N(R.RULE_TSETACTION_of_TSETINST, Tset(target))));
        }

        static NonterminalToken Program(params NonterminalToken[] specs)
        {
            NonterminalToken list = N(R.RULE_STEPSPECLIST_of_STEPSPEC, specs[0]);
            foreach (NonterminalToken spec in specs.Skip(1))
            {
                list = N(R.RULE_STEPSPECLIST_of_STEPSPECLIST_STEPSPEC, list, spec);
            }
            return N(R.RULE_Entry_of_SFCLISTProgram, N(R.RULE_SFCLISTProgram_of_STEPSPECLIST, list));
        }

        /// <summary>
        /// The converter's Translate from the parse tree on, as Translate(string) calls it once the
        /// parser has its tree (the converter is made without its parser, whose table is absent).
        /// </summary>
        static string Convert(Token root, List<string> actions, List<string> transitions, out uint code)
        {
            var converter = (SfcListToPLCOpenXMLConverter)FormatterServices.GetUninitializedObject(typeof(SfcListToPLCOpenXMLConverter));
            foreach (var field in new Dictionary<string, object>
            {
                { "translator", new Translator() }, { "semanticAnalyzer", new SemanticAnalyzer() }, { "constructionAnalyzer", new ConstructionAnalyzer() },
                { "locationAnalyzer", new LocationAnalyzer() }, { "codeTranslator", new PLCOpenTranslator() },
            })
            {
                typeof(SfcListToPLCOpenXMLConverter).GetField(field.Key, Internal).SetValue(converter, field.Value);
            }
            MethodInfo translate = typeof(SfcListToPLCOpenXMLConverter).GetMethod("Translate", Internal, null,
                new[] { typeof(Token), typeof(List<string>), typeof(List<string>), typeof(uint).MakeByRefType() }, null);
            object[] args = { root, actions, transitions, 0u };
            string xml = (string)translate.Invoke(converter, args);
            code = (uint)args[3];
            return xml;
        }

        // STEPI S0 / TRANL TR0 / TSET S1 / SEND, STEPN S1 / TRANL TR1 / TSET S999 / SEND, with
        // actions for S0 and S1 and a condition for TR0 only.
        [Fact]
        public void LinearListBecomesAChartOfItsStepsTransitionsAndActions()
        {
            Token root = Program(Spec(InitialStep("S0"), Normal("TR0", "S1")), Spec(Step("S1"), Normal("TR1", "S999")));
            uint code;
            string xml = Convert(root, new List<string> { "0", "1" }, new List<string> { "0" }, out code);

            Assert.Equal(0u, code);
            Assert.Contains("name=\"S0\"", xml);
            Assert.Contains("initialStep=\"true\"", xml);
            Assert.Contains("name=\"EndStep\"", xml);
            Assert.Contains("Transition0", xml);
            Assert.Contains("TRUE", xml);
            Assert.Contains("Action0", xml);
            Assert.Contains("Action1", xml);
        }
    }
}
