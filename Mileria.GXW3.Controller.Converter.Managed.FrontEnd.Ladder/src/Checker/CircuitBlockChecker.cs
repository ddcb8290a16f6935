using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    //////////////////////////////////////////////////////////////
    // CircuitBlock check
    //////////////////////////////////////////////////////////////
    class CircuitBlockChecker : AbstractActiveChecker
    {
        private PlatformAdapter PlatformAdapter;

        internal CircuitBlockChecker(CircuitBlockNode circuitBlock, PlatformAdapter pad)
            : base()
        {
            this.CircuitBlock = circuitBlock;
            this.PlatformAdapter = pad;
        }

        public override void Check(IEditableResultSet results)
        {
            CheckElementLocation(results);
        }

        #region CheckElementLocation

        public CircuitBlockNode CircuitBlock;

        /// <summary>
        /// tree node check
        /// </summary>
        /// <param name="results">error list</param>
        private void CheckElementLocation(IEditableResultSet results)
        {
            // The empty location is the root; child indices are appended at each level, and
            // IsNextToBus reads them back.
            CheckCoil(CircuitBlock, new LadderTreeLocation(new int[0]), false, true, results);
            // PHASE pairing runs after the coil/contact walk and does not depend on its result, so
            // both sets of errors are reported together.
            CheckPHASE(CircuitBlock, new LadderTreeLocation(new int[0]), results);
        }

        /// <summary>
        /// Check [Coil]
        /// </summary>
        /// <param name="cn">current checked node that awating check</param>
        /// <param name="loc">cn node location information</param>
        /// <param name="hasContact">left bar node has contact or not</param>
        /// <param name="isHead">left bar node is head node or not, if left bar node be paralleled only head node be checked</param>
        /// <param name="results">error list</param>
        private void CheckCoil(LadderTreeNode cn, LadderTreeLocation loc, bool hasContact, bool isHead, IEditableResultSet results)
        {
            // and
            if (cn is AndCircuitCompositeNode)
            {
                // A series (AND) branch reads left to right: every child but the last is on the
                // contact side, and the last is the output position.
                AndCircuitCompositeNode cs = cn as AndCircuitCompositeNode;
                // An empty series branch has nothing to check and must not reach Last(), which
                // would throw.
                if (cs.Children.Count == 0)
                {
                    return;
                }

                // series connected node (exclude coil), loc setting in foreach
                for (int i = 0; i < cs.Children.Count - 1; i++)
                {
                    LadderTreeNode node = cs.Children[i];
                    // Only the first element of a series is a head, because only it touches
                    // whatever precedes this branch.
                    CheckContact(node, loc.AppendAndCreate(i), (i == 0 ? true : false), results);
                }

                // series connected coil
                CheckCoil(cs.Children.Last(), loc.AppendAndCreate(cs.Children.Count - 1),
                    hasContact || cs.Children.Count > 1,
                    isHead && !(cs.Children.Count > 1),
                    results);

                return;
            }

            // or
            if (cn is OrCircuitCompositeNode)
            {
                // Parallel (OR) outputs share the same preceding contacts, so every branch
                // inherits hasContact and isHead unchanged.
                OrCircuitCompositeNode cs = cn as OrCircuitCompositeNode;
                for (int i = 0; i < cs.Children.Count; i++)
                {
                    LadderTreeNode node = cs.Children[i];
                    CheckCoil(node, loc.AppendAndCreate(i), hasContact, isHead, results);
                }

                return;
            }

            // elment node
            if (cn is LadderTreeElementNode)
            {
                // if element is not coil, error
                if (!cn.IsCoil())
                {
                    // A non-coil element in the output position is reported and nothing more is
                    // checked for it.
                    results.RecordError(LadderFrontEndErrorCode.IllegularLocation, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                    return;
                }

                // coil that takes no contact must be connected directly to the left bus
                if (PlatformAdapter.IsCoilWithoutContact((cn as LadderTreeElementNode).CircuitElement))
                {
                    // An output of this kind must sit directly on the left bus, so any contact
                    // before it is an error.
                    if (hasContact)
                    {
                        results.RecordError(LadderFrontEndErrorCode.ConnectOperatorAndLeftbar, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                    }
                }
                // normal output must have at least one contact before it
                else
                {
                    // A normal output reached with no contact before it is wired straight to the
                    // bus, which is an error.
                    if (!hasContact)
                    {
                        results.RecordError(LadderFrontEndErrorCode.NotConnectOperatorAndLeftbar, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Check [Contact]
        /// </summary>
        /// <param name="cn">current checked node that awating check</param>
        /// <param name="loc">cn node location information</param>
        /// <param name="isHead">left bar node is head node or not, if left bar node be paralleled only head node be checked</param>
        /// <param name="results">error list</param>
        private void CheckContact(LadderTreeNode cn, LadderTreeLocation loc, bool isHead, IEditableResultSet results)
        {
            // and, or
            if (cn is LadderTreeCompositeNode)
            {
                // Contacts nested in AND or OR are checked recursively, and the coil test is
                // applied to every leaf.
                LadderTreeCompositeNode cs = cn as LadderTreeCompositeNode;
                for (int i = 0; i < cs.Children.Count; i++)
                {
                    // In OR, every branch starts at the same point, so each keeps the parent's
                    // head flag. In AND, only the first child can start at that point.
                    bool isHeadChild = cs is OrCircuitCompositeNode ? isHead : (isHead && i == 0);
                    LadderTreeNode node = cs.Children[i];
                    CheckContact(node, loc.AppendAndCreate(i), isHeadChild, results);
                }

                return;
            }

            // elment node
            if (cn is LadderTreeElementNode)
            {
                LadderTreeElementNode eleNode = cn as LadderTreeElementNode;
                // element next to the left bus cannot be a prohibited operator
                if (isHead)
                {
                    // The head flag only means "first in its branch"; IsNextToBus also confirms
                    // that the branch itself starts at the bus.
                    if (IsNextToBusProhibitedOperator(eleNode.CircuitElement.Operator) && IsNextToBus(loc))
                    {
                        results.RecordError(LadderFrontEndErrorCode.NotConnectConLesAndLeftbar, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                    }
                }

                // current position is contact but element is coil
                if (cn.IsCoil())
                {
                    // A coil in the contact side is reported whatever the head result was.
                    results.RecordError(LadderFrontEndErrorCode.IllegularLocation, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                    return;
                }
            }
        }

        /// <summary>
        /// Check operator is prohibited to connect next [LeftBar]
        /// </summary>
        /// <param name="op">operator</param>
        /// <returns>true:prohibited;false:not prohibited</returns>
        private bool IsNextToBusProhibitedOperator(CircuitElementOperatorArg op)
        {
            // The comparison is on the operator text and is case sensitive.
            return NextToBusProhibitedOperators.Contains(op.Text);
        }

        /// <summary>
        /// Check location next to leftbar or not
        /// </summary>
        /// <param name="loc">node location information</param>
        /// <returns>true:next to leftbar;false: not next to leftbar</returns>
        private bool IsNextToBus(LadderTreeLocation loc)
        {
            // Only the even positions (0, 2, 4...) are tested. Per the comment above, these are
            // the series indices on the path, and a zero at each means the node is first all the
            // way from the bus. Example: [0,1,0] is next to the bus, [1,0] is not.
            LinkedList<int> seq = loc.Sequence;

            for (int j = 0; j < seq.Count; j += 2)
            {
                if (seq.ElementAt(j) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// CheckPHASE
        /// </summary>
        /// <param name="cn">current checked node that awating check</param>
        /// <param name="loc">cn node location information</param>
        /// <param name="results">error list</param>
        private void CheckPHASE(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // Holds the first node seen for each phase operator in the whole block. Pairing is
            // then judged over the block, not per branch.
            Dictionary<MilOperator, LadderTreeNode> commandLocs = new Dictionary<MilOperator, LadderTreeNode>();
            CheckPHASERecursive(cn, loc, commandLocs, results);

            if (0 < commandLocs.Count)
            {
                // PHASE needs a PHASEEND or a PHASECHG somewhere in the same block.
                if (commandLocs.ContainsKey(MilOperator.PHASE) &&
                    !commandLocs.ContainsKey(MilOperator.PHASEEND) &&
                    !commandLocs.ContainsKey(MilOperator.PHASECHG))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASE] as LadderFrontEndTreeNode).SourceLocation);
                }

                // PHASECHG and PHASEEND each need a PHASE in the block. The error points at the
                // first occurrence that was kept.
                if (commandLocs.ContainsKey(MilOperator.PHASECHG) && !commandLocs.ContainsKey(MilOperator.PHASE))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASECHG] as LadderFrontEndTreeNode).SourceLocation);
                }

                if (commandLocs.ContainsKey(MilOperator.PHASEEND) && !commandLocs.ContainsKey(MilOperator.PHASE))
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASEEND] as LadderFrontEndTreeNode).SourceLocation);
                }
            }
        }

        /// <summary>
        /// CheckPHASE NOT Cicuit Recursive Check
        /// </summary>
        /// <param name="cn">current checked node</param>
        /// <param name="loc">current checked node location</param>
        /// <param name="commandLocs">PHASE instruction,command location</param>
        /// <param name="results">check result</param>
        private void CheckPHASERecursive(LadderTreeNode cn, LadderTreeLocation loc, Dictionary<MilOperator, LadderTreeNode> commandLocs, IEditableResultSet results)
        {
            // and
            if (cn is AndCircuitCompositeNode)
            {
                AndCircuitCompositeNode cs = cn as AndCircuitCompositeNode;
                int childrenCount = cs.Children.Count;

                if (childrenCount == 0)
                {
                    return;
                }

                for (int i = 0; i < childrenCount; i++)
                {
                    LadderTreeNode node = cs.Children[i];
                    CheckPHASERecursive(node, loc.AppendAndCreate(i), commandLocs, results);
                }

                return;
            }

            // or
            if (cn is OrCircuitCompositeNode)
            {
                OrCircuitCompositeNode cs = cn as OrCircuitCompositeNode;

                int childrenCount = cs.Children.Count;
                for (int i = 0; i < childrenCount; i++)
                {
                    LadderTreeNode node = cs.Children[i];
                    CheckPHASERecursive(node, loc.AppendAndCreate(i), commandLocs, results);
                }

                // Runs after the children are walked, so errors inside the branches come first in
                // the result list.
                CheckUsePHASEOrCircuit(cn as OrCircuitCompositeNode, loc, results);

                return;
            }

            // elment node
            if (cn is LadderTreeElementNode)
            {
                // The switch compares OperatorType strings, while the map is keyed by MilOperator
                // values; the two must be kept in step.
                string operatorName = (cn as LadderTreeElementNode).CircuitElement.OperatorType;

                switch (operatorName)
                {
                    case "PHASE":
                        CheckUsePhaseInstruction(cn, loc, results);
                        CheckUsePhaseFbFunPou(cn, loc, results);
                        CheckConnectPhaseLeftbar(cn, loc, results);

                        // Only the first PHASE is stored. A second one is reported as a duplicate
                        // and skips the rest of the handling.
                        if (!commandLocs.ContainsKey(MilOperator.PHASE))
                        {
                            commandLocs.Add(MilOperator.PHASE, cn);
                            break;
                        }
                        else
                        {
                            results.RecordError(LadderFrontEndErrorCode.DuplicationPHASE, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                            return;
                        }
                    case "PHASECHG":
                        CheckUsePhaseInstruction(cn, loc, results);
                        CheckUsePhaseFbFunPou(cn, loc, results);

                        // Repeated PHASECHG or PHASEEND are allowed; only the first one is kept
                        // for the pairing check.
                        if (!commandLocs.ContainsKey(MilOperator.PHASECHG))
                        {
                            commandLocs.Add(MilOperator.PHASECHG, cn);
                        }
                        break;
                    case "PHASEEND":
                        CheckUsePhaseInstruction(cn, loc, results);
                        CheckUsePhaseFbFunPou(cn, loc, results);

                        if (!commandLocs.ContainsKey(MilOperator.PHASEEND))
                        {
                            commandLocs.Add(MilOperator.PHASEEND, cn);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Check target is Fb program or fun program
        /// </summary>
        /// <param name="pouId">POU ID</param>
        /// <returns>true:FB or FUN POU</returns>
        bool IsFbFunPou(Mileria.GXW3.Domain.Managed.Lang.Id pouId)
        {
            // Only a PouId can be resolved. Any other id, or an element that cannot be found,
            // counts as not an FB or FUN POU.
            if (!(pouId is PouId)) return false;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement pou = entityProvider.FindElement((pouId as PouId).ElementId);

                if (pou == null)
                {
                    return false;
                }

                // Here the FB or FUN type is taken from the parent of the found element, not from
                // the element itself.
                return pou.Parent is IFbPou || pou.Parent is IFunPou;
            }
        }

        /// <summary>
        /// Check PHASE instruction is supported by the project
        /// </summary>
        /// <param name="cn">current checked node</param>
        /// <param name="loc">node location information</param>
        /// <param name="results">check result</param>
        private void CheckUsePhaseInstruction(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // not support M2G
            if (PlatformAdapter.IsM2GProject())
            {
                // This code is a raw number, not a named constant. The M2G case returns early, so
                // the option check is not also reported.
                results.RecordError(302059561u, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                return;
            }

            // PHASE instruction option must be enabled
            bool useInstructionNzStatus = PlatformAdapter.IsUsePhaseInstruction();

            if (!useInstructionNzStatus)
            {
                results.RecordError(LadderFrontEndErrorCode.NoPHASEOption, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        /// <summary>
        /// Check PHASE is not used in parallel
        /// </summary>
        /// <param name="cs">check node</param>
        /// <param name="loc">node location information</param>
        /// <param name="results">check result</param>
        private void CheckUsePHASEOrCircuit(OrCircuitCompositeNode cs, LadderTreeLocation loc, IEditableResultSet results)
        {
            LadderTreeNode phaseNode = null;
            int childrenCount = cs.Children.Count;
            for (int i = 0; i < childrenCount; i++)
            {
                LadderTreeNode node = cs.Children[i];

                // parallel include and circuit: and/and  or
                if (node is AndCircuitCompositeNode)
                {
                    // Only the direct children of a series branch are searched, so a PHASE nested
                    // deeper in that branch is not found here.
                    phaseNode = (node as AndCircuitCompositeNode).Children.Find(p =>
                    {
                        return p is LadderTreeElementNode && (p as LadderTreeElementNode).CircuitElement.OperatorType.Equals("PHASE");
                    });

                    if (phaseNode != null && phaseNode is LadderFrontEndTreeNode)
                    {
                        // One OrPHASE error per parallel block is enough; the loop stops at the
                        // first PHASE it finds.
                        results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true, false, (phaseNode as LadderFrontEndTreeNode).SourceLocation);
                        return;
                    }
                }
                else if (node is LadderTreeElementNode)
                {
                    // parallel element: or
                    string operatorName = (node as LadderTreeElementNode).CircuitElement.OperatorType;

                    if (operatorName.Equals("PHASE"))
                    {
                        results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true, false, (node as LadderFrontEndTreeNode).SourceLocation);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Check PHASE must connected with LeftBus
        /// </summary>
        /// <param name="cn">check node</param>
        /// <param name="loc">node location information</param>
        /// <param name="results">check result</param>
        private void CheckConnectPhaseLeftbar(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // next to left bus
            if (!IsNextToBus(loc))
            {
                results.RecordError(LadderFrontEndErrorCode.ConnectPHASEConLesAndLeftbar, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        /// <summary>
        /// Check PHASE instruction is not used in FB or FUN POU
        /// </summary>
        /// <param name="cn">current checked node</param>
        /// <param name="loc">node location information</param>
        /// <param name="results">check result</param>
        private void CheckUsePhaseFbFunPou(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // A node with no source or POU location is not reported.
            if ((cn as LadderTreeElementNode).SourceLocation != null &&
                (cn as LadderTreeElementNode).SourceLocation.PouLocation != null &&
                IsFbFunPou((cn as LadderTreeElementNode).SourceLocation.PouLocation.PouId))
            {
                results.RecordError(LadderFrontEndErrorCode.UseInFbFunProgram, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        #endregion

        #region Member Variable
        // operators that cannot be connected next to the left bus
        static private List<string> NextToBusProhibitedOperators = new List<string> { "INV", "ME", "EG" };
        #endregion
    }
}
