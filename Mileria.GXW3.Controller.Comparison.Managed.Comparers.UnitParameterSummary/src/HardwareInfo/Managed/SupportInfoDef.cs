/*
 * Defines integer codes for support-information XML data as const fields of an internal class, so
 * only code in the same assembly can refer to them. There are three groups: pattern kinds 0 to 5
 * that select which variant of the data is meant, EX tag codes laid out as numbered section
 * headings (names ending in _DIR) each followed by its entries, and one LANG tag code. The EX
 * codes rise strictly in the order written, mostly in steps of 100, with child codes at small
 * offsets from a parent. C# compiles const values into the code that reads them, so code using a
 * changed number sees the new value only after it is rebuilt.
 */
namespace Mileria.GXW3.HardwareInfo.Managed
{
    // 仕様確認データの内容
    class SupportInfoDef
    {
        // --------------------------------------------------------------
        // Xmlパターン種別定義
        // --------------------------------------------------------------
        // 展開用仕様確認データ(以下のいずれのパターン)
        public const int SI_PATTERN_DEFAULT = 0;
        // ヘルプオプション用仕様確認データ(仕様表のみ)
        public const int SI_PATTERN_1 = 1; 
        // リリースオプション用仕様確認データ(項目仕様詳細、FB/ファンクション仕様詳細パターンA)
        public const int SI_PATTERN_2 = 2; 
        // リリースオプション用仕様確認データ(FB/ファンクション仕様詳細パターンB)
        public const int SI_PATTERN_3 = 3; 
        // Option2置換用仕様確認データ(項目仕様詳細、FB/ファンクション、仕様表)
        public const int SI_PATTERN_4 = 4; 
        // 外字コードデータ
        public const int SI_PATTERN_5 = 5; 

        // --------------------------------------------------------------
        // EXタグの定義
        // --------------------------------------------------------------

        /// <summary>
        /// 資料
        /// </summary>
        public const int SI_EXSPEC_DOC = 0x01;																// 資料

        /// <summary>
        /// -- サービス･共通 --
        /// </summary>
        public const int SI_EXSPEC_BRIEF_DIR = 0x64;														    // 1.ご案内
        /// <summary>
        /// The hex literals belong to the same decimal sequence as the later decimal ones: 0x64 is
        /// 100 for the heading above and 0xC8 is 200 for this entry. When adding a code between hex
        /// neighbours, convert to decimal first so the new value stays between them.
        /// </summary>
        public const int SI_EXSPEC_BRIEF = 0xC8;															    // ご案内

        /// <summary>
        /// 0x12C is 300. This heading is followed by entries at 400 (0x190), 500 (0x1F4) and 600
        /// (0x258), each one step of 100 above the last.
        /// </summary>
        public const int SI_EXSPEC_SYSCONF_DIR = 0x12C;														    // 2.動作環境
        public const int SI_EXSPEC_SYSCONF = 0x190;															    // 動作環境
        public const int SI_EXSPEC_SYSCONF_DEV = 0x1F4;														    // 動作設定
	    /// <summary>
	    /// 0x258 is 600, the last entry under the heading at 300 before the standalone code at 700.
	    /// </summary>
	    public const int SI_EXSPEC_SYSCONF_ATCH = 0x258;															// アタッチメント設定

	    /// <summary>
	    /// 0x2BC is 700. It carries the same label as the 400 entry above, but it is a separate
	    /// code that no heading directly precedes, so code that matches on 400 does not match this
	    /// one.
	    /// </summary>
	    public const int SI_EXSPEC_ENVIRONMENT = 0x2BC;														    // 動作環境

        /// <summary>
        /// 0x320 is 800. Its entries follow at 900 (0x384), 1000 (0x3E8) and 1100 (0x44C).
        /// </summary>
        public const int SI_EXSPEC_INSTALL_DIR = 0x320;														    // 3.インストール

        public const int SI_EXSPEC_INSTALL = 0x384; 															// インストール
	    public const int SI_EXSPEC_REGISTRY = 0x3E8;															// インストーラの修復機能
	    /// <summary>
	    /// 0x44C is 1100, the last of the three installation entries under the 800 heading.
	    /// </summary>
	    public const int SI_EXSPEC_SPECIFICATION = 0x44C;														// インストール完了後のプロダクト認証

	    /// <summary>
	    /// 0x4B0 is 1200. The next three constants switch to decimal literals at 1300, 1400 and
	    /// 1500 and keep the step of 100 unbroken across the change of notation.
	    /// </summary>
	    public const int SI_EXSPEC_PUBLIC_SPEC = 0x4B0;														    // 4.公開仕様

        /// <summary>
        /// From here the performance, programming and appearance entries use decimal literals. They
        /// still follow the 1200 heading in steps of 100.
        /// </summary>
        public const int SI_EXSPEC_PERFORMANCE_SPEC = 1300;                                                     // PLC性能仕様  
        public const int SI_EXSPEC_PROGRAMMING_SPEC = 1400;                                                     // プログラミング仕様
        public const int SI_EXSPEC_APPEARANCE = 1500;														    // 画面概観

        /// <summary>
        /// -- 画面 --
        /// </summary>
        public const int SI_EXSPEC_FUNCTION = 1600;														        // 5.制御内容
        /// <summary>
        /// Each heading in this block sits exactly 100 below its single entry: 1700 before 1800,
        /// 1900 before 2000 and 2100 before 2200.
        /// </summary>
        public const int SI_EXSPEC_OVERALLSPEC_DIR = 1700;														// (5.1概要仕様)
        public const int SI_EXSPEC_OVERALLSPEC = 1800; 														    // 概要仕様
        public const int SI_EXSPEC_FUNCTION_LIST_DIR = 1900;													// (5.2プログラム実行順序)
        public const int SI_EXSPEC_FUNCTION_LIST = 2000;														// プログラム実行順序
        public const int SI_EXSPEC_FUNC_PRECEDENCE_DIR = 2100;													// (5.3プログラム実行優先順位)
        public const int SI_EXSPEC_FUNC_PRECEDENCE = 2200;														// プログラム実行優先順位
        /// <summary>
        /// 2300 is a second precedence entry with no heading of its own. It follows 2200 directly,
        /// and the next value, 0x960, returns to hex notation at 2400.
        /// </summary>
        public const int SI_EXSPEC_FUNC_COMMON = 2300; 														    // プログラム実行優先順位(共通)  
	    /// <summary>
	    /// 0x960 is 2400, a single entry that no _DIR constant precedes.
	    /// </summary>
	    public const int SI_EXSPEC_UNITED_SPEC = 0x960;														    // 6素子名詳細仕様

        /// <summary>
        /// -- ワークウィンドウ --
        /// </summary>
        public const int SI_EXSPEC_MENU = 0x9C4;															    // 7.画面
        /// <summary>
        /// 0x9C5 is 2501, one above the menu code 0x9C4 (2500). The codes from 2501 to 2504 are
        /// children of that parent, which is a multiple of 100. The same +1 scheme appears later at
        /// 10501, 26301 and 31201.
        /// </summary>
        public const int SI_EXSPEC_MENU_CLOCK_SETTING = 0x9C5;						   						    // (使用停止中)時計合わせ
        public const int SI_EXSPEC_MENU_DUPLEX_OPERATION_DISPLAY = 0x9C6;                                       // 待機／リトライ系切替え
        public const int SI_EXSPEC_MENU_DEBUG_MEMORYDUMP_DISPLAY = 0x9C7;                                       // メモリダンプ取得
        /// <summary>
        /// 0x9C8 is 2504, the last +1 child of 2500. The toolbar code then resumes the step of 100
        /// at 2600.
        /// </summary>
        public const int SI_EXSPEC_MENU_DEBUG_OFFLINEMONITOR_DISPLAY = 0x9C8;                                   // オフラインモニタ

