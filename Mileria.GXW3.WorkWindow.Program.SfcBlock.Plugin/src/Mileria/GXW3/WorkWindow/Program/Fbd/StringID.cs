namespace Mileria.GXW3.WorkWindow.Program.Fbd
{
    /// <summary>
    /// IDS定数定義クラス
    /// </summary>
	public class StringID
	{
		#region コンストラクタ
		public StringID() {}
		#endregion コンストラクタ

		#region 定数宣言
		/// <summary>
		/// FBDプラグイン名称
		/// </summary>
		public static int IDS_FBD_NAME = 1;
	
		/// <summary>
		/// タグFB設定ウィンドウタイトル
		/// </summary>
		public static int IDS_TAGFB_TITLE = 100;

		/// <summary>
		/// ツールバー名称
		/// </summary>
		public static int IDS_TOOLBAR_NAME = 300;

		/// <summary>
		/// テキスト
		/// </summary>
		public static int IDS_FBD_COLORFONT_TEXT = 10100;
	
		/// <summary>
		/// テキスト背景
		/// </summary>
		public static int IDS_FBD_COLORFONT_TEXTBACK = 10101;

		/// <summary>
		/// 選択時
		/// </summary>
		public static int IDS_FBD_COLORFONT_SELECT = 10102;		
		
		/// <summary>
		/// モニタ時
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR = 10103;

		/// <summary>
		/// デバイス部品
		/// </summary>
		public static int IDS_FBD_COLORFONT_DEVICEPART = 10104;

		/// <summary>
		/// グローバルラベル
		/// </summary>
		public static int IDS_FBD_COLORFONT_GROBALLABEL = 10105;

		/// <summary>
		/// ローカルラベル
		/// </summary>
		public static int IDS_FBD_COLORFONT_LOCALLABEL = 10106;

		/// <summary>
		/// Comment Text
		/// </summary>
		public static int IDS_FBD_COLORFONT_COMMENTTEXT = 10107;

		/// <summary>
		/// ネットワーク枠
		/// </summary>
		public static int IDS_FBD_COLORFONT_NETWORK = 10108;

		/// <summary>
		/// モニタ時 背景（ON）
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_BACKGROUND_TRUE = 10109;

		/// <summary>
		/// モニタ時 背景（OFF）
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_BACKGROUND_FALSE = 10110;

		/// <summary>
		/// 右モニタ（通電）
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_POWER_FLOW_TRUE = 10111;

		/// <summary>
		/// 右モニタ（非通電）
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_POWER_FLOW_FALSE = 10112;

		/// <summary>
		/// グローバルコメント
		/// </summary>
		public static int IDS_FBD_COLORFONT_GLOBAL_COMMENT = 10113;

		/// <summary>
		/// ローカルコメント
		/// </summary>
		public static int IDS_FBD_COLORFONT_LOCAL_COMMENT = 10114;

		/// <summary>
		/// デバイス
		/// </summary>
		public static int IDS_FBD_COLORFONT_DEVICE = 10115;

		/// <summary>
		/// グローバルラベル
		/// </summary>
		public static int IDS_FBD_COLORFONT_GLOBAL_LABEL = 10116;

		/// <summary>
		/// ローカルラベル
		/// </summary>
		public static int IDS_FBD_COLORFONT_LOCAL_LABEL = 10117;

		/// <summary>
		/// 共用グローバルラベル
		/// </summary>
		public static int IDS_FBD_COLORFONT_SAFETY_COMMON_GLOBAL_LABEL = 10118;

		/// <summary>
		/// グリッド線
		/// </summary>
		public static int IDS_FBD_COLORFONT_GRID = 10119;

		/// <summary>
		/// モニタ数値
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_NUM = 10120;

		/// <summary>
		/// モニタ文字列
		/// </summary>
		public static int IDS_FBD_COLORFONT_MONITOR_STR = 10121;

		/// <summary>
		/// LD部品名称
		/// </summary>
		public static int IDS_FBD_COLORFONT_LD_ELEMENT = 10122;

		/// <summary>
		/// FB部品背景
		/// </summary>
		public static int IDS_FBD_COLORFONT_FBBACK = 10123;

		/// <summary>
		/// ファンクション部品背景
		/// </summary>
		public static int IDS_FBD_COLORFONT_FUNBACK = 10124;

		/// <summary>
		/// コメント文字
		/// </summary>
		public static int IDS_FBD_COLORFONT_COMMENT_TEXT = 10125;

		/// <summary>
		/// コメント背景
		/// </summary>
		public static int IDS_FBD_COLORFONT_COMMENT = 10126;

		/// <summary>
		/// コメント線
		/// </summary>
		public static int IDS_FBD_COLORFONT_LINKCOMMENT = 10127;

		/// <summary>
		/// ラベル線
		/// </summary>
		public static int IDS_FBD_COLORFONT_JUMPLABEL = 10128;

		/// <summary>
		/// その他部品
		/// </summary>
		public static int IDS_FBD_COLORFONT_OTHER_ELEMENT = 10129;

		/// <summary>
		/// エラー
		/// </summary>
		public static int IDS_FBD_COLORFONT_ERROR = 10130;

		/// <summary>
		/// ネットワーク番号
		/// </summary>
		public static int IDS_FBD_COLORFONT_FBDNETWORK_NUMBER = 10131;

		/// <summary>
		/// 実行順序番号
		/// </summary>
		public static int IDS_FBD_COLORFONT_EXECUTION_ORDER = 10132;

		/// <summary>
		/// 印刷枠線
		/// </summary>
		public static int IDS_FBD_COLORFONT_PRINTLINE = 10133;

		/// <summary>
		/// FBブレークポイント
		/// </summary>
		public static int IDS_FBD_COLORFONT_FBPAUSE = 10134;

		/// <summary>
		/// イベントタスク設定からの入力データ名称
		/// </summary>
		public static int IDS_FBD_COLORFONT_IST_DATA_NAME = 10135;

		/// <summary>
		/// イベントタスク設定からの入力データ文字
		/// </summary>
		public static int IDS_FBD_COLORFONT_IST_TEXT = 10136;

		/// <summary>
		/// イベントタスク設定からの入力データ背景
		/// </summary>
		public static int IDS_FBD_COLORFONT_IST_BACK = 10137;

		/// <summary>
		/// ツールボックス項目名称-変数-FBD用
		/// </summary>
		public static int IDS_ELEM_INS_VAR = 50000;

		/// <summary>
		/// ツールボックス項目名称-コメント
		/// </summary>
		public static int IDS_ELEM_INS_COMM = 50001;

		/// <summary>
		/// ツールボックス項目名称-左パワー
		/// </summary>
		public static int IDS_ELEM_INS_POWER = 50002;

		/// <summary>
		/// ツールボックス項目名称-a接点
		/// </summary>
		public static int IDS_ELEM_INS_CONT = 50003;

		/// <summary>
		/// ツールボックス項目名称-b接点
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE = 50004;

		/// <summary>
		/// ツールボックス項目名称-a接点(並列)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_BRANCH = 50005;

		/// <summary>
		/// ツールボックス項目名称-b接点(並列)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE_BRANCH = 50006;

		/// <summary>
		/// ツールボックス項目名称-a接点(立ち上がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_RISING = 50007;

		/// <summary>
		/// ツールボックス項目名称-a接点(立ち下がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_FALLING = 50008;

		/// <summary>
		/// ツールボックス項目名称-a接点(並列・立ち上がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_RISING_BRANCH = 50009;

		/// <summary>
		/// ツールボックス項目名称-a接点(並列・立ち下がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_FALLING_BRANCH = 50010;

		/// <summary>
		/// ツールボックス項目名称-b接点(立ち上がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE_RISING = 50011;

		/// <summary>
		/// ツールボックス項目名称-b接点(立ち下がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE_FALLING = 50012;

		/// <summary>
		/// ツールボックス項目名称-b接点(並列・立ち上がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE_RISING_BRANCH = 50013;

		/// <summary>
		/// ツールボックス項目名称-b接点(並列・立ち下がりパルス)
		/// </summary>
		public static int IDS_ELEM_INS_CONT_CLOSE_FALLING_BRANCH = 50014;

		/// <summary>
		/// ツールボックス項目名称-コイル-FBD用
		/// </summary>
		public static int IDS_ELEM_INS_COIL = 50015;

		/// <summary>
		/// ツールボックス項目名称-ネットワーク-FBD用
		/// </summary>
		public static int IDS_ELEM_INS_LD_NET = 50016;

		/// <summary>
		/// ツールボックス項目名称-JUMP
		/// </summary>
		public static int IDS_ELEM_JUMP = 50017;

		/// <summary>
		/// ツールボックス項目名称-RETURN
		/// </summary>
		public static int IDS_ELEM_RETURN = 50018;

		/// <summary>
		/// ツールボックス項目名称-CONNECTOR
		/// </summary>
		public static int IDS_ELEM_CONNECTOR = 50019;

		/// <summary>
		/// ツールボックス項目名称-LABEL
		/// </summary>
		public static int IDS_ELEM_LABEL = 50020;

		/// <summary>
		/// ツールボックス項目名称-引き出し
		/// </summary>
		public static int IDS_ELEM_EXTEND = 50021;

		/// <summary>
		/// ツールボックス項目名称-引き込み
		/// </summary>
		public static int IDS_ELEM_REDUCE = 50022;

		/// <summary>
		/// ツールボックス項目名称-FBD信号前処理-否定
		/// </summary>
		public static int IDS_ELEM_SIGNAL_CONF_NEGATE = 50023;

		/// <summary>
		/// ツールボックス項目名称-FBD信号前処理-エッジ
		/// </summary>
		public static int IDS_ELEM_SIGNAL_CONF_EDGE = 50024;

		/// <summary>
		/// ツールボックス項目名称-FBD信号前処理-ストレージ
		/// </summary>
		public static int IDS_ELEM_SIGNAL_CONF_STORAGE = 50025;

		/// <summary>
		/// ツールボックス項目名称-仮引数の自動非表示を有効にする
		/// </summary>
		public static int IDS_ELEM_MARK_PARAMETERS_AS_HIDEABLE = 50026;

		/// <summary>
		/// ツールボックス項目名称-仮引数の自動非表示を解除する
		/// </summary>
		public static int IDS_ELEM_UNMARK_PARAMETERS_AS_HIDEABLE = 50027;

		/// <summary>
		/// ツールボックス項目名称-仮引数を非表示にする
		/// </summary>
		public static int IDS_ELEM_HIDE_PARAMETERS = 50028;

		/// <summary>
		/// ツールボックス項目名称-仮引数を表示する
		/// </summary>
		public static int IDS_ELEM_SHOW_PARAMETERS = 50029;

		/// <summary>
		/// ツールボックス項目名称-インラインスクリプト(ST)
		/// </summary>
		public static int IDS_ELEM_INS_INLINE_ST = 50030;



		/// <summary>
		/// メニュー名称-クリア
		/// </summary>
		public static int IDS_MENUITEM_EDIT_CLEAR = 60000;

		/// <summary>
		/// メニュー名称-出力をクリア
		/// </summary>
		public static int IDS_MENUITEM_EDIT_CLEAR_OUTPUT = 60002;

		/// <summary>
		/// メニュー名称-記号挿入
		/// </summary>
		public static int IDS_MENUITEM_EDIT_POPUP_INS_SYMBOL = 60003;

		/// <summary>
		/// メニュー名称-a接点
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT = 60004;

		/// <summary>
		/// メニュー名称-b接点
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE = 60005;

		/// <summary>
		/// メニュー名称-a接点（並列）
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_BRANCH = 60006;

		/// <summary>
		/// メニュー名称-b接点（並列）
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_BRANCH = 60007;

		/// <summary>
		/// メニュー名称-a接点（立ち上がりパルス）
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_RISING = 60008;

		/// <summary>
		/// メニュー名称-a接点(立ち下がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_FALLING = 60009;

		/// <summary>
		/// メニュー名称-a接点(並列・立ち上がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_RISING_BRANCH = 60010;

		/// <summary>
		/// メニュー名称-a接点(並列・立ち下がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_FALLING_BRANCH = 60011;

		/// <summary>
		/// メニュー名称-b接点(立ち上がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING = 60012;

		/// <summary>
		/// メニュー名称-b接点(立ち下がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING = 60013;

		/// <summary>
		/// メニュー名称-b接点(並列・立ち上がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_RISING_BRANCH = 60014;

		/// <summary>
		/// メニュー名称-b接点(並列・立ち下がりパルス)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONT_CLOSE_FALLING_BRANCH = 60015;

		/// <summary>
		/// メニュー名称-コイル
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_COIL = 60017;

		/// <summary>
		/// メニュー名称-FBDの信号設定
		/// </summary>
		public static int IDS_MENUITEM_EDIT_POPUP_SIGNAL_CONFIG = 60018;

		/// <summary>
		/// メニュー名称-FBDの信号設定-否定
		/// </summary>
		public static int IDS_MENUITEM_FBD_SIGNAL_CONF_NEGATE = 60019;

		/// <summary>
		/// メニュー名称-FBDの信号設定-パルスへ切替え
		/// </summary>
		public static int IDS_MENUITEM_FBD_SWITCH_PULSE = 60020;

		/// <summary>
		/// メニュー名称-ヘッダからfbdプログラムを開く
		/// </summary>
		public static int IDS_MENUITEM_POPUP_OPEN_ELEM_HEADER = 60021;		

		/// <summary>
		/// メニュー名称-本体からfbdプログラムを開く
		/// </summary>
		public static int IDS_MENUITEM_POPUP_OPEN_ELEM_BODY = 60022;		

		/// <summary>
		/// メニュー名称-点検プログラム-編集
		/// </summary>
		public static int IDS_MENUITEM_POPUP_EDIT = 60023;

		/// <summary>
		/// メニュー名称-点検プログラム-ビュー
		/// </summary>
		public static int IDS_MENUITEM_POPUP_VIEW = 60024;

		/// <summary>
		/// メニュー名称-実行順序番号
		/// </summary>
		public static int IDS_MENUITEM_ELEM_EXECUTION_NUMBER = 60025;

		/// <summary>
		/// メニュー名称-ネットワーク選択部品を追加
		/// </summary>
		public static int IDS_MENUITEM_FBD_NETWORK_SELECT = 60026;

		/// <summary>
		/// メニュー名称-グローバルラベル/ローカルラベル/共用グローバルラベルコメント表示切替え
		/// </summary>
		public static int IDS_MENUITEM_SHOW_LABEL_COMMENT = 60027;

		/// <summary>
		/// メニュー名称-行を挿入
		/// </summary>
		public static int IDS_MENUITEM_INSERT_ROW = 60028;
		
		/// <summary>
		/// メニュー名称-行を削除
		/// </summary>
		public static int IDS_MENUITEM_REMOVE_ROW = 60029;
		
		/// <summary>
		/// メニュー名称-列を挿入
		/// </summary>
		public static int IDS_MENUITEM_INSERT_COL = 60030;
		
		/// <summary>
		/// メニュー名称-列を削除
		/// </summary>
		public static int IDS_MENUITEM_REMOVE_COL = 60031;

		/// <summary>
		/// メニュー名称-記号挿入
		/// </summary>
		public static int IDS_MENUITEM_EDIT_POPUP_PULSE_CONT_SYMBOL = 60033;

		/// <summary>
		/// メニュー名称-ネットワーク
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_LD_NET = 60034;

		/// <summary>
		/// メニュー名称-左パワーレール
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_POWER = 60035;

		/// <summary>
		/// メニュー名称-変数名
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_VAR = 60036;

		/// <summary>
		/// メニュー名称-コネクタ
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_CONNECTOR = 60037;

		/// <summary>
		/// メニュー名称-ジャンプ部品
		/// </summary>
		public static int IDS_MENUITEM_ELEM_JUMP = 60038;

		/// <summary>
		/// メニュー名称-ラベル
		/// </summary>
		public static int IDS_MENUITEM_ELEM_LABEL = 60039;

		/// <summary>
		/// メニュー名称-リターン
		/// </summary>
		public static int IDS_MENUITEM_ELEM_RETURN = 60040;

		/// <summary>
		/// メニュー名称-コメント
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_COMM = 60041;

		/// <summary>
		/// メニュー名称-部品名称編集
		/// </summary>
		public static int IDS_MENUITEM_EDIT_CHANGE_NAME = 60042;

		/// <summary>
		/// メニュー名称-[で囲まれた部分のデータタイプ名を編集
		/// </summary>
		public static int IDS_MENUITEM_EDIT_CHANGE_DATA_TYPE = 60043;

		/// <summary>
		/// メニュー名称-FB/ユーザファンクションin/outピンコンテキストメニュー
		/// </summary>
		public static int IDS_MENUITEM_POPUP_PINS = 60044;

		/// <summary>
		/// メニュー名称-引き出し
		/// </summary>
		public static int IDS_MENUITEM_EDIT_EXTEND_PINS = 60045;

		/// <summary>
		/// メニュー名称-引き込み
		/// </summary>
		public static int IDS_MENUITEM_EDIT_REDUCE_PINS = 60046;
		
		/// <summary>
		/// メニュー名称-ヘッダからローカルラベルシートを開く
		/// </summary>
		public static int IDS_MENUITEM_POPUP_OPEN_LABEL_HEADER = 60047;

		/// <summary>
		/// メニュー名称-ローカルラベルシートを表示
		/// </summary>
		public static int IDS_MENUITEM_ELEM_FRONT_OPEN = 60048;

		/// <summary>
		/// メニュー名称-ローカルラベルシートを別ウィンドウで表示
		/// </summary>
		public static int IDS_MENUITEM_ELEM_VERTICAL_OPEN = 60049;

		/// <summary>
		/// メニュー名称-FBの信号設定-SET/RSTへ切替え
		/// </summary>
		public static int IDS_MENUITEM_FBD_SWITCH_SETRST = 60050;

		/// <summary>
		/// メニュー名称-変更個所を反映
		/// </summary>
		public static int IDS_MENUITEM_EDIT_UPDATE_FBFUN = 60051;
		
		/// <summary>
		/// メニュー名称-グリッド線表示
		/// </summary>
		public static int IDS_MENUITEM_SHOW_GRID = 60052;

		/// <summary>
		/// メニュー名称-ズーム戻し
		/// </summary>
		public static int IDS_MENUITEM_SFC_ZOOM_BACK = 60053;

		/// <summary>
		/// メニュー名称-オンライン
		/// </summary>
		public static int IDS_MENUITEM_POPUP_ONLINE = 60054;

		/// <summary>
		/// メニュー名称-フェースプレート起動
		/// </summary>
		public static int IDS_MENUITEM_FBD_FACEPLATE = 60055;

		/// <summary>
		/// メニュー名称-行を削除（ネットワーク間）
		/// </summary>
		public static int IDS_MENUITEM_REMOVE_ROW_BTWN_NET = 60056;

		/// <summary>
		/// メニュー名称-複数行を挿入
		/// </summary>
		public static int IDS_MENUITEM_INSERT_MULTIPLE_ROW = 60058;

		/// <summary>
		/// メニュー名称-複数行を削除
		/// </summary>
		public static int IDS_MENUITEM_REMOVE_MULTIPLE_ROW = 60059;

		/// <summary>
		/// メニュー名称-配置を整列（全ネットワークで左詰め）
		/// </summary>
		public static int IDS_MENUITEM_ALL_NET_ALIGN_LEFT = 60060;

		/// <summary>
		/// メニュー名称-シートへ移動
		/// </summary>
		public static int IDS_MENUITEM_MOVE_SHEET = 60061;

		/// <summary>
		/// メニュー名称-前のシートへ移動
		/// </summary>
		public static int IDS_MENUITEM_MOVE_SHEET_PRIOR = 60062;

		/// <summary>
		/// メニュー名称-次のシートへ移動
		/// </summary>
		public static int IDS_MENUITEM_MOVE_SHEET_NEXT = 60063;
		
		/// <summary>
		/// メニュー名称-ラベル割付けデバイス表示切替え
		/// </summary>
		public static int IDS_MENUITEM_SHOW_LABEL_ASSIGN_DEVICE = 60064;

		/// <summary>
		/// メニュー名称-ビュー-ラベル割付けデバイス
		/// </summary>
		public static int IDS_MENUITEM_EDIT_LABEL_ASSIGN_DEVICE = 60065;

		/// <summary>
		/// メニュー名称-レイアウト
		/// </summary>
		public static int IDS_MENUITEM_EDIT_POPUP_LAYOUT = 60066;
		
		/// <summary>
		/// メニュー名称-コメントを部品にリンク
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_LINK = 60067;
		
		/// <summary>
		/// メニュー名称-コメントのリンクを解除
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_UNLINK = 60068;
		
		/// <summary>
		/// メニュー名称-コメントを全部品にリンク
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_LINK_ALL = 60069;
		
		/// <summary>
		/// メニュー名称-ネットワーク番号表示切替え
		/// </summary>
		public static int IDS_MENUITEM_SHOW_NETWORK_NUMBER = 60070;
		
		/// <summary>
		/// メニュー名称-検索
		/// </summary>
		public static int IDS_MENUITEM_POPUP_FIND = 60071;

		/// <summary>
		/// メニュー名称-ネットワークリスト
		/// </summary>
		public static int IDS_MENUITEM_FIND_NETWORK_LIST = 60072;

		/// <summary>
		/// メニュー名称-デバイスコメントの表示切替え
		/// </summary>
		public static int IDS_MENUITEM_OPEN_DEVICE_COMMENT = 60073;

		/// <summary>
		/// メニュー名称-編集モード
		/// </summary>
		public static int IDS_MENUITEM_EDIT_MODE = 60074;

		/// <summary>
		/// メニュー名称-自動接続
		/// </summary>
		public static int IDS_MENUITEM_AUTO_CONNECT = 60075;

		/// <summary>
		/// メニュー名称-前面背面
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER = 60076;

		/// <summary>
		/// メニュー名称-最前面へ移動
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP_MOST = 60077;

		/// <summary>
		/// メニュー名称-前面へ移動
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_TOP = 60078;

		/// <summary>
		/// メニュー名称-背面へ移動
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK = 60079;

		/// <summary>
		/// メニュー名称-最背面へ移動
		/// </summary>
		public static int IDS_MENUITEM_EDIT_COMMENT_ORDER_BACK_MOST = 60080;

		/// <summary>
		/// メニュー名称-改ページの表示切替え
		/// </summary>
		public static int IDS_MENUITEM_SHOW_PAGE_BREAKS = 60081;

		/// <summary>
		/// メニュー名称-ネットワーク内オブジェクト整列
		/// </summary>
		public static int IDS_MENUITEM_ARRANGE_OBJECT_IN_NET = 60082;

		/// <summary>
		/// メニュー名称-ネットワーク内オブジェクト一括整列
		/// </summary>
		public static int IDS_MENUITEM_ARRANGE_OBJECT_IN_NET_ALL = 60083;

		/// <summary>
		/// メニュー名称-仮引数の非表示⇔表示
		/// </summary>
		public static int IDS_MENUITEM_SWITCH_FBFUN_ARGMUENT = 60084;

		/// <summary>
		/// メニュー名称-コメント表示切替え
		/// </summary>
		public static int IDS_MENUITEM_SHOW_COMMENT = 60085;

		/// <summary>
		/// 仮引数の自動非表示⇔有効
		/// </summary>
		public static int IDS_MENUITEM_EDIT_MARK_PARAMETERS_AS_HIDEABLE = 60086;

		/// <summary>
		/// 仮引数の自動非表示⇔解除
		/// </summary>
		public static int IDS_MENUITEM_EDIT_UNMARK_PARAMETERS_AS_HIDEABLE = 60087;

		/// <summary>
		/// 仮引数の自動非表示⇔非表示
		/// </summary>
		public static int IDS_MENUITEM_EDIT_HIDE_PARAMETERS = 60088;

		/// <summary>
		/// 仮引数の自動非表示⇔表示
		/// </summary>
		public static int IDS_MENUITEM_EDIT_SHOW_PARAMETERS = 60089;

		/// <summary>
		/// コンテキストメニュー[モニタ]
		/// </summary>
		public static int IDS_MENUITEM_POPUP_MONITOR = 60090;

		/// <summary>
		/// [FB/ファンクションボックスを⇔表示を切替える]
		/// </summary>
		public static int IDS_MENUITEM_POPUP_TOGGLE_FB_FUN_HEIGHT = 60096;

		/// <summary>
		/// [FB/ファンクションボックスを⇔幅固定で拡大]
		/// </summary>
		public static int IDS_MENUITEM_EDIT_TOGGLE_FB_FUN_HEIGHT_ADAPT_WIDTH = 60097;

		/// <summary>
		/// [FB/ファンクションボックスを⇔幅固定で拡大しない]
		/// </summary>
		public static int IDS_MENUITEM_EDIT_TOGGLE_FB_FUN_HEIGHT_KEEP_WIDTH = 60098;

		/// <summary>
		/// メニュー名称-インラインスクリプト(ST)
		/// </summary>
		public static int IDS_MENUITEM_ELEM_INS_INLINE_ST = 60099;

		/// <summary>
		/// [削除]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_DELETE = 60100;

		/// <summary>
		/// [すべて選択]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_ALLSELECT = 60101;

		/// <summary>
		/// [手前に行追加]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_ADD_BEFORE = 60102;

		/// <summary>
		/// [後ろに行追加]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_ADD_AFTER = 60103;

		/// <summary>
		/// [行を削除]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_DELETE_LINE = 60104;

		/// <summary>
		/// [出力条件ラベル]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_PROCESS_EXPORT = 60105;

		/// <summary>
		/// [拡張機能]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_PROCESS_EX = 60106;

		/// <summary>
		/// [参照ラベル追加]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_ADD_REF_LABEL = 60107;

		/// <summary>
		/// [FB/ファンクションプロパティ GX Developerへ]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_FBPROPERTY_PAGE = 60108;

		/// <summary>
		/// [FB/ファンクションプロパティ]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_FBPROPERTY = 60109;

		/// <summary>
		/// [オンライン運転⇔PC上シミュレーション]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_FBPROPERTY_MANAGEMENT_ONLINE = 60110;

		/// <summary>
		/// [オフライン運転⇔PC上シミュレーション]
		/// </summary>
		public static int IDS_MENUITEM_TAGFB_FBPROPERTY_MANAGEMENT_OFFLINE = 60111;

		/// <summary>
		/// ラベル選択ウィンドウ名称
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_LABEL = 60200;

		/// <summary>
		/// データ型選択ウィンドウ名称
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_DATATYPE = 60201;

		/// <summary>
		/// 設定ウィンドウ名称
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_COMMENT = 60202;

		/// <summary>
		/// OKボタン
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_OK = 60203;

		/// <summary>
		/// キャンセルボタン
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_CANCEL = 60204;

		/// <summary>
		/// ラベル選択ウィンドウタイトル
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_TITLE = 60205;

		/// <summary>
		/// ラベル選択ウィンドウ説明
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_EXPLANATION = 60206;

		/// <summary>
		/// 要素がダブらない
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_ELEMENT_ERROR = 60207;

		/// <summary>
		/// ラベルがダブらない
		/// </summary>
		public static int IDS_TAGFBLABELSELECT_LABEL_ERROR = 60208;

		/// <summary>
		/// 「プロセス制御用スクリプト」の編集▶「出力条件用ラベルの編集」ボタンをクリックした際、処理中に変更された際のメッセージ
		/// </summary>
		public static int IDS_MESSAGE_CHANGE_PROPERTY_USE_PROCESS_EX = 70000;

		/// <summary>
		/// タグFB設定ウィンドウ
		/// 【反映実行確認メッセージ】変更した内容を反映しますか？
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CONFIRM = 71000;

		/// <summary>
		/// タグFB設定ウィンドウ
		/// 【反映チェックエラーメッセージ】
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR = 71001;

		/// <summary>
		/// タグFB設定ウィンドウ
		/// 【完了ダイアログメッセージ】
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_COMPLETE = 71002;

		/// <summary>
		/// タグFB設定ウィンドウを閉じる時の確認メッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_WINDOW_CLOSE_CONFIRM = 71003;

		/// <summary>
		/// カット時の一行の最大設定タグ数超過時のエラーメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_MAXTAG_CUT_ERROR = 71004;

		/// <summary>
		/// 貼り付け時の一行の最大設定タグ数超過時のエラーメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_MAXTAG_PASTE_ERROR = 71005;

		/// <summary>
		/// 一行の設定可能タグ数を超えて行を追加不可メッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_ADD_LINE_ERROR = 71006;

		/// <summary>
		/// カーソルがある行を削除確認メッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_DELETE_CURSORLINE_CONFIRM = 71007;

		/// <summary>
		/// 範囲指定した行を削除確認メッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_SELECT_RANGE_DELETE_CONFIRM = 71008;

		/// <summary>
		/// プロジェクト保存前の確認メッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_PROJECT_SAVE_CONFIRM = 71009;

		/// <summary>
		/// ラベルの作成に失敗時のメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_FAILED_CREATE_GLOBALLABEL = 71010;

		/// <summary>
		/// 一時ラベルをグローバルラベル設定用パラメータへの変換に失敗時のメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_FAILED_APPLY_GLOBALLABEL = 71011;

		/// <summary>
		/// タグFB設定ウィンドウ
		/// 【反映処理中メッセージ】反映処理中のため、各要素は編集できません。
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_PROGRESS = 71012;

		/// <summary>
		/// タグFB設定ウィンドウ
		/// 【反映チェックエラー追加メッセージ】変更したタグ設定は正しくありません。反映できません。
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_EXT = 71013;

		/// <summary>
		/// オンライン接続されたタイミングでプログラムが変更されたようです。
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ONLINE_PROGRAM_CHANGE = 71014;

		/// <summary>
		/// 選択したセルと重複した為、FBDテンプレートに追加できません。
		/// 重複したラベル名：{0}
		/// </summary>
		public static int IDS_MESSAGE_PROCESS_ADD_REF_LABEL_ERROR = 71015;

		/// <summary>
		/// タグFB設定
		/// ダブルクォーテーション[""]が使用されてチェックエラーの時のメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_CHECK_ERROR_OK = 71016;

		/// <summary>
		/// タグFB設定
		/// アンダースコア[_]で始まる又はアンダースコア[_]で終わるタグ名称に入力されてチェックエラーの時のメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_UNDERSCORE = 71017;

		/// <summary>
		/// タグFB設定
		/// アンダースコア[_]の数が範囲外の値が入力されてチェックエラーの時
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ERROR_LIMIT_UNDERSCORE = 71018;

		/// <summary>
		/// オンライン接続されたタイミングでプログラムが変更されたようです。
		/// [再度オンラインに接続し直してください。]
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_APPLY_CHECK_ONLINE_PROGRAM_CHANGE_M2G = 71019;

		/// <summary>
		/// タグFB設定
		/// プロジェクト保存のため編集ボタン類をDisableにするメッセージ
		/// </summary>
		public static int IDS_MESSAGE_TAGFB_DISABLE = 71899;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：No
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_ROWNO = 71900;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：タグ名
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAG_NAME = 71901;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：タグFB
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAGFB = 71902;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：ボタン
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAGFB_BUTTON = 71903;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：データタイプ
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAG_TYPE = 71904;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：データ型
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAG_STRUCT = 71905;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：インスタンス名
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAGFB_INSTANCE = 71906;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：ラベル名
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_TAG_STRUCT_LABEL = 71907;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：アドレス割付
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_ADDRESS_ALLOCATION = 71908;

		/// <summary>
		/// コンポーネント
		/// グリッドヘッダ項目名：コメント
		/// </summary>
		public static int IDS_COMPONENT_GRID_HEAD_COMMENT = 71909;
		
		/// <summary>
		/// コンポーネント
		/// 編集ボタン：「標準タグ作成」
		/// </summary>
		public static int IDS_COMPONENT_EDIT_BUTTON_MAXTAG = 71910;
		
		/// <summary>
		/// コンポーネント
		/// 編集ボタン：「チェック」
		/// </summary>
		public static int IDS_COMPONENT_EDIT_BUTTON_CHECK = 71911;
		
		/// <summary>
		/// コンポーネント
		/// 編集ボタン：「反映」
		/// </summary>
		public static int IDS_COMPONENT_EDIT_BUTTON_APPLY = 71912;
		
		/// <summary>
		/// コンポーネント
		/// タグFBデータタイプ選択ウィンドウ：名称
		/// </summary>
		public static int IDS_TAGFBDATATYPESELECT_TITLE = 71913;
		
		/// <summary>
		/// コンポーネント
		/// タグFBデータタイプ選択ウィンドウ：名前
		/// </summary>
		public static int IDS_TAGFBDATATYPESELECT_LABEL = 71914;

		/// <summary>
		/// コンポーネント
		/// 編集テキストボックス内のフィルタ用文字
		/// </summary>
		public static int IDS_COMPONENT_EDIT_TEXTBOX_FILTER = 71915;

		/// <summary>
		/// コンポーネント
		/// タグFBデータタイプ選択ウィンドウ：タブのメーカー
		/// </summary>
		public static int IDS_TAGFBDATATYPESELECT_TAB_MAKER = 71916;

		/// <summary>
		/// コンポーネント
		/// タグFBデータタイプ選択ウィンドウ：タブのユーザ定義
		/// </summary>
		public static int IDS_TAGFBDATATYPESELECT_TAB_USER = 71917;
		
		/// <summary>
		/// コンポーネント
		/// 編集ボタン：「アプリケーション設定」
		/// </summary>
		public static int IDS_COMPONENT_EDIT_BUTTON_APPLICATIONSETTING = 71918;

		/// <summary>
		/// コンポーネント
		/// 性能設定ウィンドウ
		/// </summary>
		public static int IDS_PERFORMANCESETTING_TITLE = 71919;
		
		/// <summary>
		/// コンポーネント
		/// 性能設定ダイアログ項目：タグ通信トランザクション最大数
		/// </summary>
		public static int IDS_PERFORMANCESETTING_TAGCOMMTRANSACTIONSPERSCAN = 71920;

		/// <summary>
		/// GXWorks3の値
		/// </summary>
		public static int IDS_GXW3 = 72000;

		/// <summary>
		/// ツールチップ名称-フェースプレート起動
		/// </summary>
		public static int IDS_TOOLTIP_FACEPLATE = 72001;

		/// <summary>
		/// フェースプレートウィンドウ名-最大フェースプレート
		/// </summary>
		public static int IDS_FACLEPLATE_TITLE = 72002;

		/// <summary>
		/// モニタ-開始
		/// </summary>
		public static int IDS_MONITOR_START = 72003;

		/// <summary>
		/// モニタ-停止
		/// </summary>
		public static int IDS_MONITOR_STOP = 72004;

		/// <summary>
		/// ステータスバー表示文-モニタ開始中に表示
		/// </summary>
		public static int IDS_MONITOR_STATUS = 72005;

		/// <summary>
		/// ステータスバー表示文-モニタ停止中に表示
		/// </summary>
		public static int IDS_MONITOR_STOP_STATUS = 72006;

		/// <summary>
		/// エラーメッセージ-PX Developer 対応品インストールのお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_NOT_INSTALL_PXDEVELOPER = 72007;

		/// <summary>
		/// エラーメッセージ-最大フェースプレート起動失敗のお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_MAXFACEPLATE = 72008;

		/// <summary>
		/// エラーメッセージ-変数変更失敗のお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_SETVARIABLEDATA = 72009;

		/// <summary>
		/// エラーメッセージ-接続設定失敗のお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_START_DEVICE_MONITOR = 72010;

		/// <summary>
		/// エラーメッセージ-設定の読み込み失敗のお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_INIT_DEVICE_WRITE_CONTROLLER = 72011;

		/// <summary>
		/// エラーメッセージ-[プロジェクト→GX Developer作業データ、GX Developer作業データ→プロジェクト変換時]プロジェクトラベル情報取得失敗のお知らせ
		/// </summary>
		public static int IDS_ERROR_MSG_GET_LABELINFO = 72012;

		/// <summary>
		/// メッセージ[ネットワークの数が多すぎます。略称アプリケーションが正しく動作しない場合があります。ネットワークを整理してください。]
		/// </summary>
		public static int IDS_WORNING_MSG_NETWORKLIMIT_OVER = 72013;

		/// <summary>
		/// 配置の整列失敗時のエラーメッセージ
		/// </summary>
		public static int IDS_ERROR_NETWORK_ARRANGE = 72014;

		/// <summary>
		/// 「行整理」「末尾移動」を実行しますか？
		/// </summary>
		public static int IDS_CONFIRM_EXECUTION_NETWORK_ARRANGE = 72015;

		/// <summary>
		/// FBが実行順序設定に含まれていません
		/// </summary>
		public static int IDS_ERROR_NETWORK_ARRANGE_INCOMPLETE = 72016;

		/// <summary>
		/// ナビゲーションの「FBDプログラムに新規シート挿入」
		/// </summary>
		public static int IDS_FBD_NAVI_IMPORT_NEW_WORKSHEET = 300001;

		#endregion 定数宣言
	}
}
