/*
 * Builds the tree that the editor control edits. Abstract Item gives every node a parent link,
 * edit and empty marks, and child operations that do nothing. StatementItem is a leaf holding one
 * statement and its comment type; CompositeItem keeps an ordered child list and shows its first
 * child's statement and type; StepItem adds a step number and jump id; RootItem sits on top with a
 * write enumerator and progress counter. Composite Add, Insert and Remove keep Parent links in
 * step with the lists, and edits spread upward through TransferEdited. StringCoordinator gives the
 * index tests used when splitting pasted text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    partial class StatementNoteEditControl
    {
        /// <summary>
        /// ステートメントノート項目。
        /// </summary>
        public abstract class Item : IAcceptor
        {
            /// <summary>ステートメント注釈ビジタに受け入れる。</summary>
            /// <param name="visitor">ステートメント注釈ビジタ</param>
            /// <remarks>ビジタパターン</remarks>
            public abstract void Accept(StatementNoteVisitor visitor);

            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="blockID">ブロックＩＤ</param>
            public Item(Id blockID)
            {
                // A new item has no parent until a composite adds it. It starts unedited,
                // uncommitted, without a jump position and not flagged as an empty line.
                this.BlockID = blockID;
                this.Parent = null;
                this.Edited = false;
                this.Committed = false;
                this.HasJumpPos = false;
                this.IsEmptyStatement = false;
            }

            /// <summary>ブロックID</summary>
            public Id BlockID { get; set; }

            /// <summary>親</summary>
            public Item Parent { get; set; }

            /// <summary>ステートメント</summary>
            public virtual string Statement
            {
                get
                {
                    // The base keeps no text: reads give an empty string and the protected setter
                    // discards the value. CompositeItem overrides only the getter, so
                    // EditStatement on a composite marks it edited but stores nothing.
                    return string.Empty;
                }
                protected set
                {
                }
            }

            /// <summary>区分</summary>
            public virtual CommentStorageType Type
            {
                get
                {
                    // The base type is CommentStorageType.None, and, as with Statement, setting it
                    // here has no effect.
                    return CommentStorageType.None;
                }
                protected set
                {
                }
            }

            /// <summary>編集印</summary>
            public bool Edited { get; protected set; }

            /// <summary>確定印</summary>
            public bool Committed { get; set; }

            /// <summary>ジャンプ先のある印</summary>
            public virtual bool HasJumpPos { get; set; }

            /// <summary>空行の印</summary>
            public bool IsEmptyStatement { get; set; }

            /// <summary>項目の要素でforeach。</summary>
            /// <param name="action">要素に対する作業</param>
            public virtual void ForEach(Action<Item> action)
            {
            }
            /// <summary>項目の要素でForEachIf。</summary>
            /// <returns>条件が合致した要素</returns>
            /// <param name="match">要素に対する真偽を判定する関数</param>
            public virtual Item ForEachIf(Predicate<Item> match)
            {
                // Items without children do nothing in the child operations of this class, and
                // their lookups return null, -1 or 0.
                return null;
            }

            /// <summary>要素を追加。</summary>
            /// <param name="item">要素</param>
            public virtual void Add(Item item)
            {
            }
            /// <summary>要素を除去。</summary>
            /// <param name="item">要素</param>
            public virtual void Remove(Item item)
            {
            }
            /// <summary>要素を除去。</summary>
            /// <param name="index">インデックス</param>
            /// <param name="count">要素数</param>
            public virtual void Remove(int index, int count)
            {
            }

            /// <summary>要素を先頭に追加。</summary>
            /// <param name="item">要素</param>
            public virtual void AddHead(Item item)
            {
            }

            /// <summary>要素を追加。</summary>
            /// <param name="items">要素のリスト</param>
            /// <param name="isConnectToParent">項目の親を自身にするフラグ、通常の移動以外ではfalse</param>
            public virtual void Add(List<Item> items, bool isConnectToParent = true)
            {
            }

            /// <summary>要素を挿入。</summary>
            /// <param name="item">要素</param>
            /// <param name="index">インデックス</param>
            public virtual void Insert(Item item, int index)
            {
            }

            /// <summary>項目の順番を取得。</summary>
            /// <param name="item">項目</param>
            /// <returns>項目の順番</returns>
            /// <remarks>範囲外の場合は -1</remarks>
            public virtual int GetOrder(Item item)
            {
                return -1;
            }

            /// <summary>項目の要素でforeach。</summary>
            /// <returns>項目の要素</returns>
            public virtual IEnumerator<Item> GetEnumerator()
            {
                return null;
            }

            /// <summary>要素を取得。</summary>
            /// <param name="index">インデックス</param>
            /// <returns>要素</returns>
            public virtual Item GetChild(int index)
            {
                return null;
            }

            /// <summary>要素をクリア。</summary>
            /// <param name="breakOff">親子関係を切り出すフラグ</param>
            public virtual void RemoveAll(bool breakOff = true)
            {
            }

            /// <summary>項目の移動。</summary>
            /// <param name="toItem">移動先の項目</param>
            public virtual void MoveTo(Item toItem)
            {
            }

            /// <summary>末端要素の列挙。</summary>
            /// <param name="leafItems">末端要素のリスト</param>
            public virtual void EnumerateLeaf(List<Item> leafItems)
            {
                // A leaf adds itself; in the base, a non-leaf adds nothing.
                if (IsLeaf())
                {
                    leafItems.Add(this);
                }
            }

            /// <summary>ブロック名を取得。</summary>
            /// <returns>出力名</returns>
            public virtual string GetCaption()
            {
                return string.Empty;
            }
            /// <summary>ステートメントを持つか。</summary>
            /// <returns>ステートメントを持つ場合はtrue</returns>
            public virtual bool HasStatement()
            {
                return false;
            }

            /// <summary>先頭の要素を取得。</summary>
            /// <returns>先頭の要素</returns>
            public virtual Item GetHead()
            {
                return null;
            }
            /// <summary>終端の要素を取得。</summary>
            /// <returns>終端の要素</returns>
            public virtual Item GetTail()
            {
                return null;
            }
            /// <summary>葉であるかを判定。</summary>
            /// <returns>葉である場合はtrue</returns>
            public virtual bool IsLeaf()
            {
                return false;
            }

            /// <summary>ジャンプポジションを取得。</summary>
            /// <returns>ジャンプポジション</returns>
            public virtual JumpPos GetJumpPos()
            {
                return null;
            }

            /// <summary>子要素数を取得。</summary>
            /// <returns>子要素数</returns>
            public virtual int GetChildNumber()
            {
                return 0;
            }

            /// <summary>親のただ一人の子であるかを判定。</summary>
            /// <returns>親のただ一人の子である場合はtrue</returns>
            public virtual bool IsOnlyChild()
            {
                // True only when the item has a parent and that parent has exactly one child.
                return (null != Parent) && ((1) == Parent.GetChildNumber());
            }

            /// <summary>編集されたことを連絡。</summary>
            public void TransferEdited()
            {
                // Marks the item, then its parent, and so on up to the root, but returns at once
                // at any item already marked. Ancestors of an item that is already marked are not
                // visited again, so the root's mark depends on each earlier mark having spread up
                // when it was made.
                if (!Edited)
                {
                    Edited = true;
                    if (null != Parent)
                    {
                        Parent.TransferEdited();
                    }
                }
            }

            /// <summary>ステートメントを編集。</summary>
            /// <param name="editedText">編集テキスト</param>
            public virtual void EditStatement(string editedText)
            {
                // The text is stored through the virtual setter, so only types that keep a
                // statement change. Any edit, even to an empty string, clears IsEmptyStatement,
                // and the row is then drawn as a row without a statement.
                Statement = editedText;

                if (IsEmptyStatement)
                {
                    IsEmptyStatement = false;
                }

                TransferEdited();
            }

            /// <summary>区分を編集。</summary>
            /// <param name="editedType">編集区分</param>
            public virtual void EditType(CommentStorageType editedType)
            {
                // Same pattern: the type is stored through the virtual setter, and the edit mark
                // spreads upward.
                Type = editedType;
                TransferEdited();
            }
        }

        /// <summary>
        /// ステートメント項目。
        /// </summary>
        public abstract class StatementItem : Item
        {
            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="blockID">ブロックＩＤ</param>
            /// <param name="statement">ステートメント</param>
            /// <param name="type">区分</param>
            public StatementItem(Id blockID, string statement, CommentStorageType type) : base(blockID)
            {
                // A null statement is stored as an empty string, so Statement is not null after
                // construction and the Length checks in search, coloring and the length tests can
                // read it.
                if (null == statement)
                {
                    Statement = string.Empty;
                }
                else
                {
                    Statement = statement;
                }

                Type = type;
            }

            /// <summary>ステートメント</summary>
            public override string Statement { get; protected set; }

            /// <summary>区分</summary>
            public override CommentStorageType Type { get; protected set; }

            /// <summary>ブロック名を取得。</summary>
            /// <returns>出力名</returns>
            public override string GetCaption()
            {
                // Only the first line of a block shows the block's caption; later lines show
                // nothing. A StepItem with three lines shows its step caption on the first row and
                // empty captions on the other two.
                if (null != Parent && this == Parent.GetHead())
                {
                    return Parent.GetCaption();
                }
                return string.Empty;
            }
            /// <summary>ステートメントを持つか。</summary>
            /// <returns>ステートメントを持つ場合はtrue</returns>
            public override bool HasStatement()
            {
                // An empty statement counts as no statement.
                return !string.IsNullOrEmpty(Statement);
            }
            /// <summary>葉であるかを判定。</summary>
            /// <returns>葉である場合はtrue</returns>
            public override bool IsLeaf()
            {
                // Leaves are what EnumerateLeaf collects.
                return true;
            }
        }

        /// <summary>
        /// 複合項目。
        /// </summary>
        public class CompositeItem : Item
        {
            /// <summary>項目の要素</summary>
            protected List<Item> m_items = new List<Item>();

            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="blockID">ブロックＩＤ</param>
            public CompositeItem(Id blockID = null) : base(blockID)
            {
            }

            /// <summary>ステートメント</summary>
            public override string Statement
            {
                get
                {
                    // A composite shows its first child's statement and type, or empty text and
                    // None when it has no children.
                    if (0 < m_items.Count)
                    {
                        return m_items.First().Statement;
                    }
                    return string.Empty;
                }
            }

            /// <summary>区分</summary>
            public override CommentStorageType Type
            {
                get
                {
                    if (0 < m_items.Count)
                    {
                        return m_items.First().Type;
                    }
                    return CommentStorageType.None;
                }
            }

            /// <summary>項目の要素でforeach。</summary>
            /// <param name="action">要素に対する作業</param>
            public override void ForEach(Action<Item> action)
            {
                // The action sees only the direct children, not deeper items.
                m_items.ForEach(action);
            }
            /// <summary>項目の要素でForEachIf。</summary>
            /// <returns>条件が合致した要素</returns>
            /// <param name="match">要素に対する真偽を判定する関数</param>
            public override Item ForEachIf(Predicate<Item> match)
            {
                // List.Find returns the first direct child that matches, or null.
                return m_items.Find(match);
            }

            /// <summary>要素を追加。</summary>
            /// <param name="item">要素</param>
            public override void Add(Item item)
            {
                // Only the new Parent is set. The item is not taken out of any list it is already
                // in, so a caller moving it must first remove it from its old parent, as Transfer
                // does.
                item.Parent = this;
                m_items.Add(item);
            }
            /// <summary>要素を追加。</summary>
            /// <param name="items">要素のリスト</param>
            /// <param name="isConnectToParent">項目の親を自身にするフラグ、通常の移動以外ではfalse</param>
            public override void Add(List<Item> items, bool isConnectToParent = true)
            {
                // With isConnectToParent false the items join this list but keep their current
                // Parent, so later calls through Parent act on that other item.
                if (isConnectToParent)
                {
                    foreach (Item item in items)
                    {
                        item.Parent = this;
                    }
                }
                m_items.AddRange(items);
            }
            /// <summary>要素を除去。</summary>
            /// <param name="item">要素</param>
            public override void Remove(Item item)
            {
                item.Parent = null;
                m_items.Remove(item);
            }
            /// <summary>要素を除去。</summary>
            /// <param name="index">インデックス</param>
            /// <param name="count">要素数</param>
            public override void Remove(int index, int count)
            {
                // An index outside the list does nothing, and a count running past the end is
                // clipped: with five items, Remove(3, 10) removes indices 3 and 4.
                if (0 > index || m_items.Count <= index)
                {
                    return; // インデックスが範囲外
                }
                if (m_items.Count < index + count)
                {
                    count = m_items.Count - index; // 範囲クリッピング
                }

                // Parent links are cleared before the range is removed from the list.
                for (int i = index; i < index + count; i++)
                {
                    m_items[i].Parent = null;
                }
                m_items.RemoveRange(index, count);
            }

            /// <summary>要素を先頭に追加。</summary>
            /// <param name="item">要素</param>
            public override void AddHead(Item item)
            {
                item.Parent = this;
                // Inserting at index 0 shifts every existing child one place toward the end.
                m_items.Insert(0, item);
            }

            /// <summary>要素を挿入。</summary>
            /// <param name="item">要素</param>
            /// <param name="index">インデックス</param>
            public override void Insert(Item item, int index)
            {
                item.Parent = this;
                m_items.Insert(index, item);
            }

            /// <summary>項目の順番を取得。</summary>
            /// <param name="item">項目</param>
            /// <returns>項目の順番</returns>
            /// <remarks>範囲外の場合は -1</remarks>
            public override int GetOrder(Item item) { return m_items.IndexOf(item); }

            /// <summary>要素を取得。</summary>
            /// <param name="index">インデックス</param>
            /// <returns>要素</returns>
            public override Item GetChild(int index)
            {
                // Out-of-range indexes, negative ones included, give null instead of throwing.
                if (0 <= index && m_items.Count > index)
                {
                    return m_items[index];
                }
                return null;
            }

            /// <summary>項目の要素でforeach。</summary>
            /// <returns>項目の要素</returns>
            public override IEnumerator<Item> GetEnumerator() { return m_items.GetEnumerator(); }
            /// <summary>子要素数を取得。</summary>
            /// <returns>子要素数</returns>
            public override int GetChildNumber() { return m_items.Count; }

            /// <summary>要素をクリア。</summary>
            /// <param name="breakOff">親子関係を切り出すフラグ</param>
            public override void RemoveAll(bool breakOff = true)
            {
                // breakOff true also clears each child's Parent. false keeps the links, which
                // TransferChildren needs after MoveTo has pointed them at the new parent.
                if (breakOff)
                {
                    foreach (Item item in m_items)
                    {
                        item.Parent = null;
                    }
                }
                m_items.Clear();
            }

            /// <summary>項目の移動。</summary>
            /// <param name="toItem">移動先の項目</param>
            public override void MoveTo(Item toItem)
            {
                // 要素を移動して編集マーカーを立てる。
                toItem.Add(m_items, true);
                // The children are appended to toItem and re-parented, but they also stay in this
                // list until the caller empties it. Each is then marked edited, and because its
                // Parent is now toItem, the mark spreads through toItem to the root.
                foreach (Item item in m_items)
                {
                    item.TransferEdited();
                }
            }

            /// <summary>先頭の要素を取得。</summary>
            /// <returns>先頭の要素</returns>
            public override Item GetHead()
            {
                // Head and tail are the first and last direct children, or null for an empty
                // composite.
                if (0 < m_items.Count)
                {
                    return m_items[0];
                }
                return null;
            }
            /// <summary>終端の要素を取得。</summary>
            /// <returns>終端の要素</returns>
            public override Item GetTail()
            {
                if (0 < m_items.Count)
                {
                    return m_items.Last();
                }
                return null;
            }

            /// <summary>末端要素の列挙。</summary>
            /// <param name="leafItems">末端要素のリスト</param>
            public override void EnumerateLeaf(List<Item> leafItems)
            {
                // Walks depth-first in child order. A composite is not a leaf, so only leaf
                // descendants are collected.
                if (IsLeaf())
                {
                    leafItems.Add(this);
                }
                foreach (Item item in m_items)
                {
                    item.EnumerateLeaf(leafItems);
                }
            }

            /// <summary>ステートメントを持つか。</summary>
            /// <returns>ステートメントを持つ場合はtrue</returns>
            public override bool HasStatement()
            {
                // True as soon as any descendant leaf has non-empty text.
                foreach (Item item in m_items)
                {
                    if (item.HasStatement())
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>ステートメント注釈ビジタに受け入れる。</summary>
            /// <param name="visitor">ステートメント注釈ビジタ</param>
            /// <remarks>ビジタパターン</remarks>
            public override void Accept(StatementNoteVisitor visitor)
            {
                // Visit receives this as a CompositeItem. RootItem and StepItem override Accept so
                // that Visit is called with their own types.
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ルート項目。
        /// </summary>
        public class RootItem : CompositeItem, IWriteEnumerator
        {
            /// <summary>
            /// コンストラクタ。
            /// </summary>
            public RootItem() : base(null)
            {
            }

            /// <summary>ステートメント注釈ビジタに受け入れる。</summary>
            /// <param name="visitor">ステートメント注釈ビジタ</param>
            /// <remarks>ビジタパターン</remarks>
            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }

            /// <summary>書込みイテレータを取得する。</summary>
            /// <param name="isReset">リセットが必要かの印</param>
            /// <returns>書込み項目の列挙子</returns>
            public IEnumerator<Item> GetWriteEnumerator(bool isReset)
            {
                // A reset call creates a new enumerator over the root's children and keeps it.
                // Later calls without reset return the same enumerator, so each write pass
                // continues where the last one stopped. Before the first reset it is null. A List
                // enumerator throws on MoveNext once the child list has changed, so a reset is
                // needed after the tree changes.
                if (isReset)
                {
                    m_writeEnumerator = GetEnumerator();
                }
                return m_writeEnumerator;
            }
            //書込み項目の列挙子
            private IEnumerator<Item> m_writeEnumerator;

            /// <summary>進捗状況を取得。</summary>
            /// <returns>進捗状況</returns>
            public Tuple<int, int> GetProgress()
            {
                // The total is the number of blocks only while the root is marked edited;
                // otherwise it is 0. The committed count is capped at the total: with five blocks,
                // an edited root and seven committed, the result is (5, 5). An unedited root gives
                // (0, 0) whatever was committed.
                int totalCount = 0; // ゼロ割り回避
                if (Edited)
                {
                    totalCount = (GetChildNumber());
                }

                int progressCount = m_committedNumber;
                if (progressCount > totalCount)
                {
                    progressCount = totalCount; // プログレスバーを超えて増えないように丸める
                }

                return new Tuple<int, int>(progressCount, totalCount);
            }
            /// <summary>進捗を増やす。</summary>
            /// <param name="count">増加数</param>
            public void IncreaseProgress(int count) 
            { 
                // Adds without any limit; the cap is applied in GetProgress.
                m_committedNumber += count; 
            }
            //確定済みの数
            private int m_committedNumber;
        }

        /// <summary>
        /// ステップ項目。
        /// </summary>
        public class StepItem : CompositeItem
        {
            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="blockID">ブロックＩＤ</param>
            /// <param name="stepNo">ステップ番号</param>
            public StepItem(Id blockID, int stepNo) : base(blockID)
            {
                StepNo = stepNo;
            }

            /// <summary>ステップ番号</summary>
            public int StepNo { get; set; }

            /// <summary>ジャンプＩＤ</summary>
            public Id JumpID 
            {
                // The getter is protected, so code outside the item hierarchy can set the jump id
                // but reads it only through GetJumpPos.
                protected get
                {
                    return m_jumpId;
                }
                set 
                { 
                    m_jumpId = value; 
                }
            }
            //ジャンプＩＤ
            protected Id m_jumpId;

            /// <summary>ブロック名を取得。</summary>
            /// <returns>出力名</returns>
            public override string GetCaption()
            {
                // A negative step number gives an empty caption; 0 and above are formatted with
                // the Step_No resource string.
                if (0 <= StepNo)
                {
                    return string.Format(Step_No, StepNo);
                }
                return string.Empty;
            }

            /// <summary>ジャンプポジションを取得。</summary>
            /// <returns>ジャンプポジション</returns>
            public override JumpPos GetJumpPos()
            {
                // A new JumpPos is made on every call, with the jump id and no grid position.
                return new JumpPos(JumpID, null);
            }

            /// <summary>ステートメント注釈ビジタに受け入れる。</summary>
            /// <param name="visitor">ステートメント注釈ビジタ</param>
            /// <remarks>ビジタパターン</remarks>
            public override void Accept(StatementNoteVisitor visitor)
            {
                visitor.Visit(this);
            }
        }

        /// <summary>
        /// ジャンプポジション。
        /// </summary>
        internal class JumpPos
        {
            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="blockId">ブロックＩＤ</param>
            /// <param name="pos">ポジション</param>
            internal JumpPos(Id blockId, GridPos pos)
            {
                // Holds a block id and an optional grid position; StepItem passes null for the
                // position.
                BlockID = blockId;
                ModelPos = pos;
            }

            /// <summary>ブロックＩＤ</summary>
            public Id BlockID { get; set; }

            /// <summary>ポジション</summary>
            public GridPos ModelPos { get; set; }
        }

        /// <summary>
        /// 文字列の座標関係。
        /// </summary>
        internal class StringCoordinator
        {
            /// <summary>マルチライン範囲内のLfであるか。</summary>
            /// <param name="source">ソース</param>
            /// <param name="index">インデックス</param>
            /// <param name="start">先頭位置</param>
            /// <returns>マルチライン範囲内のLfならtrue</returns>
            internal static bool IsLfOfMultiline(string source, int index, int start)
            {
                // index で Lf を検出し、その前が Cr でない場合、
                // 直前の Tab の次（Tabがなければ先頭位置）が " ならマルチラインの範囲内とする
                if (0 < index && '\n' == source[index] && '\r' != source[index - 1])
                {
                    // Looks back from the character before the LF, over index - start characters,
                    // for the last tab. The field then starts after that tab, or at start when
                    // there is none. An LF at index 0 or right after a CR is never treated as
                    // inside a multi-line field.
                    int tab = source.LastIndexOf("\t", index - 1, index - start);
                    if (0 <= tab)
                    {
                        tab++;  // Tabの次がマルチラインなら
                    }
                    else
                    {
                        tab = start; // Tabなしの時は先頭位置をセットしておく。
                    }
                    // The LF counts as inside a quoted field when that field's first character is
                    // a double quote.
                    if ('"' == source[tab])
                    {
                        return true; // マルチラインの範囲内と判定
                    }
                }

                return false;
            }

            /// <summary>Cr Lf の Cr であるか。</summary>
            /// <param name="source">ソース</param>
            /// <param name="index">インデックス</param>
            /// <returns>Cr Lf の Cr ならtrue</returns>
            internal static bool IsCrOfCrLf(string source, int index)
            {
                // True only when both the CR and the LF after it lie inside the string; SplitRows
                // then skips one extra character.
                if ((source.Length > (index + 1)) && ('\r' == source[index] && '\n' == source[index + 1]))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 受け入れのインターフェイス。
        /// </summary>
        internal interface IAcceptor
        {
            /// <summary>ステートメント注釈ビジタに受け入れる。</summary>
            /// <param name="visitor">ステートメント注釈ビジタ</param>
            /// <remarks>ビジタパターン</remarks>
            void Accept(StatementNoteVisitor visitor);
        }

        /// <summary>
        /// 書込み項目の列挙のインターフェイス。
        /// </summary>
        internal interface IWriteEnumerator
        {
            /// <summary>書込み項目の列挙。</summary>
            /// <param name="isReset">初期化のフラグ</param>
            /// <returns>書込み項目の列挙子</returns>
            IEnumerator<Item> GetWriteEnumerator(bool isReset);
            /// <summary>書込み進捗状況の取得。</summary>
            /// <returns>書込み進捗状況</returns>
            Tuple<int, int> GetProgress();
            /// <summary>書込み進捗状況の増加。</summary>
            /// <param name="count">増加数</param>
            void IncreaseProgress(int count);
        }
    }
}
