/*
 * Maps positions in a ladder editing grid to paths in the ladder tree model built from that grid,
 * and derives position-to-position relations for circuit blocks. Translate first collects the
 * objects held by the requested cells, keyed by object with their grid positions. It then converts
 * the grid to a tree and walks it with a path of child indices, pairing each tree path with a grid
 * location whenever a node holds a collected object. Circuit blocks, function and function-block
 * composites, and single-node grids each take their own route; every successful route stores the
 * built tree in LadderTreeNodeCache. CreateGridposRelations scans a circuit block for coils and
 * command arguments, runs Translate on those positions, and uses the resulting tree paths to link
 * coils to other cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator
{
    public partial class GridToTreeLocationTranslator
    {
        /// <summary>
        /// Supplies the contact count that sizes the widened composite geometry in Translate, and
        /// is handed to both translators.
        /// </summary>
        private PlatformAdapter m_platformAdapter { get; set; }
        /// <summary>
        /// First step of the circuit-block route, turning the editing grid into the grid model that
        /// the tree translator accepts; the other routes skip it.
        /// </summary>
        private EditGridToGridTranslator m_editGrid2GridTrans { get; set; }
        private GridToTreeTranslator m_grid2TreeTrans { get; set; }
        /// <summary>
        /// The tree built by the latest successful translation in any route. It is set only after
        /// the error checks pass, so a call that throws leaves the previous tree here.
        /// </summary>
        internal LadderTreeNode LadderTreeNodeCache { get; private set; }

        /// <summary>
        /// Both translators are built once here with the same adapter and are reused for every
        /// call.
        /// </summary>
        internal GridToTreeLocationTranslator(PlatformAdapter platformAdapter)
        {
            m_platformAdapter = platformAdapter;
            m_editGrid2GridTrans = new EditGridToGridTranslator(platformAdapter);
            m_grid2TreeTrans = new GridToTreeTranslator(platformAdapter);
        }

        /// <summary>
        /// Returns a map from tree location to grid location. A null list throws before the grid
        /// type is looked at, and grid types outside the three handled groups throw as unsupported.
        /// For circuit blocks only positions whose objects are found in the tree appear, so an
        /// empty list gives an empty map.
        /// </summary>
        internal Dictionary<LadderTreeLocation, LadderGridLocation> Translate(LadderBlockGrid blockGrid, List<LadderGridLocation> gridLocationList)
        {
            // Only the circuit-block route reads this result set; the composite and single-node
            // routes make their own.
            ResultSet results = new ResultSet();

            if (gridLocationList == null)
            {
                throw new LadderLocationTranslatorNoDataException();
            }

            if (blockGrid is CircuitBlockGrid)
            {
                return TranslateCircuitBlockGrid(blockGrid, gridLocationList, results);
            }
            if (blockGrid is FunctionBlockCompositeGrid || blockGrid is FunctionCompositeGrid)
            {
                // Both composite kinds are handled through their common PouCompositeGrid base.
                var compositeGrid = blockGrid as PouCompositeGrid;
                PouCompositeGridGeometry expandedGeometry = new PouCompositeGridGeometry();
                // The geometry used during translation is fresh except for its column count, which
                // is the contact count plus two; for example 10 contacts give 12 columns.
                expandedGeometry.ColSize = m_platformAdapter.GetContactCount() + 2;

                PouCompositeGridGeometry tempGeometry = compositeGrid.Geometry;

                try
                {
                    // The grid itself is modified for the call, so the swap must be undone before
                    // the grid is used elsewhere.
                    compositeGrid.Geometry = expandedGeometry;
                    return TranslatePouCompositeGrid(compositeGrid, gridLocationList);
                }
                finally
                {
                    // Runs whether translation returns or throws, so the caller's grid always gets
                    // its own geometry back.
                    compositeGrid.Geometry = tempGeometry;
                }
            }
            if (blockGrid is StatementGrid || blockGrid is EndBlockGrid || blockGrid is NopBlockGrid)
            {
                // These grids become a single tree node, so no search through the tree is needed.
                return TranslateSingleNodeGrid(blockGrid, gridLocationList);
            }
            throw new LadderLocationTranslatorUnsupportedItemException();
        }

        /// <summary>
        /// The objects the tree keeps for the cells at the given grid locations (a cell's circuit
        /// element, pointer, function block or function, or an argument's variable holder), each
        /// with the positions that name it; cells that hold none of these are left out.
        /// </summary>
        private Dictionary<object, List<GridPos>> GetTargetElementList(LadderBlockGrid grid, List<LadderGridLocation> gridLocationList)
        {
            Dictionary<object, List<GridPos>> ret = new Dictionary<object, List<GridPos>>();
            foreach (LadderGridLocation location in gridLocationList)
            {
                // Tries the plain lookup first and falls back to GetCell with true only when that
                // gives null. A cell of any type outside the chain below leaves target null and
                // the position is dropped.
                LadderCellBase cell = grid.GetCell(location.GridPos) ?? grid.GetCell(location.GridPos, true);
                object target = null;
                if (cell is ElementCell)
                {
                    target = (cell as ElementCell).Element;
                }
                else if (cell is PointerCell)
                {
                    target = (cell as PointerCell).Pointer;
                }
                else if (cell is FunctionBlockCell)
                {
                    target = (cell as FunctionBlockCell).FunctionBlock;
                }
                else if (cell is FunctionCell)
                {
                    target = (cell as FunctionCell).Function;
                }
                else if (cell is VariableCell)
                {
                    target = (cell as VariableCell).VariableHolder;
                }
                else if (cell is IstCell)
                {
                    target = (cell as IstCell).Ist;
                }
                // Skipped positions produce no entry, so a requested position can be absent from
                // the final map.
                if (target == null)
                {
                    continue;
                }
                List<GridPos> positions;
                // Keys use the objects' own equality, so two positions holding the same object
                // share one list; a location passed twice adds its position twice.
                if (!ret.TryGetValue(target, out positions))
                {
                    positions = new List<GridPos>();
                    ret[target] = positions;
                }
                positions.Add(location.GridPos);
            }
            return ret;
        }

        private Dictionary<LadderTreeLocation, LadderGridLocation> TranslateCircuitBlockGrid(LadderBlockGrid editGridModel, List<LadderGridLocation> gridLocationList, IEditableResultSet results)
        {
            // Targets come from the editing grid before it is translated. The tree walk can only
            // match a node when the node holds an object equal to the one taken from these cells.
            Dictionary<object, List<GridPos>> TargetElementList = GetTargetElementList(editGridModel, gridLocationList);
            LadderBlockGrid gridModel = m_editGrid2GridTrans.Translate(editGridModel, null);
            // The translated flag is carried over because the translator's output starts without
            // it.
            gridModel.Translated = editGridModel.Translated;

            // Raises an invalid-format error if the shared result set already holds errors before
            // the tree is built.
            if (results.HasError)
            {
                throw new LadderLocationTranslatorInvalidFormatException();
            }

            // The tree translator writes its errors into the same result set, which is checked
            // again below.
            LadderTreeNode treeModel = m_grid2TreeTrans.Translate(gridModel, results, null, false);

            if (results.HasError)
            {
                throw new LadderLocationTranslatorInvalidFormatException();
            }

            LadderTreeNodeCache = treeModel;
            // Every path found in this route starts with 0; for example the first child of the
            // root is {0, 0} and its second child {0, 0, 1}.
            LinkedList<int> currentRootIndex = new LinkedList<int>(new int[] { 0 });

            // The walk removes each object from TargetElementList once it is matched, so the
            // dictionary shrinks as the search goes on.
            var retPairLocationDictionary = ExploreTreeNode(treeModel, ref TargetElementList, currentRootIndex);
            return retPairLocationDictionary;
        }

        private Dictionary<LadderTreeLocation, LadderGridLocation> TranslatePouCompositeGrid(PouCompositeGrid compositeGrid, List<LadderGridLocation> gridLocationList)
        {
            ResultSet results = new ResultSet();
            Dictionary<object, List<GridPos>> TargetElementList = GetTargetElementList(compositeGrid, gridLocationList);
            // A composite is translated straight to a tree, without the editing-grid step used for
            // circuit blocks.
            LadderTreeNode treeModel = m_grid2TreeTrans.Translate(compositeGrid, results, null, false);

            if (results.HasError)
            {
                throw new LadderLocationTranslatorInvalidFormatException();
            }

            LadderTreeNodeCache  = treeModel;
            LinkedList<int> currentRootIndex = new LinkedList<int>(new int[] { 0 });

            // The walk is driven by the argument layout of the function or function block, not by
            // a plain child-by-child recursion.
            return ExplorePouCompositeNode(compositeGrid, treeModel as PouCompositeNode, TargetElementList, currentRootIndex);
        }
        
        /// <summary>
        /// Appends gridPos to the list for element, creating a one-item list the first time that
        /// element is seen.
        /// </summary>
        private void AddGridPosToDictionary(ref Dictionary<object, List<GridPos>> targetDictionary, object element, GridPos gridPos)
        {
            if (targetDictionary.ContainsKey(element))
            {
                targetDictionary[element].Add(gridPos);
            }
            else
            {
                targetDictionary[element] = new List<GridPos>() { gridPos };
            }
        }
        
        /// <summary>
        /// Single Node Grid
        /// </summary>
        private Dictionary<LadderTreeLocation, LadderGridLocation> TranslateSingleNodeGrid(LadderBlockGrid blockGrid, List<LadderGridLocation> gridLocationList)
        {
            ResultSet results = new ResultSet();
            Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary = new Dictionary<LadderTreeLocation, LadderGridLocation>();
            // The tree is built here only so that errors are caught and the cache is filled; the
            // locations returned below are fixed.
            LadderTreeNode treeModel = m_grid2TreeTrans.Translate(blockGrid, results, null, false);
            
            if (results.HasError)
            {
                throw new LadderLocationTranslatorInvalidFormatException();
            }
            
            LadderTreeNodeCache = treeModel;
            // Statement and NOP grids map to path {0}; an END grid maps to {0, 0}, one level
            // deeper.
            LadderTreeLocation treeLocation = new LadderTreeLocation(new int[] { 0 });

            if (blockGrid is EndBlockGrid)
            {
                treeLocation = new LadderTreeLocation(new int[] { 0, 0 });
            }

            // Every grid location is paired with the same tree location key, so only the first one
            // in the list is kept, and an empty list returns an empty map.
            foreach (var location in gridLocationList)
            {
                if (!retPairLocationDictionary.ContainsKey(treeLocation))
                {
                    retPairLocationDictionary.Add(treeLocation, location);
                }
            }
            
            return retPairLocationDictionary;
        }

        /// <summary>
        /// Recursive step of the circuit walk. It returns at once when no targets are left, so
        /// whole subtrees are skipped once every requested object has been found.
        /// </summary>
        private Dictionary<LadderTreeLocation, LadderGridLocation> ExploreTreeNode(LadderTreeNode node, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex)
        {
            Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary = new Dictionary<LadderTreeLocation, LadderGridLocation>();

            if (targetPos.Count == 0)
            {
                return retPairLocationDictionary;
            }

            if (node is LadderTreeCompositeNode)
            {
                LadderTreeCompositeNode compositeTreeNode = node as LadderTreeCompositeNode;
                // Composite nodes recurse into their children and add to the same result map.
                ExploreTreeCompositeNode(compositeTreeNode, ref targetPos, rootIndex, ref retPairLocationDictionary);
            }
            else if (node is LadderTreeElementNode)
            {
                LadderTreeElementNode elementTreeNode = node as LadderTreeElementNode;
                // A leaf pairs its circuit element with the current path if that element is still
                // a target.
                SetReturnLocation(elementTreeNode.CircuitElement, ref targetPos, rootIndex, ref retPairLocationDictionary);
            }
            else
            {
                // Any node that is neither composite nor element stops the walk with an
                // unsupported-item error.
                throw new LadderLocationTranslatorUnsupportedItemException();
            }

            return retPairLocationDictionary;
        }

        private void ExploreTreeCompositeNode(LadderTreeCompositeNode branchNode, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex, ref Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary)
        {
            for (int i = 0; i < branchNode.Children.Count; i++)
            {
                LadderTreeNode treeNode = branchNode.Children[i];

                // Each child gets its own copy of the path, so siblings never share an index list.
                // For example, for parent {0, 2} the third child gets {0, 2, 2}.
                LinkedList<int> currentRootIndex = new LinkedList<int>(rootIndex);
                currentRootIndex.AddLast(i);

                var tempDictionary = ExploreTreeNode(treeNode, ref targetPos, currentRootIndex);
                foreach (var tempKeyValuePair in tempDictionary)
                {
                    // Add throws if a child's result repeats a key that is already present.
                    retPairLocationDictionary.Add(tempKeyValuePair.Key, tempKeyValuePair.Value);
                }
            }

            // The pointer is tried after all children, at the composite's own path rather than at
            // a child path. A node carrying this property is taken to be a CircuitBlockNode.
            if (branchNode.Properties.ContainsKey("__pointer"))
            {
                CircuitBlockNode circuitBlockNode = branchNode as CircuitBlockNode;
                SetReturnLocation(circuitBlockNode.CircuitBlock.Pointer, ref targetPos, rootIndex, ref retPairLocationDictionary);
            }
        }

        /// <summary>
        /// The overload is chosen by the compile-time type of the argument. A function block is
        /// stored under a FunctionBlockTreeLocation, so callers can tell its kind from the key.
        /// </summary>
        private void SetReturnLocation(FunctionBlock leafNodeObject, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex, ref Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary)
        {
            // Each grid position of a matched object is paired with a new location for the same
            // path.
            if (targetPos.ContainsKey(leafNodeObject))
            {
                foreach (var gPos in targetPos[leafNodeObject])
                {
                    var retGridLocation = new LadderGridLocation(gPos);
                    var retTreeLocation = new FunctionBlockTreeLocation(rootIndex.ToArray());
                    retPairLocationDictionary[retTreeLocation] = retGridLocation;
                }
                // Removing the object means it is paired only at the first node that holds it in
                // walk order. It also shrinks the target set that ExploreTreeNode checks for its
                // early exit.
                targetPos.Remove(leafNodeObject);
            }
        }

        private void SetReturnLocation(Function leafNodeObject, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex, ref Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary)
        {
            if (targetPos.ContainsKey(leafNodeObject))
            {
                foreach (var gPos in targetPos[leafNodeObject])
                {
                    var retGridLocation = new LadderGridLocation(gPos);
                    // Same as the function-block overload, but the key is a FunctionTreeLocation.
                    var retTreeLocation = new FunctionTreeLocation(rootIndex.ToArray());
                    retPairLocationDictionary[retTreeLocation] = retGridLocation;
                }
                targetPos.Remove(leafNodeObject);
            }
        }


        /// <summary>
        /// Used for circuit elements, pointers and variable holders; the key is a plain
        /// LadderTreeLocation.
        /// </summary>
        private void SetReturnLocation(object leafNodeObject, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex, ref Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary)
        {
            if (targetPos.ContainsKey(leafNodeObject))
            {
                foreach (var gPos in targetPos[leafNodeObject])
                {
                    var retGridLocation = new LadderGridLocation(gPos);
                    var retTreeLocation = new LadderTreeLocation(rootIndex.ToArray());
                    retPairLocationDictionary[retTreeLocation] = retGridLocation;
                }
                targetPos.Remove(leafNodeObject);
            }
        }

        /// <summary>
        /// Child slots under the root path are numbered in a fixed order: input arguments, then the
        /// function or function-block node, then outputs. For example, with rootIndex {0}, two
        /// inputs and one output, the inputs take {0, 0} and {0, 1}, the block {0, 2} and the
        /// output {0, 3}.
        /// </summary>
        private Dictionary<LadderTreeLocation, LadderGridLocation> ExplorePouCompositeNode(PouCompositeGrid pouCompositGrid, PouCompositeNode pouCompositeNode, Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex)
        {
            Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary = new Dictionary<LadderTreeLocation, LadderGridLocation>();

            if (pouCompositeNode.Properties.ContainsKey("__pointer"))
            {
                // The pointer is paired with the root path itself, not with a child slot.
                SetReturnLocation(pouCompositeNode.Pointer, ref targetPos, rootIndex, ref retPairLocationDictionary);
            }

            // Passed by ref to ExploreArgNode, which moves it on for each slot an argument uses,
            // so the block and output slots follow the inputs.
            int subRootIndex = 0;
            if (pouCompositeNode.PouDef.HasExtendableInArg)
            {
                // Case of Extendable InArgs:
                int inArgCount = 0;
                // Only the first start-number-plus-extension-count input labels are walked; for
                // example a start number of 2 with 3 extensions visits the first 5 labels.
                int visibleInArgCount = pouCompositeNode.PouDef.ExtendableInArgStartNo + pouCompositeNode.Pou.ExtendableInArgCount;
                foreach (Label label in pouCompositeNode.PouDef.Ins)
                {
                    if (inArgCount >= visibleInArgCount)
                    {
                        break;
                    }

                    ExploreArgNode(pouCompositGrid, label, pouCompositeNode, ref targetPos, rootIndex, ref subRootIndex, ref retPairLocationDictionary, true);

                    inArgCount++;
                }
            }
            else
            {
                foreach (Label label in pouCompositeNode.PouDef.Ins)
                {
                    ExploreArgNode(pouCompositGrid, label, pouCompositeNode, ref targetPos, rootIndex, ref subRootIndex, ref retPairLocationDictionary, true);
                }
            }

            if (pouCompositeNode is FunctionBlockCompositeNode)
            {
                LinkedList<int> currentRootIndex = new LinkedList<int>(rootIndex);
                // The block node takes the next free slot after the inputs.
                currentRootIndex.AddLast(subRootIndex);
                subRootIndex++;

                // The grid's own function block is what gets looked up, so only positions that
                // named that block are paired here.
                SetReturnLocation((pouCompositGrid as FunctionBlockCompositeGrid).FunctionBlock, ref targetPos, currentRootIndex, ref retPairLocationDictionary);
            }
            else if (pouCompositeNode is FunctionCompositeNode)
            {
                LinkedList<int> currentRootIndex = new LinkedList<int>(rootIndex);
                currentRootIndex.AddLast(subRootIndex++);

                SetReturnLocation((pouCompositGrid as FunctionCompositeGrid).Function, ref targetPos, currentRootIndex, ref retPairLocationDictionary);
            }
            else
            {
                // A composite node that is neither a function-block nor a function composite stops
                // the walk.
                throw new LadderLocationTranslatorUnsupportedItemException();
            }

            // Outputs have no visible-count limit; every output label is walked.
            foreach (Label label in pouCompositeNode.PouDef.Outs)
            {
                ExploreArgNode(pouCompositGrid, label, pouCompositeNode, ref targetPos, rootIndex, ref subRootIndex, ref retPairLocationDictionary);
            }

            return retPairLocationDictionary;
        }

        /// <summary>
        /// Handles one argument label and adds its pairs to retPairLocationDictionary. The
        /// argument's grid decides the case: a circuit argument is walked as a subtree, any other
        /// argument is treated as a variable argument. isInArgs selects the input or output side
        /// for the grid, the tree child and the extra entries.
        /// </summary>
        private void ExploreArgNode(PouCompositeGrid pouCompositGrid, Label label, PouCompositeNode pouCompositeNode, ref Dictionary<object, List<GridPos>> targetPos, LinkedList<int> rootIndex, ref int subRootIndex, ref Dictionary<LadderTreeLocation, LadderGridLocation> retPairLocationDictionary, bool isInArgs = false)
        {
            ArgGrid blockArgGrid = null;

            if (isInArgs)
            {
                blockArgGrid = pouCompositGrid.GetInBlockGrid(label);
            }
            else
            {
                blockArgGrid = pouCompositGrid.GetOutBlockGrid(label);
            }

            if (blockArgGrid is CircuitBlockArgGrid)
            {
                AndCircuitCompositeNode childCircuitNode = this.GetChildNode(pouCompositeNode, label, isInArgs);

                // A circuit argument with no child node uses no slot; subRootIndex is advanced
                // only inside this block.
                if (childCircuitNode != null)
                {
                    LinkedList<int> currentRootIndex = new LinkedList<int>(rootIndex);

                    currentRootIndex.AddLast(subRootIndex);
                    subRootIndex++;

                    // The child circuit is walked with the normal circuit search, using the same
                    // target set.
                    Dictionary<LadderTreeLocation, LadderGridLocation> childRetPairLocationDictionary = this.ExploreTreeNode(childCircuitNode, ref targetPos, currentRootIndex);

                    int nodeIndex = 0;

                    // For an output, the argument's path plus 0 is paired with the block's cell
                    // before the child's pairs are merged.
                    if (!isInArgs)
                    {
                        currentRootIndex.AddLast(nodeIndex);
                        LadderGridLocation gridLocation = new LadderGridLocation(GetFbFunGridPos(pouCompositGrid));
                        LadderTreeLocation treeLocation = new LadderTreeLocation(currentRootIndex.ToArray());
                        retPairLocationDictionary[treeLocation] = gridLocation;
                    }

                    // nodeIndex ends equal to the number of pairs found in the child, not the
                    // number of child nodes.
                    foreach (var tempKeyValuePair in childRetPairLocationDictionary)
                    {
                        retPairLocationDictionary.Add(tempKeyValuePair.Key, tempKeyValuePair.Value);
                        nodeIndex++;
                    }

                    // For an input, the extra entry comes after the child's pairs. For example,
                    // path {0, 1} with two matches gives {0, 1, 2}, paired with the block's cell.
                    if (isInArgs)
                    {
                        currentRootIndex.AddLast(nodeIndex);
                        LadderGridLocation gridLocation = new LadderGridLocation(GetFbFunGridPos(pouCompositGrid));
                        LadderTreeLocation treeLocation = new LadderTreeLocation(currentRootIndex.ToArray());
                        retPairLocationDictionary[treeLocation] = gridLocation;
                    }
                }
            }
            else
            {
                // Unlike the circuit case, the slot below is used even when the argument is
                // missing, so later slots keep their numbers.
                PouVariableArg childArg = this.GetChildArgs(pouCompositeNode, label, isInArgs);
                LinkedList<int> currentRootIndex = new LinkedList<int>(rootIndex);

                currentRootIndex.AddLast(subRootIndex);
                subRootIndex++;

                if (childArg != null)
                {
                    var nodeIndex = 0;
                    // Within the argument, index 0 names the argument itself and index 1 its
                    // variable holder.
                    currentRootIndex.AddLast(nodeIndex);
                    nodeIndex++;

                    if (childArg.VariableHolder != null)
                    {
                        if (!isInArgs)
                        {
                            // An output argument's own entry points at the block's cell.
                            LadderGridLocation gridLocation = new LadderGridLocation(GetFbFunGridPos(pouCompositGrid));
                            LadderTreeLocation treeLocation = new LadderTreeLocation(currentRootIndex.ToArray());
                            retPairLocationDictionary[treeLocation] = gridLocation;
                        }
                        else
                        {
                            // An input argument's own entry points at its label's position in the
                            // input column.
                            LadderGridLocation gridLocation = new LadderGridLocation(GetInLabelGridPos(pouCompositGrid, label));
                            LadderTreeLocation treeLocation = new LadderTreeLocation(currentRootIndex.ToArray());
                            retPairLocationDictionary[treeLocation] = gridLocation;
                        }

                        // The path is moved to index 1 so that the holder is paired one step past
                        // the argument. For example, {0, 1, 0} becomes {0, 1, 1}.
                        currentRootIndex.Last.Value = nodeIndex;
                        nodeIndex++;
                        this.SetReturnLocation(childArg.VariableHolder, ref targetPos, currentRootIndex, ref retPairLocationDictionary);
                    }
                    else
                    {
                        // An argument without a holder is paired only with the block's cell.
                        LadderGridLocation gridLocation = new LadderGridLocation(GetFbFunGridPos(pouCompositGrid));
                        LadderTreeLocation treeLocation = new LadderTreeLocation(currentRootIndex.ToArray());
                        retPairLocationDictionary[treeLocation] = gridLocation;
                    }
                }
            }
        }

        /// <summary>
        /// Scans rows top to bottom and columns left to right, and returns the first function-block
        /// or function cell. Returns (-1, -1) when the grid has none.
        /// </summary>
        private GridPos GetFbFunGridPos(PouCompositeGrid pouCompositGrid)
        {
            var gPos = new GridPos(-1, -1);
            bool bFound = false;

            for (int row = 0; row < pouCompositGrid.Dimension.RowSize; ++row)
            {
                for (int col = 0; col < pouCompositGrid.Dimension.ColSize; ++col)
                {
                    var cell = pouCompositGrid.GetCell(new GridPos(col, row), false);

                    if (cell is FunctionBlockCell || cell is FunctionCell)
                    {
                        gPos = new GridPos(col, row);
                        bFound = true;
                        break;
                    }
                }

                if (bFound)
                {
                    break;
                }
            }

            return gPos;
        }

        /// <summary>
        /// Adds up the row sizes of the input argument grids up to and including the one with the
        /// given label: a circuit argument adds its row count and a variable argument adds 1. The
        /// column is always 1. For example, a 3-row circuit argument followed by the wanted
        /// variable argument gives row 4. If no label matches, the sum over all inputs is used.
        /// </summary>
        private GridPos GetInLabelGridPos(PouCompositeGrid pouCompositGrid, Label label)
        {
            var retRow = 0;
            foreach (var argGrid in pouCompositGrid.InGrids)
            {
                if (argGrid is CircuitBlockArgGrid)
                {
                    var circuitBlockArgGrid = argGrid as CircuitBlockArgGrid;
                    retRow += circuitBlockArgGrid.Dimension.RowSize;

                    if (circuitBlockArgGrid.Label.Equals(label))
                    {
                        break;
                    }
                }
                if (argGrid is VariableArgGrid)
                {
                    var variableArgGrid = argGrid as VariableArgGrid;
                    retRow++;

                    if (variableArgGrid.Label.Equals(label))
                    {
                        break;
                    }
                }
            }

            return new GridPos(1, retRow);
        }

        /// <summary>
        /// Looks up the AND-circuit child for the label on the requested side of the composite
        /// node.
        /// </summary>
        private AndCircuitCompositeNode GetChildNode(PouCompositeNode pouCompositeNode, Label label, bool isInArgs = false)
        {
            if (isInArgs)
            {
                return pouCompositeNode.GetInChild(label, "Project", 0u);
            }
            else
            {
                return pouCompositeNode.GetOutChild(label, "Project", 0u);
            }
        }

        /// <summary>
        /// Returns null when the argument stored for the label is not a PouVariableArg.
        /// </summary>
        private PouVariableArg GetChildArgs(PouCompositeNode pouCompositeNode, Label label, bool isInArgs = false)
        {
            if (isInArgs)
            {
                return pouCompositeNode.PouComposite.InArgs[label] as PouVariableArg;
            }
            else
            {
                return pouCompositeNode.PouComposite.OutArgs[label] as PouVariableArg;
            }
        }


        /// <summary>
        /// Reference comparer for collections
        /// </summary>
        private class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            /// <summary>
            /// Both parameters are typed object, so == compares references and never calls an
            /// overridden Equals.
            /// </summary>
            public bool Equals(object o1, object o2)
            {
                if (o1 == o2)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Hashes with the object's own GetHashCode.
            /// </summary>
            public int GetHashCode(object o1)
            {
                return o1.GetHashCode();
            }
        }

        /// <summary>
        /// Adds relations to the caller's dictionary and never clears it, so existing lists are
        /// extended and repeated calls repeat entries. Function and function-block composites
        /// return true with nothing added, and other non-circuit grids return false. Translate runs
        /// here too, so LadderTreeNodeCache is replaced.
        /// </summary>
        public bool CreateGridposRelations(LadderBlockGrid blockGrid, ref Dictionary<GridPos, List<GridPos>> gridPosDictionary)
        {
            List<GridPos> treeInfoList = new List<GridPos>();
            Dictionary<GridPos, List<GridPos>> relationDictionary = new Dictionary<GridPos, List<GridPos>>();
            Dictionary<GridPos, List<GridPos>> inCommandDictionary = new Dictionary<GridPos, List<GridPos>>();
            Dictionary<GridPos, List<GridPos>> outCommandDictionary = new Dictionary<GridPos, List<GridPos>>();

            if (blockGrid is FunctionBlockCompositeGrid || blockGrid is FunctionCompositeGrid)
            {
                return true;
            }

            var circuitBlockGrid = blockGrid as CircuitBlockGrid;

            if (circuitBlockGrid == null)
            {
                return false;
            }

            // Fills the list of positions to translate, plus three maps: coil positions with empty
            // lists, command positions with their input argument positions, and output argument
            // positions with their commands.
            AnalyzeGridPosForCircuitBlock(circuitBlockGrid, ref treeInfoList, ref relationDictionary, ref inCommandDictionary, ref outCommandDictionary);

            // The result is turned around to look up a tree path by grid position. ToDictionary
            // throws if two tree locations share one grid position.
            var treeDictionary =
                Translate(blockGrid, treeInfoList.Select(gridPos => new LadderGridLocation(gridPos)).ToList())
                        .ToDictionary(kv => kv.Value.GridPos, kv => kv.Key);

            if (treeDictionary == null)
            {
                return false;
            }

            // Walks both paths together until the current values differ and returns whether the
            // first path's depth at that point is even. For example, {0, 1} and {0, 2} first
            // differ at depth 2, giving true. {0, 1, 0} and {0, 1, 2} differ at depth 3, giving
            // false.
            Func<LadderTreeLocation, LadderTreeLocation, bool> isRelated = (LadderTreeLocation treeLoc1, LadderTreeLocation treeLoc2) =>
            {
                var treeLoc1Enum = treeLoc1.Sequence.GetEnumerator();
                var treeLoc2Enum = treeLoc2.Sequence.GetEnumerator();
                var treeLoc1Deep = 0;
                var treeLoc2Deep = 0;
                do
                {
                    if (treeLoc1Enum.MoveNext())
                    {
                        treeLoc1Deep++;
                    }
                    if (treeLoc2Enum.MoveNext())
                    {
                        treeLoc2Deep++;
                    }
                }
                while (treeLoc1Enum.Current == treeLoc2Enum.Current);
                return treeLoc1Deep % 2 == 0;
            };

            // 横方向の関連（contacts）
            foreach (var gridPos in relationDictionary.Keys)
            {
                if (!gridPosDictionary.ContainsKey(gridPos))
                {
                    gridPosDictionary.Add(gridPos, new List<GridPos>());
                }

                // Each coil is related to every other translated position whose path passes
                // isRelated against the coil's own path.
                gridPosDictionary[gridPos].AddRange(
                    treeDictionary
                        .Where(kv => (kv.Key != gridPos) && isRelated(kv.Value, treeDictionary[gridPos]))
                        .Select(kv => kv.Key)
                );
            }

            // INポートへの関連（左端から）
            foreach (var gridPosPair in inCommandDictionary)
            {
                if (!gridPosDictionary.ContainsKey(gridPosPair.Key))
                {
                    gridPosDictionary.Add(gridPosPair.Key, new List<GridPos>());
                }

                // Each command is related to its input argument cells.
                gridPosDictionary[gridPosPair.Key].AddRange(gridPosPair.Value);
            }

            // OUTポートへの関連（右端へ）
            foreach (var gridPosPair in outCommandDictionary)
            {
                if (!gridPosDictionary.ContainsKey(gridPosPair.Key))
                {
                    gridPosDictionary.Add(gridPosPair.Key, new List<GridPos>());
                }

                // Each output argument cell is related to the command that writes it.
                gridPosDictionary[gridPosPair.Key].AddRange(gridPosPair.Value);
            }

            return true;
        }

        private void AnalyzeGridPosForCircuitBlock(CircuitBlockGrid circuitBlockGrid, ref List<GridPos> treeInfoList, ref Dictionary<GridPos, List<GridPos>> relationDictionary, ref Dictionary<GridPos, List<GridPos>> inCommandDictionary, ref Dictionary<GridPos, List<GridPos>> outCommandDictionary)
        {
            // Walks the block row by row, left to right; the inner loop variable is also advanced
            // by the argument handling below.
            for (int row = 0; row < circuitBlockGrid.Dimension.RowSize; ++row)
            {
                for (int col = 0; col < circuitBlockGrid.Dimension.ColSize; ++col)
                {
                    // GridPos takes the column first and the row second.
                    var gPos = new GridPos(col, row);
                    var cell = circuitBlockGrid.GetCell(gPos, false);

                    if (cell is CommandCell)
                    {
                        var commandCell = cell as CommandCell;

                        // Commands without arguments take no part in the relations and are not
                        // translated.
                        if (commandCell.ArgumentCount == 0)
                        {
                            continue;
                        }

                        treeInfoList.Add(gPos);

                        // A coil command gets an empty entry so that it becomes a key for the coil
                        // relations.
                        if (commandCell.Element.Operator is CircuitElementCoilOperatorArg)
                        {
                            // コイルは右に何も存在しなくなる
                            relationDictionary.Add(gPos, new List<GridPos>());
                        }

                        // The operator is looked up from the converted command name and the
                        // argument count. When none is found, the argument cells are not examined
                        // here.
                        var operatorArg = Mnemonic.MnemonicToOperator(UserStringToCircuitElementTranslator.ConvCommandName(commandCell.CommandName), commandCell.ArgumentCount);

                        if (operatorArg == null)
                        {
                            continue;
                        }

                        for (int index = 1; index <= commandCell.ArgumentCount; index++)
                        {
                            // Advancing col here makes the outer loop continue after the last
                            // argument cell. For example, a command at column 2 with two arguments
                            // reads columns 3 and 4, and the outer loop resumes at column 5.
                            col++;
                            GridPos argPos = new GridPos(col, row);
                            var argCell = circuitBlockGrid.GetCell(argPos, false) as ArgumentCell;

                            // DIの場合は飛番しているかどうかを判定する必要もない
                            var variableDevice = argCell != null ? argCell.Variable as AbstractDevice : null;
                            // DI-device arguments get no relation, but the column still moves past
                            // them.
                            if (variableDevice != null && DeviceSymbol.DI == variableDevice.Symbol)
                            {
                                continue;
                            }

                            // The argument's type is looked up in the operator's specs by the
                            // cell's offset. A D-type argument is recorded as an output, with its
                            // own position as the key.
                            if (argCell != null && MilArgType.D == operatorArg.ArgSpecs[argCell.Offset].ArgType)
                            {
                                // OUT
                                if (!outCommandDictionary.ContainsKey(argPos))
                                {
                                    outCommandDictionary.Add(argPos, new List<GridPos>());
                                }

                                outCommandDictionary[argPos].Add(gPos);
                                continue;
                            }
                            else
                            {
                                // IN
                                if (!inCommandDictionary.ContainsKey(gPos))
                                {
                                    inCommandDictionary.Add(gPos, new List<GridPos>());
                                }

                                inCommandDictionary[gPos].Add(argPos);
                            }
                        }

                        continue;
                    }

                    if (cell is SingleCellElementCell)
                    {
                        var singleElementCell = cell as SingleCellElementCell;

                        // DI等はSkip
                        var circuitElementVariableArg = singleElementCell.Element.Args[0] as CircuitElementVariableArg;
                        if (circuitElementVariableArg != null)
                        {
                            var variableDevice = circuitElementVariableArg.Variable as AbstractDevice;
                            if (variableDevice != null && DeviceSymbol.DI == variableDevice.Symbol)
                            {
                                continue;
                            }
                        }

                        // add to treelist
                        treeInfoList.Add(gPos);

                        // コイルに位置情報割当
                        if (singleElementCell.Element.IsCoil)
                        {
                            // コイルは右に何も存在しなくなる
                            relationDictionary.Add(gPos, new List<GridPos>());
                        }

                        continue;
                    }
                }
            }
        }
    }
}
