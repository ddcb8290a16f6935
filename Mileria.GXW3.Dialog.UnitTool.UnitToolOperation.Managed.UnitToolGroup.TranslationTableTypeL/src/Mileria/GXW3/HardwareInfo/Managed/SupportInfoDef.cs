/*
 * Holds integer constants and nothing else: six level values from SI_PATTERN_DEFAULT at 0 up to
 * SI_PATTERN_5 at 5, a long table of index numbers for the sections of one specification document,
 * and one index for a second document. The class keeps no state. Every member is a const, and the
 * public constructor has an empty body, so no call order matters and a new instance carries
 * nothing. Top-level spec indices step by 100. Names ending in _DIR open a section, and smaller
 * offsets place sub-items between one hundred and the next. Because the groups reuse small
 * numbers, a bare value does not show which group it came from.
 */
namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// サポート情報定義クラス
    /// </summary>
    class SupportInfoDef
    {
        #region パターン_
        /// <summary>
        /// 機能詳細レベル度合い
        /// </summary>
        public const int SI_PATTERN_DEFAULT = 0;
        /// <summary>
        /// 機能詳細レベル度合い1
        /// </summary>
        public const int SI_PATTERN_1 = 1;
        /// <summary>
        /// 機能詳細レベル度合い2
        /// </summary>
        public const int SI_PATTERN_2 = 2;
        /// <summary>
        /// 機能詳細レベル度合い3
        /// </summary>
        public const int SI_PATTERN_3 = 3;
        /// <summary>
        /// 機能詳細レベル度合い4
        /// </summary>
        public const int SI_PATTERN_4 = 4;
        /// <summary>
        /// 機能詳細レベル度合い5
        /// </summary>
        public const int SI_PATTERN_5 = 5;
        #endregion パターン

        #region 外部仕様編 インデックス_
        /// <summary>
        /// At 1, this is the only spec index below 100, and it equals SI_PATTERN_1. Code that
        /// receives a plain 1 must already know whether it holds a pattern level or a document
        /// index. Each member is a const, so the compiler copies the number into every place that
        /// uses it, and code that uses it must be rebuilt to see a changed value.
        /// </summary>
        public const int SI_EXSPEC_DOC = 1;                           // ドキュメント
        /// <summary>
        /// Top-level entries start here and step by 100. A name ending in _DIR opens a section, and
        /// the entries after it, up to the next _DIR, belong to that section. For example, 100
        /// opens a section, 200 is its only entry, and 300 opens the next.
        /// </summary>
        public const int SI_EXSPEC_BRIEF_DIR = 100;                   // □一般
        public const int SI_EXSPEC_BRIEF = 200;                       // 概要
        /// <summary>
        /// The section opened at 300 holds four top-level entries, 400, 500, 600 and 700. It ends
        /// at 800, the next value with the _DIR suffix.
        /// </summary>
        public const int SI_EXSPEC_SYSCONF_DIR = 300;                 // □システム構成
        public const int SI_EXSPEC_SYSCONF = 400;                     // システム構成
        public const int SI_EXSPEC_SYSCONF_DEV = 500;                 // デバイスノード
        public const int SI_EXSPEC_SYSCONF_ATCH = 600;                // 第2アプリケーションアイコン
        public const int SI_EXSPEC_ENVIRONMENT = 700;                 // 動作環境
        /// <summary>
        /// The section opened at 800 runs from 900 through 1600, eight entries at the plain 100
        /// step with no sub-items.
        /// </summary>
        public const int SI_EXSPEC_INSTALL_DIR = 800;                 // □インストール
        public const int SI_EXSPEC_INSTALL = 900;                     // インストール
        public const int SI_EXSPEC_REGISTRY = 1000;                   // レジストリ
        public const int SI_EXSPEC_SPECIFICATION = 1100;              // GXDevelop仕様の概要
        public const int SI_EXSPEC_PUBLIC_SPEC = 1200;                // システムの概要
        public const int SI_EXSPEC_PERFORMANCE_SPEC = 1300;           // PLCの機能と性能
        public const int SI_EXSPEC_PROGRAMMING_SPEC = 1400;           // ソフトウェアの機能と性能
        public const int SI_EXSPEC_APPEARANCE = 1500;                 // GXDevelopソフトウェアパッケージ（初級/中級）の外観
        public const int SI_EXSPEC_FUNCTION = 1600;                   // GXDevelopソフトウェアパッケージ（初級/中級）の機能
        /// <summary>
        /// 1700 and 1900 each open a section with exactly one entry, 1800 and 2000. This is the
        /// smallest form a section takes in this table.
        /// </summary>
        public const int SI_EXSPEC_OVERALLSPEC_DIR = 1700;            // □プログラム概要
        public const int SI_EXSPEC_OVERALLSPEC = 1800;                // プログラム概要
        public const int SI_EXSPEC_FUNCTION_LIST_DIR = 1900;          // □機能リスト
        public const int SI_EXSPEC_FUNCTION_LIST = 2000;              // 機能リスト
        /// <summary>
        /// The section opened at 2100 is long. It runs from 2200 to 3900 before the next head at
        /// 4000 and includes the menu sub-items at 2501 to 2505.
        /// </summary>
        public const int SI_EXSPEC_FUNC_PRECEDENCE_DIR = 2100;        // □機能仕様の順序性
        public const int SI_EXSPEC_FUNC_PRECEDENCE = 2200;            // 機能仕様の順序性
        public const int SI_EXSPEC_FUNC_COMMON = 2300;                // メニュー以外の共通制約機能
        public const int SI_EXSPEC_UNITED_SPEC = 2400;                // ソフトウェアパッケージ統一共通仕様
        /// <summary>
        /// The five values after this one, 2501 to 2505, are 2500 plus 1 to 5. Keeping sub-items
        /// under the next hundred (2600) leaves room for 99 of them below this parent without
        /// touching the next top-level number.
        /// </summary>
        public const int SI_EXSPEC_MENU = 2500;                       // メニュー
        /// <summary>
        /// 2500 + 1 is the first sub-item under the menu entry. It is tied to the hardware tag in
        /// its trailing comment, and the sub-items that follow rise by one each.
        /// </summary>
        public const int SI_EXSPEC_MENU_CLOCK_SETTING = 2501;                         // [FX5]
        public const int SI_EXSPEC_MENU_DUPLEX_OPERATION_DISPLAY = 2502;               // [Q]
        public const int SI_EXSPEC_MENU_DEBUG_MEMORYDUMP_DISPLAY = 2503;               // [Q]
        public const int SI_EXSPEC_MENU_DEBUG_OFFLINEMONITOR_DISPLAY = 2504;           // [Q]
        /// <summary>
        /// 2505 is the last sub-item under 2500. A new one here would take 2506, and any value up
        /// to 2599 still falls below the toolbar entry at 2600.
        /// </summary>
        public const int SI_EXSPEC_MENU_FXV = 2505;                                    // [FXV]
        /// <summary>
        /// After the menu sub-items, numbering goes back to the 100 step: 2600, 2700, 2800 and so
        /// on up to 3900.
        /// </summary>
        public const int SI_EXSPEC_TOOLBAR = 2600;                    // ツールバー
        public const int SI_EXSPEC_SHORTCUT_KEY = 2700;               // ショートカットキー
        public const int SI_EXSPEC_SHORTCUT_MENU = 2800;              // ショートカットメニュー
        public const int SI_EXSPEC_WHOLE_DISPLAY = 2900;              // 全体表示
        public const int SI_EXSPEC_DISPLAY_MESSAGE = 3000;            // 表示メッセージ（すべて）
        public const int SI_EXSPEC_RESERVED_AND_BLOCK_WORD = 3100;    // 予備語と禁則語
        public const int SI_EXSPEC_BLOCK_WORD = 3200;                 // 禁則語について
        public const int SI_EXSPEC_WINDOWS_RESERVED = 3300;           // Windows予約語
        public const int SI_EXSPEC_DATATYPE_RESERVED = 3400;          // プリミティブ型予約語
        public const int SI_EXSPEC_COMPILE_RESERVED = 3500;           // ST文コンパイラ予約語
        public const int SI_EXSPEC_IEC_RESERVED = 3600;               // IEC予約語
        public const int SI_EXSPEC_COMMON_DESIGN_POINT = 3700;        // 共通設計着眼点
        public const int SI_EXSPEC_DEVMEM_UI = 3800;                  // デバイスメモリのユーザーインターフェース
        public const int SI_EXSPEC_DETAIL_FUNC = 3900;                // 機能詳細
        /// <summary>
        /// 4000 opens a section whose eleven entries run from 4100 to 5100, all at the plain 100
        /// step.
        /// </summary>
        public const int SI_EXSPEC_COMMON_VIEW_DIR = 4000;            // □共通機能画面内容
        public const int SI_EXSPEC_COMMON_WORK_WINDOW = 4100;         // 作業ウィンドウ（編集画面）
        public const int SI_EXSPEC_COMMON_STATUS_BAR = 4200;          // ステータスバー
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW = 4300;         // ナビゲーションウィンドウ
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW_PROJECT_VIEW = 4400;  // プロジェクトビュー
        public const int SI_EXSPEC_COMMON_OVERVIEW_BEHAVIOR = 4500;   // ビュー操作総合仕様
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW_SHORTCUT = 4600;   // プロジェクトビュー選択時のショートカット
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW = 4700;        // プロジェクトビューの機能
        public const int SI_EXSPEC_COMMON_OVERVIEW_CONTENTS = 4800;   // 作業ウィンドウ　全体方針　基本仕様
        public const int SI_EXSPEC_COMMON_OUTPUT_WINDOW = 4900;       // 出力ウィンドウ
        public const int SI_EXSPEC_COMMON_COLOR_FONT = 5000;          // 画面の配色、フォント
        public const int SI_EXSPEC_COMMON_COLOR_FONT_LIST = 5100;     // 配色一覧
        /// <summary>
        /// 5200 opens a section with the single entry 5300.
        /// </summary>
        public const int SI_EXSPEC_START_EXIT_DIR = 5200;             // □起動、終了
        public const int SI_EXSPEC_START_EXIT = 5300;                 // 起動、終了
        /// <summary>
        /// The section opened at 5400 runs from 5500 to 6500 and then to 6510. It ends at the head
        /// 6600.
        /// </summary>
        public const int SI_EXSPEC_PROJ_DIR = 5400;                   // □プロジェクト操作
        public const int SI_EXSPEC_PROJ_NEW = 5500;                   // プロジェクト新規作成
        public const int SI_EXSPEC_PROJ_CLOSE = 5600;                 // プロジェクトを閉じる
        public const int SI_EXSPEC_PROJ_OPEN_SAVE = 5700;             // プロジェクト開く／上書き保存
        public const int SI_EXSPEC_PROJ_LINK_GXW2_GD1 = 5800;         // GXWORKS2/GD1のプロジェクトを開く
        public const int SI_EXSPEC_PROJ_DELETE = 5900;                // プロジェクトの削除
        public const int SI_EXSPEC_PROJ_VERFIY = 6000;                // プロジェクトの検証
        public const int SI_EXSPEC_PROJ_COMPRESS = 6100;              // プロジェクトの圧縮
        public const int SI_EXSPEC_PROJ_COPY = 6200;                  // プロジェクトのコピー
        public const int SI_EXSPEC_PROJ_HISTORY = 6300;               // プロジェクトの履歴管理
        public const int SI_EXSPEC_PROJ_AUTO_SAVE = 6400;             // プロジェクトの自動保存
        public const int SI_EXSPEC_PROJ_USE_HISTORY = 6500;           // プロジェクト使用終了情報
        /// <summary>
        /// 6510 is 6500 + 10. It uses the tens digit rather than the ones digit, yet still sits
        /// between its parent 6500 and the next top-level value 6600.
        /// </summary>
        public const int SI_EXSPEC_PROJ_PC_TYPE_CHANGE = 6510;        // プロジェクトのPCタイプ変更
        /// <summary>
        /// 6600 opens a section of eight entries, 6700 through 7400. Two of them, 7000 and 7100,
        /// differ only in the format letter at the end of their names.
        /// </summary>
        public const int SI_EXSPEC_DATA_DIR = 6600;                   // □データ操作
        public const int SI_EXSPEC_DATA_OPERATION = 6700;             // データ操作
        public const int SI_EXSPEC_DATA_COMPILE_STATUS = 6800;        // 最新のコンパイル状態
        public const int SI_EXSPEC_DATA_LIST = 6900;                  // データ一覧
        public const int SI_EXSPEC_DATA_COPY_PASTE_X = 7000;          // コピー＆貼り付け(X形式)
        public const int SI_EXSPEC_DATA_COPY_PASTE_W = 7100;          // コピー＆貼り付け(W形式)
        public const int SI_EXSPEC_DATA_CONVINE = 7200;               // 他のエディタで行った編集結果をコメントと共に結合する
        public const int SI_EXSPEC_DATA_NORMAL_CONNECTION = 7300;     // 接続チェック（通常の結線）
        public const int SI_EXSPEC_DATA_PROPERTY = 7400;              // プロパティ
        /// <summary>
        /// 7500 opens a section of three entries, 7600, 7700 and 7800.
        /// </summary>
        public const int SI_EXSPEC_OTHER_FORMAT_DIR = 7500;           // □他形式ファイルアクセス
        public const int SI_EXSPEC_OTHER_FORMAT_GXW2_IMPORT = 7600;   // GXWORKS2プロジェクト インポート
        public const int SI_EXSPEC_OTHER_FORMAT_XML_IMPORT = 7700;    // XMLファイルのインポート
        public const int SI_EXSPEC_OTHER_FORMAT_XML_EXPORT = 7800;    // XMLファイルのエクスポート
        /// <summary>
        /// 7900 opens a section of eight entries, 8000 through 8700.
        /// </summary>
        public const int SI_EXSPEC_LIBRARY_DIR = 7900;                // □ライブラリ機能
        public const int SI_EXSPEC_LIBRARY = 8000;                    // ライブラリ（プロジェクト共通ライブラリ）
        public const int SI_EXSPEC_LIBRARY_WINDOW = 8100;             // ライブラリウィンドウ
        public const int SI_EXSPEC_LIBRARY_NEWDATA = 8200;            // ライブラリへ登録するために作成するファイル
        public const int SI_EXSPEC_LIBRARY_SELECT = 8300;             // ライブラリ選択
        public const int SI_EXSPEC_LIBRARY_COMPILE = 8400;            // ライブラリのコンパイル
        public const int SI_EXSPEC_LIBRARY_RELOAD = 8500;             // ライブラリを更新する
        public const int SI_EXSPEC_LIBRARY_SAVE = 8600;               // ライブラリを保存する
        public const int SI_EXSPEC_LIBRARY_HELP_VIRSION_VIEW = 8700;  // ライブラリのヘルパとバージョン管理情報表示
        /// <summary>
        /// 8800 opens a section of five entries, 8900 through 9300. Two of them, 9100 and 9200,
        /// differ only in the format letter at the end of their names.
        /// </summary>
        public const int SI_EXSPEC_SECURITY_DIR = 8800;               // □セキュリティ機能
        public const int SI_EXSPEC_SECURITY = 8900;                   // セキュリティ
        public const int SI_EXSPEC_SECURITY_KEY = 9000;               // セキュリティキー
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_W = 9100;   // 部品保護(W形式)
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_X = 9200;   // 部品保護(X形式)
        public const int SI_EXSPEC_SECURITY_REMOTE_PASSWORD = 9300;   // 遠隔パスワード
        /// <summary>
        /// From 9400 to 9900 the table alternates a head and a single entry: 9400/9500, 9600/9700
        /// and 9800/9900.
        /// </summary>
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH_DIR = 9400;   // □プロジェクトパーツ検索
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH = 9500;       // プロジェクトパーツ検索
        public const int SI_EXSPEC_UNIT_CONFIGURATION_DIR = 9600;     // □ユニット構成機能
        public const int SI_EXSPEC_UNIT_CONFIGURATION = 9700;         // ユニット構成機能
        public const int SI_EXSPEC_UNIT_IO_CHANGE_DIR = 9800;         // □ユニット交換機能
        public const int SI_EXSPEC_UNIT_IO_CHANGE = 9900;             // ユニット交換機能
        /// <summary>
        /// 10000 opens a section with three entries, 10100, 10200 and 10300.
        /// </summary>
        public const int SI_EXSPEC_VERIFY_RES_VIEW_DIR = 10000;       // □ユニット検証結果表示
        public const int SI_EXSPEC_VERIFY_RES_VIEW = 10100;           // ユニット検証結果表示
        public const int SI_EXSPEC_VERIFY_RES_VIEW_PARAM = 10200;     // パラメータ設定ウィンドウへの結果表示機能
        public const int SI_EXSPEC_VERIFY_RES_VIEW_ITEM_LIST = 10300; // ユニット検証項目の一覧
        /// <summary>
        /// 10400 opens the widest parameter section. It runs from 10500 to 12200 and mixes +1, +10
        /// and +50 offsets under several parents before the next head at 12300.
        /// </summary>
        public const int SI_EXSPEC_PARAM_DIR = 10400;                 // □パラメータ設定機能
        public const int SI_EXSPEC_PARAM_SETTING = 10500;             // パラメータ設定
        /// <summary>
        /// 10501 is 10500 + 1. The same +1 step, with the same bracket tag, appears at 10601 and
        /// 10801, each placed right after its own parent.
        /// </summary>
        public const int SI_EXSPEC_PARAM_SETTING_SIL2 = 10501;                            // SIL2 [FX5UC(32MT,64MT,96MT)]
        public const int SI_EXSPEC_PARAM_SETTING_DETAIL = 10600;      // パラメータ設定詳細
        public const int SI_EXSPEC_PARAM_SETTING_DETAIL_SIL2 = 10601;                     // SIL2 [FX5UC(32MT,64MT,96MT)]
        public const int SI_EXSPEC_PARAM_UNIT_DATA_LIST = 10700;      // ユニットパラメータ項目とデータ一覧
        public const int SI_EXSPEC_SYSTEM_PARAM = 10800;              // システムパラメータ
        public const int SI_EXSPEC_SYSTEM_PARAM_SIL2 = 10801;                             // SIL2 [FX5UC(32MT,64MT,96MT)]
        public const int SI_EXSPEC_SYSTEM_COMMON_PARAM = 10900;       // システム共通パラメータ
        /// <summary>
        /// 10910 is 10900 + 10. It lies between 10900 and 11000, so it belongs to the 10900 block
        /// by number.
        /// </summary>
        public const int SI_EXSPEC_SYSTEM_IO_ASSIGNMENT_SETTING = 10910; // システム I/O割り当て設定 [FX5UC(対応ファームバージョンのみ)、FX5UJ、FX5、FX5S]
        /// <summary>
        /// 11000 and 11100 carry different names and values even though their trailing comments
        /// match. Code that compares index numbers treats them as two separate entries.
        /// </summary>
        public const int SI_EXSPEC_CPU_UNIT_PARAM = 11000;            // CPUユニットパラメータ
        public const int SI_EXSPEC_UNIT_PARAM_CPU = 11100;            // CPUユニットパラメータ
        /// <summary>
        /// 11110 is 11100 + 10, a tens-digit sub-item under 11100. 11200 follows it.
        /// </summary>
        public const int SI_EXSPEC_CPU_UNIT_PARAM_LATCH = 11110;                          // ラッチ(ファイルレジスタ)パラメータ [FX5UC,FX5UJ,FX5,FX5S]
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL = 11200;     // CPUユニットパラメータ詳細
        /// <summary>
        /// 11201 and 11202 are consecutive +1 sub-items under 11200. 11203 would be the next free
        /// one.
        /// </summary>
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_DEVICE_SETTING = 11201;    // [FX5UC,FX5UJ,FX5,FX5S]
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_RAS_SETTING = 11202;       // [FX5UC,FX5UJ,FX5]
        public const int SI_EXSPEC_UNIT_PARAM_NET = 11300;            // ネットワークユニット
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL = 11400;     // ネットワークパラメータ詳細
        /// <summary>
        /// 11401 (+1) and 11410 (+10) both sit under 11400. Ones-digit and tens-digit offsets can
        /// share one parent as long as each stays below 11500.
        /// </summary>
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_WEB_SVR = 11401;                 // Webサーバー機能 [内蔵Ethernet]
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_SIMPLE_PLC_COMMUNICATION = 11410;// シンプルプログラマブルコントローラ間通信設定 [シリアル通信機能] 
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI = 11500;        // インテリジェント機能ユニットパラメータ
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI_REFRESH = 11600;// インテリジェント機能ユニットパラメータ⇔バッファメモリ書き込み更新
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI_DETAIL = 11700; // インテリジェント機能ユニットパラメータ詳細
        public const int SI_EXSPEC_UNIT_PARAM_PROFILE_DETAIL = 11800; // 特殊ユニットプロファイル詳細
        public const int SI_EXSPEC_UNIT_PARAM_PROFILE_SHEET = 11900;  // 特殊ユニットプロファイルシート枚数
        /// <summary>
        /// 11950, 11960 and 11970 step by ten from the midpoint of the 11900 block. All three stay
        /// below 12000, so by number they follow 11900.
        /// </summary>
        public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD = 11950; // シリアルユニットの遠隔パスワード設定
        public const int SI_EXSPEC_UNIT_PARAM_SERIAL_COMMUNICATION_SETTING = 11960; // シリアル通信設定
        public const int SI_EXSPEC_UNIT_PARAM_HIGH_SPEED_IO_SETTING = 11970;         // 高速I/O割当て設定 [FX5UC(対応ファームバージョンのみ) or FX5UJ]
        public const int SI_EXSPEC_PARAM_AUTO_REFRESH_DEVICE_SETTING = 12000; // 高速更新デバイス設定（オートリフレッシュデバイス表示設定）
        public const int SI_EXSPEC_PARAM_PROFILE_X64AD = 12100;       // X64AD特殊ユニットプロファイル
        public const int SI_EXSPEC_PARAM_PROFILE_X75P2 = 12200;       // X75P2特殊ユニットプロファイル
        /// <summary>
        /// 12300 opens a section with the single entry 12400.
        /// </summary>
        public const int SI_EXSPEC_AUTO_ASSIGN_DEV_DIR = 12300;       // □デバイス自動割り付け機能
        public const int SI_EXSPEC_AUTO_ASSIGN_DEV = 12400;           // デバイス自動割り付け機能
        /// <summary>
        /// 12500 opens a section that runs from 12600 to 13400. It adds half-step entries at 12650,
        /// 12750 and 13350, each one halfway between its neighbours.
        /// </summary>
        public const int SI_EXSPEC_LABEL_DIR = 12500;                 // □ラベル機能
        public const int SI_EXSPEC_LABEL_VIEW = 12600;                // ラベルビュー
        /// <summary>
        /// 12650 is 12600 + 50. Halfway values like this leave room for further offsets on both
        /// sides within the same hundred.
        /// </summary>
        public const int SI_EXSPEC_LABEL_VIEW_UNICODE = 12650;                            // Unicode対応
        public const int SI_EXSPEC_LABEL_EDIT = 12700;                // ラベルウィンドウ
        public const int SI_EXSPEC_LABEL_EDIT_UNICODE = 12750;                            // Unicode対応
        public const int SI_EXSPEC_LABEL_AUTO_TRAC = 12800;           // ローカルラベル自動トラッキング機能
        public const int SI_EXSPEC_LABEL_ALIAS = 12900;               // エイリアス
        public const int SI_EXSPEC_LABEL_INIT_VALUE = 13000;          // ラベル初期値
        public const int SI_EXSPEC_LABEL_IMPORT_EXPORT = 13100;       // ラベルインポート・ラベルエクスポート
        public const int SI_EXSPEC_LABEL_TASK_SETTING = 13200;        // タスク設定
        public const int SI_EXSPEC_LABEL_EXTERNAL_ACCESS = 13300;     // 外部アクセスラベル
        public const int SI_EXSPEC_LABEL_SYSTEMLABEL = 13350;         // システムラベル(SLB)ファイルの生成
        public const int SI_EXSPEC_LABEL_VERIFY = 13400;              // ラベル検証結果表示
        /// <summary>
        /// 13500 opens the longest run of top-level values in the table. It spans 13600 to 18300
        /// before the next head at 18400.
        /// </summary>
        public const int SI_EXSPEC_LD_DIR = 13500;                    // □ラダー
        public const int SI_EXSPEC_LD_UNDO_REDO = 13600;              // 元に戻す／やり直し
        public const int SI_EXSPEC_LD_COPY_PASTE_ZOOM = 13700;        // 回路の変更（切り取り／コピー／貼り付け／ドラッグ＆ドロップ））
        public const int SI_EXSPEC_LD_CANDIDATE = 13800;              // 候補表示
        /// <summary>
        /// No constant takes 13900. 13800 is followed by 14000, so the step between neighbours is
        /// not always exactly 100.
        /// </summary>
        public const int SI_EXSPEC_LD_SPLIT_WINDOW = 14000;           // 分割ウィンドウ
        public const int SI_EXSPEC_LD_WINDOW_TITLE = 14100;           // ラダーエディタのウィンドウ上部のタイトルバーの分割情報表示
        public const int SI_EXSPEC_LD_REF_TREE = 14200;               // 参照／被参照ツリー（ナビゲーションウィンドウ内）
        public const int SI_EXSPEC_LD_LABEL_AUTO_REG = 14300;         // ラベル未使用テンプレート自動登録機能
        public const int SI_EXSPEC_LD_COMPLE_RES_VIEW = 14400;        // コンパイル結果表示機能
        public const int SI_EXSPEC_LD_OFFLINE_MONITOR = 14500;        // オフライン時の疑似ラダー監視（ラベルモニタ時）
        public const int SI_EXSPEC_LD_TEMPLATE = 14600;               // テンプレート
        public const int SI_EXSPEC_LD_INPUT_INST_TEXT = 14700;        // 命令入力ウィンドウ
        public const int SI_EXSPEC_LD_ROW_COLUM_EDIT = 14800;         // 行列編集
        public const int SI_EXSPEC_LD_CIRCUIT_LINE_EDIT = 14900;      // 回路線編集（ブロック間も含む）
        public const int SI_EXSPEC_LD_CIRCUIT_SYMBOL_INSERT = 15000;  // （縦線）　回路記号挿入（画面周辺回り込み設定の場合）
        public const int SI_EXSPEC_LD_DOC_EDIT = 15100;               // ドキュメント編集機能
        public const int SI_EXSPEC_LD_SIMPLE_EDIT = 15200;            // 回路簡易編集
        public const int SI_EXSPEC_LD_EXPANSION_COPY = 15300;         // 展開コピー
        public const int SI_EXSPEC_LD_MOUSE_OPRETION = 15400;         // マウス左ボタン押下情報表示と縦線挿入　
        public const int SI_EXSPEC_LD_INLINEST = 15500;               // インライン構造部
        public const int SI_EXSPEC_LD_FBINSTANCE_NAME_EDIT = 15600;   // FB名の配置編集（ダイアログ仕立ての一般化）
        public const int SI_EXSPEC_LD_FB_PROPERTY = 15700;            // FBプロパティ
        public const int SI_EXSPEC_LD_FB_NAVI = 15800;                // FBナビゲーションで表示されるプロジェクトツリー
        /// <summary>
        /// 15900 and 15910 pair a top-level entry with a +10 sub-item of the same operation. The
        /// bracket tags in their comments tell the two apart.
        /// </summary>
        public const int SI_EXSPEC_LD_NOP_BATCH_INSERT = 15900;       // 行一括挿入 [ローカルFB使用時]
        public const int SI_EXSPEC_LD_NOP_BATCH_INSERT_PROGRAM = 15910; // 行一括挿入 [ラダープログラム使用時]
        public const int SI_EXSPEC_LD_FB_NAME_CHANGE_AUTO_UPDATE = 16000; // プロパティ情報自動更新（FB名変更時）
        public const int SI_EXSPEC_LD_PROGRAM_VIEW = 16100;           // プログラムビュー
        public const int SI_EXSPEC_LD_STATEMENT_TREE_VIEW = 16200;    // ステートメントツリービュー [FX5UJ]
        public const int SI_EXSPEC_LD_MC_NEST_VIEW = 16300;           // ネスト情報表示
        public const int SI_EXSPEC_LD_LABLE_VIEW_FORMAT = 16400;      // ラベルビュー表示形式
        public const int SI_EXSPEC_LD_PROGRAM_FOLD = 16500;           // プログラムの折りたたみ処理
        public const int SI_EXSPEC_LD_INSTRUCTION_HELP = 16600;       // 命令ヘルプの起動
        public const int SI_EXSPEC_LD_VERIFY_RES_DETAIL_VIEW = 16700; // コンパイル結果詳細ウィンドウ
        public const int SI_EXSPEC_LD_SEARCH_REPLACE = 16800;         // 検索／置換
        public const int SI_EXSPEC_LD_SIMPLE_SEARCH = 16900;          // 簡易検索
        public const int SI_EXSPEC_LD_OPTION = 17000;                 // オプション [設計者向け]
        public const int SI_EXSPEC_LD_MOUSE_GESTURE = 17100;          // マウスジェスチャ [設計者向け]
        public const int SI_EXSPEC_LD_PRESENT_VALUE_VIEW = 17200;     // 現在値表示（ラダーエディタ画面上の表示[ラベルモニタでの表示]）
        public const int SI_EXSPEC_LD_FBINSTANCE_SELECT = 17300;      // FBインスタンス切替
        public const int SI_EXSPEC_LD_CIRCUIT_MONITOR_RESISTOR = 17400;  // 回路線の登録（連動登録の追加）[モニタ時]
        public const int SI_EXSPEC_LD_CIRCUIT_DISABLE = 17500;        // 回路無効実行指定機能
        public const int SI_EXSPEC_LD_PRESENT_VALUE_CANGE = 17600;    // 現在値変更 [QCPUの場合]
        public const int SI_EXSPEC_LD_FORCED_IO_RESISTOR = 17700;     // 強制ON/OFF設定の登録
        public const int SI_EXSPEC_LD_EXECUTE_CONDITION = 17800;      // 実行条件の設定／変更
        public const int SI_EXSPEC_LD_TCVALUE_CHANGE = 17900;         // タイマ・カウンタ設定値変更機能
        public const int SI_EXSPEC_LD_POWER_FLOW = 18000;             // パワーフローの表現
        public const int SI_EXSPEC_LD_SKELETON = 18100;               // スケルトン表示
        public const int SI_EXSPEC_LD_COMPATIBLE = 18200;             // GXW2との互換性に関する補足
        public const int SI_EXSPEC_LD_COMMON = 18300;                 // オンライン制御３処理
        /// <summary>
        /// 18400 opens a section of top-level entries at the plain 100 step, from 18500 through
        /// 22400.
        /// </summary>
        public const int SI_EXSPEC_ST_DIR = 18400;                    // □STプログラム
        public const int SI_EXSPEC_ST_EDITOR = 18500;                 // STエディタ
        public const int SI_EXSPEC_ST_PROGRAM_EDIT = 18600;           // 一般的なプログラム文編集
        public const int SI_EXSPEC_ST_WINDOW_SAVE_SPEC = 18700;       // ウィンドウ
        public const int SI_EXSPEC_ST_PROGRAM_FOLD = 18800;           // プログラムの折りたたみ処理
        public const int SI_EXSPEC_ST_STATUS_BAR = 18900;             // ステータスバー
        public const int SI_EXSPEC_ST_INPUT_OPERATION = 19000;        // テキスト入力
        public const int SI_EXSPEC_ST_SCROLL = 19100;                 // スクロール
        public const int SI_EXSPEC_ST_SPLIT_WINDOW = 19200;           // 分割ウィンドウ
        public const int SI_EXSPEC_ST_DRAG_DROP = 19300;              // ドラッグ＆ドロップ
        public const int SI_EXSPEC_ST_TOOLTIP = 19400;                // ツールチップ
        public const int SI_EXSPEC_ST_CANDIDATE = 19500;              // 候補表示
        public const int SI_EXSPEC_ST_MENU = 19600;                   // 右マウスメニュー
        public const int SI_EXSPEC_ST_EDIT = 19700;                   // 編集操作
        public const int SI_EXSPEC_ST_LABEL_RESISTOR = 19800;         // ラベル登録
        public const int SI_EXSPEC_ST_TEMPLATE = 19900;               // テンプレート
        public const int SI_EXSPEC_ST_FB_NAVI = 20000;                // FBナビゲーションウィンドウとブックマークウィンドウの連携
        public const int SI_EXSPEC_ST_SUFFIX = 20100;                 // 接尾子の挿入／削除
        public const int SI_EXSPEC_ST_CROSSREFERENCE = 20200;         // ラベル相互参照リスト
        public const int SI_EXSPEC_ST_USEDEVICE_LIST = 20300;         // 使用デバイス一覧
        public const int SI_EXSPEC_ST_SEARCH_REPLACE = 20400;         // キーワード検索
        public const int SI_EXSPEC_ST_JUMP = 20500;                   // ジャンプ機能
        public const int SI_EXSPEC_ST_BOOKMARK = 20600;               // ブックマーク機能
        public const int SI_EXSPEC_ST_AUTO_COMPILE = 20700;           // オートコンパイル
        public const int SI_EXSPEC_ST_COMPILE = 20800;                // コンパイル
        public const int SI_EXSPEC_ST_COLOR_FONT = 20900;             // 色／フォント
        public const int SI_EXSPEC_ST_REF_WINDOW = 21000;             // 参照ウィンドウ
        public const int SI_EXSPEC_ST_PARTS_SELECT = 21100;           // パーツ選択
        public const int SI_EXSPEC_ST_HELP = 21200;                   // 命令ヘルプ
        public const int SI_EXSPEC_ST_COMPILE_RES_VIEW = 21300;       // コンパイル結果表示機能
        public const int SI_EXSPEC_ST_LABEL_VIEW_FORMAT = 21400;      // ラベルビュー表示形式
        public const int SI_EXSPEC_ST_ZOOM = 21500;                   // 拡大縮小表示
        public const int SI_EXSPEC_ST_VERIFY = 21600;                 // 検証
        public const int SI_EXSPEC_ST_MONITOR_START_STOP = 21700;     // モニタ開始／モニタ停止
        public const int SI_EXSPEC_ST_MONITOR_VIEW = 21800;           // モニタ表示
        public const int SI_EXSPEC_ST_PRESENT_VALUE_VIEW_FORMAT = 21900; // 現在値表示形式
        public const int SI_EXSPEC_ST_WATCH_REG = 22000;              // ウォッチ登録
        public const int SI_EXSPEC_ST_PRESENT_VALUE_CHANGE = 22100;   // 現在値変更
        public const int SI_EXSPEC_ST_BATCH_COMMENT = 22200;          // 付加ST一括コメント機能
        public const int SI_EXSPEC_ST_OPTION = 22300;                 // オプション
        public const int SI_EXSPEC_ST_INLINE_ST = 22400;              // インラインSTプログラム [FX5UJ]
        /// <summary>
        /// 22500 opens a section of three entries, 22600 to 22800.
        /// </summary>
        public const int SI_EXSPEC_PARTS_SELECT_DIR = 22500;          // □パーツ選択機能
        public const int SI_EXSPEC_PARTS_SELECT_WINDOW = 22600;       // パーツ選択ウィンドウ
        public const int SI_EXSPEC_PARTS_SELECT_CLASSIFY = 22700;     // 検索分類
        public const int SI_EXSPEC_PARTS_SELECT_UNIT_PARTS_AUTO_REG = 22800;  // ユニットパーツ自動登録機能
        /// <summary>
        /// 22900 opens a section of seven entries, 23000 to 23600.
        /// </summary>
        public const int SI_EXSPEC_DEVCMNT_DIR = 22900;               // □デバイスコメント
        public const int SI_EXSPEC_DEVCMNT_EDITOR = 23000;            // デバイスコメントエディタ
        public const int SI_EXSPEC_DEVCMNT_UNUSED_COMMENT_DELETE = 23100; // 未指定デバイスコメント一括削除
        public const int SI_EXSPEC_DEVCMNT_ALL_CLEAR = 23200;         // 全削除
        public const int SI_EXSPEC_DEVCMNT_EDIT = 23300;              // デバイスコメント編集
        public const int SI_EXSPEC_DEVCMNT_IMPORT_EXPORT = 23400;     // インポート・エクスポート
        public const int SI_EXSPEC_DEVCMNT_MULTI_COMMENT = 23500;     // マルチコメント属性
        public const int SI_EXSPEC_DEVCMNT_VERIFY_RES = 23600;        // デバイスコメントの検証結果表示
        /// <summary>
        /// 23700 opens a section of eleven entries, 23800 to 24800.
        /// </summary>
        public const int SI_EXSPEC_DEVMEM_DIR = 23700;                // □デバイスメモリ
        public const int SI_EXSPEC_DEVMEM_SETTING = 23800;            // デバイスメモリ設定
        public const int SI_EXSPEC_DEVMEM_FILL = 23900;               // 範囲指定／データ一括設定
        public const int SI_EXSPEC_DEVMEM_INPUT_ASCII = 24000;        // ASCIIコード入力
        public const int SI_EXSPEC_DEVMEM_SEARCH_REPLACE = 24100;     // 検索／置換
        public const int SI_EXSPEC_DEVMEM_COPY_PASTE_TO_EXCEL = 24200; // デバイスメモリコピー＆Excel貼り付け
        public const int SI_EXSPEC_DEVMEM_EDITOR_SETTING = 24300;     // デバイスメモリエディタ設定
        public const int SI_EXSPEC_DEVMEM_PLC_UPLOAD_DOWNLOAD = 24400; // デバイスメモリのプログラマブルコントローラアップロード／ダウンロード
        public const int SI_EXSPEC_DEVMEM_IMPORT_EXPORT = 24500;      // インポート・エクスポート
        public const int SI_EXSPEC_DEVMEM_VERIFY_RES = 24600;         // デバイスメモリの検証結果表示
        public const int SI_EXSPEC_DEVMEM_VIEW_RES_INVESTIGATION = 24700; // データビューとの調整項目
        public const int SI_EXSPEC_DEVMEM_QXBUS_DEVICE_LIST = 24800;  // 使用可能デバイス一覧 [CCPU-QBUSリンク]
        /// <summary>
        /// The four heads from 24900 to 25400 each open a short section. They have one or two
        /// entries: 25000, then 25200 and 25300, then 25500.
        /// </summary>
        public const int SI_EXSPEC_DEVINIT_VALUE_DIR = 24900;         // □デバイス初期値
        public const int SI_EXSPEC_DEVINIT_VALUE = 25000;             // デバイス初期値
        public const int SI_EXSPEC_SEARCH_REPLACE_DIR = 25100;        // □検索／置換
        public const int SI_EXSPEC_SEARCH_REPLACE = 25200;            // 検索／置換
        public const int SI_EXSPEC_SEARCH_REPLACE_GLOBAL = 25300;     // グローバルデータ検索／置換
        public const int SI_EXSPEC_CROSSREFERENCE_DIR = 25400;        // □相互参照リスト
        public const int SI_EXSPEC_CROSSREFERENCE = 25500;            // 参照元一覧
        /// <summary>
        /// 25600 opens a section with 25700 and 25800. 25900 then opens one with 26000 and 26100.
        /// </summary>
        public const int SI_EXSPEC_COMPILE_DIR = 25600;               // □コンパイル／書き込み
        public const int SI_EXSPEC_COMPILE = 25700;                   // コンパイル
        public const int SI_EXSPEC_COMPILE_ONLINE_CHANGE = 25800;     // オンライン変更モード中のコンパイル
        public const int SI_EXSPEC_CONNECT_DIR = 25900;               // □接続先機能
        public const int SI_EXSPEC_CONNECT_SETTING = 26000;           // 接続先設定
        public const int SI_EXSPEC_CONNECT_ROUTE_LIST = 26100;        // 経由先一覧
        /// <summary>
        /// 26200 carries the _DIR suffix like the other section heads. The online section it opens
        /// runs from 26300 to 26900.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_DIR = 26200;                // オンライン操作
        /// <summary>
        /// 26300 has fifteen +1 sub-items, 26301 to 26315, the most of any parent here. 84 more
        /// values fit before 26400.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD = 26300;                    // オンライン操作／プログラマブルコントローラアップロード／ダウンロード
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_SDMEMCARD = 26301;  // SDメモリカードを表示する
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_PROGRAM = 26302;    // プログラムを表示する
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_NETWORK = 26303;    // ネットワークパラメータを表示する
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SELECT_FAVORITE = 26304;    // お気に入り設定の採用 [設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_FILEREGISTER = 26305; // ファイルレジスタ [設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LOCALDEVICE = 26306; // ローカルデバイス [設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SD = 26307; // デバイスコメント、特殊レジスタ、デバイスメモリの対応デバイス数を表示する[設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SM = 26308; // デバイスコメント、特殊連存在、デバイスメモリの対応デバイス数を表示する[設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_Z = 26309;  // デバイスコメント、ラベルの対応デバイス数を表示する[設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SUPPORT_BOOTRUN = 26310;   // 起動時ダウンロードオプション[ブートファイルサポート] [FXCPU]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LINKDEVICE = 26311; // リンクデバイス[対応機能バージョン] [CCPU-QBUSリンク]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_CPUTYPE_DIFFERENT = 26312; // アップロードでエラー検出
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_SIL2_UNIT = 26313 ;  // SIL2ユニット [SIL2]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_FILE_IDENTIFICATION_INFO = 26314 ;  // ファイル識別情報　[FX5UC(対応ファームバージョンのみ) or FX5UJ]
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_UNITPARAMETER = 26315;  // 特殊機能ユニット・ネットワークユニットパラメータの対応デバイス点数を表示する
        public const int SI_EXSPEC_ONLINE_PLC_DATA_DELETE = 26400;                    // オンライン操作／プログラマブルコントローラデータ削除
        /// <summary>
        /// 26500 nests two levels deep. The tens digit picks a group (26510, 26520, 26530) and the
        /// ones digit picks an item in it. For example, 26532 = 26500 + 30 + 2, the second item of
        /// the 26530 group.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION = 26500;               // プログラマブルコントローラ共通操作
        /// <summary>
        /// The 26510 group has five items, 26511 to 26515. The 26520 group has two, 26521 and
        /// 26522.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY = 26510;                        // CPUメモリ
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_SDMEMORYCARD = 26511;   // SDメモリカードを表示する
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_FILEREGISTER = 26512;   // ファイルレジスタを表示する
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_NO_SUPPORT_FILEREGISTER = 26513;// プログラムの消去不可データ表示 [設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_CLEAR = 26514;    // CPUメモリの一括消去(ファイルレジスタON/OFF状態) [FXCPU]
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_SUPPORT_BACKUPRESTORE = 26515; // バックアップ/リストア [FXV]
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA = 26520;                         // ユーザーデータ
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_SDMEMCARD = 26521;   // SDメモリカードを表示する
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_PROGRAM = 26522;      // プログラムを表示する
        /// <summary>
        /// The 26530 group has five items, 26531 to 26535. The next free tens group under 26500 is
        /// 26540.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE = 26530;                           // リモート操作
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_PANEL = 26531;           // リモートパネルを表示する
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_EXEC_TARGET = 26532;             // 実行対象の指定 [QCPU]
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_MOVEMENT_IN_RUN = 26533;         // RUN中書き込みの操作指定
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_ENABLE_PAUSE = 26534;            // RUN中書き込み中のプログラム実行状態指定 [設計者向け]
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_FXV = 26535;             // リモートパネルを呼び出すメニュー [設計者向け][FXV]
        /// <summary>
        /// 26600 has a single sub-item at 26650, a +50 offset that stays below 26700.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_VERIFY = 26600;                         // 実機検証
        /// <summary>
        /// The name begins with the same words as the 26500 group, but its value 26650 places it in
        /// the 26600 block by number.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_SLAVESETTING_DISPLAY_PANEL = 26650; // 子局設定を表示する ※追加
        public const int SI_EXSPEC_ONLINE_VIEW_MESSEGE_INVESTIGATION = 26700;         // ビュー操作に関する調整項目 [FXCPU]
        public const int SI_EXSPEC_ONLINE_CLOCK_SETTING_MESSEGE_INVESTIGATION = 26800;// クロック設定操作に関する調整項目 [FXCPU]
        public const int SI_EXSPEC_ONLINE_DATA_OPERATION_VIEW_CANGE_POINT = 26900;    // ビューの状態変更のタイミング一覧 [FXCPU]
        /// <summary>
        /// 27000 opens a section built like 26500. Under 27100 sit tens groups 27110, 27120 with
        /// 27121, and 27130 with 27131 to 27135.
        /// </summary>
        public const int SI_EXSPEC_MONITOR_DIR = 27000;               // □ステータスモニタ機能
        public const int SI_EXSPEC_MONITOR = 27100;                   // ステータスモニタ
        public const int SI_EXSPEC_OFFLINE_MONITOR = 27110;                               // 疑似モニタ
        public const int SI_EXSPEC_MONITOR_STATUS_DUPLEX_BUTTON_VISIBLE = 27120;// ステータスモニタ表示の切替ボタンの表示・非表示 [設計者向け][Q対応CPU、OPDT局対応CPU]
        public const int SI_EXSPEC_MONITOR_STATUS_GET_DUAL_SYSTEM_INFO = 27121; // ステータスモニタ表示のシステム状態の更新情報 [設計者向け][Q対応CPU、OPDT局対応CPU]
        /// <summary>
        /// 27130 heads the largest tens group here. Its items 27131 to 27135 rise by one each, and
        /// the next would be 27136.
        /// </summary>
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR = 27130;                    // バッファメモリモニタ
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_PROGRAM = 27131;    // プログラムを表示する [設計者向け]
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_DEVICECOMMENT_COMBO = 27132; // デバイスコメント, 超高速プロファイルメニュー追加
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_GET_DEVICECOMMENT = 27133; // バッファメモリモニタの機能拡張 ※追加
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_EVENT_DEVICECOMMENT = 27134; // デバイスコメント変更イベント ※追加
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_UNUSABLE_DEVICE_MESSAGE = 27135; // ユーザーが未使用デバイスメモリを操作した場合の動作 ※追加
        /// <summary>
        /// 27200 returns to the 100 step and ends the status-monitor section.
        /// </summary>
        public const int SI_EXSPEC_BATCH_MON_INVESTIGATION = 27200;                   // 一括モニタに関する調整項目 [設計者向け][OPDT局対応CPU]
        /// <summary>
        /// 27300 opens a section with 27400 and its two +1 sub-items, 27401 and 27402.
        /// </summary>
        public const int SI_EXSPEC_WATCH_DIR = 27300;                 // □ウォッチ機能
        public const int SI_EXSPEC_WATCH = 27400;                     // ウォッチ
        public const int SI_EXSPEC_WATCH_DISPLAY_DEVPOINT_Z = 27401;  // 拡張ファイルレジスタ(Z) [設計者向け]
        public const int SI_EXSPEC_WATCH_INTELLIWATCH = 27402;        // [設計者向け][Q対応CPU]
        /// <summary>
        /// 27500 opens a section whose single entry 27600 carries the tens groups 27610, 27620,
        /// 27625 and 27630 with their +1 items, plus 27601.
        /// </summary>
        public const int SI_EXSPEC_DIAGNOSE_DIR = 27500;              // □エラー診断機能
        public const int SI_EXSPEC_DIAGNOSE = 27600;                  // エラー診断
        public const int SI_EXSPEC_DIAGNOSE_FXV = 27601;                                  // [FXV]
        public const int SI_EXSPEC_DIAGNOSE_ETHERNET = 27610;                             // Ethernet診断 [FXCPU]
        public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_CPU = 27611;                 // CPUの接続相手を表示する [設計者向け]
        public const int SI_EXSPEC_DIAGNOSE_UNIT = 27620;                                 // ユニット診断
        public const int SI_EXSPEC_DIAGNOSE_UNIT_CPUTYPE_STRING = 27621;                  // CPU_TYPE表示 [設計者向け]
        /// <summary>
        /// 27625 uses 5 in the ones place to start a group between 27620 and 27630. Its item 27626
        /// follows it, so not every group begins on a multiple of ten.
        /// </summary>
        public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU = 27625;                           // シンプルプログラマブルコントローラ診断 [シリアル通信機能]
        public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU_COMMUNICATION = 27626;             // シンプルプログラマブルコントローラ間通信情報表示 [シリアル通信機能]      
        public const int SI_EXSPEC_DIAGNOSE_SYSMON = 27630;                               // システムモニタ [Q対応CPU]
        public const int SI_EXSPEC_DIAGNOSE_SYSMON_DISPLAY_CPU = 27631;                   // CPUの表示 [設計者向け]
        public const int SI_EXSPEC_DIAGNOSE_CCIEF = 27632;                                // CCPUの診断 [CCPU-QBUSリンク]
        /// <summary>
        /// 27700 opens a section with 27800 and its +1 sub-item 27801.
        /// </summary>
        public const int SI_EXSPEC_EVENT_HISTORY_DIR = 27700;         // □イベント履歴機能
        public const int SI_EXSPEC_EVENT_HISTORY = 27800;             // イベント履歴機能
        public const int SI_EXSPEC_EVENT_HISTORY_DISPLAY_DIAGTITLE = 27801;               // 診断タイトルを表示する [設計者向け]
        /// <summary>
        /// 27900 opens the log section even though its name lacks the _DIR suffix. Its only entry
        /// is 28000.
        /// </summary>
        public const int SI_EXSPEC_LOG_FUNC = 27900;                  // □タイミング制御機能（ログ・トレース機能）
        public const int SI_EXSPEC_LOG = 28000;                       // ログ・トレース機能
        /// <summary>
        /// 28100 opens a section with the single entry 28200.
        /// </summary>
        public const int SI_EXSPEC_TEL_DIR = 28100;                   // □電話対応
        public const int SI_EXSPEC_TEL = 28200;                       // 電話対応
        /// <summary>
        /// 28300 is followed directly by the next head at 28400, so this section has no entries.
        /// </summary>
        public const int SI_EXSPEC_CONFIG_DIR = 28300;                // □配置
        /// <summary>
        /// 28400 opens a section of top-level entries from 28500 through 30600. The only sub-item
        /// is 29010.
        /// </summary>
        public const int SI_EXSPEC_PRINT_DIR = 28400;                 // □印刷
        public const int SI_EXSPEC_PRINT_COMMON = 28500;              // 共通
        public const int SI_EXSPEC_PRINT_PREVIEW = 28600;             // プレビュー
        public const int SI_EXSPEC_PRINT_COVER = 28700;               // 表紙
        public const int SI_EXSPEC_PRINT_LD = 28800;                  // ラダー
        public const int SI_EXSPEC_PRINT_ST =28900;                   // ST
        public const int SI_EXSPEC_PRINT_PLC_PARAM = 29000;           // PLCパラメータ
        /// <summary>
        /// 29010 is 29000 + 10, a tens-digit sub-item that stays below 29100.
        /// </summary>
        public const int SI_EXSPEC_PRINT_PLC_BUILT_IN_UNIT_PARAM_FXV = 29010;            // 組込ユニットパラメータ一覧 [FXV]
        public const int SI_EXSPEC_PRINT_NET_PARAM = 29100;           // ネットワークパラメータ
        public const int SI_EXSPEC_PRINT_INTELLI_UNIT = 29200;        // インテリジェントユニットパラメータ
        public const int SI_EXSPEC_PRINT_LABEL = 29300;               // ラベル
        public const int SI_EXSPEC_PRINT_FB_FUN = 29400;              // ローカルFB/関数 [変更あり]
        public const int SI_EXSPEC_PRINT_SFC = 29500;                 // SFC
        public const int SI_EXSPEC_PRINT_DEVCMNT = 29600;             // デバイスコメント
        public const int SI_EXSPEC_PRINT_DEVMEM = 29700;              // デバイスメモリ
        public const int SI_EXSPEC_PRINT_INITDEV = 29800;             // デバイス初期値
        public const int SI_EXSPEC_PRINT_CROSSREFRENCE = 29900;       // 相互参照リスト
        public const int SI_EXSPEC_PRINT_USEDEV_LIST = 30000;         // 使用デバイス一覧
        public const int SI_EXSPEC_PRINT_TCVALUE = 30100;             // タイマ・カウンタ設定値リスト
        public const int SI_EXSPEC_PRINT_STATEMENT_NOTE = 30200;      // 文/ノート
        public const int SI_EXSPEC_PRINT_PROJECT_LIST = 30300;        // プロジェクト一覧
        public const int SI_EXSPEC_PRINT_PRODUCT_LIST = 30400;        // 製品一覧表印刷
        public const int SI_EXSPEC_PRINT_SYSTEM = 30500;              // システム設定印刷
        public const int SI_EXSPEC_PRINT_VERIFY = 30600;              // 検証結果印刷
        /// <summary>
        /// 30700 opens a section with the single entry 30800.
        /// </summary>
        public const int SI_EXSPEC_HELP_DIR = 30700;                  // □ヘルプ
        public const int SI_EXSPEC_HELP = 30800;                      // ヘルプ
        /// <summary>
        /// 30900 opens a section running from 31000 to 31830. Its sub-items sit under 31200, 31300
        /// and 31800.
        /// </summary>
        public const int SI_EXSPEC_TOOL_DIR = 30900;                  // □ツール
        public const int SI_EXSPEC_TOOL_OPTION_SETTING_X = 31000;     // オプション設定（X形式）
        public const int SI_EXSPEC_TOOL_OPTION_SETTING_W = 31100;     // オプション設定（W形式）
        public const int SI_EXSPEC_TOOL_MEMCARD_RW = 31200;           // SDメモリカード RW
        /// <summary>
        /// 31201 is 31200 + 1. Likewise, 31301 and 31302 follow 31300 by one and two.
        /// </summary>
        public const int SI_EXSPEC_TOOL_MEMCARD_RW_DISPLAY_SDMEMCARD = 31201;  // SDメモリカードを表示する
        public const int SI_EXSPEC_TOOL_MEM_CALC = 31300;             // メモリ容量計算
        public const int SI_EXSPEC_TOOL_MEM_CALC_DISPLAY_SDMEMCARD = 31301;    // SDメモリカードの項目を表示する
        public const int SI_EXSPEC_TOOL_MEM_CALC_PROGRAM = 31302;     // プログラムの項目を表示する
        public const int SI_EXSPEC_TOOL_PROG_CHECK = 31400;           // プログラム検証
        public const int SI_EXSPEC_TOOL_PARAM_CHECK = 31500;          // パラメータ検証
        public const int SI_EXSPEC_TOOL_PARAM_CHECK_LIST = 31600;     // パラメータ検証リスト
        public const int SI_EXSPEC_TOOL_PARAM_CLEAR = 31700;          // パラメータクリア
        public const int SI_EXSPEC_TOOL_PARAM_SET_DEFAULT = 31800;    // パラメータ設定初期化
        /// <summary>
        /// 31810, 31820 and 31830 step by ten under 31800. 31821 adds one to 31820, giving a third
        /// level like the one under 26500.
        /// </summary>
        public const int SI_EXSPEC_TOOL_LOGGING_CONFIGURATION_TOOL = 31810; // ロギング設定ツール [FX5UC/FX5U/FX5UJ]
        public const int SI_EXSPEC_TOOL_REALTIME_MONITOR = 31820;     // リアルタイムモニタ
        public const int SI_EXSPEC_TOOL_REALTIME_MONITOR_FXV = 31821; // メインユニットを決めるための処理 [FXV]
        public const int SI_EXSPEC_TOOL_FIRMWARE_UPDATE = 31830;      // ファームウェア更新
        /// <summary>
        /// 31900 opens a section with 32000 and 32100.
        /// </summary>
        public const int SI_EXSPEC_KEY_CUSTOMIZE_DIR = 31900;         // □キーカスタマイズ
        public const int SI_EXSPEC_KEY_CUSTOMIZE = 32000;             // キーカスタマイズ
        public const int SI_EXSPEC_KEY_CUSTOMIZE_SHORTCUT = 32100;    // ショートカットキーとのインタラクション
        /// <summary>
        /// 32200 and 32400 each open a short section: 32300, then 32500 and 32600.
        /// </summary>
        public const int SI_EXSPEC_SIMPLEMOTION_DIR = 32200;          // □SSCNET/SSCNETⅢ対応
        public const int SI_EXSPEC_SIMPLEMOTION = 32300;              // SSCNET/SSCNETⅢ対応
        public const int SI_EXSPEC_EX_ID_CONSTRAINT_DIR = 32400;      // □外来語対応
        public const int SI_EXSPEC_EX_ID_CONSTRAINT = 32500;          // 文字および文字列
        public const int SI_EXSPEC_EX_ID_CONSTRAINT_USER1 = 32600;    // ユーザーが入力する語句の情報量
        /// <summary>
        /// 32700 is the last value that fits a signed 16-bit integer. Every index from 32800 on
        /// exceeds 32767, so these values need at least an unsigned 16-bit or a wider type.
        /// </summary>
        public const int SI_EXSPEC_IQ_COOP_DIR = 32700;               // □IQ-F協調設定
        public const int SI_EXSPEC_IQ_NAVI_OPE = 32800;               // IQ-F協調設定のナビ操作
        public const int SI_EXSPEC_IQ_COOP = 32900;                   // IQ-F協調設定で生成するデバイスの内容
        /// <summary>
        /// Offsets under 32900 mix ones and tens digits: 32904, 32905, 32911, 32912, 32920 and
        /// 32950. For example, 32911 = 32900 + 11, and all of them stay below 33000.
        /// </summary>
        public const int SI_EXSPEC_IQ_CCLINK_UNIT_CONFIG = 32904;     // CC-Link IEフィールドユニット帳票出力のユニット構成
        public const int SI_EXSPEC_IQ_ALLOCATION = 32905;             // 機器割付
        public const int SI_EXSPEC_IQ_ASLINK_UNIT_CONFIG = 32911;     // AnyWireASLINKマスタ局機器のユニット構成 [FX5UC(対応ファームバージョンのみ)、FX5UJ、FX5、FX5S]
        public const int SI_EXSPEC_IQ_REMOTE_IO_EXTENSION = 32912;    // リモートI/O機器手動割付 [FX5UC(対応ファームバージョンのみ)、FX5UJ、FX5、FX5S]
        public const int SI_EXSPEC_IQ_TSN_UNIT_CONFIG = 32920;        // TSNのユニット構成 [FX5UC(対応ファームバージョンのみ)、FX5UJ、FX5S]
        public const int SI_EXSPEC_FBDLD_SUFFIX = 32950;              // FBDLD接尾子の挿入／削除 [FX5UC(対応ファームバージョンのみ)、FX5UJ、FX5、FX5S]
        /// <summary>
        /// From 33000 to 34100 the table alternates a head and a single entry: 33000/33100 through
        /// 34000/34100.
        /// </summary>
        public const int SI_EXSPEC_CONSTRAINT_DIR = 33000;            // □共通制約機能
        public const int SI_EXSPEC_CONSTRAINT = 33100;                // 共通制約機能
        public const int SI_EXSPEC_DIFFERENCE_GXW2_DIR = 33200;       // □GX Works2バージョン1互換情報
        public const int SI_EXSPEC_DIFFERENCE_GXW2 = 33300;           // GX Works2バージョン1互換情報
        public const int SI_EXSPEC_TROUBLESHOOTING_DIR = 33400;       // □設計者トラブル対応事項
        public const int SI_EXSPEC_TROUBLESHOOTING = 33500;           // 設計者トラブル対応事項
        public const int SI_EXSPEC_CONSIDERATION_DIR = 33600;         // □考慮対応漏れのない製品
        public const int SI_EXSPEC_CONSIDERATION = 33700;             // 考慮対応漏れのない製品
        public const int SI_EXSPEC_OTHER_SECTION_DIR = 33800;         // □その他仕様
        public const int SI_EXSPEC_OTHER_SECTION = 33900;             // その他仕様
        public const int SI_EXSPEC_WORD_DIR = 34000;                  // □用語規定
        public const int SI_EXSPEC_WORD = 34100;                      // 用語規定
        /// <summary>
        /// No constant takes 34200. 34201 and 34202 are offsets from that unused hundred and sit
        /// between 34100 and 34300.
        /// </summary>
        public const int SI_EXSPEC_DUPLEX_OPERATION_DIALOG_DISPLAY = 34201;  // システム切替確認ダイアログ表示 [Q]
        public const int SI_EXSPEC_DUPLEX_OPERATION_NO_DUPLEX_MESSAGE = 34202;  // システム切替確認ダイアログにないシステム切替不可能エラーメッセージ [Q]
        /// <summary>
        /// 34300 and 34400 close the table at the 100 step. In this group every value is larger
        /// than the one declared before it, and none repeats.
        /// </summary>
        public const int SI_EXSPEC_MEMORYDUMP = 34300;                // メモリダンプ機能
        /// <summary>
        /// 34400 is the highest spec index. A new top-level entry added after it at the same step
        /// would take 34500 to keep the order rising.
        /// </summary>
        public const int SI_EXSPEC_SFC = 34400;                       // SFC
        #endregion 外部仕様書

        #region 言語規定編 インデックス_
        /// <summary>
        /// This is the only member of its group. It equals SI_PATTERN_2 and is one more than
        /// SI_EXSPEC_DOC, so the two document indices differ by a single number.
        /// </summary>
        public const int SI_LANGSPEC_DOC = 2;                         // ドキュメント
        #endregion 言語規定編

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SupportInfoDef()
        {
        }
    }
}
