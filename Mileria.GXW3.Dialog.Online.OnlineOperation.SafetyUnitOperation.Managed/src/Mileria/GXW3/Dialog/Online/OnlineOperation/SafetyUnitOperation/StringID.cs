/*
 * Names the resource strings for the safety unit operation dialog, the unit selection dialog, the
 * progress dialog and the message boxes, each as a GXW3StringID constant cast from an integer. The
 * values come in blocks: 10000s for dialog captions and buttons, 11000s for grid column titles,
 * 12000s for base names, 13000s for status texts, 14000s for LED texts, 20000s for the selection
 * dialog, 30000s for the progress dialog and 40000s for messages. The constants only identify
 * entries and hold no text themselves.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation
{
    /// <summary>
    /// Internal, so only code in this assembly can use it, and its namespace lacks the .Managed
    /// suffix used by the types in Def.cs, so code there needs a using directive or the full name
    /// to reach it. Each value should stay unique, since two names with the same number could not
    /// be told apart; for example, the message block runs from 40000 to 40023 with no gaps, so a
    /// new message takes 40024.
    /// </summary>
    internal class StringID
    {
        // 安全ユニット操作ダイアログ　ダイアログタイトル名
        public const GXW3StringID IDS_UNITOPEDLG_WND_TITLE = (GXW3StringID)10000;
        // 安全ユニット操作ダイアログ　ターゲットユニット名
        public const GXW3StringID IDS_UNITOPEDLG_TITLE_UNIT = (GXW3StringID)10001;
        // 安全ユニット操作ダイアログ　グループ名「操作」
        public const GXW3StringID IDS_UNITOPEDLG_GROUP_OPERATION = (GXW3StringID)10002;
        // 安全ユニット操作ダイアログ　グループ名「信頼性」
        public const GXW3StringID IDS_UNITOPEDLG_GROUP_CONFIRM = (GXW3StringID)10003;
        // 安全ユニット操作ダイアログ　 the unit change button caption string
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_UNITCHANGE = (GXW3StringID)10004;
        // 安全ユニット操作ダイアログ　ボタン名「全選択」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_ALLON = (GXW3StringID)10005;
        // 安全ユニット操作ダイアログ　ボタン名「全解除」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_ALLOFF = (GXW3StringID)10006;
        // 安全ユニット操作ダイアログ　ボタン名「位置更新」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_UPDATE = (GXW3StringID)10007;
        // 安全ユニット操作ダイアログ　ボタン名「有効化」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_VALID = (GXW3StringID)10008;
        // 安全ユニット操作ダイアログ　ボタン名「無効化」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_INVALID = (GXW3StringID)10009;
        // 安全ユニット操作ダイアログ　ボタン名「実行」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_LEDSTART = (GXW3StringID)10010;
        // 安全ユニット操作ダイアログ　ボタン名「停止」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_LEDSTOP = (GXW3StringID)10011;
        // 安全ユニット操作ダイアログ　ボタン名「閉じる」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_CLOSE = (GXW3StringID)10012;
        // スロット操作ダイアログ　ボタン名「実行」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_SAFETYLEDSTART = (GXW3StringID)10013;
        // スロット操作ダイアログ　ボタン名「停止」
        public const GXW3StringID IDS_UNITOPEDLG_BUTTON_SAFETYLEDSTOP = (GXW3StringID)10014;


        #region STATION
        // 安全ユニット操作ダイアログ　グリッド列「ユニット名」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_UNITNAME = (GXW3StringID)11000;
        // 安全ユニット操作ダイアログ　グリッド列「ステーション番号」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_STANO = (GXW3StringID)11001;
        // 安全ユニット操作ダイアログ　グリッド列「ベース」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_BASE = (GXW3StringID)11002;
        // 安全ユニット操作ダイアログ　グリッド列「スロット番号」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_SLOTNO = (GXW3StringID)11003;
        // 安全ユニット操作ダイアログ　グリッド列「ユニット状態」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_STATUS = (GXW3StringID)11004;
        // 安全ユニット操作ダイアログ　グリッド列「有効/無効」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_VALIDITY = (GXW3StringID)11005;
        // 安全ユニット操作ダイアログ　グリッド列「ネットワーク番号」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_NETWORKNO = (GXW3StringID)11006;
        // 安全ユニット操作ダイアログ　グリッド列「通信用I/O番号」
        public const GXW3StringID IDS_UNITOPEDLG_GRID_COL_HEADIO = (GXW3StringID)11007;
        #endregion

        #region BASE
        // 安全ユニット操作ダイアログ　グリッド格納文字列　列名「通常」
        public const GXW3StringID IDS_UNITOPEDLG_BASE_NORMAL = (GXW3StringID)12000;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　列名「増設」
        public const GXW3StringID IDS_UNITOPEDLG_BASE_EXTENSION = (GXW3StringID)12001;
        #endregion

        #region STATUS
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「未取得」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_NONE = (GXW3StringID)13000;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「正常」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_NORMAL = (GXW3StringID)13001;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「タイムアウト」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_TIMEOUT = (GXW3StringID)13002;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「未対応」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_UNSUPPORTED = (GXW3StringID)13003;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「CRCエラー」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_ERR_COMP = (GXW3StringID)13004;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「リセット待ち(有効化処理中)」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_ERR_VALID1 = (GXW3StringID)13005;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「リセット待ち(有効化OK)」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_ERR_VALID2 = (GXW3StringID)13006;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「リセット待ち(無効化処理中)」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_ERR_INVALID1 = (GXW3StringID)13007;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「リセット待ち(無効化OK)」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_ERR_INVALID2 = (GXW3StringID)13008;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「有効」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_VALID = (GXW3StringID)13009;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「無効」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_INVALID = (GXW3StringID)13010;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「無効⇒有効化リセット保留中」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_RESET_VA = (GXW3StringID)13011;
        // 安全ユニット操作ダイアログ　グリッド格納文字列　ステータス「有効⇒無効化リセット保留中」
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_RESET_INVA = (GXW3StringID)13012;
        #endregion

        #region LED
        /// <summary>
        /// The LED group holds consecutive IDs 14000 to 14003, after the status group that ends at
        /// 13012 and apart from the LED start and stop button captions at 10010 and 10011.
        /// </summary>
        public const GXW3StringID IDS_UNITOPEDLG_LED_EXECUTE = (GXW3StringID)14000;
        public const GXW3StringID IDS_UNITOPEDLG_LED_STOPPING = (GXW3StringID)14001;
        /// <summary>
        /// 14002 is a separate entry from IDS_MESSAGE_CONNECTION_ERROR at 40008, so the LED error
        /// text and the communication error message can differ.
        /// </summary>
        public const GXW3StringID IDS_UNITOPEDLG_LED_EXEC_ERR = (GXW3StringID)14002;
        /// <summary>
        /// Despite its STATUS prefix, this ID is in the LED group at 14003, not the 13000 status
        /// group, so a check that treats 13000 to 13012 as the status range leaves it out.
        /// </summary>
        public const GXW3StringID IDS_UNITOPEDLG_STATUS_FAILED = (GXW3StringID)14003;
        #endregion

        // ユニット選択ダイアログ　ダイアログタイトル名
        public const GXW3StringID IDS_SELECTDLG_WND_TITLE = (GXW3StringID)20000;
        // ユニット選択ダイアログ　タイトル名「選択」
        public const GXW3StringID IDS_SELECTDLG_TITLE_SELECT = (GXW3StringID)20001;
        // ユニット選択ダイアログ　列名「ユニット番号」
        public const GXW3StringID IDS_SELECTDLG_UNIT_NO = (GXW3StringID)20002;
        // ユニット選択ダイアログ　ボタン名「OK」
        public const GXW3StringID IDS_SELECTDLG_BUTTON_OK = (GXW3StringID)20003;
        // ユニット選択ダイアログ　ボタン名「キャンセル」
        public const GXW3StringID IDS_SELECTDLG_BUTTON_CANCEL = (GXW3StringID)20004;

        // プログレスダイアログ　遷移名「通信パラメータ授受中...」
        #region PROGRESSDLG_TITLE_CASE
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_CASE1 = (GXW3StringID)30000;
        // プログレスダイアログ　遷移名「ベース情報取得中...」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_CASE2 = (GXW3StringID)30001;
        #endregion

        // プログレスダイアログ　ボタン名「取消」
        public const GXW3StringID IDS_PROGRESSDLG_BUTTON_CANCEL = (GXW3StringID)30002;

        // プログレスダイアログ　処理名「位置更新」
        #region PROGRESSDLG_TITLE
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_UPDATE = (GXW3StringID)30010;
        // プログレスダイアログ　処理名「有効化」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_VALID = (GXW3StringID)30011;
        // プログレスダイアログ　処理名「無効化」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_INVALID = (GXW3StringID)30012;
        // プログレスダイアログ　処理名「ユニットLED実行」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_LEDSTART = (GXW3StringID)30013;
        // プログレスダイアログ　処理名「ユニットLED停止」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_LEDSTOP = (GXW3StringID)30014;
        // プログレスダイアログ　処理名「ユニットLED実行」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_SAFETYLEDSTART = (GXW3StringID)30015;
        // プログレスダイアログ　処理名「ユニットLED停止」
        public const GXW3StringID IDS_PROGRESSDLG_TITLE_SAFETYLEDSTOP = (GXW3StringID)30016;
        #endregion

        // プログレスダイアログ　説明文「位置情報更新中...」
        #region PROGRESSDLG_EXCUTE
        public const GXW3StringID IDS_PROGRESSDLG_EXCUTE_UPDATE = (GXW3StringID)30020;
        // プログレスダイアログ　説明文「有効化実行中...」
        public const GXW3StringID IDS_PROGRESSDLG_EXCUTE_VALID = (GXW3StringID)30021;
        // プログレスダイアログ　説明文「無効化実行中...」
        public const GXW3StringID IDS_PROGRESSDLG_EXCUTE_INVALID = (GXW3StringID)30022;
        // プログレスダイアログ　説明文「ユニットLED実行中...」
        public const GXW3StringID IDS_PROGRESSDLG_EXCUTE_LEDSTART = (GXW3StringID)30023;
        // プログレスダイアログ　説明文「ユニットLED停止中...」
        public const GXW3StringID IDS_PROGRESSDLG_EXCUTE_LEDSTOP = (GXW3StringID)30024;
        #endregion

        // みどころメッセージ　確認「位置情報[更新]を行います。よろしいですか？」
        #region MESSAGE_CONFIRM
        public const GXW3StringID IDS_MESSAGE_CONFIRM_UPDATE = (GXW3StringID)40000;
        // みどころメッセージ　確認「有効化を行います。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_VALID = (GXW3StringID)40001;
        // みどころメッセージ　確認「無効化を行います。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_INVALID = (GXW3StringID)40002;
        // みどころメッセージ　確認「LEDを実行します。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_LEDSTART = (GXW3StringID)40003;
        // みどころメッセージ　確認「LEDを停止します。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_LEDSTOP = (GXW3StringID)40004;
        #endregion

        // みどころメッセージ　完了「有効／無効ステータス取得が正常に終了しました。」
        #region MESSAGE_COMPLITE
        public const GXW3StringID IDS_MESSAGE_COMPLITE_VALIDATION = (GXW3StringID)40005;
        // みどころメッセージ　完了「位置情報更新が正常に終了しました。」
        public const GXW3StringID IDS_MESSAGE_COMPLITE_POSITION = (GXW3StringID)40006;
        #endregion

        // みどころメッセージ　キャンセル「更新をキャンセルしました。」
        public const GXW3StringID IDS_MESSAGE_PROGRESS_CANCEL = (GXW3StringID)40007;
        // みどころメッセージ　エラー「通信異常が発生しました。」
        public const GXW3StringID IDS_MESSAGE_CONNECTION_ERROR = (GXW3StringID)40008;

        // みどころメッセージ　エラー「ターゲットユニットではありません。」
        public const GXW3StringID IDS_MESSAGE_NOT_TARGET_UNIT = (GXW3StringID)40009;
        // みどころメッセージ　エラー「ユニットを選択してください。」
        public const GXW3StringID IDS_MESSAGE_NOT_SELECT_UNIT_ITEM = (GXW3StringID)40010;

        // みどころメッセージ　エラー「異なるキーの安全システムが検出されました」
        public const GXW3StringID IDS_MESSAGE_DIFF_SYSTEM_PRODUCT = (GXW3StringID)40011;
        // みどころメッセージ　完了「有効／無効ステータス取得に失敗しました。」
        public const GXW3StringID IDS_MESSAGE_FAIL_VALIDATION = (GXW3StringID)40012;

        // みどころメッセージ　完了「位置情報更新に失敗しました。」
        public const GXW3StringID IDS_MESSAGE_FAIL_CONFIRM = (GXW3StringID)40013;

        // みどころメッセージ　エラー「予備系安全システムは操作できません。」
        public const GXW3StringID IDS_MESSAGE_ERROR_STANDBYSYSTEM = (GXW3StringID)40014;
        // みどころメッセージ　エラー「安全モード以外は操作できません。」
        public const GXW3StringID IDS_MESSAGE_ERROR_SAFETYMODE = (GXW3StringID)40015;
        // みどころメッセージ　エラー「システムパラメータ設定の読み出し対象と書き込み対象が異なります。」
        public const GXW3StringID IDS_MESSAGE_DIFF_SYSTEM_COMPARE = (GXW3StringID)40016;
        // みどころメッセージ　確認「位置情報[スロットLED実行]を行います。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_SAFETYLEDSTART = (GXW3StringID)40017;
        // みどころメッセージ　確認「位置情報[スロットLED停止]を行います。よろしいですか？」
        public const GXW3StringID IDS_MESSAGE_CONFIRM_SAFETYLEDSTOP = (GXW3StringID)40018;
        // みどころメッセージ　エラー「SIL3ユニットではありません。」
        public const GXW3StringID IDS_MESSAGE_NOT_TARGETSIL3_UNIT = (GXW3StringID)40019;
        // みどころメッセージ　エラー「未対応のため操作できません。」
        public const GXW3StringID IDS_MESSAGE_SAFETY_MODULE_OPERATION_UNSUPPORT = (GXW3StringID)40020;
        // プログレスダイアログ　遷移名「位置情報更新中...」
        public const GXW3StringID IDS_MESSAGE_PROGRESS_UPDATE = (GXW3StringID)40021;

        // みどころメッセージ　キャンセル「有効/無効ステータスの取得をキャンセルしました。」
        public const GXW3StringID IDS_MESSAGE_COMPLITE_VALID = (GXW3StringID)40022;
        // プログレスダイアログ　処理名「有効/無効ステータスの取得に失敗しました。」
        public const GXW3StringID IDS_MESSAGE_FAIL_VALID = (GXW3StringID)40023;
    }
}
