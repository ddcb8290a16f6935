/*
 * Hands out tree, label-info and label-table adapters, and resolves ids between related entity
 * elements through one EntityProvider. CreateTree stores the root name and a flag saying whether
 * that root differs from "Project". GetTable later passes both values to each LabelTableAdapter,
 * so CreateTree should run first when a non-project root is wanted; before that, tables use
 * "Project" with the flag false. The id helpers walk the element hierarchy, by parent or by the
 * first LocalLabel child, and CreateStorages returns the ladder and MIL storages of a ladder body.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// データ参照サービス（エンティティ版）へのアダプタファクトリークラス
    /// </summary>
    public class EntityAdapterFactory : AdapterFactory
    {
        /// <summary>
        /// One provider serves every lookup here; each lookup dereferences the FindElement result
        /// directly, so the id passed in is expected to resolve to an element.
        /// </summary>
        EntityProvider EntityProvider = new EntityProvider();
        /// <summary>
        /// Read only by GetTable; it keeps "Project" until CreateTree overwrites it.
        /// </summary>
        string m_szRootName = "Project";
        /// <summary>
        /// ルートノードがプロジェクトツリー以外であるかのフラグ
        /// </summary>

        private bool bConvRoot = false;
        
        /// <summary>
        /// ツリーインスタンス取得
        /// </summary>
        /// <param name="szRootName">ルートノード名</param>
        /// <returns name="tree">ツリーインスタンス</returns>
        public ITree CreateTree(string szRootName)
        {
            // Both fields are rewritten on every call, so GetTable always follows the latest root:
            // "Project" sets the flag false, any other name, compared ordinally and
            // case-sensitively, sets it true.
            m_szRootName = szRootName;
            if ("Project" != szRootName)
            {
                bConvRoot = true;
            }
            else
            {
                bConvRoot = false;
            }

            return TreeProvider.Instance.GetTree( szRootName );
        }


        /// <summary>
        /// LabelCrossInfo取得
        /// </summary>
        /// <param name="szRootName">ルートノード名</param>
        /// <returns>LabelCrossInfoのインスタンス</returns>
        public LabelCrossInfo CreateLabelCrossInfo(string szRootName = "Project")
        {
            // Takes its own root argument, defaulting to "Project", and ignores the root stored by
            // CreateTree.
            return new LabelInfoAdapter(szRootName);
        }

        /// <summary>
        /// domainId指定で LabelName テーブルを取得
        /// </summary>
        /// <param name="id">domainIdを格納したPouId</param>
        /// <returns>LabelTableのインターフェイスを持ったアダプタ</returns>
        public LabelTable GetTable(Id id)
        {

            return new LabelTableAdapter(id, m_szRootName, bConvRoot);
        }


        /// <summary>
        /// BodyIdを指定してヘッダのIdを取得
        /// </summary>
        /// <param name="bodyId">ボディId</param>
        /// <returns>ヘッダId</returns>
        public Id GetHeaderId(ulong bodyId)
        {
            // Goes from the body to its parent and takes that parent's first LocalLabel child as
            // the header.
            PouId headerId = new PouId(EntityProvider.FindElement(bodyId).Parent.FindChildren(Types.LocalLabel)[0].Id);
            return headerId;
        }

        /// <summary>
        /// PouIdを指定してヘッダのIdを取得
        /// </summary>
        /// <param name="pouId">POU Id</param>
        /// <returns>ヘッダId</returns>
        public Id PouIdToHeaderId(ulong pouId)
        {
            // Unlike GetHeaderId, looks for the LocalLabel child on the given element itself
            // rather than on its parent.
            PouId headerId = new PouId( EntityProvider.FindElement(pouId).FindChildren(Types.LocalLabel)[0].Id);
            return headerId;
        }

        /// <summary>
        /// HeaderIdを指定してボディのIdを取得
        /// </summary>
        /// <param name="headerId">POU Id</param>
        /// <returns>ボディId</returns>
        public Id HeaderIdToPouId(ulong headerId)
        {
            // The result is simply the parent of the given element.
            PouId bodyId = new PouId(EntityProvider.FindElement(headerId).Parent.Id);
            return bodyId;
        }

        public Tuple<ILadderStorage, IMilStorage> CreateStorages(ulong bodyId)
        {
            // The 'as' cast yields null for any element that is not an ILdBody, and the method
            // then returns null instead of throwing.
            var ldBody = EntityProvider.FindElement(bodyId) as ILdBody;
            if (null == ldBody)
            {
                return null;
            }
            // Item1 is the ladder storage and Item2 the MIL storage.
            return new Tuple<ILadderStorage, IMilStorage>(
                ldBody.GetLadderStorage(),
                ldBody.GetMilStorage());
        }


        /// <summary>
        /// ヘッダIdを指定して親要素の名前を取得
        /// </summary>
        /// <param name="headerId">ヘッダId</param>
        /// <returns>親要素の名前</returns>
        public string HeaderIdToName(ulong headerId)
        {
            return EntityProvider.FindElement(headerId).Parent.Name;
        }

    }
}
