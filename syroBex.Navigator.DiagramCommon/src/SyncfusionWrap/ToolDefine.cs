using System.Drawing;
using syroBex.Navigator.Config.Utility;

/// <summary>
/// 共通定義クラス
/// </summary>
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 共通ツールの定義クラス
    /// </summary>
    public class ToolDefine: CommonDef
    {
        #region クラス定数

        /// <summary>ハイライト矩形の線幅</summary>
        public const int UNIT_HIGHLIGHT_RECT_WIDTH = 2;

        /// <summary>ハイライト矩形の線高さ</summary>
        public const int UNIT_HIGHLIGHT_RECT_HIGHT = 4;

        /// <summary>ハイライト三角形のサイズ（画素）</summary>
        public const float UNIT_HIGHLIGHT_TRIANGLE_SIZE = 13;

        /// <summary>ハイライト線の太さ（画素）</summary>
        public const float UNIT_HIGHLIGHT_LINE_WIDTH = 5;

        /// <summary>フローティング線の太さ（画素）</summary>
        public const float UNIT_HIGHLIGHT_FLOATING_WIDTH = 2;

        /// <summary>ポート線付け足し長さ画素</summary>
        public const float UNIT_HIGHLIGHT_LINE_ADDITION_LENGTH = 10;

        /// <summary>ポート線ハイライトの色</summary>
        public static Color UNIT_HIGHLIGHT_COLOR = Color.Cyan;

        /// <summary>ポート線ハイライト（接続線）の色</summary>
        public static Color UNIT_HIGHLIGHT_ACCENT_COLOR = Color.Blue;

        /// <summary>ポート線ハイライト（エラー）の色</summary>
        public static Color UNIT_HIGHLIGHT_ERROR_COLOR = Color.FromArgb(255, 94, 255);

        /// <summary>ポートの周辺ポート有効範囲（単位：ポートピッチ）</summary>
        public const int AROUND_PORT_POSSIBLE_RANGE = 8;

        /// <summary>ポート周辺ポート接続対象有効範囲（単位：ポート半サイズ）</summary>
        public const float UNIT_AROUNDPORT_HIGHLIGHT_PIXCEL = 8;

        /// <summary>
        /// 有効ポート強調表示のライン（太）
        /// </summary>
        public static readonly Color COLOR_HIGHTLIGHT_PORT = Color.FromArgb(255, Color.Cyan);

        #region 内部処理用
        /// <summary>
        /// ポート接続可能状態 全ポート強調表示の可能位置指定用の色
        /// </summary>
        public static readonly Color COLOR_POSSIBLE_PORT = Color.FromArgb(255, Color.Blue);

        #endregion

        /// <summary>基本ユニットの入力・出力ポートの大きさ（画素）</summary>
        public const float UNIT_PORT_POS_PIXCEL = 14;

        /// <summary>ポート円形ハーフサイズ</summary>
        public const float UNIT_PORT_SIZE_HALF = 7;

        /// <summary>ポート線の太さ（画素）</summary>
        public const float UNIT_PORT_LINE_WIDTH = 3;

        /// <summary>ポート線の太さ（画素）複数配線</summary>
        public const float UNIT_PORT_MULT_LINE_WIDTH = 1;

        /// <summary>ポート間隔（画素）</summary>
        public const int IN_PORT_SPACING = 32;

        /// <summary>IO番号表示の初期値</summary>
        public const int UNIT_LABEL_IO_START_VALUE = 0;

        /// <summary>入出力ポート周辺情報表示のDeltaY（画素）</summary>
        public const float UNIT_LABEL_OFFSET_Y = 10;

        /// <summary>基本ユニットのユニット名フォントサイズ</summary>
        public const float OBJECT_NAME_FONT_SIZE = 8;

        #region モデルをイメージオブジェクト作成用
        /// <summary> 基本ユニットのポート周辺のハイライト（大枠線幅）</summary>
        public const int AROUNDPORT_OUTLINE_MAINLINE_WIDTH_PIXCEL = 16;

        /// <summary> 基本ユニットのポート周辺のハイライト（大枠高さ全体）</summary>
        public const int AROUNDPORT_OUTLINE_MAINLINE_HEIGHT_PIXCEL = 16;
        #endregion

        #region ポート周辺の指定不可色
        /// <summary>ポートの周辺ポート有効枠線の太さ（単位：ポートピッチ）</summary>
        public const int AROUND_PORT_POSSIBLE_LINE_WIDTH = 3;

#endregion
        /// <summary>ポートの周辺ポート接続対象の色</summary>
        public static Color AROUNDPORT_LINE_COLOR = Color.Blue;

        /// <summary>ポートの周辺ポート接続対象のエラー色</summary>
        public static Color AROUNDPORT_LINE_ERROR_COLOR = Color.FromArgb(255, 94, 255);
       
        /// <summary>リサイズハンドルの幅（画素）</summary>
        public const int RESIZE_HANDLE_SIZE = 3;

        /// <summary>テキストボックスの最大文字数</summary>
        public const int TEXTBOX_LENGTH_MAX = 1024;

        /// <summary>スクロール移動範囲変更上限値</summary>
        public const float SCROLL_MOVE_MAX = 0.8f;

        #region テキスト用
        /// <summary>タブ文字変換スペース8文字</summary>
        public const string TEXTBOX_SPACE_FORTAB = "        ";
        #endregion

        /// <summary>グリッド表示第一項目にクリアを挿入するコマンド</summary>
        public const string SELECTLIST_CLEAR_ADD = "[DropFlag]ClearAdd";

        /// <summary>表示デフォルトグリッド幅（画素）</summary>
        public const int DEFAULT_GRID_WIDTH = 560;

        /// <summary>表示デフォルトグリッド高さ（画素）</summary>
        public const int DEFAULT_GRID_HEIGHT = 400;

        /// <summary>表示デフォルトフォントサイズ</summary>
        public const float DEFAULT_FONT_SIZE = 9;

        /// <summary>スクロール遅延時間の初期値</summary>
        public const int SCROLLBAR_DELAY_TIME_DEFAULT = 4;

        /// <summary>スクロールインターバルタイマの初期値</summary>
        public const int SCROLLBAR_INTERVAL_TIMER_DEFAULT = 100;

        /// <summary>接続線編集中の接続変更点の利き幅幅（四隅を試しているので、4が適当と考えられる）</summary>
        public const int CONNECTOR_CHANGINGPOINT_SIZE = 4;

        /// <summary>接続線編集中の接続変更点の色</summary>
        public static readonly Color CONNECTOR_CHANGINGPOINT_COLOR = Color.FromArgb(255, 192, 192, 096);

        /// <summary>冗長CPUの拡張ユニット種別</summary>
        public const string EXT_MODULE_TYPE_REDUNDANT = "Redundant_CPU";

        /// <summary>CC-Link IE内蔵CPUの種別</summary>
        public const string RnEN_CPU = "CPU_Builtin_CCLinkIE";

        /// <summary>冗長表示のハイライト数</summary>
        public const int REDUNDANT_HIGHLIGHT_COUNT = 2;

        /// <summary>移動ノード数（1個）</summary>
        public const int NODES_MOVE_COUNT_ONE = 1;

        /// <summary>移動ノード数（2個）</summary>
        public const int NODES_MOVE_EXE_EXB_COUT = 2;

        /// <summary>スロットインデックスなし</summary>
        public const int SLOT_INDEX_NULL = -1;

        /// <summary>ベースユニット枠の高さ（画素）</summary>
        public const float BASEUNIT_FRAME_HEIGHT = 32;

        /// <summary>ユニット構成名の番号</summary>
        public const int FXV_UNITCONFIG_NAME = 1;

        /// <summary>デフォルト番号</summary>
        public const int FXV_DEFULT_NO = 0;

        /// <summary>拡張番号の表示書式</summary>
        public const string FXV_EXTEND_NO = "A{0}";

        /// <summary>拡張番号の表示書式（X）</summary>
        public const string FXV_EXTEND_NO_X = "X{0}";

        /// <summary>拡張番号の表示書式（Y）</summary>
        public const string FXV_EXTEND_NO_Y = "Y{0}";

        /// <summary>チャネル接続線の不可領域を覆う遮蔽物の色</summary>
        public static Color CONNECTION_GROUNDBACK_COLOR = Color.FromArgb(255, 255, 255);

        /// <summary>ポートのベースライン表示色</summary>
        public static Color COLOR_BASELINE_STYLE_PORT = Color.FromArgb(0, 161, 233);

        /// <summary>CH接続線接続禁止背景の塗りつぶし色</summary>
        public static Color BASE_UNIT_HIGHLIGHT_COLOR = Color.FromArgb(215, 085, 255, 085);

        /// <summary>コンフィグ時の未予約スロット背景色</summary>
        public static Color BASE_UNIT_SLOT_RESERVATION_COLOR = Color.FromArgb(180, 255, 255, 255);

        /// <summary>CH接続線の両端表示欲求用イメージリソース配置情報</summary>
        public static int ENDPOINT_HEAD = 0;

        /// <summary>CH接続線の両端表示欲求用イメージリソース配置情報</summary>
        public static int ENDPOINT_TAIL = 1;

        /// <summary>CH接続線の両端表示欲求用イメージリソース配置情報</summary>
        public static int ENDPOINT_HEAD_AND_TAIL = 2;

        /// <summary>CH/局番に挿入するスペースの数</summary>
        public static int CH_STATIONNO_CONNECTIONPOINT_SPACE = 2;

        /// <summary>基本ユニットのCH接続線の逆順表示の最終配線用の色</summary>
        public static readonly Color REVERSE_COLOR_VECTOR = Color.FromArgb(255, 0xA6, 0xA6, 0xA6);

        /// <summary>基本ユニットのCH接続線の逆順表示中間表現用の色（未割付け）</summary>
        public static readonly Color REVERSE_UNALLOCATE_COLOR_VECTOR = Color.FromArgb(255, 166, 255, 166);

        /// <summary>基本ユニットのCH接続線の逆順表示の最終配線用の色</summary>
        public static readonly Color REVERSE_COLOR = Color.FromArgb(255, 255, 0, 255);

        /// <summary>基本ユニットのCH接続線の逆順表示中間表現用の不可色（割付け済み・未確定の指定色）</summary>
        public static readonly Color REVERSE_UNALLOCATE_RESERVED_COLOR = Color.FromArgb(255, 237, 137, 237);

        /// <summary>基本ユニットのCH接続線の逆順表示中間表現用の不可色（割付け済み）</summary>
        public static readonly Color REVERSE_ALLOCATE_RESERVED_COLOR = Color.FromArgb(255, 255, 255, 255);

        /// <summary>基本ユニットのスロット逆順表示中間表現用の不可色</summary>
        public static readonly Color REVERSE_SLOT_RESERVED_COLOR_VECTOR = Color.FromArgb(255, 0xFF, 0xFF, 0xFF);

        /// <summary>基本ユニットのスロット逆順表示中間表現用の不可色</summary>
        public static readonly Color REVERSE_SLOT_RESERVED_COLOR = Color.FromArgb(255, 102, 102, 102);

        /// <summary>基本ユニットのスロットハイライト中色</summary>
        public static readonly Color SLOT_HIGHLIGHT_COLOR = Color.FromArgb(255, 40, 130, 40);

        /// <summary>チャネルの表示ラベルタイプ</summary>
        public static readonly string LABELTYPE_INITIALTEXT = "Initial";

        /// <summary>情報表示ラベルタイプ</summary>
        public static readonly string LABELTYPE_INFODISPLAY = "Display";

        /// <summary>チャネルの表示ラベルタイプ</summary>
        public static readonly string LABELTYPE_CH = "Chanel";

        /// <summary>ステーション番号の表示ラベルタイプ</summary>
        public static readonly string LABELTYPE_STATIONNO = "StationNo";
        /// <summary>冗長イメージ表示ラベルタイプ</summary>
        public static readonly string LABELTYPE_REDUNDANT = "Redundant";

        /// <summary>CTL,SYS LabelがXY Labelに移行した場合のラベルタイプ。</summary>
        public static readonly string LABELTYPE_XY = "DisplayXY";

        /// <summary>チャネルコネクタ項目の固定サイズ</summary>
        public static readonly SizeF CHANEL_NO_BOUND_SIZE = new SizeF(35, 16);

        /// <summary>ステーション局番コネクタ項目の固定サイズ</summary>
        public static readonly SizeF STATION_NO_BOUND_SIZE = new SizeF(35, 35);
        /// <summary>ステーション局番コネクタ項目の固定サイズ</summary>
        public static readonly SizeF STATION_NO_BOUND_SIZE_HORIZON = new SizeF(64, 16);

        /// <summary>XYポートラベルの固定サイズ</summary>
        public static readonly SizeF XY_NO_BOUND_SIZE = new SizeF(0, 32);

        /// <summary>冗長表示文字列</summary>
        public static readonly string REDUNDANT_LABEL_TEXT = "Redundant";

        #region ウェイトセッティング画面で設定する際に必要
        /// <summary>同一機種の設定必須事項情報</summary>
        public static readonly int NEED_SAME_MODULE = 1;

        /// <summary>CPU型式からヘッドユニット型式への変換対象機種</summary>
        public static readonly string HEADUNIT_DEVICE_MODEL = "RJ72GF15-T2";

        /// <summary>ベースユニットにX,Y信号未接続ポートが必須の機種</summary>
        public static readonly string HEADUNIT_DEVICE_MODEL_SR = "RJ72GF15-T2(SR)";

        /// <summary>ヘッドユニットのベンダーコード</summary>
        public static readonly int HEADUNIT_VENDOR_CODE = 0x00;

        /// <summary>ヘッドユニットのベンダーコードタイプ</summary>
        public static readonly int HEADUNIT_VENDOR_CODE_TYPE = 0x10;

        /// <summary>ヘッドユニットのサブ局数デフォルトは1</summary>
        public static readonly uint HEADUNIT_SUB_STATION_NUM = 1;
        #endregion

        /// <summary>コピー時のインデックス値はソース情報がないため-1とする</summary>
        public static readonly int COPY_PAIR_INDEX_DEFAULT = -1;
        
        /// <summary>表示色デフォルトアルファ値</summary>
        public static readonly int DEFAULT_COLOR_ALPHAFACTOR = 0xFF;

        #endregion

        /// <summary>
        /// コンストラクタ（インスタンス化禁止）
        /// </summary>
        private ToolDefine()
        {
        }
    }
}
