using System.Collections.Generic;
using com.calitha.goldparser;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Dictionary;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.ParseTreeTranslator
{
    /// <summary>
    /// Turns the SFC list grammar's parse tree (reductions untrimmed, as BasicParser keeps them)
    /// into the step definitions the semantic analyzer reads: one StepSpec a STEP...SEND block, its
    /// step from the step dictionary (one Step a device, so references link to the same object)
    /// and its transition form. Not in the first commit; written from the grammar's rules
    /// (ImplSfcGramma) and the model's readers.
    /// </summary>
    internal class ParseTreeTranslator
    {
        /// <summary>Initial step and step attribute of each step instruction rule.</summary>
        private static readonly Dictionary<RuleConstants, KeyValuePair<bool, string>> StepKinds = new Dictionary<RuleConstants, KeyValuePair<bool, string>>
        {
            { RuleConstants.RULE_STEPIINST_of_STEPI_StepDevice, new KeyValuePair<bool, string>(true, "") },
            { RuleConstants.RULE_STEPIDINST_of_STEPID_StepDevice, new KeyValuePair<bool, string>(true, "D") },
            { RuleConstants.RULE_STEPISCINST_of_STEPISC_StepDevice, new KeyValuePair<bool, string>(true, "SC") },
            { RuleConstants.RULE_STEPISEINST_of_STEPISE_StepDevice, new KeyValuePair<bool, string>(true, "SE") },
            { RuleConstants.RULE_STEPISTINST_of_STEPIST_StepDevice, new KeyValuePair<bool, string>(true, "ST") },
            { RuleConstants.RULE_STEPIRINST_of_STEPIR_StepDevice_StepDevice, new KeyValuePair<bool, string>(true, "R") },
            { RuleConstants.RULE_STEPNINST_of_STEPN_StepDevice, new KeyValuePair<bool, string>(false, "") },
            { RuleConstants.RULE_STEPDINST_of_STEPD_StepDevice, new KeyValuePair<bool, string>(false, "D") },
            { RuleConstants.RULE_STEPSCINST_of_STEPSC_StepDevice, new KeyValuePair<bool, string>(false, "SC") },
            { RuleConstants.RULE_STEPSEINST_of_STEPSE_StepDevice, new KeyValuePair<bool, string>(false, "SE") },
            { RuleConstants.RULE_STEPSTINST_of_STEPST_StepDevice, new KeyValuePair<bool, string>(false, "ST") },
            { RuleConstants.RULE_STEPRINST_of_STEPR_StepDevice_StepDevice, new KeyValuePair<bool, string>(false, "R") },
            { RuleConstants.RULE_STEPCINST_of_STEPC_StepDevice_BlockDevice, new KeyValuePair<bool, string>(false, "C") },
            { RuleConstants.RULE_STEPGINST_of_STEPG_StepDevice_BlockDevice, new KeyValuePair<bool, string>(false, "G") },
        };

        private StepManager steps;

        /// <summary>The step definitions of the list; null when the tree holds no SFC list program.</summary>
        public StepSpecList TranslateSfc(Token root)
        {
            steps = new StepManager();
            NonterminalToken entry = root as NonterminalToken;
            if (entry == null || Rule(entry) != RuleConstants.RULE_Entry_of_SFCLISTProgram)
            {
                return null;
            }
            var program = new StepSpecList();
            // <SFCLISTProgram> ::= <STEPSPECLIST>; the list is left recursive, its items in order.
            foreach (NonterminalToken spec in Items(Child(Child(entry, 0), 0), RuleConstants.RULE_STEPSPECLIST_of_STEPSPECLIST_STEPSPEC))
            {
                program.list.Add(new StepSpec
                {
                    step = Step(Child(spec, 0)),
                    transition = Rule(spec) == RuleConstants.RULE_STEPSPEC_of_STEPINST_ACTION_TRANSITIONSPEC_SENDINST ? Transition(Child(spec, 2)) : null,
                });
            }
            return program;
        }

        private static RuleConstants Rule(NonterminalToken token)
        {
            return (RuleConstants)token.Rule.Id;
        }

        private static NonterminalToken Child(NonterminalToken token, int index)
        {
            return (NonterminalToken)token.Tokens[index];
        }

        /// <summary>The items of a left-recursive list: &lt;L&gt; ::= &lt;L&gt; &lt;item&gt; | &lt;item&gt;.</summary>
        private static IEnumerable<NonterminalToken> Items(NonterminalToken list, RuleConstants recursive)
        {
            var items = new List<NonterminalToken>();
            while (Rule(list) == recursive)
            {
                items.Insert(0, Child(list, 1));
                list = Child(list, 0);
            }
            items.Insert(0, Child(list, 0));
            return items;
        }

        /// <summary>The device name under a &lt;StepDevice&gt;, &lt;TranDevice&gt; or &lt;BlockDevice&gt;.</summary>
        private static string Device(NonterminalToken device)
        {
            return ((TerminalToken)device.Tokens[0]).Text;
        }

        /// <summary>&lt;STEPINST&gt; ::= &lt;INITIALSTEPINST&gt; | &lt;NORMALSTEPINST&gt;, each one step instruction.</summary>
        private Step Step(NonterminalToken stepInst)
        {
            NonterminalToken inst = Child(Child(stepInst, 0), 0);
            KeyValuePair<bool, string> kind = StepKinds[Rule(inst)];
            Step step = steps.Lookup(Device(Child(inst, 1)));
            step.startStep = kind.Key;
            step.property = kind.Value;
            if (inst.Tokens.Length > 2)
            {
                // STEPIR/STEPR name the step they reset, STEPC/STEPG the block they start.
                step.propertyTarget = Device(Child(inst, 2));
            }
            return step;
        }

        /// <summary>
        /// A transition form. Selection lists become a TransitionSpecList; a form with joined steps
        /// (TANDLIST: simultaneous convergence, OPTTANDO: selection convergence) a
        /// ConvergenceTransitionSpec; the others a SimpleTransitionSpec.
        /// </summary>
        private TransitionSpec Transition(NonterminalToken token)
        {
            RuleConstants rule = Rule(token);
            if (rule == RuleConstants.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITIONS_SELECTIONTRANSITION
                || rule == RuleConstants.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITION
                || rule == RuleConstants.RULE_PARALLELCOMBINESELECTIONTRANSITIONS_of_PARALLELCOMBINESELECTIONTRANSITIONS_PARALLELCOMBINESELECTIONTRANSITION
                || rule == RuleConstants.RULE_PARALLELCOMBINESELECTIONTRANSITIONS_of_PARALLELCOMBINESELECTIONTRANSITION)
            {
                var list = new TransitionSpecList();
                RuleConstants recursive = rule <= RuleConstants.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITION
                    ? RuleConstants.RULE_SELECTIONTRANSITIONS_of_SELECTIONTRANSITIONS_SELECTIONTRANSITION
                    : RuleConstants.RULE_PARALLELCOMBINESELECTIONTRANSITIONS_of_PARALLELCOMBINESELECTIONTRANSITIONS_PARALLELCOMBINESELECTIONTRANSITION;
                foreach (NonterminalToken item in Items(token, recursive))
                {
                    list.list.Add(Transition(item));
                }
                return list;
            }
            if (rule < RuleConstants.RULE_NORMALTRANSITION_of_TRANLINST_TRANSITION_TSETACTION)
            {
                // A rule that picks one form: its single child.
                return Transition(Child(token, 0));
            }

            // <form> ::= <TRAN..INST> <TRANSITION> [<TANDLIST>] [<OPTTANDO>] <action>
            var transition = new Model.Transition { deviceName = Device(Child(Child(token, 0), 1)) };
            TransitionAction action = Action(Child(token, token.Tokens.Length - 1));
            if (token.Tokens.Length == 3)
            {
                return new SimpleTransitionSpec { transition = transition, action = action };
            }
            var convergence = new ConvergenceTransitionSpec { transition = transition, action = action };
            for (int i = 2; i < token.Tokens.Length - 1; i++)
            {
                NonterminalToken joined = Child(token, i);
                RuleConstants joinedRule = Rule(joined);
                if (joinedRule == RuleConstants.RULE_OPTTANDO_of_TANDOANDTANDOLIST)
                {
                    convergence.selectionConvergenceStep = Collect(joined, new StepReference());
                }
                else if (joinedRule != RuleConstants.RULE_OPTTANDO_of_NIL)
                {
                    convergence.simultaneousConvergenceStep = Collect(joined, new StepReference());
                }
            }
            return convergence;
        }

        /// <summary>&lt;TSETACTION&gt;: one step; &lt;JUMPACTION&gt;: a jump; &lt;TSETLIST&gt;: several steps at once.</summary>
        private TransitionAction Action(NonterminalToken token)
        {
            switch (Rule(token))
            {
                case RuleConstants.RULE_TSETACTION_of_TSETINST:
                    return new SimpleTransitionAction { step = Collect(token, new StepList()).list[0] };
                case RuleConstants.RULE_JUMPACTION_of_TSETINST:
                    return new JumpTransitionAction { step = Collect(token, new StepList()).list[0] };
                default:
                    return Collect(token, new SimultaneousTransitionAction());
            }
        }

        /// <summary>The steps the TSET/TAND/TANDO/ANDTAND/ANDTANDO instructions under token name, in order.</summary>
        private T Collect<T>(NonterminalToken token, T into) where T : StepList
        {
            RuleConstants rule = Rule(token);
            if (rule >= RuleConstants.RULE_TSETINST_of_TSET_StepDevice && rule <= RuleConstants.RULE_ANDTANDOINST_of_ANDTANDO_StepDevice)
            {
                into.list.Add(steps.Lookup(Device(Child(token, 1))));
                return into;
            }
            foreach (Token child in token.Tokens)
            {
                if (child is NonterminalToken)
                {
                    Collect((NonterminalToken)child, into);
                }
            }
            return into;
        }
    }
}
