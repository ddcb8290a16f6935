/*
 * Describes safety communication settings. ST_PARAM_SAFETYCOMMUNICATION_SETTING carries one
 * connection's station, unit, timing, device and identifier fields, and
 * ST_PARAM_REMOTEIO_SLAVESTATION_SETTING carries one remote I/O slave station's unit identity.
 * CGCParam_IntermediateParam_SafetyCommunicationSetting keeps an append-only list of the first
 * kind and a replaceable list of the second. The connection list is filled with AddData and read
 * with GetListSize and GetAtData. The remote I/O list is exchanged as a whole, by reference,
 * through SetRemoteIOSettingList and GetRemoteIOSettingList, so the object and its callers share
 * one list instance.
 */
using System.Collections.Generic;


namespace Mileria.GXW3.Utility.Managed.Parameter
{
    # region "ST_PARAM_SAFETYCOMMUNICATION_SETTING"

    /// <summary>
    /// セーフ通信設定情報構造体
    /// </summary>
    public class ST_PARAM_SAFETYCOMMUNICATION_SETTING
    {
        /// <summary>
        /// 相手局の種類
        /// </summary>
        public ushort wCommunicationTarget;
        /// <summary>
        /// ネットワーク番号
        /// </summary>
        public uint dwNetworkNo;
        /// <summary>
        /// 局番
        /// </summary>
        public uint dwStationNo;
        /// <summary>
        /// 局種別
        /// </summary>
        public ushort wStationType;
        /// <summary>
        /// ベース番号
        /// </summary>
        public ushort wBaseNo;
        /// <summary>
        /// ユニット装着位置
        /// </summary>
        public ushort wSlotNo;
        /// <summary>
        /// ユニット名称
        /// </summary>
        public string szUnitName;
        /// <summary>
        /// ベンダコード
        /// </summary>
        public ushort wVendorCode;
        /// <summary>
        /// ユニットタイプ/ユニット名称コード
        /// </summary>
        public uint dwVendorUnitNameCode;
        /// <summary>
        /// 技術バージョン
        /// </summary>
        public ushort wUnitTechnicalVersion;
        /// <summary>
        /// オープンタイプ
        /// OPEN_GSUDA								0
        /// OPEN_SAFETYHPHYSICAL   1
        /// OPEN_SAFETYLOGICAL   	2
        /// </summary>
        public ushort wOpenType;
        /// <summary>
        /// 伝送監視時間
        /// </summary>
        public uint dwTransmissionIntervalMonitoringTime;
        /// <summary>
        /// セーフリフレッシュ監視時間
        /// </summary>
        public uint dwSafetyRefreshMonitoringTime;
        /// <summary>
        /// CRC
        /// </summary>
        public string szCRC;
        /// <summary>
        /// 受信ユニットI/O番地
        /// </summary>
        public uint dwReceiveUnitIONo;
        /// <summary>
        /// 受信ユニット先頭デバイス
        /// </summary>
        public ST_PARAM_EDEVICE stReceiveUnitDevice;
        /// <summary>
        /// 受信点数
        /// </summary>
        public uint dwReceivePoint;
        /// <summary>
        /// 送信ユニットI/O番地
        /// </summary>
        public uint dwSendUnitIONo;
        /// <summary>
        /// 送信ユニット先頭デバイス
        /// </summary>
        public ST_PARAM_EDEVICE stSendUnitDevice;
        /// <summary>
        /// 送信点数
        /// </summary>
        public uint dwSendPoint;
        /// <summary>
        /// セーフ接続設定数
        /// </summary>
        public uint dwSafetyConnectionNum;
        /// <summary>
        /// [終局]ユニットコード
        /// </summary>
        public ushort wUnitCode;
        /// <summary>
        /// [終局]ユニット先頭入出力信号
        /// </summary>
        public ushort wHeadIO;
        /// <summary>
        /// [終局]IPアドレス
        /// </summary>
        public uint dwIPAddress;
        /// <summary>
        /// [終局]CPUユニットNo
        /// </summary>
        public ushort wCPUNo;
        /// <summary>
        /// セーフデータコード設定値
        /// </summary>
        public uint dwSafetyCode;
        /// <summary>
        /// セーフプロトコルVer．
        /// </summary>
        public byte ucSafetyProtocolVer;
        /// <summary>
        /// [終局]NETWORKTPYE
        /// </summary>
        public byte ucNetWorkType;
        /// <summary>
        /// [終局]送信データサイズ
        /// </summary>
        public ushort wSDataSize;

