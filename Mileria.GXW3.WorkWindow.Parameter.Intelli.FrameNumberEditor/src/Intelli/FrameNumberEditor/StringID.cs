/*
 * Gives each string that this assembly takes from the resource file a named constant of type
 * GXW3StringID, the key type from the imported string table namespace, so other code can use a
 * name in place of a raw key number. The class holds only constants, with no state or methods, and
 * the numbers fall in two ranges: 10000 to 10087 for dialog captions, labels, buttons, grid
 * headers and list entries, and 20000 to 20001 for the two error messages. Each number is only a
 * key, so it must match an entry that the resource author adds to the resource file, as the header
 * note asks.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

/* ==================================================
 *              リソースファイルキーの定義
 * <備考>
 * (JPN)この中身はリソース作成者が追加してください。
 * (ENG)Please add contents for the keys in the resource file.
 * <備考>
 * =================================================*/

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.FrameNumberEditor
{
    /// <summary>
    /// Each member is a const, so its number is copied into the code that uses it when that code is
    /// compiled; since the class is internal, only code in this assembly can use these keys, and a
    /// changed number takes effect there on its next build. Numbers run without gaps within each
    /// range, so a new key should take the next free number in its range and must not repeat one
    /// already listed, or two names would fetch the same string. Some pairs share a summary text
    /// but not a number, for example 10044 and 10060, so they stay separate keys.
    /// </summary>
    internal class StringID
    {
        ///<summary>ダイアログのタイトル</summary>
        public const GXW3StringID IDS_PARAM_DIALOG_TITLE = (GXW3StringID)10000;

        ///<summary>ラベル (数量)</summary>
        public const GXW3StringID IDS_PARAM_CAP_LABEL_NUMBER = (GXW3StringID)10001;

        ///<summary>ラベル (種別)</summary>
        public const GXW3StringID IDS_PARAM_CAP_LABEL_TYPE = (GXW3StringID)10002;

        ///<summary>ラベル (フレーム種別存在の有無)</summary>
        public const GXW3StringID IDS_PARAM_CAP_LABEL_SWITCH = (GXW3StringID)10003;

        ///<summary>ラジオボタン (文字列)</summary>
        public const GXW3StringID IDS_PARAM_CAP_RADIO_STRING = (GXW3StringID)10004;

        ///<summary>ラジオボタン (16進数)</summary>
        public const GXW3StringID IDS_PARAM_CAP_RADIO_HEX = (GXW3StringID)10005;

        ///<summary>チェック (ASCII→BINコード)</summary>
        public const GXW3StringID IDS_PARAM_CAP_CHECK_ASCBIN = (GXW3StringID)10006;

        ///<summary>ラベル (説明文)</summary>
        public const GXW3StringID IDS_PARAM_CAP_LABEL_HELP = (GXW3StringID)10007;

        ///<summary>ボタン (OK)</summary>
        public const GXW3StringID IDS_PARAM_CAP_BUTTON_OK = (GXW3StringID)10008;

        ///<summary>ボタン (キャンセル)</summary>
        public const GXW3StringID IDS_PARAM_CAP_BUTTON_CANCEL = (GXW3StringID)10009;

        ///<summary>グリッド (ヘッダ1)</summary>
        public const GXW3StringID IDS_PARAM_CAP_GRID_HEADER1 = (GXW3StringID)10010;

        ///<summary>グリッド (ヘッダ2)</summary>
        public const GXW3StringID IDS_PARAM_CAP_GRID_HEADER2 = (GXW3StringID)10011;

        ///<summary>オートリフレッシュのモジュール種別(QJ71C24N-R4)</summary>
        public const GXW3StringID IDS_GC2_MODULE_TYPE_QJ71C24NR4 = (GXW3StringID)10012;

        ///<summary>ネットワーク(コール):バッファ</summary>
        public const GXW3StringID IDS_NS_CMB_CALL_BUFF = (GXW3StringID)10013;

        ///<summary>ネットワーク(コール):フラッシュ</summary>
        public const GXW3StringID IDS_NS_CMB_CALL_FLASH = (GXW3StringID)10014;

        ///<summary>ネットワーク(フレーム):バッファ</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_BUFF = (GXW3StringID)10015;

        ///<summary>ネットワーク(フレーム):バッファ 054FH/055FH ON</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_BUFF_ON = (GXW3StringID)10016;

        ///<summary>ネットワーク(フレーム):デフォルト</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_DEF = (GXW3StringID)10017;

        ///<summary>ネットワーク(フレーム):デフォルト 054FH/055FH ON</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_DEF_ON = (GXW3StringID)10018;

        ///<summary>ネットワーク(フレーム):フラッシュ</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_FLASH = (GXW3StringID)10019;

        ///<summary>ネットワーク(フレーム)フラッシュ 054FH/055FH ON</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_FLASH_ON = (GXW3StringID)10020;

        ///<summary>ネットワーク(フレーム）　選択しない</summary>
        public const GXW3StringID IDS_NS_CMB_FRAME_NO = (GXW3StringID)10021;

        ///<summary>ネットワーク(初期化モデム接続同時):バッファ</summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_CONN_BUFF = (GXW3StringID)10022;

        ///<summary>ネットワーク(初期化モデム接続同時):フラッシュ </summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_CONN_FLASH = (GXW3StringID)10023;

        ///<summary>ネットワーク(初期化モデム):初期値領域 </summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_INIT_AREA = (GXW3StringID)10024;

        ///<summary>ネットワーク(初期化モデム):バッファ</summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_INIT_BUFF = (GXW3StringID)10025;

        ///<summary>ネットワーク(初期化モデム):フラッシュ</summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_INIT_FLASH = (GXW3StringID)10026;

        ///<summary>ネットワーク(初期化モデム):OS</summary>
        public const GXW3StringID IDS_NS_CMB_MODEM_INIT_OS = (GXW3StringID)10027;

        ///<summary>ネットワーク(シーケンス転送):バッファ</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_BUFF = (GXW3StringID)10028;

        ///<summary>ネットワーク(シーケンス転送):バッファ（ユーザー）</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_BUFFUSER = (GXW3StringID)10029;

        ///<summary>ネットワーク(シーケンス転送):CPU内蔵領域</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_CPU = (GXW3StringID)10030;

        ///<summary>ネットワーク(シーケンス転送):デフォルト</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_DEF = (GXW3StringID)10031;

        ///<summary>ネットワーク(シーケンス転送):フラッシュ</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_FLASH = (GXW3StringID)10032;

        ///<summary>ネットワーク(シーケンス転送):初期値領域</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_INIT = (GXW3StringID)10033;

        ///<summary>ネットワーク(シーケンス転送):OS</summary>
        public const GXW3StringID IDS_NS_CMB_TRANS_FRM_OS = (GXW3StringID)10034;

        ///<summary>ネットワーク(システムエリア)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_257 = (GXW3StringID)10035;

        ///<summary>ネットワーク(初期化モデム接続同時)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_263 = (GXW3StringID)10036;

        ///<summary>ネットワーク（初期化モデム)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_264 = (GXW3StringID)10037;

        ///<summary>ネットワーク(エラー履歴転送)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_270 = (GXW3StringID)10038;

        ///<summary>ネットワーク(フラッシュ)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_272 = (GXW3StringID)10039;

        ///<summary>ネットワーク(CPU内蔵)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_273 = (GXW3StringID)10040;

        ///<summary>ネットワーク(コール)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_275 = (GXW3StringID)10041;

        ///<summary>ネットワーク(初期値領域)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_276 = (GXW3StringID)10042;

        ///<summary>ネットワーク(プロトコル転送)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_278 = (GXW3StringID)10043;

        ///<summary>ネットワーク(デバイス監視領域)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_279 = (GXW3StringID)10044;

        ///<summary>ネットワーク(ラダー転送)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_281 = (GXW3StringID)10045;

        ///<summary>ネットワーク(モデム)</summary>
        public const GXW3StringID IDS_NS_DEFAULT_FRM_287 = (GXW3StringID)10046;

        ///<summary>ネットワーク(相異フレーム)</summary>
        public const GXW3StringID IDS_NS_FRAME_AIWA = (GXW3StringID)10047;

        ///<summary>ネットワーク(承認フレーム)</summary>
        public const GXW3StringID IDS_NS_FRAME_APPROVAL = (GXW3StringID)10048;

        ///<summary>ネットワーク(バッファ)</summary>
        public const GXW3StringID IDS_NS_FRAME_BUFF = (GXW3StringID)10049;

        ///<summary>ネットワーク(ユーザデバイスエリア01)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV01 = (GXW3StringID)10050;

        ///<summary>ネットワーク(ユーザデバイスエリア02)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV02 = (GXW3StringID)10051;

        ///<summary>ネットワーク(ユーザデバイスエリア03)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV03 = (GXW3StringID)10052;

        ///<summary>ネットワーク(ユーザデバイスエリア04)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV04 = (GXW3StringID)10053;

        ///<summary>ネットワーク(ユーザデバイスエリア05)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV05 = (GXW3StringID)10054;

        ///<summary>ネットワーク(ユーザデバイスエリア06)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV06 = (GXW3StringID)10055;

        ///<summary>ネットワーク(ユーザデバイスエリア07)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV07 = (GXW3StringID)10056;

        ///<summary>ネットワーク(ユーザデバイスエリア08)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV08 = (GXW3StringID)10057;

        ///<summary>ネットワーク(ユーザデバイスエリア09)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV09 = (GXW3StringID)10058;

        ///<summary>ネットワーク(ユーザデバイスエリア10)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_DEV10 = (GXW3StringID)10059;

        ///<summary>ネットワーク(デバイス監視領域)</summary>
        public const GXW3StringID IDS_NS_FRAME_CPU_WATCH = (GXW3StringID)10060;

        ///<summary>ネットワーク（汎用）</summary>
        public const GXW3StringID IDS_NS_FRAME_GENERAL = (GXW3StringID)10061;

        ///<summary>ネットワーク（汎用１）</summary>
        public const GXW3StringID IDS_NS_FRAME_GENERAL1 = (GXW3StringID)10062;

        ///<summary>ネットワーク(構文解析設定)</summary>
        public const GXW3StringID IDS_NS_FRAME_MATU = (GXW3StringID)10063;

        ///<summary>ネットワーク(シーケンスマイコン対応機器)</summary>
        public const GXW3StringID IDS_NS_FRAME_MICRO = (GXW3StringID)10064;

        ///<summary>ネットワーク(デバイス注釈コメント転送)</summary>
        public const GXW3StringID IDS_NS_FRAME_MICROCOM = (GXW3StringID)10065;

        ///<summary>ネットワーク(モデム接続同時)</summary>
        public const GXW3StringID IDS_NS_FRAME_MODEM_CONN = (GXW3StringID)10066;

        ///<summary>ネットワーク(こんにちは（コール）なし)</summary>
        public const GXW3StringID IDS_NS_FRAME_NOSET_CALL = (GXW3StringID)10067;

        ///<summary>ネットワーク(こんにちは（初期化）なし)</summary>
        public const GXW3StringID IDS_NS_FRAME_NOSET_INIT = (GXW3StringID)10068;

        ///<summary>ネットワーク(こんにちは（モデム）なし)</summary>
        public const GXW3StringID IDS_NS_FRAME_NOSET_MODEM = (GXW3StringID)10069;

        ///<summary>ネットワーク(オムロンフレーム:1E)</summary>
        public const GXW3StringID IDS_NS_FRAME_OMRON = (GXW3StringID)10070;

        ///<summary>ネットワーク(オムロンフレーム:81)</summary>
        public const GXW3StringID IDS_NS_FRAME_OMRON1 = (GXW3StringID)10071;

        ///<summary>ネットワーク(オムロンフレーム:11)</summary>
        public const GXW3StringID IDS_NS_FRAME_OMRON2 = (GXW3StringID)10072;

        ///<summary>ネットワーク(エラー結果おくり)</summary>
        public const GXW3StringID IDS_NS_FRAME_RESULT = (GXW3StringID)10073;

        ///<summary>ネットワーク(シャープ製表示器)</summary>
        public const GXW3StringID IDS_NS_FRAME_SHARP = (GXW3StringID)10074;

        ///<summary>ネットワーク(シーケンサ保守モード)　※「SMM:Sequencer Maintenance Mode]</summary>
        public const GXW3StringID IDS_NS_FRAME_SMM = (GXW3StringID)10075;

        ///<summary>ネットワーク(サン電子表示器:1E)</summary>
        public const GXW3StringID IDS_NS_FRAME_SUN = (GXW3StringID)10076;

        ///<summary>ネットワーク(サン電子表示器:81)</summary>
        public const GXW3StringID IDS_NS_FRAME_SUN1 = (GXW3StringID)10077;

        ///<summary>ネットワーク(シーケンス転送)</summary>
        public const GXW3StringID IDS_NS_FRAME_TRANS = (GXW3StringID)10078;

        ///<summary>ネットワーク(ユーザー登録フレーム)</summary>
        public const GXW3StringID IDS_NS_FRAME_USER = (GXW3StringID)10079;

        ///<summary>ネットワーク(デバイス注釈コメント転送2)</summary>
        public const GXW3StringID IDS_NS_KEY1 = (GXW3StringID)10080;

        ///<summary>ネットワーク(システムエリア)</summary>
        public const GXW3StringID IDS_NS_KEY2 = (GXW3StringID)10081;

        ///<summary>ネットワーク(SMM)</summary>
        public const GXW3StringID IDS_NS_KEY3 = (GXW3StringID)10082;

        ///<summary>ネットワーク(未定義データエリア)</summary>
        public const GXW3StringID IDS_NS_KEY4 = (GXW3StringID)10083;

        ///<summary>ネットワーク(ユーザー情報転送)</summary>
        public const GXW3StringID IDS_NS_KEY5 = (GXW3StringID)10084;

        ///<summary>ネットワーク(ユーザIPアドレスエリア)</summary>
        public const GXW3StringID IDS_NS_KEY6 = (GXW3StringID)10085;

        ///<summary>ネットワーク(ネットワークツールライフ確認)</summary>
        public const GXW3StringID IDS_NS_KEY7 = (GXW3StringID)10086;

        ///<summary>ネットワーク(XY軸外付け表示器)</summary>
        public const GXW3StringID IDS_NS_NOXY = (GXW3StringID)10087;

        ///<summary>ASCII→BINコード変換エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_ASCBIN = (GXW3StringID)20000;

        ///<summary>入力エラー</summary>
        public const GXW3StringID IDS_PARAM_COMMON_MSG_ERROR_INPUT = (GXW3StringID)20001;
    }
}
