using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// インターフェイス用文字列定義
    /// </summary>
    class StringID
    {
        /// <summary>
        /// 0x2710: アプリケーション名
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_APP_NAME = (GXW3StringID)(10000);

        /// <summary>
        /// 0x2711: パラメータ一覧
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TREE_TITLE = (GXW3StringID)(10001);

        /// <summary>
        /// 0x2712: 項目表示設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SETTING_TITLE = (GXW3StringID)(10002);

        /// <summary>
        /// 0x2713: ガイダンス
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_GUIDANCE_TITLE = (GXW3StringID)(10003);

        /// <summary>
        /// 0x2714: 入力チェック(&C)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CHECK_BUTTON = (GXW3StringID)(10004);

        /// <summary>
        /// 0x2715: 初期値設定(&F)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_DEFAULT_BUTTON = (GXW3StringID)(10005);

        /// <summary>
        /// 0x2716: OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK_BUTTON = (GXW3StringID)(10006);

        /// <summary>
        /// 0x2717: キャンセル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL_BUTTON = (GXW3StringID)(10007);

        /// <summary>
        /// 0x2718: 検索チェック動作設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_TITLE = (GXW3StringID)(10008);

        /// <summary>
        /// 0x2719: モーション検索(&S)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_BUTTON = (GXW3StringID)(10009);

        /// <summary>
        /// 0x271a: 検索チェック
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_SETTING = (GXW3StringID)(10010);

        /// <summary>
        /// 0x271b: 項目
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_ITEM_TITLE = (GXW3StringID)(10011);

        /// <summary>
        /// 0x271c: 現在値
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_VALUE_TITLE = (GXW3StringID)(10012);

        /// <summary>
        /// 0x271d: 項目にジャンプ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM = (GXW3StringID)(10013);

        /// <summary>
        /// 0x271e: No
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_NO_TITLE = (GXW3StringID)(10014);

        /// <summary>
        /// 0x271f: No.
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL = (GXW3StringID)(10015);

        /// <summary>
        /// 0x2722: 入力チェック(&C)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM_CONFIRM = (GXW3StringID)(10018);

        /// <summary>
        /// 0x2723: OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK = (GXW3StringID)(10019);
        /// <summary>
        /// 0x2724: 閉じる
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CLOSE = (GXW3StringID)(10020);
        /// <summary>
        /// 0x2725: エクスポートc(&P)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_EXPORT_BUTTON = (GXW3StringID)(10021);
        /// <summary>
        /// 0x2726: フォルダー選択
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_FOLDER = (GXW3StringID)(10022);
        /// <summary>
        /// 0x2728: 全選択
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_ALL = (GXW3StringID)(10024);
        /// <summary>
        /// 0x2729: 指定項目書込み
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_ITEM_BUTTON = (GXW3StringID)(10025);
        /// <summary>
        /// 0x272a: 指定項目読出し
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_ITEM_BUTTON = (GXW3StringID)(10026);
        /// <summary>
        /// 0x272b: 指定グループ書込み
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_GROUP_BUTTON = (GXW3StringID)(10027);
        /// <summary>
        /// 0x272c: 指定グループ読出し
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_GROUP_BUTTON = (GXW3StringID)(10028);
        /// <summary>
        /// 0x272d: 選択項目(以下の項目を対象とします)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECTED_ITEMS = (GXW3StringID)(10029);
        /// <summary>
        /// 0x4a56: タイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_TITLE_COL_WIDTH = (GXW3StringID)(19030);
        /// <summary>
        /// 0x4a57: 設定値
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_VALUE_COL_WIDTH = (GXW3StringID)(19031);
        /// <summary>
        /// 0x4e20: 入力されたパラメータに異常値が見つかりました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERR_OK = (GXW3StringID)(20000);

        /// <summary>
        /// 0x4e21: 編集中のパラメータを、変更する前の値に戻します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDIT_CANCEL = (GXW3StringID)(20001);

        /// <summary>
        /// 0x4e22: 初期値が選択されているパラメータの設定値が表示されます。 初期値ではない項目の設定値が優先して表示されます。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_DEFAULT_SETTING = (GXW3StringID)(20002);
        
        /// <summary>
        /// 0x4e23: 編集持続中は、下記項目の編集が行えません。編集する場合は、編集を終了してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDITTING_WARNING = (GXW3StringID)(20003);
        
        /// <summary>
        /// 0x4e24: 選択された項目をクリップボードにコピーします。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_COPY = (GXW3StringID)(20004);

        /// <summary>
        /// 0x4e25: クリップボードもしくは選択されたデータにコピーします。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_PASTE = (GXW3StringID)(20005);

        /// <summary>
        /// 0x4e26: 選択された項目の設定値を削除して初期値に戻します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_DELETE = (GXW3StringID)(20006);

        /// <summary>
        /// 0x4e27: %1 の単位を１から入力してください
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT = (GXW3StringID)(20007);

        /// <summary>
        /// 0x4e28: 1から入力してください。(%1)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_NO = (GXW3StringID)(20008);

        /// <summary>
        /// 0x4e29: %1 の値を 次の範囲内で入力して下さい。 %2 ～ %3
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE = (GXW3StringID)(20009);

        /// <summary>
        /// 0x4e2a: 次の範囲内で入力して下さい。%1 ～ %2
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_NO = (GXW3StringID)(20010);

        /// <summary>
        /// 0x4e2b: %1 の値を範囲内で入力して下さい。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OVERRANGE = (GXW3StringID)(20011);

        /// <summary>
        /// 0x4e2c: この項目には貼り付けできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_PASTE = (GXW3StringID)(20012);
        
        /// <summary>
        /// 0x4e2d: 指定した項目は存在しません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_NOT_FIND_JUMPTO = (GXW3StringID)(20013);

        /// <summary>
        /// 0x4e2e: 入力された値が有効範囲を越えています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_ETC = (GXW3StringID)(20014);

        /// <summary>
        /// 0x4e2f: %1 の単位を１以上で入力してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_LDEV = (GXW3StringID)(20015);

        /// <summary>
        /// 0x4e30: 入力された値が有効範囲を越えています。（コントローラの設定値と一致していません。）
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_DEVICE_MISMATCH = (GXW3StringID)(20016);

        /// <summary>
        /// 0x4e31: 「%1」フォルダのパラメータか不明なため、取り込みを中止しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_WAR_FILENAME_WRONG_IN_PROJECT = (GXW3StringID)(20017);

        /// <summary>
        /// 0x4e32: 該当軸名のグループはAxesGroupTableに存在しません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_GROUP = (GXW3StringID)(20018);

        /// <summary>
        /// 0x4e33: 部分反映
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_INSTANCE = (GXW3StringID)(20019);

        /// <summary>
        /// 0x4e34: 部分反映のため、このインスタンスはスキップされます。[機器名：%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_ELLIPSIS = (GXW3StringID)(20020);

        /// <summary>
        /// 0x4e35: 選択項目を反映します。よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_CONFIRM = (GXW3StringID)(20021);
        
        /// <summary>
        /// 0x4e36: 選択項目をPLCに書き込みます。よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_WRITE_CONFIRM = (GXW3StringID)(20022);

        /// <summary>
        /// 0x4e37: このインスタンスのパラメータの読み込み、書き込みに失敗しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_CANT_READ_WRITE = (GXW3StringID)(20023);

        /// <summary>
        /// 0x4e38: 設定値が一致しません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_VARIABLE = (GXW3StringID)(20024);

        /// <summary>
        /// 0x4e39: インスタンス番号
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_NO = (GXW3StringID)(20025);
        
        /// <summary>
        /// 0x4e3a: 軸構成
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_AXIS_TYPE = (GXW3StringID)(20026);
        
        /// <summary>
        /// 0x4e3b: サポート対象外のファイルです。[FileName：%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_UNUPORT_JSON = (GXW3StringID)(20027);
        
        /// <summary>
        /// 0x4e3c: PLCから読出しできません。[%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_READ = (GXW3StringID)(20028);
        
        /// <summary>
        /// 0x4e3d: PLCへ書込みできません。[%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_WRITE = (GXW3StringID)(20029);
        
        /// <summary>
        /// 0x4e3e: 完了しました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMPLETE = (GXW3StringID)(20030);
        
        /// <summary>
        /// 0x4e3f: 指定サイズを超えています。[FileSize：%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_SIZE_EXEEDED = (GXW3StringID)(20031);
        
        /// <summary>
        /// 0x4e40: ツリーから項目を選択してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_NOT_SELECTE_ITEM = (GXW3StringID)(20032);
        
        /// <summary>
        /// 0x4e41: 部分反映が選択されていますが、指定されたファイル内容が不正です。処理を中断します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_PARTIAL = (GXW3StringID)(20033);
        
        /// <summary>
        /// 0x4e42: 読込中...
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_READ = (GXW3StringID)(20034);
        
        /// <summary>
        /// 0x4e43: 書込中...
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_WRITE = (GXW3StringID)(20035);

        /// <summary>
        /// 0x4e44: 準備中...
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_PREPARE = (GXW3StringID)(20036);
        
        /// <summary>
        /// 0x4e45: Jsonファイルの読み込み失敗しました。
        ///ファイルパスを確認してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_JSON_FAILURE = (GXW3StringID)(20037);
        
        /// <summary>
        /// 0x4e46: 読み込めた機器情報は０件です。不正なファイルである可能性があります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_ALL = (GXW3StringID)(20038);
        
        /// <summary>
        /// 0x4e47: 読み込んだ機器情報は現用システムと異なります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_MISMATCH_DATA = (GXW3StringID)(20039);
        
        /// <summary>
        /// 0x4e48: 指定軸名は、プロジェクトに存在しません。表示反映に失敗しました。[軸名：%1]
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_AXIS = (GXW3StringID)(20040);
        
        /// <summary>
        /// 0x4e49: 入力された値が有効範囲外であると通知されています。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ENUM_REASON = (GXW3StringID)(20041);
        
        /// <summary>
        /// 0x4e4a: 値を確認してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CHK_VALUE = (GXW3StringID)(20042);

        /// <summary>
        /// 0x4e4b: %1 の文字数を %3文字 以上 %2文字 以下で入力してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_CHARACTER_OVERLENGTH = (GXW3StringID)(20043);

        /// <summary>
        /// 0x7918: scan.cycle.monitoring.time
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_1 = (GXW3StringID)(31000);

        /// <summary>
        /// 0x7919: scan.cycle.monitoring.time(2)
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_2 = (GXW3StringID)(31001);

        /// <summary>
        /// 0x7f60: △
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_UP = (GXW3StringID)(32608);

        /// <summary>
        /// 0x7f61: ▽
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_DOWN = (GXW3StringID)(32609);

        /// <summary>
        /// 0x1130a: 全て展開
        /// </summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPEXPAND = (GXW3StringID)(70410);

        /// <summary>
        /// 0x1130b: 全て閉じる
        /// </summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPCOLLAPSE = (GXW3StringID)(70411);

        /// <summary>
        /// 0x113c8: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_UNDO = (GXW3StringID)(70600);

        /// <summary>
        /// 0x113c9: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_REDO = (GXW3StringID)(70601);

        /// <summary>
        /// 0x113ca: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_CUT = (GXW3StringID)(70602);

        /// <summary>
        /// 0x113cb: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_COPY = (GXW3StringID)(70603);

        /// <summary>
        /// 0x113cc: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_PASTE = (GXW3StringID)(70604);

        /// <summary>
        /// 0x113cd: IPアドレスのデータ型(&H)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE = (GXW3StringID)(70605);

        /// <summary>
        /// 0x113ce: ２進化１０進法(&D)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_10 = (GXW3StringID)(70606);

        /// <summary>
        /// 0x113cf: １６進法(&X)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_16 = (GXW3StringID)(70607);

        /// <summary>
        /// 0x14438: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER = (GXW3StringID)(83000);

        /// <summary>
        /// 0x14439: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER_EXCHANGE = (GXW3StringID)(83001);

        /// <summary>
        /// 0x1443a: ［
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING_BRACKET = (GXW3StringID)(83002);

        /// <summary>
        /// 0x1443b: システムパラメータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING = (GXW3StringID)(83003);

        /// <summary>
        /// 0x1443c: ］
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_ORDER_SETTING = (GXW3StringID)(83004);

        /// <summary>
        /// 0x1443d: プログラム起動条件設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_LAUNCH_CONDITION_SET = (GXW3StringID)(83005);

        /// <summary>
        /// 0x1443e: 紙の向き：横、ページ数：1枚
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO1 = (GXW3StringID)(83006);

        /// <summary>
        /// 0x1443f: 紙の向き：縦、ページ数：1枚
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO2 = (GXW3StringID)(83007);

        /// <summary>
        /// 0x14440: 紙の向き：横、ページ数：1枚
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO1 = (GXW3StringID)(83008);

        /// <summary>
        /// 0x14441: 紙の向き：縦、ページ数：1枚
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO2 = (GXW3StringID)(83009);

        /// <summary>
        /// 0x14501: 軸設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_AXIS_SET = (GXW3StringID)(83201);

        /// <summary>
        /// 0x14502: 軸グループ設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_AXIS_GROUP_SET = (GXW3StringID)(83202);

        /// <summary>
        /// 0x14503: システム項目列の幅比率設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_SYSTEM_COLS_WEIGHT_RATE_SET = (GXW3StringID)(83203);

        /// <summary>
        /// 0x14504: モーションＳＷパラメータ設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_MOTION_SYSPARAM_SET = (GXW3StringID)(83204);

        /// <summary>
        /// 0x14505: 追加機能
        /// </summary>
        public const GXW3StringID IDS_PRINT_ADDON_PARAMETER = (GXW3StringID)(83205);

        /// <summary>
        /// 0x14565: 項目列の幅比率
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEMPARAM_CAP_DEFAULT_COLUMN_WIDTH = (GXW3StringID)(83301);

        /// <summary>
        /// 0x145c9: 項目列の幅比率(&I)
        /// </summary>
        public const GXW3StringID IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH = (GXW3StringID)(83401);

        /// <summary>
        /// 0x1adc0: 共通ページタブ名：パラメータ設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_PARAM = (GXW3StringID)(110016);

        /// <summary>
        /// 0x1adc1: 共通ページタブ名：チェック動作設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_SEARCH = (GXW3StringID)(110017);

    }
}
