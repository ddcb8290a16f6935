using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 文字列テーブルクラスのIDアクセッサクラス
    /// </summary>
    internal class StringID
    {
        #region - 共通文字列(1億-500万～10文字：1万)

        #region ■ ダイアログタイトル(1億-500万：2,000)

        /// <summary>
        /// 共通 - パラメータダイアログのタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_APP_NAME = GXW3StringID.IDS_PARAM_COMMON_APP_NAME;

        /// <summary>
        /// 共通 - 依存関係ツリーのタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TREE_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_TREE_TITLE;

        /// <summary>
        /// 共通 - 設定編集のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SETTING_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_SETTING_TITLE;

        /// <summary>
        /// 共通 - ガイダンス編集のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_GUIDANCE_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_GUIDANCE_TITLE;

        /// <summary>
        /// 共通 - チェックボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CHECK_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_CHECK_BUTTON;

        /// <summary>
        /// 共通 - デフォルトボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_DEFAULT_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_DEFAULT_BUTTON;

        /// <summary>
        /// 共通 - OKボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_OK_BUTTON;

        /// <summary>
        /// 共通 - キャンセルボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_CANCEL_BUTTON;

        /// <summary>
        /// 共通 - パラメータ検索のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_SEARCH_TITLE;

        /// <summary>
        /// 共通 - パラメータ検索のボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_SEARCH_BUTTON;

        /// <summary>
        /// 共通 - 検索設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_SETTING = GXW3StringID.IDS_PARAM_COMMON_CAP_SEARCH_SETTING;


        /// <summary>
        /// 共通 - ダンプ検索く結果のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_ITEM_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_ITEM_TITLE;

        /// <summary>
        /// 共通 - 値のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_VALUE_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_VALUE_TITLE;

        /// <summary>
        /// 共通 - 関連項目
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM = GXW3StringID.IDS_PARAM_COMMON_CAP_LINK_ITEM;

        /// <summary>
        /// 共通 - NO.
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_NO_TITLE = GXW3StringID.IDS_PARAM_COMMON_CAP_NO_TITLE;

        /// <summary>
        /// 共通 - キャンセルボタン（関連項目）
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL = GXW3StringID.IDS_PARAM_COMMON_CAP_CANCEL;

        /// <summary>
        /// 共通 - 関連項目確認のタイトル
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM_CONFIRM = GXW3StringID.IDS_PARAM_COMMON_CAP_LINK_ITEM_CONFIRM;


        /// <summary>
        /// 共通 - OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK = GXW3StringID.IDS_PARAM_COMMON_CAP_OK;

        /// <summary>
        /// 共通 - 閉じる
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CLOSE = GXW3StringID.IDS_PARAM_COMMON_CAP_CLOSE;

        /// <summary>
        /// 共通 - エクスポートボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_EXPORT_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_EXPORT_BUTTON;

        /// <summary>
        /// 共通 - 格納フォルダ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_FOLDER = GXW3StringID.IDS_PARAM_COMMON_CAP_SELECT_FOLDER;

        /// <summary>
        /// 共通 - 全て選択
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_ALL = GXW3StringID.IDS_PARAM_COMMON_CAP_SELECT_ALL;

        /// <summary>
        /// 部品書込み - 書込みメソッドによるアイテム書込みボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_ITEM_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_WRITE_ITEM_BUTTON;

        /// <summary>
        /// 部品書込み - 読込みメソッドによるアイテム書込みボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_ITEM_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_READ_ITEM_BUTTON;

        /// <summary>
        /// 部品書込み - 書込みメソッドによるグループ書込みボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_GROUP_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_WRITE_GROUP_BUTTON;

        /// <summary>
        /// 部品書込み - 読込みメソッドによるグループ書込みボタン
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_GROUP_BUTTON = GXW3StringID.IDS_PARAM_COMMON_CAP_READ_GROUP_BUTTON;

        /// <summary>
        /// 部品書込み - 選択確認
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECTED_ITEMS = GXW3StringID.IDS_PARAM_COMMON_CAP_SELECTED_ITEMS;

        #endregion ■

        #region ■ 幅関係(1億-50万：180)
        /// <summary>
        /// 共通 - タイトルのカラム幅
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_TITLE_COL_WIDTH = GXW3StringID.IDS_PARAM_AXIS_GROUP_TITLE_COL_WIDTH;

        /// <summary>
        /// 共通 - 値のカラム幅
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_VALUE_COL_WIDTH = GXW3StringID.IDS_PARAM_AXIS_GROUP_VALUE_COL_WIDTH;

        #endregion ■

        #region ■ メッセージ
        #region エラー関係(1億-101万：2,000)

        #region ≫ その他数値関連エラー(1億-1011万：12)
        /// <summary>
        /// 共通 - OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERR_OK = GXW3StringID.IDS_PARAM_COMMON_MSG_ERR_OK;

        /// <summary>
        /// 共通 - 編集内容を破棄してパラメータを終了しますか
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDIT_CANCEL = GXW3StringID.IDS_PARAM_COMMON_MSG_EDIT_CANCEL;

        /// <summary>
        /// 共通 - 初期値に戻してよろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_DEFAULT_SETTING = GXW3StringID.IDS_PARAM_COMMON_MSG_DEFAULT_SETTING;

        /// <summary>
        /// 共通 - 編集中の内容は破棄されますが、よろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDITTING_WARNING = GXW3StringID.IDS_PARAM_COMMON_MSG_EDITTING_WARNING;

        /// <summary>
        /// 共通 - コピー - 選択があるだけの警告
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_COPY = GXW3StringID.IDS_PARAM_COMMON_MSG_PREPROCESS_COPY;

        /// <summary>
        /// 共通 - 貼付け - メッセージ
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_PASTE = GXW3StringID.IDS_PARAM_COMMON_MSG_PREPROCESS_PASTE;

        /// <summary>
        /// 共通 - 削除 - 警告「削除しますか？」
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_DELETE = GXW3StringID.IDS_PARAM_COMMON_MSG_PREPROCESS_DELETE;

        /// <summary>
        /// 共通 - cmMsg_err_input_unit
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT = GXW3StringID.IDS_PARAM_COMMON_MSG_INPUT_UNIT;

        /// <summary>
        /// 共通 - cmMsg_err_input_unit_no
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_NO = GXW3StringID.IDS_PARAM_COMMON_MSG_INPUT_UNIT_NO;

        /// <summary>
        /// 共通 - cmMsg_err_overlenge
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE;

        /// <summary>
        /// 共通 - cmMsg_err_overlenge_no
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_NO = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_NO;

        /// <summary>
        /// 共通 - cmMsg_err_overrange
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OVERRANGE= GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_OVERRANGE;

        /// <summary>
        /// 共通 - cmMsg_err_paste
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_PASTE = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_PASTE;

        /// <summary>
        /// 共通 - cmMsg_err_no_find_jumpto
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_NOT_FIND_JUMPTO = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_NOT_FIND_JUMPTO;

        /// <summary>
        /// 共通 - LDEV用の範囲OVER
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_ETC = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_ETC;

        /// <summary>
        /// 共通 - LDEV用の数値
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_LDEV = GXW3StringID.IDS_PARAM_COMMON_MSG_INPUT_UNIT_LDEV;

        /// <summary>
        /// 共通 - 対象CPU不一致
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_DEVICE_MISMATCH = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_DEVICE_MISMATCH;

        /// <summary>
        /// 共通 - ファイル名ミスマッチ警告
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_WAR_FILENAME_WRONG_IN_PROJECT = GXW3StringID.IDS_PARAM_COMMON_MSG_WAR_FILENAME_WRONG_IN_PROJECT;

        #endregion ≫ ～1011万

        #region ≫ 部品書込み関連エラー(1億-1012万：16)
        /// <summary>
        /// 部品書込み - "書込み データベースに保存されていないグループ項目はスキップします。"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_GROUP = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_GROUP;

        /// <summary>
        /// 部品書込み - "書込み 指定された軸は部品化されていないので，書込みできません"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_INSTANCE = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_PART_INSTANCE;

        /// <summary>
        /// 部品書込み - "書込み 残りの軸は部品化されていないので，書込みできません"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_ELLIPSIS = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_PART_ELLIPSIS;

        /// <summary>
        /// 部品書込み - "読込み CPUからのパラメータ読込みを行います。現在表示の状態が更新されますがよろしいですか。"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_CONFIRM = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_READ_CONFIRM;

        /// <summary>
        /// 部品書込み - "書込み CPUへのパラメータ書込みを行います。"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_WRITE_CONFIRM = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_WRITE_CONFIRM;

        /// <summary>
        /// 部品書込み - "書込み 表示対象の部品に読み書きするアイテムが存在しない為，読み込み/書込みが行えません"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_CANT_READ_WRITE = GXW3StringID.IDS_PARAM_COMMON_MSG_CANT_READ_WRITE;

        /// <summary>
        /// 部品書込み - "書込み 書込み処理で定義されていない変数 :"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_VARIABLE = GXW3StringID.IDS_PARAM_COMMON_MSG_UNMATCH_VARIABLE;

        /// <summary>
        /// 部品書込み - "書込み 軸No"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_NO = GXW3StringID.IDS_PARAM_COMMON_MSG_UNMATCH_NO;

        /// <summary>
        /// 部品書込み - "書込み 呼出された軸部品の軸種類が表示対象とで変わっています"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_AXIS_TYPE = GXW3StringID.IDS_PARAM_COMMON_MSG_UNMATCH_AXIS_TYPE;

        /// <summary>
        /// 部品書込み - "書込み jsonファイルが読み込めないか、対応外のjsonファイルの為 CPUからの読込みが行えません。"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_UNUPORT_JSON = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_UNUPORT_JSON;

        /// <summary>
        /// 部品書込み - "読込み 読み込みに失敗しました"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_READ = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_CANT_READ;

        /// <summary>
        /// 部品書込み - "書込み 書込みに失敗しました"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_WRITE = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_CANT_WRITE;

        /// <summary>
        /// 部品書込み - "書込み 完了"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMPLETE = GXW3StringID.IDS_PARAM_COMMON_MSG_COMPLETE;

        /// <summary>
        /// 部品書込み - "書込み アイテムの数、または要素数が多すぎます。もしくはCPUの処理能力を超える為，書込みができませんでした。"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_SIZE_EXEEDED = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_SIZE_EXEEDED;

        /// <summary>
        /// 部品書込み - アイテムが一つも選択されていない
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_NOT_SELECTE_ITEM = GXW3StringID.IDS_PARAM_COMMON_MSG_NOT_SELECTE_ITEM;

        /// <summary>
        /// 部品書込み - "書込み 書込み部分が無効なので書込めません"
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_PARTIAL = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_INVALID_PARTIAL;

        /// <summary>
        /// 部品書込み - "読み込み中..."
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_READ = GXW3StringID.IDS_PARAM_COMMON_MSG_PROGRESS_READ;

        /// <summary>
        /// 部品書込み - "書き込み中..."
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_WRITE = GXW3StringID.IDS_PARAM_COMMON_MSG_PROGRESS_WRITE;

        /// <summary>
        /// 部品書込み - "準備中..."
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_PREPARE = GXW3StringID.IDS_PARAM_COMMON_MSG_PROGRESS_PREPARE;
        #endregion ≫ ～1012万

        #region ≫ ツリー関連エラー(1億-1013万：20)
        /// <summary>
        /// 共通 - ツリー - jsonがぶっ壊れてる
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_JSON_FAILURE = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_READ_JSON_FAILURE;

        /// <summary>
        /// 共通 - ツリー - すべて読み書きできないアイテム
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_ALL = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_INVALID_ALL;

        /// <summary>
        /// 共通 - ツリー - 実値と表示データが合わない
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_MISMATCH_DATA = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_MISMATCH_DATA;

        /// <summary>
        /// 共通 - ツリー - 座標系グループアイテムテーブルにグループ名が存在しない場合
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_AXIS = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_AXIS;

        /// <summary>
        /// 共通 - ツリー - パラメータの設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ENUM_REASON = GXW3StringID.IDS_PARAM_COMMON_MSG_ENUM_REASON;

        /// <summary>
        /// 共通 - ツリー - アイテムと、表示データが一致しない為、書込みできません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CHK_VALUE = GXW3StringID.IDS_PARAM_COMMON_MSG_COMM_CHK_VALUE;

        /// <summary>
        /// 共通 - 文字表示エリアのオーバーフロー
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_CHARACTER_OVERLENGTH = GXW3StringID.IDS_PARAM_COMMON_MSG_ERROR_CHARACTER_OVERLENGTH;
        #endregion ≫ ～1013万

        #region ≫ CPUモニタパラメータ

        /// <summary>
        /// 共通色 - ステップ1（コメント4344 0x3B800000）_1835
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_1 = GXW3StringID.IDS_PARAM_CPU_MSG_DECIMAL_CUT_1;

        /// <summary>
        /// 共通色 - ステップ2（コメント4344 0x3B800000）_1836
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_2 = GXW3StringID.IDS_PARAM_CPU_MSG_DECIMAL_CUT_2;


        #endregion ≫ CPUモニタパラメータ

        #region ≫ CPUパラメータ

        /// <summary>
        /// ステップ数↑_32608
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_UP = GXW3StringID.IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_UP;

        /// <summary>
        /// ステップ数↓_32609
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_DOWN = GXW3StringID.IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_DOWN;



        #endregion ≫ CPUパラメータ

        #endregion

        #region ■ HSイベント入力＿システム定義_70410
        /// <summary>
        /// 共通 - 一覧へ表示
        /// </summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPEXPAND = GXW3StringID.IDS_PARAM_HSIO_LABEL_TOOLSTRIPEXPAND;
        /// <summary>
        /// 共通 - 一覧から除外
        /// </summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPCOLLAPSE = GXW3StringID.IDS_PARAM_HSIO_LABEL_TOOLSTRIPCOLLAPSE;
        #endregion ■HSイベント入力＿システム定義

        #region - メイングリッドメニュー_1709
        /// <summary>
        /// 共通 - [元に戻す] を実行します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_UNDO = GXW3StringID.IDS_PARAM_COMMON_MENU_UNDO;

        /// <summary>
        /// 共通 - [やり直し] を実行します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_REDO = GXW3StringID.IDS_PARAM_COMMON_MENU_REDO;

        /// <summary>
        /// 共通 - 選択セルを切り取ります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_CUT = GXW3StringID.IDS_PARAM_COMMON_MENU_CUT;

        /// <summary>
        /// 共通 - 選択セルをコピーします。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_COPY = GXW3StringID.IDS_PARAM_COMMON_MENU_COPY;

        /// <summary>
        /// 共通 - クリップボードの情報を、現在の選択位置に挿入します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_PASTE = GXW3StringID.IDS_PARAM_COMMON_MENU_PASTE;

        /// <summary>
        /// 共通 - 入出力ユニットI/O No.の10/16進表記
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE = GXW3StringID.IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE;

        /// <summary>
        /// 共通 - 入出力ユニットI/O No.の10/16進表記 - 10進表記
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_10 = GXW3StringID.IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_10;

        /// <summary>
        /// 共通 - 入出力ユニットI/O No.の10/16進表記 - 16進表記
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_16 = GXW3StringID.IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_16;

        #endregion ■ メイングリッドメニュー_1709

        #region ■ 基本設定_548.xls_538-12
        /// <summary>
        /// 基本設定 - 基本設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER;

        /// <summary>
        /// 基本設定 - 交換進行中
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER_EXCHANGE = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER_EXCHANGE;

        /// <summary>
        /// 基本設定 - （）付加
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING_BRACKET = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING_BRACKET;

        /// <summary>
        /// 基本設定 - 詳細設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING;

        /// <summary>
        /// 基本設定 - プログラムシグナルの実行順序の設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_ORDER_SETTING = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PROGRAM_ORDER_SETTING;

        /// <summary>
        /// 基本設定 - プログラム起動条件の設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_LAUNCH_CONDITION_SET = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PROGRAM_LAUNCH_CONDITION_SET;

        /// <summary>
        /// 基本設定 - Column width ratio
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO1 = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO1;

        /// <summary>
        /// 基本設定 - Column width ratio
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO2 = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO2;

        /// <summary>
        /// 基本設定 - Column width ratio
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO1 = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO1;

        /// <summary>
        /// 基本設定 - Column width ratio
        /// </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO2 = GXW3StringID.IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO2;

        /// <summary>
        /// 基本設定 - 軸設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_AXIS_SET = GXW3StringID.IDS_PRINT_AXIS_SET;

        /// <summary>
        /// 基本設定 - 座標系設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_AXIS_GROUP_SET = GXW3StringID.IDS_PRINT_AXIS_GROUP_SET;

        /// <summary>
        /// 基本設定 - システム列幅倍率設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_SYSTEM_COLS_WEIGHT_RATE_SET = GXW3StringID.IDS_PRINT_SYSTEM_COLS_WEIGHT_RATE_SET;

        /// <summary>
        /// 基本設定 - モーションシステムパラメータ設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_MOTION_SYSPARAM_SET = GXW3StringID.IDS_PRINT_MOTION_SYSPARAM_SET;

        /// <summary>
        /// 基本設定 - 付加断パラメータ設定
        /// </summary>
        public const GXW3StringID IDS_PRINT_ADDON_PARAMETER = GXW3StringID.IDS_PRINT_ADDON_PARAMETER;

        /// <summary>
        /// システムパラメータ設定 - 初期カラム幅
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEMPARAM_CAP_DEFAULT_COLUMN_WIDTH = GXW3StringID.IDS_PARAM_SYSTEMPARAM_CAP_DEFAULT_COLUMN_WIDTH;

        /// <summary>
        /// 付加軸パラメータ設定 - 初期カラム幅
        /// </summary>
        public const GXW3StringID IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH = GXW3StringID.IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH;

        #endregion ■ 基本設定_548.xls_538-12

        #region ■問題233対応
        /// <summary>
        /// 共通 - パラメータ設定 504 TabName
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_PARAM = GXW3StringID.IDS_PARAM_COMMON_CAP_TAB_PARAM;

        /// <summary>
        /// 共通 - 検索
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_SEARCH = GXW3StringID.IDS_PARAM_COMMON_CAP_TAB_SEARCH;
        #endregion ■問題233対応


        #endregion ■ メッセージ

        #endregion ■ 共通文字列(1億-500万～10文字：1万)
    }
}
