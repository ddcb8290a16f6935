/*
 * Defines ST_PARAM_NETCCLINKSETTING, eleven numeric settings for one station compared by value,
 * and CGCParam_IntermediateParam_NetCCLinkSetting, an append-only list of such settings. Callers
 * add entries with AddData, read the count with GetListSize and fetch by position with GetDataAt.
 * Each of these returns 0 and passes results through ref parameters.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region "ST_PARAM_NETCCLINKSETTING"

    /// <summary>
    /// NetCCLinkSetting構造体
    /// </summary>
    public class ST_PARAM_NETCCLINKSETTING
    {
        /// <summary>
        /// 局番
        /// </summary>
        public uint dwStationNo;
        /// <summary>
        /// 局種別
        /// </summary>
        public uint dwStationType;
        /// <summary>
        /// バージョン
        /// </summary>
        public uint dwVersion;
        /// <summary>
        /// 占有局数
        /// </summary>
        public uint dwOccupationCount;
        /// <summary>
        /// 拡張サイクリック設定
        /// </summary>
        public uint dwCyclicEX;
        /// <summary>
        /// リモート入力
        /// </summary>
        public uint dwRemotePoints;
        /// <summary>
        /// 予約局設定
        /// </summary>
        public uint dwReserveStation;
        /// <summary>
        /// 予約局切断時のエラー無効局設定
        /// </summary>
        public uint dwErrInvalidStation;
        /// <summary>
        /// 送信バッファ
        /// </summary>
        public uint dwSendBuffer;
        /// <summary>
        /// 受信バッファ
        /// </summary>
        public uint dwReceiveBuffer;
        /// <summary>
        /// 自動バッファ
        /// </summary>
        public uint dwAutoBuffer;

        /// <summary>
        /// Every field starts at 0, so two freshly built instances are equal under Equals.
        /// </summary>
        public ST_PARAM_NETCCLINKSETTING()
        {
            //--- デフォルト値を設定する
            dwStationNo = 0;
            dwStationType = 0;
            dwVersion = 0;
            dwOccupationCount = 0;
            dwCyclicEX = 0;
            dwRemotePoints = 0;
            dwReserveStation = 0;
            dwErrInvalidStation = 0;
            dwSendBuffer = 0;
            dwReceiveBuffer = 0;
            dwAutoBuffer = 0;
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:一致 false:不一致</returns>
        public override bool Equals(object obj)
        {
            // Null, and any object that is not an ST_PARAM_NETCCLINKSETTING or derived from it,
            // never matches.
            if (null == obj)
            {
                return false;
            }

            ST_PARAM_NETCCLINKSETTING stParam = obj as ST_PARAM_NETCCLINKSETTING;
            if (null == stParam)
            {
                return false;
            }

            // 比較
            if (stParam.dwStationNo == this.dwStationNo
             && stParam.dwStationType == this.dwStationType
             && stParam.dwVersion == this.dwVersion
             && stParam.dwOccupationCount == this.dwOccupationCount
             && stParam.dwCyclicEX == this.dwCyclicEX
             && stParam.dwRemotePoints == this.dwRemotePoints
             && stParam.dwReserveStation == this.dwReserveStation
             && stParam.dwErrInvalidStation == this.dwErrInvalidStation
             && stParam.dwSendBuffer == this.dwSendBuffer
             && stParam.dwReceiveBuffer == this.dwReceiveBuffer
             && stParam.dwAutoBuffer == this.dwAutoBuffer
                )
            {
                // True only when all eleven fields match. A single differing value, such as
                // dwSendBuffer 64 against 128, gives false.
                return true;
            }
            return false;
        }
    }

    #endregion "ST_PARAM_NETCCLINKSETTING"

    #region " CGCParam_IntermediateParam_NetCCLinkSetting"

    /// <summary>
    ///  CCLinkSettingクラス
    /// </summary>
    public class CGCParam_IntermediateParam_NetCCLinkSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_NetCCLinkSetting
    {
        /// <summary>
        ///  NetCCLinkSetting情報を保持するフィールド
        /// </summary>
        private List<ST_PARAM_NETCCLINKSETTING> m_stNetCCLinkSetting;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_NetCCLinkSetting()
        {
            // Sets the intermediate kind through the base class and starts with an empty list, so
            // GetListSize gives 0 until AddData is called.
            SetIntermediateType(35);
            m_stNetCCLinkSetting = new List<ST_PARAM_NETCCLINKSETTING>();
        }

        /// <summary>
        /// CCLinkSetting情報を追加する
        /// </summary>
        /// <param name="stNetCCLinkSetting">設定値</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddData(ST_PARAM_NETCCLINKSETTING stNetCCLinkSetting)
        {
            // CCLinkSetting情報追加
            m_stNetCCLinkSetting.Add(stNetCCLinkSetting);
            // Appends the same reference with no copy, duplicate or null check. The list may
            // therefore hold two equal settings, and later edits through the caller's reference
            // appear here.
            return 0;
        }

        /// <summary>
        /// CCLinkSettingリストに登録されている数を返す
        /// </summary>
        /// <param name="lpdwListSize">登録数</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // リストサイズを返す
            lpdwListSize = (uint)m_stNetCCLinkSetting.Count;
            // The count only grows, because nothing in this class removes entries.
            return 0;
        }

        /// <summary>
        /// インデックスで指定されたCCLinkSettingを返す
        /// </summary>
        /// <param name="lpstNetCCLinkSetting">CCLinkSetting情報</param>
        /// <param name="dwIndex">インデックス</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetDataAt(uint dwIndex, ref ST_PARAM_NETCCLINKSETTING lpstNetCCLinkSetting)
        {
            // 指定されたインデックスの情報を返す
            lpstNetCCLinkSetting = m_stNetCCLinkSetting[(int)dwIndex];
            // The index comes first here. An index at or past the count throws
            // ArgumentOutOfRangeException from the List indexer instead of returning an error
            // code, and the result is the stored instance itself.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_NetCCLinkSetting"
}