        /// <summary>
        /// 0xA28 is 2600, followed by 0xA8C (2700) and 0xAF0 (2800).
        /// </summary>
        public const int SI_EXSPEC_TOOLBAR = 0xA28;															    // ツールバー
        public const int SI_EXSPEC_SHORTCUT_KEY = 0xA8C;														// ショートカットキー
        public const int SI_EXSPEC_SHORTCUT_MENU = 0xAF0;														// ショートカットメニュー

	    /// <summary>
        /// -- GX Works2との差異 --
	    /// </summary>
	    public const int SI_EXSPEC_WHOLE_DISPLAY = 0xB54;														// GX Works3とGX Works2の動作の違い  
	    public const int SI_EXSPEC_DISPLAY_MESSAGE = 0xBB8;														// GX Works3とGX Works2でメッセージ内容の違い 

        /// <summary>
        /// -- アタッチメント設定 --
        /// </summary>
        public const int SI_EXSPEC_RESERVED_AND_BLOCK_WORD = 0xC1C;												// 使用不可変数
		public const int SI_EXSPEC_BLOCK_WORD = 0xC80;															// ブロックワード
		public const int SI_EXSPEC_WINDOWS_RESERVED = 0xCE4;													// Windows予約語
		public const int SI_EXSPEC_DATATYPE_RESERVED = 0xD48;													// データタイプ予約語
		public const int SI_EXSPEC_COMPILE_RESERVED = 0xDAC;													// 変換予約語
		/// <summary>
		/// 0xE10 is 3600, the last reserved-word kind in the run that starts at 3100.
		/// </summary>
		public const int SI_EXSPEC_IEC_RESERVED = 0xE10;														// IEC予約語

        /// <summary>
        /// -- レンズ --
        /// </summary>
        public const int SI_EXSPEC_COMMON_DESIGN_POINT  = 0xE74;												// 設計要点
		public const int SI_EXSPEC_DEVMEM_UI  = 0xED8;														    // デバイスメモリ変数画面
		public const int SI_EXSPEC_DETAIL_FUNC  = 3900;														    // 詳細設計判断

        /// <summary>
        /// -- 項目名 --
        /// </summary>
        public const int SI_EXSPEC_COMMON_VIEW_DIR  = 0xFA0;												    // 8.項目名
		public const int SI_EXSPEC_COMMON_WORK_WINDOW  = 4100;												    // ワークウィンドウ
		public const int SI_EXSPEC_COMMON_STATUS_BAR  = 4200;												    // ステータスバー
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW = 4300;													// ナビゲーションウィンドウ
        /// <summary>
        /// 4400 to 4800 are screen-design entries placed between the navigation-window entry at
        /// 4300 and the output-window entry at 4900.
        /// </summary>
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW_PROJECT_VIEW = 4400;										// 画面デザイン→プロジェクト表示
        public const int SI_EXSPEC_COMMON_OVERVIEW_BEHAVIOR = 4500;											    // 画面デザイン→概観挙動
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW_SHORTCUT = 4600;										    // 画面デザイン→プロジェクト表示ショートカットメニュー
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW = 4700;													// 画面デザイン→プロジェクト表示 
        public const int SI_EXSPEC_COMMON_OVERVIEW_CONTENTS = 4800;											    // 画面デザイン→概観内容
		public const int SI_EXSPEC_COMMON_OUTPUT_WINDOW  = 4900;												// 出力ウィンドウ
		public const int SI_EXSPEC_COMMON_COLOR_FONT  = 5000;													// カラー･フォント
		public const int SI_EXSPEC_COMMON_COLOR_FONT_LIST = 5100;												// カラー・フォントリスト

        /// <summary>
        /// -- 起動/終了 --
        /// </summary>
        public const int SI_EXSPEC_START_EXIT_DIR  = 5200;													    // 9.起動/終了
		public const int SI_EXSPEC_START_EXIT  = 5300;														    // 起動/終了


        /// <summary>
        /// -- プロジェクト --
        /// </summary>
        public const int SI_EXSPEC_PROJ_DIR  = 5400;														    // 10.プロジェクト
		public const int SI_EXSPEC_PROJ_NEW  = 5500; 														    // 新規作成
		public const int SI_EXSPEC_PROJ_CLOSE  = 5600;													        // 閉じる
		public const int SI_EXSPEC_PROJ_OPEN_SAVE  = 5700; 													    // 開く／保存
		public const int SI_EXSPEC_PROJ_LINK_GXW2_GD1  = 5800;												    // 以前のバージョンのプロジェクトを開く
		public const int SI_EXSPEC_PROJ_DELETE  = 5900;														    // 削除（復元可能）
		public const int SI_EXSPEC_PROJ_VERFIY  = 6000;														    // 整合性チェック
		public const int SI_EXSPEC_PROJ_COMPRESS  = 6100;												 		// プロジェクトファイル圧縮
		public const int SI_EXSPEC_PROJ_COPY  = 6200;												 			// プロジェクトのコピー
		public const int SI_EXSPEC_PROJ_HISTORY  = 6300;													    // 最近使ったプロジェクト
		public const int SI_EXSPEC_PROJ_AUTO_SAVE  = 6400;												        // 自動保存
		public const int SI_EXSPEC_PROJ_USE_HISTORY  = 6500;												    // プロジェクト使用履歴

        /// <summary>
        /// -- データ --
        /// </summary>
        public const int SI_EXSPEC_DATA_DIR  = 6600;														    // 11.データ
	    public const int SI_EXSPEC_DATA_OPERATION  = 6700;												        // データ操作
		public const int SI_EXSPEC_DATA_COMPILE_STATUS  = 6800;												    // データ状態／LADDERのコンパイル状態
		public const int SI_EXSPEC_DATA_LIST  = 6900;							 								// データ一覧表示
		/// <summary>
		/// _X and _W suffixes separate paired codes for the same operation: here the tree-side and
		/// window-side variants are 7000 and 7100. Similar suffix pairs occur at 9100/9200 and
		/// 31000/31100, but with _W first at 9100, so which suffix has the lower value is not
		/// fixed.
		/// </summary>
		public const int SI_EXSPEC_DATA_COPY_PASTE_X  = 7000;													// データコピー ペースト(ツリー上)
		public const int SI_EXSPEC_DATA_COPY_PASTE_W  = 7100;													// データコピー ペースト(ウィンドウ上)
		public const int SI_EXSPEC_DATA_CONVINE  = 7200;													    // 結合
		public const int SI_EXSPEC_DATA_NORMAL_CONNECTION  = 7300;											    // 通常接続
		public const int SI_EXSPEC_DATA_PROPERTY  = 7400;												   		// プロパティ

        /// <summary>
        /// -- その他のフォーマット --
        /// </summary>
        public const int SI_EXSPEC_OTHER_FORMAT_DIR  = 7500;												    // 12.その他のフォーマット
	    public const int SI_EXSPEC_OTHER_FORMAT_GXW2_IMPORT  = 7600;											// GXW2再利用インポート線図形データ
	    /// <summary>
	    /// 7700 and 7800 share the same trailing label but are separate codes, one named for import
	    /// and one for export.
	    /// </summary>
	    public const int SI_EXSPEC_OTHER_FORMAT_XML_IMPORT  = 7700;											    // XMLインポート／エクスポート
	    public const int SI_EXSPEC_OTHER_FORMAT_XML_EXPORT  = 7800;											    // XMLインポート／エクスポート

