/*
 * Edits line statements for a ladder program as a grid of rows: each circuit or END block becomes
 * a step-number head, and the statement blocks just before it become that head's editable rows.
 * ExtractFrom turns ladder blocks into items, BuildRootItem groups them under heads, and
 * BuildViewItems flattens the leaves into m_viewItems, which grid rows index from one. Row and
 * block edits (insert, add, delete, move, block paste) change the tree, rebuild the view and set
 * m_isTransformed. That flag later picks the write visitor and makes WriteBefore and WriteAfter
 * collect and bind circuit blocks. Block copy records per-block row counts in m_copiedBlocks for a
 * later block paste, and CheckStatementNoteError checks every row, including section-statement
 * titles and counts, before anything is written.
 */
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// Grid row numbers here are one-based: grid row r shows m_viewItems[r - 1], as AdjustCellRange
    /// and the error selection in CheckStatementNoteError show, with row 0 holding the header.
    /// </summary>
    internal class LineStatementEditControl : StatementNoteEditControl
    {
        #region クラス定義
        #region クラスフィールド
        /// <summary>
        /// 予約語「：」
        /// </summary>
        internal static string ReservedWordColon { get; private set; }
        /// <summary>
        /// 予約語「END\r」
        /// </summary>
        internal static string ReservedWordEnd { get; private set; }
        /// <summary>
        /// 章文章のタイトル
        /// </summary>
        internal static string SectionStatementTitle { get; private set; }
        /// <summary>
        /// 文の最大文字数
        /// </summary>
        protected const int StatementMaxLength = 5000;
        /// <summary>
        /// 章文章機能ONのときの文の最大文字数
        /// </summary>
        protected const int SectionStatementMaxLength = 255;
        /// <summary>
        /// Set in InitializeRootItem and compared by ExtractFrom, so that the END block always
        /// becomes a head even when its grid type is also a circuit or POU grid.
        /// </summary>
        private Id m_EndBlockID;
        #endregion
        /// <summary>
        /// コピーした回路ブロックごとの行数リスト
        /// </summary>
        private List<int> m_copiedBlocks = new List<int>();

        /// <summary>
        /// 結合候補の回路ブロックを収集するリスト
        /// </summary>
        private Dictionary<Id, bool> m_bindCandidateBlockList = new Dictionary<Id, bool>();

        /// <summary>
        /// 行の移動、行の削除、行貼付などで変形されたかを示すフラグ。
        /// </summary>
        private bool m_isTransformed = false;

        internal LineStatementEditControl()
        {
            // The static reserved words and title are reassigned from this instance's string
            // table, so creating a control refreshes them for the current language.
            this.InitializeText();
        }

        /// <summary>
        /// <see cref="StatementNoteEditControl.InitializeRootItem"/>を実装します
        /// </summary>
        protected override void InitializeRootItem()
        {
            m_rootItem = new LineStatementRootItem();
            // Cached before the items are extracted, because ExtractFrom reads it for every block.
            m_EndBlockID = m_viewModel.LadderModel.GetEndBlockId();
        }

        /// <summary>
        /// 言語切替用文章初期化
        /// </summary>
        private void InitializeText() 
        {
            // These statics are shared by every instance; SectionStatementTitle is the prefix that
            // all the section-statement checks below look for.
            ReservedWordColon = m_stringTable.GetString(GXW3StringID.ID_2001008);
            ReservedWordEnd = m_stringTable.GetString(GXW3StringID.ID_2001011);
            SectionStatementTitle = m_stringTable.GetString(GXW3StringID.ID_2001012);
        }


        /// <summary>
        /// 文章のない行の直前にある結合候補の回路ブロックを取得
        /// </summary>
        private void CreateBindCandidateBlockList()
        {
            // A new dictionary is built on each call, so candidates from an earlier write do not
            // carry over.
            m_bindCandidateBlockList = new Dictionary<Id, bool>();
            foreach(var statementItem in this.m_viewItems)
            {
                // Only rows tied to a block whose text is empty are used; rows made by
                // CreateEmptyItem have a null block ID and are skipped.
                if (null == statementItem.BlockID) continue;
                if (!string.IsNullOrEmpty(statementItem.Statement)) continue;

                var id = this.GetPreviousBindBlockId(statementItem.BlockID);
                if (null == id) continue;
                // Several empty rows can resolve to the same previous block; the key is added only
                // once.
                if (m_bindCandidateBlockList.ContainsKey(id)) continue;

                m_bindCandidateBlockList[id] = true;
            }
        }

        /// <summary>
        /// 連続するかもしれない直前の回路ブロックを探す
        /// なければnull
        /// </summary>
        /// <param name="blockID"></param>
        private Id GetPreviousBindBlockId(Id blockID)
        {
            // Walks the IDs returned for the previous circuit blocks and stops at the first one
            // that is not a CircuitBlockGrid, or that has a circuit or a pointer. If none stops
            // the walk, the last ID of the list is returned; an empty list returns null.
            Id result = null;
            var l_id = this.m_viewModel.LadderModel.GetPreviousBlockIdList(blockID, GridModelCommon.BlockType.CIRCUIT);
            if (null == l_id) return result;

            var searchPos = l_id.Count;

            for (int i = 0; i < searchPos; ++i)
            {
                result = l_id[i];
                var blockGrid = this.m_viewModel.LadderModel.GetLadderBlock(result);
                var circuitGrid = blockGrid as CircuitBlockGrid;
                if (null == circuitGrid || circuitGrid.HasCircuit() || circuitGrid.HasPointer())
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// グリッドのヘッダー初期化
        /// </summary>
        protected override void InitializeGridHeader()
        {
            // A resource controller is made here rather than using m_stringTable; the three
            // headers fill row 0 of the type, caption and statement columns.
            var rc = Singleton<ResourceControllerFactory>.Instance.Create();
            m_grid[0, COL_TYPE] = rc.GetString(GXW3StringID.ID_2001010);
            m_grid[0, COL_CAPTION] = rc.GetString(GXW3StringID.ID_2001013);
            m_grid[0, COL_STATEMENT] = rc.GetString(GXW3StringID.ID_2001002);
        }

        /// <summary>
        /// 変形されている場合、結合候補の回路ブロックを収集する。
        /// </summary>
        internal override void WriteBefore()
        {
            // The list is built from the current view rows, so it must run before WriteAfter hands
            // it to the writer.
            if (true == m_isTransformed)
            {
                this.CreateBindCandidateBlockList();
            }
        }

        /// <summary>
        /// 変形されている場合、モデルに登録する。
        /// </summary>
        internal override void WriteAfter(StatementNoteWriter writer)
        {
            if (true == m_isTransformed)
            {
                // Uses the dictionary filled by WriteBefore in the same write; if WriteBefore was
                // skipped, the list from the last build (empty at first) is passed.
                writer.BindCircuitBlockForWrap(this.m_bindCandidateBlockList);
            }
        }

        /// <summary>
        /// 文章編集エリアに入る文章の最大文字数
        /// </summary>
        /// <returns></returns>
        internal override int GetStatementNoteMaxLength()
        {
            // Always the general 5000-character limit; the 255-character section limit is passed
            // only to the checker in CheckStatementNoteError.
            return StatementMaxLength;
        }

        /// <summary>
        /// コメントリストに入れる対象のブロックかを判断するメソッド
        /// </summary>
        /// <param name="blockGrid">対象のブロックグリッド</param>
        protected override bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
            // Accepts every block; ExtractFrom then decides which blocks become items and returns
            // null for the rest.
            return true;
        }

        /// <summary>
        /// LadderBlockGridからStatementNoteEditControlに必要な情報を抽出
        /// </summary>
        /// <param name="blockGrid">対象のブロックグリッド</param>
        /// <returns></returns>
        protected override Item ExtractFrom(LadderBlockGrid blockGrid)
        {
            // Statement grids become editable rows; an empty text is flagged with IsEmptyStatement
            // so it stays apart from real text.
            StatementGrid GetBLOck = blockGrid as StatementGrid;
            if (null != GetBLOck)
            {
                Item Comment = CreateLineStatementItem(GetBLOck.Id, GetBLOck.Statement.Text, GetBLOck.Statement.StorageType);
                // ブロック内の文章がない場合空の文章とする
                if (false == Comment.HasStatement())
                {
                    Comment.IsEmptyStatement = true;
                }
                return Comment;
            }
            else if ((blockGrid is CircuitBlockGrid || blockGrid is PouCompositeGrid)
                    && false == m_EndBlockID.Equals(blockGrid.Id) 
                    || blockGrid is EndBlockGrid || m_EndBlockID.Equals(blockGrid.Id))
            {

                // The step number comes from the platform for this POU and block and is shown on
                // the head row.
                int stepNo = m_platform.GetStepNo(m_pouId, blockGrid.Id);

                return CreateStepItem(blockGrid.Id, stepNo);
            }

            return null;
        }

        /// <summary>
        /// セル単位で登録する対象のブロックかを確認するメソッド
        /// </summary>
        /// <param name="blockGrid"></param>
        /// <returns></returns>
        protected override bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
        {
            // Returning false keeps all blocks on the block path rather than the per-cell path.
            return false;
        }

        /// <summary>
        /// 見出しごとに文章をまとめてルート要素を構築する
        /// </summary>
        protected override void BuildRootItem()
        {
            // m_itemsWork is in program order, so statement items gather until the next StepItem
            // arrives and are then given to that head. Items after the last StepItem are not
            // attached to any head.
            StatementNoteEditControl.StepItem headItem = null;
            List<StatementNoteEditControl.Item> statementItems = new List<StatementNoteEditControl.Item>();

            foreach (StatementNoteEditControl.Item item in m_itemsWork)
            {
                if (item is StepItem)
                {
                    headItem = item as StepItem;
                }
                else
                {
                    statementItems.Add(item);
                }

                if (null != headItem)
                {
                    Id jumpId = headItem.BlockID;
                    if (0 < statementItems.Count)
                    {
                        headItem.Add(statementItems, true); // Statement
                        // When statements are shown, a jump goes to the first statement block of
                        // the group rather than to the circuit itself.
                        if (true == m_viewModel.IsStatementVisible)
                        {
                            jumpId = statementItems.First().BlockID;
                        }
                    }
                    else
                    {
                        // A head with no statements gets one empty row, so every block always
                        // shows at least one row in the grid.
                        headItem.Add(CreateEmptyItem());
                    }

                    headItem.JumpID = jumpId;
                    m_rootItem.Add(headItem);
                    // The head and the gathered list are reset so the next group starts empty.
                    headItem = null;
                    statementItems.Clear();
                }
            }
        }

        /// <summary>
        /// ルート要素の末端要素一覧で表示用の行を構築する。
        /// </summary>
        protected override void BuildViewItems()
        {
            m_viewItems.Clear();
            List<Item> viewItems = new List<Item>();
            // Only leaves are listed, so head items are not rows; each rebuild replaces
            // m_viewItems entirely.
            m_rootItem.EnumerateLeaf(viewItems);
            m_viewItems.AddRange(viewItems);
        }

 
        /// <summary>
        /// 空の文章の行を作成する。
        /// </summary>
        /// <param name="type">作成するタイプ</param>
        /// <returns></returns>
        protected override Item CreateEmptyItem(CommentStorageType type = default(CommentStorageType))
        {
            // A null block ID marks a row that has no statement block yet.
            return CreateLineStatementItem(null, string.Empty, type);
        }

        /// <summary>
        /// 文章の行を作成する。
        /// </summary>
        /// <param name="blockId">回路ID</param>
        /// <param name="statementText">文章</param>
        /// <param name="type">ステートメントの種類</param>
        /// <returns></returns>
        protected Item CreateLineStatementItem(Id blockId, string statementText, CommentStorageType type)
        {
            return new LineStatementItem(blockId, statementText, type);
        }

        /// <summary>
        /// ステップ番号の見出し要素を作ります。
        /// </summary>
        protected Item CreateStepItem(Id blockId, int stepNo)
        {
            return new StepItem(blockId, stepNo);
        }

        /// <summary>
        /// END用の見出し要素を作ります。
        /// </summary>
        /// <param name="blockId"></param>
        /// <param name="stepNo"></param>
        /// <returns></returns>
        protected Item CreateEndStepItem(Id blockId, int stepNo)
        {
            return new EndStepItem(blockId, stepNo);
        }

        /// <summary>
        /// 行移動後に変形フラグを入れる
        /// </summary>
        /// <param name="rowNoRange"></param>
        /// <param name="commentType"></param>
        /// <param name="moveFunc"></param>
        /// <param name="tailAction"></param>
        /// <returns></returns>
        protected override Tuple<int, int> MoveLine(IEnumerable<int> rowNoRange, CommentStorageType commentType, Func<Item, Item, Item> moveFunc, Action tailAction)
        {
            // The flag is set after the base move returns; the base result is passed back
            // unchanged.
            var result = base.MoveLine(rowNoRange, commentType, moveFunc, tailAction);
            this.m_isTransformed = true;
            return result;
        }

        /// <summary>
        /// ブロック移動後に変形フラグを入れる
        /// </summary>
        /// <param name="captionNoRange"></param>
        /// <param name="commentType"></param>
        /// <param name="tailAction"></param>
        protected override void MoveBlock(IEnumerable<int> captionNoRange, CommentStorageType commentType, Action tailAction)
        {
            base.MoveBlock(captionNoRange, commentType, tailAction);
            this.m_isTransformed = true;
        }

        /// <summary>
        /// 行挿入
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        /// <param name="commentType"></param>
        protected override void InsertLines(int beginRowNo, int rowCount, CommentStorageType commentType)
        {
            // Offset 0 inserts before the selected row; AddLines uses offset 1 to insert after it.
            InsertLines(beginRowNo, rowCount, 0, commentType);
        }

        /// <summary>
        /// 行追加
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        /// <param name="commentType"></param>
        protected override void AddLines(int beginRowNo, int rowCount, CommentStorageType commentType)
        {
            InsertLines(beginRowNo, rowCount, 1, commentType);
        }

        /// <summary>
        /// 行挿入処理
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        /// <param name="offsetRow"></param>
        /// <param name="commentType"></param>
        private void InsertLines(int beginRowNo, int rowCount, int offsetRow, CommentStorageType commentType)
        {
            var item = GetItem(beginRowNo);
            // A row without a parent cannot take siblings, so nothing is inserted.
            if (null == item) return;
            if (null == item.Parent) return;

            int posInParent = item.Parent.GetOrder(item);
            if (0 > posInParent) return;

            posInParent += offsetRow;
            for (int i = 0; i < rowCount; i++)
            {
                // Inserting at the same position each time is enough, because the new rows are all
                // empty and alike. Example: the selected row is the second child (order 1) and
                // AddLines asks for 2 rows, so two empty rows go in at index 2.
                item.Parent.Insert(CreateEmptyItem(commentType), posInParent);
            }

            // The view must be rebuilt, or grid rows would no longer match m_viewItems.
            this.BuildViewItems();
            this.m_isTransformed = true;
        }
        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        protected override void DeleteLines(int beginRowNo, int rowCount = -1)
        {
            var item = GetItem(beginRowNo);
            if (null == item) return;
            // A negative count means through the last row: with 10 rows and beginRowNo 4 the count
            // becomes 7, covering rows 4 to 10.
            if (rowCount < 0) rowCount = m_viewItems.Count - beginRowNo + 1; // ふり切れる場合の問題の緩和
            // The loop runs from the last row back to the first, and m_viewItems is not rebuilt
            // until it ends, so every pos still points to the row it had before the deletion.
            for (int pos = beginRowNo + rowCount - 1; beginRowNo <= pos; pos--)
            {
                var lastStatement = GetItem(pos);

                // The last remaining row of a block is blanked rather than removed. Example: if
                // all three rows of a block are selected, rows 3 and 2 are removed and row 1 is
                // then the only child and is cleared.
                if (lastStatement.IsOnlyChild())
                {
                    lastStatement.EditStatement(string.Empty);
                    continue;
                }

                if (null == lastStatement.Parent) continue;
                // TransferEdited is called on the parent before each removal.
                lastStatement.Parent.TransferEdited();
                lastStatement.Parent.Remove(lastStatement);
            }

            this.BuildViewItems();
            this.m_isTransformed = true;
        }

        /// <summary>
        /// 回路ブロックのコピー
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        protected override Tuple<int, int> CopyBlocks(int beginRowNo, int rowCount)
        {
            // Cleared first, so a failed copy leaves nothing for a later block paste.
            m_copiedBlocks.Clear();
            var beginItem = GetItem(beginRowNo);
            if (null == beginItem) return null;
            // Index under the root of the block that holds the first selected row.
            var rowCounts = m_rootItem.GetOrder(beginItem.Parent);
            if (0 > rowCounts) return null;

            int pos = beginRowNo + rowCount - 1;
            // Clamps the end to the last row when the selection runs past the end.
            if (m_viewItems.Count < pos) pos = m_viewItems.Count; // ふり切れる場合の問題の緩和
            var endItem = GetItem(pos);
            if (null == endItem) return null;
            {
                var endPosInRoot = m_rootItem.GetOrder(endItem.Parent);
                // Records the full row count of every block from the first to the last touched
                // block. Example: blocks of 2, 3 and 1 rows at grid rows 1-2, 3-5 and 6; selecting
                // rows 2 to 4 records [2, 3].
                for (int idx = rowCounts; idx <= endPosInRoot; idx++)
                {
                    var item = m_rootItem.GetChild(idx);
                    if (null == item) continue;
                    m_copiedBlocks.Add(item.GetChildNumber());
                }
            }
            // Searches back from the first selected row to the head of its block and forward from
            // the last row to the tail of its block, adding 1 to turn indexes into grid rows; in
            // the example above this returns (1, 5).
            var copyStatementHeadRowCount = m_viewItems.LastIndexOf(beginItem.Parent.GetHead(), beginRowNo - 1) + 1; // 行番号
            var copyStatementEndRowCount = m_viewItems.IndexOf(endItem.Parent.GetTail(), pos - 1) + 1; // 行番号
            return new Tuple<int, int>(copyStatementHeadRowCount, copyStatementEndRowCount);
        }

        /// <summary>
        /// 回路ブロックのペースト
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="commentType"></param>
        /// <param name="statements"></param>
        /// <returns></returns>
        protected override Tuple<int, int> PasteBlocks(int beginRowNo, CommentStorageType commentType, List<string> statements)
        {
            // Nothing to paste unless CopyBlocks recorded blocks; PasteRowData shows a message for
            // that case in block mode.
            if (0 >= m_copiedBlocks.Count) return null;
            var pasteItem = GetItem(beginRowNo);
            if (null == pasteItem) return null;

            int count = 0;
            int getPasteRows = 0;
            // Pasting starts at the block that holds the target row, not at the row itself.
            var posInParent = m_rootItem.GetOrder(pasteItem.Parent);
            if (0 > posInParent) return null;
            var posInRoot = posInParent;
            var posInCopy = 0;

            foreach (var num in m_copiedBlocks)
            {
                // Stops once the copied blocks run past the last block under the root.
                if (m_rootItem.GetChildNumber() - 1 < posInRoot) break; // ルートの子要素の底が見えたら終了
                // Takes the next num lines of the copied text for this block; lines missing from
                // statements come back as null entries.
                var pasteItems = CreatePasteItems(commentType, statements, Enumerable.Range(posInCopy, num));
                posInCopy += num;
                if (0 < pasteItems.Count)
                {
                    var parent = m_rootItem.GetChild(posInRoot);
                    // The target block's row count is added before PasteBlock resizes it, so
                    // getPasteRows holds the target rows that were overwritten.
                    getPasteRows += parent.GetChildNumber();
                    PasteBlock(pasteItems, parent, commentType);
                    count += pasteItems.Count;
                }

                posInRoot++;
            }
            // 回路ブロックが余ったらCopyを無視して行をそのままPasteしていく
            if (statements.Count > posInCopy)
            {
                // Leftover lines start at the block after the last one pasted; posInRoot is that
                // block index under the root.
                var pasteRows = this.PasteRowsToBlock(posInRoot, commentType, statements.Skip(posInCopy));
                getPasteRows += pasteRows;
                count += pasteRows;
            }

            this.BuildViewItems();
            this.m_isTransformed = true;
            // Finds the head of the first block pasted into by searching back from the target row
            // (clamped to the last row) and converts it to a grid row.
            var pasteStatementHeadRow = m_rootItem.GetChild(posInParent).GetHead();
            int toIndex = beginRowNo - 1;
            if ((m_viewItems.Count - 1) < toIndex) toIndex = m_viewItems.Count - 1;
            var headIndex = m_viewItems.LastIndexOf(pasteStatementHeadRow, toIndex) + 1; // 最終計算で使う行の抜き出し位置
            int endIndex = -1; // 最終計算で使う行の抜き出し終端位置
            // The end row is reported only when the pasted rows match the target rows. Example:
            // copied [2, 3] into blocks of 2 and 3 rows gives 5 == 5 and endIndex = headIndex + 4;
            // into blocks of 4 and 3 rows gives 5 != 7 and endIndex -1.
            if (count == getPasteRows) endIndex = headIndex + count - 1;
            return new Tuple<int, int>(headIndex/* 行の開始位置 */, endIndex /* ペーストできた行の終端位置 */);
        }

        /// <summary>
        /// 回路ブロック1つ分のペーストする行を切り出す
        /// </summary>
        /// <param name="commentType"></param>
        /// <param name="statements"></param>
        /// <param name="copiedRange"></param>
        /// <returns></returns>
        private List<Item> CreatePasteItems(CommentStorageType commentType, List<string> statements, IEnumerable<int> copiedRange)
        {
            var pasteItems = new List<Item>();
            foreach (var num in copiedRange)
            {
                // A null line or an index beyond statements both add a null entry, which
                // PasteBlock reads as keep the target row (if it has one) or add an empty row.
                if (statements.Count > num)
                {
                    Item addItem = null;
                    if (statements[num] != null)
                    {
                        addItem = CreateLineStatementItem(null, statements[num], commentType);
                    }
                    pasteItems.Add(addItem);
                }
                else
                {
                    pasteItems.Add(null);
                }
            }
            return pasteItems;
        }
        
        /// <summary>
        /// コピーした回路ブロックのStatementNoteをペーストする関数
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="type"></param>
        private void PasteBlock(List<Item> from, Item to, CommentStorageType type)
        {
            int fromIndex = 0;
            from.ForEach(fromItem =>
            {
                // Existing target rows are overwritten in place, text and type, but only for
                // non-null lines.
                if (to.GetChildNumber() > fromIndex)
                {
                    if (null != fromItem)
                    {
                        var toItem = to.GetChild(fromIndex);
                        toItem.EditStatement(fromItem.Statement);
                        toItem.EditType(fromItem.Type);
                    }
                }
                else
                {
                    // Past the block's current rows new rows are appended, with a null line giving
                    // an empty row of the requested type, and TransferEdited is called on each new
                    // row.
                    Item addItem = null;
                    if (null != fromItem)
                    {
                        addItem = CreateLineStatementItem(null, fromItem.Statement, fromItem.Type);
                    }
                    else
                    {
                        addItem = CreateEmptyItem(type);
                    }
                    to.Add(addItem);
                    addItem.TransferEdited();
                }
                ++fromIndex;
            });
            // Surplus target rows are removed, so the block ends with exactly from.Count rows.
            if (to.GetChildNumber() > fromIndex)
            {
                to.Remove(fromIndex, to.GetChildNumber() - fromIndex);
            }
        }
        
        /// <summary>
        /// 残りの行を回路ブロックへ順にペーストする
        /// </summary>
        /// <param name="beginBlockIndex">開始位置</param>
        /// <param name="commentType">コメントタイプ</param>
        /// <param name="statements">ペーストする</param>
        /// <returns></returns>
        private int PasteRowsToBlock(int beginBlockIndex, CommentStorageType commentType, IEnumerable<string> statements)
        {
            int indexOfStatements = 0;
            int pastedRows = 0;
            // Fills rows in order across blocks from beginBlockIndex, one line per row, and stops
            // after the block in which the lines run out.
            for (int indexOfCollection = beginBlockIndex; m_rootItem.GetChildNumber() > indexOfCollection; indexOfCollection++)
            {
                var copyToStatements = m_rootItem.GetChild(indexOfCollection);
                copyToStatements.ForEachIf(copyToStatement =>
                {
                    // Returning true tells ForEachIf that every line is used; rows after that are
                    // left untouched.
                    if (statements.Count() - 1 < indexOfStatements) return true;
                    // A null line leaves the row's text and type as they are but still counts as a
                    // pasted row.
                    if (null != statements.ElementAt(indexOfStatements))
                    {
                        copyToStatement.EditStatement(statements.ElementAt(indexOfStatements));
                        copyToStatement.EditType(commentType);

                    }
                    ++pastedRows;
                    ++indexOfStatements;

                    return false;
                });
                if (statements.Count() - 1 < indexOfStatements) break;
            }
            return pastedRows;
        }

        /// <summary>
        /// ペースト処理
        /// </summary>
        protected override void PasteRowData()
        {
            // The callback returns false only in block mode when no blocks were copied, after
            // showing an information message.
            PasteStatement(OperationControl.GetMoveType(), () =>
            {
                if (StatementNoteEditMoveType.ByCircuit == OperationControl.GetMoveType())
                {
                    if (0 == m_copiedBlocks.Count)
                    {
                        var strTbl = Singleton<ResourceControllerFactory>.Instance.Create();
                        MessageBox.Show(
                            strTbl.GetString(GXW3StringID.ID_1000086),
                            strTbl.GetString(GXW3StringID.ID_1000001),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return false;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// コピー処理
        /// </summary>
        protected override void CopyRowData()
        {
            var range = AdjustCellRange();

            string copyData = this.CreateCopyData(range);
            try
            {
                // Any exception from Clipboard.SetDataObject is ignored, so the block copy data
                // below is still recorded.
                Clipboard.SetDataObject(copyData);
            }
            catch { }
            CreateCopyPasteInfo(range);
        }

        /// <summary>
        /// 回路単位のとき、選択範囲を回路の境界にあわせます
        /// </summary>
        internal CellRange AdjustCellRange()
        {
            CellRange range = GetCellRange();
            // Grid行の真の行
            if (StatementNoteEditMoveType.ByCircuit == OperationControl.GetMoveType())
            {
                // In block mode the start moves up by the row's order in its block, and the end
                // moves down to the last row of its block. Example: r1 is the third row (order 2)
                // of its block, so r1 drops by 2; r2 is the second row (order 1) of a 3-row block,
                // so r2 grows by 3 - 1 - 1 = 1.
                range.r1 = range.r1 - m_viewItems[range.r1 - 1].Parent.GetOrder(m_viewItems[range.r1 - 1]);
                range.r2 = range.r2 + m_viewItems[range.r2 - 1].Parent.GetChildNumber() - m_viewItems[range.r2 - 1].Parent.GetOrder(m_viewItems[range.r2 - 1]) - 1;

                // The grid selection is widened to match, so the user sees the whole blocks.
                m_grid.Select(range);
            }

            return range;
        }

        /// <summary>
        /// CellRangeからペースト情報を作成する
        /// </summary>
        /// <param name="range">コピーのもとになるセル範囲</param>
        protected void CreateCopyPasteInfo(CellRange range)
        {
            if (StatementNoteEditMoveType.ByCircuit == OperationControl.GetMoveType())
            {
                // Row count is r2 - r1 + 1 for the inclusive range; CopyBlocks' returned row span
                // is not used here.
                CopyBlocks(range.r1, range.r2 - range.r1 + 1);
            }
            else
            {
                // A row-mode copy clears block data, so a later block-mode paste shows the
                // nothing-copied message.
                m_copiedBlocks.Clear();
            }
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        protected override void DeleteRowData()
        {
            DeleteStatement(OperationControl.GetMoveType());
        }

        /// <summary>
        /// 回路ブロック単位で文章を削除する
        /// </summary>
        /// <param name="beginRowNo"></param>
        /// <param name="rowCount"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected override Tuple<int, int> DeleteBlocks(int beginRowNo, int rowCount, CommentStorageType type)
        {
            var beginItem = GetItem(beginRowNo);
            if (null == beginItem) return null;
            // Uses the same block range as CopyBlocks, but blanks the rows instead of recording
            // them.
            var rowCounts = m_rootItem.GetOrder(beginItem.Parent);
            if (0 > rowCounts) return null;

            int pos = beginRowNo + rowCount - 1;
            if (m_viewItems.Count < pos) pos = m_viewItems.Count; // ふり切れる場合の問題の緩和
            var endItem = GetItem(pos);
            if (null == endItem) return null;
            {
                var endPosInRoot = m_rootItem.GetOrder(endItem.Parent);
                for (int idx = rowCounts; idx <= endPosInRoot; idx++)
                {
                    var item = m_rootItem.GetChild(idx);
                    if (null == item) continue;
                    // Every row in each touched block is cleared and given the requested type; no
                    // rows are removed, so the block layout stays the same.
                    item.ForEach(x =>
                    {
                        x.EditStatement(string.Empty);
                        x.EditType(type);
                    });
                }
            }
            // Like CopyBlocks, returns the grid rows from the head of the first block to the tail
            // of the last block.
            var copyHeadPos = m_viewItems.LastIndexOf(beginItem.Parent.GetHead(), beginRowNo - 1) + 1; // 行番号
            var copyEndPos = m_viewItems.IndexOf(endItem.Parent.GetTail(), pos - 1) + 1;
            return new Tuple<int, int>(copyHeadPos, copyEndPos);
        }

        /// <summary>
        /// Statement用のStatementNoteWriteVisitor作成
        /// </summary>
        /// <param name="writer">Visitorから使われるコマンドを発行するライター</param>
        /// <returns>visitor</returns>
        protected override WriteStatementNoteVisitor CreateWriteStatementNoteVisitor(StatementNoteWriter writer)
        {
            WriteStatementNoteVisitor visitor = null;
            // With no structural edit, an UpdateWriteStatementNoteVisitor is used; after any move,
            // insert, delete or paste, the base visitor is used.
            if (false == m_isTransformed)
            {
                visitor = new UpdateWriteStatementNoteVisitor(writer);
            }
            else
            {
                visitor = base.CreateWriteStatementNoteVisitor(writer);
            }
            return visitor;
        }

        /// <summary>
        /// ボタンの状態を更新
        /// </summary>
        internal override void SetButtonCondition()
        {
            OperationControl.IsMoveRadioButtonEnabled = true;
            OperationControl.IsMoveButtonEnabled = true;
            OperationControl.IsEditRowButtonEnabled = true;
            OperationControl.IsChangeCommentTypeButtonEnabled = true;

            // When the function mode is 640 or 384, the show/hide button is disabled and forced to
            // Unchecked; in any other mode it is enabled and its state is refreshed.
            int functionMode = m_platform.GetFunctionMode();
            if (640 == functionMode || 384 == functionMode)
            {
                // 表示／非表示ボタンは非表示
                OperationControl.IsShowNavigationButtonEnabled = false;
                OperationControl.IsNavigationButtonChecked = CheckState.Unchecked;
            }
            else
            {
                OperationControl.IsShowNavigationButtonEnabled = true;
                UpdateDisplayIsNavigationButton();
            }
            OperationControl.IsFindButtonEnabled = true;
            OperationControl.IsJumpButtonEnabled = true;
        }

        /// <summary>
        /// 表示／非表示チェックボックスの状態に応じて
        /// 章文章を追加、削除する
        /// </summary>
        /// <param name="rowNo">文章変更対象のGrid行番号</param>
        /// <param name="checkState"></param>
        internal override void ChangeNavigationCheckBox(int rowNo, CheckState checkState)
        {
            string statementNote = GetItem(rowNo).Statement;
            // Empty rows are never turned into or out of section statements.
            if (string.IsNullOrEmpty(statementNote))
            {
                return;
            }

            // Unchecked adds the title when it is missing; any other state removes it when it is
            // present, so calling twice with the same state changes nothing more.
            if(checkState == CheckState.Unchecked)
            {
                if (false == IsSectionStatement(GetItem(rowNo), statementNote))
                {
                    InsertSectionStatementTitle(GetItem(rowNo), ref statementNote);
                }
            }
            else
            {
                if(true == IsSectionStatement(GetItem(rowNo), statementNote))
                {
                    RemoveSectionStatementTitle(GetItem(rowNo), ref statementNote);
                }
            }
            SetStatement(rowNo, statementNote);


        }

        /// <summary>
        /// 「＊」を除いて章文章を挿入する
        /// 「＊」は残す
        /// </summary>
        /// <param name="item"></param>
        /// <param name="statementNote"></param>
        protected void InsertSectionStatementTitle(Item item ,ref string statementNote)
        {
            // When IsAdjustAsterisk reports true, the first character is kept at the front and the
            // title goes after it; otherwise the title is the new prefix.
            if (true == IsAdjustAsterisk(item, statementNote))
            {
                statementNote = statementNote.Insert(1, SectionStatementTitle);
            }
            else
            {
                statementNote = statementNote.Insert(0, SectionStatementTitle);
            }
        }

        /// <summary>
        /// 章文章のタイトルを除去する
        /// </summary>
        /// <param name="item"></param>
        /// <param name="statementNote"></param>
        protected void RemoveSectionStatementTitle(Item item,ref string statementNote)
        {
            if (true == IsAdjustAsterisk(item, statementNote))
            {
                // Mirrors InsertSectionStatementTitle: it removes exactly
                // SectionStatementTitle.Length characters at index 1 or 0, so it must only run
                // when IsSectionStatement is true.
                statementNote = statementNote.Remove(1, SectionStatementTitle.Length);
            }
            else
            {
                statementNote = statementNote.Remove(0, SectionStatementTitle.Length);
            }
        }

        /// <summary>
        /// ナビゲーションボタンの表示状態を取得
        /// </summary>
        /// <param name="range">表示／非表示チェックボックスの状態を参照する行範囲</param>
        /// <returns></returns>
        internal override CheckState GetNavigationCheckBoxState(CellRange range)
        {
            bool createCheckState_Checked = false;
            bool createCheckState_UnCheck = false;
            // Rows with no item or an empty text do not affect the result.
            for (int row = range.r1; row <= range.r2; row++)
            {
                var statementItem = GetItem(row);

                if(null == statementItem)
                {
                    continue;
                }
                var statementNote = statementItem.Statement;
                if (string.IsNullOrEmpty(statementNote))
                {
                    continue;
                }

                if (IsSectionStatement(GetItem(row), statementNote))
                {
                    createCheckState_Checked = true;
                }
                else
                {
                    createCheckState_UnCheck = true;
                }
      
            }

            CheckState boolean;
            // Checked if every non-empty row is a section statement, Indeterminate if some are and
            // some are not, and Unchecked if none are or every row is empty.
            if (true == createCheckState_Checked)
            {
                if (true == createCheckState_UnCheck)
                {
                    boolean = CheckState.Indeterminate;
                }
                else
                {
                    boolean = CheckState.Checked;
                }
            }
            else
            {
                boolean = CheckState.Unchecked;
            }

            return boolean;
        }

        /// <summary>
        /// 現在の行のジャンプ位置を取得
        /// </summary>
        /// <param name="bodyId"></param>
        /// <returns></returns>
        protected override GridModelCommon.CircuitShiftPos GetCurrentItemJumpPos(ulong bodyId)
        {
             // bodyId is not used; the position comes from the current row's jump position, which
             // a LineStatementItem takes from its head.
             return new GridModelCommon.CircuitShiftPos(GetItem(GetCurrentGridNo()).GetJumpPos().BlockID, new Mileria.GXW3.Domain.Managed.Grid.GridPos(2, 0));
        }

        /// <summary>
        /// 文章編集区域では予約語の削除は行わない
        /// </summary>
        /// <param name="statementNote"></param>
        /// <returns></returns>
        protected override bool DeleteReservedWords(Item item ,ref string statementNote) 
        {
            var result = false;

            // The result of IsSectionStatement is discarded; the text is never changed and the
            // method always returns false.
            IsSectionStatement(item, statementNote);
            return result;
        }

        /// <summary>
        /// 章文章かを判断する
        /// 章文章のとき true
        /// </summary>
        /// <param name="item"></param>
        /// <param name="statementNote"></param>
        /// <returns></returns>
        protected bool IsSectionStatement(Item item ,string statementNote)
        {
            if (string.IsNullOrEmpty(statementNote))
            {
                return false; 
            }

            // The leading character is skipped only on a local copy, so the caller's text is not
            // changed.
            if (true == IsAdjustAsterisk(item, statementNote))
            {
                statementNote = statementNote.Remove(0, 1);
            }

            if (true == statementNote.StartsWith(SectionStatementTitle))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 章文章のときタイトルを除いた文章を取得する
        /// 章文章でなければnull
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal string GetSectionStatement(Item item)
        {
            if (string.IsNullOrEmpty(item.Statement))
            {
                return null;
            }

            string statementNote = item.Statement;
            // Same leading-character rule as IsSectionStatement. Example: a text equal to the
            // title followed by "Intro" returns "Intro", and the same text without the title
            // returns null.
            if (true == IsAdjustAsterisk(item, statementNote))
            {
                statementNote = item.Statement.Remove(0, 1);
            }

            if (true == statementNote.StartsWith(SectionStatementTitle))
            {
                return statementNote.Remove(0, SectionStatementTitle.Length);
            }

            return null;
        }

        /// <summary>
        /// 章文章のタイトルだけの文章をエラーとする
        /// </summary>
        /// <returns></returns>
        protected override bool HasStatementNoteOtherError(Item item)
        {
            // A row holding only the title is an error. With a leading character that
            // IsAdjustAsterisk accepts, Equals fails and this check does not fire.
            if (true == IsSectionStatement(item, item.Statement) && true == item.Statement.Equals(SectionStatementTitle))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 文字数超過時のエラーメッセージ
        /// </summary>
        /// <returns></returns>
        protected override string StringCountsOverErrorMassage()
        {
            // The message is formatted with StatementMaxLength, which matches
            // GetStatementNoteMaxLength.
            return string.Format(m_stringTable.GetString(GXW3StringID.ID_1000078), StatementMaxLength);
        }

        /// <summary>
        /// コメントをFrontEndに送る前に禁止文字、文章長さ、章文章の数などを確認します。
        /// </summary>
        /// <returns></returns>
        internal override bool CheckStatementNoteError()
        {
            // Cleared so that only the reserved strings of this check's failing row are kept.
            m_reserveStringListInTextBox.Clear();

            // Counts as stored before this edit: one for this POU and one for the whole project.
            ulong currentSectionCountInPou = (ulong)m_platform.GetSectionStatementCountInPou(m_pouId);
            ulong currentSectionCountInProject = (ulong)m_platform.GetSectionStatementCountInProject();
            StatementNoteInDlgCheck statementNoteEditDlgCheck = new StatementNoteInDlgCheck(m_stringTable, false,
                 StatementMaxLength, SectionStatementMaxLength, new List<string>(), SectionStatementMaxCountInPou, currentSectionCountInPou, SectionStatementMaxCountInProject, currentSectionCountInProject);
            Dictionary<string, int> sectionStatementDic = new Dictionary<string, int>();

            var errResult = CheckStatementNoteErrorAllRows(statementNoteEditDlgCheck, sectionStatementDic);
            var result = errResult.Item1;
            int errRowNo = errResult.Item2;
            bool isErrIsEditedColorChange = errResult.Item3;
            if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success == result)
            {
                // The project total swaps this POU's stored count for the dialog's new count.
                // Example: project 9, this POU 3, dialog 5 gives 9 - 3 + 5 = 11, which would fail
                // against a limit of 10.
                if (SectionStatementMaxCountInProject < (currentSectionCountInProject - currentSectionCountInPou + (ulong)sectionStatementDic.Count))
                {
                    result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInProject;
                    // Count errors have no single row, so -1 skips both the row selection and the
                    // highlight.
                    errRowNo = -1;
                    isErrIsEditedColorChange = false;
                }
            }
            if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success == result)
            {
                if (SectionStatementMaxCountInPou < (ulong)sectionStatementDic.Count)
                {
                    result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInPOU;
                    errRowNo = -1;
                    isErrIsEditedColorChange = false;
                }
            }

            if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success != result)
            {
                /// エラーメッセージ表示
                StatementNoteEditDlgErrorMessageBox(result);

                /// NG文字を含む行にフォーカスを移動
                if (0 <= errRowNo)
                {
                    // errRowNo is an index into m_viewItems; adding 1 gives the grid row.
                    m_grid.Select(errRowNo + 1, COL_STATEMENT, true);
                }
                /// コメントエリアの編集コメント部分を黄色くする
                if (true == isErrIsEditedColorChange)
                {
                    ChangeBackGroundColor(errRowNo + 1, COL_STATEMENT, Color.Yellow);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 全行の文章をチェックし、結果とエラー行、背景色変更の要否を返す
        /// </summary>
        /// <param name="checker"></param>
        /// <param name="sectionStatementDic">章文章と行番号の一覧</param>
        /// <returns></returns>
        private Tuple<StatementNoteInDlgCheck.StatementNoteInDlgCheckResult, int, bool> CheckStatementNoteErrorAllRows(StatementNoteInDlgCheck checker, Dictionary<string, int> sectionStatementDic)
        {
            StatementNoteInDlgCheck.StatementNoteInDlgCheckResult result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;
            bool isErrIsEditedColorChange = false;
            // Starts at 0 and is only set on a failure, so the value returned on success is not
            // used.
            int errRowNo = 0;
            for (int rowNo = 0; rowNo < m_viewItems.Count; rowNo++)
            {
                var item = m_viewItems[rowNo];

                // The checks run in order for each row and stop at the first failure, so only one
                // error is reported per check.
                result = checker.OrderReserveStringChecktoFrontEnd(item.Statement);
                if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success != result)
                {
                    m_reserveStringListInTextBox = checker.ReserveStringListInTextBox;
                    errRowNo = rowNo;
                    isErrIsEditedColorChange = true;
                    break;
                }

                result = checker.CheckStatementIttaiStartWithSemicolon(item.Statement, item.Type);
                if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success != result)
                {
                    errRowNo = rowNo;
                    isErrIsEditedColorChange = true;
                    break;
                }

                // Non-null only for section statements; the returned text, without the title, is
                // used as the duplicate key.
                string sectionStatement = GetSectionStatement(item);
                if (null != sectionStatement)
                {
                    result = SectionStatementStringCheck(checker, rowNo);
                    if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success != result)
                    {
                        isErrIsEditedColorChange = true;
                        errRowNo = rowNo;
                        break;
                    }

                    // For a duplicate, the error row is the first row with that text, and no
                    // highlight is requested.
                    if (sectionStatementDic.ContainsKey(sectionStatement))
                    {
                        result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SameSectionStatement;
                        errRowNo = sectionStatementDic[sectionStatement];
                        break;
                    }
                    sectionStatementDic.Add(sectionStatement, rowNo);
                }

                // Set before CheckStringCount so the count check for this row sees whether the row
                // is a section statement.
                checker.SectionViewFlag = (null != sectionStatement);

                result = checker.CheckStringCount(item.Statement);
                if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success != result)
                {
                    isErrIsEditedColorChange = true;
                    errRowNo = rowNo;
                    break;
                }
            }
            return new Tuple<StatementNoteInDlgCheck.StatementNoteInDlgCheckResult, int, bool>(result, errRowNo, isErrIsEditedColorChange);
        }

        /// <summary>
        /// 章文章専用のチェック
        /// </summary>
        /// <param name="statementNoteEditDlgCheck"></param>
        /// <param name="rowNo"></param>
        /// <returns></returns>
        private StatementNoteInDlgCheck.StatementNoteInDlgCheckResult SectionStatementStringCheck(StatementNoteInDlgCheck statementNoteEditDlgCheck, int rowNo)
        {
            StatementNoteInDlgCheck.StatementNoteInDlgCheckResult result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;

            var statement = m_viewItems[rowNo].Statement;
            // The character check runs only when the space check passed.
            result = statementNoteEditDlgCheck.CheckContainWithoutSpaceCharactors(statement);

            if (StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success == result)
            {
                result = statementNoteEditDlgCheck.CheckSectionStatementKaigyoContainsErrorCharactor(statement);
            }

            try
            {
                // This check always runs, and any exception it throws replaces every earlier
                // result with SectionStatementInSFC.
                m_platform.CheckSectionStatementInSFCZoom(statement);
            }
            catch
            {
                result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementInSFC;
            }
            
            return result;
        }

        /// <summary>
        /// コメントのアイテムです。
        /// </summary>
        public class LineStatementItem : StatementNoteEditControl.StatementItem
        {
            /// <summary>
            /// コメントのアイテム
            /// </summary>
            /// <param name="blockID">紐づけるブロックのID</param>
            public LineStatementItem(Id blockID, string statement, CommentStorageType type)
                : base(blockID, statement, type)
            {
            }
            /// <summary>
            /// <see cref="StatementNoteEditControl.Item.GetJumpPos"/>を実装します。
            /// </summary>
            /// <returns>親要素から</returns>
            public override JumpPos GetJumpPos()
            {
                // A row has no jump position of its own; it uses its head's, and returns null when
                // it has no parent.
                if (null != Parent)
                {
                    return Parent.GetJumpPos();
                }

                return null;
            }

            /// <summary>
            /// <see cref="StatementNoteEditControl.Item.Accept"/>を実装します。
            /// </summary>
            /// <param name="visitor"></param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Calls the visitor overload for this row type, so writers can treat statement
                // rows apart from heads.
                visitor.Visit(this);
            }
        }
        /// <summary>
        /// END用の見出し要素です。
        /// <see cref="StatementNoteEditControl.StepItem"/>を継承しています。
        /// </summary>
        public class EndStepItem : StatementNoteEditControl.StepItem
        {
            /// <summary>
            /// END用の見出し要素
            /// </summary>
            /// <param name="blockID">紐づけるブロックのID</param>
            public EndStepItem(Id blockID, int stepNo) : base(blockID, stepNo)
            {
            }

            /// <summary>
            /// <see cref="StatementNoteEditControl.Item.Accept"/>を実装します。
            /// </summary>
            /// <param name="visitor"></param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Calls the visitor overload for END heads; apart from that it behaves like a
                // StepItem.
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// 見出し要素を束ねるルート要素です。
        /// <see cref="StatementNoteEditControl.RootItem"/>を継承しています。
        /// </summary>
        public class LineStatementRootItem : StatementNoteEditControl.RootItem
        {
            /// <summary>
            /// ルート要素
            /// </summary>
            public LineStatementRootItem()
            {
            }

            /// <summary>
            /// <see cref="StatementNoteEditControl.Item.Accept"/>を実装します。
            /// </summary>
            /// <param name="visitor"></param>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Calls the visitor overload for the root, which holds the heads in grid order.
                visitor.Visit(this);
            }
        }
        #endregion
    }
}
