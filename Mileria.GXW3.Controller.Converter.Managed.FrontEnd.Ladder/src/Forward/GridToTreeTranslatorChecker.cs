/*
 * Validates ladder block grids around their translation into a tree: before translation, while
 * cells are visited, and after the tree is built. GridToTreeTranslatorChecker is the entry point.
 * PreCheck and PostCheck each wrap their input in a fresh checker object and run it through
 * CheckWith against the caller's result set. The pre-checker picks which sub-checkers to run from
 * the grid's runtime type. During translation, the translator calls the methods on the shared
 * OnTranslationChecker instance to check pointer placement and writes to constants or non-plain
 * devices. Every finding is recorded as an error in the supplied IEditableResultSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Utility.Managed.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    /// <summary>
    /// Holds one OnTranslationChecker per instance, so every translation that uses this object
    /// shares the same mid-visitor checker.
    /// </summary>
    public class GridToTreeTranslatorChecker : CompositeChecker
    {
        #region checkers

        /// <summary>
        /// Precheck of <see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid"/>
        /// </summary>
        /// <param name="lbg"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void PreCheck(LadderBlockGrid lbg, PlatformAdapter pad, IEditableResultSet results)
        {
            // A new pre-checker is built on each call, so it sees only this grid and adapter and
            // keeps no state between calls.
            CheckWith(new GridToTreeTranslatorPreChecker(lbg, pad), results);
        }
        /// <summary>
        /// Post-check of <see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.LadderTreeNode"/>
        /// </summary>
        /// <param name="cn"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.LadderTreeNode"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void PostCheck(LadderTreeNode cn, IEditableResultSet results)
        {
            // A post-checker is built for the given node and runs against the same result set.
            CheckWith(new GridToTreeTranslatorPostChecker(cn), results);
        }


        #endregion        

        #region mid-visitor
        /// <summary>
        /// <see cref="Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward.GridToTreeOnTranslationChecker"/>
        /// </summary>
        internal GridToTreeOnTranslationChecker OnTranslationChecker = new GridToTreeOnTranslationChecker();

        #endregion
    }

    /// <summary>
    /// Chooses sub-checkers by testing the grid's runtime type in a fixed order. Only the first
    /// matching branch runs, and a grid of none of the tested types gets no checks.
    /// </summary>
    internal class GridToTreeTranslatorPreChecker : ActiveCompositeChecker
    {

        private LadderBlockGrid LadderBlockGrid;
        private PlatformAdapter PlatformAdapter;

        internal GridToTreeTranslatorPreChecker(LadderBlockGrid lbg, PlatformAdapter pad)
        {
            LadderBlockGrid = lbg;
            PlatformAdapter = pad;
        }

        public override void CheckAndProcess(IEditableResultSet results)
        {
            // Statement grids match here and get no pre-checks; matching first also keeps them out
            // of the later branches.
            if (LadderBlockGrid is StatementGrid)
            {
            }
            else if (LadderBlockGrid is CircuitBlockGrid)
            {                
                CheckWith(new UndefinedLabelAndIstInGridChecker(LadderBlockGrid, PlatformAdapter), results);
            }
            else if (LadderBlockGrid is FunctionBlockCompositeGrid)
            {
                // Function block composite grids get the widest set of checks. All four checks run
                // in this order and write into the same result set.
                CheckWith(new UndefinedLabelAndIstInGridChecker(LadderBlockGrid, PlatformAdapter), results);
                CheckWith(new FunctionBlockInstanceArgsConsistencyChecker(LadderBlockGrid, PlatformAdapter), results);
                CheckWith(new ProcessTagFbChecker(LadderBlockGrid, PlatformAdapter), results);
                CheckWith(new ProcessUserTagFbChecker(LadderBlockGrid, PlatformAdapter), results);
            }
            else if (LadderBlockGrid is FunctionCompositeGrid)
            {
                CheckWith(new UndefinedLabelAndIstInGridChecker(LadderBlockGrid, PlatformAdapter), results);
                // Function composite grids get the label check plus a check that input arguments
                // exist.
                CheckWith(new InArgExistsChecker(LadderBlockGrid,PlatformAdapter), results);
            }

        }
    }

    #region mid-visitor classes
    /// <summary>
    /// Helper checks that the translator calls while it walks the grid. Each method writes its
    /// errors straight into the result set it is given.
    /// </summary>
    internal class GridToTreeOnTranslationChecker : PrimitiveChecker
    {

        /// <summary>
        /// Check pointers
        /// </summary>
        /// <param name="topRows">top rows of multi-process in <see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PointerGrid"/></param>
        /// <param name="pg"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.PointerGrid"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void CheckPointer(List<int> topRows, PointerGrid pg, PouLocation ploc, BlockLocation bloc, IEditableResultSet results)
        {
            // Missing input returns without recording anything, so a null list, grid or dimension
            // is never reported as an error.
            if (topRows == null || pg == null || pg.Dimension == null) return;

            // Only column 0 is scanned. A non-empty cell there whose row is not in topRows is
            // reported. For example, with RowSize 4, topRows {0, 2} and cells at rows 0, 1 and 3,
            // errors are recorded for rows 1 and 3.
            for (int row = 0; row < pg.Dimension.RowSize; row++)
            {
                if (pg.GetCell(new GridPos(0, row)) != null && !topRows.Contains(row))
                {
                    // The relative location and the absolute location are both built from the same
                    // column-0 position.
                    RecordPointerError(new LadderGridLocation(new GridPos(0, row)),
                        new AbsoluteLadderLocation(ploc, bloc, new LadderGridLocation(new GridPos(0, row))),
                        results);
                }
            }

        }

        private void RecordPointerError(LadderGridLocation loc, AbsoluteLadderLocation SourceLocation, IEditableResultSet results)
        {
            // The error is recorded with no parameter list, so the message carries no name.
            results.RecordError(LadderFrontEndErrorCode.IllegularLocation, loc, true, false, SourceLocation, null);
        }

        internal void RecordNotAcceptable(AbsoluteLadderLocation SourceLocation, IEditableResultSet results)
        {
            // The relative location comes from the ladder location held inside SourceLocation, so
            // the caller passes only the absolute location.
            results.RecordError(
                LadderFrontEndErrorCode.NotAcceptable,
                SourceLocation.LadderLocation,
                true, false, 
                SourceLocation, 
                null
            );
            
        }

        /// <summary>
        /// Check Out
        /// </summary>
        /// <param name="node"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.LadderFrontEndTreeNode"/></param>
        /// <param name="info"><see cref="Mileria.GXW3.Domain.Managed.Lang.LabelInfo"/></param>
        /// <param name="loc"><see cref="Mileria.GXW3.Domain.Managed.Grid.GridPos"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void CheckOut(LadderFrontEndTreeNode node, LabelInfo info, GridPos loc, IEditableResultSet results)
        {
            // Builds an absolute location from the node's POU and block locations plus this grid
            // position, so node.SourceLocation must not be null. The persistence check
            // dereferences info, so info must also be non-null.
            CheckOutPersistence(new AbsoluteLadderLocation(node.SourceLocation.PouLocation,
                node.SourceLocation.BlockLocation,
                new LadderGridLocation(loc)),
                info,
                new LadderGridLocation(loc),
                results);
        }

        /// <summary>
        /// Check In
        /// </summary>
        /// <param name="node"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.LadderFrontEndTreeNode"/></param>
        /// <param name="info"><see cref="Mileria.GXW3.Domain.Managed.Lang.LabelInfo"/></param>
        /// <param name="loc"><see cref="Mileria.GXW3.Domain.Managed.Grid.GridPos"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void CheckIn(LadderFrontEndTreeNode node, LabelInfo info, GridPos loc, IEditableResultSet results)
        {
        }

        /// <summary>
        /// Check write into const var for persistence checker
        /// </summary>
        /// <param name="SourceLocation"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.AbsoluteLadderLocation"/></param>
        /// <param name="info"><see cref="Mileria.GXW3.Domain.Managed.Lang.LabelInfo"/></param>
        /// <param name="loc"><see cref="Mileria.GXW3.Domain.Managed.Lang.Ladder.LadderLocation"/></param>
        /// <param name="results"><see cref="Mileria.GXW3.Domain.Managed.Lang.Checker.IEditableResultSet"/></param>
        internal void CheckOutPersistence(AbsoluteLadderLocation SourceLocation, LabelInfo info, LadderLocation loc, IEditableResultSet results)
        {
            // Only a label with constant persistence is an error. The label's name is the single
            // message parameter.
            if (info.Persistence == Persistence.Constant)
            {
                List<string> ParametersList = new List<string>();
                ParametersList.Add(info.Name);
                results.RecordError(
                    LadderFrontEndErrorCode.ConstWriteError,
                    loc,
                    true, false, 
                    SourceLocation, 
                    ParametersList 
                );                
            }
        }
        /// <summary>
        /// check out variable DeviceAdapter other than normal device
        /// </summary>
        /// <param name="node"></param>
        /// <param name="variable"> the variable to be checked</param>
        /// <param name="info">LabelInfo</param>
        /// <param name="loc"></param>
        /// <param name="results"></param>
        internal void CheckOutVariable(LadderFrontEndTreeNode node, Variable variable, LabelInfo info, GridPos loc, IEditableResultSet results)
        {
            // For a defined label that has label info, only the persistence check runs. The return
            // skips the device test. A defined label with null info falls through to the device
            // test.
            if (variable is DefinedLabel && info != null)
            {
                CheckOutPersistence(new AbsoluteLadderLocation(node.SourceLocation.PouLocation, node.SourceLocation.BlockLocation, new LadderGridLocation(loc)),
                    info,
                    new LadderGridLocation(loc),
                    results);
                return;
            }

            // A device whose type derives from AbstractDevice but is not Device is reported with
            // the same constant-write code. Its ToString text is used as the message parameter.
            if (variable is AbstractDevice && !(variable is Device))
            {
                List<string> ParametersList = new List<string>();
                ParametersList.Add((variable as AbstractDevice).ToString());
                results.RecordError(
                    LadderFrontEndErrorCode.ConstWriteError,
                    new LadderGridLocation(loc),
                    true, false,
                    new AbsoluteLadderLocation(node.SourceLocation.PouLocation, node.SourceLocation.BlockLocation, new LadderGridLocation(loc)),
                    ParametersList
                );               
            }
        }
    }


    #endregion

    /// <summary>
    /// Runs after translation on the finished tree node and is built fresh by each PostCheck call.
    /// </summary>
    internal class GridToTreeTranslatorPostChecker : ActiveCompositeChecker
    {

        /// <summary>
        /// The node is accepted but not stored, so later processing cannot reach it.
        /// </summary>
        internal GridToTreeTranslatorPostChecker(LadderTreeNode cn)
        {
        }

        /// <summary>
        /// Adds nothing to the results, so a PostCheck call leaves the result set as it was.
        /// </summary>
        public override void CheckAndProcess(IEditableResultSet results)
        {
        }

    }


}
