/*
 * Declares a flat table of integer constants and nothing more: there are no methods, no instance
 * state and no logic that reads the values. The first group, SI_PATTERN_DEFAULT through
 * SI_PATTERN_5, numbers patterns 0 to 5, with 0 as the default. The much larger SI_EXSPEC_ group
 * gives one number to each heading of a specification outline, mostly in steps of 100. Checked
 * entry by entry, those values rise in the order they are declared. Variants fit between two
 * hundreds at offsets such as +1, +10 or +50. Two small document-level numbers, SI_EXSPEC_DOC = 1
 * and SI_LANGSPEC_DOC = 2, sit apart from that scale.
 */
namespace Mileria.GXW3.HardwareInfo.Managed
{
	/// <summary>
	/// Every member is a public const int, so each one is read through the type name, for example
	/// SupportInfoDef.SI_PATTERN_1, and never through an instance. Because the class is internal,
	/// only its own assembly can name it. C# copies const values into the code that uses them at
	/// compile time, so a renumbered constant takes effect only in code compiled again against it.
	/// </summary>
	internal class SupportInfoDef
	{
		// パターン分け(0:デフォルト、1～5:アプリ仕様に実装するパターン)
		public const int SI_PATTERN_DEFAULT = 0;
		/// <summary>
		/// The defined pattern values are the consecutive integers 0 to 5. Values 1 and 2 are also
		/// the numbers of SI_EXSPEC_DOC and SI_LANGSPEC_DOC. All of these are plain ints, so only
		/// the place where a value is compared tells the two meanings apart.
		/// </summary>
		public const int SI_PATTERN_1 = 1;
		public const int SI_PATTERN_2 = 2;
		public const int SI_PATTERN_3 = 3;
		public const int SI_PATTERN_4 = 4;
		/// <summary>
		/// SI_PATTERN_5 is the top of the pattern range. A sixth pattern would take 6, and no
		/// constant in this class has that value.
		/// </summary>
		public const int SI_PATTERN_5 = 5;

		// (1)仕様書関連画面

		// 概要仕様
		public const int SI_EXSPEC_DOC = 1;						// 概要仕様書
		/// <summary>
		/// After SI_EXSPEC_DOC = 1, the overview headings count up by 100, from 100 to 1000. A name
		/// ending in _DIR is often followed by a name without the suffix that carries the same
		/// label, 100 higher. Examples are SYSCONF_DIR = 300 with SYSCONF = 400, and INSTALL_DIR =
		/// 800 with INSTALL = 900.
		/// </summary>
		public const int SI_EXSPEC_BRIEF_DIR = 100;				// 概要
		public const int SI_EXSPEC_BRIEF = 200;					// 概説
		public const int SI_EXSPEC_SYSCONF_DIR = 300;			// システム構成
		public const int SI_EXSPEC_SYSCONF = 400;				// システム構成
		public const int SI_EXSPEC_SYSCONF_DEV = 500;			// システム構成_周辺装置
		public const int SI_EXSPEC_SYSCONF_ATCH = 600;			// システム構成_アタッチ
		public const int SI_EXSPEC_ENVIRONMENT = 700;			// 環境
		public const int SI_EXSPEC_INSTALL_DIR = 800;			// インストール
		public const int SI_EXSPEC_INSTALL = 900;				// インストール
		public const int SI_EXSPEC_REGISTRY = 1000;				// レジストリ

		// 詳細仕様
		public const int SI_EXSPEC_SPECIFICATION = 1100;			// 詳細仕様
		/// <summary>
		/// The detailed-specification headings keep the 100 step from 1100 to 2400. The _DIR
		/// pairing appears again in 1700/1800, 1900/2000 and 2100/2200. The trailing comments give
		/// the heading each number stands for.
		/// </summary>
		public const int SI_EXSPEC_PUBLIC_SPEC = 1200;				// 一般仕様
		public const int SI_EXSPEC_PERFORMANCE_SPEC = 1300;			// 解説_性能仕様
		public const int SI_EXSPEC_PROGRAMMING_SPEC = 1400;			// 性能仕様
		public const int SI_EXSPEC_APPEARANCE = 1500;				// プログラミング言語仕様_見栄え
		public const int SI_EXSPEC_FUNCTION = 1600;					// プログラミング言語仕様_機能
		public const int SI_EXSPEC_OVERALLSPEC_DIR = 1700;			// プログラミング言語仕様_全体仕様
		public const int SI_EXSPEC_OVERALLSPEC = 1800;				// プログラミング言語仕様_全体仕様
		public const int SI_EXSPEC_FUNCTION_LIST_DIR = 1900;		// プログラミング言語仕様_関数リスト
		public const int SI_EXSPEC_FUNCTION_LIST = 2000;			// プログラミング言語仕様_関数リスト
		public const int SI_EXSPEC_FUNC_PRECEDENCE_DIR = 2100;		// プログラミング言語仕様_演算子の優先順位
		public const int SI_EXSPEC_FUNC_PRECEDENCE = 2200;			// プログラミング言語仕様_演算子の優先順位
		public const int SI_EXSPEC_FUNC_COMMON = 2300;				// 一般仕様
		public const int SI_EXSPEC_UNITED_SPEC = 2400;				// 統合メニュー/ツールバー/ショートカットキー仕様

		// 統合メニュー仕様
		public const int SI_EXSPEC_MENU = 2500;						// 統合メニュー/ツールバー/ショートカットキー仕様
		/// <summary>
		/// Menu items take 2501 to 2505, one step each above SI_EXSPEC_MENU = 2500 and below
		/// SI_EXSPEC_TOOLBAR = 2600. That leaves 2506 to 2599, 94 numbers, for further items before
		/// any later section would need renumbering.
		/// </summary>
		public const int SI_EXSPEC_MENU_CLOCK_SETTING = 2501;		// 通信メニュー＞メニュー＞クロック設定
		public const int SI_EXSPEC_MENU_DUPLEX_OPERATION_DISPLAY = 2502;	// 通信メニュー＞デュプレクス運用表示メニュー
		public const int SI_EXSPEC_MENU_DEBUG_MEMORYDUMP_DISPLAY = 2503;	// デバッグメニュー＞MCメモリダンプ
		public const int SI_EXSPEC_MENU_DEBUG_OFFLINEMONITOR_DISPLAY = 2504;	// デバッグメニュー＞オフラインモニタメニュー
		public const int SI_EXSPEC_MENU_FXV = 2505;					// FXVメニュー

		// ツールバー仕様
		public const int SI_EXSPEC_TOOLBAR = 2600;					// 統合メニュー/ツールバー/ショートカットキー仕様
		// ショートカットキー仕様
		public const int SI_EXSPEC_SHORTCUT_KEY = 2700;				// 統合メニュー/ツールバー/ショートカットキー仕様
		// ショートカットメニュー仕様
		public const int SI_EXSPEC_SHORTCUT_MENU = 2800;			// 統合メニュー/ツールバー/ショートカットキー仕様
		// 全画面表示
		public const int SI_EXSPEC_WHOLE_DISPLAY = 2900;			// 統合メニュー/ツールバー/ショートカットキー仕様

		// メッセージ関連
		public const int SI_EXSPEC_DISPLAY_MESSAGE = 3000;			// 表示時メッセージ

		//予約語・ブロック語仕様
		public const int SI_EXSPEC_RESERVED_AND_BLOCK_WORD = 3100;	// 予約語とブロック語
		/// <summary>
		/// The reserved-word and block-word headings run from 3100 to 3600 in steps of 100. The
		/// layout editor block follows at 3700 and 3800, and the detailed function heading at 3900.
		/// </summary>
		public const int SI_EXSPEC_BLOCK_WORD = 3200;				// ブロック語
		public const int SI_EXSPEC_WINDOWS_RESERVED = 3300;			// Windows用語(予約語)
		public const int SI_EXSPEC_DATATYPE_RESERVED = 3400;		// データ型(予約語)
		public const int SI_EXSPEC_COMPILE_RESERVED = 3500;			// コンパイラ予約語(予約語)
		public const int SI_EXSPEC_IEC_RESERVED = 3600;				// IEC予約語(予約語)

		// 配置エディタ
		public const int SI_EXSPEC_COMMON_DESIGN_POINT = 3700;		// 共通設計ポイント
		public const int SI_EXSPEC_DEVMEM_UI = 3800;				// デバイスメモリエディタ  ユーザインタフェース共通設計

		// 詳細ファンクション仕様
		public const int SI_EXSPEC_DETAIL_FUNC = 3900;				// 詳細ファンクション

