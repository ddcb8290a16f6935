using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXV定義クラス
    /// </summary>
    public class FXVCommonDef : CommonDef
    {
        #region const变量定义  
        /// <summary>
        /// コネクションポイントのオフセット高さ（CPUユニット）
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_HEIGHT_CPUUNIT 
            = 0f;

        /// <summary>
        /// 入力ユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE1 = 4;

        /// <summary>
        /// 出力ユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE2 = 4;

        /// <summary>
        /// 混在ユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE3 = 4;

        /// <summary>
        /// 先端ユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE4 = 1;

        /// <summary>
        /// 終端ユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE5 = 1;

        /// <summary>
        /// ベースユニットコネクションポイント数最大値
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE7 = 2;

        /// <summary>
        /// 基本入出力合計数デフォルト値
        /// </summary>
        public const int DEFAULT_CURRENT = 0;

        /// <summary>
        /// IO点数デフォルト値
        /// </summary>
        public const int DEFAULT_NUMOFIO = 0;

        /// <summary>
        /// ネットワークの最初のポイント座標X
        /// </summary>
        public const float NETWORK_FIRST_POINT_X = 17f;

        /// <summary>
        /// ネットワークの最初のポイント座標Y
        /// </summary>
        public const float NETWORK_FIRST_POINT_Y = 9f;

        /// <summary>
        /// 1.1.1コネクションポイント最大値（左右ユニット）
        /// </summary>
        public const int MAX_CONNECTION_POINT = 4;

        /// <summary>
        /// ネットワークの上下アンカー間隔
        /// </summary>
        public const float NETWORK_INTERVAL = 32f;

        /// <summary>
        /// 他番号ネットワーク判定最大値
        /// </summary>
        public const int CONNECTION_POINT_MAX_COUNT = 1;

        /// <summary>
        /// 割り付け制限
        /// </summary>
        public const int ALLOCATION_CPU = 1;

        /// <summary>
        /// GXW3割り付け可能最大数
        /// </summary>
        public const int LIMIT_ALLOCATE_UNIT_GXW3 = 128;

        /// <summary>
        /// ユニット真値FX5-ENET
        /// </summary>
        public const string FORM_NAME_FX5_ENET = "FX5-ENET";

        /// <summary>
        /// ユニット真値FX5-ENET/IP
        /// </summary>
        public const string FORM_NAME_FX5_ENET_IP = "FX5-ENET/IP";

        /// <summary>
        /// ユニット真値FX5-DP-M
        /// </summary>
        public const string FORM_NAME_FX5_DP_M = "FX5-DP-M";

        /// <summary>
        /// サブシリーズ名 FX5UJ
        /// </summary>
        public const string SUBSERIES_NAME_FX5UJ = "FX5UJ";

        /// <summary>
        /// サブシリーズ名 FX5S
        /// </summary>
        public const string SUBSERIES_NAME_FX5S = "FX5S";

        /// <summary>
        /// ConnectorType.NONE（コネクタ無し）
        /// </summary>
        public const int CONNECTORTYPE_NONE = 256;

        /// <summary>
        /// 安全ユニットの左右に配置できるユニットの数上限
        /// </summary>
        public const int MAX_COUNT_SAFETYUNIT_MAIN_RIGHT_UNIT = 2;

        /// <summary>
        /// シンプルモーションの適正機能コード(最小値)
        /// </summary>
        public const int SIMPLEMOTION_PROPERCODE_MIN_FXV = 25536;

        /// <summary>
        /// シンプルモーションの適正機能コード(最大値)
        /// </summary>
        public const int SIMPLEMOTION_PROPERCODE_MAX_FXV = 25551;

        /// <summary>
        /// ユニット真値FX5-OPC
        /// </summary>
        public const string FORM_NAME_FX5_OPC = "FX5-OPC";

        /// <summary>
        /// ユニット真値FX5-40SSC-G(S)
        /// </summary>
        public const string FORM_NAME_FX5_40SSC_G_S = "FX5-40SSC-G(S)";

        /// <summary>
        /// ユニット真値FX5-80SSC-G(S)
        /// </summary>
        public const string FORM_NAME_FX5_80SSC_G_S = "FX5-80SSC-G(S)";

        /// <summary>
        /// 製品ID FXVユニット構成CSV
        /// </summary>
        public const int FXV_UNIT_CONFIG = 1;

        /// <summary>
        /// デフォルトのChNo（割り付け設定：空欄は禁止なので、基本は"1"）
        /// </summary>
        public const string DEFAULT_CH_NO = "1";

        /// <summary>
        /// デフォルトのIO点数（割り付け設定：空欄は禁止なので、基本は"0"）
        /// </summary>
        public const int DEFAULT_IONUMBER = 0;

        /// <summary>
        /// デフォルトの占有IO数（IO点数：空欄の場合に基本は"0"を設定する）
        /// </summary>
        public const int DEFAULT_NUMOFIO_OCCUPATION = 0;
        #endregion const变量定义 

        /// <summary>
        /// Private constructor: the class only holds constants and is never created.
        /// </summary>
        private FXVCommonDef()
        {
        }
    }
}
