/*
 * Maps positions in a ladder grid block to MIL line numbers by chaining two location translations:
 * grid positions become syntax-tree locations, and those become MIL locations, which are then
 * regrouped per requested grid position. A block read from ladder storage arrives as script text
 * and is parsed into a grid model before that chain runs. The string-based entry points parse grid
 * positions from text, and return positions as text and MIL locations as plain ints. A requested
 * position with no MIL line gets a single location numbered -1. The EntityNoChange flag is copied
 * onto tree-to-MIL translators before some of the translations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.LocationTranslator
{
    /// <summary>
    /// LadderGrid=>MilLocation 相互変換クラス
    /// </summary>
    public class GridToMilLocationTranslator
    {
        /// <summary>
        /// 部品番号不変更フラグ
        /// </summary>
        private bool m_bEntityNoChange = false;
        /// <summary>
        /// Adapter given to the constructor; it supplies the label, function block and function
        /// databases and the ladder storage, and is handed to every translator built in this class.
        /// </summary>
        private PlatformAdapter m_platformAdapter
        {
            get;
            set;
        }

        #region Translators
        /// <summary>
        /// Parses block script text into a grid model; built once in the constructor and reused by
        /// every call that starts from script text.
        /// </summary>
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator m_script2GridTrans
        {
            get;
            set;
        }
        /// <summary>
        /// Shared grid-to-tree location translator; GetMilPosByGridModel and GetMilPosByGridScript
        /// read its LadderTreeNodeCache right after calling its Translate, so that cache is
        /// expected to hold the tree for the grid just translated.
        /// </summary>
        GridToTreeLocationTranslator m_grid2TreeLocTrans
        {
            get;
            set;
        }
        /// <summary>
        /// Shared tree-to-MIL location translator; it has its own EntityNoChange flag, which
        /// GetMilPosByGridModel sets only for the length of one call.
        /// </summary>
        TreeToMilLocationTranslator m_tree2MilLocTrans
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 部品番号の変更有無設定、取得
        /// </summary>
        public bool EntityNoChange
        {
            // Read at call time by GetMilPosByGridModel, GetMilBlockFromBlock and
            // GetMilBlockAndLocationFromBlock, so a change takes effect on their next call.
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
        /// コンストラクタ
        /// </summary>
        public GridToMilLocationTranslator(PlatformAdapter pad)
        {
            m_platformAdapter = pad;
            // The translator context is created here and given only to the script parser.
            var tranView = new EntityTranslatorContext();
            m_script2GridTrans = new ScriptToGridTranslator(pad.LabelDatabase, pad.FunctionBlockDatabase, pad.FunctionDatabase, tranView);
            m_grid2TreeLocTrans = new GridToTreeLocationTranslator(pad);
            m_tree2MilLocTrans = new TreeToMilLocationTranslator(pad);
        }

        /// <summary>
        /// Gridのブロックモデルから指定位置に該当するMil行番号を取得します。
        /// </summary>
        /// <param name="blockGrid">Gridブロックモデル</param>
        /// <param name="gridLocationList">指定のGrid座標</param>
        /// <param name="results">結果セット。メッセージ類はセットされません。</param>
        /// <returns></returns>
        public List<Tuple<LadderGridLocation, List<MilLocation>>> GetMilPosByGridModel(LadderBlockGrid blockGrid, List<LadderGridLocation> gridLocationList = null, IEditableResultSet results = null)
        {
            // With no caller result set, a fresh ResultSet is used.
            if (results == null)
            {
                results = new Domain.Managed.Lang.Checker.ResultSet();
            }
            if (gridLocationList == null)
            {
                // A null list means every cell of the block; for example, 2 rows by 3 columns
                // gives 6 positions.
                gridLocationList = this.GetAllGridPosList(blockGrid);
            }

            // Grid情報からT#151846,T#159952対応の構文ツリー(省略情報)を取得
            var treeGridDictionary = m_grid2TreeLocTrans.Translate(blockGrid, gridLocationList);
            // The dictionary maps each tree location to the grid position it came from; only its
            // keys go to the tree-to-MIL step, and the grid side is rejoined later in
            // BuildReturnList.
            List<LadderTreeLocation> treeLocationList = new List<LadderTreeLocation>();
            foreach (var dic in treeGridDictionary)
            {
                treeLocationList.Add(dic.Key);
            }

            // 構文ツリー(省略情報)情報からMil行番号を取得
            bool WordChange = false;
            bool CTDChange = false;
            // The shared translator's own flag is saved and put back after the call, so this
            // class's setting does not carry over to other uses of that translator.
            bool bOldEntityNoChange = m_tree2MilLocTrans.EntityNoChange;
            m_tree2MilLocTrans.EntityNoChange = this.EntityNoChange;
            // The WordChange and CTDChange values set by this call are not used afterwards.
            var treeMilDictionary = m_tree2MilLocTrans.Translate(m_grid2TreeLocTrans.LadderTreeNodeCache,
                treeLocationList, ref WordChange, ref CTDChange);
            m_tree2MilLocTrans.EntityNoChange = bOldEntityNoChange;

            return BuildReturnList(gridLocationList, treeGridDictionary, treeMilDictionary);
        }

        /// <summary>
        /// ブロックIDからブロックの指定Grid位置に該当するMil行番号を取得します。
        /// </summary>
        /// <param name="blockId">指定GridのブロックID</param>
        /// <param name="gridLocationList">指定のGrid座標</param>
        /// <returns>Mil行位置リスト</returns>
        public List<Tuple<LadderGridLocation, List<MilLocation>>> GetMilPosByBlockId(Id blockId, List<LadderGridLocation> gridLocationList = null)
        {
            // A block missing from storage returns null rather than an empty list.
            string scriptSrc = GetLadderBlockScript(blockId);
            if (scriptSrc == null)
            {
                return null;
            }

            // The parsed grid goes through the full grid-model path with a default result set.
            var blockGrid = m_script2GridTrans.Translate(blockId, scriptSrc, "Project");
            return GetMilPosByGridModel(blockGrid, gridLocationList);
        }

        /// <summary>
        /// GridからMilBlockを取得する。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="blockId">指定GridのブロックID</param>
        /// <param name="grid">指定Grid</param>
        /// <returns>Mil行オブジェクト</returns>
        public MilSequence GetMilBlockFromBlock(ulong id, Id blockId, LadderBlockGrid grid)
        {
            //Gridからツリーを取得
            Forward.GridToTreeTranslator trans = new Forward.GridToTreeTranslator(m_platformAdapter);
            // Forward translators are built fresh on each call, so they share no state with the
            // cached location translators.
            LadderTreeNode tree = trans.Translate(grid, null, null, false);

            //ツリーからMilを取得
            Forward.TreeToMilTranslator trans2 = new Forward.TreeToMilTranslator(m_platformAdapter);
            // Only this fresh MIL translator gets the flag; the shared location translator's flag
            // is not changed.
            trans2.EntityNoChange = EntityNoChange;
            bool WordChanged = false;
            bool CTDChanged = false;
            return trans2.Translate(tree, ref WordChanged, ref CTDChanged, null, "Project");
        }

        /// <summary>
        /// GridからMilBlockとMil行位置リストを取得する。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="blockId">指定GridのブロックID</param>
        /// <param name="grid">指定Grid</param>
        /// <param name="gridToMilLocationList">Mil行位置リスト</param>
        /// <returns>Mil行オブジェクト</returns>
        public MilSequence GetMilBlockAndLocationFromBlock(ulong id, Id blockId, LadderBlockGrid grid,
            ref List<Tuple<LadderGridLocation, List<MilLocation>>> gridToMilLocationList)
        {
            //全グリッド位置リストを取得
            var argGridLocationList = GetAllGridPosList(grid);

            //Gridからツリーを取得
            Forward.GridToTreeTranslator trans = new Forward.GridToTreeTranslator(m_platformAdapter);
            // This tree is the one later given to the tree-to-MIL location translator, so the MIL
            // locations are computed against the same tree the returned block was built from, not
            // against the location translator's cache.
            LadderTreeNode tree = trans.Translate(grid, null, null, false);

            //Gridからツリー位置を取得
            var treeGridDictionary = m_grid2TreeLocTrans.Translate(grid, argGridLocationList);

            var treeLocationList = new List<LadderTreeLocation>();
            foreach (var dic in treeGridDictionary)
            {
                treeLocationList.Add(dic.Key);
            }

            //ツリーからMilを取得
            Forward.TreeToMilTranslator trans2 = new Forward.TreeToMilTranslator(m_platformAdapter);
            trans2.EntityNoChange = EntityNoChange;
            bool WordChange = false;
            bool CTDChange = false;
            // WordChange and CTDChange from building the block are passed by ref into the location
            // translation, so that call starts with the values set here.
            var block = trans2.Translate(tree, ref WordChange, ref CTDChange, null, "Project");

            //ツリー位置情報からMil行位置情報を取得
            var treeMilDictionary = m_tree2MilLocTrans.Translate(tree, treeLocationList, ref WordChange, ref CTDChange);

            // The ref argument is overwritten; whatever list the caller passed in is not read.
            gridToMilLocationList = this.BuildReturnList(argGridLocationList, treeGridDictionary, treeMilDictionary);

            return block;
        }

        /// <summary>
        /// GridからMil行位置リストを取得する。
        /// </summary>
        /// <param name="script">Grid情報</param>
        /// <param name="scriptGridLocationList">指定のGrid座標</param>
        /// <returns>Mil行位置リスト</returns>
        public List<Tuple<string, List<int>>> GetMilPosByGridScript(string script,
            List<string> scriptGridLocationList = null)
        {
            // The script is parsed with a null block id, and the result is cast with as.
            var blockGrid = m_script2GridTrans.Translate((Id)null, script, "Project") as LadderBlockGrid;
            List<LadderGridLocation> gridLocationList = new List<LadderGridLocation>();
            if (scriptGridLocationList == null)
            {
                gridLocationList = GetAllGridPosList(blockGrid);
            }
            else
            {
                foreach (var str in scriptGridLocationList)
                {
                    // Each string is parsed with GridPos.ValueOf; on the way out positions are
                    // written with GridPos.ToString.
                    gridLocationList.Add(new LadderGridLocation(GridPos.ValueOf(str)));
                }
            }

            // Grid情報からT#151846,T#159952対応の構文ツリー(省略情報)を取得
            var treeGridDictionary = m_grid2TreeLocTrans.Translate(blockGrid, gridLocationList);
            List<LadderTreeLocation> treeLocationList = new List<LadderTreeLocation>();
            foreach (var dic in treeGridDictionary)
            {
                treeLocationList.Add(dic.Key);
            }

            // 構文ツリー(省略情報)情報からMil行番号を取得
            bool WordChange = false;
            bool CTDChange = false;
            // Unlike GetMilPosByGridModel, the shared translator's EntityNoChange is left as it is
            // here.
            var treeMilDictionary = m_tree2MilLocTrans.Translate(m_grid2TreeLocTrans.LadderTreeNodeCache, 
                treeLocationList, ref WordChange, ref CTDChange);

            // Results are first built as grid and MIL location objects, then turned into strings
            // and ints with their order kept.
            return BuildReturnListForNative(BuildReturnList(gridLocationList, treeGridDictionary, treeMilDictionary));
        }

        /// <summary>
        /// ブロックIDからブロックからMil行位置リストを取得する。
        /// </summary>
        /// <param name="blockIdString">ブロックID</param>
        /// <param name="scriptGridLocationList">指定のGrid座標</param>
        /// <returns>Mil行位置リスト</returns>
        public List<Tuple<string, List<int>>> GetMilPosByBlockIdString(string blockIdString, List<string> scriptGridLocationList = null)
        {
            // As in GetMilPosByBlockId, a block that is not in storage gives null instead of a list.
            var blockId = new GuidId(blockIdString);
            string scriptSrc = GetLadderBlockScript(blockId);
            if (scriptSrc == null)
            {
                return null;
            }

            return GetMilPosByGridScript(scriptSrc, scriptGridLocationList);
        }

        #region Private Methods

        /// <summary>
        /// ブロックIDからブロック情報を取得
        /// </summary>
        /// <param name="blockId">ブロックID</param>
        /// <returns>ブロック情報</returns>
        string GetLadderBlockScript(Id blockId)
        {
            //ブロックID→ブロック情報
            var dbLadderData = m_platformAdapter.LadderStorage.GetLadderBlock(blockId);
            // A null record from storage gives a null script, which callers turn into a null
            // result.
            if (dbLadderData == null)
            {
                return null;
            }

            return dbLadderData.Data;
        }

        /// <summary>
        /// Mil行位置リストを整形し、返却
        /// </summary>
        /// <param name="argGridLocationList">指定Grid位置リスト</param>
        /// <param name="treeGridDictionary">指定Grid位置とTree位置のDictionaly</param>
        /// <param name="treeMilDictionary">Tree位置とMil行位置のDictionaly</param>
        /// <returns>Mil行位置リスト</returns>
        private List<Tuple<LadderGridLocation, List<MilLocation>>> BuildReturnList(
            List<LadderGridLocation> argGridLocationList,
            Dictionary<LadderTreeLocation, LadderGridLocation> treeGridDictionary,
            Dictionary<LadderTreeLocation, List<MilLocation>> treeMilDictionary
            )
        {
            // A list rather than a dictionary, so one grid position can appear several times when
            // several tree locations map to it.
            var gridMilDictionary = new List<Tuple<LadderGridLocation, List<MilLocation>>>();
            var opRetObjectList = new List<Tuple<LadderGridLocation, List<MilLocation>>>();
            foreach (var treeGrid in treeGridDictionary)
            {
                // A tree location with no MIL entry still gets an entry, a single location
                // numbered -1, so that its grid position is not dropped.
                if (treeMilDictionary.ContainsKey(treeGrid.Key))
                {
                    gridMilDictionary.Add(new Tuple<LadderGridLocation, List<MilLocation>>(
                        treeGrid.Value, treeMilDictionary[treeGrid.Key]));
                }
                else
                {
                    // 定数の変換に失敗した場合、呼び出し元に定数変換に失敗したいうことを伝えるための値を設定する。
                    // 他の処理系の戻り値を参考に、とりあえず現時点では「MIL行なし」を示すMIL行に-1番の行を設定する
                    var noRow = new List<MilLocation>();
                    noRow.Add(new MilLocation(-1));
                    gridMilDictionary.Add(new Tuple<LadderGridLocation, List<MilLocation>>(treeGrid.Value, noRow));
                }
            }

            // 要求された座標をもとにMil行位置を返却用リストに入れます。
            foreach (var milDic in gridMilDictionary)
            {
                // Each entry is added once for every requested position with an equal GridPos, so
                // a position requested twice gives the entry twice; entries with an empty MIL list
                // are skipped and left to the next pass.
                foreach (var loc in argGridLocationList)
                {
                    if (loc.GridPos.Equals(milDic.Item1.GridPos) && milDic.Item2.Count > 0)
                    {
                        opRetObjectList.Add(milDic);
                    }
                }
            }

            // Mil行リストに設定されていない位置について、「MIL行なし」を示す-1番を設定する。
            foreach (var loc in argGridLocationList)
            {
                var r = opRetObjectList.Where((ret) =>
                {
                    return ret.Item1.GridPos.Equals(loc.GridPos);
                });
                if (r.Count() == 0)
                {
                    var err = new List<MilLocation>();
                    err.Add(new MilLocation(-1));
                    opRetObjectList.Add(new Tuple<LadderGridLocation, List<MilLocation>>(loc, err));
                }
            }
            return opRetObjectList;
        }

        /// <summary>
        /// Swigやpinvoke用の構造体にデータを変換
        /// </summary>
        /// <param name="opRetObjectList">Mil行位置リスト</param>
        /// <returns>Mil行位置リスト</returns>
        List<Tuple<string, List<int>>> BuildReturnListForNative(List<Tuple<LadderGridLocation, List<MilLocation>>> opRetObjectList)
        {
            // One output tuple per input entry, in the same order.
            var retObjectList = new List<Tuple<string, List<int>>>();
            foreach (var curRet in opRetObjectList)
            {
                retObjectList.Add(new Tuple<string, List<int>>(curRet.Item1.GridPos.ToString(), ChgInt2Location(curRet.Item2)));
            }
            return retObjectList;
        }

        /// <summary>
        /// Mil位置Listに入れ替える。
        /// </summary>
        /// <param name="milLocateList">Mil行位置リスト</param>
        /// <returns>Mil行位置リスト</returns>
        private List<int> ChgInt2Location(List<MilLocation> milLocateList)
        {
            // Takes each location's Number in order; a -1 placeholder stays -1.
            List<int> outList = new List<int>();
            foreach (MilLocation loc in milLocateList)
            {
                outList.Add(loc.Number);
            }
            return outList;
        }

        /// <summary>
        /// ブロックモデルから全グリッド位置リストを取得
        /// </summary>
        /// <param name="gridModel"></param>
        /// <returns></returns>
        List<LadderGridLocation> GetAllGridPosList(LadderBlockGrid gridModel)
        {
            var gridLocationList = new List<LadderGridLocation>();

            // Rows are the outer loop and columns the inner loop, so the list is row by row, with
            // GridPos built as (col, row); for 2 rows by 2 columns the order is (0,0), (1,0),
            // (0,1), (1,1) in (col, row) form.
            for (int row = 0; row < gridModel.Dimension.RowSize; row++)
            {
                for (int col = 0; col < gridModel.Dimension.ColSize; col++)
                {
                    gridLocationList.Add(new LadderGridLocation(new GridPos(col, row)));
                }
            }
            return gridLocationList;
        }

        #endregion // Private Methods
    }
}