		// 画面構成
		public const int SI_EXSPEC_COMMON_VIEW_DIR = 4000;						// 画面構成
		/// <summary>
		/// Screen layout uses COMMON_VIEW_DIR = 4000 as its heading and nine entries from 4100 to
		/// 4900. Colour and font settings then continue at 5000.
		/// </summary>
		public const int SI_EXSPEC_COMMON_WORK_WINDOW = 4100;					// 作業ウィンドウ
		public const int SI_EXSPEC_COMMON_STATUS_BAR = 4200;					// ステータスバー
		public const int SI_EXSPEC_COMMON_NAVI_WINDOW = 4300;					// ナビゲーションウィンドウ
		public const int SI_EXSPEC_COMMON_NAVI_WINDOW_PROJECT_VIEW = 4400;		// ナビゲーションウィンドウ(プロジェクトビュー)
		public const int SI_EXSPEC_COMMON_OVERVIEW_BEHAVIOR = 4500;				// ナビゲーションウィンドウ(プロジェクトビュー)の仕様、動作
		public const int SI_EXSPEC_COMMON_PROJECT_VIEW_SHORTCUT = 4600;			// プロジェクトビューのショートカットメニュー/ツールバー
		public const int SI_EXSPEC_COMMON_PROJECT_VIEW = 4700;					// プロジェクトビューの概要
		public const int SI_EXSPEC_COMMON_OVERVIEW_CONTENTS = 4800;				// プロジェクトビューの概要(外部出力データ)
		public const int SI_EXSPEC_COMMON_OUTPUT_WINDOW = 4900;					// 出力ウィンドウ

		// 色と文字設定
		public const int SI_EXSPEC_COMMON_COLOR_FONT = 5000;		// 色と文字設定
		/// <summary>
		/// The colour-and-font list sits 100 above its heading (5000 to 5100). Start and exit
		/// follow the same _DIR pairing at 5200 and 5300.
		/// </summary>
		public const int SI_EXSPEC_COMMON_COLOR_FONT_LIST = 5100;	// 色と文字設定リスト

		// 起動と終了
		public const int SI_EXSPEC_START_EXIT_DIR = 5200;			// 起動と終了
		public const int SI_EXSPEC_START_EXIT = 5300;				// 起動と終了

		// プロジェクト操作
		public const int SI_EXSPEC_PROJ_DIR = 5400;					// プロジェクト操作
		/// <summary>
		/// Project operations open at PROJ_DIR = 5400. The operation headings then run from 5500 to
		/// 6500 in steps of 100.
		/// </summary>
		public const int SI_EXSPEC_PROJ_NEW = 5500;					// 新規作成
		public const int SI_EXSPEC_PROJ_CLOSE = 5600;				// 閉じる
		public const int SI_EXSPEC_PROJ_OPEN_SAVE = 5700;			// 開く・保存
		public const int SI_EXSPEC_PROJ_LINK_GXW2_GD1 = 5800;		// リンク/GXW2 GD1書庫
		public const int SI_EXSPEC_PROJ_DELETE = 5900;				// 削除
		/// <summary>
		/// The name PROJ_VERFIY is spelled this way in the code. Any reference has to use exactly
		/// that spelling.
		/// </summary>
		public const int SI_EXSPEC_PROJ_VERFIY = 6000;				// 検証
		public const int SI_EXSPEC_PROJ_COMPRESS = 6100;			// 圧縮/展開
		public const int SI_EXSPEC_PROJ_COPY = 6200;				// コピー
		public const int SI_EXSPEC_PROJ_HISTORY = 6300;				// 履歴
		public const int SI_EXSPEC_PROJ_AUTO_SAVE = 6400;			// 自動バックアップ
		public const int SI_EXSPEC_PROJ_USE_HISTORY = 6500;			// 使用履歴
		/// <summary>
		/// PC_TYPE_CHANGE = 6510 is the only entry in this block that is off the 100 grid. It sits
		/// 10 above PROJ_USE_HISTORY = 6500 and below SI_EXSPEC_DATA_DIR = 6600. This keeps the
		/// order ascending without moving any data-control number.
		/// </summary>
		public const int SI_EXSPEC_PROJ_PC_TYPE_CHANGE = 6510;		// 機種変更

		// データのコントロール
		public const int SI_EXSPEC_DATA_DIR = 6600;					// データのコントロール
		public const int SI_EXSPEC_DATA_OPERATION = 6700;			// データ操作
		public const int SI_EXSPEC_DATA_COMPILE_STATUS = 6800;		// コンパイル処理状態
		public const int SI_EXSPEC_DATA_LIST = 6900;				// リスト
		/// <summary>
		/// The _X and _W suffixes mark two variants of one heading, and each variant gets a full
		/// 100 step instead of an offset (7000 and 7100). SECURITY_PARTS_PROTECTION_W/_X
		/// (9100/9200) and TOOL_OPTION_SETTING_X/_W (31000/31100) use the same scheme.
		/// </summary>
		public const int SI_EXSPEC_DATA_COPY_PASTE_X = 7000;		// データのコピー・切り取り/貼り付け(MELSEC-Q用)
		public const int SI_EXSPEC_DATA_COPY_PASTE_W = 7100;		// データのコピー・切り取り/貼り付け(MELSEC-L用)
		public const int SI_EXSPEC_DATA_CONVINE = 7200;				// データの合成・分割
		/// <summary>
		/// DATA_NORMAL_CONNECTION = 7300 and DATA_PROPERTY = 7400 close the data-control block.
		/// Import and export begin at 7500.
		/// </summary>
		public const int SI_EXSPEC_DATA_NORMAL_CONNECTION = 7300;		// データのコントロール
		public const int SI_EXSPEC_DATA_PROPERTY = 7400;			// プロパティ

		// 他形式からのインポート／他形式へのエクスポート
		public const int SI_EXSPEC_OTHER_FORMAT_DIR = 7500;			// 他形式からのインポート／他形式へのエクスポート
		/// <summary>
		/// Import and export use OTHER_FORMAT_DIR = 7500 with three entries from 7600 to 7800. The
		/// library block then starts at 7900.
		/// </summary>
		public const int SI_EXSPEC_OTHER_FORMAT_GXW2_IMPORT = 7600;	// 他形式からのインポート
		public const int SI_EXSPEC_OTHER_FORMAT_XML_IMPORT = 7700;	// GX LiteからXMLデータをインポートする
		public const int SI_EXSPEC_OTHER_FORMAT_XML_EXPORT = 7800;	// 他形式へのエクスポート

		// ライブラリ
		public const int SI_EXSPEC_LIBRARY_DIR = 7900;				// ライブラリ
		/// <summary>
		/// Library entries run from 8000 to 8700 under LIBRARY_DIR = 7900. The name
		/// LIBRARY_HELP_VIRSION_VIEW is spelled this way and must be referenced exactly so.
		/// </summary>
		public const int SI_EXSPEC_LIBRARY = 8000;					// ライブラリの概要
		public const int SI_EXSPEC_LIBRARY_WINDOW = 8100;			// ライブラリウィンドウ
		public const int SI_EXSPEC_LIBRARY_NEWDATA = 8200;			// ライブラリの新規データ登録
		public const int SI_EXSPEC_LIBRARY_SELECT = 8300;			// 「図形選択機能」を用いたライブラリ登録
		public const int SI_EXSPEC_LIBRARY_COMPILE = 8400;			// ライブラリコンパイル
		public const int SI_EXSPEC_LIBRARY_RELOAD = 8500;			// ライブラリ再ロード
		public const int SI_EXSPEC_LIBRARY_SAVE = 8600;				// ライブラリ保存
		public const int SI_EXSPEC_LIBRARY_HELP_VIRSION_VIEW = 8700;	// ライブラリデータのバージョン表示

		// セキュリティ
		public const int SI_EXSPEC_SECURITY_DIR = 8800;				// セキュリティ
		/// <summary>
		/// Security entries run from 8900 to 9300 under SECURITY_DIR = 8800, and one further entry
		/// follows at 9350.
		/// </summary>
		public const int SI_EXSPEC_SECURITY = 8900;					// セキュリティ
		public const int SI_EXSPEC_SECURITY_KEY = 9000;				// セキュリティキー
		public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_W = 9100;		// プロジェクト用パーツ識別・保護(GX WorksU向け)
		public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_X = 9200;		// プロジェクト用パーツ識別・保護(GX WorksQ向け)
		public const int SI_EXSPEC_SECURITY_REMOTE_PASSWORD = 9300;			// リモートパスワード
		/// <summary>
		/// USER_IDENTIFICATION = 9350 is a half step (+50) above REMOTE_PASSWORD = 9300. It leaves
		/// 49 free numbers on each side before PROJECT_PARTS_SEARCH_DIR = 9400.
		/// </summary>
		public const int SI_EXSPEC_SECURITY_USER_IDENTIFICATION = 9350;				// ユーザー認証

