/*
 * Converts one ladder block grid into a ladder tree node. Translate runs the checker's pre-check,
 * then TranslateCore, then the post-check, and TranslateCore picks a builder by the grid's runtime
 * type. Statement, NOP and END blocks each become a single node. Function and function block grids
 * copy their argument kinds and pointer, then translate each argument's sub-circuit. Circuit grids
 * and circuit-block arguments go through Translate(FlatGrid, ...), which builds a Graph of
 * elements between nodes and reduces it by repeated series (And) and parallel (Or) merges until
 * one element spans the left bus to the right bus; a temporary "_row" property rides on merged
 * nodes so pointer cells can later be matched to branch rows, and BlockId must be set by Translate
 * or TranslateCore before that overload runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    public class GridToTreeTranslator
    {
        /// <summary>
        /// Supplies the body id used as the POU id of every location, plus the function and
        /// function block definitions, the label database, cached label info and the translator
        /// context used by the builders below.
        /// </summary>
        private PlatformAdapter PlatformAdapter { get; set; }
        /// <summary>
        /// Runs the pre-check before translation and the post-check on the finished tree, and
        /// through OnTranslationChecker the checks made during translation; all of them record into
        /// the same result set.
        /// </summary>
        public GridToTreeTranslatorChecker Checker = new GridToTreeTranslatorChecker();
        /// <summary>
        /// Property key holding a branch's source grid row as a decimal string while the graph is
        /// merged; TranslateCircuitBlock parses it to find that row's pointer cell, and the
        /// argument translators strip it from sub-circuits.
        /// </summary>
        private const String RowPropertyKey = "_row";
        /// <summary>
        /// Id of the block being translated, set by Translate and TranslateCore and read by the
        /// Graph constructor, TranslatePointer and the pointer checks, so a direct call of the
        /// FlatGrid overload uses whichever block was set last.
        /// </summary>
        private Id BlockId { get; set; }

        public GridToTreeTranslator(
            PlatformAdapter pad)
        {
            PlatformAdapter = pad;
        }

        /// <summary>
        /// Translate a ladder block grid into its tree: the pre-checks on the grid, the
        /// translation, then the checks on the tree; null when either the checks or the
        /// translation recorded an error (in results, made here when none is given). blockItem and
        /// bMelsapl name the stored block and the caller's conversion; the grid alone decides the
        /// tree.
        /// </summary>
        public LadderTreeNode Translate(
            LadderBlockGrid g, IEditableResultSet results = null, LadderBlock blockItem = null, bool bMelsapl = false)
        {
            // A fresh result set lets callers skip diagnostics; errors are still counted in it to
            // decide whether null is returned.
            if (results == null)
            {
                results = new ResultSet();
            }
            // Set first so every location built for this block, including those made through
            // TranslateCore, carries its id.
            BlockId = g.Id;
            // END grids bypass both the pre-check and the post-check and always yield the same
            // fixed node.
            if (g is EndBlockGrid)
            {
                // The END row is a block of the END coil alone, as the tree-to-grid translator
                // reads an END row back.
                var end = new CircuitBlockNode { CircuitBlock = { Id = g.Id } };
                end.SourceLocation = new AbsoluteLadderLocation(new PouLocation(new PouId(PlatformAdapter.BodyId)), new BlockLocation(g.Id), new LadderGridLocation(new GridPos(0, 0)));
                end.Children.Add(new LadderTreeElementNode(new CircuitElement(new CircuitElementCoilOperatorArg("END", Mileria.GXW3.Domain.Managed.Mil.MilCondType.Always))) { SourceLocation = end.SourceLocation });
                return end;
            }
            // Only errors added from here on count: with 3 errors already in results, a pre-check
            // that records one more makes the count 4 > 3 and null is returned, while the 3
            // earlier errors alone never cause null.
            int errors = results.ErrorCount;
            try
            {
                // Translation is skipped when the pre-check adds errors, so TranslateCore only
                // sees grids that passed it.
                Checker.PreCheck(g, PlatformAdapter, results);
                if (results.ErrorCount > errors)
                {
                    return null;
                }
                LadderTreeNode ret = TranslateCore(g, results);
                // TranslateCore can return a tree while still recording errors, for example from
                // the coil or pointer checks, so both the null result and the count are tested.
                if (ret == null || results.ErrorCount > errors)
                {
                    return null;
                }
                // The post-check works on the finished tree; a new error here discards the tree
                // even though translation itself succeeded.
                Checker.PostCheck(ret, results);
                return results.ErrorCount > errors ? null : ret;
            }
            catch (CheckerFatalErrorException)
            {
                // A fatal checker error aborts at whatever stage raised it and is reported the
                // same way as a recorded error, by returning null.
                return null;
            }
        }

        public LadderTreeNode TranslateCore(
            LadderBlockGrid g, IEditableResultSet results)
        {
            // Set again because TranslateCore is public and can be called without going through
            // Translate.
            BlockId = g.Id;
            // The type tests run in order and the first match decides the builder.
            if (g is StatementGrid)
            {
                return TranslateStatement(g as StatementGrid, results);
            }
            else if (g is CircuitBlockGrid)
            {
                return TranslateCircuitBlock(g as CircuitBlockGrid, results);
            }
            else if (g is FunctionBlockCompositeGrid)
            {
                return TranslateFunctionBlock(g as FunctionBlockCompositeGrid, results);
            }
            else if (g is FunctionCompositeGrid)
            {
                return TranslateFunction(g as FunctionCompositeGrid, results);
            }
            else if (g is NopBlockGrid)
            {
                return TranslateNopBlock(g as NopBlockGrid, results);
            }

            // Any other grid kind is recorded as not acceptable at the block's top-left cell and
            // produces no tree.
            results.RecordError(LadderFrontEndErrorCode.NotAcceptable,
                        new BlockLocation(g.Id),
                        true, false,
                        new AbsoluteLadderLocation(
                            new PouLocation(new PouId(PlatformAdapter.BodyId)),
                            new BlockLocation(g.Id),
                            new LadderGridLocation(new GridPos(0, 0))),
                        null);
            return null;
        }

        private NopNode TranslateNopBlock(NopBlockGrid g, IEditableResultSet results)
        {
            // The explicit cast throws InvalidCastException when the cell holds a Nop of any type
            // other than FixedNumberNop.
            var ret = new NopNode((FixedNumberNop)g.Cell.Nop);

            // Whole-block nodes such as NOP and statement blocks take grid position (0, 0) as
            // their location.
            ret.SourceLocation = new AbsoluteLadderLocation(
                new PouLocation(new PouId(PlatformAdapter.BodyId)),
                new BlockLocation(g.Id),
                new LadderGridLocation(new GridPos(0, 0)));

            return ret;
        }
        
        private StatementNode TranslateStatement(
            StatementGrid g, IEditableResultSet results)
        {
            // The statement is passed through as it is; no grid cells are read.
            var ret = new StatementNode(g.Statement);

            ret.SourceLocation = new AbsoluteLadderLocation(
                new PouLocation(new PouId(PlatformAdapter.BodyId)),
                new BlockLocation(g.Id),
                new LadderGridLocation(new GridPos(0, 0)));

            return ret;
        }

        private FunctionBlockCompositeNode TranslateFunctionBlock(
            FunctionBlockCompositeGrid g, IEditableResultSet results)
        {
            // The definition is looked up by the POU id of the grid's block definition, and a new
            // FunctionBlock is built from it instead of reusing the grid's instance.
            var fbd = this.PlatformAdapter.FunctionBlockDatabase.GetDef(g.FunctionBlock.FunctionBlockDef.PouId);
            // A Label instance is accepted in any project, an ArrayMember instance only when
            // IsM2GProject is true; for any other instance fb is still null when the composite
            // node is built.
            FunctionBlock fb = null;
            // 2018.09.28 modify 新仕様対応 Start
            if (g.FunctionBlock.Instance is Label)
            {
                fb = new FunctionBlock(fbd, g.FunctionBlock.Instance as Label);
            }
            else if (PlatformAdapter.IsM2GProject() && g.FunctionBlock.Instance is ArrayMember)
            {
                fb = new FunctionBlock(fbd, g.FunctionBlock.Instance as ArrayMember);
            }
            // 2018.09.28 modify 新仕様対応 End

            var ret = new FunctionBlockCompositeNode(
                g.Id,
                new FunctionBlockNode(fb),
                PlatformAdapter.LabelDatabase);

            // Each argument keeps the kind chosen in the grid: circuit-block and variable
            // arguments are switched on the new composite by their label, and values of any other
            // type leave that argument as the composite made it.
            foreach (var instarg in g.FunctionBlockComposite.InArgs)
            {
                if (instarg.Value is PouCircuitBlockArg)
                {
                    ret.FunctionBlockComposite.ChangeInArgToCircuitBlock(instarg.Key as Label);
                }
                else if (instarg.Value is PouVariableArg)
                {
                    ret.FunctionBlockComposite.ChangeInArgToVariable(instarg.Key as Label);
                }
            }
            foreach (var instarg in g.FunctionBlockComposite.OutArgs)
            {
                if (instarg.Value is PouCircuitBlockArg)
                {
                    ret.FunctionBlockComposite.ChangeOutArgToCircuitBlock(instarg.Key as Label);
                }
                else if (instarg.Value is PouVariableArg)
                {
                    ret.FunctionBlockComposite.ChangeOutArgToVariable(instarg.Key as Label);
                }
            }

            // The location points at the instance-name column of the top row, so errors about the
            // block point at its name.
            ret.SourceLocation = new AbsoluteLadderLocation(
                new PouLocation(new PouId(PlatformAdapter.BodyId)),
                new BlockLocation(g.Id),
                new LadderGridLocation(new GridPos(g.Geometry.InstanceNameCol, 0)));
            ret.Pointer = g.Pointer;

            // 2018.11.07 add 新仕様対応 Start
            if (ret.Pointer != null && ret.Pointer.Variable != null)
            {
                // The pointer's variable is turned into its id string and stored under
                // "__pointer", the same key TranslatePointer uses for circuit blocks.
                var estVisitor = new VariableToIdStringTranslator(PlatformAdapter.TranslatorContext);
                string pointerString = estVisitor.Translate(ret.Pointer.Variable);
                ret.Properties["__pointer"] = pointerString;
            }
            // 2018.11.07 add 新仕様対応 End

            TranslateInGrids(ret, g, results);
            // Outputs follow inputs; each pass stops at its first argument whose label is
            // undefined, leaving any later arguments untranslated.
            TranslateOutGrids(ret, g, results);

            return ret;
        }

        private FunctionCompositeNode TranslateFunction(
            FunctionCompositeGrid g, IEditableResultSet results)
        {
            // The function definition is resolved by data name within the platform's root name,
            // whereas function blocks are found by POU id.
            var fd = this.PlatformAdapter.FunctionDatabase.GetDef(g.Function.PouDef.DataName, this.PlatformAdapter.m_szRootName);
            var f = new Function(fd);
            // Copied before f is handed to FunctionComposite and FunctionNode, so both are built
            // from a function carrying the grid's count of extendable inputs.
            f.ExtendableInArgCount = g.Function.ExtendableInArgCount;

            var fc = new FunctionComposite(
                g.Id,
                f,
                PlatformAdapter.LabelDatabase);

            // Same argument-kind copy as for function blocks, but applied to fc before it is
            // wrapped in the node.
            foreach (var instarg in g.FunctionComposite.InArgs)
            {
                if (instarg.Value is PouCircuitBlockArg)
                {
                    fc.ChangeInArgToCircuitBlock(instarg.Key as Label);
                }
                else if (instarg.Value is PouVariableArg)
                {
                    fc.ChangeInArgToVariable(instarg.Key as Label);
                }
            }
            foreach (var instarg in g.FunctionComposite.OutArgs)
            {
                if (instarg.Value is PouCircuitBlockArg)
                {
                    fc.ChangeOutArgToCircuitBlock(instarg.Key as Label);
                }
                else if (instarg.Value is PouVariableArg)
                {
                    fc.ChangeOutArgToVariable(instarg.Key as Label);
                }
            }

            // The function node is built from f, so it carries the ExtendableInArgCount set above.
            var fcs = new FunctionCompositeNode(g.Id, new FunctionNode(f), fc);

            // As for function blocks, errors about the function point at its instance-name column
            // on the top row.
            fcs.SourceLocation =  new AbsoluteLadderLocation(
                new PouLocation(new PouId(PlatformAdapter.BodyId)),
                new BlockLocation(g.Id),
                new LadderGridLocation(new GridPos(g.Geometry.InstanceNameCol, 0)));

            fcs.Pointer = g.Pointer;

            // 2018.11.07 add 新仕様対応 Start
            if (fcs.Pointer != null && fcs.Pointer.Variable != null)
            {
                // The pointer id string goes under "__pointer", matching the function block and
                // circuit block builders.
                var estVisitor = new VariableToIdStringTranslator(PlatformAdapter.TranslatorContext);
                string pointerString = estVisitor.Translate(fcs.Pointer.Variable);
                fcs.Properties["__pointer"] = pointerString;
            }
            // 2018.11.07 add 新仕様対応 End

            TranslateInGrids(fcs, g, results);
            TranslateOutGrids(fcs, g, results);

            return fcs;
        }

        private LadderTreeCompositeNode TranslateCircuitBlock(
            CircuitBlockGrid g, IEditableResultSet results)
        {
            // The whole flat grid is reduced with a zero offset, so element positions are the
            // grid's own.
            var ret = Translate(g.FlatGrid, new GridPos(0, 0), results);
            if (ret == null)
            {
                // A null tree means GraphToTree has already recorded the reason.
                return null;
            }
            // The block's location is column 1, row 0; TranslatePointer overwrites it with the
            // pointer column when the root itself gets a pointer.
            ret.SourceLocation = new AbsoluteLadderLocation(
                new PouLocation(new PouId(PlatformAdapter.BodyId)),
                new BlockLocation(g.Id),
                new LadderGridLocation(new GridPos(1, 0)));

            // 複数の出力がコイルのままで
            // 変更されていないかのチェック
            foreach (var c in g.FlatGrid.Cells.Where(c => (c.Value is SingleCellElementCell)))
            {
                // Every coil cell is checked as an output variable; label info is fetched only for
                // defined labels (null otherwise), and the reported position is the grid's last
                // column at the coil's row, not the cell's own column.
                if ((c.Value as SingleCellElementCell).Element.IsCoil)
                {
                    Variable v = (c.Value as SingleCellElementCell).Variable;
                    LabelInfo lbi = null;
                    if (v is DefinedLabel)
                    {
                        lbi = PlatformAdapter.GetCachedLabelInfo(v as Label);
                    }
                    Checker.OnTranslationChecker.CheckOutVariable(ret,
                        v,
                        lbi,
                        new GridPos(g.Dimension.ColSize - 1, c.Key.Row),
                        results);
                }
            }

            // A block with no elements can still hold a pointer, which is looked for on row 0.
            if (ret.Children.Count == 0)
            {
                TranslatePointer(ret, g, 0);
            }
            else if (ret is OrCircuitCompositeNode)
            {
                // For an Or root, each branch tagged with a row gets the pointer cell of that row,
                // and the rows found are checked against the pointer grid; branches tagged "0" and
                // "2" give the list [0, 2].
                var x = ret as OrCircuitCompositeNode;
                var ll = new List<int>();
                foreach (var i in x.Children)
                {
                    if (i.Properties.ContainsKey(RowPropertyKey))
                    {
                        int sr;
                        if (Int32.TryParse(i.Properties[RowPropertyKey], out sr))
                        {
                            ll.Add(sr);
                            TranslatePointer(i as LadderTreeCompositeNode, g, sr);
                        }
                        // The tag is removed even when it fails to parse, so no branch leaves this
                        // loop still carrying it.
                        i.Properties.Remove(RowPropertyKey);
                    }
                }
                Checker.OnTranslationChecker.CheckPointer(ll,
                    g.PointerGrid,
                    new PouLocation(new PouId(PlatformAdapter.BodyId)),
                    new BlockLocation(BlockId),
                    results);
            }
            else
            {
                int sr;
                var sr2 = new List<int>();
                // Otherwise the root's own tag, as set by AndMerge or by the single-leaf wrap in
                // GraphToTree, names the only pointer row.
                if (Int32.TryParse(ret.Properties[RowPropertyKey], out sr))
                {
                    sr2.Add(sr);
                    TranslatePointer(ret, g, sr);
                }
                ret.Properties.Remove(RowPropertyKey);
                Checker.OnTranslationChecker.CheckPointer(sr2,
                    g.PointerGrid,
                    new PouLocation(new PouId(PlatformAdapter.BodyId)),
                    new BlockLocation(BlockId),
                    results);
            }

            return ret;
        }

        private void TranslatePointer(LadderTreeCompositeNode cs, CircuitBlockGrid g, int row)
        {
            // Pointers sit in column 0 of the separate pointer grid, one per branch row; a missing
            // or non-pointer cell leaves the node untouched.
            var cell = g.PointerGrid.GetCell(new GridPos(0, row));
            if (cell != null
                && cell is PointerCell)
            {
                var cell2 = cell as PointerCell;
                (cs).SourceLocation = new AbsoluteLadderLocation(
                    new PouLocation(new PouId(PlatformAdapter.BodyId)),
                    new BlockLocation(BlockId),
                    new LadderGridLocation(new GridPos(0, row)));
                // The pointer's variable becomes an id string under "__pointer", as in the
                // function and function block builders.
                var estVisitor = new VariableToIdStringTranslator(PlatformAdapter.TranslatorContext);
                string pointerString = estVisitor.Translate(cell2.Pointer.Variable);
                // Besides the id string, the pointer itself is set on the node's CircuitBlock
                // through an as-cast, so cs is expected to be a CircuitBlockNode.
                cs.Properties["__pointer"] = pointerString;
                (cs as CircuitBlockNode).CircuitBlock.Pointer = cell2.Pointer;
                // The PI statement's text and converted storage type are copied only when the
                // pointer has one.
                if(cell2.Pointer.PIStatement != null)
                {
                    cs.Properties["piStatementText"] = cell2.Pointer.PIStatement.Text;
                    cs.Properties["piStatementStorageType"] = CircuitPropertyDef.FromCommentStorageType(cell2.Pointer.PIStatement.StorageType);
                }
            }
        }

        public LadderTreeCompositeNode Translate(
            FlatGrid g, GridPos diff, IEditableResultSet results)
        {
            // diff offsets the flat grid's cells so element locations match their place in the
            // enclosing grid; output-argument circuits, for example, pass (OutNameCol - 1, row).
            var graph = new Graph(g, new PouId(PlatformAdapter.BodyId), this.BlockId, diff);
            graph.EliminateRedundancy();

            var ret = GraphToTree(graph, diff, results);
            if (ret == null)
            {
                return null;
            }
            // Normalize runs only on a successful reduction.
            ret.Normalize();
            return ret;
        }

        private LadderTreeCompositeNode GraphToTree(
            Graph graph, GridPos diff, IEditableResultSet results)
        {
            // The merges below remove elements from this list and add the merged one in place,
            // then return the same list.
            var graphList = graph.Elements;
            if (graphList.Count == 0)
            {
                // No elements gives an empty circuit block, which TranslateCircuitBlock handles as
                // a block whose only possible content is a row-0 pointer.
                return new CircuitBlockNode();
            }
            int size = graphList.Count;

            // Each pass tries one series merge first and a parallel merge only when none exists; a
            // series merge cuts the count by one, a parallel merge by the branch count minus one.
            while (graphList.Count > 1)
            {

                var op = GetAndPair(graphList);
                if (op != null)
                {
                    graphList = AndMerge(graphList, op);
                }
                else
                {
                    var i = GetOrPair(graphList);
                    if (i != null)
                    {
                        // When these parallel branches are all that is left, each is tagged with
                        // its row so the final circuit can be split into per-row blocks.
                        if (i.Intersect.Count() == graphList.Count)
                        {
                            foreach (var j in i.Intersect)
                            {
                                j.LadderTreeNode.Properties[RowPropertyKey] = Convert.ToString(j.Row);   // 2013.11.06 add 2013.11.08 modified for Bug #326532(KDDEV13-10127)
                            }
                        }
                        graphList = OrMerge(graphList, i);
                    }
                }
                // A pass that merged nothing means the circuit cannot be reduced; the error goes
                // to the element with the smallest left column, so left columns 3, 1 and 5 report
                // the second element.
                if (graphList.Count == size)
                {
                    int minCol = 0;
                    int minXpos = graphList[0].Right.Col;
                    for (int cnt = 0; cnt < graphList.Count; cnt++) 
                    {
                        if (minXpos > graphList[cnt].Left.Col) 
                        {
                            minCol = cnt;
                            minXpos = graphList[cnt].Left.Col;
                        }
                    }                    
                    Checker.OnTranslationChecker.RecordNotAcceptable(
						(graphList[minCol].LadderTreeNode as LadderFrontEndTreeNode).SourceLocation, results);
                    return null;
                }
                size = graphList.Count;
            }

            // One element remains, and it must span from the left bus to the right bus, or part of
            // the circuit is not connected to a bus.
            var ele = graphList.First();
            if (ele.Left.Col != graph.LeftBusCol)
            {
                // The error is reported at the leftmost leaf, reached by following first children
                // down the tree.
                var i0 = ele.LadderTreeNode;
                while (i0 is LadderTreeCompositeNode)
                {
                    i0 = (i0 as LadderTreeCompositeNode).Children.First();
                }
                Checker.OnTranslationChecker.RecordNotAcceptable(
					(i0 as LadderFrontEndTreeNode).SourceLocation, results);
                return null;
            }
            if (ele.Right.Col != graph.RightBusCol)
            {
                // The error is reported at the right end: the last child through And nodes, the
                // first branch through Or nodes.
                var i0 = ele.LadderTreeNode;
                while (i0 is LadderTreeCompositeNode)
                {
                    if (i0 is AndCircuitCompositeNode)
                    {
                        i0 = (i0 as LadderTreeCompositeNode).Children.Last();
                    }
                    else if (i0 is OrCircuitCompositeNode)
                    {
                        i0 = (i0 as LadderTreeCompositeNode).Children.First();
                    }
                }
                Checker.OnTranslationChecker.RecordNotAcceptable(
					(i0 as LadderFrontEndTreeNode).SourceLocation, results);
                return null;
            }
            // A single leaf element is wrapped in a circuit block tagged row "0" so callers always
            // receive a composite node.
            var ele0 = ele.LadderTreeNode;
            if (ele0 is LadderTreeLeafNode)
            {
                var ret = new CircuitBlockNode();
                ret.Children.Add(ele0);
                ret.Properties[RowPropertyKey] = "0";
                return ret;
            }
            return ele0 as LadderTreeCompositeNode;
        }

        /// <summary>
        /// Maps every node to the elements touching it: an element from node a to node b goes into
        /// a's Right set and b's Left set, so Left holds the elements ending at a node and Right
        /// those starting there.
        /// </summary>
        private Dictionary<GraphNode, GraphElementSetPair> GetNodeToElement(List<GraphElement> es)
        {
            var n2es = new Dictionary<GraphNode, GraphElementSetPair>();
            foreach (var e in es)
            {
                if (!n2es.ContainsKey(e.Left))
                {
                    n2es.Add(e.Left, new GraphElementSetPair());
                }
                (n2es[e.Left].Right).Add(e);
                if (!n2es.ContainsKey(e.Right))
                {
                    n2es.Add(e.Right, new GraphElementSetPair());
                }
                (n2es[e.Right].Left).Add(e);
            }
            return n2es;
        }

        /// <summary>
        /// A series pair exists at a node with exactly one element ending there and exactly one
        /// starting there; the first such node found yields that left and right element.
        /// </summary>
        private AndCluster GetAndPair(List<GraphElement> es)
        {
            var n2es = GetNodeToElement(es);

            foreach (var n in n2es.Keys)
            {
                var espair = n2es[n];
                if (espair.Left.Count == 1 && espair.Right.Count == 1)
                {
                    return new AndCluster(espair.Left.First(), espair.Right.First());
                }
            }
            return null;
        }

        private List<GraphElement> AndMerge(List<GraphElement> es, AndCluster ap)
        {
            var n = new AndCircuitCompositeNode();
            // When only these two elements remain, the merge produces the final element, so it
            // becomes a CircuitBlockNode tagged with the cluster's row instead of a plain And
            // node.
            if (es.Count == 2)
            {
                n = new CircuitBlockNode();
                n.Properties[RowPropertyKey] = Convert.ToString(ap.Row);
            }
            // KDDEV13-10122
            // CircuitBlockはOrを１つも含まないので、
            // 上部の分の置き換え無しでよいが、
            // やっておいて損はないはず。
            n.InsertChildBefore(ap.Left.LadderTreeNode, null);
            n.InsertChildBefore(ap.Right.LadderTreeNode, null);
            // The merged node takes the left element's location and spans from the left element's
            // left node to the right element's right node, at the smaller of the two rows.
            n.SourceLocation = (ap.Left.LadderTreeNode as LadderFrontEndTreeNode).SourceLocation;
            var n2 = new GraphElement(n, ap.Left.Left, ap.Right.Right, Math.Min(ap.Left.Row, ap.Right.Row));
            es.Remove(ap.Left);
            es.Remove(ap.Right);
            es.Add(n2);
            return es;
        }

        /// <summary>
        /// Tries every ordered pair of distinct nodes; the elements running from n0 to n1 form a
        /// parallel group when they are all the elements leaving n0, or all those entering n1, and
        /// there are at least two of them.
        /// </summary>
        private OrCluster GetOrPair(List<GraphElement> es)
        {
            var n2es = GetNodeToElement(es);

            foreach (var n0 in n2es.Keys)
            {
                foreach (var n1 in n2es.Keys)
                {
                    if (n0.Equals(n1))
                    {
                        continue;
                    }
                    var l0 = n2es[n0].Right;
                    var l1 = n2es[n1].Left;
                    var i1 = l0.Intersect(l1);
                    if (IsSame(l0, i1) || IsSame(l1, i1))
                    {
                        return new OrCluster(n0, n1, i1);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when i1 has as many elements as l0, more than one, and each of them is in l0.
        /// </summary>
        private bool IsSame(List<GraphElement> l0, IEnumerable<GraphElement> i1)
        {
            if (l0.Count() != i1.Count())
            {
                return false;
            }
            // KDDEV13-10104
            // 右母線のみではOrは成立しない。
            // 左母線との接続がないと回路が
            // つながってないので、傀儡を作成して
            // 複数出力がまとまらないままになる。
            if (l0.Count() <= 1 || i1.Count() <= 1)
            {
                return false;
            }
            foreach (var i in i1)
            {
                if (!l0.Contains(i))
                {
                    return false;
                }
            }
            return true;
        }

        private List<GraphElement> OrMerge(List<GraphElement> es, OrCluster op)
        {
            // A group covering the whole remaining list closes the circuit, so a Circuit node is
            // built whose branches are each wrapped in their own circuit block tagged with the
            // branch row.
            var isAllOr = (op.Intersect.Count() == es.Count);
            var n = (isAllOr ? new Circuit() : new OrCircuitCompositeNode() as LadderTreeCompositeNode);
            int minRow = int.MaxValue;
            var l = new List<GraphElement>(op.Intersect);
            var rc = new RowComparer();
            // Branches are sorted by row so children are added top to bottom, and the new node
            // takes the location of the topmost branch.
            l.Sort(rc);
            var lfcn0 = l[0].LadderTreeNode as LadderFrontEndTreeNode;
            n.SourceLocation = lfcn0.SourceLocation;

            foreach (var i0 in l)
            {
                if (isAllOr)
                {
                    // A composite branch is unwrapped: its children move into the new block, and
                    // the branch node itself, with any row tag it had, is dropped.
                    if (i0.LadderTreeNode is LadderTreeCompositeNode)
                    {
                        var cb = new CircuitBlockNode();
                        cb.Children.AddRange((i0.LadderTreeNode as LadderTreeCompositeNode).Children);
                        cb.Properties[RowPropertyKey] = Convert.ToString(i0.Row);
                        n.InsertChildBefore(cb, null);
                    }
                    else
                    {
                        var cb = new CircuitBlockNode();
                        // A leaf branch loses any row tag it had, so the tag lives only on its
                        // wrapping block.
                        i0.LadderTreeNode.Properties.Remove(RowPropertyKey);
                        cb.Children.Add(i0.LadderTreeNode);
                        cb.Properties[RowPropertyKey] = Convert.ToString(i0.Row);
                        n.InsertChildBefore(cb, null);
                    }
                }
                else
                {
                    // In an inner Or merge the branches are added unchanged.
                    n.InsertChildBefore(i0.LadderTreeNode, null);
                }
                minRow = Math.Min(i0.Row, minRow);
            }

            // The merged element spans from op.Left to op.Right at the smallest branch row.
            var n2 = new GraphElement(n, op.Left, op.Right, minRow);
            foreach (var i in op.Intersect)
            {
                es.Remove(i);
            }
            es.Add(n2);
            return es;
        }

        private class RowComparer : IComparer<GraphElement>
        {
            public int Compare(GraphElement x, GraphElement y)
            {
                // Orders elements by ascending row; rows 4 and 1 compare as 3, putting row 1
                // first.
                return x.Row - y.Row;
            }
        }

        private void TranslateInGrids(
            PouCompositeNode poucs, PouCompositeGrid poug, IEditableResultSet results)
        {
            // Argument rows count from 1, one per argument, and multi-row circuit arguments push
            // later arguments down by their extra rows.
            int row = 0;
            foreach (var i in poug.InGrids)
            {
                row++;
                if (i.Label is UndefinedLabel)
                {
                    return;
                }
                // Each argument is checked at the input-name column of its row before its value is
                // translated.
                var lbi = PlatformAdapter.GetCachedLabelInfo(i.Label as Label);
                Checker.OnTranslationChecker.CheckIn(
                    poucs,
                    lbi,
                    new GridPos(poug.Geometry.InNameCol, row),
                    results);
                if (i is CircuitBlockArgGrid)
                {
                    var cba = i as CircuitBlockArgGrid;
                    // A circuit argument with at most one cell other than horizontal lines adds no
                    // child and does not advance row past its extra rows.
                    var p = new GridPos(0, row);
                    // KDDEV13-10123
                    // 複数セルを持たない場合つまり、1セルのみの場合は
                    // 傀儡を作成しない。
                    if (cba.FlatGrid.Cells.Where(
                            c => !(c.Value is HLineCell)).Count() > 1)
                    {
                        // The sub-circuit is offset to the argument's row; whether or not it
                        // translates, row then skips the argument's extra rows, so a 3-row
                        // argument at row 1 puts the next argument at row 4.
                        var lt = Translate(cba.FlatGrid, p, results);
                        if (lt != null)
                        {
                            lt.Properties.Remove(RowPropertyKey);
                            poucs.AddInChild(lt);
                        }
                        // 本来はgeometryのみで計算するべき
                        row += (i.Dimension.RowSize - 1);
                    }
                }
                else if (i is VariableArgGrid)
                {
                    var vag = i as VariableArgGrid;
                    if (vag.VariableCell != null && vag.VariableCell.Variable != null)
                    {
                        // A variable argument sets its holder only when both the cell and its
                        // variable are present.
                        poucs.SetInVariableHolder(i.Label as Label, vag.VariableCell.VariableHolder);
                    }
                }
            }
        }

        private void TranslateOutGrids(
            PouCompositeNode poucs, PouCompositeGrid poug, IEditableResultSet results)
        {
            // Rows are counted as for inputs, and the pass likewise stops at the first undefined
            // label.
            int row = 0;
            foreach (var i in poug.OutGrids)
            {
                row++;
                if (i.Label is UndefinedLabel)
                {
                    return;
                }
                // Each output argument is checked at the output-name column of its row.
                var lbi = PlatformAdapter.GetCachedLabelInfo(i.Label as Label);
                Checker.OnTranslationChecker.CheckOut(
                    poucs,
                    lbi,
                    new GridPos(poug.Geometry.OutNameCol, row),
                    results);
                if (i is CircuitBlockArgGrid)
                {
                    var cba = i as CircuitBlockArgGrid;
                    // Output circuits are offset to start one column left of the output-name
                    // column.
                    var p = new GridPos(poug.Geometry.OutNameCol - 1, row);
                    if (cba.FlatGrid.Cells.Where(
                            c => !(c.Value is HLineCell)).Count() > 1)
                    {
                        var lt = Translate(cba.FlatGrid, p, results);
                        if (lt != null)
                        {
                            // Each coil inside an output circuit is checked as an output variable
                            // at the last column of the output circuit area and the argument row
                            // plus the coil's row; OutNameCol 10, OutCircuitBlockColSize 4, row 2
                            // and a coil on cell row 1 give (13, 3).
                            foreach (var c in cba.FlatGrid.Cells.Where(c => (c.Value is SingleCellElementCell/*赤線の終端*/)))
                            {
                                if ((c.Value as SingleCellElementCell).Element.IsCoil)
                                {
                                    Variable v = (c.Value as SingleCellElementCell).Variable;
                                    LabelInfo clbi = null;
                                    if (v is DefinedLabel)
                                    {
                                        clbi = PlatformAdapter.GetCachedLabelInfo(v as Label);
                                    }
                                    Checker.OnTranslationChecker.CheckOutVariable(poucs,
                                        v,
                                        clbi,
                                        new GridPos(poug.Geometry.OutNameCol + poug.Geometry.OutCircuitBlockColSize - 1, row + c.Key.Row),
                                        results);
                                }
                            }
                            lt.Properties.Remove(RowPropertyKey);
                            poucs.AddOutChild(lt);
                        }
                        // 本来はgeometryのみで計算するべき
                        row += (i.Dimension.RowSize - 1);
                    }
                }
                else if (i is VariableArgGrid)
                {
                    var vag = i as VariableArgGrid;
                    if (vag.VariableCell != null && vag.VariableCell.Variable != null)
                    {
                        LabelInfo vlbi = null;
                        if (vag.VariableCell.Variable is DefinedLabel)
                        {
                            vlbi = PlatformAdapter.GetCachedLabelInfo(vag.VariableCell.Variable as Label);
                        }
                        // Variable outputs are checked at the output-value column, with label info
                        // only for defined labels, before their holder is set.
                        Checker.OnTranslationChecker.CheckOutVariable(poucs,
                            vag.VariableCell.Variable,
                            vlbi,
                            new GridPos(poug.Geometry.OutValueCol, row),
                            results);
                        poucs.SetOutVariableHolder(i.Label as Label, vag.VariableCell.VariableHolder);
                    }
                }
            }
        }
    }
}
