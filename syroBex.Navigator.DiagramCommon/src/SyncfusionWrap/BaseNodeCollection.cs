/*
 * Keeps a diagram node collection free of null entries and of nodes it already holds. Add and
 * AddRange filter their input through Contains before handing it to the base collection.
 * AddAllNodes unpacks one level of a BaseGroup into its child nodes through that same filtered
 * AddRange, and adds any other node through Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// ノード配列クラス
    /// </summary>
    [Serializable]
    public class BaseNodeCollection : NodeCollection
    {
        #region コンストラクタ

        /// <summary>
        /// 既定コンストラクタ
        /// </summary>
        public BaseNodeCollection() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナー</param>
        public BaseNodeCollection(object owner) : base(owner) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">複製元</param>
        public BaseNodeCollection(BaseNodeCollection src) : this(src, true) {
            // The null check runs only after this(src, true) and the base constructor have already
            // been given src.
            if (src == null) { throw new ArgumentNullException(); }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="src">複製元</param>
        /// <param name="cloning">複製準拠フラグ</param>
        public BaseNodeCollection(BaseNodeCollection src, Boolean cloning)
            : base(src, cloning) {
            // As in the single-argument constructor, base(src, cloning) receives src before this
            // check runs.
            if (src == null) { throw new ArgumentNullException(); }
        }
        /// <summary>
        /// 復元コンストラクタ
        /// </summary>
        /// <param name="info">デシリアライズ化</param>
        /// <param name="context">ストリーム化</param>
        public BaseNodeCollection(System.Runtime.Serialization.SerializationInfo info,
                System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion

        #region 独自メソッド定義

        /// <summary>
        /// 末尾にノードを追加
        /// </summary>
        /// <param name="node">ノード</param>
        /// <returns>コレクション索引</returns>
        public override int Add(Node node)
        {
            // Returned as 0 when node is null or already present; otherwise it takes the index
            // that the base Add reports.
            int nIndex = 0;

            if (node != null)
            {
                if (!Contains(node))
                {
                    nIndex = base.Add(node);
                }
            }
            return nIndex;
        }

        /// <summary>
        /// 配列範囲の挿入
        /// </summary>
        /// <param name="values">ノード配列</param>
        public override void AddRange(ICollection values)
        {
            // A null collection throws here, while Add simply ignores a null node.
            if (values == null) { throw new ArgumentNullException(); }

            // Accepted nodes are gathered first, so the base AddRange is called once with only
            // non-null nodes that are not yet members.
            ArrayList vList = new ArrayList();
            // Each element is cast to Node, so a non-Node element throws InvalidCastException.
            // Contains only sees members present before this call, so a node listed twice in
            // values is added twice.
            foreach (Node node in values)
            {
                if (node != null)
                {
                    if (!Contains(node)) { vList.Add(node); }
                }
            }
            base.AddRange(vList);
        }

        /// <summary>
        ///  全ノードの追加
        /// </summary>
        /// <param name="node">ノード</param>
        public virtual void AddAllNodes(Node node)
        {
            if (node == null) { return; }
            // For a group, only its direct children are added, not the group itself. A child that
            // is itself a group is added as a node, without opening it.
            if (node is BaseGroup)
            {
                AddRange((node as BaseGroup).Nodes);
            }
            else
            {
                Add(node);
            }
        }
        #endregion
    }
}