        /// <summary>
        /// -- ライブラリ --
        /// </summary>
        public const int SI_EXSPEC_LIBRARY_DIR  = 7900;												            // 13.ライブラリ
		public const int SI_EXSPEC_LIBRARY  = 0x1F40;															// ライブラリ
		public const int SI_EXSPEC_LIBRARY_WINDOW  = 0x1FA4;													// ライブラリウィンドウ
		public const int SI_EXSPEC_LIBRARY_NEWDATA  = 0x2008;													// 新規
	    public const int SI_EXSPEC_LIBRARY_SELECT  = 0x206C;													// 別ライブラリの選択
	    public const int SI_EXSPEC_LIBRARY_COMPILE  = 0x20D0;													// ライブラリのコンパイル
	    public const int SI_EXSPEC_LIBRARY_RELOAD  = 0x2134;													// 再読み込み
	    public const int SI_EXSPEC_LIBRARY_SAVE  = 0x2198;														// ライブラリの保存
		/// <summary>
		/// 0x21FC is 8700, the last library entry before the security heading at 0x2260 (8800).
		/// </summary>
		public const int SI_EXSPEC_LIBRARY_HELP_VIRSION_VIEW  = 0x21FC;											// ヘルプパネルとバージョン表示

        /// <summary>
        /// セキュリティ
        /// </summary>
        public const int SI_EXSPEC_SECURITY_DIR  = 0x2260;													    // 14.セキュリティ
		public const int SI_EXSPEC_SECURITY  = 0x22C4;															// セキュリティ
		public const int SI_EXSPEC_SECURITY_KEY  = 0x2328;														// ユーザ管理キー(指紋認証)
        /// <summary>
        /// 0x238C is 9100 and the _X partner on the next line is 0x23F0, which is 9200.
        /// </summary>
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_W  = 0x238C;                                       // 部品保護詳細   (GX Works3の仕様)
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_X = 0x23F0;                                        // 部品保護詳細   (GX Works2の仕様)
        public const int SI_EXSPEC_SECURITY_REMOTE_PASSWORD = 0x2454;										    // リプスワード

        /// <summary>
        /// プロジェクト部品検索 
        /// </summary>
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH_DIR = 0x24B8;										    // プロジェクト部品検索詳細   
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH = 0x251C;											    // プロジェクト部品検索				

        /// <summary>
        /// -- パラメータ --
        /// </summary>
        public const int SI_EXSPEC_UNIT_CONFIGURATION_DIR  = 9600;										        // 15.パラメータ
		public const int SI_EXSPEC_UNIT_CONFIGURATION  = 9700;												    // ユニット構成

        public const int SI_EXSPEC_UNIT_IO_CHANGE_DIR  = 9800;												    // IO構成部品の入れ替え
		public const int SI_EXSPEC_UNIT_IO_CHANGE  = 9900;													    // 概要仕様

        /// <summary>
        /// 10000 and 10100 carry the same label. The heading comes first and the entry follows 100
        /// above it.
        /// </summary>
        public const int SI_EXSPEC_VERIFY_RES_VIEW_DIR  = 10000;												// 検証結果検索
		public const int SI_EXSPEC_VERIFY_RES_VIEW  = 10100;													// 検証結果検索
		public const int SI_EXSPEC_VERIFY_RES_VIEW_PARAM  = 10200;												// パラメータ対象
		public const int SI_EXSPEC_VERIFY_RES_VIEW_ITEM_LIST  = 10300;											// 表示項目リスト

		public const int SI_EXSPEC_PARAM_DIR  = 10400;														    // パラメータ
		public const int SI_EXSPEC_PARAM_SETTING  = 10500;														// パラメータ設定
		/// <summary>
		/// A name ending in _SIL2 is its base code plus one: 10500 gives 10501, 10600 gives 10601
		/// and 10800 gives 10801.
		/// </summary>
		public const int SI_EXSPEC_PARAM_SETTING_SIL2  = 10501;												    // [28045]IQ対応改善 パラメータ設定詳細（セーフティパラメータ）

		public const int SI_EXSPEC_PARAM_SETTING_DETAIL  = 10600;												// パラメータ設定詳細
		public const int SI_EXSPEC_PARAM_SETTING_DETAIL_SIL2 = 10601;                                           // パラメータ設定詳細（セーフティパラメータ） 140522
	    public const int SI_EXSPEC_PARAM_UNIT_DATA_LIST  = 10700;												// ユニットデータ一覧表示

        public const int SI_EXSPEC_SYSTEM_PARAM  = 10800;														// システム設定変更
		/// <summary>
		/// 10801 is the SIL2 counterpart of 10800. Like the other +1 children, it keeps the next
		/// base code, 10900, unchanged.
		/// </summary>
		public const int SI_EXSPEC_SYSTEM_PARAM_SIL2 = 10801;                                                   // システム設定変更
		public const int SI_EXSPEC_SYSTEM_COMMON_PARAM  = 10900;												// システム共通設定変更
		public const int SI_EXSPEC_CPU_UNIT_PARAM  = 11000;													    // CPUユニットパラメータ

        public const int SI_EXSPEC_UNIT_PARAM_CPU  = 11100;													    // ユニットパラメータ(CPU)
		public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL  = 11200;												// ユニットパラメータ(CPU)詳細設定

		public const int SI_EXSPEC_UNIT_PARAM_NET  = 11300;													    // ユニットパラメータ(ネットワーク)
		public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL  = 11400;												// ユニットパラメータ(ネットワーク)詳細設定

        /// <summary>
        /// 11500 to 11700 are intelligent-unit parameter entries, with the refresh entry at 11600
        /// between the main entry and the detail entry.
        /// </summary>
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI  = 11500;												    // インテリジェント機能ユニットパラメータ
		public const int SI_EXSPEC_UNIT_PARAM_INTELLI_REFRESH  = 11600;										    // インテリジェント機能ユニットパラメータのリフレッシュ

		public const int SI_EXSPEC_UNIT_PARAM_INTELLI_DETAIL  = 11700;											// インテリジェント機能ユニットパラメータ詳細設定

		public const int SI_EXSPEC_UNIT_PARAM_PROFILE_DETAIL  = 11800;											// PROFIBUSデバイスのパラメータ詳細設定
		public const int SI_EXSPEC_UNIT_PARAM_PROFILE_SHEET  = 11900;											// PROFIBUSデバイスプロファイルシート表示

        // --[57255] --
        public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD = 11950;                                          // ユニットパスワードの設定

        public const int SI_EXSPEC_PARAM_AUTO_REFRESH_DEVICE_SETTING = 12000;									// オートリフレッシュデバイスの設定
		public const int SI_EXSPEC_PARAM_PROFILE_X64AD  = 12100;												// PROFIBUS 通信モード(Ver):X1(Ver.2)対応
        /// <summary>
        /// 12200 is the last code in the parameter block. The device heading follows at 12300, with
        /// its only entry at 12400.
        /// </summary>
        public const int SI_EXSPEC_PARAM_PROFILE_X75P2 = 12200;												    // PROFIBUS 各軸の最大速度：Q173PSV追加

