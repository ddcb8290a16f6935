namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// バックアップ設定Class
    /// </summary>
    public class ST_BACKUP_CNCTDATA
    {
        /// <summary>
        /// 構造体のサイズ(byte)
        /// ※Integer型
        /// </summary>
        public int lStructSize;

        /// <summary>
        /// ネットワーク番号
        /// ※Integer型
        /// </summary>
        public int lNetworkNumber;

        /// <summary>
        /// 局番号
        /// ※Integer型
        /// </summary>
        public int lStationNumber;

        /// <summary>
        /// ユニット番号
        /// ※Integer型
        /// </summary>
        public int lUnitNumber;

        /// <summary>
        /// 接続局のユニット番号
        /// ※Integer型
        /// </summary>
        public int lConnectUnitNumber;

        /// <summary>
        /// IO番号(16進数表記)
        /// ※Integer型
        /// </summary>
        public int lIONumber;

        /// <summary>
        /// CPU種別
        /// ※Integer型
        /// </summary>
        public int lCpuType;

        /// <summary>
        /// ユニット種別
        /// ※Integer型
        /// </summary>
        public int lUnitType;

        /// <summary>
        /// パケット種別
        /// ※Integer型
        /// </summary>
        public int lPacketType;

        /// <summary>
        /// プロトコル種別
        /// ※Integer型
        /// </summary>
        public int lProtocolType;

        /// <summary>
        /// ポート番号
        /// ※Integer型
        /// </summary>
        public int lPortNumber;

        /// <summary>
        /// ボーレート
        /// ※Integer型
        /// </summary>
        public int lBaudRate;

        /// <summary>
        /// データビット
        /// ※Integer型
        /// </summary>
        public int lDataBits;

        /// <summary>
        /// パリティ
        /// ※Integer型
        /// </summary>
        public int lParity;

        /// <summary>
        /// ストップビット
        /// ※Integer型
        /// </summary>
        public int lStopBits;

        /// <summary>
        /// 制御
        /// ※Integer型
        /// </summary>
        public int lControl;

        /// <summary>
        /// 接続相手のホストアドレス
        /// ※文字列。ASCIICode表記で255バイトまで。
        /// </summary>
        public string lpszHostAddress;

        /// <summary>
        /// CPUタイムアウト時間
        /// ※Integer型
        /// </summary>
        public int lCpuTimeOut;

        /// <summary>
        /// 通信タイムアウト時間
        /// ※Integer型
        /// </summary>
        public int lTimeOut;

        /// <summary>
        /// 通信バッファサイズ
        /// ※Integer型
        /// </summary>
        public int lBufferSize;

        /// <summary>
        /// SUM CHECK
        /// ※Integer型
        /// </summary>
        public int lSumCheck;

        /// <summary>
        /// アクセス設定点数
        /// </summary>
        public ushort usDeviceSet;

        /// <summary>
        /// 自分のネットワーク番号（※）
        /// </summary>
        public int lSourceNetworkNumber;

        /// <summary>
        /// 自分局番（※）
        /// </summary>
        public int lSourceStationNumber;

        /// <summary>
        /// 相手自局のポート番号（※）
        /// </summary>
        public int lDestinationPortNumber;

        /// <summary>
        /// 相手局 I/O 番号（※）
        /// </summary>
        public int lDestinationIONumber;

        /// <summary>
        /// CH.No（※）
        /// </summary>
        public int lConnectChannelNumber;

        /// <summary>
        /// マルチドロップ CH.No（※）
        /// </summary>
        public int lMultiDropChannelNumber;

        /// <summary>
        /// スルーネットワーク種別
        /// </summary>
        public int lThroughNetworkType;

        /// <summary>
        /// インテリジェント優先
        /// </summary>
        public int lIntelligentPreferenceBit;

        /// <summary>
        /// 指定局番転送設定
        /// </summary>
        public int lDidPropertyBit;

        /// <summary>
        /// 指定局番センダー設定
        /// </summary>
        public int lDsidPropertyBit;
    }
}
