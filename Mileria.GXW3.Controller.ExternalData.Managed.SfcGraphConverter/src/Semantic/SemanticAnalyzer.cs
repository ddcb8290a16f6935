/*
 * Turns a list of step specs into a linked SFC graph of steps, transitions, divergences,
 * convergences, jumps and action blocks, each given a local id. Analyze first orders the specs so
 * that every step feeding a convergence is handled before the spec that closes it. It then walks
 * that order: create the step, build its outgoing transition structure, attach the action block.
 * The id counter, the step lists and the two number lists are instance state reset or replaced on
 * each Analyze call, and the input specs are modified in place, with selection-branch actions and
 * some convergence references cleared.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;

#endregion

#region Namespace Declaration

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Semantic
{
    /// <summary>
    /// A single instance is not usable from two threads at once, because every call shares the id
    /// counter and the output lists.
    /// </summary>
    internal class SemanticAnalyzer
    {
        /// <summary>
        /// Next local id to hand out; starts at 1 on each Analyze call and only grows.
        /// </summary>
        private ulong localId;
        /// <summary>
        /// Action numbers as strings; a step gets an action block only when its device name, minus
        /// its first character, is in this list.
        /// </summary>
        private List<string> actionNoList;
        private List<string> transitionNoList;
        /// <summary>
        /// Output of the current Perform run, in id-assignment order; end steps are added here when
        /// they are linked, not when their spec is visited.
        /// </summary>
        private List<Step> stepList;

        /// <summary>
        /// Post-increment, so after a reset to 1 the first caller receives 1 and the next receives
        /// 2.
        /// </summary>
        private ulong getLocalId()
        {
            return localId++;
        }
        /// <summary>
        /// Drops the first character, so a device name "X12" is looked up as "12"; a null or empty
        /// name throws.
        /// </summary>
        private bool isExistAction(string deviceName)
        {
            return actionNoList.Contains(deviceName.Substring(1));
        }
        /// <summary>
        /// Drops the first two characters before the lookup, so names shorter than two characters
        /// throw.
        /// </summary>
        private bool isExistTransition(string deviceName)
        {
            return transitionNoList.Contains(deviceName.Substring(2));
        }

        /// <summary>
        /// Example of the id order for a step with a simple transition to a non-end step and an
        /// existing action: step 1, transition 2, action block 3.
        /// </summary>
        public StepList Analyze(StepSpecList program, List<string> actionNoList, List<string> transitionNoList)
        {
            this.actionNoList = actionNoList;
            this.transitionNoList = transitionNoList;

            localId = 1;
            StepList stepList = new StepList();
            List<StepSpec> analyzeOrder = sortAnalyzeOrder(program);
            stepList.list = Perform(analyzeOrder);
            return stepList;
        }
        /// <summary>
        /// Post-order walk: a spec's transition is visited before the spec is pushed, so
        /// convergence inputs land earlier in the result; duplicates are skipped.
        /// </summary>
        private List<StepSpec> sortAnalyzeOrder(StepSpecList program)
        {
            List<StepSpec> outList = new List<StepSpec>();
            List<StepSpec> inList = new List<StepSpec>(program.list);
            foreach (StepSpec step in inList)
            {
                sortAnalyzeOrder(outList, step, inList);
            }
            return outList;
        }
        /// <summary>
        /// A null transition matches none of the type tests below, so a spec without one is just
        /// pushed.
        /// </summary>
        private void sortAnalyzeOrder(List<StepSpec> outList, StepSpec step, List<StepSpec> inList)
        {
            sortAnalyzeOrder(outList, step.transition, inList);
            pushAnalyzeOrder(outList, step);
        }
        /// <summary>
        /// Matches by reference: true when the spec's convergence transition lists this very step
        /// among its simultaneous-convergence inputs.
        /// </summary>
        private bool isSimultaneousConvergenceStepSpec(StepSpec spec, Step step)
        {
            ConvergenceTransitionSpec convergenceTransitionSpec = spec.transition as ConvergenceTransitionSpec;
            if (convergenceTransitionSpec == null) return false;
            if (convergenceTransitionSpec.simultaneousConvergenceStep == null) return false;
            return convergenceTransitionSpec.simultaneousConvergenceStep.list.Exists(p => p == step);
        }
        private StepSpec getSimultaneousConvergenceStepSpec(List<StepSpec> inList, Step step)
        {
            return inList.Find(p => isSimultaneousConvergenceStepSpec(p, step));
        }
        /// <summary>
        /// The step must have a spec in inList, otherwise Find returns null and the transition
        /// access throws.
        /// </summary>
        private StepSpec getSelectionConvergenceStepSpec(List<StepSpec> inList, Step step)
        {
            StepSpec spec = inList.Find(p => p.step == step);
            // 選択連結でステップが同時連結の場合
            if (spec.transition == null)
            {
                // A step whose own spec has no transition feeds a simultaneous convergence, so the
                // spec owning that convergence is the one that represents this branch.
                return getSimultaneousConvergenceStepSpec(inList, spec.step);
            }
            return spec;
        }
        /// <summary>
        /// Recurses into every branch of a list; for convergences, each input step's spec is
        /// ordered before the current spec is pushed by the caller.
        /// </summary>
        private void sortAnalyzeOrder(List<StepSpec> outList, TransitionSpec tran, List<StepSpec> inList)
        {
            if (tran is TransitionSpecList)
            {
                foreach (TransitionSpec t in (tran as TransitionSpecList).list)
                {
                    sortAnalyzeOrder(outList, t, inList);
                }
            }
            else if (tran is ConvergenceTransitionSpec)
            {
                StepReference sim = (tran as ConvergenceTransitionSpec).simultaneousConvergenceStep;
                StepReference sel = (tran as ConvergenceTransitionSpec).selectionConvergenceStep;
                if (sim != null)
                {
                    // Steps already ordered are skipped, which stops the recursion on shared
                    // convergence inputs.
                    foreach (Step step in sim.list)
                    {
                        if (!outList.Exists(p => p.step == step))
                        {
                            StepSpec spec = inList.Find(p => p.step == step);
                            sortAnalyzeOrder(outList, spec, inList);
                        }
                    }
                }
                if (sel != null)
                {
                    foreach (Step step in sel.list)
                    {
                        StepSpec spec = getSelectionConvergenceStepSpec(inList, step);
                        (spec.transition as BaseTransitionSpec).action = null;
                        if (!outList.Exists(p => p == spec))
                        {
                            sortAnalyzeOrder(outList, spec, inList);
                        }
                    }
                }
            }
        }
        private void pushAnalyzeOrder(List<StepSpec> outList, StepSpec step)
        {
            if (outList.Exists(p => p == step)) return;
            outList.Add(step);
        }

        /// <summary>
        /// Both lists are rebuilt here, so each call returns a fresh step list while ids keep
        /// counting from the current counter.
        /// </summary>
        protected List<Step> Perform(List<StepSpec> list)
        {
            stepList = new List<Step>();
            endStepList = new List<Step>();

            foreach (StepSpec spec in list)
            {
                genStep(spec.step);
                Perform(spec);
                genActionBlock(spec.step);
            }

            // With two or more end steps each name gets an ordinal suffix in link order, e.g.
            // three end steps get 1, 2 and 3; a single end step keeps its name.
            if (endStepList.Count > 1)
            {
                int no = 1;
                foreach (Step step in endStepList)
                {
                    step.name += no++;
                }
            }

            return stepList;
        }

        /// <summary>
        /// A spec without a transition ends in a convergence handled by another spec, so nothing is
        /// built from it here.
        /// </summary>
        protected void Perform(StepSpec spec)
        {
            if (spec.transition == null) return;
            Perform(spec.transition, spec.step);
        }

        /// <summary>
        /// Every real step gets the formal parameter "1"; dummy steps instead carry their branch
        /// number.
        /// </summary>
        protected void genStep(Step step)
        {
            step.localId = getLocalId();
            step.formalParameter = "1";

            stepList.Add(step);
        }

        /// <summary>
        /// End steps collected during the current Perform run, used only for the suffix numbering.
        /// </summary>
        private List<Step> endStepList;
        protected void genEndStep(Step step)
        {
            genStep(step);
            endStepList.Add(step);
        }

        private bool isGenAction(Step step)
        {
            if (!isExistAction(step.deviceName)) return false;
            return true;
        }
        /// <summary>
        /// Runs after the step's transitions are built, so the block's id is larger than those of
        /// the step's transitions.
        /// </summary>
        protected void genActionBlock(Step step)
        {
            if (!isGenAction(step)) return;

            ActionBlock action = new ActionBlock();
            action.localId = getLocalId();
            action.action = new List<SfcAction>();
            action.predecessor = step;
            action.action.Add(genAction(step));
            step.action = action;
        }
        /// <summary>
        /// Uses the step name minus its first character, so the name must be non-empty.
        /// </summary>
        protected string genActionName(Step step)
        {
            return "Action" + step.name.Substring(1);
        }
        protected SfcAction genAction(Step step)
        {
            SfcAction action = new SfcAction();
            action.localId = 0;
            action.reference = genActionName(step);
            return action;
        }

        /// <summary>
        /// Transitions whose number is not listed get the constant condition "TRUE".
        /// </summary>
        protected string genTransitionName(Transition transition)
        {
            if (!isExistTransition(transition.deviceName)) return "TRUE";
            return "Transition" + transition.deviceName.Substring(2);
        }
        protected void genTransition(Transition transition)
        {
            transition.localId = getLocalId();
            transition.name = genTransitionName(transition);
            transition.formalParameter = "";
        }

        /// <summary>
        /// Independent type tests; a spec matching none of them builds nothing.
        /// </summary>
        protected void Perform(TransitionSpec spec, Step step)
        {
            if (spec is SimpleTransitionSpec) Perform(spec as SimpleTransitionSpec, step);
            if (spec is TransitionSpecList) Perform(spec as TransitionSpecList, step);
            if (spec is ConvergenceTransitionSpec) Perform(spec as ConvergenceTransitionSpec, step);
        }
        /// <summary>
        /// A null action matches no test, which is how branches whose action was cleared during
        /// ordering are skipped.
        /// </summary>
        protected void Perform(TransitionAction action, Transition transition)
        {
            if (action is SimpleTransitionAction) Perform(action as SimpleTransitionAction, transition);
            if (action is SimultaneousTransitionAction) Perform(action as SimultaneousTransitionAction, transition);
            if (action is JumpTransitionAction) Perform(action as JumpTransitionAction, transition);
        }
        protected void Perform(SimpleTransitionSpec spec, Step step)
        {
            genTransition(spec.transition);
            link(step, spec.transition);
            Perform(spec.action, spec.transition);
        }
        /// <summary>
        /// Leading convergence branches hand their simultaneous-convergence reference up to here
        /// and have it cleared, so it is built once before the divergence; the loop stops at the
        /// first non-convergence branch.
        /// </summary>
        protected void Perform(TransitionSpecList spec, Step step)
        {
            StepReference convergenceStep = null;
            foreach (TransitionSpec t in spec.list)
            {
                ConvergenceTransitionSpec cTran = t as ConvergenceTransitionSpec;
                if (cTran == null) break;
                convergenceStep = cTran.simultaneousConvergenceStep;
                cTran.simultaneousConvergenceStep = null;
            }
            if (convergenceStep != null)
            {
                step = genSimultaneousConvergence(convergenceStep, step);
            }

            // Each branch hangs off a dummy step sharing the divergence's id and numbered 1, 2, …
            // as its formal parameter.
            SelectionDivergence divergence = new SelectionDivergence();
            divergence.successorList = new List<Step>();
            divergence.localId = getLocalId();
            int iteration = 1;
            link(step, divergence);
            foreach (TransitionSpec t in spec.list)
            {
                Step dummyStep = genDummyStep(divergence.localId, iteration++);
                dummyStep.predecessor = divergence;
                divergence.successorList.Add(dummyStep);
                Perform(t, dummyStep);
            }
        }

        /// <summary>
        /// Example: reference [A, B] with step C gives [B, A, C]; the input list is copied, not
        /// reordered.
        /// </summary>
        private List<Step> getFullStepList(StepReference stepRef, Step step)
        {
            List<Step> sfcList = new List<Step>(stepRef.list);
            sfcList.Reverse();
            sfcList.Add(step);
            return sfcList;
        }
        /// <summary>
        /// If the step already feeds a simultaneous convergence, the three hops go dummy
        /// transition, convergence, then the transition after that convergence; otherwise the
        /// step's own successor.
        /// </summary>
        private Transition getLinkTransition(Step step)
        {
            // ドンケツのダミーステップ (ドンケツが同時連結で終わるのを防ぐ)
            if (step.successor is DummyTransition)
            {
                return step.successor.successor.successor;
            }
            return step.successor;
        }

        /// <summary>
        /// Returns the convergence itself so the caller links the next transition or divergence
        /// from it instead of from the original step.
        /// </summary>
        private Step genSimultaneousConvergence(StepReference stepReference, Step step)
        {
            // handy
            List<Step> sfcList = getFullStepList(stepReference, step);

            SimultaneousConvergence convergence = new SimultaneousConvergence();
            convergence.predecessorList = new List<Transition>();
            convergence.localId = getLocalId();
            int iteration = 1;
            foreach (Step s in sfcList)
            {
                Transition dummyTran = genDummyTransition(convergence.localId, iteration++);
                dummyTran.localId = convergence.localId;
                dummyTran.formalParameter = iteration.ToString();
                dummyTran.successor = convergence;
                convergence.predecessorList.Add(dummyTran);
                link(s, dummyTran);
            }

            return convergence;
        }

        /// <summary>
        /// Order matters: the simultaneous convergence must exist before the transition is linked,
        /// because the transition then hangs off it.
        /// </summary>
        protected void Perform(ConvergenceTransitionSpec spec, Step step)
        {
            if (spec.simultaneousConvergenceStep != null)
            {
                step = genSimultaneousConvergence(spec.simultaneousConvergenceStep, step);
            }

            genTransition(spec.transition);
            link(step, spec.transition);

            Transition tran = spec.transition;
            // Each selection branch, plus the current step, gets a dummy step numbered in list
            // order that leads into the convergence.
            if (spec.selectionConvergenceStep != null)
            {

                SelectionConvergence convergence = new SelectionConvergence();
                convergence.predecessorList = new List<Step>();
                convergence.localId = getLocalId();

                // handy
                List<Step> sfcList = getFullStepList(spec.selectionConvergenceStep, step);

                int iteration = 1;
                foreach (Step s in sfcList)
                {
                    Step dummyStep = genDummyStep(convergence.localId, iteration++);
                    dummyStep.localId = convergence.localId;
                    dummyStep.successor = convergence;
                    convergence.predecessorList.Add(dummyStep);
                    // For the current step, getLinkTransition returns the transition linked just
                    // above, so it is joined like the other branches.
                    link(getLinkTransition(s), dummyStep);
                }

                // The action continues from the selection convergence rather than from the single
                // transition.
                tran = convergence;
            }

            Perform(spec.action, tran);
        }
        protected void Perform(SimpleTransitionAction action, Transition transition)
        {
            link(transition, action.step);
        }
        /// <summary>
        /// Each target step is reached through its own dummy transition carrying the divergence's
        /// id and its branch number.
        /// </summary>
        protected void Perform(SimultaneousTransitionAction action, Transition transition)
        {
            SimultaneousDivergence divergence = new SimultaneousDivergence();
            divergence.successorList = new List<Transition>();
            divergence.localId = getLocalId();

            link(transition, divergence);

            int iteration = 1;
            foreach (Step step in action.list)
            {
                Transition dummyTran = genDummyTransition(divergence.localId, iteration++);
                dummyTran.predecessor = divergence;
                divergence.successorList.Add(dummyTran);
                link(dummyTran, step);
            }
        }
        /// <summary>
        /// The jump only records its target; the target step keeps its own predecessor and collects
        /// jumps in jumpPredecessor.
        /// </summary>
        protected void Perform(JumpTransitionAction action, Transition transition)
        {
            JumpStep jump = new JumpStep();
            jump.localId = getLocalId();
            link(transition, jump);

            link(jump, action.step);
        }

        // リンクプロパティをセットする
        private void link(Step step, Transition tran)
        {
            step.successor = tran;
            tran.predecessor = step;
        }
        /// <summary>
        /// End steps are created here, on first link, which assigns their id and registers them in
        /// both step lists.
        /// </summary>
        private void link(Transition tran, Step step)
        {
            if (step.endStep) genEndStep(step);
            tran.successor = step;
            step.predecessor = tran;
        }

        /// <summary>
        /// The target's jumpPredecessor list must already exist.
        /// </summary>
        private void link(JumpStep jump, Step step)
        {
            jump.target = step;
            step.jumpPredecessor.Add(jump);
        }

        /// <summary>
        /// Dummy elements reuse the id of the divergence or convergence they belong to and are told
        /// apart only by the formal parameter.
        /// </summary>
        private Step genDummyStep(ulong localId, int formalParameter)
        {
            return new DummyStep
            {
                localId = localId,
                formalParameter = formalParameter.ToString()
            };
        }
        private Transition genDummyTransition(ulong localId, int formalParameter)
        {
            return new DummyTransition
            {
                localId = localId,
                formalParameter = formalParameter.ToString()
            };
        }
    }
}
#endregion