		// 挿入/編集
		// プロジェクトパーツ検索
		public const int SI_EXSPEC_PROJECT_PARTS_SEARCH_DIR = 9400;		// プロジェクト用パーツ検索
		/// <summary>
		/// Parts search is the 9400/9500 pair. Unit I/O follows as two pairs, 9600/9700 and
		/// 9800/9900.
		/// </summary>
		public const int SI_EXSPEC_PROJECT_PARTS_SEARCH = 9500;			// プロジェクト用パーツ検索

		// ユニットIO
		public const int SI_EXSPEC_UNIT_CONFIGURATION_DIR = 9600;		// インテリジェント機能ユニットオートリフレッシュ
		public const int SI_EXSPEC_UNIT_CONFIGURATION = 9700;			// インテリジェント機能ユニットオートリフレッシュ
		public const int SI_EXSPEC_UNIT_IO_CHANGE_DIR = 9800;			// I/O変更
		public const int SI_EXSPEC_UNIT_IO_CHANGE = 9900;				// I/O変更

		// 検証・チエック
		public const int SI_EXSPEC_VERIFY_RES_VIEW_DIR = 10000;			// 検証結果表示
		/// <summary>
		/// Verification results start at VERIFY_RES_VIEW_DIR = 10000, with three entries from 10100
		/// to 10300. The parameter block opens at 10400.
		/// </summary>
		public const int SI_EXSPEC_VERIFY_RES_VIEW = 10100;				// 検証結果表示
		public const int SI_EXSPEC_VERIFY_RES_VIEW_PARAM = 10200;		// 検証結果表示_パラメータ
		public const int SI_EXSPEC_VERIFY_RES_VIEW_ITEM_LIST = 10300;	// 検証対象項目

		// パラメータユニット
		public const int SI_EXSPEC_PARAM_DIR = 10400;					// パラメータユニット
		// 機能取捨選択設定(SIL2プロセスCPUに対応していない)、機能取捨選択詳細設定(SIL2プロセスCPUに対応していない) は　デフォルト値

		// パラメータユニット、システムパラメータ、CPUユニットパラメータ
		public const int SI_EXSPEC_PARAM_SETTING = 10500;						// 機能取捨選択設定
		/// <summary>
		/// Each SIL2 variant sits at +1 from its base. PARAM_SETTING 10500 becomes 10501,
		/// PARAM_SETTING_DETAIL 10600 becomes 10601, and SYSTEM_PARAM 10800 becomes 10801. A base
		/// and its SIL2 variant differ only in the last digit.
		/// </summary>
		public const int SI_EXSPEC_PARAM_SETTING_SIL2 = 10501;					// 機能取捨選択設定(SIL2プロセスCPUに対応している場合)
		public const int SI_EXSPEC_PARAM_SETTING_DETAIL = 10600;				// 機能取捨選択詳細設定
		public const int SI_EXSPEC_PARAM_SETTING_DETAIL_SIL2 = 10601;			// 機能取捨選択詳細設定(SIL2プロセスCPUに対応している場合)
		public const int SI_EXSPEC_PARAM_UNIT_DATA_LIST = 10700;				// ユニット機器リスト一覧
		public const int SI_EXSPEC_SYSTEM_PARAM = 10800;				// システムパラメータ
		public const int SI_EXSPEC_SYSTEM_PARAM_SIL2 = 10801;			// システムパラメータ(SIL2プロセスCPUに対応している場合)

		//	「パラメータ」ボタン		
		public const int SI_EXSPEC_SYSTEM_COMMON_PARAM = 10900;			// 各機能共通項目
		/// <summary>
		/// IO_ASSIGNMENT_SETTING = 10910 is placed +10 above SYSTEM_COMMON_PARAM = 10900. This
		/// keeps it ahead of CPU_UNIT_PARAM = 11000.
		/// </summary>
		public const int SI_EXSPEC_SYSTEM_IO_ASSIGNMENT_SETTING = 10910;	// IO割付設定
																		//	パラメータ
		public const int SI_EXSPEC_CPU_UNIT_PARAM = 11000;				// CPUユニットパラメータ
		/// <summary>
		/// The CPU unit parameters follow the same layout: 11000 and 11100 on the grid, and the
		/// latch setting at 11110, 10 above CPU parameters.
		/// </summary>
		public const int SI_EXSPEC_UNIT_PARAM_CPU = 11100;				// CPUパラメータ
		public const int SI_EXSPEC_CPU_UNIT_PARAM_LATCH = 11110;		// ラッチ設定
		public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL = 11200;		// CPU詳細設定
		/// <summary>
		/// Three CPU detail sub-settings count up by one from PARAM_UNIT_CPU_DETAIL = 11200, giving
		/// 11201, 11202 and 11203.
		/// </summary>
		public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_DEVICE_SETTING = 11201;		// 機能取捨選択設定(CPUユニットパラメータ)
		public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_RAS_SETTING = 11202;			// CPU RAS設定
		public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_MEMORYCARD_SLAVE_SETTING = 11203;	// メモリ/カードスロットスレーブ機能設定
		/// <summary>
		/// Network parameters take 11300, with the detailed settings at 11400. Sub-entries follow
		/// at 11401 (+1) and 11410 (+10).
		/// </summary>
		public const int SI_EXSPEC_UNIT_PARAM_NET = 11300;				// ネットワークパラメータ
		public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL = 11400;		// 通信デバイス詳細設定
		public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_WEB_SVR = 11401;	// Webサーバ機能設定
		public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_SIMPLE_PLC_COMMUNICATION = 11410;	// シンプルPLC間通信機能
		/// <summary>
		/// Intelligent-unit and profile parameters run from 11500 to 11900 in steps of 100.
		/// </summary>
		public const int SI_EXSPEC_UNIT_PARAM_INTELLI = 11500;			// インテリジェント機能ユニットパラメータ
		public const int SI_EXSPEC_UNIT_PARAM_INTELLI_REFRESH = 11600;	// 拡張オートリフレッシュ設定
		public const int SI_EXSPEC_UNIT_PARAM_INTELLI_DETAIL = 11700;	// 機能取捨選択
		public const int SI_EXSPEC_UNIT_PARAM_PROFILE_DETAIL = 11800;	// プロファイル詳細設定
		public const int SI_EXSPEC_UNIT_PARAM_PROFILE_SHEET = 11900;	// 機能取捨選択
		/// <summary>
		/// Remote-password and communication settings fill the range 11950 to 11970 before IO
		/// assignment at 12000. REMOTE_PASSWORD_FXV = 11951 is the base plus 1.
		/// </summary>
		public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD = 11950;	// Ethernetポートのリモートパスワード
		/// <summary>
		/// Most FXV variants are their base plus 1: 11951, 27101, 27601, 31821 and 31831.
		/// PRINT_PLC_BUILT_IN_UNIT_PARAM_FXV is 29010, 10 above PRINT_PLC_PARAM = 29000. MENU_FXV =
		/// 2505 is simply the next free menu number.
		/// </summary>
		public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD_FXV = 11951;	// FXVのリモートパスワードのパラメータ設定
		public const int SI_EXSPEC_UNIT_PARAM_SERIAL_COMMUNICATION_SETTING = 11960;	// シリアル通信機能設定
		public const int SI_EXSPEC_UNIT_PARAM_HIGH_SPEED_IO_SETTING = 11970;		// 高速I/O機能設定

		// IO割付
		public const int SI_EXSPEC_PARAM_AUTO_REFRESH_DEVICE_SETTING = 12000;	// オートリフレッシュデバイス
		// CC-Linkマスタ/ローカル親局、CC-Linkリモート局、CC-LinkIEフィールド機能（親局）、CC-LinkIEフィールド機能（子局）、CC-LinkIE TSN（Master/Local）、CC-LinkIE TSN（SubModule）、AnyWireマスタユニットAJ65BT-64RD3/FX5-ASL-M、AnyWireマスタユニットQJ61CBT91/

		// パラメータ
		public const int SI_EXSPEC_PARAM_PROFILE_X64AD = 12100;				// AD57プロファイル
		/// <summary>
		/// The two profile parameters take 12100 and 12200. The user-defined device pair follows at
		/// 12300 and 12400.
		/// </summary>
		public const int SI_EXSPEC_PARAM_PROFILE_X75P2 = 12200;				// 位置決めユニットプロファイル

		// ユーザ定義装置登録
		public const int SI_EXSPEC_AUTO_ASSIGN_DEV_DIR = 12300;  		// ユーザー定義機器登録
		public const int SI_EXSPEC_AUTO_ASSIGN_DEV = 12400;  			// ユーザー定義機器登録

