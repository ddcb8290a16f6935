using System.Drawing;
using System.Drawing.Drawing2D;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// Constant definitions for the diagram tool.
    /// </summary>
    public class BizDefine : CommonDef
    {
        /// Constants	----------------------------------------------------------------
        public const string SERIALIZE_PARTSATTRIBUTES = "PartsAttributes";
        /// <summary>
        /// Key text under which connection data is stored. Because this is a const, its value is
        /// copied into every referencing assembly at compile time. Changing it changes the key that
        /// is written, so anything keyed by the old text will no longer match until every caller is
        /// rebuilt.
        /// </summary>
        public const string SERIALIZE_CONNECTIONINFO = "ConnectionInfo";
        /// <summary>
        /// Key text for the label string, with the same compile-time copying as the keys above.
        /// Keep it distinct from the other SERIALIZE_ keys so two kinds of data never share a key.
        /// </summary>
        public const string SERIALIZE_LABELSTRING = "LabelString";

        /// <summary>
        /// Const false, so any branch guarded only by this flag is dead code that the compiler may
        /// flag as unreachable. Flipping it takes effect in other assemblies only after they are
        /// recompiled.
        /// </summary>
        public const bool DRAW_PORTS = false;   // dart draw ports status.

        /// <summary>
        /// Default line width
        /// </summary>
        public const int DEFAULT_LINEWIDTH = 1;

        /// <summary>
        /// Default line style
        /// </summary>
        public const DashStyle DEFAULT_DASHSTYLE = DashStyle.Solid;

        /// <summary>
        /// Horizontal alignment
        /// </summary>
        public const StringAlignment HORIZONTALALIGNMENT = StringAlignment.Near;

        /// <summary>
        /// プロパティ.線種-実線(0)
        /// </summary>
        public const int PROPERTY_LINESTYLE_SOLID = 0;

        /// <summary>
        /// プロパティ.線種-点線(1)
        /// </summary>
        public const int PROPERTY_LINESTYLE_ROUNDDOT = 1;

        /// <summary>
        /// プロパティ.線種-破線(2)
        /// </summary>
        public const int PROPERTY_LINESTYLE_DASH = 2;

        /// <summary>
        /// プロパティ.線種-一点鎖線(3)
        /// </summary>
        public const int PROPERTY_LINESTYLE_DASHDOT = 3;

        /// <summary>
        /// プロパティ.線種-二点鎖線(4)
        /// </summary>
        public const int PROPERTY_LINESTYLE_DASHDOTDOT = 4;

        /// <summary>
        /// Joins two arguments with no separator. For example, string.Format(FORMAT_01, "CPU", 2)
        /// gives "CPU2". Because nothing sits between the parts, "AB" + "1" and "A" + "B1" both
        /// give "AB1", so the result cannot be split back into its parts.
        /// </summary>
        public const string FORMAT_01 = "{0}{1}";

        /// <summary>
        /// 未接続時の値
        /// </summary>
        public const uint NOTCONNECT_VALUE = 0;

        /// <summary>
        /// CPUのポートとのオフセット値(横幅)
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_WIDTH_CPU = 5;

        /// <summary>
        /// シリアルユニットのポートとのオフセット値(高さ)
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_HEIGHT_SERIAL_UNIT = 2;

        /// <summary>
        /// GOTのポートとのオフセット値(横幅)
        /// </summary>
        public const float CONNECTION_POINT_OFFSET_WIDTH_GOT = 8;

        /// <summary>
        /// 接続可能数（実計算で使用しない）
        /// </summary>
        public const int CONNECTION_POINT_MAX_RESETCOUNT = 0;

        /// <summary>
        /// 接続可能数（実計算で使用する）
        /// </summary>
        public const int CONNECTION_POINT_MAX_COUNT = 1;

        /// <summary>Most basic bases one system holds.</summary>
        public const int ALLOCATION_BASI_BASE_UNIT_TOTAL = 1;

        /// <summary>Most XQ extension bases one system holds.</summary>
        public const int ALLOCATION_BASE_XQ_UNIT_TOTAL = 1;

        /// <summary>Most units one system holds (the limit itself is allowed).</summary>
        public const int ALLOCATION_ALLUNIT_TOTAL = 64;

        /// <summary>Station number of the CC-Link IE Field master (control) station.</summary>
        public const uint CCIEF_CTRL_MASTER_NO = 0;

        /// <summary>Station number of the coaxial extension's control station.</summary>
        public const uint COAXIALEXT_CTRL_STATIONNO = 1;

        /// <summary>
        /// ツイストの大きさ
        /// </summary>
        public const int TWISTE_LINE_SAIZE = 6;

        /// <summary>
        /// Ethernetのポート
        /// </summary>
        public const uint CONNECTION_POINT_TYPE_ETHERNET = 1;

        /// <summary>
        /// シリアルポート
        /// </summary>
        public const uint CONNECTION_POINT_TYPE_SERIAL = 2;

        /// <summary>
        /// 横OK文字列（シリアルOKのみ）
        /// </summary>
        public const int CHECKNO_GOT_SERIAL = 1;

        /// <summary>
        /// 横OK文字列（シリアルOK以外）
        /// </summary>
        public const int CHECKNO_GOT_OTHERSERIAL = 2;

        /// <summary>
        /// 横OK文字列（シリアルOKのみ && PC）
        /// </summary>
        public const int CHECKNO_PERSONALCOMPUTER_GOT = 3;

        /// <summary>
        /// 横OK文字列（EthernetOKのみ && 汎用ユニット）
        /// </summary>
        public const int CHECKNO_GENERALUNIT_GOT = 4;

        /// <summary>
        /// 横OK文字列（Ethernetのみ）
        /// </summary>
        public const int CHECKNO_GOT_GOT = 5;

        /// <summary>
        /// 横OK文字列（構成情報ユニットのみ）
        /// </summary>
        public const int CHECKNO_UNITCONFIG_GOT = 6;

        /// <summary>
        /// 横OK文字列（シリアルOK以外 && PC）
        /// </summary>
        public const int CHECKNO_PERSONALCOMPUTER_GOT_OTHERSERIAL = 7;

        /// <summary>
        /// 横OK文字列（シリアルOK以外 && 汎用ユニット）
        /// </summary>
        public const int CHECKNO_GENERALUNIT_GOT_OTHERSERIAL = 8;

        /// <summary>
        /// 縦OK文字列（Ethernetのみ）
        /// </summary>
        public const int CHECKNO_PERSONALCOMPUTER = 9;
     

        /// <summary>
        /// システム構成
        /// </summary>
        public const int CHECKNO_SYSTEMCONFIG = 10;

        /// <summary>
        /// 同一オブジェクトタイプ
        /// </summary>
        public const int CHECKNO_SAME_OBJECTTYPE = 11;

        /// <summary>
        /// ネットワーク系単位のみ
        /// </summary>
        public const int CHECKNO_RELAY_NETWORKBASE = 12;

        /// <summary>
        /// 汎ユニットののみ
        /// </summary>
        public const int CHECKNO_GENERALUNIT_NETWORKBASE = 13;

        /// <summary>
        ///  横OK文字列（LUnitConfigのみ）
        /// </summary>
        public const int CHECKNO_GOT_GOT_LUNITCONFIG = 14;

        /// <summary>
        /// 横OK文字列（ConfigのCCLinkのみ）
        /// </summary>
        public const int CHECKNO_GOT_NETWORKBASE_CCLINK = 16;

        /// <summary>
        /// 横OK文字列（CCLinkのみ,ユニットタイプMELSECNET/HブロードバンドもしくはCC-Linkもしくは実メモリ以外、OLED and configuration unitはチェック対象外）
        /// </summary>
        public const int CHECKNO_CCLINKCONFIG = 17;

        /// <summary>
        /// 横OK文字列（CCIE Fのみ,ユニットタイプMELSECNET/H ブロードバンドもしくはCC-Linkもしくは実メモリ）
        /// </summary>
        public const int CHECKNO_GOT_NETWORKBASE_CCIEFIELD = 18;

        /// <summary>
        /// ユニットモデル名チェック(CCIE Fのみ、ユニットタイプMELSECNET/H ブロードバンドもしくはCC-Linkもしくは実メモリ以外、OLED and configuration unitはチェック対象外）
        /// </summary>
        public const int CHECKNO_CCIEFIELDCONFIG = 19;

        /// <summary>
        ///  横OK文字列（CCIE Fのみ，ユニットタイプMELSECNET/H ブロードバンドもしくはCC-Linkもしくは実メモリ以外）
        /// </summary>
        public const int CHECKNO_UNIT_NETWORKBASE_CCIEFIELD_OLD = 20;

        /// <summary>
        /// 横OK文字列（全ユニット）
        /// </summary>
        public const int CHECKNO_GOT_COUNTCHECK = 21;

        /// <summary>
        /// 横OK文字列（全ユニット, インテリジェント機能ユニットのみ）
        /// </summary>
        public const int CHECKNO_UNIT_PORT = 22;

        /// <summary>
        /// GOT CLINK
        /// </summary>
        public const int CHECKNO_CCIECMETAL_GOT = 23;

        /// <summary>
        /// GOTと直接シリアルで接続＋軟ソフトチェックONのみ(GOT)
        /// </summary>
        public const int CHECKNO_SERIAL_SOFTGOT = 24;

        /// <summary>
        /// シリアルで接続＋軟ソフトチェックONのみ(汎用ユニット)
        /// </summary>
        public const int CHECKNO_SERIALUNIT_SOFTGOT = 25;

        /// <summary>
        /// 接続可否ポートデコレータのサイズ(ピクセル)
        /// </summary>
        public const int AROUNDPORT_DECORATOR_SIZE_PIXCEL = 8;

        /// <summary>
        /// フレーム太さ(ピクセル)
        /// </summary>
        public const float FRAME_WIDTH_PIXCEL = 1;

        /// <summary>
        /// フレーム太さ(ピクセル) ゼロ
        /// </summary>
        public const float FRAME_WIDTH_PIXCEL_ZERO = 0;

        /// <summary>
        /// 接続可能数(FROM TO) (個数)
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE1 = 4;
        /// <summary>
        /// 接続可能数(TO ONLY) (個数)
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE2 = 4;
        /// <summary>
        /// 接続可能数(FROM ONLY) (個数)
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE3 = 2;
        /// <summary>
        /// 接続可能数(TO ONLY) (個数)
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE4 = 1;
        /// <summary>
        /// 接続可能数(FROM ONLY) (個数)
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE5 = 1;
        /// <summary>
        /// 接続可能数（4点目）
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE6 = 4;
        /// <summary>
        /// 接続可能数(FromOnly)（2点目）
        /// </summary>
        public const int CONNECTION_POINT_MAXCOUNT_TYPE7 = 2;

        /// <summary>
        /// ファイルディレクトリ区切り文字
        /// </summary>
        public const string FILE_DIRECTORY_DELIMITER = @"\";

        /// <summary>
        /// GOTの配置し数
        /// </summary>
        public const int LIMIT_ALLOCAT_GOT = 128;
        /// <summary>
        /// 基本ユニットの接続可能な台数の上限
        /// </summary>
        public const int LIMIT_CONNECT_UNIT_TO_CPU = 11;

        /// <summary>
        /// フォントのサイズ
        /// </summary>
        public const float FONT_LINEOBJECT_NAME_SIZE = 9;

        /// <summary>
        /// S.T.Aの初期値
        /// </summary>
        public const int DEFAULT_STA_NO = 1;

        /// <summary>
        /// CCLinkのネットワーク番号の初回ポイント X
        /// </summary>
        public const float CCLINK_NETWORK_FIRST_POINT_X = 17.0f;

        /// <summary>
        /// CCLinkのネットワーク番号の初回ポイント Y
        /// </summary>
        public const float CCLINK_NETWORK_FIRST_POINT_Y = 9.0f;

        /// <summary>
        /// CCLinkのネットワーク番号のポイントの間隔
        /// </summary>
        public const float CCLINK_NETWORK_INTERVAL = 32.0f;

        /// <summary>
        /// CCLinkのネットワーク番号の最大接続点数
        /// </summary>
        public const int CCLINK_MAX_CONNECTION_POINT = 4;

        /// <summary>
        /// 接続チェック条件 前提ユニット比較
        /// </summary>
        public const int ATTACH_CHECK_CONDITION = 1;

        #region プライベートコンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private BizDefine()
        {
        }
        #endregion
        /// <summary>
        /// 接続可否ポートデコレータ太さ(ピクセル)
        /// </summary>
        public static float AROUNDPORT_DECORATOR_LINE_WIDTH_PIXCEL = 0;

        /// <summary>
        /// 黒フレームの色
        /// </summary>
        public static Color FRAME_COLOR_BLACK = Color.Black;

        /// <summary>
        /// 透明色。
        /// </summary>
        public static Color FRAME_COLOR_TRANSPARENT = Color.Transparent;

        /// <summary>
        /// 接続可否ポートデコレータの線の色
        /// </summary>
        public static Color AROUNDPORT_DECORATOR_LINE_COLOR = Color.Black;

        /// <summary>
        /// Colors
        /// </summary>
        public static readonly Color COLOR_EMPTY_PORT = Color.FromArgb(255, Color.White);
    }
}
