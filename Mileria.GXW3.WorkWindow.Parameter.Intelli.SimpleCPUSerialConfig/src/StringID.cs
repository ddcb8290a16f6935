/*
 * Gathers the numeric string-table keys used by the serial configuration screens, each a
 * GXW3StringID cast from an integer constant. Neighbouring keys form blocks by role, as their
 * comments show: the 10000s hold common window captions and buttons, and the 11000s hold edit and
 * device-assign menu items. The 20000s hold error and confirmation messages, the 30000s to 34000s
 * hold labels, column titles and description text, and the 40000s to 41000s hold input and output
 * labels. A key is only an identifier, and StringRes.GetString turns it into display text through
 * the loaded table. The text documented for several messages contains {0} or {1} placeholders, so
 * the fetched string still needs its arguments inserted.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Not static, yet it declares only const members, so each key is read through the type name,
    /// as in StringID.IDS_MENU_EDIT_COPY, with no instance required. Changing a number changes
    /// which entry of the loaded string table is shown.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Opens the common block. Like every key here it is a plain int cast to GXW3StringID, so
        /// the value handed to the string table is exactly this number, 10000.
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_APP_NAME                    = ( GXW3StringID )( 10000 ) ;

        /// <summary>
        /// 確認 
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CHECK_BUTTON            = ( GXW3StringID )( 10001 ) ;

        /// <summary>
        /// デフォルト 
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_DEFAULT_BUTTON          = ( GXW3StringID )( 10002 ) ;

        /// <summary>
        /// キャンセル 
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_CANCEL                  = ( GXW3StringID )( 10003 ) ;

        /// <summary>
        /// 確認して閉じる 
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_CAP_OK                      = ( GXW3StringID )( 10004 ) ;

        /// <summary>
        /// The control title and the setting and guidance pane titles take the consecutive ids
        /// 10006 to 10008 in the common block.
        /// </summary>
        public const GXW3StringID IDS_CONTROL_TITLE                         = ( GXW3StringID )( 10006 ) ;

        public const GXW3StringID IDS_PARAM_COMMON_CAP_SETTING_TITLE        = ( GXW3StringID )( 10007 ) ;

        public const GXW3StringID IDS_PARAM_COMMON_CAP_GUIDANCE_TITLE        = ( GXW3StringID )( 10008 ) ;


        /// <summary>
        /// 戻る 
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_UNDO                        = ( GXW3StringID )( 11000 ) ;

        /// <summary>
        /// やり直す 
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_REDO                        = ( GXW3StringID )( 11001 ) ;

        /// <summary>
        /// 切取り 
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_CUT                         = ( GXW3StringID )( 11002 ) ;

        /// <summary>
        /// コピー 
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_COPY                        = ( GXW3StringID )( 11003 ) ;

        /// <summary>
        /// ペースト 
        /// </summary>
        public const GXW3StringID IDS_MENU_EDIT_PASTE                       = ( GXW3StringID )( 11004 ) ;

        /// <summary>
        /// デバイス割付 
        /// </summary>
        public const GXW3StringID IDS_MENU_DEVICE_ASSIGN                    = ( GXW3StringID )( 11005 ) ;

        /// <summary>
        /// 最終指定で割り付け 
        /// </summary>
        public const GXW3StringID IDS_MENU_DEVICE_ASSIGN_METHOD_LAST        = ( GXW3StringID )( 11006 ) ;

        /// <summary>
        /// 点数指定で割り付け 
        /// </summary>
        public const GXW3StringID IDS_MENU_DEVICE_ASSIGN_METHOD_POINT       = ( GXW3StringID )( 11007 ) ;

        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERR_OK                          = ( GXW3StringID )( 20000 ) ;

        /// <summary>
        /// 設定値とユニット変換単位の積がデバイス点数を超えます。
        /// 設定値を確認して下さい。異常値が入力されているとMELSEC-Qシリーズ、MELSEC-Lシリーズのユニットが使用できなくなります。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_OVERRANGE                 = ( GXW3StringID )( 20001 ) ;

        /// <summary>
        /// 値が入力されていません。必須項目のため、値を設定してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_INPUTNONE                 = ( GXW3StringID )( 20002 ) ;

        /// <summary>
        /// 文字数が多いです。{0}以下の文字で設定してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_LENGTH                    = ( GXW3StringID )( 20003 ) ;

        /// <summary>
        /// 同じ設定が存在します。{0}から{1}の間の設定値はご使用いただけません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_REPEATED                  = ( GXW3StringID )( 20004 ) ;

        /// <summary>
        /// コントロールユニットから転送される値はコントロールユニットの先頭XY入力値以上に設定してはいけません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_START_END                 = ( GXW3StringID )( 20005 ) ;

        /// <summary>
        /// 設定する点数がデバイス範囲を超えました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_BITDEV_PT_OVERRANGE       = ( GXW3StringID )( 20006 ) ;

        /// <summary>
        /// 設定する点数がデバイス範囲を超えました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_BITDEV_NO_OVERRANGE       = ( GXW3StringID )( 20007 ) ;

        /// <summary>
        /// 設定する点数がデバイス範囲を超えました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_WORDDEV_PT_OVERRANGE      = ( GXW3StringID )( 20008 ) ;

        /// <summary>
        /// 設定する点数がデバイス範囲を超えました。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_WORDDEV_NO_OVERRANGE      = ( GXW3StringID )( 20009 ) ;
        /// <summary>
        /// 選択した通信相手と通信ユニットの組合せが同じ設定が存在します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_TARGET_REPEATED           = ( GXW3StringID )( 20010 ) ;

        /// <summary>
        /// XX秒の設定値は登録できません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_INTERVAL_TIMEOUT          = ( GXW3StringID )( 20011 ) ;

        /// <summary>
        /// 選択したデバイスと単位が不正な設定が存在します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_DEV_UNIT_WRONG                  = ( GXW3StringID )( 20012 ) ;

        /// <summary>
        /// 「1」は基本設定値です。 
        /// デフォルト設定を実行すると設定が戻ります。 
        /// デフォルト設定を実行してもよろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_DEFAULT_SETTING                 = ( GXW3StringID )( 20013 ) ;

        /// <summary>
        /// 設定値にエラーの表示があります。
        /// そのまま移動すると、エラーがある状態のデータが入ります。
        /// それでもよろしいですか？
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_EDITTING_WARNING                = ( GXW3StringID )( 20014 ) ;

        /// <summary>
        /// クリップボードにコピーされている項目「{0}」が登録できませんでした。
        /// 新規に登録してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_PASTE                     = ( GXW3StringID )( 20015 ) ;

        /// <summary>
        /// 初期データ取込に失敗しました。 
        /// データの設定を中止します。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_INIT_DATA                 = ( GXW3StringID )( 20016 ) ;

        /// <summary>
        /// 接続した機器が次のチャンネルに対応していません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_CHANNEL_NOT_SUPPORT       = ( GXW3StringID )( 20017 ) ;

        /// <summary>
        /// 通信相手の設定が{0}を超えたため、取り込むことができません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_COMM_TARGET_OVER          = ( GXW3StringID )( 20018 ) ;

        /// <summary>
        /// ブロードキャスト受信設定で選択した読出しパターンに対応していません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_BROADCAST_READPATTERN_NOT_SUPPORT = ( GXW3StringID )(20019);

        /// <summary>
        /// ブロードキャスト(視聴専用)を利用した場合、ブロードキャスト受信設定に設定されたデバイスに対して複数の機器が通信を行うような設定は行なえません。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_BROADCAST_DEVICE_MULTI_SETTING = ( GXW3StringID )(20020);

        /// <summary>
        /// このパラメータのみをGT Designer3 バージョン1.50Uの形式で保存することはできない為、GOTは1.50U未満が動作するGT Designer3を用いて変更してください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_MSG_ERROR_COMPATIBILITY_DATA = (GXW3StringID)(20021);

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// 設定No
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_1                       = ( GXW3StringID )( 30000 ) ;

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// 通信相手
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_2                       = ( GXW3StringID )( 30001 ) ;

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// 自ユニット上
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_3                       = ( GXW3StringID )( 30002 ) ;

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// 出力データ形式
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_4                       = ( GXW3StringID )( 30003 ) ;

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// 通信異常時
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_5                       = ( GXW3StringID )( 30004 ) ;

        /// <summary>
        /// ラベル文字列(通信設定CPU)
        /// &lt;ラベル表記&gt;
        /// FBuS接続設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CMB_LST_6                       = ( GXW3StringID )( 30005 ) ;


        /// <summary>
        /// 通信設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_1                        = ( GXW3StringID )( 31000 ) ;

        /// <summary>
        /// 通信相手
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_2                        = ( GXW3StringID )( 31001 ) ;

        /// <summary>
        /// 通信相手short
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_3                        = ( GXW3StringID )( 31002 ) ;

        /// <summary>
        /// CH
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_SHORT_NAME_1             = ( GXW3StringID )( 31003 ) ;

        /// <summary>
        /// エリアコード
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_SHORT_NAME_2             = ( GXW3StringID )( 31004 ) ;

        /// <summary>
        /// 通信ユニット種類
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_SHORT_NAME_3             = ( GXW3StringID )( 31005 ) ;

        /// <summary>
        /// 詳細1
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_4                        = ( GXW3StringID )( 31006 ) ;

        /// <summary>
        /// 詳細2
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_5                        = ( GXW3StringID )( 31007 ) ;

        /// <summary>
        /// ※1   通信欄に「通信ユニット」と表記されている機器は局番を設定します。「自ユニット上」と表記されている機器は空欄にしてください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_SHORT_NAME_4             = ( GXW3StringID )( 31008 ) ;

        /// <summary>
        /// ※2   詳細1欄に「転送」と表記されている機器は通信相手のチャンネルを設定します。「交信」と表記されている機器は空欄にしてください。
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TARGET_SHORT_NAME_5             = ( GXW3StringID )( 31009 ) ;

        /// <summary>
        /// 通信設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CHANNEL_INTERFACE_NAME_1        = ( GXW3StringID )( 31010 ) ;

        /// <summary>
        /// インタフェース
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_AREACODE_SETTING_1              = ( GXW3StringID )( 31011 ) ;

        /// <summary>
        /// 項目ラベル文字列
        /// &lt;項目の表記&gt;
        /// 項目
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_DISPSETTING_ITEM             = ( GXW3StringID )( 32000 ) ;

        /// <summary>
        /// 項目ラベル文字列
        /// &lt;項目の表記&gt;
        /// 設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_CPU_PROGRAMSETTING_DISPSETTING_SETTING          = ( GXW3StringID )( 32001 ) ;

        /// <summary>
        /// 通信設定ラベル文字列
        /// &lt;通信設定の表記&gt;
        /// 通信設定(CPU直結)
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_TITLE         = ( GXW3StringID )( 32002 ) ;


        /// <summary>
        /// 通信設定詳細項目ラベル
        /// &lt;チャンネルNo項目の表記&gt;
        /// チャンネルNo.
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_ITEM_CHANNEL_NO = (GXW3StringID)(32003);

        /// <summary>
        /// 通信設定詳細項目ラベル
        /// &lt;エリアコード項目の表記&gt;
        /// エリアコード
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_ITEM_AREA_CODE = (GXW3StringID)(32004);

        /// <summary>
        /// 通信設定詳細項目ラベル
        /// &lt;ユニット種類項目の表記&gt;
        /// 通信ユニット種類
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_ITEM_DEVICE_KIND = (GXW3StringID)(32005);

        /// <summary>
        /// 通信設定詳細項目ラベル
        /// &lt;詳細1項目の表記&gt;
        /// 詳細1
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_ITEM_OPTION_1 = (GXW3StringID)(32006);

        /// <summary>
        /// 通信設定詳細項目ラベル
        /// &lt;詳細2項目の表記&gt;
        /// 詳細2
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMUNICATION_DESTINATION_SETTING_ITEM_OPTION_2 = (GXW3StringID)(32007);





        /// <summary>
        /// 通信開始待ち時間
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_START_WAIT_TIME                        = ( GXW3StringID )( 33000 ) ;

        /// <summary>
        /// 通信開始待ち時間範囲
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_START_WAIT_TIME_RANGE                  = ( GXW3StringID )( 33001 ) ;

        /// <summary>
        /// 設定No
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_SETTING_NO                        = ( GXW3StringID )( 33002 ) ;

        /// <summary>
        /// 接続形態
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_CONNECT_PATTERN                   = ( GXW3StringID )( 33003 ) ;

        /// <summary>
        /// 通信設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMM_SETTING                      = ( GXW3StringID )( 33004 ) ;

        /// <summary>
        /// 通信相手
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMM_TARGET                       = ( GXW3StringID )( 33005 ) ;

        /// <summary>
        /// 送信先指定:自ユニット上
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_SRC_TRANS                          = ( GXW3StringID )( 33006 ) ;

        /// <summary>
        /// 送信先指定:通信相手先
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_DST_TRANS                          = ( GXW3StringID )( 33007 ) ;

        /// <summary>
        /// 送信先PLC番号
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_PLC_NO                             = ( GXW3StringID )( 33008 ) ;

        /// <summary>
        /// ビットデバイス
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_BIT_DEVICE                         = ( GXW3StringID )( 33009 ) ;

        /// <summary>
        /// 点数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_DEVICE_POINT                       = ( GXW3StringID )( 33010 ) ;

        /// <summary>
        /// デバイス種類
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_DEVICE_TYPE                        = ( GXW3StringID )( 33011 ) ;

        /// <summary>
        /// 先頭番号
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_DEVICE_TOP_NO                      = ( GXW3StringID )( 33012 ) ;

        /// <summary>
        /// 最終番号
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_DEVICE_LAST_NO                     = ( GXW3StringID )( 33013 ) ;

        /// <summary>
        /// ワードデバイス
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_WORD_DEVICE                        = ( GXW3StringID )( 33014 ) ;

        /// <summary>
        /// タイムアウト時間設定
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMM_TIMEOUT_TIME                  = ( GXW3StringID )( 33015 ) ;

        /// <summary>
        /// リトライ回数
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMM_RETRY_COUNT                   = ( GXW3StringID )( 33016 ) ;

        /// <summary>
        /// 通信異常時
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMM_ERR_LISTEN_TIME               = ( GXW3StringID )( 33017 ) ;

        /// <summary>
        /// コメント
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_COMMENT                            = ( GXW3StringID )( 33018 ) ;

        /// <summary>
        /// セパレータ
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_TITLE_SEPARATOR                          = ( GXW3StringID )( 33019 ) ;

        /// <summary>
        /// ユニット種類ユニット　空白
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_VALUE_UNIT_UNSET                         = ( GXW3StringID )( 33020 ) ;

        /// <summary>
        /// ユニット種類ユニット　自ユニット上
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_UNITKIND_HOSTUNIT                       = ( GXW3StringID )( 33021 ) ;

        /// <summary>
        /// ユニット種類ユニット　通信ユニット
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_UNITKIND_COM_TARGET                     = ( GXW3StringID )( 33022 ) ;

        /// <summary>
        /// 表示フィルタ
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_FILTER_LABEL                            = ( GXW3StringID )( 33023 ) ;

        /// <summary>
        /// 通信設定(CPU直結)
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_FILTER_DISPLAY_ALL                      = ( GXW3StringID )( 33024 ) ;

        /// <summary>
        /// 空欄は表示しない
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_CHECKBOX_HIDENOTDISPLAY                 = ( GXW3StringID )( 33025 ) ;

        /// <summary>
        /// コントロールエディタ説明文1
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_1                           = ( GXW3StringID )( 34000 ) ;

        /// <summary>
        /// コントロールエディタ説明文2
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_2                           = ( GXW3StringID )( 34001 ) ;

        /// <summary>
        /// コントロールエディタ説明文3
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_3                           = ( GXW3StringID )( 34002 ) ;

        /// <summary>
        /// コントロールエディタ説明文4
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_4                           = ( GXW3StringID )( 34003 ) ;

        /// <summary>
        /// コントロールエディタ説明文5
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_5                           = ( GXW3StringID )( 34004 ) ;

        /// <summary>
        /// コントロールエディタ説明文6
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_6                           = ( GXW3StringID )( 34005 ) ;

        /// <summary>
        /// コントロールエディタ説明文7
        /// </summary>
        public const GXW3StringID IDS_PARAM_SIMPLE_CPU_COMM_DESCRIPTION_7                           = ( GXW3StringID )( 34006 ) ;

        /// <summary>
        /// 先頭XY入力エディットラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_TOPXY                        = ( GXW3StringID )( 40000 ) ;

        /// <summary>
        /// ユニット変換単位エディットラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_UNITNAME                     = ( GXW3StringID )( 40001 ) ;

        /// <summary>
        /// データ入力画面デフォルトラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_DATA                         = ( GXW3StringID )( 40002 ) ;

        /// <summary>
        /// データ入力転記機器デフォルトラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_INPUT_DATA_2                       = ( GXW3StringID )( 40003 ) ;

        /// <summary>
        /// データ出力転記機器デフォルトラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_OUTPUT_DATA                        = ( GXW3StringID )( 40100 ) ;

        /// <summary>
        /// データ出力転記機器デフォルトラベル
        /// </summary>
        public const GXW3StringID IDS_PARAM_OUTPUT_DATA_2                      = ( GXW3StringID )( 40101 ) ;

        /// <summary>
        /// デフォルトサイズ内の場合表示する
        /// </summary>
        public const GXW3StringID IDS_PARAM_UNIT_RJ71C24                       = ( GXW3StringID )( 41000 ) ;

        /// <summary>
        /// デフォルトサイズを超え、ファイル内に格納されているサイズ内の場合表示する
        /// </summary>
        public const GXW3StringID IDS_PARAM_UNIT_RJ71C24_R2                    = ( GXW3StringID )( 41001 ) ;

        /// <summary>
        /// デフォルトサイズを超え、ファイル内に格納されているサイズを超える場合表示する
        /// </summary>
        public const GXW3StringID IDS_PARAM_UNIT_RJ71C24_R4                    = ( GXW3StringID )( 41002 ) ;

    }
}
