/*
 * Keeps an ordered list of ST_PARAM_BASEINFO entries. Callers append with AddBaseInfo, read the
 * count with GetBaseInfoListSize and fetch an entry by position with GetBaseInfoAt, each returning
 * 0 and passing results through ref parameters.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region " CGCParam_IntermediateParam_BaseInfoList"

    /// <summary>
    /// ベースリスト情報クラス
    /// </summary>
    public class CGCParam_IntermediateParam_BaseInfoList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_BaseInfoList
    {
        /// <summary>
        ///  ベース情報を保持するフィールド
        /// </summary>
        private List<ST_PARAM_BASEINFO> m_stBaseInfoArray;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_BaseInfoList()
        {
            // Sets the intermediate kind through the base class, then creates the list empty, so
            // the reported size is 0 until the first add.
            SetIntermediateType(16);
            m_stBaseInfoArray = new List<ST_PARAM_BASEINFO>();
        }

        /// <summary>
        /// ベース情報を追加する
        /// </summary>
        /// <param name="stBaseInfo">設定値</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddBaseInfo(ST_PARAM_BASEINFO stBaseInfo)
        {
            // ベース情報取得
            m_stBaseInfoArray.Add(stBaseInfo);
            // Appends in call order with no duplicate or null check, so an entry's index is the
            // count before its add.
            return 0;
        }

        /// <summary>
        /// ベースリストに登録されているベース数を返す
        /// </summary>
        /// <param name="lpdwListSize">ベース数</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetBaseInfoListSize(ref uint lpdwListSize)
        {
            // リストサイズを返す
            lpdwListSize = (uint)m_stBaseInfoArray.Count;
            return 0;
        }

        /// <summary>
        /// インデックスで指定された番号のベース情報を返す
        /// </summary>
        /// <param name="lpstBaseInfo">ベース情報</param>
        /// <param name="dwIndex">ベースインデックス</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetBaseInfoAt(ref ST_PARAM_BASEINFO lpstBaseInfo, uint dwIndex)
        {
            // 指定されたベースインデックスの情報を返す
            lpstBaseInfo = m_stBaseInfoArray[(int)dwIndex];
            // The uint index is cast to int, and an index at or past the count makes the List
            // indexer throw ArgumentOutOfRangeException instead of returning an error code.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_BaseInfoList"
}
