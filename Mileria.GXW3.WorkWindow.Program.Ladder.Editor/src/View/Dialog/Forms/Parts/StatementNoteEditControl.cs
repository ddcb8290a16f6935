/*
 * Shows the statement notes of ladder blocks in a FlexGrid, one item per row below the header, and
 * lets the user edit, move, paste, cut, delete and search them. A caller runs Initialize, then
 * AddBlock for each block so that derived ExtractFrom overrides fill m_itemsWork, then BuildItem,
 * where derived code builds m_rootItem and the flat m_viewItems list, then ViewItem. Grid row N
 * shows m_viewItems[N - 1]. Each change goes through the Item tree, marks the item and its
 * ancestors edited, and is redrawn by DrawItem. Write later walks the tree with a writer visitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// ステートメントノートを表示、編集するためのユーザコントロール。
    /// </summary>
    internal abstract partial class StatementNoteEditControl : UserControl
    {
        /// <summary>列番号: インデックス</summary>
        internal static readonly int COL_INDEX = 0;

        /// <summary>列番号: 区分</summary>
        internal static readonly int COL_TYPE = COL_INDEX + 1;

        /// <summary>列番号: ブロック名</summary>
        internal static readonly int COL_CAPTION = COL_TYPE + 1;

        /// <summary>列番号: ステートメント</summary>
        internal static readonly int COL_STATEMENT = COL_CAPTION + 1;

        /// <summary>表示可能な最大行数</summary>
        internal static readonly int MaxDispRow = 8;

        /// <summary>GridControlの両端の枠線を含めた１行あたりの大きさ。</summary>
        internal static readonly int GridBorderLineSizeTotal = 2;

        /// <summary>ＰＯＵ－ＭＡＩＮの最大一括設定可能件数</summary>
        internal static readonly UInt64 SectionStatementMaxCountInPou = 100;

        /// <summary>プロジェクト一括の最大一括設定可能件数</summary>
        internal static readonly UInt64 SectionStatementMaxCountInProject = 800;

        /// <summary>ステップ番号の表示書式</summary>
        private static readonly string Step_No = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.StatementNoteColumn_StepNo);

        /// <summary>改行記号</summary>
        internal static string Semicolon { get; private set; }

        /// <summary>ステートメント区分記号</summary>
        internal static string Typemark { get; private set; }

        /// <summary>リソースコントローラ。</summary>
        protected StringTable m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>プラットフォーム。</summary>
        protected PlatformAdapter m_platform;

        /// <summary>ＰＯＵ－ＩＤ。</summary>
        protected UInt64 m_pouId;

        /// <summary>表示用項目のリスト。</summary>
        protected List<Item> m_viewItems = new List<Item>();

        /// <summary>ラダーのビューモデル。</summary>
        protected LadderViewModel m_viewModel;

        /// <summary>ルート作成用の作業用リスト。</summary>
        protected List<Item> m_itemsWork = new List<Item>();

        /// <summary>使用不可文字のリスト。</summary>
        protected List<string> m_reserveStringListInTextBox = new List<string>();

        /// <summary>ルート項目。</summary>
        protected RootItem m_rootItem;

        /// <summary>検索開始インデックス
        /// 文字列検索開始時0をセットする。
        /// 検索してそれ以降にないと判断した場合も0をセットする。
        /// セル選択変更、キーダウン時に0をセットする。</summary>
        protected int m_searchIndex;

        /// <summary>マウス操作時の ステートメントノートのグリッドのセル選択を
        /// キーボード操作時用の「フォーカスセルあり」に移行するか否か</summary>
        private bool m_bEnterKeyFlag;

        /// <summary>グリッド最大高さ。</summary>
        protected int m_maxHeightInGrid;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal StatementNoteEditControl()
        {
            // InitializeComponent has to run first, because InitializeText and
            // InitializeGridHeader write into m_description and m_grid, which it creates.
            // InitializeGridHeader is virtual and is called from this base constructor, so a
            // derived override runs before the derived class's own constructor body and cannot
            // rely on fields that body sets.
            InitializeComponent();
            InitializeText();
            InitializeGridHeader();

            // The grid gets MaxDispRow rows only so that the next line can measure them, and
            // header row 0 counts as one of the eight. ShowItem later resets the row count to the
            // number of items plus one.
            m_grid.Rows.Count = MaxDispRow;
            // Height of eight rows, from the top of row 0 to the bottom of row 7, header included.
            m_maxHeightInGrid = m_grid.Rows[MaxDispRow - 1].Bottom - m_grid.Rows[0].Top;

            // The exclusive-or toggles DelayedCommit. It clears the flag when the grid's
            // EditOptions already include it and sets it otherwise, so the result depends on the
            // grid's default options.
            m_grid.EditOptions ^= C1.Win.C1FlexGrid.EditFlags.DelayedCommit;

            // I-0073241
            m_bEnterKeyFlag = false;

            // 親のオペレーションコントロールで［セル指定］を選んでも
            // ここを実施しないと、セルのIMEモードを初期値にしても、次の再編集から反映しない。
            m_grid.BeforeEdit += AutoImeGridEvent_Enter;
            // AfterEdit now has two handlers. InitializeComponent subscribed OnEditStatementNote
            // earlier, so it runs first and stores the text, and then AutoImeGridEvent_Leave
            // switches the IME off. BeforeEdit gets AutoImeGridEvent_Enter, so the IME mode is set
            // again at the start of every edit.
            m_grid.AfterEdit += AutoImeGridEvent_Leave;
        }

        void OnLoad(object sender, EventArgs e)
        {
            // Rows.Count includes the header row, so focus moves only when at least one item row
            // exists. In that case row 1 in the statement column is selected.
            if (1 < m_grid.Rows.Count)
            {
                m_grid.Select();
                m_grid.Focus();
                m_grid.Select(1, COL_STATEMENT);
            }
        }
        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="platform">プラットフォーム</param>
        /// <param name="pouId">ＰＯＵ－ＩＤ</param>
        /// <param name="viewModel">ラダービューモデル</param>
        internal void Initialize(PlatformAdapter platform, UInt64 pouId, LadderViewModel viewModel)
        {
            // ＰＯＵ－IDを設定
            m_platform = platform;
            // Initialize has to be called before the move methods and NotifyJumpButtonClicked,
            // since they use m_rootItem and m_platform.
            m_pouId = pouId;
            m_viewModel = viewModel;

            // RootItem を生成
            InitializeRootItem();
        }
        protected virtual void InitializeRootItem()
        {
            // Derived classes can override InitializeRootItem to install a different RootItem.
            // Every call replaces the tree, so items added earlier are dropped.
            m_rootItem = new RootItem();
        }

        /// <summary>
        /// Semicolon and Typemark are static, so each new instance overwrites them, for all
        /// instances, with the same resource strings. DeleteTopSemicolon, AdjustCommentType and
        /// IsAdjustAsterisk compare them with a single character, so a match needs each resource
        /// string to be exactly one character long.
        /// </summary>
        private void InitializeText()
        {
            // 説明
            m_description.Text = m_stringTable.GetString(GXW3StringID.DLGA_STATEMENT_NOTE_EDIT_BY_POU);

            // ステートメントノート 文頭記号初期化
            Semicolon = m_stringTable.GetString(GXW3StringID.StatementNoteColumn_HeadOfText);
            // ローカルコメント区分記号
            Typemark = m_stringTable.GetString(GXW3StringID.StatementNoteColumn_CommentStorageTypemark);
        }

        protected virtual void InitializeGridHeader() {} // 派生クラスでオーバーライドしてグリッドのヘッダを初期化。

        /// <summary>
        /// Has to be assigned before the grid is drawn or used. DrawItem, the key handlers, paste,
        /// delete and the edit handler all read the move type, the comment type or the navigation
        /// state from it.
        /// </summary>
        internal StatementNoteEditOperationControl OperationControl { get; set; }

        /// <summary>
        /// Collects items in two stages. A block that passes IsTargetBlock adds its own block-level
        /// item, if ExtractFrom returns one. Then, if IsTargetBlockByCells also holds, each cell
        /// adds the items ExtractFrom returns for it. With the base overrides both ExtractFrom
        /// calls return null, so nothing is collected until a derived class supplies them.
        /// </summary>
        internal void AddBlock(LadderBlockGrid blockGrid)
        {
            if (!IsTargetBlock(blockGrid))
            {
                return;
            }

            Item item = ExtractFrom(blockGrid);
            if (null != item)
            {
                m_itemsWork.Add(item);
            }

            if (!IsTargetBlockByCells(blockGrid))
            {
                return;
            }

            int startCol = 0;
            if (blockGrid is PouCompositeGrid)
            {
                // For a PouCompositeGrid the scan starts at Geometry.OutNameCol, so columns to its
                // left are never searched.
                startCol = (blockGrid as PouCompositeGrid).Geometry.OutNameCol;
            }

            // Cells are visited row by row, left to right within a row; GridPos takes the column
            // first. Items therefore enter m_itemsWork in that reading order, after the
            // block-level item.
            for (int i = 0; i < blockGrid.Dimension.RowSize; i++)
            {
                for (int j = startCol; j < blockGrid.Dimension.ColSize; j++)
                {
                    GridPos cellPos = new GridPos(j, i);
                    LadderCellBase cell = blockGrid.GetCell(cellPos, false);

                    List<Item> itemsFromCell = ExtractFrom(cell, blockGrid, cellPos);
                    if (null != itemsFromCell)
                    {
                        foreach (Item itemFromCell in itemsFromCell)
                        {
                            m_itemsWork.Add(itemFromCell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 項目を構築。
        /// </summary>
        internal void BuildItem()
        {
            // Must follow the last AddBlock call, because DoBuildItem consumes m_itemsWork and
            // then clears it.
            PrepareBuildItem();
            DoBuildItem();
        }

        /// <summary>
        /// 項目を表示。
        /// </summary>
        /// <remarks>最初から全項目を表示する。</remarks>
        internal void ViewItem()
        {
            // With its defaults, ShowItem first resets the grid to one row per item plus the
            // header and then draws from row 1 to the last item.
            ShowItem(); // 最初から全項目を表示
        }

        internal bool Write(StatementNoteWriter writer)
        {
            // The visitor comes from an overridable factory and walks the tree returned by
            // GetRootItemForWrite, so derived classes can change both how items are written and
            // which items are written. The result is the visitor's Completed flag after the walk.
            WriteStatementNoteVisitor visitor = CreateWriteStatementNoteVisitor(writer);
            GetRootItemForWrite().Accept(visitor);
            return visitor.Completed;
        }
        /// <summary>
        /// WriteBefore and WriteAfter do nothing here; only derived overrides give them content.
        /// </summary>
        internal virtual void WriteBefore() {}
        internal virtual void WriteAfter(StatementNoteWriter writer) {}

        /// <summary>
        /// 進捗状況の取得。
        /// </summary>
        /// <returns>進捗状況</returns>
        internal Tuple<int, int> GetProgress()
        {
            // Returns (committed, total) from the write root. When a derived GetRootItemForWrite
            // returns something other than a RootItem, the cast gives null and (0, 0) reports that
            // there is nothing to write.
            RootItem writeRootItem = GetRootItemForWrite() as RootItem;
            if (null != writeRootItem)
            {
                return writeRootItem.GetProgress();
            }
            return new Tuple<int, int>(0, 0); // 対象なしを返す。
        }

        internal void setCommonOptionAccesser(PlatformAdapter.CommonOption accesser)
        {
            // Until this is called the accessor is null, and both AutoIME handlers return without
            // touching the IME mode.
            m_commonOptionAccesser = accesser;
        }
        private PlatformAdapter.CommonOption m_commonOptionAccesser = null;

        internal C1.Win.C1FlexGrid.CellRange GetCellRange()
        {
            // The selection's rows r1 to r2 and columns c1 to c2 are the range that copy, delete,
            // type change, navigation and row insertion work on.
            return m_grid.Selection;
        }

        internal void ChangeBackGroundColor(int rowNo, int colNo, System.Drawing.Color color)
        {
            // StyleNew gives this one cell its own style, so the color change does not spread to
            // other cells.
            m_grid.GetCellRange(rowNo, colNo).StyleNew.BackColor = color;
        }

        private void AdjustBackGroundColor(int rowNo)
        {
            // The white reset comes first, so a row that no longer needs a mark loses its old
            // color. The Yellow check runs last, so a length error or other error wins over
            // Gainsboro. GetItem must not return null here; this holds because DrawItem only
            // passes rows up to m_viewItems.Count.
            ChangeBackGroundColor(rowNo, COL_STATEMENT, System.Drawing.Color.White); // 色付けをリセット
            Item item = GetItem(rowNo);
            // Gainsboro marks a row that has no statement text and is not flagged
            // IsEmptyStatement. EditStatement clears that flag, so a row the user has edited to
            // empty text turns Gainsboro as well.
            if (!item.HasStatement() && !item.IsEmptyStatement)
            {
                ChangeBackGroundColor(rowNo, COL_STATEMENT, System.Drawing.Color.Gainsboro); // 新規はダミー値でセル色を変更
            }
            if (HasStatementNoteLengthError(item))
            {
                ChangeBackGroundColor(rowNo, COL_STATEMENT, System.Drawing.Color.Yellow); // 文字数制限を超過していたら注意
            }
        }

        /// <summary>
        /// Derived classes return the real limit. The value caps pasted statements, sets the
        /// editor's MaxLength, colors over-long rows and refuses longer search text.
        /// </summary>
        internal virtual int GetStatementNoteMaxLength() { return 0; }

        /// <summary>
        /// ステートメントノート区分入力関数
        /// 文頭がアスタリスクの場合は、ローカルコメントタイプにする
        /// </summary>
        internal void AdjustCommentType()
        {
            // Only Ittai-type rows whose text starts with Typemark change, and only one leading
            // Typemark is removed. Typemark twice followed by "abc" becomes Typemark followed by
            // "abc", with type Shuhen. index + 1 turns the list index into a grid row.
            for (int index = 0; index < m_viewItems.Count; index++)
            {
                if (!string.IsNullOrEmpty(m_viewItems[index].Statement) && m_viewItems[index].Type == CommentStorageType.Ittai)
                {
                    if (m_viewItems[index].Statement[0].ToString().Equals(Typemark))
                    {
                        SetStatement(index + 1, m_viewItems[index].Statement.Remove(0, 1)); // 文頭のアスタリスク削除
                        // Neither call redraws the grid, so the caller has to redraw the changed
                        // rows afterwards.
                        SetType(index + 1, CommentStorageType.Shuhen);
                    }
                }
            }
        }

        /// <summary>
        /// ナビゲーションボタンの状態を更新する
        /// </summary>
        protected void UpdateDisplayIsNavigationButton()
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // When the selection starts in the fixed header row, the navigation state is left as
            // it is.
            if (selectionRange.r1 < m_grid.Rows.Fixed) return;
            // With the base GetNavigationCheckBoxState this writes back the control's own current
            // value. Only derived overrides compute the state from the selected rows.
            OperationControl.IsNavigationButtonChecked = GetNavigationCheckBoxState(selectionRange);
        }

        /// <summary>
        /// 項目を取り出す対象ブロックか。
        /// </summary>
        /// <param name="blockGrid">ブロック</param>
        /// <returns>項目を取り出す対象ブロックならtrue</returns>
        protected virtual bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
            // The base hooks in this group add nothing: IsTargetBlock and IsTargetBlockByCells
            // accept every block, and both ExtractFrom overloads return null.
            return true;
        }
        /// <summary>
        /// ブロックから項目を取り出す。
        /// </summary>
        /// <param name="blockGrid">ブロック</param>
        /// <returns>項目</returns>
        protected virtual Item ExtractFrom(LadderBlockGrid blockGrid)
        {
            return null;
        }
        /// <summary>
        /// セル内に対象があるか。
        /// </summary>
        /// <param name="blockGrid">ブロック</param>
        /// <returns>セル内に対象あり</returns>
        /// <remarks>親ブロック（1x1）のステートメント注釈対象とステートメントの１行注釈対象は兄弟関係なので、
        ///  ExtractFromで同時に取得できない。そのための応急措置</remarks>
        protected virtual bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
        {
            return true;
        }
        /// <summary>
        /// セルから項目リストを取り出す。
        /// </summary>
        /// <param name="cell">セル</param>
        /// <param name="parentBlock">親ブロック</param>
        /// <param name="cellPos">セルのグリッド座標</param>
        /// <returns>項目リスト</returns>
        protected virtual List<Item> ExtractFrom(LadderCellBase cell, LadderBlockGrid parentBlock, GridPos cellPos)
        {
            return null;
        }

        /// <summary>
        /// 項目を項目のリストから構築するための事前作業。
        /// </summary>
        protected virtual void PrepareBuildItem()
        {
        }
        /// <summary>
        /// 項目を項目のリストから構築。
        /// </summary>
        protected void DoBuildItem()
        {
            // BuildRootItem runs first. After a move changes m_rootItem, the move methods call
            // BuildViewItems alone to refresh the row list.
            BuildRootItem();
            BuildViewItems();

            // 作業リスト解放
            m_itemsWork.Clear();
        }
        protected abstract void BuildRootItem();
        protected abstract void BuildViewItems();

        /// <summary>
        /// 空行の項目を生成。
        /// </summary>
        /// <param name="type">区分</param>
        /// <returns>空行の項目</returns>
        protected abstract Item CreateEmptyItem(CommentStorageType type = CommentStorageType.Ittai);

        /// <summary>
        /// カレント項目のジャンプ先を取得。
        /// </summary>
        /// <param name="bodyId">ボディＩＤ</param>
        /// <returns>ジャンプ先</returns>
        protected abstract GridModelCommon.CircuitShiftPos GetCurrentItemJumpPos(UInt64 bodyId);

        /// <summary>
        /// 指定行の項目を返す。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <returns>項目</returns>
        protected Item GetItem(int rowNo)
        {
            // Grid row N maps to list index N - 1 because row 0 is the header. Row 0, negative
            // rows and rows past the end give null: with three items, row 3 returns m_viewItems[2]
            // and row 4 returns null.
            if (rowNo <= 0 || m_viewItems.Count < rowNo)
            {
                return null;
            }
            return m_viewItems[rowNo - 1];
        }

        /// <summary>
        /// ステートメントを設定。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="statementText">ステートメントの文字列</param>
        protected virtual void SetStatement(int rowNo, string statementText)
        {
            // A row outside the list is ignored. EditStatement stores the text, clears
            // IsEmptyStatement and marks the item and its unmarked ancestors edited.
            Item item = GetItem(rowNo);
            if (null == item)
            {
                return;
            }
            item.EditStatement(statementText);
        }
        /// <summary>
        /// 区分を設定。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="type">区分</param>
        protected virtual void SetType(int rowNo, CommentStorageType type)
        {
            // Same rule as SetStatement: an out-of-range row is ignored; otherwise the type is
            // stored and the edit mark spreads upward.
            Item item = GetItem(rowNo);
            if (null == item)
            {
                return;
            }
            item.EditType(type);
        }

        /// <summary>
        /// 行を上移動。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="commentType">区分</param>
        /// <returns>行移動の範囲</returns>
        protected virtual Tuple<int, int> MoveUp(int rowNo, CommentStorageType commentType)
        {
            // 前行から行範囲を指定
            int captionNoBegin = rowNo - 1;
            // The range runs from the row above the current one to the last item. With five items
            // and row 3 it covers rows 2 to 5 (count 5 - 2 + 1 = 4). On row 1 it is clamped to
            // rows 1 to 5.
            if (1 > captionNoBegin)
            {
                captionNoBegin = 1;
            }

            // Traced with lines a1 and a2 under block A and lines b1 and b2 under block B, moving
            // row 3 up. a2 is removed from A, b1 is moved to the end of A, b2 stays in B, and the
            // tail action adds a new empty line to B. The rows then read a1, b1, b2, empty: each
            // line from row 3 on rises by one and the old line above is dropped.
            return MoveLine(Enumerable.Range(captionNoBegin, (m_viewItems.Count - captionNoBegin + 1)),
                            commentType,
                            Transfer,
                            () =>
                            {
                                // 終端行へJumpPosのないStepItemのブロック移動した場合に1行追加
                                if (0 < m_rootItem.GetChildNumber())
                                {
                                    // Runs only when the root still has blocks. The line added
                                    // here replaces the one dropped at the top of the range, so
                                    // the number of rows stays the same.
                                    Item tailEmptyItem = CreateEmptyItem(commentType); // 空行。
                                    m_rootItem.GetTail().Add(tailEmptyItem);           // 静的リソースの空行にならないように移動のたびに生成
                                    tailEmptyItem.TransferEdited();
                                }
                            });
        }
        /// <summary>
        /// 行を下移動。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="commentType">区分</param>
        /// <returns>行移動の範囲</returns>
        protected virtual Tuple<int, int> MoveDown(int rowNo, CommentStorageType commentType)
        {
            // 次行から行範囲を指定
            int captionNoEnd = rowNo + 1;
            // The range runs from row 1 to the row below the current one, clamped to the last
            // item, and is walked bottom-up. With four items and row 2 it visits rows 3, 2 and 1.
            if (m_viewItems.Count < captionNoEnd)
            {
                captionNoEnd = m_viewItems.Count;
            }

            // Traced with a1 and a2 under A and b1 and b2 under B, moving row 2 down. b1 is
            // removed, a2 is put at the head of B by TransferToHead, a1 stays, and an empty line
            // goes to the head of A. The rows read empty, a1, a2, b2: the lines above row 3 drop
            // by one and the old row 3 is lost. The returned range is (1, 3).
            return MoveLine(Enumerable.Range(1, captionNoEnd).Reverse(),
                            commentType,
                            TransferToHead,
                            () =>
                            {
                                // 先頭行へJumpPosのないStepItemのブロック移動した場合に1行追加
                                if (0 < m_rootItem.GetChildNumber())
                                {
                                    Item headEmptyItem = CreateEmptyItem(commentType); // 空行。
                                    m_rootItem.GetHead().AddHead(headEmptyItem);       // 静的リソースの空行にならないように移動のたびに生成
                                    headEmptyItem.TransferEdited();
                                }
                            });
        }
        /// <summary>
        /// 行を移動。
        /// </summary>
        /// <param name="rowNoRange">移動する行番号の範囲</param>
        /// <param name="commentType">区分</param>
        /// <param name="moveFunc">移動の関数</param>
        /// <param name="tailAction">移動の末尾作業</param>
        /// <returns>行移動の範囲。</returns>
        protected virtual Tuple<int, int> MoveLine(IEnumerable<int> rowNoRange, CommentStorageType commentType, Func<Item, Item, Item> moveFunc, Action tailAction)
        {
            // The first row found in the range is removed from its parent, and that parent becomes
            // the collecting parent. A row under the same parent only gets an edit mark. A row
            // under another parent is moved into the collecting parent by moveFunc, and moveFunc's
            // return value, the row's old parent, becomes the next collecting parent, so the gap
            // travels through the range one block at a time.
            Item parent = null;

            // 行移動
            foreach (int rowNo in rowNoRange)
            {
                Item fromItem = GetItem(rowNo);
                if (null == fromItem)
                {
                    continue;
                }

                if (null == parent)
                {
                    parent = fromItem.Parent;
                    // The parent is marked before the removal, so the mark still spreads upward
                    // through it to the root.
                    parent.TransferEdited();
                    fromItem.Parent.Remove(fromItem);
                    continue;
                }

                if (fromItem.Parent == parent)
                {
                    fromItem.TransferEdited();
                    continue;
                }

                parent = moveFunc(fromItem, parent); // 異なる親を持つ StepItem は、その後 parent にまとめる。
            }

            // The tail action runs after all rows are moved, so its empty line lands in the parent
            // that holds the end of the range at that point.
            tailAction(); // 移動の終端作業

            // 項目リストを再構築
            BuildViewItems();

            // Min and Max are taken over the requested range, not over the rows that actually
            // moved. The caller redraws that many rows.
            return new Tuple<int, int>(rowNoRange.Min(), rowNoRange.Max());
        }

        /// <summary>
        /// 項目のブロックを上移動。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="commentType">区分</param>
        /// <returns>行移動の範囲</returns>
        protected virtual Tuple<int, int> MoveUpBlock(int rowNo, CommentStorageType commentType)
        {
            // Block moves work on the children of m_rootItem. If the current row's parent is not a
            // direct child of the root, GetOrder gives -1 and nothing moves.
            Item checkItem = GetItem(rowNo);
            if (null == checkItem)
            {
                return null;
            }

            int beginItem = m_rootItem.GetOrder(checkItem.Parent);
            if (0 > beginItem)
            {
                return null;
            }

            // 前Itemから行範囲を指定
            int beginItemNo = beginItem - 1;
            if (beginItemNo < 0)
            {
                beginItemNo = 0;
            }

            // Starts one block above the current block, clamped to the first block, and runs to
            // the last block. With blocks A, B and C and the cursor in B, MoveBlock drops A's
            // lines, gives A the lines of B and gives B the lines of C. The tail action then
            // leaves C with one new empty line.
            MoveBlock(Enumerable.Range(beginItemNo, (m_rootItem.GetChildNumber() - beginItemNo)),
                      commentType,
                      () =>
                      {
                          // 終端行へJumpPosのないStepItemのブロック移動した場合に1行追加
                          if (0 < m_rootItem.GetChildNumber())
                          {
                              Item tailEmptyItem = CreateEmptyItem(commentType); // 空行。
                              m_rootItem.GetTail().Add(tailEmptyItem);           // 静的リソースの空行にならないように移動のたびに生成
                              tailEmptyItem.TransferEdited();
                          }
                      });

            // 項目リストを再構築
            BuildViewItems();

            // StepItemのJumpPosがない場合の行なしを考慮
            Item afterFirstLine = m_rootItem.GetChild(beginItemNo).GetHead();
            // afterFirstLine is the first line now held by the block at beginItemNo. LastIndexOf
            // searches backward from the row above the cursor, clamped to the last index, and
            // adding 1 turns the list index into a grid row.
            int endItemNo = rowNo - 1;
            if ((m_viewItems.Count - 1) < endItemNo)
            {
                endItemNo = (m_viewItems.Count - 1);
            }

            // Item2 of -1 makes the caller redraw from that row to the last item. The row count
            // changes whenever the dropped block and the new empty line differ in size.
            return new Tuple<int, int>(m_viewItems.LastIndexOf(afterFirstLine, endItemNo) + 1, -1);
        }

        /// <summary>
        /// 項目のブロックを下移動。
        /// </summary>
        /// <param name="rowNo">グリッドの行番号</param>
        /// <param name="commentType">区分</param>
        /// <returns>行移動の範囲</returns>
        protected virtual Tuple<int, int> MoveDownBlock(int rowNo, CommentStorageType commentType)
        {
            Item checkItem = GetItem(rowNo);
            if (null == checkItem)
            {
                return null;
            }

            // As in MoveUpBlock, a parent outside the root's direct children returns null and
            // nothing moves.
            int beginItem = m_rootItem.GetOrder(checkItem.Parent);
            if (0 > beginItem)
            {
                return null;
            }

            // 次Itemから行範囲を指定
            int captionNoEnd = beginItem + 1;
            // captionNoEnd is the block after the current one, clamped to the last block.
            if ((m_rootItem.GetChildNumber() - 1) < captionNoEnd)
            {
                captionNoEnd = (m_rootItem.GetChildNumber() - 1);
            }

            // StepItemのJumpPosがない場合の行なしを考慮
            int nextChildNumber = m_rootItem.GetChild(captionNoEnd).GetChildNumber();

            // nextChildNumber is read before the move because MoveBlock empties and refills that
            // block. Blocks from captionNoEnd down to 0 are walked in reverse. With blocks A, B
            // and C and the cursor in A, B's lines are dropped, B receives A's lines and the tail
            // action puts one new empty line at the head of A; C is untouched.
            MoveBlock(Enumerable.Range(0, captionNoEnd + 1).Reverse(),
                      commentType,
                      () =>
                      {
                          // 先頭行へJumpPosのないStepItemのブロック移動した場合に1行追加
                          if (0 < m_rootItem.GetChildNumber())
                          {
                              Item headEmptyItem = CreateEmptyItem(commentType); // 空行。
                              m_rootItem.GetHead().AddHead(headEmptyItem);       // 静的リソースの空行にならないように移動のたびに生成
                              headEmptyItem.TransferEdited();
                          }
                      });

            // 項目リストを再構築
            BuildViewItems();

            // StepItemのJumpPosがない場合の行なしを考慮
            int captionNoChange = -1;
            // A closing row is found only when the target block held exactly one line before the
            // move. In that case the last line now in that block is searched for from the cursor's
            // list index onward. Otherwise Item2 stays -1 and the caller redraws from row 1 to the
            // last item.
            if (1 == nextChildNumber)
            {
                Item lastLineOfFirst = m_rootItem.GetChild(captionNoEnd).GetTail();
                captionNoChange = m_viewItems.IndexOf(lastLineOfFirst, rowNo - 1) + 1;
            }

            // Item1 is always row 1 because every block from the first one down to captionNoEnd
            // changes.
            return new Tuple<int, int>(1, captionNoChange);
        }
        /// <summary>
        /// 項目のブロックを移動。
        /// </summary>
        /// <param name="captionNoRange">移動する項目のブロック番号の範囲</param>
        /// <param name="commentType">区分</param>
        /// <param name="tailAction">移動の末尾作業</param>
        protected virtual void MoveBlock(IEnumerable<int> captionNoRange, CommentStorageType commentType, Action tailAction)
        {
            // Each block in the range hands its lines to the block visited before it. The first
            // block visited hands its lines to nothing, which drops them (see TransferChildren). A
            // child index outside the root gives null and is skipped.
            Item parent = null;

            // 項目移動
            foreach (int childNo in captionNoRange)
            {
                Item fromItem = m_rootItem.GetChild(childNo);
                if (null == fromItem)
                {
                    continue;
                }

                // 子要素を親に移動する。
                TransferChildren(fromItem, parent);

                // The block just emptied becomes the receiver for the next block in the range.
                parent = fromItem;
            }

            tailAction(); // 移動の終端作業
        }

        /// <summary>
        /// 行を挿入。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        /// <param name="commentType">区分</param>
        protected virtual void InsertLines(int beginRowNo, int rowCount, CommentStorageType commentType)
        {
            // nop
        }
        /// <summary>
        /// 行を追加。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        /// <param name="commentType">区分</param>
        protected virtual void AddLines(int beginRowNo, int rowCount, CommentStorageType commentType)
        {
            // nop
        }
        /// <summary>
        /// 行を削除。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        protected virtual void DeleteLines(int beginRowNo, int rowCount = -1)
        {
            // nop
        }

        /// <summary>
        /// 文字列を上検索。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="beginIndex">開始インデックス</param>
        /// <param name="findText">検索文字列</param>
        protected Tuple<int, int, Item> FindUp(int beginRowNo, int beginIndex, string findText)
        {
            // Rows are tried from beginRowNo up to row 1. beginIndex applies only to the first
            // row, and IndexOf still looks forward inside it, so an upward search first checks the
            // rest of the current row after the last match.
            return FindLine(Enumerable.Range(1, beginRowNo).Reverse(), beginIndex, findText);
        }
        /// <summary>
        /// 文字列を下検索。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="beginIndex">開始インデックス</param>
        /// <param name="findText">検索文字列</param>
        protected Tuple<int, int, Item> FindDown(int beginRowNo, int beginIndex, string findText)
        {
            // Rows are tried from beginRowNo to the last item. The count Count - beginRowNo + 1
            // makes the range end at row Count; for example, rows 3 to 7 for seven items. A start
            // at header row 0 is skipped by GetItem.
            return FindLine(Enumerable.Range(beginRowNo, (m_viewItems.Count - beginRowNo + 1)), beginIndex, findText);
        }
        /// <summary>
        /// 文字列を行を指定して検索
        /// </summary>
        /// <param name="rowNoRange">行番号</param>
        /// <param name="beginIndex">開始インデックス</param>
        /// <param name="findText">検索文字列</param>
        protected Tuple<int, int, Item> FindLine(IEnumerable<int> rowNoRange, int beginIndex, string findText)
        {
            int col = -1;
            int row = -1;
            Item item = null;
            int firstRowNo = 0;
            // firstRowNo is the row that beginIndex belongs to. An empty range leaves it at 0, and
            // the loop does nothing.
            if (0 < rowNoRange.Count())
            {
                firstRowNo = rowNoRange.First();
            }

            foreach (int rowNo in rowNoRange)
            {
                Item checkItem = GetItem(rowNo);
                if (null == checkItem)
                {
                    continue;
                }
                // Every later row is searched from its first character.
                if (rowNo != firstRowNo && 0 != beginIndex)
                {
                    beginIndex = 0; // 2行目以降は行の0文字目から検索
                }

                // A row whose text is not longer than the start index has nothing left to search;
                // this also skips empty statements.
                if (checkItem.Statement.Length <= beginIndex)
                {
                    continue; // 検索文字列を全て検索済み(行なしの項目)
                }

                // Traced: for the statement abcab and findText ab with beginIndex 0, col is 0 and
                // the caller stores 0 + 2 as the next start. The next search finds col 3. After
                // that the start is 5, which equals the length, so the row is skipped.
                col = checkItem.Statement.IndexOf(findText, beginIndex);
                if (0 > col)
                {
                    continue; // 該当なし
                }

                // 該当
                row = rowNo;
                item = checkItem;
                break;
            }

            // 該当行なしを返す。
            if (0 >= row)
            {
                // Not found is (-1, -1, null); callers test Item1 <= 0.
                return new Tuple<int, int, Item>(-1, -1, null);
            }

            // A match gives the grid row, the character index of the match in the statement, and
            // the item.
            return new Tuple<int, int, Item>(row, col, item);
        }

        /// <summary>
        /// 項目のブロックをコピー。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        protected virtual Tuple<int, int> CopyBlocks(int beginRowNo, int rowCount)
        {
            // The base block copy, paste and delete return null, which callers treat as nothing to
            // redraw.
            return null;
        }
        /// <summary>
        /// 項目のブロックをペースト。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="commentType">区分</param>
        protected virtual Tuple<int, int> PasteBlocks(int beginRowNo, CommentStorageType commentType, List<string> statements)
        {
            return null;
        }
        /// <summary>
        /// 行をペースト。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="commentType">区分</param>
        protected Tuple<int, int> PasteLines(int beginRowNo, CommentStorageType commentType, List<string> statements)
        {
            // Pasting starts only on an existing item row. A header row or an out-of-range row
            // returns null, and nothing changes.
            Item beginItem = GetItem(beginRowNo);
            if (null == beginItem)
            {
                return null;
            }

            int checkRow = beginRowNo;
            foreach (string statement in statements)
            {
                // Rows are never added; statements that would fall below the last item are
                // dropped. With six items, three statements pasted at row 5 fill rows 5 and 6, and
                // the result is (5, 6).
                if (m_viewItems.Count < checkRow) // 行追加はしない
                {
                    break;
                }

                // A null statement comes from a source row with too few tab fields. That grid row
                // is left as it is but still counted, so later statements stay aligned with their
                // source rows.
                if (null != statement)
                {
                    Item item = GetItem(checkRow);
                    item.EditStatement(statement);
                    // Every pasted row takes the comment type chosen in the operation control,
                    // whatever type it had before.
                    item.EditType(commentType);
                }

                checkRow++;
            }

            Tuple<int, int> ret = null;
            // checkRow ends one past the last row handled, so a range exists only if at least one
            // statement was taken.
            if (checkRow - 1 >= beginRowNo)
            {
                ret = new Tuple<int, int>(beginRowNo, checkRow - 1); // 貼り付けた数が1行以上なら再描画範囲を返す。
            }

            return ret;
        }

        /// <summary>
        /// 行範囲を、ステートメントに分割する。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="col">0起算で取り出す列のインデックス</param>
        /// <returns></returns>
        private List<string> SplitStatements(string source, int col)
        {
            // col is counted from the first pasted grid column, so clipboard field 0 lands in the
            // column where the paste starts.
            List<string> sourceRows = SplitRows(source);
            return SplitStatementsFromRows(sourceRows, col);
        }
        /// <summary>
        /// 行範囲を、行に分割する。
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private List<string> SplitRows(string source)
        {
            // Splits on CR, LF or CR LF, each counted as one break. The exception is an LF inside
            // a field that starts with a double quote, as CreateCopyData writes it: that LF
            // belongs to the field. For the text made of a quote, x, LF, y, a quote, CR LF and z,
            // the rows are the quoted x LF y field and z.
            List<string> sourceRows = new List<string>();
            char[] lineBreaks = new char[] { '\r', '\n' };
            int begin = 0;
            while (source.Length > begin)
            {
                int index = source.IndexOfAny(lineBreaks, begin);
                if (0 > index)
                {
                    break;
                }

                // For such an LF the row is extended to the next CR LF, which closes the quoted
                // field. If no CR LF follows, splitting stops, and the final Add below takes the
                // rest of the text as the last row.
                if (StringCoordinator.IsLfOfMultiline(source, index, begin))
                {
                    int krIdkId = -1;
                    if (source.Length > index + 1)
                    {
                        krIdkId = source.IndexOf("\r\n", index + 1);
                    }

                    if (0 >= krIdkId)
                    {
                        break; // 閉じの区切りがない文字列は読み込み対象外
                    }

                    index = krIdkId;
                }

                // begin moves past the break. For CR LF it skips both characters, so no empty row
                // appears between them.
                sourceRows.Add(source.Substring(begin, index - begin));
                begin = index + 1;
                if (StringCoordinator.IsCrOfCrLf(source, index))
                {
                    begin++;
                }
            }
            // The text after the last break is always added. An input without breaks therefore
            // yields one row, and a trailing break yields an empty last row; PasteStatement strips
            // one trailing break before calling this.
            sourceRows.Add(source.Substring(begin, source.Length - begin));

            return sourceRows;
        }
        /// <summary>
        /// 行範囲のリストを、ステートメントに分割する。
        /// </summary>
        /// <param name="sourceRows"></param>
        /// <param name="colNo"></param>
        /// <returns></returns>
        private List<string> SplitStatementsFromRows(List<string> sourceRows, int colNo)
        {
            // Produces one entry per source row, in order, so index k belongs to the k-th row from
            // the paste start.
            List<string> statements = new List<string>();

            sourceRows.ForEach((string sourceRow) =>
            {
                // Only the field at colNo is used; the row's other fields are ignored.
                string[] splitText = sourceRow.Split('\t');
                if (splitText.Length > colNo)
                {
                    string statement = splitText[colNo];
                    // A field holding an LF is treated as a quoted multi-line cell. One leading
                    // and one trailing quote are removed, CR is dropped and each LF becomes CR LF,
                    // so the quoted ab LF cd becomes ab CR LF cd in the item.
                    if (statement.Contains('\n'))
                    {
                        if (statement.StartsWith("\""))
                        {
                            statement = statement.Remove(0, 1);
                        }
                        if (statement.EndsWith("\""))
                        {
                            statement = statement.Remove(statement.Length - 1, 1);
                        }
                        statement = statement.Replace("\r", "");
                        statement = statement.Replace("\n", "\r\n");
                    }
                    // Text over the limit is cut to GetStatementNoteMaxLength characters rather
                    // than refused.
                    if (statement.Length > GetStatementNoteMaxLength())
                    {
                        statement = statement.Remove(GetStatementNoteMaxLength());
                    }
                    statements.Add(statement);
                }
                else
                {
                    statements.Add(null); // nullを追加していく。
                }
            });

            return statements;
        }

        /// <summary>
        /// 項目を、異なる親に移動する。
        /// </summary>
        /// <param name="fromItem">項目（要素）</param>
        /// <param name="toParent">転属先の親</param>
        /// <returns>移動した親</returns>
        private Item Transfer(Item fromItem, Item toParent)
        {
            // Used by MoveUp through MoveLine. The old parent is marked before the removal, so the
            // mark reaches the root through it. The moved item is marked after Add, so its mark
            // reaches the root through its new parent. The old parent is returned and becomes
            // MoveLine's next collecting parent.
            Item fromParent = fromItem.Parent;
            fromParent.TransferEdited();
            fromItem.Parent.Remove(fromItem);
            toParent.Add(fromItem);
            fromItem.TransferEdited();
            return fromParent;
        }
        /// <summary>
        /// 項目を、異なる親の先頭に移動する。
        /// </summary>
        /// <param name="fromItem">項目（要素）</param>
        /// <param name="toParent">転属先の親</param>
        /// <returns>移動した親</returns>
        private Item TransferToHead(Item fromItem, Item toParent)
        {
            // Same steps as Transfer, but the item goes to the head of toParent, which keeps the
            // order right while MoveDown walks rows from the bottom up.
            Item fromParent = fromItem.Parent;
            fromParent.TransferEdited();
            fromItem.Parent.Remove(fromItem);
            toParent.AddHead(fromItem);
            fromItem.TransferEdited();
            return fromParent;
        }

        /// <summary>
        /// 子要素を、異なる親に移動する。
        /// </summary>
        /// <param name="fromParent">項目の親（要素）</param>
        /// <param name="toParent">項目の転属先の親</param>
        /// <returns>移動した親</returns>
        protected Item TransferChildren(Item fromParent, Item toParent)
        {
            // With a receiver, the receiver's own lines are discarded first; then all of
            // fromParent's lines are appended to it and marked edited. Without a receiver the
            // lines are simply cut loose.
            if (null != toParent)
            {
                toParent.RemoveAll(); // 移動先の子要素をすべて削除
                fromParent.MoveTo(toParent); // 移動元の子要素を移動先へ転属して編集マーカーを立てる
            }

            bool breakOff = false; // 親から切り出す
            if (null == toParent)
            {
                breakOff = true; // 切り落としなら親子を切り出す
            }
            // breakOff is false when the lines were handed over, because MoveTo has already set
            // their Parent to toParent and RemoveAll(true) would reset it to null. Only a drop
            // clears the parent links.
            fromParent.RemoveAll(breakOff); // 移動元の子要素を削除

            return fromParent;
        }

        /// <summary>
        /// 編集中のカレントの行番号を取得する。
        /// </summary>
        internal int GetCurrentGridNo()
        {
            // Row 0 is the header, so a value of 1 or more names an item row.
            return m_grid.Row;
        }

        /// <summary>
        /// コメント種別変更ボタンを押した際の処理
        /// 引数：行番号
        ///       change後の種別
        /// </summary>
        internal void ChangeCommentStorageType(int rowNo, CommentStorageType commentType)
        {
            // The item changes, but the grid is not redrawn; the caller does that.
            SetType(rowNo, commentType);
        }

        /// <summary>
        /// The base does nothing per row for the navigation check box, and the base state is
        /// whatever the operation control shows.
        /// </summary>
        internal virtual void ChangeNavigationCheckBox(int rowNo, CheckState checkState)
        {
        }

        internal virtual CheckState GetNavigationCheckBoxState(C1.Win.C1FlexGrid.CellRange range)
        {
            return OperationControl.IsNavigationButtonChecked;
        }

        /// <summary>
        /// 行データをペースト
        /// </summary>
        protected virtual void PasteRowData()
        {
            // Line paste is always allowed; PasteStatement takes a check function so that other
            // callers can refuse.
            PasteStatement(StatementNoteEditMoveType.ByLine, () => { return true; });
        }

        /// <summary>
        /// ステートメントをペースト
        /// </summary>
        /// <param name="pasteType">移動単位の種類</param>
        /// <param name="canPaste">ペーストの可否を示す関数</param>
        protected void PasteStatement(StatementNoteEditMoveType pasteType, Func<bool> canPaste)
        {
            // canPaste is asked before the clipboard is touched, so a refused paste leaves the
            // clipboard unread.
            if (!canPaste()) return;

            // クリップボード取得
            IDataObject iData = null;
            try
            {
                // IData型で情報を取得する
                iData = Clipboard.GetDataObject();
                // Only Unicode text is pasted. Any other clipboard content, or any exception while
                // reading the clipboard, ends the paste silently.
                if (!iData.GetDataPresent(DataFormats.UnicodeText))
                {
                    return;
                }
            }
            catch
            {
                // クライアント側単位でクリップボードが取得出来ない場合、もしくは他からセットされて取得出来ない場合
                return;
            }

            // 貼り付ける文字を取得
            string pasteData = (string)iData.GetData(DataFormats.UnicodeText);
            // 末尾の改行を除去する。
            if (pasteData.EndsWith("\n")) { pasteData = pasteData.Remove(pasteData.Length - 1); }
            // At most one trailing CR LF, LF or CR is removed. A copy made by CreateCopyData,
            // which ends every row with CR LF, therefore does not paste an extra empty row.
            if (pasteData.EndsWith("\r")) { pasteData = pasteData.Remove(pasteData.Length - 1); }

            // 貼り付け開始座標の取得
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            int beginRowNo = m_grid.Row;
            int beginColNo = m_grid.Col;
            // Line paste starts at the current cell; block paste starts at the top-left corner of
            // the selection. COL_STATEMENT minus the start column picks the clipboard field that
            // lands in the statement column: starting from column 1 it is field 2, and from column
            // 3 it is field 0.
            if (StatementNoteEditMoveType.ByCircuit == pasteType)
            {
                beginRowNo = selectionRange.r1;
                beginColNo = selectionRange.c1;
            }

            // ステートメントの取得
            List<string> statements = SplitStatements(pasteData, COL_STATEMENT - beginColNo); // COL_STATEMENTが何列目に当たるかのため。

            // コメントタイプの取得
            CommentStorageType commentType = OperationControl.GetCommentType();

            // ペースト
            Tuple<int, int> redrawBoundLine = null;
            // The base PasteBlocks returns null, so block paste changes nothing unless a derived
            // class supplies it.
            if (StatementNoteEditMoveType.ByCircuit == pasteType)
            {
                redrawBoundLine = PasteBlocks(beginRowNo, commentType, statements);
            }
            else
            {
                redrawBoundLine = PasteLines(beginRowNo, commentType, statements);
            }

            // リストの描画
            if (null != redrawBoundLine)
            {
                // A negative Item2 means redraw from Item1 to the last item; otherwise Item1 and
                // Item2 give the count, so (5, 6) redraws two rows. The prohibition variant
                // reformats the text shown and may show a message box for each adjusted row.
                int count = redrawBoundLine.Item2;
                if (0 <= count)
                {
                    count = redrawBoundLine.Item2 - redrawBoundLine.Item1 + 1; // JumpPosのないStepItemのブロック移動では行が追加されないため位置が下がることにより再描画できない。
                }
                RedrawItemWithProhibition(redrawBoundLine.Item1, count);
                // The cursor returns to the first pasted row, in the start column.
                m_grid.Select(redrawBoundLine.Item1, beginColNo);
            }
        }

        /// <summary>
        /// 行データのコピー
        /// </summary>
        protected virtual void CopyRowData()
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // Copies the selected cells exactly as the grid shows them, not the item data.
            string copyData = CreateCopyData(selectionRange);

            // A clipboard failure is ignored, so a copy can fail without any message.
            try
            {
                // クリップボードにStringタイプを渡します。
                Clipboard.SetDataObject(copyData);
            }
            catch
            {
                // クライアント側単位でクリップボードの衝突で出来なかった場合の処理
            }
        }
        /// <summary>
        /// コピーデータの生成
        /// </summary>
        /// <param name="range">コピーする範囲</param>
        /// <returns></returns>
        protected string CreateCopyData(C1.Win.C1FlexGrid.CellRange range)
        {
            string copyData = string.Empty;

            // Each selected row becomes one line of tab-separated cells ending in CR LF, the last
            // row included. This is the layout that SplitRows and SplitStatementsFromRows read
            // back.
            for (int row = range.r1; row <= range.r2; row++)
            {
                string colData = string.Empty;
                for (int col = (range.c1); col < (range.c2 + 1); col++)
                {
                    string item = m_grid[row, col].ToString();
                    char[] LineBreaks = new char[] { '\r', '\n' };
                    // A cell with a line break after its first character has its breaks turned
                    // into LF and is wrapped in double quotes, so ab CR LF cd is written as the
                    // quoted ab LF cd.
                    if (0 < item.IndexOfAny(LineBreaks))
                    {
                        item = item.Replace("\r\n", "\n");
                        item = item.Replace("\r", "\n");
                        item = "\"" + item + "\""; // ダブルクォートにより、囲って扱う。
                    }
                    colData += item;
                    if (col != range.c2)
                    {
                        colData += "\t";
                    }
                }
                copyData += colData + "\r\n";
            }

            return copyData;
        }

        /// <summary>
        /// 行データの切り取り
        /// </summary>
        protected void CutRowData()
        {
            // Copy runs first, so the clipboard holds the text before DeleteRowData clears it.
            CopyRowData();
            DeleteRowData();
        }

        /// <summary>
        /// 行データの削除
        /// </summary>
        protected virtual void DeleteRowData()
        {
            DeleteStatement(StatementNoteEditMoveType.ByLine);
        }

        /// <summary>
        /// ステートメントを削除
        /// </summary>
        /// <param name="deleteType">移動単位の種類</param>
        protected void DeleteStatement(StatementNoteEditMoveType deleteType)
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // Nothing is deleted unless the selection spans the statement column.
            if ((COL_STATEMENT < selectionRange.c1) || (selectionRange.c2 < COL_STATEMENT)) return;

            CommentStorageType commentType = OperationControl.GetCommentType();
            Tuple<int, int> redrawBoundLine = null;
            if (StatementNoteEditMoveType.ByCircuit == deleteType)
            {
                // Block delete passes the number of selected rows, so rows 2 to 4 give a count of
                // 3.
                redrawBoundLine = DeleteBlocks(selectionRange.r1, (selectionRange.r2 - selectionRange.r1 + 1), commentType);
            }
            else
            {
                // Line delete keeps the rows and only empties them. Each row also takes the
                // operation control's comment type.
                for (int i = selectionRange.r1; i <= selectionRange.r2; i++)
                {
                    SetStatement(i, string.Empty);
                    SetType(i, commentType);
                }

                redrawBoundLine = new Tuple<int, int>(selectionRange.r1, selectionRange.r2);
            }

            // リストの描画
            if (null != redrawBoundLine)
            {
                int count = redrawBoundLine.Item2;
                if (0 <= count)
                {
                    count = redrawBoundLine.Item2 - redrawBoundLine.Item1 + 1; // JumpPosのないStepItemのブロック移動では行が追加されないため位置が下がることにより再描画できない。
                }
                // Unlike paste, delete redraws without the prohibition adjustment.
                RedrawItem(redrawBoundLine.Item1, count);
            }
        }

        /// <summary>
        /// 項目のブロックを削除。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        /// <param name="type">区分</param>
        protected virtual Tuple<int, int> DeleteBlocks(int beginRowNo, int rowCount, CommentStorageType type)
        {
            return null;
        }

        /// <summary>
        /// ステートメント注釈ライタビジタ−を生成する。
        /// </summary>
        /// <param name="writer">ステートメント注釈ライタインターフェイス</param>
        /// <returns>ステートメント注釈ライタビジタ−</returns>
        protected virtual WriteStatementNoteVisitor CreateWriteStatementNoteVisitor(StatementNoteWriter writer) { return new WriteStatementNoteVisitor(writer); }

        /// <summary>
        /// ステートメント注釈ライタインターフェイス実装対象のルート項目を返す。
        /// </summary>
        /// <returns>ステートメント注釈ライタインターフェイス実装対象のルート項目</returns>
        protected virtual Item GetRootItemForWrite() { return m_rootItem; }

        /// <summary>
        /// 項目をグリッドに表示。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        protected void ShowItem(int beginRowNo = 1, int rowCount = -1)
        {
            // Setting Rows.Count to 1 first drops every item row, so no row survives from before.
            // Then the grid gets one row per item plus the header.
            DrawItem(beginRowNo,
                     rowCount,
                     () =>
                     {
                         m_grid.Rows.Count = 1; // 行の位置が高さが下がることにより再描画できないことがあるのであえて全削除
                         m_grid.Rows.Count = (m_viewItems.Count + 1);
                     },
                     null);
        }
        /// <summary>
        /// 項目をグリッドに再描画。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        protected void RedrawItem(int beginRowNo = 1, int rowCount = -1)
        {
            // Changes Rows.Count only when it differs from the item count plus the header, so
            // existing rows keep their state.
            DrawItem(beginRowNo,
                     rowCount,
                     () =>
                     {
                         // グリッドの行数を正確にする
                         if ((m_viewItems.Count + 1) != m_grid.Rows.Count)
                         {
                             m_grid.Rows.Count = (m_viewItems.Count + 1);
                         }
                     },
                     null);
        }
        /// <summary>
        /// 禁止文字等の整形を行う。
        /// </summary>
        /// <param name="beginRowNo">再描画開始行</param>
        /// <param name="rowCount">再描画行数</param>
        protected void RedrawItemWithProhibition(int beginRowNo = 1, int rowCount = -1)
        {
            // Same row adjustment as RedrawItem, plus AdjustStatementNote as the modify function
            // for the text shown.
            DrawItem(beginRowNo,
                     rowCount,
                     () =>
                     {
                         // グリッドの行数を正確にする
                         if ((m_viewItems.Count + 1) != m_grid.Rows.Count)
                         {
                             m_grid.Rows.Count = (m_viewItems.Count + 1);
                         }
                     },
                     (item) =>
                     {
                         return AdjustStatementNote(item);
                     });
        }
        /// <summary>
        /// 項目をグリッドに描画。
        /// </summary>
        /// <param name="beginRowNo">開始行</param>
        /// <param name="rowCount">行数</param>
        /// <param name="initializeAction">描画の初期作業</param>
        /// <param name="modifyFunc">変更関数</param>
        protected void DrawItem(int beginRowNo, int rowCount, Action initializeAction, Func<Item, string> modifyFunc)
        {
            // The row count is set before drawing, so every target row exists in the grid.
            initializeAction(); // 描画の初期作業実行
            if (0 > rowCount)
            {
                // A negative rowCount means up to the last item. Starting at row 3 with seven
                // items, it draws 7 - 3 + 1 = 5 rows.
                rowCount = (m_viewItems.Count - beginRowNo + 1);
            }

            // 項目リストを表示
            DisplayStatementNoteVisitor displayStatementNoteVisitor = new DisplayStatementNoteVisitor(m_grid);
            displayStatementNoteVisitor.SetModifyFunction(modifyFunc);
            // The visitor starts at beginRowNo and is reused for every row in the loop.
            displayStatementNoteVisitor.LineNo = beginRowNo;
            for (int rowNo = beginRowNo; rowNo <= (beginRowNo + rowCount - 1); rowNo++)
            {
                // Rows past the item list stop the loop, so a count beyond the list draws only up
                // to the last item.
                if (rowNo > m_viewItems.Count)
                {
                    break;
                }

                Item item = m_viewItems[rowNo - 1];
                if (null != item)
                {
                    item.Accept(displayStatementNoteVisitor);
                    // Colors are set after the visitor has written the row.
                    AdjustBackGroundColor(rowNo);
                }
            }
            // Refreshes the navigation state. This needs OperationControl unless the selection is
            // on the header row.
            UpdateDisplayIsNavigationButton();
        }

        /// <summary>
        /// グリッドのセル移動直後のイベント
        /// </summary>
        void OnLeaveCell(object sender, System.EventArgs e)
        {
            // Any cell change makes the next search start at the first character of the row.
            m_searchIndex = 0;
        }
        /// <summary>
        /// グリッド上のキーボード操作
        /// </summary>
        void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Any key resets the search position, including the move and clipboard keys below.
            m_searchIndex = 0;

            if (IsMoveUpKeyDown(e))
            {
                // Ctrl+Up and Ctrl+Down act like the move buttons, using the move type and comment
                // type currently chosen in the operation control.
                NotifyMoveUpButtonClicked(new StatementNoteEditOperationControl.MoveButtonClickedEventArgs(OperationControl.GetMoveType(), OperationControl.GetCommentType()));
                return;
            }

            if (IsMoveDownKeyDown(e))
            {
                NotifyMoveDownButtonClicked(new StatementNoteEditOperationControl.MoveButtonClickedEventArgs(OperationControl.GetMoveType(), OperationControl.GetCommentType()));
                return;
            }

            // Shift+Delete matches both the cut test and the paste test. The cut test comes first,
            // so Shift+Delete always cuts. Delete without Shift falls through to the last test and
            // empties the selected rows.
            if (IsCutRowKeyDown(e))
            {
                CutRowData(); // 切り取り
                return;
            }

            if (IsCopyRowKeyDown(e))
            {
                CopyRowData();  // コピー
                return;
            }

            if (IsPasteRowKeyDown(e))
            {
                PasteRowData(); // 貼り付け
                return;
            }

            if (Keys.Delete == e.KeyCode)
            {
                DeleteRowData(); // 削除
                return;
            }
        }

        /// <summary>
        /// キーボード | 何キーが押されたらの分岐
        /// 上移動
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool IsMoveUpKeyDown(KeyEventArgs e)
        {
            if (e.Control && Keys.Up == e.KeyCode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// キーボード | 何キーが押されたらの分岐
        /// 下移動
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool IsMoveDownKeyDown(KeyEventArgs e)
        {
            if (e.Control && Keys.Down == e.KeyCode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// キーボード | 何キーが押されたらの分岐
        /// 切り取り
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool IsCutRowKeyDown(KeyEventArgs e)
        {
            if (e.Control && Keys.X == e.KeyCode)
            {
                return true;
            }
            if (e.Shift && Keys.Delete == e.KeyCode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// キーボード | 何キーが押されたらの分岐
        /// コピー
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool IsCopyRowKeyDown(KeyEventArgs e)
        {
            if (e.Control && Keys.C == e.KeyCode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// キーボード | 何キーが押されたらの分岐
        /// 貼り付け
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool IsPasteRowKeyDown(KeyEventArgs e)
        {
            if (e.Control && Keys.V == e.KeyCode)
            {
                return true;
            }
            if (e.Shift && Keys.Delete == e.KeyCode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// エンターキー押下イベントハンドラ
        /// </summary>
        public event EventHandler EnterKeyPressed;

        /// <summary>
        /// 押下中のキーに応じて機能切り分け処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="eventArgs">キー押下イベント発生時に渡る引数</param>
        private void OnKeyPress(object sender, KeyPressEventArgs eventArgs)
        {
            // 押下されたキーがEnterキーであるか
            if ('\r' == eventArgs.KeyChar)
            {
                // エンターキー押下イベントにセットされた各処理を呼び出す
                if (EnterKeyPressed != null)
                {
                    // The grid, not this control, is passed as the sender. Handled is set whether
                    // or not anyone is subscribed, so the grid does not process the Enter
                    // character itself.
                    EnterKeyPressed(sender, eventArgs);
                }
                // Enterキーを押下したイベントを処理済みとする
                eventArgs.Handled = true;
            }
        }
        /// <summary>
        /// 選択されたときの処理
        /// </summary>
        internal void NotifySelected()
        {
            // Only a derived override of SetButtonCondition does anything here.
            SetButtonCondition();
        }

        /// <summary>
        /// ボタン状態の設定
        /// </summary>
        internal virtual void SetButtonCondition()
        {
        }

        /// <summary>
        /// ジャンプボタンがクリックされた際の処理
        /// </summary>
        internal void NotifyJumpButtonClicked(UInt64 bodyId)
        {
            Item item = GetItem(GetCurrentGridNo());

            // ジャンプ先をポジションスコープにセット
            m_platform.RemovePosScope(bodyId);
            // The body's old position scope is removed before the derived class computes the jump
            // position.
            GridModelCommon.CircuitShiftPos shiftPos = GetCurrentItemJumpPos(bodyId);

            // ジャンプ情報はジャンプサービスと同じものを設定する。
            IJumpAction jumpAction = null;
            // The jump goes through the IJumpAction service; when none is provided, nothing
            // happens.
            new ServiceProvider().ProvideService<IJumpAction>(out jumpAction);
            if (null != jumpAction)
            {
                try
                {
                    // The jump string holds the body id, plus the block id and view position from
                    // the shift position, with a tab-separated PT=0 field appended. Any exception
                    // from building the string or from jumping is swallowed.
                    string jumpInfo = JumpInfoTransrator.ToJumpInfo(bodyId, shiftPos.BlockId, shiftPos.ViewPos);
                    jumpInfo += "\t" + "PT" + "=" + Convert.ToString(0);
                    jumpAction.Jump(jumpInfo);
                }
                catch { }
            }
        }

        /// <summary>
        /// 上移動ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifyMoveUpButtonClicked(StatementNoteEditOperationControl.MoveButtonClickedEventArgs e)
        {
            int beginRowNo = GetCurrentGridNo();
            Tuple<int, int> redrawBoundLine = null;
            if (StatementNoteEditMoveType.ByLine == e.MoveType)
            {
                // Each move first asks for confirmation. Answering No leaves both the tree and the
                // cursor unchanged.
                DialogResult moveUp = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_MoveUpCheck),
                                                      m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Warning);
                if (DialogResult.Yes != moveUp)
                {
                    return;
                }

                // beginRowNo was read before the move, so MoveUp works on the row the user was on.
                redrawBoundLine = MoveUp(beginRowNo, e.CommentType);
            }
            else if (StatementNoteEditMoveType.ByCircuit == e.MoveType)
            {
                DialogResult moveUp = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_MoveUpBlockCheck),
                                                      m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Warning);
                if (DialogResult.Yes != moveUp)
                {
                    return;
                }

                redrawBoundLine = MoveUpBlock(beginRowNo, e.CommentType);
            }

            // 行移動による新しいカレント行に再設定
            int newCurrentRowNo = beginRowNo - 1;
            // The cursor follows the moved line to the row above, except on row 1.
            if (1 <= newCurrentRowNo)
            {
                m_grid.Row = newCurrentRowNo;
            }

            // リストの描画
            if (null != redrawBoundLine)
            {
                // For a line move the count is the size of the range. For a block move Item2 is
                // -1, and everything from Item1 to the last item is redrawn.
                int count = redrawBoundLine.Item2;
                if (0 <= count)
                {
                    count = redrawBoundLine.Item2 - redrawBoundLine.Item1 + 1; // JumpPosのないStepItemのブロック移動では行が追加されないため位置が下がることにより再描画できない。
                }
                RedrawItem(redrawBoundLine.Item1, count);
            }
        }

        /// <summary>
        /// 下移動ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifyMoveDownButtonClicked(StatementNoteEditOperationControl.MoveButtonClickedEventArgs e)
        {
            int beginRowNo = GetCurrentGridNo();
            Tuple<int, int> redrawBoundLine = null;
            if (StatementNoteEditMoveType.ByLine == e.MoveType)
            {
                DialogResult moveDown = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_MoveDownCheck),
                                                        m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);
                if (DialogResult.Yes != moveDown)
                {
                    return;
                }

                redrawBoundLine = MoveDown(beginRowNo, e.CommentType);
            }
            else if (StatementNoteEditMoveType.ByCircuit == e.MoveType)
            {
                DialogResult moveDown = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_MoveDownBlockCheck),
                                                        m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning);
                if (DialogResult.Yes != moveDown)
                {
                    return;
                }

                redrawBoundLine = MoveDownBlock(beginRowNo, e.CommentType);
            }

            // 行移動による新しいカレント行に再設定
            int newCurrentRowNo = beginRowNo + 1;
            // The cursor follows the moved line down, if a grid row exists below.
            if (m_grid.Rows.Count > newCurrentRowNo)
            {
                m_grid.Row = newCurrentRowNo;
            }

            // リストの描画
            if (null != redrawBoundLine)
            {
                // Both kinds of move down return Item1 = 1. A block move gives either -1 or the
                // last row of the moved lines as Item2.
                int count = redrawBoundLine.Item2;
                if (0 <= count)
                {
                    count = redrawBoundLine.Item2 - redrawBoundLine.Item1 + 1; // JumpPosのないStepItemのブロック移動では行が追加されないため位置が下がることにより再描画できない。
                }
                RedrawItem(redrawBoundLine.Item1, count);
            }
        }

        /// <summary>
        /// コメント種別変更ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifyChangeCommentTypeButtonClicked(StatementNoteEditOperationControl.ChangeCommentTypeButtonClickedEventArgs e)
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // Every selected row gets the new type; rows outside the item list are ignored by
            // SetType. Only the selected rows are redrawn.
            for (int i = selectionRange.r1; i <= selectionRange.r2; i++)
            {
                ChangeCommentStorageType(i, e.CommentType);
            }
            RedrawItem(selectionRange.r1, (selectionRange.r2 - selectionRange.r1 + 1));
        }

        internal void NotifyNavigationCheckBoxClicked()
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // The state is computed once from the whole selection and applied to every row, so all
            // selected rows end up with the same state.
            CheckState state = GetNavigationCheckBoxState(selectionRange);
            for (int i = selectionRange.r1; i <= selectionRange.r2; i++)
            {
                ChangeNavigationCheckBox(i, state);
            }
            RedrawItem(selectionRange.r1, (selectionRange.r2 - selectionRange.r1 + 1));
        }

        /// <summary>
        /// 行挿入ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifyInsertRowButtonClicked(StatementNoteEditOperationControl.EditRowButtonClickedEventArgs e)
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // The number of rows inserted equals the number of selected rows. The redraw runs from
            // the first selected row to the end because the rows below shift down.
            InsertLines(selectionRange.r1, selectionRange.r2 - selectionRange.r1 + 1, e.CommentType);
            RedrawItem(selectionRange.r1); // 挿入行以降
            // The selection moves back to the first inserted row, in the same column.
            m_grid.Select(selectionRange.r1, m_grid.Col);
        }

        /// <summary>
        /// 行追加ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifyAddRowButtonClicked(StatementNoteEditOperationControl.EditRowButtonClickedEventArgs e)
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            // Added rows start below the first selected row, so both the redraw and the new
            // selection begin at r1 + 1.
            AddLines(selectionRange.r1, selectionRange.r2 - selectionRange.r1 + 1, e.CommentType);
            RedrawItem(selectionRange.r1 + 1); // 追加行以降
            m_grid.Select(selectionRange.r1 + 1, m_grid.Col);
        }

        /// <summary>
        /// 行削除ボタンがクリックされた際の処理
        /// </summary>
        internal void NotifyDeleteRowButtonClicked()
        {
            C1.Win.C1FlexGrid.CellRange selectionRange = GetCellRange();
            DialogResult del = DialogResult.None;
            // A single-row selection and a range get different confirmation texts.
            if (selectionRange.r1 == selectionRange.r2)
            {
                del = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_DeleteRowCheck),
                                      m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Warning);
            }
            else
            {
                del = MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_DeleteRowCheckRange),
                                      m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Warning);
            }
            if (DialogResult.Yes != del)
            {
                return;
            }

            // Redrawing from r1 to the end also shrinks Rows.Count to the new item count.
            DeleteLines(selectionRange.r1, selectionRange.r2 - selectionRange.r1 + 1);

            RedrawItem(selectionRange.r1);  // I-0067200
        }

        /// <summary>
        /// 検索（下）ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifySearchDownButtonClicked(StatementNoteEditOperationControl.SearchButtonClickedEventArgs e)
        {
            // Search text longer than the statement limit is refused with the OverStringCounts
            // message before any row is checked.
            if(IsOverStatementLength(e.SearchTarget))
            {
                StatementNoteEditDlgErrorMessageBox(StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverStringCounts);
                return;
            }

            int beginRowNo = GetCurrentGridNo();
            // m_searchIndex holds the position after the previous match, so repeated clicks step
            // through the matches in one row before moving on.
            Tuple<int, int, Item> findLine = FindDown(beginRowNo, m_searchIndex, e.SearchTarget);
            if (0 >= findLine.Item1)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteDlg_Not_Found),
                                m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            // TopRow scrolls the found row to the top, and the statement column becomes current.
            m_grid.TopRow = findLine.Item1;
            m_grid.Row = findLine.Item1;
            m_grid.Col = COL_STATEMENT;
            // The next search starts right after this match; a match at 4 for a 3-character text
            // continues from 7. It is set after Row and Col so that, if those assignments raise
            // LeaveCell, the handler that zeroes it cannot undo it.
            m_searchIndex = findLine.Item2 + e.SearchTarget.Length;
        }

        /// <summary>
        /// 検索（上）ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="e">引数</param>
        internal void NotifySearchUpButtonClicked(StatementNoteEditOperationControl.SearchButtonClickedEventArgs e)
        {
            int beginRowNo = GetCurrentGridNo();

            if(IsOverStatementLength(e.SearchTarget))
            {
                StatementNoteEditDlgErrorMessageBox(StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverStringCounts);
                return;
            }

            // Upward search uses the same forward start index within the first row, so it can find
            // a later match in the current row before going to the rows above.
            Tuple<int, int, Item> findLine = FindUp(beginRowNo, m_searchIndex, e.SearchTarget);
            if (0 >= findLine.Item1)
            {
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteDlg_Not_Found),
                                m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            m_grid.TopRow = findLine.Item1;
            m_grid.Row = findLine.Item1;
            m_grid.Col = COL_STATEMENT;
            m_searchIndex = findLine.Item2 + e.SearchTarget.Length;
        }

        /// <summary>
        /// グリッド編集画面が表示される直前に発生するイベント（入力に関する情報の変更）。
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">行・列情報</param>
        private void OnGridSetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // ステートメントコラムの場合
            if (COL_STATEMENT == e.Col)
            {
                // Only the statement column's text box gets the length limit; other columns and
                // other editor types are left alone.
                System.Windows.Forms.TextBox edit = m_grid.Editor as System.Windows.Forms.TextBox;
                if (null != edit)
                {
                    // ステートメント入力可能文字数の設定
                    edit.MaxLength = GetStatementNoteMaxLength();
                }
            }
        }

        /// <summary>
        /// グリッド編集確定（Enterキー入力など）後、編集内容を反映する前。
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">行・列情報</param>
        private void OnGridValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // ステートメントコラムの場合
            if (COL_STATEMENT == e.Col)
            {
                // When the text box was not modified, editing is ended through
                // FinishEditing(true). Otherwise Modified is reset, so the flag starts clear for
                // the next edit in the same editor.
                System.Windows.Forms.TextBox edit = m_grid.Editor as System.Windows.Forms.TextBox;
                if (null != edit)
                {
                    // 値変更判定
                    if (!edit.Modified)
                    {
                        // 値が編集されていなければ強制的に編集を終了させる
                        m_grid.FinishEditing(true);
                    }
                    else
                    {
                        // 次回入力のために値変更判定FLAGを初期化
                        edit.Modified = false;
                    }
                }
            }
        }

        /// <summary>
        /// グリッド編集開始直後に発生するイベント（初期値の設定や制御の無効化）。
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">行・列情報</param>
        private void OnGridStartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 処理が継続中で、且つTextBox（編集モード）の場合
            if ((!e.Cancel) && (m_grid.Editor is System.Windows.Forms.TextBox))
            {
                // ［END］キー押下を送ってカーソルを終端に移動させる
                System.Windows.Forms.SendKeys.Send("{END}");
            }
        }

        /// <summary>
        /// ステートメントノートをセルに入力すると
        /// イベント発生（AfterEdit）
        /// ステートメントノートの区分、ステートメントをセルの値から取得しセットする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEditStatementNote(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The committed text is read from the grid cell rather than from the editor.
            string text = m_grid[e.Row, e.Col].ToString();
            // The type from the operation control is stored before the text, and both calls mark
            // the item edited.
            SetType(e.Row, OperationControl.GetCommentType());
            SetStatement(e.Row, text);
            // Only the edited row is redrawn, with AdjustStatementNote applied, which may show
            // message boxes for that row.
            RedrawItemWithProhibition(e.Row, 1);
        }

        // グリッドの選択が変わったときのイベント発生
        void OnSelChange(object sender, EventArgs e)
        {
            // ナビゲーションボタンの状態更新
            UpdateDisplayIsNavigationButton();

            //セルの内容に合わせて行の高さをリサイズ
            m_grid.AutoSizeRows();
        }

        /// <summary>
        /// キーダウンイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">キーダウンイベント</param>
        private void OnKeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            // Alt+Enterは処理済みとする
            if (e.Alt && e.KeyCode == Keys.Return)
            {
                // EnterKeyPressイベントに対する当処理内でのハンドリング処理
                e.Handled = true;
            }

            // I-0073241
            // Shift+Enter、Ctrl+J、Ctrl+Shift+Jのときは続くキー押下を処理済みにする
            m_bEnterKeyFlag = false;
            // The flag is cleared on every key down and set only for Shift+Enter, Ctrl+J and
            // Ctrl+Shift+J. OnKeyPressEdit therefore swallows the character that follows exactly
            // those keys.
            if ((e.Shift && (e.KeyCode == Keys.Return))
                || ((e.Control && (e.KeyCode == Keys.J))
                || (e.Control && e.Shift && (e.KeyCode == Keys.J))))
            {
                m_bEnterKeyFlag = true;
            }

            // Ctrl+Aの際の選択対象を全テキストに変更
            if (e.Control && e.KeyCode == Keys.A)
            {
                // 行＋列（現在のセル）を編集
                m_grid.StartEditing();
                // 文字列全体を選択状態にしたうえで、Handled を true にする
                ((System.Windows.Forms.TextBox)m_grid.Editor).SelectAll();
                // Ctrl+A opens the editor on the current cell and selects all of its text instead
                // of letting the key through.
                e.Handled = true;
            }

            // F2押下時に、編集モードに切り替わるのを抑止する。
            if (e.KeyCode == Keys.F2) { e.Handled = true; }
        }

        /// <summary>
        /// キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">キー押下イベントの引数</param>
        /// <remarks>キーダウン時にフラグが立っていれば、キー押下イベントをHandledにする</remarks>
        private void OnKeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            // The flag applies to one key press only and is then cleared.
            if (m_bEnterKeyFlag) { e.Handled = true; } // キーイベントをHandled
            m_bEnterKeyFlag = false;
        }

        /// <remarks>グリッドがセル編集モード中にセルの高さを
        /// テキストの内容量に合わせて伸ばす
        /// ソースは http://www.grapecity.com/tools/support/powernews/column/clubc1/029/page02.htm</remarks>
        private void OnChangeEdit(object sender, EventArgs e)
        {
            // Acts only while the statement column is being edited. The row grows when the
            // measured text height exceeds its displayed height and never shrinks here;
            // AutoSizeRows in OnSelChange fits the rows again later.
            if ((0 < m_grid.RowSel) && (COL_STATEMENT == m_grid.ColSel) && (null != m_grid.Editor))
            {
                // The Graphics object is disposed as soon as the measurement is done.
                using (System.Drawing.Graphics g = m_grid.CreateGraphics())
                {
                    string editString = m_grid.Editor.Text;
                    System.Drawing.SizeF size = g.MeasureString(editString, m_grid.Font);
                    C1.Win.C1FlexGrid.Row row = m_grid.Rows[m_grid.Row];
                    if (row.HeightDisplay < size.Height)
                    {
                        row.HeightDisplay = (int)size.Height;
                    }
                }
            }
        }

        /// <summary>
        ///  ステートメント注釈に自動IMEを設定
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void AutoImeGridEvent_Enter(object obj, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 共通オプションの切り分け
            if (null == m_commonOptionAccesser)
            {
                // Runs on BeforeEdit. Does nothing until setCommonOptionAccesser has been called,
                // and nothing while AutoIME is off.
                return;
            }
            // 自動IMEがONの場合
            if (m_commonOptionAccesser.AutoIME)
            {
                // 入力言語が韓国語の場合
                if (1042 == System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.KeyboardLayoutId)
                {
                    // Layout id 1042 gets Hangul mode; every other input language gets IME On.
                    m_grid.ImeMode = System.Windows.Forms.ImeMode.Hangul;
                    return;
                }
                // 入力言語が韓国語以外の場合
                m_grid.ImeMode = System.Windows.Forms.ImeMode.On;
            }
        }

        /// <summary>
        ///  ステートメント注釈に自動IMEを設定
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void AutoImeGridEvent_Leave(object obj, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 共通オプションの切り分け
            if (null == m_commonOptionAccesser)
            {
                // Runs on AfterEdit and switches the IME off only when AutoIME is on.
                return;
            }
            // 自動IMEがONの場合
            if (m_commonOptionAccesser.AutoIME)
            {
                m_grid.ImeMode = System.Windows.Forms.ImeMode.Off;
            }
        }

        /// <summary>
        /// グリッドの表示毎にグリッドの文字列を変更する関数
        /// 文頭の<セミコロン>の削除、予約語の削除
        /// </summary>
        /// <param name="item">リストから取ってきた要素</param>
        /// <returns></returns>
        string AdjustStatementNote(Item item)
        {
            // Returns the text to display and leaves the item unchanged. Null or empty text is
            // returned at once, which DeleteTopSemicolon needs because it reads the first
            // character.
            if (string.IsNullOrEmpty(item.Statement)) { return item.Statement; }
            string statementNote = item.Statement;

            // 行頭文字がセミコロンから始まる場合はメッセージ出力
            if (item.Type == CommentStorageType.Ittai && DeleteTopSemicolon(ref statementNote))
            {
                // 行頭のセミコロンを削除して表示します。
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StatementNoteShow),
                                m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            // 予約語を削除した場合
            if (DeleteReservedWords(item, ref statementNote))
            {
                // 使用できない文字を削除して表示します。
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_ReserveWordShow),
                                m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            // One row can show two message boxes, one for each kind of adjustment, and drawing
            // several rows can show them for every row.
            return statementNote;
        }

        /// <summary>
        /// ステートメントノートの文頭のセミコロンを削除する
        /// </summary>
        /// <param name="statementNote">削除対象のステートメントノート</param>
        /// <returns>文頭のセミコロンを削除した：true</returns>
        protected bool DeleteTopSemicolon(ref string statementNote)
        {
            // Removes leading Semicolon characters one at a time until another character comes
            // first or the text is empty. Two Semicolons followed by abc give abc and true. The
            // text must not be empty on entry, since the first check reads index 0.
            bool endFlag = false;  // while文の終了条件

            bool result = false; // 戻り値
            // 文頭がセミコロンの間はループさせ文頭から除去する
            while (!endFlag)
            {
                if (statementNote[0].ToString().Equals(Semicolon))
                {
                    statementNote = statementNote.Remove(0, 1); // 文頭のセミコロンを除去
                    result = true;
                }
                else
                {
                    endFlag = true; // 終了条件を満たしたら
                }
                // This check ends the loop for an all-Semicolon text before index 0 of the emptied
                // string is read.
                if (string.IsNullOrEmpty(statementNote))
                {
                    endFlag = true; // 終了条件を満たしたら
                }
            }
            return result;
        }

        /// <summary>
        /// 取り除くべき予約語がある場合は取り除く。
        /// </summary>
        /// <param name="item">リストから取ってきた要素</param>
        /// <param name="statementNote">ステートメントノート</param>
        /// <returns>Trueなら削除メッセージ表示の対象</returns>
        protected virtual bool DeleteReservedWords(Item item, ref string statementNote) { return false; }

        /// <summary>
        /// ステートメント区分が 注釈 で、文頭が区分記号かを判定する
        /// </summary>
        protected bool IsAdjustAsterisk(Item item, string statementNote)
        {
            // 文頭記号がアスタリスクから始まっているか
            if (string.IsNullOrEmpty(statementNote)) { return false; }
            // Only Ittai-type statements count, and an empty statement returns false.
            if (statementNote[0].ToString().Equals(Typemark) && item.Type == CommentStorageType.Ittai)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ステートメント注釈のサイズ制限に引っかかる場合はtrueを返却する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool HasStatementNoteLengthError(Item item)
        {
            // Only text strictly longer than the limit counts as an error; text of exactly the
            // limit does not. Derived classes can add other errors through
            // HasStatementNoteOtherError.
            if (GetStatementNoteMaxLength() < item.Statement.Length) { return true; }

            if (HasStatementNoteOtherError(item)) { return true; }

            return false;
        }

        /// <summary>
        /// ステートメント注釈のサイズ以外で引っかかる場合はtrueを返却する
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected virtual bool HasStatementNoteOtherError(Item item) { return false; }

        /// <summary>
        /// ステートメントが編集されている場合はtrueを返却する
        /// </summary>
        /// <returns></returns>
        internal bool IsEdited()
        {
            bool returnResult = false;
            // Reads the root's edit mark, which TransferEdited sets when an item below it is
            // edited. GetRootItemForWrite is not consulted.
            if (m_rootItem.Edited)
            {
                returnResult = true;
            }

            return returnResult;
        }

        /// <summary>
        /// 呼び出し元が確定を押下した際のエラーチェック
        /// </summary>
        /// <returns></returns>
        internal virtual bool CheckStatementNoteError() { return true; }

        /// <summary>
        /// 入力したステートメントノートが、設定可能な文字数より多いかどうか判定する
        /// </summary>
        /// <param name="statementText">入力したステートメントノート</param>
        /// <returns>True：設定可能文字よりも入力したステートメントノートの文字数が大きい場合</returns>
        protected bool IsOverStatementLength(string statementText)
        {
            // With a limit of 32, text of 32 characters passes and text of 33 is refused.
            if(statementText.Length > GetStatementNoteMaxLength())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  ステートメントノートダイアログのメッセージボックスを表示する。
        /// </summary>
        /// <param name="checkResult">結果</param>
        protected void StatementNoteEditDlgErrorMessageBox(StatementNoteInDlgCheck.StatementNoteInDlgCheckResult checkResult)
        {
            // The message starts empty. A result with no entry in the table leaves it empty, and
            // the box is still shown.
            string errorMessageString = string.Empty;
            // メッセージ取得
            Dictionary<StatementNoteInDlgCheck.StatementNoteInDlgCheckResult, Action> actionAddressTable = new Dictionary<StatementNoteInDlgCheck.StatementNoteInDlgCheckResult, Action>()
            {{
              StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.StatementStringContainsReserveString, 
              (Action)(      () => 
                            {
                                // Appends each entry of m_reserveStringListInTextBox, in list
                                // order, on its own line under the message.
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StringIncludeReserveString);// 使用不可文字表示
                                foreach (string reserveString in m_reserveStringListInTextBox) 
                                { 
                                    errorMessageString = errorMessageString + Environment.NewLine + reserveString;// 使用不可文字を改行してつなぐ
                                } 
                            }
                        )
             }, 
             { 
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.MemorySecurementError, 
               (Action)(      () => 
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_MemorySecurementError); //　メモリ確保に失敗した場合
                            }
                        )
             }, 
             { 
              StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInProject, 
              (Action)(      () =>
                           {
                               // The resource text is formatted with
                               // SectionStatementMaxCountInProject, which is 800.
                               errorMessageString = string.Format(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StatementNoteMaxCount_OtherBody_LineColumn), SectionStatementMaxCountInProject); // プロジェクト一括の場合
                           }
                      )
             },             
             { 
              StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInPOU, 
                         (Action)(      () =>
                           {
                               // Formatted with SectionStatementMaxCountInPou, which is 100.
                               errorMessageString = string.Format(m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StatementNoteMaxCount_MainBody_LineColumn), SectionStatementMaxCountInPou); // POU一括の場合
                           }
                      )
             },
               { 
                StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementStringIsAllSpaceString, 
               (Action)(      () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_SpaceStringFullCharacters);  // 一括設定文字列がスペースのみの場合
                            }
                        )
             },
             { 
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementKaigyoContainsErrorCharacter, 
               (Action)(       () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.DLGA_RETURN_CHARACTER);
                            }
                        )
             },
             {

                StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SameSectionStatement, 
                (Action)(      () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_SameSectionStatment); // 一括設定時に変化がなかった場合
                            }
                        )
             },
             {
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverStringCounts, 
               (Action)(      () =>
                            {
                                // The text comes from the overridable
                                // StringCountsOverErrorMassage, so each derived class words its
                                // own length limit.
                                errorMessageString = StringCountsOverErrorMassage(); // 文字の最大数オーバー
                            }
                        )
             },
             { 
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStringCounts, 
               (Action)(      () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_OverSectionStringCounts); // 文字の最大数オーバー
                            }
                        )
             },
             {
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.StatementIttaiStartWithSemicolon, 
               (Action)(      () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StatementIttaiInlcudeAnnotation_LC); // I-0054532 文頭にセミコロンは使用できない
                            }
                        )
             },
             {
               StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementInSFC, 
               (Action)(      () =>
                            {
                                errorMessageString = m_stringTable.GetString(GXW3StringID.NoteEditWindow_Message_StatementIttaiInlcudeAnnotation_SFC); // can't set statement annotation to sfc.
                            }
                        )
             }
            };

            // The table is built anew on every call, and only the action for checkResult runs.
            if (actionAddressTable.ContainsKey(checkResult))
            {
                actionAddressTable[checkResult]();
            }
            MessageBox.Show(errorMessageString,
                            m_stringTable.GetString(GXW3StringID.NoteEditWindow_Caption_MoveCheck),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

        }
        /// <summary>
        ///  文字数超過時のエラーメッセージを返す。
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        virtual protected string StringCountsOverErrorMassage() 
        {
            return null; // それぞれの派生クラスで実装する。
        }
    }
}