        /// <summary>
        /// [Ser]セーフ接続ID
        /// </summary>
        public uint dwSafetyConnectionID;
        /// <summary>
        /// [Ser]サブID
        /// </summary>
        public ushort wSubID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ST_PARAM_SAFETYCOMMUNICATION_SETTING()
        {
            // Gives every field a starting value. Numbers start at 0, the two string fields are
            // non-null, and each device member is built by the ST_PARAM_EDEVICE constructor.
            this.wCommunicationTarget = 0;
            this.dwNetworkNo = 0;
            this.dwStationNo = 0;
            this.wStationType = 0;
            this.wBaseNo = 0;
            this.wSlotNo = 0;
            this.szUnitName = "";
            this.wVendorCode = 0;
            this.dwVendorUnitNameCode = 0;
            this.wUnitTechnicalVersion = 0;
            this.wOpenType = 0;
            this.dwTransmissionIntervalMonitoringTime = 0;
            this.dwSafetyRefreshMonitoringTime = 0;
            this.szCRC = "";
            this.dwReceiveUnitIONo = 0;
            this.dwReceivePoint = 0;
            this.dwSendUnitIONo = 0;
            this.dwSendPoint = 0;
            this.dwSafetyConnectionNum = 0;
            this.wUnitCode = 0;
            this.wHeadIO = 0;
            this.dwIPAddress = 0;
            this.wCPUNo = 0;
            this.dwSafetyCode = 0;
            this.ucSafetyProtocolVer = 0;
            this.ucNetWorkType = 0;
            this.wSDataSize = 0;
            this.dwSafetyConnectionID = 0;
            this.wSubID = 0;

            // 読み込みデバイス設定情報
            this.stReceiveUnitDevice = new ST_PARAM_EDEVICE();
            // 書き込みデバイス設定情報
            this.stSendUnitDevice = new ST_PARAM_EDEVICE();
        }
    }
    #endregion "ST_PARAM_SAFETYCOMMUNICATION_SETTING"

    #region "ST_PARAM_REMOTEIO_SLAVESTATION_SETTING"

    /// <summary>
    /// リモートI/O子局設定情報構造体
    /// </summary>
    public class ST_PARAM_REMOTEIO_SLAVESTATION_SETTING
    {
        /// <summary>
        /// ユニット名称
        /// </summary>
        public string szUnitName;
        /// <summary>
        /// 局番
        /// </summary>
        public uint dwStationNo;
        /// <summary>
        /// CRC
        /// </summary>
        public string szCRC;
        /// <summary>
        /// ベンダコード
        /// </summary>
        public ushort wVendorCode;
        /// <summary>
        /// ユニットタイプ/ユニット名称コード
        /// </summary>
        public uint dwVendorUnitNameCode;
        /// <summary>
        /// 技術バージョン
        /// </summary>
        public ushort wUnitTechnicalVersion;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ST_PARAM_REMOTEIO_SLAVESTATION_SETTING()
        {
            // The slave-station record starts with both strings non-null and every number at 0.
            this.szUnitName = "";
            this.dwStationNo = 0;
            this.szCRC = "";
            this.wVendorCode = 0;
            this.dwVendorUnitNameCode = 0;
            this.wUnitTechnicalVersion = 0;
        }
    }
    #endregion "ST_PARAM_REMOTEIO_SLAVESTATION_SETTING"

    #region " CGCParam_IntermediateParam_SafetyCommunicationSetting"

