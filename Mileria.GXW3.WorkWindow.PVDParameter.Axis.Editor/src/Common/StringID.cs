/*
 * Maps names to numeric keys in the GXW3 string table, so code in this namespace can fetch
 * captions, messages, menu texts and layout values without raw numbers. Each member is a const
 * GXW3StringID cast from an int literal; a const of that type compiles only because GXW3StringID
 * is an enum. The class has no state and no methods. The regions hold keys in ascending blocks:
 * common captions from 10000, common messages from 20000, menu texts from 70600, and tab captions
 * at 110016. Being constants, the values are copied into each place that uses them at compile
 * time.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// 文字列テーブルIDクラス
    /// </summary>
    class StringID
    {
        #region パラメータ－共通  IDS_PARAM_COMMON	×

        /// <summary>プロジェクト名称</summary>
        public const GXW3StringID IDS_PARAM_COMMON_APP_NAME = (GXW3StringID)10000;
        /// <summary>パラメータツリーウィンドウタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TREE_TITLE = (GXW3StringID)10001;
        /// <summary>パラメータ設定ウィンドウタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SETTING_TITLE = (GXW3StringID)10002;
        /// <summary>見出し文ウィンドウタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_GUIDANCE_TITLE = (GXW3StringID)10003;
        /// <summary>チェックボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CHECK_BUTTON = (GXW3StringID)10004;
        /// <summary>既定値設定ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_DEFAULT_BUTTON = (GXW3StringID)10005;
        /// <summary>OKボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK_BUTTON = (GXW3StringID)10006;
        /// <summary>キャンセルボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL_BUTTON = (GXW3StringID)10007;
        /// <summary>検索ウィンドウタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_TITLE = (GXW3StringID)10008;
        /// <summary>検索ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_BUTTON = (GXW3StringID)10009;
        /// <summary>検索設定ペインタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SEARCH_SETTING = (GXW3StringID)10010;
        /// <summary>項目名前ペインタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_ITEM_TITLE = (GXW3StringID)10011;
        /// <summary>値前ペインタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_VALUE_TITLE = (GXW3StringID)10012;
        /// <summary>リンク項目タイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM = (GXW3StringID)10013;
        /// <summary>NOタイトル前ペインタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_NO_TITLE = (GXW3StringID)10014;
        /// <summary>キャンセルタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL = (GXW3StringID)10015;

        /// <summary>関連項目選択ダイアログタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_LINK_ITEM_CONFIRM = (GXW3StringID)10018;

        /// <summary>OK</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK = (GXW3StringID)10019;
        /// <summary>Close</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CLOSE = (GXW3StringID)10020;

        /// <summary>エクスポートボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_EXPORT_BUTTON = (GXW3StringID)10021;

        /// <summary>エクスポート先ウィンドウタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_FOLDER = (GXW3StringID)10022;


        /// <summary>すべての項目選択タイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECT_ALL = (GXW3StringID)10024;

        /// <summary>項目の書込ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_ITEM_BUTTON = (GXW3StringID)10025;
        /// <summary>項目の読出ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_ITEM_BUTTON = (GXW3StringID)10026;
        /// <summary>グループの書込ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_WRITE_GROUP_BUTTON = (GXW3StringID)10027;
        /// <summary>グループの読出ボタンタイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_READ_GROUP_BUTTON = (GXW3StringID)10028;
        /// <summary>選択された項目タイトル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_SELECTED_ITEMS = (GXW3StringID)10029;

        #endregion パラメータ－共通  IDS_PARAM_COMMON

        #region  パラメータ－グループ
        /// <summary>
        /// The title column width key for the group view sits at 19030, well above the common
        /// caption block that ends at 10029. Unlike most constants here, it and its neighbour have
        /// no summary, so the name is their only description. Any key added to this region must
        /// take a number that no other constant in this class uses. Two constants with the same
        /// value are the same enum value, so code could not tell them apart as keys.
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_TITLE_COL_WIDTH = (GXW3StringID)19030;
        /// <summary>
        /// This is the value column's width key, one above the title column's key at 19030. The two
        /// columns have separate keys, so the string table can hold a different entry for each
        /// width. If one of them is renumbered, only that column's lookup changes.
        /// </summary>
        public const GXW3StringID IDS_PARAM_AXIS_GROUP_VALUE_COL_WIDTH = (GXW3StringID)19031;
        #endregion パラメータ－グループ


        #region  パラメータ－共通メッセージ   IDS_PARAM_COMMON_MSG	×

        /// <summary>パラメータ－共通　OK</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERR_OK = (GXW3StringID)20000;
        /// <summary>パラメータ－共通　キャンセル</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDIT_CANCEL = (GXW3StringID)20001;
        /// <summary>パラメータ－共通　既定値に設定されます。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_DEFAULT_SETTING = (GXW3StringID)20002;
        /// <summary>パラメータ－共通　ネットワークパラメータを編集中です。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_EDITTING_WARNING = (GXW3StringID)20003;
        /// <summary>パラメータ－共通　前画面で入力したパラメータは保持されます。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_COPY = (GXW3StringID)20004;
        /// <summary>パラメータ－共通　前画面で入力したパラメータは保持されます。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_PASTE = (GXW3StringID)20005;
        /// <summary>パラメータ－共通　前画面で入力したパラメータは保持されます。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PREPROCESS_DELETE = (GXW3StringID)20006;

        /// <summary>パラメータ－共通　単位入力エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT = (GXW3StringID)20007;
        /// <summary>パラメータ－共通　No入力エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_NO = (GXW3StringID)20008;
        /// <summary>パラメータ－共通　設定可能な値の範囲</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE = (GXW3StringID)20009;
        /// <summary>パラメータ－共通　設定可能な個数</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_NO = (GXW3StringID)20010;
        /// <summary>パラメータ－共通　設定可能な値を超えています。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OVERRANGE = (GXW3StringID)20011;
        /// <summary>パラメータ－共通　貼り付け失敗メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_PASTE = (GXW3StringID)20012;
        /// <summary>パラメータ－共通　ジャンプ先が見つからない</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_NOT_FIND_JUMPTO = (GXW3StringID)20013;
        /// <summary>パラメータ－共通　設定可能な範囲と説明</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_OUT_OF_RANGE_ETC = (GXW3StringID)20014;
        /// <summary>パラメータ－共通　LDEV単位入力エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_INPUT_UNIT_LDEV = (GXW3StringID)20015;
        /// <summary>パラメータ－共通　NW構成とプロジェクトのCPUタイプが一致しません。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_DEVICE_MISMATCH = (GXW3StringID)20016;
        /// <summary>パラメータ－共通　親画面が選択したネットワークに記載されているファイル名が、プロジェクトデータ名と異なります。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_WAR_FILENAME_WRONG_IN_PROJECT = (GXW3StringID)20017;
        /// <summary>パラメータ－共通　該当するグループがない場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_GROUP = (GXW3StringID)20018;
        /// <summary>パラメータ－共通　指定した{0}は存在しません。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_INSTANCE = (GXW3StringID)20019;
        /// <summary>パラメータ－共通　の</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_PART_ELLIPSIS = (GXW3StringID)20020;
        /// <summary>パラメータ－共通　項目の読み出しを行います</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_CONFIRM = (GXW3StringID)20021;
        /// <summary>パラメータ－共通　項目の書き込みを行います</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_WRITE_CONFIRM = (GXW3StringID)20022;
        /// <summary>パラメータ－共通　自動アップロード確認</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_CANT_READ_WRITE = (GXW3StringID)20023;
        /// <summary>制御ユニット種類、、制御ユニット形名が不整合の場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_VARIABLE = (GXW3StringID)20024;
        /// <summary>パラメータ－共通　No不一致情報</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_NO = (GXW3StringID)20025;
        /// <summary>軸構成が不一致の場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_UNMATCH_AXIS_TYPE = (GXW3StringID)20026;
        /// <summary>サポート外データの場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_UNUPORT_JSON = (GXW3StringID)20027;
        /// <summary>パラメータ－共通　読み出しを失敗しました。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_READ = (GXW3StringID)20028;
        /// <summary>パラメータ－共通　書き込みを失敗しました。</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CANT_WRITE = (GXW3StringID)20029;
        /// <summary>パラメータ－共通　自動アップロード完了確認</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMPLETE = (GXW3StringID)20030;
        /// <summary>パラメータ－共通　メッセージ文章</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_SIZE_EXEEDED = (GXW3StringID)20031;
        /// <summary>選択項目非選択MSG</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_NOT_SELECTE_ITEM = (GXW3StringID)20032;
        /// <summary>部分パラメータ用無効メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_PARTIAL = (GXW3StringID)20033;
        /// <summary>読出の進捗メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_READ = (GXW3StringID)20034;
        /// <summary>書込の進捗メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_WRITE = (GXW3StringID)20035;
        /// <summary>準備中メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_PROGRESS_PREPARE = (GXW3StringID)20036;
        /// <summary>JSON読込失敗</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_READ_JSON_FAILURE = (GXW3StringID)20037;
        /// <summary>全体パラメータ用無効メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_INVALID_ALL = (GXW3StringID)20038;
        /// <summary>受け取ったデータのAXISが違う場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_MISMATCH_DATA = (GXW3StringID)20039;
        /// <summary>JSONにAXIS情報が存在しない場合のメッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_NOT_EXIST_AXIS = (GXW3StringID)20040;
        /// <summary>enum理由</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ENUM_REASON = (GXW3StringID)20041;
        /// <summary>チェック情報メッセージ</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_COMM_CHK_VALUE = (GXW3StringID)20042;
        /// <summary>パラメータ－共通　文字数入力上限エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_CHARACTER_OVERLENGTH = (GXW3StringID)20043;

        #endregion パラメータ－共通メッセージ  IDS_PARAM_COMMON_MSG

        #region CPU 

        /// <summary>
        /// ダイアログ用文字列
        /// </summary>
        /// <remarks>
        /// １回に変更できる値は上限値から３００ｍｓ以内です。<br />
        /// そのまま変更するとロスは
        /// </remarks>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_1 = (GXW3StringID)31000;
        /// <summary>
        /// ダイアログ用文字列
        /// </summary>
        /// <remarks>
        /// 回 が切り捨てられます。<br />
        /// よろしいですか？
        /// </remarks>
        public const GXW3StringID IDS_PARAM_CPU_MSG_DECIMAL_CUT_2 = (GXW3StringID)31001;


        /// <summary>上げる　ボタンテキスト（暫定値）</summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_UP = (GXW3StringID)32608;
        /// <summary>下げる　ボタンテキスト（暫定値）</summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_BUTTON_DOWN = (GXW3StringID)32609;

        #endregion CPU

        #region HSIO
        /// <summary>展開　ボタンテキスト</summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPEXPAND = (GXW3StringID)70410;
        /// <summary>折りたたみ　ボタンテキスト</summary>
        public const GXW3StringID IDS_PARAM_HSIO_LABEL_TOOLSTRIPCOLLAPSE = (GXW3StringID)70411;
        #endregion HSIO

        /// <summary>元に戻す</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_UNDO = (GXW3StringID)70600;
        /// <summary>やり直し</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_REDO = (GXW3StringID)70601;
        /// <summary>切り取り</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_CUT = (GXW3StringID)70602;
        /// <summary>コピー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_COPY = (GXW3StringID)70603;
        /// <summary>貼り付け</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_PASTE = (GXW3StringID)70604;

        /// <summary>IPアドレス(Hex型)に切り替える</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE = (GXW3StringID)70605;
        /// <summary>10進数形式</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_10 = (GXW3StringID)70606;
        /// <summary>16進数形式</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MENU_IPADDR_HEX_TYPE_16 = (GXW3StringID)70607;

        #region 基本設定

        #region プログラム設定

        /// <summary> 実行タイプキャプションテキスト </summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER = (GXW3StringID)83000;

        /// <summary>そのまま実行　キャプションテキスト</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_EXECUTE_ORDER_EXCHANGE = (GXW3StringID)83001;

        /// <summary>詳細設定  キャプションテキスト(左)</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING_BRACKET = (GXW3StringID)83002;

        /// <summary>詳細設定  キャプションテキスト(右)</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_DETAIL_SETTING = (GXW3StringID)83003;

        /// <summary>プログラム実行順序設定　キャプションテキスト</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_ORDER_SETTING = (GXW3StringID)83004;

        /// <summary>プログラム起動条件設定　キャプションテキスト</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PROGRAM_LAUNCH_CONDITION_SET = (GXW3StringID)83005;

        #endregion プログラム設定


        #region 印刷出力設定

        /// <summary>印刷出力 列幅割合1</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO1 = (GXW3StringID)83006;

        /// <summary>印刷出力 列幅割合 2</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_COLUMN_WIDTH_RATIO2 = (GXW3StringID)83007;
        #endregion 印刷出力設定

        #region 印刷出力詳細設定

        /// <summary>印刷出力 項目設定 列幅割合 1</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO1 = (GXW3StringID)83008;

        /// <summary>印刷出力 項目設定 列幅割合 2</summary>
        public const GXW3StringID IDS_PARAM_BASICCONFIG_CAP_PRINT_DETAIL_COLUMN_WIDTH_RATIO2 = (GXW3StringID)83009;
        #endregion

        #endregion 基本設定

        #region 印刷

        /// <summary>軸設定</summary>
        public const GXW3StringID IDS_PRINT_AXIS_SET = (GXW3StringID)83201;
        /// <summary>軸グループ設定</summary>
        public const GXW3StringID IDS_PRINT_AXIS_GROUP_SET = (GXW3StringID)83202;
        /// <summary>システム設定</summary>
        public const GXW3StringID IDS_PRINT_SYSTEM_COLS_WEIGHT_RATE_SET = (GXW3StringID)83203;
        /// <summary>モーション固定パラメータ</summary>
        public const GXW3StringID IDS_PRINT_MOTION_SYSPARAM_SET = (GXW3StringID)83204;
        /// <summary>アドオンパラメータ</summary>

        public const GXW3StringID IDS_PRINT_ADDON_PARAMETER = (GXW3StringID)83205;
        #endregion

        #region システムパラメータ-
        /// <summary>
        /// The default column width key for the system parameter view is 83301. It begins its own
        /// hundred block, after the print keys, which stop at 83205. Like the group width keys, it
        /// has no summary comment.
        /// </summary>
        public const GXW3StringID IDS_PARAM_SYSTEMPARAM_CAP_DEFAULT_COLUMN_WIDTH = (GXW3StringID)83301;
        #endregion システムパラメータ-

        #region アドオンパラメータ-
        /// <summary>
        /// The add-on parameter view's default column width key is 83401. It sits at the same
        /// offset within its hundred block as the system parameter key 83301 does within its block.
        /// The two constants stay distinct enum values, so each view can have its own width entry.
        /// </summary>
        public const GXW3StringID IDS_PARAM_ADDONPARAM_CAP_DEFAULT_COLUMN_WIDTH = (GXW3StringID)83401;
        #endregion アドオンパラメータ-

        #region 軸状態監視

        /// <summary> パラメータタブ キャプション </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_PARAM = (GXW3StringID)110016;
        /// <summary> 検索タブ キャプション </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_TAB_SEARCH = (GXW3StringID)110017;
        #endregion 軸状態監視
    }
}
