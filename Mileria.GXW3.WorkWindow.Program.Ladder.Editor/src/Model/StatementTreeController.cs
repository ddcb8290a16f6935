/*
 * Keeps the outline tree's statement entries for one ladder body in step with the section
 * statements found in the ladder model. Two caches drive it: one maps block Ids to the statement
 * name and position, derived by translating each block's script, and the other maps block Ids to
 * the names the tree currently shows. ControlStatement filters by update type, refreshes the model
 * cache for the changed block, then compares both caches. It creates, renames or deletes tree
 * entries through the platform adapter, updating the tree cache with each call. Finally it adds or
 * removes the statement end entry when the tree goes from empty to non-empty or back.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// Statementツリーの制御情報（変更・削除・追加）を保持するクラス
    /// </summary>
    internal class StatementTreeController
    {
        /// <summary>
        /// Shared by every script translator and by the Id translator created in this class.
        /// </summary>
        private TranslatorContext TranslatorContext;
        private PlatformAdapter m_platformAdapter;
        private UInt64 m_bodyId;
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody m_ldBody;

        /// <summary>
        /// BlockId -> TreeViewName, NewPos
        /// </summary>
        private Dictionary<Id, Tuple<string, double>> m_modelDictionary;

        /// <summary>
        /// BlockId -> TreeViewName
        /// </summary>
        private Dictionary<Id, string> m_treeViewDictionary;

        /// <summary>
        /// ツリーの状態
        /// </summary>
        enum Mode { New=0, Update=1, Delete=2, None=3 }

        /// <summary>
        /// PRG-POUであることを表す
        /// </summary>
        private bool m_prgPouFlag = true;

        /// <summary>
        /// StatementTreeControllerのコンストラクタ
        /// </summary>
        internal StatementTreeController(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody, UInt64 bodyId, PlatformAdapter platformAdapter)
        {
            // These fields must be set before the calls that follow, which read m_platformAdapter,
            // m_bodyId, m_ldBody and the translator context.
            m_ldBody = ldBody;
            m_bodyId = bodyId;
            m_platformAdapter = platformAdapter;
            // Translatorを生成
            this.TranslatorContext = new EntityTranslatorContext();

            // PRG-POUであることを格納する
            this.m_prgPouFlag = this.GetPouType();
            // ModelのStatementを取得する
            m_modelDictionary = this.GetSectionStatementLadderBlocks();
            // TreeViewのStatementを取得する
            m_treeViewDictionary = this.GetTreeViewStatement();

        }

        /// <summary>
        /// Statementツリー更新を制御する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="type"></param>
        internal bool ControlStatement(Id blockId, GridModelCommon.UpdateType type)
        {
            // Passes no grid data, so UPDATE, UNDO and REDO are processed without checking the
            // block's grid type.
            return this.ControlStatement(blockId, type, null);
        }

        /// <summary>
        /// Statementツリー更新を制御する
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="type"></param>
        /// <param name="gridData"></param>
        internal bool ControlStatement(Id blockId, GridModelCommon.UpdateType type, LadderBlockGrid gridData)
        {
            // Stays false when the action is skipped or when no tree entry changes.
            bool result = false;

            // 更新対象判定（動作は参照処理なため、処理を行わない）
            if (this.IsSkipAction(blockId, type, gridData))
            {
                return result;
            }

            // オブジェクト状態を保持
            int oldTreeViewCount = this.m_treeViewDictionary.Count;

            // キャッシュの更新
            this.UpdateStatementCache(blockId);

            // 全処理対象ブロックを取得
            List<Tuple<Id, Mode>> blockIds = ExtractionUpdateStatements();

            // オブジェクトの生成・更新・削除判定
            foreach (Tuple<Id, Mode> item in blockIds)
            {
                // The result becomes true once any entry is created, renamed or deleted. Example:
                // model {A: MAIN} and tree {A: MAIN, B: OLD} give (A, None) and (B, Delete). A
                // keeps its name and yields false, B is deleted and yields true, so the call
                // returns true.
                result |= this.ControlStatementBody(item.Item1, item.Item2);
            }

            // オブジェクト数で判定
            this.ControlStatementEnd(oldTreeViewCount);

            return result;
        }

        /// <summary>
        /// 処理は対象となるブロックの一覧のリストを作る処理
        /// </summary>
        /// <returns></returns>
        private List<Tuple<Id, Mode>> ExtractionUpdateStatements()
        {
            // Model entries are listed with None so their mode is decided per block. Tree-only
            // entries are marked Delete directly, and a block present in both caches is listed
            // once.
            List<Tuple<Id, Mode>> result = new List<Tuple<Id, Mode>>();
            Dictionary<Id, Tuple<string, double>> modelDictionary = this.m_modelDictionary;
            Dictionary<Id, string> treeViewDictionary = this.m_treeViewDictionary;

            // 編集画面に存在するデータを抽出
            foreach (KeyValuePair<Id, Tuple<string, double>> item in modelDictionary)
            {
                result.Add(new Tuple<Id, Mode>(item.Key, Mode.None));
            }

            // アウトラインツリーに存在するデータを抽出
            foreach (KeyValuePair<Id, string> item in treeViewDictionary)
            {
                if (!modelDictionary.ContainsKey(item.Key))
                {
                    result.Add(new Tuple<Id, Mode>(item.Key, Mode.Delete));
                }
            }

            return result;
        }

        /// <summary>
        /// Statement本体を作成する処理
        /// </summary>
        /// <param name="blockID"></param>
        private bool ControlStatementBody(Id blockId, Mode mode = Mode.None)
        {
            // None means undecided here; DecisionUpdateMode compares the two caches to choose the
            // mode.
            if (Mode.None == mode)
            {
                mode = DecisionUpdateMode(blockId);
            }

            switch (mode)
            {
                case Mode.New:
                    CreateStatementBody(blockId);
                    return true;
                case Mode.Delete:
                    DeleteStatementBody(blockId);
                    return true;
                case Mode.Update:
                    UpdateStatementBody(blockId);
                    return true;
                case Mode.None:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Statement本体を作成する処理
        /// </summary>
        /// <param name="blockID"></param>
        private void CreateStatementBody(Id blockId)
        {
            // The block's position from the model cache becomes the sort index, so tree order
            // follows block positions.
            string name = GetStatementName(blockId);
            this.m_platformAdapter.CreateTreeViewStatement(this.m_bodyId, name, blockId, GetStatementSortIndex(blockId));
            
            // If the tree cache already holds this Id, the entry keeps its previous name.
            if(!this.m_treeViewDictionary.ContainsKey(blockId))
            {
                this.m_treeViewDictionary.Add(blockId, name);
            }
        }

        /// <summary>
        /// Statement本体を削除する処理
        /// </summary>
        /// <param name="blockID"></param>
        private void DeleteStatementBody(Id blockId)
        {
            // The adapter is asked to delete even when the tree cache lacks the Id; only the cache
            // removal is guarded.
            this.m_platformAdapter.DeleteTreeViewStatement(this.m_bodyId, blockId);

            if(this.m_treeViewDictionary.ContainsKey(blockId))
            {
                this.m_treeViewDictionary.Remove(blockId);
            }
        }

        /// <summary>
        /// Statement本体を更新する処理
        /// </summary>
        /// <param name="blockID"></param>
        private void UpdateStatementBody(Id blockId)
        {
            string name = GetStatementName(blockId);
            this.m_platformAdapter.UpdateTreeViewStatement(this.m_bodyId, name, blockId);
            // Overwrites the cached name so later comparisons see the new name.
            this.m_treeViewDictionary[blockId] = name;
        }

        /// <summary>
        /// モード判定
        /// </summary>
        /// <param name="blockId"></param>
        private Mode DecisionUpdateMode(Id blockId)
        {
            // Decision table: a block in the model only gives New, unless some tree entry already
            // has the same name. A block in the tree only gives Delete. A block in both with
            // differing names gives Update, and every other case gives None.
            bool sectionFlg = this.IsSectionStatementBlock(blockId);
            bool viewFlg = this.IsExistTreeView(blockId);

            // モード判定
            if (sectionFlg && !viewFlg)
            {
                // The model entry is read only after sectionFlg confirmed it exists.
                if (this.m_treeViewDictionary.ContainsValue(this.m_modelDictionary[blockId].Item1))
                {
                    // Statement Guide～Endの間に分割・転送で同じStatementが複数個所に存在する場合は、args[1]=0で呼ばれてしまうので、
                    // IDで比較せずnameだけで同名Statementがアウトラインツリーに存在するか比較し、
                    // 存在しているならTreeViewは追加しない。
                    return Mode.None;
                }
                return Mode.New;
            }

            if (!sectionFlg)
            {
                if (viewFlg)
                {
                    return Mode.Delete;
                }
            }

            if (sectionFlg)
            {
                if (viewFlg)
                {
                    // Uses ordinal, case-sensitive string equality, so a case change or an extra
                    // space counts as a rename.
                    if (!GetTreeViewStatementName(blockId).Equals(GetStatementName(blockId)))
                    {
                        return Mode.Update;
                    }
                }
            }

            return Mode.None;
        }

        /// <summary>
        /// 更新処理を行うかどうかを判定する
        /// </summary>
        /// <param name="blockId">対象ブロックID</param>
        /// <param name="type">更新種別</param>
        /// <param name="gridData">対象データ</param>
        private bool IsSkipAction(Id blockId, GridModelCommon.UpdateType type, LadderBlockGrid gridData)
        {
            // PRG-POU以外なら処理なし
            if (!this.m_prgPouFlag)
            {
                // A body that is not a PRG POU never touches the tree. The flag is fixed at
                // construction.
                return true;
            }

            // 更新種別判定
            switch (type)
            {
                case GridModelCommon.UpdateType.UPDATE:
                case GridModelCommon.UpdateType.UNDO:
                case GridModelCommon.UpdateType.REDO:
                    {
                        // Model内容がStatementならば処理を行う
                        if ((null == gridData) || (gridData is StatementGrid))
                        {
                            // For UPDATE, UNDO and REDO, a null grid or a statement grid is
                            // processed; any other grid is skipped.
                            return false;
                        }
                    }
                    break;
                case GridModelCommon.UpdateType.INSERT:
                case GridModelCommon.UpdateType.DELETE:
                    {
                        // Inserts and deletes are processed whatever grid data is passed.
                        return false;
                    }
                default:
                    break;
            }
            // Other update types, and non-statement UPDATE, UNDO or REDO, end here and are
            // skipped.
            return true;
        }

        /// <summary>
        /// PRG-POUかどうかを判定する
        /// </summary>
        /// <returns></returns>
        private bool GetPouType()
        {
            // Called only by the constructor, so the POU type is read once per controller.
            return this.m_platformAdapter.IsPrgPou(this.m_bodyId);
        }

        /// <summary>
        /// StatementツリーのStatement本体であるかを判定する
        /// </summary>
        /// <param name="blockId"></param>
        private bool IsSectionStatementBlock(Id blockId)
        {
            return this.m_modelDictionary.ContainsKey(blockId);
        }

        /// <summary>
        /// Statement制御情報のキャッシュを更新する
        /// </summary>
        /// <param name="blockId"></param>
        private bool UpdateStatementCache(Id blockId)
        {
            // Statement全てを対象に取得
            if (null == blockId)
            {
                // A null Id rebuilds the whole model cache from the body and does not follow the
                // next-block chain.
                this.m_modelDictionary = this.GetSectionStatementLadderBlocks();
                return true;
            }

            // A block stays cached only when QueryStatementAndPos returns data; otherwise any
            // cached entry for it is dropped.
            Tuple<string, double> statement = QueryStatementAndPos(blockId);
            bool result = false;
            if (null != statement)
            {
                this.m_modelDictionary[blockId] = statement;
                result = true;
            }
            // 既に存在している非Statementならば削除
            else if (this.m_modelDictionary.ContainsKey(blockId))
            {
                this.m_modelDictionary.Remove(blockId);
                result = true;
            }
            // 更新したら下側のStatement制御
            if (result)
            {
                // Statement Guideを削除することによって上下のStatementが連結する場合は下側もControlStatementする
                Tuple<Id, int> nextBlock = this.m_ldBody.GetNextBlockIdAndType(blockId, 117);
                // Recursion moves down the chain while each refresh changes the cache and the
                // following block reports type 4. It stops at the first block whose refresh
                // changes nothing.
                if ((null != nextBlock) && (4 == nextBlock.Item2))
                {
                    this.UpdateStatementCache(nextBlock.Item1);
                }
            }
            // True when the cache gained, replaced or lost the entry for blockId.
            return result;
        }

        /// <summary>
        /// Statement制御情報のName情報を取得する
        /// </summary>
        /// <param name="blockID"></param>
        private string GetStatementName(Id blockId)
        {
            // The indexer throws KeyNotFoundException for an Id missing from the model cache. The
            // shown callers reach it only for Ids already confirmed there.
            return this.m_modelDictionary[blockId].Item1;
        }

        /// <summary>
        /// Statement制御情報のPos情報を取得する
        /// </summary>
        /// <param name="blockID"></param>
        private double GetStatementSortIndex(Id blockId)
        {
            return this.m_modelDictionary[blockId].Item2;
        }

        /// <summary>
        /// アウトラインツリー上にStatementがあるかを判定する
        /// </summary>
        /// <param name="blockId"></param>
        private bool IsExistTreeView(Id blockId)
        {
            return this.m_treeViewDictionary.ContainsKey(blockId);
        }

        /// <summary>
        /// アウトラインツリー上にStatementのName情報を取得する
        /// </summary>
        /// <param name="blockID"></param>
        private string GetTreeViewStatementName(Id blockId)
        {
            // Reached only after IsExistTreeView confirmed the key.
            return this.m_treeViewDictionary[blockId];
        }

        /// <summary>
        /// プロジェクト上のアウトラインツリーにあるStatement情報を取得する
        /// </summary>
        private Dictionary<Id, string> GetTreeViewStatement()
        {
            Dictionary<Id, string> result = new Dictionary<Id, string>();

            // statement情報の取得する
            IEnumerable<IElement> list = this.m_platformAdapter.GetTreeViewStatements(this.m_bodyId);

            // Only IStatementBody elements are kept, with their string BlockId converted to an Id.
            // A repeated Id would make Add throw ArgumentException.
            foreach (IElement iele in list)
            {
                // Statementオブジェクトであれば
                if (iele is IStatementBody)
                {
                    IStatementBody statement = iele as IStatementBody;
                    Id id = this.TranslateId(statement.BlockId);
                    string name = statement.Name;
                    result.Add(id, name);
                }
            }

            return result;
        }

        /// <summary>
        /// プロジェクト上でステートメントを複数生成した場合の登録用辞書
        /// </summary>
        /// <returns></returns>
        private Dictionary<Id, Tuple<string, double>> GetSectionStatementLadderBlocks()
        {
            // Candidate blocks from the body; each is translated so its statement text can be read
            // from the resulting grid.
            List<LadderBlock> statements = m_ldBody.GetFirstSectionStatementBlockItemsList();
            Dictionary<Id, Tuple<string, double>> dictionary = new Dictionary<Id, Tuple<string, double>>();

            //Translatorにidをセットすることは不可であるため、Gridからidを取得する。
            ScriptToGridTranslator translator = new ScriptToGridTranslator(
                                                       this.m_platformAdapter.LabelDatabase,
                                                       this.m_platformAdapter.FunctionBlockDatabase,
                                                       this.m_platformAdapter.FunctionDatabase,
                                                       this.TranslatorContext);
 
            //各Statementを変換し、dictionaryに格納
            foreach(LadderBlock eachBlock in statements)
            {
                Id id = eachBlock.Id;
                string script = eachBlock.Data;

                // Blocks with a null or empty script are skipped without translation.
                if(!string.IsNullOrEmpty(script))
                {
                    LadderBlockGrid eachBlockGrid = translator.Translate(id, script, "Project");
                    eachBlockGrid.Id = id;

                    // Only statement grids are cached. The name is normalised by ChangeStatement
                    // and trimmed, and the block's Pos becomes the sort position; a duplicate
                    // block Id would make Add throw.
                    if(eachBlockGrid is StatementGrid)
                    {
                        //格納{編集画面上のStatement名, Statement位置}
                        Tuple<string, double> eachStatement = new Tuple<string, double>(
                                                    StatementUtility.ChangeStatement((eachBlockGrid as StatementGrid).Statement.Text).Trim(),
                                                    eachBlock.Pos);
                        dictionary.Add(id, eachStatement);
                    }
                }
            }

            return dictionary;
        }

        /// <summary>
        /// プロジェクト上に存在するBlockからStatement情報（名称・ポジション）を取得する
        /// </summary>
        /// <param name="blockId">対象ブロックID</param>
        /// <returns>Statement情報（名称・ポジション）</returns>
        private Tuple<string, double> QueryStatementAndPos(Id blockId)
        {
            // Returns null, meaning not a section statement, in four cases: the block is missing,
            // its grid is not a statement, the section check fails, or the preceding block reports
            // type 4.
            LadderBlock ldBlock = m_ldBody.GetLadderBlock(blockId);
            if (null == ldBlock)
            {
                return null;
            }

            //Gridに変換
            ScriptToGridTranslator blgTranslator = new ScriptToGridTranslator(
                                                    this.m_platformAdapter.LabelDatabase,
                                                    this.m_platformAdapter.FunctionBlockDatabase,
                                                    this.m_platformAdapter.FunctionDatabase,
                                                    this.TranslatorContext);
            LadderBlockGrid statement = blgTranslator.Translate(ldBlock.Id, ldBlock.Data, "Project");
            if (!(statement is StatementGrid))
            {
                return null;
            }

            // （Sectionタグありを探す）
            if (!StatementUtility.CheckSectionstatement((statement as StatementGrid).Statement.Text))
            {
                return null;
            }

            var previousBlock = m_ldBody.GetPreviousBlockIdAndType(blockId, 117);
            if ((null != previousBlock) && (4 == previousBlock.Item2))
            {
                // アウトラインツリーだけSection Statementで編集画面では同一Statement Guideである場合は非表示にする
                return null;
            }

            // Unlike the full rebuild in GetSectionStatementLadderBlocks, this name is cached
            // without trimming.
            return new Tuple<string, double>(
                StatementUtility.ChangeStatement((statement as StatementGrid).Statement.Text), ldBlock.Pos);
        }
            
        /// <summary>
        /// string型のIDをId型に変換する
        /// </summary>
        /// <param name="blockId">string型のid</param>
        /// <returns>  id</returns>
        private Id TranslateId(string blockId)
        {
            // Creates a new StringToIdTranslator on each call, sharing the class's
            // TranslatorContext.
            return new StringToIdTranslator(this.TranslatorContext).Translate(blockId);
        }

        /// <summary>
        /// StatementTreeにStatementEndを作成する
        /// </summary>
        private void CreateStatementEnd()
        {
            // Endのblockを取得する
            LadderBlock endBlock = this.m_ldBody.GetEndBlockItem();

            // The end entry is tied to the Id of the body's end block.
            this.m_platformAdapter.CreateTreeViewStatementEnd(this.m_bodyId, endBlock.Id);

        }

        /// <summary>
        /// StatementTreeにStatementEndを削除する
        /// </summary>
        private void DeleteStatementEnd()
        {
            this.m_platformAdapter.DeleteTreeViewStatementEnd(this.m_bodyId);
        }

        /// <summary>
        /// StatementEndの制御
        /// </summary>
        private void ControlStatementEnd(int oldTreeViewCount)
        {
            // StatementがないところからStatementが作成された場合はStatementEndを作成する
            if((oldTreeViewCount == 0) && (0 < this.m_treeViewDictionary.Count))
            {
                // Example: a count of 0 before the loop and 1 after creates the end entry, and 2
                // down to 0 deletes it. Counts of 0 to 0 or 2 to 1 leave the end entry unchanged.
                this.CreateStatementEnd();
            }
            // Statementがなくなった場合はStatementEndを削除する
            else if((0 < oldTreeViewCount) && (this.m_treeViewDictionary.Count == 0))
            {
                this.DeleteStatementEnd();
            }
        }
    }
}