        /// <summary>
        /// -- デバイス --
        /// </summary>
		public const int SI_EXSPEC_AUTO_ASSIGN_DEV_DIR = 12300;												    // デバイス
		public const int SI_EXSPEC_AUTO_ASSIGN_DEV = 12400;													    // 自動割付

        /// <summary>
        /// -- ラベル --
        /// </summary>
		public const int SI_EXSPEC_LABEL_DIR  = 12500;														    // 17.ラベル
		public const int SI_EXSPEC_LABEL_VIEW  = 12600;														    // ラベル一覧
		public const int SI_EXSPEC_LABEL_EDIT  = 12700;														    // ラベル編集

        public const int SI_EXSPEC_LABEL_AUTO_TRAC  = 12800;													// ラベル自動トラック
		public const int SI_EXSPEC_LABEL_ALIAS  = 12900;														// エイリアス         

        public const int SI_EXSPEC_LABEL_INIT_VALUE  = 13000;													// 初期値設定
		public const int SI_EXSPEC_LABEL_IMPORT_EXPORT  = 13100;												// インポート･エクスポート
		public const int SI_EXSPEC_LABEL_TASK_SETTING  = 13200;												    // 割込設定

        public const int SI_EXSPEC_LABEL_EXTERNAL_ACCESS = 13300;												// 汎用子局ラベル設定

		/// <summary>
		/// 13350 lies midway between the external-access entry (13300) and the verify entry
		/// (13400).
		/// </summary>
		public const int SI_EXSPEC_LABEL_SYSTEMLABEL  = 13350;													// CC-Link IEコントローラネットワーク子局ラベル設定

		public const int SI_EXSPEC_LABEL_VERIFY  = 13400;														// システムラベルおよびシステムラベル（GCMD機能用）の内容を確認してから実行してください

        
        /// <summary>
        /// ラダー共通
        /// </summary>
        public const int SI_EXSPEC_LD_DIR  = 13500;															    // 18.ラダー－共通
		public const int SI_EXSPEC_LD_UNDO_REDO = 13600; 														// 繰返し操作
		public const int SI_EXSPEC_LD_COPY_PASTE_ZOOM  = 13700;												    // コピー／貼り付け／ズーム機能
		/// <summary>
		/// The next ladder code after 13800 is 14000. No constant in this class has the value
		/// 13900.
		/// </summary>
		public const int SI_EXSPEC_LD_CANDIDATE  = 13800;														// 簡易入力候補表 

        public const int SI_EXSPEC_LD_SPLIT_WINDOW  = 14000;													// ワークウィンドウの分割
		public const int SI_EXSPEC_LD_WINDOW_TITLE  = 14100;													// ウィンドウ タイトルバー表示

		public const int SI_EXSPEC_LD_REF_TREE  = 14200;														// 参照ツリー
		public const int SI_EXSPEC_LD_LABEL_AUTO_REG = 14300;                                                   // ラベル自動登録機能

        public const int SI_EXSPEC_LD_COMPLE_RES_VIEW  = 14400;												    // コンパイル結果表示
		public const int SI_EXSPEC_LD_OFFLINE_MONITOR  = 14500;												    // オフラインモニタ
		public const int SI_EXSPEC_LD_TEMPLATE  = 14600;														// テンプレート

        public const int SI_EXSPEC_LD_INPUT_INST_TEXT  = 14700;												    // 命令、ファンクション、FBの入力(基本)
		public const int SI_EXSPEC_LD_ROW_COLUM_EDIT  = 14800;												    // 行・列の挿入／削除
		public const int SI_EXSPEC_LD_CIRCUIT_LINE_EDIT  = 14900;												// 回路線の挿入／削除
		public const int SI_EXSPEC_LD_CIRCUIT_SYMBOL_INSERT  = 15000;											// 回路素子の挿入

        /// <summary>
        /// 15100 to 15300 are text and block-editing entries, in steps of 100.
        /// </summary>
        public const int SI_EXSPEC_LD_DOC_EDIT = 15100;														    // 文編集
		public const int SI_EXSPEC_LD_SIMPLE_EDIT  = 15200;													    // 簡易立ち上げのFBの編集機能
		public const int SI_EXSPEC_LD_EXPANSION_COPY  = 15300;													// 簡易立ち上げのFB入出力コメント一括展開コピー機能
		
		public const int SI_EXSPEC_LD_MOUSE_OPRETION  = 15400;												    // マウス操作
		public const int SI_EXSPEC_LD_INLINEST  = 15500;														// インラインST(インストラクション)

        public const int SI_EXSPEC_LD_FBINSTANCE_NAME_EDIT = 15600;											    // FBインスタンス名入力
		public const int SI_EXSPEC_LD_FB_PROPERTY  = 15700;													    // FBプロパティ

        public const int SI_EXSPEC_LD_FB_NAVI = 15800;														    // FBナビゲーション

        public const int SI_EXSPEC_LD_NOP_BATCH_INSERT = 15900;												    // 回路行一括挿入
		public const int SI_EXSPEC_LD_FB_NAME_CHANGE_AUTO_UPDATE = 16000;										// FB名変更時の再生成
		
		/// <summary>
		/// 16100 to 16300 are display entries for program, statement and nesting views.
		/// </summary>
		public const int SI_EXSPEC_LD_PROGRAM_VIEW  = 16100; 													// プログラム
		public const int SI_EXSPEC_LD_STATEMENT_TREE_VIEW  = 16200;											    // 命令...
		public const int SI_EXSPEC_LD_MC_NEST_VIEW  = 16300;													// M,C(ネスト番号)文字列表示

        public const int SI_EXSPEC_LD_LABLE_VIEW_FORMAT = 16400;												// ラベル/コメント表示形式

        public const int SI_EXSPEC_LD_PROGRAM_FOLD  = 16500;											        // プログラムの展開・折り畳み機能
        public const int SI_EXSPEC_LD_INSTRUCTION_HELP  = 16600;												// 命令ヘルプ(頭文字一致)

        public const int SI_EXSPEC_LD_VERIFY_RES_DETAIL_VIEW  = 16700; 										    // 検証結果の詳細

        public const int SI_EXSPEC_LD_SEARCH_REPLACE  = 16800; 												    // 検索／置換
		public const int SI_EXSPEC_LD_SIMPLE_SEARCH  = 16900;                                                   // 簡易検索置換
		public const int SI_EXSPEC_LD_OPTION  = 17000; 														    // オプション

        public const int SI_EXSPEC_LD_MOUSE_GESTURE  = 17100; 													// マウスジェスチャ

        public const int SI_EXSPEC_LD_PRESENT_VALUE_VIEW  = 17200; 											    // 現在値参照ウィンドウ

        public const int SI_EXSPEC_LD_FBINSTANCE_SELECT  = 17300;												// FBインスタンスの選択

        public const int SI_EXSPEC_LD_CIRCUIT_MONITOR_RESISTOR  = 17400;										// 回路モニタ登録

        public const int SI_EXSPEC_LD_CIRCUIT_DISABLE  = 17500; 												// 回路無効

        public const int SI_EXSPEC_LD_PRESENT_VALUE_CANGE  = 17600; 											// 現在値変更
		public const int SI_EXSPEC_LD_FORCED_IO_RESISTOR  = 17700;												// 強制入出力登録
		public const int SI_EXSPEC_LD_EXECUTE_CONDITION  = 17800;												// 実行条件設定
		public const int SI_EXSPEC_LD_TCVALUE_CHANGE = 17900;											        // TC値変更
		/// <summary>
		/// 18000 is followed by skeleton (18100), compatibility (18200) and common-screen (18300),
		/// which close the ladder block.
		/// </summary>
		public const int SI_EXSPEC_LD_POWER_FLOW  = 18000; 												        // パワーフロー表示端子

