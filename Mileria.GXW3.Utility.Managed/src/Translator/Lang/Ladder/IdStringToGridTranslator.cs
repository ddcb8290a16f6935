/*
 * Rebuilds ladder block grid models from a serialized hierarchy script. Translate and
 * TraceabilityIdTranslate parse the text into a string bag and an object tree. They then dispatch
 * on the root node name to builders for circuit blocks, function and function block composites,
 * statements, NOP blocks and END blocks. Circuit blocks are filled cell by cell into a pointer
 * grid and a flat grid. Composites first resolve a definition from the databases or from the
 * script, then bind input and output argument grids. The traceability path takes a caller-supplied
 * definition, binds arguments by position, and leaves in m_genericFunFb whether a built-in
 * instruction matched, which IsGenericFunFb reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;


using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// One instance keeps its sub-translators, its databases, the cached built-in instruction list
    /// and m_genericFunFb between calls. The cached list and the value IsGenericFunFb returns
    /// therefore carry over from earlier translations made on the same instance. Many builders
    /// check their required children and throw LadderSerializerInvalidFormatException instead of
    /// returning a partial grid.
    /// </summary>
    public class IdStringToGridTranslator
    {
        /// <summary>
        /// Used for label lookups when matching argument keys, handed to every composite grid the
        /// builders create, and passed to Equals when a script definition is compared with a stored
        /// one.
        /// </summary>
        private AbstractLabelDatabase LabelDatabase { get; set; }
        /// <summary>
        /// Source of stored function block definitions, looked up by definition name together with
        /// a root name.
        /// </summary>
        private AbstractFunctionBlockDatabase FunctionBlockDatabase { get; set; }
        /// <summary>
        /// Source of stored function definitions; the plain path queries it under the caller's root
        /// name, the traceability path always under "Project".
        /// </summary>
        private AbstractFunctionDatabase FunctionDatabase { get; set; }

        /// <summary>
        /// Turns script nodes into Variable values; the plain builders call Translate on it and the
        /// traceability builders call TraceabilityIdTranslate.
        /// </summary>
        private IdStringToVariableTranslator is2v;
        /// <summary>
        /// Turns a "ce" node into a circuit element whose Args count decides how many grid cells
        /// the element fills.
        /// </summary>
        private IdStringToCircuitElementTranslator is2ce;
        /// <summary>
        /// Converts a defined label's Id into the string that argument entries carry under "id", so
        /// a definition input can be matched to its script entry.
        /// </summary>
        private IdToStringTranslator i2s;
        /// <summary>
        /// Converts instance-name strings that contain "_lid/" back into an Id that a Label is
        /// built from.
        /// </summary>
        private StringToIdTranslator s2i;
        
        /// <summary>
        /// Converts a Variable back to an id string so the traceability builders can run it through
        /// is2v.TraceabilityIdTranslate again.
        /// </summary>
        private VariableToIdStringTranslator v2is;
        /// <summary>
        /// Used only by GetLabelInfo, when the configured label database has no entry for a label.
        /// </summary>
        private TraceabilityIdToElementId t2eid;    //< トレーサビリティIdから要素Idを読み出すトランスレータ
        private VariableToUserStringTranslator v2us;//< Variable型からユーザ指定文字列に変換するトランスレータ
        

        /// <summary>
        /// 内蔵命令データ・リスト
        /// </summary>
        private List<stBuildinInstructionData> m_ldBuildinInstructionDataList;
        /// <summary>
        /// ファンクション／ファンクションブロックの作成時に、
        /// ジェネリックファンクションおよびジェネリックファンクションブロックを作成した場合、
        /// trueに設定する。
        /// </summary>
        private bool m_genericFunFb;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ldb">要素管理情報</param>
        /// <param name="fbdb">ﾌｧﾝｸｼｮﾝﾌﾞﾛｯｸ管理情報</param>
        /// <param name="fundb">ﾌｧﾝｸｼｮﾝ管理情報</param>
        public IdStringToGridTranslator(AbstractLabelDatabase ldb, AbstractFunctionBlockDatabase fbdb,
                                        AbstractFunctionDatabase fundb, TranslatorContext context)
        {
            // The databases are kept exactly as passed, so each one must be usable by the time a
            // builder first reaches it.
            LabelDatabase = ldb;
            FunctionBlockDatabase = fbdb;
            FunctionDatabase = fundb;

            //  サブトランスレータを用意
            i2s = new IdToStringTranslator(context);
            // All sub-translators except v2us are built on the same TranslatorContext object, so
            // Id strings are read and written under one context.
            s2i = new StringToIdTranslator(context);
            is2v = new IdStringToVariableTranslator(context);
            is2ce = new IdStringToCircuitElementTranslator(context);
            
            v2is = new VariableToIdStringTranslator(context);
            t2eid = new TraceabilityIdToElementId(context);
            // v2us is built from the label database rather than from the context.
            v2us = new VariableToUserStringTranslator(ldb);
        }

        /// <summary>
        /// ラダーシリアライズフォーマットからGridモデルを生成する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="szRootName">取得元DB名</param>
        /// <returns></returns>
        public LadderBlockGrid Translate(Id id, string data, string szRootName, int startIndex)
        {
            // Parsing follows a fixed order. The string bag is read from startIndex and Inc
            // advances the position. The object node is then parsed from there, and only after
            // that is the node resolved against the bag, so the node is read from where the bag
            // ended.
            var node = new HierarchyScript.ObjNode();
            var ps = new HierarchyScript.PositionedString(data, startIndex);
            var sb = new HierarchyScript.StringBag();

            sb.Parse(ps);
            ps.Inc();
            node.Parse(ps);
            node.Resolve(sb);
            // Any text left after the node makes the input invalid, so trailing data raises
            // LadderSerializerInvalidFormatException rather than being ignored; ScriptDeserialize
            // returns null in the same case.
            if (!ps.IsEnd) throw new LadderSerializerInvalidFormatException();

            // The root node name selects the builder: "cb", "funcs", "fbcs", "st", "nop" or "end".
            // Any other name, including a null one, reaches default and throws
            // LadderSerializerUnsupportedItemException.
            var name = node.Name;
            switch (name)
            {
                case "cb":
                    return GenerateCircuitBlockGrid(node, id);

                case "funcs":
                    // Only the function and function block composites use szRootName, as the
                    // database root under which their definitions are looked up.
                    return GenerateFunctionCompositeGrid(node, id, szRootName);

                case "fbcs":
                    return GenerateFunctionBlockCompositeGrid(node, id, szRootName);

                case "st":
                    return GenerateStatementGrid(node, id);

                case "nop":
                    return GenerateNopGrid(node, id);

                case "end":
                    return GenerateEndBlockGrid(node, id);

                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        /// <summary>
        /// ラダーシリアライズフォーマットをスクリプト構文解析する。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public HierarchyScript.ObjNode ScriptDeserialize(string data)
        {
            // Same parse sequence as Translate, but always from the default start of the string
            // and without building a grid, so callers get the raw node tree.
            var node = new HierarchyScript.ObjNode();
            var ps = new HierarchyScript.PositionedString(data);
            var sb = new HierarchyScript.StringBag();

            sb.Parse(ps);
            ps.Inc();
            node.Parse(ps);
            node.Resolve(sb);
            // Trailing text gives null instead of an exception; exceptions raised by the parse
            // calls above still propagate to the caller.
            if (!ps.IsEnd) return null;
            return node;
        }   
        private CircuitBlockGrid GenerateCircuitBlockGrid(HierarchyScript.ObjNode node, Id id)
        {
            // The circuit block is created with 0 as its second argument. A missing "pg" child
            // yields an empty pointer grid, but "fg" must be present because GenerateFlatGrid
            // reads its "dim" child directly.
            return new CircuitBlockGrid(id, 0)
            {
                PointerGrid = GeneratePointerGrid(node.AsObj("pg")),
                FlatGrid = GenerateFlatGrid(node.AsObj("fg"))
            };
        }

        private PointerGrid GeneratePointerGrid(HierarchyScript.ObjNode node)
        {
            // Returns an empty grid when the node or its "ps" list is absent.
            var grid = new PointerGrid();

            if (node == null) return grid;

            var pl = node.AsList("ps");

            if (pl != null)
            {
                // Each "ps" entry must be an object node with a "pos" child. Entries whose "s"
                // child is missing, or whose name is null or empty, are skipped without placing a
                // cell.
                foreach (var elem in pl.Elements)
                {
                    var po = elem as HierarchyScript.ObjNode;

                    var pos = GridPos.ValueOf(po.AsObj("pos").Name);
                    var so = po.AsObj("s");

                    if (so != null && so.Name != null && so.Name.Length > 0)
                    {
                        Variable v = null;
                        // Any failure while translating the variable is reported as
                        // LadderSerializerInvalidFormatException, so callers handle one exception
                        // type; the original exception is not kept.
                        try
                        {
                            v = is2v.Translate(so);
                        }
                        catch (System.Exception)
                        {
                            throw new LadderSerializerInvalidFormatException();
                        }

                        var ptr = new Pointer(v);

                        // The optional "st" child supplies the pointer statement. Its text comes
                        // from the nested "t" node, and its storage type from the nested "st" node
                        // converted by Script.ToCommentStorageType.
                        var statement = po.AsObj("st");
                        if (statement != null)
                        {
                            ptr.PIStatement = new PIStatement(statement.AsObj("t").Name,
                                                              Script.ToCommentStorageType(statement.AsObj("st").Name));
                        }
                        grid.SetPointerCell(pos, new PointerCell(ptr));
                    }
                }
            }

            return grid;
        }

        private FlatGrid GenerateFlatGrid(HierarchyScript.ObjNode node)
        {
            // "dim" is the only child this method requires; without it the grid has no size, so
            // the method throws before placing any cells.
            var grid = new FlatGrid();

            var dimNode = node.AsObj("dim");
            if (dimNode == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            grid.Dimension = GridDim.ValueOf(dimNode.Name);

            // Each "es" entry gives a start position and the cells ToCells builds for it. The
            // cells are written one after another, shifting the position by Diff(1, 0) after every
            // cell. For example, a command with two arguments starting at p fills p, p+(1,0) and
            // p+(2,0).
            var ecl = node.AsList("es");
            if (ecl != null)
            {
                foreach (var elem in ecl.Elements)
                {
                    var eno = elem as HierarchyScript.ObjNode;
                    var gridPos = GridPos.ValueOf(eno.AsObj("pos").Name);
                    foreach (var ce in ToCells(eno))
                    {
                        grid.SetCell(gridPos, ce);
                        gridPos = gridPos.Diff(1, 0);
                    }
                }
            }

            // Each "vs" entry carries only a position, which is marked as connected; these are set
            // after all cells have been placed.
            var vl = node.AsList("vs");
            if (vl != null)
            {
                foreach (var elem in vl.Elements)
                {
                    var pos = GridPos.ValueOf((elem as HierarchyScript.ObjNode).AsObj("pos").Name);
                    grid.SetConnected(pos, true);
                }
            }

            return grid;
        }

        private List<LadderCellBase> ToCells(HierarchyScript.ObjNode en)
        {
            // The "s" child must exist. Its name selects the cell kind, and any name not handled
            // below makes the method return null.
            var o = en.AsObj("s");
            var t = o.Name;
            if (t == "-") return new List<LadderCellBase> { new HLineCell() };
            
            if (t == "src") return ToSrcCell(o);
            
            if (t == "dst") return ToDstCell(o);
            
            if (t == "ce")
            {
                o.AsObj("op");
                // A circuit element that SingleCellElementCell accepts takes one cell. Otherwise
                // it becomes a CommandCell followed by one ArgumentCell per argument index, so an
                // element with three arguments yields four cells placed in sequence by
                // GenerateFlatGrid.
                var cce = is2ce.Translate(o);
                if (SingleCellElementCell.IsSingleCellElement(cce))
                {
                    return new List<LadderCellBase> { new SingleCellElementCell(cce) };
                }
                else
                {
                    var cl = new List<LadderCellBase>();
                    cl.Add(new CommandCell(cce));
                    for (var i = 0; i < cce.Args.Count; ++i)
                    {
                        cl.Add(new ArgumentCell(cce, i));
                    }
                    return cl;
                }
            }
            // An "ist" cell reads an optional statement from "st" and an optional title from "t",
            // each left null when absent, and takes its size from a required "dim" child.
            if (t == "ist")
            {
                var istatement = o.AsObj("st");
                var cce = new Ist(istatement == null ? null : istatement.Name);
                var dim = GridDim.ValueOf(o.AsObj("dim").Name);
                var tobj = o.AsObj("t");
                cce.Title = tobj == null ? null : tobj.Name;
                return new List<LadderCellBase> { new IstCell(dim, cce) };
            }
            // The string comparison is case-sensitive, so "END" here and the lower-case "end" root
            // name in Translate are distinct values.
            if (t == "END")
            {
                return new List<LadderCellBase> { new EndCell(EndCellType.End) };
            }
            return null;
        }

        private List<LadderCellBase> ToSrcCell(HierarchyScript.ObjNode objectNode)
        {
            // "n" must parse as an int, otherwise the entry is invalid. int.TryParse accepts a
            // leading sign, so a value such as "-1" still builds a cell.
            var n = 0;
            if (!int.TryParse(objectNode.AsObj("n").Name, out n))
            {
                throw new LadderSerializerInvalidFormatException();
            }
            return new List<LadderCellBase> { new SrcCell(n) };
        }

        private List<LadderCellBase> ToDstCell(HierarchyScript.ObjNode objectNode)
        {
            // Identical rule to ToSrcCell, except that the parsed number builds a DstCell.
            var n = 0;
            if (!int.TryParse(objectNode.AsObj("n").Name, out n))
            {
                throw new LadderSerializerInvalidFormatException();
            }
            return new List<LadderCellBase> { new DstCell(n) };
        }

        /// <summary>
        /// PouCompositeのType引数のIdStringと引数要素のIdが一致しているかどうか調べる。
        /// </summary>
        /// <param name="key">Pou引数要素のId文字列</param>
        /// <param name="elem">Node</param>
        /// <returns></returns>
        private bool IsMatch(string key, HierarchyScript.Node elem)
        {
            // Only object nodes can match; any other node kind returns false.
            if (!(elem is HierarchyScript.ObjNode))
            {
                return false;
            }
            var l = (elem as HierarchyScript.ObjNode).AsObj("l");
            if (l == null)
            {
                return false;
            }
            // The key is compared with "id" under "l" first, and with "n" only when "id" is
            // absent, so an entry carrying both is compared by its id alone.
            var nid = l.AsObj("id");
            if (nid == null)
            {
                nid = l.AsObj("n");
            }
            if (nid == null)
            {
                return false;
            }
            else
            {
                // string.Equals(string) is ordinal and case-sensitive: key "Abc" matches "Abc" but
                // not "abc".
                return nid.Name.Equals(key);
            }
        }
        private LadderBlockGrid GenerateFunctionBlockCompositeGrid(HierarchyScript.ObjNode obj, Id id, string szRootName)
        {
            // A pointer is built only when "p" has an "s" child with a non-empty name and the
            // variable translation returns non-null. Its statement then comes from the "st" child
            // through a fresh comment translator.
            Pointer ptr = null;
            var pointerObj = obj.AsObj("p");
            if (pointerObj != null)
            {
                var o = pointerObj.AsObj("s");
                if (o != null)
                {
                    if (!string.IsNullOrEmpty(o.Name))
                    {
                        var v = is2v.Translate(o);
                        ptr = v == null ? null : new Pointer(v);

                        var statement = pointerObj.AsObj("st");
                        if (ptr != null && statement != null)
                        {
                            var translator = new IdStringToCommentTranslator();
                            ptr.PIStatement = new PIStatement(translator.TranslateText(statement),
                                                              translator.TranslateStorageType(statement));
                        }
                    }
                }
            }

            // The function block grid is built before "dim" is read, so a definition that cannot
            // be found throws PouDefNotFoundException even if "dim" is also missing; only the
            // column size of "dim" reaches the composite.
            var fbg = GenerateFunctionBlockGrid(obj, szRootName);
            var dim = GridDim.ValueOf(obj.AsObj("dim").Name);

            var fbcg = new FunctionBlockCompositeGrid(id, fbg, dim.ColSize, LabelDatabase);

            var pouDef = fbcg.FunctionBlock.PouDef;
            // With no definition there are no arguments to bind, so the composite is returned as
            // constructed, also without the pointer cell built above.
            if (pouDef == null)
            {
                return fbcg;
            }

            if (ptr != null)
            {
                fbcg.PointerCell = new PointerCell(ptr);
            }

            // Inputs are driven by the definition's Ins list, not by the script list. Script
            // entries that match no definition input are ignored, and inputs without a match keep
            // the grid the composite was created with.
            var il = obj.AsList("ig");
            if (il != null)
            {
                for (var i = 0; i < pouDef.Ins.Count; ++i)
                {
                    var v = pouDef.Ins[i];
                    if (il != null)
                    {
                        // The key is the Id string for a Label and the plain name for anything
                        // else. A Label must also be a DefinedLabel, and every other input must be
                        // an UndefinedLabel, for the casts to succeed.
                        var key = (string)null;
                        if (v is Label)
                        {
                            key = i2s.Translate(((DefinedLabel)(v as Label)).Id);
                        }
                        else
                        {
                            key = (v as UndefinedLabel).Name;
                        }
                        // Lookup may return null; label then stays null for this input and counts
                        // as permission to change the argument type below.
                        var label = LabelDatabase.Lookup(v);

                        // Matching first uses the key. When the label is known and the key gives
                        // zero or several matches, the search is repeated with the label's name,
                        // and only exactly one match binds. Example: two entries share the id
                        // string and one entry matches the name, so that entry is used. Count()
                        // re-runs the Where filter each time it is called.
                        var elems = il.Elements.Where((elem) => { return IsMatch(key, elem); });
                        if (label != null && elems.Count() != 1)
                        {
                            key = label.Name;
                            elems = il.Elements.Where((elem) => { return IsMatch(key, elem); });
                        }
                        if (elems.Count() == 1)
                        {
                            var argObj = elems.First() as HierarchyScript.ObjNode;
                            // "cbag" entries describe a circuit-block argument and "vag" entries a
                            // variable argument; any other entry name leaves the argument
                            // untouched.
                            switch (argObj.Name)
                            {   // アーギュメントの種類
                                case "cbag":
                                    // When the label is unknown or the composite allows a type
                                    // change, the argument is turned into a circuit block and its
                                    // flat grid is copied from the entry's "fg". Otherwise the
                                    // flat grid is copied only if the argument is already a
                                    // circuit block, and a variable argument keeps its content.
                                    if (label == null
                                        || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fbcg.ChangeInArgToCircuitBlock(v);
                                        var argGrid = fbcg.GetInBlockGrid(v);
                                        (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                            GenerateFlatGrid(argObj.AsObj("fg")));
                                    }
                                    else
                                    {
                                        var argGrid = fbcg.GetInBlockGrid(v);
                                        if (argGrid is CircuitBlockArgGrid)
                                        {
                                            (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                                GenerateFlatGrid(argObj.AsObj("fg")));
                                        }
                                        else if (argGrid is VariableArgGrid)
                                        {
                                            // HACK argObjがCircuitBlockのときvCellを無視します
                                        }
                                    }
                                    break;

                                case "vag":
                                    if (label == null
                                        || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        // After the change, the variable cell comes from the
                                        // entry's "v" child, with an optional note built from
                                        // "note" with its "t" text and "st" storage type. With no
                                        // "v" child the argument is still switched to a variable,
                                        // but no variable cell is assigned here.
                                        fbcg.ChangeInArgToVariable(v);
                                        var argGrid = fbcg.GetInBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            var vvv = is2v.Translate(vagObj);
                                            (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                            var note = argObj.AsObj("note");
                                            if (note != null)
                                            {
                                                (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without permission to change the type, the entry is
                                        // applied only when the argument already is a variable
                                        // argument.
                                        var argGrid = fbcg.GetInBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            if (argGrid is VariableArgGrid)
                                            {
                                                var vvv = is2v.Translate(vagObj);
                                                (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                                var note = argObj.AsObj("note");
                                                if (note != null)
                                                {
                                                    (argGrid as VariableArgGrid).VariableCell.Note = new Note(
                                                                                                            note.AsObj("t").Name,
                                                                                                            Script.ToCommentStorageType(note.AsObj("st").Name));
                                                }
                                            }
                                            else
                                            {
                                                // HACK vagObjがCircuitBlockArg型のときvCellを無視します
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            var maxColSize = 0;

            // Outputs follow the same key matching and "cbag"/"vag" handling as inputs, using the
            // Out variants of the change and grid lookup methods.
            var ol = obj.AsList("og");
            if (ol != null)
            {
                for (var i = 0; i < pouDef.Outs.Count; ++i)
                {
                    var v = pouDef.Outs[i];
                    if (ol != null)
                    {
                        var key = (string)null;
                        if (v is Label)
                        {
                            key = i2s.Translate(((DefinedLabel)(v as Label)).Id);
                        }
                        else
                        {
                            key = (v as UndefinedLabel).Name;
                        }
                        var label = LabelDatabase.Lookup(v);

                        var elems = ol.Elements.Where((elem) => { return IsMatch(key, elem); });
                        if (label != null && elems.Count() != 1)
                        {
                            key = label.Name;
                            elems = ol.Elements.Where((elem) => { return IsMatch(key, elem); });
                        }
                        if (elems.Count() == 1)
                        {
                            var argObj = elems.First() as HierarchyScript.ObjNode;
                            switch (argObj.Name)
                            {   // アーギュメントの種類
                                case "cbag":
                                    if (label == null
                                        || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fbcg.ChangeOutArgToCircuitBlock(v);
                                        var argGrid = fbcg.GetOutBlockGrid(v);
                                        (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                            GenerateFlatGrid(argObj.AsObj("fg")));
                                        Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                    }
                                    else
                                    {
                                        var argGrid = fbcg.GetOutBlockGrid(v);
                                        if (argGrid is CircuitBlockArgGrid)
                                        {
                                            (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                                GenerateFlatGrid(argObj.AsObj("fg")));
                                            Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                        }
                                        else if (argGrid is VariableArgGrid)
                                        {
                                            // HACK argObjがCircuitBlockのときvCellを無視します
                                        }
                                    }
                                    break;

                                case "vag":
                                    if (label == null
                                        || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fbcg.ChangeOutArgToVariable(v);
                                        var argGrid = fbcg.GetOutBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            var vvv = is2v.Translate(vagObj);
                                            (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                            var note = argObj.AsObj("note");
                                            if (note != null)
                                            {
                                                (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var argGrid = fbcg.GetOutBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            if (argGrid is VariableArgGrid)
                                            {
                                                var vvv = is2v.Translate(vagObj);
                                                (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                                var note = argObj.AsObj("note");
                                                if (note != null)
                                                {
                                                    (argGrid as VariableArgGrid).VariableCell.Note = new Note(
                                                                                                            note.AsObj("t").Name,
                                                                                                            Script.ToCommentStorageType(note.AsObj("st").Name));
                                                }
                                            }
                                            else
                                            {
                                                // HACK vagObjがCircuitBlockArg型のときvCellを無視します
                                            }
                                        }

                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            return fbcg;
        }
        private FunctionBlockGrid GenerateFunctionBlockGrid(HierarchyScript.ObjNode obj, string szRootName)
        {
            // Wraps the function block built from the same object node; the "fb" child is required
            // by GenerateFunctionBlock.
            return new FunctionBlockGrid(GenerateFunctionBlock(obj, szRootName));
        }

        /// <summary>
        /// スクリプトデータからFunctionBlock型の要素を生成する。
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="szRootName">取得元DB名</param>
        private FunctionBlock GenerateFunctionBlock(HierarchyScript.ObjNode obj, string szRootName)
        {
            var fbo = obj.AsObj("fb");
            if (fbo == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            // 定義名
            var defNameText = fbo.AsObj("dn").Name;
            // A definition name of "?" marks a generic definition, whose name is then read from
            // "udn". "dn" itself must be present because its name is read directly.
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fbo.AsObj("udn").Name;
            }
            // ディクショナリからロードして定義を生成する。
            FunctionBlockDef def;
            // Only a "bd" value of exactly "0" builds the definition from the script. A missing
            // "bd" or any other value loads the definition from the database under szRootName, and
            // a failed load throws PouDefNotFoundException.
            var defObj = fbo.AsObj("bd");
            var definedDefInDb = true;
            //  スクリプトから生成すべきかどうか
            if (defObj != null && "0".Equals(defObj.Name))
            {
                //  BodyDefが"0"なので、スクリプトから生成すべし。
                def = GenerateFunctionBlockDef(obj);
                definedDefInDb = false;
            }
            else
            {
                def = FunctionBlockDatabase.GetDefStringArg(defNameText, szRootName);
                if (def == null)
                {
                    //  取得不能の場合は例外スロー。
                    throw new PouDefNotFoundException();
                }
                definedDefInDb = true;
            }

            // "in" supplies the instance variable and must be present. Only when IsM2GProject is
            // true does the name "A" go through the variable translator. Every other name becomes
            // a Label if it contains "_lid/", and otherwise an UndefinedLabel holding the raw
            // text.
            var ino = fbo.AsObj("in");
            Variable id = null;
            // IsM2GProject opens an EntityProvider on each call, so this check runs once for every
            // function block built.
            if (IsM2GProject())
            {
                if (ino.Name.Equals("A"))
                {
                    id = is2v.Translate(ino);
                }
                else
                {
                    var s = ino.Name;
                    if (s.Contains("_lid/"))
                    {
                        id = new Label(s2i.Translate(s));
                    }
                    else
                    {
                        id = new UndefinedLabel(s);
                    }
                }
            }
            else
            {
                var s = ino.Name;
                if (s.Contains("_lid/"))
                {
                    id = new Label(s2i.Translate(s));
                }
                else
                {
                    id = new UndefinedLabel(s);
                }
            }
            // definedDefInDb records which branch supplied the definition: false for a
            // script-built definition, true for a database one.
            return new FunctionBlock(def, id, definedDefInDb);
        }
        /// <summary>
        /// スクリプトデータからFunctionBlockDef型の要素を生成する。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private FunctionBlockDef GenerateFunctionBlockDef(HierarchyScript.ObjNode obj)
        {
            // Argument lists come from "ig" and "og"; a missing list gives an empty argument list
            // rather than an error.
            var inObjList = obj.AsList("ig");
            var outObjList = obj.AsList("og");

            var inList = new List<Variable>();
            var outList = new List<Variable>();

            //  入力引数設定
            if (inObjList != null)
            {
                for (var i = 0; i < inObjList.Elements.Count; i++)
                {
                    var o = inObjList.Elements[i] as HierarchyScript.ObjNode;
                    // Entries without an "l" child are skipped, so the built list can be shorter
                    // than the script list, and its indexes need not match the entry indexes.
                    var node = o.AsObj("l");

                    if (node != null)
                    {
                        // An "n" child under "l" yields an UndefinedLabel with that text;
                        // otherwise the whole "l" node is passed to the variable translator.
                        var tmpUserStr = node.AsObj("n");           // 　 Label文字列
                        if (tmpUserStr != null)
                        {//　 UndefinedLabelの場合
                            inList.Add(new UndefinedLabel(tmpUserStr.Name));
                        }
                        else
                        {
                            // Labelの場合
                            var variable = is2v.Translate(node);
                            inList.Add(variable);
                        }
                    }
                }
            }

            //  出力引数設定
            if (outObjList != null)
            {
                // Outputs use the same per-entry rules as inputs.
                for (var i = 0; i < outObjList.Elements.Count; i++)
                {
                    var o = outObjList.Elements[i] as HierarchyScript.ObjNode;
                    var node = o.AsObj("l");

                    if (node != null)
                    {
                        var tmpUserStr = node.AsObj("n");           // 　 Label文字列
                        if (tmpUserStr != null)
                        {//　 UndefinedLabelの場合
                            outList.Add(new UndefinedLabel(tmpUserStr.Name));
                        }
                        else
                        {
                            // Labelの場合
                            var variable = is2v.Translate(node);
                            outList.Add(variable);
                        }
                    }
                }
            }
            // The name is read from "fb" with the same "?"/"udn" rule as GenerateFunctionBlock, so
            // both methods resolve the same definition name.
            var fbo = obj.AsObj("fb");
            var defNameText = fbo.AsObj("dn").Name;             // 定義名
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fbo.AsObj("udn").Name;
            }
            // The definition gets null as its first argument and an empty list in its last
            // position, the positions the traceability builder fills from PouId and Publics.
            return new FunctionBlockDef(null,
                                        defNameText,
                                        inList,
                                        outList,
                                        new List<Variable>());
        }
        /// <summary>
        /// スクリプトデータからFunctionDef型の要素を生成する。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private FunctionDef GenerateFunctionDef(HierarchyScript.ObjNode obj)
        {
            // Follows GenerateFunctionBlockDef entry for entry, but takes the definition name from
            // "fun" instead of "fb".
            var inObjList = obj.AsList("ig");
            var outObjList = obj.AsList("og");

            var inList = new List<Variable>();
            var outList = new List<Variable>();

            //  入力引数設定
            if (inObjList != null)
            {
                for (var i = 0; i < inObjList.Elements.Count; i++)
                {
                    var o = inObjList.Elements[i] as HierarchyScript.ObjNode;
                    var node = o.AsObj("l");

                    if (node != null)
                    {
                        var tmpUserStr = node.AsObj("n");           // 　 Label文字列
                        if (tmpUserStr != null)
                        {//　 UndefinedLabelの場合
                            inList.Add(new UndefinedLabel(tmpUserStr.Name));
                        }
                        else
                        {
                            // Labelの場合
                            var variable = is2v.Translate(node);
                            inList.Add(variable);
                        }
                    }
                }
            }

            //  出力引数設定
            if (outObjList != null)
            {
                for (var i = 0; i < outObjList.Elements.Count; i++)
                {
                    var o = outObjList.Elements[i] as HierarchyScript.ObjNode;
                    var node = o.AsObj("l");

                    if (node != null)
                    {
                        var tmpUserStr = node.AsObj("n");           // 　 Label文字列
                        if (tmpUserStr != null)
                        {//　 UndefinedLabelの場合
                            outList.Add(new UndefinedLabel(tmpUserStr.Name));
                        }
                        else
                        {
                            // Labelの場合
                            var variable = is2v.Translate(node);
                            outList.Add(variable);
                        }
                    }
                }
            }
            var fbo = obj.AsObj("fun");
            var defNameText = fbo.AsObj("dn").Name;             // 定義名
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fbo.AsObj("udn").Name;
            }
            // The definition gets null as its first argument and -1 in the position that
            // GenerateFunctionTraceabilityId fills from ExtendableInArgStartNo.
            return new FunctionDef(null, defNameText, inList, outList, -1);
        }

        private LadderBlockGrid GenerateFunctionCompositeGrid(HierarchyScript.ObjNode obj, Id id, string szRootName)
        {
            // The pointer follows the same rules as in the function block composite: only a
            // non-empty "s" name under "p" whose translation is non-null produces one.
            Pointer ptr = null;
            var pointerObj = obj.AsObj("p");
            if (pointerObj != null)
            {
                var o = pointerObj.AsObj("s");
                if (o != null)
                {
                    if (!string.IsNullOrEmpty(o.Name))
                    {
                        var v = is2v.Translate(o);
                        ptr = v == null ? null : new Pointer(v);

                        var statement = pointerObj.AsObj("st");
                        if (ptr != null && statement != null)
                        {
                            var translator = new IdStringToCommentTranslator();
                            ptr.PIStatement = new PIStatement(translator.TranslateText(statement),
                                                              translator.TranslateStorageType(statement));
                        }
                    }
                }
            }

            // The function grid resolves its definition first. Unlike the function block composite
            // there is no early return for a null definition, so PouDef is used directly below.
            var fg = GenerateFunctionGrid(obj, szRootName);
            var dim = GridDim.ValueOf(obj.AsObj("dim").Name);

            var fc = new FunctionCompositeGrid(id, fg, dim.ColSize, LabelDatabase);

            var pouDef = fc.Function.PouDef;

            if (ptr != null)
            {
                fc.PointerCell = new PointerCell(ptr);
            }

            // Both lists are read up front. Inputs and outputs are then bound by key with the same
            // matching and "cbag"/"vag" rules as GenerateFunctionBlockCompositeGrid.
            var il = obj.AsList("ig");
            var ol = obj.AsList("og");

            var maxColSize = 0;

            if (il != null)
            {
                // Example of one pass: a DefinedLabel input whose Id string matches exactly one
                // "ig" entry binds that entry. If it matches none and the label is known, the
                // label's name is compared instead, and a single match by name binds.
                for (var i = 0; i < pouDef.Ins.Count; ++i)
                {
                    var v = pouDef.Ins[i];
                    if (il != null)
                    {
                        var key = (string)null;
                        if (v is Label)
                        {
                            key = i2s.Translate(((DefinedLabel)(v as Label)).Id);
                        }
                        else
                        {
                            key = (v as UndefinedLabel).Name;
                        }
                        var label = LabelDatabase.Lookup(v);

                        var elems = il.Elements.Where((elem) => { return IsMatch(key, elem); });
                        if (label != null && elems.Count() != 1)
                        {
                            key = label.Name;
                            elems = il.Elements.Where((elem) => { return IsMatch(key, elem); });
                        }
                        if (elems.Count() == 1)
                        {
                            var argObj = elems.First() as HierarchyScript.ObjNode;
                            switch (argObj.Name)
                            {   // アーギュメントの種類
                                case "cbag":
                                    if (label == null
                                        || fc.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fc.ChangeInArgToCircuitBlock(v);
                                        var argGrid = fc.GetInBlockGrid(v);
                                        (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                            GenerateFlatGrid(argObj.AsObj("fg")));
                                        maxColSize = Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                    }
                                    else
                                    {
                                        var argGrid = fc.GetInBlockGrid(v);
                                        if (argGrid is CircuitBlockArgGrid)
                                        {
                                            (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                                GenerateFlatGrid(argObj.AsObj("fg")));
                                            maxColSize = Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                        }
                                        else if (argGrid is VariableArgGrid)
                                        {
                                            // HACK argObjがCircuitBlockのときvCellを無視します
                                        }
                                    }
                                    break;

                                case "vag":
                                    if (label == null
                                        || fc.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fc.ChangeInArgToVariable(v);
                                        var argGrid = fc.GetInBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            var vvv = is2v.Translate(vagObj);
                                            (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                            var note = argObj.AsObj("note");
                                            if (note != null)
                                            {
                                                (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var argGrid = fc.GetInBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            if (argGrid is VariableArgGrid)
                                            {
                                                var vvv = is2v.Translate(vagObj);
                                                (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                                var note = argObj.AsObj("note");
                                                if (note != null)
                                                {
                                                    (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                                }
                                            }
                                            else
                                            {
                                                // HACK vagObjがCircuitBlockArg型のときvCellを無視します
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            // Outputs are bound after all inputs, each with its own key lookup against the "og"
            // list.
            if (ol != null)
            {
                for (var i = 0; i < pouDef.Outs.Count; ++i)
                {
                    var v = pouDef.Outs[i];
                    if (ol != null)
                    {
                        var key = (string)null;
                        if (v is Label)
                        {
                            key = i2s.Translate(((DefinedLabel)(v as Label)).Id);
                        }
                        else
                        {
                            key = (v as UndefinedLabel).Name;
                        }
                        var label = LabelDatabase.Lookup(v);

                        var elems = ol.Elements.Where((elem) => { return IsMatch(key, elem); });
                        if (label != null && elems.Count() != 1)
                        {
                            key = label.Name;
                            elems = ol.Elements.Where((elem) => { return IsMatch(key, elem); });
                        }
                        if (elems.Count() == 1)
                        {
                            var argObj = elems.First() as HierarchyScript.ObjNode;
                            switch (argObj.Name)
                            {   // アーギュメントの種類
                                case "cbag":
                                    if (label == null
                                        || fc.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fc.ChangeOutArgToCircuitBlock(v);
                                        var argGrid = fc.GetOutBlockGrid(v);
                                        (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                            GenerateFlatGrid(argObj.AsObj("fg")));
                                        Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                    }
                                    else
                                    {
                                        var argGrid = fc.GetOutBlockGrid(v);
                                        if (argGrid is CircuitBlockArgGrid)
                                        {
                                            (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                                GenerateFlatGrid(argObj.AsObj("fg")));
                                            Math.Max(maxColSize, argGrid.Dimension.ColSize);
                                        }
                                        else if (argGrid is VariableArgGrid)
                                        {
                                            // HACK argObjがCircuitBlockのときvCellを無視します
                                        }
                                    }
                                    break;

                                case "vag":
                                    if (label == null
                                        || fc.PouComposite.CanChangeArgType(label.VariableType))
                                    {
                                        fc.ChangeOutArgToVariable(v);
                                        var argGrid = fc.GetOutBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            var vvv = is2v.Translate(vagObj);
                                            (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                            var note = argObj.AsObj("note");
                                            if (note != null)
                                            {
                                                (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var argGrid = fc.GetOutBlockGrid(v);
                                        var vagObj = argObj.AsObj("v");
                                        if (vagObj != null)
                                        {
                                            if (argGrid is VariableArgGrid)
                                            {
                                                var vvv = is2v.Translate(vagObj);
                                                (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                                var note = argObj.AsObj("note");
                                                if (note != null)
                                                {
                                                    (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                          Script.ToCommentStorageType(note.AsObj("st").Name));
                                                }
                                            }
                                            else
                                            {
                                                // HACK vagObjがCircuitBlockArg型のときvCellを無視します
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            return fc;

            //  ファンクションのグリッドでは接続線が存在しないのでそれきの処理をまるっと省いた
        }

        private FunctionGrid GenerateFunctionGrid(HierarchyScript.ObjNode obj, string szRootName)
        {
            // Wraps the function built by GenerateFunction; the "fun" child is required.
            return new FunctionGrid(GenerateFunction(obj, szRootName));
        }

        /// <summary>
        /// スクリプトデータからFunction型の要素を生成する。
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="szRootName">取得元DB名</param>
        private Function GenerateFunction(HierarchyScript.ObjNode obj, string szRootName)
        {
            // Resolves the definition by the same rules as GenerateFunctionBlock, but from the
            // "fun" child and the function database.
            var fo = obj.AsObj("fun");
            if (fo == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            // 定義名
            var defNameText = fo.AsObj("dn").Name;
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fo.AsObj("udn").Name;
            }
            // ディクショナリからロードして定義を生成する。
            FunctionDef def;
            var defObj = fo.AsObj("bd");
            bool definedDefInDb;
            //  スクリプトから生成すべきかどうか
            if (defObj != null && "0".Equals(defObj.Name))
            {
                //  BodyDefが"0"なので、スクリプトから生成すべし。
                def = GenerateFunctionDef(obj);
                definedDefInDb = false;
            }
            else
            {
                def = FunctionDatabase.GetDefStringArg(defNameText, szRootName);
                if (def == null)
                {
                    //  取得不能の場合は例外スロー。
                    throw new PouDefNotFoundException();
                }
                definedDefInDb = true;
            }

            // A function carries no instance variable, so only the definition and its source flag
            // are passed.
            var fun = new Function(def, definedDefInDb);

            // An optional "eiac" value sets ExtendableInArgCount. A value that does not parse as
            // an int is ignored, and the count stays as the Function constructor set it.
            var extendableInArgInfo = fo.AsObj("eiac");

            if (extendableInArgInfo != null)
            {
                int extendableInArgCount;

                if (Int32.TryParse(extendableInArgInfo.Name, out extendableInArgCount))
                {
                    fun.ExtendableInArgCount = extendableInArgCount;
                }
            }

            return fun;
        }

        private StatementGrid GenerateStatementGrid(HierarchyScript.ObjNode obj, Id id)
        {
            // "st" is required; its text and storage type are read through the comment translator,
            // and the block size comes from a required "dim" child.
            var tr = new IdStringToCommentTranslator();
            var to = obj.AsObj("st");
            if (to == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            return new StatementGrid(new Statement(id, tr.TranslateText(to),
                                     tr.TranslateStorageType(to)), GridDim.ValueOf(obj.AsObj("dim").Name));
        }

        private LadderBlockGrid GenerateNopGrid(HierarchyScript.ObjNode obj, Id id)
        {
            // The "nop" child's name selects the NOP kind. "fnn" takes its number from "n" and
            // builds a FixedNumberNop, while "tn" takes it from "m" and builds a TilNop; both then
            // read "dim" for the block size.
            var note = obj.AsObj("nop");
            if (note == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            var n = 0;
            switch (note.Name)
            {
                case "fnn":
                    if (!int.TryParse(note.AsObj("n").Name, out n))
                    {
                        throw new LadderSerializerInvalidFormatException();
                    }
                    return new NopBlockGrid(new FixedNumberNop(id, n), GridDim.ValueOf(obj.AsObj("dim").Name));

                case "tn":
                    if (!int.TryParse(note.AsObj("m").Name, out n))
                    {
                        throw new LadderSerializerInvalidFormatException();
                    }
                    return new NopBlockGrid(new TilNop(id, n), GridDim.ValueOf(obj.AsObj("dim").Name));

                // Any other NOP kind counts as unsupported rather than malformed, so it raises a
                // different exception type.
                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        private EndBlockGrid GenerateEndBlockGrid(HierarchyScript.ObjNode obj, Id id)
        {
            // Each check throws the same invalid-format exception: "type" must exist and equal
            // "end" exactly, and "dim" must exist.
            var type = obj.AsObj("type");
            if (type == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            if (!type.Name.Equals("end"))
            {
                throw new LadderSerializerInvalidFormatException();
            }
            var dimObj = obj.AsObj("dim");
            if (dimObj == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            return new EndBlockGrid(id, EndCellType.End, GridDim.ValueOf(dimObj.Name));
        }

        /// <summary>
        /// ラダーシリアライズフォーマットからGridモデルを生成する。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="scriptdef">スクリプトから生成した定義</param>
        /// <returns></returns>
        public LadderBlockGrid TraceabilityIdTranslate(Id id, string data, PouDef scriptdef)
        {
            // Parses exactly like Translate, but always from the start of the string, and throws
            // on trailing text.
            var node = new HierarchyScript.ObjNode();
            var ps = new HierarchyScript.PositionedString(data);
            var sb = new HierarchyScript.StringBag();

            sb.Parse(ps);
            ps.Inc();
            node.Parse(ps);
            node.Resolve(sb);
            if (!ps.IsEnd) throw new LadderSerializerInvalidFormatException();

            var name = node.Name;
            // Dispatches on the same root names as Translate. Only "funcs" and "fbcs" use
            // scriptdef, and statement, NOP and END blocks go through the plain builders.
            switch (name)
            {
                case "cb":
                    return GenerateCircuitBlockGridTraceabilityId(node, id);

                case "funcs":
                    return GenerateFunctionCompositeGridTraceabilityId(node, id, scriptdef);

                case "fbcs":
                    return GenerateFunctionBlockCompositeGridTraceabilityId(node, id, scriptdef);

                case "st":
                    return GenerateStatementGrid(node, id);

                case "nop":
                    return GenerateNopGrid(node, id);

                case "end":
                    return GenerateEndBlockGrid(node, id);

                default:
                    throw new LadderSerializerUnsupportedItemException();
            }
        }

        private CircuitBlockGrid GenerateCircuitBlockGridTraceabilityId(HierarchyScript.ObjNode node, Id id)
        {
            // Same layout as GenerateCircuitBlockGrid, but variables and circuit elements go
            // through the traceability translators.
            return new CircuitBlockGrid(id, 0)
            {
                PointerGrid = GeneratePointerGridTraceabilityId(node.AsObj("pg")),
                FlatGrid = GenerateFlatGridTraceabilityId(node.AsObj("fg"))
            };
        }

        private PointerGrid GeneratePointerGridTraceabilityId(HierarchyScript.ObjNode node)
        {
            // Mirrors GeneratePointerGrid, including the skip for an empty "s" name and the
            // rewrapping of translation failures.
            var grid = new PointerGrid();

            if (node == null) return grid;

            var pl = node.AsList("ps");

            if (pl != null)
            {
                foreach (var elem in pl.Elements)
                {
                    var po = elem as HierarchyScript.ObjNode;

                    var pos = GridPos.ValueOf(po.AsObj("pos").Name);
                    var so = po.AsObj("s");

                    if (so != null && so.Name != null && so.Name.Length > 0)
                    {
                        Variable v = null;
                        try
                        {
                            // Only this translator call differs from GeneratePointerGrid.
                            v = is2v.TraceabilityIdTranslate(so);
                        }
                        catch (System.Exception)
                        {
                            throw new LadderSerializerInvalidFormatException();
                        }

                        var ptr = new Pointer(v);

                        var statement = po.AsObj("st");
                        if (statement != null)
                        {
                            ptr.PIStatement = new PIStatement(statement.AsObj("t").Name,
                                                              Script.ToCommentStorageType(statement.AsObj("st").Name));
                        }
                        grid.SetPointerCell(pos, new PointerCell(ptr));
                    }
                }
            }

            return grid;
        }

        private FlatGrid GenerateFlatGridTraceabilityId(HierarchyScript.ObjNode node)
        {
            // Mirrors GenerateFlatGrid: "dim" is required, and cells are placed one after another
            // from each entry's position.
            var grid = new FlatGrid();

            var dimNode = node.AsObj("dim");
            if (dimNode == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }
            grid.Dimension = GridDim.ValueOf(dimNode.Name);

            var ecl = node.AsList("es");
            if (ecl != null)
            {
                foreach (var elem in ecl.Elements)
                {
                    var eno = elem as HierarchyScript.ObjNode;
                    var gridPos = GridPos.ValueOf(eno.AsObj("pos").Name);
                    // Each cell list comes from ToCellsTraceabilityId, so circuit elements inside
                    // this grid also use the traceability translation.
                    foreach (var ce in ToCellsTraceabilityId(eno))
                    {
                        grid.SetCell(gridPos, ce);
                        gridPos = gridPos.Diff(1, 0);
                    }
                }
            }

            var vl = node.AsList("vs");
            if (vl != null)
            {
                foreach (var elem in vl.Elements)
                {
                    var pos = GridPos.ValueOf((elem as HierarchyScript.ObjNode).AsObj("pos").Name);
                    grid.SetConnected(pos, true);
                }
            }

            return grid;
        }

        private List<LadderCellBase> ToCellsTraceabilityId(HierarchyScript.ObjNode en)
        {
            // Handles the same cell names as ToCells, with "ce" tested last so that its else
            // branch returns null for every unknown name.
            var o = en.AsObj("s");
            var t = o.Name;
            /// セル要素タイプによって場合分けし、リストを作成
            if (t == "-") return new List<LadderCellBase> { new HLineCell() };

            if (t == "src") return ToSrcCell(o);

            if (t == "dst") return ToDstCell(o);

            if (t == "ist")
            {
                var istatement = o.AsObj("st");
                var cce = new Ist(istatement == null ? null : istatement.Name);
                var dim = GridDim.ValueOf(o.AsObj("dim").Name);
                var tobj = o.AsObj("t");
                cce.Title = tobj == null ? null : tobj.Name;
                return new List<LadderCellBase> { new IstCell(dim, cce) };
            }

            if (t == "END")
            {
                return new List<LadderCellBase> { new EndCell(EndCellType.End) };
            }

            if (t == "ce")
            {
                o.AsObj("op");
                // Only the circuit-element translation differs from ToCells; the split into cells
                // by argument count is the same.
                var cce = is2ce.TraceabilityIdTranslate(o);
                if (SingleCellElementCell.IsSingleCellElement(cce))
                {
                    return new List<LadderCellBase> { new SingleCellElementCell(cce) };
                }
                else
                {
                    var cl = new List<LadderCellBase>();
                    cl.Add(new CommandCell(cce));
                    for (var i = 0; i < cce.Args.Count; ++i)
                    {
                        cl.Add(new ArgumentCell(cce, i));
                    }

                    return cl;
                }
            }
            else
            {
                /// セル要素タイプがどれにも当てはまらない値であれば、nullを返す
                return null;
            }
        }

        private LadderBlockGrid GenerateFunctionCompositeGridTraceabilityId(HierarchyScript.ObjNode obj, Id id, PouDef scriptdef)
        {
            // Unlike the plain builder, no check on "s" or its name comes before the translation,
            // so a present "p" must carry an "s" child.
            Pointer ptr = null;
            var pointerObj = obj.AsObj("p");
            if (pointerObj != null)
            {
                var o = pointerObj.AsObj("s");
                var v = is2v.TraceabilityIdTranslate(o);
                ptr = v == null ? null : new Pointer(v);

                var statement = pointerObj.AsObj("st");
                if (ptr != null && statement != null)
                {
                    var translator = new IdStringToCommentTranslator();
                    ptr.PIStatement = new PIStatement(translator.TranslateText(statement),
                                                      translator.TranslateStorageType(statement));
                }
            }

            // scriptdef is cast with as, so a definition that is not a FunctionDef arrives as
            // null.
            var fg = GenerateFunctionGridTraceabilityId(obj, scriptdef as FunctionDef);
            var dim = GridDim.ValueOf(obj.AsObj("dim").Name);

            var fc = new FunctionCompositeGrid(id, fg, dim.ColSize, LabelDatabase);

            var pouDef = fc.Function.PouDef;

            if (ptr != null)
            {
                fc.PointerCell = new PointerCell(ptr);
            }

            var il = obj.AsList("ig");
            var ol = obj.AsList("og");

            if (il != null)
            {
                // Arguments are bound by position: index i selects the grid, the script entry and
                // the definition input together, and the loop stops at the shorter of the grid
                // list and the script list. Example: 3 input grids and 2 "ig" entries bind indexes
                // 0 and 1 only.
                for (var i = 0; i < fc.InGrids.Count() && il.Elements.Count() > i; ++i)
                {
                    var argGrid = fc.InGrids[i];
                    var argObj = il.Elements[i] as HierarchyScript.ObjNode;
                    switch (argObj.Name)
                    {   // アーギュメントの種類
                        case "cbag":
                            // A "cbag" entry converts the argument only when it is not already a
                            // circuit block. If the label is known and the type change is refused,
                            // the grid stays as it was, and the check below then skips the entry.
                            if (!(argGrid is CircuitBlockArgGrid))
                            {
                                var label = (LabelInfo)null;
                                // Only Label inputs get label information; other inputs leave
                                // label null, which permits the change.
                                if (pouDef.Ins[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Ins[i] as Label);
                                }
                                if (label == null
                                     || fc.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fc.ChangeInArgToCircuitBlock(pouDef.Ins[i]);
                                    argGrid = fc.GetInBlockGrid(pouDef.Ins[i]);
                                }
                            }
                            if (argGrid is CircuitBlockArgGrid)
                            {
                                (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                    GenerateFlatGridTraceabilityId(argObj.AsObj("fg")));
                            }
                            break;

                        case "vag":
                            // The "vag" case mirrors "cbag": convert if needed and allowed, then
                            // fill the variable cell and optional note only when the grid is a
                            // variable argument.
                            if (!(argGrid is VariableArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Ins[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Ins[i] as Label);
                                }
                                if (label == null
                                     || fc.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fc.ChangeInArgToVariable(pouDef.Ins[i]);
                                    argGrid = fc.GetInBlockGrid(pouDef.Ins[i]);
                                }
                            }
                            if (argGrid is VariableArgGrid)
                            {
                                var vagObj = argObj.AsObj("v");
                                if (vagObj != null)
                                {
                                    var vvv = is2v.TraceabilityIdTranslate(vagObj);
                                    (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                    var note = argObj.AsObj("note");
                                    if (note != null)
                                    {
                                        (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                  Script.ToCommentStorageType(note.AsObj("st").Name));
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            if (ol != null)
            {
                // Outputs follow the same positional binding, indexing OutGrids, the "og" list and
                // pouDef.Outs with the same i.
                for (var i = 0; i < fc.OutGrids.Count() && ol.Elements.Count() > i; ++i)
                {
                    var argGrid = fc.OutGrids[i];
                    var argObj = ol.Elements[i] as HierarchyScript.ObjNode;
                    switch (argObj.Name)
                    {   // アーギュメントの種類
                        case "cbag":
                            if (!(argGrid is CircuitBlockArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Outs[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Outs[i] as Label);
                                }
                                if (label == null
                                    || fc.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fc.ChangeOutArgToCircuitBlock(pouDef.Outs[i]);
                                    argGrid = fc.GetOutBlockGrid(pouDef.Outs[i]);
                                }
                            }
                            if (argGrid is CircuitBlockArgGrid)
                            {
                                (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                    GenerateFlatGridTraceabilityId(argObj.AsObj("fg")));
                            }
                            break;

                        case "vag":
                            if (!(argGrid is VariableArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Outs[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Outs[i] as Label);
                                }
                                if (label == null
                                    || fc.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fc.ChangeOutArgToVariable(pouDef.Outs[i]);
                                    argGrid = fc.GetOutBlockGrid(pouDef.Outs[i]);
                                }
                            }
                            if (argGrid is VariableArgGrid)
                            {
                                var vagObj = argObj.AsObj("v");
                                if (vagObj != null)
                                {
                                    var vvv = is2v.TraceabilityIdTranslate(vagObj);
                                    (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                    var note = argObj.AsObj("note");
                                    if (note != null)
                                    {
                                        (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                  Script.ToCommentStorageType(note.AsObj("st").Name));
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            return fc;

            //  ファンクションのグリッドでは接続線が存在しないのでそれきの処理をまるっと省いた
        }

        private FunctionGrid GenerateFunctionGridTraceabilityId(HierarchyScript.ObjNode obj, FunctionDef def)
        {
            // Passes the caller's definition on so that GenerateFunctionTraceabilityId can fall
            // back to it.
            return new FunctionGrid(GenerateFunctionTraceabilityId(obj, def));
        }

        private Function GenerateFunctionTraceabilityId(HierarchyScript.ObjNode obj, FunctionDef scriptDef)
        {
            // "fun" is required, and the definition name follows the same "?"/"udn" rule as the
            // plain path.
            var fo = obj.AsObj("fun");
            if (fo == null)
            {
                throw new LadderSerializerInvalidFormatException();
            }

            // 定義名
            var defNameText = fo.AsObj("dn").Name;
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fo.AsObj("udn").Name;
            }

            // The flag is reset for every function built, so after this call it describes only
            // this function; IsGenericFunFb reads it.
            m_genericFunFb = false;

            // Services are requested from a new ServiceProvider on each call; the hardware info
            // provider is requested even when the instruction list is already cached.
            var provider = new ServiceProvider();

            IHWInfoProvider ihWInfoProvider;
            provider.ProvideService<IHWInfoProvider>(out ihWInfoProvider);
            // The built-in instruction list is loaded once per translator instance and reused by
            // later function and function block translations.
            if (m_ldBuildinInstructionDataList == null)
            {
                ihWInfoProvider.GetBuildinInstructionData(out m_ldBuildinInstructionDataList);
            }

            // Only entries with instruction type 1 or 2 whose name equals the definition name are
            // considered. For such an entry with POU kind 2, the built-in library controller
            // creates instruction data for its id, the flag is set and the scan stops. A name
            // match with another POU kind keeps scanning.
            foreach (var instructionData in m_ldBuildinInstructionDataList)
            {
                
                if (instructionData.iInstructionType.Equals(1)
                    || instructionData.iInstructionType.Equals(2))
                {
                    if(instructionData.szInstructionName.Equals(defNameText))
                    {
                        if (instructionData.iPouKind.Equals(2))
                        {
                            Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController BuildinLibInstructionController;
                            provider.ProvideService(out BuildinLibInstructionController);
                            var unInstructionDataID = default(ulong);
                            BuildinLibInstructionController.CreateBuildinInstructionDataById(instructionData.iInstructionID, ref unInstructionDataID);
                            m_genericFunFb = true;
                            break;
                        }
                    }
                    continue;
                }
            }

            // ディクショナリからロードして定義を生成する。
            FunctionDef definedDef;
            // A "bd" of "0" takes scriptDef directly. Otherwise the function database is read
            // under the root "Project". scriptDef replaces that result when nothing is found, or
            // when the two differ by Equals with the label database and no built-in instruction
            // matched. Example: a stored definition is found but differs from scriptDef and the
            // flag is false, so scriptDef is used and definedDefInDb becomes false.
            var defObj = fo.AsObj("bd");
            var definedDefInDb = true;
            //  スクリプトから生成すべきかどうか
            if (defObj != null && "0".Equals(defObj.Name))
            {
                //  BodyDefが"0"なので、スクリプトから生成すべし。
                definedDef = scriptDef;
                definedDefInDb = false;
            }
            else
            {
                definedDef = FunctionDatabase.GetDefStringArg(defNameText, "Project");
                definedDefInDb = true;
                // && binds tighter than ||, so a found database definition is kept when the flag
                // is set, even if it differs from scriptDef. scriptDef must be non-null whenever
                // this comparison is reached.
                if (definedDef == null
                    || !scriptDef.Equals(definedDef, LabelDatabase) && !m_genericFunFb)
                {
                    definedDef = scriptDef;
                    definedDefInDb = false;
                }
            }

            // Each Label argument is round-tripped through v2is and is2v.TraceabilityIdTranslate
            // and kept only if the result is still a Label, so the rebuilt list can be shorter
            // than the definition's. Other arguments are copied unchanged.
            var insDef = new List<Variable>();
            foreach (var arg in definedDef.Ins)
            {
                if (arg is Label)
                {
                    var translatedVariable = is2v.TraceabilityIdTranslate(v2is.Translate(arg));
                    if (translatedVariable is Label)
                    {
                        insDef.Add(translatedVariable as Label);
                    }
                }
                else
                {
                    insDef.Add(arg);
                }
            }

            var outsDef = new List<Variable>();
            foreach (var arg in definedDef.Outs)
            {
                if (arg is Label)
                {
                    var translatedVariable = is2v.TraceabilityIdTranslate(v2is.Translate(arg));
                    if (translatedVariable is Label)
                    {
                        outsDef.Add(translatedVariable as Label);
                    }
                }
                else
                {
                    outsDef.Add(arg);
                }
            }
            // The definition is rebuilt with the translated arguments, carrying over its PouId,
            // DataName and ExtendableInArgStartNo.
            definedDef = new FunctionDef(definedDef.PouId, definedDef.DataName, insDef,
                                         outsDef, definedDef.ExtendableInArgStartNo);
            var fun = new Function(definedDef, definedDefInDb);

            // Same optional "eiac" handling as GenerateFunction.
            var extendableInArgInfo = fo.AsObj("eiac");

            if (extendableInArgInfo != null)
            {
                int extendableInArgCount;

                if (Int32.TryParse(extendableInArgInfo.Name, out extendableInArgCount))
                {
                    fun.ExtendableInArgCount = extendableInArgCount;
                }
            }
            

            return fun;
        }

        private LadderBlockGrid GenerateFunctionBlockCompositeGridTraceabilityId(HierarchyScript.ObjNode obj, Id id, PouDef scriptdef)
        {
            // When "p" is present its "s" child must exist; an empty name produces no pointer, and
            // so does a null translation.
            Pointer ptr = null;
            var pointerObj = obj.AsObj("p");
            if (pointerObj != null)
            {
                var o = pointerObj.AsObj("s");
                if (!string.IsNullOrEmpty(o.Name))
                {
                    var v = is2v.TraceabilityIdTranslate(o);
                    ptr = v == null ? null : new Pointer(v);

                    var statement = pointerObj.AsObj("st");
                    if (ptr != null && statement != null)
                    {
                        var translator = new IdStringToCommentTranslator();
                        ptr.PIStatement = new PIStatement(translator.TranslateText(statement),
                                                          translator.TranslateStorageType(statement));
                    }
                }
            }

            // scriptdef is cast with as, so anything that is not a FunctionBlockDef arrives as
            // null.
            var fbg = GenerateFunctionBlockGridTraceabilityId(obj, scriptdef as FunctionBlockDef);
            var dim = GridDim.ValueOf(obj.AsObj("dim").Name);

            var fbcg = new FunctionBlockCompositeGrid(id, fbg, dim.ColSize, LabelDatabase);

            var pouDef = fbcg.FunctionBlock.PouDef;
            // As in the plain builder, a null definition returns the composite without the pointer
            // cell or any argument binding.
            if (pouDef == null)
            {
                return fbcg;
            }

            if (ptr != null)
            {
                fbcg.PointerCell = new PointerCell(ptr);
            }

            var il = obj.AsList("ig");
            var ol = obj.AsList("og");

            if (il != null)
            {
                // Inputs are bound by position with the same rules as
                // GenerateFunctionCompositeGridTraceabilityId, using this composite's InGrids and
                // the definition's Ins.
                for (var i = 0; i < fbcg.InGrids.Count() && il.Elements.Count() > i; ++i)
                {
                    var argGrid = fbcg.InGrids[i];
                    var argObj = il.Elements[i] as HierarchyScript.ObjNode;
                    switch (argObj.Name)
                    {   // アーギュメントの種類
                        case "cbag":
                            if (!(argGrid is CircuitBlockArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Ins[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Ins[i] as Label);
                                }
                                if (label == null
                                     || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fbcg.ChangeInArgToCircuitBlock(pouDef.Ins[i]);
                                    argGrid = fbcg.GetInBlockGrid(pouDef.Ins[i]);
                                }
                            }
                            if (argGrid is CircuitBlockArgGrid)
                            {
                                (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                    GenerateFlatGridTraceabilityId(argObj.AsObj("fg")));
                            }
                            break;

                        case "vag":
                            if (!(argGrid is VariableArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Ins[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Ins[i] as Label);
                                }
                                if (label == null
                                     || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fbcg.ChangeInArgToVariable(pouDef.Ins[i]);
                                    argGrid = fbcg.GetInBlockGrid(pouDef.Ins[i]);
                                }
                            }
                            if (argGrid is VariableArgGrid)
                            {
                                var vagObj = argObj.AsObj("v");
                                if (vagObj != null)
                                {
                                    var vvv = is2v.TraceabilityIdTranslate(vagObj);
                                    (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                    var note = argObj.AsObj("note");
                                    if (note != null)
                                    {
                                        (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                  Script.ToCommentStorageType(note.AsObj("st").Name));
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            if (ol != null)
            {
                // Output binding stops at the shorter of OutGrids and the "og" list and indexes
                // pouDef.Outs with the same i.
                for (var i = 0; i < fbcg.OutGrids.Count() && ol.Elements.Count() > i; ++i)
                {
                    var argGrid = fbcg.OutGrids[i];
                    var argObj = ol.Elements[i] as HierarchyScript.ObjNode;
                    switch (argObj.Name)
                    {   // アーギュメントの種類
                        case "cbag":
                            if (!(argGrid is CircuitBlockArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Outs[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Outs[i] as Label);
                                }
                                if (label == null
                                    || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fbcg.ChangeOutArgToCircuitBlock(pouDef.Outs[i]);
                                    argGrid = fbcg.GetOutBlockGrid(pouDef.Outs[i]);
                                }
                            }
                            if (argGrid is CircuitBlockArgGrid)
                            {
                                (argGrid as CircuitBlockArgGrid).FlatGrid.CopyFrom(
                                    GenerateFlatGridTraceabilityId(argObj.AsObj("fg")));
                            }
                            break;

                        case "vag":
                            if (!(argGrid is VariableArgGrid))
                            {
                                var label = (LabelInfo)null;
                                if (pouDef.Outs[i] is Label)
                                {
                                    label = GetLabelInfo(pouDef.Outs[i] as Label);
                                }
                                if (label == null
                                    || fbcg.PouComposite.CanChangeArgType(label.VariableType))
                                {
                                    fbcg.ChangeOutArgToVariable(pouDef.Outs[i]);
                                    argGrid = fbcg.GetOutBlockGrid(pouDef.Outs[i]);
                                }
                            }
                            if (argGrid is VariableArgGrid)
                            {
                                var vagObj = argObj.AsObj("v");
                                if (vagObj != null)
                                {
                                    var vvv = is2v.TraceabilityIdTranslate(vagObj);
                                    (argGrid as VariableArgGrid).VariableCell = new VariableCell(vvv);
                                    var note = argObj.AsObj("note");
                                    if (note != null)
                                    {
                                        (argGrid as VariableArgGrid).VariableCell.Note = new Note(note.AsObj("t").Name,
                                                                                                  Script.ToCommentStorageType(note.AsObj("st").Name));
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            return fbcg;
        }

        private FunctionBlockGrid GenerateFunctionBlockGridTraceabilityId(HierarchyScript.ObjNode obj, FunctionBlockDef def)
        {
            // Passes the caller's definition on so that GenerateFunctionBlockTraceabilityId can
            // fall back to it.
            return new FunctionBlockGrid(GenerateFunctionBlockTraceabilityId(obj, def));
        }

        private FunctionBlock GenerateFunctionBlockTraceabilityId(HierarchyScript.ObjNode obj, FunctionBlockDef scriptDef)
        {
            // "fb" is required, and the definition name follows the same "?"/"udn" rule as the
            // plain path.
            var fbo = obj.AsObj("fb");
            if (fbo == null)
            {//ファンクションブロックの記述がないとき
                throw new LadderSerializerInvalidFormatException();
            }

            // 定義名
            var defNameText = fbo.AsObj("dn").Name;
            if (defNameText.Equals("?"))
            {
                //  ジェネリック
                defNameText = fbo.AsObj("udn").Name;
            }

            // Reset for every function block, as in GenerateFunctionTraceabilityId, so the flag
            // afterwards describes only this block.
            m_genericFunFb = false;

            var provider = new ServiceProvider();

            IHWInfoProvider ihWInfoProvider;
            provider.ProvideService<IHWInfoProvider>(out ihWInfoProvider);
            if (m_ldBuildinInstructionDataList == null)
            {
                ihWInfoProvider.GetBuildinInstructionData(out m_ldBuildinInstructionDataList);
            }

            // Same scan as for functions, except that a matching entry must have POU kind 1 to
            // create instruction data and set the flag.
            foreach (var instructionData in m_ldBuildinInstructionDataList)
            {

                if (instructionData.iInstructionType.Equals(1)
                    || instructionData.iInstructionType.Equals(2))
                {
                    if (instructionData.szInstructionName.Equals(defNameText))
                    {
                        if (instructionData.iPouKind.Equals(1))
                        {
                            Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController BuildinLibInstructionController;
                            provider.ProvideService(out BuildinLibInstructionController);
                            var unInstructionDataID = default(ulong);
                            BuildinLibInstructionController.CreateBuildinInstructionDataById(instructionData.iInstructionID, ref unInstructionDataID);
                            m_genericFunFb = true;
                            break;
                        }
                    }
                    continue;
                }
            }

            // ディクショナリからロードして定義を生成する。
            FunctionBlockDef definedDef;
            // The definition is chosen as in the function case, but read from
            // FunctionBlockDatabase under the root "Project". scriptDef must be non-null whenever
            // the stored definition is compared with it.
            var defObj = fbo.AsObj("bd");
            var definedDefInDb = true;
            //  スクリプトから生成すべきかどうか
            if (defObj != null && "0".Equals(defObj.Name))
            {
                //  BodyDefが"0"なので、スクリプトから生成すべし。
                definedDef = scriptDef;
                definedDefInDb = false;
            }
            else
            {
                definedDef = FunctionBlockDatabase.GetDefStringArg(defNameText, "Project");
                definedDefInDb = true;
                if (definedDef == null
                    || !scriptDef.Equals(definedDef, LabelDatabase) && !m_genericFunFb)
                {
                    definedDef = scriptDef;
                    definedDefInDb = false;
                }
            }

            // Ins and Outs are round-tripped as for functions, keeping only results that are still
            // Labels and copying non-Label arguments unchanged.
            var insDef = new List<Variable>();
            foreach (var arg in definedDef.Ins)
            {
                if (arg is Label)
                {
                    var translatedVariable = is2v.TraceabilityIdTranslate(v2is.Translate(arg));
                    if (translatedVariable is Label)
                    {
                        insDef.Add(translatedVariable as Label);
                    }
                }
                else
                {
                    insDef.Add(arg);
                }
            }

            var outsDef = new List<Variable>();
            foreach (var arg in definedDef.Outs)
            {
                if (arg is Label)
                {
                    var translatedVariable = is2v.TraceabilityIdTranslate(v2is.Translate(arg));
                    if (translatedVariable is Label)
                    {
                        outsDef.Add(translatedVariable as Label);
                    }
                }
                else
                {
                    outsDef.Add(arg);
                }
            }
            
            // Publics are round-tripped without a Label check first: every public is translated
            // and only Label results are kept.
            var publicsDef = new List<Variable>();
            foreach (var arg in definedDef.Publics)
            {
                var translatedVariable = is2v.TraceabilityIdTranslate(v2is.Translate(arg));
                if (translatedVariable is Label)
                {
                    publicsDef.Add(translatedVariable as Label);
                }
            }

            // The rebuilt definition keeps the original PouId and DataName with the translated
            // argument lists.
            definedDef = new FunctionBlockDef(definedDef.PouId, definedDef.DataName, insDef, outsDef, publicsDef);

            // The instance variable follows the plain path's rules, using the traceability
            // variants of both translators.
            var ino = fbo.AsObj("in");
            Variable id = null;
            if (IsM2GProject())
            {
                if (ino.Name.Equals("A"))
                {
                    id = is2v.TraceabilityIdTranslate(ino);
                }
                else
                {
                    var s = ino.Name;
                    if (s.Contains("_lid/"))
                    {
                        id = new Label(s2i.TraceabilityIdTranslate(s));
                    }
                    else
                    {
                        id = new UndefinedLabel(s);
                    }
                }
            }
            else
            {
                var s = ino.Name;
                if (s.Contains("_lid/"))
                {
                    id = new Label(s2i.TraceabilityIdTranslate(s));
                }
                else
                {
                    id = new UndefinedLabel(s);
                }
            }
            // definedDefInDb reflects whether the stored definition or the script definition was
            // finally chosen.
            return new FunctionBlock(definedDef, id, definedDefInDb);

        }

        /// <summary>
        /// トレーサビリティ検証時にファンクション置き換えを行ったかどうかを取得する
        /// </summary>
        /// <returns>ファンクション置き換え有無</returns>
        public bool IsGenericFunFb()
        {
            // Returns the value left by the last function or function block traceability
            // translation. Other block kinds and the plain Translate path leave it unchanged, so
            // it can still hold an older value.
            return m_genericFunFb;
        }

        private LabelInfo GetLabelInfo(Label label)
        {
            // The configured label database is tried first. Only on a miss is the label's id
            // converted to an element id, which then serves as a PouId for a new entity label
            // database rooted at "Project". The label must be a DefinedLabel whose element id
            // converts to a LabelId. The result can still be null, which callers treat as
            // permission to change the argument type.
            var lid = LabelDatabase.Lookup(label);
            if (lid == null)
            {
                var pouId = new PouId((t2eid.ToElementId(((DefinedLabel)label).Id) as LabelId).ElementId);
                AdapterFactory af = new EntityAdapterFactory();
                lid = new EntityLabelDatabase(pouId, af , "Project").Lookup(label);
            }
            return lid;
        }

        private bool IsM2GProject()
        {
            // Returns true only when the "Project" root exists, its Project-type descendants are
            // found, and the first of them reports PcSeries.M2GSeries. The EntityProvider is
            // disposed when the check ends.
            var result = false;
            using (var ep = new EntityProvider())
            {
                var project = ep.FindRoot("Project");
                if (project != null)
                {
                    var elm = project.FindDescendants(Project.Types.Project);
                    if (elm != null)
                    {
                        var p = (IProject)elm[0];
                        if (PcSeries.M2GSeries == p.PCSeries)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
    }

}