		// ラベル
		public const int SI_EXSPEC_LABEL_DIR = 12500;					// ラベル
		/// <summary>
		/// Label entries run from 12600 under LABEL_DIR = 12500. Each Unicode variant sits +50
		/// above its base: 12600 becomes 12650, and 12700 becomes 12750.
		/// </summary>
		public const int SI_EXSPEC_LABEL_VIEW = 12600;					// ラベル表示
		public const int SI_EXSPEC_LABEL_VIEW_UNICODE = 12650;			// ラベル表示(unicode)
		public const int SI_EXSPEC_LABEL_EDIT = 12700;					// ラベル編集
		public const int SI_EXSPEC_LABEL_EDIT_UNICODE = 12750;			// ラベル編集(unicode)
		/// <summary>
		/// ARRAY_INITIAL_VALUE = 12775 and USE_REPOSITORY = 12776 fill the gap between
		/// LABEL_EDIT_UNICODE = 12750 and LABEL_AUTO_TRAC = 12800. Further label-edit entries would
		/// have 12777 to 12799 left.
		/// </summary>
		public const int SI_EXSPEC_LABEL_EDIT_ARRAY_INITIAL_VALUE = 12775;	// ラベル編集(配列初期値)
		public const int SI_EXSPEC_LABEL_EDIT_USE_REPOSITORY = 12776;	// ラベル編集(リポジトリの使用)
		public const int SI_EXSPEC_LABEL_AUTO_TRAC = 12800;				// ラベル自動追跡
		public const int SI_EXSPEC_LABEL_ALIAS = 12900;					// ラベルエイリアス
		public const int SI_EXSPEC_LABEL_INIT_VALUE = 13000;			// ラベルの初期値
		public const int SI_EXSPEC_LABEL_IMPORT_EXPORT = 13100;			// ラベルのインポート・エクスポート
		public const int SI_EXSPEC_LABEL_TASK_SETTING = 13200;			// タスク設定(タスク設定項目)
		public const int SI_EXSPEC_LABEL_EXTERNAL_ACCESS = 13300;		// 外部端末通信用ラベルの割付機能
		/// <summary>
		/// SYSTEMLABEL = 13350 is a +50 step between EXTERNAL_ACCESS = 13300 and LABEL_VERIFY =
		/// 13400.
		/// </summary>
		public const int SI_EXSPEC_LABEL_SYSTEMLABEL = 13350;			// システムラベル
		public const int SI_EXSPEC_LABEL_VERIFY = 13400;				// 検証項目

		// ラダー
		public const int SI_EXSPEC_LD_DIR = 13500;						// ラダーエディタ
		/// <summary>
		/// Ladder editor entries start at 13600 under LD_DIR = 13500 and continue in steps of 100
		/// up to LD_COMMON = 18300.
		/// </summary>
		public const int SI_EXSPEC_LD_UNDO_REDO = 13600;				// 「元に戻す」・「やり直し」仕様
		public const int SI_EXSPEC_LD_COPY_PASTE_ZOOM = 13700;			// 部分切換複写・貼付・ズーム
		public const int SI_EXSPEC_LD_CANDIDATE = 13800;				// 入力構成・変換候補
		/// <summary>
		/// SPLIT_WINDOW jumps from CANDIDATE = 13800 straight to 14000. No constant in this class
		/// takes 13900.
		/// </summary>
		public const int SI_EXSPEC_LD_SPLIT_WINDOW = 14000;				// 画面分割
		public const int SI_EXSPEC_LD_WINDOW_TITLE = 14100;				// 画面題目の表示
		public const int SI_EXSPEC_LD_REF_TREE = 14200;					// 参照ツリー
		public const int SI_EXSPEC_LD_LABEL_AUTO_REG = 14300;			// 入力時ラベル自動登録の概説
		public const int SI_EXSPEC_LD_COMPLE_RES_VIEW = 14400;			// コンパイル結果表示
		public const int SI_EXSPEC_LD_OFFLINE_MONITOR = 14500;			// オフラインモニタ
		public const int SI_EXSPEC_LD_TEMPLATE = 14600;					// 定型文登録
		public const int SI_EXSPEC_LD_INPUT_INST_TEXT = 14700;			// 命令テキストの入力
		public const int SI_EXSPEC_LD_ROW_COLUM_EDIT = 14800;			// 行の挿入・行の削除・列幅の変更
		public const int SI_EXSPEC_LD_CIRCUIT_LINE_EDIT = 14900;		// 回路線の引き方・削除
		public const int SI_EXSPEC_LD_CIRCUIT_SYMBOL_INSERT = 15000;	// 回路記号の挿入
		public const int SI_EXSPEC_LD_DOC_EDIT = 15100;					// コメント・ステートメントノートの挿入/変更
		public const int SI_EXSPEC_LD_SIMPLE_EDIT = 15200;				// 回路記号・命令の挿入
		public const int SI_EXSPEC_LD_EXPANSION_COPY = 15300;			// 展開複写と展開貼り付け
		public const int SI_EXSPEC_LD_MOUSE_OPRETION = 15400;			// マウス操作
		public const int SI_EXSPEC_LD_INLINEST = 15500;					// インラインST、SFC記述
		public const int SI_EXSPEC_LD_FBINSTANCE_NAME_EDIT = 15600;		// FBインスタンス名一括取込
		public const int SI_EXSPEC_LD_FB_PROPERTY = 15700;				// プロパティ
		public const int SI_EXSPEC_LD_FB_NAVI = 15800;					// FBナビゲーション
		public const int SI_EXSPEC_LD_NOP_BATCH_INSERT = 15900;			// STEP、MCのNOP-出力一括挿入
		/// <summary>
		/// NOP_BATCH_INSERT_PROGRAM = 15910 sits +10 above NOP_BATCH_INSERT = 15900 and below
		/// FB_NAME_CHANGE_AUTO_UPDATE = 16000.
		/// </summary>
		public const int SI_EXSPEC_LD_NOP_BATCH_INSERT_PROGRAM = 15910;		// プログラム単位でNOP-出力一括挿入
		public const int SI_EXSPEC_LD_FB_NAME_CHANGE_AUTO_UPDATE = 16000;	// FB名変更時に自動更新
		public const int SI_EXSPEC_LD_PROGRAM_VIEW = 16100;					// プログラムビュー
		public const int SI_EXSPEC_LD_STATEMENT_TREE_VIEW = 16200;			// ステートメントツリービュー
		public const int SI_EXSPEC_LD_MC_NEST_VIEW = 16300;					// MCネスト表示
		public const int SI_EXSPEC_LD_LABLE_VIEW_FORMAT = 16400;			// プログラム表示形式の切替
		public const int SI_EXSPEC_LD_PROGRAM_FOLD = 16500;					// ラダー、ST、SFC折り畳みプログラム表示機能
		public const int SI_EXSPEC_LD_INSTRUCTION_HELP = 16600;				// ラダー回路記号選択
		public const int SI_EXSPEC_LD_VERIFY_RES_DETAIL_VIEW = 16700;		// 検証結果の詳細表示
		public const int SI_EXSPEC_LD_SEARCH_REPLACE = 16800;				// 検索・置換
		public const int SI_EXSPEC_LD_SIMPLE_SEARCH = 16900;				// かんたん検索
		public const int SI_EXSPEC_LD_OPTION = 17000;						// 表示オプション
		public const int SI_EXSPEC_LD_MOUSE_GESTURE = 17100;				// マウスジェスチャ
		public const int SI_EXSPEC_LD_PRESENT_VALUE_VIEW = 17200;			// 現在値参照
		public const int SI_EXSPEC_LD_FBINSTANCE_SELECT = 17300;			// FBインスタンス選択機能
		public const int SI_EXSPEC_LD_CIRCUIT_MONITOR_RESISTOR = 17400;		// 回路モニタ登録機能
		public const int SI_EXSPEC_LD_CIRCUIT_DISABLE = 17500;				// 回路再開
		public const int SI_EXSPEC_LD_PRESENT_VALUE_CANGE = 17600;			// 現在値変更
		public const int SI_EXSPEC_LD_FORCED_IO_RESISTOR = 17700;			// 強制I/O登録
		public const int SI_EXSPEC_LD_EXECUTE_CONDITION = 17800;			// 実行条件制限
		public const int SI_EXSPEC_LD_TCVALUE_CHANGE = 17900;				// デジタルタイマ/ローリング表示呼出し回路
		public const int SI_EXSPEC_LD_POWER_FLOW = 18000;					// パワーフロー表示
		public const int SI_EXSPEC_LD_SKELETON = 18100;						// スケルトン表示
		public const int SI_EXSPEC_LD_COMPATIBLE = 18200;					// 互換性
		/// <summary>
		/// LD_COMMON = 18300 is the last ladder entry. ST_DIR follows at 18400, so the ladder and
		/// ST ranges meet without overlapping.
		/// </summary>
		public const int SI_EXSPEC_LD_COMMON = 18300;						// 共通仕様

