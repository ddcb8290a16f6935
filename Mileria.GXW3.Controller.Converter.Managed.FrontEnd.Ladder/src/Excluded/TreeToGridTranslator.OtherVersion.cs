// Out of the build: TreeToGridTranslator's overloads for another version of the tree model
// (Ladder.TreeModel.PouCompositeNode and its function/function-block composites, in no part).
// That version's names resolve to the CircuitModel.Grid nodes, whose overloads stand in
// TreeToGridTranslator.cs, so these would repeat them.

        private LadderBlockGrid TranslateFunctionBlockComposite(FunctionBlockCompositeNode fbcs, IEditableResultSet results)
        {
            // The block definition is looked up by the composite's data name under the adapter's
            // root name. That definition, together with the instance held by the node's function
            // block, makes the block this grid draws.
            CircuitGrid.FunctionBlockDef def = PlatformAdapter.FunctionBlockDatabase.GetDefStringArg(fbcs.FunctionBlockDef.DataName, this.PlatformAdapter.m_szRootName);

            FunctionBlockGrid fbGrid = new FunctionBlockGrid(new CircuitGrid.FunctionBlock(def,
                                                                fbcs.FunctionBlockNode.FunctionBlock.Instance));

            // The composite grid takes the node's Id and RequestedWidth. Its argument slots are
            // reshaped below before any of them is filled.
            FunctionBlockCompositeGrid fbcGrid = new FunctionBlockCompositeGrid
                (fbcs.Id, fbGrid, RequestedWidth, PlatformAdapter.LabelDatabase);
            // Each input argument turns its slot into a circuit-block slot or a variable slot, by
            // the argument's kind. An argument of any other kind leaves its slot as the grid made
            // it.
            foreach (var inArg in fbcs.FunctionBlockComposite.InArgs)
            {
                if (inArg.Value is PouCircuitBlockArg)
                {
                    fbcGrid.ChangeInArgToCircuitBlock(inArg.Key as Variable);
                }
                else if (inArg.Value is PouVariableArg )
                {
                    fbcGrid.ChangeInArgToVariable(inArg.Key as Variable);
                }
            }
            foreach (var outArg in fbcs.FunctionBlockComposite.OutArgs)
            {
                if (outArg.Value is PouCircuitBlockArg)
                {
                    fbcGrid.ChangeOutArgToCircuitBlock(outArg.Key as Variable);
                }
                else if (outArg.Value is PouVariableArg)
                {
                    fbcGrid.ChangeOutArgToVariable(outArg.Key as Variable);
                }
            }
            // A pointer cell is added only when the node carries a pointer. Otherwise PointerCell
            // stays unset.
            if (fbcs.Pointer != null)
            {
                fbcGrid.PointerCell = new PointerCell(fbcs.Pointer);
            }
            // These two calls run after the Change calls above. Those calls shaped each slot from
            // the same argument kinds that TranslateIns and TranslateOuts test before they cast
            // the slot they fetch.
            TranslateIns(fbcs, fbcGrid, results);
            TranslateOuts(fbcs, fbcGrid, results);
            return fbcGrid;
        }

        // Walks the definition's input labels in order and fills each slot according to the kind
        // of the argument bound to that label.
        private void TranslateIns(Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.PouCompositeNode tree, PouCompositeGrid grid, IEditableResultSet results)
        {
            foreach (Label label in tree.PouDef.Ins)
            {
                if (tree.PouComposite.InArgs[label] is PouCircuitBlockArg)
                {
                    CircuitBlockArgGrid argGrid = grid.GetInBlockGrid(label as Variable) as CircuitBlockArgGrid;
                    // When GetInChild gives null, the circuit-block slot keeps whatever the grid
                    // gave it.
                    AndCircuitCompositeNode childNode = tree.GetInChild(label, "Project");
                    if (childNode != null)
                    {
                        TreeCircuitBlockGrid childTree = new TreeCircuitBlockGrid(childNode);
                        AllocateCondition condition = this.AllocateCondition;
                        // The child's dimension is calculated before Fill, and both steps use the
                        // same AllocateCondition. Fill then lays the child into the slot's flat
                        // grid from cell (0, 0), with InCircuitBlockColSize as its column size.
                        childTree.CalculateDimension(condition);
                        childTree.Fill(argGrid.FlatGrid, new GridPos(0, 0), grid.Geometry.InCircuitBlockColSize, condition);
                        // The child's dimension is copied back so the slot reports the size the
                        // child circuit took.
                        argGrid.Dimension = childTree.Dimension;
                    }
                }
                else if (tree.PouComposite.InArgs[label] is PouVariableArg)
                {
                    VariableArgGrid argGrid = grid.GetInBlockGrid(label as Variable) as VariableArgGrid;
                    VariableHolder holder = tree.InVariableHolder(label);
                    // A variable argument is drawn as one VariableCell over the holder that the
                    // node gives for that label.
                    argGrid.VariableCell = new VariableCell(holder);
                }
            }
        }

        // Mirrors TranslateIns for the outputs, using Outs, OutArgs, GetOutChild,
        // OutCircuitBlockColSize and OutVariableHolder.
        private void TranslateOuts(Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel.PouCompositeNode tree, PouCompositeGrid grid, IEditableResultSet results)
        {
            foreach (Label label in tree.PouDef.Outs)
            {
                if (tree.PouComposite.OutArgs[label] is PouCircuitBlockArg)
                {
                    CircuitBlockArgGrid argGrid = grid.GetOutBlockGrid(label as Variable) as CircuitBlockArgGrid;
                    AndCircuitCompositeNode childNode = tree.GetOutChild(label, "Project");
                    if (childNode != null)
                    {
                        TreeCircuitBlockGrid childTree = new TreeCircuitBlockGrid(childNode);
                        AllocateCondition condition = this.AllocateCondition;
                        childTree.CalculateDimension(condition);
                        childTree.Fill(argGrid.FlatGrid, new GridPos(0, 0), grid.Geometry.OutCircuitBlockColSize, condition);
                        argGrid.Dimension = childTree.Dimension;
                    }
                }
                else if (tree.PouComposite.OutArgs[label] is PouVariableArg)
                {
                    VariableArgGrid argGrid = grid.GetOutBlockGrid(label as Variable) as VariableArgGrid;
                    VariableHolder holder = tree.OutVariableHolder(label);
                    argGrid.VariableCell = new VariableCell(holder);
                }
            }
        }

        // Follows the same steps as TranslateFunctionBlockComposite. The difference is that the
        // grid wraps a function built from the definition named by the function node's PouDef, and
        // it has no instance.
        private LadderBlockGrid TranslateFunctionComposite(FunctionCompositeNode fcn, IEditableResultSet results)
        {
            // translate function
            CircuitGrid.FunctionDef Def = PlatformAdapter.FunctionDatabase.GetDefStringArg(fcn.FunctionNode.PouDef.DataName, this.PlatformAdapter.m_szRootName);

            CircuitGrid.Function newFn = new CircuitGrid.Function(Def);
            // The node's count of extendable inputs is copied onto the new function before the
            // grid is built from it.
            newFn.ExtendableInArgCount = fcn.Function.ExtendableInArgCount;

            FunctionGrid tgrid = new FunctionGrid(newFn);
            FunctionCompositeGrid grid = new FunctionCompositeGrid(fcn.Id, tgrid, RequestedWidth, PlatformAdapter.LabelDatabase);

            // Input slots are reshaped by argument kind, exactly as for a function block.
            foreach (var inArg in fcn.FunctionComposite.InArgs)
            {
                if (inArg.Value is PouCircuitBlockArg)
                {
                    grid.ChangeInArgToCircuitBlock(inArg.Key as Variable);
                }
                else if (inArg.Value is PouVariableArg)
                {
                    grid.ChangeInArgToVariable(inArg.Key as Variable);
                }
            }

            foreach (var outArg in fcn.FunctionComposite.OutArgs)
            {
                if (outArg.Value is PouCircuitBlockArg)
                {
                    grid.ChangeOutArgToCircuitBlock(outArg.Key as Variable);
                }
                else if (outArg.Value is PouVariableArg)
                {
                    grid.ChangeOutArgToVariable(outArg.Key as Variable);
                }
            }

            // As with a function block, a pointer cell is set only when the node has a pointer.
            if (fcn.Pointer != null)
            {
                grid.PointerCell = new PointerCell(fcn.Pointer);
            }

            // The function composite node goes to the same TranslateIns and TranslateOuts that
            // serve function blocks, after its slots were shaped above.
            TranslateIns(fcn, grid, results);

            TranslateOuts(fcn, grid, results);
            return grid;
        }