    /// <summary>
    ///  セーフ通信設定情報クラス
    /// </summary>
    public class CGCParam_IntermediateParam_SafetyCommunicationSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SafetyCommunicationSetting
    {
        /// <summary>
        ///  ST_PARAM_SAFETYCOMMUNICATION_SETTING情報を保持するフィールド
        /// </summary>
        private List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> m_stSafetyCommunicationSettingList;
        /// <summary>
        /// リモートI/Oユニット構成設定情報リスト
        /// </summary>
        private List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> m_stRemoteIOSettingList;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_SafetyCommunicationSetting()
        {
            // Sets the intermediate kind through the base class and creates both lists empty.
            // GetListSize therefore reports 0, and GetRemoteIOSettingList hands out an empty,
            // non-null list until something else is set.
            SetIntermediateType(37);
            m_stSafetyCommunicationSettingList = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
            m_stRemoteIOSettingList = new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>();
        }

        /// <summary>
        /// ST_PARAM_SAFETYCOMMUNICATION_SETTING情報を追加する
        /// </summary>
        /// <param name="stSafetyCommunicationSetting">設定値</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddData(ST_PARAM_SAFETYCOMMUNICATION_SETTING stSafetyCommunicationSetting)
        {
            // ST_PARAM_SAFETYCOMMUNICATION_SETTING情報追加
            this.m_stSafetyCommunicationSettingList.Add(stSafetyCommunicationSetting);

            // Appends the given reference in call order with no copy, duplicate or null check, so
            // the entry's index is the count before this call.
            return 0;
        }

        /// <summary>
        /// ST_PARAM_SAFETYCOMMUNICATION_SETTINGリストの数を取得する
        /// </summary>
        /// <param name="lpdwListSize">リストサイズ</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // リストサイズを返す
            lpdwListSize = (uint)m_stSafetyCommunicationSettingList.Count;
            // Counts only the connection list. The remote I/O list's size is read from the list
            // that GetRemoteIOSettingList returns.
            return 0;
        }

        /// <summary>
        /// ST_PARAM_SAFETYCOMMUNICATION_SETTINGを取得する
        /// </summary>
        /// <param name="dwIndex">ST_PARAM_SAFETYCOMMUNICATION_SETTINGリストのインデックス</param>
        /// <param name="lpstSafetyCommunicationSetting">ST_PARAM_SAFETYCOMMUNICATION_SETTING情報</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_SAFETYCOMMUNICATION_SETTING lpstSafetyCommunicationSetting)
        {
            // 指定されたインデックスの情報を返す
            lpstSafetyCommunicationSetting = m_stSafetyCommunicationSettingList[(int)dwIndex];
            // Named GetAtData here, with the index first. An index at or past the count throws
            // ArgumentOutOfRangeException from the List indexer rather than returning an error
            // code.
            return 0;
        }

        /// <summary>
        /// リモートI/O子局設定情報リストを設定する
        /// </summary>
        /// <param name="settingList">リモートI/O子局設定情報リスト</param>
        public virtual void SetRemoteIOSettingList(List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> settingList)
        {
            // When a different list is passed, the list held so far is emptied before it is
            // dropped. Any caller that obtained it earlier through GetRemoteIOSettingList, or
            // passed it in earlier, sees it become empty.
            if (!object.ReferenceEquals(this.m_stRemoteIOSettingList, settingList))
            {
                this.m_stRemoteIOSettingList.Clear();
            }
            // Adopts the caller's list by reference rather than copying it, so later changes
            // through either reference are shared. Passing the held list itself leaves everything
            // unchanged.
            this.m_stRemoteIOSettingList = settingList;
        }

        /// <summary>
        /// リモートI/O子局設定情報リストを取得する
        /// </summary>
        /// <param name="settingList">リモートI/O子局設定情報リスト</param>
        public virtual void GetRemoteIOSettingList(ref List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> settingList)
        {
            // The caller's list is cleared when it is a different object, so it must be non-null,
            // and its contents are lost even though the variable is then replaced. For example, a
            // caller list with 2 entries is emptied, then the variable points at the held list.
            if (!object.ReferenceEquals(settingList, this.m_stRemoteIOSettingList))
            {
                settingList.Clear();
            }
            // The ref parameter now refers to the held list itself, so edits the caller makes
            // change this object's remote I/O settings directly.
            settingList = this.m_stRemoteIOSettingList;
        }
    }
    #endregion " CGCParam_IntermediateParam_SafetyCommunicationSetting"
}