		// ST
		public const int SI_EXSPEC_ST_DIR = 18400;				// STエディタ
		/// <summary>
		/// The ST editor has 40 entries, from 18500 to 22400 in unbroken steps of 100. Any
		/// insertion inside this range needs an off-grid value such as 18550.
		/// </summary>
		public const int SI_EXSPEC_ST_EDITOR = 18500;			// エディタ
		public const int SI_EXSPEC_ST_PROGRAM_EDIT = 18600;		// プログラム編集全般
		public const int SI_EXSPEC_ST_WINDOW_SAVE_SPEC = 18700;	// 画面下部　
		public const int SI_EXSPEC_ST_PROGRAM_FOLD = 18800;		// プログラム折りたたみ
		public const int SI_EXSPEC_ST_STATUS_BAR = 18900;		// ステータスバー
		public const int SI_EXSPEC_ST_INPUT_OPERATION = 19000;	// 入力補助機能
		public const int SI_EXSPEC_ST_SCROLL = 19100;			// 自由にスクロール
		public const int SI_EXSPEC_ST_SPLIT_WINDOW = 19200;		// 画面分割
		public const int SI_EXSPEC_ST_DRAG_DROP = 19300;		// マウスドラック&ドロップ
		public const int SI_EXSPEC_ST_TOOLTIP = 19400;			// ツールチップ
		public const int SI_EXSPEC_ST_CANDIDATE = 19500;		// 入力候補
		public const int SI_EXSPEC_ST_MENU = 19600;				// 入力メニュー
		public const int SI_EXSPEC_ST_EDIT = 19700;				// 編集
		public const int SI_EXSPEC_ST_LABEL_RESISTOR = 19800;	// ラベルの登録
		public const int SI_EXSPEC_ST_TEMPLATE = 19900;			// 定型文
		public const int SI_EXSPEC_ST_FB_NAVI = 20000;			// 機能ブロック参照
		public const int SI_EXSPEC_ST_SUFFIX = 20100;			// 修飾子解析
		public const int SI_EXSPEC_ST_CROSSREFERENCE = 20200;	// クロスリファレンス
		public const int SI_EXSPEC_ST_USEDEVICE_LIST = 20300;	// 使用デバイス一覧
		public const int SI_EXSPEC_ST_SEARCH_REPLACE = 20400;	// 検索・置換
		public const int SI_EXSPEC_ST_JUMP = 20500;				// ジャンプ
		public const int SI_EXSPEC_ST_BOOKMARK = 20600;			// ブックマーク
		public const int SI_EXSPEC_ST_AUTO_COMPILE = 20700;		// 自動コンパイル
		public const int SI_EXSPEC_ST_COMPILE = 20800;			// コンパイル
		public const int SI_EXSPEC_ST_COLOR_FONT = 20900;		// 色と文字設定
		public const int SI_EXSPEC_ST_REF_WINDOW = 21000;		// 参照窓
		public const int SI_EXSPEC_ST_PARTS_SELECT = 21100;		// パーツ選択
		public const int SI_EXSPEC_ST_HELP = 21200;				// ヘルプ
		public const int SI_EXSPEC_ST_COMPILE_RES_VIEW = 21300;	// コンパイル結果表示
		/// <summary>
		/// The tab that aligns the other trailing comments is missing before this one, but the
		/// constant's value, 21400, still fits the 100 sequence.
		/// </summary>
		public const int SI_EXSPEC_ST_LABEL_VIEW_FORMAT = 21400;// ラベル表示形式の切り替え
		public const int SI_EXSPEC_ST_ZOOM = 21500;				// 拡大・縮小
		public const int SI_EXSPEC_ST_VERIFY = 21600;			// 検証
		public const int SI_EXSPEC_ST_MONITOR_START_STOP = 21700;	// モニタ実行中の表示機能(モニタ開始/停止)
		public const int SI_EXSPEC_ST_MONITOR_VIEW = 21800;			// モニタ実行中の表示機能(モニタ表示オプション)
		public const int SI_EXSPEC_ST_PRESENT_VALUE_VIEW_FORMAT = 21900;	// 現在値参照ウィンドウの表示オプション
		public const int SI_EXSPEC_ST_WATCH_REG = 22000;			// 登録対象
		public const int SI_EXSPEC_ST_PRESENT_VALUE_CHANGE = 22100;	// 現在値変更/現在値変更(スカラー専用ダイアログ)
		public const int SI_EXSPEC_ST_BATCH_COMMENT = 22200;		// コメント作成支援
		public const int SI_EXSPEC_ST_OPTION = 22300;				// オプションの設定
		public const int SI_EXSPEC_ST_INLINE_ST = 22400;			// インラインST記述機能

		//パーツ選択ダイアログ
		public const int SI_EXSPEC_PARTS_SELECT_DIR = 22500;						// パーツ選択ダイアログ
		/// <summary>
		/// Parts selection takes 22500 to 22800. Device comments then use 22900 to 23600 with the
		/// same heading-first layout.
		/// </summary>
		public const int SI_EXSPEC_PARTS_SELECT_WINDOW = 22600;						// パーツ選択ウィンドウ
		public const int SI_EXSPEC_PARTS_SELECT_CLASSIFY = 22700;					// パーツ選択ツリービューの分類
		public const int SI_EXSPEC_PARTS_SELECT_UNIT_PARTS_AUTO_REG = 22800;		// ユニットパーツ自動登録機能

		// デバイスコメント
		public const int SI_EXSPEC_DEVCMNT_DIR = 22900;							// デバイスコメント
		public const int SI_EXSPEC_DEVCMNT_EDITOR = 23000;						// デバイスコメントエディタ
		public const int SI_EXSPEC_DEVCMNT_UNUSED_COMMENT_DELETE = 23100;		// 未使用コメント削除
		public const int SI_EXSPEC_DEVCMNT_ALL_CLEAR = 23200;					// 全デバイスコメントクリア
		public const int SI_EXSPEC_DEVCMNT_EDIT = 23300;						// 編集
		public const int SI_EXSPEC_DEVCMNT_IMPORT_EXPORT = 23400;				// デバイスコメントのインポート・エクスポート
		public const int SI_EXSPEC_DEVCMNT_MULTI_COMMENT = 23500;				// 複数行デバイスコメントのプログラム編集中の表示
		public const int SI_EXSPEC_DEVCMNT_VERIFY_RES = 23600;					// デバイスコメント検証結果

		// デバイスメモリ
		public const int SI_EXSPEC_DEVMEM_DIR = 23700;							// デバイスメモリ
		/// <summary>
		/// Device memory entries run from 23800 to 24800 under DEVMEM_DIR = 23700. The
		/// layout-editor entry DEVMEM_UI = 3800 belongs to the earlier block and is a different
		/// number.
		/// </summary>
		public const int SI_EXSPEC_DEVMEM_SETTING = 23800;						// ファイルレジスタ設定
		public const int SI_EXSPEC_DEVMEM_FILL = 23900;							// フィル
		public const int SI_EXSPEC_DEVMEM_INPUT_ASCII = 24000;					// ASCII文字列入力
		public const int SI_EXSPEC_DEVMEM_SEARCH_REPLACE = 24100;				// 検索・置換
		public const int SI_EXSPEC_DEVMEM_COPY_PASTE_TO_EXCEL = 24200;			// コピーとエクセルに貼り付け
		public const int SI_EXSPEC_DEVMEM_EDITOR_SETTING = 24300;				// デバイスメモリエディタ  エディタ設定
		public const int SI_EXSPEC_DEVMEM_PLC_UPLOAD_DOWNLOAD = 24400;			// PCからPLCメモリへの読込み/PLCメモリからPCへの読込み
		public const int SI_EXSPEC_DEVMEM_IMPORT_EXPORT = 24500;				// インポート/エクスポート
		public const int SI_EXSPEC_DEVMEM_VERIFY_RES = 24600;					// デバイスメモリ検証結果
		public const int SI_EXSPEC_DEVMEM_VIEW_RES_INVESTIGATION = 24700;		// 表示形式の調査結果
		public const int SI_EXSPEC_DEVMEM_QXBUS_DEVICE_LIST = 24800;			// QXBUSデバイスリスト(Q171ENCの場合)

