using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// 安全通信の値定義
    /// </summary>
    internal static class SafetyCommunicationValue {
        /// <summary>UInt16最大値</summary>
        public const UInt16 UINT16_Default = 0xFFFF;

        /// <summary>UInt32最大値</summary>
        public const uint UINT32_Default = 0xFFFFFFFF;

        /// <summary>点数初期値</summary>
        public const uint Point_Default = 0;

        /// <summary>デバイス番号初期値</summary>
        public const uint DevNo_Default = 0xFFFFFFFF;

        /// <summary>微小秒(1mS=1000μS)</summary>
        public const uint msusConvert = 1000;

        /// <summary>shamt:1より小さい数のため、必ず「1」</summary>
        public const uint numInput = 1;

        /// <summary>伝送間隔監視時間初期値</summary>
        public const uint TransmissionIntervalMonitoringTimeDefault = 35000;

        /// <summary>安全リフレッシュ監視時間初期値</summary>
        public const uint SafetyRefreshMonitoringTimeDefault = 60000;

        /// <summary>有効小数位数初期値</summary>
        public const uint ValidDecPlace = 1;

        /// <summary>オープン種別初期値</summary>
        public const ushort OpenTypeDefault = 0;

        /// <summary>伝送間隔監視時間初期値</summary>
        public const uint TransmissionIntervalMonitoringTimeSIL2Default = 400000;

        /// <summary>安全リフレッシュ監視時間初期値</summary>
        public const uint SafetyRefreshMonitoringTimeSIL2Default = 3000000;

        /// <summary>SIL2接続相手機器の局番最大値</summary>
        public const uint SafteyImportUnitStationNoMaxValue = 32;

        /// <summary>TSN安全リフレッシュ監視時間初期値</summary>
        public const uint SafetyRefreshMonitoringTimeTSNDefault = 3000000;

        /// <summary>SafetyIPAddressTSN初期値</summary>
        public const uint SafetyIPAddressTSNDefault = 0;


        /// <summary>Byte最大値</summary>
        public const byte BYTE_Default = 0xFF;

        /// <summary>UInt64最大値</summary>
        public const ulong UINT64_Default = 0xFFFFFFFFFFFFFFFF;

        /// <summary>CCIEFマスター局、ローカル局の安全通信プロトコルバージョン初期値</summary>
        public const byte CCIEFMasterAndLocalSafetyProtocolVersionDefault = 0x02;

        /// <summary>CCIEFマスター局、ローカル局の安全データ点数初期値</summary>
        public const ushort CCIEFMasterAndLocalSafetySDataSizeDefault = 8;


    }
}
