/*
 * Converts one ladder tree node into a two-dimensional block grid for display or editing.
 * Translate runs a pre-check first and returns null on any error not listed in IgnoreError.
 * TranslateCore then picks a translator by node type, and the post-check runs only when
 * translation added no new errors. Function and function block composites share one flow. They
 * look up the current definition through PlatformAdapter and rebuild the callable when it still
 * matches, set each argument slot to circuit-block or variable form, then fill the slots through
 * TranslateIns and TranslateOuts. RequestedWidth and AllocateCondition are set from outside before
 * translating, and they size every block.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using CircuitGrid = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>
    /// Holds settings that last across calls: RequestedWidth and AllocateCondition are read by
    /// every translate method, so they must be set before Translate and stay shared by all the
    /// blocks it builds.
    /// </summary>
    class TreeToGridTranslator
    {
        /// <summary>
        /// To use section statement.
        /// select show or not-show.
        /// </summary>
        public bool ShowStatement { get; set; }

        // --------------------------------------------------------------
        // Allocate Front Side Of Circuit Block Cell Max Size
        // --------------------------------------------------------------
        public int RequestedWidth { get; set; }

        /// <summary>
        /// Supplies the function and function block definition databases, the label database,
        /// variable type lookup and user-string conversion used while rebuilding composites.
        /// </summary>
        public PlatformAdapter PlatformAdapter { get; set; }

        /// <summary>
        /// Specify from the outside.
        /// </summary>
        public AllocateCondition AllocateCondition = new AllocateCondition();

        /// <summary>
        /// Runs the pre-check on the tree and the post-check on the finished grid; a
        /// CheckerFatalErrorException it raises is rewrapped by Translate.
        /// </summary>
        private TreeToGridTranslatorChecker Checker = new TreeToGridTranslatorChecker();

        // Error numbers to be ignored
        static private HashSet<uint> IgnoreError = new HashSet<uint> { 55u };

        /// <summary>
        /// Only the adapter is set here; RequestedWidth starts at 0 and AllocateCondition starts
        /// with no dimensions until SetDimension is called.
        /// </summary>
        internal TreeToGridTranslator(PlatformAdapter pad)
        {
            this.PlatformAdapter = pad;
        }

        /// <summary>
        /// Returns null when the pre-check finds a blocking error, the grid without post-check when
        /// translation itself records errors, and the post-checked grid otherwise.
        /// </summary>
        internal LadderBlockGrid Translate(LadderTreeNode cs, IEditableResultSet results = null)
        {
            if (results == null)
            {
                // With no caller set, errors go into a local set that is dropped on return, but
                // the error counting below still works.
                results = new ResultSet();
            }
            try
            {
                // The set may already hold errors from the caller, so a snapshot of the count is
                // what lets the later comparison see only errors added by TranslateCore.
                int count = results.ErrorCount;
                // Pre-check findings go into their own set and are not copied into the caller's
                // results, so a null return carries no error entries.
                IEditableResultSet allResults = new ResultSet();
                this.Checker.PreCheck(cs, this.PlatformAdapter, allResults);
                for (int i = 0; i < allResults.ErrorCount; ++i)
                {
                    Result result = allResults.GetResult(i);
                    // A single error whose number is outside IgnoreError stops translation; errors
                    // whose numbers are in the set let it go on.
                    if (result.IsError && !IgnoreError.Contains(result.ErrorCode.ErrorNumber))
                    {
                        return null;
                    }
                }
                LadderBlockGrid caseBlockGrid = TranslateCore(cs, results);
                // Example: the count is 2 before and 3 after TranslateCore, so the grid (possibly
                // null) is returned early and PostCheck is skipped.
                if (results.ErrorCount > count)
                {
                    return caseBlockGrid;
                }

                // Check
                this.Checker.PostCheck(caseBlockGrid, results);

                return caseBlockGrid;

            }
            catch (CheckerFatalErrorException e)
            {
                // Fatal checker failures reach the caller as a translation fatal error that
                // carries the checker's results.
                throw new TranslationFatalErrorException(e.Results);
            }
        }

        /// <summary>
        /// Tests run in a fixed order: circuit block, then function or function block composite,
        /// then statement, then NOP; only the composite path receives the result set.
        /// </summary>
        internal LadderBlockGrid TranslateCore(LadderTreeNode cs, IEditableResultSet results)
        {
            if (cs is CircuitBlockNode)
            {
                return TranslateCircuitBlock(cs as CircuitBlockNode);
            }
            else if (this.IsPouCompositeNode(cs))
            {
                return TranslatePouComposite(cs, results);
            }
            else if (cs is StatementNode)
            {
                return TranslateStatement(cs as StatementNode);
            }
            else if (cs is NopNode)
            {
                return TranslateNop(cs as NopNode);
            }
            // Error
            LadderFrontEndTreeNode lfetn = cs as LadderFrontEndTreeNode;
            // Recording this error raises results.ErrorCount, so Translate returns the null
            // without running PostCheck.
            results.RecordError(LadderFrontEndErrorCode.NotAcceptable, lfetn.SourceLocation, true);
            return null;   // Error
        }

        private LadderBlockGrid TranslateStatement(StatementNode statement)
        {
            // A statement takes one row at exactly RequestedWidth, with no fallback to 1 like the
            // End and NOP blocks have.
            return new StatementGrid(statement.Statement, new GridDim(this.RequestedWidth, 1));
        }

        private LadderBlockGrid TranslateCircuitBlock(CircuitBlockNode cb)
        {
            // Example: with RequestedWidth 0 the END block gets a 1×1 dimension; with 12 it gets
            // 12×1.
            if (this.IsEndNode(cb))
            {
                return new EndBlockGrid(cb.CircuitBlock.Id, EndCellType.End, new GridDim(this.RequestedWidth > 0 ? this.RequestedWidth : 1, 1));
            }
            // Any other circuit block has its cells allocated from the tree node under the shared
            // AllocateCondition.
            CircuitBlockGrid grid = new CircuitBlockGrid(cb.CircuitBlock.Id, this.RequestedWidth);
            grid.Allocate(cb, this.AllocateCondition);
            return grid;
        }

        /// <summary>
        /// True only when the block has exactly one child, that child is a coil element node, and
        /// its operator text is "END" by case-sensitive ordinal comparison.
        /// </summary>
        private bool IsEndNode(CircuitBlockNode cb)
        {
            if (cb.Children.Count == 1           // Children count is 1
                && cb.Children[0].IsCoil()       // Coil
                && (cb.Children[0] is LadderTreeElementNode)           // ELEMENT
                && "END".Equals((cb.Children[0] as LadderTreeElementNode).CircuitElement.Operator.Text))
            {
                return true;
            }
            return false;
        }
        private LadderBlockGrid TranslateFunctionBlockComposite(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockCompositeNode fb, IEditableResultSet results)
        {
            CircuitGrid.FunctionBlockCompositeNode fbcGID = fb;
            // Looks up the current definition by the tree definition's DataName within the
            // adapter's m_szRootName.
            CircuitGrid.FunctionBlockDef def = PlatformAdapter.FunctionBlockDatabase.GetDefStringArg(fbcGID.FunctionBlockDef.DataName, this.PlatformAdapter.m_szRootName);

            FunctionBlockGrid fbGrid = new FunctionBlockGrid(fbcGID.FunctionBlockNode.FunctionBlock);
            // By default the tree's own block is wrapped and marked not defined.
            fbGrid.FunctionBlock.BDefined = false;
            // Only a found definition that equals the tree's definition, compared with the label
            // database, replaces it with a block built from the database definition, the same
            // instance, and a true flag.
            if (def != null && def.Equals(fbcGID.FunctionBlockDef, PlatformAdapter.LabelDatabase))
            {
                fbGrid = new FunctionBlockGrid(new CircuitGrid.FunctionBlock(def,
                                                                fbcGID.FunctionBlockNode.FunctionBlock.Instance, true));
            }

            // The composite is built first, then each argument slot's kind is switched to match
            // the tree; arguments of any other kind keep the form the constructor gave them.
            FunctionBlockCompositeGrid fbcGrid = new FunctionBlockCompositeGrid
                (fbcGID.Id, fbGrid, RequestedWidth, PlatformAdapter.LabelDatabase);
            foreach (var inArg in fbcGID.FunctionBlockComposite.InArgs)
            {
                if (inArg.Value is CircuitGrid.PouCircuitBlockArg)
                {
                    fbcGrid.ChangeInArgToCircuitBlock(inArg.Key);
                }
                else if (inArg.Value is CircuitGrid.PouVariableArg)
                {
                    fbcGrid.ChangeInArgToVariable(inArg.Key);
                }
            }
            foreach (var outArg in fbcGID.FunctionBlockComposite.OutArgs)
            {
                if (outArg.Value is CircuitGrid.PouCircuitBlockArg)
                {
                    fbcGrid.ChangeOutArgToCircuitBlock(outArg.Key);
                }
                else if (outArg.Value is CircuitGrid.PouVariableArg)
                {
                    fbcGrid.ChangeOutArgToVariable(outArg.Key);
                }
            }

            // A pointer cell is added only when the tree node has a pointer.
            if (fbcGID.Pointer != null)
            {
                fbcGrid.PointerCell = new PointerCell(fbcGID.Pointer);
            }
            // Slot kinds must be set before these calls, because TranslateIns and TranslateOuts
            // cast each slot grid to the type matching the argument kind.
            TranslateIns(fbcGID, fbcGrid, results);
            TranslateOuts(fbcGID, fbcGrid, results);
            return fbcGrid;
        }


        /// <summary>
        /// Walks the inputs of the definition, not the composite's arguments, so each definition
        /// input is looked up in InArgs; other argument kinds are skipped.
        /// </summary>
        private void TranslateIns(CircuitGrid.PouCompositeNode tree, PouCompositeGrid grid, IEditableResultSet results)
        {
            foreach (Variable variable in tree.PouDef.Ins)
            {
                if (tree.PouComposite.InArgs[variable] is CircuitGrid.PouCircuitBlockArg)
                {
                    CircuitBlockArgGrid argGrid = grid.GetInBlockGrid(variable) as CircuitBlockArgGrid;
                    // The child circuit is first looked up by variable and "Project"; if none is
                    // found, the lookup is retried with 0u and the label database.
                    AndCircuitCompositeNode childNode = tree.GetInChild(variable, "Project");
                    if (childNode == null)
                    {
                        childNode = tree.GetInChild(variable, "Project", 0u, this.PlatformAdapter.LabelDatabase);
                    }
                    if (childNode != null)
                    {
                        // The child circuit is measured under the shared AllocateCondition, filled
                        // into the slot's FlatGrid from the top-left within InCircuitBlockColSize
                        // columns, and its dimension is then copied onto the slot; with no child
                        // the slot stays empty.
                        TreeCircuitBlockGrid childTree = new TreeCircuitBlockGrid(childNode);
                        AllocateCondition condition = this.AllocateCondition;
                        childTree.CalculateDimension(condition);
                        childTree.Fill(argGrid.FlatGrid, new GridPos(0, 0), grid.Geometry.InCircuitBlockColSize, condition);
                        argGrid.Dimension = childTree.Dimension;
                    }

                }
                else if (tree.PouComposite.InArgs[variable] is CircuitGrid.PouVariableArg)
                {
                    VariableArgGrid argGrid = grid.GetInBlockGrid(variable) as VariableArgGrid;
                    VariableHolder holder = tree.InVariableHolder(variable);
                    // 2016/08/30 Input/Outputにデバイスを設定した場合に型指定が変わるのを回避 Start
                    if (holder != null && holder.Variable != null)
                    {
                        Variable holderVar = holder.Variable;
                        // For a holder whose variable is an AbstractDevice but not a Device: if
                        // the parameter type is not BIT and differs from the holder's type, the
                        // device text is parsed again with the parameter's type, so the cell takes
                        // the parameter's type; a BIT parameter keeps the holder as is.
                        if (holderVar is AbstractDevice && !(holderVar is Device))
                        {
                            VariableType varTypeHolder = PlatformAdapter.GetVariableType(holderVar);
                            VariableType varTypeKey = PlatformAdapter.GetVariableType(variable);
                            if (!VariableType.BIT.Equals(varTypeKey) &&
                                !varTypeHolder.Equals(varTypeKey))
                            {
                                holder = new VariableHolder
                                    (
                                      PlatformAdapter.UserStringToVariable
                                      (PlatformAdapter.VariableToUserString(holderVar), varTypeKey)
                                    );
                            }
                        }
                    }
                    // 2016/08/30 Input/Outputにデバイスを設定した場合に型指定が変わるのを回避 End
                    argGrid.VariableCell = new VariableCell(holder);
                }
            }
        }

        /// <summary>
        /// Mirrors TranslateIns for outputs, bounding child circuits by OutCircuitBlockColSize.
        /// </summary>
        private void TranslateOuts(CircuitGrid.PouCompositeNode tree, PouCompositeGrid grid, IEditableResultSet results)
        {
            foreach (Variable label in tree.PouDef.Outs)
            {
                if (tree.PouComposite.OutArgs[label] is CircuitGrid.PouCircuitBlockArg)
                {
                    CircuitBlockArgGrid argGrid = grid.GetOutBlockGrid(label) as CircuitBlockArgGrid;
                    AndCircuitCompositeNode childNode = tree.GetOutChild(label, "Project");
                    if (childNode == null)
                    {
                        childNode = tree.GetOutChild(label, "Project", 0u, this.PlatformAdapter.LabelDatabase);
                    }
                    if (childNode != null)
                    {
                        TreeCircuitBlockGrid childTree = new TreeCircuitBlockGrid(childNode);
                        AllocateCondition condition = this.AllocateCondition;
                        childTree.CalculateDimension(condition);
                        childTree.Fill(argGrid.FlatGrid, new GridPos(0, 0), grid.Geometry.OutCircuitBlockColSize, condition);
                        argGrid.Dimension = childTree.Dimension;
                    }
                }
                else if (tree.PouComposite.OutArgs[label] is CircuitGrid.PouVariableArg)
                {
                    VariableArgGrid argGrid = grid.GetOutBlockGrid(label) as VariableArgGrid;
                    VariableHolder holder = tree.OutVariableHolder(label);
                    // Output holders are placed as returned, without the device type re-parse that
                    // inputs get.
                    argGrid.VariableCell = new VariableCell(holder);
                }
            }
        }

        private LadderBlockGrid TranslateNop(NopNode nop)
        {
            // A NOP is one row high, and its width falls back to 1 when RequestedWidth is not
            // positive.
            return new NopBlockGrid(nop.Nop, new GridDim(this.RequestedWidth > 0 ? this.RequestedWidth : 1, 1));
        }

        private LadderBlockGrid TranslateFunctionComposite(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionCompositeNode fcn, IEditableResultSet results)
        {

            // translate function
            CircuitGrid.FunctionCompositeNode fcGID = fcn;
            // The lookup uses the name from FunctionNode.PouDef, while the match test below
            // compares against the composite's FunctionDef.
            CircuitGrid.FunctionDef Def = PlatformAdapter.FunctionDatabase.GetDefStringArg(fcGID.FunctionNode.PouDef.DataName, this.PlatformAdapter.m_szRootName);

            CircuitGrid.Function newFn = fcGID.FunctionNode.Function;
            // The tree's function is marked not defined first and is kept when no matching
            // definition exists.
            newFn.BDefined = false;
            if (Def != null && Def.Equals(fcGID.FunctionDef, PlatformAdapter.LabelDatabase))
            {
                newFn = new CircuitGrid.Function(Def, true);
                // A rebuilt function copies ExtendableInArgCount from the tree, so the number of
                // extended inputs is kept.
                newFn.ExtendableInArgCount = fcGID.Function.ExtendableInArgCount;
            }

            FunctionGrid tgrid = new FunctionGrid(newFn);
            // composite the inargs/outargs
            FunctionCompositeGrid grid = new FunctionCompositeGrid(fcGID.Id, tgrid, RequestedWidth, PlatformAdapter.LabelDatabase);

            // Argument slot kinds are set the same way as for function blocks, before the slots
            // are filled.
            foreach (var inArg in fcGID.FunctionComposite.InArgs)
            {
                if (inArg.Value is CircuitGrid.PouCircuitBlockArg)
                {
                    grid.ChangeInArgToCircuitBlock(inArg.Key);
                }
                else if (inArg.Value is CircuitGrid.PouVariableArg)
                {
                    grid.ChangeInArgToVariable(inArg.Key);
                }
            }
            foreach (var outArg in fcGID.FunctionComposite.OutArgs)
            {
                if (outArg.Value is CircuitGrid.PouCircuitBlockArg)
                {
                    grid.ChangeOutArgToCircuitBlock(outArg.Key);
                }
                else if (outArg.Value is CircuitGrid.PouVariableArg)
                {
                    grid.ChangeOutArgToVariable(outArg.Key);
                }
            }

            if (fcGID.Pointer != null)
            {
                grid.PointerCell = new PointerCell(fcGID.Pointer);
            }
            // Inputs are filled before outputs, as in the function block path.
            TranslateIns(fcGID, grid, results);

            TranslateOuts(fcGID, grid, results);
            return grid;
        }

        /// <summary>
        /// Set for a particular kind.
        /// </summary>
        /// <param name="t">is kind</param>
        /// <param name="gridDim">is size</param>
        internal void SetDimension(string t, GridDim gridDim)
        {
            // The size is stored per kind in the shared AllocateCondition, which every later
            // circuit allocation and child circuit fill in this translator reads.
            this.AllocateCondition.Dimensions.Add(t, gridDim);
        }

        /// <summary>
        /// Of composite line node that determines whether to
        /// target of planarization.
        /// </summary>
        /// <param name="n">determination target node</param>
        /// <returns>
        /// determination result(true:target,false:non-target)
        /// </returns>
        internal bool IsPouCompositeNode(LadderTreeNode n)
        {
            // True for function block composite and function composite nodes, which are the nodes
            // TranslateCore sends to TranslatePouComposite.
            return n is CircuitGrid.FunctionBlockCompositeNode ||
                   n is CircuitGrid.FunctionCompositeNode||
                   n is CircuitGrid.FunctionBlockCompositeNode ||
                   n is CircuitGrid.FunctionCompositeNode;
        }

        /// <summary>
        /// The composite line node of translated two-dimensional
        /// array of target.
        /// </summary>
        /// <param name="n">
        /// composite line node of translation target
        /// </param>
        /// <returns>
        /// array of two-dimensional --Blockgrid
        /// </returns>
        internal LadderBlockGrid TranslatePouComposite(LadderTreeNode n, IEditableResultSet results)
        {
            // Function block composites are tested before function composites.
            if (n is CircuitGrid.FunctionBlockCompositeNode)
            {
                return TranslateFunctionBlockComposite(n as CircuitGrid.FunctionBlockCompositeNode, results);
            }
            else if (n is CircuitGrid.FunctionBlockCompositeNode)
            {
                return TranslateFunctionBlockComposite(n as CircuitGrid.FunctionBlockCompositeNode, results);
            }
            if (n is CircuitGrid.FunctionCompositeNode)
            {
                return TranslateFunctionComposite(n as CircuitGrid.FunctionCompositeNode, results);
            }
            else if (n is CircuitGrid.FunctionCompositeNode)
            {
                return TranslateFunctionComposite(n as CircuitGrid.FunctionCompositeNode, results);
            }
            // Any other node type gives null; TranslateCore only calls this after
            // IsPouCompositeNode returns true.
            return null;
        }
    }
}