		// デバイス初期値
		public const int SI_EXSPEC_DEVINIT_VALUE_DIR = 24900;					// デバイス初期値
		/// <summary>
		/// Device initial values are the 24900/25000 pair. The search and cross-reference entries
		/// then fill 25100 to 25500.
		/// </summary>
		public const int SI_EXSPEC_DEVINIT_VALUE = 25000;						// デバイス初期値の定義

		// クロスリファレンス
		public const int SI_EXSPEC_SEARCH_REPLACE_DIR = 25100;					// 検索・置換
		public const int SI_EXSPEC_SEARCH_REPLACE = 25200;						// 検索・置換
		public const int SI_EXSPEC_SEARCH_REPLACE_GLOBAL = 25300;				// 検索・置換対象
		public const int SI_EXSPEC_CROSSREFERENCE_DIR = 25400;					// クロスリファレンス
		public const int SI_EXSPEC_CROSSREFERENCE = 25500;						// クロスリファレンス

		// コンパイル
		public const int SI_EXSPEC_COMPILE_DIR = 25600;							// コンパイル
		/// <summary>
		/// Compile takes 25600 to 25800 and connection takes 25900 to 26100. Each is a _DIR heading
		/// followed by its entries at 100 steps.
		/// </summary>
		public const int SI_EXSPEC_COMPILE = 25700;								// コンパイル
		public const int SI_EXSPEC_COMPILE_ONLINE_CHANGE = 25800;				// オンライン変更

		// 接続
		public const int SI_EXSPEC_CONNECT_DIR = 25900;							// 接続
		public const int SI_EXSPEC_CONNECT_SETTING = 26000;						// 接続設定
		public const int SI_EXSPEC_CONNECT_ROUTE_LIST = 26100;					// ダイレクト、異機種以外の経路一覧

		// オンライン
		// オンライン操作
		public const int SI_EXSPEC_ONLINE_DIR = 26200;							// オンライン
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD = 26300;			// PLCからPCへの読込み/PCからPLCへの書込み
		/// <summary>
		/// The sixteen upload/download sub-cases count up by one from 26301 to 26316 under their
		/// parent 26300. The next section starts at 26400, so 26317 to 26399 are still free.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_SDMEMCARD = 26301;	// PLCからPCへの読込み/PCからPLCへの書込み　SDメモリカードPLCの場合
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_PROGRAM = 26302;	// PLCユーザーデータ以外の項目のあるPLCの場合
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_NETWORK = 26303;	// ネットワークに対応しているPLCの場合
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SELECT_FAVORITE = 26304;	// お気に入りの場合
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_FILEREGISTER = 26305;	// ファイルレジスタ表示対象機種 
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LOCALDEVICE = 26306;	// ローカルデバイス表示対象機種 
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SD = 26307;	// ・特殊D点数表示対象機種 (1700点)
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SM = 26308;	// ・特殊M点数表示対象機種(9000点)
		/// <summary>
		/// DISPLAY_DEVPOINT_Z = 26309 and WATCH_DISPLAY_DEVPOINT_Z = 27401 carry the same label but
		/// are separate numbers in separate sections.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_Z = 26309;	// ・Z点数表示対象機種(20点)
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SUPPORT_BOOTRUN = 26310;	// ブートラン機能対応していないPLCと対応しているPLC
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LINKDEVICE = 26311;   //リンクデバイス表示対象機種
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_CPUTYPE_DIFFERENT = 26312;  //PLCメモリ＿NW有のPCからNW無のPLCへの書込み
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_SIL2_UNIT = 26313;  //SIL2
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_FILE_IDENTIFICATION_INFO = 26314;  //シンプルモーションユニット接続時のファイル識別情報チェックについて
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_UNITPARAMETER = 26315;  // PLCメモリからPCの読込、PCからPLC書込の[ユニットパラメータ] ターゲット名にパラメータを反映できないための対処とチェック項目
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_BUFDEVICE = 26316;  //バッファメモリデバイス表示対象機種

        public const int SI_EXSPEC_ONLINE_PLC_DATA_DELETE = 26400;		// PLCユーザーデータの部分削除機能
		// PLCコンソール操作
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION = 26500;	// PLCコンソール操作
		/// <summary>
		/// Console-operation sub-numbers have two levels. The tens digit selects a group (26510 CPU
		/// memory, 26520 user data, 26530 remote operation), and the ones digit picks an item
		/// inside it, so CPUMEMORY_CLEAR is 26514.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY = 26510;//CPU内蔵メモリ
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_SDMEMORYCARD = 26511;//PLCメモリにSDメモリカードのある機種
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_FILEREGISTER = 26512;	//対象機種はファイルレジスタ
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_NO_SUPPORT_FILEREGISTER = 26513;	//対象機種はファイルレジスタ以外
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_CLEAR = 26514;	//パラメータ、プログラムメモリとプログラム・データメモリ
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_SUPPORT_BACKUPRESTORE = 26515;	//バックアップ/リストア機能対応
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA = 26520;	//ユーザーデータ
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_SDMEMCARD = 26521;	//PLCメモリにSDメモリカードのある機種
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_PROGRAM = 26522;	//ユーザーデータ以外の項目のあるPLC
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE = 26530;	//リモート操作
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_PANEL = 26531;	//FX3G以降
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_EXEC_TARGET = 26532;	//FX3G以降、FX3s、iQシリーズ
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_MOVEMENT_IN_RUN = 26533;	//iQシリーズ以外の機種
		/// <summary>
		/// REMOTE_ENABLE_PAUSE = 26534 has no trailing label. Its place in the 26530
		/// remote-operation group is the only grouping the code gives it.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_ENABLE_PAUSE = 26534;
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_FXV = 26535;	// FXV対象機種
		/// <summary>
		/// USERDATA_FXV = 26570 is not in the 26520 user-data group; it takes a tens group of its
		/// own. REMOTE_DISPLAY_FXV = 26535 stays inside the remote group.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_FXV = 26570;	// FXV対象機種
		// PLC検証
		public const int SI_EXSPEC_ONLINE_PLC_VERIFY = 26600;				// PLC検証結果
		/// <summary>
		/// PLC verification is 26600. This slave-setting entry uses 26650, +50 above it and below
		/// the investigation entries that start at 26700.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_SLAVESETTING_DISPLAY_PANEL = 26650;	// 機器を対象にした場合

		// 通信状態の調査結果表示
		public const int SI_EXSPEC_ONLINE_VIEW_MESSEGE_INVESTIGATION = 26700;	// 通信状態の調査結果表示
		/// <summary>
		/// The communication investigation, reconnection and data-operation entries take 26700,
		/// 26800 and 26900. This brings the online section up to MONITOR_DIR = 27000.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_CLOCK_SETTING_MESSEGE_INVESTIGATION = 26800;	// 再接続方法の検討
		// データ操作の検討
		public const int SI_EXSPEC_ONLINE_DATA_OPERATION_VIEW_CANGE_POINT = 26900;	// データ操作の検討

		// モニタ
		public const int SI_EXSPEC_MONITOR_DIR = 27000;						// モニタ
		/// <summary>
		/// Monitor sub-entries use the 27100s. 27101 and 27102 are variants of MONITOR, while
		/// 27110, 27120 and 27130 open small groups of their own.
		/// </summary>
		public const int SI_EXSPEC_MONITOR = 27100;							// モニタ
		public const int SI_EXSPEC_MONITOR_FXV = 27101;						// モニタ FXV
		public const int SI_EXSPEC_MONITOR_SCAN_TIME_CLEAR = 27102;			// モニタ スキャンタイムクリア
		public const int SI_EXSPEC_OFFLINE_MONITOR = 27110;					// オフラインモニタ
		public const int SI_EXSPEC_MONITOR_STATUS_DUPLEX_BUTTON_VISIBLE = 27120;	// モニタステータス画面のデュプレクスボタンの表示有無
		//   モニタ状態画面の「50msecスキャンタイム」、「定周期ウォッチドックタイマ」、「定周期演算時間」
		// 「拡張ファイルレジスタ使用数」=「0 / 65536 point」の表示有無
		public const int SI_EXSPEC_MONITOR_STATUS_GET_DUAL_SYSTEM_INFO  = 27121;
		/// <summary>
		/// The buffer-memory monitor group uses 27130 to 27136, one step per item, all below
		/// BATCH_MON_INVESTIGATION = 27200.
		/// </summary>
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR = 27130;					// バッファメモリモニタ
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_PROGRAM = 27131;	// 配置メモリを読み込むPLCの場合
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_DEVICECOMMENT_COMBO = 27132;	// デバイスコメント表示コンボボックス 非表示／表示
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_GET_DEVICECOMMENT = 27133;	// デバイスコメント表示コンボボックス 非表示／表示
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_EVENT_DEVICECOMMENT = 27134;	// 関連するスレッドイベント
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_UNUSABLE_DEVICE_MESSAGE = 27135;	// 操作対象PLCがバッファメモリモニタに対応するが、動作させるプロジェクトにバッファメモリデバイスが基づいている機種（R16NCPU、R33CPU）でない場合表示するメッセージ
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_BUFDEVICE = 27136;	// バッファメモリデバイスのある機種


