/*
 * Loads every FB POU under a named root once, at construction, and tells which process-control
 * kind a given FB data type has by looking it up by name, ignoring case. GetProcessPartsInfo scans
 * the cached list and returns the matching POU's ProcessControlType, or 0 when no name matches.
 * The four public predicates each compare that one value, so IsProcessFB is true for any nonzero
 * kind, including the ones the other three test for.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// <para>プロセス制御機能用FBチェック。</para>
    /// </summary>
    public class ProcessFbChecker
    {
        /// <summary>
        /// FBリスト
        /// </summary>
        private IElement[] m_FbPouList;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="szRootName">ルート名。プロセス制御FBを取得する際に寄分ける。</param>
        public ProcessFbChecker(string szRootName)
        {
            // The provider is disposed after the lookup, and later calls search only the array
            // obtained here.
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot(szRootName);
                m_FbPouList = root.FindDescendants(Types.FbPou);
            }
        }

        /// <summary>
        /// <para>タグアクセスFBか調べる。</para>
        /// </summary>
        /// <param name="fbDataType">FBデータ型</param>
        /// <returns>タグアクセスFBであるか</returns>
        public bool IsTagFB(string fbDataType)
        {
            // True only for kind 3; kinds 1 and 2 are tested by the two predicates below.
            return GetProcessPartsInfo(fbDataType) == 3;
        }

        /// <summary>
        /// <para>プロセス制御用直結Fbか調べる。</para>
        /// </summary>
        /// <param name="fbDataType">FBデータ型</param>
        /// <returns>プロセス制御用直結Fbであるか</returns>
        public bool IsGeneralProcessFB(string fbDataType)
        {
            return GetProcessPartsInfo(fbDataType) == 1;
        }

        /// <summary>
        /// <para>タグI/OアクセスFB(タグRead/Write)か調べる。</para>
        /// </summary>
        /// <param name="fbDataType">FBデータ型</param>
        /// <returns>タグI/OアクセスFB(タグRead/Write)であるか</returns>
        public bool IsTagAccessFb(string fbDataType)
        {
            return GetProcessPartsInfo(fbDataType) == 2;
        }

        /// <summary>
        /// <para>その他のプロセス制御FBか調べる。</para>
        /// </summary>
        /// <param name="fbDataType">FBデータ型</param>
        /// <returns>その他のプロセス制御FBであるか</returns>
        public bool IsProcessFB(string fbDataType)
        {
            return GetProcessPartsInfo(fbDataType) != 0;
        }

        /// <summary>
        /// プロセス制御パーツ情報を取得　取得できない場合は０が返ります
        /// </summary>
        /// <param name="fbDataType">FBデータ型</param>
        /// <returns>プロセス制御パーツ情報</returns>
        private int GetProcessPartsInfo(string fbDataType)
        {
            foreach (IElement element in m_FbPouList)
            {
                // The first name match wins, so two POUs whose names differ only in case resolve
                // to the earlier one. Every element is cast to IFbPou, which relies on the FbPou
                // filter used in the constructor, and fbDataType must not be null because Equals
                // is called on it.
                if (fbDataType.Equals(((IFbPou)element).Name, System.StringComparison.OrdinalIgnoreCase))
                {
                    //プロセス制御種類を返す
                    return ((IFbPou)element).ProcessControlType;
                }
            }
            // 0 stands for no FB of that name, which every predicate reads as "not that kind".
            return 0;
        }
    }
}
