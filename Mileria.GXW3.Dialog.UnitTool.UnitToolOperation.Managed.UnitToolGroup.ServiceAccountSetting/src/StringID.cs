/*
 * Maps each text shown by the password dialog, the service account dialog and their messages to a
 * string-table ID from the shared GXW3StringID enum, so callers can fetch localized text by a
 * named constant instead of a raw number. Most constants are built by casting an integer straight
 * to GXW3StringID. C# allows such a cast even when the enum declares no member with that value, so
 * a mistyped number compiles and only shows up when the lookup is made. The IDs fall into separate
 * numeric blocks: 2000001 onward for the password dialog, 2001001 onward for the account dialog,
 * 3000001 onward for messages, and 4000001 for the application name. A new constant should take
 * the next unused number in its block. Two constants sharing a number would make two labels show
 * the same text. The class has no access modifier, so it is internal to its assembly. Because the
 * members are const, their values are compiled into each place that uses them.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    /// <summary>
    /// 文字列IDクラス
    /// </summary>
    class StringID
    {
        /// <summary>
        /// This is the only constant typed as int rather than GXW3StringID: it takes the enum's own
        /// named member and converts it to int. Code that needs the enum type has to cast it back,
        /// and it is not interchangeable with IDS_APP_NAME, which is a separate cast number further
        /// down.
        /// </summary>
        public const int IDS_COMMON_APPNAME = (int)GXW3StringID.IDS_COMMON_APPNAME;

        #region ＰＡＳＳＷＯＲＤ認証ダイアログ

        /// <summary>
        /// タイトル文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_TITLE = (GXW3StringID)2000001;

        /// <summary>
        /// 説明文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_PASSDESCRIPTION = (GXW3StringID)2000002;

        /// <summary>
        /// PASSWORD文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_PASSLABEL = (GXW3StringID)2000003;

        /// <summary>
        /// OKボタン文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_BUTTON_OK = (GXW3StringID)2000004;

        /// <summary>
        /// キャンセル文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_BUTTON_CANCEL = (GXW3StringID)2000005;

        #endregion

        #region サービスアカウント管理ダイアログ

        /// <summary>
        /// タイトル文字列ID
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_TITLE = (GXW3StringID)2001001;

        /// <summary>
        /// サービスアカウント管理グループ表題
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_TITLE = (GXW3StringID)2001002;

        /// <summary>
        /// サービスアカウント管理グループ列１
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_COLUMN_ITEM = (GXW3StringID)2001003;

        /// <summary>
        /// サービスアカウント管理グループ列２
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_COLUMN_SETTING = (GXW3StringID)2001004;

        /// <summary>
        /// サービスアカウント管理グループ行１
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING = (GXW3StringID)2001005;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING = (GXW3StringID)2001006;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(Telnetサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_TELNET = (GXW3StringID)2001007;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(FTPサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_FTP = (GXW3StringID)2001008;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(WebDBサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_WDB = (GXW3StringID)2001009;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(DHCPサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_DHCP = (GXW3StringID)2001010;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(通信機能の状態)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_COMMUFUNC = (GXW3StringID)2001011;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(メモリカードアクセス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_MEMCARDACC = (GXW3StringID)2001012;

        /// <summary>
        /// サービスアカウント管理グループ(ジョブリストサービス)(メモリカードスクリプト)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_MEMCARDSCRIPT = (GXW3StringID)2001013;

        /// <summary>
        /// サービスアカウント管理グループ(セキュパス設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING = (GXW3StringID)2001014;

        /// <summary>
        /// サービスアカウント管理グループ(セキュパス設定)(パスワード設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING = (GXW3StringID)2001015;

        /// <summary>
        /// サービスアカウント管理グループ(セキュパス設定)(パスワード設定)(現パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS = (GXW3StringID)2001016;

        /// <summary>
        /// サービスアカウント管理グループ(セキュパス設定)(パスワード設定)(新パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS = (GXW3StringID)2001017;

        /// <summary>
        /// サービスアカウント管理グループ(セキュパス設定)(パスワード設定)(新パスワード(確認用))
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS = (GXW3StringID)2001018;

        /// <summary>
        /// サービスアカウント管理グループ列（アカウント登録設定）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING = (GXW3StringID)2001019;

        /// <summary>
        /// サービスアカウント管理グループ列（アカウント登録設定）（ログイン名）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_LOGINNAME = (GXW3StringID)2001020;

        /// <summary>
        /// サービスアカウント管理グループ行（アカウント登録設定）（パスワード設定）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING = (GXW3StringID)2001021;

        /// <summary>
        /// サービスアカウント管理グループ行（アカウント登録設定）（パスワード設定）（現パスワード）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NOWPASS = (GXW3StringID)2001022;

        /// <summary>
        /// サービスアカウント管理グループ行（アカウント登録設定）（パスワード設定）（新パスワード）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NEWPASS = (GXW3StringID)2001023;

        /// <summary>
        /// サービスアカウント管理グループ行（アカウント登録設定）（パスワード設定）（新パスワード(確認用))
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS = (GXW3StringID)2001024;

        /// <summary>
        /// ガイダンスタイトル
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_GUIDANCE_TITLE = (GXW3StringID)2001025;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_DESC = (GXW3StringID)2001026;
        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_DESC = (GXW3StringID)2001027;
        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(Telnetサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_TELNET_DESC = (GXW3StringID)2001028;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(FTPサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_FTP_DESC = (GXW3StringID)2001029;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(WebDBサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_WDB_DESC = (GXW3StringID)2001030;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(DHCPサービス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_DHCP_DESC = (GXW3StringID)2001031;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(通信機能の状態)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_COMMUFUNC_DESC = (GXW3StringID)2001032;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(メモリカードアクセス)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_MEMCARDACC_DESC = (GXW3StringID)2001033;

        /// <summary>
        /// サービスアカウント管理説明(ジョブリストサービス)(パスワード)(メモリカードスクリプト)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SERVSETTING_MEMCARDSCRIPT_DESC = (GXW3StringID)2001034;

        /// <summary>
        /// サービスアカウント管理説明(セキュパス設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_DESC = (GXW3StringID)2001035;
        /// <summary>
        /// サービスアカウント管理説明(セキュパス設定)(パスワード設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_DESC = (GXW3StringID)2001036;

        /// <summary>
        /// サービスアカウント管理説明(セキュパス設定)(パスワード設定)(現パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS_DESC = (GXW3StringID)2001037;

        /// <summary>
        /// サービスアカウント管理説明(セキュパス設定)(パスワード設定)(新パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS_DESC = (GXW3StringID)2001038;

        /// <summary>
        /// サービスアカウント管理説明(セキュパス設定)(パスワード設定)(新パスワード(確認用))
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS_DESC = (GXW3StringID)2001039;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_DESC = (GXW3StringID)2001040;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)（ログイン名）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_LOGINNAME_DESC = (GXW3StringID)2001041;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)(パスワード設定)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_DESC = (GXW3StringID)2001042;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)(パスワード設定)(現パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NOWPASS_DESC = (GXW3StringID)2001043;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)(パスワード設定)(新パスワード)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NEWPASS_DESC = (GXW3StringID)2001044;

        /// <summary>
        /// サービスアカウント管理説明(アカウント登録設定)(パスワード設定)(新パスワード(確認用))
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_SETTING_ROW_ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS_DESC = (GXW3StringID)2001045;

        /// <summary>
        /// サービスアカウント管理ボタン（照会）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_BUTTON_CHECK = (GXW3StringID)2001046;

        /// <summary>
        /// サービスアカウント管理ボタン（リセット）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_BUTTON_RESETDEFAULT = (GXW3StringID)2001047;

        /// <summary>
        /// サービスアカウント管理ボタン（OK）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_BUTTON_OK = (GXW3StringID)2001048;

        /// <summary>
        /// サービスアカウント管理ボタン（キャンセル）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_BUTTON_CANCEL = (GXW3StringID)2001049;

        /// <summary>
        /// サービスアカウント管理コンボボックスリスト(有効)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_COMBOLIST_ENABLED = (GXW3StringID)2001050;

        /// <summary>
        /// サービスアカウント管理コンボボックスリスト(無効)
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_SERVACCOUNT_COMBOLIST_DISABLED = (GXW3StringID)2001051;

        #endregion

        #region メッセージ

        /// <summary>
        /// 該当ユニットが見つからなかった
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_NOUNIT = (GXW3StringID)3000001;

        /// <summary>
        /// Messageで表示するときのメッセージのタイトル
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERROR_MESSAGE = (GXW3StringID)3000002;

        /// <summary>
        /// COMを開けれない
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_COMOPEN = (GXW3StringID)3000003;

        /// <summary>
        /// パスワード設定の中止
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_CONFIRM_CANCEL = (GXW3StringID)3000004;

        /// <summary>
        /// PASSWORD認証の現パスワードのチェックで間違える
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_PASS_INVALID_CURRENT = (GXW3StringID)3000005;

        /// <summary>
        /// パスワードが一致しない
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_MISMATCH = (GXW3StringID)3000006;

        /// <summary>
        /// 文字列数不正
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_SIZEERR = (GXW3StringID)3000007;

        /// <summary>
        /// 未入力
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_INPUTERR = (GXW3StringID)3000008;
        /// <summary>
        /// 目玉アイコンのTooltip
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_PASSAUTH_TOOLTIP_BUTTON_EYE = (GXW3StringID)3000009;

        /// <summary>
        /// 文字列使用可能文字
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_INPUTERR_CHARACTER = (GXW3StringID)3000010;
        /// <summary>
        /// ログイン名の文字列数不正
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ACCOUNT_LOGINNAME_SIZEERR = (GXW3StringID)3000011;
        /// <summary>
        /// アカウント登録設定の中止
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ACCOUNT_CANCEL = (GXW3StringID)3000012;
        /// <summary>
        /// 正常終了
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_COMPLETE = (GXW3StringID)3000013;
        /// <summary>
        /// OK
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_OK = (GXW3StringID)3000014;
        /// <summary>
        /// セキュリティカードスクリプト利用不可
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_SERVICE_CARDSCRIPT_CARDACCESS_UNAVAILABLE = (GXW3StringID)3000015;
        /// <summary>
        /// データの読取りに失敗
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_DATA_FAIL = (GXW3StringID)3000016;
        /// <summary>
        /// パスワードが一致しない（アカウント登録設定）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ACCOUNT_PASSAUTH_MISMATCH = (GXW3StringID)3000017;
        /// <summary>
        /// 文字列数不正（アカウント登録設定）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ACCOUNT_PASSAUTH_SIZEERR = (GXW3StringID)3000018;
        /// <summary>
        /// 未入力（アカウント登録設定）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ACCOUNT_PASSAUTH_INPUTERR = (GXW3StringID)3000019;
       
        /// <summary>
        /// シャットダウン時間計測チェック
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_CITL_SHUTDOWNROM = (GXW3StringID)3000020;

        /// <summary>
        ///複数同時実行不可(ユニットごと）
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_SIMULTANEOUS_EXECUTE = (GXW3StringID)3000021;

        /// <summary>
        /// ROM書き込みに必要な容量不足
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_ROM_NOT_ENOUGH_SPACE = (GXW3StringID)3000022;

        /// <summary>
        /// 初期値取得処理中
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_DEFAULT_SETTING = (GXW3StringID)3000023;

        /// <summary>
        ///セキュリティカード対応ファイルの登録可能数超過
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_OVER_FILE_COUNT
            = (GXW3StringID)3000024;

        /// <summary>
        ///不明な応答エラー
        /// </summary>
        public const GXW3StringID IDS_CLANINTELLI_ERR_UNKNOWN
            = (GXW3StringID)3000025;

        #endregion
        #region アプリケーション名
        /// <summary>
        /// アプリケーション名
        /// </summary>
        public const GXW3StringID IDS_APP_NAME = (GXW3StringID)4000001;

        #endregion
    }
}