		/// <summary>
		/// MOTION_MONITOR_EXE_PATH = 27250 is a +50 step between 27200 and WATCH_DIR = 27300.
		/// </summary>
		public const int SI_EXSPEC_BATCH_MON_INVESTIGATION = 27200;			// まとめてモニタ実行中の検討結果
		public const int SI_EXSPEC_MOTION_MONITOR_EXE_PATH = 27250;			// モーションモニタ実行プログラムのパス
		/// <summary>
		/// Watch entries are WATCH_DIR = 27300 and WATCH = 27400, with 27401 to 27403 as sub-items
		/// of WATCH.
		/// </summary>
		public const int SI_EXSPEC_WATCH_DIR = 27300;						// ウォッチ
		public const int SI_EXSPEC_WATCH = 27400;			                // ウォッチ
		public const int SI_EXSPEC_WATCH_DISPLAY_DEVPOINT_Z= 27401;	// ・Z点数表示対象機種(20点)
		public const int SI_EXSPEC_WATCH_INTELLIWATCH = 27402;				// ウォッチ(インテリジェントウォッチ)
		public const int SI_EXSPEC_WATCH_INTELLIWATCH_REGISTER = 27403;		// ウォッチ(インテリジェントウォッチ)登録

		// 診断
		public const int SI_EXSPEC_DIAGNOSE_DIR = 27500;					// 診断
		/// <summary>
		/// Diagnosis uses 27600 and its sub-values. 27601 is a variant, the 27610s cover Ethernet,
		/// 27620/27621 cover PLC diagnosis, 27625/27626 cover simple CPU, and 27630 to 27632 cover
		/// system monitor and CCIEF.
		/// </summary>
		public const int SI_EXSPEC_DIAGNOSE = 27600;						// 診断
		public const int SI_EXSPEC_DIAGNOSE_FXV = 27601;					// 診断 FXV
		public const int SI_EXSPEC_DIAGNOSE_ETHERNET = 27610;				// 診断 Ethernet診断
		public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_CPU = 27611;	// CPU内蔵Ethernetの診断 診断対象有り
		public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_UNIT = 27612;	// Ethernetユニットの診断 診断対象有り
		public const int SI_EXSPEC_DIAGNOSE_UNIT = 27620;					// PLC診断
		public const int SI_EXSPEC_DIAGNOSE_UNIT_CPUTYPE_STRING = 27621;	// PLC診断 FNCxxxの文字列取得
		public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU = 27625;				// シンプルCPU診断
		public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU_COMMUNICATION = 27626;	// シンプルCPU診断 間接指定(Ethernet経由での通信)
		public const int SI_EXSPEC_DIAGNOSE_SYSMON = 27630;					// システムモニタ
		public const int SI_EXSPEC_DIAGNOSE_SYSMON_DISPLAY_CPU = 27631;		// システムモニタ パラメータ
		public const int SI_EXSPEC_DIAGNOSE_CCIEF = 27632;					// CCIEF診断
		/// <summary>
		/// The event history pair is 27700/27800, with a diagnosis display variant at 27801. The
		/// log entries at 27900 and 28000 close the section.
		/// </summary>
		public const int SI_EXSPEC_EVENT_HISTORY_DIR = 27700;				// PLCイベント履歴
		public const int SI_EXSPEC_EVENT_HISTORY = 27800;					// PLCイベント履歴
		public const int SI_EXSPEC_EVENT_HISTORY_DISPLAY_DIAGTITLE = 27801;	// PLCイベント履歴　診断表示
		public const int SI_EXSPEC_LOG_FUNC = 27900;						// ログデータ取り扱い
		public const int SI_EXSPEC_LOG = 28000;								// ログ

		// テレビ会議
		public const int SI_EXSPEC_TEL_DIR	= 28100;						// テレビ会議
		/// <summary>
		/// The conference pair 28100/28200 is written with tab alignment instead of single spaces,
		/// but the values are ordinary ints on the same grid.
		/// </summary>
		public const int SI_EXSPEC_TEL		= 28200;						// テレビ会議

		// 設定
		public const int SI_EXSPEC_CONFIG_DIR = 28300;						// 設定

		// 印刷
		public const int SI_EXSPEC_PRINT_DIR = 28400;						// 印刷
		/// <summary>
		/// Printing runs from 28500 to 30600 under PRINT_DIR = 28400. CONFIG_DIR = 28300, declared
		/// just before, has no entry of its own between 28300 and 28400.
		/// </summary>
		public const int SI_EXSPEC_PRINT_COMMON = 28500;					// 印刷 共通
		public const int SI_EXSPEC_PRINT_PREVIEW = 28600;					// 印刷プレビュー
		public const int SI_EXSPEC_PRINT_COVER = 28700;						// 表紙
		public const int SI_EXSPEC_PRINT_LD = 28800;						// ラダー
		public const int SI_EXSPEC_PRINT_ST = 28900;						// ST、SFC
		public const int SI_EXSPEC_PRINT_PLC_PARAM = 29000;					// プロジェクト(PLCパラメータ)
		public const int SI_EXSPEC_PRINT_PLC_BUILT_IN_UNIT_PARAM_FXV = 29010;	// FXV
		public const int SI_EXSPEC_PRINT_NET_PARAM = 29100;					// プロジェクト(ネットワークパラメータ)
		public const int SI_EXSPEC_PRINT_INTELLI_UNIT = 29200;				// プロジェクト(インテリジェント機能ユニットパラメータ)
		public const int SI_EXSPEC_PRINT_LABEL = 29300;						// プロジェクト(ラベル)
		public const int SI_EXSPEC_PRINT_FB_FUN = 29400;					// プロジェクト(FB、ファンクション)
		public const int SI_EXSPEC_PRINT_SFC = 29500;						// プロジェクト(SFC、SFCブロック)
		public const int SI_EXSPEC_PRINT_DEVCMNT = 29600;					// プロジェクト(デバイスコメント)
		public const int SI_EXSPEC_PRINT_DEVMEM = 29700;					// プロジェクト(デバイスメモリ)
		public const int SI_EXSPEC_PRINT_INITDEV = 29800;					// プロジェクト(デバイス初期値)
		/// <summary>
		/// INITDEV_UDEVICE = 29801 is the +1 variant of PRINT_INITDEV = 29800 and is declared
		/// before PRINT_CROSSREFRENCE = 29900.
		/// </summary>
		public const int SI_EXSPEC_PRINT_INITDEV_UDEVICE = 29801;			// プロジェクト(デバイス初期値) DEVICE ユーザー변수 X-W용　PLC 선택	印刷プレビューに出力
		public const int SI_EXSPEC_PRINT_CROSSREFRENCE = 29900;				// プロジェクト(クロスリファレンス)
		public const int SI_EXSPEC_PRINT_USEDEV_LIST = 30000;				// プロジェクト(使用デバイス一覧)
		public const int SI_EXSPEC_PRINT_TCVALUE = 30100;					// プロジェクト(TC値)
		public const int SI_EXSPEC_PRINT_STATEMENT_NOTE = 30200;			// プロジェクト(ステートメントノート出力)
		public const int SI_EXSPEC_PRINT_PROJECT_LIST = 30300;				// プロジェクト一覧
		public const int SI_EXSPEC_PRINT_PRODUCT_LIST = 30400;				// 製品情報一覧(各プロジェクトの対象PLCなのか)
		public const int SI_EXSPEC_PRINT_SYSTEM = 30500;					// システム情報
		public const int SI_EXSPEC_PRINT_VERIFY = 30600;					// 検証結果

		// ヘルプ
		public const int SI_EXSPEC_HELP_DIR = 30700;						// ヘルプ
		/// <summary>
		/// Help is the 30700/30800 pair. The tool section starts at TOOL_DIR = 30900.
		/// </summary>
		public const int SI_EXSPEC_HELP = 30800;							// 概要

