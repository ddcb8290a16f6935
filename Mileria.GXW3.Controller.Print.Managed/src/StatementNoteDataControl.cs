/*
 * Collects annotation data from ladder block grids and turns it into key/value string pairs for
 * printing; concrete subclasses supply the specifics. AddBlock passes each block, and then each of
 * its cells, through virtual filter and extract hooks, queuing the resulting Items in m_itemsWork.
 * BuildItem then runs PrepareBuildItem, DoBuildItem and DoBuildPrintItem in that order.
 * DoBuildItem turns the work list into the root and view items and empties it, and
 * DoBuildPrintItem fills m_printItems for GetPrintItemList and GetPrintItemCount. Items form a
 * composite tree of CompositeItem nodes with Parent links and StatementItem leaves, which
 * StatementNoteVisitor walks through Accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;

using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;


namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 注釈印刷情報データ管理クラス
    /// </summary>
    public abstract partial class StatementNoteDataControl
    {
        #region インナークラス

        #region Acceptor

        /// <summary>
        /// Double dispatch: each item calls visitor.Visit(this), so the overload for its own static
        /// type is chosen.
        /// </summary>
        internal interface IAcceptor
        {
            void Accept(StatementNoteVisitor visitor);

        }

        #endregion

        #region Item

        /// <summary>
        /// 注釈印刷情報の表示要素
        /// </summary>
        public abstract class Item : IAcceptor
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="blockID">注釈の生成元となるブロックのID</param>
            public Item(Id blockID)
            {
                // Parent stays null until a CompositeItem adds this item.
                BlockID = blockID;
                Parent = null;
                IsEmptyStatement = false;
            }
            public abstract void Accept(StatementNoteVisitor visitor);

            /// <summary>
            /// ブロックのID
            /// </summary>
            public Mileria.GXW3.Domain.Managed.Lang.Id BlockID { get;set; }

            /// <summary>
            /// 親要素
            /// </summary>
            public Item Parent { get;set; }

            /// <summary>
            /// 注釈本文
            /// </summary>
            public virtual string Statement 
            { 
                // The base getter returns empty and the setter discards its value. StatementItem
                // stores a real value, and CompositeItem reports its first child's value.
                get{ return string.Empty;} 
                protected set{ } 
            }

            /// <summary>
            /// 注釈本文種別
            /// </summary>
            public virtual CommentStorageType Type 
            { 
                // With no stored type, Ittai is reported; CompositeItem uses the same default when
                // it has no children.
                get{ return CommentStorageType.Ittai;} 
                protected set{ } 
            }

            /// <summary>
            /// 注釈が空文字かどうか
            /// </summary>
            public bool IsEmptyStatement { get; set; }

            /// <summary>
            /// 子要素の追加
            /// </summary>
            /// <param name="item">表示要素</param>
            public virtual void Add(Item item) { }

            /// <summary>
            /// 子要素の追加
            /// </summary>
            /// <param name="items">表示要素の一覧</param>
            /// <param name="isConnectToParent">true:親に接続する、false:何もしない</param>
            public virtual void Add(List<Item> items, bool isConnectToParent = true) { }

            /// <summary>
            /// 内部値の順序をリストにしたときの順序を取得
            /// </summary>
            /// <param name="item"></param>
            /// <returns>-1:リストに存在しない 0以上:順序</returns>
            public virtual int GetOrder(Item item) 
            {
                // Items without children never contain anything, so -1 is returned.
                return -1;
            }

            /// <summary>
            /// IEnumerator取得
            /// </summary>
            public virtual IEnumerator<Item> GetEnumerator()
            {
                // Non-composite items return null; the visitor enumerates only CompositeItem
                // instances.
                return null;
            }

            public virtual void EnumerateLeaf(List<Item> leafItems)
            {
                // The base IsLeaf is false, so among the shown classes only StatementItem adds
                // itself here.
                if(this.IsLeaf())
                {
                    leafItems.Add(this);
                }
            }

            /// <summary>
            /// 表示要素の表示用名称を取得する。
            /// </summary>
            /// <returns>表示用名称</returns>
            public virtual string GetCaption() { return string.Empty; }

            /// <summary>
            /// 注釈が存在するかどうか
            /// </summary>
            /// <returns>true:存在する false:存在しない</returns>
            public virtual bool HasStatement() { return false; }

            /// <summary>
            /// 子要素の先頭を取得する。
            /// </summary>
            /// <returns>表示要素の一覧</returns>
            public virtual Item GetHead() { return null; }

            /// <summary>
            /// 自身が末端の要素かを判定する
            /// </summary>
            /// <returns></returns>
            public virtual bool IsLeaf() { return false; }
        }

        /// <summary>
        /// 末端の表示要素
        /// </summary>
        public abstract class StatementItem : Item
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="blockID">注釈の生成元となるブロックのID</param>
            /// <param name="statement">表示文字列</param>
            /// <param name="type">注釈種別</param>
            public StatementItem(Id blockID, string statement,CommentStorageType type) : base(blockID)
            {
                // A null statement becomes an empty string, so HasStatement and Statement never
                // see null.
                if (statement == null)
                {
                    Statement = string.Empty;
                }
                else
                {
                    Statement = statement;
                }
                Type = type;
            }

            /// <summary>
            /// 表示文字列
            /// </summary>
            public override string Statement { get;protected set; }

            /// <summary>
            /// 注釈種別
            /// </summary>
            public override CommentStorageType Type { get; protected set; }

            /// <summary>
            /// 親要素の先頭要素である場合は親要素のGetCaptionを返し、それ以外の場合はString.Emptyを返す
            /// </summary>
            /// <returns></returns>
            public override string GetCaption()
            {
                // Only the first child shows its parent's caption, so a group prints its heading
                // once. Example: a StepItem with step 5 and three children gives "(5)" for the
                // first child and "" for the other two.
                if (Parent != null && object.ReferenceEquals(this, Parent.GetHead()))
                {
                    return Parent.GetCaption();
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// 注釈に空文字以外の文字列をもつかどうか
            /// </summary>
            /// <returns>true:もつ false:もたない</returns>
            public override bool HasStatement()
            {
                // Whitespace-only text counts as a statement; only null or empty does not.
                return !string.IsNullOrEmpty(this.Statement);
            }

            /// <summary>
            /// 末端状態を判定する
            /// </summary>
            /// <returns>常にtrue</returns>
            public override bool IsLeaf()
            {
                return true;
            }
        }

        /// <summary>
        /// 複合オブジェクト
        /// 子要素を持つことができる
        /// </summary>
        public class CompositeItem : Item
        {
            /// <summary>
            /// Children keep insertion order; GetHead, Statement and Type all read index 0.
            /// </summary>
            protected List<Item> m_items = new List<Item>();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="blockID">注釈の生成元となるブロックのID</param>
            public CompositeItem(Id blockID = null) : base(blockID) 
            {
            }

            /// <summary>
            /// 先頭要素の表示文字列
            /// </summary>
            public override string Statement
            {
                get
                {
                    // An empty composite reports an empty statement.
                    if (0 < m_items.Count)
                    {
                        return m_items.First().Statement;
                    }

                    return string.Empty;
                }
            }

            /// <summary>
            /// 先頭要素の注釈種別
            /// </summary>
            public override CommentStorageType Type
            {
                get
                {
                    if (0 < m_items.Count)
                    {
                        return m_items.First().Type;
                    }

                    return CommentStorageType.Ittai;
                }
            }

            /// <summary>
            /// 子要素の追加
            /// </summary>
            /// <param name="item">表示要素</param>
            public override void Add(Item item)
            {
                // Setting Parent lets the child's GetCaption find this node. An item added to two
                // composites keeps only the last one as its Parent.
                item.Parent = this;
                m_items.Add(item);
            }

            /// <summary>
            /// 子要素の追加
            /// </summary>
            /// <param name="items">表示要素の一覧</param>
            /// <param name="isConnectToParent">true:親に接続する、false:何もしない</param>
            public override void Add(List<Item> items, bool isConnectToParent = true)
            {
                // When false, the items are appended but keep their old Parent, so their captions
                // still come from that earlier parent.
                if (isConnectToParent)
                {
                    foreach (Item item in items)
                    {
                        item.Parent = this;
                    }
                }

                m_items.AddRange(items);
            }

            /// <summary>
            /// 内部値の順序をリストにしたときの順序を取得
            /// </summary>
            /// <param name="item"></param>
            /// <returns>-1:リストに存在しない 0以上:順序</returns>
            public override int GetOrder(Item item)
            {
                // IndexOf uses Equals, which is reference equality unless an item type overrides
                // it.
                return m_items.IndexOf(item);
            }

            /// <summary>
            /// IEnumerator取得
            /// </summary>
            public override IEnumerator<Item> GetEnumerator()
            {
                // This enumerates the live list, so adding children during enumeration throws
                // InvalidOperationException.
                return m_items.GetEnumerator();
            }

            /// <summary>
            /// 子要素の先頭を取得する。
            /// </summary>
            /// <returns>表示要素の一覧</returns>
            public override Item GetHead()
            {
                if (0 < m_items.Count)
                {
                    return m_items[0];
                }

                return null;
            }

            public override void EnumerateLeaf(List<Item> leafItems)
            {
                // CompositeItem is not a leaf unless a subclass says so. Normally only descendants
                // are collected, depth-first in child order.
                if (this.IsLeaf())
                {
                    leafItems.Add(this);
                }


                foreach (var item in m_items)
                {
                    item.EnumerateLeaf(leafItems);
                }

            }
            
            /// <summary>
            /// 動作内容文が存在するか
            /// </summary>
            /// <returns></returns>
            public override bool HasStatement()
            {
                // Recursive: the result is true as soon as any descendant leaf has non-empty text,
                // and false for an empty composite.
                foreach (Item item in m_items)
                {
                    if (item.HasStatement())
                    {
                        return true;
                    }
                }

                return false;
            }


            public override void Accept(StatementNoteVisitor visitor)
            {
                // Goes to the visitor's virtual Visit(CompositeItem), whose default walks the
                // children.
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ルートに位置する表示要素
        /// 一階層のみの分岐情報であることを示すために用いる
        /// 今までの分岐と同様に分岐情報をリストにした時に、
        /// 複数のRootItemが存在しない構造であることを保証するために用いる
        /// 多くの階層の分岐が必要になった場合には排除する必要のある機能のため
        /// 気をつけて用いる必要がある
        /// </summary>
        public class RootItem : CompositeItem
        {
            /// <summary>
            /// The root has no block id.
            /// </summary>
            public RootItem() : base(null) { }

            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ステップ番号が設定される情報
        /// </summary>
        public class StepItem : CompositeItem
        {
            /// <summary>
            /// Format applied to the step number in GetCaption.
            /// </summary>
            private static readonly string Step_No = "({0})";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="blockID">注釈の生成元となるブロックのID</param>
            /// <param name="stepNo">ステップ番号</param>
            public StepItem(Id blockID, int stepNo) : base(blockID)
            {
                StepNo = stepNo;
            }

            /// <summary>
            /// ステップ番号
            /// </summary>
            public int StepNo { get; set; }

            /// <summary>
            /// ステップ番号を見出しに
            /// </summary>
            /// <returns></returns>
            public override string GetCaption()
            {
                // Negative step numbers give no caption. Example: StepNo 12 gives "(12)", and -1
                // gives "".
                if (0 <= StepNo)
                {
                    return string.Format(Step_No, StepNo);
                }

                return string.Empty;
            }

            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }

        }
        #endregion



        #endregion

        #region フィールド / プロパティ

        /// <summary>
        /// 印刷アイテム
        /// </summary>
        protected List<Item> m_viewItems = new List<Item>();

        /// <summary>
        /// 作業用印刷アイテム
        /// </summary>
        protected List<Item> m_itemsWork = new List<Item>();


        protected IStepInfoController m_stepInfo;
        
        protected ulong m_pouId;
        /// <summary>
        /// InitializeRootItem replaces this root, discarding any earlier tree.
        /// </summary>
        protected RootItem m_rootItem;
        protected int m_searchIndex;
        protected int m_maxHeightInGrid;
        /// <summary>
        /// Used together with m_sourcePositionPouId by ClearsourcePositionInfoCache; while it is
        /// null, clearing does nothing.
        /// </summary>
        protected ISourcePositionInfoController m_sourcePositionInfo;
        protected ulong m_sourcePositionPouId;
        protected bool m_bIsM2GProject;

        /// <summary>
        /// 印字用文字列
        /// </summary>
        protected List<KeyValuePair<string, string>> m_printItems = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// 潜在注釈で設定された注釈のラベルの予備保存
        /// </summary>
        protected List<string> m_reserveStringListInTextBox = new List<string>();


        /// <summary>
        /// Root name passed to FindRoot when checking the project series.
        /// </summary>
        internal const string Project = "Project";

        #endregion

        #region メソッド(抽象)
        /// <summary>
        /// ルートの表示要素を生成する
        /// </summary>
        protected abstract void BuildRootItem();
        /// <summary>
        /// 印刷アイテムを生成する。
        /// </summary>
        protected abstract void BuildViewItems();
        /// <summary>
        /// 空の表示要素を生成する
        /// </summary>
        /// <param name="type">注釈種別</param>
        /// <returns>表示要素</returns>
        protected abstract Item CreateEmptyItem(CommentStorageType type = default(CommentStorageType));
        /// <summary>
        /// 印刷用デバイスコメント情報を生成する
        /// </summary>
        protected abstract void DoBuildPrintItem();
        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public StatementNoteDataControl()
        {
        }

        /// <summary>
        /// プロジェクトがM2G世代か判定する
        /// </summary>
        /// <returns>true:M2G世代である、false:そうでない</returns>
        protected bool IsM2GProject()
        {
            // Stays false when there is no project root, no project elements, or the series is not
            // M2G.
            bool isM2GProject = false;
            using(Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = ep.FindRoot(Project);
                if(root != null)
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] elementsProject = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if(elementsProject != null)
                    {
                        // Only the first project element found is checked.
                        IProject project = (IProject)elementsProject[0];
                        if(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == project.PCSeries)
                        {
                            isM2GProject = true;
                        }
                    }
                }
            }

            return isM2GProject;
        }

        /// <summary>
        /// sourcePositionInfoのキャッシュをクリアする。
        /// </summary>
        public void ClearsourcePositionInfoCache()
        {
            if (m_sourcePositionInfo != null)
            {
                m_sourcePositionInfo.ClearAllCache(m_sourcePositionPouId);
            }
        }

        /// <summary>
        /// PouIDからBodyIDを取得する
        /// </summary>
        /// <param name="pouID"></param>
        /// <returns></returns>
        protected ulong GetBodyIdForPouId(ulong pouID)
        {
	        // Returns 0 when the POU is not found or its first Body child is not an IBody.
	        ulong nBodyId = 0;
            using(Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement element = ep.FindElement(pouID);
                if (element != null)
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement elementBody = element.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);
                    if (elementBody is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody)
                    {
                        nBodyId = (elementBody as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody).Id;
                    }
                }               
                
            }

	        return nBodyId;
        }

        /// <summary>
        /// ルートの表示要素を初期化する
        /// </summary>
        /// <remarks>
        /// RootItemを取得する際に削除したデータを生成するのは無駄なので
        /// RootItemを参照する前に初期化するように設計する変更を行った。
        /// （致命的ではなかったが）データ取得の流れの見通しが悪くなっていたため。
        /// </remarks>
        protected virtual void InitializeRootItem()
        {
            // Each call starts an empty tree, so items from earlier builds do not carry over.
            m_rootItem = new RootItem();
        }

        /// <summary>
        /// ブロックから情報を抽出して追加する
        /// </summary>
        /// <param name="blockGrid">LD、FB、STのブロックグリッド情報</param>
        public void AddBlock(LadderBlockGrid blockGrid)
        {
            // Rejected blocks add nothing at all. Accepted blocks first add the block-level item,
            // then the cell items unless IsTargetBlockByCells rejects them.
            if(!IsTargetBlock(blockGrid))
            {
                return;
            }

            Item newItem = ExtractFrom(blockGrid);
            if(newItem != null)
            {
                // Block-level items are queued before that block's cell items, which keeps
                // work-list order block by block.
                m_itemsWork.Add(newItem);
            }

            // The cell scan can be skipped on its own; the block-level item above has already been
            // queued.
            if(! IsTargetBlockByCells(blockGrid))
            {
                return;
            }


            //行と列のセルを探索して都合の良いセルから情報を抽出して底追加する
            for (int i = 0; i < blockGrid.Dimension.RowSize; i++)
            {
                for (int j = 0; j < blockGrid.Dimension.ColSize; j++)
                {
                    // The column index j is passed first and the row index i second. Cells are
                    // scanned row by row, left to right: for 2 rows of 3 columns the order is
                    // (0,0), (1,0), (2,0), (0,1), (1,1), (2,1) as (column, row).
                    GridPos targetPos = new GridPos(j, i);

                    LadderCellBase targetCell = blockGrid.GetCell(targetPos, false);

                    List<Item> newItems = ExtractFrom(targetCell, blockGrid, targetPos);
                    if (newItems != null)
                    {
                        foreach (Item item in newItems)
                        {
                            m_itemsWork.Add(item);
                        }
                    }
                }
            }//for
        }

        /// <summary>
        /// 印刷情報を生成する
        /// </summary>
        public void BuildItem()
        {
            // The order matters: DoBuildItem consumes and clears m_itemsWork, and DoBuildPrintItem
            // then produces m_printItems. Calling BuildItem again without new AddBlock calls
            // starts from an empty work list.
            PrepareBuildItem();

            DoBuildItem();

            DoBuildPrintItem();
        }

        /// <summary>
        /// 引数のブロックに注釈が紐付く条件を満たすかどうか
        /// </summary>
        /// <param name="blockGrid">LD、FB、STのブロックグリッド情報</param>
        /// <returns>true:条件を満たす false:条件を満たさない</returns>
        protected virtual bool IsTargetBlock(LadderBlockGrid blockGrid)
        {
           // By default every block is accepted.
           return true;
        } 

        /// <summary>
        /// 引数のブロックから注釈情報を抽出する
        /// </summary>
        /// <param name="blockGrid">LD、FB、STのブロックグリッド情報</param>
        /// <returns>注釈の表示要素</returns>
        protected virtual Item ExtractFrom(LadderBlockGrid blockGrid)
        {
            // By default no block-level item is produced, so AddBlock queues nothing for the block
            // itself.
            return null;
        }

        /// <summary>
        /// ブロック内のセルを使って引数のブロックに注釈が紐付く条件を満たすかどうか
        /// </summary>
        /// <param name="blockGrid">LD、FB、STのブロックグリッド情報</param>
        /// <returns>true:条件を満たす false:条件を満たさない</returns>
        protected virtual bool IsTargetBlockByCells(LadderBlockGrid blockGrid)
        {
            // By default every block's cells are scanned.
            return true;
        }
        /// <summary>
        /// 引数のブロックのセルから注釈表示情報を作成する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <param name="parentBlock">ブロック</param>
        /// <param name="cellPos">ブロック内の位置</param>
        /// <returns>注釈の表示要素</returns>
        protected virtual List<Item> ExtractFrom(LadderCellBase cell, LadderBlockGrid parentBlock, GridPos cellPos)
        {
            // Returning null or an empty list queues nothing for this cell.
            return null;
        }


        /// <summary>
        ///印字用文字列生成前処理
        /// </summary>
        protected virtual void PrepareBuildItem()
        { }

        /// <summary>
        /// 印刷アイテム（作業用）を元に、印刷アイテムを作る処理
        /// </summary>
        protected void DoBuildItem()
        {
            // The root is built before the view items, which are produced from it and from the
            // work list.
            BuildRootItem();

            BuildViewItems();

            // The work list is emptied so the next batch of AddBlock calls starts fresh;
            // m_viewItems is not cleared here.
            m_itemsWork.Clear();
        }
        /// <summary>
        /// 印刷用デバイスコメントリスト取得
        /// </summary>
        /// <returns>印刷用デバイスコメントリスト</returns>
        public List<KeyValuePair<string, string>> GetPrintItemList()
        {
            // The internal list is returned, not a copy, so the caller sees later changes.
            return m_printItems;
        }

        /// <summary>
        /// 印刷用デバイスコメント数取得
        /// </summary>
        /// <returns>印刷用デバイスコメント数</returns>
        public int GetPrintItemCount()
        {
            return m_printItems.Count;
        }
    }
}
