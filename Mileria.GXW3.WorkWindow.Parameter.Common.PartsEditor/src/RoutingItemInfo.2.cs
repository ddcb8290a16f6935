/*
 * Value structs holding window setup data for a safety communication editor: a device entry, the
 * window info with its combo lists and input limits, and a destination station record. The window
 * info's Clear must run before Set, because a default struct has null lists and Set only appends
 * to lists that Clear creates. Set never empties those lists, so calling it twice duplicates every
 * combo and device entry. All three are structs, so calling Clear, Set or
 * ResetTSNCommunicationDestinationComboBox on a copy, such as one read from a list indexer,
 * changes only that copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信専用構造体（デバイス情報）
    /// </summary>
    public struct ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV
    {
        /// <summary>
        /// デバイス名文字列情報
        /// </summary>
        public string szDevName;
        /// <summary>
        /// デバイスコード
        /// </summary>
        public UInt32 dwDevCode;
        /// <summary>
        /// デバイス点数下限
        /// </summary>
        public UInt32 dwPointMin;
        /// <summary>
        /// デバイス点数上限
        /// </summary>
        public UInt32 dwPointMax;
        /// <summary>
        /// デバイス初期点数
        /// </summary>
        public UInt32 dwInputUnit;
        /// <summary>
        /// 表記基数(10:10進、16:16進)
        /// </summary>
        public UInt16 wRadix;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV(ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV src)
        {
            // Copies every field; the string is immutable, so sharing its reference is enough.
            szDevName = src.szDevName;
            dwDevCode = src.dwDevCode;
            dwPointMin = src.dwPointMin;
            dwPointMax = src.dwPointMax;
            dwInputUnit = src.dwInputUnit;
            wRadix = src.wRadix;
        }

        /// <summary>
        /// データのクリア
        /// </summary>
        public void Clear()
        {
            // Clear resets to an empty name and zero codes and limits, including a radix of 0,
            // which is neither of the two documented bases.
            szDevName = ("");
            dwDevCode = 0;
            dwPointMin = 0;
            dwPointMax = 0;
            dwInputUnit = 0;
            wRadix = 0;
        }
    }

    /// <summary>
    /// 安全通信ウィンドウ情報構造体
    /// </summary>
    public struct ST_PARAM_WNDINFO_SAFETYCOMMUNICATION
    {
        /// <summary>
        /// ノードID番号
        /// </summary>
        public UInt32 dwNodeID;
        /// <summary>
        /// 入力項目登録上限
        /// </summary>
        public UInt32 dwRegistMaxCount;
        /// <summary>
        /// 通信先リストコンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCommunicationTarget;
        /// <summary>
        /// 相手先リストコンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stCommunicationDestination;
        /// <summary>
        /// CPUへの開局要求コンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stOpenType;
        /// <summary>
        /// C→H受信デバイスリストコンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stRecieveDev;
        /// <summary>
        /// C←H送信デバイスリストコンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stSendDev;
        /// <summary>
        /// 安全プロトコルバージョンリストコンボ表示要素
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> stSafetyProtocolVersion;
        /// <summary>
        /// デバイス情報
        /// </summary>
        public List<ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV> stDevInfo;
        /// <summary>
        /// ネットワークNo入力下限
        /// </summary>
        public UInt32 dwNetworkNoMin;
        /// <summary>
        /// ネットワークNo入力上限
        /// </summary>
        public UInt32 dwNetworkNoMax;
        /// <summary>
        /// 局番入力下限
        /// </summary>
        public UInt32 dwStationNoMin;
        /// <summary>
        /// 局番入力上限
        /// </summary>
        public UInt32 dwStationNoMax;
        /// <summary>
        /// 伝送用監視時間下限
        /// </summary>
        public UInt32 dwTransmissionIntervalMonitoringTimeMin;
        /// <summary>
        /// 伝送用監視時間上限
        /// </summary>
        public UInt32 dwTransmissionIntervalMonitoringTimeMax;
        /// <summary>
        /// 安全更新監視時間下限
        /// </summary>
        public UInt32 dwSafetyRefreshMonitoringTimeMin;
        /// <summary>
        /// 安全更新監視時間上限
        /// </summary>
        public UInt32 dwSafetyRefreshMonitoringTimeMax;
        /// <summary>
        /// 伝送用監視時間SIL下限
        /// </summary>
        public UInt32 dwTransmissionIntervalMonitoringTimeSIL2Min;
        /// <summary>
        /// 伝送用監視時間SIL上限
        /// </summary>
        public UInt32 dwTransmissionIntervalMonitoringTimeSIL2Max;
        /// <summary>
        /// 安全更新監視時間SIL下限
        /// </summary>
        public UInt32 dwSafetyRefreshMonitoringTimeSIL2Min;
        /// <summary>
        /// 安全更新監視時間SIL上限
        /// </summary>
        public UInt32 dwSafetyRefreshMonitoringTimeSIL2Max;
        /// <summary>
        /// ベースNo
        /// </summary>
        public ushort wBaseNo;
        /// <summary>
        /// スロットNo
        /// </summary>
        public ushort wSlotNo;
        /// <summary>
        /// モーションユニットのフラグ
        /// </summary>
        public Boolean bMotionUnit;

        /// <summary>
        /// データのクリア
        /// </summary>
        public void Clear()
        {
            // Each list is replaced with a new empty one, so any copy of this struct made earlier
            // keeps the old lists. bMotionUnit is left as it was.
            dwNodeID = 0;
            dwRegistMaxCount = 0;
            stCommunicationTarget = new List<ST_PARAM_WNDINFO_COMBO>();
            stCommunicationDestination = new List<ST_PARAM_WNDINFO_COMBO>();
            stOpenType = new List<ST_PARAM_WNDINFO_COMBO>();
            stRecieveDev = new List<ST_PARAM_WNDINFO_COMBO>();
            stSendDev = new List<ST_PARAM_WNDINFO_COMBO>();
            stSafetyProtocolVersion = new List<ST_PARAM_WNDINFO_COMBO>();
            stDevInfo = new List<ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV>();
            dwNetworkNoMin = 0;
            dwNetworkNoMax = 0;
            dwStationNoMin = 0;
            dwStationNoMax = 0;
            dwTransmissionIntervalMonitoringTimeMin = 0;
            dwTransmissionIntervalMonitoringTimeMax = 0;
            dwSafetyRefreshMonitoringTimeMin = 0;
            dwSafetyRefreshMonitoringTimeMax = 0;
            dwTransmissionIntervalMonitoringTimeSIL2Min = 0;
            dwTransmissionIntervalMonitoringTimeSIL2Max = 0;
            dwSafetyRefreshMonitoringTimeSIL2Min = 0;
            dwSafetyRefreshMonitoringTimeSIL2Max = 0;
            wBaseNo = 0;
            wSlotNo = 0;
        }

        /// <summary>
        /// データのセット
        /// </summary>
        public void Set()
        {
            // Set writes fixed values but never assigns dwNodeID or bMotionUnit, so they keep
            // whatever Clear or the caller left.
            dwRegistMaxCount = 120;

            // 通信先リストコンボ表示要素
            stCommunicationTarget.Add(CreateCombo(StringResource.Instance.GetString(GXW3StringID.CCIEF_CB_4_3_1), (uint)ST_PARAM_ENUMCMB_CommunicationTarget.PARAM_CMB_ID_CommunicationTargetType_HOST));

            // CPUへの開局要求コンボ表示要素
            stOpenType.Add(CreateCombo("Active", (uint)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_ACTIVE));
            // Each combo pairs a display text with the enum value used as its item ID.
            stOpenType.Add(CreateCombo("Passive", (uint)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_PASSIVE));

            // 相手先リストコンボ表示要素
            stCommunicationDestination.Add(CreateCombo("R08SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R08SFCPU));
            // The display text and enum value are fixed pairs; the list order is the order in
            // which they are added.
            stCommunicationDestination.Add(CreateCombo("R16SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R16SFCPU));
            stCommunicationDestination.Add(CreateCombo("R32SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R32SFCPU));
            stCommunicationDestination.Add(CreateCombo("R120SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R120SFCPU));

            // C→H受信デバイスリストコンボ表示要素
            stRecieveDev.Add(CreateCombo("SA\\X", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_X));
            // The receive list and the send list share the M, B, D and W entries and differ only
            // in their first entry, X for receive and Y for send.
            stRecieveDev.Add(CreateCombo("SA\\M", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_M));
            stRecieveDev.Add(CreateCombo("SA\\B", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_B));
            stRecieveDev.Add(CreateCombo("SA\\D", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_D));
            stRecieveDev.Add(CreateCombo("SA\\W", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_W));

            // C←H送信デバイスリストコンボ表示要素
            stSendDev.Add(CreateCombo("SA\\Y", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_Y));
            stSendDev.Add(CreateCombo("SA\\M", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_M));
            stSendDev.Add(CreateCombo("SA\\B", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_B));
            stSendDev.Add(CreateCombo("SA\\D", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_D));
            stSendDev.Add(CreateCombo("SA\\W", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_W));

            //安全プロトコルバージョンのコンボ
            stSafetyProtocolVersion.Add(CreateCombo("1", (uint)ST_PARAM_ENUMCMB_ProtocolText.PARAM_CMB_ID_PROTOCOL_TEXT_V1));
            // The protocol version combo shows the texts 1 and 2 mapped to their enum values.
            stSafetyProtocolVersion.Add(CreateCombo("2", (uint)ST_PARAM_ENUMCMB_ProtocolText.PARAM_CMB_ID_PROTOCOL_TEXT_V2));

            // デバイス情報
            stDevInfo.Add(CreateDev("SA\\M", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_M, 16, 128, 16, 10));
            // Arguments are name, code, point lower limit, point upper limit, initial points and
            // radix. Example: the SA\M entry allows 16 to 128 points, starts at 16 and is written
            // in decimal, while SA\X allows the same range in hexadecimal.
            stDevInfo.Add(CreateDev("SA\\X", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_X, 16, 128, 16, 16));
            stDevInfo.Add(CreateDev("SA\\Y", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_Y, 16, 128, 16, 16));
            stDevInfo.Add(CreateDev("SA\\B", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_B, 16, 128, 16, 16));
            stDevInfo.Add(CreateDev("SA\\D", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_D, 1, 8, 1, 10));
            // The SA\D and SA\W entries use a range of 1 to 8 with 1 initial point instead of 16
            // to 128.
            stDevInfo.Add(CreateDev("SA\\W", (uint)PARAM_CATEGORY.PARAM_CT_SAFETY_W, 1, 8, 1, 16));

            // ネットワークNo入力下限、上限
            dwNetworkNoMin = 1;
            // Each Min/Max pair is a fixed constant with the lower limit below the upper; whether
            // a limit is inclusive is decided by whatever code reads these fields.
            dwNetworkNoMax = 239;
            // 局番入力下限、上限
            dwStationNoMin = 0;
            dwStationNoMax = 120;
            // 伝送用監視時間下限、上限
            dwTransmissionIntervalMonitoringTimeMin = 3000;
            dwTransmissionIntervalMonitoringTimeMax = 1000000;
            // 安全更新監視時間下限、上限
            dwSafetyRefreshMonitoringTimeMin = 4000;
            dwSafetyRefreshMonitoringTimeMax = 2000000;
            // 伝送用監視時間SIL下限、上限
            dwTransmissionIntervalMonitoringTimeSIL2Min = 30000;
            // The SIL2 time limits are separate fixed pairs with larger bounds than the plain time
            // limits above.
            dwTransmissionIntervalMonitoringTimeSIL2Max = 3000000;
            // 安全更新監視時間SIL下限、上限
            dwSafetyRefreshMonitoringTimeSIL2Min = 40000;
            dwSafetyRefreshMonitoringTimeSIL2Max = 6000000;
            // ベースNo、スロットNo
            wBaseNo = 0;
            // Base and slot numbers end up 0, the same values Clear writes.
            wSlotNo = 0;
        }

        /// <summary>
        /// コンボボックスのインスタンス生成とセット
        /// </summary>
        /// <param name="src">項目名（コンボボックスで表示する文字列）</param>
        /// <param name="num">項目コード値</param>
        /// <returns>生成した構造体</returns>
        private ST_PARAM_WNDINFO_COMBO CreateCombo(string src, uint num)
        {
            // Only the name and ID are set; every other field keeps its default value.
            return new ST_PARAM_WNDINFO_COMBO
            {
                szItemName = src,
                dwItemID = num,
            };
        }

        /// <summary>
        /// デバイス情報のインスタンス生成とセット
        /// </summary>
        /// <param name="name">デバイス名</param>
        /// <param name="code">デバイスコード</param>
        /// <param name="min">デバイス点数下限</param>
        /// <param name="max">デバイス点数上限</param>
        /// <param name="inp">デバイス初期点数</param>
        /// <param name="rad">基数指定</param>
        /// <returns>生成した構造体</returns>
        private ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV CreateDev(string name, uint code, uint min, uint max, uint inp, ushort rad)
        {
            // Fills all six fields from the arguments in the same order as the parameter list.
            return new ST_PARAM_WNDINFO_SAFETYCOMMUNICATION_DEV
            {
                szDevName = name,
                dwDevCode = code,
                dwPointMin = min,
                dwPointMax = max,
                dwInputUnit = inp,
                wRadix = rad,
            };
        }

        /// <summary>
        /// TSN向けの相手先コンボボックスを作る
        /// </summary>
        public void ResetTSNCommunicationDestinationComboBox()
        {
            // Assigns a new list instead of clearing the old one, so the lists built by Set and
            // any struct copy holding them stay unchanged.
            stCommunicationDestination = new List<ST_PARAM_WNDINFO_COMBO>();

            // 相手先リストコンボ表示要素
            stCommunicationDestination.Add(CreateCombo("R08SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R08SFCPU_TSN));
            stCommunicationDestination.Add(CreateCombo("R16SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R16SFCPU_TSN));
            stCommunicationDestination.Add(CreateCombo("R32SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R32SFCPU_TSN));
            stCommunicationDestination.Add(CreateCombo("R120SFCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R120SFCPU_TSN));
            stCommunicationDestination.Add(CreateCombo("R16NCCPU", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_R16NCCPU_TSN));
            // The TSN list has six entries: the same four display texts as Set with TSN enum
            // values, plus two more.
            stCommunicationDestination.Add(CreateCombo("CR800-R", (uint)ST_PARAM_ENUMCMB_UNITTYPE.PARAM_CMB_ID_UNITTYPE_CR800R_TSN));
        } //ResetTSNCommunicationDestinationComboBox()
    };

    /// <summary>
    /// 相手局情報構造体
    /// </summary>
    public struct ST_PARAM_WNDINFO_DESTINATIONSTATIONINFO
    {
        /// <summary>
        /// 装置メーカーコード
        /// </summary>
        public UInt16 VendorCode;
        /// <summary>
        /// ユニット製造メーカー名コード
        /// </summary>
        public UInt32 VendorUnitNameCode;
        /// <summary>
        /// 技術資料バージョン
        /// </summary>
        public UInt16 UnitTechnicalVersion;

        /// <summary>
        /// データのクリア
        /// </summary>
        public void Clear()
        {
            // Clear sets each field to its type's maximum value, all bits set, rather than 0.
            VendorCode = 0xFFFF;
            VendorUnitNameCode = 0xFFFFFFFF;
            UnitTechnicalVersion = 0xFFFF;
        }
    }
}