        public const int SI_EXSPEC_LD_SKELETON = 18100;														    // スケルトン
		public const int SI_EXSPEC_LD_COMPATIBLE = 18200;														// [28106]L26系のIQ対応(ラダー占有I/Oの表示対応)
		public const int SI_EXSPEC_LD_COMMON = 18300;															// 画面共通

        /// <summary>
        /// ST共通
        /// </summary>
        public const int SI_EXSPEC_ST_DIR  = 18400; 															// 19.ST－共通
		public const int SI_EXSPEC_ST_EDITOR = 18500;															// STエディタ
	
		public const int SI_EXSPEC_ST_PROGRAM_EDIT  = 18600;													// プログラム編集
		public const int SI_EXSPEC_ST_WINDOW_SAVE_SPEC  = 18700;												// ウィンドウ(画面)保存仕様
		public const int SI_EXSPEC_ST_PROGRAM_FOLD  = 18800; 													// プログラムの展開・折り畳み機能
		public const int SI_EXSPEC_ST_STATUS_BAR  = 18900;														// ステータスバー

        public const int SI_EXSPEC_ST_INPUT_OPERATION  = 19000; 												// 入力操作
		public const int SI_EXSPEC_ST_SCROLL  = 19100; 														    // スクロール

        public const int SI_EXSPEC_ST_SPLIT_WINDOW  = 19200;													// ワークウィンドウの分割
		public const int SI_EXSPEC_ST_DRAG_DROP  = 19300;														// ドラッグ&ドロップ

        public const int SI_EXSPEC_ST_TOOLTIP  = 19400; 														// 変数ポップアップ

        public const int SI_EXSPEC_ST_CANDIDATE  = 19500; 														// 簡易入力候補表

        public const int SI_EXSPEC_ST_MENU  = 19600; 															// メニュー
		public const int SI_EXSPEC_ST_EDIT  = 19700; 															// 編集
		public const int SI_EXSPEC_ST_LABEL_RESISTOR  = 19800;													// ラベル一括登録

        public const int SI_EXSPEC_ST_TEMPLATE  = 19900;														// テンプレート

        public const int SI_EXSPEC_ST_FB_NAVI  = 20000;														    // FBナビゲーション

        public const int SI_EXSPEC_ST_SUFFIX  = 20100; 														    // サフィックス

        public const int SI_EXSPEC_ST_CROSSREFERENCE  = 20200; 												    // クロスリファレンス
		public const int SI_EXSPEC_ST_USEDEVICE_LIST  = 20300;												    // デバイス一覧

        public const int SI_EXSPEC_ST_SEARCH_REPLACE  = 20400;												    // 検索／置換
		public const int SI_EXSPEC_ST_JUMP  = 20500; 															// ジャンプ

        public const int SI_EXSPEC_ST_BOOKMARK  = 20600; 														// ブックマーク

        /// <summary>
        /// 20700 and 20800 have trailing labels that differ from their names. Each is still a
        /// separate code within the ST block.
        /// </summary>
        public const int SI_EXSPEC_ST_AUTO_COMPILE  = 20700; 													// オートリフレッシュデバイスの設定
		public const int SI_EXSPEC_ST_COMPILE  = 20800; 														// メッセージ欄

        public const int SI_EXSPEC_ST_COLOR_FONT = 20900;														// カラー/フォント
        public const int SI_EXSPEC_ST_REF_WINDOW = 21000;														// 参照ウィンドウ
        public const int SI_EXSPEC_ST_PARTS_SELECT = 21100;													    // 部品選択ウィンドウ
        public const int SI_EXSPEC_ST_HELP = 21200;															    // ヘルプ画面
        public const int SI_EXSPEC_ST_COMPILE_RES_VIEW = 21300;												    // コンパイル結果表示
		public const int SI_EXSPEC_ST_LABEL_VIEW_FORMAT = 21400;												// ラベル表示形式設定
        public const int SI_EXSPEC_ST_ZOOM = 21500;															    // 拡大/縮小
		public const int SI_EXSPEC_ST_VERIFY = 21600;															// 検証
		public const int SI_EXSPEC_ST_MONITOR_START_STOP = 21700;												// モニタ開始/停止
		public const int SI_EXSPEC_ST_MONITOR_VIEW = 21800;													    // モニタ表示
		public const int SI_EXSPEC_ST_PRESENT_VALUE_VIEW_FORMAT = 21900;										// 現在値参照ウィンドウ表示形式設定
        public const int SI_EXSPEC_ST_WATCH_REG = 22000;														// ウォッチ登録
		public const int SI_EXSPEC_ST_PRESENT_VALUE_CHANGE = 22100;											    // 現在値変更

        public const int SI_EXSPEC_ST_BATCH_COMMENT = 22200;													// 一括コメント出力
		public const int SI_EXSPEC_ST_OPTION = 22300;															// STの共通設定
		/// <summary>
		/// 22400 is the last ST entry. The parts-selection heading follows at 22500.
		/// </summary>
		public const int SI_EXSPEC_ST_INLINE_ST = 22400;														// インラインST

        /// <summary>
        /// 部品選択ウィンドウ
        /// </summary>
        public const int SI_EXSPEC_PARTS_SELECT_DIR  = 22500;												    // 21.部品選択ウィンドウ
		public const int SI_EXSPEC_PARTS_SELECT_WINDOW  = 22600;												// 部品選択ウィンドウ
		public const int SI_EXSPEC_PARTS_SELECT_CLASSIFY  = 22700;												// 分類一覧表示
		public const int SI_EXSPEC_PARTS_SELECT_UNIT_PARTS_AUTO_REG  = 22800;									// ユニット部品自動登録

        /// <summary>
        /// 22900 heads the device-comment entries, 23000 to 23600.
        /// </summary>
        public const int SI_EXSPEC_DEVCMNT_DIR  = 22900;													    // 22.デバイスコメント
		public const int SI_EXSPEC_DEVCMNT_EDITOR  = 23000;													    // デバイスコメントエディタ
		public const int SI_EXSPEC_DEVCMNT_UNUSED_COMMENT_DELETE  = 23100;										// 未使用コメントの削除
		public const int SI_EXSPEC_DEVCMNT_ALL_CLEAR  = 23200;													// 全消去
		public const int SI_EXSPEC_DEVCMNT_EDIT  = 23300;														// 編集機能
		public const int SI_EXSPEC_DEVCMNT_IMPORT_EXPORT  = 23400;												// インポート・エクスポート

        public const int SI_EXSPEC_DEVCMNT_MULTI_COMMENT  = 23500; 											    // 複数コメント

        public const int SI_EXSPEC_DEVCMNT_VERIFY_RES = 23600;													// 検証結果

        /// <summary>
        /// 23700 heads the device-memory entries, 23800 to 24800.
        /// </summary>
        public const int SI_EXSPEC_DEVMEM_DIR  = 23700;														    // 23.デバイスメモリ
		public const int SI_EXSPEC_DEVMEM_SETTING  = 23800;													    // 機能設定
		public const int SI_EXSPEC_DEVMEM_FILL  = 23900;														// 一括設定機能

