/*
 * Walks a graph of steps and transitions, hands each node to one shared generator, then returns
 * the XML it built. The Perform overloads recurse from a step to its action and its successor, and
 * from a transition into divergences, convergences and the next step. A convergence reached by
 * several branches is generated only from its first listed predecessor.
 */
namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.CodeGeneration
{
    using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;

    internal class PLCOpenTranslator
    {
        public string Generate(StepList program)
        {
            foreach (Step s in program.list)
            {
                Perform(s);
            }
            return generator.getXmlString();
        }

        #region Perform

        public void Perform(Step step)
        {
            generator.gen(step);
            if (step.action != null)
            {
                Perform(step.action);
            }
            if (step.successor != null)
            {
                Perform(step.successor);
            }
        }

        public void Perform(ActionBlock action)
        {
            generator.gen(action);
        }

        public void Perform(Transition tran)
        {
            // Only the branch at index 0 of the convergence's predecessorList performs it, so with
            // three parallel branches the convergence is generated once, not three times.
            if (tran is DummyTransition)
            {
                SimultaneousConvergence c = tran.successor as SimultaneousConvergence;
                if (c.predecessorList[0] == tran)
                {
                    Perform(c);
                }
            }
            else if (tran is SelectionDivergence)
            {
                Perform(tran as SelectionDivergence);
            }
            else if (!(tran is SelectionConvergence))
            {
                generator.gen(tran);
            }

            if (tran.successor is JumpStep)
            {
                Perform(tran.successor as JumpStep);
                // Returning ends this branch, since a jump has nothing after it to walk.
                return;
            }

            if (tran.successor is DummyStep)
            {
                SelectionConvergence c = tran.successor.successor as SelectionConvergence;
                if (c.predecessorList[0] == tran.successor)
                {
                    Perform(c);
                }
            }
            else if (tran.successor is SimultaneousDivergence)
            {
                Perform(tran.successor as SimultaneousDivergence);
            }
        }

        public void Perform(JumpStep jump)
        {
        }

        public void Perform(SelectionDivergence dive)
        {
            generator.gen(dive);
            // The branch step itself is not generated here; the walk continues from its successor.
            foreach (Step s in dive.successorList)
            {
                Perform(s.successor);
            }
        }

        public void Perform(SelectionConvergence conv)
        {
            generator.gen(conv);
            Perform((Transition)conv);
        }

        public void Perform(SimultaneousDivergence dive)
        {
            generator.gen(dive);
        }

        public void Perform(SimultaneousConvergence conv)
        {
            generator.gen(conv);
            Perform(conv.successor);
        }

        #endregion

        /// <summary>
        /// Created once per translator, so the output of every Perform call builds up in the same
        /// XML.
        /// </summary>
        PLCOpenGenerator generator = new PLCOpenGenerator();
    }
}
