/*
 * Holds the BaseSlot ports of one node on top of CollectionEx, with the owning node kept in Owner
 * and exposed as Container. Typed Add, Insert, Remove, IndexOf, Contains and CopyTo pass through
 * to the base value methods or to Members, and both OnValidate overloads reject anything that is
 * not a BaseSlot. After each insert or remove change, OnChangesComplete renumbers every slot's ID
 * to its position and points its Container at the owner, which is what FindSlotByID relies on. The
 * RaiseChangesCompleteEvent override has an empty body, and enumeration goes through
 * SlotEnumerator, which throws if the count changes mid-loop.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// ポート配列クラス
    /// </summary>
    [Serializable]
    public class BaseSlotCollection : CollectionEx
    {
        #region コンストラクタ

        /// <summary>
        /// 既定コンストラクタ
        /// </summary>
        public BaseSlotCollection() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナー</param>
        public BaseSlotCollection(Node owner)
        {
            // The owner is set after the base default constructor runs; slots inserted later
            // receive it through OnChangesComplete.
            Owner = owner;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">複製元</param>
        public BaseSlotCollection(BaseSlotCollection src)
            : base(src) { }
        /// <summary>
        /// 復元コンストラクタ
        /// </summary>
        /// <param name="info">デシリアライズ化</param>
        /// <param name="context">ストリーム化</param>
        public BaseSlotCollection(System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion

        #region プロパティ

        /// <summary>
        /// コンテナ
        /// </summary>
        public Node Container
        {
            // Yields null when Owner holds something other than a Node; the setter accepts any
            // node, including null.
            get { return Owner as Node; }
            set { Owner = value; }
        }

        /// <summary>
        /// 索引
        /// </summary>
        public BaseSlot this[int index]
        {
            // Returns null rather than throwing when the stored member is not a BaseSlot.
            get { return Members[index] as BaseSlot; }
            set { Set(index, value); }
        }

        #endregion

        #region 独自メソッド定義

        /// <summary>
        /// ポートの追加
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>索引</returns>
        public int Add(BaseSlot port)
        {
            return AddValue(port);
        }
        /// <summary>
        /// 索引の探索
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>索引</returns>
        public int IndexOf(BaseSlot port)
        {
            return Members.IndexOf(port);
        }
        /// <summary>
        /// ポートの挿入
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="port">ポート</param>
        public void Insert(int index, BaseSlot port)
        {
            InsertValue(index, port);
        }
        /// <summary>
        /// ポートの削除
        /// </summary>
        /// <param name="port">ポート</param>
        public void Remove(BaseSlot port)
        {
            RemoveValue(port);
        }
        /// <summary>
        /// ポートの存在
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>結果(true:あり/false:なし)</returns>
        public bool Contains(BaseSlot port)
        {
            return Members.Contains(port);
        }
        /// <summary>
        /// ポートの複製
        /// </summary>
        /// <param name="ports">ポート配列</param>
        /// <param name="index">索引</param>
        public void CopyTo(BaseSlot[] ports, int index)
        {
            Members.CopyTo(ports, index);
        }

        /// <summary>
        /// ID指定のポート参照
        /// </summary>
        /// <param name="nID">ポートのID</param>
        /// <returns>一致したポート</returns>
        public BaseSlot FindSlotByID(int nID)
        {
            BaseSlot portFound = null;
            // Linear scan that stops at the first slot with a matching ID and yields null if none
            // matches. Because insert and remove changes renumber IDs to positions, removing the
            // slot at position 1 from three slots leaves IDs 0 and 1.
            foreach (BaseSlot port in Members)
            {
                if (port.ID == nID)
                {
                    portFound = port;
                    break;
                }
            }
            return portFound;
        }
        #endregion

        #region 基底メソッド定義

        /// <summary>
        /// 列挙子
        /// </summary>
        /// <returns>列挙子</returns>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            // Replaces the base enumerator, so foreach over this collection gets the count check
            // of SlotEnumerator.
            return new SlotEnumerator(this);
        }

        /// <summary>
        /// ポート列挙子クラス
        /// </summary>
        private sealed class SlotEnumerator : System.Collections.IEnumerator
        {
            BaseSlotCollection m_collection = null;
            int m_nIndex = -1;
            /// <summary>
            /// Count snapshot taken when enumeration starts and compared on every MoveNext.
            /// </summary>
            int m_nCollectionMembers = -1;

            internal SlotEnumerator(BaseSlotCollection slots)
            {
                if (slots == null) { throw new System.ArgumentNullException(); }

                m_collection = slots;
                m_nIndex = -1;
                m_nCollectionMembers = m_collection.Count;
            }
            /// <summary>
            /// Reads through the typed indexer, so reading Current before the first MoveNext, or
            /// after it has returned false, passes an out-of-range index.
            /// </summary>
            public object Current { get { return m_collection[m_nIndex]; } }
            public bool MoveNext()
            {
                // Only a change in Count is detected; replacing a slot through the indexer keeps
                // the count and goes unnoticed.
                if (m_collection.Count != m_nCollectionMembers)
                {
                    throw new System.InvalidOperationException("スロットコレクションを変更された");
                }
                // Pre-increment moves from -1 to the next position: with two slots, MoveNext
                // returns true at 0 and 1, then false at 2.
                return (++m_nIndex < m_collection.Count);
            }
            /// <summary>
            /// Keeps the old count snapshot, so a collection changed during enumeration still
            /// throws after Reset.
            /// </summary>
            public void Reset() { m_nIndex = -1; }
        }

        /// <summary>
        /// 複製子
        /// </summary>
        /// <returns>オブジェクト</returns>
        public override object Clone()
        {
            // Returns a new collection copied from this one.
            return new BaseSlotCollection(this);
        }

        /// <summary>
        /// 値型の検証
        /// </summary>
        /// <param name="value">値</param>
        protected override void OnValidate(object value)
        {
            // A null value also fails this check, since is returns false for null.
            if (!(value is BaseSlot))
            {
                throw new System.InvalidCastException("オブジェクト値");
            }
        }

        /// <summary>
        /// 値型の検証
        /// </summary>
        /// <param name="values">値配列</param>
        protected override void OnValidate(System.Collections.ICollection values)
        {
            // Every element is checked, and a single element that is not a BaseSlot makes the
            // whole check throw.
            System.Collections.IEnumerator portenum = values.GetEnumerator();
            while (portenum.MoveNext())
            {
                if (!(portenum.Current is BaseSlot))
                {
                    throw new System.InvalidCastException("オブジェクト値");
                }
            }
        }

        /// <summary>
        /// 値変化の発生
        /// </summary>
        /// <param name="evtArgs">情報</param>
        protected override void OnChangesComplete(CollectionExEventArgs evtArgs)
        {
            // Other change types leave IDs and containers as they are.
            if (CollectionExChangeType.Insert == evtArgs.ChangeType ||
                CollectionExChangeType.Remove == evtArgs.ChangeType)
            {
                // Count is read once; the loop only writes into the slots and does not change
                // membership.
                for (int i = 0, count = Members.Count; i < count; ++i)
                {
                    BaseSlot port = (BaseSlot)Members[i];
                    // After this loop, IDs match positions: three slots get 0, 1 and 2.
                    port.ID = i;
                    // Pushes the collection's owner into each slot, so a slot taken from another
                    // collection now points at this owner.
                    port.Container = Container;
                }
            }
            // The base handler runs after renumbering, so it sees the new IDs.
            base.OnChangesComplete(evtArgs);
        }

        /// <summary>
        /// 値変化イベントの発生
        /// </summary>
        /// <param name="evtArgs">情報</param>
        protected override void RaiseChangesCompleteEvent(CollectionExEventArgs evtArgs)
        {
        }

        #endregion
    }
}
