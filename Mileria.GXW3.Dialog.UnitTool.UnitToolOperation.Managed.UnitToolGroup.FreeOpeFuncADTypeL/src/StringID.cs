/*
 * Holds the identifiers for the texts of the free-operation dialog and its messages, and for the
 * batch device write and batch device read dialogs. The texts themselves are not kept here. The
 * class has no access modifier, so it is internal to its assembly. Every constant except
 * IDS_COMMON_APPNAME is typed GXW3StringID, so callers can pass those values on without a cast.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// 自由演算ADType IK,IL用ダイアログ用文字列IDを定義するクラス
    /// </summary>
    class StringID
    {
        /// <summary>
        /// Unlike the other constants here, this one is an int converted from the enum member, so
        /// code that needs a GXW3StringID must cast it back. Being const, it still takes its value
        /// from the enum member at compile time.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;

        #region [自由演算ADType IK,IL 文字列ID]
        /// <summary>ダイアログタイトル</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_TITLE = (GXW3StringID)1000000;

        /// <summary>テストモードのグループ(A)</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_GRP_RESULT = (GXW3StringID)1000001;

        /// <summary>小数点</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_DECIMAL_POINT = (GXW3StringID)1000003;

        /// <summary>演算(A)</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_MAKE_OPE1 = (GXW3StringID)1000004;

        /// <summary>テストモードのグループ(B)</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_GRP_RESULT2 = (GXW3StringID)1000005;

        /// <summary>小数点</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_DECIMAL_POINT2 = (GXW3StringID)1000007;

        /// <summary>演算(B)</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_MAKE_OPE2 = (GXW3StringID)1000008;

        /// <summary>ユニットグループ</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_UNIT_GROUP = (GXW3StringID)1000009;

        /// <summary>ユニット</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_UNIT = (GXW3StringID)1000010;

        /// <summary>読出し</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_UNIT_READ = (GXW3StringID)1000011;

        /// <summary>書き込み</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_UNIT_WRITE = (GXW3StringID)1000012;

        /// <summary>デバイスグループ</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_DEVICE_GROUP = (GXW3StringID)1000013;

        /// <summary>デバイス</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_DEVICE = (GXW3StringID)1000014;
        
        /// <summary>読み出し</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_DEVICE_READ = (GXW3StringID)1000015;

        /// <summary>書き込み</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_DEVICE_WRITE = (GXW3StringID)1000016;

        /// <summary>ファイルグループ</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_FILE_GROUP = (GXW3StringID)1000017;

        /// <summary>ファイル</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STATIC_FILE = (GXW3StringID)1000018;

        /// <summary>読み出し</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_FILE_READ = (GXW3StringID)1000019;

        /// <summary>ファイルに保存</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_FILE_WRITE = (GXW3StringID)1000020;
        
        /// <summary>閉じる</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_BTN_CLOSE = (GXW3StringID)1000021;

        /// <summary>入力値ヘルプ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_HELP = (GXW3StringID)1000102;
        
        /// <summary>割当一覧</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_LABEL = (GXW3StringID)1000103;
        
        /// <summary>案内</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_GUIDANCE = (GXW3StringID)1000104;

        /// <summary>演算した全体の結果</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_GRP_COMP_VALUE = (GXW3StringID)1000105;
        
        /// <summary>入力方法</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_INPUT_METHOD = (GXW3StringID)1000106;
        
        /// <summary>小数点以下の桁数</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_POINT_POS = (GXW3StringID)1000107;
        
        /// <summary>小数点の位置</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_DECIMAL_POINT_POS = (GXW3StringID)1000108;
        
        /// <summary>入力値Ａ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_VAL_A = (GXW3StringID)1000109;
        
        /// <summary>数式入力Ｂ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_VAL_B = (GXW3StringID)1000110;
        
        /// <summary>数式入力Ｃ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_VAL_C = (GXW3StringID)1000111;
        
        /// <summary>数式入力Ｄ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_VAL_D = (GXW3StringID)1000112;

        /// <summary>数式入力Ｅ</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_STATIC_VAL_E = (GXW3StringID)1000113;

        /// <summary>入力値クリアボタン名称</summary>
        public const GXW3StringID IDC_INTELI_FREE_OPE_BTN_CLEAR = (GXW3StringID)1000114;

        // 現状読出しで使用されるメッセージのIDが自由演算以外と同じため、二重で存在させる

        /// <summary>ＯＫ</summary>
        public const GXW3StringID IDS_BTN_OK = (GXW3StringID)1000115;
        
        /// <summary>キャンセル</summary>
        public const GXW3StringID IDS_BTN_CANCEL = (GXW3StringID)1000116;
        #endregion

        #region [一般のメッセージ　メッセージID]
        /// <summary>数値</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_TYPE_NUM = (GXW3StringID)2000235;
        
        /// <summary>アドレス</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_TYPE_ADDRESS = (GXW3StringID)2000236;
        
        /// <summary>小数点以下０桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_VAL_POINT_0 = (GXW3StringID)2000243;
        
        /// <summary>小数点以下１桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_VAL_POINT_1 = (GXW3StringID)2000244;
        
        /// <summary>小数点以下２桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_VAL_POINT_2 = (GXW3StringID)2000245;
        
        /// <summary>小数点以下３桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_VAL_POINT_3 = (GXW3StringID)2000246;
        
        /// <summary>小数点以下４桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_VAL_POINT_4 = (GXW3StringID)2000247;

        /// <summary>演算結果０桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_RET_POINT_0 = (GXW3StringID)2000248;

        /// <summary>演算結果１桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_RET_POINT_1= (GXW3StringID)2000249;

        /// <summary>演算結果２桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_RET_POINT_2 = (GXW3StringID)2000250;

        /// <summary>演算結果３桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_RET_POINT_3 = (GXW3StringID)2000251;

        /// <summary>演算結果４桁</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_RET_POINT_4 = (GXW3StringID)2000252;

        /// <summary>ファイルの種類</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_EXTENSION_FOD = (GXW3StringID)2000253;
        
        /// <summary>フィルタ文字列</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_FILTER_FOD = (GXW3StringID)2000254;
        
        /// <summary>未設定(入力ＣＳＶ用)</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STR_NO_SET = (GXW3StringID)2000255;

        /// <summary>出力(出力欄表示用）</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_STR_OUTPUT = (GXW3StringID)2000256;

        /// <summary>入力値クリア確認</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_CLOSE_CONFIRM = (GXW3StringID)2000258;
        
        /// <summary>操作切替エラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_UNIT_SWITCH_ERR = (GXW3StringID)2000259;
        
        /// <summary>ユニット書き込み完了</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_UNIT_WRITE_OK = (GXW3StringID)2000260;
        
        /// <summary>データ読み出しエラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_READ_DATA_ERR = (GXW3StringID)2000262;
        
        /// <summary>ユニット書き込みエラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_UNIT_WRITE_ERR = (GXW3StringID)2000263;
        
        /// <summary>フラッシュメモリ書き込み完了</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_FLASH_WRITE_OK = (GXW3StringID)2000264;
        
        /// <summary>ファイル書き込みエラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_FILE_WRITE_ERR = (GXW3StringID)2000265;
        
        /// <summary>ファイル読出しエラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_FILE_READ_ERR = (GXW3StringID)2000266;
        
        /// <summary>ユニット選択エラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_UNIT_SELECT_ERR = (GXW3StringID)2000267;
        
        /// <summary>入力値初期化</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_INIT_CONFIRM = (GXW3StringID)2000268;
        
        /// <summary>数式入力エラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_NUMERIC_ERR = (GXW3StringID)2000269;
        
        /// <summary>数式入力範囲外</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_NUM_RANGE_ERR = (GXW3StringID)2000270;
        
        /// <summary>数式アドレス範囲外</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_ADR_RANGE_ERR = (GXW3StringID)2000271;
        
        /// <summary>式に使用できない文字</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_SIKI_BAN_CHAR = (GXW3StringID)2000272;
        
        /// <summary>数式カッコエラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_KAKKO_DISCORD = (GXW3StringID)2000273;
        
        /// <summary>数式アドレス重複</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_DUPLICATION = (GXW3StringID)2000274;
        
        /// <summary>未使用入力メッセージ</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_NO_USE_VAL = (GXW3StringID)2000275;
        
        /// <summary>構文エラー</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_EXPRESSION_ERR = (GXW3StringID)2000276;
        
        /// <summary>入力値保存確認</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_DEFAULT_CONFIRM = (GXW3StringID)2000277;
        
        /// <summary>自由演算保存ファイルダイアログメッセージ</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_FILE_SAVE_TITLE = (GXW3StringID)2000281;
        
        /// <summary>入力値保存確認</summary>
        public const GXW3StringID IDS_INTELI_FREE_OPE_IN_DLG_TITLE = (GXW3StringID)2000283;
        #endregion

        #region [デバイス一括書込み ダイアログ文字列]
        /// <summary>ダイアログタイトル</summary>
        public const GXW3StringID IDS_DEVW_DIALOG_TITLE = (GXW3StringID)2030001;

        /// <summary>実行ボタン名称</summary>
        public const GXW3StringID IDS_DEVW_BUTTON_OK = (GXW3StringID)2030101;

        /// <summary>中止ボタン名称</summary>
        public const GXW3StringID IDS_DEVW_BUTTON_CANCEL = (GXW3StringID)2030102;

        /// <summary>データ名称ラベル</summary>
        public const GXW3StringID IDS_DEVW_NAME = (GXW3StringID)2030201;
        
        /// <summary>作成開始デバイスNo</summary>
        public const GXW3StringID IDS_DEVW_START = (GXW3StringID)2030202;
        
        /// <summary>作成対象デバイス種別</summary>
        public const GXW3StringID IDS_DEVW_DEVIC = (GXW3StringID)2030203;
        
        /// <summary>書込出力先</summary>
        public const GXW3StringID IDS_DEVW_TARGET = (GXW3StringID)2030204;
        
        /// <summary>ラベル案内</summary>
        public const GXW3StringID IDS_DEVW_GUIDANCE = (GXW3StringID)2030205;
        
        /// <summary>書き出しファイル選択確認メッセージ</summary>
        public const GXW3StringID IDS_DEVW_FORMAT_FILE_REG = (GXW3StringID)2030206;

        /// <summary>データ名称重複</summary>
        public const GXW3StringID IDS_DEVW_MESSAGE_DATA_NAME_EXIST = (GXW3StringID)2030301;
        
        /// <summary>設定確認</summary>
        public const GXW3StringID IDS_DEVW_MESSAGE_NEW_DATA = (GXW3StringID)2030302;
        
        /// <summary>出力確認</summary>
        public const GXW3StringID IDS_DEVW_MESSAGE_OUTPUT_END = (GXW3StringID)2030303;
        
        /// <summary>名称未設定エラー</summary>
        public const GXW3StringID IDS_DEVW_ERROR_NO_NAME = (GXW3StringID)2030304;
        
        /// <summary>名称長さエラー</summary>
        public const GXW3StringID IDS_DEVW_ERROR_LONG_NAME = (GXW3StringID)2030305;
        
        /// <summary>名称不正</summary>
        public const GXW3StringID IDS_DEVW_ERROR_INVALID = (GXW3StringID)2030306;
        
        /// <summary>作成ステップ数オーバー</summary>
        public const GXW3StringID IDS_DEVW_ERROR_MAKE_DATA_SIZE_OVER = (GXW3StringID)2030308;
        
        /// <summary>デバイス名禁止文字エラー</summary>
        public const GXW3StringID IDS_DEVW_ERROR_FILEPATHCHECK_RESERVED = (GXW3StringID)2030310;
        #endregion

        #region [デバイス一括読出し ダイアログ文字列]
        /// <summary>ダイアログタイトル</summary>
        public const GXW3StringID IDS_DEVR_DIALOG_TITLE = (GXW3StringID)2050001;
        
        /// <summary>ラベル案内</summary>
        public const GXW3StringID IDS_DEVR_GUIDANCE = (GXW3StringID)2050204;

        /// <summary>デバイス読出し中</summary>
        public const GXW3StringID IDS_DEVR_MESSAGE_LOAD_START = (GXW3StringID)2050301;

        /// <summary>出力先エラー</summary>
        public const GXW3StringID IDS_DEVR_ERROR_NO_NON_DATA = (GXW3StringID)2050402;
        #endregion
    }
}