		// ツール
		public const int SI_EXSPEC_TOOL_DIR = 30900;						// ツール
		public const int SI_EXSPEC_TOOL_OPTION_SETTING_X = 31000;			// 時計機能				
		public const int SI_EXSPEC_TOOL_OPTION_SETTING_W = 31100;			// 初期起動プロジェクトを設定する場合	
		public const int SI_EXSPEC_TOOL_MEMCARD_RW = 31200;					// SDメモリカード読出し、書込み
		/// <summary>
		/// Memory-card and memory-calculation tools each have +1 sub-entries: 31201 below 31200,
		/// and 31301 and 31302 below 31300.
		/// </summary>
		public const int SI_EXSPEC_TOOL_MEMCARD_RW_DISPLAY_SDMEMCARD =31201;// 没　
		public const int SI_EXSPEC_TOOL_MEM_CALC = 31300;					// メモリ使用量計算
		public const int SI_EXSPEC_TOOL_MEM_CALC_DISPLAY_SDMEMCARD = 31301; // sdメモリカードのある機種
		public const int SI_EXSPEC_TOOL_MEM_CALC_PROGRAM = 31302;
		public const int SI_EXSPEC_TOOL_PROG_CHECK = 31400;					// プログラム検査
		public const int SI_EXSPEC_TOOL_PARAM_CHECK = 31500;				// パラメータ検査
		public const int SI_EXSPEC_TOOL_PARAM_CHECK_LIST = 31600;			// パラメータ検査関数一覧
		public const int SI_EXSPEC_TOOL_PARAM_CLEAR = 31700;				// パラメータクリア機能
		public const int SI_EXSPEC_TOOL_PARAM_SET_DEFAULT = 31800;			// パラメータ初期値再設定機能
		/// <summary>
		/// Logging, realtime monitor and firmware update are placed between PARAM_SET_DEFAULT =
		/// 31800 and KEY_CUSTOMIZE_DIR = 31900. They use tens (31810, 31820, 31830), with their FXV
		/// variants at +1.
		/// </summary>
		public const int SI_EXSPEC_TOOL_LOGGING_CONFIGURATION_TOOL = 31810;	// ロギング設定ツール
		public const int SI_EXSPEC_TOOL_REALTIME_MONITOR = 31820;			// リアルタイムモニタ
		public const int SI_EXSPEC_TOOL_REALTIME_MONITOR_FXV = 31821;
		public const int SI_EXSPEC_TOOL_FIRMWARE_UPDATE = 31830;			// ファームウェアアップデート
		public const int SI_EXSPEC_TOOL_FIRMWARE_UPDATE_FXV = 31831;		// FXV

		// キーカスタマイズ
		public const int SI_EXSPEC_KEY_CUSTOMIZE_DIR = 31900;				// キーカスタマイズ
		/// <summary>
		/// Key customisation takes 31900 to 32100. The simple motion pair follows at 32200/32300,
		/// and the FX group at 32400 to 32600.
		/// </summary>
		public const int SI_EXSPEC_KEY_CUSTOMIZE = 32000;					// キーカスタマイズ
		public const int SI_EXSPEC_KEY_CUSTOMIZE_SHORTCUT = 32100;			// ショートカットカテゴリリスト

		// SIMPLEMOTION UNIT
		public const int SI_EXSPEC_SIMPLEMOTION_DIR = 32200;				// シンプルモーションユニット
		public const int SI_EXSPEC_SIMPLEMOTION = 32300;					// シンプルモーションユニット

		// FX
		public const int SI_EXSPEC_EX_ID_CONSTRAINT_DIR = 32400;			// FX
		public const int SI_EXSPEC_EX_ID_CONSTRAINT = 32500;				// FX
		public const int SI_EXSPEC_EX_ID_CONSTRAINT_USER1 = 32600;			// FX

		// NaviOpe
		public const int SI_EXSPEC_IQ_COOP_DIR = 32700;						// NaviOpe
		/// <summary>
		/// The NaviOpe entries run from 32700 to 32900, and the unit-configuration items take
		/// irregular offsets above IQ_COOP = 32900: 32904, 32905, 32911, 32912 and 32920.
		/// </summary>
		public const int SI_EXSPEC_IQ_NAVI_OPE = 32800;						// NaviOpe
		public const int SI_EXSPEC_IQ_COOP = 32900;							// NaviOpe
		public const int SI_EXSPEC_IQ_CCLINK_UNIT_CONFIG = 32904;			// NaviOpe CC-Linkユニットコンフィグレーション
		public const int SI_EXSPEC_IQ_ALLOCATION = 32905;					// NaviOpe MELSECNET/H、CC-Linkの優先方法設定ダイアログ
		public const int SI_EXSPEC_IQ_ASLINK_UNIT_CONFIG = 32911;			// NaviOpe AnyWireユニットコンフィグレーション
		public const int SI_EXSPEC_IQ_REMOTE_IO_EXTENSION = 32912;			// NaviOpe MELSECNET/H、CC-Link IE フィールド機能、CC-Link IEコントローラネットワーク機能、EtherNET/IP機能、Modbus/TCP機能、CC-Link機能、AnyWire機能、Ethernet機能、CC-Link IE TSN
		public const int SI_EXSPEC_IQ_TSN_UNIT_CONFIG = 32920;				// NaviOpe CC-Link IE TSNユニットコンフィグレーション

		// FBD LD
		public const int SI_EXSPEC_FBDLD_SUFFIX = 32950;					// FBD LDが共通仕様として
		/// <summary>
		/// The FBD LD entries fit into the 50 numbers before CONSTRAINT_DIR = 33000, at 32950,
		/// 32960 and 32961.
		/// </summary>
		public const int SI_EXSPEC_FBDLD_INLINE_ST = 32960;					// インラインST記述機能対応
		public const int SI_EXSPEC_FBDLD_INLINE_ST_SUPPORT_VERSION = 32961;	// FBDLD的Basicバージョンチェック

		// 制約事項
		public const int SI_EXSPEC_CONSTRAINT_DIR = 33000;									// 制約事項
		/// <summary>
		/// From 33000 to 34100 each topic is a _DIR heading followed by its entry 100 higher. The
		/// six pairs are constraints, GX Works2 differences, troubleshooting, other considerations,
		/// other differences and reserved words.
		/// </summary>
		public const int SI_EXSPEC_CONSTRAINT = 33100;										// 制約事項

		// GX Worsk2との差分
		public const int SI_EXSPEC_DIFFERENCE_GXW2_DIR = 33200;								// GX Worsk2との差分
		public const int SI_EXSPEC_DIFFERENCE_GXW2 = 33300;									// GX Worsk2との差分

		// トラブルシューティング
		public const int SI_EXSPEC_TROUBLESHOOTING_DIR = 33400;								// トラブルシューティング
		public const int SI_EXSPEC_TROUBLESHOOTING = 33500;									// トラブルシューティング

		// その他の検討・資糧
		public const int SI_EXSPEC_CONSIDERATION_DIR = 33600;								// その他の検討・資糧
		public const int SI_EXSPEC_CONSIDERATION = 33700;									// その他の検討・資糧

		// その他の相違点
		public const int SI_EXSPEC_OTHER_SECTION_DIR = 33800;								// その他の相違点
		public const int SI_EXSPEC_OTHER_SECTION = 33900;									// その他の相違点

		// 予約語関連
		public const int SI_EXSPEC_WORD_DIR = 34000;										// 予約語関連
		public const int SI_EXSPEC_WORD = 34100;											// 予約語関連


		/**
		 * デュプレクス機器に関しての製品仕様書
		 */
		public const int SI_EXSPEC_DUPLEX_OPERATION_DIALOG_DISPLAY					= 34201;	//デュプレクス運用表示ダイアログ
		/// <summary>
		/// The duplex dialog numbers start at 34201 instead of 34200, so the round hundreds in this
		/// last block are 34300 to 34600 only.
		/// </summary>
		public const int SI_EXSPEC_DUPLEX_OPERATION_NO_DUPLEX_MESSAGE				= 34202;	//デュプレクスメッセージ (通信メニュー>　デュプレクス運用表示)
		public const int SI_EXSPEC_MEMORYDUMP										= 34300;	//MCメモリダンプ
		public const int SI_EXSPEC_SFC												= 34400;	//SFCステータス
		public const int SI_EXSPEC_GUIDANCE_WINDOW									= 34500;	//ガイダンスウィンドウ
		/// <summary>
		/// The outline ends at 34600. The SI_LANGSPEC_DOC declared after it is 2, a document-level
		/// number like SI_EXSPEC_DOC = 1, so the ascending order holds only within the SI_EXSPEC_
		/// names.
		/// </summary>
		public const int SI_EXSPEC_MOTION_CONTROL									= 34600;	//モーション制御、微少増設ユニット
		
		// 調査結果仕様書
		public const int SI_LANGSPEC_DOC = 2;									// 言語_概要対応
	}
}
