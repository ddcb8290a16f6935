/*
 * Holds synchro-master data. ST_PARAM_SYNCHROMASTERINFO pairs a base number with a kind value, and
 * CGCParam_IntermediateParam_SynchroMasterInfo wraps one such record through get and set calls.
 * CGCParam_IntermediateParam_SynchroMasterInfoList keeps these records in an append-only list read
 * by count and index. Every method returns 0 and passes results through ref parameters.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region "ST_PARAM_SYNCHROMASTERINFO"

    /// <summary>
    /// SynchroMasterInfo構造体
    /// </summary>
    public class ST_PARAM_SYNCHROMASTERINFO
    {
        /// <summary>
        /// ベース番号
        /// </summary>
        public uint dwSetSlotBaseNo;
        /// <summary>
        /// SynchroMaster区分
        /// </summary>
        public uint dwSetSynchroMasterKind;

        /// <summary>
        /// 初期化
        /// </summary>
        public ST_PARAM_SYNCHROMASTERINFO()
        {
            //--- デフォルト値を設定する
            dwSetSlotBaseNo = 0;
            dwSetSynchroMasterKind = 0;
        }
    }

    #endregion "ST_PARAM_SYNCHROMASTERINFO"

    #region " CGCParam_IntermediateParam_SynchroMasterInfo"

    /// <summary>
    /// SynchroMasterInfoクラス
    /// </summary>
    public class CGCParam_IntermediateParam_SynchroMasterInfo : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SynchroMasterInfo
    {
        /// <summary>
        /// ST_PARAM_SYNCHROMASTERINFO構造体のインスタンス
        /// </summary>
        private ST_PARAM_SYNCHROMASTERINFO m_stSynchroMasterInfo;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_SynchroMasterInfo()
        {
            SetIntermediateType(21);
            // The wrapped record starts as a fresh default instance, so GetSynchroMasterInfo
            // yields a non-null object before any set.
            m_stSynchroMasterInfo = new ST_PARAM_SYNCHROMASTERINFO();
        }

        /// <summary>
        /// SynchroMaster情報を取得する
        /// </summary>
        /// <param name="lpstSynchroMasterInfo">SynchroMaster情報取得用バッファ</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSynchroMasterInfo(ref ST_PARAM_SYNCHROMASTERINFO lpstSynchroMasterInfo)
        {
            // SynchroMaster情報を返す
            lpstSynchroMasterInfo = m_stSynchroMasterInfo;
            // Returns the stored reference itself, so changes the caller makes to it alter this
            // wrapper's record.
            return 0;
        }

        /// <summary>
        /// SynchroMaster情報を設定する
        /// </summary>
        /// <param name="stSynchroMasterInfo"> SynchroMaster情報設定用バッファ</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint SetSynchroMasterInfo(ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo)
        {
            // SynchroMaster情報を設定
            m_stSynchroMasterInfo = stSynchroMasterInfo;
            // Keeps the caller's instance without copying it. Null is accepted, and
            // GetSynchroMasterInfo then returns null.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_SynchroMasterInfo"

    #region " CGCParam_IntermediateParam_SynchroMasterInfoList"

    /// <summary>
    ///  SynchroMasterInfoリストクラス
    /// </summary>
    public class CGCParam_IntermediateParam_SynchroMasterInfoList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SynchroMasterInfoList
    {
        /// <summary>
        ///  SynchroMaster情報を保持するフィールド
        /// </summary>
        private List<ST_PARAM_SYNCHROMASTERINFO> m_stSynchroMasterInfoArray;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_SynchroMasterInfoList()
        {
            SetIntermediateType(22);
            // The list starts empty, so GetSynchroMasterInfoListSize reports 0 until the first
            // add.
            m_stSynchroMasterInfoArray = new List<ST_PARAM_SYNCHROMASTERINFO>();
        }

        /// <summary>
        /// SynchroMaster情報を追加する
        /// </summary>
        /// <param name="stSynchroMasterInfo">設定値</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddSynchroMasterInfo(ST_PARAM_SYNCHROMASTERINFO stSynchroMasterInfo)
        {
            // SynchroMaster情報を追加
            m_stSynchroMasterInfoArray.Add(stSynchroMasterInfo);
            // Appends in call order with no duplicate or null check, so an entry's index is the
            // count before this call.
            return 0;
        }

        /// <summary>
        /// SynchroMasterSettingリストに登録されている数を返す
        /// </summary>
        /// <param name="lpdwListSize">登録数</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSynchroMasterInfoListSize(ref uint lpdwListSize)
        {
            // リストサイズを返す
            lpdwListSize = (uint)m_stSynchroMasterInfoArray.Count;
            // The count only grows, because this class offers no way to remove or replace entries.
            return 0;
        }

        /// <summary>
        /// インデックスで指定されたSynchroMasterSettingを返す
        /// </summary>
        /// <param name="lpstSynchroMasterInfo">SynchroMaster情報</param>
        /// <param name="dwIndex">インデックス</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSynchroMasterInfoAt(ref ST_PARAM_SYNCHROMASTERINFO lpstSynchroMasterInfo, uint dwIndex)
        {
            // 指定されたインデックスの情報を返す
            lpstSynchroMasterInfo = m_stSynchroMasterInfoArray[(int)dwIndex];
            // The ref result comes first and the index second here. An index at or past the count
            // throws ArgumentOutOfRangeException from the List indexer instead of returning an
            // error code.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_SynchroMasterInfoList"
}