        public const int SI_EXSPEC_DEVMEM_INPUT_ASCII  = 24000;												    // 16進数文字列の入力(ASCIIコード)
		public const int SI_EXSPEC_DEVMEM_SEARCH_REPLACE  = 24100;												// 検索置換
		public const int SI_EXSPEC_DEVMEM_COPY_PASTE_TO_EXCEL  = 24200;										    // コピー貼り付け/Excel
		public const int SI_EXSPEC_DEVMEM_EDITOR_SETTING  = 24300;												// エディタの設定／編集モードの切り替え
		public const int SI_EXSPEC_DEVMEM_PLC_UPLOAD_DOWNLOAD  = 24400;										    // 上下限チェック
		public const int SI_EXSPEC_DEVMEM_IMPORT_EXPORT  = 24500;												// インポート・エクスポート
		public const int SI_EXSPEC_DEVMEM_VERIFY_RES  = 24600;													// 検証結果
		public const int SI_EXSPEC_DEVMEM_VIEW_RES_INVESTIGATION  = 24700;										// 表示環境調査
		public const int SI_EXSPEC_DEVMEM_QXBUS_DEVICE_LIST  = 24800;											// QXBUS デバイス一覧

        /// <summary>
        /// The initial-value, search-replace, cross-reference, compile and connection headings each
        /// sit 100 below their first entry: 24900/25000, 25100/25200, 25400/25500, 25600/25700 and
        /// 25900/26000.
        /// </summary>
        public const int SI_EXSPEC_DEVINIT_VALUE_DIR  = 24900;												    // 24.初期値
		public const int SI_EXSPEC_DEVINIT_VALUE  = 25000;													    // 初期値

        public const int SI_EXSPEC_SEARCH_REPLACE_DIR  = 25100;												    // 25.検索置換
		public const int SI_EXSPEC_SEARCH_REPLACE  = 25200;													    // 検索置換

        /// <summary>
        /// 25300 is a second search-replace entry that follows 25200 directly, before the
        /// cross-reference heading at 25400.
        /// </summary>
        public const int SI_EXSPEC_SEARCH_REPLACE_GLOBAL = 25300;												// グローバル検索置換

        public const int SI_EXSPEC_CROSSREFERENCE_DIR  = 25400;												    // 26.クロスリファレンス
		public const int SI_EXSPEC_CROSSREFERENCE  = 25500;													    // 一覧表示

        public const int SI_EXSPEC_COMPILE_DIR  = 25600;														// 27.コンパイル
		public const int SI_EXSPEC_COMPILE  = 25700;															// コンパイル
		public const int SI_EXSPEC_COMPILE_ONLINE_CHANGE  = 25800;												// オンライン変更時のコンパイル

        public const int SI_EXSPEC_CONNECT_DIR  = 25900;														// 28.接続先
		public const int SI_EXSPEC_CONNECT_SETTING  = 26000;													// 通信ケーブル接続
		public const int SI_EXSPEC_CONNECT_ROUTE_LIST  = 26100;												    // 接続先一覧

        /// <summary>
        /// -- オンライン --
        /// </summary>
        public const int SI_EXSPEC_ONLINE_DIR  = 26200;														    // 29.オンライン
		/// <summary>
		/// 26300 is a parent with thirteen +1 children, 26301 to 26313. Under this scheme a
		/// fourteenth child would be 26314, which is still below the next base code at 26400.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD  = 26300;										    // PLCとの通信
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_SDMEMCARD  = 26301;						// PLCとの通信（SDカード表示）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_PROGRAM = 26302;							// PLCとの通信（プログラムメモリ設定）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_NETWORK  = 26303;						    // PLCとの通信（ネットワーク切替え）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SELECT_FAVORITE  = 26304;						    // PLCとの通信（接続履歴）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_FILEREGISTER  = 26305;					// PLCとの通信（ファイルレジスタ関連）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LOCALDEVICE  = 26306;					    // PLCとの通信（ローカルデバイス表示）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SD  = 26307;					    // PLCとの通信（デバイス点数表示SD）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SM  = 26308;					    // PLCとの通信（デバイス点数表示SM）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_Z  = 26309;						// PLCとの通信（デバイス点数表示Z）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SUPPORT_BOOTRUN = 26310;                          // PLCとの通信（ブートオプション設定）
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LINKDEVICE = 26311;                       // リンクデバイス表示設定
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_CPUTYPE_DIFFERENT = 26312;                  // 異なるCPUタイププログラム書き込みメッセージ抑制
		public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_SIL2_UNIT = 26313;                          // SIL-2ユニット未使用設定

        public const int SI_EXSPEC_ONLINE_PLC_DATA_DELETE = 26400;												// PLCのデータ削除
		/// <summary>
		/// 26500 has second-level groups at +10 (26510, 26520, 26530), and each group has +1
		/// children. For example, the CPU-memory group 26510 has 26511 to 26513, and the remote
		/// group 26530 has 26531 to 26534.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION = 26500;										    // PLC共通機能
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY = 26510;								// PLC共通機能-CPUメモリ操作
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_SDMEMORYCARD = 26511;		   	// PLC共通機能-CPUメモリ操作（SDカード表示）
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_FILEREGISTER = 26512;			// PLC共通機能-CPUメモリ操作（ファイルレジスタ関連）
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_NO_SUPPORT_FILEREGISTER = 26513;				    // PLC共通機能-CPUメモリ操作（ファイルレジスタ設定抑制）

        /// <summary>
        /// 26520 is the user-data group, with children 26521 and 26522.
        /// </summary>
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA  = 26520;							    // PLC共通機能-ユーザーデータ操作
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_SDMEMCARD  = 26521;			    // PLC共通機能-ユーザーデータ操作（SDカード表示）
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_PROGRAM = 26522;				// PLC共通機能-ユーザーデータ操作（プログラムメモリデータ表示）
		/// <summary>
		/// 26530 is the remote-operation group, with children 26531 to 26534.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE  = 26530;								    // PLC共通機能-リモート操作
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_PANEL  = 26531;					// PLC共通機能-リモート操作（リモートパネル表示）
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_EXEC_TARGET = 26532;						// PLC共通機能-リモート操作(実行対象表示)
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_MOVEMENT_IN_RUN = 26533;					// PLC共通機能-リモート操作(RUN時の動き対象)
		public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_ENABLE_PAUSE  = 26534;					// PLC共通機能-リモート操作(一時停止対象表示)
		
		/// <summary>
		/// 26600 returns to the step of 100 after the nested groups under 26500.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_PLC_VERIFY = 26600;													// 整合性確認

		public const int SI_EXSPEC_ONLINE_VIEW_MESSEGE_INVESTIGATION = 26700;									// 表示メッセージ調査
		public const int SI_EXSPEC_ONLINE_CLOCK_SETTING_MESSEGE_INVESTIGATION = 26800;							// (使用停止中)時計合わせ調査

		/// <summary>
		/// 26900 is the last online entry before the monitor heading at 27000.
		/// </summary>
		public const int SI_EXSPEC_ONLINE_DATA_OPERATION_VIEW_CANGE_POINT = 26900;								// データ操作表示／変更対象リスト


