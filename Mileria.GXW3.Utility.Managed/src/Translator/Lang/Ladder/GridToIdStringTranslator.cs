/*
 * Serializes one ladder block grid into a single string: the bag's generated text, a colon, then
 * the generated node tree. Translate picks a branch by the grid's concrete type. Each private
 * method builds HierarchyScript object, property, list and text nodes and adds strings to the one
 * StringBag created for that call. Variables, circuit elements and ids are handed to helper
 * translators that write into the same bag. Comments go to a new CommentToIdStringTranslator each
 * time, which also receives the bag. Arguments are evaluated left to right, so the order in which
 * properties are listed fixes the order in which strings enter the bag.
 */
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;


namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// The only fields are the three helper translators set in the constructor; the bag is created
    /// inside Translate, so nothing built for one grid carries over to the next call.
    /// </summary>
    public class GridToIdStringTranslator
    {
        #region Constructor

        /// <summary>
        /// All three helpers receive the same context; the comment translator is not kept here but
        /// created per call in TranslateComment without a context.
        /// </summary>
        public GridToIdStringTranslator(TranslatorContext context)
        {
            v2is = new VariableToIdStringTranslator(context);
            id2s = new IdToStringTranslator(context);
            ce2is = new CircuitElementToIdStringTranslator(context);
        }

        #endregion Constructor

        #region Public Method

        /// <summary>
        /// Each branch builds the whole tree first, so every bag addition made while building is
        /// already in the bag when bag.Generate runs on the next line. A null grid matches none of
        /// the type tests and ends at the throw below, as does any grid type not listed.
        /// </summary>
        public string Translate(LadderBlockGrid grid)
        {
            // A fresh bag per call; every private method below receives this same instance and
            // adds to it.
            HierarchyScript.StringBag bag = new HierarchyScript.StringBag();

            if (grid is CircuitBlockGrid)
            {
                HierarchyScript.ObjNode circuitBlockGridNode = TranslateCircuitBlockGrid(grid as CircuitBlockGrid, bag);
                return bag.Generate() + ":" + circuitBlockGridNode.Generate();
            }
            else if (grid is FunctionCompositeGrid)
            {
                HierarchyScript.ObjNode functionCompositeGridNode = TranslateFunctionCompositeGrid(grid as FunctionCompositeGrid, bag);
                return bag.Generate() + ":" + functionCompositeGridNode.Generate();
            }
            else if (grid is FunctionBlockCompositeGrid)
            {
                HierarchyScript.ObjNode functionBlockCompositeGridNode = TranslateFunctionBlockCompositeGrid(grid as FunctionBlockCompositeGrid, bag);
                return bag.Generate() + ":" + functionBlockCompositeGridNode.Generate();
            }
            else if (grid is StatementGrid)
            {
                HierarchyScript.ObjNode statementGridNode = TranslateStatementGrid(grid as StatementGrid, bag);
                return bag.Generate() + ":" + statementGridNode.Generate();
            }
            else if (grid is NopBlockGrid)
            {
                HierarchyScript.ObjNode nopGridNode = TranslateNopGrid(grid as NopBlockGrid, bag);
                return bag.Generate() + ":" + nopGridNode.Generate();
            }
            else if (grid is EndBlockGrid)
            {
                HierarchyScript.ObjNode endBlockGridNode = TranslateEndBlockGrid(grid as EndBlockGrid, bag);
                return bag.Generate() + ":" + endBlockGridNode.Generate();
            }

            // Reached for null and for every grid type without a branch above.
            throw new LadderSerializerUnsupportedItemException();
        }

        #endregion Public Method

        #region Private Property

        /// <summary>
        /// Turns variables into nodes; used for pointers, argument labels, argument variables and,
        /// for M2G projects, array-member instance names.
        /// </summary>
        private VariableToIdStringTranslator v2is { get; set; }
        /// <summary>
        /// Turns a DefinedLabel id into text; used for function block instance names.
        /// </summary>
        private IdToStringTranslator id2s { get; set; }
        /// <summary>
        /// Turns whole circuit elements found in element cells into nodes.
        /// </summary>
        private CircuitElementToIdStringTranslator ce2is { get; set; }

        #endregion Private Property

        #region Private Method

        /// <summary>
        /// The pointer grid is translated before the flat grid, so pointer strings come first in
        /// the bag. Either part being null throws LadderSerializerInvalidFormatException from the
        /// method called for it.
        /// </summary>
        private HierarchyScript.ObjNode TranslateCircuitBlockGrid(CircuitBlockGrid circuitBlockGrid, HierarchyScript.StringBag bag)
        {
            return new HierarchyScript.ObjNode("cb",
                new HierarchyScript.PropNode("pg", TranslatePointerGrid(circuitBlockGrid.PointerGrid, bag)),
                new HierarchyScript.PropNode("fg", TranslateFlatGrid(circuitBlockGrid.FlatGrid, bag))
            );
        }

        private HierarchyScript.ObjNode TranslatePointerGrid(PointerGrid pointerGrid, HierarchyScript.StringBag bag)
        {
            // A missing pointer grid is a format error, not an empty list.
            if (pointerGrid == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("pg",
                new HierarchyScript.PropNode("ps",
                    TranslatePointers(pointerGrid.Cells, bag)
                )
            );
        }
        
        /// <summary>
        /// PointerGrid内の有効なポインタ情報をリストノードで返します。
        /// </summary>
        private HierarchyScript.ListNode TranslatePointers(Dictionary<GridPos,Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.PointerCell> cells, HierarchyScript.StringBag bag)
        {
            // One "p" object per dictionary entry, in the dictionary's enumeration order, with no
            // filtering: the pointer variable, the cell's position text and its PI statement
            // comment.
            var pointerNodes = from kv in cells.AsEnumerable()
                    select new HierarchyScript.ObjNode("p",
                                    new HierarchyScript.PropNode("s",
                                        v2is.TranslateVariable(kv.Value.Pointer.Variable, bag)),
                                    new HierarchyScript.PropNode("pos",
                                        TranslatePosition(kv.Key)),
                                    new HierarchyScript.PropNode("st",
                                        TranslateComment(kv.Value.Pointer.PIStatement, bag)));

            // ToArray runs the deferred query here, so the variable and comment strings are added
            // to the bag now rather than whenever the list is later enumerated.
            HierarchyScript.ListNode listNode = new HierarchyScript.ListNode(pointerNodes.ToArray());
            return listNode;
        }

        /// <summary>
        /// Writes the dimension, then the drawn cells, then the vertical connections; only the
        /// cells and their comments add to the bag.
        /// </summary>
        private HierarchyScript.ObjNode TranslateFlatGrid(FlatGrid flatGrid, HierarchyScript.StringBag bag)
        {
            if (flatGrid == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("fg",
                    new HierarchyScript.PropNode("dim",
                        TranslateDimension(flatGrid.Dimension)),
                    new HierarchyScript.PropNode("es",
                        TranslateCells(flatGrid.Cells, bag)),
                    new HierarchyScript.PropNode("vs",
                        TranslateConnected(flatGrid.Connected))
            );
            
        }

        private HierarchyScript.ListNode TranslateConnected(Dictionary<GridPos, bool> vlines)
        {
            // Only positions whose value is true are written. For example, the entries {p1: true,
            // p2: false} give a list with a single "v" node, for p1.
            var v = from kv in vlines.Where(kv => kv.Value).AsEnumerable()
                    select new HierarchyScript.ObjNode("v",
                        new HierarchyScript.PropNode("pos",
                            TranslatePosition(kv.Key)));

            return new HierarchyScript.ListNode(v.ToArray());
        }

        private HierarchyScript.ListNode TranslateCells(Dictionary<GridPos, Cell> cells, HierarchyScript.StringBag bag)
        {
            // Argument cells are skipped here; the argument grids that TranslateArgGrids writes
            // carry argument labels and variables.
            var c = from kv in cells.Where(kv => !(kv.Value is ArgumentCell)) // 引数は除外
                    select TranslateCell(kv.Value, kv.Key, bag);
            // Hidden and blank cells translate to null and are dropped, so the list holds only
            // cells that are actually drawn.
            c = c.Where(node => node != null);

            // ToArray runs both deferred steps, so the bag additions for the cells happen at this
            // point.
            return new HierarchyScript.ListNode(c.ToArray());
        }

        private HierarchyScript.ObjNode TranslateCell(Cell cell, GridPos gridPos, HierarchyScript.StringBag bag)
        {
            // The element, line, IST, source, destination or END part is translated before the
            // comment, so its strings precede the comment's strings in the bag.
            HierarchyScript.Node translateScript = TranslateScript(cell, bag);
            if (translateScript != null)
            {
                return new HierarchyScript.ObjNode("e",
                    new HierarchyScript.PropNode("s",
                        translateScript),
                    new HierarchyScript.PropNode("pos",
                        TranslatePosition(gridPos)),
                    new HierarchyScript.PropNode("note",
                        TranslateComment(cell, bag)));
            }
            // Null means the cell draws nothing; TranslateCells filters these out.
            return null;
        }

        /// <summary>
        /// Only an ElementCell whose element has a Note yields a comment node; every other cell
        /// gets a null "note" property.
        /// </summary>
        private HierarchyScript.ObjNode TranslateComment(Cell cell, HierarchyScript.StringBag bag)
        {
            if (cell is ElementCell)
            {
                Note note = (cell as ElementCell).Element.Note;
                if (note != null)
                {
                    return TranslateComment(note, bag);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Every comment, including pointer PI statements, block statements and argument notes,
        /// passes through here into the shared bag.
        /// </summary>
        private HierarchyScript.ObjNode TranslateComment(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Comment comment, HierarchyScript.StringBag bag)
        {
            CommentToIdStringTranslator c2is = new CommentToIdStringTranslator();
            return c2is.Translate(comment, bag);
        }

        private HierarchyScript.Node TranslateScript(Cell cell, HierarchyScript.StringBag bag)
        {
            // The element check comes first; the remaining cell kinds are tested one by one, and a
            // kind not listed throws at the end.
            if (cell is ElementCell)
            {
                return TranslateElement(((ElementCell)cell).Element, bag);
            }

            if (cell is HLineCell)
            {
                // A horizontal line is the literal "-" in the tree and adds nothing to the bag.
                return new HierarchyScript.TextNode("-");
            }

            if (cell is IstCell)
            {
                return TranslateIst(cell as IstCell, bag);
            }

            if (cell is HiddenCell)
            {
                return null; // 横線を出力しないセルは null を返す
            }

            if (cell is BlankCell)
            {
                return null; // 空白のセルも null を返す。
            }

            if (cell is SrcCell)
            {
                return TranslateSrc(cell as SrcCell, bag);
            }

            if (cell is DstCell)
            {
                return TranslateDst(cell as DstCell, bag);
            }

            if (cell is EndCell)
            {
                return TranslateEnd(cell as EndCell, bag);
            }

            throw new LadderSerializerUnsupportedItemException();
        }

        /// <summary>
        /// In a single cell only EndCellType.End is accepted and written as the bagged string
        /// "END". Other end types throw here, while TranslateEndBlockGrid writes them as "fend".
        /// </summary>
        private HierarchyScript.TextNode TranslateEnd(EndCell end, HierarchyScript.StringBag bag)
        {
            HierarchyScript.TextNode t = null;
            if (end.Type == EndCellType.End)
            {
                t = new HierarchyScript.TextNode(bag.Add("END"));
            }
            else
            {
                throw new LadderSerializerUnsupportedItemException();
            }

            return t;
        }

        /// <summary>
        /// Storage goes into the bag before title, then the IST's dimension is written inline as
        /// text.
        /// </summary>
        private HierarchyScript.ObjNode TranslateIst(IstCell ist, HierarchyScript.StringBag bag)
        {
            return new HierarchyScript.ObjNode("ist",
                new HierarchyScript.PropNode("st",
                    new HierarchyScript.TextNode(bag.Add(ist.Ist.Storage))),
                new HierarchyScript.PropNode("t",
                    new HierarchyScript.TextNode(bag.Add(ist.Ist.Title))),
                new HierarchyScript.PropNode("dim",
                    TranslateDimension(ist.Dimension)));
        }

        private HierarchyScript.ObjNode TranslateSrc(SrcCell src, HierarchyScript.StringBag bag)
        {
            // The number enters the output only through the bag; the tree holds just a "#" marker.
            // The number's place in the bag sequence is the point at which this cell is
            // translated.
            bag.Add(src.Number.ToString());
            return new HierarchyScript.ObjNode("src",
                new HierarchyScript.PropNode("n",
                    new HierarchyScript.TextNode("#")));
        }

        private HierarchyScript.ObjNode TranslateDst(DstCell dst, HierarchyScript.StringBag bag)
        {
            // Same scheme as TranslateSrc: the number goes to the bag and the node records only
            // "#".
            bag.Add(dst.Number.ToString());
            return new HierarchyScript.ObjNode("dst",
                new HierarchyScript.PropNode("n",
                    new HierarchyScript.TextNode("#")));
        }

        private HierarchyScript.ObjNode TranslateElement(CircuitElement circuitElement, HierarchyScript.StringBag bag)
        {
            // Delegates to the circuit element translator, which writes into the same bag.
            return ce2is.TranslateCircuitElement(circuitElement, bag);
        }

        private HierarchyScript.TextNode TranslatePosition(GridPos gridPos)
        {
            // Positions and dimensions are written directly as their ToString text and never added
            // to the bag.
            return new HierarchyScript.TextNode(gridPos.ToString());
        }

        private HierarchyScript.TextNode TranslateDimension(GridDim gridDim)
        {
            return new HierarchyScript.TextNode(gridDim.ToString());
        }

        /// <summary>
        /// Property order fixes the bag order: pointer, function block, dimension, input grids,
        /// output grids.
        /// </summary>
        private HierarchyScript.ObjNode TranslateFunctionBlockCompositeGrid(FunctionBlockCompositeGrid functionBlockCompositeGrid, HierarchyScript.StringBag bag)
        {
            // The check reads RawInGrids, while the "ig" property below is built from InGrids.
            if (functionBlockCompositeGrid.RawInGrids == null || functionBlockCompositeGrid.OutGrids == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("fbcs",
                new HierarchyScript.PropNode("p", functionBlockCompositeGrid.PointerCell == null ? null : TranslatePointer(functionBlockCompositeGrid.PointerCell.Pointer, bag)),
                new HierarchyScript.PropNode("fb", TranslateFunctionBlock(functionBlockCompositeGrid.FunctionBlock, bag)),
                new HierarchyScript.PropNode("dim", TranslateDimension(functionBlockCompositeGrid.Dimension)),
                new HierarchyScript.PropNode("ig", TranslateArgGrids(functionBlockCompositeGrid.InGrids, bag)),
                new HierarchyScript.PropNode("og", TranslateArgGrids(functionBlockCompositeGrid.OutGrids, bag))
            );
        }

        private HierarchyScript.ObjNode TranslatePointer(Pointer p, HierarchyScript.StringBag bag)
        {
            if (p == null)
            {
                return null;
            }

            // The variable is translated before the PI statement comment, so its strings enter the
            // bag first.
            HierarchyScript.ObjNode pNode = v2is.TranslateVariable(p.Variable, bag);

            return new HierarchyScript.ObjNode("p",
                new HierarchyScript.PropNode("s",
                    pNode),
                new HierarchyScript.PropNode("st",
                    TranslateComment(p.PIStatement, bag)));
        }

        private HierarchyScript.ObjNode TranslateFunctionBlock(FunctionBlock functionBlock, HierarchyScript.StringBag bag)
        {
            // The project type is read again on each call through a new EntityProvider. M2G
            // projects use the TranslateDefinedFB and TranslateUndefinedFB helpers. Other projects
            // use the inline forms below.
            if (IsM2GProject())
            {
                HierarchyScript.ObjNode functionBlockNode = null;
                string bDefine = string.Empty;
                // In the M2G path the definition flag follows BDefined, but the defined or
                // undefined layout is chosen by the instance's type.
                if (functionBlock.BDefined)
                {
                    bDefine = "1";
                }
                else
                {
                    bDefine = "0";
                }
                //      dn	    dataname	    変数 or 定数 or (アレイメンバー直インデックス) or (アレイメンバー変数インデックス)
                if (functionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    // Labels and array members use the defined layout: dn holds the real data
                    // name, with no udn.
                    functionBlockNode = TranslateDefinedFB(functionBlock.PouDef.DataName, functionBlock.Instance,  bDefine, bag);
                }
                else if(functionBlock.Instance is ArrayMember)
                {
                    functionBlockNode = TranslateDefinedFB(functionBlock.PouDef.DataName, functionBlock.Instance, bDefine, bag);
                }
                else if (functionBlock.Instance is UndefinedLabel)
                {
                    // An undefined label uses the undefined layout: dn is "?" and the real data
                    // name moves to udn, while bd still follows BDefined.
                    functionBlockNode = TranslateUndefinedFB(functionBlock.PouDef.DataName, functionBlock.Instance, bDefine, bag);
                }
                else
                {
                    // Any other instance type is written with bd "0" whatever BDefined says.
                    bDefine = "0";
                    functionBlockNode = TranslateUndefinedFB(functionBlock.PouDef.DataName, functionBlock.Instance, bDefine, bag);
                }
                return functionBlockNode;
            }
            else
            {
                string strbDefine = string.Empty;
                string strDataName = null;
                // A Label instance is cast to DefinedLabel and its Id is turned into text. Any
                // other instance is read as an UndefinedLabel name.
                if (functionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    strDataName = id2s.Translate(((DefinedLabel)(functionBlock.Instance as Mileria.GXW3.Domain.Managed.Lang.Label)).Id);
                }
                else
                {
                    strDataName = ((functionBlock.Instance as UndefinedLabel) as UndefinedLabel).Name;
                }

                // The defined layout needs both BDefined and a Label instance. The bag then
                // receives the data name, the instance text and "1", in that order.
                if (functionBlock.BDefined && (functionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.Label))
                {
                    strbDefine = "1";
                    return new HierarchyScript.ObjNode("fb",
                        new HierarchyScript.PropNode("dn",     // dataname(ファンクションブロックの系列/種類)
                            new HierarchyScript.TextNode(bag.Add(functionBlock.PouDef.DataName))),
                        new HierarchyScript.PropNode("in",     // instancename（ファンクションブロックのマシン名やインスタンス名）
                            new HierarchyScript.TextNode(bag.Add(strDataName))),
                        new HierarchyScript.PropNode("bd",          // ファンクションブロック定義の有無
                           new HierarchyScript.TextNode(bag.Add(strbDefine)))
                   );
                }
                else if (functionBlock.BDefined && (functionBlock.Instance is Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel))
                {
                    // A defined block whose instance is an undefined label keeps the undefined
                    // layout (dn "?", real name under udn) but still reports bd "1".
                    strbDefine = "1";
                    return new HierarchyScript.ObjNode("fb",
                           new HierarchyScript.PropNode("dn",     // dataname(ファンクションブロックの系列/種類)
                               new HierarchyScript.TextNode(bag.Add("?"))),
                           new HierarchyScript.PropNode("udn",     //　ファンクションブロック名が存在しない場合
                               new HierarchyScript.TextNode(bag.Add(functionBlock.PouDef.DataName))),
                           new HierarchyScript.PropNode("in",     // instancename（ファンクションブロックのマシン名やインスタンス名）
                               new HierarchyScript.TextNode(bag.Add(strDataName))),
                           new HierarchyScript.PropNode("bd",          // ファンクションブロック定義の有無
                              new HierarchyScript.TextNode(bag.Add(strbDefine)))
                       );
                }
                else
                {
                    // Reached when BDefined is false for any instance type. The layout matches the
                    // previous branch except that bd is "0".
                    strbDefine = "0";
                    return new HierarchyScript.ObjNode("fb",
                         new HierarchyScript.PropNode("dn",     // dataname(ファンクションブロックの系列/種類)
                             new HierarchyScript.TextNode(bag.Add("?"))),
                         new HierarchyScript.PropNode("udn",     //　ファンクションブロック名が存在しない場合
                             new HierarchyScript.TextNode(bag.Add(functionBlock.PouDef.DataName))),
                         new HierarchyScript.PropNode("in",     // instancename（ファンクションブロックのマシン名やインスタンス名）
                             new HierarchyScript.TextNode(bag.Add(strDataName))),
                         new HierarchyScript.PropNode("bd",          // ファンクションブロック定義の有無
                            new HierarchyScript.TextNode(bag.Add(strbDefine)))
                     );
                }
            }
        }
        /// <summary>
        /// Only the M2G path calls this. An M2G array member becomes a full variable node, so "in"
        /// can be an object rather than text. A Label is expected to be a DefinedLabel and becomes
        /// its id text. Anything else is read as an UndefinedLabel name.
        /// </summary>
        private HierarchyScript.Node TranslateFBInstanceName(Mileria.GXW3.Domain.Managed.Lang.Variable instance, HierarchyScript.StringBag bag)
        {
            if (instance is Mileria.GXW3.Domain.Managed.Lang.Label)
            {
                return new HierarchyScript.TextNode(bag.Add(id2s.Translate(((Mileria.GXW3.Domain.Managed.Lang.DefinedLabel)(instance as Mileria.GXW3.Domain.Managed.Lang.Label)).Id)));
            }
            else if (this.IsM2GProject() && (instance is ArrayMember))
            {
            //      M2GではIST変数アレイメンバーのインデックスに変数を使える為、アレイメンバーの変数記述名のみ必要
            //      変数     v	    ファンクションブロックのマシン名やインスタンス名に使う変数
                   return this.v2is.TranslateVariable(instance, bag);
                  
                
            }
            else
            {
                return new HierarchyScript.TextNode(bag.Add((instance as Mileria.GXW3.Domain.Managed.Lang.UndefinedLabel).Name));
            }
        }
        /// <summary>
        /// Bag order is "?", the real data name, the instance, then the flag; the locals keep that
        /// order explicit.
        /// </summary>
        private HierarchyScript.ObjNode TranslateUndefinedFB(string strDataName, Mileria.GXW3.Domain.Managed.Lang.Variable fbInstance, string strBDefine, HierarchyScript.StringBag bag)
        {
            HierarchyScript.TextNode dataname = new HierarchyScript.TextNode(bag.Add("?"));
            HierarchyScript.TextNode udataname = new HierarchyScript.TextNode(bag.Add(strDataName));
            HierarchyScript.Node  instance = TranslateFBInstanceName(fbInstance, bag);
            HierarchyScript.TextNode bdefine = new HierarchyScript.TextNode(bag.Add(strBDefine));


            return new HierarchyScript.ObjNode("fb",
                new HierarchyScript.PropNode("dn", dataname),
                new HierarchyScript.PropNode("udn", udataname),
                new HierarchyScript.PropNode("in", instance),
                new HierarchyScript.PropNode("bd", bdefine));
        }
        /// <summary>
        /// Bag order is data name, instance, flag. This is the same as the undefined layout except
        /// that it has no "?" placeholder and no udn.
        /// </summary>
        private HierarchyScript.ObjNode TranslateDefinedFB(string strDataName, Mileria.GXW3.Domain.Managed.Lang.Variable fbInstance, string strBDefine, HierarchyScript.StringBag bag)
        {
            HierarchyScript.TextNode dataname = new HierarchyScript.TextNode(bag.Add(strDataName));
            HierarchyScript.Node instance = TranslateFBInstanceName(fbInstance, bag);
            HierarchyScript.TextNode bdefine = new HierarchyScript.TextNode(bag.Add(strBDefine));

            return new HierarchyScript.ObjNode("fb",
                new HierarchyScript.PropNode("dn", dataname),
                new HierarchyScript.PropNode("in", instance),
                new HierarchyScript.PropNode("bd", bdefine));
        }

        /// <summary>
        /// One node per argument grid in list order; an empty list gives an empty list node.
        /// </summary>
        private HierarchyScript.ListNode TranslateArgGrids(List<ArgGrid> list, HierarchyScript.StringBag bag)
        {
            var objs = from ig in list
                       select TranslateArgGrid(ig, bag);

            return new HierarchyScript.ListNode(objs.ToArray());
        }

        private HierarchyScript.ObjNode TranslateArgGrid(ArgGrid ig, HierarchyScript.StringBag bag)
        {
            // Only circuit block and variable argument grids are supported; any other kind throws.
            if (ig is CircuitBlockArgGrid)
            {
                return TranslateCircuitBlockArgGrid(ig as CircuitBlockArgGrid, bag);
            }

            if (ig is VariableArgGrid)
            {
                return TranslateVariableArgGrid(ig as VariableArgGrid, bag);
            }

            throw new LadderSerializerUnsupportedItemException();
        }

        private HierarchyScript.ObjNode TranslateCircuitBlockArgGrid(CircuitBlockArgGrid circuitBlockArgGrid, HierarchyScript.StringBag bag)
        {
            // The label is translated before the flat grid; a null flat grid throws a format
            // exception from TranslateFlatGrid.
            return new HierarchyScript.ObjNode("cbag",
                new HierarchyScript.PropNode("l", v2is.TranslateVariable(circuitBlockArgGrid.Label, bag)),
                new HierarchyScript.PropNode("fg", TranslateFlatGrid(circuitBlockArgGrid.FlatGrid, bag))
            );
        }

        private HierarchyScript.ObjNode TranslateVariableArgGrid(VariableArgGrid variableArgGrid, HierarchyScript.StringBag bag)
        {
            // Order is label, variable, note. A missing variable cell leaves "v" null, and the
            // note goes through the Comment overload.
            return new HierarchyScript.ObjNode("vag",
                new HierarchyScript.PropNode("l", v2is.TranslateVariable(variableArgGrid.Label, bag)),
                new HierarchyScript.PropNode("v", variableArgGrid.VariableCell == null ? null : v2is.TranslateVariable(variableArgGrid.VariableCell.Variable, bag)),
                new HierarchyScript.PropNode("note", TranslateComment(variableArgGrid.Note, bag))
            );
        }

        /// <summary>
        /// Same layout and checks as the function block composite, except that "fun" replaces "fb"
        /// and the project type is never consulted.
        /// </summary>
        private HierarchyScript.ObjNode TranslateFunctionCompositeGrid(FunctionCompositeGrid functionCompositeGrid, HierarchyScript.StringBag bag)
        {
            if (functionCompositeGrid.RawInGrids == null || functionCompositeGrid.OutGrids == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            // Property order again fixes the bag order: pointer, function, dimension, input grids,
            // output grids.
            return new HierarchyScript.ObjNode("funcs",
                new HierarchyScript.PropNode("p", functionCompositeGrid.PointerCell == null ? null : TranslatePointer(functionCompositeGrid.PointerCell.Pointer, bag)),
                new HierarchyScript.PropNode("fun", TranslateFunction(functionCompositeGrid.Function, bag)),
                new HierarchyScript.PropNode("dim", TranslateDimension(functionCompositeGrid.Dimension)),
                new HierarchyScript.PropNode("ig", TranslateArgGrids(functionCompositeGrid.InGrids, bag)),
                new HierarchyScript.PropNode("og", TranslateArgGrids(functionCompositeGrid.OutGrids, bag))
            );
        }

        /// <summary>
        /// Only BDefined is consulted. When it is true, dn holds the data name and bd is "1". When
        /// it is false, dn is "?", the name moves to udn and bd is "0".
        /// </summary>
        private HierarchyScript.ObjNode TranslateFunction(Function function, HierarchyScript.StringBag bag)
        {
            string strbDefine = string.Empty;
            if (function.BDefined)
            {
                strbDefine = "1";
                return new HierarchyScript.ObjNode("fun",
                           new HierarchyScript.PropNode("dn",     // dataname(ファンクションブロックの系列/種類)
                               new HierarchyScript.TextNode(bag.Add(function.PouDef.DataName))),
                           new HierarchyScript.PropNode("bd",          // ファンクションブロック定義の有無
                               new HierarchyScript.TextNode(bag.Add(strbDefine))),
                          new HierarchyScript.PropNode("eiac",
                               function.PouDef.HasExtendableInArg ? new HierarchyScript.TextNode(function.ExtendableInArgCount) : null)
                      );
            }
            else
            {
                strbDefine = "0";
                return new HierarchyScript.ObjNode("fun",
                           new HierarchyScript.PropNode("dn",     // dataname(ファンクションブロックの系列/種類)
                               new HierarchyScript.TextNode(bag.Add("?"))),
                           new HierarchyScript.PropNode("udn",     //　ファンクションブロック名が存在しない場合
                               new HierarchyScript.TextNode(bag.Add(function.PouDef.DataName))),
                           new HierarchyScript.PropNode("bd",          // ファンクションブロック定義の有無
                               new HierarchyScript.TextNode(bag.Add(strbDefine))),
                          new HierarchyScript.PropNode("eiac",
                               function.PouDef.HasExtendableInArg ? new HierarchyScript.TextNode(function.ExtendableInArgCount) : null)
                      );
            }
        }

        /// <summary>
        /// A null dimension is a format error. Otherwise the statement comment is written first,
        /// then the dimension as text.
        /// </summary>
        private HierarchyScript.ObjNode TranslateStatementGrid(StatementGrid statementGrid, HierarchyScript.StringBag bag)
        {
            if (statementGrid.Dimension == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("st",
                new HierarchyScript.PropNode("st", TranslateComment(statementGrid.Statement, bag)),
                new HierarchyScript.PropNode("dim", TranslateDimension(statementGrid.Dimension))
            );
        }

        /// <summary>
        /// A null dimension is a format error. The nop payload and the dimension are written as
        /// direct text, so this branch adds nothing to the bag itself.
        /// </summary>
        private HierarchyScript.ObjNode TranslateNopGrid(NopBlockGrid nopBlockGrid, HierarchyScript.StringBag bag)
        {
            if (nopBlockGrid.Dimension == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("nop",
                new HierarchyScript.PropNode("nop", TranslateNop(nopBlockGrid.Cell.Nop)),
                new HierarchyScript.PropNode("dim", TranslateDimension(nopBlockGrid.Dimension))
                );
        }

        /// <summary>
        /// Fixed-number and TIL nops write their number or Mod straight into the tree. Any other
        /// nop kind throws.
        /// </summary>
        private HierarchyScript.ObjNode TranslateNop(Nop nop)
        {
            if (nop is FixedNumberNop)
            {
                FixedNumberNop f = nop as FixedNumberNop;
                return new HierarchyScript.ObjNode("fnn",
                    new HierarchyScript.PropNode("n",
                        new HierarchyScript.TextNode(f.Number.ToString())));
            }

            if (nop is TilNop)
            {
                TilNop t = nop as TilNop;
                return new HierarchyScript.ObjNode("tn",
                    new HierarchyScript.PropNode("m",
                        new HierarchyScript.TextNode(t.Mod.ToString())));
            }

            throw new LadderSerializerUnsupportedItemException();
        }

        /// <summary>
        /// The type becomes "end" only for EndCellType.End; every other value is written as "fend".
        /// Both are literal text outside the bag.
        /// </summary>
        private HierarchyScript.ObjNode TranslateEndBlockGrid(EndBlockGrid endBlockGrid, HierarchyScript.StringBag bag)
        {
            if (endBlockGrid.Dimension == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            return new HierarchyScript.ObjNode("end",
                new HierarchyScript.PropNode("type",
                    new HierarchyScript.TextNode(endBlockGrid.Type == EndCellType.End ? "end" : "fend")),
                new HierarchyScript.PropNode("dim", TranslateDimension(endBlockGrid.Dimension)));
        }

        /// <summary>
        /// プロジェクトがM2Gかどうかの判定結果を返す。
        /// </summary>
        /// <returns>True：M2G/False：M2G以外</returns>
        private bool IsM2GProject()
        {
            bool isM2GProject = false;

            // Opens and disposes a new EntityProvider on every call, and this can happen more than
            // once per function block.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot("Project");
                if (root != null)
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] children = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if (children != null)
                    {
                        // Only the first descendant of the project type is checked; when no root
                        // or no descendants are found, the result stays false.
                        IProject project = (IProject)children[0];
                        if (PcSeries.M2GSeries == project.PCSeries)
                        {
                            isM2GProject = true;
                        }
                    }
                }
            }

            return isM2GProject;
        }

        #endregion Private Method
    }
}
