using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
	class StringID
	{
		public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;
		///
		/// <summary>
		/// 共通ダイアログ：ウインドウタイトル
		/// </summary>
		/// 
		public const GXW3StringID IDS_WF_DIALOG_TITLE = (GXW3StringID)2000001;

		///
		///<summary>
		///共通ダイアログ：[開く]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_FILE_OPEN = (GXW3StringID)2000101;


		///
		///<summary>
		///共通ダイアログ：[出力]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_FILE_WRITE = (GXW3StringID)2000102;


		///
		///<summary>
		///共通ダイアログ：[装置確認]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_DEVICE_READ = (GXW3StringID)2000103;


		///
		///<summary>
		///共通ダイアログ：[装置出力]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_DEVICE_WRITE = (GXW3StringID)2000104;


		///
		///<summary>
		///共通ダイアログ：[I/Fカード確認]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_CARD_READ = (GXW3StringID)2000105;


		///
		///<summary>
		///共通ダイアログ：[I/Fカード出力]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_CARD_WRITE = (GXW3StringID)2000106;


		///
		///<summary>
		///共通ダイアログ：[閉じる]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_WF_BUTTON_CARD_CLOSE = (GXW3StringID)2000107;


		///
		///<summary>
		///共通ダイアログ：“I/Fカード確認”グループボックス名
		///</summary>
		///
		public const GXW3StringID IDS_WF_GROUP_CARD_READ = (GXW3StringID)2000201;


		///
		///<summary>
		///共通ダイアログ：“I/Fカード出力”グループボックス名
		///</summary>
		///
		public const GXW3StringID IDS_WF_GROUP_CARD_WRITE = (GXW3StringID)2000202;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNO ラベル名
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_TRANSLATION_NO = (GXW3StringID)2000301;

		///
		///<summary>
		///共通ダイアログ：変換特性データの入力 ラベル名
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_TITLE = (GXW3StringID)2000302;

		///
		///<summary>
		///共通ダイアログ：旧データタイプを 変換特性データで入力 ラベル文
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_PT_ENTRY_GUIDE = (GXW3StringID)2000303;

		///
		///<summary>
		///共通ダイアログ：変換特性データのファイル入出力 ラベル名
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_TITLE = (GXW3StringID)2000306;


		///
		///<summary>
		///共通ダイアログ：変換特性データファイルから 旧データを読込み ラベル文
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_FILE_INOUT_GUIDE = (GXW3StringID)2000307;

		///
		///<summary>
		///共通ダイアログ：設定完了後、変換テーブルＩ／ＦカードのＦ－ ＲＯＭに書込みを行ってください。 ラベル文
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_WRITE_GUIDE = (GXW3StringID)2000308;

		///
		///<summary>
		///共通ダイアログ：変換テーブルＩ／ＦカードのＦ－ＲＯＭから データを読込んでください。 ラベル文
		///</summary>
		///
		public const GXW3StringID IDS_WF_TEXT_READ_GUIDE = (GXW3StringID)2000309;
		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“NO”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_NO = (GXW3StringID)2000401;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“Graph”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_GRAPH = (GXW3StringID)2000402;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“名称”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_NAME = (GXW3StringID)2000403;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“変換前”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_RANGE = (GXW3StringID)2000404;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“Count”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_COUNT = (GXW3StringID)2000405;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“コメント”
		///</summary>
		///
		public const GXW3StringID IDS_WF_GRIDA_COMMENT = (GXW3StringID)2000406;

		///
		///<summary>
		///共通ダイアログ：変換特性パターンNON時の表示文字
		///</summary>
		///
		public const GXW3StringID IDS_WF_DATA_NON = (GXW3StringID)2000901;

		///
		///<summary>
		///共通ダイアログ：変換テーブルDA変更時の注意
		///</summary>
		///
		public const GXW3StringID IDS_WF_MESSAGE_DATA_CHANGE = (GXW3StringID)2001001;

		///
		///<summary>
		///共通ダイアログ：重複パターン情報削除の確認メッセージ
		///</summary>
		///
		public const GXW3StringID IDS_WF_MESSAGE_DEL_ISOLATED_WAVE_PTN_INFO = (GXW3StringID)2001003;

		///
		///<summary>
		///共通ダイアログ：ファイル内データなしエラー
		///</summary>
		///
		public const GXW3StringID IDS_WF_ERROR_EMPTY_FILE = (GXW3StringID)2001101;

		///
		///<summary>
		///共通ダイアログ：変換テーブルDA入力不正 エラー
		///</summary>
		///
		public const GXW3StringID IDS_WF_ERROR_DATA_WDA = (GXW3StringID)2001102;

		///
		///<summary>
		///共通ダイアログ：ファイルオープンエラー
		///</summary>
		///
		public const GXW3StringID IDS_WF_ERROR_FILE_OPEN = (GXW3StringID)2001105;
		///
		///<summary>
		///設定： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_PT_DIALOG_TITLE = (GXW3StringID)2010001;

		///
		///<summary>
		///設定： [拡大リセット]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_PT_BUTTON_RESET_MAGNIFY = (GXW3StringID)2010101;

		///
		///<summary>
		///設定： [入出力値指示]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_PT_BUTTON_DISPLAY_VALUE = (GXW3StringID)2010102;

		///
		///<summary>
		///設定： [初期化]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_PT_BUTTON_INIT_GRAPH = (GXW3StringID)2010103;


		///
		///<summary>
		///設定： [OK]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_PT_BUTTON_OK = (GXW3StringID)2010106;

		///
		///<summary>
		///設定： [キャンセル]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_PT_BUTTON_CANCEL = (GXW3StringID)2010107;


		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標”Grpbox名
		///</summary>
		///
		public const GXW3StringID IDS_PT_GROUP_INFO = (GXW3StringID)2010201;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標拡大表示”Grpbox名
		///</summary>
		///
		public const GXW3StringID IDS_PT_GROUP_MAGNIFY = (GXW3StringID)2010202;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換特性グラフ”Grpbox名
		///</summary>
		///
		public const GXW3StringID IDS_PT_GROUP_GRAPH = (GXW3StringID)2010204;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標内訳”Grpbox名
		///</summary>
		///
		public const GXW3StringID IDS_PT_GROUP_DETAIL = (GXW3StringID)2010205;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換坐標のマウス操作方法案内
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_INFO_GUIDE = (GXW3StringID)2010302;

		///
		///<summary>
		///設定タブ（坐標特性）： 横軸倍率（％）ラベル名
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HMAGNIFY_TITLE = (GXW3StringID)2010303;

		///
		///<summary>
		///設定タブ（坐標特性）： 縦軸倍率（％）ラベル名
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_VMAGNIFY_TITLE = (GXW3StringID)2010304;

		///
		///<summary>
		///設定タブ（坐標特性）： “％”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HPERCENT = (GXW3StringID)2010305;

		///
		///<summary>
		///設定タブ（坐標特性）： “％”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_VPERCENT = (GXW3StringID)2010306;

		///
		///<summary>
		///設定タブ（坐標特性）： “特性グラフで特性设定してください” ラベル
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_TEXT_GRAPH_GUIDE = (GXW3StringID)2010307;
		///
		///<summary>
		///設定タブ（坐標特性）： “数値入力”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_DIGITAL_VALUE = (GXW3StringID)2010308;

		///
		///<summary>
		///設定タブ（坐標特性）： “變換坐標”GRID のコラム名　 Count
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_DATA_COUNT = (GXW3StringID)2010309;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標内訳”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_DETAIL_GUIDE = (GXW3StringID)2010310;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標拡大表示”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_COORDINATES = (GXW3StringID)2010311;

		///
		///<summary>
		///設定タブ（坐標特性）： “７”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_VGAGE1 = (GXW3StringID)2010312;

		///
		///<summary>
		///設定タブ（坐標特性）： “４”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_VGAGE2 = (GXW3StringID)2010313;


		///
		///<summary>
		///設定タブ（坐標特性）： “２”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_VGAGE3 = (GXW3StringID)2010314;

		///
		///<summary>
		///設定タブ（坐標特性）： “２０”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HGAGE1 = (GXW3StringID)2010315;


		///
		///<summary>
		///設定タブ（坐標特性）： “１５”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HGAGE2 = (GXW3StringID)2010316;

		///
		///<summary>
		///設定タブ（坐標特性）： “１０”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HGAGE3 = (GXW3StringID)2010317;

		///
		///<summary>
		///設定タブ（坐標特性）： “５”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HGAGE4 = (GXW3StringID)2010318;

		///
		///<summary>
		///設定タブ（坐標特性）： “０”ラベル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_HGAGE5 = (GXW3StringID)2010319;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換坐標拡大ダイアログタイトル
		///</summary>
		///
		public const GXW3StringID IDS_PT_TEXT_COORDINATES_TITLE = (GXW3StringID)2010320;


		///
		///<summary>
		///設定タブ（坐標特性）： "ﾃﾞｼﾞﾀﾙﾃﾞｰﾀ入力"Comboのアイテム情報．（ 初期化時変換グラフのY軸を設定
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_DIGITAL_OUT_GRAPH = (GXW3StringID)2010321;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ入力（ｍＡ）"Comboのアイテム情報．（ 初期化時変換グラフのY軸を設定
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_OUT_MA_GRAPH = (GXW3StringID)2010322;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ入力（Ｖ）"Comboのアイテム情報． （ 初期化時変換グラフのY軸を設定
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_OUT_V_GRAPH = (GXW3StringID)2010323;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾃﾞｼﾞﾀﾙ出力"Comboのアイテム情報．（ 初期化時変換グラフのX軸を設定）
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_DIGITAL_IN_GRAPH = (GXW3StringID)2010324;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾊﾞｯｸ出力（ｍＡ）"Comboのアイテム情報．（ 初期化時変換グラフのX軸を設定
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_IN_MA_GRAPH = (GXW3StringID)2010325;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾊﾞｯｸ出力（Ｖ）"Comboのアイテム情報．（ 初期化時変換グラフのX軸を設定
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_IN_V_GRAPH = (GXW3StringID)2010326;
		///
		///<summary>
		///設定タブ（坐標特性）： "入力"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_IN = (GXW3StringID)2010403;
		///
		///<summary>
		///設定タブ（坐標特性）： "出力"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_OUT = (GXW3StringID)2010404;
		///
		///<summary>
		///設定タブ（坐標特性）： "入出力"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_INOUT = (GXW3StringID)2010405;
		///
		///<summary>
		///設定タブ（坐標特性）： "４−２０ｍＡ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_4_20 = (GXW3StringID)2010406;
		///
		///<summary>
		///設定タブ（坐標特性）： "０−２０ｍＡ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_0_20 = (GXW3StringID)2010407;
		///
		///<summary>
		///設定タブ（坐標特性）： "１−５Ｖ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_1_5 = (GXW3StringID)2010408;
		///
		///<summary>
		///設定タブ（坐標特性）： "０−５Ｖ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_0_5 = (GXW3StringID)2010409;
		///
		///<summary>
		///設定タブ（坐標特性）： "−１０−１０Ｖ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_10_10 = (GXW3StringID)2010410;
		///
		///<summary>
		///設定タブ（坐標特性）： "０−１０Ｖ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_0_10 = (GXW3StringID)2010411;
		///
		///<summary>
		///設定タブ（坐標特性）： "４−２０ｍＡＥＸ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_4_20EX = (GXW3StringID)2010412;
		///
		///<summary>
		///設定タブ（坐標特性）： "１−５ＶＥＸ"
		///</summary>
		///
		public const GXW3StringID IDS_COMBO_TRANSLATION_TABLE_INOUT_1_5EX = (GXW3StringID)2010413;


		///
		///<summary>
		///設定タブ（坐標特性）： "変換特性ﾊﾟﾀﾝ無し"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_NOP = (GXW3StringID)2010501;

		///
		///<summary>
		///設定タブ（坐標特性）： "直線"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_STR = (GXW3StringID)2010502;


		///
		///<summary>
		///設定タブ（坐標特性）： "円弧"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_CRC = (GXW3StringID)2010503;

		///
		///<summary>
		///設定タブ（坐標特性）： "指数曲線"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_EXP = (GXW3StringID)2010504;


		///
		///<summary>
		///設定タブ（坐標特性）： "対数曲線"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_LOG = (GXW3StringID)2010505;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｻｲﾝｶｰﾌﾞ"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_SIN = (GXW3StringID)2010506;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｺｻｲﾝｶｰﾌﾞ"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_WAVECURVE_COS = (GXW3StringID)2010507;

		///
		///<summary>
		///設定タブ（坐標特性）： “該当テーブルNO”GRID のコラム名　 No
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDA_NO = (GXW3StringID)2010601;

		///
		///<summary>
		///設定タブ（坐標特性）： “該当テーブルNO”GRID のコラム名　名称
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDA_NAME = (GXW3StringID)2010602;


		///
		///<summary>
		///設定タブ（坐標特性）： “該当テーブルNO”GRID のコラム名　 変換前
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDA_RANGE = (GXW3StringID)2010603;

		///
		///<summary>
		///設定タブ（坐標特性）： “該当テーブルNO”GRID のコラム名　 Count
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDA_COUNT = (GXW3StringID)2010604;

		///
		///<summary>
		///設定タブ（坐標特性）： “該当テーブルNO”GRID のコラム名　 コメント
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDA_COMMENT = (GXW3StringID)2010605;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標”GRID のコラム名　 No
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDB_NO = (GXW3StringID)2010701;

		///
		///<summary>
		///設定タブ（坐標特性）： “変換坐標”GRID のコラム名　 曲線ﾃﾞｰﾀ
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDB_CURVE = (GXW3StringID)2010705;


		///
		///<summary>
		///設定タブ（坐標特性）： "ﾜｲﾔ上下ﾃﾞｰﾀ入力・出力"　 ラベルのテキスト値
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDB_UPDOWN = (GXW3StringID)2010706;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ入力値・出力値MIN／MAX"　ラベルのテキスト値
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_GRIDB_MINMAX = (GXW3StringID)2010707;

		///
		///<summary>
		///設定タブ（坐標特性）： "位相角度特性"　 ラベルのテキスト値
		///</summary>
		///
		public const GXW3StringID IDS_PT_GRIDB_PHASE = (GXW3StringID)2010708;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｼｰｹﾝｼｬﾙCPU"　 Comboboxのアイテム情報
		///</summary>
		///

		public const GXW3StringID IDS_PT_COMBO_START_CPU = (GXW3StringID)2010709;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾕﾆｯﾄ"　 Comboboxのアイテム情報 、　ｼｰｹﾝｼｬﾙCPU
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_START_UNIT = (GXW3StringID)2010710;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｼｰｹﾝｼｬﾙCPU"　 Comboboxのアイテム情報
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_COMBO_END_CPU = (GXW3StringID)2010711;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾕﾆｯﾄ"　 Comboboxのアイテム情報  、ｼｰｹﾝｼｬﾙCPU
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_COMBO_END_UNIT = (GXW3StringID)2010712;

		///
		///<summary>
		///設定タブ（坐標特性）： "CPU1"　 Comboboxのアイテム情報 ， 入出力CPU
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_OUT_CPU = (GXW3StringID)2010713;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾕﾆｯﾄ"　 Comboboxのアイテム情報 、入出力ﾕﾆｯﾄ　縦軸＋
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_OUT_UNIT = (GXW3StringID)2010714;

		///
		///<summary>
		///設定タブ（坐標特性）： "CPU1"　 Comboboxのアイテム情報 ，  入出力CPU
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_IN_CPU = (GXW3StringID)2010715;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾕﾆｯﾄ"　 Comboboxのアイテム情報 ，入出力ﾕﾆｯﾄ　縦軸−
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_IN_UNIT = (GXW3StringID)2010716;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ入力（ｍＡ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_IN_MA = (GXW3StringID)2010717;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ入力（Ｖ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_IN_V = (GXW3StringID)2010718;


		///
		///<summary>
		///設定タブ（坐標特性）： "ﾃﾞｼﾞﾀﾙ"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_DIGITAL = (GXW3StringID)2010719;

		///
		///<summary>
		///設定タブ（坐標特性）： "ﾃﾞｼﾞﾀﾙ値"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_DIGITAL_CONV = (GXW3StringID)2010720;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ出力（ｍＡ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_OUT_MA = (GXW3StringID)2010721;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞﾃﾞｰﾀ出力（Ｖ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_OUT_V = (GXW3StringID)2010722;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞ（ｍＡ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_MA = (GXW3StringID)2010723;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｱﾅﾛｸﾞ（Ｖ）"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_ANALOG_V = (GXW3StringID)2010724;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｎａ"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_NA = (GXW3StringID)2010725;

		///
		///<summary>
		///設定タブ（坐標特性）： "上"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_UPDWON_UP = (GXW3StringID)2010801;

		///
		///<summary>
		///設定タブ（坐標特性）： "下"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_UPDOWN_DOWN = (GXW3StringID)2010802;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｾﾞﾛ度"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_PHASE_ZERO = (GXW3StringID)2010901;


		///
		///<summary>
		///設定タブ（坐標特性）： "ﾌﾟﾗｽﾏｲﾅｽ180度"Comboのアイテム情報．（１行ＧＲＩＤｂ)
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_PHASE_ONEEIGHTY = (GXW3StringID)2010902;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換坐標特性パターンNON時の文字
		///</summary>
		///
		public const GXW3StringID IDS_PT_DATA_NON = (GXW3StringID)2011001;

		///
		///<summary>
		///設定タブ（坐標特性）： グラフ設定データ作成エラー
		///</summary>
		///
		public const GXW3StringID IDS_PT_WARNING_WAVE_INIT_GRAPH_AREA = (GXW3StringID)2011104;

		///
		///<summary>
		///設定タブ（坐標特性）： 設定の変更を破棄して、変換設定表示メニューに戻りますか？
		///</summary>
		///
		public const GXW3StringID IDS_PT_WARNING_WAVE_DATA_ABORT = (GXW3StringID)2011105;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換テーブルDA入力不正 エラー２
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERROR_INPUT_RANGE_OVER = (GXW3StringID)2011106;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換坐標特性パターンNAME文字数エラー  エラー
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_NAME_LENGTH_OVER = (GXW3StringID)2011107;

		///
		///<summary>
		///設定タブ（坐標特性）： 変換坐標特性パターンコメント文字数エラー
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERROR_WAVE_PATTERN_COMMENT_LENGTH_OVER = (GXW3StringID)2011109;

		///
		///<summary>
		///設定タブ（坐標特性）： 点数（パターン数）がオーバしました。
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERROR_POINTS_OVER = (GXW3StringID)2011110;

		///
		///<summary>
		///設定タブ（坐標特性）： 正弦波、余弦波波の描き終り点の数値を自動修正しました。
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERRPR_UPDATE_DIGITAL_VALUE_OF_SIN_COS = (GXW3StringID)2011111;

		///
		///<summary>
		///設定タブ（坐標特性）： 入力されたデータが不正です。変換テーブル設定データが初期値に戻ります。
		///</summary>
		///
		public const GXW3StringID IDS_PT_ERROR_INPUT_DATA_INVALID = (GXW3StringID)2011112;

		///
		///<summary>
		///設定タブ（坐標特性）： 入力されたデータが異なります。変換テーブル設定データを書込むと、本体の既存設定情報を上書きします。
		///</summary>
		public const GXW3StringID IDS_TRANSLATION_TABLE_CHANGE_MESSAGE = (GXW3StringID)2011113;

		///
		///<summary>
		///設定タブ（坐標特性）： 読み込んだ変換テーブルデータと本体内部の変換特性が異なります。読み込んだ変換特性情報で一時テーブルの変換特性を上書きしますか？
		///</summary>
		public const GXW3StringID IDS_TRANSLATION_TABLE_TABLE_CHANGE_MESSAGE = (GXW3StringID)2011114;

		///
		///<summary>
		///設定タブ（坐標特性）： 設ため値と坐標特性の収束値が異なります。坐標特性の収束値で同じグラフを設定しました。
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_ERROR_SET_WF_NOT_SAME_DIGITAL_VALUE = (GXW3StringID)2011203;

		///
		///<summary>
		///設定タブ（坐標特性）： "１倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_01 = (GXW3StringID)2011301;

		///
		///<summary>
		///設定タブ（坐標特性）： "２倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_02 = (GXW3StringID)2011302;

		///
		///<summary>
		///設定タブ（坐標特性）： "５倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_03 = (GXW3StringID)2011303;

		///
		///<summary>
		///設定タブ（坐標特性）： "１０倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_04 = (GXW3StringID)2011304;

		///
		///<summary>
		///設定タブ（坐標特性）： "５０倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_05 = (GXW3StringID)2011305;

		///
		///<summary>
		///設定タブ（坐標特性）： "１００倍"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_06 = (GXW3StringID)2011306;

		///
		///<summary>
		///設定タブ（坐標特性）： "５００倍"　 Comboboxのアイテム情報 ， 変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_07 = (GXW3StringID)2011307;

		///
		///<summary>
		///設定タブ（坐標特性）： "1jt"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_08 = (GXW3StringID)2011308;

		///
		///<summary>
		///設定タブ（坐標特性）： "5t"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_09 = (GXW3StringID)2011309;

		///
		///<summary>
		///設定タブ（坐標特性）： "10t"　 Comboboxのアイテム情報 ，  変換タブ倍率
		///</summary>
		///
		public const GXW3StringID IDS_PT_COMBO_MAGNIFY_10 = (GXW3StringID)2011310;

		///
		///<summary>
		///設定タブ（坐標特性）： "頂点抹消"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_DEL_TERM = (GXW3StringID)2011401;

		///
		///<summary>
		///設定タブ（坐標特性）： "なし"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_NOP = (GXW3StringID)2011402;

		///
		///<summary>
		///設定タブ（坐標特性）： "円弧"　 メニュー情報
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_MENU_CRC = (GXW3StringID)2011403;

		///
		///<summary>
		///設定タブ（坐標特性）： "直線"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_STR = (GXW3StringID)2011404;

		///
		///<summary>
		///設定タブ（坐標特性）： "指数曲線"　 メニュー情報
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_MENU_EXP = (GXW3StringID)2011405;


		///
		///<summary>
		///設定タブ（坐標特性）： "対数曲線"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_LOG = (GXW3StringID)2011406;


		///
		///<summary>
		///設定タブ（坐標特性）： "ｻｲﾝｶｰﾌﾞ"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_SIN = (GXW3StringID)2011407;

		///
		///<summary>
		///設定タブ（坐標特性）： "ｺｻｲﾝｶｰﾌﾞ"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_COS = (GXW3StringID)2011408;

		///
		///<summary>
		///設定タブ（坐標特性）： "頂点追加"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_ADD_TERM = (GXW3StringID)2011409;

		///
		///<summary>
		///設定タブ（坐標特性）： "行挿入"　 メニュー情報
		///</summary>
		///
		public const GXW3StringID IDS_PT_MENU_INS_LINE = (GXW3StringID)2011410;

		///
		///<summary>
		///設定タブ（坐標特性）： "行抹消"　 メニュー情報
		///</summary>
		///
		///
		public const GXW3StringID IDS_PT_MENU_DEL_LINE = (GXW3StringID)2011411;
		///
		///<summary>
		///入出力値指示： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_DIGIVAL_DIALOG_TITLE = (GXW3StringID)2020001;


		///
		///<summary>
		///入出力値指示： [閉じる]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DIGIVAL_BUTTON_CLOSE = (GXW3StringID)2020101;
		///
		///<summary>
		///入出力値指示： [ガイド]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DIGIVAL_BUTTON_GUIDE = (GXW3StringID)2020201;
		///
		///<summary>
		///入出力値指示： “No”　GRID　名
		///</summary>
		///
		public const GXW3StringID IDS_DIGIVAL_GRID_NO = (GXW3StringID)2020301;

		///
		///<summary>
		///入出力値指示： “ポイント”　GRID　名
		///</summary>
		///
		public const GXW3StringID IDS_DIGIVAL_GRID_POINT = (GXW3StringID)2020303;
		///
		///<summary>
		///装置書込： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_DIALOG_TITLE = (GXW3StringID)2030001;

		///
		///<summary>
		///装置書込： [ＯＫ]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_BUTTON_OK = (GXW3StringID)2030101;

		///
		///<summary>
		///装置書込： [キャンセル]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_BUTTON_CANCEL = (GXW3StringID)2030102;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“名称”
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_NAME = (GXW3StringID)2030201;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“変換前”
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_START = (GXW3StringID)2030202;


		///
		///<summary>
		///装置書込： Prefix
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_DEVIC = (GXW3StringID)2030203;
		///
		///<summary>
		///装置書込： 書込操作ガイダンス 一部
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_TARGET = (GXW3StringID)2030204;

		///
		///<summary>
		///装置書込： 書込操作ガイダンス 一部
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_GUIDANCE = (GXW3StringID)2030205;

		///
		///<summary>
		///装置書込： 書込操作ガイダンス 一部
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_FORMAT_FILE_REG = (GXW3StringID)2030206;

		///
		///<summary>
		///装置書込： 同じデータ名が存在する時の確認メッセージ
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_MESSAGE_DATA_NAME_EXIST = (GXW3StringID)2030301;

		///
		///<summary>
		///装置書込： 書込終了ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_MESSAGE_NEW_DATA = (GXW3StringID)2030302;

		///
		///<summary>
		///装置書込： 出力終了ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_MESSAGE_OUTPUT_END = (GXW3StringID)2030303;

		///
		///<summary>
		///装置書込： データ名未入力時のエラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_NO_NAME = (GXW3StringID)2030304;

		///
		///<summary>
		///装置書込： データ名長さｵｰﾊﾞ時のエラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_LONG_NAME = (GXW3StringID)2030305;

		///
		///<summary>
		///装置書込： データ名不正時のエラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_INVALID = (GXW3StringID)2030306;

		///
		///<summary>
		///装置書込： カード容量オーバー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_SIZE_OVER = (GXW3StringID)2030307;

		///
		///<summary>
		///装置書込： カード容量オーバー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_MAKE_DATA_SIZE_OVER = (GXW3StringID)2030308;

		///
		///<summary>
		///装置書込：アクセス失敗
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_ACCESS_FAILD = (GXW3StringID)2030309;

		///
		///<summary>
		///装置書込：システム予約名使用時エラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2030310;
		///
		///<summary>
		///I/Fカード書込： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_DIALOG_TITLE = (GXW3StringID)2040001;

		///
		///<summary>
		///I/Fカード書込： I/Fカード生成失敗メッセー ジ
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_CREATE_FAIL = (GXW3StringID)2040102;

		///
		///<summary>
		///I/Fカード書込： I/Fカード書込み失敗メッセージ
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_IMPORT_EXPORT_FILE_SAVE_FAIL = (GXW3StringID)2040103;

		///
		///<summary>
		///I/Fカード書込： 上書き注意メッセー ジ
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_FILENAME_EXIST = (GXW3StringID)2040104;

		///
		///<summary>
		///IFカード書込み：予約使用エラー
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2040105;

		///
		///<summary>
		///IFカード書込み：パス名のオーバーフロー
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_FILEPATHCHECK_MAXPATH_OVER = (GXW3StringID)2040106;

		///
		///<summary>
		///IFカード書込み：パス名+ファイル名のオーバーフロー
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_ERROR_FILENAMECHECK_MAXPATH_OVER = (GXW3StringID)2040107;

		///
		///<summary>
		///IFカード書込み：ファイル名不正エラー
		///</summary>
		///
		public const GXW3StringID IDS_ERROR_FILEPATHCHECK_INVALID = (GXW3StringID)2040108;

		///
		///<summary>
		///I/Fカード書込み：「.dat」Filter
		///</summary>
		///
		public const GXW3StringID IDS_CARDW_DIALOG_FILTER = (GXW3StringID)2040109;
		/// <summary>
		/// IDS_FORMAT_BK_FILENAME has no summary of its own. Its value, 2040204, places it in the
		/// 2040xxx block beside the I/F card write entries, and in the 2040200 row with
		/// IDS_MSG_SAVE_CSV_ONLY_END (2040205). Keep it in that block if the block is ever
		/// renumbered, and don't reuse 2040201 to 2040203 without checking the string table, since
		/// the shown code never uses those values.
		/// </summary>
		public const GXW3StringID IDS_FORMAT_BK_FILENAME = (GXW3StringID)2040204;

		///
		///<summary>
		///共通ダイアログ：ファイル出力終了ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_MSG_SAVE_CSV_ONLY_END = (GXW3StringID)2040205;
		///
		///<summary>
		///装置確認： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_DIALOG_TITLE = (GXW3StringID)2050001;

		///
		///<summary>
		///装置確認： [ＯＫ]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_BUTTON_OK = (GXW3StringID)2050101;

		///
		///<summary>
		///装置確認： [キャンセル]ボタン
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_BUTTON_CANCEL = (GXW3StringID)2050102;

		///
		///<summary>
		///共通ダイアログ：変換テーブルNOのGridAのコラム名“名称”
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_NAME = (GXW3StringID)2050201;

		///
		///<summary>
		///共通ダイアログ：取得開始アドレス
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_START = (GXW3StringID)2050202;

		///
		///<summary>
		///装置確認： Prefix
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_DEVIC = (GXW3StringID)2050203;

		///
		///<summary>
		///装置確認： 読込操作ガイダンス 置
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_GUIDANCE = (GXW3StringID)2050204;

		///
		///<summary>
		///装置確認： 特性読込中ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_MESSAGE_LOAD_START = (GXW3StringID)2050301;

		///
		///<summary>
		///装置確認：アクセス失敗読込
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_ERROR_ACCESS_FAILD_READ = (GXW3StringID)2050302;

		///
		///<summary>
		///装置確認：読込エラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_ERROR_READ = (GXW3StringID)2050303;

		///
		///<summary>
		///装置確認：取得開始アドレス異常
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_ERROR_LOAD_START_ADDRESS_FAILD = (GXW3StringID)2050304;

		///
		///<summary>
		///装置確認：データなし時のエラー
		///</summary>
		///
		public const GXW3StringID IDS_DEVR_ERROR_NO_NON_DATA = (GXW3StringID)2050402;

		///
		///<summary>
		/// I/Fカード確認： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_CARDR_DIALOG_TITLE = (GXW3StringID)2060001;

		///
		///<summary>
		///IFカード確認： 「.dat」Filter
		///</summary>
		///
		public const GXW3StringID IDS_CARDR_DIALOG_FILTER = (GXW3StringID)2060004;

		///
		///<summary>
		///共通ダイアログ：OpenFile ｶﾞｲﾀﾞﾝｽ
		///</summary>
		///
		public const GXW3StringID IDS_CARDR_MESSAGE_LOAD_CSV_START = (GXW3StringID)2060101;

		///
		///<summary>
		///IFカード確認： CSVファイルオープンエラー
		///</summary>
		///
		public const GXW3StringID IDS_CARDR_ERROR_FILE_OPEN_CSV = (GXW3StringID)2060102;

		///
		///<summary>
		///IFカード確認： CSV書式データ異常エラー
		///</summary>
		///
		public const GXW3StringID IDS_CARDR_ERROR_DATA_CSV = (GXW3StringID)2060103;
		///
		///<summary>
		///坐標ファイル保存： ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_WFSAVE_DIALOG_TITLE = (GXW3StringID)2070001;


		///
		///<summary>
		///共通ダイアログ：SaveFileFilter
		///</summary>
		///
		public const GXW3StringID IDS_WFSAVE_DIALOG_FILTER = (GXW3StringID)2070002;
		///
		///<summary>
		///坐標ファイル保存： ファイル出力終了ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_WFSAVE_MESSAGE_SAVE_END = (GXW3StringID)2070101;

		///
		///<summary>
		///坐標ファイル読込：ウインドウタイトル
		///</summary>
		///
		public const GXW3StringID IDS_WFLOAD_DIALOG_TITLE = (GXW3StringID)2090001;


		///
		///<summary>
		///共通ダイアログ：LoadFileFilter
		///</summary>
		///
		public const GXW3StringID IDS_WFLOAD_DIALOG_FILTER = (GXW3StringID)2090002;

		///
		///<summary>
		///坐標ファイル読込：読込開始ガイダンス
		///</summary>
		///
		public const GXW3StringID IDS_WFLOAD_MESSAGE_LOAD_START = (GXW3StringID)2090101;
	}
}