        /// <summary>
        /// 27000 heads the monitor entries. Inside this block, 27100 is followed by +10 groups at
        /// 27110, 27120 and 27130.
        /// </summary>
        public const int SI_EXSPEC_MONITOR_DIR  = 27000;														// 30.モニタ
		public const int SI_EXSPEC_MONITOR  = 27100;															// モニタ
		public const int SI_EXSPEC_OFFLINE_MONITOR  = 27110;													// オフラインモニタ
        /// <summary>
        /// 27120 has one +1 child, 27121, on the next line.
        /// </summary>
        public const int SI_EXSPEC_MONITOR_STATUS_DUPLEX_BUTTON_VISIBLE = 27120;                                // 待機／リトライ系切替えボタンの挙動変更
        public const int SI_EXSPEC_MONITOR_STATUS_GET_DUAL_SYSTEM_INFO = 27121;                                 // 二重化システム情報の一括取得の確認タイミング

        /// <summary>
        /// 27130 has five +1 children, 27131 to 27135.
        /// </summary>
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR = 27130;												// バッファモニタ

		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_PROGRAM = 27131;								// バッファモニタ（プログラムメモリ関連）

		/// <summary>
		/// 27132 and 27133 carry the same trailing label but are separate codes.
		/// </summary>
		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_DEVICECOMMENT_COMBO = 27132;				    // バッファモニタ（クロスリファレンス）

		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_GET_DEVICECOMMENT = 27133;	                            // バッファモニタ（クロスリファレンス）

		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_EVENT_DEVICECOMMENT = 27134;	                        // バッファモニタ（デバイスコメント）

		public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_UNUSABLE_DEVICE_MESSAGE = 27135;	                    // バッファモニタ（使用不可デバイスの一括クリアのメッセージ） 

		/// <summary>
		/// 27200 resumes the step of 100 after the +10 and +1 codes under 27100.
		/// </summary>
		public const int SI_EXSPEC_BATCH_MON_INVESTIGATION = 27200;											    // 一括モニタ登録

        public const int SI_EXSPEC_WATCH_DIR  = 27300;														    // 31.ウォッチ
		public const int SI_EXSPEC_WATCH = 27400;														        // ツリー登録
		/// <summary>
		/// 27401 is a +1 child of the watch entry 27400.
		/// </summary>
		public const int SI_EXSPEC_WATCH_DISPLAY_DEVPOINT_Z = 27401;											// Z独自デバイス表示

        /// <summary>
        /// 27500 heads the diagnosis entries. Under 27600 they use +10 groups (27610, 27620,
        /// 27630), and each group has +1 children up to 27632.
        /// </summary>
        public const int SI_EXSPEC_DIAGNOSE_DIR = 27500;													    // 32.診断
		public const int SI_EXSPEC_DIAGNOSE = 27600;															// CPU診断(エラー一掃)
		public const int SI_EXSPEC_DIAGNOSE_ETHERNET = 27610;												    // Ethernetのエラー一掃
		public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_CPU = 27611;										// CPU診断(ネットワーク正常確認)
		public const int SI_EXSPEC_DIAGNOSE_UNIT = 27620;													    // ユニット/10Gbps対応の診断対象ユニット
		public const int SI_EXSPEC_DIAGNOSE_UNIT_CPUTYPE_STRING = 27621;										// CPU産地表示
		public const int SI_EXSPEC_DIAGNOSE_SYSMON = 27630;												        // システムモニタ(CPUエラー状態)
		public const int SI_EXSPEC_DIAGNOSE_SYSMON_DISPLAY_CPU = 27631;										    // システムモニタ(ネットワーク正常確認)
		/// <summary>
		/// 27632 is the second +1 child of 27630, after 27631.
		/// </summary>
		public const int SI_EXSPEC_DIAGNOSE_CCIEF = 27632;													    // CCIEFのシステムモニタ(エラー情報)

        /// <summary>
        /// 27700 heads the event-history entry 27800, whose +1 child is 27801.
        /// </summary>
        public const int SI_EXSPEC_EVENT_HISTORY_DIR = 27700;												    // 33.イベント履歴
		public const int SI_EXSPEC_EVENT_HISTORY = 27800;														// イベント履歴
		public const int SI_EXSPEC_EVENT_HISTORY_DISPLAY_DIAGTITLE = 27801;									    // イベント履歴(診断タイトル)

        /// <summary>
        /// Although its name lacks _DIR, 27900 sits in the heading slot, 100 below its single entry
        /// at 28000.
        /// </summary>
        public const int SI_EXSPEC_LOG_FUNC = 27900;														    // 34.ログ機能
		public const int SI_EXSPEC_LOG = 28000;																    // ログ機能

        /// <summary>
        /// 28100 heads one entry, 28200.
        /// </summary>
        public const int SI_EXSPEC_TEL_DIR = 28100;														        // 35.電子メール
		public const int SI_EXSPEC_TEL   = 28200;																// シミュレーション機能(電子メール)

        /// <summary>
        /// 28300 is a heading with no entry of its own: the next constant is the print heading at
        /// 28400.
        /// </summary>
        public const int SI_EXSPEC_CONFIG_DIR = 28300;														    // 36.構成構築
	
        /// <summary>
        /// 28400 heads the print entries, which run from 28500 to 30600 in steps of 100.
        /// </summary>
        public const int SI_EXSPEC_PRINT_DIR  = 28400;														    // 39.印刷
		public const int SI_EXSPEC_PRINT_COMMON  = 28500;														// 共通設定

        public const int SI_EXSPEC_PRINT_PREVIEW  = 28600;														// プレビュー画面

        public const int SI_EXSPEC_PRINT_COVER  = 28700;														// 表紙
		public const int SI_EXSPEC_PRINT_LD  = 28800;															// ラダー図
		public const int SI_EXSPEC_PRINT_ST  = 28900;															// ストラクチャードテキスト

		/// <summary>
		/// 29000 to 29200 are the parameter and unit print entries.
		/// </summary>
		public const int SI_EXSPEC_PRINT_PLC_PARAM  = 29000;													// Param1,Param2,Param3(PLCパラメータ)
		public const int SI_EXSPEC_PRINT_NET_PARAM  = 29100;													// Param2,Param3(ネットワークパラメータ)
		public const int SI_EXSPEC_PRINT_INTELLI_UNIT  = 29200; 												// インテリジェント機能ユニット

        public const int SI_EXSPEC_PRINT_LABEL  = 29300;														// ラベル
		public const int SI_EXSPEC_PRINT_FB_FUN  = 29400; 														// FB/ファンクション
		public const int SI_EXSPEC_PRINT_SFC  = 29500; 														    // SFC

        public const int SI_EXSPEC_PRINT_DEVCMNT  = 29600;														// デバイスコメント

        public const int SI_EXSPEC_PRINT_DEVMEM  = 29700; 														// デバイスメモリ

        public const int SI_EXSPEC_PRINT_INITDEV  = 29800; 													    // 初期値デバイス

        public const int SI_EXSPEC_PRINT_CROSSREFRENCE  = 29900;												// クロスリファレンス
		public const int SI_EXSPEC_PRINT_USEDEV_LIST  = 30000;													// デバイス一覧
		public const int SI_EXSPEC_PRINT_TCVALUE  = 30100; 													    // TC設定値

        public const int SI_EXSPEC_PRINT_STATEMENT_NOTE  = 30200;												// 命令注釈
		public const int SI_EXSPEC_PRINT_PROJECT_LIST  = 30300;												    // プロジェクト一覧
		public const int SI_EXSPEC_PRINT_PRODUCT_LIST  = 30400;												    // 製品一覧 
		public const int SI_EXSPEC_PRINT_SYSTEM  = 30500;														// システム情報 
		/// <summary>
		/// 30600 is the last print entry. The help heading follows at 30700, with its entry at
		/// 30800.
		/// </summary>
		public const int SI_EXSPEC_PRINT_VERIFY  = 30600;														// 検証結果 

