/*
 * Maps MIL instruction locations in a ladder block to ladder grid cells by chaining three
 * translations: ladder script to grid model, grid cells to tree locations, and tree locations to
 * MIL locations, then inverting the last two maps. Callers can start from a block id (looked up in
 * ladder storage), a raw script, or a grid model they already have. The number-based entry points
 * return, for each MIL number, strings of the form "position,note,pi" for native callers.
 * EntityNoChange is copied into the shared tree-to-MIL translator only for the length of a call
 * and then restored. The grid-to-tree translator's LadderTreeNodeCache is read only after its
 * Translate call.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator
{
    #region ToFrontEnd
    #region Exception
    /// <summary>
    /// Ladder data exception implementation for Ladder to FrontEnd Tranlsator 
    /// </summary>
    [Serializable]
    public class LadderLocationTranslatorNoDataException : TranslatorNoDataException
    {
        /// <summary>
        /// Carries the NoData error code; GetAllGridPosList throws it when there is no grid model
        /// to scan.
        /// </summary>
        public LadderLocationTranslatorNoDataException()
            : base(LadderLocationTranslatorErrorCode.NoData)
        {
        }
    }

    /// <summary>
    /// Ladder unsupported item exception implementation for Ladder to FrontEnd Tranlsator 
    /// </summary>
    [Serializable]
    public class LadderLocationTranslatorUnsupportedItemException : TranslatorUnsupportedItemException
    {
        /// <summary>
        /// Carries the UnsupportedItem error code.
        /// </summary>
        public LadderLocationTranslatorUnsupportedItemException()
            : base(LadderLocationTranslatorErrorCode.UnsupportedItem)
        {
        }
    }

    /// <summary>
    /// Ladder invalid format exception implementation for Ladder to FrontEnd Tranlsator
    /// </summary>
    [Serializable]
    public class LadderLocationTranslatorInvalidFormatException : TranslatorInvalidFormatException
    {
        /// <summary>
        /// Carries the InvalidFormat error code.
        /// </summary>
        public LadderLocationTranslatorInvalidFormatException()
            : base(LadderLocationTranslatorErrorCode.InvalidFormat)
        {
        }
    }
    #endregion

    /// <summary>
    /// MIL to Ladder Translator
    /// </summary>
    public class MilToGridLocationTranslator
    {
        /// <summary>
        /// アクセスをを簡易にするためのPlatformAdapter
        /// </summary>
        private PlatformAdapter m_platformAdapter { get; set; }
        /// <summary>
        /// ProjectのMIL情報をLadder座標表示するデータを生成する宣言
        /// </summary>
        private ScriptToGridTranslator m_script2GridTrans { get; set; }
        /// <summary>
        /// Ladderの表示データからTreeデータ情報を生成する宣言
        /// </summary>
        private GridToTreeLocationTranslator m_grid2TreeLocTrans { get; set; }
        /// <summary>
        /// Treeデータ情報からMIL情報を生成する宣言
        /// </summary>
        private TreeToMilLocationTranslator m_tree2MilLocTrans { get; set; }

        /// <summary>
        /// Backing field for EntityNoChange. Its value is pushed into the tree-to-MIL translator by
        /// GetGridPosByGridModel and GetGridPosByBlockIdString, and that translator's own value is
        /// put back afterwards.
        /// </summary>
        private bool m_bEntityNoChange;
        /// <summary>
        /// NativeHandlerでMIL照合を行う
        /// </summary>
        public bool EntityNoChange
        {
            get
            {
                return m_bEntityNoChange;
            }
            set
            {
                m_bEntityNoChange = value;
            }
        }
        /// <summary>
        /// Create MIL to Ladder Location Tranlater instance
        /// </summary>
        /// <param name="pad">PlatformAdapter</param>
        public MilToGridLocationTranslator(PlatformAdapter pad)
        {
            // All three translators are built from the same adapter, so they share its label,
            // function block and function databases and its translator context.
            m_platformAdapter = pad;
            m_script2GridTrans = new ScriptToGridTranslator(pad.LabelDatabase, pad.FunctionBlockDatabase, pad.FunctionDatabase,pad.TranslatorContext);
            m_grid2TreeLocTrans = new GridToTreeLocationTranslator(pad);
            m_tree2MilLocTrans = new TreeToMilLocationTranslator(pad);
        }

        /// <summary>
        /// MIL座標からLadder座標を取得する
        /// </summary>
        public List<Tuple<MilLocation, List<LadderGridLocation>>> GetGridPosByGridModel(LadderBlockGrid blockGrid,List<MilLocation> milLocationList,IEditableResultSet results)
        {
            // Every cell of the grid, in row-major order, is offered to the grid-to-tree
            // translation.
            var gridList = this.GetAllGridPosList(blockGrid);
            // The result maps each tree location to one grid cell; its keys drive the MIL lookup
            // and the whole map is inverted later in BuildReturnList.
            var gridTreeModel = m_grid2TreeLocTrans.Translate(blockGrid, gridList);
            var treeList = new List<LadderTreeLocation>();
            foreach (var tree in gridTreeModel)
            {
                treeList.Add(tree.Key);
            }

            // These flags are filled by the tree-to-MIL translator but are not read afterwards in
            // this method.
            bool notTarget = false;
            bool isSynth = false;
            //native handlerでMIL照合を行う
            bool preMode = m_tree2MilLocTrans.EntityNoChange;
            m_tree2MilLocTrans.EntityNoChange = this.EntityNoChange;
            // The tree node cache comes from the grid-to-tree translation just run, so that step
            // must come first.
            var treeMilModel = m_tree2MilLocTrans.Translate(m_grid2TreeLocTrans.LadderTreeNodeCache,treeList,ref notTarget,ref isSynth);
            m_tree2MilLocTrans.EntityNoChange = preMode;
            return BuildReturnList(milLocationList,gridTreeModel,treeMilModel);
        }

        /// <summary>
        /// MIL座標からLadder座標を取得する
        /// </summary>
        public List<Tuple<MilLocation, List<LadderGridLocation>>> GetGridPosByBlockId(Id blockId,List<MilLocation> milLocationList, IEditableResultSet results)
        {
            // If the block is not in storage the script is null, and it is passed on to Translate
            // unchanged.
            String script = GetLadderBlockScript(blockId);
            var gridModel = m_script2GridTrans.Translate(blockId, script, m_platformAdapter.m_szRootName);
            return GetGridPosByGridModel(gridModel,milLocationList, results);
        }

        /// <summary>
        /// Ladderの情報を取得する
        /// </summary>
        private String GetLadderBlockScript(Id blockId)
        {
            LadderBlock ladderData = m_platformAdapter.LadderStorage.GetLadderBlock(blockId);
            // Storage returns null for an unknown block id.
            if (ladderData == null)
            {
                return null;
            }
            return ladderData.Data;
        }

        /// <summary>
        /// MilLocationとLadder座標の対応リストを作成する
        /// </summary>
        private List<Tuple<MilLocation, List<LadderGridLocation>>> BuildReturnList(List<MilLocation> argMilLocationList, Dictionary<LadderTreeLocation, LadderGridLocation> treeGridDictionary, Dictionary<LadderTreeLocation, List<MilLocation>> treeMilDictionary)
        {
            // One tuple is produced per requested MilLocation, in request order. Any location that
            // cannot be traced to grid cells gets a single (-1,-1) cell instead.
            var returnList = new List<Tuple<MilLocation, List<LadderGridLocation>>>();
            // Inverted to MIL-to-tree; if one MIL location appears under several tree locations,
            // the last one enumerated wins.
            Dictionary<MilLocation, LadderTreeLocation> milTreeDictionary = this.ExchangeKeyValue(treeMilDictionary);
            Dictionary<LadderTreeLocation, List<LadderGridLocation>> gridTreeDictionary = this.ExchangeKeyValue(treeGridDictionary);

            //milTreeMapから変換できていないMilLocationをピックアップする
            foreach (var mil2tree in argMilLocationList)
            {
                if (milTreeDictionary.ContainsKey(mil2tree))
                {
                    // Keys with the same instruction number; the first of them supplies the note
                    // and PI flags copied onto the grid cells.
                    var sameMilMap = milTreeDictionary.Keys.Where(mil => mil.Number == mil2tree.Number);
                    var targetTree = milTreeDictionary[mil2tree];
                    if (gridTreeDictionary.ContainsKey(targetTree))
                    {
                        // Linear search for the matching tree key; it stops at the first equal
                        // key.
                        foreach (var tree in gridTreeDictionary)
                        {
                            if (tree.Key.Equals(targetTree))
                            {
                                foreach (var grid in tree.Value)
                                {
                                    // These flags are set on the grid location objects held in the
                                    // dictionary, so the list added to the result carries them.
                                    grid.IsNote = sameMilMap.First().IsNote;
                                    grid.IsPiStatement = sameMilMap.First().IsPiStatement;
                                }
                                returnList.Add(new Tuple<MilLocation, List<LadderGridLocation>>(mil2tree, tree.Value));
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The tree location has no grid cells, so the (-1,-1) marker reports "not
                        // found".
                        returnList.Add(new Tuple<MilLocation, List<LadderGridLocation>>(mil2tree, new List<LadderGridLocation> { new LadderGridLocation(new GridPos(-1, -1)) }));
                    }
                }
                else
                {
                    // The MIL location was not produced by the tree-to-MIL translation.
                    returnList.Add(new Tuple<MilLocation, List<LadderGridLocation>>(mil2tree, new List<LadderGridLocation> { new LadderGridLocation(new GridPos(-1, -1)) }));
                }
            }
            return returnList;
        }
        /// <summary>
        /// MilLocationとLadder座標の対応リストをNative向けの文字列形式に変換する
        /// </summary>
        private List<Tuple<int, List<String>>> BuildReturnListForNative(List<Tuple<MilLocation, List<LadderGridLocation>>> opRetObjectList)
        {
            // Pairs each MIL instruction number with the formatted strings of its grid cells,
            // keeping input order.
            List<Tuple<int, List<String>>> retVal = new List<Tuple<int, List<String>>>();
            foreach (var oLocTuple in opRetObjectList)
            {
                retVal.Add(new Tuple<int,List<string>>(oLocTuple.Item1.Number, ChgStr2Location(oLocTuple.Item2)));
            }
            return retVal;
        }
        /// <summary>
        /// ジェネリックからString型に変換
        /// </summary>
        private List<String> ChgStr2Location(List<LadderGridLocation> gridLocateList)
        {
            // Each string is the GridPos text followed by ",1" or ",0" for the note flag and then
            // for the PI-statement flag. For example, a note cell that is not a PI statement
            // becomes its position text plus ",1,0".
            List<String> retVal = new List<string>();
            string value = string.Empty;
            foreach (LadderGridLocation getGridPos in gridLocateList)
            {
                value = string.Empty;
                value = getGridPos.GridPos.ToString();
                if (getGridPos.IsNote)
                {
                    value += ",1";
                }
                else
                {
                    value += ",0";
                }
                if (getGridPos.IsPiStatement)
                {
                    value += ",1";
                }
                else
                {
                    value += ",0";
                }
                retVal.Add(value);
            }
            return retVal;
        }

        /// <summary>
        /// MIL命令番号からLadder座標を取得する
        /// </summary>
        public List<Tuple<int, List<String>>> GetGridPosByGridScript(String script, List<int> milNumberList, Id blockID)
        {
            Mileria.GXW3.Domain.Managed.Lang.Checker.ResultSet results = new ResultSet();

            var gridModel = m_script2GridTrans.Translate(blockID, script, m_platformAdapter.m_szRootName);
            // For a statement grid, every requested number maps to the single text of
            // GridPos(0,0), with no note or PI suffix. For example, numbers [3,5] give two tuples,
            // each holding that one string.
            if (gridModel is StatementGrid)
            {
                var statementRetList = new List<Tuple<int, List<String>>>();
                foreach (var number in milNumberList)
                {
                    Tuple<int, List<String>> locationTuple = new Tuple<int, List<string>>(number, new List<string>());
                    locationTuple.Item2.Add(new GridPos(0, 0).ToString());
                    statementRetList.Add(locationTuple);
                }
                return statementRetList;
            }
            else
            {
                // Bare MilLocations are built from the numbers so that BuildReturnList can match
                // them against the translated map.
                List<MilLocation> milLocationList = new List<MilLocation>();
                foreach (var number in milNumberList)
                {
                    milLocationList.Add(new MilLocation(number));
                }
                var gridList = GetAllGridPosList(gridModel);
                var gridTreeModel = m_grid2TreeLocTrans.Translate(gridModel, gridList);
                var treeList = new List<LadderTreeLocation>();
                foreach (var tree in gridTreeModel)
                {
                    treeList.Add(tree.Key);
                }
                bool notTarget = false;
                bool isSynth = false;
                // Uses whatever EntityNoChange the tree-to-MIL translator currently holds;
                // GetGridPosByBlockIdString sets it before calling here.
                var treeMilModel = m_tree2MilLocTrans.Translate(m_grid2TreeLocTrans.LadderTreeNodeCache, treeList, ref notTarget, ref isSynth);
                //単体FB転換後のFB部品にMILロケーションを付ける
                if (m_grid2TreeLocTrans.LadderTreeNodeCache is FunctionCompositeNode)
                {
                    var flag = false;
                    bool flg = false;
                    LadderTreeLocation target = null;
                    foreach (var number in milNumberList)
                    {
                        int i = 0;
                        target = null;
                        flag = false;
                        flg = false;
                        //MILロケーションの個数分ループ回す
                        for (i = 0; i < treeMilModel.Values.Count; i++)
                        {
                            var mil = new MilLocation(number);
                            if (treeMilModel.Values.ElementAt(i).Count != 0)
                            {
                                //FB部品ツリーロケーションを検索する
                                if (flg == false)
                                {
                                    // The target is chosen once, at the first non-empty list. If
                                    // every list is empty, target stays null and nothing is
                                    // attached for this number.
                                    target = treeMilModel.Keys.Where(k => k is FunctionTreeLocation).FirstOrDefault();
                                    flg = true;
                                }
                                // Example: with value lists [[7,8],[]], number 7 matches, but
                                // number 8 does not, because only the first entry 7 is compared,
                                // so 8 falls through to the attach step.
                                if (number == treeMilModel.Values.ElementAt(i).ElementAt(0).Number)
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        //単体FB転換後FB定義の場合はMILロケーションをFB部品に直付けする
                        if (flag == false
                            || ((FunctionCompositeNode)m_grid2TreeLocTrans.LadderTreeNodeCache).FunctionDef.FileName == "SlibFunFile")
                        {
                            // With no function-block tree location, the number is left unmapped
                            // and later reports (-1,-1).
                            if (target != null)
                            {
                                List<MilLocation> locationMilForFB = new List<MilLocation>();
                                MilLocation makeLocationForFB = new MilLocation(number);
                                List<MilLocation> existMilLocation = new List<MilLocation>();
                                existMilLocation.Add(makeLocationForFB);
                                // If the target already has a list, the new location is appended
                                // to that same list in place. Otherwise a new one-item list is
                                // stored under the target.
                                if (treeMilModel.ContainsKey(target))
                                {
                                    existMilLocation.Clear();
                                    // The out parameter replaces the temporary list with the
                                    // dictionary's own list, so the Add below changes the stored
                                    // entry.
                                    if (treeMilModel.TryGetValue(target, out existMilLocation))
                                    {
                                        existMilLocation.Add(makeLocationForFB);
                                    }
                                }
                                else
                                {
                                    treeMilModel.Add(target, existMilLocation);
                                }
                            }
                        }
                    }
                }
                // The map, now possibly extended with function-block entries, goes through the
                // same inversion and is then formatted into native strings.
                return BuildReturnListForNative(BuildReturnList(milLocationList, gridTreeModel, treeMilModel));
            }
        }

        /// <summary>
        /// MIL命令番号からLadder座標を取得する
        /// </summary>
        public List<Tuple<int, List<String>>> GetGridPosByBlockIdString(String blockIdString, List<int> milNumberList)
        {
            var blockId = new GuidId(blockIdString);
            String script = this.GetLadderBlockScript(blockId);
            //native handlerでMIL照合を行う
            bool preMode = m_tree2MilLocTrans.EntityNoChange;
            m_tree2MilLocTrans.EntityNoChange = this.EntityNoChange;
            var retVal = this.GetGridPosByGridScript(script, milNumberList, blockId);
            m_tree2MilLocTrans.EntityNoChange = preMode;
            return retVal;
        }

        /// <summary>
        /// Gridの全位置情報のリストを取得する
        /// </summary>
        private List<LadderGridLocation> GetAllGridPosList(LadderBlockGrid gridModel)
        {
            // Returns one cell per row and column, with GridPos taking the column first. Example:
            // 2 rows by 3 columns gives six cells (0,0),(1,0),(2,0),(0,1),(1,1),(2,1).
            List<LadderGridLocation> gridList = new List<LadderGridLocation>();
            // A missing grid model is reported as the no-data exception. A zero-sized grid simply
            // yields an empty list.
            if (gridModel == null)
            {
                throw new LadderLocationTranslatorNoDataException();
            }
            for (int row = 0; row < gridModel.Dimension.RowSize; row++)
            {
                for (int column = 0; column < gridModel.Dimension.ColSize; column++)
                {
                    gridList.Add(new LadderGridLocation(new GridPos(column, row)));
                }
            }
            return gridList;
        }

        /// <summary>
        /// 辞書の登録KeyとValueの交換　Tree2Mil->Mil2Treeへ
        /// </summary>
        private Dictionary<MilLocation, LadderTreeLocation> ExchangeKeyValue(Dictionary<LadderTreeLocation,List<MilLocation>> treeMilDictionary)
        {
            // Flattens every tree's MIL list into MIL-to-tree entries. A duplicate MIL location is
            // overwritten by the later tree.
            Dictionary<MilLocation,LadderTreeLocation> milTreeDictionary = new Dictionary<MilLocation,LadderTreeLocation>();
            foreach(var tree2mils in treeMilDictionary)
            {
                foreach(var mil in tree2mils.Value)
                {
                    milTreeDictionary[mil] = tree2mils.Key;
                }
            }
            return milTreeDictionary;
        }
        /// <summary>
        /// Tree2Grid辞書をTree毎のGridリストの辞書へ変換する
        /// </summary>
        private Dictionary<LadderTreeLocation,List<LadderGridLocation>> ExchangeKeyValue(Dictionary<LadderTreeLocation, LadderGridLocation> treeGridDictionary)
        {
            // Wraps each grid cell in a list keyed by its tree location. Because the source
            // dictionary has unique keys, each resulting list holds exactly one cell.
            Dictionary<LadderTreeLocation, List<LadderGridLocation>> gridTreeDictionary = new Dictionary<LadderTreeLocation, List<LadderGridLocation>>();

            foreach(var treeGrid in treeGridDictionary)
            {
                if(gridTreeDictionary.ContainsKey(treeGrid.Key))
                {
                    gridTreeDictionary[treeGrid.Key].Add(treeGrid.Value);
                }
                else
                {
                    gridTreeDictionary[treeGrid.Key] = new List<LadderGridLocation>{treeGrid.Value};
                }
            }
            return gridTreeDictionary;
        }
    }
    #endregion

}
