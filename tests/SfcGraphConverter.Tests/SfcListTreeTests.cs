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

        static NonterminalToken Parallel(string tran, params string[] targets)
        {
            NonterminalToken list = N(R.RULE_TSETLIST_of_TSETINST, Tset(targets[0]));
            foreach (string t in targets.Skip(1))
            {
                list = N(R.RULE_TSETLIST_of_TSETLIST_TSETINST, list, Tset(t));
            }
            return N(R.RULE_TRANSITIONSPEC_of_PARALLELTRANSITION, Form(R.RULE_PARALLELTRANSITION_of_TRANAINST_TRANSITION_TSETLIST, R.RULE_TRANAINST_of_TRANA_TranDevice, S.SYMBOL_TRANA, tran, list));
        }

        // A parallel branch (TRANA: TSET S1, TSET S2) joined again (S2's TRANC with TAND S1): one
        // simultaneous divergence and one convergence fed by both branches, S1 keeping no
        // transition of its own.
        [Fact]
        public void ParallelBranchAndJoinBecomeSimultaneousDivergenceAndConvergence()
        {
            NonterminalToken join = N(R.RULE_TRANSITIONSPEC_of_PARALLELCOMBINETRANSITION, N(R.RULE_PARALLELCOMBINETRANSITION_of_PARALLELCOMBINENORMALTRANSITION,
                Form(R.RULE_PARALLELCOMBINENORMALTRANSITION_of_TRANCINST_TRANSITION_TANDLIST_TSETACTION, R.RULE_TRANCINST_of_TRANC_TranDevice, S.SYMBOL_TRANC, "TR1",
                    N(R.RULE_TANDLIST_of_TANDINST, N(R.RULE_TANDINST_of_TAND_StepDevice, T(S.SYMBOL_TAND, "TAND"), StepDev("S1"))),
                    N(R.RULE_TSETACTION_of_TSETINST, Tset("S999")))));
            Token root = Program(Spec(InitialStep("S0"), Parallel("TR0", "S1", "S2")), Spec(Step("S1"), null), Spec(Step("S2"), join));

            uint code;
            var doc = System.Xml.Linq.XDocument.Parse(Convert(root, new List<string>(), new List<string> { "0", "1" }, out code));
            Assert.Equal(0u, code);
            var divergence = doc.Descendants("simultaneousDivergence").Single();
            Assert.Equal(2, divergence.Elements("connectionPointOut").Count());
            var convergence = doc.Descendants("simultaneousConvergence").Single();
            Assert.Equal(2, convergence.Elements("connectionPointIn").Count());
            Assert.Equal(new[] { "S0", "S1", "S2", "EndStep" }, doc.Descendants("step").Select(e => (string)e.Attribute("name")).OrderBy(n => n == "EndStep").ThenBy(n => n).ToArray());
        }

        /// <summary>TRANOC tran [TANDO joined] TSET target: a selection branch joining the branch of the step named.</summary>
        static NonterminalToken SelectionJoin(string tran, string joined, string target)
        {
            NonterminalToken opt = joined == null ? Ws(R.RULE_OPTTANDO_of_NIL)
                : N(R.RULE_OPTTANDO_of_TANDOANDTANDOLIST, N(R.RULE_TANDOANDTANDOLIST_of_TANDOINST, N(R.RULE_TANDOINST_of_TANDO_StepDevice, T(S.SYMBOL_TANDO, "TANDO"), StepDev(joined))));
            return N(R.RULE_TRANSITIONSPEC_of_SELECTIONCOMBINETRANSITION, N(R.RULE_SELECTIONCOMBINETRANSITION_of_SELECTIONCOMBINENORMALTRANSITION,
                Form(R.RULE_SELECTIONCOMBINENORMALTRANSITION_of_TRANOCINST_TRANSITION_OPTTANDO_TSETACTION, R.RULE_TRANOCINST_of_TRANOC_TranDevice, S.SYMBOL_TRANOC, tran,
                    opt, N(R.RULE_TSETACTION_of_TSETINST, Tset(target)))));
        }

        // The converter's findings: a selection branch with a jump back (TRANO to S1, TRANOJ back
        // to S0) gives ContainJump and an automatic connection into the target; two lists with no link between them SeparatedSfcGraph but not
        // MultipleInitialSteps; two initial steps joined by a selection convergence MultipleInitialSteps.
        [Fact]
        public void StructureFindingsAreReportedAsFlags()
        {
            NonterminalToken selection = N(R.RULE_TRANSITIONSPEC_of_SELECTIONTRANSITIONS, N(R.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITIONS_SELECTIONTRANSITION,
                N(R.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITION, N(R.RULE_SELECTIONTRANSITION_of_SELECTIONNORMALTRANSITION,
                    Form(R.RULE_SELECTIONNORMALTRANSITION_of_TRANOINST_TRANSITION_TSETACTION, R.RULE_TRANOINST_of_TRANO_TranDevice, S.SYMBOL_TRANO, "TR0", N(R.RULE_TSETACTION_of_TSETINST, Tset("S1"))))),
                N(R.RULE_SELECTIONTRANSITION_of_SELECTIONJUMPTRANSITION,
                    Form(R.RULE_SELECTIONJUMPTRANSITION_of_TRANOJINST_TRANSITION_JUMPACTION, R.RULE_TRANOJINST_of_TRANOJ_TranDevice, S.SYMBOL_TRANOJ, "TR1", N(R.RULE_JUMPACTION_of_TSETINST, Tset("S0"))))));
            uint code;
            string xml = Convert(Program(Spec(InitialStep("S0"), selection), Spec(Step("S1"), Normal("TR2", "S999"))), new List<string>(), new List<string>(), out code);
            Assert.Equal(0x4u, code);
            // The jump is written as an automatic connection from TR1 into S0.
            var doc = System.Xml.Linq.XDocument.Parse(xml);
            string tr1 = (string)doc.Descendants("transition").Single(t => t.Descendants("transitionInformation").Any(i => (string)i.Attribute("transitionDevice") == "TR1")).Attribute("localId");
            var s0 = doc.Descendants("step").Single(e => (string)e.Attribute("name") == "S0");
            Assert.Equal(tr1, (string)s0.Element("connectionPointIn").Element("connection").Attribute("refLocalId"));

            Convert(Program(Spec(InitialStep("S0"), Normal("TR0", "S999")), Spec(InitialStep("S10"), Normal("TR1", "S999"))), new List<string>(), new List<string>(), out code);
            Assert.Equal(0x2u, code);

Convert(Program(Spec(InitialStep("S0"), SelectionJoin("TR0", null, "S1")), Spec(InitialStep("S2"), SelectionJoin("TR1", "S0", "S1")), Spec(Step("S1"), Normal("TR2", "S999"))),
                new List<string>(), new List<string>(), out code);
            Assert.Equal(0x1u, code);
        }

        // A step's attribute and its target as the step instruction gives them (STEPR S5 S3: reset
        // S3; STEPC S6 BL2: start block 2); a tree that holds no SFC list program translates to
        // nothing.
        [Fact]
        public void StepInstructionsGiveTheStepsAttributeAndTarget()
        {
            NonterminalToken reset = N(R.RULE_STEPINST_of_NORMALSTEPINST, N(R.RULE_NORMALSTEPINST_of_STEPRINST,
                N(R.RULE_STEPRINST_of_STEPR_StepDevice_StepDevice, T(S.SYMBOL_STEPR, "STEPR"), StepDev("S5"), StepDev("S3"))));
            NonterminalToken block = N(R.RULE_STEPINST_of_NORMALSTEPINST, N(R.RULE_NORMALSTEPINST_of_STEPCINST,
                N(R.RULE_STEPCINST_of_STEPC_StepDevice_BlockDevice, T(S.SYMBOL_STEPC, "STEPC"), StepDev("S6"), N(R.RULE_BlockDevice_of_BlockDeviceName, T(S.SYMBOL_BlockDeviceName, "BL2")))));
            var specs = new Translator().TranslateSfc(Program(Spec(InitialStep("S0"), Normal("TR0", "S5")), Spec(reset, Normal("TR1", "S6")), Spec(block, Normal("TR2", "S999")))).list;

            Assert.Equal(new[] { "S0", "S5", "S6" }, specs.Select(p => p.step.deviceName).ToArray());
            Assert.True(specs[0].step.startStep);
            Assert.Equal(new[] { "R", "S3" }, new[] { specs[1].step.property, specs[1].step.propertyTarget });
            Assert.Equal(new[] { "C", "BL2" }, new[] { specs[2].step.property, specs[2].step.propertyTarget });
            // The step a TSET names is the one its own definition describes.
            Assert.Same(specs[1].step, ((Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model.SimpleTransitionAction)
                ((Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model.SimpleTransitionSpec)specs[0].transition).action).step);

            Assert.Null(new Translator().TranslateSfc(N(R.RULE_Entry_of_DeterrenceOfWarning,
                N(R.RULE_DeterrenceOfWarning_of_WarningStart_WarningToken, T(S.SYMBOL_WarningStart, ""), Ws(R.RULE_WarningToken_of_NIL)))));
        }
    }
}
