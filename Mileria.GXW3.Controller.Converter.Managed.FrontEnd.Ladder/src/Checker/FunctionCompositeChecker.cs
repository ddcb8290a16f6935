/*
 * Checks the placement of PHASE, PHASECHG and PHASEEND instructions inside a function composite.
 * Check walks the tree once from the root at an empty location. On the way down it carries an EN
 * flag through AND branches, runs the per-instruction checks (platform support, POU kind, bus
 * adjacency, EN connection) at each such element, and runs the OR-branch check after each OR
 * node's children. It also fills one dictionary, shared across the whole tree, with the first node
 * seen for each operator. After the walk, CheckPHASE uses that dictionary to report a PHASE
 * without PHASECHG or PHASEEND, and a PHASECHG or PHASEEND without a PHASE.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker
{
    internal class FunctionCompositeChecker : AbstractActiveChecker
    {
        /// <summary>
        /// Numeric error code recorded in place of a named code when a PHASE-family instruction
        /// appears in an M2G project; see CheckUsePhaseInstruction.
        /// </summary>
        private const uint M2GRobotProNotSupport = 302059561u;

        FunctionCompositeNode FunctionComposite;
        PlatformAdapter PlatformAdapter;
        internal FunctionCompositeChecker(FunctionCompositeNode functionComposite
                                          , PlatformAdapter pad)
        {
            this.FunctionComposite = functionComposite;
            PlatformAdapter = pad;
        }

        public override void Check(IEditableResultSet results)
        {
            CheckElementLocation(results);
        }

        private void CheckElementLocation(IEditableResultSet results)
        {
            // The root gets an empty path, and each recursion level appends the child index, so a
            // node reached through indexes 1 then 0 has the path [1, 0] that IsNextToBus later
            // inspects.
            CheckPHASE(FunctionComposite, new LadderTreeLocation(new int[0]), results);
        }

        private void CheckPHASE(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // 同じ深さの括りの中でPHASE,PHASECHG,PHASEENDが何回出現するか調査する辞書
            Dictionary<MilOperator, LadderTreeNode> commandLocs = new Dictionary<MilOperator, LadderTreeNode>();
            // The walk records the per-instruction errors itself and leaves only the first PHASE,
            // PHASECHG and PHASEEND nodes in commandLocs for the pairing test below. The
            // dictionary is created once here and shared by every recursion level, so pairing is
            // judged over the whole tree, not per branch.
            CheckPHASERecursive(cn, loc, commandLocs, results, false);
            if (0 < commandLocs.Count)
            {
                // A PHASE needs at least one of PHASECHG or PHASEEND, so PHASE with PHASEEND but
                // no PHASECHG reports nothing. Pairing errors are recorded at the root location,
                // with the offending node's source location attached.
                if (commandLocs.ContainsKey(MilOperator.PHASE)
                    && !commandLocs.ContainsKey(MilOperator.PHASECHG)
                    && !commandLocs.ContainsKey(MilOperator.PHASEEND)
                  )
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, (commandLocs[MilOperator.PHASE] as LadderFrontEndTreeNode).SourceLocation);
                }

                // PHASECHG and PHASEEND each require a PHASE somewhere in the tree, and both
                // missing-PHASE cases can be reported in the same run.
                if (commandLocs.ContainsKey(MilOperator.PHASECHG)
                 && !commandLocs.ContainsKey(MilOperator.PHASE)
                  )
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, ((LadderFrontEndTreeNode)commandLocs[MilOperator.PHASECHG]).SourceLocation);
                }

                if (commandLocs.ContainsKey(MilOperator.PHASEEND)
                 && !commandLocs.ContainsKey(MilOperator.PHASE)
                  )
                {
                    results.RecordError(LadderFrontEndErrorCode.NotPairPHASE, loc, false, false, ((LadderFrontEndTreeNode)commandLocs[MilOperator.PHASEEND]).SourceLocation);
                }
            }
        }

        private void CheckPHASERecursive(LadderTreeNode cn, LadderTreeLocation loc, Dictionary<MilOperator, LadderTreeNode> commandLocs, IEditableResultSet results, bool bIsEn)
        {
            if (cn is AndCircuitCompositeNode)
            {
                int iCnt = (cn as AndCircuitCompositeNode).Children.Count;
                // Once an ancestor AND branch ends in an EN coil, the flag stays true for every
                // node below it. Otherwise this AND branch decides the flag for its own children
                // by testing its last child. Example: AND[contact, PHASE, EN coil] passes true to
                // all three children, so the PHASE is accepted.
                if (!bIsEn)
                {
                    // The last child is cast with as, so a last child that is not an element node
                    // becomes null, and IsEn returns false for it.
                    bool bCurrentIsEn = IsEn((cn as AndCircuitCompositeNode).Children[iCnt - 1] as LadderTreeElementNode);

                    int i = 0;
                    while (i < iCnt)
                    {
                        LadderTreeNode ln = (cn as AndCircuitCompositeNode).Children[i];

                        // 再帰呼出し
                        CheckPHASERecursive(ln, loc.AppendAndCreate(i), commandLocs, results, bCurrentIsEn);

                        i += 1;
                    }
                }
                else
                {
                    int i = 0;
                    while (i < iCnt)
                    {
                        LadderTreeNode ln = (cn as AndCircuitCompositeNode).Children[i];

                        // 再帰呼出し
                        CheckPHASERecursive(ln, loc.AppendAndCreate(i), commandLocs, results, bIsEn);

                        i += 1;
                    }
                }
            }
            if (cn is OrCircuitCompositeNode)
            {
                int iCnt = (cn as OrCircuitCompositeNode).Children.Count;
                // OR branches do not compute the flag; each alternative inherits the value from
                // above.
                for (int i = 0; i < iCnt; i++)
                {
                    LadderTreeNode ln = (cn as OrCircuitCompositeNode).Children[i];

                    // 再帰呼出し
                    CheckPHASERecursive(ln, loc.AppendAndCreate(i), commandLocs, results, bIsEn);
                }

                // Runs after all of this node's children have been walked, once per OR node at any
                // depth.
                CheckUsePHASEOrCircuit(cn as OrCircuitCompositeNode, loc, results);
            }

            if (cn is LadderTreeElementNode)
            {
                switch ((cn as LadderTreeElementNode).CircuitElement.OperatorType)
                {
                    // Only PHASE must sit next to the left bus, sit under an EN coil and appear
                    // once. A second PHASE records DuplicationPHASE and is not stored, so
                    // commandLocs keeps the first one.
                    case "PHASE":
                        CheckUsePhaseInstruction(cn, loc, results);
                        CheckUsePhaseFbFunPou(cn, loc, results);

                        CheckConnectPhaseLeftbar(cn, loc, results);

                        if (!bIsEn)
                        {
                            results.RecordError(LadderFrontEndErrorCode.NotPHASEConnectEN, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                        }

                        if (!commandLocs.ContainsKey(MilOperator.PHASE))
                        {
                            commandLocs.Add(MilOperator.PHASE, cn);
                        }
                        else
                        {
                            results.RecordError(LadderFrontEndErrorCode.DuplicationPHASE, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
                        }
                        break;

                    case "PHASECHG":
                        CheckUsePhaseInstruction(cn, loc, results);
                        CheckUsePhaseFbFunPou(cn, loc, results);

                        // A repeated PHASECHG, like a repeated PHASEEND below, is not an error;
                        // only the first occurrence is kept for the pairing test.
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
        /// Resolves a POU id through a new EntityProvider, which the using block disposes, and
        /// reports whether the found element's parent is a function block POU or a function POU. An
        /// id that is not a PouId, or whose element is not found, gives false.
        /// </summary>
        private bool IsFbFunPou(Mileria.GXW3.Domain.Managed.Lang.Id pouId)
        {
            if (!(pouId is PouId))
            {
                return false;
            }

            Mileria.GXW3.Entity.Managed.Framework.IElement pouElement = null;
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                pouElement = provider.FindElement((pouId as PouId).ElementId);
                if (null == pouElement)
                {
                    return false;
                }

                return (pouElement.Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou
                     || pouElement.Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou);
            }
        }

        private void CheckUsePhaseInstruction(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // At most one error is recorded here: an M2G project always gets the numeric M2G code,
            // and the PHASE option is checked only for other projects.
            if (PlatformAdapter.IsM2GProject())
            {
                results.RecordError(M2GRobotProNotSupport, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
            else if (!this.PlatformAdapter.IsUsePhaseInstruction())
            {
                results.RecordError(LadderFrontEndErrorCode.NoPHASEOption, loc, true, false, (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        private void CheckUsePHASEOrCircuit(OrCircuitCompositeNode cs, LadderTreeLocation loc, IEditableResultSet results)
        {
            // ORブロック配下にPHASEが居るか探す
            LadderTreeNode _cn = null;

            int iCnt = cs.Children.Count;

            for (int i = 0; i < iCnt; i++)
            {
                // If any direct child is a FunctionNode, the whole OR node is skipped and no
                // OrPHASE error is recorded.
                if (cs.Children[i] is FunctionNode)
                {
                    return;
                }
            }

            // ORブロック直下のChildrenから検索
            for (int i = 0; i < iCnt; i++)
            {
                LadderTreeNode ln = cs.Children[i];

                if (ln is AndCircuitCompositeNode)
                {
                    // Only the direct children of each AND alternative are searched, so a PHASE
                    // nested deeper inside that alternative is not found here.
                    _cn = (ln as AndCircuitCompositeNode).Children.Find(
                        p => p is LadderTreeElementNode &&
                        (p as LadderTreeElementNode).CircuitElement.OperatorType.Equals("PHASE"));
                    if ((null != _cn) && (_cn is LadderFrontEndTreeNode))
                    {
                        results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true
                                          , false, (_cn as LadderFrontEndTreeNode).SourceLocation);
                        // Stops at the first hit, so an OR node yields at most one OrPHASE error
                        // even when several alternatives hold a PHASE.
                        return;
                    }
                }
                else
                {
                    if (ln is LadderTreeElementNode &&
                        (ln as LadderTreeElementNode).CircuitElement.OperatorType.Equals("PHASE"))
                    {
                        results.RecordError(LadderFrontEndErrorCode.OrPHASE, loc, true
                                          , false, (ln as LadderFrontEndTreeNode).SourceLocation);
                        return;
                    }
                }
            }
        }

        private void CheckConnectPhaseLeftbar(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            if (!IsNextToBus(loc))
            {
                results.RecordError(LadderFrontEndErrorCode.ConnectPHASEConLesAndLeftbar, loc, true, false
                                  , (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        private void CheckUsePhaseFbFunPou(LadderTreeNode cn, LadderTreeLocation loc, IEditableResultSet results)
        {
            // When the source location or its POU location is null, no entity lookup is made and
            // no error is recorded.
            if ((null != (cn as LadderFrontEndTreeNode).SourceLocation) &&
                (null != ((LadderFrontEndTreeNode)(cn as LadderTreeElementNode)).SourceLocation.PouLocation) &&
                IsFbFunPou(((LadderFrontEndTreeNode)(cn as LadderTreeElementNode)).SourceLocation.PouLocation.PouId))
            {
                results.RecordError(LadderFrontEndErrorCode.UseInFbFunProgram, loc, true, false
                                  , (cn as LadderFrontEndTreeNode).SourceLocation);
            }
        }

        private bool IsEn(LadderTreeElementNode cn)
        {
            // A coil counts as EN when its first argument is a variable that is either a defined
            // label whose row id equals -2 or an undefined label named exactly EN. A null node,
            // element or argument list, an empty argument list, a non-variable first argument or
            // any other label gives false.
            int RowId = -2;
            if (null != cn)
            {
                if (null != cn.CircuitElement)
                {
                    if (cn.CircuitElement.IsCoil)
                    {
                        if (null != cn.CircuitElement.Args)
                        {
                            if (0 < cn.CircuitElement.Args.Count)
                            {
                                CircuitElementVariableArg Arg = cn.CircuitElement.Args[0] as CircuitElementVariableArg;
                                if (null != Arg)
                                {
                                    if (Arg.Variable is DefinedLabel)
                                    {
                                        if (RowId == ((Arg.Variable as DefinedLabel).Id as LabelId).RowId)
                                        {
                                            return true;
                                        }
                                    }
                                    else if (Arg.Variable is UndefinedLabel)
                                    {
                                        if ((Arg.Variable as UndefinedLabel).Name.Equals("EN"))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private bool IsNextToBus(LadderTreeLocation loc)
        {
            LinkedList<int> points = loc.Sequence;

            // Examines only the odd positions of the path (second, fourth, ...), which must all be
            // 0. Example: [3, 0, 1, 0] checks positions 1 and 3, both 0, so it returns true; [0,
            // 2] has 2 at position 1, so it returns false. An empty or one-entry path returns
            // true.
            for (int i = 1; i < points.Count; i = i + 2)
            {
                if (points.ElementAt(i) != 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
