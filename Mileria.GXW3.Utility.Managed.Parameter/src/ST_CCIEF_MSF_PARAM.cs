using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region "ST_CCIEF_MSF_PARAM"

    /// <summary>
    /// CC-Link IE Field Masterパラメータ構造体
    /// </summary>
    public class ST_CCIEF_MSF_PARAM
    {
        // ソフト上で扱う部分
        /// <summary>
        /// ソフトのコードページ
        /// </summary>
        public int iCodePage;

        // ハードとの整合で扱う部分
        /// <summary>
        /// 占有のスロット数
        /// </summary>
        public uint dwOccupationSlotCount;
        /// <summary>
        /// 占有のポイント数
        /// </summary>
        public uint dwOccupationPoint;
        /// <summary>
        /// ベース番号
        /// </summary>
        public uint dwBaseNo;
        /// <summary>
        /// スロット位置
        /// </summary>
        public uint dwSlotPosition;
        /// <summary>
        /// デバイス先頭点
        /// </summary>
        public uint dwXYNo;

        //------------------------------------------------
        //-- 左ウィンドウ
        //------------------------------------------------
        // 名称
        /// <summary>
        /// モジュール.名称
        /// </summary>
        public string sName;

        //------------------------------------------------
        //-- ネットワーク構成設定
        //------------------------------------------------
        // 一般
        /// <summary>
        /// モジュール.通信種類
        /// </summary>
        public uint dwNetworkType;
        /// <summary>
        /// 局種別
        /// </summary>
        public uint dwStationKind;
        /// <summary>
        /// ネットワークNo
        /// </summary>
        public uint dwNetworkNo;
        /// <summary>
        /// 局番
        /// </summary>
        public uint dwStationNo;
        /// <summary>
        /// スイッチにより局番設定
        /// </summary>
        public uint dwStationNo_Switch;
        /// <summary>
        /// 通信更新時間
        /// </summary>
        public uint dwRefleshSettingLink;

        // 詳細設定
        /// <summary>
        /// モジュールフィールド.パラメータ選択
        /// </summary>
        public uint dwParameterSelect;
        /// <summary>
        /// 外部機器と接続しているか
        /// </summary>
        public bool bConnectionSystemSet;
        /// <summary>
        /// 通信モード
        /// </summary>
        public uint dwCommunicate_mode;
        /// <summary>
        /// 予備局、局種別
        /// </summary>
        public uint dwUnitActionMode;

        // IP 
        /// <summary>
        /// IPアドレス
        /// </summary>
        public uint dwAddress;
        /// <summary>
        /// PCシリーズ種類
        /// </summary>
        public int iPCSerise;

        /// <summary>
        /// リンクスキャンモード
        /// </summary>
        public uint dwLinkScanMode;
        /// <summary>
        /// 最少値
        /// </summary>
        public double dbConstLinkScanTime;

        /// <summary>
        /// マスタ局から全局に送信待を行う
        /// </summary>
        public bool bStaUnitSecure;
        /// <summary>
        /// アルゴリズム設定
        /// </summary>
        public uint dwDoubleSequenceSettings;
        /// <summary>
        /// データリンク異常設定
        /// </summary>
        public bool bDatalinkErrorSettings;
        /// <summary>
        /// 割込み設定
        /// </summary>
        public uint dwInterruptSetting;
        /// <summary>
        /// リンク伝送方向
        /// </summary>
        public uint dwLinkTransfer_Method;
        /// <summary>
        /// Yとリモートレジスタの送信に使用する
        /// </summary>
        public bool bInputPointStart;

        /// <summary>
        /// SW設定ボタン情報
        /// </summary>
        public List<ST_PARAM_NETCCOMPOSITION> stNetCompositionList;

        /// <summary>
        /// デバイスをCPUユニットにリフレッシュする
        /// </summary>
        public List<ST_PARAM_LINKREFLESH_SETTING> stLinkRefreshList;

        /// <summary>
        /// PLCパラメータ(局)
        /// </summary>
        public List<byte> stConfigDataList;
        /// <summary>
        /// プロジェクト管理と整合チェック(フォーマットNo)
        /// </summary>
        public uint dwConfigDataVersion;
        /// <summary>
        /// プロジェクト管理と整合チェック(最終変換時のSWの状態)
        /// </summary>
        public uint ulConfigMode;

        /// <summary>
        /// モジュールパラメータの初期化
        /// </summary>
        public ST_CCIEF_MSF_PARAM()
        {
        }
    }

    #endregion "ST_CCIEF_MSF_PARAM"
}
