using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX外部定数クラス
    /// </summary>
    public class QnXBizDefine : CommonDef
    {
        /// <summary>シリアライズ用キー</summary>
        public const string SERIALIZE_QNX_PARTSATTRIBUTES = "QnXPartsAttributes";

        /// <summary>
        /// 最大CPU台数
        /// </summary>
        public const int QNX_MAX_CPU_ALLOCATION = 4;

        /// <summary>
        /// 最大スロット数
        /// </summary>
        public const int QNX_MAX_SLOT_NUMBER = 63;

        /// <summary>
        /// CPU割り当て可能な最大スロット数
        /// </summary>
        public const int QNX_MAX_CPU_ALLOCATABLE_SLOT_NUMBER = 6;

        /// <summary>
        /// 該当ユニット割り当てなしのスロット番号
        /// </summary>
        public const int QNX_NOT_UNIT_ALLOCATION = -1;

        /// <summary>
        /// ユニット割り当て不可のスロット数（ゼロ指定）
        /// </summary>
        public const int QNX_DISABLE_ALLOCATE_NUMBER = -1;

        /// <summary>
        /// CPUコンポーネント
        /// </summary>
        public const int QNX_CLASS_TYPE_CPU = 1;

        /// <summary>
        /// 基本ベースユニット
        /// </summary>
        public const int QNX_CLASS_TYPE_BASEUNIT = 2;

        /// <summary>
        /// 電源ユニット
        /// </summary>
        public const int QNX_CLASS_TYPE_POWER = 3;

        /// <summary>
        /// コネクションポイントの最大接続数
        /// </summary>
        public const int MAX_SLOT_CONNECTIONS = 1;

        /// <summary>
        /// コネクションポイントの最大接続数 - index値
        /// </summary>        
        public const int MAX_SLOT_CONNECTIONS_INDEX = 0;

        /// <summary>
        /// コネクションポイントのオフセット幅　基本ベースユニット分
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_WIDTH_BASEUNIT = 0;

        /// <summary>
        /// コネクションポイントのオフセット高さ　基本ベースユニット分
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_HEIGHT_BASEUNIT = 10;

        /// <summary>
        /// コネクションポイントのオフセット幅　CPUコンポーネント分
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_WIDTH_CPUUNIT = 2;

        /// <summary>
        /// コネクションポイントのオフセット高さ　ベースユニット分
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_HEIGHT_CPUUNIT = 0;

        /// <summary>
        /// QnXユニットタイプ　メインベースユニット
        /// </summary>
        public const int QNX_UNIT_TYPE_BASEUNIT = 0;

        /// <summary>
        /// QnXユニットタイプ　標準拡張ベースユニット
        /// </summary>
        public const int QNX_UNIT_TYPE_EXBASEUNIT = 1;

        /// <summary>
        /// QnXユニットタイプ　拡張ベースユニット
        /// </summary>
        public const int QNX_UNIT_TYPE_XQEXBASEUNIT = 2;

        /// <summary>
        /// QnXユニットタイプ　冗長化用拡張ベースユニット
        /// </summary>
        public const int QNX_UNIT_TYPE_REDUNDANT_EXBASEUNIT = 3;

        /// <summary>
        /// QnXシングルスロット数（ハードウェア種別定数）（Internalの定義を使用）
        /// </summary>
        public const int QNX_ONE_SLOT = 1;

        /// <summary>
        /// QnXマルチスロット数　CPU用のオブジェクトID
        /// </summary>
        public const int QNX_OBJECTID_MULTISLOT_CPU = 1;

        /// <summary>
        /// QnXマルチスロット数　すべてのユニット共通用のオブジェクトID
        /// </summary>
        public const int QNX_OBJECTID_MULTISLOT_COMMON = 2;

        /// <summary>
        /// QnXシングルスロット数
        /// </summary>
        public const int QNX_SINGLE_SLOT_NUMBER = 1;

        /// <summary>
        /// QnXベースユニット上に装着可能なユニット・モジュールの台数（スロット数は最大でもこの数を超えない）
        /// </summary>
        public const int QNX_CHECK_SLOT_COUNT = 8;

        /// <summary>
        /// 拡張ベースユニット割り当て上限
        /// </summary>
        public const int LIMIT_ALLOCATE_EX = 7;
         
        /// <summary>
        /// 基本ベースユニット割り当て上限
        /// </summary>
        public const int LIMIT_ALLOCATE_BASE = 1;

        /// <summary>
        /// XQ拡張ベースユニット割り当て上限
        /// </summary>
        public const int LIMIT_ALLOCATE_XQEX = 1;

        /// <summary>
        /// ユニット割当可能期待最大スロット数
        /// </summary>
        public const int QNX_MAX_UNIT_ALLOCATION_SLOT_NUMBER = 7;

        /// <summary>
        /// コネクションポイントタイプ1（CC-Link/ケーブル上下左右）の最大数
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE1 = 4;

        /// <summary>
        /// コネクションポイントタイプ2（CC-Link/ケーブル上下左右）の最大数
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE2 = 4;

        /// <summary>
        /// コネクションポイントタイプ3（CC-Link/ケーブル上下左右）の最大数
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE3 = 4;

        /// <summary>
        /// コネクションポイントタイプ4（CC-Link/右）の最大数
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE4 = 1;

        /// <summary>
        /// コネクションポイントタイプ5（CC-Link/左）の最大数
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE5 = 1;

        /// <summary>
        /// ユニット設定チェック番号 - CCIEフィールドネットワーク規格外コンフィグ
        /// </summary>
        public const int CHECKNO_CCIEFIELDCONFIG = 19;

        /// <summary>
        /// ユニット配線チェック番号 - 旧・CCIEフィールドネットワークユニット設定時のネットワークベース使用不可
        /// </summary>
        public const int CHECKNO_UNIT_NETWORKBASE_CCIEFIELD_OLD = 20;

        /// <summary>
        /// ユニット設定チェック番号 - GOT台数チェック
        /// </summary>
        public const int CHECKNO_GOT_COUNTCHECK = 21;

        /// <summary>
        /// CommunicationTypeIDの「すべてのネットワーク対応（All_Series）」定数  20120817時点での値(他の定数には使用禁止)
        /// </summary>
        public const string QNX_COMMIFTYPEID_ALLSERIES = "All_Series";

		/// <summary>デフォルトCPU番号</summary>
		public const int DEFAULT_CPU_NO = 1;

		/// <summary>デフォルトの電力流量</summary>
		public const int DEFAULT_CURRENT = 0;

		/// <summary>デフォルトのIO点数</summary>
		public const int DEFAULT_NUMOFIO = 0;

		/// <summary>デフォルトの供給電力</summary>
		public const int DEFAULT_RESISTANCE = 0;

        /// <summary>
        /// ユニット割当可能最大スロット数　GXW3用
        /// </summary>
        public const int LIMIT_ALLOCATE_UNIT_GXW3 = 128;

        /// <summary>
        /// ヘッドユニット割り当て可能な最大スロット数
        /// </summary>
        public const int QNX_MAX_HEADUNIT_ALLOCATABLE_SLOT_NUMBER = 0;
        
        /// <summary>
        /// QnX_UnitConfig_BusCableに固定しても良い値
        /// </summary>
        public const int QNX_UNIT_CONFIG_BUSCABLE = 2;

        /// <summary>
        /// ネットワークケーブル
        /// </summary>
        public const int QNX_UNIT_CONFIG_NETWORKCABLE = 3;

        /// <summary>
        /// M2GCPUに割り当て可能な最大スロット数（無限扱い）
        /// </summary>
        public const int QNX_MAX_M2GCPU_ALLOCATABLE_SLOT_NUMBER = -1;

        /// <summary>
        /// デフォルトコンストラクタ
        /// 本コンストラクタは静的なクラスに用いられます。
        /// </summary>
        private QnXBizDefine() { }
    }
}
