/*
 * Turns ladder block grids into (caption, text) print rows for three kinds of annotation: line
 * statements, notes on coil and variable cells, and statements attached to pointers of one device
 * symbol. Each controller fills m_itemsWork from blocks or cells, and BuildRootItem groups those
 * work items under step or pointer parents in m_rootItem. BuildViewItems then flattens the root's
 * leaves into m_viewItems, and DoBuildPrintItem turns view items into m_printItems. Because each
 * of these three steps reads what the previous one wrote, they must run in that order. Step
 * numbers come from m_sourcePositionInfo when m_bIsM2GProject is set and that object exists, and
 * otherwise from m_stepInfo.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// ラダー注釈データ制御クラス(行注釈部)
    /// </summary>
    public class LineStatementDataControl : StatementNoteDataControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LineStatementDataControl()
            : base()
        {
        }

        /// <summary>
        /// ルートアイテムを初期化する。
        /// 実装クラスでオーバーライドされるのでベースクラスは空実装とする。
        /// </summary>
        protected override void InitializeRootItem()
        {
            // Replaces the root with a LineStatementRootItem so that Accept on the root reaches
            // the line-statement overload of the visitor.
            m_rootItem = new LineStatementRootItem();
        }

        /// <summary>
        /// 抽出対象のブロックかを検査する。
        /// </summary>
        /// <param name="element">検査対象のブロック</param>
        /// <returns>false:対象ではない true:抽出対象</returns>
        protected override bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
            // Every block passes here; ExtractFrom decides by block type which blocks produce an
            // item and returns null for the rest.
            return true;
        }

        /// <summary>
        /// グリッドからアイテムを抽出する。
        /// 実装クラスでオーバーライドされるのでベースクラスは空実装とする。
        /// </summary>
        /// <param name="blockGrid">解析対象のブロックのグリッド</param>
        protected override Item ExtractFrom(LadderBlockGrid blockGrid)
        {
            // Statement grids produce text items. Circuit blocks, POU composite blocks and some
            // end blocks produce step items, which BuildRootItem later uses as parents for the
            // statements collected before them.
            StatementGrid statementGrid = blockGrid as StatementGrid;
            if (statementGrid != null)
            {

                var item = CreateLineStatementItem(statementGrid.Id, statementGrid.Statement.Text, statementGrid.Statement.StorageType);
                // An empty statement is still flagged IsEmptyStatement, so DoBuildPrintItem prints
                // a row for it instead of dropping it.
                if (!item.HasStatement())
                {
                    item.IsEmptyStatement = true;
                }

                return item;
            }
            else if (blockGrid is CircuitBlockGrid || blockGrid is PouCompositeGrid
                     || (blockGrid is EndBlockGrid && 0 < m_itemsWork.Count && !(m_itemsWork.Last() is StepItem)))
            {
                // An end block becomes a step only when items are already collected and the last
                // one is not a step, that is, when statements are waiting for a parent. -1 is the
                // step number kept when no lookup fills it in.
                int sn = -1;

                // Flagged projects read the block's offset from the source position info; all
                // other projects ask m_stepInfo for the block step size.
                if (m_bIsM2GProject == true && m_sourcePositionInfo != null)
                {
                    UInt32 stepNo = 0;
                    UInt64 bodyId = GetBodyIdForPouId(m_pouId);

                    // The return value of GetBlockMilOffset is checked. On failure, sn becomes 0
                    // only when the out value is 0; otherwise it stays -1. Example: success with
                    // 12 gives 12, failure with 0 gives 0, failure with 7 gives -1.
                    if (m_sourcePositionInfo.GetBlockMilOffset(m_pouId, bodyId, (GuidId)blockGrid.Id, out stepNo) == true)
                    {
                        sn = (int)stepNo;
                    }
                    else if (stepNo == 0)
                    {
                        sn = 0;
                    }

                    // Records in shared state which POU the source position info was last queried
                    // for.
                    m_sourcePositionPouId = m_pouId;
                }
                else
                {
                    // sn is passed by ref, so it stays -1 when the lookup does not set it.
                    m_stepInfo.GetBlockStepSize(m_pouId, (GuidId)blockGrid.Id, ref sn);
                }

                return CreateStepItem(blockGrid.Id, sn);
            }
            else if (blockGrid is EndBlockGrid && m_itemsWork.Count <= 0)
            {
                // An end block reached while nothing has been collected becomes a single
                // EndStepItem with step 0.
                return CreateEndStepItem(blockGrid.Id, 0);
            }

            // Any other block, including an end block that follows a step, contributes nothing.
            return null;
        }

        /// <summary>
        /// 抽出対象のセルブロックかを検査する。
        /// </summary>
        /// <param name="element">検査対象のブロック</param>
        /// <returns>false:対象ではない true:抽出対象</returns>
        protected override bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
        {
            // Line statements never come from individual cells; only the block-level ExtractFrom
            // produces them.
            return false;
        }

        /// <summary>
        /// 対象ブロックからルートアイテムを作成する。
        /// </summary>
        protected override void BuildRootItem()
        {
            // Statement items accumulate in itemWork until the next step item arrives. That step
            // takes them as children in order and is then added to the root. Example: [S1, S2,
            // Step10, Step20] gives Step10{S1, S2} and Step20{empty}. Statements after the last
            // step are never attached.
            StepItem stepItem = null;
            List<Item> itemWork = new List<Item>();

            foreach (Item item in m_itemsWork)
            {
                if (item is StepItem)
                {
                    stepItem = item as StepItem;
                }
                else
                {
                    itemWork.Add(item);
                }

                if (stepItem != null)
                {
                    // A step with no preceding statements gets one placeholder child, so every
                    // step added to the root has at least one child.
                    if (0 >= itemWork.Count)
                    {
                        stepItem.Add(this.CreateEmptyItem());
                    }
                    else
                    {
                        stepItem.Add(itemWork, true);
                    }
                    m_rootItem.Add(stepItem);
                    // Both the pending step and the statement buffer are reset, so the next step
                    // collects only the items that follow this one.
                    stepItem = null;
                    itemWork.Clear();
                }
            }
        }

        /// <summary>
        /// ルートアイテムからビューアイテムリストを作成する。
        /// </summary>
        protected override void BuildViewItems()
        {
            // Clearing first keeps repeated builds from duplicating rows.
            m_viewItems.Clear();

            List<Item> leafItems = new List<Item>();
            // The view holds exactly the leaves the root enumerates, in the order it enumerates
            // them.
            m_rootItem.EnumerateLeaf(leafItems);
            m_viewItems.AddRange(leafItems);
        }

        /// <summary>
        /// 引数typeで指定された格納形式に対応する空の注釈アイテムオブジェクトを生成する。
        /// </summary>
        /// <param name="type">格納形式</param>
        /// <returns>引数typeに対応する空の注釈アイテムオブジェクト</returns>
        protected override Item CreateEmptyItem(CommentStorageType type = default(CommentStorageType))
        {
            // Builds the placeholder used by BuildRootItem: no block id and empty text, with
            // IsEmptyStatement left unset.
            return CreateLineStatementItem(null, string.Empty, type);
        }

        #region 印刷アイテム生成関連

        /// <summary>
        /// 印刷アイテムを生成する。
        /// 継承クラスではオーバーライド前処理としてこのメソッドを呼び出した上で、
        /// 続いて継承クラス固有の処理を実装する。
        /// </summary>
        protected override void DoBuildPrintItem()
        {
            // Only line statement items that have text, or that were flagged empty during
            // extraction, become (caption, text) rows; placeholders print only if HasStatement
            // reports text.
            foreach (Item item in m_viewItems)
            {
                if (item is LineStatementItem)
                {
                    var targetItem = item as LineStatementItem;
                    if (targetItem.IsEmptyStatement || targetItem.HasStatement())
                    {
                        //GetCaption()は行注釈のStepゼロ情報を返さない
                        var kv = new KeyValuePair<string, string>(targetItem.GetCaption(), targetItem.Statement);
                        m_printItems.Add(kv);
                    }
                }
            }
        }

        /// <summary>
        /// 行注釈アイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="statementText">行注釈文字列</param>
        /// <param name="type">行注釈格納形式</param>
        protected StatementNoteDataControl.Item CreateLineStatementItem(Id blockId, string statementText, CommentStorageType type)
        {
            // The item keeps the block id, the text and the storage type; an empty text is what
            // ExtractFrom later tests with HasStatement.
            return new LineStatementDataControl.LineStatementItem(blockId, statementText, type);
        }

        /// <summary>
        /// ステップアイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="stepNo">ステップ番号</param>
        protected StatementNoteDataControl.Item CreateStepItem(Id blockId, int stepNo)
        {
            // The step number may be -1 or 0 from the lookups in ExtractFrom; it is passed through
            // unchanged.
            return new StatementNoteDataControl.StepItem(blockId, stepNo);
        }

        /// <summary>
        /// 最終ネットワークステップアイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="stepNo">ステップ番号</param>
        protected StatementNoteDataControl.Item CreateEndStepItem(Id blockId, int stepNo)
        {
            // EndStepItem is a separate StepItem subtype, so a visitor can treat the end entry
            // differently through its own Accept overload.
            return new LineStatementDataControl.EndStepItem(blockId, stepNo);
        }
        #endregion

        /// <summary>
        /// ラダー注釈アイテム
        /// </summary>
        public class LineStatementItem : StatementNoteDataControl.StatementItem
        {
            public LineStatementItem(Id blockID, string statement, CommentStorageType type) :
                base(blockID, statement, type)
            {
            }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Double dispatch: because this is typed as LineStatementItem, the visitor's
                // LineStatementItem overload is the one called.
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// 最終ネットワークステップアイテム
        /// </summary>
        public class EndStepItem : StepItem
        {
            public EndStepItem(Id blockID, int stepNo) :
                base(blockID, stepNo)
            {
            }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Dispatches to the EndStepItem overload rather than the plain StepItem one.
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ラダー注釈ルートアイテム
        /// </summary>
        public class LineStatementRootItem : RootItem
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public LineStatementRootItem()
                : base()
            {
            }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Dispatches to the LineStatementRootItem overload.
                visitor.Visit(this);
            }
        }
    }

    /// <summary>
    /// ラダー注釈データ制御クラス
    /// </summary>
    public class NoteDataControl : StatementNoteDataControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NoteDataControl()
            : base()
        {
        }

        /// <summary>
        /// 抽出対象のブロックかを検査する。
        /// </summary>
        /// <param name="element">検査対象のブロック</param>
        /// <returns>false:対象ではない true:抽出対象</returns>
        protected override bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
            // Only circuit blocks and POU composite blocks are scanned for notes; every other
            // block kind is skipped.
            if (!(blockGrid is CircuitBlockGrid) && !(blockGrid is PouCompositeGrid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// グリッドからアイテムを抽出する。
        /// </summary>
        /// <param name="cell">検査対象のセルグリッド</param>
        /// <param name="parentBlock">検査対象のブロックグリッド</param>
        /// <param name="cellPos">検査対象のセルの位置</param>
        protected override List<Item> ExtractFrom(LadderCellBase cell, LadderBlockGrid parentBlock, Mileria.GXW3.Domain.Managed.Grid.GridPos cellPos)
        {
            // A coil element cell that is not an argument cell, or a variable cell, yields an
            // optional note item followed by a step item for that cell. Any other cell yields an
            // empty list.
            var items = new List<Item>();

            Note note = null;

            ElementCell elemCell = cell as ElementCell;
            if (elemCell != null)
            {
                // Non-coil elements and argument cells are discarded by nulling elemCell, so the
                // later check treats them like unrelated cells.
                if (!elemCell.Element.IsCoil || elemCell is ArgumentCell)
                {
                    elemCell = null;
                }
            }
            if (elemCell != null)
            {
                note = elemCell.Element.Note;
            }

            VariableCell varCell = cell as VariableCell;
            if (varCell != null)
            {
                // A variable cell takes its note from the cell itself rather than from an element.
                note = this.ExtractNoteFromVariableCell(cell, parentBlock, cellPos);
            }

            // The note is added before its step item because BuildRootItem attaches the most
            // recent non-step item to the step that follows it.
            if ((elemCell != null) || (varCell != null))
            {
                // 注釈アイテム
                if (note != null)
                {
                    var item = CreateNoteItem(parentBlock.Id, note.Text, note.StorageType, null);
                    // As with line statements, an empty note is flagged so that it still prints.
                    if (!item.HasStatement())
                    {
                        item.IsEmptyStatement = true;
                    }
                    items.Add(item);
                }

                // ステップアイテム
                int stepNo = GetMilStepNo(m_pouId, parentBlock.Id, parentBlock, cellPos);
                // The step item records the cell position; the note item itself is created with a
                // null position.
                var noteStepItem = CreateNoteStepItem(parentBlock.Id, stepNo, cellPos);
                items.Add(noteStepItem);
            }

            return items;
        }

        /// <summary>
        /// 対象ブロックからルートアイテムを作成する。
        /// </summary>
        protected override void BuildRootItem()
        {
            // Each NoteStepItem adopts the latest non-step item seen since the previous step, or a
            // new placeholder. Example: [A, Step5, Step9] gives Step5{A} and Step9{empty}. If two
            // notes come before one step, only the later note is kept.
            Item itemWork = null;

            foreach (Item item in m_itemsWork)
            {
                NoteStepItem stepItem = item as NoteStepItem;
                if (stepItem == null)
                {
                    itemWork = item;
                }
                else
                {
                    if (itemWork == null)
                    {
                        itemWork = CreateEmptyItem();
                    }
                    stepItem.Add(itemWork);
                    m_rootItem.Add(stepItem);
                    // Resetting makes sure a note is never attached to two steps.
                    itemWork = null;
                }
            }
        }

        /// <summary>
        /// ルートアイテムからビューアイテムリストを作成する。
        /// </summary>
        protected override void BuildViewItems()
        {
            // Clearing first keeps repeated builds from duplicating rows.
            m_viewItems.Clear();

            List<Item> leafItems = new List<Item>();
            m_rootItem.EnumerateLeaf(leafItems);
            m_viewItems.AddRange(leafItems);
        }

        /// <summary>
        /// 引数typeで指定された格納形式に対応する空の注釈アイテムオブジェクトを生成する。
        /// </summary>
        /// <param name="type">格納形式</param>
        /// <returns>引数typeに対応する空の注釈アイテムオブジェクト</returns>
        protected override Item CreateEmptyItem(CommentStorageType type = default(CommentStorageType))
        {
            // The placeholder has no block id, empty text and a null model position.
            return CreateNoteItem(null, string.Empty, type, null);
        }

        /// <summary>
        /// 印刷アイテムを生成する。
        /// </summary>
        protected override void DoBuildPrintItem()
        {
            // Same selection rule as for line statements: text, or the empty flag.
            foreach (Item item in m_viewItems)
            {
                if (item is NoteItem)
                {
                    var targetItem = item as NoteItem;
                    if (targetItem.IsEmptyStatement || targetItem.HasStatement())
                    {
                        //GetCaption()は行注釈のStepゼロ情報を返さない
                        var kv = new KeyValuePair<string, string>(targetItem.GetCaption(), targetItem.Statement);
                        m_printItems.Add(kv);
                    }
                }
            }
        }

        /// <summary>
        /// 注釈アイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="noteText">注釈文字列</param>
        /// <param name="type">注釈格納形式</param>
        protected Item CreateNoteItem(Id blockId, string noteText, CommentStorageType type, GridPos modelPos)
        {
            // The model position is stored on the item; ExtractFrom passes null here.
            return new NoteDataControl.NoteItem(blockId, noteText, type, modelPos);
        }

        /// <summary>
        /// 注釈ステップアイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="stepNo">ステップ番号</param>
        protected Item CreateNoteStepItem(Id blockId, int stepNo, GridPos modelPos)
        {
            // The step item keeps the cell position given by ExtractFrom, so each step refers to a
            // single cell.
            return new NoteDataControl.NoteStepItem(blockId, stepNo, modelPos);
        }

        /// <summary>
        /// Returns null for anything that is not a VariableCell; otherwise it returns the cell's
        /// own note, which may itself be null.
        /// </summary>
        private Note ExtractNoteFromVariableCell(LadderCellBase cell, LadderBlockGrid parentBlock, Mileria.GXW3.Domain.Managed.Grid.GridPos cellPos)
        {
            var varCellBase = cell as VariableCell;
            if (varCellBase == null)
            {
                return null;
            }

            return varCellBase.Note;
        }

        /// <summary>
        /// MILのステップ番号を取得する。
        /// </summary>
        /// <param name="pouId"></param>
        /// <param name="blockId"></param>
        /// <param name="pos"></param>
        /// <returns>対応するMILのステップ番号。該当するステップが見つからないときは-1を返す。</returns>
        private int GetMilStepNo(ulong pouId, Id blockId, LadderBlockGrid grid, GridPos pos)
        {
            // -1 is returned when m_stepInfo is null, when the ladder block is missing, or when
            // anything in the lookup throws.
            int stepNo = -1;

            try
            {
                // This check applies even on the source-position path, which does not itself use
                // m_stepInfo.
                if (m_stepInfo == null)
                {
                    return stepNo;
                }

                // A null body makes the next line throw, and the catch below turns that into -1.
                var ldbody = this.GetBodyElementByPouId(pouId);
                ulong bodyId = ldbody.Id;

                //IstCellに格納している変倍・自動拡張情報を退避して除外する。
                GridDim istDim = null;
                // Every IstCell is shrunk to 1x1 before translation and restored afterwards.
                // istDim keeps the size of the last IstCell found, and that size is written back
                // to every IstCell.
                if (grid is CircuitBlockGrid)
                {
                    foreach (LadderCellBase cell in (grid as CircuitBlockGrid).FlatGrid.Cells.Values)
                    {
                        if (cell is IstCell)
                        {
                            istDim = new GridDim(cell.Dimension.ColSize, cell.Dimension.RowSize);
                            cell.Dimension = new GridDim(1, 1);
                        }
                    }
                }

                // The ladder block is looked up through the body id that was resolved from the
                // POU.
                var ldBlock = this.GetLdBodyElement(bodyId).GetLadderBlock(blockId);

                if (ldBlock == null)
                {
                    // The saved IstCell size is put back before this early return.
                    RestoreIstCells(grid, istDim);
                    // Returns the initial -1.
                    return stepNo;
                }
                var adapterFac = new EntityAdapterFactory();

                // The label, function block and function databases are all built over Project and
                // handed to the translator.
                var label = new EntityLabelDatabase(adapterFac.GetHeaderId(bodyId),
                                                    adapterFac,
                                                    Project);
                var fb = new EntityFunctionBlockDatabase(adapterFac, Project);
                var func = new EntityFunctionDatabase(adapterFac, Project);

                var translator = new ScriptToGridTranslator(label, fb, func, new EntityTranslatorContext());

                // Translates the block's stored data into a grid that serves as the reference for
                // the position lookup below.
                var trGrid = translator.Translate(blockId, ldBlock.Data, Project);

                if (grid is CircuitBlockGrid)
                {
                    var circuitBlockGrid = grid as CircuitBlockGrid;

                    //変倍・自動拡張を元に戻す処理
                    var diffKey = new GridPos(pos.Col - 1, pos.Row);
                    if (circuitBlockGrid.FlatGrid.DiffForSrcDst.ContainsKey(diffKey) == true)
                    {
                        pos = new GridPos(pos.Col - circuitBlockGrid.FlatGrid.DiffForSrcDst[diffKey], pos.Row);
                    }
                }

                if (m_bIsM2GProject == true && m_sourcePositionInfo != null)
                {
                    UInt32 milStepNo = 0;

                    // The return value is not checked, so the result is whatever GetMilOffset
                    // writes out.
                    m_sourcePositionInfo.GetMilOffset(pouId, bodyId, (GuidId)blockId, trGrid, new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation(pos), out milStepNo);
                    stepNo = (int)milStepNo;

                    // Records which POU the source position info was last queried for.
                    m_sourcePositionPouId = pouId;
                }
                else
                {
                    // stepNo is passed by ref, so it stays -1 when no step size is found.
                    m_stepInfo.GetMilStepSize(pouId, bodyId, (GuidId)blockId, trGrid, new Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderGridLocation(pos), ref stepNo);
                }

                //退避した変倍・自動拡張情報をIstCellに戻す。
                RestoreIstCells(grid, istDim);
            }
            catch
            {
                // Any exception ends the lookup with -1.
                return -1;
            }

            return stepNo;
        }

        /// <summary>
        /// 退避した変倍・自動拡張情報をIstCellに戻す。
        /// </summary>
        private static void RestoreIstCells(LadderBlockGrid grid, GridDim istDim)
        {
            // Does nothing for non-circuit grids, or when istDim is null because no IstCell was
            // found.
            if (grid is CircuitBlockGrid)
            {
                foreach (LadderCellBase cell in (grid as CircuitBlockGrid).FlatGrid.Cells.Values)
                {
                    if (cell is IstCell && istDim != null)
                    {
                        cell.Dimension = new GridDim(istDim.ColSize, istDim.RowSize);
                    }
                }
            }
        }

        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody GetBodyElementByPouId(ulong pouId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody body = null;

            // The provider is created for this lookup and disposed when the using block ends.
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement pouElement = provider.FindElement(pouId);

                if (pouElement == null)
                {
                    return null;
                }

                // Only a POU with exactly one LdBody descendant yields a body; zero or several
                // give null.
                Mileria.GXW3.Entity.Managed.Framework.IElement[] descendants = pouElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody);

                if (descendants.Length != 1)
                {
                    return null;
                }

                body = descendants.ElementAt(0) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody;
            }
            return body;
        }

        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody GetLdBodyElement(ulong ldBodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody element = null;

            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement pouElement = provider.FindElement(ldBodyId);

                // Returns null when the id is unknown or the element is not a ladder body.
                if (pouElement != null && (pouElement is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody))
                {
                    element = pouElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                }
            }

            return element;
        }

        /// <summary>
        /// 注釈アイテムクラス
        /// </summary>
        public class NoteItem : StatementNoteDataControl.StatementItem
        {
            public NoteItem(Id blockID, string statement, CommentStorageType type, Mileria.GXW3.Domain.Managed.Grid.GridPos pos) :
                base(blockID, statement, type)
            {
                // The model position is stored on the item as given and may be null, as it is for
                // note items from ExtractFrom.
                this.ModelPos = pos;
            }

            public Mileria.GXW3.Domain.Managed.Grid.GridPos ModelPos { get; set; }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// テーブルステップアイテムクラス
        /// </summary>
        public class NoteStepItem : StatementNoteDataControl.StepItem
        {
            public NoteStepItem(Id blockID, int stepNo, Mileria.GXW3.Domain.Managed.Grid.GridPos pos) :
                base(blockID, stepNo)
            {
                // Keeps the grid position of the cell this step was computed for.
                this.ModelPos = pos;
            }

            public Mileria.GXW3.Domain.Managed.Grid.GridPos ModelPos
            {
                get;
                set;
            }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Dispatches to the NoteStepItem overload.
                visitor.Visit(this);
            }
        }
    }

    /// <summary>
    /// IPOINTERデータ制御クラスの基底クラス
    /// </summary>
    abstract public class PIStatementDataControl : StatementNoteDataControl
    {
        /// <summary>
        /// 対象/Iポインタを判定するIポインタシンボルを返す。
        /// IPOINTER用とPOINTER用では実装クラスでオーバーライドする。
        /// </summary>
        /// <returns>判定用Iポインタシンボル</returns>
        abstract protected DeviceSymbol TargetPointer();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PIStatementDataControl()
            : base()
        {
        }

        /// <summary>
        /// 抽出対象のブロックかを検査する。
        /// </summary>
        /// <param name="element">検査対象のブロック</param>
        /// <returns>false:対象ではない true:抽出対象</returns>
        protected override bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
            // Pointer cells are read only from circuit blocks and POU composite blocks.
            if (!(blockGrid is CircuitBlockGrid) && !(blockGrid is PouCompositeGrid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// グリッドからアイテムを抽出する。
        /// </summary>
        /// <param name="blockGrid">解析対象のブロックのグリッド</param>
        protected override Item ExtractFrom(LadderBlockGrid blockGrid)
        {
            // Both casts are tried; a block that is neither type leaves pointerCell null and
            // produces no item.
            PointerCell pointerCell = null;
            CircuitBlockGrid circuitBlockGrid = blockGrid as CircuitBlockGrid;
            if (circuitBlockGrid != null)
            {
                pointerCell = circuitBlockGrid.PointerCell;
            }
            PouCompositeGrid pouCompGroup = blockGrid as PouCompositeGrid;
            if (pouCompGroup != null)
            {
                pointerCell = pouCompGroup.PointerCell;
            }

            if (pointerCell != null)
            {
                // Blocks without a pointer, or whose pointer does not match TargetPointer, produce
                // nothing.
                if (pointerCell.Pointer == null)
                {
                    return null;
                }

                long address = IsTarget(pointerCell.Pointer);
                if (0 > address)
                {
                    return null;
                }

                string statement = string.Empty;
                bool isEmpty = false;
                // When the storage type is None the text stays empty and the item is not flagged,
                // so it prints only if HasStatement reports text. Any other storage type with null
                // or empty text is flagged and prints as an empty row.
                if (CommentStorageType.None != pointerCell.StatementStorageType)
                {
                    //NULLの時は行注釈なし。
                    statement = pointerCell.StatementText;
                    if (string.IsNullOrEmpty(statement))
                    {
                        isEmpty = true;
                    }
                }

                var statementItem = CreatePIStatementItem(blockGrid.Id, statement, pointerCell.StatementStorageType, address);
                // The flag is set explicitly in both cases, not only when the text is empty.
                statementItem.IsEmptyStatement = isEmpty;
                return statementItem;
            }

            return null;
        }

        /// <summary>
        /// 引数のブロック(IST回路か拡張センサ注釈表示用)から抽出可能なセルのリストを取得する。
        /// </summary>
        /// <param name="blockGrid">検査対象のブロックグリッド</param>
        /// <returns></returns>
        protected override bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
        {
            return false; // ポインタでは不要なので、常に false を返す
        }

        /// <summary>
        /// 対象ブロックからルートアイテムを作成する。
        /// </summary>
        protected override void BuildRootItem()
        {
            // Statements are grouped by address, one PointerItem per address, each built from the
            // TargetPointer symbol and that address. The groups are then added in ascending
            // address order. Example: addresses 5, 2, 5 give Pointer2{b} and Pointer5{a, c}.
            Dictionary<long, Item> pointers = new Dictionary<long, Item>();
            foreach (Item item in m_itemsWork)
            {
                PIStatementItem piItem = item as PIStatementItem;
                if (piItem != null)
                {
                    Item pointerItem = null;
                    if (!pointers.ContainsKey(piItem.Address))
                    {
                        // ポインタアイテムを作る
                        pointerItem = CreatePointerItem(new Pointer(new Device(TargetPointer(), piItem.Address)));
                        pointers[piItem.Address] = pointerItem;
                    }
                    else
                    {
                        pointerItem = pointers[piItem.Address];
                    }

                    pointerItem.Add(piItem);
                }
            }

            // Sorting on the dictionary key puts pointers in ascending address order, whatever
            // order the blocks were in.
            var sortedPointers = (from pointer in pointers orderby pointer.Key select pointer.Value);
            m_rootItem.Add(sortedPointers.ToList(), true);
        }

        /// <summary>
        /// ルートアイテムからビューアイテムリストを作成する。
        /// </summary>
        protected override void BuildViewItems()
        {
            m_viewItems.Clear();

            List<Item> leafItems = new List<Item>();
            m_rootItem.EnumerateLeaf(leafItems);
            foreach (Item item in leafItems)
            {
                // Only the first child under each pointer reaches the view. In the example above,
                // Pointer5 contributes a and not c.
                if (item.Parent.GetOrder(item) == 0)
                {
                    // ポインタ直下で先頭のアイテムのみをビューに直接反映
                    m_viewItems.Add(item);
                }
            }
        }

        /// <summary>
        /// 引数typeで指定された格納形式に対応する空の注釈アイテムオブジェクトを生成する。
        /// </summary>
        /// <param name="type">格納形式</param>
        /// <returns>引数typeに対応する空の注釈アイテムオブジェクト</returns>
        protected override Item CreateEmptyItem(CommentStorageType type = default(CommentStorageType))
        {
            // The placeholder has no block id, empty text and address 0.
            return CreatePIStatementItem(null, string.Empty, type, 0);
        }

        /// <summary>
        /// 印刷アイテムを生成する。
        /// 継承クラスではオーバーライド前処理としてこのメソッドを呼び出した上で、
        /// 続いて継承クラス固有の処理を実装する。
        /// </summary>
        protected override void DoBuildPrintItem()
        {
            // Same selection rule as the other controllers: text, or the empty flag.
            foreach (Item item in m_viewItems)
            {
                if (item is PIStatementItem)
                {
                    var targetItem = item as PIStatementItem;
                    if (targetItem.IsEmptyStatement || targetItem.HasStatement())
                    {
                        //GetCaption()は行注釈のStepゼロ情報を返さない
                        var kv = new KeyValuePair<string, string>(targetItem.GetCaption(), targetItem.Statement);
                        m_printItems.Add(kv);
                    }
                }
            }
        }

        #region 生成アイテム関連

        /// <summary>
        /// IPOINTER/POINTER注釈アイテムを作成する。
        /// </summary>
        /// <param name="blockId">アイテムのブロックID</param>
        /// <param name="statementText">注釈文字列</param>
        /// <param name="type">注釈格納形式</param>
        protected Item CreatePIStatementItem(Id blockId, string statementText, CommentStorageType type, long address)
        {
            // The address is stored with the item because BuildRootItem groups items by it.
            return new PIStatementItem(blockId, statementText, type, address);
        }

        /// <summary>
        /// ポインタアイテムを作成する。
        /// </summary>
        /// <param name="pointer">ポインタ</param>
        protected Item CreatePointerItem(Pointer pointer)
        {
            // Each PointerItem is a composite whose children are the statement items for one
            // address.
            return new PointerItem(pointer);
        }

        /// <summary>
        /// 引数のポインタが特定のポインタならそのアドレスを返し、そうでないなら負の値を返す。
        /// </summary>
        /// <param name="pointer"></param>
        protected long IsTarget(Pointer pointer)
        {
            // ポインタがなければ戻る
            if (pointer == null)
            {
                // Returns -1 for a missing pointer, for a variable that is not a Device, and for a
                // device whose symbol differs from TargetPointer. Otherwise it returns the device
                // address.
                return -1;
            }

            // ポインタが "IPOINTER nnn" でなければ戻る
            Device dev = pointer.Variable as Device;
            if (dev == null)
            {
                return -1;
            }

            // ポインタが対象のIポインタでなければ戻る
            if (TargetPointer() != dev.Symbol)
            {
                return -1;
            }

            return dev.Address;
        }
        #endregion

        /// <summary>
        /// IPOINTER/POINTER注釈アイテム
        /// </summary>
        public class PIStatementItem : StatementItem
        {
            public PIStatementItem(Id blockID, string statement, CommentStorageType type, long address) :
                base(blockID, statement, type)
            {
                // BuildRootItem uses this address as the grouping and sort key.
                Address = address;
            }

            /// <summary>
            /// IPOINTER/POINTERアドレス
            /// </summary>
            public long Address { get; set; }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ポインタアイテム
        /// </summary>
        public class PointerItem : CompositeItem
        {
            public PointerItem(Pointer pointer) :
                base(null)
            {
                // The pointer is the only identity of this item; it is built with a null block id.
                Pointer = pointer;
            }

            public Pointer Pointer { get; set; }

            /// <summary>
            /// 訪問者受付メソッド
            /// </summary>
            /// <param name="visitor">訪問者登録データクラス訪問者</param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Dispatches to the PointerItem overload.
                visitor.Visit(this);
            }
        }
    }
}