        public const int SI_EXSPEC_HELP_DIR = 30700;														    // 44.ヘルプ
	    public const int SI_EXSPEC_HELP = 30800;																// ヘルプ

        /// <summary>
        /// 30900 heads the tool entries from 31000 to 31800. Two of them have +1 children: 31201
        /// and 31301.
        /// </summary>
        public const int SI_EXSPEC_TOOL_DIR  = 30900; 															// 45.ツール
	    public const int SI_EXSPEC_TOOL_OPTION_SETTING_X = 31000;												// GX Works2のオプション
		public const int SI_EXSPEC_TOOL_OPTION_SETTING_W  = 31100;												// オプション設定
		public const int SI_EXSPEC_TOOL_MEMCARD_RW  = 31200;													// SDカード内データ操作
		/// <summary>
		/// 31201 is the +1 child of 31200. The next line's 31301 is the matching child of 31300.
		/// </summary>
		public const int SI_EXSPEC_TOOL_MEMCARD_RW_DISPLAY_SDMEMCARD  = 31201;									// SDカード内データ操作（SDカード容量表示）
		public const int SI_EXSPEC_TOOL_MEM_CALC  = 31300;													    // メモリ使用量算出
		public const int SI_EXSPEC_TOOL_MEM_CALC_DISPLAY_SDMEMCARD  = 31301;								    // メモリ使用量算出（SDカード容量表示）
		public const int SI_EXSPEC_TOOL_PROG_CHECK  = 31400;													// プログラム書込チェック機能
		public const int SI_EXSPEC_TOOL_PARAM_CHECK  = 31500;													// パラメータチェック機能
		public const int SI_EXSPEC_TOOL_PARAM_CHECK_LIST  = 31600;												// パラメータチェック機能一覧表示
		public const int SI_EXSPEC_TOOL_PARAM_CLEAR  = 31700;													// パラメータ一時クリア機能
		public const int SI_EXSPEC_TOOL_PARAM_SET_DEFAULT  = 31800;											    // パラメータデフォルト値書込機能

        /// <summary>
        /// 31900 heads two entries, 32000 and 32100. The 32200/32300 and 32400/32500 pairs below
        /// follow the same heading-then-entry pattern.
        /// </summary>
        public const int SI_EXSPEC_KEY_CUSTOMIZE_DIR = 31900;                                                   // 46.キーカスタマイズ
	    public const int SI_EXSPEC_KEY_CUSTOMIZE = 32000;														// キー操作のカスタマイズ
	    public const int SI_EXSPEC_KEY_CUSTOMIZE_SHORTCUT = 32100;												// ショートカット割り当て詳細

        public const int SI_EXSPEC_SIMPLEMOTION_DIR = 32200; 													// 47.SSCNET（SIMPLEMOTION)
	    public const int SI_EXSPEC_SIMPLEMOTION = 32300;														// アダプタレスシステムのデータ転送エラー確認

        public const int SI_EXSPEC_EX_ID_CONSTRAINT_DIR = 32400;												// 48.EX・ID制約
	    public const int SI_EXSPEC_EX_ID_CONSTRAINT = 32500;													// EXボックス・EXカード・IDカード制約
	    /// <summary>
	    /// 32600 is a second constraint entry after 32500, before the next heading at 32700.
	    /// </summary>
	    public const int SI_EXSPEC_EX_ID_CONSTRAINT_USER1 = 32600;												// 制約値入力1

        /// <summary>
        /// 32700 heads the entries 32800 and 32900. Children of 32900 use small offsets that are
        /// not consecutive: 32904, 32905, 32911 and 32912.
        /// </summary>
        public const int SI_EXSPEC_IQ_COOP_DIR = 32700;														    // 49.IQ連携
	    public const int SI_EXSPEC_IQ_NAVI_OPE = 32800;														    // ナビゲーション表示対応
	    public const int SI_EXSPEC_IQ_COOP = 32900;															    // IQ連携
        public const int SI_EXSPEC_IQ_CCLINK_UNIT_CONFIG = 32904;												// CCリンク部品設定
        public const int SI_EXSPEC_IQ_ALLOCATION = 32905;												        // 割付
        public const int SI_EXSPEC_IQ_ASLINK_UNIT_CONFIG = 32911;                                               // CC-Link用の部品の詳細設定 : [40138]
        /// <summary>
        /// 32912 is the last child of 32900. The next constant, at 32950, is the midway code before
        /// the constraint heading at 33000.
        /// </summary>
        public const int SI_EXSPEC_IQ_REMOTE_IO_EXTENSION = 32912;                                              // 拡張CC-Link追加に伴う汎用装置用リモートIO最大点数取得拡張対応 : [29180]

	    /// <summary>
	    /// ラダー・ST混在／サフィックス／FBDラダー
	    /// </summary>
	    public const int SI_EXSPEC_FBDLD_SUFFIX = 32950;

        /// <summary>
        /// -- 制約 --
        /// </summary>
        public const int SI_EXSPEC_CONSTRAINT_DIR  = 33000;													    // 50.制約
		public const int SI_EXSPEC_CONSTRAINT  = 33100;														    // 制約

        public const int SI_EXSPEC_DIFFERENCE_GXW2_DIR  = 33200;												// 51.GX Works2との差異
		public const int SI_EXSPEC_DIFFERENCE_GXW2  = 33300;													// GX Works2との差異
        
        public const int SI_EXSPEC_TROUBLESHOOTING_DIR = 33400;												    // 52.トラブルシューティング
	    public const int SI_EXSPEC_TROUBLESHOOTING = 33500;													    // トラブルシューティング

        public const int SI_EXSPEC_CONSIDERATION_DIR  = 33600;													// 53.使用上の注意
		public const int SI_EXSPEC_CONSIDERATION  = 33700;														// 使用上の注意

        public const int SI_EXSPEC_OTHER_SECTION_DIR  = 33800;													// 54.その他

        public const int SI_EXSPEC_OTHER_SECTION  = 33900;													    // その他

        public const int SI_EXSPEC_WORD_DIR = 34000;															// 55.用語
	    public const int SI_EXSPEC_WORD = 34100;																// 用語
        
        /// <summary>
        /// 34201 and 34202 are +1 and +2 offsets from 34200, but no constant in this class has the
        /// value 34200 itself.
        /// </summary>
        public const int SI_EXSPEC_DUPLEX_OPERATION_DIALOG_DISPLAY = 34201;                                     // 待機／リトライ系切替え 二重化パラメータ設定不一致の通知
        public const int SI_EXSPEC_DUPLEX_OPERATION_NO_DUPLEX_MESSAGE = 34202;                                  // 待機／リトライ系切替え 二重化システム構成にしていない場合

		/// <summary>
		/// 34300 is the memory-dump entry.
		/// </summary>
		public const int SI_EXSPEC_MEMORYDUMP = 34300;															// メモリダンプ

		/// <summary>
		/// 34400 has the highest value of any EX code here. Any EX code added after it must be
		/// greater than 34400 to keep the values rising in the order written.
		/// </summary>
		public const int SI_EXSPEC_SFC = 34400;

        // --------------------------------------------------------------
        // LANGタグの定義
        // --------------------------------------------------------------
        /// <summary>
        /// ドキュメント
        /// </summary>
        public const int SI_LANGSPEC_DOC = 0x02;																// ドキュメント
    }
}
